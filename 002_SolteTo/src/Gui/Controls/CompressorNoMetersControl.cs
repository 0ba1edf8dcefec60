/*
 * Binds a compressor editor to one dynamics preset object in the live preset, and puts the text of
 * one global name object into the parent form's title. Values from the document reach the sliders
 * and graph through ApplyUpdate, either from OnUpdate or from config-observer notifications. User
 * edits go the other way: from the sliders, the graph or the bypass button into the preset object,
 * which is then marked modified, announced to other observers and transmitted. DisableEventsFlag
 * and blockUpdates stop value assignments made by this code from firing another write-back. The
 * edit handlers are only attached in OnInitialUpdate, so edits have no effect before it runs.
 */
using System;
using System.Windows.Forms;

using SolteTo.Device;
using SolteTo.Device.GlobalObj;
using SolteTo.Device.PresetObj;
using SolteTo.Device.Config;
using static SolteTo.Device.Net.NetPacketSmon;

using SolteTo.AppTasks;

using SolteTo.Gui;
using SolteTo.Gui.Localisation;
using SolteTo.Gui.Observer;

using AlriVex.Controls;

namespace SolteTo.Gui.Controls
{
    public partial class CompressorNoMetersControl : BaseCommsControl
    {
        private DeviceStatus _knownStatus;
        /// <summary>
        /// Set while a handler is writing sliders or the preset, so that ValueChanged events raised
        /// by its own assignments return early instead of nesting.
        /// </summary>
        private bool blockUpdates;
        /// <summary>
        /// Global object number whose name string is shown in the form title; 0 makes OnUpdate skip
        /// the title.
        /// </summary>
        private ushort _gObjIdName = 6;
        /// <summary>
        /// Number of the dynamics preset object this control reads and writes.
        /// </summary>
        private ushort _pObjIdDrc = 19;
        private SigMonReadbackIndex _rbIndex = SigMonReadbackIndex.DSP_MON_PREDYN_CH1;

        public CompressorNoMetersControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lets the same control serve different channels by choosing which object numbers it is
        /// bound to.
        /// </summary>
        public CompressorNoMetersControl(ushort gObjIdName, ushort pObjIdDrc, SigMonReadbackIndex rbIndex)
            : this()
        {
            _gObjIdName = gObjIdName;
            _pObjIdDrc = pObjIdDrc;
            _rbIndex = rbIndex;
        }

        /// <summary>
        /// Only retargets the control; the sliders keep their current values until the next
        /// OnUpdate or a matching notification arrives.
        /// </summary>
        public void ChangeControlObjects(ushort gObjIdName, ushort pObjIdDrc)
        {
            _gObjIdName = gObjIdName;
            _pObjIdDrc = pObjIdDrc;
        }

        public void ReverseDrawingOrderForPreview()
        {
            label2.SendToBack();
            label5.SendToBack();
            label6.SendToBack();
            label7.SendToBack();
            label8.SendToBack();

            sliderThreshold.MakeDrawToBitmapCompliant();
            sliderRatio.MakeDrawToBitmapCompliant();
            sliderAttack.MakeDrawToBitmapCompliant();
            sliderRelease.MakeDrawToBitmapCompliant();
            sliderPostGain.MakeDrawToBitmapCompliant();
        }

        #region BaseCommsControl Implementation

