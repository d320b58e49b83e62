/*
 * Turns spreadsheet rows of a stock count into InventarioSKUSelectionData items, one per row,
 * reading the sector, barcode and counted quantity through the keys that GetFieldList declares.
 */
using System;
using System.Collections.Generic;
using MileLio.Commons.Exceptions;
using MileLio.Entities.Utils;

namespace MileLio.Entities.Utils.DataImportFormatTypes
{
    /// <summary>
    /// Helper para la importación de SKU de Inventario desde planilla Excel
    /// </summary>
    public class InventarioDataImportFormatType : DataImportFormatType
    {
        public InventarioDataImportFormatType(List<CategoriaProducto> allCategoriasProducto)
            : base(allCategoriasProducto)
        {
        }

        /// <summary>
        /// Declares the three columns of this import. Each first argument is the key that GetData
        /// later passes to the token helpers, so renaming it on only one side breaks the lookup.
        /// </summary>
        protected override List<DataImportFormatField> GetFieldList(List<CategoriaProducto> allCategoriasProducto)
        {
            return new List<DataImportFormatField>()
            {
                new DataImportFormatField("Sector","Sector", true),
                new DataImportFormatField("CodigoBarras","CodigoBarras", true),
                new DataImportFormatField("CantidadContada","CantidadContada", true)
            };
        }

        public override List<EntitySelectionData> GetData(List<string> orderedFields, List<String[]> tokenList, List<CategoriaProducto> allCategoriasProducto)
        {
            int lineNumber = 0;
            try
            {
                var dataList = new List<EntitySelectionData>(tokenList.Count);

                foreach (var tokens in tokenList)
                {
                    lineNumber = lineNumber + 1;

                    // The .Value on the quantity throws when the helper yields null, and the catch
                    // below turns that into a row error. The decimal is then narrowed to double.
                    var entity = new InventarioSKUSelectionData() { CodigoBarras = GetStringTokenFromOrderedFields(tokens, orderedFields, "CodigoBarras"), Sector = GetStringTokenFromOrderedFields(tokens, orderedFields, "Sector"), CantidadContada = (double) GetDecimalTokenFromOrderedFields(tokens, orderedFields, "CantidadContada").Value };

                    dataList.Add(entity);
                }
                return dataList;
            }
            catch (Exception ex)
            {
                // lineNumber is the 1-based position of the failing row in tokenList, or 0 if the
                // failure happened before the first row was reached.
                throw new BusinessException("Error en línea " + lineNumber + "\n" + ex.Message, ExceptionType.INPUT_INVALID);
            }
        }
    }
}
