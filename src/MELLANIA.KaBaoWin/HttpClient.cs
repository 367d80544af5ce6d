/*
 * Wraps HttpWebRequest to send GET and POST requests and return the response body as a string,
 * while one instance keeps a cookie container, proxy, referer, user agent and keep-alive and
 * redirect settings across calls. Every public GetData and PostData overload fills its missing
 * arguments from the instance and ends in a single worker overload per verb. That worker builds
 * the request through CreateRequest, writes a form body with WriteData for POST, and reads the
 * reply with GetResponseData, which decodes it in the same encoding used for the body. Cookies set
 * by a reply go into the shared container, so a POST followed by a GET on the same instance sends
 * them back. Settings changed between calls affect only requests created afterwards.
 */
using System;
using System.Collections.Specialized;
using System.Net;
using System.IO;
using System.Text;

namespace MELLANIA.KaBaoWin
{
    /// <summary>
    /// Http客户端访问类。用以实现从客户端直接向服务端发送Post或Get请求获取Http响应。
    /// </summary>
    public class HttpClient : IDisposable
    {
        #region 变量定义
        /// <summary>
        /// Http请求的Cookie容器
        /// </summary>
        CookieContainer m_Cookie = null;
        /// <summary>
        /// Http请求的编码格式
        /// </summary>
        Encoding m_Encoding;
        /// <summary>
        /// Http请求的本地代理
        /// </summary>
        WebProxy m_Proxy = null;
        /// <summary>
        /// 设置是否保持长连接。默认为true。
        /// </summary>
        bool m_keepAlive = true;
        /// <summary>
        /// 设置是否自动跳转，默认为true
        /// </summary>
        bool m_AllowAutoRedirect = true;
        /// <summary>
        /// 设置浏览器名称。
        /// </summary>
        string m_useragent = string.Empty;
        /// <summary>
        /// 设置客户端请求来源。
        /// </summary>
        string m_Referer = string.Empty;
        /// <summary>
        /// 是否已经释放资源
        /// </summary>
        bool m_IsDisposed = false;
        #endregion

        #region 构造函数
        /// <summary>
        /// 初始化 HttpClient 类的新实例。
        /// </summary>
        public HttpClient() : this(Encoding.Default, true, true, string.Empty)
        {
        }

        /// <summary>
        /// 初始化 HttpClient 类的新实例。
        /// </summary>
        /// <param name="encoding">传输数据的编码格式。</param>
        public HttpClient(Encoding encoding)
            : this(encoding, true, true, string.Empty)
        {
        }
        /// <summary>
        /// 初始化 HttpClient 类的新实例。
        /// </summary>
        /// <param name="isUseCookie">是否使用Cookie。</param>
        public HttpClient(bool isUseCookie)
            : this(Encoding.Default, isUseCookie, true, string.Empty)
        {
        }

        /// <summary>
        /// 初始化 HttpClient 类的新实例。
        /// </summary>
        /// <param name="referer">设置客户端请求来源。</param>
        public HttpClient(string referer)
            : this(Encoding.Default, true, true, referer)
        {
        }

        /// <summary>
        /// 初始化 HttpClient 类的新实例。
        /// </summary>
        /// <param name="encoding">传输数据的编码格式。</param>
        /// <param name="referer">设置客户端请求来源。</param>
        public HttpClient(Encoding encoding, string referer)
            : this(encoding, true, true, referer)
        {
        }

        /// <summary>
        /// 初始化 HttpClient 类的新实例。
        /// </summary>
        /// <param name="encoding">传输数据的编码格式。</param>
        /// <param name="isUseCookie">是否使用Cookie。</param>
        public HttpClient(Encoding encoding, bool isUseCookie)
            : this(encoding, isUseCookie, true, string.Empty)
        {

        }

        /// <summary>
        /// 初始化 HttpClient 类的新实例。
        /// </summary>
        /// <param name="isUseCookie">是否使用Cookie。</param>
        /// <param name="referer">设置客户端请求来源。</param>
        public HttpClient(bool isUseCookie, string referer)
            : this(Encoding.Default, isUseCookie, true, referer)
        {

        }


