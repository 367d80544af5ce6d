using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace MELLANIA.KaBaoWin
{
    /// <summary>
    /// 客户选择控件
    /// </summary>
    public partial class ucSelectCustomer : UserControl
    {
        /// <summary>
        /// 客户选择控件
        /// </summary>
        public ucSelectCustomer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 绑定数据（客户来自Current.KD001List）
        /// </summary>
        /// <param name="isShowAll">是否在最前面加一项“全部客户”，其值为空字符串</param>
        public void BindData(bool isShowAll)
        {
            List<KTItem> list = new List<KTItem>();
            if (isShowAll)
                list.Add(new KTItem("==全部客户==", string.Empty));
            if (Current.KD001List != null)
            {
                foreach (CustomerRecord c in Current.KD001List)
                    list.Add(new KTItem(c.CName, c.CID));
            }
            // The members are set before the source, so SelectedValueChanged never sees an item
            // without its ValueMember.
            this.cbCardList.DisplayMember = "Text";
            this.cbCardList.ValueMember = "Value";
            this.cbCardList.DataSource = list;
        }

        /// <summary>
        /// 取得或设置选择的客户编号（CID）
        /// </summary>
        public string Value
        {
            set
            {
                // Before BindData there is nothing to select.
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
                this.cbCardList.SelectedValueChanged += value;
            }
            remove
            {
                this.cbCardList.SelectedValueChanged -= value;
            }
        }
    }
}
