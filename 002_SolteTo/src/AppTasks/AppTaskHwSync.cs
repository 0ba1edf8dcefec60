using System;
using System.Collections.Generic;
using SolteTo.Framework.Services;
using SolteTo.Device.Net;

namespace SolteTo.AppTasks
{
    /// <summary>
    /// This task handles the online request of synchronization data out of a Master.
    /// </summary>
    internal class AppTaskHwSync : BaseWorkerTask
    {
        private const int THREAD_SLEEP = 330; // ms

        private AppTaskComms txCommsService;
        private List<NetPacketSync.SyncIdType> reqList;
        /// <summary>
        /// syncPktIndex is a byte, so at most the first 256 ids in reqList can ever be requested.
        /// </summary>
        private byte syncPktIndex;

        /// <summary>
        /// Construct with default name.
        /// </summary>
        public AppTaskHwSync()
            : base("Device Sync", THREAD_SLEEP)
        {
            // What to be synchronized
            
            this.syncPktIndex = 0;
            // One entry per SyncIdType value. The enum needs at least one value, or indexing
            // reqList throws.
            this.reqList = this.BuildCompleteSyncRequestList();
            this.txCommsService = SolteTo.Framework.ApplicationManager.ServiceControlManager.GetTask<AppTaskComms>();
        }

        private NetPacketSync.SyncIdType[] syncIds;

        /// <summary>
        /// Only the given ids (the amplifier's SyncDecoder reads 1-6 and 101); without, every SyncIdType value.
        /// </summary>
        public AppTaskHwSync(params NetPacketSync.SyncIdType[] syncIds)
            : this()
        {
            this.syncIds = syncIds;
            this.reqList = this.BuildCompleteSyncRequestList();
        }

        /// <summary>
        /// Implement working thread cyclic routine.
        /// </summary>
        public override void OnServiceDoWork()
        {
            if (DevCommsStatusData.DeviceInfoSet.DeviceStatus == DeviceStatus.Online)
            {
                // Send a new sync request
                DevCommsData commsData = new DevCommsData();

                NetPacketSync sync = new NetPacketSync();
                // Round robin, one id per 330 ms cycle. Example: 6 ids give a full sync about
                // every 2 s.
                sync.SyncId = this.reqList[this.syncPktIndex];
                commsData.Packet = sync;
                commsData.Verb = CommsAction.ACTION_ONLINE_SYNC;
                // Retries are off, because the same id comes round again on the next pass.
                commsData.DisableRetryMechanism = true;

                this.txCommsService.Notify(commsData);
                // The index advances only when a request was sent, so an offline spell resumes
                // where it stopped.
                this.syncPktIndex++;
                if(this.syncPktIndex >= this.reqList.Count) {
                    this.syncPktIndex = 0;
                }
            }
        }

        /// <summary>
        /// Build a list of all applicable sync packets.
        /// </summary>
        /// <returns></returns>
        public List<NetPacketSync.SyncIdType> BuildCompleteSyncRequestList()
        {
            List<NetPacketSync.SyncIdType> idList = new List<NetPacketSync.SyncIdType>();
            // Enum.GetValues returns values sorted by their underlying value, which fixes the
            // request order.
            foreach (NetPacketSync.SyncIdType syncId in this.syncIds ?? (NetPacketSync.SyncIdType[])Enum.GetValues(typeof(NetPacketSync.SyncIdType)))
            {
                idList.Add(syncId);
            }
            return idList;
        }

        /// <summary>
        /// Build a list of requests for complete synchronization.
        /// </summary>
        /// <returns></returns>
        public List<NetPacketSync> BuildCompleteSyncPacketList()
        {
            // Same order as BuildCompleteSyncRequestList, but as ready-made packets.
            List<NetPacketSync> syncList = new List<NetPacketSync>();

            // Get Sync data
            
            foreach (NetPacketSync.SyncIdType syncId in this.syncIds ?? (NetPacketSync.SyncIdType[])Enum.GetValues(typeof(NetPacketSync.SyncIdType)))
            {
                NetPacketSync sync = new NetPacketSync();
                sync.SyncId = syncId;
                syncList.Add(sync);
            }
            return syncList;
        }
    }
}
