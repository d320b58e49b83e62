/*
 * Looks up one company SKU by its ID and builds a SKUEmpresaSelectionData from the ALL_SKU_INFO
 * rows, with no category data. The filter and column projection run against the data context.
 * Grouping and mapping then run in memory, so rows that repeat a SKU once per barcode fold into
 * one result.
 */
using System;
using System.Linq;
using MileLio.Entities;
using System.Data.Common;
using System.Data.Objects;
using System.Transactions;
using System.Data;
using System.Web;
using System.Linq.Expressions;
using MileLio.Commons.Utils;
using MileLio.Commons;


namespace MileLio.Common.BL
{
    /// <summary>
    /// Manager class for SKUEmpresa.
    /// </summary>
    public partial class ProductoCommonMgr : BLManager
    {
        internal SKUEmpresaSelectionData GetSKUsEmpresaSelectionByIDSinCategorias(EntityID<SKUEmpresa> idSkuEmpresa)
        {
            // The guard runs before the query because idSkuEmpresa.ID is read inside the filter.
            if (idSkuEmpresa == null)
                throw new ArgumentNullException("idSkuEmpresa");


            var allTalles = Context._EmptyTalleSet.ToDictionary(x => x.IDTalle);

            // Where and Select are translated into the query, and ToList fetches the rows so
            // GroupBy runs in memory. The group key holds every projected column except the three
            // barcode fields, and the barcode values come from each group's first row. For
            // example, two rows that are equal apart from barcodes A and B give one item carrying
            // A if A's row came back first; no ordering is applied, so that depends on the
            // database. If other columns differ, several groups form and only the first is
            // returned. ID_Talle and Estado split groups but are not copied, and ID_Unidad_Gestion
            // maps to ID_Unidad_Medida.
            var resFinal = Context.ALL_SKU_INFO.Where(p => p.ID_SKU_Empresa == idSkuEmpresa.ID)
                .Select(p => new { p.ID_SKU, p.ID_Calidad, p.ID_Producto, p.ID_Producto_Empresa, p.ID_SKU_Empresa, p.Nombre_Producto, p.ID_Unidad_Gestion, p.Codigo_Interno, 
                                    p.CALIDAD_COD, p.Calidad_Nombre, p.ID_Talle, p.Es_Saldo, p.A_Liquidar, p.Saldo_Nivel_Producto, p.Codigo_Barras, p.ID_Codigo_Barra, p.COD_BARRA_ES_INTERNO, 
                                    p.TEMPORADA_NOMBRE, p.ID_Temporada, p.Impuesto_Tasa, p.ID_Imagen_Principal, p.TAG_ON,
                                    p.Estado, p.Importado}).ToList().GroupBy(p => new {p.ID_SKU, p.ID_Calidad, p.ID_SKU_Empresa, p.ID_Producto, p.ID_Producto_Empresa, p.Nombre_Producto, p.ID_Unidad_Gestion, p.Codigo_Interno, 
                                    p.CALIDAD_COD, p.Calidad_Nombre, p.ID_Talle, p.Es_Saldo, p.A_Liquidar, p.Saldo_Nivel_Producto, 
                                    p.TEMPORADA_NOMBRE, p.ID_Temporada, p.Impuesto_Tasa, p.ID_Imagen_Principal, p.TAG_ON,
                                    p.Estado, p.Importado}).Select(Prod => Prod).ToList().Select(
                                    s => new SKUEmpresaSelectionData
                                    {
                                        ID_SKU = s.Key.ID_SKU,
                                        ID_Calidad = s.Key.ID_Calidad,
                                        ID_Producto = s.Key.ID_Producto,
                                        ID_Producto_Empresa = s.Key.ID_Producto_Empresa,
                                        ID_SKU_Empresa = s.Key.ID_SKU_Empresa,
                                        Nombre_Producto = s.Key.Nombre_Producto,
                                        ID_Unidad_Medida = s.Key.ID_Unidad_Gestion,
                                        Codigo_Interno = s.Key.Codigo_Interno,
                                        CALIDAD_COD = s.Key.CALIDAD_COD,
                                        Nombre_Calidad = s.Key.Calidad_Nombre,
                                        Es_Saldo = s.Key.Es_Saldo,
                                        A_Liquidar = s.Key.A_Liquidar,
                                        Saldo_Nivel_Producto = s.Key.Saldo_Nivel_Producto,
                                        Codigo_Barras = s.First().Codigo_Barras,
                                        ID_Codigo_Barra = s.First().ID_Codigo_Barra,
                                        COD_BARRA_ES_INTERNO = s.First().COD_BARRA_ES_INTERNO,
                                        TEMPORADA_NOMBRE = s.Key.TEMPORADA_NOMBRE,
                                        ID_Temporada = s.Key.ID_Temporada,
                                        Impuesto_Tasa = s.Key.Impuesto_Tasa,
                                        ID_Imagen_Principal = s.Key.ID_Imagen_Principal,
                                        Importado = s.Key.Importado,
                                        TAG_ON = s.Key.TAG_ON
                                    }).FirstOrDefault();

            // The result is null when the ID matched no rows, since FirstOrDefault returns the
            // default for an empty sequence.
            return resFinal;
        }
    }
}
