/*
 * Builds a condition search for the current project. Load creates one search row per mark type.
 * The UserVal property turns the ticked rows and the and/or toggle into a MarkSearchDto. Any row
 * or toggle change rebuilds the summary label from it. Search hands that DTO to a new
 * PanelDrawMarks set in Program.Url and closes the host form. Export loads all project files,
 * filters them with excute_search and sets up a progress action that moves each remaining file to
 * a chosen folder. MarkSearchDto and MarkSearchRowDto carry the conditions, and CompareTypeText
 * turns each comparison into a symbol.
 */
using FormHelper.Panels;
using NormalHelper;
using WelreTia.Config;
using WelreTia.Dto;
using WelreTia.PanelBase;
using WelreTia.UI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace WelreTia.UIMenu
{
    /// <summary>  
    /// 特殊查询界面
    /// </summary>  
    public partial class PanelSpecialSearch : UserControl
    {
        public PanelSpecialSearch()
        {
            InitializeComponent();

            dom_link_type.Click += dom_link_type_click;


            btn_cancel.Click += dom_close_click;
            btn_excute.Click += dom_search_click;
            dom_export.Click += dom_export_clickAsync;


            this.Load += PanelSpecialSearch_Load;
        }
        private void PanelSpecialSearch_Load(object sender, EventArgs e)
        {
            try
            {
                // The project is rebuilt from the configured folder path each time, not shared
                // with the other handlers.
                ProjectDto project = new ProjectDto(SystemConfig.CurrentProjectFoldPath);
                if (project == null)
                {
                    return;
                }

                var marks = project.MarkTypes;
                if (marks == null || marks.Count == 0)
                {
                    return;
                }

                List<Control> items = new List<Control>();
                foreach (var item in marks)
                {
                    PanelBaseSearchRow row = new PanelBaseSearchRow();
                    // Keeping the mark item on the row lets UserVal later read its Id and Name
                    // without searching for it again.
                    row.UserBindVal = item;
                    row.UserTitle = item.Name;
                    row.UserValChange= dom_change;

                    items.Add(row);
                }

                // Only PanelBaseSearchRow controls are put in the dock, which UserVal relies on
                // when it casts each item back.
                dom_dock.UserDataSource = items;
            }
            catch (Exception ex)
            {
                // Any failure while building rows is only logged, and the panel stays up with
                // however many rows it reached.
                LogHelper.WriteLine("PanelSpecialSearch.Load" + ex.Message);
            }
        }
        /// <summary>
        /// 导出
        /// </summary>
        private async void dom_export_clickAsync(object sender, EventArgs e)
        {


            #region 选择导出目录

            string foldPath = FoldHelper.SelectFold();
            if (string.IsNullOrEmpty(foldPath))
                return;

            if (!System.IO.Directory.Exists(foldPath))
            {
                return;
            }

            #endregion

            // No conditions ticked gives an empty Items list, and the export stops here without a
            // message.
            MarkSearchDto param = this.UserVal;
            if (param == null || param.Items == null || param.Items.Count == 0)
            {
                return;
            }

            #region 查找所有文件

            ProjectDto project = new ProjectDto(SystemConfig.CurrentProjectFoldPath);
            // Both branches fill project.FileItems; the flag only picks the async or blocking
            // loader.
            if (SystemConfig.EnableSpeedMode)
            {
                await project.FindAllFilesAsync();
            }
            else
            {
                project.FindAllFiles();
            }

            #endregion

            #region 过滤

            // Filtering replaces project.FileItems in place, so the count check below sees the
            // filtered list.
            excute_search(project, param);

            if (project.FileItems == null || project.FileItems.Count == 0)
            {
                Program.ShowMessage("过滤后的文件数为0");

                return;
            }
            #endregion

            FormProgress dialog = new FormProgress();
            dialog.Max = project.FileItems.Count;
            dialog.Text = "正在导出...";
            dialog.ExcuteShowInvoke = () =>
            {
                // Each file is moved into the chosen folder, and dialog.Val counts up to
                // dialog.Max, so the last step sets it to FileItems.Count.
                for (int i = 0; i < project.FileItems.Count; i++)
                {
                    var item = project.FileItems[i];
                    item.ExcuteMove(foldPath);

                    dialog.Val = i + 1;
                }
            };
        }

        /// <summary>
        /// Keeps only the project files whose mark counts satisfy the conditions and writes that
        /// list back to project.FileItems. An empty file list or an empty condition list returns
        /// early and leaves FileItems unchanged.
        /// </summary>
        private void excute_search(ProjectDto project, MarkSearchDto param)
        {
            if (project.FileItems == null || project.FileItems.Count == 0)
            {
                return;
            }

            if (param == null || param.Items == null || param.Items.Count == 0)
            {
                return;
            }

            var items = new List<ProjectFileDto>();

            foreach (var item in project.FileItems)
            {
                // A file with no rects is dropped even if every condition would hold at count 0,
                // such as "= 0" or "< 2".
                if (item.Rects == null || item.Rects.Count == 0)
                {
                    continue;
                }

                if (param.IsAnd == false)
                {
                    foreach (var filter in param.Items)
                    {
                        // Example: a file with rects marked 5, 5, 7 and the condition "mark 5 > 1"
                        // gives count 2, and 2 > 1 matches.
                        int count = item.Rects.Where(u => u.MarkId == filter.MarkId).Count();
                        bool matches = false;

                        // A compare type outside the three cases leaves matches false, so that
                        // row never matches.
                        switch (filter.CompareType)
                        {
                            case EnumCompareType.DaYu:
                                matches = (count > filter.Val);
                                break;
                            case EnumCompareType.XiaoYu:
                                matches = (count < filter.Val);
                                break;
                            case EnumCompareType.DengYu:
                                matches = (count == filter.Val);
                                break;
                        }

                        if (matches)
                        {
                            items.Add(item);
                            // The break adds a file at most once, at its first matching condition,
                            // however many conditions it meets.
                            break;
                        }
                    }
                }
                else
                {
                    // In and mode the check starts true and each condition can only clear it; a
                    // compare type outside the three cases leaves it unchanged and so does not
                    // block the file.
                    bool matches = true;

                    foreach (var filter in param.Items)
                    {
                        var count = item.Rects.Where(u => u.MarkId == filter.MarkId).Count();
                        switch (filter.CompareType)
                        {
                            case EnumCompareType.DaYu:
                                matches &= (count > filter.Val);
                                break;
                            case EnumCompareType.XiaoYu:
                                matches &= (count < filter.Val);
                                break;
                            case EnumCompareType.DengYu:
                                matches &= (count == filter.Val);
                                break;
                        }

                        // Stops at the first failing condition, since &= can never bring it back
                        // to true.
                        if (!matches)
                            break;
                    }

                    // 增加
                    if (matches)
                        items.Add(item);
                }
            }

            // The filtered list replaces FileItems outright, so an input with no match leaves
            // FileItems empty rather than null.
            project.FileItems = items;
        }

        /// <summary>
        /// 去查询
        /// </summary>
        private void dom_search_click(object sender, EventArgs e)
        {
            ProjectDto project = new ProjectDto(SystemConfig.CurrentProjectFoldPath);
            // param can be null when the dock has no rows; it is passed on unchanged.
            MarkSearchDto param = this.UserVal;
            Program.Url = new PanelDrawMarks(project, false, param);

            // Expects this panel to sit two parent levels below a Form; the same lookup is used by
            // the close handler.
            Form childForm = this.Parent.Parent as Form;  
            childForm.Close();
            childForm.Dispose();
        }
        /// <summary>  
        /// 关闭
        /// </summary>  
        private void dom_close_click(object sender, EventArgs e)
        {  
            Form childForm = this.Parent.Parent as Form; 
            childForm.Close();
            childForm.Dispose();
        }
        /// <summary>  
        /// 条件关系 且/或 发生变化
        /// </summary>  
        private void dom_link_type_click(object sender, EventArgs e)
        {
            reload_result();
        }
        /// <summary>  
        /// 查询条件发生变化 
        /// </summary>  
        private void dom_change(PanelBaseSearchRow row)
        {
            reload_result();
        }
        /// <summary>
        /// 汇总
        /// </summary>
        private void reload_result()
        {
            // Example: ticked rows A ">" 3 and B "=" 0 in and mode give "汇总： ( A > 3 ) 并且 ( B = 0
            // ) ".
            MarkSearchDto param = this.UserVal;

            string text = "汇总：";

            if (param == null || param.Items == null || param.Items.Count == 0)
            {
                this.dom_result.Text = text;
                return;
            }

            string linkType = param.LinkType;
             
            int count = param.Items.Count;
            // The join word is added after every condition except the last, which is appended on
            // its own below.
            for (int i = 0; i < count - 1; i++)
            {
                MarkSearchRowDto row = param.Items[i];
                text += " ( " + row.MarkName + " " + row.CompareTypeText + " " + row.Val + " ) " + linkType;
            }

            var lastRow = param.Items[count - 1];
            text += " ( " + lastRow.MarkName + " " + lastRow.CompareTypeText + " " + lastRow.Val + " ) ";

            this.dom_result.Text = text;
        }
        public MarkSearchDto UserVal
        {
            get
            {
                var controls = dom_dock.UserDataSource;
                // Null means the dock has no rows at all; rows with none ticked instead give a DTO
                // with an empty Items list.
                if (controls == null || controls.Count == 0)
                {
                    return null;
                }

                List<MarkSearchRowDto> items = new List<MarkSearchRowDto>();
                foreach (var item in controls)
                {
                    //判断是否是选中的查询参数

                    PanelBaseSearchRow row = item as PanelBaseSearchRow;
                    // Only ticked rows become conditions; the rest are skipped whatever their
                    // comparison or number.
                    if (!row.UserSelected)
                        continue;

                    ProjectMarkItemDto mark = row.UserBindVal as ProjectMarkItemDto;

                    MarkSearchRowDto dto = new MarkSearchRowDto()
                    {
                        CompareType = row.UserCompareType,
                        MarkId = mark.Id,
                        Val = row.UserVal,
                        MarkName = mark.Name
                    };

                    items.Add(dto);
                }

                MarkSearchDto param = new MarkSearchDto();
                param.Items = items;
                // A ticked link checkbox means and mode; unticked means or mode, which
                // MarkSearchDto.LinkType turns into its join text.
                param.IsAnd = dom_link_type.Selected;

                return param;

            }
        }
    }

    /// <summary>
    /// 查询参数
    /// </summary>
    public class MarkSearchDto
    {
        /// <summary>
        /// 参数数组
        /// </summary>
        public List<MarkSearchRowDto> Items { get; set; }
        /// <summary>
        /// isAnd 且? 
        /// </summary>
        public bool IsAnd { get; set; }

        /// <summary>
        /// 所有条件 和 或 文本 
        /// </summary>
        public string LinkType => IsAnd ? "并且" : "或者";
    }
    /// <summary>
    /// 查询参数
    /// </summary>
    public class MarkSearchRowDto
    {
        /// <summary>
        /// 病害类型编号
        /// </summary>
        public int MarkId { get; set; }
        /// <summary>
        /// 病害名称
        /// </summary>
        public string MarkName { get; set; }
        /// <summary>
        /// 比较符
        /// </summary>
        public EnumCompareType CompareType { get; set; }
        /// <summary>
        /// 比较数值
        /// </summary>
        public int Val { get; set; }

        /// <summary>
        /// 比较文本
        /// </summary>
        public string CompareTypeText
        {

            get
            {
                // A compare type outside the three cases gives an empty symbol, so the summary
                // shows no operator for it.
                string text = "";
                switch (CompareType)
                {
                    case EnumCompareType.DaYu:
                        text = ">";
                        break;
                    case EnumCompareType.XiaoYu:
                        text = "<";
                        break;
                    case EnumCompareType.DengYu:
                        text = "=";
                        break;
                }

                return text;
            }
        }
    }
}
