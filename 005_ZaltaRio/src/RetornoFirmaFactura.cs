using System;
using MileLio.Commons.Utils;

namespace ZaltaRio
{
    /// <summary>
    /// Resultado de la firma de un CFE leído de la base de Facturación Electrónica (tabla FEFactura)
    /// </summary>
    public class RetornoFirmaFactura
    {
        public string Serie { get; set; }

        public string Numero { get; set; }

        public short TipoCFE { get; set; }

        public EstadoCFE Estado { get; set; }

        /// <summary>
        /// Hash del CFE firmado (código de seguridad)
        /// </summary>
        public string CodSeguridad { get; set; }

        /// <summary>
        /// Nullable, so a missing value stays null instead of DateTime.MinValue.
        /// </summary>
        public DateTime? Hora_Firmado { get; set; }

        public string URL_QR { get; set; }

        public string XML_GENERADO { get; set; }

        public long NumeroAutorizacionCAE { get; set; }

        public int Inicio_CAE { get; set; }

        public int Fin_CAE { get; set; }

        /// <summary>
        /// Nullable, so a missing expiry date stays null instead of DateTime.MinValue.
        /// </summary>
        public DateTime? Vencimiento_CAE { get; set; }
    }
}
