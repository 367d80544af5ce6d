/*
 * Dialog that marks one monthly fee bill, keyed by CID, KID and YYYYMM, as paid. The caller sets
 * those keys before showing it. Load checks the keys and the bill, then fills the fee category and
 * amount from the bill. On confirm, the click handler rereads the bill and opens a transaction.
 * For the retained-amount category it first deducts the amount from the card record, then flips
 * the bill to paid, rolling back if any step fails. DialogResult becomes OK only after a commit.
 */
using System;
using System.Windows.Forms;
using MELLANIA;
using MELLANIA.Framework;

namespace MELLANIA.KaBaoWin
{
    public partial class frmTakeFeeProcess : MELLANIA.KaBaoWin.frmBase
    {
        /// <summary>
        /// These keys are not set by the constructor; Load and the pay handler both read them, so
        /// they must be assigned before the form is shown.
        /// </summary>
        private string _CID;
        /// <summary>
        /// 单位ID
        /// </summary>
        public string CID
        {
            get { return _CID; }
            set { _CID = value; }
        }

        private string _KID;
        /// <summary>
        /// 银行卡ID
        /// </summary>
        public string KID
        {
            get { return _KID; }
            set { _KID = value; }
        }

        private int _YYYYMM;
        /// <summary>
        /// 年月
        /// </summary>
        public int YYYYMM
        {
            get { return _YYYYMM; }
            set { _YYYYMM = value; }
        }

        /// <summary>
        /// Writes straight into the label inside the prompt group box.
        /// </summary>
        public string Msg
        {
            get { return lblMsg.Text; }
            set { lblMsg.Text = value; }
        }

        public frmTakeFeeProcess()
        {
            InitializeComponent();
            InitDialog();
        }

        /// <summary>
        /// Reads the first bill matching all three keys through a fresh database, outside any
        /// transaction; callers treat null as a missing bill.
        /// </summary>
        private MonthlyFeeSummary GetKD005()
        {
            QueryItemCollection items = new QueryItemCollection();
            items.Add(MonthlyFeeSummary.TableDataField.CID, Operator.Equal, CID);
            items.Add(MonthlyFeeSummary.TableDataField.KID, Operator.Equal, KID);
            items.Add(MonthlyFeeSummary.TableDataField.YYYYMM, Operator.Equal, YYYYMM);
            return DALHelper.SelectFristDynamic<MonthlyFeeSummary>(Current.CreateDataBase(), items);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Close();
        }

