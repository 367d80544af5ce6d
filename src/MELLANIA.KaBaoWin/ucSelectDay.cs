/*
 * A drop-down of the days 1 to 31 of a month. It is filled as soon as the control is built, and
 * Value reads and sets the chosen day as an int.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace MELLANIA.KaBaoWin
{
    /// <summary>
    /// 每月日期选择控件（1~31日）
    /// </summary>
    public partial class ucSelectDay : UserControl
    {
        /// <summary>
        /// Drop-down of the days of a month; Value is the selected day, or 0 when nothing is
        /// selected.
        /// </summary>
        public ucSelectDay()
        {
            InitializeComponent();
            BindData();
        }

        public void BindData()
        {
            List<KVItem> list = new List<KVItem>();
            for (int i = 1; i <= 31; i++)
            {
                // Day 5, for example, shows as "5日" and carries 5 as its value.
                list.Add(new KVItem(i.ToString() + "日", i));
            }

            cbCardList.DisplayMember = "Text";
            cbCardList.ValueMember = "Value";
            cbCardList.DataSource = list;
        }

        public int Value
        {
            get
            {
                // Nothing selected reads as 0, a value no item carries.
                if (cbCardList.SelectedItem == null)
                    return 0;
                else
                    return BLLCommon.GetInt(cbCardList.SelectedValue.ToString(), 0);
            }
            set
            {
                // The list is already bound by the constructor, so a day can be set at any time
                // after construction.
                cbCardList.SelectedValue = value;
            }
        }
    }
}
