/*
 * Describes one payment applied to an invoice: amount, currency, exchange rate, type and card
 * details. IFactura lists payments of this type, and IFacturaMedioPagoTC extends it with more card
 * fields. IDMoneda is nullable, and TarjetaCreditoAutorizacionExterna has three states: true,
 * false or null.
 */
using System;

namespace MileLio.Commons.Interfaces
{
    public interface IFacturaMedioPago
    {
        bool EsTarjetaCredito { get; }
        bool EsTarjetaFidelizacion { get; }
        string TipoMedioPagoDesc { get; }
        string TipoMedioPagoCodigo { get; }
        string Descripcion { get; }
        decimal Monto { get; }
        string MonedaCodigo { get; }
        string MonedaSimbolo { get; }
        string NroTarjetaCredito { get;  }
        string TarjetaCreditoCodigo { get; }
        bool? TarjetaCreditoAutorizacionExterna { get; }
        string NroAutorizacion { get; }
        string Lote { get; }
        string NroDocumentoIdentidadCliente { get; }
        string TitularTarjeta { get;  }
        string NumeroTicket { get; }
        int TarjetaCreditoCuotas { get;  }
        bool TarjetaCreditoEsDebito { get; }
        Commons.Utils.TipoMPago TipoMPago { get; }
        decimal ValorCotizacion { get;  }
        DateTime FechaCreacion { get; }
        long? IDMoneda { get; }
        long IDTipoMedioPago { get; }
        /// <summary>
        /// GetMontoSigned is a method beside the Monto property. Callers that need the signed
        /// amount call it, and each implementation decides how the sign is chosen.
        /// </summary>
        decimal GetMontoSigned();
    }
}
