using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using SolteTo.Device.Net;
using SolteTo.Device.Types;
using SolteTo.Device.Nodes;
using SolteTo.Device.Config;
using SolteTo.Device.IO.UDP;
using SolteTo.Device.IO.USB;
using SolteTo.Device.IO.TCP;
using SolteTo.Framework;
using SolteTo.Framework.Diagnostics;
using SolteTo.Framework.Services;
using SolteTo.AppTasks;

namespace SolteTo.Framework.Services
{
	/// <summary>
	/// Runs OnServiceDoWork on a BackgroundWorker thread once per defaultSleepTime. Control codes
	/// only set flags that the loop reads on its next pass, so pause, resume and stop take effect
	/// up to one sleep period later.
	/// </summary>
	public class BaseWorkerTask : BaseTask
	{
        /// <summary>
        /// Worker class from the .NET framework. Provides the ability to instantiate a thread that runs in the background
        /// of the desktop.
        /// </summary>
		protected BackgroundWorker worker = null;

        /// <summary>
        /// Variable defining whether or not the thread will pause or not
        /// </summary>
		protected bool pauseThread = false;

        /// <summary>
        /// Variable defining whether the thread has paused or not
        /// </summary>
		protected bool threadPaused = false;
		
        /// <summary>
        /// Heart beat of the system by default. Essentially how many milliseconds the son thread will sleep for in between
        /// periodic tasks.
        /// </summary>
		protected int defaultSleepTime = 5000;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="name">Name of the service to be shown in reports</param>
		public BaseWorkerTask(string name, int defaultSleepTime)
			: base(name)
		{
			// Zero or a negative value makes the loop run without sleeping.
			this.defaultSleepTime = defaultSleepTime;
		}

        /// <summary>
        /// Provide some settability to this class. The background worker will override the number of milliseconds
        /// that this thread will sleep for.
        /// </summary>
        public int DefaultSleepTime
        {
            set { this.defaultSleepTime = value; }
            get { return this.defaultSleepTime; }
        }

		/// <summary>
		/// Serves the control code for this class, stopping or starting the background worker thread
		/// where appropriate
		/// </summary>
        /// <param name="controlCode">Control code to be executed</param>
		public override void HandleControlCode(TaskControlCode controlCode)
		{
			switch (controlCode)
			{
				case TaskControlCode.SERVICE_CONTROL_CONTINUE:
					// A null worker means the thread was never started or has completed. CONTINUE
					// then starts a new thread; otherwise it only clears the pause flag.
					if (this.worker == null)
					{
						this.StartWorkerThread();
					}
					else
					{
						this.pauseThread = false;
					}
					break;
				case TaskControlCode.SERVICE_CONTROL_INTERROGATE:
					if (this.worker == null)
					{
                        // When this worker thread has died
                        this.serviceStatus = TaskStatus.SERVICE_CONTROL_STOPPED;
					}
					else if (this.worker.CancellationPending)
					{
                        // When this worker thread is stopping
                        this.serviceStatus = TaskStatus.SERVICE_CONTROL_STOPPING;
					}
					else if (this.threadPaused)
					{
                        // When this worker thread is paused
                        this.serviceStatus = TaskStatus.SERVICE_CONTROL_PAUSED;
					}
					else if (!this.threadPaused)
					{
						// When this worker thread is running
						this.serviceStatus = TaskStatus.SERVICE_CONTROL_RUNNING;
					}
					else
					{
						// Unknown runstate
						this.serviceStatus = TaskStatus.SERVICE_CONTROL_INDETERMINATE;
					}
					break;
				// This only requests the pause. threadPaused becomes true after the loop's next
				// pass, so INTERROGATE can still report RUNNING in the meantime.
				case TaskControlCode.SERVICE_CONTROL_PAUSE:
                    // Pause the thread
					this.pauseThread = true;
					break;
				case TaskControlCode.SERVICE_CONTROL_STOP:
					if (this.worker != null)
					{
						// Cancellation is cooperative. The loop sees it only after its current
						// sleep, and then OnWorkerRunWorkerCompleted clears worker.
						this.worker.CancelAsync();
					}
					break;
			}
		}

		/// <summary>
        /// Start the worker thread (ie. start the .net background thread)
        /// </summary>
		protected void StartWorkerThread()
		{
			Logger.Info(this.Name, String.Format("StartWorkerThread with sleep time of {0} milliseconds", this.defaultSleepTime.ToString()));

			// default exception to null
			this.lastException = null;

			// make sure the service is not paused
			this.pauseThread = false;

			// start worker
			this.worker = new BackgroundWorker();
			this.worker.WorkerSupportsCancellation = true;
			
			// Both handlers are attached before RunWorkerAsync so neither event can be missed.
			this.worker.DoWork += new DoWorkEventHandler(OnWorkerDoWork);
			this.worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(OnWorkerRunWorkerCompleted);
			this.worker.RunWorkerAsync();
		}

        /// <summary>
        /// Called when the worker thread is finished.
        /// </summary>
        /// <param name="sender">Caller of the method</param>
        /// <param name="e">Thread event arguments</param>
		public virtual void OnWorkerRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Clearing worker makes INTERROGATE report STOPPED and lets a later CONTINUE start a
			// fresh thread.
			this.worker.Dispose();
			this.worker = null;

			// Exceptions thrown inside the loop's try block are caught and logged there, so they
			// never reach e.Error.
			if (e.Error != null)
			{
				this.lastException = e.Error;
				Logger.Error("Worker Thread Abort", String.Format(SolteTo.Framework.Localisation.Strings.ServiceThreadAbort, e.Error.Message));
				Logger.Error("Stack", e.Error.StackTrace);
			}

		}

        /// <summary>
        /// Worker thread loop. Sleeps for the pre-determined time between each pass. 
        /// </summary>
        /// <param name="sender">Caller to this method</param>
        /// <param name="e">Thread executes</param>
		public virtual void OnWorkerDoWork(object sender, DoWorkEventArgs e)
		{
			while (true)
			{
				try
				{
					if (this.defaultSleepTime > 0)
					{
						// The sleep comes before the cancel check, so a stop waits out up to one
						// full sleep.
						System.Threading.Thread.Sleep(this.defaultSleepTime);
					}
					// This counts every pass, paused or not, including the pass that ends on
					// cancellation.
					this.heartBeats += 1;

					if (((BackgroundWorker)sender).CancellationPending)
					{
						e.Cancel = true;
						break;
					}

					if (!this.pauseThread)
					{
						this.threadPaused = false;
						this.OnServiceDoWork();
					}
					else
					{
						// While paused, this runs on every pass. threadPaused is set only after
						// OnServiceDoPause returns without throwing.
						this.OnServiceDoPause();
						this.threadPaused = true;
					}

				}
				catch (System.Exception ex)
				{
					// Log it
					Logger.Error("Worker Thread Exception"
						, String.Format("Exception occurred in Worker thread {0}: {1}", ex.GetType().ToString(), ex.Message));
					Logger.Error("Stack", ex.StackTrace);
				}
			}
		}

        /// <summary>
        /// Virtual method (meaning, its designed for overriding) to be invoked when the thread is paused (as a result
        /// of a control message)
        /// </summary>
		public virtual void OnServiceDoPause()
		{
		}

        /// <summary>
        /// Virtual method (meaning, its designed for overriding) to be invoked when the thread is invoked (meaning its
        /// time for the child classes to do what they want)
        /// </summary>
		public virtual void OnServiceDoWork()
		{
		}

	}

}
