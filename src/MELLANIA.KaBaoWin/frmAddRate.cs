/*
 * Edits one PosRate in a modal dialog. The caller sets Data beforehand or leaves it null. Load
 * copies that record into the controls, and each change in the three numeric boxes refreshes the
 * charge description. OK validates the input, reads the stored row by RateID or builds a new one,
 * and inserts or updates it. It then reloads Current's rate list and hands the saved record back
 * through Data.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MELLANIA.Framework;

namespace MELLANIA.KaBaoWin
{
	/// <summary>
	/// Dialog for creating or editing one POS fee rate (kd007); a null Data means create.
	/// </summary>
	public class frmAddRate : frmBase
	{
		public frmAddRate()
		{
			this.InitializeComponent();
			base.InitDialog();
			base.AcceptButton = this.okCancelButton1.OKButton;
			base.CancelButton = this.okCancelButton1.CancelButton;
		}

		public PosRate Data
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
		/// Validates the input, then inserts or updates the rate, reloads Current.KD007List and
		/// closes with OK only when the write succeeds.
		/// </summary>
		private void okCancelButton1_OKClick(object sender, EventArgs e)
		{
			this.errorProvider1.Clear();
			bool hasError = false;
			if (string.IsNullOrWhiteSpace(this.txtRateName.Text))
			{
				this.errorProvider1.SetError(this.txtRateName, "请输入“费率名称”");
				hasError = true;
			}
			// With no percentage the fee is charged per swipe, so a fee amount is then needed.
			if (this.nudPOSFeeRate.Value <= 0m && this.nudMaxAmt.Value <= 0m)
			{
				this.errorProvider1.SetError(this.nudPOSFeeRate, "请输入“费率”，按笔收取时请输入“每笔封顶”的金额");
				hasError = true;
			}
			// The order check runs only when both bounds are set: min 5 with max 0 passes, but min
			// 5 with max 3 fails.
			if (this.nudMinAmt.Value > 0m && this.nudMaxAmt.Value > 0m && this.nudMinAmt.Value > this.nudMaxAmt.Value)
			{
				this.errorProvider1.SetError(this.nudMaxAmt, "“每笔封顶”不能小于“每笔最低”");
				hasError = true;
			}
			if (hasError)
			{
				return;
			}
			using (DatabaseEngine databaseEngine = Current.CreateDataBase())
			{
				PosRate rate = null;
				// result first marks a new record (true means insert), then holds the outcome of
				// the write.
				bool result = false;
				if (this.Data == null)
				{
					rate = new PosRate();
					rate.RateID = BLLCommon.CreateGUID(IDCate.RateID);
					rate.USID = Current.USID;
					result = true;
				}
				else
				{
					rate = DALHelper.Select<PosRate>(databaseEngine, this.Data.RateID);
				}
				// If no stored row matches the RateID, the dialog's own Data object is edited and
				// sent to Update instead.
				if (rate == null)
				{
					rate = this.Data;
				}
				rate.RateName = this.txtRateName.Text.Trim();
				rate.POSFeeRate = this.nudPOSFeeRate.Value;
				rate.MinAmt = this.nudMinAmt.Value;
				rate.MaxAmt = this.nudMaxAmt.Value;
				rate.IsActive = this.cbIsActive.Checked ? 1 : 0;
				if (result)
				{
					result = DALHelper.Insert<PosRate>(databaseEngine, rate);
				}
				else
				{
					result = DALHelper.Update<PosRate>(databaseEngine, rate);
				}
				// Data is replaced and the list reloaded only after a successful write. On failure
				// the dialog stays open and keeps the input.
				if (result)
				{
					this.Data = rate;
					Current.LoadKD007List(databaseEngine);
					Alert.MsgBox("保存提示", "保存成功！", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					this.DialogResult = DialogResult.OK;
					base.Close();
				}
				else
				{
					Alert.MsgBox("保存提示", "保存失败，请重试！", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
			}
		}

		private void frmAddRate_Load(object sender, EventArgs e)
		{
			if (this.Data != null)
			{
				this.Text = "修改费率";
				this.txtRateName.Text = this.Data.RateName;
				// NumericUpDown throws on values outside its range: 0 to 100 here, and 0 to 100000
				// for the two amounts. A stored value beyond those fails here.
				this.nudPOSFeeRate.Value = this.Data.POSFeeRate;
				this.nudMinAmt.Value = this.Data.MinAmt;
				this.nudMaxAmt.Value = this.Data.MaxAmt;
				// Any positive IsActive counts as active, and saving writes back 1 or 0.
				this.cbIsActive.Checked = this.Data.IsActive > 0;
			}
			// When creating, no value changes, so no ValueChanged fires; this call fills the label
			// for the default zeros.
			this.ShowFeeName(sender, e);
			this.txtRateName.Focus();
		}

		/// <summary>
		/// Shows how the fee will be charged, in the words of ShowText.GetPosFeeName.
		/// </summary>
		private void ShowFeeName(object sender, EventArgs e)
		{
			this.lblFeeName.Text = ShowText.GetPosFeeName(this.nudPOSFeeRate.Value, this.nudMinAmt.Value, this.nudMaxAmt.Value);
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
		/// The rate box takes two decimals up to 100 and the amount boxes go up to 100000. All
		/// three call ShowFeeName on each change.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new global::System.ComponentModel.Container();
			this.groupBox1 = new global::System.Windows.Forms.GroupBox();
			this.lblFeeName = new global::System.Windows.Forms.Label();
			this.cbIsActive = new global::System.Windows.Forms.CheckBox();
			this.nudMaxAmt = new global::System.Windows.Forms.NumericUpDown();
			this.nudMinAmt = new global::System.Windows.Forms.NumericUpDown();
			this.nudPOSFeeRate = new global::System.Windows.Forms.NumericUpDown();
			this.txtRateName = new global::MELLANIA.KaBaoWin.MELLANIATxtBox();
			this.label5 = new global::System.Windows.Forms.Label();
			this.label4 = new global::System.Windows.Forms.Label();
			this.label3 = new global::System.Windows.Forms.Label();
			this.label2 = new global::System.Windows.Forms.Label();
			this.label1 = new global::System.Windows.Forms.Label();
			this.okCancelButton1 = new global::MELLANIA.KaBaoWin.OKCancelButton();
			this.errorProvider1 = new global::System.Windows.Forms.ErrorProvider(this.components);
			this.groupBox1.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)this.nudMaxAmt).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)this.nudMinAmt).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)this.nudPOSFeeRate).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)this.errorProvider1).BeginInit();
			base.SuspendLayout();
			this.groupBox1.Controls.Add(this.lblFeeName);
			this.groupBox1.Controls.Add(this.cbIsActive);
			this.groupBox1.Controls.Add(this.nudMaxAmt);
			this.groupBox1.Controls.Add(this.nudMinAmt);
			this.groupBox1.Controls.Add(this.nudPOSFeeRate);
			this.groupBox1.Controls.Add(this.txtRateName);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Location = new global::System.Drawing.Point(15, 16);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new global::System.Drawing.Size(455, 230);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "费率资料";
			this.label1.AutoSize = true;
			this.label1.Location = new global::System.Drawing.Point(35, 32);
			this.label1.Name = "label1";
			this.label1.Size = new global::System.Drawing.Size(65, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "费率名称：";
			this.txtRateName.Location = new global::System.Drawing.Point(106, 24);
			this.txtRateName.Name = "txtRateName";
			this.txtRateName.Size = new global::System.Drawing.Size(320, 26);
			this.txtRateName.TabIndex = 0;
			this.label2.AutoSize = true;
			this.label2.Location = new global::System.Drawing.Point(23, 67);
			this.label2.Name = "label2";
			this.label2.Size = new global::System.Drawing.Size(77, 12);
			this.label2.TabIndex = 1;
			this.label2.Text = "费率（%）：";
			this.nudPOSFeeRate.DecimalPlaces = 2;
			this.nudPOSFeeRate.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
			this.nudPOSFeeRate.Location = new global::System.Drawing.Point(106, 63);
			this.nudPOSFeeRate.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
			this.nudPOSFeeRate.Name = "nudPOSFeeRate";
			this.nudPOSFeeRate.Size = new global::System.Drawing.Size(120, 21);
			this.nudPOSFeeRate.TabIndex = 1;
			this.nudPOSFeeRate.ValueChanged += new global::System.EventHandler(this.ShowFeeName);
			this.label3.AutoSize = true;
			this.label3.Location = new global::System.Drawing.Point(11, 102);
			this.label3.Name = "label3";
			this.label3.Size = new global::System.Drawing.Size(89, 12);
			this.label3.TabIndex = 2;
			this.label3.Text = "每笔最低(元)：";
			this.nudMinAmt.DecimalPlaces = 2;
			this.nudMinAmt.Location = new global::System.Drawing.Point(106, 98);
			this.nudMinAmt.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
			this.nudMinAmt.Name = "nudMinAmt";
			this.nudMinAmt.Size = new global::System.Drawing.Size(120, 21);
			this.nudMinAmt.TabIndex = 2;
			this.nudMinAmt.ValueChanged += new global::System.EventHandler(this.ShowFeeName);
			this.label4.AutoSize = true;
			this.label4.Location = new global::System.Drawing.Point(11, 137);
			this.label4.Name = "label4";
			this.label4.Size = new global::System.Drawing.Size(89, 12);
			this.label4.TabIndex = 3;
			this.label4.Text = "每笔封顶(元)：";
			this.nudMaxAmt.DecimalPlaces = 2;
			this.nudMaxAmt.Location = new global::System.Drawing.Point(106, 133);
			this.nudMaxAmt.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
			this.nudMaxAmt.Name = "nudMaxAmt";
			this.nudMaxAmt.Size = new global::System.Drawing.Size(120, 21);
			this.nudMaxAmt.TabIndex = 3;
			this.nudMaxAmt.ValueChanged += new global::System.EventHandler(this.ShowFeeName);
			this.cbIsActive.AutoSize = true;
			this.cbIsActive.Checked = true;
			this.cbIsActive.CheckState = global::System.Windows.Forms.CheckState.Checked;
			this.cbIsActive.Location = new global::System.Drawing.Point(250, 66);
			this.cbIsActive.Name = "cbIsActive";
			this.cbIsActive.Size = new global::System.Drawing.Size(48, 16);
			this.cbIsActive.TabIndex = 4;
			this.cbIsActive.Text = "启用";
			this.cbIsActive.UseVisualStyleBackColor = true;
			this.label5.AutoSize = true;
			this.label5.Location = new global::System.Drawing.Point(35, 172);
			this.label5.Name = "label5";
			this.label5.Size = new global::System.Drawing.Size(65, 12);
			this.label5.TabIndex = 5;
			this.label5.Text = "收费方式：";
			this.lblFeeName.ForeColor = global::System.Drawing.Color.Blue;
			this.lblFeeName.Location = new global::System.Drawing.Point(106, 172);
			this.lblFeeName.Name = "lblFeeName";
			this.lblFeeName.Size = new global::System.Drawing.Size(330, 40);
			this.lblFeeName.TabIndex = 6;
			this.okCancelButton1.CancelButtonText = "取消(&C)";
			this.okCancelButton1.Location = new global::System.Drawing.Point(170, 257);
			this.okCancelButton1.Name = "okCancelButton1";
			this.okCancelButton1.OKButtonText = "确定(&S)";
			this.okCancelButton1.Size = new global::System.Drawing.Size(300, 30);
			this.okCancelButton1.TabIndex = 1;
			this.okCancelButton1.OKClick += new global::System.EventHandler(this.okCancelButton1_OKClick);
			this.okCancelButton1.CancelClick += new global::System.EventHandler(this.okCancelButton1_CancelClick);
			this.errorProvider1.ContainerControl = this;
			base.AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new global::System.Drawing.Size(485, 297);
			base.Controls.Add(this.okCancelButton1);
			base.Controls.Add(this.groupBox1);
			this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			base.Name = "frmAddRate";
			this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "添加费率";
			base.Load += new global::System.EventHandler(this.frmAddRate_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((global::System.ComponentModel.ISupportInitialize)this.nudMaxAmt).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.nudMinAmt).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.nudPOSFeeRate).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.errorProvider1).EndInit();
			base.ResumeLayout(false);
		}

		private GroupBox groupBox1;

		private Label label1;

		private Label label2;

		private Label label3;

		private Label label4;

		private Label label5;

		private Label lblFeeName;

		private MELLANIATxtBox txtRateName;

		private NumericUpDown nudPOSFeeRate;

		private NumericUpDown nudMinAmt;

		private NumericUpDown nudMaxAmt;

		private CheckBox cbIsActive;

		private OKCancelButton okCancelButton1;

		private ErrorProvider errorProvider1;

		private PosRate data;

		private IContainer components = null;
	}
}
