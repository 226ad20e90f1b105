/*
 * Lets the user pick a folder and converts its jpg files one by one through
 * BitmapHelper.ConvertJPGToBmp behind a progress form. The execute handler validates the path and
 * collects the files. It then hands FormProgress a loop that advances the progress value per file.
 * Cancel returns to the home page.
 */
using Language;
using NormalHelper;
using System;
using System.IO;
using System.Windows.Forms;
using WelreTia.Dto;
using WelreTia.Helper;

namespace WelreTia.UI
{
    /// <summary>
    /// RGB转Bmp：文件夹内的jpg图像转换为bmp图像（原jpg删除，同名txt标注不变）
    /// </summary>
    public class PanelConvertToBmp : UserControl
    {
        private ConstTexts textObj = new ConstTexts();

        private TextBox text_fold;

        public PanelConvertToBmp()
        {
            this.BackColor = StyleHelper.BackColorCenter;
            this.Size = new System.Drawing.Size(974, 580);
            BuildHelper.AddButton(this, "文件路径", 70, 58, 130, StyleHelper.BackColorModule, Btn_select_Click);
            this.text_fold = BuildHelper.AddInput(this, "text_fold", 210, 58, 560, 40);
            BuildHelper.AddButton(this, "执行", 210, 140, 108, StyleHelper.BtnSaveColor, Btn_excute_Click);
            BuildHelper.AddButton(this, "取消", 330, 140, 108, StyleHelper.BtnCancelColor, Btn_cancel_Click);
            LanguageHelper.ResetControlTexts(this);
        }

        /// <summary>
        /// 项目文件夹（从标注页面打开时传入）
        /// </summary>
        public string ProjectPath
        {
            // Reads and writes the folder box directly, so a value set here can still be edited or
            // replaced with the browse button.
            get { return text_fold.Text; }
            set { text_fold.Text = value; }
        }

        private void Btn_select_Click(object sender, EventArgs e)
        {
            string fold = FoldHelper.SelectFold();
            // A cancelled dialog leaves the current path unchanged.
            if (!string.IsNullOrEmpty(fold))
            {
                text_fold.Text = fold;
            }
        }

        private void Btn_cancel_Click(object sender, EventArgs e)
        {
            Program.Url = new PanelHome();
        }

        private void Btn_excute_Click(object sender, EventArgs e)
        {
            string fold = text_fold.Text;
            // Checks run in this order: empty path, missing folder, no jpg files. Each stops with
            // its own message.
            if (string.IsNullOrEmpty(fold))
            {
                Program.ShowMessage(textObj.文件路径不能为空);
                return;
            }
            if (!Directory.Exists(fold))
            {
                Program.ShowMessage(textObj.文件路径不存在);
                return;
            }
            // Only files directly in the folder are collected; subfolders are not searched.
            string[] files = Directory.GetFiles(fold, "*.jpg");
            if (files.Length == 0)
            {
                Program.ShowMessage(textObj.该路径下不存在jpg格式的图像);
                return;
            }
            FormProgress progress = new FormProgress();
            progress.Text = "正在转换";
            progress.Max = files.Length;
            progress.ExcuteShowInvoke = () =>
            {
                for (int i = 0; i < files.Length; i++)
                {
                    // 无法识别的图像记录日志后跳过，原文件保留
                    try
                    {
                        BitmapHelper.ConvertJPGToBmp(files[i]);
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteLine("PanelConvertToBmp转换异常" + files[i] + ex.Message);
                    }
                    // The value advances for failed files too, so it reaches Max after the last
                    // file.
                    progress.Val = i + 1;
                }
            };
            // The completion message is the same whether or not any files were skipped; failures
            // appear only in the log.
            Program.ShowMessage(textObj.图像转换完毕);
        }
    }
}
