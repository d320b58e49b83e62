// STAND-IN for Hasar's 2G fiscal printer library (hfl.argentina.HasarImpresoraFiscalRG3561, RG 3561 printers
// such as the SMH/P-250F). The real library is not served by any registry. Only the members MileLio calls are
// here; each command goes to the printer at the connected address (hfl.argentina.ImpresoraHasar), which keeps
// the state. Enum members carry AFIP codes where one exists; members under two names (the names the MileLio
// wrappers were written with) share one value where they mean the same thing.
using System;
using hfl.argentina.Estados_Fiscales_RG3561;
using hfl.argentina.Hasar_Funcs;

namespace hfl.argentina.HasarImpresoraFiscalRG3561
{
    public enum TiposComprobante
    {
        FacturaA = 1, FACTURA_A = 1,
        NotaDeCreditoA = 3, NOTA_DE_CREDITO_A = 3,
        FacturaB = 6, FACTURA_B = 6,
        NotaDeCreditoB = 8, NOTA_DE_CREDITO_B = 8,
        FACTURA_C = 11,
        NOTA_DE_CREDITO_C = 13,
        TIQUE_FACTURA_A = 81, TICKET_FACTURA_A = 81,
        TIQUE_FACTURA_B = 82, TICKET_FACTURA_B = 82,
        TICKET = 83,
        TICKET_FACTURA_C = 111,
        TIQUE_NOTA_CREDITO_A = 112,
        TIQUE_NOTA_CREDITO_B = 113,
        TICKET_NOTA_DEBITO_A = 115,
        TICKET_NOTA_DEBITO_B = 116,
        TICKET_NOTA_DEBITO_C = 117,
        GENERICO = ImpresoraHasar.DOCUMENTO_GENERICO
    }

    public enum TiposDeResponsabilidadesCliente { RESPONSABLE_INSCRIPTO, CONSUMIDOR_FINAL }
    public enum TiposDeDocumentoCliente { TIPO_CUIT, TIPO_DNI, TIPO_PASAPORTE }
    public enum TiposDeResponsabilidadesImpresor { ResponsableInscripto, Monotributo, ExentoEnImpuesto, NoResponsable, ConsumidorFinal }
    public enum ModosDeMonto { MODO_SUMA_MONTO = 0, PRECIO = 0, PORCENTAJE = 1 }
    public enum ModosDePrecio { MODO_PRECIO_TOTAL = 0, PRECIO_TOTAL = 0, PRECIO_BASE = 1 }
    public enum ModosDePago { PAGAR = 0, PAGO_EN_TICKET = 0, PAGO_EN_CUENTA = 1 }
    public enum TipoReporte { REPORTE_Z = 0, CIERRE_FISCAL = 0, REPORTE_X = 1 }
    public enum TipoReporteAuditoria { Total, Detallado }
    public enum TiposDeOperacionesGlobalesIVA
    {
        BONIFICACION,
        RECARGO,
        AJUSTE_DE_IVA_DDJJ_RESOLUCION_3561,
        SOLO_MONEDA_OTRAS_CONDICIONES_IVA__TOTAL,
        SOLO_MONEDA_OTRAS_CONDICIONES_IVA__BASE,
        SOLO_MONEDA_OTRAS_CONDICIONES_IVA__TOTAL_ENVASES,
        SOLO_MONEDA_OTRAS_CONDICIONES_IVA__BASE_ENVASES
    }
    public enum CondicionesIVA { Gravado_IVA_Inscrito, Exento }
    public enum ModosDeImpuestosInternos { SobreBase }
    public enum ModosDeDisplay { Pantalla }
    public enum TiposDeEstacion { Ticket }
    public enum ZonasDeLineasDeUsuario { EncabezadoONoFiscal, PiePagina }
    public enum TiposDeAjustes { Ninguno }
    public enum Configuracion { AutorizacionCF }

    public class EstadoAuxiliar
    {
        private readonly bool cancelado;
        internal EstadoAuxiliar(bool cancelado) { this.cancelado = cancelado; }
        public bool getUltimoComprobanteFueCancelado() { return cancelado; }
    }

    public class RespuestaConsultarEstado
    {
        private readonly TiposComprobante enCurso;
        private readonly int ultimo;
        internal RespuestaConsultarEstado(TiposComprobante enCurso, int ultimo, bool cancelado)
        {
            this.enCurso = enCurso;
            this.ultimo = ultimo;
            EstadoAuxiliar = new EstadoAuxiliar(cancelado);
        }
        public EstadoAuxiliar EstadoAuxiliar { get; private set; }
        public TiposComprobante getComprobanteEnCurso() { return enCurso; }
        public int getNumeroUltimoComprobante() { return ultimo; }
    }

