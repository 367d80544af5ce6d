namespace MELLANIA.KaBaoWin
{
    partial class frmMain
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.panelMain = new System.Windows.Forms.Panel();
            this.panelUC = new System.Windows.Forms.Panel();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.panelTop = new System.Windows.Forms.Panel();
            this.tbtnTransManage = new MELLANIA.KaBaoWin.TabButton();
            this.tbtnSettlement = new MELLANIA.KaBaoWin.TabButton();
            this.tbtnEveryDay = new MELLANIA.KaBaoWin.TabButton();
            this.tbtnPlan = new MELLANIA.KaBaoWin.TabButton();
            this.lblUserName = new System.Windows.Forms.Label();
            this.tbtnCombo = new MELLANIA.KaBaoWin.TabButton();
            this.tbtnPosFee = new MELLANIA.KaBaoWin.TabButton();
            this.tbtnPos = new MELLANIA.KaBaoWin.TabButton();
            this.tbtnCustomer = new MELLANIA.KaBaoWin.TabButton();
            this.ucLinkMin = new MELLANIA.KaBaoWin.UCLink();
            this.ucLinkClose = new MELLANIA.KaBaoWin.UCLink();
            this.timeStartLoadData = new System.Windows.Forms.Timer(this.components);
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiOpenMain = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiChangePwd = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiExit = new System.Windows.Forms.ToolStripMenuItem();
            this.panelMain.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.panelUC);
            this.panelMain.Controls.Add(this.panelBottom);
            this.panelMain.Controls.Add(this.panelTop);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 0);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(1255, 768);
            this.panelMain.TabIndex = 0;
            // 
            // panelUC
            // 
            this.panelUC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelUC.Location = new System.Drawing.Point(0, 53);
            this.panelUC.Name = "panelUC";
            this.panelUC.Size = new System.Drawing.Size(1255, 700);
            this.panelUC.TabIndex = 1;
            // 
            // panelBottom
            // 
            this.panelBottom.BackColor = System.Drawing.Color.Gray;
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point(0, 753);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(1255, 15);
            this.panelBottom.TabIndex = 2;
            // 
            // panelTop
            // 
            this.panelTop.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelTop.BackgroundImage")));
            this.panelTop.Controls.Add(this.tbtnTransManage);
            this.panelTop.Controls.Add(this.tbtnSettlement);
            this.panelTop.Controls.Add(this.tbtnEveryDay);
            this.panelTop.Controls.Add(this.tbtnPlan);
            this.panelTop.Controls.Add(this.lblUserName);
            this.panelTop.Controls.Add(this.tbtnCombo);
            this.panelTop.Controls.Add(this.tbtnPosFee);
            this.panelTop.Controls.Add(this.tbtnPos);
            this.panelTop.Controls.Add(this.tbtnCustomer);
            this.panelTop.Controls.Add(this.ucLinkMin);
            this.panelTop.Controls.Add(this.ucLinkClose);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(1255, 53);
            this.panelTop.TabIndex = 0;
            // 
            // tbtnTransManage
            // 
            this.tbtnTransManage.BackColor = System.Drawing.Color.Transparent;
            this.tbtnTransManage.Icob = ((System.Drawing.Image)(resources.GetObject("tbtnTransManage.Icob")));
            this.tbtnTransManage.IsSelect = false;
            this.tbtnTransManage.Location = new System.Drawing.Point(959, 3);
            this.tbtnTransManage.Name = "tbtnTransManage";
            this.tbtnTransManage.Size = new System.Drawing.Size(60, 50);
            this.tbtnTransManage.TabIndex = 10;
            this.tbtnTransManage.ButtonClick += new System.EventHandler(this.tbtn_Click);
            // 
            // tbtnSettlement
            // 
            this.tbtnSettlement.BackColor = System.Drawing.Color.Transparent;
            this.tbtnSettlement.Icob = ((System.Drawing.Image)(resources.GetObject("tbtnSettlement.Icob")));
            this.tbtnSettlement.IsSelect = false;
            this.tbtnSettlement.Location = new System.Drawing.Point(1025, 3);
            this.tbtnSettlement.Name = "tbtnSettlement";
            this.tbtnSettlement.Size = new System.Drawing.Size(60, 50);
            this.tbtnSettlement.TabIndex = 9;
            this.tbtnSettlement.ButtonClick += new System.EventHandler(this.tbtn_Click);
            // 
            // tbtnEveryDay
            // 
            this.tbtnEveryDay.BackColor = System.Drawing.Color.Transparent;
            this.tbtnEveryDay.Icob = ((System.Drawing.Image)(resources.GetObject("tbtnEveryDay.Icob")));
            this.tbtnEveryDay.IsSelect = false;
            this.tbtnEveryDay.Location = new System.Drawing.Point(563, 3);
            this.tbtnEveryDay.Name = "tbtnEveryDay";
            this.tbtnEveryDay.Size = new System.Drawing.Size(60, 50);
            this.tbtnEveryDay.TabIndex = 8;
            this.tbtnEveryDay.ButtonClick += new System.EventHandler(this.tbtn_Click);
            // 
            // tbtnPlan
            // 
            this.tbtnPlan.BackColor = System.Drawing.Color.Transparent;
            this.tbtnPlan.Icob = ((System.Drawing.Image)(resources.GetObject("tbtnPlan.Icob")));
            this.tbtnPlan.IsSelect = false;
            this.tbtnPlan.Location = new System.Drawing.Point(893, 3);
            this.tbtnPlan.Name = "tbtnPlan";
            this.tbtnPlan.Size = new System.Drawing.Size(60, 50);
            this.tbtnPlan.TabIndex = 7;
            this.tbtnPlan.ButtonClick += new System.EventHandler(this.tbtn_Click);
            // 
            // lblUserName
            // 
            this.lblUserName.BackColor = System.Drawing.Color.Transparent;
            this.lblUserName.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblUserName.Location = new System.Drawing.Point(1028, 5);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(146, 23);
            this.lblUserName.TabIndex = 6;
            this.lblUserName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbtnCombo
            // 
            this.tbtnCombo.BackColor = System.Drawing.Color.Transparent;
            this.tbtnCombo.Icob = ((System.Drawing.Image)(resources.GetObject("tbtnCombo.Icob")));
            this.tbtnCombo.IsSelect = false;
            this.tbtnCombo.Location = new System.Drawing.Point(827, 3);
            this.tbtnCombo.Name = "tbtnCombo";
            this.tbtnCombo.Size = new System.Drawing.Size(60, 50);
            this.tbtnCombo.TabIndex = 5;
            this.tbtnCombo.ButtonClick += new System.EventHandler(this.tbtn_Click);
            // 
            // tbtnPosFee
            // 
            this.tbtnPosFee.BackColor = System.Drawing.Color.Transparent;
            this.tbtnPosFee.Icob = ((System.Drawing.Image)(resources.GetObject("tbtnPosFee.Icob")));
            this.tbtnPosFee.IsSelect = false;
            this.tbtnPosFee.Location = new System.Drawing.Point(761, 3);
            this.tbtnPosFee.Name = "tbtnPosFee";
            this.tbtnPosFee.Size = new System.Drawing.Size(60, 50);
            this.tbtnPosFee.TabIndex = 4;
            this.tbtnPosFee.ButtonClick += new System.EventHandler(this.tbtn_Click);
            // 
            // tbtnPos
            // 
            this.tbtnPos.BackColor = System.Drawing.Color.Transparent;
            this.tbtnPos.Icob = ((System.Drawing.Image)(resources.GetObject("tbtnPos.Icob")));
            this.tbtnPos.IsSelect = false;
            this.tbtnPos.Location = new System.Drawing.Point(695, 3);
            this.tbtnPos.Name = "tbtnPos";
            this.tbtnPos.Size = new System.Drawing.Size(60, 50);
            this.tbtnPos.TabIndex = 3;
            this.tbtnPos.ButtonClick += new System.EventHandler(this.tbtn_Click);
            // 
            // tbtnCustomer
            // 
            this.tbtnCustomer.BackColor = System.Drawing.Color.Transparent;
            this.tbtnCustomer.Icob = ((System.Drawing.Image)(resources.GetObject("tbtnCustomer.Icob")));
            this.tbtnCustomer.IsSelect = false;
            this.tbtnCustomer.Location = new System.Drawing.Point(629, 3);
            this.tbtnCustomer.Name = "tbtnCustomer";
            this.tbtnCustomer.Size = new System.Drawing.Size(60, 50);
            this.tbtnCustomer.TabIndex = 2;
            this.tbtnCustomer.ButtonClick += new System.EventHandler(this.tbtn_Click);
            // 
            // ucLinkMin
            // 
            this.ucLinkMin.BackColor = System.Drawing.Color.Transparent;
            this.ucLinkMin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ucLinkMin.Location = new System.Drawing.Point(1205, 5);
            this.ucLinkMin.Name = "ucLinkMin";
            this.ucLinkMin.Size = new System.Drawing.Size(24, 23);
            this.ucLinkMin.TabIndex = 1;
            this.ucLinkMin.Click += new System.EventHandler(this.ucLinkMin_Click);
            // 
            // ucLinkClose
            // 
            this.ucLinkClose.BackColor = System.Drawing.Color.Transparent;
            this.ucLinkClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ucLinkClose.Location = new System.Drawing.Point(1230, 5);
            this.ucLinkClose.Name = "ucLinkClose";
            this.ucLinkClose.Size = new System.Drawing.Size(24, 23);
            this.ucLinkClose.TabIndex = 0;
            this.ucLinkClose.Click += new System.EventHandler(this.ucLink1_Click);
            // 
            // timeStartLoadData
            // 
            this.timeStartLoadData.Tick += new System.EventHandler(this.timeStartLoadData_Tick);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.notifyIcon1.BalloonTipText = "魔方卡宝，您的养卡管家";
            this.notifyIcon1.BalloonTipTitle = "魔方卡宝";
            this.notifyIcon1.ContextMenuStrip = this.contextMenuStrip1;
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "魔方卡宝，您的养卡管家";
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.Click += new System.EventHandler(this.notifyIcon1_Click);
            this.notifyIcon1.DoubleClick += new System.EventHandler(this.notifyIcon1_DoubleClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiOpenMain,
            this.tsmiChangePwd,
            this.tsmiExit});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(143, 70);
            // 
            // tsmiOpenMain
            // 
            this.tsmiOpenMain.Name = "tsmiOpenMain";
            this.tsmiOpenMain.Size = new System.Drawing.Size(142, 22);
            this.tsmiOpenMain.Text = "打开卡宝";
            this.tsmiOpenMain.Click += new System.EventHandler(this.tsmiOpenMain_Click);
            // 
            // tsmiChangePwd
            // 
            this.tsmiChangePwd.Name = "tsmiChangePwd";
            this.tsmiChangePwd.Size = new System.Drawing.Size(142, 22);
            this.tsmiChangePwd.Text = "修改登录密码";
            this.tsmiChangePwd.Click += new System.EventHandler(this.tsmiChangePwd_Click);
            // 
            // tsmiExit
            // 
            this.tsmiExit.Name = "tsmiExit";
            this.tsmiExit.Size = new System.Drawing.Size(142, 22);
            this.tsmiExit.Text = "退出";
            this.tsmiExit.Click += new System.EventHandler(this.tsmiExit_Click);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1255, 768);
            this.Controls.Add(this.panelMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "魔方卡宝";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.panelMain.ResumeLayout(false);
            this.panelTop.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.Panel panelTop;
        private UCLink ucLinkClose;
        private UCLink ucLinkMin;
        private TabButton tbtnCustomer;
        private TabButton tbtnCombo;
        private TabButton tbtnPosFee;
        private TabButton tbtnPos;
        private System.Windows.Forms.Panel panelUC;
        private System.Windows.Forms.Timer timeStartLoadData;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.Panel panelBottom;
        private TabButton tbtnPlan;
        private TabButton tbtnEveryDay;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem tsmiOpenMain;
        private System.Windows.Forms.ToolStripMenuItem tsmiExit;
        private TabButton tbtnSettlement;
        private TabButton tbtnTransManage;
        private System.Windows.Forms.ToolStripMenuItem tsmiChangePwd;
    }
}
