using System;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;

namespace MileLio.Entities
{
    /// <summary>
    /// Especializaci贸n de ISelectionData que incluye propiedades
    /// comunes a un IDocumentoPlus
    /// </summary>
    public abstract class DocumentoSelectionData<T> : EntitySelectionData<T>, IDocumentoSelectionData
			where T : ISTEntity
    {

        #region Propiedades abstractas

        /// <summary>
        /// Each concrete selection data reports how many lines its document holds.
        /// </summary>
        public abstract Int32 CantLineas { get; }

        #endregion Propiedades abstractas

        #region Propiedades Instancia

        private DateTime fechaDocumento;
        /// <summary>
        /// Devuelve o establece la fecha del documento
        /// </summary>
        public DateTime FechaDocumento
        {
            get { return fechaDocumento; }
            set { fechaDocumento = value; }
        }

        /// <summary>
        /// Nullable, unlike FechaDocumento, so a document can carry no print date.
        /// </summary>
        private DateTime? fechaImpresion;
        /// <summary>
        /// Devuelve o establece la fecha de impresi贸n del documento 
        /// </summary>
        public DateTime? FechaImpresion
        {
            get { return fechaImpresion; }
            set { fechaImpresion = value; }
        }

        private String serieInterna;
        /// <summary>
        /// Devuelve o establece la serie interna del n煤mero de documento
        /// </summary>
        public String SerieInterna
        {
            get { return serieInterna; }
            set { serieInterna = value; }
        }

        /// <summary>
        /// Used by SerieYNroInterno only when SerieInterna is non-empty.
        /// </summary>
        private Int64 numeroInterno;
        /// <summary>
        /// Devuelve o establece el n煤mero interno del documento
        /// </summary>
        public Int64 NumeroInterno
        {
            get { return numeroInterno; }
            set { numeroInterno = value; }
        }

        public String SerieYNroInterno
        {
            get
            {
                // Empty whenever SerieInterna is null or empty, even if NumeroInterno is set;
                // otherwise series and number joined by a hyphen, so "A" and 15 give "A-15". A
                // whitespace-only series is not treated as empty here.
                return String.IsNullOrEmpty(SerieInterna) ?
                    String.Empty : String.Format("{0}-{1}", SerieInterna, NumeroInterno);
            }
        }
        
        private String seriePreImpresaFormVia1;
        /// <summary>
        /// Devuelve o establece la serie preimpresa de la form VIA 1 (aqu铆 es donde
        /// se consignan los datos de la serie y el n煤mero del documento)
        /// </summary>
        public String SeriePreImpresaFormVia1
        {
            get { return seriePreImpresaFormVia1; }
            set { seriePreImpresaFormVia1 = value; }
        }

        /// <summary>
        /// Null here makes SerieYNroPreimpreso empty even when the preprinted series is filled.
        /// </summary>
        private Int64? numeroPreImpresoFormVia1;
        /// <summary>
        /// Devuelve o establece el n煤mero preimpresa de la form VIA 1 (aqu铆 es donde
        /// se consignan los datos de la serie y el n煤mero del documento)
        /// </summary>
        public Int64? NumeroPreImpresoFormVia1
        {
            get { return numeroPreImpresoFormVia1; }
            set { numeroPreImpresoFormVia1 = value; }
        }

        public String SerieYNroPreimpreso
        {
            get
            {
                // Both parts are required: a whitespace-only series or a missing number yields an
                // empty string, and formatting is left to Documento.GetSerieYNumero.
                if (!StringUtils.IsNullOrWhiteSpace(SeriePreImpresaFormVia1) && NumeroPreImpresoFormVia1.HasValue)
                    return Documento.GetSerieYNumero(SeriePreImpresaFormVia1, NumeroPreImpresoFormVia1.Value);

                return String.Empty;
            }
        }

        private Int64 idTipoDocumento;
        /// <summary>
        /// Devuelve o establece el ID del tipo de documento
        /// </summary>
        public Int64 IDTipoDocumento
        {
            get { return idTipoDocumento; }
            set { idTipoDocumento = value; }
        }

        private String tipoDocumentoNombre;
				/// <summary>
				/// Devuelve o establece el nombre del tipo de documento
				/// </summary>
        public String TipoDocumentoNombre
        {
            get { return tipoDocumentoNombre; }
            set { tipoDocumentoNombre = value; }
        }

        /// <summary>
        /// Sole input of TipoDocumentoTipoMovimientoCajaSigno, so changing it flips the sign
        /// reported for the document.
        /// </summary>
        private Boolean tipoDocumentoEsDevolucion;
        public Boolean TipoDocumentoEsDevolucion
        {
            get { return tipoDocumentoEsDevolucion; }
            set { tipoDocumentoEsDevolucion = value; }
        }

        private Boolean tipoDocumentoEsManual;
        public Boolean TipoDocumentoEsManual
        {
            get { return tipoDocumentoEsManual; }
            set { tipoDocumentoEsManual = value; }
        }

        public Signo? TipoDocumentoTipoMovimientoCajaSigno
        {
            get
            {
                // Although the type is nullable, this never returns null: a return document gives
                // Negativo and every other document gives Positivo.
                return TipoDocumentoEsDevolucion ?
                    Signo.Negativo : Signo.Positivo;
            }
        }
        
        private Int64 idMoneda;
        /// <summary>
        /// Devuelve o establece el ID de la moneda
        /// </summary>
        public Int64 IDMoneda
        {
            get { return idMoneda; } 
            set { idMoneda = value; }
        }

        private String moneda;
				/// <summary>
				/// Devuelve o establece el nombre de la moneda
				/// </summary>
        public String Moneda
        {
            get { return moneda; }
            set { moneda = value; }
        }

        private String monedaSimbolo;
				/// <summary>
				/// Devuelve o establece el s铆mbolo de la moneda
				/// </summary>
        public String MonedaSimbolo
        {
            get { return monedaSimbolo; }
            set { monedaSimbolo = value; }
        }

        private String sucursalNombre;
				/// <summary>
				/// Devuelve o establece el nombre de la sucursal que 
				/// aparece en el encabezado del formulario VIA 1
				/// </summary>
        public String SucursalNombre
        {
            get { return sucursalNombre; }
            set { sucursalNombre = value; }
        }
        
        private String versionApp;
				/// <summary>
				/// Devuelve o establece la versi贸n de la app (EAD) con la que se gener贸 
				/// este documento
				/// </summary>
        public String VersionApp
        {
            get { return versionApp; }
            set { versionApp = value; }
        }

        #endregion Propiedades Instancia

    }
}
