/*
 * Binds one dynamics (compressor) preset object and one simple noise gate preset object from the
 * live preset to sliders, LED buttons and a compressor graph, and puts either a global name object
 * or a fixed name into the parent form's title. Model-to-screen updates come from OnUpdate and the
 * two config-observer overrides, which call the ApplyUpdate overloads with DisableEventsFlag
 * raised so that the control events they cause are ignored. Screen-to-model edits flow through the
 * click, slider and graph handlers, which write the preset object, set IsModified, notify
 * observers and transmit it. OnInitialUpdate must run before any of this because it sets the real
 * slider ranges and hooks every handler. The blockUpdates flag keeps a handler's own slider writes
 * from re-entering the compressor handler.
 */
using System;
using System.Windows.Forms;
using AlriVex.Controls;
using PotProcessor.Device;
using PotProcessor.Device.Config;
using PotProcessor.Device.GlobalObj;
using static SolteTo.Device.Net.NetPacketSmon;
using PotProcessor.Device.PresetObj;
using PotProcessor.Gui.Localisation;
using PotProcessor.Gui.Sync;
using SolteTo.AppTasks;
using SolteTo.Device.GlobalObj;
using SolteTo.Device.PresetObj;
using SolteTo.Gui.Controls;
using SolteTo.Gui.Observer;

namespace PotProcessor.Gui.Controls
{
    //the Compressor GUI without LEVEL meters
    public class CompressorGateNoMetersControl : BaseCommsControl
    {
        /// <summary>
        /// Title text used by OnUpdate when _gObjIdName is 0.
        /// </summary>
        private string _fixedName = string.Empty;
        /// <summary>
        /// Non-zero means the title comes from the global name object with this number. Zero makes
        /// OnUpdate use _fixedName instead.
        /// </summary>
        private ushort _gObjIdName = 9;
        private ushort _pObjIdDrc = 4;
        private ushort _pObjIdGate = 249;
        private SigMonReadbackIndex _rbIndex;
        private DeviceStatus _knownStatus;
        /// <summary>
        /// Re-entrancy guard shared by OnBypassChanged, OnCompressorChanged and
        /// OnCompressorGraphModified. It is set while a handler writes the model or sliders, so
        /// nested ValueChanged events return early.
        /// </summary>
        private bool blockUpdates = false;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label2;
        private AlriVex.Controls.SliderEditControl sliderThreshold;
        private System.Windows.Forms.Label label5;
        private AlriVex.Controls.SliderEditControl sliderRatio;
        private System.Windows.Forms.Label label6;
        private AlriVex.Controls.SliderEditControl sliderAttack;
        private System.Windows.Forms.Label label7;
        private AlriVex.Controls.SliderEditControl sliderRelease;
        private System.Windows.Forms.Label label8;
        private AlriVex.Controls.SliderEditControl sliderPostGain;
        private AlriVex.Controls.ButtonControl btnBypass;
        private CompressorGraph compressorGraph;
        private AlriVex.Controls.ButtonControl btnGateOut;
        private AlriVex.Controls.ButtonControl btnGate54;
        private AlriVex.Controls.ButtonControl btnGate60;
        private AlriVex.Controls.ButtonControl btnGate66;
        private AlriVex.Controls.ButtonControl btnGate72;
        private AlriVex.Controls.ButtonControl btnGateBypass;
        private System.Windows.Forms.Label label4;

        public CompressorGateNoMetersControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Both parameterised constructors chain to this() so the child controls exist before the
        /// ids are stored. Passing a fixed name forces _gObjIdName to 0, which selects the
        /// fixed-name branch in OnUpdate.
        /// </summary>
        public CompressorGateNoMetersControl(string fixedName, ushort pObjIdDrc, ushort pObjIdGate, SigMonReadbackIndex rbIndex) : this()
        {
            _fixedName = fixedName;
            _gObjIdName = 0;
            _pObjIdDrc = pObjIdDrc;
            _pObjIdGate = pObjIdGate;
            _rbIndex = rbIndex;
        }

        /// <summary>
        /// A gObjIdName of 0 here leaves _fixedName empty, so OnUpdate would write the title as
        /// "OriginalTitle : " with nothing after the colon.
        /// </summary>
        public CompressorGateNoMetersControl(ushort gObjIdName, ushort pObjIdDrc, ushort pObjIdGate, SigMonReadbackIndex rbIndex) : this()
        {
            _gObjIdName = gObjIdName;
            _pObjIdDrc = pObjIdDrc;
            _pObjIdGate = pObjIdGate;
            _rbIndex = rbIndex;
        }

