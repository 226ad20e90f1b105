/*
 * Draws a vertical scrollbar for a container whose child controls are rows of equal height, and
 * scrolls by moving each child instead of using the container's own scrolling. RefreshBar measures
 * the rows, works out the scroll range Max_MH (total row height minus visible height) and caches
 * the sizes. It runs when DataSource is assigned and again when this control is resized. The wheel
 * and drag handlers then use those cached values to move the rows and the thumb label "bar"
 * together. The thumb and the content stay proportional: bar Y / (PH - bar height) equals offset /
 * Max_MH.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Language;
using NormalHelper;
namespace WelreTia.UI
{
    /// <summary>
    /// 滚动条，位置固定，只设置数据源，即可显示一个竖向的滚动条
    /// </summary>
    public partial class PanelScrollVertical : UserControl
    {
        public PanelScrollVertical()
        {
            InitializeComponent();
            // Applies the default colours from the backing fields, because only the property
            // setters push a colour onto the controls.
            BackColor = ScrollBackColor;
            bar.BackColor = BarBackColor;
            this.SizeChanged += PanelScrollVertical_SizeChanged;
            // Dragging is tracked on the thumb label only: mouse-down arms it, mouse-up disarms
            // it, and ExcuteDragMove handles the moves in between.
            bar.MouseDown += ExcuteStartMove;
            bar.MouseUp += ExcuteStopMove;
            bar.MouseMove += ExcuteDragMove;
            // The DataSource setter also hooks the wheel on the current container, so the wheel
            // scrolls over the rows as well as over the bar.
            MouseWheel += ExcuteWheelMove;
            LanguageHelper.ResetControlTexts(this);
        }
        /// <summary>
        /// Set by mouse-down on the thumb and cleared by mouse-up; ExcuteDragMove ignores mouse
        /// moves while it is false.
        /// </summary>
        bool _isDrag = false;//可以拖动了

        private void ExcuteWheelMove(object sender, MouseEventArgs e)
        {
            if (!CanScroll)
            {
                return;
            }
            // Wheel down (negative Delta) shifts the content up by MH pixels, and wheel up shifts
            // it down.
            int step = e.Delta < 0 ? -1 * MH : MH;

            // The first row's Y is the current content offset, which is zero or negative, because
            // every row sits at i * RH plus that offset.
            int start = _dataSource.Controls[0].Location.Y;
            start = start + step;
            //最开始位置
            if (start > 0)
            {
                start = 0;
            }
            // Clamps the offset to the range -Max_MH to 0; with Max_MH 200 and MH 32, an offset of
            // -192 plus a step of -32 stops at -200.
            if (start < Max_MH * -1)
            {
                start = Max_MH * -1;
            }
            //处理显示偏移
            for (int i = 0; i < _dataSource.Controls.Count; i++)
            {
                var row = _dataSource.Controls[i];
                int rowX = row.Location.X;
                int rowY = i * RH + start;
                row.Location = new Point(rowX, rowY);
            }
            //移动滚动条
            int barX = bar.Location.X;
            // Negated because start is zero or negative; with PH 360, bar height 20, start -100
            // and Max_MH 200, bar Y is -340 * -100 / 200 = 170.
            decimal scroll_sp = (decimal)(PH - bar.Height) * -1;
            decimal barY = scroll_sp * start / Max_MH;
            bar.Location = new Point(barX, (int)barY);
        }

        private void ExcuteStartMove(object sender, MouseEventArgs e)
        {
            _isDrag = true;
        }
        private void ExcuteStopMove(object sender, EventArgs e)
        {
            _isDrag = false;
        }
        /// <summary>
        /// Stays false until RefreshBar has found rows and a positive Max_MH, so the wheel and
        /// dragging do nothing while the content fits.
        /// </summary>
        bool CanScroll
        {
            get
            {
                bool canScroll = _dataSource != null && _dataSource.Controls != null && _dataSource.Controls.Count > 0;
                canScroll &= Max_MH > 0;
                return canScroll;
            }
        }
        private void ExcuteDragMove(object sender, MouseEventArgs e)
        {
            // Besides CanScroll, dragging also needs Enable, whereas the wheel handler checks
            // CanScroll alone.
            if (!_isDrag || !Enable)
            {
                return;
            }
            if (!CanScroll)
            {
                return;
            }

            int track = PH - bar.Height;
            // e.Y is relative to the thumb, so adding the thumb's top gives the cursor position in
            // this control's coordinates; the result is then clamped to the track.
            int show_pos = e.Y + bar.Location.Y;
            show_pos = show_pos < 0 ? 0 : show_pos;
            show_pos = show_pos > track ? track : show_pos;

            // Maps thumb position back to content offset. Example: Max_MH 200, track 340, show_pos
            // 170 gives 100, so each row sits at i * RH - 100.
            decimal overhang = (decimal)(Max_MH * show_pos) / (decimal)track;
            //处理显示偏移
            for (int i = 0; i < _dataSource.Controls.Count; i++)
            {
                var row = _dataSource.Controls[i];
                int rowX = row.Location.X;
                decimal rowY = i * RH - overhang;
                row.Location = new Point(rowX, (int)rowY);
            }

            int barX = bar.Location.X;
            // The thumb's top follows the clamped cursor, so it matches the offset just applied to
            // the rows.
            bar.Location = new Point(barX, show_pos);

        }
        /// <summary>
        /// Resizing recomputes heights and scrolls to the last requested row.
        /// </summary>
        private void PanelScrollVertical_SizeChanged(object sender, EventArgs e)
        {
            RefreshBar(_selectIndex);
        }
        #region 滚动条界面属性
        private Color _scrollBackColor = Color.FromArgb(59, 63, 67);
        public Color ScrollBackColor
        {
            get { return _scrollBackColor; }

            set
            {
                // Stores the colour and paints it straight away, so a later change needs no
                // refresh.
                _scrollBackColor = value;
                this.BackColor = value;
            }
        }
        private Color _barBackColor = Color.FromArgb(98, 101, 104);
        public Color BarBackColor
        {
            get { return _barBackColor; }
            set
            {
                _barBackColor = value;
                bar.BackColor = value;
            }
        }

        #endregion

        /// <summary>
        /// 重置滚动条
        /// </summary>
        public void Reset()
        {
            //未启用
            Enable = false;
            //回到初始位置
            bar.Location = new System.Drawing.Point(0, 0);
        }
        bool _enable = false; //未启用
        public bool Enable
        {
            get { return _enable; }
            set
            {
                // Showing or hiding also switches Enabled, so a hidden bar takes no input.
                _enable = value;
                if (_enable)
                {
                    this.Show();
                    Enabled = true;
                }
                else
                {
                    //进行隐藏
                    this.Hide();
                    Enabled = false;
                }
            }
        }

        /// <summary>
        /// 每次滚轮滚动的距离
        /// </summary>
        public int MH { get; set; }
        /// <summary>
        /// 显示区的高度
        /// </summary>
        private int PH { get; set; }
        /// <summary>
        /// 滚动区域高度
        /// </summary>
        private int NH { get; set; }
        /// <summary>
        /// 每行显示的高度
        /// </summary>
        private int RH { get; set; }
        /// <summary>
        /// 最大的选择区域
        /// </summary>
        private int Max_MH { get; set; }

        private Control _dataSource;
        /// <summary>
        /// Assigning a container moves the wheel hook onto it and recomputes the bar with row 0 as
        /// the target.
        /// </summary>
        public Control DataSource
        {
            get { return _dataSource; }
            set
            {
                // The previous source stops scrolling these rows.
                if (_dataSource != null)
                {
                    _dataSource.MouseWheel -= ExcuteWheelMove;
                }
                _dataSource = value;
                if (_dataSource != null)
                {
                    // Removing the handler before adding it keeps it from being attached twice
                    // when the same control is assigned again.
                    _dataSource.MouseWheel -= ExcuteWheelMove;
                    _dataSource.MouseWheel += ExcuteWheelMove;
                }
                RefreshBar(0);
            }
        }
        /// <summary>
        /// Last row index passed to RefreshBar; resizing reuses it.
        /// </summary>
        int _selectIndex;
        /// <summary>
        /// Recomputes the sizes from DataSource. If the target row lies outside the visible area,
        /// it scrolls so that row is at the top, or so the content ends at the bottom. Once rows
        /// exist, rowIndex must be a valid index into DataSource.Controls.
        /// </summary>
        public void RefreshBar(int rowIndex)
        {
            if (_dataSource == null || _dataSource.Controls == null || _dataSource.Controls.Count == 0)
            {
                // With no rows at all, the bar is hidden.
                Enable = false;
                return;
            }
            _selectIndex = rowIndex;
            //实际高度
            PH = _dataSource.Height;
            // Every row is taken to be as tall as the last child. For example, 12 rows of 32 in a
            // 360-high view give NH 384 and Max_MH 24.
            var sample = _dataSource.Controls[_dataSource.Controls.Count - 1];

            //滚动区域高度
            NH = sample.Height * _dataSource.Controls.Count;
            //尺寸
            RH = sample.Height;

            // A zero wheel step defaults to one row height.
            if (MH == 0)
            {
                MH = RH;
            }
            //最大的选择范围
            Max_MH = NH - PH;

            //可以进行滚动
            if (Max_MH <= 0)
            {
                // Content fits in the view: nothing to scroll, so the rows go back to the top, and
                // Enable is left unchanged.
                for (int i = 0; i < _dataSource.Controls.Count; i++)
                {
                    var row = _dataSource.Controls[i];
                    row.Location = new Point(row.Location.X, i * RH);
                }
                return;
            }
            // A row whose top already lies within 0..PH counts as visible, so nothing moves.
            var y = _dataSource.Controls[rowIndex].Location.Y;
            //无需刷新
            if ((y >= 0 && y <= PH))
            {
                return;
            }

            // The offset puts the target row at the top, capped at Max_MH so the last row ends at
            // the bottom; row 10 with RH 32 asks for 320, which Max_MH 200 reduces to 200.
            int offset = rowIndex * RH;//滚动条位置
            //滚动区域

            if (offset > Max_MH)
            {
                offset = Max_MH;
            }
            
            //处理显示偏移
            for (int i = 0; i < _dataSource.Controls.Count; i++)
            {
                var row = _dataSource.Controls[i];
                int rowX = row.Location.X;
                int rowY = i * RH - offset;
                row.Location = new Point(rowX, rowY);
            }
            //移动滚动条
            int barX = bar.Location.X;
            int barY = bar.Location.Y;
            // Example: PH 360, bar height 20, offset 100, Max_MH 200 gives bar Y 170.
            barY = (PH - bar.Height) * offset / Max_MH;
            bar.Location = new Point(barX, barY);

        }



    }
}
