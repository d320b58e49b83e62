using System.Windows;

namespace MileLio.Commons.Utils
{
    /// <summary>
    /// Ventana que muestra un error no manejado.
    /// </summary>
    public class ExceptionMessageBox : Window
    {
    }
}
