using SolteTo.AppTasks;
using SolteTo.Device.Net;
using static SolteTo.Framework.ApplicationManager;
using SolteTo.Framework.Services;

class DeviceTlogTask : BaseTask
{
	// Data from async return
	private BaseNetPacket tlogGetResult;
	// Request whose reply is currently awaited
	private volatile DevCommsData tlogRequest;

	public DeviceTlogTask()
		: base("Device TLOG Service")
	{
	}

	/// <summary>
	/// Fetch the technical log from the device
	/// </summary>
	/// <param name="bMaster">TRUE - Fetch the master log; FALSE - Fetch the temperature log</param>
	/// <returns>NetPacketTlog = packet containing the TLOG data</returns>
	public NetPacketTlog ReadTlog(bool bMaster)
	{
		// Prep packet
		tlogGetResult = null;
		// True fetches the master log and false fetches the temperature log.
		NetPacketTlog tlogPacket = new NetPacketTlog();
		if (bMaster == true)
			tlogPacket.CmdId = NetPacketTlog.TechLogCmdId.TLOG_CMD_MASTER_LOG;
		else
			tlogPacket.CmdId = NetPacketTlog.TechLogCmdId.TLOG_CMD_TEMPERATURE_LOG;
		DevCommsData commsData = new DevCommsData() { Packet = tlogPacket, Verb = CommsAction.ACTION_ONLINE_OBJ_READ };
		tlogRequest = commsData;
		tlogGetResult = null;
		commsData.CompletionRoutine += (p, ok) => { if (ReferenceEquals(tlogRequest, commsData)) GetTlog_CompleteRoutine(p, ok); };

		// Post the request
		DeviceCommsTask service = ServiceControlManager.GetTask<DeviceCommsTask>();
		service.EnqueueCommand(commsData);

		// Wait patiently - 2 seconds max
		System.DateTime dts = System.DateTime.Now;
		// Checked every 250 ms, so a timeout takes up to about 2.25 s. Replies other than TLOG are
		// ignored.
		while ((System.DateTime.Now - dts).TotalSeconds < 2.0)
		{
			for (int i = 0; i < 5; i++)
			{ // No obvious async way to handle this
				System.Threading.Thread.Sleep(50);

				// Look for return
				if ((tlogGetResult != null) && (tlogGetResult.Command == "TLOG"))
					return (NetPacketTlog)tlogGetResult;
			}
		}

		// Timeout
		return null;
	}

	private void GetTlog_CompleteRoutine(BaseNetPacket in_packet, bool isSuccess)
	{
		tlogGetResult = in_packet;
	}
}
