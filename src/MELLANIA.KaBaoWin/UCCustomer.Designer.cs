namespace MELLANIA.KaBaoWin
{
    partial class UCCustomer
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
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblName = new System.Windows.Forms.Label();
            this.lblPhone = new System.Windows.Forms.Label();
            this.ucLink1 = new UCLink();
            this.ucLink2 = new UCLink();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(6, 2);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(45, 45);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.lbl_Click);
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblName.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblName.Location = new System.Drawing.Point(71, 18);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(40, 16);
            this.lblName.TabIndex = 1;
            this.lblName.Text = "姓名";
            this.lblName.Click += new System.EventHandler(this.lbl_Click);
            // 
            // lblPhone
            // 
            this.lblPhone.AutoSize = true;
            this.lblPhone.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPhone.Location = new System.Drawing.Point(69, 37);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Size = new System.Drawing.Size(71, 12);
            this.lblPhone.TabIndex = 2;
            this.lblPhone.Text = "13800000000";
            this.lblPhone.Click += new System.EventHandler(this.lbl_Click);
            // 
            // ucLink1
            // 
            this.ucLink1.AutoSize = true;
            this.ucLink1.BackColor = System.Drawing.Color.Transparent;
            this.ucLink1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ucLink1.Location = new System.Drawing.Point(107, 4);
            this.ucLink1.Name = "ucLink1";
            this.ucLink1.Size = new System.Drawing.Size(29, 12);
            this.ucLink1.TabIndex = 3;
            this.ucLink1.TabStop = true;
            this.ucLink1.Text = "修改";
            this.ucLink1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ucLink1_LinkClicked);
            // 
            // ucLink2
            // 
            this.ucLink2.AutoSize = true;
            this.ucLink2.BackColor = System.Drawing.Color.Transparent;
            this.ucLink2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ucLink2.Location = new System.Drawing.Point(138, 4);
            this.ucLink2.Name = "ucLink2";
            this.ucLink2.Size = new System.Drawing.Size(29, 12);
            this.ucLink2.TabIndex = 4;
            this.ucLink2.TabStop = true;
            this.ucLink2.Text = "删除";
            this.ucLink2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ucLink2_LinkClicked);
            // 
            // UCCustomer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.ucLink2);
            this.Controls.Add(this.ucLink1);
            this.Controls.Add(this.lblPhone);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.pictureBox1);
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Name = "UCCustomer";
            this.Size = new System.Drawing.Size(170, 50);
            this.Click += new System.EventHandler(this.lbl_Click);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblPhone;
        private UCLink ucLink1;
        private UCLink ucLink2;
    }
}
