/*
 * Shows monthly card statements filtered by customer, card and month, and lets the user settle or
 * collect fees on a chosen row. The query button reads the three selectors and fetches matching
 * records in every settlement state. It shows the record count in the tip box and passes the table
 * to DataBind. DataBind adds one numbered row per record through AddItemToListView and then
 * appends a bold totals row. Each data row keeps its DataRow in Tag, which the double-click
 * handler reads to open either the clearing dialog or the fee-collection dialog, then reruns the
 * query when that dialog returns OK.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Drawing;

namespace MELLANIA.KaBaoWin
{
    /// <summary>
    /// 结算列表
    /// </summary>
    public partial class UCSettlementList : UCListControlBase
    {
        public UCSettlementList()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because BindSelect fills the selector controls that
            // InitializeComponent creates.
            BindSelect();
        }

        /// <summary>
        /// 绑定查询控件
        /// </summary>
        public bool BindSelect()
        {
            this.ucSelectCustomer1.BindData(true);
            // The empty second argument is the customer value that
            // ucSelectCustomer1_SelectedValueChanged later supplies, so this binds the card list
            // before any customer is chosen.
            this.ucSelectCard1.BindData(true, "");
            // The month list is bound before the default month is assigned below.
            this.ucSelectMonth1.BindData();
            // Default to the previous month, dated to its first day as the month list's values
            // are, so the first query covers the most recently closed statement month.
            this.ucSelectMonth1.Value = BLLCommon.GetMonthFristDay(DateTime.Now).AddMonths(-1);//默认往前一个月
            return true;
        }

        /// <summary>
        /// 数据输出函数
        /// </summary>
        public override bool ShowData()
        {
            // Loads no data; the list stays empty until the query button is clicked.
            this.ucTipMsg1.ShowMsg("请点击“查询账单”开始操作。");
            return true;
        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        public bool DataBind(DataTable dt)
        {
            // The list is cleared before the empty check, so a null or empty result leaves it
            // blank with no totals row.
            ucLVMain.Items.Clear();

            if (dt == null || dt.Rows.Count <= 0)
                return false;

            // Seven running totals, one for each money column in the totals row.
            decimal _all_payAmt = 0;//总还款金额
            decimal _all_posAmt = 0;//消费总额
            decimal _all_totalPOSFee = 0;//总刷卡费用
            decimal _all_chargeFee = 0;//预收费用
            decimal _all_totalProfit = 0;//应赚利润
            decimal _all_takeCharge = 0;//结清预收费用
            decimal _all_takeTotalProfit = 0;//结清赚到利润

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Rows are numbered from 1 (i + 1). The sums below read the raw table values for
                // every row, including unsettled rows whose amount cells AddItemToListView leaves
                // blank.
                this.AddItemToListView(i + 1, dt.Rows[i]);

                _all_payAmt += BLLCommon.GetDecimal(dt.Rows[i][MonthlyFeeSummary.TableDataField.PayAmt.FieldName]);
                _all_posAmt += BLLCommon.GetDecimal(dt.Rows[i][MonthlyFeeSummary.TableDataField.PosAmt.FieldName]);
                _all_totalPOSFee += BLLCommon.GetDecimal(dt.Rows[i][MonthlyFeeSummary.TableDataField.TotalPOSFee.FieldName]);
                _all_chargeFee += BLLCommon.GetDecimal(dt.Rows[i][MonthlyFeeSummary.TableDataField.ChargeFee.FieldName]);
                _all_totalProfit += BLLCommon.GetDecimal(dt.Rows[i][MonthlyFeeSummary.TableDataField.TotalProfit.FieldName]);
                _all_takeCharge += BLLCommon.GetDecimal(dt.Rows[i][MonthlyFeeSummary.TableDataField.TakeCharge.FieldName]);
                _all_takeTotalProfit += BLLCommon.GetDecimal(dt.Rows[i][MonthlyFeeSummary.TableDataField.TakeTotalProfit.FieldName]);
            }

            //添加合计行
            ListViewItem li = new ListViewItem(string.Empty);
            // The totals row keeps the data rows' column positions: the item text plus these five
            // blanks cover sequence through trading period.
            li.SubItems.Add(string.Empty);
            li.SubItems.Add(string.Empty);
            li.SubItems.Add(string.Empty);
            li.SubItems.Add(string.Empty);
            li.SubItems.Add(string.Empty);
            // The label sits in the settlement-status column, just left of the seven amounts that
            // fill total repayment through actual profit.
            li.SubItems.Add("合计：");
            li.SubItems.Add(BLLCommon.MoneyToString(_all_payAmt, false));
            li.SubItems.Add(BLLCommon.MoneyToString(_all_posAmt, false));
            li.SubItems.Add(BLLCommon.MoneyToString(_all_totalPOSFee, false));
            li.SubItems.Add(BLLCommon.MoneyToString(_all_chargeFee, false));
            li.SubItems.Add(BLLCommon.MoneyToString(_all_totalProfit, false));
            li.SubItems.Add(BLLCommon.MoneyToString(_all_takeCharge, false));
            li.SubItems.Add(BLLCommon.MoneyToString(_all_takeTotalProfit, false));
            // These three blanks cover fee base type, fee base and rate; the two time columns get
            // no cell.
            li.SubItems.Add(string.Empty);
            li.SubItems.Add(string.Empty);
            li.SubItems.Add(string.Empty);

            // A null Tag marks the totals row, so the double-click handler's DataRow cast yields
            // null and ignores it.
            li.Tag = null;

            // Bold copy of the item's current font family and size.
            li.Font = new Font(li.Font.FontFamily, li.Font.Size, FontStyle.Bold);

            this.ucLVMain.Items.Add(li);
            return false;
        }

        /// <summary>
        /// 添加记录行
        /// </summary>
        /// <param name="seq">序号</param>
        /// <param name="data">记录行数据</param>
        public bool AddItemToListView(int seq, DataRow data)
        {
            // Month and bill day are read first because both the displayed columns and the
            // unsettled-period calculation use them.
            int yyyymm = BLLCommon.GetInt(data[StatementMonth.TableDataField.YYYYMM.FieldName]);//所属年月
            int accDay = BLLCommon.GetInt(data[KaCardRecord.TableDataField.AccDay.FieldName]);//账单日

            ListViewItem li = new ListViewItem(seq.ToString());

            li.SubItems.Add(BLLCommon.GetString(data[CustomerRecord.TableDataField.CName.FieldName]));
            li.SubItems.Add(BLLCommon.GetString(data[KaCardRecord.TableDataField.KaAsName.FieldName]));
            // Bill day is zero-padded to two digits with the 号 suffix, so 5 becomes 05号.
            li.SubItems.Add(accDay.ToString("00") + "号");
            li.SubItems.Add(BLLCommon.GetString(yyyymm));

            //已结算
            int isClearing = BLLCommon.GetInt(data[MonthlyFeeSummary.TableDataField.IsClearing.FieldName], 0);//是否已经结账
            // IsClearing is read with a default of 0, so only a positive state shows stored period
            // and amounts; zero or below takes the estimated branch.
            if (isClearing > 0)
            {
                // Settled rows show the stored statement start and end dates.
                li.SubItems.Add(BLLCommon.DateToString(BLLCommon.GetDateTime(data[MonthlyFeeSummary.TableDataField.AccSDate.FieldName])) + "~"
                    + BLLCommon.DateToString(BLLCommon.GetDateTime(data[MonthlyFeeSummary.TableDataField.AccEDate.FieldName])));
                li.SubItems.Add(ShowText.ShowClearingState((ClearingState)data[MonthlyFeeSummary.TableDataField.IsClearing.FieldName]));
                li.SubItems.Add(BLLCommon.MoneyToString(BLLCommon.GetDecimal(data[MonthlyFeeSummary.TableDataField.PayAmt.FieldName]), false));//还款总金额
                li.SubItems.Add(BLLCommon.MoneyToString(BLLCommon.GetDecimal(data[MonthlyFeeSummary.TableDataField.PosAmt.FieldName]), false));//消费总额

                li.SubItems.Add(BLLCommon.MoneyToString(BLLCommon.GetDecimal(data[MonthlyFeeSummary.TableDataField.TotalPOSFee.FieldName]), false));//总刷卡费用
                li.SubItems.Add(BLLCommon.MoneyToString(BLLCommon.GetDecimal(data[MonthlyFeeSummary.TableDataField.ChargeFee.FieldName]), false));//预收费用
                li.SubItems.Add(BLLCommon.MoneyToString(BLLCommon.GetDecimal(data[MonthlyFeeSummary.TableDataField.TotalProfit.FieldName]), false));//应赚利润
                li.SubItems.Add(BLLCommon.MoneyToString(BLLCommon.GetDecimal(data[MonthlyFeeSummary.TableDataField.TakeCharge.FieldName]), false));//结清预收费用
                li.SubItems.Add(BLLCommon.MoneyToString(BLLCommon.GetDecimal(data[MonthlyFeeSummary.TableDataField.TakeTotalProfit.FieldName]), false));//赚到利润
                li.SubItems.Add(ShowText.ShowFeeBaseCate((FeeBaseCate)data[MonthlyFeeSummary.TableDataField.FeeBaseCate.FieldName]));
                li.SubItems.Add(BLLCommon.MoneyToString(BLLCommon.GetDecimal(data[MonthlyFeeSummary.TableDataField.FeeBaseAmt.FieldName]), false));//收费基数
                li.SubItems.Add(ShowText.ShowRate(data[MonthlyFeeSummary.TableDataField.FeeRate.FieldName], "-"));//收费比例
                // BuildDate fills the settlement-time column and TakeDate the fee-collection-time
                // column.
                li.SubItems.Add(BLLCommon.DateTimeToString(BLLCommon.GetDateTime(data[MonthlyFeeSummary.TableDataField.BuildDate.FieldName])));
                li.SubItems.Add(BLLCommon.DateTimeToString(BLLCommon.GetDateTime(data[MonthlyFeeSummary.TableDataField.TakeDate.FieldName])));
            }
            else//没有已经结算
            {
                // Unsettled rows have no stored period, so one is derived from the month and bill
                // day and runs back one month; if GetAccDate returns 2024-03-05, the period shows
                // 2024-02-05 to 2024-03-05.
                DateTime _ad = BLLCommon.GetAccDate(yyyymm, accDay);
                DateTime _start = _ad.AddMonths(-1);
                li.SubItems.Add(BLLCommon.DateToString(_start) + "~" + BLLCommon.DateToString(_ad));
                li.SubItems.Add("未结账");

                // Twelve blanks keep the row at the same 19 columns as the headers: seven amounts,
                // fee base type, fee base, rate and two times.
                li.SubItems.Add("");
                li.SubItems.Add("");

                li.SubItems.Add("");
                li.SubItems.Add("");
                li.SubItems.Add("");
                li.SubItems.Add("");
                li.SubItems.Add("");
                li.SubItems.Add("");
                li.SubItems.Add("");
                li.SubItems.Add("");
                li.SubItems.Add("");
                li.SubItems.Add("");
            }

            // The item returned by SetListViewItemStyle replaces li, so the Tag and tooltip below
            // are set on the returned item.
            li = BLLCommon.SetListViewItemStyle(seq, li);

            // The double-click handler reads this DataRow back from Tag.
            li.Tag = data;
            li.ToolTipText = "双击行进行交易处理";
            this.ucLVMain.Items.Add(li);
            return true;
        }

        /// <summary>
        /// 客户选择事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ucSelectCustomer1_SelectedValueChanged(object sender, EventArgs e)
        {
            // Rebinds the card list with the newly selected customer's value.
            this.ucSelectCard1.BindData(true, this.ucSelectCustomer1.Value);
        }

        /// <summary>
        /// 列表项双击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ucLVMain_ItemDoubleClick(object sender, EventArgs e)
        {
            // MultiSelect is off, so at most one row is selected and only the first is used.
            if (this.ucLVMain.SelectedItems.Count > 0)
            {
                DataRow data = this.ucLVMain.SelectedItems[0].Tag as DataRow;
                if (data != null)
                {
                    // A customer ID and a card ID are both required; if either is empty, an error
                    // box is shown and nothing opens.
                    string cid = BLLCommon.GetString(data[KaCardRecord.TableDataField.CID.FieldName]);
                    if (string.IsNullOrEmpty(cid))
                    {
                        Alert.MsgBox("数据有误！“客户编号”不存在。", MessageBoxIcon.Error);
                        return;
                    }
                    string kid = BLLCommon.GetString(data[KaCardRecord.TableDataField.KID.FieldName]);
                    if (string.IsNullOrEmpty(kid))
                    {
                        Alert.MsgBox("数据有误！“银行卡编号”不存在。", MessageBoxIcon.Error);
                        return;
                    }

                    // A missing state defaults to -99, so the row is treated as unsettled and
                    // opens clearing. State 1 opens fee collection, and any state above 1 does
                    // nothing.
                    int clearing = BLLCommon.GetInt(data[MonthlyFeeSummary.TableDataField.IsClearing.FieldName], -99);
                    if (clearing < 1)//结账
                    {
                        frmClearingProcess frm = new frmClearingProcess();

                        int yyyymm = BLLCommon.GetInt(data[StatementMonth.TableDataField.YYYYMM.FieldName]);
                        string cname = BLLCommon.GetString(data[CustomerRecord.TableDataField.CName.FieldName]);
                        frm.CID = cid;
                        frm.KID = kid;
                        frm.YYYYMM = yyyymm;
                        frm.CName = cname;
                        frm.comNameList = Current.GetKD006NameList();
                        // On OK the query handler reruns to refresh the list. The form is disposed
                        // afterwards because a form shown with ShowDialog is not disposed when it
                        // closes.
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            this.ucAddButton1_ButtonClick(sender, e);
                        }
                        frm.Dispose();
                    }
                    else if (clearing == 1)//收款
                    {
                        frmTakeFeeProcess frm = new frmTakeFeeProcess();

                        // The sequence number is read back from the row's first cell text, not
                        // from the DataRow.
                        int seq = BLLCommon.GetInt(this.ucLVMain.SelectedItems[0].SubItems[0].Text);
                        int yyyymm = BLLCommon.GetInt(data[StatementMonth.TableDataField.YYYYMM.FieldName]);
                        string cname = BLLCommon.GetString(data[CustomerRecord.TableDataField.CName.FieldName]);
                        string kaas = BLLCommon.GetString(data[KaCardRecord.TableDataField.KaAsName.FieldName]);
                        decimal totalPOSFee = BLLCommon.GetDecimal(data[MonthlyFeeSummary.TableDataField.TotalPOSFee.FieldName]);
                        decimal chargeFee = BLLCommon.GetDecimal(data[MonthlyFeeSummary.TableDataField.ChargeFee.FieldName]);

                        frm.CID = cid;
                        frm.KID = kid;
                        frm.YYYYMM = yyyymm;
                        // Builds a multi-line summary of the row for the dialog, joined with \r\n.
                        frm.Msg = "序号：" + seq.ToString() + "\r\n客户："
                            + cname + "\r\n银行卡："
                            + kaas + "\r\n所属月份："
                            + yyyymm.ToString() + "\r\n刷卡费用："
                            + BLLCommon.MoneyToString(totalPOSFee) + "\r\n预收费用："
                            + BLLCommon.MoneyToString(chargeFee) + "\r\n";

                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            this.ucAddButton1_ButtonClick(sender, e);
                            // After a successful collection, the list is refreshed first and then
                            // this cached list is cleared.
                            Current.ClearKD002List();
                        }
                        frm.Dispose();
                    }

                }
            }
        }

        /// <summary>
        /// “Enter”键被按下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ucLVMain_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter ('\r') reuses the double-click handler on the current selection.
            if (e.KeyChar == '\r')
            {
                this.ucLVMain_ItemDoubleClick(sender, e);
            }
        }

        /// <summary>
        /// 查询按钮被按下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ucAddButton1_ButtonClick(object sender, EventArgs e)
        {
            // With no month chosen, the query falls back to the current date minus one month; only
            // the resulting year-month integer is used.
            DateTime _ptime = this.ucSelectMonth1.Value.HasValue ?
                this.ucSelectMonth1.Value.Value : DateTime.Now.AddMonths(-1);
            int _yyyymm = BLLCommon.DateTimeToYYYYMM(_ptime);//查询月份
            DataTable dt = BLLAcc.SearchMonthAcc(
                this.ucSelectCustomer1.Value,
                this.ucSelectCard1.Value,
                _yyyymm, -99//-99为查询所有账单状态的记录
                );

            // The count is reported before binding, so an empty result shows 0 records.
            this.ucTipMsg1.ShowMsg("根据当前条件一共查询到 "
                + dt.Rows.Count.ToString() + " 笔记录。");
            this.DataBind(dt);
        }
    }
}
