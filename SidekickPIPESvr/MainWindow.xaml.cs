/*
 * Runs as a mostly hidden WPF window that connects a host process to monitor control code. On
 * start it enumerates monitors through OSD_DDCCI, fills each monitor's cached DDC items, and
 * starts a background named-pipe server. Each text line received on the inbound pipe is logged and
 * handled on the UI thread by ProcessMessageText. A Get for id 0 sends back a JSON package of
 * cached values and hotkey lists. A Set writes to monitor 0 with fixed 200 ms pauses and then
 * updates the cache. Replies and unsolicited updates go back over a separate outbound pipe, and
 * global hotkeys arrive as WM_HOTKEY through a window hook installed once the window handle
 * exists.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.IO.Pipes;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using System.Windows.Shapes;

namespace SidekickPIPESvr
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Name of the inbound pipe this server listens on. It only receives (PipeDirection.In), so
        /// all replies travel over the HostPipeName pipe instead.
        /// </summary>
        private const string OurPipeName = "SidekickPIPE";
        /// <summary>
        /// Name of the pipe SendCommandToHost connects to as a client, one connection per outgoing
        /// message.
        /// </summary>
        private const string HostPipeName = "MELNOREL";

        /// <summary>
        /// Static, so every window instance and every handler in this class works against the same
        /// monitor interface and its MonitorDev list.
        /// </summary>
        static Helper.OSD_Interface OSD_DDCCI = new Helper.OSD_Interface();

        /// <summary>
        /// Set from OSD_DDCCI.MonitorDev once monitors are found. After that, handlers read and
        /// write index 0 through both this field and OSD_DDCCI.MonitorDev.
        /// </summary>
        public List<Helper.OSD_Interface.All_Monitor> MonitorDev = new List<Helper.OSD_Interface.All_Monitor>();

        /// <summary>
        /// Directory of the running assembly, without a trailing backslash. It is used to locate
        /// helper executables started from ProcessSet and RunAIPQ.
        /// </summary>
        public static string CurrentPath;

        /// <summary>
        /// Becomes 1 once every monitor's DDC base has been filled, either in the constructor or in
        /// DoWork_Read.
        /// </summary>
        int back_work_finish = 0;
        /// <summary>
        /// First command-line argument, if any. Only the value "X" keeps the window visible.
        /// </summary>
        public string capture_flag = "";
        System.ComponentModel.BackgroundWorker BackRead = new System.ComponentModel.BackgroundWorker();
        /// <summary>
        /// Window handle captured in MainWindow_Loaded and shared with OSD_DDCCI for hotkey
        /// registration.
        /// </summary>
        private IntPtr handle = IntPtr.Zero;
        /// <summary>
        /// Stays null when no monitor was found, because the pipe server is then never started;
        /// OnClosed uses null-conditional calls for that reason.
        /// </summary>
        CancellationTokenSource _pipeCts;
        Thread _pipeThread;


        /// <summary>
        /// Standard Win32 message id posted to a window when one of its registered hotkeys is
        /// pressed.
        /// </summary>
        private const int WM_HOTKEY = 0x0312;
        private HwndSource? _source;
        private const int HOTKEY_ID = 1;
        /// <summary>
        /// Startup happens in a fixed order: single-instance check, path and logging setup, window
        /// event wiring, monitor enumeration, and finally the pipe thread. The pipe must start last
        /// so that incoming commands find MonitorDev already filled.
        /// </summary>
        public MainWindow()
        {
            // Must run before LogListBox is used, since the XAML controls only exist after
            // InitializeComponent.
            InitializeComponent();


            // Prevent multiple instances
            if (Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName).Length > 1)
            {
                // Another process with the same name is already running, so this one exits with
                // code 1 before touching monitors or pipes.
                Environment.Exit(1);
            }

            CurrentPath = System.Reflection.Assembly.GetExecutingAssembly().Location;

            // Cuts the assembly path at its last backslash to keep only the folder, for example
            // "C:\app\svr.exe" becomes "C:\app".
            int lastBackslash = CurrentPath.LastIndexOf('\\');
            CurrentPath = CurrentPath.Substring(0, lastBackslash);

            Helper.SubFunc.SetProjectName("Software\\norrano\\gcc\\MelnoRel");

            Helper.LOGGER.CheckDbgLevel();
            Helper.LOGGER.LogData("SidekickPIPE Server Start!!", ".ctor");

            // Bind the log ListBox to our ObservableCollection
            LogListBox.ItemsSource = _logItems;

            // Index 0 of GetCommandLineArgs is the program itself, so the first user argument is
            // at index 1.
            string[] commandLineArgs = System.Environment.GetCommandLineArgs();
            if (commandLineArgs.Length >= 2)
            {
                capture_flag = commandLineArgs[1];
            }

            // Unless started with "X", the window hides as soon as it loads. The handle still
            // exists, so hotkey messages keep arriving.
            if (capture_flag != "X")
            {
                // For Debug!!!
                this.Loaded += (s, e) =>
                {
                    this.Hide();
                };
            }

            // Added after the hide handler, so both run on Loaded; MainWindow_Loaded installs the
            // hotkey hook.
            this.Loaded += MainWindow_Loaded;

            // Everything below, including the pipe server, runs only when at least one monitor is
            // reported. With zero monitors the window runs without serving any commands.
            int cnt = OSD_DDCCI.GetMonitorAllInfo();
            if (cnt > 0)
            {
                MonitorDev = OSD_DDCCI.MonitorDev;

                for (int m = 0; m < MonitorDev.Count; m++)
                {
                    // Fills the cached DDC items for each monitor index. ProcessGet and ProcessSet
                    // later read these through index 0.
                    OSD_DDCCI.Monitor_FillDDCBase2(m, 0);
                }

                back_work_finish = 1;

                // The constructor already runs on the UI thread, so this Invoke executes the log
                // call inline.
                this.Dispatcher.Invoke(new Action(() =>
                {
                    AppendLog("DoWork__OK!!");
                }));

                // Start the pipe server
                _pipeCts = new CancellationTokenSource();
                // A background thread, so it does not keep the process alive when the window
                // closes. The loop itself stops on the token that OnClosed cancels.
                _pipeThread = new Thread(() => PipeServerLoop(_pipeCts.Token))
                {
                    IsBackground = true,
                    Name = "PipeServerLoop"
                };
                _pipeThread.Start();
            }
        }

        // -----------------------------------------------------------------------
        // Log helpers
        // -----------------------------------------------------------------------
        private readonly ObservableCollection<string> _logItems = new();
        /// <summary>
        /// Counts lines appended since the last clear. It drives the label text independently of
        /// _logItems.Count.
        /// </summary>
        int _messageCount = 0;

        /// <summary>
        /// Must be called on the UI thread, because it changes a bound ObservableCollection and UI
        /// controls; the pipe thread reaches it through Dispatcher.Invoke. Each line gets a local
        /// time stamp with milliseconds, for example "[14:03:07.125]  DoWork__OK!!".
        /// </summary>
        private void AppendLog(string raw)
        {
            string ts = DateTime.Now.ToString("HH:mm:ss.fff");
            string line = $"[{ts}]  {raw}";

            _logItems.Add(line);
            _messageCount++;
            // Picks singular or plural: 1 gives "1 message", 0 or 2 gives "0 messages" or "2
            // messages".
            CountLabel.Text = $"{_messageCount} message{(_messageCount == 1 ? "" : "s")}";

            // Auto-scroll to the bottom
            LogListBox.ScrollIntoView(line);
        }

        /// <summary>
        /// Clears the visible log and resets the counter. It does not touch the file log written by
        /// Helper.LOGGER.
        /// </summary>
        private void ClearButton_Click(object sender, RoutedEventArgs e)
        {
            _logItems.Clear();
            _messageCount = 0;
            CountLabel.Text = "0 messages";
        }

        // -----------------------------------------------------------------------
        // Pipe server loop — runs on a background thread
        // -----------------------------------------------------------------------
        void PipeServerLoop(CancellationToken ct)
        {
            // Serves one client at a time. Each pass creates a fresh server instance, waits for a
            // connection, reads lines until that client closes, then loops for the next client.
            while (!ct.IsCancellationRequested)
            {
                NamedPipeServerStream? server = null;
                try
                {
                    server = new NamedPipeServerStream(
                        OurPipeName,
                        PipeDirection.In,
                        NamedPipeServerStream.MaxAllowedServerInstances,
                        PipeTransmissionMode.Byte,
                        PipeOptions.Asynchronous);

                    // Blocks this thread until a client connects. Cancelling the token surfaces as
                    // OperationCanceledException, which ends the loop.
                    server.WaitForConnectionAsync(ct).Wait(ct);

                    // The using disposes the pipe once the client disconnects, so each connection
                    // gets its own instance.
                    using (server)
                    using (var reader = new StreamReader(server, Encoding.UTF8))
                    {
                        string? line;
                        // ReadLine returns null when the client closes its end, which ends this
                        // connection. Each line is one command.
                        while ((line = reader.ReadLine()) != null)
                        {
                            // Copies the line so the lambda captures this value and not the loop
                            // variable.
                            string captured = line;
                            // Invoke is synchronous, so lines are handled strictly in arrival
                            // order, and the next read waits until the UI thread has finished the
                            // current command, including its 200 ms pauses.
                            this.Dispatcher.Invoke(new Action(() =>
                            {
                                AppendLog(captured);
                                ProcessMessageText(captured);
                            }));
                        }
                    }

                    // Clears the reference once the using block has disposed the instance, so the
                    // catch below has nothing left to dispose.
                    server = null;
                }
                catch (OperationCanceledException)
                {
                    // Only cancellation stops the server; every other failure falls through to the
                    // retry below.
                    break;
                }
                catch (Exception)
                {
                    // Any other error (pipe creation, read, or dispatch) drops the current
                    // instance and retries after 500 ms. This stops a persistent error from
                    // spinning the CPU.
                    server?.Dispose();
                    Thread.Sleep(500);
                }
            }
        }

        /// <summary>
        /// Sends one line to the host pipe per call, opening and closing a new connection each
        /// time. It returns silently when the host process is not running, when connecting takes
        /// more than 2000 ms, or when the write fails. Call it on the UI thread, since it logs
        /// through AppendLog.
        /// </summary>
        public void SendCommandToHost(string cmd)
        {
            // Checks for the host process by name before connecting, so the call does not wait the
            // full connect timeout when nothing can answer.
            if (Process.GetProcessesByName("MelnoRel").Length == 0)
            {
                return;
            }

            try
            {
                // Outbound only. The host receives the message but sends nothing back on this
                // connection.
                using var client = new NamedPipeClientStream(".", HostPipeName, PipeDirection.Out, PipeOptions.None);
                client.Connect(timeout: 2000);
                using (var writer = new StreamWriter(client, Encoding.UTF8) { AutoFlush = true })
                {
                    writer.WriteLine(cmd);
                }
                // Logged only after a successful write, so the log shows what actually reached the
                // host.
                AppendLog(cmd);
            }
            catch (Exception)
            {
                // Client is offline
            }
        }

        /// <summary>
        /// The native handle exists only once the window has been created, which is why the hook
        /// and OSD_DDCCI.Wnd_Handle are set here and not in the constructor.
        /// </summary>
        private void MainWindow_Loaded(object sender, EventArgs e)
        {
            handle = new WindowInteropHelper(this).Handle;
            // ProcessGet passes this handle to RegisterHotKey_SK and UnregisterHotKey_SK, so
            // hotkeys are bound to this window.
            OSD_DDCCI.Wnd_Handle = handle;
            _source = HwndSource.FromHwnd(handle);
            // Routes every window message through WndProc, which reacts only to WM_HOTKEY.
            _source.AddHook(WndProc);

            Helper.LOGGER.LogData("MainWindow_Loaded and HotKey Hook Set!!", "MainWindow_Loaded");
        }

        /// <summary>
        /// Only monitor 0's hotkey list is checked. Every selected entry that matches fires, with
        /// no early exit, so duplicate definitions each trigger. The hook always returns zero and
        /// never sets handled, so messages continue to default processing.
        /// </summary>
        private IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            try
            {
                if (msg == WM_HOTKEY)
                {
                    // For WM_HOTKEY, wParam carries the id the hotkey was registered with. It is
                    // compared against reg, the id that ProcessGet passes to RegisterHotKey_SK.
                    int fsModifiers = wParam.ToInt32();

                    // For WM_HOTKEY, the low word of lParam holds the modifier flags and the high
                    // word the virtual key. These are matched against ctrl and vk_key, which were
                    // used at registration.
                    uint LoWord = (uint)(((int)lParam) & 0xFFFF);
                    uint HiWord = (uint)(((int)lParam >> 16) & 0xFFFF);

                    for (int i = 0; i < OSD_DDCCI.MonitorDev[0].monitor_hotkey.Count; i++)
                    {
                        if ((OSD_DDCCI.MonitorDev[0].monitor_hotkey[i].reg == fsModifiers) &&
                            (OSD_DDCCI.MonitorDev[0].monitor_hotkey[i].vk_key == HiWord) &&
                            (OSD_DDCCI.MonitorDev[0].monitor_hotkey[i].ctrl == LoWord) &&
                            (OSD_DDCCI.MonitorDev[0].monitor_hotkey[i].selected == 1))
                        {
                            try
                            {
                                // Applies the hotkey's DDC action first, then reports the cached
                                // value of the related item to the host. A failure in either is
                                // logged and does not stop the other matching entries.
                                OSD_DDCCI.SetHotKeyFun(OSD_DDCCI.MonitorDev[0].monitor_hotkey[i].DDC_ID, OSD_DDCCI.MonitorDev[0].monitor_hotkey[i].DDC_value, MonitorDev[0].monitor_hotkey[i].title);
                                ChangeHotKeyMapDDC_Send2Host(OSD_DDCCI.MonitorDev[0].monitor_hotkey[i].title, OSD_DDCCI.MonitorDev[0].monitor_hotkey[i].DDC_value);
                            }
                            catch (Exception ex)
                            {
                                Helper.LOGGER.LogData("WndProc error : " + ex.Message, "WndProc");
                            }
                        }
                    }
                }

                return IntPtr.Zero;
            }
            catch
            {
                return IntPtr.Zero;
            }
        }

        /// <summary>
        /// Tries the command as a MonitorCmd first. Get and Set are dispatched by ItemID. Any other
        /// parsed Cmd is re-parsed as a MonitorPkg ambient-light update. Unparseable text is
        /// ignored, and every exception is logged here, so one bad line never stops the pipe loop.
        /// </summary>
        void ProcessMessageText(string command)
        {
            try
            {
                if (!Monitor_Comm_Lib.MonitorCmd.TryParse(command, out var osd) || osd is null)
                {
                    return;
                }

                // Only ItemID 0 produces a reply; ProcessGet ignores other ids.
                if (Monitor_Comm_Lib.CMD_Order.Get == osd.Cmd)
                {
                    ProcessGet(osd.ItemID, osd.ItemDataOrTemp);
                }
                else if (Monitor_Comm_Lib.CMD_Order.Set == osd.Cmd)
                {
                    // ItemID 199 carries a hotkey edit as JSON in ItemDataOrTemp. ItemID 184 needs
                    // a three-step write. Every other id goes through ProcessSet.
                    if (osd.ItemID == 199)
                    {
                        ProcessHotkeyC7(osd);
                    }
                    else if (osd.ItemID == 184)
                    {
                        // Sends three writes with 200 ms pauses: code 144 with 0, then code 185
                        // with a packed word, then code 184 with ItemValue. Unlike ProcessSet,
                        // this path does not update the cached current value.
                        OSD_DDCCI.SetMonitorFunc(144, 0);  // Trigger OSD cmd
                        Thread.Sleep(200);
                        // ItemDataOrTemp must hold at least four characters, otherwise Substring
                        // throws and the command is only logged.
                        string subdatahexa1 = osd.ItemDataOrTemp.Substring(0, 2);  // Extract the first two characters
                        string subdatahexa2 = osd.ItemDataOrTemp.Substring(2, 2);  // Extract the next two characters

                        // Convert.ToByte parses each pair as decimal text, so "1203" yields 12 and
                        // 3.
                        byte hexabyte1 = Convert.ToByte(subdatahexa1);
                        byte hexabyte2 = Convert.ToByte(subdatahexa2);
                        // Packs the first pair into the high byte and the second into the low
                        // byte: 12 and 3 give (12 << 8) | 3 = 3075.
                        ushort OSDdatabyte = (ushort)((hexabyte1 << 8) | hexabyte2);
                        OSD_DDCCI.SetMonitorFunc(185, OSDdatabyte);       // Send OSD Data
                        Thread.Sleep(200);
                        OSD_DDCCI.SetMonitorFunc(184, osd.ItemValue);     // Send OSD cmd
                        Thread.Sleep(200);
                    }
                    else
                    {
                        ProcessSet(osd.ItemID, osd.ItemValue);
                    }

                }
                else
                {
                    // From old AIPQ control Ambient light, PIPE Server should update to current!!!
                    if (!Helper.MonitorPkg.TryParse(command, out var oAmbientLight) || oAmbientLight == null)
                    {
                        // Text that parses as a MonitorPkg is the only other accepted form;
                        // anything else is dropped.
                        return;
                    }

                    // A package with Id 3 updates only the cached current value of item 177 from
                    // Items[0]; nothing is written to the monitor. An empty Items list throws and
                    // is logged.
                    if (oAmbientLight.Id == 3)
                    {
                        if (MonitorDev[0].monitor_ddc != null)
                        {
                            for (int i = 0; i < MonitorDev[0].monitor_ddc.Count; i++)
                            {
                                if (MonitorDev[0].monitor_ddc[i].ItemID == 177)
                                {
                                    // The entry is read out, changed, and stored back at every
                                    // level, so the new current value lands in the list that later
                                    // Get replies read.
                                    Helper.OSD_Interface.All_Monitor b = OSD_DDCCI.MonitorDev[0];
                                    Helper.OSD_Interface.DDCCI d = b.monitor_ddc[i];
                                    d.current = oAmbientLight.Items[0].ItemValue;
                                    b.monitor_ddc[i] = d;
                                    MonitorDev[0] = b;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Helper.LOGGER.LogData("ProcessMessageText error : " + ex.Message, "ProcessMessageText");
            }
        }

        /// <summary>
        /// Appends one entry for each cached DDC item on monitor 0 whose ItemID lies in st..ed
        /// inclusive, in id order. Fill_ID0(209, 214) scans six ids. Ids with no cached item are
        /// skipped, and duplicate cached ids add duplicate entries. On an exception it returns,
        /// keeping what was already added.
        /// </summary>
        private void Fill_ID0(int st, int ed, ref List<Helper.MonitorItemS> items)
        {
            try
            {
                for (int i = st; i < (ed + 1); i++)
                {
                    for (int j = 0; j < MonitorDev[0].monitor_ddc.Count; j++)
                    {
                        if (MonitorDev[0].monitor_ddc[j].ItemID == i)
                        {
                            items.Add(new Helper.MonitorItemS()
                            {
                                ItemID = i,
                                ItemValue = MonitorDev[0].monitor_ddc[j].current
                            });
                        }
                    }
                }
            }
            catch (Exception)
            {
                return;
            }
        }
        /// <summary>
        /// Only id 0 is answered. It builds the "Global" package (Id 0) and sends it to the host.
        /// As a side effect it unregisters unselected hotkeys and registers selected ones with the
        /// OS, so each Get(0) refreshes the live hotkey bindings. ItemDataorTemp is not read.
        /// </summary>
        void ProcessGet(int id, string ItemDataorTemp)
        {
            string strbuild = "";
            try
            {
                Helper.MonitorPkg pkg = new Helper.MonitorPkg();
                List<Helper.MonitorItemS> items = new List<Helper.MonitorItemS>();
                List<Monitor_Comm_Lib.IXTELIO_Item_Name> list = new List<Monitor_Comm_Lib.IXTELIO_Item_Name>();
                byte timerMode = 0;
                int timerValue = 0;

                // Items 160-163 carry text fields in ItemName, not numeric values.
                if (id == 0)
                {
                    items.Add(new Helper.MonitorItemS() { ItemID = 160, ItemName = MonitorDev[0].model_name_extra });
                    items.Add(new Helper.MonitorItemS() { ItemID = 161, ItemName = MonitorDev[0].model_description });
                    items.Add(new Helper.MonitorItemS() { ItemID = 162, ItemName = MonitorDev[0].resolution });
                    items.Add(new Helper.MonitorItemS() { ItemID = 163, ItemName = MonitorDev[0].HZ });

                    // The ranges are appended in this order, so item 177-183 entries come after
                    // the 208-214 entries in the reply.
                    Fill_ID0(165, 174, ref items);
                    Fill_ID0(208, 214, ref items);
                    Fill_ID0(177, 183, ref items);

                    // If several cached items share an id, the last one wins. If 184 or 2945 is
                    // absent, the value stays 0.
                    for (int i = 0; i < MonitorDev[0].monitor_ddc.Count; i++)
                    {
                        if (MonitorDev[0].monitor_ddc[i].ItemID == 184)
                        {
                            // The cast keeps only the low byte, for example a cached 300 becomes
                            // 44.
                            timerMode = (byte)MonitorDev[0].monitor_ddc[i].current;
                        }
                        if (MonitorDev[0].monitor_ddc[i].ItemID == 2945)
                        {
                            timerValue = MonitorDev[0].monitor_ddc[i].current;
                        }
                    }
                    // Item 184 combines two cached values: its own current value in ItemValue and
                    // item 2945's current value in ItemDefaultValue.
                    items.Add(new Helper.MonitorItemS() { ItemID = 184, ItemValue = timerMode, ItemDefaultValue = timerValue });

                    // Item 196 lists every hotkey title with its list index as Id, whether
                    // selected or not.
                    for (int i = 0; i < OSD_DDCCI.MonitorDev[0].monitor_hotkey.Count; i++)
                    {
                        list.Add(new Monitor_Comm_Lib.IXTELIO_Item_Name() { Name = OSD_DDCCI.MonitorDev[0].monitor_hotkey[i].title, Id = i });
                    }

                    // Unregistering happens before the registration loop below, so a binding that
                    // was deselected is released before the selected ones are bound again.
                    for (int i = 0; i < OSD_DDCCI.MonitorDev[0].monitor_hotkey.Count; i++)
                    {
                        if (OSD_DDCCI.MonitorDev[0].monitor_hotkey[i].selected == 0)
                        {
                            OSD_DDCCI.UnregisterHotKey_SK(OSD_DDCCI.Wnd_Handle, OSD_DDCCI.MonitorDev[0].monitor_hotkey[i].reg);
                        }
                    }

                    // Each list below is serialized to JSON and placed in ItemDateOrTemplate of
                    // its own item: 196 for hotkey titles, 197 for modifier names, 198 for key
                    // names.
                    Helper.MonitorItemS h196 = new Helper.MonitorItemS() { ItemID = 196, ItemValue = 0, ItemDateOrTemplate = Monitor_Comm_Lib.JsonFunc.Serialize(list), ItemEnabled = 1 };
                    items.Add(h196);

                    list = new List<Monitor_Comm_Lib.IXTELIO_Item_Name>();
                    // Reuses list as a fresh instance, so item 196's JSON, already serialized, is
                    // not affected.
                    for (int i = 0; i < OSD_DDCCI.CTRL_ALL.Count; i++)
                    {
                        list.Add(new Monitor_Comm_Lib.IXTELIO_Item_Name() { Name = OSD_DDCCI.CTRL_ALL[i].alpha, Id = OSD_DDCCI.CTRL_ALL[i].id });
                    }
                    Helper.MonitorItemS h197 = new Helper.MonitorItemS() { ItemID = 197, ItemValue = 0, ItemDateOrTemplate = Monitor_Comm_Lib.JsonFunc.Serialize(list), ItemEnabled = 1 };
                    items.Add(h197);

                    list = new List<Monitor_Comm_Lib.IXTELIO_Item_Name>();
                    for (int i = 0; i < OSD_DDCCI.VK_ALL.Count; i++)
                    {
                        list.Add(new Monitor_Comm_Lib.IXTELIO_Item_Name() { Name = OSD_DDCCI.VK_ALL[i].alpha, Id = OSD_DDCCI.VK_ALL[i].id });
                    }
                    Helper.MonitorItemS h198 = new Helper.MonitorItemS() { ItemID = 198, ItemValue = 0, ItemDateOrTemplate = Monitor_Comm_Lib.JsonFunc.Serialize(list), ItemEnabled = 1 };
                    items.Add(h198);

                    // Item 199 lists only selected hotkeys, with their own id and the combo
                    // selections, and the same loop registers each of them with the OS.
                    List<Monitor_Comm_Lib.HotKeyItem> lstHotkeyOut = new List<Monitor_Comm_Lib.HotKeyItem>();
                    for (int i = 0; i < OSD_DDCCI.MonitorDev[0].monitor_hotkey.Count; i++)
                    {
                        if (OSD_DDCCI.MonitorDev[0].monitor_hotkey[i].selected == 1)
                        {
                            lstHotkeyOut.Add(new Monitor_Comm_Lib.HotKeyItem() { Id = OSD_DDCCI.MonitorDev[0].monitor_hotkey[i].id, Name= OSD_DDCCI.MonitorDev[0].monitor_hotkey[i].title, Combo1Select = OSD_DDCCI.MonitorDev[0].monitor_hotkey[i].ctrl_combo_id, Combo2Select = OSD_DDCCI.MonitorDev[0].monitor_hotkey[i].vk_key_combo_id });
                            // Registers with the hotkey's reg as the id, ctrl as modifiers and
                            // vk_key as the key. WndProc matches incoming WM_HOTKEY messages
                            // against these same three values.
                            OSD_DDCCI.RegisterHotKey_SK(OSD_DDCCI.Wnd_Handle, OSD_DDCCI.MonitorDev[0].monitor_hotkey[i].reg, (uint)OSD_DDCCI.MonitorDev[0].monitor_hotkey[i].ctrl, (uint)OSD_DDCCI.MonitorDev[0].monitor_hotkey[i].vk_key);
                        }
                    }

                    items.Add(new Helper.MonitorItemS()
                    {
                        ItemID = 199,
                        ItemValue = 0,
                        ItemDateOrTemplate = Monitor_Comm_Lib.JsonFunc.Serialize(lstHotkeyOut),
                        ItemEnabled = 1
                    });

                    pkg.Id = 0;
                    pkg.Name = "Global";
                    pkg.Items = items;
                    // Serialized once, then both logged and sent. This runs on the UI thread, so
                    // the Invoke below runs inline.
                    strbuild = Monitor_Comm_Lib.JsonFunc.Serialize(pkg);
                    this.Dispatcher.Invoke(new Action(() =>
                    {
                        AppendLog(strbuild);
                    }));
                    SendCommandToHost(strbuild);
                }
            }
            catch (Exception ex)
            {
                Helper.LOGGER.LogData("ProcessGet error : " + ex.Message, "ProcessGet");
            }
        }

        /// <summary>
        /// Starts the helper executable from CurrentPath with the model string as its arguments,
        /// without a window. It returns true as soon as a process object is returned; it neither
        /// waits for the process nor keeps it. Any start failure returns false.
        /// </summary>
        private bool RunAIPQ(string model)
        {
            try
            {
                ProcessStartInfo runProc = new ProcessStartInfo();
                // Path.Combine inserts the separator between the folder and the file name, because
                // CurrentPath has no trailing backslash.
                runProc.FileName = System.IO.Path.Combine(CurrentPath, "AIPQ.exe");
                runProc.Arguments = model;
                runProc.CreateNoWindow = true;    // CAUTION: ONLY use Path.Combine for CMD running on SYSTEM account
                runProc.UseShellExecute = false;
                runProc.WindowStyle = ProcessWindowStyle.Hidden;

                // The using releases only this process object; the started process keeps running.
                using (Process exeProcess = Process.Start(runProc))
                if(exeProcess != null)
                {
                    return true;
                }

            }
            catch (Exception)
            {
                return false;
            }

            return false;
        }

        /// <summary>
        /// Kills every process with the given name and waits for each to exit. A Win32Exception
        /// from one process is ignored and the loop continues. Other exceptions go to the caller.
        /// </summary>
        public static void KillProcessByName(string processName)
        {
            Process[] processes = Process.GetProcessesByName(processName);
            foreach (var process in processes)
            {
                try
                {
                    process.Kill();
                    process.WaitForExit();

                }
                catch (Win32Exception)
                {

                }
            }
        }
	
        /// <summary>
        /// Chooses the path by the monitor's HW_PQ flag. When it is 1, only turning on does
        /// anything: it writes code 0x9D with 0x0E. Otherwise on starts the helper with
        /// Soc_ProductID and off kills it by name. All errors are swallowed.
        /// </summary>
        private void SetAutoPQ(int on_off)
        {
            try
            {
                Helper.OSD_Interface.All_Monitor Act_Monitor = OSD_DDCCI.MonitorDev[0];
                if (Act_Monitor.HW_PQ == 1)
                {
                    // Use NPU
                    if (on_off == 1)    // Auto
                    {
                        OSD_DDCCI.SetMonitorFunc(0x9D, 0x0000000E);
                        Thread.Sleep(200);
                    }
                }
                else
                {
                    // Use SW
                    if (on_off == 1)
                    {
                        RunAIPQ(Act_Monitor.Soc_ProductID);
                    }
                    else
                    {
                        KillProcessByName("AIPQ");
                    }
                }


            }
            catch
            {

            }
        }
        /// <summary>
        /// Writes one item to monitor 0, then stores the same value as the item's cached current.
        /// Ids without a case still update the cache if a matching cached item exists. Errors are
        /// logged, and a failure in the write step also skips the cache update.
        /// </summary>
        void ProcessSet(int id, int value)
        {
            try
            {
                Helper.OSD_Interface.All_Monitor Act_Monitor = OSD_DDCCI.MonitorDev[0];

                // Most cases first write code 0x90 with 0x01 or 0x00, pause 200 ms, and then write
                // the item's own code. Which prefix each id uses is fixed per case.
                switch (id)
                {
                    case 164:
                        OSD_DDCCI.SetMonitorFunc(0x90, 0x01);
                        Thread.Sleep(200);
                        OSD_DDCCI.SetMonitorFunc(0x97, value);
                        break;
                    case 165:
                        OSD_DDCCI.SetMonitorFunc(0x90, 0x01);
                        Thread.Sleep(200);
                        OSD_DDCCI.SetMonitorFunc(0x98, value);
                        break;
                    case 166:
                        OSD_DDCCI.SetMonitorFunc(0x90, 0x01);
                        Thread.Sleep(200);
                        OSD_DDCCI.SetMonitorFunc(0x99, value);
                        break;
                    case 167:
                        OSD_DDCCI.SetMonitorFunc(0x90, 0x01);
                        Thread.Sleep(200);
                        OSD_DDCCI.SetMonitorFunc(0x9A, value);
                        break;
                    case 168:
                        OSD_DDCCI.SetMonitorFunc(0x90, 0x01);
                        Thread.Sleep(200);
                        OSD_DDCCI.SetMonitorFunc(0x9B, value);
                        break;
                    case 169:
                        OSD_DDCCI.SetMonitorFunc(0x90, 0x01);
                        Thread.Sleep(200);
                        OSD_DDCCI.SetMonitorFunc(0x9C, value);
                        break;
                    case 170:
                        OSD_DDCCI.SetMonitorFunc(0x90, 0x01);
                        Thread.Sleep(200);
                        OSD_DDCCI.SetMonitorFunc(0x96, value);
                        break;
                    case 171:
                        OSD_DDCCI.SetMonitorFunc(0x90, 0x01);
                        Thread.Sleep(200);
                        OSD_DDCCI.SetMonitorFunc(0x95, value);
                        break;
                    case 172:
                        OSD_DDCCI.SetMonitorFunc(0x90, 0x00);
                        Thread.Sleep(200);
                        // Converts the incoming value in steps of five: 20 gives 20 / 5 - 1 = 3,
                        // and values below 5 give -1.
                        int osdDisplayTime = (value / 5) - 1;
                        OSD_DDCCI.SetMonitorFunc(0x30, osdDisplayTime);
                        break;
                    case 173:
                        OSD_DDCCI.SetMonitorFunc(0x90, 0x00);
                        // Integer division by 20: 60 gives 3 and 19 gives 0. Here the division
                        // happens before the pause, unlike the other cases.
                        int osdTransparency = value / 20;
                        Thread.Sleep(200);
                        OSD_DDCCI.SetMonitorFunc(0x2F, osdTransparency);
                        break;
                    case 174:
                        OSD_DDCCI.SetMonitorFunc(0x90, 0x01);
                        Thread.Sleep(200);
                        OSD_DDCCI.SetMonitorFunc(0x94, value);
                        break;
                    // Starts the helper executable from CurrentPath with a visible window. No
                    // monitor code is written; only the cache update below applies.
                    case 176:       // Launch SelectXY
                        Process.Start(new ProcessStartInfo
                        {
                            FileName = CurrentPath + "\\" + "SelectXY.exe",
                            Arguments = " ",
                            WindowStyle = ProcessWindowStyle.Normal,
                        });
                        break;

                    case 177:
                        OSD_DDCCI.SetMonitorFunc(0x90, 0x01);
                        Thread.Sleep(200);
                        OSD_DDCCI.SetMonitorFunc(0x92, value);
                        break;
                    case 178:
                        // Inverts and scales the value: 30 gives (90 - 30) / 20 = 3, and 90 gives
                        // 0. Values above 90 go negative before dividing, so 150 gives -60 / 20 =
                        // -3.
                        int overlayTransparency = 90 - value;
                        overlayTransparency /= 20;
                        OSD_DDCCI.SetMonitorFunc(0x90, 0x01);
                        Thread.Sleep(200);
                        OSD_DDCCI.SetMonitorFunc(0x91, overlayTransparency);
                        break;
                    case 179:
                        OSD_DDCCI.SetMonitorFunc(0x90, 0x00);
                        Thread.Sleep(200);
                        OSD_DDCCI.SetMonitorFunc(0x37, value);
                        break;
                    // Item 180 writes the 0x90 prefix twice, first with 0x01 and then with 0x02,
                    // each followed by a pause.
                    case 180:
                        OSD_DDCCI.SetMonitorFunc(0x90, 0x01);
                        Thread.Sleep(200);
                        OSD_DDCCI.SetMonitorFunc(0x90, 0x02);
                        Thread.Sleep(200);
                        OSD_DDCCI.SetMonitorFunc(0x93, value);
                        break;
                    case 181:
                        OSD_DDCCI.SetMonitorFunc(0x90, 0x00);
                        Thread.Sleep(200);
                        OSD_DDCCI.SetMonitorFunc(0x0A, value);
                        break;
                    case 182:
                        OSD_DDCCI.SetMonitorFunc(0x90, 0x00);
                        Thread.Sleep(200);
                        OSD_DDCCI.SetMonitorFunc(0x2B, value);
                        break;
                    case 183:
                        OSD_DDCCI.SetMonitorFunc(0x90, 0x00);
                        Thread.Sleep(200);
                        OSD_DDCCI.SetMonitorFunc(0x22, value);
                        break;
                    // Value 12 switches to automatic mode through SetAutoPQ and writes nothing
                    // else. Any other value first turns automatic mode off.
                    case 208:
                        OSD_DDCCI.SetMonitorFunc(0x90, 0x00);
                        Thread.Sleep(200);
                        if (value == 12)        // NPU AUTO
                        {
                            SetAutoPQ(0x01);
                        }
                        else
                        {
                            SetAutoPQ(0x00);

                            // Values 10 and 11 are swapped before writing. Because value itself
                            // changes, the swapped number is also what the cache stores: an
                            // incoming 10 is written and cached as 11.
                            if (value == 10)
                                value = 11;
                            else if (value == 11)
                                value = 10;

                            OSD_DDCCI.SetMonitorFunc(0x9D, value);
                            Thread.Sleep(200);
                            // After the swap this fires when the incoming value was 10. It
                            // re-reads and reports the six items 209-214.
                            if (value == 11)
                            {
                                // From ADAT to Text!
                                PictureMode_Send2Host();
                            }  
                        }
                        break;
                    case 209:
                        OSD_DDCCI.SetMonitorFunc(0x90, 0x00);
                        Thread.Sleep(200);
                        OSD_DDCCI.SetMonitorFunc(0x03, value);
                        break;
                    case 210:
                        OSD_DDCCI.SetMonitorFunc(0x90, 0x00);
                        Thread.Sleep(200);
                        OSD_DDCCI.SetMonitorFunc(0xA0, value);
                        break;
                    case 211:
                        OSD_DDCCI.SetMonitorFunc(0x90, 0x00);
                        Thread.Sleep(200);
                        OSD_DDCCI.SetMonitorFunc(0xA1, value);
                        break;
                    case 212:
                        OSD_DDCCI.SetMonitorFunc(0x90, 0x00);
                        Thread.Sleep(200);
                        OSD_DDCCI.SetMonitorFunc(0x08, value);
                        break;
                    case 213:
                        OSD_DDCCI.SetMonitorFunc(0x90, 0x00);
                        Thread.Sleep(200);
                        OSD_DDCCI.SetMonitorFunc(0xA2, value);
                        break;
                    case 214:
                        OSD_DDCCI.SetMonitorFunc(0x90, 0x00);
                        Thread.Sleep(200);
                        OSD_DDCCI.SetMonitorFunc(0x0B, value);
                        break;
                    default:
                        break;
                }

                // The cache update runs for every id, after the switch, whether or not a case
                // matched.
                if (Act_Monitor.monitor_ddc != null)
                {
                    for (int i = 0; i < Act_Monitor.monitor_ddc.Count; i++)
                    {
                        if (Act_Monitor.monitor_ddc[i].ItemID == id)
                        {
                            Helper.OSD_Interface.DDCCI b = Act_Monitor.monitor_ddc[i];
                            b.current = value;
                            Act_Monitor.monitor_ddc[i] = b;
                            break;
                        }
                    }
                }
                // Stores the changed entry back so later Get replies and hotkey reports see the
                // new value.
                MonitorDev[0] = Act_Monitor;
            }
            catch (Exception ex)
            {
                Helper.LOGGER.LogData("ProcessSet error : " + ex.Message, "ProcessSet");
            }
        }

        /// <summary>
        /// Reads items 209-214 back from monitor 0, stores each result as its cached current value,
        /// then sends them to the host as the "AIVisual" package (Id 2). Exceptions are not caught
        /// here; they reach the caller's handler.
        /// </summary>
        private void PictureMode_Send2Host()
        {
            Helper.OSD_Interface.All_Monitor Act_Monitor = OSD_DDCCI.MonitorDev[0];
            string returnData = "";
            for (int i = 0; i < Act_Monitor.monitor_ddc.Count; i++)
            {
                Helper.OSD_Interface.DDCCI b = Act_Monitor.monitor_ddc[i];

                switch (Act_Monitor.monitor_ddc[i].ItemID)
                {
                    case 209:
                    case 210:
                    case 211:
                    case 212:
                    case 213:
                    case 214:
                        // GetMonitorFunc returns text, which Convert.ToUInt16 parses as decimal;
                        // text that is not a number throws.
                        returnData = OSD_DDCCI.GetMonitorFunc(Act_Monitor.monitor_ddc[i].ItemID);
                        b.current = Convert.ToUInt16(returnData);          // Return Hexa 
                        Act_Monitor.monitor_ddc[i] = b;
                        break;
                }
            }
            MonitorDev[0] = Act_Monitor;

            Helper.MonitorPkg pkg = new Helper.MonitorPkg();
            List<Helper.MonitorItemS> items = new List<Helper.MonitorItemS>();

            // Built from the cache just refreshed above, so the package holds the values read from
            // the monitor.
            Fill_ID0(209, 214, ref items);
            pkg.Id = 2;
            pkg.Name = "AIVisual";
            pkg.Items = items;
            string strbuild = Monitor_Comm_Lib.JsonFunc.Serialize(pkg);
            this.Dispatcher.Invoke(new Action(() =>
            {
                AppendLog(strbuild);
            }));
            SendCommandToHost(strbuild);
        }

        /// <summary>
        /// Applies one hotkey edit: it deserializes a HotKeyItem from ItemDataOrTemp and passes it,
        /// with the command's Action, to RefreshHOTKEY for the file matching the monitor's
        /// HOTKEY_Type. It then reloads hotkeys for the active monitor. In this class, OS
        /// registration of the result happens only on the next Get(0).
        /// </summary>
        void ProcessHotkeyC7(Monitor_Comm_Lib.MonitorCmd osd)
        {
            try
            {
                Monitor_Comm_Lib.HotKeyItem ItemOut = Monitor_Comm_Lib.JsonFunc.Deserialize<Monitor_Comm_Lib.HotKeyItem>(osd.ItemDataOrTemp);
                // HOTKEY_Type 0 maps to "HOTKEY.xml", 0x0A to "HOTKEY_10.xml", and 1-9 to
                // "HOTKEY_n.xml". Any other type refreshes no file, but the reload at the end
                // still runs.
                if (OSD_DDCCI.MonitorDev[0].HOTKEY_Type == 0x00)   // Picture
                {
                    OSD_DDCCI.RefreshHOTKEY("HOTKEY.xml", (int)osd.Action, ItemOut.Id, ItemOut.Name, ItemOut.Combo1Select, ItemOut.Combo2Select);
                }
                else if (OSD_DDCCI.MonitorDev[0].HOTKEY_Type == 0x0A)   // AIVisual
                {
                    OSD_DDCCI.RefreshHOTKEY("HOTKEY_10.xml", (int)osd.Action, ItemOut.Id, ItemOut.Name, ItemOut.Combo1Select, ItemOut.Combo2Select);
                }
                else if (OSD_DDCCI.MonitorDev[0].HOTKEY_Type == 0x01)
                {
                    OSD_DDCCI.RefreshHOTKEY("HOTKEY_1.xml", (int)osd.Action, ItemOut.Id, ItemOut.Name, ItemOut.Combo1Select, ItemOut.Combo2Select);
                }
                else if (OSD_DDCCI.MonitorDev[0].HOTKEY_Type == 0x02)
                {
                    OSD_DDCCI.RefreshHOTKEY("HOTKEY_2.xml", (int)osd.Action, ItemOut.Id, ItemOut.Name, ItemOut.Combo1Select, ItemOut.Combo2Select);
                }
                else if (OSD_DDCCI.MonitorDev[0].HOTKEY_Type == 0x03)
                {
                    OSD_DDCCI.RefreshHOTKEY("HOTKEY_3.xml", (int)osd.Action, ItemOut.Id, ItemOut.Name, ItemOut.Combo1Select, ItemOut.Combo2Select);
                }
                else if (OSD_DDCCI.MonitorDev[0].HOTKEY_Type == 0x04)
                {
                    OSD_DDCCI.RefreshHOTKEY("HOTKEY_4.xml", (int)osd.Action, ItemOut.Id, ItemOut.Name, ItemOut.Combo1Select, ItemOut.Combo2Select);
                }
                else if (OSD_DDCCI.MonitorDev[0].HOTKEY_Type == 0x05)
                {
                    OSD_DDCCI.RefreshHOTKEY("HOTKEY_5.xml", (int)osd.Action, ItemOut.Id, ItemOut.Name, ItemOut.Combo1Select, ItemOut.Combo2Select);
                }
                else if (OSD_DDCCI.MonitorDev[0].HOTKEY_Type == 0x06)
                {
                    OSD_DDCCI.RefreshHOTKEY("HOTKEY_6.xml", (int)osd.Action, ItemOut.Id, ItemOut.Name, ItemOut.Combo1Select, ItemOut.Combo2Select);
                }
                else if (OSD_DDCCI.MonitorDev[0].HOTKEY_Type == 0x07)
                {
                    OSD_DDCCI.RefreshHOTKEY("HOTKEY_7.xml", (int)osd.Action, ItemOut.Id, ItemOut.Name, ItemOut.Combo1Select, ItemOut.Combo2Select);
                }
                else if (OSD_DDCCI.MonitorDev[0].HOTKEY_Type == 0x08)
                {
                    OSD_DDCCI.RefreshHOTKEY("HOTKEY_8.xml", (int)osd.Action, ItemOut.Id, ItemOut.Name, ItemOut.Combo1Select, ItemOut.Combo2Select);
                }
                else if (OSD_DDCCI.MonitorDev[0].HOTKEY_Type == 0x09)
                {
                    OSD_DDCCI.RefreshHOTKEY("HOTKEY_9.xml", (int)osd.Action, ItemOut.Id, ItemOut.Name, ItemOut.Combo1Select, ItemOut.Combo2Select);
                }

                OSD_DDCCI.Hotkey2Monitor_Load(OSD_DDCCI.Monitor_act_Index);
            }
            catch (Exception ex)
            {
                Helper.LOGGER.LogData("ProcessHotkeyC7 error : " + ex.Message, "ProcessHotkeyC7");
            }
        }
        /// <summary>
        /// Maps a hotkey title to one item code and group, then sends that item's cached current
        /// value as a one-item package; value is not read. "Brightness +" sends item 210 in group
        /// 2, for example. An unknown title leaves ItemCode 0, so something is sent only if an item
        /// with id 0 is cached.
        /// </summary>
        void ChangeHotKeyMapDDC_Send2Host(string hotkeyTitle, int value)
        {
            Helper.MonitorPkg pkg = new Helper.MonitorPkg();
            List<Helper.MonitorItemS> items = new List<Helper.MonitorItemS>();
            byte ItemCode = 0;
            int GroupCode = 0;
            string GroupName = "";
            switch (hotkeyTitle)
            {
                case "Timer (Start/Reset)":
                case "Timer (OFF)":
                    ItemCode = 184;
                    GroupCode = 3;
                    GroupName = "Game";
                    break;
                case "Refresh Rate (ON/OFF)":
                    ItemCode = 183;
                    GroupCode = 3;
                    GroupName = "Game";
                    break;
                case "Crosshair (ON/OFF)":
                    ItemCode = 179;
                    GroupCode = 3;
                    GroupName = "Game";
                    break;
                case "AIM Stabilizer (ON/OFF)":
                    ItemCode = 181;
                    GroupCode = 3;
                    GroupName = "Game";
                    break;
                case "Brightness +":
                case "Brightness -":
                    ItemCode = 210;
                    GroupCode = 2;
                    GroupName = "AIVisaual";
                    break;
                case "Tactical HUD (ON/OFF)":
                    ItemCode = 177;
                    GroupCode = 3;
                    GroupName = "Game";
                    break;
                case "Crosshair Color Adapt (ON/OFF)":
                    ItemCode = 180;
                    GroupCode = 3;
                    GroupName = "Game";
                    break;
                default:
                    break;
            }

            // Only the first cached item with the code is reported; the method returns right after
            // sending.
            if (MonitorDev[0].monitor_ddc != null)
            {
                for (int i = 0; i < MonitorDev[0].monitor_ddc.Count; i++)
                {
                    if (MonitorDev[0].monitor_ddc[i].ItemID == ItemCode)
                    {
                        items.Add(new Helper.MonitorItemS()
                        {
                            ItemID = ItemCode,
                            ItemValue = MonitorDev[0].monitor_ddc[i].current
                        });
                        pkg.Id = GroupCode;
                        pkg.Name = GroupName;
                        pkg.Items = items;

                        string strbuild = Monitor_Comm_Lib.JsonFunc.Serialize(pkg);

                        this.Dispatcher.Invoke(new Action(() =>
                        {
                            AppendLog(strbuild);
                        }));

                        SendCommandToHost(strbuild);

                        return;
                    }
                }
            }
        }
        /// <summary>
        /// Repeats the constructor's monitor fill. As a BackgroundWorker DoWork handler it runs off
        /// the UI thread, so logging goes through Dispatcher.Invoke.
        /// </summary>
        private void DoWork_Read(object sender, DoWorkEventArgs e)
        {
            // Refreshes MonitorDev from OSD_DDCCI.MonitorDev before filling, so the loop count
            // matches the monitors OSD_DDCCI currently holds.
            MonitorDev = OSD_DDCCI.MonitorDev;

            for (int m = 0; m < MonitorDev.Count; m++)
            {
                OSD_DDCCI.Monitor_FillDDCBase2(m, 0);
            }
            back_work_finish = 1;
            this.Dispatcher.Invoke(new Action(() =>
            {
                AppendLog("DoWork__OK!!");
                Helper.LOGGER.LogData("DoWork__OK!!", "DoWork_Read");
            }));
        }

        /// <summary>
        /// Stops the pipe loop by cancelling its token, which ends a pending connection wait. The
        /// thread is a background thread, so it does not keep the process alive if it is still
        /// busy.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            // Both calls are null-conditional because the token source exists only when monitors
            // were found at startup.
            _pipeCts?.Cancel();
            _pipeCts?.Dispose();
            Helper.LOGGER.LogData("Application Closed", "OnClosed");
            base.OnClosed(e);
        }

    }
}