        /// <summary>
        /// This overload sets _gObjIdName to 0 and leaves _rbIndex as it is. The new ids are read by
        /// OnUpdate and by the change handlers.
        /// </summary>
        public void ChangeControlObjects(string fixedName, ushort pObjIdDrc, ushort pObjIdGate)
        {
            _fixedName = fixedName;
            _gObjIdName = 0;
            _pObjIdDrc = pObjIdDrc;
            _pObjIdGate = pObjIdGate;
        }

        /// <summary>
        /// _fixedName is left as it was, so passing 0 here makes OnUpdate reuse the last fixed
        /// name. Neither overload refreshes the controls, so the next OnUpdate or observer
        /// notification is what reads the new ids.
        /// </summary>
        public void ChangeControlObjects(ushort gObjIdName, ushort pObjIdDrc, ushort pObjIdGate)
        {
            _gObjIdName = gObjIdName;
            _pObjIdDrc = pObjIdDrc;
            _pObjIdGate = pObjIdGate;
        }

        /// <summary>
        /// SendToBack moves each label to the back of the sibling z-order, so the labels are
        /// painted beneath the sliders. Each slider then gets MakeDrawToBitmapCompliant so it
        /// renders when the control is drawn to a bitmap.
        /// </summary>
        public void ReverseDrawingOrderForPreview()
        {
            label2.SendToBack();
            label5.SendToBack();
            label6.SendToBack();
            label7.SendToBack();
            label8.SendToBack();
            label4.SendToBack();

            sliderThreshold.MakeDrawToBitmapCompliant();
            sliderRatio.MakeDrawToBitmapCompliant();
            sliderAttack.MakeDrawToBitmapCompliant();
            sliderRelease.MakeDrawToBitmapCompliant();
            sliderPostGain.MakeDrawToBitmapCompliant();
        }

        public override void OnInitialUpdate()
        {
            base.OnInitialUpdate();

            //init slider min/max
            sliderAttack.MaxValue = 100;
            // The designer leaves every slider at 0..100 with "%" units, and these lines replace
            // those values. Setting MaxValue before MinValue keeps max at or above min at each
            // step. For release, max goes to 2000 while min is still 0, then min goes to 200; the
            // reverse order would briefly give min 200 against max 100.
            sliderAttack.MinValue = 1;
            sliderAttack.Value = 10;
            sliderAttack.Units = Strings.Idms;
            sliderAttack.SliderRounding = 1;

            sliderRelease.MaxValue = 2000;
            sliderRelease.MinValue = 200;
            sliderRelease.Value = 500;
            sliderRelease.Units = Strings.Idms;
            sliderRelease.SliderRounding = 1;

            sliderThreshold.MaxValue = 0;
            sliderThreshold.MinValue = -48.0;
            // The graph limits are kept equal to the slider limits so that dragging the graph and
            // moving the slider cover the same range. Post gain changes the designer's ±18 on the
            // graph to ±20 here.
            compressorGraph.ThresholdMax = 0;
            compressorGraph.ThresholdMin = -48.0;
            sliderThreshold.Value = -20;
            sliderThreshold.Units = Strings.IddB;
            sliderThreshold.SliderRounding = 1;

            sliderRatio.MaxValue = 32;
            sliderRatio.MinValue = 1;
            compressorGraph.RatioMax = 32;
            compressorGraph.RatioMin = 1;
            sliderRatio.Value = 2;
            sliderRatio.Units = ":1";
            sliderRatio.SliderRounding = 1;

            sliderPostGain.MaxValue = 20;
            sliderPostGain.MinValue = -20;
            compressorGraph.PostGainMax = 20;
            compressorGraph.PostGainMin = -20;
            sliderPostGain.Value = 0;
            sliderPostGain.Units = Strings.IddB;
            sliderPostGain.SliderRounding = 1;
            
            //default
            btnBypass.ButtonLedState = true;
            // A lit bypass LED means the stage is disabled, as ApplyUpdate and the handlers invert
            // it. These defaults match the Setting_Minus72 case and show until the first OnUpdate.
            btnGateBypass.ButtonLedState = true;
            btnGateOut.ButtonLedState = false;
            btnGate72.ButtonLedState = true;
            btnGate66.ButtonLedState = false;
            btnGate60.ButtonLedState = false;
            btnGate54.ButtonLedState = false;

            //change the bypass button

            btnBypass.Click += OnBypassChanged;
            
            // The handlers are attached only after the defaults above are set, so those default
            // assignments cannot reach the handlers and send anything.
            sliderAttack.ValueChanged += new ValueChangedHandler(OnCompressorChanged);
            sliderRelease.ValueChanged += new ValueChangedHandler(OnCompressorChanged);
            sliderThreshold.ValueChanged += new ValueChangedHandler(OnCompressorChanged);
            sliderRatio.ValueChanged += new ValueChangedHandler(OnCompressorChanged);
            sliderPostGain.ValueChanged += new ValueChangedHandler(OnCompressorChanged);

            btnGateBypass.Click += new EventHandler(OnGateChanged);
            btnGate72.Click +=new EventHandler(OnGateChanged);
            btnGate66.Click +=new EventHandler(OnGateChanged);
            btnGate60.Click +=new EventHandler(OnGateChanged);
            btnGate54.Click +=new EventHandler(OnGateChanged);
            btnGateOut.Click +=new EventHandler(OnGateChanged);

            // A graph drag is routed into the sliders and then into OnCompressorChanged.
            compressorGraph.GraphModified += OnCompressorGraphModified;

        }

