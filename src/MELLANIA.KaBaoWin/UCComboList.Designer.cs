namespace MELLANIA.KaBaoWin
{
    partial class UCComboList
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCComboList));
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelComboList = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ucAddButton1 = new UCAddButton();
            this.panelPostList = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ucLVRateList = new ucListView();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panelPostList.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Gray;
            this.panel1.Controls.Add(this.panelComboList);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(180, 700);
            this.panel1.TabIndex = 0;
            // 
            // panelComboList
            // 
            this.panelComboList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelComboList.Location = new System.Drawing.Point(0, 74);
            this.panelComboList.Name = "panelComboList";
            this.panelComboList.Size = new System.Drawing.Size(180, 626);
            this.panelComboList.TabIndex = 2;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ucAddButton1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(180, 74);
            this.panel2.TabIndex = 1;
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
            this.ucAddButton1.Title = "添加套餐";
            this.ucAddButton1.ButtonClick += new System.EventHandler(this.tsmiAddCombo_Click);
            // 
            // panelPostList
            // 
            this.panelPostList.BackColor = System.Drawing.Color.White;
            this.panelPostList.Controls.Add(this.groupBox1);
            this.panelPostList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPostList.Location = new System.Drawing.Point(180, 0);
            this.panelPostList.Name = "panelPostList";
            this.panelPostList.Padding = new System.Windows.Forms.Padding(3);
            this.panelPostList.Size = new System.Drawing.Size(1075, 700);
            this.panelPostList.TabIndex = 1;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.groupBox1.Controls.Add(this.ucLVRateList);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1069, 694);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "套餐的费率参数";
            // 
            // ucLVRateList
            // 
            this.ucLVRateList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader8,
            this.columnHeader7});
            this.ucLVRateList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucLVRateList.FullRowSelect = true;
            this.ucLVRateList.HideSelection = false;
            this.ucLVRateList.Location = new System.Drawing.Point(3, 17);
            this.ucLVRateList.MultiSelect = false;
            this.ucLVRateList.Name = "ucLVRateList";
            this.ucLVRateList.Size = new System.Drawing.Size(1063, 674);
            this.ucLVRateList.TabIndex = 3;
            this.ucLVRateList.UseCompatibleStateImageBehavior = false;
            this.ucLVRateList.View = System.Windows.Forms.View.Details;
            this.ucLVRateList.ItemDoubleClick += new System.EventHandler(this.ucLVRateList_ItemDoubleClick);
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "序号";
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "费率名称";
            this.columnHeader5.Width = 400;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "金额比例";
            this.columnHeader6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader6.Width = 110;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "笔数";
            this.columnHeader8.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader8.Width = 90;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "是否启用";
            this.columnHeader7.Width = 100;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiEdit,
            this.tsmiDelete,
            this.tsmiAdd});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(95, 70);
            // 
            // tsmiEdit
            // 
            this.tsmiEdit.Name = "tsmiEdit";
            this.tsmiEdit.Size = new System.Drawing.Size(94, 22);
            this.tsmiEdit.Text = "修改";
            // 
            // tsmiDelete
            // 
            this.tsmiDelete.Name = "tsmiDelete";
            this.tsmiDelete.Size = new System.Drawing.Size(94, 22);
            this.tsmiDelete.Text = "删除";
            this.tsmiDelete.Visible = false;
            // 
            // tsmiAdd
            // 
            this.tsmiAdd.Name = "tsmiAdd";
            this.tsmiAdd.Size = new System.Drawing.Size(94, 22);
            this.tsmiAdd.Text = "添加";
            // 
            // UCComboList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelPostList);
            this.Controls.Add(this.panel1);
            this.Name = "UCComboList";
            this.Size = new System.Drawing.Size(1255, 700);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panelPostList.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panelPostList;
        private UCAddButton ucAddButton1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem tsmiEdit;
        private System.Windows.Forms.ToolStripMenuItem tsmiAdd;
        private System.Windows.Forms.ToolStripMenuItem tsmiDelete;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panelComboList;
        private ucListView ucLVRateList;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.GroupBox groupBox1;
    }
}
