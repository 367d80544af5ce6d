using System;
using System.Drawing;
using System.Windows.Forms;

namespace MELLANIA.KaBaoWin
{
    /// <summary>
    /// 图标+标题的操作按钮
    /// </summary>
    public partial class UCAddButton : UserControl
    {
        public UCAddButton()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 图标
        /// </summary>
        public Image Icon
        {
            get { return this.pictureBox1.Image; }
            set { this.pictureBox1.Image = value; }
        }

        /// <summary>
        /// 标题
        /// </summary>
        public string Title
        {
            get { return this.lblTitle.Text; }
            set { this.lblTitle.Text = value; }
        }

        public event EventHandler ButtonClick;

        private void lbl_Click(object sender, EventArgs e)
        {
            // Clicks on the button, its picture and its title all arrive here.
            if (ButtonClick != null) ButtonClick(this, e);
        }
    }
}
