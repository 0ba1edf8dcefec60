using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AlriVex.Controls;
using SolteTo.AppTasks;
using SolteTo.Device.Config;
using SolteTo.Device.GlobalObj;
using SolteTo.Device.Net;
using SolteTo.Device.PresetObj;
using SolteTo.Device.Tools;
using SolteTo.Framework;
using SolteTo.Framework.Config;
using SolteTo.Framework.Services;
using SolteTo.Gui.Commands;
using SolteTo.Gui.Controls;
using SolteTo.Gui.Observer;
using SolteTo.Gui.Windows;
using Xunit;

namespace Tests
{
    /// <summary>Drives the program's own controls: private handlers and fields by name, modal forms answered by a timer.</summary>
    internal static class Ui
    {
        private const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        public static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, Any).GetValue(o);
        }

        public static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, Any).Invoke(o, args);
        }

        /// <summary>The tasks MainWindow registers that the screens and the observer look up (the scheduler finds the comms task when built).</summary>
        public static void RegisterTasks()
        {
            ServiceControlManager scm = ApplicationManager.ServiceControlManager;
            if (scm.GetTask<AppTaskComms>() == null)
                scm.AddTask(new AppTaskComms());
            if (scm.GetTask<AppTaskCommsStatus>() == null)
                scm.AddTask(new AppTaskCommsStatus());
            if (scm.GetTask<AppTaskNvScheduler>() == null)
                scm.AddTask(new AppTaskNvScheduler());
        }

        public static SolteToCfgDoc NewDocument()
        {
            RegisterTasks();
            var doc = new SolteToCfgDoc();
            Assert.True(doc.OnNewDocument());
            return doc;
        }

        /// <summary>Runs <paramref name="job"/> with <paramref name="doc"/> as the open document (the document manager InitInstance sets up).</summary>
        public static void WithOpenDocument(SolteToCfgDoc doc, Action job)
        {
            FieldInfo manager = typeof(ApplicationManager).GetField("documentManager", BindingFlags.NonPublic | BindingFlags.Static);
            object previous = manager.GetValue(null);
            var controller = new SingleDocumentController(null, typeof(SolteToCfgDoc), ".pota", "SolteTo");
            controller.AddConfigDocument(doc);
            manager.SetValue(null, controller);
            try
            {
                job();
            }
            finally
            {
                manager.SetValue(null, previous);
            }
        }

        /// <summary>Answers the next modal form of type TForm (as a user would) while <paramref name="open"/> shows it.</summary>
        public static void Answer<TForm>(Action open, Action<TForm> answer) where TForm : Form
        {
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                TForm form = Application.OpenForms.OfType<TForm>().FirstOrDefault();
                if (form == null || !form.Visible)
                    return;
                timer.Stop();
                answer(form);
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
        }

        /// <summary>
        /// Runs <paramref name="open"/> while a UI timer meets each form that comes up once: file dialogs get the
        /// next of <paramref name="files"/>, message boxes are noted (returned) and closed, any other form goes to
        /// <paramref name="answer"/>, posted so that the answer may open forms of its own.
        /// </summary>
        public static List<string> Modal(Action open, Action<Form> answer, params string[] files)
        {
            var messages = new List<string>();
            var next = new Queue<string>(files);
            var seen = new HashSet<Form>();
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && seen.Add(f)).ToList())
                {
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        messages.Add(Field<string>(f, "msgbox_text"));
                        f.Close();
                    }
                    else if (f.GetType().Name == "DialogForm")
                    {
                        Descendants(f).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = next.Dequeue();
                        Descendants(f).OfType<Button>().First(b => b.Text.Contains("Save") || b.Text.Contains("Open")).PerformClick();
                    }
                    else
                        f.BeginInvoke(new Action(() => answer(f)));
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
            return messages;
        }

        public static IEnumerable<Control> Descendants(Control c)
        {
            foreach (Control child in c.Controls)
            {
                yield return child;
                foreach (Control d in Descendants(child))
                    yield return d;
            }
        }

        public static void Click(Control button)
        {
            Call(button, "OnClick", EventArgs.Empty);
        }
    }

    /// <summary>The classes below drive windows: each runs in an xunit process of its own, as SolteToGuiProcesses runs the GUI tests.</summary>
    public class SolteToEditProcesses
    {
        [Theory]
        [InlineData("Tests.SolteToOnlineEditTests")]
        [InlineData("Tests.SolteToOfflineEditTests")]
        [InlineData("Tests.SolteToCommsTests")]
        [InlineData("Tests.SolteToSpeakerTuningTests")]
        [InlineData("Tests.PotProcessorGuiTests")]
        [InlineData("Tests.PotProcessorCommsTests")]
        [InlineData("Tests.PotProcessorAppTests")]
        [InlineData("Tests.SolteToDiscoveryTests")]
        public void EditTestClass_PassesInAProcessOfItsOwn(string testClass)
        {
            new SolteToGuiProcesses().GuiTestClass_PassesInAProcessOfItsOwn(testClass);
        }
    }

    /// <summary>Edits made on SolteTo's screens, with the device stand-in as the unit.</summary>
    [Collection("Device stand-in")]
    public class SolteToOnlineEditTests : IDisposable
    {
        private readonly Process _standIn;
        private readonly AppTaskComms _comms;
        private readonly AppTaskNvScheduler _nv;
        private bool _threaded;

        public SolteToOnlineEditTests()
        {
            if (SolteToGuiProcesses.Skip(GetType()))
                return;
            int port = StandInTests.FreePortPair();
            _standIn = SolteToCommsFixture.StartStandIn(port);

            // Driven by hand here.
            Ui.RegisterTasks();
            ServiceControlManager scm = ApplicationManager.ServiceControlManager;
            _comms = scm.GetTask<AppTaskComms>();
            _nv = scm.GetTask<AppTaskNvScheduler>();
            Assert.True(_comms.InitialiseDevice("127.0.0.1", "127.0.0.1", port));
            Assert.IsType<NetPacketWhat>(Exchange(new NetPacketPing(), CommsAction.ACTION_ONLINE));
            Assert.Equal(DeviceStatus.Online, DevCommsStatusData.DeviceInfoSet.DeviceStatus);
        }

        public void Dispose()
        {
            if (_standIn == null)
                return;
            _nv.Clear();
            _comms.CloseDevice();
            DevCommsStatusData.DeviceInfoSet.DeviceStatus = DeviceStatus.Offline;
            if (!_standIn.HasExited)
                _standIn.Kill();
            _standIn.Dispose();
        }

        /// <summary>
        /// Main screen: a volume typed for output 1 and its mute button reach the document and, through
        /// AppTaskNvScheduler's POBJ write and commit, the unit; leaving soft standby writes GOBJ 1.
        /// </summary>
        [Fact]
        public void MainScreenVolumeMuteAndSoftStandbyReachDocumentAndUnit()
        {
            if (SolteToGuiProcesses.Skip(GetType()))
                return;
            SolteToCfgDoc doc = Ui.NewDocument();
            var main = new MainControl { Document = doc };
            main.OnInitialUpdate();

            Ui.Field<VolumeTextEdit>(main, "tbCh1").Volume = -12.0;
            Ui.Call(main, "OnCh1Changed", Ui.Field<ButtonControl>(main, "btnMuteCh1"), EventArgs.Empty);
            var lut = (PresetObjDspVolumeLut)doc.LivePreset.GetPresetObject((ushort)BasePresetObject.PresetObjects.POBJ_DSP_CB_EXTENDED_AMP_CH1_OUT_LEVEL_LUT);
            Assert.Equal(177, lut.VolumeIndex);
            Assert.True(lut.Muted);

            // The unit is put in standby; the lit button then takes it out.
            doc.GlobalObjects.GObjForceStandby.Flag = true;
            Assert.IsType<NetPacketAckn>(Exchange(doc.GlobalObjects.GObjForceStandby.GetGlobalObjectWritePacket(true), CommsAction.ACTION_ONLINE_OBJ_WRITE));
            ButtonControl standby = Ui.Field<ButtonControl>(main, "btnSoftStandby");
            standby.ButtonLedState = true;
            Ui.Call(main, "OnSoftStandbyChanged", standby, EventArgs.Empty);
            Assert.False(doc.GlobalObjects.GObjForceStandby.Flag);

            // The scheduler writes at once and commits once the edits rest for a second.
            DateTime until = DateTime.Now.AddSeconds(2.5);
            while (DateTime.Now < until)
            {
                _nv.OnServiceDoWork();
                _comms.OnServiceDoWork();
                Application.DoEvents();    // the observer's edit protection counts down on UI timers
                Thread.Sleep(20);
            }

            // Read back as the program retrieves the unit: its SYNC buckets decoded into another document.
            SolteToCfgDoc unit = Ui.NewDocument();
            foreach (var id in new[] { NetPacketSync.SyncIdType.SYNC_PKT_GOBJ_2, NetPacketSync.SyncIdType.SYNC_PKT_POBJ_1 })
                SyncDecoder.DecodeIncomingSync(Assert.IsType<NetPacketSync>(Exchange(new NetPacketSync { SyncId = id }, CommsAction.ACTION_ONLINE_SYNC)), unit);
            var unitLut = (PresetObjDspVolumeLut)unit.LivePreset.GetPresetObject(lut.PresetObjectNumber);
            Assert.Equal(177, unitLut.VolumeIndex);
            Assert.True(unitLut.Muted);
            Assert.False(unit.GlobalObjects.GObjForceStandby.Flag);
            main.OnClose(null);
        }

        /// <summary>
        /// Presets online: Store asks the name, then PresetsStoreProgressControl seizes the unit and writes the
        /// in-use flag, the name and the preset's EEPROM image; the unit then reports the slot in use and recalls it.
        /// </summary>
        [Fact]
        public void PresetsStoreOnTheUnitThroughTheStoreProgressAndRecallsIt()
        {
            if (SolteToGuiProcesses.Skip(GetType()))
                return;
            ServiceControlManager scm = ApplicationManager.ServiceControlManager;
            if (scm.GetTask<AppTaskHwSeize>() == null)
                scm.AddTask(new AppTaskHwSeize());
            SolteToCfgDoc doc = Ui.NewDocument();
            var presets = new PresetsControl { Document = doc };
            var form = new Form();
            form.Controls.Add(presets);
            form.Show();
            presets.OnInitialUpdate();
            presets.OnUpdate();

            // The store progress waits on the comms task's own thread, as in the program.
            _comms.HandleControlCode(TaskControlCode.SERVICE_CONTROL_CONTINUE);
            _threaded = true;
            try
            {
                Ui.WithOpenDocument(doc, () => Ui.Answer<TextFieldForm>(() => Ui.Call(presets, "OnStoreClick", Ui.Field<Control>(presets, "btnStore3"), EventArgs.Empty),
                                                                        f => { f.EditBoxText = "Matinee"; f.DialogResult = DialogResult.OK; }));
                Assert.True(doc.GlobalObjects.GObjPresetInUse3.Flag);

                var poll = Assert.IsType<NetPacketPset>(Exchange(new NetPacketPset { IsPresetInUsePollType = true }, CommsAction.ACTION_ONLINE_SYNC));
                Assert.True(poll.GetReadbackInUseFlag(3));
                Assert.False(poll.GetReadbackInUseFlag(4));
                Assert.IsType<NetPacketAckn>(Exchange(new NetPacketPset { TargetNum = 3 }, CommsAction.ACTION_CONFIG_SEND));
                SolteToCfgDoc unit = Ui.NewDocument();
                SyncDecoder.DecodeIncomingSync(Assert.IsType<NetPacketSync>(Exchange(new NetPacketSync { SyncId = NetPacketSync.SyncIdType.SYNC_PKT_REMOTE_2 }, CommsAction.ACTION_ONLINE_SYNC)), unit);
                Assert.Equal("Matinee", unit.GlobalObjects.GObjNamePreset3.NameString);
            }
            finally
            {
                _comms.HandleControlCode(TaskControlCode.SERVICE_CONTROL_STOP);
                presets.OnClose(null);
                form.Dispose();
            }
        }

        private BaseNetPacket Exchange(BaseNetPacket packet, CommsAction verb)
        {
            BaseNetPacket reply = null;
            var data = new DevCommsData { Packet = packet, Verb = verb };
            data.CompletionRoutine += (p, ok) => reply = p;
            Assert.True(_comms.Notify(data));
            DateTime giveUp = DateTime.Now.AddSeconds(10);
            while (reply == null && DateTime.Now < giveUp)
            {
                if (!_threaded)
                    _comms.OnServiceDoWork();
                Thread.Sleep(10);
            }
            Assert.True(reply != null, packet.GetType().Name + " unanswered, " + DevCommsStatusData.DeviceInfoSet.DeviceStatus);
            return reply;
        }
    }

    /// <summary>The Config menu's jobs on the document (offline).</summary>
    [Collection("Device stand-in")]
    public class SolteToOfflineEditTests
    {
        /// <summary>
        /// DSP setup: output 1's delay block dropped on output 2 copies the delay there; output 1's
        /// page (OutputControl, as ViewDspDialog shows it) inverts the channel in the document.
        /// </summary>
        [Fact]
        public void DspSetupCopiesABlockByDragAndDropAndAPageEditsTheDocument()
        {
            if (SolteToGuiProcesses.Skip(GetType()))
                return;
            SolteToCfgDoc doc = Ui.NewDocument();
            var dsp = new DSPControl { Document = doc };
            dsp.OnInitialUpdate();
            dsp.OnUpdate();
            Assert.Equal("Output 2", Ui.Field<Control>(dsp, "linkLabelOutput2").Text);

            var delay1 = (PresetObjDspDelay)doc.LivePreset.GetPresetObject((ushort)BasePresetObject.PresetObjects.POBJ_AMPCH1_DSP_DELAY);
            var delay2 = (PresetObjDspDelay)doc.LivePreset.GetPresetObject((ushort)BasePresetObject.PresetObjects.POBJ_AMPCH2_DSP_DELAY);
            delay1.Delay = 12.5;
            delay1.Bypass = false;

            // The payload StartDragDrop builds for output 1's delay button, dropped on output 2's.
            Control from = Ui.Field<Control>(dsp, "btnDelay1"), to = Ui.Field<Control>(dsp, "btnDelay2");
            Type payloadType = typeof(DSPControl).GetNestedType("ActiveDragDropData", BindingFlags.NonPublic);
            object payload = Activator.CreateInstance(payloadType);
            object helper = ((System.Collections.IEnumerable)Ui.Field<object>(dsp, "_ddHelperList")).Cast<object>()
                            .First(h => Ui.Field<Control>(h, "Button") == from);
            payloadType.GetField("Data").SetValue(payload, Ui.Call(helper, "GetPresetObjects", doc));
            payloadType.GetField("DataContentId").SetValue(payload, Ui.Field<object>(helper, "Content"));
            payloadType.GetField("Sender").SetValue(payload, from);
            var drop = new DragEventArgs(new DataObject(payload), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.None);
            Ui.Call(dsp, "OnDspButtonEndDragDrop", to, drop);
            Assert.Equal(12.5, delay2.Delay);
            Assert.False(delay2.Bypass);
            Assert.True(doc.IsModified);
            dsp.OnClose(null);

            var page = new OutputControl((ushort)BaseGlobalObject.GlobalObjects.GOBJ_NAME_OUTPUT1,
                                         (ushort)BasePresetObject.PresetObjects.POBJ_AMPCH1_DSP_INVERT,
                                         (ushort)BasePresetObject.PresetObjects.POBJ_AMPCH1_DSP_VOLUME) { Document = doc };
            page.OnInitialUpdate();
            Ui.Call(page, "OnInvertChanged", Ui.Field<ButtonControl>(page, "btnInvert"), EventArgs.Empty);
            Assert.True(((PresetObjDspInvert)doc.LivePreset.GetPresetObject((ushort)BasePresetObject.PresetObjects.POBJ_AMPCH1_DSP_INVERT)).Invert);
            page.OnClose(null);
        }

        /// <summary>
        /// A filter page scaled up (a display scale over 100%) still redraws its graph when a filter is edited,
        /// and a click on the bypass column's header changes nothing.
        /// </summary>
        [Fact]
        public void FilterPageScaledUpEditsTheDocument()
        {
            if (SolteToGuiProcesses.Skip(GetType()))
                return;
            SolteToCfgDoc doc = Ui.NewDocument();
            var page = new FilterControl((ushort)BaseGlobalObject.GlobalObjects.GOBJ_NAME_OUTPUT1,
                                         (ushort)BasePresetObject.PresetObjects.POBJ_AMPCH1_DSP_BYPASS_FILTERS,
                                         (ushort)BasePresetObject.PresetObjects.POBJ_AMPCH1_DSP_BASSENHANCE,
                                         Enumerable.Range(0, 8).Select(i => (ushort)((int)BasePresetObject.PresetObjects.POBJ_AMPCH1_DSP_FILTER1 + i)).ToList(), 8) { Document = doc };
            page.OnInitialUpdate();
            page.OnUpdate();
            page.Scale(new System.Drawing.SizeF(1.5f, 1.5f));
            Ui.Call(page, "OnFilterTableGainChanged", 0, 4.5);
            var filter1 = (PresetObjDspFilter)doc.LivePreset.GetPresetObject((ushort)BasePresetObject.PresetObjects.POBJ_AMPCH1_DSP_FILTER1);
            Assert.Equal(4.5, filter1.Gain);
            Ui.Call(page, "OnFilterTableGainChanged", 2, -3.0);
            Assert.Equal(-3.0, ((PresetObjDspFilter)doc.LivePreset.GetPresetObject((ushort)BasePresetObject.PresetObjects.POBJ_AMPCH1_DSP_FILTER3)).Gain);
            Assert.Equal(4.5, filter1.Gain);
            bool bypass = filter1.Bypass;

            FilterTable table = Ui.Field<FilterTable>(page, "filterTable");
            Ui.Call(table, "OnGridCellContentClick", Ui.Field<DataGridView>(table, "filterGrid"), new DataGridViewCellEventArgs(1, -1));
            Assert.Equal(bypass, filter1.Bypass);
            page.OnClose(null);
        }

        /// <summary>A bypass ticked or a frequency typed on the crossover page's row that is not selected goes to that row's filter.</summary>
        [Fact]
        public void CrossoverPageEditOnAnotherRowGoesToThatRowsFilter()
        {
            if (SolteToGuiProcesses.Skip(GetType()))
                return;
            SolteToCfgDoc doc = Ui.NewDocument();
            var ids = new List<ushort> { (ushort)BasePresetObject.PresetObjects.POBJ_AMPCH1_DSP_CROSSOVER1,
                                         (ushort)BasePresetObject.PresetObjects.POBJ_AMPCH1_DSP_CROSSOVER2 };
            var page = new CrossoverControl2((ushort)BaseGlobalObject.GlobalObjects.GOBJ_NAME_OUTPUT1,
                                             (ushort)BasePresetObject.PresetObjects.POBJ_AMPCH1_DSP_BYPASS_CROSSOVERS, ids, 2) { Document = doc };
            page.OnInitialUpdate();
            page.OnUpdate();
            var xover1 = (PresetObjDspAdvCrossover)doc.LivePreset.GetPresetObject(ids[0]);
            var xover2 = (PresetObjDspAdvCrossover)doc.LivePreset.GetPresetObject(ids[1]);

            Ui.Call(page, "OnFilterTableBypassChanged", 1, true);
            Assert.True(xover2.Bypass);
            Assert.False(xover1.Bypass);

            double frequency2 = xover2.Frequency;
            Ui.Call(page, "OnFilterTableFrequencyChanged", 0, 100.0);
            Assert.Equal(100.0, xover1.Frequency);
            Assert.Equal(frequency2, xover2.Frequency);
            page.OnClose(null);
        }

        /// <summary>
        /// DSP setup quick view: resting on output 3's delay block renders output 3's delay page (the shared
        /// render control retargeted) into the preview, which shows once the cursor stays for the hover delay.
        /// </summary>
        [Fact]
        public void DspSetupHoverPreviewsTheHoveredBlock()
        {
            if (SolteToGuiProcesses.Skip(GetType()))
                return;
            SolteToCfgDoc doc = Ui.NewDocument();
            ((PresetObjDspDelay)doc.LivePreset.GetPresetObject((ushort)BasePresetObject.PresetObjects.POBJ_AMPCH3_DSP_DELAY)).Delay = 25.0;
            var dsp = new DSPControl { Document = doc };
            var form = new Form { ClientSize = dsp.Size };
            form.Controls.Add(dsp);
            form.Show();
            dsp.OnInitialUpdate();
            dsp.OnUpdate();

            Control delay3 = Ui.Field<Control>(dsp, "btnDelay3");
            Cursor.Position = delay3.PointToScreen(new System.Drawing.Point(delay3.Width / 2, delay3.Height / 2));
            Ui.WithOpenDocument(doc, () => Ui.Call(delay3, "OnMouseHover", EventArgs.Empty));    // the render controls read the open document
            Assert.Equal(25.0, Ui.Field<SliderEditControl>(ControlRenderSet.DelayRenderControl, "sliderTime").Value);
            Form preview = Ui.Field<Form>(dsp, "_hoverForm");
            DateTime until = DateTime.Now.AddSeconds(3);
            while (!preview.Visible && DateTime.Now < until)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(preview.Visible);
            Assert.NotNull(Ui.Field<PictureBox>(dsp, "_pb").BackgroundImage);
            dsp.OnClose(null);
            form.Dispose();
        }

        /// <summary>Channel names: an edited cell renames the channel; a name over 31 encoded bytes is cut to fit.</summary>
        [Fact]
        public void ChannelNamesRenameAndCutANameTooLongForItsEncoding()
        {
            if (SolteToGuiProcesses.Skip(GetType()))
                return;
            SolteToCfgDoc doc = Ui.NewDocument();
            var names = new NamesControl { Document = doc };
            var form = new Form();
            form.Controls.Add(names);
            form.Show();
            names.OnInitialUpdate();
            names.OnUpdate();

            NamesTable outputs = Ui.Field<NamesTable>(names, "outputTable");
            DataGridView grid = Ui.Field<DataGridView>(outputs, "filterGrid");
            grid.Rows[2].Cells[1].Value = "Sub left";
            Ui.Call(outputs, "OnCellEndEdit", grid, new DataGridViewCellEventArgs(1, 2));
            Assert.Equal("Sub left", doc.GlobalObjects.GObjNameOutput3.NameString);

            grid.Rows[3].Cells[1].Value = new string('x', 30) + "\u00e9\u00e9";
            Ui.Call(outputs, "OnCellEndEdit", grid, new DataGridViewCellEventArgs(1, 3));
            Assert.Equal(new string('x', 30), doc.GlobalObjects.GObjNameOutput4.NameString);
            names.OnClose(null);
            form.Dispose();
        }

        /// <summary>Standby settings: the buttons and period slider set GOBJ 14 in the document.</summary>
        [Fact]
        public void StandbySettingsSetTheStandbySetupObject()
        {
            if (SolteToGuiProcesses.Skip(GetType()))
                return;
            SolteToCfgDoc doc = Ui.NewDocument();
            var standby = new AmpStandbyControl { Document = doc };
            standby.OnInitialUpdate();
            standby.OnUpdate();
            bool wasEnabled = doc.GlobalObjects.GObjStandbySetup.Enabled;

            Ui.Field<SliderEditControl>(standby, "sliderPeriod").Value = 30;
            Ui.Call(standby, "OnStandbySettingsChanged", Ui.Field<ButtonControl>(standby, "btnEnabled"), EventArgs.Empty);
            Ui.Call(standby, "OnStandbySettingsChanged", Ui.Field<ButtonControl>(standby, "btnPolNc"), EventArgs.Empty);
            Ui.Call(standby, "OnStandbySettingsChanged", Ui.Field<ButtonControl>(standby, "btnModeSensor"), EventArgs.Empty);

            GlobalObjStandbySetup setup = doc.GlobalObjects.GObjStandbySetup;
            Assert.NotEqual(wasEnabled, setup.Enabled);
            Assert.True(setup.IsNcPolarity);
            Assert.False(setup.IsInstantMode);
            Assert.Equal(30u, setup.Timeout);
            standby.OnClose(null);
        }

        /// <summary>
        /// Presets offline: Store names the slot, copies the live preset into it and flags it in use;
        /// Recall brings it back into the live preset; Clear drops the flag and the name.
        /// </summary>
        [Fact]
        public void PresetsStoreRecallRenameAndClearOnTheDocument()
        {
            if (SolteToGuiProcesses.Skip(GetType()))
                return;
            SolteToCfgDoc doc = Ui.NewDocument();
            var presets = new PresetsControl { Document = doc };
            var form = new Form();
            form.Controls.Add(presets);
            form.Show();
            presets.OnInitialUpdate();
            presets.OnUpdate();
            var delay = (PresetObjDspDelay)doc.LivePreset.GetPresetObject((ushort)BasePresetObject.PresetObjects.POBJ_AMPCH1_DSP_DELAY);
            delay.Delay = 40.0;

            Ui.Answer<TextFieldForm>(() => Ui.Call(presets, "OnStoreClick", Ui.Field<Control>(presets, "btnStore2"), EventArgs.Empty),
                                     f => { f.EditBoxText = "Evening"; f.DialogResult = DialogResult.OK; });
            Assert.True(doc.GlobalObjects.GObjPresetInUse2.Flag);
            Assert.Equal("Evening", doc.GlobalObjects.GObjNamePreset2.NameString);
            Assert.Equal(40.0, ((PresetObjDspDelay)doc.GetStoredPreset(2).GetPresetObject(delay.PresetObjectNumber)).Delay);

            delay.Delay = 0.0;
            Ui.Call(presets, "OnRecallClick", Ui.Field<Control>(presets, "btnRecall2"), EventArgs.Empty);
            Assert.Equal(40.0, ((PresetObjDspDelay)doc.LivePreset.GetPresetObject(delay.PresetObjectNumber)).Delay);

            Ui.Answer<TextFieldForm>(() => Ui.Call(presets, "OnNameClick", Ui.Field<Control>(presets, "labelPresetName2"), null),
                                     f => { f.EditBoxText = "Late"; f.DialogResult = DialogResult.OK; });
            Assert.Equal("Late", doc.GlobalObjects.GObjNamePreset2.NameString);

            Ui.Call(presets, "OnClearClick", Ui.Field<Control>(presets, "btnClear2"), EventArgs.Empty);
            Assert.False(doc.GlobalObjects.GObjPresetInUse2.Flag);
            Assert.Equal("Preset 2", doc.GlobalObjects.GObjNamePreset2.NameString);
            presets.OnClose(null);
            form.Dispose();
        }

        /// <summary>File description: Config > File Annotation edits the open document's description.</summary>
        [Fact]
        public void FileDescriptionEditsTheDocumentsAnnotation()
        {
            if (SolteToGuiProcesses.Skip(GetType()))
                return;
            SolteToCfgDoc doc = Ui.NewDocument();
            Ui.WithOpenDocument(doc, () => Ui.Answer<MultiLineTextFieldForm>(() => new ViewFileDescription().Execute(),
                                                                             f => { f.EditBoxText = "Hall B, rack 2"; f.DialogResult = DialogResult.OK; }));
            Assert.Equal("Hall B, rack 2", doc.UserFileDescription);
            Assert.True(doc.IsModified);
        }
    }

    /// <summary>Config > Export / Import speaker tunings (.axfa): the admin commands' dialogs on the open document.</summary>
    [Collection("Device stand-in")]
    public class SolteToSpeakerTuningTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "SolteToSpeakerTunings-" + Guid.NewGuid().ToString("N"));

        public SolteToSpeakerTuningTests()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        /// <summary>An output's tuning as the unit gets it: bass enhance, crossover bypass and pair, filter bypass, filters 1-8.</summary>
        private static List<byte[]> Tuning(SolteToCfgDoc doc, BasePresetObject.PresetObjects bassEnhance)
        {
            return new[] { 0, 1, 2, 3, 7, 8, 9, 10, 11, 12, 13, 14, 15 }
                   .Select(i => doc.LivePreset.GetPresetObject((ushort)((int)bassEnhance + i)).GetPresetObjectWriteRawData().ToArray()).ToList();
        }

        /// <summary>
        /// Export writes output 1's tuning to a file; after output 1 is changed, Import applies the file to the
        /// outputs ticked (1 and 3), which then hold the exported tuning.
        /// </summary>
        [Fact]
        public void ExportedTuningImportsIntoTheTickedOutputs()
        {
            if (SolteToGuiProcesses.Skip(GetType()))
                return;
            SolteToCfgDoc doc = Ui.NewDocument();
            var filter = (PresetObjDspFilter)doc.LivePreset.GetPresetObject((ushort)BasePresetObject.PresetObjects.POBJ_AMPCH1_DSP_FILTER3);
            var xover = (PresetObjDspAdvCrossover)doc.LivePreset.GetPresetObject((ushort)BasePresetObject.PresetObjects.POBJ_AMPCH1_DSP_CROSSOVER1);
            var bass = (PresetObjDspBassEnhance)doc.LivePreset.GetPresetObject((ushort)BasePresetObject.PresetObjects.POBJ_AMPCH1_DSP_BASSENHANCE);
            filter.FilterType = PresetObjDspFilter.GeneralFilterType.ShelvingLow2;
            filter.Frequency = 250.0;
            filter.Gain = -4.5;
            filter.Bypass = false;
            xover.AdvCrossoverPassType = PresetObjDspAdvCrossover.AdvCrossoverFilterPassType.HighPass;
            xover.Frequency = 80.0;
            xover.Bypass = false;
            bass.Enabled = !bass.Enabled;
            List<byte[]> exported = Tuning(doc, BasePresetObject.PresetObjects.POBJ_AMPCH1_DSP_BASSENHANCE);
            string file = Path.Combine(_dir, "tuning.axfa");

            Ui.WithOpenDocument(doc, () =>
            {
                Ui.Modal(() => new AdminGenerateSpeakerTuningsFile().Execute(),
                         f => Ui.Click(Ui.Field<Control>(Ui.Descendants(f).OfType<SpeakerTuningExportControl>().Single(), "btnOK")), file);
                filter.Gain = 6.0;
                xover.Frequency = 2000.0;
                bass.Enabled = !bass.Enabled;
                doc.IsModified = false;

                List<string> messages = Ui.Modal(() => new AdminImportSpeakerTuningsFile().Execute(), f =>
                {
                    SpeakerTuningImportControl import = Ui.Descendants(f).OfType<SpeakerTuningImportControl>().SingleOrDefault();
                    if (import == null)
                        return;    // the progress dialog
                    Ui.Click(Ui.Field<Control>(import, "btnBrowse"));
                    CheckedListBox outputs = Ui.Field<CheckedListBox>(import, "lstChannel");
                    outputs.SetItemChecked(0, true);
                    outputs.SetItemChecked(2, true);
                    Ui.Click(Ui.Field<Control>(import, "btnOK"));
                }, file);
                Assert.Equal(new[] { SolteTo.Gui.Localisation.Strings.IdSuccessfullyImportedSettings }, messages);
            });
            Assert.Equal(exported, Tuning(doc, BasePresetObject.PresetObjects.POBJ_AMPCH1_DSP_BASSENHANCE));
            Assert.Equal(exported, Tuning(doc, BasePresetObject.PresetObjects.POBJ_AMPCH3_DSP_BASSENHANCE));
            Assert.True(doc.IsModified);
        }

        /// <summary>Import refuses a file that is no tuning, and a tuning without 2 crossovers and 8 filters, leaving the outputs as they were.</summary>
        [Fact]
        public void ImportRefusesACorruptFileAndOneWithTheWrongObjectCount()
        {
            if (SolteToGuiProcesses.Skip(GetType()))
                return;
            SolteToCfgDoc doc = Ui.NewDocument();
            List<byte[]> before = Tuning(doc, BasePresetObject.PresetObjects.POBJ_AMPCH1_DSP_BASSENHANCE);
            string corrupt = Path.Combine(_dir, "corrupt.axfa"), empty = Path.Combine(_dir, "empty.axfa");
            File.WriteAllText(corrupt, "not a tuning");
            using (Stream s = File.Create(empty))
                new System.Xml.Serialization.XmlSerializer(typeof(SpeakerTuningsAXF)).Serialize(s, new SpeakerTuningsAXF());

            List<string> messages = null;
            Ui.WithOpenDocument(doc, () => messages = Ui.Modal(() => new AdminImportSpeakerTuningsFile().Execute(), f =>
            {
                SpeakerTuningImportControl import = Ui.Descendants(f).OfType<SpeakerTuningImportControl>().Single();
                Ui.Field<CheckedListBox>(import, "lstChannel").SetItemChecked(0, true);
                for (int i = 0; i < 2; i++)
                {
                    Ui.Click(Ui.Field<Control>(import, "btnBrowse"));
                    Ui.Click(Ui.Field<Control>(import, "btnOK"));
                }
                Ui.Click(Ui.Field<Control>(import, "btnCancel"));
            }, corrupt, empty));
            Assert.Equal(new[] { SolteTo.Gui.Localisation.Strings.IdFailedToImportCorruptFile, SolteTo.Gui.Localisation.Strings.IdFileHasUnexpectedNumberOfObjects }, messages);
            Assert.Equal(before, Tuning(doc, BasePresetObject.PresetObjects.POBJ_AMPCH1_DSP_BASSENHANCE));
        }
    }

    /// <summary>The conversions the DSP pages and the main screen rest on.</summary>
    public class SolteToDspRuleTests
    {
        [Fact]
        public void FixedPointConversionsScaleBy2Pow23()
        {
            Assert.Equal(8388608u, FixedPointConversion.DecibelsToFixed(0.0));
            Assert.Equal(4194304u, FixedPointConversion.FracToFixed(0.5));
            Assert.Equal(0xFFC00000u, FixedPointConversion.FilterCoeffToFixed(-0.5));
            Assert.Equal(174763u, FixedPointConversion.FrequencyToFixed(1000.0, false));
            Assert.Equal(1000.0, FixedPointConversion.FixedToFrequency(FixedPointConversion.FrequencyToFixed(1000.0, true), true), 1);
            Assert.Equal(524287u, FixedPointConversion.DecibelsToFixedMon(0.0));
        }

        [Fact]
        public void VolumeLookUpTableStepsHalfDecibelsBetweenMinusInfinityAnd24()
        {
            Assert.Equal(0, PresetObjDspVolumeLut.ConvertDoubleToLutIndex(-120.0));
            Assert.Equal(1, PresetObjDspVolumeLut.ConvertDoubleToLutIndex(-100.0));
            Assert.Equal(189, PresetObjDspVolumeLut.ConvertDoubleToLutIndex(-6.0));
            Assert.Equal(-6.0, PresetObjDspVolumeLut.ConvertLutIndexToDouble(189));
            Assert.Equal(24.0, PresetObjDspVolumeLut.ConvertLutIndexToDouble(255));
            Assert.True(double.IsNegativeInfinity(PresetObjDspVolumeLut.ConvertLutIndexToDouble(0)) || PresetObjDspVolumeLut.ConvertLutIndexToDouble(0) < -100.0);
        }

        /// <summary>
        /// A bell filter's write data: frequency x10 under the type byte, gain +15 dB and Q x100 in 12 bits each,
        /// then its coefficients in fixed point with the feedback pair negated (at 0 dB: b0 = 1, b1 = a1, b2 = a2).
        /// A 2nd-order Butterworth low-pass crossover is -3 dB at its frequency and falls 12 dB per octave.
        /// </summary>
        [Fact]
        public void FilterAndCrossoverCoefficientConversions()
        {
            var bell = new PresetObjDspFilter(0, (ushort)BasePresetObject.PresetObjects.POBJ_AMPCH1_DSP_FILTER1,
                                              PresetObjDspFilter.GeneralFilterType.Bell, 1000.0, 0.0, 1.0, false);
            byte[] raw = bell.GetPresetObjectWriteRawData().ToArray();
            Assert.Equal(NetDataStream.ConvertUInt32ToBytes(10000u), raw.Take(4));
            Assert.Equal(new byte[] { 0x5D, 0xC0, 0x64 }, raw.Skip(4).Take(3));
            Func<int, uint> word = i => BitConverter.ToUInt32(raw.Skip(7 + 4 * i).Take(4).Reverse().ToArray(), 0);
            Assert.Equal(NetDataStream.ConvertUInt32ToBytes(8388608u), raw.Skip(7).Take(4));
            Assert.Equal(0u, unchecked(word(1) + word(3)));
            Assert.Equal(0u, unchecked(word(2) + word(4)));

            var xover = new PresetObjDspCrossover(0, (ushort)BasePresetObject.PresetObjects.POBJ_AMPCH1_DSP_CROSSOVER1,
                                                  PresetObjDspCrossover.CrossoverFilterType.Butterworth2,
                                                  PresetObjDspCrossover.CrossoverFilterPassType.LowPass, 1000.0, false);
            double[] x = { 100.0, 1000.0, 2000.0, 4000.0 }, y = new double[4];
            CrossoverTool.FilterMagResp(x, y, CrossoverTool.Compute(xover, 48000.0, false), 48000.0, false);
            Assert.InRange(y[0], -0.1, 0.0);
            Assert.InRange(y[1], -3.2, -2.8);
            Assert.InRange(y[3] - y[2], -13.0, -11.0);
        }
    }
}
