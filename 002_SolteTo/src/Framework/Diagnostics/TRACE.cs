/*
 * Older debug trace helper. Every method is Conditional on DEBUG, so calls are dropped from builds
 * without DEBUG defined, and only Write(category, message) produces output.
 */
using System;
using System.Diagnostics;
using System.Threading;

namespace SolteTo.Framework.Diagnostics
{
	[Obsolete("This class has been superseded by the Logger class")]
	public static class TRACE
	{
		[Conditional("DEBUG")]
        public static void Write(object obj)
        {

        }

        [Conditional("DEBUG")]
        public static void Write(string category, object obj)
        {
        }

        [Conditional("DEBUG")]
        public static void Write(string message)
        {
        }

        [Conditional("DEBUG")]
        public static void Write(string category, string message)
        {
            // Pads the timestamp to 22 characters and the thread text to 6, and right-aligns the
            // category in 20.
            Trace.WriteLine(String.Format("{0,-22}Thread {1,-6}  {2,20}: {3}", DateTime.Now.ToString(), String.Format("0x{0:X}", Thread.CurrentThread.ManagedThreadId.ToString()), category, message));
        }

        [Conditional("DEBUG")]
        public static void WriteHeader(string message)
        {
        }
        
        static string DefaultCategory
        {
            get
            {
                // Frame 2 skips this getter and its caller, describing the method two calls up.
                StackTrace stackTrace = new StackTrace(new StackFrame(2));
                return String.Format("{0}::{1}", stackTrace.GetFrame(0).GetFileName(),
                                     stackTrace.GetFrame(0).GetMethod().Name);
            }
        }
    }
}