        private void btnSetPay_Click(object sender, EventArgs e)
        {
            // Rejects a negative amount before the confirmation prompt appears.
            if (nudPayAmt.Value < 0)
            {
                Alert.ShowError("当前要操作的账单状态有误，请重试。");
                return;
            }
            if (Alert.MsgBox("操作确认", "您确定要把当前账单设置为已收费？", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
            {
                return;
            }
            // The same amount is used for the card deduction and for the charge recorded on the
            // bill.
            decimal payamt = nudPayAmt.Value;//实际收取的费用

            MELLANIA.Framework.Transaction t = null;
            try
            {
                // The bill is reread instead of reusing the one from Load, so a bill paid or
                // changed while the dialog was open is caught here.
                MonthlyFeeSummary jl = GetKD005();
                if (jl == null || jl.Estate != (int)Estate.Natural || jl.IsClearing != (int)ClearingState.UnPay)
                {
                    Alert.ShowError("当前要操作的账单状态有误，请重试。");
                    Close();
                    return;
                }
                // The transaction opens only after validation; until then t is null, so catch and
                // finally skip rollback and dispose.
                t = new MELLANIA.Framework.Transaction(Current.CreateDataBase());
                t.BeginTransaction();
                //更新银行卡信息
                UpdateItemCollection ucs = new UpdateItemCollection();
                QueryItemCollection qcs = new QueryItemCollection();
                // Only this category touches the card record; other categories just mark the bill.
                if (sfcFeeCate.Value == (int)TakeFeeCate.KeepAmt)//扣除保留金
                {
                    DALBase<KaCardRecord> cardDal = new DALBase<KaCardRecord>(t);
                    KaCardRecord bank = cardDal.SelectByPrimaryKey(jl.KID);
                    if (bank == null || bank.Estate != (int)Estate.Natural)
                    {
                        t.Rollback();
                        Alert.ShowError("读取当前银行卡信息失败！请重试");
                        return;
                    }
                    // For example, a retained amount of 50 against a charge of 80 is refused. With
                    // 100 and 80, the new retained amount is 20.
                    if (bank.KeepAmt < payamt)
                    {
                        t.Rollback();
                        Alert.ShowError("当前银行卡的保留金额为" + BLLCommon.MoneyToString(bank.KeepAmt) + "元，小于当前要扣除的费用！请修改扣费类型或扣费金额。");
                        return;
                    }
                    ucs = new UpdateItemCollection();
                    ucs.Add(KaCardRecord.TableDataField.KeepAmt, bank.KeepAmt - payamt);
                    qcs = new QueryItemCollection();
                    qcs.Add(KaCardRecord.TableDataField.KID, Operator.Equal, bank.KID);
                    // Matching on the previously read KeepAmt means that if another update changed
                    // it meanwhile, no row matches and the count is 0, triggering rollback.
                    qcs.Add(KaCardRecord.TableDataField.KeepAmt, Operator.Equal, bank.KeepAmt);
                    qcs.Add(KaCardRecord.TableDataField.Estate, Operator.Equal, (int)Estate.Natural);
                    if (cardDal.UpdateDynamic(ucs, qcs) <= 0)
                    {
                        t.Rollback();
                        Alert.ShowError("扣除保留金失败！请重试。");
                        return;
                    }
                }
                //设置为已收费
                ucs = new UpdateItemCollection();
                ucs.Add(MonthlyFeeSummary.TableDataField.TakeDate, DateTime.Now);
                ucs.Add(MonthlyFeeSummary.TableDataField.TakeCharge, payamt);
                // Profit is the charge minus the bill's total POS fee before BLLCommon.GetAmount;
                // for example, 30 charged with 12.5 in fees gives 17.5.
                ucs.Add(MonthlyFeeSummary.TableDataField.TakeTotalProfit, BLLCommon.GetAmount(payamt - jl.TotalPOSFee));
                ucs.Add(MonthlyFeeSummary.TableDataField.FeeCate, sfcFeeCate.Value);
                ucs.Add(MonthlyFeeSummary.TableDataField.IsClearing, (int)ClearingState.Pay);
                qcs = new QueryItemCollection();
                qcs.Add(MonthlyFeeSummary.TableDataField.KID, Operator.Equal, jl.KID);
                qcs.Add(MonthlyFeeSummary.TableDataField.CID, Operator.Equal, jl.CID);
                qcs.Add(MonthlyFeeSummary.TableDataField.YYYYMM, Operator.Equal, jl.YYYYMM);
                // Requiring the bill to still be unpaid makes a concurrent payment fail this
                // update, which also rolls back any card deduction made above.
                qcs.Add(MonthlyFeeSummary.TableDataField.IsClearing, Operator.Equal, (int)ClearingState.UnPay);
                if (!DALHelper.UpdateDynamic<MonthlyFeeSummary>(t, ucs, qcs))
                {
                    t.Rollback();
                    Alert.ShowError("设置当前账单为已收费操作失败！请重试");
                    return;
                }
                // OK is set only after the commit succeeds, so callers can treat OK as a completed
                // payment.
                t.Commit();
                Alert.ShowInfo("设置当前账单为已收费操作成功。");
                DialogResult = System.Windows.Forms.DialogResult.OK;
                Close();
            }
            catch (Exception)
            {
                // Any exception undoes both updates; finally then disposes the transaction whether
                // it committed or not.
                if (t != null)
                {
                    t.Rollback();
                }
                Alert.ShowError("操作出错！");
            }
            finally
            {
                if (t != null)
                {
                    t.Dispose();
                }
            }
        }

        /// <summary>
        /// Closes the dialog at once when KID is empty or YYYYMM is not positive.
        /// </summary>
        private void frmTakeFeeProcess_Load(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(KID))
            {
                Alert.ShowError("参数有误！缺少银行卡信息。");
                Close();
                return;
            }
            if (YYYYMM <= 0)
            {
                Alert.ShowError("参数有误！缺少月份信息。");
                Close();
                return;
            }
            MonthlyFeeSummary jl = GetKD005();
            if (jl == null || jl.Estate != (int)Estate.Natural || jl.IsClearing != (int)ClearingState.UnPay)
            {
                Alert.ShowError("当前要操作的账单状态有误，请重试。");
                Close();
                return;
            }
            // Preselects the fee category stored on the bill.
            sfcFeeCate.Value = jl.FeeCate;
            // The amount box only accepts 0 to 10000, the range set in the designer, and setting a
            // value outside that range throws. A non-positive ChargeFee starts the box at 0.
            if (jl.ChargeFee > 0)
            {
                nudPayAmt.Value = jl.ChargeFee;
            }
            else
            {
                nudPayAmt.Value = 0;
            }
        }
    }
}
