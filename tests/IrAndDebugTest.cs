using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using MPControllerConfig.Forms;
using USB2550HidTest;
using Xunit;

namespace MPControllerConfig.Tests
{
    /// <summary>
    /// IR codes, the debug console and About, in the running form.
    /// </summary>
    public class IrAndDebugTest
    {
        private static void Select(ComboBox box, string text)
        {
            // First throws if no item shows exactly that text, which fails the test at the
            // selection.
            box.SelectedItem = box.Items.Cast<object>().First(item => box.GetItemText(item) == text);
        }

        private static void PressCtrl(FormHost host, Keys key)
        {
            // Under Mono KeyValue carries the modifiers, as KeyData does.
            host.OnUi(() =>
            {
                // Presses ControlKey and then the key, each carrying the Control flag, and
                // releases only ControlKey, calling the form's key handlers directly instead of
                // posting real input.
                foreach (Keys down in new[] { Keys.ControlKey, key })
                    FormHost.Call(host.Form, "OnKeyDown", new KeyEventArgs(down | Keys.Control));
                FormHost.Call(host.Form, "OnKeyUp", new KeyEventArgs(Keys.ControlKey));
            });
        }

        private static int Count(string text, string part)
        {
            // Counts non-overlapping occurrences from the length lost when they are removed: "ab
            // ab" with "ab" gives (5 - 1) / 2 = 2.
            return (text.Length - text.Replace(part, "").Length) / part.Length;
        }

        [Fact]
        public void ACodeTypeEnablesTheHexBoxOrTheRawBoxAndTheBoxesDropOtherKeys()
        {
            using (FormHost host = new FormHost(withDevice: false))
            {
                host.OnUi(() =>
                {
                    // Each array names a code's type combo, hex box, raw box and length box. The
                    // dropped function below indexes boxes 1 to 3 of the same array.
                    foreach (string[] code in new[] { new[] { "comboBoxCodeType", "textBoxIRCode", "textBoxIRrawcode", "textBoxIRlength" }, new[] { "comboBoxCodeType2", "textBoxIRValue2", "textBoxRawIR2", "textBoxRawLength2" } })
                    {
                        foreach (string type in new[] { "Sony", "Pronto Hex", "Unknown/Raw Durations" })
                        {
                            Select(host.Get<ComboBox>(code[0]), type);
                            // Sony enables only the hex box, and the other two types enable only
                            // the raw box.
                            Assert.Equal(type == "Sony", host.Get<TextBox>(code[1]).Enabled);
                            Assert.Equal(type != "Sony", host.Get<TextBox>(code[2]).Enabled);
                        }
                        // True means the box's OnKeyPress marked the key handled, so the typed
                        // character is rejected.
                        Func<int, char, bool> dropped = (box, key) =>
                        {
                            KeyPressEventArgs e = new KeyPressEventArgs(key);
                            FormHost.Call(host.Get<TextBox>(code[box]), "OnKeyPress", e);
                            return e.Handled;
                        };
                        // The hex box takes hex digits and backspace, the raw box takes digits and
                        // commas, and the length box takes only digits.
                        Assert.Equal(new[] { false, false, true, false }, new[] { dropped(1, 'f'), dropped(1, '0'), dropped(1, 'g'), dropped(1, '\b') });
                        Assert.Equal(new[] { false, true, false }, new[] { dropped(2, '5'), dropped(2, 'x'), dropped(2, ',') });
                        Assert.Equal(new[] { false, true }, new[] { dropped(3, '7'), dropped(3, 'a') });
                    }
                });
            }
        }

