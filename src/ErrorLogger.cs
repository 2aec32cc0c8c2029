using System;
using System.IO;

// Appends error texts, with the time, to the program's error log in the user's app-data folder.
public static class ErrorLogger
{
    private static readonly string LogFile = Path.Combine(
        Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "WordCleaner", "errors.log");

    public static void LogToFile(string text)
    {
        try
        {
            lock (LogFile)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(LogFile));
                File.AppendAllText(LogFile, DateTime.Now.ToString("u") + " " + text + Environment.NewLine);
            }
        }
        catch (IOException)
        {
        }
        catch (UnauthorizedAccessException)
        {
        }
    }
}
