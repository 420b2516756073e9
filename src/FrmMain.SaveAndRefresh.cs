/*
 * Exchanges settings with a USB HID device: it packs UI values (alarms, IR codes, raw IR timings,
 * version text, relay and delay numbers) into 60-byte CommandMessage payloads and sends them
 * through Device, and it turns received byte arrays back into strings, numbers and alarm controls,
 * reading a count at index 2 and the payload from index 5. Multi-byte numbers go out high byte
 * first. Saving runs on the UI thread in a fixed order: an optional SET_MODE 2, then settings,
 * alarms, clock, both IR codes, and finally a refresh. Raw IR transfers and refreshes run on
 * worker threads started by sendRaw, refreshData and refreshIRData. The refreshes reset the shared
 * rawCodes and rawCodes2 lists to zeros and then send GET requests spaced by sleeps. UI changes
 * from worker threads go through ThreadSafe.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using UsbHid.USB.Classes.Messaging;
namespace USB2550HidTest.Forms
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Builds the 60-byte alarm payload from the seven alarm controls, using 8 bytes per alarm.
        /// Within each alarm, the first four bytes come from entry 0 of the control's data and the
        /// next four from entry 1, each as active flag, day of week, hour and minute. For example,
        /// alarm 3's second entry lands at offsets 20 to 23. Seven alarms fill offsets 0 to 55,
        /// which is the 0x38 length callers send; offsets 56 to 59 stay zero.
        /// </summary>
        byte[] getAlarmSettings()
        {
            byte[] data = new byte[60];

            for (int x = 0; x < 60; x++)
            {
                data[x] = 0;
            }

            alarmData[] alarm1 = alarmControl1.getAlarmData();
            alarmData[] alarm2 = alarmControl2.getAlarmData();
            alarmData[] alarm3 = alarmControl3.getAlarmData();
            alarmData[] alarm4 = alarmControl4.getAlarmData();
            alarmData[] alarm5 = alarmControl5.getAlarmData();
            alarmData[] alarm6 = alarmControl6.getAlarmData();
            alarmData[] alarm7 = alarmControl7.getAlarmData();


            List<alarmData[]> alarms = new List<alarmData[]>();
            alarms.Add(alarm1);
            alarms.Add(alarm2);
            alarms.Add(alarm3);
            alarms.Add(alarm4);
            alarms.Add(alarm5);
            alarms.Add(alarm6);
            alarms.Add(alarm7);




            for (int i = 0; i < alarms.Count; i++)
            {
                // Convert.ToByte turns true into 1 and false into 0, and it throws on values
                // outside 0 to 255. A control that returns fewer than two entries also throws
                // here. The catch keeps one such alarm from stopping the others.
                try
                {
                    data[i * 8 + 0] = Convert.ToByte(alarms[i][0].Active);
                    data[i * 8 + 1] = Convert.ToByte(alarms[i][0].DayOfWeek);
                    data[i * 8 + 2] = Convert.ToByte(alarms[i][0].Hour);
                    data[i * 8 + 3] = Convert.ToByte(alarms[i][0].Minute);
                    data[i * 8 + 4] = Convert.ToByte(alarms[i][1].Active);
                    data[i * 8 + 5] = Convert.ToByte(alarms[i][1].DayOfWeek);
                    data[i * 8 + 6] = Convert.ToByte(alarms[i][1].Hour);
                    data[i * 8 + 7] = Convert.ToByte(alarms[i][1].Minute);
                }
                catch
                {
                    data[i * 8 + 1] = 0;
                    data[i * 8 + 2] = 0;
                    data[i * 8 + 3] = 0;
                    data[i * 8 + 4] = 0;
                    data[i * 8 + 5] = 0;
                    data[i * 8 + 6] = 0;
                    data[i * 8 + 7] = 0;
                }

            }



            return data;
        }

        /// <summary>
        /// Reads alarm records from a received array: data[2] is the payload byte count and the
        /// payload starts at data[5], read as 4-byte records of active flag, day, hour and minute.
        /// A count of 56 gives 14 records covering alarms 1 to 7.
        /// </summary>
        private void populateAlarms(byte[] data)
        {

            List<alarmData> alarms = new List<alarmData>();
            // populateAlarmUI pairs the records, so this count needs to be a multiple of 8.
            int max = Convert.ToInt32(data[2]);
            for (int i = 0; i < max; i += 4)
            {
                // Records are 4 bytes and each alarm has two of them, so i/8 gives the alarm
                // index. For example, i=8 and i=12 both give AlarmNum 2.
                int AlarmNum = i / 8 + 1;
                // Gives 0 for the first record of each alarm and 1 for the second; for example,
                // i=8 gives 0 and i=12 gives 1.
                int OnOff = (i / 4) % 2;
                byte act = data[i + 5];
                byte day = data[i + 6];
                byte hour = data[i + 7];
                byte min = data[i + 8];
                // Convert.ToBoolean on a byte makes any nonzero active byte true.
                alarmData alm = new alarmData(AlarmNum, OnOff, Convert.ToBoolean(act), Convert.ToInt32(day), Convert.ToInt32(hour), Convert.ToInt32(min));
                alarms.Add(alm);
            }

            populateAlarmUI(alarms);


        }

        /// <summary>
        /// Adapts the IR controls to a firmware version number. A value of 0 changes nothing, and 7
        /// or above shows groupBoxDiscreteIR. Any other value below 7, negatives included, hides
        /// buttonTestIR2, pictureBox22 and that group, and removes tabPageIrOff from tabControlIR.
        /// </summary>
        private void enforcefirwareRestrictions(int fwVer)
        {         

            if (fwVer != 0 && fwVer >= 7)
            {
                this.groupBoxDiscreteIR.Visible = true;

            }

            if (fwVer != 0 && fwVer < 7)
            {
                this.buttonTestIR2.Visible = false;
                this.pictureBox22.Visible = false;
                this.groupBoxDiscreteIR.Visible = false;
                this.tabControlIR.TabPages.Remove(tabPageIrOff);
            }
        }


        /// <summary>
        /// Hands each consecutive pair of records to the alarm control numbered by the first
        /// record's AlarmNum. The list needs an even count, since alarms[i + 1] is read for every
        /// even i. An AlarmNum outside 1 to 7 is skipped without error.
        /// </summary>
        private void populateAlarmUI(List<alarmData> alarms)
        {
            for (int i = 0; i < alarms.Count; i += 2)
            {
                // A fresh two-element array is built for each pair, so no two controls receive the
                // same array.
                alarmData[] ad = new alarmData[2];
                ad[0] = alarms[i];
                ad[1] = alarms[i + 1];
                switch (alarms[i].AlarmNum)
                {
                    case 1:


                        alarmControl1.setAlarmData(alarms[i].AlarmNum, ad);
                        break;
                    case 2:
                        alarmControl2.setAlarmData(alarms[i].AlarmNum, ad);
                        break;
                    case 3:
                        alarmControl3.setAlarmData(alarms[i].AlarmNum, ad);
                        break;
                    case 4:
                        alarmControl4.setAlarmData(alarms[i].AlarmNum, ad);
                        break;
                    case 5:
                        alarmControl5.setAlarmData(alarms[i].AlarmNum, ad);
                        break;
                    case 6:
                        alarmControl6.setAlarmData(alarms[i].AlarmNum, ad);
                        break;
                    case 7:
                        alarmControl7.setAlarmData(alarms[i].AlarmNum, ad);
                        break;

                }

            }

        }
        /// <summary>
        /// Reads data[2] as a character count and maps each payload byte from data[5] onward to the
        /// char with the same code; for example, 0x41 and 0x42 with a count of 2 give "AB". The
        /// result is also written to the console.
        /// </summary>
        private string getStringValue(byte[] data)
        {
            string retVal = "";
            int length = Convert.ToInt32(data[2]);

            for (int i = 0; i < length; i++)
            {
                retVal += (char)(data[i + 5]);

            }
            Console.WriteLine("Recieved value : " + retVal);
            return retVal;
        }

        /// <summary>
        /// Uses the same layout as getStringValue, but each byte becomes two uppercase hex digits;
        /// for example, 0x1A and 0x05 give "1A05".
        /// </summary>
        private string getHexValue(byte[] data)
        {

            string retVal = "";
            int length = Convert.ToInt32(data[2]);

            for (int i = 0; i < length; i++)
            {
                retVal += data[i + 5].ToString("X2");

            }
            Console.WriteLine("Recieved value : " + retVal);
            return retVal;


        }

        /// <summary>
        /// Reads the signed 16-bit value with data[5] as the high byte and data[6] as the low byte.
        /// The bytes are placed in swapped order because BitConverter reads in host byte order,
        /// which gives this result on a little-endian machine: 0x01, 0x2C gives 300 and 0xFF, 0xFF
        /// gives -1.
        /// </summary>
        private int getIntValue(byte[] data)
        {


            short s = System.BitConverter.ToInt16(new byte[] { data[6], data[5] }, 0);
            Console.WriteLine("Recieved value : " + s.ToString());
            return s;
        }

        /// <summary>
        /// Unsigned twin of getIntValue: 0xFF, 0xFF gives 65535 instead of -1.
        /// </summary>
        private int getUIntValue(byte[] data)
        {


            ushort ur = System.BitConverter.ToUInt16(new byte[] { data[6], data[5] }, 0);
            Console.WriteLine("Recieved value : " + ur.ToString());
            return ur;
        }

        /// <summary>
        /// Appends one line to the debug log from any thread by way of ThreadSafe.
        /// </summary>
        private void AppendText(string p)
        {
            ThreadSafe(delegate ()
            {
                textBoxDebugLog.AppendText(p + Environment.NewLine);
            });

        }

        /// <summary>
        /// Clears the connected and dataInitialized flags first. It then blanks the device, run
        /// mode and software labels and disables checkBox1 and the save, refresh, reset and
        /// firmware buttons. Each change is its own ThreadSafe call, so from a worker thread each
        /// one waits for the UI thread in turn. Because refreshDataProcess enables those buttons
        /// from dataInitialized, a refresh leaves them disabled while the flag stays false.
        /// </summary>
        private void DeviceOnDisConnected()
        {

            connected = false;
            dataInitialized = false;

            ThreadSafe(delegate ()
            {
                checkBox1.Enabled = false;
            });

            ThreadSafe(delegate ()
            {
                labelDevice.Text = "";
            });

            ThreadSafe(delegate ()
            {
                labelRunMode.Text = "";
            });
            ThreadSafe(delegate ()
            {
                labelSW.Text = "";
            });

            ThreadSafe(delegate ()
            {
                buttonSave.Enabled = false;
            });

            ThreadSafe(delegate ()
            {
                buttonRefresh.Enabled = false;
            });

            ThreadSafe(delegate ()
            {
                buttonReset.Enabled = false;
            });

            ThreadSafe(delegate ()
            {
                buttonUpdateFirmware.Enabled = false;
            });
        }
        /// <summary>
        /// Only re-enables checkBox1; the buttons come back when refreshDataProcess finds
        /// dataInitialized set.
        /// </summary>
        private void DeviceOnConnected()
        {


            ThreadSafe(delegate ()
            {
                checkBox1.Enabled = true;

            });



        }

        /// <summary>
        /// Runs the delegate on the UI thread. When called from another thread it uses Invoke,
        /// which blocks the caller until the UI thread has run the delegate; on the UI thread it
        /// calls the delegate directly.
        /// </summary>
        private void ThreadSafe(MethodInvoker method)
        {
            if (InvokeRequired)
                Invoke(method);
            else
                method();
        }
        /// <summary>
        /// Produces lowercase hex with no separators, two characters per byte; for example, {0x0A,
        /// 0xFF} gives "0aff". The builder's capacity matches that length exactly.
        /// </summary>
        public static string ByteArrayToHexString(byte[] ba)
        {
            var hex = new System.Text.StringBuilder(ba.Length * 2);
            foreach (byte b in ba)
            {
                hex.AppendFormat("{0:x2}", b);
            }
            return hex.ToString();
        }

        /// <summary>
        /// Builds a string from bytes by character code and drops every zero byte rather than
        /// stopping at the first, so 'A', 0, 'B' gives "AB". Null or empty input gives an empty
        /// string.
        /// </summary>
        private static string ByteArrayToString(System.Collections.Generic.ICollection<byte> input)
        {
            string result = string.Empty;
            if (input != null && input.Count > 0)
            {


                foreach (byte b in input)
                {
                    if (b != 0)
                    {
                        result += ((char)b).ToString();
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Produces uppercase hex pairs joined by commas; for example, {0x0A, 0xFF} gives "0A,FF".
        /// Null or empty input gives an empty string.
        /// </summary>
        private static string ByteArrayToStringValue(System.Collections.Generic.ICollection<byte> input)
        {
            string result = string.Empty;
            if (input != null && input.Count > 0)
            {
                bool isFirst = true;
                foreach (var b in input)
                {
                    result += isFirst ? string.Empty : ",";
                    result += b.ToString("X2");
                    isFirst = false;
                }
            }
            return result;
        }

        /// <summary>
        /// Only logs to the console, whichever way the box changed.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, System.EventArgs e)
        {
            Console.WriteLine("DEVICE IS CONNECTED");
        }

        

        /// <summary>
        /// Sends the command chosen in commandComboBox. Its CommandMessage comes from the
        /// comandDesc in the item's Tag, and its name from the item's text. A name containing "SET"
        /// gets a payload built from the matching input controls; any other name goes out as a bare
        /// command.
        /// </summary>
        private void testCommandButton_Click(object sender, System.EventArgs e)
        {
            

            // Both raw lists are reset to RAWBUFF * 2 zeros before anything is sent, the same
            // reset the refresh workers perform.
            rawCodes = new List<ushort>();
            for (int i = 0; i < RAWBUFF * 2; i++)
            {
                rawCodes.Add(0);
            }

            rawCodes2 = new List<ushort>();
            for (int i = 0; i < RAWBUFF * 2; i++)
            {
                rawCodes2.Add(0);
            }

            CommandMessage cmd = ((comandDesc)((ListViewItem)commandComboBox.SelectedItem).Tag).command;
            string cmdName = ((ListViewItem)commandComboBox.SelectedItem).Text;

            // The branches test with Contains, so their order decides which one matches.
            // "SET_TIMEOUT_CMD" also contains "SET_TIME" but is caught first by the relay branch.
            // A name that extends an earlier one, such as one with a trailing 2, would land in
            // that earlier branch.
            if (cmdName.Contains("SET"))
            {
                byte[] data = new byte[60];
                if (cmdName.Contains("SET_SWVER") || cmdName.Contains("SET_HWVER"))
                {


                    // Each text character becomes one byte, zero-padded to 60, and the length byte
                    // is the character count. Convert.ToByte throws on a character above U+00FF.
                    char[] strArray = this.comboBox1.Text.ToCharArray();
                    for (int i = 0; i < 60; i++)
                    {
                        if (i < strArray.Length)
                        {
                            data[i] = System.Convert.ToByte(strArray[i]);
                        }
                        else
                        {
                            data[i] = 0x00;
                        }
                    }

                    // Single-packet message: the 1 and 0 sit where sendRawProcess passes the
                    // packet count and the packet index.
                    cmd = new CommandMessage(cmd.Command, System.Convert.ToByte(strArray.Length), 1, 0, data);
                }
                else if (cmdName.Contains("SET_RAWCODE"))
                {

                    // sendRaw returns as soon as its worker thread starts. The 1.5 s sleep here,
                    // which blocks the UI thread, spaces the starts of the two raw transfers.
                    sendRaw(0);
                    Thread.Sleep(1500);
                    sendRaw(1);

                    
                }
                else if (cmdName.Contains("SET_CODETYPE"))
                {
                    // Two-byte values go high byte first: a code type of 0x0102 gives data[0] =
                    // 0x01 and data[1] = 0x02, with a length of 2.
                    ushort code = Convert.ToUInt16(((IrCode)comboBoxCodeType.SelectedItem).CodeType);
                    byte[] retVal = new byte[2];
                    retVal[0] = (byte)(code >> 8);
                    retVal[1] = (byte)(code);
                    for (int i = 0; i < 60; i++)
                    {
                        if (i < 2)
                        {
                            data[i] = retVal[i];
                        }
                        else
                        {
                            data[i] = 0x00;
                        }
                    }


                    cmd = new CommandMessage(cmd.Command, 2, 1, 0, data);
                }
                else if (cmdName.Contains("SET_CODELEN"))
                {
                    // The length text is parsed as decimal, so "300" gives 0x01, 0x2C. Text that
                    // is not a whole number from 0 to 65535 throws here.
                    ushort code = Convert.ToUInt16(textBoxIRlength.Text);
                    byte[] retVal = new byte[2];
                    retVal[0] = (byte)(code >> 8);
                    retVal[1] = (byte)(code);
                    for (int i = 0; i < 60; i++)
                    {
                        if (i < 2)
                        {
                            data[i] = retVal[i];
                        }
                        else
                        {
                            data[i] = 0x00;
                        }
                    }


                    cmd = new CommandMessage(cmd.Command, 2, 1, 0, data);
                }
                else if (cmdName.Contains("SET_CODEVALUE"))
                {

                    string codeString = this.textBoxIRCode.Text;
                    byte[] code = StringToByteArray(codeString);

                    // The parsed bytes are reversed before sending, so the last parsed byte ends
                    // up in data[0].
                    Array.Reverse(code);
                    for (int i = 0; i < 60; i++)
                    {
                        if (i < code.Length)
                        {
                            data[i] = code[i];
                        }
                        else
                        {
                            data[i] = 0x00;
                        }
                    }


                    cmd = new CommandMessage(cmd.Command, System.Convert.ToByte(code.Length), 1, 0, data);
                }
                else if (cmdName.Contains("SET_RELAY") || cmdName.Contains("SET_TIMEOUT_CMD") || cmdName.Contains("SET_PCTIMEOUT_CMD") || cmdName.Contains("SET_PCOFFDELAY") || cmdName.Contains("SET_PCONDELAY") || cmdName.Contains("SET_TVOFFDELAY") || cmdName.Contains("SET_MODE"))
                {
                    // These commands share one layout: the comboBox1 text as a 16-bit number, high
                    // byte first.
                    ushort val = Convert.ToUInt16(this.comboBox1.Text);
                    byte[] retVal = new byte[2];
                    retVal[0] = (byte)(val >> 8);
                    retVal[1] = (byte)(val);
                    for (int i = 0; i < 60; i++)
                    {
                        if (i < 2)
                        {
                            data[i] = retVal[i];
                        }
                        else
                        {
                            data[i] = 0x00;
                        }
                    }


                    cmd = new CommandMessage(cmd.Command, 2, 1, 0, data);
                }
                else if (cmdName.Contains("SET_ALARMS"))
                {
                    data = getAlarmSettings();
                    // 0x38 is 56, the number of bytes getAlarmSettings fills for seven alarms.
                    cmd = new CommandMessage(cmd.Command, 0x38, 1, 0, data);
                }
                else if (cmdName.Contains("SET_TIME"))
                {
                    // Sets the device clock to this PC's local time.
                    setClockOnDevice(System.DateTime.Now);
                }
                else if (cmdName.Contains("SET_SETTINGS"))
                {
                    CommandMessage settingsCmd = new CommandMessage(SET_SETTINGS, 32, 1, 0, getSettings());
                    Device.SendMessage(settingsCmd);
                }

                else
                {

                    // Unmatched SET names fall back to the same character layout as the version
                    // commands.
                    Console.WriteLine("UnKnown payload type");

                    char[] strArray = this.comboBox1.Text.ToCharArray();
                    for (int i = 0; i < 60; i++)
                    {
                        if (i < strArray.Length)
                        {
                            data[i] = System.Convert.ToByte(strArray[i]);
                        }
                        else
                        {
                            data[i] = 0x00;
                        }
                    }
                    cmd = new CommandMessage(cmd.Command, System.Convert.ToByte(strArray.Length), 1, 0, data);
                }
            }
            else
            {
                // Non-SET commands are rebuilt with only the command byte.
                cmd = new CommandMessage(cmd.Command);

            }

            // Every path ends here. The SET_RAWCODE, SET_TIME and SET_SETTINGS branches leave cmd
            // as the message taken from the list item, so that message is sent after their own.
            Device.SendMessage(cmd);
        }

        /// <summary>
        /// Writes every setting to the device on the UI thread, in this order: SET_MODE 2 unless
        /// the debug monitor box is checked, then settings, alarms, clock, IR code 0 and IR code 1,
        /// and finally a refresh to read everything back. The 100 ms sleeps block the UI thread
        /// between steps. The catch only sees exceptions raised on this thread, because saveIRdata
        /// reports its own errors and the raw transfers and the refresh run elsewhere.
        /// </summary>
        private void buttonSave_Click(object sender, System.EventArgs e)
        {
            try
            {
                ThreadSafe(delegate ()
                {
                    pictureBoxDataAccess.Visible = true;
                });
                ThreadSafe(delegate ()
                {
                    labelStatus.Text = "Saving Settings, please wait.";
                });


                if (!checkBoxDebugMonitor.Checked)
                {
                    sendCommand(SET_MODE, 2);
                }

                CommandMessage cmd = new CommandMessage(SET_SETTINGS, 32, 1, 0, getSettings());
                Device.SendMessage(cmd);
                CommandMessage cmd2 = new CommandMessage(SET_ALARMS, 0x38, 1, 0, getAlarmSettings());
                Device.SendMessage(cmd2);
                Thread.Sleep(100);

                setClockOnDevice(System.DateTime.Now);
                // Each saveIRdata call starts a raw transfer thread and returns. The 100 ms sleeps
                // do not wait for those transfers, so the refresh may begin while raw packets are
                // still going out.
                saveIRdata(0);
                System.Threading.Thread.Sleep(100);
                saveIRdata(1);
                System.Threading.Thread.Sleep(100);
                // refreshData returns at once; the refresh worker sets and later clears its own
                // status text and busy picture.
                refreshData();

                ThreadSafe(delegate ()
                {
                    labelStatus.Text = "";
                });
                ThreadSafe(delegate ()
                {
                    pictureBoxDataAccess.Visible = false;
                });


            }
            catch
            {

                MessageBox.Show("Error saving settings, please try again. If this problem continues, reset the device to default settings. ");
            }
        }

        /// <summary>
        /// Sends one IR code: first the value bytes, then the length, then the type, each in a
        /// 60-byte payload, and finally it starts the raw timing transfer for the same code. Code 0
        /// reads textBoxIRCode, textBoxIRlength and comboBoxCodeType; code 1 reads textBoxIRValue2,
        /// textBoxRawLength2 and comboBoxCodeType2. Any exception on this thread ends in one
        /// message box, and messages already sent stay sent.
        /// </summary>
        private void saveIRdata(int codenum)
        {
            try
            {
                byte[] data = new byte[60];
                CommandMessage cmd = new CommandMessage(0x00);

                string IRCode = "";
                switch (codenum)
                {
                    case 0:
                        IRCode = this.textBoxIRCode.Text;
                        break;
                    case 1:
                        IRCode = this.textBoxIRValue2.Text;
                        break;
                 

                }
                // Reversed like the SET_CODEVALUE test command, so the last parsed byte goes
                // first.
                byte[] code = StringToByteArray(IRCode);

                Array.Reverse(code);
                for (int i = 0; i < 60; i++)
                {
                    if (i < code.Length)
                    {
                        data[i] = code[i];
                    }
                    else
                    {
                        data[i] = 0x00;
                    }
                }


                ushort len = 0;
                short codetype = 0;

                byte irHexCmdatt = 0x00;
                byte irCodeTypeAtt = 0x00;

                // Code 0 uses SET_CODEVALUE, SET_CODELEN and SET_CODETYPE. Code 1 uses the same
                // three of code 2. Any other number sends 0x00 messages with attribute bytes of 0.
                switch (codenum)
                {
                    case 0:
                        try
                        {
                            irHexCmdatt = SET_CODELEN;
                            irCodeTypeAtt = SET_CODETYPE;
                            // A length that does not parse, or no code type chosen, goes on to
                            // the outer catch, which tells the user before any of this code is
                            // sent.
                            cmd = new CommandMessage(SET_CODEVALUE, System.Convert.ToByte(code.Length), 1, 0, data);
                            len = System.Convert.ToUInt16(textBoxIRlength.Text);
                            codetype = System.Convert.ToInt16(((IrCode)comboBoxCodeType.SelectedItem).CodeType);


                        }
                        catch
                        {
                            throw;
                        }
                        break;
                    case 1:

                        try
                        {
                            irHexCmdatt = SET_CODELEN2;
                            irCodeTypeAtt = SET_CODETYPE2;
                            cmd = new CommandMessage(SET_CODEVALUE2, System.Convert.ToByte(code.Length), 1, 0, data);
                            len = System.Convert.ToUInt16(textBoxRawLength2.Text);
                            codetype = System.Convert.ToInt16(((IrCode)comboBoxCodeType2.SelectedItem).CodeType);
                        }
                        catch
                        {
                            throw;
                        }
                        break;
                 

                }
                Device.SendMessage(cmd);




                // The length goes high byte first, so 300 gives 0x01, 0x2C.
                byte[] retVal = new byte[2];
                retVal[0] = (byte)(len >> 8);
                retVal[1] = (byte)(len);
                for (int i = 0; i < 60; i++)
                {
                    if (i < 2)
                    {
                        data[i] = retVal[i];
                    }
                    else
                    {
                        data[i] = 0x00;
                    }
                }


                cmd = new CommandMessage(irHexCmdatt, 2, 1, 0, data);
                Device.SendMessage(cmd);

                retVal = new byte[2];
                // The signed type is split the same way, so -1 would give 0xFF, 0xFF.
                retVal[0] = (byte)(codetype >> 8);
                retVal[1] = (byte)(codetype);
                for (int i = 0; i < 60; i++)
                {
                    if (i < 2)
                    {
                        data[i] = retVal[i];
                    }
                    else
                    {
                        data[i] = 0x00;
                    }
                }


                cmd = new CommandMessage(irCodeTypeAtt, 2, 1, 0, data);
                Device.SendMessage(cmd);
                // Starts the raw transfer on its own thread; this method returns before that
                // transfer finishes.
                sendRaw(codenum);

            }
            catch (Exception)
            {

                MessageBox.Show("Error saving IR data, please try again. If this problem continues, reset the device to default settings. ");

            }
        }

        /// <summary>
        /// Starts sendRawProcess for code num on a new thread and returns at once. An exception
        /// while reading the type box, such as when no item is selected, is swallowed and nothing
        /// is sent. The new thread is a foreground thread, the .NET default, so it keeps the
        /// process alive until it ends.
        /// </summary>
        private void sendRaw(int num)
        {
            Thread rawThread;
            try
            {

                // The code type is read here, on the calling thread, before the worker starts, from
                // the type box of the code that is sent.
                bool pronto = (((IrCode)(num == 0 ? comboBoxCodeType : comboBoxCodeType2).SelectedItem).CodeType == ProntoHex.CodeType);
                rawThread = new Thread(() => sendRawProcess(num, pronto));
                rawThread.Start();
            }
            catch
            {

            }
        }

        /// <summary>
        /// Worker that sends the raw timing list for code num as a numbered series of 60-byte
        /// packets, 100 ms apart. Code 0 uses SET_RAWCODE and textBoxIRrawcode; code 1 uses
        /// SET_RAWCODE2 and textBoxRawIR2. Each packet holds 30 values of 16 bits, each high byte
        /// first. Every exception is swallowed, so a failure ends the series without notice.
        /// </summary>
        private void sendRawProcess(int num, bool pronto)
        {
            try
            {



                string codestr = "";
                byte rawcmdatt = 0x00;

                switch (num)
                {
                    case 0:
                        rawcmdatt = SET_RAWCODE;
                        codestr = this.textBoxIRrawcode.Text;
                        break;
                    case 1:
                        rawcmdatt = SET_RAWCODE2;
                        codestr = this.textBoxRawIR2.Text;
                        break;
                  

                }


                // Normal codes are comma-separated decimal with empty entries dropped; Pronto
                // codes are space-separated hex. The Pronto split keeps empty entries, so two
                // spaces in a row give an empty string that fails to parse and is sent as 0.
                string[] s = codestr.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);

                if (pronto)
                {
                    s = codestr.Split(new char[] { ' ' });
                }
                byte[] rawMsgBytes = new byte[RAWBUFF * 2];
                ushort[] irValues = new ushort[RAWBUFF];
                int valueCount = 0;
                int bytesLeft = RAWBUFF * 2;
                int packetCount = 0;
                int bytecount = 0;
                // If RAWBUFF were 100, 100 % 60 would be 40, so packetCount would be 200 / 60 + 1
                // = 4, and the packets would carry 60, 60, 60 and 20 bytes.
                if (RAWBUFF % 60 > 0)
                {
                    packetCount = ((RAWBUFF * 2) / 60) + 1;

                }
                else
                {
                    packetCount = (RAWBUFF * 2) / 60;
                }
                // With more values than RAWBUFF, a message box is shown from this worker thread
                // and nothing is sent.
                if (s.Length <= RAWBUFF)
                {
                    for (int j = 0; j < s.Length; j++)
                    {
                        ushort irCodeValue = 0;

                        // An entry that does not parse, or that exceeds 65535, is stored as 0 in
                        // its slot, so later values keep their positions. Slots past the last
                        // entry also stay 0.
                        try
                        {
                            if (pronto)
                            {
                                irCodeValue = System.Convert.ToUInt16(s[j].Trim(), 16);
                            }
                            else
                            {
                                irCodeValue = System.Convert.ToUInt16(s[j].Trim());
                            }

                        }
                        catch
                        {
                        };
                        irValues[j] = irCodeValue;
                        valueCount++;

                    }


                    for (int j = 0; j < packetCount; j++)
                    {
                        if (bytesLeft > 60)
                        {
                            bytecount = 60;
                        }
                        else
                        {
                            bytecount = bytesLeft;
                        }

                        rawMsgBytes = new byte[60];

                        int subpos = 0;

                        // Packet j holds values 30*j to 30*j + 29, and slots at or past RAWBUFF
                        // are zeroed. With RAWBUFF at 100, the last packet's 20 bytes hold values
                        // 90 to 99.
                        for (int k = 0; k < bytecount; k += 2)
                        {
                            int pos = subpos + (30 * j);
                            subpos++;
                            if (pos < RAWBUFF)
                            {
                                rawMsgBytes[k] = (byte)(irValues[pos] >> 8);
                                rawMsgBytes[k + 1] = (byte)(irValues[pos]);
                            }
                            else
                            {
                                rawMsgBytes[k] = 0x00;
                                rawMsgBytes[k + 1] = 0x00;
                            }
                        }
                        for (int k = bytecount; k < 60; k++)
                        {

                            rawMsgBytes[k] = 0x00;

                        }


                        // The message carries this packet's byte count, the total packet count and
                        // the zero-based packet index.
                        byte len = System.Convert.ToByte(bytecount);
                        byte bmaxcount = System.Convert.ToByte(packetCount);
                        byte index = System.Convert.ToByte(j);
                        CommandMessage cmd = new CommandMessage(rawcmdatt, len, bmaxcount, index, rawMsgBytes);

                        if (num == 0)
                        {
                            Device.SendMessage(cmd);
                        }
                        else
                        {
                            Device.SendMessage(cmd);
                        }

                        bytesLeft -= 60;


                        // Spaces the packets 100 ms apart, so four packets take about 400 ms per
                        // transfer.
                        Thread.Sleep(100);
                    }


                }
                else
                {
                    MessageBox.Show("RAW IR code buffer exceeded. This code is too long and cannot be supported.");
                }
            }
            catch
            {
            }

        }



        /// <summary>
        /// Starts refreshDataProcess on a new thread and returns at once.
        /// </summary>
        private void refreshData()
        {

            Thread refreshThread = new Thread(new ThreadStart(refreshDataProcess));
            refreshThread.Start();

        }

        /// <summary>
        /// Starts refreshIRDataProcess on a new thread and returns at once.
        /// </summary>
        private void refreshIRData()
        {

            Thread refreshThread = new Thread(new ThreadStart(refreshIRDataProcess));
            refreshThread.Start();

        }



        /// <summary>
        /// Requests the length, type and value of both IR codes, then both raw timing lists, and
        /// reads no replies itself. The waits add up to 3.2 s: six 200 ms gaps and one 2 s gap,
        /// with no wait after the last request.
        /// </summary>
        private void refreshIRDataProcess()
        {
            CommandMessage cmd2 = new CommandMessage(GET_CODELEN);
            Device.SendMessage(cmd2);

            Thread.Sleep(200);
            cmd2 = new CommandMessage(GET_CODETYPE);
            Device.SendMessage(cmd2);
            Thread.Sleep(200);

            cmd2 = new CommandMessage(GET_CODEVALUE);
            Device.SendMessage(cmd2);
            Thread.Sleep(200);
            cmd2 = new CommandMessage(GET_CODELEN2);
            Device.SendMessage(cmd2);
            Thread.Sleep(200);

            cmd2 = new CommandMessage(GET_CODETYPE2);
            Device.SendMessage(cmd2);
            Thread.Sleep(200);
            cmd2 = new CommandMessage(GET_CODEVALUE2);
            Device.SendMessage(cmd2);
            Thread.Sleep(200);


            // Same buffer reset as refreshDataProcess, except both buffers are reset before
            // GET_RAWCODE is sent.
            rawCodes = new List<ushort>();
            rawCodes2 = new List<ushort>();
            for (int i = 0; i < RAWBUFF * 2; i++)
            {
                rawCodes.Add(0);
            }

            for (int i = 0; i < RAWBUFF * 2; i++)
            {
                rawCodes2.Add(0);
            }



            cmd2 = new CommandMessage(GET_RAWCODE);
            Device.SendMessage(cmd2);
            Thread.Sleep(2000);




            cmd2 = new CommandMessage(GET_RAWCODE2);
            Device.SendMessage(cmd2);


        }
        /// <summary>
        /// Does nothing unless isloaded is set. Otherwise it shows the busy status, puts the device
        /// in mode 2 unless the debug monitor box is checked, and sends the GET requests one by
        /// one, ending with the PC and TV power values and the mode. Its waits add up to 5 s:
        /// fifteen 200 ms gaps and one 2 s gap.
        /// </summary>
        private void refreshDataProcess()
        {

            if (isloaded)
            {

                ThreadSafe(delegate ()
                {
                    labelStatus.Text = "Data Access, please wait.";
                });
                ThreadSafe(delegate ()
                {
                    pictureBoxDataAccess.Visible = true;
                });

                // Any exception is swallowed, which leaves the status text and busy picture as set
                // above.
                try
                {

                    if (!checkBoxDebugMonitor.Checked)
                    {
                        sendCommand(SET_MODE, 2);
                    }
                    CommandMessage cmd2 = new CommandMessage(GET_SETTINGS);
                    Device.SendMessage(cmd2);

                    Thread.Sleep(200);
                    cmd2 = new CommandMessage(GET_ALARMS);
                    Device.SendMessage(cmd2);

                    Thread.Sleep(200);

                    cmd2 = new CommandMessage(GET_CODELEN);
                    Device.SendMessage(cmd2);
                    Thread.Sleep(200);
                    cmd2 = new CommandMessage(GET_CODETYPE);
                    Device.SendMessage(cmd2);
                    Thread.Sleep(200);

                    cmd2 = new CommandMessage(GET_CODEVALUE);
                    Device.SendMessage(cmd2);
                    Thread.Sleep(200);
                    cmd2 = new CommandMessage(GET_CODELEN2);
                    Device.SendMessage(cmd2);
                    Thread.Sleep(200);

                    cmd2 = new CommandMessage(GET_CODETYPE2);
                    Device.SendMessage(cmd2);
                    Thread.Sleep(200);
                    cmd2 = new CommandMessage(GET_CODEVALUE2);
                    Device.SendMessage(cmd2);
                    Thread.Sleep(200);


                    // Each raw buffer is reset to RAWBUFF * 2 zeros just before its request
                    // (GET_RAWCODE or GET_RAWCODE2) is sent. The 2 s wait after GET_RAWCODE is ten times
                    // the usual 200 ms gap.
                    rawCodes = new List<ushort>();

                    for (int i = 0; i < RAWBUFF * 2; i++)
                    {
                        rawCodes.Add(0);
                    }



                    cmd2 = new CommandMessage(GET_RAWCODE);
                    Device.SendMessage(cmd2);
                    Thread.Sleep(2000);

                    rawCodes2 = new List<ushort>();

                    for (int i = 0; i < RAWBUFF * 2; i++)
                    {
                        rawCodes2.Add(0);
                    }

                    cmd2 = new CommandMessage(GET_RAWCODE2);
                    Device.SendMessage(cmd2);
                    Thread.Sleep(200);
                    cmd2 = new CommandMessage(GET_SWVER);
                    Device.SendMessage(cmd2);
                    Thread.Sleep(200);
                    cmd2 = new CommandMessage(GET_DEVICE);
                    Device.SendMessage(cmd2);
                    Thread.Sleep(200);
                    cmd2 = new CommandMessage(GET_TIME);
                    Device.SendMessage(cmd2);
                    Thread.Sleep(200);

                    sendCommand(GET_PCPOWERVAL, 0);
                    Thread.Sleep(200);

                    sendCommand(GET_TVPOWERVAL, 0);
                    Thread.Sleep(200);

                    sendCommand(GET_MODE, 0);
                    Thread.Sleep(200);

                    ThreadSafe(delegate ()
                    {
                        labelStatus.Text = "";
                    });

                    ThreadSafe(delegate ()
                    {
                        pictureBoxDataAccess.Visible = false;
                    });


                    // The buttons follow dataInitialized as it stands after all the requests, so
                    // they end up disabled while it is false. The firmware update text is only
                    // cleared when the flag is true.
                    if (dataInitialized == true)
                    {
                        ThreadSafe(delegate ()
                        {
                            labelFirmwareUpdateStatus.Text = "";
                        });
                    }

                    ThreadSafe(delegate ()
                    {
                        buttonSave.Enabled = dataInitialized;
                    });

                    ThreadSafe(delegate ()
                    {
                        buttonRefresh.Enabled = dataInitialized;
                    });

                    ThreadSafe(delegate ()
                    {
                        buttonReset.Enabled = dataInitialized;
                    });
                    ThreadSafe(delegate ()
                    {
                        buttonUpdateFirmware.Enabled = dataInitialized;
                    });



                }
                catch
                {

                }
            }
        }

      
    }
}
