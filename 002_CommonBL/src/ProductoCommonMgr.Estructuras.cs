/*
 * Builds product-related lookup data: it gathers the structures of a management unit and its
 * ancestors, filters qualities and management units by comma-separated codes in a configuration
 * parameter, and assembles SKU selection data and suggested products. It also deletes price lists
 * after checking their links, and groups product property values by name. The static structure
 * methods work only on a list of units whose structures the caller has already loaded. The
 * instance methods read through the manager's Context and take their settings from the current
 * branch, or from the company when no branch is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using MileLio.Entities;
using MileLio.Commons.Utils;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Exceptions;
using System.Data.Common;
using System.Linq.Expressions;
using MileLio.Commons;
using MileLio.Common.BL.ParamObjects;
using System.Data;
using MileLio.Commons.Properties;
using System.Drawing.Imaging;
using System.Diagnostics.CodeAnalysis;
using System.Xml.XPath;


namespace MileLio.Common.BL
{
    public partial class ProductoCommonMgr : BLManager
    {

        public static List<EstructuraUnidadGestion> GetAllEstructurasDeUnidadGestion(EntityID<UnidadGestion> idUnidadGestion, List<UnidadGestion> AllUnidadesGestionConEstructurasCargadas)
        {
            if (idUnidadGestion == null)
                throw new ArgumentNullException("idUnidadGestion");
            List<EstructuraUnidadGestion> estructurasUnidadGestion = new List<EstructuraUnidadGestion>();
            AddEstructurasUnidadGestionForSKUToList(estructurasUnidadGestion, AllUnidadesGestionConEstructurasCargadas, idUnidadGestion, false);
            return estructurasUnidadGestion.ToList();
        }

        public static List<EstructuraUnidadGestion> GetAllEstructurasUnidadGestionForSKU(EntityID<UnidadGestion> idUnidadGestion, List<UnidadGestion> AllUnidadesGestionConEstructurasCargadas) 
        {
            if (idUnidadGestion == null)
                throw new ArgumentNullException("idUnidadGestion");
            List<EstructuraUnidadGestion> estructurasUnidadGestion = new List<EstructuraUnidadGestion>();
            AddEstructurasUnidadGestionForSKUToList(estructurasUnidadGestion, AllUnidadesGestionConEstructurasCargadas, idUnidadGestion, true);
            return estructurasUnidadGestion;
        }

        private static void AddEstructurasUnidadGestionForSKUToList(List<EstructuraUnidadGestion> estructurasUnidadGestion, List<UnidadGestion> allUnidadesGestion, EntityID<UnidadGestion> idUnidadGestion, bool forSKU)
        {
            if (idUnidadGestion == null)
                throw new ArgumentNullException("idUnidadGestion");
            if (allUnidadesGestion == null)
                throw new ArgumentNullException("allUnidadesGestion");
            // Single throws when the id matches no unit or several units, so the list must hold
            // the unit and each ancestor exactly once.
            var ug = allUnidadesGestion.Single(x => x.ID == idUnidadGestion.ID);
            foreach (var estructura in ug.EstructurasUnidadesGestion.OrderBy(x => x.OrdenDespliegue))
            {
                var es = estructurasUnidadGestion.Where(x => x.UnidadGestion.ID == estructura.UnidadGestion.ID);
                // When forSKU is false every structure passes this test. When it is true only
                // structures with DefineSKU pass, and only if their unit is not yet in the list.
                if (!forSKU || !es.Any() && estructura.DefineSKU)
                {
                    // Nothing more is added once a SKU-defining structure is in the list. Take
                    // structures A (no SKU), B (defines SKU) and C in display order: without
                    // forSKU the result is A, B and no ancestor structures. With forSKU it is B
                    // alone, so that mode returns at most one structure.
                    var esDefinen = estructurasUnidadGestion.Where(x => x.DefineSKU == true);
                    if (esDefinen.Count() == 0)
                        estructurasUnidadGestion.Add(estructura);
                }
            }
            // Walks up one level to the parent, so the unit's own structures come before those of
            // its ancestors.
            if (IDsHelper.ReferenceNulleableID<UnidadGestion, UnidadGestion>(ug, x => x.UnidadGestionPadre).HasValue)
                AddEstructurasUnidadGestionForSKUToList(estructurasUnidadGestion, allUnidadesGestion, IDsHelper.GetReferenceEntityID<UnidadGestion, UnidadGestion>(ug, x => x.UnidadGestionPadre), forSKU);
                
        }

        internal SKUEmpresaSelectionData CreateSKUEmpresaSelectionDataFromEntity(SKUEmpresa skuEmpresa)
        {
            // Each navigation property is loaded before it is used: ProductoEmpresa comes before
            // its Producto, and SKU before Talle and Valores. CreateSelectionDataFromEntity can
            // then read a fully loaded graph.
            Context.LoadPropertiesIfNull(skuEmpresa, x => x.ProductoEmpresa);
            Context.LoadPropertiesIfNull(skuEmpresa.ProductoEmpresa, x => x.Producto);
            Context.LoadPropertiesIfNull(skuEmpresa, x => x.Calidad);
            Context.LoadPropertiesIfNull(skuEmpresa, x => x.SKU);
            Context.LoadPropertiesIfNull(skuEmpresa.SKU, x => x.Talle);
            Context.LoadPropertiesIfNull(skuEmpresa.SKU, x => x.Valores);
            Context.LoadPropertiesIfNull(skuEmpresa.ProductoEmpresa.Producto, x => x.Temporada);
            Context.LoadPropertiesIfNull(skuEmpresa.ProductoEmpresa, x => x.Impuesto);
            Context.LoadPropertiesIfNull(skuEmpresa, x => x.ProductoEmpresa);
            Context.LoadPropertiesIfNull(skuEmpresa, x => x.CodigosBarras);
            Context.LoadPropertiesIfNull(skuEmpresa.ProductoEmpresa.Producto, x => x.ValoresCategoria);

            // The as cast yields null if the created object is not a SKUEmpresaSelectionData.
            return new SKUEmpresaSelectionData().CreateSelectionDataFromEntity(skuEmpresa) as SKUEmpresaSelectionData;
        }

        internal List<Calidad> GetAllCalidadesHabilitadas() 
        {
            ConfiguracionCommonMgr config = new ConfiguracionCommonMgr(Context, this.CallerUser,this.Empresa, this.Sucursal);
            ParametroInst quality = config.GetValorParametro(this.Sucursal == null ? (ISTEntity)this.Empresa : (ISTEntity)this.Sucursal, ParametrosCodes.SKUFILTER_CALIDADES, true);
            List<Calidad> Gs = Context.CalidadSet.ToList();
            // A missing or blank parameter means no filter, so every quality is returned.
            if (quality == null || quality.GetString().IsNullOrWhiteSpace())
                return Gs;
            // Empty entries are dropped and the match ignores case, but entries are not trimmed.
            // The value "a,,B" gives A and B, while " B" would not match the code B.
            var ds = quality.GetString().Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries).ToList();
            if (!ds.Any())
                return Gs;
            ds = ds.Select(x => x.ToUpper()).ToList();
            return Gs.Where(g => ds.Contains(g.Codigo.ToUpper())).ToList();
        }

        internal Tuple<List<UnidadGestion>, List<UnidadGestion>> GetAllUnidadGestionHabilitadas()
        {
            ConfiguracionCommonMgr config = new ConfiguracionCommonMgr(Context, this.CallerUser,this.Empresa, this.Sucursal);
            ParametroInst filterParamUG = config.GetValorParametro(this.Sucursal == null ? (ISTEntity)this.Empresa : (ISTEntity)this.Sucursal, ParametrosCodes.SKUFILTER_UNIDADES_GESTION, true);
            // The parent is included so the ancestor walk in AgregarEstrucutraUGSiCumpleFiltro can
            // follow UnidadGestionPadre.
            var allUG = Context.EmptyUnidadGestionSet.Include(x => x.UnidadGestionPadre).ToList();
            if (filterParamUG == null || string.IsNullOrWhiteSpace(filterParamUG.GetString()))
                return new Tuple<List<UnidadGestion>, List<UnidadGestion>>(allUG, allUG);
            var codes = filterParamUG.GetString().Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries).ToList();
            if (!codes.Any())
                return new Tuple<List<UnidadGestion>, List<UnidadGestion>>(allUG, allUG);
            codes = codes.Select(x => x.ToUpper()).ToList();
            List<UnidadGestion> result = new List<UnidadGestion>();
            // The search starts at level-1 units and goes down until a code matches.
            var nivel1 = allUG.Where(x => x.Nivel == 1).ToList();
            foreach (var ug in nivel1)
                AgregarEstrucutraUGSiCumpleFiltro(ug, codes, allUG, result);
            // Distinct removes shared ancestors added once for each matching branch.
            return new Tuple<List<UnidadGestion>, List<UnidadGestion>>(allUG, result.Distinct().ToList());
        }

        private void AgregarEstrucutraUGSiCumpleFiltro(UnidadGestion ug, List<string> filterCodes, List<UnidadGestion> allUG, List<UnidadGestion> result)
        {
            if (filterCodes.Contains(ug.Codigo.ToUpper()))
            {
                // On a match, the unit and its whole parent chain are added. Its children are not
                // searched further, because the loop below adds them.
                for (UnidadGestion aux = ug; aux != null; aux = aux.UnidadGestionPadre)
                {
                    result.Add(aux);
                }
                foreach (var x in allUG)
                {
                    // Adds each unit for which EsHijaOIgual(ug) holds, except ug itself, which the
                    // parent chain has already added.
                    if (x.EsHijaOIgual(ug) && x.ID != ug.ID)
                        result.Add(x);
                }
            }
            else
                ug.SubUnidadesGestion.ToList().ForEach(x => AgregarEstrucutraUGSiCumpleFiltro(x, filterCodes, allUG, result));
        }

        internal List<SKUEmpresaSelectionData> GetProductosSugeridosCliente(ClienteFinalRetail cliente, List<UnidadGestion> allUnidadesGestionFiltradas)
        {
            // Uses the price list with the highest IDListaPrecio. First throws if no list exists.
            ListaPrecio listaPrecio = new GenericCommonMgr(Context, this.CallerUser,this.Empresa, this.Sucursal).GetAllEmptyObject<ListaPrecio>(true).OrderByDescending(x => x.IDListaPrecio).First();
            var productosSugeridos = this.GetSKUsEmpresaByFilter(null, allUnidadesGestionFiltradas, false, true, new ProductoFilterParam { IncluirImagen = true, CodigoInternoProducto = "0050502" }, listaPrecio.GetEntityID(), true, null);
            productosSugeridos.AddRange(this.GetSKUsEmpresaByFilter(null, allUnidadesGestionFiltradas, false, true, new ProductoFilterParam { IncluirImagen = true, CodigoInternoProducto = "300650001" }, listaPrecio.GetEntityID(), true, null));
            productosSugeridos.AddRange(this.GetSKUsEmpresaByFilter(null, allUnidadesGestionFiltradas, false, true, new ProductoFilterParam { IncluirImagen = true, CodigoInternoProducto = "70500" }, listaPrecio.GetEntityID(), true, null));
            // Only products with branch stock above zero and an image id are kept.
            var productosConStock = productosSugeridos.Where(x => x.StockSucursal > 0 && x.IDImagen.HasValue).ToList();
            var list = productosConStock.Select(x => x.IDImagen).ToList();
            // One query fetches all the referenced images instead of one query per product.
            var imagenes = this.Context.ImagenSet.Where(x => list.Contains(x.IDImagen)).ToDictionary(x => x.IDImagen);
            // An image id whose row was not found in ImagenSet is cleared to null, so callers
            // never get an image id that this query did not find.
            productosConStock.Where(x => x.IDImagen.HasValue).ToList().ForEach(x => x.IDImagen = imagenes.ContainsKey(x.IDImagen.Value) ? x.IDImagen : null);
            return productosConStock;
        }

        internal void DeleteListaPrecio(EntityID<ListaPrecio> idListaPrecio)
        {
            if (idListaPrecio == null)
                throw new ArgumentNullException("idListaPrecio");

            // The child lists and branches are loaded eagerly so the two checks below see them.
            ListaPrecio listaPrecio = this.Context.ListaPrecioSet.Include(x => x.ListasHijas).Include(x => x.Sucursales)
                .Where(x => x.IDListaPrecio == idListaPrecio.ID).FirstOrDefault();
            if (listaPrecio == null)
                throw new EntityNotFoundException(typeof(ListaPrecio), idListaPrecio.ID);
            // A list assigned to branches cannot be deleted; the message names those branches.
            if (listaPrecio.Sucursales.Any())
                throw new BusinessException(string.Format(ExceptionsMsgs.ProductoCommonMgr_DeleteListaPrecios_ListaAsociada, listaPrecio.Sucursales.Flatten(",")), ExceptionType.FunctionalError);
            if (listaPrecio.ListasHijas.Any())
                throw new BusinessException(ExceptionsMsgs.ProductoCommonMgr_DeleteListaPrecios_ListaPadre, ExceptionType.FunctionalError);
            // DeleteObject only marks the entity as deleted. It is removed from the database when
            // the context saves changes.
            this.Context.DeleteObject(listaPrecio);
        }

        internal List<PropiedadProductoLOV> GetPropiedadesProductos()
        {
            List<PropiedadProductoLOV> result = new List<PropiedadProductoLOV>();
            // Distinct runs on name and value pairs in the query. The grouping below runs in
            // memory.
            var nombresYValores =
                (from x in Context.EmptyPropiedadProductoSet
                 select new { x.Nombre, x.Valor }).Distinct().ToList();
            var listNoOrdenado = (from x in nombresYValores
                                  group x by x.Nombre into XX
                                  select new PropiedadProductoLOV { Nombre = XX.Key, ValoresActuales = (from x in XX select x.Valor).ToList() }).ToList();
            List<PropiedadProductoLOV> listOrdenado = new List<PropiedadProductoLOV>();
            foreach (var x in listNoOrdenado)
            {
                // Empty strings are dropped from a name only if it has some other value, and null
                // counts as another value here. Color with "" and Rojo gives [Rojo], while Talle
                // with only "" keeps [""]. Names keep the order of the grouping, since nothing is
                // sorted.
                if (x.ValoresActuales.Exists(y => y != "") == true)
                {
                    listOrdenado.Add(new PropiedadProductoLOV { Nombre = x.Nombre, ValoresActuales = x.ValoresActuales.Where(y => y != "").Distinct().ToList() });
                }
                else
                {
                    listOrdenado.Add(new PropiedadProductoLOV { Nombre = x.Nombre, ValoresActuales = x.ValoresActuales.Distinct().ToList() });
                }
            }
            return listOrdenado;
        }
    }
}
