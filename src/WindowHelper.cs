using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace ElmeRel
{
    /// <summary>
    /// Defines the <see cref="WindowHelper" />.
    /// </summary>
    public static class WindowHelper
    {
        /// <summary>
        /// Defines the SW_RESTORE.
        /// </summary>
        private const int SW_RESTORE = 9;

        /// <summary>
        /// The SetForegroundWindow.
        /// </summary>
        /// <param name="handle">The handle<see cref="IntPtr"/>.</param>
        /// <returns>The <see cref="bool"/>.</returns>
        [DllImport("User32.dll")]
        private static extern bool SetForegroundWindow(IntPtr handle);

        /// <summary>
        /// The ShowWindow.
        /// </summary>
        /// <param name="handle">The handle<see cref="IntPtr"/>.</param>
        /// <param name="nCmdShow">The nCmdShow<see cref="int"/>.</param>
        /// <returns>The <see cref="bool"/>.</returns>
        [DllImport("User32.dll")]
        private static extern bool ShowWindow(IntPtr handle, int nCmdShow);

        /// <summary>
        /// The IsIconic.
        /// </summary>
        /// <param name="handle">The handle<see cref="IntPtr"/>.</param>
        /// <returns>The <see cref="bool"/>.</returns>
        [DllImport("User32.dll")]
        private static extern bool IsIconic(IntPtr handle);

        /// <summary>
        /// Brings the currently running instance of the app to front.
        /// </summary>
        /// <param name="process">The process<see cref="Process"/>.</param>
        public static void BringProcessToFront(Process process)
        {
            // get the main window handle.
            IntPtr mainWindowHandle = process.MainWindowHandle;

            // MainWindowHandle is zero when the process has no visible main window, and then
            // nothing is brought forward. The window is restored first because SetForegroundWindow
            // alone leaves a minimized window minimized. Windows may still refuse the foreground
            // change and flash the taskbar button instead.
            if (IsIconic(mainWindowHandle))
            {
                // Restore window if minimized.
                ShowWindow(mainWindowHandle, SW_RESTORE);
            }

            // Set it the foreground window.
            SetForegroundWindow(mainWindowHandle);
        }
    }
}
