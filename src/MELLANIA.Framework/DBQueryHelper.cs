/*
 * Turns table metadata, field lists, conditions and paging arguments into database commands and
 * runs them on a DatabaseEngine. Results come back as affected-row counts, open readers, DataSets,
 * DataTables, scalar values, or lists of TableMetadata objects. Each operation has a chain of
 * public overloads that fill in defaults: null collections, -1 for topN, string.Empty or a newly
 * built engine. The chain ends in one worker, which gets a generator from CreateGenerate, has it
 * build a DbCommand, and calls the engine's transactional or plain Execute method depending on
 * whether a DbTransaction is present. Transaction overloads take both the engine and the
 * DbTransaction from the Transaction object. Paging workers that report rowsCount run a second
 * COUNT statement through the ExecuteFunction workers, inside the same DbTransaction when there is
 * one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace MELLANIA.Framework
{
    /// <summary>
    /// Holds no fields, so nothing is carried from one call to the next. Any state that outlives a
    /// call lives in the DatabaseEngine or Transaction objects the caller passes in. Being static
    /// and internal, it is called directly by code in its own assembly rather than instantiated.
    /// </summary>
    internal static class DBQueryHelper
    {


        /// <summary>
        /// Picks the SQL generator for the engine's DBType. ACCESS and SQLite have their own
        /// generators; every other DBType, including ones added later to DataBaseType, falls through to
        /// GenerateBase. Each call makes a new generator, which every caller disposes through
        /// using.
        /// </summary>
        internal static GenerateBase CreateGenerate(DatabaseEngine engine)
        {
            // Only DBType is read to choose a generator, yet the whole engine is handed to
            // whichever generator is built, so the generator works against the same engine the
            // worker later executes on.
            switch (engine.DBType)
            {
                // The specific generators come back typed as GenerateBase, so the workers below
                // call only GenerateBase members whichever DBType was matched.
                case DataBaseType.ACCESS: return new GenerateAccess(engine);
                // Example: an engine whose DBType is DataBaseType.SQLite leaves here with a
                // GenerateSQLite and never reaches the GenerateBase return below.
                case DataBaseType.SQLite: return new GenerateSQLite(engine);
            }
            return new GenerateBase(engine);
        }


        #region [表操作]
        #region 增加表记录
        /// <summary>
        /// Takes both the engine and the DbTransaction from the Transaction wrapper, so the insert
        /// goes through the engine's transactional ExecuteNonQuery. A null Transaction throws
        /// NullReferenceException as soon as its properties are read, before any command is built.
        /// If CurrentTransaction itself is null, the worker falls back to the plain
        /// ExecuteNonQuery.
        /// </summary>
        public static int InsertTable<T>(Transaction transaction, T metadata) where T : TableMetadata
        {
            return InsertTable<T>(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, metadata);
        }
        /// <summary>
        /// The null DbTransaction passed on is what makes the worker choose the plain
        /// ExecuteNonQuery; the engine given here is used as it is.
        /// </summary>
        public static int InsertTable<T>(DatabaseEngine engine, T metadata) where T : TableMetadata
        {
            return InsertTable<T>(engine, null, metadata);
        }
        /// <summary>
        /// Takes no engine or name and chains through the DBName overload with string.Empty, so the
        /// parameterless path and the named path build their engine in one place.
        /// </summary>
        public static int InsertTable<T>(T metadata) where T : TableMetadata
        {
            return InsertTable<T>(string.Empty, metadata);
        }
        public static int InsertTable<T>(string DBName, T metadata) where T : TableMetadata
        {

            // A new DatabaseEngine is built on every call and is not kept afterwards. Two inserts
            // through this overload therefore use two separate engine objects and share no
            // DbTransaction.
            return InsertTable<T>(new DatabaseEngine(DBName), metadata);
        }

        /// <summary>
        /// Table name and column values are both read from the metadata object, through
        /// GetTableName and GetFieldsValue, before Insert builds the command. The int returned is
        /// passed through unchanged from the engine's ExecuteNonQuery.
        /// </summary>
        private static int InsertTable<T>(DatabaseEngine engine, DbTransaction transaction, T metadata) where T : TableMetadata
        {
            // The inner using disposes the command first and the outer one then disposes the
            // generator, the reverse of creation order. Both happen only after ExecuteNonQuery has
            // returned; the other workers nest the same way.
            using (GenerateBase generate = CreateGenerate(engine))
            using (DbCommand command = generate.Insert(metadata.GetTableName(), metadata.GetFieldsValue()))
            {
                // A null transaction chooses plain execution. A non-null DbTransaction is handed
                // to the engine together with the command, which is how the Transaction overloads
                // make the statement part of that transaction.
                if (transaction == null)
                    return engine.ExecuteNonQuery(command);
                else
                    return engine.ExecuteNonQuery(transaction, command);
            }
        }

        #endregion


        #region 修改表记录
        /// <summary>
        /// As with inserts, the engine and the DbTransaction both come from the Transaction
        /// wrapper, so the update joins that transaction; a null wrapper throws before anything is
        /// generated.
        /// </summary>
        public static int UpdateTable<T>(Transaction transaction, T metadata) where T : TableMetadata
        {
            return UpdateTable<T>(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, metadata);
        }
        /// <summary>
        /// Passes a null DbTransaction, so the update runs through the engine's plain
        /// ExecuteNonQuery.
        /// </summary>
        public static int UpdateTable<T>(DatabaseEngine engine, T metadata) where T : TableMetadata
        {
            return UpdateTable<T>(engine, null, metadata);
        }
        /// <summary>
        /// Chains through the DBName overload with string.Empty, the same route InsertTable takes.
        /// </summary>
        public static int UpdateTable<T>(T metadata) where T : TableMetadata
        {
            return UpdateTable<T>(string.Empty, metadata);
        }
        public static int UpdateTable<T>(string DBName, T metadata) where T : TableMetadata
        {

            // Builds a fresh DatabaseEngine for the given name on each call and drops it on
            // return.
            return UpdateTable<T>(new DatabaseEngine(DBName), metadata);
        }
        /// <summary>
        /// Unlike InsertTable, the whole metadata object goes to generate.Update&lt;T&gt;, so
        /// building the statement from the object is left entirely to the generator. This method
        /// extracts neither a table name nor any values itself.
        /// </summary>
        private static int UpdateTable<T>(DatabaseEngine engine, DbTransaction transaction, T metadata) where T : TableMetadata
        {
            using (GenerateBase generate = CreateGenerate(engine))
            using (DbCommand command = generate.Update<T>(metadata))
            {
                // The returned int comes straight from ExecuteNonQuery. An update that matches no
                // row is not turned into an error here; the caller gets whatever number the engine
                // reports.
                if (transaction == null)
                    return engine.ExecuteNonQuery(command);
                else
                    return engine.ExecuteNonQuery(transaction, command);
            }
        }

        #endregion
        #region 删除表记录 
        /// <summary>
        /// Deletes through the Transaction's own engine and DbTransaction, so the statement runs
        /// inside that transaction rather than on its own.
        /// </summary>
        public static int DeleteTable<T>(Transaction transaction, T metadata) where T : TableMetadata
        {
            return DeleteTable<T>(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, metadata);
        }
        public static int DeleteTable<T>(DatabaseEngine engine, T metadata) where T : TableMetadata
        {
            // A null DbTransaction selects the plain ExecuteNonQuery in the worker.
            return DeleteTable<T>(engine, null, metadata);
        }
        public static int DeleteTable<T>(T metadata) where T : TableMetadata
        {
            // Chains through the DBName overload with string.Empty, as the insert and update
            // groups do.
            return DeleteTable<T>(string.Empty, metadata);
        }
        public static int DeleteTable<T>(string DBName, T metadata) where T : TableMetadata
        {
            // A new engine is built per call and not kept.
            return DeleteTable<T>(new DatabaseEngine(DBName), metadata);
        }
        /// <summary>
        /// The metadata object goes to generate.Delete&lt;T&gt; as a whole, and the generator
        /// decides which of its values form the delete condition. DeleteByPrimaryKey below is the
        /// separate path that calls the generator's key-based delete instead.
        /// </summary>
        private static int DeleteTable<T>(DatabaseEngine engine, DbTransaction transaction, T metadata) where T : TableMetadata
        {
            using (GenerateBase generate = CreateGenerate(engine))
            using (DbCommand command = generate.Delete<T>(metadata))
            {
                if (transaction == null)
                    return engine.ExecuteNonQuery(command);
                else
                    return engine.ExecuteNonQuery(transaction, command);
            }
        }


        #endregion
        #region 删除表记录根据主键
        /// <summary>
        /// Same overload shape as DeleteTable, but every path ends in
        /// generate.DeleteByPrimaryKey&lt;T&gt; instead of generate.Delete&lt;T&gt;. The
        /// Transaction form runs inside that transaction.
        /// </summary>
        public static int DeleteByPrimaryKey<T>(Transaction transaction, T metadata) where T : TableMetadata
        {
            return DeleteByPrimaryKey<T>(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, metadata);
        }
        public static int DeleteByPrimaryKey<T>(DatabaseEngine engine, T metadata) where T : TableMetadata
        {
            // A null DbTransaction selects plain execution.
            return DeleteByPrimaryKey<T>(engine, null, metadata);
        }
        public static int DeleteByPrimaryKey<T>(T metadata) where T : TableMetadata
        {
            // Chains through string.Empty as the DBName.
            return DeleteByPrimaryKey<T>(string.Empty, metadata);
        }
        public static int DeleteByPrimaryKey<T>(string DBName, T metadata) where T : TableMetadata
        {
            // A new engine is built per call.
            return DeleteByPrimaryKey<T>(new DatabaseEngine(DBName), metadata);
        }
        /// <summary>
        /// The metadata object is passed whole to DeleteByPrimaryKey&lt;T&gt;; this method reads
        /// none of its members itself and returns the engine's ExecuteNonQuery result unchanged.
        /// </summary>
        private static int DeleteByPrimaryKey<T>(DatabaseEngine engine, DbTransaction transaction, T metadata) where T : TableMetadata
        {
            using (GenerateBase generate = CreateGenerate(engine))
            using (DbCommand command = generate.DeleteByPrimaryKey<T>(metadata))
            {
                if (transaction == null)
                    return engine.ExecuteNonQuery(command);
                else
                    return engine.ExecuteNonQuery(transaction, command);
            }
        }

        #endregion

        #region 单表读取

        #region ExecuteReader

        /// <summary>
        /// Overloads without a topN argument pass -1 for it. Overloads without selectFields, query
        /// or orderby pass null for that argument. All of them reach the private worker below.
        /// </summary>
        public static IDataReader ExecuteReaderBySingleTable(Transaction transaction, string tableName, List<DataField> selectFields, QueryItemCollection query, OrderByItemCollection orderby)
        {
            // Hands back an open reader that runs on the Transaction's engine and DbTransaction.
            // The reader is not closed anywhere in this class, so the caller must close it, and
            // until then the reader stays tied to that transaction.
            return ExecuteReaderBySingleTable(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, -1, tableName, selectFields, query, orderby);
        }
        /// <summary>
        /// The worker receives a null DbTransaction, so this overload runs outside any transaction;
        /// the caller still owns and must close the returned reader.
        /// </summary>
        public static IDataReader ExecuteReaderBySingleTable(DatabaseEngine engine, string tableName, List<DataField> selectFields, QueryItemCollection query, OrderByItemCollection orderby)
        {
            return ExecuteReaderBySingleTable(engine, null, -1, tableName, selectFields, query, orderby);
        }
        /// <summary>
        /// orderby is passed as null, so whatever ordering the result has comes from the generated
        /// SELECT and the database, not from this call.
        /// </summary>
        public static IDataReader ExecuteReaderBySingleTable(Transaction transaction, string tableName, List<DataField> selectFields, QueryItemCollection query)
        {
            return ExecuteReaderBySingleTable(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, -1, tableName, selectFields, query, null);
        }
        /// <summary>
        /// Same as the Transaction form above but with no transaction.
        /// </summary>
        public static IDataReader ExecuteReaderBySingleTable(DatabaseEngine engine, string tableName, List<DataField> selectFields, QueryItemCollection query)
        {
            return ExecuteReaderBySingleTable(engine, null, -1, tableName, selectFields, query, null);
        }
        /// <summary>
        /// selectFields is null here, so the column list is left to Select's handling of a missing
        /// field list.
        /// </summary>
        public static IDataReader ExecuteReaderBySingleTable(Transaction transaction, string tableName, QueryItemCollection query, OrderByItemCollection orderby)
        {
            return ExecuteReaderBySingleTable(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, -1, tableName, null, query, orderby);
        }
        public static IDataReader ExecuteReaderBySingleTable(DatabaseEngine engine, string tableName, QueryItemCollection query, OrderByItemCollection orderby)
        {
            return ExecuteReaderBySingleTable(engine, null, -1, tableName, null, query, orderby);
        }
        /// <summary>
        /// Filter only: the field list and ordering are both null.
        /// </summary>
        public static IDataReader ExecuteReaderBySingleTable(Transaction transaction, string tableName, QueryItemCollection query)
        {
            return ExecuteReaderBySingleTable(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, -1, tableName, null, query, null);
        }
        public static IDataReader ExecuteReaderBySingleTable(DatabaseEngine engine, string tableName, QueryItemCollection query)
        {
            return ExecuteReaderBySingleTable(engine, null, -1, tableName, null, query, null);
        }
        /// <summary>
        /// Ordering only: no field list and no filter are given.
        /// </summary>
        public static IDataReader ExecuteReaderBySingleTable(Transaction transaction, string tableName, OrderByItemCollection orderby)
        {
            return ExecuteReaderBySingleTable(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, -1, tableName, null, null, orderby);
        }
        public static IDataReader ExecuteReaderBySingleTable(DatabaseEngine engine, string tableName, OrderByItemCollection orderby)
        {
            return ExecuteReaderBySingleTable(engine, null, -1, tableName, null, null, orderby);
        }
        /// <summary>
        /// Table name only, so topN is -1 and selectFields, query and orderby are all null; every
        /// clause is left to Select's defaults.
        /// </summary>
        public static IDataReader ExecuteReaderBySingleTable(Transaction transaction, string tableName)
        {
            return ExecuteReaderBySingleTable(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, -1, tableName, null, null, null);
        }
        public static IDataReader ExecuteReaderBySingleTable(DatabaseEngine engine, string tableName)
        {
            return ExecuteReaderBySingleTable(engine, null, -1, tableName, null, null, null);
        }

        /// <summary>
        /// The topN group passes the caller's topN to Select unchanged, with no range check here,
        /// so any int, including 0, is interpreted by the generator. With topN, selectFields can be
        /// combined only with query, and orderby is then null.
        /// </summary>
        public static IDataReader ExecuteReaderBySingleTable(Transaction transaction, int topN, string tableName, List<DataField> selectFields, QueryItemCollection query)
        {
            return ExecuteReaderBySingleTable(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, topN, tableName, selectFields, query, null);
        }
        public static IDataReader ExecuteReaderBySingleTable(DatabaseEngine engine, int topN, string tableName, List<DataField> selectFields, QueryItemCollection query)
        {
            return ExecuteReaderBySingleTable(engine, null, topN, tableName, selectFields, query, null);
        }
        /// <summary>
        /// topN with query and orderby but no field list: selectFields is null.
        /// </summary>
        public static IDataReader ExecuteReaderBySingleTable(Transaction transaction, int topN, string tableName, QueryItemCollection query, OrderByItemCollection orderby)
        {
            return ExecuteReaderBySingleTable(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, topN, tableName, null, query, orderby);
        }
        public static IDataReader ExecuteReaderBySingleTable(DatabaseEngine engine, int topN, string tableName, QueryItemCollection query, OrderByItemCollection orderby)
        {
            return ExecuteReaderBySingleTable(engine, null, topN, tableName, null, query, orderby);
        }
        /// <summary>
        /// topN with a filter only.
        /// </summary>
        public static IDataReader ExecuteReaderBySingleTable(Transaction transaction, int topN, string tableName, QueryItemCollection query)
        {
            return ExecuteReaderBySingleTable(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, topN, tableName, null, query, null);
        }
        public static IDataReader ExecuteReaderBySingleTable(DatabaseEngine engine, int topN, string tableName, QueryItemCollection query)
        {
            return ExecuteReaderBySingleTable(engine, null, topN, tableName, null, query, null);
        }
        /// <summary>
        /// topN with ordering only; no field list and no filter are given.
        /// </summary>
        public static IDataReader ExecuteReaderBySingleTable(Transaction transaction, int topN, string tableName, OrderByItemCollection orderby)
        {
            return ExecuteReaderBySingleTable(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, topN, tableName, null, null, orderby);
        }
        public static IDataReader ExecuteReaderBySingleTable(DatabaseEngine engine, int topN, string tableName, OrderByItemCollection orderby)
        {
            return ExecuteReaderBySingleTable(engine, null, topN, tableName, null, null, orderby);
        }
        /// <summary>
        /// topN alone, with every other optional argument null.
        /// </summary>
        public static IDataReader ExecuteReaderBySingleTable(Transaction transaction, int topN, string tableName)
        {
            return ExecuteReaderBySingleTable(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, topN, tableName, null, null, null);
        }
        public static IDataReader ExecuteReaderBySingleTable(DatabaseEngine engine, int topN, string tableName)
        {
            return ExecuteReaderBySingleTable(engine, null, topN, tableName, null, null, null);
        }

        /// <summary>
        /// The command and the generator are disposed as this method returns, while the reader is
        /// passed out still open; nothing here closes it. The arguments reach Select in a fixed
        /// order: table name, topN, fields, query, orderby.
        /// </summary>
        private static IDataReader ExecuteReaderBySingleTable(DatabaseEngine engine, DbTransaction transaction, int topN, string tableName, List<DataField> selectFields, QueryItemCollection query, OrderByItemCollection orderby)
        {
            using (GenerateBase generate = CreateGenerate(engine))
            using (DbCommand command = generate.Select(tableName, topN, selectFields, query, orderby))
            {
                if (transaction == null)
                {
                    // Plain execution on the engine, outside any transaction.
                    return engine.ExecuteReader(command);
                }
                else
                {
                    // Transactional execution; the reader belongs to this DbTransaction until the
                    // caller closes it.
                    return engine.ExecuteReader(transaction, command);
                }
            }
        }

        #endregion
        #region ExecuteDataSet

        /// <summary>
        /// These overloads mirror the reader overloads one for one but return a loaded DataSet, so
        /// nothing is left open for the caller to close.
        /// </summary>
        public static DataSet ExecuteDataSetBySingleTable(Transaction transaction, string tableName, List<DataField> selectFields, QueryItemCollection query, OrderByItemCollection orderby)
        {
            return ExecuteDataSetBySingleTable(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, -1, tableName, selectFields, query, orderby);
        }
        /// <summary>
        /// The worker receives a null DbTransaction, so the query runs outside any transaction.
        /// </summary>
        public static DataSet ExecuteDataSetBySingleTable(DatabaseEngine engine, string tableName, List<DataField> selectFields, QueryItemCollection query, OrderByItemCollection orderby)
        {
            return ExecuteDataSetBySingleTable(engine, null, -1, tableName, selectFields, query, orderby);
        }
        public static DataSet ExecuteDataSetBySingleTable(Transaction transaction, string tableName, List<DataField> selectFields, QueryItemCollection query)
        {
            return ExecuteDataSetBySingleTable(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, -1, tableName, selectFields, query, null);
        }
        public static DataSet ExecuteDataSetBySingleTable(DatabaseEngine engine, string tableName, List<DataField> selectFields, QueryItemCollection query)
        {
            return ExecuteDataSetBySingleTable(engine, null, -1, tableName, selectFields, query, null);
        }
        public static DataSet ExecuteDataSetBySingleTable(Transaction transaction, string tableName, QueryItemCollection query, OrderByItemCollection orderby)
        {
            return ExecuteDataSetBySingleTable(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, -1, tableName, null, query, orderby);
        }
        public static DataSet ExecuteDataSetBySingleTable(DatabaseEngine engine, string tableName, QueryItemCollection query, OrderByItemCollection orderby)
        {
            return ExecuteDataSetBySingleTable(engine, null, -1, tableName, null, query, orderby);
        }
        public static DataSet ExecuteDataSetBySingleTable(Transaction transaction, string tableName, QueryItemCollection query)
        {
            return ExecuteDataSetBySingleTable(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, -1, tableName, null, query, null);
        }
        public static DataSet ExecuteDataSetBySingleTable(DatabaseEngine engine, string tableName, QueryItemCollection query)
        {
            return ExecuteDataSetBySingleTable(engine, null, -1, tableName, null, query, null);
        }
        public static DataSet ExecuteDataSetBySingleTable(Transaction transaction, string tableName, OrderByItemCollection orderby)
        {
            return ExecuteDataSetBySingleTable(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, -1, tableName, null, null, orderby);
        }
        public static DataSet ExecuteDataSetBySingleTable(DatabaseEngine engine, string tableName, OrderByItemCollection orderby)
        {
            return ExecuteDataSetBySingleTable(engine, null, -1, tableName, null, null, orderby);
        }
        /// <summary>
        /// Table name only: no field list, filter or ordering, and topN is -1.
        /// </summary>
        public static DataSet ExecuteDataSetBySingleTable(Transaction transaction, string tableName)
        {
            return ExecuteDataSetBySingleTable(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, -1, tableName, null, null, null);
        }
        public static DataSet ExecuteDataSetBySingleTable(DatabaseEngine engine, string tableName)
        {
            return ExecuteDataSetBySingleTable(engine, null, -1, tableName, null, null, null);
        }

        /// <summary>
        /// The topN group for DataSets has the same combinations as the reader topN group; topN is
        /// forwarded unchanged.
        /// </summary>
        public static DataSet ExecuteDataSetBySingleTable(Transaction transaction, int topN, string tableName, List<DataField> selectFields, QueryItemCollection query)
        {
            return ExecuteDataSetBySingleTable(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, topN, tableName, selectFields, query, null);
        }
        public static DataSet ExecuteDataSetBySingleTable(DatabaseEngine engine, int topN, string tableName, List<DataField> selectFields, QueryItemCollection query)
        {
            return ExecuteDataSetBySingleTable(engine, null, topN, tableName, selectFields, query, null);
        }
        public static DataSet ExecuteDataSetBySingleTable(Transaction transaction, int topN, string tableName, QueryItemCollection query, OrderByItemCollection orderby)
        {
            return ExecuteDataSetBySingleTable(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, topN, tableName, null, query, orderby);
        }
        public static DataSet ExecuteDataSetBySingleTable(DatabaseEngine engine, int topN, string tableName, QueryItemCollection query, OrderByItemCollection orderby)
        {
            return ExecuteDataSetBySingleTable(engine, null, topN, tableName, null, query, orderby);
        }
        public static DataSet ExecuteDataSetBySingleTable(Transaction transaction, int topN, string tableName, QueryItemCollection query)
        {
            return ExecuteDataSetBySingleTable(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, topN, tableName, null, query, null);
        }
        public static DataSet ExecuteDataSetBySingleTable(DatabaseEngine engine, int topN, string tableName, QueryItemCollection query)
        {
            return ExecuteDataSetBySingleTable(engine, null, topN, tableName, null, query, null);
        }
        public static DataSet ExecuteDataSetBySingleTable(Transaction transaction, int topN, string tableName, OrderByItemCollection orderby)
        {
            return ExecuteDataSetBySingleTable(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, topN, tableName, null, null, orderby);
        }
        public static DataSet ExecuteDataSetBySingleTable(DatabaseEngine engine, int topN, string tableName, OrderByItemCollection orderby)
        {
            return ExecuteDataSetBySingleTable(engine, null, topN, tableName, null, null, orderby);
        }
        /// <summary>
        /// topN alone, with null fields, query and orderby.
        /// </summary>
        public static DataSet ExecuteDataSetBySingleTable(Transaction transaction, int topN, string tableName)
        {
            return ExecuteDataSetBySingleTable(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, topN, tableName, null, null, null);
        }
        public static DataSet ExecuteDataSetBySingleTable(DatabaseEngine engine, int topN, string tableName)
        {
            return ExecuteDataSetBySingleTable(engine, null, topN, tableName, null, null, null);
        }

        /// <summary>
        /// Returns the engine's DataSet whole, with every table in it, whereas the DataTable worker
        /// below keeps only Tables[0].
        /// </summary>
        private static DataSet ExecuteDataSetBySingleTable(DatabaseEngine engine, DbTransaction transaction, int topN, string tableName, List<DataField> selectFields, QueryItemCollection query, OrderByItemCollection orderby)
        {
            using (GenerateBase generate = CreateGenerate(engine))
            using (DbCommand command = generate.Select(tableName, topN, selectFields, query, orderby))
            {
                if (transaction == null)
                {
                    // Plain execution; the DataSet is filled before it comes back, so the command
                    // can be disposed right after.
                    return engine.ExecuteDataSet(command);
                }
                else
                {
                    // Transactional execution with the same arguments.
                    return engine.ExecuteDataSet(transaction, command);
                }
            }
        }

        #endregion
        #region ExecuteDataTable
        /// <summary>
        /// Same overload shapes as the DataSet group; only the worker differs, returning just the
        /// first table.
        /// </summary>
        public static DataTable ExecuteDataTableBySingleTable(Transaction transaction, string tableName, List<DataField> selectFields, QueryItemCollection query, OrderByItemCollection orderby)
        {
            return ExecuteDataTableBySingleTable(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, -1, tableName, selectFields, query, orderby);
        }
        /// <summary>
        /// Runs outside any transaction, because the worker receives a null DbTransaction.
        /// </summary>
        public static DataTable ExecuteDataTableBySingleTable(DatabaseEngine engine, string tableName, List<DataField> selectFields, QueryItemCollection query, OrderByItemCollection orderby)
        {
            return ExecuteDataTableBySingleTable(engine, null, -1, tableName, selectFields, query, orderby);
        }
        public static DataTable ExecuteDataTableBySingleTable(Transaction transaction, string tableName, List<DataField> selectFields, QueryItemCollection query)
        {
            return ExecuteDataTableBySingleTable(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, -1, tableName, selectFields, query, null);
        }
        public static DataTable ExecuteDataTableBySingleTable(DatabaseEngine engine, string tableName, List<DataField> selectFields, QueryItemCollection query)
        {
            return ExecuteDataTableBySingleTable(engine, null, -1, tableName, selectFields, query, null);
        }
        public static DataTable ExecuteDataTableBySingleTable(Transaction transaction, string tableName, QueryItemCollection query, OrderByItemCollection orderby)
        {
            return ExecuteDataTableBySingleTable(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, -1, tableName, null, query, orderby);
        }
        public static DataTable ExecuteDataTableBySingleTable(DatabaseEngine engine, string tableName, QueryItemCollection query, OrderByItemCollection orderby)
        {
            return ExecuteDataTableBySingleTable(engine, null, -1, tableName, null, query, orderby);
        }
        public static DataTable ExecuteDataTableBySingleTable(Transaction transaction, string tableName, QueryItemCollection query)
        {
            return ExecuteDataTableBySingleTable(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, -1, tableName, null, query, null);
        }
        public static DataTable ExecuteDataTableBySingleTable(DatabaseEngine engine, string tableName, QueryItemCollection query)
        {
            return ExecuteDataTableBySingleTable(engine, null, -1, tableName, null, query, null);
        }
        public static DataTable ExecuteDataTableBySingleTable(Transaction transaction, string tableName, OrderByItemCollection orderby)
        {
            return ExecuteDataTableBySingleTable(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, -1, tableName, null, null, orderby);
        }
        public static DataTable ExecuteDataTableBySingleTable(DatabaseEngine engine, string tableName, OrderByItemCollection orderby)
        {
            return ExecuteDataTableBySingleTable(engine, null, -1, tableName, null, null, orderby);
        }
        public static DataTable ExecuteDataTableBySingleTable(Transaction transaction, string tableName)
        {
            return ExecuteDataTableBySingleTable(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, -1, tableName, null, null, null);
        }
        /// <summary>
        /// Table name only: topN -1 and three nulls.
        /// </summary>
        public static DataTable ExecuteDataTableBySingleTable(DatabaseEngine engine, string tableName)
        {
            return ExecuteDataTableBySingleTable(engine, null, -1, tableName, null, null, null);
        }

        /// <summary>
        /// The topN group, forwarded unchanged to Select as in the other single-table groups.
        /// </summary>
        public static DataTable ExecuteDataTableBySingleTable(Transaction transaction, int topN, string tableName, List<DataField> selectFields, QueryItemCollection query)
        {
            return ExecuteDataTableBySingleTable(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, topN, tableName, selectFields, query, null);
        }
        public static DataTable ExecuteDataTableBySingleTable(DatabaseEngine engine, int topN, string tableName, List<DataField> selectFields, QueryItemCollection query)
        {
            return ExecuteDataTableBySingleTable(engine, null, topN, tableName, selectFields, query, null);
        }
        public static DataTable ExecuteDataTableBySingleTable(Transaction transaction, int topN, string tableName, QueryItemCollection query, OrderByItemCollection orderby)
        {
            return ExecuteDataTableBySingleTable(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, topN, tableName, null, query, orderby);
        }
        public static DataTable ExecuteDataTableBySingleTable(DatabaseEngine engine, int topN, string tableName, QueryItemCollection query, OrderByItemCollection orderby)
        {
            return ExecuteDataTableBySingleTable(engine, null, topN, tableName, null, query, orderby);
        }
        public static DataTable ExecuteDataTableBySingleTable(Transaction transaction, int topN, string tableName, QueryItemCollection query)
        {
            return ExecuteDataTableBySingleTable(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, topN, tableName, null, query, null);
        }
        public static DataTable ExecuteDataTableBySingleTable(DatabaseEngine engine, int topN, string tableName, QueryItemCollection query)
        {
            return ExecuteDataTableBySingleTable(engine, null, topN, tableName, null, query, null);
        }
        public static DataTable ExecuteDataTableBySingleTable(Transaction transaction, int topN, string tableName, OrderByItemCollection orderby)
        {
            return ExecuteDataTableBySingleTable(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, topN, tableName, null, null, orderby);
        }
        public static DataTable ExecuteDataTableBySingleTable(DatabaseEngine engine, int topN, string tableName, OrderByItemCollection orderby)
        {
            return ExecuteDataTableBySingleTable(engine, null, topN, tableName, null, null, orderby);
        }
        public static DataTable ExecuteDataTableBySingleTable(Transaction transaction, int topN, string tableName)
        {
            return ExecuteDataTableBySingleTable(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, topN, tableName, null, null, null);
        }
        /// <summary>
        /// topN alone, with every other optional argument null.
        /// </summary>
        public static DataTable ExecuteDataTableBySingleTable(DatabaseEngine engine, int topN, string tableName)
        {
            return ExecuteDataTableBySingleTable(engine, null, topN, tableName, null, null, null);
        }

        /// <summary>
        /// Loads the full DataSet through the engine and then keeps only its first table.
        /// </summary>
        private static DataTable ExecuteDataTableBySingleTable(DatabaseEngine engine, DbTransaction transaction, int topN, string tableName, List<DataField> selectFields, QueryItemCollection query, OrderByItemCollection orderby)
        {
            using (GenerateBase generate = CreateGenerate(engine))
            using (DbCommand command = generate.Select(tableName, topN, selectFields, query, orderby))
            {
                if (transaction == null)
                {
                    // Tables[0] keeps only the first result table. If the command yields more
                    // result sets the rest are dropped, and a DataSet that holds no table makes
                    // this indexer throw rather than return null.
                    return engine.ExecuteDataSet(command).Tables[0];
                }
                else
                {
                    // Same first-table rule, inside the caller's DbTransaction.
                    return engine.ExecuteDataSet(transaction, command).Tables[0];
                }
            }
        }
        #endregion
        #region ExecuteList
        /// <summary>
        /// The list overloads take no table name. The table comes from T itself, through
        /// GetTableName on an instance the worker creates.
        /// </summary>
        public static List<T> ExecuteListBySingleTable<T>(Transaction transaction, List<DataField> selectFields, QueryItemCollection query, OrderByItemCollection orderby) where T : TableMetadata
        {
            return ExecuteListBySingleTable<T>(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, -1, selectFields, query, orderby);
        }
        /// <summary>
        /// Runs outside any transaction.
        /// </summary>
        public static List<T> ExecuteListBySingleTable<T>(DatabaseEngine engine, List<DataField> selectFields, QueryItemCollection query, OrderByItemCollection orderby) where T : TableMetadata
        {
            return ExecuteListBySingleTable<T>(engine, null, -1, selectFields, query, orderby);
        }
        public static List<T> ExecuteListBySingleTable<T>(Transaction transaction, List<DataField> selectFields, QueryItemCollection query) where T : TableMetadata
        {
            return ExecuteListBySingleTable<T>(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, -1, selectFields, query, null);
        }
        public static List<T> ExecuteListBySingleTable<T>(DatabaseEngine engine, List<DataField> selectFields, QueryItemCollection query) where T : TableMetadata
        {
            return ExecuteListBySingleTable<T>(engine, null, -1, selectFields, query, null);
        }
        public static List<T> ExecuteListBySingleTable<T>(Transaction transaction, QueryItemCollection query, OrderByItemCollection orderby) where T : TableMetadata
        {
            return ExecuteListBySingleTable<T>(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, -1, null, query, orderby);
        }
        public static List<T> ExecuteListBySingleTable<T>(DatabaseEngine engine, QueryItemCollection query, OrderByItemCollection orderby) where T : TableMetadata
        {
            return ExecuteListBySingleTable<T>(engine, null, -1, null, query, orderby);
        }
        public static List<T> ExecuteListBySingleTable<T>(Transaction transaction, QueryItemCollection query) where T : TableMetadata
        {
            return ExecuteListBySingleTable<T>(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, -1, null, query, null);
        }
        public static List<T> ExecuteListBySingleTable<T>(DatabaseEngine engine, QueryItemCollection query) where T : TableMetadata
        {
            return ExecuteListBySingleTable<T>(engine, null, -1, null, query, null);
        }
        public static List<T> ExecuteListBySingleTable<T>(Transaction transaction, OrderByItemCollection orderby) where T : TableMetadata
        {
            return ExecuteListBySingleTable<T>(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, -1, null, null, orderby);
        }
        public static List<T> ExecuteListBySingleTable<T>(DatabaseEngine engine, OrderByItemCollection orderby) where T : TableMetadata
        {
            return ExecuteListBySingleTable<T>(engine, null, -1, null, null, orderby);
        }
        /// <summary>
        /// Passes -1 and three nulls, so this call supplies no filter, field list or ordering for
        /// T's table.
        /// </summary>
        public static List<T> ExecuteListBySingleTable<T>(Transaction transaction) where T : TableMetadata
        {
            return ExecuteListBySingleTable<T>(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, -1, null, null, null);
        }
        public static List<T> ExecuteListBySingleTable<T>(DatabaseEngine engine) where T : TableMetadata
        {
            return ExecuteListBySingleTable<T>(engine, null, -1, null, null, null);
        }

        /// <summary>
        /// The topN group: as in the reader group, topN with selectFields can be combined only with
        /// query.
        /// </summary>
        public static List<T> ExecuteListBySingleTable<T>(Transaction transaction, int topN, List<DataField> selectFields, QueryItemCollection query) where T : TableMetadata
        {
            return ExecuteListBySingleTable<T>(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, topN, selectFields, query, null);
        }
        public static List<T> ExecuteListBySingleTable<T>(DatabaseEngine engine, int topN, List<DataField> selectFields, QueryItemCollection query) where T : TableMetadata
        {
            return ExecuteListBySingleTable<T>(engine, null, topN, selectFields, query, null);
        }
        public static List<T> ExecuteListBySingleTable<T>(Transaction transaction, int topN, QueryItemCollection query, OrderByItemCollection orderby) where T : TableMetadata
        {
            return ExecuteListBySingleTable<T>(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, topN, null, query, orderby);
        }
        public static List<T> ExecuteListBySingleTable<T>(DatabaseEngine engine, int topN, QueryItemCollection query, OrderByItemCollection orderby) where T : TableMetadata
        {
            return ExecuteListBySingleTable<T>(engine, null, topN, null, query, orderby);
        }
        public static List<T> ExecuteListBySingleTable<T>(Transaction transaction, int topN, QueryItemCollection query) where T : TableMetadata
        {
            return ExecuteListBySingleTable<T>(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, topN, null, query, null);
        }
        public static List<T> ExecuteListBySingleTable<T>(DatabaseEngine engine, int topN, QueryItemCollection query) where T : TableMetadata
        {
            return ExecuteListBySingleTable<T>(engine, null, topN, null, query, null);
        }
        public static List<T> ExecuteListBySingleTable<T>(Transaction transaction, int topN, OrderByItemCollection orderby) where T : TableMetadata
        {
            return ExecuteListBySingleTable<T>(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, topN, null, null, orderby);
        }
        public static List<T> ExecuteListBySingleTable<T>(DatabaseEngine engine, int topN, OrderByItemCollection orderby) where T : TableMetadata
        {
            return ExecuteListBySingleTable<T>(engine, null, topN, null, null, orderby);
        }
        public static List<T> ExecuteListBySingleTable<T>(Transaction transaction, int topN) where T : TableMetadata
        {
            return ExecuteListBySingleTable<T>(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, topN, null, null, null);
        }
        /// <summary>
        /// topN alone for T's table.
        /// </summary>
        public static List<T> ExecuteListBySingleTable<T>(DatabaseEngine engine, int topN) where T : TableMetadata
        {
            return ExecuteListBySingleTable<T>(engine, null, topN, null, null, null);
        }

        /// <summary>
        /// Materialises the result at once: every row is copied into a new T before the method
        /// returns, so unlike the reader workers no open reader reaches the caller.
        /// </summary>
        private static List<T> ExecuteListBySingleTable<T>(DatabaseEngine engine, DbTransaction transaction, int topN, List<DataField> selectFields, QueryItemCollection query, OrderByItemCollection orderby) where T : TableMetadata
        {
            // This first instance exists only to supply GetTableName and is replaced before any
            // row is read. Activator.CreateInstance<T> needs a public parameterless constructor on
            // T; a T without one throws MissingMethodException here, before any SQL is built.
            T instance = Activator.CreateInstance<T>();
            // The list is created before the query runs, so a result with no rows still returns
            // this empty list.
            List<T> rValue = new List<T>();
            using (GenerateBase generate = CreateGenerate(engine))
            using (DbCommand command = generate.Select(instance.GetTableName(), topN, selectFields, query, orderby))
            using (IDataReader reader = transaction == null ? engine.ExecuteReader(command) : engine.ExecuteReader(transaction, command))
            {
                // Each row gets a fresh T. Reusing one object would add the same reference again
                // and again, leaving every entry holding the last row. With three matching rows,
                // rValue ends with three distinct objects in reader order.
                while (reader.Read())
                {
                    instance = Activator.CreateInstance<T>();
                    // SetValue is called only after Read has returned true, so the reader always
                    // has a current row to copy from.
                    instance.SetValue(reader);
                    rValue.Add(instance);
                }
                // The reader is closed explicitly before the using disposes it, so it is finished
                // before the list is returned.
                reader.Close();
            }
            // An empty result set returns an empty list, never null.
            return rValue;
        }
        #endregion
        #endregion

        #region 两个表或者两个以上表的读取
        #region ExecuteReader
        /// <summary>
        /// The multi-table reader overloads mirror the single-table ones, with an array of table
        /// names in place of one name; missing arguments get the same -1 and nulls.
        /// </summary>
        public static IDataReader ExecuteReaderByMuiltTable(Transaction transaction, string[] tableNames, List<DataField> selectFields, QueryItemCollection query, OrderByItemCollection orderby)
        {
            return ExecuteReaderByMuiltTable(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, -1, tableNames, selectFields, query, orderby);
        }
        /// <summary>
        /// Runs outside any transaction; the caller must close the returned reader.
        /// </summary>
        public static IDataReader ExecuteReaderByMuiltTable(DatabaseEngine engine, string[] tableNames, List<DataField> selectFields, QueryItemCollection query, OrderByItemCollection orderby)
        {
            return ExecuteReaderByMuiltTable(engine, null, -1, tableNames, selectFields, query, orderby);
        }
        public static IDataReader ExecuteReaderByMuiltTable(Transaction transaction, string[] tableNames, List<DataField> selectFields, QueryItemCollection query)
        {
            return ExecuteReaderByMuiltTable(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, -1, tableNames, selectFields, query, null);
        }
        public static IDataReader ExecuteReaderByMuiltTable(DatabaseEngine engine, string[] tableNames, List<DataField> selectFields, QueryItemCollection query)
        {
            return ExecuteReaderByMuiltTable(engine, null, -1, tableNames, selectFields, query, null);
        }
        public static IDataReader ExecuteReaderByMuiltTable(Transaction transaction, string[] tableNames, QueryItemCollection query, OrderByItemCollection orderby)
        {
            return ExecuteReaderByMuiltTable(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, -1, tableNames, null, query, orderby);
        }
        public static IDataReader ExecuteReaderByMuiltTable(DatabaseEngine engine, string[] tableNames, QueryItemCollection query, OrderByItemCollection orderby)
        {
            return ExecuteReaderByMuiltTable(engine, null, -1, tableNames, null, query, orderby);
        }
        public static IDataReader ExecuteReaderByMuiltTable(Transaction transaction, string[] tableNames, QueryItemCollection query)
        {
            return ExecuteReaderByMuiltTable(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, -1, tableNames, null, query, null);
        }
        public static IDataReader ExecuteReaderByMuiltTable(DatabaseEngine engine, string[] tableNames, QueryItemCollection query)
        {
            return ExecuteReaderByMuiltTable(engine, null, -1, tableNames, null, query, null);
        }
        public static IDataReader ExecuteReaderByMuiltTable(Transaction transaction, string[] tableNames, OrderByItemCollection orderby)
        {
            return ExecuteReaderByMuiltTable(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, -1, tableNames, null, null, orderby);
        }
        public static IDataReader ExecuteReaderByMuiltTable(DatabaseEngine engine, string[] tableNames, OrderByItemCollection orderby)
        {
            return ExecuteReaderByMuiltTable(engine, null, -1, tableNames, null, null, orderby);
        }
        public static IDataReader ExecuteReaderByMuiltTable(Transaction transaction, string[] tableNames)
        {
            return ExecuteReaderByMuiltTable(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, -1, tableNames, null, null, null);
        }
        /// <summary>
        /// tableNames only: no field list, filter or ordering.
        /// </summary>
        public static IDataReader ExecuteReaderByMuiltTable(DatabaseEngine engine, string[] tableNames)
        {
            return ExecuteReaderByMuiltTable(engine, null, -1, tableNames, null, null, null);
        }

        /// <summary>
        /// topN group for multi-table readers, with the same limited combinations as the
        /// single-table topN group.
        /// </summary>
        public static IDataReader ExecuteReaderByMuiltTable(Transaction transaction, int topN, string[] tableNames, List<DataField> selectFields, QueryItemCollection query)
        {
            return ExecuteReaderByMuiltTable(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, topN, tableNames, selectFields, query, null);
        }
        public static IDataReader ExecuteReaderByMuiltTable(DatabaseEngine engine, int topN, string[] tableNames, List<DataField> selectFields, QueryItemCollection query)
        {
            return ExecuteReaderByMuiltTable(engine, null, topN, tableNames, selectFields, query, null);
        }
        public static IDataReader ExecuteReaderByMuiltTable(Transaction transaction, int topN, string[] tableNames, QueryItemCollection query, OrderByItemCollection orderby)
        {
            return ExecuteReaderByMuiltTable(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, topN, tableNames, null, query, orderby);
        }
        public static IDataReader ExecuteReaderByMuiltTable(DatabaseEngine engine, int topN, string[] tableNames, QueryItemCollection query, OrderByItemCollection orderby)
        {
            return ExecuteReaderByMuiltTable(engine, null, topN, tableNames, null, query, orderby);
        }
        public static IDataReader ExecuteReaderByMuiltTable(Transaction transaction, int topN, string[] tableNames, QueryItemCollection query)
        {
            return ExecuteReaderByMuiltTable(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, topN, tableNames, null, query, null);
        }
        public static IDataReader ExecuteReaderByMuiltTable(DatabaseEngine engine, int topN, string[] tableNames, QueryItemCollection query)
        {
            return ExecuteReaderByMuiltTable(engine, null, topN, tableNames, null, query, null);
        }
        public static IDataReader ExecuteReaderByMuiltTable(Transaction transaction, int topN, string[] tableNames, OrderByItemCollection orderby)
        {
            return ExecuteReaderByMuiltTable(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, topN, tableNames, null, null, orderby);
        }
        public static IDataReader ExecuteReaderByMuiltTable(DatabaseEngine engine, int topN, string[] tableNames, OrderByItemCollection orderby)
        {
            return ExecuteReaderByMuiltTable(engine, null, topN, tableNames, null, null, orderby);
        }
        public static IDataReader ExecuteReaderByMuiltTable(Transaction transaction, int topN, string[] tableNames)
        {
            return ExecuteReaderByMuiltTable(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, topN, tableNames, null, null, null);
        }
        /// <summary>
        /// topN and tableNames only.
        /// </summary>
        public static IDataReader ExecuteReaderByMuiltTable(DatabaseEngine engine, int topN, string[] tableNames)
        {
            return ExecuteReaderByMuiltTable(engine, null, topN, tableNames, null, null, null);
        }

        /// <summary>
        /// Calls the SelectMultiTable overload that takes tableNames. As with the single-table
        /// reader, the reader leaves this method open and the caller must close it. The array is
        /// passed on as given.
        /// </summary>
        private static IDataReader ExecuteReaderByMuiltTable(DatabaseEngine engine, DbTransaction transaction, int topN, string[] tableNames, List<DataField> selectFields, QueryItemCollection query, OrderByItemCollection orderby)
        {
            using (GenerateBase generate = CreateGenerate(engine))
            using (DbCommand command = generate.SelectMultiTable(topN, tableNames, selectFields, query, orderby))
            {
                if (transaction == null)
                {
                    // Plain execution outside any transaction.
                    return engine.ExecuteReader(command);
                }
                else
                {
                    // Transactional execution; the open reader stays tied to this DbTransaction.
                    return engine.ExecuteReader(transaction, command);
                }
            }
        }
        #endregion
        #region ExecuteDataTable
        /// <summary>
        /// The only public worker that takes a raw DbTransaction. A null transaction runs outside
        /// any transaction. No tableNames are given, so the tables come from selectFields and query,
        /// as in the reader worker without tableNames. Only the first result set is returned.
        /// </summary>
        public static DataTable ExecuteDataTableByMuiltTable(DatabaseEngine engine, DbTransaction transaction, int topN, List<DataField> selectFields, QueryItemCollection query, OrderByItemCollection orderby)
        {
            // Uses the SelectMultiTable overload without tableNames, the same one the list-based
            // reader worker calls, but loads the results into a DataSet instead of returning a
            // reader.
            using (GenerateBase generate = CreateGenerate(engine))
            using (DbCommand command = generate.SelectMultiTable(topN, selectFields, query, orderby))
            {
                if (transaction == null)
                {
                    // Tables[0] drops any further result sets, and a DataSet holding no table
                    // throws here.
                    return engine.ExecuteDataSet(command).Tables[0];
                }
                else
                {
                    return engine.ExecuteDataSet(transaction, command).Tables[0];
                }
            }
        }
        #endregion
        #region ExecuteReader 通过List语句
        /// <summary>
        /// Multi-table reader overloads with no tableNames. These resolve to the worker below,
        /// not the one above that takes tableNames. Missing topN is -1.
        /// </summary>
        public static IDataReader ExecuteReaderByMuiltTable(Transaction transaction, List<DataField> selectFields, QueryItemCollection query, OrderByItemCollection orderby)
        {
            return ExecuteReaderByMuiltTable(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, -1, selectFields, query, orderby);
        }
        public static IDataReader ExecuteReaderByMuiltTable(DatabaseEngine engine, List<DataField> selectFields, QueryItemCollection query, OrderByItemCollection orderby)
        {
            return ExecuteReaderByMuiltTable(engine, null, -1, selectFields, query, orderby);
        }
        /// <summary>
        /// With topN, selectFields combines only with query here; orderby is null.
        /// </summary>
        public static IDataReader ExecuteReaderByMuiltTable(Transaction transaction, int topN, List<DataField> selectFields, QueryItemCollection query)
        {
            return ExecuteReaderByMuiltTable(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, topN, selectFields, query, null);
        }
        public static IDataReader ExecuteReaderByMuiltTable(DatabaseEngine engine, int topN, List<DataField> selectFields, QueryItemCollection query)
        {
            return ExecuteReaderByMuiltTable(engine, null, topN, selectFields, query, null);
        }
        public static IDataReader ExecuteReaderByMuiltTable(Transaction transaction, List<DataField> selectFields, QueryItemCollection query)
        {
            return ExecuteReaderByMuiltTable(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, -1, selectFields, query, null);
        }
        public static IDataReader ExecuteReaderByMuiltTable(DatabaseEngine engine, List<DataField> selectFields, QueryItemCollection query)
        {
            return ExecuteReaderByMuiltTable(engine, null, -1, selectFields, query, null);
        }
        /// <summary>
        /// Only topN and selectFields: query and orderby are null.
        /// </summary>
        public static IDataReader ExecuteReaderByMuiltTable(Transaction transaction, int topN, List<DataField> selectFields)
        {
            return ExecuteReaderByMuiltTable(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, topN, selectFields, null, null);
        }
        public static IDataReader ExecuteReaderByMuiltTable(DatabaseEngine engine, int topN, List<DataField> selectFields)
        {
            return ExecuteReaderByMuiltTable(engine, null, topN, selectFields, null, null);
        }
        /// <summary>
        /// Field list only, with topN -1.
        /// </summary>
        public static IDataReader ExecuteReaderByMuiltTable(Transaction transaction, List<DataField> selectFields)
        {
            return ExecuteReaderByMuiltTable(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, -1, selectFields, null, null);
        }
        public static IDataReader ExecuteReaderByMuiltTable(DatabaseEngine engine, List<DataField> selectFields)
        {
            return ExecuteReaderByMuiltTable(engine, null, -1, selectFields, null, null);
        }

        /// <summary>
        /// Same structure as the tableNames reader worker, but calls SelectMultiTable(topN,
        /// selectFields, query, orderby). The reader is returned open for the caller to close.
        /// </summary>
        private static IDataReader ExecuteReaderByMuiltTable(DatabaseEngine engine, DbTransaction transaction, int topN, List<DataField> selectFields, QueryItemCollection query, OrderByItemCollection orderby)
        {
            using (GenerateBase generate = CreateGenerate(engine))
            using (DbCommand command = generate.SelectMultiTable(topN, selectFields, query, orderby))
            {
                if (transaction == null)
                {
                    // Plain execution; the command and generator are disposed on return while the
                    // reader stays open.
                    return engine.ExecuteReader(command);
                }
                else
                {
                    return engine.ExecuteReader(transaction, command);
                }
            }
        }
        #endregion

        #endregion

        #region 其它查询功能
        #region GetFunctionBySingleTable
        /// <summary>
        /// Aggregates one field of a single table. Polymerization picks the aggregate, as
        /// Polymerization.COUNT does in the paging workers, and query is null when it is not given.
        /// </summary>
        public static object ExecuteFunctionBySingleTable(Transaction transaction, Polymerization polymerization, DataField field)
        {
            return ExecuteFunctionBySingleTable(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, polymerization, field, null);
        }
        /// <summary>
        /// Runs outside any transaction.
        /// </summary>
        public static object ExecuteFunctionBySingleTable(DatabaseEngine engine, Polymerization polymerization, DataField field)
        {
            return ExecuteFunctionBySingleTable(engine, null, polymerization, field, null);
        }
        public static object ExecuteFunctionBySingleTable(Transaction transaction, Polymerization polymerization, DataField field, QueryItemCollection query)
        {
            return ExecuteFunctionBySingleTable(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, polymerization, field, query);
        }
        public static object ExecuteFunctionBySingleTable(DatabaseEngine engine, Polymerization polymerization, DataField field, QueryItemCollection query)
        {
            return ExecuteFunctionBySingleTable(engine, null, polymerization, field, query);
        }

        /// <summary>
        /// Returns ExecuteScalar's object as it is, with no conversion. The paging workers wrap it
        /// in Convert.ToInt32, which turns null into 0 but throws InvalidCastException on
        /// DBNull.Value.
        /// </summary>
        private static object ExecuteFunctionBySingleTable(DatabaseEngine engine, DbTransaction transaction, Polymerization polymerization, DataField field, QueryItemCollection query)
        {
            using (GenerateBase generate = CreateGenerate(engine))
            using (DbCommand command = generate.GetFunction(polymerization, field, query))
            {
                if (transaction == null)
                {
                    // Plain ExecuteScalar on the engine.
                    return engine.ExecuteScalar(command);
                }
                else
                {
                    // The aggregate is evaluated inside the caller's DbTransaction, which is what
                    // the paging workers rely on to count within the same transaction.
                    return engine.ExecuteScalar(transaction, command);
                }
            }
        }


        /// <summary>
        /// Builds the engine with the parameterless DatabaseEngine constructor. The DBName
        /// overloads below use DatabaseEngine(string) instead, and this path never goes through the
        /// string constructor.
        /// </summary>
        public static object ExecuteFunctionBySingleTable(Polymerization polymerization, DataField field)
        {
            return ExecuteFunctionBySingleTable(new DatabaseEngine(), polymerization, field, null);
        }
        public static object ExecuteFunctionBySingleTable(Polymerization polymerization, DataField field, QueryItemCollection query)
        {
            return ExecuteFunctionBySingleTable(new DatabaseEngine(), polymerization, field, query);
        }
        /// <summary>
        /// Chains to the four-argument DBName overload with a null query.
        /// </summary>
        public static object ExecuteFunctionBySingleTable(string DBName, Polymerization polymerization, DataField field)
        {
            return ExecuteFunctionBySingleTable(DBName, polymerization, field, null);
        }
        public static object ExecuteFunctionBySingleTable(string DBName, Polymerization polymerization, DataField field, QueryItemCollection query)
        {
            // A new engine is built per call and dropped on return.
            return ExecuteFunctionBySingleTable(new DatabaseEngine(DBName), polymerization, field, query);
        }
        #endregion

        #region GetFunctionByMultiTable

        /// <summary>
        /// Transaction overload without joinTables; it resolves to the worker that calls
        /// GetFunctionByMultiTable.
        /// </summary>
        public static object ExecuteFunctionByMultiTable(Transaction transaction, Polymerization polymerization, DataField field, QueryItemCollection query)
        {
            return ExecuteFunctionByMultiTable(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, polymerization, field, query);
        }
        /// <summary>
        /// With joinTables, it resolves to the worker that calls GetFunction with the join list.
        /// </summary>
        public static object ExecuteFunctionByMultiTable(Transaction transaction, Polymerization polymerization, DataField field, List<JoinItem> joinTables, QueryItemCollection query)
        {
            return ExecuteFunctionByMultiTable(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, polymerization, field, joinTables, query);
        }
        /// <summary>
        /// Engine form with a join list; the worker gets a null DbTransaction.
        /// </summary>
        public static object ExecuteFunctionByMultiTable(DatabaseEngine engine, Polymerization polymerization, DataField field, List<JoinItem> joinTables, QueryItemCollection query)
        {
            return ExecuteFunctionByMultiTable(engine, null, polymerization, field, joinTables, query);
        }
        /// <summary>
        /// Engine form without joins; the worker gets a null DbTransaction.
        /// </summary>
        public static object ExecuteFunctionByMultiTable(DatabaseEngine engine, Polymerization polymerization, DataField field, QueryItemCollection query)
        {
            return ExecuteFunctionByMultiTable(engine, null, polymerization, field, query);
        }

        /// <summary>
        /// Builds the aggregate with GetFunctionByMultiTable, which receives no join list.
        /// Combining the tables is left to the generator and the field and query objects passed in.
        /// </summary>
        private static object ExecuteFunctionByMultiTable(DatabaseEngine engine, DbTransaction transaction, Polymerization polymerization, DataField field, QueryItemCollection query)
        {
            using (GenerateBase generate = CreateGenerate(engine))
            using (DbCommand command = generate.GetFunctionByMultiTable(polymerization, field, query))
            {
                if (transaction == null)
                {
                    // Plain ExecuteScalar; the raw object is returned unconverted.
                    return engine.ExecuteScalar(command);
                }
                else
                {
                    return engine.ExecuteScalar(transaction, command);
                }
            }
        }

        /// <summary>
        /// Multi-table aggregate with an explicit join list, built by the GetFunction overload that
        /// takes joinTables. The multi-table paging counts come through here.
        /// </summary>
        private static object ExecuteFunctionByMultiTable(DatabaseEngine engine, DbTransaction transaction, Polymerization polymerization, DataField field, List<JoinItem> joinTables, QueryItemCollection query)
        {
            using (GenerateBase generate = CreateGenerate(engine))
            using (DbCommand command = generate.GetFunction(polymerization, field, joinTables, query))
            {
                if (transaction == null)
                {
                    // Plain ExecuteScalar for the join-list aggregate, as used by the multi-table
                    // paging count without a transaction.
                    return engine.ExecuteScalar(command);
                }
                else
                {
                    // Inside the caller's DbTransaction, so a paging count taken here matches the
                    // transaction the page query runs in.
                    return engine.ExecuteScalar(transaction, command);
                }
            }
        }

        /// <summary>
        /// Routes through the DBName overload with string.Empty. Unlike the single-table overloads
        /// without a DBName, this builds the engine with the string constructor.
        /// </summary>
        public static object ExecuteFunctionByMultiTable(Polymerization polymerization, DataField field, QueryItemCollection query)
        {
            return ExecuteFunctionByMultiTable(string.Empty, polymerization, field, query);
        }
        /// <summary>
        /// A new engine is built per call. No DBName overload takes joinTables, so the join-list
        /// aggregate is reached only through the Transaction and DatabaseEngine overloads.
        /// </summary>
        public static object ExecuteFunctionByMultiTable(string DBName, Polymerization polymerization, DataField field, QueryItemCollection query)
        {
            return ExecuteFunctionByMultiTable(new DatabaseEngine(DBName), polymerization, field, query);
        }

        #endregion

        #region 修改数据(单表)

        /// <summary>
        /// Updates the named table with the values in update, filtered by query; the Transaction
        /// form runs inside that transaction.
        /// </summary>
        public static int UpdateDynamicBySingleTable(Transaction transaction, string tableName, UpdateItemCollection update, QueryItemCollection query)
        {
            return UpdateDynamicBySingleTable(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, tableName, update, query);
        }
        /// <summary>
        /// No query is given: null goes to the worker and on to generate.Update.
        /// </summary>
        public static int UpdateDynamicBySingleTable(Transaction transaction, string tableName, UpdateItemCollection update)
        {
            return UpdateDynamicBySingleTable(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, tableName, update, null);
        }
        /// <summary>
        /// Runs outside any transaction, because the worker receives a null DbTransaction.
        /// </summary>
        public static int UpdateDynamicBySingleTable(DatabaseEngine engine, string tableName, UpdateItemCollection update, QueryItemCollection query)
        {
            return UpdateDynamicBySingleTable(engine, null, tableName, update, query);
        }
        public static int UpdateDynamicBySingleTable(DatabaseEngine engine, string tableName, UpdateItemCollection update)
        {
            return UpdateDynamicBySingleTable(engine, null, tableName, update, null);
        }

        /// <summary>
        /// tableName, update and query reach generate.Update unchanged, nulls included. The result
        /// is the engine's ExecuteNonQuery value, passed through as it is.
        /// </summary>
        private static int UpdateDynamicBySingleTable(DatabaseEngine engine, DbTransaction transaction, string tableName, UpdateItemCollection update, QueryItemCollection query)
        {
            using (GenerateBase generate = CreateGenerate(engine))
            using (DbCommand command = generate.Update(tableName, update, query))
            {
                if (transaction == null)
                {
                    return engine.ExecuteNonQuery(command);
                }
                else
                {
                    return engine.ExecuteNonQuery(transaction, command);
                }
            }
        }
        /// <summary>
        /// Shortest form: it chains to string.Empty as the DBName, then to a null query, then to a
        /// newly built engine.
        /// </summary>
        public static int UpdateDynamicBySingleTable(string tableName, UpdateItemCollection update)
        {
            return UpdateDynamicBySingleTable(string.Empty, tableName, update);
        }
        public static int UpdateDynamicBySingleTable(string DBName, string tableName, UpdateItemCollection update)
        {
            // Adds the null query and moves on to the four-argument overload.
            return UpdateDynamicBySingleTable(DBName, tableName, update, null);
        }
        public static int UpdateDynamicBySingleTable(string DBName, string tableName, UpdateItemCollection update, QueryItemCollection query)
        {
            // A new engine is built per call.
            return UpdateDynamicBySingleTable(new DatabaseEngine(DBName), tableName, update, query);
        }
        #endregion

        #region 修改数据(多表)

        /// <summary>
        /// Same shapes as the single-table update, but every path ends in
        /// generate.UpdateByMultiTableQuery instead of generate.Update.
        /// </summary>
        public static int UpdateDynamicByMultiTable(Transaction transaction, string tableName, UpdateItemCollection update, QueryItemCollection query)
        {
            return UpdateDynamicByMultiTable(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, tableName, update, query);
        }
        /// <summary>
        /// A null query is passed through, as in UpdateDynamicBySingleTable.
        /// </summary>
        public static int UpdateDynamicByMultiTable(Transaction transaction, string tableName, UpdateItemCollection update)
        {
            return UpdateDynamicByMultiTable(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, tableName, update, null);
        }
        /// <summary>
        /// Runs outside any transaction.
        /// </summary>
        public static int UpdateDynamicByMultiTable(DatabaseEngine engine, string tableName, UpdateItemCollection update, QueryItemCollection query)
        {
            return UpdateDynamicByMultiTable(engine, null, tableName, update, query);
        }
        public static int UpdateDynamicByMultiTable(DatabaseEngine engine, string tableName, UpdateItemCollection update)
        {
            return UpdateDynamicByMultiTable(engine, null, tableName, update, null);
        }

        /// <summary>
        /// tableName, update and query go to UpdateByMultiTableQuery as given, and the engine's
        /// ExecuteNonQuery result is returned unchanged.
        /// </summary>
        private static int UpdateDynamicByMultiTable(DatabaseEngine engine, DbTransaction transaction, string tableName, UpdateItemCollection update, QueryItemCollection query)
        {
            using (GenerateBase generate = CreateGenerate(engine))
            using (DbCommand command = generate.UpdateByMultiTableQuery(tableName, update, query))
            {
                if (transaction == null)
                {
                    return engine.ExecuteNonQuery(command);
                }
                else
                {
                    return engine.ExecuteNonQuery(transaction, command);
                }
            }
        }
        /// <summary>
        /// Chains through string.Empty, then a null query, then a new engine, as the single-table
        /// version does.
        /// </summary>
        public static int UpdateDynamicByMultiTable(string tableName, UpdateItemCollection update)
        {
            return UpdateDynamicByMultiTable(string.Empty, tableName, update);
        }
        public static int UpdateDynamicByMultiTable(string DBName, string tableName, UpdateItemCollection update)
        {
            return UpdateDynamicByMultiTable(DBName, tableName, update, null);
        }
        public static int UpdateDynamicByMultiTable(string DBName, string tableName, UpdateItemCollection update, QueryItemCollection query)
        {
            // A new engine is built per call.
            return UpdateDynamicByMultiTable(new DatabaseEngine(DBName), tableName, update, query);
        }
        #endregion

        #region 删除数据

        /// <summary>
        /// Uses the non-generic generate.Delete(tableName, query), unlike the Delete&lt;T&gt; call
        /// in DeleteTable. Here the table is named by a string and the condition comes only from
        /// query.
        /// </summary>
        private static int DeleteBySingleTableQuery(DatabaseEngine engine, DbTransaction transaction, string tableName, QueryItemCollection query)
        {
            using (GenerateBase generate = CreateGenerate(engine))
            using (DbCommand command = generate.Delete(tableName, query))
            {
                if (transaction == null)
                {
                    return engine.ExecuteNonQuery(command);
                }
                else
                {
                    return engine.ExecuteNonQuery(transaction, command);
                }
            }
        }
        /// <summary>
        /// Transaction form with a full QueryItemCollection; the delete runs in that transaction.
        /// </summary>
        public static int DeleteBySingleTableQuery(Transaction transaction, string tableName, QueryItemCollection query)
        {
            return DeleteBySingleTableQuery(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, tableName, query);
        }
        /// <summary>
        /// Runs outside any transaction.
        /// </summary>
        public static int DeleteBySingleTableQuery(DatabaseEngine engine, string tableName, QueryItemCollection query)
        {
            return DeleteBySingleTableQuery(engine, null, tableName, query);
        }
        /// <summary>
        /// The single QueryItem is passed to the QueryItemCollection constructor, so it reaches the
        /// same worker as a collection.
        /// </summary>
        public static int DeleteBySingleTableQuery(Transaction transaction, string tableName, QueryItem query)
        {
            return DeleteBySingleTableQuery(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, tableName, new QueryItemCollection(query));
        }
        /// <summary>
        /// Same conversion from one QueryItem, outside any transaction.
        /// </summary>
        public static int DeleteBySingleTableQuery(DatabaseEngine engine, string tableName, QueryItem query)
        {
            return DeleteBySingleTableQuery(engine, null, tableName, new QueryItemCollection(query));
        }
        /// <summary>
        /// No query: null reaches generate.Delete, so any condition is left entirely to the
        /// generator.
        /// </summary>
        public static int DeleteBySingleTableQuery(Transaction transaction, string tableName)
        {
            return DeleteBySingleTableQuery(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, tableName, null);
        }
        /// <summary>
        /// Same null query, outside any transaction.
        /// </summary>
        public static int DeleteBySingleTableQuery(DatabaseEngine engine, string tableName)
        {
            return DeleteBySingleTableQuery(engine, null, tableName, null);
        }
        #endregion

        #region 分页方法


        #region 单表
        #region 普通分页方式，SQLSERVER中因为ROW_NUMBER() 排序字段不能为文本格式，所以第一个参数为主键

        /// <summary>
        /// PrimaryKey goes to SelectByPage along with the other arguments. pageSize and pageIndex
        /// are forwarded unchanged with no range check, so their base and limits are up to the
        /// generator.
        /// </summary>
        public static DataTable ExecuteDataTableBySingleTablePage(DatabaseEngine engine, string tableName, DataField PrimaryKey, int pageSize, int pageIndex)
        {
            return ExecuteDataTableBySingleTablePage(engine, null, tableName, PrimaryKey, null, null, null, pageSize, pageIndex);
        }
        /// <summary>
        /// Ordering only; no field list and no filter.
        /// </summary>
        public static DataTable ExecuteDataTableBySingleTablePage(DatabaseEngine engine, string tableName, DataField PrimaryKey, OrderByItemCollection orderby, int pageSize, int pageIndex)
        {
            return ExecuteDataTableBySingleTablePage(engine, null, tableName, PrimaryKey, null, null, orderby, pageSize, pageIndex);
        }
        /// <summary>
        /// Filter only; no field list and no ordering.
        /// </summary>
        public static DataTable ExecuteDataTableBySingleTablePage(DatabaseEngine engine, string tableName, DataField PrimaryKey, QueryItemCollection query, int pageSize, int pageIndex)
        {
            return ExecuteDataTableBySingleTablePage(engine, null, tableName, PrimaryKey, null, query, null, pageSize, pageIndex);
        }
        public static DataTable ExecuteDataTableBySingleTablePage(DatabaseEngine engine, string tableName, DataField PrimaryKey, QueryItemCollection query, OrderByItemCollection orderby, int pageSize, int pageIndex)
        {
            return ExecuteDataTableBySingleTablePage(engine, null, tableName, PrimaryKey, null, query, orderby, pageSize, pageIndex);
        }


        /// <summary>
        /// selectFields goes to SelectByPage alongside PrimaryKey; the key is still passed
        /// separately when a field list is given.
        /// </summary>
        public static DataTable ExecuteDataTableBySingleTablePage(DatabaseEngine engine, string tableName, DataField PrimaryKey, List<DataField> selectFields, int pageSize, int pageIndex)
        {
            return ExecuteDataTableBySingleTablePage(engine, null, tableName, PrimaryKey, selectFields, null, null, pageSize, pageIndex);
        }
        public static DataTable ExecuteDataTableBySingleTablePage(DatabaseEngine engine, string tableName, DataField PrimaryKey, List<DataField> selectFields, OrderByItemCollection orderby, int pageSize, int pageIndex)
        {
            return ExecuteDataTableBySingleTablePage(engine, null, tableName, PrimaryKey, selectFields, null, orderby, pageSize, pageIndex);
        }
        public static DataTable ExecuteDataTableBySingleTablePage(DatabaseEngine engine, string tableName, DataField PrimaryKey, List<DataField> selectFields, QueryItemCollection query, int pageSize, int pageIndex)
        {
            return ExecuteDataTableBySingleTablePage(engine, null, tableName, PrimaryKey, selectFields, query, null, pageSize, pageIndex);
        }
        /// <summary>
        /// Every argument given; runs outside any transaction.
        /// </summary>
        public static DataTable ExecuteDataTableBySingleTablePage(DatabaseEngine engine, string tableName, DataField PrimaryKey, List<DataField> selectFields, QueryItemCollection query, OrderByItemCollection orderby, int pageSize, int pageIndex)
        {
            return ExecuteDataTableBySingleTablePage(engine, null, tableName, PrimaryKey, selectFields, query, orderby, pageSize, pageIndex);
        }


        /// <summary>
        /// The Transaction forms run the page query with the Transaction's engine and
        /// DbTransaction.
        /// </summary>
        public static DataTable ExecuteDataTableBySingleTablePage(Transaction transaction, string tableName, DataField PrimaryKey, int pageSize, int pageIndex)
        {
            return ExecuteDataTableBySingleTablePage(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, tableName, PrimaryKey, null, null, null, pageSize, pageIndex);
        }
        public static DataTable ExecuteDataTableBySingleTablePage(Transaction transaction, string tableName, DataField PrimaryKey, OrderByItemCollection orderby, int pageSize, int pageIndex)
        {
            return ExecuteDataTableBySingleTablePage(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, tableName, PrimaryKey, null, null, orderby, pageSize, pageIndex);
        }
        public static DataTable ExecuteDataTableBySingleTablePage(Transaction transaction, string tableName, DataField PrimaryKey, QueryItemCollection query, int pageSize, int pageIndex)
        {
            return ExecuteDataTableBySingleTablePage(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, tableName, PrimaryKey, null, query, null, pageSize, pageIndex);
        }
        public static DataTable ExecuteDataTableBySingleTablePage(Transaction transaction, string tableName, DataField PrimaryKey, QueryItemCollection query, OrderByItemCollection orderby, int pageSize, int pageIndex)
        {
            return ExecuteDataTableBySingleTablePage(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, tableName, PrimaryKey, null, query, orderby, pageSize, pageIndex);
        }


        /// <summary>
        /// Transaction forms that also take a field list.
        /// </summary>
        public static DataTable ExecuteDataTableBySingleTablePage(Transaction transaction, string tableName, DataField PrimaryKey, List<DataField> selectFields, int pageSize, int pageIndex)
        {
            return ExecuteDataTableBySingleTablePage(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, tableName, PrimaryKey, selectFields, null, null, pageSize, pageIndex);
        }
        public static DataTable ExecuteDataTableBySingleTablePage(Transaction transaction, string tableName, DataField PrimaryKey, List<DataField> selectFields, OrderByItemCollection orderby, int pageSize, int pageIndex)
        {
            return ExecuteDataTableBySingleTablePage(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, tableName, PrimaryKey, selectFields, null, orderby, pageSize, pageIndex);
        }
        public static DataTable ExecuteDataTableBySingleTablePage(Transaction transaction, string tableName, DataField PrimaryKey, List<DataField> selectFields, QueryItemCollection query, int pageSize, int pageIndex)
        {
            return ExecuteDataTableBySingleTablePage(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, tableName, PrimaryKey, selectFields, query, null, pageSize, pageIndex);
        }
        public static DataTable ExecuteDataTableBySingleTablePage(Transaction transaction, string tableName, DataField PrimaryKey, List<DataField> selectFields, QueryItemCollection query, OrderByItemCollection orderby, int pageSize, int pageIndex)
        {
            return ExecuteDataTableBySingleTablePage(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, tableName, PrimaryKey, selectFields, query, orderby, pageSize, pageIndex);
        }
        #endregion
        #region (带总行数输出)SQLSERVER中因为ROW_NUMBER() 排序字段不能为文本格式，所以第一个参数为主键
        /// <summary>
        /// The same shapes as above plus rowsCount. They reach the private worker below, which runs
        /// COUNT over PrimaryKey with the same query.
        /// </summary>
        public static DataTable ExecuteDataTableBySingleTablePage(DatabaseEngine engine, string tableName, DataField PrimaryKey, int pageSize, int pageIndex, out int rowsCount)
        {
            // query is null, so the COUNT taken by the worker has no filter either.
            return ExecuteDataTableBySingleTablePage(engine, null, tableName, PrimaryKey, null, null, null, pageSize, pageIndex,out rowsCount);
        }
        public static DataTable ExecuteDataTableBySingleTablePage(DatabaseEngine engine, string tableName, DataField PrimaryKey, OrderByItemCollection orderby, int pageSize, int pageIndex, out int rowsCount)
        {
            return ExecuteDataTableBySingleTablePage(engine, null, tableName, PrimaryKey, null, null, orderby, pageSize, pageIndex,out rowsCount);
        }
        public static DataTable ExecuteDataTableBySingleTablePage(DatabaseEngine engine, string tableName, DataField PrimaryKey, QueryItemCollection query, int pageSize, int pageIndex, out int rowsCount)
        {
            return ExecuteDataTableBySingleTablePage(engine, null, tableName, PrimaryKey, null, query, null, pageSize, pageIndex,out rowsCount);
        }
        /// <summary>
        /// The count uses this query too; orderby affects only the page.
        /// </summary>
        public static DataTable ExecuteDataTableBySingleTablePage(DatabaseEngine engine, string tableName, DataField PrimaryKey, QueryItemCollection query, OrderByItemCollection orderby, int pageSize, int pageIndex,out int rowsCount)
        {
            return ExecuteDataTableBySingleTablePage(engine, null, tableName, PrimaryKey, null, query, orderby, pageSize, pageIndex,out rowsCount);
        }


        /// <summary>
        /// Field-list variants: selectFields shapes the page but is not passed to the COUNT.
        /// </summary>
        public static DataTable ExecuteDataTableBySingleTablePage(DatabaseEngine engine, string tableName, DataField PrimaryKey, List<DataField> selectFields, int pageSize, int pageIndex,out int rowsCount)
        {
            return ExecuteDataTableBySingleTablePage(engine, null, tableName, PrimaryKey, selectFields, null, null, pageSize, pageIndex,out rowsCount);
        }
        public static DataTable ExecuteDataTableBySingleTablePage(DatabaseEngine engine, string tableName, DataField PrimaryKey, List<DataField> selectFields, OrderByItemCollection orderby, int pageSize, int pageIndex, out int rowsCount)
        {
            return ExecuteDataTableBySingleTablePage(engine, null, tableName, PrimaryKey, selectFields, null, orderby, pageSize, pageIndex, out rowsCount);
        }
        public static DataTable ExecuteDataTableBySingleTablePage(DatabaseEngine engine, string tableName, DataField PrimaryKey, List<DataField> selectFields, QueryItemCollection query, int pageSize, int pageIndex,out int rowsCount)
        {
            return ExecuteDataTableBySingleTablePage(engine, null, tableName, PrimaryKey, selectFields, query, null, pageSize, pageIndex,out rowsCount);
        }
        public static DataTable ExecuteDataTableBySingleTablePage(DatabaseEngine engine, string tableName, DataField PrimaryKey, List<DataField> selectFields, QueryItemCollection query, OrderByItemCollection orderby, int pageSize, int pageIndex, out int rowsCount)
        {
            return ExecuteDataTableBySingleTablePage(engine, null, tableName, PrimaryKey, selectFields, query, orderby, pageSize, pageIndex, out rowsCount);
        }


        /// <summary>
        /// Transactional variants: the COUNT and the page both run with the Transaction's
        /// DbTransaction.
        /// </summary>
        public static DataTable ExecuteDataTableBySingleTablePage(Transaction transaction, string tableName, DataField PrimaryKey, int pageSize, int pageIndex, out int rowsCount)
        {
            return ExecuteDataTableBySingleTablePage(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, tableName, PrimaryKey, null, null, null, pageSize, pageIndex,out rowsCount);
        }
        public static DataTable ExecuteDataTableBySingleTablePage(Transaction transaction, string tableName, DataField PrimaryKey, OrderByItemCollection orderby, int pageSize, int pageIndex,out int rowsCount)
        {
            return ExecuteDataTableBySingleTablePage(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, tableName, PrimaryKey, null, null, orderby, pageSize, pageIndex,out rowsCount);
        }
        public static DataTable ExecuteDataTableBySingleTablePage(Transaction transaction, string tableName, DataField PrimaryKey, QueryItemCollection query, int pageSize, int pageIndex, out int rowsCount)
        {
            return ExecuteDataTableBySingleTablePage(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, tableName, PrimaryKey, null, query, null, pageSize, pageIndex, out rowsCount);
        }
        public static DataTable ExecuteDataTableBySingleTablePage(Transaction transaction, string tableName, DataField PrimaryKey, QueryItemCollection query, OrderByItemCollection orderby, int pageSize, int pageIndex,out int rowsCount)
        {
            return ExecuteDataTableBySingleTablePage(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, tableName, PrimaryKey, null, query, orderby, pageSize, pageIndex,out rowsCount);
        }


        /// <summary>
        /// Transactional variants with a field list; the count still uses PrimaryKey, not
        /// selectFields.
        /// </summary>
        public static DataTable ExecuteDataTableBySingleTablePage(Transaction transaction, string tableName, DataField PrimaryKey, List<DataField> selectFields, int pageSize, int pageIndex, out int rowsCount)
        {
            return ExecuteDataTableBySingleTablePage(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, tableName, PrimaryKey, selectFields, null, null, pageSize, pageIndex, out rowsCount);
        }
        public static DataTable ExecuteDataTableBySingleTablePage(Transaction transaction, string tableName, DataField PrimaryKey, List<DataField> selectFields, OrderByItemCollection orderby, int pageSize, int pageIndex, out int rowsCount)
        {
            return ExecuteDataTableBySingleTablePage(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, tableName, PrimaryKey, selectFields, null, orderby, pageSize, pageIndex, out rowsCount);
        }
        public static DataTable ExecuteDataTableBySingleTablePage(Transaction transaction, string tableName, DataField PrimaryKey, List<DataField> selectFields, QueryItemCollection query, int pageSize, int pageIndex,out int rowsCount)
        {
            return ExecuteDataTableBySingleTablePage(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, tableName, PrimaryKey, selectFields, query, null, pageSize, pageIndex,out rowsCount);
        }
        public static DataTable ExecuteDataTableBySingleTablePage(Transaction transaction, string tableName, DataField PrimaryKey, List<DataField> selectFields, QueryItemCollection query, OrderByItemCollection orderby, int pageSize, int pageIndex, out int rowsCount)
        {
            return ExecuteDataTableBySingleTablePage(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, tableName, PrimaryKey, selectFields, query, orderby, pageSize, pageIndex, out rowsCount);
        }
        #endregion

        #region 私有
        /// <summary>
        /// Runs a single statement and returns only the first table of the page result; no count is
        /// taken.
        /// </summary>
        private static DataTable ExecuteDataTableBySingleTablePage(DatabaseEngine engine, DbTransaction transaction, string tableName, DataField PrimaryKey, List<DataField> selectFields, QueryItemCollection query, OrderByItemCollection orderby, int pageSize, int pageIndex)
        {
            using (GenerateBase generate = CreateGenerate(engine))
            using (DbCommand command = generate.SelectByPage(tableName, PrimaryKey, selectFields, query, orderby, pageSize, pageIndex))
            {
                if (transaction == null)
                {
                    // A DataSet holding no table makes this indexer throw.
                    return engine.ExecuteDataSet(command).Tables[0];
                }
                else
                {
                    return engine.ExecuteDataSet(transaction, command).Tables[0];
                }
            }
        }
        /// <summary>
        /// Single-table paging with a total row count. COUNT is taken over PrimaryKey with the same
        /// query, ignoring orderby and the page window. The count runs before the page here, and
        /// either order works because ExecuteDataSet reads the whole page before returning. The
        /// typed-list version has to count after its reader closes instead.
        /// </summary>
        private static DataTable ExecuteDataTableBySingleTablePage(DatabaseEngine engine, DbTransaction transaction, string tableName, DataField PrimaryKey, List<DataField> selectFields, QueryItemCollection query, OrderByItemCollection orderby, int pageSize, int pageIndex, out int rowsCount)
        {
            // The page command is built before the count runs but executed after it. The count
            // uses its own command and its own generator, created inside
            // ExecuteFunctionBySingleTable.
            using (GenerateBase generate = CreateGenerate(engine))
            using (DbCommand command = generate.SelectByPage(tableName, PrimaryKey, selectFields, query, orderby, pageSize, pageIndex))
            {
                if (transaction == null)
                {
                    // Neither pageSize nor pageIndex reaches the count. Example: a query matching
                    // 45 rows with pageSize 10 gives rowsCount 45 on every page, and a caller
                    // needs (45 + 9) / 10 = 5 pages to cover them.
                    rowsCount = Convert.ToInt32(ExecuteFunctionBySingleTable(engine, Polymerization.COUNT, PrimaryKey, query));
                    return engine.ExecuteDataSet(command).Tables[0];
                }
                else
                {
                    // Passes the transaction through the private ExecuteFunctionBySingleTable
                    // overload, so the COUNT runs in the same DbTransaction as the page query that
                    // follows.
                    rowsCount = Convert.ToInt32(ExecuteFunctionBySingleTable(engine, transaction, Polymerization.COUNT, PrimaryKey, query));
                    return engine.ExecuteDataSet(transaction, command).Tables[0];
                }
            }
        }
        #endregion
        #endregion

        #region 多表
        #region 普通分页方式
        /// <summary>
        /// Multi-table paging without a count. The join list goes to SelectMultiTableByPage, and
        /// these overloads reach the worker that always passes false for onSQL2005.
        /// </summary>
        public static DataTable ExecuteDataTableByMultiTablePage(DatabaseEngine engine, DataField PrimaryKey, List<DataField> selectFields, List<JoinItem> joinTables, int pageSize, int pageIndex)
        {
            return ExecuteDataTableByMultiTablePage(engine, null, PrimaryKey, selectFields, joinTables, null, null, pageSize, pageIndex);
        }
        public static DataTable ExecuteDataTableByMultiTablePage(DatabaseEngine engine, DataField PrimaryKey, List<DataField> selectFields, List<JoinItem> joinTables, OrderByItemCollection orderby, int pageSize, int pageIndex)
        {
            return ExecuteDataTableByMultiTablePage(engine, null, PrimaryKey, selectFields, joinTables, null, orderby, pageSize, pageIndex);
        }
        public static DataTable ExecuteDataTableByMultiTablePage(DatabaseEngine engine, DataField PrimaryKey, List<DataField> selectFields, List<JoinItem> joinTables, QueryItemCollection query, int pageSize, int pageIndex)
        {
            return ExecuteDataTableByMultiTablePage(engine, null, PrimaryKey, selectFields, joinTables, query, null, pageSize, pageIndex);
        }
        public static DataTable ExecuteDataTableByMultiTablePage(DatabaseEngine engine, DataField PrimaryKey, List<DataField> selectFields, List<JoinItem> joinTables, QueryItemCollection query, OrderByItemCollection orderby, int pageSize, int pageIndex)
        {
            return ExecuteDataTableByMultiTablePage(engine, null, PrimaryKey, selectFields, joinTables, query, orderby, pageSize, pageIndex);
        }

        /// <summary>
        /// Transaction forms of the same, also fixed to false.
        /// </summary>
        public static DataTable ExecuteDataTableByMultiTablePage(Transaction transaction, DataField PrimaryKey, List<DataField> selectFields, List<JoinItem> joinTables, int pageSize, int pageIndex)
        {
            return ExecuteDataTableByMultiTablePage(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, PrimaryKey, selectFields, joinTables, null, null, pageSize, pageIndex);
        }
        public static DataTable ExecuteDataTableByMultiTablePage(Transaction transaction, DataField PrimaryKey, List<DataField> selectFields, List<JoinItem> joinTables, OrderByItemCollection orderby, int pageSize, int pageIndex)
        {
            return ExecuteDataTableByMultiTablePage(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, PrimaryKey, selectFields, joinTables, null, orderby, pageSize, pageIndex);
        }
        public static DataTable ExecuteDataTableByMultiTablePage(Transaction transaction, DataField PrimaryKey, List<DataField> selectFields, List<JoinItem> joinTables, QueryItemCollection query, int pageSize, int pageIndex)
        {
            return ExecuteDataTableByMultiTablePage(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, PrimaryKey, selectFields, joinTables, query, null, pageSize, pageIndex);
        }
        public static DataTable ExecuteDataTableByMultiTablePage(Transaction transaction, DataField PrimaryKey, List<DataField> selectFields, List<JoinItem> joinTables, QueryItemCollection query, OrderByItemCollection orderby, int pageSize, int pageIndex)
        {
            return ExecuteDataTableByMultiTablePage(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, PrimaryKey, selectFields, joinTables, query, orderby, pageSize, pageIndex);
        }
        #endregion
        #region 带总记录数
        #region SQL2008的方式
        /// <summary>
        /// Engine overloads without onSQL2005 pass false. They resolve to the worker that takes onSQL2005,
        /// so the join list is cloned for the count.
        /// </summary>
        public static DataTable ExecuteDataTableByMultiTablePage(DatabaseEngine engine, DataField PrimaryKey, List<DataField> selectFields, List<JoinItem> joinTables, int pageSize, int pageIndex, out int rowsCount)
        {
            return ExecuteDataTableByMultiTablePage(engine, null, PrimaryKey, selectFields, joinTables, null, null, pageSize, pageIndex, out rowsCount,false);
        }
        /// <summary>
        /// The engine overloads that take onSQL2005 are the only callers that can pass true to
        /// SelectMultiTableByPage; every other multi-table paging path passes false.
        /// </summary>
        public static DataTable ExecuteDataTableByMultiTablePage(DatabaseEngine engine, DataField PrimaryKey, List<DataField> selectFields, List<JoinItem> joinTables, int pageSize, int pageIndex, out int rowsCount, bool onSQL2005)
        {
            return ExecuteDataTableByMultiTablePage(engine, null, PrimaryKey, selectFields, joinTables, null, null, pageSize, pageIndex, out rowsCount,onSQL2005);
        }
        public static DataTable ExecuteDataTableByMultiTablePage(DatabaseEngine engine, DataField PrimaryKey, List<DataField> selectFields, List<JoinItem> joinTables, OrderByItemCollection orderby, int pageSize, int pageIndex, out int rowsCount)
        {
            return ExecuteDataTableByMultiTablePage(engine, null, PrimaryKey, selectFields, joinTables, null, orderby, pageSize, pageIndex, out rowsCount,false);
        }
        public static DataTable ExecuteDataTableByMultiTablePage(DatabaseEngine engine, DataField PrimaryKey, List<DataField> selectFields, List<JoinItem> joinTables, OrderByItemCollection orderby, int pageSize, int pageIndex, out int rowsCount, bool onSQL2005)
        {
            return ExecuteDataTableByMultiTablePage(engine, null, PrimaryKey, selectFields, joinTables, null, orderby, pageSize, pageIndex, out rowsCount,onSQL2005);
        }
        /// <summary>
        /// Filter without ordering, in the false mode.
        /// </summary>
        public static DataTable ExecuteDataTableByMultiTablePage(DatabaseEngine engine, DataField PrimaryKey, List<DataField> selectFields, List<JoinItem> joinTables, QueryItemCollection query, int pageSize, int pageIndex, out int rowsCount)
        {
            return ExecuteDataTableByMultiTablePage(engine, null, PrimaryKey, selectFields, joinTables, query, null, pageSize, pageIndex, out rowsCount,false);
        }

        public static DataTable ExecuteDataTableByMultiTablePage(DatabaseEngine engine, DataField PrimaryKey, List<DataField> selectFields, List<JoinItem> joinTables, QueryItemCollection query, int pageSize, int pageIndex, out int rowsCount, bool onSQL2005)
        {
            return ExecuteDataTableByMultiTablePage(engine, null, PrimaryKey, selectFields, joinTables, query, null, pageSize, pageIndex, out rowsCount,onSQL2005);
        }
        /// <summary>
        /// Every argument given, false mode.
        /// </summary>
        public static DataTable ExecuteDataTableByMultiTablePage(DatabaseEngine engine, DataField PrimaryKey, List<DataField> selectFields, List<JoinItem> joinTables, QueryItemCollection query, OrderByItemCollection orderby, int pageSize, int pageIndex, out int rowsCount)
        {
            return ExecuteDataTableByMultiTablePage(engine, null, PrimaryKey, selectFields, joinTables, query, orderby, pageSize, pageIndex, out rowsCount, false);
        }
      
        /// <summary>
        /// Every argument plus the caller's choice of onSQL2005.
        /// </summary>
        public static DataTable ExecuteDataTableByMultiTablePage(DatabaseEngine engine, DataField PrimaryKey, List<DataField> selectFields, List<JoinItem> joinTables, QueryItemCollection query, OrderByItemCollection orderby, int pageSize, int pageIndex, out int rowsCount, bool onSQL2005)
        {
            return ExecuteDataTableByMultiTablePage(engine, null, PrimaryKey, selectFields, joinTables, query, orderby, pageSize, pageIndex, out rowsCount, onSQL2005);
        }
        
        /// <summary>
        /// The Transaction overloads with rowsCount have no onSQL2005 parameter. Overload
        /// resolution sends them to the worker without onSQL2005, so transactional callers always get
        /// the false mode. The DatabaseEngine overloads reach the one that takes it instead, passing false
        /// unless a flag is given.
        /// </summary>
        public static DataTable ExecuteDataTableByMultiTablePage(Transaction transaction, DataField PrimaryKey, List<DataField> selectFields, List<JoinItem> joinTables, int pageSize, int pageIndex, out int rowsCount)
        {
            return ExecuteDataTableByMultiTablePage(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, PrimaryKey, selectFields, joinTables, null, null, pageSize, pageIndex, out rowsCount);
        }
        public static DataTable ExecuteDataTableByMultiTablePage(Transaction transaction, DataField PrimaryKey, List<DataField> selectFields, List<JoinItem> joinTables, OrderByItemCollection orderby, int pageSize, int pageIndex, out int rowsCount)
        {
            return ExecuteDataTableByMultiTablePage(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, PrimaryKey, selectFields, joinTables, null, orderby, pageSize, pageIndex, out rowsCount);
        }
        /// <summary>
        /// Filter only; runs in the caller's DbTransaction in the false mode.
        /// </summary>
        public static DataTable ExecuteDataTableByMultiTablePage(Transaction transaction, DataField PrimaryKey, List<DataField> selectFields, List<JoinItem> joinTables, QueryItemCollection query, int pageSize, int pageIndex, out int rowsCount)
        {
            return ExecuteDataTableByMultiTablePage(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, PrimaryKey, selectFields, joinTables, query, null, pageSize, pageIndex, out rowsCount);
        }
        public static DataTable ExecuteDataTableByMultiTablePage(Transaction transaction, DataField PrimaryKey, List<DataField> selectFields, List<JoinItem> joinTables, QueryItemCollection query, OrderByItemCollection orderby, int pageSize, int pageIndex, out int rowsCount)
        {
            return ExecuteDataTableByMultiTablePage(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, PrimaryKey, selectFields, joinTables, query, orderby, pageSize, pageIndex, out rowsCount);
        }
        #endregion
        #region SQL2000的方式
        /// <summary>
        /// Passes false for onSQL2005 whatever the caller wanted, since no flag reaches this
        /// worker. It runs one statement and returns only the first table.
        /// </summary>
        private static DataTable ExecuteDataTableByMultiTablePage(DatabaseEngine engine, DbTransaction transaction, DataField PrimaryKey, List<DataField> selectFields, List<JoinItem> joinTables, QueryItemCollection query, OrderByItemCollection orderby, int pageSize, int pageIndex)
        {
            using (GenerateBase generate = CreateGenerate(engine))
            using (DbCommand command = generate.SelectMultiTableByPage(PrimaryKey, selectFields, joinTables, query, orderby, pageSize, pageIndex, false))
            {
                if (transaction == null)
                {
                    // A DataSet holding no table makes this indexer throw.
                    return engine.ExecuteDataSet(command).Tables[0];
                }
                else
                {
                    return engine.ExecuteDataSet(transaction, command).Tables[0];
                }
            }
        }
        #endregion

        #region SQL2008的方式

        /// <summary>
        /// Same as the worker above, except the caller's onSQL2005 value goes to the generator unchanged.
        /// </summary>
        private static DataTable ExecuteDataTableByMultiTablePage(DatabaseEngine engine, DbTransaction transaction, DataField PrimaryKey, List<DataField> selectFields, List<JoinItem> joinTables, QueryItemCollection query, OrderByItemCollection orderby, int pageSize, int pageIndex,bool onSQL2005)
        {
            using (GenerateBase generate = CreateGenerate(engine))
            using (DbCommand command = generate.SelectMultiTableByPage(PrimaryKey, selectFields, joinTables, query, orderby, pageSize, pageIndex,onSQL2005))
            {
                if (transaction == null)
                {
                    // Plain execution; only the first table is kept.
                    return engine.ExecuteDataSet(command).Tables[0];
                }
                else
                {
                    return engine.ExecuteDataSet(transaction, command).Tables[0];
                }
            }
        }
        /// <summary>
        /// Row-count paging that always passes false for onSQL2005. All the Transaction overloads
        /// with rowsCount end here. Unlike the worker below, no copy of joinTables is made. The count
        /// query receives the same JoinItem objects that were already handed to
        /// SelectMultiTableByPage.
        /// </summary>
        private static DataTable ExecuteDataTableByMultiTablePage(DatabaseEngine engine, DbTransaction transaction, DataField PrimaryKey, List<DataField> selectFields, List<JoinItem> joinTables, QueryItemCollection query, OrderByItemCollection orderby, int pageSize, int pageIndex, out int rowsCount)
        {
            using (GenerateBase generate = CreateGenerate(engine))
            using (DbCommand command = generate.SelectMultiTableByPage(PrimaryKey, selectFields, joinTables, query, orderby, pageSize, pageIndex,false))
            {
                if (transaction == null)
                {
                    // The count is built by GetFunction with joinTables through the ExecuteFunctionByMultiTable
                    // worker that takes them, not by GetFunctionByMultiTable. It counts PrimaryKey over the joined
                    // tables filtered by query.
                    rowsCount = Convert.ToInt32(ExecuteFunctionByMultiTable(engine, Polymerization.COUNT, PrimaryKey, joinTables, query));
                    // The page query runs after the count, outside any transaction.
                    return engine.ExecuteDataSet(command).Tables[0];
                }
                else
                {
                    // The transactional count uses the worker overload that takes a DbTransaction
                    // and the same joinTables list, so it runs in the page query's transaction.
                    rowsCount = Convert.ToInt32(ExecuteFunctionByMultiTable(engine, transaction, Polymerization.COUNT, PrimaryKey, joinTables, query));
                    return engine.ExecuteDataSet(transaction, command).Tables[0];
                }
            }
        }
        /// <summary>
        /// Row-count paging with the caller's onSQL2005. The generator created here builds only the
        /// page command; the COUNT goes through ExecuteFunctionByMultiTable, which creates its own
        /// generator.
        /// </summary>
        private static DataTable ExecuteDataTableByMultiTablePage(DatabaseEngine engine, DbTransaction transaction, DataField PrimaryKey, List<DataField> selectFields, List<JoinItem> joinTables, QueryItemCollection query, OrderByItemCollection orderby, int pageSize, int pageIndex, out int rowsCount,bool onSQL2005)
        {
            using (GenerateBase generate = CreateGenerate(engine))
            {
                // countJoins is filled before SelectMultiTableByPage is called, so the copies
                // reflect the JoinItems as they were before the page command was built.
                List<JoinItem> countJoins=new List<JoinItem>();
                // A null joinTables throws NullReferenceException here, before any statement runs.
                // Each item is cloned rather than the list merely re-listed, so the count query
                // never shares a JoinItem object with the page command. With two joins, countJoins
                // holds two new objects, and joinTables keeps its two originals for the page command.
                foreach (JoinItem item in joinTables) countJoins.Add( item.Clone() );
                // The page command receives the original joinTables list, not the copies.
                using (DbCommand command = generate.SelectMultiTableByPage(PrimaryKey, selectFields, joinTables, query, orderby, pageSize, pageIndex,onSQL2005))
                {

                    if (transaction == null)
                    {
                        // The COUNT gets countJoins, query and PrimaryKey; orderby, selectFields,
                        // pageSize and pageIndex do not reach it. Example: with pageSize 20 and
                        // joined rows matching 95, rowsCount is 95 on every page, and (95 + 19) /
                        // 20 = 5 pages cover them.
                        rowsCount = Convert.ToInt32(ExecuteFunctionByMultiTable(engine, Polymerization.COUNT, PrimaryKey, countJoins, query));
                        return engine.ExecuteDataSet(command).Tables[0];
                    }
                    else
                    {
                        // The same count, inside the caller's DbTransaction, before the page is
                        // read in that transaction.
                        rowsCount = Convert.ToInt32(ExecuteFunctionByMultiTable(engine, transaction, Polymerization.COUNT, PrimaryKey, countJoins, query));
                        return engine.ExecuteDataSet(transaction, command).Tables[0];
                    }
                }
            }
        }
        #endregion
        #endregion
        #endregion

        #region 实体类分页查询


        #region 单表
        #region 普通分页方式

        /// <summary>
        /// Entity paging: T supplies both the table name and the primary key field, so no table
        /// name or PrimaryKey argument is taken.
        /// </summary>
        public static List<T> ExecuteListBySingleTablePage<T>(DatabaseEngine engine, int pageSize, int pageIndex) where T : TableMetadata
        {
            return ExecuteListBySingleTablePage<T>(engine, null, null, null, null, pageSize, pageIndex);
        }
        /// <summary>
        /// Ordering only; no field list and no filter.
        /// </summary>
        public static List<T> ExecuteListBySingleTablePage<T>(DatabaseEngine engine, OrderByItemCollection orderby, int pageSize, int pageIndex) where T : TableMetadata
        {
            return ExecuteListBySingleTablePage<T>(engine, null, null, null, orderby, pageSize, pageIndex);
        }
        public static List<T> ExecuteListBySingleTablePage<T>(DatabaseEngine engine, QueryItemCollection query, int pageSize, int pageIndex) where T : TableMetadata
        {
            return ExecuteListBySingleTablePage<T>(engine, null, null, query, null, pageSize, pageIndex);
        }
        public static List<T> ExecuteListBySingleTablePage<T>(DatabaseEngine engine, QueryItemCollection query, OrderByItemCollection orderby, int pageSize, int pageIndex) where T : TableMetadata
        {
            return ExecuteListBySingleTablePage<T>(engine, null, null, query, orderby, pageSize, pageIndex);
        }
        public static List<T> ExecuteListBySingleTablePage<T>(DatabaseEngine engine, List<DataField> selectFields, int pageSize, int pageIndex) where T : TableMetadata
        {
            return ExecuteListBySingleTablePage<T>(engine, null, selectFields, null, null, pageSize, pageIndex);
        }
        public static List<T> ExecuteListBySingleTablePage<T>(DatabaseEngine engine, List<DataField> selectFields, OrderByItemCollection orderby, int pageSize, int pageIndex) where T : TableMetadata
        {
            return ExecuteListBySingleTablePage<T>(engine, null, selectFields, null, orderby, pageSize, pageIndex);
        }
        public static List<T> ExecuteListBySingleTablePage<T>(DatabaseEngine engine, List<DataField> selectFields, QueryItemCollection query, int pageSize, int pageIndex) where T : TableMetadata
        {
            return ExecuteListBySingleTablePage<T>(engine, null, selectFields, query, null, pageSize, pageIndex);
        }
        /// <summary>
        /// Every argument given; runs outside any transaction.
        /// </summary>
        public static List<T> ExecuteListBySingleTablePage<T>(DatabaseEngine engine, List<DataField> selectFields, QueryItemCollection query, OrderByItemCollection orderby, int pageSize, int pageIndex) where T : TableMetadata
        {
            return ExecuteListBySingleTablePage<T>(engine, null, selectFields, query, orderby, pageSize, pageIndex);
        }
        /// <summary>
        /// The Transaction forms run the page query with that transaction's engine and
        /// DbTransaction.
        /// </summary>
        public static List<T> ExecuteListBySingleTablePage<T>(Transaction transaction, int pageSize, int pageIndex) where T : TableMetadata
        {
            return ExecuteListBySingleTablePage<T>(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, null, null, null, pageSize, pageIndex);
        }
        public static List<T> ExecuteListBySingleTablePage<T>(Transaction transaction, OrderByItemCollection orderby, int pageSize, int pageIndex) where T : TableMetadata
        {
            return ExecuteListBySingleTablePage<T>(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, null, null, orderby, pageSize, pageIndex);
        }
        public static List<T> ExecuteListBySingleTablePage<T>(Transaction transaction, QueryItemCollection query, int pageSize, int pageIndex) where T : TableMetadata
        {
            return ExecuteListBySingleTablePage<T>(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, null, query, null, pageSize, pageIndex);
        }
        public static List<T> ExecuteListBySingleTablePage<T>(Transaction transaction, QueryItemCollection query, OrderByItemCollection orderby, int pageSize, int pageIndex) where T : TableMetadata
        {
            return ExecuteListBySingleTablePage<T>(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, null, query, orderby, pageSize, pageIndex);
        }
        public static List<T> ExecuteListBySingleTablePage<T>(Transaction transaction, List<DataField> selectFields, int pageSize, int pageIndex) where T : TableMetadata
        {
            return ExecuteListBySingleTablePage<T>(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, selectFields, null, null, pageSize, pageIndex);
        }
        public static List<T> ExecuteListBySingleTablePage<T>(Transaction transaction, List<DataField> selectFields, OrderByItemCollection orderby, int pageSize, int pageIndex) where T : TableMetadata
        {
            return ExecuteListBySingleTablePage<T>(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, selectFields, null, orderby, pageSize, pageIndex);
        }
        public static List<T> ExecuteListBySingleTablePage<T>(Transaction transaction, List<DataField> selectFields, QueryItemCollection query, int pageSize, int pageIndex) where T : TableMetadata
        {
            return ExecuteListBySingleTablePage<T>(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, selectFields, query, null, pageSize, pageIndex);
        }
        /// <summary>
        /// Every argument given, inside the caller's transaction.
        /// </summary>
        public static List<T> ExecuteListBySingleTablePage<T>(Transaction transaction, List<DataField> selectFields, QueryItemCollection query, OrderByItemCollection orderby, int pageSize, int pageIndex) where T : TableMetadata
        {
            return ExecuteListBySingleTablePage<T>(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, selectFields, query, orderby, pageSize, pageIndex);
        }

        /// <summary>
        /// Reads one page into a list of T and closes the reader before returning, so no reader
        /// reaches the caller.
        /// </summary>
        private static List<T> ExecuteListBySingleTablePage<T>(DatabaseEngine engine, DbTransaction transaction, List<DataField> selectFields, QueryItemCollection query, OrderByItemCollection orderby, int pageSize, int pageIndex) where T : TableMetadata
        {
            // Template instance: it supplies GetTableName and GetPrimaryKeyField for SelectByPage.
            // The loop then reassigns this variable for every row, so the template is no longer
            // referenced after the first row.
            T instance = Activator.CreateInstance<T>();
            List<T> rValue = new List<T>();
            using (GenerateBase generate = CreateGenerate(engine))
            using (DbCommand command = generate.SelectByPage(instance.GetTableName(), instance.GetPrimaryKeyField(), selectFields, query, orderby, pageSize, pageIndex))
            using (IDataReader reader = transaction == null ? engine.ExecuteReader(command) : engine.ExecuteReader(transaction, command))
            {
                // One new T is made per row, as in the non-paged list worker; an empty page
                // returns an empty list.
                while (reader.Read())
                {
                    instance = Activator.CreateInstance<T>();
                    // SetValue runs only after Read has returned true, so there is always a
                    // current row.
                    instance.SetValue(reader);
                    rValue.Add(instance);
                }
                // The reader is finished before the using disposes it and before the list is
                // returned.
                reader.Close();
            }
            return rValue;
        }
        #endregion
        #region (带总行数输出)
        /// <summary>
        /// The same shapes plus rowsCount. They reach the private worker below, which counts after
        /// the page has been read.
        /// </summary>
        public static List<T> ExecuteListBySingleTablePage<T>(DatabaseEngine engine, int pageSize, int pageIndex, out int rowsCount) where T : TableMetadata
        {
            // rowsCount variants: the same shapes plus a COUNT over T's primary key with the same
            // query.
            return ExecuteListBySingleTablePage<T>(engine, null, null, null, null, pageSize, pageIndex, out rowsCount);
        }
        public static List<T> ExecuteListBySingleTablePage<T>(DatabaseEngine engine, OrderByItemCollection orderby, int pageSize, int pageIndex, out int rowsCount) where T : TableMetadata
        {
            return ExecuteListBySingleTablePage<T>(engine, null, null, null, orderby, pageSize, pageIndex, out rowsCount);
        }
        public static List<T> ExecuteListBySingleTablePage<T>(DatabaseEngine engine, QueryItemCollection query, int pageSize, int pageIndex, out int rowsCount) where T : TableMetadata
        {
            return ExecuteListBySingleTablePage<T>(engine, null, null, query, null, pageSize, pageIndex, out rowsCount);
        }
        public static List<T> ExecuteListBySingleTablePage<T>(DatabaseEngine engine, QueryItemCollection query, OrderByItemCollection orderby, int pageSize, int pageIndex, out int rowsCount) where T : TableMetadata
        {
            return ExecuteListBySingleTablePage<T>(engine, null, null, query, orderby, pageSize, pageIndex, out rowsCount);
        }
        public static List<T> ExecuteListBySingleTablePage<T>(DatabaseEngine engine, List<DataField> selectFields, int pageSize, int pageIndex, out int rowsCount) where T : TableMetadata
        {
            return ExecuteListBySingleTablePage<T>(engine, null, selectFields, null, null, pageSize, pageIndex, out rowsCount);
        }
        public static List<T> ExecuteListBySingleTablePage<T>(DatabaseEngine engine, List<DataField> selectFields, OrderByItemCollection orderby, int pageSize, int pageIndex, out int rowsCount) where T : TableMetadata
        {
            return ExecuteListBySingleTablePage<T>(engine, null, selectFields, null, orderby, pageSize, pageIndex, out rowsCount);
        }
        public static List<T> ExecuteListBySingleTablePage<T>(DatabaseEngine engine, List<DataField> selectFields, QueryItemCollection query, int pageSize, int pageIndex, out int rowsCount) where T : TableMetadata
        {
            return ExecuteListBySingleTablePage<T>(engine, null, selectFields, query, null, pageSize, pageIndex, out rowsCount);
        }
        /// <summary>
        /// Every argument given; the count shares only query with the page.
        /// </summary>
        public static List<T> ExecuteListBySingleTablePage<T>(DatabaseEngine engine, List<DataField> selectFields, QueryItemCollection query, OrderByItemCollection orderby, int pageSize, int pageIndex, out int rowsCount) where T : TableMetadata
        {
            return ExecuteListBySingleTablePage<T>(engine, null, selectFields, query, orderby, pageSize, pageIndex, out rowsCount);
        }


        /// <summary>
        /// Transactional variants: the page and the COUNT both use the Transaction's DbTransaction.
        /// </summary>
        public static List<T> ExecuteListBySingleTablePage<T>(Transaction transaction, int pageSize, int pageIndex, out int rowsCount) where T : TableMetadata
        {
            return ExecuteListBySingleTablePage<T>(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, null, null, null, pageSize, pageIndex, out rowsCount);
        }
        public static List<T> ExecuteListBySingleTablePage<T>(Transaction transaction, OrderByItemCollection orderby, int pageSize, int pageIndex, out int rowsCount) where T : TableMetadata
        {
            return ExecuteListBySingleTablePage<T>(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, null, null, orderby, pageSize, pageIndex, out rowsCount);
        }
        public static List<T> ExecuteListBySingleTablePage<T>(Transaction transaction, QueryItemCollection query, int pageSize, int pageIndex, out int rowsCount) where T : TableMetadata
        {
            return ExecuteListBySingleTablePage<T>(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, null, query, null, pageSize, pageIndex, out rowsCount);
        }
        public static List<T> ExecuteListBySingleTablePage<T>(Transaction transaction, QueryItemCollection query, OrderByItemCollection orderby, int pageSize, int pageIndex, out int rowsCount) where T : TableMetadata
        {
            return ExecuteListBySingleTablePage<T>(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, null, query, orderby, pageSize, pageIndex, out rowsCount);
        }
        public static List<T> ExecuteListBySingleTablePage<T>(Transaction transaction, List<DataField> selectFields, int pageSize, int pageIndex, out int rowsCount) where T : TableMetadata
        {
            return ExecuteListBySingleTablePage<T>(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, selectFields, null, null, pageSize, pageIndex, out rowsCount);
        }
        public static List<T> ExecuteListBySingleTablePage<T>(Transaction transaction, List<DataField> selectFields, OrderByItemCollection orderby, int pageSize, int pageIndex, out int rowsCount) where T : TableMetadata
        {
            return ExecuteListBySingleTablePage<T>(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, selectFields, null, orderby, pageSize, pageIndex, out rowsCount);
        }
        public static List<T> ExecuteListBySingleTablePage<T>(Transaction transaction, List<DataField> selectFields, QueryItemCollection query, int pageSize, int pageIndex, out int rowsCount) where T : TableMetadata
        {
            return ExecuteListBySingleTablePage<T>(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, selectFields, query, null, pageSize, pageIndex, out rowsCount);
        }
        /// <summary>
        /// Every argument given, inside the caller's transaction.
        /// </summary>
        public static List<T> ExecuteListBySingleTablePage<T>(Transaction transaction, List<DataField> selectFields, QueryItemCollection query, OrderByItemCollection orderby, int pageSize, int pageIndex, out int rowsCount) where T : TableMetadata
        {
            return ExecuteListBySingleTablePage<T>(transaction.CurrentDataBaseEngine, transaction.CurrentTransaction, selectFields, query, orderby, pageSize, pageIndex, out rowsCount);
        }

        /// <summary>
        /// Reads the page first and counts afterwards. rowsCount is assigned on both branches
        /// below, as an out parameter must be before the method returns.
        /// </summary>
        private static List<T> ExecuteListBySingleTablePage<T>(DatabaseEngine engine, DbTransaction transaction, List<DataField> selectFields, QueryItemCollection query, OrderByItemCollection orderby, int pageSize, int pageIndex, out int rowsCount) where T : TableMetadata
        {
            // instance stays the template for the whole method: it supplies the table name and key
            // for the page, and the key again for the count.
            T instance = Activator.CreateInstance<T>();
            List<T> rValue = new List<T>();
            using (GenerateBase generate = CreateGenerate(engine))
            using (DbCommand command = generate.SelectByPage(instance.GetTableName(), instance.GetPrimaryKeyField(), selectFields, query, orderby, pageSize, pageIndex))
            {
                // The inner using scopes only the reader, so the reader is disposed before the
                // COUNT below, while the command and generator live on until the outer using ends.
                using (IDataReader reader = transaction == null ? engine.ExecuteReader(command) : engine.ExecuteReader(transaction, command))
                {
                    while (reader.Read())
                    {
                        // A separate local is used here, unlike ExecuteListBySingleTablePage
                        // without a count, so instance keeps the template that supplies
                        // GetPrimaryKeyField for the count below. Every row still gets its own object.
                        T item = Activator.CreateInstance<T>();
                        // Only after Read has returned true, so the reader has a current row to
                        // copy.
                        item.SetValue(reader);
                        rValue.Add(item);
                    }
                    reader.Close();
                }
                // The COUNT is a new command from a new generator inside
                // ExecuteFunctionBySingleTable, using the same query but no orderby, selectFields
                // or page window. Example: a query matching 7 rows with pageSize 5 gives rowsCount
                // 7 on every page.
                if (transaction == null)
                    rowsCount = Convert.ToInt32(ExecuteFunctionBySingleTable(engine, Polymerization.COUNT, instance.GetPrimaryKeyField(), query));
                else
                    rowsCount = Convert.ToInt32(ExecuteFunctionBySingleTable(engine, transaction, Polymerization.COUNT, instance.GetPrimaryKeyField(), query));
            }
            // An empty page still returns an empty list, with rowsCount set from the count.
            return rValue;
        }

        #endregion
        #endregion
        #endregion

        #endregion
        #endregion
        #endregion
    }
}
