/*
 * A single status record shared by the comms tasks, which write to it, and the status task, which
 * reads DeviceStatus from it.
 */
namespace SolteTo.AppTasks
{
    public static class DevCommsStatusData
    {
        public static DEVICE_INFO_SET DeviceInfoSet;

        static  DevCommsStatusData()
        {
            DeviceInfoSet.DeviceStatus = DeviceStatus.Unknown;
            DeviceInfoSet.ConnectionBehaviour = DeviceConnectionBehaviour.KeepAlive;
            DeviceInfoSet.IncompatibleFirmware = false;
        }

        /// <summary>
        /// Zeroes only the counters. DeviceStatus, ConnectionBehaviour and IncompatibleFirmware
        /// keep their values.
        /// </summary>
        public static void Reset()
        {
            DeviceInfoSet.BogusPackets = 0;
            DeviceInfoSet.FailedReads = 0;
            DeviceInfoSet.LastRetryCount = 0;
            DeviceInfoSet.MaxRetryCount = 0;
            DeviceInfoSet.OfflineCount = 0;
            DeviceInfoSet.QueueSize = 0;
            DeviceInfoSet.ReceivedPackets = 0;
            DeviceInfoSet.SentPackets = 0;
        }
    }
}
