/*
 * Supplies fixed Entity SQL query views that tell the Entity Framework mapping layer how to build
 * each conceptual entity set from one store table. Each private GetView method returns a pair: the
 * key names the entity set inside the MileLioEntities container, and the value is a query string.
 * No method takes input or touches shared state, so they can run in any order and any number of
 * times. Every query has two levels: an inner SELECT reads one MileLioModelStoreContainer table
 * and renames its columns to prefixed aliases, and an outer SELECT VALUE passes those aliases to
 * the entity type's constructor.
 */
namespace Edm_EntityMappingGeneratedViews
{
    using System.Collections.Generic;
    using System.Data.Mapping;

    public sealed partial class ViewsForBaseEntitySets4FBBF0CF202E42C60E8930949E8160AB2E5D7F6EC3DA121E17BFA128EC8CC087 : EntityViewContainer
    {
        /// <summary>
        /// Returns a new pair on every call. The query is a concatenation of string literals, which
        /// C# treats as a constant expression, so the value is the same fixed text each time and
        /// nothing is assembled from runtime data.
        /// </summary>
        private KeyValuePair<string, string> GetView438()
        {
            // In Entity SQL, "--" starts a comment that runs to the end of the line. The "\r\n"
            // after "-- Constructing RecalculoComisionSet" is therefore what ends the comment;
            // without it, the constructor call on the next piece would be commented out. The outer
            // constructor takes its seventeen T1 aliases by position, so their order must follow
            // the member order of MileLioModel.RecalculoComision. The order of the inner SELECT
            // list does not matter, because the outer query refers to its columns by alias. For
            // example, ID_VENDEDOR feeds the third argument through the alias
            // RecalculoComision_IDUsuarioVendedor.
            return new KeyValuePair<string, string>("MileLioEntities.RecalculoComisionSet",
                "\r\n" +
                "    SELECT VALUE -- Constructing RecalculoComisionSet\r\n" +
                "        [MileLioModel.RecalculoComision](T1.RecalculoComision_IDRecalculoComision, T1.RecalculoComision_IDSucursal, T1.RecalculoComision_IDUsuarioVendedor, T1.RecalculoComision_IDTipoEmpleado, T1.RecalculoComision_FechaDesde, T1.RecalculoComision_FechaHasta, T1.RecalculoComision_UsrCreacion, T1.RecalculoComision_FechaCreacion, T1.RecalculoComision_UsrModificacion, T1.RecalculoComision_FechaModificacion, T1.RecalculoComision_RowVersion, T1.RecalculoComision_Dato1, T1.RecalculoComision_Dato2, T1.RecalculoComision_Dato3, T1.RecalculoComision_Dato4, T1.RecalculoComision_Dato5, T1.RecalculoComision_Dato6)\r\n" +
                "    FROM (\r\n" +
                "        SELECT \r\n" +
                "            T.ID_Recalculo_Comision AS RecalculoComision_IDRecalculoComision, \r\n" +
                "            T.ID_SUCURSAL AS RecalculoComision_IDSucursal, \r\n" +
                "            T.ID_VENDEDOR AS RecalculoComision_IDUsuarioVendedor, \r\n" +
                "            T.ID_TIPO_EMPLEADO AS RecalculoComision_IDTipoEmpleado, \r\n" +
                "            T.Fecha_Desde AS RecalculoComision_FechaDesde, \r\n" +
                "            T.Fecha_Hasta AS RecalculoComision_FechaHasta, \r\n" +
                "            T.Usr_Creacion AS RecalculoComision_UsrCreacion, \r\n" +
                "            T.Fecha_Creacion AS RecalculoComision_FechaCreacion, \r\n" +
                "            T.Usr_Modificacion AS RecalculoComision_UsrModificacion, \r\n" +
                "            T.Fecha_Modificacion AS RecalculoComision_FechaModificacion, \r\n" +
                "            T.Row_Version AS RecalculoComision_RowVersion, \r\n" +
                "            T.Dato1 AS RecalculoComision_Dato1, \r\n" +
                "            T.Dato2 AS RecalculoComision_Dato2, \r\n" +
                "            T.Dato3 AS RecalculoComision_Dato3, \r\n" +
                "            T.Dato4 AS RecalculoComision_Dato4, \r\n" +
                "            T.Dato5 AS RecalculoComision_Dato5, \r\n" +
                "            T.Dato6 AS RecalculoComision_Dato6, \r\n" +
                "            True AS _from0\r\n" +
                "        FROM MileLioModelStoreContainer.Recalculo_Comision AS T\r\n" +
                "    ) AS T1");
        }

