/*
 * Shows one picture with its marked rectangles and lets the user draw and edit marks on it through
 * a list of mark flows. Setting DataSource finds the project, renders the picture with its
 * rectangles into the picture box, keeps a copy for the magnifier, centres the box and rebuilds
 * the flows. Mouse and key events from the picture box go to each flow in list order.
 * SelectMarkItem, MarkChange and HideText are stored here and also pushed into the flows that
 * exist, so they may be set before or after DataSource. PanelPictureDataSourceDto turns a file's
 * rectangles into drawable rectangles with a label text and a colour index.
 */
using Language;
using NormalHelper;
using WelreTia.Config;
using WelreTia.Dto;
using WelreTia.Flows;
using WelreTia.UITemp;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace WelreTia.UI
{
    /// <summary>
    /// User control with a header strip that shows the file name and a scrolling body that holds
    /// the picture box and four one-pixel guide lines drawn over it.
    /// </summary>
    public class PanelPicture : UserControl
    {
        /// <summary>
        /// Supplies the text shown when there is no picture and the messages shown when the project
        /// lookup fails.
        /// </summary>
        private ConstTexts textObj = new ConstTexts();

        /// <summary>
        /// Created only when SystemConfig.EnableMarkTypeCountNoLimit is on and null otherwise, so
        /// every use of it sits behind that setting or a null check.
        /// </summary>
        PanelKeyCombine _markPanel;
        /// <summary>
        /// 模式流程列表
        /// </summary>
        List<IMarkFlow> _flowList;
        /// <summary>
        /// 选择中的标记
        /// </summary>
        ProjectMarkItemDto _selectMarkItem;

        /// <summary>
        /// 当前展示的图片副本
        /// </summary>
        Bitmap _bmp;

        /// <summary>
        /// 添加矩形的回调
        /// </summary>
        public Action<ProjectFileRectDto> GetAddRect;

        /// <summary>
        /// Backing field of MarkChange, kept here so flows built later by InitMarkFlow get the same
        /// callback.
        /// </summary>
        Action _markChange;
        /// <summary>
        /// 图片名、文件信息
        /// </summary>
        BitmapHelper.BitmapInfoDto _fileInfo;
        /// <summary>
        /// 当前项目信息
        /// </summary>
        ProjectDto _currentProject;
        /// <summary>
        /// Backing field of HideText; InitMarkFlow and the DataSource render read it through the
        /// property.
        /// </summary>
        bool _hideText;

        /// <summary>
        /// 点击图片时的回调，返回点击处的颜色
        /// </summary>
        public Action<Color> PictureClick;

        private PictureBox pictureBox1;
        /// <summary>
        /// The up/left and down/right line pairs frame the cursor, and while a button is held they
        /// mark the corners of the dragged area.
        /// </summary>
        private PanelLine panel_line_h_up;
        private PanelLineVertical panel_line_v_left;
        private TextBox label_name;
        private Panel panel_top;
        private Panel panel_body;
        private PanelLine panel_line_h_down;
        private PanelLineVertical panel_line_v_right;
        /// <summary>
        /// Designer container released in Dispose; it is null here, so that check skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public PanelPicture()
        {
            InitializeComponent();
            // The click, press, release, move and resize handlers are attached on Load, while
            // leave and wheel are attached here at once.
            this.Load += PanelPicture_Load;
            this.BackColor = Color.Transparent;
            this.pictureBox1.MouseLeave += PictureBox1_MouseLeave;
            this.pictureBox1.MouseWheel += PictureBox1_MouseWheel;
            panel_line_h_up.Visible = false;
            panel_line_h_down.Visible = false;
            panel_line_v_left.Visible = false;
            panel_line_v_right.Visible = false;
            // The mark-type key panel is added to this control, not to the scrolling body, and
            // brought to the front so it sits above the picture.
            if (SystemConfig.EnableMarkTypeCountNoLimit)
            {
                _markPanel = new PanelKeyCombine();
                _markPanel.ForeColor = Color.White;
                _markPanel.Visible = false;
                this.Controls.Add(_markPanel);
                _markPanel.BringToFront();
            }

            //多语言
            LanguageHelper.ResetControlTexts(this);
        }

        private void PanelPicture_Load(object sender, EventArgs e)
        {
            this.Resize += PanelPicture_Resize;
            this.pictureBox1.MouseClick += PictureBox1_MouseClick;
            this.pictureBox1.MouseUp += PictureBox1_MouseUp;
            this.pictureBox1.MouseDown += PictureBox1_MouseDown;
            this.pictureBox1.MouseMove += PictureBox1_MouseMove;

        }

        private void PictureBox1_MouseWheel(object sender, MouseEventArgs e)
        {
            try
            {
                //配置关掉了
                if (DrawMarkConfig.Instance.EnableMouseWheelScale == false)
                {
                    return;
                }
                //没有打开文件
                if (_fileInfo == null || _fileInfo.SizeInfo == null)
                {
                    return;
                }
                // Only Ctrl+wheel changes the shared scale, but the box is resized on every wheel
                // turn so it always matches the current ImageScale.
                if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
                {
                    if (e.Delta > 0)
                    {
                        CheckModeConfig.Instance.ExcuteScaleBig();
                    }
                    else if (e.Delta < 0)
                    {
                        CheckModeConfig.Instance.ExcuteScaleSmall();
                    }
                }
                // The box size is the file's pixel size times the scale, for example 800x600 at
                // 1.5 gives 1200x900; the box's Zoom mode stretches the image to fit.
                pictureBox1.Width = (int)(_fileInfo.SizeInfo.Width * CheckModeConfig.Instance.ImageScale);
                pictureBox1.Height = (int)(_fileInfo.SizeInfo.Height * CheckModeConfig.Instance.ImageScale);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLine($"PanelPicture.PictureBox1_MouseWheel处理缩放执行异常{ex.Message}");
            }
        }

        private void PictureBox1_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                // Leaving the picture hides both the guide lines and the magnifier so neither
                // stays behind at the last cursor position.
                HideLine();
                Program.BigPictureHide();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLine($"PanelPicture.PictureBox1_MouseLeave执行异常{ex.Message}");
            }
        }

        private void HideLine()
        {
            this.panel_line_v_left.Visible = false;
            this.panel_line_h_up.Visible = false;
            this.panel_line_h_down.Visible = false;
            this.panel_line_v_right.Visible = false;
        }

        /// <summary>
        /// 设置启用的私有变量
        /// </summary>
        public bool EnableKeyDown
        {
            // Assignment replaces whatever handler Program held, so the last panel enabled
            // receives the keys; setting false does nothing.
            set
            {
                //启用则指派事件
                if (value == true)
                {
                    Program.KeyDownEvent = KeyDownEvent;
                }
            }

        }

        /// <summary>
        /// 用户是否显示文件名称
        /// </summary>
        public bool UserShowFileName
        {
            get
            {
                return this.label_name.Visible;
            }
            set
            {
                this.label_name.Visible = value;
                this.panel_top.Visible = value;
            }
        }


        /// <summary>
        /// 获取当前窗体的按键事件
        /// </summary>
        /// <returns></returns>
        public Action<Keys> ExcuteQueryKeyDownEvent()
        {
            // Returns the same handler that EnableKeyDown hands to Program, so a caller can
            // forward keys to this panel itself.
            return KeyDownEvent;
        }

        /// <summary>
        /// 当前选择的标记类型项
        /// </summary>
        public ProjectMarkItemDto SelectMarkItem
        {
            get
            {
                return _selectMarkItem;
            }
            set
            {
                _selectMarkItem = value;
                // When the flows are not built yet, the stored value reaches the add flow later
                // through its constructor in InitMarkFlow.
                if ((_flowList == null) || (_flowList.Count == 0))
                {
                    return;
                }
                // Only the first MarkAddFlow in the list is updated, since that flow is the one
                // that draws new rectangles of the selected type.
                foreach (var item in _flowList)
                {
                    if ((item is MarkAddFlow) == false)
                    {
                        continue;
                    }
                    var flow = item as MarkAddFlow;
                    flow._markItem = _selectMarkItem;
                    break;
                }
            }
        }


        /// <summary>
        /// 设置上一张键位时的回调
        /// </summary>
        public Action LastPictureKeyDown { get; set; }


        /// <summary>
        /// 设置下一张键位时的回调
        /// </summary>
        public Action NextPictureKeyDown { get; set; }

        /// <summary>
        /// 方向键下
        /// </summary>
        /// <param name="keys"></param>
        private void KeyDownEvent(Keys keys)
        {
            try
            {
                //上一张
                if (keys == SystemConfig.LastPictureKey)
                {
                    LastPictureKeyDown?.Invoke();
                    return;
                }
                //下一张
                if (keys == SystemConfig.NextPictureKey)
                {
                    NextPictureKeyDown?.Invoke();
                    return;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLine($"PanelPicture.KeyDownEvent上一张和下一张执行异常{ex.Message}");
            }
            try
            {

                if ((_flowList == null) || (_flowList.Count == 0))
                {
                    return;
                }
                // Every other key goes to each flow in list order, hover flow first, with a fresh
                // KeyEventArgs and no sender.
                foreach (var flow in _flowList)
                {

                    KeyEventArgs e = new KeyEventArgs(keys);
                    flow.KeyDown(null, e);

                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLine($"PanelPicture.KeyDownEvent快捷键执行异常{ex.Message}");
            }
        }

        /// <summary>
        /// 展示放大
        /// </summary>
        private void ShowScaleImage(MouseEventArgs e)
        {
            try
            {
                if (DrawMarkConfig.Instance.EnableMouseMoveScale == false)
                {
                    return;
                }
                if (_bmp == null)
                {
                    return;
                }
                // The magnifier takes a 100x100 window of the rendered bitmap centred on the
                // cursor's point of the picture (at 2x, a cursor at (300,150) is the point
                // (150,75)). Near the top-left edge it is clamped to 0. For example, a cursor at
                // (30,20) at 1x gives a window at (0,0).
                int x = e.X * _bmp.Width / pictureBox1.Width - 50;
                int y = e.Y * _bmp.Height / pictureBox1.Height - 50;
                if (x < 0)
                {
                    x = 0;
                }
                if (y < 0)
                {
                    y = 0;
                }
                Rectangle rectangle = new Rectangle(x, y, 100, 100);
                // Near the right or bottom edge the window is pulled inward; for example, with a
                // bitmap 800 wide and x at 760, X becomes 699.
                if (rectangle.X + rectangle.Width > _bmp.Width)
                {
                    rectangle.X = _bmp.Width - rectangle.Width - 1;
                }
                if (rectangle.Y + rectangle.Height > _bmp.Height)
                {
                    rectangle.Y = _bmp.Height - rectangle.Height - 1;
                }
                // The crop comes from _bmp, the copy made when DataSource was set, not from the
                // image shown in the box.
                Bitmap bmpCrop = NormalHelper.BitmapHelper.CropBitmap(_bmp, rectangle);
                Program.BigPictureShow(pictureBox1, e.Location, bmpCrop);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLine($"PanelPicture.ShowScaleImage执行异常{ex.Message}");
            }
        }

        /// <summary>
        /// 图片盒子的鼠标移动事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PictureBox1_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                //移动的时候
                if (DrawMarkConfig.Instance.EnableMouseWheelScale)
                {
                    // The picture box takes focus on each move so that wheel events reach it while
                    // wheel scaling is on.
                    this.pictureBox1.Focus();
                }
                // The magnifier and guide lines are updated before the flows run, and each step
                // checks its own setting.
                ShowScaleImage(e);
                ShowAlignLine(e);
                if ((_flowList == null) || (_flowList.Count == 0))
                {
                    return;
                }
                foreach (var flow in _flowList)
                {
                    flow.MouseMove(sender, e);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLine($"PanelPicture.PictureBox1_MouseMove执行异常{ex.Message}");
            }
        }

        private void ShowAlignLine(MouseEventArgs e)
        {
            try
            {
                if (DrawMarkConfig.Instance.EnableAlignLine == false)
                {
                    panel_line_h_down.Visible = false;
                    panel_line_h_up.Visible = false;
                    panel_line_v_left.Visible = false;
                    panel_line_v_right.Visible = false;
                    return;
                }
                // The box location is added to the cursor position because the lines live in the
                // scrolling body beside the box, not inside it.
                Point locationPoint = this.pictureBox1.Location;
                // The lines are as long as the box, which the zoom makes larger or smaller.
                this.panel_line_h_up.Width = this.panel_line_h_down.Width = this.pictureBox1.Width;
                this.panel_line_v_left.Height = this.panel_line_v_right.Height = this.pictureBox1.Height;
                // With no button held, only the up and left lines are shown and they follow the
                // cursor; the down and right lines are moved but hidden.
                if (IsMouseDown == false)
                {
                    if (this.panel_line_h_down.Visible)
                    {
                        this.panel_line_h_down.Visible = false;
                    }
                    if (this.panel_line_h_up.Visible == false)
                    {
                        this.panel_line_h_up.Visible = true;
                    }
                    if (this.panel_line_v_left.Visible == false)
                    {
                        this.panel_line_v_left.Visible = true;
                    }
                    if (this.panel_line_v_right.Visible)
                    {
                        this.panel_line_v_right.Visible = false;
                    }
                    // Example: box at (164,46) and cursor at (100,50) put the up line at y 94 and
                    // the left line at x 262.
                    this.panel_line_h_up.Location = new Point(locationPoint.X - 2, e.Y + locationPoint.Y - 2);
                    this.panel_line_v_left.Location = new Point(locationPoint.X - 2 + e.X, locationPoint.Y - 2);
                    this.panel_line_h_down.Location = new Point(locationPoint.X + 2, e.Y + locationPoint.Y + 2);
                    this.panel_line_v_right.Location = new Point(locationPoint.X + 2 + e.X, locationPoint.Y + 2);
                }
                else
                {
                    // With a button held, the up and left lines are not moved, so they stay where
                    // the press began while the down and right lines follow the drag.
                    if (this.panel_line_h_down.Visible == false)
                    {
                        this.panel_line_h_down.Visible = true;
                    }
                    if (this.panel_line_h_up.Visible == false)
                    {
                        this.panel_line_h_up.Visible = true;
                    }
                    if (this.panel_line_v_left.Visible == false)
                    {
                        this.panel_line_v_left.Visible = true;
                    }
                    if (this.panel_line_v_right.Visible == false)
                    {
                        this.panel_line_v_right.Visible = true;
                    }
                    // The held offset is 4 instead of 2; with the same box at (164,46) and cursor
                    // (100,50) the down line sits at y 100 and the right line at x 268.
                    this.panel_line_h_down.Location = new Point(locationPoint.X + 4, e.Y + locationPoint.Y + 4);
                    this.panel_line_v_right.Location = new Point(locationPoint.X + 4 + e.X, locationPoint.Y + 4);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLine($"PanelPicture.ShowAlignLine执行异常{ex.Message}");
            }
        }


        /// <summary>
        /// 是否按下了鼠标
        /// </summary>
        bool IsMouseDown { get; set; } = false;

        /// <summary>
        /// 图片盒子的鼠标按下事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PictureBox1_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // A right click moves to the next picture only when EnableMouseRight is on;
                // otherwise it falls through and is passed to the flows like any other press.
                if (e.Button == MouseButtons.Right)
                {
                    if (SystemConfig.EnableMouseRight == true)
                    {
                        NextPictureKeyDown?.Invoke();
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLine($"PanelPicture.PictureBox1_MouseDown右击事件，执行异常{ex.Message}");
            }
            // Set before the flows run so that the next move draws the drag frame in
            // ShowAlignLine.
            IsMouseDown = true;

            if ((_flowList == null) || (_flowList.Count == 0))
            {
                return;
            }
            foreach (var flow in _flowList)
            {
                flow.MouseDown(sender, e);
            }
        }


        /// <summary>
        /// 图片盒子的鼠标释放事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PictureBox1_MouseUp(object sender, MouseEventArgs e)
        {
            // Cleared first so the guide lines go back to following the cursor even when there are
            // no flows.
            IsMouseDown = false;
            if ((_flowList == null) || (_flowList.Count == 0))
            {
                return;
            }
            foreach (var flow in _flowList)
            {
                flow.MouseUp(sender, e);
            }
        }
        /// <summary>
        /// False leaves an empty list, which every mouse and key handler treats as nothing to do; a
        /// later non-null DataSource builds the flows again.
        /// </summary>
        public bool EnableDrawMark
        {
            set
            {
                if (value == false)
                {
                    _flowList = new List<IMarkFlow>();
                    return;
                }
                InitMarkFlow();
            }
        }


        /// <summary>
        /// 设置鼠标移动和按下的 流程
        /// </summary>
        /// <returns></returns>
        private void InitMarkFlow()
        {
            _flowList = new List<IMarkFlow>();
            var hoveFlow = new MarkHoveFlow(_pictureInfo, pictureBox1);
            hoveFlow.MarkChange = MarkChange;
            hoveFlow.HideText = HideText;
            _flowList.Add(hoveFlow);

            if (SystemConfig.EnableMarkTypeCountNoLimit)
            {
                // This reads _currentProject, so under the unlimited mark type setting a project
                // must have been found by DataSource first.
                _markPanel.KeyDic = _currentProject.MarkTypeKeysDic;

                // Choosing a mark type in the key panel changes the type of the rectangle the
                // hover flow has selected.
                _markPanel.UserActionSelectMarkTypeName = hoveFlow.UserActionChangeMarkType;
                hoveFlow.UserActionClickImage = user_click_image;
                hoveFlow.UserActionMove = user_move_image;
            }

            var addRectFlow = new MarkAddFlow(_pictureInfo, pictureBox1, _selectMarkItem);
            addRectFlow.MarkChange = MarkChange;
            addRectFlow.HideText = HideText;
            // The callback is copied into the flow, so a later change to GetAddRect reaches the
            // flows only after they are rebuilt.
            if (GetAddRect != null)
            {
                addRectFlow.GetAddRect = GetAddRect;
            }
            _flowList.Add(addRectFlow);
        }

        private void user_move_image(bool hasSelectedRect)
        {
            try
            {
                // Moving with no rectangle selected clears and hides the key panel; with a
                // selection it stays open.
                if (hasSelectedRect == false)
                {
                    _markPanel.ExcuteClear();
                    _markPanel.Visible = false;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLine($"PanelPicture.user_mark_change{ex.Message}");
            }
        }

        private void user_click_image(bool selectedRect, Point point)
        {
            try
            {
                _markPanel.ExcuteClear();
                if (selectedRect)
                {
                    //框中了才显示
                    var location = pictureBox1.Location;

                    // The point from the hover flow is shifted by the box location, for example
                    // (40,30) with the box at (164,46) puts the panel at (204,76).
                    _markPanel.Location = new Point(point.X + location.X, point.Y + location.Y);
                    _markPanel.Visible = true;
                    // The key panel is cleared before it is shown or hidden, so no earlier key
                    // input carries over to the next rectangle.
                    _markPanel.ExcuteMouseIn();
                }
                else
                {
                    _markPanel.Visible = false;
                }
            }
            catch (Exception ex)
            {

                LogHelper.WriteLine($"PanelPicture.user_click_image执行异常{ex.Message}");
            }
        }
        /// <summary>
        /// 标记发生改变时
        /// </summary>
        public Action MarkChange
        {
            get
            {
                return _markChange;
            }
            set
            {
                _markChange = value;
                if ((_flowList == null) || (_flowList.Count == 0))
                {
                    return;
                }
                // Pushed into each existing flow; flows built later read the stored value in
                // InitMarkFlow.
                foreach (var flow in _flowList)
                {
                    flow.MarkChange = value;
                }
            }
        }

        /// <summary>
        /// 数据源
        /// </summary>
        public PanelPictureDataSourceDto DataSource
        {

            get
            {
                return _pictureInfo;
            }
            set
            {
                _pictureInfo = value;
                if (_pictureInfo == null)
                {
                    // A null source clears the picture and file info, so the wheel, resize and
                    // magnifier handlers do nothing until a new picture is set.
                    pictureBox1.Image = null;
                    _fileInfo = null;
                    int textLen = CalcLen(textObj.空, label_name.Font);
                    label_name.Text = textObj.空;
                    label_name.Width = textLen;
                    return;
                }

                // The project must be found before rendering, because its colours are used below.
                // If the lookup fails, the last found project is kept; with none, nothing is shown.
                FindCurrentProject();
                if (_currentProject == null)
                {
                    return;
                }

                // The label shows the sequence number in full-width brackets followed by the file
                // name, and its width is fitted to that text.
                var text = $"（{_pictureInfo.Number}）{_pictureInfo.ImageFileName}";
                var width = CalcLen(text, label_name.Font);
                label_name.Text = text;
                label_name.Width = width;

                // File info is read again from disk on each assignment and supplies the source
                // size used for the rectangles and the box.
                _fileInfo = new BitmapHelper.BitmapInfoDto(_pictureInfo.ImageFileFullPath);

                var rects = _pictureInfo.ConvertToRects(_fileInfo.SizeInfo.Width, _fileInfo.SizeInfo.Height, HideText);

                // The bitmap is drawn at the box's current width and the shared ImageScale, with
                // the project's mark and text colours and the configured palette indexed by each
                // rectangle's colour index.
                Bitmap bmp = BitmapHelper.ConvetToBitmap(_fileInfo, pictureBox1.Width, rects, _currentProject.MarkColor.Value, DrawMarkConfig.Instance.MarkColors, _currentProject.MarkTextColor.Value, CheckModeConfig.Instance.ImageScale);
                pictureBox1.Width = bmp.Width;
                pictureBox1.Height = bmp.Height;
                // The previous picture and its copy are released.
                pictureBox1.Image?.Dispose();
                pictureBox1.Image = bmp;
                _bmp?.Dispose();
                // A separate copy is kept so that replacing or disposing the displayed image later
                // does not touch the bitmap the magnifier crops from.
                _bmp = new Bitmap(pictureBox1.Image);
                // Resize is run by hand to place the new box, then the flows are rebuilt so they
                // use the new picture data.
                PanelPicture_Resize(null, null);
                InitMarkFlow();               
            }

        }

        /// <summary>
        /// Measures text by adding a hidden auto-sized label with the given font to this control,
        /// reading its width, then removing it; 20 pixels of padding are added.
        /// </summary>
        private int CalcLen(string text, Font font)
        {
            Label lenLbl = new Label();
            lenLbl.Font = font;
            lenLbl.AutoSize = true;
            lenLbl.Text = text;
            lenLbl.Visible = false;
            this.Controls.Add(lenLbl);
            int textLen = lenLbl.Width + 20;
            this.Controls.Remove(lenLbl);
            return textLen;
        }

        /// <summary>
        /// 查找当前项目
        /// </summary>
        private void FindCurrentProject()
        {
            // Each lookup builds the project from the folder path in SystemConfig, showing a
            // message and keeping the previous project when the path is empty or missing.
            if (string.IsNullOrEmpty(SystemConfig.CurrentProjectFoldPath))
            {
                Program.ShowMessage(textObj.当前项目文件夹不能为空);
                return;
            }
            if (Directory.Exists(SystemConfig.CurrentProjectFoldPath) == false)
            {
                Program.ShowMessage(textObj.当前项目文件夹不存在);
                return;
            }
            ProjectDto project = new ProjectDto(SystemConfig.CurrentProjectFoldPath);
            if (project == null)
            {
                Program.ShowMessage(textObj.当前项目不存在);
                return;
            }
            _currentProject = project;
            // The key panel's key map is refreshed from the project each time so it matches the
            // project folder now in use.
            if (_markPanel != null)
            {
                _markPanel.KeyDic = _currentProject.MarkTypeKeysDic;
            }
        }
        /// <summary>
        /// 隐藏文字
        /// </summary>
        public bool HideText
        {
            get
            {
                return _hideText;
            }
            set
            {
                _hideText = value;
                //数据源为空，或没有找到项目
                if (_pictureInfo == null || _currentProject == null)
                {
                    return;
                }

                if ((_flowList != null) && (_flowList.Count > 0))
                {
                    foreach (var flow in _flowList)
                    {
                        flow.HideText = value;
                    }
                }

                // The picture is drawn again from the file with the new text setting, while the
                // box size, flows and magnifier copy are left as they are.
                _fileInfo = new BitmapHelper.BitmapInfoDto(_pictureInfo.ImageFileFullPath);
                var rects = _pictureInfo.ConvertToRects(_fileInfo.SizeInfo.Width, _fileInfo.SizeInfo.Height, _hideText);
                Bitmap bmp = BitmapHelper.ConvetToBitmap(_fileInfo, pictureBox1.Width, rects, _currentProject.MarkColor.Value, DrawMarkConfig.Instance.MarkColors, _currentProject.MarkTextColor.Value, CheckModeConfig.Instance.ImageScale);
                pictureBox1.Image?.Dispose();
                pictureBox1.Image = bmp;
            }
        }

        /// <summary>
        /// 图片盒子的鼠标抬起事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PictureBox1_MouseClick(object sender, MouseEventArgs e)
        {
            if (this.pictureBox1.Image == null)
            {
                return;
            }
            using Bitmap img = new Bitmap(pictureBox1.Image);
            // Click coordinates in the box are used as pixel coordinates of the copy; points past
            // its width or height are ignored so GetPixel is not called out of range.
            if (e.X >= img.Width)
            {
                return;
            }
            if (e.Y >= img.Height)
            {
                return;
            }
            Color color = img.GetPixel(e.X, e.Y);
            PictureClick?.Invoke(color);
        }

        /// <summary>
        /// 图片信息
        /// </summary>
        PanelPictureDataSourceDto _pictureInfo { get; set; }


        /// <summary>
        /// 窗体尺寸发生改变时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PanelPicture_Resize(object sender, EventArgs e)
        {
            // A zero height, as when the window is minimized, or no picture loaded skips the
            // layout.
            if (this.Height == 0 || _pictureInfo == null || _fileInfo == null)
            {
                return;
            }
            int width = _fileInfo.SizeInfo.Width;
            int height = _fileInfo.SizeInfo.Height;
            pictureBox1.Width = width;
            pictureBox1.Height = height;
            // The box is centred only when the picture fits the body both ways; for example, a
            // 600x400 picture in the 928x492 body goes to (164,46).
            if ((panel_body.Height > height) && (panel_body.Width > width))
            {
                decimal left = (panel_body.Width - width) * 1M / 2;
                decimal top = (panel_body.Height - height) * 1M / 2;
                pictureBox1.Location = new Point((int)left, (int)top);
            }
            else
            {
                // Otherwise it sits at the origin and the body's AutoScroll lets the user scroll
                // to the rest.
                pictureBox1.Location = new Point(0, 0);
            }

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a dark header with a read-only name box, and a scrolling body whose
        /// guide lines are added before the picture box so they sit above it.
        /// </summary>
        private void InitializeComponent()
        {
            this.label_name = new TextBox();
            this.panel_top = new Panel();
            this.panel_body = new Panel();
            this.panel_line_h_down = new PanelLine();
            this.panel_line_v_right = new PanelLineVertical();
            this.panel_line_h_up = new PanelLine();
            this.panel_line_v_left = new PanelLineVertical();
            this.pictureBox1 = new PictureBox();
            this.panel_top.SuspendLayout();
            this.panel_body.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // label_name
            // 
            this.label_name.BackColor = Color.FromArgb(49, 52, 56);
            this.label_name.BorderStyle = BorderStyle.FixedSingle;
            this.label_name.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label_name.ForeColor = Color.White;
            this.label_name.Location = new Point(12, 3);
            this.label_name.Name = "label_name";
            this.label_name.ReadOnly = true;
            this.label_name.Size = new Size(100, 23);
            this.label_name.TabIndex = 7;
            this.label_name.Text = "空";
            // 
            // panel_top
            // 
            this.panel_top.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.panel_top.BackColor = Color.FromArgb(49, 52, 56);
            this.panel_top.Controls.Add(this.label_name);
            this.panel_top.Location = new Point(0, 0);
            this.panel_top.Name = "panel_top";
            this.panel_top.Size = new Size(940, 28);
            this.panel_top.TabIndex = 8;
            // 
            // panel_body
            // 
            this.panel_body.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panel_body.AutoScroll = true;
            this.panel_body.Controls.Add(this.panel_line_h_down);
            this.panel_body.Controls.Add(this.panel_line_v_right);
            this.panel_body.Controls.Add(this.panel_line_h_up);
            this.panel_body.Controls.Add(this.panel_line_v_left);
            this.panel_body.Controls.Add(this.pictureBox1);
            this.panel_body.Location = new Point(12, 28);
            this.panel_body.Name = "panel_body";
            this.panel_body.Size = new Size(928, 492);
            this.panel_body.TabIndex = 9;
            // 
            // panel_line_h_down
            // 
            this.panel_line_h_down.Location = new Point(0, 422);
            this.panel_line_h_down.Name = "panel_line_h_down";
            this.panel_line_h_down.Size = new Size(928, 1);
            this.panel_line_h_down.TabIndex = 6;
            // 
            // panel_line_v_right
            // 
            this.panel_line_v_right.Location = new Point(906, 0);
            this.panel_line_v_right.Name = "panel_line_v_right";
            this.panel_line_v_right.Size = new Size(1, 492);
            this.panel_line_v_right.TabIndex = 5;
            // 
            // panel_line_h_up
            // 
            this.panel_line_h_up.Location = new Point(0, 39);
            this.panel_line_h_up.Name = "panel_line_h_up";
            this.panel_line_h_up.Size = new Size(928, 1);
            this.panel_line_h_up.TabIndex = 3;
            // 
            // panel_line_v_left
            // 
            this.panel_line_v_left.Location = new Point(46, 0);
            this.panel_line_v_left.Name = "panel_line_v_left";
            this.panel_line_v_left.Size = new Size(1, 492);
            this.panel_line_v_left.TabIndex = 4;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = Color.FromArgb(29, 32, 36);
            this.pictureBox1.Location = new Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(928, 492);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // PanelPicture
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(49, 52, 56);
            this.Controls.Add(this.panel_body);
            this.Controls.Add(this.panel_top);
            this.Name = "PanelPicture";
            this.Size = new Size(940, 520);
            this.panel_top.ResumeLayout(false);
            this.panel_top.PerformLayout();
            this.panel_body.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }

    }

    /// <summary>
    /// 图片展示面板，的数据源
    /// </summary>
    public class PanelPictureDataSourceDto : ProjectFileDto
    {

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="file"></param>
        public PanelPictureDataSourceDto(ProjectFileDto file, List<ProjectMarkItemDto> markItems) : base(file)
        {
            // Wraps a project file together with the list of mark types used to name and colour
            // its rectangles.
            MarkItems = markItems;
        }
        /// <summary>
        /// 序号
        /// </summary>
        public int Number { get; set; }
        /// <summary>
        /// 标记类型列表
        /// </summary>
        public List<ProjectMarkItemDto> MarkItems { get; set; }

        /// <summary>
        /// 转换为矩形列表
        /// </summary>
        /// <returns></returns>
        public List<BitmapHelper.BitmapRectInfoDto> ConvertToRects(int srcImageWidth, int srcImageHeight, bool hideText = false)
        {
            // Returns null, not an empty list, when the file has no rectangles.
            if (Rects == null || Rects.Count == 0)
            {
                return null;
            }
            List<BitmapHelper.BitmapRectInfoDto> rects = new List<BitmapHelper.BitmapRectInfoDto>();
            for (int i = 0; i < Rects.Count; i++)
            {
                var fileRect = Rects[i];
                var rect = fileRect.ConvertToRect(srcImageWidth, srcImageHeight);
                // A rectangle whose mark id matches no type keeps empty text and colour index 0.
                string text = "";
                int colorIndex = 0;
                if (MarkItems != null && MarkItems.Count > 0)
                {
                    for (int j = 0; j < MarkItems.Count; j++)
                    {
                        var item = MarkItems[j];
                        if (item.Id == fileRect.MarkId)
                        {
                            if (!hideText)
                            {
                                // Text is the 1-based position of the rectangle and the type name;
                                // for example the first rectangle of type "cat" gets "1.cat", or
                                // empty text when hideText is set.
                                text = $"{i + 1}.{item.Name}";
                            }
                            // colorIndex is the index of the mark type in MarkItems. It selects the
                            // colour for this rectangle.
                            colorIndex = j;
                            break;
                        }
                    }
                }
                rects.Add(new BitmapHelper.BitmapRectInfoDto(text, rect, colorIndex));
            }
            return rects;
        }
    }
}
