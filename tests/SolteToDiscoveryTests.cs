using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using SolteTo.AppTasks;
using SolteTo.Gui.Commands;
using SolteTo.Gui.Controls;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Finding the unit: Device > Connect's discovery list and auto-connect's fallback to discovery
    /// by the saved MAC, with a stand-in on the discovery port 12128 (fixed by the code); and a unit
    /// whose firmware the program refuses. A class of its own, in a process of its own: the status
    /// task's Invoke into a test's main screen can outlive that test's UI thread and stall the
    /// next test's monitoring (in the program one UI thread lives throughout).
    /// </summary>
    [Collection("Device stand-in")]
    public class SolteToDiscoveryTests : SolteToCommsFixture
    {
        private const int DISCOVERY_PORT = 12128;
        private const string STAND_IN_MAC = "02-53-49-00-00-01";

        [Fact]
        public void ConnectListsTheUnitsThatAnswerDiscoveryAndConnectsToTheChosenOne()
        {
            OnUiThread(() =>
            {
                Process unit = StartStandIn(DISCOVERY_PORT);
                try
                {
                    string listed = null;
                    using (var timer = new Timer { Interval = 200 })
                    {
                        timer.Tick += (s, e) =>
                        {
                            IpConnectControl connect = Application.OpenForms.Cast<Form>().Select(f => FindControl<IpConnectControl>(f)).FirstOrDefault(c => c != null);
                            if (connect == null)
                                return;
                            timer.Stop();
                            Click(Field<Control>(connect, "btnRefresh"));
                            listed = string.Join("|", Field<ListBox>(connect, "listTargets").Items.Cast<object>());
                            Click(Field<Control>(connect, "btnRetrieve"));
                        };
                        timer.Start();
                        Assert.True(new DeviceAuthoriseConnect().Execute());
                    }
                    Assert.Contains("127.0.0.1  " + STAND_IN_MAC, listed);
                    Assert.Equal(DeviceStatus.Online, DevCommsStatusData.DeviceInfoSet.DeviceStatus);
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
