using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using MELLANIA.Framework;

namespace MELLANIA.KaBaoWin
{
    /// <summary>
    /// scd001 table class.
    /// </summary>
    [Serializable] 
    public class StatementMonth : TableMetadata
    {
        #region Members
        private int _YYYYMM;
        public int YYYYMM { get { return _YYYYMM; } set { _YYYYMM = value; } }
        private int _YYYY;
        public int YYYY { get { return _YYYY; } set { _YYYY = value; } }
        private int _MM;
        public int MM { get { return _MM; } set { _MM = value; } }
        private DateTime _SDate;
        public DateTime SDate { get { return _SDate; } set { _SDate = value; } }
        private DateTime _EDate;
        public DateTime EDate { get { return _EDate; } set { _EDate = value; } }
        private int _Estate;
        public int Estate { get { return _Estate; } set { _Estate = value; } }
        private int _VersionCode;
        public int VersionCode { get { return _VersionCode; } set { _VersionCode = value; } }
        #endregion
        #region TableMetadata Members
        /// <summary>
        /// Return table name "scd001".
        /// </summary>
        /// <returns>Return table name "scd001".</returns>
        public override string GetTableName()
        {
            return "scd001";
        }
        /// <summary>
        /// Set members value from IDataReader.
        /// </summary>
        /// <param name="dr">Data Reader for get value.</param>
        public override void SetValue(IDataReader dr)
        {
            // A NULL column becomes 0 here, so 0 cannot be told apart from a stored zero. The
            // direct int cast throws if the column type is not a 32-bit integer (e.g. bigint or
            // decimal).
            YYYYMM = (dr["YYYYMM"] == DBNull.Value ? 0 : (int)dr["YYYYMM"]);
            YYYY = (dr["YYYY"] == DBNull.Value ? 0 : (int)dr["YYYY"]);
            MM = (dr["MM"] == DBNull.Value ? 0 : (int)dr["MM"]);
            // A NULL date becomes 1900-01-01 rather than DateTime.MinValue. Code checking for "no
            // date" must compare against this value.
            SDate = (dr["SDate"] == DBNull.Value ? Convert.ToDateTime("1900-1-1") : (DateTime)dr["SDate"]);
            EDate = (dr["EDate"] == DBNull.Value ? Convert.ToDateTime("1900-1-1") : (DateTime)dr["EDate"]);
            Estate = (dr["Estate"] == DBNull.Value ? 0 : (int)dr["Estate"]);
            // The column is named "vc" in the table, while the property is VersionCode. The same
            // name is used in TableDataField and ToXML.
            VersionCode = (dr["vc"] == DBNull.Value ? 0 : (int)dr["vc"]);
        }
        /// <summary>
        /// Set members value from DataRow.
        /// </summary>
        /// <param name="dr">Data Row for get value.</param>
        public override void SetValue(DataRow dr)
        {
            // This must stay in step with the IDataReader overload above: same columns, same
            // defaults for NULL.
            YYYYMM = (dr["YYYYMM"] == DBNull.Value ? 0 : (int)dr["YYYYMM"]);
            YYYY = (dr["YYYY"] == DBNull.Value ? 0 : (int)dr["YYYY"]);
            MM = (dr["MM"] == DBNull.Value ? 0 : (int)dr["MM"]);
            SDate = (dr["SDate"] == DBNull.Value ? Convert.ToDateTime("1900-1-1") : (DateTime)dr["SDate"]);
            EDate = (dr["EDate"] == DBNull.Value ? Convert.ToDateTime("1900-1-1") : (DateTime)dr["EDate"]);
            Estate = (dr["Estate"] == DBNull.Value ? 0 : (int)dr["Estate"]);
            VersionCode = (dr["vc"] == DBNull.Value ? 0 : (int)dr["vc"]);
        }
        /// <summary>
        /// Get primary field.
        /// </summary>
        /// <returns>Primary field</returns>
        public override DataField GetPrimaryKeyField()
        {
            // YYYYMM alone is the key, so there is one row per year-month, e.g. 201403. YYYY and
            // MM repeat its parts and are not part of the key.
            return TableDataField.YYYYMM;
        }
        /// <summary>
        /// Get current table all fields for MS Sql Server.
        /// </summary>
        /// <returns>All fields list.</returns>
        public override List<DataField> GetFields()
        {
            // The order here and in GetFieldsValue is kept the same, so the two lists can be
            // matched by position.
            return new List<DataField>() {
                TableDataField.YYYYMM, TableDataField.YYYY, TableDataField.MM, TableDataField.SDate, 
                TableDataField.EDate, TableDataField.Estate, TableDataField.VersionCode 
            };
        }
        /// <summary>
        /// Get data field value.
        /// </summary>
        /// <returns>data field value.</returns>
        public override List<DataFieldValue> GetFieldsValue()
        {
            return new List<DataFieldValue>() 
            {
                new DataFieldValue(TableDataField.YYYYMM, YYYYMM), 
                new DataFieldValue(TableDataField.YYYY, YYYY), 
                new DataFieldValue(TableDataField.MM, MM), 
                new DataFieldValue(TableDataField.SDate, SDate), 
                new DataFieldValue(TableDataField.EDate, EDate), 
                new DataFieldValue(TableDataField.Estate, Estate), 
                new DataFieldValue(TableDataField.VersionCode, VersionCode) 
            };
        }
        /// <summary>
        /// Current primary key is or not composite.
        /// </summary>
        /// <returns>True if primary key is composite else false.</returns>
        public override bool IsCompositePrimaryKey()
        {
            return false;
        }
        #endregion
        /// <summary>
        /// Table Data Field names.
        /// </summary>
        public static class TableDataField
        {
            /// <summary>
            /// Current table name(scd001).
            /// </summary>
            public static string CurrentTableName { get { return "scd001"; } }
            /// <summary>
            /// Each access builds a new DataField instance, so these are not shared objects. The
            /// fourth argument is true only for the key column.
            /// </summary>
            public static DataField YYYYMM { get { return new DataField(CurrentTableName, "YYYYMM", DbType.Int32, true); } }
            public static DataField YYYY { get { return new DataField(CurrentTableName, "YYYY", DbType.Int32, false); } }
            public static DataField MM { get { return new DataField(CurrentTableName, "MM", DbType.Int32, false); } }
            public static DataField SDate { get { return new DataField(CurrentTableName, "SDate", DbType.DateTime, false); } }
            public static DataField EDate { get { return new DataField(CurrentTableName, "EDate", DbType.DateTime, false); } }
            public static DataField Estate { get { return new DataField(CurrentTableName, "Estate", DbType.Int32, false); } }
            public static DataField VersionCode { get { return new DataField(CurrentTableName, "vc", DbType.Int32, false); } }
        }
        /// <summary>
        /// To string YYYYMM.
        /// </summary>
        /// <returns>Return YYYYMM.</returns>
        public override string ToString()
        {
            // The key value doubles as the display text, e.g. "201403".
            return YYYYMM.ToString();
        }
        /// <summary>
        /// Convert record to XML.
        /// </summary>
        /// <returns>XML String.</returns>
        public string ToXML()
        {
            // Values are written unescaped, and the dates use the current culture's
            // DateTime.ToString() format, so this text is not guaranteed to be portable or valid
            // XML.
            StringBuilder strXML = new StringBuilder();
            strXML.AppendLine("<scd001>");
            strXML.AppendLine("<YYYYMM>" + YYYYMM + "</YYYYMM>");
            strXML.AppendLine("<YYYY>" + YYYY + "</YYYY>");
            strXML.AppendLine("<MM>" + MM + "</MM>");
            strXML.AppendLine("<SDate>" + SDate + "</SDate>");
            strXML.AppendLine("<EDate>" + EDate + "</EDate>");
            strXML.AppendLine("<Estate>" + Estate + "</Estate>");
            strXML.AppendLine("<vc>" + VersionCode + "</vc>");
            strXML.AppendLine("</scd001>");
            return strXML.ToString();
        }
    }
}
