using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;

namespace SolbeTix.Wpf.Styles.Controls
{
    public static class WindowExtensions
    {
        private const int GWL_STYLE = -16;
        private const int WS_MAXIMIZEBOX = 0x10000;
        private const int WS_MINIMIZEBOX = 0x20000;

        [DllImport("user32.dll")]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        [DllImport("user32.dll")]
        private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        /// <summary>
        /// Removes the minimize and maximize buttons from the window's title bar; call it once the
        /// window has its handle (from OnSourceInitialized on).
        /// </summary>
        public static void HideMinimizeAndMaximizeButtons(this Window window)
        {
            IntPtr hwnd = new WindowInteropHelper(window).Handle;
            SetWindowLong(hwnd, GWL_STYLE, GetWindowLong(hwnd, GWL_STYLE) & ~(WS_MAXIMIZEBOX | WS_MINIMIZEBOX));
        }
    }
}
