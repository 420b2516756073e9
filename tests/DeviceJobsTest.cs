using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using USB2550HidTest;
using Xunit;

namespace MPControllerConfig.Tests
{
    /// <summary>
    /// The jobs that load, save, refresh, reset and watch the device, run against the device stand-in.
    /// </summary>
    public class DeviceJobsTest
    {
        public static byte[] Report(byte command, params byte[] payload)
        {
            byte[] report = new byte[65];
            report[1] = command;
            report[2] = (byte)payload.Length;
            payload.CopyTo(report, 5);
            return report;
        }

        /// <summary>
        /// Reads pairs of bytes as big-endian 16-bit words, the order ControllerDevice.Word writes
        /// them, and drops an odd last byte; { 0x02, 0x58 } gives { 600 }.
        /// </summary>
        public static int[] Words(byte[] bytes)
        {
            return Enumerable.Range(0, bytes.Length / 2).Select(i => bytes[2 * i] << 8 | bytes[2 * i + 1]).ToArray();
        }

        [Fact]
        public void LoadShowsWhatTheDeviceHolds()
        {
            using (FormHost host = new FormHost())
            {
                host.WaitForLoad();
                Assert.Equal("Device Connected: " + Device.ControllerDevice.DeviceName, host.Text("labelDevice"));
                Assert.Equal("Firmware Version: 7", host.Text("labelSW"));
                Assert.Equal("Mode: Config", host.Text("labelRunMode"));
                host.OnUi(() =>
                {
                    // Traced from the defaults: settings word 1 is 600 and shows as 10, word 9 is
                    // 5000 and shows as 5, and word 5 is 512 and shows as 2.50.
                    Assert.Equal(10, host.Get<NumericUpDown>("numericUpDownTVTimeout").Value);
                    Assert.Equal(5, host.Get<NumericUpDown>("numericUpDownPCoffDelay").Value);
                    Assert.Equal(2.50m, host.Get<NumericUpDown>("numericUpDownTVsense").Value);
                    Assert.True(host.Get<CheckBox>("checkBoxenableinternalpir").Checked);
                    // alarmControl2 holds day 1, which ResetToDefaults makes active with 7:30 and
                    // 23:00; day 0, on alarmControl1, is left inactive.
                    alarmData[] monday = host.Get<AlarmControl>("alarmControl2").getAlarmData();
                    Assert.Equal(new object[] { true, 7, 30, 23, 0 }, new object[] { monday[0].Active, monday[0].Hour, monday[0].Minute, monday[1].Hour, monday[1].Minute });
                    Assert.False(host.Get<AlarmControl>("alarmControl1").getAlarmData()[0].Active);
                    // By default code 0 has type 1 and code 1 has type -1, and these are the names
                    // shown for them; code 1's raw values come back as a comma list.
                    Assert.Equal("NEC", host.Get<ComboBox>("comboBoxCodeType").Text);
                    Assert.Equal("Unknown/Raw Durations", host.Get<ComboBox>("comboBoxCodeType2").Text);
                    Assert.Equal("20DF10EF", host.Get<TextBox>("textBoxIRCode").Text);
                    Assert.Equal("32", host.Get<TextBox>("textBoxIRlength").Text);
                    Assert.Equal("9000, 4500, 560, 1690, 560, 560, 560, 1690", host.Get<TextBox>("textBoxRawIR2").Text);
                    Assert.StartsWith(DateTime.Now.DayOfWeek.ToString(), host.Get<Label>("labeltime").Text);
                    // Both sense values read 1023 while TvOn and PcOn are true, and 1023 is shown
                    // as 4.99v.
                    Assert.Equal("4.99v", host.Get<Label>("labelTVSenseValue").Text);
                    Assert.Equal("4.99v", host.Get<Label>("labelPCSenseValue").Text);
                    Assert.True(host.Get<Button>("buttonRefresh").Enabled && host.Get<Button>("buttonReset").Enabled && host.Get<Button>("buttonUpdateFirmware").Enabled);
                    // In Windows Forms a control on a tab page that is not shown reports Visible
                    // as false, so the IR tab is selected first.
                    host.Get<TabControl>("tabControlMain").SelectedTab = host.Get<TabPage>("tabPageIR");
                    Assert.True(host.Get<GroupBox>("groupBoxDiscreteIR").Visible);
                });
            }
        }

