namespace PotProcessor.Gui.Controls
{
    partial class NamesControl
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
        /// Required method for Designer support
        /// </summary>
        private void InitializeComponent()
        {
            this.label2 = new System.Windows.Forms.Label();
            this.inputTable = new PotProcessor.Gui.Controls.NamesTable();
            this.zoneTable = new PotProcessor.Gui.Controls.NamesTable();
            this.outputTable = new PotProcessor.Gui.Controls.NamesTable();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.label2, "");
            this.label2.Location = new System.Drawing.Point(45, 37);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(230, 35);
            this.label2.TabIndex = 77;
            this.label2.Text = "IdInputChannelNames";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // inputTable
            // 
            this.inputTable.Location = new System.Drawing.Point(45, 85);
            this.inputTable.Name = "inputTable";
            this.inputTable.Size = new System.Drawing.Size(230, 100);
            this.inputTable.TabIndex = 86;
            // 
            // zoneTable
            // 
            this.zoneTable.Location = new System.Drawing.Point(300, 85);
            this.zoneTable.Name = "zoneTable";
            this.zoneTable.Size = new System.Drawing.Size(230, 100);
            this.zoneTable.TabIndex = 87;
            // 
            // outputTable
            // 
            this.outputTable.Location = new System.Drawing.Point(555, 85);
            this.outputTable.Name = "outputTable";
            this.outputTable.Size = new System.Drawing.Size(230, 100);
            this.outputTable.TabIndex = 88;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.label1, "");
            this.label1.Location = new System.Drawing.Point(300, 37);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(230, 35);
            this.label1.TabIndex = 89;
            this.label1.Text = "IdZoneNames";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.label3, "");
            this.label3.Location = new System.Drawing.Point(555, 37);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(230, 35);
            this.label3.TabIndex = 90;
            this.label3.Text = "IdOutputChannelNames";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // NamesControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::PotProcessor.Properties.Resources.Processor_Input_Compressor_BG;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.outputTable);
            this.Controls.Add(this.zoneTable);
            this.Controls.Add(this.inputTable);
            this.Controls.Add(this.label2);
            this.Name = "NamesControl";
            this.Size = new System.Drawing.Size(831, 365);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label label2;
        private NamesTable inputTable;
        private NamesTable zoneTable;
        private NamesTable outputTable;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
    }
}
