/*
 * Edits one dynamics (compressor) preset object and one name global object in the live document,
 * and drives input, gain-reduction and output meters from signal-monitor packets. OnInitialUpdate
 * sets slider and graph ranges and wires the handlers. OnUpdate and the observer callbacks then
 * push document values into the UI while DisableEventsFlag is set, so the handlers ignore those
 * writes. User edits from the sliders, the graph or the bypass button copy the UI back into the
 * preset object, mark the document modified, notify observers and transmit the object.
 * ChangingFlag stops an edit in progress from re-entering itself through the ValueChanged events
 * it raises.
 */
#define TRACE

using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using SolteTo.Device.Config;
using SolteTo.Device.PresetObj;
using SolteTo.Device.GlobalObj;
using SolteTo.Gui.Config;
using SolteTo.Gui.Observer;
using SolteTo.Device.Net;

using SolteTo.Gui.Localisation;
using SolteTo.AppTasks;

using AlriVex.Controls;
using AlriVex.Forms;

using PotPermissions;


namespace SolteTo.Gui.Controls
{
    /// <summary>
    /// Which objects the control edits is chosen by the two object numbers and the readback index,
    /// which are passed to the three-argument constructor or left at their field defaults.
    /// </summary>
    public class CompressorControl : BaseCommsControl
    {

        #region Globals

        /// <summary>
        /// Last status seen by OnDeviceStatusChanged, so a repeated status does not clear the
        /// meters again.
        /// </summary>
        DeviceStatus deviceStatus;

        /// <summary>
        /// Re-entrance guard shared by the UI handlers: while it is true, UiEventChanged and
        /// UiEventBypassClick return at once.
        /// </summary>
        bool ChangingFlag;
        IContainer components;

        Label label2;
        SliderEditControl sliderThreshold;

        Label label5;
        SliderEditControl sliderRatio;

        Label label6;
        SliderEditControl sliderAttack;

        Label label7;
        SliderEditControl sliderRelease;

        Label label8;
        SliderEditControl sliderPostGain;
        ButtonControl btnBypass;
        CompressorGraph compressorGraph;


        #endregion


        #region Constructor

        /// <summary>
        /// Defaults used by the parameterless constructor; the three-argument constructor
        /// overwrites them.
        /// </summary>
        private ushort globalsObjIdName = 6;
        private ushort presetsObjIdDrc = 19;

        private Label label1;
        private Label label9;
        private Label label3;
        /// <summary>
        /// Selects which value in each signal-monitor packet feeds the meters.
        /// </summary>
        private SolteTo.Device.Net.NetPacketSmon.SigMonReadbackIndex readbackIndex = SolteTo.Device.Net.NetPacketSmon.SigMonReadbackIndex.DSP_MON_PREDYN_CH1;
        AlriVex.Controls.SqMeterControl meterInput;
        AlriVex.Controls.SqMeterControl meterOutput;
        AlriVex.Controls.SqMeterGrControl meterReduction;

        public CompressorControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chains to this() so InitializeComponent builds the child controls before the ids are
        /// stored; the ids are read later by OnUpdate and the callbacks.
        /// </summary>
        public CompressorControl(ushort gObjIdName, ushort pObjIdDrc, SolteTo.Device.Net.NetPacketSmon.SigMonReadbackIndex rbIndex)
            : this()
        {
            globalsObjIdName = gObjIdName;
            presetsObjIdDrc = pObjIdDrc;
            readbackIndex = rbIndex;

        }


        #endregion



        #region Overrides


