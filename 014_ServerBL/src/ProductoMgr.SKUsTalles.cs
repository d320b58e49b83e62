/*
 * Stages SKU-related changes on the shared Context: barcode edits, deletion of an SKU and its
 * SKUEmpresa rows, per-branch stock levels for filtered SKUs, and saving or deleting a Talle. Each
 * method only stages changes through ApplyChanges or DeleteObject and none of them commits.
 * DeleteSKU deletes every child SKUEmpresa through DeleteSKUEmpresa before marking the SKU itself.
 * DeleteSKUEmpresa refuses with an informative BusinessException while any dependent record
 * exists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Entities;
using MileLio.Commons.Utils;
using System.Data;
using System.Data.Objects;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Properties;
using MileLio.Common.BL.ParamObjects;
using MileLio.Server.BL.ParamObjects;
using MileLio.Common.BL;
using System.Transactions;

namespace MileLio.Server.BL
{
    internal partial class ProductoMgr : ServerBLManager
    {
        /// <summary>
        /// Only SKUs flagged IsModified, and within them only barcodes flagged IsModified, are
        /// processed. Stored barcodes are updated or deleted, and new ones are inserted.
        /// </summary>
        internal void SaveCodigosBarra(List<SKUEmpresaCodigo> skus)
        {
            // skusModified is a deferred query. It is enumerated once to build the ID list and
            // again in the loop, so both passes see the same filter over skus.
            var skusModified = skus.Where(x => x.IsModified);
            var skusModifiedIDs = skusModified.Select(x => x.IDSKUEmpresa);

            // Loads every stored barcode of the modified SKUs in one query, so the loop can find
            // each one in memory instead of querying per barcode.
            var codigosAModificar = Context.EmptyCodigoBarraSet.Where(x => skusModifiedIDs.Contains(x.IDSKUEmpresa)).ToList();

            foreach (var sku in skusModified)
            {
                foreach (var codigo in sku.CodigosBarra.Where(x => x.IsModified))
                {
                    if (codigo.IDCodigoBarras > 0)
                    {
                        // Single throws if the barcode ID is not among the loaded rows. For
                        // example, a barcode whose stored row belongs to an SKU not flagged
                        // IsModified would throw.
                        CodigoBarra codBarra =
                            codigosAModificar.Single(x => x.IDCodigoBarra == codigo.IDCodigoBarras);
                        // Blank or whitespace-only text means removal. For example, "  " deletes
                        // the stored row instead of saving an empty code.
                        if (StringUtils.IsNullOrWhiteSpace(codigo.CodigoBarras))
                            Context.DeleteObject(codBarra);
                        else
                        {
                            codBarra.CodigoBarras = codigo.CodigoBarras.Trim();
                            Context.ApplyChanges(codBarra);
                        }
                    }
                    else
                    {
                        // A non-positive ID marks a barcode not yet stored. It is attached to the
                        // owning SKU through IDSKUEmpresa.
                        var entityCodBarra = new CodigoBarra
                        {
                            CodigoBarras = codigo.CodigoBarras,
                            IDSKUEmpresa = sku.IDSKUEmpresa
                        };
                        Context.ApplyChanges(entityCodBarra);
                    }
                }
            }
        }



        /// <summary>
        /// A null ID throws, and an unknown ID returns without doing anything.
        /// </summary>
        internal void DeleteSKU(EntityID<SKU> skuID)
        {
            //Si se borra el sku, se borran SKUEmpresa y sus movimientos de stock

            if (skuID == null)
                throw new ArgumentNullException("skuID");

            // Include loads SKUsEmpresa eagerly, so the child IDs are available without a further
            // load.
            SKU sku = Context.EmptySKUSet
                .Include(x => x.SKUsEmpresa)
                .Where(x => x.IDSKU == skuID.ID).FirstOrDefault();

            if (sku == null)
                return;

            // The IDs are copied into a list first, so deleting children does not change the
            // collection being iterated.
            List<EntityID<SKUEmpresa>> skuEmpresasIDs = sku.SKUsEmpresa.Select
                (x => IDsHelper.GetEntityID(x)).ToList();
            foreach (EntityID<SKUEmpresa> skuEmpresaID in skuEmpresasIDs)
            {
                DeleteSKUEmpresa(skuEmpresaID);
            }

            // The SKU is marked only after every child has passed its checks. If a later child
            // throws, children handled before it are already staged as deleted on Context.
            Context.DeleteObject(sku);
            Context.ApplyChanges<SKU>(sku);
        }

        /// <summary>
        /// Deletes one SKUEmpresa only when all 17 related collections checked below are empty.
        /// Every check throws the same informative message, so the caller cannot tell which
        /// relation blocked the deletion.
        /// </summary>
        internal void DeleteSKUEmpresa(EntityID<SKUEmpresa> skuEmpresaID)
        {
            //Si se borra el skuEmpresa, se borran tb sus movimientos de stock
            if (skuEmpresaID == null)
                throw new ArgumentNullException("skuID");

            SKUEmpresa skuEmpresa = Context.EmptySKUEmpresaSet
                .Where(x => x.IDSKUEmpresa == skuEmpresaID.ID).FirstOrDefault();

            if (skuEmpresa == null)
                return;

            // Each collection is loaded only if it is still null and is then tested. The first
            // non-empty one throws, so collections after it are never loaded.
            Context.LoadPropertiesIfNull(skuEmpresa, x => x.MovimientosStock);
            if (skuEmpresa.MovimientosStock.Any())
                throw new BusinessException
                    (ExceptionsMsgs.DeleteSKU_SKUUsado, ExceptionType.Informative);

            Context.LoadPropertiesIfNull(skuEmpresa, x => x.SurtidosLineas);
            if (skuEmpresa.SurtidosLineas.Any())
                throw new BusinessException
                    (ExceptionsMsgs.DeleteSKU_SKUUsado, ExceptionType.Informative);

            Context.LoadPropertiesIfNull(skuEmpresa, x => x.Sucursales);
            if (skuEmpresa.Sucursales.Any())
                throw new BusinessException
                    (ExceptionsMsgs.DeleteSKU_SKUUsado, ExceptionType.Informative);

            Context.LoadPropertiesIfNull(skuEmpresa, x => x.StockCierres);
            if (skuEmpresa.StockCierres.Any())
                throw new BusinessException
                    (ExceptionsMsgs.DeleteSKU_SKUUsado, ExceptionType.Informative);

            Context.LoadPropertiesIfNull(skuEmpresa, x => x.SKUsOrden);
            if (skuEmpresa.SKUsOrden.Any())
                throw new BusinessException
                    (ExceptionsMsgs.DeleteSKU_SKUUsado, ExceptionType.Informative);

            Context.LoadPropertiesIfNull(skuEmpresa, x => x.ResumenesStockActual);
            if (skuEmpresa.ResumenesStockActual.Any())
                throw new BusinessException
                    (ExceptionsMsgs.DeleteSKU_SKUUsado, ExceptionType.Informative);

            Context.LoadPropertiesIfNull(skuEmpresa, x => x.ReservasMercaderia);
            if (skuEmpresa.ReservasMercaderia.Any())
                throw new BusinessException
                    (ExceptionsMsgs.DeleteSKU_SKUUsado, ExceptionType.Informative);

            Context.LoadPropertiesIfNull(skuEmpresa, x => x.RemitosLineas);
            if (skuEmpresa.RemitosLineas.Any())
                throw new BusinessException
                    (ExceptionsMsgs.DeleteSKU_SKUUsado, ExceptionType.Informative);

            Context.LoadPropertiesIfNull(skuEmpresa, x => x.PrestamosMercaderia);
            if (skuEmpresa.PrestamosMercaderia.Any())
                throw new BusinessException
                    (ExceptionsMsgs.DeleteSKU_SKUUsado, ExceptionType.Informative);

            Context.LoadPropertiesIfNull(skuEmpresa, x => x.Liquidaciones);
            if (skuEmpresa.Liquidaciones.Any())
                throw new BusinessException
                    (ExceptionsMsgs.DeleteSKU_SKUUsado, ExceptionType.Informative);

            Context.LoadPropertiesIfNull(skuEmpresa, x => x.Inventarios);
            if (skuEmpresa.Inventarios.Any())
                throw new BusinessException
                    (ExceptionsMsgs.DeleteSKU_SKUUsado, ExceptionType.Informative);

            Context.LoadPropertiesIfNull(skuEmpresa, x => x.InsumosOrden);
            if (skuEmpresa.InsumosOrden.Any())
                throw new BusinessException
                    (ExceptionsMsgs.DeleteSKU_SKUUsado, ExceptionType.Informative);

            Context.LoadPropertiesIfNull(skuEmpresa, x => x.Fallas);
            if (skuEmpresa.Fallas.Any())
                throw new BusinessException
                    (ExceptionsMsgs.DeleteSKU_SKUUsado, ExceptionType.Informative);

            Context.LoadPropertiesIfNull(skuEmpresa, x => x.FacturasLineas);
            if (skuEmpresa.FacturasLineas.Any())
                throw new BusinessException
                    (ExceptionsMsgs.DeleteSKU_SKUUsado, ExceptionType.Informative);

            Context.LoadPropertiesIfNull(skuEmpresa, x => x.EntregasParciales);
            if (skuEmpresa.EntregasParciales.Any())
                throw new BusinessException
                    (ExceptionsMsgs.DeleteSKU_SKUUsado, ExceptionType.Informative);

            Context.LoadPropertiesIfNull(skuEmpresa, x => x.CartonsSKUs);
            if (skuEmpresa.CartonsSKUs.Any())
                throw new BusinessException
                    (ExceptionsMsgs.DeleteSKU_SKUUsado, ExceptionType.Informative);

            Context.LoadPropertiesIfNull(skuEmpresa, x => x.AsuntosCliente);
            if (skuEmpresa.AsuntosCliente.Any())
                throw new BusinessException
                    (ExceptionsMsgs.DeleteSKU_SKUUsado, ExceptionType.Informative);

            // Reached only when none of the relations above holds any record.
            Context.DeleteObject(skuEmpresa);
            Context.ApplyChanges<SKUEmpresa>(skuEmpresa);
        }

        /// <summary>
        /// Applies the same order point, minimum and maximum per branch to every SKUEmpresa
        /// matching the filter. data must contain an entry of each of the three SKUNivelStockType
        /// values, because First throws when one is missing.
        /// </summary>
        internal void SaveConfiguracionNivelStock(ProductoFilterParam filter, List<SKUNivelStock> data, List<Calidad> allCalidades, List<UnidadGestion> allUnidadesGestion)
        {
            var skusEmpr = new ProductoCommonMgr(Context, CallerUser, Empresa, Sucursal).GetSKUsEmpresaByFilter(
                allCalidades, allUnidadesGestion, false, false, filter, (EntityID<ListaPrecio>)null, false, (EntityID<Sucursal>)null);

            // One query loads the existing SKUSucursal rows for all matched SKUs, so the loop can
            // match them in memory.
            var ids = skusEmpr.Select(x => x.ID).ToList();

            var skusSucursales = Context.EmptySKUSucursalSet.Where(x =>
                    ids.Contains(x.IDSKUEmpresa)).ToList();

            var puntosPedido = data.First(x => x.Type == SKUNivelStockType.PUNTO_PEDIDO);
            var minStock = data.First(x => x.Type == SKUNivelStockType.MIN_STOCK);
            var maxStock = data.First(x => x.Type == SKUNivelStockType.MAX_STOCK);

            foreach (var sku in skusEmpr)
            {
                // The branch set comes from the keys of data[0]. Each of the three entries must
                // hold a value for every one of those keys. For example, 3 matched SKUs and 2
                // branches give 6 SKUSucursal rows created or updated.
                foreach (var suc in data[0].Data.Keys)
                {
                    double pp = puntosPedido.Data[suc];
                    double min = minStock.Data[suc];
                    double max = maxStock.Data[suc];

                    // Rows are matched on both SKU and branch. A missing pair gets a new
                    // SKUSucursal holding only the two keys.
                    var skuSuc = skusSucursales.FirstOrDefault(x => x.IDSKUEmpresa == sku.ID && x.IDSucursal == suc.IDSucursal);
                    if (skuSuc == null)
                    {
                        skuSuc = new SKUSucursal
                        {
                            IDSKUEmpresa = sku.ID,
                            IDSucursal = suc.IDSucursal
                        };
                    }

                    // Tracking starts before the three values are assigned, so they are recorded
                    // as changes when ApplyChanges stages the entity.
                    skuSuc.StartTracking();
                    skuSuc.PuntoPedido = pp;
                    skuSuc.StockMaximo = max;
                    skuSuc.StockMinimo = min;

                    Context.ApplyChanges(skuSuc);
                }
            }
        }

        #region Talle

        /// <summary>
        /// Stages the Talle as it stands, with its own change state deciding whether it is inserted
        /// or updated.
        /// </summary>
        internal void SaveTalle(Talle e)
        {
            Context.ApplyChanges(e);
        }

        /// <summary>
        /// Refuses deletion while any SKU still references this Talle.
        /// </summary>
        internal void DeleteTalle(Talle e)
        {
            if (Context.EmptySKUSet.Any(x => x.IDTalle == e.ID))
                throw new BusinessException(ResourceHelper.GetExceptionMsg("CannotDeleteTalleWithSKUs"), ExceptionType.Informative);

            // Marking the entity deleted makes the following ApplyChanges stage a delete rather
            // than an update.
            e.MarkAsDeleted();
            Context.ApplyChanges(e);
        }
        #endregion

    }
}
