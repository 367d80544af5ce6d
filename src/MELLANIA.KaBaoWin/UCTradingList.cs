/*
 * Shows pending transaction-plan records from BLLAcc.SearchOnProcessPlanLog, with customer, card
 * and day-range filters on the left. ShowData and the query button both pass a DataTable to
 * DataBind, which adds one row per record through AddItemToListView and then a bold totals row.
 * Each record row keeps its DataRow in Tag. A double-click or Enter reads that Tag, opens
 * frmTransProcess for a waiting record and, on OK, calls BLLAcc.SetTransProcess and updates the
 * state cell in place.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

namespace MELLANIA.KaBaoWin
{
    public partial class UCTradingList : UCListControlBase
    {
        public UCTradingList()
        {
            InitializeComponent();
            // The drop-downs are filled here, right after the child controls exist, so they
            // already hold items before ShowData or a query reads their values.
            BindSelect();
        }

        /// <summary>
        /// 绑定下拉菜单
        /// </summary>
        public bool BindSelect()
        {
            //客户列表
            ucSelectCustomer1.BindData(true);

            // Cards start unfiltered by customer; ucSelectCustomer1_SelectedValueChanged rebinds
            // them once a customer is chosen.
            ucSelectCard1.BindData(true, string.Empty);

            return true;
        }

        #region 绑定数据

        /// <summary>
        /// 页面加载绑定数据
        /// </summary>
        /// <returns></returns>
        public override bool ShowData()
        {
            // Both bounds are taken from today's midnight. If today is day D, the query covers
            // D−40 to D+7.
            DateTime beginDate = DateTime.Now.Date.AddDays(-40);//默认查询最近40天
            DateTime endDate = DateTime.Now.Date.AddDays(7);

            // Matches the 7 days added to endDate above, so the selector shows the same window the
            // first query used.
            ucSelectDayTerm1.Value = 7;
            
            DataBind(BLLAcc.SearchOnProcessPlanLog(string.Empty, string.Empty, beginDate, endDate, -99));
            return true;
        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        /// <returns></returns>
        public bool DataBind(DataTable dt)
        {
            // Cleared first, so empty or null input leaves an empty list rather than stale rows.
            ucLVMain.Items.Clear();
            if (dt == null || dt.Rows.Count <= 0)
                return false;

            decimal inpAmt = 0;//还款合计
            decimal outAmt = 0;//消费合计
            decimal posFee = 0;//刷卡费用合计
           
            // Sequence numbers start at 1. The same number is read back from the first cell when a
            // row is double-clicked.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                AddItemToListView(i + 1, dt.Rows[i]);

                inpAmt += BLLCommon.GetDecimal(dt.Rows[i][TransferPlan.TableDataField.PlanInpAmt.FieldName]);
                outAmt += BLLCommon.GetDecimal(dt.Rows[i][TransferPlan.TableDataField.PlanOutAmt.FieldName]);
                posFee += BLLCommon.GetDecimal(dt.Rows[i][TransferPlan.TableDataField.PosFee.FieldName]);
            }

            //合计
            ListViewItem liv = new ListViewItem(string.Empty);
            // Two blanks push the "合计：" label under the planned-time column, so each total lines
            // up with its amount column.
            liv.SubItems.Add(string.Empty);
            liv.SubItems.Add(string.Empty);
            liv.SubItems.Add("合计：");
            liv.SubItems.Add(BLLCommon.MoneyToString(inpAmt,false));
            liv.SubItems.Add(BLLCommon.MoneyToString(outAmt, false));
            liv.SubItems.Add(BLLCommon.MoneyToString(posFee, false));
            liv.SubItems.Add(string.Empty);
            liv.SubItems.Add(string.Empty);
            liv.SubItems.Add(string.Empty);
            // A null Tag marks this as the totals row. ucLVMain_ItemDoubleClick skips any row
            // whose Tag is not a DataRow.
            liv.Tag = null;
            liv.Font = new Font(liv.Font.FontFamily, liv.Font.Size, FontStyle.Bold);
            ucLVMain.Items.Add(liv);

            return false;
        }

        /// <summary>
        /// 添加到ListView
        /// </summary>
        /// <returns></returns>
        public bool AddItemToListView(int seq, DataRow data)
        {
            // Sub-items must follow the column order in the designer, because
            // ucLVMain_ItemDoubleClick writes the state back through index 9.
            ListViewItem liv = new ListViewItem(seq.ToString());
            liv.SubItems.Add(BLLCommon.GetString(data[CustomerRecord.TableDataField.CName.FieldName]));
            liv.SubItems.Add(BLLCommon.GetString(data[KaCardRecord.TableDataField.KaAsName.FieldName]));
            liv.SubItems.Add(BLLCommon.DateTimeToString(BLLCommon.GetDateTime(data[TransferPlan.TableDataField.PlanTime.FieldName])));
            liv.SubItems.Add(BLLCommon.MoneyToString(BLLCommon.GetDecimal(data[TransferPlan.TableDataField.PlanInpAmt.FieldName]), false));
            liv.SubItems.Add(BLLCommon.MoneyToString(BLLCommon.GetDecimal(data[TransferPlan.TableDataField.PlanOutAmt.FieldName]), false));
            liv.SubItems.Add(BLLCommon.MoneyToString(BLLCommon.GetDecimal(data[TransferPlan.TableDataField.PosFee.FieldName]), false));
            liv.SubItems.Add(BLLCommon.GetString(data[PosTerminal.TableDataField.PoAsName.FieldName]));
            liv.SubItems.Add(BLLCommon.GetString(data[PosTerminal.TableDataField.PosCode.FieldName]));
            // The cast assumes the column holds a value that unboxes directly to TransState.
            liv.SubItems.Add(ShowText.ShowTransState((TransState)data[TransferPlan.TableDataField.TransState.FieldName]));
            liv.SubItems.Add(BLLCommon.DateTimeToString(BLLCommon.GetDateTime(data[TransferPlan.TableDataField.TransTime.FieldName])));
            liv.SubItems.Add(ShowText.ShowClearingState((ClearingState)data[TransferPlan.TableDataField.IsClearing.FieldName]));

            liv = BLLCommon.SetListViewItemStyle(seq, liv);

            // The source DataRow is kept on the item so the double-click handler can read its ID,
            // state, category and amounts without another query.
            liv.Tag = data;
            liv.ToolTipText = "双击行进行交易处理";
            ucLVMain.Items.Add(liv);
            return true;
        }

        #endregion

        #region 控件事件

        private void ucSelectCustomer1_SelectedValueChanged(object sender, EventArgs e)
        {
            // Rebinds the card list using the customer just selected.
            ucSelectCard1.BindData(true, ucSelectCustomer1.Value);
        }

        /// <summary>
        /// 鼠标双击记录，开始交易处理
        /// </summary>
        private void ucLVMain_ItemDoubleClick(object sender, EventArgs e)
        {
            if (ucLVMain.SelectedItems.Count > 0)
            {
                DataRow dr = ucLVMain.SelectedItems[0].Tag as DataRow;
                if (dr != null)
                {
                    string id = BLLCommon.GetString(dr[TransferPlan.TableDataField.TPID.FieldName]);
                    if (string.IsNullOrEmpty(id))
                    {
                        Alert.MsgBox("数据有误！交易编号不存在。", MessageBoxIcon.Error);
                        return;
                    }

                    // Only Waiting records are processed; any other state only shows a tip and
                    // returns.
                    TransState state = (TransState)dr[TransferPlan.TableDataField.TransState.FieldName];
                    if (state != TransState.Waiting)
                    {
                        ucTipMsg1.ShowMsg("当前记录不是待处理状态！");
                        return;
                    }

                    TransCate cate = (TransCate)dr[TransferPlan.TableDataField.Cate.FieldName];

                    frmTransProcess frm = new frmTransProcess(cate);

                    //Msg 显示
                    int seq = BLLCommon.GetInt(ucLVMain.SelectedItems[0].SubItems[0].Text);
                    DateTime planTime = BLLCommon.GetDateTime(dr[TransferPlan.TableDataField.PlanTime.FieldName]);
                    decimal planInpAmt = BLLCommon.GetDecimal(dr[TransferPlan.TableDataField.PlanInpAmt.FieldName]);
                    decimal planOutAmt = BLLCommon.GetDecimal(dr[TransferPlan.TableDataField.PlanOutAmt.FieldName]);
                    string cname = BLLCommon.GetString(dr[CustomerRecord.TableDataField.CName.FieldName]);
                    string kaAsName = BLLCommon.GetString(dr[KaCardRecord.TableDataField.KaAsName.FieldName]);
                    frm.Msg = "序号：" + seq.ToString() +
                              "\r\n客户：" + cname + "\r\n银行卡：" + kaAsName +
                              "\r\n交易时间：" + BLLCommon.DateTimeToString(planTime) +
                              "\r\n" + (cate == TransCate.POS ? "消费金额：" : "还款金额：") + (cate == TransCate.POS ? BLLCommon.MoneyToString(planOutAmt) : BLLCommon.MoneyToString(planInpAmt)) + " 元";

                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        CKResult ck = BLLAcc.SetTransProcess(id);
                        if (ck.Result)
                        {
                            // Index 9 is the transaction-state cell. The row is updated in place
                            // with no requery, so other rows keep their loaded values.
                            ucLVMain.SelectedItems[0].SubItems[9].Text = ShowText.ShowTransState(TransState.Succeed);
                        }
                        else
                        {
                            Alert.MsgBox(ck.ErrorMsg, ck.Result ? MessageBoxIcon.Information : MessageBoxIcon.Error);
                        }
                    }
                    // A form shown with ShowDialog is not disposed when it closes, so it is
                    // disposed here once the result is handled.
                    frm.Dispose();
                }
            }
        }

        private void ucLVMain_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')//回车键
            {
                // Enter runs the same path as a double-click on the selected row.
                ucLVMain_ItemDoubleClick(sender, e);
            }
        }

        /// <summary>
        /// 查询按钮
        /// </summary>
        private void ucAddButton1_ButtonClick(object sender, EventArgs e)
        {
            //查询
            DateTime beginDate = DateTime.Now.Date.AddDays(-40);//默认查询最近40天
            // The selector gives the number of days past today for the end of the range. Choosing
            // 3 makes the window run from 40 days ago to 3 days ahead.
            DateTime endDate = DateTime.Now.Date.AddDays(ucSelectDayTerm1.Value);
            DataTable dt = BLLAcc.SearchOnProcessPlanLog(ucSelectCustomer1.Value, ucSelectCard1.Value, beginDate, endDate, -99);
            ucTipMsg1.ShowMsg("根据当前条件一共查询到 " + dt.Rows.Count.ToString() + " 笔待处理记录。");
            DataBind(dt);
        }
        #endregion
    }
}
