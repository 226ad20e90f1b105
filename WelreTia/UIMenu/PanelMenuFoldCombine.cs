/*
 * Lets the user pick two source folders, an empty target folder and a project name, then merges
 * the sources into the target on a worker thread. The select handlers fill read-only text boxes.
 * Btn_excute_Click sets the excuting flag and starts excute_combine, which reads those boxes back
 * through Invoke, checks them in order and stops at the first failure with a message. It then
 * gathers both sources' file items, hands a copy loop to a FormProgress as its ExcuteShowInvoke,
 * and builds, saves and registers the merged ProjectDto. The excuting flag is shared by both
 * threads and blocks execute and cancel until excute_combine returns.
 */
using NormalHelper;
using WelreTia.Dto;
using WelreTia.Helper;
using System;
using System.Windows.Forms;
using Language;
using System.Collections.Generic;
using System.Threading;
using WelreTia.UI;
using System.IO;
using WelreTia.Config;

namespace WelreTia.UIMenu
{
    /// <summary>
    /// Screen that merges two labelled image folders into one empty target folder and registers the
    /// result as a new project.
    /// </summary>
    public class PanelMenuFoldCombine : UserControl
    {
        private Panel panel_line;
        private Label btn_cancel;
        private Label btn_excute;
        private Label label3;
        private TextBox text_src_path1;
        private Label btn_select_src1;
        private Label label4;
        private System.Windows.Forms.PictureBox pictureBox1;
        private Label label2;
        private TextBox text_src_path2;
        private Label btn_select_src2;
        private Label label1;
        private TextBox text_save_path;
        private Label btn_select_save;
        private Label label5;
        /// <summary>
        /// Disabled and read-only like the path boxes, so the project name can only come from
        /// Btn_select_save_Click, which copies in the target folder's name.
        /// </summary>
        private TextBox text_project_name;

        /// <summary>
        /// True while a merge runs (set in Btn_excute_Click, cleared when excute_combine ends); the
        /// "busy" guards in the cancel and execute handlers refuse while it is set.
        /// </summary>
        private bool excuting = false;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The select, execute and cancel controls are Labels, so their clicks arrive through the
        /// Click events wired here, and each is registered with StyleHoverHelper for hover styling.
        /// </summary>
        public PanelMenuFoldCombine()
        {
            InitializeComponent();

            this.btn_select_src1.Click += Btn_select_src1_Click;
            StyleHoverHelper.Add(btn_select_src1);

            this.btn_select_src2.Click += Btn_select_src2_Click;
            StyleHoverHelper.Add(btn_select_src2);

            this.btn_select_save.Click += Btn_select_save_Click;
            StyleHoverHelper.Add(btn_select_save);

            this.btn_excute.Click += Btn_excute_Click;
            StyleHoverHelper.Add(btn_excute);

            this.btn_cancel.Click += Btn_cancel_Click;
            StyleHoverHelper.Add(btn_cancel);
        }

        private void Btn_cancel_Click(object sender, EventArgs e)
        {
            // Leaving the screen is refused while a merge is marked as running.
            if (excuting)
            {
                Program.ShowMessage("执行中");
                return;
            }
            // Assigning Program.Url swaps the shown screen for a new PanelHome.
            Program.Url = new PanelHome();
        }

        private void Btn_excute_Click(object sender, EventArgs e)
        {
            // This check and the assignment below both run on the UI thread, so two quick clicks
            // cannot both get past it. The flag is cleared only later, by the worker's finally
            // block.
            if (excuting)
            {
                Program.ShowMessage("当前处理未结束，请勿重复点击");
                return;
            }
            // The merge runs on a separate thread so the UI thread stays free; excute_combine
            // reads the text boxes through Invoke. The flag is set before the thread starts and
            // cleared when the merge ends.
            excuting = true;
            // A new Thread is a foreground thread by default, so a merge that is still running
            // keeps the process alive until it ends.
            Thread thread = new Thread(() =>
            {
                excute_combine();
            });
            thread.Start();
        }

