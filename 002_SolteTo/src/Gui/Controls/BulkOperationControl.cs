using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SolteTo.AppTasks;
using SolteTo.Device.Config;
using SolteTo.Framework;
using SolteTo.Framework.Controls;
using SolteTo.Device.Net;
using System.Threading;
using System.ComponentModel;
using SolteTo.Gui.ConfigurationEditor;
using SolteTo.Gui.Localisation;

namespace SolteTo.Gui.Controls
{
    public partial class BulkOperationControl : BaseConfigControl
    {
        private BackgroundWorker _bkgdWorker;
        private List<BaseNetPacket> _packetList;
        private AppTaskComms _commsService;
        private BaseNetPacket _lastRxPacket;
        private bool _cancelFlag;
        /// <summary>
        /// This stays null unless presets are being read. A non-null value is what triggers
        /// decoding after the loop.
        /// </summary>
        byte[] _eepromImage;
        private bool _userPushedAbortButton;
        private BaseNetPacket _pktFromRxThread;
        /// <summary>
        /// The default is to send. It must be set before OnUpdate to read instead.
        /// </summary>
        private bool _isBulkSend = true;
        private string _failString = string.Empty;
        /// <summary>
        /// This guards _pktFromRxThread, which is written by the comms completion callback and read
        /// by the worker thread.
        /// </summary>
        private object _syncObject = new object();

        public BulkOperationControl()
        {
            InitializeComponent();
        }

        private delegate void UpdateTextDelegate(string s);
        private delegate void UpdateProgressDelegate(int percent);
        private delegate void ShowMessageDelegate(string message, string title);

        public bool IsBulkSend
        {
            set { _isBulkSend = value; }
            get { return _isBulkSend; }
        }


        #region Override Functions
        public override void OnInitialUpdate()
        {
            base.OnInitialUpdate();
            btnCancel.Click += OnCancelClick;
            labelStatus.Text = Strings.IdCommencingOperation;                        
            progressBar.Value = 0;
            _cancelFlag = false;
            _userPushedAbortButton = false;
            _commsService = ApplicationManager.ServiceControlManager.GetTask<AppTaskComms>();
            // The worker is created here, so OnUpdate must not run before OnInitialUpdate.
            _bkgdWorker = new BackgroundWorker();
            _bkgdWorker.WorkerSupportsCancellation = true;
            _bkgdWorker.DoWork += OnBkgdDoWork;
            _bkgdWorker.RunWorkerCompleted += OnBkgdFinished;
        }

        public override void OnUpdate()
        {
            AppTaskHwSync hwSyn = ApplicationManager.ServiceControlManager.GetTask<AppTaskHwSync>();

            // The list is rebuilt on every update, so packets queued by an earlier run are not
            // resent.
            _packetList = new List<BaseNetPacket>();

            // Initial queries - make sure that the device is alive, and get information about the connected device
            NetPacketPing pingp = new NetPacketPing();
            _packetList.Add(pingp);                                    
            NetPacketNvcf nvpacm = new NetPacketNvcf();
            nvpacm.NvcId = NetPacketNvcf.NvConfigItemId.ITEM_NV_XCL_EXT_SERIAL_INFO;
            nvpacm.IsReadRequest = true;
            _packetList.Add(nvpacm);

            // Construct the writing list of NVC packets, or the reading list of FCMD packets
            if (_isBulkSend)
            {
                _packetList.AddRange(GetAllBulkNvWritePackets());

                // This is sent last, after every NV write packet in the document.
                NetPacketPset p = new NetPacketPset();
                p.TargetNum = 6;
                p.ReleaseSeizeOnPresetChangeCompletion = true;
                _packetList.Add(p);
            }
            else
            {
                // This is to get the complete packets to update configs.
                // By doing this, it will read through whole EEPROM. It don't equal to have a whole EEPROM image, as this block of message
                // will send a sync packet which will cause STM EEPROM firmware doing read modify write, this operation is only happen with ACP104 STM FW with
                // EEPROM FW not performing OR part with the DSP loaded block. And will loss information in EEPROM
                _packetList.AddRange(hwSyn.BuildCompleteSyncPacketList());
            }

            // Process the operation
            _bkgdWorker.RunWorkerAsync();
        }
        #endregion


