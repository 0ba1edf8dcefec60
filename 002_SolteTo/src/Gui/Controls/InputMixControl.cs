/*
 * Shows and edits six volume-and-mute channels: four inputs, an override and a pink noise source.
 * Each channel is bound to one PresetObjDspVolumeLut in the live preset and shown as a fader, a dB
 * text box and a mute button. OnInitialUpdate wires the widget events, and OnUpdate pulls every
 * bound object from the SolteToCfgDoc with a forced refresh. The observer overrides refresh single
 * channels that other sources change. A user edit runs the channel handler, which syncs fader and
 * text box, writes mute and volume index back, marks the document modified, notifies observers and
 * transmits the object. Two flags stop programmatic widget updates from being sent back as edits.
 */
using System;
using System.Windows.Forms;

using AlriVex.Controls;

using SolteTo.Device.PresetObj;
using SolteTo.Device.GlobalObj;
using SolteTo.Device.Config;
using SolteTo.Device;
using SolteTo.Gui.Observer;

namespace SolteTo.Gui.Controls
{
    public partial class InputMixControl : BaseCommsControl
    {
        /// <summary>
        /// Set while a channel handler runs. If the fader or text box it updates raises its own
        /// change event, that re-enters the same handler and returns at once instead of writing and
        /// transmitting twice. All six handlers share this one flag.
        /// </summary>
        private bool _blockFaderTextEvents = false;
        /// <summary>
        /// Global object number of the name string shown in the parent form title. These defaults
        /// hold only when the parameterless constructor is used.
        /// </summary>
        ushort _gObjIdName = 6;
        /// <summary>
        /// Preset object numbers of the six channels. ApplyUpdate and the observer override test
        /// them in this order, so if two were equal the earlier branch would take every update for
        /// both.
        /// </summary>
        ushort _pObjIdMixInput1 = 20;
        ushort _pObjIdMixInput2 = 21;
        ushort _pObjIdMixInput3 = 22;
        ushort _pObjIdMixInput4 = 23;
        ushort _pObjIdMixOverride = 25;
        ushort _pObjIdMixPink = 24;

        /// <summary>
        /// Builds the child controls and keeps the default object numbers above.
        /// </summary>
        public InputMixControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so the child controls exist before the
        /// object numbers are replaced.
        /// </summary>
        public InputMixControl(ushort gObjIdName, ushort pObjIdMixIn1, ushort pObjIdMixIn2, ushort pObjIdMixIn3, ushort pObjIdMixIn4, ushort pObjIdMixOv, ushort pObjIdMixPink)
            : this()
        {
            this._gObjIdName = gObjIdName;
            this._pObjIdMixInput1 = pObjIdMixIn1;
            this._pObjIdMixInput2 = pObjIdMixIn2;
            this._pObjIdMixInput3 = pObjIdMixIn3;
            this._pObjIdMixInput4 = pObjIdMixIn4;
            this._pObjIdMixOverride = pObjIdMixOv;
            this._pObjIdMixPink = pObjIdMixPink;
        }

        /// <summary>
        /// Rebinds the control by replacing the seven numbers only. Nothing is reread, so the
        /// widgets keep showing the old values until the next OnUpdate or a matching observer
        /// notification.
        /// </summary>
        public void ChangeControlObjects(ushort gObjIdName, ushort pObjIdMixIn1, ushort pObjIdMixIn2, ushort pObjIdMixIn3, ushort pObjIdMixIn4, ushort pObjIdMixOv, ushort pObjIdMixPink)
        {
            this._gObjIdName = gObjIdName;
            this._pObjIdMixInput1 = pObjIdMixIn1;
            this._pObjIdMixInput2 = pObjIdMixIn2;
            this._pObjIdMixInput3 = pObjIdMixIn3;
            this._pObjIdMixInput4 = pObjIdMixIn4;
            this._pObjIdMixOverride = pObjIdMixOv;
            this._pObjIdMixPink = pObjIdMixPink;
        }

