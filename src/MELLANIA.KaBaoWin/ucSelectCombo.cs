using System.Collections.Generic;
using System.Windows.Forms;

namespace MELLANIA.KaBaoWin
{
    /// <summary>
    /// 服务套餐选择控件
    /// </summary>
    public partial class ucSelectCombo : UserControl
    {
        /// <summary>
        /// 服务套餐选择控件
        /// </summary>
        public ucSelectCombo()
        {
            InitializeComponent();
            BindData();
        }

        /// <summary>
        /// 绑定数据（套餐来自Current.KD006List）
        /// </summary>
        public void BindData()
        {
            List<KTItem> list = new List<KTItem>();
            if (Current.KD006List != null)
            {
                foreach (ComboFeeRecord combo in Current.KD006List)
                    list.Add(new KTItem(combo.ComboName, combo.ComboID));
            }
            this.cbCardList.DisplayMember = "Text";
            this.cbCardList.ValueMember = "Value";
            this.cbCardList.DataSource = list;
        }

        /// <summary>
        /// 取得或设置选择的套餐编号（ComboID）
        /// </summary>
        public string Value
        {
            set
            {
                // An empty value (the designer's default) keeps the first combo selected, so a
                // new card starts with a combo.
                if (!string.IsNullOrEmpty(value))
                    this.cbCardList.SelectedValue = value;
            }
            get
            {
                if (this.cbCardList.SelectedItem == null)
                    return string.Empty;
                else
                    return BLLCommon.GetString(this.cbCardList.SelectedValue);
            }
        }
    }
}
