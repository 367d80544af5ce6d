namespace MELLANIA.KaBaoWin
{
    partial class ucSelectDayTerm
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

        #endregion

        private System.Windows.Forms.ComboBox cbCardList;
    }
}
