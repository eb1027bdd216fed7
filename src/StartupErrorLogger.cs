/*
 * Appends a timestamped exception record to a fixed log file in the temp folder.
 */
using System;
using System.IO;

internal static class StartupErrorLogger
{
    public static void Write(Exception exception)
    {
        string path = Path.Combine(Path.GetTempPath(), "startup-error.log");
        // Each call adds one entry after local time, using the exception's full text.
        File.AppendAllText(path, DateTime.Now + " " + exception + Environment.NewLine);
    }
}
