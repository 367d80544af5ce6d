/*
 * Holds the account calculations and data access for cards and their planned trades. Amount
 * queries sum kd004 plan rows for one card over a half-open window [start, end), filtered by
 * TransState and Estate 0, and return the total through CKResult.TempOutParam. Search methods
 * build parameterized SQL that joins plans with customers, cards and POS terminals or with monthly
 * bills, adding a filter only for each argument that is set. SetTransProcess and SetTransDel
 * change the state of a waiting plan, and the first also moves the card's balances inside one
 * transaction. The rest are in-memory list helpers, fee calculation and count checks on combos and
 * card–POS trades.
 */
using System;
using System.Collections.Generic;
using System.Data;
using MELLANIA.Framework;

namespace MELLANIA.KaBaoWin
{
    /// <summary>
    /// 账务处理
    /// </summary>
    public static class BLLAcc
    {
        #region 查询当月账单余额(累加预计交易)

        /// <summary>
        /// 查询当月账单余额(累加预计交易)
        /// </summary>
        /// <param name="accDate">账目日</param>
        /// <param name="cid">客户ID</param>
        /// <param name="kid">卡ID</param>
        /// <returns></returns>
        public static CKResult GetAccountAmountByMonth(DateTime accDate,string cid, string kid)
        {
            // A missing card, or one whose Estate is not Natural, fails before any sum is
            // computed.
            var cardInfo = DALHelper.Select<KaCardRecord>(Current.CreateDataBase(), kid);
            if (cardInfo == null || cardInfo.Estate != (int)Estate.Natural)
            {
                return new CKResult(false, "银行卡不存在或已删除！");
            }
            return GetAccountAmountByMonth(accDate,cardInfo);
        }

        /// <summary>
        /// 查询当月账单余额(累加预计交易)
        /// </summary>
        /// <param name="accDate">账目日，只包含年月日</param>
        /// <param name="cardInfo">卡信息</param>
        /// <returns></returns>
        public static CKResult GetAccountAmountByMonth(DateTime accDate, KaCardRecord cardInfo)
        {
            CKResult result = new CKResult(false, "未知错误");
            // Planned statement date: AccDay days after the date BLLCommon.GetMonthFristDay
            // returns for the card's receive date. It depends only on ReceiveCardDate, not on the
            // month of accDate.
            DateTime planthisMonthAccDate = BLLCommon.GetMonthFristDay(cardInfo.ReceiveCardDate).AddDays(cardInfo.AccDay);//计划的出账日
            decimal totalCurrentAmt = 0;//总应还款金额

            //如果指定的账目日小于计划账目日，则当本账单的用户从领卡日累加，从领卡日开始累加到账目日。
            DateTime startDate = DateTime.MinValue;
            DateTime endDate = DateTime.MinValue;
            // When accDate is on or before the planned date, the base is the card's
            // CurrentPeriodPayAmt. POS amounts from the receive date up to the planned date are
            // added only when the card was received earlier; otherwise the window stays MinValue
            // and no query runs. For a later accDate the base is 0 and only the month before
            // accDate is summed. For example, an accDate on the 20th gives a window from the 20th
            // of the previous month up to, but not including, the 20th.
            if (accDate <= planthisMonthAccDate)
            {
                if (cardInfo.ReceiveCardDate < planthisMonthAccDate)//刷卡时间小于出账时间才累加
                {
                    totalCurrentAmt = cardInfo.CurrentPeriodPayAmt;
                    startDate = cardInfo.ReceiveCardDate.Date;
                    endDate = planthisMonthAccDate.Date;
                }
                else
                {
                    totalCurrentAmt = cardInfo.CurrentPeriodPayAmt;
                    startDate = DateTime.MinValue;
                    endDate = DateTime.MinValue;
                }
            }
            else
            {
                totalCurrentAmt = 0;
                startDate = accDate.Date.AddMonths(-1);
                endDate = accDate.Date;
            }


            decimal totalOutPlanAmt = 0;
            // MinValue marks the no-window case set above.
            if (startDate != DateTime.MinValue)
            {
                using (var query = Current.CreateCustomQuery())
                {
                    // Sums planned POS amounts of rows with TransState 2 and Estate 0; the end
                    // bound is exclusive.
                    query.AppendSQL("select sum(PlanOutAmt) as OutAmt from kd004 where KID=@kid and PlanTime>=@SDate and PlanTime<@EDate and TransState=2 and Estate=0");
                    query.AddInParameter("KID", DbType.String, cardInfo.KID);
                    query.AddInParameter("SDate", DbType.DateTime, startDate);
                    query.AddInParameter("EDate", DbType.DateTime, endDate);
                    totalOutPlanAmt = BLLCommon.GetDecimal(query.ExecuteScalar(),0);
                }
            }

            // The total comes back in TempOutParam, and the result is marked successful whenever a
            // card record was given.
            result.TempOutParam = totalCurrentAmt + totalOutPlanAmt;
            return result.Set(true, "查询成功");
        }
        
