using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Device;
using UsbHid;
using UsbHid.USB.Classes;
using USB2550HidTest.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MPControllerConfig.Tests
{
    /// <summary>
    /// Runs FrmMain as Program does, on a UI thread of its own with its message loop, and the
    /// device stand-in in this process on a free loopback port that USBHID_PORT points at.
    /// </summary>
    public sealed class FormHost : IDisposable
    {
        public FrmMain Form;
        public ControllerDevice Device;
        public readonly int Port;
        private readonly Thread ui;

        public FormHost(bool withDevice = true, Action<ControllerDevice> prepare = null)
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Environment.SetEnvironmentVariable("USBHID_PORT", Port.ToString());
            if (withDevice)
                StartDevice(prepare);
            ManualResetEvent loaded = new ManualResetEvent(false);
            ui = new Thread(() =>
            {
                Form = new FrmMain();
                Form.Load += (s, e) => loaded.Set();
                Application.Run(Form);
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            Assert.True(loaded.WaitOne(20000), "the form did not load");
        }

        public void StartDevice(Action<ControllerDevice> prepare = null)
        {
            Device = new ControllerDevice(Port);
            if (prepare != null)
                prepare(Device);
            Device.Start();
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
        }

        public static object Call(object owner, string name, params object[] args)
        {
            return owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static).Invoke(owner, args);
        }

        public T Get<T>(string name)
        {
            return Field<T>(Form, name);
        }

        public T OnUi<T>(Func<T> f)
        {
            return (T)Form.Invoke(f);
        }

        public void OnUi(Action a)
        {
            Form.Invoke(a);
        }

        public string Text(string control)
        {
            return OnUi(() => Get<Control>(control).Text);
        }

        public void Click(string button)
        {
            // A button clicks only where it can be seen, so its tab page is chosen first.
            OnUi(() =>
            {
                for (Control c = Get<Button>(button); c != null; c = c.Parent)
                    if (c is TabPage && c.Parent != null)
                        ((TabControl)c.Parent).SelectedTab = (TabPage)c;
                Get<Button>(button).PerformClick();
            });
        }

        /// <summary>
        /// Waits until the condition, read on the UI thread, holds.
        /// </summary>
        public void WaitFor(Func<bool> condition, string what, int seconds = 20)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!OnUi(condition))
            {
                Assert.True(DateTime.Now < end, "timed out waiting for " + what);
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// Waits for the first load, then for the reads that the ticks before it started, which end
        /// within 5 s and would overwrite what a test types.
        /// </summary>
        public void WaitForLoad()
        {
            WaitFor(() => Get<Button>("buttonSave").Enabled && Get<TextBox>("textBoxRawIR2").Text != "", "the device's data");
            Thread.Sleep(5000);
        }

        /// <summary>
        /// Closes the message box that is open and returns its text.
        /// </summary>
        public static string CloseMessageBox(int seconds = 10)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            Form box;
            while ((box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm")) == null)
            {
                Assert.True(DateTime.Now < end, "no message box");
                Thread.Sleep(100);
            }
            return (string)box.Invoke(new Func<string>(() =>
            {
                string text = Field<string>(box, "msgbox_text");
                box.Close();
                return text;
            }));
        }

        /// <summary>
        /// Closes the form as its user does and waits for its message loop to end.
        /// </summary>
        public void Close()
        {
            OnUi(() => Form.Close());
            ui.Join(10000);
        }

        public void Dispose()
        {
            if (ui.IsAlive)
                Close();
            // The closed form is still connected: it stops listening for the drop before the stand-in stops.
            Field<UsbHidDevice>(Form, "Device").OnDisConnected -= (DisConnectedDelegate)Delegate.CreateDelegate(typeof(DisConnectedDelegate), Form, "DeviceOnDisConnected");
            if (Device != null)
                Device.Stop();
        }
    }
}
