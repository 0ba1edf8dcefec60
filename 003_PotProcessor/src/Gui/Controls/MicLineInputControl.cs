/*
 * Edits and displays one input channel: a name taken from a global object, preamp settings (pad,
 * phantom power, gain) and a high-pass filter taken from the live preset, plus a level meter.
 * OnInitialUpdate sets up the controls and attaches their handlers, and OnUpdate then pulls all
 * three objects from the document. A user change is copied into the live preset object, marks the
 * document modified, notifies observers and is transmitted. Changes from elsewhere arrive through
 * the observer overrides and are applied with DisableEventsFlag set, so the handlers do not send
 * them back out. Signal-monitor packets feed the meter, which is cleared when the device goes
 * offline or the control is locked out.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PotProcessor.Device.GlobalObj;
using PotProcessor.Device.Net;
using PotProcessor.Device.PresetObj;
using SolteTo.Framework;
using PotProcessor.Device.Config;
using PotProcessor.Gui.Sync;
using SolteTo.AppTasks;
using SolteTo.Device.GlobalObj;
using SolteTo.Device.Net;
using SolteTo.Gui.Observer;
using SolteTo.Device.PresetObj;

namespace PotProcessor.Gui.Controls
{
    public class MicLineInputControl : BaseCommsControl
    {
        /// <summary>
        /// Defaults used by the parameterless constructor; the four-argument constructor replaces
        /// them so one class can serve different inputs.
        /// </summary>
        private ushort _gObjIdName = 9;
        private ushort _pObjIdPreamp = 1;
        private ushort _pObjIdHpf = 3;

        /// <summary>
        /// Selects which value of a signal-monitor packet drives this control's meter.
        /// </summary>
        private NetPacketSmon.SigMonReadbackIndex _rbIndex;

        /// <summary>
        /// Last device status seen, kept so the meter is only cleared when the status actually
        /// changes.
        /// </summary>
        private DeviceStatus _knownStatus;

        #region UI Components

        private IContainer components;
        private Label label3;
        private Label label1;
        private AlriVex.Controls.SliderEditControl sliderGain;
        private AlriVex.Controls.ButtonControl btnPad;
        private AlriVex.Controls.ButtonControl btnPhantom;
        private AlriVex.Controls.ButtonControl btnHpf;
        private AlriVex.Controls.SqMeterControl audioMeter;

        #endregion

        public MicLineInputControl()
        {
            this.InitializeComponent();
        }

        public MicLineInputControl(ushort gObjIdName, ushort pObjIdPreamp, ushort pObjIdHpf, NetPacketSmon.SigMonReadbackIndex rbIndex) : 
            this()
        {
            this._gObjIdName = gObjIdName;
            this._pObjIdPreamp = pObjIdPreamp;
            this._pObjIdHpf = pObjIdHpf;
            this._rbIndex = rbIndex;
        }

        public override void OnInitialUpdate()
        {
            base.OnInitialUpdate();

            this.audioMeter.ClearMeter();

            // Gain runs from 0 to 51 in snaps of 3, giving 18 positions (0, 3, …, 51).
            this.sliderGain.MaxValue = 51;
            this.sliderGain.MinValue = 0;
            this.sliderGain.Value = 0;
            this.sliderGain.SnapIncrement = 3;
            this.sliderGain.UseSnapIncrement = true;

            this.btnPad.ButtonLedState = false;
            this.btnPhantom.ButtonLedState = false;
            this.btnHpf.ButtonLedState = false;

            this.btnHpf.Click += this.OnHpfChanged;
            // Pad and phantom share one handler because both are written into the same preamp
            // object.
            this.btnPad.Click += this.OnPreampChanged;
            this.btnPhantom.Click += this.OnPreampChanged;
            this.sliderGain.ValueChanged += this.OnSliderGainValueChanged;
        }

        public override void OnUpdate()
        {
            base.OnUpdate();
            PotProcessorCfgDoc doc = (PotProcessorCfgDoc)this.Document;
            this.ApplyUpdate(true, (GlobalObjNameString)doc.GlobalObjects.GetGlobalObject(this._gObjIdName));
            this.ApplyUpdate(true, (PresetObjDspPreamp)doc.LivePreset.GetPresetObject(this._pObjIdPreamp));
            this.ApplyUpdate(true, (PresetObjDspFilter)doc.LivePreset.GetPresetObject(this._pObjIdHpf));
        }

        private void ApplyUpdate(bool forceUpdate, GlobalObjNameString gObj)
        {
            // Objects with another number are ignored, so only this control's own name is shown.
            if (gObj.GlobalObjectNumber != this._gObjIdName) return;

            this.DisableEventsFlag = true;

            // For example, an OriginalTitle of "Input" and a name of "Vox" give the title "Input :
            // Vox".
            this.ParentForm.Text = $"{this.OriginalTitle} : {gObj.NameString}";

            this.DisableEventsFlag = false;
        }

        private void ApplyUpdate(bool forceUpdate, PresetObjDspPreamp pObj)
        {
            if (pObj.PresetObjectNumber != this._pObjIdPreamp) return;

            this.DisableEventsFlag = true;

            this.btnPad.ButtonLedState = pObj.Pad;
            this.btnPhantom.ButtonLedState = pObj.Phantom;

            // OnUpdate forces the gain value; observer updates pass false, so the gain is not
            // overwritten while the user is typing in the slider's editor.
            if (forceUpdate || !this.sliderGain.EditorHasFocus)
            {
                this.sliderGain.Value =pObj.Gain;
            }

            this.DisableEventsFlag = false;
        }

        private void ApplyUpdate(bool forceUpdate, PresetObjDspFilter pObj)
        {
            if (pObj.PresetObjectNumber != this._pObjIdHpf) return;

            this.DisableEventsFlag = true;

            // A lit LED means the filter is active, the inverse of Bypass.
            this.btnHpf.ButtonLedState = !pObj.Bypass;
            
            this.DisableEventsFlag = false;
        }

        private void OnSliderGainValueChanged(object sender, AlriVex.Controls.ValueChangedEventArgs e)
        {
            // The slider is passed as sender, so neither button toggles and only the gain is
            // re-read.
            this.OnPreampChanged(this.sliderGain, EventArgs.Empty);
        }

        private void OnPreampChanged(object sender, EventArgs e)
        {
            // Set while ApplyUpdate writes to the controls, so programmatic changes are not
            // written back or transmitted.
            if (this.DisableEventsFlag) return;

            // The clicked button's LED is flipped first, then all three controls are copied into
            // the preset object, so the object always matches what is displayed.
            if (sender == this.btnPad)
            {
                this.btnPad.ButtonLedState = !this.btnPad.ButtonLedState;
            }
            else if (sender == this.btnPhantom)
            {
                this.btnPhantom.ButtonLedState = !this.btnPhantom.ButtonLedState;
            }

            PotProcessorCfgDoc doc = (PotProcessorCfgDoc)this.Document;
            PresetObjDspPreamp pObj = (PresetObjDspPreamp)doc.LivePreset.GetPresetObject(this._pObjIdPreamp);

            pObj.Pad = this.btnPad.ButtonLedState;
            pObj.Phantom = this.btnPhantom.ButtonLedState;
            // The cast truncates any fractional slider value, for example 7.9 becomes 7.
            pObj.Gain = (int)this.sliderGain.Value;
            doc.IsModified = true;

            this.DoNotifyPresetObjectChange(ConfigObserver.NotifySource.User, pObj);
            this.TransmitPresetObject(pObj, true);
        }

        private void OnHpfChanged(object sender, EventArgs e)
        {
            if (this.DisableEventsFlag) return;

            // After the flip, a lit LED clears Bypass below.
            this.btnHpf.ButtonLedState = !this.btnHpf.ButtonLedState;

            PotProcessorCfgDoc doc = (PotProcessorCfgDoc)this.Document;
            PresetObjDspFilter pObj = (PresetObjDspFilter)doc.LivePreset.GetPresetObject(this._pObjIdHpf);

            pObj.Bypass = !this.btnHpf.ButtonLedState;
            // Every click rewrites the filter type and the frequency of 100, whether the filter is
            // being enabled or bypassed.
            pObj.FilterType = PresetObjDspFilter.GeneralFilterType.ButterworthHigh2;
            pObj.Frequency = 100;

            doc.IsModified = true;

            this.DoNotifyPresetObjectChange(ConfigObserver.NotifySource.User, pObj);
            this.TransmitPresetObject(pObj, true);
        }

        protected override void OnConfigObserverGlobalObjectChanged(ConfigObserver.NotifySource src, 
            BaseGlobalObject gObj, object notificationSrcObject)
        {
            base.OnConfigObserverGlobalObjectChanged(src, gObj, notificationSrcObject);
            // Skips notifications that carry this control as their source object.
            if (notificationSrcObject == this) return;

            if (gObj.GlobalObjectNumber == this._gObjIdName)
            {
                this.ApplyUpdate(false, gObj as GlobalObjNameString);
            }
        }

        protected override void OnConfigObserverPresetObjectChanged(ConfigObserver.NotifySource src, BasePresetObject pObj,
            object notificationSrcObject)
        {
            base.OnConfigObserverPresetObjectChanged(src, pObj, notificationSrcObject);
            if (notificationSrcObject == this) return;

            if (pObj.PresetObjectNumber == this._pObjIdPreamp)
            {
                this.ApplyUpdate(false, pObj as PresetObjDspPreamp);
            }

            // Checked separately from the preamp number, so one notification could update both if
            // the two numbers were equal.
            if (pObj.PresetObjectNumber == this._pObjIdHpf)
            {
                this.ApplyUpdate(false, pObj as PresetObjDspFilter);
            }
        }

        protected override void OnDeviceStatusChanged(DeviceStatus status)
        {
            // Status may arrive off the UI thread; Invoke re-enters this method on the control's
            // thread before any control is touched.
            if (this.InvokeRequired)
            {
                this.Invoke(new OnDeviceStatusChangedDelegate(this.OnDeviceStatusChanged), status);
            }
            else
            {
                base.OnDeviceStatusChanged(status);

                // A repeated status is ignored, so the meter is cleared only on a transition.
                if (status == this._knownStatus) return;
                this._knownStatus = status;

                if (status != DeviceStatus.Online)
                {
                    this.audioMeter.ClearMeter();
                }
            }
        }

        protected override void OnSigMonPacketReceived(NetPacketSmon packet)
        {
            base.OnSigMonPacketReceived(packet);

            // While locked out or while a modal worker is active, each packet clears the meter
            // instead of showing a level.
            if (this._isLockedOut || ConfigObserver.ModalWorkerControlActive)
            {
                this.audioMeter.ClearMeter();
                return;
            }

            this.audioMeter.SetMeter(packet.GetMonitoringValue(this._rbIndex));
        }

        protected override void Dispose(bool disposing)
        {
            // The components container may be null, so it is only disposed when present.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Builds the child controls and the layout; the slider settings here are set again in
        /// OnInitialUpdate.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MicLineInputControl));
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.sliderGain = new AlriVex.Controls.SliderEditControl();
            this.btnPad = new AlriVex.Controls.ButtonControl();
            this.btnPhantom = new AlriVex.Controls.ButtonControl();
            this.btnHpf = new AlriVex.Controls.ButtonControl();
            this.audioMeter = new AlriVex.Controls.SqMeterControl();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.AutoEllipsis = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.label3, "");
            this.label3.Location = new System.Drawing.Point(40, 59);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(85, 20);
            this.label3.TabIndex = 77;
            this.label3.Text = "IdInput";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.label1, "");
            this.label1.Location = new System.Drawing.Point(140, 62);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(87, 15);
            this.label1.TabIndex = 79;
            this.label1.Text = "IdPreampGain";
            // 
            // sliderGain
            // 
            this.sliderGain.BackColor = System.Drawing.Color.Transparent;
            this.sliderGain.EditWidth = 72;
            this.sliderGain.IsLogScale = false;
            this.sliderGain.Location = new System.Drawing.Point(127, 76);
            this.sliderGain.MaxValue = 51D;
            this.sliderGain.MinValue = 0D;
            this.sliderGain.Name = "sliderGain";
            this.sliderGain.Size = new System.Drawing.Size(215, 34);
            this.sliderGain.SliderRounding = 0;
            this.sliderGain.SnapIncrement = 3D;
            this.sliderGain.TabIndex = 78;
            this.sliderGain.Units = "dB";
            this.sliderGain.UseSnapIncrement = true;
            this.sliderGain.Value = 0D;
            // 
            // btnPad
            // 
            this.btnPad.BackColor = System.Drawing.Color.Transparent;
            this.btnPad.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.SingleLed;
            this.btnPad.ButtonLedState = false;
            this.btnPad.ButtonText = "Id16DbPad";
            this.btnPad.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPad.IsHoverEnabled = true;
            this.btnPad.Location = new System.Drawing.Point(187, 140);
            this.btnPad.Margin = new System.Windows.Forms.Padding(4);
            this.btnPad.Name = "btnPad";
            this.btnPad.Size = new System.Drawing.Size(156, 39);
            this.btnPad.TabIndex = 80;
            this.btnPad.UseSmallHoverHighlight = true;
            // 
            // btnPhantom
            // 
            this.btnPhantom.BackColor = System.Drawing.Color.Transparent;
            this.btnPhantom.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.DualLed;
            this.btnPhantom.ButtonLedState = false;
            this.btnPhantom.ButtonText = "IdPhantom";
            this.btnPhantom.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPhantom.IsHoverEnabled = true;
            this.btnPhantom.Location = new System.Drawing.Point(187, 190);
            this.btnPhantom.Margin = new System.Windows.Forms.Padding(4);
            this.btnPhantom.Name = "btnPhantom";
            this.btnPhantom.Size = new System.Drawing.Size(156, 39);
            this.btnPhantom.TabIndex = 81;
            this.btnPhantom.UseSmallHoverHighlight = true;
            // 
            // btnHpf
            // 
            this.btnHpf.BackColor = System.Drawing.Color.Transparent;
            this.btnHpf.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.SingleLed;
            this.btnHpf.ButtonLedState = false;
            this.btnHpf.ButtonText = "IdMicLineHpf";
            this.btnHpf.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHpf.IsHoverEnabled = true;
            this.btnHpf.Location = new System.Drawing.Point(187, 240);
            this.btnHpf.Margin = new System.Windows.Forms.Padding(4);
            this.btnHpf.Name = "btnHpf";
            this.btnHpf.Size = new System.Drawing.Size(156, 39);
            this.btnHpf.TabIndex = 82;
            this.btnHpf.UseSmallHoverHighlight = true;
            // 
            // audioMeter
            // 
            this.audioMeter.BackColor = System.Drawing.Color.Transparent;
            this.audioMeter.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("audioMeter.BackgroundImage")));
            this.audioMeter.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.audioMeter.Location = new System.Drawing.Point(57, 91);
            this.audioMeter.Name = "audioMeter";
            this.audioMeter.Size = new System.Drawing.Size(45, 205);
            this.audioMeter.TabIndex = 88;
            this.audioMeter.Value = -9;
            // 
            // MicLineInputControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::PotProcessor.Properties.Resources.Processor_Input_BG;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.audioMeter);
            this.Controls.Add(this.btnHpf);
            this.Controls.Add(this.btnPhantom);
            this.Controls.Add(this.btnPad);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.sliderGain);
            this.Name = "MicLineInputControl";
            this.Size = new System.Drawing.Size(393, 365);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
