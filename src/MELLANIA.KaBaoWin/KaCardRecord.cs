/*
 * Holds one row of the kd002 table as an object with a typed property for each column, and
 * converts it back into column data. Either SetValue overload fills the properties from a row,
 * replacing database NULLs with empty strings, zeros or the date 1900-01-01. GetFields and
 * GetFieldsValue give the TableMetadata base the same 36 columns in the same order, as DataField
 * descriptors and as descriptor-value pairs. The nested TableDataField class builds those
 * descriptors from a table name, column name and DbType. GetPrimaryKeyField and
 * IsCompositePrimaryKey name KID as the single key, and ToXML writes the current values as a flat
 * XML element tree.
 */
using System;
using System.Data;
using System.Collections.Generic;
using MELLANIA.Framework;

namespace MELLANIA.KaBaoWin
{
    /// <summary>
    /// Serializable lets the runtime formatters copy the object with every private field, since no
    /// member here customizes serialization.
    /// </summary>
    [Serializable]
    public class KaCardRecord : TableMetadata
    {
        /// <summary>
        /// Backing field for KID, the sole key column. SetValue stores string.Empty rather than
        /// null when the column is NULL, so only an object that was never loaded holds null here.
        /// </summary>
        private string kid;

        private string usid;

        private int uid;

        private string cid;

        private int kaCate;

        private int bankID;

        private string bankName;

        private string cardNO;

        private string kaAsName;

        /// <summary>
        /// Decimal fields hold 0M both on a newly constructed object and after a NULL column is
        /// loaded, so the two cases look the same.
        /// </summary>
        private decimal amt;

        private decimal initAmt;

        private decimal keepAmt;

        /// <summary>
        /// The column read for this field in SetValue and named in TableDataField has the same
        /// spelling as the property, so a rename has to touch all three places at once.
        /// </summary>
        private decimal currnetAmt;

        private decimal currentPeriodPayAmt;

        private int accDay;

        private int feeAccDay;

        private int payDay;

        private string bindMobile;

        private string eBankUserName;

        private string eBankPwd;

        private string transPwd;

        private string queryPwd;

        private decimal tempAmt;

        /// <summary>
        /// DateTime is a value type, so a NULL column cannot be held here. SetValue stores
        /// 1900-01-01 instead, while an object built with new and never loaded holds
        /// DateTime.MinValue.
        /// </summary>
        private DateTime tempAmtEndDate;

        private int isUDun;

        private DateTime receiveCardDate;

        private string serviceCombo;

        private int feeBaseCate;

        private decimal feeBaseAmt;

        private int feeCate;

        private string notes;

        private int kaState;

        private DateTime createDate;

        private DateTime updateDate;

        private int estate;

        /// <summary>
        /// Backing field for VersionCounter, whose database column is named vc. SetValue,
        /// TableDataField and ToXML all use vc.
        /// </summary>
        private int versionCounter;

        /// <summary>
        /// Every property below is a plain get/set over its field with no validation, so any value,
        /// including null for a string, is accepted and passed on by GetFieldsValue as assigned.
        /// </summary>
        public string KID
        {
            set { this.kid = value; }
            get { return this.kid; }
        }

        public string USID
        {
            set { this.usid = value; }
            get { return this.usid; }
        }

        public int UID
        {
            set { this.uid = value; }
            get { return this.uid; }
        }

        public string CID
        {
            set { this.cid = value; }
            get { return this.cid; }
        }

        public int KaCate
        {
            set { this.kaCate = value; }
            get { return this.kaCate; }
        }

        public int BankID
        {
            set { this.bankID = value; }
            get { return this.bankID; }
        }

        public string BankName
        {
            set { this.bankName = value; }
            get { return this.bankName; }
        }

        public string CardNO
        {
            set { this.cardNO = value; }
            get { return this.cardNO; }
        }

        public string KaAsName
        {
            set { this.kaAsName = value; }
            get { return this.kaAsName; }
        }

        public decimal Amt
        {
            set { this.amt = value; }
            get { return this.amt; }
        }

        public decimal InitAmt
        {
            set { this.initAmt = value; }
            get { return this.initAmt; }
        }

        public decimal KeepAmt
        {
            set { this.keepAmt = value; }
            get { return this.keepAmt; }
        }

        public decimal CurrnetAmt
        {
            set { this.currnetAmt = value; }
            get { return this.currnetAmt; }
        }

