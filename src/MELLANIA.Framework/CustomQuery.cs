using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.OleDb;

#pragma warning disable 1591

namespace MELLANIA.Framework
{
    /// <summary>
    /// SQL命令工具类
    /// </summary>
    public class CustomQuery : IDisposable
    {
        /// <summary>
        /// Transaction
        /// </summary>
        private DbTransaction m_trans;

        /// <summary>
        /// 数据库引擎
        /// </summary>
        private DatabaseEngine m_engine;

        /// <summary>
        /// 数据库命令
        /// </summary>
        private DbCommand m_command;

        /// <summary>
        /// SQL语句字符串生成器
        /// </summary>
        private StringBuilder m_sql;

        /// <summary>
        /// 构造
        /// </summary>
        public CustomQuery()
            : this(string.Empty)
        {
            //NOP
        }

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="commandText">执行语句</param>
        public CustomQuery(string commandText)
            : this(string.Empty, commandText)
        {
            //NOP
        }

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="commandType">命令类别</param>
        /// <param name="commandText">执行语句</param>
        public CustomQuery(CommandType commandType, string commandText)
            : this(string.Empty, commandType, commandText)
        {
            //NOP
        }

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="dbName">数据库连接名</param>
        /// <param name="commandText">执行语句</param>
        public CustomQuery(string dbName, string commandText)
            : this(dbName, CommandType.Text, commandText)
        {
            //NOP
        }

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="dbName">数据库连接名</param>
        /// <param name="commandType">命令类别</param>
        /// <param name="commandText">执行语句</param>
        public CustomQuery(string dbName, CommandType commandType, string commandText)
            : this(new DatabaseEngine(dbName), commandType, commandText)
        {
            //NOP
        }

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="trans">transaction</param>
        public CustomQuery(Transaction trans)
            : this(trans, CommandType.Text, string.Empty)
        {
            //NOP
        }

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="trans">transaction</param>
        /// <param name="commandText">执行语句</param>
        public CustomQuery(Transaction trans, string commandText)
            : this(trans, CommandType.Text, commandText)
        {
            //NOP
        }

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="trans">transaction</param>
        /// <param name="commandType">命令类别</param>
        /// <param name="commandText">执行语句</param>
        public CustomQuery(Transaction trans, CommandType commandType, string commandText)
            :this(trans.CurrentDataBaseEngine, commandType, commandText)
        {
            // This is set after the chained constructor has run, because that constructor always
            // resets m_trans to null. Assigning it earlier would be overwritten.
            m_trans = trans.CurrentTransaction;
        }

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="connection">connection</param>
        public CustomQuery(DataConnection connection)
            : this(connection, CommandType.Text, string.Empty)
        {
            //NOP
        }

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="connection">connection</param>
        /// <param name="commandText">执行语句</param>
        public CustomQuery(DataConnection connection, string commandText)
            : this(connection, CommandType.Text, commandText)
        {
            //NOP
        }

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="connection">connection</param>
        /// <param name="commandType">命令类别</param>
        /// <param name="commandText">执行语句</param>
        public CustomQuery(DataConnection connection, CommandType commandType, string commandText)
            :this(new DatabaseEngine(connection), commandType, commandText)
        {
            //NOP
        }

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="engine">DatabaseEngine</param>
        public CustomQuery(DatabaseEngine engine)
            : this(engine, CommandType.Text, string.Empty)
        {
            //NOP
        }

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="engine">DatabaseEngine</param>
        /// <param name="commandText">执行语句</param>
        public CustomQuery(DatabaseEngine engine, string commandText)
            : this(engine, CommandType.Text, commandText)
        {
            //NOP
        }

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="engine">DatabaseEngine</param>
        /// <param name="commandType">命令类别</param>
        /// <param name="commandText">执行语句</param>
        public CustomQuery(DatabaseEngine engine, CommandType commandType, string commandText)
        {
            m_engine = engine;
            m_trans = null;
            // Both null and empty text lead to an empty builder, so SQL can be built up later with
            // AppendSQL.
            if (string.IsNullOrEmpty(commandText))
            {
                m_sql = new StringBuilder();
                // The placeholder only keeps the engine from receiving an empty string. It never
                // reaches the database, because every Execute method overwrites CommandText with
                // the builder's contents first.
                commandText = "commandText is empty";
            }
            else
            {
                m_sql = new StringBuilder(commandText);
            }
            // The command type is fixed here, from the constructor argument. It can still be
            // changed later through the commandType property, since only the command text is
            // refreshed at execution time.
            if (commandType == CommandType.StoredProcedure)
                m_command = m_engine.GetStoredProcCommand(commandText);
            else
                m_command = m_engine.GetSqlStringCommand(commandText);
        }

