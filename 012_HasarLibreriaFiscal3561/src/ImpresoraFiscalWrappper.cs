/*
 * Abstract base class that declares the operations a fiscal printer driver must provide, with no
 * shared state and no logic of its own. The public members cover fiscal documents (customer data,
 * items, discounts, payments, closing), non-fiscal documents and a status query. The internal
 * members in the Gestion region cover closures, reports and printer information, and can only be
 * called from inside this assembly.
 */
using hfl.argentina.Hasar_Funcs;
using hfl.argentina.HasarImpresoraFiscalRG3561;
using System;
using System.Collections.Generic;
using Hasar;

namespace MileLio.ImpresionFiscal
{
    public abstract class ImpresoraFiscalWrappper : IDisposable
    {
        /// <summary>
        /// The body is empty, so neither argument is stored here. A subclass that needs the address
        /// or port must keep them itself.
        /// </summary>
        public ImpresoraFiscalWrappper(string direccionIP, string printerPuerto)
        {
        }

        public abstract void CancelarDocumentoAbierto();
        /// <summary>
        /// Abstract, so each subclass decides what it releases when disposed.
        /// </summary>
        public abstract void Dispose();
        public abstract void InicializarTrailer();
        public abstract void SetTrailer(List<string> footer);
        public abstract void CargarDatosCliente(string RazonSocial, string NumeroDocumento, TiposDeResponsabilidadesCliente ResponsabilidadIVA, TiposDeDocumentoCliente TipoDocumento, string Domicilio);

        public abstract void AbrirDocumento(TiposComprobante tipoComprobante);
        public abstract void CargarNroFacturaOriginal(string serieNro);

        public abstract void ImprimirTextoFiscal(
            AtributosDeTexto atributoTextoParaItems,
            string texto);

        public abstract void ImprimirItem(
            string Descripcion,
            double Cantidad,
            double PrecioUnitario,
            double AlicuotaIVA,
            ModosDeMonto OperacionMonto,
            ModosDePrecio ModoBaseTotal,
            string CodigoProducto);


        public abstract void ImprimirDescuentoItem(string Descripcion, double monto, ModosDePrecio modosDePrecio);

        public abstract void ImprimirBonificacionRecargosEnvases(
            string Descripcion,
            double Monto,
            double alicuotaIVA,
            ModosDePrecio modosDePrecio,
            string codigoInterno,
            TiposDeOperacionesGlobalesIVA tiposDeOperacionesGlobalesIVA);

        public abstract void ImpimirDtoGeneralAjuste(string Descripcion, double Monto, ModosDePrecio modosDePrecio);

        /// <summary>
        /// Read-only, with no value set here. Each subclass supplies its own limit.
        /// </summary>
        public abstract int MAX_TOTAL_TENDER_LINES { get;}

        public abstract void ImprimirPago(string descripcion, double monto, ModosDePago modosDePago);

        public abstract void CerrarDocumento(TiposComprobante tipoComprobante);

        /// <summary>
        /// Returns a pair of a flag and a StatusResponse. This class gives the flag no meaning, so
        /// it comes from the subclass.
        /// </summary>
        public abstract Tuple<bool, StatusResponse> StatusRequest();

        public abstract void AbrirDocumentoNoFiscal(TiposComprobante tipoComprobante);

        public abstract void ImprimirTextoNoFiscal(string texto, AtributosDeTexto tipoTexto);

        public abstract void CerrarDocumentoNoFiscal();

        #region "Gestion"

        internal abstract void RealizarCierre(TipoReporte tipoReporte);
        internal abstract InitDataResponse GetInitData();
        internal abstract string GetPrinterVersion();
        /// <summary>
        /// The nullable return lets a subclass report that no date and time was obtained.
        /// </summary>
        internal abstract DateTime? GetDateTime();
        internal abstract void ReportarZetasPorFecha(DateTime desde, DateTime hasta, bool datosGlobales);
        /// <summary>
        /// Nullable, so a subclass can return null when the capacity is unknown.
        /// </summary>
        internal abstract int? GetCierresZDisponibles_HistoryCapacity();
        internal abstract void ConfigureForNotSelfPrint();
        #endregion

        /// <summary>
        /// Internal, like the Gestion members, so only code in this assembly can ask which printer
        /// generation is in use.
        /// </summary>
        internal abstract bool EsImpresora2G();
    }
}