        /// <summary>
        /// Replaces the designer's placeholder ranges (0..100, "%") with real ones, for example
        /// threshold -48..0 dB and ratio 1..100:1. The graph ranges are set to match the slider
        /// ranges so that values dragged on the graph fit the sliders.
        /// </summary>
        public override void OnInitialUpdate()
        {
            base.OnInitialUpdate();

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

            sliderThreshold.MaxValue = 0f;
            sliderThreshold.MinValue = -48;
            compressorGraph.ThresholdMax = 0f;
            compressorGraph.ThresholdMin = -48;
            sliderThreshold.Value = -20;
            sliderThreshold.Units = Strings.IddB;
            sliderThreshold.SliderRounding = 1;

            sliderRatio.MaxValue = 100f;
            sliderRatio.MinValue = 1f;
            compressorGraph.RatioMax = 100f;
            compressorGraph.RatioMin = 1f;
            sliderRatio.Value = 2;
            sliderRatio.Units = ":1";
            sliderRatio.SliderRounding = 1;

            sliderPostGain.MaxValue = 20f;
            sliderPostGain.MinValue = -20f;
            compressorGraph.PostGainMax = 20f;
            compressorGraph.PostGainMin = -20f;
            sliderPostGain.Value = 0;
            sliderPostGain.Units = Strings.IddB;
            sliderPostGain.SliderRounding = 1;

            // LED on means bypassed, because ApplyUpdate shows !DynamicsEnabled, so the control
            // starts out bypassed until OnUpdate loads the real state.
            btnBypass.ButtonLedState = true;
            btnBypass.Click += new EventHandler(OnBypassChanged);

            sliderAttack.ValueChanged += OnCompressorChanged;
            sliderRelease.ValueChanged += OnCompressorChanged;
            sliderThreshold.ValueChanged += OnCompressorChanged;
            sliderRatio.ValueChanged += OnCompressorChanged;
            sliderPostGain.ValueChanged += OnCompressorChanged;
            compressorGraph.GraphModified += OnCompressorGraphModified;
        }

        /// <summary>
        /// Passes forceUpdate true, so every slider is overwritten even if its editor has focus.
        /// </summary>
        public override void OnUpdate()
        {
            base.OnUpdate();

            IDspConfigDocument doc = Document as IDspConfigDocument;
            if (_gObjIdName != 0)
            {
                this.ApplyUpdate(true, doc.GlobalObjects.GetGlobalObject(_gObjIdName) as GlobalObjNameString);
            }
            this.ApplyUpdate(true, doc.LivePreset.GetPresetObject(_pObjIdDrc) as PresetObjDspDynamics);
        }

        #endregion

        #region Private Functions

        /// <summary>
        /// Sets the title to "OriginalTitle : name". The empty catch stops any exception from the
        /// title update, for example when there is no parent form, from leaving this method.
        /// </summary>
        private void ApplyUpdate(bool forceUpdate, GlobalObjNameString gObj)
        {
            // Ignores an object whose number is not the bound name object.
            if (gObj.GlobalObjectNumber != _gObjIdName)
                return;

            DisableEventsFlag = true;

            try
            {
                ParentForm.Text = String.Format("{0} : {1}", OriginalTitle, gObj.NameString);
            }
            catch { }

            DisableEventsFlag = false;
        }

        /// <summary>
        /// With forceUpdate false, a slider whose editor has focus keeps the user's unfinished
        /// input. DisableEventsFlag stops the assignments from running OnCompressorChanged and
        /// sending the values back to the device.
        /// </summary>
        private void ApplyUpdate(bool forceUpdate, PresetObjDspDynamics pObj)
        {
            if (pObj.PresetObjectNumber != _pObjIdDrc)
                return;

            DisableEventsFlag = true;

            btnBypass.ButtonLedState = !pObj.DynamicsEnabled;

            if (forceUpdate || !sliderAttack.EditorHasFocus)
                sliderAttack.Value = pObj.Attack;

            if (forceUpdate || !sliderRelease.EditorHasFocus)
                sliderRelease.Value = pObj.Release;

            if (forceUpdate || !sliderThreshold.EditorHasFocus)
                sliderThreshold.Value = pObj.Threshold;

            if (forceUpdate || !sliderRatio.EditorHasFocus)
                sliderRatio.Value = pObj.Ratio;

            if (forceUpdate || !sliderPostGain.EditorHasFocus)
                sliderPostGain.Value = pObj.PostGain;

            compressorGraph.UpdateGraph(pObj);

            DisableEventsFlag = false;
        }

