/*
 * A fixed, centred dialog that hosts an OpenConfigControl and passes on its selected config file,
 * new-file flag and admin flag as read-only properties, so callers read the user's choice from the
 * form.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using PotProcessor.Device.Config;
using SolteTo.Framework;
using PotProcessor.Gui;
using PotProcessor.Gui.Controls;
using PotProcessor.Gui.Localisation;
using SolteTo.Gui.Controls;

namespace PotProcessor.Gui
{
	public class OpenConfigDialog : Form
	{
		private IContainer components;

		private OpenConfigControl openConfigControl1;

		public OpenConfigDialog()
		{
			InitializeComponent();
			// This comes after InitializeComponent because the designer assigns a placeholder
			// title that this line replaces with the localised one.
			Text = Strings.IdOpenConfigurationFile;
		}

		public string SelectedConfigFile
		{
			get { return openConfigControl1.SelectedConfigFile; }
		}

		public bool NewFile
		{
			get { return openConfigControl1.NewFile; }
		}

		public bool AsAdmin
		{
			get { return openConfigControl1.AsAdmin; }
		}

		#region windows auto generated code

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OpenConfigDialog));
			this.openConfigControl1 = new SolteTo.Gui.Controls.OpenConfigControl();
			this.SuspendLayout();
			// 
			// openConfigControl1
			// 			
			this.openConfigControl1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("openConfigControl1.BackgroundImage")));
			this.openConfigControl1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.openConfigControl1.Location = new System.Drawing.Point(0, 0);
			this.openConfigControl1.Name = "openConfigControl1";
			this.openConfigControl1.Size = new System.Drawing.Size(393, 364);
			this.openConfigControl1.TabIndex = 0;
			// 
			// OpenConfigDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(392, 364);
			this.Controls.Add(this.openConfigControl1);
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "OpenConfigDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "BrowseConfigDialog";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
