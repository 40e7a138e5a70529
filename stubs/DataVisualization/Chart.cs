// Stand-in for the framework's chart control (System.Windows.Forms.DataVisualization.Charting),
// used on non-Windows builds because Mono's copy is a skeleton that throws NotImplementedException.
// It has only the members ElmeRel calls. This file: the Chart control, its paint and its hit test.

using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Chart : Control, ISupportInitialize
    {
        internal static readonly Color DefaultSeriesColor = Color.FromArgb(65, 140, 240);
        static readonly Color GridColor = Color.FromArgb(220, 220, 220);
        static readonly Color CalloutColor = Color.FromArgb(255, 255, 225);
        static readonly StringFormat Below = new StringFormat { Alignment = StringAlignment.Center };
        static readonly StringFormat LeftOf = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center };
        static readonly StringFormat Centred = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };

        public Chart()
        {
            ChartAreas = new ChartAreaCollection(this);
            Series = new SeriesCollection(this);
            Annotations = new AnnotationCollection(this);
            BackColor = Color.White;
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        public ChartAreaCollection ChartAreas { get; }
        public SeriesCollection Series { get; }
        public AnnotationCollection Annotations { get; }

        /// <summary>
        /// BeginInit does nothing in this stub, while the real control holds back layout and
        /// painting until the matching EndInit.
        /// </summary>
        public void BeginInit() { }

        public void EndInit() => Invalidate();

        // The one layout of the plot rectangle: paint, HitTest and Axis.PixelPositionToValue all use it,
        // so a click maps to the value drawn under it.
        internal Rectangle PlotRectangle()
        {
            int fh = Font.Height;
            // The margins are fixed multiples of the font height; for a 16-pixel font that is left
            // 90, top 16, right 32 and bottom 59. The real chart instead sizes its plot area from
            // the labels and titles it measures.
            int left = 5 * fh + 10, top = fh, right = 2 * fh, bottom = 3 * fh + 11;
            return new Rectangle(left, top,
                Math.Max(1, ClientSize.Width - left - right), Math.Max(1, ClientSize.Height - top - bottom));
        }

        // The area a series is drawn on: the one it names, or the first when it names none.
        internal ChartArea AreaOf(Series series) => ChartAreas.Count == 0 ? null
            : string.IsNullOrEmpty(series.ChartArea) ? ChartAreas[0] : ChartAreas.Find(series.ChartArea);

        public HitTestResult HitTest(int x, int y)
        {
            Rectangle plot = PlotRectangle();
            if (!plot.Contains(x, y))
                return new HitTestResult(ChartElementType.Nothing);
            foreach (Series series in Series)
            {
                ChartArea area = AreaOf(series);
                if (area == null || series.ChartType != SeriesChartType.Line)
                    continue;
                AxisScale sx = area.AxisX.GetScale(plot), sy = area.AxisY.GetScale(plot);
                double tolerance = 3 + Math.Max(1, series.BorderWidth) / 2.0;
                double px = 0, py = 0;
                bool havePrevious = false;
                foreach (DataPoint point in series.Points)
                {
                    double qx = sx.ToPixel(point.XValue), qy = sy.ToPixel(point.Y1);
                    bool drawable = Axis.Finite(qx) && Axis.Finite(qy);
                    if (drawable && SegmentDistance(x, y, havePrevious ? px : qx, havePrevious ? py : qy, qx, qy) <= tolerance)
                        return new HitTestResult(ChartElementType.DataPoint);
                    px = qx;
                    py = qy;
                    havePrevious = drawable;
                }
            }
            return new HitTestResult(ChartElementType.PlottingArea);
        }

        static double SegmentDistance(double x, double y, double x0, double y0, double x1, double y1)
        {
            double dx = x1 - x0, dy = y1 - y0, length2 = dx * dx + dy * dy;
            double t = length2 > 0 ? Math.Max(0, Math.Min(1, ((x - x0) * dx + (y - y0) * dy) / length2)) : 0;
            double ex = x0 + t * dx - x, ey = y0 + t * dy - y;
            return Math.Sqrt(ex * ex + ey * ey);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            Rectangle plot = PlotRectangle();
            g.FillRectangle(Brushes.White, plot);
            // Every area in this stub is drawn over the same plot rectangle, so several areas
            // overlap; the real chart gives each area its own region of the control.
            foreach (ChartArea area in ChartAreas)
                DrawAxes(g, area, plot);

            g.SetClip(plot);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            foreach (Series series in Series)
            {
                ChartArea area = AreaOf(series);
                // Series of any type other than Line are skipped here, both in paint and in
                // HitTest, while the real chart draws every chart type.
                if (area == null || series.ChartType != SeriesChartType.Line)
                    continue;
                // Every series without a color gets this one blue, while the real chart gives each
                // series the next color of its palette.
                Color color = series.Color.IsEmpty ? DefaultSeriesColor : series.Color;
                using (var pen = new Pen(color, Math.Max(1, series.BorderWidth)))
                    DrawSeries(g, pen, series.Points, area.AxisX.GetScale(plot), area.AxisY.GetScale(plot), plot);
            }
            g.SmoothingMode = SmoothingMode.Default;
            g.ResetClip();

            foreach (ChartArea area in ChartAreas)
                DrawCursors(g, area, plot);
            foreach (CalloutAnnotation callout in Annotations.OfType<CalloutAnnotation>())
                DrawCallout(g, callout, plot);
        }

        void DrawAxes(Graphics g, ChartArea area, Rectangle plot)
        {
            AxisScale sx = area.AxisX.GetScale(plot), sy = area.AxisY.GetScale(plot);
            using (var gridPen = new Pen(GridColor))
            using (var brush = new SolidBrush(ForeColor))
            {
                foreach (double v in GridValues(area.AxisX, sx))
                {
                    float p = (float)sx.ToPixel(v);
                    g.DrawLine(gridPen, p, plot.Top, p, plot.Bottom);
                    g.DrawString(Label(v), Font, brush, p, plot.Bottom + 4, Below);
                }
                foreach (double v in GridValues(area.AxisY, sy))
                {
                    float p = (float)sy.ToPixel(v);
                    g.DrawLine(gridPen, plot.Left, p, plot.Right, p);
                    g.DrawString(Label(v), Font, brush, plot.Left - 4, p, LeftOf);
                }
                g.DrawRectangle(Pens.Black, plot);

                int fh = Font.Height;
                g.DrawString(area.AxisX.Title, Font, brush, plot.Left + plot.Width / 2f, plot.Bottom + fh + 8, Below);
                g.TranslateTransform(2 + fh / 2f, plot.Top + plot.Height / 2f);
                g.RotateTransform(-90);
                g.DrawString(area.AxisY.Title, Font, brush, 0, 0, Centred);
                g.ResetTransform();
            }
        }

        // The grid values of an axis: whole multiples of its grid step inside the view.
        static IEnumerable<double> GridValues(Axis axis, AxisScale scale)
        {
            double step = axis.GridStep(scale.Min, scale.Max);
            double first = Math.Ceiling(scale.Min / step - 1e-9), last = Math.Floor(scale.Max / step + 1e-9);
            if (!(Math.Abs(first) < 1e15 && Math.Abs(last) < 1e15) || last - first > 200)
                yield break;
            for (long k = (long)first; k <= (long)last; k++)
                yield return k * step;
        }

        static string Label(double value) => value.ToString("0.##########", CultureInfo.CurrentCulture);

        // Draws the points as polylines, each segment cut to the plot rectangle so that far-off points
        // never reach GDI+ as huge coordinates; non-finite values break the line.
        static void DrawSeries(Graphics g, Pen pen, DataPointCollection points, AxisScale sx, AxisScale sy, Rectangle plot)
        {
            var run = new List<PointF>();
            for (int i = 1; i < points.Count; i++)
            {
                double x0 = sx.ToPixel(points[i - 1].XValue), y0 = sy.ToPixel(points[i - 1].Y1);
                double x1 = sx.ToPixel(points[i].XValue), y1 = sy.ToPixel(points[i].Y1);
                bool cutStart, cutEnd;
                if (!Clip(plot, ref x0, ref y0, ref x1, ref y1, out cutStart, out cutEnd))
                {
                    Flush(g, pen, run);
                    continue;
                }
                if (cutStart || run.Count == 0)
                {
                    Flush(g, pen, run);
                    run.Add(new PointF((float)x0, (float)y0));
                }
                run.Add(new PointF((float)x1, (float)y1));
                if (cutEnd)
                    Flush(g, pen, run);
            }
            Flush(g, pen, run);
        }

        static void Flush(Graphics g, Pen pen, List<PointF> run)
        {
            if (run.Count > 1)
                g.DrawLines(pen, run.ToArray());
            run.Clear();
        }

        // Liang-Barsky: cuts the segment to the rectangle; false when nothing of it is inside.
        static bool Clip(Rectangle r, ref double x0, ref double y0, ref double x1, ref double y1, out bool cutStart, out bool cutEnd)
        {
            cutStart = cutEnd = false;
            if (!Axis.Finite(x0) || !Axis.Finite(y0) || !Axis.Finite(x1) || !Axis.Finite(y1))
                return false;
            double dx = x1 - x0, dy = y1 - y0, t0 = 0, t1 = 1;
            double[] p = { -dx, dx, -dy, dy };
            double[] q = { x0 - r.Left, r.Right - x0, y0 - r.Top, r.Bottom - y0 };
            for (int i = 0; i < 4; i++)
            {
                if (p[i] == 0 && q[i] < 0)
                    return false;
                if (p[i] == 0)
                    continue;
                double t = q[i] / p[i];
                if (p[i] < 0 ? t > t1 : t < t0)
                    return false;
                if (p[i] < 0)
                    t0 = Math.Max(t0, t);
                else
                    t1 = Math.Min(t1, t);
            }
            cutStart = t0 > 0;
            cutEnd = t1 < 1;
            x1 = x0 + t1 * dx;
            y1 = y0 + t1 * dy;
            x0 += t0 * dx;
            y0 += t0 * dy;
            return true;
        }

        // The cursors' lines, drawn only while their position is finite and inside the view.
        static void DrawCursors(Graphics g, ChartArea area, Rectangle plot)
        {
            AxisScale sx = area.AxisX.GetScale(plot), sy = area.AxisY.GetScale(plot);
            double x = area.CursorX.Position, y = area.CursorY.Position;
            if (sx.Contains(x))
                g.DrawLine(Pens.Red, (float)sx.ToPixel(x), plot.Top, (float)sx.ToPixel(x), plot.Bottom);
            if (sy.Contains(y))
                g.DrawLine(Pens.Red, plot.Left, (float)sy.ToPixel(y), plot.Right, (float)sy.ToPixel(y));
        }

        // A visible callout bound to both axes: a light-yellow box with its text above and to the right
        // of the anchor (or wherever it fits), joined to the anchor by a short line.
        void DrawCallout(Graphics g, CalloutAnnotation callout, Rectangle plot)
        {
            if (!callout.Visible || callout.AxisX == null || callout.AxisY == null)
                return;
            AxisScale sx = callout.AxisX.GetScale(plot), sy = callout.AxisY.GetScale(plot);
            if (!sx.Contains(callout.AnchorX) || !sy.Contains(callout.AnchorY))
                return;
            var anchor = new PointF((float)sx.ToPixel(callout.AnchorX), (float)sy.ToPixel(callout.AnchorY));
            string text = callout.Text ?? "";
            SizeF size = g.MeasureString(text, Font);
            var box = new RectangleF(anchor.X + 15, anchor.Y - 20 - size.Height - 8, size.Width + 8, size.Height + 8);
            if (box.Right > ClientSize.Width)
                box.X = anchor.X - 15 - box.Width;
            if (box.Top < 0)
                box.Y = anchor.Y + 20;
            box.X = Math.Max(0, Math.Min(box.X, ClientSize.Width - box.Width - 1));
            box.Y = Math.Max(0, Math.Min(box.Y, ClientSize.Height - box.Height - 1));
            var nearest = new PointF(Math.Max(box.Left, Math.Min(anchor.X, box.Right)), Math.Max(box.Top, Math.Min(anchor.Y, box.Bottom)));
            g.DrawLine(Pens.Black, nearest, anchor);
            using (var fill = new SolidBrush(CalloutColor))
                g.FillRectangle(fill, box);
            g.DrawRectangle(Pens.Black, box.X, box.Y, box.Width, box.Height);
            g.DrawString(text, Font, Brushes.Black, box.X + 4, box.Y + 4);
        }
    }

    public class HitTestResult
    {
        internal HitTestResult(ChartElementType chartElementType) { ChartElementType = chartElementType; }

        public ChartElementType ChartElementType { get; }
    }

    /// <summary>
    /// This stub has only three element types; the real enum also has many others, such as axis,
    /// grid lines and legend items.
    /// </summary>
    public enum ChartElementType { Nothing, PlottingArea, DataPoint }
}