        /// <summary>
        /// 创建CustomQuery对象
        /// </summary>
        /// <returns>CustomQuery对象</returns>
        public static CustomQuery CreateCustomQuery()
        {
            return new CustomQuery(new DatabaseEngine());
        }

        /// <summary>
        /// 创建CustomQuery对象
        /// </summary>
        /// <param name="engine">DatabaseEngine</param>
        /// <returns>CustomQuery对象</returns>
        public static CustomQuery CreateCustomQuery(DatabaseEngine engine)
        {
            return new CustomQuery(engine);
        }

        /// <summary>
        /// 创建CustomQuery对象
        /// </summary>
        /// <param name="trans">Transaction</param>
        /// <returns>CustomQuery对象</returns>
        public static CustomQuery CreateCustomQuery(Transaction trans)
        {
            // The new engine is only used when trans is null. Otherwise the transaction's own
            // engine takes its place.
            return CreateCustomQuery(trans, new DatabaseEngine());
        }

        /// <summary>
        /// 创建CustomQuery对象
        /// </summary>
        /// <param name="trans">Transaction</param>
        /// <param name="engine">DatabaseEngine</param>
        /// <returns>CustomQuery对象</returns>
        public static CustomQuery CreateCustomQuery(Transaction trans, DatabaseEngine engine)
        {
            // With no transaction, the given engine is used directly. With a transaction, the
            // engine argument is ignored and the transaction's own engine and transaction are used
            // instead, so commands join that transaction.
            if (trans == null)
                return new CustomQuery(engine);
            return new CustomQuery(trans);
        }

        /// <summary>
        /// 数据库类别
        /// </summary>
        public DataBaseType DBType
        {
            get 
            {
                return m_engine.DBType;
            }
        }

        /// <summary>
        /// 用于设置或者获取命令方式
        /// 默认为Text
        /// </summary>
        public CommandType commandType
        {
            // This reads and writes the command object directly. It is not stored separately, so
            // its value is the one in effect at execution time.
            get { return m_command.CommandType; }
            set { m_command.CommandType = value; }
        }

        /// <summary>
        /// 获得需要执行的命令文本 
        /// 1、字符串写法(适用于手动拼写SQL语句)
        /// <code>
        /// using System.Text;
        /// using MELLANIA.Framework;
        /// //写法：
        /// StringBuilder commandText = new StringBuilder();
        /// commandText.append("SELECT count(*) CNT ");
        /// commandText.append("  FROM more_log t ");
        /// //CustomQuery
        /// using (CustomQuery query = new CustomQuery(commandText.ToString()))
        /// {
        ///     query.ExecuteScalar();
        /// }
        /// </code>
        /// 2、参数化命令文本写法(防止SQL注入，对于和用户输入相关或者不确定的数据都需要使用)
        /// <code>
        /// using System.Data;
        /// using System.Text;
        /// using MELLANIA.Framework;
        /// //写法：
        /// StringBuilder commandText = new StringBuilder();
        /// commandText.append("SELECT count(*) CNT ");
        /// commandText.append("  FROM more_log t ");
        /// commandText.append(" WHERE t.log_id=" + m_engine.BuildParameterName("logId"));
        /// //CustomQuery
        /// using (CustomQuery query = new CustomQuery(commandText.ToString()))
        /// {
        ///     query.AddInParameter("logId", DbType.Int32);
        ///     query.SetParameterValue("logId", 100000016);
        ///     query.ExecuteScalar();
        /// }
        /// </code>
        /// </summary>
        public StringBuilder CommandText
        {
            get 
            {
                return m_sql; 
            }
            // Assigning null here makes every later AppendSQL, ClearSQL and Execute call fail with
            // a NullReferenceException.
            set 
            {
                m_sql = value; 
            }
        }

        /// <summary>
        /// 设置SQL语句
        /// </summary>
        /// <param name="sql">SQL</param>
        public void AppendSQL(string sql)
        {
            m_sql.Append(sql);
        }

