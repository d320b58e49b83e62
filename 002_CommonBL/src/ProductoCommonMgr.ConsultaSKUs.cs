/*
 * Finds a company's SKUs that match a product filter and returns them as selection data. It builds
 * one query over the SKU info view from text, category-value, management-unit, quality, size,
 * season and state criteria. Long lists of SKU-empresa ids or barcodes are then split into
 * batches, and the query is run once for each pair of batches. Each batch's rows are grouped and
 * mapped with CrearSKUEmpresaSelectionData, and the results are appended in batch order. The
 * filter's id and barcode lists are deduplicated in place, so the caller's filter object is
 * changed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Entities;
using MileLio.Commons.Utils;
using System.Data.SqlTypes;
using System.Data.Objects;
using MileLio.Commons.Exceptions;
using MileLio.Entities.Utils;
using MileLio.Common.BL.ParamObjects;
using System.Linq.Expressions;

namespace MileLio.Common.BL
{
    public partial class ProductoCommonMgr : BLManager
    {
        private List<Entities.SKUEmpresaSelectionData> GetSKUsEmpresaByFilterSinCategorias(List<Calidad> calidadesFiltrar, List<UnidadGestion> allUnidadesGestionFiltradas, ProductoFilterParam filter = null)
        {
            if (filter == null) filter = new ProductoFilterParam();
            // When a management unit is requested, the full unit list is needed to resolve its
            // descendants. Passing null with no unit means no unit restriction at all.
            if (allUnidadesGestionFiltradas == null && filter.UnidadGestion != null) throw new ErrorDeProgramacionException("allUnidadesGestionFiltradas debe ser distinto de NULL, si no se desea filtrar, se deben pasar todas");
            if (calidadesFiltrar == null) calidadesFiltrar = new List<Calidad>();

            // This is the ratio of matching rows to list entries above which a long id or barcode
            // list is actually applied in batches.
            double porcentajeMinimo = 2.5;
            // The batch size comes from configuration. int.Parse throws if the property is not an
            // integer.
            int cantCodBarrasMaxBatch = int.Parse(PropertiesManager.GetStaticApplicationProperty("ContainsQueryMax"));

            var idValoresFilters = filter.Filters.Select(x => x.IDValorCategoria).ToList();
            
            // Obtener ids unidad gestion descendientes
            var idsUnidadesGestion = GetDescendingIDsUnidadGestionArray(filter.UnidadGestion, allUnidadesGestionFiltradas);

            var idsCalidadesFiltrar = calidadesFiltrar.Select(y => y.ID).ToList();

            #region Querie

            // These flags are true when the criterion is absent, so the !flag checks further down
            // apply it only when it was given.
            var filterTalle = filter.Talle == null;
            var filterCalidad = filter.Calidad == null;
            var filterTemporada = filter.Temporada == null;

            var empTallesDic = Context._EmptyTalleSet.ToDictionary(x => x.IDTalle);
            
            ObjectQuery<ALL_SKU_INFO> prodQueryBase = null;
            // With no global search text, the barcode, name and internal code criteria narrow the
            // query in turn. Otherwise the single text is matched against any of those same three
            // columns.
            if (StringUtils.IsNullOrWhiteSpace(filter.BusquedaTodosLosCampos))
            {
                prodQueryBase = Context.ALL_SKU_INFO
                   .PropertyStartsWithUsingLikeIgnoreCase("Codigo_Barras", filter.CodigoBarraSKU)
                   .PropertyStartsWithUsingLikeIgnoreCase("Nombre_Producto", filter.Nombre)
                   .PropertyStartsWithUsingLikeIgnoreCase("Codigo_Interno", filter.CodigoInternoProducto);
            }
            else
            {
                prodQueryBase = Context.ALL_SKU_INFO
                    .PropertiesWithORStartsWithUsingLikeIgnoreCase(filter.BusquedaTodosLosCampos, "Codigo_Barras", "Nombre_Producto", "Codigo_Interno");
            }

            var prodQueryEx = prodQueryBase
            .Join(Context.CreateObjectSet<SKU>(), p => p.ID_SKU, sku => sku.IDSKU, (p, sku) => new { p, sku })
            .Where((h => h.p.ID_Empresa == Empresa.IDEmpresa && !idValoresFilters.Except(h.sku.Valores.Select(g => g.IDValorCategoria)).Except(h.sku.Producto.ValoresCategoria.Select(g => g.IDValorCategoria)).Any()));

            var prodQuery = prodQueryEx.Select(h => h.p);

            if (filter.IDProducto.HasValue) prodQuery = prodQuery.Where(x => x.ID_Producto == filter.IDProducto.Value);
            // An empty id array here matches nothing, which differs from passing null.
            if (allUnidadesGestionFiltradas != null) prodQuery = prodQuery.Where(x => idsUnidadesGestion.Contains(x.ID_Unidad_Gestion));
            // A null or empty quality list adds no quality restriction.
            if (!StringUtils.IsEmpty(calidadesFiltrar)) prodQuery = prodQuery.Where(x => idsCalidadesFiltrar.Contains(x.ID_Calidad));
            if (!filterTalle) prodQuery = prodQuery.Where(skuEmp => skuEmp.ID_Talle == filter.Talle.IDTalle);
            if (!filterCalidad) prodQuery = prodQuery.Where(skuEmp => skuEmp.ID_Calidad == filter.Calidad.IDCalidad);
            if (!filterTemporada) prodQuery = prodQuery.Where(skuEmp => skuEmp.ID_Temporada == filter.Temporada.IDTemporada);

            //// Añadimos los filtros dependiendo de los parametros dados
            if (!filter.IncluirInactivos) prodQuery = prodQuery.Where(skuEmp => skuEmp.Activo == true);

            if (filter.ALiquidar != null) prodQuery = prodQuery.Where(skuEmp => skuEmp.A_Liquidar == filter.ALiquidar.Value);

            if (filter.Temporalidad != null) prodQuery = prodQuery.Where(skuEmp => skuEmp.tTemporalidad == (int)filter.Temporalidad.Value);

            if (filter.TipoProducto != null) prodQuery = prodQuery.Where(skuEmp => skuEmp.ID_Tipo_Producto == filter.TipoProducto.IDTipoProducto);

            /*
                Son 2 condiciones super pesadas de ejecutar,asi que se hace un pequeño parche para que solo se ejecuten en caso de que no se haya cumplido una de las 2 busquedas pesadas anteriores
             */
            if (!filter.IdsSKUsEmpresa.Any() && !filter.CodigosBarras.Any())
                prodQuery = prodQuery.Where(skuEmp => skuEmp.Borrado_Producto == false && skuEmp.Borrado_SKU_EMPRESA == false);

            

            // Deduplicating means each row, having one SKU-empresa id and one barcode, can match
            // at most one batch pair, so batches do not repeat rows.
            filter.IdsSKUsEmpresa = filter.IdsSKUsEmpresa.Distinct().ToList();
            filter.CodigosBarras = filter.CodigosBarras.Distinct().ToList();

            #endregion

            List<Entities.SKUEmpresaSelectionData> allResults = new List<Entities.SKUEmpresaSelectionData>();

            int idsSkuEmpresaOffset = 0;
            int codBarrasOffset = 0;
            List<long> idsSkuEmpresaToFilter = null;
            List<string> codBarrasToFilter = null;
            bool booleanCheck = false;
            int idsSkuEmpresaAndCodigosCount = 0;

            // The unbatched row count is queried only when a list exceeds one batch. Otherwise it
            // stays 0 and both lists are batched.
            if (filter.IdsSKUsEmpresa.Count > cantCodBarrasMaxBatch || filter.CodigosBarras.Count > cantCodBarrasMaxBatch) 
                idsSkuEmpresaAndCodigosCount = prodQuery.Count();

            // For example, 1000 matching rows against 300 ids gives 3.33 > 2.5, so the ids are
            // batched. With 500 rows the ratio is 1.67, and the id list is not applied at all. An
            // empty list divides to infinity and counts as forced.
            var filterByListOfIdsForced = idsSkuEmpresaAndCodigosCount == 0 || ((double)idsSkuEmpresaAndCodigosCount / filter.IdsSKUsEmpresa.Count) > porcentajeMinimo; 
            var filterByListOfCodeBarsForced = idsSkuEmpresaAndCodigosCount == 0 || ((double)idsSkuEmpresaAndCodigosCount / filter.CodigosBarras.Count) > porcentajeMinimo;
            // This is a ceiling division with a floor of one pass. For example, 2500 ids with a
            // batch size of 1000 gives (2500+999)/1000 = 3 batches.
            int idsBatchCount = filterByListOfIdsForced ? Math.Max(1, (filter.IdsSKUsEmpresa.Count + cantCodBarrasMaxBatch - 1) / cantCodBarrasMaxBatch) : 1;
            int codBarrasBatchCount = filterByListOfCodeBarsForced ? Math.Max(1, (filter.CodigosBarras.Count + cantCodBarrasMaxBatch - 1) / cantCodBarrasMaxBatch) : 1;
            do
            {
                // Each pass starts from the shared base query, so the Where clauses of earlier
                // batches do not pile up.
                var prodQueryCp = prodQuery;

                if (filterByListOfIdsForced)
	                idsSkuEmpresaToFilter = filter.IdsSKUsEmpresa.Skip((idsSkuEmpresaOffset / codBarrasBatchCount) * cantCodBarrasMaxBatch).Take(cantCodBarrasMaxBatch).ToList();
                idsSkuEmpresaOffset++;
                // When the list is not forced the variable stays null, so no id restriction is
                // added.
                if (idsSkuEmpresaToFilter != null && idsSkuEmpresaToFilter.Any())
                    prodQueryCp = prodQueryCp.Where(x => idsSkuEmpresaToFilter.Contains(x.ID_SKU_Empresa));

                if (filterByListOfCodeBarsForced)
	                codBarrasToFilter = filter.CodigosBarras.Skip((codBarrasOffset % codBarrasBatchCount) * cantCodBarrasMaxBatch).Take(cantCodBarrasMaxBatch).ToList();
                codBarrasOffset++;
                if (codBarrasToFilter != null && codBarrasToFilter.Any())
                    prodQueryCp = prodQueryCp.Where(x => codBarrasToFilter.Contains(x.Codigo_Barras));

                // The offset was already incremented, so the loop stops once it passes the number
                // of batch pairs. booleanCheck guarantees that the first pass always runs its
                // query.
                if (idsSkuEmpresaOffset > idsBatchCount * codBarrasBatchCount && booleanCheck)
                {
                    break;
                }
                booleanCheck = true;

                // ToList runs the query for this batch, reading only the listed columns.
                var results = prodQueryCp
                .Select(p => new
                {
                    p.ID_SKU,
                    p.ID_Calidad,
                    p.ID_Producto,
                    p.ID_Producto_Empresa,
                    p.ID_SKU_Empresa,
                    p.Nombre_Producto,
                    p.ID_Unidad_Gestion,
                    p.Codigo_Interno,
                    p.CALIDAD_COD,
                    p.Calidad_Nombre,
                    p.ID_Talle,
                    p.Es_Saldo,
                    p.A_Liquidar,
                    p.Saldo_Nivel_Producto,
                    p.Codigo_Barras,
                    p.ID_Codigo_Barra,
                    p.COD_BARRA_ES_INTERNO,
                    p.TEMPORADA_NOMBRE,
                    p.ID_Temporada,
                    p.Impuesto_Tasa,
                    p.ID_Imagen_Principal,
                    p.Importado,
                    p.TAG_ON,
                    p.Estado,
                    p.tTemporalidad,
                }).ToList();

                // Rows are grouped by every column except the three barcode columns, so a SKU with
                // several barcodes forms one group. Each group is then mapped to one result.
                List<Entities.SKUEmpresaSelectionData> lst = results.GroupBy(p => new 
                {
                    p.ID_SKU,
                    p.ID_Calidad,
                    p.ID_SKU_Empresa,
                    p.ID_Producto,
                    p.ID_Producto_Empresa,
                    p.Nombre_Producto,
                    p.ID_Unidad_Gestion,
                    p.Codigo_Interno,
                    p.CALIDAD_COD,
                    p.Calidad_Nombre,
                    p.ID_Talle,
                    p.Es_Saldo,
                    p.A_Liquidar,
                    p.Saldo_Nivel_Producto,
                    p.TEMPORADA_NOMBRE,
                    p.ID_Temporada,
                    p.Impuesto_Tasa,
                    p.ID_Imagen_Principal,
                    p.Importado,
                    p.TAG_ON,
                    p.Estado,
                    p.tTemporalidad
                }).Select(Prod => Prod).ToList().Select(CrearSKUEmpresaSelectionData).ToList();
                // Results are accumulated across batch pairs in the order the batches ran.
                allResults.AddRange(lst);
            } while (true);
            


            return allResults;
        }
    }
}
