/*
 * Holds the shared state and helpers for the mouse-driven mark flows over a picture box. The
 * constructor finds the current project from the configured project folder, and only then keeps
 * the picture box and picture data, so subclasses use HasValue to tell whether the flow may act.
 * RefreshImage draws the picture's rectangles onto a new bitmap sized to the box, and
 * ConvertToImagePoint maps control coordinates to image pixels. Subclasses implement the mouse
 * handlers and may raise MarkChange.
 */
using NormalHelper;
using WelreTia.Config;
using WelreTia.Dto;
using WelreTia.UI;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using static NormalHelper.BitmapHelper;

namespace WelreTia.Flows
{
    public abstract class MarkBaseFLow : IMarkFlow
    {
        public abstract EnumMarkOperateType _markOperateType { get; }
        /// <summary>
        /// The project whose folder path matches SystemConfig.CurrentProjectFoldPath; its colors
        /// and minimum mark sizes feed drawing and size checks.
        /// </summary>
        public ProjectDto _currentProject;
        
        /// <summary>
        /// Built from the picture's image file in the constructor; RefreshImage and the subclasses
        /// take the image size from it.
        /// </summary>
        public BitmapInfoDto _fileInfo { get; set; }

        /// <summary>
        /// Handlers check this first, because ConvertToImagePoint reads the picture box image.
        /// </summary>
        public bool HasValue
        {
            get
            {
                return _pictureInfo != null && _pictureBox != null && _pictureBox.Image != null;
            }
        }

        public bool HasRect
        {
            get
            {
                bool has = _pictureInfo != null && _pictureBox != null && _pictureBox.Image != null;
                // Reads _pictureInfo.Rects only when the earlier checks pass, as _pictureInfo may be null.
                has = has && _pictureInfo.Rects != null && _pictureInfo.Rects.Count > 0;
                return has;
            }
        }

        public ConstTexts textObj = new ConstTexts();
        public MarkBaseFLow(PanelPictureDataSourceDto pictureInfo, PictureBox pictureBox)
        {
            // On a failed check the constructor returns early, leaving _pictureBox and _pictureInfo null,
            // so HasValue is false and the flow does nothing.
            if (string.IsNullOrEmpty(SystemConfig.CurrentProjectFoldPath))
            {
                Program.ShowMessage(textObj.当前项目文件夹不能为空);
                return;
            }

            if (!Directory.Exists(SystemConfig.CurrentProjectFoldPath))
            {
                Program.ShowMessage(textObj.当前项目文件夹不存在);
                return;
            }

            // Projects are matched by exact folder path; if several match, the first one is used.
            ProjectDto projectDto = SystemConfig.ProjectList.Where(u => u.FileFoldPath == SystemConfig.CurrentProjectFoldPath).FirstOrDefault();

            if (projectDto == null)
            {
                Program.ShowMessage(textObj.当前项目不存在);
                return;
            }
            _currentProject = projectDto;
            _pictureBox = pictureBox;
            _pictureInfo = pictureInfo;
            if (pictureInfo != null)
            {
                _fileInfo = new BitmapInfoDto(pictureInfo.ImageFileFullPath);
            }


        }

        /// <summary>
        /// selectRectIndex is passed unchanged to the bitmap drawing, with -1 as the default.
        /// </summary>
        public void RefreshImage(int selectRectIndex=-1)
        {

            // With erasing enabled, the image bytes are read from disk again, so drawing starts
            // from the file's current contents.
            if (DrawMarkConfig.Instance.EnableErase)
            {
                _fileInfo.Bytes = File.ReadAllBytes(_pictureInfo.ImageFileFullPath);
            }

            var rects = _pictureInfo.ConvertToRects(_fileInfo.SizeInfo.Width, _fileInfo.SizeInfo.Height, HideText);

            var bitmap = ConvetToBitmap( _fileInfo, _pictureBox.Width, rects, _currentProject.MarkColor.Value, DrawMarkConfig.Instance.MarkColors, _currentProject.MarkTextColor.Value, CheckModeConfig.Instance.ImageScale, selectRectIndex);
            _pictureBox.Image = bitmap;
        }

        public Point ConvertToImagePoint(Point point)
        {
            // Scales by the ratio of image size to control size: a 2000-pixel-wide image in a
            // 500-pixel box maps X 120 to 480. The decimal division keeps the fraction until the
            // final cast truncates it.
            decimal x = point.X * (_pictureBox.Image.Width ) * ((decimal)1) / ((decimal)_pictureBox.Width);
            decimal y = point.Y * (_pictureBox.Image.Height ) * ((decimal)1) / ((decimal)_pictureBox.Height);
            return new Point((int)x, (int)y);
        }

        public bool HideText { get; set; }

        public PictureBox _pictureBox { get; set; }

        public PanelPictureDataSourceDto _pictureInfo { get; set; }

        public virtual void KeyDown(object sender, KeyEventArgs e)
        {

        }

        public Action MarkChange { get; set; }

        public abstract void MouseDown(object sender, MouseEventArgs e);

        public abstract void MouseMove(object sender, MouseEventArgs e);

        public abstract void MouseUp(object sender, MouseEventArgs e);
    }
}
