/*
 * Sends typed data operations (insert, update by entity, by primary key or by condition, single
 * and list selects, paging, aggregates and soft delete) to a DALBase<T> that is built for one
 * call. Each public overload fills the missing transaction or engine with null and calls a
 * four-argument form. That form asks CreateDAL for the data object and passes the arguments on.
 * CreateDAL picks the transaction first, then an explicit engine, then a default DALBase<T>. Row
 * counts are turned into bool by testing for more than zero. Delete does not remove rows: it sets
 * the Estate column to Estate.Delete, either through UpdateDynamic or through a SQL command built
 * here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;

namespace MELLANIA.Framework
{
    /// <summary>
    /// 数据库访问帮助类
    /// </summary>
    public static class DALHelper
    {
        /// <summary>
        /// Forwards to the three-argument form with no transaction, so the data object runs on the
        /// given engine, or on a default one when engine is null.
        /// </summary>
        private static DALBase<T> CreateDAL<T>(DatabaseEngine engine) where T : TableMetadata
        {
            return DALHelper.CreateDAL<T>(null, engine);
        }
        /// <summary>
        /// Forwards with no engine. A non-null transaction alone then decides the connection, and a
        /// null one falls through to the default DALBase&lt;T&gt;.
        /// </summary>
        private static DALBase<T> CreateDAL<T>(Transaction trans) where T : TableMetadata
        {
            return DALHelper.CreateDAL<T>(trans, null);
        }

        /// <summary>
        /// Decides where every DALBase&lt;T&gt;-based call runs, in the order trans, then engine,
        /// then neither. Example: Insert(trans, entity) arrives as (trans, null) and returns new
        /// DALBase&lt;T&gt;(trans), while Insert(entity) arrives as (null, null) and gets new
        /// DALBase&lt;T&gt;() with no arguments. A new DALBase&lt;T&gt; is made on each call and is
        /// not kept, so helper calls share no state here.
        /// </summary>
        private static DALBase<T> CreateDAL<T>(Transaction trans, DatabaseEngine engine) where T : TableMetadata
        {
            // When a transaction is given, the engine argument is ignored even if it is non-null,
            // so the work follows the transaction.
            if (trans == null)
            {
                // With neither argument, the parameterless DALBase<T> constructor is used.
                if (engine == null) return new DALBase<T>();
                else
                    return new DALBase<T>(engine);
            }
            else
                return new DALBase<T>(trans);
        }

        #region Insert
        /// <summary>
        /// 插入新记录
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="entity"></param>
        public static bool Insert<T>(T entity) where T : TableMetadata
        {
            // With no transaction and no engine, CreateDAL falls back to a DALBase<T> built with
            // no arguments.
            return DALHelper.Insert(null, null, entity);
        }
        /// <summary>
        /// 插入新记录
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="entity"></param>
        public static bool Insert<T>(DatabaseEngine engine, T entity) where T : TableMetadata
        {
            // The engine is used only because the transaction slot is null here.
            return DALHelper.Insert(null, engine, entity);
        }
        /// <summary>
        /// 插入新记录
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="entity"></param>
        public static bool Insert<T>(Transaction trans, T entity) where T : TableMetadata
        {
            // Passes trans on with no engine, so CreateDAL builds the data object from the
            // transaction.
            return DALHelper.Insert(trans, null, entity);
        }
        /// <summary>
        /// 插入新记录
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="entity"></param>
        private static bool Insert<T>(Transaction trans, DatabaseEngine engine, T entity) where T : TableMetadata
        {
            // Unlike the update and delete paths, the bool comes straight from DALBase<T>.Insert
            // and not from a row count.
            return DALHelper.CreateDAL<T>(trans, engine).Insert(entity);
        }
        #endregion
        #region UpdateByPrimary
        /// <summary>
        /// No argument has type T, so the table type cannot be inferred and T must be written at
        /// the call; PrimaryKeyValue selects the row.
        /// </summary>
        public static bool UpdateByPrimaryKey<T>(UpdateItemCollection update, object PrimaryKeyValue) where T : TableMetadata
        {
            return DALHelper.UpdateByPrimaryKey<T>(null, null, update, PrimaryKeyValue);
        }
        public static bool UpdateByPrimaryKey<T>(DatabaseEngine engine, UpdateItemCollection update, object PrimaryKeyValue) where T : TableMetadata
        {
            return DALHelper.UpdateByPrimaryKey<T>(null, engine, update, PrimaryKeyValue);
        }
        public static bool UpdateByPrimaryKey<T>(Transaction trans, UpdateItemCollection update, object PrimaryKeyValue) where T : TableMetadata
        {
            return DALHelper.UpdateByPrimaryKey<T>(trans, null, update, PrimaryKeyValue);
        }
        /// <summary>
        /// Private four-argument form shared by the three public overloads above.
        /// </summary>
        private static bool UpdateByPrimaryKey<T>(Transaction trans, DatabaseEngine engine, UpdateItemCollection update, object PrimaryKeyValue) where T : TableMetadata
        {
            // The row count becomes a bool: 0 rows changed, for example when no row has that key,
            // gives false, and 1 or more gives true.
            return DALHelper.CreateDAL<T>(trans, engine).UpdateByPrimaryKey(update, PrimaryKeyValue) > 0;
        }
        #endregion
        #region Update
        /// <summary>
        /// 修改指定的实体对象
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="entity"></param>
        public static bool Update<T>(T entity) where T : TableMetadata
        {
            // T is inferred from the entity argument, so calls need no type argument.
            return DALHelper.Update<T>(null, null, entity);
        }
        /// <summary>
        /// 修改指定的实体对象
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="entity"></param>
        public static bool Update<T>(DatabaseEngine engine, T entity) where T : TableMetadata
        {
            return DALHelper.Update<T>(null, engine, entity);
        }
        /// <summary>
        /// 修改指定的实体对象
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="entity"></param>
        public static bool Update<T>(Transaction trans, T entity) where T : TableMetadata
        {
            return DALHelper.Update<T>(trans, null, entity);
        }
        /// <summary>
        /// 修改指定的实体对象
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="entity"></param>
        private static bool Update<T>(Transaction trans, DatabaseEngine engine, T entity) where T : TableMetadata
        {
            // Returns true only when DALBase<T>.Update reports more than zero affected rows.
            return DALHelper.CreateDAL<T>(trans, engine).Update(entity) > 0;
        }
        #endregion
        #region UpdateDynamic
        /// <summary>
        /// 动态更新指定表的指定行
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="update">修改后的值</param>
        /// <param name="query">要修改的行的条件</param>
        public static bool UpdateDynamic<T>(UpdateItemCollection update, QueryItemCollection query) where T : TableMetadata
        {
            // Both collections are handed to DALBase<T> unchanged; this helper adds no condition
            // of its own, such as an Estate filter.
            return DALHelper.UpdateDynamic<T>(null, null, update, query);
        }
        /// <summary>
        /// 动态更新指定表的指定行
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="update">修改后的值</param>
        /// <param name="query">要修改的行的条件</param>
        public static bool UpdateDynamic<T>(DatabaseEngine engine, UpdateItemCollection update, QueryItemCollection query) where T : TableMetadata
        {
            return DALHelper.UpdateDynamic<T>(null, engine, update, query);
        }
        /// <summary>
        /// 动态更新指定表的指定行
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="update">修改后的值</param>
        /// <param name="query">要修改的行的条件</param>
        public static bool UpdateDynamic<T>(Transaction trans, UpdateItemCollection update, QueryItemCollection query) where T : TableMetadata
        {
            return DALHelper.UpdateDynamic<T>(trans, null, update, query);
        }
        /// <summary>
        /// 动态更新指定表的指定行
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="update">修改后的值</param>
        /// <param name="query">要修改的行的条件</param>
        private static bool UpdateDynamic<T>(Transaction trans, DatabaseEngine engine, UpdateItemCollection update, QueryItemCollection query) where T : TableMetadata
        {
            // A count above zero becomes true; when query matches no rows, the result is false.
            return DALHelper.CreateDAL<T>(trans, engine).UpdateDynamic(update, query) > 0;
        }
        #endregion
        #region SelectByPrimaryKey
        /// <summary>
        /// 查询单一记录
        /// </summary>
        /// <typeparam name="T"></typeparam>
        public static T Select<T>(object primaryKeyValue) where T : TableMetadata
        {
            // primaryKeyValue is taken as object, and the helper does no conversion, so its
            // runtime type must suit the key column.
            return DALHelper.Select<T>(null, null, primaryKeyValue);
        }
        /// <summary>
        /// 查询单一记录
        /// </summary>
        /// <typeparam name="T"></typeparam>
        public static T Select<T>(DatabaseEngine engine, object primaryKeyValue) where T : TableMetadata
        {
            return DALHelper.Select<T>(null, engine, primaryKeyValue);
        }
        /// <summary>
        /// 查询单一记录
        /// </summary>
        /// <typeparam name="T"></typeparam>
        public static T Select<T>(Transaction trans, object primaryKeyValue) where T : TableMetadata
        {
            return DALHelper.Select<T>(trans, null, primaryKeyValue);
        }
        /// <summary>
        /// 查询单一记录
        /// </summary>
        /// <typeparam name="T"></typeparam>
        public static T Select<T>(Transaction trans, DatabaseEngine engine, object primaryKeyValue) where T : TableMetadata
        {
            // Unlike most of the four-argument forms, this one is public, so callers may pass both
            // a transaction and an engine; the transaction still wins in CreateDAL.
            return DALHelper.CreateDAL<T>(trans, engine).SelectByPrimaryKey(primaryKeyValue);
        }
        #endregion
        #region SelectDynamic
        /// <summary>
        /// 动态查询 为空时，返回所有值
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="query">查询条件</param>
        /// <returns></returns>
        public static T SelectFristDynamic<T>(QueryItemCollection query) where T : TableMetadata
        {
            // Passes a null orderby, so the helper itself sets no ordering for the row picked.
            return DALHelper.SelectFristDynamic<T>(null, null, query, null);
        }
        /// <summary>
        /// 动态查询 为空时，返回所有值
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="query">查询条件</param>
        /// <returns></returns>
        public static T SelectFristDynamic<T>(DatabaseEngine engine, QueryItemCollection query) where T : TableMetadata
        {
            return DALHelper.SelectFristDynamic<T>(null, engine, query, null);
        }
        /// <summary>
        /// 动态查询 为空时，返回所有值
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="query">查询条件</param>
        /// <returns></returns>
        public static T SelectFristDynamic<T>(Transaction trans, QueryItemCollection query) where T : TableMetadata
        {
            return DALHelper.SelectFristDynamic<T>(trans, null, query, null);
        }
        /// <summary>
        /// 动态查询 为空时，返回所有值
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="query">查询条件</param>
        /// <returns></returns>
        public static T SelectFristDynamic<T>(QueryItemCollection query, OrderByItemCollection orderby) where T : TableMetadata
        {
            // Same as the overloads above, but orderby is passed through to the data object along
            // with the query.
            return DALHelper.SelectFristDynamic<T>(null, null, query, orderby);
        }
        /// <summary>
        /// 动态查询 为空时，返回所有值
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="query">查询条件</param>
        /// <returns></returns>
        public static T SelectFristDynamic<T>(DatabaseEngine engine, QueryItemCollection query, OrderByItemCollection orderby) where T : TableMetadata
        {
            return DALHelper.SelectFristDynamic<T>(null, engine, query, orderby);
        }
        /// <summary>
        /// 动态查询 为空时，返回所有值
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="query">查询条件</param>
        /// <returns></returns>
        public static T SelectFristDynamic<T>(Transaction trans, QueryItemCollection query, OrderByItemCollection orderby) where T : TableMetadata
        {
            return DALHelper.SelectFristDynamic<T>(trans, null, query, orderby);
        }
        /// <summary>
        /// 动态查询 为空时，返回所有值
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="query">查询条件</param>
        /// <returns></returns>
        public static T SelectFristDynamic<T>(Transaction trans, DatabaseEngine engine, QueryItemCollection query, OrderByItemCollection orderby) where T : TableMetadata
        {
            // Returns a single T, not a list; what happens when nothing matches is left to
            // DALBase<T>.SelectFristDynamic.
            return DALHelper.CreateDAL<T>(trans, engine).SelectFristDynamic(query, orderby);
        }
        /// <summary>
        /// 动态查询 为空时，返回所有值
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="query">查询条件</param>
        /// <returns></returns>
        public static List<T> SelectDynamic<T>(QueryItemCollection query, OrderByItemCollection orderby) where T : TableMetadata
        {
            // The list form: matching rows come back as T objects from DALBase<T>.SelectDynamic.
            return DALHelper.SelectDynamic<T>(null, null, query, orderby);
        }
        /// <summary>
        /// 动态查询 为空时，返回所有值
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="query">查询条件</param>
        /// <returns></returns>
        public static List<T> SelectDynamic<T>(DatabaseEngine engine, QueryItemCollection query, OrderByItemCollection orderby) where T : TableMetadata
        {
            return DALHelper.SelectDynamic<T>(null, engine, query, orderby);
        }
        /// <summary>
        /// 动态查询 为空时，返回所有值
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="query">查询条件</param>
        /// <returns></returns>
        public static List<T> SelectDynamic<T>(Transaction trans, QueryItemCollection query, OrderByItemCollection orderby) where T : TableMetadata
        {
            return DALHelper.SelectDynamic<T>(trans, null, query, orderby);
        }
        /// <summary>
        /// 动态查询 为空时，返回所有值
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="query">查询条件</param>
        /// <returns></returns>
        public static List<T> SelectDynamic<T>(QueryItemCollection query) where T : TableMetadata
        {
            // Overloads without orderby pass null in its place.
            return DALHelper.SelectDynamic<T>(null, null, query, null);
        }
        /// <summary>
        /// 动态查询 为空时，返回所有值
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="query">查询条件</param>
        /// <returns></returns>
        public static List<T> SelectDynamic<T>(Transaction trans, QueryItemCollection query) where T : TableMetadata
        {
            return DALHelper.SelectDynamic<T>(trans, null, query, null);
        }
        /// <summary>
        /// 动态查询 为空时，返回所有值
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="query">查询条件</param>
        /// <returns></returns>
        public static List<T> SelectDynamic<T>(DatabaseEngine engine, QueryItemCollection query) where T : TableMetadata
        {
            return DALHelper.SelectDynamic<T>(null, engine, query, null);
        }
        /// <summary>
        /// Public four-argument form that callers can also use directly; trans takes precedence
        /// over engine, as in CreateDAL.
        /// </summary>
        public static List<T> SelectDynamic<T>(Transaction trans, DatabaseEngine engine, QueryItemCollection query, OrderByItemCollection orderby) where T : TableMetadata
        {
            return DALHelper.CreateDAL<T>(trans, engine).SelectDynamic(query, orderby);
        }
        #endregion
        #region SelectPage
        /// <summary>
        /// 查询指定页
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="PrimaryKeyDataField">主键字段</param>
        /// <param name="pageSize">每页记录数</param>
        /// <param name="pageIndex">页索引</param>
        /// <returns></returns>
        public static DataTable SelectPage<T>(DataField PrimaryKeyDataField, QueryItemCollection query, OrderByItemCollection orderby, int pageSize, int pageIndex, out int rowsCount) where T : TableMetadata
        {
            // rowsCount is an out value filled by DALBase<T>.SelectPage; the page itself comes
            // back as a DataTable, not as T objects.
            return DALHelper.SelectPage<T>(null, null, PrimaryKeyDataField, query, orderby, pageSize, pageIndex, out rowsCount);
        }
        /// <summary>
        /// 查询指定页
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="PrimaryKeyDataField">主键字段</param>
        /// <param name="pageSize">每页记录数</param>
        /// <param name="pageIndex">页索引</param>
        /// <returns></returns>
        public static DataTable SelectPage<T>(DatabaseEngine engine, DataField PrimaryKeyDataField, QueryItemCollection query, OrderByItemCollection orderby, int pageSize, int pageIndex, out int rowsCount) where T : TableMetadata
        {
            return DALHelper.SelectPage<T>(null, engine, PrimaryKeyDataField, query, orderby, pageSize, pageIndex, out rowsCount);
        }
        /// <summary>
        /// 查询指定页
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="PrimaryKeyDataField">主键字段</param>
        /// <param name="pageSize">每页记录数</param>
        /// <param name="pageIndex">页索引</param>
        /// <returns></returns>
        public static DataTable SelectPage<T>(Transaction trans, DataField PrimaryKeyDataField, QueryItemCollection query, OrderByItemCollection orderby, int pageSize, int pageIndex, out int rowsCount) where T : TableMetadata
        {
            return DALHelper.SelectPage<T>(trans, null, PrimaryKeyDataField, query, orderby, pageSize, pageIndex, out rowsCount);
        }
        /// <summary>
        /// 查询指定页
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="PrimaryKeyDataField">主键字段</param>
        /// <param name="pageSize">每页记录数</param>
        /// <param name="pageIndex">页索引</param>
        /// <returns></returns>
        public static DataTable SelectPage<T>(DataField PrimaryKeyDataField, QueryItemCollection query, int pageSize, int pageIndex, out int rowsCount) where T : TableMetadata
        {
            // The forms without orderby pass null for it and keep the same pageSize, pageIndex and
            // rowsCount arguments.
            return DALHelper.SelectPage<T>(null, null, PrimaryKeyDataField, query, null, pageSize, pageIndex, out rowsCount);
        }
        /// <summary>
        /// 查询指定页
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="PrimaryKeyDataField">主键字段</param>
        /// <param name="pageSize">每页记录数</param>
        /// <param name="pageIndex">页索引</param>
        /// <returns></returns>
        public static DataTable SelectPage<T>(DatabaseEngine engine, DataField PrimaryKeyDataField, QueryItemCollection query, int pageSize, int pageIndex, out int rowsCount) where T : TableMetadata
        {
            return DALHelper.SelectPage<T>(null, engine, PrimaryKeyDataField, query, null, pageSize, pageIndex, out rowsCount);
        }
        /// <summary>
        /// 查询指定页
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="PrimaryKeyDataField">主键字段</param>
        /// <param name="pageSize">每页记录数</param>
        /// <param name="pageIndex">页索引</param>
        /// <returns></returns>
        public static DataTable SelectPage<T>(Transaction trans, DataField PrimaryKeyDataField, QueryItemCollection query, int pageSize, int pageIndex, out int rowsCount) where T : TableMetadata
        {
            return DALHelper.SelectPage<T>(trans, null, PrimaryKeyDataField, query, null, pageSize, pageIndex, out rowsCount);
        }
        /// <summary>
        /// 查询指定页
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="PrimaryKeyDataField">主键字段</param>
        /// <param name="pageSize">每页记录数</param>
        /// <param name="pageIndex">页索引</param>
        /// <returns></returns>
        public static DataTable SelectPage<T>(Transaction trans, DatabaseEngine engine, DataField PrimaryKeyDataField, QueryItemCollection query, OrderByItemCollection orderby, int pageSize, int pageIndex, out int rowsCount) where T : TableMetadata
        {
            // Every paging overload ends here, and one DALBase<T> produces both the page and
            // rowsCount.
            return DALHelper.CreateDAL<T>(trans, engine).SelectPage(PrimaryKeyDataField, query, orderby, pageSize, pageIndex, out rowsCount);
        }
        #endregion

        #region ExecuteFunction
        /// <summary>
        /// 执行聚合函数
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="field">聚合函数的参数。除Count意外必须指定参数</param>
        /// <param name="polymerization">聚合函数名</param>
        /// <returns></returns>
        public static object ExecuteFunction<T>(Polymerization polymerization, DataField field, QueryItemCollection query) where T : TableMetadata
        {
            // Calls CreateDAL directly instead of chaining to the four-argument overload; with two
            // nulls this gives the default DALBase<T>.
            return DALHelper.CreateDAL<T>(null, null).ExecuteFunction(polymerization, field, query);
        }
        /// <summary>
        /// 执行聚合函数
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="field">聚合函数的参数。除Count意外必须指定参数</param>
        /// <param name="polymerization">聚合函数名</param>
        /// <returns></returns>
        public static object ExecuteFunction<T>(DatabaseEngine engine, Polymerization polymerization, DataField field, QueryItemCollection query) where T : TableMetadata
        {
            // With an engine and no transaction, CreateDAL returns new DALBase<T>(engine).
            return DALHelper.CreateDAL<T>(null, engine).ExecuteFunction(polymerization, field, query);
        }
        /// <summary>
        /// 执行聚合函数
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="field">聚合函数的参数。除Count意外必须指定参数</param>
        /// <param name="polymerization">聚合函数名</param>
        /// <returns></returns>
        public static object ExecuteFunction<T>(Transaction trans, Polymerization polymerization, DataField field, QueryItemCollection query) where T : TableMetadata
        {
            // A non-null trans makes CreateDAL ignore the null engine and build DALBase<T>(trans).
            return DALHelper.CreateDAL<T>(trans, null).ExecuteFunction(polymerization, field, query);
        }
        /// <summary>
        /// 执行聚合函数
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="field">聚合函数的参数。除Count意外必须指定参数</param>
        /// <param name="polymerization">聚合函数名</param>
        /// <returns></returns>
        public static object ExecuteFunction<T>(Transaction trans, DatabaseEngine engine, Polymerization polymerization, DataField field, QueryItemCollection query) where T : TableMetadata
        {
            // The aggregate comes back as a plain object, so callers must cast it to the type the
            // database returns.
            return DALHelper.CreateDAL<T>(trans, engine).ExecuteFunction(polymerization, field, query);
        }
        #endregion

        #region Delete

        /// <summary>
        /// Soft delete: rows where field equals value are marked as deleted, not removed.
        /// </summary>
        public static bool Delete<T>(DataField field, object value) where T : TableMetadata
        {
            return DALHelper.Delete<T>(null, null, field, value);
        }


        public static bool Delete<T>(DatabaseEngine engine, DataField field, object value) where T : TableMetadata
        {
            return DALHelper.Delete<T>(null, engine, field, value);
        }

        public static bool Delete<T>(Transaction trans, DataField field, object value) where T : TableMetadata
        {
            return DALHelper.Delete<T>(trans, null, field, value);
        }

        /// <summary>
        /// Turns the delete into an UpdateDynamic call that sets Estate to Estate.Delete on every
        /// row of T whose field equals value, so the rows stay in the table. Example:
        /// Delete&lt;T&gt;(idField, 5) becomes an update of Estate to -1 with the condition idField
        /// = 5.
        /// </summary>
        public static bool Delete<T>(Transaction trans, DatabaseEngine engine, DataField field, object value) where T : TableMetadata
        {
            // New collections are built on each call, so Delete calls share nothing.
            UpdateItemCollection UpdateCollect = new UpdateItemCollection();
            // The Estate column is given with an empty table name and Int32 type, so any table T
            // used here needs an integer Estate column.
            DataField estateField = new DataField(string.Empty, "Estate", DbType.Int32, false, false);
            // Estate.Delete is -1, so the stored value is -1.
            UpdateCollect.Add(new UpdateItem(estateField, (int)Estate.Delete));
            QueryItemCollection queryCollect = new QueryItemCollection();
            // A single equality condition. Unlike Delete(DataFieldValue), no Estate <> Delete test
            // is added.
            queryCollect.Add(field, Operator.Equal, value);
            // True when at least one row was updated; that can be several rows if field is not
            // unique.
            return DALHelper.CreateDAL<T>(trans, engine).UpdateDynamic(UpdateCollect, queryCollect) > 0;
        }

        /// <summary>
        /// Non-generic form: the table and key column come from PrimaryKeyFieldvalue.Field, so no T
        /// is needed.
        /// </summary>
        public static bool Delete(DataFieldValue PrimaryKeyFieldvalue)
        {
            // Neither a transaction nor an engine is given, so a new default DatabaseEngine is
            // created and disposed within the call.
            return DALHelper.Delete(null, null, PrimaryKeyFieldvalue);
        }

        /// <summary>
        /// Builds the soft-delete SQL itself instead of going through DALBase&lt;T&gt;.
        /// </summary>
        public static bool Delete(Transaction trans, DatabaseEngine engine, DataFieldValue PrimaryKeyFieldvalue)
        {
            DatabaseEngine sengine;
            // The engine is chosen with the same order as CreateDAL: the transaction's engine
            // first, then the given engine, then a new default engine. Only that new engine is
            // disposed here; the others belong to the caller.
            if (trans == null) if (engine == null) sengine = new DatabaseEngine(); else sengine = engine; else sengine = trans.CurrentDataBaseEngine;
            // A using statement with a null resource disposes nothing at its end, which is how the
            // caller's engine and the transaction's engine are left open.
            using (trans == null && engine == null ? sengine : null)
            {
                // Example: table User and field Id give "update [User] set [Estate]=-1 where
                // [Id]=@pk and [Estate]<>-1". The Estate test makes a second delete of the same
                // row affect 0 rows and return false. Table and column names go into the text in
                // brackets; only the key value is sent as a parameter.
                using (DbCommand command = sengine.GetSqlStringCommand("update ["+PrimaryKeyFieldvalue.Field.TableName+"] set [Estate]="+((int)Estate.Delete).ToString()+" where [" + PrimaryKeyFieldvalue.Field.FieldName + "]=@pk and [Estate]<>" + ((int)Estate.Delete).ToString()))
                {
                    // The parameter type comes from the key field's FiledType, so Value must
                    // convert to that database type.
                    sengine.AddInParameter(command, "pk", PrimaryKeyFieldvalue.Field.FiledType, PrimaryKeyFieldvalue.Value);
                    // With a transaction, the command runs with trans.CurrentTransaction so it
                    // joins the open transaction; otherwise it runs on the engine alone.
                    return (trans == null ? sengine.ExecuteNonQuery(command) : sengine.ExecuteNonQuery(trans.CurrentTransaction, command)) > 0;
                }
            }
        }
        #endregion
    }
}
