/*
 * Polls the cursor's screen position every 20 ms with a Windows Forms timer, which ticks on the UI
 * thread. It raises OnMouseMoved only when the position differs from the last one seen. Polling
 * starts in the constructor and stops in Dispose.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WelreTia.WinAPI
{
    /// <summary>
    /// 鼠标钩子：鼠标移动时以屏幕坐标通知，构造时开始，Dispose停止。
    /// Mono下没有user32钩子，用定时器（UI线程）轮询Control.MousePosition
    /// </summary>
    public class MouseHook : IDisposable
    {
        public struct POINT
        {
            public int X;
            public int Y;
        }

        public event EventHandler<POINT> OnMouseMoved;

        private Timer _timer = new Timer();
        /// <summary>
        /// Taken when the object is created, so the first tick raises nothing unless the cursor has
        /// moved since construction.
        /// </summary>
        private Point _lastPoint = Control.MousePosition;

        public MouseHook()
        {
            _timer.Interval = 20;
            _timer.Tick += Timer_Tick;
            _timer.Start();
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            Point point = Control.MousePosition;
            if (point == _lastPoint)
            {
                return;
            }
            _lastPoint = point;
            OnMouseMoved?.Invoke(this, new POINT() { X = point.X, Y = point.Y });
        }

        public void Dispose()
        {
            _timer.Stop();
            _timer.Dispose();
        }
    }
}
