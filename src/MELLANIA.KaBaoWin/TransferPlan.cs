/*
 * Maps one row of the kd004 table to a serializable object that the framework's TableMetadata base
 * can load and save. The nested TableDataField class describes each column as a DataField holding
 * the table name, column name, DbType and a primary-key flag. The flag is true only for TPID, so
 * TPID is the single key. SetValue fills the object from a data reader or a DataRow and turns
 * database NULLs into defaults. GetFields and GetFieldsValue then list the same 28 columns in the
 * same order, and ToXML writes the current values as a flat XML fragment.
 */
using System;
using System.Collections.Generic;
using System.Data;
using MELLANIA.Framework;
namespace MELLANIA.KaBaoWin
{
	/// <summary>
	/// Binary serialization copies the private backing fields below. The static nested class holds
	/// no instance state, so it adds nothing to the serialized data.
	/// </summary>
	[Serializable()]
	public class TransferPlan : TableMetadata
	{
		/// <summary>
		/// Each getter builds a new DataField on every read, so callers get separate instances
		/// rather than one shared object. Only TPID passes true as the last constructor argument,
		/// which marks it as the key column. The VersionCount entry is mapped to the column named
		/// "vc", not to a column matching its property name.
		/// </summary>
		public static class TableDataField
		{
			/// <summary>
			/// The table name appears as the same literal here, in GetTableName and as the ToXML
			/// root element, so renaming the table means changing all three.
			/// </summary>
			public static string CurrentTableName { get { return "kd004" ; } }
			/// <summary>
			///交易ID
			///主键,nvarchar
			/// </summary>
			public static DataField TPID { get { return new DataField(CurrentTableName, "TPID", DbType.String, true); } }
			/// <summary>
			///用户ID
			///nvarchar
			/// </summary>
			public static DataField USID { get { return new DataField(CurrentTableName, "USID", DbType.String, false); } }
			/// <summary>
			///UID,用于外联
			///Int
			/// </summary>
			public static DataField UID { get { return new DataField(CurrentTableName, "UID", DbType.Int32, false); } }
			/// <summary>
			///会员ID
			///nvarchar
			/// </summary>
			public static DataField CID { get { return new DataField(CurrentTableName, "CID", DbType.String, false); } }
			/// <summary>
			///卡ID
			///nvarchar
			/// </summary>
			public static DataField KID { get { return new DataField(CurrentTableName, "KID", DbType.String, false); } }
			/// <summary>
			///POS机编号
			///nvarchar
			/// </summary>
			public static DataField POID { get { return new DataField(CurrentTableName, "POID", DbType.String, false); } }
			/// <summary>
			///类别(提现、转账、刷卡、充值，见代码表9、10)
			///Int
			/// </summary>
			public static DataField Cate { get { return new DataField(CurrentTableName, "Cate", DbType.Int32, false); } }
			/// <summary>
			///转出卡类别(见代码表10)
			///Int
			/// </summary>
			public static DataField FromCate { get { return new DataField(CurrentTableName, "FromCate", DbType.Int32, false); } }
			/// <summary>
			///计划转出金额
			///Decimal
			/// </summary>
			public static DataField PlanOutAmt { get { return new DataField(CurrentTableName, "PlanOutAmt", DbType.Decimal, false); } }
			/// <summary>
			///计划转入金额
			///Decimal
			/// </summary>
			public static DataField PlanInpAmt { get { return new DataField(CurrentTableName, "PlanInpAmt", DbType.Decimal, false); } }
			/// <summary>
			///计划转出/转入时间
			///dateTime
			/// </summary>
			public static DataField PlanTime { get { return new DataField(CurrentTableName, "PlanTime", DbType.DateTime, false); } }
			/// <summary>
			///上次抄表通知时间
			///datetime
			/// </summary>
			public static DataField LastNoticeDate { get { return new DataField(CurrentTableName, "LastNoticeDate", DbType.DateTime, false); } }
			/// <summary>
			///是否转出
			///bit
			/// </summary>
			public static DataField IsOut { get { return new DataField(CurrentTableName, "IsOut", DbType.Boolean, false); } }
			/// <summary>
			///是否转入
			///bit
			/// </summary>
			public static DataField IsInp { get { return new DataField(CurrentTableName, "IsInp", DbType.Boolean, false); } }
			/// <summary>
			///是否清算到银行
			///int
			/// </summary>
			public static DataField IsClearing { get { return new DataField(CurrentTableName, "IsClearing", DbType.Int32, false); } }
			/// <summary>
			///费率ID，用于刷卡交易时保存配置信息（在kd315的ID）
			///nvarchar
			/// </summary>
			public static DataField RateID { get { return new DataField(CurrentTableName, "RateID", DbType.String, false); } }
			/// <summary>
			///刷卡手续费率
			///decimal
			/// </summary>
			public static DataField PosFee { get { return new DataField(CurrentTableName, "PosFee", DbType.Decimal, false); } }
			/// <summary>
			///最小刷卡手续费
			///decimal
			/// </summary>
			public static DataField MinFee { get { return new DataField(CurrentTableName, "MinFee", DbType.Decimal, false); } }
			/// <summary>
			///最大刷卡手续费
			///decimal
			/// </summary>
			public static DataField MaxFee { get { return new DataField(CurrentTableName, "MaxFee", DbType.Decimal, false); } }
			/// <summary>
			///手续费金额
			///decimal
			/// </summary>
			public static DataField PayFee { get { return new DataField(CurrentTableName, "PayFee", DbType.Decimal, false); } }
			/// <summary>
			///交易状态(见代码表20)
			///Int
			/// </summary>
			public static DataField TransState { get { return new DataField(CurrentTableName, "TransState", DbType.Int32, false); } }
			/// <summary>
			///扣款交易成功金额
			///decimal
			/// </summary>
			public static DataField TransOutAmt { get { return new DataField(CurrentTableName, "TransOutAmt", DbType.Decimal, false); } }
			/// <summary>
			///入账交易成功金额
			///decimal
			/// </summary>
			public static DataField TransInpAmt { get { return new DataField(CurrentTableName, "TransInpAmt", DbType.Decimal, false); } }
			/// <summary>
			///交易时间
			///datetime
			/// </summary>
			public static DataField TransTime { get { return new DataField(CurrentTableName, "TransTime", DbType.DateTime, false); } }
			/// <summary>
			///录入时间
			///datetime
			/// </summary>
			public static DataField CreateDate { get { return new DataField(CurrentTableName, "CreateDate", DbType.DateTime, false); } }
			/// <summary>
			///备注
			///nvarchar
			/// </summary>
			public static DataField Notes { get { return new DataField(CurrentTableName, "Notes", DbType.String, false); } }
			/// <summary>
			///公司号
			///int
			/// </summary>
			public static DataField Estate { get { return new DataField(CurrentTableName, "Estate", DbType.Int32, false); } }
			/// <summary>
			///int
			/// </summary>
			public static DataField VersionCount { get { return new DataField(CurrentTableName, "vc", DbType.Int32, false); } }
		}

