using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PotProcessor.Device.Config;
using PotProcessor.Device.GlobalObj;
using PotProcessor.Gui.Controls;
using SolteTo.AppTasks;
using SolteTo.Device.GlobalObj;
using SolteTo.Device.PresetObj;
using SolteTo.Framework;
using SolteTo.Framework.Config;
using SolteTo.Framework.Controls;
using SolteTo.Gui.Observer;
using OutputDelayControl = SolteTo.Gui.Controls.OutputDelayControl;
using PresetsControl = SolteTo.Gui.Controls.PresetsControl;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The pages lay out text with pango, which must not run beside the other GUI tests.
    /// </summary>
    [CollectionDefinition("PotProcessor pages", DisableParallelization = true)]
    public class PotProcessorPagesCollection
    {
    }

    /// <summary>
    /// PotProcessor's setup pages driven through their own controls on a processor document that
    /// the document manager holds, as the program opens them.
    /// </summary>
    [Collection("PotProcessor pages")]
    public class PotProcessorPagesTests : IDisposable
    {
        private static readonly FieldInfo Manager = typeof(ApplicationManager).GetField("documentManager", BindingFlags.NonPublic | BindingFlags.Static);
        private readonly object _previousManager = Manager.GetValue(null);
        private readonly PotProcessorCfgDoc _doc = new PotProcessorCfgDoc();
        private readonly List<Control> _pages = new List<Control>();

        public PotProcessorPagesTests()
        {
            SingleDocumentController manager = new SingleDocumentController(null, typeof(PotProcessorCfgDoc), ".potp", "PotProcessor");
            Manager.SetValue(null, manager);
            // The pages' change notices need the device status task the main window registers.
            if (ApplicationManager.ServiceControlManager.GetTask<AppTaskCommsStatus>() == null)
            {
                ApplicationManager.ServiceControlManager.AddTask(new AppTaskCommsStatus());
            }
            _doc.OnNewDocument();
            manager.AddConfigDocument(_doc);
        }

        public void Dispose()
        {
            // The pages stop listening to the observers, as closing them does.
            foreach (Control page in _pages)
            {
                MethodInfo detach = page.GetType().GetMethod("DetachObserver", BindingFlags.NonPublic | BindingFlags.Instance);
                if (detach != null) detach.Invoke(page, null);
            }
            Manager.SetValue(null, _previousManager);
        }

        private static object Field(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (f != null) return f.GetValue(o);
            }
            throw new MissingFieldException(name);
        }

        private static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }

        private static void Click(Control c)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty });
        }

        private T Open<T>(T page) where T : BaseConfigControl
        {
            _pages.Add(page);
            new Form().Controls.Add(page);
            page.OnInitialUpdate();
            page.OnUpdate();
            return page;
        }

        private PresetObjDspDelay Delay(ushort number)
        {
            return (PresetObjDspDelay)_doc.LivePreset.GetPresetObject(number);
        }

        [Fact]
        public void DspSetup_SharedOutputDelayPageEditsTheZoneDelayOfTheProcessorDocument()
        {
            OutputDelayControl page = Open(new OutputDelayControl(61, 100));

            AlriVex.Controls.SliderEditControl slider = (AlriVex.Controls.SliderEditControl)Field(page, "sliderTime");
            slider.Value = 20.0;
            slider.OnValueChanged(new AlriVex.Controls.ValueChangedEventArgs());

            Assert.Equal(20.0, Delay(100).Delay, 1);
            Assert.Equal(0.0, Delay(77).Delay, 1);
            Assert.True(_doc.IsModified);
        }

        [Fact]
        public void DspSetup_DroppingZone1DelayOnZone2CopiesItAndOtherBlocksRefuseIt()
        {
            DSPControl dsp = Open(new DSPControl());
            Delay(77).Delay = 35.0;
            Control delay1 = (Control)Field(dsp, "btnDelay1");
            List<byte> drc3 = _doc.LivePreset.GetPresetObject(124).GetPresetObjectWriteRawData();

            Drop(dsp, delay1, (Control)Field(dsp, "btnDelay2"));
            Drop(dsp, delay1, (Control)Field(dsp, "btnDrc3"));

            Assert.Equal(35.0, Delay(100).Delay, 1);
            Assert.Equal(0.0, Delay(123).Delay, 1);
            Assert.Equal(drc3, _doc.LivePreset.GetPresetObject(124).GetPresetObjectWriteRawData());
        }

        private void Drop(DSPControl dsp, Control source, Control target)
        {
            object helper = ((IEnumerable)Field(dsp, "_ddHelperList")).Cast<object>().First(h => Field(h, "Button") == source);
            object data = Activator.CreateInstance(typeof(DSPControl).GetNestedType("ActiveDragDropData", BindingFlags.NonPublic));
            data.GetType().GetField("Data").SetValue(data, helper.GetType().GetMethod("GetPresetObjects").Invoke(helper, new object[] { _doc }));
            data.GetType().GetField("DataContentId").SetValue(data, Field(helper, "Content"));
            data.GetType().GetField("Sender").SetValue(data, source);
            DataObject dataObject = new DataObject();
            dataObject.SetData(data.GetType(), data);
            Call(dsp, "OnDspButtonEndDragDrop", target, new DragEventArgs(dataObject, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
        }

        /// <summary>
        /// A zone route combo sets the input its zone takes; a route that arrives from the unit is
        /// shown on its combo and not taken for an edit.
        /// </summary>
        [Fact]
        public void DspSetup_ZoneRouteComboSetsTheZonesInputAndFollowsTheUnit()
        {
            DSPControl dsp = Open(new DSPControl());
            ComboBox route3 = (ComboBox)Field(dsp, "comboRoute3");
            Assert.Equal(2, route3.SelectedIndex);

            route3.SelectedIndex = 5;
            Assert.Equal(5, (int)_doc.LivePreset.PObjZ3CbInputSelect.Selection);
            Assert.Equal(3, (int)_doc.LivePreset.PObjZ4CbInputSelect.Selection);
            Assert.True(_doc.IsModified);

            _doc.IsModified = false;
            _doc.LivePreset.PObjZ4CbInputSelect.Selection = 7;
            ConfigObserver.NotifyPresetObjectChange(ConfigObserver.NotifySource.SyncPacket, _doc.LivePreset.PObjZ4CbInputSelect);
            Assert.Equal(7, ((ComboBox)Field(dsp, "comboRoute4")).SelectedIndex);
            Assert.False(_doc.IsModified);
        }

        /// <summary>
        /// Drag and drop pairs the dragged block's objects with the target's by position: every
        /// block of one kind must hold as many objects, of the same types in the same order.
        /// </summary>
        [Fact]
        public void DspSetup_EveryDropTargetAcceptsEachObjectOfItsKind()
        {
            DSPControl dsp = Open(new DSPControl());
            var helpers = ((IEnumerable)Field(dsp, "_ddHelperList")).Cast<object>()
                .Select(h => new { Kind = Field(h, "Content"), Objects = (List<BasePresetObject>)h.GetType().GetMethod("GetPresetObjects").Invoke(h, new object[] { _doc }) })
                .ToList();
            Assert.Equal(10, helpers.Select(h => h.Kind).Distinct().Count());

            foreach (var kind in helpers.GroupBy(h => h.Kind))
            {
                var first = kind.First();
                foreach (var other in kind.Skip(1))
                {
                    Assert.Equal(first.Objects.Select(o => o.GetType()), other.Objects.Select(o => o.GetType()));
                    Assert.DoesNotContain(null, other.Objects);
                }
            }
        }

        /// <summary>
        /// Names are kept to 31 UTF-8 bytes, cut at a whole character.
        /// </summary>
        [Fact]
        public void Names_ZoneNameIsStoredAndShortenedTo31EncodedBytes()
        {
            NamesControl page = Open(new NamesControl());
            NamesTable zones = (NamesTable)Field(page, "zoneTable");
            DataGridView grid = (DataGridView)Field(zones, "namesGrid");

            grid.Rows[2].Cells[1].Value = "Hall";
            Call(zones, "OnCellEndEdit", grid, new DataGridViewCellEventArgs(1, 2));
            grid.Rows[4].Cells[1].Value = new string('\u00e9', 20);
            Call(zones, "OnCellEndEdit", grid, new DataGridViewCellEventArgs(1, 4));

            Assert.Equal("Hall", _doc.GlobalObjects.GObjNameOutputZ3.NameString);
            Assert.Equal(new string('\u00e9', 15), _doc.GlobalObjects.GObjNameOutputZ5.NameString);
            Assert.Equal(32, _doc.GlobalObjects.GObjNameOutputZ5.GetGlobalObjectWriteRawData().Count);
        }

        [Fact]
        public void CallStationSetup_ButtonZoneSelectionIsKeptInTheStationConfig()
        {
            CallStationButtonControl page = Open(new CallStationButtonControl(3));
            ZoneSelectTable table = (ZoneSelectTable)Field(page, "zoneSelectTable1");
            List<byte> maps = table.GetButtonZoneSelects();
            maps[0] = 0x05;
            table.SetButtonZoneSelects(maps);

            page.Commit();

            Assert.Equal(0x05, _doc.GlobalObjects.GObjPagingConfigCs3.ButtonZoneMap1);
            Assert.Equal(0x05, Open(new CallStationButtonControl(3)).Commit().ButtonZoneMap1);
        }

        [Fact]
        public void ControlPanelSetup_ButtonEnableTableIsCommittedToThePanelsAccessFlags()
        {
            ControlPanelButtonControl page = Open(new ControlPanelButtonControl());
            GlobalObjCpAccessFlags flags = new GlobalObjCpAccessFlags();
            CpBgmButtonEnableTable table = (CpBgmButtonEnableTable)Field(page, "btnBgmEnableTable");
            table.GetButtonSelects(2, flags);
            flags.Field2Enabled = !flags.Field2Enabled;
            table.SetButtonSelects(2, flags);

            Call(page, "Commit");

            Assert.Equal(flags.Field2Enabled, _doc.GlobalObjects.GObjAccessFlagsCp2.Field2Enabled);
            Assert.Equal(!flags.Field2Enabled, _doc.GlobalObjects.GObjAccessFlagsCp1.Field2Enabled);
            Assert.True(_doc.IsModified);
        }

        [Fact]
        public void ControlPanelSetup_CancelLeavesThePanelsAccessFlags()
        {
            ControlPanelButtonControl page = Open(new ControlPanelButtonControl());
            GlobalObjCpAccessFlags flags = new GlobalObjCpAccessFlags();
            CpBgmButtonEnableTable table = (CpBgmButtonEnableTable)Field(page, "btnBgmEnableTable");
            table.GetButtonSelects(2, flags);
            bool before = flags.Field2Enabled;
            flags.Field2Enabled = !before;
            table.SetButtonSelects(2, flags);
            page.ParentForm.Show();

            Click((Control)Field(page, "btnCancel"));

            Assert.Equal(before, _doc.GlobalObjects.GObjAccessFlagsCp2.Field2Enabled);
            Assert.False(_doc.IsModified);
        }

        [Fact]
        public void ControlPanelSetup_ClickOnAColumnHeaderOfTheButtonEnableTablesIsIgnored()
        {
            ControlPanelButtonControl page = Open(new ControlPanelButtonControl());
            foreach (string name in new[] { "btnBgmEnableTable", "btnMicLineEnableTable" })
            {
                object table = Field(page, name);
                Call(table, "OnGridCellContentClick", Field(table, "zoneSelectGrid"), new DataGridViewCellEventArgs(2, -1));
            }
        }

        [Fact]
        public void InputFilters_EditOnAnotherRowGoesToThatRowsFilter()
        {
            List<ushort> filters = new List<ushort> { 6, 7, 8, 9, 10 };
            FilterControlLg page = Open(new FilterControlLg(GlobalObjectIds.GObjNameInputMl1, 5, filters, 5));

            Call(page, "OnFilterTableBypassChanged", 2, true);

            Assert.True(((PresetObjDspFilter)_doc.LivePreset.GetPresetObject(8)).Bypass);
            Assert.False(((PresetObjDspFilter)_doc.LivePreset.GetPresetObject(6)).Bypass);

            double frequency6 = ((PresetObjDspFilter)_doc.LivePreset.GetPresetObject(6)).Frequency;
            Call(page, "OnFilterTableFrequencyChanged", 3, 1000.0);
            Assert.Equal(1000.0, ((PresetObjDspFilter)_doc.LivePreset.GetPresetObject(9)).Frequency);
            Assert.Equal(frequency6, ((PresetObjDspFilter)_doc.LivePreset.GetPresetObject(6)).Frequency);
        }

        [Fact]
        public void DuckingSetup_ZoneBgmDuckButtonTogglesTheZonesDuckFlag()
        {
            DuckingSetupControl page = Open(new DuckingSetupControl());
            bool before = _doc.GlobalObjects.GObjDuckFlagsZ3.BgmDuckerEnabled;

            Click((Control)((IList)Field(page, "duckBgmButtons"))[2]);

            Assert.Equal(!before, _doc.GlobalObjects.GObjDuckFlagsZ3.BgmDuckerEnabled);
            Assert.Equal(before, _doc.GlobalObjects.GObjDuckFlagsZ2.BgmDuckerEnabled);
        }

        [Fact]
        public void OverrideAndTones_TrimsPageSetsTheZonesOverrideTrim()
        {
            OverrideTrimControl page = Open(new OverrideTrimControl(true));
            AlriVex.Controls.SliderEditControl slider = (AlriVex.Controls.SliderEditControl)Field(page, "sliderTrim3");
            slider.Value = -6.0;
            slider.OnValueChanged(new AlriVex.Controls.ValueChangedEventArgs());

            Assert.Equal(-6.0, _doc.GlobalObjects.GObjOverrideTrimZ3.Level, 1);
            Assert.Equal(0.0, _doc.GlobalObjects.GObjTonesTrimZ3.Level, 1);
        }

        [Fact]
        public void Presets_StoreThenRecallBringsTheLivePresetBackAndClearFreesTheSlot()
        {
            PresetsControl page = Open(new PresetsControl());
            _doc.LivePreset.PObjZ1CbMl1Level.VolumeIndex = 120;
            Ui.Answer<SolteTo.Gui.Windows.TextFieldForm>(() => Click((Control)Field(page, "btnStore2")), f => f.DialogResult = DialogResult.OK);
            _doc.LivePreset.PObjZ1CbMl1Level.VolumeIndex = 10;

            Click((Control)Field(page, "btnRecall2"));

            Assert.Equal(120, _doc.LivePreset.PObjZ1CbMl1Level.VolumeIndex);
            Assert.True(_doc.GlobalObjects.GObjPresetInUse2.Flag);
            Click((Control)Field(page, "btnClear2"));
            Assert.False(_doc.GlobalObjects.GObjPresetInUse2.Flag);
        }

        /// <summary>Zone n's output DSP as the unit gets it: crossover bypass, 2 crossovers, filter bypass, 7 filters.</summary>
        private List<byte[]> Tuning(int zone)
        {
            return Enumerable.Range(66 + 23 * zone, 11).Select(n => _doc.LivePreset.GetPresetObject((ushort)n).GetPresetObjectWriteRawData().ToArray()).ToList();
        }

        /// <summary>
        /// Config > Export output channel DSP writes zone 1's to an .axfm file; after zone 1 is changed,
        /// Config > Import output channel DSP applies the file to zone 3, which then holds the export.
        /// </summary>
        [Fact]
        public void SpeakerTunings_ExportedZoneImportsOntoAnotherZone()
        {
            Ui.RegisterTasks();     // as MainWindow does: the import's progress page detaches from them on close
            PresetObjDspFilter filter = (PresetObjDspFilter)_doc.LivePreset.GetPresetObject(71);
            filter.Frequency = 333.0;
            List<byte[]> exported = Tuning(0);
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".axfm");
            object previous = PotProcessorCommsTests.PostToThisThread();     // the progress page's worker reports back here
            try
            {
                Ui.Modal(() => new PotProcessor.Gui.Commands.AdminGenerateSpeakerTuningsFile().Execute(),
                         f => Click((Control)Field(Ui.Descendants(f).OfType<SpeakerTuningExportControl>().Single(), "btnOK")), file);
                filter.Frequency = 1000.0;
                _doc.IsModified = false;

                List<string> messages = Ui.Modal(() => new PotProcessor.Gui.Commands.AdminImportSpeakerTuningsFile().Execute(), f =>
                {
                    SolteTo.Gui.Controls.SpeakerTuningImportControl import = Ui.Descendants(f).OfType<SolteTo.Gui.Controls.SpeakerTuningImportControl>().SingleOrDefault();
                    if (import == null)
                        return;    // the progress dialog
                    Click((Control)Field(import, "btnBrowse"));
                    ((CheckedListBox)Field(import, "lstChannel")).SetItemChecked(2, true);
                    Click((Control)Field(import, "btnOK"));
                }, file);
                Assert.Equal(new[] { SolteTo.Gui.Localisation.Strings.IdSuccessfullyImportedSettings }, messages);
            }
            finally
            {
                PotProcessorCommsTests.InvokeControl.SetValue(null, previous);
                File.Delete(file);
            }
            Assert.Equal(exported, Tuning(2));
            Assert.True(_doc.IsModified);
        }

        /// <summary>
        /// The label pages are drawn from the grids the document's names fill: a renamed zone, or
        /// the Mic/Line names button, changes the printed page.
        /// </summary>
        [Fact]
        public void LabelMaker_PrintedPagesCarryTheDocumentsNames()
        {
            LabelMakerControl page = Open(new LabelMakerControl());
            string csPage = PrintedPage(page, "CsLabelPrintPage"), cpPage = PrintedPage(page, "CpLabelPrintPage");

            _doc.GlobalObjects.GObjNameOutputZ1.NameString = "Hall";
            page.OnUpdate();
            Click((Control)Field(page, "btnUseMicLine"));

            Assert.NotEqual(csPage, PrintedPage(page, "CsLabelPrintPage"));
            Assert.NotEqual(cpPage, PrintedPage(page, "CpLabelPrintPage"));
        }

        private static string PrintedPage(LabelMakerControl page, string handler)
        {
            using (System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(400, 300))
            using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bmp))
            using (MemoryStream png = new MemoryStream())
            {
                g.Clear(System.Drawing.Color.Gray);
                System.Drawing.Rectangle bounds = new System.Drawing.Rectangle(0, 0, 400, 300);
                Call(page, handler, null, new System.Drawing.Printing.PrintPageEventArgs(g, bounds, bounds, new System.Drawing.Printing.PageSettings()));
                bmp.Save(png, System.Drawing.Imaging.ImageFormat.Png);
                return Convert.ToBase64String(png.ToArray());
            }
        }

        /// <summary>
        /// Limit zone access: what the administrator unticks is locked on the main page for a user
        /// who is not signed in, and open again once an administrator signs in.
        /// </summary>
        [Fact]
        public void LimitZoneAccess_LocksTheUntickedZoneInputsForANonAdminUser()
        {
            ZoneAccessControl access = Open(new ZoneAccessControl());
            DataGridView grid = (DataGridView)Field(access, "accessGrid");
            grid.Rows[0].Cells[1].Value = false;
            Assert.False(_doc.ZoneAccessList[0].MicLine1);

            MainControl main = Open(new MainControl());
            Control fader = (Control)Field(main, "faderML1");
            ApplicationManager.AuthenticationProvider.Logout();
            ConfigObserver.NotifyZoneAccessChanged();
            Assert.False(fader.Enabled);
            Assert.True(((Control)Field(main, "faderML2")).Enabled);

            Assert.True(ApplicationManager.AuthenticationProvider.TestAuthenticate(string.Empty).IsAuthenticated);
            ConfigObserver.NotifyZoneAccessChanged();
            Assert.True(fader.Enabled);
        }
    }
}
