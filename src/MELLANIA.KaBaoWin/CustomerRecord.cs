/*
 * Maps one row of table kd001 to an in-memory entity and back. Either SetValue overload fills the
 * private fields from a data reader or a DataRow, turning database nulls into empty strings, zeros
 * or the date 1900-1-1. GetFields and GetFieldsValue hand the framework column descriptors, and
 * descriptor/value pairs, built by the nested TableDataField class. CID is declared the
 * single-column primary key. ToString and ToXML give a key string and an XML text view of the same
 * fields.
 */
using System;
using System.Collections.Generic;
using System.Data;
using MELLANIA.Framework;

namespace MELLANIA.KaBaoWin
{
	/// <summary>
	///     kd001客户详细资料实体类
	/// </summary>
	[Serializable]
	public class CustomerRecord : TableMetadata
	{
		#region Private Members
		#region 表字段

		/// <summary>
		/// Backing fields, one per kd001 column. Before SetValue or a setter runs, strings are
		/// null, ints 0 and dates DateTime.MinValue. Those defaults differ from what SetValue
		/// produces for null columns.
		/// </summary>
		private string _CID;
		private string _USID;
		private int _UID;
		private string _CName;
		private string _CPhone;
		private string _IDNumber;
		private string _Sex;
		private string _Salesman;
		private string _Notes;
		private DateTime _CreateDate;
		private DateTime _UpdateDate;
		private int _UserState;
		private int _Estate;
		/// <summary>
		/// Backs RecordVersion but maps to the column named vc, the only field whose column name
		/// differs from its property name.
		/// </summary>
		private int _vc;

		#endregion

		#endregion

		#region Public Properties

		#region 属性信息

		/// <summary>
		///     卡号
		/// </summary>
		public string CID
		{
			// Like every accessor here, it stores and returns the field with no checks, so a null
			// or over-long value set here reaches GetFieldsValue and ToXML unchanged.
			get { return _CID; }
			set { _CID = value; }
		}

		/// <summary>
		///     用户ID
		/// </summary>
		public string USID
		{
			get { return _USID; }
			set { _USID = value; }
		}

		/// <summary>
		///     指纹ID
		/// </summary>
		public int UID
		{
			get { return _UID; }
			set { _UID = value; }
		}

		/// <summary>
		///     客户姓名
		/// </summary>
		public string CName
		{
			get { return _CName; }
			set { _CName = value; }
		}

		/// <summary>
		///     联系电话
		/// </summary>
		public string CPhone
		{
			get { return _CPhone; }
			set { _CPhone = value; }
		}

		/// <summary>
		///     身份证号
		/// </summary>
		public string IDNumber
		{
			get { return _IDNumber; }
			set { _IDNumber = value; }
		}

		/// <summary>
		///     性别
		/// </summary>
		public string Sex
		{
			get { return _Sex; }
			set { _Sex = value; }
		}

		/// <summary>
		///     业务员ID
		/// </summary>
		public string Salesman
		{
			get { return _Salesman; }
			set { _Salesman = value; }
		}

		/// <summary>
		///     备注
		/// </summary>
		public string Notes
		{
			get { return _Notes; }
			set { _Notes = value; }
		}

		/// <summary>
		///     创建时间
		/// </summary>
		public DateTime CreateDate
		{
			get { return _CreateDate; }
			set { _CreateDate = value; }
		}

		/// <summary>
		///     更新时间
		/// </summary>
		public DateTime UpdateDate
		{
			get { return _UpdateDate; }
			set { _UpdateDate = value; }
		}

		/// <summary>
		///     卡状态
		/// </summary>
		public int UserState
		{
			get { return _UserState; }
			set { _UserState = value; }
		}

		/// <summary>
		///     库状态
		/// </summary>
		public int Estate
		{
			get { return _Estate; }
			set { _Estate = value; }
		}

		/// <summary>
		///     版本
		/// </summary>
		public int RecordVersion
		{
			// Exposes _vc; the database and XML side both use the name vc for it.
			get { return _vc; }
			set { _vc = value; }
		}

		#endregion

		#endregion

