/*
 * Product-related facade operations: SKU generation, saving SKUs with their components, barcodes,
 * stock-level configuration, SKUSucursal lookup, and saving payment types and terms. Writes open a
 * context with CreateNewContext, mostly delegate to a ProductoMgr built with CallerUser, Empresa
 * and Sucursal, and commit with SaveChanges. Reads take an optional QueryHelper through GetContext
 * and release the context with DisposeIfNeeded in finally. Failures are routed through
 * BLExceptionHandler.HandleException, and the exception it returns is thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Objects;

using MileLio.Entities;
using MileLio.Commons.Interfaces;
using MileLio.Common.BL.Utils;
using MileLio.Commons.Utils;
using MileLio.Common.BL.ParamObjects;
using MileLio.Server.BL.ParamObjects;

namespace MileLio.Server.BL
{
    public partial class ServerFacade
    {
        #region SKU

        /// <summary>
        /// This is a pure pass-through to ProductoMgr. DisposeIfNeeded, called with the same
        /// QueryHelper, handles the context afterwards.
        /// </summary>
        public List<SKU> GenerateSKUsFromCombinations(int cantSKUs, int cantValoresPerSKU, List<ISTEntity> valores, bool skusContabilizanStock, EntityID<Temporada> temporada, bool productoRequiereTalle, QueryHelper qHelper = null)
        {

            var ctx = GetContext(qHelper);


            try
            {

                var pMgr = new ProductoMgr(ctx, CallerUser, Empresa, Sucursal);
                return pMgr.GenerateSKUsFromCombinations(cantSKUs, cantValoresPerSKU, valores, skusContabilizanStock, temporada, productoRequiereTalle);

            }
            catch (Exception ex)
            {

                throw BLExceptionHandler.HandleException(ex);
            }
            finally { DisposeIfNeeded(qHelper, ctx); }
        }


        #endregion

        #region SKUEmpresa

        /// <summary>
        /// The method makes up to three commits: the SKU first, then added components, then removed
        /// components in a second context. Because there is no surrounding transaction, a failure
        /// in a later step leaves the earlier commits stored.
        /// </summary>
        public void SaveSKUEmpresa(SKUEmpresa sku, List<SKUComponente> componentes)
        {
            try
            {

                using (var ctx = CreateNewContext())
                {
                    var pMgr = new ProductoMgr(ctx, CallerUser, Empresa, Sucursal);
                    pMgr.SaveSKUEmpresa(sku);
                    ctx.SaveChanges();

                    // Save componentes SKU
                    if (componentes != null)
                    {
                        // A null componentes leaves stored components untouched. Stored components
                        // missing from the new list become deletions keyed by ID, and unsaved ones
                        // are left out because they have no row. Example: stored A and B with a
                        // new list of B and C gives a toDelete holding A's ID and a toAdd holding
                        // C.
                        var toDelete = sku.Componentes
                                            .Except(componentes)
                                            .Where(x => !x.IsNewEntity())
                                            .Select(x => x.IDSKUEmpresaComponente)
                                            .ToList();
                        
                        var toAdd = componentes.Except(sku.Componentes).ToList();
                        foreach (var c in toAdd)
                        {
                            ctx.ApplyChanges(c);
                        }
                        // The added components are committed on the main context before any
                        // deletion runs.
                        ctx.SaveChanges();

                        if (toDelete.Any())
                        {
                            // Deletions reload the rows by ID in a separate context and delete
                            // those, committed by their own SaveChanges.
                            using (var tempCtx = CreateNewContext())
                            {
                                var toRemoveFromDB = tempCtx.EmptySKUComponenteSet.Where(x => toDelete.Contains(x.IDSKUEmpresaComponente)).ToList();
                                foreach (var rem in toRemoveFromDB)
                                {
                                    tempCtx.DeleteObject(rem);
                                }

                                tempCtx.SaveChanges();
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {

                throw BLExceptionHandler.HandleException(ex, sku);
            }
        }
        #endregion

        #region CodigosBarraSKU

        public void SaveCodigosBarra(List<SKUEmpresaCodigo> skus)
        {
            try
            {

                using (var ctx = CreateNewContext())
                {
                    var pMgr = new ProductoMgr(ctx, CallerUser, Empresa, Sucursal);
                    pMgr.SaveCodigosBarra(skus);
                    ctx.SaveChanges();
                }
            }
            catch (Exception ex)
            {

                throw BLExceptionHandler.HandleException(ex);
            }
        }

        #endregion

        #region Configuracion Nivel Stock

        public void SaveConfiguracionNivelStock(ProductoFilterParam filter, List<SKUNivelStock> data, 
            List<Calidad> allCalidades, List<UnidadGestion> allUnidadesGestionFiltradas)
        {
            try
            {
                using (var ctx = CreateNewContext())
                {
                    var pMgr = new ProductoMgr(ctx, CallerUser, Empresa, Sucursal);
                    pMgr.SaveConfiguracionNivelStock(filter, data, allCalidades, allUnidadesGestionFiltradas);
                    int affecteds = ctx.SaveChanges();
                }
            }
            catch (Exception ex)
            {

                throw BLExceptionHandler.HandleException(ex);
            }
        }

        #endregion

        #region SKUSucursal

        /// <summary>
        /// SKUSucursal rows are fetched in pages of SKU IDs, each page filtered by the given
        /// sucursal IDs.
        /// </summary>
        public List<SKUSucursal> GetSKUsSucursal(List<long> idsSkus,
            List<long> idsSucursales, QueryHelper qHelper = null)
        {
            var ctx = GetContext(qHelper);

            try
            {
                // The result is discarded; this query only loads the matching Sucursal rows into
                // the context.
                ctx.EmptySucursalSet.Where(x => idsSucursales.Contains(x.IDSucursal)).ToList();
                // This query is deferred, so nothing executes here. Each page below adds its own
                // SKU filter and runs it.
                var byIDsSucursal = ctx.EmptySKUSucursalSet.Where(x => idsSucursales.Contains(x.IDSucursal));

                List<SKUSucursal> toRet = new List<SKUSucursal>();
                // The page size comes from the ContainsQueryMax property, and int.Parse throws if
                // it is missing or not numeric. A value of 0 makes the first page empty, so an
                // empty list is returned.
                int maxPerQuery = int.Parse(PropertiesManager.GetStaticApplicationProperty("ContainsQueryMax"));
                int currentPage = 0;

                // Duplicate IDs are removed so the same ID cannot land on two pages.
                idsSkus = idsSkus.Distinct().ToList();
                bool stop = false;
                while (!stop)
                {
                    // Example: 2,500 distinct IDs with a page size of 1,000 give pages of 1,000,
                    // 1,000 and 500. The fourth page is empty and ends the loop, so three queries
                    // run; an empty idsSkus runs none.
                    var idsSkuEmpresaToFilter = idsSkus.Skip(currentPage * maxPerQuery).Take(maxPerQuery).ToList();
                    currentPage++;
                    if (idsSkuEmpresaToFilter != null && idsSkuEmpresaToFilter.Any())
                        toRet.AddRange(byIDsSucursal
                                .Where(x => idsSkuEmpresaToFilter.Contains(x.IDSKUEmpresa))
                                .ToList());
                    else
                        stop = true;
                }
                return toRet;
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
            finally { DisposeIfNeeded(qHelper, ctx); }
        }
        #endregion

        #region Tipo Medio Pago

        /// <summary>
        /// AcceptChanges follows a successful SaveChanges only, so a failed save keeps the entity's
        /// pending changes.
        /// </summary>
        public void SaveTipoMedioPago(TipoMedioPago e)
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

        #region Termino Pago

        /// <summary>
        /// This uses the same apply, save and accept sequence as SaveTipoMedioPago, with the entity
        /// passed to the exception handler.
        /// </summary>
        public void SaveTerminoPago(TerminoPago e)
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