        /// <summary>
        /// 清除SQL语句
        /// </summary>
        public void ClearSQL()
        {
            m_sql.Clear();
        }

        /// <summary>
        /// 向数据库命令添加输入参数
        /// </summary>
        /// <param name="name">parameter name</param>
        /// <param name="dbType">parameter DbType</param>
        public void AddInParameter(string name, DbType dbType)
        {
            m_engine.AddInParameter(m_command, name, dbType);
        }

        /// <summary>
        /// 向数据库命令添加输入参数
        /// </summary>
        /// <param name="name">parameter name</param>
        /// <param name="dbType">parameter DbType</param>
        /// <param name="value">value</param>
        public void AddInParameter(string name, DbType dbType, object value)
        {
            m_engine.AddInParameter(m_command, name, dbType, value);
        }

        /// <summary>
        /// 向数据库命令添加输入参数
        /// </summary>
        /// <param name="name">parameter name</param>
        /// <param name="dbType">parameter DbType</param>
        /// <param name="sourceColumn">sourceColumn</param>
        /// <param name="sourceVersion">DataRowVersion</param>
        public void AddInParameter(string name, DbType dbType, string sourceColumn, DataRowVersion sourceVersion)
        {
            m_engine.AddInParameter(m_command, name, dbType, sourceColumn, sourceVersion);
        }

        /// <summary>
        /// 向数据库命令添加输出参数
        /// </summary>
        /// <param name="name">parameter name</param>
        /// <param name="dbType">parameter DbType</param>
        /// <param name="size">parameter size</param>
        public void AddOutParameter(string name, DbType dbType, int size)
        {
            m_engine.AddOutParameter(m_command, name, dbType, size);
        }

        /// <summary>
        /// 向数据库命令添加参数
        /// </summary>
        /// <param name="name">parameter name</param>
        /// <param name="dbType">parameter DbType</param>
        /// <param name="direction">ParameterDirection</param>
        /// <param name="sourceColumn">sourceColumn</param>
        /// <param name="sourceVersion">DataRowVersion</param>
        /// <param name="value">value</param>
        public void AddParameter(string name, DbType dbType, ParameterDirection direction, string sourceColumn, DataRowVersion sourceVersion, object value)
        {
            m_engine.AddParameter(m_command, name, dbType, direction, sourceColumn, sourceVersion, value);
        }

        /// <summary>
        /// 向数据库命令添加参数
        /// </summary>
        /// <param name="name">parameter name</param>
        /// <param name="dbType">parameter DbType</param>
        /// <param name="size">parameter size</param>
        /// <param name="direction">ParameterDirection</param>
        /// <param name="nullLable">apply null is rull or not</param>
        /// <param name="precision">precision</param>
        /// <param name="scale">scale</param>
        /// <param name="sourceColumn">sourceColumn</param>
        /// <param name="sourceVersion">DataRowVersion</param>
        /// <param name="value">value</param>
        public void AddParameter(string name, DbType dbType, int size, ParameterDirection direction, bool nullLable, byte precision, byte scale, string sourceColumn, DataRowVersion sourceVersion, object value)
        {
            m_engine.AddParameter(m_command, name, dbType, size, direction, nullLable, precision, scale, sourceColumn, sourceVersion, value);
        }

        /// <summary>
        /// 构造参数名称
        /// </summary>
        /// <param name="name">参数名称</param>
        public string BuildParameterName(string name)
        {
            // The prefix or format comes from the engine. Building parameter names through it
            // keeps the placeholders in the SQL text consistent with the parameters added by name.
            return m_engine.BuildParameterName(name);
        }

        #region Parameters Value
        /// <summary>
        /// 获取传入参数的值
        /// </summary>
        /// <param name="name">参数名</param>
        /// <returns>参数值</returns>
        public object GetParameterValue(string name)
        {
            // For output parameters, read the value after one of the Execute methods has run.
            return m_engine.GetParameterValue(m_command, name);
        }

        /// <summary>
        /// 设置传入参数的值
        /// </summary>
        /// <param name="name">参数名</param>
        /// <param name="value">参数值</param>
        public void SetParameterValue(string name, object value)
        {
            // The parameter must already have been added under the same name, because the engine
            // looks it up on this command.
            m_engine.SetParameterValue(m_command, name, value);
        }

