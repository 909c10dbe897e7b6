/*
 * Starts the application: it sets up logging and the UI language, lets only one instance run
 * through a named mutex, opens this process's pipe server, makes sure the Sidekick helper process
 * is running and answering, and only then shows the main window. Messages from the pipe feed the
 * shared static MonitorItems list, and the first message also ends the readiness wait in
 * EnsureSidekickRunningAsync. Each failure path shows a localised message box and shuts the
 * application down. On exit the pipe manager is disposed and the mutex is released.
 */
using MelnoRel.Helper;
using MelnoRel.Services;
using System.Diagnostics;
using System.IO;
using System.Windows;

namespace MelnoRel
{    
    public partial class App : Application
    {
        /// <summary>
        /// Every process that opens a mutex by this name counts as the same application, so
        /// changing the name lets two copies run side by side.
        /// </summary>
        private const string MutexName = "MelnoRel_SingleInstance_{F3A1B2C4-8D5E-4F6A-9B0C-1D2E3F4A5B6C}";
        private static Mutex _mutex;

        /// <summary>
        /// Set once the single-instance check passes, and set back to null in OnExit after
        /// disposal.
        /// </summary>
        public static NamedPipeManager? PipeManager { get; private set; }
        /// <summary>
        /// Null until the first package with Id 0 arrives. That package replaces the list, and
        /// later packages only update the items already in it.
        /// </summary>
        public static List<MonitorItem>? MonitorItems { get; set; } = null;

        // Completed when the first message from the Sidekick arrives on our pipe.
        private static TaskCompletionSource<bool>? _sidekickReadyTcs;

        // ── Win32 ─────────────────────────────────────────────────────────────
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern bool SetForegroundWindow(nint hWnd);

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern bool ShowWindow(nint hWnd, int nCmdShow);

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern bool IsIconic(nint hWnd);

        /// <summary>
        /// Command values for ShowWindow. Restore un-minimises a window, while show only makes it
        /// visible in its current state.
        /// </summary>
        private const int SW_RESTORE = 9;
        private const int SW_SHOW = 5;

        /// <summary>
        /// Initiation point for the application.
        /// Subscribed to <see cref="Application.Startup"/> so the instance check and language resolution run after WPF has finished constructing the <see cref="App"/> object, 
        /// before any window is shown.
        /// </summary>
        private async void App_Startup(object sender, StartupEventArgs e)
        {
            // Runs first so that every later startup step, including the early exit of a second
            // instance, is logged.
            LOGGER.Initialise();
            LOGGER.LogData("App_Startup begin.");

            // Resolve and load language resources
            LanguageService.Apply(e.Args);

            // Single-instance check
            _mutex = new Mutex(true, MutexName, out bool isFirstInstance);
            // The mutex was created with initial ownership, and isFirstInstance is false when
            // another process already created it. This copy then hands focus to that process and
            // exits before any pipe or window is created.
            if (!isFirstInstance)
            {
                LOGGER.LogData("Another instance is already running – bringing it to front.");
                BringExistingInstanceToFront();
                _mutex.Dispose();
                Shutdown();
                return;
            }

            // Setup pipe manager
            PipeManager = new NamedPipeManager();
            // Subscribed before StartServer so that no message can arrive while the handler is
            // missing.
            PipeManager.MessageReceived += OnPipeMessageReceived;

            // Start pipe server
            PipeManager.StartServer();
            LOGGER.LogData("Named Pipe server 'MELNOREL' started.");

            // Make sure the Sidekick process is running with its pipe server up, and give it a moment to get ready to accept our messages
            if (!await EnsureSidekickRunningAsync())
            { 
                // No Shutdown call is needed here, because every false result from
                // EnsureSidekickRunningAsync has already called it.
                return; 
            }

            LOGGER.LogData("App_Startup complete – showing MainWindow.");

            // Show the main window             
            var mainWindow = new MainWindow();
            // Closing the main window ends the process explicitly, whatever other windows are
            // still open.
            mainWindow.Closed += (_, _) => Shutdown();
            mainWindow.Show();
        }