        public decimal CurrentPeriodPayAmt
        {
            set { this.currentPeriodPayAmt = value; }
            get { return this.currentPeriodPayAmt; }
        }

        public int AccDay
        {
            set { this.accDay = value; }
            get { return this.accDay; }
        }

        public int FeeAccDay
        {
            set { this.feeAccDay = value; }
            get { return this.feeAccDay; }
        }

        public int PayDay
        {
            set { this.payDay = value; }
            get { return this.payDay; }
        }

        public string BindMobile
        {
            set { this.bindMobile = value; }
            get { return this.bindMobile; }
        }

        public string EBankUserName
        {
            set { this.eBankUserName = value; }
            get { return this.eBankUserName; }
        }

        public string EBankPwd
        {
            set { this.eBankPwd = value; }
            get { return this.eBankPwd; }
        }

        public string TransPwd
        {
            set { this.transPwd = value; }
            get { return this.transPwd; }
        }

        public string QueryPwd
        {
            set { this.queryPwd = value; }
            get { return this.queryPwd; }
        }

        public decimal TempAmt
        {
            set { this.tempAmt = value; }
            get { return this.tempAmt; }
        }

        /// <summary>
        /// Two different "no date" values can appear here: DateTime.MinValue on an unloaded object,
        /// and 1900-01-01 after a NULL column was loaded.
        /// </summary>
        public DateTime TempAmtEndDate
        {
            set { this.tempAmtEndDate = value; }
            get { return this.tempAmtEndDate; }
        }

        public int IsUDun
        {
            set { this.isUDun = value; }
            get { return this.isUDun; }
        }

        public DateTime ReceiveCardDate
        {
            set { this.receiveCardDate = value; }
            get { return this.receiveCardDate; }
        }

        public string ServiceCombo
        {
            set { this.serviceCombo = value; }
            get { return this.serviceCombo; }
        }

        public int FeeBaseCate
        {
            set { this.feeBaseCate = value; }
            get { return this.feeBaseCate; }
        }

        public decimal FeeBaseAmt
        {
            set { this.feeBaseAmt = value; }
            get { return this.feeBaseAmt; }
        }

        public int FeeCate
        {
            set { this.feeCate = value; }
            get { return this.feeCate; }
        }

        public string Notes
        {
            set { this.notes = value; }
            get { return this.notes; }
        }

        public int KaState
        {
            set { this.kaState = value; }
            get { return this.kaState; }
        }

        public DateTime CreateDate
        {
            set { this.createDate = value; }
            get { return this.createDate; }
        }

        public DateTime UpdateDate
        {
            set { this.updateDate = value; }
            get { return this.updateDate; }
        }

        public int Estate
        {
            set { this.estate = value; }
            get { return this.estate; }
        }

        /// <summary>
        /// Holds the vc column. SetValue reads it from vc, and GetFieldsValue pairs it with the
        /// descriptor whose column name is vc.
        /// </summary>
        public int VersionCounter
        {
            set { this.versionCounter = value; }
            get { return this.versionCounter; }
        }

        /// <summary>
        /// Returns the same literal as TableDataField.CurrentTableName and the ToXML root element,
        /// so all three must change together if the table name changes.
        /// </summary>
        public override string GetTableName()
        {
            return "kd002";
        }

