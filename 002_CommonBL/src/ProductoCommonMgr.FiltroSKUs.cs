using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Entities.Utils;
using MileLio.Entities;
using MileLio.Commons.Utils;
using System.Data.Entity;
using System.Data;
using MileLio.Common.BL.ParamObjects;
using MileLio.Common.BL.Model;

namespace MileLio.Common.BL
{
    /// <summary>
    /// Clase que maneja las operaciones de producto comunes a todas las aplicaciones que utilicen la base común
    /// </summary>
    public partial class ProductoCommonMgr : BLManager
    {

        /// <summary>
        /// Obtiene los datos de los SKUs de la Empresa Local que incluye los sku de las empresas de control
        /// </summary>
        /// <param name="conCategorias"></param>
        /// <param name="conPrecio"> Indica si obtiene tambien en un Tupla los valores de precio y margen</param>
        /// <param name="filter">Indica filtros adicionales por los cuales seleccionar los datos</param>
        /// <returns></returns>
        public List<SKUEmpresaSelectionData> GetSKUsEmpresaByFilter(
            List<Calidad> calidadesFiltrar,
            List<UnidadGestion> allUnidadesGestionFiltradas,
            bool conCategorias,
            bool conPrecio =false,
            ProductoFilterParam filter = null,
            EntityID<ListaPrecio> listaPrecio = null,
            bool conStockPorSucursal=false,
            EntityID<Sucursal> sucursalStock=null)
        {
            // A null quality filter becomes an empty list, so the four loaders below never get
            // null for it. The unidades list is passed on unchanged.
            if (calidadesFiltrar == null)
                calidadesFiltrar = new List<Calidad>();

            List<SKUEmpresaSelectionData> listSKU = null;

            // Exactly one of the four loaders runs. Which one depends on conCategorias and
            // conPrecio; listaPrecio is only used by the price variants.
            if (conCategorias)
            {
                if (conPrecio)
                    listSKU = GetSKUsEmpresaByFilterConCategoriasConPrecio(calidadesFiltrar, allUnidadesGestionFiltradas,listaPrecio ,filter);
                else
                    listSKU = GetSKUsEmpresaByFilterConCategorias(calidadesFiltrar, allUnidadesGestionFiltradas, filter);
            }
            else
            {
                if (conPrecio)
                    listSKU = GetSKUsEmpresaByFilterSinCategoriasConPrecio(calidadesFiltrar, allUnidadesGestionFiltradas, listaPrecio, filter);
                else
                    listSKU = GetSKUsEmpresaByFilterSinCategorias(calidadesFiltrar, allUnidadesGestionFiltradas, filter);
            }

            if(conStockPorSucursal)
            { 
                // With no branch given, stock is read for the branch the manager was created with.
                if (sucursalStock==null)
                    sucursalStock=IDsHelper.GetEntityID<Sucursal>(this.Sucursal);


                var mgrStock = new StockCommonMgr(this.Context, this.CallerUser, this.Empresa, this.Sucursal);
                var consultaStock=mgrStock.GetConsultaStockSKUsEmpresa(listSKU, new List<long> { sucursalStock.ID }, false);
                // Add throws if the stock query returns the same SKU id twice.
                var dict=new Dictionary<long,double>();
                foreach (var cs in consultaStock)
	            {
		            dict.Add(cs.SKUEmpresaData.ID,cs.CantDeposito);
	            }
 
                foreach (var s in listSKU)
	            {
                    // Every SKU in listSKU needs a row in consultaStock; a missing one throws
                    // KeyNotFoundException.
                    s.StockSucursal = dict[s.ID];
	            }
            }



            //Si filter.IncluirImagen se busca el thumbnail de la imágen de acuerdo al IDImagen de la tupla
            if (filter != null && filter.IncluirImagen)
            {
                // Hago el where antes de buscar el distinct man.
                var idsImagenes = listSKU.Where(x => x.IDImagen.HasValue).Select(x => x.IDImagen).Distinct();

                // Only the images referenced by the SKUs are read, not the whole table.
                var imagenes = Context.EmptyImagenSet
                    .Where(x => idsImagenes.Contains(x.IDImagen))
                    .Select(x => new { x.IDImagen, x.Thumbnail }).ToDictionary(x => x.IDImagen);


                long? idImagenNotFound = null;
                listSKU.Where(x => x.IDImagen.HasValue).ToList().ForEach(x =>
                    {
                        // SKUs whose image is not found keep their current Thumbnail.
                        if (imagenes.ContainsKey(x.IDImagen.Value))
                            x.Thumbnail = imagenes[x.IDImagen.Value].Thumbnail;
                    });
            }


            return listSKU;
        }

