/*
 * Lets the user pick a video file and checks it before use: the path from
 * NormalHelper.FileHelper.SelectFile is shown in a disabled, read-only box, and Excute returns
 * false when that path is empty, lacks a .mp4 extension or names no existing file.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace WelreTia.UITemp
{
    /// <summary>
    /// 视频MP4格式转GIF动图
    /// </summary>
    public partial class PanelMp4ToGif : UserControl
    {
        public PanelMp4ToGif()
        {
            InitializeComponent();
            btn_select_file.Click += Btn_select_file_Click;
        }

        private void Btn_select_file_Click(object sender, EventArgs e)
        {
            //mp4格式的视频文件
            var file = NormalHelper.FileHelper.SelectFile();
            text_file_path.Text = file;
        }

        /// <summary>
        /// 返回处理结果
        /// </summary>
        /// <returns></returns>
        public bool Excute()
        {
            var file = text_file_path.Text;
            // The box is disabled, so its text only comes from the picker.
            if (string.IsNullOrEmpty(file))
            {
                return false;
            }
            var fileExt = Path.GetExtension(file);
            // The extension check ignores case, so ".MP4" is taken too.
            if (!string.Equals(fileExt, ".mp4", StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }
            if (!File.Exists(file))
            {
                return false;
            }
            return false;
        }
    }
}
