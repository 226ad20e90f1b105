/*
 * Edits one DrawMarkConfig switch for the audit feature, loading it into a check box and writing
 * it back in Save.
 */
using NormalHelper;
using WelreTia.Config;
using WelreTia.UI;
using System;

namespace WelreTia.UIMenu
{
    /// <summary>
    /// 审核功能：打开后绘制界面显示审核工具栏
    /// </summary>
    public class PanelSetPictureAudit : PanelSetBase
    {
        private PanelCheckBox check_audit;

        public PanelSetPictureAudit()
        {
            check_audit = AddCheck("启用图像审核功能", DrawMarkConfig.Instance.EnablePictureAudit);
        }

        public bool Save()
        {
            try
            {
                // If SaveConfig throws, the in-memory value has already changed even though false
                // is returned.
                DrawMarkConfig.Instance.EnablePictureAudit = check_audit.Checked;
                DrawMarkConfig.Instance.SaveConfig();
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLine("PanelSetPictureAudit.Save保存审核功能设置异常" + ex.Message);
                return false;
            }
        }
    }
}
