/*
 * Shows the device's connection state and access mode in a status bar strip. SetDeviceStatus may
 * be called from any thread and always rebuilds the label text on the UI thread.
 */
using SolteTo.AppTasks;
using SolteTo.Gui.Localisation;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SolteTo.Gui.Controls
{
	public class StatusBarControl : UserControl
	{
		public StatusBarControl()
		{
			// Clears the "#" placeholders that the designer puts in the Rx and Tx labels.
			InitializeComponent();

			labelRx.Text = string.Empty;
			labelTx.Text = string.Empty;
		}

		public void SetDeviceStatus(DeviceStatus deviceStatus, bool isAuthenticated)
		{
			// Off the UI thread, the call is re-sent through Invoke, which blocks until this same
			// method runs on the UI thread.
			if(InvokeRequired == false)
			{
				var accessModeText = isAuthenticated ? Strings.IdAdministratorMode : Strings.IdOperatorMode;
				// A status value not matched below leaves this empty, so the label shows " - "
				// followed by the mode text.
				var statusText = string.Empty;
				switch(deviceStatus)
				{
					case DeviceStatus.Determining:
						statusText = Strings.IdDeterminingStatus;
						break;
					case DeviceStatus.Offline:
						statusText = Strings.IdDisconnected;
						break;
					case DeviceStatus.Online:
						statusText = Strings.IdConnected;
						break;
				}

				labelStatus.Text = $"{statusText} - {accessModeText}";
				labelRx.Text = string.Empty;
				labelTx.Text = string.Empty;
			}
			else
			{
				Invoke(new StatusUpdateHandler(SetDeviceStatus), deviceStatus, isAuthenticated);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		#region Designer

		private void InitializeComponent()
		{
			this.labelStatus = new System.Windows.Forms.Label();
			this.labelTx = new System.Windows.Forms.Label();
			this.labelRx = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// labelStatus
			// 
			this.labelStatus.AutoSize = true;
			this.labelStatus.BackColor = System.Drawing.Color.Transparent;
			this.labelStatus.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelStatus.ForeColor = System.Drawing.Color.Gray;
			this.labelStatus.Location = new System.Drawing.Point(12, 7);
			this.labelStatus.Name = "labelStatus";
			this.labelStatus.Size = new System.Drawing.Size(14, 15);
			this.labelStatus.TabIndex = 7;
			this.labelStatus.Text = "#";
			// 
			// labelTx
			// 
			this.labelTx.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.labelTx.AutoSize = true;
			this.labelTx.BackColor = System.Drawing.Color.Transparent;
			this.labelTx.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelTx.ForeColor = System.Drawing.Color.Gray;
			this.labelTx.Location = new System.Drawing.Point(392, 7);
			this.labelTx.Name = "labelTx";
			this.labelTx.Size = new System.Drawing.Size(14, 15);
			this.labelTx.TabIndex = 6;
			this.labelTx.Text = "#";
			// 
			// labelRx
			// 
			this.labelRx.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.labelRx.AutoSize = true;
			this.labelRx.BackColor = System.Drawing.Color.Transparent;
			this.labelRx.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelRx.ForeColor = System.Drawing.Color.Gray;
			this.labelRx.Location = new System.Drawing.Point(487, 7);
			this.labelRx.Name = "labelRx";
			this.labelRx.Size = new System.Drawing.Size(14, 15);
			this.labelRx.TabIndex = 4;
			this.labelRx.Text = "#";
			// 
			// StatusBarControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Gray;
			this.BackgroundImage = SolteTo.Properties.Resources.statusbar;
			this.Controls.Add(this.labelStatus);
			this.Controls.Add(this.labelTx);
			this.Controls.Add(this.labelRx);
			this.Name = "StatusBarControl";
			this.Size = new System.Drawing.Size(577, 32);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private IContainer components;
		private Label labelStatus;
		private Label labelTx;
		private Label labelRx;
		
		#endregion

		private DisconnectAction disconnectAction = new DisconnectAction();
		private IpConnectAction ipConnectAction = new IpConnectAction();

		/// <summary>
		/// Matches SetDeviceStatus so that Invoke can re-enter it with the same two arguments.
		/// </summary>
		private delegate void StatusUpdateHandler(DeviceStatus deviceStatus, bool isAuthenticated);
	}
}
