/*
 * Edits the slow-mouse switch and its move count in SystemConfig. Save validates the count first,
 * then writes both values and persists the config.
 */
using NormalHelper;
using WelreTia.Config;
using WelreTia.UI;
using System;
using System.Windows.Forms;

namespace WelreTia.UIMenu
{
    /// <summary>
    /// 降低鼠标刷新率：每移动SlowMouseCount次才处理一次
    /// </summary>
    public class PanelSetMouseHZ : PanelSetBase
    {
        private PanelCheckBox check_slow_mouse;
        private TextBox text_count;

        public PanelSetMouseHZ()
        {
            check_slow_mouse = AddCheck("启用降低鼠标刷新率", SystemConfig.EnablSlowMouse);
            text_count = AddInput("每移动多少次刷新一次", SystemConfig.SlowMouseCount.ToString());
        }

        /// <summary>
        /// 次数小于1时鼠标移动永远不会被处理，所以不保存
        /// </summary>
        public bool Save()
        {
            try
            {
                int count;
                // Minimum 1: "3" is stored, while "0" or "-2" shows the prompt and leaves the
                // switch unchanged too.
                if (!ReadNumber(text_count, 1, out count))
                {
                    return false;
                }
                SystemConfig.EnablSlowMouse = check_slow_mouse.Checked;
                SystemConfig.SlowMouseCount = count;
                SystemConfig.SaveConfig();
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLine("PanelSetMouseHZ.Save保存鼠标刷新率异常" + ex.Message);
                return false;
            }
        }
    }
}
