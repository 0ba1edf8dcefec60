using SolteTo.Framework.Diagnostics;
using SolteTo.Framework.Services;
using SolteTo.Device.Net;
using SolteTo.AppTasks;
using System;
using System.Windows.Forms;

namespace SolteTo.Framework.Services
{
	/// <summary>
	/// Back bone of the task framework. Basically provides start/stop/pause capabilities
	/// to the rest of the tasks that compose the service.
	/// </summary>
	public class BaseTask
		: SolteTo.Framework.Services.ITask
	{
        /// <summary>
        /// Current status of this service. This is updated when a new controll code message comes in. Use Interrogate method
        /// to get latest.
        /// </summary>
		protected TaskStatus serviceStatus;

        /// <summary>
        /// Last exception thrown in this service
        /// </summary>
		protected System.Exception lastException = null;

        /// <summary>
        /// Number of heartbeats this service has produced (as a monotonic number)
        /// </summary>
        protected uint heartBeats = 0;

        /// <summary>
        /// Name of this service.
        /// </summary>
		protected string name = "BaseService";

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="name">Name of the service to be shown in reports</param>
		public BaseTask(string name)
		{
			// This replaces the "BaseService" default. A null name is stored as given.
			this.name = name;
		}

		/// <summary>
		/// Handles the control code and updates the status of this service accordingly
		/// </summary>
        /// <param name="controlCode">Control code to be received</param>
		public virtual void HandleControlCode(TaskControlCode controlCode)
		{
			// PAUSE and INTERROGATE leave serviceStatus unchanged here. Until CONTINUE or STOP
			// arrives, it keeps its default zero value.
			switch (controlCode)
			{
				case TaskControlCode.SERVICE_CONTROL_CONTINUE:
					this.serviceStatus = TaskStatus.SERVICE_CONTROL_RUNNING;
					break;
				case TaskControlCode.SERVICE_CONTROL_STOP:
					this.serviceStatus = TaskStatus.SERVICE_CONTROL_STOPPED;
					break;
				case TaskControlCode.SERVICE_CONTROL_PAUSE:
				case TaskControlCode.SERVICE_CONTROL_INTERROGATE:
					// Dont actually pause/report anything.
					// Implement this in the child classes
					break;
			}
		}

        /// <summary>
        /// HeartBeats registered into this property by inheritted classes
        /// </summary>
		public uint HeartBeats
		{
			// Only derived classes raise this. Being a uint, it wraps to 0 after 4,294,967,295
			// beats.
			get { return this.heartBeats; }			
		}

        /// <summary>
        /// Most recent exception thrown by this service. Please ensure that the service exception class is specific
        /// instead of linking back to the top system.Exception.
        /// </summary>
		public virtual System.Exception LastException
		{
			get { return this.lastException; }
		}

        /// <summary>
        /// The name of this service tasks
        /// </summary>
		public string Name
		{
			get { return this.name; }
		}

		/// <summary>
        /// Interrogate response for this service
		/// </summary>
		public virtual TaskStatus ReportStatus
		{
			get
			{
				// Interrogating first lets an override refresh serviceStatus before it is
				// returned. In this base class the call leaves it unchanged.
				this.HandleControlCode(TaskControlCode.SERVICE_CONTROL_INTERROGATE); 
				return this.serviceStatus;
			}
		}

	}

}
