namespace MELLANIA.KaBaoWin
{
    partial class frmPOSManage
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ucListView1 = new ucListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.tsmiAddPos = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEditPos = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDelPos = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmClose = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ucListView1
            // 
            this.ucListView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader6,
            this.columnHeader4,
            this.columnHeader9,
            this.columnHeader5,
            this.columnHeader8,
            this.columnHeader11,
            this.columnHeader12,
            this.columnHeader10,
            this.columnHeader7});
            this.ucListView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucListView1.FullRowSelect = true;
            this.ucListView1.HideSelection = false;
            this.ucListView1.Location = new System.Drawing.Point(0, 24);
            this.ucListView1.MultiSelect = false;
            this.ucListView1.Name = "ucListView1";
            this.ucListView1.Size = new System.Drawing.Size(1014, 506);
            this.ucListView1.TabIndex = 0;
            this.ucListView1.UseCompatibleStateImageBehavior = false;
            this.ucListView1.View = System.Windows.Forms.View.Details;
            this.ucListView1.ItemDoubleClick += new System.EventHandler(this.ucListView1_ItemDoubleClick);
            this.ucListView1.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.ucListView1_ItemSelectionChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "序号";
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "POS机名称";
            this.columnHeader2.Width = 120;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "收款卡号";
            this.columnHeader3.Width = 150;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "机具号";
            this.columnHeader6.Width = 80;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "刷卡时段";
            this.columnHeader4.Width = 100;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "费率";
            this.columnHeader9.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "到账时间";
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "刷卡金额";
            this.columnHeader8.Width = 140;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "小数位";
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "刷卡间隔";
            this.columnHeader12.Width = 80;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "启用时间";
            this.columnHeader10.Width = 80;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "备注说明";
            this.columnHeader7.Width = 100;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiAddPos,
            this.tsmiEditPos,
            this.tsmiDelPos,
            this.tsmClose});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1014, 24);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // tsmiAddPos
            // 
            this.tsmiAddPos.Name = "tsmiAddPos";
            this.tsmiAddPos.Size = new System.Drawing.Size(101, 20);
            this.tsmiAddPos.Text = "添加POS商户(&N)";
            this.tsmiAddPos.Click += new System.EventHandler(this.tsmiAddPos_Click);
            // 
            // tsmiEditPos
            // 
            this.tsmiEditPos.Name = "tsmiEditPos";
            this.tsmiEditPos.Size = new System.Drawing.Size(101, 20);
            this.tsmiEditPos.Text = "修改POS商户(&E)";
            this.tsmiEditPos.Click += new System.EventHandler(this.tsmiEditPos_Click);
            // 
            // tsmiDelPos
            // 
            this.tsmiDelPos.Name = "tsmiDelPos";
            this.tsmiDelPos.Size = new System.Drawing.Size(101, 20);
            this.tsmiDelPos.Text = "删除POS商户(&D)";
            this.tsmiDelPos.Click += new System.EventHandler(this.tsmiDelPos_Click);
            // 
            // tsmClose
            // 
            this.tsmClose.Name = "tsmClose";
            this.tsmClose.Size = new System.Drawing.Size(59, 20);
            this.tsmClose.Text = "关闭(&C)";
            this.tsmClose.Click += new System.EventHandler(this.tsmClose_Click);
            // 
            // frmPOSManage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1014, 530);
            this.Controls.Add(this.ucListView1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frmPOSManage";
            this.Text = "POS商户管理";
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private ucListView ucListView1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem tsmiAddPos;
        private System.Windows.Forms.ToolStripMenuItem tsmiEditPos;
        private System.Windows.Forms.ToolStripMenuItem tsmiDelPos;
        private System.Windows.Forms.ToolStripMenuItem tsmClose;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ColumnHeader columnHeader12;
    }
}
