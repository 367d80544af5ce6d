/*
 * Inserts one customer, one card for a customer, or one transfer plan through DALHelper.Insert and
 * returns the inserted object, so a test can chain Customer, Card and Plan by passing each result
 * on. Every row gets a fresh id from BLLCommon.CreateGUID and is stamped with Current.USID as it
 * stands when the helper runs.
 */
using System;
using MELLANIA.Framework;

namespace MELLANIA.KaBaoWin.Tests
{
    /// <summary>
    /// Rows written the way the program's dialogs write them, for tests that need data to start from.
    /// </summary>
    public static class Samples
    {
        public static CustomerRecord Customer(DatabaseEngine engine, string name)
        {
            CustomerRecord c = new CustomerRecord()
            {
                CID = BLLCommon.CreateGUID(IDCate.CustomerID), USID = Current.USID, CName = name, Sex = "男",
                CPhone = string.Empty, IDNumber = string.Empty, Salesman = string.Empty, Notes = string.Empty,
                CreateDate = DateTime.Now, UpdateDate = DateTime.Now
            };
            Check(DALHelper.Insert<CustomerRecord>(engine, c));
            return c;
        }

        /// <summary>
        /// The card starts with Amt, InitAmt and CurrnetAmt all equal to amt and nothing paid in
        /// the period; AccDay 5 and PayDay 23 are the fixed days the settlement tests compute their
        /// dates from.
        /// </summary>
        public static KaCardRecord Card(DatabaseEngine engine, CustomerRecord customer, decimal amt, decimal keepAmt, string comboID)
        {
            KaCardRecord k = new KaCardRecord()
            {
                KID = BLLCommon.CreateGUID(IDCate.CardID), USID = Current.USID, CID = customer.CID, BankID = 308,
                BankName = "招商银行", CardNO = "6225880000001234", KaAsName = customer.CName + "招行", Amt = amt,
                InitAmt = amt, KeepAmt = keepAmt, CurrnetAmt = amt, CurrentPeriodPayAmt = 0, AccDay = 5, FeeAccDay = 5,
                PayDay = 23, ServiceCombo = comboID, ReceiveCardDate = DateTime.Now.Date.AddMonths(-2),
                TempAmtEndDate = DateTime.Now, CreateDate = DateTime.Now, UpdateDate = DateTime.Now
            };
            Check(DALHelper.Insert<KaCardRecord>(engine, k));
            return k;
        }

        /// <summary>
        /// Only a POS plan carries an outgoing amount and a fee of 0.6% rounded to cents (3000
        /// gives 18.00), only a Pay plan carries an incoming amount, and any other category gets
        /// zero for both; PlanTime, LastNoticeDate and TransTime all equal time.
        /// </summary>
        public static TransferPlan Plan(DatabaseEngine engine, KaCardRecord card, TransCate cate, decimal amt, DateTime time, TransState state)
        {
            TransferPlan p = new TransferPlan()
            {
                TPID = BLLCommon.CreateGUID(IDCate.TransPlanID), USID = Current.USID, CID = card.CID, KID = card.KID,
                POID = string.Empty, Cate = (int)cate, PlanOutAmt = cate == TransCate.POS ? amt : 0,
                PlanInpAmt = cate == TransCate.Pay ? amt : 0, PlanTime = time, LastNoticeDate = time,
                RateID = string.Empty, PosFee = cate == TransCate.POS ? Math.Round(amt * 0.006m, 2) : 0,
                TransState = (int)state, TransTime = time, CreateDate = DateTime.Now, Notes = string.Empty
            };
            Check(DALHelper.Insert<TransferPlan>(engine, p));
            return p;
        }

        /// <summary>
        /// Turns a false result from DALHelper.Insert into an exception, so a failed setup stops
        /// the test at once instead of failing later on missing rows.
        /// </summary>
        private static void Check(bool ok)
        {
            if (!ok) throw new InvalidOperationException("insert failed");
        }
    }
}
