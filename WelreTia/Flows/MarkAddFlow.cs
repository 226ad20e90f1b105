/*
 * Lets the user draw a new mark rectangle by dragging with the left button over a picture box.
 * MouseDown appends an empty rectangle tagged with the selected mark item's id. MouseMove resizes
 * that last rectangle to span from the press point to the cursor. MouseUp clips it to the image
 * and drops it if it is below any of the project's minimum sizes; otherwise it passes it to
 * GetAddRect, saves the rectangles, redraws and raises MarkChange. The handlers share _isDrawing,
 * _startPoint and the last entry of the picture's Rects, so they rely on the press coming before
 * the moves and the release.
 */
using NormalHelper;
using WelreTia.Config;
using WelreTia.Dto;
using WelreTia.UI;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;


namespace WelreTia.Flows
{
    public class MarkAddFlow : MarkBaseFLow
    {
        /// <summary>
        /// Called with the finished rectangle when a drag ends with one that meets the project's
        /// minimum sizes; while null, nothing is reported.
        /// </summary>
        public Action<ProjectFileRectDto> GetAddRect;

        public override EnumMarkOperateType _markOperateType => EnumMarkOperateType.Add;
        public ProjectMarkItemDto _markItem { get; set; }
        /// <summary>
        /// Press point in image pixel coordinates, the fixed corner of the rectangle being drawn.
        /// </summary>
        private Point _startPoint;
        /// <summary>
        /// True only between a left-button press that added a rectangle and the next release; moves
        /// are ignored while it is false.
        /// </summary>
        private bool _isDrawing = false;

        private FixedSizeQueue<Point> queue;

        /// <summary>
        /// Counts moves since the last handled one in slow-mouse mode; a press or a release resets
        /// it.
        /// </summary>
        private int skip = 0;

        /// <summary>
        /// _markItem supplies the MarkId given to each new rectangle; while it is null, presses and
        /// moves do nothing.
        /// </summary>
        public MarkAddFlow(PanelPictureDataSourceDto pictureInfo, PictureBox pictureBox, ProjectMarkItemDto markItem) : base(pictureInfo, pictureBox)
        {
            _markItem = markItem;
          
        }

        private void excute_start_move()
        {
            System.Threading.Thread thread = new Thread(new ThreadStart(() => { 
                try
                {
                    while (true)
                    {   
                        if (queue != null && queue.Count > 0)
                        {
                            excute_mouse_move(queue.Dequeue());
                        }
                        Thread.Sleep(20);
                    }
                }
             catch (Exception ex)
                {
                    LogHelper.WriteLine("MarkHoveFlow.excute_start_move" + ex.Message);
                }
            }));
            thread.IsBackground = true;
            thread.Start();
        }

        private void excute_mouse_move(Point mouse_location)
        {
            try
            {

                if (!HasValue)
                {
                    return;
                }

                if (_markItem == null)
                {
                    return;
                }


                if (!_isDrawing)
                {
                    return;
                }

                Point point = ConvertToImagePoint(mouse_location);


                int x = Math.Min(_startPoint.X, point.X);
                int y = Math.Min(_startPoint.Y, point.Y);
                int width = Math.Abs(point.X - _startPoint.X);
                int height = Math.Abs(point.Y - _startPoint.Y);
                Rectangle rect = new Rectangle(x, y, width, height);

                _pictureInfo.Rects.LastOrDefault().SetRect(_fileInfo.SizeInfo.Width, _fileInfo.SizeInfo.Height, rect);
                RefreshImage();




            }
            catch (Exception ex)
            {
                LogHelper.WriteLine(ex.Message ?? "");
            }
        }

        public override void MouseDown(object sender, MouseEventArgs e)
        {

            if (SystemConfig.EnablSlowMouse)
            {
                skip = 0;
            }

            if (!HasValue)
            {
                return;
            }

            if (_markItem == null)
            {
                return;
            }

            // Any press first ends drawing, so a right or middle click does not leave an earlier
            // drag running.
            _isDrawing = false;
            if (e.Button == MouseButtons.Left)
            {
                _isDrawing = true;
                _startPoint = ConvertToImagePoint(e.Location);
                // Rects is null for a picture that has no rectangles yet.
                if (_pictureInfo.Rects == null)
                {
                    _pictureInfo.Rects = new List<ProjectFileRectDto>();
                }
                // The new rectangle starts empty and is appended, so the moves and the release
                // find it as the last entry of Rects.
                ProjectFileRectDto item = new ProjectFileRectDto();
                item.MarkId = _markItem.Id;
                _pictureInfo.Rects.Add(item);
            }


        }

        public override void MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // In slow-mouse mode only every SlowMouseCount-th move is handled; with a count of
                // 3, moves 1 and 2 return, and move 3 resets the counter and redraws.
                if (SystemConfig.EnablSlowMouse)
                {
                    skip++;
                    if (skip != SystemConfig.SlowMouseCount)
                    {
                        return;
                    }
                    else
                    {
                        skip = 0;
                    }
                }

