using System;
using System.Collections.Generic;
using System.Net;
using SolteTo.Device.Net;
using static SolteTo.Framework.ApplicationManager;
using SolteTo.Framework.Diagnostics;
using SolteTo.Framework.Localisation;
using SolteTo.Framework.Services;
using SolteTo.Device.Config;

namespace SolteTo.AppTasks
{
    /// <summary>
    /// Sends queued commands to the amplifier and matches replies to sent commands by sequence
    /// number. A sent command waits in the holding bay until it is answered, discarded, retried out
    /// or reset.
    /// </summary>
    internal class AppTaskComms : BaseWorkerTask
    {
        /// <summary>
        /// Above this many queued commands, DoTx sets the sleep time to 0 so the queue drains
        /// faster.
        /// </summary>
        private const int CRITICAL_QUEUE_SIZE = 16;
        private const int THREAD_SLEEP = 25;
        private const int MULTIPLE_PACKET_SEND_NUM_NET = 3; // when speaking to a network device, send 3 commands on every loop iterration
        private const int MULTIPLE_PACKET_SEND_NUM_USB = 1; // when speaking to a USB virtual port,  send 1 command on every loop iterration
        private const int INITIAL_QUEUE_SIZE = 256;
        /// <summary>
        /// Notify bounces commands once the queue holds this many. INITIAL_QUEUE_SIZE is only the
        /// starting capacity.
        /// </summary>
        private const int MAX_QUEUE_SIZE = 512;

        /// <summary>
        /// Guards commandQueue. Other tasks call Notify, and the holding bay scan calls it on this
        /// worker thread.
        /// </summary>
        private object syncObject;

        // holding area for commands waiting TX
        private Queue<DevCommsData> commandQueue;

        // places to store packets that have been sent that need responses.
        private CommsPacketProcStore holdingBay;

        // throttles the amount of packets we send based on the device connection type
        private int maxSendNum = 1;

        /// <summary>
        /// SMON packets must carry this source address to be passed on. Only the network overload
        /// of InitialiseDevice sets it.
        /// </summary>
        private byte[] targetIp;

        // when unit is in monitoring mode it produces SMON,SYNC and IGNO packets
        public event PacketReceivedHandler MonitorPacket;
        public event PacketReceivedHandler SyncPacket;
        public event PacketReceivedHandler IgnorePacket;

        public delegate bool FirmwareCheck(byte versionMajor, byte versionMinor, ushort versionRev, ref bool isNewerVersion);

        /// <summary>
        /// The firmware check an online reply must pass: the amplifier's list unless the program
        /// sets its own (PotProcessor's MainWindow sets the processor's).
        /// </summary>
        public FirmwareCheck CheckFirmware = FirmwareCompatibility.Check;

        #region constructors

        public AppTaskComms()
            : base("Device Comms", THREAD_SLEEP) //scan device every 25ms
        {
            syncObject = new object();
            commandQueue = new Queue<DevCommsData>(INITIAL_QUEUE_SIZE);
            holdingBay = new CommsPacketProcStore();
        }
        #endregion

        #region Initialise

        public bool InitialiseDevice(string adapterIpAddressStr, string ipAddress, int port)
        {
            Logger.Info(this.name, string.Format("Attempting to take device online with IP {0}:{1}", ipAddress, port.ToString()));
            maxSendNum = MULTIPLE_PACKET_SEND_NUM_NET;
            try
            {
                // Only the first four address bytes are compared. An unparsable address leaves the
                // filter zeroed, and NetInit still receives the original string.
                IPAddress remoteAddress = IPAddress.Parse(ipAddress);
                targetIp = new byte[4];
                targetIp[0] = remoteAddress.GetAddressBytes()[0];
                targetIp[1] = remoteAddress.GetAddressBytes()[1];
                targetIp[2] = remoteAddress.GetAddressBytes()[2];
                targetIp[3] = remoteAddress.GetAddressBytes()[3];
            }
            catch
            {
                targetIp = new byte[4];
                targetIp[0] = 0;
                targetIp[0] = 0;
                targetIp[0] = 0;
                targetIp[0] = 0;
            }

            // maxSendNum and targetIp stay set even when NetInit returns false.
            return SolteToMasterIf.NetInit(adapterIpAddressStr, ipAddress, port);
        }

