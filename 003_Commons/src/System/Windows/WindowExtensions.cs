using System;
using System.Windows;
using System.Windows.Input;
using System.Diagnostics;
using MileLio.Commons.Utils;

namespace System.Windows {
    public static class WindowExtensions {
        /// <summary>
        /// Muestra la ventana como un dialogo que aparece en el centro de la ventana
        /// principal y desactiva cualquiera otra ventana abierta en la aplicación.
        /// </summary>
        [DebuggerStepThrough]
        public static bool? ShowWindowDialog(this Window window, WaitCursorHelper waitCursor) {
            // The wait cursor is suspended only while the dialog is open; the finally block brings
            // it back even when ShowDialog throws.
            if (waitCursor != null) {
                waitCursor.TemporaryDispose();
            }

            Application.Current.MainWindow.Cursor = window.Cursor= Cursors.Arrow;

            // Mouse.OverrideCursor takes precedence over every element's Cursor, so setting the
            // window cursors alone would not show the arrow.
            Mouse.OverrideCursor = Cursors.Arrow;

            ControlBox.SetHasMinimizeButton(window, false);

            // The handler activates the dialog once it loads and then unhooks itself, so it never
            // piles up on a window that is shown again.
            window.Loaded += window_Loaded;

            bool? retVal = null;

            try {
                retVal = window.ShowDialog();
            } catch (Exception e) {
                // Only failures of the exception box itself are absorbed here; any other window's
                // exception goes back to the caller.
                if (window is ExceptionMessageBox) {
                    WindowExtensions.BreakIntoDebugger();
                    if (e.Message.Contains("HRESULT: 0x88980406") || e.StackTrace.Contains("SyncFlush")) { // error que suele salir al mostrar la pantala
                        if (Debugger.IsAttached) {
                            return null; // caso particular, salir para no romper lo que se esta depurando
                        } else {
                            LogHelper.LogMessage("Matando Aplicación por HRESULT: 0x88980406 SyncFlush");
                            // Outside the debugger this error ends the process at once, so nothing
                            // after this line runs.
                            Process.GetCurrentProcess().Kill();
                        }
                    } else {
                        // Any other failure of the exception box returns null, as if the dialog
                        // had been closed with no result.
                        return null;
                    }
                } else {
                    throw e;
                }
            } finally {
                if (waitCursor != null) {
                    waitCursor.TemporaryUnDispose();
                }
            }

            return retVal;
        }

        /// <summary>
        /// Activa la ventana cuando se carga y quita el manejador del evento Loaded
        /// </summary>
        static void window_Loaded(object sender, RoutedEventArgs e) {
            try {
                (sender as Window).Activate();
                (sender as Window).Loaded -= window_Loaded;
            } catch (Exception ex) {
                LogHelper.LogUnhandledException(ex, null);
            }
        }

        /// <summary>
        /// Does nothing when no debugger is attached.
        /// </summary>
        public static void BreakIntoDebugger() {
            if (Debugger.IsAttached) {
                Debugger.Break();
            }
        }
    }
}