        /// <summary>
        /// Builds the view for CambioTipoEmpleadoSet from the CAMBIO_TIPO_EMPLEADO table, using the
        /// same nested shape and the same audit and Dato1 to Dato6 columns as the other views here.
        /// </summary>
        private KeyValuePair<string, string> GetView439()
        {
            // Two store columns feed properties whose names differ from the column:
            // TIPO_POR_SUCURSAL becomes CambioTipoEmpleado_TipoSucursal, and DIAS_CAMBIO becomes
            // CambioTipoEmpleado_DiasCambio. Renaming a column or property means changing both the
            // inner alias line and the matching constructor argument. The constructor receives
            // seventeen values in order: the two ID_TIPO_EMPLEADO_DESDE and _HASTA columns come
            // second and third, ahead of the branch and audit fields.
            return new KeyValuePair<string, string>("MileLioEntities.CambioTipoEmpleadoSet",
                "\r\n" +
                "    SELECT VALUE -- Constructing CambioTipoEmpleadoSet\r\n" +
                "        [MileLioModel.CambioTipoEmpleado](T1.CambioTipoEmpleado_IDCambioTipoEmpleado, T1.CambioTipoEmpleado_IDTipoEmpleadoDesde, T1.CambioTipoEmpleado_IDTipoEmpleadoHasta, T1.CambioTipoEmpleado_DiasCambio, T1.CambioTipoEmpleado_IDSucursal, T1.CambioTipoEmpleado_TipoSucursal, T1.CambioTipoEmpleado_UsrCreacion, T1.CambioTipoEmpleado_FechaCreacion, T1.CambioTipoEmpleado_UsrModificacion, T1.CambioTipoEmpleado_FechaModificacion, T1.CambioTipoEmpleado_RowVersion, T1.CambioTipoEmpleado_Dato1, T1.CambioTipoEmpleado_Dato2, T1.CambioTipoEmpleado_Dato3, T1.CambioTipoEmpleado_Dato4, T1.CambioTipoEmpleado_Dato5, T1.CambioTipoEmpleado_Dato6)\r\n" +
                "    FROM (\r\n" +
                "        SELECT \r\n" +
                "            T.ID_CAMBIO_TIPO_EMPLEADO AS CambioTipoEmpleado_IDCambioTipoEmpleado, \r\n" +
                "            T.ID_TIPO_EMPLEADO_DESDE AS CambioTipoEmpleado_IDTipoEmpleadoDesde, \r\n" +
                "            T.ID_TIPO_EMPLEADO_HASTA AS CambioTipoEmpleado_IDTipoEmpleadoHasta, \r\n" +
                "            T.DIAS_CAMBIO AS CambioTipoEmpleado_DiasCambio, \r\n" +
                "            T.ID_SUCURSAL AS CambioTipoEmpleado_IDSucursal, \r\n" +
                "            T.TIPO_POR_SUCURSAL AS CambioTipoEmpleado_TipoSucursal, \r\n" +
                "            T.Usr_Creacion AS CambioTipoEmpleado_UsrCreacion, \r\n" +
                "            T.Fecha_Creacion AS CambioTipoEmpleado_FechaCreacion, \r\n" +
                "            T.Usr_Modificacion AS CambioTipoEmpleado_UsrModificacion, \r\n" +
                "            T.Fecha_Modificacion AS CambioTipoEmpleado_FechaModificacion, \r\n" +
                "            T.Row_Version AS CambioTipoEmpleado_RowVersion, \r\n" +
                "            T.Dato1 AS CambioTipoEmpleado_Dato1, \r\n" +
                "            T.Dato2 AS CambioTipoEmpleado_Dato2, \r\n" +
                "            T.Dato3 AS CambioTipoEmpleado_Dato3, \r\n" +
                "            T.Dato4 AS CambioTipoEmpleado_Dato4, \r\n" +
                "            T.Dato5 AS CambioTipoEmpleado_Dato5, \r\n" +
                "            T.Dato6 AS CambioTipoEmpleado_Dato6, \r\n" +
                "            True AS _from0\r\n" +
                "        FROM MileLioModelStoreContainer.CAMBIO_TIPO_EMPLEADO AS T\r\n" +
                "    ) AS T1");
        }

