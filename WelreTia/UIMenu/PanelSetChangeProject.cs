/*
 * Edits the project given through DataSource together with two global system flags. Save validates
 * the project folder and the new name, writes the name to the project's own config, and puts the
 * same instance into the system project list. It then stores both flags in the system config. If
 * the type-count setting changed, the marking page is rebuilt for the project so the new setting
 * takes effect.
 */
using NormalHelper;
using WelreTia.Config;
using WelreTia.Dto;
using WelreTia.UI;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace WelreTia.UIMenu
{
    /// <summary>
    /// 项目文件夹配置（工具栏“系统设置”）：项目名称，删除的图像是否移到项目文件夹的回收站，标签类型数量是否不限制
    /// </summary>
    public class PanelSetChangeProject : PanelSetBase
    {
        private ProjectDto _projectInfo;
        private TextBox text_name;
        private PanelCheckBox check_cycle_bin;
        private PanelCheckBox check_mark_no_limit;

        public PanelSetChangeProject()
        {
            text_name = AddInput("项目名称", "");
            check_cycle_bin = AddCheck("启用回收站（删除的图像移到回收站）", SystemConfig.EnableCycleBin);
            check_mark_no_limit = AddCheck("标签类型数量不限制", SystemConfig.EnableMarkTypeCountNoLimit);
        }

        /// <summary>
        /// 编辑的就是传入的实例（工具栏持有的项目）
        /// </summary>
        public ProjectDto DataSource
        {
            get
            {
                return _projectInfo;
            }
            set
            {
                _projectInfo = value;
                // A null project shows an empty name; Save then rejects it.
                text_name.Text = value == null ? "" : value.Name;
            }
        }

        public bool Save()
        {
            try
            {
                // Checked first so the duplicate test below can use the project's folder path.
                if (_projectInfo == null || !Directory.Exists(_projectInfo.FileFoldPath))
                {
                    Program.ShowMessage(textObj.项目不存在);
                    return false;
                }
                var name = text_name.Text.Trim();
                if (string.IsNullOrEmpty(name))
                {
                    Program.ShowMessage(textObj.项目名称不能为空);
                    return false;
                }
                // Names are compared only against projects in other folders, so saving a project
                // under its current name passes. A null list skips the check.
                if (SystemConfig.ProjectList != null && SystemConfig.ProjectList.Any(u => u.Name == name && u.FileFoldPath != _projectInfo.FileFoldPath))
                {
                    Program.ShowMessage(textObj.项目名称已存在);
                    return false;
                }
                _projectInfo.Name = name;
                // The project config is written before the system config, so if a later step
                // throws, the new name is already saved.
                _projectInfo.SaveConfig();
                // 项目列表中换成这个实例，首页显示新名称
                SystemConfig.AddProject(_projectInfo);
                SystemConfig.EnableCycleBin = check_cycle_bin.Checked;
                // 标记界面按此设置创建（PanelPicture的标签列表），改变后重新打开
                bool reopen = SystemConfig.EnableMarkTypeCountNoLimit != check_mark_no_limit.Checked;
                SystemConfig.EnableMarkTypeCountNoLimit = check_mark_no_limit.Checked;
                SystemConfig.SaveConfig();
                if (reopen)
                {
                    Program.Url = new PanelDrawMarks(_projectInfo);
                }
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLine("PanelSetChangeProject.Save保存项目设置异常" + ex.Message);
                return false;
            }
        }
    }
}
