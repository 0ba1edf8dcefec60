/*
 * Acts as a heartbeat every 750 ms. Each pass reports the current DeviceStatus to registered
 * listeners, logs it, and then keeps an ACTION_ONLINE ping going through DeviceCommsTask. The last
 * ping queued is remembered in statusPing. While that ping is still in the comms task's holding
 * bay, no new ping is queued. Once a reply, a discard or going offline removes it from the bay,
 * the next pass queues a fresh one.
 */
using System;
using System.Collections.Generic;
using SolteTo.AppTasks;
using SolteTo.Device.Net;
using SolteTo.Framework.Services;
using SolteTo.Framework.Diagnostics;

class DeviceStatusTask
    : BaseWorkerTask
{
    private DeviceCommsTask devComms;
    private DevCommsData statusPing;
    private DeviceStatusHandler _deviceStatusChanged;

    public void AddStatusListener(DeviceStatusHandler handler)
    {
        this._deviceStatusChanged += handler;
    }

    public void RemoveStatusListener(DeviceStatusHandler handler)
    {
        this._deviceStatusChanged -= handler;
    }

    public DeviceStatusTask()
        : base("Device Status", 750)
    { 
        // The comms task is looked up once here and reused on every pass.
        this.devComms = SolteTo.Framework.ApplicationManager.ServiceControlManager.GetTask<DeviceCommsTask>();
    }

    public override void OnServiceDoWork()
    {
        // Notify listeners
        if (this._deviceStatusChanged != null)
        {
            _deviceStatusChanged(DevCommsStatusData.DeviceInfoSet.DeviceStatus);
        }

        // Log status to debug log file
        Logger.Info("DeviceStatusService", String.Format("DeviceStatus = {0}", DevCommsStatusData.DeviceInfoSet.DeviceStatus.ToString()));

        if (this.statusPing != null)
        {
            // The bay is matched by packet SeqNum without removing the entry, so a ping that has
            // been sent and is awaiting a reply or retry ends the pass here.
            if (this.devComms.IsInHoldingBay(this.statusPing))
            {
                Logger.Info("DeviceStatusService", String.Format("Found existing PING in holding bay. No need to add another."));
                return;
            }
            else
            {
                Logger.Info("DeviceStatusService", String.Format("No PING found in holding bay. Queueing new one."));
                this.statusPing = null;
            }
        }

        // Queue an online ping packet as a heartbeat
        DevCommsData commData = new DevCommsData();
        // A reply to ACTION_ONLINE is checked for firmware compatibility by DeviceCommsTask, which
        // sets status Online. The status reported above therefore comes from earlier pings.
        commData.Verb = CommsAction.ACTION_ONLINE;
        commData.Packet = new NetPacketPing();
        this.devComms.EnqueueCommand(commData);
        this.statusPing = commData;
    }
}
