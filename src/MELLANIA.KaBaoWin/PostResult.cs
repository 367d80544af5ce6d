/*
 * Holds the outcome of a server call, parsed from an XML reply whose root element is xmlres: a
 * result category, a message, a redirect URL, attached application data and the raw XML. Set fills
 * these fields and returns the instance on success. It returns null when the text is empty, has no
 * such root, or fails to parse or decode.
 */
using System;
using System.Xml;

namespace MELLANIA.KaBaoWin
{
    /// <summary>
    /// 功能：接口返回结果信息。
    /// </summary>
    public class PostResult
    {
        public PostResult()
        {
            this.Category = InfoCate.Info ;
            this.Message = string.Empty;
            this.GoToURL = string.Empty;
            this.AppData = string.Empty;
        }

        /// <summary>
        /// Unlike the parameterless constructor, this one fills fields only through Set, so any
        /// field Set does not reach keeps its default; XML, for example, stays null after a
        /// failure.
        /// </summary>
        public PostResult(string xml)
        {
            Set(xml);
        }

        public PostResult Set(string xml)
        {
            try
            {
                if (!string.IsNullOrEmpty(xml))
                {
                    XmlDocument xd = new XmlDocument();
                    xd.LoadXml(xml);
                    // Only a root element named xmlres is accepted; any other root falls through
                    // to the invalid-data branch.
                    XmlNode root = xd.SelectSingleNode("xmlres");
                    if (root != null)
                    {
                        // The rescode text is turned into an integer by BLLCommon.GetInt and cast
                        // straight to InfoCate.
                        this.Category = (InfoCate)BLLCommon.GetInt(BLLCommon.GetChildNodeInnerText(root, "rescode"));
                        this.Message = BLLCommon.GetChildNodeInnerText(root, "errormsg");
                        this.GoToURL = BLLCommon.GetChildNodeInnerText(root, "gotourl");
                        this.AppData = BLLCommon.GetChildNodeInnerText(root, "appdata");
                        if (!string.IsNullOrEmpty(AppData))
                        {
                            // The appdata text is URL-decoded first, and that result is then
                            // Base64-decoded; empty appdata is left as it is.
                            this.AppData = Base64.Decode(BLLCommon.URLDecode(AppData));
                        }
                        // XML is stored only on this success path.
                        XML = xml;
                        return this;
                    }
                }
                // Reached for empty input or a missing xmlres root; the fields are reset, yet null
                // is still returned.
                this.Message = "无效的数据";
                this.Category = InfoCate.Info;
                this.GoToURL = string.Empty;
                this.AppData = string.Empty;
            }
            catch(Exception ex)
            {
                // After a parse or decode exception only Message changes; the other fields keep
                // whatever was assigned before the failure.
                this.Message = ex.Message;
            }

            return null;
        }

        private InfoCate enumInfoCate;
        private string strMessage;
        private string strGotoUrl;
        private string strAppData;
        private string xml;

        /// <summary>
        /// 类型
        /// </summary>
        public InfoCate Category
        {
            get { return enumInfoCate; }
            set { enumInfoCate = value; }
        }
        /// <summary>
        /// 返回给客户端消息
        /// </summary>
        public string Message
        {
            get { return strMessage; }
            set { strMessage = value; }
        }
        /// <summary>
        /// 跳转URL
        /// </summary>
        public string GoToURL
        {
            get { return strGotoUrl; }
            set { strGotoUrl = value; }
        }
        /// <summary>
        /// 附加数据
        /// </summary>
        public string AppData
        {
            get { return strAppData; }
            set { strAppData = value; }
        }
        /// <summary>
        /// 原始XML
        /// </summary>
        public string XML
        {
            get { return xml; }
            set { xml = value; }
        }
    }
}
