/*
 * Flattens an invoice and one of its card payments into a plain object that the voucher report can
 * bind to. The constructor copies the branch details, the document label and date, and the card
 * transaction data: card, installments, batch, ticket, authorization, amount and tax refund. The
 * properties stay settable, so values can be adjusted after construction.
 */
using System;
using MileLio.Commons.Interfaces;

namespace MileLio.Reports.ListadosOperativos.Adapters
{
    /// <summary>
    /// Datos del voucher de un pago con tarjeta: el comercio, el documento y la transaccion.
    /// </summary>
    public class VoucherData
    {
        public VoucherData(IFactura factura, IFacturaMedioPagoTC medioPago)
        {
            Comercio = factura.SucursalNombre;
            Direccion = factura.SucursalDireccion;
            NroRegistroImpositivo = factura.SucursalNroRegistroImpositivo;
            CodigoComercio = medioPago.TarjetaCreditoCodComercio;
            Terminal = medioPago.TarjetaCreditoIDTerminal;
            // The label is the document type name, a space, and the series and number. A null part
            // concatenates as empty, so "Factura" and "A 123" give "Factura A 123", and a null
            // type name gives " A 123".
            Documento = factura.TipoDocumentoNombre + " " + factura.SerieYNroInterno;
            Fecha = factura.FechaDocumento;
            Tarjeta = medioPago.TarjetaCreditoNombre;
            NroTarjeta = medioPago.NroTarjetaCredito;
            Vencimiento = medioPago.TarjetaCreditoVencimiento;
            Titular = medioPago.TitularTarjeta;
            Cuotas = medioPago.TarjetaCreditoCuotas;
            Lote = medioPago.Lote;
            NroTicket = medioPago.NumeroTicket;
            NroAutorizacion = medioPago.NroAutorizacion;
            Moneda = medioPago.MonedaSimbolo;
            Monto = medioPago.Monto;
            // When the payment leaves this unset (null), the voucher is treated as a sale, not a
            // refund.
            EsDevolucion = medioPago.TarjetaCreditoEsDevolucion ?? false;
            TextoReintegro = medioPago.TarjetaCreditoTextoReintegroImp;
            // The amount stays nullable, so a payment without a value passes null through rather
            // than zero.
            MontoReintegro = medioPago.TarjetaCreditoMontoReintegroImp;
        }

        public string Comercio { get; set; }
        public string Direccion { get; set; }
        public string NroRegistroImpositivo { get; set; }
        public string CodigoComercio { get; set; }
        public string Terminal { get; set; }
        public string Documento { get; set; }
        public DateTime Fecha { get; set; }
        public string Tarjeta { get; set; }
        public string NroTarjeta { get; set; }
        public string Vencimiento { get; set; }
        public string Titular { get; set; }
        public int Cuotas { get; set; }
        public string Lote { get; set; }
        public string NroTicket { get; set; }
        public string NroAutorizacion { get; set; }
        public string Moneda { get; set; }
        public decimal Monto { get; set; }
        public bool EsDevolucion { get; set; }
        public string TextoReintegro { get; set; }
        public decimal? MontoReintegro { get; set; }
    }
}
