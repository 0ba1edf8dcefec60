using System;
using System.Windows.Forms;

using PotProcessor.Device.Net;
using PotProcessor.Device.Config;
using PotProcessor.Device.GlobalObj;
using PotProcessor.Device.PresetObj;
using PotProcessor.Gui.Sync;
using static SolteTo.Device.Net.NetPacketSmon;
using AlriVex.Controls;
using SolteTo.Device.GlobalObj;
using SolteTo.Gui.Observer;
using SolteTo.Device.PresetObj;

namespace PotProcessor.Gui.Controls
{
    public partial class MicLineInputNoMetersControl : BaseCommsControl
    {
        /// <summary>
        /// Defaults used by the parameterless constructor; the four-argument constructor and
        /// ChangeControlObjects replace them.
        /// </summary>
        private ushort _gObjIdName = 9;
        private ushort _pObjIdPreamp = 1;
        private ushort _pObjIdHpf = 3;

        /// <summary>
        /// Readback index
        /// </summary>
        private SolteTo.Device.Net.NetPacketSmon.SigMonReadbackIndex _rbIndex;
        private SolteTo.AppTasks.DeviceStatus _knownStatus;

        #region Constructors

        /// <summary>
        /// constructor
        /// </summary>
        public MicLineInputNoMetersControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// constructor
        /// </summary>
        public MicLineInputNoMetersControl(ushort gObjIdName, ushort pObjIdPreamp, ushort pObjIdHpf, SigMonReadbackIndex rbIndex)
            : this()
        {
            _gObjIdName = gObjIdName;
            _pObjIdPreamp = pObjIdPreamp;
            _pObjIdHpf = pObjIdHpf;
            _rbIndex = rbIndex;
        }
        #endregion Constructors

        /// <summary>
        /// Only swaps the object numbers and does not refresh the display; the next OnUpdate reads
        /// the objects at the new numbers, and the handlers added in OnInitialUpdate stay attached.
        /// </summary>
        public void ChangeControlObjects(ushort gObjIdName, ushort pObjIdPreamp, ushort pObjIdHpf, SigMonReadbackIndex rbIndex)
        {
            _gObjIdName = gObjIdName;
            _pObjIdPreamp = pObjIdPreamp;
            _pObjIdHpf = pObjIdHpf;
            _rbIndex = rbIndex;
        }

        /// <summary>
        /// Prepares the control for being drawn to a bitmap, which is useful
        /// for displaying the control in drag-and-drop previews.
        /// </summary>
        public void ReverseDrawingOrderForPreview()
        {
            sliderGain.MakeDrawToBitmapCompliant();
        }

        /// <summary>
        /// Executes after the control has been initialized with
        /// both appTask and document specified, which only occurs 
        /// after both TasksManager.UpdateDisplay() <B>and</B>
        /// SynchronizationObject.Register(appTask) has been called
        /// with a non-null appTask and document object.
        /// </summary>
        public override void OnInitialUpdate()
        {
            base.OnInitialUpdate();
            // Range 0 to 51 with a snap of 3 gives 18 positions (0, 3, ..., 51), so the slider
            // always holds whole numbers when it is cast to int for the gain.
            sliderGain.MaxValue = 51.0;
            sliderGain.MinValue = 0.0;
            sliderGain.Value = 0.0;
            sliderGain.SnapIncrement = 3.0;
            sliderGain.UseSnapIncrement = true;

            btnPad.ButtonLedState = false;
            btnPhantom.ButtonLedState = false;
            btnHpf.ButtonLedState = false;

            // Two buttons for same object
            btnHpf.Click += new EventHandler(OnHpfChanged);
            // Pad and phantom both live in the one preamp object, so they share a handler that
            // rewrites the whole object.
            btnPad.Click += new EventHandler(OnPreampChanged);
            btnPhantom.Click += new EventHandler(OnPreampChanged);
            // OnInitialUpdate must run only once per instance; a second call adds each handler
            // again, and a button would then toggle twice per click and end where it started.
            sliderGain.ValueChanged += OnSliderGainValueChanged;
        }

