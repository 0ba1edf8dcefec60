/*
 * Tracks commands that DeviceCommsTask has sent and is waiting on, matched to replies by packet
 * SeqNum, under its own lock. Hold adds an entry on first send. ResendExpired, called on every
 * comms pass, requeues entries older than 400 ms as retries and returns false once an entry has
 * used up its retries. RefreshEntry restarts an entry's timer when its retry is actually sent.
 * TakeBySeqNum finds, or finds and removes, the entry that a reply or discard refers to.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SolteTo.Device.Net;
using SolteTo.Device.Types;
using SolteTo.Device.Nodes;
using SolteTo.Device.Config;
using SolteTo.Device.IO.UDP;
using SolteTo.Device.IO.USB;
using SolteTo.Device.IO.TCP;
using SolteTo.Framework;
using SolteTo.Framework.Diagnostics;
using SolteTo.Framework.Services;
using SolteTo.AppTasks;

/// <summary>
/// A command that has been sent and is waiting for its response
/// </summary>
class HoldingEntry
{
    public DevCommsData Command;
    /// <summary>
    /// Set at first send and again at each retry send; ResendExpired measures the 400 ms timeout
    /// from this time.
    /// </summary>
    public DateTime QueuedAt;
    public int RetryCount;
    /// <summary>
    /// Stays true from requeuing a retry until that retry is sent, so ResendExpired skips the entry
    /// instead of queueing it twice.
    /// </summary>
    public bool IsAwaitingReply;
}

class HoldingBay
{
    #region Private Class Members
    private object dataLock;
    private List<HoldingEntry> holdingBay;
    #endregion

    #region Constructor
    public HoldingBay()
    {
        this.dataLock = new object();
        this.holdingBay = new List<HoldingEntry>(256);
    }
    #endregion

    #region Public Methods
    public void Hold(DevCommsData data)
    {
        lock (this.dataLock)
        {
            // Prevent the holding bay from getting too big!
            if (this.holdingBay.Count == 256)
            {
                // When the bay holds 256 entries, the oldest is dropped, so a later reply to it
                // finds no match and its completion routine is not called.
                Logger.Warning("Holding Bay", "Holding Bay at maximum size! First item has been removed.");
                this.holdingBay.RemoveAt(0);
            }

            HoldingEntry d = new HoldingEntry();
            d.Command = data;
            d.QueuedAt = DateTime.Now; // Remember required in ResendExpired() method if making changes
            d.RetryCount = 0;
            d.IsAwaitingReply = false;

            this.holdingBay.Add(d);
        }
    }

    /// <summary>
    /// Example: an entry held at t=0 is requeued on the first call after t=400 ms. Each retry send
    /// resets QueuedAt, so after 14 retries the next expiry returns false and the caller takes the
    /// device offline. EnqueueCommand runs while this lock is held and takes the comms queue lock
    /// inside it.
    /// </summary>
    public bool ResendExpired(DeviceCommsTask dcs)
    {
        bool retVal = true;

        lock (this.dataLock)
        {
            DateTime now = DateTime.Now;
            List<HoldingEntry> itemsToDiscard = new List<HoldingEntry>(this.holdingBay.Count);

            // Cycle through items in the holding bay, and take the necesary actions,
            for (int i = 0; i < this.holdingBay.Count; i++)
            {
                if (this.holdingBay[i].IsAwaitingReply == false)
                {
                    // If the data is awaiting retry, let it be!
                    TimeSpan tsDuration = now - this.holdingBay[i].QueuedAt;
                    if (tsDuration.TotalMilliseconds > 400)
                    {
                        if (this.holdingBay[i].Command.DisableRetryMechanism == true)
                        {
                            itemsToDiscard.Add(this.holdingBay[i]);
                        }
                        else if (this.holdingBay[i].RetryCount < 14)
                        {
                            this.holdingBay[i].Command.IsRetry = true;
                            this.holdingBay[i].RetryCount++;
                            this.holdingBay[i].IsAwaitingReply = true;

                            Logger.Info("Holding Bay", String.Format("Holding Bay Retry Count: {0}", this.holdingBay[i].RetryCount));
                            dcs.EnqueueCommand(this.holdingBay[i].Command);
                        }
                        else
                        {
                            // The break leaves later entries unchecked and skips removing
                            // discarded ones; the caller then clears the whole bay.
                            retVal = false;
                            break;
                        }
                    }
                }
            }

            // When the retry threshold is exceeded the device is assumed to be offline and nothing is removed here
            if (retVal == true)
            {
                // Remove all discarded items from the holdingBay
                for (int i = 0; i < itemsToDiscard.Count; i++)
                {
                    this.holdingBay.Remove(itemsToDiscard[i]);
                }
            }
        }

        return retVal;
    }

    public void RefreshEntry(ushort streamNum)
    {
        lock (this.dataLock)
        {
            for (int i = 0; i < this.holdingBay.Count; i++)
            {
                if (this.holdingBay[i].Command.Packet.SeqNum == streamNum)
                {
                    // Reset the timeout
                    this.holdingBay[i].QueuedAt = DateTime.Now;
                    // Clearing the flag lets ResendExpired time this retry out again 400 ms from
                    // now.
                    this.holdingBay[i].IsAwaitingReply = false;
                    break;
                }
            }
        }
    }

    public void Clear()
    {
        lock (this.dataLock)
        {
            this.holdingBay.Clear();
        }
    }

    #endregion

    #region Public Properties
    public int Count
    {
        get
        {
            int count = 0;
            lock (this.dataLock)
            {
                count = this.holdingBay.Count;
            }
            return count;
        }
    }

    /// <summary>
    /// Returns the first entry with this SeqNum. It removes that entry only when remove is true,
    /// and returns null when nothing matches. Every held entry needs a non-null Packet, since each
    /// one is dereferenced.
    /// </summary>
    public DevCommsData TakeBySeqNum(ushort SeqNum, bool remove)
    {
        DevCommsData respData = null;
        int targetIndex = -1;
        lock (this.dataLock)
        {
            for (int i = 0; i < this.holdingBay.Count; i++)
            {
                if (this.holdingBay[i].Command.Packet.SeqNum == SeqNum)
                {
                    respData = this.holdingBay[i].Command;
                    targetIndex = i;
                    if (remove == true)
                    {
                        break;
                    }
                    else
                    {
                        return respData;
                    }
                }
            }

            if (targetIndex != -1)
            {
                this.holdingBay.RemoveAt(targetIndex);
            }
            else
            {
                return null;
            }
        }
        return respData;
    }
    #endregion
}
