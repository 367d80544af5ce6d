/*
 * Shows package tiles in a left column and the rate list of the selected package on the right.
 * ShowData rebuilds the tiles from Current.KD006List and selects the first one. Selecting a
 * different tile changes currentItem, reloads its rates through BLLAcc.GetComboRateList and marks
 * only that tile as selected. The add, edit and double-click actions open frmAddCombo modally, and
 * after OK they either reload the rates or rebuild all tiles. currentItem and currentRateList hold
 * the selection state that these handlers share.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace MELLANIA.KaBaoWin
{
    public partial class UCComboList : UCListControlBase
    {
        /// <summary>
        /// Null until ShowData adds a tile, and reset to null at the start of every ShowData.
        /// </summary>
        private UCCombo currentItem = null;
        private List<UCCombo> _listUCCombo = null;
        /// <summary>
        /// Holds the last table returned for the selected package; ShowRateData displays it.
        /// </summary>
        private DataTable currentRateList = null;
        public UCComboList()
        {
            InitializeComponent();
        }
        public override bool ShowData()
        {
            // Rebuilds all package tiles from Current.KD006List each call; old tiles are removed
            // and disposed, and the list and the selection are replaced.
            if (_listUCCombo != null)
            {
                for (int i = 0; i < _listUCCombo.Count; i++)
                {
                    _listUCCombo[i].Dispose();
                }
            }
            panelComboList.Controls.Clear();
            _listUCCombo = new List<UCCombo>();
            currentItem = null;
            List<ComboFeeRecord> lists = Current.KD006List;
            if (lists != null)
            {
                for (int i = 0; i < lists.Count; i++)
                {
                    UCCombo item = new UCCombo();
                    item.Data = lists[i];
                    // The control name is built from the package ID, so an ID of 12 gives
                    // "combo12".
                    item.Name = "combo" + item.Data.ComboID;
                    // Tiles stack 60 px apart from y = 5, so the third tile (i = 2) sits at Top
                    // 125.
                    item.Top = i * 60 + 5;
                    item.Left = 5;
                    item.EditButtonClick += new EventHandler(item_EditButtonClick);
                    item.SelectClick += new EventHandler(item_SelectClick);
                    panelComboList.Controls.Add(item);
                    _listUCCombo.Add(item);
                    // currentItem was cleared above, so after each load the first tile is
                    // selected and its rates shown.
                    if (currentItem == null)
                    {
                        currentItem = item;
                        item.IsSelect = true;
                        ShowSelectItemData(item.Data.ComboID);

                    }
                }
            }
            return true;
        }

        /// <summary>
        /// A rate of 0.035 with a count of 10 gives "3.5%/10笔", and a rate or count of zero or less
        /// shows "-" on its side.
        /// </summary>
        private string ShowItem(decimal rate, int count)
        {
            return ((rate > 0)?((rate * 100).ToString("0.##") + "%"):("-")) + "/" +((count > 0)?(count.ToString() + "笔"):("-"));
        }

        public void ShowSelectItemData(string comboID)
        {
            // The rate list is fetched and shown in one step, and ShowRateData clears the view
            // first, so repeated calls do not pile up rows.
            currentRateList = BLLAcc.GetComboRateList(comboID);
            ShowRateData(currentRateList);

        }


        private void item_EditButtonClick(object sender, EventArgs e)
        {
            UCCombo item = sender as UCCombo;
            if (item == null)
                return;

            if (item.Data == null)
                return;
            frmAddCombo frm = new frmAddCombo();
            frm.Data = item.Data;
            // After OK the tile takes the edited data, and the rate list is reloaded for the
            // selected package.
            if (frm.ShowDialog() == DialogResult.OK)
            {
                item.Data = frm.Data;
                ShowSelectItemData(this.currentItem.Data.ComboID);
            }
            // Forms shown with ShowDialog are not disposed on close, so this is disposed
            // explicitly.
            frm.Dispose();
        }

        private void item_SelectClick(object sender, EventArgs e)
        {
            UCCombo item = sender as UCCombo;
            if (item == null)
                return;

            if (item.Data == null)
                return;

            // Tiles are compared by ComboID, so clicking the already selected tile does nothing,
            // and so does any click while currentItem is null.
            if (currentItem != null && !currentItem.Data.ComboID.Equals(item.Data.ComboID))
            {
                currentItem = item;
                ShowSelectItemData(item.Data.ComboID);
                if (_listUCCombo != null && _listUCCombo.Count > 0)
                {
                    for (int i = 0; i < _listUCCombo.Count; i++)
                    {
                        // Reference equality leaves exactly one tile with IsSelect true.
                        _listUCCombo[i].IsSelect = _listUCCombo[i] == item;
                        
                    }
                }
            }
        }


        private void tsmiAddCombo_Click(object sender, EventArgs e)
        {

            frmAddCombo frm = new frmAddCombo();
            frm.Data = null;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // A full rebuild adds the new package's tile and moves the selection back to the
                // first tile.
                this.ShowData();
            }
            frm.Dispose();
        }

        private void tsmiDelCombo_Click(object sender, EventArgs e)
        {

        }


        public bool ShowRateData(DataTable dt)
        {
            // A null table leaves the list empty.
            ucLVRateList.Items.Clear();
            if (dt != null)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // The sequence numbers shown start at 1.
                    this.AddItemToRateList(i + 1, dt.Rows[i]);
                }
            }
            return true;
        }

        public bool AddItemToRateList(int seq, DataRow data)
        {
            // The subitems must follow the designer's column order: sequence, rate name, amount
            // ratio, count and enabled.
            ListViewItem item = new ListViewItem(seq.ToString());
            // The row must contain the columns named by the PosRate and ComboItem descriptors,
            // because lookups go by FieldName.
            item.SubItems.Add(BLLCommon.GetString(data[PosRate.TableDataField.RateName.FieldName]));
            item.SubItems.Add(ShowText.ShowRate(data[ComboItem.TableDataField.AmtRate.FieldName]));
            item.SubItems.Add(BLLCommon.GetString(data[ComboItem.TableDataField.MaxCount.FieldName]));
            // An IsActive value greater than 0 shows 启用; a value of 0 or below shows 停用.
            item.SubItems.Add((BLLCommon.GetInt(data[PosRate.TableDataField.IsActive.FieldName]) > 0)?("启用"):("停用"));
            item = BLLCommon.SetListViewItemStyle(seq, item);

            // The source DataRow is kept on the item for later lookups.
            item.Tag = data;
            ucLVRateList.Items.Add(item);
            return true;
        }

        private void ucLVRateList_ItemDoubleClick(object sender, EventArgs e)
        {
            frmAddCombo frm = new frmAddCombo();
            // This opens the editor for the selected package, whichever rate row was
            // double-clicked.
            frm.Data = this.currentItem.Data;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                currentItem.Data = frm.Data;
                ShowSelectItemData(this.currentItem.Data.ComboID);
            }
            frm.Dispose();
        }
    }
}