        #region Ui Event Handlers
        private void OnCancelClick(object sender, EventArgs e)
        {
            // Clicks before the worker starts or after it ends do nothing.
            if (_bkgdWorker.IsBusy)
            {
                _userPushedAbortButton = true;
                _bkgdWorker.CancelAsync();
            }
        }

        #endregion

        #region Background Thread Control
        private void OnBkgdFinished(object sender, RunWorkerCompletedEventArgs e)
        {
            // User abort gives Abort. Going offline, no reply after five tries, an erase fault or
            // no seize gives Cancel. Finishing the list gives OK.
            if (_cancelFlag || e.Error != null)
            {
                if (_userPushedAbortButton)
                {
                    ParentForm.DialogResult = DialogResult.Abort;
                }
                else
                {
                    ParentForm.DialogResult = DialogResult.Cancel;
                }
            }
            else
            {
                ParentForm.DialogResult = DialogResult.OK;
            }
            ParentForm.Close();
        }

        private void OnBkgdDoWork(object sender, DoWorkEventArgs e)
        {
            int tries = 0;
            int packetCounter = 0;
            CommsAction verb = CommsAction.ACTION_CONFIG_SEND;
            List<bool> presetList = null;

            if (_isBulkSend)
            {
                UpdateStatus(Strings.IdWritingToTarget);
                // Before attempting to write, need to wait for the device to be in the ready state, because a write attempt 
                //  will preempt any reading that may be in progress.                       
                verb = CommsAction.ACTION_CONFIG_SEND;
                if (!WaitForDeviceToBeReady())
                {
                    _cancelFlag = true;
                    return;
                }
            }
            else
            {
                UpdateStatus(Strings.IdReadingFromTarget);
                // Send a PSET poll, and wait for the response before continuing. The PSET response is a one of a kind thing, 
                //  in that with all other packets we have to wait for the seize before issuing whatever command, but in this 
                //  case we ARE issuing the read lock.
                verb = CommsAction.ACTION_CONFIG_RETRIEVE;
                // Null means no PSET reply arrived. The read then runs only the initial and sync
                // packets, and no preset is decoded.
                presetList = WaitForDeviceUsedPresetInfo();
                if (presetList != null)
                {
                    // Add more packets to the list
                    List<BaseNetPacket> readList = BuildPresetReadingList(presetList);
                    if (readList.Count > 0)
                    {
                        // Need to clear the eeimage - we want to only update the areas of the image that we read from,
                        //  if the client selects a read from target option. This is because the client may want a blank
                        //  presets when they read from target.
                        _eepromImage = new byte[65536];
                        // The preset reads go after the ping, serial and sync packets already in
                        // the list. Progress is computed against the full count, including them.
                        _packetList.AddRange(readList);
                    }
                }
            }
            bool finished = false;
            int packetListCounter = 0;

            while (!finished)
            {
                // Check to see if the user has canceled - abort the sends.
                if (CheckForUserCancel())
                {
                    return;
                }
                // Check that the device is still connected
                if (CheckForOffline())
                {
                    return;
                }
                // The list always holds at least the ping and the serial query, so it is never
                // empty here. Finished is set as the last packet is taken, so that packet is still
                // sent.
                BaseNetPacket packet = _packetList[packetListCounter++];
                if (packetListCounter == _packetList.Count)
                {
                    finished = true;
                }
                // Send the packet
                tries = 0;
                while (tries < 5)
                {
                    // The GPS needs time to process Flash Filesystem requests, so I just add in a sefty delay here
                    if (!_isBulkSend)
                    {
                        System.Threading.Thread.Sleep(30);
                    }
                    // Both fields are cleared before each send so that a reply to the previous
                    // packet or try is not taken as the answer to this one.
                    lock (_syncObject)
                    {
                        _pktFromRxThread = null;
                        _lastRxPacket = null;
                    }

                    _lastRxPacket = null;
                    DevCommsData dcd = DressPacket(packet, verb);
                    // Retries are handled by this loop: up to five sends per packet, each waiting
                    // 180 ms. A read also sleeps 30 ms before each send.
                    dcd.DisableRetryMechanism = true;
                    _commsService.Notify(dcd);

                    int timeout = 180; // Magic number. was 300 for FCMd reads, but became caused issues with npm factory settings, and lowered to 180
                    if (!WaitForReplyPacket(timeout))
                    {
                        tries++;
                    }
                    else if (_lastRxPacket.SeqNum != packet.SeqNum)
                    {
                        tries++;
                    }
                    else if (_lastRxPacket is NetPacketAckn)
                    {
                        // Just break out - we don't need the ack info for anything as yet.
                        break;
                    }
                    else if (_lastRxPacket is NetPacketNvcf)
                    {
                        // If we got a NvcFrame packet, and the original was also a NvcFrame packet, then we are looking
                        // at a response to a poll packet.
                        if (packet is NetPacketNvcf)
                        {
                            // This would be the response to the serial number getting packet. Save the serial number.
                            string serialString = ConnectedDevInfo.DecodeFromUtf8((_lastRxPacket as NetPacketNvcf).ReceivedData, 2, 126);
                            ConnectedDevInfo.DevSerialInfo = serialString;
                            break;
                        }
                        else
                        {
                            // We're waiting for something else...
                            tries++;
                        }
                    }
                    else if (_lastRxPacket is NetPacketWhat)
                    {
                        // If we got a What response, and the packet we sent was a Ping packet, then we have a response to a 
                        //  Ping. Update the device info.
                        if (packet is NetPacketPing)
                        {
                            NetPacketWhat wp = _lastRxPacket as NetPacketWhat;
                            // Each of the six MAC bytes is written as two upper-case hex digits,
                            // separated by colons.
                            ConnectedDevInfo.DevMacAddr = string.Format("{0}:{1}:{2}:{3}:{4}:{5}",
                                wp.DevMacAddr[0].ToString("X2"),
                                wp.DevMacAddr[1].ToString("X2"),
                                wp.DevMacAddr[2].ToString("X2"),
                                wp.DevMacAddr[3].ToString("X2"),
                                wp.DevMacAddr[4].ToString("X2"),
                                wp.DevMacAddr[5].ToString("X2"));
                            ConnectedDevInfo.DevIpAddr = wp.DevIpAddr.ToString();
                            ConnectedDevInfo.DevSubnetMask = wp.DevNetMask.ToString();
                            ConnectedDevInfo.DevGateway = wp.DefGateway.ToString();
                            ConnectedDevInfo.DevDhcpEnabled = wp.DhcpEnabled;
                            ConnectedDevInfo.DevFirmwareVersion = wp.VersionString;
                            ConnectedDevInfo.DevProductName = wp.Name;
                            ConnectedDevInfo.UserHardwareName = wp.UserHardwareName;
                            break;
                        }
                        else
                        {
                            // We're waiting for something else...
                            tries++;
                        }
                    }
                    else if (_lastRxPacket is NetPacketSync)
                    {
                        // If we got a Sync repsonse, and we sent a Sync, then we're okay. 
                        if (packet is NetPacketSync)
                        {
                            break;
                        }
                        else
                        {
                            // We're waiting for something else...
                            tries++;
                        }
                    }
                    else if (_lastRxPacket is NetPacketFcmd)
                    {
                        // We have a flash memory response.
                        if (_eepromImage == null)
                        {
                            // We weren't expecting it?
                            break;
                        }
                        try
                        {
                            NetPacketFcmd fcmd = _lastRxPacket as NetPacketFcmd;
                            // The start address is truncated to 16 bits, so it always indexes
                            // inside the 65536-byte image. If addr + len runs past the end, the
                            // bytes copied before that point stay in the image, the exception is
                            // swallowed and the packet still counts as answered.
                            ushort addr = (ushort)fcmd.StartAddress;
                            ushort len = fcmd.ReadLength;
                            for (int i = 0; i < len; i++)
                            {
                                // Each reply fills only its own address range, so unread areas
                                // keep the zeros of the new image.
                                _eepromImage[addr + i] = fcmd.ReceivedData[fcmd.ReadDataStartIndex + i];
                            }
                        }
                        catch
                        { }
                        break;
                    }
                    else if (_lastRxPacket is NetPacketNack)
                    {
                        NetPacketNack nack = _lastRxPacket as NetPacketNack;
                        // A flash-busy NACK only waits 40 ms and resends. It does not count toward
                        // the five tries, so a device that keeps reporting busy keeps this packet
                        // in the loop.
                        if (nack.NackCode == NetPacketNack.NackCodes.NACK_CODE_FCMD_FLASH_BUSY)
                        {
                            System.Threading.Thread.Sleep(40);
                        }
                        else if (nack.NackCode == NetPacketNack.NackCodes.NACK_CODE_FCMD_EPE_FAULT)
                        {
                            // An erase fault ends the whole operation at once, with no further
                            // tries. The dialog closes with Cancel.
                            _cancelFlag = true;
                            _failString = Strings.IdTheDeviceFlashMemoryFailedToErase;
                            return;
                        }
                        else
                        {
                            tries++;
                        }
                    }
                }
                if (tries >= 5)
                {
                    _cancelFlag = true;
                    _failString = Strings.IdTheDeviceDidNotRespondToACommsPacket;
                    return;
                }
                packetCounter++;
                // Update progress
                double frac = (double)packetCounter / _packetList.Count * 100.0;
                UpdateProgress((int)frac);                
            }

            if (_eepromImage != null)
            {
                // Presets are numbered 1 to 5, and presetList[i - 1] holds the in-use flag for
                // preset i.
                for (int i = 1; i <= 5; i++)
                {
                    if (presetList[i - 1])
                    {
                        DecodeStoredPreset(i, _eepromImage);
                    }
                }
            }
            // And finish with 100%
            UpdateProgress(100);
            // This keeps the 100% bar on screen for half a second before the completion handler
            // closes the dialog.
            Thread.Sleep(500);
        }
        #endregion

