/*
 * A user control that shows one file of a ProjectDto at a time and lets the user batch-adjust its
 * boxes. Setting DataSource enumerates the project's files, resets _fileIndex to 0 and shows the
 * first; ReloadPicture is the shared way to show the file at an index. The toolbar handlers are
 * hooked up on Load.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;
using FormHelper.Panels;
using WelreTia.Dto;

namespace WelreTia.UI
{
    public partial class PanelAutoResetRect : System.Windows.Forms.UserControl
    {
        private ProjectDto _dataSource;
        /// <summary>
        /// 0-based index into FileItems, shared with the click handlers; shown to the user as index
        /// + 1.
        /// </summary>
        private int _fileIndex = 0;//第几张图片
        public PanelAutoResetRect()
        {
            InitializeComponent();
            this.Load += this.PanelAutoResetRect_Load;
        }

        public ProjectDto DataSource
        {
            get { return _dataSource; }
            set
            {
                try
                {
                    _dataSource = value;
                    // A null project is stored but leaves the picture as it was.
                    if (value == null)
                    {
                        return;
                    }
                    // ReloadPicture reads FileItems, so FindAllFiles is called first.
                    _dataSource.FindAllFiles();
                    _fileIndex = 0;
                    ReloadPicture(_fileIndex);
                }
                catch (Exception ex)
                {
                    NormalHelper.LogHelper.WriteLine("PanelAutoRect.DataSource执行异常" + ex.Message);
                }
            }
        }

        /// <summary>
        /// 刷新为***下标
        /// </summary>
        /// <param name="index"></param>
        private void ReloadPicture(int index)
        {
            try
            {
                // Cleared first, so an index past the end or a missing project leaves the picture
                // empty.
                panel_picture.DataSource = null;
                if (_dataSource == null || _dataSource.FileItems == null || _dataSource.FileItems.Count <= index)
                {
                    return;
                }
                var files = _dataSource.FileItems;
                var item = files[index];
                // The shown entry is a new ProjectFileDto built from the image path alone, not the
                // list entry itself.
                var fileDto = new ProjectFileDto(item.ImageFileFullPath);
                var dto = new PanelPictureDataSourceDto(fileDto, _dataSource.MarkTypes);
                dto.Number = index + 1;
                panel_picture.DataSource = dto;
            }
            catch (Exception ex)
            {
                NormalHelper.LogHelper.WriteLine("PanelAutoRect.ReloadPicture执行异常" + ex.Message);
            }
        }

        private void PanelAutoResetRect_Load(object sender, EventArgs e)
        {
            try
            {
                // Attached on Load rather than in the constructor, so clicks only reach these
                // handlers once the control has loaded.
                btn_refresh.UserClick += this.btn_refresh_click;
                btn_last.UserClick += this.btn_last_click;
                btn_next.UserClick += this.btn_next_click;
                btn_excute_one.UserClick += this.btn_excute_one_click;
                btn_excute_all.UserClick += this.btn_excute_all_click;
                btn_stop.UserClick += this.btn_stop_click;
                btn_back.UserClick += this.btn_back_click;
            }
            catch (Exception ex)
            {
                NormalHelper.LogHelper.WriteLine("PanelAutoResetRect.Load执行异常" + ex.Message);
            }
        }
    }
}
