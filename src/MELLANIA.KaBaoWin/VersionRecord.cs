using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using MELLANIA.Framework;

namespace MELLANIA.KaBaoWin
{
    /// <summary>
    /// scd002 table class: the database structure versions, the latest upgrade version first.
    /// </summary>
    [Serializable] 
    public class VersionRecord : TableMetadata
    {
        #region Members
        private int _Ver;
        public int Ver { get { return _Ver; } set { _Ver = value; } }
        private DateTime _CreateDate;
        public DateTime CreateDate { get { return _CreateDate; } set { _CreateDate = value; } }
        #endregion
        #region TableMetadata Members
        /// <summary>
        /// Return table name "scd002".
        /// </summary>
        /// <returns>Return table name "scd002".</returns>
        public override string GetTableName()
        {
            return "scd002";
        }
        /// <summary>
        /// Set members value from IDataReader.
        /// </summary>
        /// <param name="dr">Data Reader for get value.</param>
        public override void SetValue(IDataReader dr)
        {
            Ver = (dr["Ver"] == DBNull.Value ? 0 : (int)dr["Ver"]);
            CreateDate = (dr["CreateDate"] == DBNull.Value ? Convert.ToDateTime("1900-1-1") : (DateTime)dr["CreateDate"]);
        }
        /// <summary>
        /// Set members value from DataRow.
        /// </summary>
        /// <param name="dr">Data Row for get value.</param>
        public override void SetValue(DataRow dr)
        {
            Ver = (dr["Ver"] == DBNull.Value ? 0 : (int)dr["Ver"]);
            CreateDate = (dr["CreateDate"] == DBNull.Value ? Convert.ToDateTime("1900-1-1") : (DateTime)dr["CreateDate"]);
        }
        /// <summary>
        /// Get primary field.
        /// </summary>
        /// <returns>Primary field</returns>
        public override DataField GetPrimaryKeyField()
        {
            return TableDataField.Ver;
        }
        /// <summary>
        /// Get current table all fields for MS Sql Server.
        /// </summary>
        /// <returns>All fields list.</returns>
        public override List<DataField> GetFields()
        {
            return new List<DataField>() { TableDataField.Ver, TableDataField.CreateDate };
        }
        /// <summary>
        /// Get data field value.
        /// </summary>
        /// <returns>data field value.</returns>
        public override List<DataFieldValue> GetFieldsValue()
        {
            return new List<DataFieldValue>() 
            {
                new DataFieldValue(TableDataField.Ver, Ver), 
                new DataFieldValue(TableDataField.CreateDate, CreateDate) 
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
            /// Current table name(scd002).
            /// </summary>
            public static string CurrentTableName { get { return "scd002"; } }
            public static DataField Ver { get { return new DataField(CurrentTableName, "Ver", DbType.Int32, true); } }
            public static DataField CreateDate { get { return new DataField(CurrentTableName, "CreateDate", DbType.DateTime, false); } }
        }
    }
}
