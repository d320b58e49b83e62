/*
 * Reports a failure to the user. It finds the window that owns the sender, logs the exception and
 * then shows a modal MessageOK over that window. Business exceptions get an ERROR box with the
 * caller's extra info; any other exception gets a CRITICAL_ERROR box with the full logged text.
 */
using System;
using System.Windows;
using MileLio.Commons.Exceptions;

namespace MileLio.Commons.Utils
{
    /// <summary>
    /// Maneja los errores de la interfaz: los registra y los muestra al usuario.
    /// </summary>
    public static class ExceptionHandler
    {
        public static void HandleException(Exception ex, object sender, string additionalInfo = null)
        {
            // The owner is null when the sender is neither a Window nor an element inside one.
            Window owner = sender as Window ?? (sender is DependencyObject ? Window.GetWindow((DependencyObject)sender) : null);

            if (ex is BusinessException)
            {
                LogHelper.LogBusinesException((BusinessException)ex, additionalInfo);
                new MessageOK(ex.Message, additionalInfo, MessageOKType.ERROR, owner).ShowDialog();
            }
            else
            {
                var info = LogHelper.LogUnhandledException(ex, additionalInfo);
                new MessageOK(ex.Message, info.Item1, MessageOKType.CRITICAL_ERROR, owner).ShowDialog();
            }
        }
    }
}
