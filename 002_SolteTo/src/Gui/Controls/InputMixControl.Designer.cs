namespace SolteTo.Gui.Controls
{
    partial class InputMixControl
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
            this.labelIn1 = new System.Windows.Forms.Label();
            this.btnMute1 = new AlriVex.Controls.ButtonControl();
            this.faderControl1 = new AlriVex.Controls.FaderControl();
            this.tb1 = new AlriVex.Controls.VolumeTextEdit();
            this.tb2 = new AlriVex.Controls.VolumeTextEdit();
            this.tb3 = new AlriVex.Controls.VolumeTextEdit();
            this.tb4 = new AlriVex.Controls.VolumeTextEdit();
            this.tbOv = new AlriVex.Controls.VolumeTextEdit();
            this.btnMute2 = new AlriVex.Controls.ButtonControl();
            this.btnMute3 = new AlriVex.Controls.ButtonControl();
            this.btnMute4 = new AlriVex.Controls.ButtonControl();
            this.btnMuteOv = new AlriVex.Controls.ButtonControl();
            this.labelIn2 = new System.Windows.Forms.Label();
            this.labelIn3 = new System.Windows.Forms.Label();
            this.labelIn4 = new System.Windows.Forms.Label();
            this.labelOv = new System.Windows.Forms.Label();
            this.faderControl2 = new AlriVex.Controls.FaderControl();
            this.faderControl3 = new AlriVex.Controls.FaderControl();
            this.faderControl4 = new AlriVex.Controls.FaderControl();
            this.faderControlOv = new AlriVex.Controls.FaderControl();
            this.faderControlPink = new AlriVex.Controls.FaderControl();
            this.tbPink = new AlriVex.Controls.VolumeTextEdit();
            this.btnMutePink = new AlriVex.Controls.ButtonControl();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // labelIn1
            // 
            this.labelIn1.AutoEllipsis = true;
            this.labelIn1.BackColor = System.Drawing.Color.Transparent;
            this.labelIn1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelIn1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.labelIn1, "");
            this.labelIn1.Location = new System.Drawing.Point(44, 40);
            this.labelIn1.Name = "labelIn1";
            this.labelIn1.Size = new System.Drawing.Size(88, 16);
            this.labelIn1.TabIndex = 81;
            this.labelIn1.Text = "Input 1";
            this.labelIn1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnMute1
            // 
            this.btnMute1.BackColor = System.Drawing.Color.Transparent;
            this.btnMute1.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.REDLEDRECT;
            this.btnMute1.ButtonLedState = false;
            this.btnMute1.ButtonText = "IdMute";
            this.btnMute1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMute1.IsHoverEnabled = true;
            this.btnMute1.Location = new System.Drawing.Point(35, 362);
            this.btnMute1.Margin = new System.Windows.Forms.Padding(4);
            this.btnMute1.Name = "btnMute1";
            this.btnMute1.Size = new System.Drawing.Size(107, 39);
            this.btnMute1.TabIndex = 82;
            this.btnMute1.UseSmallHoverHighlight = true;
            // 
            // faderControl1
            // 
            this.faderControl1.BackColor = System.Drawing.Color.Transparent;
            this. faderControl1.FaderKnobColour = AlriVex.Controls.FaderControl.FaderColour.BLACK;
            this.faderControl1.FaderScrewsVisible = false;
            this.faderControl1.Location = new System.Drawing.Point(53, 59);
            this.faderControl1.Name = "faderControl1";
            this.faderControl1.Size = new System.Drawing.Size(84, 262);
            this.faderControl1.TabIndex = 83;
            this.faderControl1.Value = 100;
            // 
            // tb1
            // 
            this.tb1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(42)))), ((int)(((byte)(42)))));
            this.tb1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tb1.DecimalPointsString = "N1";
            this.tb1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.tb1.Location = new System.Drawing.Point(44, 336);
            this.tb1.MaxValue = 10;
            this.tb1.MinValue = -100;
            this.tb1.Name = "tb1";
            this.tb1.Size = new System.Drawing.Size(88, 21);
            this.tb1.TabIndex = 84;
            this.tb1.Text = "0.0dB";
            this.tb1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb1.Units = "dB";
            this.tb1.Volume = 0F;
            // 
            // tb2
            // 
            this.tb2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(42)))), ((int)(((byte)(42)))));
            this.tb2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tb2.DecimalPointsString = "N1";
            this.tb2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.tb2.Location = new System.Drawing.Point(144, 336);
            this.tb2.MaxValue = 10;
            this.tb2.MinValue = -100;
            this.tb2.Name = "tb2";
            this.tb2.Size = new System.Drawing.Size(88, 21);
            this.tb2.TabIndex = 85;
            this.tb2.Text = "0.0dB";
            this.tb2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb2.Units = "dB";
            this.tb2.Volume = 0F;
            // 
            // tb3
            // 
            this.tb3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(42)))), ((int)(((byte)(42)))));
            this.tb3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tb3.DecimalPointsString = "N1";
            this.tb3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.tb3.Location = new System.Drawing.Point(244, 336);
            this.tb3.MaxValue = 10;
            this.tb3.MinValue = -100;
            this.tb3.Name = "tb3";
            this.tb3.Size = new System.Drawing.Size(88, 21);
            this.tb3.TabIndex = 86;
            this.tb3.Text = "0.0dB";
            this.tb3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb3.Units = "dB";
            this.tb3.Volume = 0F;
            // 
            // tb4
            // 
            this.tb4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(42)))), ((int)(((byte)(42)))));
            this.tb4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tb4.DecimalPointsString = "N1";
            this.tb4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.tb4.Location = new System.Drawing.Point(344, 336);
            this.tb4.MaxValue = 10;
            this.tb4.MinValue = -100;
            this.tb4.Name = "tb4";
            this.tb4.Size = new System.Drawing.Size(88, 21);
            this.tb4.TabIndex = 87;
            this.tb4.Text = "0.0dB";
            this.tb4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb4.Units = "dB";
            this.tb4.Volume = 0F;
            // 
            // tbOv
            // 
            this.tbOv.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(42)))), ((int)(((byte)(42)))));
            this.tbOv.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbOv.DecimalPointsString = "N1";
            this.tbOv.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbOv.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.tbOv.Location = new System.Drawing.Point(444, 336);
            this.tbOv.MaxValue = 10;
            this.tbOv.MinValue = -100;
            this.tbOv.Name = "tbOv";
            this.tbOv.Size = new System.Drawing.Size(88, 21);
            this.tbOv.TabIndex = 88;
            this.tbOv.Text = "0.0dB";
            this.tbOv.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbOv.Units = "dB";
            this.tbOv.Volume = 0F;
            // 
            // btnMute2
            // 
            this.btnMute2.BackColor = System.Drawing.Color.Transparent;
            this.btnMute2.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.REDLEDRECT;
            this.btnMute2.ButtonLedState = false;
            this.btnMute2.ButtonText = "IdMute";
            this.btnMute2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMute2.IsHoverEnabled = true;
            this.btnMute2.Location = new System.Drawing.Point(135, 362);
            this.btnMute2.Margin = new System.Windows.Forms.Padding(4);
            this.btnMute2.Name = "btnMute2";
            this.btnMute2.Size = new System.Drawing.Size(107, 39);
            this.btnMute2.TabIndex = 89;
            this.btnMute2.UseSmallHoverHighlight = true;
            // 
            // btnMute3
            // 
            this.btnMute3.BackColor = System.Drawing.Color.Transparent;
            this.btnMute3.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.REDLEDRECT;
            this.btnMute3.ButtonLedState = false;
            this.btnMute3.ButtonText = "IdMute";
            this.btnMute3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMute3.IsHoverEnabled = true;
            this.btnMute3.Location = new System.Drawing.Point(235, 362);
            this.btnMute3.Margin = new System.Windows.Forms.Padding(4);
            this.btnMute3.Name = "btnMute3";
            this.btnMute3.Size = new System.Drawing.Size(107, 39);
            this.btnMute3.TabIndex = 90;
            this.btnMute3.UseSmallHoverHighlight = true;
            // 
            // btnMute4
            // 
            this.btnMute4.BackColor = System.Drawing.Color.Transparent;
            this.btnMute4.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.REDLEDRECT;
            this.btnMute4.ButtonLedState = false;
            this.btnMute4.ButtonText = "IdMute";
            this.btnMute4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMute4.IsHoverEnabled = true;
            this.btnMute4.Location = new System.Drawing.Point(335, 362);
            this.btnMute4.Margin = new System.Windows.Forms.Padding(4);
            this.btnMute4.Name = "btnMute4";
            this.btnMute4.Size = new System.Drawing.Size(107, 39);
            this.btnMute4.TabIndex = 91;
            this.btnMute4.UseSmallHoverHighlight = true;
            // 
            // btnMuteOv
            // 
            this.btnMuteOv.BackColor = System.Drawing.Color.Transparent;
            this.btnMuteOv.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.REDLEDRECT;
            this.btnMuteOv.ButtonLedState = false;
            this.btnMuteOv.ButtonText = "IdMute";
            this.btnMuteOv.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMuteOv.IsHoverEnabled = true;
            this.btnMuteOv.Location = new System.Drawing.Point(435, 362);
            this.btnMuteOv.Margin = new System.Windows.Forms.Padding(4);
            this.btnMuteOv.Name = "btnMuteOv";
            this.btnMuteOv.Size = new System.Drawing.Size(107, 39);
            this.btnMuteOv.TabIndex = 92;
            this.btnMuteOv.UseSmallHoverHighlight = true;
            // 
            // labelIn2
            // 
            this.labelIn2.AutoEllipsis = true;
            this.labelIn2.BackColor = System.Drawing.Color.Transparent;
            this.labelIn2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelIn2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.labelIn2, "");
            this.labelIn2.Location = new System.Drawing.Point(144, 40);
            this.labelIn2.Name = "labelIn2";
            this.labelIn2.Size = new System.Drawing.Size(88, 16);
            this.labelIn2.TabIndex = 93;
            this.labelIn2.Text = "Input 2";
            this.labelIn2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelIn3
            // 
            this.labelIn3.AutoEllipsis = true;
            this.labelIn3.BackColor = System.Drawing.Color.Transparent;
            this.labelIn3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelIn3.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.labelIn3, "");
            this.labelIn3.Location = new System.Drawing.Point(244, 40);
            this.labelIn3.Name = "labelIn3";
            this.labelIn3.Size = new System.Drawing.Size(88, 16);
            this.labelIn3.TabIndex = 94;
            this.labelIn3.Text = "Input 3";
            this.labelIn3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelIn4
            // 
            this.labelIn4.AutoEllipsis = true;
            this.labelIn4.BackColor = System.Drawing.Color.Transparent;
            this.labelIn4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelIn4.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.labelIn4, "");
            this.labelIn4.Location = new System.Drawing.Point(344, 40);
            this.labelIn4.Name = "labelIn4";
            this.labelIn4.Size = new System.Drawing.Size(88, 16);
            this.labelIn4.TabIndex = 95;
            this.labelIn4.Text = "Input 4";
            this.labelIn4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelOv
            // 
            this.labelOv.BackColor = System.Drawing.Color.Transparent;
            this.labelOv.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelOv.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.labelOv, "");
            this.labelOv.Location = new System.Drawing.Point(444, 40);
            this.labelOv.Name = "labelOv";
            this.labelOv.Size = new System.Drawing.Size(88, 16);
            this.labelOv.TabIndex = 96;
            this.labelOv.Text = "IdOverride";
            this.labelOv.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // faderControl2
            // 
            this.faderControl2.BackColor = System.Drawing.Color.Transparent;
            this.faderControl2.FaderKnobColour = AlriVex.Controls.FaderControl.FaderColour.BLACK;
            this.faderControl2.FaderScrewsVisible = false;
            this.faderControl2.Location = new System.Drawing.Point(153, 59);
            this.faderControl2.Name = "faderControl2";
            this.faderControl2.Size = new System.Drawing.Size(84, 262);
            this.faderControl2.TabIndex = 97;
            this.faderControl2.Value = 100;
            // 
            // faderControl3
            // 
            this.faderControl3.BackColor = System.Drawing.Color.Transparent;
            this. faderControl3.FaderKnobColour = AlriVex.Controls.FaderControl.FaderColour.BLACK;
            this.faderControl3.FaderScrewsVisible = false;
            this.faderControl3.Location = new System.Drawing.Point(253, 59);
            this.faderControl3.Name = "faderControl3";
            this.faderControl3.Size = new System.Drawing.Size(84, 262);
            this.faderControl3.TabIndex = 98;
            this.faderControl3.Value = 100;
            // 
            // faderControl4
            // 
            this.faderControl4.BackColor = System.Drawing.Color.Transparent;
            this. faderControl4.FaderKnobColour = AlriVex.Controls.FaderControl.FaderColour.BLACK;
            this.faderControl4.FaderScrewsVisible = false;
            this.faderControl4.Location = new System.Drawing.Point(353, 59);
            this.faderControl4.Name = "faderControl4";
            this.faderControl4.Size = new System.Drawing.Size(84, 262);
            this.faderControl4.TabIndex = 99;
            this.faderControl4.Value = 100;
            // 
            // faderControlOv
            // 
            this.faderControlOv.BackColor = System.Drawing.Color.Transparent;
            this. faderControlOv.FaderKnobColour = AlriVex.Controls.FaderControl.FaderColour.BLACK;
            this.faderControlOv.FaderScrewsVisible = false;
            this.faderControlOv.Location = new System.Drawing.Point(453, 59);
            this.faderControlOv.Name = "faderControlOv";
            this.faderControlOv.Size = new System.Drawing.Size(84, 262);
            this.faderControlOv.TabIndex = 100;
            this.faderControlOv.Value = 100;
            // 
            // faderControlPink
            // 
            this.faderControlPink.BackColor = System.Drawing.Color.Transparent;
            this. faderControlPink.FaderKnobColour = AlriVex.Controls.FaderControl.FaderColour.BLACK;
            this.faderControlPink.FaderScrewsVisible = false;
            this.faderControlPink.Location = new System.Drawing.Point(553, 59);
            this.faderControlPink.Name = "faderControlPink";
            this.faderControlPink.Size = new System.Drawing.Size(84, 262);
            this.faderControlPink.TabIndex = 101;
            this.faderControlPink.Value = 100;
            // 
            // tbPink
            // 
            this.tbPink.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(42)))), ((int)(((byte)(42)))));
            this.tbPink.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbPink.DecimalPointsString = "N1";
            this.tbPink.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbPink.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.tbPink.Location = new System.Drawing.Point(544, 336);
            this.tbPink.MaxValue = 10;
            this.tbPink.MinValue = -100;
            this.tbPink.Name = "tbPink";
            this.tbPink.Size = new System.Drawing.Size(88, 21);
            this.tbPink.TabIndex = 102;
            this.tbPink.Text = "0.0dB";
            this.tbPink.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbPink.Units = "dB";
            this.tbPink.Volume = 0F;
            // 
            // btnMutePink
            // 
            this.btnMutePink.BackColor = System.Drawing.Color.Transparent;
            this.btnMutePink.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.REDLEDRECT;
            this.btnMutePink.ButtonLedState = false;
            this.btnMutePink.ButtonText = "IdMute";
            this.btnMutePink.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMutePink.IsHoverEnabled = true;
            this.btnMutePink.Location = new System.Drawing.Point(535, 362);
            this.btnMutePink.Margin = new System.Windows.Forms.Padding(4);
            this.btnMutePink.Name = "btnMutePink";
            this.btnMutePink.Size = new System.Drawing.Size(107, 39);
            this.btnMutePink.TabIndex = 103;
            this.btnMutePink.UseSmallHoverHighlight = true;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.label1, "");
            this.label1.Location = new System.Drawing.Point(544, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 16);
            this.label1.TabIndex = 104;
            this.label1.Text = "IdPinkNoise";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // InputMixControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::SolteTo.Properties.Resources.Main_Quad_amp_window_BG;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnMutePink);
            this.Controls.Add(this.tbPink);
            this.Controls.Add(this.faderControlPink);
            this.Controls.Add(this.faderControlOv);
            this.Controls.Add(this.faderControl4);
            this.Controls.Add(this.faderControl3);
            this.Controls.Add(this.faderControl2);
            this.Controls.Add(this.labelOv);
            this.Controls.Add(this.labelIn4);
            this.Controls.Add(this.labelIn3);
            this.Controls.Add(this.labelIn2);
            this.Controls.Add(this.btnMuteOv);
            this.Controls.Add(this.btnMute4);
            this.Controls.Add(this.btnMute3);
            this.Controls.Add(this.btnMute2);
            this.Controls.Add(this.tbOv);
            this.Controls.Add(this.tb4);
            this.Controls.Add(this.tb3);
            this.Controls.Add(this.tb2);
            this.Controls.Add(this.tb1);
            this.Controls.Add(this.faderControl1);
            this.Controls.Add(this.btnMute1);
            this.Controls.Add(this.labelIn1);
            this.Name = "InputMixControl";
            this.Size = new System.Drawing.Size(675, 436);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelIn1;
        private AlriVex.Controls.ButtonControl btnMute1;
        private AlriVex.Controls.FaderControl faderControl1;
        private AlriVex.Controls.VolumeTextEdit tb1;
        private AlriVex.Controls.VolumeTextEdit tb2;
        private AlriVex.Controls.VolumeTextEdit tb3;
        private AlriVex.Controls.VolumeTextEdit tb4;
        private AlriVex.Controls.VolumeTextEdit tbOv;
        private AlriVex.Controls.ButtonControl btnMute2;
        private AlriVex.Controls.ButtonControl btnMute3;
        private AlriVex.Controls.ButtonControl btnMute4;
        private AlriVex.Controls.ButtonControl btnMuteOv;
        private System.Windows.Forms.Label labelIn2;
        private System.Windows.Forms.Label labelIn3;
        private System.Windows.Forms.Label labelIn4;
        private System.Windows.Forms.Label labelOv;
        private AlriVex.Controls.FaderControl faderControl2;
        private AlriVex.Controls.FaderControl faderControl3;
        private AlriVex.Controls.FaderControl faderControl4;
        private AlriVex.Controls.FaderControl faderControlOv;
        private AlriVex.Controls.FaderControl faderControlPink;
        private AlriVex.Controls.VolumeTextEdit tbPink;
        private AlriVex.Controls.ButtonControl btnMutePink;
        private System.Windows.Forms.Label label1;
    }
}