        /// <summary>
        /// Keep the control's drawing order for previews
        /// i.e. Draws backgrounds then text boxes
        /// </summary>
        public void ReverseDrawingOrderForPreview()
        {
            // Only the Multiline property of the six volume text boxes is changed; faders, buttons
            // and labels are left as they are.
            tb1.Multiline = true;
            tb2.Multiline = true;
            tb3.Multiline = true;
            tb4.Multiline = true;
            tbOv.Multiline = true;
            tbPink.Multiline = true;
        }

        /// <summary>
        /// This is a handy override which is called after the the control is initialized 
        /// and ready to update from the device (this will cause the initial background read to
        /// take place before the first read is actually performed).
        /// </summary>
        public override void OnInitialUpdate()
        {
            // Base initial handling runs before any handler is attached, so nothing it triggers
            // reaches the channel handlers.
            base.OnInitialUpdate();

            // Set up event handlers
            this.btnMute1.Click += new EventHandler(OnMix1Changed);
            // Each channel's mute Click, text box VolumeChanged and fader ValueChanged all go to
            // one handler per channel, which tells the three apart by sender.
            this.btnMute2.Click += new EventHandler(OnMix2Changed);
            this.btnMute3.Click += new EventHandler(OnMix3Changed);
            this.btnMute4.Click += new EventHandler(OnMix4Changed);
            this.btnMuteOv.Click += new EventHandler(OnMixOvChanged);
            this.btnMutePink.Click += new EventHandler(OnMixPinkChanged);
            this.tb1.VolumeChanged += new EventHandler(OnMix1Changed);
            this.tb2.VolumeChanged += new EventHandler(OnMix2Changed);
            this.tb3.VolumeChanged += new EventHandler(OnMix3Changed);
            this.tb4.VolumeChanged += new EventHandler(OnMix4Changed);
            this.tbOv.VolumeChanged += new EventHandler(OnMixOvChanged);
            this.tbPink.VolumeChanged += new EventHandler(OnMixPinkChanged);
            this.faderControl1.ValueChanged += new EventHandler(OnMix1Changed);
            this.faderControl2.ValueChanged += new EventHandler(OnMix2Changed);
            this.faderControl3.ValueChanged += new EventHandler(OnMix3Changed);
            this.faderControl4.ValueChanged += new EventHandler(OnMix4Changed);
            this.faderControlOv.ValueChanged += new EventHandler(OnMixOvChanged);
            this.faderControlPink.ValueChanged += new EventHandler(OnMixPinkChanged);
        }

        /// <summary>
        /// This is a handy override which is called when data has been read from the device.
        /// </summary>
        public override void OnUpdate()
        {
            base.OnUpdate();

            // The document must be a SolteToCfgDoc; the cast throws InvalidCastException
            // otherwise.
            SolteToCfgDoc pcd = (SolteToCfgDoc)Document;

            // The title name object is read first, by its configured number. If that number is 2
            // to 5, the label switch in ApplyUpdate takes it and the title is not set.
            ApplyUpdate(true, (GlobalObjNameString)pcd.GlobalObjects.GetGlobalObject(this._gObjIdName));

            // The four input names come from fixed document properties, not configured numbers.
            // ApplyUpdate routes them to labels by their global object numbers 2 to 5.
            ApplyUpdate(true, pcd.GlobalObjects.GObjNameInput1);
            ApplyUpdate(true, pcd.GlobalObjects.GObjNameInput2);
            ApplyUpdate(true, pcd.GlobalObjects.GObjNameInput3);
            ApplyUpdate(true, pcd.GlobalObjects.GObjNameInput4);

            // Every channel is refreshed with forceUpdate true, so even a focused text box is
            // overwritten. Each configured number must hold a PresetObjDspVolumeLut for the cast
            // to succeed.
            ApplyUpdate(true, (PresetObjDspVolumeLut)pcd.LivePreset.GetPresetObject(this._pObjIdMixInput1));
            ApplyUpdate(true, (PresetObjDspVolumeLut)pcd.LivePreset.GetPresetObject(this._pObjIdMixInput2));
            ApplyUpdate(true, (PresetObjDspVolumeLut)pcd.LivePreset.GetPresetObject(this._pObjIdMixInput3));
            ApplyUpdate(true, (PresetObjDspVolumeLut)pcd.LivePreset.GetPresetObject(this._pObjIdMixInput4));
            ApplyUpdate(true, (PresetObjDspVolumeLut)pcd.LivePreset.GetPresetObject(this._pObjIdMixOverride));

            // The pink channel is read last, after the five mix channels; each call sets only the
            // widgets of the channel it matches.
            ApplyUpdate(true, (PresetObjDspVolumeLut)pcd.LivePreset.GetPresetObject(this._pObjIdMixPink));
        }

