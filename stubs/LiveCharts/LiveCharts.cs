// Stand-in for LiveCharts (namespaces LiveCharts, LiveCharts.Wpf, LiveCharts.WinForms): the
// series, values and axes the dashboard gives a chart, and CartesianChart, a plain Windows Forms
// control that draws the column series as grouped columns over a value scale, a legend of the
// series titles, and the X axis labels and title.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using LiveCharts.Wpf;

namespace LiveCharts
{
    /// <summary>The points of one series.</summary>
    public class ChartValues<T> : List<T>
    {
    }

    public class SeriesCollection : NotifyingCollection<Series>
    {
    }

    /// <summary>A collection that tells its chart when it changes.</summary>
    public class NotifyingCollection<T> : Collection<T>
    {
        internal event Action Changed;

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            OnChanged();
        }

        protected override void SetItem(int index, T item)
        {
            base.SetItem(index, item);
            OnChanged();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            OnChanged();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            OnChanged();
        }

        void OnChanged()
        {
            var h = Changed;
            if (h != null) h();
        }
    }
}

namespace LiveCharts.Wpf
{
    public abstract class Series
    {
        public string Title { get; set; }

        /// <summary>
        /// Changing the points in an existing ChartValues does not repaint this chart, because
        /// ChartValues here is a plain list. In LiveCharts, ChartValues reports its changes and the
        /// chart updates.
        /// </summary>
        public ChartValues<double> Values { get; set; }
    }

    /// <summary>A series drawn as columns, side by side with the other series at each point.</summary>
    public class ColumnSeries : Series
    {
    }

    public class Axis
    {
        public string Title { get; set; }

        public IList<string> Labels { get; set; }

        public bool ShowLabels { get; set; } = true;
    }

    public class AxesCollection : NotifyingCollection<Axis>
    {
    }
}

namespace LiveCharts.WinForms
{
    public class CartesianChart : Control
    {
        static readonly Color[] Palette =
        {
            Color.FromArgb(33, 120, 200), Color.FromArgb(230, 85, 60), Color.FromArgb(250, 180, 30),
            Color.FromArgb(90, 160, 90), Color.FromArgb(130, 90, 170), Color.FromArgb(100, 110, 120)
        };

        SeriesCollection _series;
        readonly AxesCollection _axisX = new AxesCollection();
        readonly AxesCollection _axisY = new AxesCollection();

        public CartesianChart()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint |
                     ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            Series = new SeriesCollection();
            _axisX.Changed += Repaint;
            _axisY.Changed += Repaint;
        }

        public SeriesCollection Series
        {
            get { return _series; }
            set
            {
                if (_series != null) _series.Changed -= Repaint;
                _series = value ?? new SeriesCollection();
                _series.Changed += Repaint;
                Repaint();
            }
        }

        public AxesCollection AxisX
        {
            get { return _axisX; }
        }

        /// <summary>
        /// Axes added here are never drawn, and only the first X axis counts. LiveCharts draws
        /// every axis it is given.
        /// </summary>
        public AxesCollection AxisY
        {
            get { return _axisY; }
        }

        /// <summary>
        /// This value is stored but never read, so the chart always paints its background.
        /// ElementHost's BackColorTransparent lets the parent show through.
        /// </summary>
        public bool BackColorTransparent { get; set; }

