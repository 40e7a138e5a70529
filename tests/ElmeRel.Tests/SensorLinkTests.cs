/*
 * Tests the serial link to the sensor: discovery when no port is stored, a direct connect when one
 * is, noticing a stopped sensor, zero set, sending raw text, reading the sensor's information and
 * changing units through the sensor. Each test runs its own SensorLine, and dialog controls are
 * read through FieldOf on the UI thread. Connected is shared with the other test classes as the
 * way to reach a connected app.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace ElmeRel.Tests
{
    public class SensorLinkTests
    {
        /// <summary>
        /// The form's discovery dialog field, null while no dialog is open.
        /// </summary>
        static SensorDiscovery Dialog(App app) => app.Get<SensorDiscovery>("sensorDiscoveryForm");

        static bool Enabled(App app, Form window, string button) => app.Ui(() => App.FieldOf<Button>(window, button).Enabled);

        /// <summary>
        /// The lines of the dialog's result list as text.
        /// </summary>
        static string[] Results(App app, Form window) =>
            app.Ui(() => App.FieldOf<ListBox>(window, "resultListBox").Items.Cast<object>().Select(o => o.ToString()).ToArray());

        /// <summary>Turns the link on with the port stored and waits for the unit handshake.</summary>
        internal static App Connected(params string[] settings)
        {
            // The stored port comes first, so turning on the link skips discovery; further
            // arguments are setting name and value pairs.
            var app = new App(new[] { "COMportName", SensorLine.Port }.Concat(settings).ToArray());
            app.Click("linkOnOffCheckBox");
            // The unit handshake ends the connection; on failure the log is shown.
            Assert.True(App.WaitFor(() => app.Logged("Sensor units set to")), string.Join("\n", app.Messages()));
            return app;
        }

        [Fact]
        public void LinkOnWithNoPortStoredDiscoversTheSensorAndConnects()
        {
            using (new SensorLine())
            using (var app = new App())
            {
                // Discovery opens a modal dialog that would block a direct click, so the click is
                // queued.
                app.ClickLater("linkOnOffCheckBox");
                Assert.True(App.WaitFor(() => Dialog(app) != null));
                var dialog = Dialog(app);
                Assert.True(App.WaitFor(() => Enabled(app, dialog, "continueButton"), 30000), string.Join("\n", Results(app, dialog)));
                Assert.Contains("> Sensor found on " + SensorLine.Port, Results(app, dialog));
                app.Click(dialog, "continueButton");

                Assert.True(App.WaitFor(() => app.Text("linkOnOffCheckBox") == "Connected"));
                // The default profile feeds 10000 N and 1500 RPM.
                Assert.True(App.WaitFor(() => app.Text("realtimeGripForceTextBox") == "10000" && app.Text("realtimeRPMtextBox") == "1500"));
                Assert.True(App.WaitFor(() => app.Logged("Sensor units set to N.")));
                Assert.Contains("> " + SensorLine.Port + " opened", app.Messages());
                // The port found is saved for later runs.
                Assert.Contains("<COMportName>" + SensorLine.Port + "</COMportName>", File.ReadAllText("Settings.xml"));
            }
        }

        [Fact]
        public void LinkOnWithPortStoredConnectsWithoutDialogAndLinkOffDisconnects()
        {
            using (new SensorLine())
            using (var app = new App("COMportName", SensorLine.Port))
            {
                // Discovery would hold the click in its modal dialog until the user closes it.
                app.ClickLater("linkOnOffCheckBox");
                // Waits for either outcome, so a dialog that wrongly appears fails the test
                // quickly instead of timing out.
                Assert.True(App.WaitFor(() => Dialog(app) != null || app.Logged("Sensor units set to")));
                Assert.Null(Dialog(app));
                Assert.Contains("> " + SensorLine.Port + " opened", app.Messages());
                Assert.Equal("Connected", app.Text("linkOnOffCheckBox"));
                // A second click turns the link off, and the live readings show "****".
                app.Click("linkOnOffCheckBox");
                Assert.True(App.WaitFor(() => app.Text("linkOnOffCheckBox") == "Disconnected"));
                Assert.Equal("****", app.Text("realtimeGripForceTextBox"));
                Assert.Equal("****", app.Text("realtimeRPMtextBox"));
            }
        }

        [Fact]
        public void StoppedSensorIsNoticedAsDisconnected()
        {
            using (var line = new SensorLine())
            using (var app = Connected())
            {
                // Kills the sensor process, leaving the line open but silent.
                line.StopSensor();
                Assert.True(App.WaitFor(() => app.Text("linkOnOffCheckBox") == "Disconnected", 10000));
                Assert.True(app.Logged("Sensor disconnected."));
            }
        }

        [Fact]
        public void ZeroSetWithTheLinkOffOrUnansweredEndsInDisconnected()
        {
            using (var line = new SensorLine())
            using (var app = Connected())
            {
                app.Tab("settingsTabPage");
                app.Click("linkOnOffCheckBox");
                Assert.True(App.WaitFor(() => app.Text("linkOnOffCheckBox") == "Disconnected"));
                // A zero set with the link off reports the link as not working and leaves
                // LinkAction at notConnected.
                app.Click("zeroSetButton");
                Assert.True(App.WaitFor(() => app.Logged("Sensor link not working.") && app.Get<object>("LinkAction").ToString() == "notConnected"),
                    string.Join("\n", app.Messages()));
                app.Click("linkOnOffCheckBox");
                Assert.True(App.WaitFor(() => app.Get<object>("LinkAction").ToString() == "connected"));

                // With the sensor gone, a zero set gets no answer and the link drops within 40 s.
                line.StopSensor();
                app.Click("zeroSetButton");
                Assert.True(App.WaitFor(() => app.Text("linkOnOffCheckBox") == "Disconnected", 40000), string.Join("\n", app.Messages()));
                Assert.True(app.Logged("The sensor did not answer."));
            }
        }

        [Fact]
        public void DiscoveryWithoutSensorReportsItAndTryAgainAndCancelWork()
        {
            // With no profile, no sensor runs on the line, so the search finds nothing.
            using (new SensorLine(profile: null))
            using (var app = new App())
            {
                app.ClickLater("linkOnOffCheckBox");
                Assert.True(App.WaitFor(() => Dialog(app) != null));
                var dialog = Dialog(app);
                Assert.True(App.WaitFor(() => Enabled(app, dialog, "tryAgainButton"), 60000));
                Assert.Contains("> No sensor found.", Results(app, dialog));

                // Try Again starts a new search, and Cancel stops it while it waits.
                app.Click(dialog, "tryAgainButton");
                Assert.True(App.WaitFor(() => Results(app, dialog).Contains("> Waiting for the sensor to answer...")));
                app.Click(dialog, "cancelButton");
                Assert.True(App.WaitFor(() => Results(app, dialog).Contains("> Search canceled.")));
                // Continue closes the dialog with no port, and the link stays off.
                app.Click(dialog, "continueButton");

                Assert.True(App.WaitFor(() => Dialog(app) == null));
                Assert.True(app.Logged("No sensor found."));
                Assert.Equal("Disconnected", app.Text("linkOnOffCheckBox"));
            }
        }

        [Fact]
        public void SendZeroSetAndReadSensorOnTheSettingsPage()
        {
            using (new SensorLine())
            using (var app = Connected())
            {
                app.Tab("settingsTabPage");
                // The raw text is sent as typed, and the sensor's reply appears as it came in.
                app.Type("sendTextBox", "C00026M00014V00000E");
                app.Click("sendButton");
                Assert.True(App.WaitFor(() => app.Text("replyTextBox") == "R00026M00014V02204E"), app.Text("replyTextBox"));

                app.Click("zeroSetButton");
                // After a zero set the live force reads 0.
                Assert.True(App.WaitFor(() => app.Text("realtimeGripForceTextBox") == "0"), app.Text("realtimeGripForceTextBox"));

                // The read waits until LinkAction is connected again after the zero set.
                Assert.True(App.WaitFor(() => app.Get<object>("LinkAction").ToString() == "connected"));
                app.Click("readSensorButton");
                // Waits until infoTextBox8 holds text before checking the other boxes.
                Assert.True(App.WaitFor(() => app.Text("infoTextBox8") != string.Empty), string.Join("\n", app.Messages()));
                Assert.Equal("1234", app.Text("infoTextBox1"));
                Assert.Equal("RPM available", app.Text("infoTextBox3"));
                Assert.EndsWith(" 2021", app.Text("infoTextBox4"));
                Assert.Equal("00250", app.Text("infoTextBox6"));
            }
        }

        [Fact]
        public void UnitsChangeThroughTheSensorAndBack()
        {
            using (new SensorLine())
            using (var app = Connected())
            {
                app.Tab("settingsTabPage");
                // Each unit, then back to N, with the live force the sensor reports for 10000 N in
                // that unit.
                foreach (var (radio, unit, force) in new[] { ("kiloRadioButton", "kgf", "1020"), ("poundRadioButton", "lbf", "2250"), ("newtonRadioButton", "N", "10000") })
                {
                    app.Check(radio, true);
                    app.Click("saveSettingsButton");
                    Assert.Equal(unit, app.Text("unitLabel"));
                    // The force/time axis title follows the unit.
                    Assert.Equal("Force (" + unit + ")", app.Ui(() => app.Get<Chart>("forceTimeChartControl").ChartAreas[0].AxisY.Title));
                    Assert.True(App.WaitFor(() => app.Text("realtimeGripForceTextBox") == force), app.Text("realtimeGripForceTextBox"));
                    Assert.Contains("<Units>" + unit + "</Units>", File.ReadAllText("Settings.xml"));
                }
            }
        }

        [Fact]
        public void UnitChangeThatNoSensorAnswersKeepsTheUnit()
        {
            using (var app = new App())
            {
                app.Tab("settingsTabPage");
                app.Check("kiloRadioButton", true);
                app.Click("saveSettingsButton");
                // Without a sensor the change is refused: the label, the radio button and
                // Settings.xml all keep N.
                Assert.True(app.Logged("The units were not changed."));
                Assert.Equal("N", app.Text("unitLabel"));
                Assert.True(app.Ui(() => app.Get<RadioButton>("newtonRadioButton").Checked));
                Assert.Contains("<Units>N</Units>", File.ReadAllText("Settings.xml"));
            }
        }
    }
}