        /// <summary>
        /// Applies an update to this control using the specified GlobalObjNameString data.
        /// </summary>
        private void ApplyUpdate(bool forceUpdate, GlobalObjNameString gObj)
        {
            // Input labels are chosen by fixed global object numbers 2 to 5, independent of the
            // configured title number.
            switch (gObj.GlobalObjectNumber)
            {
                case 2:
                    this.labelIn1.Text = gObj.NameString;
                    break;
                case 3:
                    this.labelIn2.Text = gObj.NameString;
                    break;
                case 4:
                    this.labelIn3.Text = gObj.NameString;
                    break;
                case 5:
                    this.labelIn4.Text = gObj.NameString;
                    break;
                default:
                    // Any other number matters only when it is the configured title object; all
                    // remaining numbers are ignored.
                    if (gObj.GlobalObjectNumber == this._gObjIdName)
                    {
                        // The channel handlers in this class return early while DisableEventsFlag
                        // is set, so nothing raised by the title change is treated as a user edit.
                        this.DisableEventsFlag = true;

                        // ParentForm is null while the control is not on a form. Any exception
                        // from setting the title is swallowed so the update continues. The title
                        // becomes OriginalTitle, " : " and the name; e.g. the name Hall gives
                        // "<OriginalTitle> : Hall".
                        try
                        {
                            //  version string (ie. base form name is broken up so we can update version which is read seperately
                            this.ParentForm.Text = string.Format("{0} : {1}", this.OriginalTitle, gObj.NameString);
                        }
                        catch { }

                        // Reached after the try/catch either way, so the flag is not left set when
                        // the title assignment fails.
                        this.DisableEventsFlag = false;
                    }
                    break;
            }
        }

