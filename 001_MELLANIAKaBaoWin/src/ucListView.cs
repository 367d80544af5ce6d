using System;
using System.Windows.Forms;

namespace MELLANIA.KaBaoWin
{
    /// <summary>
    /// 列表控件
    /// </summary>
    public class ucListView : ListView
    {
        /// <summary>
        /// 双击记录事件（只在双击到记录上时触发）
        /// </summary>
        public event EventHandler ItemDoubleClick;

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            if (e.Button == MouseButtons.Left && this.GetItemAt(e.X, e.Y) != null && this.SelectedItems.Count > 0)
            {
                if (ItemDoubleClick != null) ItemDoubleClick(this, e);
            }
        }

        /// <summary>
        /// 选中指定行
        /// </summary>
        public void SelectRow(int index)
        {
            if (index < 0 || index >= this.Items.Count)
                return;
            this.SelectedItems.Clear();
            this.Items[index].Selected = true;
            this.Items[index].Focused = true;
            this.Items[index].EnsureVisible();
        }
    }
}
