/*
 * Builds an electronic invoice from a sale, writes it to PostgreSQL tables read by an external
 * signer, runs that signer and reads back the signature result. A constructed EFactura holds
 * company-level settings taken from a parameter dictionary, and each public call opens its own
 * connection. FirmarFactura is the main path: it checks for an existing signed row, inserts
 * header, detail, item-code, sub-discount and reference rows built by CreateDataSet when no row
 * exists, then starts the signer and polls the header row through ReadFirmaResult. The signer is
 * either an executable, a web page called over HTTP, or a separately running daemon that is
 * started locally when needed. GetEstadoFactura and MarcarFacturaParaNoFirmar reuse the same row
 * lookup to report or change a pending invoice's state.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Properties;
using MileLio.Commons.Utils;
using MileLio.Entities;
using MileLio.Common.Utils;
using System.Data;
using Npgsql;

namespace ZaltaRio
{
    /// <summary>
    /// Holds one company's signing settings; every database read and write filters on IDEmpresaFE
    /// and the row key built by GetIdUnico, so instances for different companies touch different
    /// rows.
    /// </summary>
    public class EFactura
    {
        /// <summary>
        /// Company id written to EmpresaId on every inserted row and used in every WHERE clause;
        /// the constructor rejects 0.
        /// </summary>
        private int IDEmpresaFE { get; set; }

        private string MailEmisor { get; set; }

        private short CodSucursalDGI { get; set; }

        private string ConnectionString { get; set; }

        /// <summary>
        /// Path or URL of the signer; when empty the class works in daemon mode
        /// (UsarDemonioFirmador), and when it contains ".ASPX" the signer is called over HTTP
        /// instead of run as a process.
        /// </summary>
        private string PathFirmador { get; set; }

        /// <summary>
        /// Folder holding the daemon executable; only LevantarDemonioFirmadorSiCorresponde reads
        /// it, and the constructor does not validate it.
        /// </summary>
        private string PathInstalador { get; set; }

        private string RUTEmpresa { get; set; }

        /// <summary>
        /// Text printed by the signer executable; FirmarCFEConExe appends to it and never clears
        /// it, so it holds the output of every run made by this instance, and FirmarFactura adds it
        /// to its error messages.
        /// </summary>
        string output = "";

        /// <summary>
        /// True when PathFirmador is empty; then no signer is invoked directly and CreateDataSet
        /// marks the header with FEFinInterfase "S".
        /// </summary>
        private bool UsarDemonioFirmador { get; set; }

        /// <summary>
        /// Chooses between the product-grouped lines and the individual lines when building detail
        /// rows.
        /// </summary>
        private bool EnviarLineasResumidas { get; set; }

        /// <summary>
        /// Starts true and is not reassigned in this class; when true the rounding amount is sent
        /// as a taxed detail line with a signed quantity, and FETOTMontoNF is 0.
        /// </summary>
        bool EnviarRedondeoConIVA = true;


        /// <summary>
        /// Reads and checks the settings; a missing key or a wrong-typed value raises a plain
        /// exception, which is wrapped in ErrorDeProgramacionException, while failed checks surface
        /// as BusinessException unchanged.
        /// </summary>
        public EFactura(String nroRegistroImpositivoEmpresa, Dictionary<string, object> parametros)
        {
            try
            {
                RUTEmpresa = nroRegistroImpositivoEmpresa;

                Int32 idEmpresa = 0;
                // Appending "" turns a null value into an empty string, so TryParse fails, leaves
                // 0 and the next check throws instead of a NullReferenceException.
                Int32.TryParse(parametros[ParametrosCodes.FE_ID_EMPRESA] + "", out idEmpresa);
                if (idEmpresa == 0) throw new BusinessException("No se pudo obtener el parámetro IDImpresaFE");
                this.IDEmpresaFE = idEmpresa;           

                this.MailEmisor = (string)parametros[ParametrosCodes.FE_MAIL_EMISOR];
                if (StringUtils.IsNullOrWhiteSpace(this.MailEmisor)) throw new BusinessException("No se pudo obtener el parámetro MailEmisor");

                short codSucursalDGI = 0;
                // Same pattern as the company id: a null, non-numeric or out-of-range value for a
                // short leaves 0 and is rejected.
                Int16.TryParse(parametros[ParametrosCodes.FE_COD_SUCURSAL_DGI] + "", out codSucursalDGI);
                if (codSucursalDGI == 0) throw new BusinessException("No se pudo obtener el parámetro CodSucursalDGI");
                this.CodSucursalDGI = codSucursalDGI;

                this.ConnectionString = (string)parametros[ParametrosCodes.FE_CONNECTION_STRING];
                if (StringUtils.IsNullOrWhiteSpace(this.ConnectionString)) throw new BusinessException("No se pudo obtener el parámetro ConnectionString");
                
                // A direct cast, so a missing or non-bool value throws and ends up as
                // ErrorDeProgramacionException.
                this.EnviarLineasResumidas = (bool)parametros[ParametrosCodes.FE_ENVIAR_DGI_LINEAS_RESUMIDAS];

                this.PathFirmador = (string)parametros[ParametrosCodes.FE_PATH_FIRMADOR];
                // An empty signer path selects daemon mode; this decides the branches in
                // EjecutarFirmador, FirmarFactura and CreateDataSet.
                this.UsarDemonioFirmador = StringUtils.IsNullOrWhiteSpace(this.PathFirmador);

                this.PathInstalador = (string)parametros[ParametrosCodes.FE_PATH_INS_FIRMADOR];

            }
            catch(BusinessException ex)
            {
                // Business errors from the checks above are passed on as they are so their message
                // reaches the caller, instead of being wrapped by the general handler below.
                throw ex;
            }
            catch (Exception ex)
            {
                throw new ErrorDeProgramacionException("Error general al obtener los parámetros de facturación Electrónica: "+ex.Message);
            }
        }

        /// <summary>
        /// Drops the time part of the document date; the same value keys every inserted row
        /// (FEFechaAlta) and is passed to the signer, so both must come from this method to match.
        /// </summary>
        private DateTime GetFechaAlta(IFactura factura)
        {
            return DateTimeUtil.GetDateFloor(factura.FechaDocumento);
        }


        /// <summary>
        /// Signs one invoice and returns the stored result once a security hash (CodSeguridad)
        /// exists; otherwise throws. A row already holding a hash is returned without running the
        /// signer. A row that exists without a hash is not inserted again; the signer is just run
        /// on it. If the first attempt leaves no row or a row still mapped to BorradoR, the daemon
        /// may be started, the method waits 6 seconds and tries once more. Any exception is logged,
        /// mailed to support outside development or testing machines, and rethrown.
        /// </summary>
        public RetornoFirmaFactura FirmarFactura(FacturaSelectionData factura)
        {
            try
            {

                // One connection serves the initial read, the insert and both re-reads;
                // DeleteFactura opens a separate one.
                using (NpgsqlConnection connection = new NpgsqlConnection(this.ConnectionString))
                {
                    connection.Open();


                    // Both flags true: a row in state "ER" throws here, and if its CFE type is
                    // above 200 it is deleted first, so the next call finds no row and inserts the
                    // invoice again.
                    var result = ReadFirmaResult(factura.Referencia, connection, true, true);
                    if (result != null && !StringUtils.IsNullOrWhiteSpace(result.CodSeguridad))
                        return result;

                    // Only a missing row is inserted; a row present without a hash (for example
                    // still pending) is left as it is for the signer to retry.
                    if (result == null)
                    {
                        IxdeNix_DataSet dataSet = CreateDataSet(factura);

                        // The manager writes all five tables of the dataset in one UpdateAll call
                        // on the already open connection.
                        ZaltaRio.IxdeNix_DataSetTableAdapters.TableAdapterManager tableAdapterManager = new ZaltaRio.IxdeNix_DataSetTableAdapters.TableAdapterManager();

                        tableAdapterManager.FEFacturaTableAdapter = new ZaltaRio.IxdeNix_DataSetTableAdapters.FEFacturaTableAdapter();
                        tableAdapterManager.FEDetalleTableAdapter = new ZaltaRio.IxdeNix_DataSetTableAdapters.FEDetalleTableAdapter();
                        tableAdapterManager.FEDetalleDETCodItemsTableAdapter = new ZaltaRio.IxdeNix_DataSetTableAdapters.FEDetalleDETCodItemsTableAdapter();
                        tableAdapterManager.FEDetalleDetSubDescuentosTableAdapter = new ZaltaRio.IxdeNix_DataSetTableAdapters.FEDetalleDetSubDescuentosTableAdapter();
                        tableAdapterManager.FEReferenciaTableAdapter = new ZaltaRio.IxdeNix_DataSetTableAdapters.FEReferenciaTableAdapter();
                        tableAdapterManager.Connection = connection;
                        tableAdapterManager.UpdateAll(dataSet);
                    }
                    // The signer is keyed by invoice reference and the floored document date, the
                    // same values CreateDataSet stored in FECabId and FEFechaAlta.
                    EjecutarFirmador(factura.Referencia, GetFechaAlta(factura)); 
                    // Read again without deleting error rows, but a row in "ER" still throws
                    // because the last flag is true.
                    result = ReadFirmaResult(factura.Referencia, connection, false, true);
                    // A null state maps to BorradoR, so this retry also covers a row the signer
                    // has not yet touched.
                    if (result == null || result.Estado == EstadoCFE.BorradoR)
                    {
                        // LevantarDemonioFirmadorSiCorresponde repeats this check itself, so the
                        // test here only avoids the call.
                        if (UsarDemonioFirmador)
                        {
                          LevantarDemonioFirmadorSiCorresponde();  
                        }                            
                        // Fixed 6-second pause so a just-started daemon or a slow signer can
                        // process the row before the second attempt.
                        Thread.Sleep(6000);
                        EjecutarFirmador(factura.Referencia, GetFechaAlta(factura));
                        result = ReadFirmaResult(factura.Referencia, connection, false, true);
                    }


                    // No row even after the retry: the output captured from the executable signer
                    // is added to the message.
                    if (result == null) throw new Exception("Ocurrió un error al invocar el firmador, el comprobante no ha sido firmado [INSERT]. Reintente."+Environment.NewLine+output);
                    // A row with a hash counts as signed regardless of its mapped state.
                    if (!StringUtils.IsNullOrWhiteSpace(result.CodSeguridad))
                        return result;

                    // The server name is read from the connection string only to build the message
                    // telling the user on which machine the daemon must run.
                    SqlConnectionStringBuilder sqlConnStringBuilder = new SqlConnectionStringBuilder(this.ConnectionString);
                    string serverName = sqlConnStringBuilder.DataSource;
                    // For example a DataSource of "localhost" becomes "- ESTE EQUIPO (localhost)"
                    // in the message.
                    if (serverName.ToUpper().Contains("LOCALHOST"))
                        serverName = "- ESTE EQUIPO (" + serverName + ")";

                    throw new Exception("Ocurrió un error al invocar el firmador, el comprobante no ha sido firmado. Reintente." + Environment.NewLine + output + Environment.NewLine
                        + (this.UsarDemonioFirmador ? StringUtils.FormatString("Verifique que el Proceso demonio firmador esté ejecutándose en la computadora {0}", serverName) : ""));
                }
            }
            catch (Exception ex)
            {
                // LogUnhandledException returns a pair; its first item goes to support as the mail
                // body and its second is used in the subject.
                var logInfo = LogHelper.LogUnhandledException(ex, "Error al Firmar");
                // Support mail is skipped on development or testing machines; the exception is
                // rethrown in every case.
                if (!ApplicationHelper.EsPCDesarrolloOTesting())
                    MailUtils.SendMailToSupport(logInfo.Item1, "INFO:" + logInfo.Item2, true);
                throw ex;
            }
        }

        /// <summary>
        /// Starts the signing daemon when the database server is this machine and the process is
        /// not already running. Errors are only logged, never thrown, so FirmarFactura always goes
        /// on to its second signing attempt.
        /// </summary>
        private void LevantarDemonioFirmadorSiCorresponde()
        {
            string serverName = "";
            try
            {
                // Returns early outside daemon mode, so calling it needs no check by the caller.
                if (!UsarDemonioFirmador)
                    return;

                SqlConnectionStringBuilder sqlConnStringBuilder = new SqlConnectionStringBuilder(this.ConnectionString);
                serverName = sqlConnStringBuilder.DataSource;

                // Both names are resolved through DNS so that an alias or machine name of this
                // computer also counts as local; a resolution failure is caught below and only
                // logged.
                System.Net.IPHostEntry servidorHostEntry = System.Net.Dns.GetHostEntry(serverName);
                System.Net.IPHostEntry localhostEntry = System.Net.Dns.GetHostEntry("localhost");

                // Local when the resolved host names match, ignoring case and surrounding spaces,
                // or when the server is written literally as localhost or 127.0.0.1.
                bool esLocalHost = StringUtils.EqualsIgnoreCaseTrimmed(servidorHostEntry.HostName, localhostEntry.HostName) || StringUtils.EqualsIgnoreCaseTrimmed(serverName, "localhost")
                    || StringUtils.EqualsIgnoreCaseTrimmed(serverName, "127.0.0.1");
                if (esLocalHost)
                {
                    var demonio = "agentodoscfe.exe";
                    // The daemon receives the company's tax registration number followed by the
                    // number 200, separated by a space.
                    var arguments = RUTEmpresa + " " + 200;
                    var firmador = Path.Combine(this.PathInstalador, demonio);

                    // The lookup uses the process name without the ".exe" extension; an already
                    // running daemon ends the method without starting a second one.
                    Process[] processByName = Process.GetProcessesByName("agentodoscfe");
                    if (processByName.Length > 0)
                    {
                        return;
                    }
                    // No shell and no window; output is not redirected, so nothing from the daemon
                    // is captured into output.
                    Process p = new Process()
                    {
                        StartInfo = new ProcessStartInfo()
                        {
                            FileName = firmador,
                            UseShellExecute = false,
                            RedirectStandardOutput = false,
                            CreateNoWindow = true,
                            WorkingDirectory = this.PathInstalador,
                            Arguments = arguments
                        }
                    };
                    p.Start();
                    // Waits 4 seconds, then checks by name whether the process is still running;
                    // the result is only logged.
                    Thread.Sleep(4000);

                    LogHelper.LogFacturacionMessage("Iniciando el Demonio Firmador desde mileLio");

                    processByName = Process.GetProcessesByName("agentodoscfe");
                    if (processByName.Length > 0)
                        LogHelper.LogFacturacionMessage("Demonio Firmador iniciado con éxito");
                    else
                        LogHelper.LogFacturacionMessage("El Demonio Firmador no se pudo iniciar");
                }
            }
            catch (Exception ex)
            {
                // The message and inner exception are written to the invoicing log and the full
                // exception to the unhandled-error log.
                LogHelper.LogFacturacionMessage("Error al iniciar el demonio Firmador  " + ex.Message);
                LogHelper.LogFacturacionMessage("              " + ex.InnerException);
                LogHelper.LogUnhandledException(ex, "Error al iniciar el demonio firmador en PC " + serverName);
            }
        }

        /// <summary>
        /// Runs one signing attempt with the mode chosen in the constructor; any exception is
        /// passed to FirmarFactura.
        /// </summary>
        private void EjecutarFirmador(long idFactura, DateTime fechaAlta)
        {
            try
            {
                if (UsarDemonioFirmador)
                {
                    // Daemon mode invokes nothing; the short pause gives the separately running
                    // daemon time before the caller reads the row again.
                    Thread.Sleep(600);
                }
                else
                {
                    // The case-insensitive ".ASPX" test picks the HTTP signer; any other non-empty
                    // path is run as an executable.
                    if (this.PathFirmador.ToUpper().Contains(".ASPX"))
                        FirmarCFEConAspex(idFactura, fechaAlta);
                    else
                        FirmarCFEConExe(idFactura, fechaAlta);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads the invoice's header row and turns it into a RetornoFirmaFactura, or returns null
        /// when no row matches. The row is found by invoice id, company id and the unique key from
        /// GetIdUnico. The two flags only change what happens when the stored state is "ER".
        /// </summary>
        private RetornoFirmaFactura ReadFirmaResult(long idFactura, NpgsqlConnection connection, bool borrarFacturaContingenciaError, bool lanzarExcepcionOnEstadoError)
        {
            NpgsqlCommand sqlCommand = connection.CreateCommand();
            // The column order here fixes the ordinals 0 to 12 read below; adding or moving a
            // column means renumbering them.
            sqlCommand.CommandText = "SELECT FEIDDocSerie,FEIDDocNro, FECabEstadoFactura, FEError, FEHash,FEQRLink,FECabTmstFirma,FEXMLFirmadoSinSobre,FECAEFVD,FECAEDnro,FECAEHnro,FECAENA,FEIDDocTipoCFE from FEFactura " +
                " where FECabId=@ID_FACTURA AND EmpresaId=@ID_EMPRESA and FEFacturaIdUnico = @ID_Unico";
            sqlCommand.Parameters.AddWithValue("@ID_FACTURA", idFactura);
            sqlCommand.Parameters.AddWithValue("@ID_EMPRESA", this.IDEmpresaFE);
            sqlCommand.Parameters.AddWithValue("@ID_Unico", GetIdUnico(idFactura));

            // SingleRow lets the provider stop after the first row; only one row is read in any
            // case.
            using (NpgsqlDataReader reader = sqlCommand.ExecuteReader(CommandBehavior.SingleRow))
            {
                if (reader.Read())
                {
                    // Every column may be NULL: strings become null, CAE numbers become 0 and
                    // dates become null.
                    string Serie = reader.IsDBNull(0) ? null : reader.GetString(0);
                    // The integer number is converted to text, for example 1234 becomes "1234".
                    string Numero = reader.IsDBNull(1) ? null : reader.GetInt32(1) + "";
                    string EstadoCFE = reader.IsDBNull(2) ? null : reader.GetString(2);
                    string error = reader.IsDBNull(3) ? null : reader.GetString(3);
                    string hash = reader.IsDBNull(4) ? null : reader.GetString(4);
                    string qrLink = reader.IsDBNull(5) ? null : reader.GetString(5);
                    DateTime? tstm = reader.IsDBNull(6) ? null : (DateTime?)reader.GetDateTime(6);
                    string xmlFirmado = reader.IsDBNull(7) ? null : reader.GetString(7);
                    DateTime? fvd = reader.IsDBNull(8) ? null : (DateTime?)reader.GetDateTime(8);
                    int Inicio_CAE = reader.IsDBNull(9) ? 0 : reader.GetInt32(9);
                    int Fin_CAE = reader.IsDBNull(10) ? 0 : reader.GetInt32(10);
                    // The authorisation number is read as a decimal and cast to long, dropping any
                    // fractional part.
                    long NumeroAutorizacionCAE = reader.IsDBNull(11) ? 0 : (long)reader.GetDecimal(11);
                    short tipoCFE = reader.IsDBNull(12) ? (short)0 : reader.GetInt16(12);

                    // The reader is closed before any further work because the caller reuses this
                    // connection for later commands.
                    reader.Close();

                    // "ER" is compared without regard to case; every other state skips to the full
                    // result below.
                    if (StringUtils.EqualsIgnoreCase(EstadoCFE, "ER"))
                    {
                        // Types above 200 are the ones GetTipoCFE gives to contingency modes;
                        // their failed rows are removed so the invoice can be inserted afresh on
                        // the next call.
                        if (borrarFacturaContingenciaError && tipoCFE > 200)
                        {
                            DeleteFactura(idFactura);
                        }

                        // A null error text becomes empty so the Contains checks below cannot
                        // fail.
                        if (StringUtils.IsNullOrEmpty(error))
                            error = "";

                        // An error that mentions the crypto utilities is prefixed with steps for
                        // checking the digital certificate, keeping the original text at the end.
                        if (error.Contains("CryptoUtils") || error.Contains("Crypto Utils"))
                        {
                            error = "No se encontró el certificado digital; contacte al administrador para verificar que:" + Environment.NewLine
                                + "1. El Certificado esté instalado en el Almacen de EQUIPO (Ingresar por MMC)." + Environment.NewLine
                                + "2. El grupo 'TODOS' tenga permisos sobre el Certificado (Click derecho Administrar Claves Privadas)." + Environment.NewLine
                                + "3. El Certificado no está vencido" + Environment.NewLine
                                + error;
                        }

                        // FirmarFactura passes true and surfaces the error to the user;
                        // GetEstadoFactura, MarcarFacturaParaNoFirmar and DeleteFactura pass false
                        // and get a result carrying only the state.
                        if (lanzarExcepcionOnEstadoError)
                            throw new BusinessException("Error al Firmar el comprobante. " + error + ". Comuníquese con soporte.", ExceptionType.ERROR_FACTURACION_ELECTRONICA);
                        else
                        {
                            // The error-case result has no hash, so callers that test CodSeguridad
                            // treat it as unsigned.
                            return new RetornoFirmaFactura() { Estado = ConvertToMileLioEstado(EstadoCFE)  };
                        }
                    }

                    // Non-error rows return every column, including a null hash while signing is
                    // still pending.
                    return new RetornoFirmaFactura()
                    {
                        Serie = Serie,
                        Numero = Numero,
                        NumeroAutorizacionCAE = NumeroAutorizacionCAE,
                        CodSeguridad = hash,
                        Vencimiento_CAE = fvd,
                        Inicio_CAE = Inicio_CAE,
                        Fin_CAE = Fin_CAE,
                        Hora_Firmado = tstm,
                        URL_QR = qrLink,
                        XML_GENERADO = xmlFirmado,
                        TipoCFE = tipoCFE,
                        Estado = ConvertToMileLioEstado(EstadoCFE)
                    };
                }

                return null;
            }

        }

        /// <summary>
        /// Maps the stored two-letter state to the application's EstadoCFE; input is upper-cased
        /// and trimmed, so " fs " maps like "FS".
        /// </summary>
        private EstadoCFE ConvertToMileLioEstado(string estadoCFE)
        {
            // A row with no state yet counts as BorradoR, the same as "PF", which is what
            // FirmarFactura's retry and MarcarFacturaParaNoFirmar check for.
            if (estadoCFE == null)
                return EstadoCFE.BorradoR;

            estadoCFE = estadoCFE.ToUpper().Trim();

            switch(estadoCFE)
            {
                case "PF": return EstadoCFE.BorradoR;
                // "FS", "PS" and "CT" all map to PendienteDeFirma.
                case "FS":
                case "PS":
                case "CT": return EstadoCFE.PendienteDeFirma;

                case "AE": return EstadoCFE.AceptadoDGI;
                case "CE": return EstadoCFE.RechazadoDGI;
                case "BE":
                case "BS":
                case "ER":
                // "BE", "BS", "ER" and "SL" all map to ErrorComunicacion.
                case "SL": return EstadoCFE.ErrorComunicacion;
                // Any other code, including an empty string, throws, so a new state written by the
                // signer makes every lookup of that invoice fail until it is mapped here.
                default:
                    throw new ErrorDeProgramacionException(StringUtils.FormatString("Estado {0} no esperado por lo que no se puede covertir a mileLio",estadoCFE));
            } 
        }


        /// <summary>
        /// Builds, in memory, every row the signer needs for one invoice: the header, one detail
        /// row per sale line plus rounding and surcharge rows, an item-code row per sale line, up
        /// to three percentage sub-discounts per line and, for returns, one reference row. Nothing
        /// is written here; FirmarFactura saves the dataset. Validation failures throw
        /// BusinessException before anything is saved.
        /// </summary>
        private IxdeNix_DataSet CreateDataSet(FacturaSelectionData factura)
        {

            // Issuer city and department are fixed values rather than taken from the branch data.
            string ciudad = "Montevideo";
            string departamento = "Montevideo";
            // VAT rates as percentages; each line's Impuesto is compared to these exact values to
            // pick its indicator, and the header totals are split by them.
            decimal tasaBasica = 22m;
            decimal tasaMinima = 10m;

            // Both export modes, normal and contingency, share the export rules below.
            bool esExportacion = factura.TipoDocumentoModo == ModoTipoDocumento.ContingenciaExport || factura.TipoDocumentoModo == ModoTipoDocumento.Exportacion;

            IxdeNix_DataSet dataSet = new IxdeNix_DataSet();

            IxdeNix_DataSet.FEFacturaRow rowCabezal = dataSet.FEFactura.NewFEFacturaRow();
            // Every child row copies FECabId, FEFechaAlta and EmpresaId from this header so the
            // rows link to it.
            rowCabezal.FEFechaAlta = GetFechaAlta(factura);
            rowCabezal.EmpresaId = this.IDEmpresaFE;
            rowCabezal.FECabId = factura.Referencia;
            // The unique key used in ReadFirmaResult and MarcarFacturaParaNoFirmar must match what
            // is stored here.
            rowCabezal.FEFacturaIdUnico = GetIdUnico(factura.Referencia);
            // "N" here; in daemon mode it is changed to "S" just before returning.
            rowCabezal.FEFinInterfase = "N";
            rowCabezal.FEFacturaSincronizada = 0;
            rowCabezal.FEFacturaEsExterna = 0;

            // The CFE type also decides later whether an "ER" row is deleted (types above 200).
            rowCabezal.FEIDDocTipoCFE = GetTipoCFE(factura);

            try
            {
                // The branch registration number must parse as a decimal; a value with embedded
                // spaces or letters fails and is reported with where to correct it.
                rowCabezal.FEEMIRUCEmisor = decimal.Parse(factura.NroRegImpositivoSucursal);
            }
            catch (Exception ex)
            {
                throw new BusinessException(StringUtils.FormatString("No es posible convertir el RUT {0} a Número. Verifique que no tenga espacios. Configuración en: mileLioManager --> Empresas\n{1}", factura.NroRegImpositivoSucursal, ex.Message), ExceptionType.ERROR);
            }

            rowCabezal.FEIDDocFchEmis = DateTimeUtil.GetDateFloor(factura.FechaDocumento);
            rowCabezal.FEIDDocMntBruto = 1;

            // 1 when IFacturaMediosPagoSinVales has any element, 2 when it is empty.
            rowCabezal.FEIDDocFmaPago = factura.IFacturaMediosPagoSinVales.Any() ? (short)1 : (short)2;
            rowCabezal.FEEMIRznSoc = factura.EmpresaNombre;
            rowCabezal.FEEMICorreoEmisor = this.MailEmisor;
            rowCabezal.FEEMICdgDGISucur = this.CodSucursalDGI;
            // Branch name and address are cut to 20 and 70 characters to fit the columns.
            rowCabezal.FEEMIEmiSucursal = StringUtils.LimitMaxLength(factura.SucursalNombre, 20, true);
            rowCabezal.FEEMIDomFiscal = StringUtils.LimitMaxLength(factura.SucursalDireccion, 70, true);                            //Domicilio fiscal; mínimo 1 caracter; máximo 70 caracteres.; Longitud=70
            rowCabezal.FEEMICiudad = ciudad;             //Ciudad; mínimo 1 caracter; máximo 30 caracteres.; Longitud=30
            rowCabezal.FEEMIDepartamento = departamento;      //Departamento; mínimo 1 caracter; máximo 30 caracteres.


            // Exports must carry a sale clause, a transport route and a sale mode; each missing
            // value throws naming the field.
            if(esExportacion)
            {
                if(StringUtils.IsNullOrWhiteSpace(factura.ExpoClausulaVenta)) throw new BusinessException(StringUtils.FormatString("Debe indicar {0} para Facturas de Exportación", EntitiesFields.Factura_ExpoClausulaVenta));
                rowCabezal.FEIDDocClauVenta = factura.ExpoClausulaVenta.ToUpper();                                           //“EXW”, “DDP”, “DDU”, “DAT”, “DAP”, “CPT”, “CIP”, “FCA”, “FAS”, “FOB”, “CFR”, “CIF”, “DEQ”, “DES”, “DAF”
                 if(factura.ExpoViaTransporte == null) throw new BusinessException(StringUtils.FormatString("Debe indicar {0} para Facturas de Exportación", EntitiesFields.Factura_ExpoViaTransporte));
                 rowCabezal.FEIDDocViaTransp = (short)factura.ExpoViaTransporte;
                 if (factura.ExpoModoVenta == null) throw new BusinessException(StringUtils.FormatString("Debe indicar {0} para Facturas de Exportación", EntitiesFields.Factura_ExpoModoVenta)); 
                rowCabezal.FEIDDocModVenta = (short)factura.ExpoModoVenta;
            }

            

            // Receiver document type: 2 when there is a tax registration number and the sale is
            // not an export, else 3 for an identity type of "CI-UY", 4 for any other identity
            // type, 4 for an export with neither, and left null otherwise.
            if (!StringUtils.IsNullOrWhiteSpace(factura.NumRegImpositivo) && !esExportacion)
                rowCabezal.FERECTipoDocRecep = 2;
            else if (factura.ClienteTipoDocIdentidad != null)
                rowCabezal.FERECTipoDocRecep = factura.ClienteTipoDocIdentidad.ToUpper().Equals("CI-UY") ? (short)3 : (short)4;
            else if (esExportacion)
                rowCabezal.FERECTipoDocRecep = 4;

            // Registration numbers are left-padded with zeros to 12 characters, for example
            // "12345" becomes "000000012345"; this changes the number on the passed factura object
            // too.
            if (!rowCabezal.IsFERECTipoDocRecepNull() && rowCabezal.FERECTipoDocRecep == 2)
            factura.NumRegImpositivo = factura.NumRegImpositivo.PadLeft(12, '0');

            // Uses the registration number when present, otherwise the client's document number.
            rowCabezal.FERECDocRecep = StringUtils.IsNullOrWhiteSpace(factura.NumRegImpositivo) ? factura.ClienteNroDocumentoAsNumber : factura.NumRegImpositivo;

            // An export without any document number falls back to the client's code.
            if (esExportacion && (rowCabezal.IsFERECDocRecepNull() || StringUtils.IsNullOrWhiteSpace(rowCabezal.FERECDocRecep)))
                rowCabezal.FERECDocRecep = factura.ClienteMayCodigo;

            // The receiver's business name is only sent when there is a registration number or for
            // exports.
            if (!StringUtils.IsNullOrWhiteSpace(factura.NumRegImpositivo) || esExportacion)
                rowCabezal.FERECRznSocRecep = factura.ClienteString;

            rowCabezal.FERECDirRecep = StringUtils.LimitMaxLength(factura.ClienteDireccion, 70, true);                              //Domicilio del receptor; mínimo 1 caracter; máximo 70 caracteres.; Longitud=70

            // Exports need a client address; this check runs after the header fields above have
            // been filled.
            if (esExportacion && StringUtils.IsNullOrWhiteSpace(factura.ClienteDireccion))
                throw new BusinessException("Debe indicar la dirección del Cliente para las facturas de Exportación. Modifique la ficha del cliente");

            // Type 2 or 3 receivers get country "UY"; any other non-null type gets "99", the same
            // code GetCodigoPais returns for unknown countries.
            if (!rowCabezal.IsFERECTipoDocRecepNull())
            {
                if (rowCabezal.FERECTipoDocRecep == 2 || rowCabezal.FERECTipoDocRecep == 3)
                    rowCabezal.FERECCodPaisRecep = "UY";
                else
                    rowCabezal.FERECCodPaisRecep = "99";
            }

            // City and department come from the structured address and default to "SIN DATOS" when
            // blank.
            if (!StringUtils.IsNullOrWhiteSpace(factura.ClienteDireccion) && factura.ClienteFullDireccion != null)
            {
                rowCabezal.FERECCiudadRecep = StringUtils.IsNullOrWhiteSpace(factura.ClienteFullDireccion.Ciudad) ? "SIN DATOS" : factura.ClienteFullDireccion.Ciudad;       //Ciudad del receptor; mínimo 1 caracter; máximo 30 caracteres.; Condicionante: Obligatorio si Tipo documento del receptor es “2” (RUT);
                rowCabezal.FERECDeptoRecep = StringUtils.IsNullOrWhiteSpace(factura.ClienteFullDireccion.Estado) ? "SIN DATOS" : factura.ClienteFullDireccion.Estado;          //Departamento del receptor; mínimo 1 caracter; máximo 30 caracteres.; Condicionante: Obligatorio si Tipo documento del receptor es “2” (RUT);
                try
                {
                    // A postal code that is not a plain integer is ignored and FERECCP stays
                    // unset.
                    if (!StringUtils.IsNullOrWhiteSpace(factura.ClienteFullDireccion.CodigoPostal))
                    {
                        try
                        {
                            rowCabezal.FERECCP = Int32.Parse(factura.ClienteFullDireccion.CodigoPostal);
                        }
                        catch
                        {
                            //no importa
                        }
                    }
                }
                catch 
                {
                    //no importa
                }
                // The country code is filled only if still unset; the country name is sent cut to
                // 30 characters.
                if (!rowCabezal.IsFERECTipoDocRecepNull() && !StringUtils.IsNullOrWhiteSpace(factura.ClienteFullDireccion.Pais))
                {
                    if (rowCabezal.IsFERECCodPaisRecepNull())
                        rowCabezal.FERECCodPaisRecep = GetCodigoPais(factura.ClienteFullDireccion.Pais); 
                    rowCabezal.FERECPaisRecep = StringUtils.LimitMaxLength(factura.ClienteFullDireccion.Pais, 30, true);
                }
            }

            // When a business name is sent with an address, blank city or department are filled
            // with "SIN DATOS".
            if (!StringUtils.IsNullOrWhiteSpace(factura.ClienteDireccion) && !rowCabezal.IsFERECRznSocRecepNull())
            {
                if (rowCabezal.IsFERECCiudadRecepNull() || StringUtils.IsNullOrWhiteSpace(rowCabezal.FERECCiudadRecep))
                    rowCabezal.FERECCiudadRecep = "SIN DATOS";
                if(rowCabezal.IsFERECDeptoRecepNull() || StringUtils.IsNullOrWhiteSpace(rowCabezal.FERECDeptoRecep))
                    rowCabezal.FERECDeptoRecep = "SIN DATOS";                
            }
             
            if(rowCabezal.IsFERECCodPaisRecepNull() && esExportacion)
                    throw new BusinessException("Debe indicar el País en la dirección del Cliente para las facturas de Exportación. Modifique la ficha del cliente");              

            rowCabezal.FERECInfoAdicional = "";                                                                                 //Máximo de 80 caracteres; Longitud=80
            rowCabezal.FERECLugarDestEnt = "";                                                                                  //Máximo de 80 caracteres; Longitud=80
            // The currency code is copied as given; an exchange rate is added only when it is not
            // "UYU", compared without regard to case.
            rowCabezal.FETOTTpoMoneda = factura.MonedaCodigo;                                                                            //CODIGO ISO; si tiene otra moneda, debe ser igual
            if (!factura.MonedaCodigo.ToUpper().Equals("UYU"))
            {
                rowCabezal.FETOTTpoCambio = factura.ValorCotizacion;
            }

            // Exports put their whole untaxed amount in one total; other sales split VAT and net
            // amounts by basic, minimum and zero rate, each rounded to 2 decimals.
            if (esExportacion)
                rowCabezal.FETOTMntExpoyAsim = factura.GetTotalMontoGravado(0);
            else
            {
                rowCabezal.FETOTMntIVATasaBasica = Math.Round(factura.GetTotalIVA(tasaBasica), 2); ;
                rowCabezal.FETOTMntIVATasaMin = Math.Round(factura.GetTotalIVA(tasaMinima), 2);
                rowCabezal.FETOTMntNetoIVATasaBasica = Math.Round(factura.GetTotalMontoGravado(tasaBasica), 2);
                rowCabezal.FETOTMntNetoIvaTasaMin = Math.Round(factura.GetTotalMontoGravado(tasaMinima), 2);
                rowCabezal.FETOTMntNoGrv = Math.Round(factura.GetTotalMontoGravado(0), 2);
                rowCabezal.FETOTIVATasaBasica = tasaBasica;
                rowCabezal.FETOTIVATasaMin = tasaMinima;
            }

            // With rounding sent as a taxed line, the non-billable amount is 0; otherwise it
            // carries the rounding.
            if (EnviarRedondeoConIVA)
                rowCabezal.FETOTMontoNF = 0;
            else
                rowCabezal.FETOTMontoNF = factura.Redondeo;

            //Número de OC que proviene del cliente en el cabezal de la factura electrónica
            if (!StringUtils.IsNullOrWhiteSpace(factura.OrdenCompraCliente))
                rowCabezal.FERECCompraId = factura.OrdenCompraCliente;

            
            // With the rounding line included the total is the VAT-inclusive total; for example
            // 100 with rounding 0.4 gives 100 here, and 99.6 if EnviarRedondeoConIVA were false.
            // Negative results are raised to 0.
            rowCabezal.FETOTMntTotal = factura.TotalFinalIVAIncl - (EnviarRedondeoConIVA ? 0 : factura.Redondeo);
            if (rowCabezal.FETOTMntTotal < 0)
                rowCabezal.FETOTMntTotal = 0;
            // The amount to pay is always the full VAT-inclusive total.
            rowCabezal.FETOTMntPagar = factura.TotalFinalIVAIncl;
            // Line numbers start at 1 and continue through the rounding and surcharge rows, and
            // the final count is stored in FETOTCantLinDet; for example 3 sale lines plus rounding
            // give 4.
            short lineaItem = 0;
            var lineas = EnviarLineasResumidas ? factura.LineasRealesAgrupadasPorProducto : factura.LineasReales;

            // Each sale line adds one detail row, one item-code row and up to three sub-discount
            // rows, all keyed by the same line number.
            foreach (var linea in lineas)
            {
                lineaItem++;

                //ENCABEZADO DETALLE
                ZaltaRio.IxdeNix_DataSet.FEDetalleRow row = dataSet.FEDetalle.NewFEDetalleRow();
                row.FECabId = rowCabezal.FECabId;
                row.FEFechaAlta = rowCabezal.FEFechaAlta;
                row.EmpresaId = rowCabezal.EmpresaId;
                row.DETNroLinDet = lineaItem;

                // Indicator 0 means no mapping; exports always use 10, other lines must have a
                // rate of 22, 10 or 0 or the invoice is rejected.
                var indicadorFacturacionLinea = (short)0;

                if (esExportacion)
                    indicadorFacturacionLinea = 10; //Exportación y asimiladas
                else
                {
                    if (linea.Impuesto == tasaBasica) indicadorFacturacionLinea = 3;
                    else if (linea.Impuesto == tasaMinima) indicadorFacturacionLinea = 2;
                    else if (linea.Impuesto == 0) indicadorFacturacionLinea = 1;
                }

                if (indicadorFacturacionLinea == 0)
                    throw new BusinessException(StringUtils.FormatString("No se encontró el Mapeo de Tasa para la Tasa {0}", linea.Impuesto));

                row.DETIndFact = indicadorFacturacionLinea; //1:EXENTO; 2: MINIMO; 3: BASICO; 5: Sin Cargo; 10: Exportación y asimiladas
                row.DETNomItem = StringUtils.LimitMaxLength(linea.TextoLinea.Trim(), 80, true);                                               //Nombre del item; mínimo 1 caracter; máximo 80 caracteres; Longitud=80
                row.DETCantidad = (decimal)linea.Cantidad;                                                                                //Cantidad por item; no tiene límite de caracteres
                row.DETUniMed = "EA";                                                                                                 //Unidad de medida; máximo 4 caracteres; Longitud=4
                // The VAT-inclusive unit price is rounded to 2 decimals; the discount amount below
                // uses the same rounded price.
                row.DETPrecioUnitario = Math.Round(linea.PrecioUnitarioImpuestoInc, 2);
              
                // Voucher lines keep their full total and carry no discount, because the
                // invoice-wide discount excludes vouchers.
                if (linea.IsValeAutoGenerado || linea.IsValeMedioPago)
                {
                    row.DETMontoItem = linea.TotalLinea;
                    row.DETDescuentoPct = 0;
                    row.DETDescuentoMonto = 0;
                }
                else
                {
                    // The invoice-wide discount is applied to the line total: a total of 100 with
                    // 10% gives 90.0000.
                    row.DETMontoItem = Math.Round(linea.TotalLinea * (1 - (decimal)factura.DescuentoTotalPorcentajeSinConsiderarVales / 100), 4);                                           //Monto total por linea de detalle
                    // The line's own discounts are combined with the invoice-wide percentage
                    // through MultipicarDescuentos and rounded to 2 decimals.
                    row.DETDescuentoPct = Math.Round(Factura.MultipicarDescuentos(linea.DescuentoUsuarioYPromoReglas, (decimal)factura.DescuentoTotalPorcentajeSinConsiderarVales), 2);  //Descuento expresado en tanto por ciento; Requerido CondExpression
                    // Difference between the discounted amount and price times quantity,
                    // sign-corrected: price 50, quantity 2, amount 90 gives (90 - 100) * -1 = 10;
                    // quantity -2 and amount -90 gives -10.
                    row.DETDescuentoMonto = (Math.Abs(row.DETMontoItem) - Math.Round(linea.PrecioUnitarioImpuestoInc,2) * (decimal)(Math.Abs(linea.Cantidad))) * (linea.Cantidad > 0 ? -1 : 1); //Descuento expresado en importe;  Requerido CondExpression
                }

                // A zero unit price overrides the rate-based indicator with 5, checked after the
                // price was rounded.
                if (row.DETPrecioUnitario == 0)
                    row.DETIndFact = 5;

                dataSet.FEDetalle.AddFEDetalleRow(row);

                //CODIGOS TABLA DE ITEM
                ZaltaRio.IxdeNix_DataSet.FEDetalleDETCodItemsRow FEDetalleDETCodItemsRow = dataSet.FEDetalleDETCodItems.NewFEDetalleDETCodItemsRow();
                FEDetalleDETCodItemsRow.FECabId = rowCabezal.FECabId;
                FEDetalleDETCodItemsRow.FEFechaAlta = rowCabezal.FEFechaAlta;
                FEDetalleDETCodItemsRow.EmpresaId = rowCabezal.EmpresaId;
                FEDetalleDETCodItemsRow.DETNroLinDet = lineaItem;

                // Each line carries exactly one item code of type "INT1" holding the SKU.
                FEDetalleDETCodItemsRow.DETCodItemId = 1;
                FEDetalleDETCodItemsRow.DETTpoCod = "INT1";
                FEDetalleDETCodItemsRow.DETCod = linea.CodigoSKU;

                dataSet.FEDetalleDETCodItems.AddFEDetalleDETCodItemsRow(FEDetalleDETCodItemsRow);

                //SI TUVO DESCUENTO LO ACREGO.
                short idDescuento = 0;
                // Sub-discount ids restart at 1 for every line and count only the discounts
                // present: a line with its own discount and an invoice-wide one gets ids 1 and 2.
                if (linea.Descuento != 0)
                {
                    idDescuento++;
                    ZaltaRio.IxdeNix_DataSet.FEDetalleDetSubDescuentosRow dsc = dataSet.FEDetalleDetSubDescuentos.NewFEDetalleDetSubDescuentosRow();
                    dsc.FECabId = rowCabezal.FECabId;
                    dsc.FEFechaAlta = rowCabezal.FEFechaAlta;
                    dsc.EmpresaId = rowCabezal.EmpresaId;
                    dsc.DETNroLinDet = FEDetalleDETCodItemsRow.DETNroLinDet;
                    dsc.DETDescId = idDescuento;
                    dsc.DETDescTipo = 2; //Opción 2: Porcentaje a aplicar sobre el precio total del ítem.
                    dsc.DETDescVal = linea.Descuento;
                    dataSet.FEDetalleDetSubDescuentos.AddFEDetalleDetSubDescuentosRow(dsc);
                }


                // Promotion-rule discounts follow as the next sub-discount id.
                if (linea.DescuentoPromoReglas != 0)
                {
                    idDescuento++;
                    ZaltaRio.IxdeNix_DataSet.FEDetalleDetSubDescuentosRow dsc = dataSet.FEDetalleDetSubDescuentos.NewFEDetalleDetSubDescuentosRow();
                    dsc.FECabId = rowCabezal.FECabId;
                    dsc.FEFechaAlta = rowCabezal.FEFechaAlta;
                    dsc.EmpresaId = rowCabezal.EmpresaId;
                    dsc.DETNroLinDet = FEDetalleDETCodItemsRow.DETNroLinDet;
                    dsc.DETDescId = idDescuento;
                    dsc.DETDescTipo = 2; //Opción 2: Porcentaje a aplicar sobre el precio total del ítem.
                    dsc.DETDescVal = (decimal)linea.DescuentoPromoReglas;
                    dataSet.FEDetalleDetSubDescuentos.AddFEDetalleDetSubDescuentosRow(dsc);
                }

                // The invoice-wide percentage is repeated on every line, rounded to 2 decimals,
                // including voucher lines.
                if (factura.DescuentoTotalPorcentajeSinConsiderarVales != 0)
                {
                    idDescuento++;
                    ZaltaRio.IxdeNix_DataSet.FEDetalleDetSubDescuentosRow dsc = dataSet.FEDetalleDetSubDescuentos.NewFEDetalleDetSubDescuentosRow();
                    dsc.FECabId = rowCabezal.FECabId;
                    dsc.FEFechaAlta = rowCabezal.FEFechaAlta;
                    dsc.EmpresaId = rowCabezal.EmpresaId;
                    dsc.DETNroLinDet = FEDetalleDETCodItemsRow.DETNroLinDet;
                    dsc.DETDescId = idDescuento;
                    dsc.DETDescTipo = 2; //Opción 2: Porcentaje a aplicar sobre el precio total del ítem.
                    dsc.DETDescVal = (decimal)Math.Round(factura.DescuentoTotalPorcentajeSinConsiderarVales, 2);
                    dataSet.FEDetalleDetSubDescuentos.AddFEDetalleDetSubDescuentosRow(dsc);
                }


            }

            //DESCUENTO PIE DE PAGINA -> Redondeo en realidad....

            if (factura.Redondeo != 0)
            {
                // A non-zero rounding adds one more detail row after the sale lines.
                lineaItem++;
                ZaltaRio.IxdeNix_DataSet.FEDetalleRow descuentoPiePaginaRow = dataSet.FEDetalle.NewFEDetalleRow();
                descuentoPiePaginaRow.FECabId = rowCabezal.FECabId;
                descuentoPiePaginaRow.FEFechaAlta = rowCabezal.FEFechaAlta;
                descuentoPiePaginaRow.EmpresaId = rowCabezal.EmpresaId;
                descuentoPiePaginaRow.DETNroLinDet = lineaItem;
                // Sent with VAT: indicator 10 for exports and 3 otherwise; when not sent with VAT
                // the indicator is 6 for positive rounding and 7 for negative.
                if (EnviarRedondeoConIVA)
                {
                    

                    var indicadorFacturacionLinea = (short)0;

                    if (esExportacion)
                        indicadorFacturacionLinea = 10; //Exportación y asimiladas
                    else
                        indicadorFacturacionLinea = 3;

                    descuentoPiePaginaRow.DETIndFact = indicadorFacturacionLinea;
                }
                else
                    descuentoPiePaginaRow.DETIndFact = factura.Redondeo >0  ? (short)6 : (short)7;

                // The row name carries the sign, for example rounding -0.4 gives "REDONDEO
                // NEGATIVO".
                descuentoPiePaginaRow.DETNomItem = "REDONDEO " + (factura.Redondeo > 0 ? "POSITIVO" : "NEGATIVO");
                // With VAT the sign goes into the quantity: -0.4 gives quantity -1, unit price 0.4
                // and amount -0.4; without it quantity is 1 and the amount is positive.
                if(EnviarRedondeoConIVA)
                    descuentoPiePaginaRow.DETCantidad = factura.Redondeo > 0 ? 1 : -1;
                else
                    descuentoPiePaginaRow.DETCantidad = 1;
                descuentoPiePaginaRow.DETUniMed = "N/A";
                descuentoPiePaginaRow.DETPrecioUnitario = Math.Abs(factura.Redondeo);
                if (EnviarRedondeoConIVA)
                    descuentoPiePaginaRow.DETMontoItem = factura.Redondeo;
                else
                    descuentoPiePaginaRow.DETMontoItem = Math.Abs(factura.Redondeo);


                dataSet.FEDetalle.AddFEDetalleRow(descuentoPiePaginaRow);
            }




            //RECARGO PIE DE PAGINA
            if (factura.Recargo != 0)
            {
                // A non-zero surcharge adds its own row after the rounding row, always as a
                // positive amount with indicator 6 or 7 by sign.
                lineaItem++;
                ZaltaRio.IxdeNix_DataSet.FEDetalleRow recargoPiePaginaRow = dataSet.FEDetalle.NewFEDetalleRow();
                recargoPiePaginaRow.FECabId = rowCabezal.FECabId;
                recargoPiePaginaRow.FEFechaAlta = rowCabezal.FEFechaAlta;
                recargoPiePaginaRow.EmpresaId = rowCabezal.EmpresaId;
                recargoPiePaginaRow.DETNroLinDet = lineaItem;
                recargoPiePaginaRow.DETIndFact = factura.Recargo > 0 ? (short)6 : (short)7;
                recargoPiePaginaRow.DETNomItem = "RECARGO";
                recargoPiePaginaRow.DETCantidad = 1;
                recargoPiePaginaRow.DETUniMed = "N/A";
                recargoPiePaginaRow.DETPrecioUnitario = Math.Abs(factura.Recargo);
                recargoPiePaginaRow.DETMontoItem = Math.Abs(factura.Recargo);
                dataSet.FEDetalle.AddFEDetalleRow(recargoPiePaginaRow);
            }


            //TOTALES Y SUISTOS
            rowCabezal.FETOTCantLinDet = lineaItem;


            //REFERENCIA -> Para documentos de Tipo NC
            if (factura.TipoDocumentoEsDevolucion)
            {
                ZaltaRio.IxdeNix_DataSet.FEReferenciaRow refRow = dataSet.FEReferencia.NewFEReferenciaRow();
                refRow.FECabId = rowCabezal.FECabId;
                refRow.FEFechaAlta = rowCabezal.FEFechaAlta;
                refRow.EmpresaId = rowCabezal.EmpresaId;
                refRow.REFNroLinRef = 1;

                var refInformada = false;
                if (factura.FacturaAnulacion != null)
                {
                    var tipoCFE = (short)factura.FacturaAnulacion.TipoDocCFE;
                    // A type of 0 means the original was not an electronic document, so no
                    // specific reference is given.
                    if (tipoCFE != 0)
                    {
                        refRow.REFTpoDocRef = tipoCFE;
                        refRow.REFFechaCFEref = DateTimeUtil.GetDateFloor(factura.FacturaAnulacion.FechaDocumento); 
                        refRow.REFSerie = factura.FacturaAnulacion.SerieInterna;
                        refRow.REFNroCFERef = (int)factura.FacturaAnulacion.NumeroInterno;
                        refInformada = true;
                    }
                }
                // Without a specific reference the row is marked as global and carries an
                // explanatory reason.
                if (!refInformada)
                {
                    refRow.REFIndGlobal = 1;
                    refRow.REFRazonRef = "No se dispone de referencias en los documentos. Lo realiza administración posteriormente.";          //Máximo 90 caracteres. Requerido CondExpression
                }

                dataSet.FEReferencia.AddFEReferenciaRow(refRow);
            }


            // The addenda text built from purchase order, message, payment form and POS number
            // goes in the header.
            rowCabezal.FEAdenda = GenerarAdenda(factura);

            // Manual documents keep their own series (upper-cased) and number instead of leaving
            // them to the signer.
            if (factura.TipoDocumentoEsManual)
            {
                rowCabezal.FEIDDocSerie = factura.SerieInterna.ToUpper();
                rowCabezal.FEIDDocNro = factura.NumeroInterno;
            }
            // The header is added last; rows in the dataset are still editable afterwards, so the
            // daemon flag below is still saved.
            dataSet.FEFactura.AddFEFacturaRow(rowCabezal);


            // In daemon mode the header is marked "S" instead of "N".
            if (UsarDemonioFirmador)
                rowCabezal.FEFinInterfase = "S";

            return dataSet;
        }

        /// <summary>
        /// Unique row key: the literal prefix "R2B#" followed by the invoice id, for example 1234
        /// gives "R2B#1234".
        /// </summary>
        private static string GetIdUnico(long idFactura)
        {
            return "R2B#" + idFactura;
        }

        /// <summary>
        /// Maps a Spanish country name, compared in upper case, to a two-letter code; any name not
        /// listed gives "99".
        /// </summary>
        private string GetCodigoPais(string pais)
        {
            switch (pais.ToUpper())
            {
                case "URUGUAY":
                    return "UY";
                case "ARGENTINA":
                    return "AR";
                case "ESTADOS UNIDOS":
                    return "US";
                case "USA":
                    return "US";
                case "CHINA":
                    return "CN";
                case "BRASIL":
                    return "BR";
                case "CANADA":
                    return "CA";
                case "PARAGUAY":
                    return "PY";
                case "ISRAEL":
                    return "IL";
                case "FRANCIA":
                    return "FR";
                default:
                    return "99";
            }
        }

        /// <summary>
        /// Builds tagged addenda text with one element each for purchase order, message and payment
        /// form when present, and the POS number always.
        /// </summary>
        private string GenerarAdenda(FacturaSelectionData factura)
        {
            var sb = new StringBuilder();

            // AppendLine plus Environment.NewLine leaves an empty line after each element.
            if (!StringUtils.IsNullOrWhiteSpace(factura.OrdenCompraCliente))
                sb.AppendLine("<OrdenCompra>" + factura.OrdenCompraCliente + "</OrdenCompra>" + Environment.NewLine);

            if (!StringUtils.IsNullOrWhiteSpace(factura.Mensaje))
                sb.AppendLine("<Observaciones>" + factura.Mensaje + "</Observaciones>" + Environment.NewLine);

            if (!StringUtils.IsNullOrWhiteSpace(factura.FormaPago))
                sb.AppendLine("<FormaPago>" + factura.FormaPago + "</FormaPago>" + Environment.NewLine);

            sb.AppendLine("<POS>" + factura.POSNumero + "</POS>" + Environment.NewLine);

            // Every ampersand in the text, including those in user-entered values, becomes "-", so
            // the stored text has no raw &, which is not valid in XML.
            sb.Replace('&', '-');

            return sb.ToString();
        }

        /// <summary>
        /// Runs the signer executable for one invoice and waits for it. Arguments are the company
        /// id, the date as dd/MM/yyyy and the invoice id, separated by spaces. Errors are rethrown
        /// with the captured output; the output is logged in every case.
        /// </summary>
        private void FirmarCFEConExe(long idFactura,DateTime fechaAlta)
        {
            try
            {
                try
                {
                    FileInfo fileInfo = new FileInfo(this.PathFirmador);
                    string rutaProyecto = fileInfo.DirectoryName;
                    // A "cbb" folder is created next to the executable when missing, and the
                    // executable runs with its own folder as working directory.
                    if (!Directory.Exists(Path.Combine(rutaProyecto, "cbb")))
                        Directory.CreateDirectory(Path.Combine(rutaProyecto, "cbb"));

                    string arguments = string.Format("{0} {1:dd/MM/yyyy} {2}", this.IDEmpresaFE, fechaAlta,  idFactura);

                    Process p = new Process()
                    {
                        StartInfo = new ProcessStartInfo()
                        {
                            FileName = this.PathFirmador,
                            Arguments = arguments,
                            WorkingDirectory = rutaProyecto,
                            UseShellExecute = false,
                            RedirectStandardOutput = true,
                            CreateNoWindow = true
                        }
                    };

                    LogHelper.LogFacturacionMessage("Iniciando llamado a awingenerarcfe.exe");
                    // Standard output is read line by line until the stream ends, which normally
                    // means the process closed it, and each line is appended to output.
                    p.Start();
                    while (!p.StandardOutput.EndOfStream)
                    {
                        this.output += p.StandardOutput.ReadLine() + Environment.NewLine;
                    }
                    // After the output ends the method waits at most 7 seconds for exit and does
                    // not check the exit code; success is judged later by reading the row.
                    p.WaitForExit(7000);
                    LogHelper.LogFacturacionMessage("Fin llamado a awingenerarcfe.exe");
                }
                catch (Exception ex)
                {
                    // The message includes everything captured so far in output.
                    throw new Exception(string.Format("Error al Firmar el documento ID:{0}. {1} ", idFactura, ex.Message
                          + Environment.NewLine + output));
                }
            }
            finally
            {
                // Logged even when the run succeeded.
                LogHelper.LogMessage("Call Firmador: " + output);
            }
        }

        /// <summary>
        /// Calls the signer as a web page, with the company id, the date as yyyyMMdd and the
        /// invoice id after "?", separated by commas.
        /// </summary>
        private void FirmarCFEConAspex(long idFactura, DateTime fechaAlta)
        {
            try
            {              
                string url = string.Format("{0}?{1},{2},{3}", PathFirmador, this.IDEmpresaFE, fechaAlta.ToString("yyyyMMdd"), idFactura);
                System.Net.HttpWebRequest request = (System.Net.HttpWebRequest)WebRequest.Create(url);
                // The request times out after 15 seconds; the response body is closed unread, so
                // only whether the request succeeds matters.
                request.Timeout = 15000;
                var stream = request.GetResponse().GetResponseStream();
                stream.Close();
            }
            catch (Exception ex1)
            {
                var error = string.Format("Error al Firmar el documento ID:{0}. {1} ", idFactura, ex1.Message);
                // A timeout message gets a hint to check that the web server and the application
                // are running.
                if (error.Contains("timed out"))
                    error += "\n Verifique que el ISS y la App estén corriendo y vuelva a intentar.";
                throw new Exception(error);
            }
        }

        /// <summary>
        /// Chooses the CFE type from the document mode, whether it is a return, and, for internal
        /// sales, whether a tax registration number exists: for example an internal non-return sale
        /// gives 101 without a number and 111 with one. Contingency modes give values above 200,
        /// which ReadFirmaResult relies on. Any other mode throws.
        /// </summary>
        public static short GetTipoCFE(IFactura factura)
        {
            switch(factura.TipoDocumentoModo)
            {
                case ModoTipoDocumento.VentaInterna:
                    if (!factura.TipoDocumentoEsDevolucion)
                        return string.IsNullOrEmpty(factura.NumRegImpositivo) ? (short)101 : (short)111;
                    else
                        return string.IsNullOrEmpty(factura.NumRegImpositivo) ? (short)102 : (short)112;
                case ModoTipoDocumento.ContingenciaInterna:
                    if (!factura.TipoDocumentoEsDevolucion)
                        return string.IsNullOrEmpty(factura.NumRegImpositivo) ? (short)201 : (short)211;
                    else
                        return string.IsNullOrEmpty(factura.NumRegImpositivo) ? (short)202 : (short)212;
                case ModoTipoDocumento.Exportacion:
                    if (!factura.TipoDocumentoEsDevolucion)
                        return 121;
                    else
                        return 122;
                case ModoTipoDocumento.ContingenciaExport:                    
                    if (!factura.TipoDocumentoEsDevolucion)
                        return 221;
                    else
                        return 222;
                default:
                    throw new ErrorDeProgramacionException(StringUtils.FormatString("No se entontró el Tipo de CFE para el Modo: {0}", factura.TipoDocumentoModo));
            }
        }


        /// <summary>
        /// Removes every stored row of one invoice, unless it already has a security hash and is
        /// not in a communication-error state. ReadFirmaResult calls this for failed contingency
        /// invoices while its own reader is already closed; this method uses its own connection.
        /// </summary>
        private void DeleteFactura(long idFactura)
        {
            try
            {
                using (NpgsqlConnection connection = new NpgsqlConnection(this.ConnectionString))
                {
                    connection.Open();

                    // With both flags false an "ER" row comes back with only its state and no
                    // hash, so it passes the check below.
                    var result = ReadFirmaResult(idFactura, connection, false, false);
                    if (result != null && !StringUtils.IsNullOrWhiteSpace(result.CodSeguridad) && result.Estado != EstadoCFE.ErrorComunicacion)
                        throw new Exception(StringUtils.FormatString("La factura REF:{0} ya está firmada con código de seguridad {1} por lo que no puede ser eliminada. Comuníquese con soporte", idFactura, result.CodSeguridad));

                    NpgsqlCommand sqlCommand = connection.CreateCommand();
                    // BEGIN and END wrap all deletes in one PostgreSQL transaction, so either
                    // every table is cleared or none; child tables are cleared before the
                    // FEFactura header.
                    sqlCommand.CommandText = "BEGIN;                                                                                  "
                                           + "DELETE FROM FEMediosPago                              where FECabId=@id_Factura  and EmpresaID= @id_Empresa;"
                                            + "DELETE FROM FEDetalleDETSubRecargos                 where FECabId=@id_Factura  and EmpresaID= @id_Empresa;"
                                            + "DELETE FROM FEDscRcgGlobal 						    where FECabId=@id_Factura  and EmpresaID= @id_Empresa;"
                                            + "DELETE FROM FEDetalleDetSubDescuentos				    where FECabId=@id_Factura  and EmpresaID= @id_Empresa;"
                                            + "DELETE FROM FEDetalleDETRetencPerceps				where FECabId=@id_Factura  and EmpresaID= @id_Empresa;"
                                            + "DELETE FROM FEDetalleDETCodItems					    where FECabId=@id_Factura  and EmpresaID= @id_Empresa;"
                                            + "DELETE FROM FEDetalle								where FECabId=@id_Factura  and EmpresaID= @id_Empresa;"
                                            + "DELETE FROM FacturaElectronicaMotivoDeRech			where FECabId=@id_Factura  and EmpresaID= @id_Empresa;"
                                            + "DELETE FROM FacturaElectronicaMotivoDeRecE			where FECabId=@id_Factura  and EmpresaID= @id_Empresa;"
                                            + "DELETE FROM FEReferencia							where FECabId=@id_Factura  and EmpresaID= @id_Empresa;"
                                            + "DELETE FROM FETOTRetencPerceps						where FECabId=@id_Factura  and EmpresaID= @id_Empresa;"
                                            + "DELETE FROM FEFactura								where FECabId=@id_Factura  and EmpresaID= @id_Empresa;"
                                            +"END;                                                                                    ";
                    sqlCommand.Parameters.AddWithValue("@id_Factura", idFactura);
                    // The company id is sent as a long here, unlike the int used in the other
                    // queries.
                    sqlCommand.Parameters.AddWithValue("@id_Empresa", (long)this.IDEmpresaFE);

                    sqlCommand.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the mapped state of an invoice, or null when no row exists; an "ER" row gives
        /// ErrorComunicacion rather than an exception.
        /// </summary>
        public EstadoCFE? GetEstadoFactura(long idFactura)
        {
            using (NpgsqlConnection connection = new NpgsqlConnection(this.ConnectionString))
            {
                connection.Open();
                var result = ReadFirmaResult(idFactura, connection, false, false);
                if (result == null)
                    return null;

                return result.Estado;
            }
        }

        /// <summary>
        /// Marks an invoice that is still waiting for the signer as "ER" with a fixed error text,
        /// so it will not be signed. Only a row mapped to BorradoR (state null or "PF") qualifies;
        /// any other state or no row throws.
        /// </summary>
        public void MarcarFacturaParaNoFirmar(long idFactura)
        {
            using (NpgsqlConnection connection = new NpgsqlConnection(this.ConnectionString))
            {
                connection.Open();
                var result = ReadFirmaResult(idFactura, connection, false, false);
                if(result != null && result.Estado == EstadoCFE.BorradoR)
                {
                    NpgsqlCommand sqlCommand = connection.CreateCommand();
                    // The WHERE repeats the state test, so if the signer changed the row between
                    // the read and the update, no row is updated and the BusinessException below
                    // is thrown.
                    sqlCommand.CommandText = "UPDATE FEFactura " +
                        " SET FECabEstadoFactura='ER', FEError='Eliminada de mileLio' " +
                        " where (FECabId=@ID_FACTURA AND EmpresaId=@ID_EMPRESA and FEFacturaIdUnico = @ID_Unico) " +
                        " AND (FECabEstadoFactura is null OR FECabEstadoFactura IN('PF','')) ";
                    sqlCommand.Parameters.AddWithValue("@ID_FACTURA", idFactura);
                    sqlCommand.Parameters.AddWithValue("@ID_EMPRESA", this.IDEmpresaFE);
                    sqlCommand.Parameters.AddWithValue("@ID_Unico", GetIdUnico(idFactura));
                    if(sqlCommand.ExecuteNonQuery() > 0)
                    {
                        LogHelper.LogFacturacionMessage(StringUtils.FormatString("Factura ID: {0} marcada en eFactura para no Firmar", idFactura));
                    } else
                    {
                        throw new BusinessException(StringUtils.FormatString("Error al marcar la Factura ID: {0} en eFactura para no Firmar", idFactura), ExceptionType.ERROR);
                    }
                }
                else
                {
                    // A missing row is reported as "-NO EXISTE CFE-", otherwise the current state
                    // is shown.
                    throw new BusinessException(StringUtils.FormatString("La factura no está pendiente de firma para Marcar para NO FIRMAR. El estado actual es: {0}", result == null ? "-NO EXISTE CFE-" : result.Estado + ""));
                }

  
            }
        }


    }
}
