/*
 * Reads and changes the device's hardware access password by handing packets to the comms task and
 * then polling instance fields that the packets' completion callbacks fill in.
 * GetHardwarePasswordPacket sends a password request and waits for a "PASS" reply.
 * UpdateHardwarePassword writes two NV config items, waits until both writes have replied, then
 * reads the password back through GetHardwarePasswordPacket and compares it. Each wait blocks the
 * calling thread for up to about three seconds, so an update can take about six.
 */
using System;
using System.Threading;
using SolteTo.Framework.Services;
using SolteTo.Device.Net;
using SolteTo.Framework;

namespace SolteTo.AppTasks
{
    /// <summary>
    /// This task handles the hardware password retrieving and updating.
    /// </summary>
    internal class AppTaskHwPassword : BaseTask
    {
        /// <summary>
        /// Both timeouts are in seconds and compared against TotalSeconds; polling runs in 50 ms
        /// steps, so a stored reply is seen at most about 50 ms after the callback sets it.
        /// </summary>
        private const double CONFIRM_TIMEOUT = 3.0; // seconds
        private const double PASSWORD_TIMEOUT = 3.0; // seconds
        private const int RESPONSIVE_SLEEP_INTERVAL = 50; // ms

        /// <summary>
        /// Set by the completion callback of the password request and read by the polling loop.
        /// </summary>
        private BaseNetPacket _lastRxPacket;
        /// <summary>
        /// Replies to the two NVCF writes in UpdateHardwarePassword; both must be non-null before
        /// the read-back starts.
        /// </summary>
        private BaseNetPacket _nvcfReply1;
        private BaseNetPacket _nvcfReply2;

        /// <summary>
        /// Construct with default name.
        /// </summary>
        public AppTaskHwPassword()
            : base("Device Password Service")
        {
        }

        /// <summary>
        /// Retrieve the physical access password from hardware.
        /// </summary>
        /// <returns>The received password packet or null when timeout occurred or transmission failed.</returns>
        public NetPacketPass GetHardwarePasswordPacket()
        {
            // Cleared before sending so a packet left over from an earlier call is not returned.
            _lastRxPacket = null;

            AppTaskComms commService = ApplicationManager.ServiceControlManager.GetTask<AppTaskComms>();

            DevCommsData commsData = new DevCommsData();
            commsData.Packet = new NetPacketPass();
            commsData.Verb = CommsAction.ACTION_CONFIG_SEND;

            // The callback stores whatever packet completes the request and ignores result; the
            // loop below decides by the packet's command.
            commsData.CompletionRoutine += delegate(BaseNetPacket packet, bool result)
            {
                _lastRxPacket = packet;
            };

            commService.Notify(commsData);
            DateTime sendTime = DateTime.Now;

            while ((DateTime.Now - sendTime).TotalSeconds < PASSWORD_TIMEOUT)
            {
                // Five 50 ms sleeps per pass mean the timeout is rechecked about every 250 ms, so
                // the wait can overrun 3 s by up to that much.
                for (int i = 0; i < 5; ++i)
                {
                    Thread.Sleep(RESPONSIVE_SLEEP_INTERVAL);
                    if (_lastRxPacket != null)
                    {
                        // Only a "PASS" reply ends the wait; any other stored packet keeps the
                        // loop going until the timeout returns null.
                        if (_lastRxPacket.Command == "PASS")
                        {
                            return (NetPacketPass)_lastRxPacket;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Modify the physical access password in hardware.
        /// </summary>
        /// <param name="pwd">The new password.</param>
        /// <param name="enforced">New state of password enforcement.</param>
        /// <returns>Operation result - success or failure.</returns>
        public bool UpdateHardwarePassword(string pwd, bool enforced)
        {
            NetPacketNvcf nvcf1 = new NetPacketNvcf();
            nvcf1.NvcId = NetPacketNvcf.NvConfigItemId.ITEM_NV_XCL_HARDWARE_PASSWORD;
            nvcf1.Data = NetPacketPass.EncodeHardwarePassword(pwd);

            NetPacketNvcf nvcf2 = new NetPacketNvcf();
            nvcf2.NvcId = NetPacketNvcf.NvConfigItemId.ITEM_NV_XCL_HW_PASSWORD_ENFORCED;
            // With an empty pwd, enforcement is written as a single zero byte whatever enforced
            // is; e.g. pwd "abc" with enforced true gives {1}, pwd "" gives {0}.
            nvcf2.Data = pwd != string.Empty ? new byte[] {Convert.ToByte(enforced)} : new byte[1];

            DevCommsData commsData1 = new DevCommsData();
            commsData1.Packet = nvcf1;
            commsData1.Verb = CommsAction.ACTION_ONLINE_OBJ_WRITE;
            commsData1.CompletionRoutine += delegate(BaseNetPacket packet, bool result)
            {
                _nvcfReply1 = packet;
            };

            DevCommsData commsData2 = new DevCommsData();
            commsData2.Packet = nvcf2;
            commsData2.Verb = CommsAction.ACTION_ONLINE_OBJ_WRITE;
            commsData2.CompletionRoutine += delegate(BaseNetPacket packet, bool result)
            {
                _nvcfReply2 = packet;
            };

            AppTaskComms commService = ApplicationManager.ServiceControlManager.GetTask<AppTaskComms>();

            // Reset after the callbacks are attached and just before queuing, so stale replies
            // from an earlier update don't satisfy the wait.
            _nvcfReply1 = null;
            _nvcfReply2 = null;

            commService.Notify(commsData1);
            commService.Notify(commsData2);

            DateTime sendTime = DateTime.Now;
            while ((DateTime.Now - sendTime).TotalSeconds < CONFIRM_TIMEOUT)
            {
                for (int i = 0; i < 5; ++i)
                {
                    Thread.Sleep(RESPONSIVE_SLEEP_INTERVAL);
                    if (_nvcfReply1 != null && _nvcfReply2 != null)
                    {
                        // Success is judged by reading the password back, not by the write
                        // replies, which are only checked for non-null; a failed read-back returns
                        // false at once without waiting out CONFIRM_TIMEOUT.
                        NetPacketPass password = GetHardwarePasswordPacket();
                        if (password != null)
                        {
                            // Culture-sensitive comparison with the password from the PASS packet;
                            // writing "abc" and reading back "abc" returns true.
                            return password.HwPassword.Equals(pwd, StringComparison.CurrentCulture);
                        }
                        return false;
                    }
                }
            }
            return false;
        }
    }
}
