/*
 * Turns states, categories, fee settings, rates and service keys into Chinese display text for the
 * UI. Each switch or comparison that meets a value it does not list returns a fixed "unknown"
 * label instead of throwing. The object-typed rate overloads convert through BLLCommon.GetDecimal
 * and then use the decimal formatter, with "-" as the default text.
 */
using System.Collections.Generic;

namespace MELLANIA.KaBaoWin
{
	public static class ShowText
	{
		public static string ShowTransState(TransState state)
		{
			switch (state)
			{
			case TransState.Waiting:
				return "待处理";
			case TransState.Processing:
				return "处理中";
			case TransState.Succeed:
				return "已处理";
			case TransState.Cancel:
				return "已取消";
			case TransState.Delete:
				return "已删除";
			default:
				return "未知状态";
			}
		}

		public static string ShowClearingState(ClearingState state)
		{
			switch (state)
			{
			case ClearingState.Waiting:
				return "未结算";
			case ClearingState.UnPay:
				return "结算未付费";
			case ClearingState.Pay:
				return "结算已付费";
			default:
				return "未知状态";
			}
		}

		public static string ShowFeeBaseCate(FeeBaseCate cate)
		{
			switch (cate)
			{
			case FeeBaseCate.None:
				return "未设置";
			case FeeBaseCate.TotalCreditAmt:
				return "总信用额度";
			case FeeBaseCate.TotalPayAmt:
				return "总应还金额";
			case FeeBaseCate.TotalPOSAmt:
				return "总消费金额";
			case FeeBaseCate.CustomAmt:
				return "自定义";
			default:
				return "未知类型";
			}
		}

		/// <summary>
		/// A positive rate gives a percentage text with an optional minimum and cap; for example
		/// rate 0.6, min 2, max 0 gives "按比例0.6%收取，单笔最低2元". A rate of zero or below is read as a
		/// flat fee, and maxAmt is shown as the per-transaction amount.
		/// </summary>
		public static string GetPosFeeName(decimal rate, decimal minAmt, decimal maxAmt)
		{
			if (rate > 0m)
			{
				return "按比例" + rate.ToString("0.0#") + "%收取" + ((minAmt > 0m) ? ("，单笔最低" + minAmt.ToString("0.##") + "元") : string.Empty) + ((maxAmt > 0m) ? ("，单笔封顶" + maxAmt.ToString("0.##") + "元") : string.Empty);
			}
			return "每笔" + maxAmt.ToString("0.##") + "元";
		}

		public static string ShowRate(object rate)
		{
			return ShowText.ShowRate(rate, "-");
		}

		public static string ShowRate(object rate, string defaultValue)
		{
			return ShowText.ShowRate(BLLCommon.GetDecimal(rate), defaultValue);
		}

		public static string ShowRate(decimal rate)
		{
			return ShowText.ShowRate(rate, "-");
		}

		/// <summary>
		/// Zero or negative rates show defaultValue. Any other rate is trimmed to at most two
		/// decimals, so 0.5m gives "0.5%" and 0.55m gives "0.55%".
		/// </summary>
		public static string ShowRate(decimal rate, string defaultValue)
		{
			if (rate <= 0m)
			{
				return defaultValue;
			}
			return rate.ToString("0.##") + "%";
		}

		/// <summary>
		/// The int is compared against the enum's numeric values, so any number other than Consume
		/// or PayBack gets the unknown label.
		/// </summary>
		public static string ShowPlanCate(int planCate)
		{
			if (planCate == (int)PlanTransCate.Consume)
			{
				return "消费";
			}
			if (planCate != (int)PlanTransCate.PayBack)
			{
				return "未知类型";
			}
			return "还款";
		}

		public static string ShowFeeCate(int feeCate)
		{
			if (feeCate == (int)TakeFeeCate.KeepAmt)
			{
				return "保留金扣取";
			}
			if (feeCate != (int)TakeFeeCate.InpTrans)
			{
				return "未知类型";
			}
			return "转入";
		}

		/// <summary>
		/// Looks up the display name in the caller's dictionary and uses a fixed label when the key
		/// is absent.
		/// </summary>
		public static string ShowServiceCombo(Dictionary<string, string> kv, string serviceCombo)
		{
			if (kv.ContainsKey(serviceCombo))
			{
				return kv[serviceCombo];
			}
			return "未知套餐";
		}
	}
}
