namespace USB2550HidTest.Forms
{
    partial class FrmMain
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageSettings = new System.Windows.Forms.TabPage();
            this.tabPageIR = new System.Windows.Forms.TabPage();
            this.tabPageSchedule = new System.Windows.Forms.TabPage();
            this.tabPageFirmware = new System.Windows.Forms.TabPage();
            this.tabPageDebug = new System.Windows.Forms.TabPage();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.checkBoxUseTVRelay = new System.Windows.Forms.CheckBox();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.numericUpDownTVTimeout = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.numericUpDownTVonDelay = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.numericUpDownTVoffDelay = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.checkBoxinvertTV = new System.Windows.Forms.CheckBox();
            this.pictureBox10 = new System.Windows.Forms.PictureBox();
            this.groupBox16 = new System.Windows.Forms.GroupBox();
            this.numericUpDownTVsense = new System.Windows.Forms.NumericUpDown();
            this.labelTVSenseValue = new System.Windows.Forms.Label();
            this.pictureBox12 = new System.Windows.Forms.PictureBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.checkBoxUsePCRelay = new System.Windows.Forms.CheckBox();
            this.pictureBox8 = new System.Windows.Forms.PictureBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.numericUpDownPCTimout = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.numericUpDownPConDelay = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.numericUpDownPCoffDelay = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.checkBoxInvertPC = new System.Windows.Forms.CheckBox();
            this.pictureBox11 = new System.Windows.Forms.PictureBox();
            this.groupBox17 = new System.Windows.Forms.GroupBox();
            this.numericUpDownPCsense = new System.Windows.Forms.NumericUpDown();
            this.labelPCSenseValue = new System.Windows.Forms.Label();
            this.pictureBox13 = new System.Windows.Forms.PictureBox();
            this.groupBox18 = new System.Windows.Forms.GroupBox();
            this.checkBoxenableinternalpir = new System.Windows.Forms.CheckBox();
            this.pictureBox14 = new System.Windows.Forms.PictureBox();
            this.groupBox19 = new System.Windows.Forms.GroupBox();
            this.checkBoxForceRAWIR = new System.Windows.Forms.CheckBox();
            this.pictureBox15 = new System.Windows.Forms.PictureBox();
            this.groupBox20 = new System.Windows.Forms.GroupBox();
            this.numericUpDownIRRepeat = new System.Windows.Forms.NumericUpDown();
            this.pictureBox16 = new System.Windows.Forms.PictureBox();
            this.tabControlIR = new System.Windows.Forms.TabControl();
            this.tabPageIrOn = new System.Windows.Forms.TabPage();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.comboBoxCodeType = new System.Windows.Forms.ComboBox();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.textBoxIRlength = new System.Windows.Forms.TextBox();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.textBoxIRCode = new System.Windows.Forms.TextBox();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.textBoxIRrawcode = new System.Windows.Forms.TextBox();
            this.tabPageIrOff = new System.Windows.Forms.TabPage();
            this.groupBox29 = new System.Windows.Forms.GroupBox();
            this.comboBoxCodeType2 = new System.Windows.Forms.ComboBox();
            this.groupBox27 = new System.Windows.Forms.GroupBox();
            this.textBoxRawLength2 = new System.Windows.Forms.TextBox();
            this.groupBox28 = new System.Windows.Forms.GroupBox();
            this.textBoxIRValue2 = new System.Windows.Forms.TextBox();
            this.groupBox26 = new System.Windows.Forms.GroupBox();
            this.textBoxRawIR2 = new System.Windows.Forms.TextBox();
            this.buttonLearnIR = new System.Windows.Forms.Button();
            this.pictureBox20 = new System.Windows.Forms.PictureBox();
            this.buttonTestIR = new System.Windows.Forms.Button();
            this.pictureBox19 = new System.Windows.Forms.PictureBox();
            this.buttonTestIR2 = new System.Windows.Forms.Button();
            this.pictureBox22 = new System.Windows.Forms.PictureBox();
            this.groupBoxDiscreteIR = new System.Windows.Forms.GroupBox();
            this.checkBoxDescreteIR = new System.Windows.Forms.CheckBox();
            this.pictureBox18 = new System.Windows.Forms.PictureBox();
            this.alarmControl1 = new USB2550HidTest.AlarmControl();
            this.alarmControl2 = new USB2550HidTest.AlarmControl();
            this.alarmControl3 = new USB2550HidTest.AlarmControl();
            this.alarmControl4 = new USB2550HidTest.AlarmControl();
            this.alarmControl5 = new USB2550HidTest.AlarmControl();
            this.alarmControl6 = new USB2550HidTest.AlarmControl();
            this.alarmControl7 = new USB2550HidTest.AlarmControl();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.labeltime = new System.Windows.Forms.Label();
            this.pictureBox9 = new System.Windows.Forms.PictureBox();
            this.label7 = new System.Windows.Forms.Label();
            this.textBoxfirmwareFile = new System.Windows.Forms.TextBox();
            this.buttonFirmwareBrowse = new System.Windows.Forms.Button();
            this.buttonUpdateFirmware = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.labelFirmwareUpdateStatus = new System.Windows.Forms.Label();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.commandComboBox = new System.Windows.Forms.ComboBox();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.testCommandButton = new System.Windows.Forms.Button();
            this.textBoxDebugLog = new System.Windows.Forms.TextBox();
            this.buttonClearLog = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.groupBox21 = new System.Windows.Forms.GroupBox();
            this.checkBoxDebugMonitor = new System.Windows.Forms.CheckBox();
            this.pictureBox17 = new System.Windows.Forms.PictureBox();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonRefresh = new System.Windows.Forms.Button();
            this.buttonReset = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.labelDevice = new System.Windows.Forms.Label();
            this.labelSW = new System.Windows.Forms.Label();
            this.labelRunMode = new System.Windows.Forms.Label();
            this.labelStatus = new System.Windows.Forms.Label();
            this.pictureBoxDataAccess = new System.Windows.Forms.PictureBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.timerClockRefresh = new System.Windows.Forms.Timer(this.components);
            this.tabControlMain.SuspendLayout();
            this.tabPageSettings.SuspendLayout();
            this.tabPageIR.SuspendLayout();
            this.tabPageSchedule.SuspendLayout();
            this.tabPageFirmware.SuspendLayout();
            this.tabPageDebug.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTVTimeout)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTVonDelay)).BeginInit();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTVoffDelay)).BeginInit();
            this.groupBox14.SuspendLayout();
            this.groupBox16.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTVsense)).BeginInit();
            this.groupBox8.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPCTimout)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPConDelay)).BeginInit();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPCoffDelay)).BeginInit();
            this.groupBox15.SuspendLayout();
            this.groupBox17.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPCsense)).BeginInit();
            this.groupBox18.SuspendLayout();
            this.groupBox19.SuspendLayout();
            this.groupBox20.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownIRRepeat)).BeginInit();
            this.tabControlIR.SuspendLayout();
            this.tabPageIrOn.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.tabPageIrOff.SuspendLayout();
            this.groupBox29.SuspendLayout();
            this.groupBox27.SuspendLayout();
            this.groupBox28.SuspendLayout();
            this.groupBox26.SuspendLayout();
            this.groupBoxDiscreteIR.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.groupBox21.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageSettings);
            this.tabControlMain.Controls.Add(this.tabPageIR);
            this.tabControlMain.Controls.Add(this.tabPageSchedule);
            this.tabControlMain.Controls.Add(this.tabPageFirmware);
            this.tabControlMain.Controls.Add(this.tabPageDebug);
            this.tabControlMain.Location = new System.Drawing.Point(8, 8);
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(644, 404);
            // 
            // tabPageSettings
            // 
            this.tabPageSettings.Controls.Add(this.groupBox7);
            this.tabPageSettings.Controls.Add(this.groupBox1);
            this.tabPageSettings.Controls.Add(this.groupBox3);
            this.tabPageSettings.Controls.Add(this.groupBox6);
            this.tabPageSettings.Controls.Add(this.groupBox14);
            this.tabPageSettings.Controls.Add(this.groupBox16);
            this.tabPageSettings.Controls.Add(this.groupBox8);
            this.tabPageSettings.Controls.Add(this.groupBox2);
            this.tabPageSettings.Controls.Add(this.groupBox4);
            this.tabPageSettings.Controls.Add(this.groupBox5);
            this.tabPageSettings.Controls.Add(this.groupBox15);
            this.tabPageSettings.Controls.Add(this.groupBox17);
            this.tabPageSettings.Controls.Add(this.groupBox18);
            this.tabPageSettings.Controls.Add(this.groupBox19);
            this.tabPageSettings.Controls.Add(this.groupBox20);
            this.tabPageSettings.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSettings.Size = new System.Drawing.Size(636, 378);
            this.tabPageSettings.Text = "Settings";
            // 
            // tabPageIR
            // 
            this.tabPageIR.Controls.Add(this.tabControlIR);
            this.tabPageIR.Controls.Add(this.buttonLearnIR);
            this.tabPageIR.Controls.Add(this.pictureBox20);
            this.tabPageIR.Controls.Add(this.buttonTestIR);
            this.tabPageIR.Controls.Add(this.pictureBox19);
            this.tabPageIR.Controls.Add(this.buttonTestIR2);
            this.tabPageIR.Controls.Add(this.pictureBox22);
            this.tabPageIR.Controls.Add(this.groupBoxDiscreteIR);
            this.tabPageIR.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageIR.Size = new System.Drawing.Size(636, 378);
            this.tabPageIR.Text = "IR Codes";
            // 
            // tabPageSchedule
            // 
            this.tabPageSchedule.Controls.Add(this.alarmControl1);
            this.tabPageSchedule.Controls.Add(this.alarmControl2);
            this.tabPageSchedule.Controls.Add(this.alarmControl3);
            this.tabPageSchedule.Controls.Add(this.alarmControl4);
            this.tabPageSchedule.Controls.Add(this.alarmControl5);
            this.tabPageSchedule.Controls.Add(this.alarmControl6);
            this.tabPageSchedule.Controls.Add(this.alarmControl7);
            this.tabPageSchedule.Controls.Add(this.groupBox13);
            this.tabPageSchedule.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSchedule.Size = new System.Drawing.Size(636, 378);
            this.tabPageSchedule.Text = "Schedule";
            // 
            // tabPageFirmware
            // 
            this.tabPageFirmware.Controls.Add(this.label7);
            this.tabPageFirmware.Controls.Add(this.textBoxfirmwareFile);
            this.tabPageFirmware.Controls.Add(this.buttonFirmwareBrowse);
            this.tabPageFirmware.Controls.Add(this.buttonUpdateFirmware);
            this.tabPageFirmware.Controls.Add(this.progressBar1);
            this.tabPageFirmware.Controls.Add(this.labelFirmwareUpdateStatus);
            this.tabPageFirmware.Controls.Add(this.textBox4);
            this.tabPageFirmware.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFirmware.Size = new System.Drawing.Size(636, 378);
            this.tabPageFirmware.Text = "Firmware";
            // 
            // tabPageDebug
            // 
            this.tabPageDebug.Controls.Add(this.commandComboBox);
            this.tabPageDebug.Controls.Add(this.comboBox1);
            this.tabPageDebug.Controls.Add(this.testCommandButton);
            this.tabPageDebug.Controls.Add(this.textBoxDebugLog);
            this.tabPageDebug.Controls.Add(this.buttonClearLog);
            this.tabPageDebug.Controls.Add(this.button1);
            this.tabPageDebug.Controls.Add(this.checkBox1);
            this.tabPageDebug.Controls.Add(this.groupBox21);
            this.tabPageDebug.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDebug.Size = new System.Drawing.Size(636, 378);
            this.tabPageDebug.Text = "Debug";
            this.tabPageDebug.Click += new System.EventHandler(this.tabPageDebug_Click);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.checkBoxUseTVRelay);
            this.groupBox7.Controls.Add(this.pictureBox7);
            this.groupBox7.Location = new System.Drawing.Point(6, 6);
            this.groupBox7.Size = new System.Drawing.Size(204, 54);
            this.groupBox7.Text = "TV Relay";
            // 
            // checkBoxUseTVRelay
            // 
            this.checkBoxUseTVRelay.AutoSize = true;
            this.checkBoxUseTVRelay.Location = new System.Drawing.Point(10, 22);
            this.checkBoxUseTVRelay.Text = "Use the TV relay";
            // 
            // pictureBox7
            // 
            this.pictureBox7.Location = new System.Drawing.Point(180, 24);
            this.pictureBox7.Size = new System.Drawing.Size(16, 16);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.numericUpDownTVTimeout);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.pictureBox1);
            this.groupBox1.Location = new System.Drawing.Point(6, 66);
            this.groupBox1.Size = new System.Drawing.Size(204, 54);
            this.groupBox1.Text = "TV Timeout";
            // 
            // numericUpDownTVTimeout
            // 
            this.numericUpDownTVTimeout.Location = new System.Drawing.Point(10, 22);
            this.numericUpDownTVTimeout.Maximum = new decimal(new int[] { 1092, 0, 0, 0 });
            this.numericUpDownTVTimeout.Size = new System.Drawing.Size(80, 22);
            this.numericUpDownTVTimeout.ValueChanged += new System.EventHandler(this.numericUpDownTVTimeout_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(96, 24);
            this.label1.Text = "minutes";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(180, 24);
            this.pictureBox1.Size = new System.Drawing.Size(16, 16);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.numericUpDownTVonDelay);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.pictureBox3);
            this.groupBox3.Location = new System.Drawing.Point(6, 126);
            this.groupBox3.Size = new System.Drawing.Size(204, 54);
            this.groupBox3.Text = "TV On Delay";
            // 
            // numericUpDownTVonDelay
            // 
            this.numericUpDownTVonDelay.Location = new System.Drawing.Point(10, 22);
            this.numericUpDownTVonDelay.Maximum = new decimal(new int[] { 65, 0, 0, 0 });
            this.numericUpDownTVonDelay.Size = new System.Drawing.Size(80, 22);
            this.numericUpDownTVonDelay.ValueChanged += new System.EventHandler(this.numericUpDownTVonDelay_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(96, 24);
            this.label3.Text = "seconds";
            // 
            // pictureBox3
            // 
            this.pictureBox3.Location = new System.Drawing.Point(180, 24);
            this.pictureBox3.Size = new System.Drawing.Size(16, 16);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.numericUpDownTVoffDelay);
            this.groupBox6.Controls.Add(this.label6);
            this.groupBox6.Controls.Add(this.pictureBox6);
            this.groupBox6.Location = new System.Drawing.Point(6, 186);
            this.groupBox6.Size = new System.Drawing.Size(204, 54);
            this.groupBox6.Text = "TV Off Delay";
            // 
            // numericUpDownTVoffDelay
            // 
            this.numericUpDownTVoffDelay.Location = new System.Drawing.Point(10, 22);
            this.numericUpDownTVoffDelay.Maximum = new decimal(new int[] { 65, 0, 0, 0 });
            this.numericUpDownTVoffDelay.Size = new System.Drawing.Size(80, 22);
            this.numericUpDownTVoffDelay.ValueChanged += new System.EventHandler(this.numericUpDownTVoffDelay_ValueChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(96, 24);
            this.label6.Text = "seconds";
            // 
            // pictureBox6
            // 
            this.pictureBox6.Location = new System.Drawing.Point(180, 24);
            this.pictureBox6.Size = new System.Drawing.Size(16, 16);
            // 
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this.checkBoxinvertTV);
            this.groupBox14.Controls.Add(this.pictureBox10);
            this.groupBox14.Location = new System.Drawing.Point(6, 246);
            this.groupBox14.Size = new System.Drawing.Size(204, 54);
            this.groupBox14.Text = "TV Sense";
            // 
            // checkBoxinvertTV
            // 
            this.checkBoxinvertTV.AutoSize = true;
            this.checkBoxinvertTV.Location = new System.Drawing.Point(10, 22);
            this.checkBoxinvertTV.Text = "Invert the TV sense";
            // 
            // pictureBox10
            // 
            this.pictureBox10.Location = new System.Drawing.Point(180, 24);
            this.pictureBox10.Size = new System.Drawing.Size(16, 16);
            // 
            // groupBox16
            // 
            this.groupBox16.Controls.Add(this.numericUpDownTVsense);
            this.groupBox16.Controls.Add(this.labelTVSenseValue);
            this.groupBox16.Controls.Add(this.pictureBox12);
            this.groupBox16.Location = new System.Drawing.Point(6, 306);
            this.groupBox16.Size = new System.Drawing.Size(204, 54);
            this.groupBox16.Text = "TV Sense Level (volts)";
            // 
            // numericUpDownTVsense
            // 
            this.numericUpDownTVsense.DecimalPlaces = 2;
            this.numericUpDownTVsense.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numericUpDownTVsense.Location = new System.Drawing.Point(10, 22);
            this.numericUpDownTVsense.Maximum = new decimal(new int[] { 5, 0, 0, 0 });
            this.numericUpDownTVsense.Size = new System.Drawing.Size(80, 22);
            // 
            // labelTVSenseValue
            // 
            this.labelTVSenseValue.AutoSize = true;
            this.labelTVSenseValue.Location = new System.Drawing.Point(96, 24);
            // 
            // pictureBox12
            // 
            this.pictureBox12.Location = new System.Drawing.Point(180, 24);
            this.pictureBox12.Size = new System.Drawing.Size(16, 16);
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.checkBoxUsePCRelay);
            this.groupBox8.Controls.Add(this.pictureBox8);
            this.groupBox8.Location = new System.Drawing.Point(216, 6);
            this.groupBox8.Size = new System.Drawing.Size(204, 54);
            this.groupBox8.Text = "PC Relay";
            // 
            // checkBoxUsePCRelay
            // 
            this.checkBoxUsePCRelay.AutoSize = true;
            this.checkBoxUsePCRelay.Location = new System.Drawing.Point(10, 22);
            this.checkBoxUsePCRelay.Text = "Use the PC relay";
            // 
            // pictureBox8
            // 
            this.pictureBox8.Location = new System.Drawing.Point(180, 24);
            this.pictureBox8.Size = new System.Drawing.Size(16, 16);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.numericUpDownPCTimout);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.pictureBox2);
            this.groupBox2.Location = new System.Drawing.Point(216, 66);
            this.groupBox2.Size = new System.Drawing.Size(204, 54);
            this.groupBox2.Text = "PC Timeout";
            // 
            // numericUpDownPCTimout
            // 
            this.numericUpDownPCTimout.Location = new System.Drawing.Point(10, 22);
            this.numericUpDownPCTimout.Maximum = new decimal(new int[] { 1092, 0, 0, 0 });
            this.numericUpDownPCTimout.Size = new System.Drawing.Size(80, 22);
            this.numericUpDownPCTimout.ValueChanged += new System.EventHandler(this.numericUpDownPCTimout_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(96, 24);
            this.label2.Text = "minutes";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(180, 24);
            this.pictureBox2.Size = new System.Drawing.Size(16, 16);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.numericUpDownPConDelay);
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Controls.Add(this.pictureBox4);
            this.groupBox4.Location = new System.Drawing.Point(216, 126);
            this.groupBox4.Size = new System.Drawing.Size(204, 54);
            this.groupBox4.Text = "PC On Delay";
            // 
            // numericUpDownPConDelay
            // 
            this.numericUpDownPConDelay.Location = new System.Drawing.Point(10, 22);
            this.numericUpDownPConDelay.Maximum = new decimal(new int[] { 65, 0, 0, 0 });
            this.numericUpDownPConDelay.Size = new System.Drawing.Size(80, 22);
            this.numericUpDownPConDelay.ValueChanged += new System.EventHandler(this.numericUpDownPConDelay_ValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(96, 24);
            this.label4.Text = "seconds";
            // 
            // pictureBox4
            // 
            this.pictureBox4.Location = new System.Drawing.Point(180, 24);
            this.pictureBox4.Size = new System.Drawing.Size(16, 16);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.numericUpDownPCoffDelay);
            this.groupBox5.Controls.Add(this.label5);
            this.groupBox5.Controls.Add(this.pictureBox5);
            this.groupBox5.Location = new System.Drawing.Point(216, 186);
            this.groupBox5.Size = new System.Drawing.Size(204, 54);
            this.groupBox5.Text = "PC Off Delay";
            // 
            // numericUpDownPCoffDelay
            // 
            this.numericUpDownPCoffDelay.Location = new System.Drawing.Point(10, 22);
            this.numericUpDownPCoffDelay.Maximum = new decimal(new int[] { 65, 0, 0, 0 });
            this.numericUpDownPCoffDelay.Size = new System.Drawing.Size(80, 22);
            this.numericUpDownPCoffDelay.ValueChanged += new System.EventHandler(this.numericUpDownPCoffDelay_ValueChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(96, 24);
            this.label5.Text = "seconds";
            // 
            // pictureBox5
            // 
            this.pictureBox5.Location = new System.Drawing.Point(180, 24);
            this.pictureBox5.Size = new System.Drawing.Size(16, 16);
            // 
            // groupBox15
            // 
            this.groupBox15.Controls.Add(this.checkBoxInvertPC);
            this.groupBox15.Controls.Add(this.pictureBox11);
            this.groupBox15.Location = new System.Drawing.Point(216, 246);
            this.groupBox15.Size = new System.Drawing.Size(204, 54);
            this.groupBox15.Text = "PC Sense";
            // 
            // checkBoxInvertPC
            // 
            this.checkBoxInvertPC.AutoSize = true;
            this.checkBoxInvertPC.Location = new System.Drawing.Point(10, 22);
            this.checkBoxInvertPC.Text = "Invert the PC sense";
            // 
            // pictureBox11
            // 
            this.pictureBox11.Location = new System.Drawing.Point(180, 24);
            this.pictureBox11.Size = new System.Drawing.Size(16, 16);
            // 
            // groupBox17
            // 
            this.groupBox17.Controls.Add(this.numericUpDownPCsense);
            this.groupBox17.Controls.Add(this.labelPCSenseValue);
            this.groupBox17.Controls.Add(this.pictureBox13);
            this.groupBox17.Location = new System.Drawing.Point(216, 306);
            this.groupBox17.Size = new System.Drawing.Size(204, 54);
            this.groupBox17.Text = "PC Sense Level (volts)";
            // 
            // numericUpDownPCsense
            // 
            this.numericUpDownPCsense.DecimalPlaces = 2;
            this.numericUpDownPCsense.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numericUpDownPCsense.Location = new System.Drawing.Point(10, 22);
            this.numericUpDownPCsense.Maximum = new decimal(new int[] { 5, 0, 0, 0 });
            this.numericUpDownPCsense.Size = new System.Drawing.Size(80, 22);
            // 
            // labelPCSenseValue
            // 
            this.labelPCSenseValue.AutoSize = true;
            this.labelPCSenseValue.Location = new System.Drawing.Point(96, 24);
            // 
            // pictureBox13
            // 
            this.pictureBox13.Location = new System.Drawing.Point(180, 24);
            this.pictureBox13.Size = new System.Drawing.Size(16, 16);
            // 
            // groupBox18
            // 
            this.groupBox18.Controls.Add(this.checkBoxenableinternalpir);
            this.groupBox18.Controls.Add(this.pictureBox14);
            this.groupBox18.Location = new System.Drawing.Point(426, 6);
            this.groupBox18.Size = new System.Drawing.Size(204, 54);
            this.groupBox18.Text = "Motion Sensor";
            // 
            // checkBoxenableinternalpir
            // 
            this.checkBoxenableinternalpir.AutoSize = true;
            this.checkBoxenableinternalpir.Location = new System.Drawing.Point(10, 22);
            this.checkBoxenableinternalpir.Text = "Use the internal sensor";
            // 
            // pictureBox14
            // 
            this.pictureBox14.Location = new System.Drawing.Point(180, 24);
            this.pictureBox14.Size = new System.Drawing.Size(16, 16);
            // 
            // groupBox19
            // 
            this.groupBox19.Controls.Add(this.checkBoxForceRAWIR);
            this.groupBox19.Controls.Add(this.pictureBox15);
            this.groupBox19.Location = new System.Drawing.Point(426, 66);
            this.groupBox19.Size = new System.Drawing.Size(204, 54);
            this.groupBox19.Text = "IR Codes";
            // 
            // checkBoxForceRAWIR
            // 
            this.checkBoxForceRAWIR.AutoSize = true;
            this.checkBoxForceRAWIR.Location = new System.Drawing.Point(10, 22);
            this.checkBoxForceRAWIR.Text = "Always send raw";
            // 
            // pictureBox15
            // 
            this.pictureBox15.Location = new System.Drawing.Point(180, 24);
            this.pictureBox15.Size = new System.Drawing.Size(16, 16);
            this.pictureBox15.Click += new System.EventHandler(this.pictureBox15_Click);
            // 
            // groupBox20
            // 
            this.groupBox20.Controls.Add(this.numericUpDownIRRepeat);
            this.groupBox20.Controls.Add(this.pictureBox16);
            this.groupBox20.Location = new System.Drawing.Point(426, 126);
            this.groupBox20.Size = new System.Drawing.Size(204, 54);
            this.groupBox20.Text = "IR Repeat";
            // 
            // numericUpDownIRRepeat
            // 
            this.numericUpDownIRRepeat.Location = new System.Drawing.Point(10, 22);
            this.numericUpDownIRRepeat.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.numericUpDownIRRepeat.Size = new System.Drawing.Size(80, 22);
            // 
            // pictureBox16
            // 
            this.pictureBox16.Location = new System.Drawing.Point(180, 24);
            this.pictureBox16.Size = new System.Drawing.Size(16, 16);
            // 
            // tabControlIR
            // 
            this.tabControlIR.Controls.Add(this.tabPageIrOn);
            this.tabControlIR.Controls.Add(this.tabPageIrOff);
            this.tabControlIR.Location = new System.Drawing.Point(6, 6);
            this.tabControlIR.SelectedIndex = 0;
            this.tabControlIR.Size = new System.Drawing.Size(624, 250);
            // 
            // tabPageIrOn
            // 
            this.tabPageIrOn.Controls.Add(this.groupBox9);
            this.tabPageIrOn.Controls.Add(this.groupBox11);
            this.tabPageIrOn.Controls.Add(this.groupBox10);
            this.tabPageIrOn.Controls.Add(this.groupBox12);
            this.tabPageIrOn.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageIrOn.Size = new System.Drawing.Size(616, 224);
            this.tabPageIrOn.Text = "Power On / Off";
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.comboBoxCodeType);
            this.groupBox9.Location = new System.Drawing.Point(6, 6);
            this.groupBox9.Size = new System.Drawing.Size(200, 52);
            this.groupBox9.Text = "Code Type";
            // 
            // comboBoxCodeType
            // 
            this.comboBoxCodeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCodeType.Location = new System.Drawing.Point(8, 20);
            this.comboBoxCodeType.Size = new System.Drawing.Size(184, 24);
            this.comboBoxCodeType.SelectedIndexChanged += new System.EventHandler(this.comboBoxCodeType_SelectedIndexChanged);
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.textBoxIRlength);
            this.groupBox11.Location = new System.Drawing.Point(212, 6);
            this.groupBox11.Size = new System.Drawing.Size(140, 52);
            this.groupBox11.Text = "Code Length (bits)";
            // 
            // textBoxIRlength
            // 
            this.textBoxIRlength.Location = new System.Drawing.Point(8, 20);
            this.textBoxIRlength.Size = new System.Drawing.Size(124, 22);
            this.textBoxIRlength.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxIRlength_KeyPress);
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.textBoxIRCode);
            this.groupBox10.Location = new System.Drawing.Point(358, 6);
            this.groupBox10.Size = new System.Drawing.Size(250, 52);
            this.groupBox10.Text = "Code Value (hex)";
            // 
            // textBoxIRCode
            // 
            this.textBoxIRCode.Location = new System.Drawing.Point(8, 20);
            this.textBoxIRCode.Size = new System.Drawing.Size(234, 22);
            this.textBoxIRCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxIRCode_KeyPress);
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.textBoxIRrawcode);
            this.groupBox12.Location = new System.Drawing.Point(6, 64);
            this.groupBox12.Size = new System.Drawing.Size(602, 154);
            this.groupBox12.Text = "Raw Code (durations, or Pronto Hex)";
            // 
            // textBoxIRrawcode
            // 
            this.textBoxIRrawcode.Location = new System.Drawing.Point(8, 20);
            this.textBoxIRrawcode.Multiline = true;
            this.textBoxIRrawcode.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxIRrawcode.Size = new System.Drawing.Size(586, 126);
            this.textBoxIRrawcode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxIRrawcode_KeyPress);
            // 
            // tabPageIrOff
            // 
            this.tabPageIrOff.Controls.Add(this.groupBox29);
            this.tabPageIrOff.Controls.Add(this.groupBox27);
            this.tabPageIrOff.Controls.Add(this.groupBox28);
            this.tabPageIrOff.Controls.Add(this.groupBox26);
            this.tabPageIrOff.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageIrOff.Size = new System.Drawing.Size(616, 224);
            this.tabPageIrOff.Text = "Power Off";
            // 
            // groupBox29
            // 
            this.groupBox29.Controls.Add(this.comboBoxCodeType2);
            this.groupBox29.Location = new System.Drawing.Point(6, 6);
            this.groupBox29.Size = new System.Drawing.Size(200, 52);
            this.groupBox29.Text = "Code Type";
            // 
            // comboBoxCodeType2
            // 
            this.comboBoxCodeType2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCodeType2.Location = new System.Drawing.Point(8, 20);
            this.comboBoxCodeType2.Size = new System.Drawing.Size(184, 24);
            this.comboBoxCodeType2.SelectedIndexChanged += new System.EventHandler(this.comboBoxCodeType2_SelectedIndexChanged);
            // 
            // groupBox27
            // 
            this.groupBox27.Controls.Add(this.textBoxRawLength2);
            this.groupBox27.Location = new System.Drawing.Point(212, 6);
            this.groupBox27.Size = new System.Drawing.Size(140, 52);
            this.groupBox27.Text = "Code Length (bits)";
            // 
            // textBoxRawLength2
            // 
            this.textBoxRawLength2.Location = new System.Drawing.Point(8, 20);
            this.textBoxRawLength2.Size = new System.Drawing.Size(124, 22);
            this.textBoxRawLength2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxIRlength_KeyPress);
            // 
            // groupBox28
            // 
            this.groupBox28.Controls.Add(this.textBoxIRValue2);
            this.groupBox28.Location = new System.Drawing.Point(358, 6);
            this.groupBox28.Size = new System.Drawing.Size(250, 52);
            this.groupBox28.Text = "Code Value (hex)";
            // 
            // textBoxIRValue2
            // 
            this.textBoxIRValue2.Location = new System.Drawing.Point(8, 20);
            this.textBoxIRValue2.Size = new System.Drawing.Size(234, 22);
            this.textBoxIRValue2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxIRCode_KeyPress);
            // 
            // groupBox26
            // 
            this.groupBox26.Controls.Add(this.textBoxRawIR2);
            this.groupBox26.Location = new System.Drawing.Point(6, 64);
            this.groupBox26.Size = new System.Drawing.Size(602, 154);
            this.groupBox26.Text = "Raw Code (durations, or Pronto Hex)";
            // 
            // textBoxRawIR2
            // 
            this.textBoxRawIR2.Location = new System.Drawing.Point(8, 20);
            this.textBoxRawIR2.Multiline = true;
            this.textBoxRawIR2.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxRawIR2.Size = new System.Drawing.Size(586, 126);
            this.textBoxRawIR2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxIRrawcode_KeyPress);
            // 
            // buttonLearnIR
            // 
            this.buttonLearnIR.Location = new System.Drawing.Point(6, 264);
            this.buttonLearnIR.Size = new System.Drawing.Size(110, 28);
            this.buttonLearnIR.Text = "Learn IR";
            this.buttonLearnIR.Click += new System.EventHandler(this.buttonLearnIR_Click);
            // 
            // pictureBox20
            // 
            this.pictureBox20.Location = new System.Drawing.Point(122, 270);
            this.pictureBox20.Size = new System.Drawing.Size(16, 16);
            // 
            // buttonTestIR
            // 
            this.buttonTestIR.Location = new System.Drawing.Point(144, 264);
            this.buttonTestIR.Size = new System.Drawing.Size(120, 28);
            this.buttonTestIR.Text = "Test IR On/Off";
            this.buttonTestIR.Click += new System.EventHandler(this.buttonTestIR_Click);
            // 
            // pictureBox19
            // 
            this.pictureBox19.Location = new System.Drawing.Point(270, 270);
            this.pictureBox19.Size = new System.Drawing.Size(16, 16);
            this.pictureBox19.Click += new System.EventHandler(this.pictureBox19_Click);
            // 
            // buttonTestIR2
            // 
            this.buttonTestIR2.Location = new System.Drawing.Point(292, 264);
            this.buttonTestIR2.Size = new System.Drawing.Size(120, 28);
            this.buttonTestIR2.Text = "Test IR Off";
            this.buttonTestIR2.Click += new System.EventHandler(this.buttonTestIR2_Click);
            // 
            // pictureBox22
            // 
            this.pictureBox22.Location = new System.Drawing.Point(418, 270);
            this.pictureBox22.Size = new System.Drawing.Size(16, 16);
            // 
            // groupBoxDiscreteIR
            // 
            this.groupBoxDiscreteIR.Controls.Add(this.checkBoxDescreteIR);
            this.groupBoxDiscreteIR.Controls.Add(this.pictureBox18);
            this.groupBoxDiscreteIR.Location = new System.Drawing.Point(6, 302);
            this.groupBoxDiscreteIR.Size = new System.Drawing.Size(300, 54);
            this.groupBoxDiscreteIR.Text = "Discrete IR";
            this.groupBoxDiscreteIR.Visible = false;
            // 
            // checkBoxDescreteIR
            // 
            this.checkBoxDescreteIR.AutoSize = true;
            this.checkBoxDescreteIR.Location = new System.Drawing.Point(10, 22);
            this.checkBoxDescreteIR.Text = "Separate on and off codes";
            this.checkBoxDescreteIR.CheckedChanged += new System.EventHandler(this.checkBoxDescreteIR_CheckedChanged);
            // 
            // pictureBox18
            // 
            this.pictureBox18.Location = new System.Drawing.Point(276, 24);
            this.pictureBox18.Size = new System.Drawing.Size(16, 16);
            // 
            // alarmControl1
            // 
            this.alarmControl1.AlarmNum = 1;
            this.alarmControl1.Location = new System.Drawing.Point(6, 6);
            this.alarmControl1.Size = new System.Drawing.Size(470, 36);
            // 
            // alarmControl2
            // 
            this.alarmControl2.AlarmNum = 2;
            this.alarmControl2.Location = new System.Drawing.Point(6, 48);
            this.alarmControl2.Size = new System.Drawing.Size(470, 36);
            // 
            // alarmControl3
            // 
            this.alarmControl3.AlarmNum = 3;
            this.alarmControl3.Location = new System.Drawing.Point(6, 90);
            this.alarmControl3.Size = new System.Drawing.Size(470, 36);
            // 
            // alarmControl4
            // 
            this.alarmControl4.AlarmNum = 4;
            this.alarmControl4.Location = new System.Drawing.Point(6, 132);
            this.alarmControl4.Size = new System.Drawing.Size(470, 36);
            // 
            // alarmControl5
            // 
            this.alarmControl5.AlarmNum = 5;
            this.alarmControl5.Location = new System.Drawing.Point(6, 174);
            this.alarmControl5.Size = new System.Drawing.Size(470, 36);
            // 
            // alarmControl6
            // 
            this.alarmControl6.AlarmNum = 6;
            this.alarmControl6.Location = new System.Drawing.Point(6, 216);
            this.alarmControl6.Size = new System.Drawing.Size(470, 36);
            // 
            // alarmControl7
            // 
            this.alarmControl7.AlarmNum = 7;
            this.alarmControl7.Location = new System.Drawing.Point(6, 258);
            this.alarmControl7.Size = new System.Drawing.Size(470, 36);
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.labeltime);
            this.groupBox13.Controls.Add(this.pictureBox9);
            this.groupBox13.Location = new System.Drawing.Point(6, 306);
            this.groupBox13.Size = new System.Drawing.Size(470, 54);
            this.groupBox13.Text = "Device Clock";
            // 
            // labeltime
            // 
            this.labeltime.AutoSize = true;
            this.labeltime.Location = new System.Drawing.Point(10, 24);
            // 
            // pictureBox9
            // 
            this.pictureBox9.Location = new System.Drawing.Point(446, 24);
            this.pictureBox9.Size = new System.Drawing.Size(16, 16);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 14);
            this.label7.Text = "Firmware file (.hex)";
            // 
            // textBoxfirmwareFile
            // 
            this.textBoxfirmwareFile.Location = new System.Drawing.Point(10, 34);
            this.textBoxfirmwareFile.ReadOnly = true;
            this.textBoxfirmwareFile.Size = new System.Drawing.Size(504, 22);
            // 
            // buttonFirmwareBrowse
            // 
            this.buttonFirmwareBrowse.Location = new System.Drawing.Point(520, 32);
            this.buttonFirmwareBrowse.Size = new System.Drawing.Size(100, 26);
            this.buttonFirmwareBrowse.Text = "Browse...";
            this.buttonFirmwareBrowse.Click += new System.EventHandler(this.buttonFirmwareBrowse_Click);
            // 
            // buttonUpdateFirmware
            // 
            this.buttonUpdateFirmware.Location = new System.Drawing.Point(10, 66);
            this.buttonUpdateFirmware.Size = new System.Drawing.Size(140, 28);
            this.buttonUpdateFirmware.Text = "Update Firmware";
            this.buttonUpdateFirmware.Click += new System.EventHandler(this.buttonUpdateFirmware_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(10, 104);
            this.progressBar1.Size = new System.Drawing.Size(610, 22);
            // 
            // labelFirmwareUpdateStatus
            // 
            this.labelFirmwareUpdateStatus.AutoSize = true;
            this.labelFirmwareUpdateStatus.Location = new System.Drawing.Point(10, 136);
            // 
            // textBox4
            // 
            this.textBox4.Location = new System.Drawing.Point(10, 170);
            this.textBox4.Multiline = true;
            this.textBox4.ReadOnly = true;
            this.textBox4.Size = new System.Drawing.Size(610, 60);
            this.textBox4.Text = "Choose the firmware file, then press Update Firmware. Keep the device connected until the update is complete.";
            // 
            // commandComboBox
            // 
            this.commandComboBox.DisplayMember = "Text";
            this.commandComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.commandComboBox.Location = new System.Drawing.Point(6, 8);
            this.commandComboBox.Size = new System.Drawing.Size(200, 24);
            // 
            // comboBox1
            // 
            this.comboBox1.Location = new System.Drawing.Point(212, 8);
            this.comboBox1.Size = new System.Drawing.Size(200, 24);
            // 
            // testCommandButton
            // 
            this.testCommandButton.Location = new System.Drawing.Point(418, 6);
            this.testCommandButton.Size = new System.Drawing.Size(110, 28);
            this.testCommandButton.Text = "Test Command";
            this.testCommandButton.Click += new System.EventHandler(this.testCommandButton_Click);
            // 
            // textBoxDebugLog
            // 
            this.textBoxDebugLog.Location = new System.Drawing.Point(6, 40);
            this.textBoxDebugLog.Multiline = true;
            this.textBoxDebugLog.ReadOnly = true;
            this.textBoxDebugLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxDebugLog.Size = new System.Drawing.Size(624, 272);
            // 
            // buttonClearLog
            // 
            this.buttonClearLog.Location = new System.Drawing.Point(6, 322);
            this.buttonClearLog.Size = new System.Drawing.Size(90, 28);
            this.buttonClearLog.Text = "Clear";
            this.buttonClearLog.Click += new System.EventHandler(this.buttonClearLog_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(102, 322);
            this.button1.Size = new System.Drawing.Size(90, 28);
            this.button1.Text = "Copy";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Enabled = false;
            this.checkBox1.Location = new System.Drawing.Point(204, 326);
            this.checkBox1.Text = "Connected";
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // groupBox21
            // 
            this.groupBox21.Controls.Add(this.checkBoxDebugMonitor);
            this.groupBox21.Controls.Add(this.pictureBox17);
            this.groupBox21.Location = new System.Drawing.Point(330, 316);
            this.groupBox21.Size = new System.Drawing.Size(300, 54);
            this.groupBox21.Text = "Debug Monitor";
            // 
            // checkBoxDebugMonitor
            // 
            this.checkBoxDebugMonitor.AutoSize = true;
            this.checkBoxDebugMonitor.Location = new System.Drawing.Point(10, 22);
            this.checkBoxDebugMonitor.Text = "Stop run mode";
            this.checkBoxDebugMonitor.CheckedChanged += new System.EventHandler(this.checkBoxDebugMonitor_CheckedChanged);
            // 
            // pictureBox17
            // 
            this.pictureBox17.Location = new System.Drawing.Point(276, 24);
            this.pictureBox17.Size = new System.Drawing.Size(16, 16);
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(8, 420);
            this.buttonSave.Size = new System.Drawing.Size(90, 28);
            this.buttonSave.Text = "Save";
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.Location = new System.Drawing.Point(104, 420);
            this.buttonRefresh.Size = new System.Drawing.Size(90, 28);
            this.buttonRefresh.Text = "Refresh";
            this.buttonRefresh.Click += new System.EventHandler(this.buttonRefresh_Click);
            // 
            // buttonReset
            // 
            this.buttonReset.Location = new System.Drawing.Point(200, 420);
            this.buttonReset.Size = new System.Drawing.Size(130, 28);
            this.buttonReset.Text = "Reset to Defaults";
            this.buttonReset.Click += new System.EventHandler(this.buttonReset_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(562, 420);
            this.button2.Size = new System.Drawing.Size(90, 28);
            this.button2.Text = "About";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // labelDevice
            // 
            this.labelDevice.AutoSize = true;
            this.labelDevice.Location = new System.Drawing.Point(8, 458);
            // 
            // labelSW
            // 
            this.labelSW.AutoSize = true;
            this.labelSW.Location = new System.Drawing.Point(8, 478);
            // 
            // labelRunMode
            // 
            this.labelRunMode.AutoSize = true;
            this.labelRunMode.Location = new System.Drawing.Point(340, 458);
            // 
            // labelStatus
            // 
            this.labelStatus.AutoSize = true;
            this.labelStatus.Location = new System.Drawing.Point(340, 478);
            // 
            // pictureBoxDataAccess
            // 
            this.pictureBoxDataAccess.Location = new System.Drawing.Point(628, 464);
            this.pictureBoxDataAccess.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxDataAccess.Visible = false;
            // 
            // timerClockRefresh
            // 
            this.timerClockRefresh.Interval = 1000;
            this.timerClockRefresh.Tick += new System.EventHandler(this.timerClockRefresh_Tick);
            // 
            // FrmMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(660, 500);
            this.Controls.Add(this.tabControlMain);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.buttonRefresh);
            this.Controls.Add(this.buttonReset);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.labelDevice);
            this.Controls.Add(this.labelSW);
            this.Controls.Add(this.labelRunMode);
            this.Controls.Add(this.labelStatus);
            this.Controls.Add(this.pictureBoxDataAccess);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Text = "Controller Configuration";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMain_FormClosing);
            this.Load += new System.EventHandler(this.FrmMainLoad);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmMain_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FrmMain_KeyUp);
            this.groupBox21.ResumeLayout(false);
            this.groupBox21.PerformLayout();
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.groupBoxDiscreteIR.ResumeLayout(false);
            this.groupBoxDiscreteIR.PerformLayout();
            this.groupBox26.ResumeLayout(false);
            this.groupBox28.ResumeLayout(false);
            this.groupBox27.ResumeLayout(false);
            this.groupBox29.ResumeLayout(false);
            this.tabPageIrOff.ResumeLayout(false);
            this.groupBox12.ResumeLayout(false);
            this.groupBox10.ResumeLayout(false);
            this.groupBox11.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.tabPageIrOn.ResumeLayout(false);
            this.tabControlIR.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownIRRepeat)).EndInit();
            this.groupBox20.ResumeLayout(false);
            this.groupBox19.ResumeLayout(false);
            this.groupBox19.PerformLayout();
            this.groupBox18.ResumeLayout(false);
            this.groupBox18.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPCsense)).EndInit();
            this.groupBox17.ResumeLayout(false);
            this.groupBox17.PerformLayout();
            this.groupBox15.ResumeLayout(false);
            this.groupBox15.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPCoffDelay)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPConDelay)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPCTimout)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTVsense)).EndInit();
            this.groupBox16.ResumeLayout(false);
            this.groupBox16.PerformLayout();
            this.groupBox14.ResumeLayout(false);
            this.groupBox14.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTVoffDelay)).EndInit();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTVonDelay)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTVTimeout)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.tabPageDebug.ResumeLayout(false);
            this.tabPageDebug.PerformLayout();
            this.tabPageFirmware.ResumeLayout(false);
            this.tabPageFirmware.PerformLayout();
            this.tabPageSchedule.ResumeLayout(false);
            this.tabPageIR.ResumeLayout(false);
            this.tabPageSettings.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