        /// <summary>
        /// 初始化 HttpClient 类的新实例。
        /// </summary>
        /// <param name="isUseCookie">是否使用Cookie。</param>
        /// <param name="isKeepAlive">是否保持长连接。</param>
        public HttpClient(bool isUseCookie, bool isKeepAlive)
            : this(Encoding.Default, isUseCookie, isKeepAlive, string.Empty)
        {

        }

        /// <summary>
        /// 初始化 HttpClient 类的新实例。
        /// </summary>
        /// <param name="isUseCookie">是否使用Cookie。</param>
        /// <param name="isKeepAlive">是否保持长连接。</param>
        /// <param name="referer">设置客户端请求来源。</param>
        public HttpClient(bool isUseCookie, bool isKeepAlive, string referer)
            : this(Encoding.Default, isUseCookie, isKeepAlive, referer)
        {
        }

        /// <summary>
        /// 初始化 HttpClient 类的新实例。
        /// </summary>
        /// <param name="encoding">传输数据的编码格式。</param>
        /// <param name="isUseCookie">是否使用Cookie。</param>
        /// <param name="isKeepAlive">是否保持长连接。</param>
        public HttpClient(Encoding encoding, bool isUseCookie, bool isKeepAlive)
            : this(encoding, isUseCookie, isKeepAlive, string.Empty)
        {
        }

        /// <summary>
        /// 初始化 HttpClient 类的新实例。
        /// </summary>
        /// <param name="encoding">传输数据的编码格式。</param>
        /// <param name="isUseCookie">是否使用Cookie。</param>
        /// <param name="isKeepAlive">是否保持长连接。</param>
        /// <param name="referer">设置客户端请求来源。</param>
        public HttpClient(Encoding encoding, bool isUseCookie, bool isKeepAlive, string referer)
        {
            //设置请求的编码格式
            Init(encoding, isUseCookie, isKeepAlive, referer);
        }
        #endregion

        #region 初始化默认属性
        /// <summary>
        /// 初始化HttpClient类的一些默认属性
        /// </summary>
        /// <param name="encoding"></param>
        /// <param name="bUseCookie"></param>
        /// <param name="keepAlive"></param>
        /// <param name="referer"></param>
        private void Init(Encoding encoding, bool bUseCookie, bool keepAlive, string referer)
        {
            // The encoding stored here is used by every overload that takes none, both to encode a
            // POST body and to decode the reply.
            m_Encoding = encoding;
            m_keepAlive = keepAlive;
            // CreateRequest puts this referer on every request; a non-empty referer passed to
            // GetData or PostData replaces it for that one call only.
            m_Referer = referer;
            //创建相应的Cookie容器
            if (bUseCookie) m_Cookie = new CookieContainer();
        }
        #endregion

        #region 设置和读取属性
        /// <summary>
        /// 设置或返回当前Http请求所保持的Cookies值。
        /// </summary>
        public CookieContainer Cookies
        {
            set
            {
                // Assigning null turns cookie handling off, because CreateRequest then attaches no
                // container and GetResponseData keeps nothing. Assigning a container makes later
                // requests send and collect cookies through it.
                m_Cookie = value;
            }
            get
            {
                return m_Cookie;
            }
        }

        /// <summary>
        /// 客户端请求句柄的属性。为空时使用默认的浏览器标识。
        /// </summary>
        public string UserAgent
        {
            // CreateRequest reads this on each request; an empty string makes it send its built-in
            // browser identity instead.
            get { return m_useragent; }
            set { m_useragent = value; }
        }

        /// <summary>
        /// 设置是否保持长连接。默认为true。
        /// </summary>
        public bool KeepAlive
        {
            // Copied onto each new request, so a change applies from the next call on.
            get { return m_keepAlive; }
            set { m_keepAlive = value; }
        }

