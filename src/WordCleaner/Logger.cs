using System;

namespace WordCleaner
{
    /// <summary>
    /// Console output colour of the command-line run.
    /// </summary>
    internal static class Logger
    {
        public static void SetColor(ColorAttribute color)
        {
            Console.ForegroundColor = (ConsoleColor)color;
        }
    }
}
