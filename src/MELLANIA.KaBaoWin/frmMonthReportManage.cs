/*
 * Shows a monthly fee summary list. The user must pick a month and may also pick a customer and a
 * clearing state; the search menu item passes these to BLLAcc.SearchMonthAcc, and DataBind turns
 * the returned table into one list row per DataRow plus a bold totals row. Each data row keeps its
 * DataRow in Tag. A double-click or Enter on a row reads IsClearing from that DataRow and opens
 * either frmClearingProcess or frmTakeFeeProcess. When the dialog returns OK, the search runs
 * again so the list shows the new state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace MELLANIA.KaBaoWin
{
    public class frmMonthReportManage : frmBase
    {

        private bool _isShowNowDay = false;

        /// <summary>
        /// Calls the other constructor with false.
        /// </summary>
        public frmMonthReportManage()
            : this(false)
        {
        }

        public frmMonthReportManage(bool isShowNowDay)
        {
            // InitializeComponent must run first, because it creates every control that the calls
            // below touch.
            InitializeComponent();
            InitCate(isShowNowDay);
            // BindData(true) fills the customer and clearing-state pickers before the user can
            // search.
            ucSelectCustomer1.BindData(true);
            ucSelectClearingState1.BindData(true);
            InitMdiForm();
        }
        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="isShowNowDate"></param>
        /// <returns></returns>
        public bool InitCate(bool isShowNowDate)
        {
            _isShowNowDay = isShowNowDate;
            // Makes the month label, month picker and search menu item visible, then fills the
            // month picker. The method returns true on every path.
            lblDateTip.Visible = true;
            ucSelectMonth1.Visible = true;
            tsmSearch.Visible = true;
            ucSelectMonth1.BindData();
            return true;
        }



        /// <summary>
        /// 绑定交易信息
        /// </summary>
        /// <param name="dt"></param>
        public bool DataBind(DataTable dt)
        {
            // The list is cleared before the null and empty check, so a search with no results
            // leaves an empty list with no totals row.
            this.ucLVMain.Items.Clear();
            if (dt == null || dt.Rows.Count <= 0) { return false; }

            #region 过程计算合计变量
            //还款总金额
            decimal totalPayAmt= 0;
            //消费总金额（POS方）
            decimal totalPosAmt = 0;
            //刷卡总费用
            decimal totalPOSFee = 0;

            //额外收取费用（客户方）
            decimal totalChargeFee = 0;

            //总利润
            decimal totalTotalProfit = 0;

            //应收费用（客户方）
            decimal totalTakeCharge = 0;

            //实收利润
            decimal totalTakeTotalProfit = 0;
            #endregion


            //合计

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // The sequence number is 1-based: table row 0 is shown as 1. The same column
                // values that AddItemToListView formats are added into the seven running totals.
                AddItemToListView(i + 1, dt.Rows[i]);
                totalPayAmt += BLLCommon.GetDecimal(dt.Rows[i][MonthlyFeeSummary.TableDataField.PayAmt.FieldName]);
                totalPosAmt += BLLCommon.GetDecimal(dt.Rows[i][MonthlyFeeSummary.TableDataField.PosAmt.FieldName]);
                totalPOSFee += BLLCommon.GetDecimal(dt.Rows[i][MonthlyFeeSummary.TableDataField.TotalPOSFee.FieldName]);
                totalChargeFee += BLLCommon.GetDecimal(dt.Rows[i][MonthlyFeeSummary.TableDataField.ChargeFee.FieldName]);
                totalTotalProfit += BLLCommon.GetDecimal(dt.Rows[i][MonthlyFeeSummary.TableDataField.TotalProfit.FieldName]);
                totalTakeCharge += BLLCommon.GetDecimal(dt.Rows[i][MonthlyFeeSummary.TableDataField.TakeCharge.FieldName]);
                totalTakeTotalProfit += BLLCommon.GetDecimal(dt.Rows[i][MonthlyFeeSummary.TableDataField.TakeTotalProfit.FieldName]);
            }

            //合计行
            ListViewItem tolalItem = new ListViewItem(string.Empty);
            // The ListViewItem text is column 0. These five blank cells fill columns 1 to 5, so
            // "合计：" lands in the 交易区间 column. The seven sums then line up under 还款总金额 through 实赚利润
            // (columns 7 to 13), and three blanks cover columns 14 to 16.
            tolalItem.SubItems.Add(string.Empty);
            tolalItem.SubItems.Add(string.Empty);
            tolalItem.SubItems.Add(string.Empty);
            tolalItem.SubItems.Add(string.Empty);
            tolalItem.SubItems.Add(string.Empty);
            tolalItem.SubItems.Add("合计：");
            tolalItem.SubItems.Add(BLLCommon.MoneyToString(totalPayAmt, false));
            tolalItem.SubItems.Add(BLLCommon.MoneyToString(totalPosAmt, false));
            tolalItem.SubItems.Add(BLLCommon.MoneyToString(totalPOSFee, false));
            tolalItem.SubItems.Add(BLLCommon.MoneyToString(totalChargeFee, false));
            tolalItem.SubItems.Add(BLLCommon.MoneyToString(totalTotalProfit, false));
            tolalItem.SubItems.Add(BLLCommon.MoneyToString(totalTakeCharge, false));
            tolalItem.SubItems.Add(BLLCommon.MoneyToString(totalTakeTotalProfit, false));
            tolalItem.SubItems.Add(string.Empty);
            tolalItem.SubItems.Add(string.Empty);
            tolalItem.SubItems.Add(string.Empty);
            // A null Tag makes ucLVMain_ItemDoubleClick return early, so the totals row cannot
            // open a dialog.
            tolalItem.Tag = null;
            // Builds a bold copy of the item's current font family and size.
            tolalItem.Font = new Font(tolalItem.Font.FontFamily, tolalItem.Font.Size, FontStyle.Bold);
            this.ucLVMain.Items.Add(tolalItem);
            return false;
        }

        /// <summary>
        /// 显示交易信息
        /// </summary>
        /// <param name="seq"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool AddItemToListView(int seq, DataRow data)
        {
            // Cells are added in the order of the 19 column headers set up in InitializeComponent.
            // Column 0 is the sequence number, followed by customer, card, bill day, month, state,
            // period and then the money columns.
            ListViewItem listViewItem = new ListViewItem(seq.ToString());

            listViewItem.SubItems.Add(BLLCommon.GetString(data[CustomerRecord.TableDataField.CName.FieldName]));
            listViewItem.SubItems.Add(BLLCommon.GetString(data[KaCardRecord.TableDataField.KaAsName.FieldName]));
            // The bill day is padded to two digits with a suffix: 5 becomes "05号".
            listViewItem.SubItems.Add(BLLCommon.GetInt(data[KaCardRecord.TableDataField.AccDay.FieldName]).ToString("00") + "号");
            listViewItem.SubItems.Add(BLLCommon.GetString(data[StatementMonth.TableDataField.YYYYMM.FieldName]));
            // -99 is passed as the fallback value. Any row that yields -99 takes the else branch
            // and shows "未结账" with blank cells.
            int isclearing = BLLCommon.GetInt(data[MonthlyFeeSummary.TableDataField.IsClearing.FieldName], -99);
            if (isclearing > -99)
            {
                // The raw cell is cast to ClearingState. This is an unboxing conversion, so the
                // stored value must be a boxed int or a boxed ClearingState; a value of any other
                // type (for example a long) throws InvalidCastException.
                listViewItem.SubItems.Add(ShowText.ShowClearingState((ClearingState)data[MonthlyFeeSummary.TableDataField.IsClearing.FieldName]));
                // The transaction period is shown as "start~end", with both ends formatted by
                // DateToString.
                listViewItem.SubItems.Add(BLLCommon.DateToString(BLLCommon.GetDateTime(data[MonthlyFeeSummary.TableDataField.AccSDate.FieldName]))
                    + "~"
                    + BLLCommon.DateToString(BLLCommon.GetDateTime(data[MonthlyFeeSummary.TableDataField.AccEDate.FieldName])));
                listViewItem.SubItems.Add(BLLCommon.MoneyToString(BLLCommon.GetDecimal(data[MonthlyFeeSummary.TableDataField.PayAmt.FieldName]), false));
                listViewItem.SubItems.Add(BLLCommon.MoneyToString(BLLCommon.GetDecimal(data[MonthlyFeeSummary.TableDataField.PosAmt.FieldName]), false));
                listViewItem.SubItems.Add(BLLCommon.MoneyToString(BLLCommon.GetDecimal(data[MonthlyFeeSummary.TableDataField.TotalPOSFee.FieldName]), false));
                listViewItem.SubItems.Add(BLLCommon.MoneyToString(BLLCommon.GetDecimal(data[MonthlyFeeSummary.TableDataField.ChargeFee.FieldName]), false));
                listViewItem.SubItems.Add(BLLCommon.MoneyToString(BLLCommon.GetDecimal(data[MonthlyFeeSummary.TableDataField.TotalProfit.FieldName]), false));
                listViewItem.SubItems.Add(BLLCommon.MoneyToString(BLLCommon.GetDecimal(data[MonthlyFeeSummary.TableDataField.TakeCharge.FieldName]), false));
                listViewItem.SubItems.Add(BLLCommon.MoneyToString(BLLCommon.GetDecimal(data[MonthlyFeeSummary.TableDataField.TakeTotalProfit.FieldName]), false));
                // FeeBaseCate is unboxed from the raw cell in the same way, with the same
                // requirement on the stored type.
                listViewItem.SubItems.Add(ShowText.ShowFeeBaseCate((FeeBaseCate)data[MonthlyFeeSummary.TableDataField.FeeBaseCate.FieldName]));
                listViewItem.SubItems.Add(BLLCommon.MoneyToString(BLLCommon.GetDecimal(data[MonthlyFeeSummary.TableDataField.FeeBaseAmt.FieldName]), false));
                listViewItem.SubItems.Add(ShowText.ShowRate(data[MonthlyFeeSummary.TableDataField.FeeRate.FieldName], "-"));
                listViewItem.SubItems.Add(BLLCommon.DateTimeToString(BLLCommon.GetDateTime(data[MonthlyFeeSummary.TableDataField.BuildDate.FieldName])));
            }
            else
            {
                // The label plus the 12 blank cells below fill columns 5 to 17, the same cell
                // count as the settled branch. The list's columns stay aligned either way.
                listViewItem.SubItems.Add("未结账");
                listViewItem.SubItems.Add("");
                listViewItem.SubItems.Add("");
                listViewItem.SubItems.Add("");
                listViewItem.SubItems.Add("");
                listViewItem.SubItems.Add("");
                listViewItem.SubItems.Add("");
                listViewItem.SubItems.Add("");
                listViewItem.SubItems.Add("");
                listViewItem.SubItems.Add("");
                listViewItem.SubItems.Add("");
                listViewItem.SubItems.Add("");
                listViewItem.SubItems.Add("");
            }
            // The style helper receives the sequence number and returns the item to use. Its
            // return value replaces the local variable.
            listViewItem = BLLCommon.SetListViewItemStyle(seq, listViewItem);
            // The DataRow stored here is what the double-click handler reads back. The handler
            // does not read the displayed text, except for the sequence number.
            listViewItem.Tag = data;
            listViewItem.ToolTipText = "双击行进行交易处理";
            this.ucLVMain.Items.Add(listViewItem);

            return true;
        }

        private void ucSelectCustomer1_SelectedValueChanged(object sender, EventArgs e)
        {

        }

        private void btnSearch_Click(object sender, EventArgs e)
        {

        }

        private void btnNowDate_Click(object sender, EventArgs e)
        {

        }

        private void btnLast3Day_Click(object sender, EventArgs e)
        {

        }

        private void btnMarkPlan_Click(object sender, EventArgs e)
        {

        }

        private void ucSelectCard1_SelectedValueChanged(object sender, EventArgs e)
        {

        }

        private void tsmSearch_Click(object sender, EventArgs e)
        {
            // Clears any error icon from an earlier attempt, so a now-valid month no longer shows
            // one.
            errorProvider1.Clear();
            //检查输入有效性
            bool hasError = false;
            // Only the month is required. The customer and clearing-state values are passed on
            // without being checked.
            if (!ucSelectMonth1.Value.HasValue)
            {
                errorProvider1.SetError(ucSelectMonth1, "请选择“所属月份”");
                hasError = true;
            }

            if (hasError)
            {
                return;
            }

            // Turns the chosen month's DateTime into the integer YYYYMM key that the search takes.
            int YYYYMM = BLLCommon.DateTimeToYYYYMM(ucSelectMonth1.Value.Value);

            // Runs the query and rebinds the list in a single step. If the query returns nothing,
            // the list is simply left empty.
            DataBind(BLLAcc.SearchMonthAcc(ucSelectCustomer1.Value, YYYYMM, ucSelectClearingState1.Value));
        }

        private void tsmSearchOnDay_Click(object sender, EventArgs e)
        {

        }

        private void tsmSearch3Day_Click(object sender, EventArgs e)
        {

        }

        private void tsmClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void ucLVMain_ItemDoubleClick(object sender, EventArgs e)
        {
            // MultiSelect is false in InitializeComponent, so at most one item can be selected,
            // and index 0 is it.
            if (ucLVMain.SelectedItems.Count <= 0)
            {
                return;
            }

            //获取选中的交易
            DataRow selectTran = ucLVMain.SelectedItems[0].Tag as DataRow;
            // The totals row has a null Tag, and the as-cast gives null for anything that is not a
            // DataRow. Either way the handler stops here.
            if (selectTran == null)
            {
                return;
            }

            // Both the customer id and the card id must be present before any dialog opens. A
            // missing id shows an error box and stops.
            string cid = BLLCommon.GetString(selectTran[KaCardRecord.TableDataField.CID.FieldName]);
            if (string.IsNullOrEmpty(cid))
            {
                Alert.MsgBox("数据有误！“客户编号”不存在。", MessageBoxIcon.Error);
                return;
            }
            string kid = BLLCommon.GetString(selectTran[KaCardRecord.TableDataField.KID.FieldName]);
            if (string.IsNullOrEmpty(kid))
            {
                Alert.MsgBox("数据有误！“银行卡编号”不存在。", MessageBoxIcon.Error);
                return;
            }
            // The same -99 fallback as in AddItemToListView is used. This keeps the list text and
            // the branch taken here in agreement.
            int isClearing = BLLCommon.GetInt(selectTran[MonthlyFeeSummary.TableDataField.IsClearing.FieldName], -99);


            // Every state below UnPay, including the unsettled -99, opens the settlement step.
            // Exactly UnPay opens fee collection. Any higher state does nothing on open.
            if (isClearing < (int)ClearingState.UnPay)
            {
                // The four properties are set before ShowDialog so the dialog can read them.
                frmClearingProcess frmCP = new frmClearingProcess();
                int yyyymm = BLLCommon.GetInt(selectTran[StatementMonth.TableDataField.YYYYMM.FieldName]);
                string cName = BLLCommon.GetString(selectTran[CustomerRecord.TableDataField.CName.FieldName]);
                frmCP.CID = cid;
                frmCP.KID = kid;
                frmCP.YYYYMM = yyyymm;
                frmCP.CName = cName;

                // The reload goes through tsmSearch_Click, so it uses whatever the filter controls
                // hold now. If the month has since been cleared, the reload stops with the
                // validation error and the old rows stay on screen.
                if (frmCP.ShowDialog() == DialogResult.OK)
                {
                    //重新载入数据
                    tsmSearch_Click(sender, e);
                }
                // A form shown with ShowDialog is not disposed when it closes, so it is disposed
                // here. This happens whatever the dialog result was.
                frmCP.Dispose();
            }
            else if (isClearing == (int)ClearingState.UnPay)
            {
                frmTakeFeeProcess frmCP = new frmTakeFeeProcess();
                // The sequence number is read back from the text in column 0, which is the 1-based
                // position that DataBind assigned.
                int seq = BLLCommon.GetInt(ucLVMain.SelectedItems[0].SubItems[0].Text);
                int yyyymm = BLLCommon.GetInt(selectTran[StatementMonth.TableDataField.YYYYMM.FieldName]);
                string cName = BLLCommon.GetString(selectTran[CustomerRecord.TableDataField.CName.FieldName]);
                string aName = BLLCommon.GetString(selectTran[KaCardRecord.TableDataField.KaAsName.FieldName]);
                decimal TotalPOSFee = BLLCommon.GetDecimal(selectTran[MonthlyFeeSummary.TableDataField.TotalPOSFee.FieldName]);
                decimal ChargeFee = BLLCommon.GetDecimal(selectTran[MonthlyFeeSummary.TableDataField.ChargeFee.FieldName]);

                frmCP.CID = cid;
                frmCP.KID = kid;
                frmCP.YYYYMM = yyyymm;
                // Builds the summary text the dialog shows, one field per line, separated by \r\n:
                // sequence number, customer, card, month, card fees and the fee charged in
                // advance.
                frmCP.Msg = "序号：" + seq.ToString() + "\r\n客户：" + cName + "\r\n银行卡：" + aName + "\r\n所属月份：" + yyyymm.ToString()
                    + "\r\n刷卡费用：" + BLLCommon.MoneyToString(TotalPOSFee) + "\r\n预收费用：" + BLLCommon.MoneyToString(ChargeFee)+"\r\n";

                if (frmCP.ShowDialog() == DialogResult.OK)
                {
                    //重新载入数据
                    tsmSearch_Click(sender, e);
                    // ClearKD002List runs only after an OK fee collection and after the reload.
                    // The settlement branch above does not call it.
                    Current.ClearKD002List();
                }
                // Disposed for the same reason as the settlement dialog above.
                frmCP.Dispose();
            }



        }

        private void ucLVMain_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter arrives as '\r'. It reuses the double-click handler, which only needs the
            // current selection and passes sender and e on to the reload.
            if (e.KeyChar == '\r')
            {
                ucLVMain_ItemDoubleClick(sender, e);
            }
        }

        #region 创建器生成

        private System.Windows.Forms.SplitContainer splitContainer1;
        private GroupBox groupBox1;
        private Label label1;
        private ucSelectCustomer ucSelectCustomer1;
        private Label lblDateTip;
        private Label label5;
        private ErrorProvider errorProvider1;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem tsmSearch;
        private ToolStripMenuItem tsmClose;
        private ucSelectMonth ucSelectMonth1;
        private ucListView ucLVMain;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader7;
        private ColumnHeader columnHeader8;
        private ColumnHeader columnHeader9;
        private ColumnHeader columnHeader10;
        private ColumnHeader columnHeader11;
        private ColumnHeader columnHeader12;
        private ucSelectClearingState ucSelectClearingState1;
        private ColumnHeader columnHeader13;
        private ColumnHeader columnHeader15;
        private ColumnHeader columnHeader16;
        private ColumnHeader columnHeader17;
        private ColumnHeader columnHeader14;
        private ColumnHeader columnHeader18;
        private ColumnHeader columnHeader19;
        /// <summary>
        /// Holds errorProvider1, which InitializeComponent creates with this container; Dispose
        /// releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Only managed cleanup is done, and only when called from Dispose rather than a
            // finalizer. base.Dispose always runs afterwards.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

       

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ucSelectClearingState1 = new ucSelectClearingState();
            this.ucSelectMonth1 = new ucSelectMonth();
            this.label5 = new System.Windows.Forms.Label();
            this.lblDateTip = new System.Windows.Forms.Label();
            this.ucSelectCustomer1 = new ucSelectCustomer();
            this.label1 = new System.Windows.Forms.Label();
            this.ucLVMain = new ucListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader18 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader17 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.tsmSearch = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmClose = new System.Windows.Forms.ToolStripMenuItem();
            this.columnHeader19 = new System.Windows.Forms.ColumnHeader();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 24);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.groupBox1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.ucLVMain);
            this.splitContainer1.Size = new System.Drawing.Size(1130, 665);
            this.splitContainer1.SplitterDistance = 40;
            this.splitContainer1.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ucSelectClearingState1);
            this.groupBox1.Controls.Add(this.ucSelectMonth1);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.lblDateTip);
            this.groupBox1.Controls.Add(this.ucSelectCustomer1);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1130, 40);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "查询条件";
            // 
            // ucSelectClearingState1
            // 
            this.ucSelectClearingState1.Location = new System.Drawing.Point(598, 12);
            this.ucSelectClearingState1.Name = "ucSelectClearingState1";
            this.ucSelectClearingState1.Size = new System.Drawing.Size(120, 22);
            this.ucSelectClearingState1.TabIndex = 11;
            this.ucSelectClearingState1.Value = 0;
            // 
            // ucSelectMonth1
            // 
            this.ucSelectMonth1.Location = new System.Drawing.Point(392, 13);
            this.ucSelectMonth1.Name = "ucSelectMonth1";
            this.ucSelectMonth1.Size = new System.Drawing.Size(115, 22);
            this.ucSelectMonth1.TabIndex = 10;
            this.ucSelectMonth1.Value = null;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(536, 19);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 12);
            this.label5.TabIndex = 9;
            this.label5.Text = "结算状态：";
            // 
            // lblDateTip
            // 
            this.lblDateTip.AutoSize = true;
            this.lblDateTip.Location = new System.Drawing.Point(332, 20);
            this.lblDateTip.Name = "lblDateTip";
            this.lblDateTip.Size = new System.Drawing.Size(65, 12);
            this.lblDateTip.TabIndex = 5;
            this.lblDateTip.Text = "所属月份：";
            // 
            // ucSelectCustomer1
            // 
            this.ucSelectCustomer1.Location = new System.Drawing.Point(75, 13);
            this.ucSelectCustomer1.Name = "ucSelectCustomer1";
            this.ucSelectCustomer1.Size = new System.Drawing.Size(235, 22);
            this.ucSelectCustomer1.TabIndex = 1;
            this.ucSelectCustomer1.Value = "";
            this.ucSelectCustomer1.SelectedValueChanged += new System.EventHandler(this.ucSelectCustomer1_SelectedValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "客户名称：";
            // 
            // ucLVMain
            // 
            this.ucLVMain.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader13,
            this.columnHeader4,
            this.columnHeader12,
            this.columnHeader8,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader15,
            this.columnHeader16,
            this.columnHeader18,
            this.columnHeader17,
            this.columnHeader14,
            this.columnHeader9,
            this.columnHeader10,
            this.columnHeader11,
            this.columnHeader19});
            this.ucLVMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucLVMain.FullRowSelect = true;
            this.ucLVMain.HideSelection = false;
            this.ucLVMain.Location = new System.Drawing.Point(0, 0);
            this.ucLVMain.MultiSelect = false;
            this.ucLVMain.Name = "ucLVMain";
            this.ucLVMain.Size = new System.Drawing.Size(1130, 621);
            this.ucLVMain.TabIndex = 0;
            this.ucLVMain.UseCompatibleStateImageBehavior = false;
            this.ucLVMain.View = System.Windows.Forms.View.Details;
            this.ucLVMain.ItemDoubleClick += new System.EventHandler(this.ucLVMain_ItemDoubleClick);
            this.ucLVMain.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ucLVMain_KeyPress);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "序号";
            this.columnHeader1.Width = 40;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "客户";
            this.columnHeader2.Width = 100;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "银行卡";
            this.columnHeader3.Width = 120;
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "账单日";
            this.columnHeader13.Width = 50;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "所属月份";
            this.columnHeader4.Width = 65;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "结算状态";
            this.columnHeader12.Width = 80;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "交易区间";
            this.columnHeader8.Width = 140;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "还款总金额";
            this.columnHeader5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader5.Width = 75;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "消费总金额";
            this.columnHeader6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader6.Width = 75;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "刷卡总费用";
            this.columnHeader7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader7.Width = 75;
            // 
            // columnHeader15
            // 
            this.columnHeader15.Text = "应收费用";
            this.columnHeader15.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader16
            // 
            this.columnHeader16.Text = "应赚利润";
            this.columnHeader16.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader18
            // 
            this.columnHeader18.Text = "实收费用";
            this.columnHeader18.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader17
            // 
            this.columnHeader17.Text = "实赚利润";
            this.columnHeader17.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader14
            // 
            this.columnHeader14.Text = "收费基数类型";
            this.columnHeader14.Width = 90;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "收费基数";
            this.columnHeader9.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader9.Width = 70;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "收费比例";
            this.columnHeader10.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "结算时间";
            this.columnHeader11.Width = 130;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmSearch,
            this.tsmClose});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1130, 24);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // tsmSearch
            // 
            this.tsmSearch.Name = "tsmSearch";
            this.tsmSearch.Size = new System.Drawing.Size(143, 20);
            this.tsmSearch.Text = "按当前条件查询交易(&S)";
            this.tsmSearch.Click += new System.EventHandler(this.tsmSearch_Click);
            // 
            // tsmClose
            // 
            this.tsmClose.Name = "tsmClose";
            this.tsmClose.Size = new System.Drawing.Size(59, 20);
            this.tsmClose.Text = "关闭(&C)";
            this.tsmClose.Click += new System.EventHandler(this.tsmClose_Click);
            // 
            // columnHeader19
            // 
            this.columnHeader19.Text = "收费时间";
            this.columnHeader19.Width = 130;
            // 
            // frmMonthReportManage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1130, 689);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frmMonthReportManage";
            this.Text = "月结账单";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        #endregion
    }
}