        public override void OnUpdate()
        {
            base.OnUpdate();

            var cfg = (PotProcessorCfgDoc)Document;
            // A non-zero id takes the title from the global name object. Zero takes it from
            // _fixedName.
            if (_gObjIdName!=0)
                ApplyUpdate(true, (GlobalObjNameString)cfg.GlobalObjects.GetGlobalObject(_gObjIdName));
            else
                try { 
                    // The bare catch swallows any failure in setting the title, for example when
                    // ParentForm is null.
                    ParentForm.Text = string.Format("{0} : {1}", OriginalTitle, _fixedName);
                }
                catch { }
            // forceUpdate is true, so every slider is overwritten even if its editor has focus.
            ApplyUpdate(true, (PresetObjDspDynamics)cfg.LivePreset.GetPresetObject(_pObjIdDrc));
            ApplyUpdate(true, (PresetObjDspSimpleNoiseGate)cfg.LivePreset.GetPresetObject(_pObjIdGate));
        }

        void ApplyUpdate(bool forceUpdate, GlobalObjNameString gObj)
        {
            // Objects with a different number are ignored. This lets callers pass any name object
            // without checking it first.
            if(gObj.GlobalObjectNumber != _gObjIdName) return;

            // The flag is raised around the write so that handlers in this control return early.
            DisableEventsFlag = true;

            try
            {
                ParentForm.Text = string.Format("{0} : {1}", OriginalTitle, gObj.NameString);
            }
            catch { }

            DisableEventsFlag = false;
        }

        void ApplyUpdate(bool forceUpdate, PresetObjDspDynamics pObj)
        {
            // Only the dynamics object whose number matches _pObjIdDrc is applied.
            if(pObj.PresetObjectNumber != _pObjIdDrc)
                return;

            DisableEventsFlag = true;

            // The LED is lit when dynamics are disabled.
            btnBypass.ButtonLedState = !pObj.DynamicsEnabled;

            // In observer-driven updates forceUpdate is false, so a slider whose text editor has
            // focus keeps the value the user is typing. Only the unfocused sliders are refreshed.
            if(forceUpdate || !sliderAttack.EditorHasFocus)
            {
                sliderAttack.Value = pObj.Attack;
            }
            if(forceUpdate || !sliderRelease.EditorHasFocus)
            {
                sliderRelease.Value = pObj.Release;
            }
            if(forceUpdate || !sliderThreshold.EditorHasFocus)
            {
                sliderThreshold.Value = pObj.Threshold;
            }   
            if(forceUpdate || !sliderRatio.EditorHasFocus)
            {
                sliderRatio.Value = pObj.Ratio;
            }
            if(forceUpdate || !sliderPostGain.EditorHasFocus)
            {
                sliderPostGain.Value = pObj.PostGain;
            }
            // The graph is redrawn from the preset object itself, so it follows the model even
            // when a focused slider was skipped.
            compressorGraph.UpdateGraph(pObj);
            DisableEventsFlag = false;
        }

