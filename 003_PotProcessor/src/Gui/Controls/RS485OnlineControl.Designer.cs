namespace PotProcessor.Gui.Controls
{
    partial class RS485OnlineControl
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
            this.ledCp1 = new AlriVex.Controls.LedControl();
            this.ledCp2 = new AlriVex.Controls.LedControl();
            this.ledCp3 = new AlriVex.Controls.LedControl();
            this.ledCp4 = new AlriVex.Controls.LedControl();
            this.ledCp5 = new AlriVex.Controls.LedControl();
            this.ledCp6 = new AlriVex.Controls.LedControl();
            this.ledCp7 = new AlriVex.Controls.LedControl();
            this.ledCp8 = new AlriVex.Controls.LedControl();
            this.label2 = new System.Windows.Forms.Label();
            this.labelCp1 = new System.Windows.Forms.Label();
            this.labelCp2 = new System.Windows.Forms.Label();
            this.labelCp3 = new System.Windows.Forms.Label();
            this.labelCp4 = new System.Windows.Forms.Label();
            this.labelCp5 = new System.Windows.Forms.Label();
            this.labelCp6 = new System.Windows.Forms.Label();
            this.labelCp7 = new System.Windows.Forms.Label();
            this.labelCp8 = new System.Windows.Forms.Label();
            this.labelCp16 = new System.Windows.Forms.Label();
            this.labelCp15 = new System.Windows.Forms.Label();
            this.labelCp14 = new System.Windows.Forms.Label();
            this.labelCp13 = new System.Windows.Forms.Label();
            this.labelCp12 = new System.Windows.Forms.Label();
            this.labelCp11 = new System.Windows.Forms.Label();
            this.labelCp10 = new System.Windows.Forms.Label();
            this.labelCp9 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.ledCp16 = new AlriVex.Controls.LedControl();
            this.ledCp15 = new AlriVex.Controls.LedControl();
            this.ledCp14 = new AlriVex.Controls.LedControl();
            this.ledCp13 = new AlriVex.Controls.LedControl();
            this.ledCp12 = new AlriVex.Controls.LedControl();
            this.ledCp11 = new AlriVex.Controls.LedControl();
            this.ledCp10 = new AlriVex.Controls.LedControl();
            this.ledCp9 = new AlriVex.Controls.LedControl();
            this.labelCs8 = new System.Windows.Forms.Label();
            this.labelCs7 = new System.Windows.Forms.Label();
            this.labelCs6 = new System.Windows.Forms.Label();
            this.labelCs5 = new System.Windows.Forms.Label();
            this.labelCs4 = new System.Windows.Forms.Label();
            this.labelCs3 = new System.Windows.Forms.Label();
            this.labelCs2 = new System.Windows.Forms.Label();
            this.labelCs1 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.ledCs8 = new AlriVex.Controls.LedControl();
            this.ledCs7 = new AlriVex.Controls.LedControl();
            this.ledCs6 = new AlriVex.Controls.LedControl();
            this.ledCs5 = new AlriVex.Controls.LedControl();
            this.ledCs4 = new AlriVex.Controls.LedControl();
            this.ledCs3 = new AlriVex.Controls.LedControl();
            this.ledCs2 = new AlriVex.Controls.LedControl();
            this.ledCs1 = new AlriVex.Controls.LedControl();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // ledCp1
            // 
            this.ledCp1.BackColor = System.Drawing.Color.Transparent;
            this.ledCp1.Led = AlriVex.Controls.LedControl.LedType.Green;
            this.ledCp1.LedState = false;
            this.ledCp1.Location = new System.Drawing.Point(67, 69);
            this.ledCp1.Name = "ledCp1";
            this.ledCp1.Size = new System.Drawing.Size(18, 18);
            this.ledCp1.TabIndex = 1;
            this.ledCp1.UseDiffuseGlow = true;
            // 
            // ledCp2
            // 
            this.ledCp2.BackColor = System.Drawing.Color.Transparent;
            this.ledCp2.Led = AlriVex.Controls.LedControl.LedType.Green;
            this.ledCp2.LedState = false;
            this.ledCp2.Location = new System.Drawing.Point(67, 97);
            this.ledCp2.Name = "ledCp2";
            this.ledCp2.Size = new System.Drawing.Size(18, 18);
            this.ledCp2.TabIndex = 2;
            this.ledCp2.UseDiffuseGlow = true;
            // 
            // ledCp3
            // 
            this.ledCp3.BackColor = System.Drawing.Color.Transparent;
            this.ledCp3.Led = AlriVex.Controls.LedControl.LedType.Green;
            this.ledCp3.LedState = false;
            this.ledCp3.Location = new System.Drawing.Point(67, 125);
            this.ledCp3.Name = "ledCp3";
            this.ledCp3.Size = new System.Drawing.Size(18, 18);
            this.ledCp3.TabIndex = 3;
            this.ledCp3.UseDiffuseGlow = true;
            // 
            // ledCp4
            // 
            this.ledCp4.BackColor = System.Drawing.Color.Transparent;
            this.ledCp4.Led = AlriVex.Controls.LedControl.LedType.Green;
            this.ledCp4.LedState = false;
            this.ledCp4.Location = new System.Drawing.Point(67, 153);
            this.ledCp4.Name = "ledCp4";
            this.ledCp4.Size = new System.Drawing.Size(18, 18);
            this.ledCp4.TabIndex = 4;
            this.ledCp4.UseDiffuseGlow = true;
            // 
            // ledCp5
            // 
            this.ledCp5.BackColor = System.Drawing.Color.Transparent;
            this.ledCp5.Led = AlriVex.Controls.LedControl.LedType.Green;
            this.ledCp5.LedState = false;
            this.ledCp5.Location = new System.Drawing.Point(67, 181);
            this.ledCp5.Name = "ledCp5";
            this.ledCp5.Size = new System.Drawing.Size(18, 18);
            this.ledCp5.TabIndex = 5;
            this.ledCp5.UseDiffuseGlow = true;
            // 
            // ledCp6
            // 
            this.ledCp6.BackColor = System.Drawing.Color.Transparent;
            this.ledCp6.Led = AlriVex.Controls.LedControl.LedType.Green;
            this.ledCp6.LedState = false;
            this.ledCp6.Location = new System.Drawing.Point(67, 209);
            this.ledCp6.Name = "ledCp6";
            this.ledCp6.Size = new System.Drawing.Size(18, 18);
            this.ledCp6.TabIndex = 6;
            this.ledCp6.UseDiffuseGlow = true;
            // 
            // ledCp7
            // 
            this.ledCp7.BackColor = System.Drawing.Color.Transparent;
            this.ledCp7.Led = AlriVex.Controls.LedControl.LedType.Green;
            this.ledCp7.LedState = false;
            this.ledCp7.Location = new System.Drawing.Point(67, 237);
            this.ledCp7.Name = "ledCp7";
            this.ledCp7.Size = new System.Drawing.Size(18, 18);
            this.ledCp7.TabIndex = 7;
            this.ledCp7.UseDiffuseGlow = true;
            // 
            // ledCp8
            // 
            this.ledCp8.BackColor = System.Drawing.Color.Transparent;
            this.ledCp8.Led = AlriVex.Controls.LedControl.LedType.Green;
            this.ledCp8.LedState = false;
            this.ledCp8.Location = new System.Drawing.Point(67, 265);
            this.ledCp8.Name = "ledCp8";
            this.ledCp8.Size = new System.Drawing.Size(18, 18);
            this.ledCp8.TabIndex = 8;
            this.ledCp8.UseDiffuseGlow = true;
            // 
            // label2
            // 
            this.label2.AutoEllipsis = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.label2, "");
            this.label2.Location = new System.Drawing.Point(69, 30);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(180, 30);
            this.label2.TabIndex = 165;
            this.label2.Text = "IdControlPanels18";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCp1
            // 
            this.labelCp1.AutoEllipsis = true;
            this.labelCp1.BackColor = System.Drawing.Color.Transparent;
            this.labelCp1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCp1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.labelCp1, "");
            this.labelCp1.Location = new System.Drawing.Point(97, 63);
            this.labelCp1.Name = "labelCp1";
            this.labelCp1.Size = new System.Drawing.Size(126, 30);
            this.labelCp1.TabIndex = 166;
            this.labelCp1.Text = "IdControlPanel";
            this.labelCp1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCp2
            // 
            this.labelCp2.AutoEllipsis = true;
            this.labelCp2.BackColor = System.Drawing.Color.Transparent;
            this.labelCp2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCp2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.labelCp2, "");
            this.labelCp2.Location = new System.Drawing.Point(97, 91);
            this.labelCp2.Name = "labelCp2";
            this.labelCp2.Size = new System.Drawing.Size(126, 30);
            this.labelCp2.TabIndex = 167;
            this.labelCp2.Text = "IdControlPanel";
            this.labelCp2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCp3
            // 
            this.labelCp3.AutoEllipsis = true;
            this.labelCp3.BackColor = System.Drawing.Color.Transparent;
            this.labelCp3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCp3.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.labelCp3, "");
            this.labelCp3.Location = new System.Drawing.Point(97, 119);
            this.labelCp3.Name = "labelCp3";
            this.labelCp3.Size = new System.Drawing.Size(126, 30);
            this.labelCp3.TabIndex = 168;
            this.labelCp3.Text = "IdControlPanel";
            this.labelCp3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCp4
            // 
            this.labelCp4.AutoEllipsis = true;
            this.labelCp4.BackColor = System.Drawing.Color.Transparent;
            this.labelCp4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCp4.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.labelCp4, "");
            this.labelCp4.Location = new System.Drawing.Point(97, 147);
            this.labelCp4.Name = "labelCp4";
            this.labelCp4.Size = new System.Drawing.Size(126, 30);
            this.labelCp4.TabIndex = 169;
            this.labelCp4.Text = "IdControlPanel";
            this.labelCp4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCp5
            // 
            this.labelCp5.AutoEllipsis = true;
            this.labelCp5.BackColor = System.Drawing.Color.Transparent;
            this.labelCp5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCp5.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.labelCp5, "");
            this.labelCp5.Location = new System.Drawing.Point(97, 175);
            this.labelCp5.Name = "labelCp5";
            this.labelCp5.Size = new System.Drawing.Size(126, 30);
            this.labelCp5.TabIndex = 170;
            this.labelCp5.Text = "IdControlPanel";
            this.labelCp5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCp6
            // 
            this.labelCp6.AutoEllipsis = true;
            this.labelCp6.BackColor = System.Drawing.Color.Transparent;
            this.labelCp6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCp6.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.labelCp6, "");
            this.labelCp6.Location = new System.Drawing.Point(97, 203);
            this.labelCp6.Name = "labelCp6";
            this.labelCp6.Size = new System.Drawing.Size(126, 30);
            this.labelCp6.TabIndex = 171;
            this.labelCp6.Text = "IdControlPanel";
            this.labelCp6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCp7
            // 
            this.labelCp7.AutoEllipsis = true;
            this.labelCp7.BackColor = System.Drawing.Color.Transparent;
            this.labelCp7.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCp7.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.labelCp7, "");
            this.labelCp7.Location = new System.Drawing.Point(97, 231);
            this.labelCp7.Name = "labelCp7";
            this.labelCp7.Size = new System.Drawing.Size(126, 30);
            this.labelCp7.TabIndex = 172;
            this.labelCp7.Text = "IdControlPanel";
            this.labelCp7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCp8
            // 
            this.labelCp8.AutoEllipsis = true;
            this.labelCp8.BackColor = System.Drawing.Color.Transparent;
            this.labelCp8.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCp8.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.labelCp8, "");
            this.labelCp8.Location = new System.Drawing.Point(97, 259);
            this.labelCp8.Name = "labelCp8";
            this.labelCp8.Size = new System.Drawing.Size(126, 30);
            this.labelCp8.TabIndex = 173;
            this.labelCp8.Text = "IdControlPanel";
            this.labelCp8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCp16
            // 
            this.labelCp16.AutoEllipsis = true;
            this.labelCp16.BackColor = System.Drawing.Color.Transparent;
            this.labelCp16.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCp16.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.labelCp16, "");
            this.labelCp16.Location = new System.Drawing.Point(297, 259);
            this.labelCp16.Name = "labelCp16";
            this.labelCp16.Size = new System.Drawing.Size(126, 30);
            this.labelCp16.TabIndex = 190;
            this.labelCp16.Text = "IdControlPanel";
            this.labelCp16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCp15
            // 
            this.labelCp15.AutoEllipsis = true;
            this.labelCp15.BackColor = System.Drawing.Color.Transparent;
            this.labelCp15.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCp15.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.labelCp15, "");
            this.labelCp15.Location = new System.Drawing.Point(297, 231);
            this.labelCp15.Name = "labelCp15";
            this.labelCp15.Size = new System.Drawing.Size(126, 30);
            this.labelCp15.TabIndex = 189;
            this.labelCp15.Text = "IdControlPanel";
            this.labelCp15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCp14
            // 
            this.labelCp14.AutoEllipsis = true;
            this.labelCp14.BackColor = System.Drawing.Color.Transparent;
            this.labelCp14.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCp14.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.labelCp14, "");
            this.labelCp14.Location = new System.Drawing.Point(297, 203);
            this.labelCp14.Name = "labelCp14";
            this.labelCp14.Size = new System.Drawing.Size(126, 30);
            this.labelCp14.TabIndex = 188;
            this.labelCp14.Text = "IdControlPanel";
            this.labelCp14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCp13
            // 
            this.labelCp13.AutoEllipsis = true;
            this.labelCp13.BackColor = System.Drawing.Color.Transparent;
            this.labelCp13.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCp13.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.labelCp13, "");
            this.labelCp13.Location = new System.Drawing.Point(297, 175);
            this.labelCp13.Name = "labelCp13";
            this.labelCp13.Size = new System.Drawing.Size(126, 30);
            this.labelCp13.TabIndex = 187;
            this.labelCp13.Text = "IdControlPanel";
            this.labelCp13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCp12
            // 
            this.labelCp12.AutoEllipsis = true;
            this.labelCp12.BackColor = System.Drawing.Color.Transparent;
            this.labelCp12.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCp12.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.labelCp12, "");
            this.labelCp12.Location = new System.Drawing.Point(297, 147);
            this.labelCp12.Name = "labelCp12";
            this.labelCp12.Size = new System.Drawing.Size(126, 30);
            this.labelCp12.TabIndex = 186;
            this.labelCp12.Text = "IdControlPanel";
            this.labelCp12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCp11
            // 
            this.labelCp11.AutoEllipsis = true;
            this.labelCp11.BackColor = System.Drawing.Color.Transparent;
            this.labelCp11.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCp11.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.labelCp11, "");
            this.labelCp11.Location = new System.Drawing.Point(297, 119);
            this.labelCp11.Name = "labelCp11";
            this.labelCp11.Size = new System.Drawing.Size(126, 30);
            this.labelCp11.TabIndex = 185;
            this.labelCp11.Text = "IdControlPanel";
            this.labelCp11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCp10
            // 
            this.labelCp10.AutoEllipsis = true;
            this.labelCp10.BackColor = System.Drawing.Color.Transparent;
            this.labelCp10.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCp10.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.labelCp10, "");
            this.labelCp10.Location = new System.Drawing.Point(297, 91);
            this.labelCp10.Name = "labelCp10";
            this.labelCp10.Size = new System.Drawing.Size(126, 30);
            this.labelCp10.TabIndex = 184;
            this.labelCp10.Text = "IdControlPanel";
            this.labelCp10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCp9
            // 
            this.labelCp9.AutoEllipsis = true;
            this.labelCp9.BackColor = System.Drawing.Color.Transparent;
            this.labelCp9.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCp9.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.labelCp9, "");
            this.labelCp9.Location = new System.Drawing.Point(297, 63);
            this.labelCp9.Name = "labelCp9";
            this.labelCp9.Size = new System.Drawing.Size(126, 30);
            this.labelCp9.TabIndex = 183;
            this.labelCp9.Text = "IdControlPanel";
            this.labelCp9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label18
            // 
            this.label18.AutoEllipsis = true;
            this.label18.BackColor = System.Drawing.Color.Transparent;
            this.label18.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.label18, "");
            this.label18.Location = new System.Drawing.Point(269, 30);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(180, 30);
            this.label18.TabIndex = 182;
            this.label18.Text = "IdControlPanels916";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ledCp16
            // 
            this.ledCp16.BackColor = System.Drawing.Color.Transparent;
            this.ledCp16.Led = AlriVex.Controls.LedControl.LedType.Green;
            this.ledCp16.LedState = false;
            this.ledCp16.Location = new System.Drawing.Point(267, 265);
            this.ledCp16.Name = "ledCp16";
            this.ledCp16.Size = new System.Drawing.Size(18, 18);
            this.ledCp16.TabIndex = 181;
            this.ledCp16.UseDiffuseGlow = true;
            // 
            // ledCp15
            // 
            this.ledCp15.BackColor = System.Drawing.Color.Transparent;
            this.ledCp15.Led = AlriVex.Controls.LedControl.LedType.Green;
            this.ledCp15.LedState = false;
            this.ledCp15.Location = new System.Drawing.Point(267, 237);
            this.ledCp15.Name = "ledCp15";
            this.ledCp15.Size = new System.Drawing.Size(18, 18);
            this.ledCp15.TabIndex = 180;
            this.ledCp15.UseDiffuseGlow = true;
            // 
            // ledCp14
            // 
            this.ledCp14.BackColor = System.Drawing.Color.Transparent;
            this.ledCp14.Led = AlriVex.Controls.LedControl.LedType.Green;
            this.ledCp14.LedState = false;
            this.ledCp14.Location = new System.Drawing.Point(267, 209);
            this.ledCp14.Name = "ledCp14";
            this.ledCp14.Size = new System.Drawing.Size(18, 18);
            this.ledCp14.TabIndex = 179;
            this.ledCp14.UseDiffuseGlow = true;
            // 
            // ledCp13
            // 
            this.ledCp13.BackColor = System.Drawing.Color.Transparent;
            this.ledCp13.Led = AlriVex.Controls.LedControl.LedType.Green;
            this.ledCp13.LedState = false;
            this.ledCp13.Location = new System.Drawing.Point(267, 181);
            this.ledCp13.Name = "ledCp13";
            this.ledCp13.Size = new System.Drawing.Size(18, 18);
            this.ledCp13.TabIndex = 178;
            this.ledCp13.UseDiffuseGlow = true;
            // 
            // ledCp12
            // 
            this.ledCp12.BackColor = System.Drawing.Color.Transparent;
            this.ledCp12.Led = AlriVex.Controls.LedControl.LedType.Green;
            this.ledCp12.LedState = false;
            this.ledCp12.Location = new System.Drawing.Point(267, 153);
            this.ledCp12.Name = "ledCp12";
            this.ledCp12.Size = new System.Drawing.Size(18, 18);
            this.ledCp12.TabIndex = 177;
            this.ledCp12.UseDiffuseGlow = true;
            // 
            // ledCp11
            // 
            this.ledCp11.BackColor = System.Drawing.Color.Transparent;
            this.ledCp11.Led = AlriVex.Controls.LedControl.LedType.Green;
            this.ledCp11.LedState = false;
            this.ledCp11.Location = new System.Drawing.Point(267, 125);
            this.ledCp11.Name = "ledCp11";
            this.ledCp11.Size = new System.Drawing.Size(18, 18);
            this.ledCp11.TabIndex = 176;
            this.ledCp11.UseDiffuseGlow = true;
            // 
            // ledCp10
            // 
            this.ledCp10.BackColor = System.Drawing.Color.Transparent;
            this.ledCp10.Led = AlriVex.Controls.LedControl.LedType.Green;
            this.ledCp10.LedState = false;
            this.ledCp10.Location = new System.Drawing.Point(267, 97);
            this.ledCp10.Name = "ledCp10";
            this.ledCp10.Size = new System.Drawing.Size(18, 18);
            this.ledCp10.TabIndex = 175;
            this.ledCp10.UseDiffuseGlow = true;
            // 
            // ledCp9
            // 
            this.ledCp9.BackColor = System.Drawing.Color.Transparent;
            this.ledCp9.Led = AlriVex.Controls.LedControl.LedType.Green;
            this.ledCp9.LedState = false;
            this.ledCp9.Location = new System.Drawing.Point(267, 69);
            this.ledCp9.Name = "ledCp9";
            this.ledCp9.Size = new System.Drawing.Size(18, 18);
            this.ledCp9.TabIndex = 174;
            this.ledCp9.UseDiffuseGlow = true;
            // 
            // labelCs8
            // 
            this.labelCs8.AutoEllipsis = true;
            this.labelCs8.BackColor = System.Drawing.Color.Transparent;
            this.labelCs8.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCs8.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.labelCs8, "");
            this.labelCs8.Location = new System.Drawing.Point(497, 259);
            this.labelCs8.Name = "labelCs8";
            this.labelCs8.Size = new System.Drawing.Size(260, 30);
            this.labelCs8.TabIndex = 208;
            this.labelCs8.Text = "IdCallStation";
            this.labelCs8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCs7
            // 
            this.labelCs7.AutoEllipsis = true;
            this.labelCs7.BackColor = System.Drawing.Color.Transparent;
            this.labelCs7.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCs7.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.labelCs7, "");
            this.labelCs7.Location = new System.Drawing.Point(497, 231);
            this.labelCs7.Name = "labelCs7";
            this.labelCs7.Size = new System.Drawing.Size(260, 30);
            this.labelCs7.TabIndex = 207;
            this.labelCs7.Text = "IdCallStation";
            this.labelCs7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCs6
            // 
            this.labelCs6.AutoEllipsis = true;
            this.labelCs6.BackColor = System.Drawing.Color.Transparent;
            this.labelCs6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCs6.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.labelCs6, "");
            this.labelCs6.Location = new System.Drawing.Point(497, 203);
            this.labelCs6.Name = "labelCs6";
            this.labelCs6.Size = new System.Drawing.Size(260, 30);
            this.labelCs6.TabIndex = 206;
            this.labelCs6.Text = "IdCallStation";
            this.labelCs6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCs5
            // 
            this.labelCs5.AutoEllipsis = true;
            this.labelCs5.BackColor = System.Drawing.Color.Transparent;
            this.labelCs5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCs5.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.labelCs5, "");
            this.labelCs5.Location = new System.Drawing.Point(497, 175);
            this.labelCs5.Name = "labelCs5";
            this.labelCs5.Size = new System.Drawing.Size(260, 30);
            this.labelCs5.TabIndex = 205;
            this.labelCs5.Text = "IdCallStation";
            this.labelCs5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCs4
            // 
            this.labelCs4.AutoEllipsis = true;
            this.labelCs4.BackColor = System.Drawing.Color.Transparent;
            this.labelCs4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCs4.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.labelCs4, "");
            this.labelCs4.Location = new System.Drawing.Point(497, 147);
            this.labelCs4.Name = "labelCs4";
            this.labelCs4.Size = new System.Drawing.Size(260, 30);
            this.labelCs4.TabIndex = 204;
            this.labelCs4.Text = "IdCallStation";
            this.labelCs4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCs3
            // 
            this.labelCs3.AutoEllipsis = true;
            this.labelCs3.BackColor = System.Drawing.Color.Transparent;
            this.labelCs3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCs3.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.labelCs3, "");
            this.labelCs3.Location = new System.Drawing.Point(497, 119);
            this.labelCs3.Name = "labelCs3";
            this.labelCs3.Size = new System.Drawing.Size(260, 30);
            this.labelCs3.TabIndex = 203;
            this.labelCs3.Text = "IdCallStation";
            this.labelCs3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCs2
            // 
            this.labelCs2.AutoEllipsis = true;
            this.labelCs2.BackColor = System.Drawing.Color.Transparent;
            this.labelCs2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCs2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.labelCs2, "");
            this.labelCs2.Location = new System.Drawing.Point(497, 91);
            this.labelCs2.Name = "labelCs2";
            this.labelCs2.Size = new System.Drawing.Size(260, 30);
            this.labelCs2.TabIndex = 202;
            this.labelCs2.Text = "IdCallStation";
            this.labelCs2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCs1
            // 
            this.labelCs1.AutoEllipsis = true;
            this.labelCs1.BackColor = System.Drawing.Color.Transparent;
            this.labelCs1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCs1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.labelCs1, "");
            this.labelCs1.Location = new System.Drawing.Point(497, 63);
            this.labelCs1.Name = "labelCs1";
            this.labelCs1.Size = new System.Drawing.Size(260, 30);
            this.labelCs1.TabIndex = 201;
            this.labelCs1.Text = "IdCallStation";
            this.labelCs1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label27
            // 
            this.label27.AutoEllipsis = true;
            this.label27.BackColor = System.Drawing.Color.Transparent;
            this.label27.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label27.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.label27, "");
            this.label27.Location = new System.Drawing.Point(469, 30);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(180, 30);
            this.label27.TabIndex = 200;
            this.label27.Text = "IdCallStations";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ledCs8
            // 
            this.ledCs8.BackColor = System.Drawing.Color.Transparent;
            this.ledCs8.Led = AlriVex.Controls.LedControl.LedType.Green;
            this.ledCs8.LedState = false;
            this.ledCs8.Location = new System.Drawing.Point(467, 265);
            this.ledCs8.Name = "ledCs8";
            this.ledCs8.Size = new System.Drawing.Size(18, 18);
            this.ledCs8.TabIndex = 199;
            this.ledCs8.UseDiffuseGlow = true;
            // 
            // ledCs7
            // 
            this.ledCs7.BackColor = System.Drawing.Color.Transparent;
            this.ledCs7.Led = AlriVex.Controls.LedControl.LedType.Green;
            this.ledCs7.LedState = false;
            this.ledCs7.Location = new System.Drawing.Point(467, 237);
            this.ledCs7.Name = "ledCs7";
            this.ledCs7.Size = new System.Drawing.Size(18, 18);
            this.ledCs7.TabIndex = 198;
            this.ledCs7.UseDiffuseGlow = true;
            // 
            // ledCs6
            // 
            this.ledCs6.BackColor = System.Drawing.Color.Transparent;
            this.ledCs6.Led = AlriVex.Controls.LedControl.LedType.Green;
            this.ledCs6.LedState = false;
            this.ledCs6.Location = new System.Drawing.Point(467, 209);
            this.ledCs6.Name = "ledCs6";
            this.ledCs6.Size = new System.Drawing.Size(18, 18);
            this.ledCs6.TabIndex = 197;
            this.ledCs6.UseDiffuseGlow = true;
            // 
            // ledCs5
            // 
            this.ledCs5.BackColor = System.Drawing.Color.Transparent;
            this.ledCs5.Led = AlriVex.Controls.LedControl.LedType.Green;
            this.ledCs5.LedState = false;
            this.ledCs5.Location = new System.Drawing.Point(467, 181);
            this.ledCs5.Name = "ledCs5";
            this.ledCs5.Size = new System.Drawing.Size(18, 18);
            this.ledCs5.TabIndex = 196;
            this.ledCs5.UseDiffuseGlow = true;
            // 
            // ledCs4
            // 
            this.ledCs4.BackColor = System.Drawing.Color.Transparent;
            this.ledCs4.Led = AlriVex.Controls.LedControl.LedType.Green;
            this.ledCs4.LedState = false;
            this.ledCs4.Location = new System.Drawing.Point(467, 153);
            this.ledCs4.Name = "ledCs4";
            this.ledCs4.Size = new System.Drawing.Size(18, 18);
            this.ledCs4.TabIndex = 195;
            this.ledCs4.UseDiffuseGlow = true;
            // 
            // ledCs3
            // 
            this.ledCs3.BackColor = System.Drawing.Color.Transparent;
            this.ledCs3.Led = AlriVex.Controls.LedControl.LedType.Green;
            this.ledCs3.LedState = false;
            this.ledCs3.Location = new System.Drawing.Point(467, 125);
            this.ledCs3.Name = "ledCs3";
            this.ledCs3.Size = new System.Drawing.Size(18, 18);
            this.ledCs3.TabIndex = 194;
            this.ledCs3.UseDiffuseGlow = true;
            // 
            // ledCs2
            // 
            this.ledCs2.BackColor = System.Drawing.Color.Transparent;
            this.ledCs2.Led = AlriVex.Controls.LedControl.LedType.Green;
            this.ledCs2.LedState = false;
            this.ledCs2.Location = new System.Drawing.Point(467, 97);
            this.ledCs2.Name = "ledCs2";
            this.ledCs2.Size = new System.Drawing.Size(18, 18);
            this.ledCs2.TabIndex = 193;
            this.ledCs2.UseDiffuseGlow = true;
            // 
            // ledCs1
            // 
            this.ledCs1.BackColor = System.Drawing.Color.Transparent;
            this.ledCs1.Led = AlriVex.Controls.LedControl.LedType.Green;
            this.ledCs1.LedState = false;
            this.ledCs1.Location = new System.Drawing.Point(467, 69);
            this.ledCs1.Name = "ledCs1";
            this.ledCs1.Size = new System.Drawing.Size(18, 18);
            this.ledCs1.TabIndex = 192;
            this.ledCs1.UseDiffuseGlow = true;
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.label1, "");
            this.label1.Location = new System.Drawing.Point(64, 300);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(693, 30);
            this.label1.TabIndex = 209;
            this.label1.Text = "IdRS485OnlineInfo";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // RS485OnlineControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::PotProcessor.Properties.Resources.Processor_Output_Compressor_BG;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.labelCs8);
            this.Controls.Add(this.labelCs7);
            this.Controls.Add(this.labelCs6);
            this.Controls.Add(this.labelCs5);
            this.Controls.Add(this.labelCs4);
            this.Controls.Add(this.labelCs3);
            this.Controls.Add(this.labelCs2);
            this.Controls.Add(this.labelCs1);
            this.Controls.Add(this.label27);
            this.Controls.Add(this.ledCs8);
            this.Controls.Add(this.ledCs7);
            this.Controls.Add(this.ledCs6);
            this.Controls.Add(this.ledCs5);
            this.Controls.Add(this.ledCs4);
            this.Controls.Add(this.ledCs3);
            this.Controls.Add(this.ledCs2);
            this.Controls.Add(this.ledCs1);
            this.Controls.Add(this.labelCp16);
            this.Controls.Add(this.labelCp15);
            this.Controls.Add(this.labelCp14);
            this.Controls.Add(this.labelCp13);
            this.Controls.Add(this.labelCp12);
            this.Controls.Add(this.labelCp11);
            this.Controls.Add(this.labelCp10);
            this.Controls.Add(this.labelCp9);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.ledCp16);
            this.Controls.Add(this.ledCp15);
            this.Controls.Add(this.ledCp14);
            this.Controls.Add(this.ledCp13);
            this.Controls.Add(this.ledCp12);
            this.Controls.Add(this.ledCp11);
            this.Controls.Add(this.ledCp10);
            this.Controls.Add(this.ledCp9);
            this.Controls.Add(this.labelCp8);
            this.Controls.Add(this.labelCp7);
            this.Controls.Add(this.labelCp6);
            this.Controls.Add(this.labelCp5);
            this.Controls.Add(this.labelCp4);
            this.Controls.Add(this.labelCp3);
            this.Controls.Add(this.labelCp2);
            this.Controls.Add(this.labelCp1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.ledCp8);
            this.Controls.Add(this.ledCp7);
            this.Controls.Add(this.ledCp6);
            this.Controls.Add(this.ledCp5);
            this.Controls.Add(this.ledCp4);
            this.Controls.Add(this.ledCp3);
            this.Controls.Add(this.ledCp2);
            this.Controls.Add(this.ledCp1);
            this.Name = "RS485OnlineControl";
            this.Size = new System.Drawing.Size(831, 365);
            this.Controls.SetChildIndex(this.ledCp1, 0);
            this.Controls.SetChildIndex(this.ledCp2, 0);
            this.Controls.SetChildIndex(this.ledCp3, 0);
            this.Controls.SetChildIndex(this.ledCp4, 0);
            this.Controls.SetChildIndex(this.ledCp5, 0);
            this.Controls.SetChildIndex(this.ledCp6, 0);
            this.Controls.SetChildIndex(this.ledCp7, 0);
            this.Controls.SetChildIndex(this.ledCp8, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.labelCp1, 0);
            this.Controls.SetChildIndex(this.labelCp2, 0);
            this.Controls.SetChildIndex(this.labelCp3, 0);
            this.Controls.SetChildIndex(this.labelCp4, 0);
            this.Controls.SetChildIndex(this.labelCp5, 0);
            this.Controls.SetChildIndex(this.labelCp6, 0);
            this.Controls.SetChildIndex(this.labelCp7, 0);
            this.Controls.SetChildIndex(this.labelCp8, 0);
            this.Controls.SetChildIndex(this.ledCp9, 0);
            this.Controls.SetChildIndex(this.ledCp10, 0);
            this.Controls.SetChildIndex(this.ledCp11, 0);
            this.Controls.SetChildIndex(this.ledCp12, 0);
            this.Controls.SetChildIndex(this.ledCp13, 0);
            this.Controls.SetChildIndex(this.ledCp14, 0);
            this.Controls.SetChildIndex(this.ledCp15, 0);
            this.Controls.SetChildIndex(this.ledCp16, 0);
            this.Controls.SetChildIndex(this.label18, 0);
            this.Controls.SetChildIndex(this.labelCp9, 0);
            this.Controls.SetChildIndex(this.labelCp10, 0);
            this.Controls.SetChildIndex(this.labelCp11, 0);
            this.Controls.SetChildIndex(this.labelCp12, 0);
            this.Controls.SetChildIndex(this.labelCp13, 0);
            this.Controls.SetChildIndex(this.labelCp14, 0);
            this.Controls.SetChildIndex(this.labelCp15, 0);
            this.Controls.SetChildIndex(this.labelCp16, 0);
            this.Controls.SetChildIndex(this.ledCs1, 0);
            this.Controls.SetChildIndex(this.ledCs2, 0);
            this.Controls.SetChildIndex(this.ledCs3, 0);
            this.Controls.SetChildIndex(this.ledCs4, 0);
            this.Controls.SetChildIndex(this.ledCs5, 0);
            this.Controls.SetChildIndex(this.ledCs6, 0);
            this.Controls.SetChildIndex(this.ledCs7, 0);
            this.Controls.SetChildIndex(this.ledCs8, 0);
            this.Controls.SetChildIndex(this.label27, 0);
            this.Controls.SetChildIndex(this.labelCs1, 0);
            this.Controls.SetChildIndex(this.labelCs2, 0);
            this.Controls.SetChildIndex(this.labelCs3, 0);
            this.Controls.SetChildIndex(this.labelCs4, 0);
            this.Controls.SetChildIndex(this.labelCs5, 0);
            this.Controls.SetChildIndex(this.labelCs6, 0);
            this.Controls.SetChildIndex(this.labelCs7, 0);
            this.Controls.SetChildIndex(this.labelCs8, 0);
            this.Controls.SetChildIndex(this._ignorePacketControl, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private AlriVex.Controls.LedControl ledCp1;
        private AlriVex.Controls.LedControl ledCp2;
        private AlriVex.Controls.LedControl ledCp3;
        private AlriVex.Controls.LedControl ledCp4;
        private AlriVex.Controls.LedControl ledCp5;
        private AlriVex.Controls.LedControl ledCp6;
        private AlriVex.Controls.LedControl ledCp7;
        private AlriVex.Controls.LedControl ledCp8;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label labelCp1;
        private System.Windows.Forms.Label labelCp2;
        private System.Windows.Forms.Label labelCp3;
        private System.Windows.Forms.Label labelCp4;
        private System.Windows.Forms.Label labelCp5;
        private System.Windows.Forms.Label labelCp6;
        private System.Windows.Forms.Label labelCp7;
        private System.Windows.Forms.Label labelCp8;
        private System.Windows.Forms.Label labelCp16;
        private System.Windows.Forms.Label labelCp15;
        private System.Windows.Forms.Label labelCp14;
        private System.Windows.Forms.Label labelCp13;
        private System.Windows.Forms.Label labelCp12;
        private System.Windows.Forms.Label labelCp11;
        private System.Windows.Forms.Label labelCp10;
        private System.Windows.Forms.Label labelCp9;
        private System.Windows.Forms.Label label18;
        private AlriVex.Controls.LedControl ledCp16;
        private AlriVex.Controls.LedControl ledCp15;
        private AlriVex.Controls.LedControl ledCp14;
        private AlriVex.Controls.LedControl ledCp13;
        private AlriVex.Controls.LedControl ledCp12;
        private AlriVex.Controls.LedControl ledCp11;
        private AlriVex.Controls.LedControl ledCp10;
        private AlriVex.Controls.LedControl ledCp9;
        private System.Windows.Forms.Label labelCs8;
        private System.Windows.Forms.Label labelCs7;
        private System.Windows.Forms.Label labelCs6;
        private System.Windows.Forms.Label labelCs5;
        private System.Windows.Forms.Label labelCs4;
        private System.Windows.Forms.Label labelCs3;
        private System.Windows.Forms.Label labelCs2;
        private System.Windows.Forms.Label labelCs1;
        private System.Windows.Forms.Label label27;
        private AlriVex.Controls.LedControl ledCs8;
        private AlriVex.Controls.LedControl ledCs7;
        private AlriVex.Controls.LedControl ledCs6;
        private AlriVex.Controls.LedControl ledCs5;
        private AlriVex.Controls.LedControl ledCs4;
        private AlriVex.Controls.LedControl ledCs3;
        private AlriVex.Controls.LedControl ledCs2;
        private AlriVex.Controls.LedControl ledCs1;
        private System.Windows.Forms.Label label1;
    }
}
