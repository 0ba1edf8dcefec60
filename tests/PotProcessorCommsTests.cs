using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using PotProcessor.Device.Config;
using PotProcessor.Gui.Commands;
using PotProcessor.Gui.Sync;
using SolteTo.AppTasks;
using SolteTo.Device.Net;
using SolteTo.Framework;
using SolteTo.Framework.Config;
using SolteTo.Framework.Services;
using SolteTo.Gui.Commands;
using SolteTo.Gui.ConfigurationEditor;
using SolteTo.Gui.Controls;
using Xunit;
using ConnectedDevInfoControl = PotProcessor.Gui.Controls.ConnectedDevInfoControl;
using ConnectedDevServiceInfoControl = PotProcessor.Gui.Controls.ConnectedDevServiceInfoControl;
using MainControl = PotProcessor.Gui.Controls.MainControl;
using MultiZoneBgmAdjControl = PotProcessor.Gui.Controls.MultiZoneBgmAdjControl;
using MultiZoneLevelAdjControl = PotProcessor.Gui.Controls.MultiZoneLevelAdjControl;
using WaitForOnline = PotProcessor.Gui.Commands.WaitForOnline;
using WaitForOffline = PotProcessor.Gui.Commands.WaitForOffline;
using AuthoriseHardwareAccess = PotProcessor.Gui.Commands.AuthoriseHardwareAccess;
using SendOrRetrieveConfig = PotProcessor.Gui.Commands.SendOrRetrieveConfig;

namespace Tests
{
    /// <summary>
    /// PotProcessor's connect, password, send / retrieve and status paths, through its own
    /// commands and the tasks MainWindow starts, against the stand-in playing the processor.
    /// </summary>
    [Collection("Device stand-in")]
    public class PotProcessorCommsTests : IDisposable
    {
        private static ITask[] Tasks;
        private readonly int _port = StandInTests.FreePortPair();
        private readonly object _previousManager;
        private readonly PotProcessorCfgDoc _doc = new PotProcessorCfgDoc();
        private Process _standIn;

        public PotProcessorCommsTests()
        {
            if (SolteToGuiProcesses.Skip(GetType()))
                return;
            if (Tasks == null)
                Tasks = Register();
            if (InvokeControl != null)
                _previousInvokeControl = PostToThisThread();
            FieldInfo manager = typeof(ApplicationManager).GetField("documentManager", BindingFlags.NonPublic | BindingFlags.Static);
            _previousManager = manager.GetValue(null);
            var controller = new SingleDocumentController(null, typeof(PotProcessorCfgDoc), ".potp", "PotProcessor");
            manager.SetValue(null, controller);
            _doc.OnNewDocument();
            controller.AddConfigDocument(_doc);
            DevCommsStatusData.DeviceInfoSet.ConnectionBehaviour = DeviceConnectionBehaviour.KeepAlive;
            foreach (ITask task in Tasks)
                task.HandleControlCode(TaskControlCode.SERVICE_CONTROL_CONTINUE);
        }

        /// <summary>
        /// The dialogs' workers report back through WindowsFormsSynchronizationContext, which mono
        /// posts to the thread that first used it (another test's): here, to this test's thread.
        /// </summary>
        internal static readonly FieldInfo InvokeControl = typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.NonPublic | BindingFlags.Static);
        private readonly object _previousInvokeControl;

        /// <summary>Points mono's posts at this thread; returns what they went to before.</summary>
        internal static object PostToThisThread()
        {
            object previous = InvokeControl.GetValue(null);
            var control = new Control();
            IntPtr handle = control.Handle;
            InvokeControl.SetValue(null, control);
            return previous;
        }

        /// <summary>The comms tasks MainWindow.OnInitialUpdate registers, once per process; paused between tests.</summary>
        private static ITask[] Register()
        {
            var comms = new AppTaskComms { CheckFirmware = FirmwareCompatibility.Check };
            ApplicationManager.ServiceControlManager.AddTask(comms);
            ITask[] tasks = { comms, new AppTaskHwPassword(), new AppTaskHwSeize(), new AppTaskHwSync(), new AppTaskHwSigMon(false, 125), new AppTaskCommsStatus(), new AppTaskNvScheduler() };
            foreach (ITask task in tasks.Skip(1))
                ApplicationManager.ServiceControlManager.AddTask(task);
            return tasks;
        }