        void ApplyUpdate(bool forceUpdate, PresetObjDspSimpleNoiseGate pObj)
        {
            if(pObj.PresetObjectNumber != _pObjIdGate)
                return;

            DisableEventsFlag = true;

            btnGateBypass.ButtonLedState = !pObj.GateEnabled;
            // Exactly one of the five threshold LEDs ends up lit. Any value not listed, including
            // Setting_Off, falls to default and lights Out.
            switch (pObj.GateThres)
            {
                case PresetObjDspSimpleNoiseGate.GateThreshold.Setting_Minus72:
                    btnGateOut.ButtonLedState = false;
                    btnGate72.ButtonLedState = true;
                    btnGate66.ButtonLedState = false;
                    btnGate60.ButtonLedState = false;
                    btnGate54.ButtonLedState = false;
                    break;
                case PresetObjDspSimpleNoiseGate.GateThreshold.Setting_Minus66:
                    btnGateOut.ButtonLedState = false;
                    btnGate72.ButtonLedState = false;
                    btnGate66.ButtonLedState = true;
                    btnGate60.ButtonLedState = false;
                    btnGate54.ButtonLedState = false;
                    break;
                case PresetObjDspSimpleNoiseGate.GateThreshold.Setting_Minus60:
                    btnGateOut.ButtonLedState = false;
                    btnGate72.ButtonLedState = false;
                    btnGate66.ButtonLedState = false;
                    btnGate60.ButtonLedState = true;
                    btnGate54.ButtonLedState = false;
                    break;
                case PresetObjDspSimpleNoiseGate.GateThreshold.Setting_Minus54:
                    btnGateOut.ButtonLedState = false;
                    btnGate72.ButtonLedState = false;
                    btnGate66.ButtonLedState = false;
                    btnGate60.ButtonLedState = false;
                    btnGate54.ButtonLedState = true;
                    break;
                default:
                    btnGateOut.ButtonLedState = true;
                    btnGate72.ButtonLedState = false;
                    btnGate66.ButtonLedState = false;
                    btnGate60.ButtonLedState = false;
                    btnGate54.ButtonLedState = false;
                    break;
            }
            
            DisableEventsFlag = false;
            
        }

        /// <summary>
        /// Gate clicks arrive here: the bypass button toggles its own LED, and any threshold button
        /// selects one LED. The gate object is then rebuilt from the LED states, so the LEDs act as
        /// the state being sent.
        /// </summary>
        void OnGateChanged(object sender, EventArgs e)
        {
            if (DisableEventsFlag)
                return;

            var cfg = (PotProcessorCfgDoc)Document;
            var pObj = (PresetObjDspSimpleNoiseGate)cfg.LivePreset.GetPresetObject(_pObjIdGate);

            // Only ButtonControl senders are hooked in OnInitialUpdate, so btn is one of the six
            // gate buttons.
            var btn = sender as ButtonControl;

            if (btn == btnGateBypass)
            {
                // Toggling bypass leaves the threshold LEDs as they were.
                btnGateBypass.ButtonLedState = !btnGateBypass.ButtonLedState;
            }
            else
            {
                // The designer Tag strings "0" to "4" are converted to the enum. The switch then
                // lights the case whose enum value equals the tag, so each Tag must match its enum
                // member. A tag that matches no listed case lights Out.
                int tag = Convert.ToInt32(btn.Tag);
                PresetObjDspSimpleNoiseGate.GateThreshold gateThreshold = (PresetObjDspSimpleNoiseGate.GateThreshold)tag;

                switch (gateThreshold)
                {
                    case PresetObjDspSimpleNoiseGate.GateThreshold.Setting_Minus72:
                        btnGateOut.ButtonLedState = false;
                        btnGate72.ButtonLedState = true;
                        btnGate66.ButtonLedState = false;
                        btnGate60.ButtonLedState = false;
                        btnGate54.ButtonLedState = false;
                        break;
                    case PresetObjDspSimpleNoiseGate.GateThreshold.Setting_Minus66:
                        btnGateOut.ButtonLedState = false;
                        btnGate72.ButtonLedState = false;
                        btnGate66.ButtonLedState = true;
                        btnGate60.ButtonLedState = false;
                        btnGate54.ButtonLedState = false;
                        break;
                    case PresetObjDspSimpleNoiseGate.GateThreshold.Setting_Minus60:
                        btnGateOut.ButtonLedState = false;
                        btnGate72.ButtonLedState = false;
                        btnGate66.ButtonLedState = false;
                        btnGate60.ButtonLedState = true;
                        btnGate54.ButtonLedState = false;
                        break;
                    case PresetObjDspSimpleNoiseGate.GateThreshold.Setting_Minus54:
                        btnGateOut.ButtonLedState = false;
                        btnGate72.ButtonLedState = false;
                        btnGate66.ButtonLedState = false;
                        btnGate60.ButtonLedState = false;
                        btnGate54.ButtonLedState = true;
                        break;
                    default:
                        btnGateOut.ButtonLedState = true;
                        btnGate72.ButtonLedState = false;
                        btnGate66.ButtonLedState = false;
                        btnGate60.ButtonLedState = false;
                        btnGate54.ButtonLedState = false;
                        break;
                }
            }
            
            // GateThres is derived from the LEDs, and Out is tested first. If no LED is lit,
            // GateThres keeps its previous value.
            pObj.GateEnabled = !btnGateBypass.ButtonLedState;
            if (btnGateOut.ButtonLedState)
            {
                pObj.GateThres = PresetObjDspSimpleNoiseGate.GateThreshold.Setting_Off;
            }
            else if (btnGate72.ButtonLedState)
            {
                pObj.GateThres = PresetObjDspSimpleNoiseGate.GateThreshold.Setting_Minus72;
            }
            else if (btnGate66.ButtonLedState)
            {
                pObj.GateThres = PresetObjDspSimpleNoiseGate.GateThreshold.Setting_Minus66;
            }
            else if (btnGate60.ButtonLedState)
            {
                pObj.GateThres = PresetObjDspSimpleNoiseGate.GateThreshold.Setting_Minus60;
            }
            else if (btnGate54.ButtonLedState)
            {
                pObj.GateThres = PresetObjDspSimpleNoiseGate.GateThreshold.Setting_Minus54;
            }
             
            // The order is: mark the document dirty, notify the other views with this control as
            // the source, then transmit the changed object.
            cfg.IsModified = true;
            DoNotifyPresetObjectChange(ConfigObserver.NotifySource.User, pObj);
            TransmitPresetObject(pObj, true);

        }

