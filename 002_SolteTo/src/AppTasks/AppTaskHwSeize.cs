/*
 * Asks the device for exclusive access by sending a seize request through the comms task and
 * blocking up to about three seconds for an "ACKN" reply. The reply reaches the waiting thread
 * through _ackPacket, which the completion callback sets.
 */
using System;
using System.Threading;
using SolteTo.Framework.Services;
using SolteTo.Framework;
using SolteTo.Device.Net;

namespace SolteTo.AppTasks
{
    /// <summary>
    /// This task handles the acquisition of exclusive access to a Device.
    /// </summary>
    internal class AppTaskHwSeize : BaseTask
    {
        private const double SEIZE_TIMEOUT             = 3.0;  // seconds
        private const int RESPONSIVE_SLEEP_INTERVAL    = 50; // ms

        /// <summary>
        /// Construct with default name.
        /// </summary>
        public AppTaskHwSeize()
            : base("Device Seize Service")
        {
        }
        /// <summary>
        /// Cleared at the start of each SeizeDevice call and written only by that call's callback.
        /// </summary>
        private BaseNetPacket _ackPacket;


        /// <summary>
        /// Try acquiring exclusive communication with the hardware device.
        /// </summary>
        public bool SeizeDevice()
        {
            _ackPacket = null;

            NetPacketSeiz seiz = new NetPacketSeiz();
            seiz.SeizeCommand = NetPacketSeiz.SeizeCommandType.Request;

            DevCommsData commsData = new DevCommsData();
            commsData.Packet = seiz;
            commsData.Verb = CommsAction.ACTION_CONFIG_SEND;
            // Stores any completing packet and ignores r; the loop below checks the command.
            commsData.CompletionRoutine += delegate(BaseNetPacket packet, bool r)
            {
                _ackPacket = packet;
            };

            AppTaskComms commService = ApplicationManager.ServiceControlManager.GetTask<AppTaskComms>();
            commService.Notify(commsData);

            DateTime sendTime = DateTime.Now;
            while ((DateTime.Now - sendTime).TotalSeconds < SEIZE_TIMEOUT)
            {
                // Five 50 ms sleeps per pass, so the timeout is rechecked about every 250 ms.
                for (int i = 0; i < 5; ++i)
                {
                    Thread.Sleep(RESPONSIVE_SLEEP_INTERVAL);
                    if (_ackPacket != null)
                    {
                        // Only "ACKN" counts as success; any other reply is ignored and the call
                        // returns false when the timeout expires.
                        if (_ackPacket.Command == "ACKN")
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }
    }
}
