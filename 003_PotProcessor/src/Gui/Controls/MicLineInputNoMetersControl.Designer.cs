using System.Windows.Forms;
using System.Drawing;


namespace PotProcessor.Gui.Controls
{
    partial class MicLineInputNoMetersControl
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
            // components stays null unless the designer added components that need it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Base disposal must still run, whether or not components were present.
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {

            this.label1 = new System.Windows.Forms.Label();
            this.sliderGain = new AlriVex.Controls.SliderEditControl();
            this.btnPad = new AlriVex.Controls.ButtonControl();
            this.btnPhantom = new AlriVex.Controls.ButtonControl();
            this.btnHpf = new AlriVex.Controls.ButtonControl();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // _ignorePacketControl
            // 
            this._ignorePacketControl.Location = new System.Drawing.Point(8, 62);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.label1, "");
            this.label1.Location = new System.Drawing.Point(68, 62);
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
            this.sliderGain.Location = new System.Drawing.Point(55, 76);
            this.sliderGain.MaxValue = 51;
            this.sliderGain.MinValue = 0;
            this.sliderGain.Name = "sliderGain";
            this.sliderGain.Size = new System.Drawing.Size(215, 34);
            this.sliderGain.SliderRounding = 0;
            this.sliderGain.SnapIncrement = 3;
            this.sliderGain.TabIndex = 78;
            this.sliderGain.Units = "dB";
            this.sliderGain.UseSnapIncrement = true;
            this.sliderGain.Value = 0;
            // 
            // btnPad
            // 
            this.btnPad.BackColor = System.Drawing.Color.Transparent;
            this.btnPad.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.Rectangle;
            this.btnPad.ButtonLedState = false;
            this.btnPad.ButtonText = "Id16DbPad";
            this.btnPad.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPad.IsHoverEnabled = true;
            this.btnPad.Location = new System.Drawing.Point(115, 140);
            this.btnPad.Margin = new System.Windows.Forms.Padding(4);
            this.btnPad.Name = "btnPad";
            this.btnPad.Size = new System.Drawing.Size(156, 39);
            this.btnPad.TabIndex = 80;
            this.btnPad.UseSmallHoverHighlight = true;
            // 
            // btnPhantom
            // 
            this.btnPhantom.BackColor = System.Drawing.Color.Transparent;
            this.btnPhantom.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.Round;
            this.btnPhantom.ButtonLedState = false;
            this.btnPhantom.ButtonText = "IdPhantom";
            this.btnPhantom.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPhantom.IsHoverEnabled = true;
            this.btnPhantom.Location = new System.Drawing.Point(115, 190);
            this.btnPhantom.Margin = new System.Windows.Forms.Padding(4);
            this.btnPhantom.Name = "btnPhantom";
            this.btnPhantom.Size = new System.Drawing.Size(156, 39);
            this.btnPhantom.TabIndex = 81;
            this.btnPhantom.UseSmallHoverHighlight = true;
            // 
            // btnHpf
            // 
            this.btnHpf.BackColor = System.Drawing.Color.Transparent;
            this.btnHpf.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.Rectangle;
            this.btnHpf.ButtonLedState = false;
            this.btnHpf.ButtonText = "IdMicLineHpf";
            this.btnHpf.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHpf.IsHoverEnabled = true;
            this.btnHpf.Location = new System.Drawing.Point(115, 240);
            this.btnHpf.Margin = new System.Windows.Forms.Padding(4);
            this.btnHpf.Name = "btnHpf";
            this.btnHpf.Size = new System.Drawing.Size(156, 39);
            this.btnHpf.TabIndex = 82;
            this.btnHpf.UseSmallHoverHighlight = true;
            // 
            // MicLineInputControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::PotProcessor.Properties.Resources.Processor_Input_BG;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.btnHpf);
            this.Controls.Add(this.btnPhantom);
            this.Controls.Add(this.btnPad);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.sliderGain);
            this.Name = "MicLineInputControl";
            this.Size = new System.Drawing.Size(333, 365);
            this.Controls.SetChildIndex(this.sliderGain, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.btnPad, 0);
            this.Controls.SetChildIndex(this.btnPhantom, 0);
            this.Controls.SetChildIndex(this.btnHpf, 0);
            this.Controls.SetChildIndex(this._ignorePacketControl, 0);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Created in InitializeComponent; the main file reads and sets them by these names.
        /// </summary>
        private System.Windows.Forms.Label label1;
        private AlriVex.Controls.SliderEditControl sliderGain;
        private AlriVex.Controls.ButtonControl btnPad;
        private AlriVex.Controls.ButtonControl btnPhantom;
        private AlriVex.Controls.ButtonControl btnHpf;  
    }
}
