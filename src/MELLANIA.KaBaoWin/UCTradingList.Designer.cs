namespace MELLANIA.KaBaoWin
{
    partial class UCTradingList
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCTradingList));
            this.panelLeft = new System.Windows.Forms.Panel();
            this.ucSelectDayTerm1 = new MELLANIA.KaBaoWin.ucSelectDayTerm();
            this.label3 = new System.Windows.Forms.Label();
            this.ucSelectCard1 = new MELLANIA.KaBaoWin.ucSelectCard();
            this.label2 = new System.Windows.Forms.Label();
            this.ucSelectCustomer1 = new MELLANIA.KaBaoWin.ucSelectCustomer();
            this.label1 = new System.Windows.Forms.Label();
            this.ucAddButton1 = new MELLANIA.KaBaoWin.UCAddButton();
            this.panelRight = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ucTipMsg1 = new MELLANIA.KaBaoWin.UCTipMsg();
            this.ucLVMain = new MELLANIA.KaBaoWin.ucListView();
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader3 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader4 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader5 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader6 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader7 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader8 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader9 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader10 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader11 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader12 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.panelLeft.SuspendLayout();
            this.panelRight.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelLeft
            // 
            this.panelLeft.BackColor = System.Drawing.Color.Gray;
            this.panelLeft.Controls.Add(this.ucSelectDayTerm1);
            this.panelLeft.Controls.Add(this.label3);
            this.panelLeft.Controls.Add(this.ucSelectCard1);
            this.panelLeft.Controls.Add(this.label2);
            this.panelLeft.Controls.Add(this.ucSelectCustomer1);
            this.panelLeft.Controls.Add(this.label1);
            this.panelLeft.Controls.Add(this.ucAddButton1);
            this.panelLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelLeft.Location = new System.Drawing.Point(0, 0);
            this.panelLeft.Name = "panelLeft";
            this.panelLeft.Size = new System.Drawing.Size(180, 700);
            this.panelLeft.TabIndex = 0;
            this.panelLeft.TabStop = true;
            // 
            // ucSelectDayTerm1
            // 
            this.ucSelectDayTerm1.Location = new System.Drawing.Point(3, 192);
            this.ucSelectDayTerm1.Name = "ucSelectDayTerm1";
            this.ucSelectDayTerm1.Size = new System.Drawing.Size(171, 22);
            this.ucSelectDayTerm1.TabIndex = 3;
            this.ucSelectDayTerm1.Value = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 177);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "时间：";
            // 
            // ucSelectCard1
            // 
            this.ucSelectCard1.Location = new System.Drawing.Point(3, 148);
            this.ucSelectCard1.Name = "ucSelectCard1";
            this.ucSelectCard1.Size = new System.Drawing.Size(172, 22);
            this.ucSelectCard1.TabIndex = 2;
            this.ucSelectCard1.Value = "";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(2, 132);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "银行卡：";
            // 
            // ucSelectCustomer1
            // 
            this.ucSelectCustomer1.Location = new System.Drawing.Point(3, 102);
            this.ucSelectCustomer1.Name = "ucSelectCustomer1";
            this.ucSelectCustomer1.Size = new System.Drawing.Size(172, 22);
            this.ucSelectCustomer1.TabIndex = 1;
            this.ucSelectCustomer1.Value = "";
            this.ucSelectCustomer1.SelectedValueChanged += new System.EventHandler(this.ucSelectCustomer1_SelectedValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 86);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "客户：";
            // 
            // ucAddButton1
            // 
            this.ucAddButton1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ucAddButton1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucAddButton1.Icon = ((System.Drawing.Image)(resources.GetObject("ucAddButton1.Icon")));
            this.ucAddButton1.Location = new System.Drawing.Point(5, 5);
            this.ucAddButton1.Name = "ucAddButton1";
            this.ucAddButton1.Size = new System.Drawing.Size(169, 68);
            this.ucAddButton1.TabIndex = 0;
            this.ucAddButton1.Title = "查询记录";
            this.ucAddButton1.ButtonClick += new System.EventHandler(this.ucAddButton1_ButtonClick);
            // 
            // panelRight
            // 
            this.panelRight.BackColor = System.Drawing.Color.White;
            this.panelRight.Controls.Add(this.groupBox1);
            this.panelRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRight.Location = new System.Drawing.Point(180, 0);
            this.panelRight.Name = "panelRight";
            this.panelRight.Padding = new System.Windows.Forms.Padding(3);
            this.panelRight.Size = new System.Drawing.Size(1075, 700);
            this.panelRight.TabIndex = 1;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ucTipMsg1);
            this.groupBox1.Controls.Add(this.ucLVMain);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1069, 694);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "待处理交易计划明细(双击记录开始处理)";
            // 
            // ucTipMsg1
            // 
            this.ucTipMsg1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ucTipMsg1.Location = new System.Drawing.Point(267, 251);
            this.ucTipMsg1.Name = "ucTipMsg1";
            this.ucTipMsg1.ShowTime = 2000;
            this.ucTipMsg1.Size = new System.Drawing.Size(500, 102);
            this.ucTipMsg1.TabIndex = 5;
            this.ucTipMsg1.Visible = false;
            // 
            // ucLVMain
            // 
            this.ucLVMain.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader9,
            this.columnHeader10,
            this.columnHeader11,
            this.columnHeader12});
            this.ucLVMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucLVMain.FullRowSelect = true;
            this.ucLVMain.HideSelection = false;
            this.ucLVMain.Location = new System.Drawing.Point(3, 17);
            this.ucLVMain.MultiSelect = false;
            this.ucLVMain.Name = "ucLVMain";
            this.ucLVMain.Size = new System.Drawing.Size(1063, 674);
            this.ucLVMain.TabIndex = 4;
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
            // columnHeader4
            // 
            this.columnHeader4.Text = "预计交易时间";
            this.columnHeader4.Width = 130;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "还款金额";
            this.columnHeader5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader5.Width = 80;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "消费金额";
            this.columnHeader6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader6.Width = 80;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "刷卡费用";
            this.columnHeader7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "商户名称";
            this.columnHeader8.Width = 150;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "机具号";
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "交易状态";
            this.columnHeader10.Width = 80;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "处理时间";
            this.columnHeader11.Width = 130;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "结算状态";
            this.columnHeader12.Width = 80;
            // 
            // UCTradingList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelRight);
            this.Controls.Add(this.panelLeft);
            this.Name = "UCTradingList";
            this.Size = new System.Drawing.Size(1255, 700);
            this.panelLeft.ResumeLayout(false);
            this.panelLeft.PerformLayout();
            this.panelRight.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelLeft;
        private System.Windows.Forms.Panel panelRight;
        private UCAddButton ucAddButton1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private ucSelectCustomer ucSelectCustomer1;
        private ucSelectCard ucSelectCard1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox1;
        private ucListView ucLVMain;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private ucSelectDayTerm ucSelectDayTerm1;
        private UCTipMsg ucTipMsg1;
    }
}
