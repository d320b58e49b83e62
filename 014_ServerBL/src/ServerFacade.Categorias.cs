/*
 * Exposes the server's category, value, currency, account, zone, stock-type, unit, quality,
 * unit-conversion and branch operations as one facade. Almost every method follows the same steps:
 * get a context, either a fresh one from CreateNewContext or one tied to a QueryHelper, do the
 * work directly or through a manager built with the caller's user, empresa and sucursal, then call
 * SaveChanges once. Save methods then call AcceptChanges on the self-tracking entity they were
 * given. Every exception is passed to BLExceptionHandler.HandleException and whatever it returns
 * is rethrown, so callers see only that handler's output.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;
using System.Linq.Expressions;
using MileLio.Common.BL;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Utils;
using MileLio.Entities;

using MileLio.Common.BL.Utils;
using MileLio.Commons.Interfaces;



namespace MileLio.Server.BL
{
    public partial class ServerFacade : CommonFacade
    {

        /// <summary>
        /// Devuelve el grupo comercial loadeando el árbol de empresas, sucursales, depositos.
        /// </summary>
        /// <param name="loadDepositos">Indica si se debe loadear el árbol completo hasta depósito, o sólo empresas</param>
        public static GrupoComercial GetCompleteGrupoComercial(bool loadDepositos, QueryHelper qHelper = null)
        {

            // The context comes from the QueryHelper when one is passed, so a caller can share it
            // across several queries; the finally block passes both back to DisposeIfNeededStatic
            // to decide whether it is released.
            var context = GetContextStatic(qHelper);

            try
            {

                IQueryable<GrupoComercial> result;

                if (loadDepositos)
                {
                    // The Include path runs through First() only to name the nested navigation
                    // chain Empresas, Sucursales and Depositos, so the whole tree is loaded
                    // eagerly; no element is picked at this point.
                    result = context.GrupoComercialSet.Include(x => x.Empresas.First().Sucursales.First().Depositos)
                                           .Select(e => e);
                }
                else
                {
                    // With loadDepositos false the eager load stops at Sucursales, and Depositos
                    // is not part of the Include.
                    result = context.GrupoComercialSet.Include(x => x.Empresas.First().Sucursales)
                            .Select(e => e);
                }


                // Count() and First() each run their own query. An empty GrupoComercial set is
                // reported as a configuration error rather than returning null.
                if (result.Count() == 0)
                    throw new BusinessException("Error de Implementación: Se debe definir el Grupo Comercial", ExceptionType.GenericOperation);

                // There is no ordering, so if more than one GrupoComercial row exists the store
                // decides which one comes back.
                return result.First();
            }
            catch (Exception ex)
            {
                // BusinessException raised above also goes through this handler, like any store
                // error.
                throw BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                DisposeIfNeededStatic(qHelper, context);
            }
        }

        public List<CategoriaProducto> GetAllFstLevelCategorias(QueryHelper qHelper = null)
        {
            // Unlike the methods below that use CreateNewContext, this context may belong to the
            // caller's QueryHelper, so it must not be disposed unconditionally; DisposeIfNeeded in
            // the finally block makes that choice.
            var context = GetContext(qHelper);

            try
            {
                ProductoMgr mgr = new ProductoMgr(context, CallerUser, Empresa, Sucursal);
                return mgr.GetAllFstLevelCategorias();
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
        /// The manager applies the changes to the loaded category and SaveChanges commits them in
        /// one call; if the manager throws, nothing is saved and the context is still disposed by
        /// the using block.
        /// </summary>
        public void UpdateCategoria(EntityID<CategoriaProducto> idCategoria, string Codigo, string Nombre, int CantidadDigitos, bool EsNumerico, bool PermiteRepetirCodigos)
        {
            try
            {
                using (var context = CreateNewContext())
                {
                    ProductoMgr mgr = new ProductoMgr(context, CallerUser, Empresa, Sucursal);
                    mgr.UpdateCategoria(idCategoria, Codigo, Nombre, CantidadDigitos, EsNumerico, PermiteRepetirCodigos);
                    context.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }


        /// <summary>
        /// Inserta una nueva Categoria de Producto de acuerdo a las solicitada por el Componente de UI de Configuración / Categorías.
        /// </summary>
        public void SaveCategoria(CategoriaProducto cat)
        {

            try
            {
                using (var context = CreateNewContext())
                {
                    ProductoMgr mgr = new ProductoMgr(context, CallerUser, Empresa, Sucursal);
                    // SaveNewCategoria only stages the insert. It reaches the database only when
                    // SaveChanges succeeds, and the entity's tracker is reset only after that.
                    mgr.SaveNewCategoria(cat);
                    context.SaveChanges();
                    // AcceptChanges marks the client-side copy as unchanged, so the caller can
                    // keep using it without it being inserted again on a later save.
                    cat.AcceptChanges();

                }

            }
            catch (Exception ex)
            {

                // The category itself is passed to the handler along with the exception, unlike
                // the delete methods, which pass only the type name.
                throw BLExceptionHandler.HandleException(ex, cat);
            }

        }

        public void DeleteCategoria(EntityID<CategoriaProducto> categoriaID)
        {

            try
            {
                using (var context = CreateNewContext())
                {
                    ProductoMgr mgr = new ProductoMgr(context, CallerUser, Empresa, Sucursal);
                    mgr.DeleteCategoria(categoriaID);
                    context.SaveChanges();

                }

            }
            catch (Exception ex)
            {

                // The type name is passed instead of an entity because the caller provides only an
                // ID.
                throw BLExceptionHandler.HandleException(ex,typeof(CategoriaProducto).Name);
            }

        }

        public void DeleteValorCategoria(EntityID<ValorCategoria> valorID)
        {

            try
            {
                using (var context = CreateNewContext())
                {
                    ProductoMgr mgr = new ProductoMgr(context, CallerUser, Empresa, Sucursal);
                    mgr.DeleteValorCategoria(valorID);
                    context.SaveChanges();
                }

            }
            catch (Exception ex)
            {

                throw BLExceptionHandler.HandleException(ex, typeof(ValorCategoria).Name);
            }

        }

        /// <summary>
        /// A missing ID produces an EntityNotFoundException, which then also goes through
        /// HandleException; the entity is returned after its context has been disposed.
        /// </summary>
        public ValorCategoria GetValoCategoriaByID(long valorCategoriaID)
        {
            try
            {
                using (var context = CreateNewContext())
                {
                    var result = context._ValorCategoriaSet.Where(x => x.IDValorCategoria == valorCategoriaID).FirstOrDefault();

                    if (result == null)
                        throw new EntityNotFoundException(typeof(ValorCategoria), valorCategoriaID);

                    return result;
                }

            }
            catch (Exception ex)
            {

                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// The manager creates the value under the category, with valorPadre naming an optional
        /// parent value. The object it returns is handed back only after SaveChanges succeeds, so
        /// any store-generated key is present by then.
        /// </summary>
        public ValorCategoria AddValorToCategoria(EntityID<CategoriaProducto> categoria, string codigoValor, string valorValor, EntityID<ValorCategoria> valorPadre,string ColorRGB)
        {
            try
            {
                using (var context = CreateNewContext())
                {
                    ProductoMgr mgr = new ProductoMgr(context, CallerUser, Empresa, Sucursal);

                   ValorCategoria valor= mgr.AddValorToCategoria(categoria,codigoValor,valorValor,valorPadre,ColorRGB);
                    context.SaveChanges();

                    return valor;
                }
            }
            catch (Exception ex)
            {

                throw BLExceptionHandler.HandleException(ex);
            }

        }

        /// <summary>
        /// The borrado flag goes to the manager together with the other fields, so marking a value
        /// as deleted happens through this update call rather than through DeleteValorCategoria.
        /// </summary>
        public void UpdateValorCategoria(EntityID<ValorCategoria> idValorCategoria, string codigo, string valor,string ColorRGB,bool borrado)
        {
            try
            {
                using (var context = CreateNewContext())
                {
                    ProductoMgr mgr = new ProductoMgr(context, CallerUser, Empresa, Sucursal);
                    mgr.UpdateValorCategoria(idValorCategoria, codigo, valor,ColorRGB,borrado);
                    context.SaveChanges();
                }
            }
            catch (Exception ex)
            {

                throw BLExceptionHandler.HandleException(ex);
            }
        }


        /// <summary>
        /// This instance method uses the static context helpers, so it works the same way as
        /// GetCompleteGrupoComercial when a QueryHelper supplies the context.
        /// </summary>
        public List<ValorCategoria> GetValoresCategoria(List<long> idsValoresCategorias, QueryHelper qHelper = null)
        {
            var context = GetContextStatic(qHelper);

            try
            {
                // Contains on the ID list becomes a single set-membership query. With an empty
                // list the query returns an empty list, and IDs with no matching row are simply
                // missing from the result.
                return context.EmptyValorCategoriaSet.Where(x=>idsValoresCategorias.Contains(x.IDValorCategoria)).ToList();
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                DisposeIfNeededStatic(qHelper, context);
            }
        }


        public void SaveMoneda(Moneda moneda)
        {
            try
            {
                using (var context = CreateNewContext())
                {
                    // The code is rewritten before ApplyChanges, so the rewritten form is what
                    // gets stored, and the caller's object carries it as well, because the
                    // assignment is made on that object.
                    moneda.Codigo = moneda.Codigo.QuitSpaces_Dots_Dash();
                    // ApplyChanges reads the self-tracking state of the entity graph (added,
                    // modified or deleted) to decide what SaveChanges will do.
                    context.ApplyChanges(moneda);
                    context.SaveChanges();
                    moneda.AcceptChanges();
                }

            }
            catch (Exception ex)
            {

                throw BLExceptionHandler.HandleException(ex, moneda);
            }

        }

        /// <summary>
        /// No manager runs here, so no business checks happen in this method; whatever state the
        /// client tracked on the account is persisted as it is.
        /// </summary>
        public void SaveCuentaContable(CuentaContable cuenta)
        {

            try
            {
                using (var context = CreateNewContext())
                {
                    context.ApplyChanges(cuenta);
                    context.SaveChanges();
                    cuenta.AcceptChanges();
                }

            }
            catch (Exception ex)
            {

                throw BLExceptionHandler.HandleException(ex, cuenta);
            }

        }

        /// <summary>
        /// Read-only lookup through ConfiguracionCommonMgr with the given code as filter. Nothing
        /// is saved, and the list is fully built before the context is disposed.
        /// </summary>
        public List<CuentaContableSelectionData> GetCuentasContablesByFilter(string codigo)
        {
            try
            {
                using (var context = CreateNewContext())
                {
                    ConfiguracionCommonMgr mgr = new ConfiguracionCommonMgr(context, CallerUser, Empresa, Sucursal);

                    return mgr.GetCuentasContablesByFilter(codigo);
                }
            }
            catch (Exception ex)
            {

                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Plain self-tracking save: apply the client's state, commit, then reset the tracker on
        /// success.
        /// </summary>
        public void SaveZona(Zona e)
        {
            try
            {
                using (var context = CreateNewContext())
                {
                    context.ApplyChanges(e);
                    context.SaveChanges();
                    e.AcceptChanges();
                }

            }
            catch (Exception ex)
            {

                throw BLExceptionHandler.HandleException(ex, e);
            }

        }

        /// <summary>
        /// Same pattern as SaveZona, applied to loyalty cards.
        /// </summary>
        public void SaveTarjetaFidelizacion(TarjetaFidelizacion e)
        {
            try
            {
                using (var context = CreateNewContext())
                {
                    context.ApplyChanges(e);
                    context.SaveChanges();
                    e.AcceptChanges();
                }

            }
            catch (Exception ex)
            {

                throw BLExceptionHandler.HandleException(ex, e);
            }

        }

        /// <summary>
        /// Carga los datos del resumen de fidelizaciones.
        /// </summary>
        public Tuple<List<FidelizacionClienteSelectionData>, decimal> GetFidelizacionesClientes(EntityID<TarjetaFidelizacion> idTarjetaFidelizacion,
                                                                                               EntityID<ClienteRetail> idClienteRetail,
                                                                                               decimal? puntosDesde, decimal? puntosHasta)
        {
            try
            {
                using (var context = CreateNewContext())
                {
                    ClienteMgr clienteMgr = new ClienteMgr(context, CallerUser, Empresa, Sucursal);

                    return clienteMgr.GetFidelizacionesClientes(idTarjetaFidelizacion, idClienteRetail, puntosDesde, puntosHasta);

                }

            }
            catch (Exception ex)
            {

                throw BLExceptionHandler.HandleException(ex);
            }

        }

        /// <summary>
        /// Unlike the simple saves, StockMgr handles the entity before SaveChanges, so any checks
        /// it makes run before the commit.
        /// </summary>
        public void SaveTipoMovimientoStock(TipoMovimientoStock e)
        {
            try
            {
                using (var context = CreateNewContext())
                {
                    StockMgr mgr = new StockMgr(context, CallerUser, Empresa, Sucursal);
                    mgr.SaveTipoMovimientoStock(e);
                    context.SaveChanges();
                    e.AcceptChanges();
                }

            }
            catch (Exception ex)
            {

                throw BLExceptionHandler.HandleException(ex, e);
            }

        }

        public void DeleteTipoMovimientoStock(TipoMovimientoStock tipo)
        {
            try
            {
                using (var context = CreateNewContext())
                {
                    StockMgr mgr = new StockMgr(context, CallerUser, Empresa, Sucursal);
                    // The whole entity is passed to the manager rather than an ID, and only the
                    // exception, without the entity, reaches the handler.
                    mgr.DeleteTipoMovimientoStock(tipo);
                    context.SaveChanges();

                }

            }
            catch (Exception ex)
            {

                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Read-only: StockMgr chooses which movement type is returned, and the context is disposed
        /// right after.
        /// </summary>
        public TipoMovimientoStock GetTipoMovimientoResolucionDeHold()
        {
            try
            {
                using (var context = CreateNewContext())
                {
                    StockMgr mgr = new StockMgr(context, CallerUser, Empresa, Sucursal);
                    return mgr.GetTipoMovimientoResolucionDeHold();
                }
            }
            catch (Exception ex)
            {

                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// The confirmacionHold flag goes straight to StockMgr, which picks the subset of movement
        /// types for confirming or rejecting a hold audit.
        /// </summary>
        public List<TipoMovimientoStock> GetAllTipoMovimientoStockParaAuditoriaHold(bool confirmacionHold)
        {
            try
            {
                using (var context = CreateNewContext())
                {
                    StockMgr mgr = new StockMgr(context, CallerUser, Empresa, Sucursal);
                    return mgr.GetAllTipoMovimientoStockParaAuditoriaHold(confirmacionHold);
                }
            }
            catch (Exception ex)
            {

                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// The QueryHelper parameter has no default here, unlike the other query methods, so
        /// callers must pass one, even null.
        /// </summary>
        public List<TipoMovimientoStock> GetAllTipoMovimientoStockParaMovimientoManual(QueryHelper qHelper)
        {
            var context = GetContext(qHelper);

            try
            {
                StockMgr mgr = new StockMgr(context, CallerUser, Empresa, Sucursal);
                return mgr.GetAllTipoMovimientoStockParaMovimientoManual();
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
        /// Plain self-tracking save, as in SaveZona.
        /// </summary>
        public void SaveTipoProducto(TipoProducto e)
        {
            try
            {
                using (var context = CreateNewContext())
                {
                    context.ApplyChanges(e);
                    context.SaveChanges();
                    e.AcceptChanges();
                }

            }
            catch (Exception ex)
            {

                throw BLExceptionHandler.HandleException(ex, e);
            }

        }

        /// <summary>
        /// Plain self-tracking save, as in SaveZona.
        /// </summary>
        public void SaveUnidad(Unidad e)
        {
            try
            {
                using (var context = CreateNewContext())
                {
                    context.ApplyChanges(e);
                    context.SaveChanges();
                    e.AcceptChanges();
                }

            }
            catch (Exception ex)
            {

                throw BLExceptionHandler.HandleException(ex, e);
            }

        }

        public void SaveTipoMovimientoCaja(TipoMovimientoCaja tipo)
        {
            try
            {
                using (var context = CreateNewContext())
                {
                    // ConfiguracionMgr stages the cash-movement type, then SaveChanges commits it,
                    // and only after that is the tracker reset.
                    ConfiguracionMgr mgr = new ConfiguracionMgr(context, CallerUser, Empresa, Sucursal);

                    mgr.SaveTipoMovimientoCaja(tipo);

                    context.SaveChanges();
                    tipo.AcceptChanges();
                }

            }
            catch (Exception ex)
            {

                throw BLExceptionHandler.HandleException(ex, tipo);
            }
        }


        /// <summary>
        /// Plain self-tracking save, as in SaveZona.
        /// </summary>
        public void SaveCalidad(Calidad e)
        {
            try
            {
                using (var context = CreateNewContext())
                {
                    context.ApplyChanges(e);
                    context.SaveChanges();
                    e.AcceptChanges();
                }

            }
            catch (Exception ex)
            {

                throw BLExceptionHandler.HandleException(ex, e);
            }

        }

        /// <summary>
        /// All changes staged by the manager for the quality transfer, across origin SKU,
        /// destination quality, the fallas IDs, location and new internal code, are committed by
        /// one SaveChanges, so either all of them are written or none are.
        /// </summary>
        public void GenerarPasajeDeCalidad(EntityID<SKUEmpresa> idSKUEmpresaOrigen, EntityID<Calidad> idCalidadDestino, int cantidadAPasar, List<long> fallas, EntityID<DepositoUbicacion> idUbicacionMovimiento, string nuevoCodigoInterno)
        {
            try
            {
                using (var context = CreateNewContext())
                {
                    ProductoMgr mgr = new ProductoMgr(context, CallerUser, Empresa, Sucursal);
                    mgr.GenerarPasajeDeCalidad(idSKUEmpresaOrigen, idCalidadDestino, cantidadAPasar, fallas, idUbicacionMovimiento, nuevoCodigoInterno);
                    context.SaveChanges();
                }
            }
            catch (Exception ex)
            {

                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// The manager's bool is returned only if SaveChanges succeeds; when the commit fails the
        /// caller gets the handled exception instead.
        /// </summary>
        public bool CrearNuevaCalidad(EntityID<SKUEmpresa> sku, EntityID<ProductoEmpresa> productoEmpresaID, EntityID<Calidad> calidad)
        {
            try
            {
                using (var context = CreateNewContext())
                {
                    ProductoMgr mgr = new ProductoMgr(context, CallerUser, Empresa, Sucursal);
                    bool result = mgr.CrearNuevaCalidad(sku, productoEmpresaID, calidad);
                    context.SaveChanges();
                    return result;
                }
            }
            catch (Exception ex)
            {

                throw BLExceptionHandler.HandleException(ex);
            }
        }

        #region Conversión de Unidades

        public void SaveConversionUnidadList(List<ConversionUnidad> insert, List<ConversionUnidad> deleted)
        {
            try
            {
                using (var context = CreateNewContext())
                {

                    // Deletions are marked and applied first, then the manager stages the inserts
                    // in the same context, so one SaveChanges writes both sets together.
                    foreach (ConversionUnidad cv in deleted)
                    {
                        cv.MarkAsDeleted();
                        context.ApplyChanges(cv);
                    }
                    ConfiguracionMgr mgr = new ConfiguracionMgr(context, CallerUser, Empresa, Sucursal);

                    mgr.SaveConversionUnidadList(insert);
                    context.SaveChanges();
                    // Only the inserted items have their trackers reset; the objects in the
                    // deleted list keep their Deleted state.
                    insert.ForEach(x => x.AcceptChanges());
                }
            }
            catch (Exception ex)
            {

                throw BLExceptionHandler.HandleException(ex);
            }
        }

        #endregion

        #region Sucursal

        public void SaveSucursal(Sucursal e)
        {
            try
            {
                using (var context = CreateNewContext())
                {

                    // BeginTransaction needs an open store connection, so the connection is opened
                    // here when it is not already open.
                    if (context.Connection.State != System.Data.ConnectionState.Open)
                        context.Connection.Open();

                    // The manager's work runs inside this transaction. If SaveSucursal throws, the
                    // transaction is disposed without Commit and what it wrote is rolled back.
                    using (var tx = context.Connection.BeginTransaction())
                    {
                        SucursalMgr mgr = new SucursalMgr(context, CallerUser, Empresa, Sucursal);
                        mgr.SaveSucursal(e);


                        // Commit happens before AcceptChanges, so the client's tracker is reset
                        // only after the data is durable; no SaveChanges is called at this level.
                        tx.Commit();
                        e.AcceptChanges();
                    }
                }

            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }

        }

        public void SaveSucursalList(List<Sucursal> list)
        {
            try
            {
                using (var context = CreateNewContext())
                {

                    foreach (Sucursal sucursal in list)
                    {
                        // Entries whose tracker says Deleted are not applied, so this save writes
                        // only added and modified branches, yet AcceptChanges below is still
                        // called on every entry in the list.
                        if (sucursal.ChangeTracker.State != ObjectState.Deleted)
                            context.ApplyChanges(sucursal);
                    }
                
                    context.SaveChanges();
                    list.ForEach(x => x.AcceptChanges());
                }
            }
            catch (Exception ex)
            {

                throw BLExceptionHandler.HandleException(ex);
            }
        }

        public void DeleteSucursal(EntityID<Sucursal> sucursalEntityID)
        {
            try
            {
                using (var context = CreateNewContext())
                {
                    SucursalMgr mgr = new SucursalMgr(context, CallerUser, Empresa, Sucursal);
                    // The facade calls no SaveChanges here; the context is disposed as soon as the
                    // manager returns.
                    mgr.DeleteSucursal(sucursalEntityID);
                }
            }
            catch (Exception ex)
            {

                throw BLExceptionHandler.HandleException(ex);
            }
        }

        public void RecoverSucursal(long sucursalID)
        {

            try
            {
                using (var context = CreateNewContext())
                {
                    SucursalMgr mgr = new SucursalMgr(context, CallerUser, Empresa, Sucursal);

                    // The raw ID is wrapped in an EntityID before it goes to the manager. As in
                    // DeleteSucursal, the facade calls no SaveChanges.
                    mgr.RecoverSucursal(new EntityID<Sucursal>(sucursalID));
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
