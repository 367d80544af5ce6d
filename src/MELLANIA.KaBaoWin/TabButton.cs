/*
 * A tab-style button made of an icon picture box over a title label. It exposes both parts as
 * designer-browsable properties and repaints itself as selected or unselected. Clicks on the icon,
 * the label or the control's own surface all raise one ButtonClick event whose sender is the
 * TabButton itself, so a parent can wire one handler and tell the tabs apart by Name.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MELLANIA.KaBaoWin
{
    public partial class TabButton : UserControl
    {
        /// <summary>
        /// Backing flag for IsSelect. It starts false, which matches the transparent background and
        /// regular font set in the designer.
        /// </summary>
        private bool _IsSelect = false;
        public TabButton()
        {
            InitializeComponent();
        }

        [Category("基本")]
        [DisplayName("图片")]
        [Browsable(true)]
        public Image Icob
        {
            get
            {
                return pictureBox1.Image;
            }
            set
            {
                pictureBox1.Image = value;
            }
        }
        /// <summary>
        /// Reads and writes the inner label, so the caption under the icon follows Text rather than
        /// the control's own base text.
        /// </summary>
        [Browsable(true)]
        [DisplayName("标题")]
        [Category("基本")]
        public override string Text
        {
            get
            {
                return lblTitle.Text;
            }
            set
            {
                lblTitle.Text = value;
            }
        }
        [Category("基本")]
        [Browsable(true)]
        [DisplayName("是否选中")]
        public bool IsSelect
        {
            get
            {
                return this._IsSelect;
            }
            set
            {
                // Only an actual change repaints, so setting the same value again creates no new
                // font.
                if (this._IsSelect != value)
                {
                    this._IsSelect = value;
                    if (_IsSelect)
                    {
                        this.BackColor = Color.DimGray;
                        lblTitle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                    }
                    else
                    {
                        this.BackColor = Color.Transparent;
                        lblTitle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                    }
                }
            }
        }
        public event EventHandler ButtonClick;

        /// <summary>
        /// All three click handlers pass this as sender, not the child that was clicked, so
        /// subscribers see the same sender whichever part was hit.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            if (this.ButtonClick != null)
            {
                this.ButtonClick(this, e);
            }
        }

        private void label1_Click(object sender, EventArgs e)
        {
            if (this.ButtonClick != null)
            {
                this.ButtonClick(this, e);
            }
        }

        private void TabButton_Click(object sender, EventArgs e)
        {
            if (this.ButtonClick != null)
            {
                this.ButtonClick(this, e);
            }
        }
    }
}
