/*
 * Abstract base that describes a table and one row's values. Subclasses supply the table name,
 * field list and value accessors by overriding virtual defaults, which return empty or null values
 * or do nothing. The primary-key helpers scan the IsPrimaryKey flags of GetFields, so they work
 * only when a subclass overrides GetFields; with the default null they throw
 * NullReferenceException. IsCompositePrimaryKey caches its answer in a private nullable flag,
 * which Clone copies along with every other field.
 */
using System;
using System.Collections.Generic;
using System.Data;
namespace MELLANIA.Framework
{
    [Serializable]
    public abstract class TableMetadata
    {
        /// <summary>
        /// 获取表名
        /// </summary>
        /// <returns> 表名 </returns>
        public virtual string GetTableName()
        {
            return string.Empty;
        }
        /// <summary>
        /// 获取字段集合
        /// </summary>
        /// <returns>字段集合</returns>
        public virtual List<DataField> GetFields()
        {
            return null;
        }

        /// <summary>
        /// 获取关键字段
        /// </summary>
        /// <returns>关键字段</returns>
        public virtual DataField GetPrimaryKeyField()
        {
            // Returns the first key field in GetFields order, so for a composite key only its
            // first field, and null when no field is a key.
            foreach (DataField field in GetFields())
            {
                if (field.IsPrimaryKey)
                {
                    return field;
                }
            }
            return null;
        }

        /// <summary>
        /// 获取关键字段的值
        /// </summary>
        /// <returns>关键字段的值</returns>
        public virtual DataFieldValue GetPrimaryKeyFieldValue()
        {
            return null;
        }

        /// <summary>
        /// 设置复合关键字段的值
        /// </summary>
        public virtual void SetPrimaryKeyFieldValues(List<object> value)
        {
        }

        /// <summary>
        /// 设置关键字段的值
        /// </summary>
        public virtual void SetPrimaryKeyFieldValue(object value)
        {
        }

        /// <summary>
        /// 设置指定字段的值
        /// </summary>
        /// <param name="filedName">字段名</param>
        /// <param name="value">值</param>
        public virtual void SetFieldValue(string filedName, object value)
        {
        }

        /// <summary>
        /// 获取复合关键字段的值
        /// </summary>
        /// <returns>复合关键字段的值</returns>
        public virtual List<DataFieldValue> GetPrimaryKeyFieldValues()
        {
            return null;
        }

        /// <summary>
        /// 获取复合关键字段
        /// </summary>
        /// <returns>复合关键字段</returns>
        public virtual List<DataField> GetPrimaryKeyFields()
        {
            // Keeps GetFields order, and gives an empty list, not null, when no field is a key.
            List<DataField> result = new List<DataField>();
            foreach (DataField field in GetFields())
            {
                if (field.IsPrimaryKey)
                {
                    result.Add(field);
                }
            }
            return result;
        }

        /// <summary>
        /// 获取字段和字段值
        /// </summary>
        /// <returns>字段和字段值</returns>
        public virtual List<DataFieldValue> GetFieldsValue()
        {
            return null;
        }

        /// <summary>
        /// 设置字段值
        /// </summary>
        /// <param name="dr">DataReader</param>
        public virtual void SetValue(IDataReader dr)
        {
        }

        /// <summary>
        /// 设置字段值
        /// </summary>
        /// <param name="dr">DataRow</param>
        public virtual void SetValue(DataRow dr)
        {
        }

        /// <summary>
        /// 是否是复合关键字段
        /// </summary>
        /// <returns>是否是复合关键字段</returns>
        public virtual bool IsCompositePrimaryKey()
        {
            // A scan runs only while the cache is unset. The first key field sets it false, and a
            // second sets it true and stops; with fields Id (key), Line (key) and Name, it becomes
            // false at Id, then true at Line, then breaks.
            if (!this.m_IsCompositePrimaryKey.HasValue)
            {
                foreach (DataField field in GetFields())
                {
                    if (field.IsPrimaryKey)
                    {
                        if (this.m_IsCompositePrimaryKey.HasValue)
                        {
                            this.m_IsCompositePrimaryKey = true;
                            break;
                        }
                        else
                        {
                            this.m_IsCompositePrimaryKey = false;
                        }
                    }
                }
            }
            // When no field is a key the cache stays null, so the result is false and the scan
            // repeats on every call. Once set, the cached answer ignores later changes to the
            // fields.
            return (m_IsCompositePrimaryKey ?? false);
        }

        /// <summary>
        /// 克隆
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // Shallow copy that includes the cached composite-key flag; the method is not virtual,
            // so subclasses cannot extend it.
            return this.MemberwiseClone();
        }

      

        /// <summary>
        /// Protected, so instances exist only through subclasses.
        /// </summary>
        protected TableMetadata(){}

        private bool? m_IsCompositePrimaryKey = null;
    }
}