        /// <summary>
        /// Applies an update to this control using the specified PresetObjDspVolumeLut data.
        /// </summary>
        private void ApplyUpdate(bool forceUpdate, PresetObjDspVolumeLut pObj)
        {
            // Held for the whole method so that setting fader Value, text box Volume and LED state
            // makes the channel handlers return. Otherwise they would write the object back and
            // transmit it again.
            this.DisableEventsFlag = true;

            // The object number is matched against the six configured numbers in order. A number
            // matching none leaves every widget unchanged.
            if (pObj.PresetObjectNumber == this._pObjIdMixInput1)
            {
                // With forceUpdate false, a focused text box keeps its text and its fader keeps
                // its position, so an external change does not overwrite what the user is typing.
                if (forceUpdate || (!this.tb1.Focused))
                {
                    // The stored LUT index is converted to a dB value and then to a fader
                    // percentage. The text box gets the same dB value, so both widgets show one
                    // reading.
                    this.faderControl1.Value = FaderLut.ConvertValueToFaderPercentage(PresetObjDspVolumeLut.ConvertLutIndexToDouble(pObj.VolumeIndex));
                    this.tb1.Volume = PresetObjDspVolumeLut.ConvertLutIndexToDouble(pObj.VolumeIndex);
                }

                // The mute LED is updated even when the volume is skipped because the text box has
                // focus.
                this.btnMute1.ButtonLedState = pObj.Muted;
            }
            else if (pObj.PresetObjectNumber == this._pObjIdMixInput2)
            {
                if (forceUpdate || (!this.tb2.Focused))
                {
                    this.faderControl2.Value = FaderLut.ConvertValueToFaderPercentage(PresetObjDspVolumeLut.ConvertLutIndexToDouble(pObj.VolumeIndex));
                    this.tb2.Volume = PresetObjDspVolumeLut.ConvertLutIndexToDouble(pObj.VolumeIndex);
                }

                this.btnMute2.ButtonLedState = pObj.Muted;
            }
            else if (pObj.PresetObjectNumber == this._pObjIdMixInput3)
            {
                if (forceUpdate || (!this.tb3.Focused))
                {
                    this.faderControl3.Value = FaderLut.ConvertValueToFaderPercentage(PresetObjDspVolumeLut.ConvertLutIndexToDouble(pObj.VolumeIndex));
                    this.tb3.Volume = PresetObjDspVolumeLut.ConvertLutIndexToDouble(pObj.VolumeIndex);
                }

                this.btnMute3.ButtonLedState = pObj.Muted;
            }
            else if (pObj.PresetObjectNumber == this._pObjIdMixInput4)
            {
                if (forceUpdate || (!this.tb4.Focused))
                {
                    this.faderControl4.Value = FaderLut.ConvertValueToFaderPercentage(PresetObjDspVolumeLut.ConvertLutIndexToDouble(pObj.VolumeIndex));
                    this.tb4.Volume = PresetObjDspVolumeLut.ConvertLutIndexToDouble(pObj.VolumeIndex);
                }

                this.btnMute4.ButtonLedState = pObj.Muted;
            }
            else if (pObj.PresetObjectNumber == this._pObjIdMixOverride)
            {
                if (forceUpdate || (!this.tbOv.Focused))
                {
                    this.faderControlOv.Value = FaderLut.ConvertValueToFaderPercentage(PresetObjDspVolumeLut.ConvertLutIndexToDouble(pObj.VolumeIndex));
                    this.tbOv.Volume = PresetObjDspVolumeLut.ConvertLutIndexToDouble(pObj.VolumeIndex);
                }

                this.btnMuteOv.ButtonLedState = pObj.Muted;
            }
            else if (pObj.PresetObjectNumber == this._pObjIdMixPink)
            {
                if (forceUpdate || (!this.tbPink.Focused))
                {
                    this.faderControlPink.Value = FaderLut.ConvertValueToFaderPercentage(PresetObjDspVolumeLut.ConvertLutIndexToDouble(pObj.VolumeIndex));
                    this.tbPink.Volume = PresetObjDspVolumeLut.ConvertLutIndexToDouble(pObj.VolumeIndex);
                }

                this.btnMutePink.ButtonLedState = pObj.Muted;
            }

            // Cleared only at the end, after every widget of the matched channel has been set.
            this.DisableEventsFlag = false;
        }

