/*
 * Handles everything the main form receives from the USB HID device. FrmMainLoad creates the
 * device, fills the command list and attaches handlers; after that, each incoming report passes
 * through DeviceDataReceived into processData on a chained task. processData dispatches on the
 * command byte at index 1 and updates labels, text boxes and combo boxes through ThreadSafe, and
 * it logs unrecognised reports as hex. Raw IR codes arrive split over several packets:
 * recRawCodePacket and recRawCodePacket2 write each packet into rawCodes or rawCodes2 at a fixed
 * 30-value stride and show the whole list once the last packet is in. Both code-type combo boxes
 * share the IrCode fields, so selecting by instance works on either box.
 */
#region Using Directives

using MPControllerConfig.Forms;
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Threading.Tasks;
using System.Windows.Forms;
using UsbHid;
using UsbHid.USB.Classes;
using UsbHid.USB.Classes.Messaging;

#endregion Using Directives

namespace USB2550HidTest.Forms
{
  public partial class FrmMain : Form
  {
    // IR code types
    private IrCode NEC = new IrCode("NEC", 1);
    private IrCode SONY = new IrCode("Sony", 2);
    private IrCode RC5 = new IrCode("RC5", 3);
    private IrCode RC6 = new IrCode("RC6", 4);
    private IrCode DISH = new IrCode("Dish", 5);
    private IrCode SHARP = new IrCode("Sharp", 6);
    private IrCode PANASONIC = new IrCode("Panasonic", 7);
    private IrCode JVC = new IrCode("JVC", 8);
    private IrCode SANYO = new IrCode("Sanyo", 9);
    private IrCode MITSUBISHI = new IrCode("Mitsubishi", 10);
    private IrCode SAMSUNG = new IrCode("Samsung", 11);
    private IrCode LG = new IrCode("LG", 12);
    private IrCode ProntoHex = new IrCode("Pronto Hex", 13);
    /// <summary>
    /// The -1 code type passes the "below 1" test in the raw-code display, so unknown codes are
    /// shown as a decimal list, much as ProntoHex is shown as hex; every other type empties and
    /// disables the raw box.
    /// </summary>
    private IrCode UNKNOWN = new IrCode("Unknown/Raw Durations", -1);

    /// <summary>
    /// FrmMainLoad replaces this with a fresh list before initComandsList fills it, so the entries
    /// are not doubled when the form loads.
    /// </summary>
    List<comandDesc> commands = new List<comandDesc>();

    /// <summary>
    /// Holds raw IR code 1 as it is assembled from GET_RAWCODE packets. recRawCodePacket writes by
    /// index, so the list must already be long enough for every position a packet reaches, and it
    /// is replaced by its trimmed copy after the last packet.
    /// </summary>
    List<UInt16> rawCodes = new List<UInt16>();
    List<UInt16> rawCodes2 = new List<UInt16>();

    /// <summary>
    /// The task of the last report received; the next one continues from it.
    /// </summary>
    Task received = Task.CompletedTask;

    int RAWBUFF = 120;

