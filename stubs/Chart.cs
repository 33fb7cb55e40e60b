// Stand-in for the chart control (System.Windows.Forms.DataVisualization.Charting), which Mono
// does not implement: only the members that FrmReportDlg and PriceInfo use. It draws the series
// it is given as columns or lines, with value labels, category labels, axis titles and a legend.
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType { Column, Line }

    public enum MarkerStyle { None, Circle }

    public class Grid
    {
        public bool Enabled = true;
    }

    public class LabelStyle
    {
        public int Angle;
    }

    public class Axis
    {
        public string Title = "";
        public double Interval;
        public double IntervalOffset;
        public Grid MajorGrid = new Grid();
        public LabelStyle LabelStyle = new LabelStyle();
    }

    public class ChartArea
    {
        public string Name = "";
        /// <summary>
        /// Only two axes exist here, X then Y; the library's ChartArea.Axes holds four: X, Y, X2
        /// and Y2.
        /// </summary>
        public Axis[] Axes = { new Axis(), new Axis() };

        public Axis AxisX
        {
            get { return Axes[0]; }
        }
    }

    public class Legend
    {
        public string Name = "";
        public StringAlignment Alignment;
    }

    public class DataPoint
    {
        public string AxisLabel;
        public double[] YValues;
    }

    public class DataPointCollection : List<DataPoint>
    {
        internal Control Owner;

        public void DataBindXY(IEnumerable xValue, params IEnumerable[] yValues)
        {
            Clear();
            Owner.Invalidate();
            List<string> labels = new List<string>();
            foreach (object x in xValue)
            {
                labels.Add(Convert.ToString(x));
            }
            for (int i = 0; i < labels.Count; i++)
            {
                Add(new DataPoint { AxisLabel = labels[i], YValues = new double[yValues.Length] });
            }
            for (int j = 0; j < yValues.Length; j++)
            {
                int i = 0;
                foreach (object y in yValues[j])
                {
                    if (i < Count)
                    {
                        this[i++].YValues[j] = Convert.ToDouble(y);
                    }
                }
            }
        }
    }

    public class Series
    {
        private Dictionary<string, string> m_Custom = new Dictionary<string, string>();
        public string Name;
        public SeriesChartType ChartType;
        public DataPointCollection Points = new DataPointCollection();
        public bool IsValueShownAsLabel;
        public Color Color = Color.Empty;
        public int BorderWidth = 1;
        public Color MarkerBorderColor;
        public int MarkerBorderWidth;
        public Color MarkerColor;
        public int MarkerSize = 5;
        public MarkerStyle MarkerStyle;

        public string this[string name]
        {
            get { return m_Custom[name]; }
            set { m_Custom[name] = value; }
        }
    }

    public class SeriesCollection : List<Series>
    {
        internal Control Owner;

        public Series Add(string name)
        {
            Series series = new Series { Name = name };
            series.Points.Owner = Owner;
            // Adds a series even when one of that name already exists, where the library throws an
            // ArgumentException for a duplicate name.
            Add(series);
            Owner.Invalidate();
            return series;
        }

        public new void Clear()
        {
            base.Clear();
            Owner.Invalidate();
        }

        public Series this[string name]
        {
            // Gives null for an unknown name, where the library's name indexer throws an
            // ArgumentException.
            get { return Find(s => s.Name == name); }
        }
    }

    public class Chart : Control, ISupportInitialize
    {
        private static readonly Color[] Palette = { Color.SteelBlue, Color.Orange, Color.SeaGreen, Color.Firebrick };
        public List<ChartArea> ChartAreas = new List<ChartArea>();
        public List<Legend> Legends = new List<Legend>();
        public SeriesCollection Series = new SeriesCollection();

        public Chart()
        {
            Series.Owner = this;
            DoubleBuffered = true;
            BackColor = Color.White;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (ChartAreas.Count == 0 || Series.Count == 0)
            {
                return;
            }
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // Only the first chart area is drawn, and only each point's YValues[0]; the library
            // draws every chart area.
            ChartArea area = ChartAreas[0];
            Rectangle plot = new Rectangle(70, 50, Math.Max(10, Width - 100), Math.Max(10, Height - 140));
            int count = 0;
            double max = 0;
            double min = 0;
            foreach (Series s in Series)
            {
                count = Math.Max(count, s.Points.Count);
                foreach (DataPoint p in s.Points)
                {
                    max = Math.Max(max, p.YValues[0]);
                    min = Math.Min(min, p.YValues[0]);
                }
            }
            if (max <= min)
            {
                max = min + 1;
            }
            float zero = plot.Bottom - (float)(-min / (max - min) * plot.Height);
            // Legend and axis titles
            int lx = plot.Left;
            // The legend is drawn whenever a series exists, even with Legends empty, and
            // Legend.Alignment is never read; the library shows no legend when Legends is empty.
            for (int k = 0; k < Series.Count; k++)
            {
                using (Brush b = new SolidBrush(ColorOf(k)))
                {
                    g.FillRectangle(b, lx, 12, 12, 12);
                }
                g.DrawString(Series[k].Name, Font, Brushes.Black, lx + 16, 10);
                lx += 30 + (int)g.MeasureString(Series[k].Name, Font).Width;
            }
            g.DrawString(area.Axes[1].Title, Font, Brushes.Black, 4, 28);
            g.DrawString(area.Axes[0].Title, Font, Brushes.Black, plot.Right - 60, plot.Bottom + 60);
            // Y axis with grid
            for (int t = 0; t <= 5; t++)
            {
                int y = plot.Bottom - t * plot.Height / 5;
                if (area.Axes[1].MajorGrid.Enabled)
                {
                    g.DrawLine(Pens.Gainsboro, plot.Left, y, plot.Right, y);
                }
                g.DrawString((min + (max - min) * t / 5).ToString("0.##"), Font, Brushes.Black, 4, y - 7);
            }
            g.DrawLine(Pens.Black, plot.Left, plot.Top, plot.Left, plot.Bottom);
            g.DrawLine(Pens.Black, plot.Left, zero, plot.Right, zero);
            if (count == 0)
            {
                return;
            }
            float slot = (float)plot.Width / count;
            int columns = Series.FindAll(s => s.ChartType == SeriesChartType.Column).Count;
            // Every point gets a label and a grid line because Axis.Interval and IntervalOffset
            // are never read, while the library uses them to space the labels.
            for (int i = 0; i < count; i++)
            {
                float cx = plot.Left + slot * i + slot / 2;
                string label = LabelOf(i);
                // Only an angle of exactly 90 turns the labels; the library rotates them by any
                // angle from -90 to 90.
                if (area.Axes[0].LabelStyle.Angle == 90)
                {
                    g.DrawString(label, Font, Brushes.Black, cx - 6, plot.Bottom + 4, new StringFormat(StringFormatFlags.DirectionVertical));
                }
                else
                {
                    g.DrawString(label, Font, Brushes.Black, cx - g.MeasureString(label, Font).Width / 2, plot.Bottom + 4);
                }
                if (area.Axes[0].MajorGrid.Enabled)
                {
                    g.DrawLine(Pens.Gainsboro, cx, plot.Top, cx, plot.Bottom);
                }
            }
            int c = 0;
            for (int k = 0; k < Series.Count; k++)
            {
                Series s = Series[k];
                PointF[] pts = new PointF[s.Points.Count];
                for (int i = 0; i < s.Points.Count; i++)
                {
                    double v = s.Points[i].YValues[0];
                    float y = plot.Bottom - (float)((v - min) / (max - min) * plot.Height);
                    float cx = plot.Left + slot * i + slot / 2;
                    if (s.ChartType == SeriesChartType.Column)
                    {
                        float w = slot * 0.8f / columns;
                        float x = plot.Left + slot * i + slot * 0.1f + w * c;
                        using (Brush b = new SolidBrush(ColorOf(k)))
                        {
                            g.FillRectangle(b, x, Math.Min(y, zero), w, Math.Abs(zero - y));
                        }
                        cx = x + w / 2;
                    }
                    pts[i] = new PointF(cx, y);
                    if (s.IsValueShownAsLabel)
                    {
                        string text = v.ToString("0.##");
                        g.DrawString(text, Font, Brushes.Black, cx - g.MeasureString(text, Font).Width / 2, y - 16);
                    }
                }
                if (s.ChartType == SeriesChartType.Column)
                {
                    c++;
                    continue;
                }
                if (pts.Length > 1)
                {
                    using (Pen pen = new Pen(ColorOf(k), s.BorderWidth))
                    {
                        g.DrawLines(pen, pts);
                    }
                }
                if (s.MarkerStyle == MarkerStyle.Circle)
                {
                    foreach (PointF p in pts)
                    {
                        RectangleF r = new RectangleF(p.X - s.MarkerSize / 2f, p.Y - s.MarkerSize / 2f, s.MarkerSize, s.MarkerSize);
                        using (Brush b = new SolidBrush(s.MarkerColor))
                        using (Pen pen = new Pen(s.MarkerBorderColor, s.MarkerBorderWidth))
                        {
                            g.FillEllipse(b, r);
                            g.DrawEllipse(pen, r);
                        }
                    }
                }
            }
        }

        private Color ColorOf(int k)
        {
            return Series[k].Color.IsEmpty ? Palette[k % Palette.Length] : Series[k].Color;
        }

        private string LabelOf(int i)
        {
            foreach (Series s in Series)
            {
                if (i < s.Points.Count)
                {
                    return s.Points[i].AxisLabel;
                }
            }
            return "";
        }
    }
}
