
/*
 * An extension that computes a decimal tax for an invoice line from a rate and a price.
 */
namespace MileLio.Commons.Interfaces
{
    public interface IImpuesto : IExtension
    {
        long GetImpuestoID();
        decimal CalcluarImpuesto(IFactura factura, IFacturaLinea linea, double tasa, decimal precio);
    }
}
