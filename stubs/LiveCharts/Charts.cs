// Stand-in for LiveCharts, LiveCharts.Wpf and LiveCharts.WinForms (WPF charts; no WPF under Mono), with the one WPF brush
// the code names: charts are plain controls that keep their series and values (they draw nothing).
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LiveCharts
{
    public enum LegendLocation { None, Left }
    public enum TooltipSelectionMode { OnlySender }

    public interface ISeriesView
    {
        string Title { get; }
        IList Values { get; }
    }

    public class SeriesCollection : List<ISeriesView> { }
    public class ChartValues<T> : List<T> { }
}

namespace LiveCharts.Wpf
{
    public class PieSeries : ISeriesView
    {
        public string Title { get; set; }
        public IList Values { get; set; }
        public bool DataLabels { get; set; }
        public System.Windows.Media.Brush Foreground { get; set; }
    }

    public class DefaultTooltip
    {
        public TooltipSelectionMode SelectionMode { get; set; }
    }
}

namespace LiveCharts.WinForms
{
    public class PieChart : Control
    {
        public SeriesCollection Series { get; set; }
        public LegendLocation LegendLocation { get; set; }
        public object DataTooltip { get; set; } = new Wpf.DefaultTooltip();
        public double HoverPushOut { get; set; }
    }

    public class CartesianChart : Control { }
}

namespace System.Windows.Media
{
    public class Brush { }

    public static class Brushes
    {
        public static Brush Black { get; } = new Brush();
    }
}
