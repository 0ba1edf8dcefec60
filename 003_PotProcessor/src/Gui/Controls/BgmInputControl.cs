/*
 * Drives a Windows Forms panel for one background-music input. It holds a trim slider bound to a
 * volume preset object in the live preset, a level meter fed from signal-monitor packets, and a
 * parent-form title taken from either a global name object or a fixed string. OnInitialUpdate
 * hooks the slider handler, and OnUpdate pulls the current name and volume from the document.
 * Slider moves by the user write the preset object, mark the document modified, notify observers
 * and transmit it. Changes from other sources come back through the ApplyUpdate overloads, with
 * DisableEventsFlag set so those writes do not re-enter OnTrimChanged.
 */
using SolteTo.AppTasks;
using SolteTo.Device.GlobalObj;
using SolteTo.Device.Net;
using SolteTo.Device.PresetObj;
using SolteTo.Gui.Observer;
namespace PotProcessor.Gui.Controls
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using AlriVex;
    using AlriVex.Controls;
    using PotProcessor.Device.Config;
    using PotProcessor.Device.GlobalObj;
    using PotProcessor.Device.Net;
    using PotProcessor.Device.PresetObj;
    using PotProcessor.Gui.Sync;
    using PotProcessor.Properties;

    public class BgmInputControl : BaseCommsControl
    {
        string _fixedName = string.Empty;
        /// <summary>
        /// These ids are the defaults for the parameterless constructor; a name id of 0 makes
        /// OnUpdate use _fixedName for the title instead of a global object.
        /// </summary>
        ushort _gObjIdName = 13;
        ushort _pObjIdTrim = 41;
        NetPacketSmon.SigMonReadbackIndex _rbIndex = NetPacketSmon.SigMonReadbackIndex.DSP_MON_INPUT_BG1;

        /// <summary>
        /// Starts at the default DeviceStatus value, so a first report equal to that default is
        /// treated as no change and leaves the meter alone.
        /// </summary>
        DeviceStatus _knownStatus;
        private IContainer components;
        private Label label1;
        private SliderEditControl sliderTrim;
        private Label label3;
        private SqMeterControl audioMeter;

        #region Construction and Disposal

        public BgmInputControl() : base()
        {
            this.InitializeComponent();
        }

        public BgmInputControl(string fixedName, ushort pObjIdTrim, NetPacketSmon.SigMonReadbackIndex rbIndex) : this()
        {
            this._fixedName = fixedName;
            // Zeroing the name id selects the fixed-name branch in OnUpdate and makes ApplyUpdate
            // ignore name objects other than number 0.
            this._gObjIdName = 0;
            this._pObjIdTrim = pObjIdTrim;
            this._rbIndex = rbIndex;
        }

        /// <summary>
        /// Passing 0 here also selects the fixed-name branch, and _fixedName is then empty, giving
        /// a title of the form "OriginalTitle : ".
        /// </summary>
        public BgmInputControl(ushort gObjIdName, ushort pObjIdTrim, NetPacketSmon.SigMonReadbackIndex rbIndex) : this()
        {
            this._gObjIdName = gObjIdName;
            this._pObjIdTrim = pObjIdTrim;
            this._rbIndex = rbIndex;
        }

        public override void OnInitialUpdate()
        {
            base.OnInitialUpdate();
            this.audioMeter.ClearMeter();
            // Until this runs, slider changes are not forwarded to the device.
            this.sliderTrim.ValueChanged += this.OnTrimChanged;
        }

        public override void OnUpdate()
        {
            base.OnUpdate();
            var doc = (PotProcessorCfgDoc)Document;

            if (this._gObjIdName != 0)
            {
                this.ApplyUpdate(true, (GlobalObjNameString)doc.GlobalObjects.GetGlobalObject(this._gObjIdName));
            }
            else
            {
                this.ParentForm.Text = string.Format("{0} : {1}", this.OriginalTitle, this._fixedName);
            }

            this.ApplyUpdate(true, (PresetObjDspVolume)doc.LivePreset.GetPresetObject(this._pObjIdTrim));
        }

        private void ApplyUpdate(bool forceUpdate, GlobalObjNameString gObj)
        {
            // Drops objects that are not the bound name object, so one handler can receive any
            // global object.
            if (gObj.GlobalObjectNumber != this._gObjIdName)
            {
                return;
            }

            this.DisableEventsFlag = true;
            this.ParentForm.Text = string.Format("{0} : {1}", this.OriginalTitle, gObj.NameString);
            this.DisableEventsFlag = false;
        }

        private void ApplyUpdate(bool forceUpdate, PresetObjDspVolume pObj)
        {
            if (pObj.PresetObjectNumber != this._pObjIdTrim)
            {
                return;
            }

            this.DisableEventsFlag = true;
            // The trim object is always left unmuted, the same as OnTrimChanged does when the user
            // edits it.
            pObj.Muted = false;
            // OnUpdate passes true and always writes the slider. Observer updates pass false and
            // skip the write while the user is typing in the slider's editor, so their text is not
            // overwritten.
            if (forceUpdate || !this.sliderTrim.EditorHasFocus)
            {
                this.sliderTrim.Value = pObj.Volume;
            }

            this.DisableEventsFlag = false;
        }

        /// <summary>
        /// Method to respond to a control value change.
        /// </summary>
        /// <param name="sender">Source of this event.</param>
        /// <param name="e">ValueChangedEventArgs object.</param>
        private void OnTrimChanged(object sender, ValueChangedEventArgs e)
        {
            // True while ApplyUpdate sets the slider, so the programmatic change is not sent back
            // as a user edit.
            if (this.DisableEventsFlag)
            {
                return;
            }

            var doc = (PotProcessorCfgDoc)Document;
            var pObjvolume = (PresetObjDspVolume)doc.LivePreset.GetPresetObject(this._pObjIdTrim);

            pObjvolume.Muted = false;
            pObjvolume.Volume = this.sliderTrim.Value;
            doc.IsModified = true;

            this.DoNotifyPresetObjectChange(ConfigObserver.NotifySource.User, pObjvolume);
            this.TransmitPresetObject(pObjvolume, true);
        }

        protected override void OnConfigObserverGlobalObjectChanged(ConfigObserver.NotifySource src, 
            BaseGlobalObject gObj, object notificationSrcObject)
        {
            base.OnConfigObserverGlobalObjectChanged(src, gObj, notificationSrcObject);
            // Notifications this control raised itself are skipped, because its own state already
            // matches.
            if (notificationSrcObject == this)
            {
                return;
            }

            if (gObj.GlobalObjectNumber == this._gObjIdName)
            {
                this.ApplyUpdate(false, gObj as GlobalObjNameString);
            }
        }

        protected override void OnConfigObserverPresetObjectChanged(ConfigObserver.NotifySource src, 
            BasePresetObject pObj, object notificationSrcObject)
        {
            base.OnConfigObserverPresetObjectChanged(src, pObj, notificationSrcObject);
            if (notificationSrcObject == this)
            {
                return;
            }

            if (pObj.PresetObjectNumber == this._pObjIdTrim)
            {
                this.ApplyUpdate(false, pObj as PresetObjDspVolume);
            }
        }

        protected override void OnDeviceStatusChanged(DeviceStatus status)
        {
            // Status may arrive off the UI thread, so the call is re-run on the control's thread
            // before any control is touched.
            if (this.InvokeRequired)
            {
                this.Invoke(new OnDeviceStatusChangedDelegate(OnDeviceStatusChanged), new object[] { status });
                return;
            }

            base.OnDeviceStatusChanged(status);

            // Only transitions act. For example, Online followed by Online returns here, while
            // Online followed by any other status clears the meter once.
            if (status == this._knownStatus)
            {
                return;
            }

            this._knownStatus = status;
            switch (this._knownStatus)
            {
                case DeviceStatus.Online:
                    break;
                default:
                    this.audioMeter.ClearMeter();
                    break;
            }
        }

        protected override void OnSigMonPacketReceived(NetPacketSmon packet)
        {
            base.OnSigMonPacketReceived(packet);
            // While locked out or while a modal worker is active, the meter stays cleared.
            // Otherwise it shows the packet value at the readback slot chosen in the constructor.
            if (this._isLockedOut || ConfigObserver.ModalWorkerControlActive)
            {
                this.audioMeter.ClearMeter();
            }
            else
            {
                this.audioMeter.SetMeter(packet.GetMonitoringValue(this._rbIndex));
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on an explicit dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(BgmInputControl));
            this.label1 = new Label();
            this.sliderTrim = new SliderEditControl();
            this.label3 = new Label();
            this.audioMeter = new SqMeterControl();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // _ignorePacketControl
            // 
            this._ignorePacketControl.Size = new System.Drawing.Size(374, 216);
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
            this.label1.Size = new System.Drawing.Size(70, 15);
            this.label1.TabIndex = 83;
            this.label1.Text = "IdInputTrim";
            // 
            // sliderTrim
            // 
            this.sliderTrim.BackColor = System.Drawing.Color.Transparent;
            this.sliderTrim.EditWidth = 72;
            this.sliderTrim.IsLogScale = false;
            this.sliderTrim.Location = new System.Drawing.Point(127, 76);
            this.sliderTrim.MaxValue = 12D;
            this.sliderTrim.MinValue = -12D;
            this.sliderTrim.Name = "sliderTrim";
            this.sliderTrim.Size = new System.Drawing.Size(215, 34);
            this.sliderTrim.SliderRounding = 1;
            this.sliderTrim.SnapIncrement = 3;
            this.sliderTrim.TabIndex = 82;
            this.sliderTrim.Units = "dB";
            this.sliderTrim.UseSnapIncrement = false;
            this.sliderTrim.Value = 0D;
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
            this.label3.TabIndex = 86;
            this.label3.Text = "IdInput";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // audioMeter
            // 
            this.audioMeter.BackColor = System.Drawing.Color.Transparent;
            this.audioMeter.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("audioMeter.BackgroundImage")));
            this.audioMeter.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.audioMeter.Location = new System.Drawing.Point(57, 91);
            this.audioMeter.Name = "audioMeter";
            this.audioMeter.Size = new System.Drawing.Size(45, 205);
            this.audioMeter.TabIndex = 87;
            this.audioMeter.Value = -9D;
            // 
            // BgmInputControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = PotProcessor.Properties.Resources.Processor_Input_BG;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.audioMeter);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.sliderTrim);
            this.Name = "BgmInputControl";
            this.Size = new System.Drawing.Size(394, 365);
            this.Controls.SetChildIndex(this.sliderTrim, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.audioMeter, 0);
            this.Controls.SetChildIndex(this._ignorePacketControl, 0);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