        // Called just after the control has been added to the tab array and initialised by the main 
        // window.  Can be used to add special control initialisation
        public override void OnInitialUpdate()
        {
            base.OnInitialUpdate();


            // Clears all three meters before any monitoring packet arrives.
            ResetMeters();

            // Threshold, range 0..-48 in dB
            sliderThreshold.MaxValue = 0;
            // Slider and graph limits are set in pairs so a dragged graph and its slider share one
            // range; these override the designer values (0..100 with "%", graph ratio 32 and post
            // gain ±18).
            sliderThreshold.MinValue = -48;
            compressorGraph.ThresholdMax = 0;
            compressorGraph.ThresholdMin = -48;
            // Placeholder values shown until OnUpdate loads the preset object.
            sliderThreshold.Value = -20.0;
            sliderThreshold.Units = Strings.IddB;
            sliderThreshold.SliderRounding = 1;

            // Ratio, range 1:1..100:1
            sliderRatio.MaxValue = 100;
            sliderRatio.MinValue = 1;
            compressorGraph.RatioMax = 100;
            compressorGraph.RatioMin = 1;
            sliderRatio.Value = 2.0;
            sliderRatio.Units = ":1";
            sliderRatio.SliderRounding = 1;

            // Attack range from 1ms to 100ms, release range from 200ms to 2000ms
            sliderAttack.MaxValue = 100;
            sliderAttack.MinValue = 1;
            sliderAttack.Value = 10;
            sliderAttack.Units = Strings.Idms;
            sliderAttack.SliderRounding = 1;

            sliderRelease.MaxValue = 2000;
            sliderRelease.MinValue = 200;
            sliderRelease.Value = 500;
            sliderRelease.Units = Strings.Idms;
            sliderRelease.SliderRounding = 1;

            // Post gain, range -20..+20db
            sliderPostGain.MaxValue = 20;
            sliderPostGain.MinValue = -20;
            compressorGraph.PostGainMax = 20;
            compressorGraph.PostGainMin = -20;
            sliderPostGain.Value = 0.0;
            sliderPostGain.Units = Strings.IddB;
            sliderPostGain.SliderRounding = 1;

            // Bypass button
            btnBypass.ButtonLedState = true;
            btnBypass.Click += new EventHandler(UiEventBypassClick);


            // And the events
            sliderThreshold.ValueChanged += new ValueChangedHandler(UiEventChanged);
            sliderRatio.ValueChanged += new ValueChangedHandler(UiEventChanged);
            sliderAttack.ValueChanged += new ValueChangedHandler(UiEventChanged);
            sliderRelease.ValueChanged += new ValueChangedHandler(UiEventChanged);
            sliderPostGain.ValueChanged += new ValueChangedHandler(UiEventChanged);

            // Dragging the graph raises GraphModified, handled by UiEventGraphModified, which
            // copies graph values into the sliders.
            compressorGraph.GraphModified += new CompressorGraph.CompressorGraphChangedHandler(UiEventGraphModified);


        }

        // Called when a new document has been successfully loaded, or some other event has changed the
        // document, requiring a refresh of controls.  Default implementation calls OnObservableChanged()
        public override void OnUpdate()
        {
            base.OnUpdate();

            // Assumes the bound document is a SolteToCfgDoc; GetGlobalObject and GetPresetObject
            // are looked up by the ids held in the fields.
            SolteToCfgDoc doc = (SolteToCfgDoc)this.Document;

            // update global object
            SetNameParentTitle(true, doc.GlobalObjects.GetGlobalObject(globalsObjIdName) as GlobalObjNameString);

            // update the preset object
            SetControlsForPresetObjDspDynamics(true, doc.LivePreset.GetPresetObject(presetsObjIdDrc) as PresetObjDspDynamics);


        }




        #endregion


        #region Update methods


        private void SetNameParentTitle(bool force, GlobalObjNameString gname)
        {
            // Returns without change when handed an object with a different number, so only this
            // control's own name object retitles the form.
            if (gname.GlobalObjectNumber != globalsObjIdName)
                return;

            DisableEventsFlag = true;
            // The title is OriginalTitle, a colon and the name, e.g. "Input : Ch1".
            this.ParentForm.Text = string.Format("{0} : {1}", OriginalTitle, gname.NameString);
            DisableEventsFlag = false;
        }

