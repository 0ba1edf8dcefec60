/*
 * Writes categorised log lines through System.Diagnostics.Trace, filtered by level through a
 * TraceSwitch named AppTraceLevel. Each public method checks its own level and hands off to
 * TraceLine, which builds one line of date, time, level tag, process name, thread id, category and
 * message.
 */
using System;
using System.Diagnostics;
using System.Threading;

namespace SolteTo.Framework.Diagnostics
{
    public static class Logger
    {
        private const string TRACE_SWITCH = "AppTraceLevel";
        private static bool debugging = false;
        /// <summary>
        /// Read once when the class is first used, then reused for every line.
        /// </summary>
        private static string processName = System.Diagnostics.Process.GetCurrentProcess().ProcessName;
        /// <summary>
        /// The default "0" maps to TraceLevel.Off, so nothing is written unless the application's
        /// configuration sets this switch; levels nest, so a setting of Warning also lets Error
        /// through.
        /// </summary>
        private static TraceSwitch traceSwitch = new TraceSwitch(TRACE_SWITCH, "Default Trace Switch", "0");

        #region Public methods

        public static void Info(string category, string message)
        {
            if (debugging || traceSwitch.TraceInfo)
            {
                TraceLine(TraceLevel.Info, category, message);
            }
        }

        public static void Error(string category, string message)
        {
            if (debugging || traceSwitch.TraceError)
            {
                TraceLine(TraceLevel.Error, category, message);
            }
        }

        public static void Warning(string category, string message)
        {
            if (debugging || traceSwitch.TraceWarning)
            {
                TraceLine(TraceLevel.Warning, category, message);
            }
        }

        public static void Verbose(string category, string message)
        {
            if (debugging || traceSwitch.TraceVerbose)
            {
                TraceLine(TraceLevel.Verbose, category, message);
            }
        }
        #endregion

        #region Private methods
        private static void TraceLine(TraceLevel level, string category, string message)
        {
            string logMsg = string.Empty;
            // Maps the level to the tag placed in the line; any other level, such as Off, gets the
            // DEFAULT tag.
            switch (level)
            {
                    case TraceLevel.Error:
                    logMsg = "ERROR: ";
                    break;
                    case TraceLevel.Info:
                    logMsg = "INFO: ";
                    break;
                    case TraceLevel.Verbose:
                    logMsg = "VERBOSE: ";
                    break;
                    case TraceLevel.Warning:
                    logMsg = "WARNING: ";
                    break;
                    default:
                    logMsg = "DEFAULT: ";
                    break;
            }

            // Fields are joined by single spaces; since each tag ends in a space, two spaces
            // follow it before the process name.
            string str = String.Format("{0} {1} {2} {3} {4} {5} {6}", DateTime.Now.ToShortDateString(), DateTime.Now.ToLongTimeString(), logMsg,
                                       processName, string.Format("0x{0:X}", Thread.CurrentThread.ManagedThreadId.ToString()), category, message);

            if (debugging)
            {
                return;
            }
        
            Trace.WriteLine(str);
        }
        #endregion
    }
}