		#region Public Methods
		/// <summary>
		///     获取当前实例表名
		/// </summary>
		/// <returns></returns>
		public override string GetTableName()
		{
			// Same literal as TableDataField.CurrentTableName; both must change together if the
			// table is renamed.
			return "kd001";
		}

		/// <summary>
		///     填充实体对象(DR)
		/// </summary>
		/// <param name="dr">数据库访问DataReader对象</param>
		public override void SetValue(IDataReader dr)
		{
			// Each column is looked up by name, so a missing column makes the indexer throw. The
			// cast after the null check unboxes, so the column's value must be exactly string, int
			// or DateTime or an InvalidCastException follows. Null text becomes string.Empty, so a
			// loaded entity never holds null strings.
			this._CID = dr["CID"] == DBNull.Value ? string.Empty : (string)dr["CID"];
			this._USID = dr["USID"] == DBNull.Value ? string.Empty : (string)dr["USID"];
			// A null integer becomes 0, which cannot be told apart from a stored 0.
			this._UID = dr["UID"] == DBNull.Value ? 0 : (int)dr["UID"];
			this._CName = dr["CName"] == DBNull.Value ? string.Empty : (string)dr["CName"];
			this._CPhone = dr["CPhone"] == DBNull.Value ? string.Empty : (string)dr["CPhone"];
			this._IDNumber = dr["IDNumber"] == DBNull.Value ? string.Empty : (string)dr["IDNumber"];
			this._Sex = dr["Sex"] == DBNull.Value ? string.Empty : (string)dr["Sex"];
			this._Salesman = dr["Salesman"] == DBNull.Value ? string.Empty : (string)dr["Salesman"];
			this._Notes = dr["Notes"] == DBNull.Value ? string.Empty : (string)dr["Notes"];
			// A null date is read as 1900-1-1, parsed by Convert.ToDateTime under the current
			// culture, and later indistinguishable from a stored date of that day.
			this._CreateDate = dr["CreateDate"] == DBNull.Value ? Convert.ToDateTime("1900-1-1") : (DateTime)dr["CreateDate"];
			this._UpdateDate = dr["UpdateDate"] == DBNull.Value ? Convert.ToDateTime("1900-1-1") : (DateTime)dr["UpdateDate"];
			this._UserState = dr["UserState"] == DBNull.Value ? 0 : (int)dr["UserState"];
			this._Estate = dr["Estate"] == DBNull.Value ? 0 : (int)dr["Estate"];
			// The version value is read from column vc.
			this._vc = dr["vc"] == DBNull.Value ? 0 : (int)dr["vc"];
		}

		/// <summary>
		///     填充实体对象(DataRow)
		/// </summary>
		/// <param name="dr">数据库直接访问DataTable中的一行</param>
		public override void SetValue(DataRow dr)
		{
			// Same mapping as the IDataReader overload, line for line; a column added or renamed
			// must be changed in both.
			this._CID = dr["CID"] == DBNull.Value ? string.Empty : (string)dr["CID"];
			this._USID = dr["USID"] == DBNull.Value ? string.Empty : (string)dr["USID"];
			this._UID = dr["UID"] == DBNull.Value ? 0 : (int)dr["UID"];
			this._CName = dr["CName"] == DBNull.Value ? string.Empty : (string)dr["CName"];
			this._CPhone = dr["CPhone"] == DBNull.Value ? string.Empty : (string)dr["CPhone"];
			this._IDNumber = dr["IDNumber"] == DBNull.Value ? string.Empty : (string)dr["IDNumber"];
			this._Sex = dr["Sex"] == DBNull.Value ? string.Empty : (string)dr["Sex"];
			this._Salesman = dr["Salesman"] == DBNull.Value ? string.Empty : (string)dr["Salesman"];
			this._Notes = dr["Notes"] == DBNull.Value ? string.Empty : (string)dr["Notes"];
			this._CreateDate = dr["CreateDate"] == DBNull.Value ? Convert.ToDateTime("1900-1-1") : (DateTime)dr["CreateDate"];
			this._UpdateDate = dr["UpdateDate"] == DBNull.Value ? Convert.ToDateTime("1900-1-1") : (DateTime)dr["UpdateDate"];
			this._UserState = dr["UserState"] == DBNull.Value ? 0 : (int)dr["UserState"];
			this._Estate = dr["Estate"] == DBNull.Value ? 0 : (int)dr["Estate"];
			this._vc = dr["vc"] == DBNull.Value ? 0 : (int)dr["vc"];
		}

