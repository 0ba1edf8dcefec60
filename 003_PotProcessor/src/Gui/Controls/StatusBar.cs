/*
 * A status strip control that shows the device connection state and the access mode as one line of
 * text, "status - mode", in labelStatus, and blanks the Rx and Tx labels on every update.
 * SetDeviceStatus may be called from any thread. Off the UI thread it re-invokes itself through
 * SetDeviceStatusDelegate and waits until the UI thread has applied the change.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using PotProcessor.Device.Config;
using SolteTo.Framework;
using SolteTo.Framework.Commands;
using PotProcessor.Gui.Commands;
using PotProcessor.Gui.Localisation;
using SolteTo.AppTasks;
using SolteTo.Gui.Commands;



namespace PotProcessor.Gui.Controls
{
	public class StatusBar : UserControl
	{
		private IContainer components;
		private Label labelRx;
		private Label labelTx;
		private Label labelStatus;

		private DeviceOffline offlineCmd = new DeviceOffline();
		private DeviceOnline onlineCmd = new DeviceOnline();

		public StatusBar()
		{
			InitializeComponent();
			// The designer sets "#" on each label, so Rx and Tx are blanked here before the first
			// status update arrives.
			labelRx.Text = String.Empty;
			labelTx.Text = String.Empty;
		}

		public void SetDeviceStatus(DeviceStatus deviceStatus, Boolean isAuthenticated)
		{
			if (InvokeRequired)
			{
				Invoke(new SetDeviceStatusDelegate(SetDeviceStatus), new Object[] {deviceStatus, isAuthenticated});
			}
			else
			{
				// Only Determining, Offline and Online have text, so any other status value leaves
				// the status part empty. For example, Online with isAuthenticated true shows the
				// connected text, then " - ", then the administrator mode text.
				string accMode = (isAuthenticated) ? Strings.IdAdministratorMode : Strings.IdOperatorMode;
				string status = String.Empty;
				switch (deviceStatus)
				{
					case DeviceStatus.Determining:
						status = Strings.IdDeterminingStatus;
						break;
					case DeviceStatus.Offline:
						status = Strings.IdDisconnected;
						break;
					case DeviceStatus.Online:
						status = Strings.IdConnected;
						break;
				}

				labelStatus.Text = String.Format("{0} - {1}", status, accMode);
				labelRx.Text = String.Empty;
				labelTx.Text = String.Empty;
			}
		}

		#region windows auto generated code

		protected override void Dispose(Boolean disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.labelRx = new System.Windows.Forms.Label();
			this.labelTx = new System.Windows.Forms.Label();
			this.labelStatus = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// labelRx
			// 
			this.labelRx.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.labelRx.AutoSize = true;
			this.labelRx.BackColor = System.Drawing.Color.Transparent;
			this.labelRx.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelRx.ForeColor = System.Drawing.Color.Gray;
			this.labelRx.Location = new System.Drawing.Point(488, 9);
			this.labelRx.Name = "labelRx";
			this.labelRx.Size = new System.Drawing.Size(14, 15);
			this.labelRx.TabIndex = 0;
			this.labelRx.Text = "#";
			// 
			// labelTx			
			// 
			this.labelTx.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.labelTx.AutoSize = true;
			this.labelTx.BackColor = System.Drawing.Color.Transparent;
			this.labelTx.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelTx.ForeColor = System.Drawing.Color.Gray;
			this.labelTx.Location = new System.Drawing.Point(393, 9);
			this.labelTx.Name = "labelTx";
			this.labelTx.Size = new System.Drawing.Size(14, 15);
			this.labelTx.TabIndex = 2;
			this.labelTx.Text = "#";
			// 
			// labelStatus
			// 
			this.labelStatus.AutoSize = true;
			this.labelStatus.BackColor = System.Drawing.Color.Transparent;
			this.labelStatus.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelStatus.ForeColor = System.Drawing.Color.Gray;
			this.labelStatus.Location = new System.Drawing.Point(12, 9);
			this.labelStatus.Name = "labelStatus";
			this.labelStatus.Size = new System.Drawing.Size(14, 15);
			this.labelStatus.TabIndex = 3;
			this.labelStatus.Text = "#";
			// 
			// StatusBar
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Gray;
			this.BackgroundImage = PotProcessor.Properties.Resources.statusbar;
			this.Controls.Add(this.labelStatus);
			this.Controls.Add(this.labelTx);
			this.Controls.Add(this.labelRx);
			this.Name = "StatusBar";
			this.Size = new System.Drawing.Size(577, 32);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		// delegates for calls to the UI thread
		private delegate void SetDeviceStatusDelegate(DeviceStatus deviceStatus, Boolean isAuthenticated);
	}
}
