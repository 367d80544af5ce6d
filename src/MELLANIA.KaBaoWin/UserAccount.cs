/*
 * Maps one row of table uad001 to a user-account object and back for the TableMetadata framework.
 * The nested TableDataField builds column descriptors, and the instance properties hold one row's
 * values. SetValue copies a row in from either an IDataReader or a DataRow, turning database nulls
 * into 0, empty strings or 1 January 1900. GetFields and GetFieldsValue give the same 27 columns
 * in the same order, so the descriptors and the current values line up position by position. ToXML
 * writes the loaded values out as one element per column.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using MELLANIA.Framework;
namespace MELLANIA.KaBaoWin
{
	/// <summary>
	/// Marked serializable so an instance can pass through binary or remoting serialization. All of
	/// its state sits in the private double-underscore fields behind the properties.
	/// </summary>
	[Serializable]
	public class UserAccount: TableMetadata
	{
		/// <summary>
		/// Holds one static getter per column and no other state. Each getter builds a new
		/// DataField on every access, so a changed column name or type takes effect everywhere at
		/// once. UID is the only descriptor built with true as its last argument, the same column
		/// that GetPrimaryKeyField returns.
		/// </summary>
		public static class TableDataField
		{
			/// <summary>
			/// Holds the same literal that GetTableName returns. The descriptors below and the
			/// table-name override stay consistent only if both are changed together.
			/// </summary>
			public static string CurrentTableName { get { return "uad001"; } }
			
			/// <summary>
			/// -主键
			/// </summary>
			public static MELLANIA.Framework.DataField UID {get { return new MELLANIA.Framework.DataField(CurrentTableName,"UID", DbType.Int32, true); }}
			
			/// <summary>
			/// 用户编号
			/// </summary>
			public static MELLANIA.Framework.DataField USID {get { return new MELLANIA.Framework.DataField(CurrentTableName,"USID", DbType.String, false); }}
			
			/// <summary>
			/// 用户名
			/// </summary>
			public static MELLANIA.Framework.DataField UserName {get { return new MELLANIA.Framework.DataField(CurrentTableName,"UserName", DbType.String, false); }}
			
			/// <summary>
			/// 电子邮箱
			/// </summary>
			public static MELLANIA.Framework.DataField EMail {get { return new MELLANIA.Framework.DataField(CurrentTableName,"EMail", DbType.String, false); }}
			
			/// <summary>
			/// 邮箱认证
			/// </summary>
			public static MELLANIA.Framework.DataField IsVMail {get { return new MELLANIA.Framework.DataField(CurrentTableName,"IsVMail", DbType.Int32, false); }}
			
			/// <summary>
			/// 手机
			/// </summary>
			public static MELLANIA.Framework.DataField Mobile {get { return new MELLANIA.Framework.DataField(CurrentTableName,"Mobile", DbType.String, false); }}
			
			/// <summary>
			/// 手机认证
			/// </summary>
			public static MELLANIA.Framework.DataField IsVMobile {get { return new MELLANIA.Framework.DataField(CurrentTableName,"IsVMobile", DbType.Int32, false); }}
			
			/// <summary>
			/// 密码
			/// </summary>
			public static MELLANIA.Framework.DataField PWD {get { return new MELLANIA.Framework.DataField(CurrentTableName,"PWD", DbType.String, false); }}
			
			/// <summary>
			/// 认证码
			/// </summary>
			public static MELLANIA.Framework.DataField AuthCode {get { return new MELLANIA.Framework.DataField(CurrentTableName,"AuthCode", DbType.String, false); }}
			
			/// <summary>
			/// 最近登录时间
			/// </summary>
			public static MELLANIA.Framework.DataField LastLoginDate {get { return new MELLANIA.Framework.DataField(CurrentTableName,"LastLoginDate", DbType.DateTime, false); }}
			
			/// <summary>
			/// 最近登录IP
			/// </summary>
			public static MELLANIA.Framework.DataField LastLoginIP {get { return new MELLANIA.Framework.DataField(CurrentTableName,"LastLoginIP", DbType.String, false); }}
			
			/// <summary>
			/// 访问设备硬件
			/// </summary>
			public static MELLANIA.Framework.DataField LastLoginSSID {get { return new MELLANIA.Framework.DataField(CurrentTableName,"LastLoginSSID", DbType.String, false); }}
			
			/// <summary>
			/// 登录来源0,未知1PC,2Web,3APP
			/// </summary>
			public static MELLANIA.Framework.DataField LastLoginSource {get { return new MELLANIA.Framework.DataField(CurrentTableName,"LastLoginSource", DbType.Int32, false); }}
			
			/// <summary>
			/// 访问日志编号
			/// </summary>
			public static MELLANIA.Framework.DataField LastLoginLogID {get { return new MELLANIA.Framework.DataField(CurrentTableName,"LastLoginLogID", DbType.String, false); }}
			
			/// <summary>
			/// 使用授权开始日期
			/// </summary>
			public static MELLANIA.Framework.DataField UseStartDate {get { return new MELLANIA.Framework.DataField(CurrentTableName,"UseStartDate", DbType.DateTime, false); }}
			
			/// <summary>
			/// 使用授权截止日期
			/// </summary>
			public static MELLANIA.Framework.DataField UseEndDate {get { return new MELLANIA.Framework.DataField(CurrentTableName,"UseEndDate", DbType.DateTime, false); }}
			
			/// <summary>
			/// 最后更新使用日期
			/// </summary>
			public static MELLANIA.Framework.DataField LastUpdateUseDate {get { return new MELLANIA.Framework.DataField(CurrentTableName,"LastUpdateUseDate", DbType.DateTime, false); }}
			
			/// <summary>
			/// 用户级别[必填]	0→未知【新增时候的默认级别】,1→普通用户,2→企业/团队用户,3→管理员
			/// </summary>
			public static MELLANIA.Framework.DataField Level {get { return new MELLANIA.Framework.DataField(CurrentTableName,"Level", DbType.Int32, false); }}
			
			/// <summary>
			/// 从属于
			/// </summary>
			public static MELLANIA.Framework.DataField BelongUID {get { return new MELLANIA.Framework.DataField(CurrentTableName,"BelongUID", DbType.Int32, false); }}
			
			/// <summary>
			/// 绑定广告机构
			/// </summary>
			public static MELLANIA.Framework.DataField ADCode {get { return new MELLANIA.Framework.DataField(CurrentTableName,"ADCode", DbType.String, false); }}
			
			/// <summary>
			/// 广告机构级别[废弃]
			/// </summary>
			public static MELLANIA.Framework.DataField ADLevel {get { return new MELLANIA.Framework.DataField(CurrentTableName,"ADLevel", DbType.Int32, false); }}
			
			/// <summary>
			/// 广告机构账户状态[废弃]
			/// </summary>
			public static MELLANIA.Framework.DataField ADState {get { return new MELLANIA.Framework.DataField(CurrentTableName,"ADState", DbType.Int32, false); }}
			
			/// <summary>
			/// 注册日限
			/// </summary>
			public static MELLANIA.Framework.DataField RegDate {get { return new MELLANIA.Framework.DataField(CurrentTableName,"RegDate", DbType.DateTime, false); }}
			
			/// <summary>
			/// 用户状态0-正常，1-冻结，2-(废弃]
			/// </summary>
			public static MELLANIA.Framework.DataField UserState {get { return new MELLANIA.Framework.DataField(CurrentTableName,"UserState", DbType.Int32, false); }}
			
			/// <summary>
			/// 状态0:未审核；1:已审核；2:已删除
			/// </summary>
			public static MELLANIA.Framework.DataField Estate {get { return new MELLANIA.Framework.DataField(CurrentTableName,"Estate", DbType.Int32, false); }}
			
			/// <summary>
			/// 校验码
			/// </summary>
			public static MELLANIA.Framework.DataField VerifyCode {get { return new MELLANIA.Framework.DataField(CurrentTableName,"vc", DbType.Int32, false); }}
			
			/// <summary>
			/// 校验码创建时间
			/// </summary>
			public static MELLANIA.Framework.DataField lastVCDate {get { return new MELLANIA.Framework.DataField(CurrentTableName,"lastVCDate", DbType.DateTime, false); }}
}

/// <summary>
/// -主键
/// </summary>
private int __UID;
/// <summary>
/// Holds 0 both on a new instance and after loading a row whose UID column is null. ToString also
/// prints this value.
/// </summary>
public int UID
{
	get { return __UID; }
	set { __UID = value; }
}

/// <summary>
/// 用户编号
/// </summary>
private string __USID;
/// <summary>
/// SetValue turns a null column into string.Empty. A new instance keeps null until something sets
/// it.
/// </summary>
public string USID
{
	get { return __USID; }
	set { __USID = value; }
}

/// <summary>
/// 用户名
/// </summary>
private string __UserName;
public string UserName
{
	get { return __UserName; }
	set { __UserName = value; }
}

/// <summary>
/// 电子邮箱
/// </summary>
private string __EMail;
public string EMail
{
	get { return __EMail; }
	set { __EMail = value; }
}

/// <summary>
/// 邮箱认证
/// </summary>
private int __IsVMail;
/// <summary>
/// Kept as an int rather than a bool. Any integer is accepted, and a null column loads as 0.
/// </summary>
public int IsVMail
{
	get { return __IsVMail; }
	set { __IsVMail = value; }
}

/// <summary>
/// 手机
/// </summary>
private string __Mobile;
public string Mobile
{
	get { return __Mobile; }
	set { __Mobile = value; }
}

/// <summary>
/// 手机认证
/// </summary>
private int __IsVMobile;
public int IsVMobile
{
	get { return __IsVMobile; }
	set { __IsVMobile = value; }
}

/// <summary>
/// 密码
/// </summary>
private string __PWD;
/// <summary>
/// Holds whatever text the column holds, with no transformation on load or save. ToXML writes it
/// out escaped along with every other column.
/// </summary>
public string PWD
{
	get { return __PWD; }
	set { __PWD = value; }
}

/// <summary>
/// 认证码
/// </summary>
private string __AuthCode;
public string AuthCode
{
	get { return __AuthCode; }
	set { __AuthCode = value; }
}

/// <summary>
/// 最近登录时间
/// </summary>
private DateTime __LastLoginDate;
/// <summary>
/// Has three possible values besides real data: DateTime.MinValue on a new instance, 1900-1-1 after
/// loading a null column, and otherwise the stored time.
/// </summary>
public DateTime LastLoginDate
{
	get { return __LastLoginDate; }
	set { __LastLoginDate = value; }
}

/// <summary>
/// 最近登录IP
/// </summary>
private string __LastLoginIP;
public string LastLoginIP
{
	get { return __LastLoginIP; }
	set { __LastLoginIP = value; }
}

/// <summary>
/// 访问设备硬件
/// </summary>
private string __LastLoginSSID;
public string LastLoginSSID
{
	get { return __LastLoginSSID; }
	set { __LastLoginSSID = value; }
}

/// <summary>
/// 登录来源0,未知1PC,2Web,3APP
/// </summary>
private int __LastLoginSource;
/// <summary>
/// The setter doesn't check this against the 0–3 codes in the summary, so any int is kept. A null
/// column loads as 0.
/// </summary>
public int LastLoginSource
{
	get { return __LastLoginSource; }
	set { __LastLoginSource = value; }
}

/// <summary>
/// 访问日志编号
/// </summary>
private string __LastLoginLogID;
public string LastLoginLogID
{
	get { return __LastLoginLogID; }
	set { __LastLoginLogID = value; }
}

/// <summary>
/// 使用授权开始日期
/// </summary>
private DateTime __UseStartDate;
/// <summary>
/// Same sentinel rules as LastLoginDate. Code comparing the start or end date against the current
/// time will treat both 1900-1-1 and MinValue as long past.
/// </summary>
public DateTime UseStartDate
{
	get { return __UseStartDate; }
	set { __UseStartDate = value; }
}

/// <summary>
/// 使用授权截止日期
/// </summary>
private DateTime __UseEndDate;
public DateTime UseEndDate
{
	get { return __UseEndDate; }
	set { __UseEndDate = value; }
}

/// <summary>
/// 最后更新使用日期
/// </summary>
private DateTime __LastUpdateUseDate;
public DateTime LastUpdateUseDate
{
	get { return __LastUpdateUseDate; }
	set { __LastUpdateUseDate = value; }
}

/// <summary>
/// 用户级别[必填]	0→未知【新增时候的默认级别】,1→普通用户,2→企业/团队用户,3→管理员
/// </summary>
private int __Level;
/// <summary>
/// Not checked against the codes in the summary. A row with a null Level loads as 0, which the
/// summary lists as the default level for new rows.
/// </summary>
public int Level
{
	get { return __Level; }
	set { __Level = value; }
}

/// <summary>
/// 从属于
/// </summary>
private int __BelongUID;
/// <summary>
/// Loads as 0 when the column is null. The code here doesn't tie this value to another account's
/// UID.
/// </summary>
public int BelongUID
{
	get { return __BelongUID; }
	set { __BelongUID = value; }
}

/// <summary>
/// 绑定广告机构
/// </summary>
private string __ADCode;
public string ADCode
{
	get { return __ADCode; }
	set { __ADCode = value; }
}

/// <summary>
/// 广告机构级别[废弃]
/// </summary>
private int __ADLevel;
public int ADLevel
{
	get { return __ADLevel; }
	set { __ADLevel = value; }
}

/// <summary>
/// 广告机构账户状态[废弃]
/// </summary>
private int __ADState;
public int ADState
{
	get { return __ADState; }
	set { __ADState = value; }
}

/// <summary>
/// 注册日限
/// </summary>
private DateTime __RegDate;
/// <summary>
/// Follows the same date sentinel rules as the other DateTime properties.
/// </summary>
public DateTime RegDate
{
	get { return __RegDate; }
	set { __RegDate = value; }
}

/// <summary>
/// 用户状态0-正常，1-冻结，2-(废弃]
/// </summary>
private int __UserState;
/// <summary>
/// Accepts any int. The code codes in the summary are enforced only by callers, if at all, and a
/// null column reads as 0.
/// </summary>
public int UserState
{
	get { return __UserState; }
	set { __UserState = value; }
}

/// <summary>
/// 状态0:未审核；1:已审核；2:已删除
/// </summary>
private int __Estate;
/// <summary>
/// Also loads as 0 when null. That is the same value the summary gives for the first state, so a
/// null can't be told apart from it after loading.
/// </summary>
public int Estate
{
	get { return __Estate; }
	set { __Estate = value; }
}

/// <summary>
/// 校验码
/// </summary>
private int __VerifyCode;
/// <summary>
/// The property name differs from the column. The descriptor, both SetValue methods and ToXML all
/// use the column name vc.
/// </summary>
public int VerifyCode
{
	get { return __VerifyCode; }
	set { __VerifyCode = value; }
}

/// <summary>
/// 校验码创建时间
/// </summary>
private DateTime __lastVCDate;
public DateTime lastVCDate
{
	get { return __lastVCDate; }
	set { __lastVCDate = value; }
}



        /// <summary>
        /// Returns the same literal as TableDataField.CurrentTableName. The framework base uses
        /// whichever it calls, so the two must match.
        /// </summary>
        public override string GetTableName()
        {
            return "uad001";
        }

        /// <summary>
        /// Reads the reader's current row, so the caller must already have advanced it with Read().
        /// Every column listed here must be present in the result set, or the indexer throws. Each
        /// value is unboxed with a direct cast, so the column type must match exactly. For example,
        /// a bigint UID column would make (int) throw InvalidCastException.
        /// </summary>
        public override void SetValue(IDataReader dr)
        {
            // Each line checks for DBNull first, because unboxing DBNull.Value would throw.
            this.UID = dr["UID"] == DBNull.Value ? 0 : (int)dr["UID"];
            this.USID = dr["USID"] == DBNull.Value ? string.Empty : (string)dr["USID"];
            this.UserName = dr["UserName"] == DBNull.Value ? string.Empty : (string)dr["UserName"];
            this.EMail = dr["EMail"] == DBNull.Value ? string.Empty : (string)dr["EMail"];
            this.IsVMail = dr["IsVMail"] == DBNull.Value ? 0 : (int)dr["IsVMail"];
            this.Mobile = dr["Mobile"] == DBNull.Value ? string.Empty : (string)dr["Mobile"];
            this.IsVMobile = dr["IsVMobile"] == DBNull.Value ? 0 : (int)dr["IsVMobile"];
            this.PWD = dr["PWD"] == DBNull.Value ? string.Empty : (string)dr["PWD"];
            this.AuthCode = dr["AuthCode"] == DBNull.Value ? string.Empty : (string)dr["AuthCode"];
            // A null date becomes 1900-1-1, parsed from the string through Convert.ToDateTime on
            // every null. A real value is unboxed as a DateTime.
            this.LastLoginDate = dr["LastLoginDate"] == DBNull.Value ? Convert.ToDateTime("1900-1-1") : (DateTime)dr["LastLoginDate"];
            this.LastLoginIP = dr["LastLoginIP"] == DBNull.Value ? string.Empty : (string)dr["LastLoginIP"];
            this.LastLoginSSID = dr["LastLoginSSID"] == DBNull.Value ? string.Empty : (string)dr["LastLoginSSID"];
            this.LastLoginSource = dr["LastLoginSource"] == DBNull.Value ? 0 : (int)dr["LastLoginSource"];
            this.LastLoginLogID = dr["LastLoginLogID"] == DBNull.Value ? string.Empty : (string)dr["LastLoginLogID"];
            this.UseStartDate = dr["UseStartDate"] == DBNull.Value ? Convert.ToDateTime("1900-1-1") : (DateTime)dr["UseStartDate"];
            this.UseEndDate = dr["UseEndDate"] == DBNull.Value ? Convert.ToDateTime("1900-1-1") : (DateTime)dr["UseEndDate"];
            this.LastUpdateUseDate = dr["LastUpdateUseDate"] == DBNull.Value ? Convert.ToDateTime("1900-1-1") : (DateTime)dr["LastUpdateUseDate"];
            // A null Level becomes 0 here, not a separate "missing" marker.
            this.Level = dr["Level"] == DBNull.Value ? 0 : (int)dr["Level"];
            this.BelongUID = dr["BelongUID"] == DBNull.Value ? 0 : (int)dr["BelongUID"];
            this.ADCode = dr["ADCode"] == DBNull.Value ? string.Empty : (string)dr["ADCode"];
            this.ADLevel = dr["ADLevel"] == DBNull.Value ? 0 : (int)dr["ADLevel"];
            this.ADState = dr["ADState"] == DBNull.Value ? 0 : (int)dr["ADState"];
            this.RegDate = dr["RegDate"] == DBNull.Value ? Convert.ToDateTime("1900-1-1") : (DateTime)dr["RegDate"];
            this.UserState = dr["UserState"] == DBNull.Value ? 0 : (int)dr["UserState"];
            this.Estate = dr["Estate"] == DBNull.Value ? 0 : (int)dr["Estate"];
            // Reads the column named vc into VerifyCode. A result set that names it VerifyCode
            // would fail at this line.
            this.VerifyCode = dr["vc"] == DBNull.Value ? 0 : (int)dr["vc"];
            this.lastVCDate = dr["lastVCDate"] == DBNull.Value ? Convert.ToDateTime("1900-1-1") : (DateTime)dr["lastVCDate"];
        }

		/// <summary>
		/// Same mapping as the IDataReader overload, line for line, for rows held in a DataTable.
		/// Any column added to or renamed in one overload must also be changed in the other. A
		/// column missing from the DataRow's table makes the indexer throw.
		/// </summary>
		public override void SetValue(DataRow dr)
		{
            this.UID = dr["UID"] == DBNull.Value ? 0 : (int)dr["UID"];
            this.USID = dr["USID"] == DBNull.Value ? string.Empty : (string)dr["USID"];
            this.UserName = dr["UserName"] == DBNull.Value ? string.Empty : (string)dr["UserName"];
            this.EMail = dr["EMail"] == DBNull.Value ? string.Empty : (string)dr["EMail"];
            this.IsVMail = dr["IsVMail"] == DBNull.Value ? 0 : (int)dr["IsVMail"];
            this.Mobile = dr["Mobile"] == DBNull.Value ? string.Empty : (string)dr["Mobile"];
            this.IsVMobile = dr["IsVMobile"] == DBNull.Value ? 0 : (int)dr["IsVMobile"];
            this.PWD = dr["PWD"] == DBNull.Value ? string.Empty : (string)dr["PWD"];
            this.AuthCode = dr["AuthCode"] == DBNull.Value ? string.Empty : (string)dr["AuthCode"];
            // Uses the same 1900-1-1 fallback as the reader overload, so rows loaded either way
            // compare equal when their dates are null.
            this.LastLoginDate = dr["LastLoginDate"] == DBNull.Value ? Convert.ToDateTime("1900-1-1") : (DateTime)dr["LastLoginDate"];
            this.LastLoginIP = dr["LastLoginIP"] == DBNull.Value ? string.Empty : (string)dr["LastLoginIP"];
            this.LastLoginSSID = dr["LastLoginSSID"] == DBNull.Value ? string.Empty : (string)dr["LastLoginSSID"];
            this.LastLoginSource = dr["LastLoginSource"] == DBNull.Value ? 0 : (int)dr["LastLoginSource"];
            this.LastLoginLogID = dr["LastLoginLogID"] == DBNull.Value ? string.Empty : (string)dr["LastLoginLogID"];
            this.UseStartDate = dr["UseStartDate"] == DBNull.Value ? Convert.ToDateTime("1900-1-1") : (DateTime)dr["UseStartDate"];
            this.UseEndDate = dr["UseEndDate"] == DBNull.Value ? Convert.ToDateTime("1900-1-1") : (DateTime)dr["UseEndDate"];
            this.LastUpdateUseDate = dr["LastUpdateUseDate"] == DBNull.Value ? Convert.ToDateTime("1900-1-1") : (DateTime)dr["LastUpdateUseDate"];
            this.Level = dr["Level"] == DBNull.Value ? 0 : (int)dr["Level"];
            this.BelongUID = dr["BelongUID"] == DBNull.Value ? 0 : (int)dr["BelongUID"];
            this.ADCode = dr["ADCode"] == DBNull.Value ? string.Empty : (string)dr["ADCode"];
            this.ADLevel = dr["ADLevel"] == DBNull.Value ? 0 : (int)dr["ADLevel"];
            this.ADState = dr["ADState"] == DBNull.Value ? 0 : (int)dr["ADState"];
            this.RegDate = dr["RegDate"] == DBNull.Value ? Convert.ToDateTime("1900-1-1") : (DateTime)dr["RegDate"];
            this.UserState = dr["UserState"] == DBNull.Value ? 0 : (int)dr["UserState"];
            this.Estate = dr["Estate"] == DBNull.Value ? 0 : (int)dr["Estate"];
            this.VerifyCode = dr["vc"] == DBNull.Value ? 0 : (int)dr["vc"];
            this.lastVCDate = dr["lastVCDate"] == DBNull.Value ? Convert.ToDateTime("1900-1-1") : (DateTime)dr["lastVCDate"];
		}

        /// <summary>
        /// Reports UID as the key column. This matches the only descriptor built with the true flag
        /// and the false answer from IsCompositePrimaryKey.
        /// </summary>
        public override DataField GetPrimaryKeyField()
        {
            return TableDataField.UID;
        }

        /// <summary>
        /// Builds a new list on every call, in the same order as GetFieldsValue. Code that pairs
        /// the two lists by position depends on that order, so a column added in one list must be
        /// added at the same place in the other.
        /// </summary>
        public override List<DataField> GetFields()
        {
            return new List<DataField>()
                {
					TableDataField.UID,
					TableDataField.USID,
					TableDataField.UserName,
					TableDataField.EMail,
					TableDataField.IsVMail,
					TableDataField.Mobile,
					TableDataField.IsVMobile,
					TableDataField.PWD,
					TableDataField.AuthCode,
					TableDataField.LastLoginDate,
					TableDataField.LastLoginIP,
					TableDataField.LastLoginSSID,
					TableDataField.LastLoginSource,
					TableDataField.LastLoginLogID,
					TableDataField.UseStartDate,
					TableDataField.UseEndDate,
					TableDataField.LastUpdateUseDate,
					TableDataField.Level,
					TableDataField.BelongUID,
					TableDataField.ADCode,
					TableDataField.ADLevel,
					TableDataField.ADState,
					TableDataField.RegDate,
					TableDataField.UserState,
					TableDataField.Estate,
					TableDataField.VerifyCode,
					TableDataField.lastVCDate,
                };
        }

        /// <summary>
        /// Takes a snapshot of the current property values paired with their descriptors, including
        /// UID. A DateTime never set on a new instance goes out as DateTime.MinValue. One loaded
        /// from a null column goes out as 1900-1-1, and a string never set goes out as null.
        /// </summary>
        public override List<DataFieldValue> GetFieldsValue()
        {
            return new List<DataFieldValue>()
            { 
                    new DataFieldValue(TableDataField.UID,this.UID),
                    new DataFieldValue(TableDataField.USID,this.USID),
                    new DataFieldValue(TableDataField.UserName,this.UserName),
                    new DataFieldValue(TableDataField.EMail,this.EMail),
                    new DataFieldValue(TableDataField.IsVMail,this.IsVMail),
                    new DataFieldValue(TableDataField.Mobile,this.Mobile),
                    new DataFieldValue(TableDataField.IsVMobile,this.IsVMobile),
                    new DataFieldValue(TableDataField.PWD,this.PWD),
                    new DataFieldValue(TableDataField.AuthCode,this.AuthCode),
                    new DataFieldValue(TableDataField.LastLoginDate,this.LastLoginDate),
                    new DataFieldValue(TableDataField.LastLoginIP,this.LastLoginIP),
                    new DataFieldValue(TableDataField.LastLoginSSID,this.LastLoginSSID),
                    new DataFieldValue(TableDataField.LastLoginSource,this.LastLoginSource),
                    new DataFieldValue(TableDataField.LastLoginLogID,this.LastLoginLogID),
                    new DataFieldValue(TableDataField.UseStartDate,this.UseStartDate),
                    new DataFieldValue(TableDataField.UseEndDate,this.UseEndDate),
                    new DataFieldValue(TableDataField.LastUpdateUseDate,this.LastUpdateUseDate),
                    new DataFieldValue(TableDataField.Level,this.Level),
                    new DataFieldValue(TableDataField.BelongUID,this.BelongUID),
                    new DataFieldValue(TableDataField.ADCode,this.ADCode),
                    new DataFieldValue(TableDataField.ADLevel,this.ADLevel),
                    new DataFieldValue(TableDataField.ADState,this.ADState),
                    new DataFieldValue(TableDataField.RegDate,this.RegDate),
                    new DataFieldValue(TableDataField.UserState,this.UserState),
                    new DataFieldValue(TableDataField.Estate,this.Estate),
                    new DataFieldValue(TableDataField.VerifyCode,this.VerifyCode),
                    new DataFieldValue(TableDataField.lastVCDate,this.lastVCDate),
            };
        }

        /// <summary>
        /// Returns false because the key is the single UID column given by GetPrimaryKeyField.
        /// </summary>
        public override bool IsCompositePrimaryKey()
        {
            return false;
        }

        /// <summary>
        /// Returns the numeric key as text. A new or unloaded instance therefore prints "0".
        /// </summary>
        public override string ToString()
        {
            return this.UID.ToString();
        }

        /// <summary>
        /// Writes one element per column, named after the column rather than the property, so
        /// VerifyCode appears as vc. Text values are XML-escaped; the others are joined in as their
        /// ToString output, so the DateTime fields follow the current culture's format and a
        /// never-loaded date shows as 1900-01-01.
        /// </summary>
        public string ToXML()
        {
            // Builds the document line by line with no XML declaration. The root element carries
            // the table name, and each AppendLine ends its line with Environment.NewLine.
            StringBuilder _Content = new StringBuilder();
            _Content.AppendLine("<uad001>");
            // Integers are joined in without escaping, since their text holds no markup
            // characters.
            _Content.AppendLine("<UID>" + this.UID + "</UID>");
            // SecurityElement.Escape returns null for a null string, and concatenating null adds
            // nothing. So a USID never set yields an empty <USID></USID> element rather than an
            // exception.
            _Content.AppendLine("<USID>" + System.Security.SecurityElement.Escape(this.USID) + "</USID>");
            _Content.AppendLine("<UserName>" + System.Security.SecurityElement.Escape(this.UserName) + "</UserName>");
            _Content.AppendLine("<EMail>" + System.Security.SecurityElement.Escape(this.EMail) + "</EMail>");
            _Content.AppendLine("<IsVMail>" + this.IsVMail + "</IsVMail>");
            _Content.AppendLine("<Mobile>" + System.Security.SecurityElement.Escape(this.Mobile) + "</Mobile>");
            _Content.AppendLine("<IsVMobile>" + this.IsVMobile + "</IsVMobile>");
            _Content.AppendLine("<PWD>" + System.Security.SecurityElement.Escape(this.PWD) + "</PWD>");
            _Content.AppendLine("<AuthCode>" + System.Security.SecurityElement.Escape(this.AuthCode) + "</AuthCode>");
            // On a new instance this writes DateTime.MinValue in the current culture's format, not
            // the 1900 sentinel that SetValue uses.
            _Content.AppendLine("<LastLoginDate>" + this.LastLoginDate + "</LastLoginDate>");
            _Content.AppendLine("<LastLoginIP>" + System.Security.SecurityElement.Escape(this.LastLoginIP) + "</LastLoginIP>");
            _Content.AppendLine("<LastLoginSSID>" + System.Security.SecurityElement.Escape(this.LastLoginSSID) + "</LastLoginSSID>");
            _Content.AppendLine("<LastLoginSource>" + this.LastLoginSource + "</LastLoginSource>");
            _Content.AppendLine("<LastLoginLogID>" + System.Security.SecurityElement.Escape(this.LastLoginLogID) + "</LastLoginLogID>");
            _Content.AppendLine("<UseStartDate>" + this.UseStartDate + "</UseStartDate>");
            _Content.AppendLine("<UseEndDate>" + this.UseEndDate + "</UseEndDate>");
            _Content.AppendLine("<LastUpdateUseDate>" + this.LastUpdateUseDate + "</LastUpdateUseDate>");
            _Content.AppendLine("<Level>" + this.Level + "</Level>");
            _Content.AppendLine("<BelongUID>" + this.BelongUID + "</BelongUID>");
            // Written like every other text column, even though its related ADLevel and ADState
            // columns are marked as no longer used.
            _Content.AppendLine("<ADCode>" + System.Security.SecurityElement.Escape(this.ADCode) + "</ADCode>");
            _Content.AppendLine("<ADLevel>" + this.ADLevel + "</ADLevel>");
            _Content.AppendLine("<ADState>" + this.ADState + "</ADState>");
            _Content.AppendLine("<RegDate>" + this.RegDate + "</RegDate>");
            _Content.AppendLine("<UserState>" + this.UserState + "</UserState>");
            _Content.AppendLine("<Estate>" + this.Estate + "</Estate>");
            _Content.AppendLine("<vc>" + this.VerifyCode + "</vc>");
            _Content.AppendLine("<lastVCDate>" + this.lastVCDate + "</lastVCDate>");
            // Closes the root element. The returned string ends with a newline because the closing
            // tag is also written with AppendLine.
            _Content.AppendLine("</uad001>");
            return _Content.ToString();
        } 	
	}
}
