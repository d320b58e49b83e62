/*
 * Exposes only the ID of a cash count, which IShopping.ReportarCierreCaja receives.
 */
namespace MileLio.Commons.Interfaces
{
    public interface IArqueoCaja
    {
        long ID { get; }
    }
}
