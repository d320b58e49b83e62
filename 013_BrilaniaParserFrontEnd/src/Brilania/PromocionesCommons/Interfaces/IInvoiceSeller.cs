namespace Brilania.PromocionesCommons.Interfaces
{
    /// <summary>
    /// El vendedor de una factura.
    /// </summary>
    public interface IInvoiceSeller
    {
    }
}
