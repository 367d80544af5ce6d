/*
 * Maps one row of the uad001l login-log table onto an object, as a TableMetadata subclass.
 * TableDataField builds a new DataField descriptor for a column on every property read. GetFields
 * lists those descriptors, and GetFieldsValue pairs each one with the matching property value in
 * the same order. The two SetValue overloads fill the properties from an IDataReader row or a
 * DataRow by the same column-by-column rules, and they replace database NULL with fixed defaults.
 * LogID is the single-column key, and ToString and ToXML give text forms of the record.
 */
using System;
using System.Data;
using System.Text;
using System.Collections.Generic;
using MELLANIA.Framework;

namespace MELLANIA.KaBaoWin
{
	/// <summary>
	/// 日志信息表LoginLog
	/// </summary>
    [Serializable]
	public class uad001l:TableMetadata
	{
		/// <summary>
        /// 字段名称常量定义
		/// </summary>
        public static class TableDataField
        {
            #region 所有字段
            /// <summary>
            /// 当前表名
            /// </summary>
            public static string CurrentTableName { get { return "uad001l"; } }
            /// <summary>
            /// 日志编号
            /// </summary>
            public static DataField LogID { get { return new DataField(CurrentTableName, "LogID", DbType.String, true); } }
            /// <summary>
            /// 用户编号
            /// </summary>
            public static DataField UID { get { return new DataField(CurrentTableName, "UID", DbType.Int32, false); } }
            /// <summary>
            /// 用户标识
            /// </summary>
            public static DataField USID { get { return new DataField(CurrentTableName, "USID", DbType.String, false); } }
            /// <summary>
            /// 用户名
            /// </summary>
            public static DataField UserName { get { return new DataField(CurrentTableName, "UserName", DbType.String, false); } }
            /// <summary>
            /// 密码
            /// </summary>
            public static DataField Pwd { get { return new DataField(CurrentTableName, "Pwd", DbType.String, false); } }
            /// <summary>
            /// 登录时间
            /// </summary>
            public static DataField CreateDate { get { return new DataField(CurrentTableName, "CreateDate", DbType.DateTime, false); } }
            /// <summary>
            /// 登录操作结果
            /// </summary>
            public static DataField LoginResult { get { return new DataField(CurrentTableName, "LoginResult", DbType.Int32, false); } }
            /// <summary>
            /// SSID
            /// </summary>
            public static DataField SSID { get { return new DataField(CurrentTableName, "SSID", DbType.String, false); } }
            /// <summary>
            /// 登录的IP地址
            /// </summary>
            public static DataField FromIP { get { return new DataField(CurrentTableName, "FromIP", DbType.String, false); } }
            /// <summary>
            /// 登录地区
            /// </summary>
            public static DataField FromArea { get { return new DataField(CurrentTableName, "FromArea", DbType.String, false); } }
            /// <summary>
            /// 登录类型
            /// </summary>
            public static DataField LoginCate { get { return new DataField(CurrentTableName, "LoginCate", DbType.Int32, false); } }
            /// <summary>
            /// 登录来源
            /// </summary>
            public static DataField LoginSource { get { return new DataField(CurrentTableName, "LoginSource", DbType.Int32, false); } }
            /// <summary>
            /// UserAgent
            /// </summary>
            public static DataField UserAgent { get { return new DataField(CurrentTableName, "UserAgent", DbType.String, false); } }
            /// <summary>
            /// 备注
            /// </summary>
            public static DataField Notes { get { return new DataField(CurrentTableName, "Notes", DbType.String, false); } }
            /// <summary>
            /// 记录状态
            /// </summary>
            public static DataField Estate { get { return new DataField(CurrentTableName, "Estate", DbType.Int32, false); } }
            #endregion
        }

		#region 所有字段定义
        /// <summary>
        /// 日志编号
        /// </summary>
	    private string m_LogID;
        /// <summary>
        /// 用户编号
        /// </summary>
	    private int m_UID;
        /// <summary>
        /// 用户标识
        /// </summary>
	    private string m_USID;
        /// <summary>
        /// 用户名
        /// </summary>
	    private string m_UserName;
        /// <summary>
        /// 密码
        /// </summary>
	    private string m_Pwd;
        /// <summary>
        /// 登录时间
        /// </summary>
	    private DateTime m_CreateDate;
        /// <summary>
        /// 登录操作结果
        /// </summary>
	    private int m_LoginResult;
        /// <summary>
        /// SSID
        /// </summary>
	    private string m_SSID;
        /// <summary>
        /// 登录的IP地址
        /// </summary>
	    private string m_FromIP;
        /// <summary>
        /// 登录地区
        /// </summary>
	    private string m_FromArea;
        /// <summary>
        /// 登录类型
        /// </summary>
	    private int m_LoginCate;
        /// <summary>
        /// 登录来源
        /// </summary>
	    private int m_LoginSource;
        /// <summary>
        /// UserAgent
        /// </summary>
	    private string m_UserAgent;
        /// <summary>
        /// 备注
        /// </summary>
	    private string m_Notes;
        /// <summary>
        /// 记录状态
        /// </summary>
	    private int m_Estate;
        #endregion

