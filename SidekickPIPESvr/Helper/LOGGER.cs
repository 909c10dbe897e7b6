/*
 * Writes timestamped diagnostic lines to up to three sinks, chosen by bits of a debug level read
 * from the current user's registry. The sinks are the Application event log, a daily text file in
 * the temp folder, and Trace. CheckDbgLevel must run first: it sets both the level and the log
 * folder, and until then the level is 0 and LogData writes nothing.
 */
using System;
using Microsoft.Win32;
using System.IO;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace SidekickPIPESvr.Helper
{
    static class LOGGER
    {
        /// <summary>
        /// Bit mask of sinks: 0x01 event log, 0x10 daily file, 0x100 Trace; 0x111 enables all three
        /// and 0 turns logging off.
        /// </summary>
        private static uint DbgLevel = 0;
        public static string CurrentPath = string.Empty;
        private static object _lock = new object();
        /// <summary>
        /// When set before CheckDbgLevel, this prefixes the fallback key path under the current
        /// user hive instead of plain Software\GCC.
        /// </summary>
        public static string sid = string.Empty;

        public static void CheckDbgLevel()
        {
            CurrentPath = Path.GetTempPath();
            // GetTempPath ends in a backslash, so cutting at the last one drops only that
            // separator, turning ...\Local\Temp\ into ...\Local\Temp; LogData adds its own
            // separator later.
            int index = CurrentPath.LastIndexOf('\\');
            CurrentPath = CurrentPath.Substring(0, index);

            using RegistryKey hkcu = RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, RegistryView.Registry64);
            // CreateSubKey opens the key or creates it if absent; the Log_Flag fallback below is
            // read only when DbgLevel is 0 or missing.
            RegistryKey rkDbgLevel = hkcu.CreateSubKey(@"Software\norrano\gcc\MelnoRel");
            if (rkDbgLevel == null)
                return;

            try
            {
                DbgLevel = Convert.ToUInt32(rkDbgLevel.GetValue("DbgLevel", 0));
                if (DbgLevel == 0x00)
                {
                    rkDbgLevel.Close();
                    if (string.IsNullOrEmpty(sid))
                        rkDbgLevel = hkcu.CreateSubKey(@"Software\GCC");
                    else
                        rkDbgLevel = hkcu.CreateSubKey(sid + @"\Software\GCC");
                    // Log_Flag equal to 1 enables file logging alone (0x10); any other value
                    // leaves logging off.
                    if (Convert.ToUInt32(rkDbgLevel.GetValue("Log_Flag", 0)) == 1)
                    {
                        DbgLevel = 0x10;
                    }
                }
            }
            catch (System.Exception ex)
            {
                LogData("CheckDbgOutput error : " + ex.Message, "CheckDbgLevel");
            }
            finally
            {
                // Closes whichever key rkDbgLevel holds at this point, the fallback key if it was
                // opened; hkcu is disposed by its using declaration.
                rkDbgLevel.Close();
            }
        }

        public static void LogData(string log, [CallerMemberName] string memberName = "")
        {
            if (DbgLevel == 0)
                return;

            // Prefixes a 24-hour HH:mm:ss time, a fixed tag and the caller's member name supplied
            // by CallerMemberName.
            log = DateTime.Now.Hour.ToString("00") + ":" + DateTime.Now.Minute.ToString("00") + ":" + DateTime.Now.Second.ToString("00") +
                " [aSidekickPiPe] [" + memberName + "] " + log;
            if ((DbgLevel & 0x01) == 0x01)
            {
                // Check if the event source exists. If not create it.

                string sSource = "aSidekickPiPe";
                string sLog = "Application";

                try
                {
                    // Creating the source needs administrator rights; without them this throws.
                    if(!EventLog.SourceExists(sSource))
                        EventLog.CreateEventSource(sSource, sLog);
                    EventLog.WriteEntry(sSource, log, EventLogEntryType.Information);
                }
                catch (Exception ex)
                {
                    // Event-log failures go to Trace only, as writing to the event log may fail again.
                    Trace.WriteLine("Write eventlog failed - " + ex.Message);
                }
            }
            if ((DbgLevel & 0x10) == 0x10)
            {
                string path = CurrentPath;
                // One file per local day: the date sits in the name as yyyyMMdd, so entries after
                // midnight go to a new file.
                string file_name = @"aSidekickPiPe " + DateTime.Now.ToString("yyyyMMdd") + ".txt";
                try
                {
                    if (!Directory.Exists(path))
                    {
                        Directory.CreateDirectory(path);
                    }
                    path = CurrentPath + @"\" + file_name;

                    // The lock serializes creating and appending from threads in this process
                    // only; other processes writing the same file are not covered.
                    lock(_lock)
                    {
                        if (!File.Exists(path))
                        {
                            File.Create(path).Close();
                        }

                        using (StreamWriter w = File.AppendText(path))
                        {
                            w.WriteLine(log);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Trace.WriteLine("Write log file failed - " + ex.Message);
                }
            }
            if ((DbgLevel & 0x100) == 0x100)
            {
                Trace.WriteLine(log);
            }
        }
    }
}
