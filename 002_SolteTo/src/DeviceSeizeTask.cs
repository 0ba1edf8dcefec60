using System;

using SolteTo.AppTasks;
using SolteTo.Device.Net;
using static SolteTo.Framework.ApplicationManager;
using SolteTo.Framework.Services;

/// <summary>
/// This service task issues the request that places the device in 'seized mode'
/// and waits for the device to acknowledge it.
/// </summary>
class DeviceSeizeTask: BaseTask
{
	/// <summary>
	/// Internal tracking of last seize command issued and any completion results of said command.
	/// </summary>
	BaseNetPacket m_seizeResultPacket;

	public DeviceSeizeTask()
		: base("Device Seize Service")
	{
	}

	/// <summary>
	/// Force the seize mode.
	/// </summary>
	/// <returns>true - the device acknowledged the request, false - no acknowledgement within the timeout</returns>
	public bool SendSeizeRequest()
	{
		// Clear old results - we are doing an active wait loop
		m_seizeResultPacket = null;

		// The old result is cleared before queueing, so only a reply to this request can end the
		// wait.
		NetPacketSeiz packetSeiz = new NetPacketSeiz() { SeizeCommand = NetPacketSeiz.SeizeCommandType.Request };
		DevCommsData commsData = new DevCommsData() { Packet = packetSeiz, Verb = CommsAction.ACTION_CONFIG_SEND};
		commsData.CompletionRoutine += SeizeCompleteRoutine;
		DeviceCommsTask service = ServiceControlManager.GetTask<DeviceCommsTask>();
		service.EnqueueCommand(commsData);

		// Wait patiently - 3 seconds max
		System.DateTime dts = System.DateTime.Now;
		// The limit is checked every 250 ms, so a timeout takes up to about 3.25 s. A reply other
		// than ACKN does not end the wait early.
		while ((System.DateTime.Now - dts).TotalSeconds < 3.0)
		{
			for (int i = 0; i < 5; i++)
			{ // No obvious async way to handle this
				System.Threading.Thread.Sleep(50);

				// Look for return
				if ((m_seizeResultPacket != null) && (m_seizeResultPacket.Command == "ACKN"))
					return true;
			}
		}

		// Timeout
		return false;
	}

	/// <summary>
	/// Handle return from a seize message.
	/// </summary>
	/// <param name="packet">Return data packet</param>
	/// <param name="isSuccess">transaction success flag</param>
	private void SeizeCompleteRoutine(BaseNetPacket packet, bool isSuccess)
	{
		// Stores the reply whatever isSuccess says. Only its Command decides the outcome.
		m_seizeResultPacket = packet;
	}
}
