/*
 * Defines the shared vocabulary for talking to the device: result codes for a raw read, a struct
 * of status and packet counters, the actions a comms request can carry, the device status and
 * connection modes, combinable commit flags for non-volatile storage, and the callback signatures
 * for received packets, finished requests and status changes.
 */
using System;
using PotProcessor.Device.Net;

namespace PotProcessor.AppTasks
{
    public enum ReadDeviceRawResult
    {
        ReadFailure,
        RunawayFailure,
        MalformedPacketFailure,
        Success
    }

    /// <summary>
    /// A value type, so each assignment copies every counter and the copy stays a fixed snapshot
    /// even if the source changes later.
    /// </summary>
    public struct DEVICE_INFO_SET
    {
        public DeviceStatus DeviceStatus;
        public DeviceConnectionBehaviour ConnectionBehaviour;
        public bool IncompatibleFirmware;
        public uint ReceivedPackets;
        public uint SentPackets;
        public uint FailedReads;
        public uint FailedWrites;
        public uint BogusPackets;
        public uint MaxRetry;
        public uint LastRetryCount;
        public uint MaxRetryCount;
        public uint OfflineCount;
        public uint QueueSize;
    }

    public enum CommsAction
    {
        ACTION_CONFIG_SEND,
        ACTION_CONFIG_RETRIEVE,
        ACTION_SEIZE,
        ACTION_FIRMWARE_UPDATE,
        ACTION_NONE,
        ACTION_ONLINE,
        ACTION_ONLINE_SIGMON,
        ACTION_ONLINE_SYNC,
        ACTION_ONLINE_OBJ_WRITE,
        ACTION_ONLINE_OBJ_READ,
        ACTION_OFFLINE,
    }

    public enum DeviceStatus
    {
        /// <summary>
        /// Unknown is 0, so a new DEVICE_INFO_SET or any other unset DeviceStatus reads as Unknown.
        /// </summary>
        Unknown = 0,
        Determining,
        Offline,
        Online
    }

    public enum DeviceConnectionBehaviour
    {
        KeepAlive = 0,
        Idle,
    }

    /// <summary>
    /// Each member is a separate bit, so the states can be combined, e.g. Dirty | VolatileWrite = 1
    /// | 2 = 3.
    /// </summary>
    [Flags]
    internal enum NvCommitStatusFlags
    {
        Dirty = 1,
        VolatileWrite = 2,
        NonVolatileWrite = 4
    }

    public delegate void PacketReceivedHandler(BaseNetPacket packet, CommsAction verb);
    public delegate void DevCommsCompletionRoutine(PotProcessor.Device.Net.BaseNetPacket packet, bool result);

    internal delegate void CommsStatusChangedHandler(DeviceStatus status);
}
