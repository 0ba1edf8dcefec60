namespace PotProcessor.Gui.Controls
{
    partial class SelectNetAdapterControl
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

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label3 = new System.Windows.Forms.Label();
            this.btnCancel = new AlriVex.Controls.ButtonControl();
            this.btnSelect = new AlriVex.Controls.ButtonControl();
            this.btnConnectSend = new AlriVex.Controls.DspButtonControl();
            this.btnConnectLoad = new AlriVex.Controls.DspButtonControl();
            this.labelSend = new System.Windows.Forms.Label();
            this.labelLoad = new System.Windows.Forms.Label();
            this.listAdapters = new System.Windows.Forms.ListBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label3.Location = new System.Drawing.Point(47, 40);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(168, 15);
            this.label3.TabIndex = 0;
            this.label3.Text = "IdAvailableNetworkAdapters";
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.None;
            this.btnCancel.ButtonLedState = false;
            this.btnCancel.ButtonText = "IdCancel";
            this.btnCancel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.IsHoverEnabled = true;
            this.btnCancel.Location = new System.Drawing.Point(43, 286);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(130, 40);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.UseSmallHoverHighlight = true;
            // 
            // btnSelect
            // 
            this.btnSelect.BackColor = System.Drawing.Color.Transparent;
            this.btnSelect.ButtonLed = AlriVex.Controls.ButtonControl.ButtonLedType.None;
            this.btnSelect.ButtonLedState = false;
            this.btnSelect.ButtonText = "IdSelect";
            this.btnSelect.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSelect.IsHoverEnabled = true;
            this.btnSelect.Location = new System.Drawing.Point(220, 286);
            this.btnSelect.Margin = new System.Windows.Forms.Padding(4);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(130, 40);
            this.btnSelect.TabIndex = 0;
            this.btnSelect.UseSmallHoverHighlight = true;
            // 
            // btnConnectSend
            // 
            this.btnConnectSend.BackColor = System.Drawing.Color.Transparent;
            this.btnConnectSend.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.Changes;
            this.btnConnectSend.IsHoverEnabled = true;
            this.btnConnectSend.IsSelected = false;
            this.btnConnectSend.Location = new System.Drawing.Point(426, 195);
            this.btnConnectSend.Name = "btnConnectSend";
            this.btnConnectSend.Size = new System.Drawing.Size(71, 71);
            this.btnConnectSend.TabIndex = 124;
            // 
            // btnConnectLoad
            // 
            this.btnConnectLoad.BackColor = System.Drawing.Color.Transparent;
            this.btnConnectLoad.ButtonType = AlriVex.Controls.DspButtonControl.DspButtonType.Refresh;
            this.btnConnectLoad.IsHoverEnabled = true;
            this.btnConnectLoad.IsSelected = false;
            this.btnConnectLoad.Location = new System.Drawing.Point(535, 195);
            this.btnConnectLoad.Name = "btnConnectLoad";
            this.btnConnectLoad.Size = new System.Drawing.Size(71, 71);
            this.btnConnectLoad.TabIndex = 125;
            // 
            // labelSend
            // 
            this.labelSend.BackColor = System.Drawing.Color.Transparent;
            this.labelSend.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSend.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.labelSend.Location = new System.Drawing.Point(406, 176);
            this.labelSend.Name = "labelSend";
            this.labelSend.Size = new System.Drawing.Size(110, 16);
            this.labelSend.TabIndex = 126;
            this.labelSend.Text = "IdSend";
            this.labelSend.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelLoad
            // 
            this.labelLoad.BackColor = System.Drawing.Color.Transparent;
            this.labelLoad.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelLoad.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.labelLoad.Location = new System.Drawing.Point(515, 176);
            this.labelLoad.Name = "labelLoad";
            this.labelLoad.Size = new System.Drawing.Size(110, 16);
            this.labelLoad.TabIndex = 128;
            this.labelLoad.Text = "IdRetrieve";
            this.labelLoad.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // listAdapters
            // 
            this.listAdapters.BackColor = System.Drawing.Color.Black;
            this.listAdapters.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listAdapters.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listAdapters.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.listAdapters.FormattingEnabled = true;
            this.listAdapters.ItemHeight = 15;
            this.listAdapters.Location = new System.Drawing.Point(51, 65);
            this.listAdapters.Name = "listAdapters";
            this.listAdapters.Size = new System.Drawing.Size(290, 197);
            this.listAdapters.TabIndex = 129;
            // 
            // SelectNetAdapterControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::PotProcessor.Properties.Resources.Processor_Input_BG;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.listAdapters);
            this.Controls.Add(this.labelLoad);
            this.Controls.Add(this.labelSend);
            this.Controls.Add(this.btnConnectLoad);
            this.Controls.Add(this.btnConnectSend);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.label3);
            this.Name = "SelectNetAdapterControl";
            this.Size = new System.Drawing.Size(394, 365);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label3;
        private AlriVex.Controls.ButtonControl btnCancel;
        private AlriVex.Controls.ButtonControl btnSelect;
        private AlriVex.Controls.DspButtonControl btnConnectSend;
        private AlriVex.Controls.DspButtonControl btnConnectLoad;
        private System.Windows.Forms.Label labelSend;
        private System.Windows.Forms.Label labelLoad;
        private System.Windows.Forms.ListBox listAdapters;
    }
}
