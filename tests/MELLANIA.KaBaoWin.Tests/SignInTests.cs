/*
 * Runs the sign-in and password-change dialogs against a separate process started with mono for
 * each test instance, which serves a users file written in the constructor. The constructor picks
 * a free loopback port, waits for the process to report it is listening, then points the program's
 * BaseURL setting at it; Dispose kills the process. SignIn drives frmLogin with a timer because
 * ShowDialog blocks until the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Xunit;

namespace MELLANIA.KaBaoWin.Tests
{
    /// <summary>
    /// Signing in and changing the password against the sign-in stand-in, started on a free
    /// loopback port with its own copy of the users file; the program's BaseURL setting points at it.
    /// </summary>
    public class SignInTests : IDisposable
    {
        private readonly Process _stub;

        public SignInTests()
        {
            // Binding to port 0 lets the system pick a free port, which is read back and released
            // for the process to take.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            string users = Path.GetTempFileName();
            // Each line is user, MD5 of the password, USID and 1, separated by bars; demo maps to
            // TestEnv.USID and other to OTHERUSER.
            File.WriteAllText(users, "demo|" + BLLCommon.MD5Encrypt("123456") + "|" + TestEnv.USID + "|1\n"
                + "other|" + BLLCommon.MD5Encrypt("123456") + "|OTHERUSER|1\n");
            string exe = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/SignInStub/bin/Debug/net48/SignInStub.exe"));
            _stub = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + port + " \"" + users + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
            // Blocks until the process prints a line starting with listening, so no request is
            // sent before it is ready.
            while (!_stub.StandardOutput.ReadLine().StartsWith("listening")) { }
            // The settings object is reached by reflection through its type in the program's
            // assembly, so BaseURL can be changed at run time.
            SettingsBase settings = (SettingsBase)typeof(Current).Assembly.GetType("MELLANIA.KaBaoWin.Properties.Settings").GetProperty("Default").GetValue(null);
            settings["BaseURL"] = "http://127.0.0.1:" + port;
            TestEnv.NewFolder();
            // Each test starts signed out.
            Current.UserInfo = null;
        }

        public void Dispose()
        {
            _stub.Kill();
        }

        private static frmLogin SignIn(string user, string password)
        {
            frmLogin login = new frmLogin();
            Ui.Field<TextBox>(login, "txtUserName").Text = user;
            Ui.Field<TextBox>(login, "txtPassword").Text = password;
            // 登录 is clicked once the window is up; a refused sign-in leaves the window open, and
            // it is closed once its message was answered.
            int answered = Ui.Messages.Count;
            bool clicked = false;
            // A WinForms timer ticks on the UI thread inside ShowDialog's modal loop, which lets
            // the dialog be driven while ShowDialog blocks.
            Timer wait = new Timer() { Interval = 50 };
            wait.Tick += (s, e) =>
            {
                if (!clicked && login.Visible)
                {
                    clicked = true;
                    Ui.Field<Button>(login, "btnLogin").PerformClick();
                }
                else if (Ui.Messages.Count > answered && Ui.Field<Button>(login, "btnCancel").Enabled)
                {
                    // A new message with btnCancel enabled again means the refused request has
                    // finished, so Cancel closes the dialog; a successful sign-in closes it with
                    // OK.
                    Ui.Field<Button>(login, "btnCancel").PerformClick();
                }
            };
            wait.Start();
            login.ShowDialog();
            wait.Stop();
            return login;
        }

        [Fact]
        public void SigningInSetsTheUserOnlyWithTheRightPassword()
        {
            Ui.Run(() =>
            {
                frmLogin wrong = SignIn("demo", "654321");
                Assert.Equal(0, wrong.Result);
                Assert.Null(Current.UserInfo);
                Assert.Equal(new[] { "用户名或密码错误！" }, Ui.Messages.ToArray());

                frmLogin right = SignIn("demo", "123456");
                Assert.Equal(DialogResult.OK, right.DialogResult);
                Assert.Equal(1, right.Result);
                Assert.Equal(TestEnv.USID, Current.UserInfo.USID);
                Assert.Equal("demo", Current.UserInfo.UserName);

                // Another user signing in afterwards gets his own database.
                Assert.Equal(TestEnv.USID, Current.USID);
                Assert.Equal(1, SignIn("other", "123456").Result);
                Assert.Equal("OTHERUSER", Current.USID);
            });
        }

        [Fact]
        public void ARequestThatThrowsIsShownAndGivesTheControlsBack()
        {
            Ui.Run(() =>
            {
                frmLogin login = new frmLogin();
                Button btnLogin = Ui.Field<Button>(login, "btnLogin");
                AsyncWinFormProcess process = new AsyncWinFormProcess(login);
                process.HttpPostRequest += (s, e) => { throw new WebException("无法连接到远程服务器"); };
                process.BeginProcess(new List<Control> { btnLogin, login });
                // Pumps at most 50 times, stopping once the exception's message is shown and
                // btnLogin is enabled again.
                for (int i = 0; i < 50 && (Ui.Messages.Count == 0 || !btnLogin.Enabled); i++) Ui.Pump();
                Assert.Equal(new[] { "出现异常：无法连接到远程服务器" }, Ui.Messages.ToArray());
                Assert.True(btnLogin.Enabled);
            });
        }

        [Fact]
        public void AChangedPasswordIsTheOneThatSignsIn()
        {
            Ui.Run(() =>
            {
                SignIn("demo", "123456");
                frmChangePwd change = new frmChangePwd();
                // Runs when frmChangePwd opens: the first OK, with a mismatched confirmation, is
                // refused with a message and leaves the dialog open; the second, with matching
                // passwords, closes it with OK.
                Ui.OnNextDialog(f =>
                {
                    Ui.Field<TextBox>(change, "txtOldPwd").Text = "123456";
                    Ui.Field<TextBox>(change, "txtNewPwd").Text = "abc123";
                    Ui.Field<TextBox>(change, "txtNewPwd2").Text = "abc124";
                    Ui.Field<Button>(change, "btnOK").PerformClick();
                    Ui.Field<TextBox>(change, "txtNewPwd2").Text = "abc123";
                    Ui.Field<Button>(change, "btnOK").PerformClick();
                });
                Assert.Equal(DialogResult.OK, change.ShowDialog());
                Assert.Equal("两次输入的新密码不一致！", Ui.Messages[0]);

                // Signing out here makes the next two sign-ins check that the old password is
                // refused and the new one accepted.
                Current.UserInfo = null;
                Assert.Equal(0, SignIn("demo", "123456").Result);
                Assert.Equal(1, SignIn("demo", "abc123").Result);
            });
        }
    }
}