        protected override void OnExit(ExitEventArgs e)
        {
            LOGGER.LogData("OnExit – shutting down.");
            PipeManager?.Dispose();
            PipeManager = null;

            // In a second instance the mutex was disposed in App_Startup, so ReleaseMutex throws
            // into the empty catch and the second Dispose does nothing.
            if (_mutex != null)
            {
                try
                {
                    _mutex.ReleaseMutex();
                }
                catch
                {
                    /* swallow – we're exiting anyway */
                }
                _mutex.Dispose();
            }

            base.OnExit(e);
        }

        #region process EntryPoint

        /// <summary>
        /// Returns <see langword="true"/> when the Sidekick is running and its pipe server 
        /// is accepting connections.
        /// If the process is missing it is launched from the same directory as this executable.
        /// </summary>
        private static async Task<bool> EnsureSidekickRunningAsync()
        {
            var sidekickExe = Path.Combine(AppContext.BaseDirectory, "SidekickPipeSvr.exe");
            // Created up front but shown only before the pipe polling, so the early error paths
            // never display it.
            var waitWin = new WaitingWindow();

            // If the Sidekick pipe already exists, the launch is skipped and the method goes
            // straight to the polling and the init handshake.
            if (NamedPipeManager.PipeExists(NamedPipeManager.SidekickPipeName))
            {
                LOGGER.LogData("SidekickPipeSvr already running – sending init command.");
            }
            else
            {
                if (!File.Exists(sidekickExe))
                {
                    LOGGER.LogData("SidekickPipeSvr.exe not found at: " + sidekickExe);
                    MessageBox.Show(
                        LanguageService.Get("MsgCannotConnect"),
                        LanguageService.Get("AppTitle"),
                        MessageBoxButton.OK,
                        MessageBoxImage.Error);
                    Application.Current.Shutdown();
                    return false;
                }

                try
                {
                    // The working directory is set to this executable's folder, so the helper
                    // starts from there whatever the current directory is.
                    Process.Start(new ProcessStartInfo(sidekickExe)
                    {
                        UseShellExecute = true,
                        WorkingDirectory = AppContext.BaseDirectory,
                    });
                    LOGGER.LogData("SidekickPipeSvr.exe launched.");
                }
                catch (Exception ex) 
                { 
                    LOGGER.LogData(ex, "Failed to launch SidekickPipeSvr.exe");
                    MessageBox.Show(
                        LanguageService.Get("MsgCannotLaunch"),
                        LanguageService.Get("AppTitle"),
                        MessageBoxButton.OK,
                        MessageBoxImage.Error);
                    Application.Current.Shutdown();
                    return false;
                }
            }

            // Poll until the Sidekick's named pipe is available (max ~30s for process startup)
            waitWin.Show();
            if (!await WaitForPipeAsync(NamedPipeManager.SidekickPipeName, timeoutMs: 30_000))
            {
                waitWin.Close();
                LOGGER.LogData("Timeout: SidekickPipeSvr pipe did not appear within 15 s.");
                MessageBox.Show(
                    LanguageService.Get("MsgLaunchTimeout"),
                    LanguageService.Get("AppTitle"),
                    MessageBoxButton.OK,
                    MessageBoxImage.Warning);
                Application.Current.Shutdown();
                return false;
            }

            // The pipe exists but the Sidekick may not be reading messages yet.
            //
            // Strategy:
            //   1. Wire a completion source BEFORE sending init.
            //   2. Send init.
            //   3. Wait up to 10 s for the pipe-message callback to fire.
            _sidekickReadyTcs = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);

            // Captured locally because OnPipeMessageReceived sets the field to null once it
            // completes it.
            var readyTask = _sidekickReadyTcs.Task;
            SendInitCommand();

            // Waits up to 10 s for the first reply. If none comes, ready is false but the method
            // still returns true at the end.
            bool ready = await Task.WhenAny(readyTask, Task.Delay(10_000)) == readyTask;
            waitWin.Close();