		/// <summary>
		/// Before SetValue or a setter runs, the strings are null, the numbers are 0, the bools are
		/// false and the DateTimes are DateTime.MinValue. That differs from the 1900-01-01 that
		/// SetValue stores for NULL dates.
		/// </summary>
		private string tPID;
		private string uSID;
		/// <summary>
		/// Integer link value, read and written as DbType.Int32 and unboxed as Int32 in both
		/// SetValue overloads.
		/// </summary>
		private int uID;
		private string cID;
		private string kID;
		private string pOID;
		/// <summary>
		/// Category codes are kept as plain ints, and no check limits them to any set of values.
		/// </summary>
		private int cate;
		private int fromCate;
		/// <summary>
		/// The planned amounts are decimal, matching DbType.Decimal in TableDataField and the
		/// (System.Decimal) unboxing in SetValue.
		/// </summary>
		private decimal planOutAmt;
		private decimal planInpAmt;
		/// <summary>
		/// Holds either a loaded date or the 1900-01-01 sentinel that SetValue uses for NULL.
		/// </summary>
		private DateTime planTime;
		private DateTime lastNoticeDate;
		private bool isOut;
		private bool isInp;
		/// <summary>
		/// Despite the Is prefix, this is an int column, unlike the bool isOut and isInp. Its
		/// DbType.Int32 and the Int32 cast in SetValue must change together with this field type.
		/// </summary>
		private int isClearing;
		private string rateID;
		/// <summary>
		/// The fee rate and its minimum and maximum are stored as loaded. Nothing in this class
		/// derives PayFee from them.
		/// </summary>
		private decimal posFee;
		private decimal minFee;
		private decimal maxFee;
		private decimal payFee;
		/// <summary>
		/// A numeric state code, stored and written back unchanged.
		/// </summary>
		private int transState;
		private decimal transOutAmt;
		private decimal transInpAmt;
		private DateTime transTime;
		private DateTime createDate;
		private string notes;
		private int estate;
		/// <summary>
		/// Backs VersionCount, which reads from and writes to the column named "vc".
		/// </summary>
		private int versionCount;

