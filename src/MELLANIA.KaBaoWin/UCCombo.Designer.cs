namespace MELLANIA.KaBaoWin
{
    partial class UCCombo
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.lblName = new System.Windows.Forms.Label();
            this.lblRate = new System.Windows.Forms.Label();
            this.ucLink1 = new UCLink();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblName.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblName.Location = new System.Drawing.Point(8, 14);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(40, 16);
            this.lblName.TabIndex = 1;
            this.lblName.Text = "套餐";
            this.lblName.Click += new System.EventHandler(this.lbl_Click);
            // 
            // lblRate
            // 
            this.lblRate.AutoSize = true;
            this.lblRate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblRate.Location = new System.Drawing.Point(9, 33);
            this.lblRate.Name = "lblRate";
            this.lblRate.Size = new System.Drawing.Size(71, 12);
            this.lblRate.TabIndex = 2;
            this.lblRate.Text = "收费比例：";
            this.lblRate.Click += new System.EventHandler(this.lbl_Click);
            // 
            // ucLink1
            // 
            this.ucLink1.AutoSize = true;
            this.ucLink1.BackColor = System.Drawing.Color.Transparent;
            this.ucLink1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ucLink1.Location = new System.Drawing.Point(138, 4);
            this.ucLink1.Name = "ucLink1";
            this.ucLink1.Size = new System.Drawing.Size(29, 12);
            this.ucLink1.TabIndex = 3;
            this.ucLink1.TabStop = true;
            this.ucLink1.Text = "修改";
            this.ucLink1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ucLink1_LinkClicked);
            // 
            // UCCombo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.ucLink1);
            this.Controls.Add(this.lblRate);
            this.Controls.Add(this.lblName);
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Name = "UCCombo";
            this.Size = new System.Drawing.Size(170, 50);
            this.Click += new System.EventHandler(this.lbl_Click);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblRate;
        private UCLink ucLink1;
    }
}