        /// <summary>
        /// 查询指定日期到结束日期的交易信息
        /// </summary>
        /// <param name="kid"></param>
        /// <param name="sDate"></param>
        /// <param name="eDate"></param>
        /// <returns>Key:outAmt|inAmt|fee</returns>
        public static Dictionary<string, decimal> GetMonthTransInfo(string kid, DateTime sDate, DateTime eDate)
        {

            // Uses the same window and filters as the balance query, but sums planned out, planned
            // in and POS fee together in one row.
            using (var query = Current.CreateCustomQuery())
            {
                query.AppendSQL("select sum(PlanOutAmt) as POA,sum(PlanInpAmt) as PIA,sum(PosFee) as PF from kd004 where KID=@kid and PlanTime>=@SDate and PlanTime<@EDate and TransState=2 and Estate=0");
                query.AddInParameter("KID", DbType.String, kid);
                query.AddInParameter("SDate", DbType.DateTime, sDate);
                query.AddInParameter("EDate", DbType.DateTime, eDate);
                var dt = query.ExecuteDataTable();
                if (dt != null && dt.Rows.Count > 0)
                {
                    // The keys are the FieldName values of PlanInpAmt, PlanOutAmt and PosFee on
                    // TransferPlan, so callers should look them up through those fields rather
                    // than literal strings.
                    return new Dictionary<string, decimal>()
                    {
                        {TransferPlan.TableDataField.PlanInpAmt.FieldName,BLLCommon.GetDecimal(dt.Rows[0]["PIA"])},
                        {TransferPlan.TableDataField.PlanOutAmt.FieldName,BLLCommon.GetDecimal(dt.Rows[0]["POA"])},
                        {TransferPlan.TableDataField.PosFee.FieldName,BLLCommon.GetDecimal(dt.Rows[0]["PF"])},
                    };
                }
            }
            // Null comes back when the query yields no table or no row, so callers must check
            // before indexing.
            return null;
        }

        #region 废弃
        /// <summary>
        /// 查询到上一账单日未还金额(至还款日金额)
        /// </summary>
        /// <param name="accDate"></param>
        /// <param name="cardInfo"></param>
        /// <returns></returns>
        public static CKResult GetPayAmountByMonth(DateTime accDate,KaCardRecord cardInfo)
        {
            // Passes the card's KID and PayDay.
            return GetPayAmountByMonth(cardInfo.KID, accDate, cardInfo.PayDay);
        }

        /// <summary>
        /// 查询到上一账单日未还金额(至还款日金额)
        /// </summary>
        /// <param name="accDate">账目日</param>
        /// <param name="lastpayDay">还款日</param>
        /// <returns></returns>
        public static CKResult GetPayAmountByMonth(string kid,DateTime accDate, int lastpayDay)
        {
            CKResult result = new CKResult(false, "未知错误");
            // The window runs from accDate up to, but not including, the date
            // BLLCommon.GetLastPayDate derives from accDate and the pay day.
            var lastDate = BLLCommon.GetLastPayDate(accDate,lastpayDay);

            decimal totalPayAmt = 0;
            using (var query = Current.CreateCustomQuery())
            {
                // Sums planned repayment amounts (PlanInpAmt) of rows in TransState 2 inside that
                // window.
                query.AppendSQL("select sum(PlanInpAmt) as OutAmt from kd004 where KID=@kid and PlanTime>=@SDate and PlanTime<@EDate and TransState=2 and Estate=0");
                query.AddInParameter("kid", DbType.String, kid);
                query.AddInParameter("SDate", DbType.DateTime, accDate);
                query.AddInParameter("EDate", DbType.DateTime, lastDate);
                totalPayAmt = BLLCommon.GetDecimal(query.ExecuteScalar(),0);
            }

            result.TempOutParam = totalPayAmt;
            return result.Set(true, "查询成功");
        }
        #endregion