    /// <summary>
    /// Puts the controls in their disconnected state: the device labels are empty and the Save,
    /// Refresh, Reset and firmware buttons stay disabled until a GET_DEVICE reply enables them in
    /// processData.
    /// </summary>
    public FrmMain()
    {
      InitializeComponent();

      ThreadSafe(delegate
      {
        labelDevice.Text = "";
      });

      ThreadSafe(delegate
      {
        labelRunMode.Text = "";
      });

      ThreadSafe(delegate
      {
        labelSW.Text = "";
      });

      ThreadSafe(delegate
      {
        buttonSave.Enabled = false;
      });

      ThreadSafe(delegate
      {
        buttonRefresh.Enabled = false;
      });

      ThreadSafe(delegate
      {
        buttonReset.Enabled = false;
      });

      ThreadSafe(delegate
      {
        buttonUpdateFirmware.Enabled = false;
      });

      // Lets the form see key presses before the focused control does.
      this.KeyPreview = true;

      // Both combo boxes get the same IrCode instances in the same order, so processData can set
      // SelectedItem to an instance it found while iterating Items.
      comboBoxCodeType.Items.Add(NEC);
      comboBoxCodeType.Items.Add(SONY);
      comboBoxCodeType.Items.Add(RC5);
      comboBoxCodeType.Items.Add(RC6);
      comboBoxCodeType.Items.Add(DISH);
      comboBoxCodeType.Items.Add(SHARP);
      comboBoxCodeType.Items.Add(PANASONIC);
      comboBoxCodeType.Items.Add(JVC);
      comboBoxCodeType.Items.Add(SANYO);
      comboBoxCodeType.Items.Add(MITSUBISHI);
      comboBoxCodeType.Items.Add(SAMSUNG);
      comboBoxCodeType.Items.Add(LG);
      comboBoxCodeType.Items.Add(ProntoHex);
      comboBoxCodeType.Items.Add(UNKNOWN);


      comboBoxCodeType2.Items.Add(NEC);
      comboBoxCodeType2.Items.Add(SONY);
      comboBoxCodeType2.Items.Add(RC5);
      comboBoxCodeType2.Items.Add(RC6);
      comboBoxCodeType2.Items.Add(DISH);
      comboBoxCodeType2.Items.Add(SHARP);
      comboBoxCodeType2.Items.Add(PANASONIC);
      comboBoxCodeType2.Items.Add(JVC);
      comboBoxCodeType2.Items.Add(SANYO);
      comboBoxCodeType2.Items.Add(MITSUBISHI);
      comboBoxCodeType2.Items.Add(SAMSUNG);
      comboBoxCodeType2.Items.Add(LG);
      comboBoxCodeType2.Items.Add(ProntoHex);
      comboBoxCodeType2.Items.Add(UNKNOWN);

      showDebug(false);

      timerClockRefresh.Start();
    }

    /// <summary>
    /// Initializes the list of available command to send to the device.
    /// </summary>
    public void initComandsList()
    {
      commands.Add(new comandDesc("REBOOT_CMD", new CommandMessage(REBOOT_CMD)));
      commands.Add(new comandDesc("RESETTODEFAULTS", new CommandMessage(RESETTODEFAULTS)));
      commands.Add(new comandDesc("POWER_ON_CMD", new CommandMessage(POWER_ON_CMD)));
      commands.Add(new comandDesc("POWER_OFF_CMD", new CommandMessage(POWER_OFF_CMD)));

      commands.Add(new comandDesc("TEST_POWER1", new CommandMessage(TEST_POWER1)));
      commands.Add(new comandDesc("TEST_POWER2", new CommandMessage(TEST_POWER2)));

      commands.Add(new comandDesc("GET_SETTINGS", new CommandMessage(GET_SETTINGS)));

      commands.Add(new comandDesc("GET_ALARMS", new CommandMessage(GET_ALARMS)));
      commands.Add(new comandDesc("GET_TIME", new CommandMessage(GET_TIME)));

      commands.Add(new comandDesc("GET_SWVER", new CommandMessage(GET_SWVER)));
      commands.Add(new comandDesc("GET_DEVICE", new CommandMessage(GET_DEVICE)));

      commands.Add(new comandDesc("GET_RAWCODE", new CommandMessage(GET_RAWCODE)));
      commands.Add(new comandDesc("GET_CODETYPE", new CommandMessage(GET_CODETYPE)));
      commands.Add(new comandDesc("GET_CODELEN", new CommandMessage(GET_CODELEN)));
      commands.Add(new comandDesc("GET_CODEVALUE", new CommandMessage(GET_CODEVALUE)));
      commands.Add(new comandDesc("GET_MODE", new CommandMessage(GET_MODE)));
      commands.Add(new comandDesc("GET_TVPOWERVAL", new CommandMessage(GET_TVPOWERVAL)));
      commands.Add(new comandDesc("GET_PCPOWERVAL", new CommandMessage(GET_PCPOWERVAL)));

      commands.Add(new comandDesc("SET_RAWCODE", new CommandMessage(SET_RAWCODE)));
      commands.Add(new comandDesc("SET_CODETYPE", new CommandMessage(SET_CODETYPE)));
      commands.Add(new comandDesc("SET_CODELEN", new CommandMessage(SET_CODELEN)));
      commands.Add(new comandDesc("SET_CODEVALUE", new CommandMessage(SET_CODEVALUE)));

      commands.Add(new comandDesc("SET_ALARMS", new CommandMessage(SET_ALARMS)));
      commands.Add(new comandDesc("SET_TIME", new CommandMessage(SET_TIME)));

      commands.Add(new comandDesc("SET_MODE", new CommandMessage(SET_MODE)));
      
    }

