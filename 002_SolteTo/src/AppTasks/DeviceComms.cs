using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using SolteTo.Device.Net;
using SolteTo.Device.Config;
using SolteTo.Device;
using AlriVex;

namespace SolteTo.AppTasks
{
    /// <summary>
    /// The PacketReceivedHandler provides the encapsulation of event
    /// handling for packets received from the device.
    /// </summary>
    /// <param name="packet">packet data container holding the received
    /// content.</param>
    /// <param name="verb">verb type identifying the context of the packet
    /// use. Since operations like auto online utilize numerous packet
    /// streams at the same time ( the standard packets for the comms
    /// platform and 2 more streams for the sigmon and online syncs )
    /// differentiation of the source is essential.</param>
    /// <threadsafety static="false"/>
    [SuppressMessage("Microsoft.Design", "CA1009:DeclareEventHandlersCorrectly")]
    [SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix")]
    [SuppressMessage("Microsoft.Design", "CA1003:UseGenericEventHandlerInstances")]
    public delegate void PacketReceivedHandler(BaseNetPacket packet, CommsAction verb);

    /// <summary>
    /// The DevCommsCompletionRoutine delegate provides the support for
    /// firing an event to the waiting block of code after a 
    /// packet send attempt indicating whether the packet send 
    /// was successful. 
    /// </summary>
    /// <param name="packet">packet data object holding the packet sent</param>
    /// <param name="result">send result flag</param>
    [SuppressMessage("Microsoft.Design", "CA1035:ICollectionImplementationsHaveStronglyTypedMembers")]
    [SuppressMessage("Microsoft.Documentation", "CA1200:AvoidCommentsThatRepeatTheCode")]
    [SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix")]
    [SuppressMessage("Microsoft.Design", "CA1003:UseGenericEventHandlerInstances")]
    public delegate void DevCommsCompletionRoutine(BaseNetPacket packet, bool result);

    /// <summary>
    /// The CommsStatusChangedHandler provides the encapsulation of event
    /// handling for changes of the device status.
    /// </summary>
    /// <param name="status">the new device status</param>
    internal delegate void CommsStatusChangedHandler(DeviceStatus status);


    /// <summary>
    /// provide values identifying the comms device operation .
    /// 
    /// <para></para>
    /// creation date: 11/11/2008
    /// </summary>
    /// <threadsafety static="true" instance="false"/>
    [SuppressMessage("Microsoft.Naming", "CA1714:FlagsEnumsShouldHavePluralNames")]
    [SuppressMessage("Microsoft.Design", "CA1008:EnumsShouldHaveZeroValue")]
    [SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix")]
    public enum CommsAction
    {
        /// <summary>
        /// send config to the unit.
        /// </summary>
        ACTION_CONFIG_SEND,

        /// <summary>
        /// retrieve config segment from the unit.
        /// </summary>
        ACTION_CONFIG_RETRIEVE,

        /// <summary>
        /// seize the unit.
        /// </summary>
        ACTION_SEIZE,

        /// <summary>
        /// firmware update operation.
        /// </summary>
        ACTION_FIRMWARE_UPDATE,

        /// <summary>
        /// There are no explicit values, so members number by position: ACTION_NONE is 4 and
        /// ACTION_ONLINE is 5, and inserting a member shifts every later value. An unset
        /// CommsAction field holds ACTION_CONFIG_SEND (0), not ACTION_NONE, so an unassigned verb
        /// reads as a config send.
        /// </summary>
        ACTION_NONE,

        /// <summary>
        /// go online.
        /// </summary>
        ACTION_ONLINE,

        /// <summary>
        /// data read commands for the signal monitoring.
        /// </summary>
        ACTION_ONLINE_SIGMON,

        /// <summary>
        /// data write commands for the synch packets.
        /// </summary>
        ACTION_ONLINE_SYNC,

        /// <summary>
        /// object write commands
        /// </summary>
        ACTION_ONLINE_OBJ_WRITE,

        /// <summary>
        /// object read commands
        /// </summary>
        ACTION_ONLINE_OBJ_READ,

        /// <summary>
        /// go offline.
        /// </summary>
        ACTION_OFFLINE,
    }

    /// <summary>
    /// The DeviceStatus specifies the status of the device list with regard to
    /// their online/offline status.
    /// </summary>
    /// <threadsafety static="true" instance="false"/>
    [SuppressMessage("Microsoft.Naming", "CA1707:RemoveUnderscoresFromMemberName")]
    [SuppressMessage("Microsoft.Design", "CA1008:EnumsShouldHaveZeroValue")]
    public enum DeviceStatus
    {
        /// <summary/>
        Unknown = 0,
        /// <summary/>
        Determining,
        /// <summary/>
        Offline,
        /// <summary/>
        Online,
    }

    /// <summary>
    /// The DeviceConnectionBehaviour specifies whether the unit transfers
    /// keep-alive packets or whether it remains idle.
    /// </summary>
    /// <threadsafety static="true" instance="false"/>
    [SuppressMessage("Microsoft.Design", "CA1008:EnumsShouldHaveZeroValue")]
    public enum DeviceConnectionBehaviour
    {
        /// <summary/>
        KeepAlive,
        /// <summary/>
        Idle,
    }

    /// <summary>
    /// The NvCommitStatusFlags specify the commit state of the data
    /// written to the unit.
    /// </summary>
    [Flags]
    internal enum NvCommitStatusFlags
    {
        /// <summary/>
        Undefined = 0,
        /// <summary/>
        Dirty = 1,
        /// <summary/>
        VolatileWrite = 2,
        /// <summary/>
        NonVolatileWrite = 4,
    }

    /// <summary>
    /// The class DEVICE_INFO_SET provides the comms diagnostics container
    /// structure.
    /// </summary>
    /// <threadsafety static="true" instance="false"/>
    [SuppressMessage("Microsoft.Performance", "CA1815:OverrideEqualsAndOperatorEqualsOnValueTypes")]
    public struct DEVICE_INFO_SET
    {
        /// <summary>
        /// Holds the device status in case diagnostics tab is open.
        /// </summary>
        public DeviceStatus DeviceStatus;

        /// <summary>
        /// online indicator for this device.
        /// </summary>
        public DeviceConnectionBehaviour ConnectionBehaviour;

        /// <summary>
        /// A new DEVICE_INFO_SET starts with this false and every counter at zero. Being a struct,
        /// it is copied on assignment, so counters updated on a copy are not seen in the original.
        /// </summary>
        public bool IncompatibleFirmware;

        /// <summary>
        /// holds the number of packets received from the device.
        /// </summary>
        public uint ReceivedPackets;

        /// <summary>
        /// holds the number of packets sent to the device.
        /// </summary>
        public uint SentPackets;

        /// <summary>
        /// holds the number of failed reads.
        /// </summary>
        public uint FailedReads;

        /// <summary>
        /// holds the number of failed writes.
        /// </summary>
        public uint FailedWrites;

        /// <summary>
        /// holds the number of invalid packet content detections.
        /// </summary>
        public uint BogusPackets;

        /// <summary>
        /// holds the number of maximum retries after which the packet failure
        /// limit was reached for this application run.
        /// </summary>
        public uint MaxRetry;

        /// <summary>
        /// holds the number of retries for the latest packet encompassing
        /// all status prior to the latest.
        /// </summary>
        public uint LastRetryCount;

        /// <summary>
        /// holds the number of maximum retries after which the packet failure
        /// limit was reached.
        /// </summary>
        public uint MaxRetryCount;

        /// <summary>
        /// holds the number of times the unit went offline
        /// </summary>
        public uint OfflineCount;

        /// <summary>
        /// holds the number of outstanding packets to be delivered
        /// </summary>
        public uint QueueSize;
    }

    /// <summary>
    /// Outcome of a raw device read. The zero value, and so the value of an unset field, is
    /// ReadFailure rather than Success.
    /// </summary>
    public enum ReadDeviceRawResult
    {
        ReadFailure,
        RunawayFailure,
        MalformedPacketFailure,
        /// <summary>
        /// Success is last (3) and is the only member not named as a failure. Test for it by
        /// equality rather than by comparing against the other members' values.
        /// </summary>
        Success
    };

}    // end of namespace SolteTo.AppTasks