        /// <summary>
        /// Update the screen based on a new preset
        /// </summary>
        /// <param name="force"></param>
        /// <param name="pobj"></param>
        private void SetControlsForPresetObjDspDynamics(bool force, PresetObjDspDynamics pobj)
        {
            // Ignores preset objects with any other number than presetsObjIdDrc.
            if (pobj.PresetObjectNumber != presetsObjIdDrc)
                return;

            // Set so that ValueChanged events raised by the slider writes below are dropped by
            // UiEventChanged instead of being sent back to the device.
            DisableEventsFlag = true;


            // The LED lit means bypassed, so it is the inverse of DynamicsEnabled.
            btnBypass.ButtonLedState = !pobj.DynamicsEnabled;
            // With force true (from OnUpdate) every slider is overwritten; with force false (from
            // observer callbacks) a slider whose editor has focus is left alone so the user's
            // typing is not replaced.
            if (force || !sliderThreshold.EditorHasFocus)
                sliderThreshold.Value = pobj.Threshold;

            if (force || !sliderAttack.EditorHasFocus)
                sliderAttack.Value = pobj.Attack;

            if (force || !sliderRelease.EditorHasFocus)
                sliderRelease.Value = pobj.Release;


            if (force || !sliderRatio.EditorHasFocus)
                sliderRatio.Value = pobj.Ratio;

            if (force || !sliderPostGain.EditorHasFocus)
                sliderPostGain.Value = pobj.PostGain;

            // The graph is redrawn from the object in every case, even when a focused slider was
            // skipped.
            compressorGraph.UpdateGraph(pobj);

            DisableEventsFlag = false;

        }



        #endregion


        #region Ui Events

        /// <summary>
        /// Called when the bypass button is clicked by the user
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="arg"></param>
        void UiEventBypassClick(object sender, EventArgs arg)
        {
            // Ignores clicks during programmatic updates and while another edit is being applied.
            if (DisableEventsFlag) return;
            if (ChangingFlag) return;
            ChangingFlag = true;

            // The LED is toggled first and DynamicsEnabled is then derived from it, keeping both
            // in step.
            btnBypass.ButtonLedState = !btnBypass.ButtonLedState;
            // now change the preset
            SolteToCfgDoc doc = (SolteToCfgDoc)this.Document;
            PresetObjDspDynamics pobj = (PresetObjDspDynamics)doc.LivePreset.GetPresetObject(presetsObjIdDrc);


            pobj.DynamicsEnabled = !btnBypass.ButtonLedState;

            compressorGraph.UpdateGraph(pobj);
            // Same commit order as UiEventChanged: redraw graph, mark modified, notify observers
            // as a user change, then transmit.
            doc.IsModified = true;
            DoNotifyPresetObjectChange(ConfigObserver.NotifySource.User, pobj);
            TransmitPresetObject(pobj, true);
            ChangingFlag = false;
        }

        /// <summary>
        /// This gets called when the graph is dragged around...the preset object is updated...but the control values 
        /// for threshold, gain and post gain need to be updated.
        /// </summary>
        void UiEventGraphModified(bool ratioSelected)
        {
            // Set without the usual checks so the slider writes below raise ValueChanged into
            // UiEventChanged, which returns early; the flag is cleared afterwards and
            // UiEventChanged is called once to commit every value together.
            ChangingFlag = true;
            SolteToCfgDoc doc = (SolteToCfgDoc)this.Document;
            PresetObjDspDynamics pobj = (PresetObjDspDynamics)doc.LivePreset.GetPresetObject(presetsObjIdDrc);


            // now we have to update the numbers on the graph
            if (ratioSelected)
            {
                sliderRatio.Value = compressorGraph.GraphRatio;
            }
            else
            {
                sliderThreshold.Value = compressorGraph.GraphThreshold;
                sliderPostGain.Value = compressorGraph.GraphPostGain;
            }


            ChangingFlag = false;

            // Null arguments are fine because UiEventChanged does not read sender or arg.
            UiEventChanged(null, null);


        }