        /// <summary>
        /// A click toggles the dynamics bypass LED, and only DynamicsEnabled is written from it.
        /// The slider values in the model are not touched here.
        /// </summary>
        void OnBypassChanged(object sender, EventArgs e)
        {
            if (DisableEventsFlag)
                return;
            if (blockUpdates)
                return;

            blockUpdates = true;

            // The LED is flipped before it is read, so the new state is what gets stored: lit
            // means disabled.
            btnBypass.ButtonLedState = !btnBypass.ButtonLedState;

            var cfg = (PotProcessorCfgDoc)Document;
            var pObj = (PresetObjDspDynamics)cfg.LivePreset.GetPresetObject(_pObjIdDrc);
            pObj.DynamicsEnabled = !btnBypass.ButtonLedState;
            compressorGraph.UpdateGraph(pObj);

            cfg.IsModified = true;
            DoNotifyPresetObjectChange(ConfigObserver.NotifySource.User, pObj);
            TransmitPresetObject(pObj, true);

            blockUpdates = false;
        }

        /// <summary>
        /// ratioChangeOnly chooses which sliders follow the graph: ratio alone, or threshold and
        /// post gain together.
        /// </summary>
        void OnCompressorGraphModified(bool ratioChangeOnly)
        {
            // The slider writes below may raise ValueChanged. With blockUpdates set,
            // OnCompressorChanged returns early for each of them instead of sending once per
            // slider.
            blockUpdates = true;

            var cfg = (PotProcessorCfgDoc)Document;
            var pObj = (PresetObjDspDynamics)cfg.LivePreset.GetPresetObject(_pObjIdDrc);

            if (ratioChangeOnly)
            {
                sliderRatio.Value = compressorGraph.GraphRatio;
            }
            else
            {
                sliderThreshold.Value = compressorGraph.GraphThreshold;
                sliderPostGain.Value = compressorGraph.GraphPostGain;
            }

            // The flag is cleared first so the explicit call below is not blocked. It then sends
            // one update that holds all five slider values.
            blockUpdates = false;

            // call the standard value change handler to ensure the changes are passed to the DSP
            OnCompressorChanged(null, null);
        }

        /// <summary>
        /// Each slider change, and each graph edit routed through here, writes all five values plus
        /// the bypass state into the dynamics object. The whole object is then transmitted, not
        /// just the one field that changed.
        /// </summary>
        void OnCompressorChanged(object sender, ValueChangedEventArgs e)
        {
            if (DisableEventsFlag)
                return;
            if (blockUpdates)
                return;

            // Raised so that compressorGraph.UpdateGraph or any notification cannot re-enter this
            // handler while the model is being written.
            blockUpdates = true;

            var cfg = (PotProcessorCfgDoc)Document;
            var pObj = (PresetObjDspDynamics)cfg.LivePreset.GetPresetObject(_pObjIdDrc);

            pObj.DynamicsEnabled = !btnBypass.ButtonLedState;
            pObj.Attack = sliderAttack.Value;
            pObj.Release = sliderRelease.Value;
            pObj.Threshold = sliderThreshold.Value;
            pObj.Ratio = sliderRatio.Value;
            pObj.PostGain = sliderPostGain.Value;
            compressorGraph.UpdateGraph(pObj);

            cfg.IsModified = true;
            DoNotifyPresetObjectChange(ConfigObserver.NotifySource.User, pObj);
            TransmitPresetObject(pObj, true);
            blockUpdates = false;
        }


