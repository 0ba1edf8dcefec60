/*
 * Periodic worker that steps through every value of the sync ID enum. While the device is online,
 * each cycle queues one sync request for the current ID onto the shared comms task. The index is
 * kept between cycles and wraps to zero after the last entry, so the IDs are requested in turn.
 */
using System;
using System.Collections.Generic;
using SolteTo.AppTasks;
using SolteTo.Device.Net;
using SolteTo.Framework.Services;

class DeviceSyncTask : BaseWorkerTask
{
	private DeviceCommsTask m_deviceCommunicationsServiceTask;
	private List<NetPacketSync.SyncIdType> m_syncList;
	/// <summary>
	/// Advances only on online cycles, so after an offline spell the rotation resumes where it
	/// stopped.
	/// </summary>
	private byte m_syncListIndex;

	public DeviceSyncTask() : base("Device Sync",
																		  330/*msReCommsTime*/)
	{
		m_syncListIndex = 0x00;
		m_syncList = GetSyncIdTypes();
		m_deviceCommunicationsServiceTask = SolteTo.Framework.ApplicationManager.ServiceControlManager.GetTask<DeviceCommsTask>();
	}

	#region Methods

	public override void OnServiceDoWork()
	{
		if (DevCommsStatusData.DeviceInfoSet.DeviceStatus == DeviceStatus.Online)
		{
			DevCommsData new_data = new DevCommsData();
			NetPacketSync packetSyncCmd = new NetPacketSync();
			// An empty enum would leave the list empty and make this indexing throw.
			packetSyncCmd.SyncId = m_syncList[m_syncListIndex];
			new_data.Packet = packetSyncCmd;
			new_data.Verb = CommsAction.ACTION_ONLINE_SYNC;
			new_data.DisableRetryMechanism = true;
			m_deviceCommunicationsServiceTask.EnqueueCommand(new_data);

			// Next
			m_syncListIndex++;
			// With, say, three IDs, the index runs 0, 1, 2 and then back to 0.
			if (m_syncListIndex >= m_syncList.Count)
				m_syncListIndex = 0;
		}
	}

	public List<NetPacketSync.SyncIdType> GetSyncIdTypes()
	{
		List<NetPacketSync.SyncIdType> syncIdList = new List<NetPacketSync.SyncIdType>();
		// Enum.GetValues returns the values sorted by their underlying numeric value, which fixes
		// the send order.
		foreach (NetPacketSync.SyncIdType val in Enum.GetValues(typeof(NetPacketSync.SyncIdType)))
		{
			syncIdList.Add(val);
		}
		return syncIdList;
	}

	/// <summary>
	/// Builds one fresh packet per enum value, in the same order as GetSyncIdTypes, and queues
	/// nothing.
	/// </summary>
	public List<NetPacketSync> BuildSyncPackets()
	{
		List<NetPacketSync> syncPacketList = new List<NetPacketSync>();
		foreach (NetPacketSync.SyncIdType val in Enum.GetValues(typeof(NetPacketSync.SyncIdType)))
		{
			NetPacketSync packetSyncCmd = new NetPacketSync();
			packetSyncCmd.SyncId = val;
			syncPacketList.Add(packetSyncCmd);
		}
		return syncPacketList;
	}
	#endregion
}
