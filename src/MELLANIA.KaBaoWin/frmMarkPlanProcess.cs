/*
 * Every change of customer, card or amount rebuilds the rate table through ShowRateList. That call
 * also writes PlanTotalAmt, PlanCount and PlanAmt onto the ComboRate objects in rateList, which
 * MarkPlan later reads, so OK runs ShowRateList again just before planning. MarkPlan walks the
 * days up to the payment day and NewPlan builds each row. CardInfo, CustomerInfo,
 * CurrentPlanAmount and DataList are set only on a successful OK.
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
	/// Plan maker: the user picks a customer, a card and the amount to repay; on OK the plan rows
	/// (repayments into the card and swipes taking the money back out at the merchants of the
	/// card's combo rates) are made and handed back in DataList. Nothing is saved here.
	/// </summary>
	public class frmMarkPlanProcess : frmBase
	{
		public frmMarkPlanProcess()
		{
			this.InitializeComponent();
			base.InitDialog();
			base.AcceptButton = this.okCancelButton1.OKButton;
			base.CancelButton = this.okCancelButton1.CancelButton;
		}

		/// <summary>
		/// 规划的银行卡
		/// </summary>
		public KaCardRecord CardInfo
		{
			get
			{
				return this.cardInfo;
			}
			set
			{
				this.cardInfo = value;
			}
		}

		/// <summary>
		/// 规划的客户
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
		/// 规划总金额
		/// </summary>
		public decimal CurrentPlanAmount
		{
			get
			{
				return this.currentPlanAmount;
			}
			set
			{
				this.currentPlanAmount = value;
			}
		}

		/// <summary>
		/// 生成的规划记录
		/// </summary>
		public List<TransferPlan> DataList
		{
			get
			{
				return this.dataList;
			}
			set
			{
				this.dataList = value;
			}
		}

		/// <summary>
		/// Reloads the chosen card's combo rates and shows each rate's share of the amount: its
		/// AmtRate share (PlanTotalAmt), split into PlanCount swipes of about PlanAmt that fit every
		/// merchant of the rate (the smallest MaxAmt and the largest MinAmt of them). Shares are cut
		/// from the running total, so they add up to the amount when the AmtRates add up to 100.
		/// </summary>
		private void ShowRateList()
		{
			// With no card found, the rate list is empty and both labels are blank, so the table
			// stays empty.
			KaCardRecord card = Current.GetKD002ByKID(this.ucSelectCard1.Value);
			this.rateList = card == null ? new List<ComboRate>() : BLLAcc.GetComboRateListByList(card.ServiceCombo);
			this.lblCombo.Text = card == null ? string.Empty : Current.GetComboName(card.ServiceCombo);
			DateTime payDate = card == null ? DateTime.Now.Date : BLLCommon.GetLastPayDate(DateTime.Now.Date, card.PayDay);
			// Days count both ends: a payment day three days after today shows 4 days.
			this.lblPayDate.Text = card == null ? string.Empty : BLLCommon.DateToString(payDate) + "（可规划 " + ((payDate - DateTime.Now.Date).Days + 1).ToString() + " 天）";
			decimal amount = this.nudPlanAmount.Value;
			decimal totalRate = 0m;
			decimal totalAmt = 0m;
			this.ucLV.Items.Clear();
			for (int i = 0; i < this.rateList.Count; i++)
			{
				ComboRate item = this.rateList[i];
				totalRate += item.AmtRate;
				// Amount 1000 with AmtRates 33.33, 33.33 and 33.34 gives running totals 333.30,
				// 666.60 and 1000.00, and so shares of 333.30, 333.30 and 333.40.
				decimal nextAmt = Math.Round(amount * totalRate / 100m, 2);
				item.PlanTotalAmt = nextAmt - totalAmt;
				totalAmt = nextAmt;
				List<PosTerminal> posList = Current.GetPOSListByRateID(item.RateID);
				decimal maxAmt = 0m;
				decimal minAmt = 0m;
				foreach (PosTerminal pos in posList)
				{
					// A MaxAmt of 0 counts as no upper limit, so maxAmt keeps the smallest
					// positive MaxAmt and stays 0 when none is set. minAmt keeps the largest
					// MinAmt, where 0 means no lower limit.
					if (pos.MaxAmt > 0m && (maxAmt == 0m || pos.MaxAmt < maxAmt))
					{
						maxAmt = pos.MaxAmt;
					}
					if (pos.MinAmt > minAmt)
					{
						minAmt = pos.MinAmt;
					}
				}
				item.PlanCount = 0;
				// A rate with no merchants, a zero share or a share below the largest MinAmt gets
				// no swipes.
				if (posList.Count > 0 && item.PlanTotalAmt > 0m && item.PlanTotalAmt >= minAmt)
				{
					// A share of 2500 with maxAmt 1000 gives Ceiling(2.5) = 3 swipes of about
					// 833.33; with no maxAmt the share is a single swipe.
					item.PlanCount = maxAmt > 0m ? (int)Math.Ceiling(item.PlanTotalAmt / maxAmt) : 1;
					if (minAmt > 0m && item.PlanTotalAmt / item.PlanCount < minAmt)
					{
						// With minAmt 900, 2500 / 3 = 833.33 is too small, so the count becomes
						// Floor(2.78) = 2, which the next check drops to 0 because 1250 is above
						// 1000. Floor is at least 1 here, since the share is at least minAmt.
						item.PlanCount = (int)Math.Floor(item.PlanTotalAmt / minAmt);
					}
					// No count fits both bounds: the share stays unplanned.
					if (maxAmt > 0m && item.PlanTotalAmt / item.PlanCount > maxAmt)
					{
						item.PlanCount = 0;
					}
				}
				// Shown only: MarkPlan works out each swipe from PlanTotalAmt, not from this
				// rounded value.
				item.PlanAmt = item.PlanCount > 0 ? Math.Round(item.PlanTotalAmt / item.PlanCount, 2) : 0m;

				ListViewItem lvi = new ListViewItem((i + 1).ToString());
				lvi.SubItems.Add(item.RateName);
				lvi.SubItems.Add(ShowText.GetPosFeeName(item.POSFeeRate, item.MinAmt, item.MaxAmt));
				lvi.SubItems.Add(ShowText.ShowRate(item.AmtRate));
				lvi.SubItems.Add(item.MaxCount.ToString());
				lvi.SubItems.Add(posList.Count.ToString());
				lvi.SubItems.Add(BLLCommon.MoneyToString(item.PlanTotalAmt));
				lvi.SubItems.Add(BLLCommon.MoneyToString(item.PlanAmt));
				lvi.SubItems.Add(item.PlanCount.ToString());
				lvi = BLLCommon.SetListViewItemStyle(i + 1, lvi);
				lvi.Tag = item;
				this.ucLV.Items.Add(lvi);
			}
		}

		/// <summary>
		/// Makes the plan, day by day from today to the card's payment day. Each day, every rate
		/// takes up to MaxCount of its swipes; a swipe goes to the rate's merchants in turn, at
		/// least the merchant's SpaceMin hours (as frmPOSManage shows it) after the card's previous row and inside its hours
		/// (MinHH to MaxHH); a merchant that is closed by then is skipped, and with none left the
		/// rate waits for the next day. The day's swipes are preceded by one repayment of their sum
		/// at the day's start (the earliest MinHH, or now for today). Swipes that find no day stay
		/// unplanned, and the caller shows what the repayments fall short of the amount.
		/// </summary>
		private List<TransferPlan> MarkPlan(KaCardRecord card)
		{
			List<TransferPlan> list = new List<TransferPlan>();
			DateTime now = DateTime.Now;
			DateTime payDate = BLLCommon.GetLastPayDate(now.Date, card.PayDay);
			int minHH = 24;
			int todo = 0;
			// done counts the swipes each rate has placed across all days, and turn is the
			// merchant each rate tries first, so its merchants are used in rotation.
			int[] done = new int[this.rateList.Count];
			int[] turn = new int[this.rateList.Count];
			for (int i = 0; i < this.rateList.Count; i++)
			{
				todo += this.rateList[i].PlanCount;
				foreach (PosTerminal pos in Current.GetPOSListByRateID(this.rateList[i].RateID))
				{
					minHH = Math.Min(minHH, pos.MinHH);
				}
			}
			// Stops once every planned swipe is placed or the payment day has passed.
			for (DateTime day = now.Date; day <= payDate && todo > 0; day = day.AddDays(1))
			{
				DateTime start = day.AddHours(minHH);
				if (start < now)
				{
					// Today's start is the next whole minute: 14:37:25 becomes 14:38:00.
					start = new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, 0).AddMinutes(1);
				}
				// One cursor serves all rates of the day, so each swipe is measured from the day's
				// previous row, whatever rate that row came from.
				DateTime cursor = start;
				decimal dayAmt = 0m;
				List<TransferPlan> daySwipes = new List<TransferPlan>();
				for (int i = 0; i < this.rateList.Count; i++)
				{
					ComboRate item = this.rateList[i];
					List<PosTerminal> posList = Current.GetPOSListByRateID(item.RateID);
					PosRate rate = Current.GetKD007ByRateID(item.RateID);
					// A rate places at most MaxCount swipes a day, and never more than its
					// PlanCount in all.
					for (int k = 0; k < item.MaxCount && done[i] < item.PlanCount; k++)
					{
						PosTerminal pos = null;
						DateTime time = cursor;
						for (int j = 0; j < posList.Count && pos == null; j++)
						{
							PosTerminal p = posList[(turn[i] + j) % posList.Count];
							// With the cursor at 09:00 and SpaceMin 2, the time is 11:00; a MinHH
							// of 12 moves it to 12:00, and a MaxHH of 12 or less skips the
							// merchant, since the time must be before MaxHH.
							time = cursor.AddHours(p.SpaceMin);
							if (time < day.AddHours(p.MinHH))
							{
								time = day.AddHours(p.MinHH);
							}
							if (time < day.AddHours(p.MaxHH))
							{
								pos = p;
								// The rate's next swipe tries the merchant after the chosen one
								// first: with 3 merchants, turn 2 and the first one tried chosen,
								// turn becomes 0.
								turn[i] = (turn[i] + j + 1) % posList.Count;
							}
						}
						if (pos == null)
						{
							// No merchant fits before closing, so this rate's remaining swipes
							// wait for later days.
							break;
						}
						// The share is cut from the running total, so the swipes add up to it.
						decimal amt = Math.Round(item.PlanTotalAmt * (done[i] + 1) / item.PlanCount, 2) - Math.Round(item.PlanTotalAmt * done[i] / item.PlanCount, 2);
						daySwipes.Add(this.NewPlan(card, TransCate.POS, time, amt, pos, rate));
						dayAmt += amt;
						done[i]++;
						todo--;
						cursor = time;
					}
				}
				if (daySwipes.Count > 0)
				{
					// One repayment for the sum of the day's swipes, timed at start, is listed
					// ahead of them.
					list.Add(this.NewPlan(card, TransCate.Pay, start, dayAmt, null, null));
					list.AddRange(daySwipes);
				}
			}
			return list;
		}

		/// <summary>
		/// One waiting plan row of the card: a repayment (no merchant) or a swipe with its fee.
		/// </summary>
		private TransferPlan NewPlan(KaCardRecord card, TransCate cate, DateTime time, decimal amt, PosTerminal pos, PosRate rate)
		{
			TransferPlan plan = new TransferPlan();
			plan.TPID = BLLCommon.CreateGUID(IDCate.TransPlanID);
			plan.USID = Current.USID;
			plan.UID = Current.UID;
			plan.CID = card.CID;
			plan.KID = card.KID;
			plan.POID = pos == null ? string.Empty : pos.POID;
			plan.Cate = (int)cate;
			// A repayment fills PlanInpAmt and a swipe fills PlanOutAmt; the other stays 0.
			plan.PlanInpAmt = cate == TransCate.Pay ? amt : 0m;
			plan.PlanOutAmt = cate == TransCate.POS ? amt : 0m;
			plan.PlanTime = time;
			plan.RateID = rate == null ? string.Empty : rate.RateID;
			// Only a swipe carries a fee, which BLLAcc.GetFeeAmt works out from the amount and the
			// merchant rate; MinFee and MaxFee are copied from that rate.
			plan.PosFee = rate == null ? 0m : BLLAcc.GetFeeAmt(amt, rate);
			plan.MinFee = rate == null ? 0m : rate.MinAmt;
			plan.MaxFee = rate == null ? 0m : rate.MaxAmt;
			plan.TransState = (int)TransState.Waiting;
			plan.IsClearing = (int)ClearingState.Waiting;
			plan.CreateDate = DateTime.Now;
			plan.Notes = string.Empty;
			plan.Estate = 0;
			return plan;
		}

		private void frmMarkPlanProcess_Load(object sender, EventArgs e)
		{
			this.ucSelectCustomer1.BindData(false);
			this.ucSelectCard1.BindData(false, this.ucSelectCustomer1.Value);
			this.ShowRateList();
		}

		private void ucSelectCustomer1_SelectedValueChanged(object sender, EventArgs e)
		{
			this.ucSelectCard1.BindData(false, this.ucSelectCustomer1.Value);
			this.ShowRateList();
		}

		private void ucSelectCard1_SelectedValueChanged(object sender, EventArgs e)
		{
			this.ShowRateList();
		}

		private void nudPlanAmount_ValueChanged(object sender, EventArgs e)
		{
			this.ShowRateList();
		}

		/// <summary>
		/// Validates the choice, makes the plan and closes with OK only when it has rows.
		/// </summary>
		private void okCancelButton1_OKClick(object sender, EventArgs e)
		{
			this.errorProvider1.Clear();
			bool hasError = false;
			CustomerRecord customer = Current.GetKD001ByCID(this.ucSelectCustomer1.Value);
			KaCardRecord card = Current.GetKD002ByKID(this.ucSelectCard1.Value);
			if (customer == null)
			{
				this.errorProvider1.SetError(this.ucSelectCustomer1, "请选择“客户名称”");
				hasError = true;
			}
			if (card == null)
			{
				this.errorProvider1.SetError(this.ucSelectCard1, "请选择“银行卡”");
				hasError = true;
			}
			if (this.nudPlanAmount.Value <= 0m)
			{
				this.errorProvider1.SetError(this.nudPlanAmount, "请输入“还款金额”");
				hasError = true;
			}
			if (hasError)
			{
				return;
			}
			// Recomputed so that the plan fields MarkPlan reads match the current customer, card
			// and amount.
			this.ShowRateList();
			if (this.rateList.Count <= 0)
			{
				Alert.MsgBox("当前银行卡的套餐没有刷卡费率，请先为银行卡设置套餐！", MessageBoxIcon.Asterisk);
				return;
			}
			List<TransferPlan> list = this.MarkPlan(card);
			if (list.Count <= 0)
			{
				Alert.MsgBox("到最后还款日前排不下任何刷卡交易，请检查套餐费率下的POS商户！", MessageBoxIcon.Asterisk);
				return;
			}
			// Set only here, so after Cancel or a failed OK these properties keep their earlier
			// values.
			this.CardInfo = card;
			this.CustomerInfo = customer;
			this.CurrentPlanAmount = this.nudPlanAmount.Value;
			this.DataList = list;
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
			this.components = new global::System.ComponentModel.Container();
			this.groupBox1 = new global::System.Windows.Forms.GroupBox();
			this.ucSelectCustomer1 = new global::MELLANIA.KaBaoWin.ucSelectCustomer();
			this.ucSelectCard1 = new global::MELLANIA.KaBaoWin.ucSelectCard();
			this.nudPlanAmount = new global::System.Windows.Forms.NumericUpDown();
			this.lblCombo = new global::System.Windows.Forms.Label();
			this.lblPayDate = new global::System.Windows.Forms.Label();
			this.label5 = new global::System.Windows.Forms.Label();
			this.label4 = new global::System.Windows.Forms.Label();
			this.label3 = new global::System.Windows.Forms.Label();
			this.label2 = new global::System.Windows.Forms.Label();
			this.label1 = new global::System.Windows.Forms.Label();
			this.groupBox2 = new global::System.Windows.Forms.GroupBox();
			this.ucLV = new global::MELLANIA.KaBaoWin.ucListView();
			this.columnHeader1 = new global::System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new global::System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new global::System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new global::System.Windows.Forms.ColumnHeader();
			this.columnHeader5 = new global::System.Windows.Forms.ColumnHeader();
			this.columnHeader6 = new global::System.Windows.Forms.ColumnHeader();
			this.columnHeader7 = new global::System.Windows.Forms.ColumnHeader();
			this.columnHeader8 = new global::System.Windows.Forms.ColumnHeader();
			this.columnHeader9 = new global::System.Windows.Forms.ColumnHeader();
			this.okCancelButton1 = new global::MELLANIA.KaBaoWin.OKCancelButton();
			this.errorProvider1 = new global::System.Windows.Forms.ErrorProvider(this.components);
			this.groupBox1.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)this.nudPlanAmount).BeginInit();
			this.groupBox2.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)this.errorProvider1).BeginInit();
			base.SuspendLayout();
			this.groupBox1.Controls.Add(this.ucSelectCustomer1);
			this.groupBox1.Controls.Add(this.ucSelectCard1);
			this.groupBox1.Controls.Add(this.nudPlanAmount);
			this.groupBox1.Controls.Add(this.lblCombo);
			this.groupBox1.Controls.Add(this.lblPayDate);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Location = new global::System.Drawing.Point(15, 16);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new global::System.Drawing.Size(735, 112);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "规划设置";
			this.ucSelectCustomer1.Location = new global::System.Drawing.Point(106, 22);
			this.ucSelectCustomer1.Name = "ucSelectCustomer1";
			this.ucSelectCustomer1.Size = new global::System.Drawing.Size(200, 22);
			this.ucSelectCustomer1.TabIndex = 0;
			this.ucSelectCustomer1.SelectedValueChanged += new global::System.EventHandler(this.ucSelectCustomer1_SelectedValueChanged);
			this.ucSelectCard1.Location = new global::System.Drawing.Point(450, 22);
			this.ucSelectCard1.Name = "ucSelectCard1";
			this.ucSelectCard1.Size = new global::System.Drawing.Size(240, 22);
			this.ucSelectCard1.TabIndex = 1;
			this.ucSelectCard1.SelectedValueChanged += new global::System.EventHandler(this.ucSelectCard1_SelectedValueChanged);
			this.nudPlanAmount.DecimalPlaces = 2;
			this.nudPlanAmount.Font = new global::System.Drawing.Font("宋体", 12f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 134);
			this.nudPlanAmount.Increment = new decimal(new int[] { 1000, 0, 0, 0 });
			this.nudPlanAmount.Location = new global::System.Drawing.Point(106, 52);
			this.nudPlanAmount.Maximum = new decimal(new int[] { 10000000, 0, 0, 0 });
			this.nudPlanAmount.Name = "nudPlanAmount";
			this.nudPlanAmount.Size = new global::System.Drawing.Size(200, 26);
			this.nudPlanAmount.TabIndex = 2;
			this.nudPlanAmount.ValueChanged += new global::System.EventHandler(this.nudPlanAmount_ValueChanged);
			this.lblCombo.AutoSize = true;
			this.lblCombo.Location = new global::System.Drawing.Point(450, 58);
			this.lblCombo.Name = "lblCombo";
			this.lblCombo.Size = new global::System.Drawing.Size(0, 12);
			this.lblCombo.TabIndex = 20;
			this.lblPayDate.AutoSize = true;
			this.lblPayDate.Location = new global::System.Drawing.Point(106, 88);
			this.lblPayDate.Name = "lblPayDate";
			this.lblPayDate.Size = new global::System.Drawing.Size(0, 12);
			this.lblPayDate.TabIndex = 21;
			this.label5.AutoSize = true;
			this.label5.Location = new global::System.Drawing.Point(23, 88);
			this.label5.Name = "label5";
			this.label5.Size = new global::System.Drawing.Size(77, 12);
			this.label5.TabIndex = 4;
			this.label5.Text = "最后还款日：";
			this.label4.AutoSize = true;
			this.label4.Location = new global::System.Drawing.Point(379, 58);
			this.label4.Name = "label4";
			this.label4.Size = new global::System.Drawing.Size(65, 12);
			this.label4.TabIndex = 3;
			this.label4.Text = "服务套餐：";
			this.label3.AutoSize = true;
			this.label3.Location = new global::System.Drawing.Point(35, 58);
			this.label3.Name = "label3";
			this.label3.Size = new global::System.Drawing.Size(65, 12);
			this.label3.TabIndex = 2;
			this.label3.Text = "还款金额：";
			this.label2.AutoSize = true;
			this.label2.Location = new global::System.Drawing.Point(391, 27);
			this.label2.Name = "label2";
			this.label2.Size = new global::System.Drawing.Size(53, 12);
			this.label2.TabIndex = 1;
			this.label2.Text = "银行卡：";
			this.label1.AutoSize = true;
			this.label1.Location = new global::System.Drawing.Point(35, 27);
			this.label1.Name = "label1";
			this.label1.Size = new global::System.Drawing.Size(65, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "客户名称：";
			this.groupBox2.Controls.Add(this.ucLV);
			this.groupBox2.Location = new global::System.Drawing.Point(15, 136);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new global::System.Drawing.Size(735, 220);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "套餐费率分配";
			this.ucLV.Columns.AddRange(new global::System.Windows.Forms.ColumnHeader[]
			{
				this.columnHeader1,
				this.columnHeader2,
				this.columnHeader3,
				this.columnHeader4,
				this.columnHeader5,
				this.columnHeader6,
				this.columnHeader7,
				this.columnHeader8,
				this.columnHeader9
			});
			this.ucLV.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.ucLV.FullRowSelect = true;
			this.ucLV.HideSelection = false;
			this.ucLV.MultiSelect = false;
			this.ucLV.Name = "ucLV";
			this.ucLV.TabIndex = 0;
			this.ucLV.UseCompatibleStateImageBehavior = false;
			this.ucLV.View = global::System.Windows.Forms.View.Details;
			this.columnHeader1.Text = "序号";
			this.columnHeader1.Width = 40;
			this.columnHeader2.Text = "费率名称";
			this.columnHeader2.Width = 80;
			this.columnHeader3.Text = "刷卡费率";
			this.columnHeader3.Width = 250;
			this.columnHeader4.Text = "分配比例";
			this.columnHeader4.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Right;
			this.columnHeader4.Width = 60;
			this.columnHeader5.Text = "笔数/日";
			this.columnHeader5.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Right;
			this.columnHeader5.Width = 55;
			this.columnHeader6.Text = "商户数";
			this.columnHeader6.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Right;
			this.columnHeader6.Width = 50;
			this.columnHeader7.Text = "分配金额";
			this.columnHeader7.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Right;
			this.columnHeader7.Width = 75;
			this.columnHeader8.Text = "每笔金额";
			this.columnHeader8.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Right;
			this.columnHeader8.Width = 70;
			this.columnHeader9.Text = "笔数";
			this.columnHeader9.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Right;
			this.columnHeader9.Width = 45;
			this.okCancelButton1.CancelButtonText = "取消(&C)";
			this.okCancelButton1.Location = new global::System.Drawing.Point(450, 366);
			this.okCancelButton1.Name = "okCancelButton1";
			this.okCancelButton1.OKButtonText = "生成规划(&S)";
			this.okCancelButton1.Size = new global::System.Drawing.Size(300, 30);
			this.okCancelButton1.TabIndex = 2;
			this.okCancelButton1.OKClick += new global::System.EventHandler(this.okCancelButton1_OKClick);
			this.okCancelButton1.CancelClick += new global::System.EventHandler(this.okCancelButton1_CancelClick);
			this.errorProvider1.ContainerControl = this;
			base.AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new global::System.Drawing.Size(765, 406);
			base.Controls.Add(this.okCancelButton1);
			base.Controls.Add(this.groupBox2);
			base.Controls.Add(this.groupBox1);
			this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			base.Name = "frmMarkPlanProcess";
			this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "交易规划设置";
			base.Load += new global::System.EventHandler(this.frmMarkPlanProcess_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((global::System.ComponentModel.ISupportInitialize)this.nudPlanAmount).EndInit();
			this.groupBox2.ResumeLayout(false);
			((global::System.ComponentModel.ISupportInitialize)this.errorProvider1).EndInit();
			base.ResumeLayout(false);
		}

		private GroupBox groupBox1;

		private GroupBox groupBox2;

		private Label label1;

		private Label label2;

		private Label label3;

		private Label label4;

		private Label label5;

		private Label lblCombo;

		private Label lblPayDate;

		private ucSelectCustomer ucSelectCustomer1;

		private ucSelectCard ucSelectCard1;

		private NumericUpDown nudPlanAmount;

		private ucListView ucLV;

		private ColumnHeader columnHeader1;

		private ColumnHeader columnHeader2;

		private ColumnHeader columnHeader3;

		private ColumnHeader columnHeader4;

		private ColumnHeader columnHeader5;

		private ColumnHeader columnHeader6;

		private ColumnHeader columnHeader7;

		private ColumnHeader columnHeader8;

		private ColumnHeader columnHeader9;

		private OKCancelButton okCancelButton1;

		private ErrorProvider errorProvider1;

		/// <summary>
		/// The chosen card's combo rates, replaced on every ShowRateList call; MarkPlan reads the
		/// plan fields written onto them.
		/// </summary>
		private List<ComboRate> rateList = new List<ComboRate>();

		private KaCardRecord cardInfo;

		private CustomerRecord customerInfo;

		private decimal currentPlanAmount;

		private List<TransferPlan> dataList;

		private IContainer components = null;
	}
}
