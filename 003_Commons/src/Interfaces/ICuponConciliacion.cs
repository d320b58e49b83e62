/*
 * One coupon returned by IConcileableTC.LeerConciliacion. Its date, installments, amount and
 * coupon type are nullable, so an implementation can leave them unset.
 */
using MileLio.Commons.Utils;
using System;

namespace MileLio.Commons.Interfaces
{
    public interface ICuponConciliacion
    {
        DateTime? Fecha { get; }
        string TarjetaCodigo { get; }
        int? Cuotas { get; }
        string NroCupon { get; }
        string Autorizacion { get; }
        string NroTarjeta { get; }
        decimal? Monto { get; }
        string MonedaCodigo { get; }
        TipoCuponCredito? TipoCupon { get; }
    }
}
