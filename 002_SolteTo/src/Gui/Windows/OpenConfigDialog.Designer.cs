using System.Windows.Forms; 
using SolteTo.Gui.Localisation;

namespace SolteTo.Gui.Windows {
	partial class OpenConfigDialog {
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
		protected override void Dispose(bool disposing) {
			if(disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Windows Form-Designer generierter Code

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent() {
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
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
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

		private Controls.OpenConfigControl openConfigControl1;

	}
}
