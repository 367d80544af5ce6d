/*
 * Shows one card's planned transactions for a billing period and generates that period's monthly
 * fee bill. Load calls BindData, which reads the card, works out the period into
 * sAccDate/eAccDate, fills the header labels and makes sure a MonthlyFeeSummary row exists for
 * CID, KID and YYYYMM. BindData then hands the period's rows to ShowData, which adds each one
 * through AddItemToListView, sums the amounts and counts rows not in the Succeed state into
 * noNormalCount. btnSetPay_Click refuses to bill while that count is above zero, then recomputes
 * the fee and writes the summary as UnPay. Callers must set CID, CName, KID and YYYYMM before the
 * form loads, because Load reads them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MELLANIA.Framework;
using System.Data.OleDb;

namespace MELLANIA.KaBaoWin
{
    public partial class frmClearingProcess : frmBase
    {
        /// <summary>
        /// Period bounds set by BindData; btnSetPay_Click reuses them for its month totals, so they
        /// are only meaningful once Load has run.
        /// </summary>
        DateTime sAccDate, eAccDate;
        //记录左边异常的笔数
        int noNormalCount = 0;
        public Dictionary<string, string> comNameList = null;
        public frmClearingProcess()
        {
            InitializeComponent();
            InitDialog();

            // The tip control starts hidden; ShowData uses it for the "no records" and
            // "unprocessed transactions" notices.
            this.ucTipMsg1.Visible = false;
        }


        #region 属性
        string cid;
        /// <summary>
        /// 客户ID
        /// </summary>
        public string CID
        {
            get { return cid; }
            set { cid = value; }
        }

        string cname;
        /// <summary>
        /// 客户名称
        /// </summary>
        public string CName
        {
            get { return cname; }
            set { cname = value; }
        }

        string kid;
        /// <summary>
        /// 卡ID
        /// </summary>
        public string KID
        {
            get { return kid; }
            set { kid = value; }
        }

        /// <summary>
        /// Backing field for YYYYMM. Load passes it to BindData, and btnSetPay_Click uses it to
        /// find the summary row and in its messages.
        /// </summary>
        int yyyyMM;
        /// <summary>
        /// 年月
        /// </summary>
        public int YYYYMM
        {
            get { return yyyyMM; }
            set { yyyyMM = value; }
        }
        #endregion


        #region  绑定数据
        /// <summary>
        /// 绑定数据
        /// </summary>
        /// <returns></returns>
        public void BindData(bool isInitAccDate, int yyyyMM)
        {
            // Fills the header labels, computes the billing period and, when isInitAccDate is
            // true, creates or refreshes the Waiting summary row before listing the period's plan
            // log. The yyyyMM parameter hides the field of the same name inside this method.
            using (DatabaseEngine database = Current.CreateDataBase())
            {
                //查询获取当前银行卡的信息
                KaCardRecord bankCard = DALHelper.Select<KaCardRecord>(database, KID);
                // The period ends on the card's bill date for yyyyMM and starts one month earlier.
                // AddMonths clamps to month length, so an end on the 31st of March gives a start
                // on the last day of February.
                eAccDate = BLLCommon.GetAccDate(yyyyMM, bankCard.AccDay);//结束日期
                sAccDate = eAccDate.AddMonths(-1);                       //开始日期

                //账单日期
                this.lblMonth.Text = BLLCommon.DateToString(sAccDate) + "~" + BLLCommon.DateToString(eAccDate);
                //客户名称
                this.lblCName.Text = CName;
                //银行卡
                this.lblKaAsName.Text = bankCard.KaAsName;
                //服务套餐
                ComboFeeRecord serviceCombo = DALHelper.Select<ComboFeeRecord>(database, bankCard.ServiceCombo);
                // Returns before the summary row and the list are prepared, leaving the remaining
                // labels at their designer text.
                if (serviceCombo == null)
                {
                    Alert.ShowError("您当前银行卡所使用的“套餐信息”已不存在！请先重新设置当前银行卡的使用套餐。");
                    return;
                }
                // An inactive combo only warns here and loading continues; btnSetPay_Click stops
                // on the same condition.
                if (serviceCombo.IsActive <= 0)
                {
                    Alert.ShowError("您当前银行卡所使用的“套餐信息”已停用！请先重新设置或启用套餐。");
                }
                // The rate prints with at most two decimals, so 0.60 shows as "0.6" and 1.25 as
                // "1.25".
                this.lblServiceCombo.Text = serviceCombo.ComboName + "( 收费比例" + serviceCombo.FeeRate.ToString("0.##") + "% )";
                //收费基数
                this.lblFeeBaseCate.Text = ShowText.ShowFeeBaseCate((FeeBaseCate)bankCard.FeeBaseCate) + (bankCard.FeeBaseCate == (int)FeeBaseCate.CustomAmt ? "( 额度：" + BLLCommon.MoneyToString(bankCard.FeeBaseAmt) + "元 )" : string.Empty);
                //收费方式
                this.lblFeeCate.Text = ShowText.ShowFeeCate(bankCard.FeeCate);

                // Year and month come from the period's end date, while the YYYYMM key is the
                // value passed in.
                int year = eAccDate.Date.Year;
                int eMonth = eAccDate.Date.Month;
                int yearMonth = yyyyMM;

                // Load always passes true, so the summary row is checked on every open.
                if (isInitAccDate == true)
                {
                    //获取当前账单期的账户是否存在
                    DALBase<MonthlyFeeSummary> dal_summary = new DALBase<MonthlyFeeSummary>(database);
                    QueryItemCollection summary_QIC = new QueryItemCollection();
                    summary_QIC.Add(MonthlyFeeSummary.TableDataField.CID, Operator.Equal, CID);
                    summary_QIC.Add(MonthlyFeeSummary.TableDataField.KID, Operator.Equal, KID);
                    summary_QIC.Add(MonthlyFeeSummary.TableDataField.YYYYMM, Operator.Equal, yearMonth);
                    MonthlyFeeSummary accPlan = dal_summary.SelectFristDynamic(summary_QIC);
                    // A new row is a placeholder in the Waiting state, with FeeRate 0 and an empty
                    // ComboName; btnSetPay_Click fills in the real fee values later.
                    if (accPlan == null)
                    {
                        //生成账单记录
                        accPlan = new MonthlyFeeSummary();
                        accPlan.CID = CID;
                        accPlan.KID = KID;
                        accPlan.Estate = (int)Estate.Natural;
                        accPlan.AccSDate = sAccDate;
                        accPlan.AccEDate = eAccDate;
                        accPlan.MM = eMonth;
                        accPlan.YYYY = year;
                        accPlan.YYYYMM = yearMonth;
                        accPlan.IsClearing = (int)ClearingState.Waiting;
                        accPlan.BuildDate = DateTime.Now;
                        accPlan.ComboID = bankCard.ServiceCombo;
                        accPlan.ComboName = string.Empty;
                        accPlan.Estate = (int)Estate.Natural;
                        accPlan.FeeBaseAmt = bankCard.FeeBaseAmt;
                        accPlan.FeeBaseCate = bankCard.FeeBaseCate;
                        accPlan.FeeCate = bankCard.FeeCate;
                        accPlan.FeeRate = 0;
                        accPlan.LastPayDate = BLLCommon.GetLastPayDate(eAccDate, bankCard.PayDay);    //生成最后还款日

                        // If the insert fails, the form closes with DialogResult.No and the list
                        // is never shown.
                        if (DALHelper.Insert<MonthlyFeeSummary>(database, accPlan) == false)
                        {
                            Alert.ShowError("加载账单信息失败！请重试");
                            this.DialogResult = System.Windows.Forms.DialogResult.No;
                            this.Close();
                            return;
                        }
                    }
                    else
                    {
                        // Only the period bounds, month and year are refreshed, and only for a row
                        // still in Waiting. A row already UnPay or Pay matches nothing, so the
                        // update returns 0 and the form closes with DialogResult.No.
                        UpdateItemCollection uic = new UpdateItemCollection();
                        uic.Add(MonthlyFeeSummary.TableDataField.AccSDate, sAccDate);
                        uic.Add(MonthlyFeeSummary.TableDataField.AccEDate, eAccDate);
                        uic.Add(MonthlyFeeSummary.TableDataField.MM, eMonth);
                        uic.Add(MonthlyFeeSummary.TableDataField.YYYY, year);

                        summary_QIC = new QueryItemCollection();
                        summary_QIC.Add(MonthlyFeeSummary.TableDataField.CID, Operator.Equal, CID);
                        summary_QIC.Add(MonthlyFeeSummary.TableDataField.KID, Operator.Equal, KID);
                        summary_QIC.Add(MonthlyFeeSummary.TableDataField.YYYYMM, Operator.Equal, yearMonth);
                        summary_QIC.Add(MonthlyFeeSummary.TableDataField.IsClearing, Operator.Equal, (int)ClearingState.Waiting);

                        if (dal_summary.UpdateDynamic(uic, summary_QIC) <= 0)
                        {
                            Alert.ShowError("加载账单信息失败!请重试");
                            this.DialogResult = System.Windows.Forms.DialogResult.No;
                            this.Close();
                            return;
                        }
                    }
                }

                //账单明细
                this.ShowData(BLLAcc.SearchPlanLog(CID, KID, sAccDate, eAccDate, -99));
            }
        }
        /// <summary>
        /// 绑定列表数据
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public bool ShowData(DataTable list)
        {
            // Clears the list first. On a null or empty table it shows the tip and returns false
            // without a totals row.
            this.ucLV.Items.Clear();
            if (list == null || list.Rows.Count <= 0)
            {
                this.ucTipMsg1.ShowMsg("当前银行卡在该月没有交易记录！");
                return false;
            }
            //总的还款金额
            decimal inpAmt = 0;
            //总的消费金额
            decimal outAmt = 0;
            //总刷卡费用
            decimal posFee = 0;

            for (int i = 0; i < list.Rows.Count; i++)
            {
                // Sequence numbers are 1-based. The three sums and noNormalCount are updated by
                // reference for each row.
                AddItemToListView(i + 1, ref inpAmt, ref outAmt, ref posFee, ref noNormalCount, list.Rows[i]);
            }
            // The totals row has nine cells in column order: an empty sequence cell, "合计" under
            // the time column, the three sums, then four blanks. Its null Tag sets it apart from
            // data rows, whose Tag holds the DataRow.
            ListViewItem item_total = new ListViewItem(string.Empty);

            item_total.SubItems.Add("合计：");
            item_total.SubItems.Add(BLLCommon.MoneyToString(inpAmt, false));
            item_total.SubItems.Add(BLLCommon.MoneyToString(outAmt, false));
            item_total.SubItems.Add(BLLCommon.MoneyToString(posFee, false));//最后汇总统计
            item_total.SubItems.Add(string.Empty);
            item_total.SubItems.Add(string.Empty);
            item_total.SubItems.Add(string.Empty);
            item_total.SubItems.Add(string.Empty);
            item_total.Tag = null;
            item_total.Font = new Font(item_total.Font.FontFamily, item_total.Font.Size, FontStyle.Bold);
            this.ucLV.Items.Add(item_total);


            // noNormalCount here includes rows counted by earlier calls, since ShowData adds to
            // the field without setting it to zero.
            if (noNormalCount > 0)
            {
                this.ucTipMsg1.ShowMsg("当前银行卡在该月还有 " + noNormalCount + " 笔交易未处理！");
            }
            // The count in the title is the number of data rows; the totals row is not included.
            this.gbTransList.Text = "待结账交易记录 ( 共" + list.Rows.Count + "笔 )";
            return true;
        }
        /// <summary>
        /// 添加记录到列表
        /// </summary>
        /// <param name="seq"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool AddItemToListView(int seq, ref decimal inpAmt, ref decimal outAmt, ref decimal posFee, ref int noNormalCount, DataRow data)
        {
            // Builds one list row whose sub-items follow the column order. It adds the row's
            // amounts to the caller's sums and increments noNormalCount when the row is not
            // normal. It always returns true.
            ListViewItem item = new ListViewItem(seq.ToString());
            // Only TransState.Succeed counts as normal; every other state, including the -99
            // passed as the default, counts as unprocessed.
            int transState = BLLCommon.GetInt(data["TransState"], -99);
            //是否是正常可结帐状态
            bool isNormal = transState == (int)TransState.Succeed;//里面是成功


            // Sub-items must match the column order: planned time, repayment, spend, POS fee,
            // merchant, POS code, state, processing time.
            item.SubItems.Add(BLLCommon.DateTimeToString(BLLCommon.GetDateTime(data["PlanTime"])));
            decimal _inpAmt = BLLCommon.GetDecimal(data["PlanInpAmt"]);
            decimal _outAmt = BLLCommon.GetDecimal(data["PlanOutAmt"]);

            decimal _posFee = BLLCommon.GetDecimal(data["PosFee"]);
            // Totals include every row, whether its state is normal or not.
            inpAmt += _inpAmt;//总的还款金额
            outAmt += _outAmt;//总的消费金额
            posFee += _posFee;//总刷卡费用


            item.SubItems.Add(BLLCommon.MoneyToString(_inpAmt, false));
            item.SubItems.Add(BLLCommon.MoneyToString(_outAmt, false));
            item.SubItems.Add(BLLCommon.MoneyToString(_posFee, false));

            item.SubItems.Add(data["PoAsName"].ToString());
            item.SubItems.Add(data["PosCode"].ToString());
            item.SubItems.Add(ShowText.ShowTransState((TransState)transState));
            item.SubItems.Add(BLLCommon.DateTimeToString(BLLCommon.GetDateTime(data["TransTime"])));

            // SetListViewItemStyle returns the item to use; the billing error message refers to
            // the non-normal rows as the red ones.
            item = BLLCommon.SetListViewItemStyle(isNormal, item);

            if (isNormal == false)
                noNormalCount++;

            //设置Item的TAG标记
            item.Tag = data;
            this.ucLV.Items.Add(item);

            return true;
        }

        #region 查询账单明细记录
        /// <summary>
        /// The loading picture is hidden only after BindData returns, including after its early
        /// returns.
        /// </summary>
        private void frmClearingProcess_Load(object sender, EventArgs e)
        {
            BindData(true, yyyyMM);
            this.pbLoading.Visible = false;
        }
        #endregion

        #region 取消
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }
        #endregion

        #region 账单处理
        private void btnSetPay_Click(object sender, EventArgs e)
        {
            // Billing is blocked while any listed transaction is not Succeed; the user must handle
            // those rows elsewhere first.
            if (noNormalCount > 0)
            {
                Alert.ShowError("当前银行卡在 " + yyyyMM.ToString() + " 月份还有 " + noNormalCount.ToString() + " 笔交易未处理(红色部份)！\r\n请先到“交易管理”中处理相关交易后再进行结账处理。");
                return;
            }

            if (Alert.MsgBox("操作确认", "您确定要生成当前银行卡的 " + yyyyMM.ToString() + " 的账单 ？", MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                != System.Windows.Forms.DialogResult.Yes)
                return;

            using (DatabaseEngine database = Current.CreateDataBase())
            {
                DALBase<KaCardRecord> dal_card = new DALBase<KaCardRecord>(database);
                // Reads the card again instead of relying on BindData, so the checks below use
                // current values.
                KaCardRecord bankCard = dal_card.SelectByPrimaryKey(KID);

                if (bankCard == null || bankCard.Estate != (int)Estate.Natural)
                {
                    Alert.ShowError("您当前要操作的银行卡不存在或已删除！");
                    return;
                }

                // A card with no fee base cannot be billed, because the switch below has nothing
                // to compute from.
                if (bankCard.FeeBaseCate == (int)FeeBaseCate.None)
                {
                    Alert.ShowError("您当前银行卡还示设置“收费基数”！请先设置再进行账单生成。");
                    return;
                }
                DateTime buildDate = DateTime.Now;
                // calDate is computed the same way as eAccDate. Only the date parts are compared,
                // so billing before the bill day needs an extra confirmation.
                DateTime calDate = BLLCommon.GetAccDate(yyyyMM, bankCard.AccDay);
                if (calDate.Date > buildDate.Date)
                {
                    if (Alert.MsgBox("您要当要结算的账单月份还未到出账单日！是否确定要生成？") != DialogResult.OK)
                        return;
                }
                // The totals dictionary is read below by the TransferPlan field names PlanInpAmt,
                // PlanOutAmt and PosFee; a missing key throws KeyNotFoundException.
                Dictionary<string, decimal> monthInfo = BLLAcc.GetMonthTransInfo(bankCard.KID, sAccDate, eAccDate);
                if (monthInfo == null)
                {
                    Alert.ShowError("统计账单汇总信息失败！请重试或联系我们。");
                    return;
                }

                #region 读取服务套餐信息
                ComboFeeRecord serviceCombo = DALHelper.Select<ComboFeeRecord>(database, bankCard.ServiceCombo);
                if (serviceCombo == null)
                {
                    Alert.ShowError("您当前银行卡所使用的“套餐信息”已不存在！请先重新设置当前银行卡的使用套餐。");
                    return;
                }
                if (serviceCombo.IsActive <= 0)
                {
                    Alert.ShowError("您当前银行卡所使用的“套餐信息”已停用！请先重新设置或启用套餐。");
                    return;
                }
                #endregion

                #region 获取账单信息
                DALBase<MonthlyFeeSummary> dal_summary = new DALBase<MonthlyFeeSummary>(database);
                QueryItemCollection summary_QIC = new QueryItemCollection();
                // The lookup uses only KID and YYYYMM, unlike BindData, which also filters by CID.
                // A new row gets only CID set here; the rest is filled below.
                summary_QIC.Add(MonthlyFeeSummary.TableDataField.KID, Operator.Equal, KID);
                summary_QIC.Add(MonthlyFeeSummary.TableDataField.YYYYMM, Operator.Equal, yyyyMM);
                MonthlyFeeSummary accPlan = dal_summary.SelectFristDynamic(summary_QIC);

                bool isInsert = accPlan == null;//标记是否执行新增操作
                if (accPlan == null)
                {
                    accPlan = new MonthlyFeeSummary();
                    accPlan.CID = CID;
                }
                else
                {
                    // Only a paid bill is final. A Waiting or UnPay row is overwritten with fresh
                    // figures.
                    if (accPlan.IsClearing == (int)ClearingState.Pay)
                    {
                        Alert.ShowError("当前银行卡的" + yyyyMM.ToString() + "月份账单已结算，并且已付费。所以无法再重新生成账单。");
                        return;
                    }
                }

                accPlan.AccEDate = eAccDate;
                accPlan.AccSDate = sAccDate;
                accPlan.BuildDate = buildDate;
                accPlan.ComboID = serviceCombo.ComboID;
                accPlan.ComboName = serviceCombo.ComboName;
                accPlan.Estate = (int)Estate.Natural;
                accPlan.FeeBaseAmt = bankCard.FeeBaseAmt;
                accPlan.FeeBaseCate = bankCard.FeeBaseCate;
                accPlan.FeeCate = bankCard.FeeCate;
                accPlan.FeeRate = serviceCombo.FeeRate;
                // Generating the bill moves it to UnPay, which stops BindData's Waiting-only
                // refresh on later opens.
                accPlan.IsClearing = (int)ClearingState.UnPay;
                accPlan.KID = bankCard.KID;
                accPlan.LastPayDate = BLLCommon.GetLastPayDate(eAccDate, bankCard.PayDay);
                //已还款
                accPlan.PayAmt = monthInfo[TransferPlan.TableDataField.PlanInpAmt.FieldName];
                //已消费
                accPlan.PosAmt = monthInfo[TransferPlan.TableDataField.PlanOutAmt.FieldName];
                // TotalAmt falls back to 0 when the amount lookup reports failure.
                CKResult sumResult = BLLAcc.GetAccountAmountByMonth(eAccDate, bankCard);
                if (sumResult.Result)
                    accPlan.TotalAmt = BLLCommon.GetDecimal(sumResult.TempOutParam);
                else
                    accPlan.TotalAmt = 0;
                //总刷卡费用
                accPlan.TotalPOSFee = monthInfo[TransferPlan.TableDataField.PosFee.FieldName];

                #region 计算收费基数
                // Sets the fee base from the card's setting. Any value not listed keeps the
                // FeeBaseAmt already copied from the card.
                switch (((FeeBaseCate)bankCard.FeeBaseCate))
                {
                    case FeeBaseCate.CustomAmt:
                        accPlan.FeeBaseAmt = bankCard.FeeBaseAmt;
                        break;
                    case FeeBaseCate.TotalCreditAmt:
                        #region 账户现有信贷总额
                        accPlan.FeeBaseAmt = bankCard.Amt;
                        // The temporary limit counts only while its end date is after the period
                        // end. For example, Amt 50000 plus TempAmt 10000 gives a base of 60000
                        // only in that case.
                        if (bankCard.TempAmtEndDate > eAccDate)
                        {
                            accPlan.FeeBaseAmt += bankCard.TempAmt;
                        }
                        #endregion
                        break;
                    case FeeBaseCate.TotalPayAmt:
                        //总还款金额
                        accPlan.FeeBaseAmt = accPlan.PayAmt;
                        break;
                    case FeeBaseCate.TotalPOSAmt:
                        //总消费金额
                        accPlan.FeeBaseAmt = accPlan.PosAmt;
                        break;
                }
                #endregion

                //计算收费金额 : 收费基数*费率(%)
                accPlan.ChargeFee = BLLCommon.GetAmount(accPlan.FeeBaseAmt * accPlan.FeeRate * 0.01m);
                // ChargeFee is base × rate% rounded through GetAmount, e.g. 50000 × 0.6 × 0.01 =
                // 300. Profit then subtracts the POS fees, so 300 − 120 = 180, and the result can
                // be negative.
                accPlan.TotalProfit = accPlan.ChargeFee - accPlan.TotalPOSFee;
                // The stored month fields come from calDate, so YYYYMM is rebuilt from the bill
                // date rather than copied from the field.
                accPlan.MM = calDate.Month;
                accPlan.YYYY = calDate.Year;
                accPlan.YYYYMM = BLLCommon.DateTimeToYYYYMM(calDate);
                #endregion
                // isInsert is reused as the success flag: Insert's result for a new row, or at
                // least one updated row for an existing one.
                if (isInsert)
                    isInsert = dal_summary.Insert(accPlan);
                else
                    isInsert = dal_summary.Update(accPlan) > 0;
                // On success the dialog closes with OK; on failure it stays open so the user can
                // retry.
                if (isInsert)
                {
                    Alert.ShowInfo("生成【" + bankCard.KaAsName + "】的【" + yyyyMM.ToString() + "】账单操作成功。");
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
                else
                {
                    Alert.ShowError("生成【" + bankCard.KaAsName + "】的【" + yyyyMM.ToString() + "】账单操作失败！请重试");
                }
            }
        }
        #endregion

        #endregion
    }
}
