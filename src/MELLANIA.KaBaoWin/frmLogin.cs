/*
 * Input is checked on the UI thread in order: the trimmed user name, the password, then
 * BLLCommon.IsUserName, and each failure focuses its box. The worker handler then only posts,
 * parses and reports through e.Cate. Exceptions from the post or from parsing the reply become a
 * failed CKResult, so they take the same error path as a refused sign-in. Cancel resets Result to
 * 0 and closes with Cancel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MELLANIA.KaBaoWin
{
	/// <summary>
	/// Sign-in dialog. The user name and the MD5 of the password are posted to URL.APILogin on
	/// an AsyncWinFormProcess worker; the dialog closes with OK and Result 1 only when
	/// Current.SetUserInfoByQueryString accepts the reply.
	/// </summary>
	public class frmLogin : Form
	{
		public frmLogin()
		{
			this.InitializeComponent();
			// Enter starts the sign-in and Esc cancels.
			base.AcceptButton = this.btnLogin;
			base.CancelButton = this.btnCancel;
		}

		/// <summary>
		/// 1 once signed in (set by AsyncWinFormProcess.SetClose), otherwise 0.
		/// </summary>
		public int Result
		{
			get
			{
				return this.result;
			}
			set
			{
				this.result = value;
			}
		}

		/// <summary>
		/// Checks the input on the UI thread, then hands the post to AsyncWinFormProcess, which
		/// disables the controls and shows the loading label while it runs.
		/// </summary>
		private void btnLogin_Click(object sender, EventArgs e)
		{
			// Trimmed before every check and before posting, while the password is used exactly as
			// typed, spaces included.
			string userName = this.txtUserName.Text.Trim();
			if (string.IsNullOrEmpty(userName))
			{
				Alert.ShowError("请输入“用户名”");
				this.txtUserName.Focus();
				return;
			}
			if (string.IsNullOrEmpty(this.txtPassword.Text))
			{
				Alert.ShowError("请输入“密码”");
				this.txtPassword.Focus();
				return;
			}
			if (!BLLCommon.IsUserName(userName))
			{
				Alert.ShowError("“用户名”只能由字母、数字、下划线或汉字组成！");
				this.txtUserName.Focus();
				return;
			}
			// Built here so the worker thread reads no control.
			this.postData = "username=" + BLLCommon.URLEncode(userName) + "&password=" + BLLCommon.MD5Encrypt(this.txtPassword.Text);
			AsyncWinFormProcess process = new AsyncWinFormProcess(this);
			process.LoadingControlName = this.lblLoading.Name;
			process.HttpPostRequest += new AsyncWinFormProcess.AsyncWinFormBeginProcessEventHandler(this.process_HttpPostRequest);
			// The form itself is in the list so SetClose can find it by name.
			process.BeginProcess(new List<Control>
			{
				this.txtUserName,
				this.txtPassword,
				this.btnLogin,
				this.btnCancel,
				this.lblLoading,
				this
			});
		}

		/// <summary>
		/// Runs on the worker thread: Success lets AsyncWinFormProcess close the dialog; on Error
		/// the reason is shown (marshalled to the UI thread) before the controls come back.
		/// </summary>
		private void process_HttpPostRequest(object sender, AsyncWinFormBeginProcessEventArgs e)
		{
			CKResult ck;
			try
			{
				string reply = Current.Http.PostData(URL.APILogin, this.postData);
				ck = Current.SetUserInfoByQueryString(reply);
			}
			catch (Exception ex)
			{
				// Any exception, including one thrown by SetUserInfoByQueryString, is shown with
				// the connection-failure prefix.
				ck = new CKResult(false, "连接服务器失败：" + ex.Message);
			}
			if (ck.Result)
			{
				e.Cate = InfoCate.Success;
				return;
			}
			e.Cate = InfoCate.Error;
			// Worked out before the delegate, so the UI thread only shows a ready string.
			string msg = string.IsNullOrEmpty(ck.ErrorMsg) ? "登录失败，请重试！" : ck.ErrorMsg;
			// Invoke runs the message box on the UI thread that owns the form and waits until it
			// is closed.
			base.Invoke(new MethodInvoker(delegate
			{
				Alert.ShowError(msg);
			}));
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			// Cleared so that a cancelled dialog never reads as signed in.
			this.Result = 0;
			this.DialogResult = DialogResult.Cancel;
			base.Close();
		}

		private void frmLogin_Load(object sender, EventArgs e)
		{
			this.txtUserName.Focus();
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
			this.txtPassword = new global::MELLANIA.KaBaoWin.MELLANIATxtBox();
			this.txtUserName = new global::MELLANIA.KaBaoWin.MELLANIATxtBox();
			this.label2 = new global::System.Windows.Forms.Label();
			this.label1 = new global::System.Windows.Forms.Label();
			this.lblLoading = new global::System.Windows.Forms.Label();
			this.btnLogin = new global::System.Windows.Forms.Button();
			this.btnCancel = new global::System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			base.SuspendLayout();
			this.groupBox1.Controls.Add(this.txtPassword);
			this.groupBox1.Controls.Add(this.txtUserName);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Location = new global::System.Drawing.Point(15, 16);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new global::System.Drawing.Size(345, 110);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "用户登录";
			this.txtPassword.Font = new global::System.Drawing.Font("宋体", 12f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 134);
			this.txtPassword.Location = new global::System.Drawing.Point(82, 64);
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.PasswordChar = '*';
			this.txtPassword.Size = new global::System.Drawing.Size(240, 26);
			this.txtPassword.TabIndex = 1;
			this.txtUserName.Font = new global::System.Drawing.Font("宋体", 12f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 134);
			this.txtUserName.Location = new global::System.Drawing.Point(82, 26);
			this.txtUserName.MaxLength = 32;
			this.txtUserName.Name = "txtUserName";
			this.txtUserName.Size = new global::System.Drawing.Size(240, 26);
			this.txtUserName.TabIndex = 0;
			this.label2.AutoSize = true;
			this.label2.Location = new global::System.Drawing.Point(23, 71);
			this.label2.Name = "label2";
			this.label2.Size = new global::System.Drawing.Size(53, 12);
			this.label2.TabIndex = 3;
			this.label2.Text = "密  码：";
			this.label1.AutoSize = true;
			this.label1.Location = new global::System.Drawing.Point(23, 33);
			this.label1.Name = "label1";
			this.label1.Size = new global::System.Drawing.Size(53, 12);
			this.label1.TabIndex = 2;
			this.label1.Text = "用户名：";
			this.lblLoading.AutoSize = true;
			this.lblLoading.ForeColor = global::System.Drawing.Color.Blue;
			this.lblLoading.Location = new global::System.Drawing.Point(15, 146);
			this.lblLoading.Name = "lblLoading";
			this.lblLoading.Size = new global::System.Drawing.Size(125, 12);
			this.lblLoading.TabIndex = 3;
			this.lblLoading.Text = "正在登录，请稍候……";
			this.lblLoading.Visible = false;
			this.btnLogin.Location = new global::System.Drawing.Point(180, 139);
			this.btnLogin.Name = "btnLogin";
			this.btnLogin.Size = new global::System.Drawing.Size(85, 27);
			this.btnLogin.TabIndex = 1;
			this.btnLogin.Text = "登录";
			this.btnLogin.UseVisualStyleBackColor = true;
			this.btnLogin.Click += new global::System.EventHandler(this.btnLogin_Click);
			this.btnCancel.Location = new global::System.Drawing.Point(275, 139);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new global::System.Drawing.Size(85, 27);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "取消";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new global::System.EventHandler(this.btnCancel_Click);
			base.AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new global::System.Drawing.Size(375, 180);
			base.Controls.Add(this.btnCancel);
			base.Controls.Add(this.btnLogin);
			base.Controls.Add(this.lblLoading);
			base.Controls.Add(this.groupBox1);
			this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			base.Name = "frmLogin";
			this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "魔方卡宝 - 用户登录";
			base.Load += new global::System.EventHandler(this.frmLogin_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			base.ResumeLayout(false);
		}

		private GroupBox groupBox1;

		private Label label2;

		private Label label1;

		private MELLANIATxtBox txtUserName;

		private MELLANIATxtBox txtPassword;

		private Label lblLoading;

		private Button btnLogin;

		private Button btnCancel;

		private int result;

		/// <summary>
		/// The form-encoded body for URL.APILogin, built before the worker starts.
		/// </summary>
		private string postData = string.Empty;

		private IContainer components = null;
	}
}
