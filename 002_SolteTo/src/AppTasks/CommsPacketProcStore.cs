/*
 * Keeps the packets that have been sent and still await a reply, matched by packet sequence
 * number, and drives their resends. DoTx adds each first send and refreshes the timestamp when a
 * retry goes out. DoRx removes an entry when a reply with the same sequence number arrives, and
 * calls ScanPktStorageForRetries on each pass. That scan requeues overdue packets through
 * AppTaskComms.Notify and returns false once one has used up its retries, after which DoRx resets
 * the link and clears the store. All list access goes through one lock.
 */
using System;
using System.Collections.Generic;
using SolteTo.Device.Net;
using SolteTo.Framework.Diagnostics;

namespace SolteTo.AppTasks
{
    /// <summary>
    /// One sent packet, with its last send time, its number of resends, and a flag that stops it
    /// being queued again while a retry is already waiting in the command queue.
    /// </summary>
    internal class PktStoreItem
    {
        public DevCommsData HwDevCommsData;
        public DateTime TimeStamp;
        public int RetryCount;
        public bool WaitingToBeRequeued;
    }

    internal class CommsPacketProcStore
    {
        #region constants

        private const ushort MAX_BAY_SIZE = 256;
        /// <summary>
        /// With 400 ms and 14 retries, failure is reported at least 15 × 400 ms = 6 s after the
        /// first send, plus the time each retry spends in the command queue.
        /// </summary>
        private const int MILLISECS_BEFORE_RETRY = 400;
        private const int MAX_RETRIES = 14;

        #endregion

        private object syncObject;

        // list of items being processed in holding bay.
        private List<PktStoreItem> allHeldItems;

        #region constructors

        public CommsPacketProcStore()
        {
            syncObject = new object();
            allHeldItems = new List<PktStoreItem>(MAX_BAY_SIZE);
        }

        #endregion

        #region public methods : AddHwDevCommsData

        public void AddHwDevCommsData(DevCommsData commsData)
        {
            lock (syncObject)
            {
                // When the bay is full, the oldest entry is dropped, so its reply will no longer
                // match and it will not be retried.
                if (allHeldItems.Count == MAX_BAY_SIZE)
                {
                    Logger.Warning("Holding Bay", "Holding Bay at maximum size! First item has been removed.");
                    allHeldItems.RemoveAt(0);
                }

                // add this item to the holding bay
                PktStoreItem item = new PktStoreItem();
                item.HwDevCommsData = commsData;
                item.TimeStamp = DateTime.Now;
                item.RetryCount = 0;
                item.WaitingToBeRequeued = false;
                allHeldItems.Add(item);
            }
        }

        #endregion

        #region public methods : Resend overdue packets

        /// <summary>
        /// Returns false when an overdue packet already has RetryCount at MAX_RETRIES. The scan
        /// stops at that item and the removals collected so far are not applied, since the caller
        /// then clears the whole store.
        /// </summary>
        public bool ScanPktStorageForRetries(AppTaskComms txService)
        {
            bool status = true;

            DateTime utcTime;
            List<PktStoreItem> needsRemove;

            int i;

            lock (syncObject)
            {
                status = true;

                utcTime = DateTime.Now;

                // this list will need to have items removed from it later on.
                needsRemove = new List<PktStoreItem>(allHeldItems.Count);

                // for each stored packet
                for (i = 0; i < allHeldItems.Count; i++)
                {
                    // flagged for resend by somebody else?
                    if (allHeldItems[i].WaitingToBeRequeued == false)
                    {
                        TimeSpan elapsedTime = utcTime - allHeldItems[i].TimeStamp;

                        if (elapsedTime.TotalMilliseconds > MILLISECS_BEFORE_RETRY)
                        {
                            // if this packet should not be subject to retry mechanism, then ignore it
                            if (allHeldItems[i].HwDevCommsData.DisableRetryMechanism)
                            {
                                needsRemove.Add(allHeldItems[i]);
                                continue;
                            }

                            // exit if retry count exceeds maximum allowed value
                            if (allHeldItems[i].RetryCount < MAX_RETRIES)
                            {
                                // resend the packet
                                allHeldItems[i].HwDevCommsData.IsRetry = true;
                                // The first resend takes RetryCount from 0 to 1, and IsRetry tells
                                // DoTx not to add the packet to the bay again.
                                allHeldItems[i].RetryCount++;
                                allHeldItems[i].WaitingToBeRequeued = true;
                                Logger.Info("Holding Bay", string.Format("Holding Bay Retry Count: {0}",
                                  allHeldItems[i].RetryCount));

                                // Notify takes the command queue lock while this store's lock is
                                // still held.
                                txService.Notify(allHeldItems[i].HwDevCommsData);
                            }
                            else
                            {
                                // connection lost/timed out. refer to individual packet structure for cause
                                status = false;
                                break;
                            }
                        }
                    }
                }

                // clean up removed items
                if (status == true)
                {
                    // Removal waits until after the scan so that the indices in the loop above do
                    // not shift.
                    for (i = 0; i < needsRemove.Count; i++)
                    {
                        allHeldItems.Remove(needsRemove[i]);
                    }
                }
            }


            return status;
        }

        #endregion

        #region public methods : Update packet timestamp

        /// <summary>
        /// Called by DoTx when a retry is actually written. It restarts the 400 ms window and
        /// clears the waiting flag so the packet can be rescheduled. Only the first entry with that
        /// sequence number changes.
        /// </summary>
        public void UpdateTimeStamp(ushort sequenceNr)
        {
            int i;
            lock (syncObject)
            {
                for (i = 0; i < allHeldItems.Count; i++)
                {
                    if (allHeldItems[i].HwDevCommsData.Packet.SeqNum == sequenceNr)
                    {
                        allHeldItems[i].TimeStamp = DateTime.Now;
                        allHeldItems[i].WaitingToBeRequeued = false;
                        break;
                    }
                }
            }
        }

        #endregion

        #region Clear

        public void Clear()
        {
            lock (syncObject)
            {
                allHeldItems.Clear();
            }
        }

        #endregion

        #region Count

        /// <summary>
        /// The count is read under the lock, but it may change before the caller uses it.
        /// </summary>
        public int Count
        {
            get
            {
                int localCount;
                lock (syncObject)
                {
                    localCount = allHeldItems.Count;
                }
                return localCount;
            }
        }
        #endregion

        #region Find HW Item
        /// <summary>
        /// Linear search for the first entry with the given sequence number. With remove false it
        /// only peeks; with remove true it also deletes that entry. Returns null when nothing
        /// matches.
        /// </summary>
        public DevCommsData FindHwDevCommsData(ushort sequenceNr, bool remove)
        {
            int removeIndex = -1;
            DevCommsData data = null;

            lock (syncObject)
            {
                for (int i = 0; i < allHeldItems.Count; i++)
                {
                    if (allHeldItems[i].HwDevCommsData.Packet.SeqNum == sequenceNr)
                    {
                        data = allHeldItems[i].HwDevCommsData;
                        removeIndex = i;
                        if (!remove) return data; // <- about 10 lines below would handle this OK. I am separating it out for clarity.
                        break;
                    }
                }

                if (removeIndex != -1)
                {
                    allHeldItems.RemoveAt(removeIndex);
                }
                else
                {
                    return null;
                }
            }

            return data;
        }
        #endregion
    }
}
