/*
 * Reads a technical log record from the device. It builds a TLOG request with either the
 * master-log or the temperature-log command, queues it to the comms task as an online object read,
 * and polls up to about two seconds for a reply whose command is "TLOG". _request marks the
 * current request so a callback from an earlier, timed-out call doesn't set _repPacket for a newer
 * one.
 */
using System;
using System.Threading;
using SolteTo.Framework.Services;
using SolteTo.Device.Net;
using SolteTo.Framework;

namespace SolteTo.AppTasks
{
    /// <summary>
    /// This task handles the technical log record 'TLOG' retrieving.
    /// </summary>
    internal class AppTaskHwTechLog : BaseTask
    {
        private const double TLOG_TIMEOUT = 2.0; // seconds
        private const int RESPONSIVE_SLEEP_INTERVAL = 50; // ms

        private BaseNetPacket _repPacket;
        /// <summary>
        /// Holds the request of the most recent call; its callback compares against this reference.
        /// </summary>
        private DevCommsData _request;

        /// <summary>
        /// Construct with default name.
        /// </summary>
        public AppTaskHwTechLog()
            : base("Device TLOG Service")
        {
        }

        /// <summary>
        /// Retrieve the technical log record 'TLOG' from hardware.
        /// </summary>
        /// <returns>The received TLOG packet or null when timeout occurred or transmission failed.</returns>
        public NetPacketTlog GetTechLogPacket(bool isMasterType)
        {
            NetPacketTlog tl = new NetPacketTlog();
            if (isMasterType)
                tl.CmdId = NetPacketTlog.TechLogCmdId.TLOG_CMD_MASTER_LOG;
            else
                tl.CmdId = NetPacketTlog.TechLogCmdId.TLOG_CMD_TEMPERATURE_LOG;

            DevCommsData commsData = new DevCommsData();
            commsData.Packet = tl;
            commsData.Verb = CommsAction.ACTION_ONLINE_OBJ_READ;
            // Stored before the callback is attached and before Notify, so the check in the
            // callback already sees this request.
            _request = commsData;
            _repPacket = null;

            commsData.CompletionRoutine += delegate(BaseNetPacket packet, bool r)
            {
                // Reference comparison: once a newer call replaces _request, callbacks of older
                // requests no longer write _repPacket.
                if (_request == commsData)
                    _repPacket = packet;
            };

            AppTaskComms commService = ApplicationManager.ServiceControlManager.GetTask<AppTaskComms>();
            commService.Notify(commsData);
            DateTime sendTime = DateTime.Now;

            while ((DateTime.Now - sendTime).TotalSeconds < TLOG_TIMEOUT)
            {
                // Five 50 ms sleeps per pass, so the timeout is rechecked about every 250 ms.
                for (int i = 0; i < 5; ++i)
                {
                    Thread.Sleep(RESPONSIVE_SLEEP_INTERVAL);
                    if (_repPacket != null)
                    {
                        if (_repPacket.Command == "TLOG")
                        {
                            return (NetPacketTlog)_repPacket;
                        }
                    }
                }
            }

            // Reached on timeout, including when a reply arrived but its command was not "TLOG".
            return null;
        }
    }
}
