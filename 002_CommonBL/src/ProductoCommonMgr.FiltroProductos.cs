/*
 * Loads company SKU rows that match a product filter, can attach prices from a price list, and
 * rolls the rows up to products or company products. The two ...ConPrecio methods fetch the SKUs
 * and then fill PrecioMargen on the same list through LoadPreciosIntoSKUs.
 * GetProductosEmpresaByFilter reads flags for the distinct company-product IDs. It filters them in
 * the database with Contains when their count fits the "ContainsQueryMax" setting, and otherwise
 * joins them in memory. CrearSKUEmpresaSelectionData turns one group of rows into one SKU and
 * looks up its size in a dictionary that is cached on the manager instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Commons.Utils;
using MileLio.Entities;
using MileLio.Common.BL.ParamObjects;

namespace MileLio.Common.BL
{
    public partial class ProductoCommonMgr : BLManager
    {
        /// <summary>
        /// Holds every Talle row keyed by IDTalle. It is filled on the first call to
        /// CrearSKUEmpresaSelectionData and then reused for the life of this manager instance, so
        /// sizes added after that call are not in it.
        /// </summary>
        private Dictionary<long, Talle> tallesSKUEmpresaSelectionData;

        /// <summary>
        /// Returns the same SKUs as GetSKUsEmpresaByFilterConCategorias, with PrecioMargen set on
        /// each one. The list is changed in place and then returned.
        /// </summary>
        private List<SKUEmpresaSelectionData> GetSKUsEmpresaByFilterConCategoriasConPrecio(List<Calidad> calidadesFiltrar,
            List<UnidadGestion> allUnidadesGestionFiltradas,
            EntityID<ListaPrecio> listaPrecio,
            ProductoFilterParam filter = null)
        {
            var dataInicial = GetSKUsEmpresaByFilterConCategorias(calidadesFiltrar, allUnidadesGestionFiltradas, filter);

            LoadPreciosIntoSKUs(dataInicial, listaPrecio);

            return dataInicial;
        }

        /// <summary>
        /// Same as the ConCategorias variant but starts from GetSKUsEmpresaByFilterSinCategorias.
        /// The prices are written into the returned list itself.
        /// </summary>
        private List<SKUEmpresaSelectionData> GetSKUsEmpresaByFilterSinCategoriasConPrecio(List<Calidad> calidadesFiltrar,
            List<UnidadGestion> allUnidadesGestionFiltradas,
            EntityID<ListaPrecio> listaPrecio,
            ProductoFilterParam filter = null)
        {
            var dataInicial = GetSKUsEmpresaByFilterSinCategorias(calidadesFiltrar, allUnidadesGestionFiltradas, filter);

            LoadPreciosIntoSKUs(dataInicial, listaPrecio);

            return dataInicial;
        }

        /// <summary>
        /// Carga en cada SKU el precio real en la lista de precios (con sus listas base) y el margen de la lista
        /// </summary>
        private void LoadPreciosIntoSKUs(List<SKUEmpresaSelectionData> skus, EntityID<ListaPrecio> listaPrecio)
        {
            // The null check comes before the empty-list return, so a null listaPrecio throws even
            // when there are no SKUs.
            if (listaPrecio == null)
                throw new ArgumentNullException("listaPrecio");

            if (skus == null || !skus.Any())
                return;

            // The price list is loaded once and used for every SKU in the loop.
            var lista = GetListaPrecios(listaPrecio.ID, true);

            foreach (var sku in skus)
            {
                PrecioSKUSelectionData precio = null;
                // If no list comes back, precio stays null, so every margin is null. The real
                // price is still asked for with the null list.
                if (lista != null)
                    lista.Precios.TryGetValue(sku.ID, out precio);

                // Item1 is the price from GetPrecioRealSKUEmpresa. Item2 is the list entry's
                // Porcentaje as a double, or null when the SKU has no entry in lista.Precios.
                sku.PrecioMargen = new Tuple<decimal?, double?>(GetPrecioRealSKUEmpresa(lista, sku.ID), precio != null ? (double?)precio.Porcentaje : null);
            }
        }

        /// <summary>
        /// Productos de los SKUs de la Empresa que cumplen el filtro
        /// </summary>
        public List<ProductoSelectionData> GetProductosByFilter(ProductoFilterParam filter, List<UnidadGestion> unidadesGestionFiltrar)
        {
            // Collapses SKUs into one entry per IDProducto. CodigoInterno is taken from the first
            // SKU of each group, so it follows the order of the returned rows.
            return GetSKUsEmpresaByFilterSinCategorias(null, unidadesGestionFiltrar, filter)
                .GroupBy(x => x.IDProducto)
                .Select(x => new ProductoSelectionData { ID = x.Key, CodigoInterno = x.First().CodigoInterno })
                .ToList();
        }

        /// <summary>
        /// Productos de la Empresa de los SKUs que cumplen el filtro
        /// </summary>
        public List<ProductoEmpresaSelectionData> GetProductosEmpresaByFilter(ProductoFilterParam filter, List<UnidadGestion> unidadesGestionFiltrar)
        {
            var idsProductosEmpresa = GetSKUsEmpresaByFilterSinCategorias(null, unidadesGestionFiltrar, filter)
                .Select(x => x.ID_Producto_Empresa).Distinct().ToList();

            // With no matching IDs, the method returns at once and runs no query.
            if (!idsProductosEmpresa.Any())
                return new List<ProductoEmpresaSelectionData>();

            var query = Context.EmptyProductoEmpresaSet.AsQueryable();
            // Example: with ContainsQueryMax at 2000, 1500 IDs go into a SQL IN filter, while 2500
            // IDs load every company product (three columns only) and are joined in memory.
            // int.Parse throws if the setting is missing or not a number.
            bool cabenEnContains = idsProductosEmpresa.Count <= int.Parse(PropertiesManager.GetStaticApplicationProperty("ContainsQueryMax"));
            if (cabenEnContains)
                query = query.Where(x => idsProductosEmpresa.Contains(x.IDProductoEmpresa));

            var lista = query.Select(x => new { x.IDProductoEmpresa, x.EsSaldo, x.ALiquidar }).ToList();
            if (!cabenEnContains)
                lista = lista.Join(idsProductosEmpresa, x => x.IDProductoEmpresa, y => y, (x, y) => x).ToList();

            return lista.Select(x => new ProductoEmpresaSelectionData { ID = x.IDProductoEmpresa, EsSaldo = x.EsSaldo, ALiquidar = x.ALiquidar }).ToList();
        }

        /// <summary>
        /// Arma los datos de selección de un SKU de la Empresa a partir de las filas de ALL_SKU_INFO agrupadas por SKU (una fila por código de barras)
        /// </summary>
        private SKUEmpresaSelectionData CrearSKUEmpresaSelectionData<TKey, TFila>(IGrouping<TKey, TFila> prod)
        {
            // Loads the size table lazily, once per manager instance.
            if (tallesSKUEmpresaSelectionData == null)
                tallesSKUEmpresaSelectionData = Context._EmptyTalleSet.ToDictionary(x => x.IDTalle);

            // The key and row types are generic, so dynamic is used to read them. A row type that
            // lacks one of these property names fails only at runtime with a binder exception.
            dynamic p = prod.Key;
            // Only the barcode fields come from a row. With one row per barcode, an SKU that has
            // several barcodes shows only the first row's barcode.
            dynamic primera = prod.First();

            Talle talle;
            // The ID is cast to long to match the dictionary key. When the size is not found,
            // Talle is left null.
            tallesSKUEmpresaSelectionData.TryGetValue((long)p.ID_Talle, out talle);

            return new SKUEmpresaSelectionData
            {
                ID_SKU = p.ID_SKU,
                ID_Calidad = p.ID_Calidad,
                ID_Producto = p.ID_Producto,
                ID_Producto_Empresa = p.ID_Producto_Empresa,
                ID_SKU_Empresa = p.ID_SKU_Empresa,
                Nombre_Producto = p.Nombre_Producto,
                ID_Unidad_Gestion = p.ID_Unidad_Gestion,
                Codigo_Interno = p.Codigo_Interno,
                CALIDAD_COD = p.CALIDAD_COD,
                Calidad_Nombre = p.Calidad_Nombre,
                ID_Talle = p.ID_Talle,
                Talle = talle,
                Es_Saldo = p.Es_Saldo,
                A_Liquidar = p.A_Liquidar,
                Saldo_Nivel_Producto = p.Saldo_Nivel_Producto,
                Codigo_Barras = primera.Codigo_Barras,
                ID_Codigo_Barra = primera.ID_Codigo_Barra,
                COD_BARRA_ES_INTERNO = primera.COD_BARRA_ES_INTERNO,
                TEMPORADA_NOMBRE = p.TEMPORADA_NOMBRE,
                ID_Temporada = p.ID_Temporada,
                Impuesto_Tasa = p.Impuesto_Tasa,
                ID_Imagen_Principal = p.ID_Imagen_Principal,
                Importado = p.Importado,
                TAG_ON = p.TAG_ON,
                Estado = p.Estado
            };
        }
    }
}