        /// <summary>
        /// 设置是否自动跳转，默认为true
        /// </summary>
        public bool AllowAutoRedirect
        {
            // When true, redirects are followed up to the 100 hops set in CreateRequest, and the
            // returned text is that of the final page.
            get { return m_AllowAutoRedirect; }
            set { m_AllowAutoRedirect = value; }
        }
        #endregion

        #region 公开的方法
        /// <summary>
        /// 设置Http访问的本地代理。（可选）
        /// </summary>
        /// <param name="IP">代理服务器的IP地址。</param>
        /// <param name="Port">代理服务器的端口。</param>
        /// <param name="UserName">用户名。</param>
        /// <param name="Password">密码。</param>
        public void UseHttpProxy(string IP, int Port, string UserName, string Password)
        {
            // m_Proxy is replaced before the address is built, so if building the Uri throws, the
            // earlier proxy is already gone and the exception is discarded by the catch.
            try
            {
                //设置代理服务器
                m_Proxy = new WebProxy();
                m_Proxy.Address = new Uri("http://" + IP + ":" + Port.ToString());
                // The empty third argument is the credential domain.
                m_Proxy.Credentials = new NetworkCredential(UserName, Password, "");
            }
            //忽略代理设置的错误信息。
            catch { }
        }
        /// <summary>
        /// 设置Http访问的本地代理。（可选）
        /// </summary>
        /// <param name="IP">代理服务器的IP地址。</param>
        /// <param name="Port">代理服务器的端口。</param>
        public void UseHttpProxy(string IP, int Port)
        {
            try
            {
                //设置代理服务器
                m_Proxy = new WebProxy();
                m_Proxy.Address = new Uri("http://" + IP + ":" + Port.ToString());
                // An empty NetworkCredential gives the proxy a blank user name and password.
                m_Proxy.Credentials = new NetworkCredential();
            }
            //忽略代理设置的错误信息。
            catch { }
        }

        /// <summary>
        /// 向指定的url发送Get请求，以获取相应的Http响应内容。
        /// </summary>
        /// <param name="sHttpRequestURL">URL，如http://localhost，不带参数。</param>
        /// <returns>返回请求URL后的Html数据。</returns>
        public string GetData(string sHttpRequestURL)
        {
            // Passes an empty referer, so the instance referer set by CreateRequest stays on the
            // request.
            return GetData(sHttpRequestURL, string.Empty, m_Encoding);
        }

        /// <summary>
        /// 向指定的url发送Get请求，以获取相应的Http响应内容。
        /// </summary>
        /// <param name="sHttpRequestURL">URL，如http://localhost，不带参数。</param>
        /// <param name="referer">设置客户端请求来源。</param>
        /// <returns>返回请求URL后的Html数据。</returns>
        public string GetData(string sHttpRequestURL, string referer)
        {
            return GetData(sHttpRequestURL, referer, m_Encoding);
        }

        /// <summary>
        /// 向指定的url发送Get请求，以获取相应的Http响应内容。
        /// </summary>
        /// <param name="sHttpRequestURL">URL，如http://localhost，不带参数。</param>
        /// <param name="encoding">请求时的编码。</param>
        /// <returns>返回请求URL后的Html数据。</returns>
        public string GetData(string sHttpRequestURL, Encoding encoding)
        {
            return GetData(sHttpRequestURL, string.Empty, encoding);
        }

