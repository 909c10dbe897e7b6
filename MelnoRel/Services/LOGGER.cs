using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using Microsoft.Win32;

namespace MelnoRel.Services
{
    /// <summary>
    /// GCC Logger - reads debug level from registry and routes logs to EventLog, file, or Trace.
    ///
    /// Usage:
    ///   LOGGER.Initialise();                        // call once at startup
    ///   LOGGER.LogData("something went wrong");
    ///   LOGGER.LogData(exception, "context");
    /// </summary>
    public static class LOGGER
    {
        private const string AppName = "MelnoRel";
        private const string RegistryPath = @"Software\Fabrikam\gcc\MelnoRel";
        private const string FallbackPath = @"Software\GCC";
        private const string FallbackValue = "Log_Flag";
        private const string LevelValue = "DbgLevel";

        // Log flags
        private const uint FLAG_EVENTLOG = 0x00000001U;
        /// <summary>
        /// Each flag sits in its own hex digit, so 0x111 enables all three targets and shows as
        /// "111" under the X3 format.
        /// </summary>
        private const uint FLAG_FILE = 0x00000010U;
        private const uint FLAG_TRACE = 0x00000100U;

        // Resolved once on Initialise()
        private static uint _dbgLevel = 0;
        private static string _logDir = string.Empty;
        private static readonly object _fileLock = new();

        // ── Public API ─────────────────────────────────────────────────────────

        /// <summary>
        /// Must be called once at application startup.
        /// Resolves the log directory and reads the debug level from the registry.
        /// </summary>
        public static void Initialise()
        {
            _logDir = Path.GetTempPath().TrimEnd('\\', '/');

            // Delete log files on Sundays
            if (DateTime.Now.DayOfWeek == DayOfWeek.Sunday)
            {
                DirectoryInfo directoryInfo = new DirectoryInfo(_logDir);
                FileInfo[] files = directoryInfo.GetFiles();

                foreach (FileInfo file in files)
                {
                    if (file.Name.Contains(AppName))
                    {
                        try
                        {
                            file.Delete();
                        }
                        catch (IOException)
                        {
                            // A file still open elsewhere, e.g. in another instance, is kept.
                        }
                    }
                }
            }

            try
            {
                using RegistryKey hkcu = RegistryKey.OpenBaseKey(
                    RegistryHive.CurrentUser,
                    RegistryView.Registry64);

                // Primary path: app-specific key
                using (RegistryKey? appKey = hkcu.CreateSubKey(RegistryPath, false))
                {
                    if (appKey != null)
                        _dbgLevel = Convert.ToUInt32(appKey.GetValue(LevelValue, 0U));
                }

                // Fallback: shared GCC path
                if (_dbgLevel == 0)
                {
                    using RegistryKey? fallbackKey = hkcu.OpenSubKey(FallbackPath);
                    if (fallbackKey != null &&
                        Convert.ToUInt32(fallbackKey.GetValue(FallbackValue, 0U)) == 1)
                        _dbgLevel = FLAG_FILE;
                }
            }
            catch (Exception ex)
            {
                // Registry read failure is non-fatal; LOGGER stays disabled
                Trace.WriteLine($"[LOGGER] Initialise error: {ex.Message}");
            }

            // This line is written only if some target flag is set.
            LogData($"Logger initialised. DbgLevel=0x{_dbgLevel:X3}  LogDir={_logDir}");
        }

        /// <summary>
        /// Logs a message to all active output targets.
        /// Caller name is injected automatically via CallerMemberName.
        /// </summary>
        public static void LogData(string log, [CallerMemberName] string memberName = "")
        {
            // Level 0 disables every target, including before Initialise has run.
            if (_dbgLevel == 0) return;

            DateTime now = DateTime.Now;
            string logMsg = $"{now:HH:mm:ss} [{AppName}] [{memberName}] {log}";

            // ── EventLog ──────────────────────────────────────────────────────
            if ((_dbgLevel & FLAG_EVENTLOG) != 0)
            {
                try
                {
                    // Creating an event source needs administrator rights; a failure is caught and
                    // reported to Trace only.
                    if (!EventLog.SourceExists(AppName))
                        EventLog.CreateEventSource(AppName, "Application");

                    EventLog.WriteEntry(AppName, logMsg, EventLogEntryType.Information);
                }
                catch (Exception ex)
                {
                    Trace.WriteLine($"[LOGGER] EventLog write failed: {ex.Message}");
                }
            }

            // ── File ──────────────────────────────────────────────────────────
            if ((_dbgLevel & FLAG_FILE) != 0)
            {
                // One file per day, named "MelnoRel" plus the date as yyyyMMdd. The Sunday cleanup
                // in Initialise matches these names.
                string fileFullName = Path.Combine(_logDir, $"{AppName} {now:yyyyMMdd}.txt");

                try
                {
                    // The lock serialises writes only within this process.
                    lock (_fileLock)   // thread-safe file writes
                    {
                        if (!File.Exists(fileFullName))
                            File.Create(fileFullName).Close();

                        using StreamWriter file = File.AppendText(fileFullName);
                        file.WriteLine(logMsg);
                    }
                }
                catch (Exception ex)
                {
                    Trace.WriteLine($"[LOGGER] File write failed: {ex.Message}");
                }
            }

            // ── Trace ─────────────────────────────────────────────────────────
            if ((_dbgLevel & FLAG_TRACE) != 0)
            {
                Trace.WriteLine(logMsg);
            }
        }

        /// <summary>Logs an exception with full stack trace.</summary>
        public static void LogData(Exception ex, string context = "", [CallerMemberName] string memberName = "")
        {
            string msg = string.IsNullOrEmpty(context)
                ? $"{ex.GetType().Name}: {ex.Message}\n{ex.StackTrace}"
                : $"{context} — {ex.GetType().Name}: {ex.Message}\n{ex.StackTrace}";

            LogData(msg, memberName);
        }

        /// <summary>Manually overrides the debug level (e.g. from UI settings).</summary>
        public static void SetDbgLevel(uint level)
        {
            // The new level applies in memory immediately, even if the registry write below fails.
            _dbgLevel = level;

            // Persist the new level back to registry
            try
            {
                using RegistryKey hkcu = RegistryKey.OpenBaseKey(
                    RegistryHive.CurrentUser,
                    RegistryView.Registry64);

                using RegistryKey? key = hkcu.CreateSubKey(RegistryPath, true);
                // Stored as a DWord so Initialise reads it back through Convert.ToUInt32.
                key?.SetValue(LevelValue, level, RegistryValueKind.DWord);
            }
            catch (Exception ex)
            {
                Trace.WriteLine($"[LOGGER] SetDbgLevel error: {ex.Message}");
            }
        }

        /// <summary>Returns the current active debug level.</summary>
        public static uint DbgLevel => _dbgLevel;
    }
}
