using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Net;
using System.Threading;
using SolteTo.AppTasks;
using SolteTo.Device.Config;
using SolteTo.Device.Net;
using SolteTo.Framework;
using SolteTo.Framework.Commands;
using SolteTo.Framework.Config;
using SolteTo.Framework.Dialogs;
using SolteTo.Gui.Controls;
using SolteTo.Gui.Localisation;
using SolteTo.Gui.Observer;
using SolteTo.Gui.Windows;
using SolteTo.Properties;

namespace SolteTo.Gui.Commands
{
    /// <summary>
    /// Command - Load Configuration from Device
    /// </summary>
    internal class SendOrRetrieveConfig : BaseAction
    {
        private IpConnectControl.UserConnectRequest _request;

        /// <summary>
        /// Constructor.
        /// </summary>
        public SendOrRetrieveConfig(IpConnectControl.UserConnectRequest request)
        {
            _request = request;
        }

        /// <summary>
        /// checks whether the device is online.
        /// </summary>
        public override bool Enabled
        {
            get { return enabled = (DevCommsStatusData.DeviceInfoSet.DeviceStatus == DeviceStatus.Online); }
            set { base.Enabled = value; }
        }

        /// <summary>
        /// Execute command.
        /// </summary>
        /// <returns>true if an action was taken, otherwise false</returns>
        public override bool Execute()
        {
            bool isOk = false;
            if (!Enabled)
            {
                return isOk;
            }


            ConfigObserver.ModalWorkerControlActive = true;

            //-----------------------------------------//
            // Display wait dialog while                //
            // data is sent from device to UI    //
            // This will be closed by the comms task once we                //
            // have valid data.                         //
            //-----------------------------------------//
            BaseConfigDialog dialog = new BaseConfigDialog(new BulkOperationControl { IsBulkSend = (_request == IpConnectControl.UserConnectRequest.Send) },
                FormBorderStyle.FixedDialog, null, false, false, Gui.Localisation.Strings.IdConfigOperation, false,
                BaseContentDialog.OnCloseAction.DontCallOnSave, false);
            dialog.ShowDialog();

            if (dialog.DialogResult == DialogResult.Cancel) // Cancel by user in program   
            {
                var cmdTakeDeviceOffLine = new WaitForOffline();
                cmdTakeDeviceOffLine.Execute();
                isOk = false;
            }
            else if (dialog.DialogResult == DialogResult.Abort) // Cancel by keypad 
            {
                DeviceOfflineByAdmin cmdDeviceOfflineByAdmin = new DeviceOfflineByAdmin();
                cmdDeviceOfflineByAdmin.Execute();
                isOk = true;
            }
            else
            {
                isOk = true;
            }

            ConfigObserver.ModalWorkerControlActive = false;
            return isOk;
        }
    }

    /// <summary>
    /// Command class all about taking the device offline
    /// </summary>
    internal class WaitForOffline : BaseAction
    {
        /// <summary>
        /// Executes the command.
        /// Force the communication task to change to offline and wait for the state to change.
        /// </summary>
        /// <returns>true of the operation was successful, false otherwise</returns>
        public override bool Execute()
        {
            // Already offline?
            if (DevCommsStatusData.DeviceInfoSet.DeviceStatus == DeviceStatus.Offline)
            {
                return true;
            }

            //-----------------------------------------//
            //  Send a message to the communication    //
            //  task to let it know we are setting up.  //
            //-----------------------------------------//
            DevCommsData data = new DevCommsData();

            data.Packet = null;
            data.Verb = CommsAction.ACTION_OFFLINE;

            AppTaskComms task = ApplicationManager.ServiceControlManager.GetTask<AppTaskComms>();
            task.Clear();
            task.Notify(data);

            #region Wait for the device to be offline
            Thread.Sleep(250);
            DateTime toCheckTime = DateTime.Now;
            while (DevCommsStatusData.DeviceInfoSet.DeviceStatus != DeviceStatus.Offline)
            {
                if ((DateTime.Now - toCheckTime).TotalMilliseconds > 5000)
                {
                    break;
                }
                Thread.Sleep(250);
            }
            #endregion

            return (DevCommsStatusData.DeviceInfoSet.DeviceStatus == DeviceStatus.Offline);
        }
    }

