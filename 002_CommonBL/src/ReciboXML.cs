using System;
using System.IO;
using System.Xml.Serialization;

namespace MileLio.Common.BL
{
    /// <summary>
    /// Datos de un recibo de cliente guardados como XML en el movimiento de caja que lo registra
    /// (por ejemplo al eliminarlo), para los asientos contables.
    /// </summary>
    [Serializable]
    public class ReciboXML
    {
        public long IDCliente { get; set; }
        public string CodMoneda { get; set; }
        public string SerieInterna { get; set; }
        public long NumeroInterno { get; set; }
        public decimal MontoTotal { get; set; }
        public decimal ValorCotizacion { get; set; }
        public bool EsMovimientoEliminacion { get; set; }

        /// <summary>
        /// A null string throws, and XML that is not a ReciboXML makes the serializer throw.
        /// </summary>
        public static ReciboXML XmlDeserializeFromString(string xml)
        {
            var serializer = new XmlSerializer(typeof(ReciboXML));
            using (var reader = new StringReader(xml))
            {
                return (ReciboXML)serializer.Deserialize(reader);
            }
        }

        /// <summary>
        /// Dos datos de recibo son el mismo movimiento si son el mismo recibo y el mismo sentido (alta o eliminacion).
        /// </summary>
        public override bool Equals(object obj)
        {
            ReciboXML otro = obj as ReciboXML;
            // Client, currency and amounts play no part in equality.
            return otro != null && otro.SerieInterna == this.SerieInterna && otro.NumeroInterno == this.NumeroInterno
                && otro.EsMovimientoEliminacion == this.EsMovimientoEliminacion;
        }

        public override int GetHashCode()
        {
            // Hashes the same three fields Equals compares, so equal instances hash alike. A null
            // SerieInterna hashes like an empty string.
            return (SerieInterna ?? "").GetHashCode() ^ NumeroInterno.GetHashCode() ^ EsMovimientoEliminacion.GetHashCode();
        }
    }
}
