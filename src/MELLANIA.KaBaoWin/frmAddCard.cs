/*
 * Shows a dialog for adding or editing one KaCardRecord bank card. The caller sets CID, may set
 * CName for display, and sets Data to edit an existing card; Load then copies Data into the
 * controls. On OK, required fields are checked through errorProvider1. A record is then built new
 * or reloaded by KID, every field is copied from the controls, and it is inserted or updated
 * inside one DatabaseEngine scope. On success the saved record is stored back in Data and the
 * dialog closes with DialogResult.OK, so the caller can read it.
 */
namespace MELLANIA.KaBaoWin
{
    using MELLANIA.Framework;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class frmAddCard : frmBase
    {
        private GroupBox groupBox1;
        private Label label4;
        private Label label3;
        private Label label2;
        private Label label1;
        private MELLANIATxtBox txtKaAsName;
        private MELLANIATxtBox txtNotes;
        private MELLANIATxtBox txtCardNO;
        private OKCancelButton okCancelButton1;
        private ErrorProvider errorProvider1;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label label10;
        private Label lblCName;
        private ucSelectBank ucSelectBank1;
        private NumericUpDown nudInitAmt;
        private NumericUpDown nudAmt;
        private ucSelectDay ucSDAccDay;
        private CheckBox cbIsActive;
        private MELLANIATxtBox txtBindMobile;
        private Label label5;
        private MELLANIATxtBox txtEBankPwd;
        private Label label12;
        private MELLANIATxtBox txtEBankUserName;
        private Label label11;
        private MELLANIATxtBox txtQueryPwd;
        private Label label13;
        private MELLANIATxtBox txtTransPwd;
        private Label label14;
        private NumericUpDown nudTempAmt;
        private Label label15;
        private Label label16;
        private DateTimePicker dtpTempAmtEndDate;
        private DateTimePicker dtpReceiveCardDate;
        private Label label17;
        private Label label18;
        private Label label19;
        private Label label20;
        private NumericUpDown nudCurrnetAmt;
        private NumericUpDown nudKeepAmt;
        private Label label21;
        private Label label22;
        private Label label23;
        private NumericUpDown nudCurrentPeriodPayAmt;
        private CheckBox cbIsUDun;
        private ucSelectFeeBase sfbFeeBaseCate;
        private ucSelectFeeCate sfcFeeCate;
        private NumericUpDown nudFeeBaseAmt;
        private Label lblFeeBaseAmt;
        private NumericUpDown nudFeeAccDay;
        private ucSelectCombo ucSelectCombo1;
        private ucSelectDay ucSelectLastPay;
        /// <summary>
        /// Owning customer ID, written only into newly created cards; an edited card keeps the CID
        /// it already had.
        /// </summary>
        private string customerId;
        /// <summary>
        /// Null means add mode and non-null means edit mode; after a successful save it is replaced
        /// by the record that was written.
        /// </summary>
        private KaCardRecord cardData;
        private IContainer components = null;

        public frmAddCard()
        {
            this.InitializeComponent();
            this.InitDialog();
            // Binding the composite control's buttons lets Enter trigger OK and Esc trigger
            // Cancel.
            base.AcceptButton = this.okCancelButton1.OKButton;
            base.CancelButton = this.okCancelButton1.CancelButton;
            this.txtKaAsName.Focus();
        }

        private void frmAddCard_Load(object sender, EventArgs e)
        {
            // In add mode nothing is copied, so the controls keep the defaults set in
            // InitializeComponent.
            if (this.Data != null)
            {
                KaCardRecord data = this.Data;
                this.txtCardNO.Text = data.CardNO;
                this.txtKaAsName.Text = data.KaAsName;
                this.txtNotes.Text = data.Notes;
                this.ucSDAccDay.Value = data.AccDay;
                this.ucSelectLastPay.Value = data.PayDay;
                // NumericUpDown throws ArgumentOutOfRangeException outside its Minimum/Maximum, so
                // stored amounts must lie within 0 to 1,000,000 for the form to load.
                this.nudAmt.Value = data.Amt;
                this.nudInitAmt.Value = data.InitAmt;
                // Only a stored 1 shows as checked; any other value shows unchecked, and saving
                // writes back 1 or 0.
                this.cbIsActive.Checked = data.KaState == 1;
                this.ucSelectBank1.Value = data.BankID;
                this.sfbFeeBaseCate.Value = data.FeeBaseCate;
                this.sfcFeeCate.Value = data.FeeCate;
                this.txtBindMobile.Text = data.BindMobile;
                this.txtEBankPwd.Text = data.EBankPwd;
                this.txtEBankUserName.Text = data.EBankUserName;
                this.txtQueryPwd.Text = data.QueryPwd;
                this.txtTransPwd.Text = data.TransPwd;
                this.dtpReceiveCardDate.Value = data.ReceiveCardDate;
                this.dtpTempAmtEndDate.Value = data.TempAmtEndDate;
                this.nudCurrentPeriodPayAmt.Value = data.CurrentPeriodPayAmt;
                this.nudCurrnetAmt.Value = data.CurrnetAmt;
                this.nudFeeBaseAmt.Value = data.FeeBaseAmt;
                this.nudKeepAmt.Value = data.KeepAmt;
                this.nudTempAmt.Value = data.TempAmt;
                this.cbIsUDun.Checked = data.IsUDun == 1;
                this.ucSelectCombo1.Value = data.ServiceCombo;
            }
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.okCancelButton1 = new OKCancelButton();
            this.groupBox1 = new GroupBox();
            this.ucSelectLastPay = new ucSelectDay();
            this.ucSelectCombo1 = new ucSelectCombo();
            this.nudFeeAccDay = new NumericUpDown();
            this.nudFeeBaseAmt = new NumericUpDown();
            this.lblFeeBaseAmt = new Label();
            this.sfcFeeCate = new ucSelectFeeCate();
            this.sfbFeeBaseCate = new ucSelectFeeBase();
            this.cbIsUDun = new CheckBox();
            this.nudCurrentPeriodPayAmt = new NumericUpDown();
            this.label23 = new Label();
            this.nudCurrnetAmt = new NumericUpDown();
            this.nudKeepAmt = new NumericUpDown();
            this.label21 = new Label();
            this.label22 = new Label();
            this.label20 = new Label();
            this.label19 = new Label();
            this.label18 = new Label();
            this.dtpReceiveCardDate = new DateTimePicker();
            this.label17 = new Label();
            this.dtpTempAmtEndDate = new DateTimePicker();
            this.label16 = new Label();
            this.nudTempAmt = new NumericUpDown();
            this.label15 = new Label();
            this.txtQueryPwd = new MELLANIATxtBox();
            this.label13 = new Label();
            this.txtTransPwd = new MELLANIATxtBox();
            this.label14 = new Label();
            this.txtEBankPwd = new MELLANIATxtBox();
            this.label12 = new Label();
            this.txtEBankUserName = new MELLANIATxtBox();
            this.label11 = new Label();
            this.txtBindMobile = new MELLANIATxtBox();
            this.label5 = new Label();
            this.cbIsActive = new CheckBox();
            this.ucSDAccDay = new ucSelectDay();
            this.nudInitAmt = new NumericUpDown();
            this.nudAmt = new NumericUpDown();
            this.ucSelectBank1 = new ucSelectBank();
            this.lblCName = new Label();
            this.label10 = new Label();
            this.label8 = new Label();
            this.label9 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.txtNotes = new MELLANIATxtBox();
            this.txtCardNO = new MELLANIATxtBox();
            this.txtKaAsName = new MELLANIATxtBox();
            this.label4 = new Label();
            this.label3 = new Label();
            this.label2 = new Label();
            this.label1 = new Label();
            this.errorProvider1 = new ErrorProvider(this.components);
            this.groupBox1.SuspendLayout();
            this.nudFeeAccDay.BeginInit();
            this.nudFeeBaseAmt.BeginInit();
            this.nudCurrentPeriodPayAmt.BeginInit();
            this.nudCurrnetAmt.BeginInit();
            this.nudKeepAmt.BeginInit();
            this.nudTempAmt.BeginInit();
            this.nudInitAmt.BeginInit();
            this.nudAmt.BeginInit();
            ((ISupportInitialize) this.errorProvider1).BeginInit();
            base.SuspendLayout();
            this.okCancelButton1.CancelButtonText = "取消(&C)";
            this.okCancelButton1.Location = new Point(562, 401);
            this.okCancelButton1.Name = "okCancelButton1";
            this.okCancelButton1.OKButtonText = "确定(&S)";
            this.okCancelButton1.Size = new Size(300, 30);
            this.okCancelButton1.TabIndex = 25;
            this.okCancelButton1.OKClick += new EventHandler(this.okCancelButton1_OKClick);
            this.okCancelButton1.CancelClick += new EventHandler(this.okCancelButton1_CancelClick);
            this.groupBox1.Controls.Add(this.ucSelectLastPay);
            this.groupBox1.Controls.Add(this.ucSelectCombo1);
            this.groupBox1.Controls.Add(this.nudFeeAccDay);
            this.groupBox1.Controls.Add(this.nudFeeBaseAmt);
            this.groupBox1.Controls.Add(this.lblFeeBaseAmt);
            this.groupBox1.Controls.Add(this.sfcFeeCate);
            this.groupBox1.Controls.Add(this.sfbFeeBaseCate);
            this.groupBox1.Controls.Add(this.cbIsUDun);
            this.groupBox1.Controls.Add(this.nudCurrentPeriodPayAmt);
            this.groupBox1.Controls.Add(this.label23);
            this.groupBox1.Controls.Add(this.nudCurrnetAmt);
            this.groupBox1.Controls.Add(this.nudKeepAmt);
            this.groupBox1.Controls.Add(this.label21);
            this.groupBox1.Controls.Add(this.label22);
            this.groupBox1.Controls.Add(this.label20);
            this.groupBox1.Controls.Add(this.label19);
            this.groupBox1.Controls.Add(this.label18);
            this.groupBox1.Controls.Add(this.dtpReceiveCardDate);
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Controls.Add(this.dtpTempAmtEndDate);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.nudTempAmt);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.txtQueryPwd);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.txtTransPwd);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.txtEBankPwd);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.txtEBankUserName);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.txtBindMobile);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.cbIsActive);
            this.groupBox1.Controls.Add(this.ucSDAccDay);
            this.groupBox1.Controls.Add(this.nudInitAmt);
            this.groupBox1.Controls.Add(this.nudAmt);
            this.groupBox1.Controls.Add(this.ucSelectBank1);
            this.groupBox1.Controls.Add(this.lblCName);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.txtNotes);
            this.groupBox1.Controls.Add(this.txtCardNO);
            this.groupBox1.Controls.Add(this.txtKaAsName);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new Point(15, 16);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(852, 369);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "银行卡基本资料";
            this.ucSelectLastPay.Location = new Point(723, 201);
            this.ucSelectLastPay.Name = "ucSelectLastPay";
            this.ucSelectLastPay.Size = new Size(114, 22);
            this.ucSelectLastPay.TabIndex = 56;
            this.ucSelectLastPay.Value = 1;
            this.ucSelectCombo1.Location = new Point(105, 227);
            this.ucSelectCombo1.Name = "ucSelectCombo1";
            this.ucSelectCombo1.Size = new Size(118, 22);
            this.ucSelectCombo1.TabIndex = 18;
            this.ucSelectCombo1.Value = "";
            this.nudFeeAccDay.Maximum = new decimal(new int[] { 60, 0, 0, 0 });
            this.nudFeeAccDay.Location = new Point(723, 261);
            this.nudFeeAccDay.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudFeeAccDay.Name = "nudFeeAccDay";
            this.nudFeeAccDay.Size = new Size(112, 21);
            this.nudFeeAccDay.TabIndex = 17;
            this.nudFeeAccDay.Value = new decimal(new int[] { 20, 0, 0, 0 });
            this.nudFeeAccDay.Visible = false;
            this.nudFeeBaseAmt.DecimalPlaces = 2;
            this.nudFeeBaseAmt.Increment = new decimal(new int[] { 100, 0, 0, 0 });
            this.nudFeeBaseAmt.Location = new Point(312, 254);
            this.nudFeeBaseAmt.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.nudFeeBaseAmt.Name = "nudFeeBaseAmt";
            this.nudFeeBaseAmt.Size = new Size(114, 21);
            this.nudFeeBaseAmt.TabIndex = 20;
            this.nudFeeBaseAmt.Visible = false;
            this.lblFeeBaseAmt.AutoSize = true;
            this.lblFeeBaseAmt.Location = new Point(227, 261);
            this.lblFeeBaseAmt.Name = "lblFeeBaseAmt";
            this.lblFeeBaseAmt.Size = new Size(89, 12);
            this.lblFeeBaseAmt.TabIndex = 55;
            this.lblFeeBaseAmt.Text = "收费基数金额：";
            this.lblFeeBaseAmt.Visible = false;
            this.sfcFeeCate.Location = new Point(518, 227);
            this.sfcFeeCate.Name = "sfcFeeCate";
            this.sfcFeeCate.Size = new Size(114, 22);
            this.sfcFeeCate.TabIndex = 21;
            this.sfcFeeCate.Value = 1;
            this.sfbFeeBaseCate.Location = new Point(312, 227);
            this.sfbFeeBaseCate.Name = "sfbFeeBaseCate";
            this.sfbFeeBaseCate.Size = new Size(114, 22);
            this.sfbFeeBaseCate.TabIndex = 19;
            this.sfbFeeBaseCate.Value = 1;
            this.sfbFeeBaseCate.SelectedValueChanged += new EventHandler(this.sfbFeeBaseCate_SelectedValueChanged);
            this.cbIsUDun.AutoSize = true;
            this.cbIsUDun.Location = new Point(723, 153);
            this.cbIsUDun.Name = "cbIsUDun";
            this.cbIsUDun.Size = new Size(54, 16);
            this.cbIsUDun.TabIndex = 9;
            this.cbIsUDun.Text = "有U盾";
            this.cbIsUDun.UseVisualStyleBackColor = true;
            this.nudCurrentPeriodPayAmt.DecimalPlaces = 2;
            this.nudCurrentPeriodPayAmt.Increment = new decimal(new int[] { 100, 0, 0, 0 });
            this.nudCurrentPeriodPayAmt.Location = new Point(723, 175);
            this.nudCurrentPeriodPayAmt.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.nudCurrentPeriodPayAmt.Name = "nudCurrentPeriodPayAmt";
            this.nudCurrentPeriodPayAmt.Size = new Size(114, 21);
            this.nudCurrentPeriodPayAmt.TabIndex = 13;
            this.label23.AutoSize = true;
            this.label23.Location = new Point(639, 181);
            this.label23.Name = "label23";
            this.label23.Size = new Size(89, 12);
            this.label23.TabIndex = 50;
            this.label23.Text = "本期应还金额：";
            this.nudCurrnetAmt.DecimalPlaces = 2;
            this.nudCurrnetAmt.Increment = new decimal(new int[] { 100, 0, 0, 0 });
            this.nudCurrnetAmt.Location = new Point(518, 175);
            this.nudCurrnetAmt.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.nudCurrnetAmt.Name = "nudCurrnetAmt";
            this.nudCurrnetAmt.Size = new Size(114, 21);
            this.nudCurrnetAmt.TabIndex = 12;
            this.nudKeepAmt.DecimalPlaces = 2;
            this.nudKeepAmt.Increment = new decimal(new int[] { 100, 0, 0, 0 });
            this.nudKeepAmt.Location = new Point(724, 228);
            this.nudKeepAmt.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.nudKeepAmt.Name = "nudKeepAmt";
            this.nudKeepAmt.Size = new Size(112, 21);
            this.nudKeepAmt.TabIndex = 22;
            this.label21.AutoSize = true;
            this.label21.Location = new Point(457, 180);
            this.label21.Name = "label21";
            this.label21.Size = new Size(65, 12);
            this.label21.TabIndex = 47;
            this.label21.Text = "当前余额：";
            this.label22.AutoSize = true;
            this.label22.Location = new Point(663, 235);
            this.label22.Name = "label22";
            this.label22.Size = new Size(65, 12);
            this.label22.TabIndex = 46;
            this.label22.Text = "保留金额：";
            this.label20.AutoSize = true;
            this.label20.Location = new Point(457, 234);
            this.label20.Name = "label20";
            this.label20.Size = new Size(65, 12);
            this.label20.TabIndex = 45;
            this.label20.Text = "收费方式：";
            this.label19.AutoSize = true;
            this.label19.Location = new Point(250, 233);
            this.label19.Name = "label19";
            this.label19.Size = new Size(65, 12);
            this.label19.TabIndex = 44;
            this.label19.Text = "收费基数：";
            this.label18.AutoSize = true;
            this.label18.Location = new Point(45, 232);
            this.label18.Name = "label18";
            this.label18.Size = new Size(65, 12);
            this.label18.TabIndex = 43;
            this.label18.Text = "服务套餐：";
            this.dtpReceiveCardDate.Location = new Point(518, 148);
            this.dtpReceiveCardDate.Name = "dtpReceiveCardDate";
            this.dtpReceiveCardDate.Size = new Size(114, 21);
            this.dtpReceiveCardDate.TabIndex = 8;
            this.label17.AutoSize = true;
            this.label17.Location = new Point(457, 153);
            this.label17.Name = "label17";
            this.label17.Size = new Size(65, 12);
            this.label17.TabIndex = 41;
            this.label17.Text = "收卡日期：";
            this.dtpTempAmtEndDate.Location = new Point(312, 202);
            this.dtpTempAmtEndDate.Name = "dtpTempAmtEndDate";
            this.dtpTempAmtEndDate.Size = new Size(114, 21);
            this.dtpTempAmtEndDate.TabIndex = 15;
            this.label16.AutoSize = true;
            this.label16.Location = new Point(227, 206);
            this.label16.Name = "label16";
            this.label16.Size = new Size(89, 12);
            this.label16.TabIndex = 39;
            this.label16.Text = "临时额度期限：";
            this.nudTempAmt.DecimalPlaces = 2;
            this.nudTempAmt.Increment = new decimal(new int[] { 100, 0, 0, 0 });
            this.nudTempAmt.Location = new Point(106, 202);
            this.nudTempAmt.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.nudTempAmt.Name = "nudTempAmt";
            this.nudTempAmt.Size = new Size(117, 21);
            this.nudTempAmt.TabIndex = 14;
            this.label15.AutoSize = true;
            this.label15.Location = new Point(45, 208);
            this.label15.Name = "label15";
            this.label15.Size = new Size(65, 12);
            this.label15.TabIndex = 37;
            this.label15.Text = "临时额度：";
            this.txtQueryPwd.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.txtQueryPwd.Location = new Point(312, 143);
            this.txtQueryPwd.Name = "txtQueryPwd";
            this.txtQueryPwd.Size = new Size(114, 26);
            this.txtQueryPwd.TabIndex = 7;
            this.label13.AutoSize = true;
            this.label13.Location = new Point(251, 154);
            this.label13.Name = "label13";
            this.label13.Size = new Size(65, 12);
            this.label13.TabIndex = 35;
            this.label13.Text = "查询密码：";
            this.txtTransPwd.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.txtTransPwd.Location = new Point(107, 143);
            this.txtTransPwd.Name = "txtTransPwd";
            this.txtTransPwd.Size = new Size(116, 26);
            this.txtTransPwd.TabIndex = 6;
            this.label14.AutoSize = true;
            this.label14.Location = new Point(45, 155);
            this.label14.Name = "label14";
            this.label14.Size = new Size(65, 12);
            this.label14.TabIndex = 33;
            this.label14.Text = "交易密码：";
            this.txtEBankPwd.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.txtEBankPwd.Location = new Point(517, 111);
            this.txtEBankPwd.Name = "txtEBankPwd";
            this.txtEBankPwd.Size = new Size(320, 26);
            this.txtEBankPwd.TabIndex = 5;
            this.label12.AutoSize = true;
            this.label12.Location = new Point(457, 122);
            this.label12.Name = "label12";
            this.label12.Size = new Size(65, 12);
            this.label12.TabIndex = 31;
            this.label12.Text = "网银密码：";
            this.txtEBankUserName.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.txtEBankUserName.Location = new Point(106, 111);
            this.txtEBankUserName.Name = "txtEBankUserName";
            this.txtEBankUserName.Size = new Size(320, 26);
            this.txtEBankUserName.TabIndex = 4;
            this.label11.AutoSize = true;
            this.label11.Location = new Point(33, 123);
            this.label11.Name = "label11";
            this.label11.Size = new Size(77, 12);
            this.label11.TabIndex = 29;
            this.label11.Text = "网银用户名：";
            this.txtBindMobile.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.txtBindMobile.Location = new Point(517, 79);
            this.txtBindMobile.Name = "txtBindMobile";
            this.txtBindMobile.Size = new Size(320, 26);
            this.txtBindMobile.TabIndex = 3;
            this.label5.AutoSize = true;
            this.label5.Location = new Point(457, 89);
            this.label5.Name = "label5";
            this.label5.Size = new Size(65, 12);
            this.label5.TabIndex = 27;
            this.label5.Text = "绑定手机：";
            this.cbIsActive.AutoSize = true;
            this.cbIsActive.Location = new Point(107, 259);
            this.cbIsActive.Name = "cbIsActive";
            this.cbIsActive.Size = new Size(48, 16);
            this.cbIsActive.TabIndex = 23;
            this.cbIsActive.Text = "启用";
            this.cbIsActive.UseVisualStyleBackColor = true;
            this.ucSDAccDay.Location = new Point(518, 201);
            this.ucSDAccDay.Name = "ucSDAccDay";
            this.ucSDAccDay.Size = new Size(114, 22);
            this.ucSDAccDay.TabIndex = 16;
            this.ucSDAccDay.Value = 1;
            this.nudInitAmt.DecimalPlaces = 2;
            this.nudInitAmt.Increment = new decimal(new int[] { 100, 0, 0, 0 });
            this.nudInitAmt.Location = new Point(312, 175);
            this.nudInitAmt.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.nudInitAmt.Name = "nudInitAmt";
            this.nudInitAmt.Size = new Size(114, 21);
            this.nudInitAmt.TabIndex = 11;
            this.nudAmt.DecimalPlaces = 2;
            this.nudAmt.Increment = new decimal(new int[] { 100, 0, 0, 0 });
            this.nudAmt.Location = new Point(106, 175);
            this.nudAmt.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.nudAmt.Name = "nudAmt";
            this.nudAmt.Size = new Size(117, 21);
            this.nudAmt.TabIndex = 10;
            this.ucSelectBank1.Location = new Point(518, 51);
            this.ucSelectBank1.Name = "ucSelectBank1";
            this.ucSelectBank1.Size = new Size(319, 22);
            this.ucSelectBank1.TabIndex = 1;
            this.ucSelectBank1.Value = 102;
            this.lblCName.AutoSize = true;
            this.lblCName.Location = new Point(104, 24);
            this.lblCName.Name = "lblCName";
            this.lblCName.Size = new Size(0, 12);
            this.lblCName.TabIndex = 20;
            this.label10.AutoSize = true;
            this.label10.Location = new Point(45, 25);
            this.label10.Name = "label10";
            this.label10.Size = new Size(65, 12);
            this.label10.TabIndex = 19;
            this.label10.Text = "所属客户：";
            this.label8.AutoSize = true;
            this.label8.Location = new Point(651, 208);
            this.label8.Name = "label8";
            this.label8.Size = new Size(77, 12);
            this.label8.TabIndex = 18;
            this.label8.Text = "最后还款日：";
            this.label9.AutoSize = true;
            this.label9.Location = new Point(445, 206);
            this.label9.Name = "label9";
            this.label9.Size = new Size(77, 12);
            this.label9.TabIndex = 17;
            this.label9.Text = "每月账单日：";
            this.label6.AutoSize = true;
            this.label6.Location = new Point(251, 184);
            this.label6.Name = "label6";
            this.label6.Size = new Size(65, 12);
            this.label6.TabIndex = 16;
            this.label6.Text = "起始金额：";
            this.label7.AutoSize = true;
            this.label7.Location = new Point(45, 182);
            this.label7.Name = "label7";
            this.label7.Size = new Size(65, 12);
            this.label7.TabIndex = 15;
            this.label7.Text = "固定额度：";
            this.txtNotes.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.txtNotes.Location = new Point(105, 289);
            this.txtNotes.Multiline = true;
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.Size = new Size(730, 62);
            this.txtNotes.TabIndex = 24;
            this.txtCardNO.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.txtCardNO.Location = new Point(105, 79);
            this.txtCardNO.Name = "txtCardNO";
            this.txtCardNO.Size = new Size(320, 26);
            this.txtCardNO.TabIndex = 2;
            this.txtKaAsName.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.txtKaAsName.Location = new Point(106, 47);
            this.txtKaAsName.Name = "txtKaAsName";
            this.txtKaAsName.Size = new Size(319, 26);
            this.txtKaAsName.TabIndex = 0;
            this.label4.AutoSize = true;
            this.label4.Location = new Point(45, 291);
            this.label4.Name = "label4";
            this.label4.Size = new Size(65, 12);
            this.label4.TabIndex = 3;
            this.label4.Text = "备注说明：";
            this.label3.AutoSize = true;
            this.label3.Location = new Point(457, 57);
            this.label3.Name = "label3";
            this.label3.Size = new Size(65, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "所属银行：";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(45, 91);
            this.label2.Name = "label2";
            this.label2.Size = new Size(65, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "银行卡号：";
            this.label1.AutoSize = true;
            this.label1.Location = new Point(33, 55);
            this.label1.Name = "label1";
            this.label1.Size = new Size(77, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "银行卡名称：";
            this.errorProvider1.ContainerControl = this;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(889, 442);
            base.Controls.Add(this.okCancelButton1);
            base.Controls.Add(this.groupBox1);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "frmAddCard";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "添加银行卡";
            base.Load += new EventHandler(this.frmAddCard_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.nudFeeAccDay.EndInit();
            this.nudFeeBaseAmt.EndInit();
            this.nudCurrentPeriodPayAmt.EndInit();
            this.nudCurrnetAmt.EndInit();
            this.nudKeepAmt.EndInit();
            this.nudTempAmt.EndInit();
            this.nudInitAmt.EndInit();
            this.nudAmt.EndInit();
            ((ISupportInitialize) this.errorProvider1).EndInit();
            base.ResumeLayout(false);
        }

        private void okCancelButton1_CancelClick(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
            base.Close();
        }

        /// <summary>
        /// Validates input, builds or reloads the record, copies the controls into it and inserts
        /// or updates it.
        /// </summary>
        private void okCancelButton1_OKClick(object sender, EventArgs e)
        {
            // Clears markers left by an earlier attempt so only current problems are flagged.
            this.errorProvider1.Clear();
            bool hasError = false;
            if (string.IsNullOrEmpty(this.txtKaAsName.Text))
            {
                this.errorProvider1.SetError(this.txtKaAsName, "请输入“银行卡名称”");
                hasError = true;
            }
            if (string.IsNullOrEmpty(this.txtCardNO.Text))
            {
                this.errorProvider1.SetError(this.txtCardNO, "请输入“银行卡号”，部份卡号也行。");
                hasError = true;
            }
            // The day pickers report 0 or less when nothing is chosen.
            if (this.ucSDAccDay.Value <= 0)
            {
                this.errorProvider1.SetError(this.ucSDAccDay, "请选择“账单日”");
                hasError = true;
            }
            if (this.ucSelectLastPay.Value <= 0)
            {
                this.errorProvider1.SetError(this.ucSelectLastPay, "请选择“最后还款日”");
                hasError = true;
            }
            // This prompt runs even when earlier checks failed. No abandons the click; Yes
            // continues, but saving still needs hasError false. For example, with amount 0 and an
            // empty name, Yes leaves the name marked and saves nothing.
            if ((this.nudAmt.Value <= 0M) && (Alert.MsgBox("卡片额度确认", "您当前要保存的银行卡额度为 0 元，是否确定要保存？", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No))
            {
                return;
            }
            if (!hasError)
            {
                using (DatabaseEngine engine = Current.CreateDataBase())
                {
                    KaCardRecord card = null;
                    bool result = false;
                    // result first serves as the insert flag: true means a brand-new card needing
                    // Insert.
                    if (this.Data == null)
                    {
                        card = new KaCardRecord();
                        card.CreateDate = DateTime.Now;
                        card.Estate = 0;
                        card.UID = Current.UID;
                        card.KaState = 1;
                        card.USID = Current.USID;
                        card.CID = this.CID;
                        card.KID = BLLCommon.CreateGUID(IDCate.CustomerID);
                        card.BankName = string.Empty;
                        result = true;
                    }
                    else
                    {
                        // Reloading by KID keeps the stored values of columns this form does not
                        // show.
                        card = DALHelper.Select<KaCardRecord>(engine, this.Data.KID);
                    }
                    // If the row cannot be found, the in-memory Data is used instead; result stays
                    // false, so it still goes down the Update path.
                    if (card == null)
                    {
                        card = this.Data;
                    }
                    // Name and card number are trimmed at both ends, notes only at the end; the
                    // other text fields are saved exactly as typed.
                    card.KaAsName = this.txtKaAsName.Text.Trim();
                    card.CardNO = this.txtCardNO.Text.Trim();
                    card.Amt = this.nudAmt.Value;
                    card.InitAmt = this.nudInitAmt.Value;
                    card.KaState = this.cbIsActive.Checked ? 1 : 0;
                    card.AccDay = this.ucSDAccDay.Value;
                    card.PayDay = this.ucSelectLastPay.Value;
                    // FeeAccDay is derived from the bill day and last pay day through BLLCommon,
                    // not read from the hidden nudFeeAccDay control.
                    card.FeeAccDay = BLLCommon.GetFeeAccDay(card.AccDay, card.PayDay);
                    card.Notes = this.txtNotes.Text.TrimEnd();
                    card.BankID = this.ucSelectBank1.Value;
                    card.UpdateDate = DateTime.Now;
                    card.BindMobile = this.txtBindMobile.Text;
                    card.CurrentPeriodPayAmt = this.nudCurrentPeriodPayAmt.Value;
                    card.CurrnetAmt = this.nudCurrnetAmt.Value;
                    card.EBankPwd = this.txtEBankPwd.Text;
                    card.EBankUserName = this.txtEBankUserName.Text;
                    card.FeeBaseAmt = this.nudFeeBaseAmt.Value;
                    card.FeeBaseCate = this.sfbFeeBaseCate.Value;
                    card.FeeCate = this.sfcFeeCate.Value;
                    card.IsUDun = this.cbIsUDun.Checked ? 1 : 0;
                    card.KeepAmt = this.nudKeepAmt.Value;
                    card.QueryPwd = this.txtQueryPwd.Text;
                    card.ReceiveCardDate = this.dtpReceiveCardDate.Value;
                    card.ServiceCombo = this.ucSelectCombo1.Value;
                    card.TempAmt = this.nudTempAmt.Value;
                    card.TempAmtEndDate = this.dtpTempAmtEndDate.Value;
                    card.TransPwd = this.txtTransPwd.Text;
                    // From here result is reused to hold the outcome of the database call.
                    if (result)
                    {
                        result = DALHelper.Insert<KaCardRecord>(engine, card);
                    }
                    else
                    {
                        result = DALHelper.Update<KaCardRecord>(engine, card);
                    }
                    if (result)
                    {
                        // Data is updated before closing so the caller receives the saved record,
                        // including any generated KID.
                        this.Data = card;
                        Current.ClearKD002List();
                        Alert.MsgBox("保存提示", "保存成功！", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        base.DialogResult = DialogResult.OK;
                        base.Close();
                    }
                    else
                    {
                        // On failure the dialog stays open with the input intact so the user can
                        // retry.
                        Alert.MsgBox("保存提示", "保存失败，请重试！", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
        }

        /// <summary>
        /// Shows the fee base amount editor and its label only when the selected fee base category
        /// is CustomAmt.
        /// </summary>
        private void sfbFeeBaseCate_SelectedValueChanged(object sender, EventArgs e)
        {
            // When hidden, nudFeeBaseAmt still keeps its value, and that value is saved on OK.
            this.nudFeeBaseAmt.Visible = this.sfbFeeBaseCate.Value == (int)FeeBaseCate.CustomAmt;
            this.lblFeeBaseAmt.Visible = this.nudFeeBaseAmt.Visible;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Display-only customer name shown in lblCName; it is not written to the record.
        /// </summary>
        public string CName
        {
            get => 
                this.lblCName.Text;
            set
            {
                this.lblCName.Text = value;
            }
        }

        /// <summary>
        /// Must be set before saving a new card, because it becomes the new record's CID.
        /// </summary>
        public string CID
        {
            get => 
                this.customerId;
            set
            {
                this.customerId = value;
            }
        }

        public KaCardRecord Data
        {
            get => 
                this.cardData;
            set
            {
                this.cardData = value;
            }
        }
    }
}
