/*
 * Tests a manual force test from start to finish against a serial line whose sensor plays the
 * SpinUp profile: opening the panel, sampling into the force/time and RPM/time charts, stopping,
 * building the force/RPM curve, and writing the CSV dumps and the Excel file. Other tests cover
 * automatic start and stop, canceling, a recording that yields no curve, the interval box's key
 * filter, combining samples, the polynomial fit and the numbering of Excel files. The helpers read
 * chart series on the UI thread and add points through the form's own AddDataPointToChart.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using OfficeOpenXml;
using Xunit;

namespace ElmeRel.Tests
{
    public class ManualTestTests
    {
        // Rest, spin-up to 3000 RPM with the grip falling, and back to rest, every 7 s.
        const string SpinUp = "0,0,10000\n0.5,0,10000\n3,3000,6000\n3.5,3000,6000\n6,0,10000\n7,0,10000";

        static Chart Chart(App app, string name) => app.Get<Chart>(name);

        static int Count(App app, string chart) => app.Ui(() => Chart(app, chart).Series[0].Points.Count);

        /// <summary>
        /// Each point comes back as { x, y }.
        /// </summary>
        static double[][] Points(App app, string chart) =>
            app.Ui(() => Chart(app, chart).Series[0].Points.Select(p => new[] { p.XValue, p.YValues[0] }).ToArray());

        /// <summary>
        /// Takes x,y pairs laid out in one flat list.
        /// </summary>
        static void AddPoints(App app, string chart, params double[] xy)
        {
            for (int i = 0; i < xy.Length; i += 2)
                app.Call("AddDataPointToChart", Chart(app, chart), xy[i], xy[i + 1]);
        }

        [Fact]
        public void StartSamplingStopAndDoneGiveTheCurveDumpsAndExcelFile()
        {
            using (new SensorLine(SpinUp))
            using (var app = SensorLinkTests.Connected("SamplingInterval", "0.2", "EnableDataCollection", "True", "ExcelFileName", "Grip", "ExcelFilePath", "."))
            {
                app.Click("startTestButton");
                Assert.True(app.Ui(() => app.Get<Panel>("manualTestPanel").Visible));
                app.Click("manualTestStartReadyButton");
                // Forty samples at 0.2 s take about 8 s, more than one 7 s profile.
                Assert.True(App.WaitFor(() => Count(app, "forceTimeChartControl") >= 40));
                // Reads the count and the label in one UI call so that they describe the same
                // moment.
                var (count, label) = app.Ui(() => (Chart(app, "forceTimeChartControl").Series[0].Points.Count, app.Get<Label>("manualTestPointsCollectedLabel").Text));
                Assert.Equal(count + " points collected", label);
                app.Click("manualTestStopButton");
                Assert.True(App.WaitFor(() => app.Logged("Test completed")));
                // Pressed again after completion, the button finishes the test; the assertions
                // after it read the curve and the files it produced.
                app.Click("startTestButton");

                var force = Points(app, "forceTimeChartControl");
                var rpm = Points(app, "rpmTimeChartControl");
                var curve = Points(app, "forceRpmChartControl");
                // Both time charts hold the same number of samples, which pairing by index needs.
                Assert.Equal(force.Length, rpm.Length);
                Assert.Equal("Valid Data", app.Ui(() => Chart(app, "forceRpmChartControl").Series[0].Tag));
                Assert.True(curve.Length > 3);
                Assert.True(curve.First()[1] > curve.Last()[1], "the grip falls as the speed rises");
                // The profile peaks at 3000 RPM, so the curve ends between 2500 and 3000.
                Assert.InRange(curve.Last()[0], 2500, 3000);

                // One CSV dump per time chart, each line "time,value" in default double
                // formatting.
                var dumps = Directory.GetFiles(".", "Data-*.CSV").Select(File.ReadAllLines).ToArray();
                Assert.Equal(2, dumps.Length);
                Assert.Contains(dumps, d => d.SequenceEqual(force.Select(p => p[0] + "," + p[1])));
                Assert.Contains(dumps, d => d.SequenceEqual(rpm.Select(p => p[0] + "," + p[1])));

                using (var package = new ExcelPackage(new FileInfo("Grip-1.xlsx")))
                {
                    var sheet = package.Workbook.Worksheets[1];
                    // One header row, so the data rows match the curve points.
                    Assert.Equal(curve.Length, sheet.Dimension.End.Row - 1);
                    Assert.Equal("Force (N)", sheet.Cells[1, 2].Text);
                    Assert.Equal(curve[0][0], Convert.ToDouble(sheet.Cells[2, 1].Value));
                    // The sheet keeps the speed as it is and rounds the force to two decimals.
                    Assert.Equal(Math.Round(curve[0][1], 2), Convert.ToDouble(sheet.Cells[2, 2].Value));
                    Assert.Equal(1, sheet.Drawings.Count);
                }
            }
        }

        [Fact]
        public void AutoStartAndStopFollowTheSpindle()
        {
            using (new SensorLine(SpinUp))
            using (var app = SensorLinkTests.Connected("SamplingInterval", "0.2", "StartSamplingAutomatically", "True", "StopSamplingAutomatically", "True"))
            {
                app.Click("startTestButton");
                Assert.Equal("Ready", app.Text("manualTestStartReadyButton"));
                // The stop button is hidden while stopping is automatic.
                Assert.False(app.Ui(() => app.Get<Button>("manualTestStopButton").Visible));
                app.Click("manualTestStartReadyButton");
                Assert.True(App.WaitFor(() => app.Logged("Test completed"), 20000));

                var rpm = Points(app, "rpmTimeChartControl");
                Assert.True(rpm.Length > 5);
                // The first sample is at 6 RPM or more and the last at 5 RPM or less, so rest is
                // cut from both ends.
                Assert.True(rpm.First()[1] >= 6, "recording starts with the spindle turning");
                Assert.True(rpm.Last()[1] <= 5, "recording stops with the spindle at rest");
                Assert.Contains(rpm, p => p[1] > 2000);
            }
        }

        [Fact]
        public void CancelDuringSamplingEmptiesTheChartsAndBackReturnsToSetup()
        {
            using (new SensorLine(SpinUp))
            using (var app = SensorLinkTests.Connected("SamplingInterval", "0.2"))
            {
                app.Click("startTestButton");
                // An emptied interval keeps the stored one when the panel hides.
                app.Type("samplingIntervaltextBox", string.Empty);
                app.Click("manualTestStartReadyButton");
                // The stored interval is still 0.2 after the box was emptied.
                Assert.Contains("<SamplingInterval>0.2</SamplingInterval>", File.ReadAllText("Settings.xml"));
                Assert.True(App.WaitFor(() => Count(app, "forceTimeChartControl") >= 3));
                app.Click("manualTestBackCancelButton");
                Assert.True(App.WaitFor(() => app.Logged("Test canceled.")));
                Assert.Equal("Empty Chart", app.Ui(() => Chart(app, "forceTimeChartControl").Series[0].Tag));
                // After a cancel, the RPM chart keeps one point and the force chart is tagged
                // "Empty Chart".
                Assert.Equal(1, Count(app, "rpmTimeChartControl"));
                Assert.Equal("Back", app.Text("manualTestBackCancelButton"));
                app.Click("manualTestBackCancelButton");
                // Back returns to the setup panel and hides the two-chart panel.
                Assert.True(app.Ui(() => app.Get<Panel>("manualTestPanel").Visible && !app.Get<Panel>("dualChartPanel").Visible));
            }
        }

        [Fact]
        public void RecordingAtOneSpeedGivesNoCurveAndNoExcelFile()
        {
            // The default profile holds 1500 RPM throughout, so every sample has the same speed.
            using (new SensorLine())
            using (var app = SensorLinkTests.Connected("SamplingInterval", "0.2", "EnableDataCollection", "True", "ExcelFileName", "Grip", "ExcelFilePath", "."))
            {
                app.Click("startTestButton");
                app.Click("manualTestStartReadyButton");
                Assert.True(App.WaitFor(() => Count(app, "forceTimeChartControl") >= 3));
                app.Click("manualTestStopButton");
                Assert.True(App.WaitFor(() => app.Logged("Test completed")));
                app.Click("startTestButton");

                Assert.Equal("Empty Chart", app.Ui(() => Chart(app, "forceRpmChartControl").Series[0].Tag));
                Assert.True(app.Logged("Not enough data to build the force/RPM chart."), string.Join("\n", app.Messages()));
                // No curve means no Excel file, even with data collection on.
                Assert.Empty(Directory.GetFiles(".", "*.xlsx"));
            }
        }

        [Fact]
        public void IntervalBoxPutsATypedDigitInPlaceOfTheSelectionAndDropsALetter()
        {
            using (var app = new App())
            {
                // Puts "1<sep>5" in the box using the current culture's decimal separator, selects
                // a range, raises the protected OnKeyPress, and returns the text with the
                // separator turned into '.' so that expectations hold in any culture.
                string Press(int start, int length, char key) => app.Ui(() =>
                {
                    var box = app.Get<TextBox>("samplingIntervaltextBox");
                    box.Text = "1" + NumberFormatInfo.CurrentInfo.NumberDecimalSeparator + "5";
                    box.Select(start, length);
                    typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { new KeyPressEventArgs(key) });
                    return box.Text.Replace(NumberFormatInfo.CurrentInfo.NumberDecimalSeparator, ".");
                });

                // The selected "1" is replaced by the typed 2.
                Assert.Equal("2.5", Press(0, 1, '2'));
                // With "5" selected, the letter is not inserted, but the selection is still
                // removed.
                Assert.Equal("1.", Press(2, 1, 'a'));
            }
        }

        [Fact]
        public void CombiningPairsSamplesByIndexAndAveragesRepeatedSpeeds()
        {
            using (var app = new App())
            {
                app.Call("EmptyChartControl", Chart(app, "forceTimeChartControl"));
                app.Call("EmptyChartControl", Chart(app, "rpmTimeChartControl"));
                // The series are cleared after EmptyChartControl so that only the points added
                // below are combined.
                app.Ui(() => Chart(app, "forceTimeChartControl").Series[0].Points.Clear());
                app.Ui(() => Chart(app, "rpmTimeChartControl").Series[0].Points.Clear());
                AddPoints(app, "forceTimeChartControl", 0, 10, 1, 20, 2, 40, 3, 30);
                // RPM 100.7 is truncated to 100, so the speeds 100, 100 and 100 fall on one point.
                AddPoints(app, "rpmTimeChartControl", 0, 100, 1, 100.7, 2, 200, 3, 100);
                app.Call("CombineChartsbyXaxis", Chart(app, "forceTimeChartControl"), Chart(app, "rpmTimeChartControl"));

                // Truncated RPMs 100, 100 and 100 share a point: ((10 + 20) / 2 + 30) / 2; three
                // distinct speeds or fewer are drawn as they are, in speed order.
                Assert.Equal(new[] { new[] { 100.0, 22.5 }, new[] { 200.0, 40.0 } }, Points(app, "forceRpmChartControl"));

                // Five speeds are too few for degree 5: the curve of degree 4 runs through them.
                app.Ui(() => Chart(app, "forceTimeChartControl").Series[0].Points.Clear());
                app.Ui(() => Chart(app, "rpmTimeChartControl").Series[0].Points.Clear());
                AddPoints(app, "forceTimeChartControl", 0, 50, 1, 40, 2, 35, 3, 20, 4, 10);
                AddPoints(app, "rpmTimeChartControl", 0, 100, 1, 200, 2, 300, 3, 400, 4, 500);
                app.Call("CombineChartsbyXaxis", Chart(app, "forceTimeChartControl"), Chart(app, "rpmTimeChartControl"));
                // Rounded to six decimals, a degree-4 curve through five points gives back the
                // input forces exactly.
                Assert.Equal(new[] { 100.0, 50, 200, 40, 300, 35, 400, 20, 500, 10 },
                    Points(app, "forceRpmChartControl").SelectMany(p => p).Select(v => Math.Round(v, 6)));
            }
        }

        [Fact]
        public void PolynomialFitFindsTheCoefficientsOfAKnownPolynomial()
        {
            using (var app = new App())
            {
                // Twelve speeds from 0 to 2750 in steps of 250, with a quadratic force.
                var x = Enumerable.Range(0, 12).Select(i => i * 250.0).ToArray();
                var y = x.Select(v => 20000 - 0.5 * v - 0.001 * v * v).ToArray();
                // A degree-5 fit of an exact quadratic; coeff[0] is the constant term, coeff[1]
                // the linear term and coeff[2] the square term.
                var coeff = app.Form.PolynomialFit(x, y, 5);
                Assert.Equal(20000, coeff[0], 6);
                Assert.Equal(-0.5, coeff[1], 6);
                Assert.Equal(-0.001, coeff[2], 9);
                // The fitted values reproduce y to six decimals.
                Assert.Equal(y, app.Form.CalculateYFittedValues(x, coeff).Select(v => Math.Round(v, 6)));
            }
        }

        [Fact]
        public void ExcelFilesAreNumberedAfterTheHighestOfTheirName()
        {
            using (var app = new App("EnableDataCollection", "True", "ExcelFileName", "Grip", "ExcelFilePath", "."))
            {
                // Grip-3 and Grip-7 count; Grip-x has no number and Other-9 has another name, so
                // the next file is Grip-8.
                foreach (var name in new[] { "Grip-3.xlsx", "Grip-7.xlsx", "Grip-x.xlsx", "Other-9.xlsx" })
                    File.WriteAllText(name, string.Empty);
                // Two curve points give the writer some data.
                AddPoints(app, "forceRpmChartControl", 500, 9000, 1000, 8000);
                app.Call("OutputExcelFile");
                Assert.True(File.Exists("Grip-8.xlsx"));
                Assert.True(app.Logged(Path.Combine(".", "Grip") + "-8.xlsx"));
            }
        }
    }
}
