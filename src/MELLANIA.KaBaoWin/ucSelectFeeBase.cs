/*
 * Drop-down list of fee bases, filled from Current.GetFeeBaseList when the control is constructed.
 * It exposes the selection as an int Value and a display Text, and forwards the inner combo box's
 * SelectedValueChanged event.
 */
using System;
using System.Windows.Forms;

namespace MELLANIA.KaBaoWin
{
    public partial class ucSelectFeeBase : UserControl
    {
        public ucSelectFeeBase()
        {
            InitializeComponent();
            BindData();
        }

        public void BindData()
        {
            cbCardList.DataSource = Current.GetFeeBaseList();
            cbCardList.DisplayMember = "Text";
            cbCardList.ValueMember = "Value";
        }

        public int Value
        {
            get
            {
                // With nothing selected the result is 0. Otherwise the selected value's text is
                // passed to BLLCommon.GetInt with 9999 as the second argument.
                if (this.cbCardList.SelectedItem == null)
                {
                    return 0;
                }
                else
                {
                    return BLLCommon.GetInt(cbCardList.SelectedValue.ToString(), 9999);
                }
            }
            set
            {
                cbCardList.SelectedValue = value;
            }
        }
        public new string Text
        {
            get
            {
                if (this.cbCardList.SelectedItem == null)
                {
                    return string.Empty;
                }
                else
                {
                    return cbCardList.Text;
                }
            }
            set
            {
                // FindStringExact returns -1 when no item matches, so an unknown text clears the
                // selection and Text then reads back as empty.
                this.cbCardList.SelectedIndex = this.cbCardList.FindStringExact(value);
            }
        }

        /// <summary>
        /// Handlers are attached to the inner combo box, so their sender is that combo box, not
        /// this control.
        /// </summary>
        public event EventHandler SelectedValueChanged
        {
            add
            {
                this.cbCardList.SelectedValueChanged += value;
            }
            remove
            {
                this.cbCardList.SelectedValueChanged -= value;
            }
        }
    }
}
