/*
 * Exposes server operations for discount and article control, commissions, financial promotions,
 * branch objectives, saved SQL queries, entry/exit records, business variables and promotion
 * groups. Read methods take their context from GetContext(qHelper) and hand it to DisposeIfNeeded
 * in a finally block. Write methods open a fresh context with CreateNewContext inside a using
 * block, let a manager or the context change entities, then call SaveChanges once. Each manager is
 * built from the same context plus CallerUser, Empresa and Sucursal. Any exception goes through
 * BLExceptionHandler.HandleException, and the exception it returns is thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Common.BL;
using MileLio.Common.BL.Utils;
using MileLio.Commons.Utils;
using MileLio.Entities;
using MileLio.Commons.Utils;
using System.Data.Objects;
using MileLio.Commons.Interfaces;
using MileLio.Server.BL.Model;
using System.Data;
using MileLio.Server.BL.Model.ReportsDTO;


namespace MileLio.Server.BL
{
	public partial class ServerFacade : CommonFacade
	{
        #region CONTROLDESCUENTOSPORDOCUMENTO
        /// <summary>
        /// Read pattern: the context comes from GetContext(qHelper), so a caller-supplied
        /// QueryHelper influences which context is used. DisposeIfNeeded in the finally block
        /// receives both the helper and the context, so it runs on success and on failure. All
        /// filtering is done by DocumentoMgr, and every date and flag argument is passed through
        /// unchanged.
        /// </summary>
        public List<MileLio.Server.BL.ParamObjects.ControlDescuentosPorDocumento> GetDocumentosForControlDescuentos(EntityID<Sucursal> sucursalID, DateTime? fechaDesde, DateTime? fechaHasta, bool soloPendientesAuditar, bool withDescuentoUsuario, bool withDescuentoPromos, bool withDescuentosTarjetas, QueryHelper qHelper = null)
        {
            MileLioEntities ctx = GetContext(qHelper);
            try
            {
                return new DocumentoMgr(ctx, CallerUser, Empresa, Sucursal).GetDocumentosForControlDescuentos(sucursalID, fechaDesde, fechaHasta, soloPendientesAuditar, withDescuentoUsuario, withDescuentoPromos, withDescuentosTarjetas);
            }
            catch (Exception ex)
            {
                // HandleException returns an exception rather than throwing it, so the throw here
                // is what actually leaves the method; errors are translated, never swallowed.
                throw BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                DisposeIfNeeded(qHelper, ctx);
            }
        }
        /// <summary>
        /// Write pattern: the manager changes the document in a fresh context, and SaveChanges
        /// persists it. If the manager throws, SaveChanges is never reached, so nothing from this
        /// context is stored.
        /// </summary>
        public void AuditarControlDescuento(EntityID<Documento> documento, bool auditar)
        {
            try
            {
                using (var ctx = CreateNewContext())
                {
                    new DocumentoMgr(ctx, CallerUser, Empresa, Sucursal).AuditarControlDescuento(documento, auditar);
                    // Without this call the manager's changes would be lost when the using block
                    // disposes the context.
                    ctx.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }
        #endregion




        #region CONTROLARTICULOS
        /// <summary>
        /// Same read pattern as the document control query, delegated to DocumentoMgr; here there
        /// is no pending-audit or card-discount flag.
        /// </summary>
        public List<MileLio.Server.BL.ParamObjects.ControlDescuentosPorArticulos> GetArticulosForControlArticulos(EntityID<Sucursal> sucursalID, DateTime? fechaDesde, DateTime? fechaHasta, bool withDescuentoUsuario, bool withDescuentoPromos, QueryHelper qHelper = null)
        {
            MileLioEntities ctx = GetContext(qHelper);
            try
            {
                return new DocumentoMgr(ctx, CallerUser, Empresa, Sucursal).GetArticulosForControlArticulos(sucursalID, fechaDesde, fechaHasta, withDescuentoUsuario, withDescuentoPromos);
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                DisposeIfNeeded(qHelper, ctx);
            }
        }
        #endregion

        #region COMISIONES
        /// <summary>
        /// Commission query delegated to FacturacionMgr; the nullable date, vendor and
        /// employee-type arguments are forwarded as given.
        /// </summary>
        public List<MileLio.Server.BL.ParamObjects.ComisionGeneradas> GetComisionesGeneradas(EntityID<Sucursal> sucursalID, DateTime? fechaDesde, DateTime? fechaHasta, EntityID<Usuario> usuarioVendedorID, long? idTipoEmpleado, bool comisionesRecalculadas, QueryHelper qHelper = null)
        {
            MileLioEntities ctx = GetContext(qHelper);
            try
            {
                return new FacturacionMgr(ctx, CallerUser, Empresa, Sucursal).GetComisionesGeneradas(sucursalID, fechaDesde, fechaHasta, usuarioVendedorID, idTipoEmpleado, comisionesRecalculadas);
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                DisposeIfNeeded(qHelper, ctx);
            }
        }
        #endregion

        #region PROMOCIONES

        /// <summary>
        /// Creates the promotions through ConfiguracionMgr, saves them, and returns the ID of each
        /// created entity in the order the manager's list holds them.
        /// </summary>
        public List<EntityID<PromocionFinanciera>> CreatePromocionesFinancieras(List<EntityID<PlanPagos>> planes, string nombre, 
            EntityID<Banco> banco, double? ptjeInteresAbsBanco, double? ptjeInteresAbsEmpresa, int? diasCobro, double? ptjeAbsPromo,
            double? descEnFactura, double? descEstadoCuenta, List<DayOfWeek> diasDisponible, DateTime vigenciaDesde, DateTime? vigenciaHasta, decimal? importeDesde, decimal? importeHasta, decimal? topeReintegro)
        {
            try
            {
                List<PromocionFinanciera> promociones;
                using (var ctx = CreateNewContext())
                {
                    var mgr = new ConfiguracionMgr(ctx, CallerUser, Empresa, Sucursal);
                    promociones = mgr.CreatePromocionesFinancieras(planes, nombre, banco, ptjeInteresAbsBanco, ptjeInteresAbsEmpresa, diasCobro, ptjeAbsPromo, descEnFactura, descEstadoCuenta,
                        diasDisponible, vigenciaDesde, vigenciaHasta, importeDesde, importeHasta, topeReintegro);
                    ctx.SaveChanges();

                    // The IDs are read after SaveChanges, so any key the store assigns on insert
                    // is already on the entities.
                    var res = promociones.Select(x => x.GetEntityID()).ToList();
                    return res;
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Persists client-edited promotions for a card through ConfiguracionMgr in one
        /// SaveChanges.
        /// </summary>
        public void SavePromocionesFinancieras(TarjetaCredito tarjeta, List<PromocionFinanciera> promociones)
        {
            try
            {
                using (var ctx = CreateNewContext())
                {
                    var mgr = new ConfiguracionMgr(ctx, CallerUser, Empresa, Sucursal);
                    mgr.SavePromocionesFinancieras(tarjeta, promociones);
                    ctx.SaveChanges();

                    // After a successful save, AcceptChanges resets the tracking state of each
                    // caller-held promotion. Without it, a later save of the same objects would
                    // send the same changes again.
                    promociones.ForEach(x => x.AcceptChanges());
                }

            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Deletes one financial promotion after removing it from every branch that references it,
        /// all within one SaveChanges. Single throws when no row, or more than one row, has the
        /// given ID.
        /// </summary>
        public void DeletePromocionFinanciera(EntityID<PromocionFinanciera> promocion)
        {
            try
            {
                using (var ctx = CreateNewContext())
                {
                    // Include loads the Sucursales collection, so the loop below sees every linked
                    // branch.
                    var entity = ctx.EmptyPromocionFinancieraSet.Include(x => x.Sucursales).Single(x => x.IDPromocionFinanciera == promocion.ID);
                    // ToList takes a snapshot because removing the promotion from a branch can
                    // change entity.Sucursales while the loop is running.
                    foreach (var item in entity.Sucursales.ToList())
                    {
                        // StartTracking makes the branch record the removal, so that ApplyChanges
                        // can turn it into a change on the context.
                        item.StartTracking();
                        item.PromocionesFinancieras.RemoveWithDelete(entity);
                        ctx.ApplyChanges(item);
                    }
                    // The promotion is deleted only after its links are removed, and both steps
                    // are saved together below.
                    ctx.DeleteObject(entity);

                    ctx.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }

        }

        /// <summary>
        /// Delegates to ConfiguracionMgr. Unlike the other write methods here, this one does not
        /// call SaveChanges after the manager returns.
        /// </summary>
        public void SetIsUsedMarkToPromocionesFinancieras(IEnumerable<PromocionFinanciera> promociones)
        {
            try
            {
                using (var ctx = CreateNewContext())
                {
                    var mgr = new ConfiguracionMgr(ctx, CallerUser, Empresa, Sucursal);
                    mgr.SetIsUsedMarkToPromocionesFinancieras(promociones);
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Same shape as the promotion variant: the manager runs on a fresh context, and this
        /// method itself makes no SaveChanges call.
        /// </summary>
        public void SetIsUsedMarkToPlanPagos(IEnumerable<PlanPagos> planes)
        {
            try
            {
                using (var ctx = CreateNewContext())
                {
                    var mgr = new ConfiguracionMgr(ctx, CallerUser, Empresa, Sucursal);
                    mgr.SetIsUsedMarkToPlanPagos(planes);
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }

        }

        /// <summary>
        /// Read pattern delegated to FacturacionCommonMgr. Each tuple carries a TarjetaCredito, a
        /// Banco and an untyped object list, all built by the manager.
        /// </summary>
        public List<Tuple<TarjetaCredito, Banco, List<Object>>> GetPlanesYPromosHabilitadasSucursal(EntityID<Sucursal> idSucursal, bool incluirVigentesAFuturo, QueryHelper qHelper)
        {
            MileLioEntities ctx = GetContext(qHelper);
            try
            {
                var mgr = new FacturacionCommonMgr(ctx, CallerUser, Empresa, Sucursal);
                var res = mgr.GetPlanesYPromosHabilitadasSucursal(idSucursal, incluirVigentesAFuturo);
                return res;
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                DisposeIfNeeded(qHelper, ctx);
            }
        }
        #endregion PROMOCIONES


        #region OBJETIVOS
        /// <summary>
        /// Saves both objective lists the same way in one SaveChanges. Before each objective is
        /// applied, an active one stays active only if its VigenciaHasta date is today or later by
        /// server local date. For example, Activo true with VigenciaHasta yesterday becomes false,
        /// while VigenciaHasta today stays true. Objectives with Activo null or false are applied
        /// unchanged.
        /// </summary>
        public void SaveObjetivosSucursal(List<ObjetivoSucursal> objetivosMensuales, List<ObjetivoSucursal> objetivosPeriodicos)
        {
            try
            {
                using (var ctx = CreateNewContext())
                {
                    // VigenciaHasta.Value is read only when Activo is true, so an active objective
                    // with no end date throws here.
                    objetivosMensuales.ForEach(x => { if (x.Activo != null && x.Activo.Value) x.Activo = x.VigenciaHasta.Value.Date >= DateTime.Now.Date; ctx.ApplyChanges(x); });
                    objetivosPeriodicos.ForEach(x => { if (x.Activo != null && x.Activo.Value) x.Activo = x.VigenciaHasta.Value.Date >= DateTime.Now.Date; ctx.ApplyChanges(x); });
                    ctx.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }

        }
        /// <summary>
        /// Unlike the other reads, this one takes no QueryHelper. It uses a fresh context that is
        /// disposed as soon as the manager's result is returned.
        /// </summary>
        public List<RptObjetivoSucursal> GetObjetivosSucursales(string codigoObjetivo, string descripcionObjetivo, EntityID<Sucursal>[] sucursales, bool includeObjetivoDiario)
        {
            try
            {
                using (var ctx = CreateNewContext())
                {
                    return new SucursalCommonMgr(ctx, CallerUser, Empresa, Sucursal).GetObjetivosSucursales(codigoObjetivo, descripcionObjetivo, sucursales, includeObjetivoDiario);
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }
        #endregion



        #region CONSULTAS SQL

        /// <summary>
        /// ApplyChanges pushes the whole ConsultaSQL graph into the context, including any changes
        /// to its Parametros, and SaveChanges stores it.
        /// </summary>
        public void SaveConsultaSQL(ConsultaSQL e)
        {
            try
            {
                using (var ctx = CreateNewContext())
                {
                    ctx.ApplyChanges(e);
                    ctx.SaveChanges();

                    // After saving, the query and each of its parameters are reset to unchanged,
                    // so the caller can keep editing them without resending old changes.
                    e.AcceptChanges();
                    e.Parametros.ToList().ForEach(x => { x.AcceptChanges(); });
                }
            }
            catch (Exception ex)
            {
                // This overload also passes the entity being saved to the handler, along with the
                // exception.
                throw BLExceptionHandler.HandleException(ex, e);
            }

        }

        #endregion


        #region Entrada / Salida

        /// <summary>
        /// Records an entry through SeguridadCommonMgr, passing both the entry and exit times and a
        /// fixed false as the last argument, then saves.
        /// </summary>
        public void SaveEntrada(EntityID<Usuario> usuario, EntityID<Sucursal> sucursal, DateTime horaEntrada, DateTime horaSalida, EntityID<TipoEmpleado> idTipoEmpleado, string ComentariosRegistro)
        {
            try
            {
                using (var ctx = CreateNewContext())
                {
                    var mgr = new SeguridadCommonMgr(ctx, CallerUser, Empresa, Sucursal);
                    mgr.SaveEntradaSalida(usuario, sucursal, horaEntrada, horaSalida, idTipoEmpleado, ComentariosRegistro, false);
                    ctx.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }


        /// <summary>
        /// Read pattern; the requested record count is forwarded to SeguridadCommonMgr unchanged.
        /// </summary>
        public List<EntradaSalida> GetUltimosRegistrosEntradaSalida(EntityID<Usuario> usuario, EntityID<Sucursal> sucursal, int cantidadRegistros, QueryHelper qHelper = null)
        {
            MileLioEntities ctx = GetContext(qHelper);
            try
            {
                var mgr = new SeguridadCommonMgr(ctx, CallerUser, Empresa, Sucursal);
                return mgr.GetUltimosRegistrosEntradaSalida(usuario, sucursal, cantidadRegistros);
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                DisposeIfNeeded(qHelper, ctx);
            }
        }

        /// <summary>
        /// Updates an existing record, identified by its ID, with the exit time and comments, then
        /// saves.
        /// </summary>
        public void SaveSalida(EntityID<EntradaSalida> registroEntrada, DateTime horaSalida, string ComentariosRegistro)
        {
            try
            {
                using (var ctx = CreateNewContext())
                {
                    var mgr = new SeguridadCommonMgr(ctx, CallerUser, Empresa, Sucursal);
                    mgr.SaveSalida(registroEntrada, horaSalida, ComentariosRegistro);
                    ctx.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }

        }

        /// <summary>
        /// Removal is done by SeguridadCommonMgr and persisted by the SaveChanges that follows.
        /// </summary>
        public void EliminarEntradaSalida(EntityID<EntradaSalida> registroEntrada)
        {
            try
            {
                using (var ctx = CreateNewContext())
                {
                    var mgr = new SeguridadCommonMgr(ctx, CallerUser, Empresa, Sucursal);
                    mgr.EliminarEntradaSalida(registroEntrada);
                    ctx.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }

        }
         
        #endregion Entrada / Salida



        /// <summary>
        /// Read pattern; the lookup by name is done by ConfiguracionMgr.
        /// </summary>
        public List<VariableNegocio> GetValoresVariablesNegocio(string nombre, QueryHelper qHelper)
        {
            MileLioEntities ctx = GetContext(qHelper);
            try
            {
                var mgr = new ConfiguracionMgr(ctx, CallerUser, Empresa, Sucursal);
                return mgr.GetValoresVariablesNegocio(nombre);
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);

            }
            finally
            {
                DisposeIfNeeded(qHelper, ctx);
            }
        }

        /// <summary>
        /// Deletions are applied first, then inserts and updates, and a single SaveChanges commits
        /// them all. Under Entity Framework that means one transaction.
        /// </summary>
        public void SaveValoresVariableNegocio(List<VariableNegocio> valores, List<VariableNegocio> deleted)
        {
            try
            {
                using (var ctx = CreateNewContext())
                {
                    foreach (var valor in deleted)
                    {
                        // MarkAsDeleted sets the client object's state, so that ApplyChanges turns
                        // it into a delete rather than an update.
                        valor.MarkAsDeleted();
                        ctx.ApplyChanges(valor);
                    }
                    foreach (var valor in valores)
                        ctx.ApplyChanges(valor);

                    ctx.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Deletes every business variable of the current company whose name matches regardless of
        /// case. Both sides are upper-cased before comparing, so "Tope" and "TOPE" match. If
        /// nothing matches, SaveChanges runs with nothing to do.
        /// </summary>
        public void DeleteVariableNegocio(string nombre)
        {
            try
            {
                using (var ctx = CreateNewContext())
                {
                    var entity = (from x in ctx.EmptyVariableNegocioSet.FilterEmpresa(Empresa)
                                  where x.Nombre.ToUpper() == nombre.ToUpper()
                                  select x).ToList();

                    foreach (var item in entity)
                    {
                        ctx.DeleteObject(item);
                    }
                    ctx.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }

        }


        #region REPORTE

        #region PROMO
        /// <summary>
        /// Deletion logic lives in PromocionesCommonMgr; this method supplies the context and
        /// commits the result.
        /// </summary>
        public void DeletePromocion(EntityID<Promocion> idPromocion)
        {
            try
            {
                using (var ctx = CreateNewContext())
                {
                    var mgr = new Common.BL.PromocionesCommonMgr(ctx, CallerUser, Empresa, Sucursal);
                    mgr.DeletePromocion(idPromocion);
                    ctx.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Same as DeletePromocion, but for a whole promotion group.
        /// </summary>
        public void DeletePromocionesGrupo(EntityID<PromocionesGrupo> entityID)
        {
            try
            {
                using (var ctx = CreateNewContext())
                {
                    var mgr = new Common.BL.PromocionesCommonMgr(ctx, CallerUser, Empresa, Sucursal);
                    mgr.DeletePromocionesGrupo(entityID);
                    ctx.SaveChanges();

                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }
        
        /// <summary>
        /// Returns the company's non-excluded groups of type Promocion, with their branches. The
        /// queries that follow load related rows into the same context, and their results are
        /// discarded. Their purpose is that relationship fixup attaches those rows to the groups
        /// returned here.
        /// </summary>
        public List<PromocionesGrupo> GetAllPromocionesGrupo(QueryHelper qHelper)
        {
            MileLioEntities ctx = GetContext(qHelper);
            try
            {
                var entity = ctx.EmptyPromocionesGrupoSet.FilterEmpresaAndBorrados(Empresa).Include(x => x.Sucursales).Where(x => x.tTipoPromocionComision == (int)TipoPromocionComision.Promocion).ToList();
                // Loads every Promocion row, with no company filter, so that each group's
                // promotions are linked.
                ctx.EmptyPromocionSet.ToList();//para que se cargen los grupos
                // Loads each PromocionEnGrupo together with the promotions it disables.
                ctx.EmptyPromocionEnGrupoSet.Include(x => x.PromocionesDeshabilita).ToList();
                // Loads only the payment plans that have at least one disabling promotion, with
                // those promotions included.
                ctx.EmptyPlanPagosSet.Include(x => x.PromocionesDeshabilita).Where(x => x.PromocionesDeshabilita.Any()).ToList();
                // Loads only the financial promotions that have disabling promotions, so those
                // links are also in place on the returned graph.
                ctx.EmptyPromocionFinancieraSet.Include(x => x.PromocionesDesahbilita).Where(x => x.PromocionesDesahbilita.Any()).ToList();
                return entity;
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                DisposeIfNeeded(qHelper, ctx);
            }
        }
        #endregion PROMO
        #endregion REPORTE
    }
}
