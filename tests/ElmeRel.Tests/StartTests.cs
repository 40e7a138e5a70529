using System.IO;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace ElmeRel.Tests
{
    public class StartTests
    {
        [Fact]
        public void WindowOpensOnHomeTabWithWelcomeLineAndEmptyCharts()
        {
            using (var app = new App())
            {
                Assert.Equal("homeTabPage", app.Ui(() => app.Get<TabControl>("mainTabControl").SelectedTab.Name));
                Assert.Equal(new[] { "> Welcome to ElmeRel" }, app.Messages());
                Assert.Equal("N", app.Text("unitLabel"));
                Assert.Equal("Empty Chart", app.Ui(() => app.Get<Chart>("forceRpmChartControl").Series[0].Tag));
            }
        }

        [Fact]
        public void SettingsSavedComeBackOnLoad()
        {
            var file = Path.Combine(Path.GetTempPath(), "elmerel-settings-test.xml");
            var saved = new SettingsManager(file)
            {
                FirstRun = false, SensorUnits = MainForm.Units.lbf, ComPortName = "/dev/ttyUSB0", GearNum = 3,
                Gear3MaxRPM = 4500, SamplingInterval = 0.2, ExcelFileName = "Run", DwellInMilliseconds = true, AlwaysOnTop = true
            };
            saved.SaveSettings();
            var loaded = new SettingsManager(file);
            loaded.LoadSettings();
            Assert.False(loaded.FirstRun);
            Assert.Equal(MainForm.Units.lbf, loaded.SensorUnits);
            Assert.Equal("/dev/ttyUSB0", loaded.ComPortName);
            Assert.Equal(3, loaded.GearNum);
            Assert.Equal(4500, loaded.Gear3MaxRPM);
            Assert.Equal(0.2, loaded.SamplingInterval);
            Assert.Equal("Run", loaded.ExcelFileName);
            Assert.True(loaded.DwellInMilliseconds);
            Assert.True(loaded.AlwaysOnTop);
        }
    }
}