    /// <summary>
    /// Handles the load event for the main gui, starts the communication process.
    /// </summary>
    private void FrmMainLoad(object sender, EventArgs e)
    {
      // Starts with discrete IR unchecked: the separate off tab is taken out, and the on tab and
      // test button are relabelled to cover both power states, with the second test button and its
      // picture hidden.
      checkBoxDescreteIR.Checked = false;

      if (tabControlIR.TabPages.Contains(tabPageIrOff))
        tabControlIR.TabPages.Remove(tabPageIrOff);

      tabPageIrOn.Text = "Power On / Off";
      buttonTestIR.Text = "Test IR On/Off";
      buttonTestIR2.Visible = false;
      pictureBox22.Visible = false;

      Device = new UsbHidDevice(5824, 1158);

      commands = new List<comandDesc>();
      initComandsList();

      foreach (comandDesc item in this.commands)
      {
        ListViewItem li = new ListViewItem(item.description);
        // The Tag carries the comandDesc, so a selected item leads back to its CommandMessage; the
        // visible text is the description only.
        li.Tag = item;
        li.Text = item.description;
        commandComboBox.Items.Add(li);
      }

      // Handlers are attached before Connect, so events raised while connecting reach them.
      // connected keeps Connect's result, and isloaded marks the form as fully loaded.
      Device.OnConnected += DeviceOnConnected;
      Device.OnDisConnected += DeviceOnDisConnected;
      Device.DataReceived += DeviceDataReceived;
      connected = Device.Connect();
      this.isloaded = true;
    }