		#region Field defines
		/// <summary>
		///交易ID
		///主键,nvarchar
		/// </summary>
		public string TPID { get { return this.tPID; } set { this.tPID = value; } }
		/// <summary>
		///用户ID
		///nvarchar
		/// </summary>
		public string USID { get { return this.uSID; } set { this.uSID = value; } }
		/// <summary>
		///UID,用于外联
		///Int
		/// </summary>
		public int UID { get { return this.uID; } set { this.uID = value; } }
		/// <summary>
		///会员ID
		///nvarchar
		/// </summary>
		public string CID { get { return this.cID; } set { this.cID = value; } }
		/// <summary>
		///卡ID
		///nvarchar
		/// </summary>
		public string KID { get { return this.kID; } set { this.kID = value; } }
		/// <summary>
		///POS机编号
		///nvarchar
		/// </summary>
		public string POID { get { return this.pOID; } set { this.pOID = value; } }
		/// <summary>
		///类别(提现、转账、刷卡、充值，见代码表9、10)
		///Int
		/// </summary>
		public int Cate { get { return this.cate; } set { this.cate = value; } }
		/// <summary>
		///转出卡类别(见代码表10)
		///Int
		/// </summary>
		public int FromCate { get { return this.fromCate; } set { this.fromCate = value; } }
		/// <summary>
		///计划转出金额
		///Decimal
		/// </summary>
		public decimal PlanOutAmt { get { return this.planOutAmt; } set { this.planOutAmt = value; } }
		/// <summary>
		///计划转入金额
		///Decimal
		/// </summary>
		public decimal PlanInpAmt { get { return this.planInpAmt; } set { this.planInpAmt = value; } }
		/// <summary>
		///计划转出/转入时间
		///dateTime
		/// </summary>
		public DateTime PlanTime { get { return this.planTime; } set { this.planTime = value; } }
		/// <summary>
		///上次抄表通知时间
		///datetime
		/// </summary>
		public DateTime LastNoticeDate { get { return this.lastNoticeDate; } set { this.lastNoticeDate = value; } }
		/// <summary>
		///是否转出
		///bit
		/// </summary>
		public bool IsOut { get { return this.isOut; } set { this.isOut = value; } }
		/// <summary>
		///是否转入
		///bit
		/// </summary>
		public bool IsInp { get { return this.isInp; } set { this.isInp = value; } }
		/// <summary>
		///是否清算到银行
		///int
		/// </summary>
		public int IsClearing { get { return this.isClearing; } set { this.isClearing = value; } }
		/// <summary>
		///费率ID，用于刷卡交易时保存配置信息（在kd315的ID）
		///nvarchar
		/// </summary>
		public string RateID { get { return this.rateID; } set { this.rateID = value; } }
		/// <summary>
		///刷卡手续费率
		///decimal
		/// </summary>
		public decimal PosFee { get { return this.posFee; } set { this.posFee = value; } }
		/// <summary>
		///最小刷卡手续费
		///decimal
		/// </summary>
		public decimal MinFee { get { return this.minFee; } set { this.minFee = value; } }
		/// <summary>
		///最大刷卡手续费
		///decimal
		/// </summary>
		public decimal MaxFee { get { return this.maxFee; } set { this.maxFee = value; } }
		/// <summary>
		///手续费金额
		///decimal
		/// </summary>
		public decimal PayFee { get { return this.payFee; } set { this.payFee = value; } }
		/// <summary>
		///交易状态(见代码表20)
		///Int
		/// </summary>
		public int TransState { get { return this.transState; } set { this.transState = value; } }
		/// <summary>
		///扣款交易成功金额
		///decimal
		/// </summary>
		public decimal TransOutAmt { get { return this.transOutAmt; } set { this.transOutAmt = value; } }
		/// <summary>
		///入账交易成功金额
		///decimal
		/// </summary>
		public decimal TransInpAmt { get { return this.transInpAmt; } set { this.transInpAmt = value; } }
		/// <summary>
		///交易时间
		///datetime
		/// </summary>
		public DateTime TransTime { get { return this.transTime; } set { this.transTime = value; } }
		/// <summary>
		///录入时间
		///datetime
		/// </summary>
		public DateTime CreateDate { get { return this.createDate; } set { this.createDate = value; } }
		/// <summary>
		///备注
		///nvarchar
		/// </summary>
		public string Notes { get { return this.notes; } set { this.notes = value; } }
		/// <summary>
		///公司号
		///int
		/// </summary>
		public int Estate { get { return this.estate; } set { this.estate = value; } }
		/// <summary>
		///int
		/// </summary>
		public int VersionCount { get { return this.versionCount; } set { this.versionCount = value; } }
		#endregion

