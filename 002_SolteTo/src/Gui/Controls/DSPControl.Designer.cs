namespace SolteTo.Gui.Controls
{
    partial class DSPControl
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

        private void InitializeComponent()
        {
            this.btnInputMix1 = new AlriVex.Controls.DspButtonControl();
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
            this.btnInputMix2 = new AlriVex.Controls.DspButtonControl();
            this.btnOutput3 = new AlriVex.Controls.DspButtonControl();
            this.btnDrc3 = new AlriVex.Controls.DspButtonControl();
            this.btnDelay3 = new AlriVex.Controls.DspButtonControl();
            this.btnFilter3 = new AlriVex.Controls.DspButtonControl();
            this.btnCrossover3 = new AlriVex.Controls.DspButtonControl();
            this.btnInputMix3 = new AlriVex.Controls.DspButtonControl();
            this.btnOutput4 = new AlriVex.Controls.DspButtonControl();
            this.btnDrc4 = new AlriVex.Controls.DspButtonControl();
            this.btnDelay4 = new AlriVex.Controls.DspButtonControl();
            this.btnFilter4 = new AlriVex.Controls.DspButtonControl();
            this.btnCrossover4 = new AlriVex.Controls.DspButtonControl();
            this.btnInputMix4 = new AlriVex.Controls.DspButtonControl();
            this.labelHdrInputMix = new System.Windows.Forms.Label();
            this.labelHdrCrossovers = new System.Windows.Forms.Label();
            this.labelHdrFilters = new System.Windows.Forms.Label();
            this.labelHdrDelay = new System.Windows.Forms.Label();
            this.labelHdrDrc = new System.Windows.Forms.Label();
            this.labelHdrOutput = new System.Windows.Forms.Label();
            this.linkLabelInput1 = new System.Windows.Forms.LinkLabel();
            this.linkLabelInput2 = new System.Windows.Forms.LinkLabel();
            this.linkLabelInput3 = new System.Windows.Forms.LinkLabel();
            this.linkLabelInput4 = new System.Windows.Forms.LinkLabel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.labelHdrInputName = new System.Windows.Forms.Label();
            this.linkLabelOutput1 = new System.Windows.Forms.LinkLabel();
            this.linkLabelOutput2 = new System.Windows.Forms.LinkLabel();
            this.linkLabelOutput3 = new System.Windows.Forms.LinkLabel();
            this.linkLabelOutput4 = new System.Windows.Forms.LinkLabel();
            this.labelHdrOutputName = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // _ignorePacketControl
            // 
            this._ignorePacketControl.Location = new System.Drawing.Point(88, 134);
            // 
            // btnInputMix1
            // 
            this.btnInputMix1.BackColor = System.Drawing.Color.Transparent;
            this.btnInputMix1.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.InputMix;
            this.btnInputMix1.IsHoverEnabled = true;
            this.btnInputMix1.IsSelected = false;
            this.btnInputMix1.Location = new System.Drawing.Point(154, 63);
            this.btnInputMix1.Name = "btnInputMix1";
            this.btnInputMix1.Size = new System.Drawing.Size(71, 71);
            this.btnInputMix1.TabIndex = 2;
            this.btnInputMix1.Tag = "1";
            // 
            // btnCrossover1
            // 
            this.btnCrossover1.BackColor = System.Drawing.Color.Transparent;
            this.btnCrossover1.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.Crossover;
            this.btnCrossover1.IsHoverEnabled = true;
            this.btnCrossover1.IsSelected = false;
            this.btnCrossover1.Location = new System.Drawing.Point(223, 63);
            this.btnCrossover1.Name = "btnCrossover1";
            this.btnCrossover1.Size = new System.Drawing.Size(71, 71);
            this.btnCrossover1.TabIndex = 5;
            this.btnCrossover1.Tag = "1";
            // 
            // btnFilter1
            // 
            this.btnFilter1.BackColor = System.Drawing.Color.Transparent;
            this.btnFilter1.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.Filter;
            this.btnFilter1.IsHoverEnabled = true;
            this.btnFilter1.IsSelected = false;
            this.btnFilter1.Location = new System.Drawing.Point(292, 63);
            this.btnFilter1.Name = "btnFilter1";
            this.btnFilter1.Size = new System.Drawing.Size(71, 71);
            this.btnFilter1.TabIndex = 6;
            this.btnFilter1.Tag = "1";
            // 
            // btnDelay1
            // 
            this.btnDelay1.BackColor = System.Drawing.Color.Transparent;
            this.btnDelay1.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.Delay;
            this.btnDelay1.IsHoverEnabled = true;
            this.btnDelay1.IsSelected = false;
            this.btnDelay1.Location = new System.Drawing.Point(361, 63);
            this.btnDelay1.Name = "btnDelay1";
            this.btnDelay1.Size = new System.Drawing.Size(71, 71);
            this.btnDelay1.TabIndex = 7;
            this.btnDelay1.Tag = "1";
            // 
            // btnDrc1
            // 
            this.btnDrc1.BackColor = System.Drawing.Color.Transparent;
            this.btnDrc1.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.Drc;
            this.btnDrc1.IsHoverEnabled = true;
            this.btnDrc1.IsSelected = false;
            this.btnDrc1.Location = new System.Drawing.Point(430, 63);
            this.btnDrc1.Name = "btnDrc1";
            this.btnDrc1.Size = new System.Drawing.Size(71, 71);
            this.btnDrc1.TabIndex = 8;
            this.btnDrc1.Tag = "1";
            // 
            // btnOutput1
            // 
            this.btnOutput1.BackColor = System.Drawing.Color.Transparent;
            this.btnOutput1.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.Output;
            this.btnOutput1.IsHoverEnabled = true;
            this.btnOutput1.IsSelected = false;
            this.btnOutput1.Location = new System.Drawing.Point(499, 63);
            this.btnOutput1.Name = "btnOutput1";
            this.btnOutput1.Size = new System.Drawing.Size(71, 71);
            this.btnOutput1.TabIndex = 9;
            this.btnOutput1.Tag = "1";
            // 
            // btnOutput2
            // 
            this.btnOutput2.BackColor = System.Drawing.Color.Transparent;
            this.btnOutput2.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.Output;
            this.btnOutput2.IsHoverEnabled = true;
            this.btnOutput2.IsSelected = false;
            this.btnOutput2.Location = new System.Drawing.Point(499, 134);
            this.btnOutput2.Name = "btnOutput2";
            this.btnOutput2.Size = new System.Drawing.Size(71, 71);
            this.btnOutput2.TabIndex = 18;
            this.btnOutput2.Tag = "2";
            // 
            // btnDrc2
            // 
            this.btnDrc2.BackColor = System.Drawing.Color.Transparent;
            this.btnDrc2.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.Drc;
            this.btnDrc2.IsHoverEnabled = true;
            this.btnDrc2.IsSelected = false;
            this.btnDrc2.Location = new System.Drawing.Point(430, 134);
            this.btnDrc2.Name = "btnDrc2";
            this.btnDrc2.Size = new System.Drawing.Size(71, 71);
            this.btnDrc2.TabIndex = 17;
            this.btnDrc2.Tag = "2";
            // 
            // btnDelay2
            // 
            this.btnDelay2.BackColor = System.Drawing.Color.Transparent;
            this.btnDelay2.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.Delay;
            this.btnDelay2.IsHoverEnabled = true;
            this.btnDelay2.IsSelected = false;
            this.btnDelay2.Location = new System.Drawing.Point(361, 134);
            this.btnDelay2.Name = "btnDelay2";
            this.btnDelay2.Size = new System.Drawing.Size(71, 71);
            this.btnDelay2.TabIndex = 16;
            this.btnDelay2.Tag = "2";
            // 
            // btnFilter2
            // 
            this.btnFilter2.BackColor = System.Drawing.Color.Transparent;
            this.btnFilter2.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.Filter;
            this.btnFilter2.IsHoverEnabled = true;
            this.btnFilter2.IsSelected = false;
            this.btnFilter2.Location = new System.Drawing.Point(292, 134);
            this.btnFilter2.Name = "btnFilter2";
            this.btnFilter2.Size = new System.Drawing.Size(71, 71);
            this.btnFilter2.TabIndex = 15;
            this.btnFilter2.Tag = "2";
            // 
            // btnCrossover2
            // 
            this.btnCrossover2.BackColor = System.Drawing.Color.Transparent;
            this.btnCrossover2.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.Crossover;
            this.btnCrossover2.IsHoverEnabled = true;
            this.btnCrossover2.IsSelected = false;
            this.btnCrossover2.Location = new System.Drawing.Point(223, 134);
            this.btnCrossover2.Name = "btnCrossover2";
            this.btnCrossover2.Size = new System.Drawing.Size(71, 71);
            this.btnCrossover2.TabIndex = 14;
            this.btnCrossover2.Tag = "2";
            // 
            // btnInputMix2
            // 
            this.btnInputMix2.BackColor = System.Drawing.Color.Transparent;
            this.btnInputMix2.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.InputMix;
            this.btnInputMix2.IsHoverEnabled = true;
            this.btnInputMix2.IsSelected = false;
            this.btnInputMix2.Location = new System.Drawing.Point(154, 134);
            this.btnInputMix2.Name = "btnInputMix2";
            this.btnInputMix2.Size = new System.Drawing.Size(71, 71);
            this.btnInputMix2.TabIndex = 11;
            this.btnInputMix2.Tag = "2";
            // 
            // btnOutput3
            // 
            this.btnOutput3.BackColor = System.Drawing.Color.Transparent;
            this.btnOutput3.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.Output;
            this.btnOutput3.IsHoverEnabled = true;
            this.btnOutput3.IsSelected = false;
            this.btnOutput3.Location = new System.Drawing.Point(499, 205);
            this.btnOutput3.Name = "btnOutput3";
            this.btnOutput3.Size = new System.Drawing.Size(71, 71);
            this.btnOutput3.TabIndex = 27;
            this.btnOutput3.Tag = "3";
            // 
            // btnDrc3
            // 
            this.btnDrc3.BackColor = System.Drawing.Color.Transparent;
            this.btnDrc3.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.Drc;
            this.btnDrc3.IsHoverEnabled = true;
            this.btnDrc3.IsSelected = false;
            this.btnDrc3.Location = new System.Drawing.Point(430, 205);
            this.btnDrc3.Name = "btnDrc3";
            this.btnDrc3.Size = new System.Drawing.Size(71, 71);
            this.btnDrc3.TabIndex = 26;
            this.btnDrc3.Tag = "3";
            // 
            // btnDelay3
            // 
            this.btnDelay3.BackColor = System.Drawing.Color.Transparent;
            this.btnDelay3.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.Delay;
            this.btnDelay3.IsHoverEnabled = true;
            this.btnDelay3.IsSelected = false;
            this.btnDelay3.Location = new System.Drawing.Point(361, 205);
            this.btnDelay3.Name = "btnDelay3";
            this.btnDelay3.Size = new System.Drawing.Size(71, 71);
            this.btnDelay3.TabIndex = 25;
            this.btnDelay3.Tag = "3";
            // 
            // btnFilter3
            // 
            this.btnFilter3.BackColor = System.Drawing.Color.Transparent;
            this.btnFilter3.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.Filter;
            this.btnFilter3.IsHoverEnabled = true;
            this.btnFilter3.IsSelected = false;
            this.btnFilter3.Location = new System.Drawing.Point(292, 205);
            this.btnFilter3.Name = "btnFilter3";
            this.btnFilter3.Size = new System.Drawing.Size(71, 71);
            this.btnFilter3.TabIndex = 24;
            this.btnFilter3.Tag = "3";
            // 
            // btnCrossover3
            // 
            this.btnCrossover3.BackColor = System.Drawing.Color.Transparent;
            this.btnCrossover3.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.Crossover;
            this.btnCrossover3.IsHoverEnabled = true;
            this.btnCrossover3.IsSelected = false;
            this.btnCrossover3.Location = new System.Drawing.Point(223, 205);
            this.btnCrossover3.Name = "btnCrossover3";
            this.btnCrossover3.Size = new System.Drawing.Size(71, 71);
            this.btnCrossover3.TabIndex = 23;
            this.btnCrossover3.Tag = "3";
            // 
            // btnInputMix3
            // 
            this.btnInputMix3.BackColor = System.Drawing.Color.Transparent;
            this.btnInputMix3.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.InputMix;
            this.btnInputMix3.IsHoverEnabled = true;
            this.btnInputMix3.IsSelected = false;
            this.btnInputMix3.Location = new System.Drawing.Point(154, 205);
            this.btnInputMix3.Name = "btnInputMix3";
            this.btnInputMix3.Size = new System.Drawing.Size(71, 71);
            this.btnInputMix3.TabIndex = 20;
            this.btnInputMix3.Tag = "3";
            // 
            // btnOutput4
            // 
            this.btnOutput4.BackColor = System.Drawing.Color.Transparent;
            this.btnOutput4.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.Output;
            this.btnOutput4.IsHoverEnabled = true;
            this.btnOutput4.IsSelected = false;
            this.btnOutput4.Location = new System.Drawing.Point(499, 276);
            this.btnOutput4.Name = "btnOutput4";
            this.btnOutput4.Size = new System.Drawing.Size(71, 71);
            this.btnOutput4.TabIndex = 36;
            this.btnOutput4.Tag = "4";
            // 
            // btnDrc4
            // 
            this.btnDrc4.BackColor = System.Drawing.Color.Transparent;
            this.btnDrc4.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.Drc;
            this.btnDrc4.IsHoverEnabled = true;
            this.btnDrc4.IsSelected = false;
            this.btnDrc4.Location = new System.Drawing.Point(430, 276);
            this.btnDrc4.Name = "btnDrc4";
            this.btnDrc4.Size = new System.Drawing.Size(71, 71);
            this.btnDrc4.TabIndex = 35;
            this.btnDrc4.Tag = "4";
            // 
            // btnDelay4
            // 
            this.btnDelay4.BackColor = System.Drawing.Color.Transparent;
            this.btnDelay4.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.Delay;
            this.btnDelay4.IsHoverEnabled = true;
            this.btnDelay4.IsSelected = false;
            this.btnDelay4.Location = new System.Drawing.Point(361, 276);
            this.btnDelay4.Name = "btnDelay4";
            this.btnDelay4.Size = new System.Drawing.Size(71, 71);
            this.btnDelay4.TabIndex = 34;
            this.btnDelay4.Tag = "4";
            // 
            // btnFilter4
            // 
            this.btnFilter4.BackColor = System.Drawing.Color.Transparent;
            this.btnFilter4.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.Filter;
            this.btnFilter4.IsHoverEnabled = true;
            this.btnFilter4.IsSelected = false;
            this.btnFilter4.Location = new System.Drawing.Point(292, 276);
            this.btnFilter4.Name = "btnFilter4";
            this.btnFilter4.Size = new System.Drawing.Size(71, 71);
            this.btnFilter4.TabIndex = 33;
            this.btnFilter4.Tag = "4";
            // 
            // btnCrossover4
            // 
            this.btnCrossover4.BackColor = System.Drawing.Color.Transparent;
            this.btnCrossover4.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.Crossover;
            this.btnCrossover4.IsHoverEnabled = true;
            this.btnCrossover4.IsSelected = false;
            this.btnCrossover4.Location = new System.Drawing.Point(223, 276);
            this.btnCrossover4.Name = "btnCrossover4";
            this.btnCrossover4.Size = new System.Drawing.Size(71, 71);
            this.btnCrossover4.TabIndex = 32;
            this.btnCrossover4.Tag = "4";
            // 
            // btnInputMix4
            // 
            this.btnInputMix4.BackColor = System.Drawing.Color.Transparent;
            this.btnInputMix4.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.InputMix;
            this.btnInputMix4.IsHoverEnabled = true;
            this.btnInputMix4.IsSelected = false;
            this.btnInputMix4.Location = new System.Drawing.Point(154, 276);
            this.btnInputMix4.Name = "btnInputMix4";
            this.btnInputMix4.Size = new System.Drawing.Size(71, 71);
            this.btnInputMix4.TabIndex = 29;
            this.btnInputMix4.Tag = "4";
            // 
            // labelHdrInputMix
            // 
            this.labelHdrInputMix.AutoEllipsis = true;
            this.labelHdrInputMix.BackColor = System.Drawing.Color.Transparent;
            this.labelHdrInputMix.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelHdrInputMix.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.labelHdrInputMix, "");
            this.labelHdrInputMix.Location = new System.Drawing.Point(155, 35);
            this.labelHdrInputMix.Name = "labelHdrInputMix";
            this.labelHdrInputMix.Size = new System.Drawing.Size(68, 25);
            this.labelHdrInputMix.TabIndex = 64;
            this.labelHdrInputMix.Text = "IdDspMix";
            this.labelHdrInputMix.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelHdrCrossovers
            // 
            this.labelHdrCrossovers.AutoEllipsis = true;
            this.labelHdrCrossovers.BackColor = System.Drawing.Color.Transparent;
            this.labelHdrCrossovers.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelHdrCrossovers.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.labelHdrCrossovers, "");
            this.labelHdrCrossovers.Location = new System.Drawing.Point(224, 35);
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
            this.labelHdrFilters.Location = new System.Drawing.Point(293, 35);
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
            this.labelHdrDelay.Location = new System.Drawing.Point(362, 35);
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
            this.labelHdrDrc.Location = new System.Drawing.Point(431, 35);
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
            this.labelHdrOutput.Location = new System.Drawing.Point(500, 35);
            this.labelHdrOutput.Name = "labelHdrOutput";
            this.labelHdrOutput.Size = new System.Drawing.Size(68, 25);
            this.labelHdrOutput.TabIndex = 71;
            this.labelHdrOutput.Text = "IdDspOutput";
            this.labelHdrOutput.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // linkLabelInput1
            // 
            this.linkLabelInput1.ActiveLinkColor = System.Drawing.Color.Silver;
            this.linkLabelInput1.AutoEllipsis = true;
            this.linkLabelInput1.BackColor = System.Drawing.Color.FromArgb(35, 35, 35);
            this.linkLabelInput1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.linkLabelInput1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabelInput1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.linkLabelInput1.LinkColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.linkLabelInput1, "");
            this.linkLabelInput1.Location = new System.Drawing.Point(46, 74);
            this.linkLabelInput1.Name = "linkLabelInput1";
            this.linkLabelInput1.Size = new System.Drawing.Size(100, 50);
            this.linkLabelInput1.TabIndex = 72;
            this.linkLabelInput1.TabStop = true;
            this.linkLabelInput1.Tag = "1";
            this.linkLabelInput1.Text = "Input 1";
            this.linkLabelInput1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // linkLabelInput2
            // 
            this.linkLabelInput2.ActiveLinkColor = System.Drawing.Color.Silver;
            this.linkLabelInput2.AutoEllipsis = true;
            this.linkLabelInput2.BackColor = System.Drawing.Color.FromArgb(35, 35, 35);
            this.linkLabelInput2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.linkLabelInput2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabelInput2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.linkLabelInput2.LinkColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.linkLabelInput2, "");
            this.linkLabelInput2.Location = new System.Drawing.Point(46, 145);
            this.linkLabelInput2.Name = "linkLabelInput2";
            this.linkLabelInput2.Size = new System.Drawing.Size(100, 50);
            this.linkLabelInput2.TabIndex = 73;
            this.linkLabelInput2.TabStop = true;
            this.linkLabelInput2.Tag = "2";
            this.linkLabelInput2.Text = "Input 2";
            this.linkLabelInput2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // linkLabelInput3
            // 
            this.linkLabelInput3.ActiveLinkColor = System.Drawing.Color.Silver;
            this.linkLabelInput3.AutoEllipsis = true;
            this.linkLabelInput3.BackColor = System.Drawing.Color.FromArgb(35, 35, 35);
            this.linkLabelInput3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.linkLabelInput3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabelInput3.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.linkLabelInput3.LinkColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.linkLabelInput3, "");
            this.linkLabelInput3.Location = new System.Drawing.Point(46, 216);
            this.linkLabelInput3.Name = "linkLabelInput3";
            this.linkLabelInput3.Size = new System.Drawing.Size(100, 50);
            this.linkLabelInput3.TabIndex = 74;
            this.linkLabelInput3.TabStop = true;
            this.linkLabelInput3.Tag = "3";
            this.linkLabelInput3.Text = "Input 3";
            this.linkLabelInput3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // linkLabelInput4
            // 
            this.linkLabelInput4.ActiveLinkColor = System.Drawing.Color.Silver;
            this.linkLabelInput4.AutoEllipsis = true;
            this.linkLabelInput4.BackColor = System.Drawing.Color.FromArgb(35, 35, 35);
            this.linkLabelInput4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.linkLabelInput4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabelInput4.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.linkLabelInput4.LinkColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.linkLabelInput4, "");
            this.linkLabelInput4.Location = new System.Drawing.Point(46, 287);
            this.linkLabelInput4.Name = "linkLabelInput4";
            this.linkLabelInput4.Size = new System.Drawing.Size(100, 50);
            this.linkLabelInput4.TabIndex = 75;
            this.linkLabelInput4.TabStop = true;
            this.linkLabelInput4.Tag = "4";
            this.linkLabelInput4.Text = "Input 4";
            this.linkLabelInput4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.Transparent;
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel5.Location = new System.Drawing.Point(157, 454);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(625, 1);
            this.panel5.TabIndex = 88;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.Transparent;
            this.panel6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel6.Location = new System.Drawing.Point(157, 524);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(625, 1);
            this.panel6.TabIndex = 89;
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.Transparent;
            this.panel7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel7.Location = new System.Drawing.Point(157, 596);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(625, 1);
            this.panel7.TabIndex = 90;
            // 
            // labelHdrInputName
            // 
            this.labelHdrInputName.AutoEllipsis = true;
            this.labelHdrInputName.BackColor = System.Drawing.Color.Transparent;
            this.labelHdrInputName.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelHdrInputName.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.labelHdrInputName, "");
            this.labelHdrInputName.Location = new System.Drawing.Point(41, 35);
            this.labelHdrInputName.Name = "labelHdrInputName";
            this.labelHdrInputName.Size = new System.Drawing.Size(110, 25);
            this.labelHdrInputName.TabIndex = 91;
            this.labelHdrInputName.Text = "IdDspInputName";
            this.labelHdrInputName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // linkLabelOutput1
            // 
            this.linkLabelOutput1.ActiveLinkColor = System.Drawing.Color.Silver;
            this.linkLabelOutput1.AutoEllipsis = true;
            this.linkLabelOutput1.BackColor = System.Drawing.Color.FromArgb(35, 35, 35);
            this.linkLabelOutput1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.linkLabelOutput1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabelOutput1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.linkLabelOutput1.LinkColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.linkLabelOutput1, "");
            this.linkLabelOutput1.Location = new System.Drawing.Point(578, 74);
            this.linkLabelOutput1.Name = "linkLabelOutput1";
            this.linkLabelOutput1.Size = new System.Drawing.Size(100, 50);
            this.linkLabelOutput1.TabIndex = 92;
            this.linkLabelOutput1.TabStop = true;
            this.linkLabelOutput1.Tag = "1";
            this.linkLabelOutput1.Text = "IdOutput1";
            this.linkLabelOutput1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // linkLabelOutput2
            // 
            this.linkLabelOutput2.ActiveLinkColor = System.Drawing.Color.Silver;
            this.linkLabelOutput2.AutoEllipsis = true;
            this.linkLabelOutput2.BackColor = System.Drawing.Color.FromArgb(35, 35, 35);
            this.linkLabelOutput2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.linkLabelOutput2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabelOutput2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.linkLabelOutput2.LinkColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.linkLabelOutput2, "");
            this.linkLabelOutput2.Location = new System.Drawing.Point(578, 145);
            this.linkLabelOutput2.Name = "linkLabelOutput2";
            this.linkLabelOutput2.Size = new System.Drawing.Size(100, 50);
            this.linkLabelOutput2.TabIndex = 93;
            this.linkLabelOutput2.TabStop = true;
            this.linkLabelOutput2.Tag = "2";
            this.linkLabelOutput2.Text = "IdOutput2";
            this.linkLabelOutput2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // linkLabelOutput3
            // 
            this.linkLabelOutput3.ActiveLinkColor = System.Drawing.Color.Silver;
            this.linkLabelOutput3.AutoEllipsis = true;
            this.linkLabelOutput3.BackColor = System.Drawing.Color.FromArgb(35, 35, 35);
            this.linkLabelOutput3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.linkLabelOutput3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabelOutput3.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.linkLabelOutput3.LinkColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.linkLabelOutput3, "");
            this.linkLabelOutput3.Location = new System.Drawing.Point(578, 216);
            this.linkLabelOutput3.Name = "linkLabelOutput3";
            this.linkLabelOutput3.Size = new System.Drawing.Size(100, 50);
            this.linkLabelOutput3.TabIndex = 94;
            this.linkLabelOutput3.TabStop = true;
            this.linkLabelOutput3.Tag = "3";
            this.linkLabelOutput3.Text = "IdOutput3";
            this.linkLabelOutput3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // linkLabelOutput4
            // 
            this.linkLabelOutput4.ActiveLinkColor = System.Drawing.Color.Silver;
            this.linkLabelOutput4.AutoEllipsis = true;
            this.linkLabelOutput4.BackColor = System.Drawing.Color.FromArgb(35, 35, 35);
            this.linkLabelOutput4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.linkLabelOutput4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabelOutput4.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.linkLabelOutput4.LinkColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.linkLabelOutput4, "");
            this.linkLabelOutput4.Location = new System.Drawing.Point(578, 287);
            this.linkLabelOutput4.Name = "linkLabelOutput4";
            this.linkLabelOutput4.Size = new System.Drawing.Size(100, 50);
            this.linkLabelOutput4.TabIndex = 95;
            this.linkLabelOutput4.TabStop = true;
            this.linkLabelOutput4.Tag = "4";
            this.linkLabelOutput4.Text = "IdOutput4";
            this.linkLabelOutput4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelHdrOutputName
            // 
            this.labelHdrOutputName.AutoEllipsis = true;
            this.labelHdrOutputName.BackColor = System.Drawing.Color.Transparent;
            this.labelHdrOutputName.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelHdrOutputName.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.labelHdrOutputName, "");
            this.labelHdrOutputName.Location = new System.Drawing.Point(572, 35);
            this.labelHdrOutputName.Name = "labelHdrOutputName";
            this.labelHdrOutputName.Size = new System.Drawing.Size(110, 25);
            this.labelHdrOutputName.TabIndex = 96;
            this.labelHdrOutputName.Text = "IdDspOutputName";
            this.labelHdrOutputName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DSPControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = SolteTo.Properties.Resources.ImgAmpDspNew;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.labelHdrOutputName);
            this.Controls.Add(this.linkLabelOutput4);
            this.Controls.Add(this.linkLabelOutput3);
            this.Controls.Add(this.linkLabelOutput2);
            this.Controls.Add(this.linkLabelOutput1);
            this.Controls.Add(this.labelHdrInputName);
            this.Controls.Add(this.btnInputMix2);
            this.Controls.Add(this.linkLabelInput4);
            this.Controls.Add(this.linkLabelInput3);
            this.Controls.Add(this.linkLabelInput2);
            this.Controls.Add(this.linkLabelInput1);
            this.Controls.Add(this.labelHdrOutput);
            this.Controls.Add(this.labelHdrDrc);
            this.Controls.Add(this.labelHdrDelay);
            this.Controls.Add(this.labelHdrFilters);
            this.Controls.Add(this.labelHdrCrossovers);
            this.Controls.Add(this.labelHdrInputMix);
            this.Controls.Add(this.btnOutput4);
            this.Controls.Add(this.btnDrc4);
            this.Controls.Add(this.btnDelay4);
            this.Controls.Add(this.btnFilter4);
            this.Controls.Add(this.btnCrossover4);
            this.Controls.Add(this.btnInputMix4);
            this.Controls.Add(this.btnOutput3);
            this.Controls.Add(this.btnDrc3);
            this.Controls.Add(this.btnDelay3);
            this.Controls.Add(this.btnFilter3);
            this.Controls.Add(this.btnCrossover3);
            this.Controls.Add(this.btnInputMix3);
            this.Controls.Add(this.btnOutput2);
            this.Controls.Add(this.btnDrc2);
            this.Controls.Add(this.btnDelay2);
            this.Controls.Add(this.btnFilter2);
            this.Controls.Add(this.btnCrossover2);
            this.Controls.Add(this.btnOutput1);
            this.Controls.Add(this.btnDrc1);
            this.Controls.Add(this.btnDelay1);
            this.Controls.Add(this.btnFilter1);
            this.Controls.Add(this.btnCrossover1);
            this.Controls.Add(this.btnInputMix1);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.panel7);
            this.Name = "DSPControl";
            this.Size = new System.Drawing.Size(725, 378);
            this.Controls.SetChildIndex(this.panel7, 0);
            this.Controls.SetChildIndex(this.panel6, 0);
            this.Controls.SetChildIndex(this.panel5, 0);
            this.Controls.SetChildIndex(this.btnInputMix1, 0);
            this.Controls.SetChildIndex(this.btnCrossover1, 0);
            this.Controls.SetChildIndex(this.btnFilter1, 0);
            this.Controls.SetChildIndex(this.btnDelay1, 0);
            this.Controls.SetChildIndex(this.btnDrc1, 0);
            this.Controls.SetChildIndex(this.btnOutput1, 0);
            this.Controls.SetChildIndex(this.btnCrossover2, 0);
            this.Controls.SetChildIndex(this.btnFilter2, 0);
            this.Controls.SetChildIndex(this.btnDelay2, 0);
            this.Controls.SetChildIndex(this.btnDrc2, 0);
            this.Controls.SetChildIndex(this.btnOutput2, 0);
            this.Controls.SetChildIndex(this.btnInputMix3, 0);
            this.Controls.SetChildIndex(this.btnCrossover3, 0);
            this.Controls.SetChildIndex(this.btnFilter3, 0);
            this.Controls.SetChildIndex(this.btnDelay3, 0);
            this.Controls.SetChildIndex(this.btnDrc3, 0);
            this.Controls.SetChildIndex(this.btnOutput3, 0);
            this.Controls.SetChildIndex(this.btnInputMix4, 0);
            this.Controls.SetChildIndex(this.btnCrossover4, 0);
            this.Controls.SetChildIndex(this.btnFilter4, 0);
            this.Controls.SetChildIndex(this.btnDelay4, 0);
            this.Controls.SetChildIndex(this.btnDrc4, 0);
            this.Controls.SetChildIndex(this.btnOutput4, 0);
            this.Controls.SetChildIndex(this.labelHdrInputMix, 0);
            this.Controls.SetChildIndex(this.labelHdrCrossovers, 0);
            this.Controls.SetChildIndex(this.labelHdrFilters, 0);
            this.Controls.SetChildIndex(this.labelHdrDelay, 0);
            this.Controls.SetChildIndex(this.labelHdrDrc, 0);
            this.Controls.SetChildIndex(this.labelHdrOutput, 0);
            this.Controls.SetChildIndex(this.linkLabelInput1, 0);
            this.Controls.SetChildIndex(this.linkLabelInput2, 0);
            this.Controls.SetChildIndex(this.linkLabelInput3, 0);
            this.Controls.SetChildIndex(this.linkLabelInput4, 0);
            this.Controls.SetChildIndex(this.btnInputMix2, 0);
            this.Controls.SetChildIndex(this.labelHdrInputName, 0);
            this.Controls.SetChildIndex(this.linkLabelOutput1, 0);
            this.Controls.SetChildIndex(this.linkLabelOutput2, 0);
            this.Controls.SetChildIndex(this.linkLabelOutput3, 0);
            this.Controls.SetChildIndex(this.linkLabelOutput4, 0);
            this.Controls.SetChildIndex(this.labelHdrOutputName, 0);
            this.Controls.SetChildIndex(this._ignorePacketControl, 0);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private AlriVex.Controls.DspButtonControl btnInputMix1;
        private AlriVex.Controls.DspButtonControl btnCrossover1;
        private AlriVex.Controls.DspButtonControl btnFilter1;
        private AlriVex.Controls.DspButtonControl btnDelay1;
        private AlriVex.Controls.DspButtonControl btnDrc1;
        private AlriVex.Controls.DspButtonControl btnOutput1;
        private AlriVex.Controls.DspButtonControl btnOutput2;
        private AlriVex.Controls.DspButtonControl btnDrc2;
        private AlriVex.Controls.DspButtonControl btnDelay2;
        private AlriVex.Controls.DspButtonControl btnFilter2;
        private AlriVex.Controls.DspButtonControl btnCrossover2;
        private AlriVex.Controls.DspButtonControl btnInputMix2;
        private AlriVex.Controls.DspButtonControl btnOutput3;
        private AlriVex.Controls.DspButtonControl btnDrc3;
        private AlriVex.Controls.DspButtonControl btnDelay3;
        private AlriVex.Controls.DspButtonControl btnFilter3;
        private AlriVex.Controls.DspButtonControl btnCrossover3;
        private AlriVex.Controls.DspButtonControl btnInputMix3;
        private AlriVex.Controls.DspButtonControl btnOutput4;
        private AlriVex.Controls.DspButtonControl btnDrc4;
        private AlriVex.Controls.DspButtonControl btnDelay4;
        private AlriVex.Controls.DspButtonControl btnFilter4;
        private AlriVex.Controls.DspButtonControl btnCrossover4;
        private AlriVex.Controls.DspButtonControl btnInputMix4;
        private System.Windows.Forms.Label labelHdrInputMix;
        private System.Windows.Forms.Label labelHdrCrossovers;
        private System.Windows.Forms.Label labelHdrFilters;
        private System.Windows.Forms.Label labelHdrDelay;
        private System.Windows.Forms.Label labelHdrDrc;
        private System.Windows.Forms.Label labelHdrOutput;
        private System.Windows.Forms.LinkLabel linkLabelInput1;
        private System.Windows.Forms.LinkLabel linkLabelInput2;
        private System.Windows.Forms.LinkLabel linkLabelInput3;
        private System.Windows.Forms.LinkLabel linkLabelInput4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Label labelHdrInputName;
        private System.Windows.Forms.LinkLabel linkLabelOutput1;
        private System.Windows.Forms.LinkLabel linkLabelOutput2;
        private System.Windows.Forms.LinkLabel linkLabelOutput3;
        private System.Windows.Forms.LinkLabel linkLabelOutput4;
        private System.Windows.Forms.Label labelHdrOutputName;
    }
}
