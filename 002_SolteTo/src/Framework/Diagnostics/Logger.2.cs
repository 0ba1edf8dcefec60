namespace SolteTo.Framework.Diagnostics
{
	using System;
	using System.Diagnostics;
	using System.Security.AccessControl;
	using System.Threading;

	/// <summary>
	/// Framework centralised logging system based on .NET native TraceSource system.
	/// </summary>
	/// <remarks>
	/// This class is built using the <see href="http://go.microsoft.com/fwlink/?LinkId=72253">Trace app to config</see> model.
	/// </remarks>
	public static class Logger
	{
		/// <summary>
		/// Whether to propogate trace messages.
		/// </summary>
		/// <remarks>
		/// This is typically turned off when logging is required at a boundary level.  In this case logging or more
		/// specifically the messages are raised at the appropriate level only.
		/// </remarks>
		private static bool propogateTrace = false;
		/// <summary>
		/// Static fields are initialised once, on first use of Logger, so the process name is read
		/// only then.
		/// </summary>
		private static string processName = Process.GetCurrentProcess().ProcessName;
		/// <summary>
		/// The level comes from the AppTraceLevel switch in the application configuration. The
		/// default "0" is TraceLevel.Off, so nothing is written unless it is configured. Each level
		/// also enables every more severe one, so Warning also lets Error through.
		/// </summary>
		private static TraceSwitch appTraceFlag = new TraceSwitch("AppTraceLevel", "Default Trace Switch", "0");

		/// <summary>
		/// Logs an Info message.
		/// </summary>
		/// <remarks>
		/// The message is logged under the Default category within the .NET Trace system.
		/// </remarks>
		/// <param name="category">Event category.</param>
		/// <param name="message">Event message.</param>
		public static void Info(string category, string message)
		{
			if (propogateTrace || appTraceFlag.TraceInfo)
			{
				Log(TraceLevel.Info, category, message);
			}
		}

		/// <summary>
		/// Logs an Error message.
		/// </summary>
		/// <param name="category">Event category.</param>
		/// <param name="message">Event message.</param>
		/// <remarks>
		/// The message is logged under the Default category within the .NET Trace system.
		/// </remarks>
		public static void Error(string category, string message)
		{
			if (propogateTrace || appTraceFlag.TraceError)
			{
				Log(TraceLevel.Error, category, message);
			}
		}

		/// <summary>
		/// Logs an Warning message.
		/// </summary>
		/// <param name="category">Event category.</param>
		/// <param name="message">Event message.</param>
		/// <remarks>
		/// The message is logged under the Default category within the .NET Trace system.
		/// </remarks>
		public static void Warning(string category, string message)
		{
			if (propogateTrace || appTraceFlag.TraceWarning)
			{
				Log(TraceLevel.Warning, category, message);
			}
		}

		/// <summary>
		/// Logs an Verbose message.
		/// </summary>
		/// <param name="category">Event category.</param>
		/// <param name="message">Event message.</param>
		/// <remarks>
		/// The message is logged under the Default category within the .NET Trace system.
		/// </remarks>
		public static void Verbose(string category, string message)
		{
			if (propogateTrace || appTraceFlag.TraceVerbose)
			{
				Log(TraceLevel.Verbose, category, message);
			}
		}

		/// <summary>
		/// The output has seven space-separated fields: date, time, level, process, thread,
		/// category and message. The level text already ends in a space, so two spaces follow it.
		/// </summary>
		private static void Log(TraceLevel level, string category, string message)
		{
			string levelDescription = string.Empty;
			switch (level)
			{
				case TraceLevel.Error:
					{
						levelDescription = "ERROR: ";
						break;
					}
				case TraceLevel.Info:
					{
						levelDescription = "INFO: ";
						break;
					}
				case TraceLevel.Verbose:
					{
						levelDescription = "VERBOSE: ";
						break;
					}
				case TraceLevel.Warning:
					{
						levelDescription = "WARNING: ";
						break;
					}
				default:
					{
						levelDescription = "DEFAULT: ";
						break;
					}
			}

			// DateTime.Now is read twice, so the date and time come from separate reads.
			string output = string.Format("{0} {1} {2} {3} {4} {5} {6}", DateTime.Now.ToShortDateString(),
				DateTime.Now.ToLongTimeString(),
				levelDescription,
				processName,
				string.Format("0x{0:X}", Thread.CurrentThread.ManagedThreadId.ToString()),
				category,
				message);

			// With propagation on, the line is built but nothing is written here.
			if (propogateTrace)
			{
				return;
			}

			// Boundary method: Log entry here and raise the log entry at this point.
			System.Diagnostics.Trace.WriteLine(output);
		}
	}
}
