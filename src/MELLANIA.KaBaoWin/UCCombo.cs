/*
 * Shows one ComboFeeRecord as a clickable tile with its name and fee rate, marks a stopped combo,
 * and highlights the tile while it is selected. Clicking the tile raises SelectClick, and clicking
 * its link raises EditButtonClick.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MELLANIA.KaBaoWin
{
    public partial class UCCombo : UserControl
    {
        public UCCombo()
        {
            InitializeComponent();
        }

        private ComboFeeRecord _data = null;

        public ComboFeeRecord Data
        {
            get
            {
                return _data;
            }
            set
            {
                _data = value;
                // Data must not be set to null, because the setter reads its fields at once and
                // would throw NullReferenceException.
                lblName.Text = _data.ComboName;
                // The marker （停用） is appended when IsActive is 0 or negative; any positive value
                // shows only the rate as formatted by ShowText.ShowRate.
                lblRate.Text = "收费比例：" + ShowText.ShowRate(_data.FeeRate) + ((_data.IsActive > 0) ? string.Empty : "（停用）");
            }
        }

        private Boolean _IsSelect = false;

        public Boolean IsSelect
        {
            get
            {
                return _IsSelect;
            }
            set
            {
                _IsSelect = value;
                // Only this tile is recolored; other tiles keep their selection, and no event is
                // raised.
                if (_IsSelect)
                {
                    this.BackColor = System.Drawing.Color.LightSkyBlue;
                }
                else
                {
                    this.BackColor = System.Drawing.Color.WhiteSmoke;
                }
            }
        }


        public event System.EventHandler SelectClick;

        public event System.EventHandler EditButtonClick;

        private void ucLink1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The sender is the tile, not the link, so handlers can cast it to UCCombo and read
            // Data.
            if (EditButtonClick != null) EditButtonClick(this, e);
        }

        private void lbl_Click(object sender, EventArgs e)
        {
            // Clicks on the tile and both labels all arrive here.
            if (SelectClick != null) SelectClick(this, e);
        }
    }
}