        /// <summary>
        /// Builds the view for DocumentoFormularioOtros. Unlike most keys in this class, this one
        /// has no "Set" suffix, so the key string must keep the entity set's name exactly as it
        /// stands rather than follow the pattern of its neighbours.
        /// </summary>
        private KeyValuePair<string, string> GetView440()
        {
            // The constructor takes twenty-five arguments. Their order is not grouped by kind:
            // IDArqueoApertura sits between UsrCreacion and FechaCreacion, and IDPos comes after
            // Dato6, so this list cannot be rebuilt from the usual audit-column pattern. The store
            // column ID_IMPRESORA feeds the property aliased
            // DocumentoFormularioOtros_IDFormularioNumerador, which is the seventh argument. Both
            // serie/numero pairs, FORMULARIO_ and DOCUMENTO_, map one to one onto separate
            // properties.
            return new KeyValuePair<string, string>("MileLioEntities.DocumentoFormularioOtros",
                "\r\n" +
                "    SELECT VALUE -- Constructing DocumentoFormularioOtros\r\n" +
                "        [MileLioModel.DocumentoFormularioOtros](T1.DocumentoFormularioOtros_IDDocumentoFormularioOtros, T1.DocumentoFormularioOtros_IDTipoDocumento, T1.DocumentoFormularioOtros_Cantidad, T1.DocumentoFormularioOtros_IDCliente, T1.DocumentoFormularioOtros_Detalle, T1.DocumentoFormularioOtros_IDSucursal, T1.DocumentoFormularioOtros_IDFormularioNumerador, T1.DocumentoFormularioOtros_FormularioSerie, T1.DocumentoFormularioOtros_FormularioNumero, T1.DocumentoFormularioOtros_DocumentoSerie, T1.DocumentoFormularioOtros_DocumentoNumero, T1.DocumentoFormularioOtros_ActiveForReplication, T1.DocumentoFormularioOtros_UsrCreacion, T1.DocumentoFormularioOtros_IDArqueoApertura, T1.DocumentoFormularioOtros_FechaCreacion, T1.DocumentoFormularioOtros_UsrModificacion, T1.DocumentoFormularioOtros_FechaModificacion, T1.DocumentoFormularioOtros_RowVersion, T1.DocumentoFormularioOtros_Dato1, T1.DocumentoFormularioOtros_Dato2, T1.DocumentoFormularioOtros_Dato3, T1.DocumentoFormularioOtros_Dato4, T1.DocumentoFormularioOtros_Dato5, T1.DocumentoFormularioOtros_Dato6, T1.DocumentoFormularioOtros_IDPos)\r\n" +
                "    FROM (\r\n" +
                "        SELECT \r\n" +
                "            T.ID_DOCUMENTO_FORMULARIO_OTROS AS DocumentoFormularioOtros_IDDocumentoFormularioOtros, \r\n" +
                "            T.ID_TIPO_DOCUMENTO AS DocumentoFormularioOtros_IDTipoDocumento, \r\n" +
                "            T.CANTIDAD AS DocumentoFormularioOtros_Cantidad, \r\n" +
                "            T.ID_CLIENTE AS DocumentoFormularioOtros_IDCliente, \r\n" +
                "            T.DETALLE AS DocumentoFormularioOtros_Detalle, \r\n" +
                "            T.ID_SUCURSAL AS DocumentoFormularioOtros_IDSucursal, \r\n" +
                "            T.ID_IMPRESORA AS DocumentoFormularioOtros_IDFormularioNumerador, \r\n" +
                "            T.FORMULARIO_Serie AS DocumentoFormularioOtros_FormularioSerie, \r\n" +
                "            T.FORMULARIO_Numero AS DocumentoFormularioOtros_FormularioNumero, \r\n" +
                "            T.DOCUMENTO_SERIE AS DocumentoFormularioOtros_DocumentoSerie, \r\n" +
                "            T.DOCUMENTO_NUMERO AS DocumentoFormularioOtros_DocumentoNumero, \r\n" +
                "            T.ACTIVE_FOR_REPLICATION AS DocumentoFormularioOtros_ActiveForReplication, \r\n" +
                "            T.Usr_Creacion AS DocumentoFormularioOtros_UsrCreacion, \r\n" +
                "            T.ID_ARQUEO_APERTURA AS DocumentoFormularioOtros_IDArqueoApertura, \r\n" +
                "            T.Fecha_Creacion AS DocumentoFormularioOtros_FechaCreacion, \r\n" +
                "            T.Usr_Modificacion AS DocumentoFormularioOtros_UsrModificacion, \r\n" +
                "            T.Fecha_Modificacion AS DocumentoFormularioOtros_FechaModificacion, \r\n" +
                "            T.Row_Version AS DocumentoFormularioOtros_RowVersion, \r\n" +
                "            T.Dato1 AS DocumentoFormularioOtros_Dato1, \r\n" +
                "            T.Dato2 AS DocumentoFormularioOtros_Dato2, \r\n" +
                "            T.Dato3 AS DocumentoFormularioOtros_Dato3, \r\n" +
                "            T.Dato4 AS DocumentoFormularioOtros_Dato4, \r\n" +
                "            T.Dato5 AS DocumentoFormularioOtros_Dato5, \r\n" +
                "            T.Dato6 AS DocumentoFormularioOtros_Dato6, \r\n" +
                "            T.ID_POS AS DocumentoFormularioOtros_IDPos, \r\n" +
                "            True AS _from0\r\n" +
                "        FROM MileLioModelStoreContainer.DOCUMENTO_FORMULARIO_OTROS AS T\r\n" +
                "    ) AS T1");
        }