        #endregion

        #region 计划还款与计划POS

        #region 计划未还
        /// <summary>
        /// 查询计划未还(即排除状态为处理中交易的交易)
        /// </summary>
        /// <param name="accDate"></param>
        /// <param name="cardInfo"></param>
        /// <returns></returns>
        public static CKResult GetPlanUnPayAmountByMonth(DateTime accDate, KaCardRecord cardInfo)
        {
            return GetPlanUnPayAmountByMonth(cardInfo.KID, accDate, cardInfo.PayDay);
        }

        /// <summary>
        /// 查询计划未还(即排除状态为处理中交易的交易)
        /// </summary>
        /// <param name="accDate"></param>
        /// <param name="lastPayDay"></param>
        /// <returns></returns>
        public static CKResult GetPlanUnPayAmountByMonth(string kid, DateTime accDate,int lastPayDay)
        {
            CKResult result = new CKResult(false, "未知错误");
            var lastDate = BLLCommon.GetLastPayDate(accDate, lastPayDay);

            decimal unPayAmt = 0;
            using (var query = Current.CreateCustomQuery())
            {
                // Same window as GetPayAmountByMonth, but TransState 0 selects rows not yet
                // executed, so the sum is the repayment still planned.
                query.AppendSQL("select sum(PlanInpAmt) as OutAmt from kd004 where KID=@kid and PlanTime>=@SDate and PlanTime<@EDate and TransState=0 and Estate=0");
                query.AddInParameter("kid", DbType.String, kid);
                query.AddInParameter("SDate", DbType.DateTime, accDate);
                query.AddInParameter("EDate", DbType.DateTime, lastDate);
                unPayAmt = BLLCommon.GetDecimal(query.ExecuteScalar(),0);

            }

            result.TempOutParam = unPayAmt;
            return result.Set(true, "查询成功");
        }
        #endregion

        #region 计划POS未还
        /// <summary>
        /// 查询计划POS未还(即排除状态为处理中交易的交易)
        /// </summary>
        /// <param name="accDate"></param>
        /// <param name="cardInfo"></param>
        /// <returns></returns>
        public static CKResult GetPlanUnPOSAmountByMonth(DateTime accDate, KaCardRecord cardInfo)
        {
            return GetPlanUnPOSAmountByMonth(cardInfo.KID, accDate, cardInfo.PayDay);
        }

        /// <summary>
        /// 查询计划POS未还(即排除状态为处理中交易的交易)
        /// </summary>
        /// <param name="accDate"></param>
        /// <param name="lastPayDay"></param>
        /// <returns></returns>
        public static CKResult GetPlanUnPOSAmountByMonth(string kid, DateTime accDate, int lastPayDay)
        {
            CKResult result = new CKResult(false, "未知错误");
            var lastDate = BLLCommon.GetLastPayDate(accDate, lastPayDay);

            decimal unPOSAmt = 0;
            using (var query = Current.CreateCustomQuery())
            {
                // Like the repayment query, but sums PlanOutAmt, the planned POS spending still in
                // TransState 0.
                query.AppendSQL("select sum(PlanOutAmt) as OutAmt from kd004 where KID=@kid and PlanTime>=@SDate and PlanTime<@EDate and TransState=0 and Estate=0");
                query.AddInParameter("kid", DbType.String, kid);
                query.AddInParameter("SDate", DbType.DateTime, accDate);
                query.AddInParameter("EDate", DbType.DateTime, lastDate);
                unPOSAmt = BLLCommon.GetDecimal(query.ExecuteScalar(), 0);

            }

            result.TempOutParam = unPOSAmt;
            return result.Set(true, "查询成功");
        } 
        #endregion

        #endregion

        #region 套餐

        #region 查询套餐下面的比例率列表

        /// <summary>
        /// 查询套餐下面的比例率列表(用于强引用界面绑定空白数据)
        /// </summary>
        /// <param name="comboID"></param>
        /// <returns></returns>
        public static List<ComboRate> GetComboRateListByList(string comboID)
        {
            // A list is always returned, empty when the combo has no rates, so a grid can bind to
            // it without a null check.
            var comboRateList = new List<ComboRate>();
            var dt = GetComboRateList(comboID);
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    var item = new ComboRate();
                    // SetValue fills the item from the row, which includes the zero-valued plan
                    // columns added by the query.
                    item.SetValue(dt.Rows[i]);
                    comboRateList.Add(item);
                }
            }

