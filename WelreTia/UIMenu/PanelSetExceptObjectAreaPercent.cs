/*
 * Edits the single global overlap percentage in SystemConfig, loading the current value into a
 * text box and saving it after validation.
 */
using NormalHelper;
using WelreTia.Config;
using System;
using System.Windows.Forms;

namespace WelreTia.UIMenu
{
    /// <summary>
    /// 异常标记算法：两个标签框的交叉面积占较小框面积的百分比超过此值，即判为异常
    /// </summary>
    public class PanelSetExceptObjectAreaPercent : PanelSetBase
    {
        private TextBox text_percent;

        public PanelSetExceptObjectAreaPercent()
        {
            text_percent = AddInput("交叉面积百分比（%）", SystemConfig.ExceptObjectAreaPercent.ToString());
        }

        /// <summary>
        /// 读取配置时不大于0的值视为未设置，所以这里不保存这样的值
        /// </summary>
        public bool Save()
        {
            try
            {
                int percent;
                // Minimum 1 rejects "0" and negatives. There is no upper bound, so "150" is stored
                // as entered.
                if (!ReadNumber(text_percent, 1, out percent))
                {
                    return false;
                }
                SystemConfig.ExceptObjectAreaPercent = percent;
                SystemConfig.SaveConfig();
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLine("PanelSetExceptObjectAreaPercent.Save保存异常标记算法设置异常" + ex.Message);
                return false;
            }
        }
    }
}
