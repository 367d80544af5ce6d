/*
 * Two presets for showing a form: InitDialog makes it a fixed dialog centred on its parent and
 * kept off the taskbar, and InitMdiForm makes it a borderless child that fills its container.
 */
using System.Windows.Forms;

namespace MELLANIA.KaBaoWin
{
    /// <summary>
    /// 窗体基类
    /// </summary>
    public class frmBase : Form
    {
        /// <summary>
        /// 初始化为对话框：固定边框，居中于父窗体，无最大化/最小化按钮，不在任务栏显示
        /// </summary>
        public void InitDialog()
        {
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
        }

        /// <summary>
        /// 初始化为页面内的窗体：无边框，非顶级窗体，填满父容器
        /// </summary>
        public void InitMdiForm()
        {
            this.FormBorderStyle = FormBorderStyle.None;
            // A form has to stop being top-level before another control can hold it in its
            // Controls collection.
            this.TopLevel = false;
            this.ShowInTaskbar = false;
            this.Dock = DockStyle.Fill;
        }
    }
}
