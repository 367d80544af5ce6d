/*
 * The load runs on the UI thread when the dialog is first shown, and ShowMsg repaints the status
 * label between steps. LoadData applies the UTF-8 SQL template when the version row is missing or
 * older than Current.DBVer. It then requires an exact version match and fills six caches, and any
 * exception becomes an error box and a false result. With IsAutoClose set, success closes the
 * dialog at once; otherwise a button that matches the outcome appears.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Windows.Forms;
using MELLANIA.Framework;

namespace MELLANIA.KaBaoWin
{
	/// <summary>
	/// Makes or opens the signed-in user's database data\&lt;USID&gt;.mkd from the template, checks
	/// its version and loads every cache the pages read; ends with OK only when all of that worked.
	/// </summary>
	public class frmLoadData : frmBase
	{
		public frmLoadData()
		{
			this.InitializeComponent();
			base.InitDialog();
		}

		/// <summary>
		/// 加载完成后自动关闭
		/// </summary>
		public bool IsAutoClose
		{
			get
			{
				return this.isAutoClose;
			}
			set
			{
				this.isAutoClose = value;
			}
		}

		/// <summary>
		/// 是否首次使用(数据库由模版新建)
		/// </summary>
		public bool IsFrist
		{
			get
			{
				return this.isFrist;
			}
		}

		/// <summary>
		/// 加载数据
		/// </summary>
		public bool LoadData()
		{
			try
			{
				this.ShowMsg("正在打开数据库...");
				Directory.CreateDirectory(Current.GetDBPath());
				// Tested before the engine is opened, so for a file that did not exist the version
				// table is not even looked for.
				bool isNew = !File.Exists(Current.GetDBPath(Current.USID));
				using (DatabaseEngine engine = Current.CreateDataBase())
				{
					VersionRecord ver = null;
					if (!isNew && Current.IsExistTable(engine, VersionRecord.TableDataField.CurrentTableName))
					{
						ver = Current.GetFristSCD002(engine);
					}
					// A new file, one with no tables or an older version gets the template, which
					// only adds what is missing.
					if (ver == null || ver.Ver < Current.DBVer)
					{
						this.ShowMsg("正在创建数据库...");
						if (!Current.ExecuteSql(engine, File.ReadAllText(Current.GetDBModelPath(), Encoding.UTF8)))
						{
							throw new Exception("创建数据库失败！");
						}
						// True only when there was no version row before the template ran, not for
						// an upgrade.
						this.isFrist = ver == null;
						ver = Current.GetFristSCD002(engine);
					}
					// A version newer than Current.DBVer also fails here.
					if (ver == null || ver.Ver != Current.DBVer)
					{
						throw new Exception("数据库版本不正确！");
					}
					this.ShowMsg("正在加载数据...");
					Current.LoadKD001List(engine);
					Current.LoadKD002List(engine);
					Current.LoadKD003List(engine);
					Current.LoadKD004List(engine);
					Current.LoadKD006List(engine);
					Current.LoadKD007List(engine);
				}
				this.ShowMsg("数据加载完成。");
				return true;
			}
			catch (Exception ex)
			{
				this.ShowMsg("数据加载失败！");
				Alert.ShowError("数据加载失败：" + ex.Message);
				return false;
			}
		}

		private void ShowMsg(string msg)
		{
			this.lblMsg.Text = msg;
			// Refresh paints now, because messages are not pumped while the load holds the UI
			// thread.
			this.lblMsg.Refresh();
		}

		private void frmLoadData_Shown(object sender, EventArgs e)
		{
			this.pbLoading.Visible = true;
			Application.DoEvents();
			bool result = this.LoadData();
			this.pbLoading.Visible = false;
			if (result && this.IsAutoClose)
			{
				this.DialogResult = DialogResult.OK;
				base.Close();
			}
			else
			{
				this.btnOK.Text = result ? "确定(&S)" : "关闭(&C)";
				// When the button is clicked, its DialogResult closes the modal dialog with that
				// result, with no handler needed.
				this.btnOK.DialogResult = result ? DialogResult.OK : DialogResult.Cancel;
				this.btnOK.Visible = true;
			}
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
			this.lblMsg = new global::System.Windows.Forms.Label();
			this.pbLoading = new global::System.Windows.Forms.ProgressBar();
			this.btnOK = new global::System.Windows.Forms.Button();
			base.SuspendLayout();
			this.lblMsg.Location = new global::System.Drawing.Point(20, 20);
			this.lblMsg.Name = "lblMsg";
			this.lblMsg.Size = new global::System.Drawing.Size(360, 20);
			this.lblMsg.TabIndex = 0;
			this.lblMsg.Text = "正在加载数据，请稍候...";
			this.pbLoading.Location = new global::System.Drawing.Point(20, 50);
			this.pbLoading.Name = "pbLoading";
			this.pbLoading.Size = new global::System.Drawing.Size(360, 16);
			this.pbLoading.Style = global::System.Windows.Forms.ProgressBarStyle.Marquee;
			this.pbLoading.TabIndex = 1;
			this.pbLoading.Visible = false;
			this.btnOK.Location = new global::System.Drawing.Point(300, 80);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new global::System.Drawing.Size(80, 26);
			this.btnOK.TabIndex = 2;
			this.btnOK.Visible = false;
			base.AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new global::System.Drawing.Size(400, 120);
			base.Controls.Add(this.btnOK);
			base.Controls.Add(this.pbLoading);
			base.Controls.Add(this.lblMsg);
			this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			base.Name = "frmLoadData";
			this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "加载数据";
			base.Shown += new global::System.EventHandler(this.frmLoadData_Shown);
			base.ResumeLayout(false);
		}

		private Label lblMsg;

		private ProgressBar pbLoading;

		private Button btnOK;

		private bool isAutoClose;

		private bool isFrist;

		private IContainer components = null;
	}
}
