/*
 * WPF attached property HasMinimizeButton, defaulting to true. It sets or clears the
 * WS_MINIMIZEBOX bit of a window's Win32 style through GetWindowLong and SetWindowLong from
 * user32. A change is applied at once if the window already has a native handle, and otherwise
 * when SourceInitialized fires.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;

namespace MileLio.Commons.Utils
{
    /// <summary>
    /// Propiedad adjunta que muestra u oculta el botón de minimizar de una ventana.
    /// </summary>
    public static class ControlBox
    {
        private const int GWL_STYLE = -16;
        private const int WS_MINIMIZEBOX = 0x20000;

        public static readonly DependencyProperty HasMinimizeButtonProperty =
            DependencyProperty.RegisterAttached("HasMinimizeButton", typeof(bool), typeof(ControlBox),
                new UIPropertyMetadata(true, OnHasMinimizeButtonChanged));

        public static bool GetHasMinimizeButton(Window window)
        {
            return (bool)window.GetValue(HasMinimizeButtonProperty);
        }

        public static void SetHasMinimizeButton(Window window, bool value)
        {
            window.SetValue(HasMinimizeButtonProperty, value);
        }

        private static void OnHasMinimizeButtonChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var window = d as Window;
            // Targets that are not a Window are ignored.
            if (window == null) return;

            IntPtr handle = new WindowInteropHelper(window).Handle;
            // Before the native window exists the handle is zero and the style cannot be read, so
            // the update waits for SourceInitialized. UpdateStyle reads the current value, so
            // several deferred handlers all apply the latest setting.
            if (handle == IntPtr.Zero)
                window.SourceInitialized += (s, a) => UpdateStyle(window);
            else
                UpdateStyle(window);
        }

        private static void UpdateStyle(Window window)
        {
            IntPtr handle = new WindowInteropHelper(window).Handle;
            int style = GetWindowLong(handle, GWL_STYLE);
            // Example: a style of 0x30000 becomes 0x10000 when the button is hidden, and setting
            // it again restores 0x30000. Other style bits are left as they are.
            style = GetHasMinimizeButton(window) ? style | WS_MINIMIZEBOX : style & ~WS_MINIMIZEBOX;
            SetWindowLong(handle, GWL_STYLE, style);
        }

        [DllImport("user32.dll")]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        [DllImport("user32.dll")]
        private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);
    }
}
