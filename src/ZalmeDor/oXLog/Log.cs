/*
 * Formats each message as one line made of a timestamp, the level and the text. It writes that
 * line under a single lock to standard error and to a log file in the temp folder, named after the
 * app domain. Any exception is swallowed, so logging never fails its caller.
 */
using System;
using System.IO;

namespace ZalmeDor.oXLog
{
    /// <summary>
    /// Writes to the program's log file in the temp folder and to standard error; never
    /// throws.
    /// </summary>
    public static class Log
    {
        private static readonly object m_Lock = new object();

        public static void Info(string message)
        {
            Write("INFO", message);
        }

        public static void Error(string message)
        {
            Write("ERROR", message);
        }

        public static void Fatal(string message)
        {
            Write("FATAL", message);
        }

        private static void Write(string level, string message)
        {
            try
            {
                string line = string.Format("{0:yyyy-MM-dd HH:mm:ss} {1} {2}", DateTime.Now, level, message);
                // One lock around both writes keeps lines from concurrent callers whole and in the
                // same order in both outputs.
                lock (m_Lock)
                {
                    Console.Error.WriteLine(line);
                    string file = Path.Combine(Path.GetTempPath(), AppDomain.CurrentDomain.FriendlyName + ".log");
                    File.AppendAllText(file, line + Environment.NewLine);
                }
            }
            catch
            {
            }
        }
    }
}
