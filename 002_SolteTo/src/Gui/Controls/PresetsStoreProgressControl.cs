/*
 * Stores one of five presets to a device on a background worker while showing status text and a
 * progress bar. The constructor picks the preset's display name, wires the worker events and
 * starts the worker. The worker seizes the device and builds a packet list that clears the in-use
 * flag, writes the display name as a temporary name, sends the preset's bulk encoding, then
 * restores the old name and sets the flag again; it sends these one at a time and waits for each
 * answer. The completion callback stores its packet in __rxPkt, which the waiting worker copies to
 * _rxPkt, both under _exclusionLocker. When the worker ends, the completion handler shows any
 * status message and closes the parent with Abort, or with OK on success.
 */
namespace SolteTo.Gui.Controls {
	using System;
	
	using System.Collections.Generic;
	using System.Windows.Forms;
	
	using System.Drawing;
	using System.Threading;
	using System.ComponentModel;
	
	using SolteTo.Gui.Localisation;
	using SolteTo.Device.Net;
	using SolteTo.AppTasks;
	using SolteTo.Device.GlobalObj;
	using SolteTo.Framework;
	using SolteTo.Device.Config;
	
	public class PresetsStoreProgressControl : BaseCommsControl {
		
		private GlobalObjBooleanFlag m_gObjInUse;
		
		private GlobalObjNameString m_gObjName;
		
		/// <summary>
		/// Preset number 1 to 5, passed to GetStoredPreset to choose the data sent.
		/// </summary>
		private  int PRESET_NUM;		
		
		private List<BaseNetPacket> _commandSet;
		
		/// <summary>
		/// Attempts allowed per packet; a timeout, a wrong sequence number or an unhandled nack
		/// code each use one.
		/// </summary>
		private Int32 _cmdRetries = 12;
		
		private string _statusMessage = string.Empty;
		
		private AppTaskComms _devCtrl;
		
		private Object _exclusionLocker = new Object();
		
		/// <summary>
		/// _rxPkt is the worker's own copy; __rxPkt is written from the completion callback; both
		/// are guarded by _exclusionLocker.
		/// </summary>
		private BaseNetPacket _rxPkt;
		
		private BaseNetPacket __rxPkt;
		
		private  string _presetName = string.Empty;
		
		private System.ComponentModel.IContainer components;
		
		private BackgroundWorker workerThread;
		
		private ProgressBar progressBar;
		
		private Label labelStatus;

		public PresetsStoreProgressControl() {
			this.InitializeComponent();
		}
		