        public bool InitialiseDevice(string portName)
        {
            Logger.Info(this.name, string.Format("Attempting to take device online with USB Virtual Port {0}", portName));
            // The USB overload leaves targetIp as it was.
            maxSendNum = MULTIPLE_PACKET_SEND_NUM_USB;
            return SolteToMasterIf.UsbInit(portName);
        }

        public void CloseDevice()
        {
            // This resets the interface only. The command queue and the holding bay keep their
            // contents.
            SolteToMasterIf.Reset();
        }

        #endregion

        #region public methods : SearchForActiveCommsDataWithSeqNum

        /// <summary>
        /// True while a command with the same sequence number still waits in the holding bay. The
        /// entry is not removed.
        /// </summary>
        public bool SearchForActiveCommsDataWithSeqNum(DevCommsData active)
        {
            DevCommsData hwDevCommsData = holdingBay.FindHwDevCommsData(active.Packet.SeqNum, false);
            return (hwDevCommsData != null) ? true : false;
        }

        #endregion

        #region public methods : Notify

        /// <summary>
        /// Returns false if this exact object is already queued or the queue is full. When the
        /// device is not initialised, every verb except ACTION_ONLINE returns true without being
        /// queued.
        /// </summary>
        public bool Notify(DevCommsData commsData)
        {
            bool added;
            lock (syncObject)
            {
                added = false;

                // issue: trying to connect to the device when its turned off causes offline to connecting to queue to overflow
                if (!SolteToMasterIf.IsInitialised() && commsData.Verb != CommsAction.ACTION_ONLINE)
                {
                    Logger.Info(Name, "Command " + commsData.Verb.ToString() + " not queued, device not initialised");

                    // The caller sees this as accepted even though nothing was queued.
                    return true;
                }

                // if we haven't attached a CompletionRoutine to this packet (which would be a worrying step, as that means the calling
                // code cant monitor when this command completes) then is it interesting to move onto determining whether another entity 
                // has overwritten the data we want to set, or we are safe to proceed with our command).
                if ((commsData.IsCompletionRoutineAttached == false) &&
                        (commsData.Packet != null) && (commsData.Packet.KeyIdentifier != 0))
                {
                    // make copy of queue for enumeration
                    DevCommsData[] allCommandQueue = commandQueue.ToArray();

                    if (allCommandQueue != null)
                    {
                        // for each item in the queue
                        for (int i = 0; i < allCommandQueue.Length; i++)
                        {
                            // Reference comparison. A retry that is notified again while it is
                            // still queued is not added twice.
                            if (allCommandQueue[i] == commsData)
                            {
                                Logger.Info(Name, "--- Incoming commsData already exists in queue and will not be re-added.");
                                return false;
                            }

                            // if the existing command queue member is a retry, and the packet key ids match then
                            // set outselves with a manual discard flag so we get deleted when dequeued.
                            if ((allCommandQueue[i].Packet != null) &&
                                (allCommandQueue[i].Packet.KeyIdentifier != 0) &&
                                (allCommandQueue[i].Packet.KeyIdentifier ==
                                 commsData.Packet.KeyIdentifier))
                            {
                                // For a matching key, an incoming retry is discarded if a
                                // first-time command is queued. An incoming first-time command
                                // marks the queued one instead, unless that one has a routine.
                                // When both are retries, neither is marked. Every match is
                                // checked, and marked items are still queued.
                                if (commsData.IsRetry)
                                {
                                    if (!allCommandQueue[i].IsRetry)
                                    {
                                        Logger.Info(Name, "--- Incoming commsData is a retry, and a newer non-retry matching KeyId has been found. Marked for deletion.");
                                        commsData.DiscardOnDequeue = true;
                                    }
                                }
                                else if (!allCommandQueue[i].IsCompletionRoutineAttached)
                                {
                                    Logger.Info(Name, "--- Incoming commsData is not a retry, and a matching KeyId has been found. Queued item is marked for deletion.");
                                    allCommandQueue[i].DiscardOnDequeue = true;
                                }
                            }
                        }
                    }
                }

                if (commandQueue.Count < MAX_QUEUE_SIZE)
                {
                    commandQueue.Enqueue(commsData);
                    Logger.Info(Name, string.Format("Enqueued command: {0}",
                                                             commsData.Verb.ToString()));
                    Logger.Info(Name, string.Format("Queue Size: {0}",
                                                             commandQueue.Count.ToString()));
                    added = true;
                }
                else
                {
                    Logger.Warning(Name, "Notify has bounced the command.");
                }

                // Updated on every accepted or bounced call so the status display sees the queue
                // length.
                DevCommsStatusData.DeviceInfoSet.QueueSize = (uint)commandQueue.Count;
            }

            return added;
        }

