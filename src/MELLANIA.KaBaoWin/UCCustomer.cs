/*
 * Windows Forms card that shows one CustomerRecord's name, phone and gender icon. It raises events
 * when it is clicked or when one of its two links is clicked. Setting Data fills the labels and
 * picks the image. Setting IsSelect switches the background between LightSkyBlue and WhiteSmoke.
 * The control itself never selects, edits or deletes anything; its subscribers decide what each
 * event does.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Web;

namespace MELLANIA.KaBaoWin
{
    public partial class UCCustomer : UserControl
    {
        public UCCustomer()
        {
            InitializeComponent();
        }

        private CustomerRecord _data = null;

        public CustomerRecord Data
        {
            get
            {
                return _data;
            }
            set
            {
                _data = value;
                lblName.Text = _data.CName;
                lblPhone.Text = _data.CPhone;

                // Only the exact string "女" picks the female image. Any other value, including an
                // empty string, shows the male image.
                if (_data.Sex.Equals("女"))
                {
                    this.pictureBox1.Image = Properties.Resources.C_Female;
                }
                else
                {
                    this.pictureBox1.Image = Properties.Resources.C_Male;
                }


            }
        }

        /// <summary>
        /// False by default, which matches the WhiteSmoke background set by the designer.
        /// </summary>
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

        public event System.EventHandler DeleteButtonClick;

        private void ucLink1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The sender is this card rather than the link, so a handler can cast it to UCCustomer
            // and read Data. The null check skips the call when nothing has subscribed.
            if (EditButtonClick != null) EditButtonClick(this, e);
        }

        private void ucLink2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (DeleteButtonClick != null) DeleteButtonClick(this, e);
        }

        /// <summary>
        /// Shared by the picture, both labels and the card background, so a click on any of them
        /// raises SelectClick.
        /// </summary>
        private void lbl_Click(object sender, EventArgs e)
        {
            if (SelectClick != null) SelectClick(this, e);
        }


    }
}
