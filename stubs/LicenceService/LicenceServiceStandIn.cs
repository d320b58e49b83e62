// Stand-in for the licence web service WSLicenseManagerService (outside MileLio, not available):
// a plain SOAP 1.1 endpoint that answers HelloWorld and ALWAYS refuses CheckLicence.
// Run: mono LicenceService.exe [http://localhost:8732/WSLicenseManagerService.asmx/]
using System;
using System.IO;
using System.Net;
using System.Threading;
using System.Xml.Linq;

namespace MileLio.Stubs.LicenceService
{
    public static class LicenceServiceStandIn
    {
        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly XNamespace Tempuri = "http://tempuri.org/";

        /// <summary>
        /// Starts answering on <paramref name="url"/> until the returned listener is stopped.
        /// </summary>
        public static HttpListener Start(string url)
        {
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
                Answer(context);
            }
        }

        private static void Answer(HttpListenerContext context)
        {
            string request;
            using (var reader = new StreamReader(context.Request.InputStream))
                request = reader.ReadToEnd();

            XElement body;
            try { body = XDocument.Parse(request).Root.Element(Soap + "Body"); }
            catch (Exception) { body = null; }

            XElement operation = body == null ? null : body.Element(Tempuri + "CheckLicence") ?? body.Element(Tempuri + "HelloWorld");
            XElement result;
            if (operation == null)
            {
                context.Response.StatusCode = 500;
                result = new XElement(Soap + "Fault", new XElement("faultcode", "soap:Client"), new XElement("faultstring", "Unknown operation"));
            }
            else if (operation.Name.LocalName == "HelloWorld")
                result = new XElement(Tempuri + "HelloWorldResponse", new XElement(Tempuri + "HelloWorldResult", "Hello World"));
            else
                // The licence is always refused, whatever company, branch, PC or application asks.
                result = new XElement(Tempuri + "CheckLicenceResponse", new XElement(Tempuri + "CheckLicenceResult", false));

            var envelope = new XDocument(new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap), new XElement(Soap + "Body", result)));
            byte[] bytes = System.Text.Encoding.UTF8.GetBytes(envelope.Declaration + envelope.ToString(SaveOptions.DisableFormatting));
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        public static void Main(string[] args)
        {
            string url = args.Length > 0 ? args[0] : "http://localhost:8732/WSLicenseManagerService.asmx/";
            var listener = Start(url);
            Console.WriteLine("Licence service stand-in (always refuses) on " + url + " - Enter to stop.");
            Console.ReadLine();
            listener.Stop();
        }
    }
}
