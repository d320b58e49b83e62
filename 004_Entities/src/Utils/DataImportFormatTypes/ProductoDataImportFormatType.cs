/*
 * Builds product import items from spreadsheet rows, where each row yields one
 * ImportProductoSelectionData with its own SKUEmpresaSelectionData attached. GetFieldList declares
 * a fixed set of columns plus two per product category, and GetData reads the same keys back. Both
 * lists must therefore use identical spellings, including "NombrePorducto" and
 * "CostoANivelPorducto". Optional boolean columns get defaults in GetData, and a category's
 * columns are only kept when the row fills at least one of the pair. Any exception in a row is
 * rewrapped as an input error naming that row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Utils;
using MileLio.Entities.Utils;

namespace MileLio.Entities.Utils.DataImportFormatTypes
{
    /// <summary>
    /// Helper para la importación de productos y skus desde planilla Excel
    /// </summary>
    public class ProductoDataImportFormatType : DataImportFormatType
    {
        public ProductoDataImportFormatType(List<CategoriaProducto> allCategoriasProducto)
            : base(allCategoriasProducto)
        {
        }

        protected override List<DataImportFormatField> GetFieldList(List<CategoriaProducto> allCategoriasProducto)
        {
            // Descriptions such as "S/N (N)" match the defaults GetData applies: Importado and
            // TagOn fall back to false, while SaldoANivelProducto and CostoANivelPorducto fall
            // back to true. Temporalidad's description lists numeric codes, but GetData stores the
            // cell as a string without converting it.
            var toRet = new List<DataImportFormatField>() { 
                new DataImportFormatField("ProductoCodigo", "SkuEmpresa.ProductoCodigo", true, "")
                , new DataImportFormatField("NombrePorducto", "SkuEmpresa.Producto", true, "")
                , new DataImportFormatField("CodigoUnidadGestion", "CodigoUnidadGestion", true, "")
                , new DataImportFormatField("CodigoCalidad", "SkuEmpresa.CalidadCod", true, "")
                , new DataImportFormatField("CodigoInternoSKU", "SkuEmpresa.CodigoInterno", true, "")
                , new DataImportFormatField("IndicadorSaldo", "EsSaldo", true, "")
                , new DataImportFormatField("CodigoTalle", "SkuEmpresa.TalleCodeAux", true, "")
                , new DataImportFormatField("Temporalidad", "Temporalidad", true, "{ MODA_CONTINUO = 0, BASICO = 1, MODA = 2 }")
                , new DataImportFormatField("IndicadorBloqueado", "Bloqueado", false, "")
                , new DataImportFormatField("DescripcionProducto", "DescripcionProducto", false, "")
                , new DataImportFormatField("DescripcionAbreviada", "DescripcionAbreviada", false, "")
                , new DataImportFormatField("CodigoTemporada", "CodigoTemporada", false, "")
                , new DataImportFormatField("CodigoProveedor", "CodigoProveedor", false, "")
                , new DataImportFormatField("CodigoImpuestoIVA", "CodigoImpuestoIva", false, "")
                , new DataImportFormatField("CodigoBarrasAdicional", "SkuEmpresa.FirstCodigoBarrasAdicional", false, "")
                , new DataImportFormatField("RazonBloqueo", "RazonBloqueo", false, "")
                , new DataImportFormatField("PrecioLista1", "PrecioLista1", false, "")
                , new DataImportFormatField("PrecioLista2", "PrecioLista2", false, "")
                , new DataImportFormatField("PrecioLista3", "PrecioLista3", false, "")
                , new DataImportFormatField("PrecioLista4", "PrecioLista4", false, "")
                , new DataImportFormatField("PrecioLista5", "PrecioLista5", false, "")
                , new DataImportFormatField("PrecioLista6", "PrecioLista6", false, "")
                , new DataImportFormatField("Costo", "Costo", false, "")
                , new DataImportFormatField("Importado", "Importado", false, "S/N (N)")
                , new DataImportFormatField("TagOn", "TagOn", false, "S/N (N)")
                , new DataImportFormatField("SaldoANivelProducto", "SaldoANivelProducto", false, "S/N (S)")
                , new DataImportFormatField("CostoANivelPorducto", "CostoANivelPorducto", false, "S/N (S)")
                , new DataImportFormatField("FechaInicioVenta", "FechaInicioVenta", false)            
                , new DataImportFormatField("IDMonedaCosto", "IDMonedaCosto", false)            
            };
            // Adds two columns per category after the fixed ones. For example, a category with
            // NombreWithoutSpaces "Color" and IDCategoriaProducto 7 adds "Codigo_Color" bound to
            // "UNBOUND_CAT_COD_7" and "Valor_Color" bound to "UNBOUND_CAT_VAL_7". An empty
            // category list leaves only the fixed columns.
            foreach (var pc in allCategoriasProducto)
            {
                toRet.Add(new DataImportFormatField("Codigo_" + pc.NombreWithoutSpaces, StringUtils.FormatString("UNBOUND_CAT_COD_{0}", pc.IDCategoriaProducto), false, ""));
                toRet.Add(new DataImportFormatField("Valor_" + pc.NombreWithoutSpaces, StringUtils.FormatString("UNBOUND_CAT_VAL_{0}", pc.IDCategoriaProducto), false, ""));
            }
            return toRet;
        }

        /// <summary>
        /// This must receive the same category list that was used for GetFieldList, because the
        /// per-category keys are rebuilt here from NombreWithoutSpaces.
        /// </summary>
        public override List<EntitySelectionData> GetData(List<string> orderedFields, List<String[]> tokenList, List<CategoriaProducto> allCategoriasProducto)
        {
            var lineNumber = 0;
            try
            {
                var dataList = new List<EntitySelectionData>(tokenList.Count);
                foreach (var tokenArray in tokenList)
                {
                    lineNumber = lineNumber + 1;
                    // PROD ---
                    var entity = new ImportProductoSelectionData();

                    // SKUEmpresa ---
                    var entitySKU = new SKUEmpresaSelectionData();
                    // Product code and name go on the SKU object, while descriptive fields go on
                    // the product entity. The split follows the "SkuEmpresa." prefix in the bound
                    // names of GetFieldList.
                    entitySKU.ProductoCodigo = GetStringTokenFromOrderedFields(tokenArray, orderedFields, "ProductoCodigo");
                    entitySKU.Producto = GetStringTokenFromOrderedFields(tokenArray, orderedFields, "NombrePorducto");

                    entity.DescripcionProducto = GetStringTokenFromOrderedFields(tokenArray, orderedFields, "DescripcionProducto");
                    entity.CodigoUnidadGestion = GetStringTokenFromOrderedFields(tokenArray, orderedFields, "CodigoUnidadGestion");

                    entitySKU.CalidadCod = GetStringTokenFromOrderedFields(tokenArray, orderedFields, "CodigoCalidad");
                    entity.CodigoTemporada = GetStringTokenFromOrderedFields(tokenArray, orderedFields, "CodigoTemporada");
                    entity.CodigoProveedor = GetStringTokenFromOrderedFields(tokenArray, orderedFields, "CodigoProveedor");
                    entity.Temporalidad = GetStringTokenFromOrderedFields(tokenArray, orderedFields, "Temporalidad");
                    // The date is parsed with DateTimeUtil.ParseDayMonthYear and stored as
                    // returned. No presence check follows, unlike FechaDocumento in the complete
                    // delivery import.
                    entitySKU.FechaInicioVenta = DateTimeUtil.ParseDayMonthYear(GetStringTokenFromOrderedFields(tokenArray, orderedFields, "FechaInicioVenta"));

                    // The internal SKU code becomes the first barcode tuple and the only one
                    // flagged true. The additional barcode is appended, flagged false, only when
                    // it is not blank. For example, "A1" with "" gives one tuple ("A1", true, 0),
                    // and "A1" with "B2" gives two.
                    var unCodigoBarras = GetStringTokenFromOrderedFields(tokenArray, orderedFields, "CodigoInternoSKU");
                    var codigoBarrasList = new List<Tuple<string, bool, long>>();
                    codigoBarrasList.Add(new Tuple<string, bool, long>(unCodigoBarras, true, 0));
                    var unCodigoBarrasAdicional = GetStringTokenFromOrderedFields(tokenArray, orderedFields, "CodigoBarrasAdicional");
                    if (!StringUtils.IsNullOrWhiteSpace(unCodigoBarrasAdicional))
                        codigoBarrasList.Add(new Tuple<string, bool, long>(unCodigoBarrasAdicional, false, 0));

                    entitySKU.CodigosBarra = codigoBarrasList;

                    entitySKU.TalleCodeAux = GetStringTokenFromOrderedFields(tokenArray, orderedFields, "CodigoTalle");

                    entity.CodigoImpuestoIva = GetStringTokenFromOrderedFields(tokenArray, orderedFields, "CodigoImpuestoIVA");

                    // EsSaldo keeps the nullable result with no default, unlike the flags below
                    // that fall back with ??.
                    entity.EsSaldo = GetBooleanTokenFromOrderedFields(tokenArray, orderedFields, "IndicadorSaldo");
                    entity.Bloqueado = GetBooleanTokenFromOrderedFields(tokenArray, orderedFields, "IndicadorBloqueado") ?? false;
                    entity.RazonBloqueo = GetStringTokenFromOrderedFields(tokenArray, orderedFields, "RazonBloqueo");
                    entity.DescripcionAbreviada = GetStringTokenFromOrderedFields(tokenArray, orderedFields, "DescripcionAbreviada");

                    entity.Importado = GetBooleanTokenFromOrderedFields(tokenArray, orderedFields, "Importado") ?? false;
                    entity.TagOn = GetBooleanTokenFromOrderedFields(tokenArray, orderedFields, "TagOn") ?? false;

                    // These two default to true when the helper yields null, matching "(S)" in
                    // their field descriptions.
                    entity.SaldoANivelProducto = GetBooleanTokenFromOrderedFields(tokenArray, orderedFields, "SaldoANivelProducto") ?? true;
                    entity.CostoANivelPorducto = GetBooleanTokenFromOrderedFields(tokenArray, orderedFields, "CostoANivelPorducto") ?? true;

                    // Prices and cost are assigned exactly as the helper returns them, with no
                    // default substituted here.
                    entity.PrecioLista1 = GetDecimalTokenFromOrderedFields(tokenArray, orderedFields, "PrecioLista1");
                    entity.PrecioLista2 = GetDecimalTokenFromOrderedFields(tokenArray, orderedFields, "PrecioLista2");
                    entity.PrecioLista3 = GetDecimalTokenFromOrderedFields(tokenArray, orderedFields, "PrecioLista3");
                    entity.PrecioLista4 = GetDecimalTokenFromOrderedFields(tokenArray, orderedFields, "PrecioLista4");
                    entity.PrecioLista5 = GetDecimalTokenFromOrderedFields(tokenArray, orderedFields, "PrecioLista5");
                    entity.PrecioLista6 = GetDecimalTokenFromOrderedFields(tokenArray, orderedFields, "PrecioLista6");
                    entity.Costo = GetDecimalTokenFromOrderedFields(tokenArray, orderedFields, "Costo");

                    entity.IDMonedaCosto = GetLongTokenFromOrderedFields(tokenArray, orderedFields, "IDMonedaCosto");

                    // The as-cast returns the SKU's own list object, so tuples added in the loop
                    // land on entitySKU directly. It relies on ValoresProdcutoTupla holding a
                    // List<TuplaCategoriaValor>.
                    var tuplaValores = entitySKU.ValoresProdcutoTupla as List<TuplaCategoriaValor>;
                    foreach (var pc in allCategoriasProducto)
                    {
                        var val = GetStringTokenFromOrderedFields(tokenArray, orderedFields, "Valor_" + pc.NombreWithoutSpaces);
                        var cod = GetStringTokenFromOrderedFields(tokenArray, orderedFields, "Codigo_" + pc.NombreWithoutSpaces);

                        // A pair is stored when either cell is non-blank. For example, for "Color"
                        // with a blank code and the value "Rojo", a tuple with the blank Codigo,
                        // Valor "Rojo" and IDCategoria 7 is added. When both cells are blank,
                        // nothing is added.
                        if (!StringUtils.IsNullOrWhiteSpace(val) || !StringUtils.IsNullOrWhiteSpace(cod))
                            tuplaValores.Add(new TuplaCategoriaValor() { Codigo = cod, Valor = val, IDCategoria = pc.IDCategoriaProducto });
                    }
                    entity.SkuEmpresa = entitySKU;

                    dataList.Add(entity);
                }
                return dataList;
            }
            catch (Exception ex)
            {
                // Any failure aborts the whole import, whether it comes from a parse in the
                // helpers or from the category cast. Rows already built are discarded along with
                // dataList.
                throw new BusinessException("Error en línea " + lineNumber + "\n" + ex.Message, ExceptionType.INPUT_INVALID);
            }
        }
    }
}
