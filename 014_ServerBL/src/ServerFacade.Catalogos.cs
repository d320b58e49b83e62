/*
 * Server-side business methods for catalog and master data: sizes, suppliers, roles, users,
 * companies, price lists and other records, plus stock orders, security permissions, gadgets,
 * vouchers and invoice simulations. Simple saves attach the caller's self-tracking entity to a
 * fresh context with ApplyChanges, call SaveChanges, and then call AcceptChanges on the caller's
 * object. Richer operations build a manager over the context, passing the caller user, company and
 * branch, and the facade commits afterwards. Reads take an optional QueryHelper, get their context
 * from GetContext and pass it to DisposeIfNeeded in a finally block. Most methods rethrow failures
 * as whatever BLExceptionHandler.HandleException returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Entities;
using MileLio.Common.BL;
using MileLio.Common.BL.Utils;
using System.Data.Objects.DataClasses;
using MileLio.Common.BL.ParamObjects;
using MileLio.Commons.Interfaces;
using MileLio.Commons;
using MileLio.Commons.Utils;

namespace MileLio.Server.BL
{
    public partial class ServerFacade : CommonFacade
    {

        #region Producto

        /// <summary>
        /// Persists a size-product record using the ApplyChanges, SaveChanges, AcceptChanges
        /// sequence in its own context. AcceptChanges runs only after SaveChanges succeeds, so on
        /// failure e still carries its pending change state when it reaches the exception handler.
        /// </summary>
        public void SaveTalleriaProducto(TalleriaProducto e)
        {
            try
            {
                // A new context per call; the using block disposes it on normal exit and when an
                // exception propagates.
                using (MileLioEntities currentDB = CreateNewContext())
                {
                    currentDB.ApplyChanges(e);
                    currentDB.SaveChanges();
                    e.AcceptChanges();
                }

            }
            catch (Exception ex)
            {
                // The entity is passed along with the exception so the handler has the object that
                // failed; callers get the exception the handler returns.
                throw BLExceptionHandler.HandleException(ex, e);
            }
        }
        #endregion

        #region CurvaTalles

        /// <summary>
        /// Returns the size curves used by the given products, each loaded with its Productos and
        /// Items. It runs two queries: the first collects each matching product's curve ID, and the
        /// second loads the curves whose ID is in that list. Example: products 10 and 11 on curve 3
        /// and product 12 on curve 5 give curvasID [3, 3, 5] and two curves in the result; the
        /// repeated 3 only repeats a value in the filter. An empty idsProductos yields an empty
        /// list.
        /// </summary>
        public List<CurvaTalles> GetCurvasTallesProductos(List<long> idsProductos, QueryHelper qHelper = null)
        {
            // Declared outside try so the finally block can hand the context, or null if
            // GetContext threw, to DisposeIfNeeded.
            MileLioEntities ctx = null;
            List<CurvaTalles> result = null;

            try
            {
                ctx = GetContext(qHelper);
                // idsProductos.Contains is translated into an IN filter in SQL, so the ID lookup
                // is a single database round trip.
                var curvasID = ctx.EmptyProductoSet.Include(x => x.CurvaTalles.Items)
                    .Where(x => idsProductos.Contains(x.IDProducto))
                    .Select(x => x.IDCurvaTalles)
                    .ToList();

                // The second query loads full curves with both navigation collections, so callers
                // can walk from a curve to its products and items.
                result = ctx.EmptyCurvaTallesSet
                    .Include(x => x.Productos).Include(x => x.Items)
                    .Where(x => curvasID.Contains(x.IDCurvaTalles))
                    .ToList();
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                // Runs on both success and failure; whether ctx is actually disposed is decided by
                // DisposeIfNeeded, based on qHelper.
                DisposeIfNeeded(qHelper, ctx);
            }

            return result;
        }

        #endregion

        #region Proveedores
        /// <summary>
        /// Same ApplyChanges, SaveChanges, AcceptChanges sequence as SaveTalleriaProducto, here for
        /// a supplier.
        /// </summary>
        public void SaveProveedor(Proveedor e)
        {
            try
            {
                using (MileLioEntities currentDB = CreateNewContext())
                {
                    currentDB.ApplyChanges(e);
                    currentDB.SaveChanges();
                    e.AcceptChanges();
                }

            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex, e);
            }
        }

        #endregion

        #region Catalogos
        #region Stock

        /// <summary>
        /// Hands the order selections to StockMgr working on ctx, then commits what it staged with
        /// one SaveChanges. If the manager throws, this method's SaveChanges is skipped and the
        /// context is still disposed.
        /// </summary>
        public void SavePedidos(List<PedidoSelectionData> pedidos)
        {
            try
            {
                using (MileLioEntities ctx = CreateNewContext())
                {
                    StockMgr mgr = new StockMgr(ctx, CallerUser, Empresa, Sucursal);

                    mgr.SavePedidos(pedidos);

                    ctx.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Accepts the orders with the given IDs through StockMgr and commits with one SaveChanges.
        /// </summary>
        public void AceptarPedidos(List<EntityID<Pedido>> idsPedidos)
        {
            try
            {
                using (MileLioEntities ctx = CreateNewContext())
                {
                    // The EntityIDs are matched against IDDocumento, which loads those orders into
                    // ctx before the manager runs; the manager itself receives the original
                    // EntityID list.
                    List<long> ids = idsPedidos.Select(x => x.ID).ToList();
                    List<Pedido> pedidos = ctx.EmptyPedidoSet.Where(x => ids.Contains(x.IDDocumento)).ToList();

                    // Unlike the other managers in this file, this one takes the caller user,
                    // company and branch from the context rather than from the facade.
                    StockMgr mgr = new StockMgr(ctx, ctx.CallerUser, ctx.Empresa, ctx.Sucursal);

                    mgr.AceptarPedidos(idsPedidos);

                    ctx.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Builds order proposals for restocking stores from the origin branch, passing the tuples
        /// to StockMgr as they are. The context comes from the static
        /// CommonFacade.CreateEmptyContext instead of CreateNewContext, and no SaveChanges is
        /// called here, so the proposals are returned without being committed by this method.
        /// </summary>
        public List<PedidoSelectionData> CreatePedidosFromReposicionLocales(EntityID<Sucursal> idSucursalOrigen,
            List<Tuple<long, long, double>> items)
        {
            try
            {
                using (MileLioEntities ctx = CommonFacade.CreateEmptyContext())
                {
                    StockMgr mgr = new StockMgr(ctx, CallerUser, Empresa, Sucursal);

                    // The list is built before the using block disposes ctx, and the caller works
                    // with it after disposal.
                    return mgr.CreatePedidosFromReposicionLocales(idSucursalOrigen, items);
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Same shape as CreatePedidosFromReposicionLocales, for rotation items made of a SKU, two
        /// branches and a double; the result is returned and nothing is saved here.
        /// </summary>
        public List<PedidoSelectionData> CreatePedidosFromRotacionStock(List<Tuple<EntityID<SKUEmpresa>, EntityID<Sucursal>, EntityID<Sucursal>, double>> items)
        {
            try
            {
                using (MileLioEntities ctx = CommonFacade.CreateEmptyContext())
                {
                    StockMgr mgr = new StockMgr(ctx, CallerUser, Empresa, Sucursal);

                    return mgr.CreatePedidosFromRotacionStock(items);
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }



        #endregion
        #endregion

        #region Tallas

        /// <summary>
        /// Unlike the direct saves, the size goes through ProductoMgr.SaveTalle before the commit;
        /// AcceptChanges resets e's tracked state only after the write succeeds.
        /// </summary>
        public void SaveTalle(Talle e)
        {
            try
            {
                using (MileLioEntities ctx = CreateNewContext())
                {
                    ProductoMgr mgr = new ProductoMgr(ctx, CallerUser, Empresa, Sucursal);
                    mgr.SaveTalle(e);
                    ctx.SaveChanges();
                    e.AcceptChanges();
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex, e);
            }
        }

        /// <summary>
        /// Deletes through ProductoMgr and commits; e is not given an AcceptChanges call
        /// afterwards.
        /// </summary>
        public void DeleteTalle(Talle e)
        {
            try
            {
                using (MileLioEntities ctx = CreateNewContext())
                {
                    ProductoMgr mgr = new ProductoMgr(ctx, CallerUser, Empresa, Sucursal);
                    mgr.DeleteTalle(e);
                    ctx.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex, e);
            }
        }
        #endregion

        #region Seguridad
        #region Roles
        /// <summary>
        /// Direct save of a role using the shared three-step sequence; on failure the role goes to
        /// the handler with the error.
        /// </summary>
        public void SaveRol(Rol e)
        {
            try
            {
                using (MileLioEntities currentDB = CreateNewContext())
                {
                    currentDB.ApplyChanges(e);
                    currentDB.SaveChanges();
                    e.AcceptChanges();
                }

            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex, e);
            }
        }
        #endregion

        #region Funciones
        /// <summary>
        /// The context is obtained before try, so a failure inside GetContext neither goes through
        /// BLExceptionHandler nor reaches DisposeIfNeeded.
        /// </summary>
        public List<FuncionAgrupador> GetAllFuncionAgrupadorRoot(QueryHelper qHelper = null)
        {
            MileLioEntities ctx = GetContext(qHelper);
            try
            {
                // The result is returned from inside try, and the finally block still runs before
                // control leaves the method.
                return new SeguridadMgr(ctx, CallerUser, Empresa, Sucursal).GetAllFuncionAgrupadorRoot();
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
        /// Static and needs no context or facade state; wraps SeguridadMgr.GetFunciones so that its
        /// errors go through BLExceptionHandler.
        /// </summary>
        public static List<Funcion> GetFunciones(List<PermisoSeguridad> permisos, ISTEntity e)
        {
            try
            {
                return SeguridadMgr.GetFunciones(permisos, e);
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Static pass-through with no try/catch, so exceptions from SeguridadMgr reach the caller
        /// unchanged.
        /// </summary>
        public static List<PermisoSeguridad> GetPermisosHeredadosEntidad(ISTEntity e, List<PermisoSeguridad> permisos)
        {
            return SeguridadMgr.GetPermisosHeredadosEntidad(e, permisos);
        }

        /// <summary>
        /// Static pass-through like GetPermisosHeredadosEntidad, also without exception wrapping.
        /// </summary>
        public static List<PermisoSeguridad> GetPermisosEntidad(ISTEntity e, List<PermisoSeguridad> permisos)
        {
            return SeguridadMgr.GetPermisosEntidad(e, permisos);
        }
        #endregion

        #region Permisos

        /// <summary>
        /// The IDs to delete and the permissions to add go to SeguridadMgr in one call, and both
        /// are committed by the same SaveChanges.
        /// </summary>
        public void SavePermisosSeguridad(List<long> idsPermisosSeguridadtoDelete, List<PermisoSeguridad> toAdd)
        {
            try
            {
                using (MileLioEntities ctx = CreateNewContext())
                {
                    SeguridadMgr mgr = new SeguridadMgr(ctx, CallerUser, Empresa, Sucursal);

                    mgr.SavePermisosSeguridad(idsPermisosSeguridadtoDelete, toAdd);

                    ctx.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        #endregion

        #region Usuario
        /// <summary>
        /// Direct save of a user using the shared sequence; AcceptChanges only follows a successful
        /// SaveChanges.
        /// </summary>
        public void SaveUsuario(Usuario e)
        {
            try
            {
                using (MileLioEntities currentDB = CreateNewContext())
                {
                    currentDB.ApplyChanges(e);
                    currentDB.SaveChanges();
                    e.AcceptChanges();
                }

            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex, e);
            }
        }
        #endregion

        #endregion

        /// <summary>
        /// Saves a company and ensures it has an accounting configuration. The company graph is
        /// applied first; if it has no ConfiguracionContable, a new empty one is assigned and
        /// applied as well, so the same SaveChanges writes both. Example: a company sent with
        /// ConfiguracionContable null is stored with a fresh ConfiguracionContableEmpresa, while a
        /// company that already has one keeps it untouched.
        /// </summary>
        public void SaveEmpresa(Empresa e)
        {
            try
            {
                using (var currentDB = CreateNewContext())
                {
                    
                    currentDB.ApplyChanges(e);
                    if (e.ConfiguracionContable == null)
                    {
                        e.ConfiguracionContable = new ConfiguracionContableEmpresa();
                        // The new configuration is applied on its own because it was assigned
                        // after e had already been applied.
                        currentDB.ApplyChanges(e.ConfiguracionContable);
                    }
                    currentDB.SaveChanges();
                    e.AcceptChanges();
                }

            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex, e);
            }
        }

        #region Facturacion

        /// <summary>
        /// Stores the buy and sell rates of a currency for a date through FacturacionMgr, with the
        /// branch and branch-group IDs passed along, and one SaveChanges commits it.
        /// </summary>
        public void SaveMonedaCotizacion(EntityID<Moneda> idMoneda, DateTime fecha, decimal compra, decimal venta, EntityID<Sucursal> idSucursal, EntityID<GrupoSucursales> idGrupoSucursales)
        {
            try
            {
                using (MileLioEntities currentDB = CreateNewContext())
                {

                    FacturacionMgr mgr = new FacturacionMgr(currentDB, CallerUser, Empresa, Sucursal);
                    mgr.SaveMonedaCotizacion(idMoneda, fecha, compra, venta, idSucursal, idGrupoSucursales);

                    currentDB.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        #region TipoFalla

        /// <summary>
        /// Direct save of a failure type using the shared sequence.
        /// </summary>
        public void SaveTipoFalla(TipoFalla e)
        {
            try
            {
                using (MileLioEntities currentDB = CreateNewContext())
                {
                    currentDB.ApplyChanges(e);
                    currentDB.SaveChanges();
                    e.AcceptChanges();
                }

            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex, e);
            }
        }
        #endregion
        #region FallaMercaderia

        /// <summary>
        /// Direct save of a goods-failure record using the shared sequence.
        /// </summary>
        public void SaveFallaMercaderia(FallaMercaderia e)
        {
            try
            {
                using (MileLioEntities currentDB = CreateNewContext())
                {
                    currentDB.ApplyChanges(e);
                    currentDB.SaveChanges();
                    e.AcceptChanges();
                }

            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex, e);
            }
        }
        #endregion
        #endregion

        #region Gadgets
        #region Automáticos

        /// <summary>
        /// The gadget is built inside a new context that is disposed as the method returns, so the
        /// returned IGadget is used without it.
        /// </summary>
        public IGadget GetGadgetCotizaciones()
        {
            try
            {
                using (MileLioEntities ctx = CreateNewContext())
                {
                    ConfiguracionMgr mgr = new ConfiguracionMgr(ctx, CallerUser, Empresa, Sucursal);
                    return mgr.GetGadgetCotizaciones();
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        #endregion

        /// <summary>
        /// implGadget is forwarded as-is to ConfiguracionMgr.GetGadget, inside a context that
        /// closes on return.
        /// </summary>
        public IGadget GetGadget(long implGadget)
        {
            try
            {
                using (MileLioEntities ctx = CreateNewContext())
                {
                    ConfiguracionMgr mgr = new ConfiguracionMgr(ctx, CallerUser, Empresa, Sucursal);

                    return mgr.GetGadget(implGadget);
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Lists the gadgets ConfiguracionMgr reports as available, using a context disposed when
        /// the method returns.
        /// </summary>
        public List<IGadget> GetAllAvailableGadgets()
        {
            try
            {
                using (MileLioEntities ctx = CreateNewContext())
                {
                    ConfiguracionMgr mgr = new ConfiguracionMgr(ctx, CallerUser, Empresa, Sucursal);

                    return mgr.GetAllAvailableGadgets();
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Delegates to the overload that takes a gadget type, passing GadgetType.UserProgrammed;
        /// no context is opened here.
        /// </summary>
        public void SaveUserGadget(GadgetUsuario gadget)
        {
            SaveUserGadget(gadget, GadgetType.UserProgrammed);
        }

        /// <summary>
        /// Delegates to the typed overload with GadgetType.UserProgrammed, so only that gadget type
        /// is requested.
        /// </summary>
        public List<GadgetUsuario> GetUserGadgets()
        {
            return GetUserGadgets(GadgetType.UserProgrammed);
        }
        #endregion

        #region Vale
        /// <summary>
        /// Updates a voucher using the shared sequence; e goes to the handler on failure.
        /// </summary>
        public void UpdateVale(Vale e)
        {
            try
            {
                using (MileLioEntities currentDB = CreateNewContext())
                {
                    currentDB.ApplyChanges(e);
                    currentDB.SaveChanges();
                    e.AcceptChanges();
                }

            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex, e);
            }
        }

        /// <summary>
        /// Every filter argument is forwarded unchanged to DocumentoMgr.GetVales; this method adds
        /// only context handling and error wrapping.
        /// </summary>
        public List<Vale> GetVales(long? id, EntityID<Sucursal> idSucursal, bool? utilizado, bool? cancelado, EntityID<Cliente> idCliente,
            DateTime? emisionDesde, DateTime? emisionHasta, DateTime? vencimientoDesde, DateTime? vencimientoHasta,
            string formularioSerie, long? formularioNumero, QueryHelper qHelper = null)
        {
            MileLioEntities ctx = GetContext(qHelper);
            try
            {
                return new DocumentoMgr(ctx, CallerUser, Empresa, Sucursal).GetVales(id, idSucursal, utilizado, cancelado, idCliente,
                    emisionDesde, emisionHasta, vencimientoDesde, vencimientoHasta, formularioSerie, formularioNumero);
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

        #region ListaPrecios

        /// <summary>
        /// qHelper has no default value here, unlike the other readers, so callers must pass it
        /// even when it is null.
        /// </summary>
        public ListaPrecio GetListaPrecioByNombre(string nombre, QueryHelper qHelper)
        {
            MileLioEntities ctx = GetContext(qHelper);
            try
            {
                return new FacturacionMgr(ctx, CallerUser, Empresa, Sucursal).GetListaPrecioByNombre(nombre);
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
        /// Saves a price list, its SKU prices and the IDs of deleted prices through FacturacionMgr,
        /// then recomputes totals before committing. The recalculation covers every ListaPrecioBase
        /// that has no child lists, not only e, and runs before SaveChanges so the new totals are
        /// written in the same save. Example: if list A has child B and list C has no children, B
        /// and C are recalculated and A is skipped.
        /// </summary>
        public void SaveListaPrecios(ListaPrecio e, List<PrecioSKUObject> precios, List<long> preciosDeleted)
        {
            try
            {
                using (var ctx = CreateNewContext())
                {

                    new FacturacionMgr(ctx, CallerUser, Empresa, Sucursal).SaveListaPrecios(e, precios, preciosDeleted);

                    // ToList loads the childless lists first, so CalcularYEstablecerTotalSKUS runs
                    // on materialised objects rather than while the query is being enumerated.
                    ctx.EmptyListaPrecioBaseSet
                        .Where(x => !x.ListasPrecioHijas.Any())
                        .ToList()
                        .ForEach(x => x.CalcularYEstablecerTotalSKUS());


                    ctx.SaveChanges();
                    e.AcceptChanges();
                }

            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex, e);
            }
        }

        /// <summary>
        /// Price edits go to ProductoMgr and are committed together in one SaveChanges.
        /// </summary>
        public void SaveEdicionPrecios(List<SKUPrecioEdit> changes)
        {
            try
            {
                using (var ctx = CreateNewContext())
                {
                    new ProductoMgr(ctx, CallerUser, Empresa, Sucursal).SaveEdicionPrecios(changes);
                    var c = ctx.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Returns the lists that ProductoMgr.GetListasPreciosForProductoEdit selects, with context
        /// disposal decided by DisposeIfNeeded.
        /// </summary>
        public List<ListaPrecio> GetListasPreciosActivas(QueryHelper qHelper = null)
        {
            MileLioEntities ctx = GetContext(qHelper);
            try
            {
                return new ProductoMgr(ctx, CallerUser, Empresa, Sucursal).GetListasPreciosForProductoEdit();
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

        #region Tipo Asunto Cliente

        /// <summary>
        /// Direct save of a customer-issue type using the shared sequence.
        /// </summary>
        public void SaveTipoAsuntoCliente(TipoAsuntoCliente e)
        {
            try
            {
                using (MileLioEntities currentDB = CreateNewContext())
                {
                    currentDB.ApplyChanges(e);
                    currentDB.SaveChanges();
                    e.AcceptChanges();
                }

            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex, e);
            }
        }

        #endregion

        #region Notificaciones

        /// <summary>
        /// The search runs in a new context that is disposed once the list is returned; the
        /// filtering itself is done by NotificacionesMgr.
        /// </summary>
        public List<NotificacionSelectionData> SearchNotificaciones(NotificacionesFilterParam filter)
        {
            try
            {
                using (MileLioEntities ctx = CreateNewContext())
                {
                    NotificacionesMgr mgr = new NotificacionesMgr(ctx, CallerUser, Empresa, Sucursal);
                    return mgr.SearchNotificaciones(filter);
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        #endregion

        #region Simulacion Factura
        /// <summary>
        /// Hands the invoice to FacturacionMgr.CreateSimulacionFactura; this method calls no
        /// SaveChanges itself and returns nothing.
        /// </summary>
        public void CreateSimulacionFactura(Factura factura)
        {
            try
            {
                using (MileLioEntities ctx = CreateNewContext())
                {
                    FacturacionMgr mgr = new FacturacionMgr(ctx, CallerUser, Empresa, Sucursal);
                    mgr.CreateSimulacionFactura(factura);
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// The date range, series and optional number go straight to the manager, and the result is
        /// returned before the context is disposed.
        /// </summary>
        public List<FacturaSimulacionSelectionData> GetFacturasSimulacion(DateTime fechaDesde, DateTime fechaHasta, string serie,
            long? numero)
        {
            try
            {
                using (MileLioEntities ctx = CreateNewContext())
                {
                    FacturacionMgr mgr = new FacturacionMgr(ctx, CallerUser, Empresa, Sucursal);
                    return mgr.GetFacturasSimulacion(fechaDesde, fechaHasta, serie, numero);
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }
        #endregion

        #region Lugar de Exhibición

        /// <summary>
        /// Direct save of a display location using the shared sequence.
        /// </summary>
        public void SaveLugarExhibicion(LugarExhibicion e)
        {
            try
            {
                using (MileLioEntities currentDB = CreateNewContext())
                {
                    currentDB.ApplyChanges(e);
                    currentDB.SaveChanges();
                    e.AcceptChanges();
                }

            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex, e);
            }
        }

        #endregion

        #region Códigos de Barras

        /// <summary>
        /// Returns the barcode configuration for a company and management unit, or a new, unsaved
        /// one when none exists. The new object gets its Empresa and UnidadGestion through Single,
        /// which throws when the ID matches no row or more than one, and that error goes to the
        /// handler. Example: with no stored configuration for company 4 and unit 9, the caller gets
        /// an object referencing those two rows, which it can then pass to
        /// SaveConfiguracionCodBarras.
        /// </summary>
        public ConfiguracionCodBarras GetOrCreateConfiguracionCodBarras(EntityID<Empresa> idEmpresa, EntityID<UnidadGestion> idUnidadGestion,
            bool create = false, QueryHelper qHelper = null)
        {
            MileLioEntities ctx = GetContext(qHelper);
            try
            {
                var conf = new ConfiguracionMgr(ctx, CallerUser, Empresa, Sucursal).GetConfiguracionCodBarras(idEmpresa, idUnidadGestion);
                if (conf == null)
                {
                    conf = new ConfiguracionCodBarras()
                    {
                        Empresa = ctx.EmpresaSet.Single(x => x.IDEmpresa == idEmpresa.ID),
                        UnidadGestion = ctx.UnidadGestionSet.Single(x => x.IDUnidadGestion == idUnidadGestion.ID)
                    };
                }
                return conf;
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
        /// Same sequence as the other direct saves, except that e is not passed to the exception
        /// handler.
        /// </summary>
        public void SaveConfiguracionCodBarras(ConfiguracionCodBarras e)
        {
            try
            {
                using (MileLioEntities currentDB = CreateNewContext())
                {
                    currentDB.ApplyChanges(e);
                    currentDB.SaveChanges();
                    e.AcceptChanges();
                }

            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }
        #endregion

        #region POS

        /// <summary>
        /// Saves several points of sale with one context and one SaveChanges. Items whose tracker
        /// reports Unchanged are skipped, so only added, modified or deleted items are applied;
        /// after the save, every item, applied or not, gets AcceptChanges. An empty list leads to a
        /// SaveChanges with nothing to write.
        /// </summary>
        public void SavePOSList(List<POS> list)
        {
            try
            {
                using (MileLioEntities currentDB = CreateNewContext())
                {
                    foreach (var item in list)
                    {
                        if (item.ChangeTracker.State != ObjectState.Unchanged)
                            currentDB.ApplyChanges(item);
                    }
                    currentDB.SaveChanges();
                    // Reached only if SaveChanges succeeded; on failure every item keeps its
                    // tracked state.
                    list.ForEach(x => x.AcceptChanges());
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
