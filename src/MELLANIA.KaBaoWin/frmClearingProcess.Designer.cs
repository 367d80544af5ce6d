namespace MELLANIA.KaBaoWin
{
    partial class frmClearingProcess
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmClearingProcess));
            this.btnOK = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblMonth = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lblKaAsName = new System.Windows.Forms.Label();
            this.lblCName = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lbabel1 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gbTransList = new System.Windows.Forms.GroupBox();
            this.ucTipMsg1 = new UCTipMsg();
            this.ucLV = new ucListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.pbLoading = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.lblServiceCombo = new System.Windows.Forms.Label();
            this.lblFeeBaseCate = new System.Windows.Forms.Label();
            this.lblFeeCate = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.gbTransList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLoading)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.LawnGreen;
            this.btnOK.Location = new System.Drawing.Point(318, 570);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(123, 31);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "立即结账 (&S)";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnSetPay_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblFeeCate);
            this.groupBox1.Controls.Add(this.lblFeeBaseCate);
            this.groupBox1.Controls.Add(this.lblServiceCombo);
            this.groupBox1.Controls.Add(this.label20);
            this.groupBox1.Controls.Add(this.label19);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.lblMonth);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.lblKaAsName);
            this.groupBox1.Controls.Add(this.lblCName);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.lbabel1);
            this.groupBox1.Location = new System.Drawing.Point(1, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(989, 66);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "客户信息";
            // 
            // lblMonth
            // 
            this.lblMonth.Location = new System.Drawing.Point(766, 17);
            this.lblMonth.Name = "lblMonth";
            this.lblMonth.Size = new System.Drawing.Size(178, 12);
            this.lblMonth.TabIndex = 7;
            this.lblMonth.Text = "2016-07";
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(710, 17);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(65, 12);
            this.label8.TabIndex = 6;
            this.label8.Text = "所属月份：";
            // 
            // lblKaAsName
            // 
            this.lblKaAsName.Location = new System.Drawing.Point(427, 17);
            this.lblKaAsName.Name = "lblKaAsName";
            this.lblKaAsName.Size = new System.Drawing.Size(277, 12);
            this.lblKaAsName.TabIndex = 5;
            this.lblKaAsName.Text = "中国银行";
            // 
            // lblCName
            // 
            this.lblCName.Location = new System.Drawing.Point(68, 17);
            this.lblCName.Name = "lblCName";
            this.lblCName.Size = new System.Drawing.Size(294, 12);
            this.lblCName.TabIndex = 4;
            this.lblCName.Text = "张三";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(379, 17);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "银行卡：";
            // 
            // lbabel1
            // 
            this.lbabel1.Location = new System.Drawing.Point(8, 17);
            this.lbabel1.Name = "lbabel1";
            this.lbabel1.Size = new System.Drawing.Size(87, 12);
            this.lbabel1.TabIndex = 1;
            this.lbabel1.Text = "客户名称：";
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(492, 570);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(123, 31);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "取消 (&C)";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // gbTransList
            // 
            this.gbTransList.Controls.Add(this.ucTipMsg1);
            this.gbTransList.Controls.Add(this.ucLV);
            this.gbTransList.Location = new System.Drawing.Point(1, 76);
            this.gbTransList.Name = "gbTransList";
            this.gbTransList.Size = new System.Drawing.Size(989, 487);
            this.gbTransList.TabIndex = 3;
            this.gbTransList.TabStop = false;
            this.gbTransList.Text = "待结账交易记录";
            // 
            // ucTipMsg1
            // 
            this.ucTipMsg1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ucTipMsg1.Location = new System.Drawing.Point(216, 218);
            this.ucTipMsg1.Name = "ucTipMsg1";
            this.ucTipMsg1.ShowTime = 2000;
            this.ucTipMsg1.Size = new System.Drawing.Size(500, 59);
            this.ucTipMsg1.TabIndex = 2;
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
            this.columnHeader10,
            this.columnHeader2,
            this.columnHeader3});
            this.ucLV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucLV.FullRowSelect = true;
            this.ucLV.HideSelection = false;
            this.ucLV.Location = new System.Drawing.Point(3, 17);
            this.ucLV.MultiSelect = false;
            this.ucLV.Name = "ucLV";
            this.ucLV.Size = new System.Drawing.Size(983, 467);
            this.ucLV.TabIndex = 1;
            this.ucLV.UseCompatibleStateImageBehavior = false;
            this.ucLV.View = System.Windows.Forms.View.Details;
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
            this.columnHeader5.Width = 135;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "还款金额";
            this.columnHeader6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader6.Width = 95;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "消费金额";
            this.columnHeader7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader7.Width = 90;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "刷卡费用";
            this.columnHeader4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader4.Width = 70;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "商户名称";
            this.columnHeader9.Width = 250;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "机号";
            this.columnHeader10.Width = 90;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "状态";
            this.columnHeader2.Width = 70;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "处理时间";
            this.columnHeader3.Width = 135;
            // 
            // pbLoading
            // 
            this.pbLoading.BackColor = System.Drawing.Color.Transparent;
            this.pbLoading.ErrorImage = ((System.Drawing.Image)(resources.GetObject("pbLoading.ErrorImage")));
            this.pbLoading.Image = ((System.Drawing.Image)(resources.GetObject("pbLoading.Image")));
            this.pbLoading.InitialImage = ((System.Drawing.Image)(resources.GetObject("pbLoading.InitialImage")));
            this.pbLoading.Location = new System.Drawing.Point(471, 296);
            this.pbLoading.Name = "pbLoading";
            this.pbLoading.Size = new System.Drawing.Size(17, 16);
            this.pbLoading.TabIndex = 17;
            this.pbLoading.TabStop = false;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(8, 42);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(76, 12);
            this.label3.TabIndex = 8;
            this.label3.Text = "服务套餐：";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(367, 42);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(65, 12);
            this.label19.TabIndex = 45;
            this.label19.Text = "收费基数：";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(710, 42);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(65, 12);
            this.label20.TabIndex = 46;
            this.label20.Text = "收费方式：";
            // 
            // lblServiceCombo
            // 
            this.lblServiceCombo.Location = new System.Drawing.Point(68, 42);
            this.lblServiceCombo.Name = "lblServiceCombo";
            this.lblServiceCombo.Size = new System.Drawing.Size(294, 12);
            this.lblServiceCombo.TabIndex = 47;
            this.lblServiceCombo.Text = "张三";
            // 
            // lblFeeBaseCate
            // 
            this.lblFeeBaseCate.Location = new System.Drawing.Point(427, 42);
            this.lblFeeBaseCate.Name = "lblFeeBaseCate";
            this.lblFeeBaseCate.Size = new System.Drawing.Size(277, 12);
            this.lblFeeBaseCate.TabIndex = 48;
            this.lblFeeBaseCate.Text = "中国银行";
            // 
            // lblFeeCate
            // 
            this.lblFeeCate.Location = new System.Drawing.Point(766, 42);
            this.lblFeeCate.Name = "lblFeeCate";
            this.lblFeeCate.Size = new System.Drawing.Size(178, 12);
            this.lblFeeCate.TabIndex = 49;
            this.lblFeeCate.Text = "2016-07";
            // 
            // frmClearingProcess
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(992, 609);
            this.Controls.Add(this.pbLoading);
            this.Controls.Add(this.gbTransList);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnOK);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmClearingProcess";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "结账处理";
            this.Load += new System.EventHandler(this.frmClearingProcess_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gbTransList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbLoading)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblKaAsName;
        private System.Windows.Forms.Label lblCName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lbabel1;
        private System.Windows.Forms.Label lblMonth;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.GroupBox gbTransList;
        private ucListView ucLV;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.PictureBox pbLoading;
        private UCTipMsg ucTipMsg1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label lblFeeCate;
        private System.Windows.Forms.Label lblFeeBaseCate;
        private System.Windows.Forms.Label lblServiceCombo;
    }
}
