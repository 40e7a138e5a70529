/*
 * Drives the main form's three charts through the App harness to test clicking, zooming, panning
 * and unit changes. Curve puts twelve samples into the force/time and RPM/time charts through the
 * form's own private methods, combines them into the force/RPM curve and fits the view to it.
 * Mouse turns data coordinates into pixels and raises the chart's protected mouse handlers on the
 * UI thread. View reads the axis bounds so that tests can compare views. The unit test needs a
 * SensorLine and a connected app, because the unit change goes through the sensor.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace ElmeRel.Tests
{
    public class ChartTests
    {
        /// <summary>
        /// Looks up the form's Chart field of that name through the harness.
        /// </summary>
        static Chart Chart(App app, string name) => app.Get<Chart>(name);

        /// <summary>Records a spin-up in the time charts and builds the curve as processData and Done do.</summary>
        static void Curve(App app)
        {
            // Readies the time charts before any sample goes in.
            app.Call("PrepareForceRpmTimeCharts");
            // Sample i lies at i * 0.5 s with force 20000 - 600i N and 250i RPM, so the data spans
            // 0 to 2750 RPM and 13400 to 20000 N; for example, i = 4 gives 2.0 s, 17600 N and 1000
            // RPM, and i = 6 gives 3.0 s, 16400 N and 1500 RPM, which are the points the tests
            // click.
            for (int i = 0; i < 12; i++)
            {
                app.Call("AddDataPointToChart", Chart(app, "forceTimeChartControl"), i * 0.5, 20000.0 - 600 * i);
                app.Call("AddDataPointToChart", Chart(app, "rpmTimeChartControl"), i * 0.5, 250.0 * i);
            }
            // Tags the force series the way a finished recording does, before the curve is
            // combined from it.
            app.Ui(() => Chart(app, "forceTimeChartControl").Series[0].Tag = "Valid Data");
            app.Call("CombineChartsbyXaxis", Chart(app, "forceTimeChartControl"), Chart(app, "rpmTimeChartControl"));
            // The view left by this call is the baseline that the zoom test calls "fit".
            app.Call("FitChartView", Chart(app, "forceRpmChartControl"));
        }

        /// <summary>The pixel on which the chart draws a value, found from PixelPositionToValue.</summary>
        static int Pixel(Axis axis, double value)
        {
            // Reads the values at pixels 0 and 1000 and interpolates linearly between them, so it
            // holds only for a linear axis; if pixel 0 reads 0 and pixel 1000 reads 3000, the
            // value 1500 maps to pixel 500.
            double v0 = axis.PixelPositionToValue(0), v1 = axis.PixelPositionToValue(1000);
            return (int)Math.Round((value - v0) / (v1 - v0) * 1000);
        }

        /// <summary>
        /// Raises the protected OnMouseClick or OnMouseWheel through reflection, so the chart's
        /// handlers run as they would for a real left click; delta is the wheel amount, 120 per
        /// notch. Pixel runs inside the UI call because it reads live axis state.
        /// </summary>
        static void Mouse(App app, string chart, string method, double x, double y, int delta = 0) => app.Ui(() =>
        {
            var c = Chart(app, chart);
            var args = new MouseEventArgs(MouseButtons.Left, 1, Pixel(c.ChartAreas[0].AxisX, x), Pixel(c.ChartAreas[0].AxisY, y), delta);
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { args });
        });

        /// <summary>
        /// Returns X min, X max, Y min and Y max, rounded to three decimals so that views rebuilt
        /// by different steps compare equal.
        /// </summary>
        static double[] View(App app) => app.Ui(() =>
        {
            var area = Chart(app, "forceRpmChartControl").ChartAreas[0];
            return new[] { area.AxisX.Minimum, area.AxisX.Maximum, area.AxisY.Minimum, area.AxisY.Maximum }.Select(v => Math.Round(v, 3)).ToArray();
        });

        [Fact]
        public void ClickOnTheCurveShowsTheCalloutAndSelectsTheSpeedClickOffHidesIt()
        {
            using (var app = new App())
            {
                Curve(app);
                // The point (1500 RPM, 16400 N) is sample i = 6, which lies on the curve.
                Mouse(app, "forceRpmChartControl", "OnMouseClick", 1500, 16400);
                var settings = app.Get<SettingsManager>("settings");
                var callout = app.Get<CalloutAnnotation>("forceRpmCallout");
                Assert.True(callout.Visible);
                // The ranges allow for the fitted curve and for pixel rounding, since the clicked
                // pixel maps back to a value only near 1500.
                Assert.InRange(settings.SelectedRPM, 1480, 1520);
                Assert.InRange(settings.SelectedForce, 16200, 16600);
                // The callout shows the force rounded to two decimals and the speed floored to a
                // whole RPM.
                Assert.Equal(Math.Round(settings.SelectedForce, 2) + "N at " + Math.Floor(settings.SelectedRPM) + " RPM", callout.Text);
                Assert.Equal(Math.Floor(settings.SelectedRPM).ToString(), app.Text("setMaxRPMtextBox"));
                // The cursor sits at the exact selected speed, not at the floored one.
                Assert.Equal(settings.SelectedRPM, app.Ui(() => Chart(app, "forceRpmChartControl").ChartAreas[0].CursorX.Position));
                Assert.Contains(app.Text("setMaxRPMtextBox") + " RPM", app.Text("setMaxRpmInfoLabel"));

                app.Click("setMaxRpmButton");
                Assert.True(app.Ui(() => app.Get<Panel>("SlideoutPanel").Visible && app.Get<Panel>("setMaxRpmPanel").Visible));
                Assert.Equal(Math.Floor(settings.SelectedRPM).ToString(), app.Text("setMaxRPMtextBox"));

                // At 2500 RPM the curve lies near 14000 N, so 19500 N is well off it; the callout
                // hides and the cursor position becomes NaN.
                Mouse(app, "forceRpmChartControl", "OnMouseClick", 2500, 19500);
                Assert.False(callout.Visible);
                Assert.True(double.IsNaN(app.Ui(() => Chart(app, "forceRpmChartControl").ChartAreas[0].CursorX.Position)));
            }
        }

        [Fact]
        public void ClickOnATimeChartShowsForceAndSpeedOfThatSample()
        {
            using (var app = new App())
            {
                Curve(app);
                // Time 2.0 s is sample i = 4, so the callout pairs the force at that time with the
                // 1000 RPM recorded at the same moment.
                Mouse(app, "forceTimeChartControl", "OnMouseClick", 2.0, 17600);
                Assert.True(app.Get<CalloutAnnotation>("forceTimeCallout").Visible);
                Assert.EndsWith("N at 1000 RPM", app.Get<CalloutAnnotation>("forceTimeCallout").Text);
                Assert.Equal("1000", app.Text("setMaxRPMtextBox"));

                // Time 3.0 s on the RPM chart is sample i = 6, whose force is 16400 N.
                Mouse(app, "rpmTimeChartControl", "OnMouseClick", 3.0, 1500);
                Assert.True(app.Get<CalloutAnnotation>("rpmTimeCallout").Visible);
                Assert.StartsWith("16400N at ", app.Get<CalloutAnnotation>("rpmTimeCallout").Text);
            }
        }

        [Fact]
        public void WheelKeysAndViewButtonsZoomPanAndFit()
        {
            using (var app = new App())
            {
                Curve(app);
                var fit = View(app);
                Mouse(app, "forceRpmChartControl", "OnMouseWheel", 1000, 18000, 120);
                var zoomed = View(app);
                // Each notch narrows the view by 1 % of the data range on each side (27.5 RPM, 66 N here)
                // and draws it toward the pointer.
                Assert.Equal(fit[1] - fit[0] - 55, zoomed[1] - zoomed[0], 1);
                Assert.Equal(fit[3] - fit[2] - 132, zoomed[3] - zoomed[2], 1);
                // The pointer (1000, 18000) lies below the X center of 1375 and above the Y center
                // of 16700, so the sum of the X bounds falls and the sum of the Y bounds rises as
                // the view moves toward it.
                Assert.True(zoomed[0] + zoomed[1] < fit[0] + fit[1] && zoomed[2] + zoomed[3] > fit[2] + fit[3]);
                // The opposite notch widens the view by the same amount again.
                Mouse(app, "forceRpmChartControl", "OnMouseWheel", 1000, 18000, -120);
                Assert.Equal(fit[1] - fit[0], View(app)[1] - View(app)[0], 1);

                app.Click("zoomAllButton");
                Assert.Equal(fit, View(app));
                // The buttons move by a twentieth of the data range: 137.5 RPM and 330 N.
                double stepX = 2750 / 20.0, stepY = 6600 / 20.0;
                app.Click("zoomInButton");
                Assert.Equal(new[] { fit[0] + stepX, fit[1] - stepX, fit[2] + stepY, fit[3] - stepY }.Select(v => Math.Round(v, 3)), View(app));
                // Panning moves the X minimum up by one more step, from fit + 137.5 to fit + 275.
                app.Click("panLeftButton");
                Assert.Equal(fit[0] + 2 * stepX, View(app)[0], 6);
                // A Home key release through the form's KeyUp handler restores the fitted view.
                app.Ui(() => app.Form.GetType().GetMethod("MainForm_KeyUp", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(app.Form, new object[] { app.Form, new KeyEventArgs(Keys.Home) }));
                Assert.Equal(fit, View(app));
            }
        }

        [Fact]
        public void ChangingUnitsRescalesTheCurveAndItsCallout()
        {
            using (new SensorLine())
            using (var app = SensorLinkTests.Connected())
            {
                Curve(app);
                // Force values of the curve before the unit change.
                var before = app.Ui(() => Chart(app, "forceRpmChartControl").Series[0].Points.Select(p => p.YValues[0]).ToArray());
                Mouse(app, "forceTimeChartControl", "OnMouseClick", 2.0, 17600);
                var timeCallout = app.Get<CalloutAnnotation>("forceTimeCallout");
                var (time, timeForce) = (timeCallout.AnchorX, timeCallout.AnchorY);
                Mouse(app, "forceRpmChartControl", "OnMouseClick", 1500, 16400);
                var force = app.Get<SettingsManager>("settings").SelectedForce;

                app.Tab("settingsTabPage");
                app.Check("kiloRadioButton", true);
                app.Click("saveSettingsButton");

                var after = app.Ui(() => Chart(app, "forceRpmChartControl").Series[0].Points.Select(p => p.YValues[0]).ToArray());
                // Converting from N to kgf multiplies each curve point by 0.10197; the comparison
                // is exact.
                Assert.Equal(before.Select(v => v * 0.10197), after);
                // The curve callout shows the converted force rounded to two decimals, followed by
                // the speed near 1500.
                Assert.StartsWith(Math.Round(force * 0.10197, 2) + "kgf at 1", app.Get<CalloutAnnotation>("forceRpmCallout").Text);
                // Each callout converts its own force once; the force/time one stays at its time.
                var converted = Math.Round(timeForce * 0.10197, 2);
                Assert.Equal((time, converted), (timeCallout.AnchorX, timeCallout.AnchorY));
                // After the change, SelectedForce holds the force/time callout's converted value,
                // not the curve's.
                Assert.Equal(converted, app.Get<SettingsManager>("settings").SelectedForce);
                Assert.StartsWith(converted + "kgf at ", timeCallout.Text);
            }
        }
    }
}
