// Stand-in for the e-invoice vendor's signer (awingenerarcfe.exe): signs the pending CFE of the e-invoice database.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;
using Npgsql;

namespace FirmadorCFE
{
    /// <summary>
    /// Firma un CFE pendiente (FEFactura sin estado o en 'PF'): lo valida, le asigna serie y número del CAE
    /// vigente para su tipo (tabla CAES), arma el XML del comprobante, calcula su hash y el link del QR de DGI
    /// y deja el CFE en estado 'FS' (firmado). Un CFE que DGI no aceptaría queda en 'ER' con el motivo en FEError.
    /// Uso: awingenerarcfe.exe idEmpresa fechaAlta(dd/MM/yyyy) idFactura
    /// </summary>
    public static class Firmador
    {
        const string URL_CONSULTA_QR = "https://www.efactura.dgi.gub.uy/consultaQR/cfe?";

        public static int Main(string[] args)
        {
            int empresaId;
            DateTime fechaAlta;
            long cabId;
            if (args.Length < 3 || !int.TryParse(args[0], out empresaId)
                || !DateTime.TryParseExact(args[1], "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out fechaAlta)
                || !long.TryParse(args[2], out cabId))
            {
                Console.WriteLine("Uso: awingenerarcfe idEmpresa fechaAlta(dd/MM/yyyy) idFactura");
                return 2;
            }

            try
            {
                var connectionString = ConfigurationManager.ConnectionStrings["FacturaElectronica"].ConnectionString;
                using (var connection = new NpgsqlConnection(connectionString))
                {
                    connection.Open();
                    using (var transaction = connection.BeginTransaction())
                    {
                        int resultado = Firmar(connection, empresaId, fechaAlta, cabId);
                        transaction.Commit();
                        return resultado;
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error al generar el CFE " + cabId + ": " + ex.Message);
                return 3;
            }
        }

        static int Firmar(NpgsqlConnection connection, int empresaId, DateTime fechaAlta, long cabId)
        {
            var cabezal = LeerFila(connection,
                "SELECT FEIDDocTipoCFE, FEIDDocSerie, FEIDDocNro, FEIDDocFchEmis, FEEMIRUCEmisor, FEEMIRznSoc, FERECTipoDocRecep, FERECDocRecep, " +
                " FERECRznSocRecep, FETOTTpoMoneda, FETOTMntTotal, FETOTMntPagar, FETOTCantLinDet, FECabEstadoFactura " +
                " FROM FEFactura WHERE EmpresaId=@e AND FECabId=@c AND FEFechaAlta=@f FOR UPDATE", empresaId, cabId, fechaAlta).FirstOrDefault();
            if (cabezal == null)
            {
                Console.WriteLine(string.Format("No existe el CFE {0} de la empresa {1} con fecha de alta {2:dd/MM/yyyy}", cabId, empresaId, fechaAlta));
                return 1;
            }

            var estado = ((cabezal["FECabEstadoFactura"] as string) ?? "").Trim();
            if (estado != "" && estado != "PF")
            {
                Console.WriteLine(string.Format("El CFE {0} ya fue procesado (estado {1})", cabId, estado));
                return 0;
            }

            var lineas = LeerFila(connection,
                "SELECT DETNroLinDet, DETIndFact, DETNomItem, DETCantidad, DETUniMed, DETPrecioUnitario, DETMontoItem FROM FEDetalle " +
                " WHERE EmpresaId=@e AND FECabId=@c AND FEFechaAlta=@f ORDER BY DETNroLinDet", empresaId, cabId, fechaAlta);
            var referencias = LeerFila(connection,
                "SELECT REFNroLinRef FROM FEReferencia WHERE EmpresaId=@e AND FECabId=@c AND FEFechaAlta=@f", empresaId, cabId, fechaAlta);

            short tipoCFE = (short)cabezal["FEIDDocTipoCFE"];
            string error = Validar(tipoCFE, cabezal, lineas, referencias);

            Dictionary<string, object> cae = null;
            string serie = cabezal["FEIDDocSerie"] as string;
            int numero = cabezal["FEIDDocNro"] is int ? (int)cabezal["FEIDDocNro"] : 0;
            if (error == null)
            {
                cae = BuscarCAE(connection, empresaId, tipoCFE, (DateTime)cabezal["FEIDDocFchEmis"], serie, numero);
                if (cae == null)
                    error = serie == null
                        ? string.Format("No hay un CAE vigente con números disponibles para el tipo de CFE {0}", tipoCFE)
                        : string.Format("El número {0}-{1} no pertenece a un CAE vigente para el tipo de CFE {2}", serie, numero, tipoCFE);
            }

            if (error != null)
            {
                Ejecutar(connection, "UPDATE FEFactura SET FECabEstadoFactura='ER', FEError=@error WHERE EmpresaId=@e AND FECabId=@c AND FEFechaAlta=@f",
                    empresaId, cabId, fechaAlta, new NpgsqlParameter("error", error));
                Console.WriteLine(string.Format("CFE {0} rechazado: {1}", cabId, error));
                return 1;
            }

            if (serie == null)
            {
                serie = (string)cae["CAESerie"];
                numero = (cae["CAEUAS"] == null ? int.Parse((string)cae["CAEDNro"]) - 1 : int.Parse((string)cae["CAEUAS"])) + 1;
                Ejecutar(connection, "UPDATE CAES SET CAEUAS=@uas WHERE EmpresaId=@e AND CAERucE=@ruc AND CAETCFE=@tipo AND CAESerie=@serie AND CAEDNro=@dnro",
                    empresaId, cabId, fechaAlta, new NpgsqlParameter("uas", numero.ToString()), new NpgsqlParameter("ruc", cae["CAERucE"]),
                    new NpgsqlParameter("tipo", cae["CAETCFE"]), new NpgsqlParameter("serie", serie), new NpgsqlParameter("dnro", cae["CAEDNro"]));
            }

            string xml = GenerarXML(tipoCFE, serie, numero, cabezal, lineas, cae);
            // The CFE gets no digital signature in this stub: the XML is stored as generated and
            // only a SHA-1 hash of its text is computed, whereas a CFE sent to DGI must carry an
            // XML signature made with the issuer's certificate.
            string hash;
            using (var sha1 = SHA1.Create())
                hash = Convert.ToBase64String(sha1.ComputeHash(Encoding.UTF8.GetBytes(xml)));
            string qrLink = URL_CONSULTA_QR + string.Join(",", new[] {
                ((decimal)cabezal["FEEMIRUCEmisor"]).ToString("0", CultureInfo.InvariantCulture), tipoCFE.ToString(), serie, numero.ToString(),
                ((decimal)cabezal["FETOTMntTotal"]).ToString("0.00", CultureInfo.InvariantCulture),
                ((DateTime)cabezal["FEIDDocFchEmis"]).ToString("dd/MM/yyyy", CultureInfo.InvariantCulture), Uri.EscapeDataString(hash) });

            Ejecutar(connection, "UPDATE FEFactura SET FEIDDocSerie=@serie, FEIDDocNro=@nro, FECabEstadoFactura='FS', FEError=NULL, FEHash=@hash, FEQRLink=@qr, " +
                " FECabTmstFirma=@tmst, FEXMLFirmadoSinSobre=@xml, FECAENA=@na, FECAEDnro=@dnro, FECAEHnro=@hnro, FECAEFVD=@fvd " +
                " WHERE EmpresaId=@e AND FECabId=@c AND FEFechaAlta=@f",
                empresaId, cabId, fechaAlta, new NpgsqlParameter("serie", serie), new NpgsqlParameter("nro", numero), new NpgsqlParameter("hash", hash),
                new NpgsqlParameter("qr", qrLink), new NpgsqlParameter("tmst", DateTime.Now), new NpgsqlParameter("xml", xml),
                new NpgsqlParameter("na", decimal.Parse((string)cae["CAENA"], CultureInfo.InvariantCulture)),
                new NpgsqlParameter("dnro", int.Parse((string)cae["CAEDNro"])), new NpgsqlParameter("hnro", int.Parse((string)cae["CAEHNro"])),
                new NpgsqlParameter("fvd", cae["CAEFVD"] ?? DBNull.Value));

            Console.WriteLine(string.Format("CFE {0} firmado: tipo {1} serie {2} número {3} hash {4}", cabId, tipoCFE, serie, numero, hash));
            return 0;
        }

        /// <summary>
        /// Motivo por el que el CFE no puede firmarse, o null si está completo
        /// </summary>
        static string Validar(short tipoCFE, Dictionary<string, object> cabezal, List<Dictionary<string, object>> lineas, List<Dictionary<string, object>> referencias)
        {
            if (lineas.Count == 0)
                return "El CFE no tiene líneas de detalle";

            var cantLinDet = cabezal["FETOTCantLinDet"] as short?;
            if (cantLinDet != lineas.Count)
                return string.Format("La cantidad de líneas informada ({0}) no coincide con las líneas de detalle ({1})", cantLinDet, lineas.Count);

            if (!(cabezal["FEEMIRUCEmisor"] is decimal))
                return "Falta el RUC del emisor";

            // e-Factura (111, 112, 211, 212): el receptor se identifica con su RUT de 12 dígitos
            if (tipoCFE % 100 >= 11 && tipoCFE % 100 <= 12)
            {
                var docRecep = cabezal["FERECDocRecep"] as string;
                if (!(cabezal["FERECTipoDocRecep"] is short) || (short)cabezal["FERECTipoDocRecep"] != 2 || docRecep == null
                    || docRecep.Length != 12 || !docRecep.All(char.IsDigit))
                    return string.Format("El receptor de una e-Factura debe identificarse con RUT de 12 dígitos ({0})", docRecep);
                if (string.IsNullOrWhiteSpace(cabezal["FERECRznSocRecep"] as string))
                    return "Falta la razón social del receptor de la e-Factura";
            }

            // notas de crédito (102, 112, 122 y sus contingencias): deben referenciar el documento que corrigen
            if (tipoCFE % 10 == 2 && referencias.Count == 0)
                return "La nota de crédito no tiene referencias";

            decimal sumaLineas = lineas.Where(x => !(x["DETIndFact"] is short) || ((short)x["DETIndFact"] != 6 && (short)x["DETIndFact"] != 7))
                .Sum(x => x["DETMontoItem"] is decimal ? (decimal)x["DETMontoItem"] : 0);
            decimal total = cabezal["FETOTMntTotal"] is decimal ? (decimal)cabezal["FETOTMntTotal"] : 0;
            if (Math.Abs(sumaLineas - total) >= 1)
                return string.Format(CultureInfo.InvariantCulture, "El total del CFE ({0:0.00}) no coincide con la suma de sus líneas ({1:0.00})", total, sumaLineas);

            return null;
        }

        /// <summary>
        /// CAE vigente a la fecha de emisión con números disponibles para el tipo de CFE; con serie y número
        /// ya asignados (documentos manuales), el CAE cuyo rango los contiene
        /// </summary>
        static Dictionary<string, object> BuscarCAE(NpgsqlConnection connection, int empresaId, short tipoCFE, DateTime fechaEmision, string serie, int numero)
        {
            var sql = "SELECT CAERucE, CAETCFE, CAESerie, CAEDNro, CAEHNro, CAENA, CAEFVD, CAEUAS FROM CAES " +
                " WHERE EmpresaId=@e AND CAETCFE=@tipo AND (CAEFVD IS NULL OR CAEFVD >= @fecha) AND " +
                (serie == null
                    ? " COALESCE(CAEUAS::integer, CAEDNro::integer - 1) < CAEHNro::integer ORDER BY CAEFVD, CAEDNro::integer "
                    : " CAESerie=@serie AND @nro BETWEEN CAEDNro::integer AND CAEHNro::integer ") +
                " LIMIT 1 FOR UPDATE";
            return LeerFila(connection, sql, empresaId, 0, fechaEmision, new NpgsqlParameter("tipo", tipoCFE.ToString()),
                new NpgsqlParameter("fecha", fechaEmision.Date), new NpgsqlParameter("serie", (object)serie ?? DBNull.Value),
                new NpgsqlParameter("nro", numero)).FirstOrDefault();
        }

        static string GenerarXML(short tipoCFE, string serie, int numero, Dictionary<string, object> cabezal, List<Dictionary<string, object>> lineas,
            Dictionary<string, object> cae)
        {
            var cfe = new XElement("CFE", new XAttribute("version", "1.0"),
                new XElement("Encabezado",
                    new XElement("IdDoc",
                        new XElement("TipoCFE", tipoCFE),
                        new XElement("Serie", serie),
                        new XElement("Nro", numero),
                        new XElement("FchEmis", ((DateTime)cabezal["FEIDDocFchEmis"]).ToString("yyyy-MM-dd"))),
                    new XElement("Emisor",
                        new XElement("RUCEmisor", ((decimal)cabezal["FEEMIRUCEmisor"]).ToString("0", CultureInfo.InvariantCulture)),
                        new XElement("RznSoc", cabezal["FEEMIRznSoc"])),
                    new XElement("Receptor",
                        new XElement("TipoDocRecep", cabezal["FERECTipoDocRecep"]),
                        new XElement("DocRecep", cabezal["FERECDocRecep"]),
                        new XElement("RznSocRecep", cabezal["FERECRznSocRecep"])),
                    new XElement("Totales",
                        new XElement("TpoMoneda", cabezal["FETOTTpoMoneda"]),
                        new XElement("MntTotal", Importe(cabezal["FETOTMntTotal"])),
                        new XElement("CantLinDet", lineas.Count),
                        new XElement("MntPagar", Importe(cabezal["FETOTMntPagar"])))),
                new XElement("Detalle", lineas.Select(x => new XElement("Item",
                    new XElement("NroLinDet", x["DETNroLinDet"]),
                    new XElement("IndFact", x["DETIndFact"]),
                    new XElement("NomItem", x["DETNomItem"]),
                    new XElement("Cantidad", Importe(x["DETCantidad"])),
                    new XElement("UniMed", x["DETUniMed"]),
                    new XElement("PrecioUnitario", Importe(x["DETPrecioUnitario"])),
                    new XElement("MontoItem", Importe(x["DETMontoItem"]))))),
                new XElement("CAEData",
                    new XElement("CAE_ID", cae["CAENA"]),
                    new XElement("DNro", cae["CAEDNro"]),
                    new XElement("HNro", cae["CAEHNro"]),
                    new XElement("FecVenc", cae["CAEFVD"] is DateTime ? ((DateTime)cae["CAEFVD"]).ToString("yyyy-MM-dd") : null)));
            return cfe.ToString(SaveOptions.DisableFormatting);
        }

        static string Importe(object valor)
        {
            return valor is decimal ? ((decimal)valor).ToString("0.00####", CultureInfo.InvariantCulture) : null;
        }

        static List<Dictionary<string, object>> LeerFila(NpgsqlConnection connection, string sql, int empresaId, long cabId, DateTime fechaAlta,
            params NpgsqlParameter[] parametros)
        {
            var filas = new List<Dictionary<string, object>>();
            using (var command = Comando(connection, sql, empresaId, cabId, fechaAlta, parametros))
            using (var reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    var fila = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                    for (int i = 0; i < reader.FieldCount; i++)
                        fila[reader.GetName(i)] = reader.IsDBNull(i) ? null : reader.GetValue(i);
                    filas.Add(fila);
                }
            }
            return filas;
        }

        static void Ejecutar(NpgsqlConnection connection, string sql, int empresaId, long cabId, DateTime fechaAlta, params NpgsqlParameter[] parametros)
        {
            using (var command = Comando(connection, sql, empresaId, cabId, fechaAlta, parametros))
                command.ExecuteNonQuery();
        }

        static NpgsqlCommand Comando(NpgsqlConnection connection, string sql, int empresaId, long cabId, DateTime fechaAlta, NpgsqlParameter[] parametros)
        {
            var command = connection.CreateCommand();
            command.CommandText = sql;
            command.Parameters.AddWithValue("e", empresaId);
            command.Parameters.AddWithValue("c", cabId);
            command.Parameters.AddWithValue("f", NpgsqlTypes.NpgsqlDbType.Date, fechaAlta.Date);
            foreach (var p in parametros)
                command.Parameters.Add(p);
            return command;
        }
    }
}
