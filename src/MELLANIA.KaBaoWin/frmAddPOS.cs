/*
 * Edits one POS merchant record in a dialog. Load fills the rate list from Current.KD007List and
 * binds the card selector; when Data is set, it also copies Data into the controls, clamping
 * numbers to their ranges. Changing the rate selection refreshes a label describing the rate's
 * fees. OK validates the input, copies the control values and the chosen rate's fee terms onto the
 * record, and inserts or updates it on one database engine before reloading Current.KD003List.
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
	/// Dialog for creating or editing one POS merchant (kd003); a null Data means create.
	/// </summary>
	public class frmAddPOS : frmBase
	{
		/// <summary>
		/// Enter and Esc act through the OKCancelButton's own buttons.
		/// </summary>
		public frmAddPOS()
		{
			this.InitializeComponent();
			base.InitDialog();
			base.AcceptButton = this.okCancelButton1.OKButton;
			base.CancelButton = this.okCancelButton1.CancelButton;
		}

		/// <summary>
		/// Set before showing; Load and OK both branch on whether it is null.
		/// </summary>
		public PosTerminal Data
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
		/// Validates the input, then inserts or updates the merchant with the fee terms of the
		/// chosen rate, reloads Current.KD003List and closes with OK only when the write succeeds.
		/// </summary>
		private void okCancelButton1_OKClick(object sender, EventArgs e)
		{
			this.errorProvider1.Clear();
			bool hasError = false;
			// A name of only spaces is rejected; the name is saved trimmed.
			if (string.IsNullOrWhiteSpace(this.txtPoAsName.Text))
			{
				this.errorProvider1.SetError(this.txtPoAsName, "请输入“商户名称”");
				hasError = true;
			}
			// SelectedItem is null when the list holds no rates.
			PosRate rate = this.cbRate.SelectedItem as PosRate;
			if (rate == null)
			{
				this.errorProvider1.SetError(this.cbRate, "请选择“费率”，没有费率时请先在费率管理中添加");
				hasError = true;
			}
			// Start hours run 0–23 and end hours 1–24, and the end must be strictly later: 9~22
			// passes, 9~9 fails.
			if (this.nudMinHH.Value >= this.nudMaxHH.Value)
			{
				this.errorProvider1.SetError(this.nudMaxHH, "刷卡时段的结束时间必须晚于开始时间");
				hasError = true;
			}
			// Equal bounds pass, for example 500~500; an upper bound of 0 fails.
			if (this.nudMaxAmt.Value <= 0m || this.nudMinAmt.Value > this.nudMaxAmt.Value)
			{
				this.errorProvider1.SetError(this.nudMaxAmt, "请输入单笔刷卡金额的范围，最高金额不能小于最低金额");
				hasError = true;
			}
			if (hasError)
			{
				return;
			}
			using (DatabaseEngine databaseEngine = Current.CreateDataBase())
			{
				PosTerminal pos = null;
				// Set to true on the create path so that an Insert is chosen below. It then holds
				// the outcome of the write.
				bool result = false;
				if (this.Data == null)
				{
					pos = new PosTerminal();
					pos.POID = BLLCommon.CreateGUID(IDCate.PostID);
					pos.USID = Current.USID;
					pos.UID = Current.UID;
					pos.CreateDate = DateTime.Now;
					pos.Estate = 0;
					result = true;
				}
				else
				{
					// Re-reads the stored row so that fields not shown here, such as CreateDate,
					// keep their values.
					pos = DALHelper.Select<PosTerminal>(databaseEngine, this.Data.POID);
				}
				// Falls back to the caller's object when the stored row is not found.
				if (pos == null)
				{
					pos = this.Data;
				}
				pos.PoAsName = this.txtPoAsName.Text.Trim();
				pos.PosCode = this.txtPosCode.Text.Trim();
				pos.KID = this.ucSelectCard1.Value;
				pos.MinHH = (int)this.nudMinHH.Value;
				pos.MaxHH = (int)this.nudMaxHH.Value;
				// The merchant keeps its own copy of the rate's fee terms.
				pos.RateID = rate.RateID;
				pos.FeeRate = rate.POSFeeRate;
				pos.MinFee = rate.MinAmt;
				pos.MaxFee = rate.MaxAmt;
				pos.TN = (int)this.nudTN.Value;
				pos.SpaceMin = (int)this.nudSpaceMin.Value;
				pos.MinAmt = this.nudMinAmt.Value;
				pos.MaxAmt = this.nudMaxAmt.Value;
				pos.KeepDigital = (int)this.nudKeepDigital.Value;
				// Keeps only the date part of the picker value.
				pos.UseDate = this.dtpUseDate.Value.Date;
				pos.PoState = this.cbPoState.Checked ? 1 : 0;
				pos.Notes = this.txtNotes.Text;
				// LastUpdate is stamped on both paths; CreateDate and Estate are set only when
				// creating.
				pos.LastUpdate = DateTime.Now;
				if (result)
				{
					result = DALHelper.Insert<PosTerminal>(databaseEngine, pos);
				}
				else
				{
					result = DALHelper.Update<PosTerminal>(databaseEngine, pos);
				}
				if (result)
				{
					this.Data = pos;
					// Reloads on the same engine before the using block disposes it.
					Current.LoadKD003List(databaseEngine);
					Alert.MsgBox("保存提示", "保存成功！", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					this.DialogResult = DialogResult.OK;
					base.Close();
				}
				else
				{
					// The dialog stays open with its input, so the user can retry.
					Alert.MsgBox("保存提示", "保存失败，请重试！", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
			}
		}

		private void frmAddPOS_Load(object sender, EventArgs e)
		{
			// Active rates only, plus the merchant's own rate when it has since been disabled.
			List<PosRate> rates = new List<PosRate>();
			if (Current.KD007List != null)
			{
				foreach (PosRate item in Current.KD007List)
				{
					if (item.IsActive > 0 || (this.Data != null && item.RateID.Equals(this.Data.RateID)))
					{
						rates.Add(item);
					}
				}
			}
			// DisplayMember and ValueMember are set before DataSource. SelectedValue below can
			// then match on RateID.
			this.cbRate.DisplayMember = PosRate.TableDataField.RateName.FieldName;
			this.cbRate.ValueMember = PosRate.TableDataField.RateID.FieldName;
			this.cbRate.DataSource = rates;
			// Binds the card list before its Value is set from Data.
			this.ucSelectCard1.BindData(false, string.Empty);
			// Defaults to today; editing replaces this only for a date after 2001.
			this.dtpUseDate.Value = DateTime.Now.Date;
			if (this.Data != null)
			{
				this.Text = "修改POS商户";
				this.txtPoAsName.Text = this.Data.PoAsName;
				this.txtPosCode.Text = this.Data.PosCode;
				this.ucSelectCard1.Value = this.Data.KID;
				this.nudMinHH.Value = Math.Max(this.nudMinHH.Minimum, Math.Min(this.nudMinHH.Maximum, this.Data.MinHH));
				this.nudMaxHH.Value = Math.Max(this.nudMaxHH.Minimum, Math.Min(this.nudMaxHH.Maximum, this.Data.MaxHH));
				// Works because the list above always includes this merchant's own rate, even when
				// it is disabled.
				this.cbRate.SelectedValue = this.Data.RateID;
				this.nudTN.Value = Math.Max(this.nudTN.Minimum, Math.Min(this.nudTN.Maximum, this.Data.TN));
				this.nudSpaceMin.Value = Math.Max(this.nudSpaceMin.Minimum, Math.Min(this.nudSpaceMin.Maximum, this.Data.SpaceMin));
				this.nudMinAmt.Value = Math.Min(this.nudMinAmt.Maximum, this.Data.MinAmt);
				this.nudMaxAmt.Value = Math.Min(this.nudMaxAmt.Maximum, this.Data.MaxAmt);
				this.nudKeepDigital.Value = Math.Max(this.nudKeepDigital.Minimum, Math.Min(this.nudKeepDigital.Maximum, this.Data.KeepDigital));
				if (this.Data.UseDate.Year > 2001)
				{
					this.dtpUseDate.Value = this.Data.UseDate;
				}
				this.cbPoState.Checked = this.Data.PoState > 0;
				this.txtNotes.Text = this.Data.Notes;
			}
			// Refreshes the fee label after binding and after the selection is restored, so it
			// shows the final rate or the no-rate message.
			this.cbRate_SelectedIndexChanged(sender, e);
			this.txtPoAsName.Focus();
		}

		/// <summary>
		/// Shows the selected rate's fee terms, or a hint when nothing can be chosen.
		/// </summary>
		private void cbRate_SelectedIndexChanged(object sender, EventArgs e)
		{
			PosRate rate = this.cbRate.SelectedItem as PosRate;
			this.lblFeeName.Text = (rate == null) ? "没有可选择的费率，请先在费率管理中添加" : ShowText.GetPosFeeName(rate.POSFeeRate, rate.MinAmt, rate.MaxAmt);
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
		/// Designer layout. Hours run 0–23 (default 9) and 1–24 (default 22), T+ runs 0–30 (default
		/// 1), and the interval goes up to 720. Amounts go up to 1,000,000 in steps of 100, and
		/// decimal places run 0–2; Load clamps stored values into these ranges.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new global::System.ComponentModel.Container();
			this.groupBox1 = new global::System.Windows.Forms.GroupBox();
			this.txtPoAsName = new global::MELLANIA.KaBaoWin.MELLANIATxtBox();
			this.txtPosCode = new global::MELLANIA.KaBaoWin.MELLANIATxtBox();
			this.ucSelectCard1 = new global::MELLANIA.KaBaoWin.ucSelectCard();
			this.nudMinHH = new global::System.Windows.Forms.NumericUpDown();
			this.nudMaxHH = new global::System.Windows.Forms.NumericUpDown();
			this.cbRate = new global::System.Windows.Forms.ComboBox();
			this.lblFeeName = new global::System.Windows.Forms.Label();
			this.nudTN = new global::System.Windows.Forms.NumericUpDown();
			this.nudSpaceMin = new global::System.Windows.Forms.NumericUpDown();
			this.nudMinAmt = new global::System.Windows.Forms.NumericUpDown();
			this.nudMaxAmt = new global::System.Windows.Forms.NumericUpDown();
			this.nudKeepDigital = new global::System.Windows.Forms.NumericUpDown();
			this.dtpUseDate = new global::System.Windows.Forms.DateTimePicker();
			this.cbPoState = new global::System.Windows.Forms.CheckBox();
			this.txtNotes = new global::MELLANIA.KaBaoWin.MELLANIATxtBox();
			this.label1 = new global::System.Windows.Forms.Label();
			this.label2 = new global::System.Windows.Forms.Label();
			this.label3 = new global::System.Windows.Forms.Label();
			this.label4 = new global::System.Windows.Forms.Label();
			this.label5 = new global::System.Windows.Forms.Label();
			this.label6 = new global::System.Windows.Forms.Label();
			this.label7 = new global::System.Windows.Forms.Label();
			this.label8 = new global::System.Windows.Forms.Label();
			this.label9 = new global::System.Windows.Forms.Label();
			this.label10 = new global::System.Windows.Forms.Label();
			this.label11 = new global::System.Windows.Forms.Label();
			this.label12 = new global::System.Windows.Forms.Label();
			this.label13 = new global::System.Windows.Forms.Label();
			this.label14 = new global::System.Windows.Forms.Label();
			this.okCancelButton1 = new global::MELLANIA.KaBaoWin.OKCancelButton();
			this.errorProvider1 = new global::System.Windows.Forms.ErrorProvider(this.components);
			this.groupBox1.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)this.nudMinHH).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)this.nudMaxHH).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)this.nudTN).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)this.nudSpaceMin).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)this.nudMinAmt).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)this.nudMaxAmt).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)this.nudKeepDigital).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)this.errorProvider1).BeginInit();
			base.SuspendLayout();
			this.groupBox1.Controls.Add(this.txtPoAsName);
			this.groupBox1.Controls.Add(this.txtPosCode);
			this.groupBox1.Controls.Add(this.ucSelectCard1);
			this.groupBox1.Controls.Add(this.nudMinHH);
			this.groupBox1.Controls.Add(this.nudMaxHH);
			this.groupBox1.Controls.Add(this.cbRate);
			this.groupBox1.Controls.Add(this.lblFeeName);
			this.groupBox1.Controls.Add(this.nudTN);
			this.groupBox1.Controls.Add(this.nudSpaceMin);
			this.groupBox1.Controls.Add(this.nudMinAmt);
			this.groupBox1.Controls.Add(this.nudMaxAmt);
			this.groupBox1.Controls.Add(this.nudKeepDigital);
			this.groupBox1.Controls.Add(this.dtpUseDate);
			this.groupBox1.Controls.Add(this.cbPoState);
			this.groupBox1.Controls.Add(this.txtNotes);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Controls.Add(this.label7);
			this.groupBox1.Controls.Add(this.label8);
			this.groupBox1.Controls.Add(this.label9);
			this.groupBox1.Controls.Add(this.label10);
			this.groupBox1.Controls.Add(this.label11);
			this.groupBox1.Controls.Add(this.label12);
			this.groupBox1.Controls.Add(this.label13);
			this.groupBox1.Controls.Add(this.label14);
			this.groupBox1.Location = new global::System.Drawing.Point(15, 16);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new global::System.Drawing.Size(560, 400);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "POS商户资料";
			this.label1.AutoSize = true;
			this.label1.Location = new global::System.Drawing.Point(35, 32);
			this.label1.Name = "label1";
			this.label1.Size = new global::System.Drawing.Size(65, 12);
			this.label1.Text = "商户名称：";
			this.txtPoAsName.Location = new global::System.Drawing.Point(106, 24);
			this.txtPoAsName.Name = "txtPoAsName";
			this.txtPoAsName.Size = new global::System.Drawing.Size(420, 26);
			this.txtPoAsName.TabIndex = 0;
			this.label2.AutoSize = true;
			this.label2.Location = new global::System.Drawing.Point(47, 66);
			this.label2.Name = "label2";
			this.label2.Size = new global::System.Drawing.Size(53, 12);
			this.label2.Text = "机具号：";
			this.txtPosCode.Location = new global::System.Drawing.Point(106, 58);
			this.txtPosCode.Name = "txtPosCode";
			this.txtPosCode.Size = new global::System.Drawing.Size(200, 26);
			this.txtPosCode.TabIndex = 1;
			this.label3.AutoSize = true;
			this.label3.Location = new global::System.Drawing.Point(35, 98);
			this.label3.Name = "label3";
			this.label3.Size = new global::System.Drawing.Size(65, 12);
			this.label3.Text = "收款银行卡：";
			this.ucSelectCard1.Location = new global::System.Drawing.Point(106, 94);
			this.ucSelectCard1.Name = "ucSelectCard1";
			this.ucSelectCard1.Size = new global::System.Drawing.Size(200, 22);
			this.ucSelectCard1.TabIndex = 2;
			this.label4.AutoSize = true;
			this.label4.Location = new global::System.Drawing.Point(35, 130);
			this.label4.Name = "label4";
			this.label4.Size = new global::System.Drawing.Size(65, 12);
			this.label4.Text = "刷卡时段：";
			this.nudMinHH.Location = new global::System.Drawing.Point(106, 126);
			this.nudMinHH.Maximum = new decimal(new int[] { 23, 0, 0, 0 });
			this.nudMinHH.Name = "nudMinHH";
			this.nudMinHH.Size = new global::System.Drawing.Size(60, 21);
			this.nudMinHH.TabIndex = 3;
			this.nudMinHH.Value = new decimal(new int[] { 9, 0, 0, 0 });
			this.label5.AutoSize = true;
			this.label5.Location = new global::System.Drawing.Point(170, 130);
			this.label5.Name = "label5";
			this.label5.Size = new global::System.Drawing.Size(35, 12);
			this.label5.Text = "点 ~";
			this.nudMaxHH.Location = new global::System.Drawing.Point(208, 126);
			this.nudMaxHH.Maximum = new decimal(new int[] { 24, 0, 0, 0 });
			this.nudMaxHH.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.nudMaxHH.Name = "nudMaxHH";
			this.nudMaxHH.Size = new global::System.Drawing.Size(60, 21);
			this.nudMaxHH.TabIndex = 4;
			this.nudMaxHH.Value = new decimal(new int[] { 22, 0, 0, 0 });
			this.label6.AutoSize = true;
			this.label6.Location = new global::System.Drawing.Point(272, 130);
			this.label6.Name = "label6";
			this.label6.Size = new global::System.Drawing.Size(17, 12);
			this.label6.Text = "点";
			this.label7.AutoSize = true;
			this.label7.Location = new global::System.Drawing.Point(35, 162);
			this.label7.Name = "label7";
			this.label7.Size = new global::System.Drawing.Size(65, 12);
			this.label7.Text = "刷卡费率：";
			this.cbRate.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbRate.FormattingEnabled = true;
			this.cbRate.Location = new global::System.Drawing.Point(106, 158);
			this.cbRate.Name = "cbRate";
			this.cbRate.Size = new global::System.Drawing.Size(200, 20);
			this.cbRate.TabIndex = 5;
			this.cbRate.SelectedIndexChanged += new global::System.EventHandler(this.cbRate_SelectedIndexChanged);
			this.lblFeeName.ForeColor = global::System.Drawing.Color.Blue;
			this.lblFeeName.Location = new global::System.Drawing.Point(312, 156);
			this.lblFeeName.Name = "lblFeeName";
			this.lblFeeName.Size = new global::System.Drawing.Size(240, 28);
			this.label8.AutoSize = true;
			this.label8.Location = new global::System.Drawing.Point(35, 194);
			this.label8.Name = "label8";
			this.label8.Size = new global::System.Drawing.Size(65, 12);
			this.label8.Text = "到账时间：T+";
			this.nudTN.Location = new global::System.Drawing.Point(106, 190);
			this.nudTN.Maximum = new decimal(new int[] { 30, 0, 0, 0 });
			this.nudTN.Name = "nudTN";
			this.nudTN.Size = new global::System.Drawing.Size(60, 21);
			this.nudTN.TabIndex = 6;
			this.nudTN.Value = new decimal(new int[] { 1, 0, 0, 0 });
			this.label9.AutoSize = true;
			this.label9.Location = new global::System.Drawing.Point(200, 194);
			this.label9.Name = "label9";
			this.label9.Size = new global::System.Drawing.Size(125, 12);
			this.label9.Text = "最小刷卡间隔(小时)：";
			this.nudSpaceMin.Location = new global::System.Drawing.Point(330, 190);
			this.nudSpaceMin.Maximum = new decimal(new int[] { 720, 0, 0, 0 });
			this.nudSpaceMin.Name = "nudSpaceMin";
			this.nudSpaceMin.Size = new global::System.Drawing.Size(60, 21);
			this.nudSpaceMin.TabIndex = 7;
			this.label10.AutoSize = true;
			this.label10.Location = new global::System.Drawing.Point(35, 226);
			this.label10.Name = "label10";
			this.label10.Size = new global::System.Drawing.Size(65, 12);
			this.label10.Text = "单笔金额：";
			this.nudMinAmt.DecimalPlaces = 2;
			this.nudMinAmt.Increment = new decimal(new int[] { 100, 0, 0, 0 });
			this.nudMinAmt.Location = new global::System.Drawing.Point(106, 222);
			this.nudMinAmt.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
			this.nudMinAmt.Name = "nudMinAmt";
			this.nudMinAmt.Size = new global::System.Drawing.Size(100, 21);
			this.nudMinAmt.TabIndex = 8;
			this.label11.AutoSize = true;
			this.label11.Location = new global::System.Drawing.Point(210, 226);
			this.label11.Name = "label11";
			this.label11.Size = new global::System.Drawing.Size(11, 12);
			this.label11.Text = "~";
			this.nudMaxAmt.DecimalPlaces = 2;
			this.nudMaxAmt.Increment = new decimal(new int[] { 100, 0, 0, 0 });
			this.nudMaxAmt.Location = new global::System.Drawing.Point(226, 222);
			this.nudMaxAmt.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
			this.nudMaxAmt.Name = "nudMaxAmt";
			this.nudMaxAmt.Size = new global::System.Drawing.Size(100, 21);
			this.nudMaxAmt.TabIndex = 9;
			this.label12.AutoSize = true;
			this.label12.Location = new global::System.Drawing.Point(35, 258);
			this.label12.Name = "label12";
			this.label12.Size = new global::System.Drawing.Size(65, 12);
			this.label12.Text = "金额小数位：";
			this.nudKeepDigital.Location = new global::System.Drawing.Point(106, 254);
			this.nudKeepDigital.Maximum = new decimal(new int[] { 2, 0, 0, 0 });
			this.nudKeepDigital.Name = "nudKeepDigital";
			this.nudKeepDigital.Size = new global::System.Drawing.Size(60, 21);
			this.nudKeepDigital.TabIndex = 10;
			this.label13.AutoSize = true;
			this.label13.Location = new global::System.Drawing.Point(200, 258);
			this.label13.Name = "label13";
			this.label13.Size = new global::System.Drawing.Size(65, 12);
			this.label13.Text = "启用日期：";
			this.dtpUseDate.Format = global::System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpUseDate.Location = new global::System.Drawing.Point(270, 254);
			this.dtpUseDate.Name = "dtpUseDate";
			this.dtpUseDate.Size = new global::System.Drawing.Size(120, 21);
			this.dtpUseDate.TabIndex = 11;
			this.cbPoState.AutoSize = true;
			this.cbPoState.Checked = true;
			this.cbPoState.CheckState = global::System.Windows.Forms.CheckState.Checked;
			this.cbPoState.Location = new global::System.Drawing.Point(420, 256);
			this.cbPoState.Name = "cbPoState";
			this.cbPoState.Size = new global::System.Drawing.Size(48, 16);
			this.cbPoState.TabIndex = 12;
			this.cbPoState.Text = "启用";
			this.cbPoState.UseVisualStyleBackColor = true;
			this.label14.AutoSize = true;
			this.label14.Location = new global::System.Drawing.Point(35, 290);
			this.label14.Name = "label14";
			this.label14.Size = new global::System.Drawing.Size(65, 12);
			this.label14.Text = "备注说明：";
			this.txtNotes.Location = new global::System.Drawing.Point(106, 288);
			this.txtNotes.Multiline = true;
			this.txtNotes.Name = "txtNotes";
			this.txtNotes.Size = new global::System.Drawing.Size(420, 96);
			this.txtNotes.TabIndex = 13;
			this.okCancelButton1.CancelButtonText = "取消(&C)";
			this.okCancelButton1.Location = new global::System.Drawing.Point(275, 427);
			this.okCancelButton1.Name = "okCancelButton1";
			this.okCancelButton1.OKButtonText = "确定(&S)";
			this.okCancelButton1.Size = new global::System.Drawing.Size(300, 30);
			this.okCancelButton1.TabIndex = 1;
			this.okCancelButton1.OKClick += new global::System.EventHandler(this.okCancelButton1_OKClick);
			this.okCancelButton1.CancelClick += new global::System.EventHandler(this.okCancelButton1_CancelClick);
			this.errorProvider1.ContainerControl = this;
			base.AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new global::System.Drawing.Size(590, 467);
			base.Controls.Add(this.okCancelButton1);
			base.Controls.Add(this.groupBox1);
			this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			base.Name = "frmAddPOS";
			this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "添加POS商户";
			base.Load += new global::System.EventHandler(this.frmAddPOS_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((global::System.ComponentModel.ISupportInitialize)this.nudMinHH).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.nudMaxHH).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.nudTN).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.nudSpaceMin).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.nudMinAmt).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.nudMaxAmt).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.nudKeepDigital).EndInit();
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

		private Label label10;

		private Label label11;

		private Label label12;

		private Label label13;

		private Label label14;

		private Label lblFeeName;

		private MELLANIATxtBox txtPoAsName;

		private MELLANIATxtBox txtPosCode;

		private MELLANIATxtBox txtNotes;

		private ucSelectCard ucSelectCard1;

		private NumericUpDown nudMinHH;

		private NumericUpDown nudMaxHH;

		/// <summary>
		/// The DropDownList style allows only listed rates to be chosen.
		/// </summary>
		private ComboBox cbRate;

		private NumericUpDown nudTN;

		private NumericUpDown nudSpaceMin;

		private NumericUpDown nudMinAmt;

		private NumericUpDown nudMaxAmt;

		private NumericUpDown nudKeepDigital;

		private DateTimePicker dtpUseDate;

		private CheckBox cbPoState;

		private OKCancelButton okCancelButton1;

		private ErrorProvider errorProvider1;

		/// <summary>
		/// Backing field for Data; null means create.
		/// </summary>
		private PosTerminal data;

		private IContainer components = null;
	}
}