		/// <summary>
		/// Returns the same literal as TableDataField.CurrentTableName, so the two must stay equal.
		/// </summary>
		public override string GetTableName()
		{
			return "kd004";
		}

		/// <summary>
		/// Reads the reader's current row by column name, so the caller must already have advanced
		/// it with Read(). The result set must contain all 28 columns, including "vc". The casts
		/// are unboxing casts, so the provider's type must match exactly: a bigint in UID or a
		/// double in PosFee throws InvalidCastException instead of converting.
		/// </summary>
		public override void SetValue(IDataReader dr)
		{
			// A NULL key becomes string.Empty, so after loading, ToString and ToXML both show an
			// empty TPID instead of a null.
			this.TPID = (dr["TPID"] == System.DBNull.Value)? string.Empty : (System.String)dr["TPID"];
			this.USID = (dr["USID"] == System.DBNull.Value)? string.Empty : (System.String)dr["USID"];
			// A NULL integer becomes 0, so a loaded object cannot tell a stored 0 from NULL.
			this.UID = (dr["UID"] == System.DBNull.Value)? 0 : (System.Int32)dr["UID"];
			this.CID = (dr["CID"] == System.DBNull.Value)? string.Empty : (System.String)dr["CID"];
			this.KID = (dr["KID"] == System.DBNull.Value)? string.Empty : (System.String)dr["KID"];
			this.POID = (dr["POID"] == System.DBNull.Value)? string.Empty : (System.String)dr["POID"];
			this.Cate = (dr["Cate"] == System.DBNull.Value)? 0 : (System.Int32)dr["Cate"];
			this.FromCate = (dr["FromCate"] == System.DBNull.Value)? 0 : (System.Int32)dr["FromCate"];
			// The literal 0 converts implicitly to decimal here. A NULL amount therefore reads as
			// 0m.
			this.PlanOutAmt = (dr["PlanOutAmt"] == System.DBNull.Value)? 0 : (System.Decimal)dr["PlanOutAmt"];
			this.PlanInpAmt = (dr["PlanInpAmt"] == System.DBNull.Value)? 0 : (System.Decimal)dr["PlanInpAmt"];
			// A NULL date becomes 1900-01-01 at midnight, parsed from the string only when the
			// value is NULL. GetFieldsValue later passes that date on as it is, not as a null.
			this.PlanTime = (dr["PlanTime"] == System.DBNull.Value) ? Convert.ToDateTime("1900-1-1") : (System.DateTime)dr["PlanTime"];
			this.LastNoticeDate = (dr["LastNoticeDate"] == System.DBNull.Value) ? Convert.ToDateTime("1900-1-1") : (System.DateTime)dr["LastNoticeDate"];
			// A NULL bit becomes false, the same value as a stored false.
			this.IsOut = (dr["IsOut"] == System.DBNull.Value)? false : (System.Boolean)dr["IsOut"];
			this.IsInp = (dr["IsInp"] == System.DBNull.Value)? false : (System.Boolean)dr["IsInp"];
			// The value is unboxed as Int32, so the column must come back as int, not bit or
			// smallint.
			this.IsClearing = (dr["IsClearing"] == System.DBNull.Value)? 0 : (System.Int32)dr["IsClearing"];
			this.RateID = (dr["RateID"] == System.DBNull.Value)? string.Empty : (System.String)dr["RateID"];
			this.PosFee = (dr["PosFee"] == System.DBNull.Value)? 0 : (System.Decimal)dr["PosFee"];
			this.MinFee = (dr["MinFee"] == System.DBNull.Value)? 0 : (System.Decimal)dr["MinFee"];
			this.MaxFee = (dr["MaxFee"] == System.DBNull.Value)? 0 : (System.Decimal)dr["MaxFee"];
			// The fee amount is loaded as stored. Nothing here recomputes it from PosFee, MinFee
			// or MaxFee.
			this.PayFee = (dr["PayFee"] == System.DBNull.Value)? 0 : (System.Decimal)dr["PayFee"];
			this.TransState = (dr["TransState"] == System.DBNull.Value)? 0 : (System.Int32)dr["TransState"];
			this.TransOutAmt = (dr["TransOutAmt"] == System.DBNull.Value)? 0 : (System.Decimal)dr["TransOutAmt"];
			this.TransInpAmt = (dr["TransInpAmt"] == System.DBNull.Value)? 0 : (System.Decimal)dr["TransInpAmt"];
			// Same 1900-01-01 sentinel as PlanTime, so an unset transaction time and a NULL one
			// load to the same value.
			this.TransTime = (dr["TransTime"] == System.DBNull.Value) ? Convert.ToDateTime("1900-1-1") : (System.DateTime)dr["TransTime"];
			this.CreateDate = (dr["CreateDate"] == System.DBNull.Value) ? Convert.ToDateTime("1900-1-1") : (System.DateTime)dr["CreateDate"];
			this.Notes = (dr["Notes"] == System.DBNull.Value)? string.Empty : (System.String)dr["Notes"];
			this.Estate = (dr["Estate"] == System.DBNull.Value)? 0 : (System.Int32)dr["Estate"];
			// The only mapping where the column name ("vc") differs from the property name. Both
			// SetValue overloads and TableDataField must use the same name.
			this.VersionCount = (dr["vc"] == System.DBNull.Value)? 0 : (System.Int32)dr["vc"];
		}

