/*
 * Appends timestamped error lines to ErrorLog.txt beside the database and creates that folder
 * first. Each call adds one "yyyy-MM-dd HH:mm:ss message" line.
 */
using System;
using System.IO;

namespace Core
{
    public class FileAccess
    {
        private static readonly string LogFolder = Path.GetDirectoryName(Settings.DatabasePath);

        public void WriteErrorToLogFile(string message)
        {
            Directory.CreateDirectory(LogFolder);
            File.AppendAllText(Path.Combine(LogFolder, "ErrorLog.txt"), string.Format("{0:yyyy-MM-dd HH:mm:ss} {1}{2}", DateTime.Now, message, Environment.NewLine));
        }
    }
}
