/*
 * Lets the user pick an image file and rewrites it as logo.jpg in the application's startup
 * folder. The select button only fills the path box. Excute validates the path, decodes the whole
 * file from memory and re-encodes it as JPEG, reporting every outcome through Program.ShowMessage
 * and returning whether it succeeded.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using WelreTia.Dto;
using WelreTia.Helper;

namespace WelreTia.UIMenu
{
    /// <summary>
    /// 转换Logo文件：选择的图像保存为程序目录下的logo.jpg，PanelMain启动时读取
    /// </summary>
    public class PanelSetChangeLogo : UserControl
    {
        private ConstTexts textObj = new ConstTexts();

        private TextBox text_file;

        public PanelSetChangeLogo()
        {
            this.BackColor = StyleHelper.BackColorForm;
            this.Size = new Size(640, 120);
            BuildHelper.AddButton(this, "选择图像", 20, 40, 110, StyleHelper.BackColorModule, Btn_select_Click);
            this.text_file = BuildHelper.AddInput(this, "text_file", 140, 40, 480, 40);
            // Translates the button and box texts created just above, so it must come after them.
            Language.LanguageHelper.ResetControlTexts(this);
        }

        private void Btn_select_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "Images|*.jpg;*.jpeg;*.png;*.bmp";
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // A cancelled dialog leaves the previous path in place.
                    text_file.Text = dialog.FileName;
                }
            }
        }

        public bool Excute()
        {
            string filePath = text_file.Text;
            if (string.IsNullOrEmpty(filePath))
            {
                Program.ShowMessage(textObj.文件路径不能为空);
                return false;
            }
            if (!File.Exists(filePath))
            {
                Program.ShowMessage(textObj.文件路径不存在);
                return false;
            }
            try
            {
                // 读入内存后再保存，源文件不被占用，也可以就是logo.jpg本身
                using (MemoryStream ms = new MemoryStream(File.ReadAllBytes(filePath)))
                using (Image image = Image.FromStream(ms))
                {
                    // Whatever format was read, the output is JPEG data, so a PNG or BMP source
                    // becomes a JPEG file.
                    image.Save(Path.Combine(Application.StartupPath, "logo.jpg"), ImageFormat.Jpeg);
                }
            }
            catch (Exception ex)
            {
                // A file that cannot be decoded fails before Save is reached, so logo.jpg is not
                // written in that case.
                Program.ShowMessage(ex.Message);
                return false;
            }
            Program.ShowMessage(textObj.执行完毕);
            return true;
        }
    }
}
