/*
 * Declares user32 entry points for listing display devices, reading their modes and changing them,
 * along with the ANSI DEVMODE and DISPLAY_DEVICE layouts they marshal and enums for their flags
 * and return codes. A DEVMODE filled by EnumDisplaySettings can be edited and passed back by ref
 * to ChangeDisplaySettings or ChangeDisplaySettingsEx.
 */
using System;
using System.Runtime.InteropServices;

namespace SidekickPIPESvr.Helper
{
    internal class NativeMethods
    {
        /// <summary>
        /// Values for DEVMODE.dmDisplayOrientation: 0, 1, 2 and 3 stand for rotation by 0, 90, 180
        /// and 270 degrees.
        /// </summary>
        public const int DMDO_DEFAULT = 0;
        public const int DMDO_90 = 1;
        public const int DMDO_180 = 2;
        public const int DMDO_270 = 3;

        /// <summary>
        /// Passed as iModeNum to EnumDisplaySettings to read the mode in use; the indices 0, 1, 2
        /// and on list supported modes until the call returns 0.
        /// </summary>
        public const int ENUM_CURRENT_SETTINGS = -1;

        #region System.Display

        /// <summary>
        /// Change display setting
        /// https://msdn.microsoft.com/en-us/library/windows/desktop/dd183413(v=vs.85).aspx
        /// </summary>
        [DllImport("User32.dll")]
        [return: MarshalAs(UnmanagedType.I4)]
        public static extern int ChangeDisplaySettings([In, Out]ref DEVMODE lpDevMode, [In, MarshalAs(UnmanagedType.U4)] uint dwflags);

        /// <summary>
        /// Returns DISP_CHANGE directly, while ChangeDisplaySettings returns a plain int holding
        /// the same codes.
        /// </summary>
        [DllImport("User32.dll")]
        internal static extern DISP_CHANGE ChangeDisplaySettingsEx(string lpszDeviceName, ref DEVMODE lpDevMode, IntPtr hwnd, DisplaySettingsFlags dwflags, IntPtr lParam);

        /// <summary>
        /// No CharSet is given, and DllImport then defaults to Ansi, which matches the Ansi
        /// DISPLAY_DEVICE layout.
        /// </summary>
        [DllImport("user32.dll")]
        internal static extern bool EnumDisplayDevices(string lpDevice, uint iDevNum, ref DISPLAY_DEVICE lpDisplayDevice, uint dwFlags);

        [DllImport("user32.dll", CharSet = CharSet.Ansi)]
        internal static extern int EnumDisplaySettings(string lpszDeviceName, int iModeNum, ref DEVMODE lpDevMode);


        #endregion
    }

    /// <summary>
    /// Win32 DEVMODEA with the display fields of its unions. The constructor fills dmSize, which
    /// EnumDisplaySettings reads.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct DEVMODE
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string dmDeviceName;
        public short dmSpecVersion;
        public short dmDriverVersion;
        public short dmSize;
        public short dmDriverExtra;
        public int dmFields;
        /// <summary>
        /// dmPositionX through dmDisplayFixedOutput fill the 16-byte display branch of the native
        /// union, so later fields keep their native offsets.
        /// </summary>
        public int dmPositionX;
        public int dmPositionY;
        public int dmDisplayOrientation;
        public int dmDisplayFixedOutput;
        public short dmColor;
        public short dmDuplex;
        public short dmYResolution;
        public short dmTTOption;
        public short dmCollate;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string dmFormName;
        public short dmLogPixels;
        public int dmBitsPerPel;
        public int dmPelsWidth;
        public int dmPelsHeight;
        public int dmDisplayFlags;
        public int dmDisplayFrequency;
        public int dmICMMethod;
        public int dmICMIntent;
        public int dmMediaType;
        public int dmDitherType;
        public int dmReserved1;
        public int dmReserved2;
        public int dmPanningWidth;
        public int dmPanningHeight;

        public DEVMODE()
        {
            dmDeviceName = string.Empty;
            dmFormName = string.Empty;
            // Only new DEVMODE() runs this constructor; default(DEVMODE) and array elements keep
            // dmSize at 0. With these fields Marshal.SizeOf gives 156 bytes: 64 for the two name
            // strings plus 92 for the numbers.
            dmSize = (short)Marshal.SizeOf<DEVMODE>();
        }
    }

    /// <summary>
    /// Win32 DISPLAY_DEVICEA.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct DISPLAY_DEVICE
    {
        /// <summary>
        /// Must hold the struct size before EnumDisplayDevices is called; with this layout that is
        /// 4 + 32 + 128 + 4 + 128 + 128 = 424 bytes.
        /// </summary>
        public int cb;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string DeviceName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public string DeviceString;
        public int StateFlags;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public string DeviceID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public string DeviceKey;
    }

    /// <summary>
    /// Return values of ChangeDisplaySettings(Ex).
    /// </summary>
    public enum DISP_CHANGE : int
    {
        Successful = 0,
        /// <summary>
        /// The new mode takes effect only after the computer restarts.
        /// </summary>
        Restart = 1,
        Failed = -1,
        BadMode = -2,
        NotUpdated = -3,
        BadFlags = -4,
        BadParam = -5,
        BadDualView = -6
    }

    /// <summary>
    /// CDS_ flags of ChangeDisplaySettings(Ex).
    /// </summary>
    [Flags]
    public enum DisplaySettingsFlags : int
    {
        CDS_NONE = 0,
        CDS_UPDATEREGISTRY = 0x00000001,
        /// <summary>
        /// Checks whether the mode could be set, without changing anything.
        /// </summary>
        CDS_TEST = 0x00000002,
        CDS_FULLSCREEN = 0x00000004,
        CDS_GLOBAL = 0x00000008,
        CDS_SET_PRIMARY = 0x00000010,
        CDS_VIDEOPARAMETERS = 0x00000020,
        CDS_ENABLE_UNSAFE_MODES = 0x00000100,
        CDS_DISABLE_UNSAFE_MODES = 0x00000200,
        CDS_RESET = 0x40000000,
        CDS_RESET_EX = 0x20000000,
        CDS_NORESET = 0x10000000
    }
}
