/*
 * Holds the common state of a named task: its status, last exception and heartbeat count.
 * ReportStatus first calls HandleControlCode with INTERROGATE, so a subclass that overrides it can
 * refresh the status before it is returned. Here only CONTINUE and STOP change the status.
 */
using System;

namespace SolteTo.Framework.Services
{ 
    public class BaseTask : ITask
    {
        protected TaskStatus serviceStatus;
        protected Exception lastException;
        /// <summary>
        /// Incremented once per loop pass by the BaseWorkerTask worker thread.
        /// </summary>
        protected uint heartBeats;
        protected string name = "BaseService";

        public BaseTask(string name)
        {
            this.name = name;
        }

        public virtual void HandleControlCode(TaskControlCode controlCode)
        {
            switch (controlCode)
            {
                case TaskControlCode.SERVICE_CONTROL_CONTINUE:
                    serviceStatus = TaskStatus.SERVICE_CONTROL_RUNNING;
                    break;
                case TaskControlCode.SERVICE_CONTROL_STOP:
                    serviceStatus = TaskStatus.SERVICE_CONTROL_STOPPED;
                    break;
            }
        }

        public uint HeartBeats
        {
            get { return heartBeats; }
        }

        public virtual Exception LastException
        {
            get { return lastException; }
        }

        public string Name
        {
            get { return name; }
        }

        public virtual TaskStatus ReportStatus
        {
            get 
            { 
                // cause TaskStatus to update
                HandleControlCode(TaskControlCode.SERVICE_CONTROL_INTERROGATE);
                return serviceStatus; 
            }
        }
    }
}
