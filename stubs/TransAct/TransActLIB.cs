// STAND-IN for the TransAct client library (TransActLibVS2010.TransActLIB, the "ISOTransAct" component that
// reads cards and validates credit/debit transactions against the financial switch). The real library is not
// available; this one holds only the members MileLio calls. It decides from its input: the card presented at
// the reader (Lector, track-2 data "PAN=YYMM"), the Luhn check digit, the expiry date, the amount and, for a
// void, the original ticket among the sales it approved. No network: DireccionIP is kept as given.
using System;
using System.Collections.Generic;
using System.Linq;

namespace TransActLibVS2010
{
    public class TransActLIB
    {
        private class Transaccion
        {
            public string Ticket;
            public int Lote;
            public string Pan;
            public decimal Monto;
            public short Moneda;
            public string Documento;
        }

        private static readonly object sync = new object();
        private static readonly Dictionary<string, Transaccion> journal = new Dictionary<string, Transaccion>();
        private static int ultimoTicket;
        private static int loteActual = 1;

        /// <summary>Track-2 data of the card presented at this machine's reader ("PAN=YYMM"); null when no card.</summary>
        public static string Lector { get; set; }

        private bool iniciado;
        private Transaccion pendiente;
        private Transaccion ultima;

        // configuracion
        public string DireccionIP { get; set; }
        public string RutaUDL { get; set; }
        public bool Imprime { get; set; }
        public int TipoImpresora { get; set; }
        public int ModeloImpresora { get; set; }
        public string NombreImpresora { get; set; }
        public int Copias { get; set; }
        public string RucComercio { get; set; }
        public string Comercio { get; set; }
        public string DirTel { get; set; }
        public string Empresa { get; set; }
        public string Deposito { get; set; }
        public string Caja { get; set; }
        public bool HabConfig { get; set; }
        public bool SiempreVisible { get; set; }
        public bool ModificarMonto { get; set; }
        public bool ModificarMoneda { get; set; }
        public bool ModificarOperacion { get; set; }
        public bool ModificarPlan { get; set; }
        public bool ModificarCuota { get; set; }

        // entrada de la consulta
        public int Operacion { get; set; }
        public decimal Monto { get; set; }
        public short Moneda { get; set; }
        public short IdTarjeta { get; set; }
        public int Cuotas { get; set; }
        public int Plan { get; set; }
        public int ConsumidorFinal { get; set; }
        public int TipoImpresion { get; set; }
        public string NroFanFold { get; set; }
        public string NroDocOriginal { get; set; }

        // salida
        public bool Aprobado { get; private set; }
        public string Respuesta { get; private set; }
        public bool LecturaManual { get; private set; }
        public bool Debito { get; private set; }
        public string Autorizacion { get; private set; }
        public bool AutorizacionManual { get; private set; }
        public string Tarjeta { get; private set; }
        public string NroTarjeta { get; private set; }
        public string Titular { get; private set; }
        public string Vencimiento { get; private set; }
        public int Lote { get; private set; }
        public string Ticket { get; private set; }
        public string CodComercio { get; private set; }
        public string IDTerminal { get; private set; }
        public string DevIVATexto { get; private set; }
        public string CI { get; private set; }
        public string BancoCodigo { get; private set; }
        public decimal MontoImp { get; private set; }
        public string MontoImpTexto { get; private set; }
        public string TipoCuenta { get; private set; }

        public void IniciarComponente()
        {
            if (string.IsNullOrEmpty(Empresa) || string.IsNullOrEmpty(Deposito) || string.IsNullOrEmpty(Caja))
                throw new InvalidOperationException("Empresa, Deposito y Caja son requeridos.");
            iniciado = true;
        }

        public void Liberar()
        {
            iniciado = false;
            pendiente = null;
        }

        public bool LeerTarjeta()
        {
            VerificarIniciado();
            string pan, yymm;
            return LeerLector(out pan, out yymm);
        }

