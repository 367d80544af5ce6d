using System;
using System.Collections.Specialized;

namespace MELLANIA.KaBaoWin
{
    /// <summary>
    /// Json结果数据实体类
    /// </summary>
    public class MELLANIAJosnResult
    {
        /// <summary>
        /// 初始化一个new MELLANIAJosnResult()
        /// 默认Category为InfoCate.Info、Message为string.Empty、AppData为new NameValueCollection()
        /// </summary>
        public MELLANIAJosnResult()
        {
            Category = InfoCate.Info;
            Message = string.Empty;
            _AppData = new NameValueCollection();
        }
        /// <summary>
        /// 使用json数据初始化一个new MELLANIAJosnResult()
        /// </summary>
        /// <param name="queryString">json数据</param>
        public MELLANIAJosnResult(string queryString)
        {
            // This constructor does not run the defaults of the parameterless one; Set assigns
            // Category, Message and AppData on every path, a failed parse included.
            Set(queryString);
        }
        /// <summary>
        /// 设置结果
        /// </summary>
        /// <param name="queryString">json数据</param>
        /// <returns>
        ///   <para>当解析时抛出异常时：Category为InfoCate.Error、Message为异常信息、AppData为new NameValueCollection()</para>
        ///   <para>queryString为空时：Category为InfoCate.Error、Message为"无效的数据"、AppData为new NameValueCollection()</para>
        ///   <para>解析结果不为任何有效的参数时：Category为InfoCate.Error、Message为"解析数据失败"、AppData为new NameValueCollection()</para>
        ///   <para>解析数据正常后，将解析的结果重新设置。</para>
        /// </returns>
        public MELLANIAJosnResult Set(string queryString)
        {
            try
            {

                // The raw input is stored before validation, so it is kept even when parsing
                // fails.
                QueryString = queryString;
                if (string.IsNullOrEmpty(queryString))
                {
                    this.Message = "无效的数据"; this.Category = InfoCate.Error; this._AppData = new NameValueCollection();
                    return this;
                }
                // A null result is treated as a parse failure. Category and message are read from
                // the parsed collection itself.
                var res = BLLCommon.MarkParam(queryString, true);
                if (res == null)
                {
                    this.Message = "解析数据失败"; this.Category = InfoCate.Error; this._AppData = new NameValueCollection();
                    return this;
                }
                Category = BLLCommon.GetParamInfoCate(res);
                Message = BLLCommon.GetParamMessage(res);
                AppData = res;

            }
            catch (Exception ex)
            {
                // Like the other failures, the result is an error with empty AppData, so nothing
                // from an earlier Set is taken as this one's result.
                Message = ex.Message; this.Category = InfoCate.Error; this._AppData = new NameValueCollection();
            }
            return this;
        }
        InfoCate _InfoCate; string _Message; NameValueCollection _AppData; string _QueryString;

        /// <summary>
        /// 提示类型
        /// </summary>
        public InfoCate Category { get { return _InfoCate; } private set { _InfoCate = value; } }
        /// <summary>
        /// 提示消息
        /// </summary>
        public string Message { get { return _Message; } private set { _Message = value; } }
        /// <summary>
        /// 提示内容
        /// </summary>
        public NameValueCollection AppData { get { return _AppData; } private set { _AppData = value; } }
        /// <summary>
        /// QueryString数据
        /// </summary>
        public string QueryString { get { return _QueryString; } private set { _QueryString = value; } }
    }

}
