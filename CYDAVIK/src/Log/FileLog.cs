/*
 * Writes timestamped messages to Err.log or Status.log under CYDAVIK_DATA.Path, with both logs
 * going through one shared write routine.
 */
using System;

namespace CYDAVIK.Log
{
    /// <summary>
    /// Zapis chyb do log souboru
    /// </summary>
    public static class FileErrLog
    {
        public static string PathFile = System.IO.Path.Combine(CYDAVIK_DATA.Path, "Err.log");
        private static readonly object lockFile = new object();

        public static void Write(string Msg)
        {
            WriteToFile(PathFile, Msg);
        }

        internal static void WriteToFile(string PathFileName, string Msg)
        {
            // Both logs share this single lock, so writes to either file never overlap across
            // threads.
            lock (lockFile)
            {
                // The timestamp uses DateTime.Now's default string form, which depends on the
                // current culture.
                File.TextFile.Write(PathFileName, DateTime.Now.ToString() + " " + Msg);
            }
        }
    }

    /// <summary>
    /// Zapis stavovych zprav do log souboru
    /// </summary>
    public static class FileStatusLog
    {
        public static string PathFile = System.IO.Path.Combine(CYDAVIK_DATA.Path, "Status.log");

        public static void Write(string Msg)
        {
            FileErrLog.WriteToFile(PathFile, Msg);
        }
    }
}
