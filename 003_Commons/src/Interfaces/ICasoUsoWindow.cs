/*
 * Declares only the close-on-error call, for windows that host a use case.
 */
namespace MileLio.Commons.Interfaces
{
    public interface ICasoUsoWindow
    {
        void CloseCasoUsoOnError();
    }
}