		/// <summary>
		///     返回主键字段
		/// </summary>
		/// <returns></returns>
		public override DataField GetPrimaryKeyField()
		{
			// CID alone is the key, consistent with IsCompositePrimaryKey returning false and with
			// CID being the only descriptor built with true as its last argument.
			return TableDataField.CID;
		}

		/// <summary>
		///     返回当前实例的表结构和实体对应关系(字段属性集合)
		/// </summary>
		/// <returns></returns>
		public override List<DataField> GetFields()
		{
			// Order matches GetFieldsValue. Every TableDataField getter builds a new DataField, so
			// each call returns fresh descriptor objects.
			return new List<DataField>
			{
				TableDataField.CID,
				TableDataField.USID,
				TableDataField.UID,
				TableDataField.CName,
				TableDataField.CPhone,
				TableDataField.IDNumber,
				TableDataField.Sex,
				TableDataField.Salesman,
				TableDataField.Notes,
				TableDataField.CreateDate,
				TableDataField.UpdateDate,
				TableDataField.UserState,
				TableDataField.Estate,
				TableDataField.RecordVersion
			};
		}

		/// <summary>
		///     返回当前实例的表结构和实体对应关系(字段属性集合,字段当前值集合)
		/// </summary>
		/// <returns></returns>
		public override List<DataFieldValue> GetFieldsValue()
		{
			// Pairs each descriptor with the current property value, boxing the int and DateTime
			// values. A string is null here only if it was never loaded and never set.
			return new List<DataFieldValue>
			{
				new DataFieldValue(TableDataField.CID, this.CID),
				new DataFieldValue(TableDataField.USID, this.USID),
				new DataFieldValue(TableDataField.UID, this.UID),
				new DataFieldValue(TableDataField.CName, this.CName),
				new DataFieldValue(TableDataField.CPhone, this.CPhone),
				new DataFieldValue(TableDataField.IDNumber, this.IDNumber),
				new DataFieldValue(TableDataField.Sex, this.Sex),
				new DataFieldValue(TableDataField.Salesman, this.Salesman),
				new DataFieldValue(TableDataField.Notes, this.Notes),
				new DataFieldValue(TableDataField.CreateDate, this.CreateDate),
				new DataFieldValue(TableDataField.UpdateDate, this.UpdateDate),
				new DataFieldValue(TableDataField.UserState, this.UserState),
				new DataFieldValue(TableDataField.Estate, this.Estate),
				new DataFieldValue(TableDataField.RecordVersion, this.RecordVersion)
			};
		}

		/// <summary>
		///     是否是组合主键
		/// </summary>
		/// <returns></returns>
		public override bool IsCompositePrimaryKey()
		{
			// Single-column key, as returned by GetPrimaryKeyField.
			return false;
		}

		/// <summary>
		///     返回当前对象的ToString()
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			// Returns the customer ID, or string.Empty while CID is null.
			return this.CID ?? string.Empty;
		}