        /// <summary>
        /// Reads all 36 columns from the reader's current row, so the caller must already have
        /// called Read on the reader, and each column name must exist in the result set. A non-null
        /// value is unboxed with a direct cast, which needs the exact CLR type. For example, a UID
        /// value returned as a long throws InvalidCastException instead of being converted.
        /// </summary>
        public override void SetValue(IDataReader dr)
{
    #region 属性赋值代码

    // NULL becomes string.Empty, so after loading KID is never null and ToString returns the
    // stored key.
    this.KID = dr["KID"] == DBNull.Value ? string.Empty : (string)dr["KID"];

    this.USID = dr["USID"] == DBNull.Value ? string.Empty : (string)dr["USID"];

    // Integer columns fall back to 0, so after loading a NULL UID cannot be told apart from a
    // stored 0.
    this.UID = dr["UID"] == DBNull.Value ? 0 : (int)dr["UID"];

    this.CID = dr["CID"] == DBNull.Value ? string.Empty : (string)dr["CID"];

    this.KaCate = dr["KaCate"] == DBNull.Value ? 0 : (int)dr["KaCate"];

    this.BankID = dr["BankID"] == DBNull.Value ? 0 : (int)dr["BankID"];

    this.BankName = dr["BankName"] == DBNull.Value ? string.Empty : (string)dr["BankName"];

    this.CardNO = dr["CardNO"] == DBNull.Value ? string.Empty : (string)dr["CardNO"];

    this.KaAsName = dr["KaAsName"] == DBNull.Value ? string.Empty : (string)dr["KaAsName"];

    // Decimal columns fall back to 0M. For example, a NULL Amt and an Amt of 0.00 both load as 0.
    this.Amt = dr["Amt"] == DBNull.Value ? 0M : (decimal)dr["Amt"];

    this.InitAmt = dr["InitAmt"] == DBNull.Value ? 0M : (decimal)dr["InitAmt"];

    this.KeepAmt = dr["KeepAmt"] == DBNull.Value ? 0M : (decimal)dr["KeepAmt"];

    this.CurrnetAmt = dr["CurrnetAmt"] == DBNull.Value ? 0M : (decimal)dr["CurrnetAmt"];

    this.CurrentPeriodPayAmt = dr["CurrentPeriodPayAmt"] == DBNull.Value ? 0M : (decimal)dr["CurrentPeriodPayAmt"];

    this.AccDay = dr["AccDay"] == DBNull.Value ? 0 : (int)dr["AccDay"];

    this.FeeAccDay = dr["FeeAccDay"] == DBNull.Value ? 0 : (int)dr["FeeAccDay"];

    this.PayDay = dr["PayDay"] == DBNull.Value ? 0 : (int)dr["PayDay"];

    this.BindMobile = dr["BindMobile"] == DBNull.Value ? string.Empty : (string)dr["BindMobile"];

    this.EBankUserName = dr["EBankUserName"] == DBNull.Value ? string.Empty : (string)dr["EBankUserName"];

    this.EBankPwd = dr["EBankPwd"] == DBNull.Value ? string.Empty : (string)dr["EBankPwd"];

    this.TransPwd = dr["TransPwd"] == DBNull.Value ? string.Empty : (string)dr["TransPwd"];

    this.QueryPwd = dr["QueryPwd"] == DBNull.Value ? string.Empty : (string)dr["QueryPwd"];

    this.TempAmt = dr["TempAmt"] == DBNull.Value ? 0M : (decimal)dr["TempAmt"];

    // Date columns fall back to Convert.ToDateTime of the literal 1900-1-1, which is parsed again
    // on every NULL. GetFieldsValue later hands back that date, not DBNull.
    this.TempAmtEndDate = dr["TempAmtEndDate"] == DBNull.Value ? Convert.ToDateTime("1900-1-1") : (DateTime)dr["TempAmtEndDate"];

    this.IsUDun = dr["IsUDun"] == DBNull.Value ? 0 : (int)dr["IsUDun"];

    this.ReceiveCardDate = dr["ReceiveCardDate"] == DBNull.Value ? Convert.ToDateTime("1900-1-1") : (DateTime)dr["ReceiveCardDate"];

    this.ServiceCombo = dr["ServiceCombo"] == DBNull.Value ? string.Empty : (string)dr["ServiceCombo"];

    this.FeeBaseCate = dr["FeeBaseCate"] == DBNull.Value ? 0 : (int)dr["FeeBaseCate"];

    this.FeeBaseAmt = dr["FeeBaseAmt"] == DBNull.Value ? 0M : (decimal)dr["FeeBaseAmt"];

    this.FeeCate = dr["FeeCate"] == DBNull.Value ? 0 : (int)dr["FeeCate"];

    this.Notes = dr["Notes"] == DBNull.Value ? string.Empty : (string)dr["Notes"];

    this.KaState = dr["KaState"] == DBNull.Value ? 0 : (int)dr["KaState"];

    this.CreateDate = dr["CreateDate"] == DBNull.Value ? Convert.ToDateTime("1900-1-1") : (DateTime)dr["CreateDate"];

    this.UpdateDate = dr["UpdateDate"] == DBNull.Value ? Convert.ToDateTime("1900-1-1") : (DateTime)dr["UpdateDate"];

    this.Estate = dr["Estate"] == DBNull.Value ? 0 : (int)dr["Estate"];

    // The vc column fills VersionCounter, the one column whose name differs from its property
    // name.
    this.VersionCounter = dr["vc"] == DBNull.Value ? 0 : (int)dr["vc"];
    #endregion
}

