/*
 * Shows one KaCardRecord as a 300×150 card of labels and passes clicks on its edit and delete
 * links to the host as events. A host must fill bankNameList before assigning Data, because the
 * Data setter formats every label in one pass and looks up the bank name in that dictionary.
 * comNameList is handed to ShowText.ShowServiceCombo to build the service text. The constructor
 * builds the layout through InitializeComponent, and the two link handlers forward clicks with the
 * card itself as sender.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace MELLANIA.KaBaoWin
{
    public class UCCard : UserControl
    {
        public Dictionary<int, string> bankNameList = null;
        public Dictionary<string, string> comNameList = null;

        KaCardRecord _data = null;
        public UCCard()
        {
            InitializeComponent();
        }

        public KaCardRecord Data
        {
            get { return _data; }
            set { 
                // Requires a non-null value and a non-null bankNameList; if either is null, this
                // setter throws before every label is updated. Amounts use the 0.## format, so
                // 1234.567 shows as 1234.57 and 1000 shows as 1000.
                _data = value;
                this.lblKaAsName.Text = _data.KaAsName;
                this.lblCardNO.Text = _data.CardNO;
                this.lblAccDay.Text = _data.AccDay.ToString() + "号";
                this.lblAmt.Text = _data.Amt.ToString("0.##");
                this.lblBank.Text = _data.BankID.ToString();
                // A BankID that is not in the dictionary shows as 未知银行 (unknown bank).
                if (bankNameList.ContainsKey(_data.BankID))
                {
                    this.lblBank.Text = bankNameList[_data.BankID];
                }
                else {
                    this.lblBank.Text = "未知银行";
                }

                this.lblCurrentAmt.Text = _data.CurrnetAmt.ToString("0.##");
                this.lblKeepAmt.Text = _data.KeepAmt.ToString("0.##");
                this.lblPayDay.Text = _data.PayDay.ToString() + "号";
                this.lblServiceComp.Text = ShowText.ShowServiceCombo(this.comNameList, _data.ServiceCombo);
                // Any KaState above 0 shows 启用 (enabled), and 0 or a negative value shows 停用
                // (disabled).
                this.lblState.Text = _data.KaState>0?"启用":"停用";
            }
        }

        /// <summary>
        /// 编辑按钮
        /// </summary>
        public event EventHandler EditButtonClick;

        /// <summary>
        /// 删除按钮
        /// </summary>
        public event EventHandler DeleteButtonClick;

        private void ucLink1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (EditButtonClick != null)
            {
                // The sender is the card, not the link, so a handler can read the card's Data to
                // find which record to edit; the delete handler below does the same.
                EditButtonClick(this,e);
            }
        }

        private void ucLink2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (DeleteButtonClick != null)
            {
                DeleteButtonClick(this, e);
            }
        }

        private System.Windows.Forms.Label lblKaAsName;
        private System.Windows.Forms.Label lblCardNO;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblAmt;
        private System.Windows.Forms.Label lblPayDay;
        private System.Windows.Forms.Label lblAccDay;
        private System.Windows.Forms.Label lblBank;
        private System.Windows.Forms.Label lblServiceComp;
        private System.Windows.Forms.Label lblKeepAmt;
        private System.Windows.Forms.Label lblCurrentAmt;
        private UCLink ucLink2;
        private UCLink ucLink1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lblState;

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
            this.lblKaAsName = new System.Windows.Forms.Label();
            this.lblCardNO = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lblAmt = new System.Windows.Forms.Label();
            this.lblPayDay = new System.Windows.Forms.Label();
            this.lblAccDay = new System.Windows.Forms.Label();
            this.lblBank = new System.Windows.Forms.Label();
            this.lblServiceComp = new System.Windows.Forms.Label();
            this.lblKeepAmt = new System.Windows.Forms.Label();
            this.lblCurrentAmt = new System.Windows.Forms.Label();
            this.ucLink2 = new UCLink();
            this.ucLink1 = new UCLink();
            this.label10 = new System.Windows.Forms.Label();
            this.lblState = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblKaAsName
            // 
            this.lblKaAsName.BackColor = System.Drawing.Color.LightGray;
            this.lblKaAsName.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblKaAsName.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblKaAsName.Location = new System.Drawing.Point(0, 0);
            this.lblKaAsName.Name = "lblKaAsName";
            this.lblKaAsName.Size = new System.Drawing.Size(300, 30);
            this.lblKaAsName.TabIndex = 0;
            this.lblKaAsName.Text = "卡片名称";
            this.lblKaAsName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCardNO
            // 
            this.lblCardNO.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCardNO.Location = new System.Drawing.Point(4, 34);
            this.lblCardNO.Name = "lblCardNO";
            this.lblCardNO.Size = new System.Drawing.Size(291, 23);
            this.lblCardNO.TabIndex = 1;
            this.lblCardNO.Text = "卡号";
            this.lblCardNO.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.OrangeRed;
            this.label2.Location = new System.Drawing.Point(4, 63);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(57, 23);
            this.label2.TabIndex = 2;
            this.label2.Text = "额度：";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 90);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 3;
            this.label3.Text = "账单日：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 110);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 4;
            this.label4.Text = "还款日：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(136, 110);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 12);
            this.label5.TabIndex = 6;
            this.label5.Text = "保留额度：";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(136, 90);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 12);
            this.label6.TabIndex = 5;
            this.label6.Text = "当前余额：";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(136, 131);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 12);
            this.label7.TabIndex = 7;
            this.label7.Text = "服务套餐：";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(136, 69);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(65, 12);
            this.label8.TabIndex = 8;
            this.label8.Text = "卡片银行：";
            // 
            // lblAmt
            // 
            this.lblAmt.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblAmt.ForeColor = System.Drawing.Color.OrangeRed;
            this.lblAmt.Location = new System.Drawing.Point(56, 63);
            this.lblAmt.Name = "lblAmt";
            this.lblAmt.Size = new System.Drawing.Size(82, 23);
            this.lblAmt.TabIndex = 9;
            this.lblAmt.Text = "10000";
            this.lblAmt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPayDay
            // 
            this.lblPayDay.AutoSize = true;
            this.lblPayDay.Location = new System.Drawing.Point(57, 110);
            this.lblPayDay.Name = "lblPayDay";
            this.lblPayDay.Size = new System.Drawing.Size(29, 12);
            this.lblPayDay.TabIndex = 11;
            this.lblPayDay.Text = "25号";
            // 
            // lblAccDay
            // 
            this.lblAccDay.AutoSize = true;
            this.lblAccDay.Location = new System.Drawing.Point(57, 90);
            this.lblAccDay.Name = "lblAccDay";
            this.lblAccDay.Size = new System.Drawing.Size(29, 12);
            this.lblAccDay.TabIndex = 10;
            this.lblAccDay.Text = "10号";
            // 
            // lblBank
            // 
            this.lblBank.AutoSize = true;
            this.lblBank.Location = new System.Drawing.Point(193, 69);
            this.lblBank.Name = "lblBank";
            this.lblBank.Size = new System.Drawing.Size(53, 12);
            this.lblBank.TabIndex = 15;
            this.lblBank.Text = "中国银行";
            // 
            // lblServiceComp
            // 
            this.lblServiceComp.AutoSize = true;
            this.lblServiceComp.Location = new System.Drawing.Point(193, 131);
            this.lblServiceComp.Name = "lblServiceComp";
            this.lblServiceComp.Size = new System.Drawing.Size(53, 12);
            this.lblServiceComp.TabIndex = 14;
            this.lblServiceComp.Text = "经济套餐";
            // 
            // lblKeepAmt
            // 
            this.lblKeepAmt.AutoSize = true;
            this.lblKeepAmt.Location = new System.Drawing.Point(193, 110);
            this.lblKeepAmt.Name = "lblKeepAmt";
            this.lblKeepAmt.Size = new System.Drawing.Size(29, 12);
            this.lblKeepAmt.TabIndex = 13;
            this.lblKeepAmt.Text = "1000";
            // 
            // lblCurrentAmt
            // 
            this.lblCurrentAmt.AutoSize = true;
            this.lblCurrentAmt.Location = new System.Drawing.Point(193, 90);
            this.lblCurrentAmt.Name = "lblCurrentAmt";
            this.lblCurrentAmt.Size = new System.Drawing.Size(35, 12);
            this.lblCurrentAmt.TabIndex = 12;
            this.lblCurrentAmt.Text = "10000";
            // 
            // ucLink2
            // 
            this.ucLink2.AutoSize = true;
            this.ucLink2.BackColor = System.Drawing.Color.LightGray;
            this.ucLink2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ucLink2.Location = new System.Drawing.Point(265, 7);
            this.ucLink2.Name = "ucLink2";
            this.ucLink2.Size = new System.Drawing.Size(29, 12);
            this.ucLink2.TabIndex = 17;
            this.ucLink2.TabStop = true;
            this.ucLink2.Text = "删除";
            this.ucLink2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ucLink2_LinkClicked);
            // 
            // ucLink1
            // 
            this.ucLink1.AutoSize = true;
            this.ucLink1.BackColor = System.Drawing.Color.LightGray;
            this.ucLink1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ucLink1.Location = new System.Drawing.Point(234, 7);
            this.ucLink1.Name = "ucLink1";
            this.ucLink1.Size = new System.Drawing.Size(29, 12);
            this.ucLink1.TabIndex = 16;
            this.ucLink1.TabStop = true;
            this.ucLink1.Text = "修改";
            this.ucLink1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ucLink1_LinkClicked);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(20, 130);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(41, 12);
            this.label10.TabIndex = 18;
            this.label10.Text = "状态：";
            // 
            // lblState
            // 
            this.lblState.AutoSize = true;
            this.lblState.Location = new System.Drawing.Point(56, 130);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(29, 12);
            this.lblState.TabIndex = 19;
            this.lblState.Text = "启用";
            // 
            // UCCard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.lblState);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.ucLink2);
            this.Controls.Add(this.ucLink1);
            this.Controls.Add(this.lblBank);
            this.Controls.Add(this.lblServiceComp);
            this.Controls.Add(this.lblKeepAmt);
            this.Controls.Add(this.lblCurrentAmt);
            this.Controls.Add(this.lblPayDay);
            this.Controls.Add(this.lblAccDay);
            this.Controls.Add(this.lblAmt);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblCardNO);
            this.Controls.Add(this.lblKaAsName);
            this.Name = "UCCard";
            this.Size = new System.Drawing.Size(300, 150);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
