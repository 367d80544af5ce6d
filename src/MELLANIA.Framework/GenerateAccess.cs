using System;
using System.Collections.Generic;
using System.Text;
using System.Data.Common;

namespace MELLANIA.Framework
{
    /// <summary>
    /// 数据库访问层共通方法生成器
    /// </summary>
    internal class GenerateAccess : GenerateBase
    {
        /// <summary>
        /// The engine is handed to the base class, and the paging builders below use it through
        /// m_engine to create commands and their parameters.
        /// </summary>
        public GenerateAccess(DatabaseEngine engine)
            : base(engine)
        {
        }
        /// <summary>
        /// 数据库引擎类型
        /// </summary>
        public override DataBaseType DBType
        {
            get { return DataBaseType.ACCESS; }
        }
        /// <summary>
        /// 格式化Command参数名,生成SQLCommand对象时使用
        /// </summary>
        /// <param name="parameterName"></param>
        /// <returns></returns>
        public override string FormatParameterName(string parameterName)
        {
            return '@' + parameterName;
        }
        /// <summary>
        ///  查询指定页
        /// </summary>
        /// <param name="PrimaryKey">主键</param>
        /// <param name="selectFields">要查询的列</param>
        /// <param name="query"></param>
        /// <param name="orderby"></param>
        /// <returns></returns>
        public override DbCommand SelectByPage(string tableName, DataField PrimaryKey, List<DataField> selectFields, QueryItemCollection query, OrderByItemCollection orderby, int pageSize, int pageIndex)
        {

            if (string.IsNullOrEmpty(tableName)) throw new Exception("表名不能为空。");
            if (PrimaryKey == null) throw new Exception("必须指定主键。");
            // Adding the primary key last gives rows with equal sort values a fixed order, so the
            // inner and outer TOP sets line up. The caller's collection is left as it is.
            orderby = WithPrimaryKey(orderby, PrimaryKey);
            StringBuilder sql = new StringBuilder(" SELECT ");
            short paramIndex = 0;
            // If no select list is given, every column of the derived table is returned. The
            // columns are read from the derived table "tb", so no table name is written.
            if (selectFields == null || selectFields.Count <= 0)
            {
                sql.Append(" * ");
            }
            else
            {
                foreach (DataField df in selectFields)
                {
                    if (paramIndex != 0)
                    {
                        sql.Append(",");
                    }
                    sql.Append(FormatDataFieldString(df, false, false, false));
                    paramIndex++;
                }
            }
            // The command is created before the WHERE clauses are built so they can attach their
            // parameters to it. Its text is replaced with the full SQL at the end.
            DbCommand command = m_engine.GetSqlStringCommand(sql.ToString());
            // Parameter numbering restarts here and is shared by both WHERE clauses, so their
            // parameter names never clash.
            paramIndex = 1;

            // Example: pageSize 10 and pageIndex 3 give endRow 30 and startRow 20. Rows 21 to 30
            // are returned.
            int endRow = pageIndex * pageSize;
            int startRow = endRow - pageSize;
            sql.Append(" FROM (SELECT " + (endRow > 0 ? " TOP " + endRow.ToString() + " " : " ") + " * FROM [" + tableName + "] ");
            sql.Append(FormatQueryItemCollection(command, query, ref paramIndex, true, false));

            // A zero or negative endRow means no page was asked for. "1=0" then makes the outer set
            // empty, and it is joined with AND when a WHERE clause was already written.
            if (endRow <= 0)
            {
                if (query != null && query.Count > 0)
                    sql.Append(" AND 1=0 ");
                else
                    sql.Append(" WHERE 1=0 ");
            }
            sql.Append(FormatOrderBy(orderby, true));
            sql.Append(") as tb WHERE " + FormatDataFieldString(PrimaryKey, false, true) + " NOT IN(SELECT " + (startRow > 0 ? " TOP " + startRow.ToString() + " " : " ")
                + FormatDataFieldString(PrimaryKey, false, true) + " FROM [" + tableName + "] ");

            sql.Append(FormatQueryItemCollection(command, query, ref paramIndex, true, false));
            // On the first page startRow is 0. "1=0" makes the NOT IN list empty, so no rows are
            // excluded.
            if (startRow <= 0)
            {
                if (query != null && query.Count > 0)
                    sql.Append(" AND 1=0 ");
                else
                    sql.Append(" WHERE 1=0 ");
            }
            sql.Append(FormatOrderBy(orderby, true));
            sql.Append(")");
            command.CommandText = sql.ToString();
            return command;
        }
        /// <summary>
        /// This builds the same TOP / NOT IN paging over joined tables. The primary key's TableName
        /// is the base table of the FROM clause.
        /// </summary>
        public override DbCommand SelectMultiTableByPage(DataField PrimaryKey, List<DataField> selectFields, List<JoinItem> joinTables, QueryItemCollection query, OrderByItemCollection orderby, int pageSize, int pageIndex)
        {

            if (PrimaryKey == null) throw new Exception("必须指定主键。");
            orderby = WithPrimaryKey(orderby, PrimaryKey);
            StringBuilder sql = new StringBuilder(" SELECT ");
            StringBuilder fields_start = new StringBuilder();
            StringBuilder fields_end = new StringBuilder();
            StringBuilder tables = new StringBuilder();
            short paramIndex = 0;
            // Each field is written twice: once in full for the inner select, and once as the bare
            // bracketed name the derived table exposes. selectFields must not be null.
            foreach (DataField df in selectFields)
            {
                if (paramIndex > 0)
                {
                    fields_start.Append(",");
                    fields_end.Append(",");
                }
                fields_start.Append(FormatDataFieldString(df, false, false, false));
                fields_end.Append("[" + df.FieldName + "]");
                paramIndex++;
            }
            // The outer SELECT lists only bare names, because the columns are read from the
            // derived table "tb".
            sql.Append(fields_end.ToString());
            paramIndex = 0;
            DbCommand command = m_engine.GetSqlStringCommand(sql.ToString());
            // Join clauses are built once and reused in both subqueries. Any ON-clause parameters
            // are added to the command a single time.
            tables.Append(FormatTableName(PrimaryKey.TableName));
            foreach (JoinItem ji in joinTables)
            {
                tables.Append(FormatJoinOnQueryString(command, ji, ref paramIndex, true));
            }

            int endRow = pageIndex * pageSize;
            int startRow = endRow - pageSize;
            sql.Append(" FROM (SELECT " + (endRow > 0 ? " TOP " + endRow.ToString() + " " : " ") + " ");
            sql.Append(fields_start.ToString());
            sql.Append(" FROM ");
            sql.Append(tables.ToString());
            sql.Append(FormatQueryItemCollection(command, query, ref paramIndex, true));
            if (endRow <= 0)
            {
                if (query != null && query.Count > 0)
                    sql.Append(" AND 1=0 ");
                else
                    sql.Append(" WHERE 1=0 ");
            }
            sql.Append(FormatOrderBy(orderby, true));
            sql.Append(") as tb");
            // The NOT IN filter is added only after the first page. On page 1 the TOP set alone
            // already holds the wanted rows.
            if (startRow > 0)
            {
                sql.Append(" WHERE " + FormatDataFieldString(PrimaryKey, false, true) + " NOT IN(SELECT " + (startRow > 0 ? " TOP " + startRow.ToString() + " " : " ")
                    + FormatDataFieldString(PrimaryKey, true, true) + " FROM ");
                sql.Append(tables.ToString());
                sql.Append(FormatQueryItemCollection(command, query, ref paramIndex, true, true));
                sql.Append(FormatOrderBy(orderby, true));
                sql.Append(")");
            }
            command.CommandText = sql.ToString();
            return command;
        }
    }
}