        /// <summary>
        /// Builds the view for StockSucursalLimiteSet from STOCK_SUCURSAL_LIMITE. It exposes two
        /// branch identifiers, origin and destination, plus a destination deposit and two limit
        /// columns.
        /// </summary>
        private KeyValuePair<string, string> GetView441()
        {
            // The store column ID_DEPOSITO_DESTINO is aliased as
            // StockSucursalLimite_IDDepositoDetino. That spelling appears both in the inner alias
            // and in the fourth constructor argument, and the two must stay identical or the outer
            // query cannot resolve T1's member. LIMITE_CANTIDAD and LIMITE_PTAJE become the fifth
            // and sixth arguments. The remaining eleven are the audit columns and Dato1 to Dato6,
            // seventeen in all.
            return new KeyValuePair<string, string>("MileLioEntities.StockSucursalLimiteSet",
                "\r\n" +
                "    SELECT VALUE -- Constructing StockSucursalLimiteSet\r\n" +
                "        [MileLioModel.StockSucursalLimite](T1.StockSucursalLimite_IDStockSucursalLimite, T1.StockSucursalLimite_IDSucursalOrigen, T1.StockSucursalLimite_IDSucursalDestino, T1.StockSucursalLimite_IDDepositoDetino, T1.StockSucursalLimite_LimiteCantidad, T1.StockSucursalLimite_LimitePtaje, T1.StockSucursalLimite_UsrCreacion, T1.StockSucursalLimite_FechaCreacion, T1.StockSucursalLimite_UsrModificacion, T1.StockSucursalLimite_FechaModificacion, T1.StockSucursalLimite_RowVersion, T1.StockSucursalLimite_Dato1, T1.StockSucursalLimite_Dato2, T1.StockSucursalLimite_Dato3, T1.StockSucursalLimite_Dato4, T1.StockSucursalLimite_Dato5, T1.StockSucursalLimite_Dato6)\r\n" +
                "    FROM (\r\n" +
                "        SELECT \r\n" +
                "            T.ID_STOCK_SUCURSAL_LIMITE AS StockSucursalLimite_IDStockSucursalLimite, \r\n" +
                "            T.ID_SUCURSAL_ORIGEN AS StockSucursalLimite_IDSucursalOrigen, \r\n" +
                "            T.ID_SUCURSAL_DESTINO AS StockSucursalLimite_IDSucursalDestino, \r\n" +
                "            T.ID_DEPOSITO_DESTINO AS StockSucursalLimite_IDDepositoDetino, \r\n" +
                "            T.LIMITE_CANTIDAD AS StockSucursalLimite_LimiteCantidad, \r\n" +
                "            T.LIMITE_PTAJE AS StockSucursalLimite_LimitePtaje, \r\n" +
                "            T.Usr_Creacion AS StockSucursalLimite_UsrCreacion, \r\n" +
                "            T.Fecha_Creacion AS StockSucursalLimite_FechaCreacion, \r\n" +
                "            T.Usr_Modificacion AS StockSucursalLimite_UsrModificacion, \r\n" +
                "            T.Fecha_Modificacion AS StockSucursalLimite_FechaModificacion, \r\n" +
                "            T.Row_Version AS StockSucursalLimite_RowVersion, \r\n" +
                "            T.Dato1 AS StockSucursalLimite_Dato1, \r\n" +
                "            T.Dato2 AS StockSucursalLimite_Dato2, \r\n" +
                "            T.Dato3 AS StockSucursalLimite_Dato3, \r\n" +
                "            T.Dato4 AS StockSucursalLimite_Dato4, \r\n" +
                "            T.Dato5 AS StockSucursalLimite_Dato5, \r\n" +
                "            T.Dato6 AS StockSucursalLimite_Dato6, \r\n" +
                "            True AS _from0\r\n" +
                "        FROM MileLioModelStoreContainer.STOCK_SUCURSAL_LIMITE AS T\r\n" +
                "    ) AS T1");
        }

