/*
 * Links branches to payment plans, financial promotions and payment-method types, saves branch
 * groups and forwards currency quote reads and deletes to FacturacionMgr. Each save method opens
 * its own context and reloads the target branches with the needed collections. It adds only the
 * items a branch lacks, then calls ApplyChanges on each branch, saves once and calls AcceptChanges
 * so the tracked objects become unchanged. Every method passes any exception through
 * BLExceptionHandler.HandleException and throws what it returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Data.Objects.SqlClient;
using MileLio.Common.BL.Utils;
using MileLio.Entities;
using MileLio.Common.BL;
using MileLio.Commons.Utils;
using MileLio.Commons.Interfaces;

namespace MileLio.Server.BL
{
    public partial class ServerFacade : CommonFacade
    {

        #region Sucursal Mgr

        /// <summary>
        /// Adds the given payment plans to one branch, or to every branch of a group, and never
        /// removes plans. When both grupo and sucursal are given, grupo wins. An empty list returns
        /// without touching the database. If both are null, the ArgumentNullException is thrown
        /// inside the try, so it also goes through the handler.
        /// </summary>
        public void SaveSucursalPlanPagos(Sucursal sucursal, GrupoSucursales grupo, List<PlanPagos> planes)
        {
            try
            {
                if (!planes.Any())
                    return;

                using (var ctx = CreateNewContext())
                {
                    // sucursal

                    if (grupo != null)
                    {
                        // The include path on Sucursales[0] loads every branch of the group
                        // together with that branch's PlanesPagos in a single query.
                        var tmp =
                            from x in ctx.EmptyGrupoSucursalesSet.Include(s => s.Sucursales[0].PlanesPagos)
                            where x.IDGrupoSucursales == grupo.ID
                            select x;

                        // First throws if the group ID does not exist.
                        grupo = tmp.First();
                        var ids = planes.Select(x => x.ID);
                        // The caller's plan objects are swapped for instances loaded by this
                        // context, so each branch is linked to the same tracked entity for each
                        // ID. IDs missing from the database are simply dropped.
                        planes = ctx.EmptyPlanPagosSet.Where(x => ids.Contains(x.IDPlanPagos)).ToList();

                        foreach (var sucu in grupo.Sucursales)
                        {
                            sucu.StartNulleableTracking();

                            // This is a deferred Select over the live collection, so each Contains
                            // sees plans added earlier in this loop.
                            var ctxIDs = sucu.PlanesPagos.Select(x => x.ID);
                            foreach (var plan in planes)
                                if (!ctxIDs.Contains(plan.ID))
                                    sucu.PlanesPagos.Add(plan);

                            ctx.ApplyChanges(sucu);
                        }
                        ctx.SaveChanges();
                        // AcceptChanges runs only after SaveChanges succeeds, so a failed save
                        // leaves the branches' change state untouched.
                        grupo.Sucursales.ToList().ForEach(x => x.AcceptChanges());
                    }
                    else if (sucursal != null)
                    {
                        // First throws when the branch ID does not exist.
                        sucursal = ctx.EmptySucursalSet.Include(x => x.PlanesPagos).Where(x => x.IDSucursal == sucursal.ID).First();
                        sucursal.StartNulleableTracking();
                        var ids = planes.Select(x => x.ID);
                        planes = ctx.EmptyPlanPagosSet.Where(x => ids.Contains(x.IDPlanPagos)).ToList();

                        var ctxIDs = sucursal.PlanesPagos.Select(x => x.ID);
                        foreach (var plan in planes)
                            if (!ctxIDs.Contains(plan.ID))
                                sucursal.PlanesPagos.Add(plan);

                        ctx.ApplyChanges(sucursal);
                        ctx.SaveChanges();
                        sucursal.AcceptChanges();
                    }
                    else
                        throw new ArgumentNullException("sucursal o grupo");
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Adds promotions to branches and also adds each promotion's payment plan, because a
        /// branch must carry the plan behind any promotion it offers. Branch IDs are the union of
        /// the direct list and all members of the given groups. A null entry in any list is
        /// skipped. A null promos list throws before the context opens.
        /// </summary>
        public void SaveSucursalPromociones(List<EntityID<Sucursal>> sucursales, List<EntityID<GrupoSucursales>> grupos, List<EntityID<PromocionFinanciera>> promos)
        {
            try
            {
                if (!promos.Any())
                    return;

                using (var ctx = CreateNewContext())
                {
                    // inicializo variables
                    if (sucursales == null)
                        sucursales = new List<EntityID<Sucursal>>();

                    if (grupos == null)
                        grupos = new List<EntityID<GrupoSucursales>>();

                    // This check runs before null entries are filtered, so a list holding only
                    // nulls passes it and the save then changes nothing.
                    if (!sucursales.Any() && !grupos.Any())
                        throw new ArgumentNullException("Debe ingresar al menos una Sucursal o Grupo");

                    // precargo IDs
                    var grupsIDs = grupos.Where(x => x != null).Select(x => x.ID).ToList();
                    var sucusIDs = sucursales.Where(x => x != null).Select(x => x.ID).ToList();
                    var promoIDs = promos.Where(x => x != null).Select(x => x.ID).ToList();
                    

                    // si hay grupos, cargo todas las sucursales correspondientes a esos grupos
                    if (grupsIDs.Any())
                    {
                        // Flattens group membership into group/branch pairs so the next query can
                        // pick branches by group ID without loading the groups.
                        var grupsSucusJOIN =
                            from g in ctx.EmptyGrupoSucursalesSet
                            from s in g.Sucursales
                            select new { g, s };

                        var tmp =
                            from h in grupsSucusJOIN
                            where grupsIDs.Contains(h.g.IDGrupoSucursales)
                            select h.s.IDSucursal;

                        var ids = tmp.Distinct().ToList();

                        // Example: direct IDs [3] and groups holding branches 3 and 5 give [3, 3,
                        // 5], which the Distinct below reduces to [3, 5].
                        sucusIDs.AddRange(ids);
                    }

                    // despues de agregar las sucursales de grupo, limpio los repetidos
                    sucusIDs = sucusIDs.Distinct().ToList();

                    // cargo todas las entidades necesarias

                    var ctxSucursales = ctx.EmptySucursalSet
                                            .Include(x => x.PlanesPagos)
                                            .Include(x => x.PromocionesFinancieras)
                                            .Where(x => sucusIDs.Contains(x.IDSucursal))
                                            .ToList();

                    // Promotion IDs that are not found drop out here and are ignored from then on.
                    var ctxPromociones = ctx.EmptyPromocionFinancieraSet.Where(x => promoIDs.Contains(x.IDPromocionFinanciera)).ToList();
                               
                    // obtengo IDs de planes a cargar
                    var ctxPlanesPagoIDInvolucrados = ctxPromociones.Select(x => x.IDPlanPagos).Distinct().ToList();

                    // busco los planes de pago invoulcrados y los paso a diccionario para poder trabajarlos mas rapido
                    var ctxPlanes = ctx.PlanPagosSet
                                        .Where(x => ctxPlanesPagoIDInvolucrados.Contains(x.IDPlanPagos))
                                        .ToDictionary(x => x.IDPlanPagos);

                    // recorro todas las sucursales
                    foreach (var sucu in ctxSucursales)
                    {
                        // Starts change tracking before the collections are edited, so the adds
                        // below are recorded for ApplyChanges.
                        sucu.StartNulleableTracking();

                        // obtengo todos los IDs para búsqueda rapida
                        var sucursalPromosIDs = sucu.PromocionesFinancieras.Select(x => x.ID);
                        // This is deferred, like sucursalPromosIDs. Example: promotions A and B
                        // both use plan 7 and the branch has neither. Adding A's plan makes B's
                        // check find 7, so the plan is added once.
                        var sucursalPlanesIDs = sucu.PlanesPagos.Select(x => x.ID);

                        // recorro todas las promociones
                        foreach (var promocion in ctxPromociones)
                        {
                            // si la sucursal no tiene el plan de pago de a promo, lo agrego
                            if (!sucursalPlanesIDs.Contains(promocion.IDPlanPagos))
                                sucu.PlanesPagos.Add(ctxPlanes[promocion.IDPlanPagos]);

                            // si la sucursal no tiene la promo, la agrego
                            if (!sucursalPromosIDs.Contains(promocion.ID))
                                sucu.PromocionesFinancieras.Add(promocion);
                        }

                        // aplico los cambios realizados a la sucursal
                        ctx.ApplyChanges(sucu);
                    }

                    // guardo
                    ctx.SaveChanges();
                    // The branches are marked unchanged only after the single SaveChanges has
                    // committed every branch.
                    ctxSucursales.ForEach(x => x.AcceptChanges()); // no se si es necesario
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        
        /// <summary>
        /// Enables payment-method types on one branch, or on all branches of a group. Unlike the
        /// plan method, sucursal takes precedence here. If both are null, nothing is saved and no
        /// error is raised. Each incoming type is marked Disponible before it is attached.
        /// </summary>
        public void SaveSucursalTiposMedioPago(Sucursal sucursal, GrupoSucursales grupo, List<TipoMedioPago> tipos)
        {
            try
            {
                if (!tipos.Any())
                    return;

                using (var ctx = CreateNewContext())
                {
                    // actualizo el tipo ya que el tracking marca este prop como null al menos en la creacion.
                    tipos.ForEach(x => x.Disponible = true);

                    // sucursal

                    if (sucursal != null)
                    {
                        // Single throws when no branch, or more than one, matches the ID.
                        sucursal = ctx.EmptySucursalSet.Include(x => x.TiposMediosPagoHabilitados).Single(x => x.IDSucursal == sucursal.ID);
                        sucursal.StartTracking();

                        // In the single-branch case the caller's own type instances are attached,
                        // not reloaded copies.
                        foreach (var tipo in tipos)
                            if (!sucursal.TiposMediosPagoHabilitados.Any(x => x.ID == tipo.ID))
                                sucursal.TiposMediosPagoHabilitados.Add(tipo);

                        ctx.ApplyChanges(sucursal);
                        ctx.SaveChanges();
                        sucursal.AcceptChanges();
                    }
                    else if (grupo != null)
                    {
                        var tmp =
                            from x in ctx.EmptyGrupoSucursalesSet.Include(s => s.Sucursales[0].TiposMediosPagoHabilitados)
                            where x.IDGrupoSucursales == grupo.ID
                            select x;

                        // First throws when the group ID does not exist.
                        grupo = tmp.First();

                        // uso las instancias ya cargadas en el contexto para los tipos que alguna sucursal ya tiene
                        var ctxTipos = grupo.Sucursales
                                            .SelectMany(s => s.TiposMediosPagoHabilitados)
                                            .GroupBy(x => x.ID)
                                            .ToDictionary(g => g.Key, g => g.First());
                        // Example: if branch 1 already has type 4, the input's type 4 becomes that
                        // loaded instance. A type that no branch has stays the caller's object and
                        // is shared by every branch that receives it.
                        tipos = tipos.Select(t => ctxTipos.ContainsKey(t.ID) ? ctxTipos[t.ID] : t).ToList();

                        foreach (var sucu in grupo.Sucursales)
                        {
                            sucu.StartTracking();

                            foreach (var tipo in tipos)
                                if (!sucu.TiposMediosPagoHabilitados.Any(x => x.ID == tipo.ID))
                                    sucu.TiposMediosPagoHabilitados.Add(tipo);

                            ctx.ApplyChanges(sucu);
                        }
                        ctx.SaveChanges();
                        grupo.Sucursales.ToList().ForEach(x => x.AcceptChanges());
                    }
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        #endregion

        #region Moneda Cotizaciones Mgr (en facturacion también)

        /// <summary>
        /// Returns at most maxItemsToTake recent quotes for a currency by delegating to
        /// FacturacionMgr. The context comes from GetContext(qHelper), so a caller's QueryHelper
        /// can supply it.
        /// </summary>
        public List<MonedaCotizacion> GetLastCotizaciones(EntityID<Moneda> idMoneda, int maxItemsToTake, QueryHelper qHelper = null)
        {
            var ctx = GetContext(qHelper);

            try
            {
                return new FacturacionMgr(ctx, CallerUser, Empresa, Sucursal).GetLastCotizaciones(idMoneda, maxItemsToTake);
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                // Runs after both success and failure, and hands disposal to DisposeIfNeeded with
                // the same qHelper that chose the context.
                DisposeIfNeeded(qHelper, ctx);
            }
        }

        /// <summary>
        /// Deletes a currency quote through FacturacionMgr. The facade calls SaveChanges itself to
        /// commit what the manager staged on ctx.
        /// </summary>
        public void DeleteMonedaCotizacion(MonedaCotizacion e)
        {
            try
            {
                using (var ctx = CreateNewContext())
                {
                    new FacturacionMgr(ctx, CallerUser, Empresa, Sucursal).DeleteMonedaCotizacion(e);
                    ctx.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        #endregion

        #region GrupoSucursales Mgr

        /// <summary>
        /// Persists a group and whatever changes its tracked graph carries. AcceptChanges then
        /// resets the caller's object to unchanged so it can be edited again. On failure the entity
        /// is also passed to the exception handler.
        /// </summary>
        public void SaveGrupoSucursales(GrupoSucursales e)
        {
            try
            {
                using (var ctx = CreateNewContext())
                {
                    ctx.ApplyChanges(e);
                    ctx.SaveChanges();
                    e.AcceptChanges();
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex, e);
            }
        }

        #endregion
    }
}