        #region 所有字段属性定义

        /// <summary>
        /// 日志编号
        /// </summary>
        public string LogID { get { return m_LogID; } set { m_LogID = value; } }
        /// <summary>
        /// 用户编号
        /// </summary>
        public int UID { get { return m_UID; } set { m_UID = value; } }
        /// <summary>
        /// 用户标识
        /// </summary>
        public string USID { get { return m_USID; } set { m_USID = value; } }
        /// <summary>
        /// 用户名
        /// </summary>
        public string UserName { get { return m_UserName; } set { m_UserName = value; } }
        /// <summary>
        /// 密码
        /// </summary>
        public string Pwd { get { return m_Pwd; } set { m_Pwd = value; } }
        /// <summary>
        /// 登录时间
        /// </summary>
        public DateTime CreateDate { get { return m_CreateDate; } set { m_CreateDate = value; } }
        /// <summary>
        /// 登录操作结果
        /// </summary>
        public int LoginResult { get { return m_LoginResult; } set { m_LoginResult = value; } }
        /// <summary>
        /// SSID
        /// </summary>
        public string SSID { get { return m_SSID; } set { m_SSID = value; } }
        /// <summary>
        /// 登录的IP地址
        /// </summary>
        public string FromIP { get { return m_FromIP; } set { m_FromIP = value; } }
        /// <summary>
        /// 登录地区
        /// </summary>
        public string FromArea { get { return m_FromArea; } set { m_FromArea = value; } }
        /// <summary>
        /// 登录类型
        /// </summary>
        public int LoginCate { get { return m_LoginCate; } set { m_LoginCate = value; } }
        /// <summary>
        /// 登录来源
        /// </summary>
        public int LoginSource { get { return m_LoginSource; } set { m_LoginSource = value; } }
        /// <summary>
        /// UserAgent
        /// </summary>
        public string UserAgent { get { return m_UserAgent; } set { m_UserAgent = value; } }
        /// <summary>
        /// 备注
        /// </summary>
        public string Notes { get { return m_Notes; } set { m_Notes = value; } }
        /// <summary>
        /// 记录状态
        /// </summary>
        public int Estate { get { return m_Estate; } set { m_Estate = value; } }
        #endregion

        /// <summary>
        /// 获取数据库表的名称
        /// </summary>
        /// <returns>返回表名称</returns>
        public override string GetTableName()
        {
            // Returns the same literal as TableDataField.CurrentTableName, so renaming the table
            // means changing both places.
            return "uad001l";
        }

        /// <summary>
        /// 从datareader中读取数据
        /// </summary>
        /// <param name="dr">数据源</param>
        public override void SetValue(IDataReader dr)
        {
            // Each line reads one column by name and tests for NULL first, because a direct cast
            // of DBNull.Value throws. NULL text columns become String.Empty, so after this call
            // none of the string properties is null. Every named column must be in the reader's
            // current row, or the indexer throws, so call this only after the reader has moved
            // onto a row.
            this.LogID = dr["LogID"] == DBNull.Value ? System.String.Empty : (string)dr["LogID"];
            // The unboxing cast needs the column value to be exactly Int32, so a column returned
            // as Int64 or Int16 throws InvalidCastException even when the number would fit. NULL
            // becomes 0, so a NULL UID reads the same as a stored 0. The same holds for
            // LoginResult, LoginCate, LoginSource and Estate below.
            this.UID = dr["UID"] == DBNull.Value ? 0 : (int)dr["UID"];
            this.USID = dr["USID"] == DBNull.Value ? System.String.Empty : (string)dr["USID"];
            this.UserName = dr["UserName"] == DBNull.Value ? System.String.Empty : (string)dr["UserName"];
            this.Pwd = dr["Pwd"] == DBNull.Value ? System.String.Empty : (string)dr["Pwd"];
            // NULL becomes the date parsed from 1900-1-1, that is 1 January 1900 at midnight, so
            // it can't be told apart from a stored value of that date. A non-NULL value must come
            // back as DateTime, not as a string, or the cast throws.
            this.CreateDate = dr["CreateDate"] == DBNull.Value ? Convert.ToDateTime("1900-1-1") : (DateTime)dr["CreateDate"];
            this.LoginResult = dr["LoginResult"] == DBNull.Value ? 0 : (int)dr["LoginResult"];
            this.SSID = dr["SSID"] == DBNull.Value ? System.String.Empty : (string)dr["SSID"];
            this.FromIP = dr["FromIP"] == DBNull.Value ? System.String.Empty : (string)dr["FromIP"];
            this.FromArea = dr["FromArea"] == DBNull.Value ? System.String.Empty : (string)dr["FromArea"];
            this.LoginCate = dr["LoginCate"] == DBNull.Value ? 0 : (int)dr["LoginCate"];
            this.LoginSource = dr["LoginSource"] == DBNull.Value ? 0 : (int)dr["LoginSource"];
            this.UserAgent = dr["UserAgent"] == DBNull.Value ? System.String.Empty : (string)dr["UserAgent"];
            this.Notes = dr["Notes"] == DBNull.Value ? System.String.Empty : (string)dr["Notes"];
            this.Estate = dr["Estate"] == DBNull.Value ? 0 : (int)dr["Estate"];
        }

