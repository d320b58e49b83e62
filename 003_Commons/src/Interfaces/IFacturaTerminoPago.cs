/*
 * One payment term of an invoice, linked by IDFactura, with its amount, currency and exchange
 * rate. IFactura exposes these as a list.
 */
namespace MileLio.Commons.Interfaces
{
    public interface IFacturaTerminoPago
    {
        long IDFactura { get; }
        decimal Monto { get; }        
        long IDTerminoPago { get; }
        string TerminoPagoCodigo { get;  }
        string TerminoPagoNombre { get; }
        long IDMoneda { get; }
        string MonedaNombre { get;  }
        string MonedaSimbolo { get; }
        string Descripcion { get; }
        decimal ValorCotizacion { get; }
    }
}
