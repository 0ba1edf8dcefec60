using System.Threading;
using SolteTo.Framework.Services;
using SolteTo.Framework;
using SolteTo.Device.Net;

namespace SolteTo.AppTasks
{
    /// <summary>
    /// This task handles the online monitoring of signals on a Device.
    /// </summary>
    internal class AppTaskHwSigMon : BaseWorkerTask
    {
        /// <summary>
        /// Candidate values for the taskSleep argument; the caller picks which cycle time is used.
        /// </summary>
        public const int UNICAST_THREAD_SLEEP   = 125;  // ms
        public const int BROADCAST_THREAD_SLEEP = 2500; // ms

        public const bool USE_BROADCAST_DEFAULT = true;
        private AppTaskComms commsService;
        private bool _useMonitoringTap = true;

        /// <summary>
        /// Construct with default name.
        /// </summary>
        public AppTaskHwSigMon(bool useBroadcast, int taskSleep)
            : base("Device Signal Monitor", taskSleep)
        {
            commsService = ApplicationManager.ServiceControlManager.GetTask<AppTaskComms>();
            _useMonitoringTap = useBroadcast;
        }

        /// <summary>
        /// Implement working thread cyclic routine.
        /// </summary>
        public override void OnServiceDoWork()
        {
            // Requests are sent only while the device is online. Otherwise the cycle does nothing.
            if (DevCommsStatusData.DeviceInfoSet.DeviceStatus == DeviceStatus.Online)
            {
                // Send a new monitoring request
                DevCommsData commsData = new DevCommsData();

                NetPacketSmon smon = new NetPacketSmon();
                smon.IsTriggerTap = _useMonitoringTap;
                commsData.Packet = smon;
                commsData.Verb = CommsAction.ACTION_ONLINE_SIGMON;
                // Retries are off, so a lost sample is replaced by the next cycle's request
                // instead of being resent.
                commsData.DisableRetryMechanism = true;

                commsService.Notify(commsData);
            }
        }
    }
}
