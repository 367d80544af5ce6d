/*
 * A LinkLabel with a transparent background that shows a hand cursor, used as a simple hyperlink
 * control.
 */
using System.Windows.Forms;
using System.Drawing;

namespace MELLANIA.KaBaoWin
{
    /// <summary>
    /// 自定义超链接
    /// </summary>
    public class UCLink : LinkLabel
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public UCLink()
        {
            this.BackColor = Color.Transparent;
            this.Cursor = Cursors.Hand;
        }
    }
}