        public void RealizarConsulta()
        {
            VerificarIniciado();
            Aprobado = false;
            pendiente = null;
            Autorizacion = "";
            Ticket = "";
            string pan, yymm;
            if (!LeerLector(out pan, out yymm))
                return;
            int anio = 2000 + int.Parse(yymm.Substring(0, 2)), mes = int.Parse(yymm.Substring(2, 2));
            if (mes < 1 || mes > 12 || new DateTime(anio, mes, 1).AddMonths(1) <= DateTime.Today)
            {
                Respuesta = "TARJETA VENCIDA";
                return;
            }
            if (Monto <= 0)
            {
                Respuesta = "MONTO INVALIDO";
                return;
            }
            lock (sync)
            {
                if (Operacion == 1)
                {
                    Transaccion original;
                    if (NroDocOriginal == null || !journal.TryGetValue(NroDocOriginal, out original))
                    {
                        Respuesta = "DOCUMENTO ORIGINAL INEXISTENTE";
                        return;
                    }
                    if (original.Pan != pan || original.Moneda != Moneda || Monto > original.Monto)
                    {
                        Respuesta = "NO COINCIDE CON LA TRANSACCION ORIGINAL";
                        return;
                    }
                    journal.Remove(NroDocOriginal);
                }
                var t = new Transaccion { Ticket = (++ultimoTicket).ToString(), Lote = loteActual, Pan = pan, Monto = Monto, Moneda = Moneda };
                if (Operacion == 0)
                    journal.Add(t.Ticket, t);
                pendiente = ultima = t;
                Ticket = t.Ticket;
                Lote = t.Lote;
            }
            Autorizacion = (((pan + Monto + Ticket).GetHashCode() & 0x7FFFFFFF) % 1000000).ToString("000000");
            CodComercio = Empresa + Deposito;
            IDTerminal = Caja;
            Aprobado = true;
            Respuesta = "APROBADA. ";
        }

        public bool ConfirmarTransaccion(string documento)
        {
            VerificarIniciado();
            if (pendiente == null)
            {
                Respuesta = "NO HAY TRANSACCION PENDIENTE";
                return false;
            }
            pendiente.Documento = documento;
            Lote = pendiente.Lote;
            Respuesta = "CONFIRMADA " + documento;
            pendiente = null;
            return true;
        }

        public bool ImprimirTransaccion()
        {
            VerificarIniciado();
            return Imprime && ultima != null;
        }

        public void ProcesarCierre()
        {
            VerificarIniciado();
            lock (sync)
            {
                var lote = journal.Values.Where(x => x.Lote == loteActual).ToList();
                Respuesta = "CIERRE LOTE " + loteActual + ": " + lote.Count + " TRANSACCIONES, TOTAL " + lote.Sum(x => x.Monto);
                loteActual++;
            }
        }

        private bool LeerLector(out string pan, out string yymm)
        {
            pan = yymm = null;
            var banda = Lector;
            var partes = string.IsNullOrEmpty(banda) ? new string[0] : banda.Split('=');
            if (partes.Length != 2 || partes[0].Length < 12 || partes[1].Length < 4 || !(partes[0] + partes[1]).All(char.IsDigit))
            {
                Respuesta = "NO SE PUDO LEER LA TARJETA";
                return false;
            }
            pan = partes[0];
            yymm = partes[1].Substring(0, 4);
            NroTarjeta = new string('X', pan.Length - 4) + pan.Substring(pan.Length - 4);
            Vencimiento = yymm.Substring(2, 2) + "/" + yymm.Substring(0, 2);
            Tarjeta = pan[0] == '4' ? "VISA" : pan[0] == '5' ? "MASTERCARD" : pan[0] == '3' ? "AMEX" : "TARJETA";
            Titular = "";
            LecturaManual = false;
            Debito = false;
            if (!Luhn(pan))
            {
                Respuesta = "TARJETA INVALIDA";
                return false;
            }
            Respuesta = "";
            return true;
        }

        private static bool Luhn(string pan)
        {
            int suma = 0;
            for (int i = 0; i < pan.Length; i++)
            {
                int d = pan[pan.Length - 1 - i] - '0';
                if (i % 2 == 1)
                    d = d * 2 > 9 ? d * 2 - 9 : d * 2;
                suma += d;
            }
            return suma % 10 == 0;
        }

        private void VerificarIniciado()
        {
            if (!iniciado)
                throw new InvalidOperationException("Componente TransAct no iniciado.");
        }
    }
}
