/*
 * A Windows Forms TextBox subclass whose constructor gives every new instance one fixed, bold
 * 12-point font.
 */
using System.Drawing;
using System.Windows.Forms;

namespace MELLANIA.KaBaoWin
{
    /// <summary>
    /// 自定义TxtBox
    /// </summary>
   public  class MELLANIATxtBox:TextBox
    {
       /// <summary>
       /// 构造函数   
       /// </summary>
       public MELLANIATxtBox()
       {
           this.Font = new Font("宋体", 12, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));

       }
    }
}
