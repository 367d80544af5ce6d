/*
 * Static helpers shared across the WinForms client: they build time-stamped IDs, turn loosely
 * typed values into ints, decimals, dates and bools, format dates and money for display, and parse
 * query strings. The conversion helpers return a default instead of throwing on null, DBNull or
 * bad input, so callers get DateTime.MinValue or 0 and the display helpers render those as "-" or
 * "0.00". The month and pay-date helpers build date strings and run them back through GetDateTime.
 * The parameter helpers read values from a NameValueCollection that MarkParam produces. Only
 * CreateGUID, TestNet and the parameterless overloads depend on Current.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Web;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;
using System.Web.Security;

namespace MELLANIA.KaBaoWin {

    public static class BLLCommon {
        /// <summary>
        /// One Random shared by every CreateGUID call, so calls made in the same millisecond still
        /// draw from one sequence and get different suffixes.
        /// </summary>
        private static Random rnd = new Random();

        public static String CreateGUID(IDCate cate) {
            return CreateGUID((int)cate, Current.UID);
        }

        public static String CreateGUID(Int32 cate) {
            return CreateGUID(cate, Current.UID);
        }

        public static String CreateGUID(IDCate cate, Int32 userID) {
            return CreateGUID((int)cate, userID);
        }

        /// <summary>
        /// Concatenates a 15-digit timestamp, 3-digit cate, 7-digit userID and 7-digit random
        /// number (0 to 9999998, since Next's upper bound is exclusive), giving 32 digits while
        /// cate stays within 0–999 and userID within 0–9999999; larger or negative values widen the
        /// string.
        /// </summary>
        public static String CreateGUID(Int32 cate, Int32 userID) {
            return
                DateTime.Now.ToString("yyMMddHHmmssfff") +
                cate.ToString("000") +
                userID.ToString("0000000") +
                rnd.Next(0, 9999999).ToString("0000000");
        }

        public static String GetString(object obj) {
            if (obj == null) return String.Empty;
            return obj.ToString();
        }

        public static Int32 GetInt(string text) {
            return GetInt(text, 0);
        }

        public static Int32 GetInt(string text, Int32 defaultValue) {
            Int32 result = defaultValue;
            // TryParse sets result to 0 on failure, overwriting the default, which is why
            // defaultValue is returned explicitly below.
            if (Int32.TryParse(text, out result)) {
                return result;
            }
            return defaultValue;
            
        }

        public static Int32 GetInt(object value) {
            return GetInt(value, 0);
        }

        public static Int32 GetInt(object value, Int32 defaultValue) {
            if (value == null) return defaultValue;
            if (value == DBNull.Value) return defaultValue;
            try {
                // Accepts any IConvertible; a double is rounded to even, so 2.5 becomes 2 and 3.5
                // becomes 4, and an unparsable string or an overflowing number falls to the catch.
                return Convert.ToInt32(value);
            } catch {
                return defaultValue;
            }
        }

        public static decimal GetAmount(object value) {
            // Math.Round on decimal uses banker's rounding here, so 1.005 becomes 1.00 while 1.015
            // becomes 1.02.
            return Math.Round(GetDecimal(value), 2);
        }

        public static decimal GetAmount(decimal value) {
            return Math.Round(value, 2);
        }

        public static decimal GetDecimal(object value) {
            return GetDecimal(value, 0.0M);
        }

        public static decimal GetDecimal(object value, decimal defaultValue) {
            if (value == null) return defaultValue;
            if (value == DBNull.Value) return defaultValue;
            try {
                return Convert.ToDecimal(value);
            } catch {
                return defaultValue;
            }
        }

        public static DateTime GetDateTime(object value) {
            return GetDateTime(value, DateTime.MinValue);
        }

        public static DateTime GetDateTime(object value, DateTime defaultValue) {
            if (value == null) return defaultValue;
            if (value == DBNull.Value) return defaultValue;
            try {
                return Convert.ToDateTime(value);
            } catch {
                return defaultValue;
            }
        }

        public static DateTime GetMonthFristDay(DateTime date) {
            // Rebuilds the date as "yyyy-MM-01", dropping the time part; if the string fails to
            // parse, the result is DateTime.MinValue.
            return GetDateTime(date.ToString("yyyy-MM") + "-01");
        }

        public static DateTime GetMonthLastDay(DateTime date) {
            // Adding a month to the first day and stepping back one day lands on the true last
            // day, such as the 29th in a leap February.
            var tmpDate = GetMonthFristDay(date);
            tmpDate = tmpDate.AddMonths(1);
            return tmpDate.AddDays(-1);
        }

        /// <summary>
        /// If the day of accDate is before lastPayDay, the result is that day in the same month;
        /// otherwise it is that day in the next month. Day 10 with lastPayDay 20 gives the 20th of
        /// the same month, and day 25 gives the 20th of the next. A lastPayDay larger than the
        /// month's length spills forward through AddDays.
        /// </summary>
        public static DateTime GetLastPayDate(DateTime accDate, Int32 lastPayDay) {
            if (accDate.Day < lastPayDay) {
                var tmpDate = GetMonthFristDay(accDate);
                return tmpDate.AddDays(lastPayDay - 1);
            } else {
                var tmpDate = GetMonthFristDay(accDate);
                tmpDate = tmpDate.AddMonths(1);
                return tmpDate.AddDays(lastPayDay - 1);
            }
        }

        public static DateTime GetAccDate(Int32 yyyyMM, Int32 accDay) {
            // The "0000-00" format inserts the dash, so 123405 with accDay 7 gives "1234-05-07"; a
            // day the month lacks makes the parse fail and returns DateTime.MinValue.
            return GetDateTime(yyyyMM.ToString("0000-00") + "-" + accDay.ToString("00"));
        }
        
        /// <summary>
        /// accDay 5 with lastPayDay 20 gives 30 + 15 = 45; accDay 25 with lastPayDay 20 gives 30 +
        /// 20 = 50.
        /// </summary>
        public static Int32 GetFeeAccDay(Int32 accDay, Int32 lastPayDay) {
            if (accDay < lastPayDay) {
                return 30 + (lastPayDay - accDay);
            } else {
                return 30 + lastPayDay;
            }
            
        }

        public static DateTime GetDateTimeByYYYYMMDD(Int32 value) {
            return GetDateTimeByYYYYMMDD(value, DateTime.MinValue);
        }

        public static DateTime GetDateTimeByYYYYMMDD(Int32 value, DateTime defaultValue) {
            // Zero-padding to eight digits lets the string overload split the value as 4/2/2
            // digits.
            return GetDateTimeByYYYYMMDD(value.ToString("00000000"), defaultValue);
        }

        public static DateTime GetDateTimeByYYYYMMDD(string value) {
            return GetDateTimeByYYYYMMDD(value, DateTime.MinValue);
        }

        public static DateTime GetDateTimeByYYYYMMDD(string value, DateTime defaultValue) {
            // value must be non-null; anything shorter than eight characters yields the default
            // without parsing, and characters past the eighth are ignored.
            if (value.Length < 8) return defaultValue;
            return GetDateTime(value.Substring(0, 4) + "-" + value.Substring(4, 2) + "-" + value.Substring(6, 2), defaultValue);
        }

        public static Boolean GetBool(object value) {
            return GetBool(value, false);
        }

        public static Boolean GetBool(object value, Boolean defaultValue) {
            if (value == null) return defaultValue;
            if (value == DBNull.Value) return defaultValue;
            try {
                return Convert.ToBoolean(value);
            } catch {
                return defaultValue;
            }
        }

        public static String MoneyToString(decimal amt) {
            return MoneyToString(amt, true);
        }

        public static String MoneyToString(decimal amt, Boolean isShowZero) {
            if (!isShowZero && (amt == 0)) {
                return String.Empty;
            }
            return amt.ToString("0.00");
        }

        public static String DateToString(DateTime time) {
            // Years up to 2001 show as "-", which covers the DateTime.MinValue that the
            // GetDateTime helpers return on bad input.
            if (time.Year <= 2001) {
                return "-";
            }
            return time.ToString("yyyy-MM-dd");
        }

        public static String DateTimeToString(DateTime time) {
            if (time.Year <= 2001) {
                return "-";
            }
            return time.ToString("yyyy-MM-dd HH:mm:ss");
        }

        

        public static Int32 DateTimeToYYYYMM(DateTime time) {
            return GetInt(time.ToString("yyyyMM"));
        }

        public static String TimeTomm(DateTime time) {
            return time.ToString("mm");
        }

        public static int TimeToMinute(DateTime time) {
            return TimeToMinute(time,false);
        }

        public static int TimeToMinute(DateTime time, bool isUnit5) {
            // With isUnit5 the minute is floored to a multiple of five, so 13:47 gives 780 + 45 =
            // 825 instead of 827.
            return time.Hour * 60 + (isUnit5 ? time.Minute/5*5 : time.Minute);
        }

        public static String TimeToHH(DateTime time, Boolean isShow24) {
            if (isShow24) {
                // With isShow24 the midnight hour is written as "24" so times after midnight can
                // read as the end of the previous day.
                if (time.Hour == 0) {
                    return "24";
                }
            }
            return time.ToString("HH");
        }

        public static String NumberTomm(Int32 Minutes) {
            // The minute count is added to today's midnight, so counts of 1440 or more wrap into
            // the next day and only the clock part is formatted.
            DateTime time = DateTime.Now.Date.AddMinutes(Minutes);
            return time.ToString("mm");
        }

        public static String NumberToHH(Int32 Minutes, Boolean isShow24) {
            DateTime time = DateTime.Now.Date.AddMinutes(Minutes);
            if (isShow24) {
                if (time.Hour == 0) {
                    return "24";
                }
            }
            return time.ToString("HH");
        }

        public static String NumberToHHmm(Int32 Minutes, Boolean isShow24) {
            DateTime time = DateTime.Now.Date.AddMinutes(Minutes);
            if (isShow24) {
                if (time.Hour == 0) {
                    // For example 1470 minutes with isShow24 gives "24:30" instead of "00:30".
                    return "24:" + time.ToString("mm");
                }
            }
            return time.ToString("HH:mm");
        }

        public static String NumberToDayHH(int hours) {
            var day = new TimeSpan(hours, 0, 0);
            // The TimeSpan splits the hours into days and hours, so 50 gives "2天2小时" and 20 gives
            // "20小时"; a negative count has no positive Days and takes the hours-only form.
            if (day.Days <= 0) return day.Hours.ToString()+"小时";
            return day.Days.ToString() + "天" + day.Hours.ToString() + "小时";
        }

        public static DateTime NumberToTime(Int32 Minutes, Boolean isShow24) {
            DateTime time = DateTime.Now.Date.AddMinutes(Minutes);
            // A midnight-hour result is moved one day later so it falls after the other times of
            // the same day.
            if (isShow24 && time.Hour == 0) {
                return time.AddDays(1);
            }
            return time;
        }

        public static Int32 GetTimeOfDayMinutes(DateTime time) {
            // Gives the same value as TimeToMinute(time, false).
            return time.TimeOfDay.Hours * 60 + time.Minute;
        }

        public static String GetKeyName(Dictionary<String, String> list, String key) {
            // Checking the key first avoids the ArgumentNullException that Dictionary.ContainsKey
            // throws for null.
            if (String.IsNullOrEmpty(key)) return String.Empty;
            if (list.ContainsKey(key)) return list[key];
            return String.Empty;
        }

        public static String URLEncode(string data) {
            return HttpUtility.UrlEncode(data);
        }

        public static String URLDecode(string data) {
            return HttpUtility.UrlDecode(data);
        }

        public static ListViewItem SetListViewItemStyle(Int32 seq, ListViewItem item) {
            // Alternates the background by even and odd seq; a negative odd seq has a remainder of
            // -1 and gets the odd colour. The same item is returned so calls can be chained.
            if (seq % 2 == 0) {
                item.BackColor = Color.PaleTurquoise;
            } else {
                item.BackColor = Color.LightGreen;
            }
            return item;
        }

        public static ListViewItem SetListViewItemStyle(Boolean isNormal, ListViewItem item) {
            if (isNormal) {
                item.BackColor = Color.PaleTurquoise;
            } else {
                item.BackColor = Color.DarkRed;
            }
            return item;
        }

        public static String GetChildNodeInnerText(XmlNode node, String name) {
            if (node == null) return String.Empty;
            // name is an XPath expression evaluated relative to node, and only the first match is
            // read.
            var tmp = node.SelectSingleNode(name);
            if (tmp != null) {
                return tmp.InnerText;
            }
            return String.Empty;
        }

        public static Boolean LogMsg(String title, Exception ex) {
            return true;
        }

        public static string MD5Encrypt(string strText) {
            // Returns the MD5 digest of the text as a hexadecimal string.
            return FormsAuthentication.HashPasswordForStoringInConfigFile(strText, "MD5");
        }

        public static InfoCate GetParamInfoCate(NameValueCollection param) {
            // A missing or non-numeric category reads as 0 and is cast to InfoCate as is.
            return (InfoCate)(GetIntPrarm(param, "mfkresult_category"));
        }

        public static String GetParamMessage(NameValueCollection param) {
            return GetPrarm(param, "mfkresult_message");
        }

        public static string GetPrarm(NameValueCollection param, string key) {
            return GetPrarm(param, key, String.Empty);
        }

        public static string GetPrarm(NameValueCollection param, string key, string defaultValue) {
            // An empty value counts as missing; a key added more than once reads back as its
            // values joined with commas.
            if (!String.IsNullOrEmpty(param[key])) {
                return param[key];
            }
            return defaultValue;
        }

        public static Int32 GetIntPrarm(NameValueCollection param, String key) {
            return GetIntPrarm(param, key, 0);
        }

        public static Int32 GetIntPrarm(NameValueCollection param, String key, Int32 defaultValue) {
            return GetInt(GetPrarm(param, key), defaultValue);
        }

        public static DateTime GetDatePrarm(NameValueCollection param, String key) {
            return GetDatePrarm(param, key, DateTime.MinValue);
        }

        public static DateTime GetDatePrarm(NameValueCollection param, String key, DateTime defaultValue) {
            return GetDateTime(GetPrarm(param, key), defaultValue);
        }

        /// <summary>
        /// 解析地址参数
        /// </summary>
        /// <param name="queryString">地址参数字符串</param>
        public static NameValueCollection MarkParam(string queryString) {
            return MarkParam(queryString, false);
        }

        /// <summary>
        /// 解析地址参数
        /// </summary>
        /// <param name="queryString">地址参数字符串</param>
        /// <param name="isURLDecode">是否URLDecode</param>
        public static NameValueCollection MarkParam(string queryString, Boolean isURLDecode) {

            // queryString must be non-null; empty pieces from "&&" are dropped.
            string[] arr = queryString.Split(
                new Char[] { '&' },
                StringSplitOptions.RemoveEmptyEntries);
            NameValueCollection result = new NameValueCollection();
            for (int i = 0; i < arr.Length; i++) {
                var item = arr[i];
                // Splitting into at most two parts keeps any later '=' inside the value, so
                // "b=x=y" gives b = "x=y".
                var itemArr = item.Split(
                    new Char[] { '=' }, 2,
                    StringSplitOptions.RemoveEmptyEntries);
                // Pieces without a value such as "c=" or "c", and pieces with an empty name such
                // as "=x", leave fewer than two parts and are skipped.
                if (itemArr.Length < 2) continue;
                // Only values are URL-decoded; names are added exactly as written, and a repeated
                // name adds another value under the same key.
                if (isURLDecode)
                    result.Add(itemArr[0], URLDecode(itemArr[1]));
                else
                    result.Add(itemArr[0], itemArr[1]);
            }
            return result;
        }

        public static Boolean IsUserName(String v) {
            // Requires one or more letters, digits, underscores or CJK unified ideographs, so an
            // empty string fails.
            return System.Text.RegularExpressions.Regex.IsMatch(v, @"^[a-zA-Z0-9_\u4e00-\u9fa5]+$");
        }

        public static void OpenURL(String url) {
            // Process.Start hands the URL to the shell, which opens it in the default handler.
            System.Diagnostics.Process.Start(url);
        }

        public static Boolean TestNet() {
            try {
                // The response is discarded; any exception from the request means the base URL
                // could not be reached, and the method returns false.
                Current.Http.GetData(Current.BaseURL);
            } catch (Exception) {
                return false;
            }
            return true;
        }

    }
}
