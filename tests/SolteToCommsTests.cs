using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SolteTo.AppTasks;
using SolteTo.Device.Config;
using SolteTo.Device.Net;
using SolteTo.Framework;
using SolteTo.Framework.Commands;
using SolteTo.Framework.Config;
using SolteTo.Framework.Services;
using SolteTo.Gui.Commands;
using SolteTo.Gui.Controls;
using SolteTo.Gui.ConfigurationEditor;
using Xunit;

namespace Tests
{
    /// <summary>
    /// SolteTo's Device jobs through its own commands (ComCommands) against the amplifier stand-in on
    /// 127.0.0.1, with the tasks registered as MainWindow registers them.
    /// </summary>
    [Collection("Device stand-in")]
    public class SolteToCommsTests : SolteToCommsFixture
    {
        [Fact]
        public void ConnectRetrievesTheUnitIntoTheDocumentAndTheDeviceInfo()
        {
            OnUiThread(() =>
            {
                Assert.True(new WaitForOnline("127.0.0.1", _port).Execute());
                Assert.True(new AuthoriseHardwareAccess().Execute());           // no password enforced: no question
                _doc.GlobalObjects.GObjNameOutput1.NameString = "not yet read";
                Assert.True(new SendOrRetrieveConfig(IpConnectControl.UserConnectRequest.Retrieve).Execute());

                Assert.True(Pump(() => _doc.GlobalObjects.GObjNameOutput1.NameString == "Output 1"), "read into the document");
                Assert.Equal("127.0.0.1", ConnectedDevInfo.DevIpAddr);
                Assert.Equal("v1.1.3", ConnectedDevInfo.DevFirmwareVersion);
                Assert.True(new ViewConnectedDeviceInfo().Enabled);
            });
        }

        [Fact]
        public void SendWritesTheDocumentToTheUnitAndDisconnectTakesItOffline()
        {
            OnUiThread(() =>
            {
                Assert.True(new WaitForOnline("127.0.0.1", _port).Execute());
                _doc.GlobalObjects.GObjNameOutput2.NameString = "Balcony";
                _doc.LivePreset.GetAllPresetObjects().OfType<SolteTo.Device.PresetObj.PresetObjDspVolumeLut>().First().VolumeIndex = 77;
                Assert.True(new SendOrRetrieveConfig(IpConnectControl.UserConnectRequest.Send).Execute());

                // The unit now holds the document: a retrieve into a fresh document reads it back.
                _doc.GlobalObjects.GObjNameOutput2.NameString = string.Empty;
                _doc.LivePreset.GetAllPresetObjects().OfType<SolteTo.Device.PresetObj.PresetObjDspVolumeLut>().First().VolumeIndex = 0;
                Assert.True(new SendOrRetrieveConfig(IpConnectControl.UserConnectRequest.Retrieve).Execute());
                Assert.True(Pump(() => _doc.GlobalObjects.GObjNameOutput2.NameString == "Balcony"), "read back");
                Assert.Equal((byte)77, _doc.LivePreset.GetAllPresetObjects().OfType<SolteTo.Device.PresetObj.PresetObjDspVolumeLut>().First().VolumeIndex);

                Assert.True(new DeviceOfflineByAdmin().Execute());
                Assert.Equal(DeviceStatus.Offline, DevCommsStatusData.DeviceInfoSet.DeviceStatus);
                Assert.Equal(DeviceConnectionBehaviour.Idle, DevCommsStatusData.DeviceInfoSet.ConnectionBehaviour);
                Assert.False(new ViewConnectedDeviceInfo().Enabled);
            });
        }

