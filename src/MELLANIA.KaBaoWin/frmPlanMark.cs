/*
 * Lets a user generate a card transaction plan, review it in a list with totals, change it row by
 * row and save it to the database. A confirmed generation dialog fills the chosen customer, card,
 * target amount and the plan rows. Each later add, edit or delete goes through BLLAcc helpers that
 * return a new list, which is sorted by plan time and redrawn through ShowData. Saving inserts
 * every row inside one database transaction and then resets the form. The add and save items
 * depend on the customer and card from a prior generation, so that step must come first.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MELLANIA.Framework;

namespace MELLANIA.KaBaoWin
{
    /// <summary>
    /// 交易规划窗口类
    /// </summary>
    public partial class frmPlanMark : frmBase
    {
        #region 窗内数据变量申明
        /// <summary>
        /// 当前最后一次被选中的客户信息
        /// </summary>
        private CustomerRecord _lastMarkPlanCustomer = null;

        /// <summary>
        /// 当前规划中被选定的银行卡
        /// </summary>
        private KaCardRecord _lastMarkPlanCard = null;

        /// <summary>
        /// Working plan rows behind the list view. A successful save resets it to null, and the
        /// closing prompt treats any non-empty list as unsaved work.
        /// </summary>
        private List<TransferPlan> _dataList;

        /// <summary>
        /// 当前设置的规划总金额
        /// </summary>
        private decimal _currnetPlanAmount = 0;

        /// <summary>
        /// 当前设置的刷卡点
        /// </summary>
        private Dictionary<string, PosTerminal> _posList = null; 
        #endregion

        #region 外部属性
        /// <summary>
        /// 外部传入数据集
        /// </summary>
        public List<TransferPlan> DataList
        {
            get { return _dataList; }
            set { _dataList = value; }
        } 
        #endregion

        #region 外部接口可调用方法
        /// <summary>
        /// 根据传入规划记录
        /// </summary>
        public bool ShowData(List<TransferPlan> list)
        {
            // The view is cleared before the early return, so a null or empty list leaves it blank
            // and returns false without changing any menu item's enabled state.
            ucLV.Items.Clear();
            if(list == null || list.Count <= 0)
            {
                return false;
            }
            // The terminal lookup is refreshed on every redraw and must be loaded before
            // AddItemToListView, which indexes it by POID.
            _posList = Current.GetKD003ByPOIDList();
            decimal inpAmt = 0;
            decimal outAmt = 0;
            decimal fee = 0;
            // Sequence numbers start at 1 and follow list order, and the three totals build up in
            // the same pass. For example, repayments of 1000 and 500 give a total of 1500.
            for (int i = 0; i < list.Count; i++)
            {
                AddItemToListView(i + 1, list[i]);

                inpAmt += list[i].PlanInpAmt;
                outAmt += list[i].PlanOutAmt;
                fee += list[i].PosFee;
            }

            // The total row has a null Tag, so the edit, double-click and delete handlers ignore
            // it when it is selected.
            ListViewItem lvi = new ListViewItem(string.Empty);
            lvi.SubItems.Add("合计：");
            lvi.SubItems.Add(BLLCommon.MoneyToString(inpAmt,false));
            lvi.SubItems.Add(BLLCommon.MoneyToString(outAmt, false));
            lvi.SubItems.Add(BLLCommon.MoneyToString(fee, false));
            lvi.SubItems.Add(string.Empty);
            lvi.SubItems.Add(string.Empty);
            lvi.SubItems.Add(string.Empty);

            lvi.Tag = null;
            lvi.Font = new Font(lvi.Font.FontFamily, lvi.Font.Size, FontStyle.Bold);
            ucLV.Items.Add(lvi);

            // The shortfall row appears only when a target amount is set and total repayments fall
            // below it. For example, a target of 5000 with 4200 planned shows 800 in both the
            // repayment and spending columns.
            if(_currnetPlanAmount > 0 && inpAmt < _currnetPlanAmount)
            {
                decimal marign = _currnetPlanAmount - inpAmt;
                ListViewItem lvi1 = new ListViewItem(string.Empty);
                lvi1.SubItems.Add("未规划金额：");
                lvi1.SubItems.Add(BLLCommon.MoneyToString(marign,false));
                lvi1.SubItems.Add(BLLCommon.MoneyToString(marign, false));
                lvi1.SubItems.Add(string.Empty);
                lvi1.SubItems.Add(string.Empty);
                lvi1.SubItems.Add(string.Empty);
                lvi1.SubItems.Add(string.Empty);

                lvi1.Tag = null;
                lvi1.Font = new Font(lvi.Font.FontFamily, lvi.Font.Size, FontStyle.Bold);
                ucLV.Items.Add(lvi1);
            }
            // A non-empty plan allows new rows and saving. Edit and delete wait for a selection.
            tsmAddPlan.Enabled = true;
            tsmSavePlan.Enabled = true;
            return true;
        }

        /// <summary>
        /// 根据选中数据显示数据
        /// </summary>
        public void ShowSelectItemData()
        {
            // Selecting the total or shortfall row still enables edit and delete, but both
            // handlers do nothing for rows without a plan object in their Tag.
            if(ucLV.SelectedItems.Count>0)
            {
                tsmEditPlan.Enabled = true;
                tsmDelPlan.Enabled = true;
            }
            else
            {
                tsmDelPlan.Enabled = false;
                tsmEditPlan.Enabled = false;
            }
        }
        #endregion

        public frmPlanMark()
        {
            InitializeComponent();
            InitMdiForm();

            // The form starts with only the generate and close items usable.
            tsmEditPlan.Enabled = false;
            tsmSavePlan.Enabled = false;
            tsmAddPlan.Enabled = false;
            tsmDelPlan.Enabled = false;
        }

        #region 窗口基本方法

        /// <summary>
        /// 窗口初始设置
        /// </summary>
        public bool InitForm()
        {
            // Clearing the list here means the closing prompt no longer treats saved rows as
            // pending.
            DataList = null;
            ShowData(DataList);
            return true;
        }

        /// <summary>
        /// 将一个记录数据项添加到list里
        /// </summary>
        /// <param name="seq"></param>
        /// <param name="data"></param>
        public bool AddItemToListView(int seq, TransferPlan data)
        {
            ListViewItem lvi = new ListViewItem(seq.ToString());
            lvi.SubItems.Add(BLLCommon.DateTimeToString(data.PlanTime));
            lvi.SubItems.Add(BLLCommon.MoneyToString(data.PlanInpAmt, false));
            lvi.SubItems.Add(BLLCommon.MoneyToString(data.PlanOutAmt, false));
            lvi.SubItems.Add(BLLCommon.MoneyToString(data.PosFee, false));
            // Only rows with a spending amount show merchant and terminal details. A POID that is
            // missing from the lookup shows placeholder text instead.
            if(data.PlanOutAmt > 0) //显示刷卡点信息
            {
                PosTerminal terminalRow = null;
                if(_posList.ContainsKey(data.POID))
                {
                    terminalRow = _posList[data.POID];
                    lvi.SubItems.Add(terminalRow.PoAsName);
                    lvi.SubItems.Add(terminalRow.PosCode);
                }
                else
                {
                    lvi.SubItems.Add("信息不存在");
                    lvi.SubItems.Add("信息不存在");
                }
            }
            else
            {
                lvi.SubItems.Add(string.Empty);
                lvi.SubItems.Add(string.Empty);
            }
            lvi.SubItems.Add("-");

            // The styled item is reassigned because the helper returns the item to use.
            lvi = BLLCommon.SetListViewItemStyle(seq, lvi);

            // The Tag holds the plan object itself, so edit and delete work on the same instance
            // that DataList contains.
            lvi.Tag = data;
            ucLV.Items.Add(lvi);
            return true;
        }
        #endregion

        #region 事件方法
        private void ucLV_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowSelectItemData();
        }

        private void ucLV_ItemDoubleClick(object sender, EventArgs e)
        {
            if(ucLV.SelectedItems.Count>0)
            {
                // The cast gives null for summary rows, which have no plan attached.
                TransferPlan temp = ucLV.SelectedItems[0].Tag as TransferPlan;
                if(temp!=null)
                {
                    frmAddTrans frm = new frmAddTrans();
                    // An edit keeps the card and the transaction category fixed.
                    frm.IsEnabledSelectBankCard = false;
                    frm.CustomerInfo = _lastMarkPlanCustomer;
                    frm.Data = temp;
                    frm.IsChangeCate = false;
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        // The edited row replaces the entry with the same TPID. The list is then
                        // re-sorted by time and redrawn, which renumbers the sequence column.
                        DataList = BLLAcc.ChangePlanItemByTPID(DataList, frm.Data);
                        DataList = BLLAcc.OrderAscByPlanTime(DataList);
                        ShowData(DataList);
                    }
                }
            }
        }

        /// <summary>
        /// 点击生成规划按钮
        /// </summary>
        private void tsmStartPlan_Click(object sender, EventArgs e)
        {
            // Nothing on the form changes unless the generation dialog returns OK.
            frmMarkPlanProcess frm = new frmMarkPlanProcess();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                _lastMarkPlanCard = frm.CardInfo;
                _lastMarkPlanCustomer = frm.CustomerInfo;
                _currnetPlanAmount = frm.CurrentPlanAmount;
                DataList = frm.DataList;
                ShowData(DataList);

                lblMsg.Text = "当前客户：" + _lastMarkPlanCustomer.CName + "   当前银行卡：" + _lastMarkPlanCard.KaAsName;
            }
        }

        /// <summary>
        /// 保存规划
        /// </summary>
        private void tsmSavePlan_Click(object sender, EventArgs e)
        {
            // Covers both a reset list (null) and one whose rows were all deleted.
            if(DataList == null || DataList.Count <= 0)
            {
                Alert.MsgBox("当前没有可保存的记录！", MessageBoxIcon.Asterisk);
                return;
            }

            // Saving goes ahead only when the confirmation returns OK.
            if(Alert.MsgBox("您确定要保存当前规划记录？") != DialogResult.OK)
            {
                return;
            }

            // Declared outside the try block so the catch block can roll back a transaction that
            // was started.
            Transaction tran = null;
            try
            {
                tran = new Transaction(Current.CreateDataBase());
                tran.BeginTransaction();

                DALBase<TransferPlan> dal = new DALBase<TransferPlan>(tran);

                TransferPlan temp = null;
                // The first failed insert rolls back every earlier insert and returns. DataList
                // and the view stay as they were, so the user can retry.
                for (int i = 0; i < DataList.Count; i++)
                {
                    temp = DataList[i];
                    // Every row is stamped with the chosen customer and card and the current user
                    // and session just before insert, so rows added or edited in the dialogs need
                    // not carry them.
                    temp.CID = _lastMarkPlanCustomer.CID;
                    temp.KID = _lastMarkPlanCard.KID;
                    temp.UID = Current.UID;
                    temp.USID = Current.USID;
                    // A null note is stored as an empty string.
                    if(string.IsNullOrEmpty(temp.Notes))
                    {
                        temp.Notes = string.Empty;
                    }

                    if(!dal.Insert(temp))
                    {
                        tran.Rollback();
                        Alert.MsgBox("数据保存过程中出现错误，请重试！");
                        return;
                    }
                }
                // The commit runs only after every row has been inserted.
                tran.Commit();
            }
            catch(Exception ex)
            {
                if(tran != null)
                {
                    tran.Rollback();
                }
                Alert.MsgBox("数据保存过程中出现错误，请重试！" + ex.Message);
                return;
            }

            // InitForm returns early on the null list without touching the menus, so the items are
            // disabled explicitly here.
            InitForm();
            tsmAddPlan.Enabled = false;
            tsmDelPlan.Enabled = false;
            tsmEditPlan.Enabled = false;
            tsmSavePlan.Enabled = false;
            Alert.MsgBox("保存规划记录成功！", MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// 添加交易记划
        /// </summary>
        private void tsmAddPlan_Click(object sender, EventArgs e)
        {
            // Without a customer from a prior generation, the click does nothing.
            if(_lastMarkPlanCustomer!=null)
            {
                frmAddTrans frm = new frmAddTrans();
                frm.IsEnabledSelectBankCard = false;
                frm.CustomerInfo = _lastMarkPlanCustomer;
                frm.Data = null;
                // Unlike an edit, a new row may choose its transaction category.
                frm.IsChangeCate = true;
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // The new row is appended, then the whole list is re-sorted by plan time so it
                    // lands in the right position.
                    DataList.Add(frm.Data);
                    
                    DataList = BLLAcc.OrderAscByPlanTime(DataList);
                    ShowData(DataList);
                }
            }
        }

        private void tsmEditPlan_Click(object sender, EventArgs e)
        {
            // Editing reuses the double-click path, including its checks for a selected row that
            // carries a plan.
            ucLV_ItemDoubleClick(sender, e);
        }

        private void tsmClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 删除已添加的交易记录
        /// </summary>
        private void tsmDelPlan_Click(object sender, EventArgs e)
        {
            if (ucLV.SelectedItems.Count > 0)
            {
                TransferPlan temp = ucLV.SelectedItems[0].Tag as TransferPlan;
                if (temp != null)
                {
                    // For POS-category rows the prompt shows the spending amount. For any other
                    // category it shows the repayment amount.
                    string msg = "您确定要删除【" + BLLCommon.DateTimeToString(temp.PlanTime) +"】时的 【" + ShowText.ShowPlanCate(temp.Cate) + " " + BLLCommon.MoneyToString(temp.Cate == (int)TransCate.POS ? temp.PlanOutAmt : temp.PlanInpAmt) + " 元】" + "这笔交易记录吗？";
                    if (Alert.MsgBox("删除确认", msg, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    {
                        return;
                    }
                    // The row is removed by its TPID, and the redraw recomputes the totals and the
                    // shortfall.
                    DataList = BLLAcc.DeletePlanItemByTPID(DataList, temp.TPID);
                    ShowData(DataList);
                }
            }
        } 
        #endregion

        private void frmPlanMark_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Answering No cancels the close. An empty or null list closes without asking.
            if(DataList!=null && DataList.Count>0)
            {
                if(Alert.MsgBox("关闭窗口确认", "您当前未保存的规划记录，是否确定要关闭窗口？", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    e.Cancel = true;
                }
            }
        }
    }
}
