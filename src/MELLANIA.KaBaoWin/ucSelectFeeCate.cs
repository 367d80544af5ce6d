/*
 * Wraps a drop-down list that is bound to Current.GetFeeCateList when the control is constructed.
 * Value returns 0 with no selection, and otherwise converts SelectedValue through
 * BLLCommon.GetInt, passing 9999 as the second argument. Text returns the displayed text or
 * string.Empty.
 */
using System.Windows.Forms;

namespace MELLANIA.KaBaoWin
{
    public partial class ucSelectFeeCate : UserControl
    {
        public ucSelectFeeCate()
        {
            InitializeComponent();
            BindData();
        }

        /// <summary>
        /// 绑定
        /// </summary>
        public void BindData()
        {
            // The bound items must expose Text and Value properties for the members set next.
            cbCardList.DataSource = Current.GetFeeCateList();
            cbCardList.DisplayMember = "Text";
            cbCardList.ValueMember = "Value";

        }

        /// <summary>
        /// 获取或设置选中值
        /// </summary>
        public int Value 
        {
            get 
            {
                if (cbCardList.SelectedItem == null)
                    return 0;
                else
                    return BLLCommon.GetInt(cbCardList.SelectedValue.ToString(),9999);
            }
            set 
            { 
                cbCardList.SelectedValue = value ; 
            }
        }

        /// <summary>
        /// 获取或设置选中文本
        /// </summary>
        public string Text
        {
            get 
            {
                if (cbCardList.SelectedItem == null)
                    return string.Empty;
                else
                    return cbCardList.Text;
            }
            // FindStringExact ignores case and returns -1 when nothing matches, which clears the
            // selection.
            set { cbCardList.SelectedIndex = cbCardList.FindStringExact(value); }
        }
    }
}
