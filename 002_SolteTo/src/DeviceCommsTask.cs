using System;
using System.Collections.Generic;
using System.Net;
using SolteTo.AppTasks;
using SolteTo.Device.Config;
using SolteTo.Device.Net;
using SolteTo.Framework.Services;
using SolteTo.Framework.Diagnostics;

/// <summary>
/// DeviceCommsTask handles the packet queueing, send/retry mechanism, and calls the response
/// packet's event handlers.
/// </summary>
class DeviceCommsTask
    : BaseWorkerTask
{
    #region Private Class Members
    /// <summary>
    /// Object used for Monitor locking of the command queue
    /// </summary>
    private object dataLock;

    /// <summary>
    /// Guarded by dataLock. It is touched by the worker thread and by callers of EnqueueCommand,
    /// including HoldingBay.ResendExpired.
    /// </summary>
    private Queue<DevCommsData> commsQueue;
    private HoldingBay holdingBay;
    /// <summary>
    /// Source address whose SMON packets are accepted. Only GoOnlineByIp sets it.
    /// </summary>
    private byte[] monitorIP;
    private PacketReceivedHandler _OnSMONReceived;
    private PacketReceivedHandler _OnSYNCReceived;
    private PacketReceivedHandler _OnGarbageReceived;
    /// <summary>
    /// Queue items one worker pass may send: 3 over IP, 1 over USB.
    /// </summary>
    private int maxCyclesPerPass = 1;
    #endregion

    #region Constructor
    /// <summary>
    /// Starts with a 25 ms sleep. ServiceCommsQueue later switches this between 25 and 0 depending
    /// on queue depth.
    /// </summary>
    public DeviceCommsTask()
        : base("Device Comms", 25)
    {
        this.dataLock = new object();
        // Initial capacity only. The 512-entry cap is applied in EnqueueCommand.
        this.commsQueue = new Queue<DevCommsData>(256);
        this.holdingBay = new HoldingBay();
    }
    #endregion

    #region Public Methods

    /// <summary>
    /// Bring the network-connected device online
    /// </summary>
    public bool GoOnlineByIp(string localIP, string deviceIP, int devicePort)
    {            
        Logger.Info(this.name, string.Format("Attempting to take device online with IP {0}:{1}", deviceIP, devicePort.ToString()));

        // With a 25 ms sleep this allows up to three commands per pass, about 120 per second.
        this.maxCyclesPerPass = 3;

        try
        {
            // Only the first four address bytes are copied. A parse failure falls into the catch
            // below.
            IPAddress addr = IPAddress.Parse(deviceIP);
            this.monitorIP = new byte[4];
            this.monitorIP[0] = addr.GetAddressBytes()[0];
            this.monitorIP[1] = addr.GetAddressBytes()[1];
            this.monitorIP[2] = addr.GetAddressBytes()[2];
            this.monitorIP[3] = addr.GetAddressBytes()[3];
        }
        catch 
        {
            this.monitorIP = new byte[4];
            this.monitorIP[0] = 0;
            this.monitorIP[0] = 0;
            this.monitorIP[0] = 0;
            this.monitorIP[0] = 0;
        }

        return PlaceholderStatics.DeviceOnline(localIP, deviceIP, devicePort);
    }

    /// <summary>
    /// Bring the USB-connected device online
    /// </summary>
    public bool GoOnlineByUsb(string virtualPort)
    {
        Logger.Info(this.name, string.Format("Attempting to take device online with USB Virtual Port {0}", virtualPort));

        this.maxCyclesPerPass = 1;

        return PlaceholderStatics.DeviceOnline(virtualPort);
    }

    /// <summary>
    /// Bring the devie offline by shutting everything down neatly
    /// </summary>
    public void GoOffline()
    {
        // This leaves the queue and holding bay untouched, unlike a queued ACTION_OFFLINE, which
        // also clears the holding bay.
        PlaceholderStatics.DeviceOffline();
    }

    /// <summary>
    /// Check the holding bay to see if a packet with the specified key exists
    /// </summary>
    /// <param name="data">Comms data to check against holding bay</param>
    /// <returns>True if comms data is in holding bay, false if not</returns>
    public bool IsInHoldingBay(DevCommsData data)
    {
        // Looks the entry up without removing it, so it stays in the bay.
        DevCommsData d = this.holdingBay.TakeBySeqNum(data.Packet.SeqNum, false);
        return (d != null);
    }

    /// <summary>
    /// Enqueue the specified data on the device comms queue
    /// </summary>
    /// <param name="data">Comms data to enqueue</param>
    public bool EnqueueCommand(DevCommsData data)
    {
        bool retVal = false;
        lock (this.dataLock)
        {
            // While offline only ACTION_ONLINE is accepted. Anything else is dropped but still
            // returns true, unlike a full queue, which returns false.
            if (!PlaceholderStatics.IsDeviceOnline && data.Verb != CommsAction.ACTION_ONLINE)
            {
                Logger.Info(this.Name, "Command " + data.Verb.ToString() + " not queued, device not initialised");
                return true;
            }
            // A new command with a KeyId supersedes queued commands with the same KeyId.
            // A retry is dropped when a non-retry with the same KeyId is already queued.
            if (!data.IsCompletionRoutineAttached && data.Packet != null && data.Packet.KeyIdentifier != 0)
            {
                // Scans a snapshot of the queue. The flags are set on the queued objects
                // themselves, so they take effect in the live queue. Only commands with no
                // completion routine and a nonzero KeyIdentifier take part.
                DevCommsData[] queuedPackets = this.commsQueue.ToArray();
                if (queuedPackets != null)
                {
                    for (int i = 0; i < queuedPackets.Length; i++)
                    {
                        // This is reference equality. The same object queued twice, such as a
                        // retry re-enqueued before its earlier copy was sent, is refused with
                        // false.
                        if (queuedPackets[i] == data)
                        {
                            Logger.Info(this.Name, "--- Incoming commsData already exists in queue and will not be re-added.");
                            return false;
                        }

                        // A KeyIdentifier of 0 never matches, so such queued items are never
                        // superseded.
                        if (queuedPackets[i].Packet != null &&
                            queuedPackets[i].Packet.KeyIdentifier != 0 &&
                            queuedPackets[i].Packet.KeyIdentifier == data.Packet.KeyIdentifier)
                        {
                            if (data.IsRetry != true)
                            {
                                // A queued command with a completion routine is kept even when a
                                // newer command with the same KeyId arrives.
                                if (!queuedPackets[i].IsCompletionRoutineAttached)
                                {
                                    Logger.Info(this.Name, "--- Incoming commsData is not a retry, and a matching KeyId has been found. Queued item is marked for deletion.");
                                    queuedPackets[i].DiscardOnDequeue = true;
                                }
                            }
                            else
                            {                                    
                                if (queuedPackets[i].IsRetry != true)
                                {
                                    Logger.Info(this.Name, "--- Incoming commsData is a retry, and a newer non-retry matching KeyId has been found. Marked for deletion.");
                                    // The incoming retry is still enqueued but flagged. When it is
                                    // dequeued, its holding-bay entry is removed instead of being
                                    // sent.
                                    data.DiscardOnDequeue = true;
                                }                                    
                            }                                
                        }
                    }
                }
            }

            // Lets limit the maximum size of the commsQueue
            if (this.commsQueue.Count < 512)
            {
                // The queue is capped at 512 entries. A full queue bounces the command, and the
                // method returns false.
                this.commsQueue.Enqueue(data);
                Logger.Info(this.Name
                    , String.Format("Enqueued command: {0}", data.Verb.ToString()));
                Logger.Info(this.Name
                    , String.Format("Queue Size: {0}", this.commsQueue.Count.ToString()));
                retVal = true;
            }
            else
            {
                Logger.Warning(this.Name
                    , "Notify has bounced the command.");
            }
            // This is published even when nothing was added, so it always reflects the queue after
            // this call.
            DevCommsStatusData.DeviceInfoSet.QueueSize = (uint)this.commsQueue.Count;
        }
        return retVal;
    }

    /// <summary>
    /// Clear the comms queue of commands
    /// </summary>
    public void ClearQueue()
    {
        lock (this.dataLock)
        {
            // Holding-bay entries survive this, so their retries will enqueue commands again
            // later.
            this.commsQueue.Clear();
        }
    }

    /// <summary>
    /// Add a handler that is called when a SMON packet is received from a device
    /// </summary>
    public void AddSmonHandler(PacketReceivedHandler handler)
    {
        this._OnSMONReceived += handler;
    }

    /// <summary>
    /// Remove a handler that is called when a SMON packet is received from a device
    /// </summary>
    public void RemoveSmonHandler(PacketReceivedHandler handler)
    {
        this._OnSMONReceived -= handler;
    }

    /// <summary>
    /// Add a handler that is called when a SYNC packet is received from a device
    /// </summary>
    public void AddSyncHandler(PacketReceivedHandler handler)
    {
        this._OnSYNCReceived += handler;
    }

    /// <summary>
    /// Remove a handler that is called when a SYNC packet is received from a device
    /// </summary>
    public void RemoveSyncHandler(PacketReceivedHandler handler)
    {
        this._OnSYNCReceived -= handler;
    }

    /// <summary>
    /// Add a handler that is called when a garbage packet is received from a device
    /// </summary>
    public void AddIgnoreHandler(PacketReceivedHandler handler)
    {
        this._OnGarbageReceived += handler;
    }

    /// <summary>
    /// Remove a handler that is called when a garbage packet is received from a device
    /// </summary>
    public void RemoveIgnoreHandler(PacketReceivedHandler handler)
    {
        this._OnGarbageReceived -= handler;
    }

    #endregion

    #region Private Methods

    private void NotifyListeners(BaseNetPacket packet, CommsAction verb)
    {
        // Dispatch is by the four-letter command name. Any other command reaches no listener.
        switch (packet.Command)
        {
            case "SMON":
                if (_OnSMONReceived != null)
                    _OnSMONReceived(packet, verb);
                break;
            case "SYNC":
                if (_OnSYNCReceived != null)
                    _OnSYNCReceived(packet, verb);
                break;
            case "IGNO":
                if (_OnGarbageReceived != null)
                    _OnGarbageReceived(packet, verb);
                break;

         }
    }

    private void CompleteCommandtask(DevCommsData task, BaseNetPacket packet, bool status)
    {
        // The status flag is passed straight through. Every call in this class passes true.
        task.OnCompletionRoutine(packet, status);
    }

    private void ServiceCommsQueue()
    {
        // Each discarded item still uses up one of the maxCyclesPerPass cycles.
        for (int cycles = 0; cycles < this.maxCyclesPerPass; cycles++)
        {
            // Dequeue item for processing
            DevCommsData dataItem = null;

            lock (this.dataLock)
            {
                // With more than 16 items waiting, the worker stops sleeping between passes until
                // the backlog drops to 16 or fewer. This overrides any value set through
                // DefaultSleepTime.
                if (this.commsQueue.Count > 16)
                {
                    this.defaultSleepTime = 0;
                }
                else
                {
                    this.defaultSleepTime = 25;
                }

                if (this.commsQueue.Count > 0)
                {
                    dataItem = this.commsQueue.Dequeue();
                    Logger.Info(this.Name
                        , String.Format("Dequeued command: {0}", dataItem.Verb.ToString()));
                }
            }

            if (dataItem != null)
            {
                if (dataItem.DiscardOnDequeue == true)
                {
                    Logger.Info(this.Name
                        , String.Format("The dequeued command ({0}, KeyID {1}) has been discarded (DiscardOnDequeue = true).", dataItem.Verb.ToString(), dataItem.Packet.KeyIdentifier.ToString()));

                    // If we dequeued it as a retry, we'll search through the holding bay and remove that packet - since we are NOT going to re-queue it.
                    // The end result of marking data for deletion and removing from the holding bay is effectively the same as if a response had been received.
                    if (dataItem.IsRetry == true)
                    {
                        // Only the first holding-bay entry with this SeqNum is removed.
                        DevCommsData holdingBayData = this.holdingBay.TakeBySeqNum(dataItem.Packet.SeqNum, true);
                        if (holdingBayData != null)
                        {
                            Logger.Info(this.Name
                            , String.Format("The discarded command ({0}) was a retry and has been removed from the holding bay.", dataItem.Verb.ToString()));
                        }
                        else
                        {
                            Logger.Info(this.Name
                            , String.Format("The discarded command ({0}) was a retry BUT NO HOLDING BAY ENTRY WAS FOUND.", dataItem.Verb.ToString()));
                        }
                    }
                    
                    // Skips the send and moves on to the next cycle.
                    continue;
                }

                // Verbs not listed here, such as ACTION_SEIZE, are dequeued and dropped without
                // being sent.
                switch (dataItem.Verb)
                {
                    case CommsAction.ACTION_OFFLINE:
                        // Clearing the holding bay stops retries for the old connection. Commands
                        // still in the queue remain.
                        PlaceholderStatics.DeviceOffline();
                        this.holdingBay.Clear();
                        DevCommsStatusData.DeviceInfoSet.DeviceStatus = DeviceStatus.Offline;
                        break;
                    case CommsAction.ACTION_CONFIG_SEND:
                    case CommsAction.ACTION_CONFIG_RETRIEVE:
                    case CommsAction.ACTION_FIRMWARE_UPDATE:
                    case CommsAction.ACTION_ONLINE:
                    case CommsAction.ACTION_ONLINE_SIGMON:
                    case CommsAction.ACTION_ONLINE_SYNC:
                    case CommsAction.ACTION_ONLINE_OBJ_WRITE:
                    case CommsAction.ACTION_ONLINE_OBJ_READ:
                        {
                            // Only send if device is initialised
                            if (!PlaceholderStatics.IsDeviceOnline)
                            {
                                Logger.Info(this.Name, "Command " + dataItem.Verb.ToString() + " ignored, device not initialised");
                                // The command is dropped before it reaches the holding bay, so it
                                // is never retried.
                                break;
                            }
                                                
                            // Add to holding bay if not a retry
                            if (dataItem.IsRetry == false)
                            {
                                // The command is held before it is sent. Its 400 ms timeout in
                                // ResendExpired is measured from here.
                                this.holdingBay.Hold(dataItem);
                                Logger.Info(this.Name, "Command " + dataItem.Verb.ToString() + " being sent for first time.");
                            }
                            else
                            {
                                // Reset the retry timeout
                                Logger.Info(this.Name, "Command " + dataItem.Verb.ToString() + " being written is a retry...");
                                // Restarts the 400 ms timeout and clears IsAwaitingReply, so
                                // ResendExpired can schedule the next retry.
                                this.holdingBay.RefreshEntry(dataItem.Packet.SeqNum);
                            }

                            if (dataItem.Verb == CommsAction.ACTION_ONLINE)
                            {
                                DevCommsStatusData.DeviceInfoSet.ConnectionBehaviour = DeviceConnectionBehaviour.KeepAlive;
                            }

                            PlaceholderStatics.SendPacket(dataItem.Packet);
                        }
                        break;
                }
            }
        }
    }

    private void ServiceReceivedPackets()
    {
        bool serviceDone = false;
        while (!serviceDone)
        {
            // Drains every received packet each pass before the timeouts are checked.
            BaseNetPacket packet = PlaceholderStatics.GetReceivedPacket();

            if (packet == null) // Retrieve next packet for processing
            {
                serviceDone = true; 
                continue; // Done
            }

            DevCommsData respData = null;

            #region THIS SECTION IS FOR DISCOVERY (DO NOT DELETE)
            // SMON is matched by source address, not SeqNum. One from the monitored IP becomes a
            // fresh ACTION_ONLINE_SIGMON item, and nothing is taken from the holding bay.
            if (packet.Command == "SMON")
            {
                // Smon packet received. Ignore it unless it comes from the monitored device
                byte[] ip = (packet as NetPacketSmon).SmonSrcIpAddress;
                if (this.monitorIP != null &&
                    (ip[0] != this.monitorIP[0] ||
                     ip[1] != this.monitorIP[1] ||
                     ip[2] != this.monitorIP[2] ||
                     ip[3] != this.monitorIP[3]))
                {
                    // SMON from any other address is dropped without notifying listeners.
                    continue;
                }

                respData = new DevCommsData();
                respData.Verb = CommsAction.ACTION_ONLINE_SIGMON;
            }
            #endregion

            // Read packets, check if we have sent packets matching the SeqNum
            if (this.holdingBay.Count > 0 || respData != null)
            {
                // search holding bay for data that originated the received packet
                if (respData == null)
                {
                    // Taking the entry removes it, so a later duplicate reply with the same SeqNum
                    // finds nothing. Replies with no held command are ignored.
                    respData = this.holdingBay.TakeBySeqNum(packet.SeqNum, true);
                }

                DevCommsData origData = respData;
                if (origData != null)
                {
                    switch (origData.Verb)
                    {
                        case CommsAction.ACTION_ONLINE:
                            {
                                try
                                {
                                    NetPacketWhat p = packet as NetPacketWhat;
                                    bool compatibleFirmware = false;
                                    bool valid = false;
                                    valid = FirmwareCompatibility.Check(p.VersionMajor, p.VersionMinor, p.VersionRevision, out compatibleFirmware);
            
                                    // Only a valid firmware version marks the device Online and
                                    // runs the completion routine. Otherwise the entry is already
                                    // gone from the bay and is neither completed nor retried.
                                    if (valid == true)
                                    {
                                        DevCommsStatusData.DeviceInfoSet.IncompatibleFirmware = false;
                                        DevCommsStatusData.DeviceInfoSet.DeviceStatus = DeviceStatus.Online;
                                        CompleteCommandtask(origData, packet, true);
                                    }
                                    else
                                    {
                                        DevCommsStatusData.DeviceInfoSet.IncompatibleFirmware = true;
                                    }
                                }
                                catch { }
                            }
                            break;
                        case CommsAction.ACTION_CONFIG_SEND:
                        case CommsAction.ACTION_CONFIG_RETRIEVE:
                        case CommsAction.ACTION_SEIZE:
                        case CommsAction.ACTION_FIRMWARE_UPDATE:
                        case CommsAction.ACTION_ONLINE_SIGMON:
                        case CommsAction.ACTION_ONLINE_SYNC:
                        case CommsAction.ACTION_ONLINE_OBJ_WRITE:
                        case CommsAction.ACTION_ONLINE_OBJ_READ:
                            // Listeners are notified before the completion routine runs.
                            NotifyListeners(packet, origData.Verb);
                            CompleteCommandtask(origData, packet, true);
                            break;
                    }
                }
            }
        }

        // Check the holding bay. If any packets have exceeded their wait, let's assume the device is offline, and shut it down
        // When the device comes online again using the Discovery Service (or Reconnect Service) the queue and holding bay will be cleared.
        if (this.holdingBay.Count > 0)
        {
            // false means some entry ran out of retries, so the whole link is dropped.
            if (this.holdingBay.ResendExpired(this) == false)
            {
                PlaceholderStatics.DeviceOffline();
                this.holdingBay.Clear();
                DevCommsStatusData.DeviceInfoSet.DeviceStatus = DeviceStatus.Offline;
            }
        }
    }
    #endregion

    #region Base Worker Task Override Methods
    /// <summary>
    /// Sends come first and replies are read second, so entries held during this pass are already
    /// in the bay when replies are matched and timeouts checked.
    /// </summary>
    public override void OnServiceDoWork()
    {
        ServiceCommsQueue();
        ServiceReceivedPackets();
    }
    #endregion
}
