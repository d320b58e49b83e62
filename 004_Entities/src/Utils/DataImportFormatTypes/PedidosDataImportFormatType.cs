/*
 * Reads order lines from spreadsheet rows. Each row becomes a standalone PedidoLineaSelectionData
 * holding a barcode and a quantity, and any parse failure is reported as an input error that names
 * the row.
 */
using System;
using System.Collections.Generic;
using MileLio.Commons.Exceptions;
using MileLio.Entities.Utils;

namespace MileLio.Entities.Utils.DataImportFormatTypes
{
    public class PedidosDataImportFormatType : DataImportFormatType
    {
        public PedidosDataImportFormatType(List<CategoriaProducto> allCategoriasProducto)
            : base(allCategoriasProducto)
        {
        }

        protected override List<DataImportFormatField> GetFieldList(List<CategoriaProducto> allCategoriasProducto)
        {
            // GetData looks this column up by the "CodigoBarras" key. The column is declared
            // against CodigoSKU, which is where GetData stores the value.
            return new List<DataImportFormatField>()
            {
                new DataImportFormatField("CodigoBarras", "CodigoSKU", true, "Código de barras del artículo completo"),
                new DataImportFormatField("Cantidad", "Cantidad", true)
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
                    var skuID = GetStringTokenFromOrderedFields(tokens, orderedFields, "CodigoBarras");
                    // Quantity is mandatory: a null result makes .Value throw, and the catch
                    // rewraps it with the row number. For example, a third row whose quantity
                    // comes back null yields a message starting "Error en línea 3" followed by the
                    // original message.
                    var skuCantidad = GetDecimalTokenFromOrderedFields(tokens, orderedFields, "Cantidad").Value;

                    var entity = new PedidoSelectionData.PedidoLineaSelectionData() { Cantidad = (double)skuCantidad, CodigoSKU = skuID };
                    dataList.Add(entity);
                }
                return dataList;
            }
            catch (Exception ex)
            {
                throw new BusinessException("Error en línea " + lineNumber + "\n" + ex.Message, ExceptionType.INPUT_INVALID);
            }
        }
    }
}
