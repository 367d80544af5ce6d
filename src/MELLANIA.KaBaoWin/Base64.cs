/*
 * Turns Base64 text back into UTF-8 text; input that is not valid Base64 makes
 * Convert.FromBase64String throw FormatException.
 */
using System;
using System.Text;

namespace MELLANIA.KaBaoWin
{
    /// <summary>
    /// Base64编码(服务器返回的appdata)
    /// </summary>
    public static class Base64
    {
        /// <summary>
        /// Base64解码为UTF-8文本
        /// </summary>
        public static string Decode(string data)
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(data));
        }
    }
}
