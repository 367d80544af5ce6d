/*
 * Describes one table column as a serializable data-contract object: table and field names,
 * DbType, key, identity and null flags, an alternate name, remarks and a length. Every constructor
 * overload forwards, directly or through others, to the nine-argument constructor, filling what it
 * omits with DbType.String, false flags, empty strings and a length of 0. The properties are plain
 * get/set pairs over the fields, so an instance can be changed after construction. DemandUpdate
 * and QueryItemCollection use these objects to name the columns in update and where items.
 */
using System;
using System.Data;
using System.Runtime.Serialization;

namespace MELLANIA.Framework
{
    /// <summary>
    /// 表字段 类
    /// </summary>
    [Serializable]
    [DataContract]
    public class DataField
    {
        /// <summary>
        /// Only the internal AnotherTableName property sets this; no constructor assigns it, so it
        /// starts null.
        /// </summary>
        private String m_anotherTableName;
        private String m_tableName;
        private String m_fieldName;
        private DbType m_fieldType;
        
        private Boolean m_isPrimaryKey;
        private Boolean m_isIdentity;
        private Boolean m_isAllowDBNull;
        private String m_anotherName;
        private String m_Remarks;
        /// <summary>
        /// Stays 0 unless the length-taking overload or the Len setter supplies a value.
        /// </summary>
        private int m_len;//字段长度
        /// <summary>
        /// With only a field name, e.g. new DataField("Id"), the result has an empty TableName,
        /// DbType.String, all three flags false, empty AnotherName and Remarks, and Len 0.
        /// </summary>
        public DataField(String fieldName)
            : this(String.Empty, fieldName, DbType.String, false, false, false, String.Empty)
        { }
        public DataField(String tableName, String fieldName)
            : this(tableName, fieldName, DbType.String, false, false, false, String.Empty)
        { }
        public DataField(String tableName, String fieldName, String anotherName)
            : this(tableName, fieldName, DbType.String, false, false, false, anotherName)
        { }
        /// <summary>
        /// The Boolean here sets IsAllowDBNull; the overloads that put a DbType before the Boolean
        /// treat it as IsPrimaryKey instead.
        /// </summary>
        public DataField(String fieldName, Boolean isAllowDBNull)
            : this(String.Empty, fieldName, DbType.String, false, false, isAllowDBNull, String.Empty)
        { }
        public DataField(String tableName, String fieldName, Boolean isAllowDBNull)
            : this(tableName, fieldName, DbType.String, false, false, isAllowDBNull, String.Empty)
        { }
        public DataField(String tableName, String fieldName, Boolean isAllowDBNull, String anotherName)
            : this(tableName, fieldName, DbType.String, false, false, isAllowDBNull, anotherName)
        { }
        /// <summary>
        /// Argument order picks the meaning: (name, true, DbType.Int32) marks the field nullable,
        /// while (name, DbType.Int32, true) marks it a primary key.
        /// </summary>
        public DataField(String fieldName, Boolean isAllowDBNull, DbType fieldType)
            : this(String.Empty, fieldName, fieldType, false, false, isAllowDBNull, String.Empty)
        { }
        public DataField(String tableName, String fieldName, Boolean isAllowDBNull, DbType fieldType)
            : this(tableName, fieldName, fieldType, false, false, isAllowDBNull, String.Empty)
        { }
        public DataField(String tableName, String fieldName, Boolean isAllowDBNull, DbType fieldType, String anotherName)
            : this(tableName, fieldName, fieldType, false, false, isAllowDBNull, anotherName)
        { }
        public DataField(String fieldName, DbType fieldType, Boolean isPrimaryKey)
            : this(String.Empty, fieldName, fieldType, isPrimaryKey, false, false, String.Empty)
        { }
        public DataField(String tableName, String fieldName, DbType fieldType, Boolean isPrimaryKey)
            : this(tableName, fieldName, fieldType, isPrimaryKey, false, false, String.Empty)
        { }
        /// <summary>
        /// Apart from the full constructor, this is the only overload that sets Len, and it passes
        /// empty strings for both AnotherName and Remarks.
        /// </summary>
        public DataField(String tableName, String fieldName, DbType fieldType, Boolean isPrimaryKey, int len)
            : this(tableName, fieldName, fieldType, isPrimaryKey, false, false, string.Empty,string.Empty, len)
        { }
        public DataField(String tableName, String fieldName, DbType fieldType, Boolean isPrimaryKey, String anotherName)
            : this(tableName, fieldName, fieldType, isPrimaryKey, false, false, anotherName)
        { }

