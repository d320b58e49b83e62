/*
 * Reads cost data and management-unit structures for products. GetCostosSKUs runs one cost query
 * per batch of SKU IDs and returns, for each SKU with a nonzero cost, that cost converted to local
 * currency or left in its own currency. The management-unit methods load units with their category
 * structures. GetCategoriasDeUnidadGestion then walks a unit and its sub-units recursively,
 * relying on those structures being loaded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Commons.Utils;
using MileLio.Entities;
using System.Data.Objects;

namespace MileLio.Common.BL
{
    public partial class ProductoCommonMgr : BLManager
    {
        /// <summary>
        /// Returns SKU ID → (entity ID, cost, currency symbol). SKUs with no nonzero cost at either
        /// level are absent from the result. Dictionary.Add throws on a repeated key, so IDs must
        /// not repeat across batches.
        /// </summary>
        internal Dictionary<long, Tuple<EntityID<SKUEmpresa>, decimal, string>> GetCostosSKUs(IEnumerable<long> idsSKUs, bool ConvertToMonedaLocal = true)
        {
            // The batch size comes from the ContainsQueryMax property. Parse throws if the
            // property is missing or not a number, and a size of 0 yields an empty result.
            int tamQuery = Int32.Parse(PropertiesManager.GetStaticApplicationProperty("ContainsQueryMax"));
            int conteoTam = 0;
            bool seguirCiclo = true;
            
            Moneda monedaLocal = (new ConfiguracionCommonMgr(Context, CallerUser, Empresa, Sucursal)).GetMonedaLocal();
            var result = new Dictionary<long, Tuple<EntityID<SKUEmpresa>, decimal, string>>(idsSKUs.Count());
            List<long> idsSkuEmpresaToFilter = null;

            // A SKU qualifies when the SKU or its product has a nonzero cost. Both costs and
            // currencies are projected, with 0 or null standing in for a missing cost.
            var queryCosto = (from x in Context._EmptySKUEmpresaSet
                                                                                       where (
                                                                                                (x.Costo != null && x.Costo.CostoValor != 0) ||
                                                                                                (x.ProductoEmpresa.Costo != null && x.ProductoEmpresa.Costo.CostoValor != 0)
                                                                                             )
                                                                                       select new
                                                                                       {
                                                                                           IDSKUEmpresa = x.IDSKUEmpresa,
                                                                                           CostoNivelProducto = x.ProductoEmpresa.CostoNivelProducto,
                                                                                           CostoSKU = x.Costo != null ? x.Costo.CostoValor : 0,
                                                                                           CostoProducto = x.ProductoEmpresa.Costo != null ? x.ProductoEmpresa.Costo.CostoValor : 0,
                                                                                           MonedaSKU = x.Costo != null ? x.Costo.Moneda : null,
                                                                                           MonedaProducto = x.ProductoEmpresa.Costo != null ? x.ProductoEmpresa.Costo.Moneda : null
                                                                                       });
            while (true)
            {
                var finalQuery = queryCosto;

                // Batches are taken by position. With 2500 IDs and a size of 1000, the loop
                // queries 1000, 1000 and 500, and the fourth pass gets an empty batch and stops.
                idsSkuEmpresaToFilter = idsSKUs.Skip(conteoTam * tamQuery).Take(tamQuery).ToList();
                conteoTam++;
                if (idsSkuEmpresaToFilter != null)
                {
                    if (idsSkuEmpresaToFilter.Any()) finalQuery = finalQuery.Where(x => idsSkuEmpresaToFilter.Contains(x.IDSKUEmpresa));
                    else seguirCiclo = false;
                }
                else break;
                
                if (!seguirCiclo) break;

                var ListCosto = finalQuery.ToList();

                foreach (var cresult in ListCosto)
                {
                    // The product-level cost is used when the product is flagged for product-level
                    // costing and has a currency, or when the SKU has no cost currency. Otherwise
                    // the SKU's own cost is used.
                    if ((cresult.CostoNivelProducto && cresult.MonedaProducto != null) || cresult.MonedaSKU == null)
                    {
                        // With conversion on, the cost is converted to local currency at the
                        // interbank rate and the symbol is the local one. With it off, both stay
                        // as stored.
                        Decimal costo = ConvertToMonedaLocal ? ConvertPrecioCotizInterbancaria(cresult.CostoProducto, cresult.MonedaProducto.GetEntityID(), monedaLocal.GetEntityID()) : cresult.CostoProducto;
                        string monedaProducto = ConvertToMonedaLocal ? monedaLocal.Simbolo : cresult.MonedaProducto.Simbolo;
                        result.Add(cresult.IDSKUEmpresa, new Tuple<EntityID<SKUEmpresa>, decimal, string>(new EntityID<SKUEmpresa>(cresult.IDSKUEmpresa), costo, monedaProducto));
                    }
                    else
                    {
                        Decimal costo = ConvertToMonedaLocal ? ConvertPrecioCotizInterbancaria(cresult.CostoSKU, cresult.MonedaSKU.GetEntityID(), monedaLocal.GetEntityID()) : cresult.CostoSKU;
                        string monedaSKU = ConvertToMonedaLocal ? monedaLocal.Simbolo : cresult.MonedaSKU.Simbolo;
                        result.Add(cresult.IDSKUEmpresa, new Tuple<EntityID<SKUEmpresa>, decimal, string>(new EntityID<SKUEmpresa>(cresult.IDSKUEmpresa), costo, monedaSKU));
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the SKUEmpresa IDs of the given products. A null Empresa gives -1, which removes
        /// the company filter.
        /// </summary>
        internal List<long> GetAllIdSKUEmpresaOfProductos(List<EntityID<MileLio.Entities.Producto>> idsProducto)
        {
            long idEmpresa = EntityIDExtensions.IdOrMenos1IfNull(Empresa);
            List<long> listIdsProductos = idsProducto.Select(x => x.ID).ToList();

            IQueryable<long> listAllIDSKUEmpresaOfProductos = (from p in Context.EmptyProductoEmpresaSet
                                                               from s in p.SKUsEmpresa
                                                               where ((idEmpresa == -1 || p.IDEmpresa == idEmpresa) && listIdsProductos.Contains(p.IDProducto))
                                                            select s.IDSKUEmpresa);
            
            return listAllIDSKUEmpresaOfProductos.ToList();
        }

        public List<UnidadGestion> GetFirstLevelUnidadesGestion()
        {
            // The whole set is loaded and then filtered to level 1 in memory.
            var allResult = Context.UnidadGestionSet.ToList();
            return allResult.Where(x => x.Nivel == 1).ToList();
        }


        /// <summary>
        /// Without category values, returns every unit with its structures included. With values,
        /// loads structures with their categories, parent values, unit and values, then returns the
        /// distinct units that have structures followed by the units that have none.
        /// </summary>
        public List<UnidadGestion> LoadEstructuras(Boolean loadValoresCategorias = false)
        {
            if (!loadValoresCategorias)
                return Context.UnidadGestionSet.
                    Include(x => x.EstructurasUnidadesGestion).
                    ToList();
            else
            {
                #region Con TareaProgramada_
                // Distinct below collapses a unit that is referenced by several structures.
                var estructurasUnidadesGestiones = Context.EmptyEstructuraUnidadGestionSet.
                    Include(x => x.Categoria).
                    Include(x => x.Categoria.CategoriaPadre.Valores).
                    Include(x => x.UnidadGestion).
                    Include(x => x.Valores).
                    ToList();
                //Estas 2 lineas son para que se cargen los valores de categorias en la memoria de CategoriaProducto pq sino no se pintan los nombres
                List<ValorCategoria> misvalores = Context.EmptyValorCategoriaSet.ToList();

                // Units with no structure are fetched separately so that they still appear in the
                // result.
                var unidadesGestionSinEstructura = Context.EmptyUnidadGestionSet.Where(x => !x.EstructurasUnidadesGestion.Any()).ToList();
                var loadunidades = estructurasUnidadesGestiones.Select(x => x.UnidadGestion).Distinct().ToList(); 
                loadunidades.AddRange(unidadesGestionSinEstructura);
                return loadunidades;
                #endregion
            }
        }

        /// <summary>
        /// Returns the inherited categories of the unit and, recursively, of its sub-units, without
        /// repeats. Structures are loaded at most once, because recursive calls pass true.
        /// </summary>
        public List<CategoriaProducto> GetCategoriasDeUnidadGestion(EntityID<UnidadGestion> idUnidadGestion, Boolean estructurasLoaded)
        {
            if (idUnidadGestion == null) throw new ArgumentNullException("idUnidadGestion");

            // The return value is discarded. The call only serves to load the structures and
            // values into the context.
            if (! estructurasLoaded) LoadEstructuras(true);

            UnidadGestion unidadGestion = Context.UnidadGestionSet.Where(x => x.IDUnidadGestion == idUnidadGestion.ID).FirstOrDefault();

            List<CategoriaProducto> categoriasDeUnidad = new List<CategoriaProducto>();

            foreach (var x in unidadGestion.EstructurasUnidadesGestionHeredadas) categoriasDeUnidad.Add(x.Categoria);

            foreach (var x in unidadGestion.SubUnidadesGestion) categoriasDeUnidad.AddRange(GetCategoriasDeUnidadGestion(x.GetEntityID(), true));
            var result = categoriasDeUnidad.Distinct().ToList();
            return result;
        }

        /// <summary>
        /// Works like the instance overload but on entities the caller already has. The unit's
        /// structures and sub-units must already be loaded.
        /// </summary>
        public static List<CategoriaProducto> GetCategoriasDeUnidadGestion(UnidadGestion unidadGestion, List<UnidadGestion> allUnidadesGestionConEstructurasCargadas)
        {
            if (unidadGestion == null) throw new ArgumentNullException("UnidadGestion");
            List<CategoriaProducto> categoriasDeUnidad = new List<CategoriaProducto>();

            foreach (var x in unidadGestion.EstructurasUnidadesGestionHeredadas) categoriasDeUnidad.Add(x.Categoria);
            foreach (var x in unidadGestion.SubUnidadesGestion) categoriasDeUnidad.AddRange(GetCategoriasDeUnidadGestion(x, allUnidadesGestionConEstructurasCargadas));
            var result = categoriasDeUnidad.Distinct().ToList();
            return result;
        }

        public List<UnidadGestion> GetAllEstructurasDeUnidadGestionConValores()
        {
            return LoadEstructuras(true);
        }

    }
}