                if (!HasValue)
                {
                    return;
                }

                if (_markItem == null)
                {
                    return;
                }


                if (!_isDrawing)
                {
                    return;
                }



                // The cursor is mapped to image pixels first, so the stored rectangle is in image
                // space, not control space.
                Point point = ConvertToImagePoint(e.Location);


                // Min and Abs order the corners so that a drag up or to the left still gives a
                // positive size; start (50,40) and cursor (20,60) give x 20, y 40, width 30,
                // height 20.
                int x = Math.Min(_startPoint.X, point.X);
                int y = Math.Min(_startPoint.Y, point.Y);
                int width = Math.Abs(point.X - _startPoint.X);
                int height = Math.Abs(point.Y - _startPoint.Y);
                Rectangle  rect = new Rectangle(x, y, width, height);

                // The last entry is the one MouseDown added; it receives the image width and
                // height from _fileInfo along with the rectangle.
                _pictureInfo.Rects.LastOrDefault().SetRect(_fileInfo.SizeInfo.Width, _fileInfo.SizeInfo.Height, rect);
                RefreshImage();




            }
            catch (Exception ex)
            {
                LogHelper.WriteLine("MarkAddFlow.MouseMove", _pictureInfo, ex);
            }
        }


        public override void MouseUp(object sender, MouseEventArgs e)
        {

            if (SystemConfig.EnablSlowMouse)
            {
                skip = 0;
            }


            // The flag is read before it is cleared, so the rest of the release can tell whether
            // it ends a drag.
            bool wasDrawing = _isDrawing;
            _isDrawing = false;
            if (!HasValue)
            {
                return;
            }
            if (e.Button == MouseButtons.Left)
            {
                if (_pictureInfo.Rects == null || _pictureInfo.Rects.Count == 0)
                {
                    _pictureInfo.Rects = new List<ProjectFileRectDto>();
                }

                if (wasDrawing)
                {
                    var item = _pictureInfo.Rects.LastOrDefault();
                    // The rectangle is read back at the picture box image's pixel size, clipped to
                    // that image edge by edge, and written back after each change; with width 800,
                    // X -10 and width 60 become X 0 and width 50, and X 780 with width 40 becomes
                    // width 20.
                    var rect= item.ConvertToRect(_pictureBox.Image.Width, _pictureBox.Image.Height);
                    if (rect.X<0)
                    {
                        rect.Width = rect.X + rect.Width;
                        rect.X = 0;
                        item.SetRect(_pictureBox.Image.Width, _pictureBox.Image.Height, rect);
                    }

                    if (rect.X + rect.Width > _pictureBox.Image.Width)
                    {
                        rect.Width = _pictureBox.Image.Width - rect.X;
                        item.SetRect(_pictureBox.Image.Width, _pictureBox.Image.Height, rect);
                    }


                    if (rect.Y<0)
                    {
                        rect.Height = rect.Y + rect.Height;
                        rect.Y = 0;
                        item.SetRect(_pictureBox.Image.Width, _pictureBox.Image.Height, rect);
                    }

                    if (rect.Y+rect.Height>_pictureBox.Image.Height)
                    {
                        rect.Height= _pictureBox.Image.Height- rect.Y;
                        item.SetRect(_pictureBox.Image.Width, _pictureBox.Image.Height, rect);
                    }


                    // A rectangle below any minimum is removed, and the release returns before the
                    // save, the redraw and MarkChange; with a minimum area of 100, a 12 by 8 box
                    // (area 96) is dropped even if both sides pass.
                    if (rect.Width < _currentProject.MarkMinWidth
                    || rect.Height < _currentProject.MarkMinHeight
                    || (rect.Width * rect.Height) < _currentProject.MarkMinArea
                    )
                    {
                        _pictureInfo.Rects.RemoveAt(_pictureInfo.Rects.Count - 1);
                        return;
                    }
                    else if (GetAddRect != null)
                    {
                        GetAddRect(item);
                    }
                }
                // If a mark item with the name DefaultConfig.EmptyBackMarkName exists, its id is
                // passed to SaveRectsData; otherwise the list is empty.
                List<int> markTypeIds = new List<int>();
                var markItem = _pictureInfo.MarkItems.Where(u => u.Name == DefaultConfig.EmptyBackMarkName).FirstOrDefault();
                if (markItem != null)
                {
                    markTypeIds.Add(markItem.Id);
                }
                // The save also runs on a left release that ended no drag.
                _pictureInfo.SaveRectsData(markTypeIds);
                RefreshImage();


                // MarkChange fires only after the rectangles are saved and the image is redrawn.
                if (MarkChange != null)
                {
                    MarkChange();
                }

            }
        }

       

        public override void KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {

            }
        }
    }
}