        /// <summary>
        /// Toggles the LED first and then derives DynamicsEnabled from it, so LED on gives
        /// DynamicsEnabled false. The change then follows the same path as a slider edit: graph
        /// redraw, modified flag, notify, transmit.
        /// </summary>
        private void OnBypassChanged(Object sender, EventArgs e)
        {
            if (DisableEventsFlag)
                return;
            if (blockUpdates)
                return;

            blockUpdates = true;

            btnBypass.ButtonLedState = !btnBypass.ButtonLedState;

            IDspConfigDocument doc = Document as IDspConfigDocument;
            PresetObjDspDynamics pObj = doc.LivePreset.GetPresetObject(_pObjIdDrc) as PresetObjDspDynamics;

            pObj.DynamicsEnabled = !btnBypass.ButtonLedState;

            compressorGraph.UpdateGraph(pObj);

            doc.IsModified = true;
            DoNotifyPresetObjectChange(ConfigObserver.NotifySource.User, pObj);

            TransmitPresetObject(pObj, true);

            blockUpdates = false;
        }

        /// <summary>
        /// Copies the graph's values into the sliders while blockUpdates is set, so each
        /// assignment's ValueChanged returns early. It then calls OnCompressorChanged once, so a
        /// single transmission carries every value. ratioChangeOnly means only the ratio moved;
        /// otherwise threshold and post gain are copied.
        /// </summary>
        private void OnCompressorGraphModified(bool ratioChangeOnly)
        {
            blockUpdates = true;
            IDspConfigDocument doc = Document as IDspConfigDocument;
            PresetObjDspDynamics pObj = doc.LivePreset.GetPresetObject(_pObjIdDrc) as PresetObjDspDynamics;

            if (ratioChangeOnly)
            {
                sliderRatio.Value = compressorGraph.GraphRatio;
            }
            else
            {
                sliderThreshold.Value = compressorGraph.GraphThreshold;
                sliderPostGain.Value = compressorGraph.GraphPostGain;
            }
            blockUpdates = false;
            OnCompressorChanged(null, null); // send the packet
        }

        /// <summary>
        /// Writes all five slider values and the bypass state into the preset object, not just the
        /// slider that changed, then redraws, marks the document modified, notifies and transmits.
        /// </summary>
        void OnCompressorChanged(Object sender, ValueChangedEventArgs e)
        {
            if (DisableEventsFlag)
                return;
            if (blockUpdates)
                return;

            blockUpdates = true;

            IDspConfigDocument doc = Document as IDspConfigDocument;
            PresetObjDspDynamics pObj = doc.LivePreset.GetPresetObject(_pObjIdDrc) as PresetObjDspDynamics;

            pObj.DynamicsEnabled = !btnBypass.ButtonLedState;

            pObj.Attack = sliderAttack.Value;
            pObj.Release = sliderRelease.Value;
            pObj.Threshold = sliderThreshold.Value;
            pObj.Ratio = sliderRatio.Value;
            pObj.PostGain = sliderPostGain.Value;

            compressorGraph.UpdateGraph(pObj);

            doc.IsModified = true;
            DoNotifyPresetObjectChange(ConfigObserver.NotifySource.User, pObj);

            TransmitPresetObject(pObj, true);

            blockUpdates = false;
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Notifications whose source object is this control are skipped, so the control does not
        /// reapply its own edits. Others are applied with forceUpdate false.
        /// </summary>
        protected override void OnConfigObserverGlobalObjectChanged(ConfigObserver.NotifySource src, BaseGlobalObject gObj, Object notificationSrcObject)
        {
            base.OnConfigObserverGlobalObjectChanged(src, gObj, notificationSrcObject);

            if (notificationSrcObject == this)
                return;

            if (gObj.GlobalObjectNumber == _gObjIdName)
                ApplyUpdate(false, gObj as GlobalObjNameString);
        }

        /// <summary>
        /// Same filtering as for global objects: the control's own notifications are skipped, and
        /// others are applied only when the number matches and without overwriting a focused
        /// editor.
        /// </summary>
        protected override void OnConfigObserverPresetObjectChanged(ConfigObserver.NotifySource src, BasePresetObject pObj, Object notificationSrcObject)
        {
            base.OnConfigObserverPresetObjectChanged(src, pObj, notificationSrcObject);

            if (notificationSrcObject == this)
                return;

            if (pObj.PresetObjectNumber == _pObjIdDrc)
                ApplyUpdate(false, pObj as PresetObjDspDynamics);
        }

        #endregion
    }
}
