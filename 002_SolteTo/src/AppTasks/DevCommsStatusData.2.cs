/*
 * Holds one process-wide status record for the connected device; DeviceCommsTask writes it, and
 * DeviceStatusTask reads and reports it.
 */
namespace SolteTo.AppTasks
{
    /// <summary>
    /// Status information of the connected device
    /// </summary>
    public static class DevCommsStatusData
    {
        public static DEVICE_INFO_SET DeviceInfoSet;

        static DevCommsStatusData()
        {
            // Starting state: status stays Unknown until a valid ACTION_ONLINE reply sets Online
            // or a holding-bay timeout sets Offline.
            DeviceInfoSet.DeviceStatus = DeviceStatus.Unknown;
            DeviceInfoSet.ConnectionBehaviour = DeviceConnectionBehaviour.KeepAlive;
            DeviceInfoSet.IncompatibleFirmware = false;
        }

        /// <summary>
        /// Reset the counters of the device status
        /// </summary>
        public static void Reset()
        {
            // Only the counters are zeroed; DeviceStatus, ConnectionBehaviour and
            // IncompatibleFirmware keep their current values.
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