        /// <summary>
        /// OnUpdate - Called just before control appears to be made visible
        /// because tab has been selected by user
        /// </summary>
        public override void OnUpdate()
        {
            base.OnUpdate();

            PotProcessorCfgDoc doc = (PotProcessorCfgDoc)this.Document;

            // Direct casts: the object stored at each number must be of the cast type, or this
            // throws.
            ApplyUpdate(true, (GlobalObjNameString)doc.GlobalObjects.GetGlobalObject(_gObjIdName));
            ApplyUpdate(true, (PresetObjDspPreamp)doc.LivePreset.GetPresetObject(_pObjIdPreamp));
            ApplyUpdate(true, (PresetObjDspFilter)doc.LivePreset.GetPresetObject(_pObjIdHpf));
        }

        /// <summary>
        /// ApplyUpdate.
        /// </summary>
        /// <param name="forceUpdate">
        /// if true, force update
        /// </param>
        /// <param name="gObj">
        /// the source global object
        /// </param>
        private void ApplyUpdate(bool forceUpdate, GlobalObjNameString gObj)
        {
            // qualify the global object
            if (gObj.GlobalObjectNumber != _gObjIdName)
            {
                return;
            }

            // Setting control values here can raise their change events; the flag makes the
            // handlers return instead of writing the value back and sending it again.
            DisableEventsFlag = true;

            // ParentForm is null while the control is not on a form; any failure to set the title
            // is ignored.
            try
            {
                ParentForm.Text = String.Format("{0} : {1}", this.OriginalTitle, gObj.NameString);
            }
            catch { }
            DisableEventsFlag = false;
        }


        /// <summary>
        /// ApplyUpdate.
        /// </summary>
        /// <param name="forceUpdate">
        /// if true, force update
        /// </param>
        /// <param name="pObj">
        /// the source preset object
        /// </param>
        private void ApplyUpdate(bool forceUpdate, PresetObjDspPreamp pObj)
        {
            // qualify the preset object
            if (pObj.PresetObjectNumber != _pObjIdPreamp)
            {
                return;
            }

            DisableEventsFlag = true;

            // Update LEDs
            btnPad.ButtonLedState = pObj.Pad;
            btnPhantom.ButtonLedState = pObj.Phantom;

            // A notification does not overwrite the gain while the user is editing it; OnUpdate
            // forces the overwrite.
            if (forceUpdate || !sliderGain.EditorHasFocus)
            {
                sliderGain.Value = (double)pObj.Gain;
            }

            DisableEventsFlag = false;
        }

        /// <summary>
        /// ApplyUpdate.
        /// </summary>
        /// <param name="forceUpdate">
        /// if true, force update
        /// </param>
        /// <param name="pObj">
        /// the source preset object
        /// </param>
        private void ApplyUpdate(bool forceUpdate, PresetObjDspFilter pObj)
        {
            // qualify the preset object
            if (pObj.PresetObjectNumber != _pObjIdHpf)
            {
                return;
            }

            DisableEventsFlag = true;

            // Update LED
            btnHpf.ButtonLedState = (pObj.Bypass ? false : true);

            DisableEventsFlag = false;
        }

        private void OnSliderGainValueChanged(object sender, ValueChangedEventArgs e)
        {
            // The slider is passed as the sender, so neither toggle branch in OnPreampChanged
            // runs.
            OnPreampChanged(sliderGain, EventArgs.Empty);
        }

        /// <summary>
        /// OnPreampChanged - the preamp values have changed. Update the
        /// live configuration with the new values from the
        /// appropriate controls
        /// </summary>
        private void OnPreampChanged(object sender, EventArgs e)
        {
            if (DisableEventsFlag)
            {
                return;
            }

            // Toggle buton
            if (sender == btnPad)
            {
                // The LED state is the stored value, so the click flips it here before it is
                // copied into the preset object.
                btnPad.ButtonLedState = !btnPad.ButtonLedState;
            }
            else if (sender == btnPhantom)
            {
                btnPhantom.ButtonLedState = !btnPhantom.ButtonLedState;
            }


            PotProcessorCfgDoc doc = (PotProcessorCfgDoc)this.Document;
            // All three fields are rewritten from the controls, whichever control raised the
            // event.
            PresetObjDspPreamp pObj = (PresetObjDspPreamp)doc.LivePreset.GetPresetObject(_pObjIdPreamp);
            pObj.Pad = btnPad.ButtonLedState;
            pObj.Phantom = btnPhantom.ButtonLedState;
            // The cast truncates toward zero; with the snap in place, 27.0 gives 27.
            pObj.Gain = (int)sliderGain.Value;
            doc.IsModified = true;

            // notify observers
            // the document in this control is the live configuration doc
            DoNotifyPresetObjectChange(ConfigObserver.NotifySource.User, pObj);

            // Transmit 
            TransmitPresetObject(pObj, true);
        }