        #endregion

        #region Execute
        #region Dispose
        /// <summary>
        /// 释放
        /// </summary>
        public void Dispose()
        {
            // Only the command is disposed here. The engine and any shared transaction belong to
            // the caller and stay open.
            if(m_command != null)
                m_command.Dispose();
        }
        #endregion

        #region ExecuteDataSet
        /// <summary>
        /// 执行查询语句，并返回数据集
        /// </summary>
        /// <returns>DataSet</returns>
        public DataSet ExecuteDataSet()
        {
            // The command text is always reloaded from the builder here, so edits made through
            // AppendSQL, ClearSQL or the CommandText setter after construction take effect. Text
            // passed to the engine's command factory is replaced at this point.
            m_command.CommandText = m_sql.ToString();
            // A null m_trans means the engine runs the command on its own. Otherwise the command
            // runs inside the shared transaction.
            return m_trans == null ?
                    m_engine.ExecuteDataSet(m_command) :
                    m_engine.ExecuteDataSet(m_trans, m_command);
        }
        #endregion

        #region ExecuteDataTable
        /// <summary>
        /// 执行查询语句，并返回数据表
        /// </summary>
        /// <returns>DataTable</returns>
        public DataTable ExecuteDataTable()
        {
            m_command.CommandText = m_sql.ToString();
            using (DataSet ds = m_trans == null ? 
                                    m_engine.ExecuteDataSet(m_command) : 
                                    m_engine.ExecuteDataSet(m_trans, m_command))
            {
                if (ds != null && ds.Tables.Count > 0)
                {
                    // The DataSet is disposed when the using block ends, but the returned table is
                    // still reachable through this reference. When the result has no tables, or
                    // the engine returns null, an empty DataTable is returned instead of null.
                    return ds.Tables[0];
                }
            }
            return new DataTable();
        }
        #endregion

        #region ExecuteNonQuery
        /// <summary>
        /// 执行SQL语句，并返回所影响的行数
        /// </summary>
        /// <returns>影响的行数</returns>
        public int ExecuteNonQuery()
        {
            m_command.CommandText = m_sql.ToString();
            return m_trans == null ? 
                        m_engine.ExecuteNonQuery(m_command) : 
                        m_engine.ExecuteNonQuery(m_trans, m_command);
        }
        #endregion

        #region ExecuteReader
        /// <summary>
        /// 执行SQL查询语句，并返回IDataReader
        /// </summary>
        /// <returns>IDataReader</returns>
        public IDataReader ExecuteReader()
        {
            // The reader is returned open, and the caller must dispose it. Whether disposing it
            // also closes the connection depends on how the engine runs the reader.
            m_command.CommandText = m_sql.ToString();
            return m_trans == null ? 
                        m_engine.ExecuteReader(m_command) : 
                        m_engine.ExecuteReader(m_trans, m_command);
        }
        #endregion

        #region ExecuteScalar
        /// <summary>
        /// 执行SQL查询语句，并返回查询结果的第一行第一列的对象
        /// </summary>
        /// <returns>对象</returns>
        public object ExecuteScalar()
        {
            m_command.CommandText = m_sql.ToString();
            return m_trans == null ? 
                        m_engine.ExecuteScalar(m_command) : 
                        m_engine.ExecuteScalar(m_trans, m_command);
        }
        #endregion

        #region 通用拼写Select语句
        /// <summary>
        /// 通用拼写Select语句查询数据并填充对应类型
        /// </summary>
        /// <typeparam name="T">类型为TableMetadata</typeparam>
        /// <returns>指定类型List</returns>
        public List<T> Execute<T>() where T : TableMetadata
        {
            T t = Activator.CreateInstance<T>();
            List<T> datas = new List<T>();
            // Execution goes through ExecuteReader, so this runs inside the shared transaction
            // when one is set. Disposing the reader at the end of the using block also closes it
            // when SetValue throws.
            using (IDataReader reader = ExecuteReader())
            {
                while (reader.Read())
                {
                    t = Activator.CreateInstance<T>();
                    // A fresh instance is created for every row, so each list entry is a separate
                    // object. The instance created before the loop is never added, which means an
                    // empty result gives an empty list.
                    t.SetValue(reader);
                    datas.Add(t);
                }
                reader.Close();
            }
            return datas;
        }
        #endregion
        #endregion
    }
}
