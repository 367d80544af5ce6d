/*
 * Wraps one AccessDatabase instance and passes its parameter, command, connection and execute
 * calls straight to it, adding only overloads that fix the command type. An instance is built
 * either from the first line of a connection-string file or from a DataConnection, and the
 * constructors record the database kind in m_DataBaseType. The configuration path is a static
 * field, so every instance reads and overwrites the same value. An explicit Dispose releases the
 * wrapped database once, and the finalizer never touches it.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Text;
using System.IO;
using System.Data.OracleClient;

namespace MELLANIA.Framework
{
    public class DatabaseEngine:IDisposable
    {
        /// <summary>
        /// Shared by all instances. It starts as the default file in the application base
        /// directory, each CreateDataBase that finds its file overwrites it, and the DataConnection
        /// constructor clears it. The parameterless constructor therefore resolves to whatever path
        /// was stored last.
        /// </summary>
        private static string _ConfigurationFilepath = AppDomain.CurrentDomain.BaseDirectory + "NorneLix.FrameWork.Data.config";

        /// <summary>
        /// 获取当数据库连接的类型
        /// </summary>
        private DataBaseType m_DataBaseType;
        /// <summary>
        /// Chains with an empty name, which the string constructor replaces with the current static
        /// path.
        /// </summary>
        public DatabaseEngine() : this(string.Empty) { }
        /// <summary>
        /// Every constructor that returns normally has set this; all public members except DBType
        /// and ConfigurationFilepath forward to it.
        /// </summary>
        AccessDatabase m_dataBase = null;
        /// <summary>
        /// Becomes true only through an explicit Dispose; see Dispose(bool).
        /// </summary>
        bool m_IsDisposed = false;

        public DatabaseEngine(string configFilePath, bool absolutePath)
        {
            if (!absolutePath)
            {
                // A relative path is joined to the base directory with a separator, then doubled
                // separators are collapsed. For base C:\app\ and db.config the join gives
                // C:\app\\db.config, which becomes C:\app\db.config.
                configFilePath = (AppDomain.CurrentDomain.BaseDirectory + "\\" + configFilePath).Replace("\\\\", "\\");
            }
            // CreateDataBase sets the shared path only once the file is found.
            CreateDataBase(configFilePath);
        }

        public DatabaseEngine(string DBName) 
        {
            // A null or empty name falls back to the static path. Any other value is used as
            // given, so File.Exists and StreamReader resolve a relative value against the
            // process's current directory, not the base directory.
            CreateDataBase(string.IsNullOrEmpty(DBName)? _ConfigurationFilepath:DBName);
        }

        public DatabaseEngine(DataConnection conn)
        {
            // The type comes from the connection object, unlike the file-based constructors, which
            // always record MySQL.
            m_DataBaseType = conn.DBType;
            // This clears the shared path for every instance, so ConfigurationFilepath then reads
            // empty. A later parameterless construction looks for an empty path and throws from
            // CreateDataBase.
            _ConfigurationFilepath = string.Empty;
            //创建数据库
            if (conn.DBType == DataBaseType.SQLite)
            {
                // SQLite is the only kind built through a provider factory, looked up by the
                // invariant name from ConvertDataBaseTypeToProviderName. That name must be
                // registered with DbProviderFactories, or GetFactory throws.
                m_dataBase = new AccessDatabase(DbProviderFactories.GetFactory(ConvertDataBaseTypeToProviderName(conn.DBType)), conn.ToString(), true);
            }
            else
            {
                // Other kinds hand AccessDatabase just the text of conn.ToString(), with no
                // provider factory.
                m_dataBase = new AccessDatabase(conn.ToString(), true);
            }
        }

        public void CreateDataBase(string configFilePath)
        {
            // Fails before any state changes, so on a missing file the static path, type and
            // wrapped database stay as they were.
            if (!System.IO.File.Exists(configFilePath))
            {
                throw new System.Exception("数据库连接字配置文件不存在：" + configFilePath);
            }
            _ConfigurationFilepath = configFilePath;
            string connString = string.Empty;

            using (StreamReader sr = new StreamReader(configFilePath, Encoding.UTF8))
            {
                // Only the first line is the connection string and later lines are ignored. An
                // empty file yields null here, which is passed on unchanged.
                connString = sr.ReadLine();
                sr.Close();
            }
            
            // Recorded as MySQL whatever the connection string names.
            m_DataBaseType = DataBaseType.MySQL;

            //创建数据库
            m_dataBase = new AccessDatabase(connString, true);
        }

        /// <summary>
        /// 根据程序集的名称确定使用的数据库类型
        /// </summary>
        /// <param name="type">数据库类型的枚举</param>
        /// <returns></returns>
        private string ConvertDataBaseTypeToProviderName(DataBaseType type)
        {
            // Maps the enum to invariant provider names that DbProviderFactories.GetFactory
            // accepts; unknown values fall back to SqlClient. Within this class, only the SQLite
            // branch of the DataConnection constructor calls it.
            switch (type)
            {
                case DataBaseType.MSSQL:
                    return "System.Data.SqlClient";
                case DataBaseType.ACCESS:
                    return "System.Data.OleDb";
                case DataBaseType.ORACLE:
                    return "System.Data.OracleClient";
                case DataBaseType.MySQL:
                    return "MySql.Data.MySqlClient";
                case DataBaseType.SQLite:
                    return "Mono.Data.Sqlite";
                default:
                    return "System.Data.SqlClient";
            }
        }

        /// <summary>
        /// 创建DataBase
        /// </summary>
        /// <param name="providerName"></param>
        /// <returns></returns>
        private DataBaseType ConvertProviderNameToDataBaseType(string providerName)
        {
            // Matches full factory type names for SQL Server, OLE DB and Oracle, but a bare
            // namespace for MySQL. Anything unmatched, SQLite included, yields MSSQL.
            switch (providerName)
            {
                case "System.Data.SqlClient.SqlClientFactory":
                    return DataBaseType.MSSQL;
                case "System.Data.OleDb.OleDbFactory":
                    return DataBaseType.ACCESS;
                case "System.Data.OracleClient.OracleClientFactory":
                    return DataBaseType.ORACLE;
                case "MySql.Data.MySqlClient":
                    return DataBaseType.MySQL;
            }
            return DataBaseType.MSSQL;
        }

        /// <summary>
        /// 获取当前数据库类型
        /// </summary>
        public DataBaseType DBType
        {
            // MySQL for every file-configured instance, otherwise the type of the DataConnection.
            get { return m_DataBaseType; }
        }

        public string DataBaseName
        {
            // Read from whichever AccessDatabase the last constructor or CreateDataBase call
            // installed on this instance.
            get { return m_dataBase.DataBaseName; }
        }

        public string ConfigurationFilepath
        {
            // This is the shared static value, so it may show a path set by another instance, or
            // be empty after a DataConnection construction.
            get { return _ConfigurationFilepath; }
            set
            {
                // Assigning reloads this instance. It throws on a missing file; otherwise it
                // stores the path for all instances, resets DBType to MySQL and replaces the
                // wrapped database.
                CreateDataBase(value);
            }
        }
        #region 操作参数



        /// <summary>
        /// The parameter helpers only forward to the wrapped database, which decides how names are
        /// prefixed; BuildParameterName returns its form of a name.
        /// </summary>
        public void AddInParameter(DbCommand command, string name, DbType dbType)
        {
            m_dataBase.AddInParameter(command, name, dbType);
        }

        public void AddInParameter(DbCommand command, string name, DbType dbType, object value)
        {
            m_dataBase.AddInParameter(command, name, dbType, value);
        }

        public void AddInParameter(DbCommand command, string name, DbType dbType, string sourceColumn, DataRowVersion sourceVersion)
        {
            m_dataBase.AddInParameter(command, name, dbType, sourceColumn, sourceVersion);
        }

        public void AddOutParameter(DbCommand command, string name, DbType dbType, int size)
        {
            m_dataBase.AddOutParameter(command, name, dbType, size);
        }

        public void AddParameter(DbCommand command, string name, DbType dbType, ParameterDirection direction, string sourceColumn, DataRowVersion sourceVersion, object value)
        {
            m_dataBase.AddParameter(command, name, dbType, direction, sourceColumn, sourceVersion, value);
        }

        public void AddParameter(DbCommand command, string name, DbType dbType, int size, ParameterDirection direction, bool nullLable, byte precision, byte scale, string sourceColumn, DataRowVersion sourceVersion, object value)
        {
            m_dataBase.AddParameter(command, name, dbType, size, direction, nullLable, precision, scale, sourceColumn, sourceVersion, value);
        }

        public string BuildParameterName(string name)
        {
            return m_dataBase.BuildParameterName(name);
        }

        public void DiscoverParameters(DbCommand command)
        {
            m_dataBase.DiscoverParameters(command);
        }

        public Object GetParameterValue(DbCommand command, string name)
        {
            return m_dataBase.GetParameterValue(command, name);
        }

        #endregion

        #region 操作连接

        /// <summary>
        /// 创建一个连接
        /// </summary>
        /// <returns></returns>
        public DbConnection CreateConnection()
        {
            // Returns whatever the wrapped database creates; this wrapper neither opens nor tracks
            // the connection.
            return m_dataBase.CreateConnection();
        }

        /// <summary>
        /// 获取当前打开的数据库连接,如果没有调用BeginTransaction方法。
        /// 该方法将会触发一个异常
        /// </summary>
        public DbConnection CurrentConnection
        {
            get
            {
                return m_dataBase.CurrentConnection;
            }
        }

        #endregion

        #region 操作Command
        public DbCommand GetSqlStringCommand(string query)
        {
            return m_dataBase.GetSqlStringCommand(query);
        }

        public DbCommand GetStoredProcCommand(string storedProcedureName)
        {
            return m_dataBase.GetStoredProcCommand(storedProcedureName);
        }

        public DbCommand GetStoredProcCommand(string storedProcedureName, params Object[] parameterValues)
        {
            // The values are forwarded unchanged together with the procedure name.
            return m_dataBase.GetStoredProcCommand(storedProcedureName, parameterValues);
        }

        public void SetParameterValue(DbCommand command, string parameterName, object value)
        {
            m_dataBase.SetParameterValue(command, parameterName, value);
        }

        #endregion

        #region 执行SQL

        /// <summary>
        /// 执行一个DataSet,在这个过程中将会重新创建一个Connection，使用完成并释放资源。
        /// </summary>
        public DataSet ExecuteDataSet(string commandText)
        {
            // A lone string is run as SQL text. Adding any further argument selects the params
            // overload below, which treats the same string as a stored-procedure name.
            return this.ExecuteDataSet(CommandType.Text, commandText);
        }

        public DataSet ExecuteDataSet(CommandType commandType, string commandText)
        {
            // The explicit object[] cast passes a null value array, whereas the transaction text
            // overload reaches the wrapped database with an empty array.
            return m_dataBase.ExecuteDataSet(commandType, commandText, (object[])null);
        }

        public DataSet ExecuteDataSet(string storedProcedureName, params Object[] paramaterValues)
        {
            // Chosen when values follow the name or an object[] is passed; the string is then
            // always a stored-procedure name.
            return m_dataBase.ExecuteDataSet(CommandType.StoredProcedure, storedProcedureName, paramaterValues);
        }

        public DataSet ExecuteDataSet(DbTransaction transaction, string storedProcedureName, params Object[] paramaterValues)
        {
            // Runs on the caller's transaction, and the string is again a procedure name.
            return m_dataBase.ExecuteDataSet(transaction, CommandType.StoredProcedure, storedProcedureName, paramaterValues);
        }

        public DataSet ExecuteDataSet(DbTransaction transaction, string commandText)
        {
            // With only a transaction and a string, the text runs as SQL. The call goes through
            // the CommandType overload with an empty value array.
            return ExecuteDataSet(transaction, CommandType.Text, commandText);
        }

        public DataSet ExecuteDataSet(DbTransaction transaction, CommandType commandType, string commandText, params Object[] paramaterValues)
        {
            return m_dataBase.ExecuteDataSet(transaction, commandType, commandText, paramaterValues);
        }




        /// <summary>
        /// 执行一个DataSet,在这个过程当中将会重新创建一个Connection，使用完成并释放资源。
        /// 可用与执行使用GetSqlStringCommand或GetStoredProcCommand方法返回的Command对象
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        public DataSet ExecuteDataSet(DbCommand command)
        {
            return m_dataBase.ExecuteDataSet(command);
        }

        public DataSet ExecuteDataSet(DbTransaction transaction, DbCommand command)
        {
            return m_dataBase.ExecuteDataSet(transaction, command);
        }


        /// <summary>
        /// 执行一个非查询性 SQL 语句，在这个过程当中将会重新创建一个Connection，使用完成并释放资源。
        /// <returns>
        /// 该方法将返回该 SQL 命令执行后所影响的行数。对UPDATE、INSERT 和 DELETE 语句,返回值为该命令所影响的行数。
        /// 对所有其他类型的语句,返回值为-1。如果发生回滚,返回值也为 -1。
        /// </returns>  
        /// </summary>
        public int ExecuteNonQuery(string commandText)
        {
            // Follows the same rule as ExecuteDataSet: a single string is SQL text, and a string
            // followed by values is a procedure name.
            return m_dataBase.ExecuteNonQuery(CommandType.Text, commandText);
        }

        public int ExecuteNonQuery(CommandType commandType, string commandText)
        {
            return m_dataBase.ExecuteNonQuery(commandType, commandText);
        }

        public int ExecuteNonQuery(string storedProcedureName, params Object[] paramaterValues)
        {
            // Chosen whenever values follow the name, so the string is executed as a stored
            // procedure.
            return m_dataBase.ExecuteNonQuery(CommandType.StoredProcedure, storedProcedureName, paramaterValues);
        }

        public int ExecuteNonQuery(DbTransaction transaction, string storedProcedureName, params Object[] paramaterValues)
        {
            return m_dataBase.ExecuteNonQuery(transaction, CommandType.StoredProcedure, storedProcedureName, paramaterValues);
        }

        public int ExecuteNonQuery(DbTransaction transaction, string commandText)
        {
            // Routes transaction text commands through the CommandType overload, so both share one
            // path.
            return ExecuteNonQuery(transaction, CommandType.Text, commandText);
        }

        public int ExecuteNonQuery(DbTransaction transaction, CommandType commandType, string commandText)
        {
            return m_dataBase.ExecuteNonQuery(transaction, commandType, commandText);
        }

      




        /// <summary>
        /// 执行一个非查询性 SQL 语句，在这个过程中将会重新创建一个Connection，使用完成并释放资源。
        /// 可用与执行使用GetSqlStringCommand或GetStoredProcCommand方法返回的Command对象
        /// <returns>
        /// 该方法将返回该 SQL 命令执行后所影响的行数。对UPDATE、INSERT 和 DELETE 语句,返回值为该命令所影响的行数。
        /// 对所有其他类型的语句,返回值为-1。如果发生回滚,返回值也为 -1。
        /// </returns>  
        /// </summary>

        public int ExecuteNonQuery(DbCommand command)
        {
            return m_dataBase.ExecuteNonQuery(command);
        }

        public int ExecuteNonQuery(DbTransaction transaction, DbCommand command)
        {
            return m_dataBase.ExecuteNonQuery(transaction, command);
        }



        /// <summary>
        /// 在这个过程中将会重新创建一个Connection，使用完成并释放资源。
        /// 创建一个IDataReader对象
        /// </summary>
        public IDataReader ExecuteReader(string commandText)
        {
            // The reader is handed back without being closed here, so disposing it is left to the
            // caller.
            return m_dataBase.ExecuteReader(CommandType.Text, commandText);
        }

        public IDataReader ExecuteReader(CommandType commandType, string commandText)
        {
            return m_dataBase.ExecuteReader(commandType, commandText);
        }

        public IDataReader ExecuteReader(string storedProcedureName, params Object[] paramaterValues)
        {
            // As with the other execute methods, extra arguments turn the string into a
            // stored-procedure name.
            return m_dataBase.ExecuteReader(CommandType.StoredProcedure, storedProcedureName, paramaterValues);
        }

        public IDataReader ExecuteReader(DbTransaction transaction, string storedProcedureName, params Object[] paramaterValues)
        {
            return m_dataBase.ExecuteReader(transaction, CommandType.StoredProcedure, storedProcedureName, paramaterValues);
        }

        public IDataReader ExecuteReader(DbTransaction transaction, string commandText)
        {
            return ExecuteReader(transaction, CommandType.Text, commandText);
        }

        public IDataReader ExecuteReader(DbTransaction transaction, CommandType commandType, string commandText)
        {
            return m_dataBase.ExecuteReader(transaction, commandType, commandText);
        }





        /// <summary>
        /// 在这个过程中将会重新创建一个Connection，使用完成并释放资源。
        /// 创建一个IDataReader对象可用与执行使用GetSqlStringCommand或GetStoredProcCommand方法返回的Command对象
        /// </summary>

        public IDataReader ExecuteReader(DbCommand command)
        {
            return m_dataBase.ExecuteReader(command);
        }

        public IDataReader ExecuteReader(DbTransaction transaction, DbCommand command)
        {
            return m_dataBase.ExecuteReader(transaction, command);
        }



        /// <summary>
        /// 在这个过程中将重新创建一个Connection,结束后释放资源,执行SQL命令,并将结果集的第1行的第1列返回
        /// </summary>
        public object ExecuteScalar(string commandText)
        {
            // No conversion is done here; callers must cast or convert the returned object
            // themselves.
            return m_dataBase.ExecuteScalar(CommandType.Text, commandText);
        }

        public object ExecuteScalar(CommandType commandType, string commandText)
        {
            return m_dataBase.ExecuteScalar(commandType, commandText);
        }

        public object ExecuteScalar(string storedProcedureName, params Object[] paramaterValues)
        {
            // Procedure form: the values follow the name, unchanged.
            return m_dataBase.ExecuteScalar(CommandType.StoredProcedure, storedProcedureName, paramaterValues);
        }

        public object ExecuteScalar(DbTransaction transaction, string storedProcedureName, params Object[] paramaterValues)
        {
            return m_dataBase.ExecuteScalar(transaction, CommandType.StoredProcedure, storedProcedureName, paramaterValues);
        }

        public object ExecuteScalar(DbTransaction transaction, string commandText)
        {
            return ExecuteScalar(transaction, CommandType.Text, commandText);
        }
        public object ExecuteScalar(DbTransaction transaction, CommandType commandType, string commandText)
        {
            return m_dataBase.ExecuteScalar(transaction, commandType, commandText);
        }




        /// <summary>
        /// 在这个过程中将重新创建一个Connection,结束后释放资源,使用该命令类执行SQL命令,并将结果集的第1行的第1列返回
        /// </summary>

        public object ExecuteScalar(DbCommand command)
        {
            return m_dataBase.ExecuteScalar(command);
        }

        public object ExecuteScalar(DbTransaction transaction, DbCommand command)
        {
            return m_dataBase.ExecuteScalar(transaction, command);
        }

        #endregion

        #region IDisposable 成员

        // <summary>
        /// 释放对数据库的连接所使用资源
        /// </summary>
        /// <param name="disposing"></param>
        public void Dispose(bool disposing)
        {
            // A second explicit Dispose returns here without disposing the wrapped database again.
            if (m_IsDisposed)
                return;
            // The flag takes the value of disposing, so a finalizer call (false) leaves it unset,
            // and a later explicit Dispose still proceeds.
            m_IsDisposed = disposing;

            // The wrapped database is released only on an explicit Dispose. From the finalizer it
            // may already have been finalized, so it is left alone.
            if (disposing && m_dataBase != null)
                m_dataBase.Dispose();

        }

        /// <summary>
        /// 释放对数据库的连接所使用资源
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // After a full dispose the finalizer is suppressed, so it cannot run Dispose(false)
            // later.
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// 析构函数
        /// </summary>
        ~DatabaseEngine()
        {
            // Runs only if Dispose was never called, and with disposing false it releases nothing.
            Dispose(false);
        }

        #endregion
    }
}