        /// <summary>
        /// Builds the view for ReciboDocumentoPagoSet from RECIBO_DOCUMENTO_PAGO. It links a
        /// receipt identifier to a payment-document identifier and carries the monetary columns for
        /// that link.
        /// </summary>
        private KeyValuePair<string, string> GetView442()
        {
            // The first argument comes from ID_RECIBO_DOCUMENTO, not from a column named after the
            // full table; the alias ReciboDocumentoPago_IDReciboDocumentoPago is what ties it to
            // the property. Monto_Pago, Importe_Descuento and Valor_Cotizacion pass through
            // unchanged in value as the fourth to sixth arguments. No arithmetic happens in the
            // view, so any conversion between them belongs elsewhere.
            return new KeyValuePair<string, string>("MileLioEntities.ReciboDocumentoPagoSet",
                "\r\n" +
                "    SELECT VALUE -- Constructing ReciboDocumentoPagoSet\r\n" +
                "        [MileLioModel.ReciboDocumentoPago](T1.ReciboDocumentoPago_IDReciboDocumentoPago, T1.ReciboDocumentoPago_IDRecibo, T1.ReciboDocumentoPago_IDDocumentoPago, T1.ReciboDocumentoPago_MontoPago, T1.ReciboDocumentoPago_ImporteDescuento, T1.ReciboDocumentoPago_ValorCotizacion, T1.ReciboDocumentoPago_UsrCreacion, T1.ReciboDocumentoPago_FechaCreacion, T1.ReciboDocumentoPago_UsrModificacion, T1.ReciboDocumentoPago_FechaModificacion, T1.ReciboDocumentoPago_RowVersion, T1.ReciboDocumentoPago_Dato1, T1.ReciboDocumentoPago_Dato2, T1.ReciboDocumentoPago_Dato3, T1.ReciboDocumentoPago_Dato4, T1.ReciboDocumentoPago_Dato5, T1.ReciboDocumentoPago_Dato6)\r\n" +
                "    FROM (\r\n" +
                "        SELECT \r\n" +
                "            T.ID_RECIBO_DOCUMENTO AS ReciboDocumentoPago_IDReciboDocumentoPago, \r\n" +
                "            T.ID_RECIBO AS ReciboDocumentoPago_IDRecibo, \r\n" +
                "            T.ID_DOCUMENTO_PAGO AS ReciboDocumentoPago_IDDocumentoPago, \r\n" +
                "            T.Monto_Pago AS ReciboDocumentoPago_MontoPago, \r\n" +
                "            T.Importe_Descuento AS ReciboDocumentoPago_ImporteDescuento, \r\n" +
                "            T.Valor_Cotizacion AS ReciboDocumentoPago_ValorCotizacion, \r\n" +
                "            T.Usr_Creacion AS ReciboDocumentoPago_UsrCreacion, \r\n" +
                "            T.Fecha_Creacion AS ReciboDocumentoPago_FechaCreacion, \r\n" +
                "            T.Usr_Modificacion AS ReciboDocumentoPago_UsrModificacion, \r\n" +
                "            T.Fecha_Modificacion AS ReciboDocumentoPago_FechaModificacion, \r\n" +
                "            T.Row_Version AS ReciboDocumentoPago_RowVersion, \r\n" +
                "            T.Dato1 AS ReciboDocumentoPago_Dato1, \r\n" +
                "            T.Dato2 AS ReciboDocumentoPago_Dato2, \r\n" +
                "            T.Dato3 AS ReciboDocumentoPago_Dato3, \r\n" +
                "            T.Dato4 AS ReciboDocumentoPago_Dato4, \r\n" +
                "            T.Dato5 AS ReciboDocumentoPago_Dato5, \r\n" +
                "            T.Dato6 AS ReciboDocumentoPago_Dato6, \r\n" +
                "            True AS _from0\r\n" +
                "        FROM MileLioModelStoreContainer.RECIBO_DOCUMENTO_PAGO AS T\r\n" +
                "    ) AS T1");
        }

