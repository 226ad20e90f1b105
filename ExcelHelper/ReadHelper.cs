/*
 * Reads and writes the first worksheet of .xlsx workbooks with NPOI, loading the whole file into
 * memory each time. ReadExcelFile hands each data row to a caller's parser, while ReadAll turns
 * every row into a string array and uses GetCellValue for each cell's text. WriteAll builds a new
 * workbook from string arrays. OpenWrite lets a callback edit rows in place, then saves the
 * workbook back over the same file. The readers and OpenWrite accept only an extension of exactly
 * ".xlsx", compared case-sensitively.
 */
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using System;
using System.Collections.Generic;
using System.IO;

namespace ExcelHelper
{
    public class ReadHelper
    {
        /// <summary>
        /// 读取excel文件
        /// </summary>
        /// <param name="filePath">文件路径</param>
        /// <param name="readRowFunc">解析每行数据的方法</param>
        public static List<T> ReadExcelFile<T>(string filePath, Func<IRow, int, T> readRowFunc)
        {
            // Path.GetExtension keeps the dot and the case, so "a.xlsx" passes, but "a.XLSX" or an
            // .xls file falls to the default branch and throws.
            string extension = Path.GetExtension(filePath);
            switch (extension)
            {
                case ".xlsx":

                    List<T> list = new List<T>();
                    using (FileStream stream = new FileStream(filePath, FileMode.Open, FileAccess.Read))
                    {
                        IWorkbook workbook = new XSSFWorkbook(stream, false);
                        ISheet sheet = workbook.GetSheetAt(0);
                        int rowIndex = 1;// 从第二行开始读取数据，第一行为表头
                        // LastRowNum is the zero-based index of the last row, so the bound is
                        // inclusive; a sheet holding only a header has LastRowNum 0 and yields an
                        // empty list.
                        while (rowIndex <= sheet.LastRowNum)
                        {
                            IRow row = sheet.GetRow(rowIndex);
                            if (row != null)// 遇到空行跳过
                            {
                                // The callback gets the zero-based sheet index, so the first data
                                // row arrives as 1; results keep sheet order, and blank rows are
                                // simply absent.
                                list.Add(readRowFunc.Invoke(row, rowIndex));
                            }
                            rowIndex++;
                        }
                    }

                    return list;

                default:
                    throw new Exception("表格必须为.xlsx格式！");
            }
        }

        /// <summary>
        /// 获取单元格的值
        /// </summary>
        public static string GetCellValue(ICell cell)
        {
            if (cell == null)
            {
                return null;
            }

            string cellContent = "";
            // Cells are turned into text by their stored type, not by the format Excel would
            // display.
            switch (cell.CellType)
            {
                case CellType.String://字符型
                    cellContent = cell.StringCellValue;
                    break;
                case CellType.Numeric://数值型
                    // Dates are stored as numbers, so the cell's date format decides whether the
                    // value reads as a DateTime string or a plain number; both use the current
                    // culture's formatting.
                    if (DateUtil.IsCellDateFormatted(cell))
                    {
                        cellContent = cell.DateCellValue?.ToString();
                    }
                    else
                    {
                        cellContent = cell.NumericCellValue.ToString();
                    }
                    break;
                case CellType.Boolean://布尔型
                    // Booleans become "1" or "0", not "True" or "False".
                    cellContent = cell.BooleanCellValue ? "1" : "0";
                    break;
                case CellType.Formula://公式
                    // Formula cells return the formula text itself, for example "SUM(A1:A3)", not
                    // its computed result.
                    cellContent = cell.CellFormula;
                    break;
                default:
                    // Remaining types, such as blank and error cells, fall back to NPOI's own
                    // ToString text.
                    cellContent = cell.ToString();
                    break;
            }

            return cellContent;
        }