        [Fact]
        public void RawAndProntoCodesComeBackAsTyped()
        {
            using (FormHost host = new FormHost())
            {
                host.WaitForLoad();
                host.OnUi(() =>
                {
                    host.Get<CheckBox>("checkBoxDescreteIR").Checked = true;
                    Select(host.Get<ComboBox>("comboBoxCodeType"), "Unknown/Raw Durations");
                    host.Get<TextBox>("textBoxIRrawcode").Text = "100, 2000, 30000";
                    Select(host.Get<ComboBox>("comboBoxCodeType2"), "Pronto Hex");
                    host.Get<TextBox>("textBoxRawIR2").Text = "0 6d 22 2 156 ab";
                });
                host.Click("buttonSave");
                // Waiting for the last of the six Pronto words (0xab) means the second code has
                // arrived. The first code's three durations are then checked, followed by a zero
                // slot.
                host.WaitFor(() => host.Device.Codes[1].Raw[5] == 0xab, "the Pronto code");
                Assert.Equal(new ushort[] { 100, 2000, 30000, 0 }, host.Device.Codes[0].Raw.Take(4));
                host.OnUi(() =>
                {
                    // The boxes are cleared so that the wait passes only when the form's own reads
                    // from the device write the codes back, in the same text as typed.
                    host.Get<TextBox>("textBoxIRrawcode").Text = "";
                    host.Get<TextBox>("textBoxRawIR2").Text = "";
                });
                host.WaitFor(() => host.Get<TextBox>("textBoxIRrawcode").Text == "100, 2000, 30000" && host.Get<TextBox>("textBoxRawIR2").Text == "0 6d 22 2 156 ab", "the codes read back");
            }
        }

        [Fact]
        public void LearnIRStoresTheCodeTheDeviceSees()
        {
            using (FormHost host = new FormHost())
            {
                host.WaitForLoad();
                host.Click("buttonLearnIR");
                host.WaitFor(() => host.Get<Label>("labelRunMode").Text == "Mode: IR Learn", "learn mode");
                host.Device.Event("ir 3 12 0A1B");
                host.WaitFor(() => host.Get<TextBox>("textBoxIRCode").Text == "0A1B" && host.Get<TextBox>("textBoxIRlength").Text == "12"
                    && host.Get<ComboBox>("comboBoxCodeType").Text == "RC5", "the learned code");
                Assert.Contains("IR Code Learned!", host.Text("textBoxDebugLog"));
            }
        }

        [Fact]
        public void TestButtonsAndShortcutsSendIR()
        {
            using (FormHost host = new FormHost())
            {
                host.WaitForLoad();
                host.OnUi(() => host.Get<CheckBox>("checkBoxDescreteIR").Checked = true);
                host.Click("buttonTestIR");
                host.Click("buttonTestIR2");
                // Ctrl+T and Ctrl+Y are expected to send just as the two test buttons do, so four
                // sends are logged in all.
                PressCtrl(host, Keys.T);
                PressCtrl(host, Keys.Y);
                host.WaitFor(() => Count(host.Get<TextBox>("textBoxDebugLog").Text, "Sending IR code!") == 4, "four IR sends");
            }
        }

        [Fact]
        public void DiscreteIRShowsTheOffCodeAndHidesItAgain()
        {
            using (FormHost host = new FormHost(withDevice: false))
            {
                host.OnUi(() =>
                {
                    host.Get<TabControl>("tabControlMain").SelectedTab = host.Get<TabPage>("tabPageIR");
                    CheckBox discrete = host.Get<CheckBox>("checkBoxDescreteIR");
                    TabControl codes = host.Get<TabControl>("tabControlIR");
                    foreach (bool on in new[] { true, false })
                    {
                        discrete.Checked = on;
                        // The off-code tab is added to and removed from the tab control rather
                        // than hidden.
                        Assert.Equal(on, codes.TabPages.Contains(host.Get<TabPage>("tabPageIrOff")));
                        Assert.Equal(on, host.Get<Button>("buttonTestIR2").Visible);
                        Assert.Equal(on ? "Power On" : "Power On / Off", host.Get<TabPage>("tabPageIrOn").Text);
                    }
                });
            }
        }

        private static void Command(FormHost host, string name, string payload = "")
        {
            host.OnUi(() =>
            {
                ComboBox commands = host.Get<ComboBox>("commandComboBox");
                Select(commands, name);
                // comboBox1 carries the command's payload text and is left empty for commands that
                // take none.
                host.Get<ComboBox>("comboBox1").Text = payload;
            });
            host.Click("testCommandButton");
        }

