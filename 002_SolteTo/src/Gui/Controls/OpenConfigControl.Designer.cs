namespace SolteTo.Gui.Controls
{
    partial class OpenConfigControl
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.listboxControl1 = new AlriVex.Controls.ListboxControl();
            this.btnOpen = new AlriVex.Controls.ButtonControl();
            this.btnOpenAdmin = new AlriVex.Controls.ButtonControl();
            this.btnCancel = new AlriVex.Controls.ButtonControl();
            this.btnNewAdmin = new AlriVex.Controls.ButtonControl();
            this.SuspendLayout();
            // 
            // listboxControl1
            // 
            this.listboxControl1.BackColor = System.Drawing.Color.Black;
            this.listboxControl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listboxControl1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.listboxControl1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listboxControl1.ForeColor = System.Drawing.Color.FromArgb(173, 255, 0);
            this.listboxControl1.FormattingEnabled = true;
            this.listboxControl1.IntegralHeight = false;
            this.listboxControl1.ItemHeight = 15;
            this.listboxControl1.Location = new System.Drawing.Point(39, 41);
            this.listboxControl1.Name = "listboxControl1";
            this.listboxControl1.Size = new System.Drawing.Size(315, 213);
            this.listboxControl1.TabIndex = 0;
            // 
            // btnOpen
            // 
            this.btnOpen.BackColor = System.Drawing.Color.Transparent;
            this.btnOpen.ButtonLed = default(AlriVex.Controls.ButtonControl.ButtonLedType);
            this.btnOpen.ButtonLedState = false;
            this.btnOpen.ButtonText = "IdOpen";
            this.btnOpen.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOpen.IsHoverEnabled = true;
            this.btnOpen.Location = new System.Drawing.Point(30, 259);
            this.btnOpen.Margin = new System.Windows.Forms.Padding(4);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(160, 40);
            this.btnOpen.TabIndex = 2;
            this.btnOpen.UseSmallHoverHighlight = true;
            // 
            // btnOpenAdmin
            // 
            this.btnOpenAdmin.BackColor = System.Drawing.Color.Transparent;
            this.btnOpenAdmin.ButtonLed = default(AlriVex.Controls.ButtonControl.ButtonLedType);
            this.btnOpenAdmin.ButtonLedState = false;
            this.btnOpenAdmin.ButtonText = "IdOpenAsAdmin";
            this.btnOpenAdmin.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOpenAdmin.IsHoverEnabled = true;
            this.btnOpenAdmin.Location = new System.Drawing.Point(203, 259);
            this.btnOpenAdmin.Margin = new System.Windows.Forms.Padding(4);
            this.btnOpenAdmin.Name = "btnOpenAdmin";
            this.btnOpenAdmin.Size = new System.Drawing.Size(160, 40);
            this.btnOpenAdmin.TabIndex = 2;
            this.btnOpenAdmin.UseSmallHoverHighlight = true;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.ButtonLed = default(AlriVex.Controls.ButtonControl.ButtonLedType);
            this.btnCancel.ButtonLedState = false;
            this.btnCancel.ButtonText = "IdCancel";
            this.btnCancel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.IsHoverEnabled = true;
            this.btnCancel.Location = new System.Drawing.Point(203, 295);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(160, 40);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.UseSmallHoverHighlight = true;
            // 
            // btnNewAdmin
            // 
            this.btnNewAdmin.BackColor = System.Drawing.Color.Transparent;
            this.btnNewAdmin.ButtonLed = default(AlriVex.Controls.ButtonControl.ButtonLedType);
            this.btnNewAdmin.ButtonLedState = false;
            this.btnNewAdmin.ButtonText = "IdNewAsAdmin";
            this.btnNewAdmin.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNewAdmin.IsHoverEnabled = true;
            this.btnNewAdmin.Location = new System.Drawing.Point(30, 295);
            this.btnNewAdmin.Margin = new System.Windows.Forms.Padding(4);
            this.btnNewAdmin.Name = "btnNewAdmin";
            this.btnNewAdmin.Size = new System.Drawing.Size(160, 40);
            this.btnNewAdmin.TabIndex = 3;
            this.btnNewAdmin.UseSmallHoverHighlight = true;
            // 
            // OpenConfigControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = SolteTo.Properties.Resources.Processor_Input_BG;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnNewAdmin);
            this.Controls.Add(this.btnOpenAdmin);
            this.Controls.Add(this.btnOpen);
            this.Controls.Add(this.listboxControl1);
            this.Name = "OpenConfigControl";
            this.Size = new System.Drawing.Size(393, 364);
            this.ResumeLayout(false);
        }

        private AlriVex.Controls.ListboxControl listboxControl1;
        private AlriVex.Controls.ButtonControl btnOpen;
        private AlriVex.Controls.ButtonControl btnOpenAdmin;
        private AlriVex.Controls.ButtonControl btnCancel;
        private AlriVex.Controls.ButtonControl btnNewAdmin;
    }
}
