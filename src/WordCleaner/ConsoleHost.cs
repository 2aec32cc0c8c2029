using System;
using System.Runtime.InteropServices;

namespace WordCleaner
{
    /// <summary>
    /// Lets the windowed program write to the console it was started from.
    /// </summary>
    internal static class ConsoleHost
    {
        private const int ATTACH_PARENT_PROCESS = -1;

        [DllImport("kernel32.dll")]
        private static extern bool AttachConsole(int processId);

        /// <summary>
        /// Attaches to the parent process's console (Windows). Elsewhere the standard streams
        /// already are the terminal's, so there is nothing to attach.
        /// </summary>
        public static void Attach(bool toParent)
        {
            if (toParent && Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                AttachConsole(ATTACH_PARENT_PROCESS);
            }
        }
    }
}
