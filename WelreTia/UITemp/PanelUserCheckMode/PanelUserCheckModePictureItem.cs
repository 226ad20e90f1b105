/*
 * Thumbnail tile for one marked rectangle of an image file. It loads the file, crops the
 * rectangle, scales it by the check-mode image scale, and shows it with the file name and a size
 * caption below. A click flips the selection and reports the bound MarkRectDto through
 * UserClickAction. A double click, or two quick clicks on a caption, opens a modal view of the
 * whole file, and closing that view calls UserDataChange. A deleted tile hides its image, turns
 * red and refuses selection until the flag is cleared.
 */
using FormHelper;
using FormHelper.Dto;
using NormalHelper;
using WelreTia.Config;
using WelreTia.Dto;
using WelreTia.UI;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace WelreTia.UITemp.PanelUserCheckMode
{
    public partial class PanelUserCheckModePictureItem : UserControl
    {
        private bool _userSelected = false;
        private bool _has_delete = false;
        private MarkRectDto _dataSource;
        /// <summary>
        /// Held only while the file's bytes are read, not while they are decoded.
        /// </summary>
        private readonly object _read_file_lock = new object();
        /// <summary>
        /// Time of the last click on a caption. MinValue means the last click landed elsewhere or
        /// none has happened, so it can never count as the first half of a double click.
        /// </summary>
        private DateTime _labelClickTime = DateTime.MinValue;

        public PanelUserCheckModePictureItem()
        {
            InitializeComponent();
            this.pictureBox1.Click += PictureBox1_Click;
            this.label_name.Click += PictureBox1_Click;
            this.label_size.Click += PictureBox1_Click;
            this.Click += PictureBox1_Click;
            this.label_name.DoubleClick += label_name_double_click;
            // Only the captions react to double clicks; the picture itself only selects.
            this.label_size.DoubleClick += label_name_double_click;
        }


        /// <summary>
        /// Called after the full-file dialog closes; null means nothing is listening.
        /// </summary>
        public Action UserDataChange
        {
            get;
            set;
        }

        private void label_name_double_click(object sender, EventArgs e)
        {
            try
            {
                FormDialog frm = new FormDialog();
                PanelUserCheckModeProjectFile frmContent = new PanelUserCheckModeProjectFile();
                // The dialog content gets the whole file, not just this rectangle, together with
                // this item's mark types. If no data is bound, the null access is caught and
                // logged below.
                frmContent.UserDataSource = new PanelPictureDataSourceDto(new ProjectFileDto(UserDataSource.FilePath), UserDataSource.MarkTypes);
                // The content's own close button closes and disposes the dialog.
                frmContent.UserCloseClick = () =>
                {
                    frm.Close();
                    frm.Dispose();
                };
                frm.HideExcuteButton = true;
                frm.BtnCancelText = "关闭";
                // This fires however the dialog is closed, so UserDataChange runs after every
                // viewing.
                frm.FormClosed += (object send, FormClosedEventArgs ef) =>
                {
                    if (UserDataChange != null)
                    {
                        UserDataChange();
                    }
                };
                frm.Title = this.label_name.Text;
                frm.Url = frmContent;
                // Blocks until the dialog closes.
                frm.ShowDialog();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLine("PanelUserCheckMode.label_name_double_click" + ex.Message);
            }
        }


        public bool UserSelected
        {
            get
            {
                return this._userSelected;
            }
            set
            {
                // A deleted tile can be cleared but never selected; a true value is silently
                // dropped.
                if (this.UserHasDelete)
                {
                    if (value)
                    {
                        return;
                    }
                }
                this._userSelected = value;
                if (value)
                {
                    // Selection shows a border and green captions; clearing it restores the
                    // caption colour the designer uses.
                    this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                    this.label_name.BackColor = Color.Green;
                    this.label_size.BackColor = Color.Green;
                }
                else
                {
                    this.BorderStyle = System.Windows.Forms.BorderStyle.None;
                    this.label_name.BackColor = Color.FromArgb(56, 61, 72);
                    this.label_size.BackColor = Color.FromArgb(56, 61, 72);
                }
            }
        }

        public bool UserHasDelete
        {
            get
            {
                return _has_delete;
            }
            set
            {
                this._has_delete = value;
                // With the picture hidden, the red back colour shows in its place.
                if (value)
                {
                    this.pictureBox1.Visible = false;
                    this.BackColor = Color.Red;
                    label_name.BackColor = Color.Red;
                    label_size.BackColor = Color.Red;
                }
                else
                {
                    this.pictureBox1.Visible = true;
                    this.BackColor = Color.FromArgb(56, 61, 72);
                    label_name.BackColor = Color.FromArgb(56, 61, 72);
                    label_size.BackColor = Color.FromArgb(56, 61, 72);
                }

            }
        }

        public Action<MarkRectDto> UserClickAction
        {
            get;
            set;
        }

        private void PictureBox1_Click(object sender, EventArgs e)
        {
            try
            {
                // Mono takes no double-click once the selection border has moved the label: a quick second click opens the view.
                if (sender is Label && (DateTime.Now - _labelClickTime).TotalMilliseconds < SystemInformation.DoubleClickTime)
                {
                    label_name_double_click(sender, e);
                    return;
                }
                // A caption click arms the quick-click check, and a click on the picture or on the
                // control disarms it. For example, with a 500 ms system setting, two caption
                // clicks 200 ms apart select the tile on the first click and open the view on the
                // second, without deselecting it.
                _labelClickTime = sender is Label ? DateTime.Now : DateTime.MinValue;
                // This toggles rather than sets, so a second ordinary click deselects. On a
                // deleted tile the setter drops a true value, so the tile stays unselected.
                this.UserSelected = !this.UserSelected;
                if (this.UserClickAction != null)
                {
                    this.UserClickAction(this.UserDataSource);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLine("PanelMarkRectPicture.PictureBox1_Click执行通用点击选中事件异常" + ex.Message);
            }
        }

        public MarkRectDto UserDataSource
        {
            get
            {
                return _dataSource;
            }
            set
            {
                try
                {
                    // A null value is stored, and the setter returns before touching the display,
                    // so the previous picture and captions stay.
                    this._dataSource = value;
                    if (this._dataSource == null)
                    {
                        return;
                    }

                    this.label_name.Text = Path.GetFileName(value.FilePath);

                    ProjectFileDto projectFile = new ProjectFileDto(value.FilePath);
                    // RectIndex picks the rectangle from the file's list. An index outside that
                    // list throws and ends in the catch below, which logs the error and shows a
                    // message.
                    ProjectFileRectDto rectFile = projectFile.Rects[value.RectIndex];

                    byte[] bs = null;
                    lock (_read_file_lock)
                    {
                        // Reading the bytes first means the bitmap is decoded from memory and does
                        // not keep the file open.
                        bs = System.IO.File.ReadAllBytes(value.FilePath);
                    }
                    using (MemoryStream ms = new MemoryStream(bs))
                    {
                        using (Bitmap srcBmp = new Bitmap(ms))
                        {
                            // The stored rectangle is converted against the actual pixel size of
                            // the image.
                            System.Drawing.Rectangle rect = rectFile.ConvertToRect(srcBmp.Width, srcBmp.Height);
                            // The caption reads "(TempNum)width*height" in source pixels, for
                            // example "(3)120*80".
                            label_size.Text = $"({value.TempNum.ToString()}){rect.Width.ToString()}*{rect.Height.ToString()}";

                            // The crop is a separate bitmap that the PictureBox keeps after srcBmp
                            // is disposed; its 32-bit copy is shown, as Mono paints no 24-bit one.
                            System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(NormalHelper.BitmapHelper.CropBitmap(srcBmp, rect));

                            // Sizes are scaled and truncated, so a 120 by 80 crop with a scale of
                            // 1.5 becomes 180 by 120, and the designer's Zoom mode fits the crop
                            // into that box.
                            int newWidth = (int)(rect.Width * CheckModeConfig.Instance.ImageScale);
                            int newHeight = (int)(rect.Height * CheckModeConfig.Instance.ImageScale);

                            this.pictureBox1.Width = newWidth;
                            this.pictureBox1.Height = newHeight;

                            // The previous crop is released.
                            this.pictureBox1.Image?.Dispose();
                            this.pictureBox1.Image = bmp;

                            if (CheckModeConfig.Instance.EnabelSeeFileName)
                            {
                                label_name.Location = new Point(0, newHeight);
                                label_name.Width = newWidth;
                                label_name.Visible = true;

                                // Both labels share one spot, and the size label, added first, is
                                // drawn over the name label.
                                label_size.Location = new Point(0, newHeight);
                                label_size.Width = newWidth;
                                label_size.Visible = true;

                                // The captions sit just below the picture, and the control is 29
                                // pixels taller than the picture to show them.
                                this.Height = newHeight + 29;
                            }
                            else
                            {
                                this.Height = newHeight;
                                label_name.Visible = false;
                                label_size.Visible = false;
                            }
                            // The control takes the picture's width whichever branch ran.
                            this.Width = newWidth;
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLine("读取图像文件内指定索引的矩形异常" + ex.Message, value);
                    Program.ShowMessage("读取图像文件内指定索引的矩形异常");
                }
            }
        }
    }
}
