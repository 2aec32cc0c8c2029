using System;
using System.Runtime.InteropServices;

namespace WordCleaner
{
    internal static class AppSystemInfo
    {
        [DllImport("kernel32.dll")]
        private static extern IntPtr GetConsoleWindow();

        /// <summary>
        /// True when the program runs in a console window (started from a command prompt).
        /// </summary>
        public static bool HasConsoleWindow()
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                return GetConsoleWindow() != IntPtr.Zero;
            }
            return !Console.IsInputRedirected && !Console.IsOutputRedirected;
        }
    }
}
