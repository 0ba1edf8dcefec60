/*
 * Edits six volume-and-mute channels of the live preset: four inputs, an override and a pink-noise
 * channel, each shown as a fader, a dB text box and a mute button. OnUpdate reads name strings
 * from global objects and volume objects from the live preset into the widgets. Each user edit
 * runs that channel's handler, which syncs the fader and text box, writes mute and LUT index back
 * to the preset object, marks the document modified, notifies observers and transmits the object.
 * Observer callbacks from other sources feed changes back through the same setters.
 * DisableEventsFlag and _actionFlag keep changes made by the code itself from re-running the
 * handlers.
 */
using System;
using System.Windows.Forms;
using SolteTo.Device.Config;
using SolteTo.Device.GlobalObj;
using SolteTo.Device.PresetObj;
using SolteTo.Gui.Observer;
using AlriVex.Controls;
using System.ComponentModel;
using SolteTo.Device.DevLoader;

namespace SolteTo.Gui.Controls
{
    /// <summary>
    /// Control used to set the settings for the Mix Control/Input Summing
    /// </summary>
    public class InputMixControl : BaseCommsControl
    {
        #region Private Variables

        /// <summary>
        /// Set for the whole body of a channel handler. The handler also sets the partner widget
        /// (fader or text box), and that can raise the same handler again; this flag makes the
        /// nested call return at once, so the object is written and transmitted only once.
        /// </summary>
        private bool _actionFlag;
        private IContainer components;
        private Label labelIn1;
        private ButtonControl btnIn1MUTE;
        private FaderControl faderControl1;
        private VolumeTextEdit tb1;
        private VolumeTextEdit tb2;
        private VolumeTextEdit tb3;
        private VolumeTextEdit tb4;
        private VolumeTextEdit tbOv;
        private ButtonControl btnIn2MUTE;
        private ButtonControl btnIn3MUTE;
        private ButtonControl btnIn4MUTE;
        private ButtonControl btnOvMUTE;
        private Label labelIn2;
        private Label labelIn3;
        private Label labelIn4;
        private Label labelOv;
        private FaderControl faderControl2;
        private FaderControl faderControl3;
        private FaderControl faderControl4;
        private FaderControl faderControlOv;
        private FaderControl faderControlPink;
        private VolumeTextEdit tbPink;
        private ButtonControl btnPinkMUTE;
        private Label label1;
        /// <summary>
        /// Global object number whose name string is appended to the parent form title. It is
        /// compared with GlobalObjectNumber in SetDescriptionText and in the global-object observer
        /// callback.
        /// </summary>
        private ushort objIdControlName = 6;
        /// <summary>
        /// Preset object numbers of the six channels. SetVolumeControl and the preset observer
        /// callback test them in order In1, In2, In3, In4, Ov, Pink, so if two share a value only
        /// the first matching channel is updated.
        /// </summary>
        private ushort objIdMixIn1 = 20;
        private ushort objIdMixIn2 = 21;
        private ushort objIdMixIn3 = 22;
        private ushort objIdMixIn4 = 23;
        private ushort objIdMixOv = 25;
        private ushort objIdMixPink = 24;
        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Only builds the widgets. No event handlers are attached until OnInitialUpdate runs.
        /// </summary>
        public InputMixControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chains to this() so the widgets exist before the object numbers are replaced.
        /// </summary>
        public InputMixControl(ushort gObjIdName, ushort pObjIdMixIn1, ushort pObjIdMixIn2, ushort pObjIdMixIn3, ushort pObjIdMixIn4, ushort pObjIdMixOv, ushort pObjIdMixPink)
            : this()
        {
            objIdControlName = gObjIdName;
            objIdMixIn1 = pObjIdMixIn1;
            objIdMixIn2 = pObjIdMixIn2;
            objIdMixIn3 = pObjIdMixIn3;
            objIdMixIn4 = pObjIdMixIn4;
            objIdMixOv = pObjIdMixOv;
            objIdMixPink = pObjIdMixPink;
        }

        /// <summary>
        /// Only swaps the object numbers. The widgets keep showing the previous objects' values
        /// until OnUpdate runs or a notification arrives for one of the new numbers.
        /// </summary>
        public void ChangeControlObjects(ushort gObjIdName, ushort pObjIdMixIn1, ushort pObjIdMixIn2, ushort pObjIdMixIn3, ushort pObjIdMixIn4, ushort pObjIdMixOv, ushort pObjIdMixPink)
        {
            objIdControlName = gObjIdName;
            objIdMixIn1 = pObjIdMixIn1;
            objIdMixIn2 = pObjIdMixIn2;
            objIdMixIn3 = pObjIdMixIn3;
            objIdMixIn4 = pObjIdMixIn4;
            objIdMixOv = pObjIdMixOv;
            objIdMixPink = pObjIdMixPink;
        }

        /// <summary>
        /// Only switches the six dB text boxes to multiline. No other state is touched.
        /// </summary>
        public void ReverseDrawingOrderForPreview()
        {
            tb1.Multiline = true;
            tb2.Multiline = true;
            tb3.Multiline = true;
            tb4.Multiline = true;
            tbOv.Multiline = true;
            tbPink.Multiline = true;
        }
        #endregion

        #region Overrides

