/*
 * Handles the toolbar of the auto-adjust view: browsing pictures, testing the typed scale and move
 * settings on the current file, applying them to every file from the current one on, stopping that
 * run, and going back to manual drawing. Each click handler does its work inside Task.Run and
 * sends display changes back through Invoke, which waits for the UI thread. The handlers share
 * _fileIndex with ReloadPicture and the batch loop, so browsing, testing and the batch all start
 * from wherever the last of them left it. _isStop is the only link between the stop button and a
 * running batch.
 */
using FormHelper.Panels;
using Newtonsoft.Json;
using NormalHelper;
using WelreTia.Dto;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Linq;
using System.Windows.Forms;
using System.Timers;

namespace WelreTia.UI
{
    public partial class PanelAutoResetRect
    {
        //上一张、下一张、刷新
        private async Task btn_refresh_click(object arg1, EventArgs args)
        {
            try
            {
                // The body runs on a pool thread, so every control update below goes through
                // Invoke.
                await Task.Run(() =>
                {
                    // Refresh always goes back to the first file, not the current one.
                    _fileIndex = 0;
                    this.Invoke(new Action(() =>
                    {
                        //切换图片
                        ReloadPicture(_fileIndex);
                    }));
                });
            }
            catch (Exception ex)
            {
                NormalHelper.LogHelper.WriteLine("PanelAutoResetRect.btn_refresh_click执行异常" + ex.Message);
            }
        }
        #region 上一张

        private async Task btn_last_click(object arg1, EventArgs args)
        {
            try
            {
                await Task.Run(() =>
                {
                    // At index 0 nothing changes and nothing is reloaded.
                    if (_fileIndex == 0)
                    {
                        //已到第一张
                        return;
                    }

                    _fileIndex--;
                    this.Invoke(new Action(() =>
                    {
                        //切换图片
                        ReloadPicture(_fileIndex);
                    }));
                });
            }
            catch (Exception ex)
            {
                NormalHelper.LogHelper.WriteLine("PanelAutoResetRect.btn_last_click执行异常" + ex.Message);
            }
        }
        #endregion

        #region 下一张

        private async Task btn_next_click(object arg1, EventArgs args)
        {
            try
            {
                await Task.Run(() =>
                {
                    // With 5 files the last index is 4, so at index 4 the click does nothing;
                    // otherwise the index moves up by one and that file is shown.
                    if (_fileIndex == _dataSource.FileItems.Count - 1)
                    {
                        //已到最后一张
                        return;
                    }

                    _fileIndex++;

                    this.Invoke(new Action(() =>
                    {
                        //切换图片
                        ReloadPicture(_fileIndex);
                    }));
                });
            }
            catch (Exception ex)
            {
                NormalHelper.LogHelper.WriteLine("PanelAutoResetRect.btn_next_click执行异常" + ex.Message);
            }
        }
        #endregion

        #region 批量标注
        private async Task btn_excute_one_click(object arg1, EventArgs args)
        {
            try
            {
                await Task.Run(() =>
                {
                    var item = _dataSource.FileItems[_fileIndex];
                    // The JSON round trip yields a separate copy of the entry, so the test edits
                    // only the copy and the entry in FileItems keeps its rects; the single-file
                    // path never calls SaveRectsData, so nothing is written either.
                    var itemJsonString = JsonConvert.SerializeObject(item);
                    var itemTest = JsonConvert.DeserializeObject<ProjectFileDto>(itemJsonString);
                    ExcuteAutoRect(itemTest);
                });
            }
            catch (Exception ex)
            {
                NormalHelper.LogHelper.WriteLine("PanelAutoResetRect.btn_excute_one_click执行异常" + ex.Message);
            }
        }

        private async Task btn_excute_all_click(object arg1, EventArgs args)
        {
            try
            {
                await Task.Run(() =>
                {
                    // The batch starts at the current file, not the first.
                    ExcuteAutoRect(_dataSource.FileItems, _fileIndex);
                });
            }
            catch (Exception ex)
            {
                NormalHelper.LogHelper.WriteLine("PanelAutoResetRect.btn_excute_all_click执行异常" + ex.Message);
            }
        }