        /// <summary>
        /// 向指定的url发送Get请求，以获取相应的Http响应内容。
        /// </summary>
        /// <param name="sHttpRequestURL">URL，如http://localhost，不带参数。</param>
        /// <param name="referer">设置客户端请求来源。</param>
        /// <param name="encoding">请求时的编码</param>
        /// <returns>返回请求URL后的Html数据。</returns>
        public string GetData(string sHttpRequestURL, string referer, Encoding encoding)
        {
            // Declared outside the try so that finally can reach it whether the call succeeded or
            // threw.
            HttpWebRequest request = null;
            try
            {
                //创建请求
                request = CreateRequest(sHttpRequestURL);
                //设置提交数据方式
                request.Method = "GET";
                // CreateRequest has already set the instance referer; only a non-empty argument
                // replaces it.
                if (!string.IsNullOrEmpty(referer))
                    request.Referer = referer;
                // The whole body is read into the returned string before finally runs, so the
                // Abort below happens after the text is complete.
                return GetResponseData(request, encoding);
            }
            catch (Exception ex)
            {
                // Any failure, such as a WebException for an error status or a network problem,
                // reaches the caller, and nothing is returned.
                throw ex; //交给外部处理
            }
            finally
            {
                if (request != null)
                {
                    // Abort runs on both paths: after the body has been read, or after an
                    // exception was raised.
                    request.Abort();
                }
            }
        }
        /// <summary>
        /// 向指定的url发送Post请求，以获取相应的Http响应内容。
        /// </summary>
        /// <param name="sHttpRequestURL">URL，如http://localhost，【不带参数】。</param>
        /// <param name="nvcPostData">Post到服务器的字符集合。</param>
        /// <returns>返回请求URL后的Html数据。</returns>
        public string PostData(string sHttpRequestURL, NameValueCollection nvcPostData)
        {
            // Goes through the encoding overload, which posts with an empty referer.
            return PostData(sHttpRequestURL, nvcPostData, m_Encoding);
        }
        /// <summary>
        /// 向指定的url发送Post请求，以获取相应的Http响应内容。
        /// </summary>
        /// <param name="sHttpRequestURL">URL，如http://localhost，【不带参数】。</param>
        /// <param name="nvcPostData">Post到服务器的字符集合。</param>
        /// <param name="referer">设置客户端请求来源。</param>
        /// <returns>返回请求URL后的Html数据。</returns>
        public string PostData(string sHttpRequestURL, NameValueCollection nvcPostData, string referer)
        {
            // The collection is flattened into a key=value&key=value string before posting.
            return PostData(sHttpRequestURL, MakeStringFromNameValues(nvcPostData), referer, m_Encoding);
        }

