/*
 * Periodic worker that queues one signal-monitor request onto the shared comms task each cycle,
 * but only while the device is online. The 2500 ms argument is passed to the base worker as its
 * re-comms time.
 */
using SolteTo.AppTasks;
using SolteTo.Device.Net;
using SolteTo.Framework.Services;

class DeviceSignalMonitorTask : BaseWorkerTask
{
	private DeviceCommsTask m_deviceCommunicationsServiceTask;

	public DeviceSignalMonitorTask() : base("Device Signal Monitor", 
																								2500/*msReCommsTime*/)
	{
		m_deviceCommunicationsServiceTask = SolteTo.Framework.ApplicationManager.ServiceControlManager.GetTask<DeviceCommsTask>();
	}

	#region Methods

	public override void OnServiceDoWork()
	{
		if (DevCommsStatusData.DeviceInfoSet.DeviceStatus == DeviceStatus.Online)
		{
			DevCommsData new_data = new DevCommsData();
			NetPacketSmon packetSignalMonitorCmd = new NetPacketSmon();
			// The tap trigger is set on every request.
			packetSignalMonitorCmd.IsTriggerTap = true;
			new_data.Packet = packetSignalMonitorCmd;
			new_data.Verb = CommsAction.ACTION_ONLINE_SIGMON;
			// Retries are off, so a lost request is not resent, and the next cycle sends a fresh
			// one.
			new_data.DisableRetryMechanism = true;
			m_deviceCommunicationsServiceTask.EnqueueCommand(new_data);
		}
	}
	#endregion
}
