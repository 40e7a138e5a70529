// Stand-in for the framework's chart control (System.Windows.Forms.DataVisualization.Charting),
// used on non-Windows builds because Mono's copy is a skeleton that throws NotImplementedException.
// It has only the members ElmeRel calls. This file: series, data points, annotations, collections.

using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// Series, data points, annotations and their collections keep their members in lists, and each
    /// change calls Invalidate on the owning Chart; a Series or annotation learns its Chart only
    /// when a collection's Add sets it, so before that its changes redraw nothing.
    /// </summary>
    public class Series : IDisposable
    {
        string chartArea;
        /// <summary>
        /// A new series defaults to Line here, unlike the library's Series, whose ChartType
        /// defaults to Column.
        /// </summary>
        SeriesChartType chartType = SeriesChartType.Line;
        Color color = Chart.DefaultSeriesColor;
        int borderWidth = 1;

        public Series() { Points = new DataPointCollection(this); }

        public string Name { get; set; }
        // The name of the area the series is drawn on; empty means the first area.
        public string ChartArea { get => chartArea; set { chartArea = value; Invalidate(); } }
        // Only Line is drawn.
        public SeriesChartType ChartType { get => chartType; set { chartType = value; Invalidate(); } }
        public object Tag { get; set; }
        public Color Color { get => color; set { color = value; Invalidate(); } }
        public int BorderWidth { get => borderWidth; set { borderWidth = value; Invalidate(); } }
        public DataPointCollection Points { get; }
        internal Chart Chart { get; set; }

        internal void Invalidate() => Chart?.Invalidate();

        public void Dispose() { }
    }

    /// <summary>
    /// This stub's enum has only Line, while the library's SeriesChartType also has Point, Bar,
    /// Column, Area, Pie and other types.
    /// </summary>
    public enum SeriesChartType { Line }

    public class DataPoint
    {
        public DataPoint() { YValues = new double[1]; }

        public DataPoint(double xValue, double yValue)
        {
            XValue = xValue;
            YValues = new[] { yValue };
        }

        public double XValue { get; set; }
        public double[] YValues { get; set; }
        // YValues[0], or NaN when there is none.
        internal double Y1 => YValues != null && YValues.Length > 0 ? YValues[0] : double.NaN;
    }

    public class DataPointCollection : IEnumerable<DataPoint>
    {
        readonly List<DataPoint> points = new List<DataPoint>();
        readonly Series series;

        internal DataPointCollection(Series series) { this.series = series; }

        public int Count => points.Count;
        public DataPoint this[int index] => points[index];

        public void Add(DataPoint point)
        {
            points.Add(point ?? throw new ArgumentNullException(nameof(point)));
            series.Invalidate();
        }

        // The first value is X and the rest are Y.
        public void Add(params double[] values) => Add(new DataPoint { XValue = values[0], YValues = values.Skip(1).ToArray() });

        public void Clear()
        {
            points.Clear();
            series.Invalidate();
        }

        // valueName is "X" or "Y1" (or "Y"): the first point with the largest or smallest value, or null.
        public DataPoint FindMaxByValue(string valueName) => FindExtreme(valueName, 1);
        public DataPoint FindMinByValue(string valueName) => FindExtreme(valueName, -1);

        // The first point whose value equals value exactly, or null.
        public DataPoint FindByValue(double value, string valueName)
        {
            Func<DataPoint, double> valueOf = Selector(valueName);
            return points.Find(p => valueOf(p) == value);
        }

        DataPoint FindExtreme(string valueName, int sign)
        {
            Func<DataPoint, double> valueOf = Selector(valueName);
            DataPoint best = null;
            foreach (DataPoint point in points)
            {
                double v = valueOf(point);
                if (!double.IsNaN(v) && (best == null || sign * v > sign * valueOf(best)))
                    best = point;
            }
            return best;
        }

        /// <summary>
        /// Only X, Y and Y1 are understood here, and any other name, such as Y2, throws; the
        /// library also accepts names of later Y values like Y2.
        /// </summary>
        static Func<DataPoint, double> Selector(string valueName)
        {
            string name = (valueName ?? "").ToUpperInvariant();
            if (name == "X")
                return p => p.XValue;
            if (name == "Y" || name == "Y1")
                return p => p.Y1;
            throw new ArgumentException("Unknown value name '" + valueName + "'; use X or Y1.", nameof(valueName));
        }

        public IEnumerator<DataPoint> GetEnumerator() => points.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public abstract class Annotation : IDisposable
    {
        bool visible = true;
        Axis axisX, axisY;
        double anchorX = double.NaN, anchorY = double.NaN;

        public string Name { get; set; }
        public bool Visible { get => visible; set { visible = value; Invalidate(); } }
        // The axes that turn AnchorX and AnchorY into pixels; an annotation bound to none is not drawn.
        public Axis AxisX { get => axisX; set { axisX = value; Invalidate(); } }
        public Axis AxisY { get => axisY; set { axisY = value; Invalidate(); } }
        public double AnchorX { get => anchorX; set { anchorX = value; Invalidate(); } }
        public double AnchorY { get => anchorY; set { anchorY = value; Invalidate(); } }
        internal Chart Chart { get; set; }

        internal void Invalidate() => Chart?.Invalidate();

        public void Dispose() { }
    }

    public class CalloutAnnotation : Annotation
    {
        string text = "";

        public string Text { get => text; set { text = value; Invalidate(); } }
    }

    public class SeriesCollection : IEnumerable<Series>
    {
        readonly List<Series> items = new List<Series>();
        readonly Chart chart;

        internal SeriesCollection(Chart chart) { this.chart = chart; }

        public Series this[int index] => items[index];

        public void Add(Series item)
        {
            items.Add(item ?? throw new ArgumentNullException(nameof(item)));
            item.Chart = chart;
            chart.Invalidate();
        }

        public IEnumerator<Series> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class ChartAreaCollection : IEnumerable<ChartArea>
    {
        readonly List<ChartArea> items = new List<ChartArea>();
        readonly Chart chart;

        internal ChartAreaCollection(Chart chart) { this.chart = chart; }

        public int Count => items.Count;
        public ChartArea this[int index] => items[index];

        public void Add(ChartArea item)
        {
            items.Add(item ?? throw new ArgumentNullException(nameof(item)));
            item.Chart = chart;
            chart.Invalidate();
        }

        internal ChartArea Find(string name) => items.Find(a => a.Name == name);

        public IEnumerator<ChartArea> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class AnnotationCollection : IEnumerable<Annotation>
    {
        readonly List<Annotation> items = new List<Annotation>();
        readonly Chart chart;

        internal AnnotationCollection(Chart chart) { this.chart = chart; }

        // An unknown name throws.
        public Annotation this[string name] => items.Find(a => a.Name == name)
            ?? throw new ArgumentException("No chart element named '" + name + "'.", nameof(name));

        public void Add(Annotation item)
        {
            items.Add(item ?? throw new ArgumentNullException(nameof(item)));
            item.Chart = chart;
            chart.Invalidate();
        }

        public IEnumerator<Annotation> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