		/// <summary>
		/// Same mapping as the IDataReader overload, used for rows from a DataTable. A missing
		/// column name makes the DataRow indexer throw ArgumentException. When a column is added,
		/// both overloads need the new line.
		/// </summary>
		public  override void SetValue(DataRow dr)
		{
			this.TPID = (dr["TPID"] == System.DBNull.Value)? string.Empty : (System.String)dr["TPID"];
			this.USID = (dr["USID"] == System.DBNull.Value)? string.Empty : (System.String)dr["USID"];
			this.UID = (dr["UID"] == System.DBNull.Value)? 0 : (System.Int32)dr["UID"];
			this.CID = (dr["CID"] == System.DBNull.Value)? string.Empty : (System.String)dr["CID"];
			this.KID = (dr["KID"] == System.DBNull.Value)? string.Empty : (System.String)dr["KID"];
			this.POID = (dr["POID"] == System.DBNull.Value)? string.Empty : (System.String)dr["POID"];
			this.Cate = (dr["Cate"] == System.DBNull.Value)? 0 : (System.Int32)dr["Cate"];
			this.FromCate = (dr["FromCate"] == System.DBNull.Value)? 0 : (System.Int32)dr["FromCate"];
			this.PlanOutAmt = (dr["PlanOutAmt"] == System.DBNull.Value)? 0 : (System.Decimal)dr["PlanOutAmt"];
			this.PlanInpAmt = (dr["PlanInpAmt"] == System.DBNull.Value)? 0 : (System.Decimal)dr["PlanInpAmt"];
			this.PlanTime = (dr["PlanTime"] == System.DBNull.Value) ? Convert.ToDateTime("1900-1-1") : (System.DateTime)dr["PlanTime"];
			this.LastNoticeDate = (dr["LastNoticeDate"] == System.DBNull.Value) ? Convert.ToDateTime("1900-1-1") : (System.DateTime)dr["LastNoticeDate"];
			this.IsOut = (dr["IsOut"] == System.DBNull.Value)? false : (System.Boolean)dr["IsOut"];
			this.IsInp = (dr["IsInp"] == System.DBNull.Value)? false : (System.Boolean)dr["IsInp"];
			this.IsClearing = (dr["IsClearing"] == System.DBNull.Value)? 0 : (System.Int32)dr["IsClearing"];
			this.RateID = (dr["RateID"] == System.DBNull.Value)? string.Empty : (System.String)dr["RateID"];
			this.PosFee = (dr["PosFee"] == System.DBNull.Value)? 0 : (System.Decimal)dr["PosFee"];
			this.MinFee = (dr["MinFee"] == System.DBNull.Value)? 0 : (System.Decimal)dr["MinFee"];
			this.MaxFee = (dr["MaxFee"] == System.DBNull.Value)? 0 : (System.Decimal)dr["MaxFee"];
			this.PayFee = (dr["PayFee"] == System.DBNull.Value)? 0 : (System.Decimal)dr["PayFee"];
			this.TransState = (dr["TransState"] == System.DBNull.Value)? 0 : (System.Int32)dr["TransState"];
			this.TransOutAmt = (dr["TransOutAmt"] == System.DBNull.Value)? 0 : (System.Decimal)dr["TransOutAmt"];
			this.TransInpAmt = (dr["TransInpAmt"] == System.DBNull.Value)? 0 : (System.Decimal)dr["TransInpAmt"];
			this.TransTime = (dr["TransTime"] == System.DBNull.Value) ? Convert.ToDateTime("1900-1-1") : (System.DateTime)dr["TransTime"];
			this.CreateDate = (dr["CreateDate"] == System.DBNull.Value) ? Convert.ToDateTime("1900-1-1") : (System.DateTime)dr["CreateDate"];
			this.Notes = (dr["Notes"] == System.DBNull.Value)? string.Empty : (System.String)dr["Notes"];
			this.Estate = (dr["Estate"] == System.DBNull.Value)? 0 : (System.Int32)dr["Estate"];
			this.VersionCount = (dr["vc"] == System.DBNull.Value)? 0 : (System.Int32)dr["vc"];
		}

