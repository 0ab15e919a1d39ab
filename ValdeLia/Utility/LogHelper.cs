/*
 * Appends log lines to Log\yyyyMMdd.log beside the exe; a failure to write is ignored, since logging
 * runs inside the unhandled-exception handlers.
 */
using System;
using System.IO;

namespace ValdeLia.Utility
{
    public static class LogHelper
    {
        private static object m_LockObject = new object();

        public static void WriteLog(string text, bool isError)
        {
            try
            {
                string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");
                Directory.CreateDirectory(dir);
                lock (m_LockObject)
                {
                    File.AppendAllText(Path.Combine(dir, DateTime.Now.ToString("yyyyMMdd") + ".log"),
                        DateTime.Now.ToString("HH:mm:ss ") + (isError ? "[Error] " : "[Info] ") + text + Environment.NewLine);
                }
            }
            catch { }
        }
    }
}
