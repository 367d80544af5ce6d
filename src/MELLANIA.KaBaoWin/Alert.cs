using System.Windows.Forms;

namespace MELLANIA.KaBaoWin {
    /// <summary>
    /// Every overload funnels into the four-argument MsgBox, so title, button and icon defaults are
    /// set in one place.
    /// </summary>
    public static class Alert {
        /// <summary>
        /// 错误信息
        /// </summary>
        /// <param name="msg"></param>
        public static DialogResult ShowError(string msg) {
            return MsgBox(msg, MessageBoxIcon.Hand);
        }

        /// <summary>
        /// 信息提示
        /// </summary>
        /// <param name="msg"></param>
        public static DialogResult ShowInfo(string msg) {
            return MsgBox(msg, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// MsgBox
        /// </summary>
        /// <param name="msg"></param>
        public static DialogResult MsgBox(string msg) {
            // This overload offers OK and Cancel with a question icon, so callers must check
            // whether OK was returned.
            return MsgBox("操作确认", msg, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
        }

        /// <summary>
        /// MsgBox
        /// </summary>
        /// <param name="msg"></param>
        public static DialogResult MsgBox(string msg, MessageBoxIcon icon) {
            // This overload shows a single OK button with the chosen icon, so its result is only
            // for acknowledgement.
            return MsgBox("提示信息", msg, MessageBoxButtons.OK, icon);
        }

        /// <summary>
        /// MsgBox
        /// </summary>
        /// <param name="title"></param>
        /// <param name="msg"></param>
        /// <param name="button"></param>
        /// <param name="icon"></param>
        /// <returns></returns>
        public static DialogResult MsgBox(string title, string msg, MessageBoxButtons button, MessageBoxIcon icon) {
            // MessageBox.Show takes the text before the caption, which is the reverse of this
            // method's parameter order.
            return MessageBox.Show(msg, title, button, icon);
        }
    }
}