        /// <summary>
        /// 从DataRow中读取数据
        /// </summary>
        /// <param name="dr">数据源</param>
        public override void SetValue(DataRow dr)
        {
            // Uses the same mapping as the IDataReader overload. A column added or retyped in one
            // overload must be changed in the other as well, or records loaded from a DataTable
            // and from a reader will differ. A column missing from the row's table makes the
            // DataRow indexer throw ArgumentException.
            this.LogID = dr["LogID"] == DBNull.Value ? System.String.Empty : (string)dr["LogID"];
            this.UID = dr["UID"] == DBNull.Value ? 0 : (int)dr["UID"];
            this.USID = dr["USID"] == DBNull.Value ? System.String.Empty : (string)dr["USID"];
            this.UserName = dr["UserName"] == DBNull.Value ? System.String.Empty : (string)dr["UserName"];
            this.Pwd = dr["Pwd"] == DBNull.Value ? System.String.Empty : (string)dr["Pwd"];
            this.CreateDate = dr["CreateDate"] == DBNull.Value ? Convert.ToDateTime("1900-1-1") : (DateTime)dr["CreateDate"];
            this.LoginResult = dr["LoginResult"] == DBNull.Value ? 0 : (int)dr["LoginResult"];
            this.SSID = dr["SSID"] == DBNull.Value ? System.String.Empty : (string)dr["SSID"];
            this.FromIP = dr["FromIP"] == DBNull.Value ? System.String.Empty : (string)dr["FromIP"];
            this.FromArea = dr["FromArea"] == DBNull.Value ? System.String.Empty : (string)dr["FromArea"];
            this.LoginCate = dr["LoginCate"] == DBNull.Value ? 0 : (int)dr["LoginCate"];
            this.LoginSource = dr["LoginSource"] == DBNull.Value ? 0 : (int)dr["LoginSource"];
            this.UserAgent = dr["UserAgent"] == DBNull.Value ? System.String.Empty : (string)dr["UserAgent"];
            this.Notes = dr["Notes"] == DBNull.Value ? System.String.Empty : (string)dr["Notes"];
            this.Estate = dr["Estate"] == DBNull.Value ? 0 : (int)dr["Estate"];
        }

        /// <summary>
        /// The key is the single string column LogID, and IsCompositePrimaryKey returns false to
        /// match it.
        /// </summary>
        public override DataField GetPrimaryKeyField()
        {
            // Returns a new DataField built with its last constructor argument true; LogID is the
            // only field in TableDataField built that way.
            return uad001l.TableDataField.LogID;
        }

        /// <summary>
        /// 获取所有字段实例
        /// </summary>
        public override List<DataField> GetFields()
        {
            // Builds a new list of new DataField instances on each call, so a caller may change
            // the returned list without affecting later calls. The order here, 15 fields from
            // LogID to Estate, is the same as in GetFieldsValue, so keep both lists in step when
            // adding or removing a column.
            return new List<DataField>
            {
                TableDataField.LogID,
                TableDataField.UID,
                TableDataField.USID,
                TableDataField.UserName,
                TableDataField.Pwd,
                TableDataField.CreateDate,
                TableDataField.LoginResult,
                TableDataField.SSID,
                TableDataField.FromIP,
                TableDataField.FromArea,
                TableDataField.LoginCate,
                TableDataField.LoginSource,
                TableDataField.UserAgent,
                TableDataField.Notes,
                TableDataField.Estate
            };
        }