		/// <summary>
		/// Hands back a freshly built DataField for TPID, the only field created with the key flag
		/// set.
		/// </summary>
		public override DataField GetPrimaryKeyField()
		{
			return TableDataField.TPID;
		}

		/// <summary>
		/// Lists all 28 columns in the same order as GetFieldsValue. Code that pairs the two lists
		/// by position relies on that order, so a new column belongs in both places.
		/// </summary>
		public override List<DataField> GetFields()
		{
			return new List<DataField>(){TableDataField.TPID, TableDataField.USID, TableDataField.UID, TableDataField.CID, TableDataField.KID, TableDataField.POID, TableDataField.Cate, TableDataField.FromCate, TableDataField.PlanOutAmt, TableDataField.PlanInpAmt, TableDataField.PlanTime, TableDataField.LastNoticeDate, TableDataField.IsOut, TableDataField.IsInp, TableDataField.IsClearing, TableDataField.RateID, TableDataField.PosFee, TableDataField.MinFee, TableDataField.MaxFee, TableDataField.PayFee, TableDataField.TransState, TableDataField.TransOutAmt, TableDataField.TransInpAmt, TableDataField.TransTime, TableDataField.CreateDate, TableDataField.Notes, TableDataField.Estate, TableDataField.VersionCount};
		}

