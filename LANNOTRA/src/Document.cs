using System;
using System.IO;

namespace LANNOTRA
{
    // The program's files: one log file per module in logPath.
    public class Document
    {
        public static string logPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");

        public static void TLog(string ID, string message)
        {
            Directory.CreateDirectory(logPath);
            File.AppendAllText(Path.Combine(logPath, ID + ".log"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + message + Environment.NewLine);
        }
    }
}
