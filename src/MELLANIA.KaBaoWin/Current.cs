/*
 * Keeps the desktop client's process-wide state in static members: the base path and server URL
 * set by Init, a shared HttpClient, the signed-in user with its auth code and cookies, and
 * in-memory lists of records read from that user's local SQLite database. A sign-in response,
 * given either as XML or as a query string, fills UserInfo and the auth code. UID and USID are
 * then read from that user, and the database file path is built from USID. Init must run before
 * the paths, Http or BaseURL are used, and a user must be set before CreateDataBase or any load
 * that reads USID. The LoadKDxxx methods replace the cached lists, which the lookup and
 * name-dictionary helpers then search. Before a load, most lookups give empty or null results,
 * while the account list loads itself on first read.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using MELLANIA.Framework;
using System.Collections.Specialized;
using System.Net;

namespace MELLANIA.KaBaoWin
{
    public static class Current
    {
        /// <summary>
        /// 数据库结构版本
        /// </summary>
        public const int DBVer = 2;

        /// <summary>
        /// 版本号
        /// </summary>
        public static string Version
        {
            get
            {
                return System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
        }

        /// <summary>
        /// 用户对象
        /// </summary>
        private static UserAccount m_userInfo = null;

        /// <summary>
        /// 最新版本
        /// </summary>
        public static string new_Version = string.Empty;

        /// <summary>
        /// 升级分类：0-无升级，1-推荐升级，2-强制升级
        /// </summary>
        public static int updateCate = 0;

        /// <summary>
        /// 是否需要上传数据
        /// </summary>
        public static bool isTipUpload = false;

        /// <summary>
        /// 基本路径
        /// </summary>
        private static string m_path = string.Empty;

        /// <summary>
        /// 服务器地址
        /// </summary>
        private static string baseURL = string.Empty;

        /// <summary>
        /// Http请求客户端
        /// </summary>
        private static HttpClient m_hc = null;

        /// <summary>
        /// Null until SetCookies first runs. Each later call replaces it with a new container, even
        /// when the cookie string is empty.
        /// </summary>
        private static CookieContainer m_Cookie = null;

        /// <summary>
        /// 基本路径
        /// </summary>
        public static string Path
        {
            get { return m_path; }
        }

        public static string BaseURL
        {
            get { return baseURL;}
        }

        public static HttpClient Http {
            get { return m_hc; }
        }

        /// <summary>
        /// basePath is stored unchanged, so GetDBPath and GetDBModelPath only form proper paths
        /// when it already ends with a backslash. For example "C:\App\" gives "C:\App\data\".
        /// Trailing slashes are trimmed from the configured URL, so a setting ending in "api//"
        /// becomes "api". Always returns true.
        /// </summary>
        public static bool Init(string basePath) {
            m_path = basePath;
            baseURL = Properties.Settings.Default.BaseURL.TrimEnd('/');
            // One client is built per Init call and shared through Http; calling Init again
            // replaces it.
            m_hc = new HttpClient(Encoding.UTF8, true, true);
            return true;
        }

        /// <summary>
        /// 创建一个默认设置的异步Http客户端
        /// </summary>
        public static AsyncHttpClient CreateDefaultAsyncHttpClient() {
            // Builds a new client on every call, so nothing is shared between callers, unlike the
            // single Http instance.
            return new AsyncHttpClient(Encoding.UTF8, true, false, string.Empty); 
        }

        /// <summary>
        /// 是否有新版本
        /// </summary>
        public static bool IsNewVersion()
        {
            System.Version current = new System.Version(Version);
            // new_Version starts empty, so until the server sets a version that parses there is
            // no newer one. The parts are compared one by one, so 1.0.10 is newer than 1.0.9.
            System.Version latest;
            return System.Version.TryParse(new_Version, out latest) && latest > current;
        }

        /// <summary>
        /// 授权码
        /// </summary>
        private static string m_authcode = string.Empty;

        /// <summary>
        /// 获取授权码，组织到链接上，防止参数被复制到其它地方
        /// </summary>
        public static string AuthCode
        {
            get
            {
                return m_authcode;
            }
        }


        /// <summary>
        /// 组织链接授权码
        /// </summary>
        public static string MarkFormatAuthCode()
        {
            // The auth code is appended as it came from the sign-in response, with no encoding
            // applied here.
            return "?" + AuthCode;
        }

        /// <summary>
        /// 用户UID
        /// </summary>
        private static int m_UID = -1;
        /// <summary>
        /// 用户ID(系统自动赋值用于在本地用户内部唯一标识用户)
        /// </summary>
        public static int UID
        {
            get 
            {
                // The UID is cached on first read; setting UserInfo drops the cache, so a later
                // sign-in is picked up. A null UserInfo throws here.
                if (m_UID <= 0)
                {
                    m_UID =  UserInfo.UID;
                }
                return m_UID;
            }
        }

        /// <summary>
        /// 用户USID
        /// </summary>
        private static string m_USID = string.Empty;


        /// <summary>
        /// 用户USID(系统自动赋值用于在本地用户内部唯一标识用户)
        /// </summary>
        public static string USID
        {
            get
            {
                // The USID is cached like UID and dropped with it when UserInfo is set. The
                // database path and every LoadKDxxx filter use this cached value.
                if (string.IsNullOrEmpty(m_USID))
                {
                    m_USID = UserInfo.USID;
                }
                return m_USID;
            }
        }

        /// <summary>
        /// 用户实体(解析用户授权时读取数据库以后保存进来)
        /// </summary>
        public static UserAccount UserInfo
        {
            get { return m_userInfo; }
            set { m_userInfo = value; m_USID = string.Empty; m_UID = -1; }
        }


        /// <summary>
        /// 客户端都是根据UID或USID定位用户信息
        /// </summary>
        public static CKResult SetUserInfo(string xml, string rootPath)
        {
            // ck starts as a failure with a generic message. Every exit, including the catch,
            // returns it through Set with the outcome of that path.
            CKResult ck = new CKResult(false, "未知错误");

            try
            {
                XmlDocument dom = new XmlDocument();
                // With no resolver, external DTDs and entities named in the response are not
                // fetched while loading.
                dom.XmlResolver = null;
                dom.LoadXml(xml);
                if (dom == null)
                {
                    return ck.Set(false,"数据格式有误！");
                }

                if (string.IsNullOrEmpty(rootPath))
                {
                    // The default path is relative to the document node, so the response's root
                    // element must be html. Only the first matching node is read.
                    rootPath = "html/body/div/div/retresult";
                }

                XmlNode nd = dom.SelectSingleNode(rootPath);
                if (nd == null)
                {
                    return ck.Set(false, "解析用户数据失败！请尝试重新登录。");
                }

                // An existing user object is updated in place, so any other holder of the same
                // reference sees the new fields as soon as each one is set.
                UserAccount dataRow = UserInfo;
                if (dataRow == null) {
                    dataRow = new UserAccount();
                }
                
                dataRow.UserName = BLLCommon.GetChildNodeInnerText(nd, "username");
                dataRow.USID = BLLCommon.GetChildNodeInnerText(nd, "usid");
                dataRow.UseStartDate = BLLCommon.GetDateTime(BLLCommon.GetChildNodeInnerText(nd, "usestartdate"));
                dataRow.UseEndDate = BLLCommon.GetDateTime(BLLCommon.GetChildNodeInnerText(nd, "useenddate"));
                dataRow.Level = BLLCommon.GetInt(BLLCommon.GetChildNodeInnerText(nd, "level"));
                // The auth code is kept apart from the user object and is replaced on every
                // successful parse up to this point.
                m_authcode = BLLCommon.GetChildNodeInnerText(nd, "authcode");
                dataRow.VerifyCode = BLLCommon.GetInt(BLLCommon.GetChildNodeInnerText(nd, "vc"));
                dataRow.lastVCDate = BLLCommon.GetDateTime(BLLCommon.GetChildNodeInnerText(nd, "lastvcdate"));
                
                // UserInfo is assigned only after every field has parsed. If an exception is
                // thrown partway, fields of an existing object may already have changed.
                UserInfo = dataRow;

                return ck.Set(true, "解析用户信息成功！");
            }
            catch (Exception ex)
            {
                return ck.Set(false, "出现异常：" + ex.Message);
            }
        }

        /// <summary>
        /// 解析登录的用户信息返回给客户端
        /// </summary>
        public static CKResult SetUserInfoByQueryString(string querystring) {
            CKResult ck = new CKResult(false,"未知错误");
            try
            {
                // A null parameter collection fails with the same re-login message that the XML
                // path uses.
                NameValueCollection paras = BLLCommon.MarkParam(querystring, true);
                if (paras == null) {
                    return ck.Set(false,"解析用户数据失败！请尝试重新登录。");
                }
                // The status category carried in the parameters decides the outcome. Any value
                // other than Success returns the message from the same parameters unchanged, and
                // the user is left as it was.
                InfoCate cate = BLLCommon.GetParamInfoCate(paras);
                string msg = BLLCommon.GetParamMessage(paras);
                if (cate != InfoCate.Success) {
                    return ck.Set(false, msg);
                }

                // This reads the same fields as SetUserInfo, taken from query parameters instead
                // of XML child nodes.
                UserAccount dataRow = UserInfo;
                if (dataRow == null) {
                    dataRow = new UserAccount();
                }
                dataRow.UserName = BLLCommon.GetPrarm(paras, "username");
                dataRow.USID = BLLCommon.GetPrarm(paras, "usid");
                dataRow.UseStartDate = BLLCommon.GetDatePrarm(paras, "usestartdate");
                dataRow.UseEndDate = BLLCommon.GetDatePrarm(paras, "useenddate");
                dataRow.Level = BLLCommon.GetIntPrarm(paras, "level");
                m_authcode = BLLCommon.GetPrarm(paras, "authcode");
                dataRow.VerifyCode = BLLCommon.GetIntPrarm(paras, "vc");
                dataRow.lastVCDate = BLLCommon.GetDatePrarm(paras, "lastvcdate");

                // Assigning through the property clears the cached UID and USID, so the next reads
                // take the new values.
                UserInfo = dataRow;

                return ck.Set(true, "解析用户信息成功！");
            }
            catch (Exception ex)
            {
                return ck.Set(false, "出现异常：" + ex.Message);
            }
        }

        /// <summary>
        /// 设定授权Cookies
        /// </summary>
        public static bool SetCookies(string cookies,string domain) {
            // The container is replaced before the empty check. An empty or null string therefore
            // clears earlier cookies and returns false.
            m_Cookie = new CookieContainer();
            if (string.IsNullOrEmpty(cookies))
                return false;

            // Example: "a=1; b=x=y;c" gives cookie "a" with value "1" and cookie "b" with value
            // "x=y", while "c" is dropped. Names are trimmed but values are not.
            string[] cookieList = cookies.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);

            foreach (string key in cookieList)
            {
                // Only the first '=' splits, so a value containing '=' (such as base64 padding)
                // is kept whole. Entries without a value are skipped.
                string[] value = key.Split(new char[] { '=' }, 2, StringSplitOptions.RemoveEmptyEntries);

                if (value != null && value.Length >= 2)
                {
                    // A name or value that the Cookie class rejects throws out of this method. The
                    // container then keeps only the cookies added before it.
                    Cookie co = new Cookie(value[0].Trim(), value[1]);
                    co.Domain = domain;
                    m_Cookie.Add(co);
                }

            }
            // Returns true for any non-empty string, even when no entry had a value and the
            // container stays empty.
            return true;
        }

        /// <summary>
        /// 获取客户端Cookies
        /// </summary>
        public static CookieContainer Cookies
        {
            get { return m_Cookie; }
        }

        /// <summary>
        /// 获取数据库文件存放目录
        /// </summary>
        public static string GetDBPath()
        {
            return m_path + "data\\";
        }

        /// <summary>
        /// 获取数据库模版文件(本地)
        /// </summary>
        public static string GetDBModelPath()
        {
            // The template file sits directly in the base path, beside the data folder.
            return m_path + "MELLANIA.KaBaoWin.ldt";
        }

        /// <summary>
        /// 获取用户数据库文件
        /// </summary>
        public static string GetDBPath(string usid)
        {
            return GetDBPath() + usid + ".mkd";
        }

        /// <summary>
        /// 创建自定义查询对象
        /// </summary>
        public static CustomQuery CreateCustomQuery() {
            // The query is bound to a new engine on the current user's database.
            return new CustomQuery(CreateDataBase());
        }

        /// <summary>
        /// 创建SQLite数据库对象
        /// </summary>
        public static DatabaseEngine CreateDataBase()
        {
            // A new engine is built on each call. For SQLite, ServerName holds the file path, so
            // the database opened is chosen by whatever USID returns at call time.
            return new DatabaseEngine(new DataConnection(DataBaseType.SQLite) { DataBaseName = "MELLANIA", ServerName = GetDBPath(Current.USID) });
        }

        #region 信用卡数据
        /// <summary>
        /// 信用卡列表
        /// </summary>
        public static List<CustomerRecord> KD001List { get; set; }

        public static int LoadKD001List(DatabaseEngine engine)
        {
            // Uses the cached USID, so a user must be signed in first.
            return LoadKD001List(USID, engine);
        }


        /// <summary>
        /// The USID parameter hides the property of the same name, so only the value passed in
        /// filters the rows. Only records whose Estate is Natural are loaded. The result replaces
        /// KD001List and its count is returned.
        /// </summary>
        public static int LoadKD001List(string USID, DatabaseEngine engine)
        {
            QueryItemCollection items = new QueryItemCollection();
            items.Add(CustomerRecord.TableDataField.USID, Operator.Equal, USID);
            items.Add(CustomerRecord.TableDataField.Estate, Operator.Equal, (int)Estate.Natural);
            KD001List = DALHelper.SelectDynamic<CustomerRecord>(engine, items);
            return KD001List.Count;
        }

        /// <summary>
        /// 获取信用卡名称列表
        /// </summary>
        public static Dictionary<string, string> GetKD001NameList()
        {
            return GetKD001NameList(KD001List);
        }

        /// <summary>
        /// 获取信用卡名街列表
        /// </summary>
        public static Dictionary<string, string> GetKD001NameList(List<CustomerRecord> list)
        {
            // A null or empty list gives an empty dictionary, never null. For duplicate CIDs the
            // first record wins: CIDs A, B, A give two entries, with A's name from the first
            // record.
            Dictionary<string, string> dic = new Dictionary<string, string>();
            if (list != null && list.Count > 0)
            {
                foreach (CustomerRecord kd in list)
                {
                    if (!dic.ContainsKey(kd.CID))
                    {
                        dic.Add(kd.CID, kd.CName);
                    }
                }
            }
            return dic;
        }

        public static CustomerRecord GetKD001ByCID(string cid)
        {
            // This is a linear search over the loaded list that returns the first match. It
            // returns null before LoadKD001List has run.
            List<CustomerRecord> kdList = KD001List;
            if (kdList != null && kdList.Count > 0)
            {
                for (int i = 0; i < kdList.Count; i++)
                {
                    if (kdList[i].CID.Equals(cid))
                    {
                        return kdList[i];
                    }
                }
            }
            return null;
        }


        /// <summary>
        /// 账户列表缓存
        /// </summary>
        private static List<KaCardRecord> _KD002List = null;

        /// <summary>
        /// 账户列表
        /// </summary>
        private static List<KaCardRecord> KD002List
        {
            get {
                // The first read with no cache opens the current user's database and loads the
                // list. ClearKD002List resets this, so the next read queries again.
                if (_KD002List == null)
                {
                    LoadKD002List(CreateDataBase());
                }
                return Current._KD002List; 
            }
            set { Current._KD002List = value; }
        }

        public static int LoadKD002List(DatabaseEngine engine)
        {
            return LoadKD002List(USID,engine);
        }

        /// <summary>
        /// The USID parameter hides the property. The result goes straight into the backing field,
        /// which also ends any pending lazy load.
        /// </summary>
        public static int LoadKD002List(string USID, DatabaseEngine engine)
        {
            QueryItemCollection items = new QueryItemCollection();
            items.Add(KaCardRecord.TableDataField.USID, Operator.Equal, USID);
            items.Add(KaCardRecord.TableDataField.Estate, Operator.Equal, (int)Estate.Natural);
            _KD002List = DALHelper.SelectDynamic<KaCardRecord>(engine, items);
            return _KD002List.Count;
        }

        /// <summary>
        /// 获取账户名称列表
        /// </summary>
        public static Dictionary<string, string> GetKD002NameList()
        {
            return GetKD002NameList(KD002List);
        }

        /// <summary>
        /// 获取账户名称列表
        /// </summary>
        public static Dictionary<string, string> GetKD002NameList(List<KaCardRecord> list)
        {
            // Keyed by KID; the first record wins when KIDs repeat, and a null or empty list gives
            // an empty dictionary.
            Dictionary<string, string> dic = new Dictionary<string, string>();
            if (list != null && list.Count > 0)
            {
                foreach (KaCardRecord kd in list)
                {
                    if (!dic.ContainsKey(kd.KID))
                    {
                        dic.Add(kd.KID, kd.KaAsName);
                    }
                }
            }
            return dic;
        }

        /// <summary>
        /// 清除账户列表
        /// </summary>
        public static bool ClearKD002List() {
            // Drops the cache so the next read loads from the database of whichever user USID then
            // returns.
            _KD002List = null;
            return true;
        }

        /// <summary>
        /// 根据卡片KID获取账户名
        /// </summary>
        public static KaCardRecord GetKD002ByKID(string kid)
        {
            List<KaCardRecord> kcList = KD002List;
            if (kcList != null && kcList.Count > 0)
            {
                for (int i = 0; i < kcList.Count; i++)
                {
                    if (kcList[i].KID.Equals(kid))
                    {
                        return kcList[i];
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// 根据CID返回账户列表
        /// </summary>
        public static List<KaCardRecord> GetKD002ByCID(string cid)
        {
            List<KaCardRecord> cardList = new List<KaCardRecord>();
            // Reading KD002List may trigger the lazy load. A new list is returned, empty when no
            // account has the given CID.
            foreach (KaCardRecord kc in KD002List)
            {
                if (kc.CID.Equals(cid))
                {
                    cardList.Add(kc);
                }
            }
            return cardList;
        }

        /// <summary>
        /// POS列表
        /// </summary>
        public static List<PosTerminal> KD003List { get; set; }

        public static int LoadKD003List(DatabaseEngine engine)
        {
            return LoadKD003List(USID, engine);
        }

        public static int LoadKD003List(string USID, DatabaseEngine engine)
        {
            QueryItemCollection items = new QueryItemCollection();
            items.Add(PosTerminal.TableDataField.USID, Operator.Equal, USID);
            items.Add(PosTerminal.TableDataField.Estate, Operator.Equal, (int)Estate.Natural);
            // The USID parameter hides the property. Only records whose Estate is Natural are
            // kept, and the whole list is replaced.
            KD003List = DALHelper.SelectDynamic<PosTerminal>(engine, items);
            return KD003List.Count;
        }
        /// <summary>
        /// 按费率卡包含的POS列表
        /// </summary>
        /// <param name="rateID"></param>
        public static List<PosTerminal> GetPOSListByRateID(string rateID) {
            List<PosTerminal> returnList = new List<PosTerminal>();
            // Every terminal with a matching RateID is collected, in list order. Before
            // LoadKD003List has run, the result is an empty list.
            if (KD003List != null && KD003List.Count > 0) {
                for (int i = 0; i < KD003List.Count; i++)
                {
                    if (KD003List[i].RateID.Equals(rateID)) {
                        returnList.Add(KD003List[i]);
                    }
                }
            }
            return returnList;
        }

        /// <summary>
        /// 获取POS机名称列表
        /// </summary>
        public static Dictionary<string, string> GetKD003NameList()
        {
            return GetKD003NameList(KD003List);
        }

        public static Dictionary<string, string> GetKD003NameList(List<PosTerminal> list)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            if (list != null && list.Count > 0)
            {
                foreach (PosTerminal kd in list)
                {
                    if (!dic.ContainsKey(kd.POID))
                    {
                        dic.Add(kd.POID, kd.PoAsName);
                    }
                }
            }
            return dic;
        }

        /// <summary>
        /// 获取按POID存储的POS列表
        /// </summary>
        public static Dictionary<string, PosTerminal> GetKD003ByPOIDList()
        {
            return GetKD003ByPOIDList(KD003List);
        }

        /// <summary>
        /// 获取按POID存储的POS列表
        /// </summary>
        public static Dictionary<string, PosTerminal> GetKD003ByPOIDList(List<PosTerminal> list)
        {
            // Maps each POID to its terminal object. The first terminal wins when POIDs repeat.
            Dictionary<string, PosTerminal> dic = new Dictionary<string, PosTerminal>();
            if (list != null && list.Count > 0)
            {
                foreach (PosTerminal kd in list)
                {
                    if (!dic.ContainsKey(kd.POID))
                    {
                        dic.Add(kd.POID, kd);
                    }
                }
            }
            return dic;
        }

        /// <summary>
        /// 根据POID从内存中获取POS机的实体
        /// </summary>
        public static PosTerminal GetKD003ByPOID(List<PosTerminal> list, string poid)
        {
            // Searches the list passed in rather than KD003List and returns the first terminal
            // with that POID.
            if (list != null && list.Count > 0)
            {
                foreach (PosTerminal kd in list)
                {
                    if (poid.Equals(kd.POID))
                    {
                        return kd;
                    }
                }
            }
            return null;
        }


        /// <summary>
        /// 交易列表
        /// </summary>
        public static List<TransferPlan> KD004List { get; set; }

        public static int LoadKD004List(DatabaseEngine engine)
        {
            return LoadKD004List(USID, engine);
        }

        public static int LoadKD004List(string USID, DatabaseEngine engine)
        {
            QueryItemCollection items = new QueryItemCollection();
            items.Add(TransferPlan.TableDataField.USID, Operator.Equal, USID);
            items.Add(TransferPlan.TableDataField.Estate, Operator.Equal, (int)Estate.Natural);
            // The USID parameter hides the property. Only records whose Estate is Natural replace
            // KD004List.
            KD004List = DALHelper.SelectDynamic<TransferPlan>(engine, items);
            return KD004List.Count;
        }

        /// <summary>
        /// 费用标准【套餐】
        /// </summary>
        public static List<ComboFeeRecord> KD006List { get; set; }

        /// <summary>
        /// Packages are filtered by the cached USID only. There is no Estate condition here and no
        /// overload that takes a USID.
        /// </summary>
        public static int LoadKD006List(DatabaseEngine engine)
        {
            QueryItemCollection items = new QueryItemCollection();
            items.Add(ComboFeeRecord.TableDataField.USID, Operator.Equal, USID);
            KD006List = DALHelper.SelectDynamic<ComboFeeRecord>(engine, items);
            comNameList = null;
            return KD006List.Count;
        }

        /// <summary>
        /// 套餐名缓存
        /// </summary>
        private static Dictionary<string, string> comNameList = null;

        /// <summary>
        /// 获取套餐名
        /// </summary>
        /// <param name="comboID"></param>
        public static string GetComboName(string comboID)
        {
            // The package-name cache is built on first use and dropped by LoadKD006List, so
            // it follows the loaded packages.
            if (comNameList == null)
            {
                // If this runs before LoadKD006List, the cache is built as an empty dictionary.
                // Every lookup then returns an empty string until the next load clears it.
                comNameList = Current.GetKD006NameList();
            }
            // An unknown comboID returns an empty string rather than throwing.
            if (comNameList == null || !comNameList.ContainsKey(comboID))
            {
                return string.Empty;
            }
            else
            {
                return comNameList[comboID];
            }
        }
        /// <summary>
        /// 获取本地缓存的套餐名列表
        /// </summary>
        public static Dictionary<string, string> GetComboNameListOfCache() {

            // The same lazy build as GetComboName is used, so this may return an empty dictionary
            // when packages are not loaded yet.
            if (comNameList == null)
            {
                comNameList = Current.GetKD006NameList();
            }
            return comNameList;
        }

        /// <summary>
        /// 获取套餐列表
        /// </summary>
        public static Dictionary<string, string> GetKD006NameList()
        {
            return GetKD006NameList(KD006List);
        }

        /// <summary>
        /// 获取套餐列表
        /// </summary>
        public static Dictionary<string, string> GetKD006NameList(List<ComboFeeRecord> list)
        {
            // Keyed by ComboID; the first package wins when IDs repeat.
            Dictionary<string, string> dic = new Dictionary<string, string>();
            if (list != null && list.Count > 0)
            {
                foreach (ComboFeeRecord kd in list)
                {
                    if (!dic.ContainsKey(kd.ComboID))
                    {
                        dic.Add(kd.ComboID, kd.ComboName);
                    }
                }
            }
            return dic;
        }

        /// <summary>
        /// 根据费用标准编号获取费用标准实体
        /// </summary>
        /// <param name="list"></param>
        /// <param name="comboID"></param>
        public static ComboFeeRecord GetKD006ByComboID(List<ComboFeeRecord> list, string comboID)
        {
            if (list != null && list.Count > 0)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    // Returns the first package with a matching ID in list order, or null when
                    // none is found or the list is null.
                    if (list[i].ComboID.Equals(comboID))
                    {
                        return list[i];
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 根据费用标准编号获取费用标准实体
        /// </summary>
        /// <param name="comboID"></param>
        public static ComboFeeRecord GetKD006ByComboID(string comboID)
        {
            return GetKD006ByComboID(KD006List, comboID);
        }

        /// <summary>
        /// POS手续费列表
        /// </summary>
        public static List<PosRate> KD007List { get; set; }

        public static int LoadKD007List(DatabaseEngine engine)
        {
            // Passing no conditions loads every rate record, with no USID or Estate filter.
            KD007List = DALHelper.SelectDynamic<PosRate>(engine, null);
            return KD007List.Count;
        }

        /// <summary>
        /// 根据费率卡编号返回费率列表
        /// </summary>
        /// <param name="rateID"></param>
        public static PosRate GetKD007ByRateID(int rateID)
        {
            return GetKD007ByRateID(KD007List, rateID);
        }

        /// <summary>
        /// 根据费率卡ID获取费率卡对象
        /// </summary>
        /// <param name="list"></param>
        /// <param name="rateID"></param>
        public static PosRate GetKD007ByRateID(List<PosRate> list, int rateID) {
            // The number is turned into its decimal text, so 3 is looked up as "3" by the string
            // overload.
            return Current.GetKD007ByRateID(list, rateID.ToString());
        }

        /// <summary>
        /// 根据费率卡编号返回费率列表
        /// </summary>
        /// <param name="rateID"></param>
        public static PosRate GetKD007ByRateID(string rateID)
        {
            return GetKD007ByRateID(KD007List, rateID);
        }
        /// <summary>
        /// 根据费率卡ID获取费率卡对象
        /// </summary>
        /// <param name="list"></param>
        /// <param name="rateID"></param>
        public static PosRate GetKD007ByRateID(List<PosRate> list, string rateID) {
            // Returns the first rate whose RateID equals the given value, or null when there is
            // none or the list is null.
            if (list != null && list.Count > 0)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    if (list[i].RateID.Equals(rateID))
                    {
                        return list[i];
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 根据费率卡获取费率卡资料
        /// </summary>
        /// <param name="feeRate"></param>
        public static PosRate GetKD007ByFeeRate(decimal feeRate)
        {
            // Scans the loaded rates for the first one whose POSFeeRate equals the argument. It
            // returns null when none matches or nothing is loaded.
            List<PosRate> rateList = KD007List;
            if (rateList != null && rateList.Count > 0)
            {
                for (int i = 0; i < rateList.Count; i++)
                {
                    if (rateList[i].POSFeeRate.Equals(feeRate))
                    {
                        return rateList[i];
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 扣点列表
        /// </summary>
        public static List<ComboItem> GetKD008ByComboID(string comboID)
        {
            // Opens a new engine on the current user's database for this one query.
            return GetKD008ByComboID(CreateDataBase(), comboID);
        }

        /// <summary>
        /// 扣点列表
        /// </summary>
        public static List<ComboItem> GetKD008ByComboID(DatabaseEngine engine, string comboID)
        {
            // Items are filtered by package and by the cached USID, with no Estate condition. Each
            // call queries the database instead of a cached list.
            QueryItemCollection items = new QueryItemCollection();
            items.Add(ComboItem.TableDataField.ComboID, Operator.Equal, comboID);
            items.Add(ComboItem.TableDataField.USID, Operator.Equal, USID);

            return DALHelper.SelectDynamic<ComboItem>(engine, items);
        }

        /// <summary>
        /// 获取最晚升级版本
        /// </summary>
        /// <param name="engine"></param>
        public static VersionRecord GetFristSCD002(DatabaseEngine engine)
        {
            // Sorts by Ver descending, then by CreateDate descending, so ties on Ver go to the
            // newest row. Only the first row is returned.
            OrderByItemCollection oby = new OrderByItemCollection();
            oby.Add(VersionRecord.TableDataField.Ver,OrderBy.DESC);
            oby.Add(VersionRecord.TableDataField.CreateDate, OrderBy.DESC);
            return DALHelper.SelectFristDynamic<VersionRecord>(engine, null, oby);
        }



        #endregion

        /// <summary>
        /// 执行SQL脚本
        /// </summary>
        /// <param name="engine"></param>
        /// <param name="sql"></param>
        public static bool ExecuteSql(DatabaseEngine engine,string sql)
        {
            // Returns true only when the statement reports at least one affected row. A statement
            // that runs but reports zero rows also gives false, as does any exception.
            try
            {
                using (CustomQuery cq = new CustomQuery(engine)) 
                {
                    cq.AppendSQL(sql);
                    int retValue = cq.ExecuteNonQuery();                    
                    return retValue > 0;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 查询表是否存在
        /// </summary>
        public static bool IsExistTable(DatabaseEngine engine, string table)
        {
            // The name is joined straight into the SQL text, so only letters, digits, underscore
            // and dot are accepted. For example "my table" returns false without a query.
            if (string.IsNullOrEmpty(table) || !System.Text.RegularExpressions.Regex.IsMatch(table, "^[A-Za-z0-9_\\.]+$"))
            {
                return false;
            }
            try
            {
                using (CustomQuery cq = new CustomQuery(engine))
                {
                    // The count is never read. The table counts as present only if running the
                    // statement does not throw, and any exception, such as a connection failure,
                    // gives false.
                    cq.AppendSQL("select count(0) from " + table);
                    cq.ExecuteNonQuery();
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }




        #region MySelect
        

        /// <summary>
        /// 银行列表
        /// </summary>
        private static Dictionary<int, string> bankNameList = null;

        /// <summary>
        /// 根据BankID获取银行名
        /// </summary>
        /// <param name="BankID"></param>
        public static string GetBankName(int BankID)
        {
            // The bank-name cache is built once from the fixed list and never cleared. An unknown
            // ID returns an empty string.
            if (bankNameList == null) {
                bankNameList = GetBankNameList();
            }
            if (bankNameList == null || !bankNameList.ContainsKey(BankID))
            {
                return string.Empty;
            }
            else
            {
                return bankNameList[BankID];
            }
        }

        /// <summary>
        /// 获取本地存储的银行列表
        /// </summary>
        public static Dictionary<int, string> GetBankNameListOfCache()
        {
            if (bankNameList == null)
            {
                bankNameList = GetBankNameList();
            }
            return bankNameList;
        }

        /// <summary>
        /// 获取银行名称列表
        /// </summary>
        public static Dictionary<int, string> GetBankNameList()
        {
            return GetBankNameList(GetBankList());
        }

        /// <summary>
        /// 获取银行名称列表
        /// </summary>
        public static Dictionary<int, string> GetBankNameList(List<KVItem> list)
        {
            // Uses each item's integer Value as the key and its Text as the name; the first item
            // wins when values repeat.
            Dictionary<int, string> dic = new Dictionary<int, string>();
            if (list != null && list.Count > 0)
            {
                foreach (KVItem kd in list)
                {
                    if (!dic.ContainsKey(kd.Value))
                    {
                        dic.Add(kd.Value, kd.Text);
                    }
                }
            }
            return dic;
        }


        /// <summary>
        /// 获取银行列表
        /// </summary>
        public static List<KVItem> GetBankList()
        {
            // A new list is built on each call, pairing each display name with an integer code.
            // GetBankNameList turns these codes into dictionary keys.
            return new List<KVItem>() { 
                new KVItem("中国工商银行", 102),
                new KVItem("中国农业银行", 103),
                new KVItem("中国银行", 104),
                new KVItem("中国建设银行", 105),
                new KVItem("交通银行", 301), 
                new KVItem("中信银行", 302), 
                new KVItem("中国光大银行", 303), 
                new KVItem("华夏银行", 304), 
                new KVItem("中国民生银行", 305), 
                new KVItem("广发银行", 306), 
                new KVItem("平安银行", 307), 
                new KVItem("招商银行", 308), 
                new KVItem("兴业银行", 309), 
                new KVItem("上海浦东发展银行", 310), 
                new KVItem("上海银行", 325),
                new KVItem("中国邮政储蓄银行", 403),
                new KVItem("其他银行", 9999)};
        }


        /// <summary>
        /// 获取交易手续费对象列表
        /// </summary>
        public static List<KVItem> GetFeeBaseList()
        {
            // Each label is paired with the integer value of its FeeBaseCate member, and a new
            // list is built on each call.
            return new List<KVItem>() { 
                new KVItem("总信用额度",(int)FeeBaseCate.TotalCreditAmt),
                new KVItem("总应还金额",(int)FeeBaseCate.TotalPayAmt), 
                new KVItem("总消费金额",(int)FeeBaseCate.TotalPOSAmt),
                new KVItem("自定义", (int)FeeBaseCate.CustomAmt)};
        }

        /// <summary>
        /// 交易手续费分类
        /// </summary>
        public static List<KVItem> GetFeeCateList()
        {
            // Each label is paired with the integer value of its TakeFeeCate member; there are two
            // options.
            return new List<KVItem>() { 
                new KVItem("保留金扣取",(int)TakeFeeCate.KeepAmt),
                new KVItem("转入",(int)TakeFeeCate.InpTrans)};
        }


        /// <summary>
        /// 获取POS等级列表
        /// </summary>
        public static List<PosRate> GetPOSFeeList()
        {
            // Returns the cached KD007List reference itself, not a copy. It is null before
            // LoadKD007List has run.
            return KD007List;
        }
        #endregion
       
    }
}
