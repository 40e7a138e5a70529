/*
 * Event handlers for the main window, sharing the `settings` object, the `ManualTestAction` status
 * and the flags `enableTabChange`, `canConnectDisconnect`, `stopManualTestThread` and `closeForm`.
 * Clicks on the RPM/time chart pick a time and RPM, look up the force at that time and prefill the
 * slide-up max-RPM panel. The machine tab validates the gear RPM boxes before storing them, and
 * the settings and automatic-test tabs copy values between controls and `settings`, saving each
 * change with `SaveSettings`. The start button runs a manual test on a foreground thread. Pressing
 * it again combines and fits the charts, then writes a numbered .xlsx workbook with the force/RPM
 * data and a scatter chart. Closing the form saves the window placement and defers the close while
 * the test thread is still alive.
 */
using Microsoft.Win32;
using OfficeOpenXml;
using OfficeOpenXml.Drawing.Chart;
using OfficeOpenXml.Style;
using System;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace ElmeRel
{
    /// <summary>
    /// Main program's Form
    /// </summary>
    public partial class MainForm : Form
    {
        #region Events

        #region RpmTimeChartControl

        /// <summary>
        /// Mouse click events on RPM/time chart
        /// </summary>
        private void RpmTimeChartControl_MouseClick(object sender, MouseEventArgs e)
        {
            // The empty outer catch ignores any exception from the cast, hit test, callout drawing
            // or settings writes. The steps done before the failing one stay in effect.
            try
            {
                // When callouts are not allowed, every click only turns off the callout, and
                // nothing is selected.
                if (allowCallouts == true)
                {
                    Chart chartObj = sender as Chart;
                    // Only a click that lands on a data point selects a value. Clicks on axes,
                    // gridlines or empty plot area clear the callout instead.
                    HitTestResult hit = chartObj.HitTest(e.X, e.Y);

                    ChartArea ca = (sender as Chart).ChartAreas[0];

                    if (hit.ChartElementType == ChartElementType.DataPoint)
                    {
                        // The values come from the pointer position converted through the axes,
                        // not from the hit point's stored values. X is time and Y is RPM on this
                        // chart.
                        double mouseX = ca.AxisX.PixelPositionToValue(e.X);
                        double mouseY = ca.AxisY.PixelPositionToValue(e.Y);

                        try
                        {
                            // The time is rounded with `RoundToSamplingInterval` so it can equal a
                            // stored X of the force/time series exactly. `FindByValue` returns
                            // null when no point matches, and the null dereference then lands in
                            // the inner catch, which sets force to 0.0.
                            settings.SelectedForce = forceTimeChartControl.Series[0].Points.FindByValue(RoundToSamplingInterval(mouseX), "X").YValues[0];
                        }
                        catch { settings.SelectedForce = 0.0; }

                        // `SelectedRPM` keeps the unrounded axis value. Only the textbox shows it
                        // floored: for example, 1234.8 becomes "1234".
                        settings.SelectedRPM = mouseY;

                        RpmTimeChartShowCallout(mouseX, mouseY);

                        setMaxRPMtextBox.Text = Math.Floor(settings.SelectedRPM).ToString();
                    }
                    else
                        ForceRpmTimeChartTurnOffCallout();
                }
                else
                    ForceRpmTimeChartTurnOffCallout();
            }
            catch { }
        }

        #endregion RpmTimeChartControl

        #region MainForm

        /// <summary>
        /// Settings are saved on every pass through this handler, including a cancelled one. On the
        /// first close while the test thread runs, the close is cancelled and `closeForm` is set,
        /// so a later close attempt is no longer cancelled here.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The buffers are discarded and the port closed only when it is open. Unsent and
            // unread bytes are dropped, not delivered.
            if (serialPort.IsOpen)
            {
                serialPort.DiscardInBuffer();
                serialPort.DiscardOutBuffer();
                serialPort.Close();
            }

            updateRealtimeValuesTimer.Stop();

            // Save window size; a minimized or maximized window saves its normal place
            Rectangle place = WindowState == FormWindowState.Normal ? Bounds : RestoreBounds;
            // These four values are what `MainForm_Load` applies to `Location` and `Size` on the
            // next start.
            settings.MainFormHeight = place.Height;
            settings.MainFormWidth = place.Width;
            settings.MainFormXloc = place.Left;
            settings.MainFormYloc = place.Top;
            settings.SaveSettings();

            // The manual test runs on a foreground thread, so the process keeps running while it
            // is alive. `stopManualTestThread` is raised and this close is cancelled, and
            // `closeForm` prevents cancelling a second time.
            if (closeForm == false && ((manualTestThread != null) && manualTestThread.IsAlive == true))
            {
                stopManualTestThread = true;
                closeForm = true;
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Forward key presses to the force/RPM chart while it is shown
        /// </summary>
        private void MainForm_KeyUp(object sender, KeyEventArgs e)
        {
            // Keys reach the force/RPM chart's key handler only while `chartPanel` is shown. The
            // on-screen view buttons feed the same handler.
            if (chartPanel.Visible)
                ForceRpmChartControl_KeyUp(forceRpmChartControl, e);
        }

        /// <summary>
        /// Restore the saved window position, size and always-on-top state
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            // Position, size and top-most state are the values stored by `MainForm_FormClosing`
            // and the settings page.
            this.Location = new Point(settings.MainFormXloc, settings.MainFormYloc);
            this.Size = new Size(settings.MainFormWidth, settings.MainFormHeight);
            this.TopMost = settings.AlwaysOnTop;

            LogLineFromThread(rm.GetString("Welcome_Message"));

            // The home tab is selected by looking up its page, not by a fixed index, so reordering
            // tabs keeps this pointing at the same page.
            mainTabControl.SelectedIndex = mainTabControl.TabPages.IndexOf(homeTabPage);
        }

        #endregion MainForm

        #region MainTabControl

        /// <summary>
        /// Main UI TabControl DrawItem events
        /// </summary>
        private void MainTabControl_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Owner-drawn tabs: `itemRect` positions the text, while `displayRect`, which starts
            // equal to it, is the background area that the selected tab enlarges.
            TabControl tabControl = sender as TabControl;
            TabPage tabPage = tabControl.TabPages[e.Index];
            Rectangle itemRect = tabControl.GetTabRect(e.Index);
            Rectangle displayRect = tabControl.GetTabRect(e.Index);

            FontStyle tabFontStyle = FontStyle.Regular;
            float tabFontSize = 9;
            SolidBrush tabBackColor = new SolidBrush(Color.LightGray);
            SolidBrush tabForeColor = new SolidBrush(Color.Black);
            StringFormat stringFlags = new StringFormat();

            stringFlags.Alignment = StringAlignment.Center;
            stringFlags.LineAlignment = StringAlignment.Center;
            // For the selected tab, the background is 6 px taller and moved up 3 px, so it sticks
            // out 3 px above and below. For example, a tab at Y=2 with height 20 fills from Y=-1
            // with height 26. The text stays centred in the unchanged `itemRect`, in 10 pt bold
            // instead of 9 pt regular.
            if (Convert.ToBoolean(e.State & DrawItemState.Selected))
            {
                tabBackColor.Color = Color.Yellow;
                tabForeColor.Color = Color.Black;
                Size boldSize = new Size
                {
                    Width = displayRect.Width,
                    Height = displayRect.Height + 6
                };
                displayRect.Size = boldSize;
                displayRect.Y -= 3;
                tabFontStyle = FontStyle.Bold;
                tabFontSize = 10;
            }
            e.Graphics.FillRectangle(tabBackColor, displayRect);
            // The font, brushes and `StringFormat` are created on every draw and disposed at the
            // end of this method.
            Font tabFont = new Font("Microsoft Sans Serif", tabFontSize, tabFontStyle, GraphicsUnit.Point, (byte)0);
            e.Graphics.DrawString(tabPage.Text, tabFont, tabForeColor, itemRect, stringFlags);
            e.Graphics.ResetTransform();
            tabBackColor.Dispose();
            tabForeColor.Dispose();
            tabFont.Dispose();
            stringFlags.Dispose();
        }

        /// <summary>
        /// Reload COM port button on Setting page.
        /// </summary>
        private void ReloadCOMbutton_Click(object sender, EventArgs e)
        {
            LoadCOMports();
        }

        /// <summary>
        /// Main UI TabControl SelectedIndexChanged events
        /// </summary>
        private void MainTabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Pages are matched by their `Name` strings, so these literals must equal the
                // designer names of the pages. Any exception, such as a null `SelectedTab`, is
                // ignored by the empty catch.
                if ((sender as TabControl)?.SelectedTab.Name == "machineTabPage")
                {
                    PrepareMachineTabPage();
                }
                else if ((sender as TabControl)?.SelectedTab.Name == "settingsTabPage")
                {
                    // The Y-axis title set here is later read by `CreateExcelFile` as the force
                    // column header and chart label. A unit outside these three cases changes
                    // neither the title nor the radio buttons.
                    switch (settings.SensorUnits)
                    {
                        case Units.N:
                            forceRpmChartControl.ChartAreas[0].AxisY.Title = rm.GetString("ForceN");
                            newtonRadioButton.Checked = true;
                            break;

                        case Units.kgf:
                            forceRpmChartControl.ChartAreas[0].AxisY.Title = rm.GetString("ForceKgf");
                            kiloRadioButton.Checked = true;
                            break;

                        case Units.lbf:
                            forceRpmChartControl.ChartAreas[0].AxisY.Title = rm.GetString("ForceLbf");
                            poundRadioButton.Checked = true;
                            break;
                    }

                    // Controls on the settings page are refilled from `settings` each time the
                    // page is selected.
                    alwaysOnTopCheckBox.Checked = settings.AlwaysOnTop;
                    excelFileNameTextBox.Text = settings.ExcelFileName;
                    excelFilePathTextBox.Text = settings.ExcelFilePath;
                    logFileNameTextBox.Text = settings.LogFileName;
                    logFilePathTextBox.Text = settings.LogFilePath;
                    enableDataCollectionCheckBox.Checked = settings.EnableDataCollection;
                    writeLogFileCheckBox.Checked = settings.WriteLogFile;
                }
            }
            catch { }
        }

        /// <summary>
        /// Save machine parameters button
        /// </summary>
        private void SaveMachineParButton_Click(object sender, EventArgs e)
        {
            // Check our machine variables
            bool isGearOrderOK = false;
            // All three flags start false, and only the branch for the checked gear radio button
            // can set them. Boxes for gears not in use are never checked.
            bool isGearRangeOK = false;
            bool isSpindleOK = false;

            bool result = false;

            // A spindle maximum counts as valid only with one gear selected and an integer in the
            // box. For example, "3000" passes, while "3000.5" or an empty box fails.
            if (int.TryParse(spindeMaxRPMtextBox.Text, out _) && gear1radioButton.Checked)
                isSpindleOK = true;

            // The max-RPM boxes are passed in gear order to test the ordering. Each gear's min box
            // is then paired with its own max box.
            if (gear2radioButton.Checked)
            {
                // Increasing gears check first
                if (CompareStringsAsNumbers(gear1maxRPMTextBox.Text, gear2maxRPMTextBox.Text))
                    isGearOrderOK = true;

                // Min-max RPMs of gears check
                if (CompareStringsAsNumbers(gear1minRPMTextBox.Text, gear1maxRPMTextBox.Text) &&
                    CompareStringsAsNumbers(gear2minRPMTextBox.Text, gear2maxRPMTextBox.Text))
                    isGearRangeOK = true;
            }
            else if (gear3radioButton.Checked)
            {
                // With three gears, the three max boxes go into a single call.
                if (CompareStringsAsNumbers(gear1maxRPMTextBox.Text, gear2maxRPMTextBox.Text, gear3maxRPMTextBox.Text))
                    isGearOrderOK = true;

                if (CompareStringsAsNumbers(gear1minRPMTextBox.Text, gear1maxRPMTextBox.Text) &&
                    CompareStringsAsNumbers(gear2minRPMTextBox.Text, gear2maxRPMTextBox.Text) &&
                    CompareStringsAsNumbers(gear3minRPMTextBox.Text, gear3maxRPMTextBox.Text))
                    isGearRangeOK = true;
            }
            else if (gear4radioButton.Checked)
            {
                if (CompareStringsAsNumbers(gear1maxRPMTextBox.Text, gear2maxRPMTextBox.Text, gear3maxRPMTextBox.Text, gear4maxRPMTextBox.Text))
                    isGearOrderOK = true;

                if (CompareStringsAsNumbers(gear1minRPMTextBox.Text, gear1maxRPMTextBox.Text) &&
                    CompareStringsAsNumbers(gear2minRPMTextBox.Text, gear2maxRPMTextBox.Text) &&
                    CompareStringsAsNumbers(gear3minRPMTextBox.Text, gear3maxRPMTextBox.Text) &&
                    CompareStringsAsNumbers(gear4minRPMTextBox.Text, gear4maxRPMTextBox.Text))
                    isGearRangeOK = true;
            }

            // With one gear, only a numeric spindle maximum is needed. With more gears, both
            // checks must pass. A min/max failure is reported ahead of a gear-order failure.
            if (gear1radioButton.Checked)
            {
                // Example: with two gears, if the range check fails and the order check fails too,
                // only RPM_error20 is shown. RPM_error30 appears only when the ranges pass but the
                // order does not.
                if (isSpindleOK == true)
                    result = true;
                else
                    machineMessageLabel.Text = rm.GetString("RPM_error10");
            }
            else if (isGearRangeOK == true && isGearOrderOK == true)
                result = true;
            else if (isGearRangeOK == false)
                machineMessageLabel.Text = rm.GetString("RPM_error20");
            else
                machineMessageLabel.Text = rm.GetString("RPM_error30");

            if (result == true)
            {
                // Gear 4 is assumed when none of the first three radio buttons is checked.
                if (gear1radioButton.Checked)
                    settings.GearNum = 1;
                else if (gear2radioButton.Checked)
                    settings.GearNum = 2;
                else if (gear3radioButton.Checked)
                    settings.GearNum = 3;
                else
                    settings.GearNum = 4;

                // A successful save clears `FirstRun`, whatever the gear count.
                if (settings.FirstRun == true)
                    settings.FirstRun = false;

                // All nine boxes hold integers here: the checks above parsed those in use, and
                // PrepareMachineTabPage filled the others from the settings.
                settings.MainSpindleMaxRPM = Convert.ToInt32(spindeMaxRPMtextBox.Text);

                settings.Gear1MinRPM = Convert.ToInt32(gear1minRPMTextBox.Text);
                settings.Gear2MinRPM = Convert.ToInt32(gear2minRPMTextBox.Text);
                settings.Gear3MinRPM = Convert.ToInt32(gear3minRPMTextBox.Text);
                settings.Gear4MinRPM = Convert.ToInt32(gear4minRPMTextBox.Text);

                settings.Gear1MaxRPM = Convert.ToInt32(gear1maxRPMTextBox.Text);
                settings.Gear2MaxRPM = Convert.ToInt32(gear2maxRPMTextBox.Text);
                settings.Gear3MaxRPM = Convert.ToInt32(gear3maxRPMTextBox.Text);
                settings.Gear4MaxRPM = Convert.ToInt32(gear4maxRPMTextBox.Text);

                // The dwell values are stored as entered. The `NumericUpDown` decimal is truncated
                // by the cast: for example, 2.7 becomes 2.
                settings.DwellAddress = dwellAddressTextBox.Text;
                settings.DwellInMilliseconds = isDwellMillisecondsCheckBox.Checked;
                settings.DwellAmount = (int)dwellAmountNumericUpDown.Value;

                settings.SaveSettings();

                // The success message replaces any earlier error text in the same label.
                machineMessageLabel.Text = rm.GetString("String11");

                // Enable tab control after first save settings
                if (enableTabChange == false)
                    enableTabChange = true;
            }
        }

        /// <summary>
        /// Gear count radio buttons CheckedChanged events
        /// </summary>
        private void GearsRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Each radio button's `Tag` holds its gear count as text, and buttons without a `Tag`
            // are ignored. The page is rebuilt only when that count differs from
            // `settings.GearNum`, so a button whose number already matches causes no rebuild.
            RadioButton gearRadioButton = sender as RadioButton;
            if (gearRadioButton?.Tag != null)
            {
                int gearNum = Convert.ToInt32(gearRadioButton.Tag.ToString());
                if (settings.GearNum != gearNum)
                {
                    settings.GearNum = gearNum;
                    PrepareMachineTabPage();
                }
            }
        }

        // Main spindle max RPM textbox
        private void SpindleMaxRPMtextBox_Keypress(object sender, KeyPressEventArgs e)
        {
            // The spindle box shares its key filter, `InputInteger`, with the left gear RPM box.
            InputInteger(sender, e);
        }

        #endregion MainTabControl

        #region ChartViewControls

        private void ChartViewControls_Click(object sender, EventArgs e)
        {
            Keys newKeyCode = Keys.Alt;
            // Each view button's `Tag` is mapped to the key that the chart's key handler already
            // understands. For example, "zoomIn" becomes PageUp (`Keys.Prior`) and "zoomAll"
            // becomes Home. An unknown or missing tag passes `Keys.Alt` on unchanged.
            switch ((string)(sender as Button)?.Tag)
            {
                case "zoomIn":
                    newKeyCode = Keys.Prior;
                    break;

                case "zoomOut":
                    newKeyCode = Keys.Next;
                    break;

                case "zoomAll":
                    newKeyCode = Keys.Home;
                    break;

                case "panLeft":
                    newKeyCode = Keys.Left;
                    break;

                case "panRight":
                    newKeyCode = Keys.Right;

                    break;

                case "panUp":
                    newKeyCode = Keys.Up;
                    break;

                case "panDown":
                    newKeyCode = Keys.Down;
                    break;
            }
            // The synthesized `KeyEventArgs` carries only the key, with no modifiers.
            ForceRpmChartControl_KeyUp(forceRpmChartControl, new KeyEventArgs(newKeyCode));
        }

        #endregion ChartViewControls

        #region SetMaximumRPM

        // Left Gear textbox
        private void LeftGearRPMtextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            InputInteger(sender, e);
        }

        // Right set RPM button
        private void SetMaxRpmButton_Click(object sender, EventArgs e)
        {
            // The box is prefilled with the floored selected RPM. The slide-up panel then shows
            // the max-RPM controls in place of the manual-test controls. Focus goes to the box so
            // typing starts there, filtered by `SetMaxRPMtextBox_KeyPress`.
            setMaxRPMtextBox.Text = Math.Floor(settings.SelectedRPM).ToString();
            // Set up the slide-up panel and focus the textbox
            SlideoutPanel.Visible = true;
            setMaxRpmPanel.Visible = true;
            manualTestControlsPanel.Visible = false;
            setMaxRPMtextBox.Focus();
        }

        #endregion SetMaximumRPM

        #region SettingsTabControl

        /// <summary>
        /// Set Excel output file path
        /// </summary>
        private void BrowseExcelPathButton_Click(object sender, EventArgs e)
        {
            // Copy settings value to dialog control
            folderBrowserDialog.SelectedPath = settings.ExcelFilePath;
            // The dialog result is ignored. On cancel, the dialog keeps the path copied in from
            // `settings`, so the same value is stored and saved again.
            folderBrowserDialog.ShowDialog();
            settings.ExcelFilePath = folderBrowserDialog.SelectedPath;
            excelFilePathTextBox.Text = folderBrowserDialog.SelectedPath;
            settings.SaveSettings();
        }

        /// <summary>
        /// Set log file path
        /// </summary>
        private void BrowseLogFilePathButton_Click(object sender, EventArgs e)
        {
            folderBrowserDialog.SelectedPath = settings.LogFilePath;
            // As with the Excel path, a cancelled dialog writes back the previous log path.
            folderBrowserDialog.ShowDialog();
            settings.LogFilePath = folderBrowserDialog.SelectedPath;
            logFilePathTextBox.Text = folderBrowserDialog.SelectedPath;
            settings.SaveSettings();
        }

        private void MainTabControl_Deselecting(object sender, TabControlCancelEventArgs e)
        {
        }

        private void EnableDataCollectionCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Only the Enabled state of the Excel name, path and browse controls follows the box
            // here. `settings.EnableDataCollection` is not written in this handler.
            if (enableDataCollectionCheckBox.Checked == true)
            {
                excelFileNameTextBox.Enabled = true;
                excelFilePathTextBox.Enabled = true;
                browseExcelPathButton.Enabled = true;
            }
            else
            {
                excelFileNameTextBox.Enabled = false;
                excelFilePathTextBox.Enabled = false;
                browseExcelPathButton.Enabled = false;
            }
        }

        #endregion SettingsTabControl

        #region AutomaticTestTab

        /// <summary>
        /// Page third with program maker
        /// RPM textbox
        /// </summary>
        private void AutomaticTestStepsTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The limit is passed as text, so the steps box is capped at "1000".
            InputIntegerWithLimit(sender, e, "1000");
        }

        /// <summary>
        /// Maximum PRM textBox
        /// </summary>
        private void AutomaticTestMaxRpmTextBox_TextChanged(object sender, EventArgs e)
        {
            // The prepare button is enabled only when both boxes have text and the maximum
            // converts to a number above zero. The `&&` order keeps `Convert.ToInt32` from running
            // on an empty box.
            if (automaticTestMaxRpmTextBox.Text != string.Empty
                && automaticTestStepsTextBox.Text != string.Empty
                && Convert.ToInt32(automaticTestMaxRpmTextBox.Text) > 0)
                prepareProgramButton.Enabled = true;
            else
                prepareProgramButton.Enabled = false;
        }

        /// <summary>
        /// Maximum RPM textBox input limited by the current gear's max RPM
        /// </summary>
        private void AutomaticTestMaxRpmTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The keystroke limit is the current gear's stored maximum. With one gear, the limit
            // is taken from the spindle box text, not from `settings`. A `GearNum` above 4 matches
            // no case, so no filter runs.
            if (settings.GearNum > 1)
            {
                switch (settings.GearNum)
                {
                    case 2:
                        InputIntegerWithLimit(sender, e, settings.Gear2MaxRPM.ToString());
                        break;

                    case 3:
                        InputIntegerWithLimit(sender, e, settings.Gear3MaxRPM.ToString());
                        break;

                    case 4:
                        InputIntegerWithLimit(sender, e, settings.Gear4MaxRPM.ToString());
                        break;
                }
            }
            else
            {
                InputIntegerWithLimit(sender, e, spindeMaxRPMtextBox.Text);
            }
        }

        /// <summary>
        /// Prepare gcode program file for automatic test
        /// </summary>
        private void PrepareProgramButton_Click(object sender, EventArgs e)
        {
            // Both values are saved before the dialog opens, so they are kept even if it is
            // cancelled. A field that is empty or holds no number keeps its stored value.
            settings.AutomaticTestMaxRPM = int.TryParse(automaticTestMaxRpmTextBox.Text, out int maxRpm) ? maxRpm : settings.AutomaticTestMaxRPM;
            settings.AutomaticTestStepsRPM = int.TryParse(automaticTestStepsTextBox.Text, out int steps) ? steps : settings.AutomaticTestStepsRPM;
            // This saves the two test values even if the file dialog that follows is cancelled.
            settings.SaveSettings();

            // With `AddExtension` and `DefaultExt` set, a name typed without an extension gets
            // ".MIN" added.
            saveProgramDialog.AddExtension = true;
            saveProgramDialog.DefaultExt = "MIN";
            saveProgramDialog.Filter = "MIN files (*.MIN)|*.MIN|All files (*.*)|*.*";
            saveProgramDialog.InitialDirectory = settings.DefaultTestProgramPath;
            saveProgramDialog.FileName = settings.ForceTestProgramName;
            if (saveProgramDialog.ShowDialog() == DialogResult.OK)
            {
                // The program file is written first. Its folder and name are then remembered as
                // the defaults for the next save, but only after OK.
                CreateGcodeFile(saveProgramDialog.FileName);
                settings.DefaultTestProgramPath = Path.GetDirectoryName(saveProgramDialog.FileName);
                settings.ForceTestProgramName = Path.GetFileName(saveProgramDialog.FileName);
                settings.SaveSettings();
            }
        }

        /// <summary>
        /// If Gear num > 1 then get max rpm to compare input
        /// Dynamically proper limits for different gears input
        /// </summary>
        private void SetMaxRPMtextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // This is the same gear switch as for the automatic-test maximum, except that one gear
            // uses `settings.MainSpindleMaxRPM`.
            if (settings.GearNum > 1)
            {
                switch (settings.GearNum)
                {
                    case 2:
                        InputIntegerWithLimit(sender, e, settings.Gear2MaxRPM.ToString());
                        break;

                    case 3:
                        InputIntegerWithLimit(sender, e, settings.Gear3MaxRPM.ToString());
                        break;

                    case 4:
                        InputIntegerWithLimit(sender, e, settings.Gear4MaxRPM.ToString());
                        break;
                }
            }
            else
            {
                InputIntegerWithLimit(sender, e, settings.MainSpindleMaxRPM.ToString());
            }
        }

        /// <summary>
        /// Start G-code program changer
        /// </summary>
        private void StartSetMaxRpmButton_Click(object sender, EventArgs e)
        {
            openFileDialog.AddExtension = true;
            openFileDialog.DefaultExt = "MIN";
            openFileDialog.Filter = "MIN files (*.MIN)|*.MIN|All files (*.*)|*.*";
            // The stored folder is used only when it is not empty. The stored file name is
            // prefilled only if that file still exists in that folder.
            if (settings.DefaultUserProgramPath != string.Empty)
                openFileDialog.InitialDirectory = settings.DefaultUserProgramPath;
            if (settings.DefaultUserProgramFileName != string.Empty &&
                File.Exists(System.IO.Path.Combine(settings.DefaultUserProgramPath, settings.DefaultUserProgramFileName)))
                openFileDialog.FileName = settings.DefaultUserProgramFileName;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                if (File.Exists(openFileDialog.FileName))
                {
                    // `SetG50` receives the chosen file and the box text as entered. A negative
                    // result shows no message. 0 and 1 have their own texts, and a larger result
                    // is prefixed as a count: for example, 3 gives "3 " followed by String54 and
                    // the file name.
                    int result = SetG50(openFileDialog.FileName, setMaxRPMtextBox.Text);
                    if (result >= 0)
                    {
                        switch (result)
                        {
                            case 0:
                                setMaxRpmInfoLabel.Text = rm.GetString("String52") + " " + openFileDialog.FileName;
                                break;

                            case 1:
                                setMaxRpmInfoLabel.Text = rm.GetString("String53") + " " + openFileDialog.FileName;
                                break;

                            default:
                                setMaxRpmInfoLabel.Text = result + " " + rm.GetString("String54") + " " + openFileDialog.FileName;
                                break;
                        }
                    }
                    // The folder and file name are remembered whenever the file exists, whatever
                    // `SetG50` returned.
                    settings.DefaultUserProgramPath = Path.GetDirectoryName(openFileDialog.FileName);
                    settings.DefaultUserProgramFileName = Path.GetFileName(openFileDialog.FileName);
                    settings.SaveSettings();
                }
            }
        }

        #endregion AutomaticTestTab

        #region SliderPanel

        // Slider back/cancel button
        private void UseValueCancelButton_Click(object sender, EventArgs e)
        {
            // Both the inner max-RPM panel and the outer slide-up panel are hidden.
            setMaxRpmPanel.Visible = false;
            SlideoutPanel.Visible = false;
        }

        // Called when the outer slide-up panel is hidden/shown
        private void SetMaxRpmPanel_VisibleChanged(object sender, EventArgs e)
        {
        }

        #endregion SliderPanel

        #region Tooltips

        /// <summary>
        /// Tool tips disable
        /// </summary>
        private void MainTabControl_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // The info tooltip is turned off whenever a tab is being selected, and this handler
            // never turns it back on.
            infoToolTip.Active = false;
        }

        #endregion Tooltips

        /// <summary>
        /// Start Test after Done
        /// </summary>
        private void StartTestButton_Click(object sender, EventArgs e)
        {
            // One button toggles the test. When the status is done, it starts a run; any other
            // status takes the finishing path below.
            if (ManualTestAction == ManualTestStatus.done)
            {
                startTestButton.Text = rm.GetString("Done");

                LogLineFromThread(rm.GetString("Start_Manual_Test"));
                // The stop flag is cleared before the new thread starts, so a stop request left
                // over from an earlier run does not end this one.
                stopManualTestThread = false;
                if (mainTabControl.SelectedIndex != 0)
                    mainTabControl.SelectedIndex = 0;
                // Tab changes and connect/disconnect stay blocked during the run. The finishing
                // path re-enables `canConnectDisconnect` only.
                enableTabChange = false;
                canConnectDisconnect = false;
                // The status becomes `starting` before `Start`, so the thread sees it from its
                // first step.
                ManualTestAction = ManualTestStatus.starting;
                // `IsBackground` is false, so this thread keeps the process alive until it ends.
                // `MainForm_FormClosing` handles this case.
                manualTestThread = new Thread(new ThreadStart(ManualTestThread))
                {
                    Name = "ManualTestThread",
                    IsBackground = false,
                    Priority = ThreadPriority.Normal
                };
                manualTestThread.Start();

                // The result charts and set-max controls are hidden while the manual-test panels
                // are shown.
                chartPanel.Visible = false;
                dualChartPanel.Visible = false;
                setMaxRpmButton.Visible = false;
                setMaxRpmPanel.Visible = false;
                manualTestPanel.Visible = true;
                manualTestControlsPanel.Visible = true;
            }
            else
            {
                // This branch runs for every status other than done.
                startTestButton.Text = rm.GetString("Start_Test");
                LogLineFromThread(rm.GetString("String28"));
                dualChartPanel.Visible = false;
                SlideoutPanel.Visible = false;
                manualTestPanel.Visible = false;
                manualTestControlsPanel.Visible = false;

                // The time charts are combined only when both have more than one point.
                if (forceTimeChartControl.Series[0].Points.Count > 1 &&
                    rpmTimeChartControl.Series[0].Points.Count > 1)
                {
                    CombineChartsbyXaxis(forceTimeChartControl, rpmTimeChartControl);
                }

                // With more than one force/RPM point, the view is fitted and the set-max button
                // shown. Otherwise, the chart is emptied and Error1 logged.
                if (forceRpmChartControl.Series[0].Points.Count > 1)
                {
                    FitChartView(forceRpmChartControl);
                    setMaxRpmButton.Visible = true;
                }
                else
                {
                    EmptyChartControl(forceRpmChartControl);
                    LogLineFromThread(rm.GetString("Error1"));
                }

                // `OutputExcelFile` repeats this same condition itself.
                if (settings.EnableDataCollection && forceRpmChartControl.Series[0].Points.Count > 1)
                {
                    OutputExcelFile();
                }

                chartPanel.Visible = true;

                // Enables OK button
                canConnectDisconnect = true;
                // The status returns to done, so the next click starts a new run.
                ManualTestAction = ManualTestStatus.done;
            }
        }

        #region OutputExcelFile

        /// <summary>
        /// Output *.xls file
        /// </summary>
        private void OutputExcelFile()
        {
            if (settings.EnableDataCollection && forceRpmChartControl.Series[0].Points.Count > 1)
            {
                // "*.xls*" matches both .xls and .xlsx files. With none present, file number 1 is
                // created, and its result is not logged.
                string[] fileList = Directory.GetFiles(settings.ExcelFilePath, "*.xls*");
                if (fileList.Length == 0)
                {
                    CreateExcelFile(settings.ExcelFilePath, settings.ExcelFileName, 1);
                }
                else
                {
                    int fileCount = 0;
                    foreach (string filename in fileList)
                    {
                        // The next number is one above the highest numeric suffix after "name-".
                        // For example, with name "Test" and files Test-1.xlsx, Test-3.xlsx,
                        // Test-old.xlsx and Other-9.xlsx, fileCount is 3 and Test-4.xlsx is
                        // written. "Test-old" fails `TryParse` and is skipped.
                        if (Path.GetFileNameWithoutExtension(filename).StartsWith(
                                settings.ExcelFileName + "-", StringComparison.Ordinal))
                        {
                            int i = 0;
                            if (int.TryParse(Path.GetFileNameWithoutExtension(filename)
                                    .Substring(settings.ExcelFileName.Length + 1), out i))
                            {
                                if (i > fileCount)
                                    fileCount = i;
                            }
                        }
                    }
                    if (CreateExcelFile(settings.ExcelFilePath, settings.ExcelFileName, fileCount + 1))
                    {
                        LogLineFromThread(rm.GetString("String51"));
                        // The logged path is built the same way as in `CreateExcelFile`: folder,
                        // name, "-", number, ".xlsx".
                        LogLineFromThread(Path.Combine(settings.ExcelFilePath, settings.ExcelFileName) + "-" + (fileCount + 1) + ".xlsx");
                    }
                    else
                        LogLineFromThread(rm.GetString("Error3"));
                }
                // These lines repeat the done state set by the finishing path of
                // `StartTestButton_Click`.
                startTestButton.Enabled = true;
                ManualTestAction = ManualTestStatus.done;
                canConnectDisconnect = true;
                chartPanel.Visible = true;
            }
        }

        /// <summary>
        /// Writes the force/RPM results and their chart to path\name-number.xlsx
        /// </summary>
        private bool CreateExcelFile(string path, string name, int number)
        {
            try
            {
                // The file name is name-number.xlsx inside the given folder. Any exception while
                // building or saving makes the method return false.
                using (ExcelPackage package = new ExcelPackage(new FileInfo(Path.Combine(path, name + "-" + number + ".xlsx"))))
                {
                    ExcelWorksheet sheet = package.Workbook.Worksheets.Add("Force-RPM");
                    string forceTitle = forceRpmChartControl.ChartAreas[0].AxisY.Title;
                    string rpmTitle = forceRpmChartControl.ChartAreas[0].AxisX.Title;
                    // Row 1 holds the headers: RPM (the chart's X title) in column A and force (Y
                    // title) in column B, in bold. Data starts at row 2.
                    sheet.Cells[1, 1].Value = rpmTitle;
                    sheet.Cells[1, 2].Value = forceTitle;
                    sheet.Cells[1, 1, 1, 2].Style.Font.Bold = true;

                    int row = 2;
                    foreach (DataPoint point in forceRpmChartControl.Series[0].Points)
                    {
                        sheet.Cells[row, 1].Value = point.XValue;
                        // RPM is written unrounded, while force is rounded to `unitPrecision`
                        // decimals.
                        sheet.Cells[row, 2].Value = Math.Round(point.YValues[0], unitPrecision);
                        row++;
                    }

                    // After the loop, `row` is one past the last data row. With 50 points, it ends
                    // at 52, so the series uses B2:B51 for Y and A2:A51 for X. `SetPosition` is
                    // zero-based, so column 3 puts the chart's top-left at D1, sized 640×400
                    // pixels.
                    ExcelScatterChart chart = (ExcelScatterChart)sheet.Drawings.AddChart("ForceRpmChart", eChartType.XYScatterLinesNoMarkers);
                    chart.Title.Text = forceTitle + " / " + rpmTitle;
                    chart.Series.Add(sheet.Cells[2, 2, row - 1, 2], sheet.Cells[2, 1, row - 1, 1]).Header = forceTitle;
                    chart.XAxis.Title.Text = rpmTitle;
                    chart.YAxis.Title.Text = forceTitle;
                    chart.SetPosition(0, 0, 3, 0);
                    chart.SetSize(640, 400);
                    package.Save();
                }

                // True is returned only after `package.Save()` completes.
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        #endregion OutputExcelFile

        private void WriteLogFileCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Checking the box enables the log name, path and browse controls. If `logFileName`
            // does not exist yet, it is created with the assembly name plus " for " and a blank
            // line. Append mode leaves an existing file untouched.
            if ((sender as CheckBox)?.Checked ?? false)
            {
                logFileNameTextBox.Enabled = true;
                logFilePathTextBox.Enabled = true;
                browseLogFilePathButton.Enabled = true;
                if (!File.Exists(logFileName))
                {
                    using (var writer = new StreamWriter(logFileName, true))
                    {
                        writer.WriteLine(Assembly.GetExecutingAssembly().GetName().Name + " for ");
                        writer.WriteLine();
                    }
                }
            }
            else
            {
                logFileNameTextBox.Enabled = false;
                logFilePathTextBox.Enabled = false;
                browseLogFilePathButton.Enabled = false;
            }
            // A null sender counts as unchecked. The value is stored in `settings` but not saved
            // here.
            settings.WriteLogFile = (sender as CheckBox)?.Checked ?? false;
        }

        #endregion Events
    }
}