        /// <summary>
        /// Checks every input, then copies images and label files from both sources into the target
        /// and saves the merged project. Any exception is shown as a message, not rethrown.
        /// </summary>
        private void excute_combine()
        {
            try
            {
                // Control properties are read through Invoke because this runs on the worker
                // thread. Invoke returns object, hence the cast. Each box is read just before its
                // own checks.
                string srcFold1 = (string)this.Invoke(new Func<string>(() => text_src_path1.Text));
                // Checks run in the order folder 1, folder 2, target, then name. The first failure
                // shows its message and returns, and the finally block still clears excuting, so
                // the user can try again.
                if (string.IsNullOrEmpty(srcFold1))
                {
                    Program.ShowMessage("文件夹1不能为空！");
                    return;
                }
                if (!Directory.Exists(srcFold1))
                {
                    Program.ShowMessage("文件夹1不存在!");
                    return;
                }


                string srcFold2 = (string)this.Invoke(new Func<string>(() => text_src_path2.Text));
                if (string.IsNullOrEmpty(srcFold2))
                {
                    Program.ShowMessage("文件夹2不能为空！");
                    return;
                }
                if (!Directory.Exists(srcFold2))
                {
                    Program.ShowMessage("文件夹2不存在!");
                    return;
                }

                // The target must already exist, because this method never creates it.
                string savePath = (string)this.Invoke(new Func<string>(() => text_save_path.Text));
                if (string.IsNullOrEmpty(savePath))
                {
                    Program.ShowMessage("合并位置不能为空！");
                    return;
                }
                if (!Directory.Exists(savePath))
                {
                    Program.ShowMessage("合并位置不存在!");
                    return;
                }
                // The target must hold no files and no subfolders. This keeps copied items from
                // mixing with an existing project's data.
                string[] files = Directory.GetFiles(savePath);
                if (files != null && files.Length > 0)
                {
                    Program.ShowMessage("合并位置内存在其他文件，请先删除!");
                    return;
                }
                string[] folds = Directory.GetDirectories(savePath);
                if (folds != null && folds.Length > 0)
                {
                    Program.ShowMessage("合并位置内存在其他文件夹，请先删除!");
                    return;
                }

                // The name is read last, only after the target's emptiness checks have passed.
                string name = (string)this.Invoke(new Func<string>(() => text_project_name.Text));
                if (string.IsNullOrEmpty(name))
                {
                    Program.ShowMessage("项目名称不能为空！");
                    return;
                }

                // The copy work below is handed to this form through ExcuteShowInvoke and reports
                // its progress through Val against Max.
                FormProgress progress = new FormProgress();
                progress.Text = "正在合并文件夹";
                // The maximum starts at zero and is set to the real file count only once both
                // sources have been scanned.
                progress.Max = 0;

                // Folder 1's items come first, then folder 2's. On a name clash the copy made
                // later, from folder 2, overwrites the earlier one because overwrite is true.
                List<ProjectFileDto> fileItems = new List<ProjectFileDto>();
                // FileItems and ExceptFileNames are read only after FindAllFiles has run on each
                // source project, and both are null-checked before use.
                ProjectDto srcProject1 = new ProjectDto(srcFold1);
                srcProject1.FindAllFiles();
                if (srcProject1.FileItems != null && srcProject1.FileItems.Count > 0)
                {
                    fileItems.AddRange(srcProject1.FileItems);
                }
                ProjectDto srcProject2 = new ProjectDto(srcFold2);
                srcProject2.FindAllFiles();
                if (srcProject2.FileItems != null && srcProject2.FileItems.Count > 0)
                {
                    fileItems.AddRange(srcProject2.FileItems);
                }
                // Example: 120 items in folder 1 and 80 in folder 2 give a maximum of 200, and Val
                // climbs from 1 to 200.
                progress.Max = fileItems.Count;
                // The loop is stored as a delegate that captures fileItems, savePath and progress.
                // When it runs is up to FormProgress, while the project config below is built and
                // saved in this method straight after the assignment.
                progress.ExcuteShowInvoke = () =>
                {
                    for (int i = 0; i < fileItems.Count; i++)
                    {
                        ProjectFileDto fileDto = fileItems[i];
                        // Files land flat in the target under their own names. Example: a.jpg from
                        // both sources ends up as a single a.jpg.
                        string imgCopyPath = Path.Combine(savePath, fileDto.ImageFileName);
                        // The label copy keeps the source's ImageFileDataName and sits beside its
                        // image in the same target folder.
                        string txtCopyPath = Path.Combine(savePath, fileDto.ImageFileDataName);
                        File.Copy(fileDto.ImageFileFullPath, imgCopyPath, true);
                        // A picture without boxes may have no label file (as in ProjectFileDto.ExcuteCopy).
                        if (File.Exists(fileDto.ImageFileDataFullPath))
                        File.Copy(fileDto.ImageFileDataFullPath, txtCopyPath, true);

                        // Val is set after both copies, so it counts pairs that are fully copied.
                        progress.Val = i + 1;
                    }
                };
                // The merged project is rooted at the target folder, the same folder the copies go
                // to.
                ProjectDto mergedProject = new ProjectDto(savePath);
                mergedProject.Name = name;
                // Label types are taken only from folder 1; folder 2's types are not merged in.
                mergedProject.MarkTypes = srcProject1.MarkTypes;
                // Excluded names are concatenated without removing duplicates, so a name excluded
                // in both sources appears twice.
                mergedProject.ExceptFileNames = new List<string>();
                // Either source may have a null or empty excluded list, and each list is added
                // only when it has entries.
                if (srcProject1.ExceptFileNames != null && srcProject1.ExceptFileNames.Count > 0)
                {
                    mergedProject.ExceptFileNames.AddRange(srcProject1.ExceptFileNames);
                }
                if (srcProject2.ExceptFileNames != null && srcProject2.ExceptFileNames.Count > 0)
                {
                    mergedProject.ExceptFileNames.AddRange(srcProject2.ExceptFileNames);
                }
                // The project's own config is saved before it is added to the system config, and
                // that config is then saved.
                mergedProject.SaveConfig();
                // Registration and the system save come last, so a failure in
                // mergedProject.SaveConfig leaves the system config untouched by this method.
                SystemConfig.AddProject(mergedProject);
                SystemConfig.SaveConfig();
            }
            catch (Exception ex)
            {
                // Only the message is shown, and a project config already saved in the target is
                // not removed.
                Program.ShowMessage(ex.Message);
            }
            finally
            {
                // Runs on the worker thread after every return path, including each failed check,
                // so execute and cancel work again.
                excuting = false;
            }
        }

