using System;

namespace MileLio.Commons.Interfaces
{
    /// <summary>
    /// Interfaz para los tipos que puedan usarse en el selector de tipos de documentos.
    /// </summary>
    public interface IDocumentoSelectionData
    {
        /// <summary>
        /// ID de tipo de documento al que corresponde.
        /// </summary>
        long IDTipoDocumento { get; }

        /// <summary>
        /// Fecha del documento.
        /// </summary>
        DateTime FechaDocumento { get; set;  }
        
        /// <summary>
        /// Internal series and number are settable; the combined SerieYNroInterno below is
        /// read-only through this interface.
        /// </summary>
        string SerieInterna { get; set; }        
        long NumeroInterno { get; set; }        
        string SerieYNroInterno { get; }
        string SeriePreImpresaFormVia1 { get; set; }
        /// <summary>
        /// Nullable, so a document can have no pre-printed number; callers must check before
        /// formatting it.
        /// </summary>
        long? NumeroPreImpresoFormVia1 { get; set; }        
        string SerieYNroPreimpreso { get; }

        string TipoDocumentoNombre { get; set; }
        bool TipoDocumentoEsDevolucion { get; set; }
        long IDMoneda { get; set; }
        string Moneda { get; set; }
        string MonedaSimbolo { get; set; }
        string SucursalNombre { get; set; }
        /// <summary>
        /// CantLineas has no setter here, unlike the other display fields, so selectors cannot
        /// change it.
        /// </summary>
        int CantLineas { get; }        
    }
}
