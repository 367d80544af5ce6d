/*
 * Shows the POS terminal records from Current.KD003List in a list view and lets the user add, edit
 * or delete them from the menu. ShowData rebuilds every row and disables Edit and Delete, and
 * ShowSelectItemData turns them back on only when a selected row carries a record. Add and Edit
 * open frmAddPOS modally and redraw only when it returns OK. Delete asks for confirmation, deletes
 * by POID, reloads the list for that record's USID and then redraws. Each row's Tag holds its
 * PosTerminal, and the handlers read the record back from there.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using MELLANIA.Framework;

namespace MELLANIA.KaBaoWin
{
    /// <summary>
    /// POS商户管理
    /// </summary>
    public partial class frmPOSManage : frmBase
    {
        /// <summary>
        /// InitializeComponent must run before ShowData, because ShowData uses the list view and
        /// the menu items it creates.
        /// </summary>
        public frmPOSManage()
        {
            InitializeComponent();
            InitMdiForm();
            
            ShowData();
        }

        /// <summary>
        /// Set by ShowSelectItemData; it keeps the last record when the selection is cleared.
        /// </summary>
        PosTerminal currentItem = null;

        Dictionary<string, string> _posNameList = null;

        /// <summary>
        /// 显示数据
        /// </summary>
        public bool ShowData()
        {
            ucListView1.Items.Clear();

            // When the list is null, no rows are added, but GetKD003NameList is still called with
            // it.
            List<PosTerminal> datas = Current.KD003List;

            _posNameList = Current.GetKD003NameList(datas);

            if (datas != null)
            {
                for (int i = 0; i < datas.Count; i++)
                {
                    // Sequence numbers start at 1; the same number is shown in the first column
                    // and passed to SetListViewItemStyle.
                    AddItemToListView(i + 1, datas[i]);
                }
            }
            
            // Items.Clear drops any selection, so Edit and Delete start disabled until a row is
            // selected again.
            tsmiDelPos.Enabled = false;
            tsmiEditPos.Enabled = false;

            return true;
        }

        /// <summary>
        /// 添加一项到列表
        /// </summary>
        public bool AddItemToListView(int seq, PosTerminal data)
        {
            ListViewItem lvi = new ListViewItem(seq.ToString());
            lvi.SubItems.Add(data.PoAsName);
            lvi.SubItems.Add(data.KID);
            lvi.SubItems.Add(data.PosCode);
            // The subitems must follow the twelve column headers in order. For example, MinHH 9
            // and MaxHH 22 show "9点~22点", FeeRate 0.6 shows "0.60%", TN 1 shows "T+1", and MinAmt
            // 100 with MaxAmt 5000 shows "100.00~5000.00".
            lvi.SubItems.Add(data.MinHH.ToString() + "点~" + data.MaxHH.ToString() + "点");
            lvi.SubItems.Add(data.FeeRate.ToString("0.00") + "%");
            lvi.SubItems.Add("T+" + data.TN.ToString());
            lvi.SubItems.Add(data.MinAmt.ToString("0.00") + "~" + data.MaxAmt.ToString("0.00"));
            lvi.SubItems.Add(data.KeepDigital.ToString());
            lvi.SubItems.Add(BLLCommon.NumberToDayHH(data.SpaceMin));
            lvi.SubItems.Add(BLLCommon.DateToString(data.UseDate));
            lvi.SubItems.Add(data.Notes);

            // The Tag is set on the item that SetListViewItemStyle returns, since that is the
            // object added to the list.
            lvi = BLLCommon.SetListViewItemStyle(seq, lvi);

            lvi.Tag = data;
            ucListView1.Items.Add(lvi);
            return true;
        }

        /// <summary>
        /// 显示选中项数据
        /// </summary>
        public void ShowSelectItemData()
        {
            if (ucListView1.SelectedItems.Count > 0)
            {
                PosTerminal data = ucListView1.SelectedItems[0].Tag as PosTerminal;
                if (data != null)
                {
                    currentItem = data;
                    tsmiDelPos.Enabled = true;
                    tsmiEditPos.Enabled = true;
                    return;
                }
            }

            tsmiDelPos.Enabled = false;
            tsmiEditPos.Enabled = false;
        }

        /// <summary>
        /// Also fires on deselection, so reading SelectedItems in ShowSelectItemData covers both
        /// cases.
        /// </summary>
        private void ucListView1_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            ShowSelectItemData();
        }

        private void tsmiAddPos_Click(object sender, EventArgs e)
        {
            #region 添加POS

            frmAddPOS f = new frmAddPOS();
            if (f.ShowDialog() == DialogResult.OK)
            {
                ShowData();
            }

            #endregion
        }

        private void tsmiEditPos_Click(object sender, EventArgs e)
        {
            if (ucListView1.SelectedItems.Count > 0)
            {
                PosTerminal data = ucListView1.SelectedItems[0].Tag as PosTerminal;
                if (data != null)
                {
                    frmAddPOS f = new frmAddPOS();
                    // The frmAddPOS form receives the record taken from the row's Tag.
                    f.Data = data;
                    if (f.ShowDialog() == DialogResult.OK)
                    {
                        ShowData(); 
                    }
                }
            }
        }

        private void ucListView1_ItemDoubleClick(object sender, EventArgs e)
        {
            tsmiEditPos_Click(sender, e);
        }

        private void tsmiDelPos_Click(object sender, EventArgs e)
        {
            if (ucListView1.SelectedItems.Count > 0)
            {
                PosTerminal data = ucListView1.SelectedItems[0].Tag as PosTerminal;
                if (data != null)
                {
                    if (Alert.MsgBox("删除确认", "您确定要删除当前商户“" + data.PoAsName + "”吗？"
                        , MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // The same connection performs the delete and the reload, and the using
                        // block disposes it afterward.
                        using (DatabaseEngine db = Current.CreateDataBase())
                        {
                            DALBase<PosTerminal> dal = new MELLANIA.Framework.DALBase<PosTerminal>(db);
                            // Reloads and redraws only when at least one row was deleted.
                            if (dal.DeleteByPrimaryKey(PosTerminal.TableDataField.POID, data.POID) > 0)
                            {
                                Current.LoadKD003List(data.USID, db);
                                ShowData();
                            }
                        }
                    }
                }
            }
        }

        private void tsmClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