        /// <summary>
        /// Same mapping and the same NULL fallbacks as the IDataReader overload, applied to a row
        /// already held in a DataTable, so any change to one overload has to be copied to the
        /// other. The DataRow string indexer throws ArgumentException when the table lacks one of
        /// the named columns.
        /// </summary>
        public override void SetValue(DataRow dr)
{
    #region 属性赋值代码

    // DataRow returns DBNull.Value for a NULL cell, so the same DBNull comparison works for every
    // column in this overload.
    this.KID = dr["KID"] == DBNull.Value ? string.Empty : (string)dr["KID"];

    this.USID = dr["USID"] == DBNull.Value ? string.Empty : (string)dr["USID"];

    this.UID = dr["UID"] == DBNull.Value ? 0 : (int)dr["UID"];

    this.CID = dr["CID"] == DBNull.Value ? string.Empty : (string)dr["CID"];

    this.KaCate = dr["KaCate"] == DBNull.Value ? 0 : (int)dr["KaCate"];

    this.BankID = dr["BankID"] == DBNull.Value ? 0 : (int)dr["BankID"];

    this.BankName = dr["BankName"] == DBNull.Value ? string.Empty : (string)dr["BankName"];

    this.CardNO = dr["CardNO"] == DBNull.Value ? string.Empty : (string)dr["CardNO"];

    this.KaAsName = dr["KaAsName"] == DBNull.Value ? string.Empty : (string)dr["KaAsName"];

    this.Amt = dr["Amt"] == DBNull.Value ? 0M : (decimal)dr["Amt"];

    this.InitAmt = dr["InitAmt"] == DBNull.Value ? 0M : (decimal)dr["InitAmt"];

    this.KeepAmt = dr["KeepAmt"] == DBNull.Value ? 0M : (decimal)dr["KeepAmt"];

    this.CurrnetAmt = dr["CurrnetAmt"] == DBNull.Value ? 0M : (decimal)dr["CurrnetAmt"];

    this.CurrentPeriodPayAmt = dr["CurrentPeriodPayAmt"] == DBNull.Value ? 0M : (decimal)dr["CurrentPeriodPayAmt"];

    this.AccDay = dr["AccDay"] == DBNull.Value ? 0 : (int)dr["AccDay"];

    this.FeeAccDay = dr["FeeAccDay"] == DBNull.Value ? 0 : (int)dr["FeeAccDay"];

    this.PayDay = dr["PayDay"] == DBNull.Value ? 0 : (int)dr["PayDay"];

    this.BindMobile = dr["BindMobile"] == DBNull.Value ? string.Empty : (string)dr["BindMobile"];

    this.EBankUserName = dr["EBankUserName"] == DBNull.Value ? string.Empty : (string)dr["EBankUserName"];

    this.EBankPwd = dr["EBankPwd"] == DBNull.Value ? string.Empty : (string)dr["EBankPwd"];

    this.TransPwd = dr["TransPwd"] == DBNull.Value ? string.Empty : (string)dr["TransPwd"];

    this.QueryPwd = dr["QueryPwd"] == DBNull.Value ? string.Empty : (string)dr["QueryPwd"];

    this.TempAmt = dr["TempAmt"] == DBNull.Value ? 0M : (decimal)dr["TempAmt"];

    // Gives the same 1900-01-01 fallback as the reader overload, so rows loaded either way compare
    // equal.
    this.TempAmtEndDate = dr["TempAmtEndDate"] == DBNull.Value ? Convert.ToDateTime("1900-1-1") : (DateTime)dr["TempAmtEndDate"];

    this.IsUDun = dr["IsUDun"] == DBNull.Value ? 0 : (int)dr["IsUDun"];

    this.ReceiveCardDate = dr["ReceiveCardDate"] == DBNull.Value ? Convert.ToDateTime("1900-1-1") : (DateTime)dr["ReceiveCardDate"];

    this.ServiceCombo = dr["ServiceCombo"] == DBNull.Value ? string.Empty : (string)dr["ServiceCombo"];

    this.FeeBaseCate = dr["FeeBaseCate"] == DBNull.Value ? 0 : (int)dr["FeeBaseCate"];

    this.FeeBaseAmt = dr["FeeBaseAmt"] == DBNull.Value ? 0M : (decimal)dr["FeeBaseAmt"];

    this.FeeCate = dr["FeeCate"] == DBNull.Value ? 0 : (int)dr["FeeCate"];

    this.Notes = dr["Notes"] == DBNull.Value ? string.Empty : (string)dr["Notes"];

    this.KaState = dr["KaState"] == DBNull.Value ? 0 : (int)dr["KaState"];

    this.CreateDate = dr["CreateDate"] == DBNull.Value ? Convert.ToDateTime("1900-1-1") : (DateTime)dr["CreateDate"];

    this.UpdateDate = dr["UpdateDate"] == DBNull.Value ? Convert.ToDateTime("1900-1-1") : (DateTime)dr["UpdateDate"];

    this.Estate = dr["Estate"] == DBNull.Value ? 0 : (int)dr["Estate"];

    // Reads vc, as the reader overload does.
    this.VersionCounter = dr["vc"] == DBNull.Value ? 0 : (int)dr["vc"];
    #endregion
}