        private void Btn_select_save_Click(object sender, EventArgs e)
        {
            string selectedFold = FoldHelper.SelectFold();
            this.text_save_path.Text = selectedFold;
            if (string.IsNullOrEmpty(selectedFold))
            {
                return;
            }
            // The project name defaults to the chosen target folder's name. It is left unchanged
            // when the selection is cancelled, even though the path box is cleared.
            text_project_name.Text = FoldHelper.GetFoldName(selectedFold);
        }

        private void Btn_select_src2_Click(object sender, EventArgs e)
        {
            // The result replaces the path without a check. An empty result clears the box, and
            // excute_combine then stops at its folder-2 empty check.
            string selectedFold = FoldHelper.SelectFold();
            this.text_src_path2.Text = selectedFold;
        }

        private void Btn_select_src1_Click(object sender, EventArgs e)
        {
            // As with folder 2, nothing is checked here, and the merge validates the path when it
            // runs.
            string selectedFold = FoldHelper.SelectFold();
            this.text_src_path1.Text = selectedFold;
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
        /// Designer layout: the execute and cancel buttons are Labels along the bottom, and every
        /// text box is disabled with ReadOnly set, so only the select handlers fill them.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel_line = new System.Windows.Forms.Panel();
            this.btn_cancel = new System.Windows.Forms.Label();
            this.btn_excute = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.text_src_path1 = new System.Windows.Forms.TextBox();
            this.btn_select_src1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.text_src_path2 = new System.Windows.Forms.TextBox();
            this.btn_select_src2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.text_save_path = new System.Windows.Forms.TextBox();
            this.btn_select_save = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.text_project_name = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_line
            // 
            this.panel_line.BackColor = System.Drawing.Color.FromArgb(150, 154, 159);
            this.panel_line.Location = new System.Drawing.Point(64, 619);
            this.panel_line.Name = "panel_line";
            this.panel_line.Size = new System.Drawing.Size(889, 1);
            this.panel_line.TabIndex = 48;
            // 
            // btn_cancel
            // 
            this.btn_cancel.BackColor = System.Drawing.Color.FromArgb(106, 111, 117);
            this.btn_cancel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_cancel.ForeColor = System.Drawing.Color.White;
            this.btn_cancel.Location = new System.Drawing.Point(208, 635);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(137, 48);
            this.btn_cancel.TabIndex = 47;
            this.btn_cancel.Text = "取消";
            this.btn_cancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_excute
            // 
            this.btn_excute.BackColor = System.Drawing.Color.FromArgb(80, 146, 84);
            this.btn_excute.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_excute.ForeColor = System.Drawing.Color.White;
            this.btn_excute.Location = new System.Drawing.Point(65, 635);
            this.btn_excute.Name = "btn_excute";
            this.btn_excute.Size = new System.Drawing.Size(137, 48);
            this.btn_excute.TabIndex = 46;
            this.btn_excute.Text = "执行";
            this.btn_excute.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(69, 109);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(140, 24);
            this.label3.TabIndex = 42;
            this.label3.Text = "文件夹路径1*";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // text_src_path1
            // 
            this.text_src_path1.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.text_src_path1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.text_src_path1.Enabled = false;
            this.text_src_path1.Font = new System.Drawing.Font("微软雅黑", 18F);
            this.text_src_path1.ForeColor = System.Drawing.Color.White;
            this.text_src_path1.Location = new System.Drawing.Point(212, 141);
            this.text_src_path1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.text_src_path1.Multiline = true;
            this.text_src_path1.Name = "text_src_path1";
            this.text_src_path1.ReadOnly = true;
            this.text_src_path1.Size = new System.Drawing.Size(746, 41);
            this.text_src_path1.TabIndex = 41;
            this.text_src_path1.TabStop = false;
            // 
            // btn_select_src1
            // 
            this.btn_select_src1.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btn_select_src1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_select_src1.ForeColor = System.Drawing.Color.FromArgb(210, 221, 229);
            this.btn_select_src1.Location = new System.Drawing.Point(69, 141);
            this.btn_select_src1.Name = "btn_select_src1";
            this.btn_select_src1.Size = new System.Drawing.Size(137, 41);
            this.btn_select_src1.TabIndex = 40;
            this.btn_select_src1.Text = "点击选择文件夹";
            this.btn_select_src1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Microsoft YaHei UI", 16F);
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(68, 31);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(245, 30);
            this.label4.TabIndex = 39;
            this.label4.Text = "合并文件夹";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::WelreTia.Properties.Resources.add;
            this.pictureBox1.Location = new System.Drawing.Point(30, 29);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 38;
            this.pictureBox1.TabStop = false;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(69, 222);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(140, 24);
            this.label2.TabIndex = 53;
            this.label2.Text = "文件夹路径2*";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // text_src_path2
            // 
            this.text_src_path2.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.text_src_path2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.text_src_path2.Enabled = false;
            this.text_src_path2.Font = new System.Drawing.Font("微软雅黑", 18F);
            this.text_src_path2.ForeColor = System.Drawing.Color.White;
            this.text_src_path2.Location = new System.Drawing.Point(212, 254);
            this.text_src_path2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.text_src_path2.Multiline = true;
            this.text_src_path2.Name = "text_src_path2";
            this.text_src_path2.ReadOnly = true;
            this.text_src_path2.Size = new System.Drawing.Size(746, 41);
            this.text_src_path2.TabIndex = 52;
            this.text_src_path2.TabStop = false;
            // 
            // btn_select_src2
            // 
            this.btn_select_src2.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btn_select_src2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_select_src2.ForeColor = System.Drawing.Color.FromArgb(210, 221, 229);
            this.btn_select_src2.Location = new System.Drawing.Point(69, 254);
            this.btn_select_src2.Name = "btn_select_src2";
            this.btn_select_src2.Size = new System.Drawing.Size(137, 41);
            this.btn_select_src2.TabIndex = 51;
            this.btn_select_src2.Text = "点击选择文件夹";
            this.btn_select_src2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(69, 344);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(349, 24);
            this.label1.TabIndex = 56;
            this.label1.Text = "合并后保存的位置*";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // text_save_path
            // 
            this.text_save_path.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.text_save_path.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.text_save_path.Enabled = false;
            this.text_save_path.Font = new System.Drawing.Font("微软雅黑", 18F);
            this.text_save_path.ForeColor = System.Drawing.Color.White;
            this.text_save_path.Location = new System.Drawing.Point(212, 376);
            this.text_save_path.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.text_save_path.Multiline = true;
            this.text_save_path.Name = "text_save_path";
            this.text_save_path.ReadOnly = true;
            this.text_save_path.Size = new System.Drawing.Size(746, 41);
            this.text_save_path.TabIndex = 55;
            this.text_save_path.TabStop = false;
            // 
            // btn_select_save
            // 
            this.btn_select_save.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btn_select_save.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_select_save.ForeColor = System.Drawing.Color.FromArgb(210, 221, 229);
            this.btn_select_save.Location = new System.Drawing.Point(69, 376);
            this.btn_select_save.Name = "btn_select_save";
            this.btn_select_save.Size = new System.Drawing.Size(137, 41);
            this.btn_select_save.TabIndex = 54;
            this.btn_select_save.Text = "点击选择文件夹";
            this.btn_select_save.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label5.ForeColor = System.Drawing.Color.Red;
            this.label5.Location = new System.Drawing.Point(67, 472);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(349, 24);
            this.label5.TabIndex = 59;
            this.label5.Text = "合并后的项目名称*";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // text_project_name
            // 
            this.text_project_name.BackColor = System.Drawing.Color.FromArgb(210, 213, 221);
            this.text_project_name.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.text_project_name.Enabled = false;
            this.text_project_name.Font = new System.Drawing.Font("微软雅黑", 18F);
            this.text_project_name.ForeColor = System.Drawing.Color.White;
            this.text_project_name.Location = new System.Drawing.Point(69, 505);
            this.text_project_name.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.text_project_name.Multiline = true;
            this.text_project_name.Name = "text_project_name";
            this.text_project_name.ReadOnly = true;
            this.text_project_name.Size = new System.Drawing.Size(887, 41);
            this.text_project_name.TabIndex = 58;
            this.text_project_name.TabStop = false;
            // 
            // PanelMenuFoldCombine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(50, 54, 59);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.text_project_name);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.text_save_path);
            this.Controls.Add(this.btn_select_save);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.text_src_path2);
            this.Controls.Add(this.btn_select_src2);
            this.Controls.Add(this.panel_line);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_excute);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.text_src_path1);
            this.Controls.Add(this.btn_select_src1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.pictureBox1);
            this.Name = "PanelMenuFoldCombine";
            this.Size = new System.Drawing.Size(1020, 715);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
