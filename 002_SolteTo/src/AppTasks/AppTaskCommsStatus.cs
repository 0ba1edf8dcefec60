/*
 * Every 750 ms this task reports the current device status to subscribers and keeps one ping in
 * flight. It queues a NetPacketPing tagged ACTION_ONLINE through the comms task and remembers that
 * command. On later passes it queues nothing while the ping's sequence number is still in the
 * comms holding bay.
 */
using SolteTo.Device.Net;
using SolteTo.Framework.Services;
using static SolteTo.Framework.ApplicationManager;
using SolteTo.Framework.Diagnostics;

namespace SolteTo.AppTasks
{
    internal class AppTaskCommsStatus : BaseWorkerTask
    {
        private const int THREAD_SLEEP = 750;

        private AppTaskComms commsService;
        private DevCommsData lastActiveCommsData;

        public AppTaskCommsStatus() :
            base("Device Status", THREAD_SLEEP)
        {
            // The comms task is looked up once, here, and every later ping goes through it.
            commsService = ServiceControlManager.GetTask<AppTaskComms>();
        }

        #region Public Events

        public event CommsStatusChangedHandler DeviceStatusChanged;

        #endregion

        public override void OnServiceDoWork()
        {
            // update user interface
            if (DeviceStatusChanged != null)
                DeviceStatusChanged(DevCommsStatusData.DeviceInfoSet.DeviceStatus);

            Logger.Info("DeviceStatusService", string.Format("DeviceStatus = {0}", DevCommsStatusData.DeviceInfoSet.DeviceStatus.ToString()));

            // If the reply arrived, DoRx removed the entry from the holding bay, so a miss here
            // means a new ping is needed. The search only peeks and does not remove, and it only
            // looks in the holding bay, so a ping counts as in flight only after DoTx has sent it.
            if (lastActiveCommsData != null)
            {
                // search thru queue for an existing ping, and if found, dont add another.
                if (commsService.SearchForActiveCommsDataWithSeqNum(lastActiveCommsData))
                {
                    Logger.Info("DeviceStatusService", "Found existing PING in holding bay. No need to add another.");
                    return;
                }
                else
                {
                    Logger.Info("DeviceStatusService", "No PING found in holding bay. Queueing new one.");
                    lastActiveCommsData = null;
                }
            }

            // queue new ping
            DevCommsData commsData = new DevCommsData();
            // ACTION_ONLINE makes DoRx run the firmware check on the reply and set the device
            // Online.
            commsData.Verb = CommsAction.ACTION_ONLINE; // set the expected response back packet type
            commsData.Packet = new NetPacketPing(); // the packet to send

            // push packet onto the command queue
            commsService.Notify(commsData);

            // The reference is kept whatever Notify returned, and the next pass checks it by
            // sequence number.
            lastActiveCommsData = commsData;
        }
    }
}
