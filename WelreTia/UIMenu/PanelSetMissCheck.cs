/*
 * Finds the images of the currently open project that have no label boxes, and opens the marking
 * page on just those files. The project is read fresh from its folder, filtered, and handed to a
 * new PanelDrawMarks through Program.Url. If no such files are found, only a message appears.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WelreTia.Config;
using WelreTia.Dto;
using WelreTia.Helper;
using WelreTia.UI;

namespace WelreTia.UIMenu
{
    /// <summary>
    /// 漏标检测：当前项目中没有标签框的图像，在标注页面中列出
    /// </summary>
    public class PanelSetMissCheck : UserControl
    {
        private ConstTexts textObj = new ConstTexts();

        public PanelSetMissCheck()
        {
            this.BackColor = StyleHelper.BackColorForm;
            this.Size = new System.Drawing.Size(500, 120);
            BuildHelper.AddLabel(this, "查找当前项目中没有标签框的图像", 30, 40, 440);
            Language.LanguageHelper.ResetControlTexts(this);
        }

        public bool Excute()
        {
            if (string.IsNullOrEmpty(SystemConfig.CurrentProjectFoldPath) || !Directory.Exists(SystemConfig.CurrentProjectFoldPath))
            {
                Program.ShowMessage(textObj.请先打开一个项目);
                return false;
            }
            ProjectDto project = new ProjectDto(SystemConfig.CurrentProjectFoldPath);
            project.FindAllFiles();
            // A file counts as unmarked when its Rects is null or empty. A null FileItems list
            // yields no files.
            List<ProjectFileDto> files = (project.FileItems ?? new List<ProjectFileDto>()).Where(u => u.Rects == null || u.Rects.Count == 0).ToList();
            if (files.Count == 0)
            {
                Program.ShowMessage("未发现漏标图像");
                // Returns true even when nothing is found.
                return true;
            }
            // 图像文件方式打开：只显示这些文件
            project.FileItems = files;
            Program.Url = new PanelDrawMarks(project, true, null);
            return true;
        }
    }
}
