/*
 * Finds the serial port a sensor is attached to. It opens each port name the system reports, sends
 * one fixed command line, and waits for a reply line that starts with a fixed prefix. Bg_DoWork
 * runs this scan on a BackgroundWorker thread, while SerialPort_DataReceived, raised on the port's
 * event thread, appends received lines to sensorOutputStrings under a lock the scan also takes.
 * AddResultLine marshals progress text from any thread to the list box. Bg_RunWorkerCompleted
 * closes the port, stores the result in SensorPort and sets buttons and icon, and the scan starts
 * on Shown, reruns on Try Again, stops on Cancel and ends with Continue.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using System.Resources;
using ElmeRel.Properties;

namespace ElmeRel
{
    public class SensorDiscovery : Form
    {
        /// <summary>
        /// Runs Bg_DoWork. ContinueButton_Click disposes it and sets it to null.
        /// </summary>
        private BackgroundWorker bg;
        private IContainer components;
        private Label label1;
        private PictureBox pictureBox;
        private Label label2;
        private Button continueButton;
        /// <summary>
        /// One SerialPort instance is reused for every candidate: its PortName is changed per port,
        /// and it is closed before moving on or finishing. It is created inside components, so the
        /// form's Dispose also disposes it.
        /// </summary>
        private SerialPort serialPort;
        private ListBox resultListBox;
        private Button tryAgainButton;
        private Button cancelButton;
        /// <summary>
        /// Last line read by the receive handler, which is the only writer.
        /// </summary>
        private string serialDataIn = string.Empty;
        /// <summary>
        /// Reply lines shared between the receive thread, which adds, and the scan thread, which
        /// clears and copies. Each add, clear and copy takes a lock on the list itself.
        /// </summary>
        private List<string> sensorOutputStrings = new List<string>();

        public SensorDiscovery()
        {
            this.InitializeComponent();

            // The icon stays hidden until SensorDiscovery_Shown or Try Again starts a scan and
            // shows the loading image.
            this.pictureBox.Visible = false;

            this.bg = new BackgroundWorker();
            this.bg.DoWork += Bg_DoWork;
            this.bg.RunWorkerCompleted += Bg_RunWorkerCompleted;
            this.bg.WorkerSupportsCancellation = true;
            this.bg.WorkerReportsProgress = true;

            // Carriage return ends both the lines WriteLine sends and those ReadLine waits for in
            // the receive handler.
            this.serialPort.NewLine = "\r";
            // A write that does not finish within 2000 ms throws, which SensorCommand catches and
            // logs.
            this.serialPort.WriteTimeout = 2000;
        }

        /// <summary>
        /// Port name from the last run that ended without error or cancel: the found name, or an
        /// empty string when no port answered. Cancelled or failed runs leave it unchanged.
        /// </summary>
        public string SensorPort { get; set; }

        /// <summary>
        /// Source of all log texts. It must be assigned before the form is shown, because the scan
        /// and the handlers call GetString on it.
        /// </summary>
        public ResourceManager Rm { get; set; }

        /// <summary>
        /// Runs on the UI thread after Bg_DoWork ends. In each of the three outcomes it closes any
        /// port left open and enables Continue; Try Again stays disabled only after a sensor is
        /// found.
        /// </summary>
        private void Bg_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.pictureBox.Visible = false;

            // e.Result is read only in the last branch, since reading it after a cancel or an
            // error throws.
            if (e.Cancelled)
            {
                if (this.serialPort.IsOpen)
                {
                    this.serialPort.DiscardInBuffer();
                    this.serialPort.DiscardOutBuffer();
                    this.serialPort.Close();
                }

                AddResultLine(Rm.GetString("String19"));

                this.cancelButton.Enabled = false;
                this.continueButton.Enabled = true;
                this.tryAgainButton.Enabled = true;

                this.pictureBox.Image = Resources._109_AllAnnotations_Warning_256;
                this.pictureBox.Visible = true;
            }
            else if (e.Error != null)
            {
                if (this.serialPort.IsOpen)
                {
                    this.serialPort.DiscardInBuffer();
                    this.serialPort.DiscardOutBuffer();
                    this.serialPort.Close();
                }

                AddResultLine(Rm.GetString("String20"));
                AddResultLine(Rm.GetString("String21"));

                this.cancelButton.Enabled = false;
                this.continueButton.Enabled = true;
                this.tryAgainButton.Enabled = true;

                this.pictureBox.Image = Resources._109_AllAnnotations_Warning_256;
                this.pictureBox.Visible = true;
            }
            else
            {
                if (this.serialPort.IsOpen)
                {
                    this.serialPort.DiscardInBuffer();
                    this.serialPort.DiscardOutBuffer();
                    this.serialPort.Close();
                }

                // Bg_DoWork starts with Result set to an empty string and replaces it only with a
                // port that answered, so empty here means no port replied.
                this.SensorPort = e.Result as string;
                if (this.SensorPort != string.Empty)
                {
                    AddResultLine(Rm.GetString("String15") + this.SensorPort);

                    this.cancelButton.Enabled = false;
                    this.continueButton.Enabled = true;
                    this.tryAgainButton.Enabled = false;

                    this.pictureBox.Image = Resources._112_Tick_Green_32x32_72;
                    this.pictureBox.Visible = true;
                }
                else
                {
                    AddResultLine(Rm.GetString("String20"));
                    AddResultLine(Rm.GetString("String21"));

                    this.cancelButton.Enabled = false;
                    this.continueButton.Enabled = true;
                    this.tryAgainButton.Enabled = true;

                    this.pictureBox.Image = Resources._109_AllAnnotations_Warning_256;
                    this.pictureBox.Visible = true;
                }
            }
        }

        /// <summary>
        /// Tries each port name in turn and stops at the first that answers, leaving its name in
        /// e.Result. A port that opens but never answers costs up to 30 reply polls of 300 ms,
        /// about 9 s. Cancellation is checked before each port and inside both wait loops, and each
        /// cancel path closes the port first.
        /// </summary>
        private void Bg_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            int i = 0;
            bool found = false;

            e.Result = string.Empty;
            foreach (string portName in SerialPort.GetPortNames())
            {
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    if (this.serialPort.IsOpen)
                    {
                        this.serialPort.DiscardInBuffer();
                        this.serialPort.DiscardOutBuffer();
                        this.serialPort.Close();
                    }
                    break;
                }
                try
                {
                    this.serialPort.PortName = portName;
                    i = 0;
                    AddResultLine(Rm.GetString("String17") + portName + " ...");
                    // A port whose Open throws is logged and skipped without a handshake.
                    this.serialPort.Open();
                }
                catch
                {
                    AddResultLine(Rm.GetString("String18") + portName);
                    continue;
                }

                // Checks IsOpen up to 10 times, 300 ms apart. After a successful Open the first
                // check normally passes and leaves i at 0; i reaching 10 means the port never
                // reported open.
                for (i = 0; i < 10; i++)
                {
                    if (worker.CancellationPending)
                    {
                        e.Cancel = true;
                        if (this.serialPort.IsOpen)
                        {
                            this.serialPort.DiscardInBuffer();
                            this.serialPort.DiscardOutBuffer();
                            this.serialPort.Close();
                        }
                        // Leaves only this inner loop; the outer loop stops at its next pass on
                        // the still-pending cancel, or ends with the port list.
                        break;
                    }
                    Thread.Sleep(300);
                    if (this.serialPort.IsOpen)
                    {
                        AddResultLine(portName + " " + Rm.GetString("opened"));
                        break;
                    }
                }

                // The handshake goes only to a port that opened within the 10 checks, and not
                // after a cancel.
                if (i < 10 && !e.Cancel)
                {
                    // Lines left from an earlier port are cleared so they cannot be taken as this
                    // port's reply. The receive thread adds to the list, so it is locked.
                    lock (this.sensorOutputStrings)
                    {
                        this.sensorOutputStrings.Clear();
                    }
                    AddResultLine(Rm.GetString("String3"));

                    // Cleared again just before the command is written, dropping lines that
                    // arrived while the previous log line was shown on the UI thread.
                    lock (this.sensorOutputStrings)
                    {
                        this.sensorOutputStrings.Clear();
                    }
                    SensorCommand("C000001M00000V00001E");
                    i = 0;

                    AddResultLine(Rm.GetString("String31"));
                    // i counts misses against a budget of 30. A poll with no lines adds 1, and a
                    // poll with lines adds 1 for every non-matching line in the whole list, since
                    // the list is not cleared between polls. With two unrelated lines buffered,
                    // each poll adds 2, so the budget runs out after 15 polls, about 4.5 s,
                    // instead of 30.
                    while (i < 30)
                    {
                        Thread.Sleep(300);
                        if (worker.CancellationPending)
                        {
                            e.Cancel = true;
                            if (this.serialPort.IsOpen)
                            {
                                this.serialPort.DiscardInBuffer();
                                this.serialPort.DiscardOutBuffer();
                                this.serialPort.Close();
                            }
                            break;
                        }
                        if (this.serialPort.IsOpen && this.sensorOutputStrings.Count > 0)
                        {
                            // The lines are read from a copy taken under the receive thread's lock.
                            string[] received;
                            lock (this.sensorOutputStrings)
                            {
                                received = this.sensorOutputStrings.ToArray();
                            }
                            foreach (string strRcv in received)
                            {
                                // Ordinal prefix match, so characters after the expected reply are
                                // accepted.
                                if (strRcv.StartsWith("R00001M00000V00001E", StringComparison.Ordinal))
                                {
                                    // Resetting i to 0 keeps the i >= 20 branch below from
                                    // reporting failure for a port that answered.
                                    i = 0;
                                    found = true;
                                    Thread.Sleep(1000);
                                    break;
                                }
                                else
                                {
                                    i++;
                                }
                            }
                        }
                        else
                        {
                            i++;
                        }

                        if (found)
                        {
                            break;
                        }
                    }

                    // The wait loop ends in one of three ways. A spent budget leaves i at 30 or
                    // more and takes this branch, a match resets i to 0 and takes the found
                    // branch, and a cancel takes neither unless i had already reached 20.
                    if (i >= 20)
                    {
                        AddResultLine(Rm.GetString("String16") + portName);
                        if (this.serialPort.IsOpen)
                        {
                            this.serialPort.DiscardInBuffer();
                            this.serialPort.DiscardOutBuffer();
                            this.serialPort.Close();
                        }
                        Thread.Sleep(300);
                    }
                    else if (found)
                    {
                        if (this.serialPort.IsOpen)
                        {
                            this.serialPort.DiscardInBuffer();
                            this.serialPort.DiscardOutBuffer();
                            this.serialPort.Close();
                        }
                        // Port name handed to Bg_RunWorkerCompleted; the break skips any remaining
                        // ports.
                        e.Result = portName;
                        break;
                    }
                }
            }
        }

        private void Bg_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        /// <summary>
        /// Starts the first scan once the form is visible, showing the loading image; IsBusy keeps
        /// it from starting a second concurrent run.
        /// </summary>
        private void SensorDiscovery_Shown(object sender, EventArgs e)
        {
            if (!this.bg.IsBusy)
            {
                this.pictureBox.Visible = true;
                this.pictureBox.Image = Resources.loading52;
                this.bg.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Discards both buffers before writing, so unread bytes from earlier traffic are dropped
        /// as well. A failed or timed-out write is logged, not thrown, and the scan still goes on
        /// to wait for a reply.
        /// </summary>
        private void SensorCommand(string command)
        {
            try
            {
                this.serialPort.DiscardOutBuffer();
                this.serialPort.DiscardInBuffer();
                this.serialPort.WriteLine(command);
            }
            catch (Exception)
            {
                AddResultLine(Rm.GetString("SensorError1"));
            }
        }

        /// <summary>
        /// Raised on a thread the port uses for events. Each call reads one "\r"-terminated line,
        /// which can block until the rest of that line arrives.
        /// </summary>
        private void SerialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                this.serialDataIn = this.serialPort.ReadLine();
                // Lines that start with "A" and are exactly 12 characters long are dropped; every
                // other line is kept as a possible reply.
                if (!(this.serialDataIn.StartsWith("A", StringComparison.Ordinal) &&
                      this.serialDataIn.Length == 12))
                {
                    lock (this.sensorOutputStrings)
                    {
                        this.sensorOutputStrings.Add(this.serialDataIn);
                    }
                }
            }
            catch (Exception)
            {
                // A read failure is only logged; the handler does not rethrow.
                AddResultLine(Rm.GetString("String38"));
            }
        }

        /// <summary>
        /// Continue is enabled only after a run has finished, so the worker is idle when it is
        /// disposed here.
        /// </summary>
        private void ContinueButton_Click(object sender, EventArgs e)
        {
            this.bg.Dispose();
            this.bg = null;
            Close();
        }

        /// <summary>
        /// Only requests a stop. Bg_DoWork notices it at its next check, and Bg_RunWorkerCompleted
        /// then reports the cancel.
        /// </summary>
        private void CancelButton_Click(object sender, EventArgs e)
        {
            if (this.bg.IsBusy)
            {
                AddResultLine(Rm.GetString("String22"));
                this.bg.CancelAsync();
            }
        }

        /// <summary>
        /// Puts the buttons back into their scanning state and clears the log before rerunning. The
        /// worker is normally idle here because this button is enabled only after a run ends.
        /// </summary>
        private void TryAgainButton_Click(object sender, EventArgs e)
        {
            this.cancelButton.Enabled = true;
            this.continueButton.Enabled = false;
            this.tryAgainButton.Enabled = false;

            this.resultListBox.Items.Clear();
            this.pictureBox.Image = Resources.loading52;
            if (!this.bg.IsBusy)
            {
                this.pictureBox.Visible = true;
                this.bg.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Invoke blocks the caller until the UI thread has added the line, so it works from the
        /// worker, the receive thread and the UI thread alike. Selecting then deselecting the
        /// newest item scrolls it into view without leaving it highlighted.
        /// </summary>
        private void AddResultLine(string line)
        {
            this.Invoke((MethodInvoker)(() => {
                this.resultListBox.Items.Add("> " + line);
                this.resultListBox.SetSelected(this.resultListBox.Items.Count - 1, true);
                this.resultListBox.SetSelected(this.resultListBox.Items.Count - 1, false);
            }));
        }

        /// <summary>
        /// Blocks a close only when CloseReason is None; with ControlBox turned off, the title bar
        /// offers no close button.
        /// </summary>
        private void SensorDiscovery_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.None)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// components holds the serial port, so disposing the form also disposes the port.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and creates the serial port inside components. Wires DataReceived,
        /// the button clicks, FormClosing and Shown, and starts with Continue and Try Again
        /// disabled and Cancel enabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.label1 = new Label();
            this.label2 = new Label();
            this.serialPort = new SerialPort(this.components);
            this.resultListBox = new ListBox();
            this.tryAgainButton = new Button();
            this.cancelButton = new Button();
            this.continueButton = new Button();
            this.pictureBox = new PictureBox();
            ((ISupportInitialize)(this.pictureBox)).BeginInit();
            SuspendLayout();

            // label1
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(18, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(399, 24);
            this.label1.TabIndex = 0;
            this.label1.Text = "Discovery of the Grip Force Analyzer™ Sensor";

            // label2
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(35, 58);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(365, 17);
            this.label2.TabIndex = 2;
            this.label2.Text = "Please wait while the application is looking for the sensor";

            // serialPort
            this.serialPort.DataReceived += SerialPort_DataReceived;

            // resultListBox
            this.resultListBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.resultListBox.FormattingEnabled = true;
            this.resultListBox.ItemHeight = 15;
            this.resultListBox.Location = new System.Drawing.Point(17, 97);
            this.resultListBox.Name = "resultListBox";
            this.resultListBox.Size = new System.Drawing.Size(301, 94);
            this.resultListBox.TabIndex = 5;

            // tryAgainButton
            this.tryAgainButton.Enabled = false;
            this.tryAgainButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tryAgainButton.Image = global::ElmeRel.Properties.Resources._112_RefreshArrow_Blue_32x32;
            this.tryAgainButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tryAgainButton.Location = new System.Drawing.Point(315, 222);
            this.tryAgainButton.Name = "tryAgainButton";
            this.tryAgainButton.Size = new System.Drawing.Size(100, 40);
            this.tryAgainButton.TabIndex = 6;
            this.tryAgainButton.Text = "Try Again";
            this.tryAgainButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tryAgainButton.UseVisualStyleBackColor = true;
            this.tryAgainButton.Click += TryAgainButton_Click;

            // cancelButton
            this.cancelButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cancelButton.Image = global::ElmeRel.Properties.Resources._109_AllAnnotations_Error_32x42_72;
            this.cancelButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cancelButton.Location = new System.Drawing.Point(21, 222);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(100, 40);
            this.cancelButton.TabIndex = 7;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += CancelButton_Click;

            // continueButton
            this.continueButton.Enabled = false;
            this.continueButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.continueButton.Image = global::ElmeRel.Properties.Resources._112_Tick_Green_32x32_72;
            this.continueButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.continueButton.Location = new System.Drawing.Point(168, 222);
            this.continueButton.Name = "continueButton";
            this.continueButton.Size = new System.Drawing.Size(100, 40);
            this.continueButton.TabIndex = 4;
            this.continueButton.Text = "Continue";
            this.continueButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.continueButton.UseVisualStyleBackColor = true;
            this.continueButton.Click += ContinueButton_Click;

            // pictureBox
            this.pictureBox.Image = global::ElmeRel.Properties.Resources.loading52;
            this.pictureBox.Location = new System.Drawing.Point(343, 112);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(64, 64);
            this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox.TabIndex = 1;
            this.pictureBox.TabStop = false;

            // SensorDiscovery
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(433, 291);
            this.ControlBox = false;
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.tryAgainButton);
            this.Controls.Add(this.resultListBox);
            this.Controls.Add(this.continueButton);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.pictureBox);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SensorDiscovery";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Sensor Discovery";
            this.TopMost = true;
            this.FormClosing += SensorDiscovery_FormClosing;
            this.Shown += SensorDiscovery_Shown;
            ((ISupportInitialize)(this.pictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