        [Fact]
        public void AutoConnectUsesTheLastAddressInTheFile()
        {
            OnUiThread(() =>
            {
                _doc.ConnectionInfo.LastIpAddress = "127.0.0.1";
                _doc.ConnectionInfo.LastPort = _port;
                // AutoConnect retries until it connects or is cancelled: the watchdog cancels a hang.
                using (var watchdog = new System.Windows.Forms.Timer { Interval = 20000 })
                {
                    watchdog.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != _main.FindForm()).ToList()) f.DialogResult = DialogResult.Cancel; };
                    watchdog.Start();
                    Assert.True(new AutoConnect().Execute());
                }
                Assert.Equal(DeviceStatus.Online, DevCommsStatusData.DeviceInfoSet.DeviceStatus);
            });
        }

        [Fact]
        public void EnforcedHardwarePasswordIsAskedAndAWrongOneRefused()
        {
            OnUiThread(() =>
            {
                Assert.True(new WaitForOnline("127.0.0.1", _port).Execute());
                Assert.True(ApplicationManager.ServiceControlManager.GetTask<AppTaskHwPassword>().UpdateHardwarePassword("Gate 7", true));

                // Cached in the file: no question.
                _doc.CachedConnectionStr = "Gate 7";
                Assert.True(new AuthoriseHardwareAccess().Execute());

                // Not cached: asked; a wrong answer is refused (message), then the user cancels.
                _doc.CachedConnectionStr = null;
                int refusals = 0;
                Assert.False(AnswerDialogs(new AuthoriseHardwareAccess(), new[] { "gate 7", null }, ref refusals));
                Assert.Equal(1, refusals);

                // The right one is taken and kept in the document.
                refusals = 0;
                Assert.True(AnswerDialogs(new AuthoriseHardwareAccess(), new[] { "Gate 7" }, ref refusals));
                Assert.Equal(0, refusals);
                Assert.Equal("Gate 7", _doc.CachedConnectionStr);
            });
        }

        [Fact]
        public void NoReplyLeavesTheUnitOffline()
        {
            OnUiThread(() =>
            {
                Assert.False(new WaitForOnline("127.0.0.1", StandInTests.FreePortPair()).Execute());
                Assert.NotEqual(DeviceStatus.Online, DevCommsStatusData.DeviceInfoSet.DeviceStatus);
            });
        }

        [Fact]
        public void MainScreenShowsLiveStatusAndLocksWhileAnotherStationHoldsControl()
        {
            OnUiThread(() =>
            {
                Assert.True(new WaitForOnline("127.0.0.1", _port).Execute());
                var online = Field<AlriVex.Controls.LedControl>(_main, "ledOnline");
                var meter = Field<AlriVex.Controls.SqMeterControl>(_main, "meterCh1");
                Assert.True(Pump(() => online.LedState && !double.IsNegativeInfinity(meter.Value)), "online LED and SMON meter");

                // Another station seizes the unit: IGNO answers this station's next change, the lock shows.
                var overlay = Field<Control>(_main, "_ignorePacketControl");
                using (var station = new UdpClient(new IPEndPoint(IPAddress.Loopback, StandInTests.FreePortPair())))
                {
                    var target = new IPEndPoint(IPAddress.Loopback, _port);
                    byte[] seize = new NetPacketSeiz { SeizeCommand = NetPacketSeiz.SeizeCommandType.Request }.ByteStream;
                    station.Send(seize, seize.Length, target);
                    Thread.Sleep(200);
                    Field<AlriVex.Controls.FaderControl>(_main, "faderCh1").Value = 30;
                    Assert.True(Pump(() => overlay.Visible), "lock shown");

                    // Released: the SEIZ poll sees SEPL, the lock goes and the unit is read again.
                    ConnectedDevInfo.DevIpAddr = null;
                    byte[] release = new NetPacketSeiz { SeizeCommand = NetPacketSeiz.SeizeCommandType.Release }.ByteStream;
                    station.Send(release, release.Length, target);
                    Assert.True(Pump(() => !overlay.Visible && ConnectedDevInfo.DevIpAddr == "127.0.0.1"), "lock gone, retrieved");
                }
            });
        }
    }

    /// <summary>
    /// The amplifier stand-in on a free port, a new document and the comms tasks registered as
    /// MainWindow registers them; each test runs on a UI thread of its own with the main screen up.
    /// </summary>
    public abstract class SolteToCommsFixture : IDisposable
    {
        private static readonly object Registered = Register();
        protected readonly Process _standIn;
        protected readonly int _port;
        protected readonly SolteToCfgDoc _doc = new SolteToCfgDoc();
        private readonly object _previousDocManager;
        protected MainControl _main;

        private static object Register()
        {
            // No run talks to any address but 127.0.0.1, whatever the test host's config holds.
            SolteTo.Properties.Settings.Default["DiscoveryBroadcastAddress"] = "127.0.0.1";
            SolteTo.Properties.Settings.Default["DefaultTargetAddress"] = "127.0.0.1";
            ServiceControlManager scm = ApplicationManager.ServiceControlManager;
            scm.AddTask(new AppTaskComms());
            scm.AddTask(new AppTaskDiscovery());
            scm.AddTask(new AppTaskCommsStatus());
            scm.AddTask(new AppTaskHwSync(NetPacketSync.SyncIdType.SYNC_PKT_GOBJ_1, NetPacketSync.SyncIdType.SYNC_PKT_GOBJ_2,
                NetPacketSync.SyncIdType.SYNC_PKT_POBJ_1, NetPacketSync.SyncIdType.SYNC_PKT_POBJ_2, NetPacketSync.SyncIdType.SYNC_PKT_POBJ_3,
                NetPacketSync.SyncIdType.SYNC_PKT_POBJ_4, NetPacketSync.SyncIdType.SYNC_PKT_REMOTE_2));
            scm.AddTask(new AppTaskHwSigMon(false, 125));
            scm.AddTask(new AppTaskNvScheduler());
            scm.AddTask(new AppTaskHwPassword());
            scm.AddTask(new AppTaskHwSeize());
            return new object();
        }

        private static void Control(TaskControlCode code)
        {
            Assert.NotNull(Registered);
            ServiceControlManager scm = ApplicationManager.ServiceControlManager;
            foreach (ITask task in new ITask[] { scm.GetTask<AppTaskComms>(), scm.GetTask<AppTaskCommsStatus>(), scm.GetTask<AppTaskHwSync>(), scm.GetTask<AppTaskHwSigMon>(), scm.GetTask<AppTaskNvScheduler>() })
                task.HandleControlCode(code);
        }

        protected SolteToCommsFixture()
        {
            if (SolteToGuiProcesses.Skip(GetType()))
                return;
            _port = StandInTests.FreePortPair();
            _standIn = StartStandIn(_port);
            FieldInfo manager = typeof(ApplicationManager).GetField("documentManager", BindingFlags.NonPublic | BindingFlags.Static);
            _previousDocManager = manager.GetValue(null);
            var controller = new SingleDocumentController(null, typeof(SolteToCfgDoc), ".pota", "SolteTo");
            Assert.True(_doc.OnNewDocument());
            controller.AddConfigDocument(_doc);
            manager.SetValue(null, controller);
            DevCommsStatusData.DeviceInfoSet.ConnectionBehaviour = DeviceConnectionBehaviour.KeepAlive;
            Control(TaskControlCode.SERVICE_CONTROL_CONTINUE);
        }

        /// <summary>
        /// Runs a test on a UI thread of its own, as under Application.Run (the dialogs' workers
        /// finish on it), with the main screen up: it decodes the SYNC replies into the document.
        /// </summary>
        protected void OnUiThread(Action body)
        {
            if (SolteToGuiProcesses.Skip(GetType()))
                return;
            Exception failure = null;
            var ui = new Thread(() =>
            {
                using (var form = new Form())
                {
                    form.CreateControl();
                    WindowsFormsSynchronizationContext.AutoInstall = false;     // the dialogs keep it
                    SynchronizationContext.SetSynchronizationContext(new UiContext(form));
                    _main = new MainControl();
                    form.Controls.Add(_main);
                    form.Show();
                    _main.OnInitialUpdate();
                    try
                    {
                        body();
                    }
                    catch (Exception e)
                    {
                        failure = e;
                    }
                    finally
                    {
                        new WaitForOffline().Execute();
                        _main.OnClose(new System.ComponentModel.CancelEventArgs());
                        Application.DoEvents();     // a task's Invoke already waiting on this thread returns
                    }
                }
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            ui.Join();
            WindowsFormsSynchronizationContext.AutoInstall = true;
            if (failure != null)
                throw new Exception(failure.Message, failure);
        }

        public void Dispose()
        {
            if (SolteToGuiProcesses.Skip(GetType()))
                return;
            Control(TaskControlCode.SERVICE_CONTROL_PAUSE);     // the next test continues them
            Thread.Sleep(1000);
            if (!_standIn.HasExited)
                _standIn.Kill();
            _standIn.Dispose();
            typeof(ApplicationManager).GetField("documentManager", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, _previousDocManager);
        }

        /// <summary>
        /// Posts to this thread's form. (Mono's WindowsFormsSynchronizationContext posts to the
        /// first thread that ever made one, which another test may have been.)
        /// </summary>
        private class UiContext : SynchronizationContext
        {
            private readonly Control _control;

            public UiContext(Control control)
            {
                _control = control;
            }

            public override void Post(SendOrPostCallback d, object state)
            {
                _control.BeginInvoke(d, state);
            }

            public override void Send(SendOrPostCallback d, object state)
            {
                _control.Invoke(d, state);
            }
        }

        protected static T Field<T>(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
                if (f != null)
                    return (T)f.GetValue(o);
            }
            throw new MissingFieldException(name);
        }

        protected static bool Pump(Func<bool> done)
        {
            DateTime giveUp = DateTime.Now.AddSeconds(30);
            while (!done() && DateTime.Now < giveUp)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return done();
        }

        /// <summary>
        /// Runs a command whose modal dialogs a timer answers: each password dialog gets the next
        /// answer (null cancels), each message box is counted and closed.
        /// </summary>
        protected static bool AnswerDialogs(BaseAction command, string[] answers, ref int messageBoxes)
        {
            int next = 0, boxes = 0;
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    SendConfigAuthenticationControl auth = FindControl<SendConfigAuthenticationControl>(form);
                    if (auth != null)
                    {
                        string answer = next < answers.Length ? answers[next++] : null;
                        if (answer != null)
                            FindControl<TextBox>(auth).Text = answer;
                        form.DialogResult = answer != null ? DialogResult.OK : DialogResult.Cancel;
                    }
                    else if (form.GetType().Name.Contains("MessageBox"))
                    {
                        boxes++;
                        form.DialogResult = DialogResult.OK;
                    }
                }
            };
            timer.Start();
            try
            {
                return command.Execute();
            }
            finally
            {
                timer.Dispose();
                messageBoxes = boxes;
            }
        }

        protected static void Click(Control c)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty });
        }

        protected static T FindControl<T>(Control parent) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                T found = c as T ?? FindControl<T>(c);
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>
        /// Starts the stand-in and waits for it to listen. Its output is read on a thread of its own:
        /// the comms tasks' workers can hold every pool thread, and an unread pipe stalls the stand-in.
        /// </summary>
        internal static Process StartStandIn(int port, string options = "", string product = "amplifier")
        {
            string exe = Path.Combine(Path.GetDirectoryName(typeof(SolteToCommsTests).Assembly.Location),
                                      "../../../../stubs/DeviceStandIn/bin/Release/net48/DeviceStandIn.exe");
            var listening = new ManualResetEvent(false);
            var p = Process.Start(new ProcessStartInfo("mono", string.Format("\"{0}\" --product {1} --listen 127.0.0.1:{2} {3}", exe, product, port, options))
                                      { UseShellExecute = false, RedirectStandardOutput = true });
            new Thread(() =>
            {
                for (string line; (line = p.StandardOutput.ReadLine()) != null; )
                    if (line.Contains("listening")) listening.Set();
            }) { IsBackground = true }.Start();
            Assert.True(listening.WaitOne(20000), "the stand-in did not start on port " + port);
            return p;
        }
    }
}
