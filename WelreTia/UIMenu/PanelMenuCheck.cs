/*
 * Menu with a single row, which opens the special-search panel inside a FormDialog.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace WelreTia.UIMenu
{
    public partial class PanelMenuCheck : PanelMenu
    {
        public PanelMenuCheck()
        {
            InitializeComponent();
            List<MenuRowDto> rows = new List<MenuRowDto>();

            //1、初始化数据源
            //指定条件查询
            MenuRowDto specialSearch = new MenuRowDto("指定条件查询", ShowSpecialSearch);
            rows.Add(specialSearch);

            // Assigning DataSource makes the base class create the row control and size the menu
            // to fit it.
            this.DataSource = rows;
        }

        /// <summary>
        /// 显示指定查询框
        /// </summary>
        void ShowSpecialSearch()
        {
            PanelSpecialSearch panelSpecialSearch = new PanelSpecialSearch();
            FormDialog dialog = new FormDialog();
            dialog.Title = "指定条件查询";
            dialog.ExcuteHideBottom();
            dialog.Url = panelSpecialSearch;
            dialog.ShowDialog();
            // Close and Dispose run after ShowDialog returns, so each click creates and releases
            // its own dialog.
            dialog.Close();
            dialog.Dispose();
        }
    }
}
