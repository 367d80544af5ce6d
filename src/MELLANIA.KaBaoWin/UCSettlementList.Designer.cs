namespace MELLANIA.KaBaoWin
{
    partial class UCSettlementList
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCSettlementList));
            this.panelLeft = new System.Windows.Forms.Panel();
            this.ucSelectMonth1 = new ucSelectMonth();
            this.label3 = new System.Windows.Forms.Label();
            this.ucSelectCard1 = new ucSelectCard();
            this.label2 = new System.Windows.Forms.Label();
            this.ucSelectCustomer1 = new ucSelectCustomer();
            this.label1 = new System.Windows.Forms.Label();
            this.ucAddButton1 = new UCAddButton();
            this.panelRight = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ucTipMsg1 = new UCTipMsg();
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
            this.columnHeader19 = new System.Windows.Forms.ColumnHeader();
            this.panelLeft.SuspendLayout();
            this.panelRight.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelLeft
            // 
            this.panelLeft.BackColor = System.Drawing.Color.Gray;
            this.panelLeft.Controls.Add(this.ucSelectMonth1);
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
            // ucSelectMonth1
            // 
            this.ucSelectMonth1.Location = new System.Drawing.Point(4, 192);
            this.ucSelectMonth1.Name = "ucSelectMonth1";
            this.ucSelectMonth1.Size = new System.Drawing.Size(170, 22);
            this.ucSelectMonth1.TabIndex = 6;
            this.ucSelectMonth1.Value = null;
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
            this.ucAddButton1.Title = "查询账单";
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
            this.groupBox1.Text = "待处结算计划明细(双击记录开始处理)";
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
            this.columnHeader13,
            this.columnHeader4,
            this.columnHeader8,
            this.columnHeader12,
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
            this.ucLVMain.Location = new System.Drawing.Point(3, 17);
            this.ucLVMain.MultiSelect = false;
            this.ucLVMain.Name = "ucLVMain";
            this.ucLVMain.Size = new System.Drawing.Size(1063, 674);
            this.ucLVMain.TabIndex = 6;
            this.ucLVMain.UseCompatibleStateImageBehavior = false;
            this.ucLVMain.View = System.Windows.Forms.View.Details;
            this.ucLVMain.ItemDoubleClick += new System.EventHandler(this.ucLVMain_ItemDoubleClick);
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
            // columnHeader19
            // 
            this.columnHeader19.Text = "收费时间";
            this.columnHeader19.Width = 130;
            // 
            // UCSettlementList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelRight);
            this.Controls.Add(this.panelLeft);
            this.Name = "UCSettlementList";
            this.Size = new System.Drawing.Size(1255, 700);
            this.panelLeft.ResumeLayout(false);
            this.panelLeft.PerformLayout();
            this.panelRight.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panelLeft;
        private System.Windows.Forms.Panel panelRight;
        private UCAddButton ucAddButton1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private ucSelectCustomer ucSelectCustomer1;
        private ucSelectCard ucSelectCard1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox1;
        private UCTipMsg ucTipMsg1;
        private ucListView ucLVMain;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader13;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader15;
        private System.Windows.Forms.ColumnHeader columnHeader16;
        private System.Windows.Forms.ColumnHeader columnHeader18;
        private System.Windows.Forms.ColumnHeader columnHeader17;
        private System.Windows.Forms.ColumnHeader columnHeader14;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ColumnHeader columnHeader19;
        private ucSelectMonth ucSelectMonth1;
    }
}
