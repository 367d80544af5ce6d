using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace MELLANIA.KaBaoWin
{
    public partial class ucSelectMonth : UserControl
    {
        public ucSelectMonth()
        {
            InitializeComponent();
        }

       

        public void BindData()
        {
            List<KTItem> items = new List<KTItem>();
           
            // Items are dated to the first day of a month: the next month first, then the current
            // month and the six before it, eight entries in all.
            DateTime date = BLLCommon.GetMonthFristDay(DateTime.Now);
            items.Add(new KTItem((date.Date.AddMonths(1).ToString("yyyy年MM月")),
            (date.Date.AddMonths(1).ToString("yyyy-MM-dd"))));
            for (int i = 0; i <= 6; i++)
            {
                items.Add(new KTItem((date.Date.AddMonths(-i).ToString("yyyy年MM月")),
                    (date.Date.AddMonths(-i).ToString("yyyy-MM-dd"))));
            }

            cbMonth.DataSource = items;
            cbMonth.DisplayMember = "Text";
            cbMonth.ValueMember = "Value";
        }

        public DateTime? Value
        {
            get 
            {
                if (cbMonth.SelectedItem == null)
                    return null;
                else
                    return BLLCommon.GetDateTime(cbMonth.SelectedValue);
            }
            // The value is matched as a "yyyy-MM-dd" string, so a date that is not the first of
            // one of the listed months selects nothing; null clears the selection.
            set { if (value.HasValue) cbMonth.SelectedValue = value.Value.ToString("yyyy-MM-dd"); else cbMonth.SelectedIndex = -1; }
        }
    }
}
