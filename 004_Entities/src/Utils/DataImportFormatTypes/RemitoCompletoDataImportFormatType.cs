/*
 * Groups spreadsheet rows into delivery documents: rows that share a series and number form one
 * RemitoSelectionData. The header comes from the first such row, and the lines come from every
 * row. dataList only ever holds RemitoSelectionData, which
 * FindRemitoSelectionDataByNumeroDocumento relies on when it casts each entry. Header dates are
 * defaulted in a chain, and every row contributes exactly one line with its barcode, quantity and
 * optional unit price.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Utils;
using MileLio.Entities.Utils;

namespace MileLio.Entities.Utils.DataImportFormatTypes
{
    public class RemitoCompletoDataImportFormatType : DataImportFormatType
    {
        public RemitoCompletoDataImportFormatType(List<CategoriaProducto> allCategoriasProducto)
            : base(allCategoriasProducto)
        {
        }

        protected override List<DataImportFormatField> GetFieldList(List<CategoriaProducto> allCategoriasProducto)
        {
            // "CodigoBarras", "Cantidad" and "PrecioUnitarioSinImp" are read on every row. The
            // other columns are header data, read only from the first row of each document.
            return new List<DataImportFormatField>() {
                new DataImportFormatField("NumeroDocumento", "SerieYNroInterno", true, ""),
                new DataImportFormatField("TotalArticulosRemito", "CantidadTotalEnviada", false, ""),
                new DataImportFormatField("SucursalOrigen", "SucursalOrigen", true, ""),
                new DataImportFormatField("DepositoOrigen", "DepositoOrigen", true, ""),
                new DataImportFormatField("SucursalDestino", "SucursalDestino", true, ""),
                new DataImportFormatField("DepositoDestino", "DepositoDestino", false, ""),
                new DataImportFormatField("FechaDocumento", "FechaDocumento", true, ""),
                new DataImportFormatField("FechaEstimadaArribo", "FechaEstimadaArribo", false, ""),
                new DataImportFormatField("FechaEnvio", "FechaEnviar", false, ""),

                new DataImportFormatField("CodigoBarras", "CantLineas", true, ""),
                new DataImportFormatField("Cantidad", "TotalArticulos", true, ""),
                new DataImportFormatField("PrecioUnitarioSinImp", "PrecioUnitario", false, "")
            };
        }

        public override List<EntitySelectionData> GetData(List<string> orderedFields, List<String[]> tokenList, List<CategoriaProducto> allCategoriasProducto)
        {
            int lineNumber = 0;
            try
            {
                var dataList = new List<EntitySelectionData>(tokenList.Count);
                bool isNewDoc;
                foreach (var tokens in tokenList)
                {
                    lineNumber = lineNumber + 1;
                    // Reset for each row. It becomes false when the lookup finds the document
                    // already built, so only the first row of a document adds it to dataList.
                    isNewDoc = true;
                    var numeroRemitoInterno = GetStringTokenFromOrderedFields(tokens, orderedFields, "NumeroDocumento");
                    // The number is split at the first '-'. For example, "A-123" gives serie "A"
                    // and numero 123, and "123" becomes "0-123", giving serie "0". "A-B-5" leaves
                    // "B-5", which long.Parse rejects, so that row fails.
                    if (!numeroRemitoInterno.Contains('-')) numeroRemitoInterno = "0-" + numeroRemitoInterno;
                    int indexOfGuionSep = numeroRemitoInterno.IndexOf('-');
                    var numero = long.Parse(numeroRemitoInterno.Substring(indexOfGuionSep + 1));
                    var serie = numeroRemitoInterno.Substring(0, indexOfGuionSep);

                    // Linear search over the documents built so far, so rows of one document need
                    // not be adjacent.
                    var remitoSelectionData = FindRemitoSelectionDataByNumeroDocumento(dataList, serie, numero);

                    // Primero buscamos si ya existe el pedido en la lista de pedidos en construccion, si existe, no tenemos que cargar informacion de cabecera
                    // SOLO linea
                    if (remitoSelectionData == null)
                    {
                        string sucursalOrigen = GetStringTokenFromOrderedFields(tokens, orderedFields, "SucursalOrigen");
                        string sucursalDestino = GetStringTokenFromOrderedFields(tokens, orderedFields, "SucursalDestino");
                        string depositoOrigen = GetStringTokenFromOrderedFields(tokens, orderedFields, "DepositoOrigen");
                        string depositoDestino = GetStringTokenFromOrderedFields(tokens, orderedFields, "DepositoDestino");
                        decimal? cantidadTotalRemito = GetDecimalTokenFromOrderedFields(tokens, orderedFields, "TotalArticulosRemito");

                        long numeroInterno = numero;
                        string serieInterna = serie;
                        DateTime? fechaDocumento = DateTimeUtil.ParseDayMonthYear(GetStringTokenFromOrderedFields(tokens, orderedFields, "FechaDocumento"));
                        // FechaDocumento is the one header date that must be present. Without it
                        // the row fails with an ArgumentNullException naming the field, which the
                        // catch rewraps.
                        if (!fechaDocumento.HasValue) throw new ArgumentNullException("FechaDocumento");
                        DateTime? fechaEnviar = DateTimeUtil.ParseDayMonthYear(GetStringTokenFromOrderedFields(tokens, orderedFields, "FechaEnvio"));
                        DateTime? fechaEstimadaArribo = DateTimeUtil.ParseDayMonthYear(GetStringTokenFromOrderedFields(tokens, orderedFields, "FechaEstimadaArribo"));

                        remitoSelectionData = new RemitoSelectionData() { SucursalOrigen = sucursalOrigen, SucursalDestino = sucursalDestino, DepositoOrigen = depositoOrigen, DepositoDestino = depositoDestino, NumeroInterno = numeroInterno, SerieInterna = serieInterna, FechaDocumento = fechaDocumento.Value,
                                                FechaEnviar = fechaEnviar, FechaEstimadaArribo = fechaEstimadaArribo, Lineas = new List<RemitoSelectionData.RemitoLineaSelectionData>() }; ;

                        // Set only when the column has a value; otherwise the property is left
                        // untouched.
                        if (cantidadTotalRemito.HasValue) remitoSelectionData.CantidadTotalEnviadaParaValidacionImport = (double)cantidadTotalRemito.Value;

                        // Si la fecha no esta .. por defectto salimos como pedido inmediato ... se puede cambiar antes de grabar el comp igual
                        if (!remitoSelectionData.FechaEnviar.HasValue) remitoSelectionData.FechaEnviar = fechaDocumento;
                        // Defaults are applied in order: FechaEnviar falls back to FechaDocumento,
                        // then FechaEstimadaArribo falls back to FechaEnviar. With only
                        // FechaDocumento set to day D, all three become D. With FechaEnvio also
                        // set to day E, the arrival date becomes E as well.
                        if (!remitoSelectionData.FechaEstimadaArribo.HasValue) remitoSelectionData.FechaEstimadaArribo = remitoSelectionData.FechaEnviar;
                    }
                    // Caso contrario tenemos que agregar informacion al pedido (en construccion) que se encuentraba en la lista
                    else isNewDoc = false;

                    // Quantity is read as a long here and is mandatory through .Value, while the
                    // unit price stays optional and may be null.
                    long? cantidad = GetLongTokenFromOrderedFields(tokens, orderedFields, "Cantidad");
                    var skuId = GetStringTokenFromOrderedFields(tokens, orderedFields, "CodigoBarras");

                    decimal? precioUnitarioSinImp = GetDecimalTokenFromOrderedFields(tokens, orderedFields, "PrecioUnitarioSinImp");
                    var rmLinea = new RemitoSelectionData.RemitoLineaSelectionData() { Cantidad = cantidad.Value, CodigoSKU = skuId, PrecioUnitario = precioUnitarioSinImp };
                    (remitoSelectionData.Lineas as List<RemitoSelectionData.RemitoLineaSelectionData>).Add(rmLinea);

                    // The document is added only after its first line is appended. Later rows
                    // modify the same object in place through the lookup, so dataList needs no
                    // update for them.
                    if (isNewDoc) dataList.Add(remitoSelectionData);
                }
                return dataList;
            }
            catch (Exception ex)
            {
                throw new BusinessException("Error en línea " + lineNumber + "\n" + ex.Message, ExceptionType.INPUT_INVALID);
            }
        }

        private RemitoSelectionData FindRemitoSelectionDataByNumeroDocumento(List<EntitySelectionData> list, string serie, long numero)
        {
            // SerieInterna.Equals compares case-sensitively, so "a-1" and "A-1" become separate
            // documents. FirstOrDefault returns null when no document matches, which makes the
            // caller build a new header.
            return list.Where(x => (x as RemitoSelectionData).SerieInterna.Equals(serie) && (x as RemitoSelectionData).NumeroInterno == numero).FirstOrDefault() as RemitoSelectionData;
        }
    }
}
