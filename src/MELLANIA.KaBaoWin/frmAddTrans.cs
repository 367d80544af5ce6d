/*
 * Edits one TransferPlan row in a modal dialog. The caller sets CustomerInfo, Data,
 * IsEnabledSelectBankCard and IsChangeCate before showing it. Load binds the card and rate lists
 * and copies Data into the controls. Choosing a rate rebinds the POS merchant list to that rate.
 * The type radios, the rate and the amount all feed ShowFee, which prices a swipe with
 * BLLAcc.GetFeeAmt.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MELLANIA.Framework;

namespace MELLANIA.KaBaoWin
{
	/// <summary>
	/// Dialog for one plan row of a customer's card, a repayment or a swipe; a null Data means
	/// add, a set Data means edit that row. Nothing is written to the database here: the row is
	/// handed back in Data and the caller saves the whole plan.
	/// </summary>
	public class frmAddTrans : frmBase
	{
		public frmAddTrans()
		{
			this.InitializeComponent();
			base.InitDialog();
			// A new row starts as a repayment.
			this.rbPay.Checked = true;
			base.AcceptButton = this.okCancelButton1.OKButton;
			base.CancelButton = this.okCancelButton1.CancelButton;
		}

		/// <summary>
		/// 是否可以选择银行卡
		/// </summary>
		public bool IsEnabledSelectBankCard
		{
			get
			{
				return this.isEnabledSelectBankCard;
			}
			set
			{
				this.isEnabledSelectBankCard = value;
			}
		}

		/// <summary>
		/// 所属客户
		/// </summary>
		public CustomerRecord CustomerInfo
		{
			get
			{
				return this.customerInfo;
			}
			set
			{
				this.customerInfo = value;
			}
		}

		/// <summary>
		/// 交易计划记录
		/// </summary>
		public TransferPlan Data
		{
			get
			{
				return this.data;
			}
			set
			{
				this.data = value;
			}
		}

		/// <summary>
		/// 是否可以修改交易类型（还款/刷卡）
		/// </summary>
		public bool IsChangeCate
		{
			get
			{
				return this.isChangeCate;
			}
			set
			{
				this.isChangeCate = value;
			}
		}

		/// <summary>
		/// 当前选择的刷卡费率
		/// </summary>
		private PosRate SelectRate
		{
			get
			{
				// Looks the rate up by the combo's selected RateID, and gives null when nothing is
				// selected.
				return this.cbRate.SelectedValue == null ? null : Current.GetKD007ByRateID(this.cbRate.SelectedValue.ToString());
			}
		}

		/// <summary>
		/// 刷卡时才可选择费率与POS商户，并显示刷卡费用
		/// </summary>
		private void ShowCate()
		{
			// Rate and merchant only matter for a swipe, so they are disabled for a repayment
			// without clearing their selection.
			this.cbRate.Enabled = this.rbPOS.Checked;
			this.ucSelectPOS1.Enabled = this.rbPOS.Checked;
			this.ShowFee();
		}

		/// <summary>
		/// 显示刷卡费用
		/// </summary>
		private void ShowFee()
		{
			PosRate rate = this.SelectRate;
			// Shows the fee in yuan followed by the rate's charge description in brackets. It
			// shows a dash for a repayment or when no rate is chosen.
			this.lblFee.Text = (this.rbPOS.Checked && rate != null) ? BLLCommon.MoneyToString(BLLAcc.GetFeeAmt(this.nudAmt.Value, rate)) + " 元（" + ShowText.GetPosFeeName(rate.POSFeeRate, rate.MinAmt, rate.MaxAmt) + "）" : "-";
		}

		private void frmAddTrans_Load(object sender, EventArgs e)
		{
			if (this.CustomerInfo != null)
			{
				this.lblCName.Text = this.CustomerInfo.CName;
				this.ucSelectCard1.BindData(false, this.CustomerInfo.CID);
			}
			// The card picker stays disabled unless the caller set IsEnabledSelectBankCard.
			this.ucSelectCard1.Enabled = this.IsEnabledSelectBankCard;
			// The members are set before the source, so SelectedValue is a RateID from the start.
			this.cbRate.DisplayMember = PosRate.TableDataField.RateName.FieldName;
			this.cbRate.ValueMember = PosRate.TableDataField.RateID.FieldName;
			// Binding the list selects its first rate, which runs cbRate_SelectedIndexChanged and
			// binds the merchant list to that rate.
			this.cbRate.DataSource = Current.GetPOSFeeList();
			this.dtpPlanTime.Value = DateTime.Now;
			if (this.Data != null)
			{
				this.Text = "修改交易计划";
				this.ucSelectCard1.Value = this.Data.KID;
				this.rbPOS.Checked = this.Data.Cate == (int)TransCate.POS;
				this.rbPay.Checked = !this.rbPOS.Checked;
				// The amount comes from PlanOutAmt for a swipe and from PlanInpAmt for a
				// repayment, matching how OK stores it.
				this.nudAmt.Value = this.rbPOS.Checked ? this.Data.PlanOutAmt : this.Data.PlanInpAmt;
				this.dtpPlanTime.Value = this.Data.PlanTime;
				if (this.rbPOS.Checked)
				{
					this.cbRate.SelectedValue = this.Data.RateID;
					// The merchant is set after the rate because changing the rate rebinds
					// ucSelectPOS1.
					this.ucSelectPOS1.Value = this.Data.POID;
				}
				this.txtNotes.Text = this.Data.Notes;
			}
			// The radios are locked only after Data has set them, so a locked dialog still shows
			// the stored type.
			this.rbPay.Enabled = this.IsChangeCate;
			this.rbPOS.Enabled = this.IsChangeCate;
			// Runs once at the end so the enabled controls and the fee match the loaded values.
			this.ShowCate();
			this.nudAmt.Focus();
		}

		private void rbCate_CheckedChanged(object sender, EventArgs e)
		{
			this.ShowCate();
		}

		private void cbRate_SelectedIndexChanged(object sender, EventArgs e)
		{
			PosRate rate = this.SelectRate;
			// With no rate, the merchant list is bound with an empty RateID.
			this.ucSelectPOS1.BindData(rate == null ? string.Empty : rate.RateID);
			this.ShowFee();
		}

		private void nudAmt_ValueChanged(object sender, EventArgs e)
		{
			this.ShowFee();
		}

		/// <summary>
		/// Validates the row, fills it and closes with OK; a new row gets its TPID and the waiting
		/// state here.
		/// </summary>
		private void okCancelButton1_OKClick(object sender, EventArgs e)
		{
			this.errorProvider1.Clear();
			bool hasError = false;
			if (string.IsNullOrEmpty(this.ucSelectCard1.Value))
			{
				this.errorProvider1.SetError(this.ucSelectCard1, "请选择“银行卡”");
				hasError = true;
			}
			if (this.nudAmt.Value <= 0m)
			{
				this.errorProvider1.SetError(this.nudAmt, "请输入“交易金额”");
				hasError = true;
			}
			PosRate rate = null;
			PosTerminal pos = null;
			// Rate and merchant are checked only for a swipe; for a repayment both stay null.
			if (this.rbPOS.Checked)
			{
				rate = this.SelectRate;
				pos = this.ucSelectPOS1.PosItem;
				if (rate == null)
				{
					this.errorProvider1.SetError(this.cbRate, "请选择“刷卡费率”");
					hasError = true;
				}
				if (pos == null)
				{
					this.errorProvider1.SetError(this.ucSelectPOS1, "请选择“POS商户”");
					hasError = true;
				}
			}
			if (hasError)
			{
				return;
			}
			// When editing, the caller's own TransferPlan object is changed in place, while
			// cancelling leaves it untouched.
			TransferPlan plan = this.Data;
			if (plan == null)
			{
				plan = new TransferPlan();
				plan.TPID = BLLCommon.CreateGUID(IDCate.TransPlanID);
				plan.USID = Current.USID;
				plan.UID = Current.UID;
				// Adding a row needs CustomerInfo set, since its CID is read here.
				plan.CID = this.CustomerInfo.CID;
				plan.TransState = (int)TransState.Waiting;
				plan.IsClearing = (int)ClearingState.Waiting;
				plan.Estate = 0;
				plan.CreateDate = DateTime.Now;
			}
			DateTime time = this.dtpPlanTime.Value;
			plan.KID = this.ucSelectCard1.Value;
			plan.Cate = this.rbPOS.Checked ? (int)TransCate.POS : (int)TransCate.Pay;
			// Only one amount is non-zero: a swipe of 1000 stores PlanOutAmt 1000 and PlanInpAmt
			// 0, and a repayment does the reverse.
			plan.PlanInpAmt = this.rbPOS.Checked ? 0m : this.nudAmt.Value;
			plan.PlanOutAmt = this.rbPOS.Checked ? this.nudAmt.Value : 0m;
			// Seconds and smaller parts are dropped, so 14:35:27 becomes 14:35:00.
			plan.PlanTime = new DateTime(time.Year, time.Month, time.Day, time.Hour, time.Minute, 0);
			// A repayment has no merchant or rate, so it gets empty IDs and zero fees. A swipe
			// keeps the fee worked out now plus the rate's minimum and maximum.
			plan.POID = pos == null ? string.Empty : pos.POID;
			plan.RateID = rate == null ? string.Empty : rate.RateID;
			plan.PosFee = rate == null ? 0m : BLLAcc.GetFeeAmt(this.nudAmt.Value, rate);
			plan.MinFee = rate == null ? 0m : rate.MinAmt;
			plan.MaxFee = rate == null ? 0m : rate.MaxAmt;
			plan.Notes = this.txtNotes.Text;
			this.Data = plan;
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

		/// <summary>
		/// Both type radios share rbCate_CheckedChanged. The amount box steps by 100 up to 10000000
		/// with two decimals, and the time picker shows minutes only, matching the truncation on
		/// save.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new global::System.ComponentModel.Container();
			this.groupBox1 = new global::System.Windows.Forms.GroupBox();
			this.lblCName = new global::System.Windows.Forms.Label();
			this.ucSelectCard1 = new global::MELLANIA.KaBaoWin.ucSelectCard();
			this.rbPay = new global::System.Windows.Forms.RadioButton();
			this.rbPOS = new global::System.Windows.Forms.RadioButton();
			this.nudAmt = new global::System.Windows.Forms.NumericUpDown();
			this.dtpPlanTime = new global::System.Windows.Forms.DateTimePicker();
			this.cbRate = new global::System.Windows.Forms.ComboBox();
			this.ucSelectPOS1 = new global::MELLANIA.KaBaoWin.ucSelectPOS();
			this.lblFee = new global::System.Windows.Forms.Label();
			this.txtNotes = new global::MELLANIA.KaBaoWin.MELLANIATxtBox();
			this.label9 = new global::System.Windows.Forms.Label();
			this.label8 = new global::System.Windows.Forms.Label();
			this.label7 = new global::System.Windows.Forms.Label();
			this.label6 = new global::System.Windows.Forms.Label();
			this.label5 = new global::System.Windows.Forms.Label();
			this.label4 = new global::System.Windows.Forms.Label();
			this.label3 = new global::System.Windows.Forms.Label();
			this.label2 = new global::System.Windows.Forms.Label();
			this.label1 = new global::System.Windows.Forms.Label();
			this.okCancelButton1 = new global::MELLANIA.KaBaoWin.OKCancelButton();
			this.errorProvider1 = new global::System.Windows.Forms.ErrorProvider(this.components);
			this.groupBox1.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)this.nudAmt).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)this.errorProvider1).BeginInit();
			base.SuspendLayout();
			this.groupBox1.Controls.Add(this.lblCName);
			this.groupBox1.Controls.Add(this.ucSelectCard1);
			this.groupBox1.Controls.Add(this.rbPay);
			this.groupBox1.Controls.Add(this.rbPOS);
			this.groupBox1.Controls.Add(this.nudAmt);
			this.groupBox1.Controls.Add(this.dtpPlanTime);
			this.groupBox1.Controls.Add(this.cbRate);
			this.groupBox1.Controls.Add(this.ucSelectPOS1);
			this.groupBox1.Controls.Add(this.lblFee);
			this.groupBox1.Controls.Add(this.txtNotes);
			this.groupBox1.Controls.Add(this.label9);
			this.groupBox1.Controls.Add(this.label8);
			this.groupBox1.Controls.Add(this.label7);
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Location = new global::System.Drawing.Point(15, 16);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new global::System.Drawing.Size(505, 330);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "交易计划";
			this.lblCName.AutoSize = true;
			this.lblCName.Location = new global::System.Drawing.Point(106, 26);
			this.lblCName.Name = "lblCName";
			this.lblCName.Size = new global::System.Drawing.Size(0, 12);
			this.lblCName.TabIndex = 20;
			this.ucSelectCard1.Location = new global::System.Drawing.Point(106, 50);
			this.ucSelectCard1.Name = "ucSelectCard1";
			this.ucSelectCard1.Size = new global::System.Drawing.Size(240, 22);
			this.ucSelectCard1.TabIndex = 0;
			this.rbPay.AutoSize = true;
			this.rbPay.Location = new global::System.Drawing.Point(106, 84);
			this.rbPay.Name = "rbPay";
			this.rbPay.Size = new global::System.Drawing.Size(47, 16);
			this.rbPay.TabIndex = 1;
			this.rbPay.Text = "还款";
			this.rbPay.UseVisualStyleBackColor = true;
			this.rbPay.CheckedChanged += new global::System.EventHandler(this.rbCate_CheckedChanged);
			this.rbPOS.AutoSize = true;
			this.rbPOS.Location = new global::System.Drawing.Point(176, 84);
			this.rbPOS.Name = "rbPOS";
			this.rbPOS.Size = new global::System.Drawing.Size(47, 16);
			this.rbPOS.TabIndex = 2;
			this.rbPOS.Text = "刷卡";
			this.rbPOS.UseVisualStyleBackColor = true;
			this.rbPOS.CheckedChanged += new global::System.EventHandler(this.rbCate_CheckedChanged);
			this.nudAmt.DecimalPlaces = 2;
			this.nudAmt.Increment = new decimal(new int[] { 100, 0, 0, 0 });
			this.nudAmt.Location = new global::System.Drawing.Point(106, 112);
			this.nudAmt.Maximum = new decimal(new int[] { 10000000, 0, 0, 0 });
			this.nudAmt.Name = "nudAmt";
			this.nudAmt.Size = new global::System.Drawing.Size(140, 21);
			this.nudAmt.TabIndex = 3;
			this.nudAmt.ValueChanged += new global::System.EventHandler(this.nudAmt_ValueChanged);
			this.dtpPlanTime.CustomFormat = "yyyy-MM-dd HH:mm";
			this.dtpPlanTime.Format = global::System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpPlanTime.Location = new global::System.Drawing.Point(106, 142);
			this.dtpPlanTime.Name = "dtpPlanTime";
			this.dtpPlanTime.Size = new global::System.Drawing.Size(140, 21);
			this.dtpPlanTime.TabIndex = 4;
			this.cbRate.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbRate.FormattingEnabled = true;
			this.cbRate.Location = new global::System.Drawing.Point(106, 172);
			this.cbRate.Name = "cbRate";
			this.cbRate.Size = new global::System.Drawing.Size(240, 20);
			this.cbRate.TabIndex = 5;
			this.cbRate.SelectedIndexChanged += new global::System.EventHandler(this.cbRate_SelectedIndexChanged);
			this.ucSelectPOS1.IsShowNullDataItem = true;
			this.ucSelectPOS1.Location = new global::System.Drawing.Point(106, 200);
			this.ucSelectPOS1.Name = "ucSelectPOS1";
			this.ucSelectPOS1.Size = new global::System.Drawing.Size(240, 22);
			this.ucSelectPOS1.TabIndex = 6;
			this.lblFee.AutoSize = true;
			this.lblFee.Location = new global::System.Drawing.Point(106, 232);
			this.lblFee.Name = "lblFee";
			this.lblFee.Size = new global::System.Drawing.Size(11, 12);
			this.lblFee.TabIndex = 21;
			this.lblFee.Text = "-";
			this.txtNotes.Font = new global::System.Drawing.Font("宋体", 12f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 134);
			this.txtNotes.Location = new global::System.Drawing.Point(106, 256);
			this.txtNotes.Multiline = true;
			this.txtNotes.Name = "txtNotes";
			this.txtNotes.Size = new global::System.Drawing.Size(361, 58);
			this.txtNotes.TabIndex = 7;
			this.label9.AutoSize = true;
			this.label9.Location = new global::System.Drawing.Point(35, 256);
			this.label9.Name = "label9";
			this.label9.Size = new global::System.Drawing.Size(65, 12);
			this.label9.TabIndex = 8;
			this.label9.Text = "备注说明：";
			this.label8.AutoSize = true;
			this.label8.Location = new global::System.Drawing.Point(35, 232);
			this.label8.Name = "label8";
			this.label8.Size = new global::System.Drawing.Size(65, 12);
			this.label8.TabIndex = 7;
			this.label8.Text = "刷卡费用：";
			this.label7.AutoSize = true;
			this.label7.Location = new global::System.Drawing.Point(41, 205);
			this.label7.Name = "label7";
			this.label7.Size = new global::System.Drawing.Size(59, 12);
			this.label7.TabIndex = 6;
			this.label7.Text = "POS商户：";
			this.label6.AutoSize = true;
			this.label6.Location = new global::System.Drawing.Point(35, 176);
			this.label6.Name = "label6";
			this.label6.Size = new global::System.Drawing.Size(65, 12);
			this.label6.TabIndex = 5;
			this.label6.Text = "刷卡费率：";
			this.label5.AutoSize = true;
			this.label5.Location = new global::System.Drawing.Point(35, 146);
			this.label5.Name = "label5";
			this.label5.Size = new global::System.Drawing.Size(65, 12);
			this.label5.TabIndex = 4;
			this.label5.Text = "交易时间：";
			this.label4.AutoSize = true;
			this.label4.Location = new global::System.Drawing.Point(35, 116);
			this.label4.Name = "label4";
			this.label4.Size = new global::System.Drawing.Size(65, 12);
			this.label4.TabIndex = 3;
			this.label4.Text = "交易金额：";
			this.label3.AutoSize = true;
			this.label3.Location = new global::System.Drawing.Point(35, 86);
			this.label3.Name = "label3";
			this.label3.Size = new global::System.Drawing.Size(65, 12);
			this.label3.TabIndex = 2;
			this.label3.Text = "交易类型：";
			this.label2.AutoSize = true;
			this.label2.Location = new global::System.Drawing.Point(47, 55);
			this.label2.Name = "label2";
			this.label2.Size = new global::System.Drawing.Size(53, 12);
			this.label2.TabIndex = 1;
			this.label2.Text = "银行卡：";
			this.label1.AutoSize = true;
			this.label1.Location = new global::System.Drawing.Point(35, 26);
			this.label1.Name = "label1";
			this.label1.Size = new global::System.Drawing.Size(65, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "所属客户：";
			this.okCancelButton1.CancelButtonText = "取消(&C)";
			this.okCancelButton1.Location = new global::System.Drawing.Point(220, 357);
			this.okCancelButton1.Name = "okCancelButton1";
			this.okCancelButton1.OKButtonText = "确定(&S)";
			this.okCancelButton1.Size = new global::System.Drawing.Size(300, 30);
			this.okCancelButton1.TabIndex = 8;
			this.okCancelButton1.OKClick += new global::System.EventHandler(this.okCancelButton1_OKClick);
			this.okCancelButton1.CancelClick += new global::System.EventHandler(this.okCancelButton1_CancelClick);
			this.errorProvider1.ContainerControl = this;
			base.AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new global::System.Drawing.Size(535, 397);
			base.Controls.Add(this.okCancelButton1);
			base.Controls.Add(this.groupBox1);
			this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			base.Name = "frmAddTrans";
			this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "添加交易计划";
			base.Load += new global::System.EventHandler(this.frmAddTrans_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((global::System.ComponentModel.ISupportInitialize)this.nudAmt).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.errorProvider1).EndInit();
			base.ResumeLayout(false);
		}

		private GroupBox groupBox1;

		private Label label1;

		private Label label2;

		private Label label3;

		private Label label4;

		private Label label5;

		private Label label6;

		private Label label7;

		private Label label8;

		private Label label9;

		private Label lblCName;

		private ucSelectCard ucSelectCard1;

		private RadioButton rbPay;

		private RadioButton rbPOS;

		private NumericUpDown nudAmt;

		private DateTimePicker dtpPlanTime;

		private ComboBox cbRate;

		private ucSelectPOS ucSelectPOS1;

		private Label lblFee;

		private MELLANIATxtBox txtNotes;

		private OKCancelButton okCancelButton1;

		private ErrorProvider errorProvider1;

		private bool isEnabledSelectBankCard;

		private CustomerRecord customerInfo;

		private TransferPlan data;

		private bool isChangeCate;

		private IContainer components = null;
	}
}
