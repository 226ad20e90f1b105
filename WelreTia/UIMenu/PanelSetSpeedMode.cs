/*
 * Settings panel with one checkbox for SystemConfig.EnableSpeedMode, filled from the current value
 * when built. Save writes the box back, calls SaveConfig and returns true unless an exception was
 * thrown, in which case it logs the message and returns false.
 */
using NormalHelper;
using WelreTia.Config;
using WelreTia.UI;
using System;

namespace WelreTia.UIMenu
{
    /// <summary>
    /// 极速模式：文件检测、查询等按多线程执行
    /// </summary>
    public class PanelSetSpeedMode : PanelSetBase
    {
        private PanelCheckBox check_speed_mode;

        public PanelSetSpeedMode()
        {
            check_speed_mode = AddCheck("启用极速模式（多线程执行）", SystemConfig.EnableSpeedMode);
        }

        public bool Save()
        {
            try
            {
                SystemConfig.EnableSpeedMode = check_speed_mode.Checked;
                SystemConfig.SaveConfig();
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLine("PanelSetSpeedMode.Save保存极速模式异常" + ex.Message);
                return false;
            }
        }
    }
}
