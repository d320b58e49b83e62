/*
 * A read-only view of a voucher for printing: reference, document type, client, branch, company,
 * dates, numbering and amounts with and without tax. Vencimiento is nullable, so a voucher may
 * have no expiry date.
 */
using System;
using MileLio.Commons.Utils;

namespace MileLio.Commons.Interfaces
{
    public interface IVale
    {
        long Referencia { get; }
        string TipoDocumentoNombre { get; }
        DateTime? Vencimiento { get; }
        string ClienteString { get; }
        string Comentarios { get; }
        string SucursalNombre { get; }
        string EmpresaNombre { get; }
        DateTime FechaDocumento { get; }
        string SerieYNroInterno { get; }
        string SerieYNroPreimpreso { get; }
        decimal MontoIVAInc { get; }
        decimal MontoSinIVA { get; }
        decimal TotalImpuestos { get; }
        bool EsReimpresion { get; }
    }
}
