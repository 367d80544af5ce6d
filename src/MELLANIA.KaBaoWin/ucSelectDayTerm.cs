/*
 * Offers a fixed list of day counts, from 1 to 100, in a drop-down and exposes the chosen count as
 * an int through Value.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace MELLANIA.KaBaoWin
{
    public partial class ucSelectDayTerm : UserControl
    {
        public ucSelectDayTerm()
        {
            InitializeComponent();
            // The list is bound in the constructor, so a host that sets Value during its own
            // InitializeComponent finds the items already there.
            BindData();
        }

        public void BindData()
        {
            List<KVItem> list = new List<KVItem>();
            list.Add(new KVItem("最近1天", 1));
            list.Add(new KVItem("最近2天", 2));
            list.Add(new KVItem("最近3天", 3));
            list.Add(new KVItem("最近5天", 5));
            list.Add(new KVItem("最近7天", 7));
            list.Add(new KVItem("最近10天", 10));
            list.Add(new KVItem("最近15天", 15));
            list.Add(new KVItem("最近20天", 20));
            list.Add(new KVItem("最近25天", 25));
            list.Add(new KVItem("最近30天", 30));
            list.Add(new KVItem("最近35天", 35));
            list.Add(new KVItem("最近40天", 40));
            list.Add(new KVItem("最近50天", 50));
            list.Add(new KVItem("最近60天", 60));
            list.Add(new KVItem("最近70天", 70));
            list.Add(new KVItem("最近80天", 80));
            list.Add(new KVItem("最近90天", 90));
            list.Add(new KVItem("最近100天", 100));

            // DisplayMember and ValueMember name KVItem's Text and Value, so SelectedValue yields
            // the day count as a number.
            cbCardList.DataSource = list;
            cbCardList.DisplayMember = "Text";
            cbCardList.ValueMember = "Value";
        }

        public int Value
        {
            get
            {
                // Returns 0 when nothing is selected, so callers that add Value days get today as
                // the end date.
                if (cbCardList.SelectedItem == null)
                    return 0;
                else
                    return BLLCommon.GetInt(cbCardList.SelectedValue.ToString(), 1);
            }
            set
            {
                // The value is matched against the Value member of the bound items, such as 7.
                cbCardList.SelectedValue = value;
            }
        }
    }
}
