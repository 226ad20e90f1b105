/*
 * Tracks which rectangle the mouse is over on a marked image and applies edits to that rectangle.
 * MouseMove maps the box point to image pixels and hit-tests the rectangle list in order. It
 * stores the result in _selectIndex, reports it through UserActionMove and redraws with that
 * index. MouseDown, the key handlers and UserActionChangeMarkType all read that stored index, so
 * they only act after a handled move has found a rectangle. Every edit saves the rectangle data,
 * redraws and raises MarkChange, and press and release reset the slow-mouse counter.
 */
using NormalHelper;
using WelreTia.Config;
using WelreTia.Dto;
using WelreTia.UI;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace WelreTia.Flows
{
    /// <summary>
    /// Default flow: hovering selects the first rectangle under the mouse, and keys move, retype,
    /// delete or erase it.
    /// </summary>
    public class MarkHoveFlow : MarkBaseFLow
    {
        public override EnumMarkOperateType _markOperateType => EnumMarkOperateType.Show;


        /// <summary>
        /// If the base constructor's project checks fail, _pictureInfo stays null, so HasRect is
        /// false and every handler here returns early.
        /// </summary>
        public MarkHoveFlow(PanelPictureDataSourceDto pictureInfo, PictureBox pictureBox) : base(pictureInfo, pictureBox)
        {
           
        }

        /// <summary>
        /// Receives whether a rectangle is hovered and the click point converted to image pixels.
        /// </summary>
        public Action<bool, Point> UserActionClickImage { get; set; }
        /// <summary>
        /// Called on every handled move, with true when the point lies inside a rectangle, even if
        /// the selection did not change.
        /// </summary>
        public Action<bool> UserActionMove { get; set; }

        private FixedSizeQueue<Point> queue;

        /// <summary>
        /// Index into _pictureInfo.Rects of the hovered rectangle, or -1 for none. MouseMove writes
        /// it, and MouseDown, the key handlers and UserActionChangeMarkType read it. The list can
        /// change elsewhere, so several readers also check it against Count.
        /// </summary>
        private int _selectIndex = -1;

        /// <summary>
        /// Counts move events for slow-mouse mode; press and release reset it, so each gesture
        /// starts a fresh count.
        /// </summary>
        private int skip = 0;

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


                if (!HasRect)
                {
                    return;
                }

                // Selection is recomputed on every handled move, so leaving all rectangles clears
                // it.
                _selectIndex = -1;

                Point point = ConvertToImagePoint(mouse_location);


                for (int i = 0; i < _pictureInfo.Rects.Count; i++)
                {



                    var item = _pictureInfo.Rects[i];

                    Rectangle rectangle = item.ConvertToRect(_pictureBox.Image.Width, _pictureBox.Image.Height);

                    int image_item_left = rectangle.X;
                    // Right and bottom are inclusive, so a rect at X 10 width 5 covers 10..14.
                    int image_item_right = rectangle.X + rectangle.Width - 1;
                    int image_item_top = rectangle.Y;
                    int image_item_bottom = rectangle.Y + rectangle.Height - 1;

                    // On overlap the earliest rectangle in the list wins.
                    if (image_item_left <= point.X && point.X <= image_item_right && image_item_top <= point.Y && point.Y <= image_item_bottom)
                    {
                        _selectIndex = i;


                        break;
                    }
                }

                if (UserActionMove != null)
                {
                    UserActionMove(_selectIndex>=0);
                }

                RefreshImage(_selectIndex);

            }
            catch (Exception ex)
            {
                LogHelper.WriteLine("MarkHoveFlow.excute_mouse_move", _pictureInfo, ex);
            }
        }
        /// <summary>
        /// A press never changes the selection; it only reports it to the listener.
        /// </summary>
        public override void MouseDown(object sender, MouseEventArgs e)
        {

            if (SystemConfig.EnablSlowMouse)
            {
                skip = 0;
            }
            if (!HasRect)
            {
                return;
            }

            if (UserActionClickImage != null)
            {
                // Reports the selection from the last move, not a fresh hit test at the click
                // point.
                bool hasSelect = _selectIndex >= 0;
                Point realPoint = ConvertToImagePoint(e.Location);
                UserActionClickImage(hasSelect, realPoint);
            }


        }

        /// <summary>
        /// With SlowMouseCount 3, moves 1 and 2 return early, move 3 is handled and the counter
        /// goes back to 0.
        /// </summary>
        public override void MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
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

                if (!HasRect)
                {
                    return;
                }

                // Starting from -1 means a point outside every rectangle ends with -1, the same
                // value RefreshImage takes by default.
                _selectIndex = -1;

                Point point = ConvertToImagePoint(e.Location);


                for (int i = 0; i < _pictureInfo.Rects.Count; i++)
                {

                    var item = _pictureInfo.Rects[i];
                    // The rectangle is scaled to the displayed image size, the same space
                    // ConvertToImagePoint maps into, so both sides of the test use one coordinate
                    // system.
                    Rectangle rectangle = item.ConvertToRect(_pictureBox.Image.Width, _pictureBox.Image.Height);
                    int image_item_left = rectangle.X;
                    int image_item_right = rectangle.X + rectangle.Width - 1;
                    int image_item_top = rectangle.Y;
                    int image_item_bottom = rectangle.Y + rectangle.Height - 1;

                    if (image_item_left <= point.X && point.X <= image_item_right && image_item_top <= point.Y && point.Y <= image_item_bottom)
                    {
                        _selectIndex = i;
                        break;
                    }

                   
                }

                if (UserActionMove != null)
                {
                    UserActionMove(_selectIndex >= 0);
                }
                // The image is redrawn on every handled move, whether or not the point is inside a
                // rectangle.
                RefreshImage(_selectIndex);

            }
            catch (Exception ex)
            {
                // Exceptions are logged with the picture info and swallowed, so _selectIndex keeps
                // whatever value it had reached.
                LogHelper.WriteLine("MarkHoveFlow.MouseMove",_pictureInfo,ex);
            }
        }

        


        /// <summary>
        /// Nothing is dragged in this flow, so release only resets the slow-mouse counter.
        /// </summary>
        public override void MouseUp(object sender, MouseEventArgs e)
        {
            if (SystemConfig.EnablSlowMouse)
            {
                skip = 0;
            }
        }


        /// <summary>
        /// Every handler checks its own key, so one key press can reach several of them.
        /// </summary>
        public override void KeyDown(object sender, KeyEventArgs e)
        {
            // Order matters here. If the delete key and the erase key are the same, DeleteMark
            // removes the rectangle and sets _selectIndex to -1 first, so EraseRect then returns
            // without erasing.
            DeleteMark(sender, e);
            MoveMark(sender, e);
            // Shortcut retyping is off when mark type counts are unlimited.
            if (!SystemConfig.EnableMarkTypeCountNoLimit)
            {
                ChangeMarkType(sender, e);
            }
            
            EraseRect(sender, e);
        }

        private void MoveMark(object sender, KeyEventArgs e)
        {

            if (!HasRect)
            {
                return;
            }

            if (_selectIndex < 0)
            {
                return;
            }

            switch (e.KeyCode)
            {
                case Keys.Left:
                    // Each arrow press moves the selected rectangle by 2 image pixels.
                    _pictureInfo.Rects[_selectIndex].ExcuteMoveX(_pictureBox.Image.Width, _pictureBox.Image.Height, -2);
                    break;
                case Keys.Right:
                    _pictureInfo.Rects[_selectIndex].ExcuteMoveX(_pictureBox.Image.Width, _pictureBox.Image.Height, 2);
                    break;
                case Keys.Up:
                    _pictureInfo.Rects[_selectIndex].ExcuteMoveY(_pictureBox.Image.Width, _pictureBox.Image.Height, -2);
                    break;
                case Keys.Down:
                    _pictureInfo.Rects[_selectIndex].ExcuteMoveY(_pictureBox.Image.Width, _pictureBox.Image.Height, 2);
                    break;
                // Other keys return before refresh and save.
                default:
                    return;
            }

            RefreshImage();
            // The cast picks the SaveRectsData overload that takes a list, and passes no mark type
            // ids, unlike DeleteMark.
            _pictureInfo.SaveRectsData((List<int>)null);
            if (MarkChange != null)
            {
                MarkChange();
            }
        }

        /// <summary>
        /// 删除标记
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeleteMark(object sender, KeyEventArgs e)
        {
            // Any other key leaves this method without touching the selection.
            if (SystemConfig.MarkDeleteKey == e.KeyCode)
            {
                if (!HasRect)
                {
                    return;
                }

                if (_selectIndex < 0)
                {
                    return;
                }

                // After removal nothing is hovered until the next move.
                _pictureInfo.Rects.RemoveAt(_selectIndex);
                _selectIndex = -1;
                RefreshImage();

                // The id of the mark type named by DefaultConfig.EmptyBackMarkName is added only
                // if this picture has such a type, and it goes to the save call.
                List<int> markTypeIds = new List<int>();
                var markItem = _pictureInfo.MarkItems.Where(u => u.Name == DefaultConfig.EmptyBackMarkName).FirstOrDefault();
                if (markItem != null)
                {
                    markTypeIds.Add(markItem.Id);
                }
                _pictureInfo.SaveRectsData(markTypeIds);
                if (MarkChange != null)
                {
                    MarkChange();
                }
            }
        }

        /// <summary>
        /// 改变标记类型
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChangeMarkType(object sender, KeyEventArgs e)
        {

            // Only keys bound in the default mark items can retype; a project key outside that set
            // is ignored.
            List<Keys> defaultKeys = DefaultConfig.DefaultProjectMarkItems.SelectMany(u => u.ShortKeys).ToList();


            // The key test comes first, so keys outside the default set return before any state is
            // read.
            if (!defaultKeys.Contains(e.KeyCode))
            {
                return;
            }


            if (!HasRect)
            {
                return;
            }

            if (_selectIndex < 0)
            {
                return;
            }

            // Guards against a list that shrank after the last move set the index.
            if (_selectIndex >= _pictureInfo.Rects.Count)
            {
                return;
            }

            if (_pictureInfo.MarkItems == null || _pictureInfo.MarkItems.Count == 0)
            {
                return;
            }

            // When several items share a key, the first one wins.
            var markItem = _pictureInfo.MarkItems.Where(u => u.ShortKeys.Contains(e.KeyCode)).FirstOrDefault();
            if (markItem == null)
            {
                return;
            }

            // Only the type changes; the rectangle's position and size stay as they were.
            _pictureInfo.Rects[_selectIndex].MarkId = markItem.Id;

            _pictureInfo.SaveRectsData((List<int>)null);

            RefreshImage(_selectIndex);
            if (MarkChange != null)
            {
                MarkChange();
            }
        }


        /// <summary>
        /// 快捷键削去一块标记的颜色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EraseRect(object sender, KeyEventArgs e)
        {
            // Both the erase setting and the configured key must match before anything happens.
            if(! DrawMarkConfig.Instance.EnableErase)
            {
                return;
            }


            if (DrawMarkConfig.Instance.EraseKey != e.KeyCode)
            {
                return;
            }


            if (!HasRect)
            {
                return;
            }

            if (_selectIndex < 0)
            {
                return;
            }

            if (_selectIndex >= _pictureInfo.Rects.Count)
            {
                return;
            }

            // The area is scaled to the file's real size from _fileInfo rather than the picture
            // box image size, because the erase works on the file's own bytes.
            ProjectFileRectDto rectDto = _pictureInfo.Rects[_selectIndex];
            // The area is taken before removal.
            var rect= rectDto.ConvertToRect(_fileInfo.SizeInfo.Width, _fileInfo.SizeInfo.Height);

            _pictureInfo.Rects.RemoveAt(_selectIndex);
            _selectIndex = -1;
            _pictureInfo.SaveRectsData((List<int>)null);

            // Erasing rewrites the image file itself, so the pixels are gone from disk, not only
            // from the marks.
            BitmapHelper.ExcuteEraseBySize(_fileInfo, rect, DrawMarkConfig.Instance.BackColor);
            // EnableErase is on at this point, so the following RefreshImage rereads these bytes
            // from disk and shows the erased area.
            File.WriteAllBytes(_pictureInfo.ImageFileFullPath, _fileInfo.Bytes);


            RefreshImage();
            if (MarkChange != null)
            {
                MarkChange();
            }
        }

        /// <summary>
        /// Retypes the hovered rectangle by mark type name, for callers outside keyboard handling;
        /// unknown names are ignored.
        /// </summary>
        public void UserActionChangeMarkType(string markTypeName)
        {
            if (!HasRect)
            {
                return;
            }

            if (_selectIndex < 0)
            {
                return;
            }

            if (_selectIndex >= _pictureInfo.Rects.Count)
            {
                return;
            }

            if (_pictureInfo.MarkItems == null || _pictureInfo.MarkItems.Count == 0)
            {
                return;
            }

            // The name must match exactly; if several types share it, the first one in MarkItems
            // is used.
            var markItem = _pictureInfo.MarkItems.Where(u => u.Name == markTypeName).FirstOrDefault();
            if (markItem == null)
            {
                return;
            }

            _pictureInfo.Rects[_selectIndex].MarkId = markItem.Id;

            _pictureInfo.SaveRectsData((List<int>)null);

            RefreshImage(_selectIndex);
            if (MarkChange != null)
            {
                MarkChange();
            }
        }

    }
}