		/// <summary>
		///     生成XML文件
		/// </summary>
		/// <returns></returns>
		public string ToXML()
		{
			// The element names repeat the table and column names, with vc for the version. Values
			// are appended through string concatenation, text values XML-escaped.
			System.Text.StringBuilder str = new System.Text.StringBuilder();
			// The root element carries the table name.
			str.AppendLine("<kd001>");
			// For example, a CName of "Li & Co" is written as "Li &amp; Co". A null string gives
			// an empty element, because Escape returns null and concatenation treats null as
			// empty.
			str.AppendLine("<CID>" + System.Security.SecurityElement.Escape(this.CID) + "</CID>");
			str.AppendLine("<USID>" + System.Security.SecurityElement.Escape(this.USID) + "</USID>");
			// Integers are written with default formatting and need no escaping.
			str.AppendLine("<UID>" + this.UID + "</UID>");
			str.AppendLine("<CName>" + System.Security.SecurityElement.Escape(this.CName) + "</CName>");
			str.AppendLine("<CPhone>" + System.Security.SecurityElement.Escape(this.CPhone) + "</CPhone>");
			str.AppendLine("<IDNumber>" + System.Security.SecurityElement.Escape(this.IDNumber) + "</IDNumber>");
			str.AppendLine("<Sex>" + System.Security.SecurityElement.Escape(this.Sex) + "</Sex>");
			str.AppendLine("<Salesman>" + System.Security.SecurityElement.Escape(this.Salesman) + "</Salesman>");
			str.AppendLine("<Notes>" + System.Security.SecurityElement.Escape(this.Notes) + "</Notes>");
			// The DateTime is formatted with the current culture's default pattern, so the text
			// varies between machines. A null column loaded as 1900-1-1 appears as that date.
			str.AppendLine("<CreateDate>" + this.CreateDate + "</CreateDate>");
			str.AppendLine("<UpdateDate>" + this.UpdateDate + "</UpdateDate>");
			str.AppendLine("<UserState>" + this.UserState + "</UserState>");
			str.AppendLine("<Estate>" + this.Estate + "</Estate>");
			// The version element is named vc, matching the column rather than the property.
			str.AppendLine("<vc>" + this.RecordVersion + "</vc>");
			str.AppendLine("</kd001>");
			// AppendLine ends every element line with Environment.NewLine, including the closing
			// tag, so the result ends with a line break.
			return str.ToString();
		}
		#endregion


		#region TableDataField
		/// <summary>
		///     kd001表字段
		/// </summary>
		public static class TableDataField
		{
			/// <summary>
			///     当前表的名
			/// </summary>
			public static string CurrentTableName { get { return "kd001"; } }
			/// <summary>
			///     卡号
			/// </summary>
			public static DataField CID { get { return new DataField(CurrentTableName, "CID", DbType.String, true); } }
			/// <summary>
			///     用户ID
			/// </summary>
			public static DataField USID { get { return new DataField(CurrentTableName, "USID", DbType.String, false); } }
			/// <summary>
			///     指纹ID
			/// </summary>
			public static DataField UID { get { return new DataField(CurrentTableName, "UID", DbType.Int32, false); } }
			/// <summary>
			///     客户姓名
			/// </summary>
			public static DataField CName { get { return new DataField(CurrentTableName, "CName", DbType.String, false); } }
			/// <summary>
			///     联系电话
			/// </summary>
			public static DataField CPhone { get { return new DataField(CurrentTableName, "CPhone", DbType.String, false); } }
			/// <summary>
			///     身份证号
			/// </summary>
			public static DataField IDNumber { get { return new DataField(CurrentTableName, "IDNumber", DbType.String, false); } }
			/// <summary>
			///     性别
			/// </summary>
			public static DataField Sex { get { return new DataField(CurrentTableName, "Sex", DbType.String, false); } }
			/// <summary>
			///     业务员ID
			/// </summary>
			public static DataField Salesman { get { return new DataField(CurrentTableName, "Salesman", DbType.String, false); } }
			/// <summary>
			///     备注
			/// </summary>
			public static DataField Notes { get { return new DataField(CurrentTableName, "Notes", DbType.String, false); } }
			/// <summary>
			///     创建时间
			/// </summary>
			public static DataField CreateDate { get { return new DataField(CurrentTableName, "CreateDate", DbType.DateTime, false); } }
			/// <summary>
			///     更新时间
			/// </summary>
			public static DataField UpdateDate { get { return new DataField(CurrentTableName, "UpdateDate", DbType.DateTime, false); } }
			/// <summary>
			///     卡状态
			/// </summary>
			public static DataField UserState { get { return new DataField(CurrentTableName, "UserState", DbType.Int32, false); } }
			/// <summary>
			///     库状态
			/// </summary>
			public static DataField Estate { get { return new DataField(CurrentTableName, "Estate", DbType.Int32, false); } }
			/// <summary>
			///     版本
			/// </summary>
			public static DataField RecordVersion { get { return new DataField(CurrentTableName, "vc", DbType.Int32, false); } }
		}
		#endregion
	}
}
