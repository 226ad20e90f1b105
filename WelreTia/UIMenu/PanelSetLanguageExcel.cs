/*
 * Converts a pipe-delimited text file into an Excel workbook through four clickable labels. Two
 * handlers only fill text boxes: one stores the chosen txt path, and the other stores a workbook
 * path built as language.xlsx inside a chosen folder. The conversion handler reads both boxes, so
 * both should be filled before it is clicked. The open-folder handler reuses the workbook box.
 * Each handler catches its own exceptions and shows the message to the user instead of letting
 * them escape.
 */
using NormalHelper;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace WelreTia.UIMenu
{
    /// <summary>
    /// 操作语言包（EXCEL）
    /// </summary>
    public partial class PanelSetLanguageExcel : UserControl
    {
        /// <summary>
        /// 创建实例
        /// </summary>
        public PanelSetLanguageExcel()
        {
            InitializeComponent();
            // The designer attaches no click handlers to these four labels, so each click is
            // attached here.
            btn_select_file.Click += Btn_select_file_Click;
            btn_excel_fold.Click += Btn_excel_fold_Click;
            btn_txt_to_excel.Click += Btn_txt_to_excel_Click;
            btn_open_excel_fold.Click += Btn_open_excel_fold_Click;
        }
        /// <summary>
        /// 打开Excel文件夹
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_open_excel_fold_Click(object sender, EventArgs e)
        {
            try
            {
                var path = this.text_excel_fold_path.Text;
                if (string.IsNullOrEmpty(path))
                {
                    return;
                }
                // The box holds a file path, so its directory is opened: C:\data\language.xlsx
                // opens C:\data. A folder that no longer exists is ignored without a message.
                path = Path.GetDirectoryName(path);
                if (!Directory.Exists(path))
                {
                    return;
                }
                FoldHelper.OpenFold(path);
            }
            catch (Exception ex)
            {

                Program.ShowMessage(ex.Message);
            }
        }
        /// <summary>
        /// txt转到excel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_txt_to_excel_Click(object sender, EventArgs e)
        {
            try
            {
                var filePath = this.text_file_path.Text;
                if (string.IsNullOrEmpty(filePath) || !File.Exists(filePath))
                {
                    return;
                }
                // Each line becomes one row and each '|' marks a cell boundary, so a|b|c yields
                // three cells and an empty line yields a single empty cell. An empty file gives no
                // rows.
                string[] lines = File.ReadAllLines(filePath) ?? new string[0];
                List<string[]> excelRows = new List<string[]>();
                foreach (var line in lines)
                {
                    excelRows.Add(line.Split('|'));
                }
                var excelPath = this.text_excel_fold_path.Text;
                // Any existing workbook at the target path is deleted first, so the rows written
                // next replace it completely.
                if (File.Exists(excelPath))
                {
                  File.Delete(excelPath);
                }
                ExcelHelper.ReadHelper.WriteAll(excelPath, excelRows);
                Program.ShowMessage("转换成功！");
            }
            catch (Exception ex)
            {
                Program.ShowMessage(ex.Message);
            }
        }
        /// <summary>
        /// 设置excel文件位置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_excel_fold_Click(object sender, EventArgs e)
        {
            try
            {
                var selectedFold = FoldHelper.SelectFold();
                if (string.IsNullOrEmpty(selectedFold) || !Directory.Exists(selectedFold))
                {
                    return;
                }
                // Only the folder is chosen and the file name is fixed, so every conversion into
                // the same folder replaces the same language.xlsx.
                this.text_excel_fold_path.Text = Path.Combine(selectedFold,"language.xlsx");
            }
            catch (Exception ex)
            {
                Program.ShowMessage(ex.Message);
            }
        }
        /// <summary>
        /// 选择txt文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_select_file_Click(object sender, EventArgs e)
        {
            try
            {
                var path = FileHelper.SelectFile();
                if (string.IsNullOrEmpty(path) || !File.Exists(path))
                {
                    return;
                }
                this.text_file_path.Text = path;
            }
            catch (Exception ex)
            {
                Program.ShowMessage(ex.Message);
            }
        }
    }
}