        #region Form Control
        protected void UpdateStatus(string s)
        {
            if (InvokeRequired)
            {
                // Invoke blocks the worker until the label has been updated on the UI thread.
                Invoke(new UpdateTextDelegate(UpdateStatus), new object[] {s});
            }
            else
            {
                labelStatus.Text = s;
                labelStatus.Refresh();
            }
        }

        protected void UpdateProgress(int percent)
        {
            if (InvokeRequired)
            {
                Invoke(new UpdateProgressDelegate(UpdateProgress), new object[] {percent});
            }
            else
            {
                progressBar.Value = percent;
                progressBar.Refresh();
            }
        }

        private void ShowMessage(string message, string title)
        {
            if (InvokeRequired)
            {
                Invoke(new ShowMessageDelegate(ShowMessage), new object[] { message, title });
            }
            else
            {
                ApplicationManager.SystemMessageBox.Show(message, title, MessageBoxButtons.OK);
            }
        }

        #endregion

        /// <summary>
        /// This returns the first packet the comms callback stored, whatever it is. The caller
        /// checks the sequence number and the type.
        /// </summary>
        private bool WaitForReplyPacket(int timeout)
        {
            DateTime dt = DateTime.Now;
            while ((DateTime.Now - dt).TotalMilliseconds < timeout)
            {
                // For this to work, the callback function that sent data to our receive list must have directly put it
                //  into our priv var

                lock (_syncObject)
                {
                    _lastRxPacket = _pktFromRxThread;
                }

                if (_lastRxPacket == null)
                {
                    Thread.Sleep(10);
                }
                else
                {
                    return true;
                }
            }
            return false;
        }
        private bool WaitForDeviceToBeReady()
        {
            AppTaskHwSeize task = ApplicationManager.ServiceControlManager.GetTask<AppTaskHwSeize>();

            DateTime dt = DateTime.Now;
            // Seizing is retried for up to 10 seconds with no pause between attempts.
            while ((DateTime.Now - dt).TotalSeconds < 10.0)
            {
                if (task.SeizeDevice())
                {
                    return true;
                }
            }
            return false;
        }

