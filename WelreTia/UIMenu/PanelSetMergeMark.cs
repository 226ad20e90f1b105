/*
 * Remaps the label types of the current project from an Excel sheet. Clicking the select label
 * reads each row into a target name and an optional source name, and checks that each source name
 * exists among the project's label types. Excute then gives each distinct target name a new id and
 * rewrites every rectangle's MarkId through a source-to-target map, saving each file. It then
 * replaces the project's label type list with the target names. Excute uses only the rows kept
 * from the last successful read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace WelreTia.UIMenu
{
    /// <summary>
    /// 设置标签合并
    /// </summary>
    public partial class PanelSetMergeMark : UserControl
    {
        /// <summary>
        /// 当前项目Dto
        /// </summary>
        private Dto.ProjectDto _projectInfo;

        /// <summary>
        /// 表格读取的合并行
        /// </summary>
        private List<TempMergeDto> Rows = new List<TempMergeDto>();

        /// <summary>
        /// 创建组建实例
        /// </summary>
        public PanelSetMergeMark()
        {
            InitializeComponent();
            if (string.IsNullOrEmpty(WelreTia.Config.SystemConfig.CurrentProjectFoldPath)) return; //还没有当前项目（没有语言文件时，语言初始化也会创建本界面）
            // When the early return above is taken, _projectInfo stays null, so the click handler
            // and Excute both need a current project folder.
            this._projectInfo = new Dto.ProjectDto(WelreTia.Config.SystemConfig.CurrentProjectFoldPath);
        }
        /// <summary>
        /// 选择Excel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_select_excel_Click(object sender, EventArgs e)
        {
            List<string> marks = _projectInfo.MarkTypes.Select(u => u.Name).ToList();
            // The field is only replaced after a successful read, so a failed read or a cancelled
            // dialog keeps the previously loaded rows.
            List<TempMergeDto> readRows = new List<TempMergeDto>();
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "Files|*.xls;*.xlsx";   //设置文件类型  
                dialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                string filePath = "";
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    filePath = dialog.FileName;
                    text_excel_path.Text = filePath;
                    try
                    {
                        // The delegate turns one sheet row and its index into a TempMergeDto. The
                        // messages thrown below give the row index and the column, and the catch
                        // shows any message that reaches it.
                        readRows = ExcelHelper.ReadHelper.ReadExcelFile<TempMergeDto>(filePath, (row,index) =>
                          {
                              List<NPOI.SS.UserModel.ICell> cells = row.Cells;
                              // Column 0 holds the target label name and must not be blank. Column
                              // 1, which may be empty or missing, must name an existing label type
                              // of the project. Cells are read by column, as Cells skips missing ones.
                              string nowMarkStr = ExcelHelper.ReadHelper.GetCellValue(row.GetCell(0));
                              if (string.IsNullOrEmpty(nowMarkStr) || nowMarkStr.Trim() == "")
                              {
                                  throw new Exception("表格不能为空的位置" + index + "，0");
                              }
                              string srcMarkStr = "";
                              if (cells.Count > 1)
                              {
                                  srcMarkStr = ExcelHelper.ReadHelper.GetCellValue(row.GetCell(1));
                              }
                              if (!string.IsNullOrEmpty(srcMarkStr))
                              {
                                  // Only a non-empty source name is checked against the project; a
                                  // row with an empty source only declares a target name.
                                  if (!_projectInfo.MarkTypes.Where(u => u.Name == srcMarkStr).Any())
                                  {
                                      throw new Exception("标签类型填写不正确，位置：" + index + "，1");
                                  }
                              }
                              return new TempMergeDto(nowMarkStr, srcMarkStr);
                          });
                    }
                    catch (Exception ex)
                    {
                        Program.ShowMessage(ex.Message);
                        return;
                    }
                }
                else
                {
                    return;
                }
            }
            this.Rows = readRows;
        }
        /// <summary>
        /// 标签类型纪律执行
        /// </summary>
        /// <returns></returns>
        public bool Excute()
		{
            _projectInfo.FindAllFiles();
            Dictionary<int, int> markIdMap = new Dictionary<int, int>();
            // New ids are positions in the distinct target list, in first-seen order. Rows (A,x),
            // (B,y), (A,z) give the targets [A,B] and the map x->0, y->1, z->0.
            List<string> projectMarkStrs = Rows.Select(u => u.NowMarkStr).Distinct().ToList();
            foreach (var item in Rows)
            {
                // A row without a source adds no mapping, but its target name still takes a slot
                // in the new list.
                if (string.IsNullOrEmpty(item.SrcMarkStr))
                {
                    continue;
                }
                int newMarkId = projectMarkStrs.IndexOf(item.NowMarkStr);
                int srcMarkId = _projectInfo.MarkTypes.Where(u => u.Name == item.SrcMarkStr).FirstOrDefault().Id;
                // Add throws if two rows name the same source label type, so each source may
                // appear only once.
                markIdMap.Add(srcMarkId, newMarkId);
            }
            FormProgress progress = new FormProgress();
            progress.Text = "正在转换";
            progress.Max = _projectInfo.FileItems.Count;
            // The rewrite is handed to the progress form as a delegate, with Max set to the file
            // count. Val is set after each saved file, so a skipped file only advances it when a
            // later file is saved.
            progress.ExcuteShowInvoke = () =>
            {
                for (int i = 0; i < _projectInfo.FileItems.Count; i++)
                {
                    var fileItem = _projectInfo.FileItems[i];
                    if (fileItem == null || fileItem.Rects == null || fileItem.Rects.Count == 0)
                    {
                        continue;
                    }
                    for (int j = 0; j < fileItem.Rects.Count; j++)
                    {
                        var rect = fileItem.Rects[j];
                        // Every existing MarkId must have a mapping; a rectangle whose label type
                        // has no source row makes the indexer throw.
                        rect.MarkId = markIdMap[rect.MarkId];
                    }
                    fileItem.SaveRectsData();
                    progress.Val = i + 1;
                }
            };

            //修改配置文件的标签类型
            List<Dto.ProjectMarkItemDto> markTypes = new List<Dto.ProjectMarkItemDto>();
            // Entries are taken from the default label list by position and given the new id and
            // name. The number of distinct targets must not exceed that list's length, or the
            // indexer throws.
            for (int i = 0; i < projectMarkStrs.Count; i++)
            {
                var item = Config.DefaultConfig.DefaultProjectMarkItems[i];
                item.Id = i;
                item.Name = projectMarkStrs[i];
                markTypes.Add(item);
            }
            this._projectInfo.MarkTypes = markTypes;
			this._projectInfo.SaveConfig();
            return true;
        }
    }

}
