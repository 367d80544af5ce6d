/*
 * Adds no behavior of its own; each constructor argument is passed unchanged to the HttpClient
 * base class.
 */
using System.Text;

namespace MELLANIA.KaBaoWin
{
    /// <summary>
    /// Http请求客户端(异步调用时使用)；所有请求都由HttpClient完成
    /// </summary>
    public class AsyncHttpClient : HttpClient
    {
        public AsyncHttpClient(Encoding encoding, bool isUseCookie, bool isKeepAlive, string referer)
            : base(encoding, isUseCookie, isKeepAlive, referer)
        {
        }
    }
}
