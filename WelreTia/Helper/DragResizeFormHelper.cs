using System;

using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace WelreTia.Helper
{
    /// <summary>
    /// Lets a user resize a form by dragging on a handle control; width and height both follow the
    /// mouse delta.
    /// </summary>
    public class DragResizeFormHelper
    {
        private Control _control;
        private Form _form;
        private bool _isDragging;
        private Point _lastPoint;
        private int _limitWidth;

        public DragResizeFormHelper(Control control, Form form, int rightWidth=0)
        {
            _control = control;
            _form = form;

            // The grab zone is at most as wide as the handle's shorter side, and rightWidth caps
            // it further; the default 0 disables the zone check entirely.
            _limitWidth = Math.Min(_control.Width, _control.Height);
            _limitWidth = Math.Min(_limitWidth, rightWidth);


            _control.MouseUp += _control_MouseUp;
            _control.MouseMove += _control_MouseMove;
            _control.MouseDown += _control_MouseDown;
            _control.MouseLeave += _control_MouseLeave;
            _control.MouseEnter += _control_MouseEnter;

        }

        private void _control_MouseEnter(object sender, EventArgs e)
        {
            _form.Cursor = Cursors.HSplit;
        }

        private void _control_MouseLeave(object sender, EventArgs e)
        {
            _form.Cursor = Cursors.Default;
        }

        private void _control_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Point point = e.Location;
                if (_limitWidth > 0)
                {
                    // Only the rightmost _limitWidth pixels accept a grab, e.g. width 100 and
                    // limit 20 gives X in 80..100.
                    int grabLeft = _control.Width - _limitWidth;
                    int grabRight = _control.Width;
                    if (!(grabLeft <= point.X && point.X <= grabRight))
                    {
                        _form.Cursor = Cursors.Default;
                        return;
                    }
                }

                _isDragging = true;
                _lastPoint = Control.MousePosition;
            }
        }

        private void _control_MouseMove(object sender, MouseEventArgs e)
        {
            // The handler hops to a new thread and straight back through Invoke, so the resize
            // still runs on the UI thread. A form closed in the meantime takes no more steps.
            System.Threading.Thread thread = new System.Threading.Thread(new System.Threading.ThreadStart(() =>
            {
                try
                {
                    _form.Invoke(new Action(() =>
                    {
                        Point point = e.Location;
                        if (_limitWidth > 0)
                        {
                            int grabLeft = _control.Width - _limitWidth;
                            int grabRight = _control.Width;
                            if (!(grabLeft <= point.X && point.X <= grabRight))
                            {
                                _form.Cursor = Cursors.Default;
                            }
                        }

                        // Each step adds only the change since the last point, so updating _lastPoint
                        // keeps the resize from compounding.
                        if (_isDragging)
                        {
                            // The handle moves with the form edge, so the change is taken in screen
                            // coordinates, where the press point stays put.
                            Point screenPoint = Control.MousePosition;
                            int dx = screenPoint.X - _lastPoint.X;
                            int dy = screenPoint.Y - _lastPoint.Y;
                            _form.Width += dx;
                            _form.Height += dy;
                            _lastPoint = screenPoint;
                        }
                    }));
                }
                catch (ObjectDisposedException)
                {
                }
                catch (InvalidOperationException)
                {
                }
            }));
            thread.Start();
        }

        private void _control_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // A drag ends only on a left-button release; other buttons leave _isDragging state
                // untouched.
                _isDragging = false;
                _form.Cursor = Cursors.Default;
            }
        }
    }
}
