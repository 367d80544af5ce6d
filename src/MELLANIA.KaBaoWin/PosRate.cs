/*
 * Maps one row of table "kd007" to a serializable object: the nested TableDataField class builds a
 * DataField descriptor for each column on demand, and the instance holds one property per column.
 * The TableMetadata overrides give shared data-access code the table name, the single-column
 * primary key and the ordered column list. SetValue reads a row into the properties from an
 * IDataReader or a DataRow, and GetFieldsValue pairs each descriptor with its current value for
 * writing back. ToXML renders the same eight values as a small XML fragment whose root and element
 * names follow the column names.
 */
using System;
using System.Collections.Generic;
using System.Text;
using MELLANIA.Framework;
using System.Data;

namespace MELLANIA.KaBaoWin
{
    /// <summary>
    /// PosRate:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class PosRate : TableMetadata
    {
        #region 表字段定义

        /// <summary>
        /// Each getter builds a new DataField on every access, so two reads of the same field give
        /// distinct objects. The column name and DbType given here must match the column names and
        /// casts used in SetValue, or reads and writes disagree.
        /// </summary>
        public static class TableDataField
        {
            public static string CurrentTableName
            {
                get
                {
                    // The same table name is hardcoded again in GetTableName and as the ToXML root
                    // element, so all three must change together.
                    return "kd007";
                }
            }

            /// <summary>
        	/// 条件码，主键
        	/// </summary>
            public static DataField RateID
            {
                get
                {
                    // RateID is the only descriptor here built with true as its last argument, and
                    // GetPrimaryKeyField returns it.
                    return new DataField(CurrentTableName, "RateID", DbType.String, true);
                }
            }

            /// <summary>
        	/// 名称
        	/// </summary>
            public static DataField RateName
            {
                get
                {
                    return new DataField(CurrentTableName, "RateName", DbType.String, false);
                }
            }

            /// <summary>
        	/// 用户系统ID
        	/// </summary>
            public static DataField USID
            {
                get
                {
                    return new DataField(CurrentTableName, "USID", DbType.String, false);
                }
            }

            /// <summary>
        	/// 手续费费率
        	/// </summary>
            public static DataField POSFeeRate
            {
                get
                {
                    return new DataField(CurrentTableName, "POSFeeRate", DbType.Decimal, false);
                }
            }

            /// <summary>
        	/// 交易金额下限
        	/// </summary>
            public static DataField MinAmt
            {
                get
                {
                    return new DataField(CurrentTableName, "MinAmt", DbType.Decimal, false);
                }
            }

            /// <summary>
        	/// 交易额上限
        	/// </summary>
            public static DataField MaxAmt
            {
                get
                {
                    return new DataField(CurrentTableName, "MaxAmt", DbType.Decimal, false);
                }
            }

            /// <summary>
        	/// 是否有效
        	/// </summary>
            public static DataField IsActive
            {
                get
                {
                    // The flag is stored as Int32 rather than a boolean, and SetValue unboxes it
                    // with an (int) cast.
                    return new DataField(CurrentTableName, "IsActive", DbType.Int32, false);
                }
            }

            /// <summary>
        	/// 版本控制（用于并发检查）
        	/// </summary>
            public static DataField VersionCode
            {
                get
                {
                    // The property is named VersionCode but the column is "vc", which is the name
                    // SetValue reads and ToXML writes.
                    return new DataField(CurrentTableName, "vc", DbType.Int32, false);
                }
            }
        }

        #endregion

        #region 模型对象属性

        /// <summary>
        /// The string backing fields stay null until set; after SetValue they are never null,
        /// because DBNull becomes String.Empty.
        /// </summary>
        private string _rateid;
        /// <summary>
        /// 条件码，主键
        /// </summary>
        public string RateID
        {
            set
            {
				_rateid = value;
            }
            get
            {
				return _rateid;
            }
        }

        private string _ratename;
        /// <summary>
        /// 名称
        /// </summary>
        public string RateName
        {
            set
            {
				_ratename = value;
            }
            get
            {
				return _ratename;
            }
        }

        private string _usid;
        /// <summary>
        /// 用户系统ID
        /// </summary>
        public string USID
        {
            set
            {
				_usid = value;
            }
            get
            {
				return _usid;
            }
        }

        private decimal _posfeerate;
        /// <summary>
        /// 手续费费率
        /// </summary>
        public decimal POSFeeRate
        {
            set
            {
				_posfeerate = value;
            }
            get
            {
				return _posfeerate;
            }
        }

        private decimal _minamt;
        /// <summary>
        /// 交易金额下限
        /// </summary>
        public decimal MinAmt
        {
            set
            {
				_minamt = value;
            }
            get
            {
				return _minamt;
            }
        }

        private decimal _maxamt;
        /// <summary>
        /// 交易额上限
        /// </summary>
        public decimal MaxAmt
        {
            set
            {
				_maxamt = value;
            }
            get
            {
				return _maxamt;
            }
        }

        private int _isactive;
        /// <summary>
        /// 是否有效
        /// </summary>
        public int IsActive
        {
            set
            {
				_isactive = value;
            }
            get
            {
				return _isactive;
            }
        }

        private int _vc;
        /// <summary>
        /// 版本控制（用于并发检查）
        /// </summary>
        public int VersionCode
        {
            set
            {
				_vc = value;
            }
            get
            {
				return _vc;
            }
        }

        #endregion

        #region 基类...

        public override string GetTableName()
        {
            return "kd007";
        }

        /// <summary>
        /// Each column maps DBNull to String.Empty for text or 0 for numbers, so a NULL MinAmt and
        /// a stored 0 both read back as 0. The casts unbox directly, so the provider must return
        /// exactly string, decimal or int for each column; a value boxed as double in a decimal
        /// column throws InvalidCastException.
        /// </summary>
        public override void SetValue(IDataReader dr)
        {
			RateID = ((dr["RateID"] == DBNull.Value) ? String.Empty : (string)dr["RateID"]);
			RateName = ((dr["RateName"] == DBNull.Value) ? String.Empty : (string)dr["RateName"]);
			USID = ((dr["USID"] == DBNull.Value) ? String.Empty : (string)dr["USID"]);
			POSFeeRate = ((dr["POSFeeRate"] == DBNull.Value) ? 0 : (decimal)dr["POSFeeRate"]);
			MinAmt = ((dr["MinAmt"] == DBNull.Value) ? 0 : (decimal)dr["MinAmt"]);
			MaxAmt = ((dr["MaxAmt"] == DBNull.Value) ? 0 : (decimal)dr["MaxAmt"]);
			IsActive = ((dr["IsActive"] == DBNull.Value) ? 0 : (int)dr["IsActive"]);
			VersionCode = ((dr["vc"] == DBNull.Value) ? 0 : (int)dr["vc"]);
        }

        /// <summary>
        /// Uses the same column mapping as the IDataReader overload, so a column change must be
        /// made in both.
        /// </summary>
        public override void SetValue(DataRow dr)
        {
			RateID = ((dr["RateID"] == DBNull.Value) ? String.Empty : (string)dr["RateID"]);
			RateName = ((dr["RateName"] == DBNull.Value) ? String.Empty : (string)dr["RateName"]);
			USID = ((dr["USID"] == DBNull.Value) ? String.Empty : (string)dr["USID"]);
			POSFeeRate = ((dr["POSFeeRate"] == DBNull.Value) ? 0 : (decimal)dr["POSFeeRate"]);
			MinAmt = ((dr["MinAmt"] == DBNull.Value) ? 0 : (decimal)dr["MinAmt"]);
			MaxAmt = ((dr["MaxAmt"] == DBNull.Value) ? 0 : (decimal)dr["MaxAmt"]);
			IsActive = ((dr["IsActive"] == DBNull.Value) ? 0 : (int)dr["IsActive"]);
			VersionCode = ((dr["vc"] == DBNull.Value) ? 0 : (int)dr["vc"]);
        }

        /// <summary>
        /// With IsCompositePrimaryKey returning false, this single RateID field is the whole key
        /// used to identify a row.
        /// </summary>
        public override DataField GetPrimaryKeyField()
        {
            return PosRate.TableDataField.RateID;
        }

        public override List<DataField> GetFields()
        {
            // Lists the columns in the same order as GetFieldsValue, so the descriptors and the
            // value pairs line up one to one.
            return new List<DataField>
            {
				PosRate.TableDataField.RateID,
				PosRate.TableDataField.RateName,
				PosRate.TableDataField.USID,
				PosRate.TableDataField.POSFeeRate,
				PosRate.TableDataField.MinAmt,
				PosRate.TableDataField.MaxAmt,
				PosRate.TableDataField.IsActive,
				PosRate.TableDataField.VersionCode
            };
        }

        public override List<DataFieldValue> GetFieldsValue()
        {
            // Reads the properties at call time, so the values reflect any edits made after
            // SetValue.
            return new List<DataFieldValue>
            {
				new DataFieldValue(PosRate.TableDataField.RateID, this.RateID),
				new DataFieldValue(PosRate.TableDataField.RateName, this.RateName),
				new DataFieldValue(PosRate.TableDataField.USID, this.USID),
				new DataFieldValue(PosRate.TableDataField.POSFeeRate, this.POSFeeRate),
				new DataFieldValue(PosRate.TableDataField.MinAmt, this.MinAmt),
				new DataFieldValue(PosRate.TableDataField.MaxAmt, this.MaxAmt),
				new DataFieldValue(PosRate.TableDataField.IsActive, this.IsActive),
				new DataFieldValue(PosRate.TableDataField.VersionCode, this.VersionCode)
            };
        }

        public override bool IsCompositePrimaryKey()
        {
            return false;
        }

        public override string ToString()
        {
            // Returns the key alone, so two records with the same RateID print the same.
            return RateID.ToString();
        }

        /// <summary>
        /// Text values are XML-escaped, so a RateName containing '&lt;' or '&amp;' stays
        /// well-formed. Decimals use the current culture, so a culture with a comma
        /// decimal separator writes 0,60 instead of 0.60.
        /// </summary>
        public string ToXML()
        {
            StringBuilder sb = new StringBuilder();
            // The root element reuses the table name, and each child element is named after its
            // column.
            sb.AppendLine("<kd007>");
			sb.AppendLine("<RateID>" + System.Security.SecurityElement.Escape(RateID) + "</RateID>");			
			sb.AppendLine("<RateName>" + System.Security.SecurityElement.Escape(RateName) + "</RateName>");			
			sb.AppendLine("<USID>" + System.Security.SecurityElement.Escape(USID) + "</USID>");			
			sb.AppendLine("<POSFeeRate>" + POSFeeRate + "</POSFeeRate>");			
			sb.AppendLine("<MinAmt>" + MinAmt + "</MinAmt>");			
			sb.AppendLine("<MaxAmt>" + MaxAmt + "</MaxAmt>");			
			sb.AppendLine("<IsActive>" + IsActive + "</IsActive>");			
			// The element is written as "vc", the column name, not as VersionCode.
			sb.AppendLine("<vc>" + VersionCode + "</vc>");			
			sb.AppendLine("</kd007>");
			return sb.ToString();
        }
        #endregion
    }
}
