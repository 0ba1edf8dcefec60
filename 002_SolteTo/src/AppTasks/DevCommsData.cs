/*
 * One command for the comms task: the action verb, the packet to write, flags set by Notify and
 * the holding bay, and an optional completion event that DoRx raises with the reply.
 */
using SolteTo.Device.Net;

namespace SolteTo.AppTasks
{
    public class DevCommsData
    {
        public CommsAction Verb = CommsAction.ACTION_NONE;
        public BaseNetPacket Packet = null;

        public bool IsRetry = false;
        public bool DisableRetryMechanism = false;
        public bool DiscardOnDequeue = false;

        public event DevCommsCompletionRoutine CompletionRoutine;

        public void OnCompletionRoutine(BaseNetPacket packet, bool result)
        {
            if(CompletionRoutine != null)
            {
                CompletionRoutine(packet, result);
            }
        }

        /// <summary>
        /// Notify applies its KeyIdentifier duplicate pruning only to commands with no completion
        /// routine attached.
        /// </summary>
        public bool IsCompletionRoutineAttached
        {
            get { return (CompletionRoutine != null) ? true : false; }
        }
    }
}
