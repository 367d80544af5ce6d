/*
 * Builds SQL Server style command text and parameters for inserts, updates, deletes, selects,
 * aggregates and TOP/NOT IN paging from field, condition, sort and join descriptions. Each public
 * builder first creates a DbCommand through the engine. It then grows a StringBuilder while the
 * Format helpers append bracketed names and register parameters on that command, and it assigns
 * the finished CommandText last. A short paramIndex passed by ref runs through nested and repeated
 * condition lists, so every numbered parameter in one command gets its own name. The joined
 * aggregate and joined paging builders also give repeated join tables a fixed prefix, may emit
 * WITH clauses, and write those new names back into the caller's join and field objects.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text;
namespace MELLANIA.Framework
{
    /// <summary>
    /// Almost every member is virtual, so a subclass can change quoting, parameter naming or a
    /// whole statement shape while reusing the rest. Instances hold no per-command state besides
    /// the engine, so one instance can build many commands, except where the join builders rename
    /// the caller's objects.
    /// </summary>
    internal class GenerateBase : IDisposable
    {
        /// <summary>
        /// Prefix for the CTE names and join aliases made for tables joined more than once.
        /// FormatJoinOnQueryString looks for this exact text inside an alias to decide whether ON
        /// fields must be redirected to that alias. The builders that create those aliases and that
        /// check must therefore use the same constant.
        /// </summary>
        private const string Key_WithTablePrefix = "MELLANIAWithTBL_";

        /// <summary>
        /// 引擎实例对象。
        /// </summary>
        protected DatabaseEngine m_engine = null;

        /// <summary>
        /// 构造函数。
        /// </summary>
        /// <param name="engine">数据库引擎</param>
        public GenerateBase(DatabaseEngine engine)
        {
            // The engine is stored as given. Every command, every parameter name and every
            // parameter added in this class goes through it.
            m_engine = engine;
        }
       
        /// <summary>
        /// 用于获取数据库类型属性的定义
        /// </summary>
        public virtual DataBaseType DBType
        {
            get
            {
                // The base reports MSSQL, which matches the square-bracket quoting, TOP and
                // Convert syntax written throughout this class. A subclass for another database
                // overrides this together with the formatting members.
                return DataBaseType.MSSQL;
            }
        }

        /// <summary>
        /// 格式化参数名称。
        /// </summary>
        /// <param name="index">参数序号</param>
        /// <returns>参数名称</returns>
        public virtual string FormatParameterName(short index)
        {
            // Positional parameters are named "MELLANIAParm" plus the index, and the engine adds
            // its own prefix. The index is a short, so numbering goes up to 32767.
            return FormatParameterName("MELLANIAParm" + index.ToString());
        }

        /// <summary>
        /// 格式化参数名称。
        /// </summary>
        /// <param name="parameterName">参数名名称</param>
        /// <returns>格式化后的参数名称</returns>
        public virtual string FormatParameterName(string parameterName)
        {
            // The engine turns the bare name into its own parameter form. Numbered names
            // (MELLANIAParm plus a number) and field-named parameters in Insert both pass through
            // here, so the form used in SQL text and the name given to AddInParameter always
            // match.
            return m_engine.BuildParameterName(parameterName);
        }

        /// <summary>
        /// 格式化表名
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <returns>格式化表名，返回正确的表名符号包装的格式。</returns>
        public virtual string FormatTableName(string tableName)
        {
            // The name is wrapped in brackets exactly as given, and the leading and trailing
            // spaces let callers join keywords to it without adding their own. Example: Orders
            // becomes " [Orders] ". This method also quotes column names in CTE column lists and
            // outer select lists.
            return " [" + tableName + "] ";
        }

        /// <summary>
        /// 格式化数据域
        /// </summary>
        /// <param name="field">数据域</param>
        /// <param name="isShowTableName">显示数据域所在表的表名。</param>
        /// <returns>数据域所在表的表名.数据域名称</returns>
        public virtual string FormatDataFieldString(DataField field, bool isShowTableName, bool isExpression)
        {
            // This three-flag overload never converts types, and its third argument is
            // isExpression, not needConvertType. Calls written as FormatDataFieldString(f, show,
            // true) across this class therefore produce a plain column with no alias, which is the
            // form used inside conditions, ORDER BY, GROUP BY and aggregates.
            return FormatDataFieldString(field, isShowTableName, false, isExpression);
        }

        /// <summary>
        /// 格式化数据域
        /// </summary>
        /// <param name="field">数据域</param>
        /// <param name="isShowTableName">显示数据域所在表的表名。</param>
        /// <param name="needConvertType">需要强制类型转换。</param>
        /// <returns>数据域所在表的表名.数据域名称</returns>
        public virtual string FormatDataFieldString(DataField field, bool isShowTableName, bool needConvertType, bool isExpression)
        {
            string result = string.Empty;

            if (isShowTableName)
            {
                String tableName = field.TableName;

                // A non-blank AnotherTableName replaces the real table name. This lets a field
                // point at a join alias or a CTE name instead of its own table, and the join
                // builders set it on the caller's fields for exactly that purpose.
                if (!string.IsNullOrWhiteSpace(field.AnotherTableName))
                {
                    tableName = field.AnotherTableName;
                }

                if (needConvertType)
                {
                    // In SQL Server, CONVERT to VARCHAR without a length yields at most 30
                    // characters, while the text form of a uniqueidentifier is 36 characters long,
                    // so Guid columns get an explicit VARCHAR(36).
                    if (field.FiledType == DbType.Guid)
                    {
                        result = " Convert( VARCHAR(36),[" + tableName + "].[" + field.FieldName + "]) ";
                    }
                    else
                    {
                        result = " Convert( VARCHAR,[" + tableName + "].[" + field.FieldName + "]) ";
                    }
                }
                else
                {
                    // Example: field Id of table Users, with AnotherTableName U, gives " [U].[Id]
                    // ". Without table names it gives " [Id] ".
                    result = " [" + tableName + "].[" + field.FieldName + "] ";
                }
            }
            else
            {
                if (needConvertType)
                {
                    if (field.FiledType == DbType.Guid)
                    {
                        result = " Convert( VARCHAR(36),[" + field.FieldName + "]) ";
                    }
                    else
                    {
                        result = " Convert( VARCHAR,[" + field.FieldName + "]) ";
                    }
                }
                else
                {
                    result = " [" + field.FieldName + "] ";
                }
            }

            // Only select lists get the column alias. Expressions such as conditions, sort keys
            // and group keys leave it out, because an "as" clause is not valid there. Example with
            // alias UserId in a select list: " [U].[Id]  as [UserId]".
            if (!isExpression && !string.IsNullOrWhiteSpace(field.AnotherName))
            {

                result = result + " as [" + field.AnotherName + "]";

            }

            return result;
        }

        /// <summary>
        /// Variant for comparing two columns. The value argument is the opposite side of the
        /// comparison and only decides the conversion width. If either side is a Guid, this side
        /// becomes VARCHAR(36). FormatQueryItem calls it twice with the roles swapped, so both
        /// operands of a Guid-to-other comparison convert to the same width.
        /// </summary>
        public virtual string FormatDataFieldString(DataField field, bool isShowTableName, bool needConvertType, DataField value, bool isExpression)
        {
            string result = string.Empty;

            if (isShowTableName)
            {
                String tableName = field.TableName;

                if (!string.IsNullOrWhiteSpace(field.AnotherTableName))
                {
                    tableName = field.AnotherTableName;
                }

                if (needConvertType)
                {
                    if (field.FiledType == DbType.Guid)
                    {
                        result = " Convert( VARCHAR(36),[" + tableName + "].[" + field.FieldName + "]) ";
                    }
                    else
                    {
                        // The partner's type is checked as well, so a text column compared with a
                        // Guid column is also widened to 36 characters rather than the default
                        // VARCHAR width.
                        if (value.FiledType == DbType.Guid)
                        {
                            result = " Convert( VARCHAR(36),[" + tableName + "].[" + field.FieldName + "]) ";
                        }
                        else
                        {
                            result = " Convert( VARCHAR,[" + tableName + "].[" + field.FieldName + "]) ";
                        }
                    }
                }
                else
                {
                    result = " [" + tableName + "].[" + field.FieldName + "] ";
                }
            }
            else
            {
                if (needConvertType)
                {
                    if (field.FiledType == DbType.Guid)
                    {
                        result = " Convert( VARCHAR(36),[" + field.FieldName + "]) ";
                    }
                    else
                    {
                        if (value.FiledType == DbType.Guid)
                        {
                            result = " Convert( VARCHAR(36),[" + field.FieldName + "]) ";
                        }
                        else
                        {
                            result = " Convert( VARCHAR,[" + field.FieldName + "]) ";
                        }
                    }
                }
                else
                {
                    result = " [" + field.FieldName + "] ";
                }
            }

            if (!isExpression && !string.IsNullOrWhiteSpace(field.AnotherName))
            {
                result = result + " as [" + field.AnotherName + "]";
            }

            return result;
        }

        /// <summary>
        /// 格式化查询项。
        /// </summary>
        /// <param name="item">查询项</param>
        /// <param name="parameterName">参数名称。</param>
        /// <returns>查询安排语句</returns>
        public string FormatQueryItem(QueryItem item, string parameterName)
        {
            return FormatQueryItem(item, parameterName, false);
        }

        /// <summary>
        /// 格式化查询项。
        /// </summary>
        /// <param name="item">查询项</param>
        /// <param name="parameterName">参数名称。</param>
        /// <param name="isShowTableName">是否显示包装表名</param>
        /// <returns>查询安排语句</returns>
        public virtual string FormatQueryItem(QueryItem item, string parameterName, bool isShowTableName)
        {
            bool needConvertType;

            // Value items compare the column with a single named parameter. The column goes
            // through the no-alias, no-conversion overload, and the parameter's DbType is chosen
            // later by FormatQueryItemCollection.
            if (item.Category == ValueCategory.Value)
            {
                if (item.Operation == Operator.Equal)
                {
                    return FormatDataFieldString(item.Field, isShowTableName, true) + "=" + parameterName;
                }
                else if (item.Operation == Operator.Differf)
                {
                    return FormatDataFieldString(item.Field, isShowTableName, true) + "<>" + parameterName;
                }
                else if (item.Operation == Operator.High)
                {
                    return FormatDataFieldString(item.Field, isShowTableName, true) + ">" + parameterName;
                }
                else if (item.Operation == Operator.HighEqual)
                {
                    return FormatDataFieldString(item.Field, isShowTableName, true) + ">=" + parameterName;
                }
                else if (item.Operation == Operator.Small)
                {
                    return FormatDataFieldString(item.Field, isShowTableName, true) + "<" + parameterName;
                }
                else if (item.Operation == Operator.SmallEqual)
                {
                    return FormatDataFieldString(item.Field, isShowTableName, true) + "<=" + parameterName;
                }
                else if (item.Operation == Operator.Like)
                {
                    return FormatDataFieldString(item.Field, isShowTableName, true) + " LIKE '%'+ " + parameterName + " +'%'";
                }
                else if (item.Operation == Operator.NotLike)
                {
                    return FormatDataFieldString(item.Field, isShowTableName, true) + " Not LIKE '%'+ " + parameterName + " +'%'";
                }
                else if (item.Operation == Operator.LikeStart)
                {
                    // LikeStart puts the wildcard before the value, so the column matches when it
                    // ends with the value (abc matches xabc). LikeEnd below puts it after the
                    // value, so abc matches abcx. The NotLike variants mirror these two.
                    return FormatDataFieldString(item.Field, isShowTableName, true) + " LIKE '%'+ " + parameterName;
                }
                else if (item.Operation == Operator.LikeEnd)
                {
                    return FormatDataFieldString(item.Field, isShowTableName, true) + " LIKE " + parameterName + " +'%'";
                }
                else if (item.Operation == Operator.NotLikeStart)
                {
                    return FormatDataFieldString(item.Field, isShowTableName, true) + " Not LIKE '%'+ " + parameterName;
                }
                else if (item.Operation == Operator.NotLikeEnd)
                {
                    return FormatDataFieldString(item.Field, isShowTableName, true) + " Not LIKE " + parameterName + " +'%'";
                }
                else if (item.Operation == Operator.IsNull)
                {
                    // Null tests do not use parameterName. FormatQueryItemCollection still
                    // advances the index for them but registers no parameter.
                    return FormatDataFieldString(item.Field, isShowTableName, true) + " IS NULL ";
                }
                else if (item.Operation == Operator.IsNotNull)
                {
                    return FormatDataFieldString(item.Field, isShowTableName, true) + " IS NOT NULL ";
                }
            }
            else
            {
                // For column-to-column items both sides are converted to VARCHAR only when the two
                // declared DbTypes differ, and columns of equal type compare natively. Example:
                // Int32 against String gives " Convert( VARCHAR,[A].[x]) = Convert(
                // VARCHAR,[B].[y]) ", and both sides are written with isExpression true, so
                // neither carries an alias.
                needConvertType = item.Field.FiledType != item.ValueField.FiledType;
                if (item.Operation == Operator.Equal)
                {
                    return FormatDataFieldString(item.Field, isShowTableName, needConvertType, item.ValueField, true) + "=" + FormatDataFieldString(item.ValueField, isShowTableName, needConvertType, item.Field, true);
                }
                else if (item.Operation == Operator.Differf)
                {
                    return FormatDataFieldString(item.Field, isShowTableName, needConvertType, item.ValueField, true) + "<>" + FormatDataFieldString(item.ValueField, isShowTableName, needConvertType, item.Field, true);
                }
                else if (item.Operation == Operator.High)
                {
                    return FormatDataFieldString(item.Field, isShowTableName, needConvertType, item.ValueField, true) + ">" + FormatDataFieldString(item.ValueField, isShowTableName, needConvertType, item.Field, true);
                }
                else if (item.Operation == Operator.HighEqual)
                {
                    return FormatDataFieldString(item.Field, isShowTableName, needConvertType, item.ValueField, true) + ">=" + FormatDataFieldString(item.ValueField, isShowTableName, needConvertType, item.Field, true);
                }
                else if (item.Operation == Operator.Small)
                {
                    return FormatDataFieldString(item.Field, isShowTableName, needConvertType, item.ValueField, true) + "<" + FormatDataFieldString(item.ValueField, isShowTableName, needConvertType, item.Field, true);
                }
                else if (item.Operation == Operator.SmallEqual)
                {
                    return FormatDataFieldString(item.Field, isShowTableName, needConvertType, item.ValueField, true) + "<=" + FormatDataFieldString(item.ValueField, isShowTableName, needConvertType, item.Field, true);
                }
                else if (item.Operation == Operator.Like)
                {
                    // A LIKE between two columns uses the second column's value as the pattern
                    // fragment, with the same % placement as the parameter forms above. No
                    // parameter is involved, so no LIKE parameter is added for these items.
                    return FormatDataFieldString(item.Field, isShowTableName, needConvertType, item.ValueField, true) + " LIKE '%'+ " + FormatDataFieldString(item.ValueField, isShowTableName, needConvertType, item.Field, true) + " +'%'";
                }
                else if (item.Operation == Operator.NotLike)
                {
                    return FormatDataFieldString(item.Field, isShowTableName, needConvertType, item.ValueField, true) + " Not LIKE '%'+ " + FormatDataFieldString(item.ValueField, isShowTableName, needConvertType, item.Field, true) + " +'%'";
                }
                else if (item.Operation == Operator.LikeStart)
                {
                    return FormatDataFieldString(item.Field, isShowTableName, needConvertType, item.ValueField, true) + " LIKE '%'+ " + FormatDataFieldString(item.ValueField, isShowTableName, needConvertType, item.Field, true);
                }
                else if (item.Operation == Operator.LikeEnd)
                {
                    return FormatDataFieldString(item.Field, isShowTableName, needConvertType, item.ValueField, true) + " LIKE " + FormatDataFieldString(item.ValueField, isShowTableName, needConvertType, item.Field, true) + " +'%'";
                }
                else if (item.Operation == Operator.NotLikeStart)
                {
                    return FormatDataFieldString(item.Field, isShowTableName, needConvertType, item.ValueField, true) + " Not LIKE '%'+ " + FormatDataFieldString(item.ValueField, isShowTableName, needConvertType, item.Field, true);
                }
                else if (item.Operation == Operator.NotLikeEnd)
                {
                    return FormatDataFieldString(item.Field, isShowTableName, needConvertType, item.ValueField, true) + " Not LIKE " + FormatDataFieldString(item.ValueField, isShowTableName, needConvertType, item.Field, true) + " +'%'";
                }
                else if (item.Operation == Operator.IsNull)
                {
                    // Null tests look only at Field, and ValueField is ignored even for column
                    // items.
                    return FormatDataFieldString(item.Field, isShowTableName, true) + " IS NULL ";
                }
                else if (item.Operation == Operator.IsNotNull)
                {
                    return FormatDataFieldString(item.Field, isShowTableName, true) + " IS NOT NULL ";
                }
            }

            // Reached when Operation matches none of the branches in its category. The message
            // says the operator is not recognised.
            throw new Exception("不可识别的运算符。");
        }

        /// <summary>
        /// 格式化查询项集合。
        /// </summary>
        /// <param name="command">dbcommand</param>
        /// <param name="query">查询字段集合</param>
        /// <param name="isAppendWhere">是否附加Where语句。</param>
        /// <returns>查询语句</returns>
        public string FormatQueryItemCollection(DbCommand command, QueryItemCollection query, bool isAppendWhere)
        {
            return FormatQueryItemCollection(command, query, isAppendWhere, true);
        }

        /// <summary>
        /// 格式化查询项集合。
        /// </summary>
        /// <param name="command">DataAccessService</param>
        /// <param name="query">查询字段集合</param>
        /// <param name="isAppendWhere">是否附加Where语句。</param>
        /// <param name="isShowTable">是否显示包装表名</param>
        /// <returns>查询语句</returns>
        public string FormatQueryItemCollection(DbCommand command, QueryItemCollection query, bool isAppendWhere, bool isShowTable)
        {
            // Numbering starts at 1, and the ref overload advances the index before each item, so
            // the first condition parameter is number 2. Example: two conditions use MELLANIAParm2
            // and MELLANIAParm3 before the engine formats the names.
            short paramIndex = 1;
            return FormatQueryItemCollection(command, query, ref paramIndex, isAppendWhere, isShowTable);
        }

        /// <summary>
        /// 格式化查询项集合。
        /// </summary>
        /// <param name="command">DataAccessService</param>
        /// <param name="query">查询字段集合</param>
        /// <param name="isAppendWhere">是否附加Where语句。</param>
        /// <returns>查询语句</returns>
        public string FormatQueryItemCollection(DbCommand command, QueryItemCollection query, ref short paramIndex, bool isAppendWhere)
        {
            return FormatQueryItemCollection(command, query, ref paramIndex, isAppendWhere, true);
        }

        /// <summary>
        /// 格式化查询项集合。
        /// </summary>
        /// <param name="command">DataAccessService</param>
        /// <param name="query">查询字段集合</param>
        /// <param name="isAppendWhere">是否附加Where语句。</param>
        /// <param name="isShowTable">是否显示包装表名</param>
        /// <returns>查询语句</returns>
        public string FormatQueryItemCollection(DbCommand command, QueryItemCollection query, ref short paramIndex, bool isAppendWhere, bool isShowTable)
        {
            // A null or empty collection returns an empty string, so no WHERE keyword is written
            // and callers can append the result without checking first.
            if (query == null || query.Count <= 0) return string.Empty;

            StringBuilder result = new StringBuilder();

            // Join ON clauses and nested child groups pass false because they supply their own
            // keyword or parentheses.
            if (isAppendWhere)
                result.Append(" WHERE ");

            int index = 0;

            foreach (QueryItem item in query)
            {
                // The index advances before it is used, so it belongs to this item even when no
                // parameter is registered, as with null tests and column comparisons. The
                // numbering can have gaps, but names are never reused within one command as long
                // as the same counter is passed along.
                paramIndex++;

                // The first item's Nexus is not written. Each later item's Nexus joins it to the
                // item before. Example: items a and b, with OR as b's Nexus, give a OR b.
                if (index > 0)
                    result.Append(" " + item.Nexus + " ");

                result.Append(FormatQueryItem(item, FormatParameterName(paramIndex), isShowTable) + " ");

                if (item.Operation != Operator.IsNotNull && item.Operation != Operator.IsNull)
                {
                    // LIKE parameters are always bound as DbType.String, whatever the column type,
                    // because the SQL concatenates them with '%' string literals.
                    if (item.Operation == Operator.Like || item.Operation == Operator.LikeEnd || item.Operation == Operator.LikeStart || item.Operation == Operator.NotLike || item.Operation == Operator.NotLikeEnd || item.Operation == Operator.NotLikeStart)
                    {
                        if (item.Category == ValueCategory.Value)
                        {
                            m_engine.AddInParameter(command, FormatParameterName(paramIndex)
                            , DbType.String
                            , item.Value);
                        }
                    }
                    else
                    {
                        // Other comparisons bind the value with the column's own DbType.
                        // Column-to-column items register nothing, because their text names no
                        // parameter.
                        if (item.Category == ValueCategory.Value)
                            m_engine.AddInParameter(command, FormatParameterName(paramIndex)
                                , item.Field.FiledType
                                , item.Value);
                    }
                }

                // A child group is written right after its parent item, prefixed by the group's
                // AppendNexus and wrapped in parentheses. It shares paramIndex, so nested numbers
                // continue. Example from a start of 1, with AND as AppendNexus and OR as c's
                // Nexus: parent a with children b and c gives a=<2> AND (b=<3> OR c=<4>).
                if (item.ChildQuery != null && item.ChildQuery.Count > 0)
                    result.Append(item.ChildQuery.AppendNexus + " (" + FormatQueryItemCollection(command, item.ChildQuery, ref paramIndex, false, isShowTable) + ") ");

                index++;
            }

            return result.ToString();
        }

        /// <summary>
        /// 格式化排序列表
        /// </summary>
        /// <param name="orderby">排序列表</param>
        /// <param name="isAppendOrderBy">是否附加 orderby (orderby是否包含ｏｒｄｅｒｂｙ)</param>
        /// <returns>排序</returns>
        public string FormatOrderBy(OrderByItemCollection orderby, bool isAppendOrderBy)
        {
            return FormatOrderBy(orderby, isAppendOrderBy, true);
        }

        /// <summary>
        /// 格式化排序列表
        /// </summary>
        /// <param name="orderby">排序列表</param>
        /// <param name="isAppendOrderBy">是否附加 orderby (orderby是否包含ｏｒｄｅｒｂｙ)</param>
        /// <param name="isShowTableName">是否显示包装表名</param>
        /// <returns>排序</returns>
        public string FormatOrderBy(OrderByItemCollection orderby, bool isAppendOrderBy, bool isShowTableName)
        {
            // A null or empty list returns empty text, so no ORDER BY keyword is written.
            if (orderby == null || orderby.Count <= 0) return string.Empty;

            StringBuilder result = new StringBuilder();

            if (isAppendOrderBy)
                result.Append(" ORDER BY ");

            int index = 0;
            foreach (OrderByItem item in orderby)
            {
                // Items are comma-separated in list order, and that order is their sort priority.
                if (index > 0)
                    result.Append(",");

                result.Append(FormatOrderByItem(item, isShowTableName));

                index++;
            }

            return result.ToString();
        }

        /// <summary>
        /// A copy of the sort list with the primary key appended last, unless the list already
        /// sorts by it. The paging builders use it so that the key is never listed twice and the
        /// caller's collection is not changed.
        /// </summary>
        protected OrderByItemCollection WithPrimaryKey(OrderByItemCollection orderby, DataField PrimaryKey)
        {
            OrderByItemCollection result = new OrderByItemCollection();
            bool hasKey = false;
            if (orderby != null)
            {
                foreach (OrderByItem item in orderby)
                {
                    // Once any item matches, hasKey stays true, so later items cannot reset it.
                    hasKey = hasKey || (item.Field.TableName == PrimaryKey.TableName && item.Field.FieldName == PrimaryKey.FieldName);
                }
                result.Add(orderby);
            }
            // With a null input the result holds only the primary key item.
            if (!hasKey)
                result.Add(new OrderByItem(PrimaryKey));
            return result;
        }

        /// <summary>
        /// 格式化排序项
        /// </summary>
        /// <param name="item">排序项</param>
        /// <returns>排序项字符串</returns>
        public string FormatOrderByItem(OrderByItem item)
        {
            return FormatOrderByItem(item, false);
        }

        /// <summary>
        /// 格式化排序项
        /// </summary>
        /// <param name="item">排序项</param>
        /// <param name="isShowTableName">是否显示包装表名</param>
        /// <returns>排序项字符串</returns>
        public virtual string FormatOrderByItem(OrderByItem item, bool isShowTableName)
        {
            // The column is written as an expression, with no alias and no conversion, and its
            // text already ends in a space. The text of item.Value follows it directly, so that
            // text must be valid SQL after a column in an ORDER BY list.
            return FormatDataFieldString(item.Field, isShowTableName, true) + item.Value.ToString();
        }

        /// <summary>
        /// 格式化分组依据。
        /// </summary>
        /// <param name="item">查询项</param>
        /// <returns>查询安排语句</returns>
        public string FormatGroupByItem(DataField item)
        {
            return FormatGroupByItem(item, false);
        }

        /// <summary>
        /// 格式化分组依据。
        /// </summary>
        /// <param name="item">查询项</param>
        /// <param name="isShowTableName">是否显示包装表名</param>
        /// <returns>查询安排语句</returns>
        public virtual string FormatGroupByItem(DataField item, bool isShowTableName)
        {
            // GROUP BY keys use the expression form, so a field's select alias never appears in
            // the grouping.
            return FormatDataFieldString(item, isShowTableName, true);
        }

        /// <summary>
        /// 格式化更新项
        /// </summary>
        /// <param name="item">更新项</param>
        /// <param name="parameterName">参数名</param>
        /// <returns>更新语句</returns>
        public string FormatUpdateItem(UpdateItem item, string parameterName)
        {
            return FormatUpdateItem(item, parameterName, false);
        }

        /// <summary>
        /// 格式化更新项
        /// </summary>
        /// <param name="item">更新项</param>
        /// <param name="parameterName">参数名</param>
        /// <param name="isShowTableName">是否显示包装表名</param>
        /// <returns>更新语句</returns>
        public virtual string FormatUpdateItem(UpdateItem item, string parameterName, bool isShowTableName)
        {
            // Value items assign from the supplied parameter name. Column items copy one column
            // into another, written without type conversion.
            if (item.Category == ValueCategory.Value)
                return FormatDataFieldString(item.Field, isShowTableName, true) + "=" + parameterName;
            else
                return FormatDataFieldString(item.Field, isShowTableName, true) + "=" + FormatDataFieldString(item.ValueField, isShowTableName, true);
        }

        /// <summary>
        /// 格式化更新项差值语句
        /// </summary>
        /// <param name="command">DbCommand</param>
        /// <param name="updateFields">更新项集合</param>
        /// <returns>更新语句</returns>
        public virtual string FormatUpdate(DbCommand command, UpdateItemCollection updateFields, ref short paramIndex, bool isAppendSet, bool isShowTable)
        {
            // A null or empty list returns empty text, so the statement carries no SET part.
            if (updateFields == null || updateFields.Count <= 0) return string.Empty;

            StringBuilder result = new StringBuilder();

            if (isAppendSet)
                result.Append(" SET ");

            int index = 0;
            foreach (UpdateItem item in updateFields)
            {
                // Identity fields are skipped entirely and do not use up a parameter number.
                if (!item.Field.IsIdentity)
                {
                    if (index > 0)
                        result.Append(",");

                    // Unlike condition lists, the index is used before it is advanced. With
                    // paramIndex starting at 1, the SET parameters are numbered 1, 2, and so on,
                    // and on return paramIndex is one past the last number used. Columns here are
                    // written without table names.
                    result.Append(FormatUpdateItem(item, FormatParameterName(paramIndex)));

                    // Column-to-column updates still use up an index but register no parameter.
                    if (item.Category == ValueCategory.Value)
                        m_engine.AddInParameter(command, FormatParameterName(paramIndex), item.Field.FiledType, item.Value);

                    paramIndex++;
                    index++;
                }
            }

            return result.ToString();
        }

        /// <summary>
        /// 格式化数据域关系(inner left right out cross 枚举)
        /// </summary>
        /// <param name="category">数据域关系(inner left right out cross 枚举)</param>
        /// <returns>数据域关系(inner left right out cross 枚举)格式化后的字符</returns>
        public virtual string FormatJoinCategory(JoinCategory category)
        {
            // Categories other than inner, left and right fall back to a plain JOIN, which SQL
            // Server treats as an inner join.
            if (category == JoinCategory.InnerJoin)
                return " INNER JOIN ";
            else if (category == JoinCategory.LeftJoin)
                return " LEFT JOIN ";
            else if (category == JoinCategory.RightJoin)
                return " RIGHT JOIN ";
            else
                return " JOIN ";
        }

        /// <summary>
        /// 格式化单个表查询链接语句
        /// </summary>
        /// <param name="command">DbCommand</param>
        /// <param name="join">数据域节点(包含数据域关系等信息)</param>
        /// <param name="paramIndex">参数引索</param>
        /// <param name="isShowTable">是否表名</param>
        /// <returns>单个表查询链接语句</returns>
        public virtual string FormatJoinOnQueryString(DbCommand command, JoinItem join, ref short paramIndex, bool isShowTable)
        {
            StringBuilder result = new StringBuilder();

            result.Append(FormatJoinCategory(join.Category));
            // The output has the form " INNER JOIN [B] as [Bx] ON ...". Without an alias the as
            // part is left out, and without ON items the ON part is left out too.
            result.Append(FormatTableName(join.JoinTable));

            if (!string.IsNullOrWhiteSpace(join.AnotherName))
            {
                result.Append(" as " + FormatTableName(join.AnotherName));

                if (join.On != null && join.On.Count > 0)
                {
                    foreach (QueryItem item in join.On)
                    {
                        // The ON fields are the caller's objects, so this assignment persists
                        // after the call. Only Field is redirected, not ValueField, and only when
                        // the alias contains both the field's table name and the prefix, as the
                        // aliases made by the repeated-table logic do. Example: alias
                        // MELLANIAWithTBL_A1 and field table A give [MELLANIAWithTBL_A1].[col] in
                        // the ON clause.
                        if (join.AnotherName.Contains(item.Field.TableName) && join.AnotherName.Contains(Key_WithTablePrefix))
                        {
                            item.Field.AnotherTableName = join.AnotherName;
                        }
                    }

                    result.Append(" ON ");
                    // The ON list shares the caller's paramIndex, so its parameters cannot collide
                    // with those of earlier joins or of the WHERE clause that follows.
                    result.Append(FormatQueryItemCollection(command, join.On, ref paramIndex, false, isShowTable));
                }
            }
            else
            {
                // Without an alias the ON fields keep whatever AnotherTableName they already
                // carry, including one set by an earlier call.
                if (join.On != null && join.On.Count > 0)
                {
                    result.Append(" ON ");
                    result.Append(FormatQueryItemCollection(command, join.On, ref paramIndex, false, isShowTable));
                }
            }

            return result.ToString();
        }

        /// <summary>
        /// 插入实体命令组装。
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="insertFields">插入的数据域清单</param>
        /// <returns>DbCommand</returns>
        public virtual DbCommand Insert(string tableName, List<DataFieldValue> insertFields)
        {
            // The list is checked before the table name, so an empty list with an empty name
            // reports the list.
            if (insertFields == null || insertFields.Count <= 0)
                throw new Exception("插入数据清单不可为空。");

            if (string.IsNullOrEmpty(tableName))
                throw new Exception("表名不能为空。");

            StringBuilder result = new StringBuilder(" INSERT INTO " + FormatTableName(tableName) + " (");
            StringBuilder builderValues = new StringBuilder(" VALUES(");
            // The command is created before the text is complete because AddInParameter needs it.
            // CommandText is overwritten with the finished statement at the end.
            DbCommand command = m_engine.GetSqlStringCommand(result.ToString());

            short index = 0;
            foreach (DataFieldValue item in insertFields)
            {
                // Identity columns are left for the database to fill and get neither a column
                // entry nor a parameter.
                if (!item.Field.IsIdentity)
                {
                    if (index > 0)
                    {
                        result.Append(",");
                        builderValues.Append(",");
                    }

                    result.Append(FormatDataFieldString(item.Field, false, true));
                    // Parameters here are named after the field rather than numbered. Field names
                    // in the list must therefore be distinct, or two values would compete for one
                    // parameter name.
                    builderValues.Append(FormatParameterName(item.Field.FieldName));
                    m_engine.AddInParameter(command, FormatParameterName(item.Field.FieldName), item.Field.FiledType, item.Value);

                    index++;
                }
            }

            // Example: fields Name and Age give INSERT INTO [T] ( [Name] , [Age] )
            // VALUES(<Name>,<Age>), where each value is the engine's parameter form of the field
            // name.
            result.Append(")" + builderValues.ToString() + ") ");
            command.CommandText = result.ToString();
            return command;
        }

        /// <summary>
        /// 更新实体命令组装(简易更新操作)
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="updateFields">更新数据域字典清单。</param>
        /// <param name="query">查询清单</param>
        /// <returns>DbCommand</returns>
        public virtual DbCommand Update(string tableName, UpdateItemCollection updateFields, QueryItemCollection query)
        {
            if (string.IsNullOrEmpty(tableName))
                throw new Exception("表名不能为空。");

            // Only null is rejected. An empty collection gets through and produces no SET text.
            if (updateFields == null)
                throw new Exception("更新字段列表不能为空。");

            StringBuilder result = new StringBuilder(" UPDATE " + FormatTableName(tableName) + " ");
            DbCommand command = m_engine.GetSqlStringCommand(result.ToString());
            // Numbering starts at 1 for SET and continues into WHERE. Example: two SET values use
            // 1 and 2 and leave paramIndex at 3, so the first condition, which advances first,
            // gets 4.
            short paramIndex = 1;
            // Both parts pass false for table names, which matches a single-table UPDATE.
            result.Append(FormatUpdate(command, updateFields, ref paramIndex, true, false));
            result.Append(FormatQueryItemCollection(command, query, ref paramIndex, true, false));
            command.CommandText = result.ToString();
            return command;
        }

        /// <summary>
        /// 通用更新
        /// </summary>
        /// <typeparam name="T">实体类</typeparam>
        /// <param name="metadata">实体</param>
        /// <returns>DbCommand</returns>
        public virtual DbCommand Update<T>(T metadata) where T : TableMetadata
        {
            if (metadata == null)
                throw new Exception("实体不可为NULL");

            QueryItemCollection query = new QueryItemCollection();
            UpdateItemCollection update = new UpdateItemCollection();
            foreach (DataFieldValue dfv in metadata.GetFieldsValue())
            {
                // Primary key fields become equality conditions. Every other field, identity
                // fields included, becomes an UpdateItem, and FormatUpdate drops the identity ones
                // later. An entity with no key field gets an empty condition list and therefore no
                // WHERE clause.
                if (dfv.Field.IsPrimaryKey)
                    query.Add(dfv.Field, Operator.Equal, dfv.Value);
                else
                    update.Add(new UpdateItem(dfv.Field, dfv.Value));
            }

            return Update(metadata.GetTableName(), update, query);
        }

        /// <summary>
        /// 删除实体(根据实体属性全字段查询并删除)
        /// </summary>
        /// <typeparam name="T">实体类</typeparam>
        /// <param name="metadata">实体</param>
        /// <returns>DbCommand</returns>
        public virtual DbCommand Delete<T>(T metadata) where T : TableMetadata
        {
            if (metadata == null)
                throw new Exception("实体不可为NULL");

            QueryItemCollection query = new QueryItemCollection();
            // Every field becomes an equality condition, and a null field an IS NULL condition.
            foreach (DataFieldValue dfv in metadata.GetFieldsValue())
            {
                query.Add(dfv.Field, dfv.Value == null ? Operator.IsNull : Operator.Equal, dfv.Value);
            }

            // Delete writes table-qualified conditions whose parameters are numbered from 2.
            return Delete(metadata.GetTableName(), query);
        }

        /// <summary>
        /// 删除实体(根据实体的主键字段查询并删除)
        /// </summary>
        /// <typeparam name="T">实体类</typeparam>
        /// <param name="metadata">实体</param>
        /// <returns>DbCommand</returns>
        public virtual DbCommand DeleteByPrimaryKey<T>(T metadata) where T : TableMetadata
        {
            if (metadata == null)
                throw new Exception("实体不可为NULL");

            QueryItemCollection query = new QueryItemCollection();
            foreach (DataFieldValue dfv in metadata.GetFieldsValue())
            {
                // Non-key fields are ignored. With no key field the condition list is empty and
                // Delete writes no WHERE clause.
                if (dfv.Field.IsPrimaryKey)
                    query.Add(dfv.Field, Operator.Equal, dfv.Value);
            }

            return Delete(metadata.GetTableName(), query);
        }

        /// <summary>
        /// 删除实体(根据指定字段查询并删除)
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="query">查询的数据域清单</param>
        /// <returns>DbCommand</returns>
        public virtual DbCommand Delete(string tableName, QueryItemCollection query)
        {
            StringBuilder result = new StringBuilder(" DELETE FROM " + FormatTableName(tableName) + " ");
            DbCommand command = m_engine.GetSqlStringCommand(result.ToString());
            // The three-argument overload starts numbering at 1 and shows table names. The command
            // created just above receives the parameters.
            result.Append(FormatQueryItemCollection(command, query, true));
            command.CommandText = result.ToString();
            return command;
        }

        /// <summary>
        /// 查询单表
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="topN">前Ｎ记录</param>
        /// <param name="query">查询的数据域清单</param>
        /// <param name="orderby">排序的数据域清单（Key:数据域,Value:排序类型 0:正序 1:倒序）</param>
        /// <returns>DbCommand</returns>
        public DbCommand Select(string tableName, int topN, QueryItemCollection query, OrderByItemCollection orderby)
        {
            // A null field list makes the full overload select every column with *.
            return Select(tableName, topN, null, query, orderby);
        }

        /// <summary>
        /// 查询单表
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="topN">前Ｎ记录</param>
        /// <param name="selectFields">需要查询的数据域 如果为Null则查询表下所有字段。</param>
        /// <param name="query">查询的数据域清单</param>
        /// <param name="orderby">排序的数据域清单（Key:数据域,Value:排序类型 0:正序 1:倒序）</param>
        /// <returns>DbCommand</returns>
        public virtual DbCommand Select(string tableName, int topN, List<DataField> selectFields, QueryItemCollection query, OrderByItemCollection orderby)
        {
            if (string.IsNullOrEmpty(tableName))
                throw new Exception("表名不能为空。");

            StringBuilder result = new StringBuilder(" SELECT ");

            // TOP is written only for a positive topN, so 0 or a negative value means no limit.
            if (topN > 0)
                result.Append(" TOP " + topN.ToString() + " ");

            short index = 0;

            if (selectFields == null || selectFields.Count <= 0)
                result.Append(" * ");
            else
            {
                foreach (DataField item in selectFields)
                {
                    if (index != 0)
                    {
                        result.Append(",");
                    }
                    // Select fields are table-qualified and carry their aliases, and
                    // AnotherTableName replaces the table where it is set.
                    result.Append(FormatDataFieldString(item, true, false, false));

                    index++;
                }
            }

            result.Append(" FROM " + FormatTableName(tableName) + " ");

            DbCommand command = m_engine.GetSqlStringCommand(result.ToString());
            // index switches from counting select fields to counting parameters here, so condition
            // parameters start at number 2.
            index = 1;
            result.Append(FormatQueryItemCollection(command, query, ref index, true, true));
            // The two-argument FormatOrderBy shows table names, matching the qualified conditions.
            result.Append(FormatOrderBy(orderby, true));
            command.CommandText = result.ToString();
            return command;
        }

        /// <summary>
        /// 查询多表。
        /// </summary>
        /// <param name="topN">前Ｎ记录</param>
        /// <param name="tableNames">表名列表</param>
        /// <param name="selectFields">需要查询的数据域。</param>
        /// <param name="query">查询的数据域清单(需要包含的表)</param>
        /// <param name="orderby">排序的数据域清单（Key:数据域,Value:排序类型 0:正序 1:倒序）</param>
        /// <returns>DbCommand</returns>
        public virtual DbCommand SelectMultiTable(int topN, string[] tableNames, List<DataField> selectFields, QueryItemCollection query, OrderByItemCollection orderby)
        {
            if (tableNames == null)
                throw new Exception("表名列表不能为NULL。");

            StringBuilder result = new StringBuilder(" SELECT ");

            if (topN > 0)
                result.Append(" TOP " + topN.ToString() + " ");

            short index = 0;
            // In this variant select fields are written without table names while conditions are
            // qualified, so each selected column name must be unique across the listed tables or
            // SQL Server rejects it as ambiguous.
            foreach (DataField item in selectFields)
            {
                if (index > 0)
                {
                    result.Append(",");
                }
                result.Append(FormatDataFieldString(item, false, false, false));

                index++;
            }

            result.Append(" FROM ");
            index = 0;

            // Tables are comma-separated, so any relation between them comes only from
            // column-to-column conditions in query.
            foreach (string item in tableNames)
            {
                if (index > 0)
                {
                    result.Append(",");
                }
                result.Append(FormatTableName(item));

                index++;
            }

            DbCommand command = m_engine.GetSqlStringCommand(result.ToString());
            index = 1;
            result.Append(FormatQueryItemCollection(command, query, ref index, true, true));
            result.Append(FormatOrderBy(orderby, true));
            command.CommandText = result.ToString();
            return command;
        }

        /// <summary>
        /// 查询多表 走Join。
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="topN">前Ｎ记录</param>
        /// <param name="selectFields">需要查询的数据域。</param>
        /// <param name="joinTables">关联的表清单</param>
        /// <param name="query">查询的数据域清单(需要包含的表)</param>
        /// <param name="orderby">排序的数据域清单（Key:数据域,Value:排序类型 0:正序 1:倒序）</param>
        /// <returns>DbCommand</returns>
        public virtual DbCommand SelectMuiltTableJoin(string tableName, int topN, List<DataField> selectFields, List<JoinItem> joinTables, QueryItemCollection query, OrderByItemCollection orderby)
        {
            if (string.IsNullOrEmpty(tableName))
                throw new Exception("表名不能为空。");

            StringBuilder result = new StringBuilder("SELECT " + ((topN > 0) ? " TOP " + topN.ToString() + " " : " "));

            short index = 0;
            foreach (DataField item in selectFields)
            {
                if (index > 0)
                    result.Append(",");

                result.Append(FormatDataFieldString(item, true, false, false));

                index++;
            }

            result.Append(" FROM " + FormatTableName(tableName));
            // index is reset to 0 and shared by every ON clause and then by the WHERE clause, so
            // the first join parameter is number 1 and numbering runs on without repeats.
            index = 0;

            DbCommand command = m_engine.GetSqlStringCommand(result.ToString());
            foreach (JoinItem item in joinTables)
            {
                // Joins are written in list order, so a join's ON clause can refer only to the
                // FROM table and to tables joined before it.
                result.Append(FormatJoinOnQueryString(command, item, ref index, true));
            }

            result.Append(FormatQueryItemCollection(command, query, ref index, true, true));
            result.Append(FormatOrderBy(orderby, true));

            command.CommandText = result.ToString();
            return command;
        }

        /// <summary>
        /// 查询多表,表名取自查询字段与查询条件所在的表。
        /// </summary>
        /// <param name="topN">前Ｎ记录</param>
        /// <param name="selectFields">需要查询的数据域（不可为空）。</param>
        /// <param name="query">查询的数据域清单(需要包含的表)</param>
        /// <param name="orderby">排序的数据域清单（Key:数据域,Value:排序类型 0:正序 1:倒序）</param>
        /// <returns>DbCommand</returns>
        public virtual DbCommand SelectMultiTable(int topN, List<DataField> selectFields, QueryItemCollection query, OrderByItemCollection orderby)
        {
            if (selectFields == null || selectFields.Count <= 0)
                throw new Exception("当没有传入表名时，查询字段清单不可为空。");

            StringBuilder result = new StringBuilder(" SELECT ");

            if (topN > 0)
                result.Append(" TOP " + topN.ToString() + " ");

            short index = 0;

            // The Hashtable serves as a set of table names. FROM follows its enumeration order,
            // which need not match insertion order.
            Hashtable tableNames = new Hashtable();
            foreach (DataField item in selectFields)
            {
                if (index > 0)
                {
                    result.Append(",");
                }

                tableNames[item.TableName] = true;
                result.Append(FormatDataFieldString(item, true, false, false));

                index++;
            }

            foreach (QueryItem query_item in query)
            {
                // Only top-level conditions add tables. Tables used only inside child groups are
                // not added to FROM here.
                tableNames[query_item.Field.TableName] = true;
            }

            result.Append(" FROM ");
            index = 0;

            foreach (string tbl_name in tableNames.Keys)
            {
                if (index > 0)
                {
                    result.Append(",");
                }
                result.Append(FormatTableName(tbl_name));

                index++;
            }

            DbCommand command = m_engine.GetSqlStringCommand(result.ToString());
            index = 1;
            result.Append(FormatQueryItemCollection(command, query, ref index, true, true));
            result.Append(FormatOrderBy(orderby, true));
            command.CommandText = result.ToString();
            return command;
        }

        /// <summary>
        /// 根据指定的数据域查询更新数据(简易更新操作)。
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="updateFields">更新数据域字典清单。</param>
        /// <param name="query">查询清单</param>
        /// <returns>DbCommand</returns>
        public virtual DbCommand UpdateByMultiTableQuery(string tableName, UpdateItemCollection updateFields, QueryItemCollection query)
        {
            if (string.IsNullOrEmpty(tableName))
                throw new Exception("表名不能为空。");

            if (updateFields == null || updateFields.Count <= 0)
                throw new Exception("更新字段列表不能为空或元素个数为0。");

            StringBuilder result = new StringBuilder(" UPDATE " + FormatTableName(tableName));

            DbCommand command = m_engine.GetSqlStringCommand(result.ToString());
            short paramIndex = 1;
            result.Append(FormatUpdate(command, updateFields, ref paramIndex, true, true));
            result.Append(" FROM ");

            //出现多表更新，必须看成Join语句一样处理,忽略主表。并用正确的顺序插入所有表明。
            if (query == null || query.Count <= 0)
                result.Append(FormatTableName(tableName));
            else
            {
                Hashtable tableNames = new Hashtable();
                foreach (QueryItem item in query)
                {
                    // The Hashtable only records which tables have been seen. Tables are appended
                    // in the order they first appear in the conditions, and its Count decides
                    // whether a comma is needed.
                    if (tableNames[item.Field.TableName] == null)
                    {
                        if (tableNames.Count > 0)
                            result.Append(",");

                        result.Append(FormatTableName(item.Field.TableName));
                        tableNames[item.Field.TableName] = true;
                    }
                }
            }

            // paramIndex continues after the SET parameters, as in Update, and conditions are
            // table-qualified.
            result.Append(FormatQueryItemCollection(command, query, ref paramIndex, true, true));
            command.CommandText = result.ToString();
            return command;
        }

        /// <summary>
        /// 聚合操作。
        /// </summary>
        /// <param name="polymerization">聚合方式</param>
        /// <param name="field">聚合字段</param>
        /// <param name="query">查询字段集合</param>
        /// <returns>DbCommand</returns>
        public virtual DbCommand GetFunction(Polymerization polymerization, DataField field, QueryItemCollection query)
        {
            // The enum member's name is written as the SQL function name, so each member used must
            // be named after a valid SQL aggregate.
            StringBuilder result = new StringBuilder("SELECT " + polymerization.ToString());
            // The aggregated column is written as an expression without an alias, and FROM is the
            // field's own table.
            result.Append(" (" + FormatDataFieldString(field, true, false) + ") FROM " + FormatTableName(field.TableName) + " ");
            DbCommand command = m_engine.GetSqlStringCommand(result.ToString());
            // Numbering starts at 1, so the first condition parameter is number 2.
            result.Append(FormatQueryItemCollection(command, query, true));

            command.CommandText = result.ToString();
            return command;
        }

        /// <summary>
        /// 联表聚合操作。
        /// </summary>
        /// <param name="polymerization">聚合方式</param>
        /// <param name="field">聚合字段</param>
        /// <param name="query">查询字段集合</param>
        /// <returns>DbCommand</returns>
        public virtual DbCommand GetFunction(Polymerization polymerization, DataField field, List<JoinItem> joinTables, QueryItemCollection query)
        {
            // Defaults to emitting WITH clauses for tables that are joined more than once.
            return GetFunction(polymerization, field, joinTables, query, true);
        }

        /// <summary>
        /// 联表聚合操作。
        /// </summary>
        /// <param name="polymerization">聚合方式</param>
        /// <param name="field">聚合字段</param>
        /// <param name="query">查询字段集合</param>
        /// <returns>DbCommand</returns>
        public virtual DbCommand GetFunction(Polymerization polymerization, DataField field, List<JoinItem> joinTables, QueryItemCollection query, bool onSQL2005)
        {
            StringBuilder result = new StringBuilder();

            Dictionary<string, bool> tableAlias = new Dictionary<string, bool>();

            Dictionary<string, int> withTableIndex = new Dictionary<string, int>();

            // tableAlias maps each joined table to whether it appears more than once. Example:
            // joins on A, B, A give A true and B false.
            foreach (JoinItem item in joinTables)
            {
                if (tableAlias.ContainsKey(item.JoinTable))
                {
                    tableAlias[item.JoinTable] = true;
                }
                else
                {
                    tableAlias.Add(item.JoinTable, false);
                }
            }

            StringBuilder withPart = new StringBuilder();

            // The WITH analysis runs only when some table repeats. Otherwise the joins are written
            // as given, apart from the self-join alias below.
            if (tableAlias.ContainsValue(true))
            {
                Dictionary<string, Dictionary<string, int>> tableColumns = new Dictionary<string, Dictionary<string, int>>();

                // Every joined table is examined here, not only the repeated ones. For each table,
                // the ON columns of all joins that name it on either side are counted: the first
                // sighting stores 0 and each later one adds 1, so a count of 0 means the column
                // was seen once.
                foreach (KeyValuePair<String, Boolean> tableAs in tableAlias)
                {
                    if (!tableColumns.ContainsKey(tableAs.Key))
                    {
                        tableColumns.Add(tableAs.Key, new Dictionary<string, int>());
                    }

                    foreach (JoinItem item in joinTables)
                    {
                        foreach (QueryItem qItem in item.On)
                        {
                            if (qItem.Field.TableName.Equals(tableAs.Key))
                            {
                                if (!tableColumns[tableAs.Key].ContainsKey(qItem.Field.FieldName))
                                {
                                    tableColumns[tableAs.Key].Add(qItem.Field.FieldName, 0);
                                }
                                else
                                {
                                    tableColumns[tableAs.Key][qItem.Field.FieldName] = tableColumns[tableAs.Key][qItem.Field.FieldName] + 1;
                                }
                            }

                            // The value side is counted only for column-to-column conditions. A
                            // parameter condition contributes its Field alone.
                            if (qItem.Category == ValueCategory.DataField && qItem.ValueField.TableName.Equals(tableAs.Key))
                            {
                                if (!tableColumns[tableAs.Key].ContainsKey(qItem.ValueField.FieldName))
                                {
                                    tableColumns[tableAs.Key].Add(qItem.ValueField.FieldName, 0);
                                }
                                else
                                {
                                    tableColumns[tableAs.Key][qItem.ValueField.FieldName] = tableColumns[tableAs.Key][qItem.ValueField.FieldName] + 1;
                                }
                            }
                        }
                    }

                    // A CTE is emitted only when every ON column collected for this table was seen
                    // at least twice, because ContainsValue(0) must be false. A column referenced
                    // once leaves the table without a CTE, and its joins then use the real table
                    // under a prefixed alias below.
                    if (onSQL2005)
                    {
                        if (tableColumns[tableAs.Key].Count > 0 && !tableColumns[tableAs.Key].ContainsValue(0))
                        {
                            StringBuilder columns = new StringBuilder();
                            StringBuilder columnsName = new StringBuilder();

                            // The first CTE opens with "With " and later ones are joined with a
                            // comma, giving With [MELLANIAWithTBL_A] (...) AS (...) ,
                            // [MELLANIAWithTBL_B] (...) AS (...).
                            if (withPart.ToString().Contains("With "))
                            {
                                columns.Append(", ");
                            }
                            else
                            {
                                columns.Append("With ");
                            }

                            columns.Append(FormatTableName(Key_WithTablePrefix + tableAs.Key));
                            columns.Append(" (");

                            // Column names are listed in the dictionary's key order, and the same
                            // text serves as both the CTE column list and the inner SELECT list,
                            // so the two always line up. Example: columns Id and ParentId give
                            // With [MELLANIAWithTBL_A] ( [Id] , [ParentId] ) AS (SELECT [Id] ,
                            // [ParentId]  From [A]).
                            for (int index = 0; index < tableColumns[tableAs.Key].Count; index++)
                            {
                                if (index > 0)
                                {
                                    columnsName.Append(",");
                                }

                                columnsName.Append(FormatTableName(new List<String>(tableColumns[tableAs.Key].Keys)[index]));
                            }

                            columns.Append(columnsName);
                            columns.Append(") AS (");

                            // The CTE exposes only the counted ON columns of the table and no
                            // other columns.
                            columns.Append("SELECT");
                            columns.Append(columnsName);
                            columns.Append(" From ");
                            columns.Append(FormatTableName(tableAs.Key));

                            columns.Append(") ");

                            withPart.Append(columns);
                        }
                    }
                }

                result.Append(withPart);
            }

            // The command is created from the WITH part and this SELECT line. The builder is then
            // reset, and the remaining text is appended to CommandText with += at the end, after
            // the joins and conditions have added their parameters.
            result.Append("SELECT " + polymerization.ToString() + "(" + FormatDataFieldString(field, true, false) + ") ");
            DbCommand command = m_engine.GetSqlStringCommand(result.ToString());
            result = new StringBuilder();
            // FROM names the aggregated field's own table without an alias.
            result.Append(" FROM " + FormatTableName(field.TableName));

            // Starting at 0 with increment-before-use, the first join parameter is number 1.
            short paramIndex = 0;

            // Joins are walked in list order, and each pass may rewrite JoinTable and AnotherName
            // on the caller's JoinItem objects. Those changes persist after the call, so a list
            // reused for a second command starts from the renamed values. Example: joins on A, B,
            // A with onSQL2005 become MELLANIAWithTBL_A, B, then MELLANIAWithTBL_A aliased as
            // MELLANIAWithTBL_A1.
            for (int index = 0; index < joinTables.Count; index++)
            {
                JoinItem join = joinTables[index];
                // A join back to the aggregated field's own table, compared case-insensitively,
                // gets the alias <table>_<position> so it can be told apart from the FROM table.
                // The field's AnotherTableName is cleared so the aggregate refers to the FROM
                // copy. Example: a field on Orders with the third join on Orders gives alias
                // Orders_2. The repeated-table logic below may replace that alias.
                if (join.JoinTable.ToLower().Equals(field.TableName.ToLower()))
                {
                    join.AnotherName = join.JoinTable + "_" + index.ToString();
                    field.AnotherTableName = string.Empty;
                }

                // withTableIndex counts how many times each repeated table has been joined so far,
                // starting at 0 for its first join.
                if (tableAlias.ContainsValue(true) && tableAlias.ContainsKey(join.JoinTable) && tableAlias[join.JoinTable])
                {
                    if (withTableIndex.ContainsKey(join.JoinTable))
                    {
                        withTableIndex[join.JoinTable] = withTableIndex[join.JoinTable] + 1;
                    }
                    else
                    {
                        withTableIndex.Add(join.JoinTable, 0);
                    }
                    String tableName = join.JoinTable;

                    // With onSQL2005 and a CTE written for the table, the join targets the CTE
                    // named MELLANIAWithTBL_<table> itself. Otherwise the join keeps the real
                    // table and only the alias carries the prefix, so the ON-clause rewrite in
                    // FormatJoinOnQueryString still applies.
                    if (onSQL2005 && withPart.ToString().Contains(FormatTableName(Key_WithTablePrefix + tableName)))
                    {
                        join.JoinTable = Key_WithTablePrefix + join.JoinTable;

                        join.AnotherName = join.JoinTable;

                        // The first occurrence keeps the bare prefixed name, and later ones append
                        // their count. Example: the third join of A is aliased MELLANIAWithTBL_A2.
                        if (withTableIndex[tableName] > 0)
                            join.AnotherName = join.AnotherName + withTableIndex[tableName].ToString();
                    }
                    else
                    {
                        if (tableAlias.ContainsKey(tableName) && tableAlias[tableName])
                        {
                            join.AnotherName = Key_WithTablePrefix + join.JoinTable;

                            if (withTableIndex[tableName] > 0)
                                join.AnotherName = join.AnotherName + withTableIndex[tableName].ToString();
                        }
                    }
                }

                // The join text goes into the reset builder, and the join's ON parameters go onto
                // the command.
                result.Append(FormatJoinOnQueryString(command, join, ref paramIndex, true));
            }

            // paramIndex is shared with the join ON clauses, so WHERE parameters continue numbering
            // after the join parameters and no name is reused.
            result.Append(FormatQueryItemCollection(command, query, ref paramIndex, true, true));

            command.CommandText += result.ToString();
            return command;
        }

        public virtual DbCommand GetFunctionByMultiTable(Polymerization polymerization, DataField field, QueryItemCollection query)
        {
            // This variant takes FROM from the tables involved rather than from joins. The tables
            // are comma-separated, so any relation between them must come from column-to-column
            // conditions.
            StringBuilder result = new StringBuilder("SELECT " + polymerization.ToString() + "(" + FormatDataFieldString(field, true, false) + ") ");
            Hashtable tableNames = new Hashtable();
            // Mapping each name to itself removes duplicate tables, and FROM follows the
            // Hashtable's enumeration order.
            tableNames[field.TableName] = field.TableName;

            foreach (QueryItem item in query)
            {
                tableNames[item.Field.TableName] = item.Field.TableName;
            }

            DbCommand command = m_engine.GetSqlStringCommand(result.ToString());

            result = new StringBuilder();

            // FROM lists the aggregated field's table and the distinct tables of the top-level
            // conditions.
            if (tableNames.Count > 0)
            {
                foreach (string tableName in tableNames.Keys)
                {
                    if (result.Length > 0)
                        result.Append(",");

                    result.Append(FormatTableName(tableName));
                }

                // The keyword is inserted in front only after all names are listed, because the
                // loop uses result.Length to decide whether a comma is needed.
                result.Insert(0, " FROM ");
            }
            else
                result.Append(" FROM " + FormatTableName(field.TableName) + " ");

            // This overload starts numbering at 1 and shows table names, so the first condition
            // parameter is number 2.
            result.Append(FormatQueryItemCollection(command, query, true, true));

            // Appending with += keeps the SELECT text the command was created with.
            command.CommandText += result.ToString();
            return command;
        }

        /// <summary>
        /// 分页语句(必须提供主键)
        /// </summary>
        /// <param name="PrimaryKey">主键</param>
        /// <param name="tableName">表名</param>
        /// <param name="selectFields">需要查询的数据域 如果为Null则查询表下所有字段。</param>
        /// <param name="query">查询字段集合</param>
        /// <param name="orderby">排序的数据域清单（Key:数据域,Value:排序类型 0:正序 1:倒序）</param>
        /// <param name="pageSize">每页条数</param>
        /// <param name="pageIndex">页码</param>
        /// <returns>DbCommand</returns>
        public virtual DbCommand SelectByPage(string tableName, DataField PrimaryKey, List<DataField> selectFields, QueryItemCollection query, OrderByItemCollection orderby, int pageSize, int pageIndex)
        {
            if (string.IsNullOrEmpty(tableName))
                throw new Exception("表名不能为空。");

            if (PrimaryKey == null)
                throw new Exception("必须指定主键。");

            // The primary key is appended as the last sort key so the TOP and NOT IN subqueries
            // order rows the same way. The caller's collection is left as it is.
            orderby = WithPrimaryKey(orderby, PrimaryKey);

            // The statement has the form SELECT cols FROM (SELECT TOP end * FROM [T] WHERE ...
            // ORDER BY ...) as tb WHERE key NOT IN (SELECT TOP start key FROM [T] WHERE ... ORDER
            // BY ...). Taking the first end rows and removing the first start keys leaves the
            // requested page.
            StringBuilder result = new StringBuilder(" SELECT ");

            short index = 0;
            if (selectFields == null || selectFields.Count <= 0)
                result.Append(" * ");
            else
            {
                // The outer SELECT reads the derived table "tb", so the columns are written
                // without the real table name, which is not in scope there.
                foreach (DataField item in selectFields)
                {
                    if (index != 0)
                    {
                        result.Append(",");
                    }
                    result.Append(FormatDataFieldString(item, false, false, false));

                    index++;
                }
            }

            DbCommand command = m_engine.GetSqlStringCommand(result.ToString());
            index = 1;

            // pageIndex counts from 1. Example: pageSize 10 and pageIndex 3 give endRow 30 and
            // startRow 20, so rows 21 to 30 remain. Page 1 gives startRow 0.
            int endRow = pageIndex * pageSize;
            int startRow = endRow - pageSize;

            // TOP is dropped only for a negative endRow. The inner query selects every column, so
            // tb always holds the key column.
            result.Append(" FROM (SELECT " + ((endRow >= 0) ? " TOP " + endRow.ToString() + " " : " ") + " * FROM [" + tableName + "] ");

            // Conditions here are written without table names, and this first copy numbers its
            // parameters from 2.
            result.Append(FormatQueryItemCollection(command, query, ref index, true, false));

            // A zero or negative endRow forces an empty window by appending 1=0: with AND after an
            // existing WHERE, or with a new WHERE otherwise.
            if (endRow <= 0)
            {
                if (query != null && query.Count > 0)
                {
                    result.Append(" AND 1=0 ");
                }
                else
                {
                    result.Append(" WHERE 1=0 ");
                }
            }

            result.Append(FormatOrderBy(orderby, true));

            // The outer condition names the key without a table because it reads tb. The subquery
            // takes TOP startRow, or TOP endRow when startRow is negative and endRow is not.
            // Example: page 3 of 10 gives NOT IN(SELECT TOP 20 [Id] FROM [T] ...).
            result.Append(") as tb WHERE " + FormatDataFieldString(PrimaryKey, false, true) + " NOT IN(SELECT " + ((startRow >= 0) ? " TOP " + startRow.ToString() + " " : ((endRow >= 0) ? " TOP " + endRow.ToString() + " " : " ")) + FormatDataFieldString(PrimaryKey, false, true) + " FROM " + FormatTableName(tableName));

            // Formatting the conditions a second time continues paramIndex, so the subquery gets
            // its own parameters with the same values under new names. Example: one condition
            // gives parameter 2 in the inner query and parameter 3 in the subquery.
            result.Append(FormatQueryItemCollection(command, query, ref index, true, false));

            // For page 1, startRow is 0 and 1=0 makes the subquery empty, so NOT IN removes
            // nothing from the first pageSize rows.
            if (startRow <= 0)
            {
                if (query != null && query.Count > 0)
                {
                    result.Append(" AND 1=0 ");
                }
                else
                {
                    result.Append(" WHERE 1=0 ");
                }
            }
            result.Append(FormatOrderBy(orderby, true));
            result.Append(")");

            command.CommandText = result.ToString();
            return command;
        }

        /// <summary>
        /// 多表关联分页(必须提供主键)
        /// </summary>
        /// <param name="PrimaryKey">主键</param>
        /// <param name="selectFields">需要查询的数据域。</param>
        /// <param name="joinTables">关联的表清单</param>
        /// <param name="query">查询字段集合</param>
        /// <param name="orderby">排序的数据域清单（Key:数据域,Value:排序类型 0:正序 1:倒序）</param>
        /// <param name="pageSize">每页条数</param>
        /// <param name="pageIndex">页码</param>
        /// <returns>DbCommand</returns>
        public virtual DbCommand SelectMultiTableByPage(DataField PrimaryKey, List<DataField> selectFields, List<JoinItem> joinTables, QueryItemCollection query, OrderByItemCollection orderby, int pageSize, int pageIndex)
        {
            // Defaults to emitting WITH clauses for tables that are joined more than once.
            return SelectMultiTableByPage(PrimaryKey, selectFields, joinTables, query, orderby, pageSize, pageIndex, true);
        }

        /// <summary>
        /// 多表关联分页(必须提供主键)
        /// </summary>
        /// <param name="PrimaryKey">主键</param>
        /// <param name="selectFields">需要查询的数据域。</param>
        /// <param name="joinTables">关联的表清单</param>
        /// <param name="query">查询字段集合</param>
        /// <param name="orderby">排序的数据域清单（Key:数据域,Value:排序类型 0:正序 1:倒序）</param>
        /// <param name="pageSize">每页条数</param>
        /// <param name="pageIndex">页码</param>
        /// <returns>DbCommand</returns>
        public virtual DbCommand SelectMultiTableByPage(DataField PrimaryKey, List<DataField> selectFields, List<JoinItem> joinTables, QueryItemCollection query, OrderByItemCollection orderby, int pageSize, int pageIndex, bool onSQL2005)
        {
            if (PrimaryKey == null)
                throw new Exception("必须指定主键。");

            StringBuilder result = new StringBuilder();

            Dictionary<string, bool> tableAlias = new Dictionary<string, bool>();

            Dictionary<string, int> withTableIndex = new Dictionary<string, int>();

            // Repeated tables are detected and their ON columns counted in the same way as in the
            // joined GetFunction.
            foreach (JoinItem item in joinTables)
            {
                if (tableAlias.ContainsKey(item.JoinTable))
                {
                    tableAlias[item.JoinTable] = true;
                }
                else
                {
                    tableAlias.Add(item.JoinTable, false);
                }
            }

            StringBuilder withPart = new StringBuilder();

            if (tableAlias.ContainsValue(true))
            {
                Dictionary<string, Dictionary<string, int>> tableColumns = new Dictionary<string, Dictionary<string, int>>();

                foreach (KeyValuePair<String, Boolean> tableAs in tableAlias)
                {
                    if (!tableColumns.ContainsKey(tableAs.Key))
                    {
                        tableColumns.Add(tableAs.Key, new Dictionary<string, int>());
                    }

                    foreach (JoinItem item in joinTables)
                    {
                        foreach (QueryItem qItem in item.On)
                        {
                            if (qItem.Field.TableName.Equals(tableAs.Key))
                            {
                                if (!tableColumns[tableAs.Key].ContainsKey(qItem.Field.FieldName))
                                {
                                    tableColumns[tableAs.Key].Add(qItem.Field.FieldName, 0);
                                }
                                else
                                {
                                    tableColumns[tableAs.Key][qItem.Field.FieldName] = tableColumns[tableAs.Key][qItem.Field.FieldName] + 1;
                                }
                            }

                            if (qItem.Category == ValueCategory.DataField && qItem.ValueField.TableName.Equals(tableAs.Key))
                            {
                                if (!tableColumns[tableAs.Key].ContainsKey(qItem.ValueField.FieldName))
                                {
                                    tableColumns[tableAs.Key].Add(qItem.ValueField.FieldName, 0);
                                }
                                else
                                {
                                    tableColumns[tableAs.Key][qItem.ValueField.FieldName] = tableColumns[tableAs.Key][qItem.ValueField.FieldName] + 1;
                                }
                            }
                        }
                    }

                    // Select fields from a repeated table are redirected to the prefixed alias. A
                    // column selected again gets its count appended, for example
                    // MELLANIAWithTBL_A1 for its second appearance. These fields are the caller's
                    // objects, so the change persists after the call.
                    for (int fieldIndex = 0; fieldIndex < selectFields.Count; fieldIndex++)
                    {
                        DataField field = selectFields[fieldIndex];
                        if (field.TableName.Equals(tableAs.Key) && tableAlias.ContainsKey(field.TableName) && tableAlias[field.TableName])
                        {
                            field.AnotherTableName = Key_WithTablePrefix + field.TableName;

                            if (!tableColumns[tableAs.Key].ContainsKey(field.FieldName))
                            {
                                tableColumns[tableAs.Key].Add(field.FieldName, 0);
                            }
                            else
                            {
                                tableColumns[tableAs.Key][field.FieldName] = tableColumns[tableAs.Key][field.FieldName] + 1;

                                field.AnotherTableName = field.AnotherTableName + tableColumns[tableAs.Key][field.FieldName].ToString();
                            }
                        }
                    }

                    // The select fields have just been counted in the same dictionary. A column
                    // that is both joined on and selected therefore reaches a count of at least 1,
                    // which can qualify the table for a CTE even if it appears only once in the ON
                    // clauses.
                    if (onSQL2005)
                    {
                        if (tableColumns[tableAs.Key].Count > 0 && !tableColumns[tableAs.Key].ContainsValue(0))
                        {
                            StringBuilder columns = new StringBuilder();
                            StringBuilder columnsName = new StringBuilder();

                            if (withPart.ToString().Contains("With "))
                            {
                                columns.Append(", ");
                            }
                            else
                            {
                                columns.Append("With ");
                            }

                            columns.Append(FormatTableName(Key_WithTablePrefix + tableAs.Key));
                            columns.Append(" (");

                            for (int index = 0; index < tableColumns[tableAs.Key].Count; index++)
                            {
                                if (index > 0)
                                {
                                    columnsName.Append(",");
                                }

                                columnsName.Append(FormatTableName(new List<String>(tableColumns[tableAs.Key].Keys)[index]));
                            }

                            columns.Append(columnsName);
                            columns.Append(") AS (");

                            columns.Append("SELECT");
                            columns.Append(columnsName);
                            columns.Append(" From ");
                            columns.Append(FormatTableName(tableAs.Key));

                            columns.Append(") ");

                            withPart.Append(columns);
                        }
                    }
                }

                result.Append(withPart);
            }

            result.Append(" SELECT ");

            // The primary key is always appended last to the ordering, unless it is there
            // already. This gives both the inner TOP query and the NOT IN subquery a
            // deterministic order. The caller's collection is left as it is.
            orderby = WithPrimaryKey(orderby, PrimaryKey);

            // selectNames is the inner select list, with table-qualified names and aliases.
            // selectOutNames is what the outer SELECT reads from tb: the alias when there is one,
            // otherwise the field name. Example: [U].[Name] as [UserName] inside, [UserName]
            // outside.
            StringBuilder selectNames = new StringBuilder();
            StringBuilder selectOutNames = new StringBuilder();
            StringBuilder tables = new StringBuilder();

            // paramIndex first serves only as the comma counter for select fields. It is reset to
            // 0 before the joins use it as the parameter counter.
            short paramIndex = 0;
            foreach (DataField item in selectFields)
            {
                if (paramIndex > 0)
                {
                    selectNames.Append(",");
                    selectOutNames.Append(",");
                }

                selectNames.Append(FormatDataFieldString(item, true, false, false));

                if (!string.IsNullOrWhiteSpace(item.AnotherName))
                {
                    selectOutNames.Append(FormatTableName(item.AnotherName));
                }
                else
                {
                    selectOutNames.Append(FormatTableName(item.FieldName));
                }
                paramIndex++;
            }

            result.Append(selectOutNames.ToString());
            paramIndex = 0;

            // The command starts with the WITH part and the outer SELECT list, and the full text
            // replaces it at the end.
            DbCommand command = m_engine.GetSqlStringCommand(result.ToString());

            // tables starts with the primary key's table as the FROM table, and each join is
            // appended after it.
            tables.Append(FormatTableName(PrimaryKey.TableName));

            // This performs the same join renaming as the joined aggregate, but it checks against
            // the primary key's table. The join text is kept in tables so it can be written
            // twice: once for the page window and once for the rows to skip.
            for (int index = 0; index < joinTables.Count; index++)
            {
                JoinItem join = joinTables[index];
                if (join.JoinTable.ToLower().Equals(PrimaryKey.TableName.ToLower()))
                {
                    join.AnotherName = join.JoinTable + "_" + index.ToString();
                    PrimaryKey.AnotherTableName = string.Empty;
                }

                if (tableAlias.ContainsValue(true) && tableAlias.ContainsKey(join.JoinTable) && tableAlias[join.JoinTable])
                {
                    if (withTableIndex.ContainsKey(join.JoinTable))
                    {
                        withTableIndex[join.JoinTable] = withTableIndex[join.JoinTable] + 1;
                    }
                    else
                    {
                        withTableIndex.Add(join.JoinTable, 0);
                    }
                    String tableName = join.JoinTable;

                    if (onSQL2005 && withPart.ToString().Contains(FormatTableName(Key_WithTablePrefix + tableName)))
                    {
                        join.JoinTable = Key_WithTablePrefix + join.JoinTable;

                        join.AnotherName = join.JoinTable;

                        if (withTableIndex[tableName] > 0)
                            join.AnotherName = join.AnotherName + withTableIndex[tableName].ToString();
                    }
                    else
                    {
                        if (tableAlias.ContainsKey(tableName) && tableAlias[tableName])
                        {
                            join.AnotherName = Key_WithTablePrefix + join.JoinTable;

                            if (withTableIndex[tableName] > 0)
                                join.AnotherName = join.AnotherName + withTableIndex[tableName].ToString();
                        }
                    }
                }
                // Each join's ON parameters are added to the command only once, although the join
                // text is written twice. Both copies refer to the same parameter names, which one
                // command allows.
                tables.Append(FormatJoinOnQueryString(command, join, ref paramIndex, true));
            }

            // The window is computed as in SelectByPage. Example: pageSize 20 and pageIndex 2 give
            // endRow 40 and startRow 20.
            int endRow = pageIndex * pageSize;
            int startRow = endRow - pageSize;

            result.Append(" FROM (SELECT " + ((endRow >= 0) ? " TOP " + endRow.ToString() + " " : " ") + " ");
            result.Append(selectNames.ToString());

            result.Append(" FROM ");
            result.Append(tables.ToString());

            // This overload shows table names and continues paramIndex after the join parameters.
            result.Append(FormatQueryItemCollection(command, query, ref paramIndex, true));

            if (endRow <= 0)
            {
                if (query != null && query.Count > 0)
                {
                    result.Append(" AND 1=0 ");
                }
                else
                {
                    result.Append(" WHERE 1=0 ");
                }
            }

            result.Append(FormatOrderBy(orderby, true));

            result.Append(") as tb");

            // The NOT IN part is written only when rows must be skipped, so page 1 reads the TOP
            // window directly. Inside the block startRow is positive, so the TOP startRow branch
            // of the expression is the one taken.
            if (startRow > 0)
            {
                // The outer comparison uses the bare key name because it reads tb, so the select
                // fields must expose a column with the key's field name and no other alias. The
                // subquery side is table-qualified because it reads the joined tables.
                result.Append(" WHERE " + FormatDataFieldString(PrimaryKey, false, true) + " NOT IN(SELECT " + ((startRow >= 0) ? " TOP " + startRow.ToString() + " " : ((endRow >= 0) ? " TOP " + endRow.ToString() + " " : " ")) + FormatDataFieldString(PrimaryKey, true, true) + " FROM ");
                result.Append(tables.ToString());

                // The filter is formatted a second time with the continuing paramIndex. This adds a
                // second set of parameters under new names carrying the same values, so each copy
                // of the condition has its own parameters.
                result.Append(FormatQueryItemCollection(command, query, ref paramIndex, true, true));
                result.Append(FormatOrderBy(orderby, true));

                result.Append(")");
            }

            command.CommandText = result.ToString();
            return command;
        }

        #region IDisposable 成员
        /// <summary>
        /// Once the flag is set, further Dispose calls return immediately.
        /// </summary>
        private bool m_IsDisposed = false;
        /// <summary>
        /// 公开释放对象资源方法
        /// </summary>
        /// <param name="disposing">密封类(没有后续类)释放只需要释放当前类,非密封类(有后续类)需要依次释放</param>
        public void Dispose(bool disposing)
        {
            // Dispose(false) leaves the flag unset. No resource is released here, and the engine
            // reference is left as it is.
            if (m_IsDisposed) return; m_IsDisposed = disposing;
        }

        /// <summary>
        /// 释放资源。
        /// </summary>
        public void Dispose()
        {
            // Calls Dispose(true), then tells the runtime not to run a finalizer for this object.
            Dispose(true); GC.SuppressFinalize(this);
        }
        #endregion
    }
}