    /// <summary>
    /// Command - the administrator takes the device offline. The connection behaviour becomes
    /// idle, so the main window does not connect again by itself.
    /// </summary>
    internal class DeviceOfflineByAdmin : BaseAction
    {
        /// <summary>
        /// Enable command only if the device is online
        /// </summary>
        public override bool Enabled
        {
            get { return enabled = (DevCommsStatusData.DeviceInfoSet.DeviceStatus == DeviceStatus.Online); }
            set { base.Enabled = value; }
        }

        /// <summary>
        /// Executes the command.
        /// </summary>
        /// <returns>true of the operation was successful, false otherwise</returns>
        public override bool Execute()
        {
            DevCommsStatusData.DeviceInfoSet.ConnectionBehaviour = DeviceConnectionBehaviour.Idle;

            WaitForOffline cmd = new WaitForOffline();
            return cmd.Execute();
        }
    }

    /// <summary>
    /// Command - before a configuration file is opened or created, warns that the connection
    /// will be dropped and takes the device offline. Cancelling the warning cancels the opening.
    /// </summary>
    internal class ConfirmGoOfflineOperation : BaseAction
    {
        private ConfigEventArgs _args;

        /// <summary>
        /// Constructor.
        /// </summary>
        public ConfirmGoOfflineOperation(ConfigEventArgs e)
        {
            _args = e;
        }

        /// <summary>
        /// Executes the command.
        /// </summary>
        /// <returns>true if the document may be opened, otherwise false</returns>
        public override bool Execute()
        {
            if (DevCommsStatusData.DeviceInfoSet.DeviceStatus != DeviceStatus.Online)
            {
                return true;
            }

            if (MessageBox.Show(Gui.Localisation.Strings.IdOpeningOrCreatingFileDisconnectWarning,
                    Gui.Localisation.Strings.IdWarning, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) != DialogResult.OK)
            {
                _args.Cancel = true;
                return false;
            }

            DeviceOfflineByAdmin cmd = new DeviceOfflineByAdmin();
            cmd.Execute();
            return true;
        }
    }

    /// <summary>
    /// Command - handles the hardware access authorisation.
    /// </summary>
    internal class AuthoriseHardwareAccess : BaseAction
    {
        /// <summary>
        /// Enable command only if the device is online
        /// </summary>
        public override bool Enabled
        {
            get { return enabled = (DevCommsStatusData.DeviceInfoSet.DeviceStatus == DeviceStatus.Online); }
            set { base.Enabled = value; }
        }

