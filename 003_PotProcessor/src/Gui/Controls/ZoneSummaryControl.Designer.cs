namespace PotProcessor.Gui.Controls
{
  partial class ZoneSummaryControl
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
      this.btnMuteML1 = new AlriVex.Controls.ButtonControl();
      this.tbML1 = new AlriVex.Controls.VolumeTextEdit();
      this.faderML1 = new AlriVex.Controls.FaderControl();
      this.labelInputML1 = new System.Windows.Forms.Label();
      this.labelZoneName = new System.Windows.Forms.Label();
      this.labelInputML2 = new System.Windows.Forms.Label();
      this.btnMuteML2 = new AlriVex.Controls.ButtonControl();
      this.tbML2 = new AlriVex.Controls.VolumeTextEdit();
      this.faderML2 = new AlriVex.Controls.FaderControl();
      this.labelInputML4 = new System.Windows.Forms.Label();
      this.btnMuteML4 = new AlriVex.Controls.ButtonControl();
      this.tbML4 = new AlriVex.Controls.VolumeTextEdit();
      this.faderML4 = new AlriVex.Controls.FaderControl();
      this.labelInputML3 = new System.Windows.Forms.Label();
      this.btnMuteML3 = new AlriVex.Controls.ButtonControl();
      this.tbML3 = new AlriVex.Controls.VolumeTextEdit();
      this.faderML3 = new AlriVex.Controls.FaderControl();
      this.labelCallMaster = new System.Windows.Forms.Label();
      this.btnMuteCall = new AlriVex.Controls.ButtonControl();
      this.tbCall = new AlriVex.Controls.VolumeTextEdit();
      this.faderCall = new AlriVex.Controls.FaderControl();
      this.labelMixMaster = new System.Windows.Forms.Label();
      this.btnMuteMix = new AlriVex.Controls.ButtonControl();
      this.tbMix = new AlriVex.Controls.VolumeTextEdit();
      this.faderMix = new AlriVex.Controls.FaderControl();
      this.labelBgmLevel = new System.Windows.Forms.Label();
      this.btnMuteBgm = new AlriVex.Controls.ButtonControl();
      this.tbBgm = new AlriVex.Controls.VolumeTextEdit();
      this.faderBgm = new AlriVex.Controls.FaderControl();
      this.btnBgmSelOff = new AlriVex.Controls.ButtonControl();
      this.btnBgmSel3 = new AlriVex.Controls.ButtonControl();
      this.btnBgmSel2 = new AlriVex.Controls.ButtonControl();
      this.btnBgmSel1 = new AlriVex.Controls.ButtonControl();
      ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
      this.SuspendLayout();
      // 
      // _ignorePacketControl (from base)
      // 
      this._ignorePacketControl.Location = new System.Drawing.Point(651, 419);
      // 
      // btnMuteML1
      // 
      this.btnMuteML1.BackColor = System.Drawing.Color.Transparent;
      this.btnMuteML1.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.TALL;
      this.btnMuteML1.ButtonLedState = false;
      this.btnMuteML1.ButtonText = "IdMute";
      this.btnMuteML1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnMuteML1.IsHoverEnabled = true;
      this.btnMuteML1.Location = new System.Drawing.Point(28, 372);
      this.btnMuteML1.Margin = new System.Windows.Forms.Padding(4);
      this.btnMuteML1.Name = "btnMuteML1";
      this.btnMuteML1.ShowLockImageWhenDisabled = false;
      this.btnMuteML1.Size = new System.Drawing.Size(100, 40);
      this.btnMuteML1.TabIndex = 9;
      this.btnMuteML1.UseSmallHoverHighlight = true;
      // 
      // tbML1
      // 
      this.tbML1.BackColor = System.Drawing.Color.FromArgb(42, 42, 42);
      this.tbML1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.tbML1.DecimalPointsString = "N1";
      this.tbML1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.tbML1.ForeColor = System.Drawing.Color.FromArgb(173, 255, 0);
      this.tbML1.Location = new System.Drawing.Point(38, 348);
      this.tbML1.MaxValue = ((double)(10));
      this.tbML1.MinValue = ((double)(-100));
      this.tbML1.Name = "tbML1";
      this.tbML1.Size = new System.Drawing.Size(80, 21);
      this.tbML1.TabIndex = 10;
      this.tbML1.Text = "0.0dB";
      this.tbML1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.tbML1.Units = "dB";
      this.tbML1.Volume = ((double)(0));
      // 
      // faderML1
      // 
      this.faderML1.BackColor = System.Drawing.Color.Transparent;
      this.faderML1.FaderKnobColour = AlriVex.Controls.FaderControl.FaderColour.BGREEN;
      this.faderML1.FaderScrewsVisible = false;
      this.faderML1.Location = new System.Drawing.Point(40, 89);
      this.faderML1.Margin = new System.Windows.Forms.Padding(4);
      this.faderML1.Name = "faderML1";
      this.faderML1.Size = new System.Drawing.Size(84, 262);
      this.faderML1.TabIndex = 12;
      this.faderML1.Value = 93.98907103825137;
      // 
      // labelInputML1
      // 
      this.labelInputML1.AutoEllipsis = true;
      this.labelInputML1.BackColor = System.Drawing.Color.Transparent;
      this.labelInputML1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelInputML1.ForeColor = System.Drawing.Color.WhiteSmoke;
      this.staticControlExtender.SetLocalisationId(this.labelInputML1, "");
      this.labelInputML1.Location = new System.Drawing.Point(28, 89);
      this.labelInputML1.Name = "labelInputML1";
      this.labelInputML1.Size = new System.Drawing.Size(100, 15);
      this.labelInputML1.TabIndex = 11;
      this.labelInputML1.Text = "Mic/Line 1";
      this.labelInputML1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // labelZoneName
      // 
      this.labelZoneName.AutoEllipsis = true;
      this.labelZoneName.BackColor = System.Drawing.Color.Transparent;
      this.labelZoneName.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelZoneName.ForeColor = System.Drawing.Color.WhiteSmoke;
      this.staticControlExtender.SetLocalisationId(this.labelZoneName, "");
      this.labelZoneName.Location = new System.Drawing.Point(45, 45);
      this.labelZoneName.Name = "labelZoneName";
      this.labelZoneName.Size = new System.Drawing.Size(810, 22);
      this.labelZoneName.TabIndex = 13;
      this.labelZoneName.Text = "IdActiveZone";
      this.labelZoneName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // labelInputML2
      // 
      this.labelInputML2.AutoEllipsis = true;
      this.labelInputML2.BackColor = System.Drawing.Color.Transparent;
      this.labelInputML2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelInputML2.ForeColor = System.Drawing.Color.WhiteSmoke;
      this.staticControlExtender.SetLocalisationId(this.labelInputML2, "");
      this.labelInputML2.Location = new System.Drawing.Point(133, 89);
      this.labelInputML2.Name = "labelInputML2";
      this.labelInputML2.Size = new System.Drawing.Size(100, 15);
      this.labelInputML2.TabIndex = 16;
      this.labelInputML2.Text = "Mic/Line 2";
      this.labelInputML2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // btnMuteML2
      // 
      this.btnMuteML2.BackColor = System.Drawing.Color.Transparent;
      this.btnMuteML2.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.TALL;
      this.btnMuteML2.ButtonLedState = false;
      this.btnMuteML2.ButtonText = "IdMute";
      this.btnMuteML2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnMuteML2.IsHoverEnabled = true;
      this.btnMuteML2.Location = new System.Drawing.Point(133, 372);
      this.btnMuteML2.Margin = new System.Windows.Forms.Padding(4);
      this.btnMuteML2.Name = "btnMuteML2";
      this.btnMuteML2.ShowLockImageWhenDisabled = false;
      this.btnMuteML2.Size = new System.Drawing.Size(100, 40);
      this.btnMuteML2.TabIndex = 14;
      this.btnMuteML2.UseSmallHoverHighlight = true;
      // 
      // tbML2
      // 
      this.tbML2.BackColor = System.Drawing.Color.FromArgb(42, 42, 42);
      this.tbML2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.tbML2.DecimalPointsString = "N1";
      this.tbML2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.tbML2.ForeColor = System.Drawing.Color.FromArgb(173, 255, 0);
      this.tbML2.Location = new System.Drawing.Point(143, 348);
      this.tbML2.MaxValue = ((double)(10));
      this.tbML2.MinValue = ((double)(-100));
      this.tbML2.Name = "tbML2";
      this.tbML2.Size = new System.Drawing.Size(80, 21);
      this.tbML2.TabIndex = 15;
      this.tbML2.Text = "0.0dB";
      this.tbML2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.tbML2.Units = "dB";
      this.tbML2.Volume = ((double)(0));
      // 
      // faderML2
      // 
      this.faderML2.BackColor = System.Drawing.Color.Transparent;
      this.faderML2.FaderKnobColour = AlriVex.Controls.FaderControl.FaderColour.BGREEN;
      this.faderML2.FaderScrewsVisible = false;
      this.faderML2.Location = new System.Drawing.Point(145, 89);
      this.faderML2.Margin = new System.Windows.Forms.Padding(4);
      this.faderML2.Name = "faderML2";
      this.faderML2.Size = new System.Drawing.Size(84, 262);
      this.faderML2.TabIndex = 17;
      this.faderML2.Value = 93.98907103825137;
      // 
      // labelInputML4
      // 
      this.labelInputML4.AutoEllipsis = true;
      this.labelInputML4.BackColor = System.Drawing.Color.Transparent;
      this.labelInputML4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelInputML4.ForeColor = System.Drawing.Color.WhiteSmoke;
      this.staticControlExtender.SetLocalisationId(this.labelInputML4, "");
      this.labelInputML4.Location = new System.Drawing.Point(343, 89);
      this.labelInputML4.Name = "labelInputML4";
      this.labelInputML4.Size = new System.Drawing.Size(100, 15);
      this.labelInputML4.TabIndex = 24;
      this.labelInputML4.Text = "Mic/Line 4";
      this.labelInputML4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // btnMuteML4
      // 
      this.btnMuteML4.BackColor = System.Drawing.Color.Transparent;
      this.btnMuteML4.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.TALL;
      this.btnMuteML4.ButtonLedState = false;
      this.btnMuteML4.ButtonText = "IdMute";
      this.btnMuteML4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnMuteML4.IsHoverEnabled = true;
      this.btnMuteML4.Location = new System.Drawing.Point(343, 372);
      this.btnMuteML4.Margin = new System.Windows.Forms.Padding(4);
      this.btnMuteML4.Name = "btnMuteML4";
      this.btnMuteML4.ShowLockImageWhenDisabled = false;
      this.btnMuteML4.Size = new System.Drawing.Size(100, 40);
      this.btnMuteML4.TabIndex = 22;
      this.btnMuteML4.UseSmallHoverHighlight = true;
      // 
      // tbML4
      // 
      this.tbML4.BackColor = System.Drawing.Color.FromArgb(42, 42, 42);
      this.tbML4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.tbML4.DecimalPointsString = "N1";
      this.tbML4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.tbML4.ForeColor = System.Drawing.Color.FromArgb(173, 255, 0);
      this.tbML4.Location = new System.Drawing.Point(353, 348);
      this.tbML4.MaxValue = ((double)(10));
      this.tbML4.MinValue = ((double)(-100));
      this.tbML4.Name = "tbML4";
      this.tbML4.Size = new System.Drawing.Size(80, 21);
      this.tbML4.TabIndex = 23;
      this.tbML4.Text = "0.0dB";
      this.tbML4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.tbML4.Units = "dB";
      this.tbML4.Volume = ((double)(0));
      // 
      // faderML4
      // 
      this.faderML4.BackColor = System.Drawing.Color.Transparent;
      this.faderML4.FaderKnobColour = AlriVex.Controls.FaderControl.FaderColour.BGREEN;
      this.faderML4.FaderScrewsVisible = false;
      this.faderML4.Location = new System.Drawing.Point(355, 89);
      this.faderML4.Margin = new System.Windows.Forms.Padding(4);
      this.faderML4.Name = "faderML4";
      this.faderML4.Size = new System.Drawing.Size(84, 262);
      this.faderML4.TabIndex = 25;
      this.faderML4.Value = 93.98907103825137;
      // 
      // labelInputML3
      // 
      this.labelInputML3.AutoEllipsis = true;
      this.labelInputML3.BackColor = System.Drawing.Color.Transparent;
      this.labelInputML3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelInputML3.ForeColor = System.Drawing.Color.WhiteSmoke;
      this.staticControlExtender.SetLocalisationId(this.labelInputML3, "");
      this.labelInputML3.Location = new System.Drawing.Point(238, 89);
      this.labelInputML3.Name = "labelInputML3";
      this.labelInputML3.Size = new System.Drawing.Size(100, 15);
      this.labelInputML3.TabIndex = 20;
      this.labelInputML3.Text = "Mic/Line 3";
      this.labelInputML3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // btnMuteML3
      // 
      this.btnMuteML3.BackColor = System.Drawing.Color.Transparent;
      this.btnMuteML3.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.TALL;
      this.btnMuteML3.ButtonLedState = false;
      this.btnMuteML3.ButtonText = "IdMute";
      this.btnMuteML3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnMuteML3.IsHoverEnabled = true;
      this.btnMuteML3.Location = new System.Drawing.Point(238, 372);
      this.btnMuteML3.Margin = new System.Windows.Forms.Padding(4);
      this.btnMuteML3.Name = "btnMuteML3";
      this.btnMuteML3.ShowLockImageWhenDisabled = false;
      this.btnMuteML3.Size = new System.Drawing.Size(100, 40);
      this.btnMuteML3.TabIndex = 18;
      this.btnMuteML3.UseSmallHoverHighlight = true;
      // 
      // tbML3
      // 
      this.tbML3.BackColor = System.Drawing.Color.FromArgb(42, 42, 42);
      this.tbML3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.tbML3.DecimalPointsString = "N1";
      this.tbML3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.tbML3.ForeColor = System.Drawing.Color.FromArgb(173, 255, 0);
      this.tbML3.Location = new System.Drawing.Point(248, 348);
      this.tbML3.MaxValue = ((double)(10));
      this.tbML3.MinValue = ((double)(-100));
      this.tbML3.Name = "tbML3";
      this.tbML3.Size = new System.Drawing.Size(80, 21);
      this.tbML3.TabIndex = 19;
      this.tbML3.Text = "0.0dB";
      this.tbML3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.tbML3.Units = "dB";
      this.tbML3.Volume = ((double)(0));
      // 
      // faderML3
      // 
      this.faderML3.BackColor = System.Drawing.Color.Transparent;
      this.faderML3.FaderKnobColour = AlriVex.Controls.FaderControl.FaderColour.BGREEN;
      this.faderML3.FaderScrewsVisible = false;
      this.faderML3.Location = new System.Drawing.Point(250, 89);
      this.faderML3.Margin = new System.Windows.Forms.Padding(4);
      this.faderML3.Name = "faderML3";
      this.faderML3.Size = new System.Drawing.Size(84, 262);
      this.faderML3.TabIndex = 21;
      this.faderML3.Value = 93.98907103825137;
      // 
      // labelCallMaster
      // 
      this.labelCallMaster.AutoEllipsis = true;
      this.labelCallMaster.BackColor = System.Drawing.Color.Transparent;
      this.labelCallMaster.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelCallMaster.ForeColor = System.Drawing.Color.WhiteSmoke;
      this.staticControlExtender.SetLocalisationId(this.labelCallMaster, "");
      this.labelCallMaster.Location = new System.Drawing.Point(774, 89);
      this.labelCallMaster.Name = "labelCallMaster";
      this.labelCallMaster.Size = new System.Drawing.Size(100, 15);
      this.labelCallMaster.TabIndex = 32;
      this.labelCallMaster.Text = "IdCallMaster";
      this.labelCallMaster.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // btnMuteCall
      // 
      this.btnMuteCall.BackColor = System.Drawing.Color.Transparent;
      this.btnMuteCall.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.TALL;
      this.btnMuteCall.ButtonLedState = false;
      this.btnMuteCall.ButtonText = "IdMute";
      this.btnMuteCall.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnMuteCall.IsHoverEnabled = true;
      this.btnMuteCall.Location = new System.Drawing.Point(774, 372);
      this.btnMuteCall.Margin = new System.Windows.Forms.Padding(4);
      this.btnMuteCall.Name = "btnMuteCall";
      this.btnMuteCall.ShowLockImageWhenDisabled = false;
      this.btnMuteCall.Size = new System.Drawing.Size(100, 40);
      this.btnMuteCall.TabIndex = 30;
      this.btnMuteCall.UseSmallHoverHighlight = true;
      // 
      // tbCall
      // 
      this.tbCall.BackColor = System.Drawing.Color.FromArgb(42, 42, 42);
      this.tbCall.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.tbCall.DecimalPointsString = "N1";
      this.tbCall.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.tbCall.ForeColor = System.Drawing.Color.FromArgb(173, 255, 0);
      this.tbCall.Location = new System.Drawing.Point(784, 348);
      this.tbCall.MaxValue = ((double)(10));
      this.tbCall.MinValue = ((double)(-100));
      this.tbCall.Name = "tbCall";
      this.tbCall.Size = new System.Drawing.Size(80, 21);
      this.tbCall.TabIndex = 31;
      this.tbCall.Text = "0.0dB";
      this.tbCall.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.tbCall.Units = "dB";
      this.tbCall.Volume = ((double)(0));
      // 
      // faderCall
      // 
      this.faderCall.BackColor = System.Drawing.Color.Transparent;
      this.faderCall.FaderKnobColour = AlriVex.Controls.FaderControl.FaderColour.BGREEN;
      this.faderCall.FaderScrewsVisible = false;
      this.faderCall.Location = new System.Drawing.Point(786, 89);
      this.faderCall.Margin = new System.Windows.Forms.Padding(4);
      this.faderCall.Name = "faderCall";
      this.faderCall.Size = new System.Drawing.Size(84, 262);
      this.faderCall.TabIndex = 33;
      this.faderCall.Value = 93.98907103825137;
      // 
      // labelMixMaster
      // 
      this.labelMixMaster.AutoEllipsis = true;
      this.labelMixMaster.BackColor = System.Drawing.Color.Transparent;
      this.labelMixMaster.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelMixMaster.ForeColor = System.Drawing.Color.WhiteSmoke;
      this.staticControlExtender.SetLocalisationId(this.labelMixMaster, "");
      this.labelMixMaster.Location = new System.Drawing.Point(669, 89);
      this.labelMixMaster.Name = "labelMixMaster";
      this.labelMixMaster.Size = new System.Drawing.Size(100, 15);
      this.labelMixMaster.TabIndex = 28;
      this.labelMixMaster.Text = "IdMixMaster";
      this.labelMixMaster.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // btnMuteMix
      // 
      this.btnMuteMix.BackColor = System.Drawing.Color.Transparent;
      this.btnMuteMix.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.TALL;
      this.btnMuteMix.ButtonLedState = false;
      this.btnMuteMix.ButtonText = "IdMute";
      this.btnMuteMix.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnMuteMix.IsHoverEnabled = true;
      this.btnMuteMix.Location = new System.Drawing.Point(669, 372);
      this.btnMuteMix.Margin = new System.Windows.Forms.Padding(4);
      this.btnMuteMix.Name = "btnMuteMix";
      this.btnMuteMix.ShowLockImageWhenDisabled = false;
      this.btnMuteMix.Size = new System.Drawing.Size(100, 40);
      this.btnMuteMix.TabIndex = 26;
      this.btnMuteMix.UseSmallHoverHighlight = true;
      // 
      // tbMix
      // 
      this.tbMix.BackColor = System.Drawing.Color.FromArgb(42, 42, 42);
      this.tbMix.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.tbMix.DecimalPointsString = "N1";
      this.tbMix.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.tbMix.ForeColor = System.Drawing.Color.FromArgb(173, 255, 0);
      this.tbMix.Location = new System.Drawing.Point(679, 348);
      this.tbMix.MaxValue = ((double)(10));
      this.tbMix.MinValue = ((double)(-100));
      this.tbMix.Name = "tbMix";
      this.tbMix.Size = new System.Drawing.Size(80, 21);
      this.tbMix.TabIndex = 27;
      this.tbMix.Text = "0.0dB";
      this.tbMix.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.tbMix.Units = "dB";
      this.tbMix.Volume = ((double)(0));
      // 
      // faderMix
      // 
      this.faderMix.BackColor = System.Drawing.Color.Transparent;
      this.faderMix.FaderKnobColour = AlriVex.Controls.FaderControl.FaderColour.BGREEN;
      this.faderMix.FaderScrewsVisible = false;
      this.faderMix.Location = new System.Drawing.Point(681, 89);
      this.faderMix.Margin = new System.Windows.Forms.Padding(4);
      this.faderMix.Name = "faderMix";
      this.faderMix.Size = new System.Drawing.Size(84, 262);
      this.faderMix.TabIndex = 29;
      this.faderMix.Value = 93.98907103825137;
      // 
      // labelBgmLevel
      // 
      this.labelBgmLevel.AutoEllipsis = true;
      this.labelBgmLevel.BackColor = System.Drawing.Color.Transparent;
      this.labelBgmLevel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelBgmLevel.ForeColor = System.Drawing.Color.WhiteSmoke;
      this.staticControlExtender.SetLocalisationId(this.labelBgmLevel, "");
      this.labelBgmLevel.Location = new System.Drawing.Point(451, 89);
      this.labelBgmLevel.Name = "labelBgmLevel";
      this.labelBgmLevel.Size = new System.Drawing.Size(100, 15);
      this.labelBgmLevel.TabIndex = 36;
      this.labelBgmLevel.Text = "IdBgmLevel";
      this.labelBgmLevel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // btnMuteBgm
      // 
      this.btnMuteBgm.BackColor = System.Drawing.Color.Transparent;
      this.btnMuteBgm.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.TALL;
      this.btnMuteBgm.ButtonLedState = false;
      this.btnMuteBgm.ButtonText = "IdMute";
      this.btnMuteBgm.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnMuteBgm.IsHoverEnabled = true;
      this.btnMuteBgm.Location = new System.Drawing.Point(451, 372);
      this.btnMuteBgm.Margin = new System.Windows.Forms.Padding(4);
      this.btnMuteBgm.Name = "btnMuteBgm";
      this.btnMuteBgm.ShowLockImageWhenDisabled = false;
      this.btnMuteBgm.Size = new System.Drawing.Size(100, 40);
      this.btnMuteBgm.TabIndex = 34;
      this.btnMuteBgm.UseSmallHoverHighlight = true;
      // 
      // tbBgm
      // 
      this.tbBgm.BackColor = System.Drawing.Color.FromArgb(42, 42, 42);
      this.tbBgm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.tbBgm.DecimalPointsString = "N1";
      this.tbBgm.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.tbBgm.ForeColor = System.Drawing.Color.FromArgb(173, 255, 0);
      this.tbBgm.Location = new System.Drawing.Point(461, 348);
      this.tbBgm.MaxValue = ((double)(10));
      this.tbBgm.MinValue = ((double)(-100));
      this.tbBgm.Name = "tbBgm";
      this.tbBgm.Size = new System.Drawing.Size(80, 21);
      this.tbBgm.TabIndex = 35;
      this.tbBgm.Text = "0.0dB";
      this.tbBgm.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.tbBgm.Units = "dB";
      this.tbBgm.Volume = ((double)(0));
      // 
      // faderBgm
      // 
      this.faderBgm.BackColor = System.Drawing.Color.Transparent;
      this.faderBgm.FaderKnobColour = AlriVex.Controls.FaderControl.FaderColour.BGREEN;
      this.faderBgm.FaderScrewsVisible = false;
      this.faderBgm.Location = new System.Drawing.Point(463, 89);
      this.faderBgm.Margin = new System.Windows.Forms.Padding(4);
      this.faderBgm.Name = "faderBgm";
      this.faderBgm.Size = new System.Drawing.Size(84, 262);
      this.faderBgm.TabIndex = 37;
      this.faderBgm.Value = 93.98907103825137;
      // 
      // btnBgmSelOff
      // 
      this.btnBgmSelOff.BackColor = System.Drawing.Color.Transparent;
      this.btnBgmSelOff.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.STANDARD;
      this.btnBgmSelOff.ButtonLedState = false;
      this.btnBgmSelOff.ButtonText = "IdOff";
      this.btnBgmSelOff.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnBgmSelOff.IsHoverEnabled = true;
      this.btnBgmSelOff.Location = new System.Drawing.Point(534, 264);
      this.btnBgmSelOff.Margin = new System.Windows.Forms.Padding(4);
      this.btnBgmSelOff.Name = "btnBgmSelOff";
      this.btnBgmSelOff.ShowLockImageWhenDisabled = false;
      this.btnBgmSelOff.Size = new System.Drawing.Size(123, 40);
      this.btnBgmSelOff.TabIndex = 41;
      this.btnBgmSelOff.UseSmallHoverHighlight = true;
      // 
      // btnBgmSel3
      // 
      this.btnBgmSel3.BackColor = System.Drawing.Color.Transparent;
      this.btnBgmSel3.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.STANDARD;
      this.btnBgmSel3.ButtonLedState = false;
      this.btnBgmSel3.ButtonText = "BGM 3";
      this.btnBgmSel3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnBgmSel3.IsHoverEnabled = true;
      this.btnBgmSel3.Location = new System.Drawing.Point(534, 224);
      this.btnBgmSel3.Margin = new System.Windows.Forms.Padding(4);
      this.btnBgmSel3.Name = "btnBgmSel3";
      this.btnBgmSel3.ShowLockImageWhenDisabled = false;
      this.btnBgmSel3.Size = new System.Drawing.Size(123, 40);
      this.btnBgmSel3.TabIndex = 39;
      this.btnBgmSel3.UseSmallHoverHighlight = true;
      // 
      // btnBgmSel2
      // 
      this.btnBgmSel2.BackColor = System.Drawing.Color.Transparent;
      this.btnBgmSel2.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.STANDARD;
      this.btnBgmSel2.ButtonLedState = false;
      this.btnBgmSel2.ButtonText = "BGM 2";
      this.btnBgmSel2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnBgmSel2.IsHoverEnabled = true;
      this.btnBgmSel2.Location = new System.Drawing.Point(534, 184);
      this.btnBgmSel2.Margin = new System.Windows.Forms.Padding(4);
      this.btnBgmSel2.Name = "btnBgmSel2";
      this.btnBgmSel2.ShowLockImageWhenDisabled = false;
      this.btnBgmSel2.Size = new System.Drawing.Size(123, 40);
      this.btnBgmSel2.TabIndex = 40;
      this.btnBgmSel2.UseSmallHoverHighlight = true;
      // 
      // btnBgmSel1
      // 
      this.btnBgmSel1.BackColor = System.Drawing.Color.Transparent;
      this.btnBgmSel1.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.STANDARD;
      this.btnBgmSel1.ButtonLedState = false;
      this.btnBgmSel1.ButtonText = "BGM 1";
      this.btnBgmSel1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnBgmSel1.IsHoverEnabled = true;
      this.btnBgmSel1.Location = new System.Drawing.Point(534, 144);
      this.btnBgmSel1.Margin = new System.Windows.Forms.Padding(4);
      this.btnBgmSel1.Name = "btnBgmSel1";
      this.btnBgmSel1.ShowLockImageWhenDisabled = false;
      this.btnBgmSel1.Size = new System.Drawing.Size(123, 40);
      this.btnBgmSel1.TabIndex = 38;
      this.btnBgmSel1.UseSmallHoverHighlight = true;
      // 
      // ZoneSummaryControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackgroundImage = global::PotProcessor.Properties.Resources.Processor_Input_Compressor_BG;
      this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
      this.Controls.Add(this.btnBgmSelOff);
      this.Controls.Add(this.btnBgmSel3);
      this.Controls.Add(this.btnBgmSel2);
      this.Controls.Add(this.btnBgmSel1);
      this.Controls.Add(this.labelBgmLevel);
      this.Controls.Add(this.btnMuteBgm);
      this.Controls.Add(this.tbBgm);
      this.Controls.Add(this.faderBgm);
      this.Controls.Add(this.labelCallMaster);
      this.Controls.Add(this.btnMuteCall);
      this.Controls.Add(this.tbCall);
      this.Controls.Add(this.faderCall);
      this.Controls.Add(this.labelMixMaster);
      this.Controls.Add(this.btnMuteMix);
      this.Controls.Add(this.tbMix);
      this.Controls.Add(this.faderMix);
      this.Controls.Add(this.labelInputML4);
      this.Controls.Add(this.btnMuteML4);
      this.Controls.Add(this.tbML4);
      this.Controls.Add(this.faderML4);
      this.Controls.Add(this.labelInputML3);
      this.Controls.Add(this.btnMuteML3);
      this.Controls.Add(this.tbML3);
      this.Controls.Add(this.faderML3);
      this.Controls.Add(this.labelInputML2);
      this.Controls.Add(this.btnMuteML2);
      this.Controls.Add(this.tbML2);
      this.Controls.Add(this.faderML2);
      this.Controls.Add(this.labelZoneName);
      this.Controls.Add(this.labelInputML1);
      this.Controls.Add(this.btnMuteML1);
      this.Controls.Add(this.tbML1);
      this.Controls.Add(this.faderML1);
      this.Name = "ZoneSummaryControl";
      this.Size = new System.Drawing.Size(900, 450);
      this.Controls.SetChildIndex(this._ignorePacketControl, 0);
      this.Controls.SetChildIndex(this.faderML1, 0);
      this.Controls.SetChildIndex(this.tbML1, 0);
      this.Controls.SetChildIndex(this.btnMuteML1, 0);
      this.Controls.SetChildIndex(this.labelInputML1, 0);
      this.Controls.SetChildIndex(this.labelZoneName, 0);
      this.Controls.SetChildIndex(this.faderML2, 0);
      this.Controls.SetChildIndex(this.tbML2, 0);
      this.Controls.SetChildIndex(this.btnMuteML2, 0);
      this.Controls.SetChildIndex(this.labelInputML2, 0);
      this.Controls.SetChildIndex(this.faderML3, 0);
      this.Controls.SetChildIndex(this.tbML3, 0);
      this.Controls.SetChildIndex(this.btnMuteML3, 0);
      this.Controls.SetChildIndex(this.labelInputML3, 0);
      this.Controls.SetChildIndex(this.faderML4, 0);
      this.Controls.SetChildIndex(this.tbML4, 0);
      this.Controls.SetChildIndex(this.btnMuteML4, 0);
      this.Controls.SetChildIndex(this.labelInputML4, 0);
      this.Controls.SetChildIndex(this.faderMix, 0);
      this.Controls.SetChildIndex(this.tbMix, 0);
      this.Controls.SetChildIndex(this.btnMuteMix, 0);
      this.Controls.SetChildIndex(this.labelMixMaster, 0);
      this.Controls.SetChildIndex(this.faderCall, 0);
      this.Controls.SetChildIndex(this.tbCall, 0);
      this.Controls.SetChildIndex(this.btnMuteCall, 0);
      this.Controls.SetChildIndex(this.labelCallMaster, 0);
      this.Controls.SetChildIndex(this.faderBgm, 0);
      this.Controls.SetChildIndex(this.tbBgm, 0);
      this.Controls.SetChildIndex(this.btnMuteBgm, 0);
      this.Controls.SetChildIndex(this.labelBgmLevel, 0);
      this.Controls.SetChildIndex(this.btnBgmSel1, 0);
      this.Controls.SetChildIndex(this.btnBgmSel2, 0);
      this.Controls.SetChildIndex(this.btnBgmSel3, 0);
      this.Controls.SetChildIndex(this.btnBgmSelOff, 0);
      ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion
    private AlriVex.Controls.ButtonControl btnMuteML1;
    private AlriVex.Controls.VolumeTextEdit tbML1;
    private AlriVex.Controls.FaderControl faderML1;
    private System.Windows.Forms.Label labelInputML1;
    private System.Windows.Forms.Label labelZoneName;
    private System.Windows.Forms.Label labelInputML2;
    private AlriVex.Controls.ButtonControl btnMuteML2;
    private AlriVex.Controls.VolumeTextEdit tbML2;
    private AlriVex.Controls.FaderControl faderML2;
    private System.Windows.Forms.Label labelInputML4;
    private AlriVex.Controls.ButtonControl btnMuteML4;
    private AlriVex.Controls.VolumeTextEdit tbML4;
    private AlriVex.Controls.FaderControl faderML4;
    private System.Windows.Forms.Label labelInputML3;
    private AlriVex.Controls.ButtonControl btnMuteML3;
    private AlriVex.Controls.VolumeTextEdit tbML3;
    private AlriVex.Controls.FaderControl faderML3;
    private System.Windows.Forms.Label labelCallMaster;
    private AlriVex.Controls.ButtonControl btnMuteCall;
    private AlriVex.Controls.VolumeTextEdit tbCall;
    private AlriVex.Controls.FaderControl faderCall;
    private System.Windows.Forms.Label labelMixMaster;
    private AlriVex.Controls.ButtonControl btnMuteMix;
    private AlriVex.Controls.VolumeTextEdit tbMix;
    private AlriVex.Controls.FaderControl faderMix;
    private System.Windows.Forms.Label labelBgmLevel;
    private AlriVex.Controls.ButtonControl btnMuteBgm;
    private AlriVex.Controls.VolumeTextEdit tbBgm;
    private AlriVex.Controls.FaderControl faderBgm;
    private AlriVex.Controls.ButtonControl btnBgmSelOff;
    private AlriVex.Controls.ButtonControl btnBgmSel3;
    private AlriVex.Controls.ButtonControl btnBgmSel2;
    private AlriVex.Controls.ButtonControl btnBgmSel1;
  }
}
