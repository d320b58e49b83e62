/*
 * Holds a snapshot of a fiscal printer's state: the last number of each document kind, error and
 * fiscal status, alerts and open-document flags. Its setters are internal, so only code in this
 * assembly can fill it.
 */
using System.Collections.Generic;
namespace Hasar
{
    public class StatusResponse
    {
        public string UltimaFacturaA { get; internal set; }
        public string UltimaFacturaB { get; internal set; }
        public string UltimaNCA { get; internal set; }
        public string UltimaNCB { get; internal set; }
        public FiscalError ErrorImpresora { get; internal set; }
        public StatusFiscal StatusFiscal { get; internal set; }
        public List<string> Alertas { get; internal set; }
        public bool DocumentoAbierto { get; internal set; }
        public bool DocumentoFiscalAbierto { get; internal set; }
        public bool CanceladoAnteriorSiDocCerrado { get; internal set; }
    }
}
