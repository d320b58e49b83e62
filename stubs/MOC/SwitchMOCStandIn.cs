// Stand-in for the MOC financial switch (validacion financiera MOC), which is not here: a plain HTTP endpoint that
// answers the XML messages of MileLio's MOCCreditValidator and keeps its transactions in memory. It approves a
// purchase of a positive amount and numbers its ticket and authorization; it voids (Reverso) a ticket of the open
// batch it approved and refunds (Devolucion) up to the amount of a ticket it approved, refusing unknown tickets;
// it confirms the tickets it approved; and it closes the open batch (Cierre), counting what the batch holds.
// Run: mono SwitchMOC.exe [http://localhost:8740/MOC/]   (the branch reaches it through SERVER_SWITCH_FINANCIERO)
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace MileLio.Stubs.MOC
{
    public static class SwitchMOCStandIn
    {
        public const string UrlPorDefecto = "http://localhost:8740/MOC/";

        private class Transaccion
        {
            public long Ticket, Lote;
            public string Operacion, Documento;
            public decimal Monto;
            public bool Anulada, Confirmada;
        }

        private static readonly List<Transaccion> transacciones = new List<Transaccion>();
        private static long proximoTicket = 1, lote = 1;

        public static HttpListener Start(string url)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add(url.EndsWith("/") ? url : url + "/");
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = listener.GetContext(); }
                    catch (Exception) { return; }
                    try { Answer(context); }
                    catch (Exception) { }
                }
            }) { IsBackground = true }.Start();
            return listener;
        }

        private static void Answer(HttpListenerContext context)
        {
            string request;
            using (var reader = new StreamReader(context.Request.InputStream))
                request = reader.ReadToEnd();

            XElement respuesta;
            try { lock (transacciones) respuesta = Responder(XElement.Parse(request)); }
            catch (Exception ex) { respuesta = Rechazo("Mensaje inválido: " + ex.Message); }

            byte[] bytes = Encoding.UTF8.GetBytes(respuesta.ToString());
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        private static XElement Rechazo(string mensaje)
        {
            return new XElement("Respuesta", new XAttribute("Aprobado", "false"), new XAttribute("Mensaje", mensaje));
        }

        private static XElement Responder(XElement m)
        {
            string ticket = (string)m.Attribute("Ticket") ?? (string)m.Attribute("DocumentoOriginal");
            Transaccion original = transacciones.FirstOrDefault(x => x.Ticket.ToString() == ticket && !x.Anulada);

            switch (m.Name.LocalName)
            {
                case "Confirmacion":
                    if (original == null)
                        return Rechazo("Transacción inexistente");
                    original.Confirmada = true;
                    original.Documento = (string)m.Attribute("Documento");
                    return new XElement("Respuesta", new XAttribute("Aprobado", "true"), new XAttribute("Mensaje", "Transacción confirmada"));

                case "Cierre":
                    var delLote = transacciones.Where(x => x.Lote == lote).ToList();
                    string msg = string.Format(CultureInfo.InvariantCulture, "Lote {0} cerrado: {1} transacciones, total {2:0.00}",
                        lote, delLote.Count, delLote.Where(x => !x.Anulada).Sum(x => x.Operacion == "Compra" ? x.Monto : -x.Monto));
                    lote++;
                    return new XElement("Respuesta", new XAttribute("Aprobado", "true"), new XAttribute("Mensaje", msg));

                case "Transaccion":
                    string operacion = (string)m.Attribute("Operacion");
                    decimal monto = decimal.Parse((string)m.Attribute("Monto") ?? "0", CultureInfo.InvariantCulture);
                    if (string.IsNullOrEmpty((string)m.Attribute("Tarjeta")) || string.IsNullOrEmpty((string)m.Attribute("Moneda")))
                        return Rechazo("Tarjeta o moneda no informada");
                    if (operacion == "Compra" && monto <= 0)
                        return Rechazo("Monto inválido");
                    if (operacion != "Compra" && (original == null || original.Operacion != "Compra"))
                        return Rechazo("Transacción original inexistente");
                    if (operacion == "Reverso" && original.Lote != lote)
                        return Rechazo("La transacción original es de un lote cerrado");
                    if (operacion == "Devolucion" && (monto <= 0 || monto > original.Monto))
                        return Rechazo("Monto inválido");
                    if (operacion == "Reverso")
                    {
                        original.Anulada = true;
                        monto = original.Monto;
                    }

                    var t = new Transaccion { Ticket = proximoTicket++, Lote = lote, Operacion = operacion, Monto = monto };
                    transacciones.Add(t);
                    return new XElement("Respuesta", new XAttribute("Aprobado", "true"), new XAttribute("Mensaje", "APROBADA"),
                        new XAttribute("Autorizacion", t.Ticket.ToString("000000")), new XAttribute("Ticket", t.Ticket),
                        new XAttribute("Lote", t.Lote), new XAttribute("Terminal", (string)m.Attribute("Caja") ?? ""),
                        new XAttribute("Comercio", ((string)m.Attribute("Empresa") ?? "") + (string)m.Attribute("Sucursal")));

                default:
                    return Rechazo("Mensaje desconocido: " + m.Name.LocalName);
            }
        }

        public static void Main(string[] args)
        {
            string url = args.Length > 0 ? args[0] : UrlPorDefecto;
            HttpListener listener = Start(url);
            Console.WriteLine("Switch MOC (stand-in) en " + url + ". Enter para terminar.");
            Console.ReadLine();
            listener.Stop();
        }
    }
}
