using System;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Text.RegularExpressions;

namespace MELLANIA.Framework
{
    /// <summary>
    /// Thin helper over one shared OleDbConnection for an Access database, with overloads that run
    /// commands, readers, scalars and dataset fills.
    /// </summary>
    public class AccessDatabase : IDisposable 
    {
        public AccessDatabase(string connstring)
            : this(connstring, false)
        {}
        private DbProviderFactory m_factory = null;
        private DbConnection m_conn = null;
        private string m_dbName = string.Empty;
        private string m_connStr = string.Empty;
        private Boolean m_IsDisposed = false;
 
        /// <summary>
        /// When isOpen is false, the connection is opened later by the first use of
        /// CurrentConnection.
        /// </summary>
        public AccessDatabase(string connstring, bool isOpen)
            : this(OleDbFactory.Instance, connstring, isOpen)
        {}

        /// <summary>
        /// The connection, commands, parameters and adapter all come from the given provider, so
        /// the same calls run on OleDb or on SQLite.
        /// </summary>
        public AccessDatabase(DbProviderFactory factory, string connstring, bool isOpen)
        {
            m_factory = factory;
            m_connStr = connstring;
            m_conn = CreateConnection();
            if (isOpen)
            {
                m_conn.Open();
            }
            m_dbName = GetDatabaseName(connstring);
        }
        public string DataBaseName
        {
            get { return m_dbName; }
        }

        /// <summary>
        /// Takes the value after Database= with any case, up to the next semicolon. For
        /// "Provider=x;Database=a.mdb;" it gives "a.mdb". With no match, it returns the whole
        /// connection string.
        /// </summary>
        public String GetDatabaseName(String connectionString)
        {
            Regex DatabaseFinder = new Regex(@"Database\W*=\W*(?<database>[^;]*)", RegexOptions.IgnoreCase);

            Match match = DatabaseFinder.Match(connectionString);
            if (match.Success)
                return match.Groups["database"].ToString();
            else
                return connectionString;
        }

