namespace SolteTo.Gui.Controls
{
	partial class CompressorNoMetersControl
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.Label labelThreshold;
        private AlriVex.Controls.SliderEditControl sliderThreshold;
        private System.Windows.Forms.Label labelRatio;
        private AlriVex.Controls.SliderEditControl sliderRatio;
        private System.Windows.Forms.Label label6;
        private AlriVex.Controls.SliderEditControl sliderAttack;
        private System.Windows.Forms.Label label7;
        private AlriVex.Controls.SliderEditControl sliderRelease;
        private System.Windows.Forms.Label label8;
        private AlriVex.Controls.SliderEditControl sliderPostGain;
        private AlriVex.Controls.ButtonControl btnBypass;
        private CompressorGraph compressorGraph;

		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CompressorControl));
			this.labelThreshold = new System.Windows.Forms.Label();
            this.sliderThreshold = new AlriVex.Controls.SliderEditControl();
			this.labelRatio = new System.Windows.Forms.Label();
            this.sliderRatio = new AlriVex.Controls.SliderEditControl();
			this.label6 = new System.Windows.Forms.Label();
            this.sliderAttack = new AlriVex.Controls.SliderEditControl();
			this.label7 = new System.Windows.Forms.Label();
            this.sliderRelease = new AlriVex.Controls.SliderEditControl();
			this.label8 = new System.Windows.Forms.Label();
            this.sliderPostGain = new AlriVex.Controls.SliderEditControl();
            this.btnBypass = new AlriVex.Controls.ButtonControl();
            this.compressorGraph = new SolteTo.Gui.Controls.CompressorGraph();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // _ignorePacketControl
            // 
            this._ignorePacketControl.Location = new System.Drawing.Point(3, 3);
            // 
            // labelThreshold
            // 
            this.labelThreshold.AutoSize = true;
            this.labelThreshold.BackColor = System.Drawing.Color.Transparent;
            this.labelThreshold.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelThreshold.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.labelThreshold, "");
            this.labelThreshold.Location = new System.Drawing.Point(308, 60);
            this.labelThreshold.Name = "label2";
            this.labelThreshold.Size = new System.Drawing.Size(74, 15);
            this.labelThreshold.TabIndex = 77;
            this.labelThreshold.Text = "IdThreshold";
            // 
            // sliderThreshold
            // 
            this.sliderThreshold.BackColor = System.Drawing.Color.Transparent;
            this.sliderThreshold.EditWidth = 88;
            this.sliderThreshold.IsLogScale = false;
            this.sliderThreshold.Location = new System.Drawing.Point(296, 70);
            this.sliderThreshold.MaxValue = 100;
            this.sliderThreshold.MinValue = 0;
            this.sliderThreshold.Name = "sliderThreshold";
            this.sliderThreshold.Size = new System.Drawing.Size(260, 34);
            this.sliderThreshold.SliderRounding = 1;
            this.sliderThreshold.SnapIncrement = 3;
            this.sliderThreshold.TabIndex = 76;
            this.sliderThreshold.Units = "%";
            this.sliderThreshold.UseSnapIncrement = false;
            this.sliderThreshold.Value = 0;
            // 
            // labelRatio
            // 
            this.labelRatio.AutoSize = true;
            this.labelRatio.BackColor = System.Drawing.Color.Transparent;
            this.labelRatio.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRatio.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.labelRatio, "");
            this.labelRatio.Location = new System.Drawing.Point(308, 111);
            this.labelRatio.Name = "label5";
            this.labelRatio.Size = new System.Drawing.Size(46, 15);
            this.labelRatio.TabIndex = 83;
            this.labelRatio.Text = "IdRatio";
            // 
            // sliderRatio
            // 
            this.sliderRatio.BackColor = System.Drawing.Color.Transparent;
            this.sliderRatio.EditWidth = 88;
            this.sliderRatio.IsLogScale = true;
            this.sliderRatio.Location = new System.Drawing.Point(296, 121);
            this.sliderRatio.MaxValue = 100;
            this.sliderRatio.MinValue = 0;
            this.sliderRatio.Name = "sliderRatio";
            this.sliderRatio.Size = new System.Drawing.Size(260, 34);
            this.sliderRatio.SliderRounding = 1;
            this.sliderRatio.SnapIncrement = 3;
            this.sliderRatio.TabIndex = 82;
            this.sliderRatio.Units = "%";
            this.sliderRatio.UseSnapIncrement = false;
            this.sliderRatio.Value = 0;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.label6, "");
            this.label6.Location = new System.Drawing.Point(308, 162);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(54, 15);
            this.label6.TabIndex = 85;
            this.label6.Text = "IdAttack";
            // 
            // sliderAttack
            // 
            this.sliderAttack.BackColor = System.Drawing.Color.Transparent;
            this.sliderAttack.EditWidth = 88;
            this.sliderAttack.IsLogScale = false;
            this.sliderAttack.Location = new System.Drawing.Point(296, 172);
            this.sliderAttack.MaxValue = 100;
            this.sliderAttack.MinValue = 0;
            this.sliderAttack.Name = "sliderAttack";
            this.sliderAttack.Size = new System.Drawing.Size(260, 34);
            this.sliderAttack.SliderRounding = 1;
            this.sliderAttack.SnapIncrement = 3;
            this.sliderAttack.TabIndex = 84;
            this.sliderAttack.Units = "%";
            this.sliderAttack.UseSnapIncrement = false;
            this.sliderAttack.Value = 0;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.label7, "");
            this.label7.Location = new System.Drawing.Point(308, 213);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(63, 15);
            this.label7.TabIndex = 87;
            this.label7.Text = "IdRelease";
            // 
            // sliderRelease
            // 
            this.sliderRelease.BackColor = System.Drawing.Color.Transparent;
            this.sliderRelease.EditWidth = 88;
            this.sliderRelease.IsLogScale = false;
            this.sliderRelease.Location = new System.Drawing.Point(296, 223);
            this.sliderRelease.MaxValue = 100;
            this.sliderRelease.MinValue = 0;
            this.sliderRelease.Name = "sliderRelease";
            this.sliderRelease.Size = new System.Drawing.Size(260, 34);
            this.sliderRelease.SliderRounding = 1;
            this.sliderRelease.SnapIncrement = 3;
            this.sliderRelease.TabIndex = 86;
            this.sliderRelease.Units = "%";
            this.sliderRelease.UseSnapIncrement = false;
            this.sliderRelease.Value = 0;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.label8, "");
            this.label8.Location = new System.Drawing.Point(308, 264);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(68, 15);
            this.label8.TabIndex = 89;
            this.label8.Text = "IdPostGain";
            // 
            // sliderPostGain
            // 
            this.sliderPostGain.BackColor = System.Drawing.Color.Transparent;
            this.sliderPostGain.EditWidth = 88;
            this.sliderPostGain.IsLogScale = false;
            this.sliderPostGain.Location = new System.Drawing.Point(296, 274);
            this.sliderPostGain.MaxValue = 100;
            this.sliderPostGain.MinValue = 0;
            this.sliderPostGain.Name = "sliderPostGain";
            this.sliderPostGain.Size = new System.Drawing.Size(260, 34);
            this.sliderPostGain.SliderRounding = 1;
            this.sliderPostGain.SnapIncrement = 3;
            this.sliderPostGain.TabIndex = 88;
            this.sliderPostGain.Units = "%";
            this.sliderPostGain.UseSnapIncrement = false;
            this.sliderPostGain.Value = 0;
            // 
            // btnBypass
            // 
            this.btnBypass.BackColor = System.Drawing.Color.Transparent;
            this.btnBypass.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.Rectangular;
            this.btnBypass.ButtonLedState = false;
            this.btnBypass.ButtonText = "IdBypass";
            this.btnBypass.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBypass.IsHoverEnabled = true;
            this.btnBypass.Location = new System.Drawing.Point(63, 35);
            this.btnBypass.Margin = new System.Windows.Forms.Padding(4);
            this.btnBypass.Name = "btnBypass";
            this.btnBypass.Size = new System.Drawing.Size(218, 40);
            this.btnBypass.TabIndex = 90;
            this.btnBypass.UseSmallHoverHighlight = true;
            // 
            // compressorGraph
            // 
            this.compressorGraph.BackColor = System.Drawing.Color.Transparent;
            this.compressorGraph.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("compressorGraph.BackgroundImage")));
            this.compressorGraph.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.compressorGraph.Location = new System.Drawing.Point(40, 70);
            this.compressorGraph.Name = "compressorGraph";
            this.compressorGraph.PostGainMax = 18D;
            this.compressorGraph.PostGainMin = -18D;
            this.compressorGraph.RatioMax = 32D;
            this.compressorGraph.RatioMin = 1D;
            this.compressorGraph.Size = new System.Drawing.Size(253, 254);
            this.compressorGraph.TabIndex = 97;
            this.compressorGraph.ThresholdMax = 0D;
            this.compressorGraph.ThresholdMin = -48D;
            // 
            // CompressorControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::SolteTo.Properties.Resources.Processor_Input_Compressor_BG;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.btnBypass);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.sliderPostGain);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.sliderRelease);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.sliderAttack);
            this.Controls.Add(this.labelRatio);
            this.Controls.Add(this.sliderRatio);
            this.Controls.Add(this.labelThreshold);
            this.Controls.Add(this.sliderThreshold);
            this.Controls.Add(this.compressorGraph);
            this.Name = "CompressorControl";
            this.Size = new System.Drawing.Size(600, 365);
            this.Controls.SetChildIndex(this.compressorGraph, 0);
            this.Controls.SetChildIndex(this.sliderThreshold, 0);
            this.Controls.SetChildIndex(this.labelThreshold, 0);
            this.Controls.SetChildIndex(this.sliderRatio, 0);
            this.Controls.SetChildIndex(this.labelRatio, 0);
            this.Controls.SetChildIndex(this.sliderAttack, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.sliderRelease, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.sliderPostGain, 0);
            this.Controls.SetChildIndex(this.label8, 0);
            this.Controls.SetChildIndex(this.btnBypass, 0);
            this.Controls.SetChildIndex(this._ignorePacketControl, 0);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
		}
	}
}
