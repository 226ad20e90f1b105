/*
 * Edits the erase switch, erase key and background color in DrawMarkConfig. The constructor loads
 * all three. Save checks the key, then the color, and only writes when both checks pass.
 */
using NormalHelper;
using WelreTia.Config;
using WelreTia.UI;
using WelreTia.UITemp;
using System;

namespace WelreTia.UIMenu
{
    /// <summary>
    /// 擦除功能：鼠标所在的标签框区域，按下擦除键后用背景色填充
    /// </summary>
    public class PanelSetPictureErase : PanelSetBase
    {
        private PanelCheckBox check_erase;
        private TextBoxKey text_erase_key;
        private PanelColorSelect color_back;

        public PanelSetPictureErase()
        {
            check_erase = AddCheck("启用擦除功能", DrawMarkConfig.Instance.EnableErase);
            text_erase_key = AddKey("擦除快捷键", DrawMarkConfig.Instance.EraseKey);
            color_back = AddColor("背景色");
            // A null stored color leaves the selector on its default choice.
            SetColor(color_back, DrawMarkConfig.Instance.BackColor);
        }

        /// <summary>
        /// 擦除键同样不能为空、不能与系统快捷键冲突；启用擦除时必须选择背景色
        /// </summary>
        public bool Save()
        {
            try
            {
                // The key is checked even when erasing is switched off, so an empty key blocks
                // saving in that case too.
                if (!CheckShortKey(text_erase_key.Key))
                {
                    return false;
                }
                var backColor = color_back.UserSelectColor;
                if (check_erase.Checked && backColor.IsEmpty)
                {
                    Program.ShowMessage(textObj.背景色设置不正确);
                    return false;
                }
                DrawMarkConfig.Instance.EnableErase = check_erase.Checked;
                DrawMarkConfig.Instance.EraseKey = text_erase_key.Key;
                // When erasing is off, an empty color passes the check and is stored as it is.
                DrawMarkConfig.Instance.BackColor = backColor;
                DrawMarkConfig.Instance.SaveConfig();
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLine("PanelSetPictureErase.Save保存擦除功能设置异常" + ex.Message);
                return false;
            }
        }
    }
}
