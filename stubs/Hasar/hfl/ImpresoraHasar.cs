// STAND-IN for the Hasar fiscal printer itself (the device behind the drivers: the 2G library hfl and the
// 1G driver Hasar.HasarTick). The real printer is not available here. One printer stands at each address
// (IP or port) and keeps its fiscal memory between connections: the document in course, its items and
// payments, the last number of each class of document, the day's totals and the Z closes. Its physical
// conditions (paper, cover, drawer, offline) are set on it as they would be on the real machine.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace hfl.argentina
{
    public class ImpresoraHasar
    {
        public const int CAPACIDAD_ZETAS = 2000;
        public const int DOCUMENTO_GENERICO = 910;

        /// <summary>
        /// Printers live only in this process's memory, so their last numbers, day totals and Z
        /// closes are lost when the process ends, unlike a real fiscal printer, whose fiscal memory
        /// keeps them.
        /// </summary>
        private static readonly Dictionary<string, ImpresoraHasar> impresoras = new Dictionary<string, ImpresoraHasar>(StringComparer.OrdinalIgnoreCase);

        public static ImpresoraHasar En(string direccion)
        {
            if (string.IsNullOrWhiteSpace(direccion))
                throw new Exception("Error en la respuesta de la impresora fiscal: no se indicó la dirección de conexión");
            lock (impresoras)
            {
                ImpresoraHasar impresora;
                if (!impresoras.TryGetValue(direccion, out impresora))
                    impresoras[direccion] = impresora = new ImpresoraHasar();
                return impresora;
            }
        }

        // Condiciones físicas
        public bool FaltaPapelReceipt, FaltaPapelJournal, TapaAbierta, CajonAbierto, ErrorMecanico, OffLine;

        // Datos de inicialización (fiscalización)
        public string Cuit = "", RazonSocial = "", NumeroSerie = "", IngBrutos = "", Version = "SMH/P-250F 2G 03.05";
        public int NumeroPos = 1;
        public char ResponsabilidadIVA = 'I';
        public DateTime FechaInicioActividades = DateTime.Today;

        // Estado del último comando
        public bool ErrorEstado { get; private set; }
        public bool ErrorParametro { get; private set; }

        public int ComprobanteEnCurso { get; private set; }
        public bool UltimoComprobanteFueCancelado { get; private set; }
        public decimal Total { get; private set; }
        public decimal Pagado { get; private set; }
        public readonly List<string> Papel = new List<string>();
        public readonly List<Tuple<int, DateTime, decimal>> Zetas = new List<Tuple<int, DateTime, decimal>>();
        public readonly Dictionary<int, string> Encabezado = new Dictionary<int, string>();
        public readonly Dictionary<int, string> Pie = new Dictionary<int, string>();
        public readonly Dictionary<string, string> Configuracion = new Dictionary<string, string>();

        private readonly Dictionary<string, int> ultimos = new Dictionary<string, int>();
        private readonly List<decimal> items = new List<decimal>();
        private string cliente;
        private decimal totalJornada;

        private static string Formato(string formato, params object[] valores)
        {
            return string.Format(CultureInfo.InvariantCulture, formato, valores);
        }

        public bool HayErrorImpresora
        {
            get { return FaltaPapelReceipt || FaltaPapelJournal || TapaAbierta || ErrorMecanico || OffLine; }
        }

        public bool DocumentoAbierto { get { return ComprobanteEnCurso != 0; } }

        public bool DocumentoFiscalAbierto { get { return Clase(ComprobanteEnCurso) != null; } }

        // Clase de numeración de cada tipo de comprobante (códigos AFIP): tiques y facturas B/C numeran juntas.
        public static string Clase(int tipo)
        {
            switch (tipo)
            {
                case 1: case 81: return "FA";
                case 6: case 11: case 82: case 83: case 111: return "FB";
                case 3: case 112: return "NCA";
                case 8: case 13: case 113: case 114: return "NCB";
                case 115: return "NDA";
                case 116: case 117: return "NDB";
                default: return null;
            }
        }

        public int UltimoNumero(int tipo)
        {
            int numero;
            ultimos.TryGetValue(Clase(tipo) ?? "", out numero);
            return numero;
        }

        private void Comando(bool estadoValido, bool parametrosValidos, string comando)
        {
            ErrorEstado = !estadoValido;
            ErrorParametro = estadoValido && !parametrosValidos;
            if (ErrorEstado)
                throw new Exception("Comando no válido para el estado de la impresora fiscal: " + comando);
            if (ErrorParametro)
                throw new Exception("Parámetro no válido en el comando de la impresora fiscal: " + comando);
            if (HayErrorImpresora && comando != "Consultar")
                throw new Exception("Error de la impresora fiscal: no puede imprimir (" + comando + ")");
        }

        public void Consultar()
        {
            Comando(true, true, "Consultar");
        }

        public void CargarCliente(string razonSocial, string documento, string domicilio)
        {
            Comando(!DocumentoAbierto, !string.IsNullOrWhiteSpace(razonSocial) && !string.IsNullOrWhiteSpace(documento), "CargarDatosCliente");
            cliente = razonSocial + " " + documento + " " + domicilio;
        }

        public void ConfigurarZona(bool pie, int linea, string texto)
        {
            Comando(!DocumentoFiscalAbierto, linea >= 0, "ConfigurarZona");
            Dictionary<int, string> zona = pie ? Pie : Encabezado;
            if (linea == 0)
                zona.Clear();
            else
                zona[linea] = texto;
        }

        public void Abrir(int tipo)
        {
            Comando(!DocumentoAbierto, tipo != 0, "AbrirDocumento");
            ComprobanteEnCurso = tipo;
            Total = Pagado = 0m;
            items.Clear();
            Papel.AddRange(Encabezado.OrderBy(x => x.Key).Select(x => x.Value));
            if (Clase(tipo) != null)
                Papel.Add("COMPROBANTE " + tipo + " Nro " + (UltimoNumero(tipo) + 1).ToString("00000000"));
            if (cliente != null)
                Papel.Add(cliente);
            cliente = null;
        }

        public void Texto(bool fiscal, string texto)
        {
            Comando(DocumentoAbierto && DocumentoFiscalAbierto == fiscal, texto != null, "ImprimirTexto");
            Papel.Add(texto);
        }

        public void Item(string descripcion, double cantidad, double precio, double alicuotaIVA, bool suma, bool precioBase)
        {
            Comando(DocumentoFiscalAbierto && Pagado == 0m, cantidad > 0d && precio >= 0d && alicuotaIVA >= 0d, "ImprimirItem");
            decimal importe = Math.Round((decimal)cantidad * (decimal)precio * (precioBase ? 1m + (decimal)alicuotaIVA / 100m : 1m), 2);
            items.Add(suma ? importe : -importe);
            Total += suma ? importe : -importe;
            Papel.Add(Formato("{0} x {1:0.00} ({2:0.00}%) {3} {4:0.00}", cantidad, precio, alicuotaIVA, descripcion, suma ? importe : -importe));
        }

        public void DescuentoUltimoItem(string descripcion, double monto)
        {
            Comando(DocumentoFiscalAbierto && Pagado == 0m && items.Count > 0, monto > 0d && (decimal)monto <= items.Last(), "DescuentoItem");
            items[items.Count - 1] -= (decimal)monto;
            Total -= (decimal)monto;
            Papel.Add(Formato("{0} -{1:0.00}", descripcion, monto));
        }

        public void Ajuste(string descripcion, double monto, bool suma)
        {
            Comando(DocumentoFiscalAbierto && Pagado == 0m && items.Count > 0, monto > 0d && (suma || (decimal)monto <= Total), "Ajuste");
            Total += suma ? (decimal)monto : -(decimal)monto;
            Papel.Add(Formato("{0} {1}{2:0.00}", descripcion, suma ? "" : "-", monto));
        }

        public void Pago(string descripcion, double monto)
        {
            Comando(DocumentoFiscalAbierto && items.Count > 0, monto > 0d, "ImprimirPago");
            if (Pagado == 0m)
                Papel.Add(Formato("TOTAL {0:0.00}", Total));
            Pagado += (decimal)monto;
            Papel.Add(Formato("{0} {1:0.00}", descripcion, monto));
        }

        public int Cerrar()
        {
            Comando(DocumentoAbierto, true, "CerrarDocumento");
            int numero = 0;
            string clase = Clase(ComprobanteEnCurso);
            if (clase != null)
            {
                if (Pagado == 0m)
                    Papel.Add(Formato("TOTAL {0:0.00}", Total));
                if (Pagado > Total)
                    Papel.Add(Formato("SU VUELTO {0:0.00}", Pagado - Total));
                numero = UltimoNumero(ComprobanteEnCurso) + 1;
                ultimos[clase] = numero;
                totalJornada += clase.StartsWith("NC") ? -Total : Total;
            }
            Papel.AddRange(Pie.OrderBy(x => x.Key).Select(x => x.Value));
            ComprobanteEnCurso = 0;
            UltimoComprobanteFueCancelado = false;
            return numero;
        }

        public void Cancelar()
        {
            Comando(DocumentoAbierto, true, "Cancelar");
            Papel.Add("*** CANCELADO ***");
            ComprobanteEnCurso = 0;
            UltimoComprobanteFueCancelado = true;
        }

        public void CerrarJornada(bool z)
        {
            Comando(!DocumentoAbierto, !z || Zetas.Count < CAPACIDAD_ZETAS, "CerrarJornadaFiscal");
            Papel.Add(Formato("{0} {1:dd/MM/yyyy} TOTAL {2:0.00}", z ? "CIERRE Z " + (Zetas.Count + 1) : "INFORME X", DateTime.Now, totalJornada));
            if (z)
            {
                Zetas.Add(Tuple.Create(Zetas.Count + 1, DateTime.Now, totalJornada));
                totalJornada = 0m;
            }
        }

        public void ReportarZetas(DateTime desde, DateTime hasta, bool global)
        {
            Comando(!DocumentoAbierto, desde <= hasta, "ReportarZetasPorFecha");
            List<Tuple<int, DateTime, decimal>> zetas = Zetas.Where(x => x.Item2.Date >= desde.Date && x.Item2.Date <= hasta.Date).ToList();
            if (!global)
                Papel.AddRange(zetas.Select(x => Formato("Z {0} {1:dd/MM/yyyy} {2:0.00}", x.Item1, x.Item2, x.Item3)));
            Papel.Add(Formato("AUDITORIA {0:dd/MM/yyyy}-{1:dd/MM/yyyy} TOTAL {2:0.00}", desde, hasta, zetas.Sum(x => x.Item3)));
        }
    }
}
