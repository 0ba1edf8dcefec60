/*
 * Runs a firmware update against one networked device over UDP and reports the outcome through the
 * parent form's DialogResult and FailString. The caller sets the target with SetIpTarget and the
 * image with FirmwareUtility. Then OnInitialUpdate creates the BackgroundWorker and OnUpdate
 * builds the packet list and starts it, so that order is required. On the worker thread
 * OnBkgdDoWork opens a send socket and a receive socket, sends the packets in order through
 * TransmitAndWait with retries, and then pings the restarted device until it reports the expected
 * version. The worker and the UI share _cancelFlag and _failString, which OnBkgdFinished reads to
 * set the result and close the form.
 */
#region Using directives

using SolteTo.Device;
using SolteTo.Device.Config;
using SolteTo.Device.Net;
using SolteTo.Framework.Controls;
using SolteTo.AppTasks;
using SolteTo.Framework.Config;
using SolteTo.Framework;
using SolteTo.Gui.Localisation;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net;
using System.Threading;
using System.Windows.Forms;

#endregion

namespace SolteTo.Gui.Controls
{
    public partial class FirmwareUpdateControl : BaseConfigControl
    {
        /// <summary>
        /// Milliseconds TransmitAndWait waits for a matching reply on each attempt; with 15
        /// attempts, a silent device is given up after about 15 × 250 = 3750 ms of waiting for one
        /// packet.
        /// </summary>
        private const int WAIT_TIMEOUT = 250;
        /// <summary>
        /// Stays empty on success; the worker sets it to a localised message whenever it sets
        /// _cancelFlag, and callers read it through FailString after the form closes.
        /// </summary>
        private string _failString = string.Empty;
        private BackgroundWorker _bkgdWorker;
        /// <summary>
        /// Both stay IPAddress.None until SetIpTarget runs; TransmitAndWait drops replies from any
        /// address other than targetIp.
        /// </summary>
        private IPAddress targetIp = IPAddress.None;
        private IPAddress adapterIp = IPAddress.None;
        /// <summary>
        /// Device port for outgoing packets; replies are received on portNum + 1.
        /// </summary>
        private int portNum;
        /// <summary>
        /// Written by the worker thread and read by OnBkgdFinished after the worker has ended, to
        /// choose Cancel or OK.
        /// </summary>
        private bool _cancelFlag;
        /// <summary>
        /// Firmware packets followed by one boot packet; OnUpdate fills it and the worker sends it
        /// in order.
        /// </summary>
        private List<BaseNetPacket> _packetList;
        private AppTaskComms _commsService;
        private BaseNetPacket _lastRxPacket;
        private FirmwareImageInfo _fwUtil;
        /// <summary>
        /// Receive socket bound to the adapter on portNum + 1; the send socket below is bound to an
        /// ephemeral port on the same adapter and connected to the target.
        /// </summary>
        System.Net.Sockets.UdpClient rxUdpSocket;
        System.Net.Sockets.UdpClient txUdpSocket;
        //*****************************************************************************
        #region Constructors and disposal methods
        //*****************************************************************************
        public FirmwareUpdateControl()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Must be called before OnUpdate: t is the device, a is the local adapter address both
        /// sockets bind to, and p is the device's port.
        /// </summary>
        public void SetIpTarget(IPAddress t, IPAddress a, int p)
        {
            targetIp = t;
            adapterIp = a;
            portNum = p;
        }
        //*****************************************************************************
        #endregion
        //*****************************************************************************
        #region Properties
        internal FirmwareImageInfo FirmwareUtility
        {
            // Supplies the update packets in OnUpdate and the version numbers checked after the
            // device restarts, so it must be set before OnUpdate.
            set { _fwUtil = value; }
            get { return _fwUtil; }
        }
        public string FailString
        {
            get { return _failString; }
        }
        #endregion
        //*****************************************************************************
        #region Public virtual methods of base class
        //*****************************************************************************
        public override void OnInitialUpdate()
        {
            base.OnInitialUpdate();
            labelStatus.Text = Strings.IdCommencingOperation;
            progressBar.Value = 0;
            // Cleared so that a failure from an earlier run cannot decide this run's DialogResult.
            _cancelFlag = false;
            _commsService = ApplicationManager.ServiceControlManager.GetTask<AppTaskComms>();
            // Created once here and started by OnUpdate; RunWorkerAsync throws
            // InvalidOperationException if the worker is started again while it is still busy.
            _bkgdWorker = new BackgroundWorker();
            _bkgdWorker.WorkerSupportsCancellation = true;
            _bkgdWorker.DoWork += new DoWorkEventHandler(OnBkgdDoWork);
            // RunWorkerCompleted is raised back on the UI thread that started the worker, so
            // OnBkgdFinished can use ParentForm directly.
            _bkgdWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(OnBkgdFinished);
        }
        public override void OnUpdate()
        {
            SolteToCfgDoc doc = (SolteToCfgDoc)Document;
            AppTaskHwSync hwSync = ApplicationManager.ServiceControlManager.GetTask<AppTaskHwSync>();
            _packetList = new List<BaseNetPacket>();
            // The boot packet appended next is always last, so it is sent only after every
            // firmware packet has been accepted.
            _packetList.AddRange(_fwUtil.BuildUpdatePackets(true));
            NetPacketBoot pkt = new NetPacketBoot();
            pkt.IntendedTargetIp = targetIp;
            _packetList.Add(pkt);
            _bkgdWorker.RunWorkerAsync();
        }
        //*****************************************************************************
        #endregion
        //*****************************************************************************
        #region Private methods
        //*****************************************************************************
        private void OnBkgdFinished(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs after OnBkgdDoWork returns, on success or failure: a set _cancelFlag maps to
            // Cancel, and a clear one maps to OK.
            if (_cancelFlag)
                ParentForm.DialogResult = DialogResult.Cancel;
            else
                ParentForm.DialogResult = DialogResult.OK;
            FinishUdpClients();
            ParentForm.Close();
        }
        private void OnBkgdDoWork(object sender, DoWorkEventArgs e)
        {
            int retryCount = 0;
            int packetCount = 0;
            bool isPktBoot;
            int numRetries;
            bool bool_seizeOk;
            // Fails before anything is sent if either socket cannot be created, bound or
            // connected; CreateUdpClients has already closed whatever it opened.
            if (!CreateUdpClients())
            {
                _cancelFlag = true;
                _failString = Strings.IdTheDeviceDidNotRespondToACommsPacket;
                return;
            }
            UpdateStatus(Strings.IdUpdatingDeviceFirmware);
            // A false result does not stop the update; it only turns off the periodic seize
            // requests below.
            bool_seizeOk = WaitForDeviceToBeReady();
            bool isPktBack;
            bool bAllDone;
            int packetIndex = 0;
            numRetries = 15;
            DateTime dt1 = DateTime.Now;
            bAllDone = false;
            while (!bAllDone)
            {
                BaseNetPacket txPkt=null;
                bool sendSeiz = false;
                if (bool_seizeOk)
                {
                    // If more than 2500 ms have passed since dt1, this pass sends a seize request
                    // instead of the next list packet, so packetIndex does not move and that
                    // packet goes out on the following pass.
                    if ((DateTime.Now - dt1).TotalMilliseconds > 2500)
                    {
                        NetPacketSeiz seizePkt = new NetPacketSeiz();
                        seizePkt.SeizeCommand = NetPacketSeiz.SeizeCommandType.Request;
                        txPkt = seizePkt;
                        dt1 = DateTime.Now;
                        sendSeiz = true;
                    }
                }
                if (!sendSeiz)
                {
                    // bAllDone is set when the last entry, the boot packet, is taken; the loop
                    // still sends that packet and waits for its reply before it ends.
                    txPkt = _packetList[packetIndex++];
                    if (packetIndex == _packetList.Count)
                        bAllDone = true;
                }
                // The boot packet waits 150 ms before its first send and gets 5 attempts instead
                // of 15; an Ackn or a Back reply accepts it.
                if (txPkt is NetPacketBoot)
                {
                    numRetries = 5;
                    isPktBoot = true;
                    System.Threading.Thread.Sleep(150);
                }
                else
                {
                    numRetries = 15;
                    isPktBoot = false;
                }
                isPktBack = false;
                // Programming commands 68 and 119 get a 300 ms pause after their Ackn before the
                // next packet is sent.
                if (txPkt is NetPacketFcmd)
                {
                    if (((NetPacketFcmd)txPkt).ProgrammingCommand == 68
                    || ((NetPacketFcmd)txPkt).ProgrammingCommand == 119)
                        isPktBack = true;
                }

                // Each attempt resends the same packet and waits up to WAIT_TIMEOUT. Only a
                // timeout or a Nack with an unhandled code uses up an attempt, so a flash-busy
                // Nack or a reply of another type resends without counting.
                retryCount = 0;
                while (retryCount < numRetries)
                {
                    _lastRxPacket = null;
                    _lastRxPacket = TransmitAndWait(txPkt, WAIT_TIMEOUT, true);
                    if (_lastRxPacket == null)
                        retryCount++;
                    else // We got a valid response to this packet
                    {
                        if (_lastRxPacket is NetPacketAckn)
                        {
                            if (!isPktBack)
                                break;  // exit while loop on valid response
                            else
                            {
                                Thread.Sleep(300);
                                break;
                            }
                        }
                        // A Back reply ends the loop only for the boot packet; for any other
                        // packet the loop goes on and the packet is sent again.
                        if (_lastRxPacket is NetPacketBack)
                        {
                            if (isPktBoot)
                                break;  // exit while loop on valid response
                        }
                        if (_lastRxPacket is NetPacketNack) // Try again
                        {
                            NetPacketNack npn = _lastRxPacket as NetPacketNack;
                            // Flash busy: wait 40 ms and resend without counting an attempt.
                            if (npn.NackCode == NetPacketNack.NackCodes.NACK_CODE_FCMD_FLASH_BUSY)
                            {
                                Thread.Sleep(40);
                            }
                            else if (npn.NackCode == NetPacketNack.NackCodes.NACK_CODE_FCMD_EPE_FAULT)
                            {
                                // An erase fault stops the whole update at once with its own
                                // message.
                                _cancelFlag = true;
                                _failString = Strings.IdTheDeviceFlashMemoryFailedToErase;
                                FinishUdpClients();
                                return;
                            }
                            else
                                retryCount++;
                        }
                    }
                }
                // Reached when every counted attempt timed out or was refused, for example 15
                // silent attempts for a data packet or 5 for the boot packet.
                if (retryCount >= numRetries)
                {
                    _cancelFlag = true;
                    _failString = Strings.IdTheDeviceDidNotRespondToACommsPacket;
                    FinishUdpClients();
                    return;
                }
                // Counts every accepted send, seize requests included. Example: with 40 list
                // entries, the 10th counted send gives 10 / 40 × 100 = 25, which goes to
                // UpdateProgress as 25.
                packetCount++;
                {
                    double dper;
                    dper = ((((double)packetCount) / ((double)_packetList.Count)) * 100.0);
                    UpdateProgress((int)dper);
                }
            }
            UpdateStatus(Strings.IdWaitingForDeviceToRestart);
            // Any value above 100 switches the bar to marquee mode while the restart time is
            // unknown.
            UpdateProgress(101);
            // The device first gets 10 s, then up to 25 pings one second apart. If no What reply
            // arrives in that time, the update has failed.
            System.Threading.Thread.Sleep(10000);
            for (int i = 0; i < 25; i++)
            {
                NetPacketPing pkt;
                Thread.Sleep(1000);
                _lastRxPacket = null;
                pkt = new NetPacketPing();
                _lastRxPacket = TransmitAndWait(pkt, WAIT_TIMEOUT, true);
                if (_lastRxPacket != null)
                {
                    // A reply other than What is ignored and the next ping is tried.
                    if (_lastRxPacket!=null && _lastRxPacket is NetPacketWhat)
                    {
                        NetPacketWhat npw = _lastRxPacket as NetPacketWhat;
                        // Success needs major, minor and revision all equal to the image's values;
                        // any difference fails the update even though the device answered.
                        if (npw.VersionMajor != FirmwareUtility.FirmwareVersionMajor
                            || npw.VersionMinor != FirmwareUtility.FirmwareVersionMinor
                            || npw.VersionRevision != FirmwareUtility.FirmwareRevision)
                        {
                            _cancelFlag = true;
                            _failString = Strings.IdTheDeviceReportedADiffFirmwareVersion;
                            FinishUdpClients();
                            return;
                        }
                        else
                        {
                            // _cancelFlag stays false here, so OnBkgdFinished sets
                            // DialogResult.OK.
                            FinishUdpClients();
                            return;
                        }
                    }
                }
            }
            // Reached when none of the 25 pings got a What reply.
            _cancelFlag = true;
            _failString = Strings.IdTheDeviceDidNotRespondToACommsPacket;
            FinishUdpClients();
        }
        protected void UpdateStatus(string s)
        {
            // Invoke blocks the worker until the UI thread has set the text, so status messages
            // appear in the order they were sent.
            if (this.InvokeRequired == true)
            {
                this.Invoke(new UpdateTextDelegate(UpdateStatus), new object[] { s });
            }
            else
            {
                labelStatus.Text = s;
                labelStatus.Refresh();
            }
        }
        protected void UpdateProgress(int percent)
        {
            if (this.InvokeRequired == true)
            {
                this.Invoke(new UpdateProgressDelegate(UpdateProgress), new object[] { percent });
            }
            else
            {
                // The bar keeps the default range of 0 to 100, and setting Value above Maximum
                // would throw, so values above 100 switch to marquee instead.
                if (percent > 100)
                {
                    progressBar.Style = ProgressBarStyle.Marquee;
                }
                else
                {
                    progressBar.Value = percent;
                }
                progressBar.Refresh();
            }
        }
        /// <summary>
        /// Delegate types for running the update and message methods again on the UI thread through
        /// Invoke.
        /// </summary>
        private delegate void UpdateTextDelegate(string s);
        private delegate void UpdateProgressDelegate(int percent);
        private delegate void ShowMessageDelegate(string message, string title);
        /// <summary>
        /// Shows a message box on the UI thread and passes the call across when it comes from the
        /// worker.
        /// </summary>
        private void ShowMessage(string message, string title)
        {
            if (this.InvokeRequired == true)
            {
                this.Invoke(new ShowMessageDelegate(ShowMessage), new object[] {message, title});
            }
            else
            {
                ApplicationManager.SystemMessageBox.Show(message, title, MessageBoxButtons.OK);
            }
        }
        /// <summary>
        /// Opens the send socket on the adapter with a port the OS picks, connected to
        /// targetIp:portNum, and binds the receive socket to adapterIp:portNum + 1. ReuseAddress
        /// lets these binds share ports with other sockets. Any exception closes whatever was
        /// opened and returns false.
        /// </summary>
        private bool CreateUdpClients()
        {
            try
            {
                {
                    txUdpSocket = new System.Net.Sockets.UdpClient();
                    txUdpSocket.ExclusiveAddressUse = false;
                    txUdpSocket.Client.SetSocketOption(
                                               System.Net.Sockets.SocketOptionLevel.Socket,
                                               System.Net.Sockets.SocketOptionName.ReuseAddress,
                                               true);
                    txUdpSocket.EnableBroadcast = true;
                    txUdpSocket.Client.Bind(new IPEndPoint(adapterIp, 0));
                    txUdpSocket.Connect(targetIp, portNum);
                }
                {
                    rxUdpSocket = new System.Net.Sockets.UdpClient();
                    rxUdpSocket.ExclusiveAddressUse = false;
                    rxUdpSocket.Client.SetSocketOption(
                                               System.Net.Sockets.SocketOptionLevel.Socket,
                                               System.Net.Sockets.SocketOptionName.ReuseAddress,
                                               true);
                    rxUdpSocket.EnableBroadcast = true;
                    IPEndPoint addr = new IPEndPoint(adapterIp, portNum + 1);
                    rxUdpSocket.Client.Bind(addr);
                }
            }
            catch
            {
                FinishUdpClients();
                return false;
            }
            return true;
        }
        private void FinishUdpClients()
        {
            if (txUdpSocket != null)
            {
                txUdpSocket.Close();
            }
            if (rxUdpSocket != null)
            {
                rxUdpSocket.Close();
            }
        }
        /// <summary>
        /// Sends txPkt once, then polls the receive socket until timeout ms have passed. It
        /// discards datagrams from other addresses and, when matchSeqNum is set, replies whose
        /// SeqNum differs from txPkt's. It returns the first matching packet, or null on timeout,
        /// when timeout is 0, or on any exception, which it swallows.
        /// </summary>
        private BaseNetPacket TransmitAndWait(BaseNetPacket txPkt, int timeout, bool matchSeqNum)
        {
            int ret;
            try
            {
                // transmit the packet
                {
                    ret = txUdpSocket.Send(txPkt.ByteStream, txPkt.ByteStream.Length);
                }
                // wait for a reply
                {
                    DateTime startTime;
                    startTime = DateTime.Now;
                    if (timeout == 0)
                        return null;
                    // Polls Available instead of blocking in Receive, so the wait ends at the
                    // deadline even when nothing arrives.
                    while (true)
                    {
                        TimeSpan tspan;
                        tspan = DateTime.Now - startTime;
                        if (tspan.TotalMilliseconds > timeout)
                            break;
                        if (rxUdpSocket.Available > 0)
                        {
                            System.Net.IPEndPoint from;
                            byte[] data;
                            BaseNetPacket packet;
                            from = null;
                            // retrieve the first packet from read buffer
                            data = rxUdpSocket.Receive(ref from);
                            if (data != null)
                            {
                                if (from.Address.Equals(this.targetIp))
                                {
                                    // Parsed only after the source check; PacketFactory decides
                                    // the concrete type that callers then test with is.
                                    packet = PacketFactory.BuildPacket(data);
                                    if (matchSeqNum)
                                    {
                                        if (txPkt.SeqNum == packet.SeqNum)
                                            return packet;
                                    }
                                    else
                                        return packet;
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            return null;
        }
        /// <summary>
        /// Sends up to three seize requests, each with a WAIT_TIMEOUT wait, and returns true on the
        /// first Ackn; no reply or any other reply counts as a failed try.
        /// </summary>
        private bool WaitForDeviceToBeReady()
        {
            NetPacketSeiz seizePkt = new NetPacketSeiz();
            seizePkt.SeizeCommand = NetPacketSeiz.SeizeCommandType.Request;
            for (int i = 0; i < 3; i++)
            {
                BaseNetPacket pkt = TransmitAndWait(seizePkt, WAIT_TIMEOUT, true);
                if (pkt is NetPacketAckn)
                {
                    return true;
                }
            }
            return false;
        }
        //*****************************************************************************
        #endregion
    }
}
