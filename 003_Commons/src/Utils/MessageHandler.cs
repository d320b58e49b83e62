using System.Linq;
using System.Windows;

namespace MileLio.Commons.Utils
{
    /// <summary>
    /// Muestra mensajes al usuario con la ventana MessageOK.
    /// </summary>
    public static class MessageHandler
    {
        /// <summary>
        /// Devuelve la ventana activa de la aplicación (o la principal si ninguna está activa).
        /// </summary>
        public static Window GetActiveWindow()
        {
            // Returns null outside a WPF application.
            if (Application.Current == null) return null;
            // Falls back to MainWindow, which can itself be null.
            return Application.Current.Windows.OfType<Window>().FirstOrDefault(x => x.IsActive) ?? Application.Current.MainWindow;
        }

        public static void ShowInformationMessage(Window owner, string message)
        {
            new MessageOK(message, null, MessageOKType.INFORMATION, owner).ShowDialog();
        }
    }
}
