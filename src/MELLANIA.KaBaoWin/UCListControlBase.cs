using System.Windows.Forms;

namespace MELLANIA.KaBaoWin
{
    /// <summary>
    /// 列表显示基类
    /// </summary>
    public class UCListControlBase : UserControl
    {
        /// <summary>
        /// 由皮肤调用
        /// </summary>
        /// <returns></returns>
        public virtual bool ShowData()
        {
            // Returns false here; derived lists override it to load and report true.
            return false;
        }

        /// <summary>
        /// 刷新
        /// </summary>
        /// <returns></returns>
        public virtual bool Refresh()
        {
            // Returns false here; derived lists override it when they can reload.
            return false;
        }
    }
}