        /// <summary>
        /// Returns a new KID descriptor, the only one TableDataField builds with true as its last
        /// argument.
        /// </summary>
        public override DataField GetPrimaryKeyField()
        {
            return TableDataField.KID;
        }

        #region 对象相关

        /// <summary>
        /// Lists all 36 columns in declaration order. GetFieldsValue lists the same columns in the
        /// same order. A new column needs an entry here, in GetFieldsValue, in both SetValue
        /// overloads, in ToXML and in TableDataField.
        /// </summary>
        public override List<DataField> GetFields()
        {
            // Each TableDataField getter builds a new DataField, so every call returns a new list
            // of new descriptors that the caller owns.
            return new List<DataField>
            {
                TableDataField.KID,
                TableDataField.USID,
                TableDataField.UID,
                TableDataField.CID,
                TableDataField.KaCate,
                TableDataField.BankID,
                TableDataField.BankName,
                TableDataField.CardNO,
                TableDataField.KaAsName,
                TableDataField.Amt,
                TableDataField.InitAmt,
                TableDataField.KeepAmt,
                TableDataField.CurrnetAmt,
                TableDataField.CurrentPeriodPayAmt,
                TableDataField.AccDay,
                TableDataField.FeeAccDay,
                TableDataField.PayDay,
                TableDataField.BindMobile,
                TableDataField.EBankUserName,
                TableDataField.EBankPwd,
                TableDataField.TransPwd,
                TableDataField.QueryPwd,
                TableDataField.TempAmt,
                TableDataField.TempAmtEndDate,
                TableDataField.IsUDun,
                TableDataField.ReceiveCardDate,
                TableDataField.ServiceCombo,
                TableDataField.FeeBaseCate,
                TableDataField.FeeBaseAmt,
                TableDataField.FeeCate,
                TableDataField.Notes,
                TableDataField.KaState,
                TableDataField.CreateDate,
                TableDataField.UpdateDate,
                TableDataField.Estate,
                TableDataField.VersionCounter,
            };
        }

