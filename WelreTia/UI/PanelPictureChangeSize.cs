/*
 * Resizes every top-level .bmp in a chosen folder to a typed width and height, and rescales the
 * coordinates in the same-named .txt label files by the old-to-new size ratio. The constructor
 * wires the folder, save-as, execute, cancel and overwrite-toggle clicks, and sets EnableCover to
 * true, which hides the save-as controls. Btn_excute_Click checks the folder paths and the numeric
 * size, then hands the per-file loop to a FormProgress as ExcuteShowInvoke. That loop reads
 * EnableCover to choose between writing over the source files and writing into the save-as folder,
 * and it always reads label files from the source folder.
 */
using Language;
using Newtonsoft.Json;
using NormalHelper;
using WelreTia.Dto;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace WelreTia.UI
{
    /// <summary>
    /// Screen that resizes every .bmp in a chosen folder to a fixed width and height and rescales
    /// the matching .txt label files, either in place or into a separate save-as folder.
    /// </summary>
    public class PanelPictureChangeSize : UserControl
    {
        /// <summary>
        /// ConstTexts instance whose properties supply every message passed to Program.ShowMessage
        /// on this screen.
        /// </summary>
        private ConstTexts textObj = new ConstTexts();

        /// <summary>
        /// Backing field for EnableCover; write it only through the property so the check image and
        /// the save-as controls stay in step with it.
        /// </summary>
        private bool _enableCover;

        private Label btn_select_fold;
        private TextBox text_fold_path;
        private TextBox text_width;
        private Label label2;
        private TextBox text_height;
        private Label label3;
        private PictureBox check_cover;
        private Label label4;
        private TextBox text_move_path;
        private Label btn_move;
        private Label btn_cancel;
        private Label btn_excute;
        private Panel panel_line_bottom;

        private System.ComponentModel.IContainer components = null;

        public PanelPictureChangeSize()
        {
            // Must run before the handlers are attached, because the control fields are first
            // created inside InitializeComponent and are null until then.
            this.InitializeComponent();

            btn_select_fold.Click += Btn_select_fold_Click;
            btn_excute.Click += Btn_excute_Click;
            btn_cancel.Click += Btn_cancel_Click;
            check_cover.Click += Check_cover_Click;

            // Set through the property, not the field, so the check image and the save-as controls
            // start in step with the flag.
            EnableCover = true;
            btn_move.Click += Btn_move_Click;

            // Called last, once every child control exists.
            LanguageHelper.ResetControlTexts(this);
        }

        /// <summary>
        /// Fills the save-as box with the same checks as Btn_select_fold_Click; on an empty or
        /// missing folder the box keeps its previous text.
        /// </summary>
        private void Btn_move_Click(object sender, EventArgs e)
        {
            string selectFold = NormalHelper.FoldHelper.SelectFold();
            if (string.IsNullOrEmpty(selectFold))
            {
                Program.ShowMessage(textObj.文件路径不能为空);
                return;
            }
            if (!Directory.Exists(selectFold))
            {
                Program.ShowMessage(textObj.文件路径不存在);
                return;
            }
            text_move_path.Text = selectFold;
        }

        /// <summary>
        /// Setting this also swaps the check image and shows the save-as controls only when
        /// overwriting is off.
        /// </summary>
        private bool EnableCover
        {
            set
            {
                _enableCover = value;
                if (value)
                {
                    check_cover.Image = Properties.Resources.check_select_20;
                    btn_move.Visible = false;
                    text_move_path.Visible = false;
                }
                else
                {
                    btn_move.Visible = true;
                    text_move_path.Visible = true;
                    check_cover.Image = Properties.Resources.check_not_select_20;
                }
            }
            get
            {
                return _enableCover;
            }
        }

        private void Check_cover_Click(object sender, EventArgs e)
        {
            // Goes through the property rather than the field so the image and the save-as
            // visibility flip together with the flag.
            this.EnableCover = !this.EnableCover;
        }

        private void Btn_cancel_Click(object sender, EventArgs e)
        {
            // Assigns a fresh PanelHome to Program.Url; the values typed on this screen are not
            // kept anywhere.
            Program.Url = new PanelHome();
        }

        /// <summary>
        /// Validates the source folder, the save-as folder (only when not overwriting) and the
        /// size, then hands the per-file work to the progress form.
        /// </summary>
        private void Btn_excute_Click(object sender, EventArgs e)
        {
            // The designer's default text in this box is not empty, so an untouched box is
            // rejected by the Directory.Exists check rather than by the empty check.
            string srcFoldPath = this.text_fold_path.Text;
            if (string.IsNullOrEmpty(srcFoldPath))
            {
                Program.ShowMessage(textObj.文件路径不能为空);
                return;
            }
            if (!Directory.Exists(srcFoldPath))
            {
                Program.ShowMessage(textObj.文件路径不存在);
                return;
            }

            // Defaults to the source folder; it only replaces it when overwriting is off, and it
            // is read only in the save-as branches of the loop.
            string movePath = srcFoldPath;
            if (!EnableCover)
            {
                if (string.IsNullOrEmpty(text_move_path.Text))
                {
                    Program.ShowMessage(textObj.另存为路径不能为空);
                    return;
                }
                if (!Directory.Exists(text_move_path.Text))
                {
                    Program.ShowMessage(textObj.另存为路径不存在);
                    return;
                }
                movePath = text_move_path.Text;
            }

            // Only the top level of the folder is listed; any non-bmp entries still count towards
            // the progress maximum.
            string[] files = Directory.GetFiles(srcFoldPath);
            // An empty folder stops here, before the width and height are parsed.
            if (files == null || files.Length == 0)
            {
                Program.ShowMessage(textObj.文件夹为空);
                return;
            }

            int width = 0;
            int height = 0;
            try
            {
                // Non-numeric or out-of-range text throws here and is reported with the exception
                // message; zero or negative values are not rejected.
                width = Convert.ToInt32(this.text_width.Text);
                height = Convert.ToInt32(this.text_height.Text);
            }
            catch (Exception ex)
            {
                Program.ShowMessage(textObj.图像的宽高设置不正确 + ex.Message);
                return;
            }

            // The handler itself does no file work; the loop below is only stored on the progress
            // form.
            FormProgress progress = new FormProgress();
            progress.Text = textObj.正在删除文件;
            // Every file counts towards the maximum, including skipped non-bmp files.
            progress.Max = files.Length;

            // The lambda captures files, width, height, srcFoldPath and movePath, and reads
            // EnableCover each time it checks the mode, so the mode used is the one in force when
            // the loop runs, not when the button was clicked.
            progress.ExcuteShowInvoke = () =>
            {
                for (int i = 0; i < files.Length; i++)
                {
                    string imageFileFullPath = files[i];
                    string ext = Path.GetExtension(imageFileFullPath);
                    // The extension comparison is case-sensitive, so files ending in ".BMP" are
                    // skipped.
                    if (ext != ".bmp")
                    {
                        continue;
                    }

                    // The bytes are read into memory first so the Bitmap does not hold the file
                    // open, which would stop the delete and overwrite below.
                    byte[] bs = File.ReadAllBytes(imageFileFullPath);
                    // The three using blocks stay open through the label rewrite, because
                    // srcImage.Width and srcImage.Height and newImage.Width and newImage.Height
                    // are read there for the scale ratios.
                    using (var ms = new MemoryStream(bs))
                    using (var srcImage = new Bitmap(ms))
                    using (var newImage = NormalHelper.BitmapHelper.ExcuteFormatBitmap(srcImage, width, height, Color.Black, true))
                    {
                        if (EnableCover)
                        {
                            // The bitmap was built from a memory copy, so the source file can be
                            // deleted and rewritten under the same name.
                            File.Delete(imageFileFullPath);
                            newImage.Save(imageFileFullPath, ImageFormat.Bmp);
                        }
                        else
                        {
                            // The save-as copy keeps the source file name, so the image and its
                            // label file keep matching base names in the save-as folder.
                            string fileName = Path.GetFileName(imageFileFullPath);
                            string newFileName = Path.Combine(movePath, fileName);
                            newImage.Save(newFileName, ImageFormat.Bmp);
                        }

                        //标注文件
                        string labelFileName = Path.GetFileNameWithoutExtension(imageFileFullPath) + ".txt";
                        // The label is always looked up in the source folder, even when the images
                        // go to the save-as folder.
                        string labelPath = Path.Combine(srcFoldPath, labelFileName);
                        if (!File.Exists(labelPath))
                        {
                            // This continue also skips the progress update below, so the bar lags
                            // for images without labels.
                            continue;
                        }
                        string[] lines = File.ReadAllLines(labelPath);
                        // An empty label file is skipped, so in save-as mode no label copy is
                        // written for it.
                        if (lines == null || lines.Length == 0)
                        {
                            continue;
                        }
                        List<string> newLines = new List<string>();
                        foreach (string line in lines)
                        {
                            // RemoveEmptyEntries keeps runs of spaces from producing empty fields;
                            // other whitespace such as tabs is not treated as a separator.
                            string[] fields = line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                            // Only lines with exactly five space-separated fields are kept; other
                            // lines are dropped from the rewritten file rather than copied.
                            if (fields.Length != 5)
                            {
                                continue;
                            }
                            // The first field is copied unchanged as text; only the four numeric
                            // fields are rescaled.
                            string classTypeString = fields[0];

                            // Each value is multiplied by old size over new size; e.g. 100 with a
                            // 1024-wide source and a 2048-wide target becomes 100 * 1024 / 2048 =
                            // 50.
                            decimal newX = Convert.ToDecimal(fields[1]) * srcImage.Width / newImage.Width;
                            // Vertical values use the height ratio; e.g. y 200 with a 1024-high
                            // source and the default 512 target becomes 200 * 1024 / 512 = 400. A
                            // field that is not a number throws here, and the loop has no catch,
                            // so the files after it are not processed.
                            decimal newY = Convert.ToDecimal(fields[2]) * srcImage.Height / newImage.Height;
                            decimal newWidth = Convert.ToDecimal(fields[3]) * srcImage.Width / newImage.Width;
                            decimal newHeight = Convert.ToDecimal(fields[4]) * srcImage.Height / newImage.Height;

                            // Decimal.ToString and Convert.ToDecimal use the current culture, so
                            // the separator written follows the machine's locale.
                            newLines.Add($"{classTypeString} {newX.ToString()} {newY.ToString()} {newWidth.ToString()} {newHeight.ToString()}");
                        }

                        // In overwrite mode the source label file is rewritten in place; otherwise
                        // it stays untouched and the copy goes to the save-as folder.
                        if (EnableCover)
                        {
                            // If no line had five fields, newLines is empty and the label file is
                            // rewritten as an empty file.
                            File.WriteAllLines(labelPath, newLines);
                        }
                        else
                        {
                            string newLabelPath = Path.Combine(movePath, labelFileName);
                            File.WriteAllLines(newLabelPath, newLines);
                        }
                    }

                    // Uses i + 1 so the value reaches progress.Max once the last entry has been
                    // handled.
                    progress.Val = i + 1;
                }
            };
        }

        /// <summary>
        /// Fills the source folder box only when the chosen folder exists.
        /// </summary>
        private void Btn_select_fold_Click(object sender, EventArgs e)
        {
            // On an empty or missing folder the source box keeps its previous text.
            string selectFold = NormalHelper.FoldHelper.SelectFold();
            if (string.IsNullOrEmpty(selectFold))
            {
                Program.ShowMessage(textObj.文件路径不能为空);
                return;
            }
            if (!Directory.Exists(selectFold))
            {
                Program.ShowMessage(textObj.文件路径不存在);
                return;
            }
            text_fold_path.Text = selectFold;
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned by InitializeComponent here, so only the base disposal
            // does work.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.btn_select_fold = new System.Windows.Forms.Label();
            this.text_fold_path = new System.Windows.Forms.TextBox();
            this.text_width = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.text_height = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.text_move_path = new System.Windows.Forms.TextBox();
            this.btn_move = new System.Windows.Forms.Label();
            this.btn_cancel = new System.Windows.Forms.Label();
            this.btn_excute = new System.Windows.Forms.Label();
            this.panel_line_bottom = new System.Windows.Forms.Panel();
            this.check_cover = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.check_cover)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_select_fold
            // 
            this.btn_select_fold.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(75)))), ((int)(((byte)(81)))));
            this.btn_select_fold.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_select_fold.Location = new System.Drawing.Point(71, 58);
            this.btn_select_fold.Name = "btn_select_fold";
            this.btn_select_fold.Size = new System.Drawing.Size(108, 40);
            this.btn_select_fold.TabIndex = 0;
            this.btn_select_fold.Text = "文件路径";
            this.btn_select_fold.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // text_fold_path
            // 
            this.text_fold_path.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.text_fold_path.Location = new System.Drawing.Point(185, 58);
            this.text_fold_path.Multiline = true;
            this.text_fold_path.Name = "text_fold_path";
            this.text_fold_path.Size = new System.Drawing.Size(560, 40);
            this.text_fold_path.TabIndex = 1;
            this.text_fold_path.Text = "未设置";
            // 
            // text_width
            // 
            this.text_width.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.text_width.Location = new System.Drawing.Point(185, 141);
            this.text_width.Multiline = true;
            this.text_width.Name = "text_width";
            this.text_width.Size = new System.Drawing.Size(110, 40);
            this.text_width.TabIndex = 3;
            this.text_width.Text = "2048";
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(75)))), ((int)(((byte)(81)))));
            this.label2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(71, 141);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(108, 40);
            this.label2.TabIndex = 2;
            this.label2.Text = "图像宽度";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // text_height
            // 
            this.text_height.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.text_height.Location = new System.Drawing.Point(431, 141);
            this.text_height.Multiline = true;
            this.text_height.Name = "text_height";
            this.text_height.Size = new System.Drawing.Size(110, 40);
            this.text_height.TabIndex = 5;
            this.text_height.Text = "512";
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(75)))), ((int)(((byte)(81)))));
            this.label3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(317, 141);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(108, 40);
            this.label3.TabIndex = 4;
            this.label3.Text = "图像高度";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(75)))), ((int)(((byte)(81)))));
            this.label4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(71, 224);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(108, 40);
            this.label4.TabIndex = 7;
            this.label4.Text = "覆盖源文件";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // text_move_path
            // 
            this.text_move_path.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.text_move_path.Location = new System.Drawing.Point(185, 309);
            this.text_move_path.Multiline = true;
            this.text_move_path.Name = "text_move_path";
            this.text_move_path.Size = new System.Drawing.Size(560, 40);
            this.text_move_path.TabIndex = 9;
            this.text_move_path.Text = "未设置";
            // 
            // btn_move
            // 
            this.btn_move.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(75)))), ((int)(((byte)(81)))));
            this.btn_move.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_move.Location = new System.Drawing.Point(71, 309);
            this.btn_move.Name = "btn_move";
            this.btn_move.Size = new System.Drawing.Size(108, 40);
            this.btn_move.TabIndex = 8;
            this.btn_move.Text = "另存为";
            this.btn_move.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_cancel
            // 
            this.btn_cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_cancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(106)))), ((int)(((byte)(111)))), ((int)(((byte)(117)))));
            this.btn_cancel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_cancel.ForeColor = System.Drawing.Color.White;
            this.btn_cancel.Location = new System.Drawing.Point(185, 448);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(108, 48);
            this.btn_cancel.TabIndex = 15;
            this.btn_cancel.Text = "取消";
            this.btn_cancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_excute
            // 
            this.btn_excute.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_excute.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(146)))), ((int)(((byte)(84)))));
            this.btn_excute.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_excute.ForeColor = System.Drawing.Color.White;
            this.btn_excute.Location = new System.Drawing.Point(71, 448);
            this.btn_excute.Name = "btn_excute";
            this.btn_excute.Size = new System.Drawing.Size(108, 48);
            this.btn_excute.TabIndex = 14;
            this.btn_excute.Text = "执行";
            this.btn_excute.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel_line_bottom
            // 
            this.panel_line_bottom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_line_bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(72)))));
            this.panel_line_bottom.Location = new System.Drawing.Point(71, 407);
            this.panel_line_bottom.Name = "panel_line_bottom";
            this.panel_line_bottom.Size = new System.Drawing.Size(672, 1);
            this.panel_line_bottom.TabIndex = 16;
            // 
            // check_cover
            // 
            this.check_cover.Image = global::WelreTia.Properties.Resources.check_select_20;
            this.check_cover.Location = new System.Drawing.Point(185, 224);
            this.check_cover.Name = "check_cover";
            this.check_cover.Size = new System.Drawing.Size(44, 40);
            this.check_cover.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.check_cover.TabIndex = 6;
            this.check_cover.TabStop = false;
            // 
            // PanelPictureChangeSize
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(43)))), ((int)(((byte)(48)))));
            this.Controls.Add(this.panel_line_bottom);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_excute);
            this.Controls.Add(this.text_move_path);
            this.Controls.Add(this.btn_move);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.check_cover);
            this.Controls.Add(this.text_height);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.text_width);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.text_fold_path);
            this.Controls.Add(this.btn_select_fold);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.Name = "PanelPictureChangeSize";
            this.Size = new System.Drawing.Size(860, 520);
            ((System.ComponentModel.ISupportInitialize)(this.check_cover)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
