using System;

namespace SolteTo.Framework.Services
{
    /// <summary>
    /// Represents a task.
    /// </summary>
    public interface ITask
    {
        void HandleControlCode(TaskControlCode controlCode);

        /// <summary>
        /// Last exception encountered.
        /// </summary>
        Exception LastException
        {
            get;
        }

        /// <summary>
        /// Task name.
        /// </summary>
        string Name
        {
            get;
        }

        /// <summary>
        /// Current task status.
        /// </summary>
        TaskStatus ReportStatus
        {
            get;
        }

        /// <summary>
        /// A monotonically increasing heartbeat counter.
        /// </summary>
        uint HeartBeats
        {
            // Being unsigned, the count wraps to zero after its maximum, so liveness should be
            // judged by a change between readings, not by size.
            get;
        }
    }

    /// <summary>
    /// Service state request codes.
    /// </summary>
    public enum TaskControlCode
    {
        /// <summary>
        /// Numbers are fixed explicitly, so reordering members keeps the integer codes.
        /// </summary>
        SERVICE_CONTROL_STOP = 0,
        SERVICE_CONTROL_PAUSE = 1,
        SERVICE_CONTROL_CONTINUE = 2,
        SERVICE_CONTROL_INTERROGATE = 3,
    }

    /// <summary>
    /// Service states.
    /// </summary>
    public enum TaskStatus
    {
        /// <summary>
        /// STOPPED is zero, so an unset status reads as stopped.
        /// </summary>
        SERVICE_CONTROL_STOPPED = 0,
        SERVICE_CONTROL_STOPPING = 1,
        SERVICE_CONTROL_PAUSED = 2,
        SERVICE_CONTROL_RUNNING = 3,
        SERVICE_CONTROL_INDETERMINATE = 4,
    }
}
