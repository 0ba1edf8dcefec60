/*
 * Static trace logger: each public method tags a message with a level and hands it to TraceLine,
 * always when debugging is on, otherwise only when the configured trace switch admits that level.
 * TraceLine builds one space-separated line holding date, time, level, process name, thread id,
 * category and message, and sends it to the Debug or Trace listeners.
 */
using System;
using System.Diagnostics;
using System.Threading;

namespace PotProcessor.Framework.Diagnostics
{
    public static class Logger
    {
        private const string TRACE_SWITCH = "AppTraceLevel";

        /// <summary>
        /// When true, every level is written through Debug regardless of the switch; it starts
        /// false.
        /// </summary>
        private static bool debugging = false;

        /// <summary>
        /// Read once when the class is first used, then reused on every line.
        /// </summary>
        private static string processName = System.Diagnostics.Process.GetCurrentProcess().ProcessName;

        /// <summary>
        /// Created with default level 0, TraceLevel.Off, so nothing is written unless configuration
        /// for the switch named by TRACE_SWITCH raises it; level Warning, for example, admits Error
        /// and Warning but not Info or Verbose.
        /// </summary>
        private static TraceSwitch traceSwitch = new TraceSwitch(TRACE_SWITCH, "Default Trace Switch", "0");

        public static void Info(string category, string message)
        {
            if (debugging) {
                TraceLine(TraceLevel.Info, category, message);
            } else {
                if (traceSwitch.TraceInfo) {
                    TraceLine(TraceLevel.Info, category, message);
                }
            }
        }

        public static void Error(string category, string message)
        {
            if (debugging) {
                TraceLine(TraceLevel.Error, category, message);
            } else {
                if (traceSwitch.TraceError) {
                    TraceLine(TraceLevel.Error, category, message);
                }
            }
        }

        public static void Warning(string category, string message)
        {
            if (debugging) {
                TraceLine(TraceLevel.Warning, category, message);
            } else {
                if (traceSwitch.TraceWarning) {
                    TraceLine(TraceLevel.Warning, category, message);
                }
            }

        }

        public static void Verbose(string category, string message)
        {
            if (debugging) {
                TraceLine(TraceLevel.Verbose, category, message);
            } else {
                if (traceSwitch.TraceVerbose) {
                    TraceLine(TraceLevel.Verbose, category, message);
                }
            }
        }

        private static void TraceLine(TraceLevel level, string category, string message)
        {
            string levelDescription = string.Empty;
            string traceMessage = string.Empty;

            switch (level) {
                case TraceLevel.Error:
                    levelDescription = "ERROR: ";
                    break;
                case TraceLevel.Info:
                    levelDescription = "INFO: ";
                    break;
                case TraceLevel.Verbose:
                    levelDescription = "VERBOSE: ";
                    break;
                case TraceLevel.Warning:
                    levelDescription = "WARNING: ";
                    break;
                default:
                    levelDescription = "DEFAULT: ";
                    break;
            }


            // The line reads date, time, the level tag such as "INFO: ", process name, a
            // 0x-prefixed thread id, category and message, joined by single spaces.
            traceMessage = string.Format("{0} {1} {2} {3} {4} {5} {6}", DateTime.Now.ToShortDateString(), DateTime.Now.ToLongTimeString(), levelDescription, processName, string.Format("0x{0:X}", Thread.CurrentThread.ManagedThreadId.ToString()), category, message);

            // Debug.WriteLine calls exist only in builds compiled with DEBUG, and Trace.WriteLine
            // calls only in builds with TRACE.
            if (debugging) {
                Debug.WriteLine(traceMessage);
            } else {
                Trace.WriteLine(traceMessage);
            }
        }      
    }
}
