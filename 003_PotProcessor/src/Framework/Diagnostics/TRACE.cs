/*
 * Trace helper marked obsolete; its methods are Conditional on DEBUG, so calls to them vanish from
 * builds without that symbol, and only the category-and-message overload writes anything.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Threading;


namespace PotProcessor.Framework.Diagnostics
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
            // Writes a padded line: timestamp left-aligned in 22 columns, thread id in 6, category
            // right-aligned in 20, then the message.
            Trace.WriteLine(string.Format(
                "{0,-22}Thread {1,-6}  {2,20}: {3}", DateTime.Now.ToString(),
                string.Format("0x{0:X}", Thread.CurrentThread.ManagedThreadId.ToString()), category,
                message));
        }

        [Conditional("DEBUG")]
        public static void WriteHeader(string message)
        {
        }

        private static String DefaultCategory
        {
            get
            {
                // Starts two frames above this getter and returns that frame's file and method
                // name; the file name can be null without debug symbols.
                StackTrace stackTrace = new StackTrace(new StackFrame(2));
                return String.Format("{0}::{1}", stackTrace.GetFrame(0).GetFileName(), stackTrace.GetFrame(0).GetMethod().Name);
            }
        }
    }
}