        /// <summary>
        /// Handles mute clicks, text edits and fader moves of input 1. The five handlers below
        /// follow the same steps for their own channel.
        /// </summary>
        private void OnMix1Changed(object sender, EventArgs e)
        {
            // Set during ApplyUpdate, so device reads and observer refreshes are not echoed back
            // as user edits.
            if (this.DisableEventsFlag)
            {
                return;
            }

            if (this._blockFaderTextEvents)
            {
                return;
            }
            // Taken before touching the partner widget. E.g. typing -6.0 in tb1 sets
            // faderControl1; if that raises ValueChanged, this method is re-entered, finds the
            // flag set and returns, so the object is written and transmitted once.
            this._blockFaderTextEvents = true;

            // The click only reaches here, and this handler flips the LED itself, so
            // ButtonLedState holds the mute state stored below.
            if (sender == this.btnMute1)
            {
                this.btnMute1.ButtonLedState = !this.btnMute1.ButtonLedState;
            }
            else if (sender == this.tb1)
            {
                // A text edit drives the fader; the text box stays the source of the volume
                // written below.
                this.faderControl1.Value = FaderLut.ConvertValueToFaderPercentage(this.tb1.Volume);
            }
            else if (sender == this.faderControl1)
            {
                // A fader move is converted back to dB and written to the text box. The volume
                // index below is therefore always computed from tb1.Volume, whichever widget
                // changed.
                this.tb1.Volume = FaderLut.GetFaderValueFromPercentage(this.faderControl1.Value, true);
            }

            SolteToCfgDoc pcd = (SolteToCfgDoc)this.Document;

            // The live preset object is fetched on every event rather than cached, so a
            // ChangeControlObjects call takes effect on the next edit.
            PresetObjDspVolumeLut pObj = (PresetObjDspVolumeLut)pcd.LivePreset.GetPresetObject(this._pObjIdMixInput1);

            // Both fields are written on every event. A mute click also rewrites the current
            // volume index, and a volume change also rewrites the mute state.
            pObj.Muted = this.btnMute1.ButtonLedState;
            pObj.VolumeIndex = PresetObjDspVolumeLut.ConvertDoubleToLutIndex(this.tb1.Volume);

            // The document is marked modified and observers are notified before the object is
            // sent.
            pcd.IsModified = true;
            this.DoNotifyPresetObjectChange(ConfigObserver.NotifySource.User, pObj);

            // Sends the updated object; all six handlers pass true as the second argument.
            this.TransmitPresetObject(pObj, true);

            // Cleared last so later user events for this channel are handled again.
            this._blockFaderTextEvents = false;
        }

        /// <summary>
        /// Same steps as OnMix1Changed, for input 2 and _pObjIdMixInput2.
        /// </summary>
        private void OnMix2Changed(object sender, EventArgs e)
        {
            if (this.DisableEventsFlag)
            {
                return;
            }

            if (this._blockFaderTextEvents)
            {
                return;
            }
            this._blockFaderTextEvents = true;

            if (sender == this.btnMute2)
            {
                this.btnMute2.ButtonLedState = !this.btnMute2.ButtonLedState;
            }
            else if (sender == this.tb2)
            {
                this.faderControl2.Value = FaderLut.ConvertValueToFaderPercentage(this.tb2.Volume);
            }
            else if (sender == this.faderControl2)
            {
                this.tb2.Volume = FaderLut.GetFaderValueFromPercentage(this.faderControl2.Value, true);
            }

            SolteToCfgDoc pcd = (SolteToCfgDoc)this.Document;

            PresetObjDspVolumeLut pObj = (PresetObjDspVolumeLut)pcd.LivePreset.GetPresetObject(this._pObjIdMixInput2);

            pObj.Muted = this.btnMute2.ButtonLedState;
            pObj.VolumeIndex = PresetObjDspVolumeLut.ConvertDoubleToLutIndex(this.tb2.Volume);

            pcd.IsModified = true;
            this.DoNotifyPresetObjectChange(ConfigObserver.NotifySource.User, pObj);

            this.TransmitPresetObject(pObj, true);
            
            this._blockFaderTextEvents = false;
        }

        /// <summary>
        /// Same steps as OnMix1Changed, for input 3 and _pObjIdMixInput3.
        /// </summary>
        private void OnMix3Changed(object sender, EventArgs e)
        {
            if (this.DisableEventsFlag)
            {
                return;
            }

            if (this._blockFaderTextEvents)
            {
                return;
            }
            this._blockFaderTextEvents = true;

            if (sender == this.btnMute3)
            {
                this.btnMute3.ButtonLedState = !this.btnMute3.ButtonLedState;
            }
            else if (sender == this.tb3)
            {
                this.faderControl3.Value = FaderLut.ConvertValueToFaderPercentage(this.tb3.Volume);
            }
            else if (sender == this.faderControl3)
            {
                this.tb3.Volume = FaderLut.GetFaderValueFromPercentage(this.faderControl3.Value, true);
            }

            SolteToCfgDoc pcd = (SolteToCfgDoc)this.Document;

            PresetObjDspVolumeLut pObj = (PresetObjDspVolumeLut)pcd.LivePreset.GetPresetObject(this._pObjIdMixInput3);

            pObj.Muted = this.btnMute3.ButtonLedState;
            pObj.VolumeIndex = PresetObjDspVolumeLut.ConvertDoubleToLutIndex(this.tb3.Volume);

            pcd.IsModified = true;
            this.DoNotifyPresetObjectChange(ConfigObserver.NotifySource.User, pObj);

            this.TransmitPresetObject(pObj, true);

            this._blockFaderTextEvents = false;
        }

