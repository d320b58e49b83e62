/*
 * A use-case view that reports whether it is a popup and can close itself on error.
 */
using System.Windows.Controls;
using System.Security.Permissions;

namespace MileLio.Commons.Interfaces
{
    public interface ICasoUso 
    {
        bool IsPopup { get; }
        void CloseCasoUsoOnError();
    }
}