        /// <summary>
        /// Each channel's mute button, text box and fader share one handler, so that handler
        /// branches on sender. Every call here adds another subscription, so a second call would
        /// run each handler twice per event. For a mute click, the second run would toggle the LED
        /// back.
        /// </summary>
        public override void OnInitialUpdate()
        {
            base.OnInitialUpdate();

            btnIn1MUTE.Click += new EventHandler(InputMix1AmountChangedHandler);
            btnIn2MUTE.Click += new EventHandler(InputMix2AmountChangedHandler);
            btnIn3MUTE.Click += new EventHandler(InputMix3AmountChangedHandler);
            btnIn4MUTE.Click += new EventHandler(InputMix4AmountChangedHandler);
            btnOvMUTE.Click += new EventHandler(InputMixOvAmountChangedHandler);
            btnPinkMUTE.Click += new EventHandler(InputMixPinkAmountChangedHandler);
            tb1.VolumeChanged += new EventHandler(InputMix1AmountChangedHandler);
            tb2.VolumeChanged += new EventHandler(InputMix2AmountChangedHandler);
            tb3.VolumeChanged += new EventHandler(InputMix3AmountChangedHandler);
            tb4.VolumeChanged += new EventHandler(InputMix4AmountChangedHandler);
            tbPink.VolumeChanged += new EventHandler(InputMixPinkAmountChangedHandler);
            tbOv.VolumeChanged += new EventHandler(InputMixOvAmountChangedHandler);
            faderControl1.ValueChanged += new EventHandler(InputMix1AmountChangedHandler);
            faderControl2.ValueChanged += new EventHandler(InputMix2AmountChangedHandler);
            faderControl3.ValueChanged += new EventHandler(InputMix3AmountChangedHandler);
            faderControl4.ValueChanged += new EventHandler(InputMix4AmountChangedHandler);
            faderControlPink.ValueChanged += new EventHandler(InputMixPinkAmountChangedHandler);
            faderControlOv.ValueChanged += new EventHandler(InputMixOvAmountChangedHandler);
        }

