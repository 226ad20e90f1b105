/*
 * Crops .bmp images from a source folder into an output folder in three ways: the project image on
 * screen, every file with one rectangle, or every file cut into fixed-size strips. The constructor
 * saves the project folder to SystemConfig, shows the project's first image in a PanelPicture and
 * wires the buttons, and the arrow and refresh handlers then move one index over the project's
 * file list. The settings live in controls: a clicked pixel fills the RGB boxes, and the folder
 * labels and coordinate boxes are read back as text when a run starts. Rectangle crops run on a
 * new thread and route their control updates through Invoke, guarded by a static flag, while strip
 * crops run on the thread that handles the click.
 */
using Newtonsoft.Json;
using NormalHelper;
using WelreTia.Config;
using WelreTia.Dto;
using WelreTia.Helper;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace WelreTia.UI.PanelAutoCropControls
{
    /// <summary>
    /// Screen for cropping .bmp images: page through the project's images, pick a background colour
    /// by clicking the picture, then crop one image, all images, or fixed-height strips into a
    /// chosen folder.
    /// </summary>
    public class PanelAutoCrops : UserControl
    {
        /// <summary>
        /// Created only when the project has images; otherwise it stays null, and the handlers that
        /// use it are not wired either, since they are hooked up in the same branch.
        /// </summary>
        private PanelPicture _panelPicture;
        /// <summary>
        /// Index into _projectInfo.FileItems of the image on screen. The arrow handlers keep it in
        /// 0..Count-1 and refresh resets it to 0; single-image crop reads the file at this index.
        /// </summary>
        private int _currentPictureIndex = 0;
        /// <summary>
        /// The members used here are FileItems, MarkTypes, FileFoldPath and FindAllFiles.
        /// </summary>
        public ProjectDto _projectInfo;
        /// <summary>
        /// Supplies the dialog and message texts, and the value that the output-folder label is
        /// compared with to tell whether a folder was chosen.
        /// </summary>
        private ConstTexts textObj = new ConstTexts();

        /// <summary>
        /// Builds only the designer layout: no handlers are wired and _projectInfo stays null.
        /// </summary>
        public PanelAutoCrops()
        {
            InitializeComponent();
        }
        public PanelAutoCrops(ProjectDto projectInfo)
        {
            InitializeComponent();
            _projectInfo = projectInfo;

            // The project folder is saved as the current one before the empty check, so it is
            // stored even when the project has no images.
            SystemConfig.CurrentProjectFoldPath = projectInfo.FileFoldPath;
            SystemConfig.SaveConfig(); 
            List<ProjectFileDto> items = _projectInfo.FileItems;
            // With no images the constructor stops here: the picture panel is not created and the
            // buttons are not wired.
            if (items == null || items.Count == 0)
            {
                return;
            }
            // The first file is shown because _currentPictureIndex starts at 0.
            var curFileItem = items[_currentPictureIndex];

            #region 图像面板

            _panelPicture = new PanelPicture();
            _panelPicture.Enabled = true;
            // Sized to panel_center at construction; the four-side anchor then keeps it filling
            // the panel as the control resizes.
            _panelPicture.Width = panel_center.Width;
            _panelPicture.Height = panel_center.Height;
            _panelPicture.BackColor = StyleHelper.BackColorImage;
            _panelPicture.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
  | AnchorStyles.Left)
  | AnchorStyles.Right));
            // Pairs the file with the project's mark types. Each navigation builds a new data
            // source instead of changing this one.
            _panelPicture.DataSource = new PanelPictureDataSourceDto(curFileItem, _projectInfo.MarkTypes);
            panel_center.Controls.Add(_panelPicture);

            // Mark drawing is off. Clicking the picture only reports a colour through
            // PictureClick.
            _panelPicture.EnableDrawMark = false;
            _panelPicture.PictureClick = PictureClick;
            #endregion

            // The source label starts as the project folder, so a crop can run without opening the
            // folder dialog.
            label_src_picture_fold.Text = _projectInfo.FileFoldPath;

            #region 事件

            btn_src_picture_fold.Click += btn_src_picture_fold_Click;
            btn_new_picture_fold.Click += btn_new_picture_fold_Click;

            // Starts checked, overriding the designer default of unchecked.
            panel_cover_back.Checked = true;

            picture_refresh.Click += Picture_refresh_Click;
            StyleHoverHelper.Add(picture_refresh);


            picture_last.Click += Picture_last_Click;
            StyleHoverHelper.Add(picture_last);

            picture_next.Click += Picture_next_Click;
            StyleHoverHelper.Add(picture_next);

            picture_back.Click += Picture_back_Click;
            StyleHoverHelper.Add(picture_back);

            btn_excute_all.Click += btn_excute_Click;
            StyleHoverHelper.Add(btn_excute_all);

            btn_excute_single.Click += Btn_excute_single_Click;
            StyleHoverHelper.Add(btn_excute_single);

            // Strip cropping is called straight from this handler, so it runs on the UI thread,
            // unlike the other two execute buttons, which start threads.
            btn_excute_64.Click += btn_excute_64_Click;
            #endregion

            // Starts as the project's file count. The folder dialog and each crop run overwrite it
            // with the number of .bmp files they find.
            text_src_file_count.Text = _projectInfo.FileItems.Count.ToString();
            Language.LanguageHelper.ResetControlTexts(this);
        }

        /// <summary>
        /// Copies the clicked pixel's colour into the RGB boxes, which ExcuteCrop then reads as the
        /// background colour.
        /// </summary>
        private void PictureClick(Color color)
        {
            // Each component is a byte, so these values always fall in 0..255 and pass the range
            // check in ExcuteCrop.
            text_r.Text = color.R.ToString();
            text_g.Text = color.G.ToString();
            text_b.Text = color.B.ToString();
        }

        private void Picture_back_Click(object sender, EventArgs e)
        {
            // Returns to the marking screen by replacing Program.Url.
            Program.Url = new PanelDrawMarks(_projectInfo, false, null);

        }

        /// <summary>
        /// Shows the next project image. In a 4-file list, moving from index 2 to 3 is the last
        /// step, and a further click returns at the Count - 1 check.
        /// </summary>
        private void Picture_next_Click(object sender, EventArgs e)
        {
            if (_projectInfo.FileItems == null || _projectInfo.FileItems.Count == 0)
            {
                return;
            }
            // Stops at the last image; the index never passes Count - 1.
            if (_currentPictureIndex == _projectInfo.FileItems.Count - 1)
            {
                return;
            }
            _currentPictureIndex++;
            // The index and the data source change together, so the single-image crop uses the
            // file on screen.
            _panelPicture.DataSource = new PanelPictureDataSourceDto(_projectInfo.FileItems[_currentPictureIndex], _projectInfo.MarkTypes);
        }

        /// <summary>
        /// Shows the previous project image, mirroring Picture_next_Click.
        /// </summary>
        private void Picture_last_Click(object sender, EventArgs e)
        {
            if (_projectInfo.FileItems == null || _projectInfo.FileItems.Count == 0)
            {
                return;
            }

            // Stops at the first image; the index never goes below 0.
            if (_currentPictureIndex == 0)
            {
                return;
            }
            _currentPictureIndex--;
            _panelPicture.DataSource = new PanelPictureDataSourceDto(_projectInfo.FileItems[_currentPictureIndex], _projectInfo.MarkTypes);
        }

        private void Picture_refresh_Click(object sender, EventArgs e)
        {
            // Reloads the file list and returns to the first image. An empty list clears the
            // picture.
            _projectInfo.FindAllFiles();
            _currentPictureIndex = 0;
            if (_projectInfo.FileItems == null || _projectInfo.FileItems.Count == 0)
            {
                // Needs _panelPicture to exist, which holds only when the constructor found
                // images.
                _panelPicture.DataSource = null;
                return;
            }
            _panelPicture.DataSource = new PanelPictureDataSourceDto(_projectInfo.FileItems[_currentPictureIndex], _projectInfo.MarkTypes);

        }

        #region 裁剪设置


        /// <summary>
        /// Picks the source folder. ExcuteCrop and CropIntoStrips later read it back from
        /// label_src_picture_fold.
        /// </summary>
        private void btn_src_picture_fold_Click(object sender, EventArgs e)
        {
            try
            {
                string folder = "";
                using (FolderBrowserDialog dialog = new FolderBrowserDialog())
                {
                    dialog.Description = textObj.请选择一个文件夹;
                    dialog.ShowNewFolderButton = true;
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        folder = dialog.SelectedPath;
                        label_src_picture_fold.Text = folder;
                    }
                }
                // Returns when the dialog is cancelled. The label changes only when a folder was
                // picked.
                if (string.IsNullOrEmpty(folder))
                {
                    return;
                }
                //获取这个文件夹下的所有文件，后续用于裁剪

                var fileItems = FileHelper.GetImageFileFullPaths(folder, new List<string>() { ".bmp" });
                // A folder with no .bmp files keeps the new label text but leaves the picture and
                // the count unchanged.
                if (fileItems == null || fileItems.Count == 0)
                {
                    return;
                }
                _panelPicture.DataSource = new PanelPictureDataSourceDto(_projectInfo.FileItems[0], _projectInfo.MarkTypes);

                // Shows the number of .bmp files in the chosen folder.
                text_src_file_count.Text = fileItems.Count.ToString();

            }
            catch (Exception ex)
            {
                // Dialog and file-listing errors are shown as a message instead of leaving the
                // click handler.
                Program.ShowMessage(ex.Message);
            }
        }





        /// <summary>
        /// Cropping runs on its own thread so the UI stays responsive. Every control update inside
        /// the crop goes through Invoke.
        /// </summary>
        private void btn_excute_Click(object sender, EventArgs e)
        {
            // Each click starts a new foreground thread, so the process stays alive until that
            // crop run ends.
            Thread thread = new Thread(() =>
            {
                ExcuteCrop(true);
            });
            thread.Start();
        }

        /// <summary>
        /// Same as btn_excute_Click but passes false, so only the image at _currentPictureIndex is
        /// cropped.
        /// </summary>
        private void Btn_excute_single_Click(object sender, EventArgs e)
        {
            Thread thread = new Thread(() =>
            {
                ExcuteCrop(false);
            });
            thread.Start();
        }

        /// <summary>
        /// Static, so one crop run at a time across every instance of this screen. A second click
        /// while it is true only shows a wait message.
        /// </summary>
        private static bool InExcute = false;
        /// <summary>
        /// 执行裁剪 excuteAll 是否裁剪所有，否则只裁剪当前浏览的那一张
        /// </summary>
        /// <param name="excuteAll"></param>
        private void ExcuteCrop(bool excuteAll)
        {
            if (InExcute)
            {
                Program.ShowMessage(textObj.请等待执行结束);
                return;
            }
            InExcute = true;
            // Paths are taken from the label texts, so the folder shown on screen is the folder
            // used.
            string srcFolder = label_src_picture_fold.Text;
            if (string.IsNullOrEmpty(srcFolder))
            {
                // The flag is cleared inside the Invoke call, so each early exit both releases the
                // guard and shows its message on the UI thread.
                this.Invoke(new Action(() =>
                {
                    InExcute = false;
                    Program.ShowMessage(textObj.请设置图像原文件的路径);
                }));
                return;
            }
            string newFolder = label_new_picture_fold.Text;
            // Rejects an empty label and the label's initial text, which is compared with
            // textObj.未设置, so a run needs an output folder picked through
            // btn_new_picture_fold_Click.
            if (string.IsNullOrEmpty(newFolder) || newFolder == textObj.未设置)
            {
                this.Invoke(new Action(() =>
                {
                    InExcute = false;
                    Program.ShowMessage(textObj.请设置裁剪图像的保存路径);
                }));
                return;
            }
            try
            {
                Color backColor;
                try
                {
                    // An empty box counts as 0. Non-numeric text makes Convert throw, and a value
                    // outside 0..255 makes Color.FromArgb throw; both go to the background-colour
                    // message.
                    int r = string.IsNullOrEmpty(text_r.Text) ? 0 : Convert.ToInt32(text_r.Text);
                    int g = string.IsNullOrEmpty(text_g.Text) ? 0 : Convert.ToInt32(text_g.Text);
                    int b = string.IsNullOrEmpty(text_b.Text) ? 0 : Convert.ToInt32(text_b.Text);
                    backColor = Color.FromArgb(r, g, b);
                }
                catch (Exception ex)
                {
                    this.Invoke(new Action(() =>
                    {
                        InExcute = false;
                        Program.ShowMessage(textObj.背景色设置不正确 + ex.Message);
                    }));
                    return;
                }

                // The source folder is listed again at run time, so files added after the folder
                // was chosen are included.
                var files = FileHelper.GetImageFileFullPaths(srcFolder, new List<string>() { ".bmp" });
                if (files == null || files.Count == 0)
                {
                    this.Invoke(new Action(() =>
                    {
                        InExcute = false;
                        Program.ShowMessage(textObj.指定的文件夹内_不存在bmp格式的图像文件);
                    }));
                    return;
                }
                // These four conversions sit outside the inner try, so non-numeric coordinates go
                // to the outer catch and show only the exception message.
                int x_start = Convert.ToInt32(text_x_start.Text);
                int x_end = Convert.ToInt32(text_x_end.Text);
                int y_start = Convert.ToInt32(text_y_start.Text);
                int y_end = Convert.ToInt32(text_y_end.Text);
                // End coordinates are inclusive, so the +1 is needed: with the defaults X 1..1024
                // and Y 1..64, the rectangle is 1024 x 64 starting at (1,1).
                int cropWidth = x_end - x_start + 1;
                int cropHeight = y_end - y_start + 1;
                Rectangle newRect = new Rectangle(x_start, y_start, cropWidth, cropHeight);
                // Checked after the rectangle is built. An end before its start gives a width or
                // height of zero or less and stops the run before any file is read.
                if (cropWidth <= 0 || cropHeight <= 0)
                {
                    this.Invoke(new Action(() =>
                    {
                        InExcute = false;
                        Program.ShowMessage(textObj.裁剪图像的宽高设置不正确);
                    }));
                    return;
                }
                Task.Run(() =>
                {
                    bar_progress_crop.Invoke(new Action(() =>
                    {
                        bar_progress_crop.Minimum = 0;
                        // Maximum is the number of files found, in single mode as well.
                        bar_progress_crop.Maximum = files.Count;
                    }));
                });

                text_src_file_count.Invoke(new Action(() =>
                {
                    text_src_file_count.Text = files.Count.ToString();
                }));
                bool cover_back = panel_cover_back.Checked;

                // hasCount counts processed source files for the progress bar, and fileCount
                // counts saved outputs for the label. In this method both rise by one per file.
                int hasCount = 0;
                this.Invoke(new Action(() =>
                {
                    text_new_file_count.Text = "0";
                }));
                int fileCount = 0;
                // Single mode still loops over every file but skips all of them after i == 0; with
                // 10 files, 9 iterations only continue.
                for (int i = 0; i < files.Count; i++)
                {
                    // In single mode only the picture on screen, the project's file at the browsed
                    // index, is cropped, in the first pass.
                    if (!excuteAll && i > 0)
                    {
                        continue;
                    }
                    // In single mode the path comes from _projectInfo.FileItems, not from the
                    // files list built from the source folder.
                    var file = excuteAll ? files[i] : _projectInfo.FileItems[_currentPictureIndex].ImageFileFullPath;
                    // The file is read into memory first, so the source file is not held open
                    // while the bitmap is in use.
                    byte[] bytes = File.ReadAllBytes(file);

                    using (MemoryStream stream = new MemoryStream(bytes))
                    {
                        using (Bitmap bitmap = new Bitmap(stream))
                        {
                            // The cropped result is disposed by this using once it is saved, and
                            // the source bitmap by the enclosing one.
                            using (Bitmap croppedBitmap = NormalHelper.BitmapHelper.CropBitmap(bitmap, newRect))
                            {
                                var fileName = Path.GetFileName(file);
                                // The output keeps the source file name, so an existing file with
                                // that name in the target folder is replaced.
                                var newPath = Path.Combine(newFolder, fileName);

                                croppedBitmap.Save(newPath, ImageFormat.Bmp);
                            }
                            fileCount++;
                            // Invoke is synchronous, so the label shows the count as it stands
                            // right after this file.
                            text_new_file_count.Invoke(new Action(() =>
                            {
                                text_new_file_count.Text = fileCount.ToString();
                            }));
                        }
                    }
                    hasCount++;
                    bar_progress_crop.Invoke(new Action(() =>
                    {
                        bar_progress_crop.Value = hasCount;
                    }));
                }
                // Sets the bar to full at the end, even in single mode, where only one file was
                // processed.
                bar_progress_crop.Invoke(new Action(() =>
                {
                    bar_progress_crop.Value = files.Count;
                }));
                // Cleared on success here and in the catch, so the guard is released whatever
                // happens inside the try.
                InExcute = false;
            }
            catch (Exception ex)
            {
                // A failed read, decode, crop or save ends the whole run. Files saved before it
                // stay in the output folder, and the message is shown on the UI thread.
                this.Invoke(new Action(() =>
                {
                    Program.ShowMessage(ex.Message);
                }));
                InExcute = false;
            }
        }

        /// <summary>
        /// Picks the output folder. Cancelling leaves the current label text as it is.
        /// </summary>
        private void btn_new_picture_fold_Click(object sender, EventArgs e)
        {
            try
            {
                string folder = "";
                using (FolderBrowserDialog dialog = new FolderBrowserDialog())
                {
                    dialog.Description = textObj.请选择一个文件夹;
                    dialog.ShowNewFolderButton = true;
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        folder = dialog.SelectedPath;
                        // The label text is the setting itself: ExcuteCrop and CropIntoStrips read
                        // it back, and no separate field holds the output folder.
                        label_new_picture_fold.Text = folder;
                    }
                }
            }
            catch (Exception ex)
            {
                Program.ShowMessage(ex.Message);
            }
        }

        #endregion

        /// <summary>
        /// 裁剪64，将一个图像一行一行裁剪出来
        /// </summary>
        private void btn_excute_64_Click(object sender, EventArgs e)
        {
            // Runs on the UI thread, so the Invoke calls inside CropIntoStrips run their actions
            // directly on that same thread.
            CropIntoStrips();
        }
        /// <summary>
        /// Cuts every .bmp in the source folder into 1024-pixel-wide strips of 96 rows, starting at
        /// the top-left corner.
        /// </summary>
        private void CropIntoStrips()
        {
            // Unlike ExcuteCrop, this path does not check InExcute and does not read the
            // coordinate or colour boxes; it uses only the two folder labels.
            string srcFolder = label_src_picture_fold.Text;
            if (string.IsNullOrEmpty(srcFolder))
            {
                this.Invoke(new Action(() =>
                {
                    InExcute = false;
                    Program.ShowMessage(textObj.请设置图像原文件的路径);
                }));
                return;
            }
            string newFolder = label_new_picture_fold.Text;
            if (string.IsNullOrEmpty(newFolder) || newFolder == textObj.未设置)
            {
                this.Invoke(new Action(() =>
                {
                    InExcute = false;
                    Program.ShowMessage(textObj.请设置裁剪图像的保存路径);
                }));
                return;
            }
            var files = FileHelper.GetImageFileFullPaths(srcFolder, new List<string>() { ".bmp" });
            if (files == null || files.Count == 0)
            {
                this.Invoke(new Action(() =>
                {
                    InExcute = false;
                    Program.ShowMessage(textObj.指定的文件夹内_不存在bmp格式的图像文件);
                }));
                return;
            }
            Task.Run(() =>
            {
                bar_progress_crop.Invoke(new Action(() =>
                {
                    bar_progress_crop.Minimum = 0;
                    bar_progress_crop.Maximum = files.Count;
                }));
            });

            text_src_file_count.Invoke(new Action(() =>
            {
                text_src_file_count.Text = files.Count.ToString();
            }));
            int hasCount = 0;
            this.Invoke(new Action(() =>
            {
                text_new_file_count.Text = "0";
            }));
            // The strip size is fixed here and ignores the X and Y boxes.
            int newWidth = 1024;
            int newHeight = 96;
            int fileCount = 0;
            // fileCount counts strips across all files, so it can exceed the source count. For
            // example, 3 files of 500 rows give 15 strips while hasCount ends at 3.
            for (int k = 0; k < files.Count; k++)
            {
                var file = files[k];
                byte[] bytes = File.ReadAllBytes(file);

                using (MemoryStream stream = new MemoryStream(bytes))
                {
                    using (Bitmap bitmap = new Bitmap(stream))
                    {
                        #region 裁剪成1024*96 可能不完全，后续需要手工处理

                        // Integer division drops leftover rows. For example, a 500-row image gives
                        // 5 strips (rows 0..479), and the last 20 rows are not saved.
                        int count = bitmap.Height / newHeight;
                        for (int i = 0; i < count; i++)
                        {
                            // Strip i covers rows i*96 to i*96+95 across 1024 columns from x = 0;
                            // for i = 2 that is rows 192..287.
                            Rectangle newRect = new Rectangle(0, i * newHeight, newWidth, newHeight);
                            using (Bitmap croppedBitmap = NormalHelper.BitmapHelper.CropBitmap(bitmap, newRect))
                            {
                                #region 保存位图

                                var fileName = Path.GetFileNameWithoutExtension(file);
                                // Strip files are named <source name>_<strip index>.bmp, for
                                // example a_0.bmp and a_1.bmp, so the strips of one image never
                                // collide with each other.
                                fileName = fileName + "_" + i.ToString() + ".bmp";
                                var newPath = Path.Combine(newFolder, fileName);

                                croppedBitmap.Save(newPath, ImageFormat.Bmp);
                                #endregion
                                fileCount++;
                                text_new_file_count.Invoke(new Action(() =>
                                {
                                    text_new_file_count.Text = fileCount.ToString();
                                }));
                            }
                        }

                        #endregion


                    }
                }
                hasCount++;
                bar_progress_crop.Invoke(new Action(() =>
                {
                    bar_progress_crop.Value = hasCount;
                }));
            }
            bar_progress_crop.Invoke(new Action(() =>
            {
                bar_progress_crop.Value = files.Count;
            }));
            // Clears the shared run guard, although this path never sets it.
            InExcute = false;
        }

        #region 组件

        /// <summary>
        /// Designer container. InitializeComponent adds nothing to it, so it stays null and Dispose
        /// reaches only the base call.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        /// <summary>
        /// Labels act as buttons: btn_excute_64, btn_excute_single, btn_excute_all and the two
        /// folder buttons get Click handlers in the constructor.
        /// </summary>
        private Label btn_excute_64;
        private TextBox text_b;
        private TextBox text_g;
        private TextBox text_r;
        private Label btn_excute_single;
        private Label label8;
        private PictureBox picture_refresh;
        private TextBox text_y_end;
        private Label label2;
        private TextBox text_x_end;
        private Label btn_excute_all;
        private ProgressBar bar_progress_crop;
        private Label label13;
        /// <summary>
        /// Output count. Each crop run resets it to 0 and raises it after each saved file.
        /// </summary>
        private Label text_new_file_count;
        private Label label12;
        private PictureBox picture_back;
        private PictureBox picture_last;
        private Label text_src_file_count;
        private Label label7;
        /// <summary>
        /// The constructor sets Checked to true, and ExcuteCrop reads it into cover_back before its
        /// loop.
        /// </summary>
        private PanelCheckBox panel_cover_back;
        private Label label5;
        private TextBox text_y_start;
        private Label label4;
        private TextBox text_x_start;
        private Label btn_new_picture_fold;
        private Label btn_src_picture_fold;
        /// <summary>
        /// The two folder labels hold the chosen paths as their Text, which the crop methods read.
        /// </summary>
        private Label label_new_picture_fold;
        private Label label_src_picture_fold;
        private Panel panel_right_top;
        private PictureBox picture_next;
        private Panel panel_right;
        private Label label10;
        private Panel panel_center_top;
        private Panel panel_center;

        /// <summary>
        /// Disposes the designer container when called through Dispose(); the base UserControl
        /// disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed layout: a 252-wide settings panel at x = 724, with a 60-high toolbar
        /// and the picture area below it on the left, in a 976 x 590 control. The crop boxes start
        /// at 1,1 to 1024,64. The RGB boxes start as the letters r, g and b, so a crop run shows
        /// the background-colour message until a pixel is clicked or numbers are typed.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.btn_excute_64 = new Label();
            this.text_b = new TextBox();
            this.text_g = new TextBox();
            this.text_r = new TextBox();
            this.btn_excute_single = new Label();
            this.label8 = new Label();
            this.picture_refresh = new PictureBox();
            this.text_y_end = new TextBox();
            this.label2 = new Label();
            this.text_x_end = new TextBox();
            this.btn_excute_all = new Label();
            this.bar_progress_crop = new ProgressBar();
            this.label13 = new Label();
            this.text_new_file_count = new Label();
            this.label12 = new Label();
            this.picture_back = new PictureBox();
            this.picture_last = new PictureBox();
            this.text_src_file_count = new Label();
            this.label7 = new Label();
            this.panel_cover_back = new PanelCheckBox();
            this.label5 = new Label();
            this.text_y_start = new TextBox();
            this.label4 = new Label();
            this.text_x_start = new TextBox();
            this.btn_new_picture_fold = new Label();
            this.btn_src_picture_fold = new Label();
            this.label_new_picture_fold = new Label();
            this.label_src_picture_fold = new Label();
            this.panel_right_top = new Panel();
            this.picture_next = new PictureBox();
            this.panel_right = new Panel();
            this.label10 = new Label();
            this.panel_center_top = new Panel();
            this.panel_center = new Panel();
            ((System.ComponentModel.ISupportInitialize)(this.picture_refresh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture_back)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture_last)).BeginInit();
            this.panel_right_top.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picture_next)).BeginInit();
            this.panel_right.SuspendLayout();
            this.panel_center_top.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new Font("Microsoft YaHei UI", 8F);
            this.label1.ForeColor = Color.White;
            this.label1.Location = new Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(69, 34);
            this.label1.TabIndex = 8;
            this.label1.Text = " 裁剪设置";
            this.label1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btn_excute_64
            // 
            this.btn_excute_64.BackColor = Color.LightGray;
            this.btn_excute_64.Location = new Point(8, 541);
            this.btn_excute_64.Name = "btn_excute_64";
            this.btn_excute_64.Size = new Size(229, 34);
            this.btn_excute_64.TabIndex = 70;
            this.btn_excute_64.Text = "裁剪64";
            this.btn_excute_64.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // text_b
            // 
            this.text_b.BackColor = Color.White;
            this.text_b.BorderStyle = BorderStyle.None;
            this.text_b.Font = new Font("微软雅黑", 20F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.text_b.Location = new Point(191, 264);
            this.text_b.Multiline = true;
            this.text_b.Name = "text_b";
            this.text_b.Size = new Size(50, 43);
            this.text_b.TabIndex = 69;
            this.text_b.Text = "b";
            // 
            // text_g
            // 
            this.text_g.BackColor = Color.White;
            this.text_g.BorderStyle = BorderStyle.None;
            this.text_g.Font = new Font("微软雅黑", 20F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.text_g.Location = new Point(136, 264);
            this.text_g.Multiline = true;
            this.text_g.Name = "text_g";
            this.text_g.Size = new Size(50, 43);
            this.text_g.TabIndex = 68;
            this.text_g.Text = "g";
            // 
            // text_r
            // 
            this.text_r.BackColor = Color.White;
            this.text_r.BorderStyle = BorderStyle.None;
            this.text_r.Font = new Font("微软雅黑", 20F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.text_r.Location = new Point(81, 264);
            this.text_r.Multiline = true;
            this.text_r.Name = "text_r";
            this.text_r.Size = new Size(50, 43);
            this.text_r.TabIndex = 67;
            this.text_r.Text = "r";
            // 
            // btn_excute_single
            // 
            this.btn_excute_single.BackColor = Color.LightGray;
            this.btn_excute_single.Location = new Point(9, 455);
            this.btn_excute_single.Name = "btn_excute_single";
            this.btn_excute_single.Size = new Size(229, 34);
            this.btn_excute_single.TabIndex = 66;
            this.btn_excute_single.Text = "裁剪当前图像";
            this.btn_excute_single.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label8
            // 
            this.label8.BackColor = Color.LightGray;
            this.label8.Location = new Point(126, 168);
            this.label8.Name = "label8";
            this.label8.Size = new Size(44, 32);
            this.label8.TabIndex = 65;
            this.label8.Text = "Y结束";
            this.label8.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // picture_refresh
            // 
            this.picture_refresh.Image = WelreTia.Properties.Resources.refresh_20;
            this.picture_refresh.InitialImage = null;
            this.picture_refresh.Location = new Point(9, 5);
            this.picture_refresh.Margin = new Padding(3, 2, 3, 2);
            this.picture_refresh.Name = "picture_refresh";
            this.picture_refresh.Size = new Size(50, 50);
            this.picture_refresh.SizeMode = PictureBoxSizeMode.CenterImage;
            this.picture_refresh.TabIndex = 5;
            this.picture_refresh.TabStop = false;
            // 
            // text_y_end
            // 
            this.text_y_end.BackColor = Color.White;
            this.text_y_end.BorderStyle = BorderStyle.None;
            this.text_y_end.Font = new Font("微软雅黑", 20F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.text_y_end.Location = new Point(176, 168);
            this.text_y_end.Multiline = true;
            this.text_y_end.Name = "text_y_end";
            this.text_y_end.Size = new Size(66, 32);
            this.text_y_end.TabIndex = 64;
            this.text_y_end.Text = "64";
            // 
            // label2
            // 
            this.label2.BackColor = Color.LightGray;
            this.label2.Location = new Point(126, 128);
            this.label2.Name = "label2";
            this.label2.Size = new Size(44, 32);
            this.label2.TabIndex = 63;
            this.label2.Text = "X结束";
            this.label2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // text_x_end
            // 
            this.text_x_end.BackColor = Color.White;
            this.text_x_end.BorderStyle = BorderStyle.None;
            this.text_x_end.Font = new Font("微软雅黑", 20F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.text_x_end.Location = new Point(176, 128);
            this.text_x_end.Multiline = true;
            this.text_x_end.Name = "text_x_end";
            this.text_x_end.Size = new Size(66, 32);
            this.text_x_end.TabIndex = 62;
            this.text_x_end.Text = "1024";
            // 
            // btn_excute_all
            // 
            this.btn_excute_all.BackColor = Color.LightGray;
            this.btn_excute_all.Location = new Point(9, 499);
            this.btn_excute_all.Name = "btn_excute_all";
            this.btn_excute_all.Size = new Size(229, 34);
            this.btn_excute_all.TabIndex = 53;
            this.btn_excute_all.Text = "裁剪全部";
            this.btn_excute_all.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // bar_progress_crop
            // 
            this.bar_progress_crop.Location = new Point(81, 405);
            this.bar_progress_crop.Name = "bar_progress_crop";
            this.bar_progress_crop.Size = new Size(157, 34);
            this.bar_progress_crop.TabIndex = 52;
            // 
            // label13
            // 
            this.label13.BackColor = Color.LightGray;
            this.label13.Location = new Point(8, 406);
            this.label13.Name = "label13";
            this.label13.Size = new Size(66, 32);
            this.label13.TabIndex = 51;
            this.label13.Text = "裁剪进度:";
            this.label13.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // text_new_file_count
            // 
            this.text_new_file_count.BackColor = Color.White;
            this.text_new_file_count.Location = new Point(82, 366);
            this.text_new_file_count.Name = "text_new_file_count";
            this.text_new_file_count.Size = new Size(155, 32);
            this.text_new_file_count.TabIndex = 50;
            this.text_new_file_count.Text = "0";
            this.text_new_file_count.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label12
            // 
            this.label12.BackColor = Color.LightGray;
            this.label12.Location = new Point(8, 366);
            this.label12.Name = "label12";
            this.label12.Size = new Size(66, 32);
            this.label12.TabIndex = 49;
            this.label12.Text = "裁剪总数:";
            this.label12.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // picture_back
            // 
            this.picture_back.Image = WelreTia.Properties.Resources.back;
            this.picture_back.InitialImage = null;
            this.picture_back.Location = new Point(159, 5);
            this.picture_back.Margin = new Padding(3, 2, 3, 2);
            this.picture_back.Name = "picture_back";
            this.picture_back.Size = new Size(50, 50);
            this.picture_back.SizeMode = PictureBoxSizeMode.CenterImage;
            this.picture_back.TabIndex = 6;
            this.picture_back.TabStop = false;
            // 
            // picture_last
            // 
            this.picture_last.Image = WelreTia.Properties.Resources.up;
            this.picture_last.Location = new Point(59, 5);
            this.picture_last.Margin = new Padding(3, 2, 3, 2);
            this.picture_last.Name = "picture_last";
            this.picture_last.Size = new Size(50, 50);
            this.picture_last.SizeMode = PictureBoxSizeMode.CenterImage;
            this.picture_last.TabIndex = 0;
            this.picture_last.TabStop = false;
            // 
            // text_src_file_count
            // 
            this.text_src_file_count.BackColor = Color.White;
            this.text_src_file_count.Location = new Point(82, 326);
            this.text_src_file_count.Name = "text_src_file_count";
            this.text_src_file_count.Size = new Size(155, 32);
            this.text_src_file_count.TabIndex = 48;
            this.text_src_file_count.Text = "0";
            this.text_src_file_count.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label7
            // 
            this.label7.BackColor = Color.LightGray;
            this.label7.Location = new Point(9, 264);
            this.label7.Name = "label7";
            this.label7.Size = new Size(66, 43);
            this.label7.TabIndex = 45;
            this.label7.Text = "背景RGB:";
            this.label7.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // panel_cover_back
            // 
            this.panel_cover_back.BackColor = Color.FromArgb(108, 117, 125);
            this.panel_cover_back.Checked = false;
            this.panel_cover_back.LabelText = "自动覆盖黑色背景";
            this.panel_cover_back.Location = new Point(9, 216);
            this.panel_cover_back.Name = "panel_cover_back";
            this.panel_cover_back.Size = new Size(232, 40);
            this.panel_cover_back.TabIndex = 44;
            // 
            // label5
            // 
            this.label5.BackColor = Color.LightGray;
            this.label5.Location = new Point(10, 168);
            this.label5.Name = "label5";
            this.label5.Size = new Size(44, 32);
            this.label5.TabIndex = 40;
            this.label5.Text = "Y开始";
            this.label5.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // text_y_start
            // 
            this.text_y_start.BackColor = Color.White;
            this.text_y_start.BorderStyle = BorderStyle.None;
            this.text_y_start.Font = new Font("微软雅黑", 20F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.text_y_start.Location = new Point(59, 168);
            this.text_y_start.Multiline = true;
            this.text_y_start.Name = "text_y_start";
            this.text_y_start.Size = new Size(58, 32);
            this.text_y_start.TabIndex = 39;
            this.text_y_start.Text = "1";
            // 
            // label4
            // 
            this.label4.BackColor = Color.LightGray;
            this.label4.Location = new Point(10, 128);
            this.label4.Name = "label4";
            this.label4.Size = new Size(44, 32);
            this.label4.TabIndex = 38;
            this.label4.Text = "X开始";
            this.label4.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // text_x_start
            // 
            this.text_x_start.BackColor = Color.White;
            this.text_x_start.BorderStyle = BorderStyle.None;
            this.text_x_start.Font = new Font("微软雅黑", 20F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.text_x_start.Location = new Point(60, 128);
            this.text_x_start.Multiline = true;
            this.text_x_start.Name = "text_x_start";
            this.text_x_start.Size = new Size(58, 32);
            this.text_x_start.TabIndex = 37;
            this.text_x_start.Text = "1";
            // 
            // btn_new_picture_fold
            // 
            this.btn_new_picture_fold.BackColor = Color.LightGray;
            this.btn_new_picture_fold.Font = new Font("Microsoft YaHei UI", 8F);
            this.btn_new_picture_fold.ForeColor = Color.Black;
            this.btn_new_picture_fold.Location = new Point(10, 87);
            this.btn_new_picture_fold.Name = "btn_new_picture_fold";
            this.btn_new_picture_fold.Size = new Size(69, 32);
            this.btn_new_picture_fold.TabIndex = 12;
            this.btn_new_picture_fold.Text = "保存位置";
            this.btn_new_picture_fold.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btn_src_picture_fold
            // 
            this.btn_src_picture_fold.BackColor = Color.LightGray;
            this.btn_src_picture_fold.Font = new Font("Microsoft YaHei UI", 8F);
            this.btn_src_picture_fold.ForeColor = Color.Black;
            this.btn_src_picture_fold.Location = new Point(10, 46);
            this.btn_src_picture_fold.Name = "btn_src_picture_fold";
            this.btn_src_picture_fold.Size = new Size(69, 32);
            this.btn_src_picture_fold.TabIndex = 9;
            this.btn_src_picture_fold.Text = "项目名称";
            this.btn_src_picture_fold.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label_new_picture_fold
            // 
            this.label_new_picture_fold.BackColor = Color.LightGray;
            this.label_new_picture_fold.Location = new Point(84, 87);
            this.label_new_picture_fold.Name = "label_new_picture_fold";
            this.label_new_picture_fold.Padding = new Padding(12, 0, 0, 0);
            this.label_new_picture_fold.Size = new Size(157, 32);
            this.label_new_picture_fold.TabIndex = 11;
            this.label_new_picture_fold.Text = "未设置";
            this.label_new_picture_fold.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label_src_picture_fold
            // 
            this.label_src_picture_fold.BackColor = Color.LightGray;
            this.label_src_picture_fold.Location = new Point(85, 46);
            this.label_src_picture_fold.Name = "label_src_picture_fold";
            this.label_src_picture_fold.Padding = new Padding(12, 0, 0, 0);
            this.label_src_picture_fold.Size = new Size(157, 32);
            this.label_src_picture_fold.TabIndex = 10;
            this.label_src_picture_fold.Text = "未设置";
            this.label_src_picture_fold.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // panel_right_top
            // 
            this.panel_right_top.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.panel_right_top.BackColor = Color.FromArgb(29, 32, 36);
            this.panel_right_top.Controls.Add(this.label1);
            this.panel_right_top.Location = new Point(0, 0);
            this.panel_right_top.Margin = new Padding(3, 2, 3, 2);
            this.panel_right_top.Name = "panel_right_top";
            this.panel_right_top.Size = new Size(252, 36);
            this.panel_right_top.TabIndex = 7;
            // 
            // picture_next
            // 
            this.picture_next.Image = WelreTia.Properties.Resources.down;
            this.picture_next.Location = new Point(109, 5);
            this.picture_next.Margin = new Padding(3, 2, 3, 2);
            this.picture_next.Name = "picture_next";
            this.picture_next.Size = new Size(50, 50);
            this.picture_next.SizeMode = PictureBoxSizeMode.CenterImage;
            this.picture_next.TabIndex = 1;
            this.picture_next.TabStop = false;
            // 
            // panel_right
            // 
            this.panel_right.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Right)));
            this.panel_right.BackColor = Color.FromArgb(60, 64, 68);
            this.panel_right.Controls.Add(this.btn_excute_64);
            this.panel_right.Controls.Add(this.text_b);
            this.panel_right.Controls.Add(this.text_g);
            this.panel_right.Controls.Add(this.text_r);
            this.panel_right.Controls.Add(this.btn_excute_single);
            this.panel_right.Controls.Add(this.label8);
            this.panel_right.Controls.Add(this.text_y_end);
            this.panel_right.Controls.Add(this.label2);
            this.panel_right.Controls.Add(this.text_x_end);
            this.panel_right.Controls.Add(this.btn_excute_all);
            this.panel_right.Controls.Add(this.bar_progress_crop);
            this.panel_right.Controls.Add(this.label13);
            this.panel_right.Controls.Add(this.text_new_file_count);
            this.panel_right.Controls.Add(this.label12);
            this.panel_right.Controls.Add(this.text_src_file_count);
            this.panel_right.Controls.Add(this.label10);
            this.panel_right.Controls.Add(this.label7);
            this.panel_right.Controls.Add(this.panel_cover_back);
            this.panel_right.Controls.Add(this.label5);
            this.panel_right.Controls.Add(this.text_y_start);
            this.panel_right.Controls.Add(this.label4);
            this.panel_right.Controls.Add(this.text_x_start);
            this.panel_right.Controls.Add(this.btn_new_picture_fold);
            this.panel_right.Controls.Add(this.btn_src_picture_fold);
            this.panel_right.Controls.Add(this.label_new_picture_fold);
            this.panel_right.Controls.Add(this.label_src_picture_fold);
            this.panel_right.Controls.Add(this.panel_right_top);
            this.panel_right.Location = new Point(724, 0);
            this.panel_right.Name = "panel_right";
            this.panel_right.Size = new Size(252, 590);
            this.panel_right.TabIndex = 14;
            // 
            // label10
            // 
            this.label10.BackColor = Color.LightGray;
            this.label10.Location = new Point(8, 326);
            this.label10.Name = "label10";
            this.label10.Size = new Size(66, 32);
            this.label10.TabIndex = 47;
            this.label10.Text = "图像总数:";
            this.label10.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // panel_center_top
            // 
            this.panel_center_top.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.panel_center_top.BackColor = Color.FromArgb(39, 43, 48);
            this.panel_center_top.Controls.Add(this.picture_back);
            this.panel_center_top.Controls.Add(this.picture_refresh);
            this.panel_center_top.Controls.Add(this.picture_next);
            this.panel_center_top.Controls.Add(this.picture_last);
            this.panel_center_top.Location = new Point(0, 0);
            this.panel_center_top.Margin = new Padding(3, 2, 3, 2);
            this.panel_center_top.Name = "panel_center_top";
            this.panel_center_top.Size = new Size(724, 60);
            this.panel_center_top.TabIndex = 12;
            // 
            // panel_center
            // 
            this.panel_center.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.panel_center.BackColor = Color.FromArgb(29, 32, 36);
            this.panel_center.Location = new Point(0, 60);
            this.panel_center.Name = "panel_center";
            this.panel_center.Size = new Size(724, 530);
            this.panel_center.TabIndex = 13;
            // 
            // PanelAutoCrops
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panel_right);
            this.Controls.Add(this.panel_center_top);
            this.Controls.Add(this.panel_center);
            this.Name = "PanelAutoCrops";
            this.Size = new Size(976, 590);
            ((System.ComponentModel.ISupportInitialize)(this.picture_refresh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture_back)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture_last)).EndInit();
            this.panel_right_top.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picture_next)).EndInit();
            this.panel_right.ResumeLayout(false);
            this.panel_right.PerformLayout();
            this.panel_center_top.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
