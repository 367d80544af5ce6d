/*
 * A modal dialog that shows one pending transaction and asks the user to confirm it. The
 * constructor picks the window title and prompt from the category, and the caller puts the
 * transaction details into Msg before showing the dialog. Each button records its DialogResult and
 * closes the form, which the caller then reads.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MELLANIA.KaBaoWin
{
	/// <summary>
	/// Confirms one pending plan, a swipe or a repayment; OK only confirms, the caller then runs
	/// BLLAcc.SetTransProcess.
	/// </summary>
	public class frmTransProcess : frmBase
	{
		public frmTransProcess(TransCate cate)
		{
			this.InitializeComponent();
			base.InitDialog();
			// Enter and Esc now press the composite control's OK and cancel buttons.
			base.AcceptButton = this.okCancelButton1.OKButton;
			base.CancelButton = this.okCancelButton1.CancelButton;
			// Any category other than POS gets the repayment wording.
			if (cate == TransCate.POS)
			{
				this.Text = "刷卡交易处理";
				this.lblTitle.Text = "请确认以下刷卡交易已在POS机上完成：";
			}
			else
			{
				this.Text = "还款交易处理";
				this.lblTitle.Text = "请确认以下还款交易已完成：";
			}
		}

		/// <summary>
		/// The plan's customer, card, time and amount, one per line.
		/// </summary>
		public string Msg
		{
			get
			{
				return this.lblMsg.Text;
			}
			set
			{
				this.lblMsg.Text = value;
			}
		}

		private void okCancelButton1_OKClick(object sender, EventArgs e)
		{
			// The result is set before Close so that ShowDialog returns OK to the caller.
			this.DialogResult = DialogResult.OK;
			base.Close();
		}

		private void okCancelButton1_CancelClick(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			base.Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.groupBox1 = new global::System.Windows.Forms.GroupBox();
			this.lblMsg = new global::System.Windows.Forms.Label();
			this.lblTitle = new global::System.Windows.Forms.Label();
			this.okCancelButton1 = new global::MELLANIA.KaBaoWin.OKCancelButton();
			this.groupBox1.SuspendLayout();
			base.SuspendLayout();
			this.groupBox1.Controls.Add(this.lblMsg);
			this.groupBox1.Controls.Add(this.lblTitle);
			this.groupBox1.Location = new global::System.Drawing.Point(15, 16);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new global::System.Drawing.Size(405, 190);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "交易信息";
			this.lblTitle.AutoSize = true;
			this.lblTitle.Location = new global::System.Drawing.Point(20, 24);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new global::System.Drawing.Size(200, 12);
			this.lblTitle.TabIndex = 0;
			this.lblMsg.Font = new global::System.Drawing.Font("宋体", 12f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 134);
			this.lblMsg.Location = new global::System.Drawing.Point(40, 48);
			this.lblMsg.Name = "lblMsg";
			this.lblMsg.Size = new global::System.Drawing.Size(350, 130);
			this.lblMsg.TabIndex = 1;
			this.okCancelButton1.CancelButtonText = "取消(&C)";
			this.okCancelButton1.Location = new global::System.Drawing.Point(120, 217);
			this.okCancelButton1.Name = "okCancelButton1";
			this.okCancelButton1.OKButtonText = "确认处理(&S)";
			this.okCancelButton1.Size = new global::System.Drawing.Size(300, 30);
			this.okCancelButton1.TabIndex = 1;
			this.okCancelButton1.OKClick += new global::System.EventHandler(this.okCancelButton1_OKClick);
			this.okCancelButton1.CancelClick += new global::System.EventHandler(this.okCancelButton1_CancelClick);
			base.AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new global::System.Drawing.Size(435, 257);
			base.Controls.Add(this.okCancelButton1);
			base.Controls.Add(this.groupBox1);
			this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			base.Name = "frmTransProcess";
			this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "交易处理";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			base.ResumeLayout(false);
		}

		private GroupBox groupBox1;

		private Label lblTitle;

		private Label lblMsg;

		private OKCancelButton okCancelButton1;

		private IContainer components = null;
	}
}
