/*
 * Runs several commands on one connection inside a single DbTransaction taken from a
 * DatabaseEngine. The calls go in this order: construct, BeginTransaction (which opens the
 * engine's connection if needed), pass CurrentTransaction to commands, then Commit or Rollback,
 * both of which close the connection. Dispose releases the transaction, the connection and the
 * engine, including an engine handed to the constructor.
 */
using System;
using System.Data.Common;
using System.Data;
using System.CodeDom;

namespace MELLANIA.Framework
{
    public class Transaction:IDisposable
    {

        private DatabaseEngine m_engine;
        private DbConnection m_connection;
        private DbTransaction m_transaction;
        public DbTransaction CurrentTransaction
        {
            get { return m_transaction; }
        }
        public DatabaseEngine CurrentDataBaseEngine
        {
            get { return m_engine; }
        }

        #region 构造函数
        /// <summary>
        /// 准备开启事务处理的构造函数
        /// </summary>
        public Transaction()
        {
            m_engine = new DatabaseEngine();
        }
        public Transaction(string DBname)
        {
            m_engine = new DatabaseEngine(DBname);
        }
        /// <summary>
        /// 准备开启事务处理的构造函数
        /// </summary>
        public Transaction(DatabaseEngine engine)
        {
            m_engine = engine;
        }

        /// <summary>
        /// 准备开启事务处理的构造函数
        /// </summary>
        public Transaction(DataConnection connection)
        {
            m_engine = new DatabaseEngine(connection);
        }

        /// <summary>
        /// 析构函数
        /// </summary>
        ~Transaction()
        {
            Dispose(false);
        }
        #endregion
        #region 提交事务
        public void BeginTransaction()
        {
            // Takes the engine's CurrentConnection and opens it only when it is not already open.
            m_connection = m_engine.CurrentConnection;
            if (m_connection.State != ConnectionState.Open)
            {
                m_connection.Open();
            }
            m_transaction = m_connection.BeginTransaction();
        }
        public void BeginTransaction(IsolationLevel isolationLevel)
        {
            m_connection = m_engine.CurrentConnection;
            if (m_connection.State != ConnectionState.Open)
            {
                m_connection.Open();
            }
            m_transaction = m_connection.BeginTransaction(isolationLevel);
        }
        #endregion

        #region 提交
        public void Commit()
        {
            // Needs an earlier BeginTransaction; otherwise m_transaction is null and this call
            // throws.
            m_transaction.Commit();
            Close();
        }
        #endregion

        #region 回滚
        public void Rollback()
        {
            m_transaction.Rollback();
            Close();
        }
        #endregion
        #region 关闭事务，关闭事务链接
        public void Close()
        {
            // Closes the transaction's connection and then the stored one. The State checks skip
            // any that are already closed, so Close after Commit or Rollback makes no further
            // close calls.
            if (m_transaction != null && m_transaction.Connection!=null && m_transaction.Connection.State != ConnectionState.Closed)
            {
                m_transaction.Connection.Close();
            }
            if (m_connection != null && m_connection.State != ConnectionState.Closed)
            {
                m_connection.Close();
            }
        }
        #endregion
        #region IDisposable 成员

        private bool m_IsDisposed = false;
        /// <summary>
        /// m_IsDisposed takes the value of disposing, so only an explicit Dispose(true) marks the
        /// object, and later calls return at once. The finalizer's Dispose(false) releases nothing.
        /// </summary>
        public void Dispose(bool disposing)
        {
            if (m_IsDisposed) return;
            if (disposing)
            {
                //释放资源支持应用程序员显式调用
                if (m_transaction != null)
                {
                    m_transaction.Dispose();
                    m_transaction = null;
                }
                if (m_connection != null)
                {
                    m_connection.Dispose();
                    m_connection = null;
                }
                if (m_engine != null)
                {
                    // The engine is disposed even when it came from the caller, so it must not be
                    // used after this Transaction is disposed.
                    m_engine.Dispose();
                    m_engine = null;
                }
            }
            m_IsDisposed = disposing;
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        public void Dispose()
        {
            //释放资源
            Dispose(true);
            //通知垃圾回收器不用再调用析构函数
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
