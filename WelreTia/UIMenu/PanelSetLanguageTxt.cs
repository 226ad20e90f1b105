/*
 * Converts an Excel workbook back into a pipe-delimited text file, the reverse of the split on '|'
 * done by the Excel panel. One handler accepts only an existing .xlsx file as the source. Another
 * stores language.txt inside a chosen folder as the target, and the conversion handler reads both
 * boxes. The open-folder handler opens the directory of the stored target path. Errors from any
 * handler are caught and shown as a message.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace WelreTia.UIMenu
{
    /// <summary>
    /// 操作语言包组建(txt)
    /// </summary>
    public partial class PanelSetLanguageTxt : UserControl
    {
        /// <summary>
        /// 创建实例
        /// </summary>
        public PanelSetLanguageTxt()
        {
            InitializeComponent();
            this.btn_select_file.Click += Btn_select_file_Click;
            btn_select_txt.Click += Btn_select_txt_Click;
            btn_excel_to_txt.Click += Btn_excel_to_txt_Click;
            btn_open_txt_fold.Click += Btn_open_txt_fold_Click;
        }
        /// <summary>
        /// 打开txt文件位置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_open_txt_fold_Click(object sender, EventArgs e)
        {
            try
            {
                var path = text_txt_fold.Text;
                if (string.IsNullOrEmpty(path))
                {
                    return;
                }
                // The box holds the txt file path, so its directory is opened:
                // C:\data\language.txt opens C:\data. A folder that does not exist is ignored.
                path = Path.GetDirectoryName(path);
                if (!Directory.Exists(path))
                {
                    return;
                }
                NormalHelper.FoldHelper.OpenFold(path);
            }
            catch (Exception ex)
            {

                Program.ShowMessage(ex.Message);
            }
        }
        /// <summary>
        /// 将excel转换成txt按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_excel_to_txt_Click(object sender, EventArgs e)
        {
            try
            {
                var excelPath = this.text_excel_fold.Text;
                var filePath = this.text_txt_fold.Text;
                // Only the source is checked here. An empty target path makes the write below
                // throw, and the catch turns that into a message.
                if (!File.Exists(excelPath))
                {
                    Program.ShowMessage("excel表格不存在");
                    return;
                }
                //读取表格
                
                var rows= ExcelHelper.ReadHelper.ReadAll(excelPath) ?? new List<string[]>();
                List<string> fileRows = new List<string>();
                foreach (var row in rows)
                {
                    // Cells are joined with '|', so the row {"a","b","c"} becomes the line a|b|c.
                    // A null result from ReadAll counts as no rows and produces an empty file.
                    fileRows.Add(string.Join("|", row));
                }
                // WriteAllLines overwrites any existing file at the target path.
                File.WriteAllLines(filePath, fileRows.ToArray());
                Program.ShowMessage("转换成功！");
            }
            catch (Exception ex)
            {

                Program.ShowMessage(ex.Message);
            }
        }
        /// <summary>
        /// 选择存放txt文件位置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_select_txt_Click(object sender, EventArgs e)
        {
            try
            {
                var selectedPath = NormalHelper.FoldHelper.SelectFold();
                // Directory.Exists returns false for a null or empty string, so an empty selection
                // also returns here.
                if (!Directory.Exists(selectedPath))
                {
                    return;
                }
                this.text_txt_fold.Text = Path.Combine(selectedPath, "language.txt");
            }
            catch (Exception ex)
            {

                Program.ShowMessage(ex.Message);
            }
        }
        /// <summary>
        /// 选择excel文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_select_file_Click(object sender, EventArgs e)
        {
            try
            {
                var path = NormalHelper.FileHelper.SelectFile();
                if (string.IsNullOrEmpty(path) || !File.Exists(path))
                {
                    return;
                }
                FileInfo fileInfo = new FileInfo(path);
                // Extension includes the leading dot and the comparison is case-sensitive, so only
                // names ending exactly in .xlsx pass; .xls and .XLSX are both refused.
                if (fileInfo.Extension !=".xlsx")
                {
                    Program.ShowMessage("格式必须未xlsx");
                    return;
                }
                this.text_excel_fold.Text = path;
            }
            catch (Exception ex)
            {
                Program.ShowMessage(ex.Message);
            }
        }


    }
}
