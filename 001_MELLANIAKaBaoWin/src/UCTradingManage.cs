using System.Drawing;

namespace MELLANIA.KaBaoWin
{
    /// <summary>
    /// 交易管理：页面内显示frmTradingManage
    /// </summary>
    public class UCTradingManage : UCListControlBase
    {
        private frmTradingManage _frm = null;

        public UCTradingManage()
        {
            this.Size = new Size(1255, 700);
            _frm = new frmTradingManage();
            this.Controls.Add(_frm);
        }

        /// <summary>
        /// 数据输出函数
        /// </summary>
        public override bool ShowData()
        {
            _frm.Show();
            return true;
        }
    }
}
