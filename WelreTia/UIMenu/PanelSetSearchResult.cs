/*
 * Provides a query panel over the currently open project and three actions on its results. The
 * constructor builds one search row per mark type and an AND/OR switch, plus a target-folder
 * picker for move and export. FindResult reads the project fresh from disk, keeps the files whose
 * box counts meet the selected rows, and returns that project. The subclasses pass its FileItems
 * to ExcuteFiles with a per-file action and, when files left the project, rebuild the marking page
 * with ReloadProject.
 */
using FormHelper.Panels;
using NormalHelper;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WelreTia.Config;
using WelreTia.Dto;
using WelreTia.Helper;
using WelreTia.PanelBase;
using WelreTia.UI;

namespace WelreTia.UIMenu
{
    /// <summary>
    /// 查询结果操作的共用部分：当前项目每个标签类型一个查询行（同PanelSpecialSearch），可选目标文件夹
    /// </summary>
    public abstract class PanelSetSearchResult : UserControl
    {
        protected ConstTexts textObj = new ConstTexts();

        /// <summary>
        /// Holds the search rows; FindResult walks its Controls to read the selected conditions.
        /// </summary>
        private PanelFloatDockChaos dom_dock;
        private PanelCheckBoxLeft dom_link_type;
        /// <summary>
        /// Stays null when the panel is built without a folder picker, so SelectedFold is only for
        /// subclasses that pass true.
        /// </summary>
        private TextBox text_fold;

        protected PanelSetSearchResult(bool selectFold)
        {
            this.BackColor = System.Drawing.Color.FromArgb(69, 75, 81);
            // The panel is 60 px taller when the folder row at y 345 is needed.
            this.Size = new System.Drawing.Size(760, selectFold ? 400 : 340);
            dom_dock = new PanelFloatDockChaos();
            dom_dock.BackColor = System.Drawing.Color.FromArgb(51, 56, 62);
            dom_dock.Size = new System.Drawing.Size(760, 280);
            dom_dock.UserMarginBottom = 20;
            dom_dock.UserMarginRight = 20;
            dom_dock.UserPadding = new Padding(20, 12, 0, 0);
            this.Controls.Add(dom_dock);
            dom_link_type = new PanelCheckBoxLeft();
            dom_link_type.LabelText = "条件关系为且";
            dom_link_type.Location = new System.Drawing.Point(0, 290);
            dom_link_type.Size = new System.Drawing.Size(164, 40);
            this.Controls.Add(dom_link_type);
            if (selectFold)
            {
                BuildHelper.AddButton(this, "选择文件夹", 10, 345, 130, StyleHelper.BackColorModule, Btn_select_Click);
                text_fold = BuildHelper.AddInput(this, "text_fold", 150, 345, 590, 40);
            }
            Language.LanguageHelper.ResetControlTexts(this);

            // 没有打开项目时没有查询行；标签名称不翻译，所以在翻译之后添加
            try
            {
                if (string.IsNullOrEmpty(SystemConfig.CurrentProjectFoldPath) || !Directory.Exists(SystemConfig.CurrentProjectFoldPath))
                {
                    // Without an open project the dock stays empty, and the panel is still shown.
                    return;
                }
                ProjectDto project = new ProjectDto(SystemConfig.CurrentProjectFoldPath);
                List<Control> items = new List<Control>();
                foreach (var item in project.MarkTypes ?? new List<ProjectMarkItemDto>())
                {
                    PanelBaseSearchRow row = new PanelBaseSearchRow();
                    // The mark type itself is bound, so FindResult can take its Id later.
                    row.UserBindVal = item;
                    row.UserTitle = item.Name;
                    items.Add(row);
                }
                dom_dock.UserDataSource = items;
            }
            catch (Exception ex)
            {
                // The data source is set only after the loop, so a failure while reading mark
                // types leaves the dock without any rows.
                LogHelper.WriteLine("PanelSetSearchResult加载查询条件异常" + ex.Message);
            }
        }

        private void Btn_select_Click(object sender, EventArgs e)
        {
            string fold = FoldHelper.SelectFold();
            if (!string.IsNullOrEmpty(fold))
            {
                text_fold.Text = fold;
            }
        }

        /// <summary>
        /// 选择的目标文件夹，不存在时提示并返回null
        /// </summary>
        protected string SelectedFold()
        {
            if (string.IsNullOrEmpty(text_fold.Text))
            {
                Program.ShowMessage(textObj.文件路径不能为空);
                return null;
            }
            if (!Directory.Exists(text_fold.Text))
            {
                Program.ShowMessage(textObj.文件路径不存在);
                return null;
            }
            return text_fold.Text;
        }

