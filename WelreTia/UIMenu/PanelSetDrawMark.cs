/*
 * Shows and edits the minimum box size and the two label colors of the project passed through
 * DataSource. The setter copies the project's values into the inputs. Save validates all inputs
 * first, then writes every value to the same instance, saves the project config and puts the
 * instance into the system project list. Nothing is assigned until every check has passed, so a
 * rejected save leaves the project unchanged.
 */
using NormalHelper;
using WelreTia.Config;
using WelreTia.Dto;
using WelreTia.UITemp;
using System;
using System.Windows.Forms;

namespace WelreTia.UIMenu
{
    /// <summary>
    /// 绘制标签设置：当前项目的标签框最小宽、高、面积，标签框颜色和文字颜色，保存到项目自己的配置文件
    /// </summary>
    public class PanelSetDrawMark : PanelSetBase
    {
        private ProjectDto _projectInfo;
        private TextBox text_min_width;
        private TextBox text_min_height;
        private TextBox text_min_area;
        private PanelColorSelect color_mark;
        private PanelColorSelect color_mark_text;

        public PanelSetDrawMark()
        {
            text_min_width = AddInput("标签框最小宽度", "");
            text_min_height = AddInput("标签框最小高度", "");
            text_min_area = AddInput("标签框最小面积", "");
            color_mark = AddColor("标签框颜色");
            color_mark_text = AddColor("文字颜色");
        }

        public ProjectDto DataSource
        {
            get
            {
                return _projectInfo;
            }
            set
            {
                _projectInfo = value;
                if (value == null)
                {
                    // A null project leaves the inputs showing whatever they held before.
                    return;
                }
                text_min_width.Text = value.MarkMinWidth.ToString();
                text_min_height.Text = value.MarkMinHeight.ToString();
                text_min_area.Text = value.MarkMinArea.ToString();
                SetColor(color_mark, value.MarkColor);
                SetColor(color_mark_text, value.MarkTextColor);
            }
        }

        public bool Save()
        {
            try
            {
                if (_projectInfo == null)
                {
                    Program.ShowMessage(textObj.项目不存在);
                    return false;
                }
                int width, height, area;
                // Minimum 0 allows zero limits. The checks short-circuit, so only the first
                // invalid box shows a prompt; "-1" in the width box stops before height is read.
                if (!ReadNumber(text_min_width, 0, out width) || !ReadNumber(text_min_height, 0, out height) || !ReadNumber(text_min_area, 0, out area))
                {
                    return false;
                }
                var markColor = color_mark.UserSelectColor;
                var markTextColor = color_mark_text.UserSelectColor;
                // An empty color in either selector blocks the whole save, including the numbers.
                if (markColor.IsEmpty || markTextColor.IsEmpty)
                {
                    Program.ShowMessage(textObj.请设置一个标签颜色);
                    return false;
                }
                _projectInfo.MarkMinWidth = width;
                _projectInfo.MarkMinHeight = height;
                _projectInfo.MarkMinArea = area;
                _projectInfo.MarkColor = markColor;
                _projectInfo.MarkTextColor = markTextColor;
                _projectInfo.SaveConfig();
                // 项目列表中换成这个实例，绘制时按新设置
                SystemConfig.AddProject(_projectInfo);
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLine("PanelSetDrawMark.Save保存绘制标签设置异常" + ex.Message);
                return false;
            }
        }
    }
}