        [Fact]
        public void TheDebugConsoleOpensWithCtrlDAndSendsTheChosenCommand()
        {
            using (FormHost host = new FormHost())
            {
                host.WaitForLoad();
                Func<bool> shown = () => host.Get<TabControl>("tabControlMain").TabPages.Contains(host.Get<TabPage>("tabPageDebug"));
                PressCtrl(host, Keys.D);
                Assert.True(host.OnUi(shown));
                // The label is cleared first so that the wait can pass only on a fresh version
                // reply.
                host.OnUi(() => host.Get<Label>("labelSW").Text = "");
                Command(host, "GET_SWVER");
                host.WaitFor(() => host.Get<Label>("labelSW").Text == "Firmware Version: 7", "the version");
                host.OnUi(() => Select(host.Get<ComboBox>("comboBoxCodeType"), "Sony"));
                Command(host, "SET_CODETYPE");
                host.WaitFor(() => host.Device.Codes[0].Type == 2, "the code type");
                host.Device.Handle(DeviceJobsTest.Report(0xE9, 10, 1, 1, 0, 0, 0));
                Command(host, "SET_TIME");
                host.WaitFor(() => host.Device.Clock > DateTime.Now.AddSeconds(-10), "the clock");
                Command(host, "SET_MODE", "1");
                host.WaitFor(() => host.Device.Mode == 1, "mode 1");
                PressCtrl(host, Keys.D);
                Assert.False(host.OnUi(shown));
            }
        }

        [Fact]
        public void TheDebugLogShowsDeviceNoticesAndIsClearedAndCopied()
        {
            using (FormHost host = new FormHost())
            {
                host.WaitForLoad();
                PressCtrl(host, Keys.D);
                foreach (string notice in new[] { "motion", "extmotion", "alarm on", "alarm off", "ir 1 32 20DF10EF" })
                    host.Device.Event(notice);
                Command(host, "POWER_OFF_CMD");
                Command(host, "POWER_ON_CMD");
                string[] lines = { "Motion Detected!", "External Motion Detected!", "ON ALARM triggered!", "OFF ALARM triggered!", "Recieved IR Passthrough: 20DF10EF",
                    "Turning TV OFF!", "Turning PC OFF!", "Turning TV ON!", "Turining PC ON!" };
                host.WaitFor(() => lines.All(host.Get<TextBox>("textBoxDebugLog").Text.Contains), "the notices");
                // The clipboard is read on the form's thread, which runs in an STA apartment.
                // Click's nested Invoke runs at once because it is already on that thread.
                host.OnUi(() =>
                {
                    host.Click("button1");
                    Assert.Equal(host.Get<TextBox>("textBoxDebugLog").Text, Clipboard.GetText());
                    host.Click("buttonClearLog");
                    Assert.Equal("", host.Get<TextBox>("textBoxDebugLog").Text);
                    host.Get<CheckBox>("checkBoxDebugMonitor").Checked = true;
                });
                // Checking the monitor box must switch the device to mode 0. The pause then checks
                // that it stays there until the box is unchecked, which moves it to mode 2.
                host.WaitFor(() => host.Get<Label>("labelRunMode").Text == "Mode: Normal", "mode 0");
                Thread.Sleep(2000);
                Assert.Equal(0, host.Device.Mode);
                host.OnUi(() => host.Get<CheckBox>("checkBoxDebugMonitor").Checked = false);
                host.WaitFor(() => host.Device.Mode == 2, "mode 2");
            }
        }

