/*
 * Maps one row of the kd007_kd008 table to a serializable object and back, as an implementation of
 * the MELLANIA.Framework TableMetadata base class. Private fields hold the column values behind
 * plain properties. The nested TableDataField class builds one DataField descriptor per column,
 * giving the table, the column name and the DbType. The SetValue overloads copy a data reader row
 * or a DataRow into the properties, turning DBNull into string.Empty or 0. GetFields and
 * GetFieldsValue list the same fourteen columns in the same order. ToXML and ToString give text
 * forms of the current values.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Text;
using System.Web;
using System.Xml.Serialization;
using System.Collections.Generic;
using MELLANIA.Framework;


namespace MELLANIA.KaBaoWin
{
    /// <summary>
    /// 费率套餐设置
    /// </summary>
    [Serializable]
    public class ComboRate : MELLANIA.Framework.TableMetadata
    {

        /// <summary>
        /// 方式
        /// </summary>
        private string comboID;
        /// <summary>
        /// 费率
        /// </summary>
        private string rateID;
        /// <summary>
        /// 费率名称
        /// </summary>
        private string rateName;
        /// <summary>
        /// 产品
        /// </summary>
        private string usid;
        /// <summary>
        /// POS服务费(%)
        /// </summary>
        private decimal posFeeRate;
        /// <summary>
        /// 最小金额
        /// </summary>
        private decimal minAmt;
        /// <summary>
        /// 最大金额
        /// </summary>
        private decimal maxAmt;
        /// <summary>
        /// 默认
        /// </summary>
        private int isActive;
        /// <summary>
        /// 分润比率(%)
        /// </summary>
        private decimal amtRate;
        /// <summary>
        /// 交易笔数/日
        /// </summary>
        private int maxCount;
        /// <summary>
        /// 计划设置-套数
        /// </summary>
        private decimal planTotalAmt;
        /// <summary>
        /// 金额/件
        /// </summary>
        private decimal planAmt;
        /// <summary>
        /// This field has no doc comment of its own. It backs the PlanCount property and the Int32
        /// PlanCount column.
        /// </summary>
        private int planCount;
        /// <summary>
        /// 状态
        /// </summary>
        private int estate;


        /// <summary>
        /// 方式
        /// </summary>
        public string ComboID
        {
            // Null on a newly constructed object. After SetValue it is never null, because DBNull
            // becomes string.Empty and any other value is cast to string.
            get { return comboID; }
            set { comboID = value; }
        }
        /// <summary>
        /// 费率
        /// </summary>
        public string RateID
        {
            // RateID is the value ToString returns and the column that GetPrimaryKeyField reports.
            get { return rateID; }
            set { rateID = value; }
        }
        /// <summary>
        /// 费率名称
        /// </summary>
        public string RateName
        {
            get { return rateName; }
            set { rateName = value; }
        }
        /// <summary>
        /// 产品
        /// </summary>
        public string USID
        {
            get { return usid; }
            set { usid = value; }
        }
        /// <summary>
        /// POS服务费(%)
        /// </summary>
        public decimal POSFeeRate
        {
            get { return posFeeRate; }
            set { posFeeRate = value; }
        }
        /// <summary>
        /// 最小金额
        /// </summary>
        public decimal MinAmt
        {
            get { return minAmt; }
            set { minAmt = value; }
        }
        /// <summary>
        /// 最大金额
        /// </summary>
        public decimal MaxAmt
        {
            get { return maxAmt; }
            set { maxAmt = value; }
        }
        /// <summary>
        /// 默认
        /// </summary>
        public int IsActive
        {
            // Held as an int rather than a bool. Nothing in this class limits it to 0 or 1, and a
            // DBNull column loads as 0.
            get { return isActive; }
            set { isActive = value; }
        }
        /// <summary>
        /// 分润比率(%)
        /// </summary>
        public decimal AmtRate
        {
            get { return amtRate; }
            set { amtRate = value; }
        }
        /// <summary>
        /// 交易笔数/日
        /// </summary>
        public int MaxCount
        {
            get { return maxCount; }
            set { maxCount = value; }
        }
        /// <summary>
        /// 计划设置-套数
        /// </summary>
        public decimal PlanTotalAmt
        {
            get { return planTotalAmt; }
            set { planTotalAmt = value; }
        }
        /// <summary>
        /// 金额/件
        /// </summary>
        public decimal PlanAmt
        {
            get { return planAmt; }
            set { planAmt = value; }
        }
        public int PlanCount
        {
            get { return planCount; }
            set { planCount = value; }
        }
        /// <summary>
        /// 状态
        /// </summary>
        public int Estate
        {
            get { return estate; }
            set { estate = value; }
        }

        /// <summary>
        /// 定义字段
        /// </summary>
        public static class TableDataField
        {

            /// <summary>
            /// 当前表名
            /// </summary>
            public static string CurrentTableName
            {
                // The same literal appears in GetTableName and in the ToXML root tags, so renaming
                // the table means changing all three places.
                get { return "kd007_kd008"; }
            }

            /// <summary>
            /// 方式
            /// </summary>
            public static MELLANIA.Framework.DataField ComboID
            {
                // Each read builds a new DataField instance. Of the fourteen columns, only ComboID
                // and RateID pass true as the final constructor argument.
                get { return new MELLANIA.Framework.DataField(CurrentTableName, "ComboID", DbType.String, true); }
            }
            /// <summary>
            /// 费率
            /// </summary>
            public static MELLANIA.Framework.DataField RateID
            {
                get { return new MELLANIA.Framework.DataField(CurrentTableName, "RateID", DbType.String, true); }
            }
            /// <summary>
            /// 费率名称
            /// </summary>
            public static MELLANIA.Framework.DataField RateName
            {
                get { return new MELLANIA.Framework.DataField(CurrentTableName, "RateName", DbType.String, false); }
            }
            /// <summary>
            /// 产品
            /// </summary>
            public static MELLANIA.Framework.DataField USID
            {
                get { return new MELLANIA.Framework.DataField(CurrentTableName, "USID", DbType.String, false); }
            }
            /// <summary>
            /// POS服务费(%)
            /// </summary>
            public static MELLANIA.Framework.DataField POSFeeRate
            {
                // The percent-labelled columns get no scaling in this class, so their values pass
                // to and from the database unchanged.
                get { return new MELLANIA.Framework.DataField(CurrentTableName, "POSFeeRate", DbType.Decimal, false); }
            }
            /// <summary>
            /// 最小金额
            /// </summary>
            public static MELLANIA.Framework.DataField MinAmt
            {
                get { return new MELLANIA.Framework.DataField(CurrentTableName, "MinAmt", DbType.Decimal, false); }
            }
            /// <summary>
            /// 最大金额
            /// </summary>
            public static MELLANIA.Framework.DataField MaxAmt
            {
                get { return new MELLANIA.Framework.DataField(CurrentTableName, "MaxAmt", DbType.Decimal, false); }
            }
            /// <summary>
            /// 默认
            /// </summary>
            public static MELLANIA.Framework.DataField IsActive
            {
                // Int32 descriptor. SetValue's (int) cast on this column needs the database value
                // to arrive as the same CLR type.
                get { return new MELLANIA.Framework.DataField(CurrentTableName, "IsActive", DbType.Int32, false); }
            }
            /// <summary>
            /// 分润比率(%)
            /// </summary>
            public static MELLANIA.Framework.DataField AmtRate
            {
                get { return new MELLANIA.Framework.DataField(CurrentTableName, "AmtRate", DbType.Decimal, false); }
            }
            /// <summary>
            /// 交易笔数/日
            /// </summary>
            public static MELLANIA.Framework.DataField MaxCount
            {
                get { return new MELLANIA.Framework.DataField(CurrentTableName, "MaxCount", DbType.Int32, false); }
            }
            /// <summary>
            /// 计划设置-套数
            /// </summary>
            public static MELLANIA.Framework.DataField PlanTotalAmt
            {
                get { return new MELLANIA.Framework.DataField(CurrentTableName, "PlanTotalAmt", DbType.Decimal, false); }
            }
            /// <summary>
            /// 金额/件
            /// </summary>
            public static MELLANIA.Framework.DataField PlanAmt
            {
                get { return new MELLANIA.Framework.DataField(CurrentTableName, "PlanAmt", DbType.Decimal, false); }
            }
            public static MELLANIA.Framework.DataField PlanCount
            {
                get { return new MELLANIA.Framework.DataField(CurrentTableName, "PlanCount", DbType.Int32, false); }
            }
            /// <summary>
            /// 状态
            /// </summary>
            public static MELLANIA.Framework.DataField Estate
            {
                get { return new MELLANIA.Framework.DataField(CurrentTableName, "Estate", DbType.Int32, false); }
            }
        }


        #region TableMetadata 成员

        /// <summary>
        /// Returns the same name as TableDataField.CurrentTableName, written as a separate literal.
        /// </summary>
        public override string GetTableName()
        {
            return "kd007_kd008";
        }

        /// <summary>
        /// Copies each column of the reader's current row into the matching property. Read must
        /// already have moved the reader onto a row, and all fourteen column names must be present
        /// in the result set, or the indexer throws.
        /// </summary>
        public override void SetValue(IDataReader dr)
        {
            // DBNull becomes string.Empty. Any other value is cast with (string), which throws
            // InvalidCastException if the column is not a character type.
            this.ComboID = dr["ComboID"] == DBNull.Value ? string.Empty : (string)dr["ComboID"];
            this.RateID = dr["RateID"] == DBNull.Value ? string.Empty : (string)dr["RateID"];
            this.RateName = dr["RateName"] == DBNull.Value ? string.Empty : (string)dr["RateName"];
            this.USID = dr["USID"] == DBNull.Value ? string.Empty : (string)dr["USID"];
            // A DBNull decimal falls back to 0, because the int literal converts implicitly to
            // decimal. A non-null value must be a boxed decimal, so a float or double column would
            // throw on the unboxing cast.
            this.POSFeeRate = dr["POSFeeRate"] == DBNull.Value ? 0 : (decimal)dr["POSFeeRate"];
            this.MinAmt = dr["MinAmt"] == DBNull.Value ? 0 : (decimal)dr["MinAmt"];
            this.MaxAmt = dr["MaxAmt"] == DBNull.Value ? 0 : (decimal)dr["MaxAmt"];
            // (int) is an unboxing cast, so the column must arrive as Int32. A bigint column
            // (Int64) or smallint column (Int16) throws InvalidCastException even when a value
            // such as 1 would fit.
            this.IsActive = dr["IsActive"] == DBNull.Value ? 0 : (int)dr["IsActive"];
            this.AmtRate = dr["AmtRate"] == DBNull.Value ? 0 : (decimal)dr["AmtRate"];
            this.MaxCount = dr["MaxCount"] == DBNull.Value ? 0 : (int)dr["MaxCount"];
            this.PlanTotalAmt = dr["PlanTotalAmt"] == DBNull.Value ? 0 : (decimal)dr["PlanTotalAmt"];
            this.PlanAmt = dr["PlanAmt"] == DBNull.Value ? 0 : (decimal)dr["PlanAmt"];
            this.PlanCount = dr["PlanCount"] == DBNull.Value ? 0 : (int)dr["PlanCount"];
            this.Estate = dr["Estate"] == DBNull.Value ? 0 : (int)dr["Estate"];
        }

        /// <summary>
        /// Fills the properties from a DataRow, using the same DBNull defaults and exact casts as
        /// the reader overload. A column name missing from the row's table makes the indexer throw
        /// ArgumentException.
        /// </summary>
        public override void SetValue(DataRow dr)
        {
            this.ComboID = dr["ComboID"] == DBNull.Value ? string.Empty : (string)dr["ComboID"];
            this.RateID = dr["RateID"] == DBNull.Value ? string.Empty : (string)dr["RateID"];
            this.RateName = dr["RateName"] == DBNull.Value ? string.Empty : (string)dr["RateName"];
            this.USID = dr["USID"] == DBNull.Value ? string.Empty : (string)dr["USID"];
            this.POSFeeRate = dr["POSFeeRate"] == DBNull.Value ? 0 : (decimal)dr["POSFeeRate"];
            this.MinAmt = dr["MinAmt"] == DBNull.Value ? 0 : (decimal)dr["MinAmt"];
            this.MaxAmt = dr["MaxAmt"] == DBNull.Value ? 0 : (decimal)dr["MaxAmt"];
            this.IsActive = dr["IsActive"] == DBNull.Value ? 0 : (int)dr["IsActive"];
            this.AmtRate = dr["AmtRate"] == DBNull.Value ? 0 : (decimal)dr["AmtRate"];
            this.MaxCount = dr["MaxCount"] == DBNull.Value ? 0 : (int)dr["MaxCount"];
            this.Estate = dr["Estate"] == DBNull.Value ? 0 : (int)dr["Estate"];
        }

        /// <summary>
        /// Returns the RateID descriptor, freshly built on each call.
        /// </summary>
        public override MELLANIA.Framework.DataField GetPrimaryKeyField()
        {
            return ComboRate.TableDataField.RateID;
        }

        /// <summary>
        /// Lists one descriptor per column in declaration order. GetFieldsValue uses the same
        /// order, so adding a column means adding it to both lists, to the SetValue overloads and
        /// to ToXML.
        /// </summary>
        public override List<MELLANIA.Framework.DataField> GetFields()
        {
            List<MELLANIA.Framework.DataField> fieldlist = new List<MELLANIA.Framework.DataField>();
            fieldlist.Add(ComboRate.TableDataField.ComboID);
            fieldlist.Add(ComboRate.TableDataField.RateID);
            fieldlist.Add(ComboRate.TableDataField.RateName);
            fieldlist.Add(ComboRate.TableDataField.USID);
            fieldlist.Add(ComboRate.TableDataField.POSFeeRate);
            fieldlist.Add(ComboRate.TableDataField.MinAmt);
            fieldlist.Add(ComboRate.TableDataField.MaxAmt);
            fieldlist.Add(ComboRate.TableDataField.IsActive);
            fieldlist.Add(ComboRate.TableDataField.AmtRate);
            fieldlist.Add(ComboRate.TableDataField.MaxCount);
            fieldlist.Add(ComboRate.TableDataField.PlanTotalAmt);
            fieldlist.Add(ComboRate.TableDataField.PlanAmt);
            fieldlist.Add(ComboRate.TableDataField.PlanCount);
            fieldlist.Add(ComboRate.TableDataField.Estate);
            return fieldlist;
        }

        public override List<MELLANIA.Framework.DataFieldValue> GetFieldsValue()
        {
            List<MELLANIA.Framework.DataFieldValue> valuelist = new List<MELLANIA.Framework.DataFieldValue>();
            // Each entry pairs a descriptor with the current property value, and the decimals and
            // ints are boxed. Strings are passed as they stand, which includes null on an object
            // that was never loaded.
            valuelist.Add(new MELLANIA.Framework.DataFieldValue(ComboRate.TableDataField.ComboID, ComboID));
            valuelist.Add(new MELLANIA.Framework.DataFieldValue(ComboRate.TableDataField.RateID, RateID));
            valuelist.Add(new MELLANIA.Framework.DataFieldValue(ComboRate.TableDataField.RateName, RateName));
            valuelist.Add(new MELLANIA.Framework.DataFieldValue(ComboRate.TableDataField.USID, USID));
            valuelist.Add(new MELLANIA.Framework.DataFieldValue(ComboRate.TableDataField.POSFeeRate, POSFeeRate));
            valuelist.Add(new MELLANIA.Framework.DataFieldValue(ComboRate.TableDataField.MinAmt, MinAmt));
            valuelist.Add(new MELLANIA.Framework.DataFieldValue(ComboRate.TableDataField.MaxAmt, MaxAmt));
            valuelist.Add(new MELLANIA.Framework.DataFieldValue(ComboRate.TableDataField.IsActive, IsActive));
            valuelist.Add(new MELLANIA.Framework.DataFieldValue(ComboRate.TableDataField.AmtRate, AmtRate));
            valuelist.Add(new MELLANIA.Framework.DataFieldValue(ComboRate.TableDataField.MaxCount, MaxCount));
            valuelist.Add(new MELLANIA.Framework.DataFieldValue(ComboRate.TableDataField.PlanTotalAmt, PlanTotalAmt));
            valuelist.Add(new MELLANIA.Framework.DataFieldValue(ComboRate.TableDataField.PlanAmt, PlanAmt));
            valuelist.Add(new MELLANIA.Framework.DataFieldValue(ComboRate.TableDataField.PlanCount, PlanCount));
            valuelist.Add(new MELLANIA.Framework.DataFieldValue(ComboRate.TableDataField.Estate, Estate));
            return valuelist;
        }

        /// <summary>
        /// Reports the key as composite. ComboID and RateID are the two descriptors built with a
        /// true final argument.
        /// </summary>
        public override bool IsCompositePrimaryKey()
        {
            return true;
        }

        #endregion

        #region Extend
        /// <summary>
        /// Returns RateID, or string.Empty while it is null on a newly constructed object.
        /// </summary>
        public override string ToString()
        {
            return this.RateID ?? string.Empty;
        }

        #endregion

        /// <summary>
        /// Writes one element named after the table, with one child per column on its own line.
        /// Text values are XML-escaped; null strings give empty elements. Decimals keep their
        /// scale, so 0.60m writes as 0.60. Numbers use the current culture's decimal separator.
        /// </summary>
        public string ToXML()
        {
            StringBuilder sb = new StringBuilder();
            // The root element name repeats the table name literal.
            sb.AppendLine("<kd007_kd008>");
            // SecurityElement.Escape replaces &, <, >, quote and apostrophe with entities. For
            // example, a ComboID of A&B is written as <ComboID>A&amp;B</ComboID>.
            sb.AppendLine("<ComboID>" + System.Security.SecurityElement.Escape(ComboID) + "</ComboID>");
            sb.AppendLine("<RateID>" + System.Security.SecurityElement.Escape(RateID) + "</RateID>");
            sb.AppendLine("<RateName>" + System.Security.SecurityElement.Escape(RateName) + "</RateName>");
            sb.AppendLine("<USID>" + System.Security.SecurityElement.Escape(USID) + "</USID>");
            sb.AppendLine("<POSFeeRate>" + POSFeeRate + "</POSFeeRate>");
            sb.AppendLine("<MinAmt>" + MinAmt + "</MinAmt>");
            sb.AppendLine("<MaxAmt>" + MaxAmt + "</MaxAmt>");
            // Numeric values are appended without escaping. IsActive = 1 yields
            // <IsActive>1</IsActive>.
            sb.AppendLine("<IsActive>" + IsActive + "</IsActive>");
            sb.AppendLine("<AmtRate>" + AmtRate + "</AmtRate>");
            sb.AppendLine("<MaxCount>" + MaxCount + "</MaxCount>");
            sb.AppendLine("<PlanTotalAmt>" + PlanTotalAmt + "</PlanTotalAmt>");
            sb.AppendLine("<PlanAmt>" + PlanAmt + "</PlanAmt>");
            sb.AppendLine("<PlanCount>" + PlanCount + "</PlanCount>");
            sb.AppendLine("<Estate>" + Estate + "</Estate>");
            sb.AppendLine("</kd007_kd008>");
            return sb.ToString();
        }

    }



}
