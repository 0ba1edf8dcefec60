namespace SolteTo.Gui.Controls
{
    partial class OutputChannelAccessControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblZoneAccess = new System.Windows.Forms.Label();
            this.chkChannel1 = new System.Windows.Forms.CheckBox();
            this.chkChannel2 = new System.Windows.Forms.CheckBox();
            this.chkChannel3 = new System.Windows.Forms.CheckBox();
            this.chkChannel4 = new System.Windows.Forms.CheckBox();
            this.btnSelectAll = new AlriVex.Controls.ButtonControl();
            this.btnUnselectAll = new AlriVex.Controls.ButtonControl();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // lblZoneAccess
            // 
            this.lblZoneAccess.AutoSize = true;
            this.lblZoneAccess.BackColor = System.Drawing.Color.Transparent;
            this.lblZoneAccess.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblZoneAccess.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.staticControlExtender.SetLocalisationId(this.lblZoneAccess, "");
            this.lblZoneAccess.Location = new System.Drawing.Point(43, 51);
            this.lblZoneAccess.Name = "lblZoneAccess";
            this.lblZoneAccess.Size = new System.Drawing.Size(172, 15);
            this.lblZoneAccess.TabIndex = 98;
            this.lblZoneAccess.Text = "IdLimitOutputChannelAccess";
            // 
            // chkChannel1
            // 
            this.chkChannel1.AutoSize = true;
            this.chkChannel1.BackColor = System.Drawing.Color.Transparent;
            this.chkChannel1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkChannel1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.chkChannel1.Location = new System.Drawing.Point(46, 90);
            this.chkChannel1.Name = "chkChannel1";
            this.chkChannel1.Size = new System.Drawing.Size(100, 19);
            this.chkChannel1.TabIndex = 99;
            this.chkChannel1.Text = "chkChannel1";
            this.chkChannel1.UseVisualStyleBackColor = false;
            // 
            // chkChannel2
            // 
            this.chkChannel2.AutoSize = true;
            this.chkChannel2.BackColor = System.Drawing.Color.Transparent;
            this.chkChannel2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkChannel2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.chkChannel2.Location = new System.Drawing.Point(46, 131);
            this.chkChannel2.Name = "chkChannel2";
            this.chkChannel2.Size = new System.Drawing.Size(100, 19);
            this.chkChannel2.TabIndex = 100;
            this.chkChannel2.Text = "chkChannel2";
            this.chkChannel2.UseVisualStyleBackColor = false;
            // 
            // chkChannel3
            // 
            this.chkChannel3.AutoSize = true;
            this.chkChannel3.BackColor = System.Drawing.Color.Transparent;
            this.chkChannel3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkChannel3.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.chkChannel3.Location = new System.Drawing.Point(46, 172);
            this.chkChannel3.Name = "chkChannel3";
            this.chkChannel3.Size = new System.Drawing.Size(100, 19);
            this.chkChannel3.TabIndex = 101;
            this.chkChannel3.Text = "chkChannel3";
            this.chkChannel3.UseVisualStyleBackColor = false;
            // 
            // chkChannel4
            // 
            this.chkChannel4.AutoSize = true;
            this.chkChannel4.BackColor = System.Drawing.Color.Transparent;
            this.chkChannel4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkChannel4.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.chkChannel4.Location = new System.Drawing.Point(46, 213);
            this.chkChannel4.Name = "chkChannel4";
            this.chkChannel4.Size = new System.Drawing.Size(100, 19);
            this.chkChannel4.TabIndex = 102;
            this.chkChannel4.Text = "chkChannel4";
            this.chkChannel4.UseVisualStyleBackColor = false;
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.BackColor = System.Drawing.Color.Transparent;
            this.btnSelectAll.ButtonLed = default(AlriVex.Controls.ButtonControl.ButtonLedType);
            this.btnSelectAll.ButtonLedState = false;
            this.btnSelectAll.ButtonText = "IdSelectAll";
            this.btnSelectAll.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSelectAll.IsHoverEnabled = true;
            this.btnSelectAll.Location = new System.Drawing.Point(53, 285);
            this.btnSelectAll.Margin = new System.Windows.Forms.Padding(4);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(140, 40);
            this.btnSelectAll.TabIndex = 104;
            this.btnSelectAll.UseSmallHoverHighlight = true;
            // 
            // btnUnselectAll
            // 
            this.btnUnselectAll.BackColor = System.Drawing.Color.Transparent;
            this.btnUnselectAll.ButtonLed = default(AlriVex.Controls.ButtonControl.ButtonLedType);
            this.btnUnselectAll.ButtonLedState = false;
            this.btnUnselectAll.ButtonText = "IdUnselectAll";
            this.btnUnselectAll.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUnselectAll.IsHoverEnabled = true;
            this.btnUnselectAll.Location = new System.Drawing.Point(201, 285);
            this.btnUnselectAll.Margin = new System.Windows.Forms.Padding(4);
            this.btnUnselectAll.Name = "btnUnselectAll";
            this.btnUnselectAll.Size = new System.Drawing.Size(140, 40);
            this.btnUnselectAll.TabIndex = 103;
            this.btnUnselectAll.UseSmallHoverHighlight = true;
            // 
            // OutputChannelAccessControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = SolteTo.Properties.Resources.Processor_Input_BG;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.btnSelectAll);
            this.Controls.Add(this.btnUnselectAll);
            this.Controls.Add(this.chkChannel4);
            this.Controls.Add(this.chkChannel3);
            this.Controls.Add(this.chkChannel2);
            this.Controls.Add(this.chkChannel1);
            this.Controls.Add(this.lblZoneAccess);
            this.Name = "OutputChannelAccessControl";
            this.Size = new System.Drawing.Size(394, 365);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblZoneAccess;
        private System.Windows.Forms.CheckBox chkChannel1;
        private System.Windows.Forms.CheckBox chkChannel2;
        private System.Windows.Forms.CheckBox chkChannel3;
        private System.Windows.Forms.CheckBox chkChannel4;
        private AlriVex.Controls.ButtonControl btnSelectAll;
        private AlriVex.Controls.ButtonControl btnUnselectAll;
    }
}
