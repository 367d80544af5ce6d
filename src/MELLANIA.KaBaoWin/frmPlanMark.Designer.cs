namespace MELLANIA.KaBaoWin
{
    partial class frmPlanMark
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.scMain = new System.Windows.Forms.SplitContainer();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblMsg = new System.Windows.Forms.Label();
            this.ucLV = new ucListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.tsmStartPlan = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSavePlan = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmAddPlan = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmEditPlan = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmDelPlan = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmClose = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.scMain)).BeginInit();
            this.scMain.Panel1.SuspendLayout();
            this.scMain.Panel2.SuspendLayout();
            this.scMain.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // scMain
            // 
            this.scMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scMain.Location = new System.Drawing.Point(0, 24);
            this.scMain.Name = "scMain";
            this.scMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // scMain.Panel1
            // 
            this.scMain.Panel1.Controls.Add(this.groupBox1);
            this.scMain.Panel1MinSize = 41;
            // 
            // scMain.Panel2
            // 
            this.scMain.Panel2.Controls.Add(this.ucLV);
            this.scMain.Size = new System.Drawing.Size(1062, 572);
            this.scMain.SplitterDistance = 43;
            this.scMain.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblMsg);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1062, 43);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "提示信息";
            // 
            // lblMsg
            // 
            this.lblMsg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMsg.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblMsg.ForeColor = System.Drawing.Color.Red;
            this.lblMsg.Location = new System.Drawing.Point(3, 17);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(1056, 23);
            this.lblMsg.TabIndex = 0;
            this.lblMsg.Text = "提示：点击“规划设置”按钮开始规划操作";
            // 
            // ucLV
            // 
            this.ucLV.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader4,
            this.columnHeader9,
            this.columnHeader10});
            this.ucLV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucLV.FullRowSelect = true;
            this.ucLV.HideSelection = false;
            this.ucLV.Location = new System.Drawing.Point(0, 0);
            this.ucLV.MultiSelect = false;
            this.ucLV.Name = "ucLV";
            this.ucLV.Size = new System.Drawing.Size(1062, 525);
            this.ucLV.TabIndex = 0;
            this.ucLV.UseCompatibleStateImageBehavior = false;
            this.ucLV.View = System.Windows.Forms.View.Details;
            this.ucLV.ItemDoubleClick += new System.EventHandler(this.ucLV_ItemDoubleClick);
            this.ucLV.SelectedIndexChanged += new System.EventHandler(this.ucLV_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "序号";
            this.columnHeader1.Width = 40;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "预计交易时间";
            this.columnHeader5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader5.Width = 150;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "还款金额";
            this.columnHeader6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader6.Width = 100;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "消费金额";
            this.columnHeader7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader7.Width = 100;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "刷卡费用";
            this.columnHeader4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader4.Width = 80;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "商户名称";
            this.columnHeader9.Width = 250;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "机号";
            this.columnHeader10.Width = 100;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmStartPlan,
            this.tsmSavePlan,
            this.tsmAddPlan,
            this.tsmEditPlan,
            this.tsmDelPlan,
            this.tsmClose});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1062, 24);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // tsmStartPlan
            // 
            this.tsmStartPlan.Name = "tsmStartPlan";
            this.tsmStartPlan.Size = new System.Drawing.Size(83, 20);
            this.tsmStartPlan.Text = "开始规划(&B)";
            this.tsmStartPlan.Click += new System.EventHandler(this.tsmStartPlan_Click);
            // 
            // tsmSavePlan
            // 
            this.tsmSavePlan.Enabled = false;
            this.tsmSavePlan.Name = "tsmSavePlan";
            this.tsmSavePlan.Size = new System.Drawing.Size(83, 20);
            this.tsmSavePlan.Text = "保存规划(&S)";
            this.tsmSavePlan.Click += new System.EventHandler(this.tsmSavePlan_Click);
            // 
            // tsmAddPlan
            // 
            this.tsmAddPlan.Enabled = false;
            this.tsmAddPlan.Name = "tsmAddPlan";
            this.tsmAddPlan.Size = new System.Drawing.Size(107, 20);
            this.tsmAddPlan.Text = "添加交易计划(&N)";
            this.tsmAddPlan.Click += new System.EventHandler(this.tsmAddPlan_Click);
            // 
            // tsmEditPlan
            // 
            this.tsmEditPlan.Enabled = false;
            this.tsmEditPlan.Name = "tsmEditPlan";
            this.tsmEditPlan.Size = new System.Drawing.Size(107, 20);
            this.tsmEditPlan.Text = "修改交易记划(&E)";
            this.tsmEditPlan.Click += new System.EventHandler(this.tsmEditPlan_Click);
            // 
            // tsmDelPlan
            // 
            this.tsmDelPlan.Enabled = false;
            this.tsmDelPlan.Name = "tsmDelPlan";
            this.tsmDelPlan.Size = new System.Drawing.Size(107, 20);
            this.tsmDelPlan.Text = "删除交易记录(&D)";
            this.tsmDelPlan.Click += new System.EventHandler(this.tsmDelPlan_Click);
            // 
            // tsmClose
            // 
            this.tsmClose.Name = "tsmClose";
            this.tsmClose.Size = new System.Drawing.Size(59, 20);
            this.tsmClose.Text = "关闭(&C)";
            this.tsmClose.Click += new System.EventHandler(this.tsmClose_Click);
            // 
            // frmPlanMark
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1062, 596);
            this.Controls.Add(this.scMain);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frmPlanMark";
            this.Text = "交易规划";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPlanMark_FormClosing);
            this.scMain.Panel1.ResumeLayout(false);
            this.scMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scMain)).EndInit();
            this.scMain.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.SplitContainer scMain;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblMsg;
        private ucListView ucLV;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem tsmStartPlan;
        private System.Windows.Forms.ToolStripMenuItem tsmSavePlan;
        private System.Windows.Forms.ToolStripMenuItem tsmAddPlan;
        private System.Windows.Forms.ToolStripMenuItem tsmEditPlan;
        private System.Windows.Forms.ToolStripMenuItem tsmClose;
        private System.Windows.Forms.ToolStripMenuItem tsmDelPlan;
    }
}
