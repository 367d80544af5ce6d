// Stand-in for the sign-in server at Current.Init's address (http://kb.example); it is not the
// real server. It answers only what the program sends: GET / (BLLCommon.TestNet), POST /api/login/
// (frmLogin) and POST /api/changepwd/ (frmChangePwd), checking the users file on each request.
//
// Usage: mono SignInStub.exe PORT [USERSFILE]
// USERSFILE defaults to the first users.txt found upward from this program's folder (stubs/users.txt).
// Its lines are username|md5password|usid|level; lines starting with # are comments.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Web;

namespace SignInStub
{
    internal static class Program
    {
        private static string usersFile;

        private static int Main(string[] args)
        {
            int port;
            if (args.Length < 1 || !int.TryParse(args[0], out port))
            {
                Console.Error.WriteLine("usage: SignInStub.exe PORT [USERSFILE]");
                return 2;
            }
            usersFile = Path.GetFullPath(args.Length > 1 ? args[1] : FindUsersFile());
            if (!File.Exists(usersFile))
            {
                Console.Error.WriteLine("users file not found: " + usersFile);
                return 2;
            }

            string prefix = "http://127.0.0.1:" + port + "/";
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Console.WriteLine("users file " + usersFile);
            Console.WriteLine("listening on " + prefix);
            Console.Out.Flush();
            while (true)
            {
                HttpListenerContext ctx = listener.GetContext();
                try
                {
                    Handle(ctx);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine(ex);
                    try { Write(ctx.Response, 500, "error"); } catch (Exception) { }
                }
            }
        }

        private static string FindUsersFile()
        {
            DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (dir != null)
            {
                string candidate = Path.Combine(dir.FullName, "users.txt");
                if (File.Exists(candidate)) return candidate;
                dir = dir.Parent;
            }
            return "users.txt";
        }

        private static void Handle(HttpListenerContext ctx)
        {
            string path = ctx.Request.Url.AbsolutePath;
            string method = ctx.Request.HttpMethod;
            Console.WriteLine(method + " " + path);
            if (path == "/")
            {
                Write(ctx.Response, 200, "MELLANIA sign-in stand-in");
                return;
            }
            if (method != "POST" || (path != "/api/login/" && path != "/api/changepwd/"))
            {
                Write(ctx.Response, 404, "not found");
                return;
            }

            string body;
            using (StreamReader reader = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
            {
                body = reader.ReadToEnd();
            }
            NameValueCollection form = HttpUtility.ParseQueryString(body, Encoding.UTF8);
            string userName = form["username"] ?? string.Empty;

            List<string> lines = new List<string>(File.ReadAllLines(usersFile, Encoding.UTF8));
            int index = -1;
            string[] user = null;
            for (int i = 0; i < lines.Count; i++)
            {
                string[] fields = lines[i].Split('|');
                if (lines[i].StartsWith("#") || fields.Length < 4) continue;
                if (fields[0] == userName)
                {
                    index = i;
                    user = fields;
                    break;
                }
            }

            if (path == "/api/login/")
            {
                if (user == null || !SamePassword(user[1], form["password"]))
                {
                    Write(ctx.Response, 200, Fail("用户名或密码错误！"));
                    return;
                }
                Write(ctx.Response, 200, Success(user, "登录成功！"));
                return;
            }

            // /api/changepwd/
            string newPassword = form["newpassword"] ?? string.Empty;
            if (user == null || !SamePassword(user[1], form["oldpassword"]))
            {
                Write(ctx.Response, 200, Fail("原密码错误！"));
                return;
            }
            if (newPassword.Length != 32)
            {
                Write(ctx.Response, 200, Fail("新密码格式有误！"));
                return;
            }
            user[1] = newPassword.ToUpperInvariant();
            lines[index] = string.Join("|", user);
            File.WriteAllLines(usersFile, lines.ToArray(), new UTF8Encoding(false));
            Write(ctx.Response, 200, Success(user, "密码修改成功！"));
        }

        private static bool SamePassword(string stored, string sent)
        {
            return !string.IsNullOrEmpty(sent) && string.Equals(stored, sent, StringComparison.OrdinalIgnoreCase);
        }

        private static string Fail(string message)
        {
            return "mfkresult_category=-1&mfkresult_message=" + HttpUtility.UrlEncode(message, Encoding.UTF8);
        }

        /// <summary>
        /// The keys Current.SetUserInfoByQueryString reads; dates in a form Convert.ToDateTime takes.
        /// </summary>
        private static string Success(string[] user, string message)
        {
            DateTime now = DateTime.Now;
            string[,] pairs =
            {
                { "mfkresult_category", "1" },
                { "mfkresult_message", message },
                { "username", user[0] },
                { "usid", user[2] },
                { "usestartdate", Date(now.Date.AddMonths(-1)) },
                { "useenddate", Date(now.Date.AddYears(1)) },
                { "level", user[3] },
                { "authcode", Guid.NewGuid().ToString("N") },
                { "vc", "1" },
                { "lastvcdate", Date(now) },
            };
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < pairs.GetLength(0); i++)
            {
                if (i > 0) sb.Append('&');
                sb.Append(pairs[i, 0]).Append('=').Append(HttpUtility.UrlEncode(pairs[i, 1], Encoding.UTF8));
            }
            return sb.ToString();
        }

        private static string Date(DateTime value)
        {
            return value.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }

        private static void Write(HttpListenerResponse response, int status, string text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            response.StatusCode = status;
            response.ContentType = "text/plain; charset=utf-8";
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
            response.OutputStream.Close();
        }
    }
}
