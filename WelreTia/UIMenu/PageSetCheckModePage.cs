using System;
using System.Windows.Forms;
using NormalHelper;

namespace WelreTia.UIMenu
{
    public partial class PageSetCheckModePage : UserControl
    {
        public PageSetCheckModePage()
        {
            InitializeComponent();
             
            // The box shows the stored page size when the page opens, so saving unchanged text
            // writes back the same value.
            text_count.Text = Config.CheckModeConfig.Instance.PageSize.ToString();
        }

        /// <summary>
        /// 保存设置
        /// </summary>
        public bool Save()
        {
            try
            {
                // Convert.ToInt32 throws on non-numeric, empty or overflowing text, so bad input
                // lands in the catch, is logged and returns false without saving. No range is
                // checked here.
                int pageSize = Convert.ToInt32(text_count.Text);
                WelreTia.Config.CheckModeConfig.Instance.PageSize = pageSize;
                WelreTia.Config.CheckModeConfig.Instance.SaveConfig();
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLine("PageSetCheckModePage.Save保存检验模式分页条数异常" + ex.Message);
                return false;
            }
        }
         
    }
}