        /// <summary>
        /// Same steps as OnMix1Changed, for input 4 and _pObjIdMixInput4.
        /// </summary>
        private void OnMix4Changed(object sender, EventArgs e)
        {
            if (this.DisableEventsFlag)
            {
                return;
            }

            if (this._blockFaderTextEvents)
            {
                return;
            }
            this._blockFaderTextEvents = true;

            if (sender == this.btnMute4)
            {
                this.btnMute4.ButtonLedState = !this.btnMute4.ButtonLedState;
            }
            else if (sender == this.tb4)
            {
                this.faderControl4.Value = FaderLut.ConvertValueToFaderPercentage(this.tb4.Volume);
            }
            else if (sender == this.faderControl4)
            {
                this.tb4.Volume = FaderLut.GetFaderValueFromPercentage(this.faderControl4.Value, true);
            }

            SolteToCfgDoc pcd = (SolteToCfgDoc)this.Document;

            PresetObjDspVolumeLut pObj = (PresetObjDspVolumeLut)pcd.LivePreset.GetPresetObject(this._pObjIdMixInput4);

            pObj.Muted = this.btnMute4.ButtonLedState;
            pObj.VolumeIndex = PresetObjDspVolumeLut.ConvertDoubleToLutIndex(this.tb4.Volume);

            pcd.IsModified = true;
            this.DoNotifyPresetObjectChange(ConfigObserver.NotifySource.User, pObj);

            this.TransmitPresetObject(pObj, true);

            this._blockFaderTextEvents = false;
        }

        /// <summary>
        /// Same steps as OnMix1Changed, for the override channel and _pObjIdMixOverride.
        /// </summary>
        private void OnMixOvChanged(object sender, EventArgs e)
        {
            if (this.DisableEventsFlag)
            {
                return;
            }

            if (this._blockFaderTextEvents)
            {
                return;
            }
            this._blockFaderTextEvents = true;

            if (sender == this.btnMuteOv)
            {
                this.btnMuteOv.ButtonLedState = !this.btnMuteOv.ButtonLedState;
            }
            else if (sender == this.tbOv)
            {
                this.faderControlOv.Value = FaderLut.ConvertValueToFaderPercentage(this.tbOv.Volume);
            }
            else if (sender == this.faderControlOv)
            {
                this.tbOv.Volume = FaderLut.GetFaderValueFromPercentage(this.faderControlOv.Value, true);
            }

            SolteToCfgDoc pcd = (SolteToCfgDoc)this.Document;

            PresetObjDspVolumeLut pObj = (PresetObjDspVolumeLut)pcd.LivePreset.GetPresetObject(this._pObjIdMixOverride);

            pObj.Muted = this.btnMuteOv.ButtonLedState;
            pObj.VolumeIndex = PresetObjDspVolumeLut.ConvertDoubleToLutIndex(this.tbOv.Volume);

            pcd.IsModified = true;
            this.DoNotifyPresetObjectChange(ConfigObserver.NotifySource.User, pObj);

            this.TransmitPresetObject(pObj, true);

            this._blockFaderTextEvents = false;
        }

