/*
 * Shows the configured projects as clickable rows and opens the clicked one in the marking page.
 * Each row carries its ProjectDto in Tag. The click handler reads the project back, checks that
 * its folder still exists, and then navigates.
 */
using Language;
using System;
using System.IO;
using System.Windows.Forms;
using WelreTia.Config;
using WelreTia.Dto;
using WelreTia.Helper;

namespace WelreTia.UI
{
    /// <summary>
    /// 首页：列出系统项目列表，点击一个项目在标注页面打开
    /// </summary>
    public class PanelHome : UserControl
    {
        private ConstTexts textObj = new ConstTexts();

        private Panel panel_list;

        public PanelHome()
        {
            this.BackColor = StyleHelper.BackColorCenter;
            this.Size = new System.Drawing.Size(974, 580);
            BuildHelper.AddLabel(this, "项目列表", 40, 20, 300);
            this.panel_list = new Panel();
            this.panel_list.Location = new System.Drawing.Point(40, 70);
            this.panel_list.Size = new System.Drawing.Size(894, 480);
            // Anchored on all sides so the list grows with the page; AutoScroll adds a scrollbar
            // once the rows pass 480 px.
            this.panel_list.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panel_list.AutoScroll = true;
            this.Controls.Add(this.panel_list);
            LanguageHelper.ResetControlTexts(this);

            // 项目名称和路径不翻译，所以在翻译之后添加
            if (SystemConfig.ProjectList == null)
            {
                return;
            }
            int top = 0;
            foreach (ProjectDto project in SystemConfig.ProjectList)
            {
                Label row = BuildHelper.AddButton(this.panel_list, project.Name + "    " + project.FileFoldPath, 0, top, 870, StyleHelper.BackColorModule, Row_Click);
                row.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                row.Tag = project;
                // Rows stack with a 4 px gap: for a row height h, the row at zero-based position n
                // starts at n * (h + 4).
                top += row.Height + 4;
            }
        }

        private void Row_Click(object sender, EventArgs e)
        {
            // The constructor sets Tag on every row, so the cast finds the project for any row
            // click.
            ProjectDto project = (sender as Control).Tag as ProjectDto;
            // 文件夹已被删除时不再打开，否则保存项目配置会重新建出文件夹
            if (!Directory.Exists(project.FileFoldPath))
            {
                Program.ShowMessage(textObj.项目不存在);
                return;
            }
            // 同PanelMain打开已有项目：PanelDrawMarks将其设为当前项目
            Program.Url = new PanelDrawMarks(project);
        }
    }
}
