namespace SolteTo.Gui.Controls
{
    partial class AmpStandbyControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.m_lblPeriod = new System.Windows.Forms.Label();
            this.m_btnEnabled = new AlriVex.Controls.ButtonControl();
            this.m_btnModeSensor = new AlriVex.Controls.ButtonControl();
            this.m_btnPolNo = new AlriVex.Controls.ButtonControl();
            this.m_btnSensorPeriod = new AlriVex.Controls.SliderEditControl();
            this.m_lblStandby = new System.Windows.Forms.Label();
            this.m_lblPol = new System.Windows.Forms.Label();
            this.m_btnPolNc = new AlriVex.Controls.ButtonControl();
            this.m_lblMode = new System.Windows.Forms.Label();
            this.m_btnModeInstant = new AlriVex.Controls.ButtonControl();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // m_lblPeriod
            // 
            this.m_lblPeriod.AutoSize = true;
            this.m_lblPeriod.BackColor = System.Drawing.Color.Transparent;
            this.m_lblPeriod.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblPeriod.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.m_lblPeriod, SolteTo.Gui.Localisation.Strings.String1);
            this.m_lblPeriod.Location = new System.Drawing.Point(67, 255);
            this.m_lblPeriod.Name = "labelPeriod";
            this.m_lblPeriod.Size = new System.Drawing.Size(141, 15);
            this.m_lblPeriod.TabIndex = 100;
            this.m_lblPeriod.Text = "IdStandbySensorPeriod";
            // 
            // m_btnEnabled
            // 
            this.m_btnEnabled.BackColor = System.Drawing.Color.Transparent;
            this.m_btnEnabled.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.CheckBox;
            this.m_btnEnabled.ButtonLedState = false;
            this.m_btnEnabled.ButtonText = "IdEnabled";
            this.m_btnEnabled.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnEnabled.IsHoverEnabled = true;
            this.m_btnEnabled.Location = new System.Drawing.Point(58, 63);
            this.m_btnEnabled.Margin = new System.Windows.Forms.Padding(4);
            this.m_btnEnabled.Name = "btnEnabled";
            this.m_btnEnabled.Size = new System.Drawing.Size(280, 40);
            this.m_btnEnabled.TabIndex = 109;
            this.m_btnEnabled.UseSmallHoverHighlight = true;
            // 
            // m_btnModeSensor
            // 
            this.m_btnModeSensor.BackColor = System.Drawing.Color.Transparent;
            this.m_btnModeSensor.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.Radio;
            this.m_btnModeSensor.ButtonLedState = false;
            this.m_btnModeSensor.ButtonText = "IdSensor";
            this.m_btnModeSensor.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnModeSensor.IsHoverEnabled = true;
            this.m_btnModeSensor.Location = new System.Drawing.Point(57, 203);
            this.m_btnModeSensor.Margin = new System.Windows.Forms.Padding(4);
            this.m_btnModeSensor.Name = "btnModeSensor";
            this.m_btnModeSensor.Size = new System.Drawing.Size(130, 40);
            this.m_btnModeSensor.TabIndex = 108;
            this.m_btnModeSensor.UseSmallHoverHighlight = true;
            // 
            // m_btnPolNo
            // 
            this.m_btnPolNo.BackColor = System.Drawing.Color.Transparent;
            this.m_btnPolNo.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.Radio;
            this.m_btnPolNo.ButtonLedState = false;
            this.m_btnPolNo.ButtonText = "IdPolNo";
            this.m_btnPolNo.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnPolNo.IsHoverEnabled = true;
            this.m_btnPolNo.Location = new System.Drawing.Point(207, 133);
            this.m_btnPolNo.Margin = new System.Windows.Forms.Padding(4);
            this.m_btnPolNo.Name = "btnPolNo";
            this.m_btnPolNo.Size = new System.Drawing.Size(130, 40);
            this.m_btnPolNo.TabIndex = 107;
            this.m_btnPolNo.UseSmallHoverHighlight = true;
            // 
            // m_btnSensorPeriod
            // 
            this.m_btnSensorPeriod.BackColor = System.Drawing.Color.Transparent;
            this.m_btnSensorPeriod.EditWidth = 100;
            this.m_btnSensorPeriod.IsLogScale = false;
            this.m_btnSensorPeriod.Location = new System.Drawing.Point(57, 275);
            this.m_btnSensorPeriod.MaxValue = 120D;
            this.m_btnSensorPeriod.MinValue = 0D;
            this.m_btnSensorPeriod.Name = "sliderPeriod";
            this.m_btnSensorPeriod.Size = new System.Drawing.Size(280, 38);
            this.m_btnSensorPeriod.SliderRounding = 0;
            this.m_btnSensorPeriod.SnapIncrement = 3D;
            this.m_btnSensorPeriod.TabIndex = 99;
            this.m_btnSensorPeriod.Units = "min";
            this.m_btnSensorPeriod.UseSnapIncrement = false;
            this.m_btnSensorPeriod.Value = 120D;
            // 
            // m_lblStandby
            // 
            this.m_lblStandby.AutoSize = true;
            this.m_lblStandby.BackColor = System.Drawing.Color.Transparent;
            this.m_lblStandby.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblStandby.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.m_lblStandby, SolteTo.Gui.Localisation.Strings.String1);
            this.m_lblStandby.Location = new System.Drawing.Point(67, 45);
            this.m_lblStandby.Name = "labelStandby";
            this.m_lblStandby.Size = new System.Drawing.Size(110, 15);
            this.m_lblStandby.TabIndex = 110;
            this.m_lblStandby.Text = "IdStandbySettings";
            // 
            // m_lblPol
            // 
            this.m_lblPol.AutoSize = true;
            this.m_lblPol.BackColor = System.Drawing.Color.Transparent;
            this.m_lblPol.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblPol.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.m_lblPol, SolteTo.Gui.Localisation.Strings.String1);
            this.m_lblPol.Location = new System.Drawing.Point(67, 115);
            this.m_lblPol.Name = "labelPol";
            this.m_lblPol.Size = new System.Drawing.Size(134, 15);
            this.m_lblPol.TabIndex = 111;
            this.m_lblPol.Text = "IdStandbyTriggerLogic";
            // 
            // m_btnPolNc
            // 
            this.m_btnPolNc.BackColor = System.Drawing.Color.Transparent;
            this.m_btnPolNc.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.Radio;
            this.m_btnPolNc.ButtonLedState = false;
            this.m_btnPolNc.ButtonText = "IdPolNc";
            this.m_btnPolNc.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnPolNc.IsHoverEnabled = true;
            this.m_btnPolNc.Location = new System.Drawing.Point(57, 133);
            this.m_btnPolNc.Margin = new System.Windows.Forms.Padding(4);
            this.m_btnPolNc.Name = "btnPolNc";
            this.m_btnPolNc.Size = new System.Drawing.Size(130, 40);
            this.m_btnPolNc.TabIndex = 112;
            this.m_btnPolNc.UseSmallHoverHighlight = true;
            // 
            // m_lblMode
            // 
            this.m_lblMode.AutoSize = true;
            this.m_lblMode.BackColor = System.Drawing.Color.Transparent;
            this.m_lblMode.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblMode.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.m_lblMode, SolteTo.Gui.Localisation.Strings.String1);
            this.m_lblMode.Location = new System.Drawing.Point(67, 185);
            this.m_lblMode.Name = "labelMode";
            this.m_lblMode.Size = new System.Drawing.Size(94, 15);
            this.m_lblMode.TabIndex = 113;
            this.m_lblMode.Text = "IdStandbyMode";
            // 
            // m_btnModeInstant
            // 
            this.m_btnModeInstant.BackColor = System.Drawing.Color.Transparent;
            this.m_btnModeInstant.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.Radio;
            this.m_btnModeInstant.ButtonLedState = false;
            this.m_btnModeInstant.ButtonText = "IdInstant";
            this.m_btnModeInstant.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnModeInstant.IsHoverEnabled = true;
            this.m_btnModeInstant.Location = new System.Drawing.Point(207, 203);
            this.m_btnModeInstant.Margin = new System.Windows.Forms.Padding(4);
            this.m_btnModeInstant.Name = "btnModeInstant";
            this.m_btnModeInstant.Size = new System.Drawing.Size(130, 40);
            this.m_btnModeInstant.TabIndex = 114;
            this.m_btnModeInstant.UseSmallHoverHighlight = true;
            // 
            // AmpStandbyControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::SolteTo.Properties.Resources.Processor_Input_BG;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.m_btnModeInstant);
            this.Controls.Add(this.m_lblMode);
            this.Controls.Add(this.m_btnPolNc);
            this.Controls.Add(this.m_lblPol);
            this.Controls.Add(this.m_lblStandby);
            this.Controls.Add(this.m_btnEnabled);
            this.Controls.Add(this.m_btnModeSensor);
            this.Controls.Add(this.m_btnPolNo);
            this.Controls.Add(this.m_lblPeriod);
            this.Controls.Add(this.m_btnSensorPeriod);
            this.Name = "AmpStandbyControl";
            this.Size = new System.Drawing.Size(394, 365);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label m_lblPeriod;
        private AlriVex.Controls.SliderEditControl m_btnSensorPeriod;
        private AlriVex.Controls.ButtonControl m_btnPolNo;
        private AlriVex.Controls.ButtonControl m_btnModeSensor;
        private AlriVex.Controls.ButtonControl m_btnEnabled;
        private System.Windows.Forms.Label m_lblStandby;
        private System.Windows.Forms.Label m_lblPol;
        private AlriVex.Controls.ButtonControl m_btnPolNc;
        private System.Windows.Forms.Label m_lblMode;
        private AlriVex.Controls.ButtonControl m_btnModeInstant;
    }
}
