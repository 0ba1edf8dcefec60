namespace PotProcessor.Gui.Controls
{
partial class MainControl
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
    AlriVex.Controls.FoldingButton foldingButton1 = new AlriVex.Controls.FoldingButton();
    AlriVex.Controls.FoldingButton foldingButton2 = new AlriVex.Controls.FoldingButton();
    AlriVex.Controls.FoldingButton foldingButton3 = new AlriVex.Controls.FoldingButton();
    AlriVex.Controls.FoldingButton foldingButton4 = new AlriVex.Controls.FoldingButton();
    AlriVex.Controls.FoldingButton foldingButton5 = new AlriVex.Controls.FoldingButton();
    AlriVex.Controls.FoldingButton foldingButton6 = new AlriVex.Controls.FoldingButton();
    AlriVex.Controls.FoldingButton foldingButton7 = new AlriVex.Controls.FoldingButton();
    AlriVex.Controls.FoldingButton foldingButton8 = new AlriVex.Controls.FoldingButton();
    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainControl));
    this.lblZoneName = new System.Windows.Forms.Label();
    this.foldingZoneSelect = new AlriVex.Controls.FoldingButtonControl();
    this.tbML3 = new AlriVex.Controls.VolumeTextEdit();
    this.btnMuteML3 = new AlriVex.Controls.ButtonControl();
    this.tbML2 = new AlriVex.Controls.VolumeTextEdit();
    this.btnMuteML2 = new AlriVex.Controls.ButtonControl();
    this.labelInputML2 = new System.Windows.Forms.Label();
    this.faderML2 = new AlriVex.Controls.FaderControl();
    this.tbML1 = new AlriVex.Controls.VolumeTextEdit();
    this.btnMuteML1 = new AlriVex.Controls.ButtonControl();
    this.labelInputML1 = new System.Windows.Forms.Label();
    this.faderML1 = new AlriVex.Controls.FaderControl();
    this.labelMLHeader = new System.Windows.Forms.Label();
    this.labelBgmHeader = new System.Windows.Forms.Label();
    this.labelBgmLevel = new System.Windows.Forms.Label();
    this.btnBgmSelOff = new AlriVex.Controls.ButtonControl();
    this.btnBgmSel3 = new AlriVex.Controls.ButtonControl();
    this.btnBgmSel2 = new AlriVex.Controls.ButtonControl();
    this.btnBgmSel1 = new AlriVex.Controls.ButtonControl();
    this.faderBgm = new AlriVex.Controls.FaderControl();
    this.tbML4 = new AlriVex.Controls.VolumeTextEdit();
    this.btnMuteML4 = new AlriVex.Controls.ButtonControl();
    this.faderML3 = new AlriVex.Controls.FaderControl();
    this.labelInputML3 = new System.Windows.Forms.Label();
    this.faderML4 = new AlriVex.Controls.FaderControl();
    this.labelInputML4 = new System.Windows.Forms.Label();
    this.btnMuteMaster = new AlriVex.Controls.ButtonControl();
    this.tbMaster = new AlriVex.Controls.VolumeTextEdit();
    this.btnMutePaging = new AlriVex.Controls.ButtonControl();
    this.tbPaging = new AlriVex.Controls.VolumeTextEdit();
    this.btnMuteBgm = new AlriVex.Controls.ButtonControl();
    this.tbBgm = new AlriVex.Controls.VolumeTextEdit();
    this.labelBgmSource = new System.Windows.Forms.Label();
    this.faderMaster = new AlriVex.Controls.FaderControl();
    this.labelMixMaster = new System.Windows.Forms.Label();
    this.labelZoneMaster = new System.Windows.Forms.Label();
    this.faderPaging = new AlriVex.Controls.FaderControl();
    this.labelInEmergencyTones = new System.Windows.Forms.Label();
    this.labelInStandby = new System.Windows.Forms.Label();
    this.btnSoftStandby = new AlriVex.Controls.ButtonControl();
    this.ledEmergencyTones = new AlriVex.Controls.LedControl();
    this.ledStandby = new AlriVex.Controls.LedControl();
    this.ledOverride = new AlriVex.Controls.LedControl();
    this.labelInOverride = new System.Windows.Forms.Label();
    this.meterML1 = new AlriVex.Controls.SqMeterControl();
    this.meterML2 = new AlriVex.Controls.SqMeterControl();
    this.meterML3 = new AlriVex.Controls.SqMeterControl();
    this.meterML4 = new AlriVex.Controls.SqMeterControl();
    this.meterBgm = new AlriVex.Controls.SqMeterControl();
    this.meterMaster = new AlriVex.Controls.SqMeterControl();
    this.meterPaging = new AlriVex.Controls.SqMeterControl();
    this.btnGlobalMute = new AlriVex.Controls.ButtonControl();
    this.imgMicLine = new System.Windows.Forms.PictureBox();
    this.imgPaging = new System.Windows.Forms.PictureBox();
    this.labelPaging = new System.Windows.Forms.Label();
    this.imgBgm = new System.Windows.Forms.PictureBox();
    this.ledOnline = new AlriVex.Controls.LedControl();
    this.labelOnline = new System.Windows.Forms.Label();
    ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.imgMicLine)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.imgPaging)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.imgBgm)).BeginInit();
    this.SuspendLayout();
    // 
    // _ignorePacketControl
    // 
    this._ignorePacketControl.Location = new System.Drawing.Point(3, 68);
    this._ignorePacketControl.Size = new System.Drawing.Size(292, 123);
    // 
    // lblZoneName
    // 
    this.lblZoneName.AutoSize = true;
    this.lblZoneName.BackColor = System.Drawing.Color.Transparent;
    this.lblZoneName.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.lblZoneName.ForeColor = System.Drawing.Color.WhiteSmoke;
    this.staticControlExtender.SetLocalisationId(this.lblZoneName, "");
    this.lblZoneName.Location = new System.Drawing.Point(32, 34);
    this.lblZoneName.Name = "lblZoneName";
    this.lblZoneName.Size = new System.Drawing.Size(130, 22);
    this.lblZoneName.TabIndex = 2;
    this.lblZoneName.Text = "IdActiveZone";
    // 
    // foldingZoneSelect
    // 
    this.foldingZoneSelect.BackColor = System.Drawing.Color.Transparent;
    foldingButton1.CommandSummaryText = "1";
    foldingButton1.CommandText = "Zone 1";
    foldingButton1.Enabled = true;
    foldingButton2.CommandSummaryText = "2";
    foldingButton2.CommandText = "Zone 2";
    foldingButton2.Enabled = true;
    foldingButton3.CommandSummaryText = "3";
    foldingButton3.CommandText = "Zone 3";
    foldingButton3.Enabled = true;
    foldingButton4.CommandSummaryText = "4";
    foldingButton4.CommandText = "Zone 4";
    foldingButton4.Enabled = true;
    foldingButton5.CommandSummaryText = "5";
    foldingButton5.CommandText = "Zone 5";
    foldingButton5.Enabled = true;
    foldingButton6.CommandSummaryText = "6";
    foldingButton6.CommandText = "Zone 6";
    foldingButton6.Enabled = true;
    foldingButton7.CommandSummaryText = "7";
    foldingButton7.CommandText = "Zone 7";
    foldingButton7.Enabled = true;
    foldingButton8.CommandSummaryText = "8";
    foldingButton8.CommandText = "Zone 8";
    foldingButton8.Enabled = true;
    this.foldingZoneSelect.Buttons.Add(foldingButton1);
    this.foldingZoneSelect.Buttons.Add(foldingButton2);
    this.foldingZoneSelect.Buttons.Add(foldingButton3);
    this.foldingZoneSelect.Buttons.Add(foldingButton4);
    this.foldingZoneSelect.Buttons.Add(foldingButton5);
    this.foldingZoneSelect.Buttons.Add(foldingButton6);
    this.foldingZoneSelect.Buttons.Add(foldingButton7);
    this.foldingZoneSelect.Buttons.Add(foldingButton8);
    this.foldingZoneSelect.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.foldingZoneSelect.Location = new System.Drawing.Point(29, 68);
    this.foldingZoneSelect.Margin = new System.Windows.Forms.Padding(4);
    this.foldingZoneSelect.Name = "foldingZoneSelect";
    this.foldingZoneSelect.Size = new System.Drawing.Size(500, 44);
    this.foldingZoneSelect.TabIndex = 3;
    // 
    // tbML3
    // 
    this.tbML3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(42)))), ((int)(((byte)(42)))));
    this.tbML3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
    this.tbML3.DecimalPointsString = "N1";
    this.tbML3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.tbML3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
    this.tbML3.Location = new System.Drawing.Point(283, 465);
    this.tbML3.MaxValue = 10D;
    this.tbML3.MinValue = -100D;
    this.tbML3.Name = "tbML3";
    this.tbML3.Size = new System.Drawing.Size(96, 21);
    this.tbML3.TabIndex = 3;
    this.tbML3.Text = "0.0dB";
    this.tbML3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
    this.tbML3.Units = "dB";
    this.tbML3.Volume = 0D;
    // 
    // btnMuteML3
    // 
    this.btnMuteML3.BackColor = System.Drawing.Color.Transparent;
    this.btnMuteML3.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.Red;
    this.btnMuteML3.ButtonLedState = false;
    this.btnMuteML3.ButtonText = "IdMute";
    this.btnMuteML3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.btnMuteML3.IsHoverEnabled = true;
    this.btnMuteML3.Location = new System.Drawing.Point(273, 492);
    this.btnMuteML3.Margin = new System.Windows.Forms.Padding(4);
    this.btnMuteML3.Name = "btnMuteML3";
    this.btnMuteML3.ShowLockImageWhenDisabled = false;
    this.btnMuteML3.Size = new System.Drawing.Size(116, 40);
    this.btnMuteML3.TabIndex = 1;
    this.btnMuteML3.UseSmallHoverHighlight = true;
    // 
    // tbML2
    // 
    this.tbML2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(42)))), ((int)(((byte)(42)))));
    this.tbML2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
    this.tbML2.DecimalPointsString = "N1";
    this.tbML2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.tbML2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
    this.tbML2.Location = new System.Drawing.Point(161, 465);
    this.tbML2.MaxValue = 10D;
    this.tbML2.MinValue = -100D;
    this.tbML2.Name = "tbML2";
    this.tbML2.Size = new System.Drawing.Size(96, 21);
    this.tbML2.TabIndex = 3;
    this.tbML2.Text = "0.0dB";
    this.tbML2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
    this.tbML2.Units = "dB";
    this.tbML2.Volume = 0D;
    // 
    // btnMuteML2
    // 
    this.btnMuteML2.BackColor = System.Drawing.Color.Transparent;
    this.btnMuteML2.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.Red;
    this.btnMuteML2.ButtonLedState = false;
    this.btnMuteML2.ButtonText = "IdMute";
    this.btnMuteML2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.btnMuteML2.IsHoverEnabled = true;
    this.btnMuteML2.Location = new System.Drawing.Point(151, 492);
    this.btnMuteML2.Margin = new System.Windows.Forms.Padding(4);
    this.btnMuteML2.Name = "btnMuteML2";
    this.btnMuteML2.ShowLockImageWhenDisabled = false;
    this.btnMuteML2.Size = new System.Drawing.Size(116, 40);
    this.btnMuteML2.TabIndex = 1;
    this.btnMuteML2.UseSmallHoverHighlight = true;
    // 
    // labelInputML2
    // 
    this.labelInputML2.AutoEllipsis = true;
    this.labelInputML2.BackColor = System.Drawing.Color.Transparent;
    this.labelInputML2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.labelInputML2.ForeColor = System.Drawing.Color.WhiteSmoke;
    this.staticControlExtender.SetLocalisationId(this.labelInputML2, "");
    this.labelInputML2.Location = new System.Drawing.Point(158, 162);
    this.labelInputML2.Name = "labelInputML2";
    this.labelInputML2.Size = new System.Drawing.Size(104, 15);
    this.labelInputML2.TabIndex = 6;
    this.labelInputML2.Text = "Mic/Line 2";
    this.labelInputML2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
    // 
    // faderML2
    // 
    this.faderML2.BackColor = System.Drawing.Color.Transparent;
    this.faderML2.FaderKnobColour = AlriVex.Controls.FaderControl.FaderColour.Black;
    this.faderML2.FaderScrewsVisible = false;
    this.faderML2.Location = new System.Drawing.Point(197, 178);
    this.faderML2.Margin = new System.Windows.Forms.Padding(4);
    this.faderML2.Name = "faderML2";
    this.faderML2.Size = new System.Drawing.Size(84, 262);
    this.faderML2.TabIndex = 8;
    this.faderML2.Value = 93.98907103825137D;
    // 
    // tbML1
    // 
    this.tbML1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(42)))), ((int)(((byte)(42)))));
    this.tbML1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
    this.tbML1.DecimalPointsString = "N1";
    this.tbML1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.tbML1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
    this.tbML1.Location = new System.Drawing.Point(39, 465);
    this.tbML1.MaxValue = 10D;
    this.tbML1.MinValue = -100D;
    this.tbML1.Name = "tbML1";
    this.tbML1.Size = new System.Drawing.Size(96, 21);
    this.tbML1.TabIndex = 2;
    this.tbML1.Text = "0.0dB";
    this.tbML1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
    this.tbML1.Units = "dB";
    this.tbML1.Volume = 0D;
    // 
    // btnMuteML1
    // 
    this.btnMuteML1.BackColor = System.Drawing.Color.Transparent;
    this.btnMuteML1.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.Red;
    this.btnMuteML1.ButtonLedState = false;
    this.btnMuteML1.ButtonText = "IdMute";
    this.btnMuteML1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.btnMuteML1.IsHoverEnabled = true;
    this.btnMuteML1.Location = new System.Drawing.Point(29, 492);
    this.btnMuteML1.Margin = new System.Windows.Forms.Padding(4);
    this.btnMuteML1.Name = "btnMuteML1";
    this.btnMuteML1.ShowLockImageWhenDisabled = false;
    this.btnMuteML1.Size = new System.Drawing.Size(116, 40);
    this.btnMuteML1.TabIndex = 1;
    this.btnMuteML1.UseSmallHoverHighlight = true;
    // 
    // labelInputML1
    // 
    this.labelInputML1.AutoEllipsis = true;
    this.labelInputML1.BackColor = System.Drawing.Color.Transparent;
    this.labelInputML1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.labelInputML1.ForeColor = System.Drawing.Color.WhiteSmoke;
    this.staticControlExtender.SetLocalisationId(this.labelInputML1, "");
    this.labelInputML1.Location = new System.Drawing.Point(36, 162);
    this.labelInputML1.Name = "labelInputML1";
    this.labelInputML1.Size = new System.Drawing.Size(104, 15);
    this.labelInputML1.TabIndex = 6;
    this.labelInputML1.Text = "Mic/Line 1";
    this.labelInputML1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
    // 
    // faderML1
    // 
    this.faderML1.BackColor = System.Drawing.Color.Transparent;
    this.faderML1.FaderKnobColour = AlriVex.Controls.FaderControl.FaderColour.Black;
    this.faderML1.FaderScrewsVisible = false;
    this.faderML1.Location = new System.Drawing.Point(75, 178);
    this.faderML1.Margin = new System.Windows.Forms.Padding(4);
    this.faderML1.Name = "faderML1";
    this.faderML1.Size = new System.Drawing.Size(84, 262);
    this.faderML1.TabIndex = 8;
    this.faderML1.Value = 93.98907103825137D;
    // 
    // labelMLHeader
    // 
    this.labelMLHeader.BackColor = System.Drawing.Color.Transparent;
    this.labelMLHeader.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.labelMLHeader.ForeColor = System.Drawing.Color.WhiteSmoke;
    this.staticControlExtender.SetLocalisationId(this.labelMLHeader, "");
    this.labelMLHeader.Location = new System.Drawing.Point(27, 126);
    this.labelMLHeader.Name = "labelMLHeader";
    this.labelMLHeader.Size = new System.Drawing.Size(486, 20);
    this.labelMLHeader.TabIndex = 6;
    this.labelMLHeader.Text = "IdMicLineInputMix";
    this.labelMLHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
    // 
    // labelBgmHeader
    // 
    this.labelBgmHeader.AutoEllipsis = true;
    this.labelBgmHeader.BackColor = System.Drawing.Color.Transparent;
    this.labelBgmHeader.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.labelBgmHeader.ForeColor = System.Drawing.Color.WhiteSmoke;
    this.staticControlExtender.SetLocalisationId(this.labelBgmHeader, "");
    this.labelBgmHeader.Location = new System.Drawing.Point(517, 126);
    this.labelBgmHeader.Name = "labelBgmHeader";
    this.labelBgmHeader.Size = new System.Drawing.Size(235, 20);
    this.labelBgmHeader.TabIndex = 7;
    this.labelBgmHeader.Text = "IdBgmSelection";
    this.labelBgmHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
    // 
    // labelBgmLevel
    // 
    this.labelBgmLevel.AutoEllipsis = true;
    this.labelBgmLevel.BackColor = System.Drawing.Color.Transparent;
    this.labelBgmLevel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.labelBgmLevel.ForeColor = System.Drawing.Color.WhiteSmoke;
    this.staticControlExtender.SetLocalisationId(this.labelBgmLevel, "");
    this.labelBgmLevel.Location = new System.Drawing.Point(524, 159);
    this.labelBgmLevel.Name = "labelBgmLevel";
    this.labelBgmLevel.Size = new System.Drawing.Size(104, 20);
    this.labelBgmLevel.TabIndex = 9;
    this.labelBgmLevel.Text = "IdBgmLevel";
    this.labelBgmLevel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
    // 
    // btnBgmSelOff
    // 
    this.btnBgmSelOff.BackColor = System.Drawing.Color.Transparent;
    this.btnBgmSelOff.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.Green;
    this.btnBgmSelOff.ButtonLedState = false;
    this.btnBgmSelOff.ButtonText = "IdOff";
    this.btnBgmSelOff.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.btnBgmSelOff.IsHoverEnabled = true;
    this.btnBgmSelOff.Location = new System.Drawing.Point(628, 353);
    this.btnBgmSelOff.Margin = new System.Windows.Forms.Padding(4);
    this.btnBgmSelOff.Name = "btnBgmSelOff";
    this.btnBgmSelOff.ShowLockImageWhenDisabled = false;
    this.btnBgmSelOff.Size = new System.Drawing.Size(123, 40);
    this.btnBgmSelOff.TabIndex = 15;
    this.btnBgmSelOff.UseSmallHoverHighlight = true;
    // 
    // btnBgmSel3
    // 
    this.btnBgmSel3.BackColor = System.Drawing.Color.Transparent;
    this.btnBgmSel3.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.Green;
    this.btnBgmSel3.ButtonLedState = false;
    this.btnBgmSel3.ButtonText = "BGM 3";
    this.btnBgmSel3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.btnBgmSel3.IsHoverEnabled = true;
    this.btnBgmSel3.Location = new System.Drawing.Point(628, 313);
    this.btnBgmSel3.Margin = new System.Windows.Forms.Padding(4);
    this.btnBgmSel3.Name = "btnBgmSel3";
    this.btnBgmSel3.ShowLockImageWhenDisabled = false;
    this.btnBgmSel3.Size = new System.Drawing.Size(123, 40);
    this.btnBgmSel3.TabIndex = 14;
    this.btnBgmSel3.UseSmallHoverHighlight = true;
    // 
    // btnBgmSel2
    // 
    this.btnBgmSel2.BackColor = System.Drawing.Color.Transparent;
    this.btnBgmSel2.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.Green;
    this.btnBgmSel2.ButtonLedState = false;
    this.btnBgmSel2.ButtonText = "BGM 2";
    this.btnBgmSel2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.btnBgmSel2.IsHoverEnabled = true;
    this.btnBgmSel2.Location = new System.Drawing.Point(628, 273);
    this.btnBgmSel2.Margin = new System.Windows.Forms.Padding(4);
    this.btnBgmSel2.Name = "btnBgmSel2";
    this.btnBgmSel2.ShowLockImageWhenDisabled = false;
    this.btnBgmSel2.Size = new System.Drawing.Size(123, 40);
    this.btnBgmSel2.TabIndex = 14;
    this.btnBgmSel2.UseSmallHoverHighlight = true;
    // 
    // btnBgmSel1
    // 
    this.btnBgmSel1.BackColor = System.Drawing.Color.Transparent;
    this.btnBgmSel1.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.Green;
    this.btnBgmSel1.ButtonLedState = false;
    this.btnBgmSel1.ButtonText = "BGM 1";
    this.btnBgmSel1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.btnBgmSel1.IsHoverEnabled = true;
    this.btnBgmSel1.Location = new System.Drawing.Point(628, 233);
    this.btnBgmSel1.Margin = new System.Windows.Forms.Padding(4);
    this.btnBgmSel1.Name = "btnBgmSel1";
    this.btnBgmSel1.ShowLockImageWhenDisabled = false;
    this.btnBgmSel1.Size = new System.Drawing.Size(123, 40);
    this.btnBgmSel1.TabIndex = 13;
    this.btnBgmSel1.UseSmallHoverHighlight = true;
    // 
    // faderBgm
    // 
    this.faderBgm.BackColor = System.Drawing.Color.Transparent;
    this.faderBgm.FaderKnobColour = AlriVex.Controls.FaderControl.FaderColour.Black;
    this.faderBgm.FaderScrewsVisible = false;
    this.faderBgm.Location = new System.Drawing.Point(563, 178);
    this.faderBgm.Margin = new System.Windows.Forms.Padding(4);
    this.faderBgm.Name = "faderBgm";
    this.faderBgm.Size = new System.Drawing.Size(84, 262);
    this.faderBgm.TabIndex = 11;
    this.faderBgm.Value = 93.98907103825137D;
    // 
    // tbML4
    // 
    this.tbML4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(42)))), ((int)(((byte)(42)))));
    this.tbML4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
    this.tbML4.DecimalPointsString = "N1";
    this.tbML4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.tbML4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
    this.tbML4.Location = new System.Drawing.Point(405, 465);
    this.tbML4.MaxValue = 10D;
    this.tbML4.MinValue = -100D;
    this.tbML4.Name = "tbML4";
    this.tbML4.Size = new System.Drawing.Size(96, 21);
    this.tbML4.TabIndex = 19;
    this.tbML4.Text = "0.0dB";
    this.tbML4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
    this.tbML4.Units = "dB";
    this.tbML4.Volume = 0D;
    // 
    // btnMuteML4
    // 
    this.btnMuteML4.BackColor = System.Drawing.Color.Transparent;
    this.btnMuteML4.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.Red;
    this.btnMuteML4.ButtonLedState = false;
    this.btnMuteML4.ButtonText = "IdMute";
    this.btnMuteML4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.btnMuteML4.IsHoverEnabled = true;
    this.btnMuteML4.Location = new System.Drawing.Point(395, 492);
    this.btnMuteML4.Margin = new System.Windows.Forms.Padding(4);
    this.btnMuteML4.Name = "btnMuteML4";
    this.btnMuteML4.ShowLockImageWhenDisabled = false;
    this.btnMuteML4.Size = new System.Drawing.Size(116, 40);
    this.btnMuteML4.TabIndex = 18;
    this.btnMuteML4.UseSmallHoverHighlight = true;
    // 
    // faderML3
    // 
    this.faderML3.BackColor = System.Drawing.Color.Transparent;
    this.faderML3.FaderKnobColour = AlriVex.Controls.FaderControl.FaderColour.Black;
    this.faderML3.FaderScrewsVisible = false;
    this.faderML3.Location = new System.Drawing.Point(319, 178);
    this.faderML3.Margin = new System.Windows.Forms.Padding(4);
    this.faderML3.Name = "faderML3";
    this.faderML3.Size = new System.Drawing.Size(84, 262);
    this.faderML3.TabIndex = 22;
    this.faderML3.Value = 93.98907103825137D;
    // 
    // labelInputML3
    // 
    this.labelInputML3.AutoEllipsis = true;
    this.labelInputML3.BackColor = System.Drawing.Color.Transparent;
    this.labelInputML3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.labelInputML3.ForeColor = System.Drawing.Color.WhiteSmoke;
    this.staticControlExtender.SetLocalisationId(this.labelInputML3, "");
    this.labelInputML3.Location = new System.Drawing.Point(280, 162);
    this.labelInputML3.Name = "labelInputML3";
    this.labelInputML3.Size = new System.Drawing.Size(104, 15);
    this.labelInputML3.TabIndex = 20;
    this.labelInputML3.Text = "Mic/Line 3";
    this.labelInputML3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
    // 
    // faderML4
    // 
    this.faderML4.BackColor = System.Drawing.Color.Transparent;
    this.faderML4.FaderKnobColour = AlriVex.Controls.FaderControl.FaderColour.Black;
    this.faderML4.FaderScrewsVisible = false;
    this.faderML4.Location = new System.Drawing.Point(441, 178);
    this.faderML4.Margin = new System.Windows.Forms.Padding(4);
    this.faderML4.Name = "faderML4";
    this.faderML4.Size = new System.Drawing.Size(84, 262);
    this.faderML4.TabIndex = 26;
    this.faderML4.Value = 93.98907103825137D;
    // 
    // labelInputML4
    // 
    this.labelInputML4.AutoEllipsis = true;
    this.labelInputML4.BackColor = System.Drawing.Color.Transparent;
    this.labelInputML4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.labelInputML4.ForeColor = System.Drawing.Color.WhiteSmoke;
    this.staticControlExtender.SetLocalisationId(this.labelInputML4, "");
    this.labelInputML4.Location = new System.Drawing.Point(402, 162);
    this.labelInputML4.Name = "labelInputML4";
    this.labelInputML4.Size = new System.Drawing.Size(104, 15);
    this.labelInputML4.TabIndex = 24;
    this.labelInputML4.Text = "Mic/Line 4";
    this.labelInputML4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
    // 
    // btnMuteMaster
    // 
    this.btnMuteMaster.BackColor = System.Drawing.Color.Transparent;
    this.btnMuteMaster.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.Red;
    this.btnMuteMaster.ButtonLedState = false;
    this.btnMuteMaster.ButtonText = "IdMute";
    this.btnMuteMaster.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.btnMuteMaster.IsHoverEnabled = true;
    this.btnMuteMaster.Location = new System.Drawing.Point(755, 492);
    this.btnMuteMaster.Margin = new System.Windows.Forms.Padding(4);
    this.btnMuteMaster.Name = "btnMuteMaster";
    this.btnMuteMaster.ShowLockImageWhenDisabled = false;
    this.btnMuteMaster.Size = new System.Drawing.Size(116, 40);
    this.btnMuteMaster.TabIndex = 1;
    this.btnMuteMaster.UseSmallHoverHighlight = true;
    // 
    // tbMaster
    // 
    this.tbMaster.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(42)))), ((int)(((byte)(42)))));
    this.tbMaster.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
    this.tbMaster.DecimalPointsString = "N1";
    this.tbMaster.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.tbMaster.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
    this.tbMaster.Location = new System.Drawing.Point(765, 465);
    this.tbMaster.MaxValue = 10D;
    this.tbMaster.MinValue = -100D;
    this.tbMaster.Name = "tbMaster";
    this.tbMaster.Size = new System.Drawing.Size(96, 21);
    this.tbMaster.TabIndex = 5;
    this.tbMaster.Text = "0.0dB";
    this.tbMaster.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
    this.tbMaster.Units = "dB";
    this.tbMaster.Volume = 0D;
    // 
    // btnMutePaging
    // 
    this.btnMutePaging.BackColor = System.Drawing.Color.Transparent;
    this.btnMutePaging.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.Red;
    this.btnMutePaging.ButtonLedState = false;
    this.btnMutePaging.ButtonText = "IdMute";
    this.btnMutePaging.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.btnMutePaging.IsHoverEnabled = true;
    this.btnMutePaging.Location = new System.Drawing.Point(869, 492);
    this.btnMutePaging.Margin = new System.Windows.Forms.Padding(4);
    this.btnMutePaging.Name = "btnMutePaging";
    this.btnMutePaging.ShowLockImageWhenDisabled = false;
    this.btnMutePaging.Size = new System.Drawing.Size(116, 40);
    this.btnMutePaging.TabIndex = 1;
    this.btnMutePaging.UseSmallHoverHighlight = true;
    // 
    // tbPaging
    // 
    this.tbPaging.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(42)))), ((int)(((byte)(42)))));
    this.tbPaging.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
    this.tbPaging.DecimalPointsString = "N1";
    this.tbPaging.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.tbPaging.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
    this.tbPaging.Location = new System.Drawing.Point(879, 465);
    this.tbPaging.MaxValue = 10D;
    this.tbPaging.MinValue = -100D;
    this.tbPaging.Name = "tbPaging";
    this.tbPaging.Size = new System.Drawing.Size(96, 21);
    this.tbPaging.TabIndex = 5;
    this.tbPaging.Text = "0.0dB";
    this.tbPaging.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
    this.tbPaging.Units = "dB";
    this.tbPaging.Volume = 0D;
    // 
    // btnMuteBgm
    // 
    this.btnMuteBgm.BackColor = System.Drawing.Color.Transparent;
    this.btnMuteBgm.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.Red;
    this.btnMuteBgm.ButtonLedState = false;
    this.btnMuteBgm.ButtonText = "IdMute";
    this.btnMuteBgm.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.btnMuteBgm.IsHoverEnabled = true;
    this.btnMuteBgm.Location = new System.Drawing.Point(517, 492);
    this.btnMuteBgm.Margin = new System.Windows.Forms.Padding(4);
    this.btnMuteBgm.Name = "btnMuteBgm";
    this.btnMuteBgm.ShowLockImageWhenDisabled = false;
    this.btnMuteBgm.Size = new System.Drawing.Size(116, 40);
    this.btnMuteBgm.TabIndex = 1;
    this.btnMuteBgm.UseSmallHoverHighlight = true;
    // 
    // tbBgm
    // 
    this.tbBgm.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(42)))), ((int)(((byte)(42)))));
    this.tbBgm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
    this.tbBgm.DecimalPointsString = "N1";
    this.tbBgm.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.tbBgm.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
    this.tbBgm.Location = new System.Drawing.Point(527, 465);
    this.tbBgm.MaxValue = 10D;
    this.tbBgm.MinValue = -100D;
    this.tbBgm.Name = "tbBgm";
    this.tbBgm.Size = new System.Drawing.Size(96, 21);
    this.tbBgm.TabIndex = 4;
    this.tbBgm.Text = "0.0dB";
    this.tbBgm.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
    this.tbBgm.Units = "dB";
    this.tbBgm.Volume = 0D;
    // 
    // labelBgmSource
    // 
    this.labelBgmSource.AutoEllipsis = true;
    this.labelBgmSource.BackColor = System.Drawing.Color.Transparent;
    this.labelBgmSource.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.labelBgmSource.ForeColor = System.Drawing.Color.WhiteSmoke;
    this.staticControlExtender.SetLocalisationId(this.labelBgmSource, "");
    this.labelBgmSource.Location = new System.Drawing.Point(628, 159);
    this.labelBgmSource.Name = "labelBgmSource";
    this.labelBgmSource.Size = new System.Drawing.Size(123, 20);
    this.labelBgmSource.TabIndex = 28;
    this.labelBgmSource.Text = "IdBgmSource";
    this.labelBgmSource.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
    // 
    // faderMaster
    // 
    this.faderMaster.BackColor = System.Drawing.Color.Transparent;
    this.faderMaster.FaderKnobColour = AlriVex.Controls.FaderControl.FaderColour.Red;
    this.faderMaster.FaderScrewsVisible = false;
    this.faderMaster.Location = new System.Drawing.Point(801, 178);
    this.faderMaster.Margin = new System.Windows.Forms.Padding(4);
    this.faderMaster.Name = "faderMaster";
    this.faderMaster.Size = new System.Drawing.Size(84, 262);
    this.faderMaster.TabIndex = 31;
    this.faderMaster.Value = 93.98907103825137D;
    // 
    // labelMixMaster
    // 
    this.labelMixMaster.AutoEllipsis = true;
    this.labelMixMaster.BackColor = System.Drawing.Color.Transparent;
    this.labelMixMaster.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.labelMixMaster.ForeColor = System.Drawing.Color.WhiteSmoke;
    this.staticControlExtender.SetLocalisationId(this.labelMixMaster, "");
    this.labelMixMaster.Location = new System.Drawing.Point(762, 159);
    this.labelMixMaster.Name = "labelMixMaster";
    this.labelMixMaster.Size = new System.Drawing.Size(104, 20);
    this.labelMixMaster.TabIndex = 29;
    this.labelMixMaster.Text = "IdMixMaster";
    this.labelMixMaster.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
    // 
    // labelZoneMaster
    // 
    this.labelZoneMaster.AutoEllipsis = true;
    this.labelZoneMaster.BackColor = System.Drawing.Color.Transparent;
    this.labelZoneMaster.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.labelZoneMaster.ForeColor = System.Drawing.Color.WhiteSmoke;
    this.staticControlExtender.SetLocalisationId(this.labelZoneMaster, "");
    this.labelZoneMaster.Location = new System.Drawing.Point(755, 126);
    this.labelZoneMaster.Name = "labelZoneMaster";
    this.labelZoneMaster.Size = new System.Drawing.Size(228, 20);
    this.labelZoneMaster.TabIndex = 33;
    this.labelZoneMaster.Text = "IdZoneMaster";
    this.labelZoneMaster.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
    // 
    // faderPaging
    // 
    this.faderPaging.BackColor = System.Drawing.Color.Transparent;
    this.faderPaging.FaderKnobColour = AlriVex.Controls.FaderControl.FaderColour.Black;
    this.faderPaging.FaderScrewsVisible = false;
    this.faderPaging.Location = new System.Drawing.Point(915, 178);
    this.faderPaging.Margin = new System.Windows.Forms.Padding(4);
    this.faderPaging.Name = "faderPaging";
    this.faderPaging.Size = new System.Drawing.Size(84, 262);
    this.faderPaging.TabIndex = 36;
    this.faderPaging.Value = 93.98907103825137D;
    // 
    // labelInEmergencyTones
    // 
    this.labelInEmergencyTones.AutoSize = true;
    this.labelInEmergencyTones.BackColor = System.Drawing.Color.Transparent;
    this.labelInEmergencyTones.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.labelInEmergencyTones.ForeColor = System.Drawing.Color.WhiteSmoke;
    this.staticControlExtender.SetLocalisationId(this.labelInEmergencyTones, "");
    this.labelInEmergencyTones.Location = new System.Drawing.Point(576, 79);
    this.labelInEmergencyTones.Name = "labelInEmergencyTones";
    this.labelInEmergencyTones.Size = new System.Drawing.Size(125, 15);
    this.labelInEmergencyTones.TabIndex = 76;
    this.labelInEmergencyTones.Text = "IdInEmergencyTones";
    // 
    // labelInStandby
    // 
    this.labelInStandby.AutoSize = true;
    this.labelInStandby.BackColor = System.Drawing.Color.Transparent;
    this.labelInStandby.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.labelInStandby.ForeColor = System.Drawing.Color.WhiteSmoke;
    this.staticControlExtender.SetLocalisationId(this.labelInStandby, "");
    this.labelInStandby.Location = new System.Drawing.Point(740, 79);
    this.labelInStandby.Name = "labelInStandby";
    this.labelInStandby.Size = new System.Drawing.Size(73, 15);
    this.labelInStandby.TabIndex = 75;
    this.labelInStandby.Text = "IdInStandby";
    // 
    // btnSoftStandby
    // 
    this.btnSoftStandby.BackColor = System.Drawing.Color.Transparent;
    this.btnSoftStandby.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.Yellow;
    this.btnSoftStandby.ButtonLedState = false;
    this.btnSoftStandby.ButtonText = "IdSoftStandby";
    this.btnSoftStandby.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.btnSoftStandby.IsHoverEnabled = true;
    this.btnSoftStandby.Location = new System.Drawing.Point(707, 25);
    this.btnSoftStandby.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
    this.btnSoftStandby.Name = "btnSoftStandby";
    this.btnSoftStandby.ShowLockImageWhenDisabled = false;
    this.btnSoftStandby.Size = new System.Drawing.Size(140, 45);
    this.btnSoftStandby.TabIndex = 74;
    this.btnSoftStandby.UseSmallHoverHighlight = true;
    // 
    // ledEmergencyTones
    // 
    this.ledEmergencyTones.BackColor = System.Drawing.Color.Transparent;
    this.ledEmergencyTones.Led = AlriVex.Controls.LedControl.LedType.Red;
    this.ledEmergencyTones.LedState = false;
    this.ledEmergencyTones.Location = new System.Drawing.Point(553, 77);
    this.ledEmergencyTones.Margin = new System.Windows.Forms.Padding(4);
    this.ledEmergencyTones.Name = "ledEmergencyTones";
    this.ledEmergencyTones.Size = new System.Drawing.Size(19, 19);
    this.ledEmergencyTones.TabIndex = 78;
    this.ledEmergencyTones.UseDiffuseGlow = true;
    // 
    // ledStandby
    // 
    this.ledStandby.BackColor = System.Drawing.Color.Transparent;
    this.ledStandby.Led = AlriVex.Controls.LedControl.LedType.Red;
    this.ledStandby.LedState = false;
    this.ledStandby.Location = new System.Drawing.Point(717, 77);
    this.ledStandby.Margin = new System.Windows.Forms.Padding(4);
    this.ledStandby.Name = "ledStandby";
    this.ledStandby.Size = new System.Drawing.Size(19, 19);
    this.ledStandby.TabIndex = 77;
    this.ledStandby.UseDiffuseGlow = true;
    // 
    // ledOverride
    // 
    this.ledOverride.BackColor = System.Drawing.Color.Transparent;
    this.ledOverride.Led = AlriVex.Controls.LedControl.LedType.Red;
    this.ledOverride.LedState = false;
    this.ledOverride.Location = new System.Drawing.Point(857, 77);
    this.ledOverride.Margin = new System.Windows.Forms.Padding(4);
    this.ledOverride.Name = "ledOverride";
    this.ledOverride.Size = new System.Drawing.Size(19, 19);
    this.ledOverride.TabIndex = 79;
    this.ledOverride.UseDiffuseGlow = true;
    // 
    // labelInOverride
    // 
    this.labelInOverride.AutoSize = true;
    this.labelInOverride.BackColor = System.Drawing.Color.Transparent;
    this.labelInOverride.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.labelInOverride.ForeColor = System.Drawing.Color.WhiteSmoke;
    this.staticControlExtender.SetLocalisationId(this.labelInOverride, "");
    this.labelInOverride.Location = new System.Drawing.Point(880, 79);
    this.labelInOverride.Name = "labelInOverride";
    this.labelInOverride.Size = new System.Drawing.Size(76, 15);
    this.labelInOverride.TabIndex = 80;
    this.labelInOverride.Text = "IdInOverride";
    // 
    // meterML1
    // 
    this.meterML1.BackColor = System.Drawing.Color.Transparent;
    this.meterML1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("meterML1.BackgroundImage")));
    this.meterML1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
    this.meterML1.Location = new System.Drawing.Point(33, 211);
    this.meterML1.Margin = new System.Windows.Forms.Padding(4);
    this.meterML1.Name = "meterML1";
    this.meterML1.Size = new System.Drawing.Size(45, 205);
    this.meterML1.TabIndex = 81;
    this.meterML1.Value = -9D;
    // 
    // meterML2
    // 
    this.meterML2.BackColor = System.Drawing.Color.Transparent;
    this.meterML2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("meterML2.BackgroundImage")));
    this.meterML2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
    this.meterML2.Location = new System.Drawing.Point(155, 211);
    this.meterML2.Margin = new System.Windows.Forms.Padding(4);
    this.meterML2.Name = "meterML2";
    this.meterML2.Size = new System.Drawing.Size(45, 205);
    this.meterML2.TabIndex = 82;
    this.meterML2.Value = -9D;
    // 
    // meterML3
    // 
    this.meterML3.BackColor = System.Drawing.Color.Transparent;
    this.meterML3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("meterML3.BackgroundImage")));
    this.meterML3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
    this.meterML3.Location = new System.Drawing.Point(277, 211);
    this.meterML3.Margin = new System.Windows.Forms.Padding(4);
    this.meterML3.Name = "meterML3";
    this.meterML3.Size = new System.Drawing.Size(45, 205);
    this.meterML3.TabIndex = 83;
    this.meterML3.Value = 0D;
    // 
    // meterML4
    // 
    this.meterML4.BackColor = System.Drawing.Color.Transparent;
    this.meterML4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("meterML4.BackgroundImage")));
    this.meterML4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
    this.meterML4.Location = new System.Drawing.Point(399, 211);
    this.meterML4.Margin = new System.Windows.Forms.Padding(4);
    this.meterML4.Name = "meterML4";
    this.meterML4.Size = new System.Drawing.Size(45, 205);
    this.meterML4.TabIndex = 84;
    this.meterML4.Value = -9D;
    // 
    // meterBgm
    // 
    this.meterBgm.BackColor = System.Drawing.Color.Transparent;
    this.meterBgm.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("meterBgm.BackgroundImage")));
    this.meterBgm.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
    this.meterBgm.Location = new System.Drawing.Point(521, 211);
    this.meterBgm.Margin = new System.Windows.Forms.Padding(4);
    this.meterBgm.Name = "meterBgm";
    this.meterBgm.Size = new System.Drawing.Size(45, 205);
    this.meterBgm.TabIndex = 85;
    this.meterBgm.Value = -9D;
    // 
    // meterMaster
    // 
    this.meterMaster.BackColor = System.Drawing.Color.Transparent;
    this.meterMaster.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("meterMaster.BackgroundImage")));
    this.meterMaster.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
    this.meterMaster.Location = new System.Drawing.Point(759, 211);
    this.meterMaster.Margin = new System.Windows.Forms.Padding(4);
    this.meterMaster.Name = "meterMaster";
    this.meterMaster.Size = new System.Drawing.Size(45, 205);
    this.meterMaster.TabIndex = 86;
    this.meterMaster.Value = -9D;
    // 
    // meterPaging
    // 
    this.meterPaging.BackColor = System.Drawing.Color.Transparent;
    this.meterPaging.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("meterPaging.BackgroundImage")));
    this.meterPaging.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
    this.meterPaging.Location = new System.Drawing.Point(873, 211);
    this.meterPaging.Margin = new System.Windows.Forms.Padding(4);
    this.meterPaging.Name = "meterPaging";
    this.meterPaging.Size = new System.Drawing.Size(45, 205);
    this.meterPaging.TabIndex = 87;
    this.meterPaging.Value = -9D;
    // 
    // btnGlobalMute
    // 
    this.btnGlobalMute.BackColor = System.Drawing.Color.Transparent;
    this.btnGlobalMute.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.Red;
    this.btnGlobalMute.ButtonLedState = false;
    this.btnGlobalMute.ButtonText = "IdGlobalMute";
    this.btnGlobalMute.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.btnGlobalMute.IsHoverEnabled = true;
    this.btnGlobalMute.Location = new System.Drawing.Point(847, 25);
    this.btnGlobalMute.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
    this.btnGlobalMute.Name = "btnGlobalMute";
    this.btnGlobalMute.ShowLockImageWhenDisabled = false;
    this.btnGlobalMute.Size = new System.Drawing.Size(140, 45);
    this.btnGlobalMute.TabIndex = 88;
    this.btnGlobalMute.UseSmallHoverHighlight = true;
    // 
    // imgMicLine
    // 
    this.imgMicLine.BackgroundImage = global::PotProcessor.Properties.Resources.ImgMicLineInputSymbol;
    this.imgMicLine.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
    this.imgMicLine.Location = new System.Drawing.Point(205, 128);
    this.imgMicLine.Name = "imgMicLine";
    this.imgMicLine.Size = new System.Drawing.Size(16, 16);
    this.imgMicLine.TabIndex = 89;
    this.imgMicLine.TabStop = false;
    // 
    // imgPaging
    // 
    this.imgPaging.BackgroundImage = global::PotProcessor.Properties.Resources.ImgPagingFace;
    this.imgPaging.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
    this.imgPaging.Location = new System.Drawing.Point(870, 160);
    this.imgPaging.Name = "imgPaging";
    this.imgPaging.Size = new System.Drawing.Size(18, 19);
    this.imgPaging.TabIndex = 90;
    this.imgPaging.TabStop = false;
    // 
    // labelPaging
    // 
    this.labelPaging.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.labelPaging.ForeColor = System.Drawing.Color.WhiteSmoke;
    this.labelPaging.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
    this.staticControlExtender.SetLocalisationId(this.labelPaging, "");
    this.labelPaging.Location = new System.Drawing.Point(879, 158);
    this.labelPaging.Name = "labelPaging";
    this.labelPaging.Size = new System.Drawing.Size(104, 23);
    this.labelPaging.TabIndex = 92;
    this.labelPaging.Text = "IdCallMaster";
    this.labelPaging.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
    // 
    // imgBgm
    // 
    this.imgBgm.BackgroundImage = global::PotProcessor.Properties.Resources.ImgBgmInputSymbol;
    this.imgBgm.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
    this.imgBgm.Location = new System.Drawing.Point(572, 128);
    this.imgBgm.Name = "imgBgm";
    this.imgBgm.Size = new System.Drawing.Size(22, 16);
    this.imgBgm.TabIndex = 93;
    this.imgBgm.TabStop = false;
    // 
    // ledOnline
    // 
    this.ledOnline.BackColor = System.Drawing.Color.Transparent;
    this.ledOnline.Led = AlriVex.Controls.LedControl.LedType.Green;
    this.ledOnline.LedState = false;
    this.ledOnline.Location = new System.Drawing.Point(553, 38);
    this.ledOnline.Margin = new System.Windows.Forms.Padding(4);
    this.ledOnline.Name = "ledOnline";
    this.ledOnline.Size = new System.Drawing.Size(19, 19);
    this.ledOnline.TabIndex = 95;
    this.ledOnline.UseDiffuseGlow = true;
    // 
    // labelOnline
    // 
    this.labelOnline.AutoSize = true;
    this.labelOnline.BackColor = System.Drawing.Color.Transparent;
    this.labelOnline.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.labelOnline.ForeColor = System.Drawing.Color.WhiteSmoke;
    this.staticControlExtender.SetLocalisationId(this.labelOnline, "");
    this.labelOnline.Location = new System.Drawing.Point(576, 40);
    this.labelOnline.Name = "labelOnline";
    this.labelOnline.Size = new System.Drawing.Size(53, 15);
    this.labelOnline.TabIndex = 94;
    this.labelOnline.Text = "IdOnline";
    // 
    // MainControl
    // 
    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    this.BackColor = System.Drawing.Color.Transparent;
    this.BackgroundImage = global::PotProcessor.Properties.Resources.ImgProcMainNew_Metal2;
    this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
    this.Controls.Add(this.ledOnline);
    this.Controls.Add(this.labelOnline);
    this.Controls.Add(this.imgMicLine);
    this.Controls.Add(this.imgBgm);
    this.Controls.Add(this.imgPaging);
    this.Controls.Add(this.labelPaging);
    this.Controls.Add(this.btnSoftStandby);
    this.Controls.Add(this.btnGlobalMute);
    this.Controls.Add(this.ledOverride);
    this.Controls.Add(this.meterPaging);
    this.Controls.Add(this.meterMaster);
    this.Controls.Add(this.meterBgm);
    this.Controls.Add(this.meterML4);
    this.Controls.Add(this.meterML3);
    this.Controls.Add(this.meterML2);
    this.Controls.Add(this.meterML1);
    this.Controls.Add(this.labelInOverride);
    this.Controls.Add(this.ledEmergencyTones);
    this.Controls.Add(this.ledStandby);
    this.Controls.Add(this.labelInEmergencyTones);
    this.Controls.Add(this.labelInStandby);
    this.Controls.Add(this.faderPaging);
    this.Controls.Add(this.labelZoneMaster);
    this.Controls.Add(this.faderMaster);
    this.Controls.Add(this.labelMixMaster);
    this.Controls.Add(this.labelBgmSource);
    this.Controls.Add(this.btnBgmSelOff);
    this.Controls.Add(this.btnBgmSel3);
    this.Controls.Add(this.btnBgmSel2);
    this.Controls.Add(this.btnBgmSel1);
    this.Controls.Add(this.tbPaging);
    this.Controls.Add(this.tbMaster);
    this.Controls.Add(this.btnMutePaging);
    this.Controls.Add(this.tbBgm);
    this.Controls.Add(this.btnMuteMaster);
    this.Controls.Add(this.btnMuteBgm);
    this.Controls.Add(this.faderBgm);
    this.Controls.Add(this.labelBgmLevel);
    this.Controls.Add(this.labelBgmHeader);
    this.Controls.Add(this.faderML4);
    this.Controls.Add(this.labelInputML4);
    this.Controls.Add(this.faderML3);
    this.Controls.Add(this.labelInputML3);
    this.Controls.Add(this.tbML4);
    this.Controls.Add(this.btnMuteML4);
    this.Controls.Add(this.tbML3);
    this.Controls.Add(this.tbML2);
    this.Controls.Add(this.btnMuteML3);
    this.Controls.Add(this.faderML2);
    this.Controls.Add(this.btnMuteML2);
    this.Controls.Add(this.labelInputML2);
    this.Controls.Add(this.btnMuteML1);
    this.Controls.Add(this.tbML1);
    this.Controls.Add(this.faderML1);
    this.Controls.Add(this.labelInputML1);
    this.Controls.Add(this.foldingZoneSelect);
    this.Controls.Add(this.lblZoneName);
    this.Controls.Add(this.labelMLHeader);
    this.Margin = new System.Windows.Forms.Padding(5);
    this.Name = "MainControl";
    this.Size = new System.Drawing.Size(1010, 560);
    this.Controls.SetChildIndex(this.labelMLHeader, 0);
    this.Controls.SetChildIndex(this.lblZoneName, 0);
    this.Controls.SetChildIndex(this.foldingZoneSelect, 0);
    this.Controls.SetChildIndex(this.labelInputML1, 0);
    this.Controls.SetChildIndex(this.faderML1, 0);
    this.Controls.SetChildIndex(this.tbML1, 0);
    this.Controls.SetChildIndex(this.btnMuteML1, 0);
    this.Controls.SetChildIndex(this.labelInputML2, 0);
    this.Controls.SetChildIndex(this.btnMuteML2, 0);
    this.Controls.SetChildIndex(this.faderML2, 0);
    this.Controls.SetChildIndex(this.btnMuteML3, 0);
    this.Controls.SetChildIndex(this.tbML2, 0);
    this.Controls.SetChildIndex(this.tbML3, 0);
    this.Controls.SetChildIndex(this.btnMuteML4, 0);
    this.Controls.SetChildIndex(this.tbML4, 0);
    this.Controls.SetChildIndex(this.labelInputML3, 0);
    this.Controls.SetChildIndex(this.faderML3, 0);
    this.Controls.SetChildIndex(this.labelInputML4, 0);
    this.Controls.SetChildIndex(this.faderML4, 0);
    this.Controls.SetChildIndex(this.labelBgmHeader, 0);
    this.Controls.SetChildIndex(this.labelBgmLevel, 0);
    this.Controls.SetChildIndex(this.faderBgm, 0);
    this.Controls.SetChildIndex(this.btnMuteBgm, 0);
    this.Controls.SetChildIndex(this.btnMuteMaster, 0);
    this.Controls.SetChildIndex(this.tbBgm, 0);
    this.Controls.SetChildIndex(this.btnMutePaging, 0);
    this.Controls.SetChildIndex(this.tbMaster, 0);
    this.Controls.SetChildIndex(this.tbPaging, 0);
    this.Controls.SetChildIndex(this.btnBgmSel1, 0);
    this.Controls.SetChildIndex(this.btnBgmSel2, 0);
    this.Controls.SetChildIndex(this.btnBgmSel3, 0);
    this.Controls.SetChildIndex(this.btnBgmSelOff, 0);
    this.Controls.SetChildIndex(this.labelBgmSource, 0);
    this.Controls.SetChildIndex(this.labelMixMaster, 0);
    this.Controls.SetChildIndex(this.faderMaster, 0);
    this.Controls.SetChildIndex(this.labelZoneMaster, 0);
    this.Controls.SetChildIndex(this.faderPaging, 0);
    this.Controls.SetChildIndex(this.labelInStandby, 0);
    this.Controls.SetChildIndex(this.labelInEmergencyTones, 0);
    this.Controls.SetChildIndex(this.ledStandby, 0);
    this.Controls.SetChildIndex(this.ledEmergencyTones, 0);
    this.Controls.SetChildIndex(this.labelInOverride, 0);
    this.Controls.SetChildIndex(this.meterML1, 0);
    this.Controls.SetChildIndex(this.meterML2, 0);
    this.Controls.SetChildIndex(this.meterML3, 0);
    this.Controls.SetChildIndex(this.meterML4, 0);
    this.Controls.SetChildIndex(this.meterBgm, 0);
    this.Controls.SetChildIndex(this.meterMaster, 0);
    this.Controls.SetChildIndex(this.meterPaging, 0);
    this.Controls.SetChildIndex(this.ledOverride, 0);
    this.Controls.SetChildIndex(this.btnGlobalMute, 0);
    this.Controls.SetChildIndex(this.btnSoftStandby, 0);
    this.Controls.SetChildIndex(this.labelPaging, 0);
    this.Controls.SetChildIndex(this.imgPaging, 0);
    this.Controls.SetChildIndex(this.imgBgm, 0);
    this.Controls.SetChildIndex(this.imgMicLine, 0);
    this.Controls.SetChildIndex(this._ignorePacketControl, 0);
    this.Controls.SetChildIndex(this.labelOnline, 0);
    this.Controls.SetChildIndex(this.ledOnline, 0);
    ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.imgMicLine)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.imgPaging)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.imgBgm)).EndInit();
    this.ResumeLayout(false);
    this.PerformLayout();
  }

  #endregion

  private System.Windows.Forms.Label lblZoneName;
  private AlriVex.Controls.FoldingButtonControl foldingZoneSelect;
  private System.Windows.Forms.Label labelMLHeader;
  private System.Windows.Forms.Label labelInputML1;
  private AlriVex.Controls.FaderControl faderML1;
  private AlriVex.Controls.ButtonControl btnMuteML1;
  private AlriVex.Controls.ButtonControl btnMuteML3;
  private AlriVex.Controls.ButtonControl btnMuteML2;
  private AlriVex.Controls.FaderControl faderML2;
  private System.Windows.Forms.Label labelInputML2;
  private System.Windows.Forms.Label labelBgmHeader;
  private AlriVex.Controls.FaderControl faderBgm;
  private System.Windows.Forms.Label labelBgmLevel;
  private AlriVex.Controls.ButtonControl btnBgmSel1;
  private AlriVex.Controls.ButtonControl btnBgmSelOff;
  private AlriVex.Controls.ButtonControl btnBgmSel3;
  private AlriVex.Controls.ButtonControl btnBgmSel2;
  private AlriVex.Controls.VolumeTextEdit tbML1;
  private AlriVex.Controls.VolumeTextEdit tbML3;
  private AlriVex.Controls.VolumeTextEdit tbML2;
  private AlriVex.Controls.VolumeTextEdit tbML4;
  private AlriVex.Controls.ButtonControl btnMuteML4;
  private AlriVex.Controls.FaderControl faderML3;
  private System.Windows.Forms.Label labelInputML3;
  private AlriVex.Controls.FaderControl faderML4;
  private System.Windows.Forms.Label labelInputML4;
  private AlriVex.Controls.ButtonControl btnMuteMaster;
  private AlriVex.Controls.VolumeTextEdit tbMaster;
  private AlriVex.Controls.ButtonControl btnMutePaging;
  private AlriVex.Controls.VolumeTextEdit tbPaging;
  private AlriVex.Controls.ButtonControl btnMuteBgm;
  private AlriVex.Controls.VolumeTextEdit tbBgm;
  private System.Windows.Forms.Label labelBgmSource;
  private AlriVex.Controls.FaderControl faderMaster;
  private System.Windows.Forms.Label labelMixMaster;
  private System.Windows.Forms.Label labelZoneMaster;
  private AlriVex.Controls.FaderControl faderPaging;
  private System.Windows.Forms.Label labelInEmergencyTones;
  private System.Windows.Forms.Label labelInStandby;
  private AlriVex.Controls.ButtonControl btnSoftStandby;
  private AlriVex.Controls.LedControl ledEmergencyTones;
  private AlriVex.Controls.LedControl ledStandby;
  private AlriVex.Controls.LedControl ledOverride;
  private System.Windows.Forms.Label labelInOverride;
  private AlriVex.Controls.SqMeterControl meterML1;
  private AlriVex.Controls.SqMeterControl meterML2;
  private AlriVex.Controls.SqMeterControl meterML3;
  private AlriVex.Controls.SqMeterControl meterML4;
  private AlriVex.Controls.SqMeterControl meterBgm;
  private AlriVex.Controls.SqMeterControl meterMaster;
  private AlriVex.Controls.SqMeterControl meterPaging;
  private AlriVex.Controls.ButtonControl btnGlobalMute;
  private System.Windows.Forms.PictureBox imgMicLine;
  private System.Windows.Forms.PictureBox imgPaging;
  private System.Windows.Forms.Label labelPaging;
  private System.Windows.Forms.PictureBox imgBgm;
  private AlriVex.Controls.LedControl ledOnline;
  private System.Windows.Forms.Label labelOnline;
}
}
