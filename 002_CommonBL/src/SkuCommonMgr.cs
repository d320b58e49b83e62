/*
 * Loads product SKU data for one company from the context sets: a single selection record with its
 * size and barcode, the IDs of management units below a given one, and the row for the same SKU
 * and company in another quality. The methods do not call each other and share only the inherited
 * Context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Web;
using MileLio.Commons.Utils;
using MileLio.Entities;
using EntityID = MileLio.Commons.Utils.EntityID<MileLio.Entities.SKUEmpresa>;
using System.Linq.Expressions;

namespace MileLio.Common.BL
{
    public partial class ProductoCommonMgr : BLManager
    {

        /// <summary>
        /// Returns null when no row matches the ID. When several groups are built, only the first
        /// is returned and the rest are dropped.
        /// </summary>
        internal SKUEmpresaSelectionData GetSKUsEmpresaSelectionByIDConCategorias(EntityID idSkuEmpresa)
        {
            
            // A null ID is rejected before any query is built.
            if (idSkuEmpresa == null) throw new ArgumentNullException("idSkuEmpresa");
            var parametro = Context.ALL_SKU_INFO.Where(p => p.ID_SKU_Empresa == idSkuEmpresa.ID);

            // tenemos que recuperar por separado los talles, porque con el following not work!
            var allTalles = Context._EmptyTalleSet.ToDictionary(x => x.IDTalle);

            // ToList runs the query, so the grouping below happens in memory. The group key leaves
            // out the three barcode fields. Rows that differ only by barcode therefore fall into
            // one group: two rows with barcodes A and B give one group, and only the barcode of
            // its first row is kept.
            var prod = parametro.Select(p => new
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
                Es_Saldo = p.Es_Saldo,
                A_Liquidar = p.A_Liquidar,
                Saldo_Nivel_Producto = p.Saldo_Nivel_Producto,
                Codigo_Barras = p.Codigo_Barras,
                ID_Codigo_Barra = p.ID_Codigo_Barra,
                COD_BARRA_ES_INTERNO = p.COD_BARRA_ES_INTERNO,
                TEMPORADA_NOMBRE = p.TEMPORADA_NOMBRE,
                ID_Temporada = p.ID_Temporada,
                Impuesto_Tasa = p.Impuesto_Tasa,
                ID_Imagen_Principal = p.ID_Imagen_Principal,
                TAG_ON = p.TAG_ON,
                Estado = p.Estado,
                Importado = p.Importado
            }).ToList().GroupBy(p => new {
                p.ID_SKU, p.ID_Calidad, p.ID_SKU_Empresa, p.ID_Producto, p.ID_Producto_Empresa, p.Nombre_Producto,
                p.ID_Unidad_Gestion, p.Codigo_Interno, p.CALIDAD_COD, p.Calidad_Nombre, p.ID_Talle, p.Es_Saldo,
                p.A_Liquidar, p.Saldo_Nivel_Producto, p.TEMPORADA_NOMBRE, p.ID_Temporada, p.Impuesto_Tasa,
                p.ID_Imagen_Principal, p.TAG_ON, p.Estado, p.Importado
            }).ToList();
                        
            // Talle is read by indexer from the size dictionary, so an ID_Talle missing from
            // _EmptyTalleSet throws KeyNotFoundException instead of giving a null size.
            var sku = prod.Select(Prod => new SKUEmpresaSelectionData
            {
                ID_SKU = Prod.Key.ID_SKU,
                ID_Producto = Prod.Key.ID_Producto,
                ID_Producto_Empresa = (long)Prod.Key.ID_Producto_Empresa,
                ID_SKU_Empresa = (long)Prod.Key.ID_SKU_Empresa,
                Nombre_Producto = Prod.Key.Nombre_Producto,
                ID_Calidad = (long)Prod.Key.ID_Calidad,
                ID_Unidad_Gestion = (long)Prod.Key.ID_Unidad_Gestion,
                Codigo_Interno = Prod.Key.Codigo_Interno,
                CALIDAD_COD = Prod.Key.CALIDAD_COD,
                Calidad_Nombre = Prod.Key.Calidad_Nombre,
                ID_Talle = Prod.Key.ID_Talle,
                Talle = allTalles[Prod.Key.ID_Talle],
                Es_Saldo = Prod.Key.Es_Saldo,
                A_Liquidar = Prod.Key.A_Liquidar,
                Saldo_Nivel_Producto = Prod.Key.Saldo_Nivel_Producto,
                Codigo_Barras = Prod.First().Codigo_Barras,
                ID_Codigo_Barra = Prod.First().ID_Codigo_Barra,
                COD_BARRA_ES_INTERNO = Prod.First().COD_BARRA_ES_INTERNO,
                Nombre_Temporada = Prod.Key.TEMPORADA_NOMBRE,
                ID_Temporada = Prod.Key.ID_Temporada,
                Impuesto_Tasa = Prod.Key.Impuesto_Tasa,
                ID_Imagen = Prod.Key.ID_Imagen_Principal,
                TAG_ON = Prod.Key.TAG_ON,
                Estado = Prod.Key.Estado,
                Importado = Prod.Key.Importado
            }).FirstOrDefault();
            


            return sku;
        }

        /// <summary>
        /// Returns an empty list when allUG is null. When unidadGestion is null it returns the ID
        /// of every unit in allUG.
        /// </summary>
        public static List<long> GetDescendingIDsUnidadGestionArray(
            UnidadGestion unidadGestion,
            List<UnidadGestion> allUG)
        {
            if (allUG == null)
                return new List<long>();

            // Otherwise it keeps only the units of allUG that appear in
            // unidadGestion.Derivadas(allUG), in allUG's order. Derivadas is called again for each
            // element checked.
            var lug = unidadGestion == null ? allUG : allUG.Where(x => unidadGestion.Derivadas(allUG).Contains(x)).ToList();
            return lug.Select(x => x.ID).ToList();
        }
        /// <summary>
        /// Finds the row with the same SKU and company as idSkuEmpresa but quality idCalidad, with
        /// its barcodes loaded. Returns null if no such row exists.
        /// </summary>
        public SKUEmpresa GetOtherCalidadFromSKU(EntityID<SKUEmpresa> idSkuEmpresa, EntityID<Calidad> idCalidad)
        {
            if (idSkuEmpresa == null) throw new ArgumentNullException("idSkuEmpresa");
            if (idCalidad == null) throw new ArgumentNullException("idCalidad");
            // Only IDSKU and IDEmpresa of the source row are projected, since they are all the
            // second query needs.
            var skuemp = Context.EmptySKUEmpresaSet.Where(x => x.IDSKUEmpresa == idSkuEmpresa.ID).Select(x => new { x.IDSKU, x.IDEmpresa }).FirstOrDefault();
            // A source ID that matches no row ends here with ArgumentNullException, not with a
            // null result.
            if (skuemp == null) throw new ArgumentNullException("skuemp");
            return Context.SKUEmpresaSet.Include(x=>x.CodigosBarras).Where(s => s.IDSKU == skuemp.IDSKU && s.IDEmpresa == skuemp.IDEmpresa && s.IDCalidad == idCalidad.ID).FirstOrDefault();
        }
        /// <summary>
        /// Same lookup as the other overload, but the caller gives the SKU and company directly, so
        /// only one query runs.
        /// </summary>
        public SKUEmpresa GetOtherCalidadFromSKU(EntityID<SKU> idSKU, EntityID<Empresa> idEmpresa, EntityID<Calidad> idCalidad)
        {
            if (idSKU == null) throw new ArgumentNullException("idSKU");
            if (idEmpresa == null) throw new ArgumentNullException("idEmpresa");
            if (idCalidad == null) throw new ArgumentNullException("idCalidad");
            return Context.SKUEmpresaSet.Include(x => x.CodigosBarras).Where(s => s.IDSKU == idSKU.ID && s.IDEmpresa == idEmpresa.ID && s.IDCalidad == idCalidad.ID).FirstOrDefault();
        }

    }

}
