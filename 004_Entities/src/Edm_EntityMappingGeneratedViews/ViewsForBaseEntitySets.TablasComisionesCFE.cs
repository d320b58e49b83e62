/*
 * Supplies Entity Framework with prebuilt Entity SQL views for six store tables, so the mapping
 * layer can read these strings rather than derive them itself. Each numbered method returns a
 * pair. The key names a store entity set in MileLioModelStoreContainer. The value is a query that
 * rebuilds rows of that store type from the matching conceptual set in MileLioEntities. In every
 * query the inner SELECT copies each conceptual property under a store column alias, and the outer
 * SELECT VALUE passes those aliases by position into the store type's constructor. The methods
 * share no state, so they can be called in any order.
 */
namespace Edm_EntityMappingGeneratedViews
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    
    public sealed partial class ViewsForBaseEntitySets4FBBF0CF202E42C60E8930949E8160AB2E5D7F6EC3DA121E17BFA128EC8CC087 : System.Data.Mapping.EntityViewContainer
    {
        /// <summary>
        /// Builds the view for the Recalculo_Comision store set. Unlike the other methods it
        /// returns the text directly, with no StringBuilder. The + here joins only string literals,
        /// so the compiler folds them into one constant and the resulting string is the same as the
        /// builder route would give.
        /// </summary>
        private KeyValuePair<String, String> GetView201()
        {
            // The key must match the store entity set name exactly, because it is what ties this
            // query to its table. The "--" starts an Entity SQL line comment that ends at the next
            // \r\n; without that line break the constructor call would be commented out as well.
            // IDUsuarioVendedor is written to ID_VENDEDOR, so the alias, not the property name,
            // picks the column.
            return new KeyValuePair<String, String>("MileLioModelStoreContainer.Recalculo_Comision", "\r\n    SELECT VALUE -- Constructing Recalculo_Comision\r\n" +
                "        [MileLioModel.Store.Recalculo_Comision](T1.[Recalculo_Comision.ID_Recalculo_Comision], T1.[Recalculo_Comision.ID_SUCURSAL], T1.[Recalculo_Comision.ID_VENDEDOR], T1.[Recalculo_Comision.ID_TIPO_EMPLEADO], T1.[Recalculo_Comision.Fecha_Desde], T1.[Recalculo_Comision.Fecha_Hasta], T1.[Recalculo_Comision.Usr_Creacion], T1.[Recalculo_Comision.Fecha_Creacion], T1.[Recalculo_Comision.Usr_Modificacion], T1.[Recalculo_Comision.Fecha_Modificacion], T1.[Recalculo_Comision.Row_Version], T1.[Recalculo_Comision.Dato1], T1.[Recalculo_Comision.Dato2], T1.[Recalculo_Comision.Dato3], T1.[Recalculo_Comision.Dato4], T1.[Recalculo_Comision.Dato5], T1.[Recalculo_Comision.Dato6])\r\n" +
                "    FROM (\r\n" +
                "        SELECT \r\n" +
                "            T.IDRecalculoComision AS [Recalculo_Comision.ID_Recalculo_Comision], \r\n" +
                "            T.IDSucursal AS [Recalculo_Comision.ID_SUCURSAL], \r\n" +
                "            T.IDUsuarioVendedor AS [Recalculo_Comision.ID_VENDEDOR], \r\n" +
                "            T.IDTipoEmpleado AS [Recalculo_Comision.ID_TIPO_EMPLEADO], \r\n" +
                "            T.FechaDesde AS [Recalculo_Comision.Fecha_Desde], \r\n" +
                "            T.FechaHasta AS [Recalculo_Comision.Fecha_Hasta], \r\n" +
                "            T.UsrCreacion AS [Recalculo_Comision.Usr_Creacion], \r\n" +
                "            T.FechaCreacion AS [Recalculo_Comision.Fecha_Creacion], \r\n" +
                "            T.UsrModificacion AS [Recalculo_Comision.Usr_Modificacion], \r\n" +
                "            T.FechaModificacion AS [Recalculo_Comision.Fecha_Modificacion], \r\n" +
                "            T.RowVersion AS [Recalculo_Comision.Row_Version], \r\n" +
                "            T.Dato1 AS [Recalculo_Comision.Dato1], \r\n" +
                "            T.Dato2 AS [Recalculo_Comision.Dato2], \r\n" +
                "            T.Dato3 AS [Recalculo_Comision.Dato3], \r\n" +
                "            T.Dato4 AS [Recalculo_Comision.Dato4], \r\n" +
                "            T.Dato5 AS [Recalculo_Comision.Dato5], \r\n" +
                "            T.Dato6 AS [Recalculo_Comision.Dato6], \r\n" +
                "            True AS _from0\r\n" +
                "        FROM MileLioEntities.RecalculoComisionSet AS T\r\n" +
                "    ) AS T1");
        }
        /// <summary>
        /// Builds the view for CAMBIO_TIPO_EMPLEADO from CambioTipoEmpleadoSet. The conceptual
        /// property TipoSucursal lands in the store column TIPO_POR_SUCURSAL, and the two type ids
        /// map to the DESDE and HASTA columns one to one.
        /// </summary>
        private KeyValuePair<String, String> GetView202()
        {
            // The capacity only presizes the buffer. If the query text grows past it, the builder
            // expands on its own, so a stale number costs an extra allocation but never changes
            // the string.
            StringBuilder builder = new StringBuilder(2072);
            // Constructor arguments are matched by position, not by alias, so their order must
            // follow the store type's property order. If ID_TIPO_EMPLEADO_DESDE and
            // ID_TIPO_EMPLEADO_HASTA share a type, swapping them could go unnoticed while each
            // value is written into the other column.
            builder.Append("\r\n    SELECT VALUE -- Constructing CAMBIO_TIPO_EMPLEADO\r\n" +
                "        [MileLioModel.Store.CAMBIO_TIPO_EMPLEADO](T1.[CAMBIO_TIPO_EMPLEADO.ID_CAMBIO_TIPO_EMPLEADO], T1.[CAMBIO_TIPO_EMPLEADO.ID_TIPO_EMPLEADO_DESDE], T1.[CAMBIO_TIPO_EMPLEADO.ID_TIPO_EMPLEADO_HASTA], T1.[CAMBIO_TIPO_EMPLEADO.DIAS_CAMBIO], T1.[CAMBIO_TIPO_EMPLEADO.ID_SUCURSAL], T1.[CAMBIO_TIPO_EMPLEADO.TIPO_POR_SUCURSAL], T1.[CAMBIO_TIPO_EMPLEADO.Usr_Creacion], T1.[CAMBIO_TIPO_EMPLEADO.Fecha_Creacion], T1.[CAMBIO_TIPO_EMPLEADO.Usr_Modificacion], T1.[CAMBIO_TIPO_EMPLEADO.Fecha_Modificacion], T1.[CAMBIO_TIPO_EMPLEADO.Row_Version], T1.[CAMBIO_TIPO_EMPLEADO.Dato1], T1.[CAMBIO_TIPO_EMPLEADO.Dato2], T1.[CAMBIO_TIPO_EMPLEADO.Dato3], T1.[CAMBIO_TIPO_EMPLEADO.Dato4], T1.[CAMBIO_TIPO_EMPLEADO.Dato5], T1.[CAMBIO_TIPO_EMPLEADO.Dato6])\r\n" +
                "    FROM (\r\n" +
                "        SELECT \r\n" +
                "            T.IDCambioTipoEmpleado AS [CAMBIO_TIPO_EMPLEADO.ID_CAMBIO_TIPO_EMPLEADO], \r\n" +
                "            T.IDTipoEmpleadoDesde AS [CAMBIO_TIPO_EMPLEADO.ID_TIPO_EMPLEADO_DESDE], \r\n" +
                "            T.IDTipoEmpleadoHasta AS [CAMBIO_TIPO_EMPLEADO.ID_TIPO_EMPLEADO_HASTA], \r\n" +
                "            T.DiasCambio AS [CAMBIO_TIPO_EMPLEADO.DIAS_CAMBIO], \r\n" +
                "            T.IDSucursal AS [CAMBIO_TIPO_EMPLEADO.ID_SUCURSAL], \r\n" +
                "            T.TipoSucursal AS [CAMBIO_TIPO_EMPLEADO.TIPO_POR_SUCURSAL], \r\n" +
                "            T.UsrCreacion AS [CAMBIO_TIPO_EMPLEADO.Usr_Creacion], \r\n" +
                "            T.FechaCreacion AS [CAMBIO_TIPO_EMPLEADO.Fecha_Creacion], \r\n" +
                "            T.UsrModificacion AS [CAMBIO_TIPO_EMPLEADO.Usr_Modificacion], \r\n" +
                "            T.FechaModificacion AS [CAMBIO_TIPO_EMPLEADO.Fecha_Modificacion], \r\n" +
                "            T.RowVersion AS [CAMBIO_TIPO_EMPLEADO.Row_Version], \r\n" +
                "            T.Dato1 AS [CAMBIO_TIPO_EMPLEADO.Dato1], \r\n" +
                "            T.Dato2 AS [CAMBIO_TIPO_EMPLEADO.Dato2], \r\n" +
                "            T.Dato3 AS [CAMBIO_TIPO_EMPLEADO.Dato3], \r\n" +
                "            T.Dato4 AS [CAMBIO_TIPO_EMPLEADO.Dato4], \r\n" +
                "            T.Dato5 AS [CAMBIO_TIPO_EMPLEADO.Dato5], \r\n" +
                "            T.Dato6 AS [CAMBIO_TIPO_EMPLEADO.Dato6], \r\n" +
                "            True AS _from0\r\n" +
                "        FROM MileLioEntities.CambioTipoEmpleadoSet AS T\r\n" +
                "    ) AS T1");
            // The key uses the upper-case store set name, while the query reads the conceptual
            // CambioTipoEmpleadoSet. The two names are independent, and only this key links the
            // view to the table.
            return new KeyValuePair<String, String>("MileLioModelStoreContainer.CAMBIO_TIPO_EMPLEADO", builder.ToString());
        }
        /// <summary>
        /// Builds the view for DOCUMENTO_FORMULARIO_OTROS, which has 25 constructor arguments. Its
        /// conceptual set is named DocumentoFormularioOtros, without the Set suffix used in the
        /// other queries, so the FROM clause must keep that exact name.
        /// </summary>
        private KeyValuePair<String, String> GetView203()
        {
            // A size hint for the longest query text in the first five methods. Any value gives
            // the same output, because the builder grows when needed.
            StringBuilder builder = new StringBuilder(3274);
            // ID_POS comes last in the constructor list, after the Dato columns, because positions
            // follow the store type rather than any grouping by meaning. The property
            // IDFormularioNumerador is written to the column ID_IMPRESORA, and
            // ActiveForReplication is carried through like any other column.
            builder.Append("\r\n    SELECT VALUE -- Constructing DOCUMENTO_FORMULARIO_OTROS\r\n" +
                "        [MileLioModel.Store.DOCUMENTO_FORMULARIO_OTROS](T1.[DOCUMENTO_FORMULARIO_OTROS.ID_DOCUMENTO_FORMULARIO_OTROS], T1.[DOCUMENTO_FORMULARIO_OTROS.ID_TIPO_DOCUMENTO], T1.[DOCUMENTO_FORMULARIO_OTROS.CANTIDAD], T1.[DOCUMENTO_FORMULARIO_OTROS.ID_CLIENTE], T1.[DOCUMENTO_FORMULARIO_OTROS.DETALLE], T1.[DOCUMENTO_FORMULARIO_OTROS.ID_SUCURSAL], T1.[DOCUMENTO_FORMULARIO_OTROS.ID_IMPRESORA], T1.[DOCUMENTO_FORMULARIO_OTROS.FORMULARIO_Serie], T1.[DOCUMENTO_FORMULARIO_OTROS.FORMULARIO_Numero], T1.[DOCUMENTO_FORMULARIO_OTROS.DOCUMENTO_SERIE], T1.[DOCUMENTO_FORMULARIO_OTROS.DOCUMENTO_NUMERO], T1.[DOCUMENTO_FORMULARIO_OTROS.ID_ARQUEO_APERTURA], T1.[DOCUMENTO_FORMULARIO_OTROS.ACTIVE_FOR_REPLICATION], T1.[DOCUMENTO_FORMULARIO_OTROS.Usr_Creacion], T1.[DOCUMENTO_FORMULARIO_OTROS.Fecha_Creacion], T1.[DOCUMENTO_FORMULARIO_OTROS.Usr_Modificacion], T1.[DOCUMENTO_FORMULARIO_OTROS.Fecha_Modificacion], T1.[DOCUMENTO_FORMULARIO_OTROS.Row_Version], T1.[DOCUMENTO_FORMULARIO_OTROS.Dato1], T1.[DOCUMENTO_FORMULARIO_OTROS.Dato2], T1.[DOCUMENTO_FORMULARIO_OTROS.Dato3], T1.[DOCUMENTO_FORMULARIO_OTROS.Dato4], T1.[DOCUMENTO_FORMULARIO_OTROS.Dato5], T1.[DOCUMENTO_FORMULARIO_OTROS.Dato6], T1.[DOCUMENTO_FORMULARIO_OTROS.ID_POS])\r\n" +
                "    FROM (\r\n" +
                "        SELECT \r\n" +
                "            T.IDDocumentoFormularioOtros AS [DOCUMENTO_FORMULARIO_OTROS.ID_DOCUMENTO_FORMULARIO_OTROS], \r\n" +
                "            T.IDTipoDocumento AS [DOCUMENTO_FORMULARIO_OTROS.ID_TIPO_DOCUMENTO], \r\n" +
                "            T.Cantidad AS [DOCUMENTO_FORMULARIO_OTROS.CANTIDAD], \r\n" +
                "            T.IDCliente AS [DOCUMENTO_FORMULARIO_OTROS.ID_CLIENTE], \r\n" +
                "            T.Detalle AS [DOCUMENTO_FORMULARIO_OTROS.DETALLE], \r\n" +
                "            T.IDSucursal AS [DOCUMENTO_FORMULARIO_OTROS.ID_SUCURSAL], \r\n" +
                "            T.IDFormularioNumerador AS [DOCUMENTO_FORMULARIO_OTROS.ID_IMPRESORA], \r\n" +
                "            T.FormularioSerie AS [DOCUMENTO_FORMULARIO_OTROS.FORMULARIO_Serie], \r\n" +
                "            T.FormularioNumero AS [DOCUMENTO_FORMULARIO_OTROS.FORMULARIO_Numero], \r\n" +
                "            T.DocumentoSerie AS [DOCUMENTO_FORMULARIO_OTROS.DOCUMENTO_SERIE], \r\n" +
                "            T.DocumentoNumero AS [DOCUMENTO_FORMULARIO_OTROS.DOCUMENTO_NUMERO], \r\n" +
                "            T.IDArqueoApertura AS [DOCUMENTO_FORMULARIO_OTROS.ID_ARQUEO_APERTURA], \r\n" +
                "            T.ActiveForReplication AS [DOCUMENTO_FORMULARIO_OTROS.ACTIVE_FOR_REPLICATION], \r\n" +
                "            T.UsrCreacion AS [DOCUMENTO_FORMULARIO_OTROS.Usr_Creacion], \r\n" +
                "            T.FechaCreacion AS [DOCUMENTO_FORMULARIO_OTROS.Fecha_Creacion], \r\n" +
                "            T.UsrModificacion AS [DOCUMENTO_FORMULARIO_OTROS.Usr_Modificacion], \r\n" +
                "            T.FechaModificacion AS [DOCUMENTO_FORMULARIO_OTROS.Fecha_Modificacion], \r\n" +
                "            T.RowVersion AS [DOCUMENTO_FORMULARIO_OTROS.Row_Version], \r\n" +
                "            T.Dato1 AS [DOCUMENTO_FORMULARIO_OTROS.Dato1], \r\n" +
                "            T.Dato2 AS [DOCUMENTO_FORMULARIO_OTROS.Dato2], \r\n" +
                "            T.Dato3 AS [DOCUMENTO_FORMULARIO_OTROS.Dato3], \r\n" +
                "            T.Dato4 AS [DOCUMENTO_FORMULARIO_OTROS.Dato4], \r\n" +
                "            T.Dato5 AS [DOCUMENTO_FORMULARIO_OTROS.Dato5], \r\n" +
                "            T.Dato6 AS [DOCUMENTO_FORMULARIO_OTROS.Dato6], \r\n" +
                "            T.IDPos AS [DOCUMENTO_FORMULARIO_OTROS.ID_POS], \r\n" +
                "            True AS _from0\r\n" +
                "        FROM MileLioEntities.DocumentoFormularioOtros AS T\r\n" +
                "    ) AS T1");
            // ToString copies the finished builder contents into the string that becomes the
            // pair's value. The key again names the upper-case store set, not the conceptual one.
            return new KeyValuePair<String, String>("MileLioModelStoreContainer.DOCUMENTO_FORMULARIO_OTROS", builder.ToString());
        }
        /// <summary>
        /// Builds the view for STOCK_SUCURSAL_LIMITE from StockSucursalLimiteSet. It copies
        /// LimiteCantidad and LimitePtaje to LIMITE_CANTIDAD and LIMITE_PTAJE next to the origin
        /// and destination ids, with the usual audit and Dato columns after them.
        /// </summary>
        private KeyValuePair<String, String> GetView204()
        {
            // Presizes the builder only. The final string does not depend on this number.
            StringBuilder builder = new StringBuilder(2116);
            // The inner query refers to IDDepositoDetino exactly as the conceptual model names it
            // and maps it to ID_DEPOSITO_DESTINO. Identifiers here must match the model's property
            // names character for character, or the view will not resolve when it is loaded.
            builder.Append("\r\n    SELECT VALUE -- Constructing STOCK_SUCURSAL_LIMITE\r\n" +
                "        [MileLioModel.Store.STOCK_SUCURSAL_LIMITE](T1.[STOCK_SUCURSAL_LIMITE.ID_STOCK_SUCURSAL_LIMITE], T1.[STOCK_SUCURSAL_LIMITE.ID_SUCURSAL_ORIGEN], T1.[STOCK_SUCURSAL_LIMITE.ID_SUCURSAL_DESTINO], T1.[STOCK_SUCURSAL_LIMITE.ID_DEPOSITO_DESTINO], T1.[STOCK_SUCURSAL_LIMITE.LIMITE_CANTIDAD], T1.[STOCK_SUCURSAL_LIMITE.LIMITE_PTAJE], T1.[STOCK_SUCURSAL_LIMITE.Usr_Creacion], T1.[STOCK_SUCURSAL_LIMITE.Fecha_Creacion], T1.[STOCK_SUCURSAL_LIMITE.Usr_Modificacion], T1.[STOCK_SUCURSAL_LIMITE.Fecha_Modificacion], T1.[STOCK_SUCURSAL_LIMITE.Row_Version], T1.[STOCK_SUCURSAL_LIMITE.Dato1], T1.[STOCK_SUCURSAL_LIMITE.Dato2], T1.[STOCK_SUCURSAL_LIMITE.Dato3], T1.[STOCK_SUCURSAL_LIMITE.Dato4], T1.[STOCK_SUCURSAL_LIMITE.Dato5], T1.[STOCK_SUCURSAL_LIMITE.Dato6])\r\n" +
                "    FROM (\r\n" +
                "        SELECT \r\n" +
                "            T.IDStockSucursalLimite AS [STOCK_SUCURSAL_LIMITE.ID_STOCK_SUCURSAL_LIMITE], \r\n" +
                "            T.IDSucursalOrigen AS [STOCK_SUCURSAL_LIMITE.ID_SUCURSAL_ORIGEN], \r\n" +
                "            T.IDSucursalDestino AS [STOCK_SUCURSAL_LIMITE.ID_SUCURSAL_DESTINO], \r\n" +
                "            T.IDDepositoDetino AS [STOCK_SUCURSAL_LIMITE.ID_DEPOSITO_DESTINO], \r\n" +
                "            T.LimiteCantidad AS [STOCK_SUCURSAL_LIMITE.LIMITE_CANTIDAD], \r\n" +
                "            T.LimitePtaje AS [STOCK_SUCURSAL_LIMITE.LIMITE_PTAJE], \r\n" +
                "            T.UsrCreacion AS [STOCK_SUCURSAL_LIMITE.Usr_Creacion], \r\n" +
                "            T.FechaCreacion AS [STOCK_SUCURSAL_LIMITE.Fecha_Creacion], \r\n" +
                "            T.UsrModificacion AS [STOCK_SUCURSAL_LIMITE.Usr_Modificacion], \r\n" +
                "            T.FechaModificacion AS [STOCK_SUCURSAL_LIMITE.Fecha_Modificacion], \r\n" +
                "            T.RowVersion AS [STOCK_SUCURSAL_LIMITE.Row_Version], \r\n" +
                "            T.Dato1 AS [STOCK_SUCURSAL_LIMITE.Dato1], \r\n" +
                "            T.Dato2 AS [STOCK_SUCURSAL_LIMITE.Dato2], \r\n" +
                "            T.Dato3 AS [STOCK_SUCURSAL_LIMITE.Dato3], \r\n" +
                "            T.Dato4 AS [STOCK_SUCURSAL_LIMITE.Dato4], \r\n" +
                "            T.Dato5 AS [STOCK_SUCURSAL_LIMITE.Dato5], \r\n" +
                "            T.Dato6 AS [STOCK_SUCURSAL_LIMITE.Dato6], \r\n" +
                "            True AS _from0\r\n" +
                "        FROM MileLioEntities.StockSucursalLimiteSet AS T\r\n" +
                "    ) AS T1");
            // Pairs the query with the STOCK_SUCURSAL_LIMITE store set. A mismatch between this
            // key and the constructed store type name would attach the view to the wrong set or to
            // none.
            return new KeyValuePair<String, String>("MileLioModelStoreContainer.STOCK_SUCURSAL_LIMITE", builder.ToString());
        }
        /// <summary>
        /// Builds the view for RECIBO_DOCUMENTO_PAGO. Its first column, ID_RECIBO_DOCUMENTO, is fed
        /// from IDReciboDocumentoPago, so the store name drops the PAGO part of the property name.
        /// </summary>
        private KeyValuePair<String, String> GetView205()
        {
            // Only a capacity hint, as in the other builder-based methods.
            StringBuilder builder = new StringBuilder(2067);
            // The constant _from0 is produced in the inner query, but the outer constructor never
            // reads it, so it does not appear in the built rows. Monto_Pago, Importe_Descuento and
            // Valor_Cotizacion are copied as they are, with no conversion between conceptual and
            // store values.
            builder.Append("\r\n    SELECT VALUE -- Constructing RECIBO_DOCUMENTO_PAGO\r\n" +
                "        [MileLioModel.Store.RECIBO_DOCUMENTO_PAGO](T1.[RECIBO_DOCUMENTO_PAGO.ID_RECIBO_DOCUMENTO], T1.[RECIBO_DOCUMENTO_PAGO.ID_RECIBO], T1.[RECIBO_DOCUMENTO_PAGO.ID_DOCUMENTO_PAGO], T1.[RECIBO_DOCUMENTO_PAGO.Monto_Pago], T1.[RECIBO_DOCUMENTO_PAGO.Importe_Descuento], T1.[RECIBO_DOCUMENTO_PAGO.Valor_Cotizacion], T1.[RECIBO_DOCUMENTO_PAGO.Usr_Creacion], T1.[RECIBO_DOCUMENTO_PAGO.Fecha_Creacion], T1.[RECIBO_DOCUMENTO_PAGO.Usr_Modificacion], T1.[RECIBO_DOCUMENTO_PAGO.Fecha_Modificacion], T1.[RECIBO_DOCUMENTO_PAGO.Row_Version], T1.[RECIBO_DOCUMENTO_PAGO.Dato1], T1.[RECIBO_DOCUMENTO_PAGO.Dato2], T1.[RECIBO_DOCUMENTO_PAGO.Dato3], T1.[RECIBO_DOCUMENTO_PAGO.Dato4], T1.[RECIBO_DOCUMENTO_PAGO.Dato5], T1.[RECIBO_DOCUMENTO_PAGO.Dato6])\r\n" +
                "    FROM (\r\n" +
                "        SELECT \r\n" +
                "            T.IDReciboDocumentoPago AS [RECIBO_DOCUMENTO_PAGO.ID_RECIBO_DOCUMENTO], \r\n" +
                "            T.IDRecibo AS [RECIBO_DOCUMENTO_PAGO.ID_RECIBO], \r\n" +
                "            T.IDDocumentoPago AS [RECIBO_DOCUMENTO_PAGO.ID_DOCUMENTO_PAGO], \r\n" +
                "            T.MontoPago AS [RECIBO_DOCUMENTO_PAGO.Monto_Pago], \r\n" +
                "            T.ImporteDescuento AS [RECIBO_DOCUMENTO_PAGO.Importe_Descuento], \r\n" +
                "            T.ValorCotizacion AS [RECIBO_DOCUMENTO_PAGO.Valor_Cotizacion], \r\n" +
                "            T.UsrCreacion AS [RECIBO_DOCUMENTO_PAGO.Usr_Creacion], \r\n" +
                "            T.FechaCreacion AS [RECIBO_DOCUMENTO_PAGO.Fecha_Creacion], \r\n" +
                "            T.UsrModificacion AS [RECIBO_DOCUMENTO_PAGO.Usr_Modificacion], \r\n" +
                "            T.FechaModificacion AS [RECIBO_DOCUMENTO_PAGO.Fecha_Modificacion], \r\n" +
                "            T.RowVersion AS [RECIBO_DOCUMENTO_PAGO.Row_Version], \r\n" +
                "            T.Dato1 AS [RECIBO_DOCUMENTO_PAGO.Dato1], \r\n" +
                "            T.Dato2 AS [RECIBO_DOCUMENTO_PAGO.Dato2], \r\n" +
                "            T.Dato3 AS [RECIBO_DOCUMENTO_PAGO.Dato3], \r\n" +
                "            T.Dato4 AS [RECIBO_DOCUMENTO_PAGO.Dato4], \r\n" +
                "            T.Dato5 AS [RECIBO_DOCUMENTO_PAGO.Dato5], \r\n" +
                "            T.Dato6 AS [RECIBO_DOCUMENTO_PAGO.Dato6], \r\n" +
                "            True AS _from0\r\n" +
                "        FROM MileLioEntities.ReciboDocumentoPagoSet AS T\r\n" +
                "    ) AS T1");
            // Returns the store set key together with the finished text. Both parts must stay in
            // step with the store schema names shown in the constructor.
            return new KeyValuePair<String, String>("MileLioModelStoreContainer.RECIBO_DOCUMENTO_PAGO", builder.ToString());
        }
        /// <summary>
        /// Builds the view for CFE_DATA, the widest here with 26 constructor arguments. The
        /// conceptual set and the store set are both called CFE_DATA, and only the container prefix
        /// (MileLioEntities versus MileLioModelStoreContainer) tells them apart.
        /// </summary>
        private KeyValuePair<String, String> GetView206()
        {
            // Presizes the builder for this query. The value affects allocation only.
            StringBuilder builder = new StringBuilder(2276);
            // tEstado feeds the store column Estado, and XmlAdenda feeds XML_ADENDA. The Estado,
            // ACTIVE_FOR_REPLICATION and ID_SUCURSAL columns sit after the Dato columns, in the
            // order the store type declares. As in every view here, Row_Version is copied like an
            // ordinary column, and the view itself does not compare versions.
            builder.Append("\r\n    SELECT VALUE -- Constructing CFE_DATA\r\n" +
                "        [MileLioModel.Store.CFE_DATA](T1.[CFE_DATA.ID_DOCUMENTO], T1.[CFE_DATA.Cod_Seguridad], T1.[CFE_DATA.Vencimiento_CAE], T1.[CFE_DATA.Inicio_CAE], T1.[CFE_DATA.Fin_CAE], T1.[CFE_DATA.Hora_Firmado], T1.[CFE_DATA.URL_Verif_Texto], T1.[CFE_DATA.URL_QR], T1.[CFE_DATA.XML_GENERADO], T1.[CFE_DATA.Usr_Creacion], T1.[CFE_DATA.Fecha_Creacion], T1.[CFE_DATA.Usr_Modificacion], T1.[CFE_DATA.Fecha_Modificacion], T1.[CFE_DATA.Row_Version], T1.[CFE_DATA.Dato1], T1.[CFE_DATA.Dato2], T1.[CFE_DATA.Dato3], T1.[CFE_DATA.Dato4], T1.[CFE_DATA.Dato5], T1.[CFE_DATA.Dato6], T1.[CFE_DATA.Autorizacion_CAE], T1.[CFE_DATA.XML_ADENDA], T1.[CFE_DATA.TIPO_CFE], T1.[CFE_DATA.Estado], T1.[CFE_DATA.ACTIVE_FOR_REPLICATION], T1.[CFE_DATA.ID_SUCURSAL])\r\n" +
                "    FROM (\r\n" +
                "        SELECT \r\n" +
                "            T.IDDocumento AS [CFE_DATA.ID_DOCUMENTO], \r\n" +
                "            T.CodSeguridad AS [CFE_DATA.Cod_Seguridad], \r\n" +
                "            T.VencimientoCAE AS [CFE_DATA.Vencimiento_CAE], \r\n" +
                "            T.InicioCAE AS [CFE_DATA.Inicio_CAE], \r\n" +
                "            T.FinCAE AS [CFE_DATA.Fin_CAE], \r\n" +
                "            T.HoraFirmado AS [CFE_DATA.Hora_Firmado], \r\n" +
                "            T.URLVerifTexto AS [CFE_DATA.URL_Verif_Texto], \r\n" +
                "            T.URLQR AS [CFE_DATA.URL_QR], \r\n" +
                "            T.XMLGenerado AS [CFE_DATA.XML_GENERADO], \r\n" +
                "            T.UsrCreacion AS [CFE_DATA.Usr_Creacion], \r\n" +
                "            T.FechaCreacion AS [CFE_DATA.Fecha_Creacion], \r\n" +
                "            T.UsrModificacion AS [CFE_DATA.Usr_Modificacion], \r\n" +
                "            T.FechaModificacion AS [CFE_DATA.Fecha_Modificacion], \r\n" +
                "            T.RowVersion AS [CFE_DATA.Row_Version], \r\n" +
                "            T.Dato1 AS [CFE_DATA.Dato1], \r\n" +
                "            T.Dato2 AS [CFE_DATA.Dato2], \r\n" +
                "            T.Dato3 AS [CFE_DATA.Dato3], \r\n" +
                "            T.Dato4 AS [CFE_DATA.Dato4], \r\n" +
                "            T.Dato5 AS [CFE_DATA.Dato5], \r\n" +
                "            T.Dato6 AS [CFE_DATA.Dato6], \r\n" +
                "            T.AutorizacionCAE AS [CFE_DATA.Autorizacion_CAE], \r\n" +
                "            T.XmlAdenda AS [CFE_DATA.XML_ADENDA], \r\n" +
                "            T.TipoCFE AS [CFE_DATA.TIPO_CFE], \r\n" +
                "            T.tEstado AS [CFE_DATA.Estado], \r\n" +
                "            T.ActiveForReplication AS [CFE_DATA.ACTIVE_FOR_REPLICATION], \r\n" +
                "            T.IDSucursal AS [CFE_DATA.ID_SUCURSAL], \r\n" +
                "            True AS _from0\r\n" +
                "        FROM MileLioEntities.CFE_DATA AS T\r\n" +
                "    ) AS T1");
            // The key places the view on the CFE_DATA store set. The query reads
            // MileLioEntities.CFE_DATA, so renaming either side means updating both the key and
            // the FROM clause.
            return new KeyValuePair<String, String>("MileLioModelStoreContainer.CFE_DATA", builder.ToString());
        }
    }
}