        /// <summary>
        /// 向指定的url发送Post请求，以获取相应的Http响应内容。
        /// </summary>
        /// <param name="sHttpRequestURL">URL，如http://localhost，【不带参数】。</param>
        /// <param name="nvcPostData">Post到服务器的字符集合。</param>
        /// <param name="encoding">请求时的编码。</param>
        /// <returns>返回请求URL后的Html数据。</returns>
        public string PostData(string sHttpRequestURL, NameValueCollection nvcPostData, Encoding encoding)
        {
            return PostData(sHttpRequestURL, MakeStringFromNameValues(nvcPostData), string.Empty, encoding);
        }
        /// <summary>
        /// 向指定的url发送Post请求，以获取相应的Http响应内容。
        /// </summary>
        /// <param name="sHttpRequestURL">URL，如http://localhost，【不带参数】。</param>
        /// <param name="nvcPostData">Post到服务器的字符集合。</param>
        /// <param name="referer">设置客户端请求来源。</param>
        /// <param name="encoding">请求时的编码</param>
        /// <returns>返回请求URL后的Html数据。</returns>
        public string PostData(string sHttpRequestURL, NameValueCollection nvcPostData, string referer, Encoding encoding)
        {
            return PostData(sHttpRequestURL, MakeStringFromNameValues(nvcPostData), referer, encoding);
        }
        /// <summary>
        /// 向指定的url发送Post请求，以获取相应的Http响应内容。
        /// </summary>
        /// <param name="sHttpRequestURL">URL，如http://localhost，【带参数】。</param>
        /// <returns>返回请求URL后的Html数据。</returns>
        public string PostData(string sHttpRequestURL)
        {
            int i = sHttpRequestURL.IndexOf('?');
            if (i > 0)
                return PostData(sHttpRequestURL.Substring(0, i), sHttpRequestURL.Substring(i + 1, sHttpRequestURL.Length - i - 1));
            else
                return PostData(sHttpRequestURL, string.Empty);
        }
        /// <summary>
        /// 向指定的url发送Post请求，以获取相应的Http响应内容。
        /// </summary>
        /// <param name="sHttpRequestURL">URL，如http://localhost，【不带参数】。</param>
        /// <param name="QueryString">Post到服务器的字符串参数，如：query=sdfe&page=3&p=sdf。</param>
        /// <returns>返回请求URL后的Html数据。</returns>
        public string PostData(string sHttpRequestURL, string QueryString)
        {
            // Uses an empty referer and the instance encoding.
            return PostData(sHttpRequestURL, QueryString, string.Empty, m_Encoding);
        }
        /// <summary>
        /// 向指定的url发送Post请求，以获取相应的Http响应内容。
        /// </summary>
        /// <param name="sHttpRequestURL">URL，如http://localhost，【不带参数】。</param>
        /// <param name="QueryString">Post到服务器的字符串参数，如：query=sdfe&page=3&p=sdf。</param>
        /// <param name="referer">设置客户端请求来源。</param>
        /// <returns>返回请求URL后的Html数据。</returns>
        public string PostData(string sHttpRequestURL, string QueryString, string referer)
        {
            return PostData(sHttpRequestURL, QueryString, referer, m_Encoding);
        }
        /// <summary>
        /// 向指定的url发送Post请求，以获取相应的Http响应内容。
        /// </summary>
        /// <param name="sHttpRequestURL">URL，如http://localhost，【不带参数】。</param>
        /// <param name="QueryString">Post到服务器的字符串参数，如：query=sdfe&page=3&p=sdf。</param>
        /// <param name="encoding">请求时的编码。</param>
        /// <returns>返回请求URL后的Html数据。</returns>
        public string PostData(string sHttpRequestURL, string QueryString, Encoding encoding)
        {
            return PostData(sHttpRequestURL, QueryString, string.Empty, encoding);
        }
        /// <summary>
        /// 向指定的url发送Post请求，以获取相应的Http响应内容。
        /// </summary>
        /// <param name="sHttpRequestURL">URL，如http://localhost，【不带参数】。</param>
        /// <param name="QueryString">Post到服务器的字符串参数，如：query=sdfe&page=3&p=sdf。</param>
        /// <param name="referer">设置客户端请求来源。</param>
        /// <param name="encoding">请求时的编码。</param>
        /// <returns>返回请求URL后的Html数据。</returns>
        public string PostData(string sHttpRequestURL, string QueryString, string referer, Encoding encoding)
        {
            // Declared outside the try so that finally can abort it on both paths.
            HttpWebRequest request = null;
            try
            {
                //创建请求
                request = CreateRequest(sHttpRequestURL);
                //设置提交数据方式
                request.Method = "POST";
                // The body is written and the reply decoded with the encoding argument.
                if (!string.IsNullOrEmpty(referer))
                    request.Referer = referer;
                //写数据到请求流
                WriteData(request, QueryString, encoding);
                //从请求响应流获取数据
                return GetResponseData(request, encoding);
            }
            catch (Exception ex)
            {
                // Errors from writing the body or from reading the reply reach the caller.
                throw ex; //交给外部处理
            }
            finally
            {
                // Abort runs after the reply text has been read or after an exception.
                if (request!= null)
                {
                    request.Abort();
                }
            }
        }
        #endregion

