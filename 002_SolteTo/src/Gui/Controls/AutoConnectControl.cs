/*
 * Connects to the device in the background while showing status text and a progress bar, then
 * closes the hosting form with a DialogResult that reports the outcome. OnInitialUpdate starts the
 * BackgroundWorker; OnBkgdDoWork first tries the last saved address and port, then, if a MAC
 * address is saved, runs a discovery and retries at the address reported for that MAC. The worker
 * thread reaches the label and progress bar only through UpdateStatus and UpdateProgress, which
 * marshal to the UI thread. Cancel only sets a flag that the work polls between steps, and
 * OnBkgdFinished closes the form once the work ends.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using System.ComponentModel;

using SolteTo.AppTasks;
using SolteTo.Device.Config;
using SolteTo.Device.Net;
using SolteTo.Framework;
using SolteTo.Framework.Controls;
using SolteTo.Gui.Commands;


namespace SolteTo.Gui.Controls
{
    public partial class AutoConnectControl : BaseContentControl
    {
        private BackgroundWorker _bkgdWorker;

        public AutoConnectControl()
        {
            InitializeComponent();

            _bkgdWorker = new BackgroundWorker();
            // Without this flag CancelAsync would throw InvalidOperationException.
            _bkgdWorker.WorkerSupportsCancellation = true;
            _bkgdWorker.DoWork += new DoWorkEventHandler(OnBkgdDoWork);
            _bkgdWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(OnBkgdFinished);

            btnCancel.Click += new EventHandler(OnCancelClick);
        }

        public override void OnInitialUpdate()
        {
            base.OnInitialUpdate();

            _bkgdWorker.RunWorkerAsync();
        }

        private void OnCancelClick(object sender, EventArgs e)
        {
            // CancelAsync only sets CancellationPending; a connection or discovery call already
            // running is not interrupted, so the cancel takes effect at the next check in
            // OnBkgdDoWork.
            if (_bkgdWorker.IsBusy)
                _bkgdWorker.CancelAsync();
        }

        private void OnBkgdFinished(object sender, RunWorkerCompletedEventArgs e)
        {
            // An exception thrown in OnBkgdDoWork arrives here as e.Error and turns the result
            // into Cancel; otherwise the DialogResult set by the work is kept, and the form is
            // closed in every case.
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

        private void OnBkgdDoWork(object sender, DoWorkEventArgs e)
        {
            UpdateStatus(Localisation.Strings.IdLoadingConnectionParameters);
            UpdateProgress(25);
            // Each sleep holds the current status message on screen before the next step replaces
            // it.
            Thread.Sleep(250);

            IDspConfigDocument cfgDoc = (IDspConfigDocument)ApplicationManager.DocumentManager.ConfigDocument;

            // Default connection info if none is currently loaded
            if (string.IsNullOrEmpty(cfgDoc.ConnectionInfo.LastIpAddress) || cfgDoc.ConnectionInfo.LastPort == 0)
            {
                cfgDoc.ConnectionInfo.LastIpAddress = SolteTo.Properties.Settings.Default.DefaultTargetAddress;
                cfgDoc.ConnectionInfo.LastPort = 12128;
            }

            if (_bkgdWorker.CancellationPending)
                return;
            UpdateStatus(Localisation.Strings.IdAttemptingDeviceConnection);
            UpdateProgress(50);
            Thread.Sleep(250);

            // Step 1: Try connect via ip address
            WaitForOnline waitCmd = new WaitForOnline(cfgDoc.ConnectionInfo.LastIpAddress, cfgDoc.ConnectionInfo.LastPort);
            bool success = waitCmd.Execute();

            // Check for incompatible firmware, and abort if so
            if (!success && DevCommsStatusData.DeviceInfoSet.IncompatibleFirmware)
            {
                UpdateStatus(Localisation.Strings.IdIncompatibleFirmwareFound);
                Thread.Sleep(1500);

                ParentForm.DialogResult = DialogResult.Abort;
                return;
            }

            // Step 2: Try discovery if mac address is present
            if ((success == false) && !string.IsNullOrEmpty(cfgDoc.ConnectionInfo.LastMacAddress))
            {
                UpdateStatus(Localisation.Strings.IdRetryingConnectionViaDiscovery);
                UpdateProgress(75);
                Thread.Sleep(250);

                if (!_bkgdWorker.CancellationPending)
                {
                    AppTaskDiscovery disco = ApplicationManager.ServiceControlManager.GetTask<AppTaskDiscovery>();
                    List<AppTaskDiscovery.DiscoveryRecord> records = disco.DiscoverWithBroadcastReplies(0);

                    if (!_bkgdWorker.CancellationPending)
                    {
                        // A null record list counts as failure; an empty list leaves success false
                        // after the loop.
                        success = (records != null);
                        if (success)
                        {
                            success = false;

                            // Look for the device the user connected to most recently.
                            foreach (AppTaskDiscovery.DiscoveryRecord r in records)
                            {
                                NetPacketExpl r1 = r.ExplPacket;
                                // BitConverter.ToString writes bytes as upper-case hex pairs
                                // joined by hyphens, so bytes 00 1A 2B give "00-1A-2B"; the saved
                                // MAC must be in that exact form to match, and the same form is
                                // saved back below.
                                if (cfgDoc.ConnectionInfo.LastMacAddress == BitConverter.ToString(r1.DevMacAddr))
                                {
                                    waitCmd = new WaitForOnline(r1.DevIpAddr.ToString(), cfgDoc.ConnectionInfo.LastPort);
                                    success = waitCmd.Execute();
                                    if (success)
                                    {
                                        // Save the configuration for next time
                                        cfgDoc.ConnectionInfo.LastIpAddress = r1.DevIpAddr.ToString();
                                        cfgDoc.ConnectionInfo.LastConnection = DateTime.Now;
                                        cfgDoc.ConnectionInfo.LastMacAddress = BitConverter.ToString(r1.DevMacAddr);
                                        cfgDoc.ConnectionInfo.LastUserHwName = r1.UserHardwareName;
                                        cfgDoc.ConnectionInfo.LastAmpIs220 = r1.BuildStateInfo == 1;
                                        cfgDoc.IsModified = true;
                                    }
                                    // The loop stops at the first matching MAC whether or not the
                                    // connection to it succeeded.
                                    break;
                                }
                                else if (_bkgdWorker.CancellationPending)
                                    break;
                            }
                        }
                    }
                }
            }

            UpdateProgress(100);

            // Connected gives OK, a pending cancel gives Cancel and any other failure gives Retry;
            // a pending cancel wins even over a successful connection, and then a device not
            // reported offline gets a WaitForOffline command before Cancel is set.
            if (success && !_bkgdWorker.CancellationPending)
            {
                UpdateStatus(Localisation.Strings.IdSuccessfullyConnected);
                Thread.Sleep(1500);

                ParentForm.DialogResult = DialogResult.OK;
            }
            else if (_bkgdWorker.CancellationPending)
            {
                UpdateStatus(Localisation.Strings.IdConnectionCancelled);

                if (DevCommsStatusData.DeviceInfoSet.DeviceStatus != DeviceStatus.Offline)
                {
                    WaitForOffline wfoCmd = new WaitForOffline();
                    wfoCmd.Execute();
                }
                else
                    Thread.Sleep(1000);

                ParentForm.DialogResult = DialogResult.Cancel;
            }
            else
            {
                UpdateStatus(Localisation.Strings.IdRetryingConnection);
                Thread.Sleep(1000);

                ParentForm.DialogResult = DialogResult.Retry;
            }
        }

        private delegate void UpdateTextDelegate(string s);
        protected void UpdateStatus(string s)
        {
            // From the worker thread the method re-enters itself on the UI thread through Invoke,
            // which blocks the worker until the label is set; Refresh repaints at once rather than
            // at the next paint.
            if (InvokeRequired == false)
            {
                labelStatus.Text = s;
                labelStatus.Refresh();
            }
            else
            {
                UpdateTextDelegate d = UpdateStatus;
                this.Invoke(d, new object[] { s });
            }
        }

        private delegate void UpdateProgressDelegate(int percent);
        protected void UpdateProgress(int percent)
        {
            if (InvokeRequired == false)
            {
                // A value outside Minimum to Maximum, 0 to 100 by default, throws
                // ArgumentOutOfRangeException; the callers pass 25, 50, 75 and 100.
                progressBar.Value = percent;
                progressBar.Refresh();
            }
            else
            {
                UpdateProgressDelegate d = UpdateProgress;
                this.Invoke(d, new object[] { percent });
            }
        }
    }
}
