/*
 * Checks FrmMain's conversions and packet handling on a form that is constructed but never shown
 * or run, calling private members through FormHost's reflection helpers. xUnit builds a new
 * instance for each test, so each test gets a fresh form, which Dispose releases.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using USB2550HidTest.Forms;
using Xunit;

namespace MPControllerConfig.Tests
{
    /// <summary>
    /// The rules the device jobs rest on, on a form that is created but not run.
    /// </summary>
    public class RulesTest : IDisposable
    {
        private readonly FrmMain form = new FrmMain();

        public void Dispose()
        {
            form.Dispose();
        }

        private T Get<T>(string name)
        {
            return FormHost.Field<T>(form, name);
        }

        [Fact]
        public void RemoveTrailingZerosKeepsInnerZerosAndLeavesTheInputAlone()
        {
            List<ushort> codes = new List<ushort> { 10, 0, 20, 0, 0 };
            // The result drops only the zeros at the end, and the caller's list keeps all five
            // entries.
            Assert.Equal(new ushort[] { 10, 0, 20 }, form.removeTrailingZeros(codes));
            Assert.Equal(5, codes.Count);
            Assert.Empty(form.removeTrailingZeros(new List<ushort> { 0, 0 }));
        }

        [Fact]
        public void HexStringsConvertBothWays()
        {
            Assert.Equal(new byte[] { 0xA1, 0xFF, 0x0B }, FrmMain.StringToByteArray("A1ff0B"));
            Assert.Empty(FrmMain.StringToByteArray(""));
            // An odd number of hex digits cannot form whole bytes and throws.
            Assert.ThrowsAny<ArgumentException>(() => FrmMain.StringToByteArray("A1F"));
            Assert.Equal("0aff00", FrmMain.ByteArrayToHexString(new byte[] { 0x0A, 0xFF, 0x00 }));
        }

        [Fact]
        public void SenseVoltagesSurviveTheRoundTripAndClampAt1023()
        {
            Get<NumericUpDown>("numericUpDownTVsense").Value = 2.50m;
            Get<NumericUpDown>("numericUpDownPCsense").Value = 5.00m;
            byte[] settings = (byte[])FormHost.Call(form, "getSettings");
            Assert.Equal(60, settings.Length);
            // Each sense voltage is stored high byte first. 5.00 is held at the ceiling of 1023.
            Assert.Equal(513, settings[10] << 8 | settings[11]);
            Assert.Equal(1023, settings[22] << 8 | settings[23]);
            byte[] report = new byte[65];
            // The 60 settings bytes go at offset 5 of a 65-byte report, where
            // getSettingsFromDevice reads them.
            Array.Copy(settings, 0, report, 5, 60);
            FormHost.Call(form, "getSettingsFromDevice", report);
            Assert.Equal(2.50m, Get<NumericUpDown>("numericUpDownTVsense").Value);
            // The clamped 1023 reads back as 4.99 rather than the 5.00 that was set.
            Assert.Equal(4.99m, Get<NumericUpDown>("numericUpDownPCsense").Value);
        }

        [Fact]
        public void AReplyWithAnUnknownIdIsLoggedAsHex()
        {
            byte[] report = DeviceJobsTest.Report(0xE6, 0xAB);
            FormHost.Call(form, "processData", report);
            // The whole 65-byte report is logged as 130 lowercase hex digits (12 shown, then 118
            // zeros), followed by two newlines.
            Assert.Equal("00e60100" + "00ab" + new string('0', 118) + Environment.NewLine + Environment.NewLine, Get<TextBox>("textBoxDebugLog").Text);
        }

        [Fact]
        public void ACodeType8FromTheDeviceSelectsJVCInBothBoxes()
        {
            // Code type 8 arrives under both reply ids, one for each code box.
            FormHost.Call(form, "processData", DeviceJobsTest.Report(0xE2, 0, 8));
            FormHost.Call(form, "processData", DeviceJobsTest.Report(0xA6, 0, 8));
            Assert.Equal("JVC", Get<ComboBox>("comboBoxCodeType").Text);
            Assert.Equal("JVC", Get<ComboBox>("comboBoxCodeType2").Text);
        }

        [Fact]
        public void APacketTooShortIsDropped()
        {
            FormHost.Call(form, "processData", new byte[] { 0 });
            Assert.Equal("", Get<TextBox>("textBoxDebugLog").Text);
        }

        [Fact]
        public void AlarmsAreEightBytesADayWithTheOnDaysActiveFlagForBoth()
        {
            FormHost.Field<USB2550HidTest.AlarmControl>(form, "alarmControl3").setAlarmData(3, new[] { new USB2550HidTest.alarmData(3, 0, true, 3, 6, 15), new USB2550HidTest.alarmData(3, 1, false, 3, 22, 45) });
            byte[] data = (byte[])FormHost.Call(form, "getAlarmSettings");
            // The alarm bytes start at offset 8, eight bytes per day. The two alarms set for day 3
            // fill bytes 16 to 23, and both start with 1.
            Assert.Equal(new byte[] { 0, 2, 0, 0, 0, 2, 0, 0, 1, 3, 6, 15, 1, 3, 22, 45 }, data.Skip(8).Take(16));
            // The last four of the 60 bytes stay zero.
            Assert.Equal(new byte[4], data.Skip(56));
        }
    }
}
