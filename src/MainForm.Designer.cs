namespace ElmeRel
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea3 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            this.mainTabControl = new System.Windows.Forms.TabControl();
            this.homeTabPage = new System.Windows.Forms.TabPage();
            this.machineTabPage = new System.Windows.Forms.TabPage();
            this.settingsTabPage = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.realtimeGripForceTextBox = new System.Windows.Forms.TextBox();
            this.unitLabel = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.realtimeRPMtextBox = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.linkOnOffCheckBox = new System.Windows.Forms.CheckBox();
            this.bluetoothPictureBox = new System.Windows.Forms.PictureBox();
            this.startTestButton = new System.Windows.Forms.Button();
            this.setMaxRpmButton = new System.Windows.Forms.Button();
            this.messageListBox = new System.Windows.Forms.ListBox();
            this.chartPanel = new System.Windows.Forms.Panel();
            this.forceRpmChartControl = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.zoomInButton = new System.Windows.Forms.Button();
            this.zoomOutButton = new System.Windows.Forms.Button();
            this.zoomAllButton = new System.Windows.Forms.Button();
            this.panLeftButton = new System.Windows.Forms.Button();
            this.panRightButton = new System.Windows.Forms.Button();
            this.panUpButton = new System.Windows.Forms.Button();
            this.panDownButton = new System.Windows.Forms.Button();
            this.dataPointSerie = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.forceRpmCallout = new System.Windows.Forms.DataVisualization.Charting.CalloutAnnotation();
            this.dualChartPanel = new System.Windows.Forms.Panel();
            this.forceTimeChartControl = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.rpmTimeChartControl = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.forceTimeSerie = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.rpmTimeSerie = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.forceTimeCallout = new System.Windows.Forms.DataVisualization.Charting.CalloutAnnotation();
            this.rpmTimeCallout = new System.Windows.Forms.DataVisualization.Charting.CalloutAnnotation();
            this.manualTestPanel = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.autoStartSamplingCheckBox = new System.Windows.Forms.CheckBox();
            this.autoStopSamplingCheckBox = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.samplingIntervaltextBox = new System.Windows.Forms.TextBox();
            this.manualTestMessagesLabel = new System.Windows.Forms.Label();
            this.SlideoutPanel = new System.Windows.Forms.Panel();
            this.manualTestControlsPanel = new System.Windows.Forms.Panel();
            this.manualTestStartReadyButton = new System.Windows.Forms.Button();
            this.manualTestStopButton = new System.Windows.Forms.Button();
            this.manualTestBackCancelButton = new System.Windows.Forms.Button();
            this.pointsProgressBar = new System.Windows.Forms.ProgressBar();
            this.manualTestRecordingLabel = new System.Windows.Forms.Label();
            this.manualTestPointsCollectedLabel = new System.Windows.Forms.Label();
            this.setMaxRpmPanel = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.setMaxRPMtextBox = new System.Windows.Forms.TextBox();
            this.startSetMaxRpmButton = new System.Windows.Forms.Button();
            this.useValueCancelButton = new System.Windows.Forms.Button();
            this.setMaxRpmInfoLabel = new System.Windows.Forms.Label();
            this.machineMessageLabel = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.gear1radioButton = new System.Windows.Forms.RadioButton();
            this.gear2radioButton = new System.Windows.Forms.RadioButton();
            this.gear3radioButton = new System.Windows.Forms.RadioButton();
            this.gear4radioButton = new System.Windows.Forms.RadioButton();
            this.leftRPMPanel = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.spindeMaxRPMtextBox = new System.Windows.Forms.TextBox();
            this.gear1leftPanel = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.gear1minRPMTextBox = new System.Windows.Forms.TextBox();
            this.gear1maxRPMTextBox = new System.Windows.Forms.TextBox();
            this.gear2leftPanel = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.gear2minRPMTextBox = new System.Windows.Forms.TextBox();
            this.gear2maxRPMTextBox = new System.Windows.Forms.TextBox();
            this.gear3leftPanel = new System.Windows.Forms.Panel();
            this.label11 = new System.Windows.Forms.Label();
            this.gear3minRPMTextBox = new System.Windows.Forms.TextBox();
            this.gear3maxRPMTextBox = new System.Windows.Forms.TextBox();
            this.gear4leftPanel = new System.Windows.Forms.Panel();
            this.label12 = new System.Windows.Forms.Label();
            this.gear4minRPMTextBox = new System.Windows.Forms.TextBox();
            this.gear4maxRPMTextBox = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.dwellAddressTextBox = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.dwellAmountNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.isDwellMillisecondsCheckBox = new System.Windows.Forms.CheckBox();
            this.saveMachineParButton = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.automaticTestMaxRpmTextBox = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.automaticTestStepsTextBox = new System.Windows.Forms.TextBox();
            this.prepareProgramButton = new System.Windows.Forms.Button();
            this.label18 = new System.Windows.Forms.Label();
            this.newtonRadioButton = new System.Windows.Forms.RadioButton();
            this.kiloRadioButton = new System.Windows.Forms.RadioButton();
            this.poundRadioButton = new System.Windows.Forms.RadioButton();
            this.alwaysOnTopCheckBox = new System.Windows.Forms.CheckBox();
            this.enableDataCollectionCheckBox = new System.Windows.Forms.CheckBox();
            this.label19 = new System.Windows.Forms.Label();
            this.excelFileNameTextBox = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.excelFilePathTextBox = new System.Windows.Forms.TextBox();
            this.browseExcelPathButton = new System.Windows.Forms.Button();
            this.writeLogFileCheckBox = new System.Windows.Forms.CheckBox();
            this.label21 = new System.Windows.Forms.Label();
            this.logFileNameTextBox = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.logFilePathTextBox = new System.Windows.Forms.TextBox();
            this.browseLogFilePathButton = new System.Windows.Forms.Button();
            this.saveSettingsButton = new System.Windows.Forms.Button();
            this.label23 = new System.Windows.Forms.Label();
            this.comPortComboBox = new System.Windows.Forms.ComboBox();
            this.reloadCOMbutton = new System.Windows.Forms.Button();
            this.label24 = new System.Windows.Forms.Label();
            this.sendTextBox = new System.Windows.Forms.TextBox();
            this.sendButton = new System.Windows.Forms.Button();
            this.label25 = new System.Windows.Forms.Label();
            this.replyTextBox = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.rawDataInTextbox = new System.Windows.Forms.TextBox();
            this.zeroSetButton = new System.Windows.Forms.Button();
            this.readSensorButton = new System.Windows.Forms.Button();
            this.label27 = new System.Windows.Forms.Label();
            this.infoTextBox1 = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.infoTextBox2 = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.infoTextBox3 = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.infoTextBox4 = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.infoTextBox5 = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.infoTextBox6 = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.infoTextBox7 = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.infoTextBox8 = new System.Windows.Forms.TextBox();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.linkLabel3 = new System.Windows.Forms.LinkLabel();
            this.linkLabel4 = new System.Windows.Forms.LinkLabel();
            this.linkLabel5 = new System.Windows.Forms.LinkLabel();
            this.linkLabel6 = new System.Windows.Forms.LinkLabel();
            this.linkLabel7 = new System.Windows.Forms.LinkLabel();
            this.linkLabel8 = new System.Windows.Forms.LinkLabel();
            this.serialPort = new System.IO.Ports.SerialPort(this.components);
            this.updateRealtimeValuesTimer = new System.Windows.Forms.Timer(this.components);
            this.infoToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveProgramDialog = new System.Windows.Forms.SaveFileDialog();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.mainTabControl.SuspendLayout();
            this.homeTabPage.SuspendLayout();
            this.machineTabPage.SuspendLayout();
            this.settingsTabPage.SuspendLayout();
            this.chartPanel.SuspendLayout();
            this.dualChartPanel.SuspendLayout();
            this.manualTestPanel.SuspendLayout();
            this.SlideoutPanel.SuspendLayout();
            this.manualTestControlsPanel.SuspendLayout();
            this.setMaxRpmPanel.SuspendLayout();
            this.leftRPMPanel.SuspendLayout();
            this.gear1leftPanel.SuspendLayout();
            this.gear2leftPanel.SuspendLayout();
            this.gear3leftPanel.SuspendLayout();
            this.gear4leftPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bluetoothPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.forceRpmChartControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.forceTimeChartControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpmTimeChartControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dwellAmountNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // mainTabControl
            // 
            this.mainTabControl.Controls.Add(this.homeTabPage);
            this.mainTabControl.Controls.Add(this.machineTabPage);
            this.mainTabControl.Controls.Add(this.settingsTabPage);
            this.mainTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTabControl.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.mainTabControl.ItemSize = new System.Drawing.Size(120, 30);
            this.mainTabControl.Location = new System.Drawing.Point(0, 0);
            this.mainTabControl.SelectedIndex = 0;
            this.mainTabControl.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.mainTabControl.Name = "mainTabControl";
            this.mainTabControl.TabIndex = 0;
            this.mainTabControl.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MainTabControl_DrawItem);
            this.mainTabControl.SelectedIndexChanged += new System.EventHandler(this.MainTabControl_SelectedIndexChanged);
            this.mainTabControl.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.MainTabControl_Selecting);
            this.mainTabControl.Deselecting += new System.Windows.Forms.TabControlCancelEventHandler(this.MainTabControl_Deselecting);
            // 
            // homeTabPage
            // 
            this.homeTabPage.Controls.Add(this.SlideoutPanel);
            this.homeTabPage.Controls.Add(this.manualTestPanel);
            this.homeTabPage.Controls.Add(this.dualChartPanel);
            this.homeTabPage.Controls.Add(this.chartPanel);
            this.homeTabPage.Controls.Add(this.messageListBox);
            this.homeTabPage.Controls.Add(this.setMaxRpmButton);
            this.homeTabPage.Controls.Add(this.startTestButton);
            this.homeTabPage.Controls.Add(this.bluetoothPictureBox);
            this.homeTabPage.Controls.Add(this.linkOnOffCheckBox);
            this.homeTabPage.Controls.Add(this.label3);
            this.homeTabPage.Controls.Add(this.realtimeRPMtextBox);
            this.homeTabPage.Controls.Add(this.label2);
            this.homeTabPage.Controls.Add(this.unitLabel);
            this.homeTabPage.Controls.Add(this.realtimeGripForceTextBox);
            this.homeTabPage.Controls.Add(this.label1);
            this.homeTabPage.Location = new System.Drawing.Point(4, 34);
            this.homeTabPage.Name = "homeTabPage";
            this.homeTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.homeTabPage.Size = new System.Drawing.Size(976, 623);
            this.homeTabPage.TabIndex = 0;
            this.homeTabPage.Text = "Home";
            this.homeTabPage.UseVisualStyleBackColor = true;
            // 
            // machineTabPage
            // 
            this.machineTabPage.Controls.Add(this.prepareProgramButton);
            this.machineTabPage.Controls.Add(this.automaticTestStepsTextBox);
            this.machineTabPage.Controls.Add(this.label17);
            this.machineTabPage.Controls.Add(this.automaticTestMaxRpmTextBox);
            this.machineTabPage.Controls.Add(this.label16);
            this.machineTabPage.Controls.Add(this.label15);
            this.machineTabPage.Controls.Add(this.saveMachineParButton);
            this.machineTabPage.Controls.Add(this.isDwellMillisecondsCheckBox);
            this.machineTabPage.Controls.Add(this.dwellAmountNumericUpDown);
            this.machineTabPage.Controls.Add(this.label14);
            this.machineTabPage.Controls.Add(this.dwellAddressTextBox);
            this.machineTabPage.Controls.Add(this.label13);
            this.machineTabPage.Controls.Add(this.gear4leftPanel);
            this.machineTabPage.Controls.Add(this.gear3leftPanel);
            this.machineTabPage.Controls.Add(this.gear2leftPanel);
            this.machineTabPage.Controls.Add(this.gear1leftPanel);
            this.machineTabPage.Controls.Add(this.leftRPMPanel);
            this.machineTabPage.Controls.Add(this.gear4radioButton);
            this.machineTabPage.Controls.Add(this.gear3radioButton);
            this.machineTabPage.Controls.Add(this.gear2radioButton);
            this.machineTabPage.Controls.Add(this.gear1radioButton);
            this.machineTabPage.Controls.Add(this.label7);
            this.machineTabPage.Controls.Add(this.machineMessageLabel);
            this.machineTabPage.Location = new System.Drawing.Point(4, 34);
            this.machineTabPage.Name = "machineTabPage";
            this.machineTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.machineTabPage.Size = new System.Drawing.Size(976, 623);
            this.machineTabPage.TabIndex = 1;
            this.machineTabPage.Text = "Machine";
            this.machineTabPage.UseVisualStyleBackColor = true;
            // 
            // settingsTabPage
            // 
            this.settingsTabPage.Controls.Add(this.linkLabel8);
            this.settingsTabPage.Controls.Add(this.linkLabel7);
            this.settingsTabPage.Controls.Add(this.linkLabel6);
            this.settingsTabPage.Controls.Add(this.linkLabel5);
            this.settingsTabPage.Controls.Add(this.linkLabel4);
            this.settingsTabPage.Controls.Add(this.linkLabel3);
            this.settingsTabPage.Controls.Add(this.linkLabel2);
            this.settingsTabPage.Controls.Add(this.linkLabel1);
            this.settingsTabPage.Controls.Add(this.infoTextBox8);
            this.settingsTabPage.Controls.Add(this.label34);
            this.settingsTabPage.Controls.Add(this.infoTextBox7);
            this.settingsTabPage.Controls.Add(this.label33);
            this.settingsTabPage.Controls.Add(this.infoTextBox6);
            this.settingsTabPage.Controls.Add(this.label32);
            this.settingsTabPage.Controls.Add(this.infoTextBox5);
            this.settingsTabPage.Controls.Add(this.label31);
            this.settingsTabPage.Controls.Add(this.infoTextBox4);
            this.settingsTabPage.Controls.Add(this.label30);
            this.settingsTabPage.Controls.Add(this.infoTextBox3);
            this.settingsTabPage.Controls.Add(this.label29);
            this.settingsTabPage.Controls.Add(this.infoTextBox2);
            this.settingsTabPage.Controls.Add(this.label28);
            this.settingsTabPage.Controls.Add(this.infoTextBox1);
            this.settingsTabPage.Controls.Add(this.label27);
            this.settingsTabPage.Controls.Add(this.readSensorButton);
            this.settingsTabPage.Controls.Add(this.zeroSetButton);
            this.settingsTabPage.Controls.Add(this.rawDataInTextbox);
            this.settingsTabPage.Controls.Add(this.label26);
            this.settingsTabPage.Controls.Add(this.replyTextBox);
            this.settingsTabPage.Controls.Add(this.label25);
            this.settingsTabPage.Controls.Add(this.sendButton);
            this.settingsTabPage.Controls.Add(this.sendTextBox);
            this.settingsTabPage.Controls.Add(this.label24);
            this.settingsTabPage.Controls.Add(this.reloadCOMbutton);
            this.settingsTabPage.Controls.Add(this.comPortComboBox);
            this.settingsTabPage.Controls.Add(this.label23);
            this.settingsTabPage.Controls.Add(this.saveSettingsButton);
            this.settingsTabPage.Controls.Add(this.browseLogFilePathButton);
            this.settingsTabPage.Controls.Add(this.logFilePathTextBox);
            this.settingsTabPage.Controls.Add(this.label22);
            this.settingsTabPage.Controls.Add(this.logFileNameTextBox);
            this.settingsTabPage.Controls.Add(this.label21);
            this.settingsTabPage.Controls.Add(this.writeLogFileCheckBox);
            this.settingsTabPage.Controls.Add(this.browseExcelPathButton);
            this.settingsTabPage.Controls.Add(this.excelFilePathTextBox);
            this.settingsTabPage.Controls.Add(this.label20);
            this.settingsTabPage.Controls.Add(this.excelFileNameTextBox);
            this.settingsTabPage.Controls.Add(this.label19);
            this.settingsTabPage.Controls.Add(this.enableDataCollectionCheckBox);
            this.settingsTabPage.Controls.Add(this.alwaysOnTopCheckBox);
            this.settingsTabPage.Controls.Add(this.poundRadioButton);
            this.settingsTabPage.Controls.Add(this.kiloRadioButton);
            this.settingsTabPage.Controls.Add(this.newtonRadioButton);
            this.settingsTabPage.Controls.Add(this.label18);
            this.settingsTabPage.Location = new System.Drawing.Point(4, 34);
            this.settingsTabPage.Name = "settingsTabPage";
            this.settingsTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.settingsTabPage.Size = new System.Drawing.Size(976, 623);
            this.settingsTabPage.TabIndex = 2;
            this.settingsTabPage.Text = "Settings";
            this.settingsTabPage.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 8);
            this.label1.Text = "Grip force";
            this.label1.Name = "label1";
            this.label1.TabIndex = 1;
            // 
            // realtimeGripForceTextBox
            // 
            this.realtimeGripForceTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.realtimeGripForceTextBox.Location = new System.Drawing.Point(8, 28);
            this.realtimeGripForceTextBox.ReadOnly = true;
            this.realtimeGripForceTextBox.Size = new System.Drawing.Size(170, 38);
            this.realtimeGripForceTextBox.Text = "****";
            this.realtimeGripForceTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.realtimeGripForceTextBox.Name = "realtimeGripForceTextBox";
            this.realtimeGripForceTextBox.TabIndex = 2;
            // 
            // unitLabel
            // 
            this.unitLabel.AutoSize = true;
            this.unitLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.unitLabel.Location = new System.Drawing.Point(184, 36);
            this.unitLabel.Text = "N";
            this.unitLabel.Name = "unitLabel";
            this.unitLabel.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 74);
            this.label2.Text = "Spindle speed";
            this.label2.Name = "label2";
            this.label2.TabIndex = 4;
            // 
            // realtimeRPMtextBox
            // 
            this.realtimeRPMtextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.realtimeRPMtextBox.Location = new System.Drawing.Point(8, 94);
            this.realtimeRPMtextBox.ReadOnly = true;
            this.realtimeRPMtextBox.Size = new System.Drawing.Size(170, 38);
            this.realtimeRPMtextBox.Text = "****";
            this.realtimeRPMtextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.realtimeRPMtextBox.Name = "realtimeRPMtextBox";
            this.realtimeRPMtextBox.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(184, 102);
            this.label3.Text = "RPM";
            this.label3.Name = "label3";
            this.label3.TabIndex = 6;
            // 
            // linkOnOffCheckBox
            // 
            this.linkOnOffCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.linkOnOffCheckBox.AutoCheck = false;
            this.linkOnOffCheckBox.BackColor = System.Drawing.Color.Red;
            this.linkOnOffCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkOnOffCheckBox.ForeColor = System.Drawing.Color.White;
            this.linkOnOffCheckBox.Location = new System.Drawing.Point(8, 146);
            this.linkOnOffCheckBox.Size = new System.Drawing.Size(170, 40);
            this.linkOnOffCheckBox.Text = "Disconnected";
            this.linkOnOffCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.linkOnOffCheckBox.UseVisualStyleBackColor = false;
            this.linkOnOffCheckBox.Name = "linkOnOffCheckBox";
            this.linkOnOffCheckBox.TabIndex = 7;
            this.linkOnOffCheckBox.Click += new System.EventHandler(this.LinkOnOffCheckBox_Click);
            // 
            // bluetoothPictureBox
            // 
            this.bluetoothPictureBox.Image = global::ElmeRel.Properties.Resources.Bluetooth_logo;
            this.bluetoothPictureBox.Location = new System.Drawing.Point(186, 146);
            this.bluetoothPictureBox.Size = new System.Drawing.Size(40, 40);
            this.bluetoothPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.bluetoothPictureBox.TabStop = false;
            this.bluetoothPictureBox.Name = "bluetoothPictureBox";
            this.bluetoothPictureBox.TabIndex = 8;
            // 
            // startTestButton
            // 
            this.startTestButton.Enabled = false;
            this.startTestButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.startTestButton.Location = new System.Drawing.Point(8, 198);
            this.startTestButton.Size = new System.Drawing.Size(218, 45);
            this.startTestButton.Text = "Start test";
            this.startTestButton.UseVisualStyleBackColor = true;
            this.startTestButton.Name = "startTestButton";
            this.startTestButton.TabIndex = 9;
            this.startTestButton.Click += new System.EventHandler(this.StartTestButton_Click);
            // 
            // setMaxRpmButton
            // 
            this.setMaxRpmButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.setMaxRpmButton.Location = new System.Drawing.Point(8, 250);
            this.setMaxRpmButton.Size = new System.Drawing.Size(218, 35);
            this.setMaxRpmButton.Text = "Set Max RPM";
            this.setMaxRpmButton.UseVisualStyleBackColor = true;
            this.setMaxRpmButton.Name = "setMaxRpmButton";
            this.setMaxRpmButton.TabIndex = 10;
            this.setMaxRpmButton.Click += new System.EventHandler(this.SetMaxRpmButton_Click);
            // 
            // messageListBox
            // 
            this.messageListBox.FormattingEnabled = true;
            this.messageListBox.HorizontalScrollbar = true;
            this.messageListBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.messageListBox.Location = new System.Drawing.Point(8, 296);
            this.messageListBox.Size = new System.Drawing.Size(254, 316);
            this.messageListBox.Name = "messageListBox";
            this.messageListBox.TabIndex = 11;
            // 
            // chartPanel
            // 
            this.chartPanel.Controls.Add(this.panDownButton);
            this.chartPanel.Controls.Add(this.panUpButton);
            this.chartPanel.Controls.Add(this.panRightButton);
            this.chartPanel.Controls.Add(this.panLeftButton);
            this.chartPanel.Controls.Add(this.zoomAllButton);
            this.chartPanel.Controls.Add(this.zoomOutButton);
            this.chartPanel.Controls.Add(this.zoomInButton);
            this.chartPanel.Controls.Add(this.forceRpmChartControl);
            this.chartPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.chartPanel.Location = new System.Drawing.Point(270, 6);
            this.chartPanel.Size = new System.Drawing.Size(698, 470);
            this.chartPanel.Name = "chartPanel";
            this.chartPanel.TabIndex = 12;
            this.chartPanel.VisibleChanged += new System.EventHandler(this.ChartPanel_VisibleChanged);
            // 
            // forceRpmChartControl
            // 
            this.forceRpmChartControl.Annotations.Add(this.forceRpmCallout);
            chartArea1.AxisX.Title = "RPM";
            chartArea1.AxisY.Title = "Force (N)";
            chartArea1.Name = "ChartArea1";
            this.forceRpmChartControl.ChartAreas.Add(chartArea1);
            this.forceRpmChartControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.forceRpmChartControl.Location = new System.Drawing.Point(0, 0);
            this.forceRpmChartControl.Size = new System.Drawing.Size(698, 430);
            this.forceRpmChartControl.Name = "forceRpmChartControl";
            this.forceRpmChartControl.Series.Add(this.dataPointSerie);
            this.forceRpmChartControl.TabIndex = 13;
            this.forceRpmChartControl.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ForceRpmChartControl_MouseClick);
            this.forceRpmChartControl.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.ForceRpmChartControl_MouseWheel);
            this.forceRpmChartControl.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ForceRpmChartControl_KeyUp);
            // 
            // zoomInButton
            // 
            this.zoomInButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.zoomInButton.Location = new System.Drawing.Point(4, 436);
            this.zoomInButton.Size = new System.Drawing.Size(93, 30);
            this.zoomInButton.Tag = "zoomIn";
            this.zoomInButton.Text = "Zoom In";
            this.zoomInButton.UseVisualStyleBackColor = true;
            this.zoomInButton.Name = "zoomInButton";
            this.zoomInButton.TabIndex = 14;
            this.zoomInButton.Click += new System.EventHandler(this.ChartViewControls_Click);
            // 
            // zoomOutButton
            // 
            this.zoomOutButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.zoomOutButton.Location = new System.Drawing.Point(103, 436);
            this.zoomOutButton.Size = new System.Drawing.Size(93, 30);
            this.zoomOutButton.Tag = "zoomOut";
            this.zoomOutButton.Text = "Zoom Out";
            this.zoomOutButton.UseVisualStyleBackColor = true;
            this.zoomOutButton.Name = "zoomOutButton";
            this.zoomOutButton.TabIndex = 15;
            this.zoomOutButton.Click += new System.EventHandler(this.ChartViewControls_Click);
            // 
            // zoomAllButton
            // 
            this.zoomAllButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.zoomAllButton.Location = new System.Drawing.Point(202, 436);
            this.zoomAllButton.Size = new System.Drawing.Size(93, 30);
            this.zoomAllButton.Tag = "zoomAll";
            this.zoomAllButton.Text = "Fit All";
            this.zoomAllButton.UseVisualStyleBackColor = true;
            this.zoomAllButton.Name = "zoomAllButton";
            this.zoomAllButton.TabIndex = 16;
            this.zoomAllButton.Click += new System.EventHandler(this.ChartViewControls_Click);
            // 
            // panLeftButton
            // 
            this.panLeftButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panLeftButton.Location = new System.Drawing.Point(301, 436);
            this.panLeftButton.Size = new System.Drawing.Size(93, 30);
            this.panLeftButton.Tag = "panLeft";
            this.panLeftButton.Text = "Left";
            this.panLeftButton.UseVisualStyleBackColor = true;
            this.panLeftButton.Name = "panLeftButton";
            this.panLeftButton.TabIndex = 17;
            this.panLeftButton.Click += new System.EventHandler(this.ChartViewControls_Click);
            // 
            // panRightButton
            // 
            this.panRightButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panRightButton.Location = new System.Drawing.Point(400, 436);
            this.panRightButton.Size = new System.Drawing.Size(93, 30);
            this.panRightButton.Tag = "panRight";
            this.panRightButton.Text = "Right";
            this.panRightButton.UseVisualStyleBackColor = true;
            this.panRightButton.Name = "panRightButton";
            this.panRightButton.TabIndex = 18;
            this.panRightButton.Click += new System.EventHandler(this.ChartViewControls_Click);
            // 
            // panUpButton
            // 
            this.panUpButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panUpButton.Location = new System.Drawing.Point(499, 436);
            this.panUpButton.Size = new System.Drawing.Size(93, 30);
            this.panUpButton.Tag = "panUp";
            this.panUpButton.Text = "Up";
            this.panUpButton.UseVisualStyleBackColor = true;
            this.panUpButton.Name = "panUpButton";
            this.panUpButton.TabIndex = 19;
            this.panUpButton.Click += new System.EventHandler(this.ChartViewControls_Click);
            // 
            // panDownButton
            // 
            this.panDownButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panDownButton.Location = new System.Drawing.Point(598, 436);
            this.panDownButton.Size = new System.Drawing.Size(93, 30);
            this.panDownButton.Tag = "panDown";
            this.panDownButton.Text = "Down";
            this.panDownButton.UseVisualStyleBackColor = true;
            this.panDownButton.Name = "panDownButton";
            this.panDownButton.TabIndex = 20;
            this.panDownButton.Click += new System.EventHandler(this.ChartViewControls_Click);
            // 
            // dualChartPanel
            // 
            this.dualChartPanel.Controls.Add(this.rpmTimeChartControl);
            this.dualChartPanel.Controls.Add(this.forceTimeChartControl);
            this.dualChartPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dualChartPanel.Location = new System.Drawing.Point(270, 6);
            this.dualChartPanel.Size = new System.Drawing.Size(698, 470);
            this.dualChartPanel.Visible = false;
            this.dualChartPanel.Name = "dualChartPanel";
            this.dualChartPanel.TabIndex = 21;
            // 
            // forceTimeChartControl
            // 
            this.forceTimeChartControl.Annotations.Add(this.forceTimeCallout);
            chartArea2.AxisX.Title = "Time (s)";
            chartArea2.AxisY.Title = "Force (N)";
            chartArea2.Name = "ChartArea1";
            this.forceTimeChartControl.ChartAreas.Add(chartArea2);
            this.forceTimeChartControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.forceTimeChartControl.Location = new System.Drawing.Point(0, 0);
            this.forceTimeChartControl.Size = new System.Drawing.Size(698, 233);
            this.forceTimeChartControl.Name = "forceTimeChartControl";
            this.forceTimeChartControl.Series.Add(this.forceTimeSerie);
            this.forceTimeChartControl.TabIndex = 22;
            this.forceTimeChartControl.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ForceTimeChartControl_MouseClick);
            // 
            // rpmTimeChartControl
            // 
            this.rpmTimeChartControl.Annotations.Add(this.rpmTimeCallout);
            chartArea3.AxisX.Title = "Time (s)";
            chartArea3.AxisY.Title = "RPM";
            chartArea3.Name = "ChartArea1";
            this.rpmTimeChartControl.ChartAreas.Add(chartArea3);
            this.rpmTimeChartControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.rpmTimeChartControl.Location = new System.Drawing.Point(0, 237);
            this.rpmTimeChartControl.Size = new System.Drawing.Size(698, 233);
            this.rpmTimeChartControl.Name = "rpmTimeChartControl";
            this.rpmTimeChartControl.Series.Add(this.rpmTimeSerie);
            this.rpmTimeChartControl.TabIndex = 23;
            this.rpmTimeChartControl.MouseClick += new System.Windows.Forms.MouseEventHandler(this.RpmTimeChartControl_MouseClick);
            // 
            // manualTestPanel
            // 
            this.manualTestPanel.Controls.Add(this.manualTestMessagesLabel);
            this.manualTestPanel.Controls.Add(this.samplingIntervaltextBox);
            this.manualTestPanel.Controls.Add(this.label5);
            this.manualTestPanel.Controls.Add(this.autoStopSamplingCheckBox);
            this.manualTestPanel.Controls.Add(this.autoStartSamplingCheckBox);
            this.manualTestPanel.Controls.Add(this.label4);
            this.manualTestPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.manualTestPanel.Location = new System.Drawing.Point(270, 6);
            this.manualTestPanel.Size = new System.Drawing.Size(698, 470);
            this.manualTestPanel.Visible = false;
            this.manualTestPanel.Name = "manualTestPanel";
            this.manualTestPanel.TabIndex = 24;
            this.manualTestPanel.VisibleChanged += new System.EventHandler(this.ManualTestPanel_VisibleChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(20, 20);
            this.label4.Text = "Manual test";
            this.label4.Name = "label4";
            this.label4.TabIndex = 25;
            // 
            // autoStartSamplingCheckBox
            // 
            this.autoStartSamplingCheckBox.AutoSize = true;
            this.autoStartSamplingCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.autoStartSamplingCheckBox.Location = new System.Drawing.Point(24, 64);
            this.autoStartSamplingCheckBox.Text = "Start sampling automatically when the spindle turns";
            this.autoStartSamplingCheckBox.Name = "autoStartSamplingCheckBox";
            this.autoStartSamplingCheckBox.TabIndex = 26;
            this.autoStartSamplingCheckBox.CheckedChanged += new System.EventHandler(this.AutoStartStopSamplingCheckBox_CheckedChanged);
            // 
            // autoStopSamplingCheckBox
            // 
            this.autoStopSamplingCheckBox.AutoSize = true;
            this.autoStopSamplingCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.autoStopSamplingCheckBox.Location = new System.Drawing.Point(24, 94);
            this.autoStopSamplingCheckBox.Text = "Stop sampling automatically when the spindle stops";
            this.autoStopSamplingCheckBox.Name = "autoStopSamplingCheckBox";
            this.autoStopSamplingCheckBox.TabIndex = 27;
            this.autoStopSamplingCheckBox.CheckedChanged += new System.EventHandler(this.AutoStartStopSamplingCheckBox_CheckedChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(24, 132);
            this.label5.Text = "Sampling interval (s)";
            this.label5.Name = "label5";
            this.label5.TabIndex = 28;
            // 
            // samplingIntervaltextBox
            // 
            this.samplingIntervaltextBox.Location = new System.Drawing.Point(200, 130);
            this.samplingIntervaltextBox.Size = new System.Drawing.Size(60, 20);
            this.samplingIntervaltextBox.Name = "samplingIntervaltextBox";
            this.samplingIntervaltextBox.TabIndex = 29;
            this.samplingIntervaltextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SamplingIntervaltextBox_KeyPress);
            // 
            // manualTestMessagesLabel
            // 
            this.manualTestMessagesLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.manualTestMessagesLabel.Location = new System.Drawing.Point(24, 176);
            this.manualTestMessagesLabel.Size = new System.Drawing.Size(650, 260);
            this.manualTestMessagesLabel.Name = "manualTestMessagesLabel";
            this.manualTestMessagesLabel.TabIndex = 30;
            // 
            // SlideoutPanel
            // 
            this.SlideoutPanel.Controls.Add(this.setMaxRpmPanel);
            this.SlideoutPanel.Controls.Add(this.manualTestControlsPanel);
            this.SlideoutPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SlideoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.SlideoutPanel.Location = new System.Drawing.Point(270, 482);
            this.SlideoutPanel.Size = new System.Drawing.Size(698, 130);
            this.SlideoutPanel.Visible = false;
            this.SlideoutPanel.Name = "SlideoutPanel";
            this.SlideoutPanel.TabIndex = 31;
            // 
            // manualTestControlsPanel
            // 
            this.manualTestControlsPanel.Controls.Add(this.manualTestPointsCollectedLabel);
            this.manualTestControlsPanel.Controls.Add(this.manualTestRecordingLabel);
            this.manualTestControlsPanel.Controls.Add(this.pointsProgressBar);
            this.manualTestControlsPanel.Controls.Add(this.manualTestBackCancelButton);
            this.manualTestControlsPanel.Controls.Add(this.manualTestStopButton);
            this.manualTestControlsPanel.Controls.Add(this.manualTestStartReadyButton);
            this.manualTestControlsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.manualTestControlsPanel.Location = new System.Drawing.Point(0, 0);
            this.manualTestControlsPanel.Size = new System.Drawing.Size(696, 128);
            this.manualTestControlsPanel.Name = "manualTestControlsPanel";
            this.manualTestControlsPanel.TabIndex = 32;
            // 
            // manualTestStartReadyButton
            // 
            this.manualTestStartReadyButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.manualTestStartReadyButton.Location = new System.Drawing.Point(10, 10);
            this.manualTestStartReadyButton.Size = new System.Drawing.Size(160, 40);
            this.manualTestStartReadyButton.Text = "Start Sampling";
            this.manualTestStartReadyButton.UseVisualStyleBackColor = true;
            this.manualTestStartReadyButton.Name = "manualTestStartReadyButton";
            this.manualTestStartReadyButton.TabIndex = 33;
            this.manualTestStartReadyButton.Click += new System.EventHandler(this.ManualTestStartReadyButton_Click);
            // 
            // manualTestStopButton
            // 
            this.manualTestStopButton.Enabled = false;
            this.manualTestStopButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.manualTestStopButton.Location = new System.Drawing.Point(180, 10);
            this.manualTestStopButton.Size = new System.Drawing.Size(160, 40);
            this.manualTestStopButton.Text = "Stop Sampling";
            this.manualTestStopButton.UseVisualStyleBackColor = true;
            this.manualTestStopButton.Name = "manualTestStopButton";
            this.manualTestStopButton.TabIndex = 34;
            this.manualTestStopButton.Click += new System.EventHandler(this.ManualTestStopButton_Click);
            // 
            // manualTestBackCancelButton
            // 
            this.manualTestBackCancelButton.Enabled = false;
            this.manualTestBackCancelButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.manualTestBackCancelButton.Image = global::ElmeRel.Properties.Resources.Media_Back;
            this.manualTestBackCancelButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.manualTestBackCancelButton.Location = new System.Drawing.Point(350, 10);
            this.manualTestBackCancelButton.Size = new System.Drawing.Size(160, 40);
            this.manualTestBackCancelButton.Text = "Back";
            this.manualTestBackCancelButton.UseVisualStyleBackColor = true;
            this.manualTestBackCancelButton.Name = "manualTestBackCancelButton";
            this.manualTestBackCancelButton.TabIndex = 35;
            this.manualTestBackCancelButton.Click += new System.EventHandler(this.ManualTestBackCancelButton_Click);
            // 
            // pointsProgressBar
            // 
            this.pointsProgressBar.Location = new System.Drawing.Point(520, 18);
            this.pointsProgressBar.Size = new System.Drawing.Size(166, 24);
            this.pointsProgressBar.Name = "pointsProgressBar";
            this.pointsProgressBar.TabIndex = 36;
            // 
            // manualTestRecordingLabel
            // 
            this.manualTestRecordingLabel.AutoSize = true;
            this.manualTestRecordingLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.manualTestRecordingLabel.Location = new System.Drawing.Point(10, 62);
            this.manualTestRecordingLabel.Name = "manualTestRecordingLabel";
            this.manualTestRecordingLabel.TabIndex = 37;
            // 
            // manualTestPointsCollectedLabel
            // 
            this.manualTestPointsCollectedLabel.AutoSize = true;
            this.manualTestPointsCollectedLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.manualTestPointsCollectedLabel.Location = new System.Drawing.Point(10, 88);
            this.manualTestPointsCollectedLabel.Name = "manualTestPointsCollectedLabel";
            this.manualTestPointsCollectedLabel.TabIndex = 38;
            // 
            // setMaxRpmPanel
            // 
            this.setMaxRpmPanel.Controls.Add(this.setMaxRpmInfoLabel);
            this.setMaxRpmPanel.Controls.Add(this.useValueCancelButton);
            this.setMaxRpmPanel.Controls.Add(this.startSetMaxRpmButton);
            this.setMaxRpmPanel.Controls.Add(this.setMaxRPMtextBox);
            this.setMaxRpmPanel.Controls.Add(this.label6);
            this.setMaxRpmPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.setMaxRpmPanel.Location = new System.Drawing.Point(0, 0);
            this.setMaxRpmPanel.Size = new System.Drawing.Size(696, 128);
            this.setMaxRpmPanel.Visible = false;
            this.setMaxRpmPanel.Name = "setMaxRpmPanel";
            this.setMaxRpmPanel.TabIndex = 39;
            this.setMaxRpmPanel.VisibleChanged += new System.EventHandler(this.SetMaxRpmPanel_VisibleChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(10, 14);
            this.label6.Text = "Maximum RPM";
            this.label6.Name = "label6";
            this.label6.TabIndex = 40;
            // 
            // setMaxRPMtextBox
            // 
            this.setMaxRPMtextBox.Location = new System.Drawing.Point(120, 12);
            this.setMaxRPMtextBox.Size = new System.Drawing.Size(90, 20);
            this.setMaxRPMtextBox.Name = "setMaxRPMtextBox";
            this.setMaxRPMtextBox.TabIndex = 41;
            this.setMaxRPMtextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SetMaxRPMtextBox_KeyPress);
            // 
            // startSetMaxRpmButton
            // 
            this.startSetMaxRpmButton.Location = new System.Drawing.Point(224, 8);
            this.startSetMaxRpmButton.Size = new System.Drawing.Size(240, 30);
            this.startSetMaxRpmButton.Text = "Set G50 in a program...";
            this.startSetMaxRpmButton.UseVisualStyleBackColor = true;
            this.startSetMaxRpmButton.Name = "startSetMaxRpmButton";
            this.startSetMaxRpmButton.TabIndex = 42;
            this.startSetMaxRpmButton.Click += new System.EventHandler(this.StartSetMaxRpmButton_Click);
            // 
            // useValueCancelButton
            // 
            this.useValueCancelButton.Image = global::ElmeRel.Properties.Resources.Close;
            this.useValueCancelButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.useValueCancelButton.Location = new System.Drawing.Point(474, 8);
            this.useValueCancelButton.Size = new System.Drawing.Size(110, 30);
            this.useValueCancelButton.Text = "Close";
            this.useValueCancelButton.UseVisualStyleBackColor = true;
            this.useValueCancelButton.Name = "useValueCancelButton";
            this.useValueCancelButton.TabIndex = 43;
            this.useValueCancelButton.Click += new System.EventHandler(this.UseValueCancelButton_Click);
            // 
            // setMaxRpmInfoLabel
            // 
            this.setMaxRpmInfoLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.setMaxRpmInfoLabel.Location = new System.Drawing.Point(10, 48);
            this.setMaxRpmInfoLabel.Size = new System.Drawing.Size(676, 70);
            this.setMaxRpmInfoLabel.Name = "setMaxRpmInfoLabel";
            this.setMaxRpmInfoLabel.TabIndex = 44;
            // 
            // machineMessageLabel
            // 
            this.machineMessageLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.machineMessageLabel.ForeColor = System.Drawing.Color.Blue;
            this.machineMessageLabel.Location = new System.Drawing.Point(10, 10);
            this.machineMessageLabel.Size = new System.Drawing.Size(940, 24);
            this.machineMessageLabel.Name = "machineMessageLabel";
            this.machineMessageLabel.TabIndex = 45;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 46);
            this.label7.Text = "Number of gears";
            this.label7.Name = "label7";
            this.label7.TabIndex = 46;
            // 
            // gear1radioButton
            // 
            this.gear1radioButton.AutoSize = true;
            this.gear1radioButton.Location = new System.Drawing.Point(10, 66);
            this.gear1radioButton.Tag = "1";
            this.gear1radioButton.Text = "1";
            this.gear1radioButton.Name = "gear1radioButton";
            this.gear1radioButton.TabIndex = 47;
            this.gear1radioButton.CheckedChanged += new System.EventHandler(this.GearsRadioButton_CheckedChanged);
            // 
            // gear2radioButton
            // 
            this.gear2radioButton.AutoSize = true;
            this.gear2radioButton.Location = new System.Drawing.Point(60, 66);
            this.gear2radioButton.Tag = "2";
            this.gear2radioButton.Text = "2";
            this.gear2radioButton.Name = "gear2radioButton";
            this.gear2radioButton.TabIndex = 48;
            this.gear2radioButton.CheckedChanged += new System.EventHandler(this.GearsRadioButton_CheckedChanged);
            // 
            // gear3radioButton
            // 
            this.gear3radioButton.AutoSize = true;
            this.gear3radioButton.Location = new System.Drawing.Point(110, 66);
            this.gear3radioButton.Tag = "3";
            this.gear3radioButton.Text = "3";
            this.gear3radioButton.Name = "gear3radioButton";
            this.gear3radioButton.TabIndex = 49;
            this.gear3radioButton.CheckedChanged += new System.EventHandler(this.GearsRadioButton_CheckedChanged);
            // 
            // gear4radioButton
            // 
            this.gear4radioButton.AutoSize = true;
            this.gear4radioButton.Location = new System.Drawing.Point(160, 66);
            this.gear4radioButton.Tag = "4";
            this.gear4radioButton.Text = "4";
            this.gear4radioButton.Name = "gear4radioButton";
            this.gear4radioButton.TabIndex = 50;
            this.gear4radioButton.CheckedChanged += new System.EventHandler(this.GearsRadioButton_CheckedChanged);
            // 
            // leftRPMPanel
            // 
            this.leftRPMPanel.Controls.Add(this.spindeMaxRPMtextBox);
            this.leftRPMPanel.Controls.Add(this.label8);
            this.leftRPMPanel.Location = new System.Drawing.Point(10, 96);
            this.leftRPMPanel.Size = new System.Drawing.Size(440, 34);
            this.leftRPMPanel.Name = "leftRPMPanel";
            this.leftRPMPanel.TabIndex = 51;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(4, 9);
            this.label8.Text = "Spindle max RPM";
            this.label8.Name = "label8";
            this.label8.TabIndex = 52;
            // 
            // spindeMaxRPMtextBox
            // 
            this.spindeMaxRPMtextBox.Location = new System.Drawing.Point(200, 6);
            this.spindeMaxRPMtextBox.Size = new System.Drawing.Size(80, 20);
            this.spindeMaxRPMtextBox.Name = "spindeMaxRPMtextBox";
            this.spindeMaxRPMtextBox.TabIndex = 53;
            this.spindeMaxRPMtextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SpindleMaxRPMtextBox_Keypress);
            // 
            // gear1leftPanel
            // 
            this.gear1leftPanel.Controls.Add(this.gear1maxRPMTextBox);
            this.gear1leftPanel.Controls.Add(this.gear1minRPMTextBox);
            this.gear1leftPanel.Controls.Add(this.label9);
            this.gear1leftPanel.Location = new System.Drawing.Point(10, 96);
            this.gear1leftPanel.Size = new System.Drawing.Size(440, 34);
            this.gear1leftPanel.Name = "gear1leftPanel";
            this.gear1leftPanel.TabIndex = 54;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(4, 9);
            this.label9.Text = "Gear 1 (M41) min / max RPM";
            this.label9.Name = "label9";
            this.label9.TabIndex = 55;
            // 
            // gear1minRPMTextBox
            // 
            this.gear1minRPMTextBox.Location = new System.Drawing.Point(200, 6);
            this.gear1minRPMTextBox.Size = new System.Drawing.Size(80, 20);
            this.gear1minRPMTextBox.Name = "gear1minRPMTextBox";
            this.gear1minRPMTextBox.TabIndex = 56;
            this.gear1minRPMTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.LeftGearRPMtextBox_KeyPress);
            // 
            // gear1maxRPMTextBox
            // 
            this.gear1maxRPMTextBox.Location = new System.Drawing.Point(290, 6);
            this.gear1maxRPMTextBox.Size = new System.Drawing.Size(80, 20);
            this.gear1maxRPMTextBox.Name = "gear1maxRPMTextBox";
            this.gear1maxRPMTextBox.TabIndex = 57;
            this.gear1maxRPMTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.LeftGearRPMtextBox_KeyPress);
            // 
            // gear2leftPanel
            // 
            this.gear2leftPanel.Controls.Add(this.gear2maxRPMTextBox);
            this.gear2leftPanel.Controls.Add(this.gear2minRPMTextBox);
            this.gear2leftPanel.Controls.Add(this.label10);
            this.gear2leftPanel.Location = new System.Drawing.Point(10, 132);
            this.gear2leftPanel.Size = new System.Drawing.Size(440, 34);
            this.gear2leftPanel.Name = "gear2leftPanel";
            this.gear2leftPanel.TabIndex = 58;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(4, 9);
            this.label10.Text = "Gear 2 (M42) min / max RPM";
            this.label10.Name = "label10";
            this.label10.TabIndex = 59;
            // 
            // gear2minRPMTextBox
            // 
            this.gear2minRPMTextBox.Location = new System.Drawing.Point(200, 6);
            this.gear2minRPMTextBox.Size = new System.Drawing.Size(80, 20);
            this.gear2minRPMTextBox.Name = "gear2minRPMTextBox";
            this.gear2minRPMTextBox.TabIndex = 60;
            this.gear2minRPMTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.LeftGearRPMtextBox_KeyPress);
            // 
            // gear2maxRPMTextBox
            // 
            this.gear2maxRPMTextBox.Location = new System.Drawing.Point(290, 6);
            this.gear2maxRPMTextBox.Size = new System.Drawing.Size(80, 20);
            this.gear2maxRPMTextBox.Name = "gear2maxRPMTextBox";
            this.gear2maxRPMTextBox.TabIndex = 61;
            this.gear2maxRPMTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.LeftGearRPMtextBox_KeyPress);
            // 
            // gear3leftPanel
            // 
            this.gear3leftPanel.Controls.Add(this.gear3maxRPMTextBox);
            this.gear3leftPanel.Controls.Add(this.gear3minRPMTextBox);
            this.gear3leftPanel.Controls.Add(this.label11);
            this.gear3leftPanel.Location = new System.Drawing.Point(10, 168);
            this.gear3leftPanel.Size = new System.Drawing.Size(440, 34);
            this.gear3leftPanel.Name = "gear3leftPanel";
            this.gear3leftPanel.TabIndex = 62;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(4, 9);
            this.label11.Text = "Gear 3 (M43) min / max RPM";
            this.label11.Name = "label11";
            this.label11.TabIndex = 63;
            // 
            // gear3minRPMTextBox
            // 
            this.gear3minRPMTextBox.Location = new System.Drawing.Point(200, 6);
            this.gear3minRPMTextBox.Size = new System.Drawing.Size(80, 20);
            this.gear3minRPMTextBox.Name = "gear3minRPMTextBox";
            this.gear3minRPMTextBox.TabIndex = 64;
            this.gear3minRPMTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.LeftGearRPMtextBox_KeyPress);
            // 
            // gear3maxRPMTextBox
            // 
            this.gear3maxRPMTextBox.Location = new System.Drawing.Point(290, 6);
            this.gear3maxRPMTextBox.Size = new System.Drawing.Size(80, 20);
            this.gear3maxRPMTextBox.Name = "gear3maxRPMTextBox";
            this.gear3maxRPMTextBox.TabIndex = 65;
            this.gear3maxRPMTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.LeftGearRPMtextBox_KeyPress);
            // 
            // gear4leftPanel
            // 
            this.gear4leftPanel.Controls.Add(this.gear4maxRPMTextBox);
            this.gear4leftPanel.Controls.Add(this.gear4minRPMTextBox);
            this.gear4leftPanel.Controls.Add(this.label12);
            this.gear4leftPanel.Location = new System.Drawing.Point(10, 204);
            this.gear4leftPanel.Size = new System.Drawing.Size(440, 34);
            this.gear4leftPanel.Name = "gear4leftPanel";
            this.gear4leftPanel.TabIndex = 66;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(4, 9);
            this.label12.Text = "Gear 4 (M44) min / max RPM";
            this.label12.Name = "label12";
            this.label12.TabIndex = 67;
            // 
            // gear4minRPMTextBox
            // 
            this.gear4minRPMTextBox.Location = new System.Drawing.Point(200, 6);
            this.gear4minRPMTextBox.Size = new System.Drawing.Size(80, 20);
            this.gear4minRPMTextBox.Name = "gear4minRPMTextBox";
            this.gear4minRPMTextBox.TabIndex = 68;
            this.gear4minRPMTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.LeftGearRPMtextBox_KeyPress);
            // 
            // gear4maxRPMTextBox
            // 
            this.gear4maxRPMTextBox.Location = new System.Drawing.Point(290, 6);
            this.gear4maxRPMTextBox.Size = new System.Drawing.Size(80, 20);
            this.gear4maxRPMTextBox.Name = "gear4maxRPMTextBox";
            this.gear4maxRPMTextBox.TabIndex = 69;
            this.gear4maxRPMTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.LeftGearRPMtextBox_KeyPress);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(14, 254);
            this.label13.Text = "Dwell address";
            this.label13.Name = "label13";
            this.label13.TabIndex = 70;
            // 
            // dwellAddressTextBox
            // 
            this.dwellAddressTextBox.Location = new System.Drawing.Point(210, 251);
            this.dwellAddressTextBox.Size = new System.Drawing.Size(40, 20);
            this.dwellAddressTextBox.Name = "dwellAddressTextBox";
            this.dwellAddressTextBox.TabIndex = 71;
            this.dwellAddressTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DwellAddressTextBox_KeyPress);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(14, 284);
            this.label14.Text = "Dwell amount";
            this.label14.Name = "label14";
            this.label14.TabIndex = 72;
            // 
            // dwellAmountNumericUpDown
            // 
            this.dwellAmountNumericUpDown.Location = new System.Drawing.Point(210, 281);
            this.dwellAmountNumericUpDown.Maximum = new decimal(new int[] {3600, 0, 0, 0});
            this.dwellAmountNumericUpDown.Size = new System.Drawing.Size(80, 20);
            this.dwellAmountNumericUpDown.Name = "dwellAmountNumericUpDown";
            this.dwellAmountNumericUpDown.TabIndex = 73;
            // 
            // isDwellMillisecondsCheckBox
            // 
            this.isDwellMillisecondsCheckBox.AutoSize = true;
            this.isDwellMillisecondsCheckBox.Location = new System.Drawing.Point(300, 282);
            this.isDwellMillisecondsCheckBox.Text = "In milliseconds (amount x 1000)";
            this.isDwellMillisecondsCheckBox.Name = "isDwellMillisecondsCheckBox";
            this.isDwellMillisecondsCheckBox.TabIndex = 74;
            // 
            // saveMachineParButton
            // 
            this.saveMachineParButton.Location = new System.Drawing.Point(14, 320);
            this.saveMachineParButton.Size = new System.Drawing.Size(150, 35);
            this.saveMachineParButton.Text = "Save";
            this.saveMachineParButton.UseVisualStyleBackColor = true;
            this.saveMachineParButton.Name = "saveMachineParButton";
            this.saveMachineParButton.TabIndex = 75;
            this.saveMachineParButton.Click += new System.EventHandler(this.SaveMachineParButton_Click);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(500, 46);
            this.label15.Text = "Automatic test program";
            this.label15.Name = "label15";
            this.label15.TabIndex = 76;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(500, 76);
            this.label16.Text = "Max RPM";
            this.label16.Name = "label16";
            this.label16.TabIndex = 77;
            // 
            // automaticTestMaxRpmTextBox
            // 
            this.automaticTestMaxRpmTextBox.Location = new System.Drawing.Point(620, 73);
            this.automaticTestMaxRpmTextBox.Size = new System.Drawing.Size(80, 20);
            this.automaticTestMaxRpmTextBox.Name = "automaticTestMaxRpmTextBox";
            this.automaticTestMaxRpmTextBox.TabIndex = 78;
            this.automaticTestMaxRpmTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AutomaticTestMaxRpmTextBox_KeyPress);
            this.automaticTestMaxRpmTextBox.TextChanged += new System.EventHandler(this.AutomaticTestMaxRpmTextBox_TextChanged);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(500, 106);
            this.label17.Text = "RPM step";
            this.label17.Name = "label17";
            this.label17.TabIndex = 79;
            // 
            // automaticTestStepsTextBox
            // 
            this.automaticTestStepsTextBox.Location = new System.Drawing.Point(620, 103);
            this.automaticTestStepsTextBox.Size = new System.Drawing.Size(80, 20);
            this.automaticTestStepsTextBox.Name = "automaticTestStepsTextBox";
            this.automaticTestStepsTextBox.TabIndex = 80;
            this.automaticTestStepsTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AutomaticTestStepsTextBox_KeyPress);
            // 
            // prepareProgramButton
            // 
            this.prepareProgramButton.Enabled = false;
            this.prepareProgramButton.Location = new System.Drawing.Point(500, 140);
            this.prepareProgramButton.Size = new System.Drawing.Size(200, 35);
            this.prepareProgramButton.Text = "Prepare Program...";
            this.prepareProgramButton.UseVisualStyleBackColor = true;
            this.prepareProgramButton.Name = "prepareProgramButton";
            this.prepareProgramButton.TabIndex = 81;
            this.prepareProgramButton.Click += new System.EventHandler(this.PrepareProgramButton_Click);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(10, 10);
            this.label18.Text = "Force units";
            this.label18.Name = "label18";
            this.label18.TabIndex = 82;
            // 
            // newtonRadioButton
            // 
            this.newtonRadioButton.AutoSize = true;
            this.newtonRadioButton.Location = new System.Drawing.Point(10, 30);
            this.newtonRadioButton.Text = "N";
            this.newtonRadioButton.Name = "newtonRadioButton";
            this.newtonRadioButton.TabIndex = 83;
            // 
            // kiloRadioButton
            // 
            this.kiloRadioButton.AutoSize = true;
            this.kiloRadioButton.Location = new System.Drawing.Point(80, 30);
            this.kiloRadioButton.Text = "kgf";
            this.kiloRadioButton.Name = "kiloRadioButton";
            this.kiloRadioButton.TabIndex = 84;
            // 
            // poundRadioButton
            // 
            this.poundRadioButton.AutoSize = true;
            this.poundRadioButton.Location = new System.Drawing.Point(150, 30);
            this.poundRadioButton.Text = "lbf";
            this.poundRadioButton.Name = "poundRadioButton";
            this.poundRadioButton.TabIndex = 85;
            // 
            // alwaysOnTopCheckBox
            // 
            this.alwaysOnTopCheckBox.AutoSize = true;
            this.alwaysOnTopCheckBox.Location = new System.Drawing.Point(10, 64);
            this.alwaysOnTopCheckBox.Text = "Always on top";
            this.alwaysOnTopCheckBox.Name = "alwaysOnTopCheckBox";
            this.alwaysOnTopCheckBox.TabIndex = 86;
            // 
            // enableDataCollectionCheckBox
            // 
            this.enableDataCollectionCheckBox.AutoSize = true;
            this.enableDataCollectionCheckBox.Location = new System.Drawing.Point(10, 98);
            this.enableDataCollectionCheckBox.Text = "Save each test to an Excel file";
            this.enableDataCollectionCheckBox.Name = "enableDataCollectionCheckBox";
            this.enableDataCollectionCheckBox.TabIndex = 87;
            this.enableDataCollectionCheckBox.CheckedChanged += new System.EventHandler(this.EnableDataCollectionCheckBox_CheckedChanged);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(30, 128);
            this.label19.Text = "File name";
            this.label19.Name = "label19";
            this.label19.TabIndex = 88;
            // 
            // excelFileNameTextBox
            // 
            this.excelFileNameTextBox.Enabled = false;
            this.excelFileNameTextBox.Location = new System.Drawing.Point(130, 125);
            this.excelFileNameTextBox.Size = new System.Drawing.Size(200, 20);
            this.excelFileNameTextBox.Name = "excelFileNameTextBox";
            this.excelFileNameTextBox.TabIndex = 89;
            this.excelFileNameTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ExcelFileNameTextBox_KeyPress);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(30, 158);
            this.label20.Text = "Folder";
            this.label20.Name = "label20";
            this.label20.TabIndex = 90;
            // 
            // excelFilePathTextBox
            // 
            this.excelFilePathTextBox.Enabled = false;
            this.excelFilePathTextBox.Location = new System.Drawing.Point(130, 155);
            this.excelFilePathTextBox.Size = new System.Drawing.Size(350, 20);
            this.excelFilePathTextBox.Name = "excelFilePathTextBox";
            this.excelFilePathTextBox.TabIndex = 91;
            this.excelFilePathTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ExcelFilePathTextBox_KeyPress);
            // 
            // browseExcelPathButton
            // 
            this.browseExcelPathButton.Enabled = false;
            this.browseExcelPathButton.Location = new System.Drawing.Point(490, 153);
            this.browseExcelPathButton.Size = new System.Drawing.Size(90, 25);
            this.browseExcelPathButton.Text = "Browse...";
            this.browseExcelPathButton.UseVisualStyleBackColor = true;
            this.browseExcelPathButton.Name = "browseExcelPathButton";
            this.browseExcelPathButton.TabIndex = 92;
            this.browseExcelPathButton.Click += new System.EventHandler(this.BrowseExcelPathButton_Click);
            // 
            // writeLogFileCheckBox
            // 
            this.writeLogFileCheckBox.AutoSize = true;
            this.writeLogFileCheckBox.Location = new System.Drawing.Point(10, 194);
            this.writeLogFileCheckBox.Text = "Write a log file";
            this.writeLogFileCheckBox.Name = "writeLogFileCheckBox";
            this.writeLogFileCheckBox.TabIndex = 93;
            this.writeLogFileCheckBox.CheckedChanged += new System.EventHandler(this.WriteLogFileCheckBox_CheckedChanged);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(30, 224);
            this.label21.Text = "File name";
            this.label21.Name = "label21";
            this.label21.TabIndex = 94;
            // 
            // logFileNameTextBox
            // 
            this.logFileNameTextBox.Enabled = false;
            this.logFileNameTextBox.Location = new System.Drawing.Point(130, 221);
            this.logFileNameTextBox.Size = new System.Drawing.Size(200, 20);
            this.logFileNameTextBox.Name = "logFileNameTextBox";
            this.logFileNameTextBox.TabIndex = 95;
            this.logFileNameTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.LogFileNameTextBox_KeyPress);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(30, 254);
            this.label22.Text = "Folder";
            this.label22.Name = "label22";
            this.label22.TabIndex = 96;
            // 
            // logFilePathTextBox
            // 
            this.logFilePathTextBox.Enabled = false;
            this.logFilePathTextBox.Location = new System.Drawing.Point(130, 251);
            this.logFilePathTextBox.Size = new System.Drawing.Size(350, 20);
            this.logFilePathTextBox.Name = "logFilePathTextBox";
            this.logFilePathTextBox.TabIndex = 97;
            this.logFilePathTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.LogFilePathTextBox_KeyPress);
            // 
            // browseLogFilePathButton
            // 
            this.browseLogFilePathButton.Enabled = false;
            this.browseLogFilePathButton.Location = new System.Drawing.Point(490, 249);
            this.browseLogFilePathButton.Size = new System.Drawing.Size(90, 25);
            this.browseLogFilePathButton.Text = "Browse...";
            this.browseLogFilePathButton.UseVisualStyleBackColor = true;
            this.browseLogFilePathButton.Name = "browseLogFilePathButton";
            this.browseLogFilePathButton.TabIndex = 98;
            this.browseLogFilePathButton.Click += new System.EventHandler(this.BrowseLogFilePathButton_Click);
            // 
            // saveSettingsButton
            // 
            this.saveSettingsButton.Location = new System.Drawing.Point(10, 290);
            this.saveSettingsButton.Size = new System.Drawing.Size(150, 35);
            this.saveSettingsButton.Text = "Save";
            this.saveSettingsButton.UseVisualStyleBackColor = true;
            this.saveSettingsButton.Name = "saveSettingsButton";
            this.saveSettingsButton.TabIndex = 99;
            this.saveSettingsButton.Click += new System.EventHandler(this.SaveSettingsButton_Click);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(610, 10);
            this.label23.Text = "COM port";
            this.label23.Name = "label23";
            this.label23.TabIndex = 100;
            // 
            // comPortComboBox
            // 
            this.comPortComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comPortComboBox.FormattingEnabled = true;
            this.comPortComboBox.Location = new System.Drawing.Point(700, 7);
            this.comPortComboBox.Size = new System.Drawing.Size(150, 21);
            this.comPortComboBox.Name = "comPortComboBox";
            this.comPortComboBox.TabIndex = 101;
            this.comPortComboBox.SelectedValueChanged += new System.EventHandler(this.ComPortComboBox_SelectedValueChanged);
            // 
            // reloadCOMbutton
            // 
            this.reloadCOMbutton.Location = new System.Drawing.Point(860, 5);
            this.reloadCOMbutton.Size = new System.Drawing.Size(90, 25);
            this.reloadCOMbutton.Text = "Reload";
            this.reloadCOMbutton.UseVisualStyleBackColor = true;
            this.reloadCOMbutton.Name = "reloadCOMbutton";
            this.reloadCOMbutton.TabIndex = 102;
            this.reloadCOMbutton.Click += new System.EventHandler(this.ReloadCOMbutton_Click);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(610, 44);
            this.label24.Text = "Command";
            this.label24.Name = "label24";
            this.label24.TabIndex = 103;
            // 
            // sendTextBox
            // 
            this.sendTextBox.Location = new System.Drawing.Point(700, 41);
            this.sendTextBox.Size = new System.Drawing.Size(160, 20);
            this.sendTextBox.Name = "sendTextBox";
            this.sendTextBox.TabIndex = 104;
            // 
            // sendButton
            // 
            this.sendButton.Location = new System.Drawing.Point(870, 39);
            this.sendButton.Size = new System.Drawing.Size(80, 25);
            this.sendButton.Text = "Send";
            this.sendButton.UseVisualStyleBackColor = true;
            this.sendButton.Name = "sendButton";
            this.sendButton.TabIndex = 105;
            this.sendButton.Click += new System.EventHandler(this.SendButton_Click);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(610, 74);
            this.label25.Text = "Reply";
            this.label25.Name = "label25";
            this.label25.TabIndex = 106;
            // 
            // replyTextBox
            // 
            this.replyTextBox.Location = new System.Drawing.Point(700, 71);
            this.replyTextBox.ReadOnly = true;
            this.replyTextBox.Size = new System.Drawing.Size(250, 20);
            this.replyTextBox.Name = "replyTextBox";
            this.replyTextBox.TabIndex = 107;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(610, 104);
            this.label26.Text = "Raw data";
            this.label26.Name = "label26";
            this.label26.TabIndex = 108;
            // 
            // rawDataInTextbox
            // 
            this.rawDataInTextbox.Location = new System.Drawing.Point(700, 101);
            this.rawDataInTextbox.ReadOnly = true;
            this.rawDataInTextbox.Size = new System.Drawing.Size(250, 20);
            this.rawDataInTextbox.Name = "rawDataInTextbox";
            this.rawDataInTextbox.TabIndex = 109;
            // 
            // zeroSetButton
            // 
            this.zeroSetButton.Location = new System.Drawing.Point(610, 134);
            this.zeroSetButton.Size = new System.Drawing.Size(165, 30);
            this.zeroSetButton.Text = "Zero Set";
            this.zeroSetButton.UseVisualStyleBackColor = true;
            this.zeroSetButton.Name = "zeroSetButton";
            this.zeroSetButton.TabIndex = 110;
            this.zeroSetButton.Click += new System.EventHandler(this.ZeroSetButton_Click);
            // 
            // readSensorButton
            // 
            this.readSensorButton.Location = new System.Drawing.Point(785, 134);
            this.readSensorButton.Size = new System.Drawing.Size(165, 30);
            this.readSensorButton.Text = "Read Sensor";
            this.readSensorButton.UseVisualStyleBackColor = true;
            this.readSensorButton.Name = "readSensorButton";
            this.readSensorButton.TabIndex = 111;
            this.readSensorButton.Click += new System.EventHandler(this.ReadSensorButton_Click);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(610, 178);
            this.label27.Text = "Serial number";
            this.label27.Name = "label27";
            this.label27.TabIndex = 112;
            // 
            // infoTextBox1
            // 
            this.infoTextBox1.Location = new System.Drawing.Point(750, 175);
            this.infoTextBox1.ReadOnly = true;
            this.infoTextBox1.Size = new System.Drawing.Size(200, 20);
            this.infoTextBox1.Name = "infoTextBox1";
            this.infoTextBox1.TabIndex = 113;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(610, 206);
            this.label28.Text = "Word 2";
            this.label28.Name = "label28";
            this.label28.TabIndex = 114;
            // 
            // infoTextBox2
            // 
            this.infoTextBox2.Location = new System.Drawing.Point(750, 203);
            this.infoTextBox2.ReadOnly = true;
            this.infoTextBox2.Size = new System.Drawing.Size(200, 20);
            this.infoTextBox2.Name = "infoTextBox2";
            this.infoTextBox2.TabIndex = 115;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(610, 234);
            this.label29.Text = "Speed input";
            this.label29.Name = "label29";
            this.label29.TabIndex = 116;
            // 
            // infoTextBox3
            // 
            this.infoTextBox3.Location = new System.Drawing.Point(750, 231);
            this.infoTextBox3.ReadOnly = true;
            this.infoTextBox3.Size = new System.Drawing.Size(200, 20);
            this.infoTextBox3.Name = "infoTextBox3";
            this.infoTextBox3.TabIndex = 117;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(610, 262);
            this.label30.Text = "Date (word 12)";
            this.label30.Name = "label30";
            this.label30.TabIndex = 118;
            // 
            // infoTextBox4
            // 
            this.infoTextBox4.Location = new System.Drawing.Point(750, 259);
            this.infoTextBox4.ReadOnly = true;
            this.infoTextBox4.Size = new System.Drawing.Size(200, 20);
            this.infoTextBox4.Name = "infoTextBox4";
            this.infoTextBox4.TabIndex = 119;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(610, 290);
            this.label31.Text = "Date (word 14)";
            this.label31.Name = "label31";
            this.label31.TabIndex = 120;
            // 
            // infoTextBox5
            // 
            this.infoTextBox5.Location = new System.Drawing.Point(750, 287);
            this.infoTextBox5.ReadOnly = true;
            this.infoTextBox5.Size = new System.Drawing.Size(200, 20);
            this.infoTextBox5.Name = "infoTextBox5";
            this.infoTextBox5.TabIndex = 121;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(610, 318);
            this.label32.Text = "Word 24";
            this.label32.Name = "label32";
            this.label32.TabIndex = 122;
            // 
            // infoTextBox6
            // 
            this.infoTextBox6.Location = new System.Drawing.Point(750, 315);
            this.infoTextBox6.ReadOnly = true;
            this.infoTextBox6.Size = new System.Drawing.Size(200, 20);
            this.infoTextBox6.Name = "infoTextBox6";
            this.infoTextBox6.TabIndex = 123;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(610, 346);
            this.label33.Text = "Word 48";
            this.label33.Name = "label33";
            this.label33.TabIndex = 124;
            // 
            // infoTextBox7
            // 
            this.infoTextBox7.Location = new System.Drawing.Point(750, 343);
            this.infoTextBox7.ReadOnly = true;
            this.infoTextBox7.Size = new System.Drawing.Size(200, 20);
            this.infoTextBox7.Name = "infoTextBox7";
            this.infoTextBox7.TabIndex = 125;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(610, 374);
            this.label34.Text = "Date (word 50)";
            this.label34.Name = "label34";
            this.label34.TabIndex = 126;
            // 
            // infoTextBox8
            // 
            this.infoTextBox8.Location = new System.Drawing.Point(750, 371);
            this.infoTextBox8.ReadOnly = true;
            this.infoTextBox8.Size = new System.Drawing.Size(200, 20);
            this.infoTextBox8.Name = "infoTextBox8";
            this.infoTextBox8.TabIndex = 127;
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(10, 350);
            this.linkLabel1.Tag = "Settings.xml";
            this.linkLabel1.Text = "Settings file";
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.TabIndex = 128;
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabel1_LinkClicked);
            // 
            // linkLabel2
            // 
            this.linkLabel2.AutoSize = true;
            this.linkLabel2.Location = new System.Drawing.Point(10, 374);
            this.linkLabel2.Tag = ".";
            this.linkLabel2.Text = "Working folder";
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.TabIndex = 129;
            this.linkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabel2_LinkClicked);
            // 
            // linkLabel3
            // 
            this.linkLabel3.AutoSize = true;
            this.linkLabel3.Location = new System.Drawing.Point(10, 398);
            this.linkLabel3.Tag = "Settings.xml";
            this.linkLabel3.Text = "Settings file";
            this.linkLabel3.Name = "linkLabel3";
            this.linkLabel3.TabIndex = 130;
            this.linkLabel3.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabel3_LinkClicked);
            // 
            // linkLabel4
            // 
            this.linkLabel4.AutoSize = true;
            this.linkLabel4.Location = new System.Drawing.Point(10, 422);
            this.linkLabel4.Tag = ".";
            this.linkLabel4.Text = "Working folder";
            this.linkLabel4.Name = "linkLabel4";
            this.linkLabel4.TabIndex = 131;
            this.linkLabel4.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabel4_LinkClicked);
            // 
            // linkLabel5
            // 
            this.linkLabel5.AutoSize = true;
            this.linkLabel5.Location = new System.Drawing.Point(10, 446);
            this.linkLabel5.Tag = "Settings.xml";
            this.linkLabel5.Text = "Settings file";
            this.linkLabel5.Name = "linkLabel5";
            this.linkLabel5.TabIndex = 132;
            this.linkLabel5.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabel5_LinkClicked);
            // 
            // linkLabel6
            // 
            this.linkLabel6.AutoSize = true;
            this.linkLabel6.Location = new System.Drawing.Point(10, 470);
            this.linkLabel6.Tag = ".";
            this.linkLabel6.Text = "Working folder";
            this.linkLabel6.Name = "linkLabel6";
            this.linkLabel6.TabIndex = 133;
            this.linkLabel6.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabel6_LinkClicked);
            // 
            // linkLabel7
            // 
            this.linkLabel7.AutoSize = true;
            this.linkLabel7.Location = new System.Drawing.Point(10, 494);
            this.linkLabel7.Tag = "Settings.xml";
            this.linkLabel7.Text = "Settings file";
            this.linkLabel7.Name = "linkLabel7";
            this.linkLabel7.TabIndex = 134;
            this.linkLabel7.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabel7_LinkClicked);
            // 
            // linkLabel8
            // 
            this.linkLabel8.AutoSize = true;
            this.linkLabel8.Location = new System.Drawing.Point(10, 518);
            this.linkLabel8.Tag = ".";
            this.linkLabel8.Text = "Working folder";
            this.linkLabel8.Name = "linkLabel8";
            this.linkLabel8.TabIndex = 135;
            this.linkLabel8.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabel8_LinkClicked);
            // 
            // serialPort
            // 
            this.serialPort.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.SerialPort_DataReceived);
            // 
            // updateRealtimeValuesTimer
            // 
            this.updateRealtimeValuesTimer.Interval = 200;
            this.updateRealtimeValuesTimer.Tick += new System.EventHandler(this.UpdateRealtimeValuesTimer_Tick);
            // 
            // dataPointSerie
            // 
            this.dataPointSerie.BorderWidth = 2;
            this.dataPointSerie.ChartArea = "ChartArea1";
            this.dataPointSerie.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            this.dataPointSerie.Name = "Series1";
            // 
            // forceRpmCallout
            // 
            this.forceRpmCallout.Name = "calloutAnnotation";
            this.forceRpmCallout.Text = "";
            this.forceRpmCallout.Visible = false;
            // 
            // forceTimeSerie
            // 
            this.forceTimeSerie.ChartArea = "ChartArea1";
            this.forceTimeSerie.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            this.forceTimeSerie.Name = "Series1";
            // 
            // rpmTimeSerie
            // 
            this.rpmTimeSerie.ChartArea = "ChartArea1";
            this.rpmTimeSerie.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            this.rpmTimeSerie.Color = System.Drawing.Color.Green;
            this.rpmTimeSerie.Name = "Series1";
            // 
            // forceTimeCallout
            // 
            this.forceTimeCallout.Name = "forceTimeCallout";
            this.forceTimeCallout.Text = "";
            this.forceTimeCallout.Visible = false;
            // 
            // rpmTimeCallout
            // 
            this.rpmTimeCallout.Name = "rpmTimeCallout";
            this.rpmTimeCallout.Text = "";
            this.rpmTimeCallout.Visible = false;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 661);
            this.Controls.Add(this.mainTabControl);
            this.KeyPreview = true;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "ElmeRel";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.dwellAmountNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpmTimeChartControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.forceTimeChartControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.forceRpmChartControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bluetoothPictureBox)).EndInit();
            this.mainTabControl.ResumeLayout(false);
            this.homeTabPage.ResumeLayout(false);
            this.homeTabPage.PerformLayout();
            this.machineTabPage.ResumeLayout(false);
            this.machineTabPage.PerformLayout();
            this.settingsTabPage.ResumeLayout(false);
            this.settingsTabPage.PerformLayout();
            this.chartPanel.ResumeLayout(false);
            this.chartPanel.PerformLayout();
            this.dualChartPanel.ResumeLayout(false);
            this.dualChartPanel.PerformLayout();
            this.manualTestPanel.ResumeLayout(false);
            this.manualTestPanel.PerformLayout();
            this.SlideoutPanel.ResumeLayout(false);
            this.SlideoutPanel.PerformLayout();
            this.manualTestControlsPanel.ResumeLayout(false);
            this.manualTestControlsPanel.PerformLayout();
            this.setMaxRpmPanel.ResumeLayout(false);
            this.setMaxRpmPanel.PerformLayout();
            this.leftRPMPanel.ResumeLayout(false);
            this.leftRPMPanel.PerformLayout();
            this.gear1leftPanel.ResumeLayout(false);
            this.gear1leftPanel.PerformLayout();
            this.gear2leftPanel.ResumeLayout(false);
            this.gear2leftPanel.PerformLayout();
            this.gear3leftPanel.ResumeLayout(false);
            this.gear3leftPanel.PerformLayout();
            this.gear4leftPanel.ResumeLayout(false);
            this.gear4leftPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl mainTabControl;
        private System.Windows.Forms.TabPage homeTabPage;
        private System.Windows.Forms.TabPage machineTabPage;
        private System.Windows.Forms.TabPage settingsTabPage;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox realtimeGripForceTextBox;
        private System.Windows.Forms.Label unitLabel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox realtimeRPMtextBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox linkOnOffCheckBox;
        private System.Windows.Forms.PictureBox bluetoothPictureBox;
        private System.Windows.Forms.Button startTestButton;
        private System.Windows.Forms.Button setMaxRpmButton;
        private System.Windows.Forms.ListBox messageListBox;
        private System.Windows.Forms.Panel chartPanel;
        private System.Windows.Forms.DataVisualization.Charting.Chart forceRpmChartControl;
        private System.Windows.Forms.Button zoomInButton;
        private System.Windows.Forms.Button zoomOutButton;
        private System.Windows.Forms.Button zoomAllButton;
        private System.Windows.Forms.Button panLeftButton;
        private System.Windows.Forms.Button panRightButton;
        private System.Windows.Forms.Button panUpButton;
        private System.Windows.Forms.Button panDownButton;
        private System.Windows.Forms.DataVisualization.Charting.Series dataPointSerie;
        private System.Windows.Forms.DataVisualization.Charting.CalloutAnnotation forceRpmCallout;
        private System.Windows.Forms.Panel dualChartPanel;
        private System.Windows.Forms.DataVisualization.Charting.Chart forceTimeChartControl;
        private System.Windows.Forms.DataVisualization.Charting.Chart rpmTimeChartControl;
        private System.Windows.Forms.DataVisualization.Charting.Series forceTimeSerie;
        private System.Windows.Forms.DataVisualization.Charting.Series rpmTimeSerie;
        private System.Windows.Forms.DataVisualization.Charting.CalloutAnnotation forceTimeCallout;
        private System.Windows.Forms.DataVisualization.Charting.CalloutAnnotation rpmTimeCallout;
        private System.Windows.Forms.Panel manualTestPanel;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox autoStartSamplingCheckBox;
        private System.Windows.Forms.CheckBox autoStopSamplingCheckBox;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox samplingIntervaltextBox;
        private System.Windows.Forms.Label manualTestMessagesLabel;
        private System.Windows.Forms.Panel SlideoutPanel;
        private System.Windows.Forms.Panel manualTestControlsPanel;
        private System.Windows.Forms.Button manualTestStartReadyButton;
        private System.Windows.Forms.Button manualTestStopButton;
        private System.Windows.Forms.Button manualTestBackCancelButton;
        private System.Windows.Forms.ProgressBar pointsProgressBar;
        private System.Windows.Forms.Label manualTestRecordingLabel;
        private System.Windows.Forms.Label manualTestPointsCollectedLabel;
        private System.Windows.Forms.Panel setMaxRpmPanel;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox setMaxRPMtextBox;
        private System.Windows.Forms.Button startSetMaxRpmButton;
        private System.Windows.Forms.Button useValueCancelButton;
        private System.Windows.Forms.Label setMaxRpmInfoLabel;
        private System.Windows.Forms.Label machineMessageLabel;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.RadioButton gear1radioButton;
        private System.Windows.Forms.RadioButton gear2radioButton;
        private System.Windows.Forms.RadioButton gear3radioButton;
        private System.Windows.Forms.RadioButton gear4radioButton;
        private System.Windows.Forms.Panel leftRPMPanel;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox spindeMaxRPMtextBox;
        private System.Windows.Forms.Panel gear1leftPanel;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox gear1minRPMTextBox;
        private System.Windows.Forms.TextBox gear1maxRPMTextBox;
        private System.Windows.Forms.Panel gear2leftPanel;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox gear2minRPMTextBox;
        private System.Windows.Forms.TextBox gear2maxRPMTextBox;
        private System.Windows.Forms.Panel gear3leftPanel;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox gear3minRPMTextBox;
        private System.Windows.Forms.TextBox gear3maxRPMTextBox;
        private System.Windows.Forms.Panel gear4leftPanel;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox gear4minRPMTextBox;
        private System.Windows.Forms.TextBox gear4maxRPMTextBox;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox dwellAddressTextBox;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.NumericUpDown dwellAmountNumericUpDown;
        private System.Windows.Forms.CheckBox isDwellMillisecondsCheckBox;
        private System.Windows.Forms.Button saveMachineParButton;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox automaticTestMaxRpmTextBox;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox automaticTestStepsTextBox;
        private System.Windows.Forms.Button prepareProgramButton;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.RadioButton newtonRadioButton;
        private System.Windows.Forms.RadioButton kiloRadioButton;
        private System.Windows.Forms.RadioButton poundRadioButton;
        private System.Windows.Forms.CheckBox alwaysOnTopCheckBox;
        private System.Windows.Forms.CheckBox enableDataCollectionCheckBox;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox excelFileNameTextBox;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox excelFilePathTextBox;
        private System.Windows.Forms.Button browseExcelPathButton;
        private System.Windows.Forms.CheckBox writeLogFileCheckBox;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox logFileNameTextBox;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox logFilePathTextBox;
        private System.Windows.Forms.Button browseLogFilePathButton;
        private System.Windows.Forms.Button saveSettingsButton;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.ComboBox comPortComboBox;
        private System.Windows.Forms.Button reloadCOMbutton;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox sendTextBox;
        private System.Windows.Forms.Button sendButton;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox replyTextBox;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox rawDataInTextbox;
        private System.Windows.Forms.Button zeroSetButton;
        private System.Windows.Forms.Button readSensorButton;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox infoTextBox1;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox infoTextBox2;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox infoTextBox3;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.TextBox infoTextBox4;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TextBox infoTextBox5;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.TextBox infoTextBox6;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.TextBox infoTextBox7;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.TextBox infoTextBox8;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.LinkLabel linkLabel2;
        private System.Windows.Forms.LinkLabel linkLabel3;
        private System.Windows.Forms.LinkLabel linkLabel4;
        private System.Windows.Forms.LinkLabel linkLabel5;
        private System.Windows.Forms.LinkLabel linkLabel6;
        private System.Windows.Forms.LinkLabel linkLabel7;
        private System.Windows.Forms.LinkLabel linkLabel8;
        private System.IO.Ports.SerialPort serialPort;
        private System.Windows.Forms.Timer updateRealtimeValuesTimer;
        private System.Windows.Forms.ToolTip infoToolTip;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.SaveFileDialog saveProgramDialog;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
    }
}