        /// <summary>
        /// Authorise hardware password
        /// </summary>
        /// <returns></returns>
        public override bool Execute()
        {
            if (Enabled == false)
            {
                return false;
            }

            SolteToCfgDoc cfgDocument = (SolteToCfgDoc)ApplicationManager.DocumentManager.ConfigDocument;

            string hwPasswordCached = cfgDocument.CachedConnectionStr ?? string.Empty;

            AppTaskHwPassword task = ApplicationManager.ServiceControlManager.GetTask<AppTaskHwPassword>();
            NetPacketPass pass = task.GetHardwarePasswordPacket();

            if (pass == null)
            {
                MessageBox.Show(
                    Gui.Localisation.Strings.IdDeviceAccessDenied,
                    Gui.Localisation.Strings.IdHardwareLogin, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            if (pass.IsHwPasswordEnforced)
            {
                if (hwPasswordCached.Equals(pass.HwPassword, StringComparison.CurrentCulture) == false)
                {
                    SendConfigAuthenticationControl authControl = new SendConfigAuthenticationControl();
                    BaseContentDialog ld = new BaseContentDialog(authControl, null, Gui.Localisation.Strings.IdSend,
                       false, BaseContentDialog.OnCloseAction.DontCallOnSave, false);

                    bool authorised = false;
                    int failedAttempts = 0;
                    while (ld.ShowDialog() == DialogResult.OK)
                    {
                        if (authControl.Password.Equals(pass.HwPassword, StringComparison.CurrentCulture))
                        {
                            cfgDocument.CachedConnectionStr = pass.HwPassword;
                            cfgDocument.IsModified = true;
                            authorised = true;
                            break;
                        }

                        //-----------------------------------------//
                        //  authCode is incorrect, so warn the user//
                        //-----------------------------------------//
                        else
                        {
                            failedAttempts++;
                            MessageBox.Show(
                                Gui.Localisation.Strings.IdIncorrectHardwarePasswordMsg + failedAttempts.ToString(),
                                Gui.Localisation.Strings.IdHardwareLogin,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }

                    //-----------------------------------------//
                    // We did not get authorized, so we should //
                    // reject this send or retrieve            //
                    //-----------------------------------------//
                    if (!authorised)
                    {
                        return false;
                    }
                }
            }

            return true;
        }
    }

    /// <summary>
    /// Command class all about auto connecting to the device
    /// </summary>
    internal class AutoConnect : BaseAction
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public AutoConnect()
            : base()
        {
        }

        /// <summary>
        /// Enable command only if the device is not online
        /// </summary>
        public override bool Enabled
        {
            get { return enabled = (DevCommsStatusData.DeviceInfoSet.DeviceStatus != DeviceStatus.Online); }
            set { base.Enabled = value; }
        }

        /// <summary>
        /// Executes the command.
        /// </summary>
        /// <returns>true of the operation was successful, false otherwise</returns>
        public override bool Execute()
        {
            bool ok = false;
            if (Enabled == false)
            {
                return ok;
            }

            bool retry = true;
            bool incompatibleFirmware = false;
            while (retry)
            {
                //-----------------------------------------//
                //  The auto connect control attempts to   //
                //  connect with the last address first,   //
                //  then by discovery of the last unit.    //
                //-----------------------------------------//
                AutoConnectControl autoConnectControl = new AutoConnectControl();
                BaseContentDialog autoConnectOperation = new BaseContentDialog(autoConnectControl,
                    FormBorderStyle.FixedDialog, null, false, false, Gui.Localisation.Strings.IdDeviceConnection, false,
                    BaseContentDialog.OnCloseAction.DontCallOnSave, false);
                DialogResult result = autoConnectOperation.ShowDialog();
                switch (result)
                {
                    case DialogResult.OK:
                        retry = false;
                        ok = true;
                        break;

                    case DialogResult.Cancel:
                        retry = false;
                        ok = false;
                        break;

                    case DialogResult.Retry:
                        retry = true;
                        break;

                    case DialogResult.Abort:
                        retry = false;
                        ok = false;
                        incompatibleFirmware = true;
                        break;

                    default:
                        retry = false;
                        ok = false;
                        break;
                };
            }

            if (ok)
            {
                try
                {
                    SolteToCfgDoc cfgDocument = ApplicationManager.DocumentManager.ConfigDocument as SolteToCfgDoc;
                    MainWindow mainWindow = (ApplicationManager.FrameWindow as MainWindow);
                    mainWindow.SetUserHardwareNameOnMainScreen(cfgDocument.ConnectionInfo.LastUserHwName, cfgDocument.ConnectionInfo.LastAmpIs220);
                }
                catch
                {
                    //ignore
                }

            }

            if (incompatibleFirmware)
            {
                MessageBox.Show(
                    Gui.Localisation.Strings.IdFirmwareIncompatibleMsg,
                    Gui.Localisation.Strings.IdDeviceFirmwareError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return ok;
        }
    }

    /// <summary>
    /// Command class all about bringing the device online
    /// </summary>
    internal class WaitForOnline : BaseAction
    {
        private int port;
        private string ipAddress = string.Empty;
        private string adapterIpAddress = string.Empty;

        /// <summary>
        /// Constructor for TCP/IP methodology to be called from the autoconnect
        /// </summary>
        /// <param name="ipAddress">Client IP</param>
        /// <param name="port">Port id to use</param>
        public WaitForOnline(string ipAddress, int port)
        {
            this.ipAddress = ipAddress;
            this.port = port;
        }

        /// <summary>
        /// Executes the command.
        /// Force the communication task to change to online and waits for the state to change.
        /// </summary>
        /// <returns>true of the operation was successful, false otherwise</returns>
        public override bool Execute()
        {
            int checkNetAdapterOffset = 0;
            bool isNetOk = false;

            // Already online?
            if (DevCommsStatusData.DeviceInfoSet.DeviceStatus == DeviceStatus.Online)
            {
                return true;
            }

            List<string> availableNetworks = new List<string>();
            List<string> availableSubnetMasks = new List<string>();
            List<string> availableAdapterNames = new List<string>();

            // reset incompatible firmware flag so the device can be seen online next time around.
            DevCommsStatusData.DeviceInfoSet.IncompatibleFirmware = false;

            SelectNetAdapterControl.FetchNetworkAdapterList(availableNetworks, availableSubnetMasks, availableAdapterNames);
            // Too little information (no network adapter found)
            if (availableNetworks.Count == 0)
            {
                //tell calling code that the IP connection attempt did not succeed. Nothing to be done in this method, so just return;
                return false;
            }

            // Loop and repeat for all LANs
            while (true)
            {
                //----------------------------------------------------------//
                // Attempt to get the ip adapter for the IP address network.
                //----------------------------------------------------------//
                for (int j = checkNetAdapterOffset; j < availableNetworks.Count; j++)
                {
                    try
                    {
                        if (SelectNetAdapterControl.IsInSameSubnet(IPAddress.Parse(availableNetworks[j]), IPAddress.Parse(ipAddress), IPAddress.Parse(availableSubnetMasks[j])))
                        {
                            adapterIpAddress = availableNetworks[j];
                            isNetOk = true;
                            checkNetAdapterOffset = j + 1;
                            break;
                        }
                    }
                    catch
                    {
                        //ignore
                    }
                }

                //didn't find an adapter in the device's subnet.
                if (!isNetOk)
                {
                    return false; //tell calling code that the IP connection attempt did not succeed. Nothing to be done in this method, so just return;
                }


                var task = ApplicationManager.ServiceControlManager.GetTask<AppTaskComms>();
                // Clear the communication task to remove messages
                task.Clear();
                Thread.Sleep(25);

                // Initialise device comms task with the client ip address of the network adapter, IP address of the target device and port number
                if (!task.InitialiseDevice(adapterIpAddress, ipAddress, port))
                {
                    isNetOk = false; // LOOP: Cannot initialise the device comms task - repeat for the next network adapter IP address
                    continue;
                }

                // This is to handle incompatibility attempts, we repeat the attempt twice before reporting incompatible firmware problems to the user
                for (int i = 0; i < 2; i++)
                {
                    // Send ping
                    DevCommsData data = new DevCommsData();
                    data.Packet = new NetPacketPing();
                    data.Verb = CommsAction.ACTION_ONLINE;

                    task.Notify(data);

                    // Wait up until 600 milliseconds for the device to respond to the ping.
                    DateTime toCheckTime = DateTime.Now;
                    while (DevCommsStatusData.DeviceInfoSet.DeviceStatus != DeviceStatus.Online)
                    {
                        if ((DateTime.Now - toCheckTime).TotalMilliseconds > 600)
                        {
                            break;
                        }
                        Thread.Sleep(25);
                    }

                    // We are online, so no need to try any further.
                    if (DevCommsStatusData.DeviceInfoSet.DeviceStatus == DeviceStatus.Online)
                    {
                        return true;
                    }

                }

                task.CloseDevice();

                // Version check:
                // Don't check the incompatible firmware flag here in case we attach to the device on another adapter.
                // Our loop will result in the version check being lost.
                isNetOk = false; // LOOP: can not use this IP address to connect to the device, switch to other adaptor and try again.
            }
        }
    }

    /// <summary>
    /// Command - the user picks a unit found by discovery (or types an address) and connects to
    /// it, then the configuration is retrieved from or sent to it.
    /// </summary>
    internal class DeviceAuthoriseConnect : BaseAction
    {
        /// <summary>
        /// Shows the connect dialog as a direct connection (typed address) when true.
        /// </summary>
        protected bool directConnect = false;

        /// <summary>
        /// Enable command only if the device is not online
        /// </summary>
        public override bool Enabled
        {
            get { return enabled = (DevCommsStatusData.DeviceInfoSet.DeviceStatus != DeviceStatus.Online); }
            set { base.Enabled = value; }
        }

        /// <summary>
        /// Executes the command.
        /// </summary>
        /// <returns>true if the unit came online and the transfer completed, false otherwise</returns>
        public override bool Execute()
        {
            if (Enabled == false)
            {
                return false;
            }

            IpConnectControl connectControl = new IpConnectControl(directConnect);
            BaseContentDialog dialog = new BaseContentDialog(connectControl, null,
                directConnect ? Gui.Localisation.Strings.IdConnectWithIp : Gui.Localisation.Strings.IdConnectToDevice,
                false, BaseContentDialog.OnCloseAction.DontCallOnSave, false);

            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return false;
            }

            IpConnectControl.TargetDetails target = connectControl.SelectedTarget;

            // An explicit connection by the user lets the main window reconnect again.
            DevCommsStatusData.DeviceInfoSet.ConnectionBehaviour = DeviceConnectionBehaviour.KeepAlive;

            WaitForOnline waitCmd = new WaitForOnline(target.IPAddress, connectControl.Port);
            if (!waitCmd.Execute())
            {
                if (DevCommsStatusData.DeviceInfoSet.IncompatibleFirmware)
                {
                    MessageBox.Show(
                        Gui.Localisation.Strings.IdFirmwareIncompatibleMsg,
                        Gui.Localisation.Strings.IdDeviceFirmwareError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(Gui.Localisation.Strings.IdFailedToConnectToDeviceUsingIP,
                        Gui.Localisation.Strings.IdConnectionFailed, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return false;
            }

            // Save the connection for the next auto-connect
            SolteToCfgDoc cfgDoc = (SolteToCfgDoc)ApplicationManager.DocumentManager.ConfigDocument;
            cfgDoc.ConnectionInfo.LastIpAddress = target.IPAddress;
            cfgDoc.ConnectionInfo.LastPort = connectControl.Port;
            cfgDoc.ConnectionInfo.LastConnection = DateTime.Now;
            if (!string.IsNullOrEmpty(target.MacAddress))
            {
                cfgDoc.ConnectionInfo.LastMacAddress = target.MacAddress;
            }
            cfgDoc.ConnectionInfo.LastUserHwName = target.UserHwName;
            cfgDoc.ConnectionInfo.LastAmpIs220 = target.Is220;
            cfgDoc.IsModified = true;

            MainWindow mainWindow = (ApplicationManager.FrameWindow as MainWindow);
            if (mainWindow != null)
            {
                mainWindow.SetUserHardwareNameOnMainScreen(target.UserHwName, target.Is220);
            }

            AuthoriseHardwareAccess authCmd = new AuthoriseHardwareAccess();
            if (!authCmd.Execute())
            {
                WaitForOffline waitOffCmd = new WaitForOffline();
                waitOffCmd.Execute();
                return false;
            }

            SendOrRetrieveConfig transfer = new SendOrRetrieveConfig(connectControl.Request);
            return transfer.Execute();
        }
    }

    /// <summary>
    /// Command - connect to a unit at a typed address and port. The address list of the dialog
    /// keeps the recent connections.
    /// </summary>
    internal class DeviceAuthoriseDirectConnect : DeviceAuthoriseConnect
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public DeviceAuthoriseDirectConnect()
        {
            directConnect = true;
        }
    }

    /// <summary>
    /// Command state that is enabled while the device is online.
    /// </summary>
    internal class DeviceOnline : BaseAction
    {
        public override bool Enabled
        {
            get { return enabled = (DevCommsStatusData.DeviceInfoSet.DeviceStatus == DeviceStatus.Online); }
            set { base.Enabled = value; }
        }
    }

    /// <summary>
    /// Command state that is enabled while the device is offline.
    /// </summary>
    internal class DeviceOffline : BaseAction
    {
        public override bool Enabled
        {
            get { return enabled = (DevCommsStatusData.DeviceInfoSet.DeviceStatus == DeviceStatus.Offline); }
            set { base.Enabled = value; }
        }
    }


    /// <summary>
    /// Command class all about displaying the help about box
    /// It does not really belong here but there was no where else to put it
    /// </summary>
    internal class HelpAboutCommand : BaseAction
    {
        /// <summary>
        /// Executes the command.
        /// </summary>
        /// <returns>true if the operation was successful, false otherwise</returns>
        public override bool Execute()
        {
            string content = string.Format("{0}\r\r{1}\r\rSoftware Version: {2}", Gui.Localisation.Strings.IdCopyrightNotice, Gui.Localisation.Strings.IdApplicationName, Application.ProductVersion);
            MessageBox.Show(content, Gui.Localisation.Strings.IdAboutThisProgram);
            return true;
        }
    }
}
