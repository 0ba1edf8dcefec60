using System;
using System.Collections;

using SolteTo.AppTasks;
using SolteTo.Device.Net;
using SolteTo.Framework.Services;
using static SolteTo.Framework.ApplicationManager;

partial class SchedulerEntry
{
	public uint Key;
	public DevCommsData commsData;
	public DateTime lastUpdated;
	public bool speedRegulationOnly;
	public SchedulerEntry(uint key, DevCommsData commsData, bool speedRegulationOnly)
	{
		this.commsData = commsData;
		this.Key = key;
		waitTicks = 1;
		lastUpdated = DateTime.Now;
		this.speedRegulationOnly = speedRegulationOnly; 
	}
} 

/// <summary>
/// Holds pending writes keyed by the packet's KeyIdentifier, at most one per key, so scheduling an
/// item again replaces the earlier packet. The worker ticks every 175 ms.
/// </summary>
class NonVolatileScheduler : BaseWorkerTask
{
	#region Data
	private DeviceCommsTask m_deviceCommunicationsServiceTask;

	// Thread safety for list access
	private object objLock = new Object();

	// Collection of scheduled but not yet transmitted volatile attribute updates
	private Hashtable nvchTxChangeMap;
	#endregion 

	#region Methods

	public NonVolatileScheduler() : base("Non Volatile Scheduler", 
																								175 /*msReCommsTime*/)
	{
		m_deviceCommunicationsServiceTask = ServiceControlManager.GetTask<DeviceCommsTask>();
		// The capacity is only a starting size, and the table still grows past 1024.
		nvchTxChangeMap = new Hashtable(1024); // Reasonably large hash map... for faster retreival..... just in case
	}

	public void ClearEntries()
	{
		lock (objLock)
		{
			if (nvchTxChangeMap.Count > 0)
			{
				nvchTxChangeMap.Clear();
            }
		}
	}

	public void Schedule(BaseNetPacket packet, CommsAction action, bool speedRegulationOnly)
	{
		// Guard - we will do nothing if the device is not online
		if (DevCommsStatusData.DeviceInfoSet.DeviceStatus != DeviceStatus.Online)
			return;

		lock (objLock)
		{
			// Ok, is the operation already in the queue?
			uint key = MakePacketKey(packet);

			// New operation - append to end
			if (nvchTxChangeMap[key] == null)
			{
				DevCommsData commsData = new DevCommsData();
				commsData.Packet = packet; commsData.Verb = action;

				SchedulerEntry updateRec = new SchedulerEntry(key, commsData, speedRegulationOnly);
				updateRec.waitTicks = 1;

				nvchTxChangeMap.Add(updateRec.Key, updateRec);
			}
			else
			{
				// Update in place - not a new packet as the keys match.
				SchedulerEntry record = (SchedulerEntry)nvchTxChangeMap[key];
				record.commsData.Packet = packet; record.commsData.Verb = action;
				// An update resets waitTicks and lastUpdated the same way a new entry starts.
				record.waitTicks = 1;
				record.lastUpdated = DateTime.Now;

				nvchTxChangeMap[record.Key] = record;
			}
		}
	}

	/// <summary>
	/// A KeyIdentifier of zero marks a packet that cannot be scheduled.
	/// </summary>
	private uint MakePacketKey(BaseNetPacket packet)
	{
		if (packet.KeyIdentifier != 0)
			return packet.KeyIdentifier; 
		else
			throw new Exception("Unsupported packet type in NV scheduler!");
	}
	#endregion	
}
