using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using SolteTo.AppTasks;
using SolteTo.Gui.Commands;
using SolteTo.Gui.Controls;
using SolteTo.Gui.Localisation;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Finding the unit: Device > Connect's discovery list and Change Details, and auto-connect's
    /// fallback to discovery by the saved MAC, with a stand-in on the discovery port 12128 (fixed by
    /// the code); and a unit whose firmware the program refuses. A class of its own, in a process of
    /// its own: the status task's Invoke into a test's main screen can outlive that test's UI thread
    /// and stall the next test's monitoring (in the program one UI thread lives throughout).
    /// </summary>
    [Collection("Device stand-in")]
    public class SolteToDiscoveryTests : SolteToCommsFixture
    {
        private const int DISCOVERY_PORT = 12128;
        private const string STAND_IN_MAC = "02-53-49-00-00-01";

        [Fact]
        public void ConnectListsTheUnitsThatAnswerDiscoveryChangesTheChosenOnesDetailsAndConnectsToIt()
        {
            OnUiThread(() =>
            {
                SolteTo.Properties.Settings.Default["IpChangeBroadcastAddress"] = "127.0.0.1";     // FIPC and BOOT reach the stand-in only
                Process unit = StartStandIn(DISCOVERY_PORT);
                try
                {
                    string listed = null, relisted = null, message = null;
                    bool connected;
                    using (var timer = new Timer { Interval = 200 })
                    {
                        timer.Tick += (s, e) =>
                        {
                            IpConnectControl connect = Application.OpenForms.Cast<Form>().Select(f => FindControl<IpConnectControl>(f)).FirstOrDefault(c => c != null);
                            if (connect == null)
                                return;
                            timer.Stop();
                            Func<string> list = () => string.Join("|", Field<ListBox>(connect, "listTargets").Items.Cast<object>());
                            Click(Field<Control>(connect, "btnRefresh"));
                            listed = list();
                            // Change Details: the unit to 127.0.0.5 as "Rack Two"; the list is searched again after it.
                            using (var answer = new Timer { Interval = 200 })
                            {
                                answer.Tick += (s2, e2) =>
                                {
                                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                                    {
                                        ChangeHwDetailsControl change = FindControl<ChangeHwDetailsControl>(form);
                                        if (form.GetType().Name.Contains("MessageBox"))
                                        {
                                            message = form.Text;
                                            form.DialogResult = DialogResult.OK;
                                        }
                                        else if (change != null && Field<TextBox>(change, "tbIP").Text != "127.0.0.5")
                                        {
                                            Field<TextBox>(change, "tbIP").Text = "127.0.0.5";
                                            Field<TextBox>(change, "tbName").Text = "Rack Two";
                                            form.BeginInvoke((Action)(() => Click(Field<Control>(change, "btnApply"))));
                                        }
                                    }
                                };
                                answer.Start();
                                Click(Field<Control>(connect, "btnEdit"));
                            }
                            relisted = list();
                            Click(Field<Control>(connect, relisted.Length > 0 ? "btnRetrieve" : "btnCancel"));
                        };
                        timer.Start();
                        connected = new DeviceAuthoriseConnect().Execute();
                    }
                    Assert.Contains("127.0.0.1  " + STAND_IN_MAC, listed);
                    Assert.Equal(Strings.IdSuccess, message);
                    Assert.StartsWith("Rack Two  127.0.0.5  " + STAND_IN_MAC, relisted);
                    Assert.True(connected);
                    Assert.Equal(DeviceStatus.Online, DevCommsStatusData.DeviceInfoSet.DeviceStatus);
                    Assert.Equal("127.0.0.5", _doc.ConnectionInfo.LastIpAddress);
                    Assert.Equal(STAND_IN_MAC, _doc.ConnectionInfo.LastMacAddress);
                    Assert.Equal(DISCOVERY_PORT, _doc.ConnectionInfo.LastPort);
                }
                finally
                {
                    new WaitForOffline().Execute();
                    unit.Kill();
                }
            });
        }

        [Fact]
        public void AutoConnectFallsBackToDiscoveryByTheSavedMac()
        {
            OnUiThread(() =>
            {
                _doc.ConnectionInfo.LastIpAddress = "127.0.0.9";        // nobody there now
                _doc.ConnectionInfo.LastPort = DISCOVERY_PORT;
                _doc.ConnectionInfo.LastMacAddress = STAND_IN_MAC;
                Process unit = StartStandIn(DISCOVERY_PORT);
                try
                {
                    Assert.True(new AutoConnect().Execute());
                    Assert.Equal(DeviceStatus.Online, DevCommsStatusData.DeviceInfoSet.DeviceStatus);
                    Assert.Equal("127.0.0.1", _doc.ConnectionInfo.LastIpAddress);
                }
                finally
                {
                    new WaitForOffline().Execute();
                    unit.Kill();
                }
            });
        }

        [Fact]
        public void IncompatibleFirmwareKeepsTheUnitOffline()
        {
            OnUiThread(() =>
            {
                int port = StandInTests.FreePortPair();
                _doc.ConnectionInfo.LastIpAddress = "127.0.0.1";
                _doc.ConnectionInfo.LastPort = port;
                Process unit = StartStandIn(port, "--firmware 1.1.2");       // older than the program accepts
                try
                {
                    int messages = 0;
                    Assert.False(AnswerDialogs(new AutoConnect(), new string[0], ref messages));
                    Assert.Equal(1, messages);
                    Assert.True(DevCommsStatusData.DeviceInfoSet.IncompatibleFirmware);
                    Assert.NotEqual(DeviceStatus.Online, DevCommsStatusData.DeviceInfoSet.DeviceStatus);
                }
                finally
                {
                    unit.Kill();
                }
            });
        }
    }
}
