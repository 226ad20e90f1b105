/*
 * Shows one check box for the align-line switch in DrawMarkConfig. Save writes the box state back
 * and persists the config, and returns false after logging if anything throws.
 */
using NormalHelper;
using WelreTia.Config;
using WelreTia.UI;
using System;

namespace WelreTia.UIMenu
{
    /// <summary>
    /// 其他设置：鼠标在图像上移动时显示对齐线
    /// </summary>
    public class PanelSetAlignLine : PanelSetBase
    {
        private PanelCheckBox check_align_line;

        public PanelSetAlignLine()
        {
            check_align_line = AddCheck(textObj.对齐线设置, DrawMarkConfig.Instance.EnableAlignLine);
        }

        public bool Save()
        {
            try
            {
                // If SaveConfig throws, the in-memory value has already changed even though false
                // is returned.
                DrawMarkConfig.Instance.EnableAlignLine = check_align_line.Checked;
                DrawMarkConfig.Instance.SaveConfig();
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLine("PanelSetAlignLine.Save保存对齐线设置异常" + ex.Message);
                return false;
            }
        }
    }
}