        private List<bool> WaitForDeviceUsedPresetInfo()
        {
            NetPacketPset presetPollPacket = new NetPacketPset();
            presetPollPacket.IsPresetInUsePollType = true;

            lock (_syncObject)
            {
                _pktFromRxThread = null;
                _lastRxPacket = null;
            }

            _lastRxPacket = null;

            bool timedOut = false;
            DateTime pktSendTime = DateTime.Now;
            DevCommsData dcd = DressPacket(presetPollPacket, CommsAction.ACTION_CONFIG_RETRIEVE);
            dcd.DisableRetryMechanism = true;
            _commsService.Notify(dcd);
            while (!timedOut)
            {
                const int timeout = 3;

                Thread.Sleep(50);
                

                lock (_syncObject)
                {
                    _lastRxPacket = _pktFromRxThread;
                }
                
                if (_lastRxPacket != null)
                {
                    // Process it
                    if (_lastRxPacket.Command == "PSET")
                    {
                        // Extract the in-use status
                        NetPacketPset p = _lastRxPacket as NetPacketPset;
                        // Index 0 holds preset 1 and index 4 holds preset 5.
                        // BuildPresetReadingList and the decode loop both rely on this order.
                        return new List<bool> {
                            p.GetReadbackInUseFlag(1),
                            p.GetReadbackInUseFlag(2),
                            p.GetReadbackInUseFlag(3),
                            p.GetReadbackInUseFlag(4),
                            p.GetReadbackInUseFlag(5)
                        };
                    }
                    else
                    {
                        // A reply that is not a PSET triggers a 500 ms wait and a resend of the
                        // same poll. This restarts the 3-second timeout.
                        Thread.Sleep(500); // delay some more
                        lock (_syncObject)
                        {
                            _pktFromRxThread = null;
                            _lastRxPacket = null;
                        }
                        pktSendTime = DateTime.Now;
                        _commsService.Notify(dcd);
                    }
                }
                // See if we've timed out
                if ((DateTime.Now - pktSendTime).TotalSeconds > timeout)
                {
                    return null;
                }
            }
            return null;
        }

