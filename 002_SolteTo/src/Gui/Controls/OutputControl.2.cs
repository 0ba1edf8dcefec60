/*
 * Edits one output channel: a name object from the document's global objects, plus an invert
 * object and a volume object from the live preset, each picked by its id. OnUpdate pulls all three
 * into the UI. The observer overrides apply changes raised elsewhere and skip those this control
 * raised itself. Clicks and slider moves write back into the live preset, mark the document
 * modified, notify observers and transmit the object. Every model-to-UI write runs with
 * DisableEventsFlag set, so the handlers ignore the control changes it causes and nothing is
 * echoed back.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SolteTo.Device.Config;
using SolteTo.Device.GlobalObj;
using SolteTo.Device.PresetObj;
using SolteTo.Gui.Observer;
using AlriVex.Controls;

namespace SolteTo.Gui.Controls
{
    public class OutputControl : BaseCommsControl
    {
        private IContainer components;

        /// <summary>
        /// Ids used when the parameterless constructor is used. The name and invert ids are both 6,
        /// but one looks up global objects and the other preset objects.
        /// </summary>
        private ushort gObjIdName = 6;
        private ushort pObjIdInvert = 6;
        private ushort pObjIdTrim = 7;
        private Label label1;
        private SliderEditControl sliderTrim;
        private AlriVex.Controls.ButtonControl btnMute;
        private AlriVex.Controls.ButtonControl btnInvert;

        public OutputControl()
        {
            InitializeComponent();
        }

        public OutputControl(UInt16 gObjIdName, UInt16 pObjIdInvert, UInt16 pObjIdTrim)
            : this()
        {
            this.gObjIdName = gObjIdName;
            this.pObjIdInvert = pObjIdInvert;
            this.pObjIdTrim = pObjIdTrim;
        }

        /// <summary>
        /// Only replaces the ids. The displayed values stay as they are until the next OnUpdate or
        /// a matching observer notification.
        /// </summary>
        public void ChangeControlObjects(UInt16 gObjIdName, UInt16 pObjIdInvert, UInt16 pObjIdTrim)
        {
            this.gObjIdName = gObjIdName;
            this.pObjIdInvert = pObjIdInvert;
            this.pObjIdTrim = pObjIdTrim;
        }

        /// <summary>
        /// Allows the DSP object to be reversed so that it can be drawn to a bitmap
        /// </summary>
        public void ReverseDrawingOrderForPreview()
        {
            sliderTrim.MakeDrawToBitmapCompliant();
        }

        public override void OnInitialUpdate()
        {
            base.OnInitialUpdate();

            // The slider's ValueChanged goes to the ValueChangedEventArgs overload of
            // btnMute_Click, so moving the trim rewrites Muted and Volume together. Because the
            // sender is then the slider, the mute LED is not toggled.
            this.btnInvert.Click += new EventHandler(btnInvert_Click);
            this.btnMute.Click += new EventHandler(btnMute_Click);
            this.sliderTrim.ValueChanged += new ValueChangedHandler(btnMute_Click);
        }

        public override void OnUpdate()
        {
            base.OnUpdate();

            SolteToCfgDoc document = (SolteToCfgDoc)Document;

            // Direct casts assume each id names an object of the expected type. Passing force as
            // true overwrites the trim slider even while its editor has focus.
            OnUpdateGlobalObjNameString(true, (GlobalObjNameString)document.GlobalObjects.GetGlobalObject(gObjIdName));
            OnUpdatePresetObjInvert(true, (PresetObjDspInvert)document.LivePreset.GetPresetObject(pObjIdInvert));
            OnUpdatePresetObjTrim(true, (PresetObjDspVolume)document.LivePreset.GetPresetObject(pObjIdTrim));

        }

        private void OnUpdateGlobalObjNameString(bool force, GlobalObjNameString gObj)
        {
            // Ignores any object other than the one this control is bound to.
            if (gObj.GlobalObjectNumber != gObjIdName)
                return;

            DisableEventsFlag = true;
            try
            {
                // Any exception from setting the title, such as a null ParentForm when the control
                // is not hosted in a form, is swallowed. This lets the method still clear
                // DisableEventsFlag.
                this.ParentForm.Text = string.Format("{0} : {1}", OriginalTitle, gObj.NameString);
            }
            catch { }

            DisableEventsFlag = false;
        }

        private void OnUpdatePresetObjInvert(bool force, PresetObjDspInvert pObj)
        {
            if (pObj.PresetObjectNumber != pObjIdInvert)
                return;

            DisableEventsFlag = true;
            btnInvert.ButtonLedState = pObj.Invert;
            DisableEventsFlag = false;
        }

        private void OnUpdatePresetObjTrim(bool force, PresetObjDspVolume pObj)
        {
            if (pObj.PresetObjectNumber != pObjIdTrim)
                return;

            DisableEventsFlag = true;
            btnMute.ButtonLedState = pObj.Muted;
            // A non-forced update leaves the slider alone while the user is typing in its editor,
            // so remote changes cannot overwrite the entry. The mute LED is updated either way.
            if (force || !sliderTrim.EditorHasFocus)
            {
                sliderTrim.Value = pObj.Volume;
            }
            DisableEventsFlag = false;
        }

        void btnInvert_Click(object sender, System.EventArgs e)
        {
            if (DisableEventsFlag)
                return;

            // Only a real click on the button toggles its LED, and that LED state then becomes the
            // Invert value.
            if (sender == btnInvert) btnInvert.ButtonLedState = !btnInvert.ButtonLedState;

            SolteToCfgDoc document = (SolteToCfgDoc)Document;
            PresetObjDspInvert p = (PresetObjDspInvert)document.LivePreset.GetPresetObject(pObjIdInvert);
            p.Invert = btnInvert.ButtonLedState;
            document.IsModified = true;
            DoNotifyPresetObjectChange(ConfigObserver.NotifySource.User, p);
            TransmitPresetObject(p, true);
        }

        void btnMute_Click(object sender, System.EventArgs e)
        {
            // Adapts the plain Click signature to the overload that does the work. The new args
            // are empty and not read there.
            ValueChangedEventArgs args = new ValueChangedEventArgs();
            btnMute_Click(sender, args);
        }

        private void btnMute_Click(object sender, ValueChangedEventArgs e)
        {
            if (DisableEventsFlag)
                return;

            // Mute and volume live in one preset object, so both are always written from the
            // current button and slider state, whichever control fired.
            if (sender == btnMute) btnMute.ButtonLedState = !btnMute.ButtonLedState;

            SolteToCfgDoc document = (SolteToCfgDoc)Document;
            PresetObjDspVolume p = (PresetObjDspVolume)document.LivePreset.GetPresetObject(pObjIdTrim);
            // Steps run in this order: change the live preset object, mark the document modified,
            // notify observers, then transmit.
            p.Muted = btnMute.ButtonLedState;
            p.Volume = sliderTrim.Value;
            document.IsModified = true;
            DoNotifyPresetObjectChange(ConfigObserver.NotifySource.User, p);
            TransmitPresetObject(p, true);
        }

        protected override void OnConfigObserverGlobalObjectChanged(ConfigObserver.NotifySource src, BaseGlobalObject gObj, object notificationSrcObject)
        {
            base.OnConfigObserverGlobalObjectChanged(src, gObj, notificationSrcObject);

            // Skips notifications this control originated, since its UI already shows that state.
            if (notificationSrcObject == this)
                return;

            if (gObj.GlobalObjectNumber == gObjIdName)
                OnUpdateGlobalObjNameString(false, gObj as GlobalObjNameString);
        }

        protected override void OnConfigObserverPresetObjectChanged(ConfigObserver.NotifySource src, BasePresetObject pObj, object notificationSrcObject)
        {
            base.OnConfigObserverPresetObjectChanged(src, pObj, notificationSrcObject);

            if (notificationSrcObject == this)
                return;

            // Observer-driven updates pass force as false, so the trim value respects the
            // editor-focus check.
            if (pObj.PresetObjectNumber == pObjIdInvert)
                OnUpdatePresetObjInvert(false, pObj as PresetObjDspInvert);

            if (pObj.PresetObjectNumber == pObjIdTrim)
                OnUpdatePresetObjTrim(false, pObj as PresetObjDspVolume);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the child controls. The trim slider is linear from -60 to +12 dB, with rounding
        /// setting 1 and a start of 0, and label1's text is set through the localisation extender.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.sliderTrim = new AlriVex.Controls.SliderEditControl();
            this.btnMute = new AlriVex.Controls.ButtonControl();
            this.btnInvert = new AlriVex.Controls.ButtonControl();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.label1, SolteTo.Gui.Localisation.Strings.String1);
            this.label1.Location = new System.Drawing.Point(58, 42);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(85, 15);
            this.label1.TabIndex = 81;
            this.label1.Text = "IdOutputLevel";
            // 
            // sliderTrim
            // 
            this.sliderTrim.BackColor = System.Drawing.Color.Transparent;
            this.sliderTrim.EditWidth = 72;
            this.sliderTrim.IsLogScale = false;
            this.sliderTrim.Location = new System.Drawing.Point(45, 55);
            this.sliderTrim.MaxValue = 12D;
            this.sliderTrim.MinValue = -60D;
            this.sliderTrim.Name = "sliderTrim";
            this.sliderTrim.Size = new System.Drawing.Size(245, 34);
            this.sliderTrim.SliderRounding = 1;
            this.sliderTrim.SnapIncrement = 3D;
            this.sliderTrim.TabIndex = 80;
            this.sliderTrim.Units = "dB";
            this.sliderTrim.UseSnapIncrement = false;
            this.sliderTrim.Value = 0D;

            // 
            // btnMute
            // 
            this.btnMute.BackColor = System.Drawing.Color.Transparent;
            this.btnMute.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.Mute;
            this.btnMute.ButtonLedState = false;
            this.btnMute.ButtonText = "IdMute";
            this.btnMute.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMute.IsHoverEnabled = true;
            this.btnMute.Location = new System.Drawing.Point(48, 110);
            this.btnMute.Margin = new System.Windows.Forms.Padding(4);
            this.btnMute.Name = "btnMute";
            this.btnMute.Size = new System.Drawing.Size(111, 39);
            this.btnMute.TabIndex = 82;
            this.btnMute.UseSmallHoverHighlight = true;
            // 
            // btnInvert
            // 
            this.btnInvert.BackColor = System.Drawing.Color.Transparent;
            this.btnInvert.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.Invert;
            this.btnInvert.ButtonLedState = false;
            this.btnInvert.ButtonText = "IdInvert";
            this.btnInvert.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnInvert.IsHoverEnabled = true;
            this.btnInvert.Location = new System.Drawing.Point(180, 110);
            this.btnInvert.Margin = new System.Windows.Forms.Padding(4);
            this.btnInvert.Name = "btnInvert";
            this.btnInvert.Size = new System.Drawing.Size(112, 39);
            this.btnInvert.TabIndex = 83;
            this.btnInvert.UseSmallHoverHighlight = true;
            // 
            // OutputControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::SolteTo.Properties.Resources.Processor_Out_BG;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.btnInvert);
            this.Controls.Add(this.btnMute);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.sliderTrim);
            this.Name = "OutputControl";
            this.Size = new System.Drawing.Size(333, 191);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
