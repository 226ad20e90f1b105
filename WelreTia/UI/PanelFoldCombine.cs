/*
 * Merges labeled images from chosen subfolders into their parent folder. Choosing a folder lists
 * its child folders as pre-selected check boxes and stores the path. Execute then validates on a
 * worker thread and moves each .bmp that has a non-empty .txt of the same title up into the
 * parent. Unlabeled images are optionally deleted, and emptied subfolders are removed. The
 * excuting flag is shared by all three handlers: it blocks a second run and blocks Cancel while a
 * merge is in progress.
 */
using Language;
using NormalHelper;
using WelreTia.Dto;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace WelreTia.UI
{
    public partial class PanelFoldCombine : UserControl
    {
        /// <summary>
        /// Source of the localized message texts passed to Program.ShowMessage.
        /// </summary>
        ConstTexts textObj = new ConstTexts();
        /// <summary>
        /// Set on the UI thread when a run starts and cleared by the worker in excute_combine's
        /// finally block.
        /// </summary>
        bool excuting = false;
        /// <summary>
        /// 初始化
        /// </summary>
        public PanelFoldCombine()
        {
            InitializeComponent();

            // The buttons are Labels, so their Click events are wired by hand here.
            btn_select_src.Click += Btn_select_src_Click;
            btn_cancel.Click += Btn_cancel_Click;
            btn_excute.Click += Btn_excute_Click;

            // Runs after InitializeComponent, so the designer texts already exist when the
            // language helper resets them.
            LanguageHelper.ResetControlTexts(this);
        }

        private void Btn_excute_Click(object sender, EventArgs e)
        {
            // Guards against starting a second merge thread while one is still running.
            if (excuting)
            {
                Program.ShowMessage(textObj.当前处理未结束_请勿重复点击);
                return;
            }

            excuting = true;
            // The merge runs off the UI thread, which is why excute_combine reads controls through
            // Invoke.
            System.Threading.Thread thread = new System.Threading.Thread(() =>
            {
                excute_combine();
            });

            thread.Start();
        }

        private void excute_combine()
        {
            /*
             * 1.确保文件夹的名字和文件名不一样。 bmp、 txt
             * 2.文件夹的结构应该是 ---文件夹----/---bmp文件
             *                            / --- txt文件                             */
            try
            {
                // The path is written to the text box only after a successful selection, so an
                // empty value means no folder has been chosen yet. Controls are read on the UI thread.
                string srcFoldPath = (string)this.Invoke(new Func<string>(() => text_src_path.Text));
                if (string.IsNullOrEmpty(srcFoldPath))
                {
                    Program.ShowMessage(textObj.原文件夹不能为空);
                    return;
                }

                if (!Directory.Exists(srcFoldPath))
                {
                    Program.ShowMessage(textObj.原文件夹不存在);
                    return;
                }

                // Only top-level files count here. Any file already in the parent stops the run,
                // so the parent starts with no files before child contents are moved into it.
                string[] srcFoldFiles = Directory.GetFiles(srcFoldPath);
                if (srcFoldFiles != null && srcFoldFiles.Length > 0)
                {
                    Program.ShowMessage(textObj.原文件夹下存在其他文件_请先移除);
                    return;
                }

                List<string> childFolds = new List<string>();
                // The panel is filled only by Btn_select_src_Click, always with PanelCheckBoxLeft
                // controls, so the cast in the loop holds. Each box's label is the child folder's
                // name.
                this.Invoke(new Action(() =>
                {
                    foreach (PanelCheckBoxLeft checkBox in panel_check.Controls)
                    {
                        if (checkBox.Selected)
                        {
                            childFolds.Add(checkBox.LabelText);
                        }
                    }
                }));
                if (childFolds == null || childFolds.Count == 0)
                {
                    Program.ShowMessage(textObj.未选中需要合并的文件夹);
                    return;
                }

                FormProgress progress = new FormProgress();

                for (int i = 0; i < childFolds.Count; i++)
                {
                    string childFold = childFolds[i];
                    string childFoldPath = Path.Combine(srcFoldPath, childFold);

                    ProjectDto projectDto = new ProjectDto(childFoldPath);
                    // The project check runs on each folder before its images are listed.
                    projectDto.ExcuteFilesCheck(progress);

                    string[] imgFiles = Directory.GetFiles(childFoldPath, "*.bmp");
                    if (imgFiles == null||imgFiles.Length==0)
                        continue;

                    // Text and Max are set for each folder before the transfer action is handed to
                    // the progress form.
                    progress.Text = textObj.正在转移文件夹 + childFold;
                    progress.Max = imgFiles.Length;

                    progress.ExcuteShowInvoke = new Action(() =>
                    {
                        for (int j = 0; j < imgFiles.Length; j++)
                        {
                            string imgFile = imgFiles[j];
                            string imgFileTitle = Path.GetFileNameWithoutExtension(imgFile);
                            // Images and labels pair by title within the same folder: a.bmp pairs
                            // with a.txt.
                            string labelFile = Path.Combine(childFoldPath, imgFileTitle + ".txt");

                            bool labelFileExists = File.Exists(labelFile);
                            bool hasLabels = false;
                            if (labelFileExists)
                            {
                                // An empty file yields zero lines and counts as unlabeled. A file
                                // holding just a line break yields one empty line and counts as
                                // labeled.
                                string[] labels = File.ReadAllLines(labelFile);
                                if (labels == null || labels.Length == 0)
                                {
                                    hasLabels = false;
                                }
                                else
                                {
                                    hasLabels = true;
                                }
                            }

                            // Covers both a missing label file and an empty one. With the delete
                            // option off, the pair is left in place and the folder later survives
                            // the cleanup.
                            if (labelFileExists == false || hasLabels == false)
                            {
                                //不符合标签标准，删除文件
                                if (check_delete_empty.Selected)
                                {
                                    File.Delete(imgFile);
                                    if (labelFileExists)
                                    {
                                        File.Delete(labelFile);
                                    }
                                }
                                continue;
                            }

                            //转移文件
                            string newImgFile = Path.Combine(srcFoldPath, imgFileTitle + ".bmp");
                            // Titles can repeat across folders. If folders A and B both hold
                            // 001.bmp, A's copy moves first and B's then overwrites it here.
                            // Copy-then-delete is used because File.Move without an overwrite flag
                            // throws when the target exists.
                            if (File.Exists(newImgFile))
                            {
                                File.Copy(imgFile, newImgFile, true);
                                File.Delete(imgFile);
                                if (labelFileExists)
                                {
                                    string newLabelFile = Path.Combine(srcFoldPath, imgFileTitle + ".txt");
                                    File.Copy(labelFile, newLabelFile, true);
                                    File.Delete(labelFile);
                                }
                            }
                            else
                            {
                                File.Move(imgFile, newImgFile);
                                if (labelFileExists)
                                {
                                    string newLabelFile = Path.Combine(srcFoldPath, imgFileTitle + ".txt");
                                    File.Move(labelFile, newLabelFile);
                                }
                            }

                            // Only transferred images reach this line; skipped or deleted ones
                            // continue before it.
                            progress.Val = j+1;
                        }
                    });
                }

                progress.Text = textObj.正在删除空文件夹;
                progress.Max = childFolds.Count;
                progress.ExcuteShowInvoke = new Action(() =>
                {
                    for (int i = 0; i < childFolds.Count; i++)
                    {
                        string childFold = childFolds[i];
                        string childFoldFullPath = Path.Combine(srcFoldPath, childFold);
                        // Only files are checked. Directory.Delete without the recursive flag
                        // throws if the folder still holds a subfolder, and that exception lands
                        // in the catch below.
                        string[] childFiles = Directory.GetFiles(childFoldFullPath);
                        if (childFiles == null || childFiles.Length == 0)
                            Directory.Delete(childFoldFullPath);

                        progress.Val = i + 1;
                    }
                });
            }
            catch (Exception ex)
            {
                Program.ShowMessage(ex.Message);
            }
            finally
            {
                // Runs on the early validation returns too, so a warning message never leaves the
                // execute button locked.
                excuting = false;
            }
        }

        private void Btn_cancel_Click(object sender, EventArgs e)
        {
            // Leaving is refused while the worker thread is still running.
            if (excuting)
            {
                Program.ShowMessage(textObj.执行中);
                return;
            }

            Program.Url = new PanelHome();
        }

        private void Btn_select_src_Click(object sender, EventArgs e)
        {
            try
            {
                // The path box is written only at the end, after the child list is built. If the
                // chosen folder has no child folders, the previous path and check boxes stay as
                // they were.
                string selectFold = FoldHelper.SelectFold();
                string[] childFolds = FoldHelper.GetChildFolds(selectFold);
                if (childFolds == null || childFolds.Length == 0)
                {
                    Program.ShowMessage(textObj.选择的目录内不存在文件夹);
                    return;
                }

                // Drops the check boxes from any earlier selection.
                panel_check.Controls.Clear();

                int left = 0;
                int top = 12;
                foreach (var childFold in childFolds)
                {
                    string foldName = FoldHelper.GetFoldName(childFold);
                    // A child folder named config, in any letter case, is never offered for
                    // merging.
                    if (foldName.ToLower() == "config")
                        continue;

                    PanelCheckBoxLeft checkBoxLeft = new PanelCheckBoxLeft();
                    checkBoxLeft.Selected = true;
                    checkBoxLeft.LabelText = foldName;

                    // Lays boxes out left to right with 12-pixel gaps and wraps when the next box
                    // would pass the panel width minus 12. With the 885-wide panel and 200-wide
                    // boxes, the limit is 873. Boxes land at x = 12, 224, 436 and 648. The fifth
                    // box tests 848 + 212 = 1060, which is not below 873, so it wraps to x = 12 on
                    // the next row.
                    if (left + checkBoxLeft.Width + 12 < panel_check.Width - 12)
                    {
                        left += 12;
                        checkBoxLeft.Location = new System.Drawing.Point(left, top);
                        panel_check.Controls.Add(checkBoxLeft);
                    }
                    else
                    {
                        left = 12;
                        top = top + checkBoxLeft.Height + 12;

                        checkBoxLeft.Location = new System.Drawing.Point(left, top);
                        panel_check.Controls.Add(checkBoxLeft);
                    }

                    // Moves the cursor to the box's right edge; the next box adds its own 12-pixel
                    // gap.
                    left = left + checkBoxLeft.Width;
                }

                text_src_path.Text = selectFold;
            }
            catch (Exception ex)
            {
                Program.ShowMessage(ex.Message);
            }
        }
    }
}