        /// <summary>
        /// Builds the view for CFE_DATA. Its key repeats the store table name, while the
        /// constructed type is MileLioModel.CFEData. The three names differ, so a change to any one
        /// of the key, the type or the table must be made in its own place.
        /// </summary>
        private KeyValuePair<string, string> GetView443()
        {
            // Twenty-six arguments are passed in order. The identity and CAE fields come first,
            // then the URL and generated-XML columns, the five audit columns and Dato1 to Dato6.
            // XML_ADENDA, TIPO_CFE, Estado, ACTIVE_FOR_REPLICATION and ID_SUCURSAL are appended
            // after Dato6, so new members of CFEData must be inserted at the position they hold in
            // the type. The store column Estado becomes the property aliased CFEData_tEstado.
            return new KeyValuePair<string, string>("MileLioEntities.CFE_DATA",
                "\r\n" +
                "    SELECT VALUE -- Constructing CFE_DATA\r\n" +
                "        [MileLioModel.CFEData](T1.CFEData_IDDocumento, T1.CFEData_CodSeguridad, T1.CFEData_AutorizacionCAE, T1.CFEData_VencimientoCAE, T1.CFEData_InicioCAE, T1.CFEData_FinCAE, T1.CFEData_HoraFirmado, T1.CFEData_URLVerifTexto, T1.CFEData_URLQR, T1.CFEData_XMLGenerado, T1.CFEData_UsrCreacion, T1.CFEData_FechaCreacion, T1.CFEData_UsrModificacion, T1.CFEData_FechaModificacion, T1.CFEData_RowVersion, T1.CFEData_Dato1, T1.CFEData_Dato2, T1.CFEData_Dato3, T1.CFEData_Dato4, T1.CFEData_Dato5, T1.CFEData_Dato6, T1.CFEData_XmlAdenda, T1.CFEData_TipoCFE, T1.CFEData_tEstado, T1.CFEData_ActiveForReplication, T1.CFEData_IDSucursal)\r\n" +
                "    FROM (\r\n" +
                "        SELECT \r\n" +
                "            T.ID_DOCUMENTO AS CFEData_IDDocumento, \r\n" +
                "            T.Cod_Seguridad AS CFEData_CodSeguridad, \r\n" +
                "            T.Autorizacion_CAE AS CFEData_AutorizacionCAE, \r\n" +
                "            T.Vencimiento_CAE AS CFEData_VencimientoCAE, \r\n" +
                "            T.Inicio_CAE AS CFEData_InicioCAE, \r\n" +
                "            T.Fin_CAE AS CFEData_FinCAE, \r\n" +
                "            T.Hora_Firmado AS CFEData_HoraFirmado, \r\n" +
                "            T.URL_Verif_Texto AS CFEData_URLVerifTexto, \r\n" +
                "            T.URL_QR AS CFEData_URLQR, \r\n" +
                "            T.XML_GENERADO AS CFEData_XMLGenerado, \r\n" +
                "            T.Usr_Creacion AS CFEData_UsrCreacion, \r\n" +
                "            T.Fecha_Creacion AS CFEData_FechaCreacion, \r\n" +
                "            T.Usr_Modificacion AS CFEData_UsrModificacion, \r\n" +
                "            T.Fecha_Modificacion AS CFEData_FechaModificacion, \r\n" +
                "            T.Row_Version AS CFEData_RowVersion, \r\n" +
                "            T.Dato1 AS CFEData_Dato1, \r\n" +
                "            T.Dato2 AS CFEData_Dato2, \r\n" +
                "            T.Dato3 AS CFEData_Dato3, \r\n" +
                "            T.Dato4 AS CFEData_Dato4, \r\n" +
                "            T.Dato5 AS CFEData_Dato5, \r\n" +
                "            T.Dato6 AS CFEData_Dato6, \r\n" +
                "            T.XML_ADENDA AS CFEData_XmlAdenda, \r\n" +
                "            T.TIPO_CFE AS CFEData_TipoCFE, \r\n" +
                "            T.Estado AS CFEData_tEstado, \r\n" +
                "            T.ACTIVE_FOR_REPLICATION AS CFEData_ActiveForReplication, \r\n" +
                "            T.ID_SUCURSAL AS CFEData_IDSucursal, \r\n" +
                "            True AS _from0\r\n" +
                "        FROM MileLioModelStoreContainer.CFE_DATA AS T\r\n" +
                "    ) AS T1");
        }