		public PresetsStoreProgressControl(int presetNum, GlobalObjBooleanFlag gObjInUse, GlobalObjNameString gObjName) {
			this.InitializeComponent();
			PRESET_NUM = presetNum;
			m_gObjInUse = gObjInUse;
			m_gObjName = gObjName;
			// For numbers outside 1 to 5 the constructor returns before the worker is wired or
			// started, so no store runs.
			switch (presetNum) {
			case 1:
				
				
				_presetName = Strings.IdPreset1;
				break;
			case 2:
				
				
				_presetName = Strings.IdPreset2;
				break;
			case 3:
				
				
				_presetName = Strings.IdPreset3;
				break;
			case 4:
				
				
				_presetName = Strings.IdPreset4;
				break;
			case 5:
				
				
				_presetName = Strings.IdPreset5;
				break;
			default:
				
				
				return;
			}
			// Set up the delegate that will handle the background process.
			workerThread.DoWork += new DoWorkEventHandler(OnWorkerDoWork);
			// Set up the delegate that will acknowledge that the background process has finished.
			workerThread.RunWorkerCompleted += new RunWorkerCompletedEventHandler(OnWorkerRunWorkerCompleted);
			// Fetched before RunWorkerAsync because the worker sends every packet through it.
			_devCtrl = ApplicationManager.ServiceControlManager.GetTask<AppTaskComms>();
			// Clear any error
			_statusMessage = string.Empty;
			// Start the background worker running in its own separate thread.
			workerThread.RunWorkerAsync();
		}
		/// <summary>
		/// This is the method that gets called when the background process has finished.
		/// </summary>
		public virtual void OnWorkerRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
			// Every failure path in OnWorkerDoWork, including an exception, leaves a message here,
			// so an empty string means every packet was acknowledged.
			if (e.Error != null)
				_statusMessage = e.Error.Message;
			if (_statusMessage != string.Empty) {
				
				MessageBox.Show(_statusMessage, Strings.IdWarning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				OnCloseParent(DialogResult.Abort);
				return;
			}
			OnCloseParent(DialogResult.OK);
		}
		/// <summary>
		/// This is the meat - it is where the packets are transmitted and monitored for completion and if they
		/// take too long we display an error message to the caller.
		/// </summary>
		public virtual void OnWorkerDoWork(object sender, DoWorkEventArgs e) {
			int retryCount = 0;
			int packetsSent = 0;
			UpdateStatus(Strings.IdStoringPreset);
			// Added to allow the message to get displayed on the GUI.
			System.Threading.Thread.Sleep(500); // ms;
			// IsDeviceReady can take up to 10 seconds; on failure the message left here makes the
			// completion handler abort.
			if (!IsDeviceReady()) {
				
				_statusMessage = Strings.IdDeviceDidNotBecomeReady;
				return;
			}
			IDspConfigDocument doc = (IDspConfigDocument)Document;
			// Dress packet
			_commandSet = new List<BaseNetPacket>();
			// Block old preset switching
			m_gObjInUse.Flag = false;
			// The in-use flag write goes first and its re-enabling write goes last, so the name
			// writes and bulk data sit between them in that order.
			_commandSet.Add(m_gObjInUse.GetGlobalObjectWritePacket(true));
			string oldPresetName = m_gObjName.NameString;
			// Create new temporary preset name
			m_gObjName.NameString = _presetName;
			_commandSet.Add(m_gObjName.GetGlobalObjectWritePacket(true));
			// Add preset as bulk download packet commands
			_commandSet.AddRange(doc.GetStoredPreset(PRESET_NUM).GetBulkEncoding(true, true));
			// Restore old name
			m_gObjName.NameString = oldPresetName;
			// Putting the old name back on m_gObjName also leaves the local object holding its
			// previous name once the list is built.
			_commandSet.Add(m_gObjName.GetGlobalObjectWritePacket(true));
			// Enable preset switching again after the bulk write
			m_gObjInUse.Flag = true;
			_commandSet.Add(m_gObjInUse.GetGlobalObjectWritePacket(true));
			// Send the packets off
			bool finished = false;
			int packetNumber = 0;
			while (!finished) {
				if (CheckForOffline()) {
					
					_statusMessage = Strings.IdTheDeviceHasGoneOffline;
					return;
				}
				// packetNumber advances before sending, so finished turns true as the last packet
				// is taken; with 6 packets, taking index 5 sets it.
				BaseNetPacket packet = _commandSet[packetNumber];
				packetNumber++;
				if (packetNumber == _commandSet.Count)
					finished = true;
				retryCount = 0;
				while (retryCount < _cmdRetries) {
					lock (_exclusionLocker) {
						// Clear the packet pointers.
						__rxPkt = null;
						// Both slots are cleared before each attempt so an answer to an earlier
						// attempt cannot be taken as the answer to this one.
						_rxPkt = null;
					}
					// Send the packet.
					DevCommsData packetDetails = DressPacket(packet, CommsAction.ACTION_CONFIG_SEND);
					// Turn off retry as presets are blocked until completion of command.
					packetDetails.DisableRetryMechanism = true;
					_devCtrl.Notify(packetDetails);
					// Each attempt waits up to 300 ms, so with 12 attempts a silent device is
					// given up on after about 3.6 seconds per packet.
					if (!WaitForResponse(300)) {
						// Timeout
						retryCount++;
					} else {
						if (_rxPkt.SeqNum != packet.SeqNum) {
							// Wrong packet
							retryCount++;
						} else {
							if (_rxPkt is NetPacketAckn) {
								break; // WHILE Logic!
							} else if (_rxPkt is NetPacketNack) {
								// Busy?
								NetPacketNack pktNack = (_rxPkt as NetPacketNack);
								// A flash-busy nack pauses 40 ms and resends without using an
								// attempt, while an erase fault ends the store at once.
								if (pktNack.NackCode == NetPacketNack.NackCodes.NACK_CODE_FCMD_FLASH_BUSY) {
									Thread.Sleep(40);
								} else if (pktNack.NackCode == NetPacketNack.NackCodes.NACK_CODE_FCMD_EPE_FAULT) {
									
									_statusMessage = Strings.IdTheDeviceFlashMemoryFailedToErase;
									return;
								} else
									retryCount++;
							}
						}
					}
				} // end of WHILE
				// Only an exhausted loop reaches the limit; an acknowledgement breaks out with a
				// lower count.
				if (retryCount >= _cmdRetries) {
					
					_statusMessage = Strings.IdTheDeviceDidNotRespondToACommsPacket;
					return;
				}
				packetsSent++;
				// For example after 3 of 8 packets, 37.5 is truncated to 37.
				double percentage = (((double)packetsSent / (double)_commandSet.Count) * 100d);
				UpdateProgress((int)percentage);
			} // end of WHILE LOOP
			_statusMessage = string.Empty;
			UpdateProgress(100);
			// Added to allow the message to get displayed on the GUI.
			System.Threading.Thread.Sleep(1200); // ms;
		}
		
