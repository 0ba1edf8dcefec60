namespace SolteTo.Gui.Controls
{
    using AlriVex.Controls;
    using SolteTo.AppTasks;
    using SolteTo.Device.Config;
    using SolteTo.Device.Net;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Program Main Page
    /// </summary>
    public class MainControl : BaseCommsControl
    {
        /// <summary>
        /// Set while a mute, volume or fader handler is running, so that control writes made inside
        /// a handler that re-raise Click, VolumeChanged or ValueChanged return at once instead of
        /// recursing.
        /// </summary>
        private bool disableReentry;
        /// <summary>
        /// Standby state taken from the most recently processed sync packet; while it is true,
        /// OnSigMonPacketReceived clears every meter instead of showing levels.
        /// </summary>
        private bool standbyState;
        /// <summary>
        /// Sync packets waiting for the next monitor timer tick; it is created in OnInitialUpdate
        /// and is read and written only while _packetLocker is held.
        /// </summary>
        private List<NetPacketSync> _packetUpdates;
        /// <summary>
        /// Guards _packetUpdates between OnSyncPacketReceived, which adds packets, and
        /// OnMonitorTimerTickCustom, which drains and clears the list.
        /// </summary>
        private object _packetLocker = new object();
        /// <summary>
        /// Designer component container; Dispose releases it when it is not null.
        /// </summary>
        private IContainer components;
        private ButtonControl btnSoftStandby;
        private LedControl ledStandby;
        private Label labelInStandby;
        private LedControl ledOverride;
        private Label labelInOverride;
        private LedControl ledThermCh4;
        private LedControl ledFaultCh4;
        private Label labelCh3;
        private Label label6;
        private Label label5;
        private ButtonControl btnMuteCh4;
        private Label labelCh4;
        private VolumeTextEdit tbCh4;
        private FaderControl faderCh4;
        private LedControl ledThermCh2;
        private LedControl ledFaultCh2;
        private ButtonControl btnMuteCh2;
        private Label labelCh2;
        private VolumeTextEdit tbCh2;
        private FaderControl faderCh2;
        private Label label4;
        private Label label3;
        private LedControl ledThermCh3;
        private LedControl ledFaultCh3;
        private ButtonControl btnMuteCh3;
        private Label labelCh1;
        private VolumeTextEdit tbCh3;
        private FaderControl faderCh3;
        private Label label8;
        private Label label7;
        private Label label2;
        private Label label1;
        private ButtonControl btnMuteCh1;
        private VolumeTextEdit tbCh1;
        private FaderControl faderCh1;
        private LedControl ledThermCh1;
        private LedControl ledFaultCh1;
        private SqMeterControl meterCh4;
        private SqMeterControl meterCh3;
        private SqMeterControl meterCh2;
        private SqMeterControl meterCh1;
        private Label labelOnline;
        private LedControl ledOnline;

        /// <summary>
        /// Initializes a new instance of the <see cref="MainControl"/> class.
        /// </summary>
        public MainControl()
        {
            // Builds all child controls and their layout. Event wiring and the first readback
            // happen later in OnInitialUpdate, not here.
            InitializeComponent();
        }


        /// <summary>
        /// Occurs when [on initial update].
        /// </summary>
        public override void OnInitialUpdate()
        {
            // The base initial update runs first so the base class state is set up before the
            // packet queue, meters and event handlers of this page.
            base.OnInitialUpdate();

            // Necessary to forcibly call for MPAA instancing
            ControlRenderSet controlRenderer = ControlRenderSet.DrcRenderControl;

            // Initialise packet update list
            _packetUpdates = new List<NetPacketSync>();

            // Clears any suppression state held by ChangeSuppressor before the page starts taking
            // user changes; the meters are then reset so no stale levels show.
            ChangeSuppressor.ClearSuppressions();
            ClearMeters();

            // Attach event handlers to events
            btnSoftStandby.Click += OnSoftStandbyButtonClicked;
            // Each channel's mute button, volume box and fader all go to that channel's single
            // handler, which tells them apart by sender and always sends both the mute state and
            // the volume.
            btnMuteCh1.Click += OnMuteCh1ButtonClicked;
            tbCh1.VolumeChanged += OnMuteCh1ButtonClicked;
            btnMuteCh2.Click += OnMuteCh2ButtonClicked;
            tbCh2.VolumeChanged += OnMuteCh2ButtonClicked;
            btnMuteCh3.Click += OnMuteCh3ButtonClicked;
            tbCh3.VolumeChanged += OnMuteCh3ButtonClicked;
            btnMuteCh4.Click += OnMuteCh4ButtonClicked;
            tbCh4.VolumeChanged += OnMuteCh4ButtonClicked;

            // fader value changed
            faderCh1.ValueChanged += OnMuteCh1ButtonClicked;
            // Fader moves go to the same per-channel handler; it copies the fader position into
            // the volume box so both controls agree before the level is sent.
            faderCh2.ValueChanged += OnMuteCh2ButtonClicked;
            faderCh3.ValueChanged += OnMuteCh3ButtonClicked;
            faderCh4.ValueChanged += OnMuteCh4ButtonClicked;

            // Readback update
            UpdateOutputChannelAccessSettings(((SolteToCfgDoc)Document).OutputChannelAccess);
        }

        /// <summary>
        /// Update the control
        /// </summary>
        public override void OnUpdate()
        {
            // Refreshes every control this page shows from the current document. syncFromFirmware
            // is true so volume controls are overwritten even if the user has focus in a volume
            // box.
            base.OnUpdate();
            // The cast assumes the attached document is a SolteToCfgDoc; any other document type
            // throws InvalidCastException here.
            SolteToCfgDoc ampConfig = (SolteToCfgDoc)this.Document;

            // Standby flag first, then the four output name strings that become the channel
            // labels.
            UpdateGlobalObject(true, ampConfig.GlobalObjects.GObjForceStandby);
            UpdateGlobalObject(true, ampConfig.GlobalObjects.GObjNameOutput1);
            UpdateGlobalObject(true, ampConfig.GlobalObjects.GObjNameOutput2);
            UpdateGlobalObject(true, ampConfig.GlobalObjects.GObjNameOutput3);
            UpdateGlobalObject(true, ampConfig.GlobalObjects.GObjNameOutput4);

            // The four per-channel output level objects carry both the volume index and the mute
            // flag for each channel.
            UpdatePresetObject(true, ampConfig.LivePreset.PObjAmpCh1CbOutputLevel);
            UpdatePresetObject(true, ampConfig.LivePreset.PObjAmpCh2CbOutputLevel);
            UpdatePresetObject(true, ampConfig.LivePreset.PObjAmpCh3CbOutputLevel);
            UpdatePresetObject(true, ampConfig.LivePreset.PObjAmpCh4CbOutputLevel);

            // Access rights are applied after the values so the enabled state reflects the current
            // authentication as well as the document.
            UpdateOutputChannelAccessSettings(((SolteToCfgDoc)Document).OutputChannelAccess);
        }

        /// <summary>
        /// Updates the global object.
        /// </summary>
        /// <param name="gObj">The g object.</param>
        private void UpdateGlobalObject(bool syncFromFirmware, Device.GlobalObj.GlobalObjBooleanFlag gObj)
        {
            // While this flag is set the handlers return at once, so setting ButtonLedState below
            // does not send the flag straight back to the device.
            DisableEventsFlag = true;

            // Only the force-standby object has a control on this page; any other boolean global
            // object is ignored, but the flag is still reset afterwards.
            switch ((Device.GlobalObj.BaseGlobalObject.GlobalObjects)gObj.GlobalObjectNumber)
            {
                case Device.GlobalObj.BaseGlobalObject.GlobalObjects.GOBJ_FORCE_STANDBY:    // boolean - button LED
                    {
                        // The button LED mirrors the stored flag: true shows the soft-standby
                        // button lit.
                        this.btnSoftStandby.ButtonLedState = gObj.Flag;
                        break;
                    }
                default:
                    break;
            }

            // Cleared unconditionally after the switch, so any case that returned early would
            // leave every handler disabled.
            DisableEventsFlag = false;
        }

        /// <summary>
        /// Updates the global object.
        /// </summary>
        /// <param name="gObj">The g object.</param>
        private void UpdateGlobalObject(bool syncFromFirmware, Device.GlobalObj.GlobalObjNameString gObj)
        {
            // Same suppression as the boolean overload, so changing label text cannot start a
            // user-change round trip.
            DisableEventsFlag = true;

            switch ((Device.GlobalObj.BaseGlobalObject.GlobalObjects)gObj.GlobalObjectNumber)
            {
                // Each of the four output-name objects maps to its channel's header label; any
                // other name object falls through to default with no change.
                case Device.GlobalObj.
                    BaseGlobalObject.GlobalObjects.GOBJ_NAME_OUTPUT1:
                    this.labelCh1.Text = gObj.NameString;
                    break;
                case Device.GlobalObj.
                    BaseGlobalObject.GlobalObjects.GOBJ_NAME_OUTPUT2:
                    this.labelCh2.Text = gObj.NameString;
                    break;
                case Device.GlobalObj.
                    BaseGlobalObject.GlobalObjects.GOBJ_NAME_OUTPUT3:
                    this.labelCh3.Text = gObj.NameString;
                    break;
                case Device.GlobalObj.
                    BaseGlobalObject.GlobalObjects.GOBJ_NAME_OUTPUT4:
                    this.labelCh4.Text = gObj.NameString;
                    break;
                default:
                    break;
            }

            DisableEventsFlag = false;
        }

        /// <summary>
        /// Updates the preset object.
        /// </summary>
        /// <param name="pObj">The p object.</param>
        private void UpdatePresetObject(bool syncFromFirmware, Device.PresetObj.BasePresetObject pObj)
        {
            // Suppresses the handlers while the fader, volume box and mute button are set, because
            // those writes can raise the same events a user action would.
            DisableEventsFlag = true;

            // Only volume-LUT preset objects are handled; any other preset type leaves the page
            // unchanged apart from toggling the flag.
            if (pObj is Device.PresetObj.PresetObjDspVolumeLut)
            {
                Device.PresetObj.PresetObjDspVolumeLut volumeObj = pObj as Device.PresetObj.PresetObjDspVolumeLut;
                switch (volumeObj.PresetObjectNumber)
                {
                    // Amplifier channel 1 - Volume
                    case Device.PresetObj.PresetObjAmp.PRESET_OBJ_AMP_CH1_CB_OUTPUT_LEVEL:
                        {
                            // When syncFromFirmware is false the volume is not overwritten while
                            // the user has focus in the volume box, so a notification does not
                            // replace a value being typed; syncFromFirmware true always
                            // overwrites.
                            if (syncFromFirmware || !this.tbCh1.Focused)
                            {
                                // The stored LUT index is converted to a volume value and then to
                                // a fader percentage. The volume box beside it is set from the
                                // same converted value, so both controls show one level.
                                this.faderCh1.Value = FaderLut.ConvertValueToFaderPercentage(Device.PresetObj.PresetObjDspVolumeLut.ConvertLutIndexToDouble(volumeObj.VolumeIndex));
                                this.tbCh1.Volume = Device.PresetObj.PresetObjDspVolumeLut.ConvertLutIndexToDouble(volumeObj.VolumeIndex); ;
                            }
                            // Mute state is applied whether or not the volume was skipped because
                            // of focus, and the colours are refreshed from the new mute state.
                            this.btnMuteCh1.ButtonLedState = volumeObj.Muted;
                            UpdateVolumeControlColours(this.tbCh1, this.labelCh1, this.btnMuteCh1.ButtonLedState);
                            break;
                        }
                    // Amplifier channel 2 - Volume
                    case Device.PresetObj.PresetObjAmp.PRESET_OBJ_AMP_CH2_CB_OUTPUT_LEVEL:
                        {
                            // Channel 2 follows the same focus rule as channel 1.
                            if (syncFromFirmware || !this.tbCh2.Focused)
                            {
                                this.faderCh2.Value = FaderLut.ConvertValueToFaderPercentage(Device.PresetObj.PresetObjDspVolumeLut.ConvertLutIndexToDouble(volumeObj.VolumeIndex));
                                this.tbCh2.Volume = Device.PresetObj.PresetObjDspVolumeLut.ConvertLutIndexToDouble(volumeObj.VolumeIndex); ;
                            }
                            // Mute LED and colours for channel 2 are always refreshed.
                            this.btnMuteCh2.ButtonLedState = volumeObj.Muted;
                            UpdateVolumeControlColours(this.tbCh2, this.labelCh2, this.btnMuteCh2.ButtonLedState);
                            break;
                        }
                    // Amplifier channel 3 - Volume
                    case Device.PresetObj.PresetObjAmp.PRESET_OBJ_AMP_CH3_CB_OUTPUT_LEVEL:
                        {
                            // Channel 3 follows the same focus rule as channel 1.
                            if (syncFromFirmware || !this.tbCh3.Focused)
                            {
                                this.faderCh3.Value = FaderLut.ConvertValueToFaderPercentage(Device.PresetObj.PresetObjDspVolumeLut.ConvertLutIndexToDouble(volumeObj.VolumeIndex));
                                this.tbCh3.Volume = Device.PresetObj.PresetObjDspVolumeLut.ConvertLutIndexToDouble(volumeObj.VolumeIndex); ;
                            }
                            // Mute LED and colours for channel 3 are always refreshed.
                            this.btnMuteCh3.ButtonLedState = volumeObj.Muted;
                            UpdateVolumeControlColours(this.tbCh3, this.labelCh3, this.btnMuteCh3.ButtonLedState);
                            break;
                        }
                    // Amplifier channel 4 - Volume
                    case Device.PresetObj.PresetObjAmp.PRESET_OBJ_AMP_CH4_CB_OUTPUT_LEVEL:
                        {
                            // Channel 4 follows the same focus rule as channel 1.
                            if (syncFromFirmware || !this.tbCh4.Focused)
                            {
                                this.faderCh4.Value = FaderLut.ConvertValueToFaderPercentage(Device.PresetObj.PresetObjDspVolumeLut.ConvertLutIndexToDouble(volumeObj.VolumeIndex));
                                this.tbCh4.Volume = Device.PresetObj.PresetObjDspVolumeLut.ConvertLutIndexToDouble(volumeObj.VolumeIndex); ;
                            }
                            // Mute LED and colours for channel 4 are always refreshed.
                            this.btnMuteCh4.ButtonLedState = volumeObj.Muted;
                            UpdateVolumeControlColours(this.tbCh4, this.labelCh4, this.btnMuteCh4.ButtonLedState);
                            break;
                        }
                    default:
                        break;
                }
            }

            // Re-enables the handlers for the next real user action.
            DisableEventsFlag = false;
        }

        /// <summary>
        /// Update control interfaces by user access channel.
        /// </summary>
        /// <param name="accessObject">Access object.</param>
        private void UpdateOutputChannelAccessSettings(OutputChannelAccess accessObject)
        {
            // You should always have channel no. 1 if you are not "authenticated", otherwise you want to hide the user controls
            bool authenticated = SolteTo.Framework.ApplicationManager.AuthenticationProvider.AuthenticationToken.IsAuthenticated;

            // A control is enabled when the document grants access to its channel; otherwise it is
            // enabled only for an authenticated user. For example, with Channel2 false and no
            // authentication, all five channel-2 controls are disabled, but with Channel2 true
            // they stay enabled whatever the authentication state.
            this.labelCh1.Enabled = accessObject.Channel1 ? true : authenticated;
            this.faderCh1.Enabled = accessObject.Channel1 ? true : authenticated;
            this.meterCh1.Enabled = accessObject.Channel1 ? true : authenticated;
            this.tbCh1.Enabled = accessObject.Channel1 ? true : authenticated;
            this.btnMuteCh1.Enabled = accessObject.Channel1 ? true : authenticated;

            // Channel 2 uses the same rule as channel 1.
            this.labelCh2.Enabled = accessObject.Channel2 ? true : authenticated;
            this.faderCh2.Enabled = accessObject.Channel2 ? true : authenticated;
            this.meterCh2.Enabled = accessObject.Channel2 ? true : authenticated;
            this.tbCh2.Enabled = accessObject.Channel2 ? true : authenticated;
            this.btnMuteCh2.Enabled = accessObject.Channel2 ? true : authenticated;

            // Channel 3 uses the same rule as channel 1.
            this.labelCh3.Enabled = accessObject.Channel3 ? true : authenticated;
            this.faderCh3.Enabled = accessObject.Channel3 ? true : authenticated;
            this.meterCh3.Enabled = accessObject.Channel3 ? true : authenticated;
            this.tbCh3.Enabled = accessObject.Channel3 ? true : authenticated;
            this.btnMuteCh3.Enabled = accessObject.Channel3 ? true : authenticated;

            // Channel 4 uses the same rule as channel 1.
            this.labelCh4.Enabled = accessObject.Channel4 ? true : authenticated;
            this.faderCh4.Enabled = accessObject.Channel4 ? true : authenticated;
            this.meterCh4.Enabled = accessObject.Channel4 ? true : authenticated;
            this.tbCh4.Enabled = accessObject.Channel4 ? true : authenticated;
            this.btnMuteCh4.Enabled = accessObject.Channel4 ? true : authenticated;
        }

        /// <summary>
        /// Soft standby button clicked this triggers standby user flag
        /// </summary>
        /// <param name="sender">Object raising the event</param>
        /// <param name="e">Arguments for the event</param>
        private void OnSoftStandbyButtonClicked(object sender, EventArgs e)
        {
            // Check if events should be processed
            if (DisableEventsFlag)
            {
                // Ignores the click raised while UpdateGlobalObject is writing ButtonLedState.
                return;
            }

            // Modify button state
            if (sender == btnSoftStandby)
            {
                // Turning standby on requires a Yes in the confirmation box; turning it off
                // happens at once. If the user answers No, the LED stays off and the code below
                // still writes and transmits that unchanged false flag.
                if (!btnSoftStandby.ButtonLedState)     // Only want to negate standby to ON - not Off
                {
                    if (MessageBox.Show(
                        Localisation.Strings.IdAreYouSureSoftStandbyMode,
                        Localisation.Strings.IdApplicationName,
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Exclamation) == System.Windows.Forms.DialogResult.Yes)
                    {
                        // The new state is held only in the button LED at this point; it is copied
                        // into the document object below.
                        btnSoftStandby.ButtonLedState = true;
                    }
                }
                else
                {
                    // Leaving standby needs no confirmation.
                    btnSoftStandby.ButtonLedState = false;
                }
            }
            else
            {
                // Any other sender is ignored and nothing is written to the document or the
                // device.
                return;
            }

            // Handle Device updates
            SolteToCfgDoc ampConfig = (SolteToCfgDoc)this.Document;
            // The standby object is changed in place inside the document, so any other view
            // reading GObjForceStandby sees the new flag once notified.
            Device.GlobalObj.GlobalObjBooleanFlag standbyGobj = ampConfig.GlobalObjects.GObjForceStandby;
            standbyGobj.Flag = btnSoftStandby.ButtonLedState;
            // Marks the configuration as having unsaved changes.
            ampConfig.IsModified = true;

            // Raise notifications.
            // Allow the notification to form and commit asynchronously
            this.DoNotifyGlobalObjectChange(Gui.Observer.ConfigObserver.NotifySource.User, standbyGobj);
            // The notification goes to other observers before the object is transmitted to the
            // device. This control skips notifications whose source object is itself (see
            // OnConfigObserverGlobalObjectChanged).
            this.TransmitGlobalObject(standbyGobj, true);
        }

        /// <summary>
        /// Mute channel 1 Button click event
        /// </summary>
        /// <param name="sender">Object raising the event</param>
        /// <param name="e">Arguments for the event</param>
        private void OnMuteCh1ButtonClicked(object sender, EventArgs e)
        {
            // Check if events should be processed
            if (DisableEventsFlag || disableReentry)
            {
                // Returns when the page itself is writing values (DisableEventsFlag) or when this
                // handler is already running higher up the call stack (disableReentry).
                return;
            }
            // Set before any control is changed so the fader or volume write below cannot start a
            // nested pass through this handler.
            disableReentry = true;

            // Modify button state
            if (sender == this.btnMuteCh1)
            {
                // A click toggles the mute LED; the LED state is then the mute value that is sent.
                this.btnMuteCh1.ButtonLedState = !this.btnMuteCh1.ButtonLedState;
                UpdateVolumeControlColours(this.tbCh1, this.labelCh1, this.btnMuteCh1.ButtonLedState);
            }
            else if (sender == this.tbCh1)
            {
                // Volume box edited: the fader follows the typed value.
                this.faderCh1.Value = FaderLut.ConvertValueToFaderPercentage(this.tbCh1.Volume);
            }
            else if (sender == this.faderCh1)
            {
                // Fader moved: the volume box takes the value derived from the fader position,
                // which makes it the single source for the level written below.
                this.tbCh1.Volume = FaderLut.GetFaderValueFromPercentage(this.faderCh1.Value, true);
            }

            // Handle Device updates
            SolteToCfgDoc ampConfig = (SolteToCfgDoc)this.Document;
            // Fetches the live preset's channel-1 level object and casts it to the volume-LUT
            // type; the object is changed in place.
            Device.PresetObj.PresetObjDspVolumeLut amp1Vol = (Device.PresetObj.PresetObjDspVolumeLut)ampConfig.LivePreset.GetPresetObject(Device.PresetObj.PresetObjAmp.PRESET_OBJ_AMP_CH1_CB_OUTPUT_LEVEL);
            // Both fields are written on every event, so a mute click also re-sends the current
            // volume and a volume change re-sends the mute state.
            amp1Vol.Muted = this.btnMuteCh1.ButtonLedState;
            // The volume box value is converted back to a LUT index, so the stored level is
            // quantised to the index nearest that value by the converter's rule.
            amp1Vol.VolumeIndex = Device.PresetObj.PresetObjDspVolumeLut.ConvertDoubleToLutIndex(this.tbCh1.Volume);
            ampConfig.IsModified = true;

            // Raise notifications.
            // Allow the notification to form and commit asynchronously
            this.DoNotifyPresetObjectChange(Gui.Observer.ConfigObserver.NotifySource.User, amp1Vol);
            // Notification first, then transmission, as in the standby handler.
            this.TransmitPresetObject(amp1Vol, true);

            // Cleared only at the end of the handler, after the nested events raised by the
            // control writes above have already returned.
            disableReentry = false;
        }

        /// <summary>
        /// Called when [ok channel 2 button clicked].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void OnMuteCh2ButtonClicked(object sender, EventArgs e)
        {
            // Check if events should be processed
            if (DisableEventsFlag || disableReentry)
            {
                // Same guards as channel 1.
                return;
            }
            // Blocks nested calls from the control writes below.
            disableReentry = true;

            // Modify button state
            if (sender == this.btnMuteCh2)
            {
                // Toggles channel 2 mute and recolours its volume box and label.
                this.btnMuteCh2.ButtonLedState = !this.btnMuteCh2.ButtonLedState;
                UpdateVolumeControlColours(this.tbCh2, this.labelCh2, this.btnMuteCh2.ButtonLedState);
            }
            else if (sender == this.tbCh2)
            {
                // Volume box drives the fader.
                this.faderCh2.Value = FaderLut.ConvertValueToFaderPercentage(this.tbCh2.Volume);
            }
            else if (sender == this.faderCh2)
            {
                // Fader drives the volume box.
                this.tbCh2.Volume = FaderLut.GetFaderValueFromPercentage(this.faderCh2.Value, true);
            }

            // Handle Device updates
            SolteToCfgDoc ampConfig = (SolteToCfgDoc)this.Document;
            // Channel-2 level object from the live preset; the cast expects the volume-LUT type.
            Device.PresetObj.PresetObjDspVolumeLut amp2Vol = (Device.PresetObj.PresetObjDspVolumeLut)ampConfig.LivePreset.GetPresetObject(Device.PresetObj.PresetObjAmp.PRESET_OBJ_AMP_CH2_CB_OUTPUT_LEVEL);
            // Mute and volume are both written on every event.
            amp2Vol.Muted = this.btnMuteCh2.ButtonLedState;
            // Level stored as a LUT index converted from the volume box.
            amp2Vol.VolumeIndex = Device.PresetObj.PresetObjDspVolumeLut.ConvertDoubleToLutIndex(this.tbCh2.Volume);
            // Flags the configuration as modified.
            ampConfig.IsModified = true;

            // Raise notifications.
            // Allow the notification to form and commit asynchronously
            this.DoNotifyPresetObjectChange(Gui.Observer.ConfigObserver.NotifySource.User, amp2Vol);
            // Channel-2 object is transmitted after observers are notified.
            this.TransmitPresetObject(amp2Vol, true);

            // Re-enables the handler for the next user event.
            disableReentry = false;
        }

        /// <summary>
        /// Called when [ok channel 3 button clicked].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void OnMuteCh3ButtonClicked(object sender, EventArgs e)
        {
            // Check if events should be processed
            if (DisableEventsFlag || disableReentry)
            {
                // Same guards as channel 1.
                return;
            }
            // Blocks nested calls from the control writes below.
            disableReentry = true;

            // Modify button state
            if (sender == this.btnMuteCh3)
            {
                // Toggles channel 3 mute and recolours its volume box and label.
                this.btnMuteCh3.ButtonLedState = !this.btnMuteCh3.ButtonLedState;
                UpdateVolumeControlColours(this.tbCh3, this.labelCh3, this.btnMuteCh3.ButtonLedState);
            }
            else if (sender == this.tbCh3)
            {
                // Volume box drives the fader.
                this.faderCh3.Value = FaderLut.ConvertValueToFaderPercentage(this.tbCh3.Volume);
            }
            else if (sender == this.faderCh3)
            {
                // Fader drives the volume box.
                this.tbCh3.Volume = FaderLut.GetFaderValueFromPercentage(this.faderCh3.Value, true);
            }

            // Handle Device updates
            SolteToCfgDoc ampConfig = (SolteToCfgDoc)this.Document;
            // Channel-3 level object from the live preset; the cast expects the volume-LUT type.
            Device.PresetObj.PresetObjDspVolumeLut amp3Vol = (Device.PresetObj.PresetObjDspVolumeLut)ampConfig.LivePreset.GetPresetObject(Device.PresetObj.PresetObjAmp.PRESET_OBJ_AMP_CH3_CB_OUTPUT_LEVEL);
            // Mute and volume are both written on every event.
            amp3Vol.Muted = this.btnMuteCh3.ButtonLedState;
            // Level stored as a LUT index converted from the volume box.
            amp3Vol.VolumeIndex = Device.PresetObj.PresetObjDspVolumeLut.ConvertDoubleToLutIndex(this.tbCh3.Volume);
            // Flags the configuration as modified.
            ampConfig.IsModified = true;

            // Raise notifications.
            // Allow the notification to form and commit asynchronously
            this.DoNotifyPresetObjectChange(Gui.Observer.ConfigObserver.NotifySource.User, amp3Vol);
            // Channel-3 object is transmitted after observers are notified.
            this.TransmitPresetObject(amp3Vol, true);

            // Re-enables the handler for the next user event.
            disableReentry = false;
        }

        /// <summary>
        /// Called when [ok channel 4 button clicked].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void OnMuteCh4ButtonClicked(object sender, EventArgs e)
        {
            // Check if events should be processed
            if (DisableEventsFlag || disableReentry)
            {
                // Same guards as channel 1.
                return;
            }
            // Blocks nested calls from the control writes below.
            disableReentry = true;

            // Modify button state
            if (sender == this.btnMuteCh4)
            {
                // Toggles channel 4 mute and recolours its volume box and label.
                this.btnMuteCh4.ButtonLedState = !this.btnMuteCh4.ButtonLedState;
                UpdateVolumeControlColours(this.tbCh4, this.labelCh4, this.btnMuteCh4.ButtonLedState);
            }
            else if (sender == this.tbCh4)
            {
                // Volume box drives the fader.
                this.faderCh4.Value = FaderLut.ConvertValueToFaderPercentage(this.tbCh4.Volume);
            }
            else if (sender == this.faderCh4)
            {
                // Fader drives the volume box.
                this.tbCh4.Volume = FaderLut.GetFaderValueFromPercentage(this.faderCh4.Value, true);
            }

            // Handle Device updates
            SolteToCfgDoc ampConfig = (SolteToCfgDoc)this.Document;
            // Channel-4 level object from the live preset; the cast expects the volume-LUT type.
            Device.PresetObj.PresetObjDspVolumeLut amp4Vol = (Device.PresetObj.PresetObjDspVolumeLut)ampConfig.LivePreset.GetPresetObject(Device.PresetObj.PresetObjAmp.PRESET_OBJ_AMP_CH4_CB_OUTPUT_LEVEL);
            // Mute and volume are both written on every event.
            amp4Vol.Muted = this.btnMuteCh4.ButtonLedState;
            // Level stored as a LUT index converted from the volume box.
            amp4Vol.VolumeIndex = Device.PresetObj.PresetObjDspVolumeLut.ConvertDoubleToLutIndex(this.tbCh4.Volume);
            // Flags the configuration as modified.
            ampConfig.IsModified = true;

            // Raise notifications.
            // Allow the notification to form and commit asynchronously
            this.DoNotifyPresetObjectChange(Gui.Observer.ConfigObserver.NotifySource.User, amp4Vol);
            // Channel-4 object is transmitted after observers are notified.
            this.TransmitPresetObject(amp4Vol, true);

            // Re-enables the handler for the next user event.
            disableReentry = false;
        }

        /// <summary>
        /// Updates the volume control colours.
        /// </summary>
        /// <param name="textBox">The text box.</param>
        /// <param name="label">The label.</param>
        /// <param name="state">if set to <c>true</c> [state].</param>
        private void UpdateVolumeControlColours(AlriVex.Controls.VolumeTextEdit textBox, Label label, bool state)
        {
            // state is the mute LED value: muted channels show their volume box and label in red.
            if (state)
            {
                textBox.ForeColor = System.Drawing.Color.Red;
                label.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                // Unmuted restores the colours the designer gives the volume boxes and labels, so
                // a channel looks the same after unmuting as it did at start-up.
                textBox.ForeColor = System.Drawing.Color.FromArgb(173, 255, 0);
                label.ForeColor = System.Drawing.Color.WhiteSmoke;
            }
        }

        #region Amplifier Interface Methods

        /// <summary>
        /// Clears the meters.
        /// </summary>
        private void ClearMeters()
        {
            // Resets all four meters. This is used at initial update, when the device goes offline
            // and when signal-monitor packets must not be shown.
            this.meterCh1.ClearMeter();
            this.meterCh2.ClearMeter();
            this.meterCh3.ClearMeter();
            this.meterCh4.ClearMeter();
        }

        /// <summary>
        /// Turns off every fault, thermal, standby and override LED. Together with ClearMeters,
        /// this is called when the device status is not Online; the online LED is handled
        /// separately by the caller.
        /// </summary>
        private void ClearInterface()
        {
            ledFaultCh1.LedState = false;
            ledThermCh1.LedState = false;
            ledFaultCh2.LedState = false;
            ledThermCh2.LedState = false;
            ledFaultCh3.LedState = false;
            ledThermCh3.LedState = false;
            ledFaultCh4.LedState = false;
            ledThermCh4.LedState = false;
            ledStandby.LedState = false;
            ledOverride.LedState = false;
        }

        /// <summary>
        /// Updates the fault and thermal LEDs.
        /// </summary>
        /// <param name="Packet">The packet.</param>
        private void UpdateFaultAndThermalLeds(NetPacketSync Packet)
        {
            // Each channel owns two bits of AmpFaultSummary: the fault LED lights if either bit is
            // set, the thermal LED only for the lower bit. For example, 0x05 gives 0x05&0x03=0x01
            // and 0x05&0x0C=0x04, so channels 1 and 2 show fault and thermal, while channels 3 and
            // 4 stay dark.
            ledFaultCh1.LedState = ((Packet.AmpFaultSummary & 0x03) != 0x00);
            ledThermCh1.LedState = ((Packet.AmpFaultSummary & 0x01) != 0x00);
            // Channel 2 uses the next bit pair up, with its thermal LED on the lower bit of the
            // pair.
            ledFaultCh2.LedState = ((Packet.AmpFaultSummary & 0x0C) != 0x00);
            ledThermCh2.LedState = ((Packet.AmpFaultSummary & 0x04) != 0x00);
            // Channel 3 uses the third bit pair.
            ledFaultCh3.LedState = ((Packet.AmpFaultSummary & 0x30) != 0x00);
            ledThermCh3.LedState = ((Packet.AmpFaultSummary & 0x10) != 0x00);
            // Channel 4 uses the top bit pair of the low byte.
            ledFaultCh4.LedState = ((Packet.AmpFaultSummary & 0xC0) != 0x00);
            ledThermCh4.LedState = ((Packet.AmpFaultSummary & 0x40) != 0x00);
            // Convert.ToBoolean treats any nonzero state as on, so only zero turns the standby and
            // override LEDs off.
            ledStandby.LedState = Convert.ToBoolean(Packet.AmpStandbyState);
            ledOverride.LedState = Convert.ToBoolean(Packet.AmpOverrideState);
        }

        #endregion

        /// <summary>
        /// Called when [config observer global object changed].
        /// </summary>
        /// <param name="src">The SRC.</param>
        /// <param name="gObj">The g object.</param>
        /// <param name="notificationSrcObject">The notification source object.</param>
        protected override void OnConfigObserverGlobalObjectChanged(SolteTo.Gui.Observer.ConfigObserver.NotifySource src, SolteTo.Device.GlobalObj.BaseGlobalObject gObj, object notificationSrcObject)
        {
            // The base class handles the notification first; this page only mirrors the change
            // into its own controls.
            base.OnConfigObserverGlobalObjectChanged(src, gObj, notificationSrcObject);

            // Check whether to process our own notification
            if (notificationSrcObject == this)
            {
                // Skips notifications this control raised itself, because its controls already
                // hold the new value.
                return;
            }

            // Global Object
            if (gObj is Device.GlobalObj.GlobalObjNameString)
            {
                // syncFromFirmware is false for observer updates; the global-object overloads
                // ignore that argument, so it matters only for preset objects.
                this.UpdateGlobalObject(false, gObj as Device.GlobalObj.GlobalObjNameString);
            }
            else if (gObj is Device.GlobalObj.GlobalObjBooleanFlag)
            {
                // Boolean flags reach the force-standby button; other flags are ignored inside the
                // overload.
                this.UpdateGlobalObject(false, gObj as Device.GlobalObj.GlobalObjBooleanFlag);
            }
        }

        /// <summary>
        /// Called when [config observer preset object changed].
        /// </summary>
        /// <param name="src">The SRC.</param>
        /// <param name="pObj">The p object.</param>
        /// <param name="notificationSrcObject">The notification source object.</param>
        protected override void OnConfigObserverPresetObjectChanged(SolteTo.Gui.Observer.ConfigObserver.NotifySource src, SolteTo.Device.PresetObj.BasePresetObject pObj, object notificationSrcObject)
        {
            base.OnConfigObserverPresetObjectChanged(src, pObj, notificationSrcObject);

            // Check whether to process our own notification
            if (notificationSrcObject == this)
            {
                // Own notifications are skipped so a volume being edited is not written back over
                // itself.
                return;
            }

            // Update main control
            this.UpdatePresetObject(false, pObj);
        }

        /// <summary>
        /// Called when [config observer output channel access changed].
        /// </summary>
        protected override void OnConfigObserverOutputChannelAccessChanged(object sender, EventArgs e)
        {
            // Re-applies the enabled state of all channel controls whenever the access settings
            // change.
            base.OnConfigObserverOutputChannelAccessChanged(sender, e);
            SolteToCfgDoc cfgDoc = (SolteToCfgDoc)this.Document;
            this.UpdateOutputChannelAccessSettings(cfgDoc.OutputChannelAccess);
        }

        /// <summary>
        /// Called when [user interface restore].
        /// </summary>
        protected override void OnSeizeReleased()
        {
            // After the base handling, a user retrieve request is executed so the list of
            // connected clients is queried again.
            base.OnSeizeReleased();

            // Re-query the connected clients
            BulkOperationAction user = new BulkOperationAction(IpConnectControl.UserConnectRequest.Retrieve);
            // Runs the request as soon as the seize is released.
            user.Execute();
        }

        /// <summary>
        /// Called when [device status changed].
        /// </summary>
        /// <param name="status">The status.</param>
        protected override void OnDeviceStatusChanged(DeviceStatus status)
        {
            if (this.InvokeRequired)
            {
                // Device status can be reported off the UI thread; Control.Invoke re-runs this
                // method on the UI thread and waits for it to finish.
                this.Invoke(new BaseCommsControl.OnDeviceStatusChangedDelegate(this.OnDeviceStatusChanged), new object[] { status });
                // Returns so the body runs once, on the UI thread only.
                return;
            }

            base.OnDeviceStatusChanged(status);

            // Any status other than Online blanks the meters and all status LEDs, so nothing stale
            // stays lit while the device is not reachable.
            if (status != DeviceStatus.Online)
            {
                ClearMeters();
                ClearInterface();
                this.ledOnline.LedState = false;
            }
            else
            {
                this.ledOnline.LedState = true;
            }
        }

        /// <summary>
        /// Occurs when a signal monitor packet is received.
        /// </summary>
        /// <param name="packet">The packet</param>
        protected override void OnSigMonPacketReceived(NetPacketSmon packet)
        {
            // The base class sees every signal-monitor packet before this page decides whether to
            // display it.
            base.OnSigMonPacketReceived(packet);

            // Check if we are locked out from comms
            if (_isLockedOut || SolteTo.Gui.Observer.ConfigObserver.ModalWorkerControlActive || standbyState)
            {
                // While locked out, during a modal worker operation or while the last sync packet
                // reported standby, the meters are cleared instead of showing live levels.
                ClearMeters();
                return;
            }

            // Check for faults
            if (ledFaultCh1.LedState)
            {
                // A lit fault LED, set from the last processed sync packet, blanks that channel's
                // meter; each channel is checked on its own.
                this.meterCh1.ClearMeter();
            }
            else
            {
                // Channel 1 meter shows the DSP monitor value for amplifier channel 1.
                this.meterCh1.SetMeter(packet.GetMonitoringValue(NetPacketSmon.SigMonReadbackIndex.DSP_MON_AMP_CH1));
            }

            if (ledFaultCh2.LedState)
            {
                // Channel 2 meter is blanked while its fault LED is lit.
                this.meterCh2.ClearMeter();
            }
            else
            {
                // Otherwise it shows the channel-2 monitor value.
                this.meterCh2.SetMeter(packet.GetMonitoringValue(NetPacketSmon.SigMonReadbackIndex.DSP_MON_AMP_CH2));
            }

            if (ledFaultCh3.LedState)
            {
                // Channel 3 meter is blanked while its fault LED is lit.
                this.meterCh3.ClearMeter();
            }
            else
            {
                // Otherwise it shows the channel-3 monitor value.
                this.meterCh3.SetMeter(packet.GetMonitoringValue(NetPacketSmon.SigMonReadbackIndex.DSP_MON_AMP_CH3));
            }

            if (ledFaultCh4.LedState)
            {
                // Channel 4 meter is blanked while its fault LED is lit.
                this.meterCh4.ClearMeter();
            }
            else
            {
                // Otherwise it shows the channel-4 monitor value.
                this.meterCh4.SetMeter(packet.GetMonitoringValue(NetPacketSmon.SigMonReadbackIndex.DSP_MON_AMP_CH4));
            }
        }

        /// <summary>
        /// Occurs when a sync packet is received.
        /// </summary>
        /// <param name="packet">The packet.</param>
        /// <param name="verb">The verb.</param>
        protected override void OnSyncPacketReceived(NetPacketSync packet, CommsAction verb)
        {
            // The base class receives the packet before this page queues it.
            base.OnSyncPacketReceived(packet, verb);

            // Only adds to the queue under the shared lock; the packet is processed later in
            // OnMonitorTimerTickCustom, which takes the same lock.
            lock (_packetLocker)
            {
                // Check if we are locked out from comms
                if (_isLockedOut)
                {
                    // Packets that arrive while locked out are dropped, not kept for later.
                    return;
                }

                // During an online sync, discard packets - this prevents command / sync packets out of order
                if (SolteTo.Gui.Observer.ConfigObserver.ModalWorkerControlActive && verb == CommsAction.ACTION_ONLINE_SYNC)
                {
                    // During a modal online sync, packets marked ACTION_ONLINE_SYNC are dropped;
                    // other verbs are still queued.
                    return;
                }

                // Add packet to list
                _packetUpdates.Add(packet);
            }
        }

        /// <summary>
        /// Called when [monitor timer tick custom].
        /// </summary>
        protected override void OnMonitorTimerTickCustom()
        {
            // The base tick runs on every call, even when no packets are waiting.
            base.OnMonitorTimerTickCustom();

            SolteToCfgDoc cfgDoc;

            // Sync data in critical section
            lock (_packetLocker)
            {
                // Check updates list
                if (_packetUpdates.Count == 0)
                {
                    return;
                }

                // Get config document
                cfgDoc = (SolteToCfgDoc)Document;

                // Packets are handled in arrival order while the lock is held, so new sync packets
                // wait in OnSyncPacketReceived until the whole batch is done.
                for (int i = 0; i < _packetUpdates.Count; i++)
                {
                    // Any exception from one packet is swallowed, so the remaining packets in the
                    // batch are still dispatched and the list is still cleared.
                    try
                    {
                        // Pass the packet to the class that will process all packets
                        SyncPacketDispatcher.DispatchSyncPacket(_packetUpdates[i], cfgDoc);

                        // Amplifer specific
                        standbyState = System.Convert.ToBoolean(_packetUpdates[i].AmpStandbyState);
                        // The standby state and the LEDs are overwritten for each packet, so after
                        // the loop they reflect the last packet that processed without error.
                        UpdateFaultAndThermalLeds(_packetUpdates[i]);
                    }
                    catch
                    {
                    }
                }
                // The list is emptied after the batch, including packets that threw during
                // processing, so no packet is processed twice.
                _packetUpdates.Clear();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit dispose, not from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class disposes its own resources after the container.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Specifies the public delegate for handling packets
        /// </summary>
        /// <param name="packet">The packet</param>
        /// <param name="verb">The verb</param>
        protected delegate void OnPacketHandlerDelegate(BaseNetPacket packet, CommsAction verb);


        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainControl));
            this.labelInStandby = new System.Windows.Forms.Label();
            this.labelInOverride = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.labelCh3 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.labelCh4 = new System.Windows.Forms.Label();
            this.labelCh2 = new System.Windows.Forms.Label();
            this.labelCh1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.meterCh4 = new AlriVex.Controls.SqMeterControl();
            this.ledFaultCh2 = new AlriVex.Controls.LedControl();
            this.ledFaultCh1 = new AlriVex.Controls.LedControl();
            this.btnMuteCh1 = new AlriVex.Controls.ButtonControl();
            this.tbCh1 = new AlriVex.Controls.VolumeTextEdit();
            this.faderCh1 = new AlriVex.Controls.FaderControl();
            this.ledThermCh2 = new AlriVex.Controls.LedControl();
            this.ledThermCh1 = new AlriVex.Controls.LedControl();
            this.btnMuteCh2 = new AlriVex.Controls.ButtonControl();
            this.tbCh2 = new AlriVex.Controls.VolumeTextEdit();
            this.faderCh2 = new AlriVex.Controls.FaderControl();
            this.ledThermCh4 = new AlriVex.Controls.LedControl();
            this.ledFaultCh4 = new AlriVex.Controls.LedControl();
            this.btnMuteCh4 = new AlriVex.Controls.ButtonControl();
            this.tbCh4 = new AlriVex.Controls.VolumeTextEdit();
            this.faderCh4 = new AlriVex.Controls.FaderControl();
            this.ledThermCh3 = new AlriVex.Controls.LedControl();
            this.ledFaultCh3 = new AlriVex.Controls.LedControl();
            this.btnMuteCh3 = new AlriVex.Controls.ButtonControl();
            this.tbCh3 = new AlriVex.Controls.VolumeTextEdit();
            this.faderCh3 = new AlriVex.Controls.FaderControl();
            this.ledOverride = new AlriVex.Controls.LedControl();
            this.ledStandby = new AlriVex.Controls.LedControl();
            this.btnSoftStandby = new AlriVex.Controls.ButtonControl();
            this.meterCh3 = new AlriVex.Controls.SqMeterControl();
            this.meterCh2 = new AlriVex.Controls.SqMeterControl();
            this.meterCh1 = new AlriVex.Controls.SqMeterControl();
            this.labelOnline = new System.Windows.Forms.Label();
            this.ledOnline = new AlriVex.Controls.LedControl();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // _ignorePacketControl
            // 
            this._ignorePacketControl.Location = new System.Drawing.Point(81, 161);
            // 
            // labelInStandby
            // 
            this.labelInStandby.AutoSize = true;
            this.labelInStandby.BackColor = System.Drawing.Color.Transparent;
            this.labelInStandby.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelInStandby.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.labelInStandby, "");
            this.labelInStandby.Location = new System.Drawing.Point(250, 38);
            this.labelInStandby.Name = "labelInStandby";
            this.labelInStandby.Size = new System.Drawing.Size(73, 15);
            this.labelInStandby.TabIndex = 11;
            this.labelInStandby.Text = "IdInStandby";
            // 
            // labelInOverride
            // 
            this.labelInOverride.AutoSize = true;
            this.labelInOverride.BackColor = System.Drawing.Color.Transparent;
            this.labelInOverride.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelInOverride.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.labelInOverride, "");
            this.labelInOverride.Location = new System.Drawing.Point(412, 38);
            this.labelInOverride.Name = "labelInOverride";
            this.labelInOverride.Size = new System.Drawing.Size(76, 15);
            this.labelInOverride.TabIndex = 14;
            this.labelInOverride.Text = "IdInOverride";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.label4, "");
            this.label4.Location = new System.Drawing.Point(310, 439);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(54, 15);
            this.label4.TabIndex = 47;
            this.label4.Text = "IdTherm";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.label3, "");
            this.label3.Location = new System.Drawing.Point(310, 419);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(44, 15);
            this.label3.TabIndex = 45;
            this.label3.Text = "IdFault";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.label8, "");
            this.label8.Location = new System.Drawing.Point(634, 439);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(54, 15);
            this.label8.TabIndex = 37;
            this.label8.Text = "IdTherm";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.label7, "");
            this.label7.Location = new System.Drawing.Point(634, 419);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(44, 15);
            this.label7.TabIndex = 35;
            this.label7.Text = "IdFault";
            // 
            // labelCh3
            // 
            this.labelCh3.AutoEllipsis = true;
            this.labelCh3.BackColor = System.Drawing.Color.Transparent;
            this.labelCh3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCh3.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.labelCh3, "");
            this.labelCh3.Location = new System.Drawing.Point(365, 78);
            this.labelCh3.Name = "labelCh3";
            this.labelCh3.Size = new System.Drawing.Size(158, 20);
            this.labelCh3.TabIndex = 26;
            this.labelCh3.Text = "Channel 3";
            this.labelCh3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.label6, "");
            this.label6.Location = new System.Drawing.Point(472, 439);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(54, 15);
            this.label6.TabIndex = 27;
            this.label6.Text = "IdTherm";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.label5, "");
            this.label5.Location = new System.Drawing.Point(472, 419);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(44, 15);
            this.label5.TabIndex = 25;
            this.label5.Text = "IdFault";
            // 
            // labelCh4
            // 
            this.labelCh4.AutoEllipsis = true;
            this.labelCh4.BackColor = System.Drawing.Color.Transparent;
            this.labelCh4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCh4.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.labelCh4, "");
            this.labelCh4.Location = new System.Drawing.Point(527, 78);
            this.labelCh4.Name = "labelCh4";
            this.labelCh4.Size = new System.Drawing.Size(158, 20);
            this.labelCh4.TabIndex = 36;
            this.labelCh4.Text = "Channel 4";
            this.labelCh4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelCh2
            // 
            this.labelCh2.AutoEllipsis = true;
            this.labelCh2.BackColor = System.Drawing.Color.Transparent;
            this.labelCh2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCh2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.labelCh2, "");
            this.labelCh2.Location = new System.Drawing.Point(203, 78);
            this.labelCh2.Name = "labelCh2";
            this.labelCh2.Size = new System.Drawing.Size(158, 20);
            this.labelCh2.TabIndex = 46;
            this.labelCh2.Text = "Channel 2";
            this.labelCh2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelCh1
            // 
            this.labelCh1.AutoEllipsis = true;
            this.labelCh1.BackColor = System.Drawing.Color.Transparent;
            this.labelCh1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCh1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.labelCh1, "");
            this.labelCh1.Location = new System.Drawing.Point(41, 78);
            this.labelCh1.Name = "labelCh1";
            this.labelCh1.Size = new System.Drawing.Size(158, 20);
            this.labelCh1.TabIndex = 56;
            this.labelCh1.Text = "Channel 1";
            this.labelCh1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.label2, "");
            this.label2.Location = new System.Drawing.Point(148, 439);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(54, 15);
            this.label2.TabIndex = 57;
            this.label2.Text = "IdTherm";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.label1, "");
            this.label1.Location = new System.Drawing.Point(148, 419);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 15);
            this.label1.TabIndex = 55;
            this.label1.Text = "IdFault";
            // 
            // meterCh4
            // 
            this.meterCh4.BackColor = System.Drawing.Color.Transparent;
            this.meterCh4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("meterCh4.BackgroundImage")));
            this.meterCh4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.meterCh4.Location = new System.Drawing.Point(548, 135);
            this.meterCh4.Margin = new System.Windows.Forms.Padding(4);
            this.meterCh4.Name = "meterCh4";
            this.meterCh4.Size = new System.Drawing.Size(45, 205);
            this.meterCh4.TabIndex = 69;
            this.meterCh4.Value = 0D;
            // 
            // ledFaultCh2
            // 
            this.ledFaultCh2.BackColor = System.Drawing.Color.Transparent;
            this.ledFaultCh2.Led = AlriVex.Controls.LedControl.LedType.Red;
            this.ledFaultCh2.LedState = false;
            this.ledFaultCh2.Location = new System.Drawing.Point(290, 418);
            this.ledFaultCh2.Margin = new System.Windows.Forms.Padding(4);
            this.ledFaultCh2.Name = "ledFaultCh2";
            this.ledFaultCh2.Size = new System.Drawing.Size(19, 19);
            this.ledFaultCh2.TabIndex = 48;
            this.ledFaultCh2.UseDiffuseGlow = true;
            // 
            // ledFaultCh1
            // 
            this.ledFaultCh1.BackColor = System.Drawing.Color.Transparent;
            this.ledFaultCh1.Led = AlriVex.Controls.LedControl.LedType.Red;
            this.ledFaultCh1.LedState = false;
            this.ledFaultCh1.Location = new System.Drawing.Point(128, 418);
            this.ledFaultCh1.Margin = new System.Windows.Forms.Padding(4);
            this.ledFaultCh1.Name = "ledFaultCh1";
            this.ledFaultCh1.Size = new System.Drawing.Size(19, 19);
            this.ledFaultCh1.TabIndex = 58;
            this.ledFaultCh1.UseDiffuseGlow = true;
            // 
            // btnMuteCh1
            // 
            this.btnMuteCh1.BackColor = System.Drawing.Color.Transparent;
            this.btnMuteCh1.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.Red;
            this.btnMuteCh1.ButtonLedState = false;
            this.btnMuteCh1.ButtonText = "IdMute";
            this.btnMuteCh1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.btnMuteCh1.IsHoverEnabled = true;
            this.btnMuteCh1.Location = new System.Drawing.Point(39, 417);
            this.btnMuteCh1.Margin = new System.Windows.Forms.Padding(4);
            this.btnMuteCh1.Name = "btnMuteCh1";
            this.btnMuteCh1.Size = new System.Drawing.Size(87, 40);
            this.btnMuteCh1.TabIndex = 59;
            this.btnMuteCh1.UseSmallHoverHighlight = true;
            // 
            // tbCh1
            // 
            this.tbCh1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(42)))), ((int)(((byte)(42)))));
            this.tbCh1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbCh1.DecimalPointsString = "N1";
            this.tbCh1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbCh1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.tbCh1.Location = new System.Drawing.Point(70, 377);
            this.tbCh1.MaxValue = 10D;
            this.tbCh1.MinValue = -100D;
            this.tbCh1.Name = "tbCh1";
            this.tbCh1.Size = new System.Drawing.Size(100, 21);
            this.tbCh1.TabIndex = 64;
            this.tbCh1.Text = "0.0dB";
            this.tbCh1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbCh1.Units = "dB";
            this.tbCh1.Volume = 0D;
            // 
            // faderCh1
            // 
            this.faderCh1.BackColor = System.Drawing.Color.Transparent;
            this.faderCh1.FaderKnobColour = AlriVex.Controls.FaderControl.FaderColour.Silver;
            this.faderCh1.FaderScrewsVisible = false;
            this.faderCh1.Location = new System.Drawing.Point(116, 102);
            this.faderCh1.Margin = new System.Windows.Forms.Padding(4);
            this.faderCh1.Name = "faderCh1";
            this.faderCh1.Size = new System.Drawing.Size(84, 262);
            this.faderCh1.TabIndex = 61;
            this.faderCh1.Value = 93.98907103825137D;
            // 
            // ledThermCh2
            // 
            this.ledThermCh2.BackColor = System.Drawing.Color.Transparent;
            this.ledThermCh2.Led = AlriVex.Controls.LedControl.LedType.Red;
            this.ledThermCh2.LedState = false;
            this.ledThermCh2.Location = new System.Drawing.Point(290, 437);
            this.ledThermCh2.Margin = new System.Windows.Forms.Padding(4);
            this.ledThermCh2.Name = "ledThermCh2";
            this.ledThermCh2.Size = new System.Drawing.Size(19, 19);
            this.ledThermCh2.TabIndex = 50;
            this.ledThermCh2.UseDiffuseGlow = true;
            // 
            // ledThermCh1
            // 
            this.ledThermCh1.BackColor = System.Drawing.Color.Transparent;
            this.ledThermCh1.Led = AlriVex.Controls.LedControl.LedType.Red;
            this.ledThermCh1.LedState = false;
            this.ledThermCh1.Location = new System.Drawing.Point(128, 437);
            this.ledThermCh1.Margin = new System.Windows.Forms.Padding(4);
            this.ledThermCh1.Name = "ledThermCh1";
            this.ledThermCh1.Size = new System.Drawing.Size(19, 19);
            this.ledThermCh1.TabIndex = 60;
            this.ledThermCh1.UseDiffuseGlow = true;
            // 
            // btnMuteCh2
            // 
            this.btnMuteCh2.BackColor = System.Drawing.Color.Transparent;
            this.btnMuteCh2.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.Red;
            this.btnMuteCh2.ButtonLedState = false;
            this.btnMuteCh2.ButtonText = "IdMute";
            this.btnMuteCh2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.btnMuteCh2.IsHoverEnabled = true;
            this.btnMuteCh2.Location = new System.Drawing.Point(201, 417);
            this.btnMuteCh2.Margin = new System.Windows.Forms.Padding(4);
            this.btnMuteCh2.Name = "btnMuteCh2";
            this.btnMuteCh2.Size = new System.Drawing.Size(87, 40);
            this.btnMuteCh2.TabIndex = 49;
            this.btnMuteCh2.UseSmallHoverHighlight = true;
            // 
            // tbCh2
            // 
            this.tbCh2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(42)))), ((int)(((byte)(42)))));
            this.tbCh2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbCh2.DecimalPointsString = "N1";
            this.tbCh2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbCh2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.tbCh2.Location = new System.Drawing.Point(232, 377);
            this.tbCh2.MaxValue = 10D;
            this.tbCh2.MinValue = -100D;
            this.tbCh2.Name = "tbCh2";
            this.tbCh2.Size = new System.Drawing.Size(100, 21);
            this.tbCh2.TabIndex = 54;
            this.tbCh2.Text = "0.0dB";
            this.tbCh2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbCh2.Units = "dB";
            this.tbCh2.Volume = 0D;
            // 
            // faderCh2
            // 
            this.faderCh2.BackColor = System.Drawing.Color.Transparent;
            this.faderCh2.FaderKnobColour = AlriVex.Controls.FaderControl.FaderColour.Silver;
            this.faderCh2.FaderScrewsVisible = false;
            this.faderCh2.Location = new System.Drawing.Point(278, 102);
            this.faderCh2.Margin = new System.Windows.Forms.Padding(4);
            this.faderCh2.Name = "faderCh2";
            this.faderCh2.Size = new System.Drawing.Size(84, 262);
            this.faderCh2.TabIndex = 51;
            this.faderCh2.Value = 93.98907103825137D;
            // 
            // ledThermCh4
            // 
            this.ledThermCh4.BackColor = System.Drawing.Color.Transparent;
            this.ledThermCh4.Led = AlriVex.Controls.LedControl.LedType.Red;
            this.ledThermCh4.LedState = false;
            this.ledThermCh4.Location = new System.Drawing.Point(614, 437);
            this.ledThermCh4.Margin = new System.Windows.Forms.Padding(4);
            this.ledThermCh4.Name = "ledThermCh4";
            this.ledThermCh4.Size = new System.Drawing.Size(19, 19);
            this.ledThermCh4.TabIndex = 40;
            this.ledThermCh4.UseDiffuseGlow = true;
            // 
            // ledFaultCh4
            // 
            this.ledFaultCh4.BackColor = System.Drawing.Color.Transparent;
            this.ledFaultCh4.Led = AlriVex.Controls.LedControl.LedType.Red;
            this.ledFaultCh4.LedState = false;
            this.ledFaultCh4.Location = new System.Drawing.Point(614, 418);
            this.ledFaultCh4.Margin = new System.Windows.Forms.Padding(4);
            this.ledFaultCh4.Name = "ledFaultCh4";
            this.ledFaultCh4.Size = new System.Drawing.Size(19, 19);
            this.ledFaultCh4.TabIndex = 38;
            this.ledFaultCh4.UseDiffuseGlow = true;
            // 
            // btnMuteCh4
            // 
            this.btnMuteCh4.BackColor = System.Drawing.Color.Transparent;
            this.btnMuteCh4.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.Red;
            this.btnMuteCh4.ButtonLedState = false;
            this.btnMuteCh4.ButtonText = "IdMute";
            this.btnMuteCh4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.btnMuteCh4.IsHoverEnabled = true;
            this.btnMuteCh4.Location = new System.Drawing.Point(525, 417);
            this.btnMuteCh4.Margin = new System.Windows.Forms.Padding(4);
            this.btnMuteCh4.Name = "btnMuteCh4";
            this.btnMuteCh4.Size = new System.Drawing.Size(87, 40);
            this.btnMuteCh4.TabIndex = 39;
            this.btnMuteCh4.UseSmallHoverHighlight = true;
            // 
            // tbCh4
            // 
            this.tbCh4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(42)))), ((int)(((byte)(42)))));
            this.tbCh4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbCh4.DecimalPointsString = "N1";
            this.tbCh4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbCh4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.tbCh4.Location = new System.Drawing.Point(556, 377);
            this.tbCh4.MaxValue = 10D;
            this.tbCh4.MinValue = -100D;
            this.tbCh4.Name = "tbCh4";
            this.tbCh4.Size = new System.Drawing.Size(100, 21);
            this.tbCh4.TabIndex = 44;
            this.tbCh4.Text = "0.0dB";
            this.tbCh4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbCh4.Units = "dB";
            this.tbCh4.Volume = 0D;
            // 
            // faderCh4
            // 
            this.faderCh4.BackColor = System.Drawing.Color.Transparent;
            this.faderCh4.FaderKnobColour = AlriVex.Controls.FaderControl.FaderColour.Silver;
            this.faderCh4.FaderScrewsVisible = false;
            this.faderCh4.Location = new System.Drawing.Point(602, 102);
            this.faderCh4.Margin = new System.Windows.Forms.Padding(4);
            this.faderCh4.Name = "faderCh4";
            this.faderCh4.Size = new System.Drawing.Size(84, 262);
            this.faderCh4.TabIndex = 41;
            this.faderCh4.Value = 93.98907103825137D;
            // 
            // ledThermCh3
            // 
            this.ledThermCh3.BackColor = System.Drawing.Color.Transparent;
            this.ledThermCh3.Led = AlriVex.Controls.LedControl.LedType.Red;
            this.ledThermCh3.LedState = false;
            this.ledThermCh3.Location = new System.Drawing.Point(452, 437);
            this.ledThermCh3.Margin = new System.Windows.Forms.Padding(4);
            this.ledThermCh3.Name = "ledThermCh3";
            this.ledThermCh3.Size = new System.Drawing.Size(19, 19);
            this.ledThermCh3.TabIndex = 30;
            this.ledThermCh3.UseDiffuseGlow = true;
            // 
            // ledFaultCh3
            // 
            this.ledFaultCh3.BackColor = System.Drawing.Color.Transparent;
            this.ledFaultCh3.Led = AlriVex.Controls.LedControl.LedType.Red;
            this.ledFaultCh3.LedState = false;
            this.ledFaultCh3.Location = new System.Drawing.Point(452, 418);
            this.ledFaultCh3.Margin = new System.Windows.Forms.Padding(4);
            this.ledFaultCh3.Name = "ledFaultCh3";
            this.ledFaultCh3.Size = new System.Drawing.Size(19, 19);
            this.ledFaultCh3.TabIndex = 28;
            this.ledFaultCh3.UseDiffuseGlow = true;
            // 
            // btnMuteCh3
            // 
            this.btnMuteCh3.BackColor = System.Drawing.Color.Transparent;
            this.btnMuteCh3.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.Red;
            this.btnMuteCh3.ButtonLedState = false;
            this.btnMuteCh3.ButtonText = "IdMute";
            this.btnMuteCh3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.btnMuteCh3.IsHoverEnabled = true;
            this.btnMuteCh3.Location = new System.Drawing.Point(363, 417);
            this.btnMuteCh3.Margin = new System.Windows.Forms.Padding(4);
            this.btnMuteCh3.Name = "btnMuteCh3";
            this.btnMuteCh3.Size = new System.Drawing.Size(87, 40);
            this.btnMuteCh3.TabIndex = 29;
            this.btnMuteCh3.UseSmallHoverHighlight = true;
            // 
            // tbCh3
            // 
            this.tbCh3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(42)))), ((int)(((byte)(42)))));
            this.tbCh3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbCh3.DecimalPointsString = "N1";
            this.tbCh3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbCh3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.tbCh3.Location = new System.Drawing.Point(394, 377);
            this.tbCh3.MaxValue = 10D;
            this.tbCh3.MinValue = -100D;
            this.tbCh3.Name = "tbCh3";
            this.tbCh3.Size = new System.Drawing.Size(100, 21);
            this.tbCh3.TabIndex = 34;
            this.tbCh3.Text = "0.0dB";
            this.tbCh3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbCh3.Units = "dB";
            this.tbCh3.Volume = 0D;
            // 
            // faderCh3
            // 
            this.faderCh3.BackColor = System.Drawing.Color.Transparent;
            this.faderCh3.FaderKnobColour = AlriVex.Controls.FaderControl.FaderColour.Silver;
            this.faderCh3.FaderScrewsVisible = false;
            this.faderCh3.Location = new System.Drawing.Point(440, 102);
            this.faderCh3.Margin = new System.Windows.Forms.Padding(4);
            this.faderCh3.Name = "faderCh3";
            this.faderCh3.Size = new System.Drawing.Size(84, 262);
            this.faderCh3.TabIndex = 31;
            this.faderCh3.Value = 93.98907103825137D;
            // 
            // ledOverride
            // 
            this.ledOverride.BackColor = System.Drawing.Color.Transparent;
            this.ledOverride.Led = AlriVex.Controls.LedControl.LedType.Amber;
            this.ledOverride.LedState = false;
            this.ledOverride.Location = new System.Drawing.Point(387, 36);
            this.ledOverride.Margin = new System.Windows.Forms.Padding(4);
            this.ledOverride.Name = "ledOverride";
            this.ledOverride.Size = new System.Drawing.Size(19, 19);
            this.ledOverride.TabIndex = 13;
            this.ledOverride.UseDiffuseGlow = true;
            // 
            // ledStandby
            // 
            this.ledStandby.BackColor = System.Drawing.Color.Transparent;
            this.ledStandby.Led = AlriVex.Controls.LedControl.LedType.Amber;
            this.ledStandby.LedState = false;
            this.ledStandby.Location = new System.Drawing.Point(225, 36);
            this.ledStandby.Margin = new System.Windows.Forms.Padding(4);
            this.ledStandby.Name = "ledStandby";
            this.ledStandby.Size = new System.Drawing.Size(19, 19);
            this.ledStandby.TabIndex = 12;
            this.ledStandby.UseDiffuseGlow = true;
            // 
            // btnSoftStandby
            // 
            this.btnSoftStandby.BackColor = System.Drawing.Color.Transparent;
            this.btnSoftStandby.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.Green;
            this.btnSoftStandby.ButtonLedState = false;
            this.btnSoftStandby.ButtonText = "IdSoftStandby";
            this.btnSoftStandby.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSoftStandby.IsHoverEnabled = true;
            this.btnSoftStandby.Location = new System.Drawing.Point(28, 23);
            this.btnSoftStandby.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSoftStandby.Name = "btnSoftStandby";
            this.btnSoftStandby.Size = new System.Drawing.Size(182, 45);
            this.btnSoftStandby.TabIndex = 10;
            this.btnSoftStandby.UseSmallHoverHighlight = true;
            // 
            // meterCh3
            // 
            this.meterCh3.BackColor = System.Drawing.Color.Transparent;
            this.meterCh3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("meterCh3.BackgroundImage")));
            this.meterCh3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.meterCh3.Location = new System.Drawing.Point(386, 135);
            this.meterCh3.Margin = new System.Windows.Forms.Padding(4);
            this.meterCh3.Name = "meterCh3";
            this.meterCh3.Size = new System.Drawing.Size(45, 205);
            this.meterCh3.TabIndex = 70;
            this.meterCh3.Value = 0D;
            // 
            // meterCh2
            // 
            this.meterCh2.BackColor = System.Drawing.Color.Transparent;
            this.meterCh2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("meterCh2.BackgroundImage")));
            this.meterCh2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.meterCh2.Location = new System.Drawing.Point(224, 135);
            this.meterCh2.Margin = new System.Windows.Forms.Padding(4);
            this.meterCh2.Name = "meterCh2";
            this.meterCh2.Size = new System.Drawing.Size(45, 205);
            this.meterCh2.TabIndex = 71;
            this.meterCh2.Value = 0D;
            // 
            // meterCh1
            // 
            this.meterCh1.BackColor = System.Drawing.Color.Transparent;
            this.meterCh1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("meterCh1.BackgroundImage")));
            this.meterCh1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.meterCh1.Location = new System.Drawing.Point(62, 135);
            this.meterCh1.Margin = new System.Windows.Forms.Padding(4);
            this.meterCh1.Name = "meterCh1";
            this.meterCh1.Size = new System.Drawing.Size(45, 205);
            this.meterCh1.TabIndex = 72;
            this.meterCh1.Value = 0D;
            // 
            // labelOnline
            // 
            this.labelOnline.AutoSize = true;
            this.labelOnline.BackColor = System.Drawing.Color.Transparent;
            this.labelOnline.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelOnline.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.labelOnline, "");
            this.labelOnline.Location = new System.Drawing.Point(574, 38);
            this.labelOnline.Name = "labelOnline";
            this.labelOnline.Size = new System.Drawing.Size(53, 15);
            this.labelOnline.TabIndex = 74;
            this.labelOnline.Text = "IdOnline";
            // 
            // ledOnline
            // 
            this.ledOnline.BackColor = System.Drawing.Color.Transparent;
            this.ledOnline.Led = AlriVex.Controls.LedControl.LedType.Green;
            this.ledOnline.LedState = false;
            this.ledOnline.Location = new System.Drawing.Point(549, 36);
            this.ledOnline.Margin = new System.Windows.Forms.Padding(4);
            this.ledOnline.Name = "ledOnline";
            this.ledOnline.Size = new System.Drawing.Size(19, 19);
            this.ledOnline.TabIndex = 73;
            this.ledOnline.UseDiffuseGlow = true;
            // 
            // MainControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::SolteTo.Properties.Resources.ImgAmpMainNew_Metal;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.labelOnline);
            this.Controls.Add(this.ledOnline);
            this.Controls.Add(this.meterCh1);
            this.Controls.Add(this.meterCh2);
            this.Controls.Add(this.meterCh3);
            this.Controls.Add(this.meterCh4);
            this.Controls.Add(this.labelCh1);
            this.Controls.Add(this.ledThermCh1);
            this.Controls.Add(this.ledFaultCh1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnMuteCh1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbCh1);
            this.Controls.Add(this.faderCh1);
            this.Controls.Add(this.labelCh2);
            this.Controls.Add(this.ledThermCh2);
            this.Controls.Add(this.ledFaultCh2);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btnMuteCh2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbCh2);
            this.Controls.Add(this.faderCh2);
            this.Controls.Add(this.labelCh4);
            this.Controls.Add(this.ledThermCh4);
            this.Controls.Add(this.ledFaultCh4);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.btnMuteCh4);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.tbCh4);
            this.Controls.Add(this.faderCh4);
            this.Controls.Add(this.labelCh3);
            this.Controls.Add(this.ledThermCh3);
            this.Controls.Add(this.ledFaultCh3);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.btnMuteCh3);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.tbCh3);
            this.Controls.Add(this.faderCh3);
            this.Controls.Add(this.labelInOverride);
            this.Controls.Add(this.ledOverride);
            this.Controls.Add(this.ledStandby);
            this.Controls.Add(this.labelInStandby);
            this.Controls.Add(this.btnSoftStandby);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "MainControl";
            this.Size = new System.Drawing.Size(726, 488);
            this.Controls.SetChildIndex(this.btnSoftStandby, 0);
            this.Controls.SetChildIndex(this.labelInStandby, 0);
            this.Controls.SetChildIndex(this.ledStandby, 0);
            this.Controls.SetChildIndex(this.ledOverride, 0);
            this.Controls.SetChildIndex(this.labelInOverride, 0);
            this.Controls.SetChildIndex(this.faderCh3, 0);
            this.Controls.SetChildIndex(this.tbCh3, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.btnMuteCh3, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.ledFaultCh3, 0);
            this.Controls.SetChildIndex(this.ledThermCh3, 0);
            this.Controls.SetChildIndex(this.labelCh3, 0);
            this.Controls.SetChildIndex(this.faderCh4, 0);
            this.Controls.SetChildIndex(this.tbCh4, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.btnMuteCh4, 0);
            this.Controls.SetChildIndex(this.label8, 0);
            this.Controls.SetChildIndex(this.ledFaultCh4, 0);
            this.Controls.SetChildIndex(this.ledThermCh4, 0);
            this.Controls.SetChildIndex(this.labelCh4, 0);
            this.Controls.SetChildIndex(this.faderCh2, 0);
            this.Controls.SetChildIndex(this.tbCh2, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.btnMuteCh2, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.ledFaultCh2, 0);
            this.Controls.SetChildIndex(this.ledThermCh2, 0);
            this.Controls.SetChildIndex(this.labelCh2, 0);
            this.Controls.SetChildIndex(this.faderCh1, 0);
            this.Controls.SetChildIndex(this.tbCh1, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.btnMuteCh1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.ledFaultCh1, 0);
            this.Controls.SetChildIndex(this.ledThermCh1, 0);
            this.Controls.SetChildIndex(this.labelCh1, 0);
            this.Controls.SetChildIndex(this.meterCh4, 0);
            this.Controls.SetChildIndex(this.meterCh3, 0);
            this.Controls.SetChildIndex(this.meterCh2, 0);
            this.Controls.SetChildIndex(this.meterCh1, 0);
            this.Controls.SetChildIndex(this._ignorePacketControl, 0);
            this.Controls.SetChildIndex(this.ledOnline, 0);
            this.Controls.SetChildIndex(this.labelOnline, 0);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
