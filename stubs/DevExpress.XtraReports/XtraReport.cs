// Stand-in for DevExpress XtraReports (no registry serves it): a report fills its data source and writes it out as CSV text.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net.Mail;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    /// <summary>
    /// Report: its layout (REPX) names the fields and parameters; CreateDocument lists every
    /// row of the data source with those fields (or all its simple properties) as CSV lines.
    /// </summary>
    public class XtraReport : IDisposable
    {
        private readonly List<string> campos = new List<string>();
        private string documento;

        public XtraReport()
        {
            Parameters = new ParameterCollection();
            ExportOptions = new ExportOptions();
        }

        public object DataSource { get; set; }
        public bool RequestParameters { get; set; }
        public bool ShowPrintMarginsWarning { get; set; }
        public ParameterCollection Parameters { get; private set; }
        public ExportOptions ExportOptions { get; private set; }

        /// <summary>Folder where Print leaves the printed documents, one file per printout.</summary>
        public static string SpoolFolder = Path.Combine(Path.GetTempPath(), "MileLio.Impresiones");

        /// <summary>
        /// Reads a REPX layout: the data fields it binds ([Campo] or DataMember="Campo") and the parameters it declares.
        /// </summary>
        public void LoadLayout(Stream stream)
        {
            string layout = new StreamReader(stream).ReadToEnd();
            campos.Clear();
            foreach (Match m in Regex.Matches(layout, @"DataMember=""([A-Za-z0-9_.]+)""|\[([A-Za-z_][A-Za-z0-9_.]*)\]"))
            {
                string campo = m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Value;
                if (campo.StartsWith("Parameters.")) continue;
                if (!campos.Contains(campo)) campos.Add(campo);
            }
            foreach (Match m in Regex.Matches(layout, @"<(Item\d+|Parameter)\b[^>]*>"))
            {
                string tag = m.Value;
                if (m.Groups[1].Value != "Parameter" && !Regex.IsMatch(tag, @"ObjectType=""[^""]*\bParameter\b")) continue;
                Match nombre = Regex.Match(tag, @"\bName=""([A-Za-z0-9_]+)""");
                if (nombre.Success && Parameters[nombre.Groups[1].Value] == null)
                    Parameters.Add(new Parameter { Name = nombre.Groups[1].Value });
            }
        }

        /// <summary>
        /// Builds the document: parameters first, then a header line and one CSV line per row of the data source.
        /// </summary>
        public void CreateDocument()
        {
            var sb = new StringBuilder();
            foreach (Parameter p in Parameters)
                sb.AppendLine(p.Name + "=" + Texto(p.Value));

            var filas = new List<object>();
            if (DataSource is IEnumerable && !(DataSource is string))
                foreach (object o in (IEnumerable)DataSource) filas.Add(o);
            else if (DataSource != null)
                filas.Add(DataSource);

            List<string> columnas = new List<string>(campos);
            if (columnas.Count == 0 && filas.Count > 0)
                foreach (PropertyInfo pi in filas[0].GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
                    if (pi.GetIndexParameters().Length == 0 && EsSimple(pi.PropertyType)) columnas.Add(pi.Name);

            sb.AppendLine(string.Join(";", columnas.ToArray()));
            foreach (object fila in filas)
            {
                var valores = new List<string>();
                foreach (string c in columnas) valores.Add(Csv(Texto(Valor(fila, c))));
                sb.AppendLine(string.Join(";", valores.ToArray()));
            }
            documento = sb.ToString();
        }

        /// <summary>The text of the document (creates it if needed).</summary>
        public string GetText()
        {
            if (documento == null) CreateDocument();
            return documento;
        }

        /// <summary>Prints to the given printer: the document is written to the spool folder under the printer's name.</summary>
        public void Print(string printerName)
        {
            Directory.CreateDirectory(SpoolFolder);
            string nombre = Regex.Replace(printerName ?? "default", @"[^A-Za-z0-9_.-]", "_");
            string path = Path.Combine(SpoolFolder, nombre + "_" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + "_" + Guid.NewGuid().ToString("N").Substring(0, 6) + ".txt");
            File.WriteAllText(path, GetText());
        }

        /// <summary>Writes the document to the file (as text; the image format is not drawn).</summary>
        public void ExportToImage(string path)
        {
            File.WriteAllText(path, GetText());
        }

        public void ExportToCsv(string path)
        {
            File.WriteAllText(path, GetText());
        }

        public void ExportToText(Stream stream)
        {
            var bytes = Encoding.UTF8.GetBytes(GetText());
            stream.Write(bytes, 0, bytes.Length);
        }

        /// <summary>A mail message with the document attached as CSV.</summary>
        public MailMessage ExportToMail(string from, string to, string subject)
        {
            var message = new MailMessage(from, to, subject, "");
            var ms = new MemoryStream(Encoding.UTF8.GetBytes(GetText()));
            message.Attachments.Add(new Attachment(ms, "reporte.csv", "text/csv"));
            return message;
        }

        public void Dispose()
        {
        }

        private static bool EsSimple(Type t)
        {
            t = Nullable.GetUnderlyingType(t) ?? t;
            return t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal) || t == typeof(DateTime);
        }

        private static object Valor(object fila, string camino)
        {
            object actual = fila;
            foreach (string parte in camino.Split('.'))
            {
                if (actual == null) return null;
                PropertyInfo pi = actual.GetType().GetProperty(parte);
                if (pi == null) return null;
                try { actual = pi.GetValue(actual, null); }
                catch (TargetInvocationException) { return null; }
            }
            return actual;
        }

        private static string Texto(object valor)
        {
            if (valor == null) return "";
            if (valor is IFormattable) return ((IFormattable)valor).ToString(null, CultureInfo.InvariantCulture);
            return valor.ToString();
        }

        private static string Csv(string s)
        {
            if (s.IndexOfAny(new[] { ';', '"', '\n', '\r' }) < 0) return s;
            return "\"" + s.Replace("\"", "\"\"") + "\"";
        }
    }

    public class Parameter
    {
        public string Name { get; set; }
        public object Value { get; set; }
    }

    public class ParameterCollection : IEnumerable
    {
        private readonly List<Parameter> items = new List<Parameter>();

        /// <summary>The parameter with that name, or null if the report has none.</summary>
        public Parameter this[string name]
        {
            get { return items.Find(p => p.Name == name); }
        }

        public void Add(Parameter p)
        {
            items.Add(p);
        }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }
}

namespace DevExpress.XtraPrinting
{
    public class ExportOptions
    {
        public ExportOptions()
        {
            Image = new ImageExportOptions();
        }

        public ImageExportOptions Image { get; private set; }
    }

    public class ImageExportOptions
    {
        public System.Drawing.Imaging.ImageFormat Format { get; set; }
    }
}