        #endregion

        #region public methods : Clear

        /// <summary>
        /// Only pending commands are dropped. Entries in the holding bay can still be re-queued by
        /// the retry scan.
        /// </summary>
        public void Clear()
        {
            lock (syncObject)
            {
                commandQueue.Clear();
            }
        }

        #endregion

        /// <summary>
        /// Sends up to maxSendNum commands per pass. The lock is taken once per command and
        /// released before sending.
        /// </summary>
        private void DoTx()
        {
            // sleep time is varied, depending on how much activity exists.
            for (int index = 0; index < maxSendNum; index++)
            {
                DevCommsData commsData = null;

                lock (syncObject)
                {
                    // The queue length is rechecked for each command. Above CRITICAL_QUEUE_SIZE
                    // the loop runs without sleeping until the queue shrinks.
                    if (commandQueue.Count > CRITICAL_QUEUE_SIZE)
                    {
                        this.defaultSleepTime = 0;
                    }
                    else
                    {
                        this.defaultSleepTime = THREAD_SLEEP;
                    }

                    if (commandQueue.Count > 0)
                    {
                        commsData = commandQueue.Dequeue();
                        Logger.Info(Name, string.Format("Dequeued command: {0}",
                                                        commsData.Verb.ToString()));
                    }
                }

                // is there something to send?
                if (commsData != null)
                {
                    #region Ignore dequeued data

                    // A discarded command is not sent. A discarded retry also loses its holding
                    // bay entry, so it is neither matched nor retried again.
                    if (commsData.DiscardOnDequeue)
                    {
                        Logger.Info(Name, string.Format("The dequeued command ({0}, KeyID {1}) has been discarded (DiscardOnDequeue = true).",
                                                        commsData.Verb.ToString(), commsData.Packet.KeyIdentifier.ToString()));

                        if (commsData.IsRetry)
                        {
                            // if this is a retry, then as it is being discarded we need to find it in the holding bay and remove it.

                            DevCommsData retryData = holdingBay.FindHwDevCommsData(commsData.Packet.SeqNum, true);

                            if (retryData != null)
                            {
                                Logger.Info(Name, string.Format("The discarded command ({0}) was a retry and has been removed from the holding bay.",
                                                                        commsData.Verb.ToString()));
                            }
                            else
                            {
                                Logger.Info(Name, string.Format("The discarded command ({0}) was a retry BUT NO HOLDING BAY ENTRY WAS FOUND.",
                                                        commsData.Verb.ToString()));
                            }
                        }
                    }
                    else
                    #endregion

                    {
                        // process the command that has been removed from the queue
                        switch (commsData.Verb)
                        {
                            #region Offline

                            case CommsAction.ACTION_OFFLINE:
                                // Going offline drops every command awaiting a reply, so no
                                // retries fire after the reset.
                                SolteToMasterIf.Reset();
                                holdingBay.Clear();
                                DevCommsStatusData.DeviceInfoSet.DeviceStatus = DeviceStatus.Offline;
                                break;

                            #endregion

                            // Verbs not listed here are dequeued and dropped without being sent.
                            case CommsAction.ACTION_CONFIG_SEND:
                            case CommsAction.ACTION_CONFIG_RETRIEVE:
                            case CommsAction.ACTION_FIRMWARE_UPDATE:
                            case CommsAction.ACTION_ONLINE:
                            case CommsAction.ACTION_ONLINE_SIGMON:
                            case CommsAction.ACTION_ONLINE_SYNC:
                            case CommsAction.ACTION_ONLINE_OBJ_WRITE:
                            case CommsAction.ACTION_ONLINE_OBJ_READ:
                                {
                                    // if the device is not initialised then dont send packets
                                    if (!SolteToMasterIf.IsInitialised())
                                    {
                                        // A first-time command dropped here never enters the
                                        // holding bay, so it is never retried.
                                        Logger.Info(Name, "Command " + commsData.Verb.ToString() + " ignored, device not initialised");
                                        break;
                                    }

                                    // A first send enters the holding bay. A retry is already
                                    // there, so only its timestamp resets. That reset also clears
                                    // WaitingToBeRequeued, which lets the scan retry it again
                                    // later.
                                    if (commsData.IsRetry == false)
                                    {
                                        // push onto holding bay
                                        holdingBay.AddHwDevCommsData(commsData);

                                        Logger.Info(Name, "Command " + commsData.Verb.ToString() + " being sent for first time.");
                                    }
                                    else
                                    {
                                        Logger.Info(Name, "Command " + commsData.Verb.ToString() + " being written is a retry...");

                                        // Update timestamp for queued command
                                        holdingBay.UpdateTimeStamp(commsData.Packet.SeqNum);
                                    }

                                    // issue: if a device gets turned off after we are online, we send a bogus packet
                                    // causing us to have to wait until timeout
                                    // solution: if connecting to device, we lock the status to KEEP ALIVE
                                    if (commsData.Verb == CommsAction.ACTION_ONLINE)
                                    {
                                        DevCommsStatusData.DeviceInfoSet.ConnectionBehaviour = DeviceConnectionBehaviour.KeepAlive;
                                    }

                                    // write packet to hardware
                                    SolteToMasterIf.WritePacket(commsData.Packet);
                                    break;
                                }//end case
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Passes monitoring packets to their events by command name and ignores other names.
        /// Handlers run on the worker thread.
        /// </summary>
        private void OnNotifyPacketListener(BaseNetPacket responsePacket, CommsAction verb)
        {
            // are we monitoring the device?
            switch (responsePacket.Command)
            {
                case "SMON": // Signal Point Memory Read Value change Indirect reporting 
                    if (MonitorPacket != null)
                    {
                        MonitorPacket(responsePacket, verb);
                    }
                    break;

                case "SYNC": // Point Sync
                    if (SyncPacket != null)
                    {
                        SyncPacket(responsePacket, verb);
                    }
                    break;

                case "IGNO": // Point Ignore
                    if (IgnorePacket != null)
                    {
                        IgnorePacket(responsePacket, verb);
                    }
                    break;
            }
        }

        private void SignalCompletionRoutine(DevCommsData commsData, BaseNetPacket responsePacket, bool result)
        {
            commsData.OnCompletionRoutine(responsePacket, result);
        }

        /// <summary>
        /// Reads until ReadPacket returns null and matches each reply to the holding bay by
        /// sequence number. It then scans the bay for overdue commands.
        /// </summary>
        private void DoRx()
        {
            // ask the comms device for new packets.
            bool noMore = false;
            while (noMore == false)
            {
                BaseNetPacket receivedPacket = SolteToMasterIf.ReadPacket();

                if (receivedPacket == null)
                {
                    noMore = true;
                }
                else
                {
                    DevCommsData findCommsData = null;

                    // is this a spurious monitor packet, or a real packet?
                    if (receivedPacket.Command == "SMON")
                    {
                        // solution: filter SMON packets to only include the IP address of the device we expect to be connected to
                        byte[] ip = (receivedPacket as NetPacketSmon).SmonSrcIpAddress;

                        // we need to be seeing packets *from* the target address.
                        if ((targetIp == null) ||
                            ((ip[0] == targetIp[0]) && (ip[1] == targetIp[1]) &&
                             (ip[2] == targetIp[2]) && (ip[3] == targetIp[3])))
                        {
                            // this is a SPURIOUS MONITOR packet, we need to set the right command
                            // so that these packets are propagated.

                            findCommsData = new DevCommsData();
                            findCommsData.Verb = CommsAction.ACTION_ONLINE_SIGMON;
                        }
                        else
                        {
                            // Skips to the next read. Packets from other sources are dropped.
                            continue;
                        }
                    }

                    // if there is hwData, or a spurious monitor packet, then process.
                    if (holdingBay.Count > 0 || findCommsData != null)
                    {
                        DevCommsData commsData = null;

                        if (findCommsData != null)
                        {
                            commsData = findCommsData;
                        }
                        else
                        {
                            commsData = holdingBay.FindHwDevCommsData(receivedPacket.SeqNum, true);
                        }

                        if (commsData != null)
                        {
                            switch (commsData.Verb)
                            {
                                // The reply carries the firmware version. Completion is signalled
                                // and the status set to Online only when the firmware is
                                // compatible. The entry has already been removed either way, so it
                                // is not retried.
                                case CommsAction.ACTION_ONLINE:
                                    {
                                        try
                                        {
                                            NetPacketWhat packet = receivedPacket as NetPacketWhat;

                                            // extract the version information from NetPacketWhat
                                            bool isUsingCustomFW = false;
                                            bool compatible = false;

                                            compatible = CheckFirmware(packet.VersionMajor, packet.VersionMinor, packet.VersionRevision, ref isUsingCustomFW);

                                            //if we are incompatible, we tell the user about it, otherwise we go online
                                            if (compatible)
                                            {
                                                DevCommsStatusData.DeviceInfoSet.IncompatibleFirmware = false;
                                                DevCommsStatusData.DeviceInfoSet.DeviceStatus = DeviceStatus.Online;
                                                SignalCompletionRoutine(commsData, receivedPacket, true);
                                            }
                                            else
                                            {
                                                DevCommsStatusData.DeviceInfoSet.IncompatibleFirmware = true;
                                            }
                                        }
                                        catch { }
                                        break;
                                    }

                                case CommsAction.ACTION_CONFIG_SEND:
                                case CommsAction.ACTION_CONFIG_RETRIEVE:
                                case CommsAction.ACTION_SEIZE:
                                case CommsAction.ACTION_FIRMWARE_UPDATE:
                                case CommsAction.ACTION_ONLINE_SIGMON:
                                case CommsAction.ACTION_ONLINE_SYNC:
                                case CommsAction.ACTION_ONLINE_OBJ_WRITE:
                                case CommsAction.ACTION_ONLINE_OBJ_READ:
                                    {
                                        // Listeners get the packet before the completion routine
                                        // runs.
                                        OnNotifyPacketListener(receivedPacket, commsData.Verb);
                                        SignalCompletionRoutine(commsData, receivedPacket, true);
                                        break;
                                    }
                            }
                        }
                    }
                }
            }

            // scan all packets to see if they need to be resent
            if (holdingBay.Count > 0)
            {
                // false means a command used all its retries. The device is treated as lost, and
                // every command awaiting a reply is dropped.
                if (holdingBay.ScanPktStorageForRetries(this) == false)
                {
                    // connection is considered to be lost, close pot amp dll
                    SolteToMasterIf.Reset();
                    holdingBay.Clear();
                    DevCommsStatusData.DeviceInfoSet.DeviceStatus = DeviceStatus.Offline;
                }
            }
        }

        public override void OnServiceDoWork()
        {
            // service the comms devices comms
            DoTx();
            DoRx();
        }
    }
}
