using SolteTo.Device.PresetObj;
using AlriVex;

namespace SolteTo.Gui.Controls
{
    partial class OutputDelayControl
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
            this.sliderTime.MaxValue = 120;
            this.sliderTime.MinValue = 0;
            this.sliderTime.Name = "sliderTime";
            this.sliderTime.Size = new System.Drawing.Size(262, 38);
            this.sliderTime.SliderRounding = 2;
            this.sliderTime.SnapIncrement = 3;
            this.sliderTime.TabIndex = 99;
            this.sliderTime.Units = "ms";
            this.sliderTime.UseSnapIncrement = false;
            this.sliderTime.Value = 120;
            // 
            // tbMetric
            // 
            this.tbMetric.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(42)))), ((int)(((byte)(42)))));
            this.tbMetric.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbMetric.DecimalPointsString = "N2";
            this.tbMetric.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbMetric.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.tbMetric.Location = new System.Drawing.Point(199, 103);
            this.tbMetric.MaxValue = 0;
            this.tbMetric.MinValue = 0;
            this.tbMetric.Name = "tbMetric";
            this.tbMetric.Size = new System.Drawing.Size(90, 21);
            this.tbMetric.TabIndex = 102;
            this.tbMetric.Text = "0.00m";
            this.tbMetric.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbMetric.Units = "m";
            this.tbMetric.Value = 0;
            // 
            // tbImperial
            // 
            this.tbImperial.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(42)))), ((int)(((byte)(42)))));
            this.tbImperial.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbImperial.DecimalPointsString = "N2";
            this.tbImperial.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbImperial.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.tbImperial.Location = new System.Drawing.Point(199, 139);
            this.tbImperial.MaxValue = 0;
            this.tbImperial.MinValue = 0;
            this.tbImperial.Name = "tbImperial";
            this.tbImperial.Size = new System.Drawing.Size(90, 21);
            this.tbImperial.TabIndex = 103;
            this.tbImperial.Text = "0.00ft";
            this.tbImperial.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbImperial.Units = "ft";
            this.tbImperial.Value = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.WhiteSmoke;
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
            this.label4.Location = new System.Drawing.Point(45, 141);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(113, 15);
            this.label4.TabIndex = 106;
            this.label4.Text = "IdDistanceImperial";
            // 
            // btnBypass
            // 
            this.btnBypass.BackColor = System.Drawing.Color.Transparent;
            this.btnBypass.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.Red;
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
        #endregion
        private System.Windows.Forms.Label label2;
        private AlriVex.Controls.SliderEditControl sliderTime;
        private AlriVex.Controls.NumericTextEdit tbMetric;
        private AlriVex.Controls.NumericTextEdit tbImperial;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private AlriVex.Controls.ButtonControl btnBypass;
    }
}
