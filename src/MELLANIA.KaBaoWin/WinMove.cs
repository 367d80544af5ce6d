/*
 * Drags a borderless form while the left button is held on a given control. The press saves the
 * cursor and form screen positions, and each move shifts the form by the cursor's travel.
 */
using System.Drawing;
using System.Windows.Forms;

namespace MELLANIA.KaBaoWin
{
    /// <summary>
    /// 按住控件拖动无边框窗体
    /// </summary>
    public class WinMove
    {
        private Form _form;
        private bool _isDown = false;
        private Point _mouseStart;
        private Point _formStart;

        /// <summary>
        /// 按住control拖动form
        /// </summary>
        public WinMove(Form form, Control control)
        {
            _form = form;
            control.MouseDown += new MouseEventHandler(control_MouseDown);
            control.MouseMove += new MouseEventHandler(control_MouseMove);
            control.MouseUp += new MouseEventHandler(control_MouseUp);
        }

        private void control_MouseDown(object sender, MouseEventArgs e)
        {
            // A maximized or minimized form is not dragged, and buttons other than the left one do
            // nothing.
            if (e.Button != MouseButtons.Left || _form.WindowState != FormWindowState.Normal)
                return;
            _isDown = true;
            _mouseStart = Control.MousePosition;
            _formStart = _form.Location;
        }

        private void control_MouseMove(object sender, MouseEventArgs e)
        {
            if (!_isDown)
                return;
            Point p = Control.MousePosition;
            // Screen coordinates are used because e.Location is relative to the control. For
            // example, a form starting at (100,50) with the cursor moving from (300,200) to
            // (310,195) goes to (110,45).
            _form.Location = new Point(_formStart.X + p.X - _mouseStart.X, _formStart.Y + p.Y - _mouseStart.Y);
        }

        private void control_MouseUp(object sender, MouseEventArgs e)
        {
            _isDown = false;
        }
    }
}
