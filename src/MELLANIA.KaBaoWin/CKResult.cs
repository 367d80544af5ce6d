/*
 * Carries the outcome of an operation: a success flag, a numeric code, a message, a URL, a screen
 * code and one loose output object. The constructors and most Set overloads keep Result and
 * ErrorCode in step. Overloads taking a bool derive the code as 1 or 0, and those taking an int
 * derive Result from the code being above zero. Set overloads change the same instance and return
 * it, so calls can be chained after construction.
 */
using System;

namespace MELLANIA.KaBaoWin
{
    /// <summary>
    /// Serialization includes every field, so whatever object TempOutParam holds must itself be
    /// serializable for the whole result to serialize.
    /// </summary>
    [Serializable]
    public class CKResult
    {
        private bool _Result;
        /// <summary>
        /// 执行是否成功
        /// </summary>
        public bool Result
        {
            get { return _Result; }
            set { _Result = value; }
        }

        private int _ErrorCode;
        /// <summary>
        /// 错误代码，已成功则返回1，否则为0
        /// </summary>
        public int ErrorCode
        {
            get { return _ErrorCode; }
            set { _ErrorCode = value; }
        }

        private string _ErrorMsg;
        /// <summary>
        /// 执行返回的消息
        /// </summary>
        public string ErrorMsg
        {
            get { return _ErrorMsg; }
            set { _ErrorMsg = value; }
        }

        private string _GoToURL;
        /// <summary>
        /// 要转入的URL
        /// </summary>
        public string GoToURL
        {
            get { return _GoToURL; }
            set { _GoToURL = value; }
        }

        private int _GoToSite;
        /// <summary>
        /// 界面转向代码 1.交易屏
        /// </summary>
        public int GoToSite
        {
            get { return _GoToSite; }
            set { _GoToSite = value; }
        }

        private object _TempOutParam;
        /// <summary>
        /// 一个临时使用的输出参数
        /// </summary>
        public object TempOutParam
        {
            get { return _TempOutParam; }
            set { _TempOutParam = value; }
        }

        /// <summary>
        /// Starts as a failure with empty message and URL, so ErrorCode is 0.
        /// </summary>
        public CKResult()
            : this(false, string.Empty, string.Empty)
        {
        }

        public CKResult(bool result)
            : this(result, string.Empty, string.Empty)
        {
        }

        public CKResult(bool result, string errorMsg)
            : this(result, errorMsg, string.Empty)
        {
        }

        public CKResult(bool result, string errorMsg, string gotoURL)
        {
            Result = result;
            ErrorMsg = errorMsg;
            GoToURL = gotoURL;
            // true gives code 1 and false gives 0.
            ErrorCode = result ? 1 : 0;
        }

        public CKResult(int ErrorCode, string errorMsg)
            : this(ErrorCode, errorMsg, string.Empty)
        {
        }

        /// <summary>
        /// No constructor sets GoToSite or TempOutParam, so they start at 0 and null.
        /// </summary>
        public CKResult(int ErrorCode, string errorMsg, string gotoURL)
        {
            // Any positive code counts as success; for example, 2 gives Result true, while 0 or -1
            // give false.
            Result = ErrorCode > 0;
            ErrorMsg = errorMsg;
            GoToURL = gotoURL;
            this.ErrorCode = ErrorCode;
        }

        /// <summary>
        /// Changes only Result, so ErrorCode keeps its earlier value and can disagree with it.
        /// </summary>
        public CKResult Set(bool result)
        {
            Result = result;
            return this;
        }
        /// <summary>
        /// Changes only the message; Result and ErrorCode are untouched.
        /// </summary>
        public CKResult Set(string errorMsg)
        {
            ErrorMsg = errorMsg;
            return this;
        }
        public CKResult Set(bool result, string errorMsg)
        {
            Result = result;
            ErrorMsg = errorMsg;
            ErrorCode = result ? 1 : 0;
            return this;
        }

        public CKResult Set(bool result, string errorMsg, string gotoURL)
        {
            Result = result;
            ErrorMsg = errorMsg;
            GoToURL = gotoURL;
            ErrorCode = result ? 1 : 0;
            return this;
        }

        /// <summary>
        /// Uses the same rule as the int constructor: the code sets ErrorCode, and Result is true
        /// only when the code is above zero.
        /// </summary>
        public CKResult Set(int errorCode, string errorMsg)
        {
            Result = errorCode > 0;
            ErrorMsg = errorMsg;
            ErrorCode = errorCode;
            return this;
        }

        public CKResult Set(int errorCode, string errorMsg, string gotoURL)
        {
            Result = errorCode > 0;
            ErrorMsg = errorMsg;
            GoToURL = gotoURL;
            ErrorCode = errorCode;
            return this;
        }
    }
}