        /// <summary>
        /// Pairs each descriptor with the property value read at call time. Reassigning a property
        /// afterwards does not change a list already returned, because the value was captured when
        /// the pair was built.
        /// </summary>
        public override List<DataFieldValue> GetFieldsValue()
        {
            // Strings loaded from NULL arrive here as empty strings and dates as 1900-01-01, never
            // as DBNull.Value. A string is null only if a caller assigned null to the property
            // directly.
            return new List<DataFieldValue>
            {
                new DataFieldValue(TableDataField.KID, KID),
                new DataFieldValue(TableDataField.USID, USID),
                new DataFieldValue(TableDataField.UID, UID),
                new DataFieldValue(TableDataField.CID, CID),
                new DataFieldValue(TableDataField.KaCate, KaCate),
                new DataFieldValue(TableDataField.BankID, BankID),
                new DataFieldValue(TableDataField.BankName, BankName),
                new DataFieldValue(TableDataField.CardNO, CardNO),
                new DataFieldValue(TableDataField.KaAsName, KaAsName),
                new DataFieldValue(TableDataField.Amt, Amt),
                new DataFieldValue(TableDataField.InitAmt, InitAmt),
                new DataFieldValue(TableDataField.KeepAmt, KeepAmt),
                new DataFieldValue(TableDataField.CurrnetAmt, CurrnetAmt),
                new DataFieldValue(TableDataField.CurrentPeriodPayAmt, CurrentPeriodPayAmt),
                new DataFieldValue(TableDataField.AccDay, AccDay),
                new DataFieldValue(TableDataField.FeeAccDay, FeeAccDay),
                new DataFieldValue(TableDataField.PayDay, PayDay),
                new DataFieldValue(TableDataField.BindMobile, BindMobile),
                new DataFieldValue(TableDataField.EBankUserName, EBankUserName),
                new DataFieldValue(TableDataField.EBankPwd, EBankPwd),
                new DataFieldValue(TableDataField.TransPwd, TransPwd),
                new DataFieldValue(TableDataField.QueryPwd, QueryPwd),
                new DataFieldValue(TableDataField.TempAmt, TempAmt),
                new DataFieldValue(TableDataField.TempAmtEndDate, TempAmtEndDate),
                new DataFieldValue(TableDataField.IsUDun, IsUDun),
                new DataFieldValue(TableDataField.ReceiveCardDate, ReceiveCardDate),
                new DataFieldValue(TableDataField.ServiceCombo, ServiceCombo),
                new DataFieldValue(TableDataField.FeeBaseCate, FeeBaseCate),
                new DataFieldValue(TableDataField.FeeBaseAmt, FeeBaseAmt),
                new DataFieldValue(TableDataField.FeeCate, FeeCate),
                new DataFieldValue(TableDataField.Notes, Notes),
                new DataFieldValue(TableDataField.KaState, KaState),
                new DataFieldValue(TableDataField.CreateDate, CreateDate),
                new DataFieldValue(TableDataField.UpdateDate, UpdateDate),
                new DataFieldValue(TableDataField.Estate, Estate),
                new DataFieldValue(TableDataField.VersionCounter, VersionCounter),
            };
        }

        /// <summary>
        /// Returns false because GetPrimaryKeyField returns the single KID column.
        /// </summary>
        public override bool IsCompositePrimaryKey()
        {
            return false;
        }

        /// <summary>
        /// Returns the key value alone, without any other column.
        /// </summary>
        public override string ToString()
        {
            // string.Empty if KID was never assigned.
            return this.KID ?? string.Empty;
        }

        #endregion

