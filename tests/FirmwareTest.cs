using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace MPControllerConfig.Tests
{
    public class FirmwareTest
    {
        [Fact]
        public void UpdateRunsTheLoaderShowsItsProgressAndLoadsTheDeviceAgain()
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            // Climbs one parent directory at a time from the output folder until it reaches the
            // folder that holds stubs/Loader/loader.exe.
            while (!File.Exists(Path.Combine(root, "stubs", "Loader", "loader.exe")))
                root = Path.GetDirectoryName(root);
            // Prepending the folder makes the stub loader.exe resolve ahead of any other
            // loader.exe on PATH.
            Environment.SetEnvironmentVariable("PATH", Path.Combine(root, "stubs", "Loader") + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
            // Each record ":14" declares 0x14 = 20 data bytes at address i*20 written as four hex
            // digits, and 40 'A' characters are those 20 bytes. Fifteen records give 300 bytes,
            // and ":00000001FF" is the end-of-file record.
            string hex = Path.Combine(Path.GetTempPath(), "firmware test.hex");
            // 300 data bytes: three 128-byte blocks.
            File.WriteAllLines(hex, Enumerable.Range(0, 15).Select(i => ":14" + (i * 20).ToString("X4") + "00" + new string('A', 40) + "00").Concat(new[] { ":00000001FF" }));
            using (FormHost host = new FormHost())
            {
                host.WaitForLoad();
                // The click is posted with BeginInvoke because it does not return while the
                // message box is open, and a synchronous Invoke would block the test thread.
                // CloseMessageBox closes the box, and EndInvoke then waits for the handler to
                // finish.
                IAsyncResult click = host.Form.BeginInvoke(new Action(() => host.Click("buttonUpdateFirmware")));
                Assert.Contains("File does not exist or is invalid", FormHost.CloseMessageBox());
                host.Form.EndInvoke(click);
                List<string> statuses = new List<string>(), devices = new List<string>();
                bool offThread = false;
                host.OnUi(() =>
                {
                    Thread ui = Thread.CurrentThread;
                    // The flag turns true if the progress bar is ever invalidated on a thread
                    // other than the form's.
                    host.Get<ProgressBar>("progressBar1").Invalidated += (s, e) => offThread |= Thread.CurrentThread != ui;
                    Label status = host.Get<Label>("labelFirmwareUpdateStatus"), device = host.Get<Label>("labelDevice");
                    status.TextChanged += (s, e) => statuses.Add(status.Text);
                    device.TextChanged += (s, e) => devices.Add(device.Text);
                    host.Get<OpenFileDialog>("openFileDialog1").FileName = hex;
                    host.Get<TextBox>("textBoxfirmwareFile").Text = hex;
                });
                host.Click("buttonUpdateFirmware");
                host.WaitFor(() => statuses.Contains("Update complete. It is now safe to disconnect the device. Booting..."), "the update");
                // Only the first three status lines are checked, in the order the form posts them.
                Assert.Equal(new[] { "Read \"" + hex + "\": 300 bytes, 0.9% usage", "Waiting for device...", "Applying firmware update. Do not power off or disconnect device." }, statuses.Take(3));
                host.WaitFor(() => host.Get<Button>("buttonUpdateFirmware").Enabled, "Update enabled");
                // The value 3 matches the three 128-byte blocks the file fills.
                Assert.Equal(3, host.OnUi(() => host.Get<ProgressBar>("progressBar1").Value));
                Assert.False(offThread, "the progress bar changed off the form's thread");
                host.WaitFor(() => devices.Count > 1 && devices.Last() != "", "the device loaded again");
                // Distinct collapses repeated texts, so this accepts only a blank label while the
                // device drops, then the connected text.
                Assert.Equal(new[] { "", "Device Connected: " + Device.ControllerDevice.DeviceName }, devices.Distinct());
            }
        }
    }
}