        [Fact]
        public void SaveSendsEverySettingTheScheduleTheCodesAndTheClock()
        {
            using (FormHost host = new FormHost(prepare: d => d.Handle(Report(0xE9, 10, 1, 1, 0, 0, 0))))
            {
                host.WaitForLoad();
                Action<string, decimal> number = (name, value) => host.Get<NumericUpDown>(name).Value = value;
                Action<string, bool> check = (name, value) => host.Get<CheckBox>(name).Checked = value;
                host.OnUi(() =>
                {
                    check("checkBoxUseTVRelay", false);
                    number("numericUpDownTVTimeout", 15);
                    number("numericUpDownTVonDelay", 4);
                    number("numericUpDownTVoffDelay", 6);
                    check("checkBoxinvertTV", true);
                    number("numericUpDownTVsense", 3.00m);
                    number("numericUpDownPCTimout", 25);
                    number("numericUpDownPConDelay", 7);
                    number("numericUpDownPCoffDelay", 8);
                    check("checkBoxInvertPC", true);
                    number("numericUpDownPCsense", 1.50m);
                    check("checkBoxenableinternalpir", false);
                    check("checkBoxForceRAWIR", true);
                    number("numericUpDownIRRepeat", 3);
                    check("checkBoxDescreteIR", true);
                    host.Get<AlarmControl>("alarmControl1").setAlarmData(1, new[] { new alarmData(1, 0, true, 1, 6, 15), new alarmData(1, 1, true, 1, 22, 45) });
                    // Index 10 of the code type list is sent as type 11, which reads back as
                    // Samsung.
                    host.Get<ComboBox>("comboBoxCodeType").SelectedIndex = 10;
                    host.Get<TextBox>("textBoxIRCode").Text = "E0E040BF";
                    host.Get<TextBox>("textBoxRawIR2").Text = "100, 200, 300";
                });
                host.Click("buttonSave");
                Device.ControllerDevice device = host.Device;
                host.WaitFor(() => device.Codes[1].Raw[2] == 300, "the raw code");
                // Traced: TV timeout 15 becomes 900 and PC timeout 25 becomes 1500. The delays 4,
                // 6, 7 and 8 become 4000, 6000, 7000 and 8000, sense 3.00 becomes 615 and 1.50
                // becomes 308, and each check box becomes 0 or 1. Word 6, which no control here
                // changes, keeps its default of 1.
                Assert.Equal(new[] { 0, 900, 4000, 6000, 1, 615, 1, 1500, 7000, 8000, 1, 308, 0, 1, 3, 1 }, Words(device.Settings));
                Assert.Equal(new byte[] { 1, 1, 6, 15, 1, 1, 22, 45 }, device.Alarms.Take(8));
                // The length stays 32 because textBoxIRlength still holds the value loaded from
                // the device.
                Assert.Equal(new object[] { (short)11, (ushort)32, "E0E040BF" }, new object[] { device.Codes[0].Type, device.Codes[0].Length, string.Concat(device.Codes[0].Value.Select(b => b.ToString("X2"))) });
                // The 0 in fourth place replaces the default 1690, so the save wrote over the old
                // raw values instead of writing only the first three.
                Assert.Equal(new ushort[] { 100, 200, 300, 0 }, device.Codes[1].Raw.Take(4));
                Assert.InRange(device.Clock, DateTime.Now.AddSeconds(-10), DateTime.Now);
                Thread.Sleep(6000);
                host.OnUi(() =>
                {
                    Assert.Equal(15, host.Get<NumericUpDown>("numericUpDownTVTimeout").Value);
                    Assert.Equal(8, host.Get<NumericUpDown>("numericUpDownPCoffDelay").Value);
                    Assert.Equal(3.00m, host.Get<NumericUpDown>("numericUpDownTVsense").Value);
                    Assert.Equal(1.50m, host.Get<NumericUpDown>("numericUpDownPCsense").Value);
                    Assert.True(host.Get<CheckBox>("checkBoxDescreteIR").Checked);
                    Assert.Equal(22, host.Get<AlarmControl>("alarmControl1").getAlarmData()[1].Hour);
                    Assert.Equal("Samsung", host.Get<ComboBox>("comboBoxCodeType").Text);
                    Assert.Equal("E0E040BF", host.Get<TextBox>("textBoxIRCode").Text);
                    Assert.Equal("100, 200, 300", host.Get<TextBox>("textBoxRawIR2").Text);
                });
            }
        }