    /// <summary>
    /// Runs on a thread-pool task started by DeviceDataReceived, one report at a time. The status
    /// label and busy picture are shown while it works and hidden again on both the normal path and
    /// the exception path.
    /// </summary>
    void processData(byte[] data)
    {
      try
      {
        // Each handled case sets this to true. Any report that leaves it false is logged as hex at
        // the end; this includes ON_ALARM and OFF_ALARM, which log a message without setting it.
        Boolean knownData = false;

        ThreadSafe(delegate
        {
          labelStatus.Text = "Data Access, please wait.";
        });

        ThreadSafe(delegate
        {
          pictureBoxDataAccess.Visible = true;
        });

        switch (data[1])       // the second byte of the data should contain the command id
        {
          case GET_STATUS:       // Return status
            getStatus(data);
            knownData = true;
            break;

          case GET_TVPOWERVAL:       // Return TV sense value
            int tvval = getUIntValue(data);
            ThreadSafe(delegate
            {
              // The reading is scaled by analogVoltageRatio and truncated, not rounded, to two
              // decimals: a product of 2.4567 becomes 245.67, truncates to 245 and shows as 2.45v.
              labelTVSenseValue.Text = Math.Truncate(tvval * analogVoltageRatio * 100) / 100 + "v";
            });

            AppendText("TV Power Value: " + Math.Truncate(tvval * analogVoltageRatio * 100) / 100 + "v");
            knownData = true;

            break;

          case GET_PCPOWERVAL:       // Return PC sense value
            // Uses the same scaling and two-decimal truncation as the TV value.
            int pcval = getUIntValue(data);
            ThreadSafe(delegate
            {
              labelPCSenseValue.Text = Math.Truncate(pcval * analogVoltageRatio * 100) / 100 + "v";

            });

            AppendText("PC Power Value: " + Math.Truncate(pcval * analogVoltageRatio * 100) / 100 + "v");
            knownData = true;

            break;

          case GET_SWVER:       // Return SW Version
            Console.WriteLine("Firmware Version");

            try
            {
              // A version that does not parse as an integer throws here. The empty catch then
              // leaves firmwareVersion and its restrictions untouched, while the label below still
              // shows the raw string.
              firmwareVersion = Convert.ToInt32(getStringValue(data));
              ThreadSafe(delegate { enforcefirwareRestrictions(firmwareVersion); });
            }
            catch { }

            ThreadSafe(delegate
            {
              labelSW.Text = "Firmware Version: " + getStringValue(data);
            });

            knownData = true;
            break;

          case GET_DEVICE:       // Return Device Name
            Console.WriteLine("Device");
            ThreadSafe(delegate
            {
              labelDevice.Text = "Device Connected: " + getStringValue(data);
            });

            knownData = true;
            // A device-name reply marks the connection as initialised, clears any firmware update
            // message and enables the four buttons that the constructor disabled.
            dataInitialized = true;

            if (dataInitialized)
            {
              ThreadSafe(delegate
              {
                labelFirmwareUpdateStatus.Text = "";
              });
              
            }

            ThreadSafe(delegate
            {
              buttonSave.Enabled = dataInitialized;
            });

            ThreadSafe(delegate
            {
              buttonUpdateFirmware.Enabled = dataInitialized;
            });

            ThreadSafe(delegate
            {
              buttonRefresh.Enabled = dataInitialized;
            });

            ThreadSafe(delegate
            {
              buttonReset.Enabled = dataInitialized;
            });

            ThreadSafe(delegate
            {
              buttonUpdateFirmware.Enabled = dataInitialized;
            });

            break;
          case ACTIVATE_REALAY1:      // Return Relay1 Activated
            knownData = true;
            AppendText("Activating Relay 1!");
            break;
          case ACTIVATE_REALAY2:      // Return Relay2 Activated
            knownData = true;
            AppendText("Activating Relay 2!");
            break;
          case REC_IRCODEVALUE:      // Return IR Passthrough
            // The payload is rendered by getHexValue and only logged; no control is changed.
            string irPassthrough = getHexValue(data);
            AppendText("Recieved IR Passthrough: " + irPassthrough);
            knownData = true;
            break;
          case TURNTVOFF:      // Return TV Off
            knownData = true;
            AppendText("Turning TV OFF!");
            break;
          case TURNTVON:
            knownData = true;
            AppendText("Turning TV ON!");
            break;
          case TURNPCOFF:
            knownData = true;
            AppendText("Turning PC OFF!");
            break;
          case TURNPCON:
            knownData = true;
            AppendText("Turining PC ON!");
            break;
          case SENDING_IR:
            knownData = true;
            AppendText("Sending IR code!");
            break;
          case EXTMOTION_DETECT:     // return device motion detect
            knownData = true;
            AppendText("External Motion Detected!");
            break;
          case MOTION_DETECT:
            knownData = true;
            AppendText("Motion Detected!");
            break;
          case IRLEARNED:
            knownData = true;
            AppendText("IR Code Learned!");
            // Besides logging the event, a learned code triggers refreshIRData.
            refreshIRData();
            break;
          case ON_ALARM:       // On alarm triggered
            AppendText("ON ALARM triggered!");
            break;
          case OFF_ALARM:       // Off alarm triggered
            AppendText("OFF ALARM triggered!");
            break;
          case GET_TIME:       // Return Time
            getClockFromDevice(data);
            knownData = true;
            break;
          case GET_ALARMS: // Return Alarms

            // Dumps every byte of the alarm report to the console before populateAlarms parses it.
            for (int x = 0; x < data.Length; x++)
            {
              Console.Write(data[x] + " ");
            }


            populateAlarms(data);
            knownData = true;
            break;

          case GET_RAWCODE:       // Return Raw IR code
            recRawCodePacket(data);
            knownData = true;
            break;
          case GET_CODETYPE:       // Return IR code type
            int irtype = getIntValue(data);

            // Selects the item whose CodeType equals the reported number. When no item matches,
            // the previous selection stays; the loop keeps checking after a match.
            foreach (IrCode codetype in comboBoxCodeType.Items)
            {
              if (codetype.CodeType == irtype)
              {
                ThreadSafe(delegate
                {
                  comboBoxCodeType.SelectedItem = codetype;
                });
              }
            }

            knownData = true;
            break;
          case GET_CODELEN:       // Return IR code length
            // The length is read unsigned, while the code type above is read signed; the text box
            // gets the decimal number.
            int iLength = getUIntValue(data);
            ThreadSafe(delegate
            {
              textBoxIRlength.Text = "" + iLength;
            });
            knownData = true;
            break;
          case GET_CODEVALUE:       // Return IR code value
            string val = getHexValue(data);
            ThreadSafe(delegate
            {
              textBoxIRCode.Text = val;
            });
            knownData = true;
            break;
          case GET_MODE:       // Return Run Mode
            // currentRunmode keeps the number. The values 0, 1 and 2 name Normal, IR Learn and
            // Config, and any other value clears the label rather than leaving an old mode shown.
            currentRunmode = getUIntValue(data);
            switch (currentRunmode)
            {
              case 0:
                ThreadSafe(delegate
                {
                  labelRunMode.Text = "Mode: Normal";
                });
                break;
              case 1:
                ThreadSafe(delegate
                {
                  labelRunMode.Text = "Mode: IR Learn";
                });
                break;
              case 2:
                ThreadSafe(delegate
                {
                  labelRunMode.Text = "Mode: Config";
                });
                break;
              default:
                ThreadSafe(delegate
                {
                  labelRunMode.Text = "";

                });
                break;
            }

            knownData = true;
            break;
          case GET_SETTINGS:       // Return Settings
            this.AppendText("Getting Settings From Device.");
            getSettingsFromDevice(data);
            knownData = true;
            break;
          // These recognised ids still count as unknown, so their bytes are logged in hex.
          case TEST_POWER1:       // Unused
            knownData = false;
            break;
          case TEST_POWER2:       // Unused
            knownData = false;
            break;
          case SET_TIME:       // Unused
            knownData = false;
            break;
          case 0xEB:       // Unused
            knownData = false;
            break;
          case 0xEE:
            knownData = false;
            break;
          case TEST_DPOWER1:
            knownData = false;
            break;
          case 0xF7:
            knownData = false;
            break;
          case SET_ALARMS:
            knownData = false;
            break;
          // Case order does not matter in C#, so the GET_RAWCODE2 to GET_CODEVALUE2 cases after
          // default are still matched.
          default:
            knownData = false;
            break;

          // Replies for the second IR code mirror those for the first but fill rawCodes2,
          // comboBoxCodeType2, textBoxRawLength2 and textBoxIRValue2.
          case GET_RAWCODE2:       // Return Raw IR2 code
            recRawCodePacket2(data);
            knownData = true;
            break;
          case GET_CODETYPE2:       // Return IR2 code type
            int irtype2 = getIntValue(data);

            foreach (IrCode codetype in comboBoxCodeType2.Items)
            {
              if (codetype.CodeType == irtype2)
              {
                ThreadSafe(delegate
                {
                  comboBoxCodeType2.SelectedItem = codetype;
                });
              }
            }

            knownData = true;
            break;
          case GET_CODELEN2:       // Return IR2 code length
            int iLength2 = getUIntValue(data);
            ThreadSafe(delegate
            {
              textBoxRawLength2.Text = "" + iLength2;
            });

            knownData = true;
            break;
          case GET_CODEVALUE2:       // Return IR2 code value
            string val2 = getHexValue(data);
            ThreadSafe(delegate
            {
              textBoxIRValue2.Text = val2;
            });

            knownData = true;
            break;

        }

        if (data != null)
        {
          if (!knownData)
          {
            AppendText(ByteArrayToHexString(data) + Environment.NewLine);
          }
        }

        ThreadSafe(delegate
        {
          labelStatus.Text = "";
        });

        ThreadSafe(delegate
        {
          pictureBoxDataAccess.Visible = false;
        });
      }
      catch (Exception ex)
      {
        // Any failure ends here, such as a report shorter than two bytes making data[1] throw.
        // Both indicators are reset in one ThreadSafe call so they do not stay on.
        Console.WriteLine("Error getting data. " + ex.Message);
        ThreadSafe(delegate
        {
          labelStatus.Text = "";
          pictureBoxDataAccess.Visible = false;
        });
      }
    }

