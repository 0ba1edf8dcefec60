using SolteTo.Device.Net;
using System;

namespace SolteTo.AppTasks
{
    //====================================================================
    /// <summary>
    /// Provides a delegate type for functions which handle the DevCommsCompletionRoutine event
    /// </summary>
    /// <param name="packet"></param>
    /// <param name="result"></param>
    public delegate void DevCommsCompletionRoutine(BaseNetPacket packet, bool result);

    /// <summary>
    /// Success is the last value (3). ReadFailure is 0, so a default ReadDeviceRawResult means
    /// failure.
    /// </summary>
    public enum ReadDeviceRawResult : int
    {
        ReadFailure,            // couldn't read from a device for some reason (End Of File / Internal Error)
        RunawayFailure,         // attempts to get back in sync failed, probably a non-PLM device connected
        MalformedPacketFailure,
        Success
    }

    /// <summary>
    /// ACTION_NONE is not the first member, so a default CommsAction is ACTION_CONFIG_SEND (0), not
    /// ACTION_NONE.
    /// </summary>
    public enum CommsAction : int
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
        ACTION_OFFLINE
    };


    /// <summary>
    /// Unknown is 0, so a new DEVICE_INFO_SET starts with status Unknown.
    /// </summary>
    public enum DeviceStatus
    {
        Unknown,
        Determining,
        Offline,
        Online
    }

    /// <summary>
    /// KeepAlive is 0 and is therefore the default behaviour.
    /// </summary>
    public enum DeviceConnectionBehaviour
    {
        KeepAlive,
        Idle
    }

    /// <summary>
    /// Assigning this struct copies every field. A new value starts with all counters at 0, and in
    /// unchecked code they wrap to 0 after 4294967295.
    /// </summary>
    public struct DEVICE_INFO_SET
    {
        //
        // status
        //
        public DeviceStatus DeviceStatus;
        public DeviceConnectionBehaviour ConnectionBehaviour;
        public bool IncompatibleFirmware;

        //
        // stats
        //
        public UInt32 ReceivedPackets;
        public UInt32 SentPackets;
        public UInt32 FailedReads;
        public UInt32 FailedWrites;
        public UInt32 BogusPackets;
        public UInt32 MaxRetry;
        public UInt32 LastRetryCount;
        public UInt32 MaxRetryCount;
        public UInt32 OfflineCount;
        public UInt32 QueueSize;
    }

    //==========================================================
    // Define a delegate type for packet-received events.
    public delegate void PacketReceivedHandler(BaseNetPacket packet, CommsAction verb);
}