        /// <summary>
        /// 读取文件的所有行
        /// </summary>
        public static List<string[]> ReadAll(string fileFullPath)
        {
            string extension = Path.GetExtension(fileFullPath);
            switch (extension)
            {
                case ".xlsx":

                    List<string[]> list = new List<string[]>();
                    using (FileStream stream = new FileStream(fileFullPath, FileMode.Open, FileAccess.Read))
                    using (IWorkbook workbook = new XSSFWorkbook(stream, false))
                    {
                        ISheet sheet = workbook.GetSheetAt(0);

                        // 获取总共多少列
                        IRow headerRow = sheet.GetRow(0);
                        // LastCellNum is one past the header row's last cell index, so a header
                        // filling columns A to D gives 4; every row is cut or padded to that
                        // width.
                        int cellCount = headerRow.LastCellNum;

                        // Starts at row 0, so the header row is the first array returned; absent
                        // rows still produce an array of empty strings, which keeps the list index
                        // equal to the sheet row index.
                        for (int rowIndex = 0; rowIndex <= sheet.LastRowNum; rowIndex++)
                        {
                            IRow row = sheet.GetRow(rowIndex);
                            string[] strs = new string[cellCount];
                            for (int colIndex = 0; colIndex < cellCount; colIndex++)
                            {
                                // A blank row has no IRow at all; its cells read as missing.
                                ICell cell = row?.GetCell(colIndex);
                                if (cell == null)
                                {
                                    // Missing cells become empty strings, so each array is filled
                                    // to the full width.
                                    strs[colIndex] = "";
                                }
                                else
                                {
                                    strs[colIndex] = GetCellValue(cell);
                                }
                            }
                            list.Add(strs);
                        }
                    }

                    return list;

                default:
                    throw new Exception("表格必须为.xlsx格式！");
            }
        }

        /// <summary>
        /// 写入所有的行
        /// </summary>
        public static void WriteAll(string fileFullPath, List<string[]> rowList)
        {
            // Null or empty input returns without creating or touching the file.
            if (rowList == null || rowList.Count == 0) return;

            using (IWorkbook workbook = new XSSFWorkbook())
            {
                var sheet = workbook.CreateSheet("sheet1");
                for (int rowIndex = 0; rowIndex < rowList.Count; rowIndex++)
                {
                    string[] strs = rowList[rowIndex];
                    var row = sheet.CreateRow(rowIndex);
                    for (int colIndex = 0; colIndex < strs.Length; colIndex++)
                    {
                        var cell = row.CreateCell(colIndex);
                        // Every value is written as a string cell, so text such as "12" is stored
                        // as text, not as a number.
                        cell.SetCellValue(strs[colIndex]);
                    }
                }

                // FileMode.Create replaces any existing file at the path; the extension is not
                // checked here.
                using (FileStream file = new FileStream(fileFullPath, FileMode.Create, FileAccess.Write))
                {
                    workbook.Write(file, false);
                }
            }
        }

        /// <summary>
        /// 按行写入单元格
        /// </summary>        
        public static void OpenWrite(string fileFullPath, Action<IRow, int> rowWriteFunc)
        {
            string extension = Path.GetExtension(fileFullPath);
            switch (extension)
            {
                case ".xlsx":
                    using (FileStream stream = new FileStream(fileFullPath, FileMode.Open, FileAccess.Read))
                    {
                        IWorkbook workbook = new XSSFWorkbook(stream, false);
                        var sheet = workbook.GetSheetAt(0);

                        // Unlike ReadExcelFile, the walk starts at row 0, so the callback also
                        // sees the header row.
                        int rowIndex = 0;
                        while (rowIndex <= sheet.LastRowNum)
                        {
                            var row = sheet.GetRow(rowIndex);
                            if (row != null)// 遇到空行跳过
                                rowWriteFunc.Invoke(row, rowIndex);
                            rowIndex++;
                        }

                        // The workbook is read into memory, so the changes are written back over the file.
                        stream.Close();
                        // The read stream is closed first, so the same path can be reopened and
                        // truncated for writing.
                        using (FileStream file = new FileStream(fileFullPath, FileMode.Create, FileAccess.Write))
                        {
                            workbook.Write(file, false);
                        }
                    }

                    return;

                default:
                    throw new Exception("表格必须为.xlsx格式！");
            }
        }
    }
}
