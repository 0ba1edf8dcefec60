using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AlriVex.Controls;
using PotProcessor.Device.Config;
using PotProcessor.Device.PresetObj;
using PotProcessor.Gui.Commands;
using PotProcessor.Gui.Controls;
using PotProcessor.Gui.Localisation;
using SolteTo.AppTasks;
using SolteTo.Device.GlobalObj;
using SolteTo.Device.Net;
using SolteTo.Device.PresetObj;
using SolteTo.Framework;
using SolteTo.Framework.Config;
using SolteTo.Framework.Dialogs;
using SolteTo.Gui.Windows;
using Xunit;

namespace Tests
{
    public class PotProcessorDocumentTests
    {
        private static byte[] Raw(BasePresetObject o)
        {
            return o.GetPresetObjectWriteRawData().ToArray();
        }

        private static byte[] Raw(BaseGlobalObject o)
        {
            return o.GetGlobalObjectWriteRawData().ToArray();
        }

        /// <summary>
        /// New fills the defaults; Save then Open into another document gives every global,
        /// preset and zone-access value back.
        /// </summary>
        [Fact]
        public void NewSaveOpenRoundTripsTheDocument()
        {
            // The serializer takes the document type from the document manager, as the program
            // sets it in InitInstance.
            FieldInfo manager = typeof(ApplicationManager).GetField("documentManager", BindingFlags.NonPublic | BindingFlags.Static);
            object previous = manager.GetValue(null);
            manager.SetValue(null, new SingleDocumentController(null, typeof(PotProcessorCfgDoc), ".potp", "PotProcessor"));
            string path = Path.GetTempFileName();
            try
            {
                PotProcessorCfgDoc doc = new PotProcessorCfgDoc();
                Assert.True(doc.OnNewDocument());
                Assert.Equal(6, doc.PresetObjects.Count);
                Assert.Equal(8, doc.ZoneAccessList.Count);
                Assert.Equal(201, doc.LivePreset.PObjZ1CbMl1Level.VolumeIndex);

                doc.GlobalObjects.GObjNameOutputZ3.NameString = "Hall";
                doc.GlobalObjects.GObjForceGlobalMute.Flag = true;
                doc.LivePreset.PObjZ3CbMl2Level.VolumeIndex = 150;
                doc.GetStoredPreset(2).PObjZ5CbBgmMutex.MutexValue = 3;
                doc.ZoneAccessList[4].BGM = false;
                doc.UserFileDescription = "Round trip";
                Assert.True(doc.OnSaveDocument(path));

                PotProcessorCfgDoc loaded = new PotProcessorCfgDoc();
                Assert.True(loaded.OnOpenDocument(path));
                List<string> errors = new List<string>();
                Assert.True(loaded.OnValidateDocument(ref errors));

                Assert.Equal("Hall", loaded.GlobalObjects.GObjNameOutputZ3.NameString);
                Assert.Equal("Round trip", loaded.UserFileDescription);
                Assert.False(loaded.ZoneAccessList[4].BGM);
                Assert.True(loaded.ZoneAccessList[3].BGM);
                Assert.Equal(doc.GlobalObjects.GetAllGlobalObjects().Select(Raw), loaded.GlobalObjects.GetAllGlobalObjects().Select(Raw));
                Assert.Equal(6, loaded.PresetObjects.Count);
                for (int i = 0; i < 6; i++)
                {
                    Assert.Equal(doc.PresetObjects[i].GetAllPresetObjects().Select(Raw), loaded.PresetObjects[i].GetAllPresetObjects().Select(Raw));
                }
            }
            finally
            {
                manager.SetValue(null, previous);
                File.Delete(path);
            }
        }
    }

    public class PotProcessorBulkEncodingTests
    {
        private static byte[] Pages(BaseNetPacket[] packets)
        {
            return packets.Cast<NetPacketFcmd>().SelectMany(p => p.Data).ToArray();
        }

