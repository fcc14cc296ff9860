// Process clean-up that the Excel helpers (and PdfMerging) call: ends the stray instances of a program they started.
using System;
using System.Diagnostics;

namespace ProcessMonitor.Utilities
{
    internal static partial class AppMonitor
    {
        /// <summary>
        /// Ends the processes with the given name that started before the time (before = true) or at/after it
        /// (before = false: the ones started since the caller took the time). Returns how many were ended.
        /// </summary>
        internal static int KillOldProcesses(DateTime time, bool before, object name)
        {
            int count = 0;
            foreach (Process process in Process.GetProcessesByName(Convert.ToString(name)))
            {
                try
                {
                    if (before ? process.StartTime < time : process.StartTime >= time)
                    {
                        process.Kill();
                        count++;
                    }
                }
                catch (Exception)
                {
                    // A process that ended meanwhile or cannot be read is left alone.
                }
            }
            return count;
        }
    }
}

namespace AppHelpers
{
    internal static partial class ShellHelper
    {
        internal static int KillProcessesStartedBefore(DateTime time, bool before, object name) { return ProcessMonitor.Utilities.AppMonitor.KillOldProcesses(time, before, name); }
    }
}