    public class RespuestaConsultarAcumuladosMemoriaDeTrabajo
    {
    }

    public class RespuestaConsultarVersion
    {
        private readonly string version;
        internal RespuestaConsultarVersion(string version) { this.version = version; }
        public string getVersionMotor() { return version; }
    }

    public class RespuestaConsultarFechaHora
    {
        private readonly DateTime fecha;
        internal RespuestaConsultarFechaHora(DateTime fecha) { this.fecha = fecha; }
        public DateTime getFecha() { return fecha; }
    }

    public class RespuestaConsultarCapacidadZetas
    {
        private readonly int remanentes;
        internal RespuestaConsultarCapacidadZetas(int remanentes) { this.remanentes = remanentes; }
        public int getCantidadDeZetasRemanentes() { return remanentes; }
    }

    public class RespuestaConsultarDatosInicializacion
    {
        private readonly ImpresoraHasar i;
        internal RespuestaConsultarDatosInicializacion(ImpresoraHasar impresora) { i = impresora; }
        public string getCUIT() { return i.Cuit; }
        public string getRazonSocial() { return i.RazonSocial; }
        // Registro: marca (2) + modelo (4) + número de serie (10)
        public string getRegistro() { return "HASMHP" + i.NumeroSerie.PadLeft(10, '0'); }
        public DateTime getFechaInicioActividades() { return i.FechaInicioActividades; }
        public int getNumeroPos() { return i.NumeroPos; }
        public string getIngBrutos() { return i.IngBrutos; }
        public TiposDeResponsabilidadesImpresor getResponsabilidadIVA()
        {
            switch (i.ResponsabilidadIVA)
            {
                case 'M': return TiposDeResponsabilidadesImpresor.Monotributo;
                case 'E': return TiposDeResponsabilidadesImpresor.ExentoEnImpuesto;
                case 'N': return TiposDeResponsabilidadesImpresor.NoResponsable;
                case 'F': return TiposDeResponsabilidadesImpresor.ConsumidorFinal;
                default: return TiposDeResponsabilidadesImpresor.ResponsableInscripto;
            }
        }
    }

    public class HasarImpresoraFiscalRG3561
    {
        private ImpresoraHasar impresora;
        private int tiempoDeEspera, tiempoDeEsperaLecturaEscritura;
        private string registro;

        private ImpresoraHasar Impresora
        {
            get
            {
                if (impresora == null)
                    throw new Exception("Error en la respuesta de la impresora fiscal: no está conectada");
                return impresora;
            }
        }

        /// <summary>
        /// Both timeouts are only stored in this stub and never affect any call; the real library
        /// applies them to its connection.
        /// </summary>
        public void establecerTiempoDeEspera(int milisegundos) { tiempoDeEspera = milisegundos; }
        public void establecerTiempoDeEsperaLecturaEscritura(int milisegundos) { tiempoDeEsperaLecturaEscritura = milisegundos; }
        public void archivoRegistro(string archivo) { registro = archivo; }

        /// <summary>
        /// No network connection is opened in this stub, since the address only selects the shared
        /// printer state; the real library connects to the printer at that address.
        /// </summary>
        public void conectar(string direccionIP)
        {
            impresora = ImpresoraHasar.En(direccionIP);
        }

        public RespuestaConsultarEstado ConsultarEstado()
        {
            Impresora.Consultar();
            return new RespuestaConsultarEstado((TiposComprobante)Impresora.ComprobanteEnCurso, Impresora.UltimoNumero(Impresora.ComprobanteEnCurso), Impresora.UltimoComprobanteFueCancelado);
        }

        public RespuestaConsultarEstado ConsultarEstado(TiposComprobante tipo)
        {
            Impresora.Consultar();
            return new RespuestaConsultarEstado((TiposComprobante)Impresora.ComprobanteEnCurso, Impresora.UltimoNumero((int)tipo), Impresora.UltimoComprobanteFueCancelado);
        }

        public EstadoFiscal ObtenerUltimoEstadoFiscal() { return new EstadoFiscal(Impresora); }
        public EstadoImpresora ObtenerUltimoEstadoImpresora() { return new EstadoImpresora(Impresora); }

        /// <summary>
        /// Returns an object with no totals in this stub; the real response carries the accumulated
        /// working-memory figures read from the printer.
        /// </summary>
        public RespuestaConsultarAcumuladosMemoriaDeTrabajo ConsultarAcumuladosMemoriaDeTrabajo()
        {
            Impresora.Consultar();
            return new RespuestaConsultarAcumuladosMemoriaDeTrabajo();
        }

