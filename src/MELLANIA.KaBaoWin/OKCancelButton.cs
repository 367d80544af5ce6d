/*
 * Wraps an OK and a Cancel button in one control and re-raises their clicks as OKClick and
 * CancelClick, with the control itself as sender. The buttons and their captions are also exposed
 * so a form can change them directly.
 */
using System;
using System.Windows.Forms;

namespace MELLANIA.KaBaoWin
{
    /// <summary>
    /// 确定/取消按钮组
    /// </summary>
    public partial class OKCancelButton : UserControl
    {
        public OKCancelButton()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 确定按钮
        /// </summary>
        public Button OKButton
        {
            get { return this.btnOK; }
        }

        /// <summary>
        /// 取消按钮
        /// </summary>
        public Button CancelButton
        {
            get { return this.btnCancel; }
        }

        /// <summary>
        /// 确定按钮文字
        /// </summary>
        public string OKButtonText
        {
            // Setting the text does not resize the button; the designer fixes each button at 100
            // by 30.
            get { return this.btnOK.Text; }
            set { this.btnOK.Text = value; }
        }

        /// <summary>
        /// 取消按钮文字
        /// </summary>
        public string CancelButtonText
        {
            get { return this.btnCancel.Text; }
            set { this.btnCancel.Text = value; }
        }

        public event EventHandler OKClick;

        public event EventHandler CancelClick;

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Raised only when a handler is attached; the sender is this control rather than the
            // inner button.
            if (OKClick != null) OKClick(this, e);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (CancelClick != null) CancelClick(this, e);
        }
    }
}
