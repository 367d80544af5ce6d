/*
 * Maps one row of table kd008 to typed properties and back again. SetValue fills the object from
 * an IDataReader or a DataRow, turning DBNull into an empty string or zero. GetFields and
 * GetFieldsValue list the same seven columns in the same order, using the descriptors that the
 * nested TableDataField class builds. ToXML writes the current values as one element per column.
 * The DataField flag is true only for ComboID and RateID, and IsCompositePrimaryKey reports a
 * composite key. The table name "kd008" appears in GetTableName, in CurrentTableName and in the
 * XML root, so a rename must touch all three.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;

using MELLANIA.Framework;

namespace MELLANIA.KaBaoWin
{
    /// <summary>
    /// 套餐费率项
    /// </summary>
    [Serializable]
    public class ComboItem : TableMetadata
    {
        #region Attributes
        /// <summary>
        /// 套餐ID[ComboID]
        /// <para>默认值: </para>
        /// <para>允许空: 0-不允许空; </para>
        /// </summary>
        private string comboID;
        /// <summary>
        /// 费率ID[RateID]
        /// <para>默认值: </para>
        /// <para>允许空: 0-不允许空; </para>
        /// </summary>
        private string rateID;
        /// <summary>
        /// 用户ID[USID]
        /// <para>默认值: </para>
        /// <para>允许空: 1-允许空; </para>
        /// </summary>
        private string usid;
        /// <summary>
        /// 金额费率[AmtRate]
        /// <para>默认值: ((0))</para>
        /// <para>允许空: 1-允许空; </para>
        /// </summary>
        private decimal amtRate;
        /// <summary>
        /// 最大笔数[MaxCount]
        /// <para>默认值: ((0))</para>
        /// <para>允许空: 1-允许空; </para>
        /// </summary>
        private int maxCount;
        /// <summary>
        /// 数据状态[Estate]
        /// <para>默认值: ((0))</para>
        /// <para>允许空: 1-允许空; </para>
        /// </summary>
        private int estate;
        /// <summary>
        /// 版本[vc]
        /// <para>默认值: ((0))</para>
        /// <para>允许空: 1-允许空; </para>
        /// </summary>
        private int versionCode;

        #endregion
        #region Public Properties

        /// <summary>
        /// 返回或设置 套餐ID[ComboID] 默认值:
        /// </summary>
        public string ComboID
        {
            get { return comboID; }
            set { comboID = value; }
        }
        /// <summary>
        /// 返回或设置 费率ID[RateID] 默认值:
        /// </summary>
        public string RateID
        {
            get { return rateID; }
            set { rateID = value; }
        }
        /// <summary>
        /// 返回或设置 用户ID[USID] 默认值:
        /// </summary>
        public string USID
        {
            // After either SetValue this holds string.Empty rather than null when the column is
            // DBNull, though the column allows nulls.
            get { return usid; }
            set { usid = value; }
        }
        /// <summary>
        /// 返回或设置 金额费率[AmtRate] 默认值: ((0))
        /// </summary>
        public decimal AmtRate
        {
            get { return amtRate; }
            set { amtRate = value; }
        }
        /// <summary>
        /// 返回或设置 最大笔数[MaxCount] 默认值: ((0))
        /// </summary>
        public int MaxCount
        {
            get { return maxCount; }
            set { maxCount = value; }
        }
        /// <summary>
        /// 返回或设置 数据状态[Estate] 默认值: ((0))
        /// </summary>
        public int Estate
        {
            get { return estate; }
            set { estate = value; }
        }
        /// <summary>
        /// 返回或设置 版本[vc] 默认值: ((0))
        /// </summary>
        public int VersionCode
        {
            get { return versionCode; }
            set { versionCode = value; }
        }
        #endregion

        #region Methods

        /// <summary>
        /// 返回当前MELLANIA.Framework.TableMetadata对象的数据表名称
        /// </summary>
        /// <returns>MELLANIA.Framework.TableMetadata对象的数据表名称</returns>
        public override string GetTableName()
        {
            // Keep this in step with TableDataField.CurrentTableName and the ToXML root element,
            // since each one spells the table name on its own.
            return "kd008";
        }

        /// <summary>
        /// 获取数据表的IDataReader的带类型的值赋值到当前的实体对象中。
        /// IDataReader对象的数据应存储至少与当前的实体对象属性相同名称的属性或数据库字段
        /// </summary>
        /// <param name="dr">IDataReader数据行</param>
        public override void SetValue(IDataReader dr)
        {
            // A DBNull string column becomes string.Empty, and any other value is cast directly,
            // so a column missing from the reader or holding a non-string value throws instead of
            // being skipped.
            this.ComboID = (dr["ComboID"] == DBNull.Value) ? string.Empty : (string)dr["ComboID"];
            this.RateID = (dr["RateID"] == DBNull.Value) ? string.Empty : (string)dr["RateID"];
            this.USID = (dr["USID"] == DBNull.Value) ? string.Empty : (string)dr["USID"];
            // These are unboxing casts, so the provider type must match exactly: a column returned
            // as double or Int64 throws InvalidCastException rather than converting, while DBNull
            // gives 0.
            this.AmtRate = (dr["AmtRate"] == DBNull.Value) ? 0 : (decimal)dr["AmtRate"];
            this.MaxCount = (dr["MaxCount"] == DBNull.Value) ? 0 : (int)dr["MaxCount"];
            this.Estate = (dr["Estate"] == DBNull.Value) ? 0 : (int)dr["Estate"];
            // The physical column is "vc", not "VersionCode", and the same name is used in
            // TableDataField.VersionCode and in ToXML.
            this.VersionCode = (dr["vc"] == DBNull.Value) ? 0 : (int)dr["vc"];
        }

        /// <summary>
        /// 获取数据表的DataRow的带类型的值赋值到当前的实体对象中。
        /// </summary>
        /// <param name="dr">DataRow数据行</param>
        public override void SetValue(DataRow dr)
        {
            // This repeats the IDataReader overload column for column, so a column added to one
            // must be added to the other, or objects loaded the two ways will differ.
            this.ComboID = (dr["ComboID"] == DBNull.Value) ? string.Empty : (string)dr["ComboID"];
            this.RateID = (dr["RateID"] == DBNull.Value) ? string.Empty : (string)dr["RateID"];
            this.USID = (dr["USID"] == DBNull.Value) ? string.Empty : (string)dr["USID"];
            this.AmtRate = (dr["AmtRate"] == DBNull.Value) ? 0 : (decimal)dr["AmtRate"];
            this.MaxCount = (dr["MaxCount"] == DBNull.Value) ? 0 : (int)dr["MaxCount"];
            this.Estate = (dr["Estate"] == DBNull.Value) ? 0 : (int)dr["Estate"];
            this.VersionCode = (dr["vc"] == DBNull.Value) ? 0 : (int)dr["vc"];
        }

        /// <summary>
        /// 获取主键字段
        /// </summary>
        /// <returns>数据表主键字段 DataField对象</returns>
        public override DataField GetPrimaryKeyField()
        {
            // The descriptor is built fresh by TableDataField on each call, so callers may not
            // rely on reference equality between calls.
            return TableDataField.RateID;
        }

        /// <summary>
        /// 获取所有字段
        /// </summary>
        /// <returns></returns>
        public override List<DataField> GetFields()
        {
            // The order ComboID, RateID, USID, AmtRate, MaxCount, Estate, vc matches
            // GetFieldsValue. A new list is returned each time, so callers can change it without
            // affecting later calls.
            List<DataField> lists = new List<DataField>();
            lists.Add(TableDataField.ComboID);
            lists.Add(TableDataField.RateID);
            lists.Add(TableDataField.USID);
            lists.Add(TableDataField.AmtRate);
            lists.Add(TableDataField.MaxCount);
            lists.Add(TableDataField.Estate);
            lists.Add(TableDataField.VersionCode);
            return lists;
        }

        /// <summary>
        /// 获取所有字段和当前对象的字段值
        /// </summary>
        /// <returns></returns>
        public override List<DataFieldValue> GetFieldsValue()
        {
            List<DataFieldValue> lists = new List<DataFieldValue>();
            // Each pair holds the property value at call time, so building this list before
            // setting the properties captures the old values.
            lists.Add(new DataFieldValue(TableDataField.ComboID, ComboID));
            lists.Add(new DataFieldValue(TableDataField.RateID, RateID));
            lists.Add(new DataFieldValue(TableDataField.USID, USID));
            lists.Add(new DataFieldValue(TableDataField.AmtRate, AmtRate));
            lists.Add(new DataFieldValue(TableDataField.MaxCount, MaxCount));
            lists.Add(new DataFieldValue(TableDataField.Estate, Estate));
            lists.Add(new DataFieldValue(TableDataField.VersionCode, VersionCode));
            return lists;
        }

        /// <summary>
        /// 返回数据表是否为复合主键
        /// </summary>
        /// <returns>返回数据表是否为复合主键</returns>
        public override bool IsCompositePrimaryKey()
        {
            // ComboID and RateID are the only descriptors created with the final flag true, which
            // fits the composite-key answer here.
            return true;
        }
        #endregion
        #region Other Methods
        /// <summary>
        /// 用于调试，显示 RateID - 费率ID[RateID]
        /// </summary>
        public override string ToString()
        {
            return this.RateID.ToString();
        }

        /// <summary>
        /// 将当前象转换为XML格式的字符串
        /// </summary>
        public string ToXML()
        {
            // Text values are XML-escaped, so a field holding '<' or '&' stays well-formed; AmtRate
            // and the ints use the current culture's ToString.
            StringBuilder newXML = new StringBuilder();
            // The root element uses the table name, and each child element uses the column name,
            // so VersionCode appears as <vc>.
            newXML.AppendLine("<kd008>");
            // Escape replaces <, >, &, " and ' with entities, so a value of A&B is written as
            // A&amp;B. A null value gives null, which concatenates to an empty element.
            newXML.AppendLine("<ComboID>" + System.Security.SecurityElement.Escape(this.ComboID) + "</ComboID>");
            newXML.AppendLine("<RateID>" + System.Security.SecurityElement.Escape(this.RateID) + "</RateID>");
            newXML.AppendLine("<USID>" + System.Security.SecurityElement.Escape(this.USID) + "</USID>");
            newXML.AppendLine("<AmtRate>" + this.AmtRate + "</AmtRate>");
            newXML.AppendLine("<MaxCount>" + this.MaxCount + "</MaxCount>");
            newXML.AppendLine("<Estate>" + this.Estate + "</Estate>");
            newXML.AppendLine("<vc>" + this.VersionCode + "</vc>");
            newXML.AppendLine("</kd008>");

            // The result has one line per element, using AppendLine's Environment.NewLine, with no
            // XML declaration.
            return newXML.ToString();
        }
        #endregion

        #region TableDataField
        /// <summary>
        /// MELLANIA.Framework.TableMetadata 对象的字段模型
        /// </summary>
        public static class TableDataField
        {
            /// <summary>
            /// 当前数据表名
            /// </summary>
            public static string CurrentTableName
            {
                // Every descriptor below passes this name, so all seven fields report the same
                // table.
                get { return "kd008"; }
            }
            /// <summary>
            /// 套餐ID[ComboID]
            /// </summary>
            public static DataField ComboID
            {
                // A new DataField is created on every access, and the fourth argument is true here
                // and for RateID only.
                get { return new DataField(CurrentTableName, "ComboID", DbType.String, true); }
            }
            /// <summary>
            /// 费率ID[RateID]
            /// </summary>
            public static DataField RateID
            {
                get { return new DataField(CurrentTableName, "RateID", DbType.String, true); }
            }
            /// <summary>
            /// 用户ID[USID]
            /// </summary>
            public static DataField USID
            {
                // USID, AmtRate, MaxCount, Estate and vc are all built with the flag false.
                get { return new DataField(CurrentTableName, "USID", DbType.String, false); }
            }
            /// <summary>
            /// 金额费率[AmtRate]
            /// </summary>
            public static DataField AmtRate
            {
                get { return new DataField(CurrentTableName, "AmtRate", DbType.Decimal, false); }
            }
            /// <summary>
            /// 最大笔数[MaxCount]
            /// </summary>
            public static DataField MaxCount
            {
                get { return new DataField(CurrentTableName, "MaxCount", DbType.Int32, false); }
            }
            /// <summary>
            /// 数据状态[Estate]
            /// </summary>
            public static DataField Estate
            {
                get { return new DataField(CurrentTableName, "Estate", DbType.Int32, false); }
            }
            /// <summary>
            /// 版本[vc]
            /// </summary>
            public static DataField VersionCode
            {
                // VersionCode is the property name, but the descriptor carries the column name
                // "vc" that SQL and readers use.
                get { return new DataField(CurrentTableName, "vc", DbType.Int32, false); }
            }
        }
        #endregion
    }
}
