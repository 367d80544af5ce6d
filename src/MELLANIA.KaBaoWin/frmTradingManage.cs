/*
 * Lists planned card transactions in a grid and lets the user mark Waiting ones as processed or
 * delete them. The bool passed to the constructor picks the mode: false shows the month picker and
 * the condition search, and true hides them so only the today and next-three-days searches remain
 * visible. Each search sets the grid's DataSource from BLLAcc.SearchPlanLog. CellFormatting then
 * turns raw values into row numbers, money text and state text, and shows the two link columns
 * only for rows whose hidden TS cell is Waiting. CellClick reads the same TS cell, calls BLLAcc,
 * and writes the new state back into the row.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace MELLANIA.KaBaoWin
{
    /// <summary>
    /// 计划信息管理
    /// </summary>
    public partial class frmTradingManage : frmBase
    {
        /// <summary>
        /// The parameterless form opens in month-search mode by chaining with false.
        /// </summary>
        public frmTradingManage()
            : this(false)
        {
        }

        /// <summary>
        /// Holds the mode set by InitCate; tsmSearch_Click reads it to decide whether the filters
        /// must be checked.
        /// </summary>
        private bool _isShowNowDay = false;

        /// <summary>
        /// 计划信息管理
        /// </summary>
        public frmTradingManage(bool isShowNowDay)
        {
            // InitializeComponent must run first, because InitCate and the binds below use the
            // designer's controls.
            InitializeComponent();

            InitCate(isShowNowDay);

            // With AutoGenerateColumns off, only the designer's columns show, each bound by its
            // DataPropertyName; other fields in the search result stay out of the grid.
            dgData.AutoGenerateColumns = false;

            ucSelectCustomer1.BindData(true);

            ucSelectTransState1.BindData(true);

            InitMdiForm();
        }

        /// <summary>
        /// 初始化按钮
        /// </summary>
        public bool InitCate(bool isShowNowDate)
        {
            _isShowNowDay = isShowNowDate;
            // True hides the month label, the month picker and the condition-search item; the
            // month list is bound only in the branch that shows it.
            if (isShowNowDate)
            {
                lblDateTip.Visible = false;
                ucSelectMonth1.Visible = false;
                tsmSearch.Visible = false;
            }
            else
            {
                lblDateTip.Visible = true;
                ucSelectMonth1.Visible = true;
                tsmSearch.Visible = true;
                ucSelectMonth1.BindData();
            }
            // The result is true in both branches.
            return true;
        }

        /// <summary>
        /// Builds a ListViewItem with seq as its text and sub-items in the grid's visible column
        /// order (customer, card, plan time, the three amounts, merchant, terminal code), styles it
        /// by seq and keeps the source row in Tag. It returns true on every path.
        /// </summary>
        public bool AddItemToListView(int seq, DataRow data)
        {
            ListViewItem item = new ListViewItem(seq.ToString());
            item.SubItems.Add(BLLCommon.GetString(data[CustomerRecord.TableDataField.CName.FieldName]));
            item.SubItems.Add(BLLCommon.GetString(data[KaCardRecord.TableDataField.KaAsName.FieldName]));
            item.SubItems.Add(BLLCommon.DateTimeToString(BLLCommon.GetDateTime(data[TransferPlan.TableDataField.PlanTime.FieldName])));
            item.SubItems.Add(BLLCommon.MoneyToString(BLLCommon.GetDecimal(data[TransferPlan.TableDataField.PlanInpAmt.FieldName]), false));
            item.SubItems.Add(BLLCommon.MoneyToString(BLLCommon.GetDecimal(data[TransferPlan.TableDataField.PlanOutAmt.FieldName]), false));
            item.SubItems.Add(BLLCommon.MoneyToString(BLLCommon.GetDecimal(data[TransferPlan.TableDataField.PosFee.FieldName]), false));

            item.SubItems.Add(BLLCommon.GetString(data[PosTerminal.TableDataField.PoAsName.FieldName]));
            item.SubItems.Add(BLLCommon.GetString(data[PosTerminal.TableDataField.PosCode.FieldName]));
            item = BLLCommon.SetListViewItemStyle(seq, item);
            item.Tag = data;
            return true;
        }

        private void ucSelectCustomer1_SelectedValueChanged(object sender, EventArgs e)
        {
            // Rebinds the card list to the chosen customer, so the card list follows the customer
            // choice.
            ucSelectCard1.BindData(true, ucSelectCustomer1.Value);

        }

        #region UI控制
        private void ucSelectCard1_SelectedValueChanged(object sender, EventArgs e)
        {

        }

        private void dgData_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // A null value leaves the cell as it is, so the rules below run only for cells that
            // carry a value.
            if (e == null || e.Value == null) return;
            // Column names are compared in lower case, so the designer name colSeq matches
            // "colseq".
            string cur = dgData.Columns[e.ColumnIndex].Name.ToLower();
            if (cur.Equals("colseq"))
            {
                // colSeq is bound to TPID but shows the 1-based row position instead: row index 0
                // shows 1.
                e.Value = (e.RowIndex + 1).ToString();
            }
            else if (cur.Equals("colplanoutamt"))
            {
                e.Value = BLLCommon.MoneyToString(BLLCommon.GetDecimal(e.Value), false);
            }
            else if (cur.Equals("colplaninpamt"))
            {
                e.Value = BLLCommon.MoneyToString(BLLCommon.GetDecimal(e.Value), false);
            }
            else if (cur.Equals("colposfee"))
            {
                e.Value = BLLCommon.MoneyToString(BLLCommon.GetDecimal(e.Value), false);
            }
            else if (cur.Equals("colstate"))
            {
                // The stored int is cast to TransState and shown as that state's text.
                e.Value = ShowText.ShowTransState((TransState)BLLCommon.GetInt(e.Value.ToString()));
            }
            else if (cur.Equals("coldel"))
            {
                // The link text depends on the hidden TS cell, not on this cell; a value that does
                // not parse gives -99 and a blank link.
                int ts = BLLCommon.GetInt(dgData.Rows[e.RowIndex].Cells["TS"].Value.ToString(), -99);
                if (ts == -99)
                {
                    e.Value = string.Empty;
                    return;
                }
                TransState tsv = (TransState)ts;
                // Only Waiting rows show the delete link; any other state gets empty text.
                if (tsv == TransState.Waiting)
                {
                    e.Value = "删除";
                }
                else
                {
                    e.Value = string.Empty;
                }
            }
            else if (cur.Equals("colprocess"))
            {
                int ts = BLLCommon.GetInt(dgData.Rows[e.RowIndex].Cells["TS"].Value.ToString(), -99);
                if (ts == -99)
                {
                    e.Value = string.Empty;
                    return;
                }
                TransState tsv = (TransState)ts;
                // Same rule as the delete link: only Waiting rows get link text.
                if (tsv == TransState.Waiting)
                {
                    e.Value = "设为已处理";
                }
                else
                {
                    e.Value = string.Empty;
                }
            }
        }

        private void dgData_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Negative indexes come from header clicks and are ignored.
            if (e == null || e.RowIndex < 0 || e.ColumnIndex < 0) return;
            string cur = dgData.Columns[e.ColumnIndex].Name.ToLower();
            string val = dgData.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
            if (cur.Equals("colprocess") && !string.IsNullOrEmpty(val))
            {
                string txt = dgData.Rows[e.RowIndex].Cells["TS"].Value.ToString();
                // The state is checked again here, so a click on the blanked link of a non-Waiting
                // row does nothing.
                if (!txt.Equals(((int)TransState.Waiting).ToString()))
                {
                    return;
                }
                // Cell 0 is the hidden TPID column, and its value is the key passed to BLLAcc.
                string tpid = BLLCommon.GetString(dgData.Rows[e.RowIndex].Cells[0].Value);
                if (!string.IsNullOrEmpty(tpid))
                {
                    // Cancel in the confirm box aborts; the prompt names the 1-based row.
                    if (Alert.MsgBox("您确定要把第【 " + (e.RowIndex + 1) + " 】行记录设为已处理吗？") == DialogResult.Cancel)
                    {
                        return;
                    }
                    CKResult ck = BLLAcc.SetTransProcess(tpid);
                    if (ck.Result)
                    {
                        // Setting TS to Succeed makes the next formatting pass show the new state
                        // text and drop both links. The row does not need to be reloaded.
                        dgData.Rows[e.RowIndex].Cells["TS"].Value = (int)TransState.Succeed;
                        dgData.Rows[e.RowIndex].Cells["colstate"].Value = (int)TransState.Succeed;
                    }
                    // The CKResult message shows on both outcomes, with an error icon on failure;
                    // on failure the row keeps its Waiting state.
                    Alert.MsgBox(ck.ErrorMsg, ck.Result ? MessageBoxIcon.Information : MessageBoxIcon.Error);
                }
                return;
            }
            if (cur.Equals("coldel") && !string.IsNullOrEmpty(val))
            {
                string tpid = BLLCommon.GetString(dgData.Rows[e.RowIndex].Cells[0].Value);
                if (!string.IsNullOrEmpty(tpid))
                {
                    string txt = dgData.Rows[e.RowIndex].Cells["TS"].Value.ToString();
                    if (!txt.Equals(((int)TransState.Waiting).ToString()))
                    {
                        return;
                    }
                    if (Alert.MsgBox("您确定要把第【 " + (e.RowIndex + 1) + " 】行记录删除？") == DialogResult.Cancel)
                    {
                        return;
                    }
                    CKResult ck = BLLAcc.SetTransDel(tpid);
                    if (ck.Result)
                    {
                        // As in the process branch, the row stays in the grid; its state becomes
                        // Delete, so its state text changes and both links go blank.
                        dgData.Rows[e.RowIndex].Cells["TS"].Value = (int)TransState.Delete;
                        dgData.Rows[e.RowIndex].Cells["colstate"].Value = (int)TransState.Delete;
                    }
                    Alert.MsgBox(ck.ErrorMsg, ck.Result ? MessageBoxIcon.Information : MessageBoxIcon.Error);
                }
                return;
            }
        }

        private void tsmSearch_Click(object sender, EventArgs e)
        {
            errorProvider1.Clear();
            bool hasError = false;
            // Filters are required only in month-search mode; in today mode this menu item is
            // hidden.
            if (!_isShowNowDay)
            {
                if (string.IsNullOrEmpty(ucSelectCustomer1.Value))
                {
                    errorProvider1.SetError(ucSelectCustomer1, "请选择“客户名称”！");
                    hasError = true;
                }
                if (string.IsNullOrEmpty(ucSelectCard1.Value))
                {
                    errorProvider1.SetError(ucSelectCard1, "请选择“银行卡”！");
                    hasError = true;
                }
                if (!ucSelectMonth1.Value.HasValue)
                {
                    errorProvider1.SetError(ucSelectMonth1, "请选择“所属月份”");
                    hasError = true;
                }
            }
            if (hasError) return;

            DateTime sdate = ucSelectMonth1.Value.Value;
            // The search range spans one month from the picked value's date: a value on the 1st of
            // a month gives an end on the 1st of the next month.
            DateTime edate = sdate.Date.AddMonths(1);

            dgData.DataSource = BLLAcc.SearchPlanLog(ucSelectCustomer1.Value, ucSelectCard1.Value, sdate, edate, ucSelectTransState1.Value);

        }

        private void tsmSearchOnDay_Click(object sender, EventArgs e)
        {
            DateTime date = DateTime.Now.Date;
            // Start and end are both today's date at midnight; the month picker is not read and
            // the filters are not checked first.
            dgData.DataSource = BLLAcc.SearchPlanLog(ucSelectCustomer1.Value, ucSelectCard1.Value, date.Date, date.Date, ucSelectTransState1.Value);
        }

        private void tsmSearch3Day_Click(object sender, EventArgs e)
        {
            DateTime date = DateTime.Now.Date;
            // The range runs from today's midnight to midnight three days later, with the same
            // unchecked filters.
            dgData.DataSource = BLLAcc.SearchPlanLog(ucSelectCustomer1.Value, ucSelectCard1.Value, date.Date, date.Date.AddDays(3), ucSelectTransState1.Value);
        }

        private void tsmClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
    }
}
