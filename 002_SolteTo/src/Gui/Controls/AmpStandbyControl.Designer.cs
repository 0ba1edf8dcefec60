namespace SolteTo.Gui.Controls
{
    partial class AmpStandbyControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelPeriod = new System.Windows.Forms.Label();
            this.btnEnabled = new AlriVex.Controls.ButtonControl();
            this.btnModeSensor = new AlriVex.Controls.ButtonControl();
            this.btnPolNo = new AlriVex.Controls.ButtonControl();
            this.sliderPeriod = new AlriVex.Controls.SliderEditControl();
            this.labelStandby = new System.Windows.Forms.Label();
            this.labelPol = new System.Windows.Forms.Label();
            this.btnPolNc = new AlriVex.Controls.ButtonControl();
            this.labelMode = new System.Windows.Forms.Label();
            this.btnModeInstant = new AlriVex.Controls.ButtonControl();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // labelPeriod
            // 
            this.labelPeriod.AutoSize = true;
            this.labelPeriod.BackColor = System.Drawing.Color.Transparent;
            this.labelPeriod.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPeriod.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.labelPeriod.Location = new System.Drawing.Point(67, 255);
            this.labelPeriod.Name = "labelPeriod";
            this.labelPeriod.Size = new System.Drawing.Size(141, 15);
            this.labelPeriod.TabIndex = 100;
            this.labelPeriod.Text = "IdStandbySensorPeriod";
            // 
            // btnEnabled
            // 
            this.btnEnabled.BackColor = System.Drawing.Color.Transparent;
            this.btnEnabled.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.Enable;
            this.btnEnabled.ButtonLedState = false;
            this.btnEnabled.ButtonText = "IdEnabled";
            this.btnEnabled.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEnabled.IsHoverEnabled = true;
            this.btnEnabled.Location = new System.Drawing.Point(58, 63);
            this.btnEnabled.Margin = new System.Windows.Forms.Padding(4);
            this.btnEnabled.Name = "btnEnabled";
            this.btnEnabled.Size = new System.Drawing.Size(280, 40);
            this.btnEnabled.TabIndex = 109;
            this.btnEnabled.UseSmallHoverHighlight = true;
            // 
            // btnModeSensor
            // 
            this.btnModeSensor.BackColor = System.Drawing.Color.Transparent;
            this.btnModeSensor.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.RadioButtonStyle;
            this.btnModeSensor.ButtonLedState = false;
            this.btnModeSensor.ButtonText = "IdSensor";
            this.btnModeSensor.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnModeSensor.IsHoverEnabled = true;
            this.btnModeSensor.Location = new System.Drawing.Point(57, 203);
            this.btnModeSensor.Margin = new System.Windows.Forms.Padding(4);
            this.btnModeSensor.Name = "btnModeSensor";
            this.btnModeSensor.Size = new System.Drawing.Size(130, 40);
            this.btnModeSensor.TabIndex = 108;
            this.btnModeSensor.UseSmallHoverHighlight = true;
            // 
            // btnPolNo
            // 
            this.btnPolNo.BackColor = System.Drawing.Color.Transparent;
            this.btnPolNo.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.RadioButtonStyle;
            this.btnPolNo.ButtonLedState = false;
            this.btnPolNo.ButtonText = "IdPolNo";
            this.btnPolNo.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPolNo.IsHoverEnabled = true;
            this.btnPolNo.Location = new System.Drawing.Point(207, 133);
            this.btnPolNo.Margin = new System.Windows.Forms.Padding(4);
            this.btnPolNo.Name = "btnPolNo";
            this.btnPolNo.Size = new System.Drawing.Size(130, 40);
            this.btnPolNo.TabIndex = 107;
            this.btnPolNo.UseSmallHoverHighlight = true;
            // 
            // sliderPeriod
            // 
            this.sliderPeriod.BackColor = System.Drawing.Color.Transparent;
            this.sliderPeriod.EditWidth = 100;
            this.sliderPeriod.IsLogScale = false;
            this.sliderPeriod.Location = new System.Drawing.Point(57, 275);
            this.sliderPeriod.MaxValue = 120D;
            this.sliderPeriod.MinValue = 0D;
            this.sliderPeriod.Name = "sliderPeriod";
            this.sliderPeriod.Size = new System.Drawing.Size(280, 38);
            this.sliderPeriod.SliderRounding = 0;
            this.sliderPeriod.SnapIncrement = 3D;
            this.sliderPeriod.TabIndex = 99;
            this.sliderPeriod.Units = "min";
            this.sliderPeriod.UseSnapIncrement = false;
            this.sliderPeriod.Value = 120D;
            // 
            // labelStandby
            // 
            this.labelStandby.AutoSize = true;
            this.labelStandby.BackColor = System.Drawing.Color.Transparent;
            this.labelStandby.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelStandby.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.labelStandby.Location = new System.Drawing.Point(67, 45);
            this.labelStandby.Name = "labelStandby";
            this.labelStandby.Size = new System.Drawing.Size(110, 15);
            this.labelStandby.TabIndex = 110;
            this.labelStandby.Text = "IdStandbySettings";
            // 
            // labelPol
            // 
            this.labelPol.AutoSize = true;
            this.labelPol.BackColor = System.Drawing.Color.Transparent;
            this.labelPol.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPol.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.labelPol.Location = new System.Drawing.Point(67, 115);
            this.labelPol.Name = "labelPol";
            this.labelPol.Size = new System.Drawing.Size(134, 15);
            this.labelPol.TabIndex = 111;
            this.labelPol.Text = "IdStandbyTriggerLogic";
            // 
            // btnPolNc
            // 
            this.btnPolNc.BackColor = System.Drawing.Color.Transparent;
            this.btnPolNc.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.RadioButtonStyle;
            this.btnPolNc.ButtonLedState = false;
            this.btnPolNc.ButtonText = "IdPolNc";
            this.btnPolNc.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPolNc.IsHoverEnabled = true;
            this.btnPolNc.Location = new System.Drawing.Point(57, 133);
            this.btnPolNc.Margin = new System.Windows.Forms.Padding(4);
            this.btnPolNc.Name = "btnPolNc";
            this.btnPolNc.Size = new System.Drawing.Size(130, 40);
            this.btnPolNc.TabIndex = 112;
            this.btnPolNc.UseSmallHoverHighlight = true;
            // 
            // labelMode
            // 
            this.labelMode.AutoSize = true;
            this.labelMode.BackColor = System.Drawing.Color.Transparent;
            this.labelMode.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMode.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.labelMode.Location = new System.Drawing.Point(67, 185);
            this.labelMode.Name = "labelMode";
            this.labelMode.Size = new System.Drawing.Size(94, 15);
            this.labelMode.TabIndex = 113;
            this.labelMode.Text = "IdStandbyMode";
            // 
            // btnModeInstant
            // 
            this.btnModeInstant.BackColor = System.Drawing.Color.Transparent;
            this.btnModeInstant.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.RadioButtonStyle;
            this.btnModeInstant.ButtonLedState = false;
            this.btnModeInstant.ButtonText = "IdInstant";
            this.btnModeInstant.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnModeInstant.IsHoverEnabled = true;
            this.btnModeInstant.Location = new System.Drawing.Point(207, 203);
            this.btnModeInstant.Margin = new System.Windows.Forms.Padding(4);
            this.btnModeInstant.Name = "btnModeInstant";
            this.btnModeInstant.Size = new System.Drawing.Size(130, 40);
            this.btnModeInstant.TabIndex = 114;
            this.btnModeInstant.UseSmallHoverHighlight = true;
            // 
            // AmpStandbyControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::SolteTo.Properties.Resources.Processor_Input_BG;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.btnModeInstant);
            this.Controls.Add(this.labelMode);
            this.Controls.Add(this.btnPolNc);
            this.Controls.Add(this.labelPol);
            this.Controls.Add(this.labelStandby);
            this.Controls.Add(this.btnEnabled);
            this.Controls.Add(this.btnModeSensor);
            this.Controls.Add(this.btnPolNo);
            this.Controls.Add(this.labelPeriod);
            this.Controls.Add(this.sliderPeriod);
            this.Name = "AmpStandbyControl";
            this.Size = new System.Drawing.Size(394, 365);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelPeriod;
        private AlriVex.Controls.SliderEditControl sliderPeriod;
        private AlriVex.Controls.ButtonControl btnPolNo;
        private AlriVex.Controls.ButtonControl btnModeSensor;
        private AlriVex.Controls.ButtonControl btnEnabled;
        private System.Windows.Forms.Label labelStandby;
        private System.Windows.Forms.Label labelPol;
        private AlriVex.Controls.ButtonControl btnPolNc;
        private System.Windows.Forms.Label labelMode;
        private AlriVex.Controls.ButtonControl btnModeInstant;
    }
}