            return comboRateList;
        }
        
        public static DataTable GetComboRateList(string comboID)
        {
            using (var query = Current.CreateCustomQuery())
            {
                // Seq, PlanTotalAmt, PlanAmt and PlanCount are selected as constant zeros, so the
                // table already has the plan columns the binding needs.
                query.AppendSQL("SELECT 0 as Seq,k7.RateID,k7.RateName,k7.USID,k7.POSFeeRate,k7.IsActive,k7.MinAmt,k7.MaxAmt,k8.ComboID,k8.AmtRate,k8.MaxCount,k8.Estate,0.00 as PlanTotalAmt,0.00 as PlanAmt,0 as PlanCount from kd007 as k7 ");
                query.AppendSQL("left join kd008 as k8 ");
                query.AppendSQL("on k7.RateID=k8.RateID ");
                // Because the filter is on k8, a rate with no kd008 row for this combo is not
                // returned, even with the left join.
                query.AppendSQL("where k8.ComboID=@comboid");
                query.AddInParameter("comboid", DbType.String, comboID);
                return query.ExecuteDataTable();
            }
        } 
        #endregion

        #endregion

        #region 查询交易(只查询，本身不做任何校验逻辑)

        #region 查询指定时间的未处理交易记录
        /// <summary>
        /// 查询指定时间的未处理交易记录
        /// </summary>
        /// <param name="cid"></param>
        /// <param name="kid"></param>
        /// <param name="sDate"></param>
        /// <param name="eDate"></param>
        /// <param name="transState"></param>
        /// <returns></returns>
        public static DataTable SearchOnProcessPlanLog(string cid, string kid, DateTime sDate, DateTime eDate, int transState)
        {
            using (var query = Current.CreateCustomQuery())
            {
                // Each plan row is joined to the customer name (kd001), the card alias (kd002) and
                // the POS alias and code (kd003); left joins keep plans whose related rows are
                // missing.
                query.AppendSQL("select k4.TPID,k4.USID,k4.UID,k4.CID,k4.KID,k4.POID,k4.PlanOutAmt,k4.PlanInpAmt,k4.PlanTime,k4.IsClearing,k4.PosFee,k4.TransState,k4.TransTime,k4.Cate ");
                query.AppendSQL(",k1.CName,k2.KaAsName,k3.PoAsName,k3.PosCode ");
                query.AppendSQL("FROM ((kd004 as k4 left JOIN kd002 as k2 ON k4.KID = k2.KID) left JOIN kd001 as k1 ON k4.CID = k1.CID ) left JOIN kd003 as k3 ON k4.POID = k3.POID ");
                query.AppendSQL("where k4.PlanTime>=@SDate and k4.PlanTime<@EDate ");
                query.AddInParameter("SDate", DbType.DateTime, sDate);
                // One day is added so that all of eDate is included: with a date-only eDate the
                // bound is the start of the next day, and the comparison is strict.
                query.AddInParameter("EDate", DbType.DateTime, eDate.AddDays(1));

                // A null or empty cid or kid leaves that filter off.
                if(!string.IsNullOrEmpty(cid))
                {
                    query.AppendSQL(" and k4.CID=@cid ");
                    query.AddInParameter("cid", DbType.String, cid);
                }
                if(!string.IsNullOrEmpty(kid))
                {
                    query.AppendSQL(" and k4.KID=@kid ");
                    query.AddInParameter("kid", DbType.String, kid);
                }
                // -99 means no state was given; this search then falls back to TransState 0 only.
                if (transState != -99)
                {
                    query.AppendSQL("and k4.TransState=@TransState ");
                    query.AddInParameter("TransState", DbType.Int32, transState);
                }
                else
                {
                    query.AppendSQL("and k4.TransState=0 ");
                }
                // Only rows with Estate 0 are returned, earliest plan time first.
                query.AppendSQL(" and k4.Estate=0 ");
                query.AppendSQL(" order by k4.PlanTime asc ");
                return query.ExecuteDataTable();
            }
        }
        #endregion

        #region 查询指定时间的计划记录
        /// <summary>
        /// Same query as SearchOnProcessPlanLog except for the -99 case.
        /// </summary>
        public static DataTable SearchPlanLog(string cid, string kid, DateTime sDate, DateTime eDate, int transState)
        {
            using (var query = Current.CreateCustomQuery())
            {
                query.AppendSQL("select k4.TPID,k4.USID,k4.UID,k4.CID,k4.KID,k4.POID,k4.PlanOutAmt,k4.PlanInpAmt,k4.PlanTime,k4.IsClearing,k4.PosFee,k4.TransState,k4.TransTime,k4.Cate ");
                query.AppendSQL(",k1.CName,k2.KaAsName,k3.PoAsName,k3.PosCode ");
                query.AppendSQL("FROM ((kd004 as k4 left JOIN kd002 as k2 ON k4.KID = k2.KID) left JOIN kd001 as k1 ON k4.CID = k1.CID ) left JOIN kd003 as k3 ON k4.POID = k3.POID ");
                query.AppendSQL("where k4.PlanTime>=@SDate and k4.PlanTime<@EDate ");
                query.AddInParameter("SDate", DbType.DateTime, sDate);
                query.AddInParameter("EDate", DbType.DateTime, eDate.AddDays(1));

                if (!string.IsNullOrEmpty(cid))
                {
                    query.AppendSQL(" and k4.CID=@cid ");
                    query.AddInParameter("cid", DbType.String, cid);
                }
                if (!string.IsNullOrEmpty(kid))
                {
                    query.AppendSQL(" and k4.KID=@kid ");
                    query.AddInParameter("kid", DbType.String, kid);
                }
                if (transState != -99)
                {
                    query.AppendSQL("and k4.TransState=@TransState ");
                    query.AddInParameter("TransState", DbType.Int32, transState);
                }
                else
                {
                    // With -99, every state above -2 is kept instead of only state 0.
                    query.AppendSQL("and k4.TransState>-2 ");
                }
                query.AppendSQL(" and k4.Estate=0 ");
                query.AppendSQL(" order by k4.PlanTime asc ");
                return query.ExecuteDataTable();
            }
        } 
        #endregion

        #region 查询指定日期的月账单记录
        public static DataTable SearchMonthAcc(string cid, int yyyyMM, int transState)
        {
            // Passes an empty kid so no card filter is applied.
            return SearchMonthAcc(cid, string.Empty, yyyyMM, transState);
        }
        /// <summary>
        /// 查询指定日期的月账单记录
        /// </summary>
        /// <param name="cid"></param>
        /// <param name="kid"></param>
        /// <param name="yyyyMM"></param>
        /// <param name="transState"></param>
        /// <returns></returns>
        public static DataTable SearchMonthAcc(string cid,string kid, int yyyyMM, int transState)
        {
            using (var query = Current.CreateCustomQuery())
            {
                // Rows come from the view v1, one per customer, card and month. The kd005 bill
                // columns are joined on CID, KID, YYYYMM and Estate, and stay null for months with
                // no bill row.
                query.AppendSQL("SELECT v1.KID, v1.KaAsName,v1.AccDay,v1.FeeAccDay,v1.PayDay, v1.CID, v1.CName, v1.USID, v1.UID, v1.YYYYMM,k5.YYYY, k5.MM, k5.AccSDate,");
                query.AppendSQL("k5.AccEDate,k5.TotalAmt,k5.PayAmt,k5.PosAmt,k5.TotalPOSFee,k5.FeeBaseCate,k5.FeeBaseAmt,k5.ComboID,k5.ComboName,");
                query.AppendSQL("k5.FeeRate,k5.ChargeFee,k5.FeeCate,k5.TotalProfit,k5.TakeCharge,k5.TakeTotalProfit,k5.IsClearing,k5.BuildDate,k5.TakeDate ");
                query.AppendSQL("FROM kd001_kd002_scd001 as v1 left JOIN kd005 as k5 ON k5.CID = v1.CID and k5.KID=v1.KID and k5.YYYYMM=v1.YYYYMM and k5.Estate=v1.Estate ");
                query.AppendSQL("where v1.YYYYMM=@yyyyMM ");
                query.AddInParameter("yyyyMM", DbType.Int32, yyyyMM);

                if (!string.IsNullOrEmpty(cid))
                {
                    query.AppendSQL(" and v1.CID=@cid ");
                    query.AddInParameter("cid", DbType.String, cid);
                }
                if (!string.IsNullOrEmpty(kid))
                {
                    query.AppendSQL(" and v1.KID=@kid ");
                    query.AddInParameter("kid", DbType.String, kid);
                }
                // -99 leaves the clearing state unfiltered.
                if (transState != -99)
                {
                    // A month with no kd005 row yet is 未结算 (0).
                    query.AppendSQL(" and coalesce(k5.IsClearing,0)=@IsClearing ");
                    query.AddInParameter("IsClearing", DbType.Int32, transState);
                }
                query.AppendSQL(" and v1.Estate=0 ");
                // Sorted by customer, then card, then month.
                query.AppendSQL(" order by v1.CID asc,v1.KID asc,v1.YYYYMM asc");
                return query.ExecuteDataTable();
            }
        } 
        #endregion

        #endregion

        #region  设置计划执行状态

        #region 设置执行成功
        /// <summary>
        /// 设置执行成功
        /// </summary>
        /// <param name="tpid"></param>
        /// <returns></returns>
        public static CKResult SetTransProcess(string tpid)
        {
            // The card and the plan are changed in one transaction; whatever is not committed is
            // rolled back when it is disposed.
            using (var t = new Transaction(Current.CreateDataBase()))
            {
                #region 基本校验
                // Every read and update below goes through t, so they all share the transaction.
                t.BeginTransaction();
                var kbTrans = new DALBase<TransferPlan>(t);
                var cresult = new CKResult();
                var info = kbTrans.SelectByPrimaryKey(tpid);
                // Only a plan whose Estate is Natural and whose TransState is Waiting can be
                // executed.
                if (info == null || info.Estate != (int)Estate.Natural)
                {
                    return cresult.Set(false, "当前要操作的记录已不存在或已删除！");
                }
                if (info.TransState != (int)TransState.Waiting)
                {
                    return cresult.Set(false, "当前要操作的记录已不是待处理，请重新查询后再操作！");
                }
                #endregion

                #region 更新卡信息
                var kbCard = new DALBase<KaCardRecord>(t);
                var cardInfo = kbCard.SelectByPrimaryKey(info.KID);
                if (cardInfo == null || cardInfo.Estate != (int)Estate.Natural)
                {
                    return cresult.Set(false, "当前交易对应的银行卡记录已不存在或已删除！");
                }

                // These are working copies; the original values in cardInfo serve below as the
                // expected values in the update filter.
                decimal cardCurrentAmt = cardInfo.CurrnetAmt;
                decimal cardCurrentPeriodPayAmt = cardInfo.CurrentPeriodPayAmt;

                // A POS trade lowers CurrnetAmt and raises CurrentPeriodPayAmt by PlanOutAmt. Any
                // other Cate counts as a repayment and moves them the other way by PlanInpAmt. For
                // example, CurrnetAmt 5000 and CurrentPeriodPayAmt 1200 with a POS PlanOutAmt of
                // 300 become 4700 and 1500.
                if (info.Cate == (int)TransCate.POS)//若为刷卡交易
                {
                    cardCurrentAmt = cardCurrentAmt - info.PlanOutAmt;
                    cardCurrentPeriodPayAmt = cardCurrentPeriodPayAmt + info.PlanOutAmt;
                }
                else//还款交易
                {
                    cardCurrentAmt = cardCurrentAmt + info.PlanInpAmt;
                    cardCurrentPeriodPayAmt = cardCurrentPeriodPayAmt - info.PlanInpAmt;
                }

                var updItem = new UpdateItemCollection();
                updItem.Add(KaCardRecord.TableDataField.CurrnetAmt, cardCurrentAmt);
                updItem.Add(KaCardRecord.TableDataField.CurrentPeriodPayAmt, cardCurrentPeriodPayAmt);

                // The update matches the card's KID, the amounts just read and the Natural state.
                // If another change altered the amounts in between, no row matches and the call
                // fails instead of overwriting that change.
                var qItem = new QueryItemCollection();
                qItem.Add(KaCardRecord.TableDataField.KID, Operator.Equal, info.KID);
                qItem.Add(KaCardRecord.TableDataField.CurrnetAmt, Operator.Equal, cardInfo.CurrnetAmt);
                qItem.Add(KaCardRecord.TableDataField.CurrentPeriodPayAmt, Operator.Equal, cardInfo.CurrentPeriodPayAmt);
                qItem.Add(KaCardRecord.TableDataField.Estate, Operator.Equal, (int)Estate.Natural);

                var cardUpdated = kbCard.UpdateDynamic(updItem, qItem);
                // Zero rows means the card changed or left the Natural state after it was read.
                if (cardUpdated <= 0)
                {
                    return cresult.Set(false, "处理过程中更新银行卡信息失败！请重试或联系我们。");
                }
                #endregion

                #region 更新计划交易

                updItem = new UpdateItemCollection();
                // The plan becomes Succeed, with the current local time as TransTime.
                updItem.Add(TransferPlan.TableDataField.TransState, (int)TransState.Succeed);
                updItem.Add(TransferPlan.TableDataField.TransTime, DateTime.Now);
                #region 记录实际交易金额
                // The actual amounts are copied from the planned ones.
                updItem.Add(TransferPlan.TableDataField.TransInpAmt, info.PlanInpAmt);
                updItem.Add(TransferPlan.TableDataField.TransOutAmt, info.PlanOutAmt);
                #endregion


                // If this update fails the card change is rolled back with it.
                var kbUpdated = kbTrans.UpdateByPrimaryKey(updItem, info.TPID);
                #endregion

                // Commit happens only when both updates changed a row; otherwise the return
                // disposes t without committing.
                if (kbUpdated > 0)
                {
                    t.Commit();
                    // Called only after a successful commit.
                    Current.ClearKD002List();
                    return cresult.Set(true, "操作成功");
                }
                else
                {
                    return cresult.Set(false, "操作失败！请重试");
                }
            }
        }
        #endregion

        #region 设置删除交易
        public static CKResult SetTransDel(string tpid)
        {
            // Unlike SetTransProcess, this runs without a transaction and leaves the card balances
            // unchanged.
            var kbTrans = new DALBase<TransferPlan>(Current.CreateDataBase());
            var cresult = new CKResult();
            var info = kbTrans.SelectByPrimaryKey(tpid);
            if (info == null || info.Estate != (int)Estate.Natural)
            {
                return cresult.Set(false, "当前要操作的记录已不存在或已删除！");
            }
            // Same guards as SetTransProcess: a Natural estate and the Waiting state.
            if (info.TransState != (int)TransState.Waiting)
            {
                return cresult.Set(false, "当前要操作的记录已不是待处理，请重新查询后再操作！");
            }

            #region 更新计划交易

            var updItem = new UpdateItemCollection();
            // Deletion is recorded in TransState, not Estate, so the row stays Natural, and
            // GetCardOnPosTransCount, which filters only on Estate, still counts it.
            updItem.Add(TransferPlan.TableDataField.TransState, (int)TransState.Delete);

            var kbUpdated = kbTrans.UpdateByPrimaryKey(updItem, info.TPID);
            #endregion

            if (kbUpdated > 0)
            {
                return cresult.Set(true, "操作成功");
            }
            else
            {
                return cresult.Set(false, "操作失败！请重试");
            }
        } 
        #endregion

        #endregion

        #region 排序与替换

        /// <summary>
        /// 列表按时间顺序由小到大排序
        /// </summary>
        /// <param name="list"></param>
        public static List<TransferPlan> OrderAscByPlanTime(List<TransferPlan> list)
        {
            // Null or empty input is returned as is.
            if (list == null || list.Count <= 0)
            {
                return list;
            }

            int listCount = list.Count;
            TransferPlan item2 = null;
            // Exchange sort in place, O(n²): position i ends up with the earliest time from i
            // onwards. For example, times 3,1,2: at i=0 the 3 and 1 swap, giving 1,3,2, and at i=1
            // the 3 and 2 swap, giving 1,2,3. Rows with equal times can change their relative
            // order.
            for(int i=0;i<listCount;i++)
            {
                for (int j = i; j < listCount; j++)
                {
                    if (list[i].PlanTime > list[j].PlanTime)
                    {
                        item2 = list[i];
                        list[i] = list[j];
                        list[j] = item2;
                    }
                }
            }

            // The same list instance comes back, already reordered.
            return list;
        }

        /// <summary>
        /// 根据TPID替换相同元素
        /// </summary>
        /// <param name="list"></param>
        /// <param name="item"></param>
        /// <returns></returns>
        public static List<TransferPlan> ChangePlanItemByTPID(List<TransferPlan> list, TransferPlan item)
        {
            // Replaces every element with a matching TPID in place and returns the same list; with
            // no match the list is unchanged. Each element's TPID must be non-null, because Equals
            // is called on it.
            for(int i=0;i<list.Count;i++)
            {
                if (list[i].TPID.Equals(item.TPID))
                {
                    list[i] = item;
                }
            }

            return list;
        }

        /// <summary>
        /// 根据TPID删除元素项目
        /// </summary>
        /// <param name="list"></param>
        /// <param name="TPID"></param>
        /// <returns></returns>
        public static List<TransferPlan> DeletePlanItemByTPID(List<TransferPlan> list, string TPID)
        {
            // Builds a new list without any element whose TPID matches; the input list is not
            // modified.
            var newList = new List<TransferPlan>();
            for (int i = 0; i < list.Count; i++)
            {
                if (!list[i].TPID.Equals(TPID))
                {
                    newList.Add(list[i]);
                }
            }

            return newList;
        }
        #endregion

        #region 获取比例对应的金额

        /// <summary>
        /// 获取比例对应的金额
        /// </summary>
        /// <param name="amt"></param>
        /// <param name="rateItem"></param>
        /// <returns></returns>
        public static decimal GetFeeAmt(decimal amt, PosRate rateItem)
        {
            // The fee is a percentage: a POSFeeRate of 0.6 on 1000 gives 6.00. Math.Round uses
            // banker's rounding by default, so 1.125 becomes 1.12.
            decimal fee = 0;
            if (rateItem.POSFeeRate > 0)
            {
                fee = Math.Round(amt * rateItem.POSFeeRate * 0.01m, 2);
            }

            // A positive MinAmt raises the fee to at least that amount, even when the rate is 0;
            // with MinAmt 10, the 6.00 above becomes 10.
            if (rateItem.MinAmt > 0 && fee < rateItem.MinAmt)
            {
                fee = rateItem.MinAmt;
            }
            // A positive MaxAmt caps the fee and is applied last, so if MinAmt exceeds MaxAmt the
            // fee ends at MaxAmt.
            if (rateItem.MaxAmt > 0 && fee > rateItem.MaxAmt)
            {
                fee = rateItem.MaxAmt;
            }
            return fee;
        }

        #endregion

        #region 套餐相关校验
        /// <summary>
        /// 检测重复名称的套餐
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool CheckIsExistComboByName(string name,string exComboID)
        {
            // Counts combos of the current USID with exactly this name.
            var query = new QueryItemCollection();
            query.Add(ComboFeeRecord.TableDataField.ComboName, Operator.Equal, name);
            query.Add(ComboFeeRecord.TableDataField.USID, Operator.Equal, Current.USID);
            if (!string.IsNullOrEmpty(exComboID))
            {
                // When a combo is edited, passing its own ID keeps it from counting as its own
                // duplicate; an empty exComboID checks against all combos.
                query.Add(ComboFeeRecord.TableDataField.ComboID, Operator.Differf, exComboID);//排除某套餐后的重复
            }
            var existCount = BLLCommon.GetInt(DALHelper.ExecuteFunction<ComboFeeRecord>(Current.CreateDataBase(), Polymerization.COUNT, ComboFeeRecord.TableDataField.ComboID, query), 0);
            // True when any matching combo remains after the exclusion.
            return existCount > 0;
        } 
        #endregion


        #region 获取卡与POS时间段交易次数
        /// <summary>
        /// Counts plan rows of one card on one POS in [startDate, endDate) with Estate Natural,
        /// whatever their TransState. It runs on the engine passed in, not on
        /// Current.CreateDataBase.
        /// </summary>
        public static int GetCardOnPosTransCount(DatabaseEngine engine, string kid, string poid, DateTime startDate, DateTime endDate)
        {
            var query = new QueryItemCollection();
            query.Add(TransferPlan.TableDataField.KID, Operator.Equal, kid);
            query.Add(TransferPlan.TableDataField.POID, Operator.Equal, poid);
            query.Add(TransferPlan.TableDataField.PlanTime, Operator.HighEqual, startDate);
            query.Add(TransferPlan.TableDataField.PlanTime, Operator.Small, endDate);
            query.Add(TransferPlan.TableDataField.Estate, Operator.Equal, (int)Estate.Natural);

            return BLLCommon.GetInt(DALHelper.ExecuteFunction<TransferPlan>(engine, Polymerization.COUNT, TransferPlan.TableDataField.TPID, query), 0);
        } 
        #endregion
   }
}
