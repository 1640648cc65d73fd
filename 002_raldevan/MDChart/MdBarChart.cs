using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using MDChart.Util;
using Telerik.Charting;
using Telerik.Windows.Controls.ChartView;

namespace MDChart
{
    /// <summary>
    /// Draws a bar chart of categories × series: vertical bars (columns) or horizontal bars (belts),
    /// stacked or clustered, with value labels, major grid lines, axis titles and a legend when there
    /// is more than one series.
    /// </summary>
    public abstract class MdBarChartBase : FrameworkElement
    {
        /// <summary>
        /// A null palette is accepted here and replaced by Material when drawing.
        /// </summary>
        ChartPalette _chartPalette = ChartPalettes.Material;
        ChartProp _chartProperties = new ChartProp();
        bool _showLabel;
        string _titleH, _titleV;
        Orientation _orientation = Orientation.Vertical;

        /// <summary>Vertical draws columns, Horizontal draws belts.</summary>
        public Orientation Orientation { get => _orientation; set { _orientation = value; InvalidateVisual(); } }
        public ChartPalette Palette { get => _chartPalette; set { _chartPalette = value; InvalidateVisual(); } }
        public bool ShowLabel { get => _showLabel; set { _showLabel = value; InvalidateVisual(); } }
        public string AxisTitleHorizontal { get => _titleH; set { _titleH = value; InvalidateVisual(); } }
        public string AxisTitleVerical { get => _titleV; set { _titleV = value; InvalidateVisual(); } }
        public ChartProp ChartProperties { get => _chartProperties; set { _chartProperties = value ?? new ChartProp(); InvalidateVisual(); } }

        protected abstract bool Stacked { get; }
        /// <summary>Category names, in display order.</summary>
        protected abstract IList<string> Categories();
        /// <summary>Series names; one series draws no legend.</summary>
        protected abstract IList<string> Series();
        protected abstract double Value(int category, int series);
        protected abstract Brush Fill(int category, int series, IList<Brush> palette);

        public void RedrawChart() => InvalidateVisual();

        /// <summary>Writes the chart, as drawn at its current size (800×500 when not yet shown), to a PNG file.</summary>
        public void ExportToPng(string path)
        {
            // ActualWidth and ActualHeight are 0 before the first layout, so an unshown chart
            // exports at 800×500.
            double w = ActualWidth > 0 ? ActualWidth : 800, h = ActualHeight > 0 ? ActualHeight : 500;
            var visual = new DrawingVisual();
            using (var dc = visual.RenderOpen())
                Draw(dc, new Size(w, h), 1.0);
            // Rounded up so a fractional size is not cut off; a width of 640.4 gives 641 pixels.
            var bmp = new RenderTargetBitmap((int)Math.Ceiling(w), (int)Math.Ceiling(h), 96, 96, PixelFormats.Pbgra32);
            bmp.Render(visual);
            var encoder = new PngBitmapEncoder();
            encoder.Frames.Add(BitmapFrame.Create(bmp));
            // File.Create overwrites an existing file at the path.
            using (var stream = File.Create(path))
                encoder.Save(stream);
        }

        protected override void OnRender(DrawingContext dc)
        {
            // The monitor's pixels per dip is passed so FormattedText is laid out for scaled
            // displays.
            Draw(dc, new Size(ActualWidth, ActualHeight), VisualTreeHelper.GetDpi(this).PixelsPerDip);
        }

