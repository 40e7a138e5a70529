/*
 * Handles the measurement form's helper logic and its serial-port and chart events. Sensor data
 * lines are parsed on the serial receive callback into shared fields and a reply list, and a timer
 * copies those fields into the text boxes. The unit change first has the sensor confirm the new
 * unit through that reply list, then rescales the force charts and any open callout. Chart clicks
 * turn a point into a callout and store the selected force and RPM in settings; the time-chart
 * click looks up RPM by snapping the clicked time to the sampling grid.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Threading;
using System.Resources;
using System.IO;
using MathNet.Numerics.Statistics;
using OfficeOpenXml;
using OfficeOpenXml.Style;

namespace ElmeRel
{
	public partial class MainForm : Form
	{
		#region User Functions
		bool CheckFileNameValidity(string fileName, string extension)
		{
			try
			{
				// The combined path is discarded; the call only serves as a test, and any
				// exception it raises (such as a null argument) makes the method report the name
				// as invalid.
				Path.Combine(fileName, extension);
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		bool CheckFilePathValidity(string filePath)
		{
			// Returns false as soon as the path holds any character from
			// Path.GetInvalidPathChars(); the loop below only gathers those characters into a
			// local string.
			if (filePath.IndexOfAny(Path.GetInvalidPathChars()) >= 0)
			{
				string errorChars = string.Empty;
				foreach (var c in Path.GetInvalidPathChars())
				{
					if (excelFilePathTextBox.Text.Contains(c))
					{
						errorChars += " " + c.ToString();
					}
				}
				return false;
			}
			return true;
		}

		void ForceRpmChartTurnOffCallout()
		{
			// Setting a chart cursor position to NaN hides that cursor, so hiding the callout also
			// clears the crosshair.
			forceRpmCallout.Visible = false;
			forceRpmChartControl.ChartAreas[0].CursorX.Position = Double.NaN;
			forceRpmChartControl.ChartAreas[0].CursorY.Position = Double.NaN;
		}

		void ForceRpmTimeChartTurnOffCallout()
		{
			forceTimeCallout.Visible = false;
			forceTimeChartControl.ChartAreas[0].CursorX.Position = Double.NaN;
			forceTimeChartControl.ChartAreas[0].CursorY.Position = Double.NaN;
			rpmTimeCallout.Visible = false;
			rpmTimeChartControl.ChartAreas[0].CursorX.Position = Double.NaN;
			rpmTimeChartControl.ChartAreas[0].CursorY.Position = Double.NaN;
		}

		bool ChangeUnits(Units newSensorUnits)
		{
			// Stays 0.0 when the previous unit equals the new one, and then no chart rescaling
			// happens because callAutoScaleForChart stays false.
			double yAxisUnitMultiplier = 0.0;
			bool callAutoScaleForChart = false;
			bool complete = false;

			switch (newSensorUnits)
			{
				case Units.N:
					// The sensor must confirm the unit before settings, labels and axis titles
					// change; on failure the UI keeps the old unit.
					complete = SetSensorUnits(Units.N);
					if (complete)
					{
						settings.SensorUnits = Units.N;
						unitLabel.Text = Units.N.ToString();
						forceRpmChartControl.ChartAreas[0].AxisY.Title = rm.GetString("ForceN");
						forceTimeChartControl.ChartAreas[0].AxisY.Title = rm.GetString("ForceN");
						forceRpmChartControl.Invalidate();
						forceTimeChartControl.Invalidate();
						unitLabel.Invalidate();
						if (PrevSystemUnits == Units.kgf) // was kgf, change to N
						{
							// Standard conversion factors from the previous unit to the new one,
							// e.g. a 10 kgf peak becomes 10 × 9.80665 = 98.0665 N on the redrawn
							// chart.
							yAxisUnitMultiplier = 9.80665;
							callAutoScaleForChart = true;
						}
						else if(PrevSystemUnits == Units.lbf) // was lbf, change to N
						{
							yAxisUnitMultiplier = 4.44822;
							callAutoScaleForChart = true;
						}
					}
					break;

				case Units.kgf:
					complete = SetSensorUnits(Units.kgf);
					if (complete)
					{
						settings.SensorUnits = Units.kgf;
						unitLabel.Text = Units.kgf.ToString();
						forceRpmChartControl.ChartAreas[0].AxisY.Title = rm.GetString("ForceKgf");
						forceTimeChartControl.ChartAreas[0].AxisY.Title = rm.GetString("ForceKgf");
						forceRpmChartControl.Invalidate();
						forceTimeChartControl.Invalidate();
						unitLabel.Invalidate();
						if (PrevSystemUnits == Units.N) // was N, change to kg
						{
							// 1 N ≈ 0.10197 kgf and 1 lbf ≈ 0.45359 kgf.
							yAxisUnitMultiplier = 0.10197;
							callAutoScaleForChart = true;
						}
						else if (PrevSystemUnits == Units.lbf) // was lbf, change to kg
						{
							yAxisUnitMultiplier = 0.45359;
							callAutoScaleForChart = true;
						}
					}
					break;

				case Units.lbf:
					complete = SetSensorUnits(Units.lbf);
					if (complete)
					{
						settings.SensorUnits = Units.lbf;
						unitLabel.Text = Units.lbf.ToString();
						forceRpmChartControl.ChartAreas[0].AxisY.Title = rm.GetString("ForceLbf");
						forceTimeChartControl.ChartAreas[0].AxisY.Title = rm.GetString("ForceLbf");
						forceRpmChartControl.Invalidate();
						forceTimeChartControl.Invalidate();
						unitLabel.Invalidate();
						if (PrevSystemUnits == Units.kgf) // was kgf, change to lbf
						{
							// 1 kgf ≈ 2.20462 lbf and 1 N ≈ 0.22481 lbf.
							yAxisUnitMultiplier = 2.20462;
							callAutoScaleForChart = true;
						}
						else if (PrevSystemUnits == Units.N) // was N, change to lbf
						{
							yAxisUnitMultiplier = 0.22481;
							callAutoScaleForChart = true;
						}
					}
					break;
			}
			if (callAutoScaleForChart)
			{
				try
				{
					// Skips charts without points or marked "Empty Chart" by
					// PrepareForceRpmTimeCharts, which also keeps FitChartView from running on an
					// empty series.
					if (forceRpmChartControl.Series[0].Points.Count > 0
						&& settings.SensorUnits != PrevSystemUnits
						&& forceRpmChartControl.Series[0].Tag as string != "Empty Chart")
					{
						ScaleForceValues(forceRpmChartControl, yAxisUnitMultiplier);
						FitChartView(forceRpmChartControl);
						if (forceRpmCallout.Visible)
						{
							// The callout is redrawn at the same RPM with its force converted and
							// rounded to unitPrecision, and settings take the converted values.
							double xValue = Math.Round(settings.SelectedRPM, unitPrecision);
							double yValue = Math.Round(settings.SelectedForce * yAxisUnitMultiplier, unitPrecision);
							ForceRpmChartShowCallout(xValue, yValue);
							settings.SelectedForce = yValue;
							settings.SelectedRPM = xValue;
							setMaxRPMtextBox.Text = Math.Floor(settings.SelectedRPM).ToString();
						}
					}
					if (forceTimeChartControl.Series[0].Points.Count > 0
						&& settings.SensorUnits != PrevSystemUnits
						&& forceTimeChartControl.Series[0].Tag as string != "Empty Chart")
					{
						ScaleForceValues(forceTimeChartControl, yAxisUnitMultiplier);
						FitChartView(forceTimeChartControl);
						if (forceTimeCallout.Visible)
						{
							// The callout stays at its sample's time and converts its own force once,
							// even when the force/RPM callout above has converted the selected force.
							double xValue = Math.Round(settings.SelectedRPM, unitPrecision);
							double yValue = Math.Round(forceTimeCallout.AnchorY * yAxisUnitMultiplier, unitPrecision);
							settings.SelectedForce = yValue;
							ForceTimeChartShowCallout(forceTimeCallout.AnchorX, yValue);
							settings.SelectedRPM = xValue;
							setMaxRPMtextBox.Text = Math.Floor(settings.SelectedRPM).ToString();
						}
					}
				}
				catch (Exception)
				{
					// Any chart failure returns false even though the sensor and settings already
					// use the new unit.
					LogLineFromThread(rm.GetString("String37"));
					return false;
				}
			}
			if (!complete)
			{
				LogLineFromThread(rm.GetString("Error5"));
			}
			return complete;
		}
		
		bool SetSensorUnits(Units newUnits)
		{
			bool complete = false;

			switch (newUnits)
			{
				case Units.N:
					// Up to 20 attempts 300 ms apart, so the calling thread can block for about 6
					// seconds; each attempt succeeds only when the newest reply contains the
					// command text with its leading C replaced by R.
					for (int i = 0; i < 20; i++)
					{
						SensorCommandFromThread("C00002M00000V00001E");
						Thread.Sleep(300);
						// sensorOutputStrings is filled by SerialPort_DataReceived with every line
						// that starts with "R".
						if (sensorOutputStrings.Count > 0 && sensorOutputStrings.Last().Contains("R00002M00000V00001E"))
						{
							complete = true;
							LogLineFromThread(rm.GetString("String55"));
							break;
						}
					}
					break;
				case Units.kgf:
					for (int i = 0; i < 20; i++)
					{
						SensorCommandFromThread("C00002M00000V00002E");
						Thread.Sleep(300);
						if(sensorOutputStrings.Count > 0 && sensorOutputStrings.Last().Contains("R00002M00000V00002E"))
						{
							complete = true;
							LogLineFromThread(rm.GetString("String56"));
							break;
						}
					}
					break;
				case Units.lbf:
					for (int i = 0; i < 20; i++)
					{
						SensorCommandFromThread("C00002M00000V00000E");
						Thread.Sleep(300);
						if(sensorOutputStrings.Count > 0 && sensorOutputStrings.Last().Contains("R00002M00000V00000E"))
						{
							complete = true;
							LogLineFromThread(rm.GetString("String57"));
							break;
						}
					}
					break;
			}
			// Cleared on success and failure alike, so the next command's check cannot match an
			// old reply.
			sensorOutputStrings.Clear();
			return complete;
		}
		
		void ScaleForceValues(Chart chart, double chartUnitMultiplier)
		{
			// The points are rebuilt with only X and the first Y value scaled; other per-point
			// properties are not carried over.
			var scaledPoints = new List<DataPoint>();
			foreach (var dataPoint in chart.Series[0].Points)
			{
				scaledPoints.Add(new DataPoint(dataPoint.XValue, dataPoint.YValues[0] * chartUnitMultiplier));
			}
			chart.Series[0].Points.Clear();
			foreach (var dataPoint in scaledPoints)
			{
				chart.Series[0].Points.Add(dataPoint);
			}
		}

		private void PrepareMachineTabPage()
		{
			// On first run, tab switching is blocked while the spindle data is still to be filled
			// in.
			if (settings.FirstRun)
			{
				machineMessageLabel.Text = rm.GetString("Fill_In_The_Spindle_Informations");
				enableTabChange = false;
			}
			else
			{
				machineMessageLabel.Text = string.Empty;
			}

			// Macro
			dwellAddressTextBox.Text               = settings.DwellAddress;
			dwellAmountNumericUpDown.Value         = settings.DwellAmount;
			isDwellMillisecondsCheckBox.Checked    = settings.DwellInMilliseconds;
			spindeMaxRPMtextBox.Text               = settings.MainSpindleMaxRPM.ToString();
			gear1maxRPMTextBox.Text                = settings.Gear1MaxRPM.ToString();
			gear2maxRPMTextBox.Text                = settings.Gear2MaxRPM.ToString();
			gear3maxRPMTextBox.Text                = settings.Gear3MaxRPM.ToString();
			gear4maxRPMTextBox.Text                = settings.Gear4MaxRPM.ToString();
			gear1minRPMTextBox.Text                = settings.Gear1MinRPM.ToString();
			gear2minRPMTextBox.Text                = settings.Gear2MinRPM.ToString();
			gear3minRPMTextBox.Text                = settings.Gear3MinRPM.ToString();
			gear4minRPMTextBox.Text                = settings.Gear4MinRPM.ToString();

			// A value of 1 shows only the single-range RPM panel; 2 and 3 show that many gear
			// panels; any other value, including 0, falls to default and shows all four.
			switch (settings.GearNum)
			{
				case 1:
					if (!gear1radioButton.Checked)
					{
						gear1radioButton.Checked = true;
					}
					leftRPMPanel.Visible = true;
					gear1leftPanel.Visible = false;
					gear2leftPanel.Visible = false;
					gear3leftPanel.Visible = false;
					gear4leftPanel.Visible = false;
					break;

				case 2:
					if (!gear2radioButton.Checked)
					{
						gear2radioButton.Checked = true;
					}
					leftRPMPanel.Visible   = false;
					gear1leftPanel.Visible = true;
					gear2leftPanel.Visible = true;
					gear3leftPanel.Visible = false;
					gear4leftPanel.Visible = false;
					break;

				case 3:
					if (!gear3radioButton.Checked)
					{
						gear3radioButton.Checked = true;
					}
					leftRPMPanel.Visible   = false;
					gear1leftPanel.Visible = true;
					gear2leftPanel.Visible = true;
					gear3leftPanel.Visible = true;
					gear4leftPanel.Visible = false;
					break;

				default:
					if (!gear4radioButton.Checked)
					{
						gear4radioButton.Checked = true;
					}
					leftRPMPanel.Visible   = false;
					gear1leftPanel.Visible = true;
					gear2leftPanel.Visible = true;
					gear3leftPanel.Visible = true;
					gear4leftPanel.Visible = true;
					break;
			}
		}
		
		void SelectCOMport()
		{
			// Picks the saved port if the list has it; otherwise selects the first entry, but only
			// when canConnect is still false after the search.
			if (comPortComboBox.Items.Count > 0)
			{
				if (settings.ComPortName.StartsWith("COM", StringComparison.Ordinal))
				{
					for (int i = 0; i < comPortComboBox.Items.Count; i++)
					{
						if (comPortComboBox.Items[i].ToString() == settings.ComPortName)
						{
							comPortComboBox.SelectedIndex = i;
							// SerialPort.PortName cannot be changed while the port is open, so the
							// name is only assigned when closed.
							if (!serialPort.IsOpen)
							{
								serialPort.PortName = comPortComboBox.Items[i] as string;
							}
							canConnect = true;
							break;
						}
					}
				}
				if (!canConnect)
				{
					comPortComboBox.SelectedIndex = 0;
					canConnect = false;
				}
			}
		}

		/// <summary>
		/// True only when the numbers are strictly ascending, e.g. "10","20" gives true and
		/// "20","20" gives false; any text that does not convert to an Int32 gives false.
		/// </summary>
		bool CompareStringsAsNumbers(string text1, string text2)
		{
			try
			{
				int n1 = Convert.ToInt32(text1);
				int n2 = Convert.ToInt32(text2);
				return (n1 < n2) ? true : false;
			}
			catch
			{
				return false;
			}
		}

		bool CompareStringsAsNumbers(string text1, string text2, string text3)
		{
			try
			{
				int n1 = Convert.ToInt32(text1);
				int n2 = Convert.ToInt32(text2);
				int n3 = Convert.ToInt32(text3);
				return (n1 < n2 && n2 < n3) ? true : false;
			}
			catch
			{
				return false;
			}
		}

		bool CompareStringsAsNumbers(string text1, string text2, string text3, string text4)
		{
			try
			{
				int n1 = Convert.ToInt32(text1);
				int n2 = Convert.ToInt32(text2);
				int n3 = Convert.ToInt32(text3);
				int n4 = Convert.ToInt32(text4);
				return (n1 < n2 && n2 < n3 && n3 < n4) ? true : false;
			}
			catch
			{
				return false;
			}
		}

		String SensorDiscovery(ResourceManager currentRm)
		{
			// The dialog is modal, and the form is disposed and dropped afterwards so each call
			// builds a fresh one.
			if (sensorDiscoveryForm == null)
			{
				sensorDiscoveryForm = new SensorDiscovery();
			}
			// Returns the found port name, or an empty string after logging when the dialog
			// produced none; a found port also switches the link check box on.
			sensorDiscoveryForm.Rm = currentRm;
			sensorDiscoveryForm.ShowDialog();
			if (!string.IsNullOrEmpty(sensorDiscoveryForm.SensorPort))
			{
				settings.ComPortName = sensorDiscoveryForm.SensorPort;
				linkOnOffCheckBox.Checked = true;
			}
			else
			{
				settings.ComPortName = string.Empty;
				LogLineFromThread(rm.GetString("String23"));
			}
			sensorDiscoveryForm.Dispose();
			sensorDiscoveryForm = null;
			return settings.ComPortName;
		}
		
		private double RoundToSamplingInterval(double x)
		{
			// Snaps x to the nearest multiple of the sampling interval, e.g. with 0.05, x = 1.23
			// gives round(24.6) = 25, so 1.25; Math.Round rounds exact halves to even.
			return Math.Round(x / settings.SamplingInterval) * settings.SamplingInterval;
		}
		
		private void FitChartView(Chart chart)
		{
			
			// Needs at least one point, since the Find calls return null on an empty series.
			double yMax = chart.Series[0].Points.FindMaxByValue("Y1").YValues[0];
			double yMin = chart.Series[0].Points.FindMinByValue("Y1").YValues[0];
			double xMax = chart.Series[0].Points.FindMaxByValue("X").XValue;
			double xMin = chart.Series[0].Points.FindMinByValue("X").XValue;
			// Adds a tenth of each data range on both sides, e.g. X from 0 to 100 gives an axis
			// from -10 to 110.
			double xMargin = Math.Abs(xMax - xMin) / 10.0;
			double yMargin = Math.Abs(yMax - yMin) / 10.0;
			chart.ChartAreas[0].AxisX.Minimum = xMin - xMargin;
			chart.ChartAreas[0].AxisX.Maximum = xMax + xMargin;
			chart.ChartAreas[0].AxisY.Minimum = yMin - yMargin;
			chart.ChartAreas[0].AxisY.Maximum = yMax + yMargin;
		}

		void PrepareForceRpmTimeCharts()
		{
			//=== force time chart
			EmptyChartControl(forceTimeChartControl);
			forceTimeCallout.Visible = false;
			forceTimeChartControl.Series[0].Points.Clear();
			// NaN limits let the chart choose its own axis range again.
			forceTimeChartControl.ChartAreas[0].AxisY.Maximum = Double.NaN;
			forceTimeChartControl.ChartAreas[0].AxisY.Minimum = Double.NaN;
			forceTimeChartControl.ChartAreas[0].AxisX.Maximum = Double.NaN;
			forceTimeChartControl.ChartAreas[0].AxisX.Minimum = Double.NaN;
			// ChangeUnits reads this tag and skips rescaling a chart that holds no measured data.
			forceTimeChartControl.Series[0].Tag = "Empty Chart";
			forceTimeChartControl.ChartAreas[0].CursorX.Position = Double.MinValue;
			forceTimeChartControl.ChartAreas[0].CursorY.Position = Double.MinValue;
			forceTimeChartControl.ChartAreas[0].AxisY.IntervalAutoMode = IntervalAutoMode.FixedCount;
			forceTimeChartControl.ChartAreas[0].AxisY.IntervalType = DateTimeIntervalType.Auto;
			//=== rpm time chart
			EmptyChartControl(rpmTimeChartControl);
			rpmTimeCallout.Visible = false;
			rpmTimeChartControl.Series[0].Points.Clear();
			rpmTimeChartControl.ChartAreas[0].AxisY.Maximum = Double.NaN;
			rpmTimeChartControl.ChartAreas[0].AxisY.Minimum = Double.NaN;
			rpmTimeChartControl.ChartAreas[0].AxisX.Maximum = Double.NaN;
			rpmTimeChartControl.ChartAreas[0].AxisX.Minimum = Double.NaN;
			rpmTimeChartControl.Series[0].Tag = "Empty Chart";
			rpmTimeChartControl.ChartAreas[0].CursorX.Position = Double.MinValue;
			rpmTimeChartControl.ChartAreas[0].CursorY.Position = Double.MinValue;
			rpmTimeChartControl.ChartAreas[0].AxisY.IntervalAutoMode = IntervalAutoMode.FixedCount;
			rpmTimeChartControl.ChartAreas[0].AxisY.IntervalType = DateTimeIntervalType.Auto;
		}
		
		private string GenerateMessageForManualTest()
		{
			string message = string.Empty;
			// Each of the four auto-start/auto-stop combinations selects its own message.
			if (autoStartSamplingCheckBox.Checked)
			{
				if (autoStopSamplingCheckBox.Checked)
				{
					message = rm.GetString("Manual_Test_Message3");
				}
				else
				{
					message = rm.GetString("Manual_Test_Message1");
				}
			}
			else
			{
				if (autoStopSamplingCheckBox.Checked)
				{
					message = rm.GetString("Manual_Test_Message2");
				}
				else
				{
					message = rm.GetString("Manual_Test_Message4");
				}
			}
			return message;
		}
		#endregion

		#region User Handlers
		//#############################################################################
		#region User Behaviors
		
		void SerialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
		{
			try
			{
				// Runs on the serial port's worker thread; the parsed values are only shown later
				// by UpdateRealtimeValuesTimer_Tick on the UI thread.
				serialDataIn = serialPort.ReadLine();
				if (serialDataIn.StartsWith("A", StringComparison.Ordinal))
				{
					// Characters 1–5 hold an offset value: 32768 is subtracted and the result
					// multiplied by 10, e.g. "33768" gives 10000; characters 7–11 hold the RPM.
					realtimeGripForce = (Convert.ToDouble(serialDataIn.Substring(1, 5)) - 32768.0) * 10.0; // e.g  Axxxxx+ssssspppppppppp
					realtimeRPM = Convert.ToInt32(serialDataIn.Substring(7, 5));
				}
				else if (serialDataIn.StartsWith("R", StringComparison.Ordinal))
				{
					sensorOutputStrings.Add(serialDataIn);
				}
			}
			catch (Exception)
			{
				LogLineFromThread(rm.GetString("String38"));
			}
			// Restarted after every received line, including lines that failed to parse or start
			// with another letter, so the stopwatch measures time since the last data arrived.
			sensorLinkStopWatch.Restart();
		}
		#endregion

		#region User Events
		//============================================================================
		//#############################################################################
		void UpdateRealtimeValuesTimer_Tick(object sender, EventArgs e)
		{
			realtimeGripForceTextBox.Text = realtimeGripForce.ToString();
			realtimeRPMtextBox.Text = realtimeRPM.ToString();
			// Shows the latest raw line and the newest "R" reply as stored by the receive
			// callback.
			rawDataInTextbox.Text = serialDataIn;
			if (sensorOutputStrings.Count > 0)
			{
				replyTextBox.Text = sensorOutputStrings.Last();
			}
		}
		//#############################################################################
		void ComPortComboBox_SelectedValueChanged(object sender, EventArgs e)
		{
			if (comPortComboBox.SelectedItem != null)
			{
				// Only entries beginning with COM allow a connection; any other item clears
				// canConnect.
				if ((comPortComboBox.SelectedItem as string)?.StartsWith("COM", StringComparison.Ordinal) == true)
				{
					if (!serialPort.IsOpen)
					{
						serialPort.PortName = comPortComboBox.SelectedItem as string;
					}
					// While the port is open, its name is left unchanged, so settings keep the
					// port in use rather than the new selection.
					settings.ComPortName = serialPort.PortName;
					canConnect = true;
				}
				else
				{
					canConnect = false;
				}
			}
		}
		
		void SendButton_Click(object sender, EventArgs e)
		{
			if (serialPort.IsOpen)
			{
				// Pending unsent output is dropped so the typed line is not queued behind older
				// data; WriteLine appends the port's NewLine.
				serialPort.DiscardOutBuffer();
				if (serialPort.IsOpen)
				{
					serialPort.WriteLine(sendTextBox.Text);
				}
			}
		}
		
		void ZeroSetButton_Click(object sender, EventArgs e)
		{
			replyTextBox.Text = string.Empty;
			LogLineFromThread(rm.GetString("String60"));
			// Only records the request in LinkAction and resets its counter; the reset itself is
			// carried out wherever LinkAction is handled.
			sensorResetCounter = 0;
			LinkAction = LinkStatus.sensorReset;
		}
		
		void ReadSensorButton_Click(object sender, EventArgs e)
		{
			infoTextBox1.Text = string.Empty;
			infoTextBox2.Text = string.Empty;
			infoTextBox3.Text = string.Empty;
			infoTextBox4.Text = string.Empty;
			infoTextBox5.Text = string.Empty;
			infoTextBox6.Text = string.Empty;
			infoTextBox7.Text = string.Empty;
			infoTextBox8.Text = string.Empty;
			// The eight info boxes are cleared even when no port is open, but a read is requested
			// only if it is.
			if (serialPort.IsOpen)
			{
				connectionCounter = 0;
				LinkAction        = LinkStatus.readSensor;
			}
		}
		void ForceRpmChartControl_MouseClick(object sender, MouseEventArgs e)
		{
			try
			{
				if (allowCallouts)
				{
					// The callout uses the axis values under the mouse, not the exact values of
					// the hit point.
					HitTestResult result = (sender as Chart)?.HitTest(e.X, e.Y);
					ChartArea area = (sender as Chart)?.ChartAreas[0];
					if (result.ChartElementType == ChartElementType.DataPoint)
					{
						double x = area.AxisX.PixelPositionToValue(e.X);
						double y = area.AxisY.PixelPositionToValue(e.Y);
						ForceRpmChartShowCallout(x, y);
						settings.SelectedForce  = y;
						settings.SelectedRPM    = x;
						setMaxRPMtextBox.Text   = Math.Floor(settings.SelectedRPM).ToString();
						// The info label repeats the floored RPM shown in setMaxRPMtextBox.
						setMaxRpmInfoLabel.Text = PrepareMessageForSetMaxRPM();
					}
					else
					{
						ForceRpmChartTurnOffCallout();
					}
				}
				else
				{
					ForceRpmChartTurnOffCallout();
				}
			}
			catch
			{
				// PASS
			}
		}

		private string PrepareMessageForSetMaxRPM()
		{
		    // Built from localized pieces with the floored RPM text inserted twice.
		    return rm.GetString("String49") + " " + setMaxRPMtextBox.Text + " " + rm.GetString("RPM") + " " + rm.GetString("String50") + " " + setMaxRPMtextBox.Text + " " + rm.GetString("RPM");
		}

		void ForceTimeChartControl_MouseClick(object sender, MouseEventArgs e)
		{
			try
			{
				if (allowCallouts)
				{
					HitTestResult result = (sender as Chart)?.HitTest(e.X, e.Y);
					ChartArea area = (sender as Chart)?.ChartAreas[0];
					if (result.ChartElementType == ChartElementType.DataPoint)
					{
						double x = area.AxisX.PixelPositionToValue(e.X);
						double y = area.AxisY.PixelPositionToValue(e.Y);
						try
						{
							// X is a time; snapping it to the sampling grid lets FindByValue match
							// a stored sample of the RPM-time chart, and no match leads to the
							// catch, which sets RPM to 0.
							settings.SelectedRPM = rpmTimeChartControl.Series[0].Points.FindByValue(RoundToSamplingInterval(x), "X").YValues[0];
						}
						catch
						{
							settings.SelectedRPM = 0.0;
						}
						// Force comes from the click position, while RPM comes from the matched
						// sample.
						settings.SelectedForce = y;
						ForceTimeChartShowCallout(x, y);
						setMaxRPMtextBox.Text = Math.Floor(settings.SelectedRPM).ToString();

					}
					else
					{
						// A miss hides the callouts of both time charts together.
						ForceRpmTimeChartTurnOffCallout();
					}
				}
				else
				{
					ForceRpmTimeChartTurnOffCallout();
				}
			}
			catch
			{
				// PASS
			}
		}
		#endregion
		#endregion
	}
}