        /// <summary>
        /// 获取所有字段值
        /// </summary>
        public override List<DataFieldValue> GetFieldsValue()
        {
            // Takes the property values at the moment of the call, so later changes to this object
            // don't alter the int and DateTime values already boxed into the list. Values go in as
            // they are: on an object never loaded by SetValue, the string entries are null rather
            // than empty and CreateDate is DateTime.MinValue.
            return new List<DataFieldValue>
            {
                new DataFieldValue(TableDataField.LogID,this.LogID),
                new DataFieldValue(TableDataField.UID,this.UID),
                new DataFieldValue(TableDataField.USID,this.USID),
                new DataFieldValue(TableDataField.UserName,this.UserName),
                new DataFieldValue(TableDataField.Pwd,this.Pwd),
                new DataFieldValue(TableDataField.CreateDate,this.CreateDate),
                new DataFieldValue(TableDataField.LoginResult,this.LoginResult),
                new DataFieldValue(TableDataField.SSID,this.SSID),
                new DataFieldValue(TableDataField.FromIP,this.FromIP),
                new DataFieldValue(TableDataField.FromArea,this.FromArea),
                new DataFieldValue(TableDataField.LoginCate,this.LoginCate),
                new DataFieldValue(TableDataField.LoginSource,this.LoginSource),
                new DataFieldValue(TableDataField.UserAgent,this.UserAgent),
                new DataFieldValue(TableDataField.Notes,this.Notes),
                new DataFieldValue(TableDataField.Estate,this.Estate)
            };
        }

        /// <summary>
        /// Returns false because GetPrimaryKeyField names a single column. If the key is ever
        /// widened to more columns, both methods have to change together.
        /// </summary>
        public override bool IsCompositePrimaryKey() 
        {
            return false;
        }

        public override string ToString()
        {
			// A LogID read from a NULL column, or never set, gives the empty string.
			return LogID ?? string.Empty;
        }

        /// <summary>
        /// Text values are XML-escaped, so text holding '&lt;' or '&amp;' stays well-formed.
        /// CreateDate uses the current culture's default date format.
        /// </summary>
        public string ToXML()
        {
            // Writes one element per property, in the same order as GetFields, each on its own
            // line because AppendLine adds Environment.NewLine. The returned text ends with a
            // newline after the closing tag.
            StringBuilder stbXML = new StringBuilder();
            stbXML.AppendLine("<uad001l>");
            // SecurityElement.Escape also turns quotes and apostrophes into entities, so O'Neil
            // becomes O&apos;Neil. A null string, as on an object never loaded, gives an empty
            // element, because Escape returns null and string concatenation treats null as empty.
            stbXML.AppendLine("<LogID>" + System.Security.SecurityElement.Escape(this.LogID) + "</LogID>");
            // Numbers are written with their default ToString and need no escaping; for example,
            // UID 42 gives <UID>42</UID>.
            stbXML.AppendLine("<UID>" + this.UID + "</UID>");
            stbXML.AppendLine("<USID>" + System.Security.SecurityElement.Escape(this.USID) + "</USID>");
            stbXML.AppendLine("<UserName>" + System.Security.SecurityElement.Escape(this.UserName) + "</UserName>");
            stbXML.AppendLine("<Pwd>" + System.Security.SecurityElement.Escape(this.Pwd) + "</Pwd>");
            stbXML.AppendLine("<CreateDate>" + this.CreateDate + "</CreateDate>");
            stbXML.AppendLine("<LoginResult>" + this.LoginResult + "</LoginResult>");
            stbXML.AppendLine("<SSID>" + System.Security.SecurityElement.Escape(this.SSID) + "</SSID>");
            stbXML.AppendLine("<FromIP>" + System.Security.SecurityElement.Escape(this.FromIP) + "</FromIP>");
            stbXML.AppendLine("<FromArea>" + System.Security.SecurityElement.Escape(this.FromArea) + "</FromArea>");
            stbXML.AppendLine("<LoginCate>" + this.LoginCate + "</LoginCate>");
            stbXML.AppendLine("<LoginSource>" + this.LoginSource + "</LoginSource>");
            stbXML.AppendLine("<UserAgent>" + System.Security.SecurityElement.Escape(this.UserAgent) + "</UserAgent>");
            stbXML.AppendLine("<Notes>" + System.Security.SecurityElement.Escape(this.Notes) + "</Notes>");
            stbXML.AppendLine("<Estate>" + this.Estate + "</Estate>");
            // The root element has the same name that GetTableName returns, so renaming the table
            // also changes the XML's opening and closing tags.
            stbXML.AppendLine("</uad001l>");
            return stbXML.ToString();
        }
    }
}
