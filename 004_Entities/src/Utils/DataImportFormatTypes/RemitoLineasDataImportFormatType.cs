/*
 * Reads bare delivery lines from spreadsheet rows, one RemitoLineaSelectionData per row with a
 * barcode and a quantity. There is no header, unlike the complete-document import, which groups
 * rows by document number.
 */
using System;
using System.Collections.Generic;
using MileLio.Commons.Exceptions;
using MileLio.Entities.Utils;

namespace MileLio.Entities.Utils.DataImportFormatTypes
{
    public class RemitoLineasDataImportFormatType : DataImportFormatType
    {
        public RemitoLineasDataImportFormatType(List<CategoriaProducto> allCategoriasProducto)
            : base(allCategoriasProducto)
        {
        }

        protected override List<DataImportFormatField> GetFieldList(List<CategoriaProducto> allCategoriasProducto)
        {
            return new List<DataImportFormatField>() { 
                new DataImportFormatField("CodigoBarras", "CodigoSKU", true, ""),
                new DataImportFormatField("Cantidad", "Cantidad", true, "")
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
                    // Tiene q estar todo
                    decimal cantidad = GetDecimalTokenFromOrderedFields(tokens, orderedFields, "Cantidad").Value;
                    // The barcode is stored as CodigoSKU. The quantity read above is mandatory,
                    // because .Value throws when it is null, and it is narrowed from decimal to
                    // double.
                    var skuId = GetStringTokenFromOrderedFields(tokens, orderedFields, "CodigoBarras");

                    var linea = new RemitoSelectionData.RemitoLineaSelectionData() { Cantidad = (double)cantidad, CodigoSKU = skuId };

                    dataList.Add(linea);
                }
                return dataList;
            }
            catch (Exception ex)
            {
                // The reported number is the 1-based position of the row in tokenList, or 0 if the
                // failure came before the loop.
                throw new BusinessException("Error en línea " + lineNumber + "\n" + ex.Message, ExceptionType.INPUT_INVALID);
            }
        }
    }
}
