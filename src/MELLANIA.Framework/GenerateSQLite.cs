using System;
using System.Collections.Generic;
using System.Text;
using System.Data.Common;

namespace MELLANIA.Framework
{
    /// <summary>
    /// SQLite数据库访问层共通方法生成器
    /// </summary>
    internal class GenerateSQLite : GenerateBase
    {
        /// <summary>
        /// Only what SQLite writes differently from the base is overridden: the parameter prefix,
        /// the row limit of a single-table select and the text join in LIKE conditions.
        /// </summary>
        public GenerateSQLite(DatabaseEngine engine)
            : base(engine)
        {
        }
        /// <summary>
        /// 数据库引擎类型
        /// </summary>
        public override DataBaseType DBType
        {
            get { return DataBaseType.SQLite; }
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
        /// 查询单表: SQLite has no TOP, so the count is written as LIMIT after the ORDER BY.
        /// </summary>
        public override DbCommand Select(string tableName, int topN, List<DataField> selectFields, QueryItemCollection query, OrderByItemCollection orderby)
        {
            DbCommand command = base.Select(tableName, -1, selectFields, query, orderby);
            if (topN > 0)
            {
                command.CommandText = command.CommandText + " LIMIT " + topN.ToString();
            }
            return command;
        }
        /// <summary>
        /// SQLite joins text with ||; + adds numbers, so the base's '%'+ @p +'%' would match nothing.
        /// </summary>
        public override string FormatQueryItem(QueryItem item, string parameterName, bool isShowTableName)
        {
            return base.FormatQueryItem(item, parameterName, isShowTableName).Replace("'%'+", "'%'||").Replace("+'%'", "||'%'");
        }
    }
}
