using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using SolteTo.Framework.Diagnostics;
using SolteTo.Framework.Services;
using SolteTo.Device.Net;

namespace SolteTo.AppTasks
{
    /// <summary>
    /// Record for every nvcf packet stored inside the NV Scheduler.
    /// </summary>
    class NvSchedulerPktRecord
    {
        public uint Key;
        public DevCommsData CommsData;
        public NvCommitStatusFlags CommitStatus;
        public DateTime LastNonVolatileWrite;
        public bool SpeedRegulationOnly;
        
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="key">uint as record key.</param>
        /// <param name="commsData">comms data.</param>
        public NvSchedulerPktRecord(uint key, DevCommsData commsData, bool speedRegulationOnly)
        {
            CommsData = commsData;
            Key = key;
            CommitStatus = NvCommitStatusFlags.Dirty;
            // Despite its name, this field holds the time of the last Notify for the key. The idle
            // timer therefore starts at creation and restarts on every update.
            LastNonVolatileWrite = DateTime.Now;
            SpeedRegulationOnly = speedRegulationOnly;
        }
    }

    /// <summary>
    /// This task handles the cyclic assure that NV-Configuration
    /// packets or data blocks be written to NV-RAM.
    /// 
    /// Communication with NV type packets is split into two channels. 
    /// Volatile write channel:
    /// Any data is immediately "written" into a packet record store that
    /// is cyclically processed in a low-priority ressource.
    /// Write operation then uses a packet with NV-Commit flag 'false' in 
    /// order to be accepted (and processed) with a 'shorter' delay by firmware.
    /// This caters for a fluent update of configuration parameters while
    /// they also might be needed quickly.
    /// Not-Volatile write channel:
    /// A packet is kept in the store until no update was requested for a
    /// certain time - then the NV commit packet write operation take place
    /// with the packet having the 'NV Commit' flag set to true. This way
    /// it is assured that the latest written state will be also store in
    /// non-volatile memory of a module.
    /// </summary>
    internal class AppTaskNvScheduler : BaseWorkerTask
    {
        private const int THREAD_SLEEP = 175; // ms
        private const int TABLE_SIZE = 1024;
        /// <summary>
        /// A record is committed once more than 1000 ms pass without a Notify for its key. With the
        /// 175 ms cycle, the commit is queued about 1.0 to 1.2 s after the last edit.
        /// </summary>
        private const int NON_VOLATILE_WRITE_WAIT = 1000; // ms

        private readonly object syncObject = new object();

        private AppTaskComms commsService;

        /// <summary>
        /// One record per packet KeyIdentifier, so later packets for a key replace earlier ones and
        /// only the latest state is sent. TABLE_SIZE is only the initial capacity.
        /// </summary>
        private Hashtable packetRecords;

        /// <summary>
        /// Construct with default name.
        /// </summary>
        public AppTaskNvScheduler()
            : base("Non Volatile Scheduler", THREAD_SLEEP)
        {
            this.commsService = SolteTo.Framework.ApplicationManager.ServiceControlManager.GetTask<AppTaskComms>();
            this.packetRecords = new Hashtable(TABLE_SIZE);
        }


