namespace MELLANIA.KaBaoWin
{
    partial class ucSelectDay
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
            this.cbCardList = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // cbCardList
            // 
            this.cbCardList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbCardList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCardList.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbCardList.FormattingEnabled = true;
            this.cbCardList.Location = new System.Drawing.Point(0, 0);
            this.cbCardList.Name = "cbCardList";
            this.cbCardList.Size = new System.Drawing.Size(100, 22);
            this.cbCardList.TabIndex = 0;
            // 
            // ucSelectDay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbCardList);
            this.Name = "ucSelectDay";
            this.Size = new System.Drawing.Size(100, 22);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ComboBox cbCardList;
    }
}
