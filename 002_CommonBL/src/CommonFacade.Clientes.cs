/*
 * Gathers facade entry points for clients, receipts, stock, promotions, staff types and reports,
 * and most of them hand the work to a *CommonMgr built on a database context. Each method gets its
 * context in one of two ways. Some open a fresh one with CreateNewContext inside a using block and
 * call SaveChanges after a write. Others take one from GetContext(qHelper) and return it through
 * DisposeIfNeeded in finally, so a caller holding a QueryHelper can run several calls on one
 * context. Failures are mostly rethrown through BLExceptionHandler.HandleException. A few methods
 * keep their logic inline: the purchases flag, the next accounting client number and the
 * external-code mapping lookup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Entities;
using System.Data;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Web;
using MileLio.Commons.Utils;
using MileLio.Commons.Exceptions;
using MileLio.Common.BL.Utils;
using MileLio.Common.BL.ParamObjects;

namespace MileLio.Common.BL
{
    public partial class CommonFacade
    {
        /// <summary>
        /// Reads the purchases-module property for the facade's current Sucursal and Pos, passing
        /// null for whichever is unset. A null or blank value means disabled, and any other text
        /// must parse as a boolean, or the FormatException goes out through the handler.
        /// </summary>
        public bool GetModuloDeComprasHabilitado()
        {
            try
            {
                using (var context = this.CreateNewContext())
                {
                    string propValue = context.GetPropiedadSucursal("PROPIEDAD_SUCURSAL_MODULO_COMPRAS_HABILITADO", Sucursal != null ? new long?(Sucursal.ID) : null, Pos != null ? new long?(Pos.ID) : null, true);

                    if (StringUtils.IsNullOrWhiteSpace(propValue))
                        return false;

                    return System.Boolean.Parse(propValue);
                }
            }
            catch (Exception exBL) { throw BLExceptionHandler.HandleException(exBL); }
        }

        /// <summary>
        /// Adds a "page_fan" external property to cliente from its first external-system account
        /// only. When cuentas is omitted it is read from cliente.CuentasSistExterno, and an empty
        /// list returns without any lookup.
        /// </summary>
        public void LoadClienteSistemasExternosProperties(Cliente cliente, List<CuentaCliente> cuentas = null)
        {
            try
            {
                if (cuentas == null)
                    cuentas = cliente.CuentasSistExterno.ToList();

                if (!cuentas.Any())
                    return;

                var cuenta = cuentas[0];

                var dataFB = this.GetFacebookUser(cuenta.IdentificadorExterno);

                PropiedadExternaFactura propFacebook;

                // The property is built only when GetFacebookUser returns a tuple whose Item3 is
                // non-null. It is added only if ContainsPropiedadExterna reports it absent, so
                // repeated calls do not add duplicates.
                if (dataFB != null && dataFB.Item3 != null)
                {
                    propFacebook = new PropiedadExternaFactura
                    {
                        IDSistema = 4,
                        Propiedad = "page_fan",
                        Autorizado = true,
                        Resultado = dataFB.Item3.ToString()
                    };

                    if (!cliente.ContainsPropiedadExterna(propFacebook))
                        cliente.AddPropiedadExterna(propFacebook);
                }
            }
            catch (System.Exception ex)
            {
                // Every failure in this method, including the lookup's, becomes a functional
                // BusinessException carrying only the inner message. These failures do not pass
                // through BLExceptionHandler.
                throw new BusinessException("Error de conección con Facebook: " + ex.Message, ExceptionType.Functional);
            }
        }

        public EstadisticaCliente GetEstadisticaCliente(ClienteFinalRetail cliente, QueryHelper qHelper = null)
        {
            // The context may belong to qHelper. Handing it to DisposeIfNeeded in finally releases
            // it on success and on failure alike.
            var ctx = this.GetContext(qHelper);
            try
            {
                var mgr = new ClienteCommonMgr(ctx, CallerUser, Empresa, Sucursal);
                EstadisticaCliente ec = mgr.GetEstadisticaCliente(cliente);
                return ec;
            }
            catch (Exception exBL) { throw BLExceptionHandler.HandleException(exBL); }
            finally
            {
                this.DisposeIfNeeded(qHelper, ctx);
            }
        }

        /// <summary>
        /// The manager creates the fiscal forms and SaveChanges commits them in one call. If the
        /// manager throws, the context is disposed without saving.
        /// </summary>
        public void CreateFormulariosFiscales(EntityID<Sucursal> sucursal, int nroFiscal)
        {
            try
            {
                using (var ctx = this.CreateNewContext())
                {
                    DocumentoCommonMgr mgr = new DocumentoCommonMgr(ctx, CallerUser, Empresa, Sucursal);
                    mgr.CreateFormulariosFiscales(sucursal, nroFiscal);
                    ctx.SaveChanges();
                }
            }
            catch (Exception exBL) { throw BLExceptionHandler.HandleException(exBL); }
        }

        #region GetCuentasContablesANetear

        /// <summary>
        /// Filters by the idEmpresa argument, not the facade's Empresa. Only accounts flagged
        /// NetearCuenta are returned. Projecting to Codigo and Nombre inside the query keeps the
        /// SQL to those two columns.
        /// </summary>
        public List<CuentaContableSelectionData> GetCuentasContablesANetear(long idEmpresa)
        {
            try
            {
                using (MileLioEntities context = this.CreateNewContext())
                {
                    IQueryable<CuentaContable> q = context.EmptyCuentaContableSet.Where(X => X.IDEmpresa == idEmpresa && X.NetearCuenta == true);

                    return q.Select(x => new CuentaContableSelectionData
                    {
                        Codigo = x.Codigo,
                        Nombre = x.Nombre
                    }).ToList();
                }
            }
            catch (Exception exBL) { throw BLExceptionHandler.HandleException(exBL); }
        }

        #endregion

        /// <summary>
        /// Refuses the delete with a rule exception when any Empleados row still references the
        /// type. If no TipoEmpleado row matches e.ID, FirstOrDefault yields false and
        /// RealDeleteEntity still runs.
        /// </summary>
        public void DeleteTipoEmpleado(TipoEmpleado e)
        {
            try
            {
                using (MileLioEntities context = this.CreateNewContext())
                {
                    bool result = context.TipoEmpleadoSet.Where(x => x.IDTipoEmpleado == e.ID).
                        Select(x => x.Empleados.Any()).FirstOrDefault();

                    if (result)
                        throw new BusinessException(
                            string.Format(Commons.Properties.ExceptionsMsgs.ExistsEmpleadosClasificados, e.Nombre),
                            ExceptionType.Rule);

                    GenericCommonMgr genMgr = new GenericCommonMgr(context, CallerUser, Empresa, Sucursal);
                    genMgr.RealDeleteEntity(e);
                    context.SaveChanges();
                }
            }
            catch (Exception exBL) { throw BLExceptionHandler.HandleException(exBL); }
        }

        /// <summary>
        /// abrirPack picks the direction of the pack movement. The manager records the stock
        /// changes for CantidadAMover in deposito, and a single SaveChanges persists them together.
        /// </summary>
        public void Abrir_CrearPack(EntityID<SKUEmpresa> skuEmpresa, decimal CantidadAMover, bool abrirPack, EntityID<Deposito> deposito, string observaciones)
        {
            try
            {
                using (MileLioEntities context = this.CreateNewContext())
                {
                    StockCommonMgr stockMgr = new StockCommonMgr(context, CallerUser, Empresa, Sucursal);
                    stockMgr.Abrir_CrearPack(skuEmpresa, CantidadAMover, abrirPack, deposito, observaciones);

                    context.SaveChanges();
                }
            }
            catch (Exception exBL) { throw BLExceptionHandler.HandleException(exBL); }
        }

        /// <summary>
        /// True when at least one SKUComponente lists this SKU as IDCompuesto, meaning the SKU is
        /// built from other SKUs.
        /// </summary>
        public bool SKUEsTieneComponentes(EntityID<SKUEmpresa> skuEmpresa)
        {
            try
            {
                using (MileLioEntities context = this.CreateNewContext())
                {
                    bool result = context.EmptySKUComponenteSet
                        .Where(x => x.IDCompuesto == skuEmpresa.ID)
                        .Any();

                    return result;
                }
            }
            catch (Exception exBL) { throw BLExceptionHandler.HandleException(exBL); }
        }

        public List<TipoEmpleado> GetAllTipoEmpleadosHabilitadosParaControlHorario(QueryHelper qHelper = null)
        {
            var ctx = this.GetContext(qHelper);
            try
            {
                var mgr = new ConfiguracionCommonMgr(ctx, CallerUser, Empresa, Sucursal);
                return mgr.GetAllTipoEmpleadosHabilitadosParaControlHorario();
            }
            catch (Exception exBL) { throw BLExceptionHandler.HandleException(exBL); }
            finally
            {
                this.DisposeIfNeeded(qHelper, ctx);
            }
        }

        /// <summary>
        /// Builds a remito line whose price comes from the invoicing price of skuEmp for the
        /// remito's client. When sucursal is null, or no currency is found, precio stays 0 and the
        /// line is still created with price 0.
        /// </summary>
        public RemitoLinea CreateRemitoLinea(Sucursal sucursal, SKUEmpresa skuEmp, Remito remitoActual, double cant, List<CategoriaProducto> categoriasProducto, QueryHelper qHelper)
        {
            var ctx = this.GetContext(qHelper);
            try
            {
                decimal precio = 0m;

                if (sucursal != null)
                {
                    var moneda = sucursal.Empresa?.Moneda; 
                    if (moneda == null)
                    {
                        System.Windows.WindowExtensions.BreakIntoDebugger();
                        // Falls back to the facade's Empresa currency when the branch's company or
                        // its currency is missing.
                        moneda = Empresa.Moneda;
                    }


                    if(moneda != null)
                        precio = new ProductoCommonMgr(ctx, CallerUser, Empresa, sucursal).GetPrecioSKUEmpresaForFacturacion(skuEmp.ID, remitoActual.IDCliente, moneda, null, sucursal);
                }

                // The same precio is passed for both price arguments of the manager. skuEmp and
                // remitoActual are dereferenced above whenever a currency was found, so they must
                // be non-null in that case.
                return new StockCommonMgr(ctx, CallerUser, Empresa, sucursal).CreateRemitoLinea(IDsHelper.GetEntityID<Sucursal>(sucursal), skuEmp, remitoActual, cant, precio, precio);
            }
            catch (Exception exBL) { throw BLExceptionHandler.HandleException(exBL); }
            finally
            {
                this.DisposeIfNeeded(qHelper, ctx);
            }
        }

        /// <summary>
        /// Requires qHelper because the manager works on qHelper.GetContext(). The updated prices
        /// therefore stay in the caller's context. Nothing is saved here.
        /// </summary>
        public void ActualizarPreciosRemitoLinea(TrackableCollection<RemitoLinea> remitoLineas, Sucursal sucursal, QueryHelper qHelper)
        {
            if (qHelper == null)
                throw new ArgumentNullException("qHelper");

            var ctx = this.GetContext(qHelper);
            try
            { new StockCommonMgr(qHelper.GetContext(), CallerUser, Empresa, sucursal).ActualizarPreciosRemitoLinea(remitoLineas, sucursal); }
            catch (Exception exBL) { throw BLExceptionHandler.HandleException(exBL); }
            finally
            {
                this.DisposeIfNeeded(qHelper, ctx);
            }
        }

        public List<MileLio.Server.BL.Model.ReportsDTO.RptVentasPorArticulo> GetVentasPorArticulo(
            List<SKUEmpresaSelectionData> skusEmpresa, 
            List<long> idsSucursales, 
            DateTime? fechaDesde, 
            DateTime? fechaHasta, 
            TipoReporteVentas tipoHistoricoVentas,
            QueryHelper qHelper)
        {
            var ctx = this.GetContext(qHelper);
            try
            {
                // HISTORICO_COSTO_PRECIOS_SALDO selects the unit-history query. Every other type
                // goes to GetVentasPorArticulo, whose flag is true only for UNIDADES_SKU_SUCURSAL.
                // Both branches call qHelper.GetContext(), so qHelper must be non-null.
                if (tipoHistoricoVentas == TipoReporteVentas.HISTORICO_COSTO_PRECIOS_SALDO)
                    return new FacturacionCommonMgr(qHelper.GetContext(), CallerUser, Empresa, Sucursal).GetVentasPortArticutloHistorialEnUnidades(skusEmpresa, idsSucursales, fechaDesde, fechaHasta);
                else
                    return new FacturacionCommonMgr(qHelper.GetContext(), CallerUser, Empresa, Sucursal).GetVentasPorArticulo(skusEmpresa, idsSucursales, fechaDesde, fechaHasta, tipoHistoricoVentas == TipoReporteVentas.UNIDADES_SKU_SUCURSAL);
            }
            catch (Exception exBL) { throw BLExceptionHandler.HandleException(exBL); }
            finally
            {
                this.DisposeIfNeeded(qHelper, ctx);
            }
        }

        public List<string> GetNombresPromocionesFinancieras(QueryHelper qHelper)
        {
            var ctx = this.GetContext(qHelper);
            try
            {
                IQueryable<string> q;

                // Lists each distinct Nombre of the financial promotions in the context.
                q = ctx.EmptyPromocionFinancieraSet
                    .Select(x => x.Nombre)
                    .OrderBy(x => x)
                    .Distinct();

                List<string> l = q.ToList();
                return l;
            }
            catch (Exception exBL) { throw BLExceptionHandler.HandleException(exBL); }
            finally
            {
                this.DisposeIfNeeded(qHelper, ctx);
            }
        }

        /// <summary>
        /// Asks the promotions manager whether the rule regla is in use. The context may be shared
        /// through qHelper.
        /// </summary>
        public bool IsReglaPromocionUtilizada(EntityID<Promocion> regla, QueryHelper qHelper)
        {
            var ctx = this.GetContext(qHelper);
            try
            {
                var mgr = new PromocionesCommonMgr(ctx, CallerUser, Empresa, Sucursal);
                return mgr.IsReglaPromocionUtilizada(regla);
            }
            catch (Exception exBL) { throw BLExceptionHandler.HandleException(exBL); }
            finally
            {
                this.DisposeIfNeeded(qHelper, ctx);
            }
        }

        /// <summary>
        /// The manager deletes the receipt for the given POS, and the change is saved before the
        /// context is disposed.
        /// </summary>
        public void DeleteRecibo(EntityID<Recibo> recibo, EntityID<POS> posID)
        {
            try
            {
                using (var ctx = this.CreateNewContext())
                {
                    var mgr = new FacturacionCommonMgr(ctx, CallerUser, Empresa, Sucursal);
                    mgr.DeleteRecibo(recibo, posID);
                    ctx.SaveChanges();
                }
            }
            catch (Exception exBL) { throw BLExceptionHandler.HandleException(exBL); }
        }

        public List<ReciboSelectionData> GetRecibosByFilter(
            EntityID<Recibo> reciboID,
            EntityID<Cliente> idCliente = null,
            DateTime? desde = null,
            DateTime? hasta = null,
            EntityID<Moneda> idMoneda = null,
            EntityID<ArqueoCaja> idArqueo = null,
            bool soloConImportesPendientes = false,
            EntityID<Sucursal> idSucursal = null,
            string serieInterno = null,
            int? nroInterno = null,
            TipoConexion tipoConexion = TipoConexion.SAME_CONNECTION)
        {
            try
            {
                // MAIN_SERVER_CONNECTION reads receipts through the main server's connection
                // string. Any other value passes null to CreateNewContext.
                var connStr = tipoConexion == TipoConexion.MAIN_SERVER_CONNECTION ? GetMainServerConnectionString() : null;

                using (var ctx = CreateNewContext(connStr))
                {
                    var mgr = new FacturacionCommonMgr(ctx, CallerUser, Empresa, Sucursal);
                    // Sales variant: idCliente fills the client slot, the supplier slot is null
                    // and the final flag is false.
                    return mgr.GetRecibosByFilter(reciboID, idCliente, null, desde, hasta, idMoneda, idArqueo, soloConImportesPendientes,
                        idSucursal, serieInterno, nroInterno, false);
                }
            }
            catch (Exception exBL) { throw BLExceptionHandler.HandleException(exBL); }
        }

        public List<ReciboSelectionData> GetRecibosCompraByFilter(
            EntityID<Recibo> reciboID,
            EntityID<Proveedor> idProveedor = null,
            DateTime? desde = null,
            DateTime? hasta = null,
            EntityID<Moneda> idMoneda = null,
            EntityID<ArqueoCaja> idArqueo = null,
            bool soloConImportesPendientes = false,
            EntityID<Sucursal> idSucursal = null,
            string serieInterno = null,
            int? nroInterno = null,
            TipoConexion tipoConexion = TipoConexion.SAME_CONNECTION)
        {
            try
            {
                var connStr = tipoConexion == TipoConexion.MAIN_SERVER_CONNECTION ? GetMainServerConnectionString() : null;

                using (var ctx = CreateNewContext(connStr))
                {
                    var mgr = new FacturacionCommonMgr(ctx, CallerUser, Empresa, Sucursal);
                    // Purchase variant of the same manager query: the client slot is null,
                    // idProveedor fills the supplier slot and the final flag is true.
                    return mgr.GetRecibosByFilter(reciboID, null, idProveedor, desde, hasta, idMoneda, idArqueo, soloConImportesPendientes,
                        idSucursal, serieInterno, nroInterno, true);
                }
            }
            catch (Exception exBL) { throw BLExceptionHandler.HandleException(exBL); }
        }

        /// <summary>
        /// The manager computes the client's maximum days of arrears. The context is disposed right
        /// after.
        /// </summary>
        public int GetDiasAtrasoMaximoCliente(EntityID<Cliente> idCliente)
        {
            try
            {
                using (var ctx = this.CreateNewContext())
                {
                    var mgr = new FacturacionCommonMgr(ctx, CallerUser, Empresa, Sucursal);
                    return mgr.GetDiasAtrasoMaximoCliente(idCliente);
                }
            }
            catch (Exception exBL) { throw BLExceptionHandler.HandleException(exBL); }
        }

        /// <summary>
        /// Proposes the next accounting client number from the highest existing cliente_mayorista
        /// value. Numeric text is incremented, for example "41" becomes "42". Other text goes to
        /// StringUtils.IncrementString. With no rows the result is "1".
        /// </summary>
        public string GetNextNumeroClienteContabilidad()
        {
            try
            {
                // The PostgreSQL "~" operator marks values that look numeric: optional sign,
                // digits, optional decimal part and surrounding spaces. Those values are lpad'ed
                // with zeros to 100 characters so that text order matches numeric order. For
                // example, "9" and "10" become "0…09" and "0…10", so "10" sorts first in
                // descending order. Non-matching values sort by their own text.
                string sqlQuery = @"
                select Nro_Cliente_Contabilidad
                from cliente_mayorista
                order by 
                case Nro_Cliente_Contabilidad ~ '^\s*[-+]?[0-9]+([.,][0-9]*)?\s*$' 
                    when true then lpad(Nro_Cliente_Contabilidad, 100, '0')
                    else Nro_Cliente_Contabilidad
                end desc limit 1
                ";

                var dt = this.ExecuteSelectSQL(sqlQuery);

                object currVal = null;

                if (dt.Rows != null && dt.Rows.Count > 0)
                    currVal = dt.Rows[0]["Nro_Cliente_Contabilidad"];

                // A NULL column arrives as DBNull, not null, so it reaches this branch. It then
                // fails long.TryParse and is passed to IncrementString as an empty string. A value
                // such as "12.5" also fails long.TryParse and is incremented as text.
                if (currVal != null)
                {
                    long currLong = long.MinValue;
                    if (long.TryParse(currVal.ToString(), out currLong))
                        return (currLong + 1).ToString();

                    return StringUtils.IncrementString(currVal.ToString());
                }

                return "1";
            }
            catch (Exception exBL) { throw BLExceptionHandler.HandleException(exBL); }
        }

        /// <summary>
        /// Resolves a MileLio code to its external code. Nothing here filters by external system,
        /// so the list must already hold a single system's mappings. Unlike the other methods, this
        /// one throws BusinessException directly, without the handler.
        /// </summary>
        public string GetMapeoSistemaExterno(List<MapeoCodigosSistema> mapeosFiltradoUnSoloSistemaExterno, MapeCodigosSistemaTipoEntidad tipoEntidad, string milelioCode, bool throwExceptionOnNotFound = true)
        {
            var mapeos = mapeosFiltradoUnSoloSistemaExterno.Where(x => x.Entidad == tipoEntidad && x.CodigoMileLio == milelioCode).ToList();

            // No mapping for the entity and code: the method throws, or returns null when
            // throwExceptionOnNotFound is false.
            if (mapeos.Count == 0)
            {
                if(throwExceptionOnNotFound)
                    throw new BusinessException(StringUtils.FormatString("No se encontró el mapeo de sistema para el código mileLio {0}", milelioCode), ExceptionType.Functional);

                return null;
            }
            else if (this.Sucursal == null) 
            {
                // With no current Sucursal, only a company-wide mapping (IDSucursal null) is
                // accepted. A mapping that exists only for a branch counts as not found.
                var mapeoEmpresa = mapeos
                    .Where(x => x.IDSucursal == null)
                    .FirstOrDefault();

                if (mapeoEmpresa == null && throwExceptionOnNotFound)
                    throw new BusinessException(StringUtils.FormatString("No se encontró el mapeo de sistema para el código mileLio {0}", milelioCode), ExceptionType.Functional);
                
                return mapeoEmpresa?.CodigoExterno;
            }
            else
            {
                // With a current Sucursal, a branch-specific mapping wins, and a company-wide one
                // is the fallback. For example, with mappings for branch 5 and for null, branch 5
                // gets its own code and branch 7 gets the null one. If a list holds duplicates,
                // the first in list order is used.
                var mapeoSuc = mapeos
                    .Where(x => x.IDSucursal == this.Sucursal.ID)
                    .FirstOrDefault();

                if(mapeoSuc == null)
                    mapeoSuc = mapeos
                    .Where(x => x.IDSucursal == null)
                    .FirstOrDefault();

                if (mapeoSuc == null && throwExceptionOnNotFound)
                    throw new BusinessException(StringUtils.FormatString("No se encontró el mapeo de sistema para el código mileLio {0}", milelioCode), ExceptionType.Functional);

                return mapeoSuc?.CodigoExterno;
            }
        }

        /// <summary>
        /// Returns the manager's pair of decimal values for the client, computed on a fresh
        /// context.
        /// </summary>
        public Tuple<decimal, decimal> GetSaldoClienteML(EntityID<Cliente> idCliente)
        {
            try
            {
                using (var ctx = this.CreateNewContext())
                {
                    var mgr = new FacturacionCommonMgr(ctx, CallerUser, Empresa, Sucursal);
                    return mgr.GetSaldoClienteML(idCliente);
                }
            }
            catch (Exception exBL) { throw BLExceptionHandler.HandleException(exBL); }
        }

        public List<string> GetAllDireccionesCiudades(QueryHelper qHelper = null)
        {
            var ctx = this.GetContext(qHelper);
            try
            {
                // Distinct and OrderBy run in the database. The blank-city filter runs in memory
                // after the first ToList, so StringUtils is never part of the query. Null and
                // whitespace-only names are dropped, and the order is kept.
                var names = ctx.EmptyDireccionSet
                    .Select(x => x.Ciudad)
                    .Distinct()
                    .OrderBy(x => x)
                    .ToList()
                    .Where(x => !StringUtils.IsNullOrWhiteSpace(x))
                    .ToList();

                return names;
            }
            catch (Exception exBL) { throw BLExceptionHandler.HandleException(exBL); }
            finally
            {
                DisposeIfNeeded(qHelper, ctx);
            }
        }

        public List<string> GetAllDireccionesLocalidades(QueryHelper qHelper = null)
        {
            var ctx = this.GetContext(qHelper);
            try
            {
                // Same steps as the city list, applied to Localidad: distinct and sorted in the
                // database, with blank values removed in memory.
                var names = ctx.EmptyDireccionSet
                    .Select(x => x.Localidad)
                    .Distinct()
                    .OrderBy(x => x)
                    .ToList()
                    .Where(x => !StringUtils.IsNullOrWhiteSpace(x))
                    .ToList();

                return names;
            }
            catch (Exception exBL) { throw BLExceptionHandler.HandleException(exBL); }
            finally
            {
                DisposeIfNeeded(qHelper, ctx);
            }
        }
    }
}
