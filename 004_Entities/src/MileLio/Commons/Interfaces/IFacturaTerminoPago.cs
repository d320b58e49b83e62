/*
 * Lists the scalar columns of a payment-term row of an invoice as read-write properties: key, the
 * three foreign keys, amount, description, exchange-rate value, audit fields, six Dato slots and
 * row version. Navigation properties are not included.
 */
namespace MileLio.Commons.Interfaces
{
    using System;
    using MileLio.Commons.Utils;

    public partial interface IFacturaTerminoPago
    {
        Int64 IDFacturaTerminoPago { get; set; }
        Int64 IDFactura { get; set; }
        Int64 IDTerminoPago { get; set; }
        decimal Monto { get; set; }
        Int64 IDMoneda { get; set; }
        String Descripcion { get; set; }
        decimal ValorCotizacion { get; set; }
        Int64 UsrCreacion { get; set; }
        DateTime FechaCreacion { get; set; }
        Int64? UsrModificacion { get; set; }
        DateTime? FechaModificacion { get; set; }
        Double? Dato1 { get; set; }
        Double? Dato2 { get; set; }
        Double? Dato3 { get; set; }
        String Dato4 { get; set; }
        String Dato5 { get; set; }
        String Dato6 { get; set; }
        Byte[] RowVersion { get; set; }
    }
}
