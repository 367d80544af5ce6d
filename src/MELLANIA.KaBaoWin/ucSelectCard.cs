/*
 * A drop-down list of bank cards that stays empty until BindData runs. BindData lists every card,
 * or only one customer's cards, and can put an "all" entry first. Value reads and writes the
 * selected KID as a string. SelectedValueChanged passes handlers straight to the inner combo box.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace MELLANIA.KaBaoWin
{
    /// <summary>
    /// 银行卡选择控件
    /// </summary>
    public partial class ucSelectCard : UserControl
    {
        /// <summary>
        /// 银行卡选择控件
        /// </summary>
        public ucSelectCard()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        /// <param name="isShowAll">是否在最前面加一项“全部银行卡”，其值为空字符串</param>
        /// <param name="cid">客户编号；为空时列出全部银行卡</param>
        public void BindData(bool isShowAll, string cid)
        {
            List<KTItem> list = new List<KTItem>();
            // The "all" entry has an empty value, so Value returns empty both for it and for no
            // selection.
            if (isShowAll)
                list.Add(new KTItem("==全部银行卡==", string.Empty));
            if (string.IsNullOrEmpty(cid))
            {
                // Each key becomes the item's value and each name its displayed text.
                foreach (KeyValuePair<string, string> kv in Current.GetKD002NameList())
                    list.Add(new KTItem(kv.Value, kv.Key));
            }
            else
            {
                foreach (KaCardRecord card in Current.GetKD002ByCID(cid))
                    list.Add(new KTItem(card.KaAsName, card.KID));
            }
            this.cbCardList.DisplayMember = "Text";
            this.cbCardList.ValueMember = "Value";
            this.cbCardList.DataSource = list;
        }

        /// <summary>
        /// 取得或设置选择的银行卡编号（KID）
        /// </summary>
        public string Value
        {
            set
            {
                // Before BindData has run, setting Value does nothing. A null value becomes empty,
                // which selects the "all" entry when it is present.
                if (this.cbCardList.DataSource != null)
                    this.cbCardList.SelectedValue = value ?? string.Empty;
            }
            get
            {
                if (this.cbCardList.SelectedItem == null)
                    return string.Empty;
                else
                    return BLLCommon.GetString(this.cbCardList.SelectedValue);
            }
        }

        /// <summary>
        /// 选择项改变事件
        /// </summary>
        public event EventHandler SelectedValueChanged
        {
            add
            {
                // Because handlers are attached to the inner combo box, they receive the ComboBox
                // as sender, not this control.
                this.cbCardList.SelectedValueChanged += value;
            }
            remove
            {
                this.cbCardList.SelectedValueChanged -= value;
            }
        }
    }
}
