/*
 * Lets the user drag a form by pressing and moving the left mouse button over any one control.
 * MouseDown records the cursor's screen position and the form's location. MouseMove moves the form
 * by how far the cursor has travelled since then. MouseUp ends the drag.
 */
using System.Windows.Forms;

namespace WelreTia.Helper
{
    /// <summary>
    /// 窗口拖动辅助类
    /// </summary>
    public class DragMoveFormHelper
    {

        /// <summary>
        /// Start points saved on MouseDown; Cursor.Position is in screen coordinates, the same
        /// space as a top-level form's Location.
        /// </summary>
        private System.Drawing.Point _dragCursorPoint;
        private System.Drawing.Point _dragFormPoint;
        //是否正在拖动窗口  
        bool _dragging = false;
        private Control _control;
        private Form _form;
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="control">鼠标控制控件</param>
        /// <param name="form">要拖动的窗口</param>
        public DragMoveFormHelper(Control control, Form form)
        {
            _control = control;
            _form = form;

            // The handlers are attached to the given control, not the form, so only presses on
            // that control start a drag.
            _control.MouseDown += _control_MouseDown;
            _control.MouseMove += _control_MouseMove;
            _control.MouseUp += _control_MouseUp;
        }

        private void _control_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this._dragging = false;
            }
        }

        private void _control_MouseMove(object sender, MouseEventArgs e)
        {
            // Without the flag set by MouseDown, a plain mouse-over would move the form.
            if (_dragging)
            {
                //根据鼠标指针计算窗体应该移动到的位置  
                System.Drawing.Point dragOffset =
                    System.Drawing.Point.Subtract(Cursor.Position,
                    new System.Drawing.Size(_dragCursorPoint));

                // Example: press at cursor (500,300) with the form at (100,50); moving to
                // (520,310) gives offset (20,10), so the form goes to (120,60).
                _form.Location =
                    System.Drawing.Point.Add(_dragFormPoint, new System.Drawing.Size(dragOffset));
            }
        }

        private void _control_MouseDown(object sender, MouseEventArgs e)
        {
            //当鼠标左键按下时开始拖动  
            if (e.Button == MouseButtons.Left)
            {
                //移动时的鼠标位置  
                //即当窗口移动时，窗口坐标 都按照该鼠标的起始位置为准进行偏移  
                _dragCursorPoint = Cursor.Position;

                //窗口移动之前，所在的坐标  
                _dragFormPoint = _form.Location;

                //开始拖动窗口  
                this._dragging = true;
            }
        }
    }
}