    /// <summary>
    /// Returns a new list holding the values up to the last nonzero one; interior zeros stay and
    /// the argument is not changed. For example, 5, 0, 7, 0, 0 stops lastindex at 2 and returns 5,
    /// 0, 7, while an empty or all-zero list gives an empty list.
    /// </summary>
    public List<UInt16> removeTrailingZeros(List<UInt16> rawCodes)
    {
      int lastindex = rawCodes.Count - 1;
      while (lastindex >= 0 && rawCodes[lastindex] == 0)
      {
        lastindex--;
      }

      // The capacity is 0 when every value was zero, which List allows.
      var rawc = new List<UInt16>(lastindex + 1);

      for (int i = 0; i < lastindex + 1; i++)
      {
        rawc.Add(rawCodes[i]);
      }

      return rawc;
    }

    private void DeviceDataReceived(Byte[] data)
    {
      // Each report is handled on a thread pool task that starts when the one before it has ended,
      // so packets are processed one at a time and in the order they arrive, off the reader
      // thread. That is why every control update goes through ThreadSafe.
      received = received.ContinueWith(t =>
      {
        // ContinueWith without options runs whether the previous task ended normally or faulted,
        // so one failing report cannot stall the chain; processData also catches its own errors.
        processData(data);
      });
    }

