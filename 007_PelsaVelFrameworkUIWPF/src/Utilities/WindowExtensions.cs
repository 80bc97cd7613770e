using System;
using System.Windows;
using System.Windows.Interop;
using PelsaVel.Framework.UI.WPF.Enums;

namespace PelsaVel.Framework.UI.WPF.Utilities
{
    /// <summary>
    /// Message boxes for a text, called as static methods or as extensions of the message, and the
    /// owner of a window from a native window handle.
    /// </summary>
    public static class WindowExtensions
    {
        public static void ShowInfo(this string message, string caption = null)
        {
            show(message, caption, null, MessageType.Info);
        }

        public static void ShowWarning(this string message, string caption = null, Exception exc = null)
        {
            show(message, caption, exc, MessageType.Warning);
        }

        public static void ShowError(this string message, string caption = null, Exception exc = null)
        {
            show(message, caption, exc, MessageType.Error);
        }

        /// <summary>
        /// Makes the native window, e.g. Inventor's main frame, the owner of the WPF window.
        /// </summary>
        public static void SetOwnerFromHwnd(this Window window, int hwnd)
        {
            new WindowInteropHelper(window).Owner = new IntPtr(hwnd);
        }

        /// <summary>
        /// The message of an exception is shown below the text.
        /// </summary>
        private static void show(string message, string caption, Exception exc, MessageType type)
        {
            if (exc != null)
                message += Environment.NewLine + Environment.NewLine + exc.Message;

            MessageBoxImage image = type == MessageType.Error ? MessageBoxImage.Error : type == MessageType.Warning ? MessageBoxImage.Warning : MessageBoxImage.Information;
            MessageBox.Show(message, caption ?? String.Empty, MessageBoxButton.OK, image);
        }
    }
}
