/*
 * Handles the main form's settings tab, the sensor link switch, mouse-wheel and keyboard zoom and
 * pan on the charts, the manual test panel and a set of link labels. Saving settings validates the
 * spreadsheet and log file fields into the shared settings object. It then applies a unit change
 * through ChangeUnits, sends a sensor command and persists everything with settings.SaveSettings.
 * The link switch and the manual test buttons act mostly by setting the shared LinkAction and
 * ManualTestAction fields and starting the connection worker, rather than driving the sensor
 * directly. The manual test panel loads its controls from settings when shown and writes them back
 * when hidden, so its values carry over between visits.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using ElmeRel.Properties;
using MathNet.Numerics;
using MathNet.Numerics.LinearAlgebra;
using OfficeOpenXml;
using OfficeOpenXml.Drawing.Chart;
using OfficeOpenXml.Style;

namespace ElmeRel
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Validates and stores the settings field by field, so one failed field does not stop the
        /// rest. A failed field only keeps its previous setting, and its text box gets the focus
        /// and a ten-second tooltip. When several fields fail, the last one checked ends up
        /// focused. settings.SaveSettings runs at the end in every case, saving whatever passed
        /// together with the checkbox values.
        /// </summary>
        private void SaveSettingsButton_Click(object sender, EventArgs e)
        {
            // Each ...Ok flag records that its field passed validation, and a field that fails keeps
            // its previous settings value. unitsChanged stays false unless a unit change succeeded.
            bool excelNameOk = false, excelPathOk = false, logNameOk = false, logPathOk = false, unitsChanged = false;
            // The spreadsheet name and path are checked only when data collection is enabled;
            // otherwise their stored values are left as they are.
            if (enableDataCollectionCheckBox.Checked)
            {
                // An empty name shows the string14 message; a name that CheckFileNameValidity
                // rejects for the xlsx extension shows string12 instead.
                if (string.IsNullOrEmpty(excelFileNameTextBox.Text))
                {
                    excelFileNameTextBox.Focus();
                    excelFileNameTextBox.SelectAll();
                    infoToolTip.Active = true;
                    infoToolTip.IsBalloon = false;
                    // The tooltip is placed a quarter of the way across the box and one text-box
                    // height down, just below the typed text.
                    Point tipPoint = new Point(excelFileNameTextBox.Width / 4, excelFilePathTextBox.Height);
                    infoToolTip.Show(rm.GetString("string14"), excelFileNameTextBox, tipPoint, 10000);
                }
                else if (!CheckFileNameValidity(excelFileNameTextBox.Text, "xlsx"))
                {
                    excelFileNameTextBox.Focus();
                    excelFileNameTextBox.SelectAll();
                    infoToolTip.Active = true;
                    infoToolTip.IsBalloon = false;
                    Point tipPoint = new Point(excelFileNameTextBox.Width / 4, excelFilePathTextBox.Height);
                    infoToolTip.Show(rm.GetString("string12"), excelFileNameTextBox, tipPoint, 10000);
                }
                else
                {
                    settings.ExcelFileName = excelFileNameTextBox.Text;
                    excelNameOk = true;
                }

                // The path is checked separately from the name, so both can fail in the same click
                // and both tooltips are shown in turn.
                if (string.IsNullOrEmpty(excelFilePathTextBox.Text))
                {
                    excelFilePathTextBox.Focus();
                    excelFilePathTextBox.SelectAll();
                    infoToolTip.Active = true;
                    infoToolTip.IsBalloon = false;
                    Point tipPoint = new Point(excelFilePathTextBox.Width / 4, excelFilePathTextBox.Height);
                    infoToolTip.Show(rm.GetString("string13"), excelFilePathTextBox, tipPoint, 10000);
                }
                else
                {
                    settings.ExcelFilePath = excelFilePathTextBox.Text;
                    excelPathOk = true;
                }
            }

            // With data collection on, log settings are checked only after both spreadsheet
            // fields pass; with it off, they are checked at once.
            if ((excelNameOk && excelPathOk || !enableDataCollectionCheckBox.Checked) && writeLogFileCheckBox.Checked)
            {
                if (string.IsNullOrEmpty(logFileNameTextBox.Text))
                {
                    logFileNameTextBox.Focus();
                    logFileNameTextBox.SelectAll();
                    infoToolTip.Active = true;
                    infoToolTip.IsBalloon = false;
                    Point tipPoint = new Point(logFileNameTextBox.Width / 2, logFileNameTextBox.Height);
                    infoToolTip.Show(rm.GetString("string14"), logFileNameTextBox, tipPoint, 10000);
                }
                else if (!CheckFileNameValidity(logFileNameTextBox.Text, "xlsx"))
                {
                    logFileNameTextBox.Focus();
                    logFileNameTextBox.SelectAll();
                    infoToolTip.Active = true;
                    infoToolTip.IsBalloon = false;
                    Point tipPoint = new Point(logFileNameTextBox.Width / 4, logFileNameTextBox.Height);
                    infoToolTip.Show(rm.GetString("string12"), logFileNameTextBox, tipPoint, 10000);
                }
                else
                {
                    settings.LogFileName = logFileNameTextBox.Text;
                    logNameOk = true;
                }

                if (string.IsNullOrEmpty(logFilePathTextBox.Text))
                {
                    logFilePathTextBox.Focus();
                    logFilePathTextBox.SelectAll();
                    infoToolTip.Active = true;
                    infoToolTip.IsBalloon = false;
                    Point tipPoint = new Point(logFilePathTextBox.Width / 4, logFilePathTextBox.Height);
                    infoToolTip.Show(rm.GetString("string13"), logFilePathTextBox, tipPoint, 10000);
                }
                else
                {
                    settings.LogFilePath = logFilePathTextBox.Text;
                    logPathOk = true;
                }

                // The log file on disk is only touched when both its name and path passed in this
                // click.
                if (logNameOk && logPathOk)
                {
                    // The extension is replaced with txt whatever was typed, so a name run.xlsx in
                    // a folder Logs becomes Logs\run.txt.
                    logFileName = Path.ChangeExtension(Path.Combine(settings.LogFilePath, settings.LogFileName), "txt");
                    // A header is written only when the file is new: the executing assembly's name
                    // followed by " for ", then a blank line. An existing log is left alone, and
                    // the append flag means nothing would be truncated.
                    if (!File.Exists(logFileName))
                        using (StreamWriter sw = new StreamWriter(logFileName, true))
                        {
                            sw.WriteLine(System.Reflection.Assembly.GetExecutingAssembly().GetName().Name + " for ");
                            sw.WriteLine();
                        }
                }
            }

            // At most one branch runs, and only when the selected unit differs from the stored
            // one. Only when ChangeUnits reports success are settings.SensorUnits and
            // PrevSystemUnits updated and unitsChanged set.
            if (newtonRadioButton.Checked && settings.SensorUnits != Units.N)
            {
                LogLineFromThread(rm.GetString("String59"));
                if (ChangeUnits(Units.N))
                {
                    settings.SensorUnits = Units.N;
                    PrevSystemUnits = Units.N;
                    unitsChanged = true;
                }
            }
            else if (kiloRadioButton.Checked && settings.SensorUnits != Units.kgf)
            {
                LogLineFromThread(rm.GetString("String59"));
                if (ChangeUnits(Units.kgf))
                {
                    settings.SensorUnits = Units.kgf;
                    PrevSystemUnits = Units.kgf;
                    unitsChanged = true;
                }
            }
            else if (poundRadioButton.Checked && settings.SensorUnits != Units.lbf)
            {
                LogLineFromThread(rm.GetString("String59"));
                if (ChangeUnits(Units.lbf))
                {
                    settings.SensorUnits = Units.lbf;
                    PrevSystemUnits = Units.lbf;
                    unitsChanged = true;
                }
            }

            // This fixed command is sent on every save, whether or not the units changed.
            SensorCommand("C00001M00000V00001E");
            // When no unit change succeeded, the radio buttons are reset to the stored units, so a
            // rejected change does not leave the screen showing units that were not saved.
            if (!unitsChanged)
                switch (settings.SensorUnits)
                {
                    case Units.N:
                        newtonRadioButton.Checked = true;
                        break;
                    case Units.kgf:
                        kiloRadioButton.Checked = true;
                        break;
                    case Units.lbf:
                        poundRadioButton.Checked = true;
                        break;
                }

            // TopMost follows the checkbox at once, in addition to being stored.
            settings.AlwaysOnTop = alwaysOnTopCheckBox.Checked;
            TopMost = alwaysOnTopCheckBox.Checked;

            settings.EnableDataCollection = enableDataCollectionCheckBox.Checked;
            // With data collection on and more than one point already on the force-RPM chart, the
            // user is asked whether to write the existing data now through OutputExcelFile.
            if (settings.EnableDataCollection && forceRpmChartControl.Series[0].Points.Count > 1)
                if (MessageBox.Show(rm.GetString("Message1"), rm.GetString("Message2"),
                    MessageBoxButtons.YesNo) == DialogResult.Yes) OutputExcelFile();

            settings.WriteLogFile = writeLogFileCheckBox.Checked;

            settings.SaveSettings();
            LogLineFromThread(rm.GetString("String32"));
        }

        /// <summary>
        /// Typing in any of the four file boxes hides the validation tooltip that a failed save
        /// left on that box.
        /// </summary>
        private void LogFileNameTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            infoToolTip.Hide(sender as TextBox);
        }

        private void LogFilePathTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            infoToolTip.Hide(sender as TextBox);
        }

        private void ExcelFileNameTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            infoToolTip.Hide(sender as TextBox);
        }

        private void ExcelFilePathTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            infoToolTip.Hide(sender as TextBox);
        }

        /// <summary>
        /// Toggles the sensor link. Checked is flipped by this handler itself, so the code here
        /// decides the final state. Turning on may run discovery and starts the connection worker;
        /// turning off only sets LinkAction to disconnect.
        /// </summary>
        private void LinkOnOffCheckBox_Click(object sender, EventArgs e)
        {
            // When connecting or disconnecting is not allowed and the box is checked, Error10 is
            // logged and the box stays checked with nothing else done. An unchecked box falls
            // through to the normal toggle.
            if (!canConnectDisconnect)
            {
                if (linkOnOffCheckBox.Checked)
                {
                    LogLineFromThread(rm.GetString("Error10"));
                    linkOnOffCheckBox.Checked = true;
                    return;
                }
            }

            linkOnOffCheckBox.Checked = !linkOnOffCheckBox.Checked;
            if (linkOnOffCheckBox.Checked)
            {
                bluetoothPictureBox.Image = Resources.Bluetooth_logo___Connecting;
                // Discovery runs only when the port name is an empty string; a null name makes the
                // comparison false and skips it.
                if (settings.ComPortName?.Length == 0) SensorDiscovery(rm);
                // A port that was found or already stored is saved before connecting, so the
                // discovery result is kept in settings.
                if (settings.ComPortName != string.Empty)
                {
                    settings.SaveSettings();
                    canConnect = true;
                    LinkAction = LinkStatus.openPort;
                    connectionCounter = 0;
                    // The worker is created once and reused on later connects. Its handlers are
                    // attached only at creation, so they are never added twice.
                    if (sensorConnectionWorker == null)
                    {
                        sensorConnectionWorker = new BackgroundWorker();
                        sensorConnectionWorker.DoWork += SensorConnectionWorker_DoWork;
                        sensorConnectionWorker.RunWorkerCompleted += SensorConnectionWorker_RunWorkerCompleted;
                        sensorConnectionWorker.WorkerSupportsCancellation = true;
                        sensorConnectionWorker.WorkerReportsProgress = true;
                    }

                    // A worker still running from an earlier attempt is not restarted; it is left
                    // running with the LinkAction and connectionCounter values just set.
                    if (!sensorConnectionWorker.IsBusy) sensorConnectionWorker.RunWorkerAsync();
                }
                else
                {
                    // With no port name even after discovery, canConnect is cleared and the box
                    // stays checked with the connecting image shown.
                    canConnect = false;
                    return;
                }
            }
            else
            {
                // Disconnecting only sets LinkAction and resets the counter; no port is closed in
                // this handler.
                LinkAction = LinkStatus.disconnect;
                connectionCounter = 0;
            }
        }

        /// <summary>
        /// Zooms around the mouse pointer. Each notch moves each axis end by one percent of the
        /// data span and shifts the view by a twelfth of the gap between view centre and pointer.
        /// Example: X data 0..1000 gives zoom_x 10. With the view at 0..1000 and the pointer at
        /// 800, move_x is (500 - 800) / 12 = -25, so zooming in gives 35..1015 and zooming out
        /// gives -35..985.
        /// </summary>
        private void ForceRpmChartControl_MouseWheel(object sender, MouseEventArgs e)
        {
            Chart chart = sender as Chart;
            // The wheel does nothing unless the first series holds at least two points, so the min
            // and max lookups below always have data.
            if (chart.Series[0].Points.Count > 1)
                try
                {
                    // get the maximum and the minimum XY values in charts
                    int minX = (int)chart.Series[0].Points.FindMinByValue("X").XValue;
                    // Data values are truncated to int, so a span under one unit, such as Y from
                    // 0.2 to 0.8, gives a zoom step of zero.
                    int minY = (int)chart.Series[0].Points.FindMinByValue("Y1").YValues[0];
                    int maxY = (int)chart.Series[0].Points.FindMaxByValue("Y1").YValues[0];
                    int maxX = (int)chart.Series[0].Points.FindMaxByValue("X").XValue;

                    // get current chart view minimum and maximum XY values
                    double viewMinX = chart.ChartAreas[0].AxisX.ScaleView.ViewMinimum;
                    double viewMaxX = chart.ChartAreas[0].AxisX.ScaleView.ViewMaximum;
                    double viewMinY = chart.ChartAreas[0].AxisY.ScaleView.ViewMinimum;
                    double viewMaxY = chart.ChartAreas[0].AxisY.ScaleView.ViewMaximum;

                    // get X Y values of the point in the chart pointed by mouse
                    int selectedX = (int)chart.ChartAreas[0].AxisX.PixelPositionToValue(e.Location.X);
                    int selectedY = (int)chart.ChartAreas[0].AxisY.PixelPositionToValue(e.Location.Y);

                    // calculate scroll value for X & Y axes
                    double zoom_x = Math.Abs(maxX - minX) / 100.0;
                    double zoom_y = Math.Abs(maxY - minY) / 100.0;

                    // move_x is positive when the pointer lies at a smaller X value than the view
                    // centre; dividing by 12 moves the view only part of the way toward the
                    // pointer per notch.
                    double move_x = ((viewMaxX + viewMinX) / 2 - selectedX) / 12;
                    double move_y = ((viewMaxY + viewMinY) / 2 - selectedY) / 12;

                    // zoom out
                    if (e.Delta < 0)
                    {
                        chart.ChartAreas[0].AxisX.Minimum = viewMinX + move_x - zoom_x;
                        chart.ChartAreas[0].AxisX.Maximum = viewMaxX + move_x + zoom_x;
                        chart.ChartAreas[0].AxisY.Minimum = viewMinY + move_y - zoom_y;
                        chart.ChartAreas[0].AxisY.Maximum = viewMaxY + move_y + zoom_y;
                    }
                    else
                    {
                        // Zooming in stops once either axis view spans 10 units or less, logging
                        // no_zoom instead; zooming out has no limit.
                        if (viewMaxX - viewMinX > 10 && viewMaxY - viewMinY > 10)
                        {
                            // zoom in
                            chart.ChartAreas[0].AxisX.Minimum = viewMinX - move_x + zoom_x;
                            chart.ChartAreas[0].AxisX.Maximum = viewMaxX - move_x - zoom_x;
                            chart.ChartAreas[0].AxisY.Minimum = viewMinY - move_y + zoom_y;
                            chart.ChartAreas[0].AxisY.Maximum = viewMaxY - move_y - zoom_y;
                        }
                        else
                        {
                            LogLineFromThread(rm.GetString("no_zoom"));
                        }
                    }
                }
                catch (Exception)
                {
                    // Any failure while reading points or setting axes is logged as String29
                    // rather than passed on.
                    LogLineFromThread(rm.GetString("String29"));
                }
        }

        /// <summary>
        /// Pans and zooms with the keyboard, in steps of one twentieth of the data span. It works
        /// only on the home tab with the chart panel visible. For X data 0..1000 the step is 50, so
        /// PageUp narrows a 0..1000 view to 50..950 and PageDown widens it to -50..1050.
        /// </summary>
        private void ForceRpmChartControl_KeyUp(object sender, KeyEventArgs e)
        {
            Chart chart = sender as Chart;
            // Keys pressed on another tab or with the panel hidden are ignored; the point-count
            // check keeps the lookups below from running on an empty series.
            if (chart.Series[0].Points.Count > 1 && mainTabControl.SelectedTab.Name == "homeTabPage" && chartPanel.Visible)
            {
                // get the maximum and the minimum XY values in charts
                double maxX = chart.Series[0].Points.FindMaxByValue("X").XValue;
                double minX = chart.Series[0].Points.FindMinByValue("X").XValue;
                double maxY = chart.Series[0].Points.FindMaxByValue("Y1").YValues[0];
                double minY = chart.Series[0].Points.FindMinByValue("Y1").YValues[0];
                double stepx = Math.Abs(maxX - minX) / 20;
                double stepy = Math.Abs(maxY - minY) / 20;

                try
                {
                    switch (e.KeyData)
                    {
                        case Keys.PageDown:
                            chart.ChartAreas[0].AxisX.Minimum -= stepx;
                            chart.ChartAreas[0].AxisX.Maximum += stepx;
                            chart.ChartAreas[0].AxisY.Minimum -= stepy;
                            chart.ChartAreas[0].AxisY.Maximum += stepy;
                            break;
                        case Keys.PageUp:
                            chart.ChartAreas[0].AxisX.Minimum += stepx;
                            chart.ChartAreas[0].AxisX.Maximum -= stepx;
                            chart.ChartAreas[0].AxisY.Minimum += stepy;
                            chart.ChartAreas[0].AxisY.Maximum -= stepy;
                            break;
                        // Up lowers both Y limits and Down raises them; Left raises both X limits
                        // and Right lowers them. Each moves by one step and keeps the span
                        // unchanged.
                        case Keys.Up:
                            chart.ChartAreas[0].AxisY.Minimum -= stepy;
                            chart.ChartAreas[0].AxisY.Maximum -= stepy;
                            break;
                        case Keys.Down:
                            chart.ChartAreas[0].AxisY.Minimum += stepy;
                            chart.ChartAreas[0].AxisY.Maximum += stepy;
                            break;
                        case Keys.Left:
                            chart.ChartAreas[0].AxisX.Minimum += stepx;
                            chart.ChartAreas[0].AxisX.Maximum += stepx;
                            break;
                        case Keys.Right:
                            chart.ChartAreas[0].AxisX.Minimum -= stepx;
                            chart.ChartAreas[0].AxisX.Maximum -= stepx;
                            break;
                        // Home refits all three charts through FitChartView, not just the chart
                        // that received the key.
                        case Keys.Home:
                            FitChartView(forceRpmChartControl);
                            FitChartView(forceTimeChartControl);
                            FitChartView(rpmTimeChartControl);
                            break;
                    }
                }
                catch (Exception)
                {
                    // Axis changes that throw are logged as String39 instead of passed on.
                    LogLineFromThread(rm.GetString("String39"));
                }
            }
        }

        /// <summary>
        /// Refreshes the manual test instructions and button captions for the current automatic
        /// start and stop choices, and clears the recording and points labels from any earlier run.
        /// </summary>
        private void AutoStartStopSamplingCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            manualTestMessagesLabel.Text = GenerateMessageForManualTest();
            manualTestPointsCollectedLabel.Text = string.Empty;
            manualTestRecordingLabel.Text = string.Empty;
            manualTestStopButton.Text = rm.GetString("Stop_Sampling");
            if (autoStartSamplingCheckBox.Checked)
                manualTestStartReadyButton.Text = rm.GetString("Ready");
            else
                manualTestStartReadyButton.Text = rm.GetString("Start_Sampling");
            // The stop button is only offered when sampling does not stop automatically.
            manualTestStopButton.Visible = !autoStopSamplingCheckBox.Checked;
        }

        /// <summary>
        /// Arms a manual test, only from the idle or starting state. It swaps the setup panel for
        /// the dual chart panel and turns the back button into a cancel button. It also disables
        /// itself until ManualTestStopButton_Click re-enables it.
        /// </summary>
        private void ManualTestStartReadyButton_Click(object sender, EventArgs e)
        {
            if (ManualTestAction == ManualTestStatus.idle
                || ManualTestAction == ManualTestStatus.starting)
            {
                manualTestStopButton.Enabled = true;
                manualTestPanel.Visible = false;
                dualChartPanel.Visible = true;
                manualTestBackCancelButton.Text = rm.GetString("Cancel");
                manualTestBackCancelButton.Image = Resources.Close;
                manualTestBackCancelButton.Enabled = true;
                manualTestStartReadyButton.Enabled = false;
                PrepareForceRpmTimeCharts();
                // With automatic start chosen the state becomes waitForAutoStart; otherwise it
                // becomes readyForDataCollection.
                if (autoStartSamplingCheckBox.Checked)
                    ManualTestAction = ManualTestStatus.waitForAutoStart;
                else
                    ManualTestAction = ManualTestStatus.readyForDataCollection;
                // counter restarts, and the first point is plotted at time 0 from the current
                // realtime grip force and RPM, which is why the label starts at one point
                // collected.
                counter = 0;
                manualTestRecordingLabel.Text = rm.GetString("startDataCollection");
                LogLineFromThread(rm.GetString("startDataCollection"));
                AddDataPointToChart(forceTimeChartControl, 0, realtimeGripForce);
                AddDataPointToChart(rpmTimeChartControl, 0, realtimeRPM);
                manualTestPointsCollectedLabel.Text = "1 " + rm.GetString("Point_Collected");
            }
        }

        /// <summary>
        /// Acts only while manualTestThread is alive and the state is collectingData. It moves the
        /// state to processData and re-enables the start button; in any other state the click does
        /// nothing.
        /// </summary>
        private void ManualTestStopButton_Click(object sender, EventArgs e)
        {
            if (manualTestThread.IsAlive && ManualTestAction == ManualTestStatus.collectingData)
            {
                ManualTestAction = ManualTestStatus.processData;
                manualTestStartReadyButton.Enabled = true;
            }
        }

        /// <summary>
        /// During collection or while waiting for an automatic start, the first click sets the
        /// state to canceled and relabels the button Back. A click in any other state returns to
        /// the setup panel.
        /// </summary>
        private void ManualTestBackCancelButton_Click(object sender, EventArgs e)
        {
            if (ManualTestAction == ManualTestStatus.collectingData
            || ManualTestAction == ManualTestStatus.waitForAutoStart)
            {
                ManualTestAction = ManualTestStatus.canceled;
                manualTestBackCancelButton.Text = rm.GetString("Back");
                manualTestBackCancelButton.Image = Resources.Media_Back;
            }
            else
            {
                manualTestPanel.Visible = true;
                dualChartPanel.Visible = false;
                // Start is enabled again only when LinkAction is not notConnected.
                manualTestStartReadyButton.Enabled = LinkAction != LinkStatus.notConnected;
                manualTestStopButton.Enabled = false;
                manualTestBackCancelButton.Enabled = false;
            }
        }

        /// <summary>
        /// Each keystroke is handed to InputDecimalNumberWithPrecision with a precision argument of
        /// 1.
        /// </summary>
        private void SamplingIntervaltextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            InputDecimalNumberWithPrecision(sender, e, 1);
        }

        /// <summary>
        /// Showing the panel copies the stored manual and automatic test settings into its controls
        /// and resets it to the setup state. Hiding it copies the controls back into settings and
        /// saves them, so edits made while it was visible are kept.
        /// </summary>
        private void ManualTestPanel_VisibleChanged(object sender, EventArgs e)
        {
            // A null sender, or one that is not a Panel, counts as hidden and takes the saving
            // branch.
            if ((sender as Panel)?.Visible ?? false)
            {
                autoStartSamplingCheckBox.Checked = settings.StartSamplingAutomatically;
                autoStopSamplingCheckBox.Checked = settings.StopSamplingAutomatically;
                samplingIntervaltextBox.Text = settings.SamplingInterval.ToString();
                automaticTestStepsTextBox.Text = settings.AutomaticTestStepsRPM.ToString();
                automaticTestMaxRpmTextBox.Text = settings.AutomaticTestMaxRPM.ToString();
                manualTestRecordingLabel.Text = string.Empty;
                manualTestPointsCollectedLabel.Text = string.Empty;
                SlideoutPanel.Visible = true;
                setMaxRpmPanel.Visible = false;
                manualTestControlsPanel.Visible = true;
                manualTestMessagesLabel.Text = GenerateMessageForManualTest();
                manualTestStartReadyButton.Enabled = true;
                manualTestStopButton.Enabled = false;
                manualTestBackCancelButton.Enabled = false;
                // Same caption and stop-button rule as
                // AutoStartStopSamplingCheckBox_CheckedChanged, applied here when the panel is
                // shown.
                if (autoStartSamplingCheckBox.Checked)
                    manualTestStartReadyButton.Text = rm.GetString("Ready");
                else
                    manualTestStartReadyButton.Text = rm.GetString("Start_Sampling");
                manualTestStopButton.Visible = !autoStopSamplingCheckBox.Checked;
            }
            else
            {
                settings.StartSamplingAutomatically = autoStartSamplingCheckBox.Checked;
                settings.StopSamplingAutomatically = autoStopSamplingCheckBox.Checked;
                // A field that is empty or holds no number keeps its stored value.
                settings.SamplingInterval = double.TryParse(samplingIntervaltextBox.Text, out double interval) ? interval : settings.SamplingInterval;
                settings.AutomaticTestStepsRPM = int.TryParse(automaticTestStepsTextBox.Text, out int steps) ? steps : settings.AutomaticTestStepsRPM;
                settings.AutomaticTestMaxRPM = int.TryParse(automaticTestMaxRpmTextBox.Text, out int maxRpm) ? maxRpm : settings.AutomaticTestMaxRPM;
                settings.SaveSettings();
            }
        }

        /// <summary>
        /// Keeps the box to a single upper-case letter. A letter replaces the whole text, and every
        /// key is marked handled so the control never inserts it itself. Typing b gives B; typing 5
        /// or Backspace leaves the text unchanged.
        /// </summary>
        private void DwellAddressTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsLetter(e.KeyChar))
            {
                (sender as TextBox).Text = e.KeyChar.ToString().ToUpper();
                e.Handled = true;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Only disables startTestButton when there is no link; nothing here enables it.
        /// </summary>
        private void ChartPanel_VisibleChanged(object sender, EventArgs e)
        {
            if ((sender as Panel)?.Visible ?? false)
            {
                if (LinkAction == LinkStatus.notConnected) startTestButton.Enabled = false;
            }
        }

        /// <summary>
        /// Opens the string stored in the label's Tag through Process.Start, so the target is
        /// changed by editing Tag, not this handler.
        /// </summary>
        private void LinkLabel3_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start((sender as LinkLabel)?.Tag as string);
        }

        /// <summary>
        /// Same as LinkLabel3_LinkClicked, using this label's own Tag.
        /// </summary>
        private void LinkLabel4_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start((sender as LinkLabel)?.Tag as string);
        }

        private void LinkLabel5_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start((sender as LinkLabel)?.Tag as string);
        }

        private void LinkLabel6_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start((sender as LinkLabel)?.Tag as string);
        }

        /// <summary>
        /// Same pattern again: the clicked label's Tag string is passed to Process.Start.
        /// </summary>
        private void LinkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start((sender as LinkLabel)?.Tag as string);
        }

        private void LinkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start((sender as LinkLabel)?.Tag as string);
        }

        private void LinkLabel8_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start((sender as LinkLabel)?.Tag as string);
        }

        /// <summary>
        /// Same as the other link label handlers; each differs only in which label raises it.
        /// </summary>
        private void LinkLabel7_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start((sender as LinkLabel)?.Tag as string);
        }
    }
}
