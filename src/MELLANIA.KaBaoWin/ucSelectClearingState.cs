/*
 * A drop-down list of clearing states, filled by BindData. It always holds Waiting, UnPay and Pay,
 * and can put an "all" entry with the value -99 in front of them. Value reads and writes the state
 * as its enum integer.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace MELLANIA.KaBaoWin
{
    /// <summary>
    /// 结算状态选择控件
    /// </summary>
    public partial class ucSelectClearingState : UserControl
    {
        /// <summary>
        /// 结算状态选择控件
        /// </summary>
        public ucSelectClearingState()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        /// <param name="isShowAll">是否在最前面加一项“全部状态”，其值为-99</param>
        public void BindData(bool isShowAll)
        {
            List<KVItem> list = new List<KVItem>();
            if (isShowAll)
                list.Add(new KVItem("==全部状态==", -99));
            // The states appear in this fixed order, each showing ShowClearingState text and
            // carrying its enum integer as its value.
            foreach (ClearingState state in new ClearingState[] { ClearingState.Waiting, ClearingState.UnPay, ClearingState.Pay })
                list.Add(new KVItem(ShowText.ShowClearingState(state), (int)state));
            this.cbCardList.DisplayMember = "Text";
            this.cbCardList.ValueMember = "Value";
            this.cbCardList.DataSource = list;
        }

        /// <summary>
        /// 取得或设置选择的结算状态；-99为全部
        /// </summary>
        public int Value
        {
            set
            {
                // Before BindData has run, setting Value does nothing.
                if (this.cbCardList.DataSource != null)
                    this.cbCardList.SelectedValue = value;
            }
            get
            {
                // No selection returns -99, the same as the "all" entry, so callers treat both as
                // no filter. Choosing Pay returns (int)ClearingState.Pay.
                if (this.cbCardList.SelectedItem == null)
                    return -99;
                else
                    return BLLCommon.GetInt(this.cbCardList.SelectedValue.ToString(), -99);
            }
        }
    }
}