        private List<BaseNetPacket> BuildPresetReadingList(List<bool> inUseList)
        {
            // We have a neat list of which presets are used. Now we need to build the list of FCMd packets
            //  that we need to read from the target device.
            List<BaseNetPacket> pktList = new List<BaseNetPacket>();

            for (int i = 0; i < inUseList.Count; i++)
            {
                if (inUseList[i])
                {
                    pktList.AddRange(GetStoredPresetReadPackets(i + 1));
                }
            }

            return pktList;
        }

        // The document's part: the amplifier's SolteToCfgDoc here; PotProcessor's control overrides these.
        protected virtual IEnumerable<BaseNetPacket> GetAllBulkNvWritePackets()
        {
            return ((SolteToCfgDoc) Document).GetAllBulkNvWritePackets();
        }

        protected virtual IEnumerable<BaseNetPacket> GetStoredPresetReadPackets(int preset)
        {
            return ((SolteToCfgDoc) Document).GetStoredPreset(preset).GetBulkEncoding(false, true);
        }

        protected virtual void DecodeStoredPreset(int preset, byte[] eepromImage)
        {
            const int baseAddrEvenAligned = 8192;
            const int NUM_OF_BYTES_DELIMITER = 3328;
            // Each preset sits at a fixed offset in the image: 8192 + i * 3328. Preset
            // 1 is at 11520 and preset 5 is at 24832.
            int presetAddress = (int)baseAddrEvenAligned + (preset) * (NUM_OF_BYTES_DELIMITER);

            ((SolteToCfgDoc) Document).PresetObjects[preset].DecodeBulkData(eepromImage, presetAddress);
        }

        protected bool CheckForOffline()
        {
            if (DevCommsStatusData.DeviceInfoSet.DeviceStatus != DeviceStatus.Online)
            {
                _cancelFlag = true;
                return true;
            }
            return false;
        }

        protected bool CheckForUserCancel()
        {
            if (_bkgdWorker.CancellationPending)
            {
                _cancelFlag = true;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Every try builds a new DevCommsData wired to the same completion routine.
        /// </summary>
        protected DevCommsData DressPacket(BaseNetPacket pkt, CommsAction verb)
        {
            DevCommsData dcd = new DevCommsData();
            dcd.Packet = pkt;
            dcd.Verb = verb;
            dcd.CompletionRoutine += OnRxPacketFillLastRx;
            return dcd;
        }

        /// <summary>
        /// This runs on the comms thread. Only the latest reply is kept, and the result flag is not
        /// used.
        /// </summary>
        private void OnRxPacketFillLastRx(BaseNetPacket p, bool result)
        {
            lock (_syncObject)
            {
                _pktFromRxThread = p;
            }

        }
    }
}
