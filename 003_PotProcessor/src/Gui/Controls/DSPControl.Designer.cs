namespace PotProcessor.Gui.Controls
{
    public partial class DSPControl : BaseCommsControl
    {
        #region Designer-Code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DSPControl));
            this.btnInputML1 = new AlriVex.Controls.DspButtonControl();
            this.btnDrcML1 = new AlriVex.Controls.DspButtonControl();
            this.btnFiltersML1 = new AlriVex.Controls.DspButtonControl();
            this.btnCrossover1 = new AlriVex.Controls.DspButtonControl();
            this.btnFilter1 = new AlriVex.Controls.DspButtonControl();
            this.btnDelay1 = new AlriVex.Controls.DspButtonControl();
            this.btnDrc1 = new AlriVex.Controls.DspButtonControl();
            this.btnOutput1 = new AlriVex.Controls.DspButtonControl();
            this.btnOutput2 = new AlriVex.Controls.DspButtonControl();
            this.btnDrc2 = new AlriVex.Controls.DspButtonControl();
            this.btnDelay2 = new AlriVex.Controls.DspButtonControl();
            this.btnFilter2 = new AlriVex.Controls.DspButtonControl();
            this.btnCrossover2 = new AlriVex.Controls.DspButtonControl();
            this.btnFiltersML2 = new AlriVex.Controls.DspButtonControl();
            this.btnInputML2 = new AlriVex.Controls.DspButtonControl();
            this.btnDrcML2 = new AlriVex.Controls.DspButtonControl();
            this.btnOutput3 = new AlriVex.Controls.DspButtonControl();
            this.btnDrc3 = new AlriVex.Controls.DspButtonControl();
            this.btnDelay3 = new AlriVex.Controls.DspButtonControl();
            this.btnFilter3 = new AlriVex.Controls.DspButtonControl();
            this.btnCrossover3 = new AlriVex.Controls.DspButtonControl();
            this.btnFiltersML3 = new AlriVex.Controls.DspButtonControl();
            this.btnInputML3 = new AlriVex.Controls.DspButtonControl();
            this.btnDrcML3 = new AlriVex.Controls.DspButtonControl();
            this.btnOutput4 = new AlriVex.Controls.DspButtonControl();
            this.btnDrc4 = new AlriVex.Controls.DspButtonControl();
            this.btnDelay4 = new AlriVex.Controls.DspButtonControl();
            this.btnFilter4 = new AlriVex.Controls.DspButtonControl();
            this.btnCrossover4 = new AlriVex.Controls.DspButtonControl();
            this.btnFiltersML4 = new AlriVex.Controls.DspButtonControl();
            this.btnInputML4 = new AlriVex.Controls.DspButtonControl();
            this.btnDrcML4 = new AlriVex.Controls.DspButtonControl();
            this.btnOutput6 = new AlriVex.Controls.DspButtonControl();
            this.btnDrc6 = new AlriVex.Controls.DspButtonControl();
            this.btnDelay6 = new AlriVex.Controls.DspButtonControl();
            this.btnFilter6 = new AlriVex.Controls.DspButtonControl();
            this.btnCrossover6 = new AlriVex.Controls.DspButtonControl();
            this.btnFiltersBG1 = new AlriVex.Controls.DspButtonControl();
            this.btnInputBG1 = new AlriVex.Controls.DspButtonControl();
            this.btnDrcBG1 = new AlriVex.Controls.DspButtonControl();
            this.btnOutput7 = new AlriVex.Controls.DspButtonControl();
            this.btnDrc7 = new AlriVex.Controls.DspButtonControl();
            this.btnDelay7 = new AlriVex.Controls.DspButtonControl();
            this.btnFilter7 = new AlriVex.Controls.DspButtonControl();
            this.btnCrossover7 = new AlriVex.Controls.DspButtonControl();
            this.btnFiltersBG2 = new AlriVex.Controls.DspButtonControl();
            this.btnInputBG2 = new AlriVex.Controls.DspButtonControl();
            this.btnDrcBG2 = new AlriVex.Controls.DspButtonControl();
            this.btnOutput8 = new AlriVex.Controls.DspButtonControl();
            this.btnDrc8 = new AlriVex.Controls.DspButtonControl();
            this.btnDelay8 = new AlriVex.Controls.DspButtonControl();
            this.btnFilter8 = new AlriVex.Controls.DspButtonControl();
            this.btnCrossover8 = new AlriVex.Controls.DspButtonControl();
            this.btnFiltersBG3 = new AlriVex.Controls.DspButtonControl();
            this.btnInputBG3 = new AlriVex.Controls.DspButtonControl();
            this.btnDrcBG3 = new AlriVex.Controls.DspButtonControl();
            this.labelHdrInput = new System.Windows.Forms.Label();
            this.labelHdrInputDrc = new System.Windows.Forms.Label();
            this.labelHdrInputFilters = new System.Windows.Forms.Label();
            this.labelHdrCrossovers = new System.Windows.Forms.Label();
            this.labelHdrFilters = new System.Windows.Forms.Label();
            this.labelHdrDelay = new System.Windows.Forms.Label();
            this.labelHdrDrc = new System.Windows.Forms.Label();
            this.labelHdrOutput = new System.Windows.Forms.Label();
            this.linkLabelML1 = new System.Windows.Forms.LinkLabel();
            this.linkLabelML2 = new System.Windows.Forms.LinkLabel();
            this.linkLabelML3 = new System.Windows.Forms.LinkLabel();
            this.linkLabelML4 = new System.Windows.Forms.LinkLabel();
            this.linkLabelBG1 = new System.Windows.Forms.LinkLabel();
            this.linkLabelBG2 = new System.Windows.Forms.LinkLabel();
            this.linkLabelBG3 = new System.Windows.Forms.LinkLabel();
            this.btnOutput5 = new AlriVex.Controls.DspButtonControl();
            this.btnDrc5 = new AlriVex.Controls.DspButtonControl();
            this.btnDelay5 = new AlriVex.Controls.DspButtonControl();
            this.btnFilter5 = new AlriVex.Controls.DspButtonControl();
            this.btnCrossover5 = new AlriVex.Controls.DspButtonControl();
            this.panel9 = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.btnInputCS1 = new AlriVex.Controls.DspButtonControl();
            this.btnDrcCS1 = new AlriVex.Controls.DspButtonControl();
            this.btnFiltersCS1 = new AlriVex.Controls.DspButtonControl();
            this.labelHdrInputName = new System.Windows.Forms.Label();
            this.linkLabelOut1 = new System.Windows.Forms.LinkLabel();
            this.linkLabelOut2 = new System.Windows.Forms.LinkLabel();
            this.linkLabelOut3 = new System.Windows.Forms.LinkLabel();
            this.linkLabelOut4 = new System.Windows.Forms.LinkLabel();
            this.linkLabelOut5 = new System.Windows.Forms.LinkLabel();
            this.linkLabelOut6 = new System.Windows.Forms.LinkLabel();
            this.linkLabelOut7 = new System.Windows.Forms.LinkLabel();
            this.linkLabelOut8 = new System.Windows.Forms.LinkLabel();
            this.labelHdrOutputName = new System.Windows.Forms.Label();
            this.comboRoute1 = new System.Windows.Forms.ComboBox();
            this.labelHdrZoneAssign = new System.Windows.Forms.Label();
            this.comboRoute2 = new System.Windows.Forms.ComboBox();
            this.comboRoute3 = new System.Windows.Forms.ComboBox();
            this.comboRoute4 = new System.Windows.Forms.ComboBox();
            this.comboRoute5 = new System.Windows.Forms.ComboBox();
            this.comboRoute6 = new System.Windows.Forms.ComboBox();
            this.comboRoute7 = new System.Windows.Forms.ComboBox();
            this.comboRoute8 = new System.Windows.Forms.ComboBox();
            this.meterOutput1 = new AlriVex.Controls.MiniMeterControl();
            this.meterOutput2 = new AlriVex.Controls.MiniMeterControl();
            this.meterOutput3 = new AlriVex.Controls.MiniMeterControl();
            this.meterOutput4 = new AlriVex.Controls.MiniMeterControl();
            this.meterOutput5 = new AlriVex.Controls.MiniMeterControl();
            this.meterOutput6 = new AlriVex.Controls.MiniMeterControl();
            this.meterOutput7 = new AlriVex.Controls.MiniMeterControl();
            this.meterOutput8 = new AlriVex.Controls.MiniMeterControl();
            this.meterInputML1 = new AlriVex.Controls.MiniMeterControl();
            this.meterInputML2 = new AlriVex.Controls.MiniMeterControl();
            this.meterInputML3 = new AlriVex.Controls.MiniMeterControl();
            this.meterInputML4 = new AlriVex.Controls.MiniMeterControl();
            this.meterInputBG1 = new AlriVex.Controls.MiniMeterControl();
            this.meterInputBG2 = new AlriVex.Controls.MiniMeterControl();
            this.meterInputBG3 = new AlriVex.Controls.MiniMeterControl();
            this.meterInputCS1 = new AlriVex.Controls.MiniMeterControl();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // _ignorePacketControl
            // 
            this._ignorePacketControl.Location = new System.Drawing.Point(195, 91);
            // 
            // btnInputML1
            // 
            this.btnInputML1.BackColor = System.Drawing.Color.Transparent;
            this.btnInputML1.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.pivotIn;
            this.btnInputML1.IsHoverEnabled = true;
            this.btnInputML1.IsSelected = false;
            this.btnInputML1.Location = new System.Drawing.Point(153, 63);
            this.btnInputML1.Name = "btnInputML1";
            this.btnInputML1.Size = new System.Drawing.Size(71, 71);
            this.btnInputML1.TabIndex = 2;
            this.btnInputML1.Tag = "1";
            // 
            // btnDrcML1
            // 
            this.btnDrcML1.BackColor = System.Drawing.Color.Transparent;
            this.btnDrcML1.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.drc;
            this.btnDrcML1.IsHoverEnabled = true;
            this.btnDrcML1.IsSelected = false;
            this.btnDrcML1.Location = new System.Drawing.Point(222, 63);
            this.btnDrcML1.Name = "btnDrcML1";
            this.btnDrcML1.Size = new System.Drawing.Size(71, 71);
            this.btnDrcML1.TabIndex = 3;
            this.btnDrcML1.Tag = "1";
            // 
            // btnFiltersML1
            // 
            this.btnFiltersML1.BackColor = System.Drawing.Color.Transparent;
            this.btnFiltersML1.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.filterIn;
            this.btnFiltersML1.IsHoverEnabled = true;
            this.btnFiltersML1.IsSelected = false;
            this.btnFiltersML1.Location = new System.Drawing.Point(291, 63);
            this.btnFiltersML1.Name = "btnFiltersML1";
            this.btnFiltersML1.Size = new System.Drawing.Size(71, 71);
            this.btnFiltersML1.TabIndex = 4;
            this.btnFiltersML1.Tag = "1";
            // 
            // btnCrossover1
            // 
            this.btnCrossover1.BackColor = System.Drawing.Color.Transparent;
            this.btnCrossover1.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.crossover;
            this.btnCrossover1.IsHoverEnabled = true;
            this.btnCrossover1.IsSelected = false;
            this.btnCrossover1.Location = new System.Drawing.Point(504, 63);
            this.btnCrossover1.Name = "btnCrossover1";
            this.btnCrossover1.Size = new System.Drawing.Size(71, 71);
            this.btnCrossover1.TabIndex = 5;
            this.btnCrossover1.Tag = "1";
            // 
            // btnFilter1
            // 
            this.btnFilter1.BackColor = System.Drawing.Color.Transparent;
            this.btnFilter1.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.filterIn;
            this.btnFilter1.IsHoverEnabled = true;
            this.btnFilter1.IsSelected = false;
            this.btnFilter1.Location = new System.Drawing.Point(573, 63);
            this.btnFilter1.Name = "btnFilter1";
            this.btnFilter1.Size = new System.Drawing.Size(71, 71);
            this.btnFilter1.TabIndex = 6;
            this.btnFilter1.Tag = "1";
            // 
            // btnDelay1
            // 
            this.btnDelay1.BackColor = System.Drawing.Color.Transparent;
            this.btnDelay1.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.delay;
            this.btnDelay1.IsHoverEnabled = true;
            this.btnDelay1.IsSelected = false;
            this.btnDelay1.Location = new System.Drawing.Point(642, 63);
            this.btnDelay1.Name = "btnDelay1";
            this.btnDelay1.Size = new System.Drawing.Size(71, 71);
            this.btnDelay1.TabIndex = 7;
            this.btnDelay1.Tag = "1";
            // 
            // btnDrc1
            // 
            this.btnDrc1.BackColor = System.Drawing.Color.Transparent;
            this.btnDrc1.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.drc;
            this.btnDrc1.IsHoverEnabled = true;
            this.btnDrc1.IsSelected = false;
            this.btnDrc1.Location = new System.Drawing.Point(712, 63);
            this.btnDrc1.Name = "btnDrc1";
            this.btnDrc1.Size = new System.Drawing.Size(71, 71);
            this.btnDrc1.TabIndex = 8;
            this.btnDrc1.Tag = "1";
            // 
            // btnOutput1
            // 
            this.btnOutput1.BackColor = System.Drawing.Color.Transparent;
            this.btnOutput1.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.output;
            this.btnOutput1.IsHoverEnabled = true;
            this.btnOutput1.IsSelected = false;
            this.btnOutput1.Location = new System.Drawing.Point(781, 63);
            this.btnOutput1.Name = "btnOutput1";
            this.btnOutput1.Size = new System.Drawing.Size(71, 71);
            this.btnOutput1.TabIndex = 9;
            this.btnOutput1.Tag = "1";
            // 
            // btnOutput2
            // 
            this.btnOutput2.BackColor = System.Drawing.Color.Transparent;
            this.btnOutput2.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.output;
            this.btnOutput2.IsHoverEnabled = true;
            this.btnOutput2.IsSelected = false;
            this.btnOutput2.Location = new System.Drawing.Point(781, 134);
            this.btnOutput2.Name = "btnOutput2";
            this.btnOutput2.Size = new System.Drawing.Size(71, 71);
            this.btnOutput2.TabIndex = 18;
            this.btnOutput2.Tag = "2";
            // 
            // btnDrc2
            // 
            this.btnDrc2.BackColor = System.Drawing.Color.Transparent;
            this.btnDrc2.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.drc;
            this.btnDrc2.IsHoverEnabled = true;
            this.btnDrc2.IsSelected = false;
            this.btnDrc2.Location = new System.Drawing.Point(712, 134);
            this.btnDrc2.Name = "btnDrc2";
            this.btnDrc2.Size = new System.Drawing.Size(71, 71);
            this.btnDrc2.TabIndex = 17;
            this.btnDrc2.Tag = "2";
            // 
            // btnDelay2
            // 
            this.btnDelay2.BackColor = System.Drawing.Color.Transparent;
            this.btnDelay2.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.delay;
            this.btnDelay2.IsHoverEnabled = true;
            this.btnDelay2.IsSelected = false;
            this.btnDelay2.Location = new System.Drawing.Point(642, 134);
            this.btnDelay2.Name = "btnDelay2";
            this.btnDelay2.Size = new System.Drawing.Size(71, 71);
            this.btnDelay2.TabIndex = 16;
            this.btnDelay2.Tag = "2";
            // 
            // btnFilter2
            // 
            this.btnFilter2.BackColor = System.Drawing.Color.Transparent;
            this.btnFilter2.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.filterIn;
            this.btnFilter2.IsHoverEnabled = true;
            this.btnFilter2.IsSelected = false;
            this.btnFilter2.Location = new System.Drawing.Point(573, 134);
            this.btnFilter2.Name = "btnFilter2";
            this.btnFilter2.Size = new System.Drawing.Size(71, 71);
            this.btnFilter2.TabIndex = 15;
            this.btnFilter2.Tag = "2";
            // 
            // btnCrossover2
            // 
            this.btnCrossover2.BackColor = System.Drawing.Color.Transparent;
            this.btnCrossover2.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.crossover;
            this.btnCrossover2.IsHoverEnabled = true;
            this.btnCrossover2.IsSelected = false;
            this.btnCrossover2.Location = new System.Drawing.Point(504, 134);
            this.btnCrossover2.Name = "btnCrossover2";
            this.btnCrossover2.Size = new System.Drawing.Size(71, 71);
            this.btnCrossover2.TabIndex = 14;
            this.btnCrossover2.Tag = "2";
            // 
            // btnFiltersML2
            // 
            this.btnFiltersML2.BackColor = System.Drawing.Color.Transparent;
            this.btnFiltersML2.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.filterIn;
            this.btnFiltersML2.IsHoverEnabled = true;
            this.btnFiltersML2.IsSelected = false;
            this.btnFiltersML2.Location = new System.Drawing.Point(291, 134);
            this.btnFiltersML2.Name = "btnFiltersML2";
            this.btnFiltersML2.Size = new System.Drawing.Size(71, 71);
            this.btnFiltersML2.TabIndex = 13;
            this.btnFiltersML2.Tag = "2";
            // 
            // btnInputML2
            // 
            this.btnInputML2.BackColor = System.Drawing.Color.Transparent;
            this.btnInputML2.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.pivotIn;
            this.btnInputML2.IsHoverEnabled = true;
            this.btnInputML2.IsSelected = false;
            this.btnInputML2.Location = new System.Drawing.Point(153, 134);
            this.btnInputML2.Name = "btnInputML2";
            this.btnInputML2.Size = new System.Drawing.Size(71, 71);
            this.btnInputML2.TabIndex = 11;
            this.btnInputML2.Tag = "2";
            // 
            // btnDrcML2
            // 
            this.btnDrcML2.BackColor = System.Drawing.Color.Transparent;
            this.btnDrcML2.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.drc;
            this.btnDrcML2.IsHoverEnabled = true;
            this.btnDrcML2.IsSelected = false;
            this.btnDrcML2.Location = new System.Drawing.Point(222, 134);
            this.btnDrcML2.Name = "btnDrcML2";
            this.btnDrcML2.Size = new System.Drawing.Size(71, 71);
            this.btnDrcML2.TabIndex = 12;
            this.btnDrcML2.Tag = "2";
            // 
            // btnOutput3
            // 
            this.btnOutput3.BackColor = System.Drawing.Color.Transparent;
            this.btnOutput3.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.output;
            this.btnOutput3.IsHoverEnabled = true;
            this.btnOutput3.IsSelected = false;
            this.btnOutput3.Location = new System.Drawing.Point(781, 205);
            this.btnOutput3.Name = "btnOutput3";
            this.btnOutput3.Size = new System.Drawing.Size(71, 71);
            this.btnOutput3.TabIndex = 27;
            this.btnOutput3.Tag = "3";
            // 
            // btnDrc3
            // 
            this.btnDrc3.BackColor = System.Drawing.Color.Transparent;
            this.btnDrc3.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.drc;
            this.btnDrc3.IsHoverEnabled = true;
            this.btnDrc3.IsSelected = false;
            this.btnDrc3.Location = new System.Drawing.Point(712, 205);
            this.btnDrc3.Name = "btnDrc3";
            this.btnDrc3.Size = new System.Drawing.Size(71, 71);
            this.btnDrc3.TabIndex = 26;
            this.btnDrc3.Tag = "3";
            // 
            // btnDelay3
            // 
            this.btnDelay3.BackColor = System.Drawing.Color.Transparent;
            this.btnDelay3.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.delay;
            this.btnDelay3.IsHoverEnabled = true;
            this.btnDelay3.IsSelected = false;
            this.btnDelay3.Location = new System.Drawing.Point(642, 205);
            this.btnDelay3.Name = "btnDelay3";
            this.btnDelay3.Size = new System.Drawing.Size(71, 71);
            this.btnDelay3.TabIndex = 25;
            this.btnDelay3.Tag = "3";
            // 
            // btnFilter3
            // 
            this.btnFilter3.BackColor = System.Drawing.Color.Transparent;
            this.btnFilter3.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.filterIn;
            this.btnFilter3.IsHoverEnabled = true;
            this.btnFilter3.IsSelected = false;
            this.btnFilter3.Location = new System.Drawing.Point(573, 205);
            this.btnFilter3.Name = "btnFilter3";
            this.btnFilter3.Size = new System.Drawing.Size(71, 71);
            this.btnFilter3.TabIndex = 24;
            this.btnFilter3.Tag = "3";
            // 
            // btnCrossover3
            // 
            this.btnCrossover3.BackColor = System.Drawing.Color.Transparent;
            this.btnCrossover3.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.crossover;
            this.btnCrossover3.IsHoverEnabled = true;
            this.btnCrossover3.IsSelected = false;
            this.btnCrossover3.Location = new System.Drawing.Point(504, 205);
            this.btnCrossover3.Name = "btnCrossover3";
            this.btnCrossover3.Size = new System.Drawing.Size(71, 71);
            this.btnCrossover3.TabIndex = 23;
            this.btnCrossover3.Tag = "3";
            // 
            // btnFiltersML3
            // 
            this.btnFiltersML3.BackColor = System.Drawing.Color.Transparent;
            this.btnFiltersML3.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.filterIn;
            this.btnFiltersML3.IsHoverEnabled = true;
            this.btnFiltersML3.IsSelected = false;
            this.btnFiltersML3.Location = new System.Drawing.Point(291, 205);
            this.btnFiltersML3.Name = "btnFiltersML3";
            this.btnFiltersML3.Size = new System.Drawing.Size(71, 71);
            this.btnFiltersML3.TabIndex = 22;
            this.btnFiltersML3.Tag = "3";
            // 
            // btnInputML3
            // 
            this.btnInputML3.BackColor = System.Drawing.Color.Transparent;
            this.btnInputML3.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.pivotIn;
            this.btnInputML3.IsHoverEnabled = true;
            this.btnInputML3.IsSelected = false;
            this.btnInputML3.Location = new System.Drawing.Point(153, 205);
            this.btnInputML3.Name = "btnInputML3";
            this.btnInputML3.Size = new System.Drawing.Size(71, 71);
            this.btnInputML3.TabIndex = 20;
            this.btnInputML3.Tag = "3";
            // 
            // btnDrcML3
            // 
            this.btnDrcML3.BackColor = System.Drawing.Color.Transparent;
            this.btnDrcML3.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.drc;
            this.btnDrcML3.IsHoverEnabled = true;
            this.btnDrcML3.IsSelected = false;
            this.btnDrcML3.Location = new System.Drawing.Point(222, 205);
            this.btnDrcML3.Name = "btnDrcML3";
            this.btnDrcML3.Size = new System.Drawing.Size(71, 71);
            this.btnDrcML3.TabIndex = 21;
            this.btnDrcML3.Tag = "3";
            // 
            // btnOutput4
            // 
            this.btnOutput4.BackColor = System.Drawing.Color.Transparent;
            this.btnOutput4.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.output;
            this.btnOutput4.IsHoverEnabled = true;
            this.btnOutput4.IsSelected = false;
            this.btnOutput4.Location = new System.Drawing.Point(781, 276);
            this.btnOutput4.Name = "btnOutput4";
            this.btnOutput4.Size = new System.Drawing.Size(71, 71);
            this.btnOutput4.TabIndex = 36;
            this.btnOutput4.Tag = "4";
            // 
            // btnDrc4
            // 
            this.btnDrc4.BackColor = System.Drawing.Color.Transparent;
            this.btnDrc4.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.drc;
            this.btnDrc4.IsHoverEnabled = true;
            this.btnDrc4.IsSelected = false;
            this.btnDrc4.Location = new System.Drawing.Point(712, 276);
            this.btnDrc4.Name = "btnDrc4";
            this.btnDrc4.Size = new System.Drawing.Size(71, 71);
            this.btnDrc4.TabIndex = 35;
            this.btnDrc4.Tag = "4";
            // 
            // btnDelay4
            // 
            this.btnDelay4.BackColor = System.Drawing.Color.Transparent;
            this.btnDelay4.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.delay;
            this.btnDelay4.IsHoverEnabled = true;
            this.btnDelay4.IsSelected = false;
            this.btnDelay4.Location = new System.Drawing.Point(642, 276);
            this.btnDelay4.Name = "btnDelay4";
            this.btnDelay4.Size = new System.Drawing.Size(71, 71);
            this.btnDelay4.TabIndex = 34;
            this.btnDelay4.Tag = "4";
            // 
            // btnFilter4
            // 
            this.btnFilter4.BackColor = System.Drawing.Color.Transparent;
            this.btnFilter4.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.filterIn;
            this.btnFilter4.IsHoverEnabled = true;
            this.btnFilter4.IsSelected = false;
            this.btnFilter4.Location = new System.Drawing.Point(573, 276);
            this.btnFilter4.Name = "btnFilter4";
            this.btnFilter4.Size = new System.Drawing.Size(71, 71);
            this.btnFilter4.TabIndex = 33;
            this.btnFilter4.Tag = "4";
            // 
            // btnCrossover4
            // 
            this.btnCrossover4.BackColor = System.Drawing.Color.Transparent;
            this.btnCrossover4.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.crossover;
            this.btnCrossover4.IsHoverEnabled = true;
            this.btnCrossover4.IsSelected = false;
            this.btnCrossover4.Location = new System.Drawing.Point(504, 276);
            this.btnCrossover4.Name = "btnCrossover4";
            this.btnCrossover4.Size = new System.Drawing.Size(71, 71);
            this.btnCrossover4.TabIndex = 32;
            this.btnCrossover4.Tag = "4";
            // 
            // btnFiltersML4
            // 
            this.btnFiltersML4.BackColor = System.Drawing.Color.Transparent;
            this.btnFiltersML4.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.filterIn;
            this.btnFiltersML4.IsHoverEnabled = true;
            this.btnFiltersML4.IsSelected = false;
            this.btnFiltersML4.Location = new System.Drawing.Point(291, 276);
            this.btnFiltersML4.Name = "btnFiltersML4";
            this.btnFiltersML4.Size = new System.Drawing.Size(71, 71);
            this.btnFiltersML4.TabIndex = 31;
            this.btnFiltersML4.Tag = "4";
            // 
            // btnInputML4
            // 
            this.btnInputML4.BackColor = System.Drawing.Color.Transparent;
            this.btnInputML4.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.pivotIn;
            this.btnInputML4.IsHoverEnabled = true;
            this.btnInputML4.IsSelected = false;
            this.btnInputML4.Location = new System.Drawing.Point(153, 276);
            this.btnInputML4.Name = "btnInputML4";
            this.btnInputML4.Size = new System.Drawing.Size(71, 71);
            this.btnInputML4.TabIndex = 29;
            this.btnInputML4.Tag = "4";
            // 
            // btnDrcML4
            // 
            this.btnDrcML4.BackColor = System.Drawing.Color.Transparent;
            this.btnDrcML4.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.drc;
            this.btnDrcML4.IsHoverEnabled = true;
            this.btnDrcML4.IsSelected = false;
            this.btnDrcML4.Location = new System.Drawing.Point(222, 276);
            this.btnDrcML4.Name = "btnDrcML4";
            this.btnDrcML4.Size = new System.Drawing.Size(71, 71);
            this.btnDrcML4.TabIndex = 30;
            this.btnDrcML4.Tag = "4";
            // 
            // btnOutput6
            // 
            this.btnOutput6.BackColor = System.Drawing.Color.Transparent;
            this.btnOutput6.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.output;
            this.btnOutput6.IsHoverEnabled = true;
            this.btnOutput6.IsSelected = false;
            this.btnOutput6.Location = new System.Drawing.Point(781, 418);
            this.btnOutput6.Name = "btnOutput6";
            this.btnOutput6.Size = new System.Drawing.Size(71, 71);
            this.btnOutput6.TabIndex = 45;
            this.btnOutput6.Tag = "6";
            // 
            // btnDrc6
            // 
            this.btnDrc6.BackColor = System.Drawing.Color.Transparent;
            this.btnDrc6.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.drc;
            this.btnDrc6.IsHoverEnabled = true;
            this.btnDrc6.IsSelected = false;
            this.btnDrc6.Location = new System.Drawing.Point(712, 418);
            this.btnDrc6.Name = "btnDrc6";
            this.btnDrc6.Size = new System.Drawing.Size(71, 71);
            this.btnDrc6.TabIndex = 44;
            this.btnDrc6.Tag = "6";
            // 
            // btnDelay6
            // 
            this.btnDelay6.BackColor = System.Drawing.Color.Transparent;
            this.btnDelay6.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.delay;
            this.btnDelay6.IsHoverEnabled = true;
            this.btnDelay6.IsSelected = false;
            this.btnDelay6.Location = new System.Drawing.Point(642, 418);
            this.btnDelay6.Name = "btnDelay6";
            this.btnDelay6.Size = new System.Drawing.Size(71, 71);
            this.btnDelay6.TabIndex = 43;
            this.btnDelay6.Tag = "6";
            // 
            // btnFilter6
            // 
            this.btnFilter6.BackColor = System.Drawing.Color.Transparent;
            this.btnFilter6.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.filterIn;
            this.btnFilter6.IsHoverEnabled = true;
            this.btnFilter6.IsSelected = false;
            this.btnFilter6.Location = new System.Drawing.Point(573, 418);
            this.btnFilter6.Name = "btnFilter6";
            this.btnFilter6.Size = new System.Drawing.Size(71, 71);
            this.btnFilter6.TabIndex = 42;
            this.btnFilter6.Tag = "6";
            // 
            // btnCrossover6
            // 
            this.btnCrossover6.BackColor = System.Drawing.Color.Transparent;
            this.btnCrossover6.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.crossover;
            this.btnCrossover6.IsHoverEnabled = true;
            this.btnCrossover6.IsSelected = false;
            this.btnCrossover6.Location = new System.Drawing.Point(504, 418);
            this.btnCrossover6.Name = "btnCrossover6";
            this.btnCrossover6.Size = new System.Drawing.Size(71, 71);
            this.btnCrossover6.TabIndex = 41;
            this.btnCrossover6.Tag = "6";
            // 
            // btnFiltersBG1
            // 
            this.btnFiltersBG1.BackColor = System.Drawing.Color.Transparent;
            this.btnFiltersBG1.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.filterIn;
            this.btnFiltersBG1.IsHoverEnabled = true;
            this.btnFiltersBG1.IsSelected = false;
            this.btnFiltersBG1.Location = new System.Drawing.Point(291, 347);
            this.btnFiltersBG1.Name = "btnFiltersBG1";
            this.btnFiltersBG1.Size = new System.Drawing.Size(71, 71);
            this.btnFiltersBG1.TabIndex = 40;
            this.btnFiltersBG1.Tag = "1";
            // 
            // btnInputBG1
            // 
            this.btnInputBG1.BackColor = System.Drawing.Color.Transparent;
            this.btnInputBG1.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.pivotIn;
            this.btnInputBG1.IsHoverEnabled = true;
            this.btnInputBG1.IsSelected = false;
            this.btnInputBG1.Location = new System.Drawing.Point(153, 347);
            this.btnInputBG1.Name = "btnInputBG1";
            this.btnInputBG1.Size = new System.Drawing.Size(71, 71);
            this.btnInputBG1.TabIndex = 38;
            this.btnInputBG1.Tag = "1";
            // 
            // btnDrcBG1
            // 
            this.btnDrcBG1.BackColor = System.Drawing.Color.Transparent;
            this.btnDrcBG1.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.drc;
            this.btnDrcBG1.IsHoverEnabled = true;
            this.btnDrcBG1.IsSelected = false;
            this.btnDrcBG1.Location = new System.Drawing.Point(222, 347);
            this.btnDrcBG1.Name = "btnDrcBG1";
            this.btnDrcBG1.Size = new System.Drawing.Size(71, 71);
            this.btnDrcBG1.TabIndex = 39;
            this.btnDrcBG1.Tag = "1";
            // 
            // btnOutput7
            // 
            this.btnOutput7.BackColor = System.Drawing.Color.Transparent;
            this.btnOutput7.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.output;
            this.btnOutput7.IsHoverEnabled = true;
            this.btnOutput7.IsSelected = false;
            this.btnOutput7.Location = new System.Drawing.Point(781, 489);
            this.btnOutput7.Name = "btnOutput7";
            this.btnOutput7.Size = new System.Drawing.Size(71, 71);
            this.btnOutput7.TabIndex = 54;
            this.btnOutput7.Tag = "7";
            // 
            // btnDrc7
            // 
            this.btnDrc7.BackColor = System.Drawing.Color.Transparent;
            this.btnDrc7.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.drc;
            this.btnDrc7.IsHoverEnabled = true;
            this.btnDrc7.IsSelected = false;
            this.btnDrc7.Location = new System.Drawing.Point(712, 489);
            this.btnDrc7.Name = "btnDrc7";
            this.btnDrc7.Size = new System.Drawing.Size(71, 71);
            this.btnDrc7.TabIndex = 53;
            this.btnDrc7.Tag = "7";
            // 
            // btnDelay7
            // 
            this.btnDelay7.BackColor = System.Drawing.Color.Transparent;
            this.btnDelay7.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.delay;
            this.btnDelay7.IsHoverEnabled = true;
            this.btnDelay7.IsSelected = false;
            this.btnDelay7.Location = new System.Drawing.Point(642, 489);
            this.btnDelay7.Name = "btnDelay7";
            this.btnDelay7.Size = new System.Drawing.Size(71, 71);
            this.btnDelay7.TabIndex = 52;
            this.btnDelay7.Tag = "7";
            // 
            // btnFilter7
            // 
            this.btnFilter7.BackColor = System.Drawing.Color.Transparent;
            this.btnFilter7.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.filterIn;
            this.btnFilter7.IsHoverEnabled = true;
            this.btnFilter7.IsSelected = false;
            this.btnFilter7.Location = new System.Drawing.Point(573, 489);
            this.btnFilter7.Name = "btnFilter7";
            this.btnFilter7.Size = new System.Drawing.Size(71, 71);
            this.btnFilter7.TabIndex = 51;
            this.btnFilter7.Tag = "7";
            // 
            // btnCrossover7
            // 
            this.btnCrossover7.BackColor = System.Drawing.Color.Transparent;
            this.btnCrossover7.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.crossover;
            this.btnCrossover7.IsHoverEnabled = true;
            this.btnCrossover7.IsSelected = false;
            this.btnCrossover7.Location = new System.Drawing.Point(504, 489);
            this.btnCrossover7.Name = "btnCrossover7";
            this.btnCrossover7.Size = new System.Drawing.Size(71, 71);
            this.btnCrossover7.TabIndex = 50;
            this.btnCrossover7.Tag = "7";
            // 
            // btnFiltersBG2
            // 
            this.btnFiltersBG2.BackColor = System.Drawing.Color.Transparent;
            this.btnFiltersBG2.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.filterIn;
            this.btnFiltersBG2.IsHoverEnabled = true;
            this.btnFiltersBG2.IsSelected = false;
            this.btnFiltersBG2.Location = new System.Drawing.Point(291, 418);
            this.btnFiltersBG2.Name = "btnFiltersBG2";
            this.btnFiltersBG2.Size = new System.Drawing.Size(71, 71);
            this.btnFiltersBG2.TabIndex = 49;
            this.btnFiltersBG2.Tag = "2";
            // 
            // btnInputBG2
            // 
            this.btnInputBG2.BackColor = System.Drawing.Color.Transparent;
            this.btnInputBG2.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.pivotIn;
            this.btnInputBG2.IsHoverEnabled = true;
            this.btnInputBG2.IsSelected = false;
            this.btnInputBG2.Location = new System.Drawing.Point(153, 418);
            this.btnInputBG2.Name = "btnInputBG2";
            this.btnInputBG2.Size = new System.Drawing.Size(71, 71);
            this.btnInputBG2.TabIndex = 47;
            this.btnInputBG2.Tag = "2";
            // 
            // btnDrcBG2
            // 
            this.btnDrcBG2.BackColor = System.Drawing.Color.Transparent;
            this.btnDrcBG2.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.drc;
            this.btnDrcBG2.IsHoverEnabled = true;
            this.btnDrcBG2.IsSelected = false;
            this.btnDrcBG2.Location = new System.Drawing.Point(222, 418);
            this.btnDrcBG2.Name = "btnDrcBG2";
            this.btnDrcBG2.Size = new System.Drawing.Size(71, 71);
            this.btnDrcBG2.TabIndex = 48;
            this.btnDrcBG2.Tag = "2";
            // 
            // btnOutput8
            // 
            this.btnOutput8.BackColor = System.Drawing.Color.Transparent;
            this.btnOutput8.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.output;
            this.btnOutput8.IsHoverEnabled = true;
            this.btnOutput8.IsSelected = false;
            this.btnOutput8.Location = new System.Drawing.Point(781, 560);
            this.btnOutput8.Name = "btnOutput8";
            this.btnOutput8.Size = new System.Drawing.Size(71, 71);
            this.btnOutput8.TabIndex = 63;
            this.btnOutput8.Tag = "8";
            // 
            // btnDrc8
            // 
            this.btnDrc8.BackColor = System.Drawing.Color.Transparent;
            this.btnDrc8.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.drc;
            this.btnDrc8.IsHoverEnabled = true;
            this.btnDrc8.IsSelected = false;
            this.btnDrc8.Location = new System.Drawing.Point(712, 560);
            this.btnDrc8.Name = "btnDrc8";
            this.btnDrc8.Size = new System.Drawing.Size(71, 71);
            this.btnDrc8.TabIndex = 62;
            this.btnDrc8.Tag = "8";
            // 
            // btnDelay8
            // 
            this.btnDelay8.BackColor = System.Drawing.Color.Transparent;
            this.btnDelay8.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.delay;
            this.btnDelay8.IsHoverEnabled = true;
            this.btnDelay8.IsSelected = false;
            this.btnDelay8.Location = new System.Drawing.Point(642, 560);
            this.btnDelay8.Name = "btnDelay8";
            this.btnDelay8.Size = new System.Drawing.Size(71, 71);
            this.btnDelay8.TabIndex = 61;
            this.btnDelay8.Tag = "8";
            // 
            // btnFilter8
            // 
            this.btnFilter8.BackColor = System.Drawing.Color.Transparent;
            this.btnFilter8.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.filterIn;
            this.btnFilter8.IsHoverEnabled = true;
            this.btnFilter8.IsSelected = false;
            this.btnFilter8.Location = new System.Drawing.Point(573, 560);
            this.btnFilter8.Name = "btnFilter8";
            this.btnFilter8.Size = new System.Drawing.Size(71, 71);
            this.btnFilter8.TabIndex = 60;
            this.btnFilter8.Tag = "8";
            // 
            // btnCrossover8
            // 
            this.btnCrossover8.BackColor = System.Drawing.Color.Transparent;
            this.btnCrossover8.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.crossover;
            this.btnCrossover8.IsHoverEnabled = true;
            this.btnCrossover8.IsSelected = false;
            this.btnCrossover8.Location = new System.Drawing.Point(504, 560);
            this.btnCrossover8.Name = "btnCrossover8";
            this.btnCrossover8.Size = new System.Drawing.Size(71, 71);
            this.btnCrossover8.TabIndex = 59;
            this.btnCrossover8.Tag = "8";
            // 
            // btnFiltersBG3
            // 
            this.btnFiltersBG3.BackColor = System.Drawing.Color.Transparent;
            this.btnFiltersBG3.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.filterIn;
            this.btnFiltersBG3.IsHoverEnabled = true;
            this.btnFiltersBG3.IsSelected = false;
            this.btnFiltersBG3.Location = new System.Drawing.Point(291, 489);
            this.btnFiltersBG3.Name = "btnFiltersBG3";
            this.btnFiltersBG3.Size = new System.Drawing.Size(71, 71);
            this.btnFiltersBG3.TabIndex = 58;
            this.btnFiltersBG3.Tag = "3";
            // 
            // btnInputBG3
            // 
            this.btnInputBG3.BackColor = System.Drawing.Color.Transparent;
            this.btnInputBG3.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.pivotIn;
            this.btnInputBG3.IsHoverEnabled = true;
            this.btnInputBG3.IsSelected = false;
            this.btnInputBG3.Location = new System.Drawing.Point(153, 489);
            this.btnInputBG3.Name = "btnInputBG3";
            this.btnInputBG3.Size = new System.Drawing.Size(71, 71);
            this.btnInputBG3.TabIndex = 56;
            this.btnInputBG3.Tag = "3";
            // 
            // btnDrcBG3
            // 
            this.btnDrcBG3.BackColor = System.Drawing.Color.Transparent;
            this.btnDrcBG3.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.drc;
            this.btnDrcBG3.IsHoverEnabled = true;
            this.btnDrcBG3.IsSelected = false;
            this.btnDrcBG3.Location = new System.Drawing.Point(222, 489);
            this.btnDrcBG3.Name = "btnDrcBG3";
            this.btnDrcBG3.Size = new System.Drawing.Size(71, 71);
            this.btnDrcBG3.TabIndex = 57;
            this.btnDrcBG3.Tag = "3";
            // 
            // labelHdrInput
            // 
            this.labelHdrInput.AutoEllipsis = true;
            this.labelHdrInput.BackColor = System.Drawing.Color.Transparent;
            this.labelHdrInput.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelHdrInput.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.labelHdrInput, "");
            this.labelHdrInput.Location = new System.Drawing.Point(154, 35);
            this.labelHdrInput.Name = "labelHdrInput";
            this.labelHdrInput.Size = new System.Drawing.Size(68, 25);
            this.labelHdrInput.TabIndex = 64;
            this.labelHdrInput.Text = "IdDspInput";
            this.labelHdrInput.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelHdrInputDrc
            // 
            this.labelHdrInputDrc.AutoEllipsis = true;
            this.labelHdrInputDrc.BackColor = System.Drawing.Color.Transparent;
            this.labelHdrInputDrc.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelHdrInputDrc.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.labelHdrInputDrc, "");
            this.labelHdrInputDrc.Location = new System.Drawing.Point(223, 35);
            this.labelHdrInputDrc.Name = "labelHdrInputDrc";
            this.labelHdrInputDrc.Size = new System.Drawing.Size(68, 25);
            this.labelHdrInputDrc.TabIndex = 65;
            this.labelHdrInputDrc.Text = "IdDspDrc";
            this.labelHdrInputDrc.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelHdrInputFilters
            // 
            this.labelHdrInputFilters.AutoEllipsis = true;
            this.labelHdrInputFilters.BackColor = System.Drawing.Color.Transparent;
            this.labelHdrInputFilters.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelHdrInputFilters.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.labelHdrInputFilters, "");
            this.labelHdrInputFilters.Location = new System.Drawing.Point(292, 35);
            this.labelHdrInputFilters.Name = "labelHdrInputFilters";
            this.labelHdrInputFilters.Size = new System.Drawing.Size(68, 25);
            this.labelHdrInputFilters.TabIndex = 66;
            this.labelHdrInputFilters.Text = "IdDspEq";
            this.labelHdrInputFilters.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelHdrCrossovers
            // 
            this.labelHdrCrossovers.AutoEllipsis = true;
            this.labelHdrCrossovers.BackColor = System.Drawing.Color.Transparent;
            this.labelHdrCrossovers.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelHdrCrossovers.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.labelHdrCrossovers, "");
            this.labelHdrCrossovers.Location = new System.Drawing.Point(505, 35);
            this.labelHdrCrossovers.Name = "labelHdrCrossovers";
            this.labelHdrCrossovers.Size = new System.Drawing.Size(68, 25);
            this.labelHdrCrossovers.TabIndex = 67;
            this.labelHdrCrossovers.Text = "IdDspXOver";
            this.labelHdrCrossovers.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelHdrFilters
            // 
            this.labelHdrFilters.AutoEllipsis = true;
            this.labelHdrFilters.BackColor = System.Drawing.Color.Transparent;
            this.labelHdrFilters.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelHdrFilters.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.labelHdrFilters, "");
            this.labelHdrFilters.Location = new System.Drawing.Point(574, 35);
            this.labelHdrFilters.Name = "labelHdrFilters";
            this.labelHdrFilters.Size = new System.Drawing.Size(68, 25);
            this.labelHdrFilters.TabIndex = 68;
            this.labelHdrFilters.Text = "IdDspEq";
            this.labelHdrFilters.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelHdrDelay
            // 
            this.labelHdrDelay.AutoEllipsis = true;
            this.labelHdrDelay.BackColor = System.Drawing.Color.Transparent;
            this.labelHdrDelay.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelHdrDelay.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.labelHdrDelay, "");
            this.labelHdrDelay.Location = new System.Drawing.Point(643, 35);
            this.labelHdrDelay.Name = "labelHdrDelay";
            this.labelHdrDelay.Size = new System.Drawing.Size(68, 25);
            this.labelHdrDelay.TabIndex = 69;
            this.labelHdrDelay.Text = "IdDspDelay";
            this.labelHdrDelay.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelHdrDrc
            // 
            this.labelHdrDrc.AutoEllipsis = true;
            this.labelHdrDrc.BackColor = System.Drawing.Color.Transparent;
            this.labelHdrDrc.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelHdrDrc.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.labelHdrDrc, "");
            this.labelHdrDrc.Location = new System.Drawing.Point(713, 35);
            this.labelHdrDrc.Name = "labelHdrDrc";
            this.labelHdrDrc.Size = new System.Drawing.Size(68, 25);
            this.labelHdrDrc.TabIndex = 70;
            this.labelHdrDrc.Text = "IdDspDrc";
            this.labelHdrDrc.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelHdrOutput
            // 
            this.labelHdrOutput.AutoEllipsis = true;
            this.labelHdrOutput.BackColor = System.Drawing.Color.Transparent;
            this.labelHdrOutput.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelHdrOutput.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.labelHdrOutput, "");
            this.labelHdrOutput.Location = new System.Drawing.Point(782, 35);
            this.labelHdrOutput.Name = "labelHdrOutput";
            this.labelHdrOutput.Size = new System.Drawing.Size(68, 25);
            this.labelHdrOutput.TabIndex = 71;
            this.labelHdrOutput.Text = "IdDspOutput";
            this.labelHdrOutput.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // linkLabelML1
            // 
            this.linkLabelML1.ActiveLinkColor = System.Drawing.Color.Silver;
            this.linkLabelML1.AutoEllipsis = true;
            this.linkLabelML1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.linkLabelML1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.linkLabelML1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabelML1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.linkLabelML1.LinkColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.linkLabelML1, "");
            this.linkLabelML1.Location = new System.Drawing.Point(41, 74);
            this.linkLabelML1.Name = "linkLabelML1";
            this.linkLabelML1.Size = new System.Drawing.Size(100, 50);
            this.linkLabelML1.TabIndex = 72;
            this.linkLabelML1.TabStop = true;
            this.linkLabelML1.Tag = "1";
            this.linkLabelML1.Text = "Mic/Line 1";
            this.linkLabelML1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // linkLabelML2
            // 
            this.linkLabelML2.ActiveLinkColor = System.Drawing.Color.Silver;
            this.linkLabelML2.AutoEllipsis = true;
            this.linkLabelML2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.linkLabelML2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.linkLabelML2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabelML2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.linkLabelML2.LinkColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.linkLabelML2, "");
            this.linkLabelML2.Location = new System.Drawing.Point(41, 145);
            this.linkLabelML2.Name = "linkLabelML2";
            this.linkLabelML2.Size = new System.Drawing.Size(100, 50);
            this.linkLabelML2.TabIndex = 73;
            this.linkLabelML2.TabStop = true;
            this.linkLabelML2.Tag = "2";
            this.linkLabelML2.Text = "Mic/Line 2";
            this.linkLabelML2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // linkLabelML3
            // 
            this.linkLabelML3.ActiveLinkColor = System.Drawing.Color.Silver;
            this.linkLabelML3.AutoEllipsis = true;
            this.linkLabelML3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.linkLabelML3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.linkLabelML3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabelML3.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.linkLabelML3.LinkColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.linkLabelML3, "");
            this.linkLabelML3.Location = new System.Drawing.Point(41, 216);
            this.linkLabelML3.Name = "linkLabelML3";
            this.linkLabelML3.Size = new System.Drawing.Size(100, 50);
            this.linkLabelML3.TabIndex = 74;
            this.linkLabelML3.TabStop = true;
            this.linkLabelML3.Tag = "3";
            this.linkLabelML3.Text = "Mic/Line 3";
            this.linkLabelML3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // linkLabelML4
            // 
            this.linkLabelML4.ActiveLinkColor = System.Drawing.Color.Silver;
            this.linkLabelML4.AutoEllipsis = true;
            this.linkLabelML4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.linkLabelML4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.linkLabelML4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabelML4.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.linkLabelML4.LinkColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.linkLabelML4, "");
            this.linkLabelML4.Location = new System.Drawing.Point(41, 287);
            this.linkLabelML4.Name = "linkLabelML4";
            this.linkLabelML4.Size = new System.Drawing.Size(100, 50);
            this.linkLabelML4.TabIndex = 75;
            this.linkLabelML4.TabStop = true;
            this.linkLabelML4.Tag = "4";
            this.linkLabelML4.Text = "Mic/Line 4";
            this.linkLabelML4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // linkLabelBG1
            // 
            this.linkLabelBG1.ActiveLinkColor = System.Drawing.Color.Silver;
            this.linkLabelBG1.AutoEllipsis = true;
            this.linkLabelBG1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.linkLabelBG1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.linkLabelBG1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabelBG1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.linkLabelBG1.LinkColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.linkLabelBG1, "");
            this.linkLabelBG1.Location = new System.Drawing.Point(41, 358);
            this.linkLabelBG1.Name = "linkLabelBG1";
            this.linkLabelBG1.Size = new System.Drawing.Size(100, 50);
            this.linkLabelBG1.TabIndex = 76;
            this.linkLabelBG1.TabStop = true;
            this.linkLabelBG1.Tag = "1";
            this.linkLabelBG1.Text = "BGM 1";
            this.linkLabelBG1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // linkLabelBG2
            // 
            this.linkLabelBG2.ActiveLinkColor = System.Drawing.Color.Silver;
            this.linkLabelBG2.AutoEllipsis = true;
            this.linkLabelBG2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.linkLabelBG2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.linkLabelBG2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabelBG2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.linkLabelBG2.LinkColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.linkLabelBG2, "");
            this.linkLabelBG2.Location = new System.Drawing.Point(41, 429);
            this.linkLabelBG2.Name = "linkLabelBG2";
            this.linkLabelBG2.Size = new System.Drawing.Size(100, 50);
            this.linkLabelBG2.TabIndex = 77;
            this.linkLabelBG2.TabStop = true;
            this.linkLabelBG2.Tag = "2";
            this.linkLabelBG2.Text = "BGM 2";
            this.linkLabelBG2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // linkLabelBG3
            // 
            this.linkLabelBG3.ActiveLinkColor = System.Drawing.Color.Silver;
            this.linkLabelBG3.AutoEllipsis = true;
            this.linkLabelBG3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.linkLabelBG3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.linkLabelBG3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabelBG3.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.linkLabelBG3.LinkColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.linkLabelBG3, "");
            this.linkLabelBG3.Location = new System.Drawing.Point(41, 500);
            this.linkLabelBG3.Name = "linkLabelBG3";
            this.linkLabelBG3.Size = new System.Drawing.Size(100, 50);
            this.linkLabelBG3.TabIndex = 78;
            this.linkLabelBG3.TabStop = true;
            this.linkLabelBG3.Tag = "3";
            this.linkLabelBG3.Text = "BGM 3";
            this.linkLabelBG3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnOutput5
            // 
            this.btnOutput5.BackColor = System.Drawing.Color.Transparent;
            this.btnOutput5.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.output;
            this.btnOutput5.IsHoverEnabled = true;
            this.btnOutput5.IsSelected = false;
            this.btnOutput5.Location = new System.Drawing.Point(781, 347);
            this.btnOutput5.Name = "btnOutput5";
            this.btnOutput5.Size = new System.Drawing.Size(71, 71);
            this.btnOutput5.TabIndex = 84;
            this.btnOutput5.Tag = "5";
            // 
            // btnDrc5
            // 
            this.btnDrc5.BackColor = System.Drawing.Color.Transparent;
            this.btnDrc5.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.drc;
            this.btnDrc5.IsHoverEnabled = true;
            this.btnDrc5.IsSelected = false;
            this.btnDrc5.Location = new System.Drawing.Point(712, 347);
            this.btnDrc5.Name = "btnDrc5";
            this.btnDrc5.Size = new System.Drawing.Size(71, 71);
            this.btnDrc5.TabIndex = 83;
            this.btnDrc5.Tag = "5";
            // 
            // btnDelay5
            // 
            this.btnDelay5.BackColor = System.Drawing.Color.Transparent;
            this.btnDelay5.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.delay;
            this.btnDelay5.IsHoverEnabled = true;
            this.btnDelay5.IsSelected = false;
            this.btnDelay5.Location = new System.Drawing.Point(642, 347);
            this.btnDelay5.Name = "btnDelay5";
            this.btnDelay5.Size = new System.Drawing.Size(71, 71);
            this.btnDelay5.TabIndex = 82;
            this.btnDelay5.Tag = "5";
            // 
            // btnFilter5
            // 
            this.btnFilter5.BackColor = System.Drawing.Color.Transparent;
            this.btnFilter5.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.filterIn;
            this.btnFilter5.IsHoverEnabled = true;
            this.btnFilter5.IsSelected = false;
            this.btnFilter5.Location = new System.Drawing.Point(573, 347);
            this.btnFilter5.Name = "btnFilter5";
            this.btnFilter5.Size = new System.Drawing.Size(71, 71);
            this.btnFilter5.TabIndex = 81;
            this.btnFilter5.Tag = "5";
            // 
            // btnCrossover5
            // 
            this.btnCrossover5.BackColor = System.Drawing.Color.Transparent;
            this.btnCrossover5.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.crossover;
            this.btnCrossover5.IsHoverEnabled = true;
            this.btnCrossover5.IsSelected = false;
            this.btnCrossover5.Location = new System.Drawing.Point(504, 347);
            this.btnCrossover5.Name = "btnCrossover5";
            this.btnCrossover5.Size = new System.Drawing.Size(71, 71);
            this.btnCrossover5.TabIndex = 80;
            this.btnCrossover5.Tag = "5";
            // 
            // panel9
            // 
            this.panel9.BackColor = System.Drawing.Color.Transparent;
            this.panel9.BackgroundImage = global::PotProcessor.Properties.Resources.Processor_Mix_Button;
            this.panel9.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel9.Location = new System.Drawing.Point(366, 63);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(65, 568);
            this.panel9.TabIndex = 85;
            // 
            // label9
            // 
            this.label9.AutoEllipsis = true;
            this.label9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.label9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label9.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.label9, "");
            this.label9.Location = new System.Drawing.Point(41, 571);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(100, 50);
            this.label9.TabIndex = 92;
            this.label9.Text = "IdCallStations";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnInputCS1
            // 
            this.btnInputCS1.BackColor = System.Drawing.Color.Transparent;
            this.btnInputCS1.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.pivotIn;
            this.btnInputCS1.IsHoverEnabled = true;
            this.btnInputCS1.IsSelected = false;
            this.btnInputCS1.Location = new System.Drawing.Point(153, 560);
            this.btnInputCS1.Name = "btnInputCS1";
            this.btnInputCS1.Size = new System.Drawing.Size(71, 71);
            this.btnInputCS1.TabIndex = 93;
            this.btnInputCS1.Tag = "1";
            // 
            // btnDrcCS1
            // 
            this.btnDrcCS1.BackColor = System.Drawing.Color.Transparent;
            this.btnDrcCS1.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.drc;
            this.btnDrcCS1.IsHoverEnabled = true;
            this.btnDrcCS1.IsSelected = false;
            this.btnDrcCS1.Location = new System.Drawing.Point(222, 560);
            this.btnDrcCS1.Name = "btnDrcCS1";
            this.btnDrcCS1.Size = new System.Drawing.Size(71, 71);
            this.btnDrcCS1.TabIndex = 94;
            this.btnDrcCS1.Tag = "1";
            // 
            // btnFiltersCS1
            // 
            this.btnFiltersCS1.BackColor = System.Drawing.Color.Transparent;
            this.btnFiltersCS1.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.filterIn;
            this.btnFiltersCS1.IsHoverEnabled = true;
            this.btnFiltersCS1.IsSelected = false;
            this.btnFiltersCS1.Location = new System.Drawing.Point(291, 560);
            this.btnFiltersCS1.Name = "btnFiltersCS1";
            this.btnFiltersCS1.Size = new System.Drawing.Size(71, 71);
            this.btnFiltersCS1.TabIndex = 95;
            this.btnFiltersCS1.Tag = "1";
            // 
            // labelHdrInputName
            // 
            this.labelHdrInputName.AutoEllipsis = true;
            this.labelHdrInputName.BackColor = System.Drawing.Color.Transparent;
            this.labelHdrInputName.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelHdrInputName.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.labelHdrInputName, "");
            this.labelHdrInputName.Location = new System.Drawing.Point(38, 35);
            this.labelHdrInputName.Name = "labelHdrInputName";
            this.labelHdrInputName.Size = new System.Drawing.Size(112, 25);
            this.labelHdrInputName.TabIndex = 96;
            this.labelHdrInputName.Text = "IdDspInputName";
            this.labelHdrInputName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // linkLabelOut1
            // 
            this.linkLabelOut1.ActiveLinkColor = System.Drawing.Color.Silver;
            this.linkLabelOut1.AutoEllipsis = true;
            this.linkLabelOut1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.linkLabelOut1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.linkLabelOut1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabelOut1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.linkLabelOut1.LinkColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.linkLabelOut1, "");
            this.linkLabelOut1.Location = new System.Drawing.Point(862, 74);
            this.linkLabelOut1.Name = "linkLabelOut1";
            this.linkLabelOut1.Size = new System.Drawing.Size(100, 50);
            this.linkLabelOut1.TabIndex = 97;
            this.linkLabelOut1.TabStop = true;
            this.linkLabelOut1.Tag = "1";
            this.linkLabelOut1.Text = "Zone 1";
            this.linkLabelOut1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // linkLabelOut2
            // 
            this.linkLabelOut2.ActiveLinkColor = System.Drawing.Color.Silver;
            this.linkLabelOut2.AutoEllipsis = true;
            this.linkLabelOut2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.linkLabelOut2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.linkLabelOut2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabelOut2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.linkLabelOut2.LinkColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.linkLabelOut2, "");
            this.linkLabelOut2.Location = new System.Drawing.Point(862, 145);
            this.linkLabelOut2.Name = "linkLabelOut2";
            this.linkLabelOut2.Size = new System.Drawing.Size(100, 50);
            this.linkLabelOut2.TabIndex = 98;
            this.linkLabelOut2.TabStop = true;
            this.linkLabelOut2.Tag = "2";
            this.linkLabelOut2.Text = "Zone 2";
            this.linkLabelOut2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // linkLabelOut3
            // 
            this.linkLabelOut3.ActiveLinkColor = System.Drawing.Color.Silver;
            this.linkLabelOut3.AutoEllipsis = true;
            this.linkLabelOut3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.linkLabelOut3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.linkLabelOut3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabelOut3.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.linkLabelOut3.LinkColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.linkLabelOut3, "");
            this.linkLabelOut3.Location = new System.Drawing.Point(862, 216);
            this.linkLabelOut3.Name = "linkLabelOut3";
            this.linkLabelOut3.Size = new System.Drawing.Size(100, 50);
            this.linkLabelOut3.TabIndex = 99;
            this.linkLabelOut3.TabStop = true;
            this.linkLabelOut3.Tag = "3";
            this.linkLabelOut3.Text = "Zone 3";
            this.linkLabelOut3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // linkLabelOut4
            // 
            this.linkLabelOut4.ActiveLinkColor = System.Drawing.Color.Silver;
            this.linkLabelOut4.AutoEllipsis = true;
            this.linkLabelOut4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.linkLabelOut4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.linkLabelOut4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabelOut4.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.linkLabelOut4.LinkColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.linkLabelOut4, "");
            this.linkLabelOut4.Location = new System.Drawing.Point(862, 287);
            this.linkLabelOut4.Name = "linkLabelOut4";
            this.linkLabelOut4.Size = new System.Drawing.Size(100, 50);
            this.linkLabelOut4.TabIndex = 100;
            this.linkLabelOut4.TabStop = true;
            this.linkLabelOut4.Tag = "4";
            this.linkLabelOut4.Text = "Zone 4";
            this.linkLabelOut4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // linkLabelOut5
            // 
            this.linkLabelOut5.ActiveLinkColor = System.Drawing.Color.Silver;
            this.linkLabelOut5.AutoEllipsis = true;
            this.linkLabelOut5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.linkLabelOut5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.linkLabelOut5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabelOut5.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.linkLabelOut5.LinkColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.linkLabelOut5, "");
            this.linkLabelOut5.Location = new System.Drawing.Point(862, 358);
            this.linkLabelOut5.Name = "linkLabelOut5";
            this.linkLabelOut5.Size = new System.Drawing.Size(100, 50);
            this.linkLabelOut5.TabIndex = 101;
            this.linkLabelOut5.TabStop = true;
            this.linkLabelOut5.Tag = "5";
            this.linkLabelOut5.Text = "Zone 5";
            this.linkLabelOut5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // linkLabelOut6
            // 
            this.linkLabelOut6.ActiveLinkColor = System.Drawing.Color.Silver;
            this.linkLabelOut6.AutoEllipsis = true;
            this.linkLabelOut6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.linkLabelOut6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.linkLabelOut6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabelOut6.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.linkLabelOut6.LinkColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.linkLabelOut6, "");
            this.linkLabelOut6.Location = new System.Drawing.Point(862, 429);
            this.linkLabelOut6.Name = "linkLabelOut6";
            this.linkLabelOut6.Size = new System.Drawing.Size(100, 50);
            this.linkLabelOut6.TabIndex = 102;
            this.linkLabelOut6.TabStop = true;
            this.linkLabelOut6.Tag = "6";
            this.linkLabelOut6.Text = "Zone 6";
            this.linkLabelOut6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // linkLabelOut7
            // 
            this.linkLabelOut7.ActiveLinkColor = System.Drawing.Color.Silver;
            this.linkLabelOut7.AutoEllipsis = true;
            this.linkLabelOut7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.linkLabelOut7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.linkLabelOut7.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabelOut7.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.linkLabelOut7.LinkColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.linkLabelOut7, "");
            this.linkLabelOut7.Location = new System.Drawing.Point(862, 500);
            this.linkLabelOut7.Name = "linkLabelOut7";
            this.linkLabelOut7.Size = new System.Drawing.Size(100, 50);
            this.linkLabelOut7.TabIndex = 103;
            this.linkLabelOut7.TabStop = true;
            this.linkLabelOut7.Tag = "7";
            this.linkLabelOut7.Text = "Zone 7";
            this.linkLabelOut7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // linkLabelOut8
            // 
            this.linkLabelOut8.ActiveLinkColor = System.Drawing.Color.Silver;
            this.linkLabelOut8.AutoEllipsis = true;
            this.linkLabelOut8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.linkLabelOut8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.linkLabelOut8.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabelOut8.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.linkLabelOut8.LinkColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.linkLabelOut8, "");
            this.linkLabelOut8.Location = new System.Drawing.Point(862, 571);
            this.linkLabelOut8.Name = "linkLabelOut8";
            this.linkLabelOut8.Size = new System.Drawing.Size(100, 50);
            this.linkLabelOut8.TabIndex = 104;
            this.linkLabelOut8.TabStop = true;
            this.linkLabelOut8.Tag = "8";
            this.linkLabelOut8.Text = "Zone 8";
            this.linkLabelOut8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelHdrOutputName
            // 
            this.labelHdrOutputName.AutoEllipsis = true;
            this.labelHdrOutputName.BackColor = System.Drawing.Color.Transparent;
            this.labelHdrOutputName.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelHdrOutputName.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.labelHdrOutputName, "");
            this.labelHdrOutputName.Location = new System.Drawing.Point(853, 35);
            this.labelHdrOutputName.Name = "labelHdrOutputName";
            this.labelHdrOutputName.Size = new System.Drawing.Size(112, 25);
            this.labelHdrOutputName.TabIndex = 105;
            this.labelHdrOutputName.Text = "IdDspOutputName";
            this.labelHdrOutputName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // comboRoute1
            // 
            this.comboRoute1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboRoute1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboRoute1.FormattingEnabled = true;
            this.comboRoute1.Location = new System.Drawing.Point(444, 87);
            this.comboRoute1.Name = "comboRoute1";
            this.comboRoute1.Size = new System.Drawing.Size(50, 23);
            this.comboRoute1.TabIndex = 114;
            this.comboRoute1.Tag = "1";
            // 
            // labelHdrZoneAssign
            // 
            this.labelHdrZoneAssign.AutoEllipsis = true;
            this.labelHdrZoneAssign.BackColor = System.Drawing.Color.Transparent;
            this.labelHdrZoneAssign.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelHdrZoneAssign.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.labelHdrZoneAssign, "");
            this.labelHdrZoneAssign.Location = new System.Drawing.Point(434, 35);
            this.labelHdrZoneAssign.Name = "labelHdrZoneAssign";
            this.labelHdrZoneAssign.Size = new System.Drawing.Size(68, 25);
            this.labelHdrZoneAssign.TabIndex = 115;
            this.labelHdrZoneAssign.Text = "IdDspZoneRoute";
            this.labelHdrZoneAssign.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // comboRoute2
            // 
            this.comboRoute2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboRoute2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboRoute2.FormattingEnabled = true;
            this.comboRoute2.Location = new System.Drawing.Point(444, 158);
            this.comboRoute2.Name = "comboRoute2";
            this.comboRoute2.Size = new System.Drawing.Size(50, 23);
            this.comboRoute2.TabIndex = 116;
            this.comboRoute2.Tag = "2";
            // 
            // comboRoute3
            // 
            this.comboRoute3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboRoute3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboRoute3.FormattingEnabled = true;
            this.comboRoute3.Location = new System.Drawing.Point(444, 229);
            this.comboRoute3.Name = "comboRoute3";
            this.comboRoute3.Size = new System.Drawing.Size(50, 23);
            this.comboRoute3.TabIndex = 117;
            this.comboRoute3.Tag = "3";
            // 
            // comboRoute4
            // 
            this.comboRoute4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboRoute4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboRoute4.FormattingEnabled = true;
            this.comboRoute4.Location = new System.Drawing.Point(444, 300);
            this.comboRoute4.Name = "comboRoute4";
            this.comboRoute4.Size = new System.Drawing.Size(50, 23);
            this.comboRoute4.TabIndex = 118;
            this.comboRoute4.Tag = "4";
            // 
            // comboRoute5
            // 
            this.comboRoute5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboRoute5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboRoute5.FormattingEnabled = true;
            this.comboRoute5.Location = new System.Drawing.Point(444, 371);
            this.comboRoute5.Name = "comboRoute5";
            this.comboRoute5.Size = new System.Drawing.Size(50, 23);
            this.comboRoute5.TabIndex = 119;
            this.comboRoute5.Tag = "5";
            // 
            // comboRoute6
            // 
            this.comboRoute6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboRoute6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboRoute6.FormattingEnabled = true;
            this.comboRoute6.Location = new System.Drawing.Point(444, 442);
            this.comboRoute6.Name = "comboRoute6";
            this.comboRoute6.Size = new System.Drawing.Size(50, 23);
            this.comboRoute6.TabIndex = 120;
            this.comboRoute6.Tag = "6";
            // 
            // comboRoute7
            // 
            this.comboRoute7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboRoute7.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboRoute7.FormattingEnabled = true;
            this.comboRoute7.Location = new System.Drawing.Point(444, 513);
            this.comboRoute7.Name = "comboRoute7";
            this.comboRoute7.Size = new System.Drawing.Size(50, 23);
            this.comboRoute7.TabIndex = 121;
            this.comboRoute7.Tag = "7";
            // 
            // comboRoute8
            // 
            this.comboRoute8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboRoute8.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboRoute8.FormattingEnabled = true;
            this.comboRoute8.Location = new System.Drawing.Point(444, 584);
            this.comboRoute8.Name = "comboRoute8";
            this.comboRoute8.Size = new System.Drawing.Size(50, 23);
            this.comboRoute8.TabIndex = 122;
            this.comboRoute8.Tag = "8";
            // 
            // meterOutput1
            // 
            this.meterOutput1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(0)))), ((int)(((byte)(48)))));
            this.meterOutput1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("meterOutput1.BackgroundImage")));
            this.meterOutput1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.meterOutput1.ForeColor = System.Drawing.Color.Silver;
            this.meterOutput1.Location = new System.Drawing.Point(855, 74);
            this.meterOutput1.MinimumSize = new System.Drawing.Size(6, 50);
            this.meterOutput1.Name = "meterOutput1";
            this.meterOutput1.Size = new System.Drawing.Size(6, 50);
            this.meterOutput1.TabIndex = 123;
            // 
            // meterOutput2
            // 
            this.meterOutput2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(0)))), ((int)(((byte)(48)))));
            this.meterOutput2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("meterOutput2.BackgroundImage")));
            this.meterOutput2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.meterOutput2.ForeColor = System.Drawing.Color.Silver;
            this.meterOutput2.Location = new System.Drawing.Point(855, 145);
            this.meterOutput2.MinimumSize = new System.Drawing.Size(6, 50);
            this.meterOutput2.Name = "meterOutput2";
            this.meterOutput2.Size = new System.Drawing.Size(6, 50);
            this.meterOutput2.TabIndex = 124;
            // 
            // meterOutput3
            // 
            this.meterOutput3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(0)))), ((int)(((byte)(48)))));
            this.meterOutput3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("meterOutput3.BackgroundImage")));
            this.meterOutput3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.meterOutput3.ForeColor = System.Drawing.Color.Silver;
            this.meterOutput3.Location = new System.Drawing.Point(855, 216);
            this.meterOutput3.MinimumSize = new System.Drawing.Size(6, 50);
            this.meterOutput3.Name = "meterOutput3";
            this.meterOutput3.Size = new System.Drawing.Size(6, 50);
            this.meterOutput3.TabIndex = 125;
            // 
            // meterOutput4
            // 
            this.meterOutput4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(0)))), ((int)(((byte)(48)))));
            this.meterOutput4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("meterOutput4.BackgroundImage")));
            this.meterOutput4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.meterOutput4.ForeColor = System.Drawing.Color.Silver;
            this.meterOutput4.Location = new System.Drawing.Point(855, 287);
            this.meterOutput4.MinimumSize = new System.Drawing.Size(6, 50);
            this.meterOutput4.Name = "meterOutput4";
            this.meterOutput4.Size = new System.Drawing.Size(6, 50);
            this.meterOutput4.TabIndex = 126;
            // 
            // meterOutput5
            // 
            this.meterOutput5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(0)))), ((int)(((byte)(48)))));
            this.meterOutput5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("meterOutput5.BackgroundImage")));
            this.meterOutput5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.meterOutput5.ForeColor = System.Drawing.Color.Silver;
            this.meterOutput5.Location = new System.Drawing.Point(855, 358);
            this.meterOutput5.MinimumSize = new System.Drawing.Size(6, 50);
            this.meterOutput5.Name = "meterOutput5";
            this.meterOutput5.Size = new System.Drawing.Size(6, 50);
            this.meterOutput5.TabIndex = 127;
            // 
            // meterOutput6
            // 
            this.meterOutput6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(0)))), ((int)(((byte)(48)))));
            this.meterOutput6.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("meterOutput6.BackgroundImage")));
            this.meterOutput6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.meterOutput6.ForeColor = System.Drawing.Color.Silver;
            this.meterOutput6.Location = new System.Drawing.Point(855, 429);
            this.meterOutput6.MinimumSize = new System.Drawing.Size(6, 50);
            this.meterOutput6.Name = "meterOutput6";
            this.meterOutput6.Size = new System.Drawing.Size(6, 50);
            this.meterOutput6.TabIndex = 128;
            // 
            // meterOutput7
            // 
            this.meterOutput7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(0)))), ((int)(((byte)(48)))));
            this.meterOutput7.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("meterOutput7.BackgroundImage")));
            this.meterOutput7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.meterOutput7.ForeColor = System.Drawing.Color.Silver;
            this.meterOutput7.Location = new System.Drawing.Point(855, 500);
            this.meterOutput7.MinimumSize = new System.Drawing.Size(6, 50);
            this.meterOutput7.Name = "meterOutput7";
            this.meterOutput7.Size = new System.Drawing.Size(6, 50);
            this.meterOutput7.TabIndex = 129;
            // 
            // meterOutput8
            // 
            this.meterOutput8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(0)))), ((int)(((byte)(48)))));
            this.meterOutput8.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("meterOutput8.BackgroundImage")));
            this.meterOutput8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.meterOutput8.ForeColor = System.Drawing.Color.Silver;
            this.meterOutput8.Location = new System.Drawing.Point(855, 571);
            this.meterOutput8.MinimumSize = new System.Drawing.Size(6, 50);
            this.meterOutput8.Name = "meterOutput8";
            this.meterOutput8.Size = new System.Drawing.Size(6, 50);
            this.meterOutput8.TabIndex = 130;
            // 
            // meterInputML1
            // 
            this.meterInputML1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(0)))), ((int)(((byte)(48)))));
            this.meterInputML1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("meterInputML1.BackgroundImage")));
            this.meterInputML1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.meterInputML1.ForeColor = System.Drawing.Color.Silver;
            this.meterInputML1.Location = new System.Drawing.Point(142, 74);
            this.meterInputML1.MinimumSize = new System.Drawing.Size(6, 50);
            this.meterInputML1.Name = "meterInputML1";
            this.meterInputML1.Size = new System.Drawing.Size(6, 50);
            this.meterInputML1.TabIndex = 131;
            // 
            // meterInputML2
            // 
            this.meterInputML2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(0)))), ((int)(((byte)(48)))));
            this.meterInputML2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("meterInputML2.BackgroundImage")));
            this.meterInputML2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.meterInputML2.ForeColor = System.Drawing.Color.Silver;
            this.meterInputML2.Location = new System.Drawing.Point(142, 145);
            this.meterInputML2.MinimumSize = new System.Drawing.Size(6, 50);
            this.meterInputML2.Name = "meterInputML2";
            this.meterInputML2.Size = new System.Drawing.Size(6, 50);
            this.meterInputML2.TabIndex = 132;
            // 
            // meterInputML3
            // 
            this.meterInputML3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(0)))), ((int)(((byte)(48)))));
            this.meterInputML3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("meterInputML3.BackgroundImage")));
            this.meterInputML3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.meterInputML3.ForeColor = System.Drawing.Color.Silver;
            this.meterInputML3.Location = new System.Drawing.Point(142, 216);
            this.meterInputML3.MinimumSize = new System.Drawing.Size(6, 50);
            this.meterInputML3.Name = "meterInputML3";
            this.meterInputML3.Size = new System.Drawing.Size(6, 50);
            this.meterInputML3.TabIndex = 133;
            // 
            // meterInputML4
            // 
            this.meterInputML4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(0)))), ((int)(((byte)(48)))));
            this.meterInputML4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("meterInputML4.BackgroundImage")));
            this.meterInputML4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.meterInputML4.ForeColor = System.Drawing.Color.Silver;
            this.meterInputML4.Location = new System.Drawing.Point(142, 287);
            this.meterInputML4.MinimumSize = new System.Drawing.Size(6, 50);
            this.meterInputML4.Name = "meterInputML4";
            this.meterInputML4.Size = new System.Drawing.Size(6, 50);
            this.meterInputML4.TabIndex = 134;
            // 
            // meterInputBG1
            // 
            this.meterInputBG1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(0)))), ((int)(((byte)(48)))));
            this.meterInputBG1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("meterInputBG1.BackgroundImage")));
            this.meterInputBG1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.meterInputBG1.ForeColor = System.Drawing.Color.Silver;
            this.meterInputBG1.Location = new System.Drawing.Point(142, 358);
            this.meterInputBG1.MinimumSize = new System.Drawing.Size(6, 50);
            this.meterInputBG1.Name = "meterInputBG1";
            this.meterInputBG1.Size = new System.Drawing.Size(6, 50);
            this.meterInputBG1.TabIndex = 135;
            // 
            // meterInputBG2
            // 
            this.meterInputBG2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(0)))), ((int)(((byte)(48)))));
            this.meterInputBG2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("meterInputBG2.BackgroundImage")));
            this.meterInputBG2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.meterInputBG2.ForeColor = System.Drawing.Color.Silver;
            this.meterInputBG2.Location = new System.Drawing.Point(142, 429);
            this.meterInputBG2.MinimumSize = new System.Drawing.Size(6, 50);
            this.meterInputBG2.Name = "meterInputBG2";
            this.meterInputBG2.Size = new System.Drawing.Size(6, 50);
            this.meterInputBG2.TabIndex = 136;
            // 
            // meterInputBG3
            // 
            this.meterInputBG3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(0)))), ((int)(((byte)(48)))));
            this.meterInputBG3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("meterInputBG3.BackgroundImage")));
            this.meterInputBG3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.meterInputBG3.ForeColor = System.Drawing.Color.Silver;
            this.meterInputBG3.Location = new System.Drawing.Point(142, 500);
            this.meterInputBG3.MinimumSize = new System.Drawing.Size(6, 50);
            this.meterInputBG3.Name = "meterInputBG3";
            this.meterInputBG3.Size = new System.Drawing.Size(6, 50);
            this.meterInputBG3.TabIndex = 137;
            // 
            // meterInputCS1
            // 
            this.meterInputCS1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(0)))), ((int)(((byte)(48)))));
            this.meterInputCS1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("meterInputCS1.BackgroundImage")));
            this.meterInputCS1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.meterInputCS1.ForeColor = System.Drawing.Color.Silver;
            this.meterInputCS1.Location = new System.Drawing.Point(142, 571);
            this.meterInputCS1.MinimumSize = new System.Drawing.Size(6, 50);
            this.meterInputCS1.Name = "meterInputCS1";
            this.meterInputCS1.Size = new System.Drawing.Size(6, 50);
            this.meterInputCS1.TabIndex = 138;
            // 
            // DSPControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::PotProcessor.Properties.Resources.ImgProcDspNew;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.meterInputCS1);
            this.Controls.Add(this.meterInputBG3);
            this.Controls.Add(this.meterInputBG2);
            this.Controls.Add(this.meterInputBG1);
            this.Controls.Add(this.meterInputML4);
            this.Controls.Add(this.meterInputML3);
            this.Controls.Add(this.meterInputML2);
            this.Controls.Add(this.meterInputML1);
            this.Controls.Add(this.meterOutput8);
            this.Controls.Add(this.meterOutput7);
            this.Controls.Add(this.meterOutput6);
            this.Controls.Add(this.meterOutput5);
            this.Controls.Add(this.meterOutput4);
            this.Controls.Add(this.meterOutput3);
            this.Controls.Add(this.meterOutput2);
            this.Controls.Add(this.meterOutput1);
            this.Controls.Add(this.comboRoute8);
            this.Controls.Add(this.comboRoute7);
            this.Controls.Add(this.comboRoute6);
            this.Controls.Add(this.comboRoute5);
            this.Controls.Add(this.comboRoute4);
            this.Controls.Add(this.comboRoute3);
            this.Controls.Add(this.comboRoute2);
            this.Controls.Add(this.labelHdrZoneAssign);
            this.Controls.Add(this.comboRoute1);
            this.Controls.Add(this.labelHdrOutputName);
            this.Controls.Add(this.linkLabelOut8);
            this.Controls.Add(this.linkLabelOut7);
            this.Controls.Add(this.linkLabelOut6);
            this.Controls.Add(this.linkLabelOut5);
            this.Controls.Add(this.linkLabelOut4);
            this.Controls.Add(this.linkLabelOut3);
            this.Controls.Add(this.linkLabelOut2);
            this.Controls.Add(this.linkLabelOut1);
            this.Controls.Add(this.labelHdrInputName);
            this.Controls.Add(this.btnFiltersCS1);
            this.Controls.Add(this.btnDrcCS1);
            this.Controls.Add(this.btnInputCS1);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.btnInputML2);
            this.Controls.Add(this.panel9);
            this.Controls.Add(this.btnOutput5);
            this.Controls.Add(this.btnDrc5);
            this.Controls.Add(this.btnDelay5);
            this.Controls.Add(this.btnFilter5);
            this.Controls.Add(this.btnCrossover5);
            this.Controls.Add(this.linkLabelBG3);
            this.Controls.Add(this.linkLabelBG2);
            this.Controls.Add(this.linkLabelBG1);
            this.Controls.Add(this.linkLabelML4);
            this.Controls.Add(this.linkLabelML3);
            this.Controls.Add(this.linkLabelML2);
            this.Controls.Add(this.linkLabelML1);
            this.Controls.Add(this.labelHdrOutput);
            this.Controls.Add(this.labelHdrDrc);
            this.Controls.Add(this.labelHdrDelay);
            this.Controls.Add(this.labelHdrFilters);
            this.Controls.Add(this.labelHdrCrossovers);
            this.Controls.Add(this.labelHdrInputFilters);
            this.Controls.Add(this.labelHdrInputDrc);
            this.Controls.Add(this.labelHdrInput);
            this.Controls.Add(this.btnOutput8);
            this.Controls.Add(this.btnDrc8);
            this.Controls.Add(this.btnDelay8);
            this.Controls.Add(this.btnFilter8);
            this.Controls.Add(this.btnCrossover8);
            this.Controls.Add(this.btnFiltersBG3);
            this.Controls.Add(this.btnInputBG3);
            this.Controls.Add(this.btnDrcBG3);
            this.Controls.Add(this.btnOutput7);
            this.Controls.Add(this.btnDrc7);
            this.Controls.Add(this.btnDelay7);
            this.Controls.Add(this.btnFilter7);
            this.Controls.Add(this.btnCrossover7);
            this.Controls.Add(this.btnFiltersBG2);
            this.Controls.Add(this.btnInputBG2);
            this.Controls.Add(this.btnDrcBG2);
            this.Controls.Add(this.btnOutput6);
            this.Controls.Add(this.btnDrc6);
            this.Controls.Add(this.btnDelay6);
            this.Controls.Add(this.btnFilter6);
            this.Controls.Add(this.btnCrossover6);
            this.Controls.Add(this.btnFiltersBG1);
            this.Controls.Add(this.btnInputBG1);
            this.Controls.Add(this.btnDrcBG1);
            this.Controls.Add(this.btnOutput4);
            this.Controls.Add(this.btnDrc4);
            this.Controls.Add(this.btnDelay4);
            this.Controls.Add(this.btnFilter4);
            this.Controls.Add(this.btnCrossover4);
            this.Controls.Add(this.btnFiltersML4);
            this.Controls.Add(this.btnInputML4);
            this.Controls.Add(this.btnDrcML4);
            this.Controls.Add(this.btnOutput3);
            this.Controls.Add(this.btnDrc3);
            this.Controls.Add(this.btnDelay3);
            this.Controls.Add(this.btnFilter3);
            this.Controls.Add(this.btnCrossover3);
            this.Controls.Add(this.btnFiltersML3);
            this.Controls.Add(this.btnInputML3);
            this.Controls.Add(this.btnDrcML3);
            this.Controls.Add(this.btnOutput2);
            this.Controls.Add(this.btnDrc2);
            this.Controls.Add(this.btnDelay2);
            this.Controls.Add(this.btnFilter2);
            this.Controls.Add(this.btnCrossover2);
            this.Controls.Add(this.btnFiltersML2);
            this.Controls.Add(this.btnDrcML2);
            this.Controls.Add(this.btnOutput1);
            this.Controls.Add(this.btnDrc1);
            this.Controls.Add(this.btnDelay1);
            this.Controls.Add(this.btnFilter1);
            this.Controls.Add(this.btnCrossover1);
            this.Controls.Add(this.btnFiltersML1);
            this.Controls.Add(this.btnInputML1);
            this.Controls.Add(this.btnDrcML1);
            this.Name = "DSPControl";
            this.Size = new System.Drawing.Size(1001, 663);
            this.Controls.SetChildIndex(this.btnDrcML1, 0);
            this.Controls.SetChildIndex(this.btnInputML1, 0);
            this.Controls.SetChildIndex(this.btnFiltersML1, 0);
            this.Controls.SetChildIndex(this.btnCrossover1, 0);
            this.Controls.SetChildIndex(this.btnFilter1, 0);
            this.Controls.SetChildIndex(this.btnDelay1, 0);
            this.Controls.SetChildIndex(this.btnDrc1, 0);
            this.Controls.SetChildIndex(this.btnOutput1, 0);
            this.Controls.SetChildIndex(this.btnDrcML2, 0);
            this.Controls.SetChildIndex(this.btnFiltersML2, 0);
            this.Controls.SetChildIndex(this.btnCrossover2, 0);
            this.Controls.SetChildIndex(this.btnFilter2, 0);
            this.Controls.SetChildIndex(this.btnDelay2, 0);
            this.Controls.SetChildIndex(this.btnDrc2, 0);
            this.Controls.SetChildIndex(this.btnOutput2, 0);
            this.Controls.SetChildIndex(this.btnDrcML3, 0);
            this.Controls.SetChildIndex(this.btnInputML3, 0);
            this.Controls.SetChildIndex(this.btnFiltersML3, 0);
            this.Controls.SetChildIndex(this.btnCrossover3, 0);
            this.Controls.SetChildIndex(this.btnFilter3, 0);
            this.Controls.SetChildIndex(this.btnDelay3, 0);
            this.Controls.SetChildIndex(this.btnDrc3, 0);
            this.Controls.SetChildIndex(this.btnOutput3, 0);
            this.Controls.SetChildIndex(this.btnDrcML4, 0);
            this.Controls.SetChildIndex(this.btnInputML4, 0);
            this.Controls.SetChildIndex(this.btnFiltersML4, 0);
            this.Controls.SetChildIndex(this.btnCrossover4, 0);
            this.Controls.SetChildIndex(this.btnFilter4, 0);
            this.Controls.SetChildIndex(this.btnDelay4, 0);
            this.Controls.SetChildIndex(this.btnDrc4, 0);
            this.Controls.SetChildIndex(this.btnOutput4, 0);
            this.Controls.SetChildIndex(this.btnDrcBG1, 0);
            this.Controls.SetChildIndex(this.btnInputBG1, 0);
            this.Controls.SetChildIndex(this.btnFiltersBG1, 0);
            this.Controls.SetChildIndex(this.btnCrossover6, 0);
            this.Controls.SetChildIndex(this.btnFilter6, 0);
            this.Controls.SetChildIndex(this.btnDelay6, 0);
            this.Controls.SetChildIndex(this.btnDrc6, 0);
            this.Controls.SetChildIndex(this.btnOutput6, 0);
            this.Controls.SetChildIndex(this.btnDrcBG2, 0);
            this.Controls.SetChildIndex(this.btnInputBG2, 0);
            this.Controls.SetChildIndex(this.btnFiltersBG2, 0);
            this.Controls.SetChildIndex(this.btnCrossover7, 0);
            this.Controls.SetChildIndex(this.btnFilter7, 0);
            this.Controls.SetChildIndex(this.btnDelay7, 0);
            this.Controls.SetChildIndex(this.btnDrc7, 0);
            this.Controls.SetChildIndex(this.btnOutput7, 0);
            this.Controls.SetChildIndex(this.btnDrcBG3, 0);
            this.Controls.SetChildIndex(this.btnInputBG3, 0);
            this.Controls.SetChildIndex(this.btnFiltersBG3, 0);
            this.Controls.SetChildIndex(this.btnCrossover8, 0);
            this.Controls.SetChildIndex(this.btnFilter8, 0);
            this.Controls.SetChildIndex(this.btnDelay8, 0);
            this.Controls.SetChildIndex(this.btnDrc8, 0);
            this.Controls.SetChildIndex(this.btnOutput8, 0);
            this.Controls.SetChildIndex(this.labelHdrInput, 0);
            this.Controls.SetChildIndex(this.labelHdrInputDrc, 0);
            this.Controls.SetChildIndex(this.labelHdrInputFilters, 0);
            this.Controls.SetChildIndex(this.labelHdrCrossovers, 0);
            this.Controls.SetChildIndex(this.labelHdrFilters, 0);
            this.Controls.SetChildIndex(this.labelHdrDelay, 0);
            this.Controls.SetChildIndex(this.labelHdrDrc, 0);
            this.Controls.SetChildIndex(this.labelHdrOutput, 0);
            this.Controls.SetChildIndex(this.linkLabelML1, 0);
            this.Controls.SetChildIndex(this.linkLabelML2, 0);
            this.Controls.SetChildIndex(this.linkLabelML3, 0);
            this.Controls.SetChildIndex(this.linkLabelML4, 0);
            this.Controls.SetChildIndex(this.linkLabelBG1, 0);
            this.Controls.SetChildIndex(this.linkLabelBG2, 0);
            this.Controls.SetChildIndex(this.linkLabelBG3, 0);
            this.Controls.SetChildIndex(this.btnCrossover5, 0);
            this.Controls.SetChildIndex(this.btnFilter5, 0);
            this.Controls.SetChildIndex(this.btnDelay5, 0);
            this.Controls.SetChildIndex(this.btnDrc5, 0);
            this.Controls.SetChildIndex(this.btnOutput5, 0);
            this.Controls.SetChildIndex(this.panel9, 0);
            this.Controls.SetChildIndex(this.btnInputML2, 0);
            this.Controls.SetChildIndex(this.label9, 0);
            this.Controls.SetChildIndex(this.btnInputCS1, 0);
            this.Controls.SetChildIndex(this.btnDrcCS1, 0);
            this.Controls.SetChildIndex(this.btnFiltersCS1, 0);
            this.Controls.SetChildIndex(this.labelHdrInputName, 0);
            this.Controls.SetChildIndex(this.linkLabelOut1, 0);
            this.Controls.SetChildIndex(this.linkLabelOut2, 0);
            this.Controls.SetChildIndex(this.linkLabelOut3, 0);
            this.Controls.SetChildIndex(this.linkLabelOut4, 0);
            this.Controls.SetChildIndex(this.linkLabelOut5, 0);
            this.Controls.SetChildIndex(this.linkLabelOut6, 0);
            this.Controls.SetChildIndex(this.linkLabelOut7, 0);
            this.Controls.SetChildIndex(this.linkLabelOut8, 0);
            this.Controls.SetChildIndex(this.labelHdrOutputName, 0);
            this.Controls.SetChildIndex(this.comboRoute1, 0);
            this.Controls.SetChildIndex(this.labelHdrZoneAssign, 0);
            this.Controls.SetChildIndex(this.comboRoute2, 0);
            this.Controls.SetChildIndex(this.comboRoute3, 0);
            this.Controls.SetChildIndex(this.comboRoute4, 0);
            this.Controls.SetChildIndex(this.comboRoute5, 0);
            this.Controls.SetChildIndex(this.comboRoute6, 0);
            this.Controls.SetChildIndex(this.comboRoute7, 0);
            this.Controls.SetChildIndex(this.comboRoute8, 0);
            this.Controls.SetChildIndex(this._ignorePacketControl, 0);
            this.Controls.SetChildIndex(this.meterOutput1, 0);
            this.Controls.SetChildIndex(this.meterOutput2, 0);
            this.Controls.SetChildIndex(this.meterOutput3, 0);
            this.Controls.SetChildIndex(this.meterOutput4, 0);
            this.Controls.SetChildIndex(this.meterOutput5, 0);
            this.Controls.SetChildIndex(this.meterOutput6, 0);
            this.Controls.SetChildIndex(this.meterOutput7, 0);
            this.Controls.SetChildIndex(this.meterOutput8, 0);
            this.Controls.SetChildIndex(this.meterInputML1, 0);
            this.Controls.SetChildIndex(this.meterInputML2, 0);
            this.Controls.SetChildIndex(this.meterInputML3, 0);
            this.Controls.SetChildIndex(this.meterInputML4, 0);
            this.Controls.SetChildIndex(this.meterInputBG1, 0);
            this.Controls.SetChildIndex(this.meterInputBG2, 0);
            this.Controls.SetChildIndex(this.meterInputBG3, 0);
            this.Controls.SetChildIndex(this.meterInputCS1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
