/*
 * Dialog for adding a new customer or editing an existing one. A caller leaves Data null to add,
 * or sets it before showing the form to edit; Load copies Data into the controls. OK checks that a
 * name is present and then inserts or updates through DALHelper on one database engine. After a
 * successful save the form calls Current.LoadKD001List on that engine, stores the saved record in
 * Data and closes with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MELLANIA.Framework;

namespace MELLANIA.KaBaoWin
{
	public class frmAddCustomer : frmBase
	{
		/// <summary>
		/// Sets the sex default before Load runs, and maps Enter and Esc to the OK and Cancel
		/// buttons of the composite control.
		/// </summary>
		public frmAddCustomer()
		{
			this.InitializeComponent();
			base.InitDialog();
			this.cbSex.Text = "男";
			base.AcceptButton = this.okCancelButton1.OKButton;
			base.CancelButton = this.okCancelButton1.CancelButton;
		}

		public bool IsAutoSave
		{
			get
			{
				return this.isAutoSave;
			}
			set
			{
				this.isAutoSave = value;
			}
		}

		/// <summary>
		/// Null means add mode. After a successful save it holds the record that was written.
		/// </summary>
		public CustomerRecord Data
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

		private void okCancelButton1_OKClick(object sender, EventArgs e)
		{
			// Errors from an earlier attempt are cleared first; only an empty or whitespace
			// customer name blocks saving.
			this.errorProvider1.Clear();
			bool hasError = false;
			if (string.IsNullOrWhiteSpace(this.txtCName.Text))
			{
				this.errorProvider1.SetError(this.txtCName, "请输入“客户名称”");
				hasError = true;
			}
			if (hasError)
			{
				return;
			}
			using (DatabaseEngine databaseEngine = Current.CreateDataBase())
			{
				CustomerRecord customer = null;
				bool result = false;
				// A new record gets its owner IDs, state zero and a fresh CID here; result then
				// marks it for insert rather than update. Data stays null until the insert
				// succeeds, so a retry after a failed insert inserts again.
				if (this.Data == null)
				{
					customer = new CustomerRecord();
					customer.CreateDate = DateTime.Now;
					customer.Estate = 0;
					customer.UID = Current.UID;
					customer.UserState = 0;
					customer.USID = Current.USID;
					customer.CID = BLLCommon.CreateGUID(IDCate.CustomerID);
					customer.Salesman = string.Empty;
					result = true;
				}
				else
				{
					// Edit mode re-reads the row by CID, so columns the form does not touch keep
					// their stored values.
					customer = DALHelper.Select<CustomerRecord>(databaseEngine, this.Data.CID);
				}
				// If the row is not found, the passed-in object is used and is still sent to
				// Update.
				if (customer == null)
				{
					customer = this.Data;
				}
				// Form values overwrite the record in both modes, and Salesman is set to empty on
				// edits too.
				customer.Sex = this.cbSex.Text;
				customer.CName = this.txtCName.Text.Trim();
				customer.CPhone = this.txtCPhone.Text.Trim();
				customer.IDNumber = this.txtIDNumber.Text.Trim();
				customer.Notes = this.txtNotes.Text;
				customer.Salesman = string.Empty;
				customer.UpdateDate = DateTime.Now;
				if (result)
				{
					result = DALHelper.Insert<CustomerRecord>(databaseEngine, customer);
				}
				else
				{
					result = DALHelper.Update<CustomerRecord>(databaseEngine, customer);
				}
				if (result)
				{
					this.Data = customer;
					// Called before the using block disposes the engine, so the reload uses the
					// same connection.
					Current.LoadKD001List(databaseEngine);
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

		private void frmAddCustomer_Load(object sender, EventArgs e)
		{
			if (this.Data != null)
			{
				this.txtCName.Text = this.Data.CName;
				this.txtCPhone.Text = this.Data.CPhone;
				this.txtIDNumber.Text = this.Data.IDNumber;
				this.txtNotes.Text = this.Data.Notes;
				this.cbSex.Text = this.Data.Sex;
			}
			this.txtCName.Focus();
		}

		/// <summary>
		/// Closes without saving, and Data keeps whatever the caller set.
		/// </summary>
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
		/// Tab order runs name, phone, ID number, sex, notes, then the OK/Cancel control.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new global::System.ComponentModel.Container();
			this.groupBox1 = new global::System.Windows.Forms.GroupBox();
			this.cbSex = new global::System.Windows.Forms.ComboBox();
			this.label5 = new global::System.Windows.Forms.Label();
			this.txtNotes = new global::MELLANIA.KaBaoWin.MELLANIATxtBox();
			this.txtIDNumber = new global::MELLANIA.KaBaoWin.MELLANIATxtBox();
			this.txtCPhone = new global::MELLANIA.KaBaoWin.MELLANIATxtBox();
			this.txtCName = new global::MELLANIA.KaBaoWin.MELLANIATxtBox();
			this.label4 = new global::System.Windows.Forms.Label();
			this.label3 = new global::System.Windows.Forms.Label();
			this.label2 = new global::System.Windows.Forms.Label();
			this.label1 = new global::System.Windows.Forms.Label();
			this.okCancelButton1 = new global::MELLANIA.KaBaoWin.OKCancelButton();
			this.errorProvider1 = new global::System.Windows.Forms.ErrorProvider(this.components);
			this.groupBox1.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)this.errorProvider1).BeginInit();
			base.SuspendLayout();
			this.groupBox1.Controls.Add(this.cbSex);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.txtNotes);
			this.groupBox1.Controls.Add(this.txtIDNumber);
			this.groupBox1.Controls.Add(this.txtCPhone);
			this.groupBox1.Controls.Add(this.txtCName);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Location = new global::System.Drawing.Point(15, 16);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new global::System.Drawing.Size(505, 298);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "基本资料";
			this.cbSex.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbSex.FormattingEnabled = true;
			this.cbSex.Items.AddRange(new object[]
			{
				"男",
				"女"
			});
			this.cbSex.Location = new global::System.Drawing.Point(106, 136);
			this.cbSex.Name = "cbSex";
			this.cbSex.Size = new global::System.Drawing.Size(121, 20);
			this.cbSex.TabIndex = 3;
			this.label5.AutoSize = true;
			this.label5.Location = new global::System.Drawing.Point(59, 139);
			this.label5.Name = "label5";
			this.label5.Size = new global::System.Drawing.Size(41, 12);
			this.label5.TabIndex = 14;
			this.label5.Text = "性别：";
			this.txtNotes.Font = new global::System.Drawing.Font("宋体", 12f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 134);
			this.txtNotes.Location = new global::System.Drawing.Point(106, 168);
			this.txtNotes.Multiline = true;
			this.txtNotes.Name = "txtNotes";
			this.txtNotes.Size = new global::System.Drawing.Size(361, 107);
			this.txtNotes.TabIndex = 4;
			this.txtIDNumber.Font = new global::System.Drawing.Font("宋体", 12f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 134);
			this.txtIDNumber.Location = new global::System.Drawing.Point(106, 98);
			this.txtIDNumber.Name = "txtIDNumber";
			this.txtIDNumber.Size = new global::System.Drawing.Size(361, 26);
			this.txtIDNumber.TabIndex = 2;
			this.txtCPhone.Font = new global::System.Drawing.Font("宋体", 12f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 134);
			this.txtCPhone.Location = new global::System.Drawing.Point(106, 61);
			this.txtCPhone.Name = "txtCPhone";
			this.txtCPhone.Size = new global::System.Drawing.Size(361, 26);
			this.txtCPhone.TabIndex = 1;
			this.txtCName.Font = new global::System.Drawing.Font("宋体", 12f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 134);
			this.txtCName.Location = new global::System.Drawing.Point(106, 24);
			this.txtCName.Name = "txtCName";
			this.txtCName.Size = new global::System.Drawing.Size(361, 26);
			this.txtCName.TabIndex = 0;
			this.label4.AutoSize = true;
			this.label4.Location = new global::System.Drawing.Point(35, 168);
			this.label4.Name = "label4";
			this.label4.Size = new global::System.Drawing.Size(65, 12);
			this.label4.TabIndex = 3;
			this.label4.Text = "备注说明：";
			this.label3.AutoSize = true;
			this.label3.Location = new global::System.Drawing.Point(23, 112);
			this.label3.Name = "label3";
			this.label3.Size = new global::System.Drawing.Size(77, 12);
			this.label3.TabIndex = 2;
			this.label3.Text = "客户证件号：";
			this.label2.AutoSize = true;
			this.label2.Location = new global::System.Drawing.Point(23, 75);
			this.label2.Name = "label2";
			this.label2.Size = new global::System.Drawing.Size(77, 12);
			this.label2.TabIndex = 1;
			this.label2.Text = "客户手机号：";
			this.label1.AutoSize = true;
			this.label1.Location = new global::System.Drawing.Point(35, 38);
			this.label1.Name = "label1";
			this.label1.Size = new global::System.Drawing.Size(65, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "客户名称：";
			this.okCancelButton1.CancelButtonText = "取消(&C)";
			this.okCancelButton1.Location = new global::System.Drawing.Point(220, 327);
			this.okCancelButton1.Name = "okCancelButton1";
			this.okCancelButton1.OKButtonText = "确定(&S)";
			this.okCancelButton1.Size = new global::System.Drawing.Size(300, 30);
			this.okCancelButton1.TabIndex = 5;
			this.okCancelButton1.OKClick += new global::System.EventHandler(this.okCancelButton1_OKClick);
			this.okCancelButton1.CancelClick += new global::System.EventHandler(this.okCancelButton1_CancelClick);
			this.errorProvider1.ContainerControl = this;
			base.AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new global::System.Drawing.Size(535, 367);
			base.Controls.Add(this.okCancelButton1);
			base.Controls.Add(this.groupBox1);
			this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			base.Name = "frmAddCustomer";
			this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "添加客户";
			base.Load += new global::System.EventHandler(this.frmAddCustomer_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((global::System.ComponentModel.ISupportInitialize)this.errorProvider1).EndInit();
			base.ResumeLayout(false);
		}

		private GroupBox groupBox1;

		private Label label4;

		private Label label3;

		private Label label2;

		private Label label1;

		private MELLANIATxtBox txtCName;

		private MELLANIATxtBox txtNotes;

		private MELLANIATxtBox txtIDNumber;

		private MELLANIATxtBox txtCPhone;

		private OKCancelButton okCancelButton1;

		private ErrorProvider errorProvider1;

		private Label label5;

		private ComboBox cbSex;

		private bool isAutoSave;

		private CustomerRecord data;

		private IContainer components = null;
	}
}
