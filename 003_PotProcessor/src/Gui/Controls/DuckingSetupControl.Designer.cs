using System.Windows.Forms;
using AlriVex.Controls;
using PotProcessor.Device.Config;
using PotProcessor.Device.GlobalObj;
using PotProcessor.Gui.Sync;
using PotProcessor.Properties;

namespace PotProcessor.Gui.Controls
{
    partial class DuckingSetupControl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label titleId;
        private System.Windows.Forms.Label titleName;
        private System.Windows.Forms.Label titlePreChimes;
        private System.Windows.Forms.Label titleGain;
        private Label labelZone1;
        private ButtonControl btnBgmDuck1;
        private ButtonControl btnPagingDuck1;
        private SliderEditControl sliderPagingDuckDepth;
        private SliderEditControl sliderPagingDuckHold;
        private ButtonControl btnPagingDuck2;
        private ButtonControl btnBgmDuck2;
        private ButtonControl btnPagingDuck3;
        private ButtonControl btnBgmDuck3;
        private ButtonControl btnPagingDuck4;
        private ButtonControl btnBgmDuck4;
        private ButtonControl btnPagingDuck5;
        private ButtonControl btnBgmDuck5;
        private ButtonControl btnPagingDuck6;
        private ButtonControl btnBgmDuck6;
        private ButtonControl btnPagingDuck7;
        private ButtonControl btnBgmDuck7;
        private ButtonControl btnPagingDuck8;
        private ButtonControl btnBgmDuck8;
        private Label labelZone2;
        private Label labelZone3;
        private Label labelZone4;
        private Label labelZone5;
        private Label labelZone6;
        private Label labelZone7;
        private Label labelZone8;
        private Label label8;
        private SliderEditControl sliderBgmDuckHold;
        private SliderEditControl sliderBgmDuckDepth;
        private SliderEditControl sliderBgmDuckThres;
        private Label label9;
        private Label label10;
        private Label label11;
        private Label label12;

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
            this.btnBgmDuck1 = new global::AlriVex.Controls.ButtonControl();
            this.titleId = new System.Windows.Forms.Label();
            this.titleName = new System.Windows.Forms.Label();
            this.titlePreChimes = new System.Windows.Forms.Label();
            this.titleGain = new System.Windows.Forms.Label();
            this.labelZone1 = new System.Windows.Forms.Label();
            this.btnPagingDuck1 = new global::AlriVex.Controls.ButtonControl();
            this.sliderPagingDuckDepth = new global::AlriVex.Controls.SliderEditControl();
            this.sliderPagingDuckHold = new global::AlriVex.Controls.SliderEditControl();
            this.btnPagingDuck2 = new global::AlriVex.Controls.ButtonControl();
            this.btnBgmDuck2 = new global::AlriVex.Controls.ButtonControl();
            this.btnPagingDuck3 = new global::AlriVex.Controls.ButtonControl();
            this.btnBgmDuck3 = new global::AlriVex.Controls.ButtonControl();
            this.btnPagingDuck4 = new global::AlriVex.Controls.ButtonControl();
            this.btnBgmDuck4 = new global::AlriVex.Controls.ButtonControl();
            this.btnPagingDuck5 = new global::AlriVex.Controls.ButtonControl();
            this.btnBgmDuck5 = new global::AlriVex.Controls.ButtonControl();
            this.btnPagingDuck6 = new global::AlriVex.Controls.ButtonControl();
            this.btnBgmDuck6 = new global::AlriVex.Controls.ButtonControl();
            this.btnPagingDuck7 = new global::AlriVex.Controls.ButtonControl();
            this.btnBgmDuck7 = new global::AlriVex.Controls.ButtonControl();
            this.btnPagingDuck8 = new global::AlriVex.Controls.ButtonControl();
            this.btnBgmDuck8 = new global::AlriVex.Controls.ButtonControl();
            this.labelZone2 = new System.Windows.Forms.Label();
            this.labelZone3 = new System.Windows.Forms.Label();
            this.labelZone4 = new System.Windows.Forms.Label();
            this.labelZone5 = new System.Windows.Forms.Label();
            this.labelZone6 = new System.Windows.Forms.Label();
            this.labelZone7 = new System.Windows.Forms.Label();
            this.labelZone8 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.sliderBgmDuckHold = new global::AlriVex.Controls.SliderEditControl();
            this.sliderBgmDuckDepth = new global::AlriVex.Controls.SliderEditControl();
            this.sliderBgmDuckThres = new global::AlriVex.Controls.SliderEditControl();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // btnBgmDuck1
            // 
            this.btnBgmDuck1.BackColor = System.Drawing.Color.Transparent;
            this.btnBgmDuck1.ButtonLed = global::AlriVex.Controls.ButtonControl.ButtonLedType.RectOnLeft;
            this.btnBgmDuck1.ButtonLedState = false;
            this.btnBgmDuck1.ButtonText = "IdOn";
            this.btnBgmDuck1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBgmDuck1.IsHoverEnabled = true;
            this.btnBgmDuck1.Location = new System.Drawing.Point(180, 77);
            this.btnBgmDuck1.Margin = new System.Windows.Forms.Padding(4);
            this.btnBgmDuck1.Name = "btnBgmDuck1";
            this.btnBgmDuck1.Size = new System.Drawing.Size(110, 40);
            this.btnBgmDuck1.TabIndex = 109;
            this.btnBgmDuck1.Tag = "1";
            this.btnBgmDuck1.UseSmallHoverHighlight = true;
            // 
            // titleId
            // 
            this.titleId.AutoEllipsis = true;
            this.titleId.BackColor = System.Drawing.Color.Transparent;
            this.titleId.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.titleId.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.titleId.Location = new System.Drawing.Point(40, 35);
            this.titleId.Name = "titleId";
            this.titleId.Size = new System.Drawing.Size(150, 30);
            this.titleId.TabIndex = 110;
            this.titleId.Text = "IdZone";
            this.titleId.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // titleName
            // 
            this.titleName.AutoEllipsis = true;
            this.titleName.BackColor = System.Drawing.Color.Transparent;
            this.titleName.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.titleName.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.titleName.Location = new System.Drawing.Point(175, 35);
            this.titleName.Name = "titleName";
            this.titleName.Size = new System.Drawing.Size(120, 30);
            this.titleName.TabIndex = 115;
            this.titleName.Text = "IdMixDucksBgm";
            this.titleName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // titlePreChimes
            // 
            this.titlePreChimes.AutoEllipsis = true;
            this.titlePreChimes.BackColor = System.Drawing.Color.Transparent;
            this.titlePreChimes.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.titlePreChimes.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.titlePreChimes.Location = new System.Drawing.Point(295, 35);
            this.titlePreChimes.Name = "titlePreChimes";
            this.titlePreChimes.Size = new System.Drawing.Size(140, 30);
            this.titlePreChimes.TabIndex = 116;
            this.titlePreChimes.Text = "IdPagingDucksMix";
            this.titlePreChimes.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // titleGain
            // 
            this.titleGain.BackColor = System.Drawing.Color.Transparent;
            this.titleGain.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.titleGain.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.titleGain.Location = new System.Drawing.Point(490, 442);
            this.titleGain.Name = "titleGain";
            this.titleGain.Size = new System.Drawing.Size(180, 30);
            this.titleGain.TabIndex = 118;
            this.titleGain.Text = "IdPagingDuckHoldTime";
            this.titleGain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelZone1
            // 
            this.labelZone1.AutoEllipsis = true;
            this.labelZone1.BackColor = System.Drawing.Color.Transparent;
            this.labelZone1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelZone1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.labelZone1.Location = new System.Drawing.Point(40, 82);
            this.labelZone1.Name = "labelZone1";
            this.labelZone1.Size = new System.Drawing.Size(130, 30);
            this.labelZone1.TabIndex = 121;
            this.labelZone1.Tag = "1";
            this.labelZone1.Text = "Zone Name 1";
            this.labelZone1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnPagingDuck1
            // 
            this.btnPagingDuck1.BackColor = System.Drawing.Color.Transparent;
            this.btnPagingDuck1.ButtonLed = global::AlriVex.Controls.ButtonControl.ButtonLedType.RectOnLeft;
            this.btnPagingDuck1.ButtonLedState = false;
            this.btnPagingDuck1.ButtonText = "IdOn";
            this.btnPagingDuck1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPagingDuck1.IsHoverEnabled = true;
            this.btnPagingDuck1.Location = new System.Drawing.Point(310, 77);
            this.btnPagingDuck1.Margin = new System.Windows.Forms.Padding(4);
            this.btnPagingDuck1.Name = "btnPagingDuck1";
            this.btnPagingDuck1.Size = new System.Drawing.Size(110, 40);
            this.btnPagingDuck1.TabIndex = 123;
            this.btnPagingDuck1.Tag = "1";
            this.btnPagingDuck1.UseSmallHoverHighlight = true;
            // 
            // sliderPagingDuckDepth
            // 
            this.sliderPagingDuckDepth.BackColor = System.Drawing.Color.Transparent;
            this.sliderPagingDuckDepth.EditWidth = 80;
            this.sliderPagingDuckDepth.IsLogScale = false;
            this.sliderPagingDuckDepth.Location = new System.Drawing.Point(480, 378);
            this.sliderPagingDuckDepth.MaxValue = 12D;
            this.sliderPagingDuckDepth.MinValue = -12D;
            this.sliderPagingDuckDepth.Name = "sliderPagingDuckDepth";
            this.sliderPagingDuckDepth.Size = new System.Drawing.Size(220, 38);
            this.sliderPagingDuckDepth.SliderRounding = 1;
            this.sliderPagingDuckDepth.SnapIncrement = 3D;
            this.sliderPagingDuckDepth.TabIndex = 127;
            this.sliderPagingDuckDepth.Tag = "3";
            this.sliderPagingDuckDepth.Units = "dB";
            this.sliderPagingDuckDepth.UseSnapIncrement = false;
            this.sliderPagingDuckDepth.Value = 0D;
            // 
            // sliderPagingDuckHold
            // 
            this.sliderPagingDuckHold.BackColor = System.Drawing.Color.Transparent;
            this.sliderPagingDuckHold.EditWidth = 80;
            this.sliderPagingDuckHold.IsLogScale = false;
            this.sliderPagingDuckHold.Location = new System.Drawing.Point(480, 468);
            this.sliderPagingDuckHold.MaxValue = 12D;
            this.sliderPagingDuckHold.MinValue = -12D;
            this.sliderPagingDuckHold.Name = "sliderPagingDuckHold";
            this.sliderPagingDuckHold.Size = new System.Drawing.Size(220, 38);
            this.sliderPagingDuckHold.SliderRounding = 2;
            this.sliderPagingDuckHold.SnapIncrement = 3D;
            this.sliderPagingDuckHold.TabIndex = 132;
            this.sliderPagingDuckHold.Tag = "4";
            this.sliderPagingDuckHold.Units = "sec";
            this.sliderPagingDuckHold.UseSnapIncrement = false;
            this.sliderPagingDuckHold.Value = 0D;
            // 
            // btnPagingDuck2
            // 
            this.btnPagingDuck2.BackColor = System.Drawing.Color.Transparent;
            this.btnPagingDuck2.ButtonLed = global::AlriVex.Controls.ButtonControl.ButtonLedType.RectOnLeft;
            this.btnPagingDuck2.ButtonLedState = false;
            this.btnPagingDuck2.ButtonText = "IdOn";
            this.btnPagingDuck2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPagingDuck2.IsHoverEnabled = true;
            this.btnPagingDuck2.Location = new System.Drawing.Point(310, 137);
            this.btnPagingDuck2.Margin = new System.Windows.Forms.Padding(4);
            this.btnPagingDuck2.Name = "btnPagingDuck2";
            this.btnPagingDuck2.Size = new System.Drawing.Size(110, 40);
            this.btnPagingDuck2.TabIndex = 138;
            this.btnPagingDuck2.Tag = "2";
            this.btnPagingDuck2.UseSmallHoverHighlight = true;
            // 
            // btnBgmDuck2
            // 
            this.btnBgmDuck2.BackColor = System.Drawing.Color.Transparent;
            this.btnBgmDuck2.ButtonLed = global::AlriVex.Controls.ButtonControl.ButtonLedType.RectOnLeft;
            this.btnBgmDuck2.ButtonLedState = false;
            this.btnBgmDuck2.ButtonText = "IdOn";
            this.btnBgmDuck2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBgmDuck2.IsHoverEnabled = true;
            this.btnBgmDuck2.Location = new System.Drawing.Point(180, 137);
            this.btnBgmDuck2.Margin = new System.Windows.Forms.Padding(4);
            this.btnBgmDuck2.Name = "btnBgmDuck2";
            this.btnBgmDuck2.Size = new System.Drawing.Size(110, 40);
            this.btnBgmDuck2.TabIndex = 137;
            this.btnBgmDuck2.Tag = "2";
            this.btnBgmDuck2.UseSmallHoverHighlight = true;
            // 
            // btnPagingDuck3
            // 
            this.btnPagingDuck3.BackColor = System.Drawing.Color.Transparent;
            this.btnPagingDuck3.ButtonLed = global::AlriVex.Controls.ButtonControl.ButtonLedType.RectOnLeft;
            this.btnPagingDuck3.ButtonLedState = false;
            this.btnPagingDuck3.ButtonText = "IdOn";
            this.btnPagingDuck3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPagingDuck3.IsHoverEnabled = true;
            this.btnPagingDuck3.Location = new System.Drawing.Point(310, 197);
            this.btnPagingDuck3.Margin = new System.Windows.Forms.Padding(4);
            this.btnPagingDuck3.Name = "btnPagingDuck3";
            this.btnPagingDuck3.Size = new System.Drawing.Size(110, 40);
            this.btnPagingDuck3.TabIndex = 140;
            this.btnPagingDuck3.Tag = "3";
            this.btnPagingDuck3.UseSmallHoverHighlight = true;
            // 
            // btnBgmDuck3
            // 
            this.btnBgmDuck3.BackColor = System.Drawing.Color.Transparent;
            this.btnBgmDuck3.ButtonLed = global::AlriVex.Controls.ButtonControl.ButtonLedType.RectOnLeft;
            this.btnBgmDuck3.ButtonLedState = false;
            this.btnBgmDuck3.ButtonText = "IdOn";
            this.btnBgmDuck3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBgmDuck3.IsHoverEnabled = true;
            this.btnBgmDuck3.Location = new System.Drawing.Point(180, 197);
            this.btnBgmDuck3.Margin = new System.Windows.Forms.Padding(4);
            this.btnBgmDuck3.Name = "btnBgmDuck3";
            this.btnBgmDuck3.Size = new System.Drawing.Size(110, 40);
            this.btnBgmDuck3.TabIndex = 139;
            this.btnBgmDuck3.Tag = "3";
            this.btnBgmDuck3.UseSmallHoverHighlight = true;
            // 
            // btnPagingDuck4
            // 
            this.btnPagingDuck4.BackColor = System.Drawing.Color.Transparent;
            this.btnPagingDuck4.ButtonLed = global::AlriVex.Controls.ButtonControl.ButtonLedType.RectOnLeft;
            this.btnPagingDuck4.ButtonLedState = false;
            this.btnPagingDuck4.ButtonText = "IdOn";
            this.btnPagingDuck4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPagingDuck4.IsHoverEnabled = true;
            this.btnPagingDuck4.Location = new System.Drawing.Point(310, 257);
            this.btnPagingDuck4.Margin = new System.Windows.Forms.Padding(4);
            this.btnPagingDuck4.Name = "btnPagingDuck4";
            this.btnPagingDuck4.Size = new System.Drawing.Size(110, 40);
            this.btnPagingDuck4.TabIndex = 142;
            this.btnPagingDuck4.Tag = "4";
            this.btnPagingDuck4.UseSmallHoverHighlight = true;
            // 
            // btnBgmDuck4
            // 
            this.btnBgmDuck4.BackColor = System.Drawing.Color.Transparent;
            this.btnBgmDuck4.ButtonLed = global::AlriVex.Controls.ButtonControl.ButtonLedType.RectOnLeft;
            this.btnBgmDuck4.ButtonLedState = false;
            this.btnBgmDuck4.ButtonText = "IdOn";
            this.btnBgmDuck4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBgmDuck4.IsHoverEnabled = true;
            this.btnBgmDuck4.Location = new System.Drawing.Point(180, 257);
            this.btnBgmDuck4.Margin = new System.Windows.Forms.Padding(4);
            this.btnBgmDuck4.Name = "btnBgmDuck4";
            this.btnBgmDuck4.Size = new System.Drawing.Size(110, 40);
            this.btnBgmDuck4.TabIndex = 141;
            this.btnBgmDuck4.Tag = "4";
            this.btnBgmDuck4.UseSmallHoverHighlight = true;
            // 
            // btnPagingDuck5
            // 
            this.btnPagingDuck5.BackColor = System.Drawing.Color.Transparent;
            this.btnPagingDuck5.ButtonLed = global::AlriVex.Controls.ButtonControl.ButtonLedType.RectOnLeft;
            this.btnPagingDuck5.ButtonLedState = false;
            this.btnPagingDuck5.ButtonText = "IdOn";
            this.btnPagingDuck5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPagingDuck5.IsHoverEnabled = true;
            this.btnPagingDuck5.Location = new System.Drawing.Point(310, 317);
            this.btnPagingDuck5.Margin = new System.Windows.Forms.Padding(4);
            this.btnPagingDuck5.Name = "btnPagingDuck5";
            this.btnPagingDuck5.Size = new System.Drawing.Size(110, 40);
            this.btnPagingDuck5.TabIndex = 144;
            this.btnPagingDuck5.Tag = "5";
            this.btnPagingDuck5.UseSmallHoverHighlight = true;
            // 
            // btnBgmDuck5
            // 
            this.btnBgmDuck5.BackColor = System.Drawing.Color.Transparent;
            this.btnBgmDuck5.ButtonLed = global::AlriVex.Controls.ButtonControl.ButtonLedType.RectOnLeft;
            this.btnBgmDuck5.ButtonLedState = false;
            this.btnBgmDuck5.ButtonText = "IdOn";
            this.btnBgmDuck5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBgmDuck5.IsHoverEnabled = true;
            this.btnBgmDuck5.Location = new System.Drawing.Point(180, 317);
            this.btnBgmDuck5.Margin = new System.Windows.Forms.Padding(4);
            this.btnBgmDuck5.Name = "btnBgmDuck5";
            this.btnBgmDuck5.Size = new System.Drawing.Size(110, 40);
            this.btnBgmDuck5.TabIndex = 143;
            this.btnBgmDuck5.Tag = "5";
            this.btnBgmDuck5.UseSmallHoverHighlight = true;
            // 
            // btnPagingDuck6
            // 
            this.btnPagingDuck6.BackColor = System.Drawing.Color.Transparent;
            this.btnPagingDuck6.ButtonLed = global::AlriVex.Controls.ButtonControl.ButtonLedType.RectOnLeft;
            this.btnPagingDuck6.ButtonLedState = false;
            this.btnPagingDuck6.ButtonText = "IdOn";
            this.btnPagingDuck6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPagingDuck6.IsHoverEnabled = true;
            this.btnPagingDuck6.Location = new System.Drawing.Point(310, 377);
            this.btnPagingDuck6.Margin = new System.Windows.Forms.Padding(4);
            this.btnPagingDuck6.Name = "btnPagingDuck6";
            this.btnPagingDuck6.Size = new System.Drawing.Size(110, 40);
            this.btnPagingDuck6.TabIndex = 146;
            this.btnPagingDuck6.Tag = "6";
            this.btnPagingDuck6.UseSmallHoverHighlight = true;
            // 
            // btnBgmDuck6
            // 
            this.btnBgmDuck6.BackColor = System.Drawing.Color.Transparent;
            this.btnBgmDuck6.ButtonLed = global::AlriVex.Controls.ButtonControl.ButtonLedType.RectOnLeft;
            this.btnBgmDuck6.ButtonLedState = false;
            this.btnBgmDuck6.ButtonText = "IdOn";
            this.btnBgmDuck6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBgmDuck6.IsHoverEnabled = true;
            this.btnBgmDuck6.Location = new System.Drawing.Point(180, 377);
            this.btnBgmDuck6.Margin = new System.Windows.Forms.Padding(4);
            this.btnBgmDuck6.Name = "btnBgmDuck6";
            this.btnBgmDuck6.Size = new System.Drawing.Size(110, 40);
            this.btnBgmDuck6.TabIndex = 145;
            this.btnBgmDuck6.Tag = "6";
            this.btnBgmDuck6.UseSmallHoverHighlight = true;
            // 
            // btnPagingDuck7
            // 
            this.btnPagingDuck7.BackColor = System.Drawing.Color.Transparent;
            this.btnPagingDuck7.ButtonLed = global::AlriVex.Controls.ButtonControl.ButtonLedType.RectOnLeft;
            this.btnPagingDuck7.ButtonLedState = false;
            this.btnPagingDuck7.ButtonText = "IdOn";
            this.btnPagingDuck7.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPagingDuck7.IsHoverEnabled = true;
            this.btnPagingDuck7.Location = new System.Drawing.Point(310, 437);
            this.btnPagingDuck7.Margin = new System.Windows.Forms.Padding(4);
            this.btnPagingDuck7.Name = "btnPagingDuck7";
            this.btnPagingDuck7.Size = new System.Drawing.Size(110, 40);
            this.btnPagingDuck7.TabIndex = 148;
            this.btnPagingDuck7.Tag = "7";
            this.btnPagingDuck7.UseSmallHoverHighlight = true;
            // 
            // btnBgmDuck7
            // 
            this.btnBgmDuck7.BackColor = System.Drawing.Color.Transparent;
            this.btnBgmDuck7.ButtonLed = global::AlriVex.Controls.ButtonControl.ButtonLedType.RectOnLeft;
            this.btnBgmDuck7.ButtonLedState = false;
            this.btnBgmDuck7.ButtonText = "IdOn";
            this.btnBgmDuck7.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBgmDuck7.IsHoverEnabled = true;
            this.btnBgmDuck7.Location = new System.Drawing.Point(180, 437);
            this.btnBgmDuck7.Margin = new System.Windows.Forms.Padding(4);
            this.btnBgmDuck7.Name = "btnBgmDuck7";
            this.btnBgmDuck7.Size = new System.Drawing.Size(110, 40);
            this.btnBgmDuck7.TabIndex = 147;
            this.btnBgmDuck7.Tag = "7";
            this.btnBgmDuck7.UseSmallHoverHighlight = true;
            // 
            // btnPagingDuck8
            // 
            this.btnPagingDuck8.BackColor = System.Drawing.Color.Transparent;
            this.btnPagingDuck8.ButtonLed = global::AlriVex.Controls.ButtonControl.ButtonLedType.RectOnLeft;
            this.btnPagingDuck8.ButtonLedState = false;
            this.btnPagingDuck8.ButtonText = "IdOn";
            this.btnPagingDuck8.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPagingDuck8.IsHoverEnabled = true;
            this.btnPagingDuck8.Location = new System.Drawing.Point(310, 497);
            this.btnPagingDuck8.Margin = new System.Windows.Forms.Padding(4);
            this.btnPagingDuck8.Name = "btnPagingDuck8";
            this.btnPagingDuck8.Size = new System.Drawing.Size(110, 40);
            this.btnPagingDuck8.TabIndex = 150;
            this.btnPagingDuck8.Tag = "8";
            this.btnPagingDuck8.UseSmallHoverHighlight = true;
            // 
            // btnBgmDuck8
            // 
            this.btnBgmDuck8.BackColor = System.Drawing.Color.Transparent;
            this.btnBgmDuck8.ButtonLed = global::AlriVex.Controls.ButtonControl.ButtonLedType.RectOnLeft;
            this.btnBgmDuck8.ButtonLedState = false;
            this.btnBgmDuck8.ButtonText = "IdOn";
            this.btnBgmDuck8.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBgmDuck8.IsHoverEnabled = true;
            this.btnBgmDuck8.Location = new System.Drawing.Point(180, 497);
            this.btnBgmDuck8.Margin = new System.Windows.Forms.Padding(4);
            this.btnBgmDuck8.Name = "btnBgmDuck8";
            this.btnBgmDuck8.Size = new System.Drawing.Size(110, 40);
            this.btnBgmDuck8.TabIndex = 149;
            this.btnBgmDuck8.Tag = "8";
            this.btnBgmDuck8.UseSmallHoverHighlight = true;
            // 
            // labelZone2
            // 
            this.labelZone2.AutoEllipsis = true;
            this.labelZone2.BackColor = System.Drawing.Color.Transparent;
            this.labelZone2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelZone2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.labelZone2.Location = new System.Drawing.Point(40, 142);
            this.labelZone2.Name = "labelZone2";
            this.labelZone2.Size = new System.Drawing.Size(130, 30);
            this.labelZone2.TabIndex = 151;
            this.labelZone2.Tag = "2";
            this.labelZone2.Text = "Zone Name 2";
            this.labelZone2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelZone3
            // 
            this.labelZone3.AutoEllipsis = true;
            this.labelZone3.BackColor = System.Drawing.Color.Transparent;
            this.labelZone3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelZone3.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.labelZone3.Location = new System.Drawing.Point(40, 202);
            this.labelZone3.Name = "labelZone3";
            this.labelZone3.Size = new System.Drawing.Size(130, 30);
            this.labelZone3.TabIndex = 152;
            this.labelZone3.Tag = "3";
            this.labelZone3.Text = "Zone Name 3";
            this.labelZone3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelZone4
            // 
            this.labelZone4.AutoEllipsis = true;
            this.labelZone4.BackColor = System.Drawing.Color.Transparent;
            this.labelZone4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelZone4.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.labelZone4.Location = new System.Drawing.Point(40, 262);
            this.labelZone4.Name = "labelZone4";
            this.labelZone4.Size = new System.Drawing.Size(130, 30);
            this.labelZone4.TabIndex = 153;
            this.labelZone4.Tag = "4";
            this.labelZone4.Text = "Zone Name 4";
            this.labelZone4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelZone5
            // 
            this.labelZone5.AutoEllipsis = true;
            this.labelZone5.BackColor = System.Drawing.Color.Transparent;
            this.labelZone5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelZone5.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.labelZone5.Location = new System.Drawing.Point(40, 322);
            this.labelZone5.Name = "labelZone5";
            this.labelZone5.Size = new System.Drawing.Size(130, 30);
            this.labelZone5.TabIndex = 154;
            this.labelZone5.Tag = "5";
            this.labelZone5.Text = "Zone Name 5";
            this.labelZone5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelZone6
            // 
            this.labelZone6.AutoEllipsis = true;
            this.labelZone6.BackColor = System.Drawing.Color.Transparent;
            this.labelZone6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelZone6.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.labelZone6.Location = new System.Drawing.Point(40, 382);
            this.labelZone6.Name = "labelZone6";
            this.labelZone6.Size = new System.Drawing.Size(130, 30);
            this.labelZone6.TabIndex = 155;
            this.labelZone6.Tag = "6";
            this.labelZone6.Text = "Zone Name 6";
            this.labelZone6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelZone7
            // 
            this.labelZone7.AutoEllipsis = true;
            this.labelZone7.BackColor = System.Drawing.Color.Transparent;
            this.labelZone7.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelZone7.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.labelZone7.Location = new System.Drawing.Point(40, 442);
            this.labelZone7.Name = "labelZone7";
            this.labelZone7.Size = new System.Drawing.Size(130, 30);
            this.labelZone7.TabIndex = 156;
            this.labelZone7.Tag = "7";
            this.labelZone7.Text = "Zone Name 7";
            this.labelZone7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelZone8
            // 
            this.labelZone8.AutoEllipsis = true;
            this.labelZone8.BackColor = System.Drawing.Color.Transparent;
            this.labelZone8.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelZone8.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.labelZone8.Location = new System.Drawing.Point(40, 502);
            this.labelZone8.Name = "labelZone8";
            this.labelZone8.Size = new System.Drawing.Size(130, 30);
            this.labelZone8.TabIndex = 157;
            this.labelZone8.Tag = "8";
            this.labelZone8.Text = "Zone Name 8";
            this.labelZone8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label8.Location = new System.Drawing.Point(490, 352);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(180, 30);
            this.label8.TabIndex = 158;
            this.label8.Text = "IdPagingDuckDepth";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // sliderBgmDuckHold
            // 
            this.sliderBgmDuckHold.BackColor = System.Drawing.Color.Transparent;
            this.sliderBgmDuckHold.EditWidth = 80;
            this.sliderBgmDuckHold.IsLogScale = false;
            this.sliderBgmDuckHold.Location = new System.Drawing.Point(480, 288);
            this.sliderBgmDuckHold.MaxValue = 12D;
            this.sliderBgmDuckHold.MinValue = -12D;
            this.sliderBgmDuckHold.Name = "sliderBgmDuckHold";
            this.sliderBgmDuckHold.Size = new System.Drawing.Size(220, 38);
            this.sliderBgmDuckHold.SliderRounding = 2;
            this.sliderBgmDuckHold.SnapIncrement = 3D;
            this.sliderBgmDuckHold.TabIndex = 159;
            this.sliderBgmDuckHold.Tag = "3";
            this.sliderBgmDuckHold.Units = "sec";
            this.sliderBgmDuckHold.UseSnapIncrement = false;
            this.sliderBgmDuckHold.Value = 0D;
            // 
            // sliderBgmDuckDepth
            // 
            this.sliderBgmDuckDepth.BackColor = System.Drawing.Color.Transparent;
            this.sliderBgmDuckDepth.EditWidth = 80;
            this.sliderBgmDuckDepth.IsLogScale = false;
            this.sliderBgmDuckDepth.Location = new System.Drawing.Point(480, 198);
            this.sliderBgmDuckDepth.MaxValue = 12D;
            this.sliderBgmDuckDepth.MinValue = -12D;
            this.sliderBgmDuckDepth.Name = "sliderBgmDuckDepth";
            this.sliderBgmDuckDepth.Size = new System.Drawing.Size(220, 38);
            this.sliderBgmDuckDepth.SliderRounding = 1;
            this.sliderBgmDuckDepth.SnapIncrement = 3D;
            this.sliderBgmDuckDepth.TabIndex = 160;
            this.sliderBgmDuckDepth.Tag = "3";
            this.sliderBgmDuckDepth.Units = "dB";
            this.sliderBgmDuckDepth.UseSnapIncrement = false;
            this.sliderBgmDuckDepth.Value = 0D;
            // 
            // sliderBgmDuckThres
            // 
            this.sliderBgmDuckThres.BackColor = System.Drawing.Color.Transparent;
            this.sliderBgmDuckThres.EditWidth = 80;
            this.sliderBgmDuckThres.IsLogScale = false;
            this.sliderBgmDuckThres.Location = new System.Drawing.Point(480, 108);
            this.sliderBgmDuckThres.MaxValue = 12D;
            this.sliderBgmDuckThres.MinValue = -12D;
            this.sliderBgmDuckThres.Name = "sliderBgmDuckThres";
            this.sliderBgmDuckThres.Size = new System.Drawing.Size(220, 38);
            this.sliderBgmDuckThres.SliderRounding = 1;
            this.sliderBgmDuckThres.SnapIncrement = 3D;
            this.sliderBgmDuckThres.TabIndex = 161;
            this.sliderBgmDuckThres.Tag = "3";
            this.sliderBgmDuckThres.Units = "dB";
            this.sliderBgmDuckThres.UseSnapIncrement = false;
            this.sliderBgmDuckThres.Value = 0D;
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label9.Location = new System.Drawing.Point(490, 82);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(180, 30);
            this.label9.TabIndex = 162;
            this.label9.Text = "IdBgmDuckThreshold";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label10.Location = new System.Drawing.Point(490, 172);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(180, 30);
            this.label10.TabIndex = 163;
            this.label10.Text = "IdBgmDuckDepth";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label11.Location = new System.Drawing.Point(490, 262);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(180, 30);
            this.label11.TabIndex = 164;
            this.label11.Text = "IdBgmDuckHoldTime";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label12
            // 
            this.label12.AutoEllipsis = true;
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label12.Location = new System.Drawing.Point(490, 35);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(200, 30);
            this.label12.TabIndex = 165;
            this.label12.Text = "IdGlobalDuckerSettings";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // DuckingSetupControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::PotProcessor.Properties.Resources.ImgProcDuckerSetupNew;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.titleGain);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.sliderBgmDuckThres);
            this.Controls.Add(this.sliderBgmDuckDepth);
            this.Controls.Add(this.sliderBgmDuckHold);
            this.Controls.Add(this.sliderPagingDuckHold);
            this.Controls.Add(this.sliderPagingDuckDepth);
            this.Controls.Add(this.labelZone8);
            this.Controls.Add(this.labelZone7);
            this.Controls.Add(this.labelZone6);
            this.Controls.Add(this.labelZone5);
            this.Controls.Add(this.labelZone4);
            this.Controls.Add(this.labelZone3);
            this.Controls.Add(this.labelZone2);
            this.Controls.Add(this.btnPagingDuck8);
            this.Controls.Add(this.btnBgmDuck8);
            this.Controls.Add(this.btnPagingDuck7);
            this.Controls.Add(this.btnBgmDuck7);
            this.Controls.Add(this.btnPagingDuck6);
            this.Controls.Add(this.btnBgmDuck6);
            this.Controls.Add(this.btnPagingDuck5);
            this.Controls.Add(this.btnBgmDuck5);
            this.Controls.Add(this.btnPagingDuck4);
            this.Controls.Add(this.btnBgmDuck4);
            this.Controls.Add(this.btnPagingDuck3);
            this.Controls.Add(this.btnBgmDuck3);
            this.Controls.Add(this.btnPagingDuck2);
            this.Controls.Add(this.btnBgmDuck2);
            this.Controls.Add(this.btnPagingDuck1);
            this.Controls.Add(this.labelZone1);
            this.Controls.Add(this.titlePreChimes);
            this.Controls.Add(this.titleName);
            this.Controls.Add(this.titleId);
            this.Controls.Add(this.btnBgmDuck1);
            this.Name = "DuckingSetupControl";
            this.Size = new System.Drawing.Size(737, 570);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