        public RespuestaConsultarVersion ConsultarVersion() { Impresora.Consultar(); return new RespuestaConsultarVersion(Impresora.Version); }
        /// <summary>
        /// Gives the host clock here, unlike the real library, which returns the printer's own date
        /// and time.
        /// </summary>
        public RespuestaConsultarFechaHora ConsultarFechaHora() { Impresora.Consultar(); return new RespuestaConsultarFechaHora(DateTime.Now); }
        public RespuestaConsultarDatosInicializacion ConsultarDatosInicializacion() { Impresora.Consultar(); return new RespuestaConsultarDatosInicializacion(Impresora); }

        public RespuestaConsultarCapacidadZetas ConsultarCapacidadZetas()
        {
            Impresora.Consultar();
            return new RespuestaConsultarCapacidadZetas(ImpresoraHasar.CAPACIDAD_ZETAS - Impresora.Zetas.Count);
        }

        public void ConfigurarImpresoraFiscal(Configuracion configuracion, string valor)
        {
            Impresora.Consultar();
            Impresora.Configuracion[configuracion.ToString()] = valor;
        }

        public void ConfigurarZona(int linea, AtributosDeTexto atributos, string texto, TiposDeEstacion estacion, ZonasDeLineasDeUsuario zona)
        {
            Impresora.ConfigurarZona(zona == ZonasDeLineasDeUsuario.PiePagina, linea, texto);
        }

        public void CargarDatosCliente(string razonSocial, string numeroDocumento, TiposDeResponsabilidadesCliente responsabilidad, TiposDeDocumentoCliente tipoDocumento,
            string domicilio, string domicilio2, string domicilio3, string domicilio4)
        {
            Impresora.CargarCliente(razonSocial, tipoDocumento + " " + numeroDocumento, domicilio);
        }

        public void AbrirDocumento(TiposComprobante tipo) { Impresora.Abrir((int)tipo); }
        /// <summary>
        /// Text attributes such as centring are ignored in this stub; the real library applies them
        /// to the printed line.
        /// </summary>
        public void ImprimirTextoFiscal(AtributosDeTexto atributos, string texto) { Impresora.Texto(true, texto); }
        public void ImprimirTextoGenerico(AtributosDeTexto atributos, string texto) { Impresora.Texto(false, texto); }

        public void ImprimirItem(string descripcion, double cantidad, double precioUnitario, CondicionesIVA condicionIVA, double alicuotaIVA, ModosDeMonto modoMonto,
            ModosDeImpuestosInternos modoImpuestosInternos, double impuestosInternos, ModosDeDisplay display, ModosDePrecio modoPrecio, string codigo)
        {
            Impresora.Item(descripcion, cantidad, precioUnitario, condicionIVA == CondicionesIVA.Exento ? 0d : alicuotaIVA,
                modoMonto == ModosDeMonto.MODO_SUMA_MONTO, modoPrecio == ModosDePrecio.PRECIO_BASE);
        }

        public void ImprimirDescuentoItem(string descripcion, double monto, ModosDeDisplay display, ModosDePrecio modoPrecio)
        {
            Impresora.DescuentoUltimoItem(descripcion, monto);
        }

        public void ImprimirAnticipoBonificacionEnvases(string descripcion, double monto, CondicionesIVA condicionIVA, double alicuotaIVA, ModosDeImpuestosInternos modoImpuestosInternos,
            double impuestosInternos, ModosDeDisplay display, ModosDePrecio modoPrecio, string codigo, TiposDeOperacionesGlobalesIVA operacion)
        {
            Impresora.Ajuste(descripcion, monto, operacion == TiposDeOperacionesGlobalesIVA.RECARGO);
        }

        public void ImprimirAjuste(string descripcion, double monto, ModosDeDisplay display, ModosDePrecio modoPrecio, string codigo, TiposDeAjustes tipoAjuste)
        {
            Impresora.Ajuste(descripcion, monto, false);
        }

        public void ImprimirPago(string descripcion, double monto, ModosDePago modoPago) { Impresora.Pago(descripcion, monto); }
        public void CerrarDocumento() { Impresora.Cerrar(); }
        public void Cancelar() { Impresora.Cancelar(); }
        public void CerrarJornadaFiscal(TipoReporte tipoReporte) { Impresora.CerrarJornada(tipoReporte == TipoReporte.REPORTE_Z); }

        public void ReportarZetasPorFecha(DateTime desde, DateTime hasta, TipoReporteAuditoria tipo)
        {
            Impresora.ReportarZetas(desde, hasta, tipo == TipoReporteAuditoria.Total);
        }
    }
}
