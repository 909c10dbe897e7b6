using System;
using System.Runtime.InteropServices;

namespace SidekickPIPESvr.Helper
{
    internal class NativeMethods
    {
        /// <summary>
        /// Values for the display orientation field of DEVMODE: none, 90, 180 and 270 degrees.
        /// </summary>
        public const int DMDO_DEFAULT = 0;
        public const int DMDO_90 = 1;
        public const int DMDO_180 = 2;
        public const int DMDO_270 = 3;

        /// <summary>
        /// Passed as iModeNum to EnumDisplaySettings to read the mode currently in use instead of a
        /// numbered mode.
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

        [DllImport("User32.dll")]
        internal static extern DISP_CHANGE ChangeDisplaySettingsEx(string lpszDeviceName, ref DEVMODE lpDevMode, IntPtr hwnd, DisplaySettingsFlags dwflags, IntPtr lParam);

        /// <summary>
        /// iDevNum counts from 0, and the call returns false once it passes the last device. The cb
        /// field of DISPLAY_DEVICE must be set before the call.
        /// </summary>
        [DllImport("user32.dll")]
        internal static extern bool EnumDisplayDevices(string lpDevice, uint iDevNum, ref DISPLAY_DEVICE lpDisplayDevice, uint dwFlags);

        /// <summary>
        /// dmSize in DEVMODE must be set before the call; a return of 0 means there is no mode at
        /// that index.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Ansi)]
        internal static extern int EnumDisplaySettings(string lpszDeviceName, int iModeNum, ref DEVMODE lpDevMode);


        #endregion
    }
}
