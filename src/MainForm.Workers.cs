/*
 * Two polling loops run on MainForm. The first is a manual-test state machine driven by
 * ManualTestAction: it waits for the RPM to rise, samples grip force and RPM into two time charts,
 * then processes the result and returns to idle. The second is a serial-link state machine driven
 * by LinkAction, run by a BackgroundWorker: it opens the port, checks the first reply, sets the
 * sensor units, resets the sensor, reads sensor information and watches whether the link is alive.
 * Both loops read fields that other code fills, such as realtimeRPM, realtimeGripForce,
 * serialDataIn and sensorOutputStrings, and they make their control changes inside Invoke calls.
 * The manual-test loop also reads LinkAction, so a dropped link ends a recording, and a link state
 * that throws is restarted in linkNotWorking by the completed handler.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace ElmeRel
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Each pass handles the current ManualTestAction state and then sleeps 100 ms, unless the
        /// state has become idle or abort. If the state is already idle on entry, the loop body
        /// never runs and only the final Close check executes.
        /// </summary>
        private void ManualTestThread()
        {
            // Abort has no case in the switch below, so it is handled by the check after the
            // switch. That check sets stopManualTestThread, which ends this loop.
            while (ManualTestAction != ManualTestStatus.idle && !stopManualTestThread)
            {
                switch (ManualTestAction)
                {
                    // This state debounces the start of a recording: the RPM must stay at 6 or
                    // above for 500 ms without a break. For example, with passes about 100 ms
                    // apart, an RPM of 8 over six passes reaches 500 ms, but a single reading of 4
                    // on the fourth pass restarts the count.
                    case ManualTestStatus.waitForAutoStart:
                        if (!autoStartStopWatch.IsRunning)
                        {
                            // The stopwatch is started on the first pass spent in this state, so
                            // the elapsed time is measured from there.
                            autoStartStopWatch.Start();
                        }

                        if (realtimeRPM < 6)
                        {
                            // Restart sets the elapsed time back to zero, which is what makes the
                            // 500 ms a continuous span rather than a total across passes.
                            autoStartStopWatch.Restart();
                        }
                        else if (autoStartStopWatch.ElapsedMilliseconds >= 500)
                        {
                            ManualTestAction = ManualTestStatus.readyForDataCollection;
                            autoStartStopWatch.Stop();
                        }

                        break;
                    case ManualTestStatus.readyForDataCollection:
                        // Invoke is synchronous, so the chart reset and the switch to
                        // collectingData are finished before the loop sleeps and takes its next
                        // pass.
                        this.Invoke(new MethodInvoker(() => {
                            manualTestRecordingLabel.Text = rm.GetString("startDataCollection");
                            LogLineFromThread(rm.GetString("startDataCollection"));
                            // Whether it was running or not, the sampling stopwatch now counts
                            // from zero at the start of collection, so the first point waits one
                            // full interval.
                            if (samplingIntervalStopWatch.IsRunning)
                            {
                                samplingIntervalStopWatch.Restart();
                            }
                            else
                            {
                                samplingIntervalStopWatch.Start();
                            }

                            // The force and RPM charts get the same reset, so their sample-time X
                            // axes start together.
                            forceTimeChartControl.Series[0].Points.Clear();
                            forceTimeChartControl.ChartAreas[0].CursorX.Position = double.MinValue;
                            forceTimeChartControl.ChartAreas[0].CursorY.Position = double.MinValue;
                            forceTimeChartControl.ChartAreas[0].AxisX.IntervalAutoMode = IntervalAutoMode.FixedCount;
                            forceTimeChartControl.ChartAreas[0].AxisY.IntervalAutoMode = IntervalAutoMode.FixedCount;
                            forceTimeChartControl.ChartAreas[0].AxisX.IntervalType = DateTimeIntervalType.Auto;
                            forceTimeChartControl.ChartAreas[0].AxisY.IntervalType = DateTimeIntervalType.Auto;
                            forceTimeChartControl.ChartAreas[0].AxisY.Interval = 0;
                            rpmTimeChartControl.Series[0].Points.Clear();
                            rpmTimeChartControl.ChartAreas[0].CursorX.Position = double.MinValue;
                            rpmTimeChartControl.ChartAreas[0].CursorY.Position = double.MinValue;
                            rpmTimeChartControl.ChartAreas[0].AxisX.IntervalAutoMode = IntervalAutoMode.FixedCount;
                            rpmTimeChartControl.ChartAreas[0].AxisY.IntervalAutoMode = IntervalAutoMode.FixedCount;
                            rpmTimeChartControl.ChartAreas[0].AxisX.IntervalType = DateTimeIntervalType.Auto;
                            rpmTimeChartControl.ChartAreas[0].AxisY.IntervalType = DateTimeIntervalType.Auto;
                            rpmTimeChartControl.ChartAreas[0].AxisY.Interval = 0;
                            counter = 0;
                            ManualTestAction = ManualTestStatus.collectingData;
                        }));
                        break;
                    case ManualTestStatus.collectingData:
                        // At most one point is added per pass, and only once the elapsed time
                        // reaches SamplingInterval, which is in seconds and converted to whole
                        // milliseconds. For example, 0.25 becomes 250 ms.
                        this.Invoke(new MethodInvoker(() =>
                        {
                            if (samplingIntervalStopWatch.ElapsedMilliseconds >= (int)(settings.SamplingInterval * 1000.0))
                            {
                                // Force is rounded to unitPrecision decimal places, while RPM is
                                // plotted as it was read.
                                double forceY = Math.Round(realtimeGripForce, unitPrecision);
                                // The X value comes from the point count rather than from the
                                // clock, so points are evenly spaced. For example, with 3 points
                                // already plotted and an interval of 0.5 s, the new point sits at
                                // x = 1.5.
                                double sampleTime = forceTimeChartControl.Series[0].Points.Count * settings.SamplingInterval;
                                AddDataPointToChart(forceTimeChartControl, sampleTime, forceY);
                                AddDataPointToChart(rpmTimeChartControl, sampleTime, realtimeRPM);
                                manualTestPointsCollectedLabel.Text = forceTimeChartControl.Series[0].Points.Count + " " + rm.GetString("Points_Collected");
                                samplingIntervalStopWatch.Restart();
                            }
                        }));
                        // This stop is the mirror of the auto-start check: it needs the RPM to
                        // stay at 5 or below for 1000 ms in a row. Any reading above 5 restarts
                        // the count.
                        if (settings.StopSamplingAutomatically)
                        {
                            if (!autoStopStopWatch.IsRunning)
                            {
                                autoStopStopWatch.Start();
                            }

                            if (realtimeRPM > 5)
                            {
                                autoStopStopWatch.Restart();
                            }
                            else if (autoStopStopWatch.ElapsedMilliseconds >= 1000)
                            {
                                ManualTestAction = ManualTestStatus.processData;
                                autoStopStopWatch.Stop();
                            }
                        }

                        // This is a hard cap on the number of points. For example, at 0.1 s per
                        // sample, a recording stops at 200 s of chart time.
                        if (forceTimeChartControl.Series[0].Points.Count >= 2000)
                        {
                            ManualTestAction = ManualTestStatus.processData;
                            autoStopStopWatch.Stop();
                        }

                        // A lost link ends the recording, and the points gathered so far are
                        // processed as a normal result.
                        if (LinkAction == LinkStatus.notConnected)
                        {
                            ManualTestAction = ManualTestStatus.processData;
                            autoStopStopWatch.Stop();
                        }
                        break;
                    case ManualTestStatus.processData:
                        // The collected series are tagged "Valid Data" and written out through
                        // DumpDataPointOnFile for both charts. The screen then switches to the
                        // Back button with Stop disabled.
                        this.Invoke(new MethodInvoker(() =>
                        {
                            LogLineFromThread(forceTimeChartControl.Series[0].Points.Count + " points collected");
                            LogLineFromThread(rm.GetString("scaling_charts"));
                            forceTimeChartControl.Series[0].Tag = "Valid Data";
                            rpmTimeChartControl.Series[0].Tag = "Valid Data";
                            DumpDataPointOnFile(forceTimeChartControl);
                            DumpDataPointOnFile(rpmTimeChartControl);
                            // EnableDataCollection decides whether the run passes through
                            // createExcelFile. That state below only moves on to idle.
                            if (settings.EnableDataCollection)
                            {
                                ManualTestAction = ManualTestStatus.createExcelFile;
                            }
                            else
                            {
                                ManualTestAction = ManualTestStatus.idle;
                            }

                            manualTestBackCancelButton.Text = rm.GetString("Back");
                            manualTestBackCancelButton.Image = Properties.Resources.Media_Back;
                            manualTestStopButton.Enabled = false;
                            allowCallouts = true;
                        }));
                        break;
                    case ManualTestStatus.createExcelFile:
                        ManualTestAction = ManualTestStatus.idle;
                        break;
                    case ManualTestStatus.canceled:
                        // Cancelling restores the manual-test panel, empties both charts and
                        // enables only the start/ready button before going idle.
                        this.Invoke(new MethodInvoker(() =>
                       {
                           manualTestPanel.Visible = true;
                           dualChartPanel.Visible = false;
                           EmptyChartControl(forceTimeChartControl);
                           EmptyChartControl(rpmTimeChartControl);
                           manualTestStartReadyButton.Enabled = true;
                           manualTestStopButton.Enabled = false;
                           manualTestBackCancelButton.Enabled = false;
                           LogLineFromThread(rm.GetString("Test_Canceled"));
                           ManualTestAction = ManualTestStatus.idle;
                       }));

                        break;
                    case ManualTestStatus.starting:
                    case ManualTestStatus.idle:
                        break;
                }

                // Reaching idle re-enables callouts, connect/disconnect and tab changes once. The
                // while condition then ends the loop.
                if (ManualTestAction == ManualTestStatus.idle)
                {
                    this.Invoke(new MethodInvoker(() =>
                   {
                       allowCallouts = true;
                       canConnectDisconnect = true;
                       enableTabChange = true;
                       LogLineFromThread("Test completed");
                   }));
                }
                else if (ManualTestAction == ManualTestStatus.abort)
                {
                    // Setting both flags ends the loop and makes the final Invoke close the form.
                    stopManualTestThread = true;
                    closeForm = true;
                }
                else
                {
                    Thread.Sleep(100);
                }
            }

            // This runs after every exit from the loop, but the form is closed only when an abort
            // set closeForm.
            this.Invoke(new MethodInvoker(() =>
           {
               if (closeForm)
               {
                   Close();
               }
           }));
        }

        private void SensorConnectionWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // When a link state throws, the worker starts again in linkNotWorking, which logs the
            // failure and takes the link down; not once the form is gone.
            if (!e.Cancelled && e.Error != null && !IsDisposed)
            {
                // BackgroundWorker reports IsBusy as false by the time RunWorkerCompleted is
                // raised, so RunWorkerAsync can be called again from here.
                LinkAction = LinkStatus.linkNotWorking;
                sensorConnectionWorker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// The loop has no exit; this DoWork ends only through an exception. Each pass sleeps 200
        /// ms and then acts on LinkAction. States without a case, such as notConnected, just keep
        /// the loop idling until LinkAction is set elsewhere.
        /// </summary>
        private void SensorConnectionWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            while (true)
            {
                Thread.Sleep(200);
                switch (LinkAction)
                {
                    // A failed Open keeps the state at openPort and retries on the next pass.
                    // Starting from a counter of 0, failures raise it to 6, and the seventh
                    // failure moves to canceled.
                    case LinkStatus.openPort:
                        serialPort.PortName = settings.ComPortName;
                        LogLineFromThread(rm.GetString("Opening") + " " + serialPort.PortName);
                        this.Invoke(new MethodInvoker(() =>
                        {
                            linkOnOffCheckBox.BackColor = Color.Orange;
                            linkOnOffCheckBox.Text = rm.GetString("Connecting");
                        }));

                        try
                        {
                            serialPort.Open();
                            // Zeroing the counter on success gives waitPortOpened its own full
                            // count of 20 passes.
                            connectionCounter = 0;
                            LinkAction = LinkStatus.waitPortOpened;
                        }
                        catch (Exception)
                        {
                            if (connectionCounter <= 5)
                            {
                                connectionCounter++;
                            }
                            else
                            {
                                LinkAction = LinkStatus.canceled;
                            }
                        }

                        break;
                    case LinkStatus.waitPortOpened:
                        // Each pass here takes about 500 ms: the loop's 200 ms sleep plus the 300
                        // ms wait. After 20 passes without a valid first message, the link is
                        // canceled.
                        if (connectionCounter < 20)
                        {
                            if (serialPort.IsOpen)
                            {
                                LogLineFromThread(serialPort.PortName + " " + rm.GetString("opened"));
                                LogLineFromThread(rm.GetString("Test_link"));
                                Thread.Sleep(300);
                                // A valid first message in serialDataIn starts with "A" and has
                                // exactly 12 characters; Count() counts the string's characters.
                                if (serialDataIn.StartsWith("A", StringComparison.Ordinal) && serialDataIn.Count() == 12)
                                {
                                    LinkAction = LinkStatus.linkActive;
                                }
                                else
                                {
                                    connectionCounter++;
                                }
                            }
                            else
                            {
                                connectionCounter++;
                            }
                        }
                        else
                        {
                            LinkAction = LinkStatus.canceled;
                        }

                        break;
                    // A failure while clearing buffers or closing the port is only logged. The red
                    // Disconnected display and the disconnect state follow either way.
                    case LinkStatus.linkNotWorking:
                        if (serialPort.IsOpen)
                        {
                            try
                            {
                                serialPort.DiscardInBuffer();
                                serialPort.DiscardOutBuffer();
                                serialPort.Close();
                            }
                            catch
                            {
                                LogLineFromThread(rm.GetString("String27"));
                            }
                        }

                        this.Invoke(new MethodInvoker(() =>
                        {
                            linkOnOffCheckBox.BackColor = Color.Red;
                            linkOnOffCheckBox.Text = rm.GetString("Disconnected");
                            bluetoothPictureBox.Image = Properties.Resources.Bluetooth_logo;
                        }));
                        LogLineFromThread(rm.GetString("String30"));
                        LinkAction = LinkStatus.disconnect;

                        break;
                    // These steps run once per successful connection and then hand over to
                    // setInitialUnits. All retry counters are zeroed so that the later limits
                    // start fresh.
                    case LinkStatus.linkActive:
                        this.Invoke(new MethodInvoker(() =>
                        {
                            updateRealtimeValuesTimer.Start();
                            linkOnOffCheckBox.BackColor = Color.Green;
                            linkOnOffCheckBox.Text = rm.GetString("Connected");
                            bluetoothPictureBox.Image = Properties.Resources.Bluetooth_logo___ON;
                            // canConnectDisconnect is set back to true when the manual-test loop
                            // reaches idle.
                            if (canConnectDisconnect)
                            {
                                startTestButton.Enabled = true;
                            }

                            if (manualTestPanel.Visible)
                            {
                                manualTestStartReadyButton.Enabled = true;
                            }
                            else if (dualChartPanel.Visible)
                            {
                                manualTestStartReadyButton.Enabled = true;
                            }

                            // sensorLinkStopWatch is what testLink measures against its 2000 ms
                            // limit.
                            sensorLinkStopWatch.Start();
                            realtimeGripForceTextBox.Text = "0";
                            realtimeRPMtextBox.Text = "0";
                        }));

                        LogLineFromThread(rm.GetString("Sensor_succesfully_connected"));
                        LogLineFromThread(rm.GetString("sensor_resetting"));
                        connectionCounter = 0;
                        sensorAliveCounter = 0;
                        changeUnitCounter = 0;
                        sensorResetCounter = 0;
                        LogLineFromThread(rm.GetString("String59"));
                        LinkAction = LinkStatus.setInitialUnits;
                        break;
                    case LinkStatus.setInitialUnits:
                        // Each pass sends the unit command that matches settings.SensorUnits and
                        // waits 300 ms. It then accepts the change only if the last sensor reply
                        // contains the same command with its leading C turned into R.
                        unitChangeSuccesfull = false;
                        switch (settings.SensorUnits)
                        {
                            case Units.N:
                                SensorCommandFromThread("C00002M00000V00001E");
                                Thread.Sleep(300);
                                try
                                {
                                    // Last() throws on an empty list; the empty catch turns that
                                    // into a failed attempt for this pass.
                                    if (sensorOutputStrings.Last().Contains("R00002M00000V00001E"))
                                    {
                                        unitChangeSuccesfull = true;
                                        LogLineFromThread(rm.GetString("String55"));
                                        PrevSystemUnits = Units.N;
                                    }
                                }
                                catch
                                {
                                }

                                break;
                            case Units.kgf:
                                SensorCommandFromThread("C00002M00000V00002E");
                                Thread.Sleep(300);
                                try
                                {
                                    if (sensorOutputStrings.Last().Contains("R00002M00000V00002E"))
                                    {
                                        unitChangeSuccesfull = true;
                                        LogLineFromThread(rm.GetString("String56"));
                                        PrevSystemUnits = Units.kgf;
                                    }
                                }
                                catch
                                {
                                }

                                break;
                            case Units.lbf:
                                SensorCommandFromThread("C00002M00000V00000E");
                                Thread.Sleep(300);
                                try
                                {
                                    if (sensorOutputStrings.Last().Contains("R00002M00000V00000E"))
                                    {
                                        unitChangeSuccesfull = true;
                                        LogLineFromThread(rm.GetString("String57"));
                                        PrevSystemUnits = Units.lbf;
                                    }
                                }
                                catch
                                {
                                }

                                break;
                        }

                        // The counter is raised before the limit check, so the 21st failed pass
                        // gives up with an error and goes on to connected anyway. A SensorUnits
                        // value outside the three cases sends nothing and can only leave through
                        // this limit.
                        changeUnitCounter++;
                        if (unitChangeSuccesfull)
                        {
                            // This command is sent only after a confirmed unit change, just before
                            // moving to connected.
                            SensorCommandFromThread("C00001M00000V00001E");
                            LinkAction = LinkStatus.connected;
                        }

                        if (changeUnitCounter > 20)
                        {
                            LogLineFromThread(rm.GetString("Error2"));
                            LinkAction = LinkStatus.connected;
                        }

                        break;
                    case LinkStatus.sensorReset:
                        // The reset command is written straight to serialPort, and the reply is
                        // matched only by its "R00011M00000V" prefix.
                        sensorResetSuccesfull = false;
                        serialPort.WriteLine("C00011M00000V00000E");
                        Thread.Sleep(300);
                        try
                        {
                            if (sensorOutputStrings.Last().Contains("R00011M00000V"))
                            {
                                LogLineFromThread(rm.GetString("task2"));
                                sensorResetSuccesfull = true;
                            }
                        }
                        catch
                        {
                        }

                        if (sensorResetSuccesfull)
                        {
                            SensorCommandFromThread("C00001M00000V00001E");
                            LinkAction = LinkStatus.connected;
                        }

                        // After 22 attempts the link goes back to connected, as after the unit attempts.
                        if (sensorResetCounter > 20)
                        {
                            LogLineFromThread(rm.GetString("Error2"));
                            LinkAction = LinkStatus.connected;
                        }

                        sensorResetCounter++;
                        break;
                    case LinkStatus.disconnect:
                        // The close is attempted only when the port is open. The value boxes then
                        // show "****" and the realtime timer stops, so no stale readings remain on
                        // screen.
                        if (serialPort.IsOpen)
                        {
                            try
                            {
                                serialPort.Close();
                            }
                            catch
                            {
                                LogLineFromThread(rm.GetString("String27"));
                            }
                        }

                        this.Invoke(new MethodInvoker(() =>
                           {
                               try
                               {
                                   updateRealtimeValuesTimer.Stop();
                                   if (realtimeGripForceTextBox != null)
                                   {
                                       realtimeGripForceTextBox.Text = "****";
                                   }

                                   if (realtimeRPMtextBox != null)
                                   {
                                       realtimeRPMtextBox.Text = "****";
                                   }
                               }
                               catch
                               {
                               }
                           }));

                        LinkAction = LinkStatus.disconnected;
                        break;
                    case LinkStatus.disconnected:
                        // Unchecking linkOnOffCheckBox makes the switch match the closed link.
                        // When the dual chart panel is showing, the recording is sent to
                        // processData; the manual-test loop also stops on notConnected, which is
                        // set just after this.
                        this.Invoke(new MethodInvoker(() =>
                        {
                            updateRealtimeValuesTimer.Stop();
                            linkOnOffCheckBox.BackColor = Color.Red;
                            linkOnOffCheckBox.Text = rm.GetString("Disconnected");
                            bluetoothPictureBox.Image = Properties.Resources.Bluetooth_logo;
                            linkOnOffCheckBox.Checked = false;
                            if (ManualTestAction == ManualTestStatus.canceled)
                            {
                                startTestButton.Enabled = false;
                            }

                            // This check is separate from the canceled check above, so both can
                            // disable startTestButton. The panel checks after it then pick one of
                            // the three visible panels.
                            if (chartPanel.Visible)
                            {
                                startTestButton.Enabled = false;
                            }
                            else if (manualTestPanel.Visible)
                            {
                                manualTestStartReadyButton.Enabled = false;
                            }
                            else if (dualChartPanel.Visible)
                            {
                                ManualTestAction = ManualTestStatus.processData;
                                manualTestStartReadyButton.Enabled = false;
                            }
                        }));

                        LogLineFromThread(rm.GetString("Sensor_Disconnected"));
                        // Clearing the counter and stopping the liveness stopwatch leaves the next
                        // connection attempt starting from zero.
                        connectionCounter = 0;
                        sensorLinkStopWatch.Stop();
                        LinkAction = LinkStatus.notConnected;
                        break;
                    case LinkStatus.canceled:
                        LogLineFromThread(rm.GetString("Connection_Canceled"));
                        // A canceled connection clears and saves the stored port name before
                        // taking the usual disconnect path.
                        settings.ComPortName = string.Empty;
                        settings.SaveSettings();
                        LinkAction = LinkStatus.disconnect;
                        break;
                    case LinkStatus.readSensor:
                        // The eight information queries are sent 300 ms apart. If the port is
                        // closed, the state stays at readSensor and nothing is sent.
                        if (serialPort.IsOpen)
                        {
                            SensorCommandFromThread("C00026M00000V00000E");
                            Thread.Sleep(300);
                            SensorCommandFromThread("C00026M00002V00000E");
                            Thread.Sleep(300);
                            SensorCommandFromThread("C00026M00004V00000E");
                            Thread.Sleep(300);
                            SensorCommandFromThread("C00026M00012V00000E");
                            Thread.Sleep(300);
                            SensorCommandFromThread("C00026M00014V00000E");
                            Thread.Sleep(300);
                            SensorCommandFromThread("C00026M00024V00000E");
                            Thread.Sleep(300);
                            SensorCommandFromThread("C00026M00048V00000E");
                            Thread.Sleep(300);
                            SensorCommandFromThread("C00026M00050V00000E");
                            Thread.Sleep(300);
                            LinkAction = LinkStatus.processSensorInfo;
                        }

                        break;
                    case LinkStatus.processSensorInfo:
                        // The state waits here, pass after pass, until at least 8 replies have
                        // arrived. Each reply is matched by its prefix, and the five characters
                        // after "V" (index 13) are its value. For example, "R00026M00000V00123E"
                        // gives "00123", which Convert.ToInt32 shows as "123".
                        if (sensorOutputStrings.Count >= 8)
                        {
                            this.Invoke(new MethodInvoker(() =>
                            {
                                foreach (string str in sensorOutputStrings)
                                {
                                    if (str.StartsWith("R00026M00000V", StringComparison.Ordinal))
                                    {
                                        // A non-numeric value makes Convert.ToInt32 throw. Invoke
                                        // raises that exception on this worker thread, which ends
                                        // DoWork, and the completed handler then restarts in
                                        // linkNotWorking.
                                        infoTextBox1.Text = Convert.ToInt32(str.Substring(13, 5)).ToString();
                                    }
                                    else if (str.StartsWith("R00026M00002V", StringComparison.Ordinal))
                                    {
                                        infoTextBox2.Text = str.Substring(13, 5);
                                    }
                                    else if (str.StartsWith("R00026M00004V", StringComparison.Ordinal))
                                    {
                                        // This reply is read by its ending. An ending other than
                                        // the three listed leaves infoTextBox3 unchanged.
                                        if (str.EndsWith("V00000E", StringComparison.Ordinal))
                                        {
                                            infoTextBox3.Text = rm.GetString("RPM_unavailable");
                                        }
                                        else if (str.EndsWith("V00001E", StringComparison.Ordinal))
                                        {
                                            infoTextBox3.Text = rm.GetString("RPM_available");
                                        }
                                        else if (str.EndsWith("V00004E", StringComparison.Ordinal))
                                        {
                                            infoTextBox3.Text = rm.GetString("RPM_available1");
                                        }
                                    }
                                    else if (str.StartsWith("R00026M00012V", StringComparison.Ordinal))
                                    {
                                        infoTextBox4.Text = FormatDate(str.Substring(13, 5));
                                    }
                                    else if (str.StartsWith("R00026M00014V", StringComparison.Ordinal))
                                    {
                                        infoTextBox5.Text = FormatDate(str.Substring(13, 5));
                                    }
                                    else if (str.StartsWith("R00026M00024V", StringComparison.Ordinal))
                                    {
                                        infoTextBox6.Text = str.Substring(13, 5);
                                    }
                                    else if (str.StartsWith("R00026M00048V", StringComparison.Ordinal))
                                    {
                                        infoTextBox7.Text = str.Substring(13, 5);
                                    }
                                    else if (str.StartsWith("R00026M00050V", StringComparison.Ordinal))
                                    {
                                        infoTextBox8.Text = FormatDate(str.Substring(13, 5));
                                    }
                                }
                            }));

                            // Clearing the list means later Last() checks see only replies that
                            // arrive after this point. The next state then depends on whether the
                            // port is still open.
                            sensorOutputStrings.Clear();
                            if (serialPort.IsOpen)
                            {
                                connectionCounter = 0;
                                sensorAliveCounter = 0;
                                LinkAction = LinkStatus.connected;
                            }
                            else
                            {
                                LinkAction = LinkStatus.disconnect;
                            }
                        }

                        break;
                    case LinkStatus.testLink:
                        // The link counts as dead when sensorLinkStopWatch shows 2000 ms or more;
                        // otherwise control goes straight back to connected.
                        if (sensorLinkStopWatch.ElapsedMilliseconds >= 2000)
                        {
                            LinkAction = LinkStatus.disconnect;
                        }
                        else
                        {
                            LinkAction = LinkStatus.connected;
                        }

                        break;
                    case LinkStatus.connected:
                        // A value above 20 set elsewhere is pulled back to 0. From 0, the counter
                        // climbs over 20 passes and the 21st pass triggers testLink, which gives a
                        // liveness check about every 4 seconds at 200 ms per pass.
                        if (sensorAliveCounter > 20)
                        {
                            sensorAliveCounter = 0;
                        }

                        if (sensorAliveCounter == 20)
                        {
                            LinkAction = LinkStatus.testLink;
                            sensorAliveCounter = 0;
                        }
                        else
                        {
                            sensorAliveCounter++;
                        }

                        break;
                }
            }
        }

        private void SensorConnectionWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            // Only on a disposing call with a components container present are the callout and the
            // data-point series disposed, along with the container, before the base Form cleanup
            // runs.
            if (disposing && components != null)
            {
                components.Dispose();
                forceRpmCallout.Dispose();
                dataPointSerie.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
