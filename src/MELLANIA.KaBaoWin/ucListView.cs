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

        private int pendingSelectRow = -1;

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // A row selected before the list had a window raised no ItemSelectionChanged; it is
            // raised once the list has finished showing, so the owner shows the selected row.
            int index = pendingSelectRow;
            pendingSelectRow = -1;
            if (index >= 0)
            {
                this.BeginInvoke((MethodInvoker)delegate
                {
                    if (index < this.Items.Count && this.SelectedItems.Count > 0 && this.Items[index].Selected)
                        this.OnItemSelectionChanged(new ListViewItemSelectionChangedEventArgs(this.Items[index], index, true));
                });
            }
        }

        /// <summary>
        /// 选中指定行
        /// </summary>
        public void SelectRow(int index)
        {
            if (index < 0 || index >= this.Items.Count)
                return;
            if (!this.IsHandleCreated)
                pendingSelectRow = index;
            this.SelectedItems.Clear();
            this.Items[index].Selected = true;
            this.Items[index].Focused = true;
            this.Items[index].EnsureVisible();
        }
    }
}