        /// <summary>
        /// Builds the view for PlanVentaDiariaSet from PLAN_VENTA_DIARIA. One row carries a branch,
        /// a date, a sales amount, nine category slots, the audit fields, Dato1 to Dato6 and
        /// GANANCIA.
        /// </summary>
        private KeyValuePair<string, string> GetView444()
        {
            // The nine ID_CAT_PLAN_n columns use aliases that contain a dot, such as
            // [PlanVentaDiaria.ID_CAT_PLAN_1]. The square brackets make the whole text one escaped
            // identifier; without them, Entity SQL would read the dot as member access on T1 and
            // fail to resolve it. These nine occupy arguments five to thirteen of twenty-five,
            // between VentaIVAInc and UsrCreacion. GANANCIA is the last argument. The first alias
            // is spelled PlanVentaDiaria_IDObjetivoVentaDiara, and it must match in both places it
            // appears.
            return new KeyValuePair<string, string>("MileLioEntities.PlanVentaDiariaSet",
                "\r\n" +
                "    SELECT VALUE -- Constructing PlanVentaDiariaSet\r\n" +
                "        [MileLioModel.PlanVentaDiaria](T1.PlanVentaDiaria_IDObjetivoVentaDiara, T1.PlanVentaDiaria_IDSucursal, T1.PlanVentaDiaria_FECHA, T1.PlanVentaDiaria_VentaIVAInc, T1.[PlanVentaDiaria.ID_CAT_PLAN_1], T1.[PlanVentaDiaria.ID_CAT_PLAN_2], T1.[PlanVentaDiaria.ID_CAT_PLAN_3], T1.[PlanVentaDiaria.ID_CAT_PLAN_4], T1.[PlanVentaDiaria.ID_CAT_PLAN_5], T1.[PlanVentaDiaria.ID_CAT_PLAN_6], T1.[PlanVentaDiaria.ID_CAT_PLAN_7], T1.[PlanVentaDiaria.ID_CAT_PLAN_8], T1.[PlanVentaDiaria.ID_CAT_PLAN_9], T1.PlanVentaDiaria_UsrCreacion, T1.PlanVentaDiaria_FechaCreacion, T1.PlanVentaDiaria_UsrModificacion, T1.PlanVentaDiaria_FechaModificacion, T1.PlanVentaDiaria_RowVersion, T1.PlanVentaDiaria_Dato1, T1.PlanVentaDiaria_Dato2, T1.PlanVentaDiaria_Dato3, T1.PlanVentaDiaria_Dato4, T1.PlanVentaDiaria_Dato5, T1.PlanVentaDiaria_Dato6, T1.PlanVentaDiaria_GANANCIA)\r\n" +
                "    FROM (\r\n" +
                "        SELECT \r\n" +
                "            T.ID_OBJETIVO_VENTA_DIARIA AS PlanVentaDiaria_IDObjetivoVentaDiara, \r\n" +
                "            T.ID_SUCURSAL AS PlanVentaDiaria_IDSucursal, \r\n" +
                "            T.FECHA AS PlanVentaDiaria_FECHA, \r\n" +
                "            T.VENTA_IVA_INC AS PlanVentaDiaria_VentaIVAInc, \r\n" +
                "            T.ID_CAT_PLAN_1 AS [PlanVentaDiaria.ID_CAT_PLAN_1], \r\n" +
                "            T.ID_CAT_PLAN_2 AS [PlanVentaDiaria.ID_CAT_PLAN_2], \r\n" +
                "            T.ID_CAT_PLAN_3 AS [PlanVentaDiaria.ID_CAT_PLAN_3], \r\n" +
                "            T.ID_CAT_PLAN_4 AS [PlanVentaDiaria.ID_CAT_PLAN_4], \r\n" +
                "            T.ID_CAT_PLAN_5 AS [PlanVentaDiaria.ID_CAT_PLAN_5], \r\n" +
                "            T.ID_CAT_PLAN_6 AS [PlanVentaDiaria.ID_CAT_PLAN_6], \r\n" +
                "            T.ID_CAT_PLAN_7 AS [PlanVentaDiaria.ID_CAT_PLAN_7], \r\n" +
                "            T.ID_CAT_PLAN_8 AS [PlanVentaDiaria.ID_CAT_PLAN_8], \r\n" +
                "            T.ID_CAT_PLAN_9 AS [PlanVentaDiaria.ID_CAT_PLAN_9], \r\n" +
                "            T.Usr_Creacion AS PlanVentaDiaria_UsrCreacion, \r\n" +
                "            T.Fecha_Creacion AS PlanVentaDiaria_FechaCreacion, \r\n" +
                "            T.Usr_Modificacion AS PlanVentaDiaria_UsrModificacion, \r\n" +
                "            T.Fecha_Modificacion AS PlanVentaDiaria_FechaModificacion, \r\n" +
                "            T.Row_Version AS PlanVentaDiaria_RowVersion, \r\n" +
                "            T.Dato1 AS PlanVentaDiaria_Dato1, \r\n" +
                "            T.Dato2 AS PlanVentaDiaria_Dato2, \r\n" +
                "            T.Dato3 AS PlanVentaDiaria_Dato3, \r\n" +
                "            T.Dato4 AS PlanVentaDiaria_Dato4, \r\n" +
                "            T.Dato5 AS PlanVentaDiaria_Dato5, \r\n" +
                "            T.Dato6 AS PlanVentaDiaria_Dato6, \r\n" +
                "            T.GANANCIA AS PlanVentaDiaria_GANANCIA, \r\n" +
                "            True AS _from0\r\n" +
                "        FROM MileLioModelStoreContainer.PLAN_VENTA_DIARIA AS T\r\n" +
                "    ) AS T1");
        }

        /// <summary>
        /// Builds the smallest view in the class: PlanVentaDiariaConfigSet has only two members and
        /// no audit, row-version or Dato columns.
        /// </summary>
        private KeyValuePair<string, string> GetView445()
        {
            // Orden and ID_CAT_PLAN become the two constructor arguments, in that order. For
            // example, a store row with Orden 3 and ID_CAT_PLAN 7 yields an entity whose first
            // member is 3 and whose IDCategoriaProducto is 7. Because the alias for the second
            // member drops the PLAN wording, searching the view for the column name alone will not
            // find the property.
            return new KeyValuePair<string, string>("MileLioEntities.PlanVentaDiariaConfigSet",
                "\r\n" +
                "    SELECT VALUE -- Constructing PlanVentaDiariaConfigSet\r\n" +
                "        [MileLioModel.PlanVentaDiariaConfig](T1.PlanVentaDiariaConfig_Orden, T1.PlanVentaDiariaConfig_IDCategoriaProducto)\r\n" +
                "    FROM (\r\n" +
                "        SELECT \r\n" +
                "            T.Orden AS PlanVentaDiariaConfig_Orden, \r\n" +
                "            T.ID_CAT_PLAN AS PlanVentaDiariaConfig_IDCategoriaProducto, \r\n" +
                "            True AS _from0\r\n" +
                "        FROM MileLioModelStoreContainer.PLAN_VENTA_DIARIA_CONFIG AS T\r\n" +
                "    ) AS T1");
        }