        public void Dispose()
        {
            if (SolteToGuiProcesses.Skip(GetType()))
                return;
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                form.Close();
            new WaitForOffline().Execute();
            foreach (ITask task in Tasks)
                task.HandleControlCode(TaskControlCode.SERVICE_CONTROL_PAUSE);
            ApplicationManager.ServiceControlManager.GetTask<AppTaskComms>().CloseDevice();
            DevCommsStatusData.DeviceInfoSet.DeviceStatus = DeviceStatus.Offline;
            DevCommsStatusData.DeviceInfoSet.ConnectionBehaviour = DeviceConnectionBehaviour.KeepAlive;
            typeof(ApplicationManager).GetField("documentManager", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, _previousManager);
            if (_standIn != null && !_standIn.HasExited)
                _standIn.Kill();
            if (InvokeControl != null)
                InvokeControl.SetValue(null, _previousInvokeControl);
        }

        private void StartStandIn(string options = "")
        {
            _standIn = SolteToCommsFixture.StartStandIn(_port, options, "processor");
        }

        /// <summary>The next SYNC or SMON the running tasks bring in that matches (as BaseCommsControl receives them).</summary>
        private static T Next<T>(Func<T, bool> match) where T : BaseNetPacket
        {
            T found = null;
            AppTaskComms comms = ApplicationManager.ServiceControlManager.GetTask<AppTaskComms>();
            PacketReceivedHandler handler = (p, verb) => { T t = p as T; if (t != null && match(t)) found = t; };
            comms.SyncPacket += handler;
            comms.MonitorPacket += handler;
            try
            {
                for (int i = 0; i < 1500 && found == null; i++)
                    Thread.Sleep(10);
            }
            finally
            {
                comms.SyncPacket -= handler;
                comms.MonitorPacket -= handler;
            }
            Assert.NotNull(found);
            return found;
        }

        private static NetPacketSync NextSync(NetPacketSync.SyncIdType id)
        {
            return Next<NetPacketSync>(p => p.SyncId == id);
        }

        private void Connect()
        {
            Assert.True(new WaitForOnline("127.0.0.1", _port).Execute());
            Assert.Equal(DeviceStatus.Online, DevCommsStatusData.DeviceInfoSet.DeviceStatus);
        }

        /// <summary>Connect (as Connect with IP and auto-connect do), hardware login, retrieve, then Device > Disconnect.</summary>
        [Fact]
        public void ConnectRetrievesTheUnitsDetailsAndDisconnectGoesOfflineForGood()
        {
            if (SolteToGuiProcesses.Skip(GetType()))
                return;
            StartStandIn("--rs485 \"cp=1,2,9 cs=1,3 page=3\"");
            Connect();
            Assert.True(new AuthoriseHardwareAccess().Execute());
            Assert.True(new SendOrRetrieveConfig(IpConnectControl.UserConnectRequest.Retrieve).Execute());

            // Device > Connected device info shows what the unit told.
            string shown = null;
            PotUi.WhileOpen<ConnectedDevInfoControl>(() => new PotProcessor.Gui.Commands.ViewConnectedDeviceInfo().Execute(), (d, page) => shown = Ui.Field<Label>(page, "infoLabel").Text);
            Assert.Equal(new[] { "PotProcessor", "PotProcessor stand-in", "v1.1.17", "SI-000001 stand-in", "02:53:49:00:00:02", "127.0.0.1" },
                         shown.Split(new[] { "\r\n" }, StringSplitOptions.None).Take(6));
            // With Ctrl and Shift held (xdotool presses them on a shown window), the service view: the link's state and counters.
            var focus = new Form();
            focus.Show();
            focus.Activate();
            Process.Start("xdotool", "keydown --window " + focus.Handle + " ctrl shift").WaitForExit();
            try
            {
                PotUi.Pump(300);
                PotUi.WhileOpen<ConnectedDevServiceInfoControl>(() => new PotProcessor.Gui.Commands.ViewConnectedDeviceInfo().Execute(), (d, page) => shown = Ui.Field<Label>(page, "infoLabel").Text);
            }
            finally
            {
                Process.Start("xdotool", "keyup --window " + focus.Handle + " ctrl shift").WaitForExit();
            }
            Assert.StartsWith("Status: Online", shown);

            // RS485 status: the SYNC status bytes and the SMON paging table (RS485OnlineControl's sources).
            NetPacketSync sync = NextSync(NetPacketSync.SyncIdType.SYNC_PKT_GOBJ_1);
            Assert.Equal(0x05, sync.ProcCallStationStatus);     // stations 1 and 3
            Assert.Equal(0x01, sync.ProcCtrlPanelStatus916);    // panel 9
            Assert.Equal(0x03, sync.ProcCtrlPanelStatus18);     // panels 1 and 2
            NetPacketSmon smon = Next<NetPacketSmon>(p => true);
            Assert.Equal(new byte[] { 127, 0, 0, 1 }, smon.SmonSrcIpAddress);
            byte map = _doc.GlobalObjects.GObjPagingConfigCs3.ButtonZoneMap1;
            for (int zone = 1; zone <= 8; zone++)
                Assert.Equal((map & (1 << (zone - 1))) != 0 ? 3 : 0, smon.GetZonePagingTableEntry(zone));

            Assert.True(new DeviceOfflineByAdmin().Execute());
            Assert.Equal(DeviceStatus.Offline, DevCommsStatusData.DeviceInfoSet.DeviceStatus);
            Assert.Equal(DeviceConnectionBehaviour.Idle, DevCommsStatusData.DeviceInfoSet.ConnectionBehaviour);
        }

