/*
 * Holds one-off batch edits to a project's annotation rectangles, each started by clicking a label
 * styled as a button. The constructor loads the project at the configured current path and lists
 * its files. If no path is set, Project stays null and every handler returns at once. Each handler
 * also returns when the project has no files or no mark types. The handlers find mark types by
 * their exact display name, then filter, remap or delete per file.
 */
using WelreTia.Dto;
using System;
using System.Linq;
using System.Windows.Forms;

namespace WelreTia.UITemp
{
    public partial class Panel1216 : UserControl
    {
        public Panel1216()
        {
            InitializeComponent();
            if (string.IsNullOrEmpty(WelreTia.Config.SystemConfig.CurrentProjectFoldPath)) return; //还没有当前项目（没有语言文件时，语言初始化也会创建本界面）
            this.Project = new ProjectDto(WelreTia.Config.SystemConfig.CurrentProjectFoldPath);
            // The handlers below rely on FileItems after this call, and they return when it is
            // null or empty.
            this.Project.FindAllFiles();
        }

        /// <summary>
        /// The constructor sets this only when a project path is configured, so handlers must check
        /// it for null first.
        /// </summary>
        public ProjectDto Project { get; set; }

        private void btn_clear_Click(object sender, EventArgs e)
        {
            if (Project == null || Project.FileItems == null || Project.FileItems.Count == 0) return;
            if (this.Project.MarkTypes == null || this.Project.MarkTypes.Count == 0)
            {
                return;//没有标注框类型
            }
            string markName = "残缺黄";
            // Takes the Id of the first type with this exact name and compares it with each rect's
            // MarkId.
            int markId = Project.MarkTypes.Where(u => u.Name == markName).Select(u => u.Id).FirstOrDefault();
            
            for (int j = 0; j < Project.FileItems.Count; j++)
            {
                ProjectFileDto item = Project.FileItems[j];
                if (item.Rects == null || item.Rects.Count == 0)
                {
                    continue;
                }
                // Rebuilds the list without rects of that type. Files with no such rects are still
                // saved.
                item.Rects = item.Rects.Where(u => u.MarkId != markId).ToList();
                item.SaveRectsData();
            }
        }


        private void btn_move_Click(object sender, EventArgs e)
        {
            if (Project == null || Project.FileItems == null || Project.FileItems.Count == 0) return;
            if (this.Project.MarkTypes == null || this.Project.MarkTypes.Count == 0)
            {
                return;//没有标注框类型
            }
            string markName = "残缺黄";
            // The first type with this exact name is passed to RemoveMarkItem as is, or null if no
            // type has that name.
            var mark = Project.MarkTypes.Where(u => u.Name == markName).FirstOrDefault();
            Project.RemoveMarkItem(mark);
        }

        private void btn_mark_50_Click(object sender, EventArgs e)
        {
            if (Project == null || Project.FileItems == null || Project.FileItems.Count == 0) return;
            if (this.Project.MarkTypes == null || this.Project.MarkTypes.Count == 0)
            {
                return;//没有标注框类型
            }

            for (int j = 0; j < Project.FileItems.Count; j++)
            {
                ProjectFileDto item = Project.FileItems[j];
                if (item.Rects == null || item.Rects.Count==0)
                {
                    continue;
                }
                // The test is strictly more than 50, so a file with exactly 50 rects is kept.
                // Files without rects were skipped above.
                if (item.Rects.Count > 50)
                {
                    Project.DeletePicture(item);
                }
            }
        }

        private void btn_mark_xz_Click(object sender, EventArgs e)
        {
            if (Project == null || Project.FileItems == null || Project.FileItems.Count == 0) return;
            if (this.Project.MarkTypes == null || this.Project.MarkTypes.Count == 0)
            {
                return;//没有标注框类型
            }
            // Both ids come from display names. For example, with label7Id 7 and smallSeedId 12,
            // every rect marked 7 becomes 12.
            int label7Id = Project.MarkTypes.Where(u => u.Name == "标签7").Select(u => u.Id).FirstOrDefault();
            int smallSeedId = Project.MarkTypes.Where(u => u.Name == "小籽").Select(u => u.Id).FirstOrDefault();
            for (int j = 0; j < Project.FileItems.Count; j++)
            {
                ProjectFileDto item = Project.FileItems[j];
                if (item.Rects == null || item.Rects.Count == 0)
                {
                    continue;
                }
                // Rects are changed in place, so the list is not rebuilt. SaveRectsData then
                // writes every file that has rects, whether or not any changed.
                foreach (var r in item.Rects)
                {
                    if (r.MarkId == label7Id)
                    {
                        r.MarkId = smallSeedId;
                    }
                }
                item.SaveRectsData();
            }
        }
    }
}
