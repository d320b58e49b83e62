using System.Windows.Input;

namespace MileLio.Commons.Utils
{
    /// <summary>
    /// Muestra el cursor de espera mientras dura una operación y permite quitarlo
    /// temporalmente (por ejemplo mientras se muestra un diálogo).
    /// </summary>
    public class WaitCursorHelper
    {
        /// <summary>
        /// Mouse.OverrideCursor is application-wide and shared by every instance. It stays Wait
        /// until TemporaryDispose sets it to null.
        /// </summary>
        public WaitCursorHelper()
        {
            Mouse.OverrideCursor = Cursors.Wait;
        }

        public void TemporaryDispose()
        {
            Mouse.OverrideCursor = null;
        }

        public void TemporaryUnDispose()
        {
            Mouse.OverrideCursor = Cursors.Wait;
        }
    }
}