		/// <summary>
		/// Pairs each column with the current property value, boxed into a DataFieldValue. On an
		/// object that was never loaded, the strings can be null and the dates can be
		/// DateTime.MinValue, because nothing here fills in defaults.
		/// </summary>
		public override List<DataFieldValue> GetFieldsValue()
		{
			return new List<DataFieldValue>{new DataFieldValue(TableDataField.TPID, this.TPID), new DataFieldValue(TableDataField.USID, this.USID), new DataFieldValue(TableDataField.UID, this.UID), new DataFieldValue(TableDataField.CID, this.CID), new DataFieldValue(TableDataField.KID, this.KID), new DataFieldValue(TableDataField.POID, this.POID), new DataFieldValue(TableDataField.Cate, this.Cate), new DataFieldValue(TableDataField.FromCate, this.FromCate), new DataFieldValue(TableDataField.PlanOutAmt, this.PlanOutAmt), new DataFieldValue(TableDataField.PlanInpAmt, this.PlanInpAmt), new DataFieldValue(TableDataField.PlanTime, this.PlanTime), new DataFieldValue(TableDataField.LastNoticeDate, this.LastNoticeDate), new DataFieldValue(TableDataField.IsOut, this.IsOut), new DataFieldValue(TableDataField.IsInp, this.IsInp), new DataFieldValue(TableDataField.IsClearing, this.IsClearing), new DataFieldValue(TableDataField.RateID, this.RateID), new DataFieldValue(TableDataField.PosFee, this.PosFee), new DataFieldValue(TableDataField.MinFee, this.MinFee), new DataFieldValue(TableDataField.MaxFee, this.MaxFee), new DataFieldValue(TableDataField.PayFee, this.PayFee), new DataFieldValue(TableDataField.TransState, this.TransState), new DataFieldValue(TableDataField.TransOutAmt, this.TransOutAmt), new DataFieldValue(TableDataField.TransInpAmt, this.TransInpAmt), new DataFieldValue(TableDataField.TransTime, this.TransTime), new DataFieldValue(TableDataField.CreateDate, this.CreateDate), new DataFieldValue(TableDataField.Notes, this.Notes), new DataFieldValue(TableDataField.Estate, this.Estate), new DataFieldValue(TableDataField.VersionCount, this.VersionCount)};
		}

		/// <summary>
		/// The key is the single TPID column, as GetPrimaryKeyField shows.
		/// </summary>
		public override bool IsCompositePrimaryKey()
		{
			return false;
		}

		/// <summary>
		/// Returns the key, or string.Empty while TPID is null on a new object.
		/// </summary>
		public override String ToString()
		{
			return this.TPID ?? string.Empty;
		}

