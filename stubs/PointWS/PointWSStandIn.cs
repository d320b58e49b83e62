// Stand-in for the head office's web service (PointWS, contract MileLioWSSoap), which is not here: a plain SOAP 1.1
// endpoint (what basicHttpBinding speaks) answering GetFechaActualServidor with this server's date and GetFacturaByID /
// GetFacturaByID_V1 with the invoice of that ID read from the head office's database through MileLioEntities.
// Run: mono PointWS.exe [http://localhost:8733/PointWS.asmx/]   (the branch reaches it through its WS_URL parameter)
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.Serialization;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Linq;
using MileLio.Branch.BL.MilelioWS;
using MileLio.Entities;

namespace MileLio.Stubs.PointWS
{
    public static class PointWSStandIn
    {
        public const string UrlPorDefecto = "http://localhost:8733/PointWS.asmx/";

        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private const string Tempuri = "http://tempuri.org/";

        /// <summary>
        /// Cadena de conexion (de Entity Framework) de la base de la casa central; si es NULL se usa
        /// la conexion "MileLioEntities" de la configuracion.
        /// </summary>
        public static string ConnectionString { get; set; }

        /// <summary>
        /// Empieza a atender en <paramref name="url"/> hasta que se detenga el listener devuelto.
        /// </summary>
        public static HttpListener Start(string url)
        {
            EFPostgreSQL.FabricaPostgreSQL.Registrar();
            var listener = new HttpListener();
            listener.Prefixes.Add(url.EndsWith("/") ? url : url + "/");
            listener.Start();
            new Thread(() => Serve(listener)) { IsBackground = true }.Start();
            return listener;
        }

