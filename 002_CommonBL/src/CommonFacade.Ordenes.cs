/*
 * Order operations for the business layer: saving an order and its partial deliveries, deleting an
 * order, and reading a branch's objectives. Each public method opens a new context and builds a
 * StockCommonMgr or SucursalCommonMgr from that context plus CallerUser, Empresa and Sucursal,
 * which applies the business rules. The two save methods load the stored entity, snapshot it, copy
 * the UI values onto it, and let the manager compare the snapshot with the edited entity. For
 * writes, SaveChanges then runs on that same context. Any exception is passed to
 * BLExceptionHandler.HandleException and the exception it returns is thrown.
 */
using System;
using System.Collections.Generic;
using MileLio.Entities;
using MileLio.Commons.Exceptions;
using System.Linq.Expressions;
using System.Data.Objects;
using System.Data;
using MileLio.Common.BL.Utils;
using System.Linq;
using DevExpress.XtraReports.UI;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;
using MileLio.Server.BL.Model.ReportsDTO;
using MileLio.Server.BL;
using System.Data.EntityClient;
using System.Data.SqlClient;

namespace MileLio.Common.BL
{
    public partial class CommonFacade
    {
        #region Orden_Save

        public void SaveOrden(Orden ordenUI, bool esRemitoIngreso)
        {
            Orden dbOrden;
            Orden cloneDBOrden;

            try
            {
                using (var ctx = CreateNewContext())
                {
                    // A new order has no stored version, so the manager receives null as the
                    // previous state.
                    if (ordenUI.IsNewEntity())
                    {
                        dbOrden = new Orden();
                        cloneDBOrden = null;
                    }
                    else
                    {
                        // Loads the order with its SKUs and their SKUEmpresa, and its partial
                        // deliveries with their Proveedor and SKUs, so the snapshot and the
                        // manager see the whole graph from this one query.
                        dbOrden = ctx.EmptyOrdenSet.Include(x => x.SKUs[0].SKUEmpresa).Include(x => x.EntregasParciales[0].Proveedor).Include(x => x.EntregasParciales[0].SKUs)
                            .SingleOrDefault(x => x.IDOrden == ordenUI.ID);

                        if (dbOrden == null)
                            throw new EntityNotFoundException(typeof(Orden), ordenUI.ID);

                        // The snapshot is taken before any UI value is copied, so it holds the
                        // stored state for comparison.
                        cloneDBOrden = new Orden();
                        dbOrden.CopyTo(cloneDBOrden);
                    }

                    // The returned changes hold the added and removed SKUs, deliveries and
                    // delivery SKUs; they go to the manager and are used again below.
                    OrdenCloneReturn changes = ordenUI.CopyTo(dbOrden);
                    dbOrden.StartTracking();

                    var common = new StockCommonMgr(ctx, CallerUser, Empresa, Sucursal);
                    common.SaveOrden(dbOrden, esRemitoIngreso, cloneDBOrden, changes);

                    // After the manager has run and before SaveChanges, each added or removed item
                    // calls CopyEssentialsTo with dbOrden.
                    changes.SKUsNuevos.ForEach(x => x.CopyEssentialsTo(dbOrden));
                    changes.SKUsBorrados.ForEach(x => x.CopyEssentialsTo(dbOrden));

                    changes.EntregasNuevas.ForEach(x => x.CopyEssentialsTo(dbOrden));
                    changes.EntregasBorradas.ForEach(x => x.CopyEssentialsTo(dbOrden));

                    changes.EntregaSKUsNuevos.ForEach(x => x.CopyEssentialsTo(dbOrden));
                    changes.EntregaSKUsBorrados.ForEach(x => x.CopyEssentialsTo(dbOrden));

                    int numChanges = ctx.SaveChanges();

                    // Runs after SaveChanges, so values set by the manager or the store reach the
                    // caller's object.
                    dbOrden.CopyTo(ordenUI);
                }
            }
            catch (Exception e)
            {
                // The UI entity is passed along with the exception for the handler to use.
                throw BLExceptionHandler.HandleException(e, ordenUI);
            }
        }

