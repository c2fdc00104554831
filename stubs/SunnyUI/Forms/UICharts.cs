// Stand-in for Sunny.UI (not served by NuGet): the bar and doughnut charts with their option types; the bar chart draws
// its series as bars per X-axis label, with legend, axis names and scale lines; the doughnut chart its data as a ring.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Sunny.UI
{
    public enum UIChartStyleType { Default, Plain, Dark, PolygonalLine }
    public enum UIOrient { Vertical, Horizontal }
    public enum UITopAlignment { Top, Center, Bottom }
    public enum UILeftAlignment { Left, Center, Right }

    /// <summary>
    /// Neither chart draws the title or its subtext, unlike Sunny.UI, which shows them above the
    /// chart.
    /// </summary>
    public class UITitle
    {
        public string Text { get; set; }
        public string SubText { get; set; }
    }

    /// <summary>
    /// Neither chart reads this legend: the bar chart lists its series names along the top left and
    /// the doughnut lists its items under the ring, unlike Sunny.UI, which draws Legend.Data where
    /// Orient, Top and Left place it.
    /// </summary>
    public class UILegend
    {
        public UIOrient Orient { get; set; }
        public UITopAlignment Top { get; set; }
        public UILeftAlignment Left { get; set; }
        public List<string> Data { get; } = new List<string>();
        public void AddData(string name) => Data.Add(name);
    }

    public class UIAxis
    {
        public string Name { get; set; }
        public bool Scale { get; set; }
        public List<string> Data { get; } = new List<string>();
    }

    public class UIChartToolTip
    {
        /// <summary>
        /// Setting Visible shows no tooltip in this stub, while Sunny.UI shows the hovered value.
        /// </summary>
        public bool Visible { get; set; }
    }

    public class UIScaleLine
    {
        public string Name { get; set; }
        public double Value { get; set; }
        public Color Color { get; set; } = Color.Red;
    }

    public class UIBarSeries
    {
        public string Name { get; set; }
        public List<double> Data { get; } = new List<double>();
        public void AddData(double value) => Data.Add(value);
    }

    public class UIBarOption
    {
        public UITitle Title { get; set; }
        public UILegend Legend { get; set; }
        public List<UIBarSeries> Series { get; } = new List<UIBarSeries>();
        public UIAxis XAxis { get; } = new UIAxis();
        public UIAxis YAxis { get; } = new UIAxis();
        public UIChartToolTip ToolTip { get; } = new UIChartToolTip();
        public List<UIScaleLine> YAxisScaleLines { get; } = new List<UIScaleLine>();
    }

    public class UIDoughnutSeries
    {
        public string Name { get; set; }
        internal List<KeyValuePair<string, double>> Data { get; } = new List<KeyValuePair<string, double>>();
        public void AddData(string name, double value) => Data.Add(new KeyValuePair<string, double>(name, value));
    }

    public class UIDoughnutOption
    {
        public UITitle Title { get; set; }
        public List<UIDoughnutSeries> Series { get; } = new List<UIDoughnutSeries>();
    }

    public class UIDoughnutChart : UIControl
    {
        UIDoughnutOption option;

        public Font LegendFont { get; set; }
        public Font SubFont { get; set; }

        public void SetOption(UIDoughnutOption option) { this.option = option; Invalidate(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var data = option?.Series.SelectMany(s => s.Data).ToList();
            double sum = data?.Sum(v => v.Value) ?? 0;
            int d = Math.Min(Width, Height - 20 * (data?.Count ?? 0)) - 20;
            if (sum <= 0 || d <= 0) return;
            var font = LegendFont ?? Font;
            int w = Math.Max(1, d / 5);
            var r = new Rectangle((Width - d + w) / 2, 10 + w / 2, d - w, d - w);
            float start = -90;
            for (int i = 0; i < data.Count; i++)
            {
                var c = UIBarChart.colors[i % UIBarChart.colors.Length];
                float sweep = (float)(data[i].Value / sum * 360);
                using (var p = new Pen(c, w)) if (sweep > 0) e.Graphics.DrawArc(p, r, start, sweep);
                start += sweep;
                using (var b = new SolidBrush(c)) e.Graphics.FillRectangle(b, 10, d + 24 + 20 * i, 14, 14);
                TextRenderer.DrawText(e.Graphics, data[i].Key + "  " + data[i].Value, font, new Point(30, d + 22 + 20 * i), c);
            }
        }
    }

    public class UIBarChart : UIControl
    {
        internal static readonly Color[] colors = { Color.FromArgb(80, 160, 255), Color.FromArgb(110, 190, 40), Color.FromArgb(220, 155, 40), Color.FromArgb(230, 80, 80), Color.FromArgb(160, 100, 220), Color.FromArgb(40, 190, 190) };
        UIBarOption option;

        /// <summary>
        /// ChartStyleType is only stored, and the bars always take the fixed colors below, unlike
        /// Sunny.UI, whose chart styles change the colors.
        /// </summary>
        public UIChartStyleType ChartStyleType { get; set; }
        public Font LegendFont { get; set; }
        public Font SubFont { get; set; }

        public void SetOption(UIBarOption option) { this.option = option; Invalidate(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (option == null) return;
            var g = e.Graphics;
            var font = LegendFont ?? Font;
            var plot = new Rectangle(50, 40, Width - 80, Height - 80);
            if (plot.Width <= 0 || plot.Height <= 0) return;
            double max = option.Series.SelectMany(s => s.Data).Concat(option.YAxisScaleLines.Select(l => l.Value)).DefaultIfEmpty(1).Max();
            if (max <= 0) max = 1;
            Func<double, int> y = v => plot.Bottom - (int)(v / max * plot.Height);
            g.DrawLine(Pens.Gray, plot.Left, plot.Top, plot.Left, plot.Bottom);
            g.DrawLine(Pens.Gray, plot.Left, plot.Bottom, plot.Right, plot.Bottom);
            TextRenderer.DrawText(g, option.YAxis.Name, font, new Point(4, plot.Top - 30), ForeColor);
            TextRenderer.DrawText(g, option.XAxis.Name, font, new Point(plot.Right - 20, plot.Bottom + 20), ForeColor);
            TextRenderer.DrawText(g, max.ToString("0.##"), font, new Point(4, plot.Top - 8), ForeColor);
            int n = Math.Max(1, Math.Max(option.XAxis.Data.Count, option.Series.Select(s => s.Data.Count).DefaultIfEmpty(0).Max()));
            int slot = plot.Width / n, bar = Math.Max(1, (slot - 10) / Math.Max(1, option.Series.Count));
            for (int i = 0; i < n; i++)
            {
                if (i < option.XAxis.Data.Count)
                    TextRenderer.DrawText(g, option.XAxis.Data[i], font, new Rectangle(plot.Left + i * slot, plot.Bottom + 2, slot, 18), ForeColor, TextFormatFlags.HorizontalCenter);
                for (int s = 0; s < option.Series.Count; s++)
                {
                    if (i >= option.Series[s].Data.Count) continue;
                    int top = y(option.Series[s].Data[i]);
                    using (var b = new SolidBrush(colors[s % colors.Length])) g.FillRectangle(b, plot.Left + i * slot + 5 + s * bar, top, bar - 2, plot.Bottom - top);
                }
            }
            foreach (var line in option.YAxisScaleLines)
                using (var p = new Pen(line.Color)) { g.DrawLine(p, plot.Left, y(line.Value), plot.Right, y(line.Value)); TextRenderer.DrawText(g, line.Name, font, new Point(plot.Right - 40, y(line.Value) - 16), line.Color); }
            int x = plot.Left;
            for (int s = 0; s < option.Series.Count; s++)
            {
                using (var b = new SolidBrush(colors[s % colors.Length])) g.FillRectangle(b, x, 8, 14, 14);
                TextRenderer.DrawText(g, option.Series[s].Name, font, new Point(x + 18, 6), ForeColor);
                x += 30 + TextRenderer.MeasureText(option.Series[s].Name ?? "", font).Width;
            }
        }
    }
}