    private static bool equals0(UInt16 s) { return s == 0; }
    /// <summary>
    /// Stores one packet of raw code 1. Byte 2 is the payload length in bytes, byte 3 the packet
    /// count and byte 4 the zero-based packet number; the payload starts at byte 5 as byte pairs,
    /// each giving one UInt16 value.
    /// </summary>
    private void recRawCodePacket(Byte[] data)
    {
      // Stays false while a sequence is in progress and turns true only when its last packet has
      // been stored.
      allRawPacketsRecieved = false;

      UInt16 packetLength = Convert.ToUInt16(data[2]);
      UInt16 totalPackets = Convert.ToUInt16(data[3]);
      UInt16 packetNumber = Convert.ToUInt16(data[4]);
      Console.WriteLine("RAW code 1: Packet " + (packetNumber + 1) + " of " + totalPackets);
      List<UInt16> newPacket = new List<ushort>();

      try
      {
        Console.WriteLine("PacketLength: " + packetLength);

        // Steps two bytes at a time through packetLength bytes, so a length of 60 yields 30 values
        // from bytes 5 to 64. With an odd length, the last pass reads one byte past the payload.
        for (int i = 5; i < packetLength + 5; i += 2)
        {
          try
          {
            // BitConverter uses the machine's byte order, so on little-endian hardware data[i] is
            // the low byte: bytes 40 and 35 give 40 + 35 * 256 = 9000.
            UInt16 tmp = BitConverter.ToUInt16(new Byte[] { data[i], data[i + 1] }, 0);
            newPacket.Add(tmp);
            Console.Write(tmp + ",");
          }
          catch (Exception e)
          {
            Console.WriteLine("WtF? " + e.Message);
          }
        }
        Console.WriteLine("");
      }
      catch { }

      for (int i = 0; i < newPacket.Count; i++)
      {

        try
        {

          // Each packet covers 30 slots, so value 4 of packet number 2 lands at 4 + 2 * 30 = 64.
          // The list indexer throws when pos is not below rawCodes.Count, and that value is then
          // dropped with a console message.
          int pos = i + packetNumber * 30;


          rawCodes[pos] = (newPacket[i]);
        }
        catch (Exception ex)
        {
          Console.WriteLine("Error in get raw code! " + ex.Message);
        }
      }

      // Completion is recognised only by the packet number, not by counting the packets stored.
      // With 3 packets it fires on number 2, and a total of 0 never matches.
      if (packetNumber == totalPackets - 1)
      {

        allRawPacketsRecieved = true;

        // Trimming shortens the shared list to the received code, so afterwards its Count is the
        // code length.
        rawCodes = removeTrailingZeros(rawCodes);
        ThreadSafe(delegate
        {
          textBoxIRrawcode.Text = "";
        });

        // Text is shown only for raw durations (type below 1) and for ProntoHex; for any decoded
        // protocol the box is left empty and disabled.
        if (slectedirtype < 1 || slectedirtype == (ProntoHex.CodeType))
        {

          ThreadSafe(delegate
          {
            textBoxIRrawcode.Enabled = true;
          });

          for (int i = 0; i < rawCodes.Count; i++)
          {
            if (slectedirtype == (ProntoHex.CodeType))
            {
              try
              {
                ThreadSafe(delegate
                {
                  // ProntoHex values are written as lowercase hex without padding and joined by
                  // single spaces, so 109 and 32 show as "6d 20". Other raw codes are written in
                  // decimal and joined by a comma and a space, as in "9000, 4500".
                  textBoxIRrawcode.Text += "" + Convert.ToString(rawCodes[i], 16);
                });

                if (i != rawCodes.Count - 1)
                {
                  ThreadSafe(delegate
                  {
                    textBoxIRrawcode.Text += " ";
                  });
                }
              }
              catch { }
            }
            else
            {
              try
              {
                ThreadSafe(delegate
                {
                  textBoxIRrawcode.Text += rawCodes[i];
                });

                if (i != rawCodes.Count - 1)
                {
                  ThreadSafe(delegate
                  {
                    textBoxIRrawcode.Text += ", ";
                  });
                }
              }
              catch { }
            }
          }
        }
        else
        {
          ThreadSafe(delegate
          {
            textBoxIRrawcode.Enabled = false;
          });

        }
      }
    }

