/*
 * A generic data-access base that runs insert, delete, update, select, paging, multi-table paging
 * and aggregate calls against one table, delegating all SQL work to DBQueryHelper. The table name
 * and primary-key facts come from a template instance of T created in the constructor. Many
 * methods test m_transaction and pass either the Transaction or the DatabaseEngine to the matching
 * DBQueryHelper overload. Results come back as a DataTable, a single T or a List<T>, where each
 * row is copied into a fresh T through SetValue; the SelectPage, parameterless Select and
 * MultiSelectPage overloads always go through the engine, even when a transaction is set.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace MELLANIA.Framework
{
    /// <summary>
    /// T is constrained only to TableMetadata, not new(), yet every constructor and row mapper
    /// calls Activator.CreateInstance&lt;T&gt;(), so T needs a public parameterless constructor or
    /// construction throws at run time.
    /// </summary>
    public class DALBase<T> where T : TableMetadata
    {
        /// <summary>
        /// Engine used for every call when no transaction is set, and by the engine-only select and
        /// paging methods in all cases.
        /// </summary>
        protected DatabaseEngine m_engine;
        /// <summary>
        /// Filled once in the constructors from the template; the query methods call
        /// m_t.GetTableName() again instead of reading this field.
        /// </summary>
        protected string m_tableName;
        /// <summary>
        /// Template instance used only to ask for the table name, the primary key field and whether
        /// the key is composite; row data is always loaded into new T instances, never into this
        /// one.
        /// </summary>
        protected T m_t;

        /// <summary>
        /// Chains to the engine constructor with a DatabaseEngine built by its parameterless
        /// constructor.
        /// </summary>
        public DALBase()
            : this(new DatabaseEngine())
        {
        }

        /// <summary>
        /// Chains to the engine constructor with a DatabaseEngine built from the given database
        /// name.
        /// </summary>
        public DALBase(string DBname)
            : this(new DatabaseEngine(DBname))
        {
        }

        /// <summary>
        /// Null means non-transactional mode; every method that branches on it passes the
        /// transaction instead of m_engine when it is set.
        /// </summary>
        protected Transaction m_transaction = null;
        public DALBase(DatabaseEngine dataBaseEngine)
        {
            m_t = Activator.CreateInstance<T>();
            m_tableName = m_t.GetTableName();
            m_engine = dataBaseEngine;
            m_transaction = null;
        }
        /// <summary>
        /// The engine is taken from the transaction, so the engine-only methods still use the same
        /// DatabaseEngine object the transaction holds.
        /// </summary>
        public DALBase(Transaction transaction)
        {
            m_t = Activator.CreateInstance<T>();
            m_tableName = m_t.GetTableName();
            m_engine = transaction.CurrentDataBaseEngine;
            m_transaction = transaction;
        }

        public DatabaseEngine CurrentDatabaseEngine
        {
            get { return m_engine; }
        }

        public string CurrentTableName
        {
            // Asks the template each time rather than returning the cached m_tableName.
            get { return m_t.GetTableName(); }
        }

        #region 显示地数据表操作方法（非复合主键或者非动态操作可选择使用）

        /// <summary>
        /// 插入一个表映射元数据
        /// </summary>
        /// <param name="metadata">表映射元数据</param>
        /// <returns>执行结果</returns>
        public bool Insert(T metadata)
        {
            // Converts the helper's affected-row count to a bool: 1 row inserted gives true, 0
            // gives false.
            if (m_transaction == null)
                return DBQueryHelper.InsertTable<T>(m_engine, metadata) > 0;
            else
                return DBQueryHelper.InsertTable<T>(m_transaction, metadata) > 0;
        }

        /// <summary>
        /// 完全匹配删除单表数据（所有字段都作为条件，只适用于非复合主键的数据表）
        /// </summary>
        /// <param name="metadata">表映射元数据</param>
        /// <returns>影响的行数</returns>
        public int Delete(T metadata)
        {
            if (m_transaction == null)
                return DBQueryHelper.DeleteTable<T>(m_engine, metadata);
            else
                return DBQueryHelper.DeleteTable<T>(m_transaction, metadata);
        }

        /// <summary>
        /// 主键字段匹配删除符合条件的单表数据，只适用于数据表存在主键的情况
        /// </summary>
        /// <param name="metadata">表映射元数据</param>
        /// <returns>影响的行数</returns>
        public int DeleteByPrimaryKey(T metadata)
        {
            if (m_transaction == null)
                return DBQueryHelper.DeleteByPrimaryKey<T>(m_engine, metadata);
            else
                return DBQueryHelper.DeleteByPrimaryKey<T>(m_transaction, metadata);
        }

        /// <summary>
        /// 主键匹配删除单表数据，只适用于数据表存在主键的情况
        /// </summary>
        /// <param name="PrimaryKeyDataFieldValue">主键字段值描述</param>
        /// <returns>影响的行数</returns>
        public int DeleteByPrimaryKey(DataFieldValue PrimaryKeyDataFieldValue)
        {
            // Unpacks the pair and defers to the field/value overload; a null argument throws here
            // before that overload's checks run.
            return DeleteByPrimaryKey(PrimaryKeyDataFieldValue.Field, PrimaryKeyDataFieldValue.Value);
        }

        /// <summary>
        /// 主键匹配删除单表数据，只适用于数据表存在主键的情况
        /// </summary>
        /// <param name="PrimaryKeyDataField">主键字段描述</param>
        /// <param name="PrimaryKeyValue">主键值</param>
        /// <returns>影响的行数</returns>
        public int DeleteByPrimaryKey(DataField PrimaryKeyDataField, object PrimaryKeyValue)
        {
            // Checks run in a fixed order: composite key first, then a null field, then a field
            // not flagged as primary key, each throwing a plain Exception with the message shown.
            if (m_t.IsCompositePrimaryKey())
                throw new Exception("此方法只适用于非复合主键的数据表操作");

            if (PrimaryKeyDataField == null)
                throw new Exception("必须传入主键字段描述和主键值");

            if (!PrimaryKeyDataField.IsPrimaryKey)
                throw new Exception("传入的字段描述必须是主键字段");

            // Builds a single equality condition; PrimaryKeyValue is passed through unchecked, so
            // a null value reaches the helper as is.
            QueryItem query = new QueryItem(PrimaryKeyDataField, Operator.Equal, PrimaryKeyValue);

            if (m_transaction == null)
                return DBQueryHelper.DeleteBySingleTableQuery(m_engine, m_t.GetTableName(), query);
            else
                return DBQueryHelper.DeleteBySingleTableQuery(m_transaction, m_t.GetTableName(), query);
        }

        #endregion

        #region 动态数据表操作方法

        /// <summary>
        /// 按照查询条件删除符合条件的行
        /// </summary>
        /// <param name="query">查询条件描述</param>
        /// <returns>影响的行数</returns>
        public int DeleteDynamic(QueryItemCollection query)
        {
            // The whole condition set comes from the caller and is handed to the helper unchanged
            // with this table's name.
            if (m_transaction == null)
                return DBQueryHelper.DeleteBySingleTableQuery(m_engine, m_t.GetTableName(), query);
            else
                return DBQueryHelper.DeleteBySingleTableQuery(m_transaction, m_t.GetTableName(), query);
        }

        /// <summary>
        /// 按照表映射元数据更新单表符合条件的行（包括对主键的更新）
        /// </summary>
        /// <param name="metadata">表映射元数据</param>
        /// <returns>影响的行数</returns>
        public int Update(T metadata)
        {
            // Passes the whole metadata object; the helper decides which columns form the SET and
            // WHERE parts.
            if (m_transaction == null)
                return DBQueryHelper.UpdateTable<T>(m_engine, metadata);
            else
                return DBQueryHelper.UpdateTable<T>(m_transaction, metadata);
        }

        /// <summary>
        /// 更新数据库单表
        /// </summary>
        /// <param name="update">更新项集合</param>
        /// <param name="query">查询项集合</param>
        /// <returns>受影响的行数</returns>
        public int UpdateDynamic(UpdateItemCollection update, QueryItemCollection query)
        {
            // Both the update items and the conditions come from the caller; only the table name
            // is added here.
            if (m_transaction == null)
                return DBQueryHelper.UpdateDynamicBySingleTable(m_engine, m_t.GetTableName(), update, query);
            else
                return DBQueryHelper.UpdateDynamicBySingleTable(m_transaction, m_t.GetTableName(), update, query);
        }

        /// <summary>
        /// 按照主键匹配更新单表
        /// </summary>
        /// <param name="update">更新项集合</param>
        /// <param name="PrimaryKeyValue">主键值</param>
        /// <returns>受影响的行数</returns>
        public int UpdateByPrimaryKey(UpdateItemCollection update, object PrimaryKeyValue)
        {
            // Unlike the delete and select overloads, the key field is read from the template, so
            // no null or IsPrimaryKey check on a caller field is needed.
            if (m_t.IsCompositePrimaryKey())
                throw new Exception("此方法只适用于非复合主键的数据表操作");

            QueryItemCollection query = new QueryItemCollection();
            // The WHERE part is exactly one equality on the template's primary key, e.g. Id = 5
            // when PrimaryKeyValue is 5.
            query.Add(m_t.GetPrimaryKeyField(), Operator.Equal, PrimaryKeyValue);

            if (m_transaction == null)
                return DBQueryHelper.UpdateDynamicBySingleTable(m_engine, m_t.GetTableName(), update, query);
            else
                return DBQueryHelper.UpdateDynamicBySingleTable(m_transaction, m_t.GetTableName(), update, query);
        }

        /// <summary>
        /// Always runs on m_engine, ignoring m_transaction; the helper fills rowsCount through the
        /// out parameter.
        /// </summary>
        public DataTable SelectPage(DataField PrimaryKey, int pageSize, int pageIndex, out int rowsCount)
        {
            return DBQueryHelper.ExecuteDataTableBySingleTablePage(m_engine, m_t.GetTableName(), PrimaryKey, pageSize, pageIndex, out rowsCount);
        }

        /// <summary>
        /// Same as the first overload, with caller conditions added; runs on m_engine only.
        /// </summary>
        public DataTable SelectPage(DataField PrimaryKey, QueryItemCollection query, int pageSize, int pageIndex, out int rowsCount)
        {
            return DBQueryHelper.ExecuteDataTableBySingleTablePage(m_engine, m_t.GetTableName(), PrimaryKey, query, pageSize, pageIndex, out rowsCount);
        }

        /// <summary>
        /// Same as the first overload, with caller ordering added; runs on m_engine only.
        /// </summary>
        public DataTable SelectPage(DataField PrimaryKey, OrderByItemCollection orderby, int pageSize, int pageIndex, out int rowsCount)
        {
            return DBQueryHelper.ExecuteDataTableBySingleTablePage(m_engine, m_t.GetTableName(), PrimaryKey, orderby, pageSize, pageIndex, out rowsCount);
        }

        /// <summary>
        /// Adds both conditions and ordering; runs on m_engine only.
        /// </summary>
        public DataTable SelectPage(DataField PrimaryKey, QueryItemCollection query, OrderByItemCollection orderby, int pageSize, int pageIndex, out int rowsCount)
        {
            return DBQueryHelper.ExecuteDataTableBySingleTablePage(m_engine, m_t.GetTableName(), PrimaryKey, query, orderby, pageSize, pageIndex, out rowsCount);
        }

        /// <summary>
        /// No conditions, no ordering, and always on m_engine.
        /// </summary>
        public DataTable Select()
        {
            return DBQueryHelper.ExecuteDataTableBySingleTable(m_engine, m_t.GetTableName());
        }

        public DataTable Select(QueryItemCollection query)
        {
            // Passes 0 as topN and no ordering to the full overload.
            return Select(0, query, null);
        }

        public DataTable Select(QueryItemCollection query, OrderByItemCollection orderby)
        {
            return Select(0, query, orderby);
        }

        /// <summary>
        /// Reads through a reader chosen by transaction mode and loads it into a new DataTable; the
        /// using block disposes the reader even if Load throws.
        /// </summary>
        public DataTable Select(int topN, QueryItemCollection query, OrderByItemCollection orderby)
        {
            DataTable dt = new DataTable();
            using (IDataReader idr = 
                m_transaction == null ?
                DBQueryHelper.ExecuteReaderBySingleTable(m_engine, topN, m_t.GetTableName(), query, orderby) :
                DBQueryHelper.ExecuteReaderBySingleTable(m_transaction, topN, m_t.GetTableName(), query, orderby)
                )
            {
                dt.Load(idr);
                idr.Close();
            }
            return dt;
        }

        public T SelectByPrimaryKey(DataFieldValue PrimaryKeyDataFieldValue)
        {
            // Unpacks the pair and defers to the field/value overload, so a null argument throws
            // before the key checks.
            return SelectByPrimaryKey(PrimaryKeyDataFieldValue.Field, PrimaryKeyDataFieldValue.Value);
        }

        public T SelectByPrimaryKey(DataField PrimaryKeyDataField, object PrimaryKeyValue)
        {
            // Same three checks, in the same order, as the field-based DeleteByPrimaryKey.
            if (m_t.IsCompositePrimaryKey())
                throw new Exception("此方法只适用于非复合主键的数据表操作");

            if (PrimaryKeyDataField == null)
                throw new Exception("必须传入主键字段描述和主键值");

            if (!PrimaryKeyDataField.IsPrimaryKey)
                throw new Exception("传入的字段描述必须是主键字段");

            // This reader overload takes no topN, so any limit is left to the helper.
            QueryItemCollection query = new QueryItemCollection(PrimaryKeyDataField, Operator.Equal, PrimaryKeyValue);
            using (IDataReader idr = 
                m_transaction == null ?
                DBQueryHelper.ExecuteReaderBySingleTable(m_engine, m_t.GetTableName(), query, null) :
                DBQueryHelper.ExecuteReaderBySingleTable(m_transaction, m_t.GetTableName(), query, null))
            {
                // Only the first row is read; if several rows match the key, the rest are ignored.
                if (idr.Read())
                {
                    // A fresh instance receives the row so the template m_t is never changed.
                    T t = Activator.CreateInstance<T>();
                    t.SetValue(idr);
                    idr.Close();
                    return t;
                }
            }

            // Reached when no row matches; since T derives from TableMetadata it is a reference
            // type, so the caller gets null.
            return default(T);
        }

        public T SelectByPrimaryKey(object PrimaryKeyValue)
        {
            if (m_t.IsCompositePrimaryKey())
                throw new Exception("此方法只适用于非复合主键的数据表操作");

            // The key field comes from the template, so callers pass only the value.
            QueryItemCollection query = new QueryItemCollection(m_t.GetPrimaryKeyField(), Operator.Equal, PrimaryKeyValue);
            using (IDataReader idr = 
                m_transaction == null ?
                DBQueryHelper.ExecuteReaderBySingleTable(m_engine, m_t.GetTableName(), query, null) :
                DBQueryHelper.ExecuteReaderBySingleTable(m_transaction, m_t.GetTableName(), query, null))
            {
                if (idr.Read())
                {
                    T t = Activator.CreateInstance<T>();
                    t.SetValue(idr);
                    idr.Close();
                    return t;
                }
            }

            // Returns null when no row matches the key.
            return default(T);
        }

        public List<T> SelectDynamic(QueryItemCollection query)
        {
            // Passes 0 as topN and no ordering to the full overload.
            return SelectDynamic(0, query, null);
        }

        public List<T> SelectDynamic(QueryItemCollection query, OrderByItemCollection orderby)
        {
            // Passes 0 as topN to the full overload.
            return SelectDynamic(0, query, orderby);
        }

        public List<T> SelectDynamic(int topN, QueryItemCollection query, OrderByItemCollection orderby)
        {
            List<T> list = new List<T>();

                using (IDataReader idr = 
                        m_transaction == null ?
                        DBQueryHelper.ExecuteReaderBySingleTable(m_engine, topN, m_t.GetTableName(), query, orderby) :
                        DBQueryHelper.ExecuteReaderBySingleTable(m_transaction, topN, m_t.GetTableName(), query, orderby))
                {
                    // Each row becomes a new T filled from the reader, so list order follows the
                    // reader's order.
                    while (idr.Read())
                    {
                        T t= Activator.CreateInstance<T>();
                        t.SetValue(idr);
                        list.Add(t);
                    }

                    idr.Close();
                }

                // An empty result gives an empty list, not null.
                return list;
        }

        /// <summary>
        /// Forwards with no ordering, so which matching row comes first is left to the helper and
        /// database.
        /// </summary>
        public T SelectFristDynamic(QueryItemCollection query)
        {
            return SelectFristDynamic(query, null);
        }

        public T SelectFristDynamic(QueryItemCollection query, OrderByItemCollection orderby)
        {
            // Passes 1 as topN so at most one row is requested.
            using (IDataReader idr = 
                m_transaction == null ?
                DBQueryHelper.ExecuteReaderBySingleTable(m_engine, 1, m_t.GetTableName(), query, orderby) :
                DBQueryHelper.ExecuteReaderBySingleTable(m_transaction, 1, m_t.GetTableName(), query, orderby))
            {
                // The body returns on its first pass, so this loop acts as a single if.
                while (idr.Read())
                {
                    T t = Activator.CreateInstance<T>();
                    t.SetValue(idr);
                    idr.Close();
                    return t;
                }

                // Reached only when the reader has no rows.
                idr.Close();
            }

            // No matching row gives null.
            return default(T);
        }

        #endregion

        #region 多表动态操作方法

        /// <summary>
        /// No table name is passed; the tables come from joinTables, and false is passed for the
        /// onSQL2005 flag; runs on m_engine only.
        /// </summary>
        public DataTable MultiSelectPage(DataField PrimaryKey, List<DataField> selectFields, List<JoinItem> joinTables, int pageSize, int pageIndex, out int rowsCount)
        {
            return DBQueryHelper.ExecuteDataTableByMultiTablePage(m_engine, PrimaryKey, selectFields, joinTables, pageSize, pageIndex, out rowsCount, false);
        }

        /// <summary>
        /// Same as above, with the onSQL2005 flag chosen by the caller.
        /// </summary>
        public DataTable MultiSelectPage(DataField PrimaryKey, List<DataField> selectFields, List<JoinItem> joinTables, int pageSize, int pageIndex, out int rowsCount, bool onSQL2005)
        {
            return DBQueryHelper.ExecuteDataTableByMultiTablePage(m_engine, PrimaryKey, selectFields, joinTables, pageSize, pageIndex, out rowsCount, onSQL2005);
        }

        /// <summary>
        /// Adds caller conditions and passes false for the onSQL2005 flag.
        /// </summary>
        public DataTable MultiSelectPage(DataField PrimaryKey, List<DataField> selectFields, List<JoinItem> joinTables, QueryItemCollection query, int pageSize, int pageIndex, out int rowsCount)
        {
            return DBQueryHelper.ExecuteDataTableByMultiTablePage(m_engine, PrimaryKey, selectFields, joinTables, query, pageSize, pageIndex, out rowsCount, false);
        }

        public DataTable MultiSelectPage(DataField PrimaryKey, List<DataField> selectFields, List<JoinItem> joinTables, QueryItemCollection query, int pageSize, int pageIndex, out int rowsCount, bool onSQL2005)
        {
            return DBQueryHelper.ExecuteDataTableByMultiTablePage(m_engine, PrimaryKey, selectFields, joinTables, query, pageSize, pageIndex, out rowsCount, onSQL2005);
        }

        /// <summary>
        /// Adds caller ordering and passes false for the onSQL2005 flag.
        /// </summary>
        public DataTable MultiSelectPage(DataField PrimaryKey, List<DataField> selectFields, List<JoinItem> joinTables, OrderByItemCollection orderby, int pageSize, int pageIndex, out int rowsCount)
        {
            return DBQueryHelper.ExecuteDataTableByMultiTablePage(m_engine, PrimaryKey, selectFields, joinTables, orderby, pageSize, pageIndex, out rowsCount, false);
        }

        public DataTable MultiSelectPage(DataField PrimaryKey, List<DataField> selectFields, List<JoinItem> joinTables, OrderByItemCollection orderby, int pageSize, int pageIndex, out int rowsCount, bool onSQL2005)
        {
            return DBQueryHelper.ExecuteDataTableByMultiTablePage(m_engine, PrimaryKey, selectFields, joinTables, orderby, pageSize, pageIndex, out rowsCount, onSQL2005);
        }

        /// <summary>
        /// Adds both conditions and ordering and passes false for the onSQL2005 flag.
        /// </summary>
        public DataTable MultiSelectPage(DataField PrimaryKey, List<DataField> selectFields, List<JoinItem> joinTables, QueryItemCollection query, OrderByItemCollection orderby, int pageSize, int pageIndex, out int rowsCount)
        {
            return DBQueryHelper.ExecuteDataTableByMultiTablePage(m_engine, PrimaryKey, selectFields, joinTables, query, orderby, pageSize, pageIndex, out rowsCount, false);
        }

        public DataTable MultiSelectPage(DataField PrimaryKey, List<DataField> selectFields, List<JoinItem> joinTables, QueryItemCollection query, OrderByItemCollection orderby, int pageSize, int pageIndex, out int rowsCount, bool onSQL2005)
        {
            return DBQueryHelper.ExecuteDataTableByMultiTablePage(m_engine, PrimaryKey, selectFields, joinTables, query, orderby, pageSize, pageIndex, out rowsCount, onSQL2005);
        }

        #endregion

        #region 聚合操作

        /// <summary>
        /// Forwards with a null query to the conditional overload.
        /// </summary>
        public object ExecuteFunction(Polymerization polymerization, DataField field)
        {
            return ExecuteFunction(polymerization, field, null);
        }

        /// <summary>
        /// Returns the helper's object result unchanged; callers cast it to the expected type.
        /// </summary>
        public object ExecuteFunction(Polymerization polymerization, DataField field, QueryItemCollection query)
        {
            if (m_transaction == null)
                return DBQueryHelper.ExecuteFunctionBySingleTable(m_engine, polymerization, field, query);
            else
                return DBQueryHelper.ExecuteFunctionBySingleTable(m_transaction, polymerization, field, query);
        } 

        #endregion

        #region 扩展方法

        /// <summary>
        /// 泛型 List 转数组
        /// </summary>
        /// <param name="list">泛型 List 对象</param>
        /// <returns></returns>
        public T[] ToArray(List<T> list)
        {
            // Copies references in list order; an empty list gives a zero-length array.
            T[] tArr = new T[list.Count];
            for (int i = 0; i < list.Count; i++)
            {
                tArr[i] = list[i];
            }
            return tArr;
        }

        /// <summary>
        /// 将 DataTable 转换为指定类型的 List 集合
        /// </summary>
        /// <param name="dt">List 数据表</param>
        /// <returns></returns>
        public List<T> ToList(DataTable dt)
        {
            List<T> tList = new List<T>();
            // Each DataRow is copied into a new T through the DataRow overload of SetValue; a
            // table with no rows gives an empty list.
            foreach (DataRow row in dt.Rows)
            {
                //实例化类型 T 的新实例
                T t = Activator.CreateInstance<T>();
                t.SetValue(row);
                tList.Add(t);
            }
            return tList;
        }

        #endregion
    }
}