        void Draw(DrawingContext dc, Size size, double dip)
        {
            // The background is painted before any early return, so empty data still renders as a
            // white area.
            dc.DrawRectangle(Brushes.White, null, new Rect(size));
            var cats = Categories();
            var series = Series();
            // Returning on empty categories also keeps the Max over the label lists below from
            // running on an empty sequence.
            if (cats.Count == 0 || series.Count == 0 || size.Width < 80 || size.Height < 80) return;
            var brushes = (_chartPalette ?? ChartPalettes.Material).GlobalEntries.Select(e => e.Fill).ToList();
            bool vertical = Orientation == Orientation.Vertical;

            // Value range: stacked bars add up positives and negatives apart.
            double min = 0, max = 0;
            // min and max start at 0, so the value range always includes zero and bars grow from a
            // zero baseline. Stacked values 3, -2 and 4 give a column from -2 to 7; clustered ones
            // give -2 to 4.
            for (int c = 0; c < cats.Count; c++)
            {
                double pos = 0, neg = 0;
                for (int s = 0; s < series.Count; s++)
                {
                    double v = Value(c, s);
                    // A value of exactly 0 lands in neg, where it adds nothing.
                    if (Stacked) { if (v > 0) pos += v; else neg += v; }
                    else { pos = Math.Max(pos, v); neg = Math.Min(neg, v); }
                }
                max = Math.Max(max, pos);
                min = Math.Min(min, neg);
            }
            // The scale runs from the first to the last tick, so every bar fits inside it. A range
            // of 0 to 7 becomes ticks 0, 2, 4, 6, 8 with max 8.
            var ticks = ChartMath.NiceTicks(min, max);
            min = ticks[0];
            max = ticks[ticks.Count - 1];

            // Plot area, leaving room for the axis labels, titles and legend.
            var catLabels = cats.Select(n => Text(n ?? "", 11, dip)).ToList();
            var tickLabels = ticks.Select(t => Text(ChartMath.Format(t), 11, dip)).ToList();
            double catExtent = vertical ? catLabels.Max(t => t.Height) : catLabels.Max(t => t.Width);
            double tickExtent = vertical ? tickLabels.Max(t => t.Width) : tickLabels.Max(t => t.Height);
            // Category labels of belts take at most a third of the width, so long names cannot
            // squeeze out the plot.
            double left = 10 + (vertical ? tickExtent : Math.Min(catExtent, size.Width / 3)) + 6;
            double bottom = 10 + (vertical ? catExtent : tickExtent) + 6;
            double top = 10, right = 10;
            // Each title and the legend row reserve 20 pixels on their side.
            if (!string.IsNullOrEmpty(_titleV)) left += 20;
            if (!string.IsNullOrEmpty(_titleH)) bottom += 20;
            if (series.Count > 1) top += 20;
            // Max(1, …) keeps the plot from a negative size when the labels are wider than the
            // element.
            var plot = new Rect(left, top, Math.Max(1, size.Width - left - right), Math.Max(1, size.Height - top - bottom));

            // The vertical axis grows upward, so values are taken off the bottom. With min 0, max
            // 8, a plot 400 high and its bottom at 450, the value 2 maps to 350. max > min always
            // holds because NiceTicks returns at least two distinct ticks.
            Func<double, double> pos0 = v => vertical
                ? plot.Bottom - (v - min) / (max - min) * plot.Height
                : plot.Left + (v - min) / (max - min) * plot.Width;
            var axisPen = new Pen(Brushes.Gray, 1);
            var gridPen = new Pen(Brushes.LightGray, 0.5);
            var vis = (_chartProperties ?? new ChartProp()).MajorLinesVisibility;
            // The flags follow the screen axes, not the roles: Y always gives horizontal lines.
            // Value and category lines therefore swap flags when the orientation turns.
            bool valueLines = vertical ? vis.HasFlag(GridLineVisibility.Y) : vis.HasFlag(GridLineVisibility.X);
            bool categoryLines = vertical ? vis.HasFlag(GridLineVisibility.X) : vis.HasFlag(GridLineVisibility.Y);

            // Value axis: ticks, labels and major grid lines.
            for (int i = 0; i < ticks.Count; i++)
            {
                double p = pos0(ticks[i]);
                var t = tickLabels[i];
                if (vertical)
                {
                    if (valueLines) dc.DrawLine(gridPen, new Point(plot.Left, p), new Point(plot.Right, p));
                    dc.DrawText(t, new Point(plot.Left - 4 - t.Width, p - t.Height / 2));
                }
                else
                {
                    if (valueLines) dc.DrawLine(gridPen, new Point(p, plot.Top), new Point(p, plot.Bottom));
                    dc.DrawText(t, new Point(p - t.Width / 2, plot.Bottom + 4));
                }
            }

            // Bars, category by category.
            double slot = (vertical ? plot.Width : plot.Height) / cats.Count;
            // Bars fill 70% of each slot and leave 15% on either side. Clustered bars split that
            // band among the series, so a slot of 100 with 3 series gives bars about 23.3 wide.
            double barBand = slot * 0.7;
            double barWidth = Stacked ? barBand : barBand / series.Count;
            // The range includes zero, so this point always lies on the plot.
            double zero = pos0(0);
            for (int c = 0; c < cats.Count; c++)
            {
                // Offsets the band to the middle of its slot.
                double start = (vertical ? plot.Left : plot.Top) + c * slot + (slot - barBand) / 2;
                double pos = 0, neg = 0;
                for (int s = 0; s < series.Count; s++)
                {
                    double v = Value(c, s);
                    double from = 0;
                    // Each stacked segment starts where the last one of the same sign ended, so
                    // positives build up and negatives down in any series order. Clustered bars
                    // always start at 0.
                    if (Stacked) { from = v >= 0 ? pos : neg; if (v >= 0) pos += v; else neg += v; }
                    double a = pos0(from), b = pos0(from + v);
                    double off = start + (Stacked ? 0 : s * barWidth);
                    // Min and Abs give a rectangle of positive size when a negative value puts b
                    // on the far side of a.
                    var rect = vertical
                        ? new Rect(off, Math.Min(a, b), barWidth, Math.Abs(a - b))
                        : new Rect(Math.Min(a, b), off, Math.Abs(a - b), barWidth);
                    dc.DrawRectangle(Fill(c, s, brushes), null, rect);
                    if (_showLabel)
                    {
                        var t = Text(ChartMath.Format(v), 10, dip);
                        Point at;
                        // Stacked labels sit centred inside their segment. Clustered labels sit
                        // past the bar's end on the side its sign points to.
                        if (Stacked)
                            at = new Point(rect.Left + (rect.Width - t.Width) / 2, rect.Top + (rect.Height - t.Height) / 2);
                        else if (vertical)
                            at = new Point(rect.Left + (rect.Width - t.Width) / 2, v >= 0 ? rect.Top - t.Height : rect.Bottom);
                        else
                            at = new Point(v >= 0 ? rect.Right + 2 : rect.Left - t.Width - 2, rect.Top + (rect.Height - t.Height) / 2);
                        dc.DrawText(t, at);
                    }
                }
                var label = catLabels[c];
                double mid = (vertical ? plot.Left : plot.Top) + (c + 0.5) * slot;
                if (vertical)
                {
                    if (categoryLines) dc.DrawLine(gridPen, new Point(mid, plot.Top), new Point(mid, plot.Bottom));
                    dc.DrawText(label, new Point(mid - label.Width / 2, plot.Bottom + 4));
                }
                else
                {
                    if (categoryLines) dc.DrawLine(gridPen, new Point(plot.Left, mid), new Point(plot.Right, mid));
                    dc.DrawText(label, new Point(plot.Left - 4 - label.Width, mid - label.Height / 2));
                }
            }

            // Axes through zero on the value axis, at the plot edge on the category axis.
            if (vertical)
            {
                // The axes are drawn after the bars so that bar ends never cover them.
                dc.DrawLine(axisPen, new Point(plot.Left, plot.Top), new Point(plot.Left, plot.Bottom));
                dc.DrawLine(axisPen, new Point(plot.Left, zero), new Point(plot.Right, zero));
            }
            else
            {
                dc.DrawLine(axisPen, new Point(plot.Left, plot.Bottom), new Point(plot.Right, plot.Bottom));
                dc.DrawLine(axisPen, new Point(zero, plot.Top), new Point(zero, plot.Bottom));
            }

            if (!string.IsNullOrEmpty(_titleH))
            {
                var t = Text(_titleH, 12, dip);
                dc.DrawText(t, new Point(plot.Left + (plot.Width - t.Width) / 2, size.Height - 6 - t.Height));
            }
            if (!string.IsNullOrEmpty(_titleV))
            {
                var t = Text(_titleV, 12, dip);
                // Rotating -90° about the anchor point makes the text read bottom to top. Placing
                // that point at the plot's middle plus half the text width centres the title along
                // the plot.
                dc.PushTransform(new RotateTransform(-90, 6, plot.Top + (plot.Height + t.Width) / 2));
                dc.DrawText(t, new Point(6, plot.Top + (plot.Height + t.Width) / 2));
                // Pop must pair with the PushTransform, or all later drawing stays rotated.
                dc.Pop();
            }

            // Legend along the top when there are several series.
            if (series.Count > 1)
            {
                double x = plot.Left;
                for (int s = 0; s < series.Count; s++)
                {
                    var t = Text(series[s] ?? "", 11, dip);
                    // The swatch takes category 0's fill. That matches the bars only while the
                    // fill depends on the series alone, as in the multi chart.
                    dc.DrawRectangle(Fill(0, s, brushes), null, new Rect(x, 8, 10, 10));
                    dc.DrawText(t, new Point(x + 14, 13 - t.Height / 2));
                    // The next entry starts after the 10-pixel swatch, a 4-pixel gap, the text and
                    // 10 more pixels.
                    x += 24 + t.Width;
                }
            }
        }

