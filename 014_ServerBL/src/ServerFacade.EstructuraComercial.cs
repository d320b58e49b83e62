/*
 * Persistence and lookup entry points for commercial-structure catalogs: areas, management units,
 * document types, taxes, deposits, card data and card reconciliation. Write methods open their own
 * context with CreateNewContext and then take one of two routes. Some apply the entity's tracked
 * changes directly. Others delegate to a manager (ProductoMgr, DocumentoMgr, SucursalMgr,
 * ConfiguracionMgr, FacturacionMgr) built with CallerUser, Empresa and Sucursal. Either way, the
 * facade then commits with SaveChanges. Read methods that accept a QueryHelper get their context
 * from GetContext and release it through DisposeIfNeeded. Every exception goes through
 * BLExceptionHandler.HandleException, and the exception it returns is what gets thrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Objects;
using MileLio.Entities;
using MileLio.Commons.Interfaces;
using MileLio.Common.BL.Utils;
using MileLio.Commons.Utils;

using MileLio.Common.BL.ParamObjects;

namespace MileLio.Server.BL
{
    public partial class ServerFacade
    {
        #region Area

        /// <summary>
        /// This is the save pattern most entities here share: apply the entity's tracked changes to
        /// a fresh context, then save. AcceptChanges runs only after SaveChanges succeeds, so a
        /// failed save leaves the caller's pending changes on the entity for a retry.
        /// </summary>
        public void SaveArea(Area e)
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
               
                // The entity goes to the handler together with the exception, and callers receive
                // whatever exception the handler returns.
                throw BLExceptionHandler.HandleException(ex, e);
            }
        }

        #endregion

        #region EstructuraUnidadGestion

        public void SaveEstructuraUnidadGestion(EstructuraUnidadGestion e)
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

        #region UnidadGestion

        public void SaveUnidadGestion(UnidadGestion e)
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

        /// <summary>
        /// ProductoMgr stages the deletion on the new context and SaveChanges commits it. Unlike
        /// the save methods, nothing calls AcceptChanges on the entity afterwards.
        /// </summary>
        public void DeleteUnidadGestion(UnidadGestion e)
        {
            try
            {

                using (var ctx = CreateNewContext())
                {
                    var pMgr = new ProductoMgr(ctx, CallerUser, Empresa, Sucursal);
                    pMgr.DeleteUnidadGestion(e);

                    ctx.SaveChanges();
                }
            }
            catch (Exception ex)
            {

                throw BLExceptionHandler.HandleException(ex, e);
            }
        }

        #endregion

        #region CategoriaClienteRetail

        public void SaveCategoriaClienteRetail(CategoriaClienteRetail e)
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

        #region TipoDocumento

        /// <summary>
        /// DocumentoMgr prepares the changes in place of a direct ApplyChanges. The facade still
        /// owns the single SaveChanges and the AcceptChanges that follows it.
        /// </summary>
        public void SaveTipoDocumento(TipoDocumento e)
        {
            try
            {

                using (var ctx = CreateNewContext())
                {
                    var dMgr = new DocumentoMgr(ctx, CallerUser, Empresa, Sucursal);
                    dMgr.SaveTipoDocumento(e);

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

        #region Impuesto

        public void SaveImpuesto(Impuesto e)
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

        #region Deposito

        public void SaveDeposito(Deposito e)
        {
            try
            {

                using (var ctx = CreateNewContext())
                {
                    // BeginTransaction needs an open connection, so the connection is opened
                    // explicitly when the context has not already opened it.
                    if (ctx.Connection.State != ConnectionState.Open)
                        ctx.Connection.Open();
                    using (var trans = ctx.Connection.BeginTransaction())
                    {
                        var sMgr = new SucursalMgr(ctx, CallerUser, Empresa, Sucursal);
                        sMgr.SaveDeposito(e);

                        // This line is reached only if SucursalMgr.SaveDeposito returns normally.
                        // On an exception the transaction is disposed without a commit, which
                        // rolls it back. No SaveChanges is called at this level.
                        trans.Commit();
                    }

                }
            }
            catch (Exception ex)
            {

                throw BLExceptionHandler.HandleException(ex, e);
            }
        }

        /// <summary>
        /// The filters go to SucursalMgr unchanged, and the list is returned from inside the using
        /// block, before the context is disposed.
        /// </summary>
        public List<DepositoSelectionData> SearchDepositosByFields(string nombre, string codigo, EntityID<Sucursal> idSucursal)
        {
            try
            {

                using (var ctx = CreateNewContext())
                {
                    var sMgr = new SucursalMgr(ctx, CallerUser, Empresa, Sucursal);
                    return sMgr.SearchDepositosByFields(nombre, codigo, idSucursal);
                }
            }
            catch (Exception ex)
            {

                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// The context comes from GetContext with the optional QueryHelper. It is handed to
        /// DisposeIfNeeded in finally instead of a using block, so disposal is left to that call,
        /// which receives the same QueryHelper.
        /// </summary>
        public Deposito GetDeposito(string codigo, string nombre, QueryHelper qHelper = null)
        {
            var ctx = GetContext(qHelper);
            try
            {

                var sMgr = new SucursalMgr(ctx, CallerUser, Empresa, Sucursal);
                return sMgr.GetDeposito(codigo, nombre);

            }
            catch (Exception ex)
            {

                throw BLExceptionHandler.HandleException(ex);
            }
            finally { DisposeIfNeeded(qHelper, ctx); }
        }

        /// <summary>
        /// This method is static, so it uses none of CallerUser, Empresa or Sucursal. It creates no
        /// context and calls no SaveChanges; the name, order and counts pass to
        /// SucursalMgr.NewPasillo as given.
        /// </summary>
        public static void NewPasillo(Deposito deposito, string nombre, int orden, int cantEstanteriasDer, int cantEstanteriasIzq, int cantEstantes)
        {
            try
            {

                SucursalMgr.NewPasillo(deposito, nombre, orden, cantEstanteriasDer, cantEstanteriasIzq, cantEstantes);
            }
            catch (Exception ex)
            {

                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// This is the same static pass-through as NewPasillo, with no context and no save. The
        /// DepositoEstante returned by SucursalMgr.AddEstante goes back to the caller.
        /// </summary>
        public static DepositoEstante AddEstante(Deposito deposito, DepositoPasillo pasillo, DepositoEstanteria estanteria, int orden)
        {
            try
            {
                return SucursalMgr.AddEstante(deposito, pasillo, estanteria, orden);
            }
            catch (Exception ex)
            {

                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// This is a static pass-through to SucursalMgr.AddEstanteria with no context or save; the
        /// side and order are forwarded unchanged.
        /// </summary>
        public static DepositoEstanteria AddEstanteria(Deposito deposito, DepositoPasillo pasillo, Lado lado, int orden)
        {
            try
            {
                return SucursalMgr.AddEstanteria(deposito, pasillo, lado, orden);
            }
            catch (Exception ex)
            {

                throw BLExceptionHandler.HandleException(ex);
            }
        }

        #endregion

        #region TipoEmpleado

        public void SaveTipoEmpleado(TipoEmpleado e)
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

        #region ParametroReimpresion

        public void SaveParametroInstList(List<ParametroInst> insert, List<ParametroInst> delete)
        {
            try
            {
                using (var ctx = CreateNewContext())
                {
                    // Deletions are applied first. Each item is forced to the Deleted state before
                    // it is applied, so the caller does not need to mark items in delete.
                    foreach (var c in delete)
                    {
                        var temp = c;
                        temp.MarkAsDeleted();
                        ctx.ApplyChanges(temp);
                    }

                    foreach (var e in insert)
                    {
                        var temp = e;
                        // Items still in the Unchanged state are skipped, so the full list can be
                        // passed and only new or edited entries reach the context. Example: if
                        // insert holds one Added and two Unchanged items, only the Added one is
                        // applied.
                        if (temp.ChangeTracker.State != ObjectState.Unchanged)
                            ctx.ApplyChanges(temp);
                    }

                    // One SaveChanges covers both deletions and insertions. AcceptChanges then
                    // runs on every item of insert, skipped ones included, and never on the
                    // deleted items.
                    ctx.SaveChanges();
                    insert.ForEach(x => x.AcceptChanges());
                }
            }
            catch (Exception ex)
            {

                throw BLExceptionHandler.HandleException(ex);
            }
        }

        #endregion

        #region Motivos Reimpresion Documento

        public void SaveMotivoReimpresionDocumento(MotivoReimpresionDocumento e)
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

        #region TarjetaCredito

        /// <summary>
        /// Cards in tarjetasRemoved are forced to the Deleted state and applied before the
        /// remaining cards, and a single SaveChanges commits both groups.
        /// </summary>
        public void SaveTarjetaCreditoList(List<TarjetaCredito> tarjetas, List<TarjetaCredito> tarjetasRemoved)
        {
            try
            {
                using (var ctx = CreateNewContext())
                {
                    foreach (var t in tarjetasRemoved)
                    {
                        t.MarkAsDeleted();
                        ctx.ApplyChanges(t);
                    }

                    // Unlike SaveParametroInstList, every card in tarjetas is applied whatever its
                    // tracked state.
                    tarjetas.ForEach(x => ctx.ApplyChanges(x));

                    ctx.SaveChanges();
                    tarjetas.ForEach(x => x.AcceptChanges());
                }
            }
            catch (Exception ex)
            {

                throw BLExceptionHandler.HandleException(ex);
            }
        }

        #endregion

        #region IdentificacionTC

        /// <summary>
        /// This follows the same apply/save/accept pattern as SaveArea, except that the handler
        /// receives only the exception.
        /// </summary>
        public void SaveIdentificacionTarjetaBanco(IdentificacionTarjetaBanco e)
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

                throw BLExceptionHandler.HandleException(ex);
            }
        }

        #endregion

        #region Conciliacion

        /// <summary>
        /// The result comes from ConfiguracionMgr on a context that is disposed as soon as the
        /// method returns.
        /// </summary>
        public List<IConcileableTC> GetDllsConciliacionTC()
        {

            try
            {

                using (var ctx = CreateNewContext())
                {
                    var mgr = new ConfiguracionMgr(ctx, CallerUser, Empresa, Sucursal);
                    return mgr.GetDllsConciliacionTC();
                }
            }
            catch (Exception ex)
            {

                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// This returns the pair of lists FacturacionMgr builds from the filters. The nullable
        /// fechaDesde and fechaHasta are passed as given, and the context is handled as in
        /// GetDeposito.
        /// </summary>
        public Tuple<List<CuponesConciliacion>, List<CuponesConciliacion>> GetCuponesConciliacion(
            List<TipoConciliacion> tiposConciliacion, DateTime? fechaDesde, DateTime? fechaHasta,
            Moneda moneda, List<TarjetaCredito> tarjetas, Sucursal sucursal, POS pos, QueryHelper qHelper = null)
        {
            var ctx = GetContext(qHelper);

            try
            {
                var mgr = new FacturacionMgr(ctx, CallerUser, Empresa, Sucursal);
                return mgr.GetCuponesConciliacion(tiposConciliacion, fechaDesde, fechaHasta, moneda, tarjetas, sucursal, pos);

            }
            catch (Exception ex)
            {

                throw BLExceptionHandler.HandleException(ex);
            }
            finally { DisposeIfNeeded(qHelper, ctx); }
        }

        /// <summary>
        /// The count from ConfiguracionMgr is returned only after SaveChanges succeeds. If saving
        /// fails, the count is lost and the handler's exception is thrown instead.
        /// </summary>
        public int LeerArchivosConciliacion(TarjetaCredito tarjeta, IConcileableTC formato, string dir)
        {
            try
            {

                using (var ctx = CreateNewContext())
                {
                    var mgr = new ConfiguracionMgr(ctx, CallerUser, Empresa, Sucursal);
                    int count = mgr.LeerArchivosConciliacion(tarjeta, formato, dir);
                    ctx.SaveChanges();

                    return count;
                }
            }
            catch (Exception ex)
            {

                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// FacturacionMgr stages both lists on the context and one SaveChanges commits them. No
        /// AcceptChanges is called on the passed objects.
        /// </summary>
        public void SaveConciliacion(List<CuponesConciliacion> changes, List<CuponesConciliacion> toDelete)
        {
            try
            {

                using (var ctx = CreateNewContext())
                {
                    var mgr = new FacturacionMgr(ctx, CallerUser, Empresa, Sucursal);
                    mgr.SaveConciliacion(changes, toDelete);

                    var affected = ctx.SaveChanges();
                }
            }
            catch (Exception ex)
            {

                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// This works on selection-data objects rather than entities, so nothing is accepted
        /// afterwards. FacturacionMgr stages the change and one SaveChanges commits it.
        /// </summary>
        public void ChangeTipoAutorizacionTCExterna(FacturaSelectionData factura, FacturaSelectionData.FacturaMedioPagoSelectionData medioPago, bool autorizacionManual)
        {
            try
            {

                using (var ctx = CreateNewContext())
                {

                    var mgr = new FacturacionMgr(ctx, CallerUser, Empresa, Sucursal);
                    mgr.ChangeTipoAutorizacionTCExterna(factura, medioPago, autorizacionManual);

                    var affected = ctx.SaveChanges();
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
