/*
 * Implements branch-console business operations, each opening its own MileLioEntities context and
 * rethrowing any failure through BLExceptionHandler.HandleException. Most methods hand the work to
 * a manager (FacturacionMgr, CuponesMgr, ConfiguracionMgr and others), built from the base
 * facade's CallerUser, Empresa, Sucursal and Pos, then call SaveChanges. The CAE methods resolve a
 * separate electronic-invoicing connection string and company id through
 * GetEFacturaConnectionString, then run parameterized SQL on an Npgsql connection, always filtered
 * by that company id. AutogenerarCAEs reads authorization ranges from CFE_DATA on the main context
 * and feeds each row to SaveCAE, which opens a fresh context and connection per row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.Objects;
using MileLio.Commons.Exceptions;
using MileLio.Entities;
using MileLio.Commons.Utils;
using System.Data.SqlClient;
using SqlConnection = Npgsql.NpgsqlConnection;
using SqlCommand = Npgsql.NpgsqlCommand;
using SqlDataReader = Npgsql.NpgsqlDataReader;
using System.Data;
using System.Data.Common;
using DevExpress.XtraReports.UI;
using MileLio.Commons.Interfaces;
using MileLio.Common.BL.Model;
using MileLio.Common.BL;
using MileLio.Common.BL.ParamObjects;
using MileLio.Entities.PresentationModelDefinitions;
using System.Timers;
using MileLio.Common.BL.Utils;
using MileLio.Commons;
using System.Collections.Concurrent;
using System.Xml.Serialization;

namespace MileLio.Branch.BL
{
    /// <summary>
    /// Fachada principal del BL de consola de Sucursal
    /// </summary>
    public partial class BranchFacade : MileLio.Common.BL.CommonFacade
    {

        /// <summary>
        /// Delegates the change of payment methods to FacturacionMgr; SaveChanges runs only after
        /// the manager returns, so if the manager throws, nothing tracked in this context is
        /// persisted.
        /// </summary>
        public void ModificarCobranza(EntityID<Factura> facturaID, List<FacturaMedioPago> LstFmp)
        {
            try
            {

                using (MileLioEntities ctx = this.CreateNewContext())
                {
                    FacturacionMgr fMgr = new FacturacionMgr(ctx, this.CallerUser, this.Sucursal, this.Pos);
                    fMgr.ModificarCobranza(facturaID, LstFmp);
                    ctx.SaveChanges();

                }
            }
            catch (System.Exception ex)
            {
                // Whatever HandleException returns is what the caller receives; the original
                // exception is not rethrown directly.
                throw BLExceptionHandler.HandleException(ex);
            }


        }
        #region CAE

        /// <summary>
        /// Devuelve un DataTable con los datos de la tabla CAE
        /// </summary>
        /// <returns></returns>
        public DataTable GetCAEs()
        {
            try
            {

                // Stays null until the reader is loaded; any exception before that leaves the
                // catch path as the only exit.
                DataTable table = null;
                using (MileLioEntities ctx = this.CreateNewContext())
                {
                    int _idEmpresa;
                    // Gives both the connection string of the e-invoicing database and, through
                    // the out parameter, the company id that scopes every CAE query.
                    string efacturaConnection = this.GetEFacturaConnectionString(ctx, out _idEmpresa);
                    using (SqlConnection con = new SqlConnection(efacturaConnection))
                    {
                        con.Open();
                        SqlCommand cmd = con.CreateCommand();
                        // Only this company's rows are returned; with no matching rows the result
                        // is an empty table that still has the nine selected columns.
                        cmd.CommandText = "SELECT  CAERucE, CAETCFE ,CAESerie ,CAEDNro ,CAEHNro ,CAENA ,CAEFA ,CAEFVD ,CAEUAS FROM  CAES where  EmpresaId = @ID_EMPRESA";
                        cmd.Parameters.AddWithValue("@ID_EMPRESA", _idEmpresa);
                        using (SqlDataReader reader = cmd.ExecuteReader())
                        {
                            table = new DataTable();
                            // Load consumes the whole reader into the table, so the reader can be
                            // disposed immediately afterwards.
                            table.Load(reader);
                        }
                        con.Close();
                    }
                    return table;
                }

            }
            catch (System.Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }

        }

        /// <summary>
        /// Inserts one CAE row for the current company; the range bounds and authorization number
        /// arrive as strings, while the last assigned number is a long.
        /// </summary>
        public void SaveCAE(string RucE, string TCFE, string Serie, string DNro, string HNro, string NA, DateTime FA, DateTime FVD, long ultimoAsignado)
        {
            try
            {

                using (MileLioEntities ctx = this.CreateNewContext())
                {
                    int _idEmpresa;
                    string efacturaConnection = this.GetEFacturaConnectionString(ctx, out _idEmpresa);
                    using (SqlConnection con = new SqlConnection(efacturaConnection))
                    {
                        con.Open();
                        SqlCommand cmd = con.CreateCommand();
                        // The four trailing status columns are fixed to 0 on every insert, so a
                        // new CAE always starts with all its flags cleared.
                        cmd.CommandText = "INSERT INTO CAES (EmpresaID,CAERucE,CAETCFE ,CAESerie ,CAEDNro ,CAEHNro ,CAENA ,CAEFA ,CAEFVD ,CAEUAS, CAEEstado, CAEFinalizandoNumerador, CAEProximoVencimiento, CAEAvisoVencido) VALUES(@ID_EMPRESA,@CAERucE,@CAETCFE,@CAESerie,@CAEDNro,@CAEHNro,@CAENA,@CAEFA,@CAEFVD,@CAEUAS,0,0,0,0)";
                        cmd.Parameters.AddWithValue("@ID_EMPRESA", _idEmpresa);
                        cmd.Parameters.AddWithValue("@CAERucE", RucE);
                        cmd.Parameters.AddWithValue("@CAETCFE", TCFE);
                        cmd.Parameters.AddWithValue("@CAESerie", Serie);
                        cmd.Parameters.AddWithValue("@CAEDNro", DNro);
                        cmd.Parameters.AddWithValue("@CAEHNro", HNro);
                        cmd.Parameters.AddWithValue("@CAENA", NA);
                        cmd.Parameters.AddWithValue("@CAEFA", FA);
                        cmd.Parameters.AddWithValue("@CAEFVD", FVD);
                        cmd.Parameters.AddWithValue("@CAEUAS", ultimoAsignado);
                        cmd.ExecuteNonQuery();
                        con.Close();
                    }
                }
            }
            catch (System.Exception ex)
            {
                // 23505 is the PostgreSQL SQLSTATE for a unique violation; either match turns a
                // duplicate CAE into a Warning BusinessException instead of the generic handled
                // error, which AutogenerarCAEs then collects as text.
                if (ex.Message.Contains("PRIMARY KEY") || ex.Message.Contains("23505"))
                    //Tabla de Cae duplicada, se lanza advertencia a la pantalla jerarquica.
                    throw new BusinessException(ex.Message,ExceptionType.Warning);
                else
                    throw BLExceptionHandler.HandleException(ex);
            }

        }

        /// <summary>
        /// Identifies a CAE by company, RucE, TCFE, Serie and DNro; HNro is not part of the match,
        /// and a key that matches no row deletes nothing without raising an error.
        /// </summary>
        public void DeleteCAE(string RucE, string TCFE, string Serie, string DNro)
        {
            try
            {

                using (MileLioEntities ctx = this.CreateNewContext())
                {
                    int _idEmpresa;
                    string efacturaConnection = this.GetEFacturaConnectionString(ctx, out _idEmpresa);
                    using (SqlConnection con = new SqlConnection(efacturaConnection))
                    {
                        con.Open();
                        SqlCommand cmd = con.CreateCommand();
                        cmd.CommandText = "DELETE FROM CAES WHERE EmpresaID = @ID_EMPRESA AND CAERucE = @CAERucE AND CAETCFE = @CAETCFE AND CAESerie = @CAESerie AND CAEDNro = @CAEDNro";
                        cmd.Parameters.AddWithValue("@ID_EMPRESA", _idEmpresa);
                        cmd.Parameters.AddWithValue("@CAERucE", RucE);
                        cmd.Parameters.AddWithValue("@CAETCFE", TCFE);
                        cmd.Parameters.AddWithValue("@CAESerie", Serie);
                        cmd.Parameters.AddWithValue("@CAEDNro", DNro);
                        cmd.ExecuteNonQuery();
                        con.Close();
                    }
                }
            }
            catch (System.Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Guarda el ultimo número asignado para un CAE determinado
        /// </summary>
        /// <param name="RucE"></param>
        /// <param name="TCFE"></param>
        /// <param name="Serie"></param>
        /// <param name="DNro"></param>
        /// <param name="ultimoNumero"></param>
        public void SetUltimoNumeroCAEUtilizado(string RucE, string TCFE, string Serie, string DNro, string ultimoNumero)
        {
            // Overwrites CAEUAS for the row matched by company, RucE, TCFE, Serie and DNro; if no
            // row matches, the update affects zero rows and no error is raised.
            try
            {
                using (MileLioEntities ctx = this.CreateNewContext())
                {
                    int _idEmpresa;
                    string efacturaConnection = this.GetEFacturaConnectionString(ctx, out _idEmpresa);
                    using (SqlConnection con = new SqlConnection(efacturaConnection))
                    {
                        con.Open();
                        SqlCommand cmd = con.CreateCommand();
                        cmd.CommandText = "UPDATE CAES SET CAEUAS = @UltimoNumero WHERE EmpresaID = @ID_EMPRESA AND CAERucE = @CAERucE AND CAETCFE = @CAETCFE AND CAESerie = @CAESerie AND CAEDNro = @CAEDNro";
                        cmd.Parameters.AddWithValue("@ID_EMPRESA", _idEmpresa);
                        cmd.Parameters.AddWithValue("@CAERucE", RucE);
                        cmd.Parameters.AddWithValue("@CAETCFE", TCFE);
                        cmd.Parameters.AddWithValue("@CAESerie", Serie);
                        cmd.Parameters.AddWithValue("@CAEDNro", DNro);
                        // The new last-used number is bound as the string received, not converted
                        // to a number first.
                        cmd.Parameters.AddWithValue("@UltimoNumero", ultimoNumero);
                        cmd.ExecuteNonQuery();
                        con.Close();
                    }
                }
            }
            catch (System.Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Builds a ConfiguracionCommonMgr from the caller, company and branch and lets it resolve
        /// both the e-invoicing connection string and the company id; the given context is used
        /// only for that lookup.
        /// </summary>
        private string GetEFacturaConnectionString(MileLioEntities ctx, out int _idEmpresa)
        {
            ConfiguracionCommonMgr configMgr = new ConfiguracionCommonMgr(ctx, this.CallerUser, this.Empresa, this.Sucursal);
            return configMgr.GetEFacturaConnectionString(ctx, out _idEmpresa);
        }
        #endregion

        /// <summary>
        /// Returns the accumulated error text; an empty string means every row was inserted or
        /// there were no rows to process.
        /// </summary>
        public string AutogenerarCAEs()
        {
            // Starts empty so per-row failures can be appended while the loop keeps going.
            string MensajeError = "";
            try
            {

                using (MileLioEntities ctx = this.CreateNewContext())
                {
                    // Uses the main application database through the entity context, not the
                    // e-invoicing connection; it is opened only when it is not already open.
                    using (DbConnection sqlcnn = ctx.GetSqlConnection())
                    {
                        if (sqlcnn.State != System.Data.ConnectionState.Open) sqlcnn.Open();
                        DbCommand cmd = sqlcnn.CreateCommand();
                        // Groups issued CFE data by type, authorization, expiry, range start,
                        // range end and series, taking MAX(Numero_Interno) as the last number used
                        // in each group; the ordinal reads below depend on this column order.
                        cmd.CommandText = "select TIPO_CFE,Autorizacion_CAE,MAX(Numero_Interno) UltimoCAEUtilizado, Vencimiento_CAE, Inicio_CAE, Fin_CAE, Documento.Serie_Interna from CFE_DATA inner join Documento on Documento.ID_Documento=CFE_DATA.ID_DOCUMENTO where Documento.ID_Sucursal_Emision = @Sucursal " +
                                           " group by TIPO_CFE,Autorizacion_CAE, CFE_DATA.Vencimiento_CAE, CFE_DATA.inicio_CAE, CFE_DATA.fin_CAE, documento.serie_Interna";
                        DbParameter parSucursal = cmd.CreateParameter();
                        parSucursal.ParameterName = "@Sucursal";
                        // Restricts the scan to documents issued by the current branch.
                        parSucursal.Value = this.Sucursal.ID;
                        cmd.Parameters.Add(parSucursal);

                        using (DbDataReader drCae = cmd.ExecuteReader())
                        {
                            while (drCae.Read())
                            {
                                try
                                {
                                    // Typed ordinal reads throw on a NULL or mismatched column;
                                    // the surrounding per-row catch turns that into a message
                                    // instead of aborting the loop.
                                    int tcfe = drCae.GetInt32(0);
                                    Int64 CAENA = drCae.GetInt64(1);
                                    Int64 ultimoCAEUtilizado = drCae.GetInt64(2);
                                    DateTime FVD = drCae.GetDateTime(3);
                                    Int64 CAEDNro = drCae.GetInt64(4);
                                    Int64 CAEHNro = drCae.GetInt64(5);
                                    string serieInterna = drCae.GetString(6);
                                    // The authorization date is derived as exactly two years
                                    // before the expiry; for an expiry on February 29, AddYears
                                    // lands on February 28.
                                    DateTime FA = FVD.AddYears(-2);
                                    // The company's tax registration number is used as RucE for
                                    // every generated row.
                                    string RucE = Empresa.NroRegImpositivo;

                                    // Each call opens its own context and Npgsql connection while
                                    // this reader stays open; a CAE that already exists raises the
                                    // duplicate warning from SaveCAE.
                                    SaveCAE(RucE, tcfe.ToString(), serieInterna, CAEDNro.ToString(), CAEHNro.ToString(), CAENA.ToString(), FA, FVD, ultimoCAEUtilizado);
                                }
                                catch (Exception ex) 
                                {
                                    // Appends one line per failed row; for example, if two of
                                    // three grouped rows already exist as CAEs, the result holds
                                    // two messages separated by newlines and the third row is
                                    // still inserted.
                                    MensajeError = MensajeError + ex.Message + "\n";
                                }
                            }
                        }
                        sqlcnn.Close();
                    }
                }
                return MensajeError;
            }
            catch (System.Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        #region Recibos
        /// <summary>
        /// Saves a receipt with its payment methods, optionally against the main server, and for
        /// manual document types prepares printing on the given POS.
        /// </summary>
        public void SaveRecibo(Recibo recibo, EntityID<POS> posID, List<ReciboMedioPago> mediosDePago, TipoConexion tipoConexion)
        {
            try
            {
                // MAIN_SERVER_CONNECTION selects the main server connection string; any other
                // value passes null to CreateNewContext.
                string connectionString = tipoConexion == TipoConexion.MAIN_SERVER_CONNECTION ? base.GetMainServerConnectionString() : null;

                using (MileLioEntities ctx = this.CreateNewContext(connectionString))
                {
                    // Read before the manager saves the receipt, so the print decision uses the
                    // document type as it arrived.
                    bool notaManual = recibo.TipoDocumento.Manual;

                    FacturacionCommonMgr factMgr = new FacturacionCommonMgr(ctx, base.CallerUser, base.Empresa, base.Sucursal);
                    factMgr.SaveRecibo(recibo, posID, mediosDePago);

                    // The receipt is saved and accepted before print preparation, so it is already
                    // in the database when PreparePrintDocument receives its ID.
                    if (notaManual && posID != null)
                    {
                        ctx.SaveChanges();
                        recibo.AcceptChanges();

                        DocumentoCommonMgr docMgr = new DocumentoCommonMgr(ctx, base.CallerUser, base.Empresa, base.Sucursal);

                        var idRecibo = recibo.ID;
                        
                        // Passes the receipt ID as a document ID, its document type reference, the
                        // POS, the number of paid documents, the date, the series and the internal
                        // number, with false as the last argument.
                        MapeoImpresoraLocal mapeoImpresora = docMgr.PreparePrintDocument(new EntityID<Documento>(idRecibo), IDsHelper.GetReferenceEntityID<Recibo, TipoDocumento>(recibo, x => x.TipoDocumento), posID, recibo.DocumentosPagos.Count, new DateTime?(recibo.FechaDocumento), recibo.SerieInterna, new long?(recibo.NumeroInterno), false);
                    }
                    // Persists anything added during print preparation; for non-manual receipts or
                    // a null POS this is the only save.
                    ctx.SaveChanges();
                }
            }
            catch (System.Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        #endregion

        #region Cupon Promo
        /// <summary>
        /// Looks up the coupon by code through CuponesMgr; the context is disposed as soon as the
        /// result is returned.
        /// </summary>
        public CuponPromo ObtenerCuponPromo(string codCupon)
        {
            try
            {
                using (MileLioEntities ctx = this.CreateNewContext())
                {
                    CuponesMgr cpm = new CuponesMgr(ctx, this.CallerUser, this.Empresa, this.Sucursal);
                    return cpm.ObtenerCuponPromo(codCupon);
                }
            }
            catch (System.Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Marks the invoice's coupons as used and saves in the same context.
        /// </summary>
        public void MarcarCuponesUsados(EntityID<Factura> IdFactura)
        {
            try
            {
                using (MileLioEntities ctx = this.CreateNewContext())
                {
                    CuponesMgr cpm = new CuponesMgr(ctx, this.CallerUser, this.Empresa, this.Sucursal);
                    cpm.MarcarCuponesUsados(IdFactura);
                    ctx.SaveChanges();
                }
            }
            catch (System.Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Delegates the cleanup of unused coupons to CuponesMgr and persists the result.
        /// </summary>
        public void ClearCuponesNoUsados()
        {
            try
            {
                using (MileLioEntities ctx = this.CreateNewContext())
                {
                    CuponesMgr cpm = new CuponesMgr(ctx, this.CallerUser, this.Empresa, this.Sucursal);
                    cpm.ClearCuponesNoUsados();
                    ctx.SaveChanges();
                }
            }
            catch (System.Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Reserves the coupon through CuponesMgr; the reservation is persisted only when
        /// SaveChanges succeeds.
        /// </summary>
        public void ReservarCupon(EntityID<CuponPromo> idCupon)
        {
            try
            {
                using (MileLioEntities ctx = this.CreateNewContext())
                {
                    CuponesMgr cpm = new CuponesMgr(ctx, this.CallerUser, this.Empresa, this.Sucursal);
                    cpm.ReservarCupon(idCupon);
                    ctx.SaveChanges();
                }
            }
            catch (System.Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Creates a gift-cheque coupon for the invoice and returns it together with its report;
        /// the current POS entity id is passed to the manager.
        /// </summary>
        public Tuple<CuponPromo, XtraReport> GenerarCuponChequeObsequio(FacturaSelectionData facutra, MapeoImpresoraLocal mapeo, decimal montoCupon)
        {
            try
            {
                using (MileLioEntities ctx = this.CreateNewContext())
                {
                    CuponesMgr cpm = new CuponesMgr(ctx, this.CallerUser, this.Empresa, this.Sucursal);
                    var result = cpm.GenerarCuponChequeObsequio(facutra, mapeo, montoCupon, this.Pos.GetEntityID());
                    // Saving before returning ensures the coupon is persisted by the time the
                    // caller prints the report.
                    ctx.SaveChanges();
                    return result;
                }
            }
            catch (System.Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        #endregion

        #region Configuracion
        /// <summary>
        /// Runs only when EsSucursalDB is true, on an empty context; this method itself calls no
        /// SaveChanges, leaving persistence to the manager.
        /// </summary>
        public void FinishConfigDBIfNeeded()
        {
            try
            {
                if (!EsSucursalDB()) return;
                using (MileLioEntities ctx = CreateEmptyContext())
                {
                    ConfiguracionMgr mgr = new ConfiguracionMgr(ctx, CallerUser, Sucursal, Pos);
                    mgr.FinishConfigDBIfNeeded();
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        public void DoDBMaintenanceIfNeeded()
        {
            try
            {
                // The same branch-database guard as FinishConfigDBIfNeeded; on other databases the
                // method returns without doing anything.
                if (!EsSucursalDB()) return;
                using (MileLioEntities ctx = CreateEmptyContext())
                {
                    ConfiguracionMgr mgr = new ConfiguracionMgr(ctx, CallerUser, Sucursal, Pos);
                    // Calls the maintenance routine with false as its only argument.
                    mgr.DoDBMaintenanceIfNeeded(false);
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Devuelve true si el parametro PROPIEDAD_SUCURSAL_MODULO_COMPRAS_HABILITADO está seteada en true.
        /// Si el parámetro no está configurado, se devuelve false.
        /// </summary>
        public bool GetModuloDeComprasHabilitado()
        {
            try
            {
                using (MileLioEntities ctx = this.CreateNewContext())
                {
                    // Puesto que se especifica "true" como tercer parámetro del método "GetPropiedadSucursal", se traerá el el valor correspondiente a la 
                    // sucursal indicada como segundo parámetro, de lo contrario puede que se devuelva de forma errónea el valor de la propiedad para una sucursal no cuyo IDSucursal no es el indicado.
                    string propiedadValue = ctx.GetPropiedadSucursal("PROPIEDAD_SUCURSAL_MODULO_COMPRAS_HABILITADO", this.Sucursal.ID, this.Pos.ID, true);
                    // A missing, empty or whitespace-only value means the module is disabled.
                    if (StringUtils.IsNullOrWhiteSpace(propiedadValue)) return false;
                    // Boolean.Parse accepts only true or false (case-insensitive, surrounding
                    // whitespace ignored); any other text throws FormatException, which leaves
                    // through the exception handler.
                    return Boolean.Parse(propiedadValue);
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }


        #endregion

        /// <summary>
        /// Has no try/catch, so exceptions reach the caller unwrapped; it also never calls
        /// SaveChanges on its context, and it passes 0m as the second argument.
        /// </summary>
        public void GenerarVencimientosFacturaCompra(Factura Actual)
        {
            using (MileLioEntities ctx = this.CreateNewContext())
            {
                FacturacionCommonMgr fMgr = new FacturacionCommonMgr(ctx, CallerUser, Empresa, Sucursal);
                fMgr.GenerarVencimientosFacturaCompra(Actual, 0m);
            }
        }
    

        /// <summary>
        /// Converts a sales-shaped invoice into a FacturaCompra and saves it through
        /// FacturacionMgr.
        /// </summary>
        public void SaveFacturaCompra(Factura factura, FacturaCompraParams fCompraParams)
        {
            try
            {
                //Se setea el Vendedor y el cajero porque no se muestran (no hay combo ni asignaion en el webclient)
                factura.IDVendedor = CallerUser.ID;
                // Vendor and cashier are both forced to the calling user and the POS to the
                // current one before conversion, so the converted purchase invoice carries them.
                factura.IDCajero = CallerUser.ID;
                factura.IDPOS = Pos.ID;
                // Captured from the original invoice before conversion and passed separately to
                // GuardarFacturaCompra.
                TipoDocumento tipoDocumento = factura.TipoDocumento;
                FacturaCompra FactCompra = FacturaCompra.CreateFromFacturaVenta(factura, fCompraParams, false);
                using (MileLioEntities ctx = this.CreateNewContext())
                {
                    FacturacionMgr mgr = new FacturacionMgr(ctx, CallerUser, Sucursal, Pos);
                    mgr.GuardarFacturaCompra(FactCompra, tipoDocumento);
                    ctx.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                // The invoice is passed to the handler along with the exception, unlike the other
                // methods here, which pass only the exception.
                throw BLExceptionHandler.HandleException(ex, factura);
            }
        }
    }
}