        /// <summary>
        /// Called by any settings being changed by the user
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="arg"></param>
        void UiEventChanged(object sender, ValueChangedEventArgs arg)
        {
            if (DisableEventsFlag) return;
            if (ChangingFlag) return;
            ChangingFlag = true;

            // now change the preset
            SolteToCfgDoc doc = (SolteToCfgDoc)this.Document;
            PresetObjDspDynamics pobj = (PresetObjDspDynamics)doc.LivePreset.GetPresetObject(presetsObjIdDrc);


            // Every field is rebuilt from the UI, not just the one that changed, so the object
            // always matches all five sliders and the bypass LED.
            pobj.DynamicsEnabled = !btnBypass.ButtonLedState;
            pobj.Attack = sliderAttack.Value;
            pobj.Release = sliderRelease.Value;
            pobj.Threshold = sliderThreshold.Value;
            pobj.Ratio = sliderRatio.Value;
            pobj.PostGain = sliderPostGain.Value;

            compressorGraph.UpdateGraph(pobj);
            doc.IsModified = true;
            DoNotifyPresetObjectChange(ConfigObserver.NotifySource.User, pobj);
            TransmitPresetObject(pobj, true);
            ChangingFlag = false;

        }

        #endregion

        #region Observer Callback

        
        // Observer callback, called when global objects are changed
        protected override void OnConfigObserverGlobalObjectChanged(ConfigObserver.NotifySource src, BaseGlobalObject gObj, object notificationSrcObject)
        {
            // call base class to distribute to dedicated event handlers
            base.OnConfigObserverGlobalObjectChanged(src, gObj, notificationSrcObject);

            // Skips notifications this control raised itself, so its own edits are not written
            // back into its sliders.
            if (notificationSrcObject == this)
                return;


            // distribute to dedicated event handlers
            if (gObj.GlobalObjectNumber == globalsObjIdName)
                SetNameParentTitle(false, gObj as GlobalObjNameString);


        }

        // Can either override these, or register event handlers from your base class constructor
        protected override void OnConfigObserverPresetObjectChanged(ConfigObserver.NotifySource src, BasePresetObject pObj, object notificationSrcObject)
        {
            // call base class to distribute to dedicated event handlers
            base.OnConfigObserverPresetObjectChanged(src, pObj, notificationSrcObject);

            // Same self-notification filter as for global objects; matching preset objects are
            // applied with force false.
            if (notificationSrcObject == this)
                return;

            // distribute to dedicated event handlers
            if (pObj.PresetObjectNumber == presetsObjIdDrc)
                SetControlsForPresetObjDspDynamics(false, pObj as PresetObjDspDynamics);

        }

        /// <summary>
        /// Clears all three meters; used at start-up, when the device leaves Online, while locked
        /// out, and while a modal worker is active.
        /// </summary>
        void ResetMeters()
        {
            meterInput.ClearMeter();
            meterReduction.ClearMeter();
            meterOutput.ClearMeter();

        }

        protected override void OnDeviceStatusChanged(DeviceStatus status)
        {
            // Status may arrive on a non-UI thread; Invoke calls this method again on the UI
            // thread, where InvokeRequired is false and the first branch runs.
            if (!this.InvokeRequired)
            {
                base.OnDeviceStatusChanged(status);
                // The base handler runs before the same-status check, so it sees every call; only
                // an actual change is handled here.
                if(status == deviceStatus)
                    return;// its the same, lets not bother

                deviceStatus = status;

                if (status != DeviceStatus.Online)
                    ResetMeters();


            }
            else
            {
                // Got to offload to the UI thread
                this.Invoke(new OnDeviceStatusChangedDelegate(OnDeviceStatusChanged), new object[] { status });
            }
        }

