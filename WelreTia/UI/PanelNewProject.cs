/*
 * Collects a project name, an existing folder and a list of mark types, and checks them against
 * the configured project list and limits. It then creates the project, registers it as current and
 * opens the marking page. All the work happens in the execute handler; the other buttons only
 * browse for a folder or go back home.
 */
using Language;
using NormalHelper;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WelreTia.Config;
using WelreTia.Dto;
using WelreTia.Helper;

namespace WelreTia.UI
{
    /// <summary>
    /// 新建项目：项目名称、项目文件夹、标签类型（每行一个）
    /// </summary>
    public class PanelNewProject : UserControl
    {
        private ConstTexts textObj = new ConstTexts();

        private TextBox text_name;
        private TextBox text_fold;
        private TextBox text_marks;

        public PanelNewProject()
        {
            this.BackColor = StyleHelper.BackColorCenter;
            this.Size = new System.Drawing.Size(974, 580);
            BuildHelper.AddLabel(this, "项目名称", 70, 40, 130);
            this.text_name = BuildHelper.AddInput(this, "text_name", 210, 40, 560, 40);
            BuildHelper.AddButton(this, "选择文件夹", 70, 100, 130, StyleHelper.BackColorModule, Btn_select_Click);
            this.text_fold = BuildHelper.AddInput(this, "text_fold", 210, 100, 560, 40);
            BuildHelper.AddLabel(this, "标签类型", 70, 160, 130);
            this.text_marks = BuildHelper.AddInput(this, "text_marks", 210, 160, 560, 260);
            this.text_marks.ScrollBars = ScrollBars.Vertical;
            BuildHelper.AddLabel(this, "每行一个标签类型", 780, 160, 180);
            BuildHelper.AddButton(this, "执行", 210, 450, 108, StyleHelper.BtnSaveColor, Btn_excute_Click);
            BuildHelper.AddButton(this, "取消", 330, 450, 108, StyleHelper.BtnCancelColor, Btn_cancel_Click);
            LanguageHelper.ResetControlTexts(this);
        }

        private void Btn_select_Click(object sender, EventArgs e)
        {
            string fold = FoldHelper.SelectFold();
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
            // The name and folder are trimmed before they are checked and before they are stored.
            string name = text_name.Text.Trim();
            string fold = text_fold.Text.Trim();
            // A null project list counts as no projects for the duplicate checks.
            List<ProjectDto> projects = SystemConfig.ProjectList ?? new List<ProjectDto>();
            if (string.IsNullOrEmpty(name))
            {
                Program.ShowMessage(textObj.项目名称不能为空);
                return;
            }
            if (projects.Any(u => u.Name == name))
            {
                Program.ShowMessage(textObj.项目名称已存在);
                return;
            }
            // Paths are compared as exact trimmed strings.
            if (projects.Any(u => u.FileFoldPath == fold))
            {
                Program.ShowMessage(textObj.已存在相同路径的项目);
                return;
            }
            if (string.IsNullOrEmpty(fold) || !System.IO.Directory.Exists(fold))
            {
                Program.ShowMessage(textObj.未选中文件夹);
                return;
            }
            // Each line is trimmed and blank lines are dropped: "cat", "", " dog " gives [cat,
            // dog]. Repeated names stay as separate entries.
            List<string> lines = text_marks.Lines.Select(u => u.Trim()).Where(u => u != "").ToList();
            if (lines.Count == 0)
            {
                Program.ShowMessage(textObj.标签类型不能为空);
                return;
            }
            // 启用不限制标签数量时，超出系统标签的类型没有快捷键（见ProjectDto.ResetMarkTypes）
            if (!SystemConfig.EnableMarkTypeCountNoLimit && lines.Count > DefaultConfig.DefaultProjectMarkItems.Count)
            {
                Program.ShowMessage(textObj.标签类型超过系统设定);
                return;
            }

            // The project is built from the folder before the name is set. ResetMarkTypes receives
            // the same line list used for the count checks.
            ProjectDto project = new ProjectDto(fold);
            project.Name = name;
            // 保存项目配置；文件夹内已有标注而标签类型不够时，ResetMarkTypes已提示且未保存
            project.ResetMarkTypes(lines);
            // A rectangle's MarkId indexes the type list, so with two types any MarkId of 2 or
            // more cannot be mapped. In that case the page stays open, and the project is neither
            // added nor made current.
            if (project.FileItems != null && project.FileItems.Any(u => u.Rects.Any(r => r.MarkId >= lines.Count)))
            {
                return;
            }

            // 同PanelMain打开新文件夹：加入项目列表，设为当前项目并打开
            SystemConfig.AddProject(project);
            // The new folder becomes the current project only after it has been added to the list.
            SystemConfig.CurrentProjectFoldPath = fold;
            Program.Url = new PanelDrawMarks(project);
        }
    }
}