        #region 内部私有的方法
        /// <summary>
        /// 根据相关属性创建Http连接请求。（如果是采用Get方法获取Http响应，这里HttpWebRequest就足够了；如果是Post方式，要对请求进行写操作，这里就得考虑一些问题。）
        /// </summary>
        /// <param name="sHttpRequestURL">Http连接请求的url。</param>
        /// <returns>返回已创建好的HttpWebRequest对象。</returns>
        private HttpWebRequest CreateRequest(string sHttpRequestURL)
        {
            // The cast yields an HttpWebRequest only for http and https URLs; every setting below
            // is applied to that request.
            HttpWebRequest request = WebRequest.Create(sHttpRequestURL) as HttpWebRequest;
            // The same container object is attached to every request, which is how cookies from
            // one reply are sent with the next request.
            if (m_Cookie != null)
            {
                //附加Cookie容器内已有的Cookie
                request.CookieContainer = m_Cookie;
            }
            // Without a call to UseHttpProxy, the request keeps the platform's default proxy.
            if (m_Proxy != null)
            {
                //附加代理服务器
                request.Proxy = m_Proxy; 
            }
            //设置长连接
            request.KeepAlive = m_keepAlive;
            //设置Http访问的referer
            request.Referer = m_Referer;
            //设置请求的Accept
            request.Accept = "image/jpeg, application/x-ms-application, image/gif, application/xaml+xml, image/pjpeg, application/x-ms-xbap, application/x-shockwave-flash, application/msword, application/vnd.ms-excel, */*";
            //设置请求的ContentType
            request.ContentType = "application/x-www-form-urlencoded";
            //设置请求自动跳转
            request.AllowAutoRedirect = m_AllowAutoRedirect;
            // Takes effect only when AllowAutoRedirect is true.
            request.MaximumAutomaticRedirections = 100;
            //设置请求代理标识
            if (m_useragent.Length > 0)
                request.UserAgent = m_useragent;
            else
                request.UserAgent = "Mozilla/4.0 (compatible; MSIE 8.0; Windows NT 6.1; Trident/4.0; SLCC2; .NET CLR 2.0.50727; .NET CLR 3.5.30729; .NET CLR 3.0.30729; Media Center PC 6.0; MS-RTC LM 8; .NET4.0C; .NET4.0E)";
            // The caller still sets Method, an optional per-call Referer and, for POST, the body.
            return request;
        }
        /// <summary>
        /// 向指定的Http请求写入数据
        /// </summary>
        /// <param name="request">Http请求。</param>
        /// <param name="QueryString">写入的数据</param>
        private void WriteData(HttpWebRequest request, string QueryString)
        {
            // Falls back to the encoding given to the constructor.
            WriteData(request, QueryString, m_Encoding);
        }

        /// <summary>
        /// 向指定的Http请求写入数据
        /// </summary>
        /// <param name="request">Http请求。</param>
        /// <param name="QueryString">写入的数据</param>
        /// <param name="encoding">请求时的编码。</param>
        private void WriteData(HttpWebRequest request, string QueryString, Encoding encoding)
        {
            //向请求流中写入数据。
            byte[] bytesToPost = encoding.GetBytes(QueryString);
            // 设置the content length property.
            request.ContentLength = bytesToPost.Length;
            // 写入数据
            using (Stream requestStream = request.GetRequestStream())
            {
                // Exactly ContentLength bytes are written. That length was taken from the encoded
                // array rather than the string, because e.g. "a=中" is 3 characters but 5 bytes in
                // UTF-8.
                requestStream.Write(bytesToPost, 0, bytesToPost.Length);
                requestStream.Close();
            }
        }

        /// <summary>
        /// 向指定的Http请求写入数据
        /// </summary>
        /// <param name="request">Http请求。</param>
        /// <param name="nvcPostData">向服务器发送Post的数据集</param>
        private void WriteData(HttpWebRequest request, NameValueCollection nvcPostData)
        {
            WriteData(request, nvcPostData, m_Encoding);
        }
        /// <summary>
        /// 向指定的Http请求写入数据
        /// </summary>
        /// <param name="request">Http请求。</param>
        /// <param name="nvcPostData">向服务器发送Post的数据集</param>
        /// <param name="encoding">请求时的编码。</param>
        private void WriteData(HttpWebRequest request, NameValueCollection nvcPostData, Encoding encoding)
        {
            // The collection is flattened by MakeStringFromNameValues and then written with the
            // given encoding.
            WriteData(request, MakeStringFromNameValues(nvcPostData), encoding);
        }