        /// <summary>
        /// Builds the view for ChequeEmitidoSet from the C_Cheque_Emitido table, following the same
        /// two-level query as every other method in this class.
        /// </summary>
        private KeyValuePair<string, string> GetView446()
        {
            // Twenty-five arguments are passed in order. The key comes from ID_C_Cheque_Emitido,
            // aliased ChequeEmitido_IDChequeEmitido. Estado becomes ChequeEmitido_tEstado, as it
            // does in CFE_DATA. ID_BANCO is appended after Dato6 as the final argument. The three
            // date columns FECHA_EMISION, FECHA_PAGO_DIFERIDO and FECHA_Impresion are kept apart
            // from the audit Fecha_Creacion and Fecha_Modificacion, so each maps to its own
            // property.
            return new KeyValuePair<string, string>("MileLioEntities.ChequeEmitidoSet",
                "\r\n" +
                "    SELECT VALUE -- Constructing ChequeEmitidoSet\r\n" +
                "        [MileLioModel.ChequeEmitido](T1.ChequeEmitido_IDChequeEmitido, T1.ChequeEmitido_IngresoManual, T1.ChequeEmitido_FechaEmision, T1.ChequeEmitido_Importe, T1.ChequeEmitido_DiasVencimiento, T1.ChequeEmitido_IDMoneda, T1.ChequeEmitido_tEstado, T1.ChequeEmitido_Serie, T1.ChequeEmitido_Numero, T1.ChequeEmitido_IDProveedor, T1.ChequeEmitido_PagueseA, T1.ChequeEmitido_FechaPagoDiferido, T1.ChequeEmitido_FechaImpresion, T1.ChequeEmitido_UsrCreacion, T1.ChequeEmitido_FechaCreacion, T1.ChequeEmitido_UsrModificacion, T1.ChequeEmitido_FechaModificacion, T1.ChequeEmitido_RowVersion, T1.ChequeEmitido_Dato1, T1.ChequeEmitido_Dato2, T1.ChequeEmitido_Dato3, T1.ChequeEmitido_Dato4, T1.ChequeEmitido_Dato5, T1.ChequeEmitido_Dato6, T1.ChequeEmitido_IDBanco)\r\n" +
                "    FROM (\r\n" +
                "        SELECT \r\n" +
                "            T.ID_C_Cheque_Emitido AS ChequeEmitido_IDChequeEmitido, \r\n" +
                "            T.INGRESO_MANUAL AS ChequeEmitido_IngresoManual, \r\n" +
                "            T.FECHA_EMISION AS ChequeEmitido_FechaEmision, \r\n" +
                "            T.IMPORTE AS ChequeEmitido_Importe, \r\n" +
                "            T.DIAS_VENCIMIENTO AS ChequeEmitido_DiasVencimiento, \r\n" +
                "            T.ID_MONEDA AS ChequeEmitido_IDMoneda, \r\n" +
                "            T.Estado AS ChequeEmitido_tEstado, \r\n" +
                "            T.Serie AS ChequeEmitido_Serie, \r\n" +
                "            T.Numero AS ChequeEmitido_Numero, \r\n" +
                "            T.ID_PROVEEDOR AS ChequeEmitido_IDProveedor, \r\n" +
                "            T.Paguese_A AS ChequeEmitido_PagueseA, \r\n" +
                "            T.FECHA_PAGO_DIFERIDO AS ChequeEmitido_FechaPagoDiferido, \r\n" +
                "            T.FECHA_Impresion AS ChequeEmitido_FechaImpresion, \r\n" +
                "            T.Usr_Creacion AS ChequeEmitido_UsrCreacion, \r\n" +
                "            T.Fecha_Creacion AS ChequeEmitido_FechaCreacion, \r\n" +
                "            T.Usr_Modificacion AS ChequeEmitido_UsrModificacion, \r\n" +
                "            T.Fecha_Modificacion AS ChequeEmitido_FechaModificacion, \r\n" +
                "            T.Row_Version AS ChequeEmitido_RowVersion, \r\n" +
                "            T.Dato1 AS ChequeEmitido_Dato1, \r\n" +
                "            T.Dato2 AS ChequeEmitido_Dato2, \r\n" +
                "            T.Dato3 AS ChequeEmitido_Dato3, \r\n" +
                "            T.Dato4 AS ChequeEmitido_Dato4, \r\n" +
                "            T.Dato5 AS ChequeEmitido_Dato5, \r\n" +
                "            T.Dato6 AS ChequeEmitido_Dato6, \r\n" +
                "            T.ID_BANCO AS ChequeEmitido_IDBanco, \r\n" +
                "            True AS _from0\r\n" +
                "        FROM MileLioModelStoreContainer.C_Cheque_Emitido AS T\r\n" +
                "    ) AS T1");
        }
    }
}
