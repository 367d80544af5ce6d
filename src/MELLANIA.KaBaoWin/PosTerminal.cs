/*
 * Maps one row of the kd003 table to a serializable object with typed properties, and maps it back
 * again. The nested TableDataField class describes each column by name and DbType. The
 * TableMetadata overrides supply the table name, the key field, the column list and the current
 * column values. The two SetValue overloads fill the properties from an IDataReader or a DataRow,
 * replacing database NULLs with fixed defaults. ToXML renders the current values as a flat XML
 * fragment, and all state lives in the private fields behind the properties.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using MELLANIA.Framework;

namespace MELLANIA.KaBaoWin
{
	[Serializable]
	public  class PosTerminal : TableMetadata
	{
		#region  Nested type: TableDataField
		/// <summary>
		/// Each property here builds a new DataField on every read, tying a column name to table
		/// kd003 and its DbType. Nothing is cached, so two reads of the same property give two
		/// separate objects.
		/// </summary>
		public static class TableDataField
		{	
			/// <summary>
			/// The same "kd003" literal appears in GetTableName and as the ToXML root element, so
			/// renaming the table means changing all three.
			/// </summary>
			public static  string  CurrentTableName
			{
				get { return "kd003"; }
			}
		#region 实例化字段Field
			/// <summary>
			/// POID is the only descriptor whose last constructor argument is true, and it is the
			/// one GetPrimaryKeyField returns.
			/// </summary>
			public static DataField POID { get { return new DataField(CurrentTableName,"POID",  DbType.String, true); } }
			public static DataField USID { get { return new DataField(CurrentTableName,"USID",  DbType.String, false); } }
			public static DataField UID { get { return new DataField(CurrentTableName,"UID",  DbType.Int32, false); } }
			public static DataField PosCode { get { return new DataField(CurrentTableName,"PosCode",  DbType.String, false); } }
			public static DataField PoAsName { get { return new DataField(CurrentTableName,"PoAsName",  DbType.String, false); } }
			public static DataField KID { get { return new DataField(CurrentTableName,"KID",  DbType.String, false); } }
			public static DataField MinHH { get { return new DataField(CurrentTableName,"MinHH",  DbType.Int32, false); } }
			public static DataField MaxHH { get { return new DataField(CurrentTableName,"MaxHH",  DbType.Int32, false); } }
			public static DataField RateID { get { return new DataField(CurrentTableName,"RateID",  DbType.String, false); } }
			public static DataField FeeRate { get { return new DataField(CurrentTableName,"FeeRate",  DbType.Decimal, false); } }
			public static DataField MinFee { get { return new DataField(CurrentTableName,"MinFee",  DbType.Decimal, false); } }
			public static DataField MaxFee { get { return new DataField(CurrentTableName,"MaxFee",  DbType.Decimal, false); } }
			public static DataField KeepDigital { get { return new DataField(CurrentTableName,"KeepDigital",  DbType.Int32, false); } }
			public static DataField TN { get { return new DataField(CurrentTableName,"TN",  DbType.Int32, false); } }
			public static DataField MinAmt { get { return new DataField(CurrentTableName,"MinAmt",  DbType.Decimal, false); } }
			public static DataField MaxAmt { get { return new DataField(CurrentTableName,"MaxAmt",  DbType.Decimal, false); } }
			public static DataField SpaceMin { get { return new DataField(CurrentTableName,"SpaceMin",  DbType.Int32, false); } }
			public static DataField UseDate { get { return new DataField(CurrentTableName,"UseDate",  DbType.DateTime, false); } }
			public static DataField PoState { get { return new DataField(CurrentTableName,"PoState",  DbType.Int32, false); } }
			public static DataField CreateDate { get { return new DataField(CurrentTableName,"CreateDate",  DbType.DateTime, false); } }
			public static DataField LastUpdate { get { return new DataField(CurrentTableName,"LastUpdate",  DbType.DateTime, false); } }
			public static DataField Notes { get { return new DataField(CurrentTableName,"Notes",  DbType.String, false); } }
			public static DataField Estate { get { return new DataField(CurrentTableName,"Estate",  DbType.Int32, false); } }
			/// <summary>
			/// The column name stays "vc" here while the class property is VersionCode; SetValue,
			/// GetFieldsValue and ToXML each bridge the two names by hand.
			/// </summary>
			public static DataField vc { get { return new DataField(CurrentTableName,"vc",  DbType.Int32, false); } }
		#endregion
		}
		#endregion

		#region 类属性声明
		/// <summary>
		/// Backing fields start at the CLR defaults: null strings, zero numbers and
		/// DateTime.MinValue (year 1). These differ from the defaults SetValue substitutes for NULL
		/// columns.
		/// </summary>
		private string  poid; // POID
		private string  usid; // USID
		private int  uid; // UID
		private string  posCode; // PosCode
		private string  poAsName; // PoAsName
		private string  kid; // KID
		private int  minHH; // MinHH
		private int  maxHH; // MaxHH
		private string  rateId; // RateID
		private decimal  feeRate; // FeeRate
		private decimal  minFee; // MinFee
		private decimal  maxFee; // MaxFee
		private int  keepDigital; // KeepDigital
		private int  tn; // TN
		private decimal  minAmt; // MinAmt
		private decimal  maxAmt; // MaxAmt
		private int  spaceMin; // SpaceMin
		/// <summary>
		/// A freshly constructed object holds 0001-01-01 here, while a loaded row whose UseDate was
		/// NULL holds 1900-01-01.
		/// </summary>
		private System.DateTime  useDate; // UseDate
		private int  poState; // PoState
		private System.DateTime  createDate; // CreateDate
		private System.DateTime  lastUpdate; // LastUpdate
		private string  notes; // Notes
		private int  estate; // Estate
		/// <summary>
		/// Backs VersionCode and is filled from, and written to, the vc column.
		/// </summary>
		private int  versionCode; // vc

		#endregion

		#region 属性声明
		/// <summary>
		/// The setter stores whatever it is given; null, empty or duplicate keys are not checked
		/// here.
		/// </summary>
		public string POID
		{
			get { return poid; }
			set { poid = value; }
		}

		public string USID
		{
			get { return usid; }
			set { usid = value; }
		}

		public int UID
		{
			get { return uid; }
			set { uid = value; }
		}

		public string PosCode
		{
			get { return posCode; }
			set { posCode = value; }
		}

		public string PoAsName
		{
			get { return poAsName; }
			set { poAsName = value; }
		}

		public string KID
		{
			get { return kid; }
			set { kid = value; }
		}

		public int MinHH
		{
			get { return minHH; }
			set { minHH = value; }
		}

		public int MaxHH
		{
			get { return maxHH; }
			set { maxHH = value; }
		}

		public string RateID
		{
			get { return rateId; }
			set { rateId = value; }
		}

		public decimal FeeRate
		{
			get { return feeRate; }
			set { feeRate = value; }
		}

		public decimal MinFee
		{
			get { return minFee; }
			set { minFee = value; }
		}

		public decimal MaxFee
		{
			get { return maxFee; }
			set { maxFee = value; }
		}

		public int KeepDigital
		{
			get { return keepDigital; }
			set { keepDigital = value; }
		}

		public int TN
		{
			get { return tn; }
			set { tn = value; }
		}

		public decimal MinAmt
		{
			get { return minAmt; }
			set { minAmt = value; }
		}

		public decimal MaxAmt
		{
			get { return maxAmt; }
			set { maxAmt = value; }
		}

		public int SpaceMin
		{
			get { return spaceMin; }
			set { spaceMin = value; }
		}

		public System.DateTime UseDate
		{
			get { return useDate; }
			set { useDate = value; }
		}

		public int PoState
		{
			get { return poState; }
			set { poState = value; }
		}

		public System.DateTime CreateDate
		{
			get { return createDate; }
			set { createDate = value; }
		}

		public System.DateTime LastUpdate
		{
			get { return lastUpdate; }
			set { lastUpdate = value; }
		}

		public string Notes
		{
			get { return notes; }
			set { notes = value; }
		}

		public int Estate
		{
			get { return estate; }
			set { estate = value; }
		}

		public int VersionCode
		{
			get { return versionCode; }
			set { versionCode = value; }
		}

		#endregion
		#region 函数

		/// <summary>
		/// Returns the same literal as TableDataField.CurrentTableName; the two must agree.
		/// </summary>
		public override string GetTableName()
		{
			return "kd003";
		}
		/// <summary>
		/// Reads each column by name, so the reader must expose all 24 names, in any order. A NULL
		/// becomes "" for text, 0 for int, 0m for decimal and 1900-01-01 for dates. Non-NULL values
		/// are unboxed with direct casts, so the provider type must match exactly. For example, a
		/// UID returned as Int64 or a fee returned as double throws InvalidCastException instead of
		/// converting.
		/// </summary>
		public override void SetValue(IDataReader dr)
		{
					// After loading, a NULL and a real "" (or 0) cannot be told apart, and
					// GetFieldsValue later sends the substituted value rather than NULL.
					POID = dr["POID"] == DBNull.Value ? string.Empty : (string)dr["POID"];
					USID = dr["USID"] == DBNull.Value ? string.Empty : (string)dr["USID"];
					UID = dr["UID"] == DBNull.Value ? 0 : (int)dr["UID"];
					PosCode = dr["PosCode"] == DBNull.Value ? string.Empty : (string)dr["PosCode"];
					PoAsName = dr["PoAsName"] == DBNull.Value ? string.Empty : (string)dr["PoAsName"];
					KID = dr["KID"] == DBNull.Value ? string.Empty : (string)dr["KID"];
					MinHH = dr["MinHH"] == DBNull.Value ? 0 : (int)dr["MinHH"];
					MaxHH = dr["MaxHH"] == DBNull.Value ? 0 : (int)dr["MaxHH"];
					RateID = dr["RateID"] == DBNull.Value ? string.Empty : (string)dr["RateID"];
					FeeRate = dr["FeeRate"] == DBNull.Value ? 0m : (decimal)dr["FeeRate"];
					MinFee = dr["MinFee"] == DBNull.Value ? 0m : (decimal)dr["MinFee"];
					MaxFee = dr["MaxFee"] == DBNull.Value ? 0m : (decimal)dr["MaxFee"];
					KeepDigital = dr["KeepDigital"] == DBNull.Value ? 0 : (int)dr["KeepDigital"];
					TN = dr["TN"] == DBNull.Value ? 0 : (int)dr["TN"];
					MinAmt = dr["MinAmt"] == DBNull.Value ? 0m : (decimal)dr["MinAmt"];
					MaxAmt = dr["MaxAmt"] == DBNull.Value ? 0m : (decimal)dr["MaxAmt"];
					SpaceMin = dr["SpaceMin"] == DBNull.Value ? 0 : (int)dr["SpaceMin"];
					// Convert.ToDateTime parses the literal with the current culture each time a
					// date column is NULL; the result is midnight on 1 January 1900.
					UseDate = dr["UseDate"] == DBNull.Value ? Convert.ToDateTime("1900-1-1") : (System.DateTime)dr["UseDate"];
					PoState = dr["PoState"] == DBNull.Value ? 0 : (int)dr["PoState"];
					CreateDate = dr["CreateDate"] == DBNull.Value ? Convert.ToDateTime("1900-1-1") : (System.DateTime)dr["CreateDate"];
					LastUpdate = dr["LastUpdate"] == DBNull.Value ? Convert.ToDateTime("1900-1-1") : (System.DateTime)dr["LastUpdate"];
					Notes = dr["Notes"] == DBNull.Value ? string.Empty : (string)dr["Notes"];
					Estate = dr["Estate"] == DBNull.Value ? 0 : (int)dr["Estate"];
					VersionCode = dr["vc"] == DBNull.Value ? 0 : (int)dr["vc"];
		}
		/// <summary>
		/// Must mirror the IDataReader overload line for line; a column changed in one and not the
		/// other loads differently depending on the source. The DataRow indexer throws
		/// ArgumentException when the table has no column of the given name.
		/// </summary>
		public override void SetValue(DataRow dr)
		{
					POID = dr["POID"] == DBNull.Value ? string.Empty : (string)dr["POID"];
					USID = dr["USID"] == DBNull.Value ? string.Empty : (string)dr["USID"];
					UID = dr["UID"] == DBNull.Value ? 0 : (int)dr["UID"];
					PosCode = dr["PosCode"] == DBNull.Value ? string.Empty : (string)dr["PosCode"];
					PoAsName = dr["PoAsName"] == DBNull.Value ? string.Empty : (string)dr["PoAsName"];
					KID = dr["KID"] == DBNull.Value ? string.Empty : (string)dr["KID"];
					MinHH = dr["MinHH"] == DBNull.Value ? 0 : (int)dr["MinHH"];
					MaxHH = dr["MaxHH"] == DBNull.Value ? 0 : (int)dr["MaxHH"];
					RateID = dr["RateID"] == DBNull.Value ? string.Empty : (string)dr["RateID"];
					FeeRate = dr["FeeRate"] == DBNull.Value ? 0m : (decimal)dr["FeeRate"];
					MinFee = dr["MinFee"] == DBNull.Value ? 0m : (decimal)dr["MinFee"];
					MaxFee = dr["MaxFee"] == DBNull.Value ? 0m : (decimal)dr["MaxFee"];
					KeepDigital = dr["KeepDigital"] == DBNull.Value ? 0 : (int)dr["KeepDigital"];
					TN = dr["TN"] == DBNull.Value ? 0 : (int)dr["TN"];
					MinAmt = dr["MinAmt"] == DBNull.Value ? 0m : (decimal)dr["MinAmt"];
					MaxAmt = dr["MaxAmt"] == DBNull.Value ? 0m : (decimal)dr["MaxAmt"];
					SpaceMin = dr["SpaceMin"] == DBNull.Value ? 0 : (int)dr["SpaceMin"];
					UseDate = dr["UseDate"] == DBNull.Value ? Convert.ToDateTime("1900-1-1") : (System.DateTime)dr["UseDate"];
					PoState = dr["PoState"] == DBNull.Value ? 0 : (int)dr["PoState"];
					CreateDate = dr["CreateDate"] == DBNull.Value ? Convert.ToDateTime("1900-1-1") : (System.DateTime)dr["CreateDate"];
					LastUpdate = dr["LastUpdate"] == DBNull.Value ? Convert.ToDateTime("1900-1-1") : (System.DateTime)dr["LastUpdate"];
					Notes = dr["Notes"] == DBNull.Value ? string.Empty : (string)dr["Notes"];
					Estate = dr["Estate"] == DBNull.Value ? 0 : (int)dr["Estate"];
					VersionCode = dr["vc"] == DBNull.Value ? 0 : (int)dr["vc"];
		}
		/// <summary>
		/// Single-column key, consistent with IsCompositePrimaryKey returning false.
		/// </summary>
		public override DataField GetPrimaryKeyField()
		{
			return PosTerminal.TableDataField.POID;
		}
		/// <summary>
		/// Lists the 24 columns in declaration order, and GetFieldsValue uses the same order. A new
		/// column must be added to both lists, to TableDataField, to both SetValue overloads and to
		/// ToXML.
		/// </summary>
		public override List<DataField> GetFields()
		{
			return new List<DataField>()
			{
				TableDataField.POID,
				TableDataField.USID,
				TableDataField.UID,
				TableDataField.PosCode,
				TableDataField.PoAsName,
				TableDataField.KID,
				TableDataField.MinHH,
				TableDataField.MaxHH,
				TableDataField.RateID,
				TableDataField.FeeRate,
				TableDataField.MinFee,
				TableDataField.MaxFee,
				TableDataField.KeepDigital,
				TableDataField.TN,
				TableDataField.MinAmt,
				TableDataField.MaxAmt,
				TableDataField.SpaceMin,
				TableDataField.UseDate,
				TableDataField.PoState,
				TableDataField.CreateDate,
				TableDataField.LastUpdate,
				TableDataField.Notes,
				TableDataField.Estate,
				TableDataField.vc,
			};
		}
		/// <summary>
		/// Value types are boxed when the list is built, so it is a snapshot; later property
		/// changes do not alter it. String values can be null on an object that was never loaded
		/// through SetValue.
		/// </summary>
		public override List<DataFieldValue> GetFieldsValue()
		{
			return new List<DataFieldValue>()
			{
				new DataFieldValue(TableDataField.POID,this.POID),
				new DataFieldValue(TableDataField.USID,this.USID),
				new DataFieldValue(TableDataField.UID,this.UID),
				new DataFieldValue(TableDataField.PosCode,this.PosCode),
				new DataFieldValue(TableDataField.PoAsName,this.PoAsName),
				new DataFieldValue(TableDataField.KID,this.KID),
				new DataFieldValue(TableDataField.MinHH,this.MinHH),
				new DataFieldValue(TableDataField.MaxHH,this.MaxHH),
				new DataFieldValue(TableDataField.RateID,this.RateID),
				new DataFieldValue(TableDataField.FeeRate,this.FeeRate),
				new DataFieldValue(TableDataField.MinFee,this.MinFee),
				new DataFieldValue(TableDataField.MaxFee,this.MaxFee),
				new DataFieldValue(TableDataField.KeepDigital,this.KeepDigital),
				new DataFieldValue(TableDataField.TN,this.TN),
				new DataFieldValue(TableDataField.MinAmt,this.MinAmt),
				new DataFieldValue(TableDataField.MaxAmt,this.MaxAmt),
				new DataFieldValue(TableDataField.SpaceMin,this.SpaceMin),
				new DataFieldValue(TableDataField.UseDate,this.UseDate),
				new DataFieldValue(TableDataField.PoState,this.PoState),
				new DataFieldValue(TableDataField.CreateDate,this.CreateDate),
				new DataFieldValue(TableDataField.LastUpdate,this.LastUpdate),
				new DataFieldValue(TableDataField.Notes,this.Notes),
				new DataFieldValue(TableDataField.Estate,this.Estate),
				new DataFieldValue(TableDataField.vc,this.VersionCode),
			};
		}
		/// <summary>
		/// Must stay false while GetPrimaryKeyField names a single column.
		/// </summary>
		public override bool IsCompositePrimaryKey()
		{
			return false;
		}

		/// <summary>
		/// Returns POID, or "" when it is null (a new record) or was NULL in the row.
		/// </summary>
		public override string ToString()
		{
			return POID ?? string.Empty;
		}
		/// <summary>
		/// Each element is written by string concatenation; text values are XML-escaped, others
		/// appear as their text form. Numbers and dates use the current culture. For example,
		/// FeeRate 0.6 becomes "0,6" under a comma-decimal culture, and the date layout follows
		/// that culture's default. A null string property produces an empty element.
		/// </summary>
		public string ToXML()
		{
			StringBuilder sb=new StringBuilder ();
				sb.AppendLine("<kd003>");
				// SecurityElement.Escape replaces <, >, &, " and ' with entities, so a Notes value
				// of "A&B <x>" is written as "A&amp;B &lt;x&gt;". Number and date elements are
				// concatenated without escaping.
				sb.AppendLine("<POID>"+System.Security.SecurityElement.Escape(POID)+"</POID>");
				sb.AppendLine("<USID>"+System.Security.SecurityElement.Escape(USID)+"</USID>");
				sb.AppendLine("<UID>"+UID+"</UID>");
				sb.AppendLine("<PosCode>"+System.Security.SecurityElement.Escape(PosCode)+"</PosCode>");
				sb.AppendLine("<PoAsName>"+System.Security.SecurityElement.Escape(PoAsName)+"</PoAsName>");
				sb.AppendLine("<KID>"+System.Security.SecurityElement.Escape(KID)+"</KID>");
				sb.AppendLine("<MinHH>"+MinHH+"</MinHH>");
				sb.AppendLine("<MaxHH>"+MaxHH+"</MaxHH>");
				sb.AppendLine("<RateID>"+System.Security.SecurityElement.Escape(RateID)+"</RateID>");
				sb.AppendLine("<FeeRate>"+FeeRate+"</FeeRate>");
				sb.AppendLine("<MinFee>"+MinFee+"</MinFee>");
				sb.AppendLine("<MaxFee>"+MaxFee+"</MaxFee>");
				sb.AppendLine("<KeepDigital>"+KeepDigital+"</KeepDigital>");
				sb.AppendLine("<TN>"+TN+"</TN>");
				sb.AppendLine("<MinAmt>"+MinAmt+"</MinAmt>");
				sb.AppendLine("<MaxAmt>"+MaxAmt+"</MaxAmt>");
				sb.AppendLine("<SpaceMin>"+SpaceMin+"</SpaceMin>");
				// Uses the default DateTime text form; under a US culture, a NULL-derived UseDate
				// appears as "1/1/1900 12:00:00 AM".
				sb.AppendLine("<UseDate>"+UseDate+"</UseDate>");
				sb.AppendLine("<PoState>"+PoState+"</PoState>");
				sb.AppendLine("<CreateDate>"+CreateDate+"</CreateDate>");
				sb.AppendLine("<LastUpdate>"+LastUpdate+"</LastUpdate>");
				sb.AppendLine("<Notes>"+System.Security.SecurityElement.Escape(Notes)+"</Notes>");
				sb.AppendLine("<Estate>"+Estate+"</Estate>");
				// The element is named after the column vc, not the VersionCode property.
				sb.AppendLine("<vc>"+VersionCode+"</vc>");
			// AppendLine ends every line, including this closing tag, with Environment.NewLine, so
			// the returned string ends with a line break.
			sb.AppendLine("</kd003>");
			return sb.ToString();
		} 
		#endregion
	}
}
