namespace MELLANIA.KaBaoWin
{
    partial class frmTradingManage
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ucSelectTransState1 = new MELLANIA.KaBaoWin.ucSelectTransState();
            this.label5 = new System.Windows.Forms.Label();
            this.lblDateTip = new System.Windows.Forms.Label();
            this.ucSelectCard1 = new MELLANIA.KaBaoWin.ucSelectCard();
            this.ucSelectCustomer1 = new MELLANIA.KaBaoWin.ucSelectCustomer();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.dgData = new System.Windows.Forms.DataGridView();
            this.TPID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSeq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPlanInpAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPlanOutAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPosFee = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colState = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colProcess = new System.Windows.Forms.DataGridViewLinkColumn();
            this.colDel = new System.Windows.Forms.DataGridViewLinkColumn();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.tsmSearch = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSearchOnDay = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSearch3Day = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmClose = new System.Windows.Forms.ToolStripMenuItem();
            this.ucSelectMonth1 = new MELLANIA.KaBaoWin.ucSelectMonth();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgData)).BeginInit();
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
            this.splitContainer1.Panel2.Controls.Add(this.dgData);
            this.splitContainer1.Size = new System.Drawing.Size(1130, 665);
            this.splitContainer1.SplitterDistance = 40;
            this.splitContainer1.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ucSelectMonth1);
            this.groupBox1.Controls.Add(this.ucSelectTransState1);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.lblDateTip);
            this.groupBox1.Controls.Add(this.ucSelectCard1);
            this.groupBox1.Controls.Add(this.ucSelectCustomer1);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1130, 40);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "查询条件";
            // 
            // ucSelectTransState1
            // 
            this.ucSelectTransState1.Location = new System.Drawing.Point(670, 14);
            this.ucSelectTransState1.Name = "ucSelectTransState1";
            this.ucSelectTransState1.Size = new System.Drawing.Size(120, 22);
            this.ucSelectTransState1.TabIndex = 3;
            this.ucSelectTransState1.Value = 0;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(611, 20);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 12);
            this.label5.TabIndex = 9;
            this.label5.Text = "交易状态：";
            // 
            // lblDateTip
            // 
            this.lblDateTip.AutoSize = true;
            this.lblDateTip.Location = new System.Drawing.Point(808, 21);
            this.lblDateTip.Name = "lblDateTip";
            this.lblDateTip.Size = new System.Drawing.Size(65, 12);
            this.lblDateTip.TabIndex = 5;
            this.lblDateTip.Text = "所属月份：";
            // 
            // ucSelectCard1
            // 
            this.ucSelectCard1.Location = new System.Drawing.Point(376, 13);
            this.ucSelectCard1.Name = "ucSelectCard1";
            this.ucSelectCard1.Size = new System.Drawing.Size(211, 22);
            this.ucSelectCard1.TabIndex = 2;
            this.ucSelectCard1.Value = "";
            this.ucSelectCard1.SelectedValueChanged += new System.EventHandler(this.ucSelectCard1_SelectedValueChanged);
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
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(328, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "银行卡：";
            // 
            // dgData
            // 
            this.dgData.AllowUserToAddRows = false;
            this.dgData.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.dgData.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.TPID,
            this.TS,
            this.colSeq,
            this.Column2,
            this.Column3,
            this.Column4,
            this.colPlanInpAmt,
            this.colPlanOutAmt,
            this.colPosFee,
            this.Column8,
            this.Column9,
            this.colState,
            this.colProcess,
            this.colDel});
            this.dgData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgData.Location = new System.Drawing.Point(0, 0);
            this.dgData.MultiSelect = false;
            this.dgData.Name = "dgData";
            this.dgData.ReadOnly = true;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            this.dgData.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgData.RowTemplate.Height = 23;
            this.dgData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgData.Size = new System.Drawing.Size(1130, 621);
            this.dgData.TabIndex = 0;
            this.dgData.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgData_CellClick);
            this.dgData.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgData_CellFormatting);
            // 
            // TPID
            // 
            this.TPID.DataPropertyName = "TPID";
            this.TPID.HeaderText = "交易编号";
            this.TPID.Name = "TPID";
            this.TPID.ReadOnly = true;
            this.TPID.Visible = false;
            // 
            // TS
            // 
            this.TS.DataPropertyName = "TransState";
            this.TS.HeaderText = "交易状态";
            this.TS.Name = "TS";
            this.TS.ReadOnly = true;
            this.TS.Visible = false;
            // 
            // colSeq
            // 
            this.colSeq.DataPropertyName = "TPID";
            this.colSeq.HeaderText = "序号";
            this.colSeq.Name = "colSeq";
            this.colSeq.ReadOnly = true;
            this.colSeq.Width = 40;
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "CName";
            this.Column2.HeaderText = "客户";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "KaAsName";
            this.Column3.HeaderText = "银行卡";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 140;
            // 
            // Column4
            // 
            this.Column4.DataPropertyName = "PlanTime";
            this.Column4.HeaderText = "预计交易时间";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 110;
            // 
            // colPlanInpAmt
            // 
            this.colPlanInpAmt.DataPropertyName = "PlanInpAmt";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colPlanInpAmt.DefaultCellStyle = dataGridViewCellStyle3;
            this.colPlanInpAmt.HeaderText = "还款金额";
            this.colPlanInpAmt.Name = "colPlanInpAmt";
            this.colPlanInpAmt.ReadOnly = true;
            this.colPlanInpAmt.Width = 80;
            // 
            // colPlanOutAmt
            // 
            this.colPlanOutAmt.DataPropertyName = "PlanOutAmt";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colPlanOutAmt.DefaultCellStyle = dataGridViewCellStyle4;
            this.colPlanOutAmt.HeaderText = "消费金额";
            this.colPlanOutAmt.Name = "colPlanOutAmt";
            this.colPlanOutAmt.ReadOnly = true;
            this.colPlanOutAmt.Width = 80;
            // 
            // colPosFee
            // 
            this.colPosFee.DataPropertyName = "PosFee";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colPosFee.DefaultCellStyle = dataGridViewCellStyle5;
            this.colPosFee.HeaderText = "刷卡费用";
            this.colPosFee.Name = "colPosFee";
            this.colPosFee.ReadOnly = true;
            this.colPosFee.Width = 80;
            // 
            // Column8
            // 
            this.Column8.DataPropertyName = "PoAsName";
            this.Column8.HeaderText = "商户名称";
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            this.Column8.Width = 140;
            // 
            // Column9
            // 
            this.Column9.DataPropertyName = "PosCode";
            this.Column9.HeaderText = "机具号";
            this.Column9.Name = "Column9";
            this.Column9.ReadOnly = true;
            this.Column9.Width = 80;
            // 
            // colState
            // 
            this.colState.DataPropertyName = "TransState";
            this.colState.HeaderText = "交易状态";
            this.colState.Name = "colState";
            this.colState.ReadOnly = true;
            this.colState.Width = 80;
            // 
            // colProcess
            // 
            this.colProcess.DataPropertyName = "TransState";
            this.colProcess.HeaderText = "操作";
            this.colProcess.Name = "colProcess";
            this.colProcess.ReadOnly = true;
            this.colProcess.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colProcess.Text = "设为已处理";
            this.colProcess.ToolTipText = "把当前记录标记为已处理";
            this.colProcess.UseColumnTextForLinkValue = true;
            this.colProcess.Width = 80;
            // 
            // colDel
            // 
            this.colDel.DataPropertyName = "TransState";
            this.colDel.FillWeight = 60F;
            this.colDel.HeaderText = "删除";
            this.colDel.Name = "colDel";
            this.colDel.ReadOnly = true;
            this.colDel.Text = "删除";
            this.colDel.ToolTipText = "删除该笔记划";
            this.colDel.UseColumnTextForLinkValue = true;
            this.colDel.Width = 50;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmSearch,
            this.tsmSearchOnDay,
            this.tsmSearch3Day,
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
            // tsmSearchOnDay
            // 
            this.tsmSearchOnDay.Name = "tsmSearchOnDay";
            this.tsmSearchOnDay.Size = new System.Drawing.Size(119, 20);
            this.tsmSearchOnDay.Text = "查找今天的交易(&D)";
            this.tsmSearchOnDay.Click += new System.EventHandler(this.tsmSearchOnDay_Click);
            // 
            // tsmSearch3Day
            // 
            this.tsmSearch3Day.Name = "tsmSearch3Day";
            this.tsmSearch3Day.Size = new System.Drawing.Size(137, 20);
            this.tsmSearch3Day.Text = "查找未来3天的交易(&T)";
            this.tsmSearch3Day.Click += new System.EventHandler(this.tsmSearch3Day_Click);
            // 
            // tsmClose
            // 
            this.tsmClose.Name = "tsmClose";
            this.tsmClose.Size = new System.Drawing.Size(59, 20);
            this.tsmClose.Text = "关闭(&C)";
            this.tsmClose.Click += new System.EventHandler(this.tsmClose_Click);
            // 
            // ucSelectMonth1
            // 
            this.ucSelectMonth1.Location = new System.Drawing.Point(868, 14);
            this.ucSelectMonth1.Name = "ucSelectMonth1";
            this.ucSelectMonth1.Size = new System.Drawing.Size(115, 22);
            this.ucSelectMonth1.TabIndex = 10;
            this.ucSelectMonth1.Value = null;
            // 
            // frmTradingManage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1130, 689);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frmTradingManage";
            this.Text = "交易管理";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private ucSelectCustomer ucSelectCustomer1;
        private System.Windows.Forms.Label label2;
        private ucSelectCard ucSelectCard1;
        private System.Windows.Forms.Label lblDateTip;
        private System.Windows.Forms.Label label5;
        private ucSelectTransState ucSelectTransState1;
        private System.Windows.Forms.DataGridView dgData;
        private System.Windows.Forms.DataGridViewTextBoxColumn TPID;
        private System.Windows.Forms.DataGridViewTextBoxColumn TS;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSeq;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPlanInpAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPlanOutAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPosFee;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
        private System.Windows.Forms.DataGridViewTextBoxColumn colState;
        private System.Windows.Forms.DataGridViewLinkColumn colProcess;
        private System.Windows.Forms.DataGridViewLinkColumn colDel;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem tsmSearch;
        private System.Windows.Forms.ToolStripMenuItem tsmSearchOnDay;
        private System.Windows.Forms.ToolStripMenuItem tsmSearch3Day;
        private System.Windows.Forms.ToolStripMenuItem tsmClose;
        private ucSelectMonth ucSelectMonth1;
    }
}