        static FormattedText Text(string s, double size, double dip)
        {
            return new FormattedText(s, CultureInfo.CurrentCulture, FlowDirection.LeftToRight,
                new Typeface("Segoe UI"), size, Brushes.Black, dip);
        }
    }

    /// <summary>A bar chart of one series; each bar takes the next palette colour.</summary>
    public class MdSingleBarChartControl : MdBarChartBase
    {
        List<BaseData> _data = new List<BaseData>();
        /// <summary>
        /// _shown is the display order, while _data keeps the order the data came in, which fixes
        /// the colours.
        /// </summary>
        List<BaseData> _shown = new List<BaseData>();

        public List<BaseData> Data
        {
            get => _data;
            // The copy lets Sort and NoSort reorder the view without touching the assigned list.
            set { _data = value ?? new List<BaseData>(); _shown = _data.ToList(); InvalidateVisual(); }
        }

        /// <summary>Orders the bars by value, descending when <paramref name="descending"/> is true.</summary>
        public void Sort(bool? descending)
        {
            // A null or false argument sorts ascending. OrderBy is stable, so equal values keep
            // their data order.
            _shown = descending == true ? _data.OrderByDescending(d => d.Value).ToList() : _data.OrderBy(d => d.Value).ToList();
            InvalidateVisual();
        }

