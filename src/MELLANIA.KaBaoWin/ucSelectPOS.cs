/*
 * Wraps a drop-down list of POS merchants bound to a fee-rate ID, exposing the selected ID, name
 * and item and forwarding the list's selection-change event. BindData must run before the getters
 * mean anything. When no rate ID is given, or when a rate has no merchants and IsShowNullDataItem
 * is set, the list holds a single placeholder whose value is an empty string.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace MELLANIA.KaBaoWin
{
    /// <summary>
    /// POS商户选择控件
    /// </summary>
    public partial class ucSelectPOS : UserControl
    {
        /// <summary>
        /// Defaults to false; read only when a rate's merchant list comes back empty.
        /// </summary>
        private bool isShowNullDataItem;

        /// <summary>
        /// POS商户选择控件
        /// </summary>
        public ucSelectPOS()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 当没有数据可选值时，是否显示空内容项（默认false）
        /// </summary>
        public bool IsShowNullDataItem { get => isShowNullDataItem; set => isShowNullDataItem = value; }

        /// <summary>
        /// 绑定数据
        /// </summary>
        /// <param name="rateID">费率编号</param>
        public void BindData(string rateID)
        {
            // A null or empty rate ID replaces the list with a single prompt to choose a fee rate
            // first.
            if (!string.IsNullOrEmpty(rateID))
            {
                // DisplayMember and ValueMember are set after DataSource, naming the merchant
                // alias and ID fields.
                this.cbCardList.DataSource = Current.GetPOSListByRateID(rateID);
                this.cbCardList.DisplayMember = PosTerminal.TableDataField.PoAsName.FieldName;
                this.cbCardList.ValueMember = PosTerminal.TableDataField.POID.FieldName;
                // With no merchants and IsShowNullDataItem false, the list stays empty, so Value
                // and Text return an empty string.
                if (!(this.cbCardList.Items.Count > 0))
                {
                    if (IsShowNullDataItem)
                    {
                        List<KTItem> list = new List<KTItem>();
                        list.Add(new KTItem("<当前没有可选择的POS商户>", string.Empty));
                        this.cbCardList.DataSource = list;
                        this.cbCardList.DisplayMember = "Text";
                        this.cbCardList.ValueMember = "Value";
                    }
                }
            }
            else
            {
                List<KTItem> list = new List<KTItem>();
                list.Add(new KTItem("==请先选择费率==", string.Empty));
                this.cbCardList.DataSource = list;
                this.cbCardList.DisplayMember = "Text";
                this.cbCardList.ValueMember = "Value";
            }
        }
        /// <summary>
        /// 取得选择的POS商户编号
        /// </summary>
        public string Value
        {
            set
            {
                // Matched against the ValueMember field of the bound items.
                this.cbCardList.SelectedValue = value;
            }
            get
            {
                // Returns an empty string rather than null when nothing is selected.
                if (this.cbCardList.SelectedItem == null)
                    return string.Empty;
                else
                    return this.cbCardList.SelectedValue.ToString();
            }
        }
        /// <summary>
        /// 取得选择的POS商户名称
        /// </summary>
        public string Text
        {
            set
            {
                // FindStringExact returns -1 when no item text matches, and assigning -1 clears
                // the selection.
                this.cbCardList.SelectedIndex = this.cbCardList.FindStringExact(value);
            }
            get
            {
                if (this.cbCardList.SelectedItem == null)
                    return string.Empty;
                else
                    return this.cbCardList.Text;
            }
        }

        /// <summary>
        /// 获取当前选择的POS商户信息对象
        /// </summary>
        public PosTerminal PosItem
        {
            get
            {
                if (this.cbCardList.SelectedItem == null)
                    return null;
                else
                    return this.cbCardList.SelectedItem as PosTerminal;
            }
        }

        /// <summary>
        /// 选择项改变事件
        /// </summary>
        public event EventHandler SelectedIndexChanged
        {
            add
            {
                // Handlers attach directly to the inner ComboBox, so their sender is that
                // ComboBox, not this control.
                this.cbCardList.SelectedIndexChanged += value;
            }
            remove
            {
                this.cbCardList.SelectedIndexChanged -= value;
            }
        }

    }
}