        /// <summary>
        /// Called with true, closes and disposes the shared connection. The finalizer passes false
        /// and leaves the connection, a managed object, to its own finalizer.
        /// </summary>
        public void Dispose(Boolean disposing)
        {
            if (m_IsDisposed)
                return;

            m_IsDisposed = disposing;
            if (disposing)
                m_conn.Dispose();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~AccessDatabase()
        {
            Dispose(false);
        }


        /// <summary>
        /// Returns a new, unopened connection that the caller owns. It is separate from
        /// CurrentConnection.
        /// </summary>
        public DbConnection CreateConnection()
        {
            DbConnection conn = m_factory.CreateConnection();
            conn.ConnectionString = m_connStr;
            return conn;
        }
        /// <summary>
        /// Opens the shared connection if it is closed. Every command built by this class uses this
        /// one connection.
        /// </summary>
        public DbConnection CurrentConnection
        {
            get
            {
                if (m_conn.State == ConnectionState.Closed)
                {
                    m_conn.Open();
                }
                return m_conn;
            }
        }


        /// <summary>
        /// 根据命令类型（存储过程，SQL语句），命令文本得到DbCommand。
        /// </summary>
        /// <param name="type">command's type (Stored Procedure, SQLString ec.).</param>
        /// <param name="query">Stored Procedure Name or T-SQL command.</param>
        /// <param name="parameterValues">An array of value parameters.</param>
        /// <returns>The DbCommand.</returns>
        public DbCommand GetSqlCommand(System.Data.CommandType type, string query, params object[] parameterValues)
        {
            DbCommand command = CurrentConnection.CreateCommand();
            command.CommandText = query;
            command.CommandType = type;
            // A null array leaves the parameters empty. An empty array clears them as well.
            if (parameterValues != null)
            {
                command.Parameters.Clear();
                foreach (object param in parameterValues)
                {
                    // A plain value is wrapped in a new parameter; a DbParameter is added as it is.
                    DbParameter parameter = param as DbParameter ?? m_factory.CreateParameter();
                    if (parameter != param) parameter.Value = param ?? DBNull.Value;
                    command.Parameters.Add(parameter);
                }
            }
            return command;
        }
        /// <summary>
        /// Gets the SQL string command.
        /// </summary>
        /// <param name="query">The Query string.</param>
        /// <returns>The DbCommand object.</returns>
        public System.Data.Common.DbCommand GetSqlStringCommand(string query)
        {
            DbCommand command = CurrentConnection.CreateCommand();
            command.CommandText = query;
            command.CommandType = CommandType.Text;
            return command;
        }
        /// <summary>
        /// Creates a DbCommand for a stored procedure.
        /// </summary>
        /// <param name="storedProcedureName">The name of sp.</param>
        /// <returns>A DbCommand for a stored procedure.</returns>
        public System.Data.Common.DbCommand GetStoredProcCommand(string storedProcedureName)
        {
            DbCommand command = CurrentConnection.CreateCommand();
            command.CommandText = storedProcedureName;
            command.CommandType = CommandType.StoredProcedure;
            return command;
        }
        /// <summary>
        /// Creates a DbCommand for a stored procedure.
        /// </summary>
        /// <param name="storedProcedureName">The name of sp.</param>
        /// <param name="parameterValues">values of parameters.</param>
        /// <returns>A DbCommand for a stored procedure.</returns>
        public System.Data.Common.DbCommand GetStoredProcCommand(string storedProcedureName, params object[] parameterValues)
        {
            DbCommand command = CurrentConnection.CreateCommand();
            command.CommandText = storedProcedureName;
            command.CommandType = CommandType.StoredProcedure;
            if (parameterValues != null)
            {
                command.Parameters.Clear();
                foreach (object param in parameterValues)
                {
                    // A plain value is wrapped in a new parameter; a DbParameter is added as it is.
                    DbParameter parameter = param as DbParameter ?? m_factory.CreateParameter();
                    if (parameter != param) parameter.Value = param ?? DBNull.Value;
                    command.Parameters.Add(parameter);
                }
            }
            return command;
        }

        /// <summary>
        /// 设置参数的DbType
        /// </summary>
        /// <param name="param">参数</param>
        /// <param name="dbType">参数的要设置的dbType值</param>
        /// <returns>返回DbParameter</returns>
        public DbParameter SetDBType(DbParameter param, DbType dbType)
        {
            if (dbType == System.Data.DbType.DateTime && param is OleDbParameter)
                ((OleDbParameter)param).OleDbType = System.Data.OleDb.OleDbType.VarChar;
            else
                param.DbType = dbType;
            return param;
        }

        #region 参数信息派生
        /// <summary>
        /// you add the reference of DataAccess in your main app.
        /// you should set the DBType of the param , when you call this method.
        /// 
        /// use this method to add an IN parameter.
        /// </summary>
        /// <param name="command">DbCommand</param>
        /// <param name="name">name of param</param>
        /// <param name="dbType">DBType</param>
        public void AddInParameter(DbCommand command, string name, DbType dbType)
        {
            DbParameter param = m_factory.CreateParameter();

            param.ParameterName = name;
            param = SetDBType(param, dbType);
            param.Direction = ParameterDirection.Input;
            command.Parameters.Add(param);
        }
        /// <summary>
        /// you should set the DBType of the param , when you call this method.
        /// 
        /// use this method to add an IN parameter.
        /// </summary>
        /// <param name="command">DbCommand</param>
        /// <param name="name">name of param</param>
        /// <param name="dbType">DBType</param>
        /// <param name="value">value of the param</param>
        public void AddInParameter(DbCommand command, string name, DbType dbType, object value)
        {
            DbParameter param = m_factory.CreateParameter();

            param.ParameterName = name;
            param = SetDBType(param, dbType);
            param.Direction = ParameterDirection.Input;
            param.Value = value;
            command.Parameters.Add(param);
        }
        /// adds the Inparameter
        /// </summary>
        /// <param name="command">DbCommand</param>
        /// <param name="name">name of param</param>
        /// <param name="dbType">DBType</param>
        /// <param name="sourceColumn">Source column</param>
        /// <param name="sourceVersion">Source version</param>
        public void AddInParameter(DbCommand command, string name, DbType dbType, string sourceColumn, DataRowVersion sourceVersion)
        {
            DbParameter param = m_factory.CreateParameter();

            param.ParameterName = name;
            param = SetDBType(param, dbType);
            param.Direction = ParameterDirection.Input;
            param.SourceColumn = sourceColumn;
            param.SourceVersion = sourceVersion;
            command.Parameters.Add(param);
        }
        /// adds the output parameter
        /// </summary>
        /// <param name="command">DbCommand</param>
        /// <param name="name">name of param</param>
        /// <param name="dbType">DBType</param>
        public void AddOutParameter(DbCommand command, string name, DbType dbType, int size)
        {
            DbParameter param = m_factory.CreateParameter();

            param.ParameterName = name;
            param = SetDBType(param, dbType);
            param.Size = size;
            param.Direction = ParameterDirection.Output;

            command.Parameters.Add(param);
        }

        public void AddParameter(DbCommand command, string name, DbType dbType, ParameterDirection direction, string sourceColumn, DataRowVersion sourceVersion, object value)
        {
            DbParameter param = m_factory.CreateParameter();

            param.ParameterName = name;
            param = SetDBType(param, dbType); ;
            param.Direction = direction;
            param.SourceColumn = sourceColumn;
            param.SourceVersion = sourceVersion;
            param.Value = value;

            command.Parameters.Add(param);
        }

        public void AddParameter(DbCommand command, string name, DbType dbType, int size, ParameterDirection direction, bool nullLable, byte precision, byte scale, string sourceColumn, DataRowVersion sourceVersion, object value)
        {
            DbParameter param = m_factory.CreateParameter();

            param.ParameterName = name;
            param = SetDBType(param, dbType); ;
            param.Size = size;
            param.Direction = direction;
            param.IsNullable = nullLable;
            param.Precision = precision;
            param.Scale = scale;
            param.SourceColumn = sourceColumn;
            param.SourceVersion = sourceVersion;
            param.Value = value;

            command.Parameters.Add(param);
        }

        /// <summary>
        /// Returns the name unchanged, so no prefix is added.
        /// </summary>
        public string BuildParameterName(string name)
        {
            return name;
        }

        /// <summary>
        /// Throws if no parameter with that name was added.
        /// </summary>
        public void SetParameterValue(DbCommand command, string parameterName, object value)
        {
            command.Parameters[parameterName].Value = value;
        }

        public void DiscoverParameters(DbCommand command)
        {
        }

        public object GetParameterValue(DbCommand command, string name)
        {
            return command.Parameters[name].Value;
        }

        #endregion

        #region 执行Command方法
        /// <summary>
        /// Executes a DbCommand that returns a Dataset.
        /// </summary>
        /// <param name="transaction">The Rransaction.</param>
        /// <param name="command">The command to be executed.</param>
        /// <returns>A dataset containing the query results.</returns>
        /// <summary>
        /// Executes a DbCommand that returns a Dataset.
        /// </summary>
        /// <param name="command">The command to be executed.</param>
        /// <returns>A dataset containing the query results.</returns>

        /// <summary>
        /// Disposes the command, even when the caller created it. Filling opens the connection if
        /// needed and puts it back as it was.
        /// </summary>
        public DataSet ExecuteDataSet(DbTransaction transaction, DbCommand command)
        {
            using (command)
            {
                if (transaction != null)
                {
                    // The transaction must belong to the shared connection.
                    command.Transaction = transaction;
                }
                using (DbDataAdapter adapter = m_factory.CreateDataAdapter())
                {
                    adapter.SelectCommand = command;
                    DataSet dataSet = new DataSet();
                    adapter.Fill(dataSet);
                    return dataSet;
                }
            }
        }


        /// <summary>
        /// Executes a DbCommand that returns a Dataset.
        /// </summary>
        /// <param name="command">The command to be executed.</param>
        /// <returns>A dataset containing the query results.</returns>
        public DataSet ExecuteDataSet(DbCommand command)
        {

            return ExecuteDataSet(null, command);

        }


        /// <summary>
        /// Executes .
        /// </summary>
        /// <param name="commandType">Type of command text.</param>
        /// <param name="commandText">command text.</param>
        /// <param name="parameterValues">param values.</param>
        /// <returns>A DataSet.</returns>
        public DataSet ExecuteDataSet(CommandType commandType, string commandText, params object[] parameterValues)
        {
            return ExecuteDataSet(null, commandType, commandText, parameterValues);
        }

        /// <summary>
        /// Executes a DbCommand that returns a Dataset.
        /// </summary>
        /// <param name="transaction">transaction .</param>
        /// <param name="commandType">Type of command text.</param>
        /// <param name="commandText">command text.</param>
        /// <param name="parameterValues">param values.</param>
        /// <returns>A DataSet.</returns>
        public DataSet ExecuteDataSet(DbTransaction transaction, CommandType commandType, string commandText, params object[] parameterValues)
        {
            // The command is disposed twice, once here and once inside the call, which is
            // harmless.
            using (DbCommand command = GetSqlCommand(commandType, commandText, parameterValues))
            {
                return ExecuteDataSet(transaction, command);
            }
        }

        #region ExecuteNonQuery Methods
        /// <summary>
        /// Executes a DbCommand (that does not return a resultset) against the database.
        /// </summary>
        /// <remarks>
        /// If the DbCommand contains output parameters then they will contain the output value after execution.
        /// </remarks>
        /// <param name="transaction">The <see cref="DbTransaction"/> the command will participate in.</param>
        /// <param name="command">DbCommand to execute.</param>
        /// <returns>Number of rows affected.</returns>
        /// <summary>
        /// Executes a DbCommand (that does not return a resultset).
        /// </summary>
        /// <param name="command">DbCommand to execute.</param>
        /// <returns>Number of rows affected.</returns>

        /// <summary>
        /// Executes a DbCommand (that does not return a resultset).
        /// </summary>
        /// <param name="command">DbCommand to execute.</param>
        /// <returns>Number of rows affected.</returns>
        public int ExecuteNonQuery(DbCommand command)
        {

            return ExecuteNonQuery(null, command);
        }

        /// <summary>
        /// Unlike the other overloads, this one does not dispose the command, so the caller still
        /// owns it.
        /// </summary>
        public int ExecuteNonQuery(DbTransaction transaction, DbCommand command)
        {


            if (transaction != null)
            {
                command.Transaction = transaction;
            }
            return command.ExecuteNonQuery();
        }


        /// <summary>
        /// Sends the DbCommand.CommandText to the
        /// Connection and builds a DbDataReader.
        /// </summary>
        /// <param name="commandType">Type of command text.</param>
        /// <param name="commandText">command text.</param>
        /// <returns>Number of rows affected.</returns>
        public int ExecuteNonQuery(CommandType commandType, string commandText, params object[] parameterValues)
        {
            return ExecuteNonQuery(null, commandType, commandText, parameterValues);
        }
        /// <summary>
        /// Executes a DbCommand (that does not return a resultset) against a specified <see cref="DbTransaction"/>
        /// using the provided parameters.
        /// </summary>
        /// <param name="transaction">The <see cref="DbTransaction"/> to execute the command in.</param>
        /// <param name="commandType">Type of command text.</param>
        /// <param name="commandText">command text.</param>
        /// <returns>Number of rows affected.</returns>
        public int ExecuteNonQuery(DbTransaction transaction, CommandType commandType, string commandText, params object[] parameterValues)
        {
            using (DbCommand command = GetSqlCommand(commandType, commandText, parameterValues))
            {

                return ExecuteNonQuery(transaction, command);
            }
        }
        #endregion
        #region ExecuteReader Methods


        public IDataReader ExecuteReader(DbCommand command)
        {
            return ExecuteReader(null, command);
        }
        /// <summary>
        /// Creates Reader .
        /// </summary>
        /// <param name="transaction">transation</param>
        /// <param name="command">A DbCommand.</ </param>
        /// <returns>Reader</returns>
        public IDataReader ExecuteReader(DbTransaction transaction, DbCommand command)
        {
            // The command is left to the caller, who reads the returned reader first.
            if (transaction != null)
            {
                command.Transaction = transaction;
            }
            return command.ExecuteReader();
        }


        /// <summary>
        /// Sends the DbCommand.CommandText to the
        /// Connection and builds a DbDataReader.
        /// </summary>
        /// <param name="commandType">Type of command text.</param>
        /// <param name="commandText">command text.</param>
        /// <returns> A <see cref="IDataReader"/> object.</returns>
        public IDataReader ExecuteReader(CommandType commandType, string commandText, params object[] parameterValues)
        {
            return ExecuteReader(null, commandType, commandText, parameterValues);
        }

        public IDataReader ExecuteReader(DbTransaction transaction, CommandType commandType, string commandText, params object[] parameterValues)
        {
            DbCommand command = GetSqlCommand(commandType, commandText, parameterValues);
            return ExecuteReader(transaction, command);
        }
        #endregion

        #region ExecuteScalar Methods
        /// <summary>
        /// Executes the <see cref="DbCommand"/> and returns the results as an <see cref="object"/>.
        /// </summary>
        /// <param name="transaction">The <see cref="DbTransaction"/> that this command will execute within.</param>
        /// <param name="command">The <see cref="DbCommand"/> to execute.</param>
        /// <returns>The value of the first column of the first row of the resultset.</returns>
        /// <summary>
        /// Executes the <see cref="DbCommand"/> and returns the results as an <see cref="object"/>.
        /// </summary>
        /// <param name="command">The <see cref="DbCommand"/> to execute.</param>
        /// <returns>The value of the first column of the first row of the resultset.</returns>

        public object ExecuteScalar(DbCommand command)
        {

            return ExecuteScalar(null, command);

        }
        /// <summary>
        /// Executes the DbCommand and returns the results as an object.
        /// </summary>
        /// <param name="transaction">The Transaction that this command will execute within.</param>
        /// <param name="command">The DbCommand to execute.</param>
        /// <returns>The value of the first column of the first row of the resultset.</returns>
        public object ExecuteScalar(DbTransaction transaction, DbCommand command)
        {
            using (command)
            {
                if (transaction != null)
                {
                    command.Transaction = transaction;
                }
                return command.ExecuteScalar();
            }
        }

        /// <summary>
        /// Executes .
        /// </summary>
        /// <param name="commandType">Type of command text.</param>
        /// <param name="commandText">command text.</param>
        /// <param name="parameterValues">param values.</param>
        /// <returns>The query results.</returns>
        public object ExecuteScalar(CommandType commandType, string commandText, params object[] parameterValues)
        {
            return ExecuteScalar(null, commandType, commandText, parameterValues);
        }

        /// <summary>
        /// Executes a DbCommand that returns a Dataset.
        /// </summary>
        /// <param name="transaction">transaction .</param>
        /// <param name="commandType">Type of command text.</param>
        /// <param name="commandText">command text.</param>
        /// <param name="parameterValues">param values.</param>
        /// <returns>The query results.</returns>
        public object ExecuteScalar(DbTransaction transaction, CommandType commandType, string commandText, params object[] parameterValues)
        {
            using (DbCommand command = GetSqlCommand(commandType, commandText, parameterValues))
            {
                return ExecuteScalar(transaction, command);
            }
        }
        #endregion
        #endregion
    }
}
