/*
 * Shows customers in the upper list and the selected customer's bank cards in the lower list, and
 * lets the user add, edit or delete either kind. Choosing a customer row runs ShowSelectItemData,
 * which loads that customer's cards through ShowCardData, stores the record in currentItem and
 * turns the menu items on or off. The card menu handlers depend on currentItem being set. Add and
 * edit open a dialog and refresh only when it returns OK. Delete sets the record's Estate field to
 * Delete through DALBase.UpdateByPrimaryKey, then rebuilds the affected list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace MELLANIA.KaBaoWin
{
    /// <summary>
    /// 客户及信用卡管理窗体
    /// </summary>
    public class frmCustomerManage : frmBase
    {
        private SplitContainer splitContainer1;
        private ucListView ucLVCustomer;
        /// <summary>
        /// The field numbers do not follow the on-screen order, which is set by the AddRange calls
        /// in InitializeComponent; for example, columnHeader19 (性别) is the third customer column.
        /// </summary>
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader7;
        private ErrorProvider errorProvider1;
        /// <summary>
        /// Holds errorProvider1 so that Dispose can release it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBox2;
        private ucListView ucLVCardList;
        private ColumnHeader columnHeader8;
        private ColumnHeader columnHeader9;
        private ColumnHeader columnHeader10;
        private ColumnHeader columnHeader11;
        private ColumnHeader columnHeader13;
        private ColumnHeader columnHeader14;
        private ColumnHeader columnHeader15;
        private ColumnHeader columnHeader16;
        private ColumnHeader columnHeader17;
        private ColumnHeader columnHeader12;
        private ColumnHeader columnHeader18;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem tsmiAddCustomer;
        private ToolStripMenuItem tsmiEditCustomer;
        private ToolStripMenuItem tsmiDelCustomer;
        private ToolStripMenuItem tsmiAddCard;
        private ToolStripMenuItem tsmiEditCard;
        private ToolStripMenuItem tsmiDelCard;
        private ToolStripMenuItem tsmClose;
        private ColumnHeader columnHeader19;
        private ColumnHeader columnHeader20;

        /// <summary>
        /// Managed components are released only when disposing is true, and the base class is
        /// disposed after them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The order of columns in each AddRange call must match the order of SubItems.Add in
        /// AddItemToListView and AddItemToCardList. Reordering the headers without changing those
        /// methods shifts every value into the wrong column.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.ucLVCustomer = new MELLANIA.KaBaoWin.ucListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader19 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.ucLVCardList = new MELLANIA.KaBaoWin.ucListView();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader18 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader17 = new System.Windows.Forms.ColumnHeader();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.tsmiAddCustomer = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEditCustomer = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDelCustomer = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAddCard = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEditCard = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDelCard = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmClose = new System.Windows.Forms.ToolStripMenuItem();
            this.columnHeader20 = new System.Windows.Forms.ColumnHeader();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBox2.SuspendLayout();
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
            this.splitContainer1.Panel1.Controls.Add(this.ucLVCustomer);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.groupBox2);
            this.splitContainer1.Size = new System.Drawing.Size(1002, 569);
            this.splitContainer1.SplitterDistance = 239;
            this.splitContainer1.TabIndex = 0;
            // 
            // ucLVCustomer
            // 
            this.ucLVCustomer.AllowColumnReorder = true;
            this.ucLVCustomer.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader19,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7});
            this.ucLVCustomer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucLVCustomer.FullRowSelect = true;
            this.ucLVCustomer.HideSelection = false;
            this.ucLVCustomer.Location = new System.Drawing.Point(0, 0);
            this.ucLVCustomer.MultiSelect = false;
            this.ucLVCustomer.Name = "ucLVCustomer";
            this.ucLVCustomer.Size = new System.Drawing.Size(1002, 239);
            this.ucLVCustomer.TabIndex = 0;
            this.ucLVCustomer.UseCompatibleStateImageBehavior = false;
            this.ucLVCustomer.View = System.Windows.Forms.View.Details;
            this.ucLVCustomer.ItemDoubleClick += new System.EventHandler(this.ucListView1_ItemDoubleClick);
            this.ucLVCustomer.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.ucListView1_ItemSelectionChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "序号";
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "客户名称";
            this.columnHeader2.Width = 150;
            // 
            // columnHeader19
            // 
            this.columnHeader19.Text = "性别";
            this.columnHeader19.Width = 40;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "手机号码";
            this.columnHeader3.Width = 150;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "证件号码";
            this.columnHeader4.Width = 180;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "添加时间";
            this.columnHeader5.Width = 140;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "最后修改时间";
            this.columnHeader6.Width = 140;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "备注说明";
            this.columnHeader7.Width = 150;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.ucLVCardList);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(1002, 326);
            this.groupBox2.TabIndex = 24;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "客户银行卡信息";
            // 
            // ucLVCardList
            // 
            this.ucLVCardList.AllowColumnReorder = true;
            this.ucLVCardList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader8,
            this.columnHeader9,
            this.columnHeader10,
            this.columnHeader11,
            this.columnHeader13,
            this.columnHeader20,
            this.columnHeader14,
            this.columnHeader15,
            this.columnHeader16,
            this.columnHeader18,
            this.columnHeader12,
            this.columnHeader17});
            this.ucLVCardList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucLVCardList.FullRowSelect = true;
            this.ucLVCardList.HideSelection = false;
            this.ucLVCardList.Location = new System.Drawing.Point(3, 17);
            this.ucLVCardList.MultiSelect = false;
            this.ucLVCardList.Name = "ucLVCardList";
            this.ucLVCardList.Size = new System.Drawing.Size(996, 306);
            this.ucLVCardList.TabIndex = 0;
            this.ucLVCardList.UseCompatibleStateImageBehavior = false;
            this.ucLVCardList.View = System.Windows.Forms.View.Details;
            this.ucLVCardList.ItemDoubleClick += new System.EventHandler(this.ucLVCardList_ItemDoubleClick);
            this.ucLVCardList.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.ucLVCardList_ItemSelectionChanged);
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "序号";
            this.columnHeader8.Width = 40;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "银行卡名称";
            this.columnHeader9.Width = 100;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "所属银行";
            this.columnHeader10.Width = 110;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "银行卡号";
            this.columnHeader11.Width = 140;
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "账单日";
            // 
            // columnHeader14
            // 
            this.columnHeader14.Text = "免息天数";
            this.columnHeader14.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader15
            // 
            this.columnHeader15.Text = "额度";
            this.columnHeader15.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader15.Width = 90;
            // 
            // columnHeader16
            // 
            this.columnHeader16.Text = "初始金额";
            this.columnHeader16.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader16.Width = 90;
            // 
            // columnHeader18
            // 
            this.columnHeader18.Text = "服务套餐";
            this.columnHeader18.Width = 70;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "添加时间";
            this.columnHeader12.Width = 150;
            // 
            // columnHeader17
            // 
            this.columnHeader17.Text = "是否启用";
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiAddCustomer,
            this.tsmiEditCustomer,
            this.tsmiDelCustomer,
            this.tsmiAddCard,
            this.tsmiEditCard,
            this.tsmiDelCard,
            this.tsmClose});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1002, 24);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // tsmiAddCustomer
            // 
            this.tsmiAddCustomer.Name = "tsmiAddCustomer";
            this.tsmiAddCustomer.Size = new System.Drawing.Size(83, 20);
            this.tsmiAddCustomer.Text = "添加客户(&N)";
            this.tsmiAddCustomer.Click += new System.EventHandler(this.tsmiAddCustomer_Click);
            // 
            // tsmiEditCustomer
            // 
            this.tsmiEditCustomer.Name = "tsmiEditCustomer";
            this.tsmiEditCustomer.Size = new System.Drawing.Size(83, 20);
            this.tsmiEditCustomer.Text = "修改客户(&E)";
            this.tsmiEditCustomer.Click += new System.EventHandler(this.tsmiEditCustomer_Click);
            // 
            // tsmiDelCustomer
            // 
            this.tsmiDelCustomer.Name = "tsmiDelCustomer";
            this.tsmiDelCustomer.Size = new System.Drawing.Size(83, 20);
            this.tsmiDelCustomer.Text = "删除客户(&D)";
            this.tsmiDelCustomer.Click += new System.EventHandler(this.tsmiDelCustomer_Click);
            // 
            // tsmiAddCard
            // 
            this.tsmiAddCard.Name = "tsmiAddCard";
            this.tsmiAddCard.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.tsmiAddCard.Size = new System.Drawing.Size(77, 20);
            this.tsmiAddCard.Text = "添加银行卡";
            this.tsmiAddCard.Click += new System.EventHandler(this.tsmiAddCard_Click);
            // 
            // tsmiEditCard
            // 
            this.tsmiEditCard.Name = "tsmiEditCard";
            this.tsmiEditCard.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E)));
            this.tsmiEditCard.Size = new System.Drawing.Size(77, 20);
            this.tsmiEditCard.Text = "修改银行卡";
            this.tsmiEditCard.Click += new System.EventHandler(this.tsmiEditCard_Click);
            // 
            // tsmiDelCard
            // 
            this.tsmiDelCard.Name = "tsmiDelCard";
            this.tsmiDelCard.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D)));
            this.tsmiDelCard.Size = new System.Drawing.Size(77, 20);
            this.tsmiDelCard.Text = "删除银行卡";
            this.tsmiDelCard.Click += new System.EventHandler(this.tsmiDelCard_Click);
            // 
            // tsmClose
            // 
            this.tsmClose.Name = "tsmClose";
            this.tsmClose.Size = new System.Drawing.Size(59, 20);
            this.tsmClose.Text = "关闭(&C)";
            this.tsmClose.Click += new System.EventHandler(this.tsmClose_Click);
            // 
            // columnHeader20
            // 
            this.columnHeader20.Text = "最后还款日";
            this.columnHeader20.Width = 80;
            // 
            // frmCustomerManage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1002, 593);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frmCustomerManage";
            this.Text = "客户管理";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Set only in ShowSelectItemData when a row with a CustomerRecord tag is selected. The
        /// no-selection path leaves it unchanged.
        /// </summary>
        private CustomerRecord currentItem = null;
        /// <summary>
        /// Maps a card's BankID to a display name. AddItemToCardList shows 未知银行 for any ID not in
        /// the map.
        /// </summary>
        private Dictionary<int, string> bankNameList = null;
        /// <summary>
        /// Maps a card's ServiceCombo code to a display name. AddItemToCardList falls back to 未知套餐
        /// when the code is missing.
        /// </summary>
        private Dictionary<string, string> comNameList = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        public frmCustomerManage()
        {
            InitializeComponent();
            this.InitMdiForm();
            // Both lookup maps are filled before ShowData, because selecting a row there can lead
            // to AddItemToCardList, which reads them.
            this.bankNameList = Current.GetBankNameList();
            this.comNameList = Current.GetKD006NameList();
            this.ShowData();
        }

        /// <summary>
        /// 显示数据
        /// </summary>
        /// <returns></returns>
        public bool ShowData()
        {
            // Clearing first lets ShowData be called again after an add, edit or delete without
            // duplicating rows.
            this.ucLVCustomer.Items.Clear();

            // Reads the customer list cached in Current. A null list leaves the view empty rather
            // than failing.
            List<CustomerRecord> dataList = Current.KD001List;
            if (dataList != null)
            {
                for (int i = 0; i < dataList.Count; i++)
                {
                    // The sequence number is one-based, so index 0 is shown as "1".
                    this.AddItemToListView((i + 1), dataList[i]);
                }
            }

            // These customer actions stay off until a row is selected. Selecting the first row
            // below lets the selection handler turn them back on.
            this.tsmiAddCard.Enabled = false;
            this.tsmiDelCustomer.Enabled = false;
            this.tsmiEditCustomer.Enabled = false;
            this.ucLVCustomer.SelectRow(0);
            return true;
        }

        /// <summary>
        /// 添加数据到列表
        /// </summary>
        /// <param name="seq"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool AddItemToListView(int seq, CustomerRecord data)
        {
            // The sequence number becomes the item text, and the subitems follow in the customer
            // column order.
            ListViewItem lvi = new ListViewItem(seq.ToString());
            lvi.SubItems.Add(data.CName);
            lvi.SubItems.Add(data.Sex);
            lvi.SubItems.Add(data.CPhone);
            lvi.SubItems.Add(data.IDNumber);
            lvi.SubItems.Add(BLLCommon.DateTimeToString(data.CreateDate));
            lvi.SubItems.Add(BLLCommon.DateTimeToString(data.UpdateDate));
            lvi.SubItems.Add(data.Notes);
            // Takes the returned item, because SetListViewItemStyle hands back the ListViewItem
            // that is then used.
            lvi = BLLCommon.SetListViewItemStyle(seq, lvi);
            
            // The edit, delete and selection handlers read this tag back with "as" to get the
            // record.
            lvi.Tag = data;
            this.ucLVCustomer.Items.Add(lvi);
            return true;
        }

        /// <summary>
        /// 显示当前选择的数据
        /// </summary>
        public void ShowSelectItemData()
        {
            // With MultiSelect off, at most one item is selected, so only index 0 is read.
            if (this.ucLVCustomer.SelectedItems.Count > 0)
            {
                CustomerRecord data = this.ucLVCustomer.SelectedItems[0].Tag as CustomerRecord;
                if (data != null)
                {
                    // Fresh card rows have no selection, so card edit and delete are turned off
                    // while the customer actions are turned on.
                    ShowCardData(data.CID);
                    this.currentItem = data;
                    this.tsmiDelCustomer.Enabled = true;
                    this.tsmiEditCustomer.Enabled = true;
                    this.tsmiAddCard.Enabled = true;
                    this.tsmiDelCard.Enabled = false;
                    this.tsmiEditCard.Enabled = false;
                    return;
                }
            }

            // Without a valid selection, the customer actions are turned off. The card list and
            // currentItem keep their previous contents.
            this.tsmiAddCard.Enabled = false;
            this.tsmiEditCustomer.Enabled = false;
            this.tsmiDelCustomer.Enabled = false;
        }

        private void ucListView1_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            // ItemSelectionChanged fires for both select and deselect. ShowSelectItemData
            // re-checks SelectedItems, so both cases share one path.
            ShowSelectItemData();
        }

        /// <summary>
        /// 显示客户的银行卡数据
        /// </summary>
        /// <param name="cid"></param>
        /// <returns></returns>
        public bool ShowCardData(string cid)
        {
            this.ucLVCardList.Items.Clear();

            // Fetches the cards for one customer ID. A null result leaves the card list empty.
            List<KaCardRecord> dataList = Current.GetKD002ByCID(cid);
            if (dataList != null)
            {
                for (int i = 0; i < dataList.Count; i++)
                {
                    this.AddItemToCardList((i + 1), dataList[i]);
                }
            }

            // Card edit and delete wait for a row to be chosen in the rebuilt list.
            this.tsmiEditCard.Enabled = false;
            this.tsmiDelCard.Enabled = false;

            return true;
        }

        /// <summary>
        /// 添加数据到列表
        /// </summary>
        /// <param name="seq"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool AddItemToCardList(int seq, KaCardRecord data)
        {
            ListViewItem lvi = new ListViewItem(seq.ToString());
            lvi.SubItems.Add(data.KaAsName);
            // The ContainsKey check stops an unknown BankID from throwing on the dictionary
            // indexer.
            if (this.bankNameList.ContainsKey(data.BankID))
            {
                lvi.SubItems.Add(this.bankNameList[data.BankID]);
            }
            else
            {
                lvi.SubItems.Add("未知银行");
            }
            lvi.SubItems.Add(data.CardNO);
            // Days get a unit suffix: AccDay 5 becomes "5号" and FeeAccDay 50 becomes "50天". PayDay
            // fills the 最后还款日 column.
            lvi.SubItems.Add(data.AccDay.ToString() + "号");
            lvi.SubItems.Add(data.PayDay.ToString() + "号");
            lvi.SubItems.Add(data.FeeAccDay.ToString() + "天");
            // Amounts are shown with two decimals, so 12000 becomes "12000.00".
            lvi.SubItems.Add(data.Amt.ToString("0.00"));
            lvi.SubItems.Add(data.InitAmt.ToString("0.00"));
            if (this.comNameList.ContainsKey(data.ServiceCombo))
            {
                lvi.SubItems.Add(this.comNameList[data.ServiceCombo]);
            }
            else
            {
                lvi.SubItems.Add("未知套餐");
            }
            lvi.SubItems.Add(BLLCommon.DateTimeToString(data.CreateDate));
            // Only a KaState of 1 shows as 是. Every other value shows as 否.
            lvi.SubItems.Add(data.KaState == 1 ? "是" : "否");
            lvi = BLLCommon.SetListViewItemStyle(seq, lvi);

            lvi.Tag = data;
            this.ucLVCardList.Items.Add(lvi);
            return true;
        }

        private void ucLVCardList_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            // Card edit and delete follow whether a card row is currently selected.
            if (this.ucLVCardList.SelectedItems.Count > 0)
            {
                this.tsmiDelCard.Enabled = true;
                this.tsmiEditCard.Enabled = true;
            }
            else
            {
                this.tsmiDelCard.Enabled = false;
                this.tsmiEditCard.Enabled = false;
            }
        }

        #region 客户管理...

        private void tsmiAddCustomer_Click(object sender, EventArgs e)
        {
            frmAddCustomer frm = new frmAddCustomer();
            // The list is rebuilt from Current.KD001List only when the dialog reports OK.
            if (frm.ShowDialog() == DialogResult.OK)
            {
                this.ShowData();
            }
        }

        private void tsmiEditCustomer_Click(object sender, EventArgs e)
        {
            if (this.ucLVCustomer.SelectedItems.Count > 0)
            {
                CustomerRecord data = this.ucLVCustomer.SelectedItems[0].Tag as CustomerRecord;
                if (data != null)
                {
                    frmAddCustomer frm = new frmAddCustomer();
                    // Setting Data hands the existing record to the dialog, which is what
                    // separates editing from adding.
                    frm.Data = data;
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        this.ShowData();
                    }
                }
            }
        }

        private void ucListView1_ItemDoubleClick(object sender, EventArgs e)
        {
            // Double-clicking a customer row reuses the edit path, including its selection checks.
            tsmiEditCustomer_Click(sender, e);
        }

        private void tsmiDelCustomer_Click(object sender, EventArgs e)
        {
            if (this.ucLVCustomer.SelectedItems.Count > 0)
            {
                CustomerRecord data = this.ucLVCustomer.SelectedItems[0].Tag as CustomerRecord;

                if (data != null)
                {
                    // Nothing is written unless the user answers Yes.
                    if (Alert.MsgBox("删除确认", "您确定要删除当前客户“" + data.CName + "”吗？", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        using (MELLANIA.Framework.DatabaseEngine db = Current.CreateDataBase())
                        {
                            MELLANIA.Framework.DALBase<CustomerRecord> dalBase = new MELLANIA.Framework.DALBase<CustomerRecord>(db);
                            MELLANIA.Framework.UpdateItemCollection upColl = new MELLANIA.Framework.UpdateItemCollection();
                            // Marks the customer deleted through its Estate field instead of
                            // removing the row, keyed by CID.
                            upColl.Add(CustomerRecord.TableDataField.Estate, (int)MELLANIA.Framework.Estate.Delete);
                            int result = dalBase.UpdateByPrimaryKey(upColl, data.CID);
                            // A positive count of affected rows is the only case that refreshes
                            // the view. Zero leaves the list as it was.
                            if (result > 0)
                            {
                                // Reloads the cached customers for the record's USID on the same
                                // connection. ShowData reads that cache, so this must happen
                                // first.
                                Current.LoadKD001List(data.USID, db);

                                
                                this.ShowData();
                            }

                        }
                    }
                }
            }
        }
        
        #endregion


        #region 银行卡管理...

        private void tsmiAddCard_Click(object sender, EventArgs e)
        {
            // Adding a card needs a current customer to give the dialog its name and CID.
            if (this.currentItem != null)
            {
                frmAddCard frm = new frmAddCard();
                frm.CName = currentItem.CName;
                frm.CID = currentItem.CID;
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // Refreshes using the CID of the record the dialog returns.
                    this.ShowCardData(frm.Data.CID);
                }
            }
        }

        private void tsmiEditCard_Click(object sender, EventArgs e)
        {
            // Editing needs both a current customer and a selected card row.
            if (this.currentItem != null && this.ucLVCardList.SelectedItems.Count > 0)
            {
                KaCardRecord data = this.ucLVCardList.SelectedItems[0].Tag as KaCardRecord;
                if (data != null)
                {
                    frmAddCard frm = new frmAddCard();
                    frm.CName = currentItem.CName;
                    frm.CID = currentItem.CID;
                    // Passing the selected card puts the dialog into edit mode for it.
                    frm.Data = data;
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        this.ShowCardData(frm.Data.CID);
                    }
                }
            }
        }

        private void ucLVCardList_ItemDoubleClick(object sender, EventArgs e)
        {
            // Double-clicking a card row goes through the same checks as the edit menu item.
            tsmiEditCard_Click(sender, e);
        }

        private void tsmiDelCard_Click(object sender, EventArgs e)
        {
            if (this.currentItem != null && this.ucLVCardList.SelectedItems.Count > 0)
            {
                KaCardRecord data = this.ucLVCardList.SelectedItems[0].Tag as KaCardRecord;
                
                if (data != null)
                {
                    // The prompt shows the card's name and number so the user can confirm the
                    // right card.
                    if (Alert.MsgBox("删除确认", "您确定要删除当前银行卡“" + data.KaAsName + "”[" + data.CardNO + "]吗？", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        using (MELLANIA.Framework.DatabaseEngine db = Current.CreateDataBase())
                        {
                            MELLANIA.Framework.DALBase<KaCardRecord> dalBase = new MELLANIA.Framework.DALBase<KaCardRecord>(db);
                            MELLANIA.Framework.UpdateItemCollection upColl = new MELLANIA.Framework.UpdateItemCollection();
                            // Marks the card deleted through its Estate field, keyed by KID.
                            upColl.Add(KaCardRecord.TableDataField.Estate, (int)MELLANIA.Framework.Estate.Delete);
                            int result = dalBase.UpdateByPrimaryKey(upColl, data.KID);
                            if (result > 0)
                            {
                                // The cached card list is cleared before ShowCardData re-reads the
                                // cards for the same CID.
                                Current.ClearKD002List();
                                this.ShowCardData(data.CID);
                            }
                        }
                    }
                }
            }
        }
        
        #endregion

    
        private void tsmClose_Click(object sender, EventArgs e)
        {
            // Closes this form.
            this.Close();
        }
    }
}
