/*
 * Starts the application: it prepares Current from the program folder, shows the login dialog, and
 * opens the main window only after a successful login.
 */
using System;
using System.Windows.Forms;

namespace MELLANIA.KaBaoWin
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点：登录成功后打开主界面
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Current.Init(AppDomain.CurrentDomain.BaseDirectory);
            frmLogin login = new frmLogin();
            // Both the OK dialog result and a Result of 1 are needed; otherwise Main returns and
            // the application exits.
            if (login.ShowDialog() == DialogResult.OK && login.Result == 1)
            {
                Application.Run(new frmMain());
            }
        }
    }
}
