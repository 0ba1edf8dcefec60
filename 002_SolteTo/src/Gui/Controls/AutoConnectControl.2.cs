/*
 * Runs a device connection attempt on a BackgroundWorker while the dialog shows status text and a
 * progress bar, then closes the hosting form with a DialogResult describing the outcome.
 * OnInitialUpdate starts the worker. EventHandler_DoWork first tries the stored IP and port; if
 * that fails and a MAC address is stored, it runs discovery and reconnects to the device whose MAC
 * matches. Status and progress from the worker thread reach the label and bar through UpdateStatus
 * and UpdateProgress, which marshal onto the UI thread. The Cancel button only requests
 * cancellation, which DoWork checks between steps, and EventHandler_RunWorkerCompleted closes the
 * form.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;

using SolteTo;
using SolteTo.Framework;
using SolteTo.AppTasks;

using SolteTo.Framework.Controls;
using SolteTo.Device.Config;
using AlriVex.Controls;
using SolteTo.Gui.Localisation;


namespace SolteTo.Gui.Controls
{
	public partial class AutoConnectControl : BaseContentControl
	{
		// BACKGROUND WORKERS:
		//
		private BackgroundWorker workerThread;

		//=====================================================================================================
		//
		/// <summary>
        /// Constructor for AutoConnectControl
		/// </summary>
			
		public AutoConnectControl()
			: base()
		{
			InitializeComponent();

            // The worker supports cancellation so btnCancel can stop it between steps, but it has
            // no progress reporting, so UI updates go through Invoke instead.
            workerThread = new BackgroundWorker();
			workerThread.WorkerSupportsCancellation = true;
			workerThread.DoWork += EventHandler_DoWork;
            workerThread.RunWorkerCompleted += EventHandler_RunWorkerCompleted;
			btnCancel.Click += new EventHandler(EventHandler_OnCancel);
        }

        //====================================================================================
        //

        public override void OnInitialUpdate()
        {
            base.OnInitialUpdate();

            // RunWorkerAsync throws if the worker is already busy, so this must run only once per
            // control instance.
            workerThread.RunWorkerAsync();
        }

        //=====================================================================================================

        private delegate void UpdateStatusHandler(string s);

        protected void UpdateStatus(string s)
        {
            // When called from the worker thread, this re-enters itself on the UI thread through a
            // blocking Invoke, so the worker waits until the label has changed. Refresh repaints
            // at once rather than waiting for the message loop.
            if (InvokeRequired) { Invoke(new UpdateStatusHandler(UpdateStatus), new object[] { s }); return; }
            labelStatus.Text = s;
            labelStatus.Refresh();
        }

        //=====================================================================================================

        private delegate void UpdateProgressHandler(int percent);

        protected void UpdateProgress(int percent)
        {
            // Uses the same marshalling as UpdateStatus. The value must lie within the bar's
            // range; the designer leaves the default range of 0 to 100, and DoWork only passes 25,
            // 50, 75 and 100.
            if (InvokeRequired) { Invoke(new UpdateProgressHandler(UpdateProgress), new object[] { percent }); return; }

            progressBar.Value = percent;
            progressBar.Refresh();
        }

        //=====================================================================================================
        //
        // EVENT HANDLERS:
        //

        //=====================================================================================================

        private void EventHandler_OnCancel(object sender, EventArgs e)
        {
            if (workerThread.IsBusy)
            {
                // CancelAsync only sets CancellationPending, and the worker notices it at its next
                // check, so a connection attempt already under way runs to completion first.
                workerThread.CancelAsync();
            }
        }

        //=====================================================================================================

        private void EventHandler_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // An exception thrown in DoWork arrives here as e.Error; it is shown to the user and
            // the form ends with Cancel. Otherwise the DialogResult set by DoWork is kept, and the
            // form is closed in every case.
            if (e.Error != null)
            {
                MessageBox.Show(ParentForm, e.Error.Message, ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ParentForm.DialogResult = DialogResult.Cancel;
            }
            else if (e.Cancelled)
            {
                ParentForm.DialogResult = DialogResult.Cancel;
            }
            ParentForm.Close();
        }

		//=====================================================================================================

		private void EventHandler_DoWork(object sender, DoWorkEventArgs e)
		{
			UpdateStatus(Strings.IdLoadingConnectionParameters);
			UpdateProgress(25);
			Thread.Sleep(250);

			// The connection settings live in the shared configuration document, so the defaults
			// and any rediscovered details written below are kept in that document.
			var cfgDoc = (SolteToCfgDoc)ApplicationManager.DocumentManager.ConfigDocument;

			// Set default values if none stored in document.
			//
			if (string.IsNullOrEmpty(cfgDoc.ConnectionInfo.LastIpAddress) || cfgDoc.ConnectionInfo.LastPort == 0)
			{
				// Either a missing IP or a zero port replaces both values with the built-in
				// defaults.
				cfgDoc.ConnectionInfo.LastIpAddress = "192.168.1.10";
				cfgDoc.ConnectionInfo.LastPort = 12128;
			}

			if (workerThread.CancellationPending)
			{
				return;
			}

			//-------------------------------------------------------------------------------------------------

			UpdateStatus(Strings.IdAttemptingDeviceConnection);
			UpdateProgress(50);
			Thread.Sleep(250);

			var connAttemptTask = new ConnectSessionAction(cfgDoc.ConnectionInfo.LastIpAddress, cfgDoc.ConnectionInfo.LastPort);
			// This is the first attempt, using the stored or defaulted IP and port; the discovery
			// steps below only run when it fails.
			bool connected = connAttemptTask.Execute();

			// Check for incompatible firmware.
			//
			if (!connected && DevCommsStatusData.DeviceInfoSet.IncompatibleFirmware)
			{
				// Incompatible firmware ends the attempt with Abort and skips discovery, leaving
				// the progress bar at 50.
				UpdateStatus(Strings.IdIncompatibleFirmwareFound);
				Thread.Sleep(1500);
				ParentForm.DialogResult = DialogResult.Abort;
				return;
			}

			//
			// Couldn't connect using last known IP.  Try to find the device using the discovery
			// process until we get a list of connections, then scan this for the correct
			// device and try to connect to him using the newly discovered IP.
			//
			if (!connected && !string.IsNullOrEmpty(cfgDoc.ConnectionInfo.LastMacAddress))
			{
				UpdateStatus(Strings.IdRetryingConnectionViaDiscovery);
				UpdateProgress(75);
				Thread.Sleep(250);

				if (!workerThread.CancellationPending)
				{
					// Find all previously-connected devices that are on the host subnet.
					//
					var discoverer = ApplicationManager.ServiceControlManager.GetTask<DeviceDiscoveryTask>();

					// A null list counts as a failed discovery; a non-null list is scanned for the
					// stored MAC.
					var socketDeviceInfoList = discoverer.DiscoverPerAdapter(0);
					if (!workerThread.CancellationPending)
					{
						connected = (socketDeviceInfoList != null);
						if (connected)
						{
							connected = false;
							foreach (var socketDeviceInfo in socketDeviceInfoList)
							{
								// Devices are matched by comparing the stored MAC text with
								// BitConverter.ToString of the reported MAC bytes, which gives
								// hyphen-separated hex pairs, so the stored value must use that
								// same format to match.
								var devInfo = socketDeviceInfo.Packet;
								
								// For each device in the list, determine if it is the one we know, and connect to it via it's new IP if it is.
								//
								if (cfgDoc.ConnectionInfo.LastMacAddress == BitConverter.ToString(devInfo.DevMacAddr))
								{
									connAttemptTask = new ConnectSessionAction(devInfo.DevIpAddr.ToString(), cfgDoc.ConnectionInfo.LastPort);
									connected = connAttemptTask.Execute();
									if (connected)
									{
                                        // Store new connection info in document.
                                        //
                                        cfgDoc.ConnectionInfo.LastIpAddress = devInfo.DevIpAddr.ToString();
                                        cfgDoc.ConnectionInfo.LastConnection = DateTime.Now;
                                        cfgDoc.ConnectionInfo.LastMacAddress = BitConverter.ToString(devInfo.DevMacAddr);
                                        cfgDoc.ConnectionInfo.LastUserHwName = devInfo.UserHardwareName;
                                        // Set to true only when BuildStateInfo equals 1.
                                        cfgDoc.ConnectionInfo.LastAmpIs220 = devInfo.BuildStateInfo == 1;
                                        // Flags the document as changed so the rediscovered IP is
                                        // kept for the next attempt.
                                        cfgDoc.IsModified = true;
									}
									// The loop stops at the first MAC match whether or not that
									// connection succeeded, so at most one rediscovered device is
									// tried.
									break;
								}
								else if (workerThread.CancellationPending)
								{
									break;
								}
							}
						}
					}
				}
			}

			UpdateProgress(100);

			// Cancellation wins over success: a connection that completes after Cancel was pressed
			// still takes the cancel path below.
			if (connected && !workerThread.CancellationPending)
			{
				UpdateStatus(Strings.IdSuccessfullyConnected);
				Thread.Sleep(1500);
				ParentForm.DialogResult = DialogResult.OK;
			}
			else
			{
				//
				// Update status display according to situation and return the correct dialog result 
				// back to the device manager so that it can handle it accordingly.
				//
				if (workerThread.CancellationPending)
				{
					UpdateStatus(Strings.IdConnectionCancelled);
					if (DevCommsStatusData.DeviceInfoSet.DeviceStatus != DeviceStatus.Offline)
					{
						// If the attempt left the device in any state other than Offline, it is
						// taken offline so that a cancelled dialog does not leave a session open.
						var disconnectionTask = new GoOfflineAction();
						disconnectionTask.Execute();
					}
					else
					{
						// Ensure dialog is open long enough for user perception purposes.
						//
						Thread.Sleep(1000);
					}
					ParentForm.DialogResult = DialogResult.Cancel;
				}
				else
				{
					UpdateStatus(Strings.IdRetryingConnection);
					Thread.Sleep(1000);
					// A plain failure without cancellation reports Retry, which is distinct from
					// the Cancel and Abort outcomes above.
					ParentForm.DialogResult = DialogResult.Retry;
				}
			}
		}

		//---------------------------------------------------------------------------------------------------------------------------------------

		//------------------------------------------------------------
		// Dispose of all managed resources held by this instance.
		//
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				// Designer-created components are disposed before the base class releases its own
				// resources.
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
