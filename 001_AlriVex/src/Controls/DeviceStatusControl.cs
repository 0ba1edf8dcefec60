/*
 * Shows a connection status as an LED image next to a text label, starting with the unlit LED and
 * the label IdOffline. SetStatus is the only way callers change it: it picks the lit or unlit LED
 * from the online flag and replaces the label text.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;



namespace AlriVex.Controls
{
	public class DeviceStatusControl : System.Windows.Forms.UserControl
	{
		
		public DeviceStatusControl()
		{
			InitializeComponent();
		}

        public void SetStatus(bool online, string statusString)
        {
            if (online)
                this.pictureBox1.BackgroundImage = Properties.Resources.led_green_on_diffuse;
            else
                this.pictureBox1.BackgroundImage = Properties.Resources.led_green_off;

  
            this.label1.Text = statusString;
            // Refresh repaints right away instead of waiting for the next paint cycle, so the
            // change shows even if the caller keeps the UI thread busy.
            this.Refresh();
        }
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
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
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.label1 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// pictureBox1
			// 
            this.pictureBox1.BackgroundImage = Properties.Resources.led_green_off;
			this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.pictureBox1.Location = new System.Drawing.Point(1, 3);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(20, 20);
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.label1.Location = new System.Drawing.Point(23, 5);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(54, 15);
			this.label1.TabIndex = 1;
			this.label1.Text = "IdOffline";
			// 
			// DeviceStatusControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.label1);
			this.Controls.Add(this.pictureBox1);
			this.Name = "DeviceStatusControl";
			this.Size = new System.Drawing.Size(106, 27);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label label1;

	}
}
