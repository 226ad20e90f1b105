/*
 * Shows one marked rectangle cut out of an image file as a thumbnail, with an optional file-name
 * caption under it. Assigning UserDataSource drives everything: it reads the file's rectangle list
 * through ProjectFileDto, picks the entry at RectIndex, crops it from the image, scales it by
 * CheckModeConfig.Instance.ImageScale and resizes the picture box and the control to fit. A single
 * click on the picture, the caption or the control toggles UserSelected and passes the current
 * data to UserClickAction. Double-clicking the caption builds a project view limited to that file,
 * and Ctrl+C on the caption copies the file name.
 */
using WelreTia.Config;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace WelreTia.UITemp
{
    /// <summary>
    /// 该组件是比较独立并可优化进一步扩展化
    /// 按照指定用户文件名、矩形框索引构建出组合体自己去适配定位用户传入实体数据能力
    /// </summary>
    public partial class PanelMarkRectPicture : System.Windows.Forms.UserControl
    {
        private bool _userSelected = false;
        /// <summary>
        /// 待选中风格
        /// </summary>
        public bool UserSelected
        {
            get
            {
                return _userSelected;
            }
            set
            {
                // The field is stored before styling, so readers of UserSelected see the new
                // value. The unselected color matches the caption background set in the designer,
                // restoring its initial look.
                _userSelected = value;
                if (value)
                {
                    //单实线边框
                    this.BorderStyle = BorderStyle.FixedSingle;
                    label_name.BackColor = Color.Green;
                }
                else
                {
                    //无边框
                    this.BorderStyle = BorderStyle.None;
                    label_name.BackColor = Color.FromArgb(56, 61, 72);
                }
            }
        }
        /// <summary>
        /// 相应点击图像
        /// </summary>
        public Action<FormHelper.Dto.MarkRectDto> UserClickAction
        {
            get; set;
        }
        /// <summary>
        /// 通用的用户点击处理事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PictureBox1_Click(object sender, EventArgs e)
        {
            // The toggle happens before the callback, so a handler reading UserSelected gets the
            // state just shown; the callback receives UserDataSource, which is null until that
            // property has been set.
            try
            {
                //当前点击的区域界面响应出状态
                UserSelected = !UserSelected;
                //用户自定义获取通用按钮点击事件
                this.UserClickAction?.Invoke(UserDataSource);
            }
            catch (Exception ex)
            {
                NormalHelper.LogHelper.WriteLine("PanelMarkRectPicture.PictureBox1_Click执行通用点击选中事件异常" + ex.Message);
            }
        }
        /// <summary>
        /// 双击跳转到图像详情
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Label_name_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // The project is loaded from Config.SystemConfig.CurrentProjectFoldPath, not from
                // this control's FilePath; the filter then keeps entries whose ImageFileName
                // equals the caption, which holds only the file name without directory, and the
                // result is assigned to Program.Url inside a new PanelDrawMarks.
                WelreTia.Dto.ProjectDto dto = new Dto.ProjectDto(Config.SystemConfig.CurrentProjectFoldPath);
                //查询矩形框时依然查询所有文件
                dto.FindAllFiles();
                //取出自己展示的
                dto.FileItems = dto.FileItems.Where(u => u.ImageFileName == label_name.Text).ToList();
                //图像文件预览并绘制
                Program.Url = new WelreTia.UI.PanelDrawMarks(dto, true, null);
            }
            catch (Exception ex)
            {
                NormalHelper.LogHelper.WriteLine("双击处理程序异常" + ex.Message);
            }
        }
        private void Label_name_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                //文件按Ctrl+C快捷复制
                if (e.KeyCode == Keys.C && e.Control)
                {
                    // The caption is trimmed before being stored and copied; an empty caption
                    // makes Clipboard.SetText throw, which ends up only in the log.
                    Program.CopyText = this.label_name.Text.Trim();
                    Clipboard.SetText(Program.CopyText);
                }
            }
            catch (Exception ex)
            {
                NormalHelper.LogHelper.WriteLine("文件名的复制事件处理异常" + ex.Message);
            }
        }

        /// <summary>
        /// Backing field for UserDataSource; holds whatever was last assigned, including null.
        /// </summary>
        private FormHelper.Dto.MarkRectDto _dataSource;
        public PanelMarkRectPicture()
        {
            InitializeComponent();
            label_name.KeyDown += Label_name_KeyDown;
            label_name.DoubleClick += Label_name_DoubleClick;
            pictureBox1.Click += PictureBox1_Click;
            //标题区域的快捷事件
            label_name.Click += PictureBox1_Click;
            // Clicks on the caption and on the control's own surface share the picture's handler,
            // so the whole tile toggles selection.
            this.Click += PictureBox1_Click;
        }

        /// <summary>
        /// 通用控制对象：图片矩形框
        /// </summary>
        public FormHelper.Dto.MarkRectDto UserDataSource  
        {
            get
            {
                return _dataSource;
            }
            set
            {
                try
                {
                    _dataSource = value;
                    // A null value is stored, but the previous caption, image and size are left in
                    // place.
                    if (_dataSource == null)
                    {
                        return;
                    }
                    //控制器上的文件名
                    label_name.Text = Path.GetFileName(value.FilePath);
                    //自动支持Json、VOC
                    WelreTia.Dto.ProjectFileDto pDto = new Dto.ProjectFileDto(value.FilePath);
                    // An index outside the file's rectangle list throws here, before the image is
                    // read; the catch below logs it and shows a message, while the new value stays
                    // in _dataSource and the caption already shows the new file name.
                    var findMarkRectItem = pDto.Rects[value.RectIndex];
                    //注意图像裁剪前先写入大空间读取到内存流Bitmap那么地址会被占用导致文件后续被占用无法删除
                    var imgBytes = File.ReadAllBytes(value.FilePath);
                    using (MemoryStream ms = new MemoryStream(imgBytes))
                    {
                        using (Bitmap originalImage = new Bitmap(ms))
                        {
                            //根据坐标构建矩形区域
                            var getImgRect = findMarkRectItem.ConvertToRect(originalImage.Width, originalImage.Height);
                            // 截取小图像
                            var resultImg = NormalHelper.BitmapHelper.CropBitmap(originalImage, getImgRect);
                            //最终图像展示
                            //按照比例图像展示
                            var showImgWidth = (int)(getImgRect.Width * CheckModeConfig.Instance.ImageScale);
                            // Example: a 200×100 rectangle with ImageScale 0.5 gives a 100×50
                            // picture box; the int cast truncates, so 0.75 × 101 = 75.75 becomes
                            // 75. The designer's Zoom mode fits the crop into that box.
                            var showImgHeight = (int)(getImgRect.Height * CheckModeConfig.Instance.ImageScale);
                            //重置控制器的宽高
                            this.pictureBox1.Width = showImgWidth;
                            this.pictureBox1.Height = showImgHeight;
                            //重置图像，释放之前的图像
                            this.pictureBox1.Image?.Dispose();
                            this.pictureBox1.Image = resultImg;
                            //标题
                            if (CheckModeConfig.Instance.EnabelSeeFileName)
                            {
                                //显示标题
                                this.label_name.Location = new Point(0, showImgHeight);
                                this.label_name.Width = showImgWidth;
                                this.label_name.Visible = true;
                                // The caption sits directly under the picture and the control is
                                // made 29 pixels taller than it, e.g. 50 + 29 = 79.
                                this.Height = showImgHeight + 29;
                            }
                            else
                            {
                                //不显示标题
                                this.Height = showImgHeight;
                                this.label_name.Visible = false;
                            }
                            //整体控制器的整体宽
                            this.Width = showImgWidth;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The assigned value goes to the log along with the message, and the same
                    // message is shown to the user.
                    NormalHelper.LogHelper.WriteLine("读取图像文件内指定索引的矩形异常" + ex.Message, value);
                    Program.ShowMessage("读取图像文件内指定索引的矩形异常");
                }
            }
        }
    }
}