        /// <summary>
        /// 获取Http请求的响应，并将响应从服务器返回的数据以字符串的形式返回。
        /// </summary>
        /// <param name="request">Http请求。</param>
        /// <param name="encoding">请求时的编码。</param>
        /// <returns>返回Http响应。</returns>
        private string GetResponseData(HttpWebRequest request, Encoding encoding)
        {
            // Kept outside the using blocks so that finally can close it even when reading fails.
            StreamReader responseReader = null;
            try
            {
                // GetResponse sends the request, including any body written earlier, and throws
                // WebException for error statuses; that exception leaves through the catch below.
                using (HttpWebResponse response = request.GetResponse() as HttpWebResponse)
                {
                    // The request stores this reply's cookies in the container that CreateRequest
                    // attached. The read-back below keeps m_Cookie pointing at that same
                    // container, and it stays null when cookies are off.
                    using (Stream responseStream = response.GetResponseStream())
                    {
                        // The reply is decoded with the caller's encoding, not with any charset
                        // the server announces.
                        responseReader = new StreamReader(responseStream, encoding);
                        //获得响应的Cookie
                        if (m_Cookie != null)
                            m_Cookie = request.CookieContainer;
                        //响应字符串
                        return responseReader.ReadToEnd();
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception goes on to GetData or PostData, which pass it to their caller.
                throw ex; //交给外部处理
            }
            finally
            {
                //一定要释放响应资源
                if (responseReader != null)
                {
                    // Runs after ReadToEnd has produced the return value; closing the reader also
                    // closes the stream under it.
                    responseReader.Close();
                    responseReader.Dispose();
                }
            }
        }

        /// <summary>
        /// 将键值集合，数据转换成字符串
        /// </summary>
        /// <param name="nvcPostData"></param>
        /// <returns></returns>
        private string MakeStringFromNameValues(NameValueCollection nvcPostData)
        {
            // An empty collection gives an empty string, so a zero-length body is posted.
            if (nvcPostData.Keys.Count == 0)
                return "";
            // This is only a starting capacity (7 for two keys); the builder grows as the real
            // keys and values are appended.
            StringBuilder sb = new StringBuilder(nvcPostData.Keys.Count * 4 - 1);
            // Keys and values are appended as given, with no URL escaping, so {a:"1", b:"x"}
            // becomes "a=1&b=x".
            for (int i = 0; i < nvcPostData.Keys.Count; i++)
            {
                if (i > 0)
                {
                    sb.Append("&");
                }
                sb.Append(nvcPostData.GetKey(i));
                sb.Append("=");
                // Get(i) joins a key's several values with commas, so a repeated key is sent once
                // with one combined value.
                sb.Append(nvcPostData.Get(i));
            }
            return sb.ToString();
        }
        #endregion

        #region 工具函数
        /// <summary>
        /// 获取网址的参数queryString
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public string GetQueryString(string url)
        {
            int index = url.IndexOf('?');
            if (index >= 0)
            {
                return url.Substring(index, url.Length - index);
            }
            else
                return string.Empty;
        }
        #endregion

        #region IDisposable成员
        ~HttpClient()
        {
            // The finalizer passes false, which clears no fields.
            Dispose(false); //析构是确保在对象不在使用时能释放内部资源
        }

        /// <summary>
        /// 释放对象占用存储的资源。
        /// </summary>
        /// <param name="disposing">是否释放资源。</param>
        public void Dispose(bool disposing)
        {
            // A repeated Dispose() returns here at once.
            if (m_IsDisposed) return;
            if (disposing)
            {
                // Only references are dropped; the cookie container, proxy and encoding are not
                // closed.
                m_Cookie = null;
                m_Encoding = null;
                m_Proxy = null;
                m_useragent = null;
            }
            // Only a call with true marks the instance as disposed. A call with false leaves the
            // flag false, so a later Dispose() still clears the fields.
            m_IsDisposed = disposing;
        }

        /// <summary>
        /// 释放对象占用存储的资源。
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Finalization is skipped because the fields have already been cleared.
            System.GC.SuppressFinalize(this);
        }
        #endregion
    }
}
