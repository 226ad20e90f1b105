/*
 * Edits two zoom switches and the integer zoom factor in DrawMarkConfig. Save validates the factor
 * first, and only then writes all three values and persists the config.
 */
using NormalHelper;
using WelreTia.Config;
using WelreTia.UI;
using System;
using System.Windows.Forms;

namespace WelreTia.UIMenu
{
    /// <summary>
    /// 图像缩放：滚轮缩放、鼠标移动时放大显示，以及放大倍数
    /// </summary>
    public class PanelSetImageScale : PanelSetBase
    {
        private PanelCheckBox check_wheel_scale;
        private PanelCheckBox check_move_scale;
        private TextBox text_scale;

        public PanelSetImageScale()
        {
            check_wheel_scale = AddCheck("启用鼠标滚轮缩放（按住Ctrl）", DrawMarkConfig.Instance.EnableMouseWheelScale);
            check_move_scale = AddCheck("启用鼠标移动时局部放大", DrawMarkConfig.Instance.EnableMouseMoveScale);
            text_scale = AddInput("放大倍数", DrawMarkConfig.Instance.ImageScale.ToString());
        }

        /// <summary>
        /// 读取配置时不大于0的倍数视为未设置，所以这里不保存这样的值
        /// </summary>
        public bool Save()
        {
            try
            {
                int scale;
                // Only whole numbers of at least 1 pass: "2" is accepted, while "1.5" and "0" show
                // the prompt and leave all three settings unchanged.
                if (!ReadNumber(text_scale, 1, out scale))
                {
                    return false;
                }
                DrawMarkConfig.Instance.EnableMouseWheelScale = check_wheel_scale.Checked;
                DrawMarkConfig.Instance.EnableMouseMoveScale = check_move_scale.Checked;
                DrawMarkConfig.Instance.ImageScale = scale;
                DrawMarkConfig.Instance.SaveConfig();
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLine("PanelSetImageScale.Save保存图像缩放设置异常" + ex.Message);
                return false;
            }
        }
    }
}
