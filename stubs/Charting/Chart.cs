// Stand-in for System.Windows.Forms.DataVisualization.Charting (Mono's copy is an empty shell):
// only the members the program calls. It draws each bound point of each series as a bar.
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum ChartDashStyle { NotSet = 0, Dash = 1 }

    public enum IntervalAutoMode { FixedCount = 0, VariableCount = 1 }

    public class ChartNamedElement
    {
        public string Name { get; set; }
    }

    public class ChartNamedElementCollection<T> : Collection<T> where T : ChartNamedElement
    {
        public T this[string name] => this.First(u => u.Name == name);
    }

    public class LabelStyle
    {
        public int Angle { get; set; }
    }

    public class Grid
    {
        public ChartDashStyle LineDashStyle { get; set; }
    }

    public class Axis
    {
        /// <summary>
        /// Stored but never read by OnPaint, so it has no effect on the axis labels here, unlike
        /// the library, where it sets how label intervals are counted.
        /// </summary>
        public IntervalAutoMode IntervalAutoMode { get; set; }
        public LabelStyle LabelStyle { get; } = new LabelStyle();
        public Grid MajorGrid { get; } = new Grid();
    }

    public class ChartArea : ChartNamedElement
    {
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
    }

    public class Legend : ChartNamedElement
    {
    }

    public class DataPoint
    {
        public string AxisLabel { get; set; }
        public double[] YValues { get; set; }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        /// <summary>
        /// 绑定X（标签）与Y值，第i个X配第i个Y
        /// </summary>
        public void DataBindXY(IEnumerable xValue, params IEnumerable[] yValues)
        {
            this.Clear();
            List<object> xs = xValue.Cast<object>().ToList();
            List<List<double>> ys = yValues.Select(u => u.Cast<object>().Select(Convert.ToDouble).ToList()).ToList();
            for (int i = 0; i < xs.Count; i++)
            {
                this.Add(new DataPoint { AxisLabel = Convert.ToString(xs[i]), YValues = ys.Select(u => u[i]).ToArray() });
            }
        }
    }

    public class Series : ChartNamedElement
    {
        public string ChartArea { get; set; }
        public string Legend { get; set; }
        public bool IsValueShownAsLabel { get; set; }
        public DataPointCollection Points { get; } = new DataPointCollection();
    }

    public class Chart : Control, ISupportInitialize
    {
        public Chart()
        {
            this.DoubleBuffered = true;
            this.BackColor = Color.White;
            this.ResizeRedraw = true;
        }

        public ChartNamedElementCollection<ChartArea> ChartAreas { get; } = new ChartNamedElementCollection<ChartArea>();
        public ChartNamedElementCollection<Legend> Legends { get; } = new ChartNamedElementCollection<Legend>();
        public ChartNamedElementCollection<Series> Series { get; } = new ChartNamedElementCollection<Series>();

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (this.ChartAreas.Count == 0)
            {
                return;
            }
            Graphics g = e.Graphics;
            // Only the first chart area and the series that name it are drawn, whereas the library
            // Chart draws every area in ChartAreas.
            ChartArea area = this.ChartAreas[0];
            List<Series> series = this.Series.Where(u => u.ChartArea == area.Name).ToList();
            List<DataPoint> points = series.SelectMany(u => u.Points).ToList();
            Brush text = new SolidBrush(this.ForeColor);

            // 图例：右上角，色块加系列名
            int legendWidth = 0;
            for (int i = 0; i < series.Count && this.Legends.Count > 0; i++)
            {
                Size s = TextRenderer.MeasureText(series[i].Name, this.Font);
                legendWidth = Math.Max(legendWidth, s.Width + 30);
                g.FillRectangle(new SolidBrush(ColorOf(i)), this.Width - legendWidth, 10 + i * 20, 12, 12);
                g.DrawString(series[i].Name, this.Font, text, this.Width - legendWidth + 16, 8 + i * 20);
            }

            // Y轴上限取整，分5格
            double max = points.Count == 0 ? 0 : points.Max(u => u.YValues[0]);
            double step = Math.Max(1, Math.Ceiling(max / 5));
            int labelH = points.Count == 0 ? 0 : points.Max(u => area.AxisX.LabelStyle.Angle == 0
                ? TextRenderer.MeasureText(u.AxisLabel, this.Font).Height : TextRenderer.MeasureText(u.AxisLabel, this.Font).Width);
            Rectangle plot = Rectangle.FromLTRB(50, 20, this.Width - legendWidth - 10, this.Height - labelH - 10);
            if (plot.Width <= 0 || plot.Height <= 0)
            {
                return;
            }
            double top = step * Math.Max(1, Math.Ceiling(max / step));
            for (double v = 0; v <= top; v += step)
            {
                int y = plot.Bottom - (int)(v / top * plot.Height);
                // Grid lines appear only when LineDashStyle has been set, and they are always gray
                // dashes, because the property starts as NotSet here; the library grid shows solid
                // lines by default and follows the chosen style.
                if (area.AxisY.MajorGrid.LineDashStyle != ChartDashStyle.NotSet)
                {
                    g.DrawLine(new Pen(Color.Gray) { DashStyle = DashStyle.Dash }, plot.Left, y, plot.Right, y);
                }
                string s = v.ToString();
                g.DrawString(s, this.Font, text, plot.Left - 4 - TextRenderer.MeasureText(s, this.Font).Width, y - this.Font.Height / 2);
            }
            g.DrawLine(Pens.Black, plot.Left, plot.Top, plot.Left, plot.Bottom);
            g.DrawLine(Pens.Black, plot.Left, plot.Bottom, plot.Right, plot.Bottom);

            // 每个点一根柱子，宽度为格宽的0.8
            float slot = points.Count == 0 ? 0 : (float)plot.Width / points.Count;
            int n = 0;
            for (int i = 0; i < series.Count; i++)
            {
                foreach (DataPoint p in series[i].Points)
                {
                    float x = plot.Left + slot * n++;
                    float h = (float)(p.YValues[0] / top * plot.Height);
                    g.FillRectangle(new SolidBrush(ColorOf(i)), x + slot * 0.1f, plot.Bottom - h, slot * 0.8f, h);
                    if (area.AxisX.MajorGrid.LineDashStyle != ChartDashStyle.NotSet)
                    {
                        g.DrawLine(new Pen(Color.Gray) { DashStyle = DashStyle.Dash }, x + slot / 2, plot.Top, x + slot / 2, plot.Bottom);
                    }
                    if (series[i].IsValueShownAsLabel)
                    {
                        string s = p.YValues[0].ToString();
                        g.DrawString(s, this.Font, text, x + (slot - TextRenderer.MeasureText(s, this.Font).Width) / 2, plot.Bottom - h - this.Font.Height - 2);
                    }
                    GraphicsState state = g.Save();
                    g.TranslateTransform(x + slot / 2, plot.Bottom + 4);
                    g.RotateTransform(area.AxisX.LabelStyle.Angle);
                    Size ls = TextRenderer.MeasureText(p.AxisLabel, this.Font);
                    if (area.AxisX.LabelStyle.Angle == 0)
                    {
                        g.DrawString(p.AxisLabel, this.Font, text, -ls.Width / 2, 0);
                    }
                    else
                    {
                        g.DrawString(p.AxisLabel, this.Font, text, -ls.Width, -ls.Height / 2);
                    }
                    g.Restore(state);
                }
            }
        }

        /// <summary>
        /// 系列颜色（与原控件默认配色相近）
        /// </summary>
        private static Color ColorOf(int index)
        {
            Color[] colors = { Color.FromArgb(65, 140, 240), Color.FromArgb(252, 180, 65), Color.FromArgb(224, 64, 10) };
            return colors[index % colors.Length];
        }
    }
}
