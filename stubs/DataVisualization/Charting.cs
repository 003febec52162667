// Stand-in for System.Windows.Forms.DataVisualization.Charting (Mono's copy throws at run time),
// written for this project: the chart members the program calls, drawn with GDI+. Each visible
// chart area gets an equal horizontal slot with its title on top, one column per point of each of
// its series, and its legend below.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType
    {
        Point = 0,
        Line = 3,
        Column = 10,
    }

    public enum Docking
    {
        Top = 0,
        Right = 1,
        Bottom = 2,
        Left = 3,
    }

    /// <summary>Collection of named chart elements (areas, legends).</summary>
    public class NamedCollection<T> : Collection<T> where T : class
    {
        private readonly Func<T, string> name;

        internal NamedCollection(Func<T, string> name)
        {
            this.name = name;
        }

        public T FindByName(string value)
        {
            return this.FirstOrDefault(item => name(item) == value);
        }

        internal Chart Owner { get; set; }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            Owner?.Invalidate();
        }
    }

    public sealed class ChartAreaCollection : NamedCollection<ChartArea>
    {
        internal ChartAreaCollection() : base(a => a.Name) { }
    }

    public sealed class LegendCollection : NamedCollection<Legend>
    {
        internal LegendCollection() : base(l => l.Name) { }
    }

    public sealed class SeriesCollection : NamedCollection<Series>
    {
        internal SeriesCollection() : base(s => s.Name) { }

        protected override void InsertItem(int index, Series item)
        {
            item.Points.Owner = Owner;
            base.InsertItem(index, item);
        }
    }

    public sealed class TitleCollection : NamedCollection<Title>
    {
        internal TitleCollection() : base(t => t.Text) { }
    }

    public sealed class Axis
    {
        public double Crossing { get; set; } = double.NaN;
        public bool IsStartedFromZero { get; set; } = true;
        public double Maximum { get; set; } = double.NaN;
        public double Minimum { get; set; } = double.NaN;
    }

    public sealed class ChartArea
    {
        public ChartArea(string name)
        {
            Name = name;
        }

        public string Name { get; set; }
        public bool Visible { get; set; } = true;
        public Axis AxisY { get; } = new Axis();
    }

    public sealed class Title
    {
        public Title(string text, Docking docking)
        {
            Text = text;
            Docking = docking;
        }

        public string Text { get; set; }
        public Docking Docking { get; set; }
        public ContentAlignment Alignment { get; set; } = ContentAlignment.MiddleCenter;
        public string DockedToChartArea { get; set; }
        public bool IsDockedInsideChartArea { get; set; } = true;
    }

    public sealed class Legend
    {
        public Legend(string name)
        {
            Name = name;
        }

        public string Name { get; set; }
        public StringAlignment Alignment { get; set; }
        public string DockedToChartArea { get; set; }
        public Docking Docking { get; set; } = Docking.Right;
        public bool IsDockedInsideChartArea { get; set; } = true;
    }

    public sealed class DataPoint
    {
        public DataPoint(double y)
        {
            YValues = new[] { y };
        }

        public double[] YValues { get; set; }
    }

    /// <summary>A series' points; a change repaints the chart that holds the series.</summary>
    public sealed class DataPointCollection : Collection<DataPoint>
    {
        internal Chart Owner { get; set; }

        public int AddY(double y)
        {
            Add(new DataPoint(y));
            return Count - 1;
        }

        protected override void InsertItem(int index, DataPoint item)
        {
            base.InsertItem(index, item);
            Owner?.Invalidate();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            Owner?.Invalidate();
        }
    }

    public sealed class Series
    {
        public Series(string name)
        {
            Name = name;
        }

        public string Name { get; set; }
        public SeriesChartType ChartType { get; set; } = SeriesChartType.Column;
        public string ChartArea { get; set; }
        public Color Color { get; set; } = Color.DodgerBlue;
        public string Legend { get; set; }
        public string LegendText { get; set; }
        public DataPointCollection Points { get; } = new DataPointCollection();
    }

    public class Chart : Control
    {
        public Chart()
        {
            DoubleBuffered = true;
            ChartAreas.Owner = this;
            Legends.Owner = this;
            Series.Owner = this;
            Titles.Owner = this;
        }

        public ChartAreaCollection ChartAreas { get; } = new ChartAreaCollection();
        public LegendCollection Legends { get; } = new LegendCollection();
        public SeriesCollection Series { get; } = new SeriesCollection();
        public TitleCollection Titles { get; } = new TitleCollection();

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var areas = ChartAreas.Where(a => a.Visible).ToList();
            if (areas.Count == 0)
            {
                return;
            }
            var width = ClientSize.Width / areas.Count;
            for (var i = 0; i < areas.Count; i++)
            {
                DrawArea(e.Graphics, areas[i], new Rectangle(i * width, 0, width, ClientSize.Height));
            }
        }

        private void DrawArea(Graphics g, ChartArea area, Rectangle bounds)
        {
            var top = bounds.Top;
            var bottom = bounds.Bottom;
            foreach (var title in Titles.Where(t => t.DockedToChartArea == area.Name))
            {
                TextRenderer.DrawText(g, title.Text, Font, new Rectangle(bounds.Left, top, bounds.Width, Font.Height), ForeColor);
                top += Font.Height + 2;
            }
            var series = Series.Where(s => s.ChartArea == area.Name).ToList();
            var legend = Legends.FindByName(area.Name);
            if (legend != null)
            {
                bottom -= Font.Height + 2;
                var x = bounds.Left + 4;
                foreach (var s in series)
                {
                    using (var brush = new SolidBrush(s.Color))
                    {
                        g.FillRectangle(brush, x, bottom + 3, 8, 8);
                    }
                    var text = s.LegendText ?? s.Name;
                    TextRenderer.DrawText(g, text, Font, new Point(x + 10, bottom), ForeColor);
                    x += 14 + TextRenderer.MeasureText(text, Font).Width;
                }
            }
            var plot = new Rectangle(bounds.Left + 4, top, bounds.Width - 8, bottom - top - 2);
            var values = series.SelectMany(s => s.Points).Select(p => p.YValues[0]).ToList();
            var min = !double.IsNaN(area.AxisY.Minimum) ? area.AxisY.Minimum : Math.Min(area.AxisY.IsStartedFromZero ? 0 : double.MaxValue, values.DefaultIfEmpty(0).Min());
            var max = !double.IsNaN(area.AxisY.Maximum) ? area.AxisY.Maximum : Math.Max(area.AxisY.IsStartedFromZero ? 0 : double.MinValue, values.DefaultIfEmpty(0).Max());
            if (plot.Height <= 0 || max <= min)
            {
                max = min + 1;
            }
            // The X axis sits at zero unless the crossing moves it to the bottom of the range.
            var baseValue = area.AxisY.Crossing == double.MinValue ? min : Math.Max(min, Math.Min(max, 0));
            Func<double, int> toY = v => plot.Bottom - (int)((Math.Max(min, Math.Min(max, v)) - min) / (max - min) * plot.Height);
            var y0 = toY(baseValue);
            g.DrawLine(Pens.Gray, plot.Left, y0, plot.Right, y0);
            var slots = series.Sum(s => s.Points.Count);
            var slot = slots == 0 ? 0 : plot.Width / slots;
            var index = 0;
            foreach (var s in series)
            {
                using (var brush = new SolidBrush(s.Color))
                {
                    foreach (var point in s.Points)
                    {
                        var y1 = toY(point.YValues[0]);
                        g.FillRectangle(brush, plot.Left + index * slot + slot / 4, Math.Min(y0, y1), Math.Max(1, slot / 2), Math.Abs(y0 - y1));
                        index++;
                    }
                }
            }
        }
    }
}