    /// <summary>
    /// Applies the same packet layout, 30-value stride and display rules as recRawCodePacket to
    /// rawCodes2, slectedirtype2 and textBoxRawIR2, with its own completion flag.
    /// </summary>
    private void recRawCodePacket2(Byte[] data)
    {
      allRawPacketsRecieved2 = false;

      UInt16 packetLength = Convert.ToUInt16(data[2]);
      UInt16 totalPackets = Convert.ToUInt16(data[3]);
      UInt16 packetNumber = Convert.ToUInt16(data[4]);
      Console.WriteLine("RAW code 2: Packet " + (packetNumber + 1) + " of " + totalPackets);
      List<UInt16> newPacket = new List<ushort>();

      try
      {
        Console.WriteLine("PacketLength: " + packetLength);

        for (int i = 5; i < packetLength + 5; i += 2)
        {
          try
          {
            UInt16 tmp = BitConverter.ToUInt16(new Byte[] { data[i], data[i + 1] }, 0);
            newPacket.Add(tmp);
            Console.Write(tmp + ",");
          }
          catch (Exception e)
          {
            Console.WriteLine("WtF? " + e.Message);
          }
        }
        Console.WriteLine("");
      }
      catch { }

      for (int i = 0; i < newPacket.Count; i++)
      {

        try
        {

          int pos = i + packetNumber * 30;


          rawCodes2[pos] = (newPacket[i]);
        }
        catch (Exception ex)
        {
          Console.WriteLine("Error in get raw code! " + ex.Message);
        }
      }

      if (packetNumber == totalPackets - 1)
      {

        allRawPacketsRecieved2 = true;

        // As with code 1, rawCodes2 holds only the trimmed code afterwards.
        rawCodes2 = removeTrailingZeros(rawCodes2);
        ThreadSafe(delegate
        {
          textBoxRawIR2.Text = "";
        });

        if (slectedirtype2 < 1 || slectedirtype2 == (ProntoHex.CodeType))
        {

          ThreadSafe(delegate
          {
            textBoxRawIR2.Enabled = true;
          });

          for (int i = 0; i < rawCodes2.Count; i++)
          {
            if (slectedirtype2 == (ProntoHex.CodeType))
            {
              try
              {
                ThreadSafe(delegate
                {
                  textBoxRawIR2.Text += "" + Convert.ToString(rawCodes2[i], 16);
                });

                if (i != rawCodes2.Count - 1)
                {
                  ThreadSafe(delegate
                  {
                    textBoxRawIR2.Text += " ";
                  });

                }
              }
              catch { }
            }
            else
            {
              try
              {
                ThreadSafe(delegate
                {
                  textBoxRawIR2.Text += rawCodes2[i];
                });


                if (i != rawCodes2.Count - 1)
                {
                  ThreadSafe(delegate
                  {
                    textBoxRawIR2.Text += ", ";
                  });

                }
              }
              catch { }
            }
          }
        }
        else
        {
          ThreadSafe(delegate
          {
            textBoxRawIR2.Enabled = false;

          });
        }
      }
    }



  }
}
