using System.Drawing;
using System.Windows.Forms;
using SolteTo.Gui.Commands;
using SolteTo.Gui.Observer;
using SolteTo.Framework.Commands;
using SolteTo.Gui.Localisation;

namespace SolteTo.Gui.Windows
{
	partial class MainWindow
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainWindow));
			this.mainControl1 = new SolteTo.Gui.Controls.MainControl();
			this.ixdalinBanner1 = new AlriVex.Controls.IxdalinBanner();
			this.panelContent.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelContent
			// 
			this.panelContent.Controls.Add(this.ixdalinBanner1);
			this.panelContent.Controls.Add(this.mainControl1);
			this.panelContent.Size = new System.Drawing.Size(726, 552);
			// 
			// mainControl1
			// 
			this.mainControl1.BackgroundImage = global::SolteTo.Properties.Resources.ImgAmpMainNew_Metal;
			this.mainControl1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.mainControl1.DisableEventsFlag = false;
			this.mainControl1.Location = new System.Drawing.Point(0, 64);
			this.mainControl1.Margin = new System.Windows.Forms.Padding(5);
			this.mainControl1.Name = "mainControl1";
			this.mainControl1.Size = new System.Drawing.Size(726, 488);
			this.mainControl1.TabIndex = 0;
			// 
			// ixdalinBanner1
			// 
			this.ixdalinBanner1.BackColor = System.Drawing.Color.Black;
			this.ixdalinBanner1.Location = new System.Drawing.Point(-1, 0);
			this.ixdalinBanner1.Name = "ixdalinBanner1";
			this.ixdalinBanner1.Size = new System.Drawing.Size(735, 64);
			this.ixdalinBanner1.TabIndex = 2;
			// 
			// MainWindow
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(726, 576);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "MainWindow";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "MainWindow";
			this.panelContent.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private Controls.MainControl mainControl1;
		private AlriVex.Controls.IxdalinBanner ixdalinBanner1;
	}
}
