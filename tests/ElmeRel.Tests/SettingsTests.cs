/*
 * Drives the running app through the App helper and checks both its controls and the Settings.xml
 * file it writes. The tests cover saving with empty name fields, the log file turned on and off,
 * the window place across two starts, and the message list's rules on repeats and length. A last
 * test loads a hand-written file straight into SettingsManager. Every check of the stored file
 * rereads it, so it sees the latest save.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace ElmeRel.Tests
{
    public class SettingsTests
    {
        /// <summary>
        /// Settings.xml is read from the working directory each time it is called.
        /// </summary>
        static string Stored() => File.ReadAllText("Settings.xml");

        [Fact]
        public void SaveKeepsTheOldNameWhenAFieldIsEmptyAndStoresValidValues()
        {
            using (var app = new App("ExcelFileName", "Old", "ExcelFilePath", "/tmp", "LogFileName", "OldLog", "LogFilePath", "/tmp"))
            {
                app.Tab("settingsTabPage");
                Assert.Equal("Old", app.Text("excelFileNameTextBox"));
                Assert.Equal("OldLog", app.Text("logFileNameTextBox"));
                Assert.True(app.Ui(() => app.Get<RadioButton>("newtonRadioButton").Checked));

                app.Check("enableDataCollectionCheckBox", true);
                app.Type("excelFileNameTextBox", string.Empty);
                app.Click("saveSettingsButton");
                // A save with an empty Excel name is expected to show the info tooltip, while the
                // file keeps "Old".
                Assert.True(app.Ui(() => app.Get<ToolTip>("infoToolTip").Active));
                Assert.Contains("<ExcelFileName>Old</ExcelFileName>", Stored());
                Assert.Contains("<EnableDataCollection>True</EnableDataCollection>", Stored());

                app.Type("excelFileNameTextBox", "New");
                app.Check("writeLogFileCheckBox", true);
                app.Type("logFileNameTextBox", string.Empty);
                app.Check("alwaysOnTopCheckBox", true);
                app.Click("saveSettingsButton");
                Assert.Contains("<ExcelFileName>New</ExcelFileName>", Stored());
                // With the log turned on and its name emptied, the earlier log name "OldLog" is
                // kept in the same way.
                Assert.Contains("<LogFileName>OldLog</LogFileName>", Stored());
                Assert.Contains("<AlwaysOnTop>True</AlwaysOnTop>", Stored());
                // Saving AlwaysOnTop is expected to take effect on the window at once, not only in
                // the file.
                Assert.True(app.Ui(() => app.Form.TopMost));
            }
        }

        [Fact]
        public void LogFileGetsItsHeaderAndEachLineWhileOnAndNothingWhenOff()
        {
            using (var app = new App("ExcelFilePath", ".", "LogFilePath", ".", "LogFileName", "run"))
            {
                app.Tab("settingsTabPage");
                app.Check("enableDataCollectionCheckBox", true);
                app.Check("writeLogFileCheckBox", true);
                app.Click("saveSettingsButton");
                // The log is expected as run.txt in the working directory, from LogFileName "run"
                // and LogFilePath ".".
                var lines = File.ReadAllLines("run.txt");
                Assert.Equal("ElmeRel for ", lines[0]);
                // The last line is the save message, after a bracketed prefix.
                Assert.Matches(@"^\[.+\] Settings saved\.$", lines.Last());

                app.Check("writeLogFileCheckBox", false);
                app.Click("saveSettingsButton");
                app.Call("LogLineFromThread", "after the log was turned off");
                // Once the log is off, the file gains no lines, yet the message still reaches the
                // on-screen list.
                Assert.Equal(lines.Length, File.ReadAllLines("run.txt").Length);
                Assert.True(app.Logged("after the log was turned off"));
            }
        }

        [Fact]
        public void WindowPlaceIsStoredOnCloseAndRestoredOnTheNextStart()
        {
            using (var app = new App())
            {
                app.Ui(() => app.Form.Bounds = new Rectangle(40, 30, 1100, 780));
                // The first app is closed before the second starts, so the place saved on close is
                // what the second one reads.
                app.Dispose();
                using (var again = new App(app))
                {
                    Assert.Contains("<MainFormXloc>40</MainFormXloc>", Stored());
                    Assert.Contains("<MainFormSizeWidth>1100</MainFormSizeWidth>", Stored());
                    // The restored size must match the bounds set before closing.
                    Assert.Equal(new Size(1100, 780), again.Ui(() => again.Form.Size));
                }
            }
        }

        [Fact]
        public void MessageListDropsRepeatsAndKeepsItsLastLines()
        {
            using (var app = new App())
            {
                app.Call("LogLineFromThread", "same");
                app.Call("LogLineFromThread", "same");
                app.Call("LogLineFromThread", "other");
                app.Call("LogLineFromThread", "same");
                // Only a line equal to the one just before it is dropped, so "same" after "other"
                // is kept.
                Assert.Equal(new[] { "> Welcome to ElmeRel", "> same", "> other", "> same" }, app.Messages());

                // The four lines above plus these 110 pass the limit once, so none of the later
                // lines is dropped.
                for (int i = 0; i < 110; i++)
                    app.Call("LogLineFromThread", "line " + i);
                var kept = app.Messages();
                // The list reaches 101 lines with line 96; before line 97 the 91 oldest go, leaving
                // lines 87 to 96, and lines 97 to 109 follow.
                Assert.Equal(Enumerable.Range(87, 23).Select(i => "> line " + i), kept);
            }
        }

        [Fact]
        public void LoadKeepsValuesOfMissingOrUnknownElementsAndStopsAtAValueThatDoesNotParse()
        {
            var file = Path.Combine(Path.GetTempPath(), "elmerel-load-test.xml");
            File.WriteAllText(file, "<Settings><FirstRun>true</FirstRun><Units>Pa</Units><LeftGearNum>3</LeftGearNum>" +
                "<SamplingInterval>fast</SamplingInterval><Gear1MaxRPM>900</Gear1MaxRPM></Settings>");
            // These preset values show which ones loading replaces: "Pa" leaves kgf, and a missing
            // ComPortName leaves "x".
            var settings = new SettingsManager(file) { FirstRun = true, SensorUnits = MainForm.Units.kgf, Gear1MaxRPM = 100, SamplingInterval = 0.5, ComPortName = "x" };

            // A value that does not parse is reported in a message box; close it as the user does.
            var closer = Task.Run(() =>
            {
                Form box = null;
                // Polls the open forms for one whose type name contains "MessageBox".
                App.WaitFor(() => (box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name.Contains("MessageBox"))) != null);
                // Invoke runs Close on the thread that owns the box.
                box?.Invoke(new MethodInvoker(box.Close));
                return box != null;
            });
            // LoadSettings waits while the box is open, and the task above closes it.
            settings.LoadSettings();
            Assert.True(closer.Result, "no message box");

            Assert.False(settings.FirstRun);
            Assert.Equal(MainForm.Units.kgf, settings.SensorUnits);
            Assert.Equal(3, settings.GearNum);
            Assert.Equal(0.5, settings.SamplingInterval);
            // Loading stops at "fast", so the later Gear1MaxRPM of 900 is never applied and 100
            // stays.
            Assert.Equal(100, settings.Gear1MaxRPM);
            Assert.Equal("x", settings.ComPortName);
        }
    }
}
