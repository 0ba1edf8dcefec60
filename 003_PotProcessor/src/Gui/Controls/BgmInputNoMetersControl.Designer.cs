namespace PotProcessor.Gui.Controls
{
  partial class BgmInputNoMetersControl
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
      if ( disposing && ( components != null ) )
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.label1 = new System.Windows.Forms.Label();
      this.sliderTrim = new AlriVex.Controls.SliderEditControl();
      ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
      this.SuspendLayout();
      // 
      // _ignorePacketControl
      // 
      this._ignorePacketControl.Location = new System.Drawing.Point(0, 62);
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.BackColor = System.Drawing.Color.Transparent;
      this.label1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label1.ForeColor = System.Drawing.Color.WhiteSmoke;
      this.staticControlExtender.SetLocalisationId(this.label1, "");
      this.label1.Location = new System.Drawing.Point(73, 62);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(70, 15);
      this.label1.TabIndex = 83;
      this.label1.Text = "IdInputTrim";
      // 
      // sliderTrim
      // 
      this.sliderTrim.BackColor = System.Drawing.Color.Transparent;
      this.sliderTrim.EditWidth = 72;
      this.sliderTrim.IsLogScale = false;
      this.sliderTrim.Location = new System.Drawing.Point(60, 76);
      this.sliderTrim.MaxValue = 12D;
      this.sliderTrim.MinValue = -12D;
      this.sliderTrim.Name = "sliderTrim";
      this.sliderTrim.Size = new System.Drawing.Size(215, 34);
      this.sliderTrim.SliderRounding = 1;
      this.sliderTrim.SnapIncrement = 3D;
      this.sliderTrim.TabIndex = 82;
      this.sliderTrim.Units = "dB";
      this.sliderTrim.UseSnapIncrement = false;
      this.sliderTrim.Value = 0D;
      // 
      // BgmInputNoMetersControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackgroundImage = global::PotProcessor.Properties.Resources.Processor_Out_BG;
      this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
      this.Controls.Add(this.label1);
      this.Controls.Add(this.sliderTrim);
      this.Name = "BgmInputNoMetersControl";
      this.Size = new System.Drawing.Size(333, 191);
      this.Controls.SetChildIndex(this.sliderTrim, 0);
      this.Controls.SetChildIndex(this.label1, 0);
      this.Controls.SetChildIndex(this._ignorePacketControl, 0);
      ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.Label label1;
    private AlriVex.Controls.SliderEditControl sliderTrim;


  }
}