        #endregion

        #region OrdenEntregaParcial_Save

        public void SaveOrdenEntregaParcial(OrdenEntregaParcial entregaUI)
        {
            try
            {
                using (var ctx = CreateNewContext())
                {
                    // An unknown ID ends with EntityNotFoundException, the same as an unknown ID
                    // in SaveOrden.
                    var entregaDB = ctx.EmptyOrdenEntregaParcialSet.Include(x => x.Orden.SKUs).Include(x => x.Orden.EntregasParciales[0].SKUs).Include(x => x.SKUs[0].SKUEmpresa)
                        .Where(x => x.IDOrdenEntregaParcial == entregaUI.ID).FirstOrDefault();

                    if (entregaDB == null)
                        throw new EntityNotFoundException(typeof(OrdenEntregaParcial), entregaUI.ID);

                    var entregaDBClone = new OrdenEntregaParcial();
                    entregaDB.CopyTo(entregaDBClone);

                    // Unlike SaveOrden, the two returned SKU lists call CopyEssentialsTo before
                    // tracking starts and before the manager runs.
                    var skusOnUI = entregaUI.CopyTo(entregaDB);
                    skusOnUI.Item1.ForEach(x => x.CopyEssentialsTo(entregaDB));
                    skusOnUI.Item2.ForEach(x => x.CopyEssentialsTo(entregaDB));

                    entregaDB.StartTracking();

                    var stockCommonMgr = new StockCommonMgr(ctx, CallerUser, Empresa, Sucursal);
                    // The manager receives both the edited entity and the snapshot taken before
                    // the UI values were copied.
                    stockCommonMgr.SaveOrdenEntregaParcial(entregaDB, entregaDBClone);

                    int numChanches = ctx.SaveChanges();

                    entregaDB.CopyTo(entregaUI);
                }
            }
            catch (Exception e)
            {
                throw BLExceptionHandler.HandleException(e, entregaUI);
            }
        }
        #endregion

        #region Orden_Delete

        public void DeleteOrden(EntityID<Orden> ordenID)
        {
            try
            {
                using (var ctx = CreateNewContext())
                {
                    var common = new StockCommonMgr(ctx, CallerUser, Empresa, Sucursal);
                    // Lookup and removal are left to the manager; they become effective only
                    // through the SaveChanges on the same context below.
                    common.DeleteOrden(ordenID);
                    ctx.SaveChanges();
                }
            }
            catch (Exception e)
            {
                // The type name is passed in place of an entity.
                throw BLExceptionHandler.HandleException(e, typeof(Orden).Name);
            }
        }
        #endregion

        #region Objetivo_GetLast
        public List<RptObjetivoSucursal> GetObjetivosActualesSucursal(EntityID<Sucursal> sucursal, bool includeObjetivoDiario)
        {
            try
            {
                using (var ctx = CreateNewContext())
                {
                    var suc = new SucursalCommonMgr(ctx, CallerUser, Empresa, Sucursal);

                    // The sucursal argument picks the branch that is queried and is separate from
                    // the Sucursal the manager is built with.
                    return suc.GetObjetivosActualesSucursal(sucursal, includeObjetivoDiario);
                }
            }
            catch (Exception e)
            {
                throw BLExceptionHandler.HandleException(e);
            }
        }
        #endregion

        #region Objetivo_GetNombresObjetivos
        public List<string> GetNombresObjetivos()
        {
            try
            {
                using (var ctx = CreateNewContext())
                {
                    var suc = new SucursalCommonMgr(ctx, CallerUser, Empresa, Sucursal);
                    return suc.GetNombresObjetivos();
                }
            }
            catch (Exception e)
            {
                throw BLExceptionHandler.HandleException(e);
            }
        }
        #endregion
    }
}
