/*
 * Checks the three boxes in order and stops at the first one that is empty or does not match,
 * focusing it. It then posts the change and reads the reply as a MELLANIAJosnResult. A connection
 * error shows its message and keeps the dialog open. The wait cursor is shown only while the post
 * runs.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MELLANIA.KaBaoWin
{
	/// <summary>
	/// Changes the signed-in user's password on the server; closes with OK only when the server
	/// accepts the change (frmMain then restarts the program).
	/// </summary>
	public class frmChangePwd : Form
	{
		public frmChangePwd()
		{
			this.InitializeComponent();
			// Enter presses OK and Esc presses Cancel.
			base.AcceptButton = this.btnOK;
			base.CancelButton = this.btnCancel;
		}

		/// <summary>
		/// Posts the user name and the MD5 of the old and new passwords to URL.MarkURL("/api/changepwd/").
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(this.txtOldPwd.Text))
			{
				Alert.ShowError("请输入“原密码”");
				this.txtOldPwd.Focus();
				return;
			}
			if (string.IsNullOrEmpty(this.txtNewPwd.Text))
			{
				Alert.ShowError("请输入“新密码”");
				this.txtNewPwd.Focus();
				return;
			}
			if (string.IsNullOrEmpty(this.txtNewPwd2.Text))
			{
				Alert.ShowError("请输入“确认新密码”");
				this.txtNewPwd2.Focus();
				return;
			}
			if (!this.txtNewPwd.Text.Equals(this.txtNewPwd2.Text))
			{
				Alert.ShowError("两次输入的新密码不一致！");
				this.txtNewPwd2.Focus();
				return;
			}
			// The session is checked only after the input is complete, and it supplies the user
			// name that goes into the post.
			if (Current.UserInfo == null)
			{
				Alert.ShowError("读取用户会话信息失败！请重新启动程序。");
				return;
			}
			// Both passwords go through the same MD5Encrypt that frmLogin uses for the sign-in
			// password, and the user name is URL-encoded for the form body.
			string postData = "username=" + BLLCommon.URLEncode(Current.UserInfo.UserName)
				+ "&oldpassword=" + BLLCommon.MD5Encrypt(this.txtOldPwd.Text)
				+ "&newpassword=" + BLLCommon.MD5Encrypt(this.txtNewPwd.Text);
			MELLANIAJosnResult res;
			this.Cursor = Cursors.WaitCursor;
			try
			{
				res = new MELLANIAJosnResult(Current.Http.PostData(URL.MarkURL("/api/changepwd/"), postData));
			}
			catch (Exception ex)
			{
				Alert.ShowError("连接服务器失败：" + ex.Message);
				return;
			}
			finally
			{
				// Restores the cursor after a successful post and also when the catch returns
				// early.
				this.Cursor = Cursors.Default;
			}
			if (res.Category == InfoCate.Success)
			{
				// The server's message, or a default one, is followed by the restart notice before
				// the dialog closes with OK.
				Alert.ShowInfo((string.IsNullOrEmpty(res.Message) ? "密码修改成功！" : res.Message) + "程序将重新启动，请使用新密码登录。");
				this.DialogResult = DialogResult.OK;
				base.Close();
			}
			else
			{
				// The dialog stays open with its input, so the user can correct it and retry.
				Alert.ShowError(string.IsNullOrEmpty(res.Message) ? "修改密码失败，请重试！" : res.Message);
			}
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			base.Close();
		}

		private void frmChangePwd_Load(object sender, EventArgs e)
		{
			this.txtOldPwd.Focus();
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
			this.txtNewPwd2 = new global::MELLANIA.KaBaoWin.MELLANIATxtBox();
			this.txtNewPwd = new global::MELLANIA.KaBaoWin.MELLANIATxtBox();
			this.txtOldPwd = new global::MELLANIA.KaBaoWin.MELLANIATxtBox();
			this.label3 = new global::System.Windows.Forms.Label();
			this.label2 = new global::System.Windows.Forms.Label();
			this.label1 = new global::System.Windows.Forms.Label();
			this.btnOK = new global::System.Windows.Forms.Button();
			this.btnCancel = new global::System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			base.SuspendLayout();
			this.groupBox1.Controls.Add(this.txtNewPwd2);
			this.groupBox1.Controls.Add(this.txtNewPwd);
			this.groupBox1.Controls.Add(this.txtOldPwd);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Location = new global::System.Drawing.Point(15, 16);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new global::System.Drawing.Size(345, 148);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "修改登录密码";
			this.txtNewPwd2.Font = new global::System.Drawing.Font("宋体", 12f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 134);
			this.txtNewPwd2.Location = new global::System.Drawing.Point(106, 102);
			this.txtNewPwd2.Name = "txtNewPwd2";
			this.txtNewPwd2.PasswordChar = '*';
			this.txtNewPwd2.Size = new global::System.Drawing.Size(220, 26);
			this.txtNewPwd2.TabIndex = 2;
			this.txtNewPwd.Font = new global::System.Drawing.Font("宋体", 12f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 134);
			this.txtNewPwd.Location = new global::System.Drawing.Point(106, 64);
			this.txtNewPwd.Name = "txtNewPwd";
			this.txtNewPwd.PasswordChar = '*';
			this.txtNewPwd.Size = new global::System.Drawing.Size(220, 26);
			this.txtNewPwd.TabIndex = 1;
			this.txtOldPwd.Font = new global::System.Drawing.Font("宋体", 12f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 134);
			this.txtOldPwd.Location = new global::System.Drawing.Point(106, 26);
			this.txtOldPwd.Name = "txtOldPwd";
			this.txtOldPwd.PasswordChar = '*';
			this.txtOldPwd.Size = new global::System.Drawing.Size(220, 26);
			this.txtOldPwd.TabIndex = 0;
			this.label3.AutoSize = true;
			this.label3.Location = new global::System.Drawing.Point(23, 109);
			this.label3.Name = "label3";
			this.label3.Size = new global::System.Drawing.Size(77, 12);
			this.label3.TabIndex = 5;
			this.label3.Text = "确认新密码：";
			this.label2.AutoSize = true;
			this.label2.Location = new global::System.Drawing.Point(47, 71);
			this.label2.Name = "label2";
			this.label2.Size = new global::System.Drawing.Size(53, 12);
			this.label2.TabIndex = 4;
			this.label2.Text = "新密码：";
			this.label1.AutoSize = true;
			this.label1.Location = new global::System.Drawing.Point(47, 33);
			this.label1.Name = "label1";
			this.label1.Size = new global::System.Drawing.Size(53, 12);
			this.label1.TabIndex = 3;
			this.label1.Text = "原密码：";
			this.btnOK.Location = new global::System.Drawing.Point(180, 177);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new global::System.Drawing.Size(85, 27);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "确定";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new global::System.EventHandler(this.btnOK_Click);
			this.btnCancel.Location = new global::System.Drawing.Point(275, 177);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new global::System.Drawing.Size(85, 27);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "取消";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new global::System.EventHandler(this.btnCancel_Click);
			base.AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new global::System.Drawing.Size(375, 218);
			base.Controls.Add(this.btnCancel);
			base.Controls.Add(this.btnOK);
			base.Controls.Add(this.groupBox1);
			this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			base.Name = "frmChangePwd";
			this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "修改登录密码";
			base.Load += new global::System.EventHandler(this.frmChangePwd_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			base.ResumeLayout(false);
		}

		private GroupBox groupBox1;

		private Label label3;

		private Label label2;

		private Label label1;

		private MELLANIATxtBox txtOldPwd;

		private MELLANIATxtBox txtNewPwd;

		private MELLANIATxtBox txtNewPwd2;

		private Button btnOK;

		private Button btnCancel;

		private IContainer components = null;
	}
}
