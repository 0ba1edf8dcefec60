using System;

namespace SolteTo.Framework.Services
{
    /// <summary>
    /// Represents a task that can be controlled through control codes.
    /// 
    /// This interface allows us to customize start up and shutdown behavior of services.
    /// </summary>
    public interface ITask
    {
        void HandleControlCode(TaskControlCode controlCode);
        Exception LastException { get; }
        string Name { get; }
        TaskStatus ReportStatus { get; }
        /// <summary>
        /// Unsigned; an unchecked increment past uint.MaxValue wraps to zero.
        /// </summary>
        uint HeartBeats { get; }
    }

    /// <summary>
    ///  Identifies the actions that you can use to control a service.
    /// </summary>
    public enum TaskControlCode : int
    {
        /// <summary>
        /// Explicit values keep int casts stable if members are reordered.
        /// </summary>
        SERVICE_CONTROL_STOP        = 0,
        SERVICE_CONTROL_PAUSE       = 1,
        SERVICE_CONTROL_CONTINUE    = 2,
        SERVICE_CONTROL_INTERROGATE = 3,
    };

    /// <summary>
    ///  Indicates the state of a task.
    /// </summary>
    public enum TaskStatus : int
    {
        /// <summary>
        /// Zero is also the default of an unassigned TaskStatus, so an unset status reads as
        /// stopped.
        /// </summary>
        SERVICE_CONTROL_STOPPED     = 0,
        SERVICE_CONTROL_STOPPING    = 1,
        SERVICE_CONTROL_PAUSED      = 2,
        SERVICE_CONTROL_RUNNING     = 3,
        SERVICE_CONTROL_INDETERMINATE = 4,
    };
}
