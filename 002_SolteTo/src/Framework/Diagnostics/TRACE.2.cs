namespace SolteTo.Framework.Diagnostics
{
	using System;
	using System.Diagnostics;

	/// <summary>
	/// The client static logger class to use for all application tracing.
	/// </summary>
	[Obsolete("This class has been superseded by the Logger class")]
	public static class TRACE
	{
		/// <summary>
		/// Writes to the trace host.
		/// </summary>
		/// <param name="obj">The object to write.</param>
		[Conditional("DEBUG")]
		public static void Write(object obj)
		{
		}

		/// <summary>
		/// Writes to the trace host.
		/// </summary>
		/// <param name="category">The category name.</param>
		/// <param name="obj">The object to write.</param>
		[Conditional("DEBUG")]
		public static void Write(string category, object obj)
		{
		}

		/// <summary>
		/// Writes to the trace host.
		/// </summary>
		/// <param name="message">The message to write to the host.</param>
		[Conditional("DEBUG")]
		public static void Write(string message)
		{
			// Calls to these methods are removed from call sites compiled without DEBUG, including
			// this inner call.
			Write(GetCaller(), message);
		}

		/// <summary>
		/// Writes to the trace host.
		/// </summary>
		/// <param name="category">The trace category to use.</param>
		/// <param name="message">The message to write to the host.</param>
		[Conditional("DEBUG")]
		public static void Write(string category, string message)
		{
			// The timestamp is left-aligned in 22 characters and the category right-aligned in 20,
			// so the columns line up across lines.
			System.Diagnostics.Trace.WriteLine(
				string.Format("{0,-22}Thread {1,-6}  {2,20}: {3}",
				DateTime.Now.ToString(),
				string.Format("0x{0:X}", System.Threading.Thread.CurrentThread.ManagedThreadId.ToString()),
				category,
				message));
		}

		/// <summary>
		/// Writes to the trace host the specified message.
		/// </summary>
		/// <param name="message">The message to write.</param>
		[Conditional("DEBUG")]
		public static void WriteHeader(string message)
		{
		}

		/// <summary>
		/// Gets the caller class and method.
		/// </summary>
		/// <returns>The caller who is making the call for logging data here.</returns>
		private static string GetCaller()
		{
			// Frame 2 skips GetCaller and Write(string) to reach their caller. Inlining can shift
			// this. GetFileName returns null when no symbols are present, leaving the file part
			// empty.
			StackTrace _stackTrace = new StackTrace(new StackFrame(2));
			return string.Format("{0}::{1}", _stackTrace.GetFrame(0).GetFileName(), _stackTrace.GetFrame(0).GetMethod().Name);
		}
	}
}