		/// <summary>
		/// Calls SeizeDevice repeatedly, with no pause between calls, until it succeeds or 10
		/// seconds pass.
		/// </summary>
		private bool IsDeviceReady() {
			AppTaskHwSeize devSeize = ApplicationManager.ServiceControlManager.GetTask<AppTaskHwSeize>();
			DateTime now = DateTime.Now;
			while (((DateTime.Now - now).TotalSeconds < 10)) {
				if (devSeize.SeizeDevice())
					return true;
			}
			return false;
		}
		
		protected bool CheckForOffline() {
			if (DevCommsStatusData.DeviceInfoSet.DeviceStatus != DeviceStatus.Online)
				return true;
			return false;
		}
		
		/// <summary>
		/// Each send gets a new DevCommsData with OnPacketServed as its completion routine, which
		/// is how answers reach the worker.
		/// </summary>
		protected DevCommsData DressPacket(BaseNetPacket pkt, CommsAction verb) {
			DevCommsData devData = new DevCommsData();
			devData.Packet = pkt;
			devData.Verb = verb;
			devData.CompletionRoutine += new DevCommsCompletionRoutine(OnPacketServed);
			return devData;
		}
		
		/// <summary>
		/// Polls every 10 ms, copying the shared slot under the lock, and returns true as soon as
		/// it is non-null or false once timeoutMs has passed.
		/// </summary>
		private bool WaitForResponse(int timeoutMs) {
			DateTime now = DateTime.Now;
			while (((DateTime.Now - now).TotalMilliseconds < timeoutMs)) {
				lock (_exclusionLocker) {
					_rxPkt = __rxPkt;
				}
				if (_rxPkt == null) {
					Thread.Sleep(10);
					continue;
				}
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// Stores the first argument whatever timedout says; the worker then checks its sequence
		/// number and type.
		/// </summary>
		private void OnPacketServed(BaseNetPacket request, bool timedout) {
			lock (_exclusionLocker) {
				__rxPkt = request;
			}
		}
		
		protected void UpdateStatus(string s) {
			// The worker calls these from its own thread, so they re-run themselves through Invoke
			// on the UI thread, which blocks the worker until the control is updated.
			if (!this.InvokeRequired) {
				labelStatus.Text = s;
				labelStatus.Refresh();
				return;
			}
			this.Invoke(new PresetsStoreProgressControl.UpdateStatusDelegate(this.UpdateStatus), new object[] {
									s});
		}
		
		protected void UpdateProgress(int percent) {
			if (!this.InvokeRequired) {
				progressBar.Value = percent;
				progressBar.Refresh();
				return;
			}
			this.Invoke(new PresetsStoreProgressControl.UpdateProgressDelegate(this.UpdateProgress), new object[] {
									percent});
		}
		
		private void UpdateErrorText(string message, string title) {
			if (!this.InvokeRequired) {
				ApplicationManager.SystemMessageBox.Show(message, title, MessageBoxButtons.OK);
				return;
			}
			this.Invoke(new PresetsStoreProgressControl.ShowMessageDelegate(this.UpdateErrorText), new object[] {
									message,
									title});
		}
		
		private delegate void UpdateStatusDelegate(string s);
		
		private delegate void UpdateProgressDelegate(int percent);
		
		private delegate void ShowMessageDelegate(string message, string title);
		
		protected override void Dispose(bool disposing) {
			if (disposing
						&& (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Lays out the progress bar and status label; it also uses errorProvider,
		/// _ignorePacketControl and staticControlExtender, which come from the base class.
		/// </summary>
		private void InitializeComponent() {
			this.workerThread = new System.ComponentModel.BackgroundWorker();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.labelStatus = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// IgnorePacketControl
			// 
			this._ignorePacketControl.Location = new System.Drawing.Point(26, 84);
			// 
			// progressBar
			// 
			this.progressBar.Location = new System.Drawing.Point(47, 84);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(284, 23);
			this.progressBar.TabIndex = 3;
			// 
			// labelStatus
			// 
			this.labelStatus.BackColor = System.Drawing.Color.Transparent;
			this.labelStatus.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelStatus.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.staticControlExtender.SetLocalisationId(this.labelStatus, "");
			this.labelStatus.Location = new System.Drawing.Point(47, 38);
			this.labelStatus.Name = "labelStatus";
			this.labelStatus.Size = new System.Drawing.Size(284, 16);
			this.labelStatus.TabIndex = 2;
			this.labelStatus.Text = "Please wait...";
			this.labelStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// PresetsStoreProgressControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Black;
			this.BackgroundImage = global::SolteTo.Properties.Resources.Processor_Out_BG;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.Controls.Add(this.progressBar);
			this.Controls.Add(this.labelStatus);
			this.Name = "PresetsStoreProgressControl";
			this.Size = new System.Drawing.Size(379, 150);
			this.Controls.SetChildIndex(this.labelStatus, 0);
			this.Controls.SetChildIndex(this.progressBar, 0);
			this.Controls.SetChildIndex(this._ignorePacketControl, 0);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
