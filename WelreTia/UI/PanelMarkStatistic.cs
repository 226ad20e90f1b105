/*
 * Shows and exports how many marked rectangles a project holds for each mark type. The data
 * constructor stores the project, then ExcuteCaculate counts every file's rectangles per MarkId
 * and binds the totals to the chart. Those totals are built in mark-type list order, so chart bars
 * line up with the type list. The export button repeats the same count and writes it to a workbook
 * in the temp_files folder under the startup path. The folder button opens that same folder.
 */
using ExcelHelper;
using Language;
using NormalHelper;
using WelreTia.Dto;
using WelreTia.Helper;
using WelreTia.UIMenu;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace WelreTia.UI
{
    /// <summary>
    /// 作业统计面板
    /// </summary>
    public class PanelMarkStatistic : UserControl
    {
        private ProjectDto _projectInfo;
        private Label label1;
        private PictureBox pictureBox1;
        private Chart chart_mark_type;
        private PictureBox pictureBox2;
        private PictureBox dom_open;
        private IContainer components = null;

        /// <summary>
        /// Only builds the controls. It leaves _projectInfo unset and attaches no click handlers.
        /// </summary>
        public PanelMarkStatistic()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="projectFile"></param>
        public PanelMarkStatistic(ProjectDto projectFile)
        {
            this.InitializeComponent();

            this._projectInfo = projectFile;

            this.BackColor = StyleHelper.BackColorCenter;

            // Runs after _projectInfo is assigned, because the count reads MarkTypes and FileItems
            // from it.
            this.ExcuteCaculate();

            this.label1.Text = projectFile.Name;
            this.pictureBox1.Click += PictureBox1_Click;
            this.pictureBox1.BackColor = StyleHelper.BackColorModule;
            this.pictureBox1.Image = Properties.Resources.back;
            this.pictureBox1.SizeMode = PictureBoxSizeMode.CenterImage;
            new HoverStyleHelper(this.pictureBox1);

            this.pictureBox2.Click += PictureBox2_Click;
            this.pictureBox2.BackColor = StyleHelper.BackColorModule;
            this.pictureBox2.SizeMode = PictureBoxSizeMode.CenterImage;
            new HoverStyleHelper(this.pictureBox2);

            this.dom_open.Click += this.dom_open_click;
            this.dom_open.BackColor = StyleHelper.BackColorModule;
            this.dom_open.SizeMode = PictureBoxSizeMode.CenterImage;
            new HoverStyleHelper(this.dom_open);

            // Runs last, after every control and its handlers are set up.
            LanguageHelper.ResetControlTexts(this);
        }

        /// <summary>
        /// 返回
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PictureBox1_Click(object sender, EventArgs e)
        {
            // Navigates back by assigning a new drawing panel for the same project to Program.Url.
            Program.Url = new PanelDrawMarks(this._projectInfo, false, null);
        }

        /// <summary>
        /// 数据导出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PictureBox2_Click(object sender, EventArgs e)
        {
            try
            {
                List<ProjectMarkItemDto> types = this._projectInfo.MarkTypes.ToList();
                if (types == null || types.Count == 0)
                {
                    return;
                }

                // Every mark type starts at zero. A duplicate type Id makes ToDictionary throw,
                // and the catch below only logs it.
                Dictionary<int, int> dicts = types.ToDictionary(u => u.Id, u => 0);
                List<ProjectFileRectDto> marks = this._projectInfo.FileItems.Where(u => u.Rects != null).SelectMany(u => u.Rects).ToList() ?? new List<ProjectFileRectDto>();
                foreach (ProjectFileRectDto item in marks)
                {
                    // A rectangle whose MarkId is not a known type throws KeyNotFoundException.
                    // The export then stops, logs the error and shows no message.
                    int count = dicts[item.MarkId];
                    count++;
                    dicts[item.MarkId] = count;
                }

                List<string> colTitles = new List<string>();
                List<string> colCounts = new List<string>();
                List<string> colOrders = new List<string>();
                // Example: types A (Id 5) and B (Id 9) with rectangle MarkIds 5, 5, 9 give dicts
                // {5:2, 9:1}. The loop then yields orders ["1","2"], names ["A","B"] and counts
                // ["2","1"].
                for (int i = 0; i < this._projectInfo.MarkTypes.Count; i++)
                {
                    ProjectMarkItemDto m = this._projectInfo.MarkTypes[i];
                    int count = 0;
                    if (dicts.ContainsKey(m.Id)) { count = dicts[m.Id]; }

                    colTitles.Add(m.Name);
                    colCounts.Add(count.ToString());
                    colOrders.Add((i + 1).ToString());
                }

                string tmp_folder = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "temp_files");
                if (!System.IO.Directory.Exists(tmp_folder))
                {
                    System.IO.Directory.CreateDirectory(tmp_folder);
                }
                string filename = System.IO.Path.Combine(tmp_folder, "标签统计结果.xlsx");
                // Deletes the previous result so each export replaces it under the same fixed
                // name.
                if (System.IO.File.Exists(filename))
                {
                    System.IO.File.Delete(filename);
                }
                // Passes the three arrays to the writer in this order: order numbers, type names,
                // counts.
                var datas = new List<string[]>
                {
                    colOrders.ToArray(),colTitles.ToArray(),colCounts.ToArray(),
                };
                ReadHelper.WriteAll(filename, datas);

                Program.ShowMessage("导出成功！");
            }
            catch (Exception ex)
            {
                LogHelper.WriteLine("PanelMarkStatistic.PictureBox2_Click" + ex.Message);
            }
        }

        private void dom_open_click(object sender, EventArgs e)
        {
            try
            {
                // Creates the folder if it is missing, so the open call gets a path even before
                // any export.
                string tmp_folder = System.IO.Path.Combine(Application.StartupPath, "temp_files");
                if (!System.IO.Directory.Exists(tmp_folder))
                {
                    System.IO.Directory.CreateDirectory(tmp_folder);
                }
                FoldHelper.OpenFold(tmp_folder);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLine("PanelMarkStatistic.dom_open_click" + ex.Message);
            }
        }

        /// <summary>
        /// 计算作业任务
        /// </summary>
        private void ExcuteCaculate()
        {
            // Axis and label styling is applied before the empty check, so a project with no mark
            // types still shows a styled, empty chart.
            this.chart_mark_type.ChartAreas[0].AxisX.LabelStyle.Angle = -90;
            this.chart_mark_type.ChartAreas[0].AxisX.MajorGrid.LineDashStyle = ChartDashStyle.NotSet;
            this.chart_mark_type.ChartAreas[0].AxisY.MajorGrid.LineDashStyle = ChartDashStyle.Dash;

            this.chart_mark_type.Series[0].IsValueShownAsLabel = true;

            List<ProjectMarkItemDto> types = this._projectInfo.MarkTypes.ToList();
            if (types == null || types.Count == 0)
            {
                return;
            }

            Dictionary<int, int> dicts = types.ToDictionary(u => u.Id, u => 0);
            List<ProjectFileRectDto> marks = this._projectInfo.FileItems.Where(u => u.Rects != null).SelectMany(u => u.Rects).ToList() ?? new List<ProjectFileRectDto>();
            foreach (ProjectFileRectDto item in marks)
            {
                // Throws the same way as in the export for a MarkId with no matching type. Here
                // nothing catches it, so the constructor fails.
                int count = dicts[item.MarkId];
                count++;
                dicts[item.MarkId] = count;
            }

            List<string> labels = new List<string>();
            List<int> counts = new List<int>();
            foreach (ProjectMarkItemDto m in this._projectInfo.MarkTypes)
            {
                int count = 0;
                if (dicts.ContainsKey(m.Id)) { count = dicts[m.Id]; }

                labels.Add(m.Name);
                counts.Add(count);
            }

            // The counts list is wrapped in a one-element array, so DataBindXY gives each point
            // exactly one Y value. "Series1" is the series named in InitializeComponent.
            this.chart_mark_type.Series["Series1"].Points.DataBindXY(labels, new[] { counts });
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on an explicit dispose. The base class then
            // releases the control's own resources.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the controls inside BeginInit/EndInit and SuspendLayout/ResumeLayout pairs. The
        /// three icon buttons are anchored top-right and the chart to all four sides, so it
        /// stretches with the panel. The data constructor later replaces the AppWorkspace back
        /// colour.
        /// </summary>
        private void InitializeComponent()
        {
            ChartArea chartArea1 = new ChartArea();
            Legend legend1 = new Legend();
            Series series1 = new Series();
            this.label1 = new Label();
            this.pictureBox1 = new PictureBox();
            this.chart_mark_type = new Chart();
            this.pictureBox2 = new PictureBox();
            this.dom_open = new PictureBox();
            ((ISupportInitialize)this.pictureBox1).BeginInit();
            ((ISupportInitialize)this.chart_mark_type).BeginInit();
            ((ISupportInitialize)this.pictureBox2).BeginInit();
            ((ISupportInitialize)this.dom_open).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = Color.White;
            this.label1.Location = new Point(33, 23);
            this.label1.Name = "label1";
            this.label1.Size = new Size(521, 23);
            this.label1.TabIndex = 1;
            this.label1.Text = "空";
            this.label1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.pictureBox1.Location = new Point(907, 23);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(32, 32);
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // chart_mark_type
            // 
            this.chart_mark_type.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            chartArea1.AxisX.IntervalAutoMode = IntervalAutoMode.VariableCount;
            chartArea1.Name = "ChartArea1";
            this.chart_mark_type.ChartAreas.Add(chartArea1);
            legend1.Name = "Legend1";
            this.chart_mark_type.Legends.Add(legend1);
            this.chart_mark_type.Location = new Point(93, 91);
            this.chart_mark_type.Name = "chart_mark_type";
            series1.ChartArea = "ChartArea1";
            series1.Legend = "Legend1";
            series1.Name = "Series1";
            this.chart_mark_type.Series.Add(series1);
            this.chart_mark_type.Size = new Size(790, 408);
            this.chart_mark_type.TabIndex = 3;
            this.chart_mark_type.Text = "chart1";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.pictureBox2.BackgroundImageLayout = ImageLayout.Center;
            this.pictureBox2.Image = Properties.Resources.down;
            this.pictureBox2.Location = new Point(831, 23);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(32, 32);
            this.pictureBox2.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pictureBox2.TabIndex = 4;
            this.pictureBox2.TabStop = false;
            // 
            // dom_open
            // 
            this.dom_open.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.dom_open.BackgroundImageLayout = ImageLayout.Center;
            this.dom_open.Image = Properties.Resources.fold_open16;
            this.dom_open.Location = new Point(869, 23);
            this.dom_open.Name = "dom_open";
            this.dom_open.Size = new Size(32, 32);
            this.dom_open.SizeMode = PictureBoxSizeMode.CenterImage;
            this.dom_open.TabIndex = 5;
            this.dom_open.TabStop = false;
            // 
            // PanelMarkStatistic
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.AppWorkspace;
            this.Controls.Add(this.dom_open);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.chart_mark_type);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label1);
            this.Margin = new Padding(3, 2, 3, 2);
            this.Name = "PanelMarkStatistic";
            this.Size = new Size(976, 590);
            ((ISupportInitialize)this.pictureBox1).EndInit();
            ((ISupportInitialize)this.chart_mark_type).EndInit();
            ((ISupportInitialize)this.pictureBox2).EndInit();
            ((ISupportInitialize)this.dom_open).EndInit();
            this.ResumeLayout(false);
        }
    }
}
