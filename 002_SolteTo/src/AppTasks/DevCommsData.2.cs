using SolteTo.Device.Net;

namespace SolteTo.AppTasks
{
    /// <summary>
    /// A command to be sent to the device, together with its completion routine
    /// </summary>
    public class DevCommsData
    {
        public BaseNetPacket Packet;
        /// <summary>
        /// The holding bay sets this on the first timeout and it is never cleared, so every later
        /// send of this object counts as a retry.
        /// </summary>
        public bool IsRetry;
        public bool DisableRetryMechanism;
        /// <summary>
        /// Set when a newer command with the same KeyIdentifier supersedes this one. It is checked
        /// when the command is dequeued.
        /// </summary>
        public bool DiscardOnDequeue;
        public CommsAction Verb = CommsAction.ACTION_NONE;

        /// <summary>
        /// Event that is raised when the command has completed
        /// </summary>
        public event DevCommsCompletionRoutine CompletionRoutine;

        public DevCommsData()
        {
        }

        /// <summary>
        /// Call the completion routine, if one is attached
        /// </summary>
        public void OnCompletionRoutine(BaseNetPacket packet, bool result)
        {
            if (this.CompletionRoutine != null)
            {
                this.CompletionRoutine(packet, result);
            }
        }

        /// <summary>
        /// True if a completion routine is attached
        /// </summary>
        public bool IsCompletionRoutineAttached
        {
            get { return this.CompletionRoutine != null; }
        }
    }
}
