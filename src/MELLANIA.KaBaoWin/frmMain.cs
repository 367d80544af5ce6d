/*
 * Main window with a row of TabButton tabs across the top that swap the matching content page into
 * the lower panel, plus a tray icon whose menu restores the window, changes the password or exits.
 * A tab click goes to tbtn_Click, which marks that tab selected, then to ButtonClick. ButtonClick
 * builds each page on first use, records it in _listUC, and calls ShowList so only that page is
 * visible. A one-shot timer started in Load opens the data-loading dialog and, on success, opens
 * the daily page. The close link only hides the window, so the tray icon is the way back.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace MELLANIA.KaBaoWin
{
    public partial class frmMain : Form
    {
        WinMove _wm = null;
        WinMove _wmTop = null;
        /// <summary>
        /// Every page created so far. ShowList walks this list and relies on each page having a
        /// distinct Name.
        /// </summary>
        List<UCListControlBase> _listUC = new List<UCListControlBase>();
        #region UC
        UCCustomerList _CustomerList = null;
        UCPOSList _PosList = null;
        UCPOSFeeList _PosFeeList = null;
        UCComboList _ComboList = null;
        UCPlanMark _UCPlanMark = null;
        UCTradingList _UCTradingList = null;
        UCTradingManage _UCTradingManage = null;
        UCSettlementList _UCSettlementList = null;
        #endregion
        public frmMain()
        {
            InitializeComponent();
            tbtnEveryDay.Text = "每日操作";
            tbtnCombo.Text = "套餐管理";
            tbtnCustomer.Text = "客户管理";
            tbtnPos.Text = "POS管理";
            tbtnPosFee.Text = "费率管理";
            tbtnPlan.Text = "交易规划";
            tbtnTransManage.Text = "交易管理";
            tbtnSettlement.Text = "月结账单";
            this.Text = "魔方卡宝";



            _wmTop = new WinMove(this, panelTop);
            // If no user session is present, an error is shown but construction still completes
            // and the user name label stays empty.
            if (Current.UserInfo != null)
            {
                lblUserName.Text = Current.UserInfo.UserName;
            }
            else
            {
                Alert.ShowError("读取用户会话信息失败！请重新启动程序。");
            }
        }
        /// <summary>
        /// 显示界面
        /// </summary>
        /// <param name="current"></param>
        private void ShowList(UCListControlBase current)
        {
            for (int i = 0; i < this._listUC.Count; i++)
            {
                // A page is visible only when its Name equals the requested one. For example,
                // showing "PosList" hides "CustomerList" and "TradingList". Two pages sharing a
                // Name would both be shown.
                this._listUC[i].Visible = this._listUC[i].Name.Equals(current.Name);
            }
        }

        /// <summary>
        /// 菜单按钮事件
        /// </summary>
        /// <param name="btnName"></param>
        private void ButtonClick(string btnName)
        {
            // Cases are the lowercase forms of the designer names, so "tbtnEveryDay" becomes
            // "tbtneveryday". A name with no case falls to default and leaves the current page as
            // it is.
            switch (btnName.ToLower()) //统一按小写来判断  
            {
                case "tbtneveryday":
                    {
                        // Each page is built once: named for ShowList, placed at the panel's
                        // top-left, filled via ShowData, added to panelUC and recorded in _listUC.
                        // Later clicks only show it again.
                        if (_UCTradingList == null)
                        {
                            _UCTradingList = new UCTradingList();
                            _UCTradingList.Name = "TradingList";
                            _UCTradingList.Top = 0;
                            _UCTradingList.Left = 0;
                            _UCTradingList.ShowData();
                            this.panelUC.Controls.Add(_UCTradingList);
                            _listUC.Add(_UCTradingList);
                        }
                        // The daily page is created first so that BindSelect has a target.
                        // BindSelect reruns only when the customer page reports a change, and
                        // clearing IsChange stops the next visit from rebinding.
                        if (_CustomerList != null && _CustomerList.IsChange)
                        {
                            _UCTradingList.BindSelect();
                            _CustomerList.IsChange = false;
                        }
                        ShowList(_UCTradingList);
                    }
                    break;
                case "tbtncustomer":
                    {
                        if (_CustomerList == null)
                        {
                            _CustomerList = new UCCustomerList();
                            _CustomerList.Name = "CustomerList";
                            _CustomerList.Top = 0;
                            _CustomerList.Left = 0;
                            _CustomerList.ShowData();
                            this.panelUC.Controls.Add(_CustomerList);
                            _listUC.Add(_CustomerList);
                        }
                        // Unlike the other pages, the customer page gets Refresh on every visit,
                        // not only when it is created.
                        _CustomerList.Refresh();
                        ShowList(_CustomerList);
                    }
                    break;
                case "tbtnpos":
                    {
                        if (_PosList == null)
                        {
                            _PosList = new UCPOSList();
                            _PosList.Name = "PosList";
                            _PosList.Top = 0;
                            _PosList.Left = 0;
                            _PosList.ShowData();
                            this.panelUC.Controls.Add(_PosList);
                            _listUC.Add(_PosList);
                        }
                        ShowList(_PosList);
                    }
                    break;
                case "tbtnposfee":
                    {
                        if (_PosFeeList == null)
                        {
                            _PosFeeList = new UCPOSFeeList();
                            _PosFeeList.Name = "PosFeeList";
                            _PosFeeList.Top = 0;
                            _PosFeeList.Left = 0;
                            _PosFeeList.ShowData();
                            this.panelUC.Controls.Add(_PosFeeList);
                            _listUC.Add(_PosFeeList);
                        }
                        ShowList(_PosFeeList);
                    }
                    break;
                case "tbtncombo":
                    {
                        if (_ComboList == null)
                        {
                            _ComboList = new UCComboList();
                            _ComboList.Name = "ComboList";
                            _ComboList.Top = 0;
                            _ComboList.Left = 0;
                            _ComboList.ShowData();
                            this.panelUC.Controls.Add(_ComboList);
                            _listUC.Add(_ComboList);
                        }
                        ShowList(_ComboList);
                    }
                    break;
                case "tbtnplan":
                    if (_UCPlanMark == null)
                    {
                        _UCPlanMark = new UCPlanMark();
                        _UCPlanMark.Name = "PlanMark";
                        _UCPlanMark.Top = 0;
                        _UCPlanMark.Left = 0;
                        _UCPlanMark.ShowData();
                        this.panelUC.Controls.Add(_UCPlanMark);
                        _listUC.Add(_UCPlanMark);
                    }
                    ShowList(_UCPlanMark);
                    break;
                case "tbtntransmanage":
                    if (_UCTradingManage == null)
                    {
                        _UCTradingManage = new UCTradingManage();
                        _UCTradingManage.Name = "TransManage";
                        _UCTradingManage.Top = 0;
                        _UCTradingManage.Left = 0;
                        _UCTradingManage.ShowData();
                        this.panelUC.Controls.Add(_UCTradingManage);
                        _listUC.Add(_UCTradingManage);
                    }
                    ShowList(_UCTradingManage);
                    break;
                case "tbtnsettlement":
                    if (_UCSettlementList == null)
                    {
                        _UCSettlementList = new UCSettlementList();
                        _UCSettlementList.Name = "settlementList";
                        _UCSettlementList.Top = 0;
                        _UCSettlementList.Left = 0;
                        _UCSettlementList.ShowData();
                        this.panelUC.Controls.Add(_UCSettlementList);
                        _listUC.Add(_UCSettlementList);
                    }
                    ShowList(_UCSettlementList);
                    break;
                default:
                    break;
            }
        }


        private void tbtn_Click(object sender, EventArgs e)
        {
            TabButton tb = sender as TabButton;
            if (tb != null)
            {
                // All eight tabs are cleared before the clicked one is set, so only one of them
                // shows the selected look. Any new tab must also be cleared here.
                tbtnCombo.IsSelect = false;
                tbtnCustomer.IsSelect = false;
                tbtnEveryDay.IsSelect = false;
                tbtnPlan.IsSelect = false;
                tbtnPos.IsSelect = false;
                tbtnPosFee.IsSelect = false;
                tbtnTransManage.IsSelect = false;
                tbtnSettlement.IsSelect = false;
                tb.IsSelect = true;
                // Dispatch uses the control's designer Name, so renaming a tab in the designer
                // means renaming its case in ButtonClick too.
                ButtonClick(tb.Name);
            }
        }

        private void ucLink1_Click(object sender, EventArgs e)
        {
            // Hides rather than closes. The form and the always-visible tray icon stay alive, and
            // the tray clicks or the open menu item bring the window back.
            this.Hide();
        }

        private void ucLinkMin_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            // Load only starts the timer, so the loading dialog opens from a later tick, after
            // Load has returned.
            timeStartLoadData.Enabled = true;
        }

        private void timeStartLoadData_Tick(object sender, EventArgs e)
        {
            // Disabled first so the dialog is shown once. No Interval is set, so the timer uses
            // its default of 100 ms.
            timeStartLoadData.Enabled = false; //普通窗口加载完成后关闭
            frmLoadData ld = new frmLoadData();
            ld.IsAutoClose = true;
            if (ld.ShowDialog() == DialogResult.OK)
            {
                // Sets the daily tab's look directly instead of going through tbtn_Click, relying
                // on the other tabs being unselected as the designer leaves them.
                tbtnEveryDay.IsSelect = true;
                ButtonClick("tbtneveryday");
                if (ld.IsFrist)
                {
                    // The 5000 ms tray balloon appears only when loading succeeded and the dialog
                    // flags a first run.
                    notifyIcon1.ShowBalloonTip(5000, "魔方卡宝", "当魔方卡宝最小化后，可以点击这里打开窗口！", ToolTipIcon.Info);
                }
            }
        }

        private void tsmiOpenMain_Click(object sender, EventArgs e)
        {
            // Show undoes the Hide from the close link and Normal undoes a minimize, so this pair
            // restores from either state. The tray click and double-click handlers do the same.
            this.Show();
            this.WindowState = FormWindowState.Normal;
        }

        private void notifyIcon1_DoubleClick(object sender, EventArgs e)
        {
            //双击显示主界面
            this.Show();
            this.WindowState = FormWindowState.Normal;
        }

        private void notifyIcon1_Click(object sender, EventArgs e)
        {
            this.Show();
            this.WindowState = FormWindowState.Normal;
        }

        private void tsmiExit_Click(object sender, EventArgs e)
        {
            // Close is followed by Application.Exit so the whole application ends, not just this
            // form.
            this.Close();
            Application.Exit();
        }

        private void tsmiChangePwd_Click(object sender, EventArgs e)
        {
            frmChangePwd frm = new frmChangePwd();
            // Only an OK result restarts the application. Otherwise the dialog is disposed and the
            // session carries on.
            if (DialogResult.OK == frm.ShowDialog())
            {
                System.Windows.Forms.Application.Restart();
            }
            frm.Dispose();
        }
    }
}
