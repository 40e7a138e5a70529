/*
 * Checks the main window right after start: the home tab is selected, the welcome line is the only
 * message, the unit label reads "N", and the first series of the force chart is tagged "Empty
 * Chart".
 */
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
    }
}