            if (ready)
                LOGGER.LogData("Sidekick responded – proceeding to main window.");
            else
                LOGGER.LogData("Warning: no response from Sidekick within 10 s – continuing anyway.");

            return true;
        }

        /// <summary>
        /// Checks for the pipe every 500 ms until the deadline. For example, 30_000 ms gives about
        /// 60 checks, and a pipe that appears after the last check is reported as missing.
        /// </summary>
        private static async Task<bool> WaitForPipeAsync(string pipeName, int timeoutMs)
        {
            var deadline = DateTime.UtcNow.AddMilliseconds(timeoutMs);
            while (DateTime.UtcNow < deadline)
            {
                if (NamedPipeManager.PipeExists(pipeName)) return true;
                await Task.Delay(500);
            }
            return false;
        }

        /// <summary>
        /// Sends the Get initialisation command to the Sidekick process
        /// via its named pipe.
        /// </summary>
        private static void SendInitCommand()
        {
            var cmd = new MonitorCmd
            {
                Cmd = CMD_Order.Get,
                Action = CMD_Action.UNKNOWN_ACTION,
                ItemID = 0,
                ItemValue = 0,
                ItemDataOrTemp = String.Empty,
            };
            // The send is not awaited. Startup depends on the reply wait in
            // EnsureSidekickRunningAsync, not on how the send turns out.
            PipeManager?.SendAsync(cmd.ToString(), NamedPipeManager.SidekickPipeName, 2_000);
        }

        #endregion

        /// <summary>
        /// Handles every pipe message. An empty message is only logged, bad JSON is logged and
        /// dropped, and either way the pending readiness wait is still completed.
        /// </summary>
        private static void OnPipeMessageReceived(string message)
        {
            LOGGER.LogData("Pipe message received: " + message);

            if (String.IsNullOrEmpty(message))
                LOGGER.LogData("Pipe string is empty!!");
            else
            {
                try
                {
                    var pkg = JsonFunc.Deserialize<MonitorPkg>(message);

                    // Id 0 means a full list, which replaces MonitorItems. Any other Id updates
                    // matching items field by field.
                    if (pkg.Id == 0)
                        MonitorItems = pkg.Items;
                    else
                    {
                        foreach (var mi in pkg.Items)
                        {
                            // Items with no match by ItemID are ignored, and nothing is updated
                            // while MonitorItems is still null.
                            var item = MonitorItems?.FirstOrDefault(m => m.ItemID == mi.ItemID);

                            if (item != null)
                            {
                                item.ItemValue = mi.ItemValue;
                                item.ItemDefaultValue = mi.ItemDefaultValue;
                                item.ItemEnabled = mi.ItemEnabled;
                                item.ItemDateOrTemplate = mi.ItemDateOrTemplate;
                                item.ItemStrReserved = mi.ItemStrReserved;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    LOGGER.LogData(ex, "Failed to parse pipe message");
                }
            }

            // Completes the wait and clears it, so only the first message after SendInitCommand
            // signals readiness. The completion source was built with
            // RunContinuationsAsynchronously, so the startup code does not resume inside this
            // callback.
            _sidekickReadyTcs?.TrySetResult(true);
            _sidekickReadyTcs = null;
        }

        private static void BringExistingInstanceToFront()
        {
            var self = Process.GetCurrentProcess();
            // Picks the first other process with the same name and a different process Id.
            var other = Process.GetProcessesByName(self.ProcessName)
                               .FirstOrDefault(p => p.Id != self.Id);
            if (other == null) return;

            var hWnd = other.MainWindowHandle;
            // The handle is zero when that process has no main window, and nothing is done then.
            if (hWnd == IntPtr.Zero) return;

            // A minimised window must be restored before it can come to the front; otherwise it
            // only needs to be shown.
            if (IsIconic(hWnd))
                ShowWindow(hWnd, SW_RESTORE);
            else
                ShowWindow(hWnd, SW_SHOW);

            SetForegroundWindow(hWnd);
        }
    }
}
