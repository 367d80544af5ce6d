/*
 * Hosts a frmCustomerManage inside the page. It tracks customer changes by comparing the list
 * instance saved at ShowData with Current.KD001List.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace MELLANIA.KaBaoWin
{
    /// <summary>
    /// 客户管理：页面内显示frmCustomerManage
    /// </summary>
    public class UCCustomerList : UCListControlBase
    {
        private frmCustomerManage _frm = null;

        /// <summary>
        /// 显示时的客户列表；客户增改删后 Current.KD001List 被重新加载为新列表
        /// </summary>
        private List<CustomerRecord> _shownList = null;

        public UCCustomerList()
        {
            this.Size = new Size(1255, 700);
            _frm = new frmCustomerManage();
            this.Controls.Add(_frm);
        }

        /// <summary>
        /// 数据输出函数
        /// </summary>
        public override bool ShowData()
        {
            _shownList = Current.KD001List;
            _frm.Show();
            return true;
        }

        /// <summary>
        /// 客户资料是否已改变(每日操作据此重新绑定客户选择)
        /// </summary>
        public bool IsChange
        {
            // Compares references, not contents: reloading KD001List as a new list makes this true
            // even when the customers are unchanged.
            get { return _shownList != Current.KD001List; }
            // Setting true clears the saved list, so later reads report a change unless KD001List
            // is null. Setting false marks the current list as already seen.
            set { _shownList = value ? null : Current.KD001List; }
        }

        /// <summary>
        /// 刷新客户列表
        /// </summary>
        public override bool Refresh()
        {
            return !_frm.IsDisposed && _frm.ShowData();
        }

        /// <summary>
        /// 窗体被“关闭(C)”后，再次显示页面时换上新的窗体
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (this.Visible && _frm.IsDisposed)
            {
                _frm = new frmCustomerManage();
                this.Controls.Add(_frm);
                _frm.Show();
            }
        }
    }
}
