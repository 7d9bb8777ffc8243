// Stand-in for System.Windows.Forms.DataVisualization.Charting: Mono's assembly of that name throws
// NotImplementedException from ChartAreas.Add and Series.Add. This plain chart control has only the
// types and members that ToolConfig, TrendChart, HistoryChart and Tag use. It draws the titles, an
// axis frame with its Y range (Minimum/Maximum when set, otherwise from the data) and each enabled
// series' points as lines in the series' colour. DrawToBitmap works as for any control.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType { FastLine, Line, Spline }

    public enum ChartValueType { Auto, Double, DateTime }

    public class LabelStyle { public string Format { get; set; } }

    public class Grid { public Color LineColor { get; set; } }

    public class TickMark { public double Interval { get; set; } }

    public class Axis
    {
        public Axis() { LabelStyle = new LabelStyle(); MajorGrid = new Grid(); MajorTickMark = new TickMark(); Maximum = double.NaN; Minimum = double.NaN; }
        public LabelStyle LabelStyle { get; private set; }
        public Grid MajorGrid { get; private set; }
        public TickMark MajorTickMark { get; private set; }
        public bool IsMarginVisible { get; set; }
        public double Maximum { get; set; }
        public double Minimum { get; set; }
    }

    public class ChartArea
    {
        public ChartArea() { AxisX = new Axis(); AxisY = new Axis(); }
        public string Name { get; set; }
        public int BorderWidth { get; set; }
        public Color BackColor { get; set; }
        public Axis AxisX { get; private set; }
        public Axis AxisY { get; private set; }
    }

    public class Legend
    {
        public string Name { get; set; }
        public Font Font { get; set; }
        public bool IsTextAutoFit { get; set; }
        public Color BackColor { get; set; }
    }

    public class Title
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public Font Font { get; set; }
        public Color ForeColor { get; set; }
    }

    public class DataPoint
    {
        public double XValue;
        public double YValue;
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        internal Series Owner;

        public void AddXY(object xValue, double yValue)
        {
            double x = xValue is DateTime ? ((DateTime)xValue).ToOADate() : Convert.ToDouble(xValue);
            Add(new DataPoint { XValue = x, YValue = yValue });
        }

        protected override void InsertItem(int index, DataPoint item) { base.InsertItem(index, item); Changed(); }

        protected override void ClearItems() { base.ClearItems(); Changed(); }

        private void Changed()
        {
            if (Owner != null && Owner.Chart != null) Owner.Chart.Invalidate();
        }
    }

    public class Series
    {
        public Series() { Points = new DataPointCollection { Owner = this }; Enabled = true; }
        internal Chart Chart;
        public string Name { get; set; }
        public string ChartArea { get; set; }
        public string LegendText { get; set; }
        public SeriesChartType ChartType { get; set; }
        public ChartValueType XValueType { get; set; }
        public int BorderWidth { get; set; }
        public Color Color { get; set; }
        public bool Enabled { get; set; }
        public DataPointCollection Points { get; private set; }
    }

    public class SeriesCollection : Collection<Series>
    {
        private readonly Chart chart;
        internal SeriesCollection(Chart chart) { this.chart = chart; }

        protected override void InsertItem(int index, Series item) { item.Chart = chart; base.InsertItem(index, item); }
    }

    public class Chart : Control, ISupportInitialize
    {
        public Chart()
        {
            ChartAreas = new Collection<ChartArea>();
            Series = new SeriesCollection(this);
            Legends = new Collection<Legend>();
            Titles = new Collection<Title>();
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            BackColor = Color.White;
        }

        public Collection<ChartArea> ChartAreas { get; private set; }
        public SeriesCollection Series { get; private set; }
        public Collection<Legend> Legends { get; private set; }
        public Collection<Title> Titles { get; private set; }

        public void BeginInit() { }

        public void EndInit() { }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.FillRectangle(new SolidBrush(BackColor), ClientRectangle);
            int top = 4;
            foreach (Title t in Titles)
            {
                if (string.IsNullOrEmpty(t.Text)) continue;
                Font f = t.Font ?? Font;
                g.DrawString(t.Text, f, new SolidBrush(t.ForeColor.IsEmpty ? ForeColor : t.ForeColor), new RectangleF(0, top, Width, f.Height + 2), new StringFormat { Alignment = StringAlignment.Center });
                top += f.Height + 2;
            }
            if (ChartAreas.Count == 0) return;
            Axis ay = ChartAreas[0].AxisY;
            double xMin = double.MaxValue, xMax = double.MinValue, yMin = double.MaxValue, yMax = double.MinValue;
            foreach (Series s in Series)
            {
                if (!s.Enabled) continue;
                foreach (DataPoint p in s.Points)
                {
                    xMin = Math.Min(xMin, p.XValue); xMax = Math.Max(xMax, p.XValue);
                    yMin = Math.Min(yMin, p.YValue); yMax = Math.Max(yMax, p.YValue);
                }
            }
            // A set range is used when it is a range; otherwise the data's.
            if (!double.IsNaN(ay.Minimum) && !double.IsNaN(ay.Maximum) && ay.Maximum > ay.Minimum) { yMin = ay.Minimum; yMax = ay.Maximum; }
            if (yMin > yMax) { yMin = 0; yMax = 1; }
            if (yMax == yMin) { yMin -= 1; yMax += 1; }
            if (xMin > xMax) { xMin = 0; xMax = 1; }
            if (xMax == xMin) xMax = xMin + 1;

            Brush text = new SolidBrush(ForeColor);
            string yMaxLabel = yMax.ToString("0.##"), yMinLabel = yMin.ToString("0.##"), first = XLabel(xMin), last = XLabel(xMax);
            int left = Math.Min(Width / 4, (int)Math.Max(g.MeasureString(yMaxLabel, Font).Width, g.MeasureString(yMinLabel, Font).Width) + 4);
            bool xLabels = Height - top > 4 * Font.Height && 2 * g.MeasureString(last, Font).Width + 10 < Width - left;
            Rectangle plot = new Rectangle(left, top + 4, Math.Max(1, Width - left - 8), Math.Max(1, Height - top - 8 - (xLabels ? Font.Height + 4 : 0)));
            g.DrawRectangle(Pens.Gray, plot);
            g.DrawString(yMaxLabel, Font, text, 2, plot.Top);
            g.DrawString(yMinLabel, Font, text, 2, plot.Bottom - Font.Height);
            if (xLabels)
            {
                g.DrawString(first, Font, text, plot.Left, plot.Bottom + 4);
                g.DrawString(last, Font, text, plot.Right - g.MeasureString(last, Font).Width, plot.Bottom + 4);
            }

            Color[] palette = { Color.Red, Color.Blue, Color.Green, Color.Orange, Color.Purple, Color.Teal };
            g.SetClip(plot);
            for (int i = 0; i < Series.Count; i++)
            {
                Series s = Series[i];
                if (!s.Enabled || s.Points.Count == 0) continue;
                PointF[] pts = new PointF[s.Points.Count];
                for (int j = 0; j < pts.Length; j++)
                {
                    pts[j] = new PointF((float)(plot.Left + (s.Points[j].XValue - xMin) / (xMax - xMin) * plot.Width),
                                        (float)(plot.Bottom - (s.Points[j].YValue - yMin) / (yMax - yMin) * plot.Height));
                }
                Pen pen = new Pen(s.Color.IsEmpty ? palette[i % palette.Length] : s.Color, Math.Max(1, s.BorderWidth));
                if (pts.Length == 1) g.DrawEllipse(pen, pts[0].X - 1, pts[0].Y - 1, 2, 2);
                else g.DrawLines(pen, pts);
            }
            g.ResetClip();
        }

        private string XLabel(double x)
        {
            Axis ax = ChartAreas[0].AxisX;
            foreach (Series s in Series)
            {
                if (s.XValueType == ChartValueType.DateTime && x > 0)
                    return DateTime.FromOADate(x).ToString(ax.LabelStyle.Format ?? "G");
            }
            return x.ToString("0.##");
        }
    }
}
