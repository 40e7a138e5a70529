namespace ElmeRel
{
    using MathNet.Numerics;
    using MathNet.Numerics.LinearAlgebra.Double;
    using MathNet.Numerics.LinearAlgebra.Factorization;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Resources;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Threading;
    using System.Windows.Forms;
    using System.Windows.Forms.DataVisualization.Charting;

    public partial class MainForm : Form
    {
        private SettingsManager settings;
        private ResourceManager rm;
        private List<string> sensorOutputStrings = new List<string>();
        private string serialDataIn = string.Empty;
        private double realtimeGripForce;
        private int realtimeRPM;
        private int counter;
        private bool allowCallouts;
        private string prevLogLine;
        private string logFileName;
        private int unitPrecision = 2;
        private NumberFormatInfo numberFormatInfo = NumberFormatInfo.CurrentInfo;
        private bool enableTabChange = true;
        private bool canConnect;
        private bool canConnectDisconnect;
        private Units PrevSystemUnits;
        private LinkStatus LinkAction;
        private ManualTestStatus ManualTestAction;
        private int connectionCounter;
        private int sensorAliveCounter;
        private int changeUnitCounter;
        private int sensorResetCounter;
        private bool unitChangeSuccesfull;
        private bool sensorResetSuccesfull;
        private bool stopManualTestThread;
        private bool closeForm;
        private Thread manualTestThread;
        private BackgroundWorker sensorConnectionWorker;
        private SensorDiscovery sensorDiscoveryForm;
        private Stopwatch autoStartStopWatch = new Stopwatch();
        private Stopwatch autoStopStopWatch = new Stopwatch();
        private Stopwatch samplingIntervalStopWatch = new Stopwatch();
        private Stopwatch sensorLinkStopWatch = new Stopwatch();

        public MainForm()
        {
            // First-start values; LoadSettings keeps each one that the file does not hold.
            this.settings = new SettingsManager("Settings.xml")
            {
                FirstRun = true,
                SensorUnits = Units.N,
                ComPortName = string.Empty,
                MainFormXloc = 20,
                MainFormYloc = 20,
                MainFormWidth = 1200,
                MainFormHeight = 820,
                GearNum = 1,
                ExcelFileName = "ForceTest",
                ExcelFilePath = Directory.GetCurrentDirectory(),
                LogFileName = "ElmeRelLog",
                LogFilePath = Directory.GetCurrentDirectory(),
                SamplingInterval = 0.5,
                AutomaticTestMaxRPM = 1000,
                AutomaticTestStepsRPM = 100,
                DefaultTestProgramPath = string.Empty,
                ForceTestProgramName = "FORCETEST.MIN",
                DwellAddress = "X",
                DwellAmount = 3,
                DefaultUserProgramPath = string.Empty,
                DefaultUserProgramFileName = string.Empty
            };
            this.settings.LoadSettings();
            this.rm = new ResourceManager("ElmeRel.strings", typeof(MainForm).Assembly);

            this.InitializeComponent();

            this.PrevSystemUnits = this.settings.SensorUnits;
            this.unitLabel.Text = this.settings.SensorUnits.ToString();
            this.logFileName = Path.ChangeExtension(Path.Combine(this.settings.LogFilePath, this.settings.LogFileName), "txt");
            this.serialPort.NewLine = "\r";
            this.LinkAction = LinkStatus.notConnected;
            this.ManualTestAction = ManualTestStatus.done;
            this.canConnectDisconnect = true;
            this.LoadCOMports();
            this.SelectCOMport();
            this.EmptyChartControl(this.forceRpmChartControl);
            this.EmptyChartControl(this.forceTimeChartControl);
            this.EmptyChartControl(this.rpmTimeChartControl);
        }

        // Builds the force vs RPM chart from the force/time and RPM/time charts
        private void CombineChartsbyXaxis(Chart forceTimeChart, Chart rpmTimeChart)
        {
            // Clear chart
            this.forceRpmChartControl.Series[0].Points.Clear();
            // NaN lets the chart compute the axis limits automatically from the data.
            this.forceRpmChartControl.ChartAreas[0].AxisY.Maximum = double.NaN;
            this.forceRpmChartControl.ChartAreas[0].AxisY.Minimum = double.NaN;
            this.forceRpmChartControl.ChartAreas[0].AxisX.Maximum = double.NaN;
            this.forceRpmChartControl.ChartAreas[0].AxisX.Minimum = double.NaN;
            this.forceRpmChartControl.ChartAreas[0].CursorX.Position = double.MinValue;
            this.forceRpmChartControl.ChartAreas[0].CursorY.Position = double.MinValue;
            this.forceRpmChartControl.Series[0].Points.Clear();
            this.allowCallouts = true;

            var chartDataPoints = new List<DataPoint>();
            for (int i = 0; i < forceTimeChart.Series[0].Points.Count; i++)
            {
                var yForce = forceTimeChart.Series[0].Points[i].YValues[0];
                // Force and RPM samples are paired by index, so the RPM chart must hold at least
                // as many points as the force chart.
                var yRpm = rpmTimeChart.Series[0].Points[i].YValues[0];

                // RPMs are matched as truncated integers, so 1200.3 and 1200.9 share one point. A
                // repeat is averaged with the running value, not with all earlier samples: forces
                // 10, 20 and 30 at one RPM end as ((10+20)/2+30)/2 = 22.5.
                var existingPoint = chartDataPoints.Find(p => (int)p.XValue == (int)yRpm);
                if (existingPoint != null)
                {
                    // Average
                    int j = chartDataPoints.IndexOf(existingPoint);
                    chartDataPoints[j].YValues[0] = (yForce + existingPoint.YValues[0]) / 2;
                }
                else
                {
                    chartDataPoints.Add(new DataPoint(yRpm, yForce));
                }
            }

            var orderedPoints = chartDataPoints.OrderBy(p => p.XValue).ToList();

            // With more than three distinct RPMs, a least-squares curve is drawn instead of the raw
            // points, of degree 5 or, with fewer than six RPMs, of one degree less than their number.
            if (orderedPoints.Count > 3)
            {
                // SmoothSeries removes items from the list it gets, so it works on a copy and
                // orderedPoints stays whole.
                var smoothedSeries = orderedPoints.ToList();

                smoothedSeries = this.SmoothSeries(smoothedSeries, Math.Min(5, smoothedSeries.Count - 1));
                foreach (var item in smoothedSeries)
                {
                    this.AddDataPointToChart(this.forceRpmChartControl, item.XValue, item.YValues[0]);
                }
            }
            else
            {
                foreach (var item in orderedPoints)
                {
                    this.AddDataPointToChart(this.forceRpmChartControl, item.XValue, item.YValues[0]);
                }
            }

            this.forceRpmChartControl.Series[0].Tag = "Valid Data";
        }

        private List<DataPoint> SmoothSeries(List<DataPoint> points, int degree)
        {
            List<DataPoint> fittedPoints = new List<DataPoint>();

            // Clean xvalues, avoid repetitions
            var beforeX = points[0].XValue;
            for (int i = 1; i < points.Count; i++)
            {
                // Only strictly increasing X values are kept, because the fit needs distinct
                // abscissas. After a removal, i-- re-examines the element that moved into slot i.
                // The list must not be empty, since points[0] is read first.
                if (points[i].XValue <= beforeX)
                {
                    points.Remove(points[i]);
                    i--;
                }
                else
                {
                    beforeX = points[i].XValue;
                }
            }

            double[] xValues = points.Select(p => p.XValue).ToArray();
            double[] yValues = points.Select(p => p.YValues[0]).ToArray();
            var coeff = this.PolynomialFit(xValues, yValues, degree);
            double[] y_fitted = this.CalculateYFittedValues(xValues, coeff);
            for (int i = 0; i < xValues.Length; i++)
            {
                fittedPoints.Add(new DataPoint(xValues[i], y_fitted[i]));
            }

            return fittedPoints;
        }

        /// <summary>
        /// This method executes the least squares regression and returns the solution using a thin QR decomposition
        /// of the matrix of powers of x
        /// </summary>
        /// <param name="x">Array of x values</param>
        /// <param name="y">Array of y values</param>
        /// <param name="degree">Degree of the polynome that must fit to the data set</param>
        /// <returns>Coefficients of the polynome, lowest degree first</returns>
        public double[] PolynomialFit(double[] x, double[] y, int degree)
        {
            // A -> Rx(d+1)
            var matrixA = new DenseMatrix(x.Length, degree + 1);
            for (int caseIndex = 0; caseIndex < matrixA.RowCount; caseIndex++)
            {
                for (int degreeIndex = 0; degreeIndex <= degree; degreeIndex++)
                {
                    // This builds the Vandermonde matrix: row i is [1, x, x^2, ..., x^degree].
                    // With degree 2 and x = 3 the row is [1, 3, 9].
                    matrixA[caseIndex, degreeIndex] = Math.Pow(x[caseIndex], degreeIndex);
                }
            }

            var vectorY = new DenseVector(y).ToColumnMatrix(); // R vector
            // The thin QR gives A = QR with an upper-triangular R of size (degree+1)x(degree+1).
            // It needs at least degree+1 distinct x values for R to be invertible.
            var matrixR = matrixA.QR(QRMethod.Thin).R.SubMatrix(0, degree + 1, 0, degree + 1);
            // A times R^-1 is Q, so the next line computes R^-1 Q^T y, which is the least-squares
            // solution of A c = y.
            var matrixQ = matrixA.Multiply(matrixR.Inverse());

            // The coefficients come lowest power first, matching the power accumulation in
            // CalculateYFittedValues.
            return matrixR.Inverse().Multiply(matrixQ.TransposeThisAndMultiply(vectorY)).Column(0).ToArray();
        }

        public double[] CalculateYFittedValues(double[] x, double[] coeff)
        {
            double[] y_fitted = new double[x.Length];
            int i = 0;
            foreach (var item in x)
            {
                var powOfX = 1.0;
                foreach (var c in coeff)
                {
                    // This adds the terms c0 + c1*x + c2*x^2 ... in coefficient order. With coeff
                    // [1, 2, 3] and x = 2 it gives 1 + 4 + 12 = 17.
                    y_fitted[i] += c * powOfX;
                    powOfX *= item;
                }

                i++;
            }

            return y_fitted;
        }

        private void DumpDataPointOnFile(Chart chart)
        {
            // The tick count gives each dump a new file name in the current directory.
            using (var sw = new StreamWriter("Data-" + DateTime.Now.Ticks.ToString() + ".CSV"))
            {
                foreach (var item in chart.Series[0].Points)
                {
                    sw.WriteLine(string.Format("{0},{1}", item.XValue, item.YValues[0]));
                }
            }
        }

        //This method is to generate chart from specific CSV file that`s included in the OFFLINE DEMO
        private void CreateDemoChartFromCSVFile(Chart chart, string file)
        {
            chart.Series[0].Points.Clear();
            chart.ChartAreas[0].AxisY.Maximum = double.NaN;
            chart.ChartAreas[0].AxisY.Minimum = double.NaN;
            chart.ChartAreas[0].AxisX.Maximum = double.NaN;
            chart.ChartAreas[0].AxisX.Minimum = double.NaN;
            chart.ChartAreas[0].CursorX.Position = double.NaN;
            chart.ChartAreas[0].CursorY.Position = double.NaN;
            chart.Series[0].Points.Clear();
            this.allowCallouts = true;

            // Get data from CSV file
            using (var sr = new StreamReader(file + ".CSV"))
            {
                while (!sr.EndOfStream)
                {
                    var line = sr.ReadLine().Split(',');
                    double x;
                    double y;
                    // Only lines with exactly two numeric fields are kept. X is truncated to an
                    // integer.
                    if (line.Length == 2 && double.TryParse(line[0], out x) && double.TryParse(line[1], out y))
                    {
                        chart.Series[0].Points
                        .Add(new DataPoint((int)Convert.ToDouble(line[0]), Convert.ToDouble(line[1])));
                    }
                }
            }

            // Boundaries
            var yMaxValue = chart.Series[0].Points.FindMaxByValue("Y1").YValues[0];
            var yMinValue = chart.Series[0].Points.FindMinByValue("Y1").YValues[0];
            var xMaxValue = chart.Series[0].Points.FindMaxByValue("X").XValue;
            var xMinValue = chart.Series[0].Points.FindMinByValue("X").XValue;

            // Each axis gets a margin of a tenth of its range on both sides. Y values from 100 to
            // 300 give a margin of 20 and limits 80 to 320. When all values are equal, the margin
            // is 0.
            var ymargin = Math.Abs(yMaxValue - yMinValue) / 10;
            var xmargin = Math.Abs(xMaxValue - xMinValue) / 10;

            chart.ChartAreas[0].AxisX.Minimum = xMinValue - xmargin;
            chart.ChartAreas[0].AxisX.Maximum = xMaxValue + xmargin;

            chart.ChartAreas[0].AxisY.Minimum = yMinValue - ymargin;
            chart.ChartAreas[0].AxisY.Maximum = yMaxValue + ymargin;
        }

        private void EmptyChartControl(Chart chart)
        {
            if (chart.Series[0].Points.Count > 0)
            {
                chart.Series[0].Points.Clear();
            }

            // Axes config
            chart.ChartAreas[0].AxisY.Maximum = 4000;
            chart.ChartAreas[0].AxisY.Minimum = 0;

            // An empty chart shows fixed limits of 0 to 6000 RPM and 0 to 4000 force.
            chart.ChartAreas[0].AxisX.Maximum = 6000;
            chart.ChartAreas[0].AxisX.Minimum = 0;
            chart.ChartAreas[0].AxisX.IntervalAutoMode = IntervalAutoMode.VariableCount;
            chart.ChartAreas[0].AxisY.IntervalAutoMode = IntervalAutoMode.VariableCount;
            // One point at the origin keeps the series non-empty. The tag marks it as a
            // placeholder, as opposed to the "Valid Data" tag set after combining charts.
            chart.Series[0].Points.Add(new double[2] { 0, 0 });
            chart.Series[0].Tag = "Empty Chart";
        }

        private void AddDataPointToChart(Chart chart, double rpm, double force)
        {
            chart.Series[0].Points.Add(new DataPoint(rpm, force));
            // Update redraws after every point, so data added in a loop appears as it arrives.
            chart.Update();
        }

        private void AddDataPointToChart(Chart chart, DataPoint point)
        {
            chart.Series[0].Points.Add(point);
            chart.Update();
        }

        private void SensorCommand(string command)
        {
            try
            {
                // The reply box and both port buffers are cleared first, so the next reply belongs
                // to this command only.
                this.replyTextBox.Text = string.Empty;

                this.serialPort.DiscardOutBuffer();
                this.serialPort.DiscardInBuffer();

                this.serialPort.WriteLine(command);
            }
            catch
            {
                this.LogLineFromThread(this.rm.GetString("Error4"));
            }
        }

        private void SensorCommandFromThread(string command)
        {
            // Invoke is needed because this touches a control and the port owned by the UI thread.
            // The caller blocks until it finishes.
            this.Invoke((MethodInvoker)delegate
            {
                try
                {
                    this.replyTextBox.Text = string.Empty;

                    this.serialPort.DiscardOutBuffer();
                    this.serialPort.DiscardInBuffer();

                    this.serialPort.WriteLine(command);
                }
                catch
                {
                    this.LogLineFromThread(this.rm.GetString("Error4"));
                }
            });
        }

        private string FormatDate(string dateCode)
        {
            // The code holds three digits of years after 2000 followed by the month number.
            var year = 2000 + Convert.ToInt32(dateCode.Substring(0, 3));    // Consider dates from Year 2000 on. Even if this is a lot of time...
            return DateTimeFormatInfo.CurrentInfo.GetMonthName(Convert.ToInt32(dateCode.Substring(3))) + " " + year;
        }

        private void LoadCOMports()
        {
            comPortComboBox.Items.Clear();//Clean the list
            foreach (string sPort in System.IO.Ports.SerialPort.GetPortNames())
            {
                comPortComboBox.Items.Add(sPort);
            }
        }

        private bool LogLineFromThread(string text)
        {
            try
            {
                // Invoke marshals to the UI thread, so this method can be called from the serial
                // or worker threads.
                this.Invoke((MethodInvoker)delegate
                {
                    // Once the list passes 100 entries, the 91 oldest are dropped (indices 0 to
                    // 90), leaving 10 before the new line.
                    if (this.messageListBox.Items.Count > 100)
                    {
                        for (int i = 0; i <= 90; i++)
                        {
                            this.messageListBox.Items.RemoveAt(0);
                        }
                    }

                    // Only consecutive repeats are suppressed. A message equal to an earlier,
                    // non-adjacent one is logged again.
                    if (text != this.prevLogLine)
                    {
                        this.messageListBox.Items.Add("> " + text);
                        // Selecting and then deselecting the last item scrolls it into view
                        // without leaving it highlighted.
                        this.messageListBox.SetSelected(this.messageListBox.Items.Count - 1, true);
                        this.messageListBox.SetSelected(this.messageListBox.Items.Count - 1, false);

                        if (settings.WriteLogFile)
                        {
                            // The log file is opened in append mode for each line, so it holds
                            // every logged message across runs.
                            using (var sw = new StreamWriter(this.logFileName, true))
                            {
                                sw.WriteLine("[" + DateTime.Now.ToString() + "] " + text);
                            }
                        }

                        this.prevLogLine = text;
                    }
                });

                return true;
            }
            catch (Exception)
            {
                // False means the marshalling or the file write threw, so the line may not have
                // been shown or saved.
                return false;
            }
        }

        // This method set the max speed allowed for the G-Code program or FANUC PROGRAM
        private int SetG50(string fileName, string newSpeed)
        {
            string data = string.Empty;
            string backupForcefileName = string.Empty;
            string backupPrevFileName = string.Empty;
            int loweredCount = 0;
            StreamReader sourceReader = null;
            StreamWriter destinationWriter = null;

            try
            {
                backupForcefileName = Path.ChangeExtension(fileName, "BCK");
                backupPrevFileName = Path.ChangeExtension(fileName, "PRV");

                // If new file with same name exist we need to delete that first
                if (File.Exists(backupForcefileName))
                {
                    File.Delete(backupForcefileName);
                }

                if (File.Exists(backupPrevFileName))
                {
                    File.Delete(backupPrevFileName);
                }

                // Create backup file
                File.Copy(fileName, backupForcefileName);
                File.Copy(fileName, backupPrevFileName);
                File.Delete(fileName);

                // Open the backup file to read
                var readStream = new FileStream(backupPrevFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                sourceReader = new StreamReader(readStream);

                // Open the source file to write
                var writeStream = new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
                destinationWriter = new StreamWriter(writeStream);

                while ((data = sourceReader.ReadLine()) != null)
                {
                    // A line counts as a speed cap if it holds G50 and no "(", so G50 inside
                    // program comments is ignored.
                    if (data.ToUpper().Contains("G50") && !data.ToUpper().Contains("("))
                    {
                        // Maximum speed was found, now we need to check if needs to be changed. The
                        // speed is the digits after S; a G50 without S, such as G50 X0 Z0, is kept.
                        Match speed = Regex.Match(data, @"S(\d+)", RegexOptions.IgnoreCase);
                        if (speed.Success && Convert.ToInt32(speed.Groups[1].Value) > Convert.ToInt32(newSpeed))
                        {
                            // The old line is kept as a comment above the lowered cap, which keeps
                            // the words after the speed.
                            destinationWriter.WriteLine("( " + this.rm.GetString("was").ToUpper() + " " + data + " )");
                            destinationWriter.WriteLine("G50 S" + newSpeed + data.Substring(speed.Index + speed.Length));
                            loweredCount++;
                        }
                        else
                        {
                            destinationWriter.WriteLine(data);
                        }
                    }
                    else
                    {
                        destinationWriter.WriteLine(data);
                    }
                }

                // Close the streams
                destinationWriter.Flush();
                destinationWriter.Close();
                sourceReader.Close();
                readStream.Close();
                writeStream.Close();

                // Remove prev file
                File.Delete(backupPrevFileName);
            }
            catch (UnauthorizedAccessException)
            {
                // An access error sets its own label and returns -1, so the caller keeps it.
                this.setMaxRpmInfoLabel.Text = this.rm.GetString("String47") + fileName;
                return -1;
            }
            catch (Exception)
            {
                this.setMaxRpmInfoLabel.Text = this.rm.GetString("String48");
                this.LogLineFromThread(this.rm.GetString("String25"));
                return -1;
            }
            finally
            {
                // Closing the reader and the writer closes their files after an error too.
                sourceReader?.Close();
                destinationWriter?.Close();
            }

            // This is the number of G50 lines lowered. It is 0 when none exceeded newSpeed.
            return loweredCount;
        }

        // Creates a G-Code program that steps the spindle speed up to the maximum speed of the test
        string CreateGcodeFile(string forceTestFileName)
        {
            List<string> dataLines = new List<string>();    // Lines of the program

            // True when the gear must be selected for each speed step
            bool useGear = true;
            string tempGear = string.Empty;

            dataLines.Add("(" + this.rm.GetString("String45").ToUpper() + ")");
            dataLines.Add("(" + this.rm.GetString("date").ToUpper() + ": " + DateTime.Now.ToShortDateString() + " " + this.rm.GetString("at").ToUpper() + " " + DateTime.Now.ToShortTimeString() + ")");
            dataLines.Add("(" + this.rm.GetString("maxRPM").ToUpper() + ": " + settings.AutomaticTestMaxRPM.ToString() + ")");
            dataLines.Add("(" + this.rm.GetString("String46").ToUpper() + " " + settings.AutomaticTestStepsRPM.ToString() + " RPM)");
            dataLines.Add(string.Empty);
            dataLines.Add("G50 S" + settings.AutomaticTestMaxRPM.ToString());

            var tempStepRPM = settings.AutomaticTestStepsRPM;

            // Select a single gear when the whole test fits in its range
            if (settings.GearNum != 1)
            {
                if (settings.GearNum < 3)
                {
                    if (tempStepRPM >= settings.Gear1MinRPM && settings.AutomaticTestMaxRPM <= settings.Gear1MaxRPM)
                    {
                        dataLines.Add("M41");
                        useGear = false;
                    }
                    else if (tempStepRPM >= settings.Gear2MinRPM && settings.AutomaticTestMaxRPM <= settings.Gear2MaxRPM)
                    {
                        dataLines.Add("M42");
                        useGear = false;
                    }
                }
                else if (settings.GearNum < 4)
                {
                    if (tempStepRPM >= settings.Gear3MinRPM && settings.AutomaticTestMaxRPM <= settings.Gear3MaxRPM)
                    {
                        dataLines.Add("M43");
                        useGear = false;
                    }
                }
                else if (settings.GearNum == 4)
                {
                    if (tempStepRPM >= settings.Gear4MinRPM && settings.AutomaticTestMaxRPM <= settings.Gear4MaxRPM)
                    {
                        dataLines.Add("M44");
                        useGear = false;
                    }
                }
            }
            else if (settings.GearNum == 1)
            {
                useGear = false;
            }

            // Gear changes during the test
            if (useGear)
            {
                dataLines.Add(tempGear = this.GetGear(tempStepRPM));
            }

            // G97 sets constant spindle speed in RPM and M03 starts the spindle at the first step.
            dataLines.Add("G97 S" + tempStepRPM.ToString() + " " + "M03");
            // When DwellInMilliseconds is set, the amount is multiplied by 1000, so 2 becomes
            // 2000.
            dataLines.Add(string.Format("G04 {0}{1}", settings.DwellAddress, settings.DwellInMilliseconds ? settings.DwellAmount * 1000 : settings.DwellAmount));

            // Add the rest of the command
            for (int i = 2; i <= settings.AutomaticTestMaxRPM / settings.AutomaticTestStepsRPM; i++)
            {
                int tempRPM = settings.AutomaticTestStepsRPM * i;

                if (useGear)
                {
                    // Change of gear only when the speed leaves the range of the current gear
                    if (this.GetGear(tempRPM) != tempGear)
                    {
                        dataLines.Add("M05");
                        dataLines.Add(tempGear = this.GetGear(tempRPM));
                    }

                    dataLines.Add("S" + tempRPM.ToString() + " " + "M03");
                }
                else
                {
                    dataLines.Add("S" + tempRPM.ToString());
                }

                dataLines.Add(string.Format("G04 {0}{1}", settings.DwellAddress, settings.DwellInMilliseconds ? settings.DwellAmount * 1000 : settings.DwellAmount));
            }

            // If the maximum is not a multiple of the step, one extra step runs at the maximum
            // itself: 2500 after 2000 in the example above.
            if (settings.AutomaticTestMaxRPM % settings.AutomaticTestStepsRPM != 0)
            {
                dataLines.Add("S" + settings.AutomaticTestMaxRPM.ToString());
                dataLines.Add(string.Format("G04 {0}{1}", settings.DwellAddress, settings.DwellInMilliseconds ? settings.DwellAmount * 1000 : settings.DwellAmount));
            }

            dataLines.Add("M05");
            dataLines.Add("M30");

            // Write the program file
            try
            {
                using (var sw = new StreamWriter(forceTestFileName, false))
                {
                    sw.NewLine = "\r\n";
                    foreach (String writtenLine in dataLines)
                    {
                        sw.Write(writtenLine);
                        // Each line ends with a single LF written explicitly.
                        sw.Write("\n");
                    }
                }
            }
            catch (Exception)
            {
                this.LogLineFromThread(this.rm.GetString("String36"));
            }

            // The name is returned even when writing failed; the failure is only logged.
            return forceTestFileName;
        }

        string GetGear(int rpm)
        {
            // The first matching range wins, so an RPM inside overlapping ranges gets the lower
            // gear.
            if (rpm >= settings.Gear1MinRPM && rpm <= settings.Gear1MaxRPM)
            {
                return "M41";
            }
            else if (rpm >= settings.Gear2MinRPM && rpm <= settings.Gear2MaxRPM)
            {
                return "M42";
            }
            else if (rpm >= settings.Gear3MinRPM && rpm <= settings.Gear3MaxRPM)
            {
                return "M43";
            }
            else if (rpm >= settings.Gear4MinRPM && rpm <= settings.Gear4MaxRPM)
            {
                return "M44";
            }

            // An RPM outside every range yields an empty gear line in the program.
            return string.Empty;
        }

        // To allow only integer input in settingsEditorForm textfields
        private void InputInteger(object sender, KeyPressEventArgs e)
        {
            TextBox tb = sender as TextBox;

            // If user selects a sequence and types a digit the text is cleared.
            // Important to do before any other sequence check.
            if (tb.SelectionLength > 0 && char.IsDigit(e.KeyChar))
            {
                tb.Text = string.Empty;
            }

            // Check if key is digit
            if (char.IsDigit(e.KeyChar))
            {
                e.Handled = false;
            }
            else if (e.KeyChar == (char)Keys.Back)
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        // Method to allow only positive integer numbers, with limit in textbox (Speed field)
        private void InputIntegerWithLimit(object sender, KeyPressEventArgs e, string limit)
        {
            TextBox tb = sender as TextBox;

            // To handle the case when a sequence is selected in the textbox.
            // However, cannot replace a sequence by another sequence, only a digit.
            var charReplaced = false;
            var removedIndex = 0;
            string cachedString = tb.Text;

            // Check if key is digit
            if (char.IsDigit(e.KeyChar))
            {
                // When the user selects a part of the string and try to replace it
                // we must delete that before compare for the 4 digit limit.
                if (tb.SelectedText.Length > 0)
                {
                    // Avoid deleting the last remaining digit
                    if (tb.SelectedText.Length == tb.Text.Length)
                    {
                        tb.Text = string.Empty;
                    }
                    else
                    {
                        removedIndex = tb.SelectionStart;
                        tb.Text = tb.Text.Remove(removedIndex, tb.SelectedText.Length);
                        charReplaced = true;
                    }

                    tb.SelectionLength = 0;
                }

                string tempString = string.Empty;

                if (!charReplaced)
                {
                    tempString = tb.Text + e.KeyChar.ToString();
                }
                else
                {
                    tempString = tb.Text.Insert(removedIndex, e.KeyChar.ToString());
                }

                // Reject the key if the new value exceeds the limit
                if (Convert.ToInt32(tempString) > Convert.ToInt32(limit))
                {
                    if (charReplaced)
                    {
                        tb.Text = cachedString;
                        tb.SelectionStart = removedIndex + 1;
                        tb.SelectionLength = 0;
                    }

                    e.Handled = true;
                    return;
                }

                tb.Text = tempString;

                if (charReplaced)
                {
                    tb.SelectionStart = removedIndex + 1;
                    tb.SelectionLength = 0;
                }
                else
                {
                    tb.SelectionStart = tb.Text.Length;
                    tb.SelectionLength = 0;
                }

                e.Handled = true;
            }
            else if (e.KeyChar == (char)Keys.Back)  // Backspace
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        //This method allow to enter decimal numbers with a defined precision in a textbox.
        private void InputDecimalNumberWithPrecision(object sender, KeyPressEventArgs e, int precision)
        {
            TextBox tb = sender as TextBox;

            // Check if key value is a string
            string characterPressed = e.KeyChar.ToString();

            // To handle the case when a sequence is selected in the textbox. We need to remove the first part of
            // the string because now it will be replaced by another sequence
            var charReplaced = false;
            var removedIndex = 0;
            string decimalSeparator = this.numberFormatInfo.NumberDecimalSeparator;

            // When the user selects a part of the string and try to replace it
            // we must delete that first.
            if (tb.SelectedText.Length > 0)
            {
                if (tb.SelectedText.Length == tb.Text.Length)
                {
                    tb.Text = string.Empty;
                }
                else
                {
                    removedIndex = tb.SelectionStart;
                    tb.Text = tb.Text.Remove(removedIndex, tb.SelectedText.Length);
                    charReplaced = true;
                }
            }

            // Check if key is digit
            if (char.IsDigit(e.KeyChar))
            {
                // If there are some decimals already check to not allow more that the specified precision
                if (tb.Text.Contains(decimalSeparator))
                {
                    // This allows up to precision digits after the separator. With precision 2,
                    // "1.2" accepts another digit and "1.23" does not. A digit that replaces a
                    // selection in front of the separator adds no decimal.
                    if (tb.Text.Length - tb.Text.IndexOf(decimalSeparator, StringComparison.Ordinal) > precision
                        && (!charReplaced || removedIndex > tb.Text.IndexOf(decimalSeparator, StringComparison.Ordinal)))
                    {
                        e.Handled = true;
                    }
                }
                else
                {
                    e.Handled = false;
                }
            }
            else if (e.KeyChar == ' ' || e.KeyChar == (char)Keys.Back)
            {
                e.Handled = false;
            }

            // Only allow . once
            else if (characterPressed.Equals(decimalSeparator))
            {
                e.Handled = tb.Text.Contains(decimalSeparator);
            }
            else
            {
                e.Handled = true;
            }

            // Put an accepted char where the selection was; Backspace only removes the selection
            if (charReplaced)
            {
                if (!e.Handled && e.KeyChar != (char)Keys.Back)
                {
                    tb.Text = tb.Text.Insert(removedIndex, characterPressed);
                    removedIndex++;
                }

                tb.SelectionStart = removedIndex;
                e.Handled = true;
            }
        }

        private void ForceRpmChartShowCallout(double x, double y)
        {
            this.forceRpmChartControl.ChartAreas[0].CursorX.Position = x;
            this.forceRpmChartControl.ChartAreas[0].CursorY.Position = y;

            // Binding the callout to the area's axes makes its anchor use data coordinates.
            this.forceRpmChartControl.Annotations["calloutAnnotation"].AxisX = this.forceRpmChartControl.ChartAreas[0].AxisX;
            this.forceRpmChartControl.Annotations["calloutAnnotation"].AxisY = this.forceRpmChartControl.ChartAreas[0].AxisY;
            this.forceRpmChartControl.Annotations["calloutAnnotation"].AnchorX = x;
            this.forceRpmChartControl.Annotations["calloutAnnotation"].AnchorY = y;

            // Changes label text to FORCE and RPM
            x = Math.Floor(x);
            y = System.Math.Round(y, this.unitPrecision);
            this.forceRpmCallout.Text = y.ToString() + this.unitLabel.Text + " " + this.rm.GetString("at") + " " + x.ToString() + " RPM";
            this.forceRpmCallout.Visible = true;
        }

        // Force_Time event must be shown with callout
        private void ForceTimeChartShowCallout(double x, double y)
        {
            this.forceTimeChartControl.ChartAreas[0].CursorX.Position = x;
            this.forceTimeChartControl.ChartAreas[0].CursorY.Position = y;

            this.forceTimeChartControl.Annotations["forceTimeCallout"].AxisX = this.forceTimeChartControl.ChartAreas[0].AxisX;
            this.forceTimeChartControl.Annotations["forceTimeCallout"].AxisY = this.forceTimeChartControl.ChartAreas[0].AxisY;
            this.forceTimeChartControl.Annotations["forceTimeCallout"].AnchorX = x;
            this.forceTimeChartControl.Annotations["forceTimeCallout"].AnchorY = y;

            // Changes label text to FORCE and RPM
            this.forceTimeCallout.Text = this.settings.SelectedForce.ToString() + this.unitLabel.Text + " " + this.rm.GetString("at") + " " + this.settings.SelectedRPM.ToString() + " RPM";
            this.forceTimeCallout.Visible = true;
        }

        //This method show the callout for RPM_Time event. Note that the information showed is the FORCE and RPM
        private void RpmTimeChartShowCallout(double x, double y)
        {
            this.rpmTimeChartControl.ChartAreas[0].CursorX.Position = x;
            this.rpmTimeChartControl.ChartAreas[0].CursorY.Position = y;

            this.rpmTimeChartControl.Annotations["rpmTimeCallout"].AxisX = this.rpmTimeChartControl.ChartAreas[0].AxisX;
            this.rpmTimeChartControl.Annotations["rpmTimeCallout"].AxisY = this.rpmTimeChartControl.ChartAreas[0].AxisY;
            this.rpmTimeChartControl.Annotations["rpmTimeCallout"].AnchorX = x;
            this.rpmTimeChartControl.Annotations["rpmTimeCallout"].AnchorY = y;

            // Changes label text to FORCE and RPM because this a RPM_TIME chart, FORCE is the Y label
            this.rpmTimeCallout.Text = this.settings.SelectedForce.ToString() + this.unitLabel.Text + " " + this.rm.GetString("at") + " " + this.settings.SelectedRPM.ToString() + " RPM";
            this.rpmTimeCallout.Visible = true;
        }
    }
}