        [Fact]
        public void AboutShowsTheNameAndVersionAndClosesOnOK()
        {
            using (FormHost host = new FormHost(withDevice: false))
            {
                // The About click does not return until the window closes, so it is posted here
                // and ended only after OK has been pressed.
                IAsyncResult click = host.Form.BeginInvoke(new Action(() => host.Get<Button>("button2").PerformClick()));
                AboutWindow about = null;
                // Polls up to 100 times at 100 ms, about ten seconds, for the window to open.
                for (int i = 0; i < 100 && about == null; i++, Thread.Sleep(100))
                    about = Application.OpenForms.OfType<AboutWindow>().FirstOrDefault();
                Assert.NotNull(about);
                host.OnUi(() =>
                {
                    Assert.Equal("MPControllerConfig" + Environment.NewLine + "Version 1.0.0", FormHost.Field<Label>(about, "labelName").Text);
                    FormHost.Field<Button>(about, "buttonOK").PerformClick();
                });
                host.WaitFor(() => !Application.OpenForms.OfType<AboutWindow>().Any(), "the About window to close");
                host.Form.EndInvoke(click);
            }
        }

        [Fact]
        public void FirmwareBelow7HidesDiscreteIRAndRemovesTheOffCode()
        {
            using (FormHost host = new FormHost(withDevice: false))
            {
                GroupBox discrete = host.Get<GroupBox>("groupBoxDiscreteIR");
                host.OnUi(() =>
                {
                    host.Get<TabControl>("tabControlMain").SelectedTab = host.Get<TabPage>("tabPageIR");
                    host.Get<CheckBox>("checkBoxDescreteIR").Checked = true;
                    // Neither version 7 nor version 0 passed directly hides the discrete IR group.
                    foreach (int version in new[] { 7, 0 })
                    {
                        FormHost.Call(host.Form, "enforcefirwareRestrictions", version);
                        Assert.True(discrete.Visible);
                    }
                });
                // The version reply is handled off the form's thread, as the reader's task does.
                Thread changedOn = null;
                // Records the thread that applies the visibility change.
                discrete.VisibleChanged += (s, e) => changedOn = Thread.CurrentThread;
                // A version reply of '6' is handled on the test thread. The test expects the form
                // to move the visibility change onto its own thread.
                FormHost.Call(host.Form, "processData", DeviceJobsTest.Report(0xF8, (byte)'6'));
                host.OnUi(() =>
                {
                    Assert.Same(Thread.CurrentThread, changedOn);
                    Assert.False(discrete.Visible || host.Get<Button>("buttonTestIR2").Visible);
                    Assert.False(host.Get<TabControl>("tabControlIR").TabPages.Contains(host.Get<TabPage>("tabPageIrOff")));
                });
            }
        }

        [Fact]
        public void RawCodesGoOutThirtyValuesAPacketHighByteFirstAndALongerCodeIsRefused()
        {
            using (FormHost host = new FormHost())
            {
                // Steps of 257 = 0x101 raise the high and low bytes together, so a swapped byte
                // order would show. For example, 1000 = 0x03E8 and 1257 = 0x04E9. The largest
                // value is 1000 + 257 * 99 = 26443, which still fits a ushort.
                ushort[] values = Enumerable.Range(0, 100).Select(i => (ushort)(1000 + 257 * i)).ToArray();
                host.OnUi(() => host.Get<TextBox>("textBoxIRrawcode").Text = string.Join(", ", values));
                FormHost.Call(host.Form, "sendRawProcess", 0, false);
                host.WaitFor(() => host.Device.Codes[0].Raw.SequenceEqual(values.Concat(new ushort[20])), "the 100 values in place");
                // 121 values is one more than the 120 slots.
                host.OnUi(() => host.Get<TextBox>("textBoxIRrawcode").Text = string.Join(", ", Enumerable.Repeat(7, 121)));
                // Runs on a separate thread because the refusal opens a message box that blocks
                // the call until it is closed.
                Thread send = new Thread(() => FormHost.Call(host.Form, "sendRawProcess", 0, false));
                send.Start();
                Assert.Contains("RAW IR code buffer exceeded", FormHost.CloseMessageBox());
                send.Join();
                // The refused code must leave the stored code unchanged.
                Assert.Equal(values.Concat(new ushort[20]), host.Device.Codes[0].Raw);
            }
        }
    }
}
