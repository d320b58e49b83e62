/*
 * Exposes business operations for saved grid layouts, store inventories, accounting entries,
 * payment-method queries and promotions as one facade. Most methods open a fresh context with
 * CreateNewContext, pass it to a manager built from the caller's CallerUser, Empresa and Sucursal,
 * and dispose it when the call ends, so no entity tracking survives between calls. Where the
 * manager only stages changes, the facade calls SaveChanges itself, so all staged work is
 * committed together. Failures are rethrown through BLExceptionHandler.HandleException, except
 * where a check runs outside the try or the method has none. The promotion-group queries can
 * instead reuse a caller-supplied context via GetContext and DisposeIfNeeded.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Data.Objects;
using MileLio.Entities;
using MileLio.Common.BL.Utils;
using MileLio.Common.BL.ParamObjects;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;

namespace MileLio.Common.BL
{
    public partial class CommonFacade
    {
        /// <summary>
        /// Returns the layouts saved for one grid screen that the user created, plus every layout
        /// marked public by anyone.
        /// </summary>
        public List<CasoUsoGridView> GetAllCasosDeUsoGridView(long idUsuario, string nombrePantallaGrilla)
        {
            try
            {
                // The null check runs inside the try, so this ArgumentNullException is also passed
                // through the exception handler.
                if (nombrePantallaGrilla == null)
                    throw new ArgumentNullException("nombrePantallaGrilla");

                // Saved names are stored upper-cased by SaveCasoUsoGridView, so the key is
                // normalised the same way. For example, "clientes" becomes "CLIENTES" and matches
                // a row saved as "Clientes".
                nombrePantallaGrilla = nombrePantallaGrilla.ToUpper();

                using (MileLioEntities context = CreateNewContext())
                {
                    return context.CasoUsoGridViewSet
                        .Where(x => x.NombrePantallaGrilla.Equals(nombrePantallaGrilla) && (x.UsrCreacion == idUsuario || x.Publica))
                        .ToList();
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// A null entity creates a new layout row. Otherwise it loads the existing row by ID and
        /// replaces only its layout and modification audit fields. On an update,
        /// nombrePantallaGrilla, nombreVista and esPublica are ignored.
        /// </summary>
        public void SaveCasoUsoGridView(EntityID<CasoUsoGridView> entity ,string nombrePantallaGrilla, string nombreVista, bool esPublica, string layout, long idUsuario)
        {
            try
            {
                using (MileLioEntities context = CreateNewContext())
                {
                    if (entity == null)
                    {
                        // nombrePantallaGrilla must be non-null on this path because it is
                        // upper-cased before storing. The creation audit fields record the calling
                        // user and the local server time.
                        CasoUsoGridView view = new CasoUsoGridView()
                            {
                                NombrePantallaGrilla = nombrePantallaGrilla.ToUpper(),
                                NombreVista = nombreVista,
                                Publica = esPublica,
                                Layout = layout,
                                UsrCreacion = idUsuario,
                                FechaCreacion = DateTime.Now
                            };
                        context.ApplyChanges(view);
                    }
                    else
                    {
                        CasoUsoGridView view = context.CasoUsoGridViewSet
                            .Where(x => x.IDCasoUsoGridView == entity.ID)
                            .FirstOrDefault();
                        // An unknown ID leaves nothing staged, so the SaveChanges below commits
                        // nothing and no error is raised.
                        if (view != null)
                        {
                            view.Layout = layout;
                            view.UsrModificacion = idUsuario;
                            view.FechaModificacion = DateTime.Now;
                            context.ApplyChanges(view);
                        }
                    }

                    // A single commit covers both branches. Neither the new row nor the update
                    // reaches the database until this call.
                    context.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Deletion is idempotent. A row that no longer exists is ignored instead of raising an
        /// error.
        /// </summary>
        public void DeleteCasoUsoGridView(CasoUsoGridView entity)
        {
            // This check sits outside the try, so a null entity surfaces as a raw
            // ArgumentNullException and does not go through BLExceptionHandler.
            if (entity == null)
                throw new ArgumentNullException("entity");

            try
            {
                using (MileLioEntities context = CreateNewContext())
                {
                    // The row is re-read in this new context because DeleteObject needs an
                    // instance attached to it. Only the ID of the passed entity is used.
                    CasoUsoGridView view = context.EmptyCasoUsoGridViewSet
                            .Where(x => x.IDCasoUsoGridView == entity.ID)
                            .FirstOrDefault();
                    //No fue eliminado - no se hace nada
                    if (view == null)
                        return;
                    context.DeleteObject(view);
                    context.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Changes only the public or private flag of a saved layout. There is no try/catch here,
        /// so any exception reaches the caller unwrapped.
        /// </summary>
        public void UpdateCasoUsoGridViewVisibilidad(long idCasoUsoGridView, bool esPublica )
        {
            using (MileLioEntities context = CreateNewContext())
            {
                CasoUsoGridView view = context.CasoUsoGridViewSet
                        .Where(x => x.IDCasoUsoGridView == idCasoUsoGridView)
                        .FirstOrDefault();
                // An unknown ID returns before any save, so nothing happens and no error is
                // raised.
                if (view != null)
                {
                    view.Publica = esPublica;
                }
                else
                    return;
                context.ApplyChanges(view);
                context.SaveChanges();
            }
        }

        /// <summary>
        /// The caller's identity, company and branch go to the billing manager, which does the work
        /// and produces the returned string.
        /// </summary>
        public string ExecuteAfterFactura(FacturaSelectionData factura, bool isRollbackFactura = false)
        {
            try
            {
                using (MileLioEntities context = CreateNewContext())
                {
                    FacturacionCommonMgr mgr = new FacturacionCommonMgr(context, CallerUser, Empresa, Sucursal);
                    return mgr.ExecuteAfterFactura(factura, isRollbackFactura);
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        public string ExecuteAfterAnulacionFormulario(AnulacionFormularioSelectionData anulacion)
        {
            try
            {
                using (MileLioEntities context = CreateNewContext())
                {
                    DocumentoCommonMgr mgr = new DocumentoCommonMgr(context, CallerUser, Empresa, Sucursal);
                    return mgr.ExecuteAfterAnulacionFormulario(anulacion);
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Delegates the post-processing of a cash-register closing to the billing manager. The
        /// context is disposed right afterwards, so any commit has to happen inside the manager.
        /// </summary>
        public void ExecuteAfterCierreCaja(EntityID<ArqueoCaja> cierre)
        {
            try
            {
                using (MileLioEntities context = CreateNewContext())
                {
                    FacturacionCommonMgr mgr = new FacturacionCommonMgr(context, CallerUser, Empresa, Sucursal);
                    mgr.ExecuteAfterCierreCaja(cierre);
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Resolves an IShopping implementation by its code name through the configuration manager.
        /// The result is returned after the context that built it has been disposed.
        /// </summary>
        public IShopping GetInterfazShopping(string codeName)
        {
            try
            {
                using (MileLioEntities context = CreateNewContext())
                {
                    ConfiguracionCommonMgr mgr = new ConfiguracionCommonMgr(context, CallerUser, Empresa, Sucursal);
                    return mgr.GetInterfazShopping(codeName);
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        #region Inventarios por tiendas

        /// <summary>
        /// The manager only stages the inventory header and lines. This facade commits them and
        /// then calls AcceptChanges on the caller's entity, which runs only if SaveChanges did not
        /// throw.
        /// </summary>
        public void SaveInventarioNoFinalizado(Inventario e, List<InventarioSKUSelectionData> lineas)
        {
            try
            {
                using (MileLioEntities context = CreateNewContext())
                {
                    StockCommonMgr mgr = new StockCommonMgr(context, CallerUser, Empresa, Sucursal);
                    mgr.SaveInventarioNoFinalizado(e, lineas);
                    context.SaveChanges();
                    e.AcceptChanges();
                }
            }
            catch (Exception ex)
            {
                // The entity is handed to the exception handler together with the error, unlike
                // the other methods here, which pass only the exception.
                throw BLExceptionHandler.HandleException(ex, e);
            } 
        }

        /// <summary>
        /// Passes the filters straight to the stock manager. soloNoFinalizados limits the result to
        /// inventories that are not yet finalised.
        /// </summary>
        public List<InventarioSelectionData> GetInventariosByFilter(string usuario, EntityID<Sucursal> idSucursal, EntityID<Deposito> idDeposito, bool soloNoFinalizados)
        {
            try
            {
                using (MileLioEntities context = CreateNewContext())
                {
                    StockCommonMgr mgr = new StockCommonMgr(context, CallerUser, Empresa, Sucursal);
                    return mgr.GetInventariosByFilter(usuario, idSucursal, idDeposito, soloNoFinalizados);
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            } 
        }

        public List<InventarioSKUSelectionData> GetInvetarioSKUs(EntityID<Inventario> idInventario)
        {
            try
            {
                using (MileLioEntities context = CreateNewContext())
                {
                    StockCommonMgr mgr = new StockCommonMgr(context, CallerUser, Empresa, Sucursal);
                    return mgr.GetInvetarioSKUs(idInventario);
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            } 
        }

        /// <summary>
        /// Lets callers check whether the deposit already has an unfinished inventory before
        /// starting another one.
        /// </summary>
        public bool ExisteInventarioNoFinalizado(EntityID<Deposito> deposito)
        {
            try
            {
                using (MileLioEntities context = CreateNewContext())
                {
                    StockCommonMgr mgr = new StockCommonMgr(context, CallerUser, Empresa, Sucursal);
                    return mgr.ExisteInventarioNoFinalizado(deposito);
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            } 
        }

        /// <summary>
        /// The manager applies the reported differences and comments to the given inventory. The
        /// single SaveChanges afterwards commits all resulting changes at once, or none if it
        /// fails.
        /// </summary>
        public void RegularizarInventario(EntityID<Inventario> inventario, List<InventarioSKUSelectionData> diferencias, string comentarios)
        {
            try
            {
                using (MileLioEntities context = CreateNewContext())
                {
                    StockCommonMgr mgr = new StockCommonMgr(context, CallerUser, Empresa, Sucursal);
                    mgr.RegularizarInventario(inventario, diferencias, comentarios);
                    context.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            } 
        }

        /// <summary>
        /// Unlike DeleteCasoUsoGridView, a missing row here raises EntityNotFoundException, and the
        /// null check is inside the try, so both errors go through the handler.
        /// </summary>
        public void DeleteInventario(EntityID<Inventario> inventario)
        {
            try
            {
                if (inventario == null)
                {
                    throw new ArgumentNullException("inventario");
                }

                using (MileLioEntities context = CreateNewContext())
                {
                    Inventario viewRelation = context.EmptyInventarioSet.Where(x => x.IDInventario == inventario.ID).FirstOrDefault();
                    if (viewRelation == null)
                        throw new EntityNotFoundException(typeof(Inventario), inventario.ID);
                    // The entity is loaded into this context first so that DeleteObject can mark
                    // it for deletion.
                    context.DeleteObject(viewRelation);
                    context.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }


        #endregion


        #region Contabilidad

        /// <summary>
        /// Always forces regeneration for the given cash closing. It reduces the manager's tuple to
        /// a bool: true only when Item1 equals 1, and false when the tuple is null or holds any
        /// other value.
        /// </summary>
        public bool GenerarAsiento(EntityID<ArqueoCaja> idArqueoCierreDeCaja, string outputDir, string logfile, bool actualizarFechaPasajeContabilidad, char fieldSeparator, bool incluirFilaRotulos, int maxDifRedondeoInternoAutomatico)
        {
            try
            {
                using (MileLioEntities context = CreateNewContext())
                {
                    AsientosMgr mgr = new AsientosMgr(context, CallerUser, Empresa, Sucursal);
                    Tuple<int, int, string> resultado = mgr.GenerarAsientos(idArqueoCierreDeCaja, true, outputDir, logfile, actualizarFechaPasajeContabilidad, fieldSeparator, incluirFilaRotulos, maxDifRedondeoInternoAutomatico);
                    if (resultado == null)
                        return false;
                    return resultado.Item1 == 1;
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Same entry point as GenerarAsiento but for a single cash-register record, with
        /// forzarRegeneracion left to the caller and the full result tuple returned.
        /// </summary>
        public Tuple<int, int, string> GenerarAsientos(EntityID<ArqueoCaja> idArqueo, bool forzarRegeneracion, string outputDir, string logFile, bool actualizarFechaPasajeContabilidad, char fieldSeparator, bool incluirFiltaRotulos, int maxDifRedondeoInternoAutomatico)
        {
            try
            {
                using (MileLioEntities context = CreateNewContext())
                {
                    AsientosMgr mgr = new AsientosMgr(context, CallerUser, Empresa, Sucursal);
                    return mgr.GenerarAsientos(idArqueo, forzarRegeneracion, outputDir, logFile, actualizarFechaPasajeContabilidad, fieldSeparator, incluirFiltaRotulos, maxDifRedondeoInternoAutomatico);
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Company-wide variant: processes by company and an optional date instead of a single
        /// cash-register record, and returns the manager's tuple as is.
        /// </summary>
        public Tuple<int, int, string> GenerarAsientos(EntityID<Empresa> idEmpresa, DateTime? fechaProcesar, bool forzarRegeneracion, string outputDir, string logFile, bool actualizarFechaPasajeContabilidad, char fieldSeparator, bool incluirFilaRotulos, int maxDifRedondeoInternoAutomatico)
        {
            try
            {
                using (MileLioEntities context = CreateNewContext())
                {
                    AsientosMgr mgr = new AsientosMgr(context, CallerUser, Empresa, Sucursal);
                    return mgr.GenerarAsientos(idEmpresa, fechaProcesar, forzarRegeneracion, outputDir, logFile, actualizarFechaPasajeContabilidad, fieldSeparator, incluirFilaRotulos, maxDifRedondeoInternoAutomatico);
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Clears the accounting transfer date of a cash-register record so that it is picked up
        /// again as pending when entries are next generated.
        /// </summary>
        public void MarcarAsientoPendienteGeneracion(EntityID<ArqueoCaja> arqueo)
        {
            try
            {
                if (arqueo == null)
                    throw new ArgumentNullException("arqueo");

                using (MileLioEntities context = CreateNewContext())
                {
                    // The record is loaded by this context, so change tracking detects the
                    // assignment below and SaveChanges persists it without ApplyChanges.
                    ArqueoCaja arq = context.ArqueoCajaSet.Where(x => x.IDArqueoCaja == arqueo.ID).FirstOrDefault();
                    if (arq == null)
                    {
                        throw new EntityNotFoundException(typeof(ArqueoCaja), arqueo.ID);
                    }
                    arq.FechaPasajeContabilidad = null;
                    context.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        #endregion

        #region Medios Pago

        /// <summary>
        /// The manager's parameter order differs from this method's: aperturaID and incluirVales
        /// come before tarjeta. The two false flags disable the IVA-refund filter and the
        /// promotions-only mode.
        /// </summary>
        public List<ConsultaMediosPagoData> ConsultaMediosPago(DateTime FechaDesde, DateTime FechaHasta, EntityID<Sucursal> sucursal, EntityID<Caja> caja, EntityID<Cliente> cliente, EntityID<TarjetaCredito> tarjeta, EntityID<ArqueoCaja> aperturaID, bool incluirVales, List<string> selectedPromocionesFinancieras, EntityID<TipoMedioPago> tipoMedioPago)
        {
            try
            {
                using (MileLioEntities context = CreateNewContext())
                {
                    FacturacionCommonMgr mgr = new FacturacionCommonMgr(context, CallerUser, Empresa, Sucursal);
                    return mgr.ConsultaMediosPago(FechaDesde, FechaHasta, sucursal, caja, cliente, aperturaID, incluirVales, tarjeta, selectedPromocionesFinancieras, false, false, tipoMedioPago);
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        public List<ConsultaMediosPagoData> ConsultaMediosPagoPromociones(DateTime FechaDesde, DateTime FechaHasta, EntityID<Sucursal> sucursal, EntityID<Caja> caja, EntityID<TarjetaCredito> tarjeta, EntityID<ArqueoCaja> aperturaID, List<string> selectedPromocionesFinancieras, bool SoloPendientesDevolverIVA)
        {
            try
            {
                using (MileLioEntities context = CreateNewContext())
                {
                    FacturacionCommonMgr mgr = new FacturacionCommonMgr(context, CallerUser, Empresa, Sucursal);
                    // Promotions variant of the same query: no client filter, vouchers excluded,
                    // the promotions flag set to true, no payment-type filter, and
                    // SoloPendientesDevolverIVA passed through.
                    return mgr.ConsultaMediosPago(FechaDesde, FechaHasta, sucursal, caja, null, aperturaID, false, tarjeta, selectedPromocionesFinancieras, SoloPendientesDevolverIVA, true, null);
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Returns received cheques, represented as payment-method rows, for the date range, branch
        /// and client.
        /// </summary>
        public List<ConsultaMediosPagoData> GetChequesRecibidos(DateTime fechaDesde, DateTime fechaHasta, EntityID<Sucursal> idSucursal, EntityID<Cliente> idCliente)
        {
            try
            {
                using (MileLioEntities context = CreateNewContext())
                {
                    FacturacionCommonMgr mgr = new FacturacionCommonMgr(context, CallerUser, Empresa, Sucursal);
                    var cheques = mgr.GetChequesRecibidos(fechaDesde, fechaHasta, idSucursal, idCliente);
                    return cheques;
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        #endregion

        #region Promociones

        /// <summary>
        /// Looks up the promotion group assigned to the given branch through the promotions
        /// manager.
        /// </summary>
        public PromocionesGrupo GetGrupoPromocionesSucursal(Sucursal sucursal)
        {
            try
            {
                using (MileLioEntities context = CreateNewContext())
                {
                    var mgr = new PromocionesCommonMgr(context, CallerUser, Empresa, Sucursal);
                    return mgr.GetGrupoPromocionesSucursal(sucursal);
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }


        /// <summary>
        /// When qHelper supplies a context, GetContext reuses it and DisposeIfNeeded leaves it open
        /// for the caller. Otherwise a context is created here and released in the finally block.
        /// </summary>
        public List<PromocionEnGrupo> GetPromocionesEnGrupo(QueryHelper qHelper = null)
        {
            MileLioEntities context = GetContext(qHelper);
            try
            {
                // With a current company set, only promotions of that company are returned.
                // Without one, every promotion group entry is returned.
                if (Empresa != null)
                {
                    // The Include calls load the promotion and its three disabling collections in
                    // the same query, so they can still be read after the context is disposed.
                    return context.EmptyPromocionEnGrupoSet
                    .Include(x => x.Promocion)
                    .Include(x => x.PlanesPagosDeshabilita)
                    .Include(x => x.PromocionesDeshabilita)
                    .Include(x => x.PromocionesFinancieraDeshabilita)
                    .Where(x => x.Promocion.IDEmpresa == Empresa.ID)
                    .ToList();
                }
                else
                {
                    return context.EmptyPromocionEnGrupoSet
                    .Include(x => x.Promocion)
                    .Include(x => x.PlanesPagosDeshabilita)
                    .Include(x => x.PromocionesDeshabilita)
                    .Include(x => x.PromocionesFinancieraDeshabilita)
                    .ToList();
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                DisposeIfNeeded(qHelper, context);
            }
        }

        public List<PromocionEnGrupo> GetPromocionesEnGrupo(EntityID<PromocionesGrupo> promoGrupo, List<EntityID<Promocion>> promociones, QueryHelper qHelper)
        {
            MileLioEntities context = GetContext(qHelper);

            try
            {
                // A null group or a null or empty promotion list returns an empty list without
                // querying. Because this return is inside the try, the finally block still
                // releases the context.
                if (promoGrupo == null || promociones == null || !promociones.Any())
                    return new List<PromocionEnGrupo>();

                // Only the IDs are sent to the query, since Contains on a list of long values is
                // translated to an IN filter. For example, promotions 5 and 9 become IDPromocion
                // IN (5, 9) within the given group.
                List<long> listPromociones = promociones.Select(x => x.ID).ToList();

                var res = context.EmptyPromocionEnGrupoSet
                        .Include(x => x.Promocion)
                        .Include(x => x.PlanesPagosDeshabilita)
                        .Include(x => x.PromocionesDeshabilita)
                        .Include(x => x.PromocionesFinancieraDeshabilita)
                        .Where(x =>
                            listPromociones.Contains(x.IDPromocion) &&
                            x.IDPromocionesGrupo == promoGrupo.ID
                         ).ToList();

                return res;
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                DisposeIfNeeded(qHelper, context);
            }
        }

        /// <summary>
        /// The invoice, the candidate promotion entries and the business variables go to the
        /// promotions manager, which evaluates them and builds the result.
        /// </summary>
        public EjecucionPromosResult EjecutarPromociones(Factura factura, List<PromocionEnGrupo> promociones, List<VariableNegocio> variablesNegocio)
        {
            try
            {
                using (MileLioEntities context = CreateNewContext())
                {
                    var mgr = new PromocionesCommonMgr(context, CallerUser, Empresa, Sucursal);
                    return mgr.EjecutarPromociones(factura, promociones, variablesNegocio);
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        #endregion

    }
}