        /// <summary>Auto-connect after a file is opened: the last address in the file.</summary>
        [Fact]
        public void AutoConnectUsesTheLastAddressInTheFile()
        {
            if (SolteToGuiProcesses.Skip(GetType()))
                return;
            StartStandIn();
            _doc.ConnectionInfo.LastIpAddress = "127.0.0.1";
            _doc.ConnectionInfo.LastPort = _port;
            Assert.True(new PotProcessor.Gui.Commands.AutoConnect().Execute());
            Assert.Equal(DeviceStatus.Online, DevCommsStatusData.DeviceInfoSet.DeviceStatus);
        }

        /// <summary>Send writes the document to the unit; a retrieve into a new document reads it back (globals and live preset by SYNC, stored presets from the EEPROM).</summary>
        [Fact]
        public void SentConfigurationIsWhatARetrieveReadsBack()
        {
            if (SolteToGuiProcesses.Skip(GetType()))
                return;
            StartStandIn();
            Connect();
            _doc.GlobalObjects.GObjNameOutputZ3.NameString = "Hall";
            _doc.LivePreset.PObjZ3CbMl2Level.VolumeIndex = 150;
            _doc.GlobalObjects.GObjPresetInUse2.Flag = true;
            _doc.GetStoredPreset(2).PObjZ5CbBgmMutex.MutexValue = 3;
            Assert.True(new SendOrRetrieveConfig(IpConnectControl.UserConnectRequest.Send).Execute());

            var fresh = new PotProcessorCfgDoc();
            fresh.OnNewDocument();
            ((SingleDocumentController)ApplicationManager.DocumentManager).AddConfigDocument(fresh);
            Assert.True(new SendOrRetrieveConfig(IpConnectControl.UserConnectRequest.Retrieve).Execute());
            Assert.Equal(3, fresh.GetStoredPreset(2).PObjZ5CbBgmMutex.MutexValue);
            foreach (var id in new[] { NetPacketSync.SyncIdType.SYNC_PKT_GOBJ_2, NetPacketSync.SyncIdType.SYNC_PKT_POBJ_4 })
                SyncDecoder.DecodeIncomingSync(NextSync(id), fresh);
            Assert.Equal("Hall", fresh.GlobalObjects.GObjNameOutputZ3.NameString);
            Assert.Equal(150, fresh.LivePreset.PObjZ3CbMl2Level.VolumeIndex);
        }