        /// <summary>
        /// Builds one element per column, in the same order as GetFields, each on its own line,
        /// inside a "kd002" root. Text values are XML-escaped, the others joined in as they are.
        /// Decimal and DateTime values are formatted with their default ToString, so the output
        /// follows the current culture. For example, 12.50M and 1900-01-01 take the thread culture's decimal
        /// separator and date pattern.
        /// </summary>
        public string ToXML()
        {
            // Each element is added with AppendLine, so it ends with Environment.NewLine and the
            // result has one element per line.
            System.Text.StringBuilder str = new System.Text.StringBuilder();
            str.AppendLine("<kd002>");
            // SecurityElement.Escape replaces the five XML-special characters. It returns null for
            // a null string, which concatenates as nothing, so the element comes out empty.
            str.AppendLine("<KID>" + System.Security.SecurityElement.Escape(this.KID) + "</KID>");
            str.AppendLine("<USID>" + System.Security.SecurityElement.Escape(this.USID) + "</USID>");
            // Integers are joined with their default ToString, which needs no escaping.
            str.AppendLine("<UID>" + this.UID + "</UID>");
            str.AppendLine("<CID>" + System.Security.SecurityElement.Escape(this.CID) + "</CID>");
            str.AppendLine("<KaCate>" + this.KaCate + "</KaCate>");
            str.AppendLine("<BankID>" + this.BankID + "</BankID>");
            str.AppendLine("<BankName>" + System.Security.SecurityElement.Escape(this.BankName) + "</BankName>");
            str.AppendLine("<CardNO>" + System.Security.SecurityElement.Escape(this.CardNO) + "</CardNO>");
            str.AppendLine("<KaAsName>" + System.Security.SecurityElement.Escape(this.KaAsName) + "</KaAsName>");
            str.AppendLine("<Amt>" + this.Amt + "</Amt>");
            str.AppendLine("<InitAmt>" + this.InitAmt + "</InitAmt>");
            str.AppendLine("<KeepAmt>" + this.KeepAmt + "</KeepAmt>");
            str.AppendLine("<CurrnetAmt>" + this.CurrnetAmt + "</CurrnetAmt>");
            str.AppendLine("<CurrentPeriodPayAmt>" + this.CurrentPeriodPayAmt + "</CurrentPeriodPayAmt>");
            str.AppendLine("<AccDay>" + this.AccDay + "</AccDay>");
            str.AppendLine("<FeeAccDay>" + this.FeeAccDay + "</FeeAccDay>");
            str.AppendLine("<PayDay>" + this.PayDay + "</PayDay>");
            str.AppendLine("<BindMobile>" + System.Security.SecurityElement.Escape(this.BindMobile) + "</BindMobile>");
            str.AppendLine("<EBankUserName>" + System.Security.SecurityElement.Escape(this.EBankUserName) + "</EBankUserName>");
            str.AppendLine("<EBankPwd>" + System.Security.SecurityElement.Escape(this.EBankPwd) + "</EBankPwd>");
            str.AppendLine("<TransPwd>" + System.Security.SecurityElement.Escape(this.TransPwd) + "</TransPwd>");
            str.AppendLine("<QueryPwd>" + System.Security.SecurityElement.Escape(this.QueryPwd) + "</QueryPwd>");
            str.AppendLine("<TempAmt>" + this.TempAmt + "</TempAmt>");
            // DateTime's default format also includes the time, so a date loaded from NULL is
            // written with a midnight time after 1900-01-01.
            str.AppendLine("<TempAmtEndDate>" + this.TempAmtEndDate + "</TempAmtEndDate>");
            str.AppendLine("<IsUDun>" + this.IsUDun + "</IsUDun>");
            str.AppendLine("<ReceiveCardDate>" + this.ReceiveCardDate + "</ReceiveCardDate>");
            str.AppendLine("<ServiceCombo>" + System.Security.SecurityElement.Escape(this.ServiceCombo) + "</ServiceCombo>");
            str.AppendLine("<FeeBaseCate>" + this.FeeBaseCate + "</FeeBaseCate>");
            str.AppendLine("<FeeBaseAmt>" + this.FeeBaseAmt + "</FeeBaseAmt>");
            str.AppendLine("<FeeCate>" + this.FeeCate + "</FeeCate>");
            str.AppendLine("<Notes>" + System.Security.SecurityElement.Escape(this.Notes) + "</Notes>");
            str.AppendLine("<KaState>" + this.KaState + "</KaState>");
            str.AppendLine("<CreateDate>" + this.CreateDate + "</CreateDate>");
            str.AppendLine("<UpdateDate>" + this.UpdateDate + "</UpdateDate>");
            str.AppendLine("<Estate>" + this.Estate + "</Estate>");
            // Uses the element name vc, matching the column name rather than the VersionCounter
            // property.
            str.AppendLine("<vc>" + this.VersionCounter + "</vc>");
            // Closes the root element. No XML declaration is written before the root.
            str.AppendLine("</kd002>");
            return str.ToString();
        }

        #region 内部结构

        /// <summary>
        /// 表字段的对象
        /// </summary>
        public static class TableDataField
        {
            /// <summary>
            /// Each descriptor below takes its table name from this literal, which GetTableName and
            /// the ToXML root repeat.
            /// </summary>
            public static string CurrentTableName
            {
                get { return "kd002"; }
            }

            /// <summary>
            /// Built with true as its last argument, unlike every other descriptor, and returned by
            /// GetPrimaryKeyField.
            /// </summary>
            public static DataField KID
            {
                get { return new DataField(CurrentTableName, "KID", DbType.String, true); }
            }

            public static DataField USID
            {
                // Each DbType below matches the cast SetValue applies to the same column: String
                // to string, Int32 to int, Decimal to decimal and DateTime to DateTime.
                get { return new DataField(CurrentTableName, "USID", DbType.String, false); }
            }

            public static DataField UID
            {
                // Each getter here builds a new DataField on every access rather than caching one,
                // so no descriptor instance is shared between callers.
                get { return new DataField(CurrentTableName, "UID", DbType.Int32, false); }
            }

            public static DataField CID
            {
                get { return new DataField(CurrentTableName, "CID", DbType.String, false); }
            }

            public static DataField KaCate
            {
                get { return new DataField(CurrentTableName, "KaCate", DbType.Int32, false); }
            }

            public static DataField BankID
            {
                get { return new DataField(CurrentTableName, "BankID", DbType.Int32, false); }
            }

            public static DataField BankName
            {
                get { return new DataField(CurrentTableName, "BankName", DbType.String, false); }
            }