        /// <summary>
        /// 当前项目中符合选中条件的文件（FileItems）；无项目、无条件或无结果时提示并返回null。
        /// 没有标签框的文件不在结果中，同PanelSpecialSearch
        /// </summary>
        protected ProjectDto FindResult()
        {
            if (string.IsNullOrEmpty(SystemConfig.CurrentProjectFoldPath) || !Directory.Exists(SystemConfig.CurrentProjectFoldPath))
            {
                Program.ShowMessage(textObj.请先打开一个项目);
                return null;
            }
            List<MarkSearchRowDto> rows = new List<MarkSearchRowDto>();
            // Each control in the dock is cast to PanelBaseSearchRow; only the rows the user
            // ticked become conditions.
            foreach (PanelBaseSearchRow row in dom_dock.Controls)
            {
                if (row.UserSelected)
                {
                    rows.Add(new MarkSearchRowDto() { MarkId = (row.UserBindVal as ProjectMarkItemDto).Id, CompareType = row.UserCompareType, Val = row.UserVal });
                }
            }
            if (rows.Count == 0)
            {
                Program.ShowMessage("未选择查询条件");
                return null;
            }
            // Checked means every condition must hold; unchecked means any one is enough.
            bool isAnd = dom_link_type.Selected;
            ProjectDto project = new ProjectDto(SystemConfig.CurrentProjectFoldPath);
            project.FindAllFiles();
            // FileItems is replaced by the filtered list, so callers only see matches. Files
            // without boxes are dropped before any condition runs, so a condition of "equal to 0"
            // only matches files that hold boxes of other types.
            project.FileItems = (project.FileItems ?? new List<ProjectFileDto>())
                .Where(f => f.Rects != null && f.Rects.Count > 0 && (isAnd ? rows.All(r => Match(f, r)) : rows.Any(r => Match(f, r))))
                .ToList();
            if (project.FileItems.Count == 0)
            {
                Program.ShowMessage("过滤后的文件数为0");
                return null;
            }
            return project;
        }

        private static bool Match(ProjectFileDto file, MarkSearchRowDto row)
        {
            // Counts this file's boxes of the row's mark type. For example, 3 boxes with Val 2
            // match DaYu, fail XiaoYu and fail the equality case.
            int count = file.Rects.Count(u => u.MarkId == row.MarkId);
            switch (row.CompareType)
            {
                case EnumCompareType.DaYu:
                    return count > row.Val;
                case EnumCompareType.XiaoYu:
                    return count < row.Val;
                // Any compare type other than the two above is treated as equality.
                default:
                    return count == row.Val;
            }
        }

        /// <summary>
        /// 在进度窗口中逐个处理文件
        /// </summary>
        protected void ExcuteFiles(string text, List<ProjectFileDto> files, Action<ProjectFileDto> action)
        {
            FormProgress progress = new FormProgress();
            progress.Text = text;
            progress.Max = files.Count;
            // The work runs inside the delegate given to the progress window. Val rises by one per
            // file, so after the last file it equals Max.
            progress.ExcuteShowInvoke = () =>
            {
                for (int i = 0; i < files.Count; i++)
                {
                    action(files[i]);
                    progress.Val = i + 1;
                }
            };
        }

        /// <summary>
        /// 文件变动后重新读取项目并显示
        /// </summary>
        protected void ReloadProject(ProjectDto project)
        {
            // Builds a new ProjectDto from the folder instead of reusing the filtered one, so the
            // page shows the whole project as it now is on disk.
            Program.Url = new PanelDrawMarks(new ProjectDto(project.FileFoldPath));
        }
    }

    /// <summary>
    /// 移动标签文件：查询结果的图像和标注文件移动到选择的文件夹
    /// </summary>
    public class PanelSetSearchResultMove : PanelSetSearchResult
    {
        public PanelSetSearchResultMove() : base(true)
        {
        }

        public bool Excute()
        {
            // The folder is checked before the query, so a missing folder is reported without
            // searching.
            string fold = SelectedFold();
            if (fold == null)
            {
                return false;
            }
            ProjectDto project = FindResult();
            if (project == null)
            {
                return false;
            }
            ExcuteFiles("正在移动文件" + project.FileItems.Count + "个", project.FileItems, u => u.ExcuteMove(fold));
            ReloadProject(project);
            return true;
        }
    }

    /// <summary>
    /// 删除查询结果：确认后删除（按回收站设置）
    /// </summary>
    public class PanelSetSearchResultDelete : PanelSetSearchResult
    {
        public PanelSetSearchResultDelete() : base(false)
        {
        }

        public bool Excute()
        {
            ProjectDto project = FindResult();
            if (project == null)
            {
                return false;
            }
            List<ProjectFileDto> files = project.FileItems;
            bool deleted = false;
            // deleted is set only inside the confirmation callback, so it is true after this call
            // only if that callback has already run.
            Program.ShowMessage("即将删除" + files.Count + "个文件，请确认！", () =>
            {
                ExcuteFiles("正在删除文件" + files.Count + "个", files, u => project.DeletePicture(u));
                deleted = true;
                return true;
            });
            if (deleted)
            {
                ReloadProject(project);
            }
            return deleted;
        }
    }

    /// <summary>
    /// 文件导出：查询结果的图像和标注文件复制到选择的文件夹
    /// </summary>
    public class PanelSetSearchResultExport : PanelSetSearchResult
    {
        public PanelSetSearchResultExport() : base(true)
        {
        }

        public bool Export()
        {
            string fold = SelectedFold();
            if (fold == null)
            {
                return false;
            }
            ProjectDto project = FindResult();
            if (project == null)
            {
                return false;
            }
            // No reload follows, because copying leaves the project's files in place.
            ExcuteFiles("正在导出...", project.FileItems, u => u.ExcuteCopy(fold));
            return true;
        }
    }
}
