using SolteTo.Device.PresetObj;
using AlriVex;

namespace SolteTo.Gui.Controls
{
    partial class OutputControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
 
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        void InitializeComponent()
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
            this.sliderTrim.MaxValue = 12;
            this.sliderTrim.MinValue = -60;
            this.sliderTrim.Name = "sliderTrim";
            this.sliderTrim.Size = new System.Drawing.Size(245, 34);
            this.sliderTrim.SliderRounding = 1;
            this.sliderTrim.SnapIncrement = 3;
            this.sliderTrim.TabIndex = 80;
            this.sliderTrim.Units = "dB";
            this.sliderTrim.UseSnapIncrement = false;
            this.sliderTrim.Value = 0;
            // 
            // btnMute
            // 
            this.btnMute.BackColor = System.Drawing.Color.Transparent;
            this.btnMute.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.Red;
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
            this.btnInvert.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.Blue;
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
        #endregion

        private System.Windows.Forms.Label label1;

        private AlriVex.Controls.SliderEditControl sliderTrim;

        private AlriVex.Controls.ButtonControl btnMute;
        private AlriVex.Controls.ButtonControl btnInvert;
    }
}