        [Fact]
        public void SaveTellsOfAnIRLengthThatIsNoNumberAndSendsNoneOfThatCode()
        {
            using (FormHost host = new FormHost())
            {
                host.WaitForLoad();
                host.OnUi(() =>
                {
                    host.Get<TextBox>("textBoxIRlength").Text = "";
                    host.Get<TextBox>("textBoxIRCode").Text = "1234";
                });
                // The click runs on the UI thread through BeginInvoke, which leaves this thread
                // free to close the message box that Save raises; EndInvoke then waits for the
                // click handler to return.
                IAsyncResult click = host.Form.BeginInvoke(new Action(() => host.Click("buttonSave")));
                Assert.Contains("Error saving IR data", FormHost.CloseMessageBox());
                host.Form.EndInvoke(click);
                Assert.Equal(new object[] { (ushort)32, "20DF10EF" }, new object[] { host.Device.Codes[0].Length, string.Concat(host.Device.Codes[0].Value.Select(b => b.ToString("X2"))) });
                // The refresh that Save starts ends before the form closes.
                Thread.Sleep(6000);
            }
        }

        [Fact]
        public void RefreshShowsAValueChangedOnTheDevice()
        {
            using (FormHost host = new FormHost())
            {
                host.WaitForLoad();
                // Bytes 2 and 3 make up settings word 1, here 0x0384 = 900, which the form shows
                // as 15.
                host.Device.Settings[3] = 0x84;
                host.Device.Settings[2] = 0x03;
                host.Click("buttonRefresh");
                host.WaitFor(() => host.Get<NumericUpDown>("numericUpDownTVTimeout").Value == 15, "the refreshed timeout");
            }
        }

        [Fact]
        public void ResetShowsTheDevicesDefaults()
        {
            // Before the form loads, the prepare step sets the timeout word to 900 and code 0 to
            // 0x12 0x34, so the reset can be seen bringing back 10 and 20DF10EF.
            using (FormHost host = new FormHost(prepare: d => { d.Settings[2] = 0x03; d.Settings[3] = 0x84; d.Codes[0].Value = new byte[] { 0x12, 0x34 }; }))
            {
                host.WaitForLoad();
                Assert.Equal("1234", host.Text("textBoxIRCode"));
                host.Click("buttonReset");
                host.WaitFor(() => host.Get<NumericUpDown>("numericUpDownTVTimeout").Value == 10 && host.Get<TextBox>("textBoxIRCode").Text == "20DF10EF", "the defaults");
            }
        }

        [Fact]
        public void EachTickShowsTheClockTheModeTheSenseValuesAndLogsTheStatus()
        {
            using (FormHost host = new FormHost())
            {
                host.WaitForLoad();
                string time = host.Text("labeltime");
                host.Device.TvOn = false;
                host.Device.Mode = 1;
                host.WaitFor(() => host.Get<Label>("labeltime").Text != time && host.Get<Label>("labelTVSenseValue").Text == "0v"
                    && host.Get<Label>("labelRunMode").Text == "Mode: IR Learn" && host.Get<TextBox>("textBoxDebugLog").Text.Contains("TV power is OFF."), "the status");
                string log = host.Text("textBoxDebugLog");
                Assert.Equal("4.99v", host.Text("labelPCSenseValue"));
                Assert.Contains("TV will turn off in 9m", log);
                Assert.Contains("PC will turn off in 19m", log);
                Assert.Contains("PC power is ON.", log);
            }
        }

        [Fact]
        public void ADisconnectClearsTheLabelsAndTheTimerReconnects()
        {
            using (FormHost host = new FormHost())
            {
                host.WaitForLoad();
                host.Device.Stop();
                host.WaitFor(() => host.Get<Label>("labelDevice").Text == "" && host.Get<Label>("labelSW").Text == "" && host.Get<Label>("labelRunMode").Text == ""
                    && new[] { "buttonSave", "buttonRefresh", "buttonReset", "buttonUpdateFirmware" }.All(b => !host.Get<Button>(b).Enabled), "the cleared form");
                host.StartDevice();
                host.WaitForLoad();
                Assert.Equal("Device Connected: " + Device.ControllerDevice.DeviceName, host.Text("labelDevice"));
            }
        }

        [Fact]
        public void ClosingStopsTheRunMode()
        {
            using (FormHost host = new FormHost())
            {
                host.WaitForLoad();
                Assert.Equal(2, host.Device.Mode);
                host.Close();
                for (int i = 0; i < 50 && host.Device.Mode != 0; i++)
                    Thread.Sleep(100);
                Assert.Equal(0, host.Device.Mode);
            }
        }
    }
}
