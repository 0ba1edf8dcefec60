using System;
using System.ComponentModel;
using System.Diagnostics;
using SolteTo.Framework.Diagnostics;
using SolteTo.Framework.Localisation;

namespace SolteTo.Framework.Services
{
    /// <summary>
    /// Runs OnServiceDoWork on a BackgroundWorker thread every defaultSleepTime milliseconds until
    /// stopped. While paused it calls OnServiceDoPause instead.
    /// </summary>
    public class BaseWorkerTask : BaseTask
    {
        protected BackgroundWorker worker;
        protected bool pauseThread;
        protected bool threadPaused;

        protected int defaultSleepTime = 5000;

        public BaseWorkerTask(string name, int defaultSleepTime) :
            base(name)
        {
            this.defaultSleepTime = defaultSleepTime;
        }

        public int DefaultSleepTime
        {
            get { return defaultSleepTime; }
            // The worker loop reads this on every pass, so a change takes effect after the current
            // sleep.
            set { defaultSleepTime = value; }
        }

        public override void HandleControlCode(TaskControlCode controlCode)
        {
            switch (controlCode)
            {
                case TaskControlCode.SERVICE_CONTROL_CONTINUE:
                    // CONTINUE starts a thread when none exists, including after a completed run
                    // has nulled worker. Otherwise it only clears the pause flag.
                    if (worker == null)
                    {
                        StartWorkerThread();
                    }
                    else
                    {
                        pauseThread = false;
                    }
                    break;
                case TaskControlCode.SERVICE_CONTROL_INTERROGATE:
                    // check that the worker is running - background thread isnt alive
                    if (worker == null)
                    {
                        // worker is null before the first CONTINUE and again after the run
                        // completes.
                        serviceStatus = TaskStatus.SERVICE_CONTROL_STOPPED;
                    }
                    else if (worker.CancellationPending)
                    {
                        serviceStatus = TaskStatus.SERVICE_CONTROL_STOPPING;
                    }
                    else if (threadPaused)
                    {
                        serviceStatus = TaskStatus.SERVICE_CONTROL_PAUSED;
                    }
                    else if (!threadPaused)
                    {
                        serviceStatus = TaskStatus.SERVICE_CONTROL_RUNNING;
                    }
                    else
                    {
                        serviceStatus = TaskStatus.SERVICE_CONTROL_INDETERMINATE;
                    }
                    break;
                case TaskControlCode.SERVICE_CONTROL_PAUSE:
                    // only allow the thread to pause, not cancel it.
                    // a pause is the same as a stop, except we dont break out of the thread loop.
                    pauseThread = true;
                    // threadPaused becomes true only after the loop next runs OnServiceDoPause, so
                    // INTERROGATE can report RUNNING for up to one more sleep.
                    break;
                case TaskControlCode.SERVICE_CONTROL_STOP:
                    if (worker != null)
                    {
                        // This only requests cancellation. The loop sees it after its current
                        // sleep, and status reads STOPPING until RunWorkerCompleted clears worker.
                        worker.CancelAsync();
                    }
                    break;
            }
        }

        protected void StartWorkerThread()
        {
            Logger.Info(Name, string.Format("StartWorkerThread with sleep time of {0} milliseconds", defaultSleepTime.ToString()));

            // Cleared so that LastException reflects only this run.
            lastException = null;
            pauseThread = false;

            // Kick off a background worker which we can monitor with the ControlManager.
            worker = new BackgroundWorker();
            worker.WorkerSupportsCancellation = true;

            // register worker for DoWork events
            worker.DoWork += new DoWorkEventHandler(OnWorkerDoWork);

            // register worker for WorkerCompleted event
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(OnWorkerRunWorkerCompleted);

            // start background worker
            worker.RunWorkerAsync();
        }

        public virtual void OnWorkerRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Nulling worker lets a later CONTINUE start a fresh thread and makes INTERROGATE
            // report STOPPED.
            worker.Dispose();
            worker = null;

            // if an error occured, log it
            if (e.Error != null)
            {
                lastException = e.Error;
                Logger.Error("Worker Thread Abort", string.Format(Strings.IdError1001, e.Error.Message));
                Logger.Error("Stack", e.Error.StackTrace);
            }
        }

        public virtual void OnWorkerDoWork(object sender, DoWorkEventArgs e)
        {
            // internal thread loop
            while (true)
            {
                try
                {
                    // Thread sleep causes a thread to run cooperatively with all other threads, 
                    // unless it is told to sleep for 0s then the thread just allows another thread to run 
                    // if it is ready to run (think of the NUnit test cases that might need this).
                    if (defaultSleepTime > 0)
                    {
                        // With a sleep time of 0, set by a subclass under load, the loop runs with
                        // no sleep. Because the sleep comes before the cancel check, a stop can
                        // take one full sleep to be seen.
                        System.Threading.Thread.Sleep(defaultSleepTime);
                    }

                    // increment heartbeat counter
                    heartBeats++;

                    // allow the worker thread the chance to stop gracefully (you MUST break the while loop!)
                    if (((BackgroundWorker)sender).CancellationPending)
                    {
                        // Marks the run as cancelled in the RunWorkerCompletedEventArgs.
                        e.Cancel = true;
                        break;
                    }

                    // allow the worker thread to pause/resume gracefully
                    if (!pauseThread)
                    {
                        threadPaused = false;

                        // run code implemented in concrete classes, calls OnServiceDoPause or OnServiceDoWork
                        OnServiceDoWork();
                    }
                    else
                    {
                        // run code implemented in concrete classes
                        OnServiceDoPause();
                        threadPaused = true;
                    }
                }
                catch (Exception ex)
                {
                    // A failing OnServiceDoWork is logged and run again on the next pass, so the
                    // thread keeps running.
                    Logger.Error("Worker Thread Exception", string.Format("Exception occurred in Worker thread {0}: {1}",
                        ex.GetType().ToString(), ex.Message));
                    Logger.Error("Stack", ex.StackTrace);
                }
            }
        }

        public virtual void OnServiceDoPause()
        {
        }

        public virtual void OnServiceDoWork()
        {
        }
    }
}