        /// <summary>Restores the data order.</summary>
        public void NoSort()
        {
            _shown = _data.ToList();
            InvalidateVisual();
        }

        protected override bool Stacked => false;
        protected override IList<string> Categories() => _shown.Select(d => d.Name).ToList();
        /// <summary>
        /// One unnamed series means no legend, and each bar fills the whole band.
        /// </summary>
        protected override IList<string> Series() => new[] { "" };
        protected override double Value(int category, int series) => _shown[category].Value;

        protected override Brush Fill(int category, int series, IList<Brush> palette)
        {
            // An item's own brush wins. Otherwise the colour follows the item's position in _data,
            // so a bar keeps its colour after sorting.
            return _shown[category].Brush ?? palette[_data.IndexOf(_shown[category]) % palette.Count];
        }
    }

    /// <summary>A bar chart of several groups: Data holds one list per group, the items in the same order in each.</summary>
    public class MdMultiBarChartControl : MdBarChartBase
    {
        List<List<BaseMultiData>> _data = new List<List<BaseMultiData>>();
        ChartSeriesCombineMode _mode = ChartSeriesCombineMode.Cluster;

        public List<List<BaseMultiData>> Data
        {
            get => _data;
            set { _data = value ?? new List<List<BaseMultiData>>(); InvalidateVisual(); }
        }

        public ChartSeriesCombineMode BarCombineMode
        {
            get => _mode;
            set { _mode = value; InvalidateVisual(); }
        }

        protected override bool Stacked => _mode == ChartSeriesCombineMode.Stack;

        protected override IList<string> Categories()
        {
            // The first group fixes the categories. Items past that count in longer groups are not
            // drawn.
            return _data.Count == 0 ? new List<string>() : _data[0].Select(d => d.RepresentativeName).ToList();
        }

        protected override IList<string> Series()
        {
            // An empty group still counts as a series, with an empty name.
            return _data.Select(g => g.Count > 0 ? g[0].GroupName : "").ToList();
        }

        protected override double Value(int category, int series)
        {
            // A group shorter than the first reads 0 for its missing items.
            return category < _data[series].Count ? _data[series][category].Val : 0;
        }

        /// <summary>
        /// The colour depends only on the series, so the legend's category-0 swatch matches every
        /// bar.
        /// </summary>
        protected override Brush Fill(int category, int series, IList<Brush> palette) => palette[series % palette.Count];
    }
}

namespace MDChart.Util
{
    /// <summary>Axis arithmetic of the charts.</summary>
    public static class ChartMath
    {
        /// <summary>Round tick values (1, 2 or 5 × 10^n apart) covering [min, max], about five of them.</summary>
        public static List<double> NiceTicks(double min, double max)
        {
            // Equal bounds, such as all-zero data, are widened by one so the step is above zero
            // and Log10 stays finite.
            if (max - min < 1e-12) { max = min + 1; }
            double raw = (max - min) / 5;
            double mag = Math.Pow(10, Math.Floor(Math.Log10(raw)));
            // Range 0 to 7 gives raw 1.4, mag 1 and step 2; range 0 to 23 gives step 5. Including
            // 10 guarantees a match, since raw < 10 × mag.
            double step = new[] { 1, 2, 5, 10 }.Select(m => m * mag).First(s => s >= raw - 1e-12);
            var ticks = new List<double>();
            // The loop starts at the multiple of step at or below min and stops once a tick
            // reaches max. The tolerance keeps an extra tick from being added when max lies on a
            // tick.
            for (double t = Math.Floor(min / step) * step; t < max + step - 1e-9 * step; t += step)
                ticks.Add(Math.Round(t / step) * step);
            // At least two ticks are always returned, so callers get a range of nonzero width.
            if (ticks.Count < 2) ticks.Add(ticks[0] + step);
            return ticks;
        }

        /// <summary>A value as a label: at most four decimals, no trailing zeros.</summary>
        public static string Format(double v) => v.ToString("0.####", CultureInfo.CurrentCulture);
    }
}
