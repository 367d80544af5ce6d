/*
 * A drop-down list of banks, filled from Current.GetBankList as soon as the control is built.
 * Value reads and writes the selected BankID.
 */
using System.Windows.Forms;

namespace MELLANIA.KaBaoWin
{
    /// <summary>
    /// 银行选择控件
    /// </summary>
    public partial class ucSelectBank : UserControl
    {
        /// <summary>
        /// 银行选择控件
        /// </summary>
        public ucSelectBank()
        {
            InitializeComponent();
            BindData();
        }

        /// <summary>
        /// 绑定数据（Current.GetBankList）
        /// </summary>
        public void BindData()
        {
            // Both members are set before DataSource, so the binding uses Text and Value from the
            // start.
            this.cbCardList.DisplayMember = "Text";
            this.cbCardList.ValueMember = "Value";
            this.cbCardList.DataSource = Current.GetBankList();
        }

        /// <summary>
        /// 取得或设置选择的银行编号（BankID）
        /// </summary>
        public int Value
        {
            set
            {
                this.cbCardList.SelectedValue = value;
            }
            get
            {
                // With nothing selected, Value is 0. Otherwise the selected value is converted
                // through its string form with 0 as the fallback, so a selected "3" gives 3.
                if (this.cbCardList.SelectedItem == null)
                    return 0;
                else
                    return BLLCommon.GetInt(this.cbCardList.SelectedValue.ToString(), 0);
            }
        }
    }
}