        void Repaint()
        {
            if (IsHandleCreated && InvokeRequired)
                BeginInvoke((MethodInvoker)Repaint);
            else
                Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var g = e.Graphics;
            var series = _series.Where(s => s != null).ToList();
            var all = series.SelectMany(s => s.Values ?? Enumerable.Empty<double>()).ToList();
            int points = series.Count == 0 ? 0 : series.Max(s => s.Values == null ? 0 : s.Values.Count);
            var xAxis = _axisX.FirstOrDefault();
            var labels = xAxis != null && xAxis.ShowLabels && xAxis.Labels != null ? xAxis.Labels : null;
            string xTitle = xAxis != null ? xAxis.Title : null;
            int lh = Font.Height;

            // Legend: a swatch and the title of each series, across the top.
            int x = 8, top = 6;
            for (int i = 0; i < series.Count; i++)
            {
                string title = series[i].Title ?? "Series " + (i + 1);
                using (var b = new SolidBrush(Palette[i % Palette.Length]))
                    g.FillRectangle(b, x, top + (lh - 10) / 2, 10, 10);
                x += 14;
                var w = TextRenderer.MeasureText(title, Font).Width;
                TextRenderer.DrawText(g, title, Font, new Point(x, top), ForeColor);
                x += w + 12;
            }
            int legend = series.Count > 0 ? lh + 10 : 4;

            // Value scale from 0 (or the lowest value) to a round number above the highest.
            double max = all.Count > 0 ? Math.Max(0, all.Max()) : 0, min = all.Count > 0 ? Math.Min(0, all.Min()) : 0;
            if (max == min) max = min + 1;
            double step = NiceStep((max - min) / 5);
            max = Math.Ceiling(max / step) * step;
            min = Math.Floor(min / step) * step;
            var ticks = new List<double>();
            for (double v = min; v <= max + step / 2; v += step) ticks.Add(v);
            int yLabelWidth = ticks.Max(v => TextRenderer.MeasureText(Format(v), Font).Width) + 6;

            var plot = new Rectangle(yLabelWidth + 6, legend + lh / 2, 0, 0);
            int bottom = ClientSize.Height - 6 - (labels != null ? lh + 4 : 0) - (string.IsNullOrEmpty(xTitle) ? 0 : lh + 4);
            plot.Width = Math.Max(1, ClientSize.Width - plot.X - 10);
            plot.Height = Math.Max(1, bottom - plot.Y);
            Func<double, int> yOf = v => plot.Bottom - (int)Math.Round((v - min) / (max - min) * plot.Height);

            using (var grid = new Pen(Color.FromArgb(60, ForeColor)))
            using (var axis = new Pen(Color.FromArgb(140, ForeColor)))
            {
                foreach (var v in ticks)
                {
                    int y = yOf(v);
                    g.DrawLine(v == 0 ? axis : grid, plot.Left, y, plot.Right, y);
                    TextRenderer.DrawText(g, Format(v), Font, new Rectangle(0, y - lh / 2, yLabelWidth, lh), ForeColor,
                        TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
                }
                g.DrawLine(axis, plot.Left, plot.Top, plot.Left, plot.Bottom);
            }

            // Columns: one slot per point, the series side by side inside it.
            int slots = Math.Max(points, labels != null ? labels.Count : 0);
            if (slots > 0)
            {
                float slot = (float)plot.Width / slots;
                float bar = series.Count > 0 ? slot * 0.8f / series.Count : 0;
                for (int s = 0; s < series.Count; s++)
                {
                    var values = series[s].Values;
                    if (values == null) continue;
                    using (var b = new SolidBrush(Palette[s % Palette.Length]))
                        for (int p = 0; p < values.Count; p++)
                        {
                            int y0 = yOf(0), y1 = yOf(values[p]);
                            float left = plot.Left + p * slot + slot * 0.1f + s * bar;
                            g.FillRectangle(b, left, Math.Min(y0, y1), Math.Max(1f, bar - 1), Math.Abs(y1 - y0));
                        }
                }
                if (labels != null)
                    for (int p = 0; p < labels.Count; p++)
                        TextRenderer.DrawText(g, labels[p] ?? "", Font,
                            new Rectangle((int)(plot.Left + p * slot), plot.Bottom + 4, (int)slot, lh), ForeColor,
                            TextFormatFlags.HorizontalCenter | TextFormatFlags.EndEllipsis);
            }
            if (!string.IsNullOrEmpty(xTitle))
                TextRenderer.DrawText(g, xTitle, Font, new Rectangle(plot.Left, ClientSize.Height - lh - 6, plot.Width, lh), ForeColor,
                    TextFormatFlags.HorizontalCenter);
        }

        static double NiceStep(double raw)
        {
            if (raw <= 0 || double.IsNaN(raw)) return 1;
            double mag = Math.Pow(10, Math.Floor(Math.Log10(raw)));
            double f = raw / mag;
            return (f <= 1 ? 1 : f <= 2 ? 2 : f <= 5 ? 5 : 10) * mag;
        }

        static string Format(double v)
        {
            return v.ToString(Math.Abs(v) >= 100 || v == Math.Round(v) ? "#,0" : "#,0.##");
        }
    }
}
