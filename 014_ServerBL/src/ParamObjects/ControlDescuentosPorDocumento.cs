/*
 * Holds one document's discount figures for the discount audit. These are the document's identity
 * and client, the user, promotion and total discounts, the card discount amount, surcharge,
 * rounding and totals, plus the audited user, the applied promotions and the card payment methods.
 * It is a plain data holder; ComisionGeneradas extends it with the salesperson's commission and
 * recalculation fields.
 */
using System;
using System.Collections.Generic;
using MileLio.Common.BL.ParamObjects;
using MileLio.Entities;

namespace MileLio.Server.BL.ParamObjects
{
    /// <summary>
    /// Documento con descuentos, para el control (auditoría) de descuentos.
    /// </summary>
    public class ControlDescuentosPorDocumento
    {
        public long IDDocumento { get; set; }
        public DateTime FechaDocumento { get; set; }
        public string Sucursal { get; set; }
        public string Serie { get; set; }
        public long Numero { get; set; }
        public string CategoriaCliente { get; set; }
        public string Cliente { get; set; }
        public string ListaPrecios { get; set; }
        public string Comentarios { get; set; }
        public bool EsDevolucion { get; set; }

        /// <summary>
        /// The discount figures are double while the money figures below are decimal, so arithmetic
        /// that mixes them needs an explicit conversion.
        /// </summary>
        public double DtoUsuario { get; set; }
        public double DtoPromociones { get; set; }
        public double DtoTotal { get; set; }
        public decimal MontoDtoTarjetas { get; set; }
        public decimal Recargo { get; set; }
        public decimal Redondeo { get; set; }

        public decimal TotalFinalIVAInc { get; set; }
        public decimal TotalImpuestos { get; set; }
        public decimal TotalDescuentosDocumentoYArticulos { get; set; }
        /// <summary>
        /// These three totals are nullable, so a consumer must treat null separately from zero.
        /// </summary>
        public double? TotalArticulos { get; set; }
        public decimal? ImporteProductosConDtosLineas { get; set; }
        public double? ImporteProductosSinDto { get; set; }

        public long? IDUsuarioAuditado { get; set; }
        public string UsuarioAudiatado { get; set; }

        /// <summary>Nombres de las promociones (reglas) de descuento aplicadas, separados por coma.</summary>
        public string PromocionesReglas { get; set; }

        /// <summary>Medios de pago con promoción financiera (descuentos de tarjetas).</summary>
        public IEnumerable<ConsultaMediosPagoData> MediosPagoPromocion { get; set; }
    }
}