        override protected void OnConfigObserverGlobalObjectChanged(ConfigObserver.NotifySource src, BaseGlobalObject gObj, object notificationSrcObject)
        {
            base.OnConfigObserverGlobalObjectChanged(src, gObj, notificationSrcObject);

            // Notifications raised by this control are skipped, because its controls already show
            // that state.
            if (notificationSrcObject == this)
                return;

            // When the numbers match, the object is applied with forceUpdate false, so focused
            // slider editors are left alone.
            if(gObj.GlobalObjectNumber == _gObjIdName)
                ApplyUpdate(false, (gObj as GlobalObjNameString));
        }

        override protected void OnConfigObserverPresetObjectChanged(ConfigObserver.NotifySource src, BasePresetObject pObj, object notificationSrcObject)
        {
            base.OnConfigObserverPresetObjectChanged(src, pObj, notificationSrcObject);

            if (notificationSrcObject == this)
                return;

            // The two checks are independent, so if both ids were equal the object would be
            // offered to both overloads.
            if(pObj.PresetObjectNumber == _pObjIdDrc)
                ApplyUpdate(false, (pObj as PresetObjDspDynamics));

            if(pObj.PresetObjectNumber == _pObjIdGate)
                ApplyUpdate(false, (pObj as PresetObjDspSimpleNoiseGate));
        }

