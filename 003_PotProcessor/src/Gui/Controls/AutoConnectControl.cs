using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using AlriVex.Controls;
using PotProcessor.Device.Config;
using PotProcessor.Gui.Commands;
using PotProcessor.Gui.Localisation;
using SolteTo.AppTasks;
using SolteTo.Device.Net;
using SolteTo.Framework;
using SolteTo.Framework.Controls;

namespace PotProcessor.Gui.Controls
{
    /// <summary>
    /// Connects to the processor of the open document: first at its last address, then by
    /// discovery of its last MAC address (SolteTo's AutoConnectControl, on PotProcessorCfgDoc).
    /// Ends the dialog with OK, Cancel, Retry or Abort (incompatible firmware).
    /// </summary>
    public class AutoConnectControl : BaseContentControl
    {
        private BackgroundWorker _bkgdWorker;
        private ButtonControl btnCancel;
        private ProgressBar progressBar;
        private Label labelStatus;

        public AutoConnectControl()
        {
            btnCancel = new ButtonControl();
            btnCancel.ButtonText = Strings.IdCancel;
            btnCancel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            btnCancel.Location = new System.Drawing.Point(121, 121);
            btnCancel.Size = new System.Drawing.Size(137, 40);
            progressBar = new ProgressBar();
            progressBar.Location = new System.Drawing.Point(47, 83);
            progressBar.Size = new System.Drawing.Size(284, 23);
            labelStatus = new Label();
            labelStatus.BackColor = System.Drawing.Color.Transparent;
            labelStatus.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            labelStatus.ForeColor = System.Drawing.Color.WhiteSmoke;
            labelStatus.Location = new System.Drawing.Point(47, 37);
            labelStatus.Size = new System.Drawing.Size(284, 16);
            labelStatus.Text = Strings.IdConnectToDevice;
            labelStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            BackgroundImage = global::PotProcessor.Properties.Resources.Processor_Out_BG;
            BackgroundImageLayout = ImageLayout.Stretch;
            Controls.Add(btnCancel);
            Controls.Add(progressBar);
            Controls.Add(labelStatus);
            Size = new System.Drawing.Size(379, 191);

            _bkgdWorker = new BackgroundWorker();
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
            if (_bkgdWorker.IsBusy)
                _bkgdWorker.CancelAsync();
        }

        private void OnBkgdFinished(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                ParentForm.DialogResult = DialogResult.Cancel;
            }
            ParentForm.Close();
        }

        private void OnBkgdDoWork(object sender, DoWorkEventArgs e)
        {
            UpdateStatus(Strings.IdLoadingConnectionParameters);
            UpdateProgress(25);
            Thread.Sleep(250);

            PotProcessorCfgDoc cfgDoc = (PotProcessorCfgDoc)ApplicationManager.DocumentManager.ConfigDocument;

            // Default connection info if none is currently loaded
            if (string.IsNullOrEmpty(cfgDoc.ConnectionInfo.LastIpAddress) || cfgDoc.ConnectionInfo.LastPort == 0)
            {
                cfgDoc.ConnectionInfo.LastIpAddress = SolteTo.Properties.Settings.Default.DefaultTargetAddress;
                cfgDoc.ConnectionInfo.LastPort = 12128;
            }

            if (_bkgdWorker.CancellationPending)
                return;
            UpdateStatus(Strings.IdAttemptingDeviceConnection);
            UpdateProgress(50);
            Thread.Sleep(250);

            // Step 1: Try connect via ip address
            WaitForOnline waitCmd = new WaitForOnline(cfgDoc.ConnectionInfo.LastIpAddress, cfgDoc.ConnectionInfo.LastPort);
            bool success = waitCmd.Execute();

            if (!success && DevCommsStatusData.DeviceInfoSet.IncompatibleFirmware)
            {
                UpdateStatus(Strings.IdIncompatibleFirmwareFound);
                Thread.Sleep(1500);

                ParentForm.DialogResult = DialogResult.Abort;
                return;
            }

            // Step 2: Try discovery if mac address is present
            if ((success == false) && !string.IsNullOrEmpty(cfgDoc.ConnectionInfo.LastMacAddress))
            {
                UpdateStatus(Strings.IdRetryingConnectionViaDiscovery);
                UpdateProgress(75);
                Thread.Sleep(250);

                if (!_bkgdWorker.CancellationPending)
                {
                    AppTaskDiscovery disco = ApplicationManager.ServiceControlManager.GetTask<AppTaskDiscovery>();
                    List<AppTaskDiscovery.DiscoveryRecord> records = disco.DiscoverWithBroadcastReplies(0);

                    if (!_bkgdWorker.CancellationPending && records != null)
                    {
                        foreach (AppTaskDiscovery.DiscoveryRecord r in records)
                        {
                            NetPacketExpl r1 = r.ExplPacket;
                            if (cfgDoc.ConnectionInfo.LastMacAddress == BitConverter.ToString(r1.DevMacAddr))
                            {
                                waitCmd = new WaitForOnline(r1.DevIpAddr.ToString(), cfgDoc.ConnectionInfo.LastPort);
                                success = waitCmd.Execute();
                                if (success)
                                {
                                    cfgDoc.ConnectionInfo.LastIpAddress = r1.DevIpAddr.ToString();
                                    cfgDoc.ConnectionInfo.LastConnection = DateTime.Now;
                                    cfgDoc.ConnectionInfo.LastMacAddress = BitConverter.ToString(r1.DevMacAddr);
                                    cfgDoc.ConnectionInfo.LastUserHwName = r1.UserHardwareName;
                                    cfgDoc.IsModified = true;
                                }
                                break;
                            }
                            else if (_bkgdWorker.CancellationPending)
                                break;
                        }
                    }
                }
            }

            UpdateProgress(100);

            if (success && !_bkgdWorker.CancellationPending)
            {
                UpdateStatus(Strings.IdSuccessfullyConnected);
                Thread.Sleep(1500);

                ParentForm.DialogResult = DialogResult.OK;
            }
            else if (_bkgdWorker.CancellationPending)
            {
                UpdateStatus(Strings.IdConnectionCancelled);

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
                UpdateStatus(Strings.IdRetryingConnection);
                Thread.Sleep(1000);

                ParentForm.DialogResult = DialogResult.Retry;
            }
        }

        private delegate void UpdateTextDelegate(string s);
        protected void UpdateStatus(string s)
        {
            if (InvokeRequired == false)
            {
                labelStatus.Text = s;
                labelStatus.Refresh();
            }
            else
            {
                Invoke(new UpdateTextDelegate(UpdateStatus), new object[] { s });
            }
        }

        private delegate void UpdateProgressDelegate(int percent);
        protected void UpdateProgress(int percent)
        {
            if (InvokeRequired == false)
            {
                progressBar.Value = percent;
                progressBar.Refresh();
            }
            else
            {
                Invoke(new UpdateProgressDelegate(UpdateProgress), new object[] { percent });
            }
        }
    }
}
