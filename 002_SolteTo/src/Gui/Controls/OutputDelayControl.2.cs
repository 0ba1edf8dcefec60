/*
 * Edits one output delay: a name object from the global objects and a delay preset object holding
 * Delay in milliseconds and a Bypass flag. The delay is shown three ways: a millisecond slider and
 * metric and imperial distance boxes. All three are linked through PresetObjDspDelay conversions
 * that use the same constant 25. Editing any of them recomputes the other two under
 * dualUpdateProtection. It then calls btnBypass_Click, which writes the slider value and bypass
 * state to the live preset, marks the document modified, notifies observers and transmits.
 * Model-to-UI updates set DisableEventsFlag so the handlers ignore them, and notifications this
 * control raised are skipped.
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
    public class OutputDelayControl : BaseCommsControl
    {
        private IContainer components;

        /// <summary>
        /// Ids used by the parameterless constructor: a global name object and a preset delay
        /// object.
        /// </summary>
        private ushort gObjIdName = 6;
        private ushort pObjIdDelay = 5;


        /// <summary>
        /// Set while one delay handler pushes values into the other two controls. Any ValueChanged
        /// those writes raise returns at this guard instead of converting back and writing again.
        /// </summary>
        private bool dualUpdateProtection = false;
        private Label label2;
        private SliderEditControl sliderTime;
        private NumericTextEdit tbMetric;
        private NumericTextEdit tbImperial;
        private Label label3;
        private Label label4;
        private AlriVex.Controls.ButtonControl btnBypass;

        public OutputDelayControl()
        {
            InitializeComponent();
        }

        public OutputDelayControl(UInt16 gObjIdName, UInt16 pObjIdDelay)
            : this()
        {
            this.gObjIdName = gObjIdName;
            this.pObjIdDelay = pObjIdDelay;
        }

        /// <summary>
        /// Only swaps the ids. The UI shows the new objects after the next OnUpdate or a matching
        /// notification.
        /// </summary>
        public void ChangeControlObjects(UInt16 gObjIdName, UInt16 pObjIdDelay)
        {
            this.gObjIdName = gObjIdName;
            this.pObjIdDelay = pObjIdDelay;
        }

        /// <summary>
        /// Allows the DSP object to be reversed so that it can be drawn to a bitmap
        /// </summary>
        public void ReverseDrawingOrderForPreview()
        {
            // These are preview-only changes, and nothing in this class reverts them.
            label2.SendToBack();

            tbMetric.Multiline = true;
            tbImperial.Multiline = true;

            sliderTime.MakeDrawToBitmapCompliant();
        }

        public override void OnInitialUpdate()
        {
            base.OnInitialUpdate();

            SolteToCfgDoc document = (SolteToCfgDoc)Document;

            // The slider and both distance boxes all feed the same write path through
            // btnBypass_Click.
            this.btnBypass.Click += new EventHandler(btnBypass_Click);
            this.sliderTime.ValueChanged += new ValueChangedHandler(sliderTime_ValueChanged);
            this.tbMetric.ValueChanged += new EventHandler(tbMetric_ValueChanged);
            this.tbImperial.ValueChanged += new EventHandler(tbImperial_ValueChanged);

            // The designer leaves both distance boxes at 0..0. Their limits are derived here from
            // the 0 to 120 ms slider range with the same conversions used elsewhere, keeping all
            // three ranges aligned.
            this.sliderTime.MaxValue = 120D;
            this.sliderTime.MinValue = 0D;
            this.tbMetric.MaxValue = PresetObjDspDelay.ConvertMillisecsToMetres(120D, 25D);
            this.tbMetric.MinValue = PresetObjDspDelay.ConvertMillisecsToMetres(0D, 25D);
            this.tbImperial.MaxValue = PresetObjDspDelay.ConvertMillisecsToFeet(120D, 25D);
            this.tbImperial.MinValue = PresetObjDspDelay.ConvertMillisecsToFeet(0D, 25D);
        }

        public override void OnUpdate()
        {
            base.OnUpdate();

            SolteToCfgDoc document = (SolteToCfgDoc)Document;

            // Direct casts assume the ids name objects of the expected types. Passing force as
            // true refreshes the delay fields even while one of them has focus.
            OnUpdateGlobalObjNameString(true, (GlobalObjNameString)document.GlobalObjects.GetGlobalObject(gObjIdName));
            
            OnUpdatePresetObjDelay(true, (PresetObjDspDelay)document.LivePreset.GetPresetObject(pObjIdDelay));
        }

        private void OnUpdateGlobalObjNameString(bool force, GlobalObjNameString gObj)
        {
            if (gObj.GlobalObjectNumber != gObjIdName)
                return;

            DisableEventsFlag = true;
            try
            {
                this.ParentForm.Text = string.Format("{0} : {1}", OriginalTitle, gObj.NameString);
            }
            catch { }

            DisableEventsFlag = false;
        }



        private void OnUpdatePresetObjDelay(bool force, PresetObjDspDelay pObj)
        {
            if (pObj.PresetObjectNumber != pObjIdDelay)
                return;

            DisableEventsFlag = true;


            // The bypass LED is refreshed on every update. Only the delay values are subject to
            // the focus check.
            btnBypass.ButtonLedState = pObj.Bypass;

            if (force)
            {
                sliderTime.Value = pObj.Delay;
                // Distances are computed from sliderTime.Value after it is set, not from
                // pObj.Delay, so they match whatever value the slider now holds.
                tbMetric.Value = PresetObjDspDelay.ConvertMillisecsToMetres(sliderTime.Value, 25D);
                tbImperial.Value = PresetObjDspDelay.ConvertMillisecsToFeet(sliderTime.Value, 25D);
            }
            else if (
                !sliderTime.Focused
                && !tbMetric.Focused
                && !tbImperial.Focused)
            {
                // Without force, no field is written while any of the three has focus. This keeps
                // the entry being typed and the other two fields consistent with one another.
                sliderTime.Value = pObj.Delay;
                tbMetric.Value = PresetObjDspDelay.ConvertMillisecsToMetres(sliderTime.Value, 25D);
                tbImperial.Value = PresetObjDspDelay.ConvertMillisecsToFeet(sliderTime.Value, 25D);
            }

            DisableEventsFlag = false;
        }

        void btnBypass_Click(object sender, EventArgs e)
        {
            if (DisableEventsFlag)
                return;

            // The three value handlers call this method with themselves as sender. In that case
            // the LED is not toggled, and the call only writes the current delay and bypass state.
            if (sender == btnBypass) btnBypass.ButtonLedState = !btnBypass.ButtonLedState;

            SolteToCfgDoc document = (SolteToCfgDoc)Document;
            
            PresetObjDspDelay p = (PresetObjDspDelay)document.LivePreset.GetPresetObject(pObjIdDelay);
            
            // sliderTime.Value is the only source for Delay, so the distance handlers must update
            // the slider before calling here.
            p.Delay = sliderTime.Value;
            p.Bypass = btnBypass.ButtonLedState;
            document.IsModified = true;
            DoNotifyPresetObjectChange(ConfigObserver.NotifySource.User, p);
            TransmitPresetObject(p, true);
        }

        void sliderTime_ValueChanged(object sender, AlriVex.Controls.ValueChangedEventArgs e)
        {
            if (DisableEventsFlag)
                return;

            if (dualUpdateProtection)
                return;

            // Raised before writing the other two controls, so any ValueChanged those writes raise
            // stops at the guard.
            dualUpdateProtection = true;

            double timeMillisecs = sliderTime.Value;
            double metricDistance = PresetObjDspDelay.ConvertMillisecsToMetres(timeMillisecs, 25D);
            double imperialDistance = PresetObjDspDelay.ConvertMillisecsToFeet(timeMillisecs, 25D);

            tbMetric.Value = metricDistance;
            tbImperial.Value = imperialDistance;

            // The guard is cleared before the write-back. btnBypass_Click checks only
            // DisableEventsFlag, so it runs even though the guard was just in use.
            dualUpdateProtection = false;

            this.btnBypass_Click(sliderTime, new EventArgs());
        }

        void tbMetric_ValueChanged(object sender, EventArgs e)
        {
            if (DisableEventsFlag)
                return;

            if (dualUpdateProtection)
                return;

            dualUpdateProtection = true;

            // When the user types a metric distance, it becomes milliseconds, and the slider and
            // imperial box are set from that. btnBypass_Click then stores the slider's value,
            // which may differ from the typed value if the slider rounds it.
            double timeMillisecs = PresetObjDspDelay.ConvertMetresToMillisecs(tbMetric.Value, 25D);
            double imperialDistance = PresetObjDspDelay.ConvertMillisecsToFeet(timeMillisecs, 25D);

            sliderTime.Value = timeMillisecs;
            tbImperial.Value = imperialDistance;

            dualUpdateProtection = false;

            this.btnBypass_Click(tbMetric, new EventArgs());
        }

        void tbImperial_ValueChanged(object sender, EventArgs e)
        {
            if (DisableEventsFlag)
                return;

            if (dualUpdateProtection)
                return;

            dualUpdateProtection = true;

            // Mirrors the metric path: feet become milliseconds, which drive the slider and the
            // metric box.
            double timeMillisecs = PresetObjDspDelay.ConvertFeetToMillisecs(tbImperial.Value, 25D);
            double metricDistance = PresetObjDspDelay.ConvertMillisecsToMetres(timeMillisecs, 25D);
            
            sliderTime.Value = timeMillisecs;
            tbMetric.Value = metricDistance;
            
            dualUpdateProtection = false;

            this.btnBypass_Click(tbImperial, new EventArgs());
        }

        protected override void OnConfigObserverGlobalObjectChanged(ConfigObserver.NotifySource src, BaseGlobalObject gObj, object notificationSrcObject)
        {
            base.OnConfigObserverGlobalObjectChanged(src, gObj, notificationSrcObject);

            // Skips changes this control raised, since its fields already show them.
            if (notificationSrcObject == this)
                return;

            if (gObj.GlobalObjectNumber == gObjIdName)
                OnUpdateGlobalObjNameString(false, gObj as GlobalObjNameString);

        }

        protected override void OnConfigObserverPresetObjectChanged(ConfigObserver.NotifySource src, BasePresetObject pObj, object notificationSrcObject)
        {
            base.OnConfigObserverPresetObjectChanged(src, pObj, notificationSrcObject);

            // Observer updates pass force as false, so a focused delay field is not overwritten.
            if (notificationSrcObject == this)
                return;


            if (pObj.PresetObjectNumber == pObjIdDelay)
                OnUpdatePresetObjDelay(false, pObj as PresetObjDspDelay);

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
        /// Designer layout. The slider starts at 120 ms with rounding setting 2. The distance boxes
        /// start at 0 with 0..0 limits until OnInitialUpdate sets them, and they show two decimals
        /// via the N2 format.
        /// </summary>
        private void InitializeComponent()
        {
            this.label2 = new System.Windows.Forms.Label();
            this.sliderTime = new AlriVex.Controls.SliderEditControl();
            this.tbMetric = new AlriVex.Controls.NumericTextEdit();
            this.tbImperial = new AlriVex.Controls.NumericTextEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btnBypass = new AlriVex.Controls.ButtonControl();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.label2, SolteTo.Gui.Localisation.Strings.String1);
            this.label2.Location = new System.Drawing.Point(45, 45);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 15);
            this.label2.TabIndex = 100;
            this.label2.Text = "IdDelay";
            // 
            // sliderTime
            // 
            this.sliderTime.BackColor = System.Drawing.Color.Transparent;
            this.sliderTime.EditWidth = 90;
            this.sliderTime.IsLogScale = false;
            this.sliderTime.Location = new System.Drawing.Point(35, 57);
            this.sliderTime.MaxValue = 120D;
            this.sliderTime.MinValue = 0D;
            this.sliderTime.Name = "sliderTime";
            this.sliderTime.Size = new System.Drawing.Size(262, 38);
            this.sliderTime.SliderRounding = 2;
            this.sliderTime.SnapIncrement = 3D;
            this.sliderTime.TabIndex = 99;
            this.sliderTime.Units = "ms";
            this.sliderTime.UseSnapIncrement = false;
            this.sliderTime.Value = 120D;
            // 
            // tbMetric
            // 
            this.tbMetric.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(42)))), ((int)(((byte)(42)))));
            this.tbMetric.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbMetric.DecimalPointsString = "N2";
            this.tbMetric.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbMetric.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.tbMetric.Location = new System.Drawing.Point(199, 103);
            this.tbMetric.MaxValue = 0D;
            this.tbMetric.MinValue = 0D;
            this.tbMetric.Name = "tbMetric";
            this.tbMetric.Size = new System.Drawing.Size(90, 21);
            this.tbMetric.TabIndex = 102;
            this.tbMetric.Text = "0.00m";
            this.tbMetric.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbMetric.Units = "m";
            this.tbMetric.Value = 0D;
            // 
            // tbImperial
            // 
            this.tbImperial.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(42)))), ((int)(((byte)(42)))));
            this.tbImperial.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbImperial.DecimalPointsString = "N2";
            this.tbImperial.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbImperial.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.tbImperial.Location = new System.Drawing.Point(199, 139);
            this.tbImperial.MaxValue = 0D;
            this.tbImperial.MinValue = 0D;
            this.tbImperial.Name = "tbImperial";
            this.tbImperial.Size = new System.Drawing.Size(90, 21);
            this.tbImperial.TabIndex = 103;
            this.tbImperial.Text = "0.00ft";
            this.tbImperial.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbImperial.Units = "ft";
            this.tbImperial.Value = 0D;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.label3, SolteTo.Gui.Localisation.Strings.String1);
            this.label3.Location = new System.Drawing.Point(45, 105);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(103, 15);
            this.label3.TabIndex = 105;
            this.label3.Text = "IdDistanceMetric";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.label4, SolteTo.Gui.Localisation.Strings.String1);
            this.label4.Location = new System.Drawing.Point(45, 141);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(113, 15);
            this.label4.TabIndex = 106;
            this.label4.Text = "IdDistanceImperial";
            // 
            // btnBypass
            // 
            this.btnBypass.BackColor = System.Drawing.Color.Transparent;
            this.btnBypass.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.Mute;
            this.btnBypass.ButtonLedState = false;
            this.btnBypass.ButtonText = "IdBypass";
            this.btnBypass.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBypass.IsHoverEnabled = true;
            this.btnBypass.Location = new System.Drawing.Point(98, 182);
            this.btnBypass.Margin = new System.Windows.Forms.Padding(4);
            this.btnBypass.Name = "btnBypass";
            this.btnBypass.Size = new System.Drawing.Size(137, 40);
            this.btnBypass.TabIndex = 107;
            this.btnBypass.UseSmallHoverHighlight = true;
            // 
            // OutputDelayControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::SolteTo.Properties.Resources.Processor_Output_delay_BG;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.btnBypass);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbImperial);
            this.Controls.Add(this.tbMetric);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.sliderTime);
            this.Name = "OutputDelayControl";
            this.Size = new System.Drawing.Size(332, 259);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