        public DataField(String tableName, String fieldName, DbType fieldType, Boolean isPrimaryKey, String anotherName, string remarks)
            : this(tableName, fieldName, fieldType, isPrimaryKey, false, false, anotherName, remarks)
        { }
        public DataField(String fieldName, DbType fieldType, Boolean isPrimaryKey, Boolean isIdentity)
            : this(String.Empty, fieldName, fieldType, isPrimaryKey, isIdentity, false, String.Empty)
        { }
        public DataField(String tableName, String fieldName, DbType fieldType, Boolean isPrimaryKey, Boolean isIdentity)
            : this(tableName, fieldName, fieldType, isPrimaryKey, isIdentity, false, String.Empty)
        { }
        public DataField(String tableName, String fieldName, DbType fieldType, Boolean isPrimaryKey, Boolean isIdentity, String anotherName)
            : this(tableName, fieldName, fieldType, isPrimaryKey, isIdentity, false, anotherName)
        { }

        public DataField(String tableName, String fieldName, DbType fieldType, Boolean isPrimaryKey, Boolean isIdentity, Boolean isAllowDBNull)
            : this(tableName, fieldName, fieldType, isPrimaryKey, isIdentity, isAllowDBNull, String.Empty)
        { }
        public DataField(String tableName, String fieldName, DbType fieldType, Boolean isPrimaryKey, Boolean isIdentity, Boolean isAllowDBNull, String anotherName)
            : this(tableName, fieldName, fieldType, isPrimaryKey, isIdentity, isAllowDBNull, anotherName, string.Empty)
        { }
        /// <summary>
        /// Fills in a Len of 0, which is the value every overload except the length-taking ones
        /// ends up with.
        /// </summary>
        public DataField(String tableName, String fieldName, DbType fieldType, Boolean isPrimaryKey, Boolean isIdentity, Boolean isAllowDBNull, String anotherName, string remarks)
        : this(tableName, fieldName, fieldType, isPrimaryKey, isIdentity, isAllowDBNull, anotherName, remarks, 0)
        { }

        /// <summary>
        /// Stores each argument as given with no checks, so null names or a negative length pass
        /// through unchanged.
        /// </summary>
        public DataField(String tableName, String fieldName, DbType fieldType, Boolean isPrimaryKey, Boolean isIdentity, Boolean isAllowDBNull, String anotherName, string remarks, int len)
         {
            m_tableName = tableName;
            m_fieldName = fieldName;
            m_fieldType = fieldType;
            m_isPrimaryKey = isPrimaryKey;
            m_isIdentity = isIdentity;
            m_isAllowDBNull = isAllowDBNull;
            m_anotherName = anotherName;
            m_Remarks = remarks;
            m_len = len;
        }
        #region 属性
        /// <summary>
        /// 表名
        /// </summary>
        [DataMember]
        public String TableName
        {
            get { return m_tableName; }
            set { m_tableName = value; }
        }
  
        [DataMember]
        public String FieldName
        {
            get { return m_fieldName; }
            set { m_fieldName = value; }
        }

        /// <summary>
        /// Because DataMember has no Name here, the serialized member takes the property name
        /// FiledType.
        /// </summary>
        [DataMember]
        public DbType FiledType
        {
            get { return m_fieldType; }
            set { m_fieldType = value; }
        }

        
        [DataMember]
        public Boolean IsPrimaryKey
        {
            get { return m_isPrimaryKey; }
            set { m_isPrimaryKey = value; }
        }

        /// <summary>
        /// 是否自动增长
        /// </summary>
        [DataMember]
        public Boolean IsIdentity
        {
            get { return m_isIdentity; }
            set { m_isIdentity = value; }
        }

        /// <summary>
        /// 是否允许为空
        /// </summary>
        [DataMember]
        public Boolean IsAllowDBNull
        {
            get { return m_isAllowDBNull; }
            set { m_isAllowDBNull = value; }
        }

        /// <summary>
        /// 字段长度
        /// </summary>
        /// 
       [DataMember]
        public int Len
        {
            get { return m_len; }
            set { m_len = value; }
        }

        [DataMember]
        public String AnotherName
        {
            get { return m_anotherName; }
            set { m_anotherName = value; }
        }
        /// <summary>
        /// DataMember lets DataContractSerializer include this property even though it is internal.
        /// </summary>
        [DataMember]
        internal String AnotherTableName
        {
            get { return m_anotherTableName; }
            set { m_anotherTableName = value; }
        }

        /// <summary>
        /// 字段备注
        /// </summary>
        /// 
        [DataMember]
        public string Remarks
        {
            get { return m_Remarks; }
            set { m_Remarks = value; }
        }
        #endregion
    }
}
