/*
 * Hosts a frmPOSManage inside the page; ShowData only shows that form.
 */
using System;
using System.Drawing;

namespace MELLANIA.KaBaoWin
{
    /// <summary>
    /// POS管理：页面内显示frmPOSManage
    /// </summary>
    public class UCPOSList : UCListControlBase
    {
        private frmPOSManage _frm = null;

        public UCPOSList()
        {
            this.Size = new Size(1255, 700);
            _frm = new frmPOSManage();
            this.Controls.Add(_frm);
        }

        /// <summary>
        /// 数据输出函数
        /// </summary>
        public override bool ShowData()
        {
            _frm.Show();
            return true;
        }

        /// <summary>
        /// 窗体被“关闭(C)”后，再次显示页面时换上新的窗体
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // Acts only while the page is visible, so hiding the page never builds a form. A form
            // the user has closed is replaced with a fresh one.
            if (this.Visible && _frm.IsDisposed)
            {
                _frm = new frmPOSManage();
                this.Controls.Add(_frm);
                ShowData();
            }
        }
    }
}
