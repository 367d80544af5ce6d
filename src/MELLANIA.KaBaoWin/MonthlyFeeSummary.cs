/*
 * Maps one row of table kd005 to a serializable object that plugs into the TableMetadata base from
 * MELLANIA.Framework. Reading goes through either SetValue overload, which pulls each column by
 * name and replaces database NULL with a default: an empty string, 0, or 1900-01-01. Writing goes
 * the other way: GetFields lists one column descriptor per property, and GetFieldsValue pairs each
 * descriptor with the property's current value, both in the same column order. The nested
 * TableDataField class builds those descriptors, and ToXML renders the same values as one element
 * per column.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using MELLANIA.Framework;

namespace MELLANIA.KaBaoWin
{ 
    /// <summary>
    /// Formatters such as BinaryFormatter serialize the private backing fields below, so renaming
    /// one changes the serialized form.
    /// </summary>
    [Serializable]
    public class MonthlyFeeSummary:TableMetadata
    {
        /// <summary>
        /// Empty after loading a NULL KID, but null on a fresh instance, because SetValue is the
        /// only place a default is supplied.
        /// </summary>
        private string _KID;
        public string KID
        {
          get{ return _KID; }
          set{_KID=value;}
        }
        
        /// <summary>
        /// The single column GetPrimaryKeyField reports and the only value ToString shows.
        /// </summary>
        private int _YYYYMM;
        public int YYYYMM
        {
          get{ return _YYYYMM; }
          set{_YYYYMM=value;}
        }
        
        /// <summary>
        /// YYYY and MM are loaded and saved as separate columns; nothing in this class derives them
        /// from YYYYMM or checks that they agree with it.
        /// </summary>
        private int _YYYY;
        public int YYYY
        {
          get{ return _YYYY; }
          set{_YYYY=value;}
        }
        
        private int _MM;
        public int MM
        {
          get{ return _MM; }
          set{_MM=value;}
        }
        
        private string _CID;
        public string CID
        {
          get{ return _CID; }
          set{_CID=value;}
        }
        
        /// <summary>
        /// Date columns load NULL as 1900-01-01 at midnight, and GetFieldsValue hands that date
        /// back rather than DBNull, so a NULL that is read and then written out comes back as that
        /// date.
        /// </summary>
        private DateTime _LastPayDate;
        public DateTime LastPayDate
        {
          get{ return _LastPayDate; }
          set{_LastPayDate=value;}
        }
        
        /// <summary>
        /// AccSDate and AccEDate are independent; no code here requires the start to come before
        /// the end.
        /// </summary>
        private DateTime _AccSDate;
        public DateTime AccSDate
        {
          get{ return _AccSDate; }
          set{_AccSDate=value;}
        }
        
        private DateTime _AccEDate;
        public DateTime AccEDate
        {
          get{ return _AccEDate; }
          set{_AccEDate=value;}
        }
        
        /// <summary>
        /// Money fields are decimal and load NULL as 0, so after loading, a missing amount and a
        /// real zero look the same.
        /// </summary>
        private decimal _TotalAmt;
        public decimal TotalAmt
        {
          get{ return _TotalAmt; }
          set{_TotalAmt=value;}
        }
        
        private decimal _PayAmt;
        public decimal PayAmt
        {
          get{ return _PayAmt; }
          set{_PayAmt=value;}
        }
        
        private decimal _PosAmt;
        public decimal PosAmt
        {
          get{ return _PosAmt; }
          set{_PosAmt=value;}
        }
        
        private decimal _TotalPOSFee;
        public decimal TotalPOSFee
        {
          get{ return _TotalPOSFee; }
          set{_TotalPOSFee=value;}
        }
        
        /// <summary>
        /// FeeBaseCate is a plain int; this class gives its values no meaning and checks no range.
        /// </summary>
        private int _FeeBaseCate;
        public int FeeBaseCate
        {
          get{ return _FeeBaseCate; }
          set{_FeeBaseCate=value;}
        }
        
        private decimal _FeeBaseAmt;
        public decimal FeeBaseAmt
        {
          get{ return _FeeBaseAmt; }
          set{_FeeBaseAmt=value;}
        }
        
        private string _ComboID;
        public string ComboID
        {
          get{ return _ComboID; }
          set{_ComboID=value;}
        }
        
        private string _ComboName;
        public string ComboName
        {
          get{ return _ComboName; }
          set{_ComboName=value;}
        }
        
        /// <summary>
        /// Loaded and saved exactly as stored; no amount in this class is computed from the rate.
        /// </summary>
        private decimal _FeeRate;
        public decimal FeeRate
        {
          get{ return _FeeRate; }
          set{_FeeRate=value;}
        }
        
        private decimal _ChargeFee;
        public decimal ChargeFee
        {
          get{ return _ChargeFee; }
          set{_ChargeFee=value;}
        }
        
        private decimal _TotalProfit;
        public decimal TotalProfit
        {
          get{ return _TotalProfit; }
          set{_TotalProfit=value;}
        }
        
        private int _FeeCate;
        public int FeeCate
        {
          get{ return _FeeCate; }
          set{_FeeCate=value;}
        }
        
        private decimal _TakeCharge;
        public decimal TakeCharge
        {
          get{ return _TakeCharge; }
          set{_TakeCharge=value;}
        }
        
        private decimal _TakeTotalProfit;
        public decimal TakeTotalProfit
        {
          get{ return _TakeTotalProfit; }
          set{_TakeTotalProfit=value;}
        }
        
        /// <summary>
        /// An int rather than a bool, so any integer the column holds passes through unchanged;
        /// NULL loads as 0.
        /// </summary>
        private int _IsClearing;
        public int IsClearing
        {
          get{ return _IsClearing; }
          set{_IsClearing=value;}
        }
        
        /// <summary>
        /// Before any SetValue call, date fields hold DateTime.MinValue (0001-01-01), which differs
        /// from the 1900-01-01 that a loaded NULL produces.
        /// </summary>
        private DateTime _BuildDate;
        public DateTime BuildDate
        {
          get{ return _BuildDate; }
          set{_BuildDate=value;}
        }
        
        private DateTime _TakeDate;
        public DateTime TakeDate
        {
          get{ return _TakeDate; }
          set{_TakeDate=value;}
        }
        
        private int _Estate;
        public int Estate
        {
          get{ return _Estate; }
          set{_Estate=value;}
        }
        
        private int _vc;
        public int vc
        {
          get{ return _vc; }
          set{_vc=value;}
        }
        
        /// <summary>
        /// Same literal as TableDataField.CurrentTableName and the root element in ToXML; changing
        /// the table means changing all three.
        /// </summary>
        public override string GetTableName()
        {
            return "kd005";
        }
        /// <summary>
        /// Each column is read by name, so a result set missing any of these 27 columns makes the
        /// indexer throw. The casts are direct unboxing casts, so the provider's type must match
        /// exactly: an int column returned as a long or short, or a money column returned as a
        /// double, throws InvalidCastException instead of converting.
        /// </summary>
        public override void SetValue(System.Data.IDataReader dr)
        { 
            // The indexer is evaluated twice per column, once for the DBNull test and once for the
            // cast.
            KID = (dr["KID"]==System.DBNull.Value)?String.Empty:(string)dr["KID"];
            YYYYMM = (dr["YYYYMM"]==System.DBNull.Value)?0:(int)dr["YYYYMM"];
            YYYY = (dr["YYYY"]==System.DBNull.Value)?0:(int)dr["YYYY"];
            MM = (dr["MM"]==System.DBNull.Value)?0:(int)dr["MM"];
            CID = (dr["CID"]==System.DBNull.Value)?String.Empty:(string)dr["CID"];
            // Convert.ToDateTime parses the sentinel text again on every NULL it meets.
            LastPayDate = (dr["LastPayDate"]==System.DBNull.Value)?Convert.ToDateTime("1900-1-1"):(System.DateTime)dr["LastPayDate"];
            AccSDate = (dr["AccSDate"]==System.DBNull.Value)?Convert.ToDateTime("1900-1-1"):(System.DateTime)dr["AccSDate"];
            AccEDate = (dr["AccEDate"]==System.DBNull.Value)?Convert.ToDateTime("1900-1-1"):(System.DateTime)dr["AccEDate"];
            // The literal 0 converts implicitly to decimal in the conditional, so a NULL amount
            // becomes 0m.
            TotalAmt = (dr["TotalAmt"]==System.DBNull.Value)?0:(decimal)dr["TotalAmt"];
            PayAmt = (dr["PayAmt"]==System.DBNull.Value)?0:(decimal)dr["PayAmt"];
            PosAmt = (dr["PosAmt"]==System.DBNull.Value)?0:(decimal)dr["PosAmt"];
            TotalPOSFee = (dr["TotalPOSFee"]==System.DBNull.Value)?0:(decimal)dr["TotalPOSFee"];
            FeeBaseCate = (dr["FeeBaseCate"]==System.DBNull.Value)?0:(int)dr["FeeBaseCate"];
            FeeBaseAmt = (dr["FeeBaseAmt"]==System.DBNull.Value)?0:(decimal)dr["FeeBaseAmt"];
            ComboID = (dr["ComboID"]==System.DBNull.Value)?String.Empty:(string)dr["ComboID"];
            ComboName = (dr["ComboName"]==System.DBNull.Value)?String.Empty:(string)dr["ComboName"];
            FeeRate = (dr["FeeRate"]==System.DBNull.Value)?0:(decimal)dr["FeeRate"];
            ChargeFee = (dr["ChargeFee"]==System.DBNull.Value)?0:(decimal)dr["ChargeFee"];
            TotalProfit = (dr["TotalProfit"]==System.DBNull.Value)?0:(decimal)dr["TotalProfit"];
            FeeCate = (dr["FeeCate"]==System.DBNull.Value)?0:(int)dr["FeeCate"];
            TakeCharge = (dr["TakeCharge"]==System.DBNull.Value)?0:(decimal)dr["TakeCharge"];
            TakeTotalProfit = (dr["TakeTotalProfit"]==System.DBNull.Value)?0:(decimal)dr["TakeTotalProfit"];
            IsClearing = (dr["IsClearing"]==System.DBNull.Value)?0:(int)dr["IsClearing"];
            BuildDate = (dr["BuildDate"]==System.DBNull.Value)?Convert.ToDateTime("1900-1-1"):(System.DateTime)dr["BuildDate"];
            TakeDate = (dr["TakeDate"]==System.DBNull.Value)?Convert.ToDateTime("1900-1-1"):(System.DateTime)dr["TakeDate"];
            Estate = (dr["Estate"]==System.DBNull.Value)?0:(int)dr["Estate"];
            vc = (dr["vc"]==System.DBNull.Value)?0:(int)dr["vc"];
        }
        /// <summary>
        /// Mirrors the IDataReader overload column for column and must stay in step with it. A
        /// DataRow holds NULL as DBNull.Value, so the same test applies. An unknown column name
        /// makes the DataRow indexer throw ArgumentException, and the exact-type casts must match
        /// each DataColumn's type.
        /// </summary>
        public override void SetValue(DataRow dr)
        {
            KID = (dr["KID"]==System.DBNull.Value)?String.Empty:(string)dr["KID"];
            YYYYMM = (dr["YYYYMM"]==System.DBNull.Value)?0:(int)dr["YYYYMM"];
            YYYY = (dr["YYYY"]==System.DBNull.Value)?0:(int)dr["YYYY"];
            MM = (dr["MM"]==System.DBNull.Value)?0:(int)dr["MM"];
            CID = (dr["CID"]==System.DBNull.Value)?String.Empty:(string)dr["CID"];
            LastPayDate = (dr["LastPayDate"]==System.DBNull.Value)?Convert.ToDateTime("1900-1-1"):(System.DateTime)dr["LastPayDate"];
            AccSDate = (dr["AccSDate"]==System.DBNull.Value)?Convert.ToDateTime("1900-1-1"):(System.DateTime)dr["AccSDate"];
            AccEDate = (dr["AccEDate"]==System.DBNull.Value)?Convert.ToDateTime("1900-1-1"):(System.DateTime)dr["AccEDate"];
            TotalAmt = (dr["TotalAmt"]==System.DBNull.Value)?0:(decimal)dr["TotalAmt"];
            PayAmt = (dr["PayAmt"]==System.DBNull.Value)?0:(decimal)dr["PayAmt"];
            PosAmt = (dr["PosAmt"]==System.DBNull.Value)?0:(decimal)dr["PosAmt"];
            TotalPOSFee = (dr["TotalPOSFee"]==System.DBNull.Value)?0:(decimal)dr["TotalPOSFee"];
            FeeBaseCate = (dr["FeeBaseCate"]==System.DBNull.Value)?0:(int)dr["FeeBaseCate"];
            FeeBaseAmt = (dr["FeeBaseAmt"]==System.DBNull.Value)?0:(decimal)dr["FeeBaseAmt"];
            ComboID = (dr["ComboID"]==System.DBNull.Value)?String.Empty:(string)dr["ComboID"];
            ComboName = (dr["ComboName"]==System.DBNull.Value)?String.Empty:(string)dr["ComboName"];
            FeeRate = (dr["FeeRate"]==System.DBNull.Value)?0:(decimal)dr["FeeRate"];
            ChargeFee = (dr["ChargeFee"]==System.DBNull.Value)?0:(decimal)dr["ChargeFee"];
            TotalProfit = (dr["TotalProfit"]==System.DBNull.Value)?0:(decimal)dr["TotalProfit"];
            FeeCate = (dr["FeeCate"]==System.DBNull.Value)?0:(int)dr["FeeCate"];
            TakeCharge = (dr["TakeCharge"]==System.DBNull.Value)?0:(decimal)dr["TakeCharge"];
            TakeTotalProfit = (dr["TakeTotalProfit"]==System.DBNull.Value)?0:(decimal)dr["TakeTotalProfit"];
            IsClearing = (dr["IsClearing"]==System.DBNull.Value)?0:(int)dr["IsClearing"];
            BuildDate = (dr["BuildDate"]==System.DBNull.Value)?Convert.ToDateTime("1900-1-1"):(System.DateTime)dr["BuildDate"];
            TakeDate = (dr["TakeDate"]==System.DBNull.Value)?Convert.ToDateTime("1900-1-1"):(System.DateTime)dr["TakeDate"];
            Estate = (dr["Estate"]==System.DBNull.Value)?0:(int)dr["Estate"];
            // vc is the last column read here; both SetValue overloads, both field lists and ToXML
            // end with it, which keeps the sequences aligned.
            vc = (dr["vc"]==System.DBNull.Value)?0:(int)dr["vc"];
        }
        /// <summary>
        /// Reports only the YYYYMM descriptor, even though IsCompositePrimaryKey returns true; KID
        /// is the other column whose descriptor is built with the fourth argument set to true.
        /// </summary>
        public override DataField GetPrimaryKeyField()
        {
            return TableDataField.YYYYMM;
        }
        /// <summary>
        /// Lists the 27 descriptors in the order SetValue reads them and GetFieldsValue pairs them.
        /// Each entry calls a TableDataField getter that builds a new DataField, so two calls
        /// return distinct instances.
        /// </summary>
        public override List<DataField> GetFields()
        {
            return new List<DataField> {
                TableDataField.KID,          
                TableDataField.YYYYMM,          
                TableDataField.YYYY,          
                TableDataField.MM,          
                TableDataField.CID,          
                TableDataField.LastPayDate,          
                TableDataField.AccSDate,          
                TableDataField.AccEDate,          
                TableDataField.TotalAmt,          
                TableDataField.PayAmt,          
                TableDataField.PosAmt,          
                TableDataField.TotalPOSFee,          
                TableDataField.FeeBaseCate,          
                TableDataField.FeeBaseAmt,          
                TableDataField.ComboID,          
                TableDataField.ComboName,          
                TableDataField.FeeRate,          
                TableDataField.ChargeFee,          
                TableDataField.TotalProfit,          
                TableDataField.FeeCate,          
                TableDataField.TakeCharge,          
                TableDataField.TakeTotalProfit,          
                TableDataField.IsClearing,          
                TableDataField.BuildDate,          
                TableDataField.TakeDate,          
                TableDataField.Estate,          
                TableDataField.vc
            };
        }
        /// <summary>
        /// Captures the property values at call time and boxes them into DataFieldValue pairs. On
        /// an instance that was never loaded, string properties give null and dates give
        /// DateTime.MinValue, not the empty string and 1900-01-01 that loading a NULL produces.
        /// </summary>
        public override List<DataFieldValue> GetFieldsValue()
        {
            return new List<DataFieldValue> {
                new DataFieldValue(TableDataField.KID, this.KID),
                new DataFieldValue(TableDataField.YYYYMM, this.YYYYMM),
                new DataFieldValue(TableDataField.YYYY, this.YYYY),
                new DataFieldValue(TableDataField.MM, this.MM),
                new DataFieldValue(TableDataField.CID, this.CID),
                new DataFieldValue(TableDataField.LastPayDate, this.LastPayDate),
                new DataFieldValue(TableDataField.AccSDate, this.AccSDate),
                new DataFieldValue(TableDataField.AccEDate, this.AccEDate),
                new DataFieldValue(TableDataField.TotalAmt, this.TotalAmt),
                new DataFieldValue(TableDataField.PayAmt, this.PayAmt),
                new DataFieldValue(TableDataField.PosAmt, this.PosAmt),
                new DataFieldValue(TableDataField.TotalPOSFee, this.TotalPOSFee),
                new DataFieldValue(TableDataField.FeeBaseCate, this.FeeBaseCate),
                new DataFieldValue(TableDataField.FeeBaseAmt, this.FeeBaseAmt),
                new DataFieldValue(TableDataField.ComboID, this.ComboID),
                new DataFieldValue(TableDataField.ComboName, this.ComboName),
                new DataFieldValue(TableDataField.FeeRate, this.FeeRate),
                new DataFieldValue(TableDataField.ChargeFee, this.ChargeFee),
                new DataFieldValue(TableDataField.TotalProfit, this.TotalProfit),
                new DataFieldValue(TableDataField.FeeCate, this.FeeCate),
                new DataFieldValue(TableDataField.TakeCharge, this.TakeCharge),
                new DataFieldValue(TableDataField.TakeTotalProfit, this.TakeTotalProfit),
                new DataFieldValue(TableDataField.IsClearing, this.IsClearing),
                new DataFieldValue(TableDataField.BuildDate, this.BuildDate),
                new DataFieldValue(TableDataField.TakeDate, this.TakeDate),
                new DataFieldValue(TableDataField.Estate, this.Estate),
                new DataFieldValue(TableDataField.vc, this.vc)
            };
        }
        /// <summary>
        /// Answered independently of GetPrimaryKeyField, which still returns a single field.
        /// </summary>
        public override bool IsCompositePrimaryKey()
        {
            return true;
        }
        /// <summary>
        /// Shows only YYYYMM, so rows with the same month key but different KID print identically.
        /// </summary>
        public override string ToString()
        {
            return this.YYYYMM.ToString();
        }
        /// <summary>
        /// Builds the XML by string concatenation, one element per line. Only the four string
        /// columns go through SecurityElement.Escape, which replaces markup characters such as &lt;
        /// and &amp;. Escape returns null for a null string, and concatenating null adds nothing,
        /// so an unloaded KID yields an empty KID element.
        /// </summary>
        public string ToXML()
        {
            // Values are concatenated with their default ToString, text values XML-escaped. Dates
            // and decimals therefore follow the current culture, for example a comma decimal
            // separator under some cultures.
            StringBuilder sb=new StringBuilder();
            // The root element reuses the table name.
            sb.AppendLine("<kd005>");
            sb.AppendLine("<KID>"+System.Security.SecurityElement.Escape(this.KID)+"</KID>");
            sb.AppendLine("<YYYYMM>"+this.YYYYMM+"</YYYYMM>");
            sb.AppendLine("<YYYY>"+this.YYYY+"</YYYY>");
            sb.AppendLine("<MM>"+this.MM+"</MM>");
            sb.AppendLine("<CID>"+System.Security.SecurityElement.Escape(this.CID)+"</CID>");
            // DateTime's default ToString includes the time, so a NULL-loaded date renders as
            // 1900-01-01 with a midnight time.
            sb.AppendLine("<LastPayDate>"+this.LastPayDate+"</LastPayDate>");
            sb.AppendLine("<AccSDate>"+this.AccSDate+"</AccSDate>");
            sb.AppendLine("<AccEDate>"+this.AccEDate+"</AccEDate>");
            // Decimals keep the scale they were loaded with, so the text may show trailing zeros.
            sb.AppendLine("<TotalAmt>"+this.TotalAmt+"</TotalAmt>");
            sb.AppendLine("<PayAmt>"+this.PayAmt+"</PayAmt>");
            sb.AppendLine("<PosAmt>"+this.PosAmt+"</PosAmt>");
            sb.AppendLine("<TotalPOSFee>"+this.TotalPOSFee+"</TotalPOSFee>");
            sb.AppendLine("<FeeBaseCate>"+this.FeeBaseCate+"</FeeBaseCate>");
            sb.AppendLine("<FeeBaseAmt>"+this.FeeBaseAmt+"</FeeBaseAmt>");
            sb.AppendLine("<ComboID>"+System.Security.SecurityElement.Escape(this.ComboID)+"</ComboID>");
            sb.AppendLine("<ComboName>"+System.Security.SecurityElement.Escape(this.ComboName)+"</ComboName>");
            sb.AppendLine("<FeeRate>"+this.FeeRate+"</FeeRate>");
            sb.AppendLine("<ChargeFee>"+this.ChargeFee+"</ChargeFee>");
            sb.AppendLine("<TotalProfit>"+this.TotalProfit+"</TotalProfit>");
            sb.AppendLine("<FeeCate>"+this.FeeCate+"</FeeCate>");
            sb.AppendLine("<TakeCharge>"+this.TakeCharge+"</TakeCharge>");
            sb.AppendLine("<TakeTotalProfit>"+this.TakeTotalProfit+"</TakeTotalProfit>");
            sb.AppendLine("<IsClearing>"+this.IsClearing+"</IsClearing>");
            sb.AppendLine("<BuildDate>"+this.BuildDate+"</BuildDate>");
            sb.AppendLine("<TakeDate>"+this.TakeDate+"</TakeDate>");
            sb.AppendLine("<Estate>"+this.Estate+"</Estate>");
            sb.AppendLine("<vc>"+this.vc+"</vc>");
            // AppendLine also adds a newline after the closing tag, so the returned string ends
            // with one.
            sb.AppendLine("</kd005>");
            return sb.ToString();
        }
        /// <summary>
        /// Column descriptors for kd005. Each getter returns a newly constructed DataField holding
        /// the table name, the column name, a DbType that matches the cast in SetValue, and a flag
        /// that is true only for KID and YYYYMM. Changing a DbType here without changing the
        /// matching cast and property type leaves them inconsistent.
        /// </summary>
        public static class TableDataField
        {
            /// <summary>
            /// Read by every getter below instead of repeating the literal.
            /// </summary>
            public static string CurrentTableName
            {
                get
                {
                    return "kd005";
                }
            }
            /// <summary>
            /// One of the two descriptors built with the flag set to true.
            /// </summary>
            public static DataField KID
            {
                get
                {
                    return new DataField(CurrentTableName, "KID", DbType.String, true);
                }


            }
            /// <summary>
            /// The other flagged column, and the one GetPrimaryKeyField returns.
            /// </summary>
            public static DataField YYYYMM
            {
                get
                {
                    return new DataField(CurrentTableName, "YYYYMM", DbType.Int32, true);
                }


            }
            public static DataField YYYY
            {
                get
                {
                    return new DataField(CurrentTableName, "YYYY", DbType.Int32, false);
                }


            }
            public static DataField MM
            {
                get
                {
                    return new DataField(CurrentTableName, "MM", DbType.Int32, false);
                }


            }
            public static DataField CID
            {
                get
                {
                    return new DataField(CurrentTableName, "CID", DbType.String, false);
                }


            }
            /// <summary>
            /// DateTime descriptors pair with the 1900-01-01 NULL default in both SetValue
            /// overloads.
            /// </summary>
            public static DataField LastPayDate
            {
                get
                {
                    return new DataField(CurrentTableName, "LastPayDate", DbType.DateTime, false);
                }


            }
            public static DataField AccSDate
            {
                get
                {
                    return new DataField(CurrentTableName, "AccSDate", DbType.DateTime, false);
                }


            }
            public static DataField AccEDate
            {
                get
                {
                    return new DataField(CurrentTableName, "AccEDate", DbType.DateTime, false);
                }


            }
            /// <summary>
            /// Decimal descriptors match the decimal unboxing casts in SetValue and the decimal
            /// properties.
            /// </summary>
            public static DataField TotalAmt
            {
                get
                {
                    return new DataField(CurrentTableName, "TotalAmt", DbType.Decimal, false);
                }


            }
            public static DataField PayAmt
            {
                get
                {
                    return new DataField(CurrentTableName, "PayAmt", DbType.Decimal, false);
                }


            }
            public static DataField PosAmt
            {
                get
                {
                    return new DataField(CurrentTableName, "PosAmt", DbType.Decimal, false);
                }


            }
            public static DataField TotalPOSFee
            {
                get
                {
                    return new DataField(CurrentTableName, "TotalPOSFee", DbType.Decimal, false);
                }


            }
            public static DataField FeeBaseCate
            {
                get
                {
                    return new DataField(CurrentTableName, "FeeBaseCate", DbType.Int32, false);
                }


            }
            public static DataField FeeBaseAmt
            {
                get
                {
                    return new DataField(CurrentTableName, "FeeBaseAmt", DbType.Decimal, false);
                }


            }
            /// <summary>
            /// ComboID and ComboName are String descriptors; SetValue maps NULL in either to an
            /// empty string.
            /// </summary>
            public static DataField ComboID
            {
                get
                {
                    return new DataField(CurrentTableName, "ComboID", DbType.String, false);
                }


            }
            public static DataField ComboName
            {
                get
                {
                    return new DataField(CurrentTableName, "ComboName", DbType.String, false);
                }


            }
            public static DataField FeeRate
            {
                get
                {
                    return new DataField(CurrentTableName, "FeeRate", DbType.Decimal, false);
                }


            }
            public static DataField ChargeFee
            {
                get
                {
                    return new DataField(CurrentTableName, "ChargeFee", DbType.Decimal, false);
                }


            }
            public static DataField TotalProfit
            {
                get
                {
                    return new DataField(CurrentTableName, "TotalProfit", DbType.Decimal, false);
                }


            }
            /// <summary>
            /// Int32, kept separate from FeeBaseCate; both load NULL as 0.
            /// </summary>
            public static DataField FeeCate
            {
                get
                {
                    return new DataField(CurrentTableName, "FeeCate", DbType.Int32, false);
                }


            }
            public static DataField TakeCharge
            {
                get
                {
                    return new DataField(CurrentTableName, "TakeCharge", DbType.Decimal, false);
                }


            }
            public static DataField TakeTotalProfit
            {
                get
                {
                    return new DataField(CurrentTableName, "TakeTotalProfit", DbType.Decimal, false);
                }


            }
            /// <summary>
            /// Int32, matching the int property; no bool conversion happens anywhere in this class.
            /// </summary>
            public static DataField IsClearing
            {
                get
                {
                    return new DataField(CurrentTableName, "IsClearing", DbType.Int32, false);
                }


            }
            public static DataField BuildDate
            {
                get
                {
                    return new DataField(CurrentTableName, "BuildDate", DbType.DateTime, false);
                }


            }
            public static DataField TakeDate
            {
                get
                {
                    return new DataField(CurrentTableName, "TakeDate", DbType.DateTime, false);
                }


            }
            public static DataField Estate
            {
                get
                {
                    return new DataField(CurrentTableName, "Estate", DbType.Int32, false);
                }


            }
            /// <summary>
            /// Last descriptor; a new column has to be added to the properties, both field lists,
            /// both SetValue overloads and ToXML to keep the column sets aligned.
            /// </summary>
            public static DataField vc
            {
                get
                {
                    return new DataField(CurrentTableName, "vc", DbType.Int32, false);
                }


            }
        }
    }
} 
