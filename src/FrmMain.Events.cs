/*
 * Event handlers and helpers of the main form that configure a USB HID controller: control values
 * are packed into 60-byte payloads sent through Device, and reply bytes are unpacked back into
 * controls and log text. getSettings and getSettingsFromDevice mirror each other, sharing one
 * layout of sixteen high-byte-first 16-bit fields and the analogVoltageRatio scaling for the two
 * sense voltages. Most single commands go through sendCommand, which starts a new thread per call,
 * while rebootDevice, buttonReset_Click and setClockOnDevice send on the calling thread. The clock
 * timer reconnects while connected is false, reloads settings while dataInitialized is false,
 * keeps the device in mode 2 unless the debug monitor box is checked, and polls power, status and
 * time. Firmware updates run an external loader process whose output lines drive the status label
 * and progress bar and clear the connection flags.
 */
using MPControllerConfig.Forms;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using UsbHid;
using UsbHid.USB.Classes.Messaging;
using System.IO.Ports;

namespace USB2550HidTest.Forms
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Converts between ADC counts and the volts shown in the two sense boxes: getSettings
        /// divides by it, getSettingsFromDevice multiplies by it; the top count 1023 maps to 1023 ×
        /// 0.004887 = 4.999401, shown as 4.99.
        /// </summary>
        private const decimal analogVoltageRatio = 0.004887M;

        /// <summary>
        /// Builds the 60-byte settings payload: sixteen 16-bit values, each written high byte first
        /// into a 32-byte block that is copied to the front of the payload, with the rest left
        /// zero. The field order must match the offsets getSettingsFromDevice reads, or values land
        /// in the wrong controls after a refresh.
        /// </summary>
        private byte[] getSettings()
        {
            byte[] temp = new byte[60];

            // Delays are entered in seconds and sent in milliseconds, so 2.5 s becomes 2500; a
            // delay above 65.535 s exceeds a ushort and Convert.ToUInt16 throws OverflowException,
            // which this method does not catch.
            ushort offdelay = Convert.ToUInt16(numericUpDownPCoffDelay.Value*1000);
            ushort ondelay = Convert.ToUInt16(numericUpDownPConDelay.Value*1000);

            ushort offdelayTV = Convert.ToUInt16(numericUpDownTVoffDelay.Value * 1000);
            ushort ondelayTV = Convert.ToUInt16(numericUpDownTVonDelay.Value * 1000);

            // Timeouts are entered in minutes and sent in seconds, so 15 min becomes 900; a
            // non-whole result is rounded by Convert.ToUInt16.
            ushort timeout = Convert.ToUInt16(numericUpDownPCTimout.Value*60);
            ushort tvtimeout = Convert.ToUInt16(numericUpDownTVTimeout.Value * 60);
            // Checkbox flags become 0 or 1, so the high byte of each flag field in the payload is
            // always 0.
            ushort TVRelay = Convert.ToUInt16(checkBoxUseTVRelay.Checked);
            ushort PCRelay = Convert.ToUInt16(checkBoxUsePCRelay.Checked);
            ushort intpir = Convert.ToUInt16( checkBoxenableinternalpir.Checked);
            // The 0.01 nudge makes the value survive a round trip through getSettingsFromDevice:
            // 2.50 gives 2.51 / 0.004887 → 513, read back as 2.507 → 2.50, whereas 2.50 alone
            // would give 511, read back as 2.497 → 2.49.
            decimal vin = Math.Truncate((numericUpDownTVsense.Value + 0.01M) / analogVoltageRatio);
            // Caps the count at 1023, so any box value above about 5 V is sent as 1023.
            vin = vin > 1023 ? 1023 : vin;
            ushort tvsense = Convert.ToUInt16(vin);
            vin = Math.Truncate((numericUpDownPCsense.Value + 0.01M) / analogVoltageRatio);
            vin = vin > 1023 ? 1023 : vin;
            ushort pcsense = Convert.ToUInt16(vin);
            ushort invtv = Convert.ToUInt16(checkBoxinvertTV.Checked);
            ushort invpc = Convert.ToUInt16(checkBoxInvertPC.Checked);
            ushort rawir = Convert.ToUInt16(checkBoxForceRAWIR.Checked);
            ushort irrepeat = Convert.ToUInt16(numericUpDownIRRepeat.Value);
            ushort descretemode = Convert.ToUInt16(checkBoxDescreteIR.Checked);

            int arraylen = 32;
            byte[] mybytes = new byte[arraylen];
            // Each pair is high byte first: a TV timeout of 900 s (0x0384) puts 0x03 in byte 2 and
            // 0x84 in byte 3.
            mybytes[0] = (byte)(TVRelay >> 8);
            mybytes[1] = (byte)(TVRelay);
            mybytes[2] = (byte)(tvtimeout >> 8);
            mybytes[3] = (byte)(tvtimeout);
            mybytes[4] = (byte)(ondelayTV >> 8);
            mybytes[5] = (byte)(ondelayTV);

            mybytes[6] = (byte)(offdelayTV >> 8);
            mybytes[7] = (byte)(offdelayTV);
            mybytes[8] = (byte)(invtv >> 8);
            mybytes[9] = (byte)(invtv);
            mybytes[10] = (byte)(tvsense >> 8);
            mybytes[11] = (byte)(tvsense);
            mybytes[12] = (byte)(PCRelay >> 8);
            mybytes[13] = (byte)(PCRelay);

            mybytes[14] = (byte)(timeout >> 8);
            mybytes[15] = (byte)(timeout);
            mybytes[16] = (byte)(ondelay >> 8);
            mybytes[17] = (byte)ondelay;
            mybytes[18] = (byte)(offdelay >> 8);
            mybytes[19] = (byte)offdelay;
            mybytes[20] = (byte)(invpc >> 8);
            mybytes[21] = (byte)(invpc);

            mybytes[22] = (byte)(pcsense >> 8);
            mybytes[23] = (byte)(pcsense);
            mybytes[24] = (byte)(intpir >> 8);
            mybytes[25] = (byte)(intpir);
            mybytes[26] = (byte)(rawir >> 8);
            mybytes[27] = (byte)(rawir);
            mybytes[28] = (byte)(irrepeat >> 8);
            mybytes[29] = (byte)(irrepeat);

            mybytes[30] = (byte)(descretemode >> 8);
            mybytes[31] = (byte)(descretemode);

            // temp is already zero-filled by new; the loop copies the 32 packed bytes and rewrites
            // zeros into bytes 32–59.
            for (int i = 0; i < 60; i++ )
            {
                if (i < arraylen)
                {
                    temp[i] = mybytes[i];

                }
                else
                {
                    temp[i] = 0;
                }
            }

            return temp;
        }

        /// <summary>
        /// Applies a settings reply to the controls. The 16 fields start at offset 5 of data, in
        /// the same order and high-byte-first encoding as getSettings, so i - 5 equals the field's
        /// offset in that layout; the last read is data[36], so data must hold at least 37 bytes.
        /// </summary>
        private void getSettingsFromDevice(byte[] data)
        {
            int numbytes = 32;
            for (int i = 5; i < numbytes + 5; i += 2)
            {
                // Swapping the two bytes before BitConverter on a little-endian host reads data[i]
                // as the high byte: 0x03, 0x84 gives 900.
                ushort data16 = BitConverter.ToUInt16(new byte[] { data[i + 1], data[i] }, 0);
                int val = Convert.ToInt32(data16);
                Console.WriteLine("settings " + (i - 5) + " = " + val);
                // The empty catch keeps an exception raised while applying one field from stopping
                // the remaining fields.
                try
                {
                    switch (i-5)
                    {
                        case 0:
                            this.ThreadSafe(
                                () => checkBoxUseTVRelay.Checked = val != 0);
                            break;
                        // Integer division drops fractions: 900 s reads back as 15 min, but 90 s
                        // reads back as 1, not 1.5.
                        case 2:
                            this.ThreadSafe(
                                () => numericUpDownTVTimeout.Value = (val / 60));
                            break;
                        // Delays also divide as integers, so 2500 ms reads back as 2 s and any
                        // fraction sent by getSettings is lost on refresh.
                        case 4:
                            this.ThreadSafe(
                                () => numericUpDownTVonDelay.Value = (val / 1000));
                            break;
                        case 6:
                            this.ThreadSafe(
                                () => numericUpDownTVoffDelay.Value = (val / 1000));
                            break;
                        case 8:
                            this.ThreadSafe(
                                () => checkBoxinvertTV.Checked = (val != 0));
                            break;
                        // Reverses the sense scaling and truncates to two decimals: a count of 513
                        // gives 2.507031, shown as 2.50.
                        case 10:
                            decimal tvsense = Math.Truncate(val * analogVoltageRatio * 100) / 100;
                            this.ThreadSafe(
                                () => numericUpDownTVsense.Value = tvsense);
                            break;
                        case 12:
                            this.ThreadSafe(
                                () => checkBoxUsePCRelay.Checked = (val != 0));
                            break;
                        case 14:
                            this.ThreadSafe(
                                () => numericUpDownPCTimout.Value = (val / 60));
                            break;
                        case 16:
                            this.ThreadSafe(
                                () => numericUpDownPConDelay.Value = (val / 1000));
                            break;
                        case 18:
                            this.ThreadSafe(
                                () => numericUpDownPCoffDelay.Value = (val / 1000));
                            break;
                        case 20:
                            this.ThreadSafe(
                                () => checkBoxInvertPC.Checked = (val != 0));
                            break;
                        case 22:
                            decimal pcsense = Math.Truncate(val * analogVoltageRatio * 100) / 100;
                            this.ThreadSafe(
                                () => numericUpDownPCsense.Value = pcsense);
                            break;
                        case 24:
                            this.ThreadSafe(
                                () => checkBoxenableinternalpir.Checked = (val != 0));
                            break;
                        case 26:
                            this.ThreadSafe(
                                () => checkBoxForceRAWIR.Checked = (val != 0));
                            break;
                        // The count is assigned as is; a value outside the box's Minimum–Maximum
                        // range makes NumericUpDown throw, which the catch below absorbs.
                        case 28:
                            this.ThreadSafe(
                                () => numericUpDownIRRepeat.Value = val);
                            break;
                        case 30:
                            Console.WriteLine(val);
                            this.ThreadSafe(
                                () => checkBoxDescreteIR.Checked = val != 0);
                            break;
                    }
                }
                catch { }

            }
        }
        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            
            refreshData();
        }

        /// <summary>
        /// Called from parseFirmwareUpdateOutput when the loader reports that it is waiting for the
        /// device; unlike sendCommand it sends on the caller's thread.
        /// </summary>
        private void rebootDevice()
        {
            CommandMessage message = new CommandMessage(REBOOT_CMD);

            Device.SendMessage(message);
        }


        private void buttonReset_Click(object sender, EventArgs e)
        {
           
            // Sent on the UI thread, then refreshData runs only after the 500 ms pause, which also
            // freezes the form for that time.
            CommandMessage setDefaults = new CommandMessage(RESETTODEFAULTS);

           Device.SendMessage(setDefaults);

            Thread.Sleep(500);

          refreshData();
        }

        /// <summary>
        /// Fires a command without waiting: each call starts its own thread running
        /// sendCommandProcess, so several calls in a row, as in the timer tick, may reach Device in
        /// any order, and the caller never sees a result or exception.
        /// </summary>
        private void sendCommand(byte command, ushort value)
        {
            try
            {
            Thread newThread = new Thread(() => sendCommandProcess(command, value));
            newThread.Start();
            }
            catch { }
        }

        private void sendCommandProcess(byte command, ushort value)
        {
            try
            {
            byte[] data = new byte[60];
            byte[] temp = new byte[2];
            // The value goes high byte first into bytes 0–1 of a 60-byte payload, so SET_MODE with
            // 2 sends 0x00, 0x02 followed by zeros.
            temp[0] = (byte)(value >> 8);
            temp[1] = (byte)(value);
            for (int i = 0; i < 60; i++)
            {
                if (i < 2)
                {

                    data[i] = temp[i];
                }
                else
                {
                    data[i] = 0;
                }
            }
            
                // The second argument matches the two meaningful payload bytes, as
                // setClockOnDevice passes 6 for its six bytes.
                CommandMessage message = new CommandMessage(command, 2, 1, 0, data);
                Device.SendMessage(message);
            }
            catch { }
        }

        private void numericUpDownTVTimeout_ValueChanged(object sender, EventArgs e)
        {
        }

        private void numericUpDownPCTimout_ValueChanged(object sender, EventArgs e)
        {
        }

        private void numericUpDownTVonDelay_ValueChanged(object sender, EventArgs e)
        {
        }

        private void numericUpDownPConDelay_ValueChanged(object sender, EventArgs e)
        {
        }

        private void numericUpDownTVoffDelay_ValueChanged(object sender, EventArgs e)
        {
        }

        private void numericUpDownPCoffDelay_ValueChanged(object sender, EventArgs e)
        {
        }

        
        /// <summary>
        /// Only copies the chosen path into the text box; buttonUpdateFirmware_Click reads
        /// openFileDialog1.FileName, so editing the text box by hand does not change which file is
        /// used.
        /// </summary>
        private void buttonFirmwareBrowse_Click(object sender, EventArgs e)
        {
            
            try
            {
                openFileDialog1.Multiselect = false;
                openFileDialog1.CheckFileExists = true;
                // Clearing FileName first means a cancelled dialog leaves it empty, so the
                // File.Exists check in buttonUpdateFirmware_Click fails until a file is chosen
                // again.
                openFileDialog1.FileName = "";
                openFileDialog1.Filter = "Firmware files |*.hex";
                DialogResult result = openFileDialog1.ShowDialog();

                if (result == DialogResult.OK)
                {
                    this.ThreadSafe(() => textBoxfirmwareFile.Text = openFileDialog1.FileName);
                }
            }
            catch {}
        }
        
        private void buttonUpdateFirmware_Click(object sender, EventArgs e)
        {
            bool valid = File.Exists(openFileDialog1.FileName);
            if (valid)
            {
                try
                {
                    // The button stays disabled until parseFirmwareUpdateOutput sees a "Booting"
                    // line or starting the process throws below.
                    buttonUpdateFirmware.Enabled = false;
                    // The file path is wrapped in quotes so a path containing spaces stays a
                    // single argument.
                    ProcessStartInfo startInfo = new ProcessStartInfo("loader.exe", "--mcu=atmega32u4 -v -w \"" + openFileDialog1.FileName + "\"");
                    // Redirecting output requires UseShellExecute false; after
                    // BeginOutputReadLine, OutputDataReceived fires once per output line on a
                    // background thread, and the handlers touch controls only through ThreadSafe.
                    startInfo.RedirectStandardOutput = true;
                    startInfo.UseShellExecute = false;
                    startInfo.CreateNoWindow = true;
                    Process proc = new Process();
                    proc.StartInfo = startInfo;
                    proc.OutputDataReceived += proc_OutputDataReceived;
                    proc.Start();
                    proc.BeginOutputReadLine();

                }
                catch (Exception err)
                {
                    Console.WriteLine("Error Applying Firmware Update" + err.Message);
                    buttonUpdateFirmware.Enabled = true;
                }
            }
            else
            {
                MessageBox.Show("File does not exist or is invalid. Please verify the file.");
            }
        }

        /// <summary>
        /// Adds the debug tab only when asked to show it and it is hidden; every other call,
        /// including show true while already visible, falls to the else branch and removes it, so
        /// repeated Ctrl+D toggles the tab.
        /// </summary>
        private void showDebug(bool show)
        {
            if (show && !debugVisible)
            {
                this.ThreadSafe(() => tabControlMain.TabPages.Add(this.tabPageDebug));
                debugVisible = true;
            }
            else
            {
                debugVisible = false;
                this.ThreadSafe(() => tabControlMain.TabPages.Remove(this.tabPageDebug));
            }
        }

        void proc_OutputDataReceived(object sender, DataReceivedEventArgs e)
        {
            // A null Data marks the end of the redirected stream and is skipped.
            if (e.Data != null)
            {
                Console.WriteLine("Loader: " + e.Data);
                parseFirmwareUpdateOutput(e.Data);
            }
        }

        /// <summary>
        /// Matches loader lines by substring in this order, so a line containing "Read" is handled
        /// only as a Read line even if it also holds a later keyword.
        /// </summary>
        private void parseFirmwareUpdateOutput(String data)
        {
            if(data.Contains("Read"))
            {
                this.ThreadSafe(() => labelFirmwareUpdateStatus.Text = data);
            }
            else if (data.Contains("Waiting for Teensy"))
            {
                // Clearing both flags makes the next timer tick reconnect and reload settings once
                // the device is back.
                connected = false;
                dataInitialized = false;
                this.ThreadSafe(() => labelFirmwareUpdateStatus.Text = "Waiting for device...");
                rebootDevice();
            }
            else if (data.Contains("Programming"))
            {
                this.ThreadSafe(() => labelFirmwareUpdateStatus.Text = "Applying firmware update. Do not power off or disconnect device.");
            }
            else if (data.Contains("Booting"))
            {
                this.ThreadSafe(() => labelFirmwareUpdateStatus.Text = "Update complete. It is now safe to disconnect the device. Booting...");
                this.ThreadSafe(()=> buttonUpdateFirmware.Enabled = true);
            }
            else if (data == ".")
            {
                // Each line that is exactly "." advances the bar by one and wraps from 99 to 0, so
                // it shows activity rather than a true percentage.
                this.ThreadSafe(() => progressBar1.Value = ((progressBar1.Value + 1) % 100));
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Clipboard.SetText(textBoxDebugLog.Text);
        }

        /// <summary>
        /// Ctrl is tracked in ctrlpressed across KeyDown and KeyUp because each event reports a
        /// single key; Ctrl+D calls showDebug, and Ctrl+T and Ctrl+Y send the same test commands as
        /// the two Test IR buttons.
        /// </summary>
        private void FrmMain_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.ControlKey) // ctrl is pressed
            {
                ctrlpressed = true;
            }
            else if (e.KeyCode == Keys.D)
            {
                if (ctrlpressed)
                {
                    showDebug(true);
                }
            }
            else if (e.KeyCode == Keys.T)
            {
                if (ctrlpressed)
                {
                    sendCommand(TEST_POWER1, 0);
                }
            }
            else if (e.KeyCode == Keys.Y)
            {
                if (ctrlpressed)
                {
                    sendCommand(TEST_DPOWER1, 0);
                }
            }
        }

        private void FrmMain_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == (int)Keys.ControlKey) // ctrl is released
            {
                ctrlpressed = false;
            }
        }

        /// <summary>
        /// On each tick: connect if needed, keep the device in mode 2 unless the debug monitor is
        /// on, reload settings until dataInitialized is set, then queue mode, power, status and
        /// time requests; the empty catch keeps a failed Connect from ending the tick with an
        /// unhandled exception.
        /// </summary>
        private void timerClockRefresh_Tick(object sender, EventArgs e)
        {
            try
            {
                if (!connected)
                {
                    connected = Device.Connect();
                    if (!this.checkBoxDebugMonitor.Checked)
                    {
                        sendCommand(SET_MODE, 2); // start/restart run mode 
                    }
                }

                if (!dataInitialized)
                {
                    if (!this.checkBoxDebugMonitor.Checked)
                    {
                        sendCommand(SET_MODE, 2);
                    }
                    refreshData();
                }
                sendCommand(GET_MODE, 0);
                // The GET_MODE above only starts a thread, so this check reads currentRunmode as
                // it stands now; only mode 0 is pushed back to 2, which leaves mode 1 from
                // buttonLearnIR_Click in place.
                if ((currentRunmode == 0) && (!this.checkBoxDebugMonitor.Checked))
                {
                    sendCommand(SET_MODE, 2);
                }
                sendCommand(GET_PCPOWERVAL, 0);

                sendCommand(GET_TVPOWERVAL, 0);
                sendCommand(GET_STATUS, 0);
                sendCommand(GET_TIME, 0);
            }
            catch { }
        }

        /// <summary>
        /// Sends year, month, day, hour, minute and second as single bytes 0–5; the year is stored
        /// as its offset from 2000, and the byte cast keeps only the low 8 bits, so offsets beyond
        /// 255 wrap.
        /// </summary>
        private void setClockOnDevice(DateTime time)
        {
            byte[] data = new byte[60];

            for (int i = 0; i < 60; i++)
            {
                data[i] = 0;
            }

            data[0] = (byte)(time.Year - 2000);
            data[1] = (byte)(time.Month);
            data[2] = (byte)(time.Day);
            data[3] = (byte)(time.Hour);
            data[4] = (byte)(time.Minute);
            data[5] = (byte)(time.Second);

            CommandMessage message = new CommandMessage(SET_TIME, 6, 1, 0, data);
           
            Device.SendMessage(message);

        }
        /// <summary>
        /// Decodes a status reply: from offset 5, four high-byte-first values give the TV off
        /// countdown in seconds, the PC off countdown, the TV power flag and the PC power flag,
        /// each written to the log through AppendText.
        /// </summary>
        private void getStatus(byte[] data)
        {
            // tempdata is filled low byte first so BitConverter on a little-endian host yields the
            // big-endian value; bytes 0x01, 0x2C at 5–6 give 300 s.
            byte[] tempdata = new byte[2];

            tempdata[0] = data[6];
            tempdata[1] = data[5];
            ushort tvtimer = BitConverter.ToUInt16(tempdata, 0);
            Console.WriteLine("timeout value : " + tvtimer);

            TimeSpan span = new TimeSpan(0, 0, Convert.ToInt32(tvtimer));
            // Truncating TotalMinutes gives whole minutes and span.Seconds the remainder, with
            // hours folded into minutes: 3725 s logs as "62m 5s".
            AppendText("TV will turn off in " + Math.Truncate(span.TotalMinutes) + "m " + span.Seconds + "s \n");

            tempdata[0] = data[8];
            tempdata[1] = data[7];
            ushort pctimer = BitConverter.ToUInt16(tempdata, 0);
            Console.WriteLine("pctimeout value : " + pctimer);

            span = new TimeSpan(0, 0, Convert.ToInt32(pctimer));
            AppendText("PC will turn off in " + Math.Truncate(span.TotalMinutes) + "m " + span.Seconds + "s \n");

            tempdata[0] = data[10];
            tempdata[1] = data[9];
            ushort tv = BitConverter.ToUInt16(tempdata, 0);
            Console.WriteLine("istvon value : " + tv);
            // Any nonzero value counts as on.
            if(tv > 0)
            {
                AppendText("TV power is ON.\n");
            }
            else
            {
                AppendText("TV power is OFF.\n");
            }

            tempdata[0] = data[12];
            tempdata[1] = data[11];
            ushort pc = BitConverter.ToUInt16(tempdata, 0);
            Console.WriteLine("ispcon value : " + pc);
            if (pc > 0)
            {
                AppendText("PC power is ON.\n");
            }
            else
            {
                AppendText("PC power is OFF.\n");
            }
        }

        /// <summary>
        /// Reads six bytes from offset 5: the year as its offset from 1970, then month, day, hour,
        /// minute, second. An impossible combination such as month 0 makes the DateTime constructor
        /// throw ArgumentOutOfRangeException, which is not caught here.
        /// </summary>
        private void getClockFromDevice(byte[] data)
        {
            int year = Convert.ToInt32(data[5]) + 1970;
            int month = Convert.ToInt32(data[6]);
            int day = Convert.ToInt32(data[7]);
            int hour = Convert.ToInt32(data[8]);
            int minute = Convert.ToInt32(data[9]);
            int second = Convert.ToInt32(data[10]);
            DateTime time = new DateTime(year, month, day, hour, minute, second);
            // DayOfWeek prints its enum name, followed by the current culture's short date and
            // long time formats.
            string timestring = time.DayOfWeek + " " + time.ToShortDateString() + " " + time.ToLongTimeString();
            this.ThreadSafe(() => labeltime.Text = timestring);
            AppendText(timestring);
        }

        /// <summary>
        /// Parses two hex characters per byte from each even index: "0A1F" gives {0x0A, 0x1F} and
        /// an empty string gives an empty array. An odd length makes the last Substring throw
        /// ArgumentOutOfRangeException, and a non-hex pair throws FormatException.
        /// </summary>
        public static byte[] StringToByteArray(string hex)
        {
            return Enumerable.Range(0, hex.Length)
                     .Where(x => x % 2 == 0)
                     .Select(x => Convert.ToByte(hex.Substring(x, 2), 16))
                     .ToArray();
        }

        private void comboBoxCodeType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Code types above 0 other than Pronto hex take a hex value in textBoxIRCode; type 0
            // and Pronto hex take the raw text box instead, so exactly one of the two is enabled.
            int selected = ((IrCode)this.comboBoxCodeType.SelectedItem).CodeType;
            slectedirtype = selected;
            if (selected > 0 && selected != ProntoHex.CodeType)
            {
                this.ThreadSafe(() => this.textBoxIRrawcode.Enabled = false);
                this.ThreadSafe(() => this.textBoxIRCode.Enabled = true);
            }
            else
            {
                this.ThreadSafe(() => this.textBoxIRrawcode.Enabled = true);
                this.ThreadSafe(() => this.textBoxIRCode.Enabled = false);
            }
        }

        private void buttonClearLog_Click(object sender, EventArgs e)
        {
            this.ThreadSafe(() => textBoxDebugLog.Text = "");
        }

        private void textBoxIRCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Backspace always passes; any other character that is not a hex digit is marked
            // handled and so never reaches the box.
            if (e.KeyChar != '\b')
            {
                e.Handled = !Uri.IsHexDigit(e.KeyChar);
            }
        }

        private void textBoxIRlength_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != '\b')
            {
                e.Handled = !char.IsDigit(e.KeyChar);
            }
        }

        private void textBoxIRrawcode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != '\b')
            {
                // Raw codes allow digits, commas and spaces only, so a list like "9000, 4500, 560"
                // can be typed.
                e.Handled = !(char.IsDigit(e.KeyChar) || e.KeyChar == ',' || e.KeyChar == ' ');
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            AboutWindow about = new AboutWindow();
            about.ShowDialog();
        }

        private void checkBoxDebugMonitor_CheckedChanged(object sender, EventArgs e)
        {
            // Mode 0 while monitoring, 2 otherwise; the timer tick checks the same box before
            // sending SET_MODE 2, so it does not undo the monitor setting.
            if (this.checkBoxDebugMonitor.Checked)
            {
                sendCommand(SET_MODE, 0);
            }
            else
            {
                sendCommand(SET_MODE, 2);
            }
        }

        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Goes through sendCommand, so closing the form does not wait for the command to be
            // sent.
            sendCommand(SET_MODE, 0); // stop run mode
        }

        private void buttonTestIR_Click(object sender, EventArgs e)
        {
            sendCommand(TEST_POWER1, 0);

        }

        private void buttonLearnIR_Click(object sender, EventArgs e)
        {
            sendCommand(SET_MODE, 1);
        }

        private void tabPageDebug_Click(object sender, EventArgs e)
        {
        }

        private void buttonTestIR2_Click(object sender, EventArgs e)
        {
            sendCommand(TEST_DPOWER1, 0);
        }

        private void comboBoxCodeType2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same rule as comboBoxCodeType_SelectedIndexChanged, applied to the second code's
            // boxes and stored in slectedirtype2.
            int selected = ((IrCode)this.comboBoxCodeType2.SelectedItem).CodeType;
            slectedirtype2 = selected;
            if (selected > 0 && selected != ProntoHex.CodeType)
            {
                this.ThreadSafe(() => this.textBoxRawIR2.Enabled = false);
                this.ThreadSafe(() => this.textBoxIRValue2.Enabled = true);
            }
            else
            {
                this.ThreadSafe(() => this.textBoxRawIR2.Enabled = true);
                this.ThreadSafe(() => this.textBoxIRValue2.Enabled = false);
            }
        }

        /// <summary>
        /// The Contains checks keep the off-code tab from being added twice or removed when absent;
        /// the tab, second test button and its picture show only in discrete mode, which
        /// getSettings sends as its last field.
        /// </summary>
        private void checkBoxDescreteIR_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBoxDescreteIR.Checked)
            {
                if (!this.tabControlIR.TabPages.Contains(tabPageIrOff))
                {
                    this.tabControlIR.TabPages.Add(tabPageIrOff);
                }

                this.tabPageIrOn.Text = "Power On";
                this.buttonTestIR.Text = "Test IR On";
                this.buttonTestIR2.Visible = true;
                this.pictureBox22.Visible = true;
                
            }
            else
            {
                if (this.tabControlIR.TabPages.Contains(tabPageIrOff))
                {
                    this.tabControlIR.TabPages.Remove(tabPageIrOff);
                }
                this.tabPageIrOn.Text = "Power On / Off";
                this.buttonTestIR.Text = "Test IR On/Off";
                this.buttonTestIR2.Visible = false;
                this.pictureBox22.Visible = false;

            }
        }

        private void pictureBox15_Click(object sender, EventArgs e)
        {
        }

        private void pictureBox19_Click(object sender, EventArgs e)
        {
        }
    }
}