        protected override void OnSigMonPacketReceived(NetPacketSmon packet)
        {
            base.OnSigMonPacketReceived(packet);

			// While locked out or a modal worker runs, the meters are cleared and the packet is
			// not shown.
			if (_isLockedOut || ConfigObserver.ModalWorkerControlActive)
            {
                ResetMeters();
                return;
            }

            double inputValue = packet.GetMonitoringValue(readbackIndex);
            meterInput.SetMeter(inputValue);
            // When bypassed, output shows the input unchanged and no reduction.
            if(btnBypass.ButtonLedState)
            {
                meterReduction.ClearMeter();
                meterOutput.SetMeter(inputValue);
                return;
            }

            // Reduction is computed from the current slider values, not the preset object, and
            // ignores attack and release. Example: threshold -20, ratio 4, input -8 gives preComp
            // 12, comp -8 - (-20 + 3) = 9, output -8 - 9 + 0 = -17.
            if (inputValue >= sliderThreshold.Value)
            {
                double preComp = inputValue - sliderThreshold.Value;
                double comp = inputValue - (sliderThreshold.Value + preComp / sliderRatio.Value);
                meterReduction.SetMeter(comp);
                meterOutput.SetMeter(inputValue - comp +  sliderPostGain.Value);
            }
            else
            {
                // Below threshold there is no reduction, and post gain is not added to the output
                // meter.
                meterReduction.ClearMeter();
                meterOutput.SetMeter(inputValue);
            }
 
        }



        #endregion

