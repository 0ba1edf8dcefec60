/*
 * Lays out eight call-station rows and one shared preamble-level slider, and keeps them in step
 * with the configuration document's global objects in both directions. Each row has a name link, a
 * setup button, a chimes toggle, a priority combo and a gain slider. Each row's controls carry a
 * Tag of "1" to "8", and Tag minus one indexes the parallel lists built in OnInitialUpdate.
 * Call-station objects are numbered 52–59, name objects 38–45, and the preamble level is object
 * 37. User edits write to the document object, mark the document modified, notify other observers
 * and transmit the object. Incoming changes go through ApplyUpdate, with DisableEventsFlag set so
 * the handlers do not send them straight back.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PotProcessor.Gui.Controls
{
    public class CallStationSetupControl : BaseCommsControl
    {
        /// <summary>
        /// Row-ordered lists that OnInitialUpdate fills, so position 0 is row 1 and position 7 is
        /// row 8; the handlers index them with Tag minus one.
        /// </summary>
        private List<AlriVex.Controls.ButtonControl> setupButtons;
        private List<AlriVex.Controls.ButtonControl> preambleButtons;
        private List<ComboBox> priorityCombos;
        private List<AlriVex.Controls.SliderEditControl> gainSliders;
        private List<LinkLabel> nameLabels;

        public CallStationSetupControl()
            : base()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Disposes the designer-created font of each of the eight priority combos before the base
        /// close logic runs. Setting Font to null afterwards leaves no combo holding a reference to
        /// the disposed font object.
        /// </summary>
        public override void OnClose(System.ComponentModel.CancelEventArgs e)
        {
            this.comboPrio1.Font.Dispose();
            this.comboPrio1.Font = null;

            this.comboPrio2.Font.Dispose();
            this.comboPrio2.Font = null;

            this.comboPrio3.Font.Dispose();
            this.comboPrio3.Font = null;

            this.comboPrio4.Font.Dispose();
            this.comboPrio4.Font = null;

            this.comboPrio5.Font.Dispose();
            this.comboPrio5.Font = null;

            this.comboPrio6.Font.Dispose();
            this.comboPrio6.Font = null;

            this.comboPrio7.Font.Dispose();
            this.comboPrio7.Font = null;

            this.comboPrio8.Font.Dispose();
            this.comboPrio8.Font = null;

            base.OnClose(e);
        }

        /// <summary>
        /// Must run before OnUpdate or any observer callback, because ApplyUpdate and the handlers
        /// index the lists built here. It fills every priority combo, sets the slider ranges and
        /// wires all events.
        /// </summary>
        public override void OnInitialUpdate()
        {
            base.OnInitialUpdate();

            PotProcessor.Device.Config.PotProcessorCfgDoc configDoc = (Device.Config.PotProcessorCfgDoc)Document;

            this.setupButtons = new List<AlriVex.Controls.ButtonControl>();
            this.setupButtons.Add(this.btnSetup1);
            this.setupButtons.Add(this.btnSetup2);
            this.setupButtons.Add(this.btnSetup3);
            this.setupButtons.Add(this.btnSetup4);
            this.setupButtons.Add(this.btnSetup5);
            this.setupButtons.Add(this.btnSetup6);
            this.setupButtons.Add(this.btnSetup7);
            this.setupButtons.Add(this.btnSetup8);

            this.preambleButtons = new List<AlriVex.Controls.ButtonControl>();
            this.preambleButtons.Add(this.btnChimes1);
            this.preambleButtons.Add(this.btnChimes2);
            this.preambleButtons.Add(this.btnChimes3);
            this.preambleButtons.Add(this.btnChimes4);
            this.preambleButtons.Add(this.btnChimes5);
            this.preambleButtons.Add(this.btnChimes6);
            this.preambleButtons.Add(this.btnChimes7);
            this.preambleButtons.Add(this.btnChimes8);

            this.priorityCombos = new List<ComboBox>();
            this.priorityCombos.Add(this.comboPrio1);
            this.priorityCombos.Add(this.comboPrio2);
            this.priorityCombos.Add(this.comboPrio3);
            this.priorityCombos.Add(this.comboPrio4);
            this.priorityCombos.Add(this.comboPrio5);
            this.priorityCombos.Add(this.comboPrio6);
            this.priorityCombos.Add(this.comboPrio7);
            this.priorityCombos.Add(this.comboPrio8);

            this.gainSliders = new List<AlriVex.Controls.SliderEditControl>();
            this.gainSliders.Add(this.sliderGain1);
            this.gainSliders.Add(this.sliderGain2);
            this.gainSliders.Add(this.sliderGain3);
            this.gainSliders.Add(this.sliderGain4);
            this.gainSliders.Add(this.sliderGain5);
            this.gainSliders.Add(this.sliderGain6);
            this.gainSliders.Add(this.sliderGain7);
            this.gainSliders.Add(this.sliderGain8);

            this.nameLabels = new List<LinkLabel>();
            this.nameLabels.Add(this.linkName1);
            this.nameLabels.Add(this.linkName2);
            this.nameLabels.Add(this.linkName3);
            this.nameLabels.Add(this.linkName4);
            this.nameLabels.Add(this.linkName5);
            this.nameLabels.Add(this.linkName6);
            this.nameLabels.Add(this.linkName7);
            this.nameLabels.Add(this.linkName8);

            // The priority strings are added in list order, so a combo's SelectedIndex is also the
            // integer value of the priority enum, as ApplyUpdate and OnCsConfigChanged assume.
            List<string> prioStrings = Device.GlobalObj.GlobalObjCallStationConfig.GetPriorityStrings();

            for (int i = 0; i < 8; i++)
            {
                this.priorityCombos[i].Items.Clear();

                foreach (string s in prioStrings)
                {
                    this.priorityCombos[i].Items.Add(s);
                }

                // This selection is made before any handler is attached, so it raises no config
                // change.
                this.priorityCombos[i].SelectedIndex = 0;
                
                // Gain snaps in 3 dB steps across -12..+12, which gives the nine positions -12,
                // -9, -6, -3, 0, 3, 6, 9 and 12.
                this.gainSliders[i].MaxValue = 12;
                this.gainSliders[i].MinValue = -12;
                this.gainSliders[i].Value = 0;
                this.gainSliders[i].SnapIncrement = 3;
                this.gainSliders[i].UseSnapIncrement = true;

                this.setupButtons[i].Click += new EventHandler(this.OnButtonSetupClick);
                // Chimes clicks, priority changes and gain changes all go to the same handler,
                // which rewrites the whole row's object from the current state of the row's
                // controls.
                this.preambleButtons[i].Click += new EventHandler(this.OnCsConfigChanged);
                this.priorityCombos[i].SelectedIndexChanged += new EventHandler(this.OnCsConfigChanged);
                this.gainSliders[i].ValueChanged += new AlriVex.Controls.ValueChangedHandler(this.OnCsGainChanged);
                this.nameLabels[i].LinkClicked += new LinkLabelLinkClickedEventHandler(this.OnCsNameClicked);
            }

            // These settings override the designer's -12..12 range with snapping. The preamble
            // level runs from -100 to 0 with rounding of 1, and it starts at -12 until OnUpdate
            // loads the document value.
            this.sliderPreamble.MaxValue = 0;
            this.sliderPreamble.MinValue = -100;
            this.sliderPreamble.Value = -12;
            this.sliderPreamble.SliderRounding = 1;
            this.sliderPreamble.ValueChanged += new AlriVex.Controls.ValueChangedHandler(this.OnPreambleLevelChanged);
        }

        /// <summary>
        /// Copies every call-station, name and preamble object from the document into the controls.
        /// forceUpdate is true, so values replace a slider even while its editor has focus.
        /// </summary>
        public override void OnUpdate()
        {
            base.OnUpdate();

            PotProcessor.Device.Config.PotProcessorCfgDoc configDoc = (Device.Config.PotProcessorCfgDoc)Document;

            this.ApplyUpdate(true, configDoc.GlobalObjects.GObjPagingConfigCs1);
            this.ApplyUpdate(true, configDoc.GlobalObjects.GObjPagingConfigCs2);
            this.ApplyUpdate(true, configDoc.GlobalObjects.GObjPagingConfigCs3);
            this.ApplyUpdate(true, configDoc.GlobalObjects.GObjPagingConfigCs4);
            this.ApplyUpdate(true, configDoc.GlobalObjects.GObjPagingConfigCs5);
            this.ApplyUpdate(true, configDoc.GlobalObjects.GObjPagingConfigCs6);
            this.ApplyUpdate(true, configDoc.GlobalObjects.GObjPagingConfigCs7);
            this.ApplyUpdate(true, configDoc.GlobalObjects.GObjPagingConfigCs8);
            this.ApplyUpdate(true, configDoc.GlobalObjects.GObjPagingPreambleLevel);

            this.ApplyUpdate(true, configDoc.GlobalObjects.GObjNameCs1);
            this.ApplyUpdate(true, configDoc.GlobalObjects.GObjNameCs2);
            this.ApplyUpdate(true, configDoc.GlobalObjects.GObjNameCs3);
            this.ApplyUpdate(true, configDoc.GlobalObjects.GObjNameCs4);
            this.ApplyUpdate(true, configDoc.GlobalObjects.GObjNameCs5);
            this.ApplyUpdate(true, configDoc.GlobalObjects.GObjNameCs6);
            this.ApplyUpdate(true, configDoc.GlobalObjects.GObjNameCs7);
            this.ApplyUpdate(true, configDoc.GlobalObjects.GObjNameCs8);
        }

        /// <summary>
        /// Shows one call-station object in its row. Numbers outside 52–59 are ignored; for
        /// example, 54 gives index 2, the third row. Events are disabled because setting
        /// SelectedIndex and Value would otherwise fire OnCsConfigChanged and send the value back
        /// out.
        /// </summary>
        private void ApplyUpdate(bool forceUpdate, PotProcessor.Device.GlobalObj.GlobalObjCallStationConfig gObj)
        {
            if (gObj.GlobalObjectNumber < 52 || gObj.GlobalObjectNumber > 59)
                return;

            this.DisableEventsFlag = true;
            int index = gObj.GlobalObjectNumber - 52;

            this.preambleButtons[index].ButtonLedState = gObj.CsPlayPreamble;
            this.priorityCombos[index].SelectedIndex = (int)gObj.CsPriority;

            // On an observer update (forceUpdate false), a slider whose editor has focus keeps its
            // value, so a remote change does not overwrite what the user is typing.
            if (forceUpdate || !this.gainSliders[index].EditorHasFocus)
                this.gainSliders[index].Value = Device.GlobalObj.GlobalObjCallStationConfig.GetGainValueFromEnum(gObj.CsGain);

            this.DisableEventsFlag = false;
        }

        /// <summary>
        /// Only object 37 is handled; any other level number sets and clears the flag and changes
        /// nothing.
        /// </summary>
        private void ApplyUpdate(bool forceUpdate, PotProcessor.Device.GlobalObj.GlobalObjLevelValue gObj)
        {
            this.DisableEventsFlag = true;

            ushort objNumber = gObj.GlobalObjectNumber;

            switch (objNumber)
            {
                case 37:
                    if (forceUpdate || !this.sliderPreamble.EditorHasFocus)
                        this.sliderPreamble.Value = gObj.Level;
                    break;
            } 

            this.DisableEventsFlag = false;
        }

        /// <summary>
        /// Shows one name object in its row's link. Numbers outside 38–45 are ignored, so 40 gives
        /// index 2, the third row.
        /// </summary>
        private void ApplyUpdate(bool forceUpdate, SolteTo.Device.GlobalObj.GlobalObjNameString gObj)
        {
            if (gObj.GlobalObjectNumber < 38 || gObj.GlobalObjectNumber > 45)
                return;

            this.DisableEventsFlag = true;
            int index = gObj.GlobalObjectNumber - 38;

            this.SetCallStationNameLabel(this.nameLabels[index], gObj.NameString);

            this.DisableEventsFlag = false;
        }

        /// <summary>
        /// A null or empty name shows the localised no-name text instead of a blank link.
        /// </summary>
        private void SetCallStationNameLabel(LinkLabel ll, string s)
        {
            if (s == null || s == string.Empty)
            {
                ll.Text = Gui.Localisation.Strings.IdNoName;
                return;
            }
            ll.Text = s;
        }

        /// <summary>
        /// Opens the button editor for the clicked row; the 1-based Tag goes to the editor as-is.
        /// For Tag "3", index is 2, and the title contains 3.
        /// </summary>
        private void OnButtonSetupClick(object sender, EventArgs e)
        {
            CallStationButtonControl bc = new CallStationButtonControl(Convert.ToInt32((sender as Control).Tag));

            int index = Convert.ToInt32((sender as Control).Tag) - 1;

            PotProcessor.Device.Config.PotProcessorCfgDoc configDoc = (Device.Config.PotProcessorCfgDoc)Document;
            ushort gObjNumber = (ushort)(38 + index);
            SolteTo.Device.GlobalObj.GlobalObjNameString gObj = (SolteTo.Device.GlobalObj.GlobalObjNameString)configDoc.GlobalObjects.GetGlobalObject(gObjNumber);

            string title = string.Format("{0} {1} {2}", Gui.Localisation.Strings.IdEditCallStation, index + 1, Gui.Localisation.Strings.IdButtons);

            SolteTo.Framework.Dialogs.BaseConfigDialog dlg = new SolteTo.Framework.Dialogs.BaseConfigDialog(bc, null, title, false, SolteTo.Framework.Dialogs.BaseContentDialog.OnCloseAction.DontCallOnSave, false);

            DialogResult result = dlg.ShowDialog();

            // Only an Abort result discards the edit; every other result commits.
            if (result == DialogResult.Abort)
                return;

            // Commit builds the config object that is then notified and transmitted; the row
            // controls change only if that notification reaches ApplyUpdate.
            PotProcessor.Device.GlobalObj.GlobalObjCallStationConfig cfg = bc.Commit();
            configDoc.IsModified = true;
            this.DoNotifyGlobalObjectChange(SolteTo.Gui.Observer.ConfigObserver.NotifySource.User, cfg);
            this.TransmitGlobalObject(cfg, true);
        }

        /// <summary>
        /// Adapts the slider's ValueChanged signature to the shared row handler.
        /// </summary>
        private void OnCsGainChanged(object sender, AlriVex.Controls.ValueChangedEventArgs e)
        {
            OnCsConfigChanged(sender, new EventArgs());
        }

        /// <summary>
        /// Runs for a row's chimes click, priority change or gain change. A chimes click first
        /// flips that button's LED, because the new state is read back from the button. The row's
        /// current gain, priority and chimes state are then all written to object 52 + index; for
        /// example, Tag "5" writes object 56.
        /// </summary>
        private void OnCsConfigChanged(object sender, EventArgs e)
        {
            if (this.DisableEventsFlag)
                return;

            if (sender is AlriVex.Controls.ButtonControl)
            {
                AlriVex.Controls.ButtonControl bc = sender as AlriVex.Controls.ButtonControl;
                bc.ButtonLedState = !bc.ButtonLedState;
            }

            int index = Convert.ToInt32((sender as Control).Tag) - 1;
            ushort gObjNumber = (ushort)(52 + index);

            PotProcessor.Device.Config.PotProcessorCfgDoc configDoc = (Device.Config.PotProcessorCfgDoc)Document;
            PotProcessor.Device.GlobalObj.GlobalObjCallStationConfig gObj = (PotProcessor.Device.GlobalObj.GlobalObjCallStationConfig)configDoc.GlobalObjects.GetGlobalObject(gObjNumber);

            // Gain goes through the enum mapping, so a slider value is stored as the nearest value
            // the enum can hold.
            gObj.CsGain = Device.GlobalObj.GlobalObjCallStationConfig.GetGainEnumFromValue(this.gainSliders[index].Value);
            gObj.CsPriority = (PotProcessor.Device.GlobalObj.GlobalObjCallStationConfig.CallStationPriorityId)this.priorityCombos[index].SelectedIndex;
            gObj.CsPlayPreamble = this.preambleButtons[index].ButtonLedState;

            // When the slider triggered the change, it is set back to the value the stored enum
            // maps to, so it shows exactly what was saved. The flag stops that assignment from
            // re-entering this handler.
            this.DisableEventsFlag = true;
            if (sender is AlriVex.Controls.SliderEditControl)
            {
                AlriVex.Controls.SliderEditControl sc = sender as AlriVex.Controls.SliderEditControl;
                sc.Value = Device.GlobalObj.GlobalObjCallStationConfig.GetGainValueFromEnum(gObj.CsGain);
            }
            this.DisableEventsFlag = false;

            configDoc.IsModified = true;
            this.DoNotifyGlobalObjectChange(SolteTo.Gui.Observer.ConfigObserver.NotifySource.User, gObj);
            this.TransmitGlobalObject(gObj, true);
        }

        /// <summary>
        /// Edits the name of object 38 + index in a text dialog limited to 31 encoded bytes. Only
        /// an OK result stores the name, refreshes the link and notifies. The transmit passes false
        /// where the other handlers pass true.
        /// </summary>
        private void OnCsNameClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (this.DisableEventsFlag)
                return;

            PotProcessor.Device.Config.PotProcessorCfgDoc configDoc = (Device.Config.PotProcessorCfgDoc)Document;

            int index = Convert.ToInt32((sender as Control).Tag) - 1;
            ushort gObjNumber = (ushort)(38 + index);
            SolteTo.Device.GlobalObj.GlobalObjNameString gObj = (SolteTo.Device.GlobalObj.GlobalObjNameString)configDoc.GlobalObjects.GetGlobalObject(gObjNumber);

            string formTitle = string.Format("{0} {1}", Gui.Localisation.Strings.IdEditCallStationNameText, index + 1);
            SolteTo.Gui.Windows.TextFieldForm text = new SolteTo.Gui.Windows.TextFieldForm();
            text.Text = formTitle;
            text.LabelText = Gui.Localisation.Strings.IdEnterNewNameText;
            text.EditBoxText = gObj.NameString;
            text.MaxEncodedByteLength = 31;

            if (text.ShowDialog() == DialogResult.OK)
            {
                gObj.NameString = text.EditBoxText;
                this.SetCallStationNameLabel(sender as LinkLabel, gObj.NameString);

                configDoc.IsModified = true;
                this.DoNotifyGlobalObjectChange(SolteTo.Gui.Observer.ConfigObserver.NotifySource.User, gObj);
                this.TransmitGlobalObject(gObj, false);
            }
        }

        /// <summary>
        /// Writes the slider's value straight into object 37; unlike the gain path, no enum
        /// round-trip is involved.
        /// </summary>
        private void OnPreambleLevelChanged(object sender, AlriVex.Controls.ValueChangedEventArgs e)
        {
            if (this.DisableEventsFlag)
                return;

            PotProcessor.Device.Config.PotProcessorCfgDoc configDoc = (Device.Config.PotProcessorCfgDoc)Document;
            PotProcessor.Device.GlobalObj.GlobalObjLevelValue gObj = configDoc.GlobalObjects.GObjPagingPreambleLevel;

            gObj.Level = this.sliderPreamble.Value;

            configDoc.IsModified = true;
            this.DoNotifyGlobalObjectChange(SolteTo.Gui.Observer.ConfigObserver.NotifySource.User, gObj);
            this.TransmitGlobalObject(gObj, true);
        }

        /// <summary>
        /// Routes another source's change to the matching ApplyUpdate by number range, with
        /// forceUpdate false. A notification whose source object is this control is skipped,
        /// because its widgets already show that state.
        /// </summary>
        protected override void OnConfigObserverGlobalObjectChanged(SolteTo.Gui.Observer.ConfigObserver.NotifySource src, SolteTo.Device.GlobalObj.BaseGlobalObject gObj, object notificationSrcObject)
        {
            base.OnConfigObserverGlobalObjectChanged(src, gObj, notificationSrcObject);

            if (notificationSrcObject == (object)this)
                return;

            if (gObj.GlobalObjectNumber >= 52 && gObj.GlobalObjectNumber <= 59)
                this.ApplyUpdate(false, gObj as PotProcessor.Device.GlobalObj.GlobalObjCallStationConfig);
            else
            if (gObj.GlobalObjectNumber == 37)
                this.ApplyUpdate(false, gObj as PotProcessor.Device.GlobalObj.GlobalObjLevelValue);
            else
            if (gObj.GlobalObjectNumber >= 38 && gObj.GlobalObjectNumber <= 45)
                this.ApplyUpdate(false, gObj as SolteTo.Device.GlobalObj.GlobalObjNameString);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private AlriVex.Controls.SliderEditControl sliderGain1;
        private AlriVex.Controls.ButtonControl btnChimes1;
        private Label titleId;
        private Label titleName;
        private Label titlePreChimes;
        private Label titlePrio;
        private Label titleGain;
        private ComboBox comboPrio1;
        private LinkLabel linkName1;
        private Label labelId1;
        private Label labelId2;
        private LinkLabel linkName2;
        private ComboBox comboPrio2;
        private AlriVex.Controls.ButtonControl btnChimes2;
        private AlriVex.Controls.SliderEditControl sliderGain2;
        private Label labelId3;
        private LinkLabel linkName3;
        private ComboBox comboPrio3;
        private AlriVex.Controls.ButtonControl btnChimes3;
        private AlriVex.Controls.SliderEditControl sliderGain3;
        private Label labelId4;
        private LinkLabel linkName4;
        private ComboBox comboPrio4;
        private AlriVex.Controls.ButtonControl btnChimes4;
        private AlriVex.Controls.SliderEditControl sliderGain4;
        private Label labelId5;
        private LinkLabel linkName5;
        private ComboBox comboPrio5;
        private AlriVex.Controls.ButtonControl btnChimes5;
        private AlriVex.Controls.SliderEditControl sliderGain5;
        private Label labelId6;
        private LinkLabel linkName6;
        private ComboBox comboPrio6;
        private AlriVex.Controls.ButtonControl btnChimes6;
        private AlriVex.Controls.SliderEditControl sliderGain6;
        private Label labelId7;
        private LinkLabel linkName7;
        private ComboBox comboPrio7;
        private AlriVex.Controls.ButtonControl btnChimes7;
        private AlriVex.Controls.SliderEditControl sliderGain7;
        private Label labelId8;
        private LinkLabel linkName8;
        private ComboBox comboPrio8;
        private AlriVex.Controls.ButtonControl btnChimes8;
        private AlriVex.Controls.SliderEditControl sliderGain8;
        /// <summary>
        /// Its designer range and snapping are replaced in OnInitialUpdate, and it has its own
        /// handler, so the row lists do not include it.
        /// </summary>
        private AlriVex.Controls.SliderEditControl sliderPreamble;
        private Label label1;
        private AlriVex.Controls.ButtonControl btnSetup1;
        private Label label2;
        private AlriVex.Controls.ButtonControl btnSetup2;
        private AlriVex.Controls.ButtonControl btnSetup3;
        private AlriVex.Controls.ButtonControl btnSetup4;
        private AlriVex.Controls.ButtonControl btnSetup8;
        private AlriVex.Controls.ButtonControl btnSetup7;
        private AlriVex.Controls.ButtonControl btnSetup6;
        private AlriVex.Controls.ButtonControl btnSetup5;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose call; base disposal
            // runs in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CallStationSetupControl));
            this.btnChimes1 = new AlriVex.Controls.ButtonControl();
            this.sliderGain1 = new AlriVex.Controls.SliderEditControl();
            this.titleId = new System.Windows.Forms.Label();
            this.titleName = new System.Windows.Forms.Label();
            this.titlePreChimes = new System.Windows.Forms.Label();
            this.titlePrio = new System.Windows.Forms.Label();
            this.titleGain = new System.Windows.Forms.Label();
            this.comboPrio1 = new System.Windows.Forms.ComboBox();
            this.linkName1 = new System.Windows.Forms.LinkLabel();
            this.labelId1 = new System.Windows.Forms.Label();
            this.labelId2 = new System.Windows.Forms.Label();
            this.linkName2 = new System.Windows.Forms.LinkLabel();
            this.comboPrio2 = new System.Windows.Forms.ComboBox();
            this.btnChimes2 = new AlriVex.Controls.ButtonControl();
            this.sliderGain2 = new AlriVex.Controls.SliderEditControl();
            this.labelId3 = new System.Windows.Forms.Label();
            this.linkName3 = new System.Windows.Forms.LinkLabel();
            this.comboPrio3 = new System.Windows.Forms.ComboBox();
            this.btnChimes3 = new AlriVex.Controls.ButtonControl();
            this.sliderGain3 = new AlriVex.Controls.SliderEditControl();
            this.labelId4 = new System.Windows.Forms.Label();
            this.linkName4 = new System.Windows.Forms.LinkLabel();
            this.comboPrio4 = new System.Windows.Forms.ComboBox();
            this.btnChimes4 = new AlriVex.Controls.ButtonControl();
            this.sliderGain4 = new AlriVex.Controls.SliderEditControl();
            this.labelId5 = new System.Windows.Forms.Label();
            this.linkName5 = new System.Windows.Forms.LinkLabel();
            this.comboPrio5 = new System.Windows.Forms.ComboBox();
            this.btnChimes5 = new AlriVex.Controls.ButtonControl();
            this.sliderGain5 = new AlriVex.Controls.SliderEditControl();
            this.labelId6 = new System.Windows.Forms.Label();
            this.linkName6 = new System.Windows.Forms.LinkLabel();
            this.comboPrio6 = new System.Windows.Forms.ComboBox();
            this.btnChimes6 = new AlriVex.Controls.ButtonControl();
            this.sliderGain6 = new AlriVex.Controls.SliderEditControl();
            this.labelId7 = new System.Windows.Forms.Label();
            this.linkName7 = new System.Windows.Forms.LinkLabel();
            this.comboPrio7 = new System.Windows.Forms.ComboBox();
            this.btnChimes7 = new AlriVex.Controls.ButtonControl();
            this.sliderGain7 = new AlriVex.Controls.SliderEditControl();
            this.labelId8 = new System.Windows.Forms.Label();
            this.linkName8 = new System.Windows.Forms.LinkLabel();
            this.comboPrio8 = new System.Windows.Forms.ComboBox();
            this.btnChimes8 = new AlriVex.Controls.ButtonControl();
            this.sliderGain8 = new AlriVex.Controls.SliderEditControl();
            this.sliderPreamble = new AlriVex.Controls.SliderEditControl();
            this.label1 = new System.Windows.Forms.Label();
            this.btnSetup1 = new AlriVex.Controls.ButtonControl();
            this.label2 = new System.Windows.Forms.Label();
            this.btnSetup2 = new AlriVex.Controls.ButtonControl();
            this.btnSetup3 = new AlriVex.Controls.ButtonControl();
            this.btnSetup4 = new AlriVex.Controls.ButtonControl();
            this.btnSetup8 = new AlriVex.Controls.ButtonControl();
            this.btnSetup7 = new AlriVex.Controls.ButtonControl();
            this.btnSetup6 = new AlriVex.Controls.ButtonControl();
            this.btnSetup5 = new AlriVex.Controls.ButtonControl();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // btnChimes1
            // 
            this.btnChimes1.BackColor = System.Drawing.Color.Transparent;
            this.btnChimes1.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.Green;
            this.btnChimes1.ButtonLedState = false;
            this.btnChimes1.ButtonText = "IdOn";
            this.btnChimes1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnChimes1.IsHoverEnabled = true;
            this.btnChimes1.Location = new System.Drawing.Point(352, 79);
            this.btnChimes1.Margin = new System.Windows.Forms.Padding(4);
            this.btnChimes1.Name = "btnChimes1";
            this.btnChimes1.ShowLockImageWhenDisabled = false;
            this.btnChimes1.Size = new System.Drawing.Size(95, 40);
            this.btnChimes1.TabIndex = 109;
            this.btnChimes1.Tag = "1";
            this.btnChimes1.UseSmallHoverHighlight = true;
            // 
            // sliderGain1
            // 
            this.sliderGain1.BackColor = System.Drawing.Color.Transparent;
            this.sliderGain1.EditWidth = 80;
            this.sliderGain1.IsLogScale = false;
            this.sliderGain1.Location = new System.Drawing.Point(575, 78);
            this.sliderGain1.MaxValue = 12D;
            this.sliderGain1.MinValue = -12D;
            this.sliderGain1.Name = "sliderGain1";
            this.sliderGain1.Size = new System.Drawing.Size(200, 38);
            this.sliderGain1.SliderRounding = 0;
            this.sliderGain1.SnapIncrement = 3D;
            this.sliderGain1.TabIndex = 99;
            this.sliderGain1.Tag = "1";
            this.sliderGain1.Units = "dB";
            this.sliderGain1.UseSnapIncrement = true;
            this.sliderGain1.Value = 0D;
            // 
            // titleId
            // 
            this.titleId.AutoEllipsis = true;
            this.titleId.BackColor = System.Drawing.Color.Transparent;
            this.titleId.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.titleId.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.titleId, "");
            this.titleId.Location = new System.Drawing.Point(40, 35);
            this.titleId.Name = "titleId";
            this.titleId.Size = new System.Drawing.Size(35, 30);
            this.titleId.TabIndex = 110;
            this.titleId.Text = "IdId";
            this.titleId.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // titleName
            // 
            this.titleName.AutoEllipsis = true;
            this.titleName.BackColor = System.Drawing.Color.Transparent;
            this.titleName.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.titleName.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.titleName, "");
            this.titleName.Location = new System.Drawing.Point(85, 35);
            this.titleName.Name = "titleName";
            this.titleName.Size = new System.Drawing.Size(150, 30);
            this.titleName.TabIndex = 115;
            this.titleName.Text = "IdName";
            this.titleName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // titlePreChimes
            // 
            this.titlePreChimes.AutoEllipsis = true;
            this.titlePreChimes.BackColor = System.Drawing.Color.Transparent;
            this.titlePreChimes.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.titlePreChimes.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.titlePreChimes, "");
            this.titlePreChimes.Location = new System.Drawing.Point(347, 35);
            this.titlePreChimes.Name = "titlePreChimes";
            this.titlePreChimes.Size = new System.Drawing.Size(105, 30);
            this.titlePreChimes.TabIndex = 116;
            this.titlePreChimes.Text = "IdPreChimes";
            this.titlePreChimes.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // titlePrio
            // 
            this.titlePrio.AutoEllipsis = true;
            this.titlePrio.BackColor = System.Drawing.Color.Transparent;
            this.titlePrio.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.titlePrio.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.titlePrio, "");
            this.titlePrio.Location = new System.Drawing.Point(460, 35);
            this.titlePrio.Name = "titlePrio";
            this.titlePrio.Size = new System.Drawing.Size(100, 30);
            this.titlePrio.TabIndex = 117;
            this.titlePrio.Text = "IdPriority";
            this.titlePrio.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // titleGain
            // 
            this.titleGain.BackColor = System.Drawing.Color.Transparent;
            this.titleGain.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.titleGain.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.titleGain, "");
            this.titleGain.Location = new System.Drawing.Point(575, 35);
            this.titleGain.Name = "titleGain";
            this.titleGain.Size = new System.Drawing.Size(200, 30);
            this.titleGain.TabIndex = 118;
            this.titleGain.Text = "IdGain";
            this.titleGain.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // comboPrio1
            // 
            this.comboPrio1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPrio1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboPrio1.FormattingEnabled = true;
            this.comboPrio1.Location = new System.Drawing.Point(460, 88);
            this.comboPrio1.Name = "comboPrio1";
            this.comboPrio1.Size = new System.Drawing.Size(100, 23);
            this.comboPrio1.TabIndex = 119;
            this.comboPrio1.Tag = "1";
            // 
            // linkName1
            // 
            this.linkName1.ActiveLinkColor = System.Drawing.Color.Silver;
            this.linkName1.AutoEllipsis = true;
            this.linkName1.BackColor = System.Drawing.Color.Transparent;
            this.linkName1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.linkName1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkName1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.linkName1.LinkColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.linkName1, "");
            this.linkName1.Location = new System.Drawing.Point(85, 84);
            this.linkName1.Name = "linkName1";
            this.linkName1.Size = new System.Drawing.Size(150, 30);
            this.linkName1.TabIndex = 120;
            this.linkName1.TabStop = true;
            this.linkName1.Tag = "1";
            this.linkName1.Text = "Name 1";
            this.linkName1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelId1
            // 
            this.labelId1.AutoEllipsis = true;
            this.labelId1.BackColor = System.Drawing.Color.Transparent;
            this.labelId1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelId1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.labelId1, "");
            this.labelId1.Location = new System.Drawing.Point(40, 84);
            this.labelId1.Name = "labelId1";
            this.labelId1.Size = new System.Drawing.Size(35, 30);
            this.labelId1.TabIndex = 121;
            this.labelId1.Tag = "1";
            this.labelId1.Text = "(1)";
            this.labelId1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelId2
            // 
            this.labelId2.AutoEllipsis = true;
            this.labelId2.BackColor = System.Drawing.Color.Transparent;
            this.labelId2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelId2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.labelId2, "");
            this.labelId2.Location = new System.Drawing.Point(40, 145);
            this.labelId2.Name = "labelId2";
            this.labelId2.Size = new System.Drawing.Size(35, 30);
            this.labelId2.TabIndex = 126;
            this.labelId2.Tag = "2";
            this.labelId2.Text = "(2)";
            this.labelId2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // linkName2
            // 
            this.linkName2.ActiveLinkColor = System.Drawing.Color.Silver;
            this.linkName2.AutoEllipsis = true;
            this.linkName2.BackColor = System.Drawing.Color.Transparent;
            this.linkName2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.linkName2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkName2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.linkName2.LinkColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.linkName2, "");
            this.linkName2.Location = new System.Drawing.Point(85, 145);
            this.linkName2.Name = "linkName2";
            this.linkName2.Size = new System.Drawing.Size(150, 30);
            this.linkName2.TabIndex = 125;
            this.linkName2.TabStop = true;
            this.linkName2.Tag = "2";
            this.linkName2.Text = "Name 2";
            this.linkName2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // comboPrio2
            // 
            this.comboPrio2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPrio2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboPrio2.FormattingEnabled = true;
            this.comboPrio2.Location = new System.Drawing.Point(460, 149);
            this.comboPrio2.Name = "comboPrio2";
            this.comboPrio2.Size = new System.Drawing.Size(100, 23);
            this.comboPrio2.TabIndex = 124;
            this.comboPrio2.Tag = "2";
            // 
            // btnChimes2
            // 
            this.btnChimes2.BackColor = System.Drawing.Color.Transparent;
            this.btnChimes2.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.Green;
            this.btnChimes2.ButtonLedState = false;
            this.btnChimes2.ButtonText = "IdOn";
            this.btnChimes2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnChimes2.IsHoverEnabled = true;
            this.btnChimes2.Location = new System.Drawing.Point(352, 140);
            this.btnChimes2.Margin = new System.Windows.Forms.Padding(4);
            this.btnChimes2.Name = "btnChimes2";
            this.btnChimes2.ShowLockImageWhenDisabled = false;
            this.btnChimes2.Size = new System.Drawing.Size(95, 40);
            this.btnChimes2.TabIndex = 123;
            this.btnChimes2.Tag = "2";
            this.btnChimes2.UseSmallHoverHighlight = true;
            // 
            // sliderGain2
            // 
            this.sliderGain2.BackColor = System.Drawing.Color.Transparent;
            this.sliderGain2.EditWidth = 80;
            this.sliderGain2.IsLogScale = false;
            this.sliderGain2.Location = new System.Drawing.Point(575, 139);
            this.sliderGain2.MaxValue = 12D;
            this.sliderGain2.MinValue = -12D;
            this.sliderGain2.Name = "sliderGain2";
            this.sliderGain2.Size = new System.Drawing.Size(200, 38);
            this.sliderGain2.SliderRounding = 0;
            this.sliderGain2.SnapIncrement = 3D;
            this.sliderGain2.TabIndex = 122;
            this.sliderGain2.Tag = "2";
            this.sliderGain2.Units = "dB";
            this.sliderGain2.UseSnapIncrement = true;
            this.sliderGain2.Value = 0D;
            // 
            // labelId3
            // 
            this.labelId3.AutoEllipsis = true;
            this.labelId3.BackColor = System.Drawing.Color.Transparent;
            this.labelId3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelId3.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.labelId3, "");
            this.labelId3.Location = new System.Drawing.Point(40, 206);
            this.labelId3.Name = "labelId3";
            this.labelId3.Size = new System.Drawing.Size(35, 30);
            this.labelId3.TabIndex = 131;
            this.labelId3.Tag = "3";
            this.labelId3.Text = "(3)";
            this.labelId3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // linkName3
            // 
            this.linkName3.ActiveLinkColor = System.Drawing.Color.Silver;
            this.linkName3.AutoEllipsis = true;
            this.linkName3.BackColor = System.Drawing.Color.Transparent;
            this.linkName3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.linkName3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkName3.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.linkName3.LinkColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.linkName3, "");
            this.linkName3.Location = new System.Drawing.Point(85, 206);
            this.linkName3.Name = "linkName3";
            this.linkName3.Size = new System.Drawing.Size(150, 30);
            this.linkName3.TabIndex = 130;
            this.linkName3.TabStop = true;
            this.linkName3.Tag = "3";
            this.linkName3.Text = "Name 3";
            this.linkName3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // comboPrio3
            // 
            this.comboPrio3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPrio3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboPrio3.FormattingEnabled = true;
            this.comboPrio3.Location = new System.Drawing.Point(460, 210);
            this.comboPrio3.Name = "comboPrio3";
            this.comboPrio3.Size = new System.Drawing.Size(100, 23);
            this.comboPrio3.TabIndex = 129;
            this.comboPrio3.Tag = "3";
            // 
            // btnChimes3
            // 
            this.btnChimes3.BackColor = System.Drawing.Color.Transparent;
            this.btnChimes3.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.Green;
            this.btnChimes3.ButtonLedState = false;
            this.btnChimes3.ButtonText = "IdOn";
            this.btnChimes3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnChimes3.IsHoverEnabled = true;
            this.btnChimes3.Location = new System.Drawing.Point(352, 201);
            this.btnChimes3.Margin = new System.Windows.Forms.Padding(4);
            this.btnChimes3.Name = "btnChimes3";
            this.btnChimes3.ShowLockImageWhenDisabled = false;
            this.btnChimes3.Size = new System.Drawing.Size(95, 40);
            this.btnChimes3.TabIndex = 128;
            this.btnChimes3.Tag = "3";
            this.btnChimes3.UseSmallHoverHighlight = true;
            // 
            // sliderGain3
            // 
            this.sliderGain3.BackColor = System.Drawing.Color.Transparent;
            this.sliderGain3.EditWidth = 80;
            this.sliderGain3.IsLogScale = false;
            this.sliderGain3.Location = new System.Drawing.Point(575, 200);
            this.sliderGain3.MaxValue = 12D;
            this.sliderGain3.MinValue = -12D;
            this.sliderGain3.Name = "sliderGain3";
            this.sliderGain3.Size = new System.Drawing.Size(200, 38);
            this.sliderGain3.SliderRounding = 0;
            this.sliderGain3.SnapIncrement = 3D;
            this.sliderGain3.TabIndex = 127;
            this.sliderGain3.Tag = "3";
            this.sliderGain3.Units = "dB";
            this.sliderGain3.UseSnapIncrement = true;
            this.sliderGain3.Value = 0D;
            // 
            // labelId4
            // 
            this.labelId4.AutoEllipsis = true;
            this.labelId4.BackColor = System.Drawing.Color.Transparent;
            this.labelId4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelId4.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.labelId4, "");
            this.labelId4.Location = new System.Drawing.Point(40, 267);
            this.labelId4.Name = "labelId4";
            this.labelId4.Size = new System.Drawing.Size(35, 30);
            this.labelId4.TabIndex = 136;
            this.labelId4.Tag = "4";
            this.labelId4.Text = "(4)";
            this.labelId4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // linkName4
            // 
            this.linkName4.ActiveLinkColor = System.Drawing.Color.Silver;
            this.linkName4.AutoEllipsis = true;
            this.linkName4.BackColor = System.Drawing.Color.Transparent;
            this.linkName4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.linkName4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkName4.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.linkName4.LinkColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.linkName4, "");
            this.linkName4.Location = new System.Drawing.Point(85, 267);
            this.linkName4.Name = "linkName4";
            this.linkName4.Size = new System.Drawing.Size(150, 30);
            this.linkName4.TabIndex = 135;
            this.linkName4.TabStop = true;
            this.linkName4.Tag = "4";
            this.linkName4.Text = "Name 4";
            this.linkName4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // comboPrio4
            // 
            this.comboPrio4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPrio4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboPrio4.FormattingEnabled = true;
            this.comboPrio4.Location = new System.Drawing.Point(460, 271);
            this.comboPrio4.Name = "comboPrio4";
            this.comboPrio4.Size = new System.Drawing.Size(100, 23);
            this.comboPrio4.TabIndex = 134;
            this.comboPrio4.Tag = "4";
            // 
            // btnChimes4
            // 
            this.btnChimes4.BackColor = System.Drawing.Color.Transparent;
            this.btnChimes4.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.Green;
            this.btnChimes4.ButtonLedState = false;
            this.btnChimes4.ButtonText = "IdOn";
            this.btnChimes4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnChimes4.IsHoverEnabled = true;
            this.btnChimes4.Location = new System.Drawing.Point(352, 262);
            this.btnChimes4.Margin = new System.Windows.Forms.Padding(4);
            this.btnChimes4.Name = "btnChimes4";
            this.btnChimes4.ShowLockImageWhenDisabled = false;
            this.btnChimes4.Size = new System.Drawing.Size(95, 40);
            this.btnChimes4.TabIndex = 133;
            this.btnChimes4.Tag = "4";
            this.btnChimes4.UseSmallHoverHighlight = true;
            // 
            // sliderGain4
            // 
            this.sliderGain4.BackColor = System.Drawing.Color.Transparent;
            this.sliderGain4.EditWidth = 80;
            this.sliderGain4.IsLogScale = false;
            this.sliderGain4.Location = new System.Drawing.Point(575, 261);
            this.sliderGain4.MaxValue = 12D;
            this.sliderGain4.MinValue = -12D;
            this.sliderGain4.Name = "sliderGain4";
            this.sliderGain4.Size = new System.Drawing.Size(200, 38);
            this.sliderGain4.SliderRounding = 0;
            this.sliderGain4.SnapIncrement = 3D;
            this.sliderGain4.TabIndex = 132;
            this.sliderGain4.Tag = "4";
            this.sliderGain4.Units = "dB";
            this.sliderGain4.UseSnapIncrement = true;
            this.sliderGain4.Value = 0D;
            // 
            // labelId5
            // 
            this.labelId5.AutoEllipsis = true;
            this.labelId5.BackColor = System.Drawing.Color.Transparent;
            this.labelId5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelId5.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.labelId5, "");
            this.labelId5.Location = new System.Drawing.Point(40, 328);
            this.labelId5.Name = "labelId5";
            this.labelId5.Size = new System.Drawing.Size(35, 30);
            this.labelId5.TabIndex = 141;
            this.labelId5.Tag = "5";
            this.labelId5.Text = "(5)";
            this.labelId5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // linkName5
            // 
            this.linkName5.ActiveLinkColor = System.Drawing.Color.Silver;
            this.linkName5.AutoEllipsis = true;
            this.linkName5.BackColor = System.Drawing.Color.Transparent;
            this.linkName5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.linkName5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkName5.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.linkName5.LinkColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.linkName5, "");
            this.linkName5.Location = new System.Drawing.Point(85, 328);
            this.linkName5.Name = "linkName5";
            this.linkName5.Size = new System.Drawing.Size(150, 30);
            this.linkName5.TabIndex = 140;
            this.linkName5.TabStop = true;
            this.linkName5.Tag = "5";
            this.linkName5.Text = "Name 5";
            this.linkName5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // comboPrio5
            // 
            this.comboPrio5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPrio5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboPrio5.FormattingEnabled = true;
            this.comboPrio5.Location = new System.Drawing.Point(460, 332);
            this.comboPrio5.Name = "comboPrio5";
            this.comboPrio5.Size = new System.Drawing.Size(100, 23);
            this.comboPrio5.TabIndex = 139;
            this.comboPrio5.Tag = "5";
            // 
            // btnChimes5
            // 
            this.btnChimes5.BackColor = System.Drawing.Color.Transparent;
            this.btnChimes5.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.Green;
            this.btnChimes5.ButtonLedState = false;
            this.btnChimes5.ButtonText = "IdOn";
            this.btnChimes5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnChimes5.IsHoverEnabled = true;
            this.btnChimes5.Location = new System.Drawing.Point(352, 323);
            this.btnChimes5.Margin = new System.Windows.Forms.Padding(4);
            this.btnChimes5.Name = "btnChimes5";
            this.btnChimes5.ShowLockImageWhenDisabled = false;
            this.btnChimes5.Size = new System.Drawing.Size(95, 40);
            this.btnChimes5.TabIndex = 138;
            this.btnChimes5.Tag = "5";
            this.btnChimes5.UseSmallHoverHighlight = true;
            // 
            // sliderGain5
            // 
            this.sliderGain5.BackColor = System.Drawing.Color.Transparent;
            this.sliderGain5.EditWidth = 80;
            this.sliderGain5.IsLogScale = false;
            this.sliderGain5.Location = new System.Drawing.Point(575, 322);
            this.sliderGain5.MaxValue = 12D;
            this.sliderGain5.MinValue = -12D;
            this.sliderGain5.Name = "sliderGain5";
            this.sliderGain5.Size = new System.Drawing.Size(200, 38);
            this.sliderGain5.SliderRounding = 0;
            this.sliderGain5.SnapIncrement = 3D;
            this.sliderGain5.TabIndex = 137;
            this.sliderGain5.Tag = "5";
            this.sliderGain5.Units = "dB";
            this.sliderGain5.UseSnapIncrement = true;
            this.sliderGain5.Value = 0D;
            // 
            // labelId6
            // 
            this.labelId6.AutoEllipsis = true;
            this.labelId6.BackColor = System.Drawing.Color.Transparent;
            this.labelId6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelId6.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.labelId6, "");
            this.labelId6.Location = new System.Drawing.Point(40, 389);
            this.labelId6.Name = "labelId6";
            this.labelId6.Size = new System.Drawing.Size(35, 30);
            this.labelId6.TabIndex = 146;
            this.labelId6.Tag = "6";
            this.labelId6.Text = "(6)";
            this.labelId6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // linkName6
            // 
            this.linkName6.ActiveLinkColor = System.Drawing.Color.Silver;
            this.linkName6.AutoEllipsis = true;
            this.linkName6.BackColor = System.Drawing.Color.Transparent;
            this.linkName6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.linkName6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkName6.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.linkName6.LinkColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.linkName6, "");
            this.linkName6.Location = new System.Drawing.Point(85, 389);
            this.linkName6.Name = "linkName6";
            this.linkName6.Size = new System.Drawing.Size(150, 30);
            this.linkName6.TabIndex = 145;
            this.linkName6.TabStop = true;
            this.linkName6.Tag = "6";
            this.linkName6.Text = "Name 6";
            this.linkName6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // comboPrio6
            // 
            this.comboPrio6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPrio6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboPrio6.FormattingEnabled = true;
            this.comboPrio6.Location = new System.Drawing.Point(460, 393);
            this.comboPrio6.Name = "comboPrio6";
            this.comboPrio6.Size = new System.Drawing.Size(100, 23);
            this.comboPrio6.TabIndex = 144;
            this.comboPrio6.Tag = "6";
            // 
            // btnChimes6
            // 
            this.btnChimes6.BackColor = System.Drawing.Color.Transparent;
            this.btnChimes6.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.Green;
            this.btnChimes6.ButtonLedState = false;
            this.btnChimes6.ButtonText = "IdOn";
            this.btnChimes6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnChimes6.IsHoverEnabled = true;
            this.btnChimes6.Location = new System.Drawing.Point(352, 384);
            this.btnChimes6.Margin = new System.Windows.Forms.Padding(4);
            this.btnChimes6.Name = "btnChimes6";
            this.btnChimes6.ShowLockImageWhenDisabled = false;
            this.btnChimes6.Size = new System.Drawing.Size(95, 40);
            this.btnChimes6.TabIndex = 143;
            this.btnChimes6.Tag = "6";
            this.btnChimes6.UseSmallHoverHighlight = true;
            // 
            // sliderGain6
            // 
            this.sliderGain6.BackColor = System.Drawing.Color.Transparent;
            this.sliderGain6.EditWidth = 80;
            this.sliderGain6.IsLogScale = false;
            this.sliderGain6.Location = new System.Drawing.Point(575, 383);
            this.sliderGain6.MaxValue = 12D;
            this.sliderGain6.MinValue = -12D;
            this.sliderGain6.Name = "sliderGain6";
            this.sliderGain6.Size = new System.Drawing.Size(200, 38);
            this.sliderGain6.SliderRounding = 0;
            this.sliderGain6.SnapIncrement = 3D;
            this.sliderGain6.TabIndex = 142;
            this.sliderGain6.Tag = "6";
            this.sliderGain6.Units = "dB";
            this.sliderGain6.UseSnapIncrement = true;
            this.sliderGain6.Value = 0D;
            // 
            // labelId7
            // 
            this.labelId7.AutoEllipsis = true;
            this.labelId7.BackColor = System.Drawing.Color.Transparent;
            this.labelId7.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelId7.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.labelId7, "");
            this.labelId7.Location = new System.Drawing.Point(40, 450);
            this.labelId7.Name = "labelId7";
            this.labelId7.Size = new System.Drawing.Size(35, 30);
            this.labelId7.TabIndex = 151;
            this.labelId7.Tag = "7";
            this.labelId7.Text = "(7)";
            this.labelId7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // linkName7
            // 
            this.linkName7.ActiveLinkColor = System.Drawing.Color.Silver;
            this.linkName7.AutoEllipsis = true;
            this.linkName7.BackColor = System.Drawing.Color.Transparent;
            this.linkName7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.linkName7.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkName7.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.linkName7.LinkColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.linkName7, "");
            this.linkName7.Location = new System.Drawing.Point(85, 450);
            this.linkName7.Name = "linkName7";
            this.linkName7.Size = new System.Drawing.Size(150, 30);
            this.linkName7.TabIndex = 150;
            this.linkName7.TabStop = true;
            this.linkName7.Tag = "7";
            this.linkName7.Text = "Name 7";
            this.linkName7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // comboPrio7
            // 
            this.comboPrio7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPrio7.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboPrio7.FormattingEnabled = true;
            this.comboPrio7.Location = new System.Drawing.Point(460, 454);
            this.comboPrio7.Name = "comboPrio7";
            this.comboPrio7.Size = new System.Drawing.Size(100, 23);
            this.comboPrio7.TabIndex = 149;
            this.comboPrio7.Tag = "7";
            // 
            // btnChimes7
            // 
            this.btnChimes7.BackColor = System.Drawing.Color.Transparent;
            this.btnChimes7.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.Green;
            this.btnChimes7.ButtonLedState = false;
            this.btnChimes7.ButtonText = "IdOn";
            this.btnChimes7.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnChimes7.IsHoverEnabled = true;
            this.btnChimes7.Location = new System.Drawing.Point(352, 445);
            this.btnChimes7.Margin = new System.Windows.Forms.Padding(4);
            this.btnChimes7.Name = "btnChimes7";
            this.btnChimes7.ShowLockImageWhenDisabled = false;
            this.btnChimes7.Size = new System.Drawing.Size(95, 40);
            this.btnChimes7.TabIndex = 148;
            this.btnChimes7.Tag = "7";
            this.btnChimes7.UseSmallHoverHighlight = true;
            // 
            // sliderGain7
            // 
            this.sliderGain7.BackColor = System.Drawing.Color.Transparent;
            this.sliderGain7.EditWidth = 80;
            this.sliderGain7.IsLogScale = false;
            this.sliderGain7.Location = new System.Drawing.Point(575, 444);
            this.sliderGain7.MaxValue = 12D;
            this.sliderGain7.MinValue = -12D;
            this.sliderGain7.Name = "sliderGain7";
            this.sliderGain7.Size = new System.Drawing.Size(200, 38);
            this.sliderGain7.SliderRounding = 0;
            this.sliderGain7.SnapIncrement = 3D;
            this.sliderGain7.TabIndex = 147;
            this.sliderGain7.Tag = "7";
            this.sliderGain7.Units = "dB";
            this.sliderGain7.UseSnapIncrement = true;
            this.sliderGain7.Value = 0D;
            // 
            // labelId8
            // 
            this.labelId8.AutoEllipsis = true;
            this.labelId8.BackColor = System.Drawing.Color.Transparent;
            this.labelId8.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelId8.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.labelId8, "");
            this.labelId8.Location = new System.Drawing.Point(40, 511);
            this.labelId8.Name = "labelId8";
            this.labelId8.Size = new System.Drawing.Size(35, 30);
            this.labelId8.TabIndex = 156;
            this.labelId8.Tag = "8";
            this.labelId8.Text = "(8)";
            this.labelId8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // linkName8
            // 
            this.linkName8.ActiveLinkColor = System.Drawing.Color.Silver;
            this.linkName8.AutoEllipsis = true;
            this.linkName8.BackColor = System.Drawing.Color.Transparent;
            this.linkName8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.linkName8.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkName8.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.linkName8.LinkColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.linkName8, "");
            this.linkName8.Location = new System.Drawing.Point(85, 511);
            this.linkName8.Name = "linkName8";
            this.linkName8.Size = new System.Drawing.Size(150, 30);
            this.linkName8.TabIndex = 155;
            this.linkName8.TabStop = true;
            this.linkName8.Tag = "8";
            this.linkName8.Text = "Name 8";
            this.linkName8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // comboPrio8
            // 
            this.comboPrio8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPrio8.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboPrio8.FormattingEnabled = true;
            this.comboPrio8.Location = new System.Drawing.Point(460, 515);
            this.comboPrio8.Name = "comboPrio8";
            this.comboPrio8.Size = new System.Drawing.Size(100, 23);
            this.comboPrio8.TabIndex = 154;
            this.comboPrio8.Tag = "8";
            // 
            // btnChimes8
            // 
            this.btnChimes8.BackColor = System.Drawing.Color.Transparent;
            this.btnChimes8.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.Green;
            this.btnChimes8.ButtonLedState = false;
            this.btnChimes8.ButtonText = "IdOn";
            this.btnChimes8.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnChimes8.IsHoverEnabled = true;
            this.btnChimes8.Location = new System.Drawing.Point(352, 506);
            this.btnChimes8.Margin = new System.Windows.Forms.Padding(4);
            this.btnChimes8.Name = "btnChimes8";
            this.btnChimes8.ShowLockImageWhenDisabled = false;
            this.btnChimes8.Size = new System.Drawing.Size(95, 40);
            this.btnChimes8.TabIndex = 153;
            this.btnChimes8.Tag = "8";
            this.btnChimes8.UseSmallHoverHighlight = true;
            // 
            // sliderGain8
            // 
            this.sliderGain8.BackColor = System.Drawing.Color.Transparent;
            this.sliderGain8.EditWidth = 80;
            this.sliderGain8.IsLogScale = false;
            this.sliderGain8.Location = new System.Drawing.Point(575, 505);
            this.sliderGain8.MaxValue = 12D;
            this.sliderGain8.MinValue = -12D;
            this.sliderGain8.Name = "sliderGain8";
            this.sliderGain8.Size = new System.Drawing.Size(200, 38);
            this.sliderGain8.SliderRounding = 0;
            this.sliderGain8.SnapIncrement = 3D;
            this.sliderGain8.TabIndex = 152;
            this.sliderGain8.Tag = "8";
            this.sliderGain8.Units = "dB";
            this.sliderGain8.UseSnapIncrement = true;
            this.sliderGain8.Value = 0D;
            // 
            // sliderPreamble
            // 
            this.sliderPreamble.BackColor = System.Drawing.Color.Transparent;
            this.sliderPreamble.EditWidth = 80;
            this.sliderPreamble.IsLogScale = false;
            this.sliderPreamble.Location = new System.Drawing.Point(575, 566);
            this.sliderPreamble.MaxValue = 12D;
            this.sliderPreamble.MinValue = -12D;
            this.sliderPreamble.Name = "sliderPreamble";
            this.sliderPreamble.Size = new System.Drawing.Size(200, 38);
            this.sliderPreamble.SliderRounding = 0;
            this.sliderPreamble.SnapIncrement = 3D;
            this.sliderPreamble.TabIndex = 157;
            this.sliderPreamble.Tag = "8";
            this.sliderPreamble.Units = "dB";
            this.sliderPreamble.UseSnapIncrement = true;
            this.sliderPreamble.Value = 0D;
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.label1, "");
            this.label1.Location = new System.Drawing.Point(228, 570);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(330, 30);
            this.label1.TabIndex = 158;
            this.label1.Text = "IdPreambleChimesPlaybackLevel";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnSetup1
            // 
            this.btnSetup1.BackColor = System.Drawing.Color.Transparent;
            this.btnSetup1.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.GreenFlash;
            this.btnSetup1.ButtonLedState = false;
            this.btnSetup1.ButtonText = "IdSetup";
            this.btnSetup1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSetup1.IsHoverEnabled = true;
            this.btnSetup1.Location = new System.Drawing.Point(252, 79);
            this.btnSetup1.Margin = new System.Windows.Forms.Padding(4);
            this.btnSetup1.Name = "btnSetup1";
            this.btnSetup1.ShowLockImageWhenDisabled = false;
            this.btnSetup1.Size = new System.Drawing.Size(95, 40);
            this.btnSetup1.TabIndex = 159;
            this.btnSetup1.Tag = "1";
            this.btnSetup1.UseSmallHoverHighlight = true;
            // 
            // label2
            // 
            this.label2.AutoEllipsis = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.label2, "");
            this.label2.Location = new System.Drawing.Point(252, 35);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(95, 30);
            this.label2.TabIndex = 160;
            this.label2.Text = "IdButtons";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSetup2
            // 
            this.btnSetup2.BackColor = System.Drawing.Color.Transparent;
            this.btnSetup2.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.GreenFlash;
            this.btnSetup2.ButtonLedState = false;
            this.btnSetup2.ButtonText = "IdSetup";
            this.btnSetup2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSetup2.IsHoverEnabled = true;
            this.btnSetup2.Location = new System.Drawing.Point(252, 140);
            this.btnSetup2.Margin = new System.Windows.Forms.Padding(4);
            this.btnSetup2.Name = "btnSetup2";
            this.btnSetup2.ShowLockImageWhenDisabled = false;
            this.btnSetup2.Size = new System.Drawing.Size(95, 40);
            this.btnSetup2.TabIndex = 161;
            this.btnSetup2.Tag = "2";
            this.btnSetup2.UseSmallHoverHighlight = true;
            // 
            // btnSetup3
            // 
            this.btnSetup3.BackColor = System.Drawing.Color.Transparent;
            this.btnSetup3.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.GreenFlash;
            this.btnSetup3.ButtonLedState = false;
            this.btnSetup3.ButtonText = "IdSetup";
            this.btnSetup3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSetup3.IsHoverEnabled = true;
            this.btnSetup3.Location = new System.Drawing.Point(252, 201);
            this.btnSetup3.Margin = new System.Windows.Forms.Padding(4);
            this.btnSetup3.Name = "btnSetup3";
            this.btnSetup3.ShowLockImageWhenDisabled = false;
            this.btnSetup3.Size = new System.Drawing.Size(95, 40);
            this.btnSetup3.TabIndex = 162;
            this.btnSetup3.Tag = "3";
            this.btnSetup3.UseSmallHoverHighlight = true;
            // 
            // btnSetup4
            // 
            this.btnSetup4.BackColor = System.Drawing.Color.Transparent;
            this.btnSetup4.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.GreenFlash;
            this.btnSetup4.ButtonLedState = false;
            this.btnSetup4.ButtonText = "IdSetup";
            this.btnSetup4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSetup4.IsHoverEnabled = true;
            this.btnSetup4.Location = new System.Drawing.Point(252, 262);
            this.btnSetup4.Margin = new System.Windows.Forms.Padding(4);
            this.btnSetup4.Name = "btnSetup4";
            this.btnSetup4.ShowLockImageWhenDisabled = false;
            this.btnSetup4.Size = new System.Drawing.Size(95, 40);
            this.btnSetup4.TabIndex = 163;
            this.btnSetup4.Tag = "4";
            this.btnSetup4.UseSmallHoverHighlight = true;
            // 
            // btnSetup8
            // 
            this.btnSetup8.BackColor = System.Drawing.Color.Transparent;
            this.btnSetup8.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.GreenFlash;
            this.btnSetup8.ButtonLedState = false;
            this.btnSetup8.ButtonText = "IdSetup";
            this.btnSetup8.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSetup8.IsHoverEnabled = true;
            this.btnSetup8.Location = new System.Drawing.Point(252, 506);
            this.btnSetup8.Margin = new System.Windows.Forms.Padding(4);
            this.btnSetup8.Name = "btnSetup8";
            this.btnSetup8.ShowLockImageWhenDisabled = false;
            this.btnSetup8.Size = new System.Drawing.Size(95, 40);
            this.btnSetup8.TabIndex = 167;
            this.btnSetup8.Tag = "8";
            this.btnSetup8.UseSmallHoverHighlight = true;
            // 
            // btnSetup7
            // 
            this.btnSetup7.BackColor = System.Drawing.Color.Transparent;
            this.btnSetup7.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.GreenFlash;
            this.btnSetup7.ButtonLedState = false;
            this.btnSetup7.ButtonText = "IdSetup";
            this.btnSetup7.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSetup7.IsHoverEnabled = true;
            this.btnSetup7.Location = new System.Drawing.Point(252, 445);
            this.btnSetup7.Margin = new System.Windows.Forms.Padding(4);
            this.btnSetup7.Name = "btnSetup7";
            this.btnSetup7.ShowLockImageWhenDisabled = false;
            this.btnSetup7.Size = new System.Drawing.Size(95, 40);
            this.btnSetup7.TabIndex = 166;
            this.btnSetup7.Tag = "7";
            this.btnSetup7.UseSmallHoverHighlight = true;
            // 
            // btnSetup6
            // 
            this.btnSetup6.BackColor = System.Drawing.Color.Transparent;
            this.btnSetup6.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.GreenFlash;
            this.btnSetup6.ButtonLedState = false;
            this.btnSetup6.ButtonText = "IdSetup";
            this.btnSetup6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSetup6.IsHoverEnabled = true;
            this.btnSetup6.Location = new System.Drawing.Point(252, 384);
            this.btnSetup6.Margin = new System.Windows.Forms.Padding(4);
            this.btnSetup6.Name = "btnSetup6";
            this.btnSetup6.ShowLockImageWhenDisabled = false;
            this.btnSetup6.Size = new System.Drawing.Size(95, 40);
            this.btnSetup6.TabIndex = 165;
            this.btnSetup6.Tag = "6";
            this.btnSetup6.UseSmallHoverHighlight = true;
            // 
            // btnSetup5
            // 
            this.btnSetup5.BackColor = System.Drawing.Color.Transparent;
            this.btnSetup5.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.GreenFlash;
            this.btnSetup5.ButtonLedState = false;
            this.btnSetup5.ButtonText = "IdSetup";
            this.btnSetup5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSetup5.IsHoverEnabled = true;
            this.btnSetup5.Location = new System.Drawing.Point(252, 323);
            this.btnSetup5.Margin = new System.Windows.Forms.Padding(4);
            this.btnSetup5.Name = "btnSetup5";
            this.btnSetup5.ShowLockImageWhenDisabled = false;
            this.btnSetup5.Size = new System.Drawing.Size(95, 40);
            this.btnSetup5.TabIndex = 164;
            this.btnSetup5.Tag = "5";
            this.btnSetup5.UseSmallHoverHighlight = true;
            // 
            // CallStationSetupControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.btnSetup8);
            this.Controls.Add(this.btnSetup7);
            this.Controls.Add(this.btnSetup6);
            this.Controls.Add(this.btnSetup5);
            this.Controls.Add(this.btnSetup4);
            this.Controls.Add(this.btnSetup3);
            this.Controls.Add(this.btnSetup2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnSetup1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.sliderPreamble);
            this.Controls.Add(this.labelId8);
            this.Controls.Add(this.linkName8);
            this.Controls.Add(this.comboPrio8);
            this.Controls.Add(this.btnChimes8);
            this.Controls.Add(this.sliderGain8);
            this.Controls.Add(this.labelId7);
            this.Controls.Add(this.linkName7);
            this.Controls.Add(this.comboPrio7);
            this.Controls.Add(this.btnChimes7);
            this.Controls.Add(this.sliderGain7);
            this.Controls.Add(this.labelId6);
            this.Controls.Add(this.linkName6);
            this.Controls.Add(this.comboPrio6);
            this.Controls.Add(this.btnChimes6);
            this.Controls.Add(this.sliderGain6);
            this.Controls.Add(this.labelId5);
            this.Controls.Add(this.linkName5);
            this.Controls.Add(this.comboPrio5);
            this.Controls.Add(this.btnChimes5);
            this.Controls.Add(this.sliderGain5);
            this.Controls.Add(this.labelId4);
            this.Controls.Add(this.linkName4);
            this.Controls.Add(this.comboPrio4);
            this.Controls.Add(this.btnChimes4);
            this.Controls.Add(this.sliderGain4);
            this.Controls.Add(this.labelId3);
            this.Controls.Add(this.linkName3);
            this.Controls.Add(this.comboPrio3);
            this.Controls.Add(this.btnChimes3);
            this.Controls.Add(this.sliderGain3);
            this.Controls.Add(this.labelId2);
            this.Controls.Add(this.linkName2);
            this.Controls.Add(this.comboPrio2);
            this.Controls.Add(this.btnChimes2);
            this.Controls.Add(this.sliderGain2);
            this.Controls.Add(this.labelId1);
            this.Controls.Add(this.linkName1);
            this.Controls.Add(this.comboPrio1);
            this.Controls.Add(this.titleGain);
            this.Controls.Add(this.titlePrio);
            this.Controls.Add(this.titlePreChimes);
            this.Controls.Add(this.titleName);
            this.Controls.Add(this.titleId);
            this.Controls.Add(this.btnChimes1);
            this.Controls.Add(this.sliderGain1);
            this.Name = "CallStationSetupControl";
            this.Size = new System.Drawing.Size(814, 638);
            this.Controls.SetChildIndex(this.sliderGain1, 0);
            this.Controls.SetChildIndex(this.btnChimes1, 0);
            this.Controls.SetChildIndex(this.titleId, 0);
            this.Controls.SetChildIndex(this.titleName, 0);
            this.Controls.SetChildIndex(this.titlePreChimes, 0);
            this.Controls.SetChildIndex(this.titlePrio, 0);
            this.Controls.SetChildIndex(this.titleGain, 0);
            this.Controls.SetChildIndex(this.comboPrio1, 0);
            this.Controls.SetChildIndex(this.linkName1, 0);
            this.Controls.SetChildIndex(this.labelId1, 0);
            this.Controls.SetChildIndex(this.sliderGain2, 0);
            this.Controls.SetChildIndex(this.btnChimes2, 0);
            this.Controls.SetChildIndex(this.comboPrio2, 0);
            this.Controls.SetChildIndex(this.linkName2, 0);
            this.Controls.SetChildIndex(this.labelId2, 0);
            this.Controls.SetChildIndex(this.sliderGain3, 0);
            this.Controls.SetChildIndex(this.btnChimes3, 0);
            this.Controls.SetChildIndex(this.comboPrio3, 0);
            this.Controls.SetChildIndex(this.linkName3, 0);
            this.Controls.SetChildIndex(this.labelId3, 0);
            this.Controls.SetChildIndex(this.sliderGain4, 0);
            this.Controls.SetChildIndex(this.btnChimes4, 0);
            this.Controls.SetChildIndex(this.comboPrio4, 0);
            this.Controls.SetChildIndex(this.linkName4, 0);
            this.Controls.SetChildIndex(this.labelId4, 0);
            this.Controls.SetChildIndex(this.sliderGain5, 0);
            this.Controls.SetChildIndex(this.btnChimes5, 0);
            this.Controls.SetChildIndex(this.comboPrio5, 0);
            this.Controls.SetChildIndex(this.linkName5, 0);
            this.Controls.SetChildIndex(this.labelId5, 0);
            this.Controls.SetChildIndex(this.sliderGain6, 0);
            this.Controls.SetChildIndex(this.btnChimes6, 0);
            this.Controls.SetChildIndex(this.comboPrio6, 0);
            this.Controls.SetChildIndex(this.linkName6, 0);
            this.Controls.SetChildIndex(this.labelId6, 0);
            this.Controls.SetChildIndex(this.sliderGain7, 0);
            this.Controls.SetChildIndex(this.btnChimes7, 0);
            this.Controls.SetChildIndex(this.comboPrio7, 0);
            this.Controls.SetChildIndex(this.linkName7, 0);
            this.Controls.SetChildIndex(this.labelId7, 0);
            this.Controls.SetChildIndex(this.sliderGain8, 0);
            this.Controls.SetChildIndex(this.btnChimes8, 0);
            this.Controls.SetChildIndex(this.comboPrio8, 0);
            this.Controls.SetChildIndex(this.linkName8, 0);
            this.Controls.SetChildIndex(this.labelId8, 0);
            this.Controls.SetChildIndex(this.sliderPreamble, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.btnSetup1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.btnSetup2, 0);
            this.Controls.SetChildIndex(this.btnSetup3, 0);
            this.Controls.SetChildIndex(this.btnSetup4, 0);
            this.Controls.SetChildIndex(this.btnSetup5, 0);
            this.Controls.SetChildIndex(this.btnSetup6, 0);
            this.Controls.SetChildIndex(this.btnSetup7, 0);
            this.Controls.SetChildIndex(this.btnSetup8, 0);
            this.Controls.SetChildIndex(this._ignorePacketControl, 0);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