        public override void OnUpdate()
        {
            base.OnUpdate();

            // The hard cast requires the attached document to be a SolteToCfgDoc. Any other type
            // throws InvalidCastException.
            SolteToCfgDoc cfgDoc = (SolteToCfgDoc)Document;

            // The control-name object falls through to the default branch of SetDescriptionText,
            // which updates the form title.
            SetDescriptionText(true, (GlobalObjNameString)cfgDoc.GlobalObjects.GetGlobalObject(objIdControlName));   // Amplifier Name

            // Global objects numbered 2 to 5 land on the case branches that set labelIn1 to
            // labelIn4.
            SetDescriptionText(true, cfgDoc.GlobalObjects.GObjNameInput1);
            SetDescriptionText(true, cfgDoc.GlobalObjects.GObjNameInput2);
            SetDescriptionText(true, cfgDoc.GlobalObjects.GObjNameInput3);
            SetDescriptionText(true, cfgDoc.GlobalObjects.GObjNameInput4);

                // reset is true here, so every fader and text box is overwritten even if one of
                // the text boxes has focus.
                SetVolumeControl(true, (PresetObjDspVolumeLut)cfgDoc.LivePreset.GetPresetObject(objIdMixIn1));
                SetVolumeControl(true, (PresetObjDspVolumeLut)cfgDoc.LivePreset.GetPresetObject(objIdMixIn2));
                SetVolumeControl(true, (PresetObjDspVolumeLut)cfgDoc.LivePreset.GetPresetObject(objIdMixIn3));
                SetVolumeControl(true, (PresetObjDspVolumeLut)cfgDoc.LivePreset.GetPresetObject(objIdMixIn4));
                SetVolumeControl(true, (PresetObjDspVolumeLut)cfgDoc.LivePreset.GetPresetObject(objIdMixOv));
                SetVolumeControl(true, (PresetObjDspVolumeLut)cfgDoc.LivePreset.GetPresetObject(objIdMixPink));
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Routes by GlobalObjectNumber: 2→labelIn1, 3→labelIn2, 4→labelIn3, 5→labelIn4. If
        /// objIdControlName were set to 2–5, the case branch would win and the title would never
        /// change.
        /// </summary>
        private void SetDescriptionText(bool reset, GlobalObjNameString gObj)
        {
            switch (gObj.GlobalObjectNumber)
            {
                case 2:
                    labelIn1.Text = gObj.NameString;
                    break;
                case 3:
                    labelIn2.Text = gObj.NameString;
                    break;
                case 4:
                    labelIn3.Text = gObj.NameString;
                    break;
                case 5:
                    labelIn4.Text = gObj.NameString;
                    break;
                default:
                    // Example: with the default number 6, OriginalTitle "Mixer" and name "Amp A",
                    // the title becomes "Mixer : Amp A".
                    if (gObj.GlobalObjectNumber == objIdControlName)
                    {
                        DisableEventsFlag = true;
                        // Any exception from the title update, such as a null ParentForm while the
                        // control is not hosted in a form, is swallowed. A missing form therefore
                        // never stops the refresh.
                        try
                        {
                            ParentForm.Text = string.Format("{0} : {1}", OriginalTitle, gObj.NameString);
                        }
                        catch 
                        {
                        }
                        DisableEventsFlag = false;
                    }
                    break;
            }
        }

        /// <summary>
        /// Picks the channel by matching PresetObjectNumber against the six object numbers. A
        /// number that matches none changes nothing. DisableEventsFlag is held for the whole method
        /// so the widget changes below do not reach the handlers and retransmit.
        /// </summary>
        private void SetVolumeControl(bool reset, PresetObjDspVolumeLut pObj)
        {
            DisableEventsFlag = true;
            bool dontUseUpdateFader;

            if (pObj.PresetObjectNumber == objIdMixIn1)
            {
                // Example: reset false with tb1 focused gives false, so the fader and text keep
                // what the user is typing. With reset true, or tb1 not focused, both are
                // overwritten. The mute LED is updated either way.
                dontUseUpdateFader = reset || !tb1.Focused;

                if (dontUseUpdateFader)
                {
                    // The LUT index is turned into a dB value, then into a fader percentage. The
                    // text box gets the same dB value, so both widgets show one level.
                    faderControl1.Value = FaderLut.ConvertValueToFaderPercentage(PresetObjDspVolumeLut.ConvertLutIndexToDouble(pObj.VolumeIndex));
                    tb1.Volume = PresetObjDspVolumeLut.ConvertLutIndexToDouble(pObj.VolumeIndex);
                }

                btnIn1MUTE.ButtonLedState = pObj.Muted;
            }
            else if (pObj.PresetObjectNumber == objIdMixIn2)
            {
                // Same focus rule as channel 1, applied to tb2.
                dontUseUpdateFader = reset || !tb2.Focused;

                if (dontUseUpdateFader)
                {
                    faderControl2.Value = FaderLut.ConvertValueToFaderPercentage(PresetObjDspVolumeLut.ConvertLutIndexToDouble(pObj.VolumeIndex));
                    tb2.Volume = PresetObjDspVolumeLut.ConvertLutIndexToDouble(pObj.VolumeIndex);
                }

                btnIn2MUTE.ButtonLedState = pObj.Muted;
            }
            else if (pObj.PresetObjectNumber == objIdMixIn3)
            {
                dontUseUpdateFader = reset || !tb3.Focused;

                if (dontUseUpdateFader)
                {
                    faderControl3.Value = FaderLut.ConvertValueToFaderPercentage(PresetObjDspVolumeLut.ConvertLutIndexToDouble(pObj.VolumeIndex));
                    tb3.Volume = PresetObjDspVolumeLut.ConvertLutIndexToDouble(pObj.VolumeIndex);
                }

                btnIn3MUTE.ButtonLedState = pObj.Muted;
            }
            else if (pObj.PresetObjectNumber == objIdMixIn4)
            {
                dontUseUpdateFader = reset || !tb4.Focused;

                if (dontUseUpdateFader)
                {
                    faderControl4.Value = FaderLut.ConvertValueToFaderPercentage(PresetObjDspVolumeLut.ConvertLutIndexToDouble(pObj.VolumeIndex));
                    tb4.Volume = PresetObjDspVolumeLut.ConvertLutIndexToDouble(pObj.VolumeIndex);
                }

                btnIn4MUTE.ButtonLedState = pObj.Muted;
            }
            else if (pObj.PresetObjectNumber == objIdMixOv)
            {
                // Same focus rule, applied to the override text box.
                dontUseUpdateFader = reset || !tbOv.Focused;

                if (dontUseUpdateFader)
                {
                    faderControlOv.Value = FaderLut.ConvertValueToFaderPercentage(PresetObjDspVolumeLut.ConvertLutIndexToDouble(pObj.VolumeIndex));
                    tbOv.Volume = PresetObjDspVolumeLut.ConvertLutIndexToDouble(pObj.VolumeIndex);
                }

                btnOvMUTE.ButtonLedState = pObj.Muted;
            }
            else if (pObj.PresetObjectNumber == objIdMixPink)
            {
                // Same focus rule, applied to the pink-noise text box.
                dontUseUpdateFader = reset || !tbPink.Focused;

                if (dontUseUpdateFader)
                {
                    faderControlPink.Value = FaderLut.ConvertValueToFaderPercentage(PresetObjDspVolumeLut.ConvertLutIndexToDouble(pObj.VolumeIndex));
                    tbPink.Volume = PresetObjDspVolumeLut.ConvertLutIndexToDouble(pObj.VolumeIndex);
                }

                btnPinkMUTE.ButtonLedState = pObj.Muted;
            }
            
            
            DisableEventsFlag = false;
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Shared by btnIn1MUTE, tb1 and faderControl1. First it brings the other widgets in line
        /// with the one that fired. Then it copies the mute LED and tb1's volume into the preset
        /// object found by objIdMixIn1. It returns at once while DisableEventsFlag is set, that is
        /// while SetVolumeControl is loading values.
        /// </summary>
        private void InputMix1AmountChangedHandler(object sender, EventArgs e)
        {
            if (DisableEventsFlag) return;
            if (_actionFlag) return;
            _actionFlag = true;

            if (sender == btnIn1MUTE)
            {
                // The click itself flips the LED. The flipped LED state is what gets written to
                // Muted below.
                btnIn1MUTE.ButtonLedState = !btnIn1MUTE.ButtonLedState;
            }
            else if (sender == tb1)
            {
                // Keeps the fader at the level typed into the text box.
                faderControl1.Value = FaderLut.ConvertValueToFaderPercentage(tb1.Volume);
            }
            else if (sender == faderControl1)
            {
                // The fader percentage is converted back to a dB value for the text box. That text
                // box value is what gets stored below.
                tb1.Volume = FaderLut.GetFaderValueFromPercentage(faderControl1.Value, true);
            }

            SolteToCfgDoc cfgDoc = (SolteToCfgDoc)Document;
            PresetObjDspVolumeLut pObj = (PresetObjDspVolumeLut)cfgDoc.LivePreset.GetPresetObject(objIdMixIn1);
            pObj.Muted = btnIn1MUTE.ButtonLedState;
            // The stored volume always comes from tb1.Volume, whichever widget fired. A fader move
            // therefore reaches the preset only after its percentage → dB → LUT index round trip.
            pObj.VolumeIndex = PresetObjDspVolumeLut.ConvertDoubleToLutIndex(tb1.Volume);

            // Marks the document as having unsaved changes before observers and the device are
            // told.
            cfgDoc.IsModified = true;
            // Tags the change as user-made for observers. This control's own observer callbacks
            // skip notifications whose source object is this control.
            DoNotifyPresetObjectChange(ConfigObserver.NotifySource.User, pObj);
            // Sends the updated preset object onward. This runs after the local document has
            // already been changed.
            TransmitPresetObject(pObj, true);

            // Cleared only once notify and transmit have finished, so widget events they cause are
            // ignored.
            _actionFlag = false;
        }

        /// <summary>
        /// Same flow as the input 1 handler, for btnIn2MUTE, tb2, faderControl2 and the object
        /// objIdMixIn2.
        /// </summary>
        private void InputMix2AmountChangedHandler(object sender, EventArgs e)
        {
            if (DisableEventsFlag) return;
            if (_actionFlag) return;
            _actionFlag = true;

            if (sender == btnIn2MUTE)
            {
                btnIn2MUTE.ButtonLedState = !btnIn2MUTE.ButtonLedState;
            }
            else if (sender == tb2)
            {
                faderControl2.Value = FaderLut.ConvertValueToFaderPercentage(tb2.Volume);
            }
            else if (sender == faderControl2)
            {
                tb2.Volume = FaderLut.GetFaderValueFromPercentage(faderControl2.Value, true);
            }

            SolteToCfgDoc cfgDoc = (SolteToCfgDoc)Document;
            PresetObjDspVolumeLut pObj = (PresetObjDspVolumeLut)cfgDoc.LivePreset.GetPresetObject(objIdMixIn2);
            pObj.Muted = btnIn2MUTE.ButtonLedState;
            pObj.VolumeIndex = PresetObjDspVolumeLut.ConvertDoubleToLutIndex(tb2.Volume);

            cfgDoc.IsModified = true;
            DoNotifyPresetObjectChange(ConfigObserver.NotifySource.User, pObj);
            TransmitPresetObject(pObj, true);

            _actionFlag = false;
        }

        /// <summary>
        /// Same flow as the input 1 handler, for the input 3 widgets and objIdMixIn3.
        /// </summary>
        private void InputMix3AmountChangedHandler(object sender, EventArgs e)
        {
            if (DisableEventsFlag) return;
            if (_actionFlag) return;
            _actionFlag = true;

            if (sender == btnIn3MUTE)
            {
                btnIn3MUTE.ButtonLedState = !btnIn3MUTE.ButtonLedState;
            }
            else if (sender == tb3)
            {
                faderControl3.Value = FaderLut.ConvertValueToFaderPercentage(tb3.Volume);
            }
            else if (sender == faderControl3)
            {
                tb3.Volume = FaderLut.GetFaderValueFromPercentage(faderControl3.Value, true);
            }

            SolteToCfgDoc cfgDoc = (SolteToCfgDoc)Document;
            PresetObjDspVolumeLut pObj = (PresetObjDspVolumeLut)cfgDoc.LivePreset.GetPresetObject(objIdMixIn3);
            pObj.Muted = btnIn3MUTE.ButtonLedState;
            pObj.VolumeIndex = PresetObjDspVolumeLut.ConvertDoubleToLutIndex(tb3.Volume);

            cfgDoc.IsModified = true;
            DoNotifyPresetObjectChange(ConfigObserver.NotifySource.User, pObj);
            TransmitPresetObject(pObj, true);

            _actionFlag = false;
        }

        /// <summary>
        /// Same flow as the input 1 handler, for the input 4 widgets and objIdMixIn4.
        /// </summary>
        private void InputMix4AmountChangedHandler(object sender, EventArgs e)
        {
            if (DisableEventsFlag) return;
            if (_actionFlag) return;
            _actionFlag = true;

            if (sender == btnIn4MUTE)
            {
                btnIn4MUTE.ButtonLedState = !btnIn4MUTE.ButtonLedState;
            }
            else if (sender == tb4)
            {
                faderControl4.Value = FaderLut.ConvertValueToFaderPercentage(tb4.Volume);
            }
            else if (sender == faderControl4)
            {
                tb4.Volume = FaderLut.GetFaderValueFromPercentage(faderControl4.Value, true);
            }

            SolteToCfgDoc cfgDoc = (SolteToCfgDoc)Document;
            PresetObjDspVolumeLut pObj = (PresetObjDspVolumeLut)cfgDoc.LivePreset.GetPresetObject(objIdMixIn4);
            pObj.Muted = btnIn4MUTE.ButtonLedState;
            pObj.VolumeIndex = PresetObjDspVolumeLut.ConvertDoubleToLutIndex(tb4.Volume);

            cfgDoc.IsModified = true;
            DoNotifyPresetObjectChange(ConfigObserver.NotifySource.User, pObj);
            TransmitPresetObject(pObj, true);

            _actionFlag = false;
        }

        /// <summary>
        /// Same flow as the input 1 handler, for the override widgets and objIdMixOv.
        /// </summary>
        private void InputMixOvAmountChangedHandler(object sender, EventArgs e)
        {
            if (DisableEventsFlag) return;
            if (_actionFlag) return;
            _actionFlag = true;

            if (sender == btnOvMUTE)
            {
                btnOvMUTE.ButtonLedState = !btnOvMUTE.ButtonLedState;
            }
            else if (sender == tbOv)
            {
                faderControlOv.Value = FaderLut.ConvertValueToFaderPercentage(tbOv.Volume);
            }
            else if (sender == faderControlOv)
            {
                tbOv.Volume = FaderLut.GetFaderValueFromPercentage(faderControlOv.Value, true);
            }

            SolteToCfgDoc cfgDoc = (SolteToCfgDoc)Document;
            PresetObjDspVolumeLut pObj = (PresetObjDspVolumeLut)cfgDoc.LivePreset.GetPresetObject(objIdMixOv);
            pObj.Muted = btnOvMUTE.ButtonLedState;
            pObj.VolumeIndex = PresetObjDspVolumeLut.ConvertDoubleToLutIndex(tbOv.Volume);

            cfgDoc.IsModified = true;
            DoNotifyPresetObjectChange(ConfigObserver.NotifySource.User, pObj);
            TransmitPresetObject(pObj, true);

            _actionFlag = false;
        }
        /// <summary>
        /// Same flow as the input 1 handler, for the pink-noise widgets and objIdMixPink.
        /// </summary>
        private void InputMixPinkAmountChangedHandler(object sender, EventArgs e)
        {
            if (DisableEventsFlag) return;
            if (_actionFlag) return;
            _actionFlag = true;

            if (sender == btnPinkMUTE)
            {
                btnPinkMUTE.ButtonLedState = !btnPinkMUTE.ButtonLedState;
            }
            else if (sender == tbPink)
            {
                faderControlPink.Value = FaderLut.ConvertValueToFaderPercentage(tbPink.Volume);
            }
            else if (sender == faderControlPink)
            {
                tbPink.Volume = FaderLut.GetFaderValueFromPercentage(faderControlPink.Value, true);
            }

            SolteToCfgDoc cfgDoc = (SolteToCfgDoc)Document;
            PresetObjDspVolumeLut pObj = (PresetObjDspVolumeLut)cfgDoc.LivePreset.GetPresetObject(objIdMixPink);
            pObj.Muted = btnPinkMUTE.ButtonLedState;
            pObj.VolumeIndex = PresetObjDspVolumeLut.ConvertDoubleToLutIndex(tbPink.Volume);

            cfgDoc.IsModified = true;
            DoNotifyPresetObjectChange(ConfigObserver.NotifySource.User, pObj);
            TransmitPresetObject(pObj, true);

            _actionFlag = false;
        }

        #endregion

        #region ConfigObserver Methods

        /// <summary>
        /// Refreshes a name display when another source changes a global object. The base handler
        /// runs first. Notifications from this control are ignored, and so is any object that is
        /// neither the control name nor numbered 2–5.
        /// </summary>
        protected override void OnConfigObserverGlobalObjectChanged(ConfigObserver.NotifySource src, BaseGlobalObject gObj, object notificationSrcObject)
        {
            base.OnConfigObserverGlobalObjectChanged(src, gObj, notificationSrcObject);

            // Skips changes this control reported itself, because its widgets already show them.
            if (ReferenceEquals(notificationSrcObject, this)) return;

            // The control-name check comes first, so a name object numbered 6 by default updates
            // the title rather than a label.
            if (gObj.GlobalObjectNumber == objIdControlName)
            {
                SetDescriptionText(false, gObj as GlobalObjNameString);                
                return;
            }

            // This range matches the case labels in SetDescriptionText that drive the four input
            // labels.
            if ((gObj.GlobalObjectNumber >= 2) && (gObj.GlobalObjectNumber <= 5))
            {
                SetDescriptionText(false, gObj as GlobalObjNameString);
                return;
            }

     
        }

        /// <summary>
        /// Pushes changes from other sources into the matching channel's widgets. reset is false,
        /// so a channel whose text box has focus keeps the user's typing and only its mute LED is
        /// refreshed.
        /// </summary>
        protected override void OnConfigObserverPresetObjectChanged(ConfigObserver.NotifySource src, BasePresetObject pObj, object notificationSrcObject)
        {
            base.OnConfigObserverPresetObjectChanged(src, pObj, notificationSrcObject);

            // Skips changes this control reported itself, because the widgets already hold them.
            if (ReferenceEquals(notificationSrcObject, this)) return;

            // These checks run in the same order as in SetVolumeControl. Each returns after the
            // first match, so at most one channel is refreshed per notification.
            if (pObj.PresetObjectNumber == objIdMixIn1)
            {
                SetVolumeControl(false, pObj as PresetObjDspVolumeLut);
                return;
            }
            if (pObj.PresetObjectNumber == objIdMixIn2)
            {
                SetVolumeControl(false, pObj as PresetObjDspVolumeLut);
                return;
            }
            if (pObj.PresetObjectNumber == objIdMixIn3)
            {
                SetVolumeControl(false, pObj as PresetObjDspVolumeLut);
                return;
            }
            if (pObj.PresetObjectNumber == objIdMixIn4)
            {
                SetVolumeControl(false, pObj as PresetObjDspVolumeLut);
                return;
            }
            if (pObj.PresetObjectNumber == objIdMixOv)
            {
                SetVolumeControl(false, pObj as PresetObjDspVolumeLut);
                return;
            }

            if (pObj.PresetObjectNumber == objIdMixPink)
            {
                SetVolumeControl(false, pObj as PresetObjDspVolumeLut);
                return;
            }
        }
        #endregion

        #region VS Generated Code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only during explicit disposal and only if one
            // exists. The base class disposal runs in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelIn1 = new System.Windows.Forms.Label();
            this.btnIn1MUTE = new AlriVex.Controls.ButtonControl();
            this.faderControl1 = new AlriVex.Controls.FaderControl();
            this.tb1 = new AlriVex.Controls.VolumeTextEdit();
            this.tb2 = new AlriVex.Controls.VolumeTextEdit();
            this.tb3 = new AlriVex.Controls.VolumeTextEdit();
            this.tb4 = new AlriVex.Controls.VolumeTextEdit();
            this.tbOv = new AlriVex.Controls.VolumeTextEdit();
            this.btnIn2MUTE = new AlriVex.Controls.ButtonControl();
            this.btnIn3MUTE = new AlriVex.Controls.ButtonControl();
            this.btnIn4MUTE = new AlriVex.Controls.ButtonControl();
            this.btnOvMUTE = new AlriVex.Controls.ButtonControl();
            this.labelIn2 = new System.Windows.Forms.Label();
            this.labelIn3 = new System.Windows.Forms.Label();
            this.labelIn4 = new System.Windows.Forms.Label();
            this.labelOv = new System.Windows.Forms.Label();
            this.faderControl2 = new AlriVex.Controls.FaderControl();
            this.faderControl3 = new AlriVex.Controls.FaderControl();
            this.faderControl4 = new AlriVex.Controls.FaderControl();
            this.faderControlOv = new AlriVex.Controls.FaderControl();
            this.faderControlPink = new AlriVex.Controls.FaderControl();
            this.tbPink = new AlriVex.Controls.VolumeTextEdit();
            this.btnPinkMUTE = new AlriVex.Controls.ButtonControl();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // labelIn1
            // 
            this.labelIn1.AutoEllipsis = true;
            this.labelIn1.BackColor = System.Drawing.Color.Transparent;
            this.labelIn1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelIn1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.labelIn1, "");
            this.labelIn1.Location = new System.Drawing.Point(44, 40);
            this.labelIn1.Name = "labelIn1";
            this.labelIn1.Size = new System.Drawing.Size(88, 16);
            this.labelIn1.TabIndex = 81;
            this.labelIn1.Text = "Input 1";
            this.labelIn1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnIn1MUTE
            // 
            this.btnIn1MUTE.BackColor = System.Drawing.Color.Transparent;
            this.btnIn1MUTE.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.Square;
            this.btnIn1MUTE.ButtonLedState = false;
            this.btnIn1MUTE.ButtonText = "IdMute";
            this.btnIn1MUTE.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnIn1MUTE.IsHoverEnabled = true;
            this.btnIn1MUTE.Location = new System.Drawing.Point(35, 362);
            this.btnIn1MUTE.Margin = new System.Windows.Forms.Padding(4);
            this.btnIn1MUTE.Name = "btnMute1";
            this.btnIn1MUTE.Size = new System.Drawing.Size(107, 39);
            this.btnIn1MUTE.TabIndex = 82;
            this.btnIn1MUTE.UseSmallHoverHighlight = true;
            // 
            // faderControl1
            // 
            this.faderControl1.BackColor = System.Drawing.Color.Transparent;
            this.faderControl1.FaderKnobColour = AlriVex.Controls.FaderControl.FaderColour.Yellow;
            this.faderControl1.FaderScrewsVisible = false;
            this.faderControl1.Location = new System.Drawing.Point(53, 59);
            this.faderControl1.Name = "faderControl1";
            this.faderControl1.Size = new System.Drawing.Size(84, 262);
            this.faderControl1.TabIndex = 83;
            this.faderControl1.Value = 100D;
            // 
            // tb1
            // 
            this.tb1.BackColor = System.Drawing.Color.FromArgb(42, 42, 42);
            this.tb1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tb1.DecimalPointsString = "N1";
            this.tb1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb1.ForeColor = System.Drawing.Color.FromArgb(173,255,0);
            this.tb1.Location = new System.Drawing.Point(44, 336);
            this.tb1.MaxValue = 10;
            this.tb1.MinValue = -100;
            this.tb1.Name = "tb1";
            this.tb1.Size = new System.Drawing.Size(88, 21);
            this.tb1.TabIndex = 84;
            this.tb1.Text = "0.0dB";
            this.tb1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb1.Units = "dB";
            this.tb1.Volume = 0;
            // 
            // tb2
            // 
            this.tb2.BackColor = System.Drawing.Color.FromArgb(42, 42, 42);
            this.tb2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tb2.DecimalPointsString = "N1";
            this.tb2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb2.ForeColor = System.Drawing.Color.FromArgb(173,255,0);
            this.tb2.Location = new System.Drawing.Point(144, 336);
            this.tb2.MaxValue = 10;
            this.tb2.MinValue = -100;
            this.tb2.Name = "tb2";
            this.tb2.Size = new System.Drawing.Size(88, 21);
            this.tb2.TabIndex = 85;
            this.tb2.Text = "0.0dB";
            this.tb2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb2.Units = "dB";
            this.tb2.Volume = 0;
            // 
            // tb3
            // 
            this.tb3.BackColor = System.Drawing.Color.FromArgb(42, 42, 42);
            this.tb3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tb3.DecimalPointsString = "N1";
            this.tb3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb3.ForeColor = System.Drawing.Color.FromArgb(173,255,0);
            this.tb3.Location = new System.Drawing.Point(244, 336);
            this.tb3.MaxValue = 10;
            this.tb3.MinValue = -100;
            this.tb3.Name = "tb3";
            this.tb3.Size = new System.Drawing.Size(88, 21);
            this.tb3.TabIndex = 86;
            this.tb3.Text = "0.0dB";
            this.tb3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb3.Units = "dB";
            this.tb3.Volume = 0;
            // 
            // tb4
            // 
            this.tb4.BackColor = System.Drawing.Color.FromArgb(42, 42, 42);
            this.tb4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tb4.DecimalPointsString = "N1";
            this.tb4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb4.ForeColor = System.Drawing.Color.FromArgb(173,255,0);
            this.tb4.Location = new System.Drawing.Point(344, 336);
            this.tb4.MaxValue = 10;
            this.tb4.MinValue = -100;
            this.tb4.Name = "tb4";
            this.tb4.Size = new System.Drawing.Size(88, 21);
            this.tb4.TabIndex = 87;
            this.tb4.Text = "0.0dB";
            this.tb4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb4.Units = "dB";
            this.tb4.Volume = 0;
            // 
            // tbOv
            // 
            this.tbOv.BackColor = System.Drawing.Color.FromArgb(42, 42, 42);
            this.tbOv.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbOv.DecimalPointsString = "N1";
            this.tbOv.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbOv.ForeColor = System.Drawing.Color.FromArgb(173,255,0);
            this.tbOv.Location = new System.Drawing.Point(444, 336);
            this.tbOv.MaxValue = 10;
            this.tbOv.MinValue = -100;
            this.tbOv.Name = "tbOv";
            this.tbOv.Size = new System.Drawing.Size(88, 21);
            this.tbOv.TabIndex = 88;
            this.tbOv.Text = "0.0dB";
            this.tbOv.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbOv.Units = "dB";
            this.tbOv.Volume = 0;
            // 
            // btnIn2MUTE
            // 
            this.btnIn2MUTE.BackColor = System.Drawing.Color.Transparent;
            this.btnIn2MUTE.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.Square;
            this.btnIn2MUTE.ButtonLedState = false;
            this.btnIn2MUTE.ButtonText = "IdMute";
            this.btnIn2MUTE.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnIn2MUTE.IsHoverEnabled = true;
            this.btnIn2MUTE.Location = new System.Drawing.Point(135, 362);
            this.btnIn2MUTE.Margin = new System.Windows.Forms.Padding(4);
            this.btnIn2MUTE.Name = "btnMute2";
            this.btnIn2MUTE.Size = new System.Drawing.Size(107, 39);
            this.btnIn2MUTE.TabIndex = 89;
            this.btnIn2MUTE.UseSmallHoverHighlight = true;
            // 
            // btnIn3MUTE
            // 
            this.btnIn3MUTE.BackColor = System.Drawing.Color.Transparent;
            this.btnIn3MUTE.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.Square;
            this.btnIn3MUTE.ButtonLedState = false;
            this.btnIn3MUTE.ButtonText = "IdMute";
            this.btnIn3MUTE.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnIn3MUTE.IsHoverEnabled = true;
            this.btnIn3MUTE.Location = new System.Drawing.Point(235, 362);
            this.btnIn3MUTE.Margin = new System.Windows.Forms.Padding(4);
            this.btnIn3MUTE.Name = "btnMute3";
            this.btnIn3MUTE.Size = new System.Drawing.Size(107, 39);
            this.btnIn3MUTE.TabIndex = 90;
            this.btnIn3MUTE.UseSmallHoverHighlight = true;
            // 
            // btnIn4MUTE
            // 
            this.btnIn4MUTE.BackColor = System.Drawing.Color.Transparent;
            this.btnIn4MUTE.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.Square;
            this.btnIn4MUTE.ButtonLedState = false;
            this.btnIn4MUTE.ButtonText = "IdMute";
            this.btnIn4MUTE.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnIn4MUTE.IsHoverEnabled = true;
            this.btnIn4MUTE.Location = new System.Drawing.Point(335, 362);
            this.btnIn4MUTE.Margin = new System.Windows.Forms.Padding(4);
            this.btnIn4MUTE.Name = "btnMute4";
            this.btnIn4MUTE.Size = new System.Drawing.Size(107, 39);
            this.btnIn4MUTE.TabIndex = 91;
            this.btnIn4MUTE.UseSmallHoverHighlight = true;
            // 
            // btnOvMUTE
            // 
            this.btnOvMUTE.BackColor = System.Drawing.Color.Transparent;
            this.btnOvMUTE.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.Square;
            this.btnOvMUTE.ButtonLedState = false;
            this.btnOvMUTE.ButtonText = "IdMute";
            this.btnOvMUTE.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOvMUTE.IsHoverEnabled = true;
            this.btnOvMUTE.Location = new System.Drawing.Point(435, 362);
            this.btnOvMUTE.Margin = new System.Windows.Forms.Padding(4);
            this.btnOvMUTE.Name = "btnMuteOv";
            this.btnOvMUTE.Size = new System.Drawing.Size(107, 39);
            this.btnOvMUTE.TabIndex = 92;
            this.btnOvMUTE.UseSmallHoverHighlight = true;
            // 
            // labelIn2
            // 
            this.labelIn2.AutoEllipsis = true;
            this.labelIn2.BackColor = System.Drawing.Color.Transparent;
            this.labelIn2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelIn2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.labelIn2, "");
            this.labelIn2.Location = new System.Drawing.Point(144, 40);
            this.labelIn2.Name = "labelIn2";
            this.labelIn2.Size = new System.Drawing.Size(88, 16);
            this.labelIn2.TabIndex = 93;
            this.labelIn2.Text = "Input 2";
            this.labelIn2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelIn3
            // 
            this.labelIn3.AutoEllipsis = true;
            this.labelIn3.BackColor = System.Drawing.Color.Transparent;
            this.labelIn3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelIn3.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.labelIn3, "");
            this.labelIn3.Location = new System.Drawing.Point(244, 40);
            this.labelIn3.Name = "labelIn3";
            this.labelIn3.Size = new System.Drawing.Size(88, 16);
            this.labelIn3.TabIndex = 94;
            this.labelIn3.Text = "Input 3";
            this.labelIn3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelIn4
            // 
            this.labelIn4.AutoEllipsis = true;
            this.labelIn4.BackColor = System.Drawing.Color.Transparent;
            this.labelIn4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelIn4.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.labelIn4, "");
            this.labelIn4.Location = new System.Drawing.Point(344, 40);
            this.labelIn4.Name = "labelIn4";
            this.labelIn4.Size = new System.Drawing.Size(88, 16);
            this.labelIn4.TabIndex = 95;
            this.labelIn4.Text = "Input 4";
            this.labelIn4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelOv
            // 
            this.labelOv.BackColor = System.Drawing.Color.Transparent;
            this.labelOv.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelOv.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.labelOv, "");
            this.labelOv.Location = new System.Drawing.Point(444, 40);
            this.labelOv.Name = "labelOv";
            this.labelOv.Size = new System.Drawing.Size(88, 16);
            this.labelOv.TabIndex = 96;
            this.labelOv.Text = "IdOverride";
            this.labelOv.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // faderControl2
            // 
            this.faderControl2.BackColor = System.Drawing.Color.Transparent;
            this.faderControl2.FaderKnobColour = AlriVex.Controls.FaderControl.FaderColour.Yellow;
            this.faderControl2.FaderScrewsVisible = false;
            this.faderControl2.Location = new System.Drawing.Point(153, 59);
            this.faderControl2.Name = "faderControl2";
            this.faderControl2.Size = new System.Drawing.Size(84, 262);
            this.faderControl2.TabIndex = 97;
            this.faderControl2.Value = 100D;
            // 
            // faderControl3
            // 
            this.faderControl3.BackColor = System.Drawing.Color.Transparent;
            this.faderControl3.FaderKnobColour = AlriVex.Controls.FaderControl.FaderColour.Yellow;
            this.faderControl3.FaderScrewsVisible = false;
            this.faderControl3.Location = new System.Drawing.Point(253, 59);
            this.faderControl3.Name = "faderControl3";
            this.faderControl3.Size = new System.Drawing.Size(84, 262);
            this.faderControl3.TabIndex = 98;
            this.faderControl3.Value = 100D;
            // 
            // faderControl4
            // 
            this.faderControl4.BackColor = System.Drawing.Color.Transparent;
            this.faderControl4.FaderKnobColour = AlriVex.Controls.FaderControl.FaderColour.Yellow;
            this.faderControl4.FaderScrewsVisible = false;
            this.faderControl4.Location = new System.Drawing.Point(353, 59);
            this.faderControl4.Name = "faderControl4";
            this.faderControl4.Size = new System.Drawing.Size(84, 262);
            this.faderControl4.TabIndex = 99;
            this.faderControl4.Value = 100D;
            // 
            // faderControlOv
            // 
            this.faderControlOv.BackColor = System.Drawing.Color.Transparent;
            this.faderControlOv.FaderKnobColour = AlriVex.Controls.FaderControl.FaderColour.Yellow;
            this.faderControlOv.FaderScrewsVisible = false;
            this.faderControlOv.Location = new System.Drawing.Point(453, 59);
            this.faderControlOv.Name = "faderControlOv";
            this.faderControlOv.Size = new System.Drawing.Size(84, 262);
            this.faderControlOv.TabIndex = 100;
            this.faderControlOv.Value = 100D;
            // 
            // faderControlPink
            // 
            this.faderControlPink.BackColor = System.Drawing.Color.Transparent;
            this.faderControlPink.FaderKnobColour = AlriVex.Controls.FaderControl.FaderColour.Yellow;
            this.faderControlPink.FaderScrewsVisible = false;
            this.faderControlPink.Location = new System.Drawing.Point(553, 59);
            this.faderControlPink.Name = "faderControlPink";
            this.faderControlPink.Size = new System.Drawing.Size(84, 262);
            this.faderControlPink.TabIndex = 101;
            this.faderControlPink.Value = 100D;
            // 
            // tbPink
            // 
            this.tbPink.BackColor = System.Drawing.Color.FromArgb(42, 42, 42);
            this.tbPink.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbPink.DecimalPointsString = "N1";
            this.tbPink.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbPink.ForeColor = System.Drawing.Color.FromArgb(173, 255, 0);
            this.tbPink.Location = new System.Drawing.Point(544, 336);
            this.tbPink.MaxValue = 10;
            this.tbPink.MinValue = -100;
            this.tbPink.Name = "tbPink";
            this.tbPink.Size = new System.Drawing.Size(88, 21);
            this.tbPink.TabIndex = 102;
            this.tbPink.Text = "0.0dB";
            this.tbPink.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbPink.Units = "dB";
            this.tbPink.Volume = 0;
            // 
            // btnPinkMUTE
            // 
            this.btnPinkMUTE.BackColor = System.Drawing.Color.Transparent;
            this.btnPinkMUTE.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.Square;
            this.btnPinkMUTE.ButtonLedState = false;
            this.btnPinkMUTE.ButtonText = "IdMute";
            this.btnPinkMUTE.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPinkMUTE.IsHoverEnabled = true;
            this.btnPinkMUTE.Location = new System.Drawing.Point(535, 362);
            this.btnPinkMUTE.Margin = new System.Windows.Forms.Padding(4);
            this.btnPinkMUTE.Name = "btnMutePink";
            this.btnPinkMUTE.Size = new System.Drawing.Size(107, 39);
            this.btnPinkMUTE.TabIndex = 103;
            this.btnPinkMUTE.UseSmallHoverHighlight = true;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.label1, "");
            this.label1.Location = new System.Drawing.Point(544, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 16);
            this.label1.TabIndex = 104;
            this.label1.Text = "IdPinkNoise";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // InputMixControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = Properties.Resources.Main_Quad_amp_window_BG;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnPinkMUTE);
            this.Controls.Add(this.tbPink);
            this.Controls.Add(this.faderControlPink);
            this.Controls.Add(this.faderControlOv);
            this.Controls.Add(this.faderControl4);
            this.Controls.Add(this.faderControl3);
            this.Controls.Add(this.faderControl2);
            this.Controls.Add(this.labelOv);
            this.Controls.Add(this.labelIn4);
            this.Controls.Add(this.labelIn3);
            this.Controls.Add(this.labelIn2);
            this.Controls.Add(this.btnOvMUTE);
            this.Controls.Add(this.btnIn4MUTE);
            this.Controls.Add(this.btnIn3MUTE);
            this.Controls.Add(this.btnIn2MUTE);
            this.Controls.Add(this.tbOv);
            this.Controls.Add(this.tb4);
            this.Controls.Add(this.tb3);
            this.Controls.Add(this.tb2);
            this.Controls.Add(this.tb1);
            this.Controls.Add(this.faderControl1);
            this.Controls.Add(this.btnIn1MUTE);
            this.Controls.Add(this.labelIn1);
            this.Name = "InputMixControl";
            this.Size = new System.Drawing.Size(675, 436);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
