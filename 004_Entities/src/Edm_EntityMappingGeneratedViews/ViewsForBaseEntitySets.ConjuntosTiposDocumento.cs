/*
 * Supplies Entity SQL mapping views for nine entity sets. Each method returns a pair: the key is a
 * MileLioEntities entity set name, and the value is a query that reads one
 * MileLioModelStoreContainer table. In each query, the inner SELECT renames every store column to
 * an alias prefixed with the entity type name. The outer SELECT VALUE then passes those aliases by
 * position to the MileLioModel type constructor, so each table row becomes one entity. The methods
 * share no state and can be called in any order; two of them assemble their text in a
 * StringBuilder, and the rest return a verbatim literal directly.
 */
namespace Edm_EntityMappingGeneratedViews
{
    using System.Collections.Generic;
    using System.Data.Mapping;
    using System.Data.Metadata.Edm;
    
    /// <summary>
    /// Implements an EntityViewContainer that represents mapping views for entity sets.
    /// </summary>
    public sealed partial class ViewsForBaseEntitySets4FBBF0CF202E42C60E8930949E8160AB2E5D7F6EC3DA121E17BFA128EC8CC087 : EntityViewContainer
    {
        /// <summary>
        /// Returns mapping view for entity set 'MileLioEntities.TipoAsuntoClienteSet'.
        /// </summary>
        /// <returns>Requested view.</returns>
        private KeyValuePair<string, string> GetView389()
        {
            // The key must match the entity set name exactly, since it is what pairs this query
            // with TipoAsuntoClienteSet. The query has no WHERE clause, so every row of
            // Tipo_Asunto_Cliente becomes an entity whatever its Borrado value. Arguments to
            // [MileLioModel.TipoAsuntoCliente] bind by position, so their order must follow the
            // order of the entity type's properties. For example, swapping Nombre and Descripcion
            // in the argument list would put each column into the other property without any
            // error. The "-- Constructing" text is an Entity SQL line comment that ends at the
            // line break, so the constructor on the next line still runs.
            return new KeyValuePair<string, string>("MileLioEntities.TipoAsuntoClienteSet", @"
    SELECT VALUE -- Constructing TipoAsuntoClienteSet
        [MileLioModel.TipoAsuntoCliente](T1.TipoAsuntoCliente_IDTipoAsuntoCliente, T1.TipoAsuntoCliente_Nombre, T1.TipoAsuntoCliente_Descripcion, T1.TipoAsuntoCliente_UsrCreacion, T1.TipoAsuntoCliente_FechaCreacion, T1.TipoAsuntoCliente_UsrModificacion, T1.TipoAsuntoCliente_FechaModificacion, T1.TipoAsuntoCliente_Dato1, T1.TipoAsuntoCliente_Dato2, T1.TipoAsuntoCliente_Dato3, T1.TipoAsuntoCliente_Dato4, T1.TipoAsuntoCliente_Dato5, T1.TipoAsuntoCliente_Dato6, T1.TipoAsuntoCliente_RowVersion, T1.TipoAsuntoCliente_Borrado)
    FROM (
        SELECT 
            T.ID_Tipo_Asunto_Cliente AS TipoAsuntoCliente_IDTipoAsuntoCliente, 
            T.Nombre AS TipoAsuntoCliente_Nombre, 
            T.Descripcion AS TipoAsuntoCliente_Descripcion, 
            T.Usr_Creacion AS TipoAsuntoCliente_UsrCreacion, 
            T.Fecha_Creacion AS TipoAsuntoCliente_FechaCreacion, 
            T.Usr_Modificacion AS TipoAsuntoCliente_UsrModificacion, 
            T.Fecha_Modificacion AS TipoAsuntoCliente_FechaModificacion, 
            T.Dato1 AS TipoAsuntoCliente_Dato1, 
            T.Dato2 AS TipoAsuntoCliente_Dato2, 
            T.Dato3 AS TipoAsuntoCliente_Dato3, 
            T.Dato4 AS TipoAsuntoCliente_Dato4, 
            T.Dato5 AS TipoAsuntoCliente_Dato5, 
            T.Dato6 AS TipoAsuntoCliente_Dato6, 
            T.Row_Version AS TipoAsuntoCliente_RowVersion, 
            T.Borrado AS TipoAsuntoCliente_Borrado, 
            True AS _from0
        FROM MileLioModelStoreContainer.Tipo_Asunto_Cliente AS T
    ) AS T1");
        }
        /// <summary>
        /// Returns mapping view for entity set 'MileLioEntities.TipoCartonSet'.
        /// </summary>
        /// <returns>Requested view.</returns>
        private KeyValuePair<string, string> GetView390()
        {
            // Reads every row of Tipo_Carton unfiltered. Largo, Ancho, Altura and
            // Peso_Carton_Vacio take argument positions four to seven, between Descripcion and the
            // audit columns. Inserting a property there would shift every later argument by one.
            // This block appears to follow the same order as the type's properties: Usr_Creacion
            // through Fecha_Modificacion, Dato1 to Dato6, Row_Version, then Borrado. Since it is a
            // verbatim string, line breaks and indentation become part of the query text. Any
            // double quote added inside it would have to be written twice.
            return new KeyValuePair<string, string>("MileLioEntities.TipoCartonSet", @"
    SELECT VALUE -- Constructing TipoCartonSet
        [MileLioModel.TipoCarton](T1.TipoCarton_IDTipoCarton, T1.TipoCarton_Nombre, T1.TipoCarton_Descripcion, T1.TipoCarton_Largo, T1.TipoCarton_Ancho, T1.TipoCarton_Altura, T1.TipoCarton_PesoCartonVacio, T1.TipoCarton_UsrCreacion, T1.TipoCarton_FechaCreacion, T1.TipoCarton_UsrModificacion, T1.TipoCarton_FechaModificacion, T1.TipoCarton_Dato1, T1.TipoCarton_Dato2, T1.TipoCarton_Dato3, T1.TipoCarton_Dato4, T1.TipoCarton_Dato5, T1.TipoCarton_Dato6, T1.TipoCarton_RowVersion, T1.TipoCarton_Borrado)
    FROM (
        SELECT 
            T.ID_Tipo_Carton AS TipoCarton_IDTipoCarton, 
            T.Nombre AS TipoCarton_Nombre, 
            T.Descripcion AS TipoCarton_Descripcion, 
            T.Largo AS TipoCarton_Largo, 
            T.Ancho AS TipoCarton_Ancho, 
            T.Altura AS TipoCarton_Altura, 
            T.Peso_Carton_Vacio AS TipoCarton_PesoCartonVacio, 
            T.Usr_Creacion AS TipoCarton_UsrCreacion, 
            T.Fecha_Creacion AS TipoCarton_FechaCreacion, 
            T.Usr_Modificacion AS TipoCarton_UsrModificacion, 
            T.Fecha_Modificacion AS TipoCarton_FechaModificacion, 
            T.Dato1 AS TipoCarton_Dato1, 
            T.Dato2 AS TipoCarton_Dato2, 
            T.Dato3 AS TipoCarton_Dato3, 
            T.Dato4 AS TipoCarton_Dato4, 
            T.Dato5 AS TipoCarton_Dato5, 
            T.Dato6 AS TipoCarton_Dato6, 
            T.Row_Version AS TipoCarton_RowVersion, 
            T.Borrado AS TipoCarton_Borrado, 
            True AS _from0
        FROM MileLioModelStoreContainer.Tipo_Carton AS T
    ) AS T1");
        }
        /// <summary>
        /// Returns mapping view for entity set 'MileLioEntities.TipoDocumentoSet'.
        /// </summary>
        /// <returns>Requested view.</returns>
        private KeyValuePair<string, string> GetView391()
        {
            // The capacity only presizes the builder's buffer. If the appended text is longer, the
            // builder grows, so ToString returns the same query whatever number is given here.
            global::System.Text.StringBuilder builder = new global::System.Text.StringBuilder(4141);
            // Tipo, Modo, Modo_Impresion, Condicion_IVA and Tipo_Doc_Destino map to properties
            // with a t prefix, so the store and entity names differ. ID_Tipo_Movimiento_Stock
            // feeds IDTipoMovimientoStockSalida, and ID_Tipo_Movimiento_Stock1 feeds
            // IDTipoMovimientoStockEntrada; swapping these two aliases would swap the outgoing and
            // incoming stock movement types. The alias [TipoDocumento.ID_Reporte_Layout] contains
            // a dot, so it is a bracket-escaped identifier. It must stay bracketed in both the
            // inner SELECT and the constructor list, or the dot would be parsed as member access.
            builder.Append(@"
    SELECT VALUE -- Constructing TipoDocumentoSet
        [MileLioModel.TipoDocumento](T1.TipoDocumento_IDTipoDocumento, T1.TipoDocumento_tTipo, T1.TipoDocumento_Codigo, T1.TipoDocumento_Nombre, T1.TipoDocumento_InternoSistema, T1.TipoDocumento_AdmiteCancelacion, T1.TipoDocumento_CalculaImpuestos, T1.TipoDocumento_GeneraAsiento, T1.TipoDocumento_MueveStock, T1.TipoDocumento_Ventas, T1.TipoDocumento_Prefijo, T1.TipoDocumento_EsContado, T1.TipoDocumento_CantViasImprimir, T1.TipoDocumento_CantLineasFormulario, T1.TipoDocumento_DiasVencimiento, T1.TipoDocumento_IDTipoMovimientoStockSalida, T1.TipoDocumento_IDTipoMovimientoStockEntrada, T1.TipoDocumento_IDTipoMovimientoCaja, T1.TipoDocumento_IDImagenMenu, T1.TipoDocumento_UsrCreacion, T1.TipoDocumento_FechaCreacion, T1.TipoDocumento_UsrModificacion, T1.TipoDocumento_FechaModificacion, T1.TipoDocumento_Dato1, T1.TipoDocumento_Dato2, T1.TipoDocumento_Dato3, T1.TipoDocumento_Dato4, T1.TipoDocumento_Dato5, T1.TipoDocumento_Dato6, T1.TipoDocumento_RowVersion, T1.TipoDocumento_Borrado, T1.TipoDocumento_PreImpresoCorrelativo, T1.TipoDocumento_RequiereFactura, T1.TipoDocumento_EsDevolucion, T1.TipoDocumento_IDTipoDocContraDoc, T1.TipoDocumento_IDTipoDocGeneracionVale, T1.TipoDocumento_TextoVias, T1.TipoDocumento_tModoImpresion, T1.TipoDocumento_tModo, T1.TipoDocumento_tCondicionIVA, T1.[TipoDocumento.ID_Reporte_Layout], T1.TipoDocumento_tTipoDocDestino)
    FROM (
        SELECT 
            T.ID_Tipo_Documento AS TipoDocumento_IDTipoDocumento, 
            T.Tipo AS TipoDocumento_tTipo, 
            T.Codigo AS TipoDocumento_Codigo, 
            T.Nombre AS TipoDocumento_Nombre, 
            T.Interno_Sistema AS TipoDocumento_InternoSistema, 
            T.Admite_Cancelacion AS TipoDocumento_AdmiteCancelacion, 
            T.Calcula_Impuestos AS TipoDocumento_CalculaImpuestos, 
            T.Genera_Asiento AS TipoDocumento_GeneraAsiento, 
            T.Mueve_Stock AS TipoDocumento_MueveStock, 
            T.Ventas AS TipoDocumento_Ventas, 
            T.Prefijo AS TipoDocumento_Prefijo, 
            T.Es_Contado AS TipoDocumento_EsContado, 
            T.Cant_Vias_Imprimir AS TipoDocumento_CantViasImprimir, 
            T.Cant_Lineas_Formulario AS TipoDocumento_CantLineasFormulario, 
            T.Dias_Vencimiento AS TipoDocumento_DiasVencimiento, 
            T.ID_Tipo_Movimiento_Stock AS TipoDocumento_IDTipoMovimientoStockSalida, 
            T.ID_Tipo_Movimiento_Stock1 AS TipoDocumento_IDTipoMovimientoStockEntrada, 
            T.ID_Tipo_Movimiento_Caja AS TipoDocumento_IDTipoMovimientoCaja, 
            T.ID_Imagen_Menu AS TipoDocumento_IDImagenMenu, 
            T.Usr_Creacion AS TipoDocumento_UsrCreacion, 
            T.Fecha_Creacion AS TipoDocumento_FechaCreacion, 
            T.Usr_Modificacion AS TipoDocumento_UsrModificacion, 
            T.Fecha_Modificacion AS TipoDocumento_FechaModificacion, 
            T.Dato1 AS TipoDocumento_Dato1, 
            T.Dato2 AS TipoDocumento_Dato2, 
            T.Dato3 AS TipoDocumento_Dato3, 
            T.Dato4 AS TipoDocumento_Dato4, 
            T.Dato5 AS TipoDocumento_Dato5, 
            T.Dato6 AS TipoDocumento_Dato6, 
            T.Row_Version AS TipoDocumento_RowVersion, 
            T.Borrado AS TipoDocumento_Borrado, 
            T.PreImpreso_Correlativo AS TipoDocumento_PreImpresoCorrelativo, 
            T.Requiere_Factura AS TipoDocumento_RequiereFactura, 
            T.Es_Devolucion AS TipoDocumento_EsDevolucion, 
            T.ID_Tipo_Doc_Contra_Doc AS TipoDocumento_IDTipoDocContraDoc, 
            T.ID_Tipo_Doc_Generacion_Vale AS TipoDocumento_IDTipoDocGeneracionVale, 
            T.Texto_Vias AS TipoDocumento_TextoVias, 
            T.Modo_Impresion AS TipoDocumento_tModoImpresion, 
            T.Modo AS TipoDocumento_tModo, 
            T.Condicion_IVA AS TipoDocumento_tCondicionIVA, 
            T.ID_Reporte_Layout AS [TipoDocumento.ID_Reporte_Layout], 
            T.Tipo_Doc_Destino AS TipoDocumento_tTipoDocDestino, 
            True AS _from0
        FROM MileLioModelStoreContainer.Tipo_Documento AS T
    ) AS T1");
            // The builder holds exactly the one appended literal. The pair it returns therefore
            // has the same shape as the pairs that the literal-only methods return, keyed by
            // TipoDocumentoSet.
            return new KeyValuePair<string, string>("MileLioEntities.TipoDocumentoSet", builder.ToString());
        }
        /// <summary>
        /// Returns mapping view for entity set 'MileLioEntities.TipoDocumentoIdentidadSet'.
        /// </summary>
        /// <returns>Requested view.</returns>
        private KeyValuePair<string, string> GetView392()
        {
            // Maps Tipo_Documento_Identidad one column to one property and returns every row,
            // since there is no filter. Mascara is the only column outside the shared layout of
            // ID, Nombre, audit fields, Dato1 to Dato6, Row_Version and Borrado. It sits third
            // among the constructor arguments, so any property added before it would have to be
            // added here at the matching position.
            return new KeyValuePair<string, string>("MileLioEntities.TipoDocumentoIdentidadSet", @"
    SELECT VALUE -- Constructing TipoDocumentoIdentidadSet
        [MileLioModel.TipoDocumentoIdentidad](T1.TipoDocumentoIdentidad_IDTipoDocumentoIdentidad, T1.TipoDocumentoIdentidad_Nombre, T1.TipoDocumentoIdentidad_Mascara, T1.TipoDocumentoIdentidad_UsrCreacion, T1.TipoDocumentoIdentidad_FechaCreacion, T1.TipoDocumentoIdentidad_UsrModificacion, T1.TipoDocumentoIdentidad_FechaModificacion, T1.TipoDocumentoIdentidad_Dato1, T1.TipoDocumentoIdentidad_Dato2, T1.TipoDocumentoIdentidad_Dato3, T1.TipoDocumentoIdentidad_Dato4, T1.TipoDocumentoIdentidad_Dato5, T1.TipoDocumentoIdentidad_Dato6, T1.TipoDocumentoIdentidad_RowVersion, T1.TipoDocumentoIdentidad_Borrado)
    FROM (
        SELECT 
            T.ID_Tipo_Documento_Identidad AS TipoDocumentoIdentidad_IDTipoDocumentoIdentidad, 
            T.Nombre AS TipoDocumentoIdentidad_Nombre, 
            T.Mascara AS TipoDocumentoIdentidad_Mascara, 
            T.Usr_Creacion AS TipoDocumentoIdentidad_UsrCreacion, 
            T.Fecha_Creacion AS TipoDocumentoIdentidad_FechaCreacion, 
            T.Usr_Modificacion AS TipoDocumentoIdentidad_UsrModificacion, 
            T.Fecha_Modificacion AS TipoDocumentoIdentidad_FechaModificacion, 
            T.Dato1 AS TipoDocumentoIdentidad_Dato1, 
            T.Dato2 AS TipoDocumentoIdentidad_Dato2, 
            T.Dato3 AS TipoDocumentoIdentidad_Dato3, 
            T.Dato4 AS TipoDocumentoIdentidad_Dato4, 
            T.Dato5 AS TipoDocumentoIdentidad_Dato5, 
            T.Dato6 AS TipoDocumentoIdentidad_Dato6, 
            T.Row_Version AS TipoDocumentoIdentidad_RowVersion, 
            T.Borrado AS TipoDocumentoIdentidad_Borrado, 
            True AS _from0
        FROM MileLioModelStoreContainer.Tipo_Documento_Identidad AS T
    ) AS T1");
        }
        /// <summary>
        /// Returns mapping view for entity set 'MileLioEntities.ConfiguracionMenuPOSSet'.
        /// </summary>
        /// <returns>Requested view.</returns>
        private KeyValuePair<string, string> GetView393()
        {
            // The ConfiguracionMenuPOS entity set reads the Tipo_Documento_Usuario table. Its key
            // column, ID_Tipo_Documento_Usuario, becomes IDConfiguracionMenuPOS, so the entity
            // name and the table name do not match. Unlike most of the other views here, this one
            // has no Dato1 to Dato6 or Borrado columns. Orden is the last constructor argument,
            // after RowVersion, so the argument order is not the order of the shared layout.
            return new KeyValuePair<string, string>("MileLioEntities.ConfiguracionMenuPOSSet", @"
    SELECT VALUE -- Constructing ConfiguracionMenuPOSSet
        [MileLioModel.ConfiguracionMenuPOS](T1.ConfiguracionMenuPOS_IDConfiguracionMenuPOS, T1.ConfiguracionMenuPOS_IDPOS, T1.ConfiguracionMenuPOS_IDTipoDocumento, T1.ConfiguracionMenuPOS_IDMoneda, T1.ConfiguracionMenuPOS_UsrCreacion, T1.ConfiguracionMenuPOS_FechaCreacion, T1.ConfiguracionMenuPOS_UsrModificacion, T1.ConfiguracionMenuPOS_FechaModificacion, T1.ConfiguracionMenuPOS_RowVersion, T1.ConfiguracionMenuPOS_Orden)
    FROM (
        SELECT 
            T.ID_Tipo_Documento_Usuario AS ConfiguracionMenuPOS_IDConfiguracionMenuPOS, 
            T.ID_POS AS ConfiguracionMenuPOS_IDPOS, 
            T.ID_Tipo_Documento AS ConfiguracionMenuPOS_IDTipoDocumento, 
            T.ID_Moneda AS ConfiguracionMenuPOS_IDMoneda, 
            T.Usr_Creacion AS ConfiguracionMenuPOS_UsrCreacion, 
            T.Fecha_Creacion AS ConfiguracionMenuPOS_FechaCreacion, 
            T.Usr_Modificacion AS ConfiguracionMenuPOS_UsrModificacion, 
            T.Fecha_Modificacion AS ConfiguracionMenuPOS_FechaModificacion, 
            T.Row_Version AS ConfiguracionMenuPOS_RowVersion, 
            T.Orden AS ConfiguracionMenuPOS_Orden, 
            True AS _from0
        FROM MileLioModelStoreContainer.Tipo_Documento_Usuario AS T
    ) AS T1");
        }
        /// <summary>
        /// Returns mapping view for entity set 'MileLioEntities.TipoEmpleadoSet'.
        /// </summary>
        /// <returns>Requested view.</returns>
        private KeyValuePair<string, string> GetView394()
        {
            // CONTROL_HORARIO and VENDEDOR_FACTURA are upper-case store columns. They map to
            // HabilitadoControlHorario and PuedeSerVendedorFactura, which come after Borrado as
            // the sixteenth and seventeenth arguments. The store names must be kept exactly as
            // written, since only the alias side follows the entity naming.
            return new KeyValuePair<string, string>("MileLioEntities.TipoEmpleadoSet", @"
    SELECT VALUE -- Constructing TipoEmpleadoSet
        [MileLioModel.TipoEmpleado](T1.TipoEmpleado_IDTipoEmpleado, T1.TipoEmpleado_Nombre, T1.TipoEmpleado_Descripcion, T1.TipoEmpleado_UsrCreacion, T1.TipoEmpleado_FechaCreacion, T1.TipoEmpleado_UsrModificacion, T1.TipoEmpleado_FechaModificacion, T1.TipoEmpleado_Dato1, T1.TipoEmpleado_Dato2, T1.TipoEmpleado_Dato3, T1.TipoEmpleado_Dato4, T1.TipoEmpleado_Dato5, T1.TipoEmpleado_Dato6, T1.TipoEmpleado_RowVersion, T1.TipoEmpleado_Borrado, T1.TipoEmpleado_HabilitadoControlHorario, T1.TipoEmpleado_PuedeSerVendedorFactura)
    FROM (
        SELECT 
            T.ID_Tipo_Empleado AS TipoEmpleado_IDTipoEmpleado, 
            T.Nombre AS TipoEmpleado_Nombre, 
            T.Descripcion AS TipoEmpleado_Descripcion, 
            T.Usr_Creacion AS TipoEmpleado_UsrCreacion, 
            T.Fecha_Creacion AS TipoEmpleado_FechaCreacion, 
            T.Usr_Modificacion AS TipoEmpleado_UsrModificacion, 
            T.Fecha_Modificacion AS TipoEmpleado_FechaModificacion, 
            T.Dato1 AS TipoEmpleado_Dato1, 
            T.Dato2 AS TipoEmpleado_Dato2, 
            T.Dato3 AS TipoEmpleado_Dato3, 
            T.Dato4 AS TipoEmpleado_Dato4, 
            T.Dato5 AS TipoEmpleado_Dato5, 
            T.Dato6 AS TipoEmpleado_Dato6, 
            T.Row_Version AS TipoEmpleado_RowVersion, 
            T.Borrado AS TipoEmpleado_Borrado, 
            T.CONTROL_HORARIO AS TipoEmpleado_HabilitadoControlHorario, 
            T.VENDEDOR_FACTURA AS TipoEmpleado_PuedeSerVendedorFactura, 
            True AS _from0
        FROM MileLioModelStoreContainer.Tipo_Empleado AS T
    ) AS T1");
        }
        /// <summary>
        /// Returns mapping view for entity set 'MileLioEntities.TipoFallaSet'.
        /// </summary>
        /// <returns>Requested view.</returns>
        private KeyValuePair<string, string> GetView395()
        {
            // Follows the shared layout with no extra columns. Fifteen arguments run from
            // IDTipoFalla through Borrado, and every Tipo_Falla row is returned.
            return new KeyValuePair<string, string>("MileLioEntities.TipoFallaSet", @"
    SELECT VALUE -- Constructing TipoFallaSet
        [MileLioModel.TipoFalla](T1.TipoFalla_IDTipoFalla, T1.TipoFalla_Nombre, T1.TipoFalla_Descripcion, T1.TipoFalla_UsrCreacion, T1.TipoFalla_FechaCreacion, T1.TipoFalla_UsrModificacion, T1.TipoFalla_FechaModificacion, T1.TipoFalla_Dato1, T1.TipoFalla_Dato2, T1.TipoFalla_Dato3, T1.TipoFalla_Dato4, T1.TipoFalla_Dato5, T1.TipoFalla_Dato6, T1.TipoFalla_RowVersion, T1.TipoFalla_Borrado)
    FROM (
        SELECT 
            T.ID_Tipo_Falla AS TipoFalla_IDTipoFalla, 
            T.Nombre AS TipoFalla_Nombre, 
            T.Descripcion AS TipoFalla_Descripcion, 
            T.Usr_Creacion AS TipoFalla_UsrCreacion, 
            T.Fecha_Creacion AS TipoFalla_FechaCreacion, 
            T.Usr_Modificacion AS TipoFalla_UsrModificacion, 
            T.Fecha_Modificacion AS TipoFalla_FechaModificacion, 
            T.Dato1 AS TipoFalla_Dato1, 
            T.Dato2 AS TipoFalla_Dato2, 
            T.Dato3 AS TipoFalla_Dato3, 
            T.Dato4 AS TipoFalla_Dato4, 
            T.Dato5 AS TipoFalla_Dato5, 
            T.Dato6 AS TipoFalla_Dato6, 
            T.Row_Version AS TipoFalla_RowVersion, 
            T.Borrado AS TipoFalla_Borrado, 
            True AS _from0
        FROM MileLioModelStoreContainer.Tipo_Falla AS T
    ) AS T1");
        }
        /// <summary>
        /// Returns mapping view for entity set 'MileLioEntities.TipoMedioPagoSet'.
        /// </summary>
        /// <returns>Requested view.</returns>
        private KeyValuePair<string, string> GetView396()
        {
            // Medio_Pago maps to tMedioPago and is the third argument, ahead of Codigo and
            // Descripcion. Habilitado_Cobranza, Es_Depositable, Cierre_Caja_Negativo and
            // Solicitar_En_Arqueo follow Borrado as the last four arguments. All twenty-one
            // aliases in the inner SELECT have to appear once in the constructor list, in property
            // order.
            return new KeyValuePair<string, string>("MileLioEntities.TipoMedioPagoSet", @"
    SELECT VALUE -- Constructing TipoMedioPagoSet
        [MileLioModel.TipoMedioPago](T1.TipoMedioPago_IDTipoMedioPago, T1.TipoMedioPago_Nombre, T1.TipoMedioPago_tMedioPago, T1.TipoMedioPago_Codigo, T1.TipoMedioPago_Descripcion, T1.TipoMedioPago_UsrCreacion, T1.TipoMedioPago_FechaCreacion, T1.TipoMedioPago_UsrModificacion, T1.TipoMedioPago_FechaModificacion, T1.TipoMedioPago_Dato1, T1.TipoMedioPago_Dato2, T1.TipoMedioPago_Dato3, T1.TipoMedioPago_Dato4, T1.TipoMedioPago_Dato5, T1.TipoMedioPago_Dato6, T1.TipoMedioPago_RowVersion, T1.TipoMedioPago_Borrado, T1.TipoMedioPago_HabilitadoCobranza, T1.TipoMedioPago_EsDepositable, T1.TipoMedioPago_CierreCajaNegativo, T1.TipoMedioPago_SolicitarEnArqueo)
    FROM (
        SELECT 
            T.ID_Tipo_Medio_Pago AS TipoMedioPago_IDTipoMedioPago, 
            T.Nombre AS TipoMedioPago_Nombre, 
            T.Medio_Pago AS TipoMedioPago_tMedioPago, 
            T.Codigo AS TipoMedioPago_Codigo, 
            T.Descripcion AS TipoMedioPago_Descripcion, 
            T.Usr_Creacion AS TipoMedioPago_UsrCreacion, 
            T.Fecha_Creacion AS TipoMedioPago_FechaCreacion, 
            T.Usr_Modificacion AS TipoMedioPago_UsrModificacion, 
            T.Fecha_Modificacion AS TipoMedioPago_FechaModificacion, 
            T.Dato1 AS TipoMedioPago_Dato1, 
            T.Dato2 AS TipoMedioPago_Dato2, 
            T.Dato3 AS TipoMedioPago_Dato3, 
            T.Dato4 AS TipoMedioPago_Dato4, 
            T.Dato5 AS TipoMedioPago_Dato5, 
            T.Dato6 AS TipoMedioPago_Dato6, 
            T.Row_Version AS TipoMedioPago_RowVersion, 
            T.Borrado AS TipoMedioPago_Borrado, 
            T.Habilitado_Cobranza AS TipoMedioPago_HabilitadoCobranza, 
            T.Es_Depositable AS TipoMedioPago_EsDepositable, 
            T.Cierre_Caja_Negativo AS TipoMedioPago_CierreCajaNegativo, 
            T.Solicitar_En_Arqueo AS TipoMedioPago_SolicitarEnArqueo, 
            True AS _from0
        FROM MileLioModelStoreContainer.Tipo_Medio_Pago AS T
    ) AS T1");
        }
        /// <summary>
        /// Returns mapping view for entity set 'MileLioEntities.TipoMovimientoCajaSet'.
        /// </summary>
        /// <returns>Requested view.</returns>
        private KeyValuePair<string, string> GetView397()
        {
            // As with the other builder, this capacity only sizes the initial buffer. A different
            // value would not change the query text that is returned.
            global::System.Text.StringBuilder builder = new global::System.Text.StringBuilder(2519);
            // Signo maps to tSigno, and Habilitado_Mov_Manual maps to HabilitadoMovimientoManual.
            // ID_Usuario_Autoriza and ID_Rol_Autoriza are the seventh and eighth arguments.
            // Es_Deposito and Requiere_Autorizacion close the list after Borrado. Like every other
            // view here, it reads the whole Tipo_Movimiento_Caja table without a WHERE clause.
            builder.Append(@"
    SELECT VALUE -- Constructing TipoMovimientoCajaSet
        [MileLioModel.TipoMovimientoCaja](T1.TipoMovimientoCaja_IDTipoMovimientoCaja, T1.TipoMovimientoCaja_Codigo, T1.TipoMovimientoCaja_Nombre, T1.TipoMovimientoCaja_InternoSistema, T1.TipoMovimientoCaja_RequiereDescripcion, T1.TipoMovimientoCaja_tSigno, T1.TipoMovimientoCaja_IDUsuarioAutoriza, T1.TipoMovimientoCaja_IDRolAutoriza, T1.TipoMovimientoCaja_UsrCreacion, T1.TipoMovimientoCaja_FechaCreacion, T1.TipoMovimientoCaja_UsrModificacion, T1.TipoMovimientoCaja_FechaModificacion, T1.TipoMovimientoCaja_Dato1, T1.TipoMovimientoCaja_Dato2, T1.TipoMovimientoCaja_Dato3, T1.TipoMovimientoCaja_Dato4, T1.TipoMovimientoCaja_Dato5, T1.TipoMovimientoCaja_Dato6, T1.TipoMovimientoCaja_RowVersion, T1.TipoMovimientoCaja_Borrado, T1.TipoMovimientoCaja_HabilitadoMovimientoManual, T1.TipoMovimientoCaja_EsDeposito, T1.TipoMovimientoCaja_RequiereAutorizacion)
    FROM (
        SELECT 
            T.ID_Tipo_Movimiento_Caja AS TipoMovimientoCaja_IDTipoMovimientoCaja, 
            T.Codigo AS TipoMovimientoCaja_Codigo, 
            T.Nombre AS TipoMovimientoCaja_Nombre, 
            T.Interno_Sistema AS TipoMovimientoCaja_InternoSistema, 
            T.Requiere_Descripcion AS TipoMovimientoCaja_RequiereDescripcion, 
            T.Signo AS TipoMovimientoCaja_tSigno, 
            T.ID_Usuario_Autoriza AS TipoMovimientoCaja_IDUsuarioAutoriza, 
            T.ID_Rol_Autoriza AS TipoMovimientoCaja_IDRolAutoriza, 
            T.Usr_Creacion AS TipoMovimientoCaja_UsrCreacion, 
            T.Fecha_Creacion AS TipoMovimientoCaja_FechaCreacion, 
            T.Usr_Modificacion AS TipoMovimientoCaja_UsrModificacion, 
            T.Fecha_Modificacion AS TipoMovimientoCaja_FechaModificacion, 
            T.Dato1 AS TipoMovimientoCaja_Dato1, 
            T.Dato2 AS TipoMovimientoCaja_Dato2, 
            T.Dato3 AS TipoMovimientoCaja_Dato3, 
            T.Dato4 AS TipoMovimientoCaja_Dato4, 
            T.Dato5 AS TipoMovimientoCaja_Dato5, 
            T.Dato6 AS TipoMovimientoCaja_Dato6, 
            T.Row_Version AS TipoMovimientoCaja_RowVersion, 
            T.Borrado AS TipoMovimientoCaja_Borrado, 
            T.Habilitado_Mov_Manual AS TipoMovimientoCaja_HabilitadoMovimientoManual, 
            T.Es_Deposito AS TipoMovimientoCaja_EsDeposito, 
            T.Requiere_Autorizacion AS TipoMovimientoCaja_RequiereAutorizacion, 
            True AS _from0
        FROM MileLioModelStoreContainer.Tipo_Movimiento_Caja AS T
    ) AS T1");
            // Pairs the built query with TipoMovimientoCajaSet. The key must name the same set
            // that the query constructs, so that the view is matched to the right entities.
            return new KeyValuePair<string, string>("MileLioEntities.TipoMovimientoCajaSet", builder.ToString());
        }
    }
}