        // 单独执行某一个文件
        private void ExcuteAutoRect(ProjectFileDto item)
        {
            // Applies the side-panel settings to one file's rects in memory and shows the result;
            // the mark number field is not read here, so every rect of the file is changed.
            try
            {
                // An empty field means that step is skipped; a non-numeric one makes
                // Convert.ToInt32 throw, which lands in the catch below and is shown as a message.
                int? big = null;
                if (!string.IsNullOrEmpty(text_big.UserInputText))
                {
                    big = Convert.ToInt32(text_big.UserInputText);
                }

                int? small = null;
                if (!string.IsNullOrEmpty(text_small.UserInputText))
                {
                    small = Convert.ToInt32(text_small.UserInputText);
                }

                int? moveX = null;
                if (!string.IsNullOrEmpty(text_move_x.UserInputText))
                {
                    moveX = Convert.ToInt32(text_move_x.UserInputText);
                }

                int? moveY = null;
                if (!string.IsNullOrEmpty(text_move_y.UserInputText))
                {
                    moveY = Convert.ToInt32(text_move_y.UserInputText);
                }

                var bitmapInfo = new BitmapHelper.BitmapInfoDto(item.ImageFileFullPath);
                // The image's pixel size is handed to every scale and move call below.
                int w = bitmapInfo.SizeInfo.Width;
                int h = bitmapInfo.SizeInfo.Height;
                if (item.Rects == null || item.Rects.Count == 0)
                {
                    return;
                }
                foreach (var rect in item.Rects)
                {
                    // Steps run in a fixed order for each rect: enlarge, shrink, move X, move Y.
                    // For big 5 and small 2 the rect is scaled by 5 and then by -2; a value of 0
                    // skips its step.
                    if (big != null && big.Value != 0)
                    {
                        rect.ExcuteScale(w, h, big.Value);
                    }

                    if (small != null && small.Value != 0)
                    {
                        // Shrinking is the same scale call with the sign flipped.
                        rect.ExcuteScale(w, h, -1 * small.Value);
                    }

                    if (moveX != null && moveX.Value != 0)
                    {
                        rect.ExcuteMoveX(w, h, moveX.Value);
                    }

                    if (moveY != null && moveY.Value != 0)
                    {
                        rect.ExcuteMoveY(w, h, moveY.Value);
                    }
                }

                this.Invoke(new Action(() =>
                {
                    //切换图片
                    var temp = new PanelPictureDataSourceDto(item, _dataSource.MarkTypes);
                    // Number is the 1-based position shown to the user, taken here from
                    // _fileIndex.
                    temp.Number = _fileIndex + 1;
                    panel_picture.DataSource = temp;

                }));
            }
            catch (Exception ex)
            {
                // Errors are reported through Invoke because this method runs on a pool thread.
                this.Invoke(new Action(() =>
                {
                    Program.ShowMessage(ex.Message);
                }));
            }
        }