        /// <summary>
        /// Same steps as OnMix1Changed, for the pink noise channel and _pObjIdMixPink.
        /// </summary>
        private void OnMixPinkChanged(object sender, EventArgs e)
        {
            if (this.DisableEventsFlag)
            {
                return;
            }

            if (this._blockFaderTextEvents)
            {
                return;
            }
            this._blockFaderTextEvents = true;

            if (sender == this.btnMutePink)
            {
                this.btnMutePink.ButtonLedState = !this.btnMutePink.ButtonLedState;
            }
            else if (sender == this.tbPink)
            {
                this.faderControlPink.Value = FaderLut.ConvertValueToFaderPercentage(this.tbPink.Volume);
            }
            else if (sender == this.faderControlPink)
            {
                this.tbPink.Volume = FaderLut.GetFaderValueFromPercentage(this.faderControlPink.Value, true);
            }

            SolteToCfgDoc pcd = (SolteToCfgDoc)this.Document;

            PresetObjDspVolumeLut pObj = (PresetObjDspVolumeLut)pcd.LivePreset.GetPresetObject(this._pObjIdMixPink);

            pObj.Muted = this.btnMutePink.ButtonLedState;
            pObj.VolumeIndex = PresetObjDspVolumeLut.ConvertDoubleToLutIndex(this.tbPink.Volume);

            pcd.IsModified = true;

            this.DoNotifyPresetObjectChange(ConfigObserver.NotifySource.User, pObj);

            this.TransmitPresetObject(pObj, true);

            this._blockFaderTextEvents = false;
        }

        /// <summary>
        /// We can then respond to external input on the name objects.
        /// </summary>
        protected override void OnConfigObserverGlobalObjectChanged(ConfigObserver.NotifySource src, Device.GlobalObj.BaseGlobalObject gObj, object notificationSrcObject)
        {
            // Base handling runs before this control filters the notification.
            base.OnConfigObserverGlobalObjectChanged(src, gObj, notificationSrcObject);

            // Notifications whose source object is this control are skipped because its widgets
            // already show that state.
            if (notificationSrcObject == this)
            {
                // Don't care about objects we change.
                return;
            }

            // Only the title object and the input names 2 to 5 are passed on. They use forceUpdate
            // false, though the name overload sets labels and title the same either way.
            if (gObj.GlobalObjectNumber == this._gObjIdName)
            {
                this.ApplyUpdate(false, gObj as GlobalObjNameString);
            }
            else if (gObj.GlobalObjectNumber >= 2
                && gObj.GlobalObjectNumber <= 5)
            {
                this.ApplyUpdate(false, gObj as GlobalObjNameString);
            }
        }

        /// <summary>
        /// We can then respond to external input on the Preset Objects.
        /// </summary>
        protected override void OnConfigObserverPresetObjectChanged(ConfigObserver.NotifySource src, Device.PresetObj.BasePresetObject pObj, object notificationSrcObject)
        {
            // Base handling runs first; afterwards only a preset object bound to one of the six
            // channels is passed on.
            base.OnConfigObserverPresetObjectChanged(src, pObj, notificationSrcObject);

            // Changes this control made itself are skipped, since its widgets already match them.
            if (notificationSrcObject == this)
            {
                // Don't care about objects we change.
                return;
            }

            // Each branch makes the same call with forceUpdate false. The chain only limits which
            // object numbers reach ApplyUpdate, which repeats the match to pick the widgets.
            if (pObj.PresetObjectNumber == this._pObjIdMixInput1)
            {
                this.ApplyUpdate(false, pObj as PresetObjDspVolumeLut);
            }
            else if (pObj.PresetObjectNumber == this._pObjIdMixInput2)
            {
                this.ApplyUpdate(false, pObj as PresetObjDspVolumeLut);
            }
            else if (pObj.PresetObjectNumber == this._pObjIdMixInput3)
            {
                this.ApplyUpdate(false, pObj as PresetObjDspVolumeLut);
            }
            else if (pObj.PresetObjectNumber == this._pObjIdMixInput4)
            {
                this.ApplyUpdate(false, pObj as PresetObjDspVolumeLut);
            }
            else if (pObj.PresetObjectNumber == this._pObjIdMixOverride)
            {
                this.ApplyUpdate(false, pObj as PresetObjDspVolumeLut);
            }
            else if (pObj.PresetObjectNumber == this._pObjIdMixPink)
            {
                this.ApplyUpdate(false, pObj as PresetObjDspVolumeLut);
            }
        }
    }
}
