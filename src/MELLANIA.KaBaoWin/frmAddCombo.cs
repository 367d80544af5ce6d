/*
 * Edits one fee combo and the set of rate items it is split into, inside a fixed-size dialog. Load
 * builds one grid row per rate from Current.KD007List and stores the PosRate in the row's Tag. The
 * OK handler reads the ticked rows back through that Tag, checks the name and the shares, and then
 * writes everything in one transaction. Data is both the input and the result, so the caller sets
 * it before showing the dialog and reads it back after an OK result.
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
	/// Dialog for creating or editing one service combo (kd006) together with its rate items
	/// (kd008); a null Data means create. After OK, Data holds the saved combo.
	/// </summary>
	public class frmAddCombo : frmBase
	{
		/// <summary>
		/// InitDialog runs after InitializeComponent so the controls already exist. Enter and Esc
		/// act through the OKCancelButton's own buttons.
		/// </summary>
		public frmAddCombo()
		{
			this.InitializeComponent();
			base.InitDialog();
			base.AcceptButton = this.okCancelButton1.OKButton;
			base.CancelButton = this.okCancelButton1.CancelButton;
		}

		/// <summary>
		/// Load reads this once, when the form first shows, so it must be set before ShowDialog.
		/// </summary>
		public ComboFeeRecord Data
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
		/// Validates the combo and its chosen rates, then writes the combo and replaces its items
		/// in one transaction, reloads Current.KD006List and closes with OK only when it commits.
		/// </summary>
		private void okCancelButton1_OKClick(object sender, EventArgs e)
		{
			// Commits the cell still being edited, so a share typed without leaving the cell is
			// read by the loop below.
			this.dgvItems.EndEdit();
			this.errorProvider1.Clear();
			bool hasError = false;
			string comboName = this.txtComboName.Text.Trim();
			if (string.IsNullOrEmpty(comboName))
			{
				this.errorProvider1.SetError(this.txtComboName, "请输入“套餐名称”");
				hasError = true;
			}
			else if (BLLAcc.CheckIsExistComboByName(comboName, (this.Data == null) ? string.Empty : this.Data.ComboID))
			{
				this.errorProvider1.SetError(this.txtComboName, "套餐名称“" + comboName + "”已存在，请换一个名称");
				hasError = true;
			}
			// Each chosen rate takes its AmtRate share of the amount, in at most MaxCount swipes a
			// day, so the shares must add up to the whole amount.
			List<ComboItem> items = new List<ComboItem>();
			decimal totalRate = 0m;
			foreach (DataGridViewRow row in this.dgvItems.Rows)
			{
				// An unticked or empty check cell reads as false and the row is skipped.
				if (!BLLCommon.GetBool(row.Cells[this.colSelect.Index].Value, false))
				{
					continue;
				}
				ComboItem item = new ComboItem();
				item.RateID = ((PosRate)row.Tag).RateID;
				item.USID = Current.USID;
				// The -1 fallback, when returned for a blank or unreadable cell, fails the range
				// check below.
				item.AmtRate = BLLCommon.GetDecimal(row.Cells[this.colAmtRate.Index].Value, -1m);
				item.MaxCount = BLLCommon.GetInt(row.Cells[this.colMaxCount.Index].Value, -1);
				// Each share must be above 0 and at most 100. Each SetError on the grid replaces
				// the last one, so only the last bad rate is shown.
				if (item.AmtRate <= 0m || item.AmtRate > 100m || item.MaxCount <= 0)
				{
					this.errorProvider1.SetError(this.dgvItems, "费率“" + ((PosRate)row.Tag).RateName + "”的金额比例应在0~100之间，笔数应大于0");
					hasError = true;
				}
				totalRate += item.AmtRate;
				items.Add(item);
			}
			if (!hasError && items.Count <= 0)
			{
				this.errorProvider1.SetError(this.dgvItems, "请至少选择一个费率");
				hasError = true;
			}
			else if (!hasError && totalRate != 100m)
			{
				this.errorProvider1.SetError(this.dgvItems, "所选费率的金额比例合计为" + totalRate.ToString("0.##") + "%，应为100%");
				hasError = true;
			}
			if (hasError)
			{
				return;
			}
			ComboFeeRecord combo = null;
			bool isNew = this.Data == null;
			if (isNew)
			{
				combo = new ComboFeeRecord();
				combo.ComboID = BLLCommon.CreateGUID(IDCate.ComboID);
				combo.USID = Current.USID;
			}
			else
			{
				// Re-reads the stored row so that fields this dialog does not edit keep their
				// saved values.
				combo = DALHelper.Select<ComboFeeRecord>(Current.CreateDataBase(), this.Data.ComboID);
				if (combo == null)
				{
					combo = this.Data;
				}
			}
			combo.ComboName = comboName;
			combo.ComboLevel = (int)this.nudComboLevel.Value;
			combo.FeeRate = this.nudFeeRate.Value;
			combo.IsActive = this.cbIsActive.Checked ? 1 : 0;
			Transaction tran = null;
			try
			{
				tran = new Transaction(Current.CreateDataBase());
				tran.BeginTransaction();
				// A false result from writing the combo skips the items and goes to the rollback
				// below.
				bool result = isNew ? DALHelper.Insert<ComboFeeRecord>(tran, combo) : DALHelper.Update<ComboFeeRecord>(tran, combo);
				if (result)
				{
					// The items are replaced as a whole: the old ones go and the chosen ones are
					// written again.
					DALBase<ComboItem> dal = new DALBase<ComboItem>(tran);
					QueryItemCollection query = new QueryItemCollection();
					query.Add(ComboItem.TableDataField.ComboID, Operator.Equal, combo.ComboID);
					dal.DeleteDynamic(query);
					foreach (ComboItem item in items)
					{
						item.ComboID = combo.ComboID;
						// The first failed insert stops the loop, and the rollback also undoes the
						// combo write and the delete.
						if (!dal.Insert(item))
						{
							result = false;
							break;
						}
					}
				}
				if (!result)
				{
					tran.Rollback();
					Alert.MsgBox("保存提示", "保存失败，请重试！", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return;
				}
				tran.Commit();
			}
			catch (Exception ex)
			{
				// Nothing to roll back when the transaction never began.
				if (tran != null && tran.CurrentTransaction != null)
				{
					tran.Rollback();
				}
				Alert.MsgBox("保存提示", "保存失败，请重试！" + ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			finally
			{
				if (tran != null)
				{
					tran.Dispose();
				}
			}
			// Data changes only after a commit, so a failed save leaves the caller's object as it
			// was.
			this.Data = combo;
			// Uses a separate engine, because the transaction has already been disposed.
			using (DatabaseEngine databaseEngine = Current.CreateDataBase())
			{
				Current.LoadKD006List(databaseEngine);
			}
			Alert.MsgBox("保存提示", "保存成功！", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			this.DialogResult = DialogResult.OK;
			base.Close();
		}

		/// <summary>
		/// One row per active rate, plus any rate the combo already uses; the combo's items are
		/// ticked with their share and count.
		/// </summary>
		private void frmAddCombo_Load(object sender, EventArgs e)
		{
			// Maps RateID to the combo's saved item so each rate row can be pre-filled.
			Dictionary<string, ComboItem> used = new Dictionary<string, ComboItem>();
			if (this.Data != null)
			{
				this.Text = "修改套餐";
				this.txtComboName.Text = this.Data.ComboName;
				// Setting Value outside Minimum..Maximum throws, so stored values are clamped
				// first; a level of 150 shows as 99.
				this.nudComboLevel.Value = Math.Max(this.nudComboLevel.Minimum, Math.Min(this.nudComboLevel.Maximum, this.Data.ComboLevel));
				this.nudFeeRate.Value = Math.Max(this.nudFeeRate.Minimum, Math.Min(this.nudFeeRate.Maximum, this.Data.FeeRate));
				this.cbIsActive.Checked = this.Data.IsActive > 0;
				foreach (ComboItem item in Current.GetKD008ByComboID(this.Data.ComboID))
				{
					used[item.RateID] = item;
				}
			}
			if (Current.KD007List != null)
			{
				foreach (PosRate rate in Current.KD007List)
				{
					ComboItem item = null;
					used.TryGetValue(rate.RateID, out item);
					// An inactive rate is still listed when the combo uses it, so editing does not
					// drop it without notice.
					if (rate.IsActive <= 0 && item == null)
					{
						continue;
					}
					// The cell values follow the column order: select, name, fee text, share,
					// count.
					int index = this.dgvItems.Rows.Add(item != null, rate.RateName, ShowText.GetPosFeeName(rate.POSFeeRate, rate.MinAmt, rate.MaxAmt), (item != null) ? item.AmtRate.ToString("0.##") : string.Empty, (item != null) ? item.MaxCount.ToString() : string.Empty);
					// The OK handler gets the rate from this Tag, so it does not matter how the
					// rows are ordered.
					this.dgvItems.Rows[index].Tag = rate;
				}
			}
			this.txtComboName.Focus();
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
		/// Designer layout. Level runs up to 99 and the fee rate up to 100 with two decimals; Load
		/// clamps against these limits. The grid forbids adding or deleting rows, so every row
		/// keeps its rate Tag.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new global::System.ComponentModel.Container();
			this.groupBox1 = new global::System.Windows.Forms.GroupBox();
			this.groupBox2 = new global::System.Windows.Forms.GroupBox();
			this.txtComboName = new global::MELLANIA.KaBaoWin.MELLANIATxtBox();
			this.nudComboLevel = new global::System.Windows.Forms.NumericUpDown();
			this.nudFeeRate = new global::System.Windows.Forms.NumericUpDown();
			this.cbIsActive = new global::System.Windows.Forms.CheckBox();
			this.dgvItems = new global::System.Windows.Forms.DataGridView();
			this.colSelect = new global::System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.colRateName = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colFeeName = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colAmtRate = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colMaxCount = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.label1 = new global::System.Windows.Forms.Label();
			this.label2 = new global::System.Windows.Forms.Label();
			this.label3 = new global::System.Windows.Forms.Label();
			this.okCancelButton1 = new global::MELLANIA.KaBaoWin.OKCancelButton();
			this.errorProvider1 = new global::System.Windows.Forms.ErrorProvider(this.components);
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)this.nudComboLevel).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)this.nudFeeRate).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)this.dgvItems).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)this.errorProvider1).BeginInit();
			base.SuspendLayout();
			this.groupBox1.Controls.Add(this.txtComboName);
			this.groupBox1.Controls.Add(this.nudComboLevel);
			this.groupBox1.Controls.Add(this.nudFeeRate);
			this.groupBox1.Controls.Add(this.cbIsActive);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Location = new global::System.Drawing.Point(15, 16);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new global::System.Drawing.Size(605, 100);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "套餐资料";
			this.label1.AutoSize = true;
			this.label1.Location = new global::System.Drawing.Point(35, 32);
			this.label1.Name = "label1";
			this.label1.Size = new global::System.Drawing.Size(65, 12);
			this.label1.Text = "套餐名称：";
			this.txtComboName.Location = new global::System.Drawing.Point(106, 24);
			this.txtComboName.Name = "txtComboName";
			this.txtComboName.Size = new global::System.Drawing.Size(300, 26);
			this.txtComboName.TabIndex = 0;
			this.label2.AutoSize = true;
			this.label2.Location = new global::System.Drawing.Point(35, 66);
			this.label2.Name = "label2";
			this.label2.Size = new global::System.Drawing.Size(65, 12);
			this.label2.Text = "套餐级别：";
			this.nudComboLevel.Location = new global::System.Drawing.Point(106, 62);
			this.nudComboLevel.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
			this.nudComboLevel.Name = "nudComboLevel";
			this.nudComboLevel.Size = new global::System.Drawing.Size(80, 21);
			this.nudComboLevel.TabIndex = 1;
			this.label3.AutoSize = true;
			this.label3.Location = new global::System.Drawing.Point(210, 66);
			this.label3.Name = "label3";
			this.label3.Size = new global::System.Drawing.Size(101, 12);
			this.label3.Text = "收费比例（%）：";
			this.nudFeeRate.DecimalPlaces = 2;
			this.nudFeeRate.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
			this.nudFeeRate.Location = new global::System.Drawing.Point(316, 62);
			this.nudFeeRate.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
			this.nudFeeRate.Name = "nudFeeRate";
			this.nudFeeRate.Size = new global::System.Drawing.Size(90, 21);
			this.nudFeeRate.TabIndex = 2;
			this.cbIsActive.AutoSize = true;
			this.cbIsActive.Checked = true;
			this.cbIsActive.CheckState = global::System.Windows.Forms.CheckState.Checked;
			this.cbIsActive.Location = new global::System.Drawing.Point(440, 64);
			this.cbIsActive.Name = "cbIsActive";
			this.cbIsActive.Size = new global::System.Drawing.Size(48, 16);
			this.cbIsActive.TabIndex = 3;
			this.cbIsActive.Text = "启用";
			this.cbIsActive.UseVisualStyleBackColor = true;
			this.groupBox2.Controls.Add(this.dgvItems);
			this.groupBox2.Location = new global::System.Drawing.Point(15, 126);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Padding = new global::System.Windows.Forms.Padding(8);
			this.groupBox2.Size = new global::System.Drawing.Size(605, 260);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "套餐的费率参数（勾选费率，金额比例合计100%，笔数为每天最多刷卡笔数）";
			this.dgvItems.AllowUserToAddRows = false;
			this.dgvItems.AllowUserToDeleteRows = false;
			this.dgvItems.AllowUserToResizeRows = false;
			this.dgvItems.BackgroundColor = global::System.Drawing.Color.White;
			this.dgvItems.Columns.AddRange(new global::System.Windows.Forms.DataGridViewColumn[]
			{
				this.colSelect,
				this.colRateName,
				this.colFeeName,
				this.colAmtRate,
				this.colMaxCount
			});
			this.dgvItems.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.dgvItems.Name = "dgvItems";
			this.dgvItems.RowHeadersVisible = false;
			this.dgvItems.TabIndex = 0;
			this.colSelect.HeaderText = "选用";
			this.colSelect.Name = "colSelect";
			this.colSelect.Width = 40;
			this.colRateName.HeaderText = "费率名称";
			this.colRateName.Name = "colRateName";
			this.colRateName.ReadOnly = true;
			this.colRateName.Width = 140;
			this.colFeeName.HeaderText = "收费方式";
			this.colFeeName.Name = "colFeeName";
			this.colFeeName.ReadOnly = true;
			this.colFeeName.AutoSizeMode = global::System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.colAmtRate.HeaderText = "金额比例(%)";
			this.colAmtRate.Name = "colAmtRate";
			this.colAmtRate.Width = 90;
			this.colMaxCount.HeaderText = "笔数";
			this.colMaxCount.Name = "colMaxCount";
			this.colMaxCount.Width = 70;
			this.okCancelButton1.CancelButtonText = "取消(&C)";
			this.okCancelButton1.Location = new global::System.Drawing.Point(320, 397);
			this.okCancelButton1.Name = "okCancelButton1";
			this.okCancelButton1.OKButtonText = "确定(&S)";
			this.okCancelButton1.Size = new global::System.Drawing.Size(300, 30);
			this.okCancelButton1.TabIndex = 2;
			this.okCancelButton1.OKClick += new global::System.EventHandler(this.okCancelButton1_OKClick);
			this.okCancelButton1.CancelClick += new global::System.EventHandler(this.okCancelButton1_CancelClick);
			this.errorProvider1.ContainerControl = this;
			base.AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new global::System.Drawing.Size(640, 437);
			base.Controls.Add(this.okCancelButton1);
			base.Controls.Add(this.groupBox2);
			base.Controls.Add(this.groupBox1);
			this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			base.Name = "frmAddCombo";
			this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "添加套餐";
			base.Load += new global::System.EventHandler(this.frmAddCombo_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			((global::System.ComponentModel.ISupportInitialize)this.nudComboLevel).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.nudFeeRate).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.dgvItems).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.errorProvider1).EndInit();
			base.ResumeLayout(false);
		}

		private GroupBox groupBox1;

		private GroupBox groupBox2;

		private Label label1;

		private Label label2;

		private Label label3;

		private MELLANIATxtBox txtComboName;

		private NumericUpDown nudComboLevel;

		private NumericUpDown nudFeeRate;

		private CheckBox cbIsActive;

		private DataGridView dgvItems;

		private DataGridViewCheckBoxColumn colSelect;

		private DataGridViewTextBoxColumn colRateName;

		private DataGridViewTextBoxColumn colFeeName;

		private DataGridViewTextBoxColumn colAmtRate;

		private DataGridViewTextBoxColumn colMaxCount;

		private OKCancelButton okCancelButton1;

		private ErrorProvider errorProvider1;

		/// <summary>
		/// Backing field for Data; null means create.
		/// </summary>
		private ComboFeeRecord data;

		/// <summary>
		/// Holds errorProvider1, which is released in Dispose.
		/// </summary>
		private IContainer components = null;
	}
}