        /// <summary>
        /// Implement working thread cyclic routine.
        /// </summary>
        public override void OnServiceDoWork()
        {
            List<uint> removeKeys;
            
            // The lock is held through enumeration and queuing, so a Notify from another thread
            // cannot change the table while it is enumerated.
            lock (syncObject)
            {
                removeKeys = new List<uint>(packetRecords.Count);
                IDictionaryEnumerator pktRecordsEnumerator = packetRecords.GetEnumerator();

                while (pktRecordsEnumerator.MoveNext())
                {
                    DictionaryEntry entry = (DictionaryEntry)pktRecordsEnumerator.Current;
                    NvSchedulerPktRecord record = (NvSchedulerPktRecord)entry.Value;
                    TimeSpan idle = (DateTime.Now - record.LastNonVolatileWrite);
                    // Speed-regulation records never take the NV commit branch. They are never
                    // removed here, and only Clear drops them.
                    bool commitNv = idle.TotalMilliseconds > NON_VOLATILE_WRITE_WAIT && !record.SpeedRegulationOnly;

                    if ((record.CommitStatus & NvCommitStatusFlags.Dirty) != NvCommitStatusFlags.Undefined)
                    {
                        // Has some data to be written
                        if (!commitNv)
                        {
                            if ((record.CommitStatus & NvCommitStatusFlags.VolatileWrite) == NvCommitStatusFlags.Undefined)
                            {
                                // Don't write it for even a second time
                                if (record.SpeedRegulationOnly)
                                {
                                    // Replacing the flags drops Dirty, so the record is skipped
                                    // until the next Notify marks it dirty again. Other records
                                    // keep Dirty and can still reach the commit branch later.
                                    record.CommitStatus = NvCommitStatusFlags.VolatileWrite;
                                }
                                else
                                {
                                    record.CommitStatus |= NvCommitStatusFlags.VolatileWrite;
                                }

                                (record.CommsData.Packet as INonVolatilePacket).NvCommit = false;
                                // The same packet instance is reused later for the commit, with
                                // NvCommit flipped to true.
                                commsService.Notify(record.CommsData);
                            }
                        }
                        else
                        {
                            // The commit is queued only if accepted. If Notify returns false, the
                            // record stays unchanged and is tried again next cycle.
                            if ((record.CommitStatus & NvCommitStatusFlags.NonVolatileWrite) == NvCommitStatusFlags.Undefined)
                            {
                                (record.CommsData.Packet as INonVolatilePacket).NvCommit = true;
                                if (commsService.Notify(record.CommsData))
                                {
                                    removeKeys.Add(record.Key);
                                    Logger.Info(Name, " @@@ NvCommit Queued OK!");
                                }
                            }
                        }
                    }
                }

                // remove entries for synch written packets
                for (int i = 0; i < removeKeys.Count; i++)
                {
                    // Removal is deferred until after enumeration, because a Hashtable cannot be
                    // changed while it is enumerated.
                    packetRecords.Remove(removeKeys[i]);
                }
            }
        }

        /// <summary>
        /// Clear all non-processed records.
        /// </summary>
        public void Clear()
        {
            lock (syncObject)
            {
                if (packetRecords.Count > 0)
                {
                    packetRecords.Clear();
                }
            }
        }

        /// <summary>
        /// Enqueue something into the NV scheduler store. Try make
        /// sure that you don't call this too often...
        /// </summary>
        /// <param name="p">NV Packet</param>
        /// <param name="verb">NV Packet transmission enforcement.</param>
        /// <param name="speedRegulationOnly">Used to speed-up data sending (limiter).</param>
        public void Notify(BaseNetPacket p, CommsAction verb, bool speedRegulationOnly)
        {
            // Edits made while the device is offline are dropped, not queued.
            if (DevCommsStatusData.DeviceInfoSet.DeviceStatus != DeviceStatus.Online)
            {
                return;
            }

            lock (syncObject)
            {
                uint key = BuildUniqueKey(p);
                // The Hashtable indexer returns null for a missing key instead of throwing.
                if (packetRecords[key] == null)
                {
                    DevCommsData devCommsData = new DevCommsData();
                    devCommsData.Packet = p;
                    devCommsData.Verb = verb;
                    NvSchedulerPktRecord rec = new NvSchedulerPktRecord(key, devCommsData, speedRegulationOnly);
                    rec.CommitStatus = NvCommitStatusFlags.Dirty;
                    packetRecords.Add(rec.Key, rec);
                }
                else
                {
                    NvSchedulerPktRecord rec = (NvSchedulerPktRecord)packetRecords[key];
                    rec.CommsData.Packet = p;
                    rec.CommsData.Verb = verb;
                    // Resetting to Dirty also clears VolatileWrite, so the new value is sent
                    // volatile again. The record keeps the speedRegulationOnly value it was
                    // created with.
                    rec.CommitStatus = NvCommitStatusFlags.Dirty;
                    // Every update restarts the idle timer, so a value edited continuously is
                    // committed only after edits stop for 1 s.
                    rec.LastNonVolatileWrite = DateTime.Now;
                    packetRecords[rec.Key] = rec;
                }
            }
        }

        private uint BuildUniqueKey(BaseNetPacket p)
        {
            // Zero means "no key". Such packets cannot be scheduled, and the exception reaches the
            // caller of Notify.
            if (p.KeyIdentifier != 0)
            {
                return p.KeyIdentifier;
            }
            throw new Exception("Unsupported packet type in NV scheduler!");
        }
    }
}