        private static void Serve(HttpListener listener)
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (HttpListenerException) { return; }
                catch (ObjectDisposedException) { return; }
                catch (InvalidOperationException) { return; }
                try { Answer(context); }
                catch (Exception) { }
            }
        }

        private static void Answer(HttpListenerContext context)
        {
            string request;
            using (var reader = new StreamReader(context.Request.InputStream))
                request = reader.ReadToEnd();

            XElement operation = null;
            try { operation = XDocument.Parse(request).Root.Element(Soap + "Body").Elements().FirstOrDefault(); }
            catch (Exception) { }

            XElement result;
            try
            {
                result = Operation(operation);
            }
            catch (Exception ex)
            {
                context.Response.StatusCode = 500;
                result = Fault(operation == null ? "soap:Client" : "soap:Server", ex.Message);
            }

            var envelope = new XDocument(new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap), new XElement(Soap + "Body", result)));
            byte[] bytes = Encoding.UTF8.GetBytes(envelope.ToString(SaveOptions.DisableFormatting));
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        private static XElement Operation(XElement operation)
        {
            if (operation == null || operation.Name.NamespaceName != Tempuri)
                throw new ArgumentException("Operacion desconocida");

            switch (operation.Name.LocalName)
            {
                case "GetFechaActualServidor":
                    return new XElement(XName.Get("GetFechaActualServidorResponse", Tempuri),
                        new XElement(XName.Get("GetFechaActualServidorResult", Tempuri),
                            XmlConvert.ToString(DateTime.Now, XmlDateTimeSerializationMode.RoundtripKind)));

                case "GetFacturaByID_V1":
                    {
                        var body = Read<GetFacturaByID_V1RequestBody>(operation);
                        Factura factura = GetFactura(body.IdFactura);
                        return Write(new GetFacturaByID_V1ResponseBody(factura == null ? null : GetFacturaDTO_V1(factura)), "GetFacturaByID_V1Response");
                    }

                case "GetFacturaByID":
                    {
                        var body = Read<GetFacturaByIDRequestBody>(operation);
                        Factura factura = GetFactura(body.IdFactura);
                        return Write(new GetFacturaByIDResponseBody(factura == null ? null : GetFacturaDTO(factura)), "GetFacturaByIDResponse");
                    }
            }
            throw new ArgumentException("Operacion desconocida: " + operation.Name.LocalName);
        }

        /// <summary>
        /// La factura de ese ID con sus lineas, de la base de la casa central (NULL si no existe).
        /// </summary>
        public static Factura GetFactura(long idFactura)
        {
            using (MileLioEntities ctx = ConnectionString == null ? new MileLioEntities() : new MileLioEntities(ConnectionString))
            {
                return ctx.EmptyFacturaSet.Include("Lineas").Where(x => x.IDDocumento == idFactura).FirstOrDefault();
            }
        }

        public static FacturaDTO_V1 GetFacturaDTO_V1(Factura factura)
        {
            return new FacturaDTO_V1
            {
                IDFacturaDTO = factura.ID,
                Fecha = factura.FechaDocumento,
                IDVendedor = factura.IDVendedor,
                IDMoneda = factura.IDMoneda ?? 0,
                IDSucursal = factura.IDSucursal,
                SerieNumero = factura.SerieYNroInterno,
                FacturaLineas = factura.Lineas.Select(l => new FacturaLineaDTO_V1
                {
                    IDFacturaLineaDTO = l.IDFacturaLinea,
                    IDSKUEmpresa = l.IDSKUEmpresa.ToString(),
                    PrecioUnitario = l.PrecioUnitario,
                    Descuento = l.Descuento,
                    DescuentoPromoReglas = l.DescuentoPromoReglas,
                    Cantidad = l.Cantidad,
                    TotalLinea = l.TotalLinea,
                    PrecioUnitarioIVAINC = l.PrecioUnitarioListaImpuestoInc,
                    TotalLineaConDtoFactura = l.ImporteLineaDescIncludios,
                    TotalLineaConDtoFacturaSINIVA = l.ImporteLineaDescIncludios,
                    PrecioUnitarioPagadoIVAInc = l.PrecioUnitarioMasDescuentos
                }).ToArray()
            };
        }

        public static FacturaDTO GetFacturaDTO(Factura factura)
        {
            return new FacturaDTO
            {
                IDFacturaDTO = factura.ID,
                Fecha = factura.FechaDocumento,
                IDVendedor = factura.IDVendedor,
                IDMoneda = factura.IDMoneda ?? 0,
                IDSucursal = factura.IDSucursal,
                SerieNumero = factura.SerieYNroInterno,
                FacturaLineas = factura.Lineas.Select(l => new FacturaLineaDTO
                {
                    IDFacturaLineaDTO = l.IDFacturaLinea,
                    IDSKUEmpresa = l.IDSKUEmpresa.ToString(),
                    PrecioUnitario = l.PrecioUnitario,
                    Descuento = l.Descuento,
                    DescuentoPromoReglas = l.DescuentoPromoReglas,
                    Cantidad = l.Cantidad,
                    TotalLinea = l.TotalLinea
                }).ToArray()
            };
        }

        private static T Read<T>(XElement operation)
        {
            var serializer = new DataContractSerializer(typeof(T), operation.Name.LocalName, Tempuri);
            using (XmlReader reader = operation.CreateReader())
                return (T)serializer.ReadObject(reader);
        }

        private static XElement Write<T>(T body, string elementName)
        {
            var serializer = new DataContractSerializer(typeof(T), elementName, Tempuri);
            var doc = new XDocument();
            using (XmlWriter writer = doc.CreateWriter())
                serializer.WriteObject(writer, body);
            return doc.Root;
        }

        private static XElement Fault(string code, string message)
        {
            return new XElement(Soap + "Fault", new XElement("faultcode", code), new XElement("faultstring", message));
        }

        public static void Main(string[] args)
        {
            string url = args.Length > 0 ? args[0] : UrlPorDefecto;
            if (args.Length > 1) ConnectionString = args[1];
            var listener = Start(url);
            Console.WriteLine("Head office web service stand-in (PointWS) on " + url + " - Enter to stop.");
            Console.ReadLine();
            listener.Stop();
        }
    }
}
