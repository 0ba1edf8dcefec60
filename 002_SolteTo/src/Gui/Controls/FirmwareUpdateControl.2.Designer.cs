namespace SolteTo.Gui.Controls
{
  partial class FirmwareUpdateControl
  {
    private System.ComponentModel.IContainer components = null;

    private void InitializeComponent()
    {
      this.label_status = new System.Windows.Forms.Label();
      this.progressBar = new System.Windows.Forms.ProgressBar();
      ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
      this.SuspendLayout();
      // 
      // label_status
      // 
      this.label_status.BackColor = System.Drawing.Color.Transparent;
      this.label_status.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label_status.ForeColor = System.Drawing.Color.WhiteSmoke;
      this.staticControlExtender.SetLocalisationId(this.label_status, "");
      this.label_status.Location = new System.Drawing.Point(47, 55);
      this.label_status.Name = "labelStatus";
      this.label_status.Size = new System.Drawing.Size(284, 16);
      this.label_status.TabIndex = 109;
      this.label_status.Text = "IdProgressMessage";
      this.label_status.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // progressBar
      // 
      this.progressBar.Location = new System.Drawing.Point(47, 105);
      this.progressBar.Name = "progressBar";
      this.progressBar.Size = new System.Drawing.Size(284, 23);
      this.progressBar.TabIndex = 110;
      // 
      // FirmwareUpdateControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackgroundImage = global::SolteTo.Properties.Resources.Processor_Out_BG;
      this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
      this.Controls.Add(this.progressBar);
      this.Controls.Add(this.label_status);
      this.Name = "FirmwareUpdateControl";
      this.Size = new System.Drawing.Size(379, 191);
      ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
      this.ResumeLayout(false);
    }

    private System.Windows.Forms.Label label_status;
    private System.Windows.Forms.ProgressBar progressBar;
  }
}