        /// <summary>
        /// OnHpfChanged - HPF button has changed. Update the
        /// live configuration with the new values from the
        /// appropriate controls
        /// </summary>
        private void OnHpfChanged(object sender, EventArgs e)
        {
            if (DisableEventsFlag)
            {
                return;
            }

            // Toggle button
            btnHpf.ButtonLedState = !btnHpf.ButtonLedState;

            PotProcessorCfgDoc doc = (PotProcessorCfgDoc)this.Document;
            PresetObjDspFilter pObj = (PresetObjDspFilter)doc.LivePreset.GetPresetObject(_pObjIdHpf);
            // Bypass is the inverse of the LED.
            pObj.Bypass = !btnHpf.ButtonLedState;
            // Each toggle, including switching off, sets the type and frequency to fixed values
            // and overwrites whatever the object held.
            pObj.FilterType = PresetObjDspFilter.GeneralFilterType.ButterworthHigh2;
            pObj.Frequency = 100.0;
            doc.IsModified = true;



            // notify observers
            // the document in this control is the live configuration doc
            DoNotifyPresetObjectChange(ConfigObserver.NotifySource.User, pObj);

            // Transmit 
            TransmitPresetObject(pObj, true);
        }

        #region Callbacks
        /// <SUMMARY>
        /// <para>Notification from the configuration document that a non-standard object
        /// has been changed.
        /// </para>
        /// </SUMMARY>
        protected override void OnConfigObserverGlobalObjectChanged(ConfigObserver.NotifySource src,
                                                                        BaseGlobalObject gObj,
                                                                        System.Object notificationSrcObject)
        {
            // let base class have first crack at it:
            base.OnConfigObserverGlobalObjectChanged(src, gObj, notificationSrcObject);

            // Ignore notification from self
            if (notificationSrcObject == this)
            {
                // Changes this control made itself are already shown.
                return;
            }

            // note that the 'ApplyUpdate' overloads need to re-check this, since they might
            //  be called from elsewhere; however we check it here to avoid laborious type-checking
            //  if it's not neccesary.
            if (gObj.GlobalObjectNumber == _gObjIdName)
            {
                // The object with this number must be a GlobalObjNameString; otherwise 'as' yields
                // null and ApplyUpdate fails when it reads the number.
                ApplyUpdate(false, gObj as GlobalObjNameString);
            }
        }


        /// <SUMMARY>
        /// <para>Notification from the configuration document that a non-standard object
        /// has been changed.
        /// </para>
        /// </SUMMARY>
        protected override void OnConfigObserverPresetObjectChanged(ConfigObserver.NotifySource src,
                                                                        BasePresetObject pObj,
                                                                        System.Object notificationSrcObject)
        {
            // let base class have first crack at it:
            base.OnConfigObserverPresetObjectChanged(src, pObj, notificationSrcObject);

            // Ignore notification from self
            if (notificationSrcObject == this)
            {
                return;
            }

            // note that the 'ApplyUpdate' overloads need to re-check this, since they might
            //  be called from elsewhere; however we check it here to avoid laborious type-checking
            //  if it's not neccesary.
            if (pObj.PresetObjectNumber == _pObjIdPreamp)
            {
                // Both numbers are checked separately, so one notification can update both groups.
                ApplyUpdate(false, pObj as PresetObjDspPreamp);
            }

            if (pObj.PresetObjectNumber == _pObjIdHpf)
            {
                ApplyUpdate(false, pObj as PresetObjDspFilter);
            }
        }

        #endregion Callbacks
    }
}
