// Stand-in for the framework's chart control (System.Windows.Forms.DataVisualization.Charting),
// used on non-Windows builds because Mono's copy is a skeleton that throws NotImplementedException.
// It has only the members ElmeRel calls. This file: chart areas, their axes, cursors and scales.

using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class ChartArea
    {
        public ChartArea()
        {
            AxisX = new Axis(this, true);
            AxisY = new Axis(this, false);
            CursorX = new Cursor(this);
            CursorY = new Cursor(this);
        }

        public string Name { get; set; }
        public Axis AxisX { get; }
        public Axis AxisY { get; }
        public Cursor CursorX { get; }
        public Cursor CursorY { get; }
        internal Chart Chart { get; set; }

        internal void Invalidate() => Chart?.Invalidate();
    }

    public class Axis
    {
        readonly ChartArea area;
        readonly bool isX;
        double minimum = double.NaN, maximum = double.NaN, interval;
        string title;

        internal Axis(ChartArea area, bool isX)
        {
            this.area = area;
            this.isX = isX;
            ScaleView = new AxisScaleView(this);
        }

        // NaN means "from the data of all series on this area".
        public double Minimum { get => minimum; set { minimum = value; area.Invalidate(); } }
        public double Maximum { get => maximum; set { maximum = value; area.Invalidate(); } }
        public string Title { get => title; set { title = value; area.Invalidate(); } }
        // Grid spacing; 0 or NaN means automatic.
        public double Interval { get => interval; set { interval = value; area.Invalidate(); } }
        public IntervalAutoMode IntervalAutoMode { get; set; }
        public DateTimeIntervalType IntervalType { get; set; }
        public AxisScaleView ScaleView { get; }

        // The exact inverse of where the paint puts a value on this axis (Y grows upward).
        public double PixelPositionToValue(double position)
        {
            if (area.Chart == null)
                return double.NaN;
            return GetScale(area.Chart.PlotRectangle()).ToValue(position);
        }

        internal AxisScale GetScale(Rectangle plot)
        {
            double min, max;
            GetView(out min, out max);
            return isX ? new AxisScale(min, max, plot.Left, plot.Width) : new AxisScale(min, max, plot.Bottom, -plot.Height);
        }

        // The range shown now: Minimum and Maximum, a NaN one taken from the data and rounded out to a
        // round step; an empty or zero-width range is widened by 1 each way.
        internal void GetView(out double min, out double max)
        {
            min = minimum;
            max = maximum;
            bool autoMin = double.IsNaN(min), autoMax = double.IsNaN(max);
            if (autoMin || autoMax)
            {
                double low, high;
                DataRange(out low, out high);
                if (autoMin)
                    min = double.IsNaN(low) ? max : low;
                if (autoMax)
                    max = double.IsNaN(high) ? min : high;
                if (double.IsNaN(min))
                    min = max = 0;
            }
            if (!Finite(min) || !Finite(max) || !Finite(max - min))
            {
                min = -1;
                max = 1;
            }
            if (min > max)
                (min, max) = (max, min);
            if (!(max > min))
            {
                double widen = Math.Max(1, Math.Abs(min) * 1e-9);
                min -= widen;
                max += widen;
            }
            double step = NiceStep((max - min) / 5);
            if (autoMin)
                min = Math.Floor(min / step) * step;
            if (autoMax)
                max = Math.Ceiling(max / step) * step;
        }

        void DataRange(out double low, out double high)
        {
            low = high = double.NaN;
            Chart chart = area.Chart;
            if (chart == null)
                return;
            foreach (Series series in chart.Series)
            {
                if (chart.AreaOf(series) != area)
                    continue;
                foreach (DataPoint point in series.Points)
                {
                    double v = isX ? point.XValue : point.Y1;
                    if (!Finite(v))
                        continue;
                    if (double.IsNaN(low) || v < low)
                        low = v;
                    if (double.IsNaN(high) || v > high)
                        high = v;
                }
            }
        }

        internal double GridStep(double min, double max)
        {
            if (interval > 0 && Finite(interval) && (max - min) / interval <= 50)
                return interval;
            return NiceStep((max - min) / 5);
        }

        // 1, 2 or 5 times a power of ten, near the raw step.
        static double NiceStep(double raw)
        {
            if (!(raw > 0) || !Finite(raw))
                return 1;
            double power = Math.Pow(10, Math.Floor(Math.Log10(raw)));
            double f = raw / power;
            return (f < 1.5 ? 1 : f < 3 ? 2 : f < 7 ? 5 : 10) * power;
        }

        internal static bool Finite(double v) => !double.IsNaN(v) && !double.IsInfinity(v);
    }

    // Maps the values of one axis to pixels and back: Origin is the pixel of Min, Length the signed
    // number of pixels from Min to Max.
    internal struct AxisScale
    {
        public readonly double Min, Max, Origin, Length;

        public AxisScale(double min, double max, double origin, double length)
        {
            Min = min;
            Max = max;
            Origin = origin;
            Length = length;
        }

        public double ToPixel(double value) => Origin + (value - Min) / (Max - Min) * Length;
        public double ToValue(double pixel) => Min + (pixel - Origin) / Length * (Max - Min);
        public bool Contains(double value) => Axis.Finite(value) && value >= Min && value <= Max;
    }

    public class AxisScaleView
    {
        readonly Axis axis;

        internal AxisScaleView(Axis axis) { this.axis = axis; }

        public double ViewMinimum { get { double min, max; axis.GetView(out min, out max); return min; } }
        public double ViewMaximum { get { double min, max; axis.GetView(out min, out max); return max; } }
    }

    public class Cursor
    {
        readonly ChartArea area;
        double position = double.NaN;

        internal Cursor(ChartArea area) { this.area = area; }

        public double Position { get => position; set { position = value; area.Invalidate(); } }
    }

    public enum IntervalAutoMode { FixedCount, VariableCount }

    public enum DateTimeIntervalType { Auto }
}