        /// <summary>
        /// Disposes the designer's component container, then lets the base class dispose the child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The slider ranges, units and values set here are replaced in
        /// OnInitialUpdate. The gate button Tag strings are what OnGateChanged turns into
        /// thresholds. Label and button texts are id strings such as "IdThreshold", each passed to
        /// the localisation extender.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CompressorGateNoMetersControl));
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
            this.compressorGraph = new CompressorGraph();
            this.btnGateOut = new AlriVex.Controls.ButtonControl();
            this.btnGate54 = new AlriVex.Controls.ButtonControl();
            this.btnGate60 = new AlriVex.Controls.ButtonControl();
            this.btnGate66 = new AlriVex.Controls.ButtonControl();
            this.btnGate72 = new AlriVex.Controls.ButtonControl();
            this.btnGateBypass = new AlriVex.Controls.ButtonControl();
            this.label4 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // _ignorePacketControl
            // 
            this._ignorePacketControl.Location = new System.Drawing.Point(346, 27);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.label2, "");
            this.label2.Location = new System.Drawing.Point(308, 60);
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
            this.sliderThreshold.Location = new System.Drawing.Point(296, 70);
            this.sliderThreshold.MaxValue = 100D;
            this.sliderThreshold.MinValue = 0D;
            this.sliderThreshold.Name = "sliderThreshold";
            this.sliderThreshold.Size = new System.Drawing.Size(260, 34);
            this.sliderThreshold.SliderRounding = 1;
            this.sliderThreshold.SnapIncrement = 3D;
            this.sliderThreshold.TabIndex = 76;
            this.sliderThreshold.Units = "%";
            this.sliderThreshold.UseSnapIncrement = false;
            this.sliderThreshold.Value = 0D;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.label5, "");
            this.label5.Location = new System.Drawing.Point(308, 111);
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
            this.sliderRatio.Location = new System.Drawing.Point(296, 121);
            this.sliderRatio.MaxValue = 100D;
            this.sliderRatio.MinValue = 0D;
            this.sliderRatio.Name = "sliderRatio";
            this.sliderRatio.Size = new System.Drawing.Size(260, 34);
            this.sliderRatio.SliderRounding = 1;
            this.sliderRatio.SnapIncrement = 3D;
            this.sliderRatio.TabIndex = 82;
            this.sliderRatio.Units = "%";
            this.sliderRatio.UseSnapIncrement = false;
            this.sliderRatio.Value = 0D;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.label6, "");
            this.label6.Location = new System.Drawing.Point(308, 162);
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
            this.sliderAttack.Location = new System.Drawing.Point(296, 172);
            this.sliderAttack.MaxValue = 100D;
            this.sliderAttack.MinValue = 0D;
            this.sliderAttack.Name = "sliderAttack";
            this.sliderAttack.Size = new System.Drawing.Size(260, 34);
            this.sliderAttack.SliderRounding = 1;
            this.sliderAttack.SnapIncrement = 3D;
            this.sliderAttack.TabIndex = 84;
            this.sliderAttack.Units = "%";
            this.sliderAttack.UseSnapIncrement = false;
            this.sliderAttack.Value = 0D;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.label7, "");
            this.label7.Location = new System.Drawing.Point(308, 213);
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
            this.sliderRelease.Location = new System.Drawing.Point(296, 223);
            this.sliderRelease.MaxValue = 100D;
            this.sliderRelease.MinValue = 0D;
            this.sliderRelease.Name = "sliderRelease";
            this.sliderRelease.Size = new System.Drawing.Size(260, 34);
            this.sliderRelease.SliderRounding = 1;
            this.sliderRelease.SnapIncrement = 3D;
            this.sliderRelease.TabIndex = 86;
            this.sliderRelease.Units = "%";
            this.sliderRelease.UseSnapIncrement = false;
            this.sliderRelease.Value = 0D;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.label8, "");
            this.label8.Location = new System.Drawing.Point(308, 264);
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
            this.sliderPostGain.Location = new System.Drawing.Point(296, 274);
            this.sliderPostGain.MaxValue = 100D;
            this.sliderPostGain.MinValue = 0D;
            this.sliderPostGain.Name = "sliderPostGain";
            this.sliderPostGain.Size = new System.Drawing.Size(260, 34);
            this.sliderPostGain.SliderRounding = 1;
            this.sliderPostGain.SnapIncrement = 3D;
            this.sliderPostGain.TabIndex = 88;
            this.sliderPostGain.Units = "%";
            this.sliderPostGain.UseSnapIncrement = false;
            this.sliderPostGain.Value = 0D;
            // 
            // btnBypass
            // 
            this.btnBypass.BackColor = System.Drawing.Color.Transparent;
            this.btnBypass.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.Red;
            this.btnBypass.ButtonLedState = false;
            this.btnBypass.ButtonText = "IdBypass";
            this.btnBypass.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBypass.IsHoverEnabled = true;
            this.btnBypass.Location = new System.Drawing.Point(63, 35);
            this.btnBypass.Margin = new System.Windows.Forms.Padding(4);
            this.btnBypass.Name = "btnBypass";
            this.btnBypass.ShowLockImageWhenDisabled = false;
            this.btnBypass.Size = new System.Drawing.Size(218, 40);
            this.btnBypass.TabIndex = 90;
            this.btnBypass.UseSmallHoverHighlight = true;
            // 
            // compressorGraph
            // 
            this.compressorGraph.BackColor = System.Drawing.Color.Transparent;
            this.compressorGraph.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("compressorGraph.BackgroundImage")));
            this.compressorGraph.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.compressorGraph.Location = new System.Drawing.Point(40, 70);
            this.compressorGraph.Name = "compressorGraph";
            this.compressorGraph.PostGainMax = 18D;
            this.compressorGraph.PostGainMin = -18D;
            this.compressorGraph.RatioMax = 32D;
            this.compressorGraph.RatioMin = 1D;
            this.compressorGraph.Size = new System.Drawing.Size(253, 254);
            this.compressorGraph.TabIndex = 97;
            this.compressorGraph.ThresholdMax = 0D;
            this.compressorGraph.ThresholdMin = -48D;
            // 
            // btnGateOut
            // 
            this.btnGateOut.BackColor = System.Drawing.Color.Transparent;
            this.btnGateOut.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.Yellow;
            this.btnGateOut.ButtonLedState = false;
            this.btnGateOut.ButtonText = "Out";
            this.btnGateOut.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGateOut.IsHoverEnabled = true;
            this.btnGateOut.Location = new System.Drawing.Point(179, 375);
            this.btnGateOut.Margin = new System.Windows.Forms.Padding(4);
            this.btnGateOut.Name = "btnGateOut";
            this.btnGateOut.ShowLockImageWhenDisabled = false;
            this.btnGateOut.Size = new System.Drawing.Size(90, 40);
            this.btnGateOut.TabIndex = 121;
            this.btnGateOut.Tag = "0";
            this.btnGateOut.UseSmallHoverHighlight = true;
            // 
            // btnGate54
            // 
            this.btnGate54.BackColor = System.Drawing.Color.Transparent;
            this.btnGate54.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.Yellow;
            this.btnGate54.ButtonLedState = false;
            this.btnGate54.ButtonText = "-54dB";
            this.btnGate54.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGate54.IsHoverEnabled = true;
            this.btnGate54.Location = new System.Drawing.Point(559, 375);
            this.btnGate54.Margin = new System.Windows.Forms.Padding(4);
            this.btnGate54.Name = "btnGate54";
            this.btnGate54.ShowLockImageWhenDisabled = false;
            this.btnGate54.Size = new System.Drawing.Size(90, 40);
            this.btnGate54.TabIndex = 120;
            this.btnGate54.Tag = "4";
            this.btnGate54.UseSmallHoverHighlight = true;
            // 
            // btnGate60
            // 
            this.btnGate60.BackColor = System.Drawing.Color.Transparent;
            this.btnGate60.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.Yellow;
            this.btnGate60.ButtonLedState = false;
            this.btnGate60.ButtonText = "-60dB";
            this.btnGate60.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGate60.IsHoverEnabled = true;
            this.btnGate60.Location = new System.Drawing.Point(464, 375);
            this.btnGate60.Margin = new System.Windows.Forms.Padding(4);
            this.btnGate60.Name = "btnGate60";
            this.btnGate60.ShowLockImageWhenDisabled = false;
            this.btnGate60.Size = new System.Drawing.Size(90, 40);
            this.btnGate60.TabIndex = 119;
            this.btnGate60.Tag = "3";
            this.btnGate60.UseSmallHoverHighlight = true;
            // 
            // btnGate66
            // 
            this.btnGate66.BackColor = System.Drawing.Color.Transparent;
            this.btnGate66.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.Yellow;
            this.btnGate66.ButtonLedState = false;
            this.btnGate66.ButtonText = "-66dB";
            this.btnGate66.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGate66.IsHoverEnabled = true;
            this.btnGate66.Location = new System.Drawing.Point(369, 375);
            this.btnGate66.Margin = new System.Windows.Forms.Padding(4);
            this.btnGate66.Name = "btnGate66";
            this.btnGate66.ShowLockImageWhenDisabled = false;
            this.btnGate66.Size = new System.Drawing.Size(90, 40);
            this.btnGate66.TabIndex = 118;
            this.btnGate66.Tag = "2";
            this.btnGate66.UseSmallHoverHighlight = true;
            // 
            // btnGate72
            // 
            this.btnGate72.BackColor = System.Drawing.Color.Transparent;
            this.btnGate72.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.Yellow;
            this.btnGate72.ButtonLedState = false;
            this.btnGate72.ButtonText = "-72dB";
            this.btnGate72.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGate72.IsHoverEnabled = true;
            this.btnGate72.Location = new System.Drawing.Point(274, 375);
            this.btnGate72.Margin = new System.Windows.Forms.Padding(4);
            this.btnGate72.Name = "btnGate72";
            this.btnGate72.ShowLockImageWhenDisabled = false;
            this.btnGate72.Size = new System.Drawing.Size(90, 40);
            this.btnGate72.TabIndex = 117;
            this.btnGate72.Tag = "1";
            this.btnGate72.UseSmallHoverHighlight = true;
            // 
            // btnGateBypass
            // 
            this.btnGateBypass.BackColor = System.Drawing.Color.Transparent;
            this.btnGateBypass.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.Red;
            this.btnGateBypass.ButtonLedState = false;
            this.btnGateBypass.ButtonText = "IdBypass";
            this.btnGateBypass.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGateBypass.IsHoverEnabled = true;
            this.btnGateBypass.Location = new System.Drawing.Point(41, 375);
            this.btnGateBypass.Margin = new System.Windows.Forms.Padding(4);
            this.btnGateBypass.Name = "btnGateBypass";
            this.btnGateBypass.ShowLockImageWhenDisabled = false;
            this.btnGateBypass.Size = new System.Drawing.Size(130, 40);
            this.btnGateBypass.TabIndex = 116;
            this.btnGateBypass.UseSmallHoverHighlight = true;
            // 
            // label4
            // 
            this.label4.AutoEllipsis = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.label4, "");
            this.label4.Location = new System.Drawing.Point(49, 351);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(548, 20);
            this.label4.TabIndex = 115;
            this.label4.Text = "IdSimpleNoiseGate";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CompressorGateNoMetersControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::PotProcessor.Properties.Resources.Processor_Input_Compressor_BG;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.btnGateOut);
            this.Controls.Add(this.btnGate54);
            this.Controls.Add(this.btnGate60);
            this.Controls.Add(this.btnGate66);
            this.Controls.Add(this.btnGate72);
            this.Controls.Add(this.btnGateBypass);
            this.Controls.Add(this.label4);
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
            this.Name = "CompressorGateNoMetersControl";
            this.Size = new System.Drawing.Size(690, 460);
            this.Controls.SetChildIndex(this.compressorGraph, 0);
            this.Controls.SetChildIndex(this.sliderThreshold, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.sliderRatio, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.sliderAttack, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.sliderRelease, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.sliderPostGain, 0);
            this.Controls.SetChildIndex(this.label8, 0);
            this.Controls.SetChildIndex(this.btnBypass, 0);
            this.Controls.SetChildIndex(this._ignorePacketControl, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.btnGateBypass, 0);
            this.Controls.SetChildIndex(this.btnGate72, 0);
            this.Controls.SetChildIndex(this.btnGate66, 0);
            this.Controls.SetChildIndex(this.btnGate60, 0);
            this.Controls.SetChildIndex(this.btnGate54, 0);
            this.Controls.SetChildIndex(this.btnGateOut, 0);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