        // 执行某一项目的全部
        private void ExcuteAutoRect(List<ProjectFileDto> items, int startIndex)
        {
            try
            {
                // Cleared before the checks, so a stop pressed before this run does not cancel it.
                _isStop = false;
                // startIndex must be a valid index; with 3 files and startIndex 3 the method
                // returns at once.
                if (items == null || items.Count == 0 || items.Count <= startIndex)
                {
                    return;
                }
                // Nothing is processed when the project has no mark types.
                if (_dataSource.MarkTypes == null || _dataSource.MarkTypes.Count == 0)
                {
                    return;
                }
                int? domNumber = null;
                if (!string.IsNullOrEmpty(dom_mark_num.UserInputText))
                {
                    // Like an empty field, 0 or a negative number means every rect is adjusted.
                    domNumber = Convert.ToInt32(dom_mark_num.UserInputText);
                }

                int? big = null;
                if (!string.IsNullOrEmpty(text_big.UserInputText))
                {
                    big = Convert.ToInt32(text_big.UserInputText);
                }

                int? small = null;
                if (!string.IsNullOrEmpty(text_small.UserInputText))
                {
                    small = Convert.ToInt32(text_small.UserInputText);
                }

                int? moveX = null;
                if (!string.IsNullOrEmpty(text_move_x.UserInputText))
                {
                    moveX = Convert.ToInt32(text_move_x.UserInputText);
                }

                int? moveY = null;
                if (!string.IsNullOrEmpty(text_move_y.UserInputText))
                {
                    moveY = Convert.ToInt32(text_move_y.UserInputText);
                }

                for (var i = startIndex; i < items.Count; i++)
                {
                    // The stop flag is only checked between files, so the file in progress is
                    // finished and saved first.
                    if (_isStop)
                    {
                        //点击了停止
                        return;
                    }

                    // Written before the rects are edited, so after a stop it points at the last
                    // file processed, and the next Execute All starts at that file again.
                    _fileIndex = i;//标记处理到的文件
                    var item = items[i];
                    if (item.Rects == null || item.Rects.Count == 0)
                    {
                        // Files without rects are skipped without being saved or shown.
                        continue;
                    }
                    // The size is read from each picture, so the boxes follow its own size.
                    var bitmapInfo = new BitmapHelper.BitmapInfoDto(item.ImageFileFullPath);
                    int w = bitmapInfo.SizeInfo.Width;
                    int h = bitmapInfo.SizeInfo.Height;
                    foreach (var rect in item.Rects)
                    {
                        if (domNumber != null && domNumber.Value > 0)
                        {
                            //指定某一个元素
                            int markId = domNumber.Value - 1;
                            if (rect.MarkId != markId)
                            {
                                continue;
                            }
                        }

                        if (big != null && big.Value != 0)
                        {
                            rect.ExcuteScale(w, h, big.Value);
                        }

                        if (small != null && small.Value != 0)
                        {
                            rect.ExcuteScale(w, h, -1 * small.Value);
                        }

                        if (moveX != null && moveX.Value != 0)
                        {
                            rect.ExcuteMoveX(w, h, moveX.Value);
                        }

                        if (moveY != null && moveY.Value != 0)
                        {
                            rect.ExcuteMoveY(w, h, moveY.Value);
                        }
                    }

                    // Each file is saved as soon as its rects are edited, so a stop or an
                    // exception part way keeps the files already done.
                    item.SaveRectsData();
                    // Invoke waits for the UI thread, so the captured i is still this file's index
                    // when Number is set.
                    this.Invoke(new Action(() =>
                    {
                        //切换图片
                        var temp = new PanelPictureDataSourceDto(item, _dataSource.MarkTypes);
                        temp.Number = i + 1;
                        panel_picture.DataSource = temp;
                    }));
                }


            }
            catch (Exception ex)
            {
                this.Invoke(new Action(() =>
                {
                    Program.ShowMessage(ex.Message);
                }));
            }
        }

        /// <summary>
        /// Set by the stop handler and read by the batch loop, each from its own pool thread.
        /// </summary>
        private bool _isStop = false;


        private async Task btn_stop_click(object arg1, EventArgs args)
        {
            try
            {

                await Task.Run(() =>
                {
                    _isStop = true;
                });
            }
            catch (Exception ex)
            {
                NormalHelper.LogHelper.WriteLine("PanelAutoResetRect.btn_stop_click执行异常" + ex.Message);
            }
        }
        #endregion

        #region 返回手动修改
        private async Task btn_back_click(object arg1, EventArgs args)
        {
            try
            {
                await Task.Run(() =>
                {
                    this.Invoke(new Action(() =>
                    {
                        // The manual drawing panel is created on the UI thread and given this
                        // control's ProjectDto.
                        Program.Url = new PanelDrawMarks(DataSource, false, null);
                    }));
                });
            }
            catch (Exception ex)
            {
                NormalHelper.LogHelper.WriteLine("PanelAutoResetRect.btn_back_click执行异常" + ex.Message);
            }
        }
        #endregion
    }
}