		/// <summary>
		/// Builds one element per column inside a kd004 root, one element per line. The element
		/// names match the database column names, including vc, rather than the property names.
		/// </summary>
		public string ToXML()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.AppendLine("<kd004>");
			// SecurityElement.Escape replaces <, >, &, quote and apostrophe with entities. For a
			// null string it returns null, which concatenates as nothing, so an unset TPID gives
			// an empty element.
			sb.AppendLine("<TPID>" + System.Security.SecurityElement.Escape(this.TPID) + "</TPID>"); 
			sb.AppendLine("<USID>" + System.Security.SecurityElement.Escape(this.USID) + "</USID>"); 
			// Numbers are appended without escaping, since an int's text contains no markup
			// characters.
			sb.AppendLine("<UID>" + this.UID + "</UID>"); 
			sb.AppendLine("<CID>" + System.Security.SecurityElement.Escape(this.CID) + "</CID>"); 
			sb.AppendLine("<KID>" + System.Security.SecurityElement.Escape(this.KID) + "</KID>"); 
			sb.AppendLine("<POID>" + System.Security.SecurityElement.Escape(this.POID) + "</POID>"); 
			sb.AppendLine("<Cate>" + this.Cate + "</Cate>"); 
			sb.AppendLine("<FromCate>" + this.FromCate + "</FromCate>"); 
			// Decimal-to-string conversion uses the current culture, so under some cultures the
			// separator is a comma. For example, 12.50 is written as 12,50.
			sb.AppendLine("<PlanOutAmt>" + this.PlanOutAmt + "</PlanOutAmt>"); 
			sb.AppendLine("<PlanInpAmt>" + this.PlanInpAmt + "</PlanInpAmt>"); 
			// The DateTime uses the current culture's default format, so the 1900-01-01 sentinel
			// and real dates are written in whatever form that culture produces.
			sb.AppendLine("<PlanTime>" + this.PlanTime + "</PlanTime>"); 
			sb.AppendLine("<LastNoticeDate>" + this.LastNoticeDate + "</LastNoticeDate>"); 
			// Boolean concatenation gives "True" or "False" with a capital letter.
			sb.AppendLine("<IsOut>" + this.IsOut + "</IsOut>");
			sb.AppendLine("<IsInp>" + this.IsInp + "</IsInp>");
			// Written as an integer, not as True or False, because IsClearing is an int.
			sb.AppendLine("<IsClearing>" + this.IsClearing + "</IsClearing>");
			// Every string column goes through Escape, so a rate ID containing & or < cannot break
			// the element structure.
			sb.AppendLine("<RateID>" + System.Security.SecurityElement.Escape(this.RateID) + "</RateID>"); 
			sb.AppendLine("<PosFee>" + this.PosFee + "</PosFee>"); 
			sb.AppendLine("<MinFee>" + this.MinFee + "</MinFee>"); 
			sb.AppendLine("<MaxFee>" + this.MaxFee + "</MaxFee>"); 
			sb.AppendLine("<PayFee>" + this.PayFee + "</PayFee>"); 
			sb.AppendLine("<TransState>" + this.TransState + "</TransState>"); 
			sb.AppendLine("<TransOutAmt>" + this.TransOutAmt + "</TransOutAmt>"); 
			sb.AppendLine("<TransInpAmt>" + this.TransInpAmt + "</TransInpAmt>"); 
			sb.AppendLine("<TransTime>" + this.TransTime + "</TransTime>"); 
			sb.AppendLine("<CreateDate>" + this.CreateDate + "</CreateDate>"); 
			// Notes, like the other text values, is XML-escaped.
			sb.AppendLine("<Notes>" + System.Security.SecurityElement.Escape(this.Notes) + "</Notes>"); 
			sb.AppendLine("<Estate>" + this.Estate + "</Estate>"); 
			// Uses the column name vc, matching GetFields and SetValue rather than the property
			// name.
			sb.AppendLine("<vc>" + this.VersionCount + "</vc>");
			// Closes the root element opened at the start of the method. AppendLine leaves a
			// trailing newline in the result.
			sb.AppendLine("</kd004>");
			// Returns a fragment with no XML declaration, one root element and one child per
			// column.
			return sb.ToString();
		}
	}
}
