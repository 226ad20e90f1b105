/*
 * Settings panel for three keyboard shortcuts and the right-click toggle. The constructor fills
 * its inputs from the current SystemConfig values. Save copies them back and calls
 * SystemConfig.SaveConfig, but it checks every key before writing any, so one rejected key leaves
 * all four settings unchanged.
 */
using NormalHelper;
using WelreTia.Config;
using WelreTia.UI;
using System;

namespace WelreTia.UIMenu
{
    /// <summary>
    /// 快捷键设置：删除标签、上一张、下一张，以及鼠标右键切换下一张
    /// </summary>
    public class PanelSetShortKey : PanelSetBase
    {
        private TextBoxKey text_delete_key;
        private TextBoxKey text_last_key;
        private TextBoxKey text_next_key;
        private PanelCheckBox check_mouse_right;

        public PanelSetShortKey()
        {
            text_delete_key = AddKey("删除标签框", SystemConfig.MarkDeleteKey);
            text_last_key = AddKey("上一张图像", SystemConfig.LastPictureKey);
            text_next_key = AddKey("下一张图像", SystemConfig.NextPictureKey);
            check_mouse_right = AddCheck("鼠标右键切换到下一张图像", SystemConfig.EnableMouseRight);
        }

        /// <summary>
        /// 保存设置；快捷键为空或与系统快捷键冲突时不保存
        /// </summary>
        public bool Save()
        {
            try
            {
                // The || short-circuits, so the keys after the first one CheckShortKey rejects are
                // not checked. A false result means nothing was written.
                if (!CheckShortKey(text_delete_key.Key) || !CheckShortKey(text_last_key.Key) || !CheckShortKey(text_next_key.Key))
                {
                    return false;
                }
                SystemConfig.MarkDeleteKey = text_delete_key.Key;
                SystemConfig.LastPictureKey = text_last_key.Key;
                SystemConfig.NextPictureKey = text_next_key.Key;
                SystemConfig.EnableMouseRight = check_mouse_right.Checked;
                SystemConfig.SaveConfig();
                return true;
            }
            catch (Exception ex)
            {
                // Exceptions from the checks or from SaveConfig are logged with their message only
                // and become false, the same result a rejected key gives.
                LogHelper.WriteLine("PanelSetShortKey.Save保存快捷键异常" + ex.Message);
                return false;
            }
        }
    }
}