            public static DataField CardNO
            {
                get { return new DataField(CurrentTableName, "CardNO", DbType.String, false); }
            }

            public static DataField KaAsName
            {
                get { return new DataField(CurrentTableName, "KaAsName", DbType.String, false); }
            }

            public static DataField Amt
            {
                get { return new DataField(CurrentTableName, "Amt", DbType.Decimal, false); }
            }

            public static DataField InitAmt
            {
                get { return new DataField(CurrentTableName, "InitAmt", DbType.Decimal, false); }
            }

            public static DataField KeepAmt
            {
                get { return new DataField(CurrentTableName, "KeepAmt", DbType.Decimal, false); }
            }

            public static DataField CurrnetAmt
            {
                get { return new DataField(CurrentTableName, "CurrnetAmt", DbType.Decimal, false); }
            }

            public static DataField CurrentPeriodPayAmt
            {
                get { return new DataField(CurrentTableName, "CurrentPeriodPayAmt", DbType.Decimal, false); }
            }

            public static DataField AccDay
            {
                get { return new DataField(CurrentTableName, "AccDay", DbType.Int32, false); }
            }

            public static DataField FeeAccDay
            {
                get { return new DataField(CurrentTableName, "FeeAccDay", DbType.Int32, false); }
            }

            public static DataField PayDay
            {
                get { return new DataField(CurrentTableName, "PayDay", DbType.Int32, false); }
            }

            public static DataField BindMobile
            {
                get { return new DataField(CurrentTableName, "BindMobile", DbType.String, false); }
            }

            public static DataField EBankUserName
            {
                get { return new DataField(CurrentTableName, "EBankUserName", DbType.String, false); }
            }

            public static DataField EBankPwd
            {
                get { return new DataField(CurrentTableName, "EBankPwd", DbType.String, false); }
            }

            public static DataField TransPwd
            {
                get { return new DataField(CurrentTableName, "TransPwd", DbType.String, false); }
            }

            public static DataField QueryPwd
            {
                get { return new DataField(CurrentTableName, "QueryPwd", DbType.String, false); }
            }

            public static DataField TempAmt
            {
                get { return new DataField(CurrentTableName, "TempAmt", DbType.Decimal, false); }
            }

            public static DataField TempAmtEndDate
            {
                // DateTime is used for four columns: TempAmtEndDate, ReceiveCardDate, CreateDate
                // and UpdateDate. A NULL in any of them loads as 1900-01-01.
                get { return new DataField(CurrentTableName, "TempAmtEndDate", DbType.DateTime, false); }
            }

            public static DataField IsUDun
            {
                get { return new DataField(CurrentTableName, "IsUDun", DbType.Int32, false); }
            }

            public static DataField ReceiveCardDate
            {
                get { return new DataField(CurrentTableName, "ReceiveCardDate", DbType.DateTime, false); }
            }

            public static DataField ServiceCombo
            {
                get { return new DataField(CurrentTableName, "ServiceCombo", DbType.String, false); }
            }

            public static DataField FeeBaseCate
            {
                get { return new DataField(CurrentTableName, "FeeBaseCate", DbType.Int32, false); }
            }

            public static DataField FeeBaseAmt
            {
                get { return new DataField(CurrentTableName, "FeeBaseAmt", DbType.Decimal, false); }
            }

            public static DataField FeeCate
            {
                get { return new DataField(CurrentTableName, "FeeCate", DbType.Int32, false); }
            }

            public static DataField Notes
            {
                get { return new DataField(CurrentTableName, "Notes", DbType.String, false); }
            }

            public static DataField KaState
            {
                get { return new DataField(CurrentTableName, "KaState", DbType.Int32, false); }
            }

            public static DataField CreateDate
            {
                get { return new DataField(CurrentTableName, "CreateDate", DbType.DateTime, false); }
            }

            public static DataField UpdateDate
            {
                get { return new DataField(CurrentTableName, "UpdateDate", DbType.DateTime, false); }
            }

            public static DataField Estate
            {
                get { return new DataField(CurrentTableName, "Estate", DbType.Int32, false); }
            }

            /// <summary>
            /// The property is VersionCounter, but the column name given is vc, the name SetValue
            /// reads and ToXML writes.
            /// </summary>
            public static DataField VersionCounter
            {
                get { return new DataField(CurrentTableName, "vc", DbType.Int32, false); }
            }
        }

        #endregion
    }
}