        /// <summary>
        /// Main page, zone 1: a right-click on the mic/line 1 fader or on the BGM fader opens the multi-zone
        /// adjust; with zone 3 selected too, moving its fader or choosing a BGM source sets both zones in the
        /// document and, through the NV scheduler, on the unit; zone 2 keeps its own.
        /// </summary>
        [Fact]
        public void MultiZoneAdjustSetsTheSelectedZonesInTheDocumentAndOnTheUnit()
        {
            if (SolteToGuiProcesses.Skip(GetType()))
                return;
            StartStandIn();
            Connect();
            MainControl main = PotUi.ShowMainPage();
            MethodInfo click = typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance);
            Action<string> rightClick = fader => click.Invoke(Ui.Field<Control>(main, fader), new object[] { new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0) });
            var live = _doc.LivePreset;
            int zone2 = live.PObjZ2CbMl1Level.VolumeIndex;

            PotUi.WhileOpen<MultiZoneLevelAdjControl>(() => rightClick("faderML1"), (d, adj) =>
            {
                PotUi.Click(Ui.Field<Control>(adj, "btnSelect3"));
                Ui.Field<AlriVex.Controls.FaderControl>(adj, "faderControl1").Value = 30.0;
            });
            PotUi.WhileOpen<MultiZoneBgmAdjControl>(() => rightClick("faderBgm"), (d, adj) =>
            {
                PotUi.Click(Ui.Field<Control>(adj, "btnSelect3"));
                PotUi.Click(Ui.Field<Control>(adj, "btnBgmSel3"));
            });
            main.OnClose(null);

            int level = live.PObjZ1CbMl1Level.VolumeIndex;
            Assert.NotEqual(zone2, level);
            Assert.Equal(level, live.PObjZ3CbMl1Level.VolumeIndex);
            Assert.Equal(zone2, live.PObjZ2CbMl1Level.VolumeIndex);
            Assert.Equal(new[] { 3, 1, 3 }, new[] { live.PObjZ1CbBgmMutex, live.PObjZ2CbBgmMutex, live.PObjZ3CbBgmMutex }.Select(m => (int)m.MutexValue));

            // The unit's zone 1-4 buckets, read into another document, hold the same.
            var unit = new PotProcessorCfgDoc();
            unit.OnNewDocument();
            for (int i = 0; i < 10 && unit.LivePreset.PObjZ3CbBgmMutex.MutexValue != 3; i++)
            {
                PotUi.Pump(500);    // the observer's edit protection counts down on UI timers
                SyncDecoder.DecodeIncomingSync(NextSync(NetPacketSync.SyncIdType.SYNC_PKT_POBJ_3), unit);
                SyncDecoder.DecodeIncomingSync(NextSync(NetPacketSync.SyncIdType.SYNC_PKT_POBJ_4), unit);
            }
            Assert.Equal(new[] { level, zone2, level }, new[] { unit.LivePreset.PObjZ1CbMl1Level, unit.LivePreset.PObjZ2CbMl1Level, unit.LivePreset.PObjZ3CbMl1Level }.Select(l => (int)l.VolumeIndex));
            Assert.Equal(new[] { 3, 1, 3 }, new[] { unit.LivePreset.PObjZ1CbBgmMutex, unit.LivePreset.PObjZ2CbBgmMutex, unit.LivePreset.PObjZ3CbBgmMutex }.Select(m => (int)m.MutexValue));
        }

        /// <summary>The unit's enforced password is read and checked: the cached one passes, a wrong one is refused.</summary>
        [Fact]
        public void EnforcedHardwarePasswordAdmitsOnlyItself()
        {
            if (SolteToGuiProcesses.Skip(GetType()))
                return;
            StartStandIn("--password secret");
            Connect();
            NetPacketPass pass = ApplicationManager.ServiceControlManager.GetTask<AppTaskHwPassword>().GetHardwarePasswordPacket();
            Assert.True(pass.IsHwPasswordEnforced);
            Assert.Equal("secret", pass.HwPassword);

            _doc.CachedConnectionStr = "secret";
            Assert.True(new AuthoriseHardwareAccess().Execute());

            // A wrong password typed into the login dialog: refused with a message, then the user gives up.
            _doc.CachedConnectionStr = string.Empty;
            int logins = 0, refusals = 0;
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    var login = form.Controls.OfType<Control>().SelectMany(c => c.Controls.OfType<Control>().Concat(new[] { c }))
                                    .OfType<SendConfigAuthenticationControl>().FirstOrDefault();
                    if (login != null)
                    {
                        ((Control)typeof(SendConfigAuthenticationControl).GetField("txtPassword", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(login)).Text = "wrong";
                        form.DialogResult = logins++ == 0 ? DialogResult.OK : DialogResult.Cancel;
                    }
                    else if (form.GetType().Name.Contains("MessageBox"))
                    {
                        refusals++;
                        form.DialogResult = DialogResult.OK;
                    }
                }
            };
            timer.Start();
            try
            {
                Assert.False(new AuthoriseHardwareAccess().Execute());
            }
            finally
            {
                timer.Stop();
            }
            Assert.Equal(2, logins);
            Assert.Equal(1, refusals);
        }

        /// <summary>No unit answers: connecting fails and the status stays offline.</summary>
        [Fact]
        public void NoReplyLeavesTheProgramOffline()
        {
            if (SolteToGuiProcesses.Skip(GetType()))
                return;
            Assert.False(new WaitForOnline("127.0.0.1", _port).Execute());
            Assert.NotEqual(DeviceStatus.Online, DevCommsStatusData.DeviceInfoSet.DeviceStatus);
            Assert.False(new AuthoriseHardwareAccess().Execute());
        }
    }
}
