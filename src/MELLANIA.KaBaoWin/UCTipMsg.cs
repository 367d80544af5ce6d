/*
 * Shows a message on top of its siblings. It hides the message after a delay, or at once when the
 * message is clicked, with one timer that each call restarts.
 */
using System;
using System.Windows.Forms;

namespace MELLANIA.KaBaoWin
{
    /// <summary>
    /// 提示信息：显示后经过ShowTime毫秒自动隐藏
    /// </summary>
    public partial class UCTipMsg : UserControl
    {
        private int showTime = 2000;

        public UCTipMsg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 显示时长（毫秒）
        /// </summary>
        public int ShowTime
        {
            get { return showTime; }
            set { showTime = value; }
        }

        /// <summary>
        /// 显示提示信息
        /// </summary>
        public void ShowMsg(string msg)
        {
            // Stopping first restarts the countdown, so a message shown before the previous one
            // times out gets the full delay.
            this.timer1.Stop();
            this.lblMsg.Text = msg;
            this.Visible = true;
            this.BringToFront();
            // A ShowTime of zero or less falls back to 2000 ms.
            this.timer1.Interval = showTime > 0 ? showTime : 2000;
            this.timer1.Start();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            this.timer1.Stop();
            this.Visible = false;
        }

        private void lblMsg_Click(object sender, EventArgs e)
        {
            this.timer1.Stop();
            this.Visible = false;
        }
    }
}
