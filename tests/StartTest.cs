/*
 * Starts the form with no device, waits 2.5 s, and checks that the form has loaded, that the debug
 * tab is absent, and that the save, refresh, reset and firmware buttons are disabled.
 */
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace MPControllerConfig.Tests
{
    public class StartTest
    {
        [Fact]
        public void StartsWithTheDebugPageHiddenAndTheDeviceButtonsDisabledWhileNoDeviceAnswers()
        {
            using (FormHost host = new FormHost(withDevice: false))
            {
                Thread.Sleep(2500);
                host.OnUi(() =>
                {
                    Assert.True(host.Get<bool>("isloaded"));
                    Assert.DoesNotContain(host.Get<TabPage>("tabPageDebug"), host.Get<TabControl>("tabControlMain").TabPages.Cast<TabPage>());
                    foreach (string button in new[] { "buttonSave", "buttonRefresh", "buttonReset", "buttonUpdateFirmware" })
                        Assert.False(host.Get<Button>(button).Enabled, button);
                });
            }
        }
    }
}
