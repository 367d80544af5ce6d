namespace MELLANIA.Framework
{
    /// <summary>
    /// 数据库引擎类型
    /// </summary>
    public enum DataBaseType
    {
        /// <summary>
        /// Engines are identified by these numbers, and DataConnection chooses its
        /// connection-string format from them.
        /// </summary>
        ACCESS = 0, MSSQL = 10, ORACLE = 20, MySQL = 30, SQLite = 40
    }
    /// <summary>
    /// 查询运算符
    /// </summary>
    public enum Operator
    {
        /// <summary>
        /// 等于
        /// </summary>
        Equal = 1
        /// <summary>
        /// 不等于
        /// </summary>
        ,Differf = 2
        /// <summary>
        /// 大于
        /// </summary>
        ,High = 3
        /// <summary>
        /// 大于或等于
        /// </summary>
        ,HighEqual = 4
        /// <summary>
        /// 小于
        /// </summary>
        ,Small = 5
        /// <summary>
        /// 小于或等于
        /// </summary>
        ,SmallEqual = 6
        /// <summary>
        /// 模糊查找
        /// </summary>
        ,Like = 7
        /// <summary>
        /// 模糊查找以指定表达式开始
        /// </summary>
        ,LikeStart = 8
        /// <summary>
        /// 模糊查找以指定表达式结束
        /// </summary>
        ,LikeEnd = 9
        /// <summary>
        /// 为NULL
        /// </summary>
        ,IsNull = 10
        /// <summary>
        /// 不为NULL
        /// </summary>
        ,IsNotNull = 11
        /// <summary>
        /// 模糊查找不存在
        /// </summary>
        ,NotLike = 12
        /// <summary>
        /// 模糊查找不存在
        /// </summary>
        ,NotLikeStart = 13
        /// <summary>
        /// 模糊查找不存在
        /// </summary>
        ,NotLikeEnd = 14

    }
    /// <summary>
    /// 链接运算符
    /// </summary>
    public enum Nexus
    {
        /// <summary>
        /// 同时满足
        /// </summary>
        AND = 1
        /// <summary>
        /// 不排除
        /// </summary>
        ,OR = 2
    }
    /// <summary>
    /// 聚合函数
    /// </summary>
    public enum Polymerization
    {
        /// <summary>
        /// 最小值
        /// </summary>
        MIN=0
        /// <summary>
        /// 最大值
        /// </summary>
        ,MAX=1
        /// <summary>
        /// 平均值
        /// </summary>
        ,AVG=2
        /// <summary>
        /// 求和
        /// </summary>
        ,SUM=3
        /// <summary>
        /// 统计列
        /// </summary>
        ,COUNT=4
        /// <summary>
        /// 统计行
        /// </summary>
        ,COUNT_BIG=5
    }
    /// <summary>
    /// 通用状态枚举
    /// </summary>
    public enum Estate
    {
        /// <summary>
        /// 自然状态.一般用于保存逻辑真
        /// </summary>
        Natural = 0,
        /// <summary>
        /// 停用状态.一般用于保存逻辑假
        /// </summary>
        Stop = 1,
        /// <summary>
        /// 刪除状态(逻辑删除).一般用于保存删除 ,状态为此状态数据库记录不会在被读取
        /// </summary>
        Delete = -1
    }
    /// <summary>
    /// 排序依据
    /// </summary>
    public enum OrderBy
    {
        /// <summary>
        /// None (-1) sits apart from ASC (0) and DESC (1).
        /// </summary>
        None = -1
        /// <summary>
        /// 升序...
        /// </summary>
        ,ASC = 0
        /// <summary>
        /// 降序
        /// </summary>
        ,DESC = 1
    }

    /// <summary>
    /// Tells UpdateItem whether the new value comes from a column or from a constant.
    /// </summary>
    public enum ValueCategory
    {
        DataField = 1, Value = 2
    }
    public enum JoinCategory
    {
        Join = 0,
        LeftJoin = 1,
        RightJoin = 2,
        InnerJoin = 3
    }
}
