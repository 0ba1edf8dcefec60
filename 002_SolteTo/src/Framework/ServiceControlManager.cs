using System.Collections.Generic;
using SolteTo.Framework.Services;

namespace SolteTo.Framework
{
    /// <summary>
    /// Holds the application's tasks, starts them and finds them by type. It stands in
    /// SolteTo.Framework, not in .Services, so that files with both
    /// 'using SolteTo.Framework.Services;' and 'using static SolteTo.Framework.ApplicationManager;'
    /// read the bare name ServiceControlManager as the property, without ambiguity.
    /// </summary>
    public class ServiceControlManager
    {
        private readonly List<ITask> tasks = new List<ITask>();

        public void AddTask(ITask task)
        {
            lock (tasks)
            {
                tasks.Add(task);
            }
        }

        /// <summary>
        /// Sends CONTINUE to every task, which starts the worker thread of a BaseWorkerTask.
        /// </summary>
        public void StartTasks()
        {
            lock (tasks)
            {
                foreach (ITask task in tasks)
                {
                    task.HandleControlCode(TaskControlCode.SERVICE_CONTROL_CONTINUE);
                }
            }
        }

        /// <summary>
        /// Returns the first task of type T, or null when none was added.
        /// </summary>
        public T GetTask<T>() where T : class
        {
            lock (tasks)
            {
                foreach (ITask task in tasks)
                {
                    T found = task as T;
                    if (found != null)
                    {
                        return found;
                    }
                }
            }
            return null;
        }
    }
}
