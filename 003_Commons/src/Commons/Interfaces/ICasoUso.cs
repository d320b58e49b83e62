using System.Windows.Controls;
using System.Security.Permissions;
using MileLio.Common.Utils;

namespace MileLio.Commons.Interfaces
{
    public interface ICasoUso 
    {
        bool IsPopup { get; }
        void CloseCasoUsoOnError();
    }
}