        /// <summary>
        /// Builds the list without categories, then adds product and SKU category values to those
        /// same objects.
        /// </summary>
        private List<SKUEmpresaSelectionData> GetSKUsEmpresaByFilterConCategorias(List<Calidad> calidadesFiltrar,
            List<UnidadGestion> allUnidadesGestionFiltradas,
            ProductoFilterParam filter = null)
        {
            var dataInicial = GetSKUsEmpresaByFilterSinCategorias(calidadesFiltrar, allUnidadesGestionFiltradas, filter);

            LoadCategoriasIntoSKUs(dataInicial);

            return dataInicial;
        }

        /// <summary>
        /// Appends to ValoresProdcutoTupla and ValoresSKUTupla without clearing them, so a second
        /// call on the same objects adds the values again. A null or empty list returns without
        /// querying. With onlyCategoriasSKUs, product values are neither read nor added.
        /// </summary>
        public void LoadCategoriasIntoSKUs(List<SKUEmpresaSelectionData> skusSinCategorias,bool onlyCategoriasSKUs=false)
        {
            if (skusSinCategorias == null || !skusSinCategorias.Any())
                return;
            //en cuanto a los registros que se traen, solo traemos los de los ids de la consulta inicial (no todos los registros de la base de datos)
            //en la lista de categorias de producto y de sku asignadas
            //esto sera asi mientras la cantidad de registros asignados supere 2.5 veces la cantidad de ids; si no, lo que traemos es todo el contenido de la tabla de asignados
            var limitantePRoduct_SKu = 2.5;
            var resul = new Dictionary<long, List<TuplaCategoriaValor>>();
            //aqui buscamos los prod y los valores que hay en la lista inicial
            var resul1 = new Dictionary<long, List<TuplaCategoriaValor>>();
            string query;
            int r;
            
            List<TuplaCategoriaValor> tupla;
            if (!onlyCategoriasSKUs)
            {
                query = "SELECT COUNT(*)::int FROM  (Select distinct ID_PRODUCTO from Producto_Valores_Asignados) as t";
                r = (int) this.Context.ExecuteQuery(query).Rows[0][0];
                // r counts the distinct products in the whole assignment table. Example: r = 1000
                // and 100 distinct input products gives 10 > 2.5, so the query is filtered with
                // the id array. r = 200 gives 2, so the whole table is read and unmatched rows are
                // skipped in memory. The input is known to be non-empty here, so the divisor is
                // never zero.
                var seHacenContains1 = (((double) r/skusSinCategorias.Select(x => x.IDProducto).Distinct().ToList().Count) >
                                        limitantePRoduct_SKu);
                //el tema es la complejidad de la busqueda va a depender de la cantidad de parametros que ponga , mucho parametros dificulta la busqueda
                // pero ponerle muchos parametros evita tener un lista grande, ademas tener una lista grande implica una alocacion inicial de memoria demasiado grande
                query =
                    "select  ID_PRODUCTO,val.ID_VALOR_CATEGORIA,CODIGO,VALOR,ID_CATEGORIA_PRODUCTO  from Producto_Valores_Asignados sku_val inner join valor_categoria val on val.id_valor_categoria=sku_val.id_valor_categoria " +
                    (seHacenContains1 ? "where ID_PRODUCTO in (SELECT ID FROM unnest(@param_PROD) AS t(ID)) " : "");
                var listaprod = skusSinCategorias.Select(x => x.IDProducto).Distinct().ToList();
                var data = this.Context.ExecuteQuery(query,
                    seHacenContains1
                        ? new StoredProcedureParameter("param_PROD", listaprod.ToArray(), DbType.Object, false)
                        : null);
                foreach (DataRow row in data.Rows)
                {
                    var id = (long) row["ID_PRODUCTO"];

                    // The casts below throw on a NULL column. The error is rethrown with the
                    // product id, and only the inner message is kept.
                    try
                    {
                        if (resul1.TryGetValue(id, out tupla))
                            tupla.Add(new TuplaCategoriaValor
                            {
                                IDValor = (long) row["ID_VALOR_CATEGORIA"],
                                IDCategoria = (long) row["ID_CATEGORIA_PRODUCTO"],
                                Valor = (string) row["VALOR"],
                                IdEntidad = id
                            });
                        else
                            resul1.Add(id, new List<TuplaCategoriaValor>
                            {
                                new TuplaCategoriaValor
                                {
                                    IDValor = (long) row["ID_VALOR_CATEGORIA"],
                                    IDCategoria = (long) row["ID_CATEGORIA_PRODUCTO"],
                                    Valor = (string) row["VALOR"],
                                    IdEntidad = id
                                }
                            });
                    }
                    catch (Exception e)
                    {
                        throw new Exception(
                            StringUtils.FormatString(
                                "Error al Obtener las categorías del Producto ID: {0}. Compruebe que no haya categorías con valores NULL. {1}.",
                                id, e.Message));
                    }
                }
            }
            // This SKU step always runs, even when onlyCategoriasSKUs is false.
            query = "SELECT COUNT(*)::int FROM  (Select distinct ID_SKU from SKU_Valores_Asignados) as t";
            r = (int) this.Context.ExecuteQuery(query).Rows[0][0];
            // Same 2.5 threshold. Here r is distinct SKUs with assigned values, divided by the
            // distinct products in the input.
            var seHacenContains = (((double)r / skusSinCategorias.Select(x => x.IDProducto).Distinct().ToList().Count) > limitantePRoduct_SKu);
            var listaSKU = skusSinCategorias.Select(x => x.IDSKU).Distinct().ToList();
            query =
                "select  ID_SKU,val.ID_VALOR_CATEGORIA,CODIGO,VALOR,ID_CATEGORIA_PRODUCTO  from SKU_Valores_Asignados sku_val inner join valor_categoria val on val.id_valor_categoria=sku_val.id_valor_categoria " +
                (seHacenContains ? "where ID_SKU in (SELECT ID FROM unnest(@param_SKU) AS t(ID))" : "");
            var data1 = this.Context.ExecuteQuery(query,
                seHacenContains ? new StoredProcedureParameter("param_SKU", listaSKU.ToArray(), DbType.Object, false) : null);
            foreach (DataRow row in data1.Rows)
            {
                // There is no wrapping here, so a NULL value in these columns surfaces as the raw
                // cast exception.
                var id = (long)row["ID_SKU"];

                var tupla1 = new TuplaCategoriaValor
                {
                    IDValor = (long)row["ID_VALOR_CATEGORIA"],
                    IDCategoria = (long)row["ID_CATEGORIA_PRODUCTO"],
                    Valor = (string)row["VALOR"],
                    IdEntidad = id
                };

                if (resul.TryGetValue(id, out tupla))
                    tupla.Add(tupla1);
                else
                    resul.Add(id, new List<TuplaCategoriaValor> { tupla1 });
            }

            // When a whole table was read, the dictionaries also hold ids not in the input. Only
            // lookups for input products and SKUs are applied.
            foreach (var sku in skusSinCategorias)
            {
                // This unbraced if guards only the product assignment. SKU values are always
                // added.
                if (!onlyCategoriasSKUs)
                if (resul1.TryGetValue(sku.IDProducto, out tupla))
                    sku.ValoresProdcutoTupla.AddRange(tupla);
                if (resul.TryGetValue(sku.IDSKU, out tupla))
                    sku.ValoresSKUTupla.AddRange(tupla);
            }

        }
    }
}
