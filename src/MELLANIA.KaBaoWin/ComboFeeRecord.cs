/*
 * Maps one row of the kd006 table to a combo fee record and back, by overriding the TableMetadata
 * members of MELLANIA.Framework. TableDataField builds the column descriptors that GetFields,
 * GetFieldsValue and GetPrimaryKeyField return. The two SetValue overloads fill the properties
 * from a reader or a DataRow, turning database nulls into empty strings or zeros. ToXML writes the
 * current property values as a flat XML fragment.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using MELLANIA.Framework;
namespace MELLANIA.KaBaoWin {
	[Serializable]
	public class ComboFeeRecord : TableMetadata
	{
		#region Table Field Structure
		/// <summary>
		/// Each getter builds a new DataField on every access. The fourth argument is true only for
		/// ComboID, the column that GetPrimaryKeyField returns.
		/// </summary>
		public static class TableDataField
		{
            /// <summary>
            /// The same table name is written as a literal in GetTableName and as the ToXML root
            /// element, so a rename here must be repeated there.
            /// </summary>
            public static string CurrentTableName { get { return "kd006"; } }
            public static DataField ComboID { get { return new DataField(CurrentTableName, "ComboID", DbType.String, true); } }
			public static DataField USID { get { return new DataField(CurrentTableName, "USID", DbType.String, false); } }
			public static DataField ComboName { get { return new DataField(CurrentTableName, "ComboName", DbType.String, false); } }
			public static DataField ComboLevel { get { return new DataField(CurrentTableName, "ComboLevel", DbType.Int32, false); } }
			public static DataField FeeRate { get { return new DataField(CurrentTableName, "FeeRate", DbType.Decimal, false); } }
			public static DataField IsActive { get { return new DataField(CurrentTableName, "IsActive", DbType.Int32, false); } }
			public static DataField vc { get { return new DataField(CurrentTableName, "vc", DbType.Int32, false); } }
		}
		#endregion

		#region Private Variable
		private string comboId;
		private string usId;
		private string comboName;
		private int comboLevel;
		private decimal feeRate;
		private int isActive;
		private int vcValue;
		#endregion

		#region Public Variable
        public string ComboID { get { return comboId; } set { comboId = value; } }
		public string USID { get { return usId; } set { usId = value; } }
		public string ComboName { get { return comboName; } set { comboName = value; } }
		public int ComboLevel { get { return comboLevel; } set { comboLevel = value; } }
		public decimal FeeRate { get { return feeRate; } set { feeRate = value; } }
		public int IsActive { get { return isActive; } set { isActive = value; } }
		public int vc { get { return vcValue; } set { vcValue = value; } }
		#endregion

		#region Override A Plugin
		public override string GetTableName()
		{
			return "kd006";
		}
		/// <summary>
		/// The casts unbox directly, so each column must arrive as exactly string, int or decimal.
		/// A ComboLevel read as a 64-bit integer, for example, throws InvalidCastException instead
		/// of converting. After loading, a stored NULL cannot be told apart from an empty string or
		/// a zero.
		/// </summary>
		public override void SetValue(IDataReader dr)
		{
            ComboID = (dr["ComboID"] == DBNull.Value) ? string.Empty : ((string)dr["ComboID"]);
			USID = (dr["USID"] == DBNull.Value) ? string.Empty : ((string)dr["USID"]);
			ComboName = (dr["ComboName"] == DBNull.Value) ? string.Empty : ((string)dr["ComboName"]);
			ComboLevel = (dr["ComboLevel"] == DBNull.Value) ? 0 : ((int)dr["ComboLevel"]);
			FeeRate = (dr["FeeRate"] == DBNull.Value) ? 0 : ((decimal)dr["FeeRate"]);
			IsActive = (dr["IsActive"] == DBNull.Value) ? 0 : ((int)dr["IsActive"]);
			vc = (dr["vc"] == DBNull.Value) ? 0 : ((int)dr["vc"]);
		}

        /// <summary>
        /// Uses the same column names, casts and null defaults as the reader overload, so a new
        /// column must be added to both.
        /// </summary>
        public override void SetValue(DataRow dr)
        {
            ComboID = (dr["ComboID"] == DBNull.Value) ? string.Empty : ((string)dr["ComboID"]);
            USID = (dr["USID"] == DBNull.Value) ? string.Empty : ((string)dr["USID"]);
            ComboName = (dr["ComboName"] == DBNull.Value) ? string.Empty : ((string)dr["ComboName"]);
            ComboLevel = (dr["ComboLevel"] == DBNull.Value) ? 0 : ((int)dr["ComboLevel"]);
            FeeRate = (dr["FeeRate"] == DBNull.Value) ? 0 : ((decimal)dr["FeeRate"]);
            IsActive = (dr["IsActive"] == DBNull.Value) ? 0 : ((int)dr["IsActive"]);
            vc = (dr["vc"] == DBNull.Value) ? 0 : ((int)dr["vc"]);
        }

		public override DataField GetPrimaryKeyField()
		{
			return TableDataField.ComboID;
		}
		
		
		/// <summary>
		/// Lists the same seven columns in the same order as GetFieldsValue. Adding a column means
		/// touching TableDataField, the fields, the properties, both SetValue overloads,
		/// GetFieldsValue and ToXML.
		/// </summary>
		public override List<DataField> GetFields()
		{
			return new List<DataField>() { TableDataField.ComboID,TableDataField.USID,TableDataField.ComboName,TableDataField.ComboLevel,TableDataField.FeeRate,TableDataField.IsActive,TableDataField.vc };
		}
		
		

		public override List<DataFieldValue> GetFieldsValue()
		{
            // Pairs each descriptor with the current property value. On a new instance that was
            // never loaded, the string values are still null and the numbers are 0.
            return new List<DataFieldValue>() { new DataFieldValue(TableDataField.ComboID, ComboID), new DataFieldValue(TableDataField.USID, USID), new DataFieldValue(TableDataField.ComboName, ComboName), new DataFieldValue(TableDataField.ComboLevel, ComboLevel), new DataFieldValue(TableDataField.FeeRate, FeeRate), new DataFieldValue(TableDataField.IsActive, IsActive), new DataFieldValue(TableDataField.vc, vc) };
		}

		public override bool IsCompositePrimaryKey()
		{
			return false;
		}
		/// <summary>
		/// If ComboID was never assigned, it is null and this call throws NullReferenceException.
		/// </summary>
		public override string ToString()
		{
            return ComboID.ToString();
		}

        /// <summary>
        /// Numbers are joined with the current culture's formatting, so a FeeRate of 1.25 is
        /// written as "1,25" under a culture that uses a decimal comma.
        /// </summary>
        public string ToXML()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<kd006>");
            // Text values are XML-escaped, so a name containing < or & stays well-formed.
            sb.AppendLine("<ComboID>" + System.Security.SecurityElement.Escape(ComboID) + "</ComboID>");
            sb.AppendLine("<USID>" + System.Security.SecurityElement.Escape(USID) + "</USID>");
            sb.AppendLine("<ComboName>" + System.Security.SecurityElement.Escape(ComboName) + "</ComboName>");
            sb.AppendLine("<ComboLevel>" + ComboLevel + "</ComboLevel>");
            sb.AppendLine("<FeeRate>" + FeeRate + "</FeeRate>");
            sb.AppendLine("<IsActive>" + IsActive + "</IsActive>");
            sb.AppendLine("<vc>" + vc + "</vc>");
            sb.AppendLine("</kd006>");
            return sb.ToString();
        }
        
		#endregion
	}
}
