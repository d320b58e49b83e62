// STAND-IN for the status and text-attribute types of Hasar's 2G fiscal printer library (hfl): the printer
// and fiscal status bits read from the printer (hfl.argentina.ImpresoraHasar) after the last command.
namespace hfl.argentina.Estados_Fiscales_RG3561
{
    public class EstadoImpresora
    {
        private readonly ImpresoraHasar i;
        internal EstadoImpresora(ImpresoraHasar impresora) { i = impresora; }
        public bool getCajonAbierto() { return i.CajonAbierto; }
        public bool getErrorImpresora() { return i.ErrorMecanico; }
        public bool getFaltaPapelJournal() { return i.FaltaPapelJournal; }
        public bool getFaltaPapelReceipt() { return i.FaltaPapelReceipt; }
        public bool getImpresoraOffLine() { return i.OffLine; }
        public bool getTapaAbierta() { return i.TapaAbierta; }
        public bool getOrLogico() { return i.HayErrorImpresora; }
    }

    public class EstadoFiscal
    {
        private readonly ImpresoraHasar i;
        internal EstadoFiscal(ImpresoraHasar impresora) { i = impresora; }
        public bool getDocumentoAbierto() { return i.DocumentoAbierto; }
        public bool getDocumentoFiscalAbierto() { return i.DocumentoFiscalAbierto; }
        /// <summary>
        /// This getter and the others here that return false are fixed in this stub; the real
        /// library reads each of them from the fiscal status bits the printer returns.
        /// </summary>
        public bool getErrorAritmetico() { return false; }
        public bool getErrorEjecucion() { return false; }
        public bool getErrorEstado() { return i.ErrorEstado; }
        public bool getErrorGeneral() { return false; }
        public bool getErrorMemoriaAuditoria() { return false; }
        public bool getErrorMemoriaFiscal() { return i.Zetas.Count >= ImpresoraHasar.CAPACIDAD_ZETAS; }
        public bool getErrorMemoriaTrabajo() { return false; }
        public bool getErrorParametro() { return i.ErrorParametro; }
    }
}

namespace hfl.argentina.Hasar_Funcs
{
    public class AtributosDeTexto
    {
        private bool centrado, dobleAncho;
        public void setCentrado(bool valor) { centrado = valor; }
        public bool getCentrado() { return centrado; }
        public bool getDobleAncho() { return dobleAncho; }
    }
}
