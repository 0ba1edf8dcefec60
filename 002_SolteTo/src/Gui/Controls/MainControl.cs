/*
 * Presents a four-channel amplifier panel with per-channel name labels, level meters, faders, dB
 * text boxes, mute buttons and fault and thermal LEDs, plus soft-standby, standby, override and
 * online indicators. User edits on a channel are mirrored between its fader and text box, written
 * into the live preset's volume object, announced to config observers and transmitted to the
 * device. Going the other way, the ApplyUpdate overloads push document values into the controls
 * while DisableEventsFlag is set, so the change events they cause are ignored. Sync packets are
 * queued under a lock as they arrive and decoded on the monitor timer tick, which also sets the
 * status LEDs. Signal-monitor packets drive the meters, which are blanked when locked out, when a
 * modal worker is active, when the amplifier is in standby, or when a channel is faulted.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using SolteTo.Gui.Observer;
using SolteTo.AppTasks;
using SolteTo.Device.Config;
using SolteTo.Device.PresetObj;
using SolteTo.Device.GlobalObj;
using SolteTo.Device.Net;
using SolteTo.Gui.Commands;
using SolteTo.Framework;
using AlriVex.Controls;
using SolteTo.Gui.Localisation;

namespace SolteTo.Gui.Controls
{
    /// <summary>
    /// Builds on BaseCommsControl and overrides its hooks for device status, sync and
    /// signal-monitor packets, observer notifications and the timer tick, keeping the panel and the
    /// document in step.
    /// </summary>
    public class MainControl : BaseCommsControl
    {
        /// <summary>
        /// Delegate matching the packet-plus-verb shape of the packet handlers, such as
        /// OnSyncPacketReceived.
        /// </summary>
        protected delegate void OnPacketHandlerDelegate(BaseNetPacket packet, CommsAction verb);

        /// <summary>
        /// Guard for the per-channel handlers. While one handler copies a value between a channel's
        /// fader and text box, any nested change event back into a handler returns at once, so one
        /// user action writes and transmits the preset object once.
        /// </summary>
        bool _blockFaderTextEvents = false;
        /// <summary>
        /// Set from the standby state of the latest decoded sync packet. While true,
        /// OnSigMonPacketReceived blanks every meter instead of showing levels.
        /// </summary>
        bool _ampInStandby = false;

        /// <summary>
        /// Lock shared by OnSyncPacketReceived, which adds to the queue, and
        /// OnMonitorTimerTickCustom, which drains it; both touch the list only while holding it.
        /// </summary>
        object _syncQueueLock = new object();
        /// <summary>
        /// Sync packets waiting to be decoded on the next timer tick. The list is created in
        /// OnInitialUpdate, so packet arrival and the tick both rely on that having run first.
        /// </summary>
        List<NetPacketSync> _queuedSyncs;

        /// <summary>
        /// Designer container, disposed in Dispose when not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ButtonControl btnSoftStandby;
        private LedControl ledStandby;
        private Label labelInStandby;
        private LedControl ledOverride;
        private Label labelInOverride;
        private LedControl ledThermCh3;
        private LedControl ledFaultCh3;
        private Label labelCh3;
        private Label label6;
        private ButtonControl btnMuteCh3;
        private Label label5;
        private VolumeTextEdit tbCh3;
        private FaderControl faderCh3;
        private Label labelCh4;
        private LedControl ledThermCh4;
        private LedControl ledFaultCh4;
        private Label label8;
        private ButtonControl btnMuteCh4;
        private Label label7;
        private VolumeTextEdit tbCh4;
        private FaderControl faderCh4;
        private Label labelCh2;
        private LedControl ledThermCh2;
        private LedControl ledFaultCh2;
        private Label label4;
        private ButtonControl btnMuteCh2;
        private Label label3;
        private VolumeTextEdit tbCh2;
        private FaderControl faderCh2;
        private Label labelCh1;
        private LedControl ledThermCh1;
        private LedControl ledFaultCh1;
        private Label label2;
        private ButtonControl btnMuteCh1;
        private Label label1;
        private VolumeTextEdit tbCh1;
        private FaderControl faderCh1;
        private SqMeterControl meterCh4;
        private SqMeterControl meterCh3;
        private SqMeterControl meterCh2;
        private SqMeterControl meterCh1;
        private Label labelOnline;
        private LedControl ledOnline;

        /// <summary>
        /// Only builds the controls; event wiring and the first data load wait for OnInitialUpdate,
        /// when Document is available.
        /// </summary>
        public MainControl()
        {
            InitializeComponent();
        } 
        /// <summary>
        /// One-time setup after the document is attached. The sync queue is created, the meters are
        /// blanked and the handlers are attached before the access rules are applied.
        /// </summary>
        public override void OnInitialUpdate()
        {
            base.OnInitialUpdate();

            var wframe = ControlRenderSet.DrcRenderControl;

            _queuedSyncs = new List<NetPacketSync>();
            SyncSafety.GlobalReset();

            //set the meters to fully off
            SetAllMetersToOff();

            // hook up events
            btnSoftStandby.Click += OnSoftStandbyChanged;

            // Each channel's mute button, text box and fader all feed one handler, which tells
            // them apart by sender.
            btnMuteCh1.Click += OnCh1Changed;
            tbCh1.VolumeChanged += OnCh1Changed;

            btnMuteCh2.Click += OnCh2Changed;
            tbCh2.VolumeChanged += OnCh2Changed;

            btnMuteCh3.Click += OnCh3Changed;
            tbCh3.VolumeChanged += OnCh3Changed;

            btnMuteCh4.Click += OnCh4Changed;
            tbCh4.VolumeChanged += OnCh4Changed;

            faderCh1.ValueChanged += OnCh1Changed;
            faderCh2.ValueChanged += OnCh2Changed;
            faderCh3.ValueChanged += OnCh3Changed;
            faderCh4.ValueChanged += OnCh4Changed;
        
            // Applies channel access now; later changes arrive through
            // OnConfigObserverOutputChannelAccessChanged.
            ApplyUpdate(((SolteToCfgDoc)Document).OutputChannelAccess);     
        }
        /// <summary>
        /// Full refresh from the document. Every object is applied with forceUpdate true, so a
        /// focused text box is overwritten too, unlike observer-driven updates.
        /// </summary>
        public override void OnUpdate()
        {
            base.OnUpdate();

            SolteToCfgDoc doc = (SolteToCfgDoc)Document;

            ApplyUpdate(true, doc.GlobalObjects.GObjForceStandby);

            ApplyUpdate(true, doc.GlobalObjects.GObjNameOutput1);
            ApplyUpdate(true, doc.GlobalObjects.GObjNameOutput2);
            ApplyUpdate(true, doc.GlobalObjects.GObjNameOutput3);
            ApplyUpdate(true, doc.GlobalObjects.GObjNameOutput4);

            ApplyUpdate(true, doc.LivePreset.PObjAmpCh1CbOutputLevel);
            ApplyUpdate(true, doc.LivePreset.PObjAmpCh2CbOutputLevel);
            ApplyUpdate(true, doc.LivePreset.PObjAmpCh3CbOutputLevel);
            ApplyUpdate(true, doc.LivePreset.PObjAmpCh4CbOutputLevel);

            ApplyUpdate(doc.OutputChannelAccess);
        }
        /// <summary>
        /// Copies a boolean global object into the panel. Only the force-standby object is handled,
        /// lighting the soft-standby button LED; any other number falls through. DisableEventsFlag
        /// is raised around the change so OnSoftStandbyChanged ignores it rather than sending the
        /// value back.
        /// </summary>
        void ApplyUpdate(Boolean forceUpdate, GlobalObjBooleanFlag gObj)
        {
            DisableEventsFlag = true;

            switch ((BaseGlobalObject.GlobalObjects)gObj.GlobalObjectNumber)
            {
                case BaseGlobalObject.GlobalObjects.GOBJ_FORCE_STANDBY:
                    {
                        btnSoftStandby.ButtonLedState = gObj.Flag;
                        break;
                    }
            }
            DisableEventsFlag = false;
        }
        /// <summary>
        /// Copies an output name string into the matching channel label; numbers other than the
        /// four output names are ignored. Events are disabled meanwhile, as in the other overloads.
        /// </summary>
        void ApplyUpdate(Boolean forceUpdate, GlobalObjNameString gObj)
        {
            DisableEventsFlag = true;

            switch ((BaseGlobalObject.GlobalObjects)gObj.GlobalObjectNumber)
            {
                case BaseGlobalObject.GlobalObjects.GOBJ_NAME_OUTPUT1:
                    {
                        labelCh1.Text = gObj.NameString;
                        break;
                    }
                case BaseGlobalObject.GlobalObjects.GOBJ_NAME_OUTPUT2:
                    {
                        labelCh2.Text = gObj.NameString;
                        break;
                    }
                case BaseGlobalObject.GlobalObjects.GOBJ_NAME_OUTPUT3:
                    {
                        labelCh3.Text = gObj.NameString;
                        break;
                    }
                case BaseGlobalObject.GlobalObjects.GOBJ_NAME_OUTPUT4:
                    {
                        labelCh4.Text = gObj.NameString;
                        break;
                    }
            }

            DisableEventsFlag = false;
        }
        /// <summary>
        /// Copies one of the four channel volume-LUT objects into its strip; any other preset
        /// object changes nothing. ConvertLutIndexToDouble turns the LUT index into a dB value,
        /// which is shown as-is in the text box and mapped by FaderLut to a fader percentage.
        /// </summary>
        void ApplyUpdate(Boolean forceUpdate, BasePresetObject pObj)
        {
            DisableEventsFlag = true;

            if (pObj is PresetObjDspVolumeLut)
            {
                PresetObjDspVolumeLut pObjLut = pObj as PresetObjDspVolumeLut;

                switch (pObjLut.PresetObjectNumber)
                {
                    case (UInt16)BasePresetObject.PresetObjects.POBJ_DSP_CB_EXTENDED_AMP_CH1_OUT_LEVEL_LUT:
                        {
                            // When the update is not forced and the user has focus in this text
                            // box, the fader and text are left alone so a value being typed is not
                            // replaced; the mute state and colour are still updated.
                            if (forceUpdate || !tbCh1.Focused)
                            {
                                faderCh1.Value = FaderLut.ConvertValueToFaderPercentage(PresetObjDspVolumeLut.ConvertLutIndexToDouble(pObjLut.VolumeIndex));
                                tbCh1.Volume = PresetObjDspVolumeLut.ConvertLutIndexToDouble(pObjLut.VolumeIndex);
                            }
                            // The mute LED follows the object on every update, focused or not, and
                            // the text colour is recomputed from it.
                            btnMuteCh1.ButtonLedState = pObjLut.Muted;
                            UpdateVolumeTextColour(tbCh1, labelCh1, btnMuteCh1.ButtonLedState);
                            break;
                        }
                    case (UInt16)BasePresetObject.PresetObjects.POBJ_DSP_CB_EXTENDED_AMP_CH2_OUT_LEVEL_LUT:
                        {
                            if (forceUpdate || !tbCh2.Focused)
                            {
                                faderCh2.Value = FaderLut.ConvertValueToFaderPercentage(PresetObjDspVolumeLut.ConvertLutIndexToDouble(pObjLut.VolumeIndex));
                                tbCh2.Volume = PresetObjDspVolumeLut.ConvertLutIndexToDouble(pObjLut.VolumeIndex);
                            }
                            btnMuteCh2.ButtonLedState = pObjLut.Muted;
                            UpdateVolumeTextColour(tbCh2, labelCh2, btnMuteCh2.ButtonLedState);
                            break;
                        }
                    case (UInt16)BasePresetObject.PresetObjects.POBJ_DSP_CB_EXTENDED_AMP_CH3_OUT_LEVEL_LUT:
                        {
                            if (forceUpdate || !tbCh3.Focused)
                            {
                                faderCh3.Value = FaderLut.ConvertValueToFaderPercentage(PresetObjDspVolumeLut.ConvertLutIndexToDouble(pObjLut.VolumeIndex));
                                tbCh3.Volume = PresetObjDspVolumeLut.ConvertLutIndexToDouble(pObjLut.VolumeIndex);
                            }
                            btnMuteCh3.ButtonLedState = pObjLut.Muted;
                            UpdateVolumeTextColour(tbCh3, labelCh3, btnMuteCh3.ButtonLedState);
                            break;
                        }
                    case (UInt16)BasePresetObject.PresetObjects.POBJ_DSP_CB_EXTENDED_AMP_CH4_OUT_LEVEL_LUT:
                        {
                            if (forceUpdate || !tbCh4.Focused)
                            {
                                faderCh4.Value = FaderLut.ConvertValueToFaderPercentage(PresetObjDspVolumeLut.ConvertLutIndexToDouble(pObjLut.VolumeIndex));
                                tbCh4.Volume = PresetObjDspVolumeLut.ConvertLutIndexToDouble(pObjLut.VolumeIndex);
                            }
                            btnMuteCh4.ButtonLedState = pObjLut.Muted;
                            UpdateVolumeTextColour(tbCh4, labelCh4, btnMuteCh4.ButtonLedState);
                            break;
                        }

                    default:
                        break;
                }
            }
            DisableEventsFlag = false;
        }
        /// <summary>
        /// Enables each channel's label, fader, meter, text box and mute button when the access
        /// object grants that channel, and otherwise only when the current authentication token is
        /// authenticated. For example, Channel2 false with no authenticated user disables all five
        /// channel 2 controls, and after authentication the next call enables them again. The fault
        /// and thermal LEDs are not touched.
        /// </summary>
        void ApplyUpdate(OutputChannelAccess outputChannelAccess)
        {
            //security override
            bool _bOverride = ApplicationManager.AuthenticationProvider.AuthenticationToken.IsAuthenticated;
            //output 1
            labelCh1.Enabled = ((outputChannelAccess.Channel1) ? true : _bOverride);
            faderCh1.Enabled = ((outputChannelAccess.Channel1) ? true : _bOverride);
            meterCh1.Enabled = ((outputChannelAccess.Channel1) ? true : _bOverride);
            tbCh1.Enabled = ((outputChannelAccess.Channel1) ? true : _bOverride);
            btnMuteCh1.Enabled = ((outputChannelAccess.Channel1) ? true : _bOverride);
            // output 2
            labelCh2.Enabled = ((outputChannelAccess.Channel2) ? true : _bOverride);
            faderCh2.Enabled = ((outputChannelAccess.Channel2) ? true : _bOverride);
            meterCh2.Enabled = ((outputChannelAccess.Channel2) ? true : _bOverride);
            tbCh2.Enabled = ((outputChannelAccess.Channel2) ? true : _bOverride);
            btnMuteCh2.Enabled = ((outputChannelAccess.Channel2) ? true : _bOverride);
            // output 3
            labelCh3.Enabled = ((outputChannelAccess.Channel3) ? true : _bOverride);
            faderCh3.Enabled = ((outputChannelAccess.Channel3) ? true : _bOverride);
            meterCh3.Enabled = ((outputChannelAccess.Channel3) ? true : _bOverride);
            tbCh3.Enabled = ((outputChannelAccess.Channel3) ? true : _bOverride);
            btnMuteCh3.Enabled = ((outputChannelAccess.Channel3) ? true : _bOverride);
            // output 4
            labelCh4.Enabled = ((outputChannelAccess.Channel4) ? true : _bOverride);
            faderCh4.Enabled = ((outputChannelAccess.Channel4) ? true : _bOverride);
            meterCh4.Enabled = ((outputChannelAccess.Channel4) ? true : _bOverride);
            tbCh4.Enabled = ((outputChannelAccess.Channel4) ? true : _bOverride);
            btnMuteCh4.Enabled = ((outputChannelAccess.Channel4) ? true : _bOverride);
        }

        /// <summary>
        /// Handles soft-standby clicks. Switching on needs a Yes in the confirmation box; switching
        /// off does not. A click from any other sender returns without writing anything.
        /// </summary>
        void OnSoftStandbyChanged(Object sender, EventArgs e)
        {
            if (DisableEventsFlag)
                return;

            if (sender == btnSoftStandby)
            {
                if (!btnSoftStandby.ButtonLedState)
                {
                    // If the user answers No, the LED stays off, and the steps below still run,
                    // writing and transmitting that off state.
                    if (MessageBox.Show(Strings.IdAreYouSureSoftStandbyMode, Strings.IdApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                    {
                        btnSoftStandby.ButtonLedState = true;
                    }
                }
                else
                {
                    btnSoftStandby.ButtonLedState = false;
                }
            }
            else
                return;

            // The button's state is written into the force-standby global object, the document is
            // marked modified, observers are told with User as the source, and the object is sent
            // to the device.
            SolteToCfgDoc doc = (SolteToCfgDoc)Document;
            GlobalObjBooleanFlag gObj = doc.GlobalObjects.GObjForceStandby;
            gObj.Flag = btnSoftStandby.ButtonLedState;
            doc.IsModified = true;
            DoNotifyGlobalObjectChange(ConfigObserver.NotifySource.User, gObj);
            TransmitGlobalObject(gObj, true);
        }
        /// <summary>
        /// Channel 1 handler shared by the mute button, text box and fader. A mute click toggles
        /// the mute state and recolours the text; a text edit moves the fader to match; a fader
        /// move sets the text box. The volume sent is always read from the text box, so the text
        /// box is the value of record on all three paths.
        /// </summary>
        void OnCh1Changed(Object sender, EventArgs e)
        {
            if (DisableEventsFlag)
                return;

            // Stops a nested call, caused by setting the partner control below, from running the
            // whole write a second time.
            if (_blockFaderTextEvents)
                return;

            _blockFaderTextEvents = true;

            if(sender == btnMuteCh1)
            {
                btnMuteCh1.ButtonLedState = !btnMuteCh1.ButtonLedState;
                UpdateVolumeTextColour(tbCh1, labelCh1, btnMuteCh1.ButtonLedState);
            }
            else if(sender == tbCh1)
			{
                // Text to fader: the typed dB value is mapped by FaderLut to the fader percentage.
                faderCh1.Value = FaderLut.ConvertValueToFaderPercentage(tbCh1.Volume);
            }
            else if(sender == faderCh1)
			{
                // The text box is set from the fader percentage, so a fader move also ends in the
                // text box value that is written below.
                tbCh1.Volume = FaderLut.GetFaderValueFromPercentage(faderCh1.Value, true);
            }

            SolteToCfgDoc doc = (SolteToCfgDoc)Document;

            // The live preset's channel 1 object is updated in place, then notified to observers
            // with User as the source and transmitted to the device.
            PresetObjDspVolumeLut pObj = (PresetObjDspVolumeLut)doc.LivePreset.GetPresetObject((UInt16)BasePresetObject.PresetObjects.POBJ_DSP_CB_EXTENDED_AMP_CH1_OUT_LEVEL_LUT);
            pObj.Muted = btnMuteCh1.ButtonLedState;
            // ConvertDoubleToLutIndex turns the dB value into the index stored in the object, the
            // reverse of the conversion used when applying updates.
            pObj.VolumeIndex = PresetObjDspVolumeLut.ConvertDoubleToLutIndex((Double)tbCh1.Volume);
            NetPacketPobj writePacket = (NetPacketPobj)pObj.GetPresetObjectWritePacket(true);
            doc.IsModified = true;
            DoNotifyPresetObjectChange(ConfigObserver.NotifySource.User, pObj);
            TransmitPresetObject(pObj, true);

            // Cleared only after the write, so the guard covers the whole update.
            _blockFaderTextEvents = false;
        }
        /// <summary>
        /// Same flow as OnCh1Changed, for channel 2's controls and LUT object.
        /// </summary>
        void OnCh2Changed(Object sender, EventArgs e)
        {
            if (DisableEventsFlag)
                return;

            if (_blockFaderTextEvents)
                return;

            _blockFaderTextEvents = true;

            if (sender == btnMuteCh2)
            {
                btnMuteCh2.ButtonLedState = !btnMuteCh2.ButtonLedState;
                UpdateVolumeTextColour(tbCh2, labelCh2, btnMuteCh2.ButtonLedState);
            }
            else if (sender == tbCh2)
            {
                faderCh2.Value = FaderLut.ConvertValueToFaderPercentage(tbCh2.Volume);
            }
            else if (sender == faderCh2)
            {
                tbCh2.Volume = FaderLut.GetFaderValueFromPercentage(faderCh2.Value, true);
            }

            SolteToCfgDoc doc = (SolteToCfgDoc)Document;

            PresetObjDspVolumeLut pObj = (PresetObjDspVolumeLut)doc.LivePreset.GetPresetObject((UInt16)BasePresetObject.PresetObjects.POBJ_DSP_CB_EXTENDED_AMP_CH2_OUT_LEVEL_LUT);
            pObj.Muted = btnMuteCh2.ButtonLedState;
            pObj.VolumeIndex = PresetObjDspVolumeLut.ConvertDoubleToLutIndex((Double)tbCh2.Volume);
            doc.IsModified = true;
            DoNotifyPresetObjectChange(ConfigObserver.NotifySource.User, pObj);
            TransmitPresetObject(pObj, true);
            _blockFaderTextEvents = false;
        }
        /// <summary>
        /// Same flow as OnCh1Changed, for channel 3's controls and LUT object.
        /// </summary>
        void OnCh3Changed(Object sender, EventArgs e)
        {
            if (DisableEventsFlag)
                return;

            if (_blockFaderTextEvents)
                return;

            _blockFaderTextEvents = true;

            if (sender == btnMuteCh3)
            {
                btnMuteCh3.ButtonLedState = !btnMuteCh3.ButtonLedState;
                UpdateVolumeTextColour(tbCh3, labelCh3, btnMuteCh3.ButtonLedState);
            }
            else if (sender == tbCh3)
            {
                faderCh3.Value = FaderLut.ConvertValueToFaderPercentage(tbCh3.Volume);
            }
            else if (sender == faderCh3)
            {
                tbCh3.Volume = FaderLut.GetFaderValueFromPercentage(faderCh3.Value, true);
            }

            SolteToCfgDoc doc = (SolteToCfgDoc)Document;

            PresetObjDspVolumeLut pObj = (PresetObjDspVolumeLut)doc.LivePreset.GetPresetObject((UInt16)BasePresetObject.PresetObjects.POBJ_DSP_CB_EXTENDED_AMP_CH3_OUT_LEVEL_LUT);
            pObj.Muted = btnMuteCh3.ButtonLedState;
            pObj.VolumeIndex = PresetObjDspVolumeLut.ConvertDoubleToLutIndex((Double)tbCh3.Volume);
            doc.IsModified = true;
            DoNotifyPresetObjectChange(ConfigObserver.NotifySource.User, pObj);
            TransmitPresetObject(pObj, true);
            _blockFaderTextEvents = false;
        }
        /// <summary>
        /// Same flow as OnCh1Changed, for channel 4's controls and LUT object.
        /// </summary>
        void OnCh4Changed(Object sender, EventArgs e)
        {
            if (DisableEventsFlag)
                return;

            if (_blockFaderTextEvents)
                return;

            _blockFaderTextEvents = true;

            if (sender == btnMuteCh4)
            {
                btnMuteCh4.ButtonLedState = !btnMuteCh4.ButtonLedState;
                UpdateVolumeTextColour(tbCh4, labelCh4, btnMuteCh4.ButtonLedState);
            }
            else if (sender == tbCh4)
            {
                faderCh4.Value = FaderLut.ConvertValueToFaderPercentage(tbCh4.Volume);
            }
            else if (sender == faderCh4)
            {
                tbCh4.Volume = FaderLut.GetFaderValueFromPercentage(faderCh4.Value, true);
            }

            SolteToCfgDoc doc = (SolteToCfgDoc)Document;

            PresetObjDspVolumeLut pObj = (PresetObjDspVolumeLut)doc.LivePreset.GetPresetObject((UInt16)BasePresetObject.PresetObjects.POBJ_DSP_CB_EXTENDED_AMP_CH4_OUT_LEVEL_LUT);
            pObj.Muted = btnMuteCh4.ButtonLedState;
            pObj.VolumeIndex = PresetObjDspVolumeLut.ConvertDoubleToLutIndex((Double)tbCh4.Volume);
            doc.IsModified = true;
            DoNotifyPresetObjectChange(ConfigObserver.NotifySource.User, pObj);
            TransmitPresetObject(pObj, true);
            _blockFaderTextEvents = false;
        }
        /// <summary>
        /// When muted, both the text box and the label turn red. When unmuted, the text box returns
        /// to the colour the designer gives it and the label returns to WhiteSmoke.
        /// </summary>
        void UpdateVolumeTextColour(VolumeTextEdit tb, Label lb, Boolean isMuted)
		{
            if(isMuted)
			{
                tb.ForeColor = Color.Red;
                lb.ForeColor = Color.Red;
            }
            else
			{
                tb.ForeColor = Color.FromArgb(173, 255, 0);
                lb.ForeColor = Color.WhiteSmoke;
            }
        }

        /// <summary>
        /// Clears all four meters. Used at startup, when the device goes offline, and whenever
        /// meter display is suppressed.
        /// </summary>
        void SetAllMetersToOff()
        {
            meterCh1.ClearMeter();
            meterCh2.ClearMeter();
            meterCh3.ClearMeter();
            meterCh4.ClearMeter();
        }
        /// <summary>
        /// Switches off every per-channel fault and thermal LED, plus standby and override; called
        /// when the device leaves the online state.
        /// </summary>
        void SetAllStatusLedsToOff()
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
        /// Each channel LED lights when its bit in AmpFaultSummary is set. For example, a summary
        /// with only the AMP_THERM_CH2 bit set lights ledThermCh2 and leaves the other seven off.
        /// Standby and override light for any non-zero state byte.
        /// </summary>
        void SetStatusLedsFromSync(NetPacketSync pkt)
        {
            //channel status
            ledFaultCh1.LedState = !((pkt.AmpFaultSummary & (Byte)NetPacketSync.AmpFaultSummaryBits.AMP_FAULT_CH1) == 0);
            ledThermCh1.LedState = !((pkt.AmpFaultSummary & (Byte)NetPacketSync.AmpFaultSummaryBits.AMP_THERM_CH1) == 0);
            ledFaultCh2.LedState = !((pkt.AmpFaultSummary & (Byte)NetPacketSync.AmpFaultSummaryBits.AMP_FAULT_CH2) == 0);
            ledThermCh2.LedState = !((pkt.AmpFaultSummary & (Byte)NetPacketSync.AmpFaultSummaryBits.AMP_THERM_CH2) == 0);
            ledFaultCh3.LedState = !((pkt.AmpFaultSummary & (Byte)NetPacketSync.AmpFaultSummaryBits.AMP_FAULT_CH3) == 0);
            ledThermCh3.LedState = !((pkt.AmpFaultSummary & (Byte)NetPacketSync.AmpFaultSummaryBits.AMP_THERM_CH3) == 0);
            ledFaultCh4.LedState = !((pkt.AmpFaultSummary & (Byte)NetPacketSync.AmpFaultSummaryBits.AMP_FAULT_CH4) == 0);
            ledThermCh4.LedState = !((pkt.AmpFaultSummary & (Byte)NetPacketSync.AmpFaultSummaryBits.AMP_THERM_CH4) == 0);

            ledStandby.LedState = !(pkt.AmpStandbyState == 0);
            ledOverride.LedState = !(pkt.AmpOverrideState == 0);
        }

        /// <summary>
        /// Applies name and boolean global object changes from other sources; notifications whose
        /// source object is this control are skipped.
        /// </summary>
        protected override void OnConfigObserverGlobalObjectChanged(ConfigObserver.NotifySource src, BaseGlobalObject gObj, Object notificationSrcObject)
        {
            base.OnConfigObserverGlobalObjectChanged(src, gObj, notificationSrcObject);

            if (notificationSrcObject == (Object)this)
                return;

            if (gObj is GlobalObjNameString)
            {
                ApplyUpdate(false, gObj as GlobalObjNameString);
            }
            else if(gObj is GlobalObjBooleanFlag)
            {
                ApplyUpdate(false, gObj as GlobalObjBooleanFlag);
            }
        }
        /// <summary>
        /// Preset object changes from other sources are applied without forcing, so a text box with
        /// focus keeps what is being typed.
        /// </summary>
        protected override void OnConfigObserverPresetObjectChanged(ConfigObserver.NotifySource src, BasePresetObject pObj, Object notificationSrcObject)
        {
            base.OnConfigObserverPresetObjectChanged(src, pObj, notificationSrcObject);

            if (notificationSrcObject == (Object)this)
                return;

            ApplyUpdate(false, pObj);
        }
        /// <summary>
        /// Reapplies channel enabling from the document's current access object each time it
        /// changes.
        /// </summary>
        protected override void OnConfigObserverOutputChannelAccessChanged(object sender, EventArgs e)
        {
            base.OnConfigObserverOutputChannelAccessChanged(sender, e);

            SolteToCfgDoc doc = (SolteToCfgDoc)Document;
            ApplyUpdate(doc.OutputChannelAccess);
        }
        /// <summary>
        /// After the base handling, runs a Retrieve command so the configuration is read back from
        /// the device.
        /// </summary>
        protected override void OnSeizeReleased()
        {
            base.OnSeizeReleased();

            // request retrieve
            SendOrRetrieveConfig soRcmd = new SendOrRetrieveConfig(IpConnectControl.UserConnectRequest.Retrieve);
            soRcmd.Execute();
        }

        /// <summary>
        /// Status changes may arrive off the UI thread. In that case the call is marshalled with
        /// Invoke and re-enters this method on the UI thread, where the base handler and the
        /// control updates run.
        /// </summary>
        protected override void OnDeviceStatusChanged(DeviceStatus status)
        {
            //make sure we are invoking on the main thread
            if (this.InvokeRequired == false)
            {
                base.OnDeviceStatusChanged(status);

                // Any status other than Online blanks the meters and status LEDs and switches off
                // the online LED.
                if (status != DeviceStatus.Online)
                {
                    SetAllMetersToOff();
                    SetAllStatusLedsToOff();
                    ledOnline.LedState = false;
                }
                else
                {  
                    // Only the online LED is set here; the status LEDs wait for the next decoded
                    // sync packet.
                    ledOnline.LedState = true;

                    // WE CAN'T SET ALL THE STATUS LEDS
                    //if we go online we wait for sync packet data
                }
            }
            else
                this.Invoke(new OnDeviceStatusChangedDelegate(OnDeviceStatusChanged), new Object[] { status });
        }
        /// <summary>
        /// Drives the meters from a signal-monitor packet. The checks run in order: locked out,
        /// modal worker active, amplifier in standby. Any of these blanks all meters and stops.
        /// </summary>
        protected override void OnSigMonPacketReceived(NetPacketSmon packet)
        {
            base.OnSigMonPacketReceived(packet);

            // if we are locked out, we won't display anything
            if (_isLockedOut)
            {
                SetAllMetersToOff();
                return;
            }

            // if we are in modal worker, we won't display anything
            if (ConfigObserver.ModalWorkerControlActive)
            {
                SetAllMetersToOff();
                return;
            }

            // if we are in standby, the device won't display anything
            if (_ampInStandby)
            {
                SetAllMetersToOff();
                return;
            }

            // channel 1
            // errors
            if (ledFaultCh1.LedState)
            {
                // The fault LED, set from the last decoded sync packet, serves as the fault state
                // here: a faulted channel shows an empty meter instead of its readback.
                meterCh1.ClearMeter();
            }
            else
            {
                // monitoring
                meterCh1.SetMeter(packet.GetMonitoringValue(NetPacketSmon.SigMonReadbackIndex.DSP_MON_AMP_CH1));
            }
            // channel 2
            // errors
            if (ledFaultCh2.LedState)
            {
                meterCh2.ClearMeter();
            }
            else
            {
                // monitoring
                meterCh2.SetMeter(packet.GetMonitoringValue(NetPacketSmon.SigMonReadbackIndex.DSP_MON_AMP_CH2));
            }
            // channel 3
            // errors
            if (ledFaultCh3.LedState)
            {
                meterCh3.ClearMeter();
            }
            else
            {
                // monitoring
                meterCh3.SetMeter(packet.GetMonitoringValue(NetPacketSmon.SigMonReadbackIndex.DSP_MON_AMP_CH3));
            }
            // channel 4
            // errors
            if (ledFaultCh4.LedState)
            {
                meterCh4.ClearMeter();
            }
            else
            {
                // monitoring
                meterCh4.SetMeter(packet.GetMonitoringValue(NetPacketSmon.SigMonReadbackIndex.DSP_MON_AMP_CH4));
            }
        }
        /// <summary>
        /// Only queues the packet; decoding waits for the timer tick. All packets are dropped while
        /// locked out, and online-sync packets are dropped while a modal worker is active, so other
        /// verbs still get through in that case.
        /// </summary>
        protected override void OnSyncPacketReceived(NetPacketSync packet, CommsAction verb)
        {
            base.OnSyncPacketReceived(packet, verb);

            // Taken so the tick cannot be walking or clearing the list while a packet is added.
            lock (_syncQueueLock)
            {
                // ignore sync packets when we are locked out
                if (_isLockedOut)
                    return;

                // if we are modal and the sync packet is not a config packet, we ignore it
                if (ConfigObserver.ModalWorkerControlActive == true && verb == CommsAction.ACTION_ONLINE_SYNC)
                    return;

                _queuedSyncs.Add(packet);
            }
        }
        /// <summary>
        /// Drains the sync queue on each timer tick. Each packet, in arrival order, is decoded into
        /// the document, has its standby state stored in _ampInStandby, and sets the status LEDs,
        /// so the last packet's values are the ones left showing.
        /// </summary>
        protected override void OnMonitorTimerTickCustom()
        {
            base.OnMonitorTimerTickCustom();

            SolteToCfgDoc doc;

            lock (_syncQueueLock)
            {
                // An empty queue returns at once, leaving the document and LEDs unchanged.
                if (_queuedSyncs.Count == 0)
                    return;

                doc = (SolteToCfgDoc)Document;

                for (Int32 index = 0; index < _queuedSyncs.Count; index++)
                {
                    // An exception for one packet skips only the rest of that packet's steps; the
                    // loop moves on and the queue is still cleared.
                    try
                    {
                        SyncDecoder.DecodeIncomingSync(_queuedSyncs[index], doc);

                        // Convert.ToBoolean of a number is true for any non-zero value.
                        _ampInStandby = Convert.ToBoolean(_queuedSyncs[index].AmpStandbyState);
                        SetStatusLedsFromSync(_queuedSyncs[index]);
                    }
                    catch
                    {
                    }
                }
                // Cleared inside the same lock, so no packet can be added between the loop and the
                // clear and then dropped unseen.
                _queuedSyncs.Clear();
            }
        }

        /// <summary>
        /// Disposes the designer container before handing over to the base.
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
        /// Designer layout. Each of the four channel strips has a name label, meter, fader, mute
        /// button, fault and thermal LEDs, and a dB text box limited to -100 to 10 with one decimal
        /// place. The top row holds the soft-standby button and the standby, override and online
        /// LEDs. Each later SetChildIndex call moves a control to the front, so the last one called
        /// ends on top.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainControl));
            this.labelInStandby = new Label();
            this.labelInOverride = new Label();
            this.labelCh3 = new Label();
            this.label6 = new Label();
            this.label5 = new Label();
            this.labelCh4 = new Label();
            this.label8 = new Label();
            this.label7 = new Label();
            this.labelCh2 = new Label();
            this.label4 = new Label();
            this.label3 = new Label();
            this.labelCh1 = new Label();
            this.label2 = new Label();
            this.label1 = new Label();
            this.meterCh4 = new SqMeterControl();
            this.ledThermCh1 = new LedControl();
            this.ledFaultCh1 = new LedControl();
            this.btnMuteCh1 = new ButtonControl();
            this.tbCh1 = new VolumeTextEdit();
            this.faderCh1 = new FaderControl();
            this.ledThermCh2 = new LedControl();
            this.ledFaultCh2 = new LedControl();
            this.btnMuteCh2 = new ButtonControl();
            this.tbCh2 = new VolumeTextEdit();
            this.faderCh2 = new FaderControl();
            this.ledThermCh4 = new LedControl();
            this.ledFaultCh4 = new LedControl();
            this.btnMuteCh4 = new ButtonControl();
            this.tbCh4 = new VolumeTextEdit();
            this.faderCh4 = new FaderControl();
            this.ledThermCh3 = new LedControl();
            this.ledFaultCh3 = new LedControl();
            this.btnMuteCh3 = new ButtonControl();
            this.tbCh3 = new VolumeTextEdit();
            this.faderCh3 = new FaderControl();
            this.ledOverride = new LedControl();
            this.ledStandby = new LedControl();
            this.btnSoftStandby = new ButtonControl();
            this.meterCh3 = new SqMeterControl();
            this.meterCh2 = new SqMeterControl();
            this.meterCh1 = new SqMeterControl();
            this.labelOnline = new Label();
            this.ledOnline = new LedControl();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // _ignorePacketControl
            // 
            this._ignorePacketControl.Location = new Point(81, 161);
            // 
            // labelInStandby
            // 
            this.labelInStandby.AutoSize = true;
            this.labelInStandby.BackColor = Color.Transparent;
            this.labelInStandby.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelInStandby.ForeColor = Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.labelInStandby, "");
            this.labelInStandby.Location = new Point(250, 38);
            this.labelInStandby.Name = "labelInStandby";
            this.labelInStandby.Size = new Size(73, 15);
            this.labelInStandby.TabIndex = 11;
            this.labelInStandby.Text = "IdInStandby";
            // 
            // labelInOverride
            // 
            this.labelInOverride.AutoSize = true;
            this.labelInOverride.BackColor = Color.Transparent;
            this.labelInOverride.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelInOverride.ForeColor = Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.labelInOverride, "");
            this.labelInOverride.Location = new Point(412, 38);
            this.labelInOverride.Name = "labelInOverride";
            this.labelInOverride.Size = new Size(76, 15);
            this.labelInOverride.TabIndex = 14;
            this.labelInOverride.Text = "IdInOverride";
            // 
            // labelCh3
            // 
            this.labelCh3.AutoEllipsis = true;
            this.labelCh3.BackColor = Color.Transparent;
            this.labelCh3.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelCh3.ForeColor = Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.labelCh3, "");
            this.labelCh3.Location = new Point(365, 78);
            this.labelCh3.Name = "labelCh3";
            this.labelCh3.Size = new Size(158, 20);
            this.labelCh3.TabIndex = 26;
            this.labelCh3.Text = "Channel 3";
            this.labelCh3.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = Color.Transparent;
            this.label6.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.label6, "");
            this.label6.Location = new Point(472, 439);
            this.label6.Name = "label6";
            this.label6.Size = new Size(54, 15);
            this.label6.TabIndex = 27;
            this.label6.Text = "IdTherm";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = Color.Transparent;
            this.label5.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.label5, "");
            this.label5.Location = new Point(472, 419);
            this.label5.Name = "label5";
            this.label5.Size = new Size(44, 15);
            this.label5.TabIndex = 25;
            this.label5.Text = "IdFault";
            // 
            // labelCh4
            // 
            this.labelCh4.AutoEllipsis = true;
            this.labelCh4.BackColor = Color.Transparent;
            this.labelCh4.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelCh4.ForeColor = Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.labelCh4, "");
            this.labelCh4.Location = new Point(527, 78);
            this.labelCh4.Name = "labelCh4";
            this.labelCh4.Size = new Size(158, 20);
            this.labelCh4.TabIndex = 36;
            this.labelCh4.Text = "Channel 4";
            this.labelCh4.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = Color.Transparent;
            this.label8.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.label8, "");
            this.label8.Location = new Point(634, 439);
            this.label8.Name = "label8";
            this.label8.Size = new Size(54, 15);
            this.label8.TabIndex = 37;
            this.label8.Text = "IdTherm";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = Color.Transparent;
            this.label7.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.label7, "");
            this.label7.Location = new Point(634, 419);
            this.label7.Name = "label7";
            this.label7.Size = new Size(44, 15);
            this.label7.TabIndex = 35;
            this.label7.Text = "IdFault";
            // 
            // labelCh2
            // 
            this.labelCh2.AutoEllipsis = true;
            this.labelCh2.BackColor = Color.Transparent;
            this.labelCh2.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelCh2.ForeColor = Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.labelCh2, "");
            this.labelCh2.Location = new Point(203, 78);
            this.labelCh2.Name = "labelCh2";
            this.labelCh2.Size = new Size(158, 20);
            this.labelCh2.TabIndex = 46;
            this.labelCh2.Text = "Channel 2";
            this.labelCh2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = Color.Transparent;
            this.label4.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.label4, "");
            this.label4.Location = new Point(310, 439);
            this.label4.Name = "label4";
            this.label4.Size = new Size(54, 15);
            this.label4.TabIndex = 47;
            this.label4.Text = "IdTherm";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = Color.Transparent;
            this.label3.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.label3, "");
            this.label3.Location = new Point(310, 419);
            this.label3.Name = "label3";
            this.label3.Size = new Size(44, 15);
            this.label3.TabIndex = 45;
            this.label3.Text = "IdFault";
            // 
            // labelCh1
            // 
            this.labelCh1.AutoEllipsis = true;
            this.labelCh1.BackColor = Color.Transparent;
            this.labelCh1.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelCh1.ForeColor = Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.labelCh1, "");
            this.labelCh1.Location = new Point(41, 78);
            this.labelCh1.Name = "labelCh1";
            this.labelCh1.Size = new Size(158, 20);
            this.labelCh1.TabIndex = 56;
            this.labelCh1.Text = "Channel 1";
            this.labelCh1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = Color.Transparent;
            this.label2.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.label2, "");
            this.label2.Location = new Point(148, 439);
            this.label2.Name = "label2";
            this.label2.Size = new Size(54, 15);
            this.label2.TabIndex = 57;
            this.label2.Text = "IdTherm";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.label1, "");
            this.label1.Location = new Point(148, 419);
            this.label1.Name = "label1";
            this.label1.Size = new Size(44, 15);
            this.label1.TabIndex = 55;
            this.label1.Text = "IdFault";
            // 
            // meterCh4
            // 
            this.meterCh4.BackColor = Color.Transparent;
            this.meterCh4.BackgroundImage = ((Image)(resources.GetObject("meterCh4.BackgroundImage")));
            this.meterCh4.BackgroundImageLayout = ImageLayout.Stretch;
            this.meterCh4.Location = new Point(548, 135);
            this.meterCh4.Margin = new Padding(4);
            this.meterCh4.Name = "meterCh4";
            this.meterCh4.Size = new Size(45, 205);
            this.meterCh4.TabIndex = 69;
            this.meterCh4.Value = 0D;
            // 
            // ledThermCh1
            // 
            this.ledThermCh1.BackColor = Color.Transparent;
            this.ledThermCh1.Led = LedControl.LedType.Red;
            this.ledThermCh1.LedState = false;
            this.ledThermCh1.Location = new Point(128, 437);
            this.ledThermCh1.Margin = new Padding(4);
            this.ledThermCh1.Name = "ledThermCh1";
            this.ledThermCh1.Size = new Size(19, 19);
            this.ledThermCh1.TabIndex = 60;
            this.ledThermCh1.UseDiffuseGlow = true;
            // 
            // ledFaultCh1
            // 
            this.ledFaultCh1.BackColor = Color.Transparent;
            this.ledFaultCh1.Led = LedControl.LedType.Red;
            this.ledFaultCh1.LedState = false;
            this.ledFaultCh1.Location = new Point(128, 418);
            this.ledFaultCh1.Margin = new Padding(4);
            this.ledFaultCh1.Name = "ledFaultCh1";
            this.ledFaultCh1.Size = new Size(19, 19);
            this.ledFaultCh1.TabIndex = 58;
            this.ledFaultCh1.UseDiffuseGlow = true;
            // 
            // btnMuteCh1
            // 
            this.btnMuteCh1.BackColor = Color.Transparent;
            this.btnMuteCh1.ButtonLed = ButtonControl.ButtonLedType.Red;
            this.btnMuteCh1.ButtonLedState = false;
            this.btnMuteCh1.ButtonText = "IdMute";
            this.btnMuteCh1.Font = new Font("Arial", 9F, FontStyle.Bold);
            this.btnMuteCh1.IsHoverEnabled = true;
            this.btnMuteCh1.Location = new Point(39, 417);
            this.btnMuteCh1.Margin = new Padding(4);
            this.btnMuteCh1.Name = "btnMuteCh1";
            this.btnMuteCh1.Size = new Size(87, 40);
            this.btnMuteCh1.TabIndex = 59;
            this.btnMuteCh1.UseSmallHoverHighlight = true;
            // 
            // tbCh1
            // 
            this.tbCh1.BackColor = Color.FromArgb(42, 42, 42);
            this.tbCh1.BorderStyle = BorderStyle.FixedSingle;
            this.tbCh1.DecimalPointsString = "N1";
            this.tbCh1.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.tbCh1.ForeColor = Color.FromArgb(173, 255, 0);
            this.tbCh1.Location = new Point(70, 377);
            this.tbCh1.MaxValue = 10D;
            this.tbCh1.MinValue = -100D;
            this.tbCh1.Name = "tbCh1";
            this.tbCh1.Size = new Size(100, 21);
            this.tbCh1.TabIndex = 64;
            this.tbCh1.Text = "0.0dB";
            this.tbCh1.TextAlign = HorizontalAlignment.Center;
            this.tbCh1.Units = "dB";
            this.tbCh1.Volume = 0D;
            // 
            // faderCh1
            // 
            this.faderCh1.BackColor = Color.Transparent;
            this.faderCh1.FaderKnobColour = FaderControl.FaderColour.Black;
            this.faderCh1.FaderScrewsVisible = false;
            this.faderCh1.Location = new Point(116, 102);
            this.faderCh1.Margin = new Padding(4);
            this.faderCh1.Name = "faderCh1";
            this.faderCh1.Size = new Size(84, 262);
            this.faderCh1.TabIndex = 61;
            this.faderCh1.Value = 93.98907103825137D;
            // 
            // ledThermCh2
            // 
            this.ledThermCh2.BackColor = Color.Transparent;
            this.ledThermCh2.Led = LedControl.LedType.Red;
            this.ledThermCh2.LedState = false;
            this.ledThermCh2.Location = new Point(290, 437);
            this.ledThermCh2.Margin = new Padding(4);
            this.ledThermCh2.Name = "ledThermCh2";
            this.ledThermCh2.Size = new Size(19, 19);
            this.ledThermCh2.TabIndex = 50;
            this.ledThermCh2.UseDiffuseGlow = true;
            // 
            // ledFaultCh2
            // 
            this.ledFaultCh2.BackColor = Color.Transparent;
            this.ledFaultCh2.Led = LedControl.LedType.Red;
            this.ledFaultCh2.LedState = false;
            this.ledFaultCh2.Location = new Point(290, 418);
            this.ledFaultCh2.Margin = new Padding(4);
            this.ledFaultCh2.Name = "ledFaultCh2";
            this.ledFaultCh2.Size = new Size(19, 19);
            this.ledFaultCh2.TabIndex = 48;
            this.ledFaultCh2.UseDiffuseGlow = true;
            // 
            // btnMuteCh2
            // 
            this.btnMuteCh2.BackColor = Color.Transparent;
            this.btnMuteCh2.ButtonLed = ButtonControl.ButtonLedType.Red;
            this.btnMuteCh2.ButtonLedState = false;
            this.btnMuteCh2.ButtonText = "IdMute";
            this.btnMuteCh2.Font = new Font("Arial", 9F, FontStyle.Bold);
            this.btnMuteCh2.IsHoverEnabled = true;
            this.btnMuteCh2.Location = new Point(201, 417);
            this.btnMuteCh2.Margin = new Padding(4);
            this.btnMuteCh2.Name = "btnMuteCh2";
            this.btnMuteCh2.Size = new Size(87, 40);
            this.btnMuteCh2.TabIndex = 49;
            this.btnMuteCh2.UseSmallHoverHighlight = true;
            // 
            // tbCh2
            // 
            this.tbCh2.BackColor = Color.FromArgb(42, 42, 42);
            this.tbCh2.BorderStyle = BorderStyle.FixedSingle;
            this.tbCh2.DecimalPointsString = "N1";
            this.tbCh2.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.tbCh2.ForeColor = Color.FromArgb(173, 255, 0);
            this.tbCh2.Location = new Point(232, 377);
            this.tbCh2.MaxValue = 10D;
            this.tbCh2.MinValue = -100D;
            this.tbCh2.Name = "tbCh2";
            this.tbCh2.Size = new Size(100, 21);
            this.tbCh2.TabIndex = 54;
            this.tbCh2.Text = "0.0dB";
            this.tbCh2.TextAlign = HorizontalAlignment.Center;
            this.tbCh2.Units = "dB";
            this.tbCh2.Volume = 0D;
            // 
            // faderCh2
            // 
            this.faderCh2.BackColor = Color.Transparent;
            this.faderCh2.FaderKnobColour = FaderControl.FaderColour.Black;
            this.faderCh2.FaderScrewsVisible = false;
            this.faderCh2.Location = new Point(278, 102);
            this.faderCh2.Margin = new Padding(4);
            this.faderCh2.Name = "faderCh2";
            this.faderCh2.Size = new Size(84, 262);
            this.faderCh2.TabIndex = 51;
            this.faderCh2.Value = 93.98907103825137D;
            // 
            // ledThermCh4
            // 
            this.ledThermCh4.BackColor = Color.Transparent;
            this.ledThermCh4.Led = LedControl.LedType.Red;
            this.ledThermCh4.LedState = false;
            this.ledThermCh4.Location = new Point(614, 437);
            this.ledThermCh4.Margin = new Padding(4);
            this.ledThermCh4.Name = "ledThermCh4";
            this.ledThermCh4.Size = new Size(19, 19);
            this.ledThermCh4.TabIndex = 40;
            this.ledThermCh4.UseDiffuseGlow = true;
            // 
            // ledFaultCh4
            // 
            this.ledFaultCh4.BackColor = Color.Transparent;
            this.ledFaultCh4.Led = LedControl.LedType.Red;
            this.ledFaultCh4.LedState = false;
            this.ledFaultCh4.Location = new Point(614, 418);
            this.ledFaultCh4.Margin = new Padding(4);
            this.ledFaultCh4.Name = "ledFaultCh4";
            this.ledFaultCh4.Size = new Size(19, 19);
            this.ledFaultCh4.TabIndex = 38;
            this.ledFaultCh4.UseDiffuseGlow = true;
            // 
            // btnMuteCh4
            // 
            this.btnMuteCh4.BackColor = Color.Transparent;
            this.btnMuteCh4.ButtonLed = ButtonControl.ButtonLedType.Red;
            this.btnMuteCh4.ButtonLedState = false;
            this.btnMuteCh4.ButtonText = "IdMute";
            this.btnMuteCh4.Font = new Font("Arial", 9F, FontStyle.Bold);
            this.btnMuteCh4.IsHoverEnabled = true;
            this.btnMuteCh4.Location = new Point(525, 417);
            this.btnMuteCh4.Margin = new Padding(4);
            this.btnMuteCh4.Name = "btnMuteCh4";
            this.btnMuteCh4.Size = new Size(87, 40);
            this.btnMuteCh4.TabIndex = 39;
            this.btnMuteCh4.UseSmallHoverHighlight = true;
            // 
            // tbCh4
            // 
            this.tbCh4.BackColor = Color.FromArgb(42, 42, 42);
            this.tbCh4.BorderStyle = BorderStyle.FixedSingle;
            this.tbCh4.DecimalPointsString = "N1";
            this.tbCh4.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.tbCh4.ForeColor = Color.FromArgb(173, 255, 0);
            this.tbCh4.Location = new Point(556, 377);
            this.tbCh4.MaxValue = 10D;
            this.tbCh4.MinValue = -100D;
            this.tbCh4.Name = "tbCh4";
            this.tbCh4.Size = new Size(100, 21);
            this.tbCh4.TabIndex = 44;
            this.tbCh4.Text = "0.0dB";
            this.tbCh4.TextAlign = HorizontalAlignment.Center;
            this.tbCh4.Units = "dB";
            this.tbCh4.Volume = 0D;
            // 
            // faderCh4
            // 
            this.faderCh4.BackColor = Color.Transparent;
            this.faderCh4.FaderKnobColour = FaderControl.FaderColour.Black;
            this.faderCh4.FaderScrewsVisible = false;
            this.faderCh4.Location = new Point(602, 102);
            this.faderCh4.Margin = new Padding(4);
            this.faderCh4.Name = "faderCh4";
            this.faderCh4.Size = new Size(84, 262);
            this.faderCh4.TabIndex = 41;
            this.faderCh4.Value = 93.98907103825137D;
            // 
            // ledThermCh3
            // 
            this.ledThermCh3.BackColor = Color.Transparent;
            this.ledThermCh3.Led = LedControl.LedType.Red;
            this.ledThermCh3.LedState = false;
            this.ledThermCh3.Location = new Point(452, 437);
            this.ledThermCh3.Margin = new Padding(4);
            this.ledThermCh3.Name = "ledThermCh3";
            this.ledThermCh3.Size = new Size(19, 19);
            this.ledThermCh3.TabIndex = 30;
            this.ledThermCh3.UseDiffuseGlow = true;
            // 
            // ledFaultCh3
            // 
            this.ledFaultCh3.BackColor = Color.Transparent;
            this.ledFaultCh3.Led = LedControl.LedType.Red;
            this.ledFaultCh3.LedState = false;
            this.ledFaultCh3.Location = new Point(452, 418);
            this.ledFaultCh3.Margin = new Padding(4);
            this.ledFaultCh3.Name = "ledFaultCh3";
            this.ledFaultCh3.Size = new Size(19, 19);
            this.ledFaultCh3.TabIndex = 28;
            this.ledFaultCh3.UseDiffuseGlow = true;
            // 
            // btnMuteCh3
            // 
            this.btnMuteCh3.BackColor = Color.Transparent;
            this.btnMuteCh3.ButtonLed = ButtonControl.ButtonLedType.Red;
            this.btnMuteCh3.ButtonLedState = false;
            this.btnMuteCh3.ButtonText = "IdMute";
            this.btnMuteCh3.Font = new Font("Arial", 9F, FontStyle.Bold);
            this.btnMuteCh3.IsHoverEnabled = true;
            this.btnMuteCh3.Location = new Point(363, 417);
            this.btnMuteCh3.Margin = new Padding(4);
            this.btnMuteCh3.Name = "btnMuteCh3";
            this.btnMuteCh3.Size = new Size(87, 40);
            this.btnMuteCh3.TabIndex = 29;
            this.btnMuteCh3.UseSmallHoverHighlight = true;
            // 
            // tbCh3
            // 
            this.tbCh3.BackColor = Color.FromArgb(42, 42, 42);
            this.tbCh3.BorderStyle = BorderStyle.FixedSingle;
            this.tbCh3.DecimalPointsString = "N1";
            this.tbCh3.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.tbCh3.ForeColor = Color.FromArgb(173, 255, 0);
            this.tbCh3.Location = new Point(394, 377);
            this.tbCh3.MaxValue = 10D;
            this.tbCh3.MinValue = -100D;
            this.tbCh3.Name = "tbCh3";
            this.tbCh3.Size = new Size(100, 21);
            this.tbCh3.TabIndex = 34;
            this.tbCh3.Text = "0.0dB";
            this.tbCh3.TextAlign = HorizontalAlignment.Center;
            this.tbCh3.Units = "dB";
            this.tbCh3.Volume = 0D;
            // 
            // faderCh3
            // 
            this.faderCh3.BackColor = Color.Transparent;
            this.faderCh3.FaderKnobColour = FaderControl.FaderColour.Black;
            this.faderCh3.FaderScrewsVisible = false;
            this.faderCh3.Location = new Point(440, 102);
            this.faderCh3.Margin = new Padding(4);
            this.faderCh3.Name = "faderCh3";
            this.faderCh3.Size = new Size(84, 262);
            this.faderCh3.TabIndex = 31;
            this.faderCh3.Value = 93.98907103825137D;
            // 
            // ledOverride
            // 
            this.ledOverride.BackColor = Color.Transparent;
            this.ledOverride.Led = LedControl.LedType.Yellow;
            this.ledOverride.LedState = false;
            this.ledOverride.Location = new Point(387, 36);
            this.ledOverride.Margin = new Padding(4);
            this.ledOverride.Name = "ledOverride";
            this.ledOverride.Size = new Size(19, 19);
            this.ledOverride.TabIndex = 13;
            this.ledOverride.UseDiffuseGlow = true;
            // 
            // ledStandby
            // 
            this.ledStandby.BackColor = Color.Transparent;
            this.ledStandby.Led = LedControl.LedType.Yellow;
            this.ledStandby.LedState = false;
            this.ledStandby.Location = new Point(225, 36);
            this.ledStandby.Margin = new Padding(4);
            this.ledStandby.Name = "ledStandby";
            this.ledStandby.Size = new Size(19, 19);
            this.ledStandby.TabIndex = 12;
            this.ledStandby.UseDiffuseGlow = true;
            // 
            // btnSoftStandby
            // 
            this.btnSoftStandby.BackColor = Color.Transparent;
            this.btnSoftStandby.ButtonLed = ButtonControl.ButtonLedType.Yellow;
            this.btnSoftStandby.ButtonLedState = false;
            this.btnSoftStandby.ButtonText = "IdSoftStandby";
            this.btnSoftStandby.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnSoftStandby.IsHoverEnabled = true;
            this.btnSoftStandby.Location = new Point(28, 23);
            this.btnSoftStandby.Margin = new Padding(3, 4, 3, 4);
            this.btnSoftStandby.Name = "btnSoftStandby";
            this.btnSoftStandby.Size = new Size(182, 45);
            this.btnSoftStandby.TabIndex = 10;
            this.btnSoftStandby.UseSmallHoverHighlight = true;
            // 
            // meterCh3
            // 
            this.meterCh3.BackColor = Color.Transparent;
            this.meterCh3.BackgroundImage = ((Image)(resources.GetObject("meterCh3.BackgroundImage")));
            this.meterCh3.BackgroundImageLayout = ImageLayout.Stretch;
            this.meterCh3.Location = new Point(386, 135);
            this.meterCh3.Margin = new Padding(4);
            this.meterCh3.Name = "meterCh3";
            this.meterCh3.Size = new Size(45, 205);
            this.meterCh3.TabIndex = 70;
            this.meterCh3.Value = 0D;
            // 
            // meterCh2
            // 
            this.meterCh2.BackColor = Color.Transparent;
            this.meterCh2.BackgroundImage = ((Image)(resources.GetObject("meterCh2.BackgroundImage")));
            this.meterCh2.BackgroundImageLayout = ImageLayout.Stretch;
            this.meterCh2.Location = new Point(224, 135);
            this.meterCh2.Margin = new Padding(4);
            this.meterCh2.Name = "meterCh2";
            this.meterCh2.Size = new Size(45, 205);
            this.meterCh2.TabIndex = 71;
            this.meterCh2.Value = 0D;
            // 
            // meterCh1
            // 
            this.meterCh1.BackColor = Color.Transparent;
            this.meterCh1.BackgroundImage = ((Image)(resources.GetObject("meterCh1.BackgroundImage")));
            this.meterCh1.BackgroundImageLayout = ImageLayout.Stretch;
            this.meterCh1.Location = new Point(62, 135);
            this.meterCh1.Margin = new Padding(4);
            this.meterCh1.Name = "meterCh1";
            this.meterCh1.Size = new Size(45, 205);
            this.meterCh1.TabIndex = 72;
            this.meterCh1.Value = 0D;
            // 
            // labelOnline
            // 
            this.labelOnline.AutoSize = true;
            this.labelOnline.BackColor = Color.Transparent;
            this.labelOnline.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelOnline.ForeColor = Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.labelOnline, "");
            this.labelOnline.Location = new Point(574, 38);
            this.labelOnline.Name = "labelOnline";
            this.labelOnline.Size = new Size(53, 15);
            this.labelOnline.TabIndex = 74;
            this.labelOnline.Text = "IdOnline";
            // 
            // ledOnline
            // 
            this.ledOnline.BackColor = Color.Transparent;
            this.ledOnline.Led = LedControl.LedType.Green;
            this.ledOnline.LedState = false;
            this.ledOnline.Location = new Point(549, 36);
            this.ledOnline.Margin = new Padding(4);
            this.ledOnline.Name = "ledOnline";
            this.ledOnline.Size = new Size(19, 19);
            this.ledOnline.TabIndex = 73;
            this.ledOnline.UseDiffuseGlow = true;
            // 
            // MainControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = global::SolteTo.Properties.Resources.ImgAmpMainNew_Metal;
            this.BackgroundImageLayout = ImageLayout.Stretch;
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
            this.Margin = new Padding(5);
            this.Name = "MainControl";
            this.Size = new Size(726, 488);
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
    }
}