        /// <summary>
        /// The EEPROM image of a preset decodes into a fresh block as the same objects.
        /// </summary>
        [Fact]
        public void PresetBulkEncodingDecodesToTheSameObjects()
        {
            MasterPresetObjectsBlock source = new MasterPresetObjectsBlock(2);
            source.PObjZ4CbMl3Level.VolumeIndex = 99;
            source.PObjZ8CbBgmMutex.MutexValue = 2;
            source.PObjMl2DspFilter3.Frequency = 2500.0;
            source.PObjBg1DspTrim.Volume = -6.0;
            source.PObjZ6DspCrossover1.Frequency = 120.0;

            BaseNetPacket[] packets = source.GetBulkEncoding(true, true);
            Assert.All(packets, p => Assert.Equal(53, ((NetPacketFcmd)p).ProgrammingCommand));
            Assert.Equal((uint)(0x2000 + 2 * MasterPresetObjectsBlock.FIRMWARE_PRESETOBJ_NV_SIZE), ((NetPacketFcmd)packets[0]).StartAddress);

            MasterPresetObjectsBlock decoded = new MasterPresetObjectsBlock(2);
            Assert.True(decoded.DecodeBulkData(Pages(packets), 0));
            Assert.Equal(source.GetAllPresetObjects().Select(o => o.GetPresetObjectWriteRawData()),
                decoded.GetAllPresetObjects().Select(o => o.GetPresetObjectWriteRawData()));

            // A read asks for the same pages with the read command.
            BaseNetPacket[] reads = source.GetBulkEncoding(false, false);
            Assert.Equal(packets.Length, reads.Length);
            Assert.All(reads, p => Assert.Equal(18, ((NetPacketFcmd)p).ProgrammingCommand));
        }

