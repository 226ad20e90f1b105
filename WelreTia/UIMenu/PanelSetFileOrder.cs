/*
 * Offers two mutually exclusive check boxes for the file sort order, and writes both flags to
 * DrawMarkConfig when saved.
 */
using NormalHelper;
using WelreTia.Config;
using WelreTia.UI;
using System;

namespace WelreTia.UIMenu
{
    /// <summary>
    /// 文件排序：按文件名，或按标签框数量（多的在前）；两者只选其一
    /// </summary>
    public class PanelSetFileOrder : PanelSetBase
    {
        private PanelCheckBox check_file_name;
        private PanelCheckBox check_mark_count;

        public PanelSetFileOrder()
        {
            check_file_name = AddCheck("按文件名排序", DrawMarkConfig.Instance.OrderUseFileName);
            // Shown as the inverse of OrderUseFileName, so a stored OrderUseMarkCount value is not
            // read when loading.
            check_mark_count = AddCheck("按标签框数量排序", !DrawMarkConfig.Instance.OrderUseFileName);
            // PanelCheckBox切换后才触发Click，这里把另一项设成相反值
            check_file_name.Click += (s, e) => check_mark_count.Checked = !check_file_name.Checked;
            check_mark_count.Click += (s, e) => check_file_name.Checked = !check_mark_count.Checked;
        }

        public bool Save()
        {
            try
            {
                DrawMarkConfig.Instance.OrderUseFileName = check_file_name.Checked;
                // Saved from the second box, which the click handlers keep opposite to the first.
                DrawMarkConfig.Instance.OrderUseMarkCount = check_mark_count.Checked;
                DrawMarkConfig.Instance.SaveConfig();
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLine("PanelSetFileOrder.Save保存文件排序设置异常" + ex.Message);
                return false;
            }
        }
    }
}
