/*
 * Moves the bmp images of one folder, with any same-named txt files, into numbered subfolders of a
 * save folder, with a set number of images per subfolder. The source picker also shows how many
 * bmp files the folder holds. The execute handler validates both paths and the count, then runs
 * two progress phases in order: first clearing the save folder, then moving the files.
 */
using Language;
using NormalHelper;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WelreTia.Dto;
using WelreTia.Helper;
using WelreTia.UI;

namespace WelreTia.UIMenu
{
    /// <summary>
    /// 拆分文件夹：原文件夹的bmp图像和同名txt标注，按每个文件夹N个移动到保存位置下的子文件夹1、2、3...
    /// </summary>
    public class PanelFoldSplit : UserControl
    {
        private ConstTexts textObj = new ConstTexts();

        private TextBox text_src;
        private TextBox text_save;
        private TextBox text_count;
        /// <summary>
        /// Shows the bmp count of the source chosen with the picker. It is not updated if the path
        /// is typed in or the folder's contents change.
        /// </summary>
        private Label label_count;

        public PanelFoldSplit()
        {
            this.BackColor = StyleHelper.BackColorCenter;
            this.Size = new System.Drawing.Size(974, 580);
            BuildHelper.AddButton(this, "原文件路径", 70, 40, 130, StyleHelper.BackColorModule, Btn_select_src_Click);
            this.text_src = BuildHelper.AddInput(this, "text_src", 210, 40, 560, 40);
            this.label_count = BuildHelper.AddLabel(this, "", 210, 85, 560);
            BuildHelper.AddButton(this, "保存位置", 70, 140, 130, StyleHelper.BackColorModule, Btn_select_save_Click);
            this.text_save = BuildHelper.AddInput(this, "text_save", 210, 140, 560, 40);
            BuildHelper.AddLabel(this, "每个文件夹图像数量", 70, 200, 200);
            this.text_count = BuildHelper.AddInput(this, "text_count", 280, 200, 110, 40);
            // Default group size; any positive integer is accepted.
            this.text_count.Text = "1000";
            BuildHelper.AddButton(this, "执行", 210, 280, 108, StyleHelper.BtnSaveColor, Btn_excute_Click);
            BuildHelper.AddButton(this, "取消", 330, 280, 108, StyleHelper.BtnCancelColor, Btn_cancel_Click);
            LanguageHelper.ResetControlTexts(this);
        }

        private void Btn_select_src_Click(object sender, EventArgs e)
        {
            string fold = FoldHelper.SelectFold();
            if (string.IsNullOrEmpty(fold))
            {
                return;
            }
            text_src.Text = fold;
            label_count.Text = textObj.当前文件夹内图像数量的个数为 + Directory.GetFiles(fold, "*.bmp").Length;
        }

        private void Btn_select_save_Click(object sender, EventArgs e)
        {
            string fold = FoldHelper.SelectFold();
            if (!string.IsNullOrEmpty(fold))
            {
                text_save.Text = fold;
            }
        }

        private void Btn_cancel_Click(object sender, EventArgs e)
        {
            Program.Url = new PanelHome();
        }

        private void Btn_excute_Click(object sender, EventArgs e)
        {
            string srcFold = text_src.Text;
            if (string.IsNullOrEmpty(srcFold))
            {
                Program.ShowMessage(textObj.原文件路径不能为空);
                return;
            }
            if (!Directory.Exists(srcFold))
            {
                Program.ShowMessage(textObj.原文件路径不存在);
                return;
            }
            // Sorted by full path, so files are grouped in name order rather than in whatever
            // order the file system returns them.
            string[] bmpFiles = Directory.GetFiles(srcFold, "*.bmp").OrderBy(u => u).ToArray();
            if (bmpFiles.Length == 0)
            {
                Program.ShowMessage(textObj.原文件中不存在bmp格式文件);
                return;
            }
            string saveFold = text_save.Text;
            if (string.IsNullOrEmpty(saveFold))
            {
                Program.ShowMessage(textObj.保存位置不能为空);
                return;
            }
            if (!Directory.Exists(saveFold))
            {
                Program.ShowMessage(textObj.保存位置不存在);
                return;
            }
            // 保存位置会被清空，原文件夹不能是它或在它里面
            string savePrefix = Path.GetFullPath(saveFold).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            // The trailing separator keeps sibling names apart. With save folder C:\out, the
            // source C:\out\a becomes C:\out\a\ and is rejected, while C:\outer becomes C:\outer\
            // and passes.
            if ((Path.GetFullPath(srcFold).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar).StartsWith(savePrefix))
            {
                Program.ShowMessage("保存位置不能包含原文件路径");
                return;
            }
            int count;
            // Zero, negative and non-numeric counts are rejected, because the count is the divisor
            // in the folder numbering.
            if (!int.TryParse(text_count.Text.Trim(), out count) || count <= 0)
            {
                Program.ShowMessage(textObj.字符串格式不正确);
                return;
            }

            FormProgress progress = new FormProgress();
            progress.Text = textObj.正在清空文件夹;
            progress.Max = 1;
            progress.ExcuteShowInvoke = () =>
            {
                FoldHelper.ClearFolder(saveFold);
                progress.Val = 1;
            };

            progress.Text = textObj.正在将文件移动到 + saveFold;
            // The same progress form is reused. Its value is reset from the 1 set by the clearing
            // phase, and its maximum is raised to the file count.
            progress.Val = 0;
            progress.Max = bmpFiles.Length;
            progress.ExcuteShowInvoke = () =>
            {
                for (int i = 0; i < bmpFiles.Length; i++)
                {
                    // 第0..N-1个到子文件夹1，第N..2N-1个到子文件夹2，依此类推
                    string childFold = Path.Combine(saveFold, (i / count + 1).ToString());
                    // CreateDirectory does nothing when the folder already exists, so it is called
                    // once per file rather than once per group.
                    Directory.CreateDirectory(childFold);
                    string bmpFile = bmpFiles[i];
                    File.Move(bmpFile, Path.Combine(childFold, Path.GetFileName(bmpFile)));
                    // The label file is found by swapping the extension: 0001.bmp pairs with
                    // 0001.txt in the source folder. Images without a label file are moved on
                    // their own.
                    string txtFile = Path.ChangeExtension(bmpFile, ".txt");
                    if (File.Exists(txtFile))
                    {
                        File.Move(txtFile, Path.Combine(childFold, Path.GetFileName(txtFile)));
                    }
                    progress.Val = i + 1;
                }
            };
            Program.ShowMessage(textObj.执行完毕);
        }
    }
}