        #region Designer Generated


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds designer-created components; base.Dispose handles the child
            // controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code


        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CompressorControl));
            this.label2 = new System.Windows.Forms.Label();
            this.sliderThreshold = new AlriVex.Controls.SliderEditControl();
            this.label5 = new System.Windows.Forms.Label();
            this.sliderRatio = new AlriVex.Controls.SliderEditControl();
            this.label6 = new System.Windows.Forms.Label();
            this.sliderAttack = new AlriVex.Controls.SliderEditControl();
            this.label7 = new System.Windows.Forms.Label();
            this.sliderRelease = new AlriVex.Controls.SliderEditControl();
            this.label8 = new System.Windows.Forms.Label();
            this.sliderPostGain = new AlriVex.Controls.SliderEditControl();
            this.btnBypass = new AlriVex.Controls.ButtonControl();
            this.compressorGraph = new SolteTo.Gui.Controls.CompressorGraph();
            this.label1 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.meterInput = new AlriVex.Controls.SqMeterControl();
            this.meterOutput = new AlriVex.Controls.SqMeterControl();
            this.meterReduction = new AlriVex.Controls.SqMeterGrControl();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.label2, SolteTo.Gui.Localisation.Strings.String1);
            this.label2.Location = new System.Drawing.Point(377, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(74, 15);
            this.label2.TabIndex = 77;
            this.label2.Text = "IdThreshold";
            // 
            // sliderThreshold
            // 
            this.sliderThreshold.BackColor = System.Drawing.Color.Transparent;
            this.sliderThreshold.EditWidth = 88;
            this.sliderThreshold.IsLogScale = false;
            this.sliderThreshold.Location = new System.Drawing.Point(365, 70);
            this.sliderThreshold.MaxValue = 100;
            this.sliderThreshold.MinValue = 0;
            this.sliderThreshold.Name = "sliderThreshold";
            this.sliderThreshold.Size = new System.Drawing.Size(260, 34);
            this.sliderThreshold.SliderRounding = 1;
            this.sliderThreshold.SnapIncrement = 3;
            this.sliderThreshold.TabIndex = 76;
            this.sliderThreshold.Units = "%";
            this.sliderThreshold.UseSnapIncrement = false;
            this.sliderThreshold.Value = 0;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.label5, SolteTo.Gui.Localisation.Strings.String1);
            this.label5.Location = new System.Drawing.Point(377, 111);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(46, 15);
            this.label5.TabIndex = 83;
            this.label5.Text = "IdRatio";
            // 
            // sliderRatio
            // 
            this.sliderRatio.BackColor = System.Drawing.Color.Transparent;
            this.sliderRatio.EditWidth = 88;
            this.sliderRatio.IsLogScale = true;
            this.sliderRatio.Location = new System.Drawing.Point(365, 121);
            this.sliderRatio.MaxValue = 100;
            this.sliderRatio.MinValue = 0;
            this.sliderRatio.Name = "sliderRatio";
            this.sliderRatio.Size = new System.Drawing.Size(260, 34);
            this.sliderRatio.SliderRounding = 1;
            this.sliderRatio.SnapIncrement = 3;
            this.sliderRatio.TabIndex = 82;
            this.sliderRatio.Units = "%";
            this.sliderRatio.UseSnapIncrement = false;
            this.sliderRatio.Value = 0;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.label6, SolteTo.Gui.Localisation.Strings.String1);
            this.label6.Location = new System.Drawing.Point(377, 162);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(54, 15);
            this.label6.TabIndex = 85;
            this.label6.Text = "IdAttack";
            // 
            // sliderAttack
            // 
            this.sliderAttack.BackColor = System.Drawing.Color.Transparent;
            this.sliderAttack.EditWidth = 88;
            this.sliderAttack.IsLogScale = false;
            this.sliderAttack.Location = new System.Drawing.Point(365, 172);
            this.sliderAttack.MaxValue = 100;
            this.sliderAttack.MinValue = 0;
            this.sliderAttack.Name = "sliderAttack";
            this.sliderAttack.Size = new System.Drawing.Size(260, 34);
            this.sliderAttack.SliderRounding = 1;
            this.sliderAttack.SnapIncrement = 3;
            this.sliderAttack.TabIndex = 84;
            this.sliderAttack.Units = "%";
            this.sliderAttack.UseSnapIncrement = false;
            this.sliderAttack.Value = 0;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.label7, SolteTo.Gui.Localisation.Strings.String1);
            this.label7.Location = new System.Drawing.Point(377, 213);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(63, 15);
            this.label7.TabIndex = 87;
            this.label7.Text = "IdRelease";
            // 
            // sliderRelease
            // 
            this.sliderRelease.BackColor = System.Drawing.Color.Transparent;
            this.sliderRelease.EditWidth = 88;
            this.sliderRelease.IsLogScale = false;
            this.sliderRelease.Location = new System.Drawing.Point(365, 223);
            this.sliderRelease.MaxValue = 100;
            this.sliderRelease.MinValue = 0;
            this.sliderRelease.Name = "sliderRelease";
            this.sliderRelease.Size = new System.Drawing.Size(260, 34);
            this.sliderRelease.SliderRounding = 1;
            this.sliderRelease.SnapIncrement = 3;
            this.sliderRelease.TabIndex = 86;
            this.sliderRelease.Units = "%";
            this.sliderRelease.UseSnapIncrement = false;
            this.sliderRelease.Value = 0;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.label8, SolteTo.Gui.Localisation.Strings.String1);
            this.label8.Location = new System.Drawing.Point(377, 264);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(68, 15);
            this.label8.TabIndex = 89;
            this.label8.Text = "IdPostGain";
            // 
            // sliderPostGain
            // 
            this.sliderPostGain.BackColor = System.Drawing.Color.Transparent;
            this.sliderPostGain.EditWidth = 88;
            this.sliderPostGain.IsLogScale = false;
            this.sliderPostGain.Location = new System.Drawing.Point(365, 274);
            this.sliderPostGain.MaxValue = 100;
            this.sliderPostGain.MinValue = 0;
            this.sliderPostGain.Name = "sliderPostGain";
            this.sliderPostGain.Size = new System.Drawing.Size(260, 34);
            this.sliderPostGain.SliderRounding = 1;
            this.sliderPostGain.SnapIncrement = 3;
            this.sliderPostGain.TabIndex = 88;
            this.sliderPostGain.Units = "%";
            this.sliderPostGain.UseSnapIncrement = false;
            this.sliderPostGain.Value = 0;
            // 
            // btnBypass
            // 
            this.btnBypass.BackColor = System.Drawing.Color.Transparent;
            this.btnBypass.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.Red;
            this.btnBypass.ButtonLedState = false;
            this.btnBypass.ButtonText = "IdBypass";
            this.btnBypass.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBypass.IsHoverEnabled = true;
            this.btnBypass.Location = new System.Drawing.Point(132, 35);
            this.btnBypass.Margin = new System.Windows.Forms.Padding(4);
            this.btnBypass.Name = "btnBypass";
            this.btnBypass.Size = new System.Drawing.Size(218, 40);
            this.btnBypass.TabIndex = 90;
            this.btnBypass.UseSmallHoverHighlight = true;
            // 
            // compressorGraph
            // 
            this.compressorGraph.BackColor = System.Drawing.Color.Transparent;
            this.compressorGraph.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("compressorGraph.BackgroundImage")));
            this.compressorGraph.Location = new System.Drawing.Point(109, 70);
            this.compressorGraph.Name = "compressorGraph";
            this.compressorGraph.PostGainMax = 18;
            this.compressorGraph.PostGainMin = -18;
            this.compressorGraph.RatioMax = 32;
            this.compressorGraph.RatioMin = 1;
            this.compressorGraph.Size = new System.Drawing.Size(253, 254);
            this.compressorGraph.TabIndex = 97;
            this.compressorGraph.ThresholdMax = 0;
            this.compressorGraph.ThresholdMin = -48;
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.label1, SolteTo.Gui.Localisation.Strings.String1);
            this.label1.Location = new System.Drawing.Point(719, 57);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(75, 20);
            this.label1.TabIndex = 102;
            this.label1.Text = "IdOutput";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label9
            // 
            this.label9.AutoEllipsis = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.label9, SolteTo.Gui.Localisation.Strings.String1);
            this.label9.Location = new System.Drawing.Point(640, 57);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(75, 20);
            this.label9.TabIndex = 101;
            this.label9.Text = "IdReduction";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.AutoEllipsis = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.label3, SolteTo.Gui.Localisation.Strings.String1);
            this.label3.Location = new System.Drawing.Point(35, 57);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(75, 20);
            this.label3.TabIndex = 100;
            this.label3.Text = "IdInput";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // meterInput
            // 
            this.meterInput.BackColor = System.Drawing.Color.Transparent;
            this.meterInput.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("meterInput.BackgroundImage")));
            this.meterInput.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.meterInput.Location = new System.Drawing.Point(48, 95);
            this.meterInput.Name = "meterInput";
            this.meterInput.Size = new System.Drawing.Size(45, 205);
            this.meterInput.TabIndex = 105;
            this.meterInput.Value = 0;
            // 
            // meterOutput
            // 
            this.meterOutput.BackColor = System.Drawing.Color.Transparent;
            this.meterOutput.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("meterOutput.BackgroundImage")));
            this.meterOutput.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.meterOutput.Location = new System.Drawing.Point(731, 95);
            this.meterOutput.Name = "meterOutput";
            this.meterOutput.Size = new System.Drawing.Size(45, 205);
            this.meterOutput.TabIndex = 106;
            this.meterOutput.Value = 0;
            // 
            // meterReduction
            // 
            this.meterReduction.BackColor = System.Drawing.Color.Transparent;
            this.meterReduction.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("meterReduction.BackgroundImage")));
            this.meterReduction.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.meterReduction.Location = new System.Drawing.Point(650, 95);
            this.meterReduction.Name = "meterReduction";
            this.meterReduction.Size = new System.Drawing.Size(45, 205);
            this.meterReduction.TabIndex = 107;
            this.meterReduction.Value = 30D;
            // 
            // CompressorControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::SolteTo.Properties.Resources.Processor_Input_Compressor_BG;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.meterReduction);
            this.Controls.Add(this.meterOutput);
            this.Controls.Add(this.meterInput);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnBypass);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.sliderPostGain);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.sliderRelease);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.sliderAttack);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.sliderRatio);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.sliderThreshold);
            this.Controls.Add(this.compressorGraph);
            this.Name = "CompressorControl";
            this.Size = new System.Drawing.Size(831, 365);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


		#endregion



		#endregion
	}

}