        /// <summary>
        /// The global objects' EEPROM pages hold runs of objects in number order; setting each
        /// object from its place in the pages gives the same objects back.
        /// </summary>
        [Fact]
        public void GlobalBulkEncodingDecodesToTheSameObjects()
        {
            MasterGlobalObjectsBlock source = new MasterGlobalObjectsBlock();
            source.Build();
            source.GObjNameCs5.NameString = "Reception";
            source.GObjForceStandby.Flag = true;
            source.GObjBgmDuckThreshold.Level = -30.0;
            source.GObjPagingConfigCs3.ButtonZoneMap2 = 0x81;

            byte[] pages = Pages(source.GetBulkEncoding(true, true));
            int pageSize = MasterGlobalObjectsBlock.GLOBAL_OBJECTS_NV_PAGE_SIZE;
            // The first object number of each page, as GetBulkNvMemoryPages closes them.
            int[] pageStarts = { 1, 12, 16, 20, 24, 40, 44, 50, 60, 64, 68, 84, 88, 94, 102, 110 };
            Assert.Equal(pageStarts.Length * pageSize, pages.Length);

            MasterGlobalObjectsBlock decoded = new MasterGlobalObjectsBlock();
            decoded.Build();
            int index = 0;
            foreach (BaseGlobalObject o in decoded.GetAllGlobalObjects())
            {
                int page = System.Array.IndexOf(pageStarts, (int)o.GlobalObjectNumber);
                if (page >= 0)
                {
                    index = page * pageSize;
                }
                o.AttemptToSet(pages, index);
                index += o.GetGlobalObjectWriteRawData().Count;
            }

            Assert.Equal(source.GetAllGlobalObjects().Select(o => o.GetGlobalObjectWriteRawData()),
                decoded.GetAllGlobalObjects().Select(o => o.GetGlobalObjectWriteRawData()));
            Assert.Equal("Reception", decoded.GObjNameCs5.NameString);
        }
    }
    internal static class PotUi
    {
        public static void Click(Control c)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty });
        }

        /// <summary>Runs <paramref name="open"/>; the modal dialog it shows whose page is a TPage is read (as a user sees it) and closed.</summary>
        public static void WhileOpen<TPage>(Action open, Action<BaseConfigDialog, TPage> read) where TPage : Control
        {
            bool seen = false;
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                BaseConfigDialog d = Application.OpenForms.OfType<BaseConfigDialog>().FirstOrDefault(f => f.Visible && f.Modal);
                if (d == null || seen)
                    return;
                seen = d.ChildConfigControl is TPage;
                timer.Stop();
                try
                {
                    if (seen)
                        read(d, (TPage)(Control)d.ChildConfigControl);
                }
                finally
                {
                    d.Close();
                }
            };
            timer.Start();
            try
            {
                open();
            }
            finally
            {
                timer.Dispose();
            }
            Assert.True(seen, typeof(TPage).Name + " was not shown");
        }

        /// <summary>Shows the main zone page on a form, as MainWindow holds it, and lets it paint.</summary>
        public static MainControl ShowMainPage()
        {
            var main = new MainControl();
            var form = new Form { StartPosition = FormStartPosition.Manual, Location = new Point(0, 0), ClientSize = main.Size };
            form.Controls.Add(main);
            form.Show();
            main.OnInitialUpdate();
            main.OnUpdate();
            Pump(300);
            return main;
        }

        public static void Pump(int ms)
        {
            DateTime until = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < until)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }
    }

    /// <summary>
    /// PotProcessor's setup windows opened through its own commands and the main page's controls,
    /// on a processor document the document manager holds (offline).
    /// </summary>
    public class PotProcessorGuiTests : IDisposable
    {
        private static readonly FieldInfo Manager = typeof(ApplicationManager).GetField("documentManager", BindingFlags.NonPublic | BindingFlags.Static);
        private static bool _windowMenu;
        private readonly object _previousManager = Manager.GetValue(null);
        private readonly PotProcessorCfgDoc _doc = new PotProcessorCfgDoc();

        public PotProcessorGuiTests()
        {
            if (SolteToGuiProcesses.Skip(GetType()))
                return;
            var controller = new SingleDocumentController(null, typeof(PotProcessorCfgDoc), ".potp", "PotProcessor");
            Manager.SetValue(null, controller);
            Ui.RegisterTasks();
            if (!_windowMenu)
                WindowManager.AttachWindowMenu(new ToolStripMenuItem());    // as MainWindow does
            _windowMenu = true;
            _doc.OnNewDocument();
            controller.AddConfigDocument(_doc);
        }

        public void Dispose()
        {
            if (SolteToGuiProcesses.Skip(GetType()))
                return;
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                f.Close();
            Manager.SetValue(null, _previousManager);
        }

        /// <summary>Config > DSP setup: a click on an input block opens the page of that input (its name in the title, its level on the slider).</summary>
        [Fact]
        public void DspSetup_InputBlockClickOpensThePageOfThatInput()
        {
            if (SolteToGuiProcesses.Skip(GetType()))
                return;
            _doc.GlobalObjects.GObjNameInputMl3.NameString = "Lectern";
            ((PresetObjDspPreamp)_doc.LivePreset.GetPresetObject(21)).Gain = 27;
            _doc.GlobalObjects.GObjNameInputBg2.NameString = "Radio";
            ((SolteTo.Device.PresetObj.PresetObjDspVolume)_doc.LivePreset.GetPresetObject(47)).Volume = -6.0;
            ((SolteTo.Device.PresetObj.PresetObjDspVolume)_doc.LivePreset.GetPresetObject(60)).Volume = -9.0;
            Assert.True(new ViewDSPSetup().Execute());
            DSPControl dsp = (DSPControl)WindowManager.FindWindow(WindowManager.WindowIdType.Processing, false).ChildConfigControl;

            PotUi.WhileOpen<MicLineInputControl>(() => PotUi.Click(Ui.Field<Control>(dsp, "btnInputML3")), (d, page) =>
            {
                Assert.EndsWith(": Lectern", d.Text);
                Assert.Equal(27.0, Ui.Field<SliderEditControl>(page, "sliderGain").Value);
            });
            PotUi.WhileOpen<BgmInputControl>(() => PotUi.Click(Ui.Field<Control>(dsp, "btnInputBG2")), (d, page) =>
            {
                Assert.EndsWith(": Radio", d.Text);
                Assert.Equal(-6.0, Ui.Field<SliderEditControl>(page, "sliderTrim").Value, 1);
            });
            PotUi.WhileOpen<BgmInputControl>(() => PotUi.Click(Ui.Field<Control>(dsp, "btnInputCS1")), (d, page) =>
            {
                Assert.EndsWith(": " + Strings.IdPaging, d.Text);
                Assert.Equal(-9.0, Ui.Field<SliderEditControl>(page, "sliderTrim").Value, 1);
            });
        }

        /// <summary>
        /// Config > Override and tones: its tone trims button opens the page that sets a zone's tone
        /// trim, not its override trim (the override trims page is tested in PotProcessorPagesTests).
        /// </summary>
        [Fact]
        public void OverrideSetup_ToneTrimsButtonOpensThePageThatSetsTheZonesToneTrim()
        {
            if (SolteToGuiProcesses.Skip(GetType()))
                return;
            Assert.True(new ViewOverrideSetup().Execute());
            Control setup = WindowManager.FindWindow(WindowManager.WindowIdType.OverrideSetup, false).ChildConfigControl;
            setup.Controls.OfType<Button>().Single(b => b.Text == Strings.IdGlobalToneTrims).PerformClick();

            OverrideTrimControl tones = (OverrideTrimControl)WindowManager.FindWindow(WindowManager.WindowIdType.GlobalToneTrims, false).ChildConfigControl;
            SliderEditControl slider = Ui.Field<SliderEditControl>(tones, "sliderTrim6");
            slider.Value = -9.0;
            slider.OnValueChanged(new ValueChangedEventArgs());

            Assert.Equal(-9.0, _doc.GlobalObjects.GObjTonesTrimZ6.Level, 1);
            Assert.Equal(0.0, _doc.GlobalObjects.GObjOverrideTrimZ6.Level, 1);
            Assert.True(_doc.IsModified);
        }

        /// <summary>
        /// Main page: the pointer resting on a zone button previews that zone's summary (none for the
        /// selected zone); a click on the zone name previews all eight, in zone order.
        /// </summary>
        [Fact]
        public void MainPage_ZoneButtonHoverPreviewsThatZoneAndZoneNameClickPreviewsAllEight()
        {
            if (SolteToGuiProcesses.Skip(GetType()))
                return;
            var names = new[] { _doc.GlobalObjects.GObjNameOutputZ1, _doc.GlobalObjects.GObjNameOutputZ2, _doc.GlobalObjects.GObjNameOutputZ3, _doc.GlobalObjects.GObjNameOutputZ4,
                                _doc.GlobalObjects.GObjNameOutputZ5, _doc.GlobalObjects.GObjNameOutputZ6, _doc.GlobalObjects.GObjNameOutputZ7, _doc.GlobalObjects.GObjNameOutputZ8 };
            for (int i = 0; i < 8; i++)
                names[i].NameString = "Area " + (i + 1);
            MainControl main = PotUi.ShowMainPage();
            FoldingButtonControl zones = Ui.Field<FoldingButtonControl>(main, "foldingZoneSelect");
            Form single = Ui.Field<Form>(main, "_hoverForm");
            Func<int, Point> button = i => zones.PointToScreen(Centre(((System.Collections.IEnumerable)Ui.Field<object>(zones, "_buttonRects")).Cast<KeyValuePair<FoldingButton, Rectangle>>()
                                                                        .Single(p => p.Key == zones.Buttons[i]).Value));

            Cursor.Position = button(2);
            for (int i = 0; i < 100 && !single.Visible; i++)
                PotUi.Pump(20);
            Assert.True(single.Visible);
            Assert.Equal("Area 3", Ui.Field<Label>(ControlRenderSet.ZoneSummaryControl, "labelZoneName").Text);
            Cursor.Position = button(0);
            PotUi.Pump(300);
            Assert.False(single.Visible);

            Label zoneName = Ui.Field<Label>(main, "lblZoneName");
            Cursor.Position = zoneName.PointToScreen(new Point(2, 2));
            typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(zoneName, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 2, 2, 0) });
            MultiPreviewForm all = Ui.Field<MultiPreviewForm>(main, "_hoverFormSummary");
            Assert.True(all.Visible);
            Assert.Equal(names.Select(n => n.NameString), Enumerable.Range(0, 8).Select(i => all.GetLabel(i).Text));
            Assert.All(Enumerable.Range(0, 8), i => Assert.Equal(ControlRenderSet.ZoneSummaryControl.Size, all.GetPictureBox(i).BackgroundImage.Size));
            main.OnClose(null);
        }

        /// <summary>Zone summary: a BGM source or mute the unit or another view sets on its zone shows at once.</summary>
        [Fact]
        public void MainPage_ZoneSummaryFollowsTheZonesBgmSourceAndMute()
        {
            if (SolteToGuiProcesses.Skip(GetType()))
                return;
            var summary = new ZoneSummaryControl(3);
            new Form().Controls.Add(summary);
            summary.OnInitialUpdate();
            summary.OnUpdate();
            _doc.LivePreset.PObjZ3CbBgmMutex.MutexValue = 2;
            _doc.LivePreset.PObjZ3CbBgmMutex.Muted = true;
            SolteTo.Gui.Observer.ConfigObserver.NotifyPresetObjectChange(SolteTo.Gui.Observer.ConfigObserver.NotifySource.SyncPacket, _doc.LivePreset.PObjZ3CbBgmMutex);
            summary.OnClose(null);
            Assert.True(Ui.Field<ButtonControl>(summary, "btnBgmSel2").ButtonLedState);
            Assert.False(Ui.Field<ButtonControl>(summary, "btnBgmSel1").ButtonLedState);
            Assert.True(Ui.Field<ButtonControl>(summary, "btnMuteBgm").ButtonLedState);
        }

        private static Point Centre(Rectangle r)
        {
            return new Point(r.Left + r.Width / 2, r.Top + r.Height / 2);
        }
    }

    /// <summary>PotProcessor as Program starts it: its MainWindow, the tasks it starts and the processor document.</summary>
    public class PotProcessorApp : SolteToApp
    {
        public PotProcessorApp()
            : base(typeof(PotProcessorAppTests), () => new PotProcessor.Gui.Windows.MainWindow(),
                   frame => new SingleDocumentController(frame, typeof(PotProcessorCfgDoc), Strings.Idpotp, Strings.IdPlenaMatrixProcessorConfigFile),
                   () => new Strings())
        {
        }
    }

    /// <summary>Jobs that run through PotProcessor's MainWindow (in a process of its own).</summary>
    public class PotProcessorAppTests : IClassFixture<PotProcessorApp>
    {
        private readonly PotProcessorApp _app;

        public PotProcessorAppTests(PotProcessorApp app)
        {
            _app = app;
        }

        /// <summary>Admin > Logout locks the limited inputs of the zone on screen at once; Admin > Admin Login opens them again.</summary>
        [Fact]
        public void LogoutLocksTheLimitedInputsOfTheZoneOnScreenAndLoginOpensThem()
        {
            if (SolteToGuiProcesses.Skip(GetType()))
                return;
            Control fader = _app.Run(() =>
            {
                Assert.True(ApplicationManager.AuthenticationProvider.ChangePassword(string.Empty, "secret"));
                ((PotProcessorCfgDoc)ApplicationManager.DocumentManager.ConfigDocument).ZoneAccessList[0].MicLine1 = false;
                Assert.True(new SolteTo.Gui.Commands.AdminLogout().Execute());
                return (Control)typeof(MainControl).GetField("faderML1", BindingFlags.NonPublic | BindingFlags.Instance)
                    .GetValue(((PotProcessor.Gui.Windows.MainWindow)_app.Frame).GetMainControl());
            });
            Assert.False(_app.Run(() => fader.Enabled));

            Assert.True(_app.Run(() => SolteToAdminTests.Run(new SolteTo.Gui.Commands.AdminMode().Execute, new List<string>(), null, "secret")));
            Assert.True(_app.Run(() => fader.Enabled));
        }

        /// <summary>An open that the user cancels (at the question whether to save the changes) leaves the automatic reconnection on.</summary>
        [Fact]
        public void ACancelledOpenLeavesTheAutomaticReconnectionOn()
        {
            if (SolteToGuiProcesses.Skip(GetType()))
                return;
            _app.Box.Answers.Enqueue(DialogResult.Cancel);
            Assert.Null(_app.Run(() =>
            {
                ApplicationManager.DocumentManager.ConfigDocument.IsModified = true;
                return ApplicationManager.DocumentManager.OpenConfigDocument(string.Empty);
            }));

            Assert.False(_app.Run(() => (bool)typeof(PotProcessor.Gui.Windows.MainWindow)
                .GetField("_openingDocument", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(_app.Frame)));
        }

        /// <summary>Connect with IP to a unit whose firmware the processor's list refuses (the amplifier's would take it): it stays offline.</summary>
        [Fact]
        public void IncompatibleFirmwareKeepsTheUnitOffline()
        {
            if (SolteToGuiProcesses.Skip(GetType()))
                return;
            int port = StandInTests.FreePortPair();
            System.Diagnostics.Process standIn = SolteToCommsFixture.StartStandIn(port, "--firmware 1.1.16", "processor");
            try
            {
                Assert.False(new WaitForOnline("127.0.0.1", port).Execute());
                Assert.True(DevCommsStatusData.DeviceInfoSet.IncompatibleFirmware);
                Assert.NotEqual(DeviceStatus.Online, DevCommsStatusData.DeviceInfoSet.DeviceStatus);
            }
            finally
            {
                standIn.Kill();
            }
        }
    }
}
