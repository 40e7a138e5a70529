/*
 * Tests the machine page: which gear panels show, the checks made on saving, the settings kept
 * across a restart, the speed-test G-code program and the lowering of G50 caps in existing
 * programs. Each App is started with setting name and value pairs, and file dialogs are answered
 * with a path. Files are read and written in the working directory. Program drops the line that
 * holds the date, so whole programs can be compared exactly.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ElmeRel.Tests
{
    public class MachineTests
    {
        static bool Shown(App app, string panel) => app.Ui(() => app.Get<Panel>(panel).Visible);

        /// <summary>
        /// Splits on '\n' and drops line index 1, which starts with "(DATE: "; the closing newline
        /// leaves a last empty element, which is why the expected programs end with "".
        /// </summary>
        static string[] Program(string file) => File.ReadAllText(file).Split('\n').Where((l, i) => i != 1).ToArray();

        [Fact]
        public void MachinePageStoresGearsAndDwellAndShowsThemAfterARestart()
        {
            // Started without stored settings, the page shows its first-run message.
            using (var app = new App())
            {
                app.Tab("machineTabPage");
                Assert.Equal("Fill in the spindle information and save it before continuing.", app.Text("machineMessageLabel"));
                // With no gear count chosen, only the single-spindle RPM panel shows.
                Assert.True(Shown(app, "leftRPMPanel") && !Shown(app, "gear1leftPanel"));
                app.Check("gear3radioButton", true);
                // Choosing three gears shows the panels of gears 1 to 3 and hides gear 4's panel
                // and the single panel.
                Assert.True(!Shown(app, "leftRPMPanel") && Shown(app, "gear3leftPanel") && !Shown(app, "gear4leftPanel"));
                // The ranges overlap, but the max RPMs rise: 1500, 2500 and 4000.
                foreach (var (box, rpm) in new[] { ("gear1min", "100"), ("gear1max", "1500"), ("gear2min", "1200"), ("gear2max", "2500"), ("gear3min", "2000"), ("gear3max", "4000") })
                    app.Type(box + "RPMTextBox", rpm);
                app.Type("dwellAddressTextBox", "P");
                app.Ui(() => app.Get<NumericUpDown>("dwellAmountNumericUpDown").Value = 2);
                app.Check("isDwellMillisecondsCheckBox", true);
                app.Click("saveMachineParButton");
                Assert.Equal("Machine settings saved.", app.Text("machineMessageLabel"));

                // The first app is disposed before the second one starts from it, so the second
                // reads only what was saved.
                app.Dispose();
                using (var again = new App(app))
                {
                    again.Tab("machineTabPage");
                    // After a restart the first-run message is gone.
                    Assert.Equal(string.Empty, again.Text("machineMessageLabel"));
                    Assert.True(again.Ui(() => again.Get<RadioButton>("gear3radioButton").Checked));
                    Assert.Equal("2500", again.Text("gear2maxRPMTextBox"));
                    Assert.Equal("P", again.Text("dwellAddressTextBox"));
                    Assert.Equal(2, again.Ui(() => again.Get<NumericUpDown>("dwellAmountNumericUpDown").Value));
                    Assert.True(again.Ui(() => again.Get<CheckBox>("isDwellMillisecondsCheckBox").Checked));
                }
            }
        }

        [Fact]
        public void SaveRefusesAnEmptySpindleAGearWithoutRangeAndGearsOutOfOrder()
        {
            // FirstRun False skips the first-run message, so the label shows only the result of
            // the save.
            using (var app = new App("FirstRun", "False"))
            {
                app.Tab("machineTabPage");
                // An empty value and an over-long value both get the same message.
                foreach (var spindle in new[] { string.Empty, "99999999999" })
                {
                    app.Type("spindeMaxRPMtextBox", spindle);
                    app.Click("saveMachineParButton");
                    Assert.Equal("Enter the spindle max RPM.", app.Text("machineMessageLabel"));
                }

                app.Check("gear2radioButton", true);
                app.Type("gear1minRPMTextBox", "100");
                app.Type("gear1maxRPMTextBox", "2000");
                app.Type("gear2minRPMTextBox", "2500");
                // Gear 2's min of 2500 is above its max of 2400.
                app.Type("gear2maxRPMTextBox", "2400");
                app.Click("saveMachineParButton");
                Assert.Equal("Each gear's min RPM must be lower than its max RPM.", app.Text("machineMessageLabel"));

                app.Type("gear2minRPMTextBox", "1500");
                // Each gear's range is now valid, but gear 2's max of 1800 is below gear 1's max
                // of 2000.
                app.Type("gear2maxRPMTextBox", "1800");
                app.Click("saveMachineParButton");
                Assert.Equal("The gears' max RPMs must increase from gear 1 upward.", app.Text("machineMessageLabel"));
                // The refused save must not have stored the 1800.
                Assert.False(File.Exists("Settings.xml") && File.ReadAllText("Settings.xml").Contains("<Gear2MaxRPM>1800"));
            }
        }

        [Fact]
        public void PrepareProgramWritesTheSpeedStepsWithGearsAndDwell()
        {
            // Gear 1 covers 100 to 2000 RPM and gear 2 covers 1500 to 4000; a dwell of 2 under
            // address P, counted in milliseconds.
            using (var app = new App("FirstRun", "False", "LeftGearNum", "2", "Gear1MinRPM", "100", "Gear1MaxRPM", "2000",
                "Gear2MinRPM", "1500", "Gear2MaxRPM", "4000", "DwellAddress", "P", "DwellAmount", "2", "DwellInMilliseconds", "True"))
            {
                app.Tab("machineTabPage");
                app.Type("automaticTestStepsTextBox", "1000");
                app.Type("automaticTestMaxRpmTextBox", "3500");
                Assert.True(app.Ui(() => app.Get<Button>("prepareProgramButton").Enabled));
                // The save dialog is modal, so the click is queued and Answer fills the dialog.
                app.ClickLater("prepareProgramButton");
                app.Answer("saveProgramDialog", Path.Combine(app.Dir, "TEST1.MIN"));

                Assert.True(App.WaitFor(() => File.Exists("TEST1.MIN")));
                Assert.StartsWith("(DATE: ", File.ReadAllLines("TEST1.MIN")[1]);
                // Steps of 1000 up to 3500 give 1000 and 2000 in gear 1 (M41); 3000 is above gear
                // 1's max, so the spindle stops (M05) and shifts to gear 2 (M42) for 3000 and then
                // 3500, the capped last step. G50 caps at 3500, and each dwell becomes G04 P2000
                // because 2 is in milliseconds.
                Assert.Equal(new[] { "(FORCE TEST PROGRAM)", "(MAX RPM: 3500)", "(IN STEPS OF 1000 RPM)", "", "G50 S3500",
                    "M41", "G97 S1000 M03", "G04 P2000", "S2000 M03", "G04 P2000", "M05", "M42", "S3000 M03", "G04 P2000",
                    "S3500", "G04 P2000", "M05", "M30", "" }, Program("TEST1.MIN"));
                Assert.Contains("<AutomaticTestMaxRPM>3500</AutomaticTestMaxRPM>", File.ReadAllText("Settings.xml"));
                Assert.Contains("<ForceTestProgramName>TEST1.MIN</ForceTestProgramName>", File.ReadAllText("Settings.xml"));
            }
        }

        [Fact]
        public void ProgramSelectsOneGearWhenTheTestFitsItAndNoneForASingleGear()
        {
            // The test runs 1000 to 2000 RPM; gear 1 (100 to 3000) holds it, gear 2 (2000 to 5000)
            // does not, and gears 3 and 4 (100 to 5000) do. The dwell of 3 is not in milliseconds,
            // so it is written as G04 X3.
            using (var app = new App("FirstRun", "False", "Gear1MinRPM", "100", "Gear1MaxRPM", "3000", "Gear2MinRPM", "2000",
                "Gear2MaxRPM", "5000", "Gear3MinRPM", "100", "Gear3MaxRPM", "5000", "Gear4MinRPM", "100", "Gear4MaxRPM", "5000",
                "AutomaticTestMaxRPM", "2000", "AutomaticTestStepsRPM", "1000", "DwellAddress", "X", "DwellAmount", "3"))
            {
                var settings = app.Get<SettingsManager>("settings");
                // Sets the gear count, calls the program writer directly and skips the four header
                // lines left after the date is dropped.
                string[] Make(int gears)
                {
                    settings.GearNum = gears;
                    app.Call("CreateGcodeFile", "P" + gears + ".MIN");
                    return Program("P" + gears + ".MIN").Skip(4).ToArray();
                }

                var steps = new[] { "G97 S1000 M03", "G04 X3", "S2000", "G04 X3", "M05", "M30", "" };
                // One gear gives no gear code.
                Assert.Equal(new[] { "G50 S2000" }.Concat(steps), Make(1));
                Assert.Equal(new[] { "G50 S2000", "M41" }.Concat(steps), Make(2));
                // In these cases the expected code is that of the highest-numbered gear whose
                // range holds the whole test: M41 for two gears, M43 for three and M44 for four.
                Assert.Equal(new[] { "G50 S2000", "M43" }.Concat(steps), Make(3));
                Assert.Equal(new[] { "G50 S2000", "M44" }.Concat(steps), Make(4));
            }
        }

        [Fact]
        public void G50ChangerLowersTheCapsAboveTheSpeedAndSaysHowMany()
        {
            using (var app = new App("FirstRun", "False", "MainSpindleMaxRPM", "4000"))
            {
                // NONE has no cap above 2000, ONE has one cap, and SEVERAL mixes caps with lines
                // that must stay.
                File.WriteAllText("NONE.MIN", "G50 S1500\nM30\n");
                File.WriteAllText("ONE.MIN", "G50 S4000\nM30\n");
                File.WriteAllText("SEVERAL.MIN", "(SAMPLE PART G50 S5000)\nG50 S4000\nG00 X0 Z0\nG50 X0 Z0\nG50 S1500\nG50 S3000 M03\nM30\n");
                app.Click("setMaxRpmButton");
                app.Type("setMaxRPMtextBox", "2000");
                // Expected messages, which the label follows with the file path.
                var said = new[] { ("NONE", "No G50 cap needed lowering in "), ("ONE", "1 G50 cap lowered in "), ("SEVERAL", "2 G50 caps lowered in ") };
                foreach (var (name, message) in said)
                {
                    var file = Path.Combine(app.Dir, name + ".MIN");
                    var before = File.ReadAllText(file);
                    // The open dialog is modal, so the click is queued and answered.
                    app.ClickLater("startSetMaxRpmButton");
                    app.Answer("openFileDialog", file);
                    Assert.True(App.WaitFor(() => app.Text("setMaxRpmInfoLabel") == message + file), app.Text("setMaxRpmInfoLabel"));
                    // Each run keeps the file as it was before the run in a .BCK file of the same
                    // name.
                    Assert.Equal(before, File.ReadAllText(name + ".BCK"));
                }
                // The commented 5000, the G50 without S and the 1500 stay as they are; each
                // lowered line is set to S2000, keeps its other words, and is preceded by "( WAS
                // ... )" with the old line.
                Assert.Equal("(SAMPLE PART G50 S5000)\n( WAS G50 S4000 )\nG50 S2000\nG00 X0 Z0\nG50 X0 Z0\nG50 S1500\n( WAS G50 S3000 M03 )\nG50 S2000 M03\nM30\n",
                    File.ReadAllText("SEVERAL.MIN"));
                Assert.Equal("G50 S1500\nM30\n", File.ReadAllText("NONE.MIN"));
                // The last file processed is stored as the default program.
                Assert.Contains("<DefaultUserProgramFileName>SEVERAL.MIN</DefaultUserProgramFileName>", File.ReadAllText("Settings.xml"));
            }
        }
    }
}
