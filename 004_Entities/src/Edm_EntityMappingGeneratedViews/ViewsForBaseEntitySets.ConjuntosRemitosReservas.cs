/*
 * Supplies Entity Framework with ready-made mapping views, one per entity set, so each set's query
 * over the store tables exists as text instead of being derived from the mapping at runtime. Each
 * private method returns a pair. The key is an entity set name in the MileLioEntities container.
 * The value is an Entity SQL query that reads one table of MileLioModelStoreContainer and builds
 * MileLioModel entities from its rows. The methods share no state and need no call order, since
 * each builds a new pair from constant strings. Every view has the same shape: an inner SELECT
 * renames each store column to an alias, and the outer SELECT VALUE passes those aliases by
 * position to the entity type's constructor.
 */
namespace Edm_EntityMappingGeneratedViews
{
    using System.Collections.Generic;
    
    
    public sealed partial class ViewsForBaseEntitySets4FBBF0CF202E42C60E8930949E8160AB2E5D7F6EC3DA121E17BFA128EC8CC087 : System.Data.Mapping.EntityViewContainer
    {
        /// <summary>
        /// Gives the view for PropiedadProductoSet, a flat read of Propiedad_Producto with no
        /// filter, join or computed value, so each table row becomes one PropiedadProducto entity
        /// and an empty table yields an empty set.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView357()
        {
            // The fourteen constructor arguments are bound by position, not by alias name, so
            // their order must follow the property order of MileLioModel.PropiedadProducto;
            // swapping T1.PropiedadProducto_Nombre and T1.PropiedadProducto_Valor in the outer
            // list would load each column into the other's property whenever their types agree.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.PropiedadProductoSet", @"
    SELECT VALUE -- Constructing PropiedadProductoSet
        [MileLioModel.PropiedadProducto](T1.PropiedadProducto_IDPropiedadProducto, T1.PropiedadProducto_Nombre, T1.PropiedadProducto_Valor, T1.PropiedadProducto_UsrCreacion, T1.PropiedadProducto_FechaCreacion, T1.PropiedadProducto_UsrModificacion, T1.PropiedadProducto_FechaModificacion, T1.PropiedadProducto_Dato1, T1.PropiedadProducto_Dato2, T1.PropiedadProducto_Dato3, T1.PropiedadProducto_Dato4, T1.PropiedadProducto_Dato5, T1.PropiedadProducto_Dato6, T1.PropiedadProducto_RowVersion)
    FROM (
        SELECT 
            T.ID_Propiedad_Producto AS PropiedadProducto_IDPropiedadProducto, 
            T.Nombre AS PropiedadProducto_Nombre, 
            T.Valor AS PropiedadProducto_Valor, 
            T.Usr_Creacion AS PropiedadProducto_UsrCreacion, 
            T.Fecha_Creacion AS PropiedadProducto_FechaCreacion, 
            T.Usr_Modificacion AS PropiedadProducto_UsrModificacion, 
            T.Fecha_Modificacion AS PropiedadProducto_FechaModificacion, 
            T.Dato1 AS PropiedadProducto_Dato1, 
            T.Dato2 AS PropiedadProducto_Dato2, 
            T.Dato3 AS PropiedadProducto_Dato3, 
            T.Dato4 AS PropiedadProducto_Dato4, 
            T.Dato5 AS PropiedadProducto_Dato5, 
            T.Dato6 AS PropiedadProducto_Dato6, 
            T.Row_Version AS PropiedadProducto_RowVersion, 
            True AS _from0
        FROM MileLioModelStoreContainer.Propiedad_Producto AS T
    ) AS T1");
        }
        /// <summary>
        /// Gives the view for ProveedorSet; the query has no WHERE clause, so rows are returned
        /// whatever the Borrado column holds, and Borrado reaches the entity as an ordinary
        /// property value.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView358()
        {
            // Only the outer argument order matters, because the outer query refers to inner
            // columns by alias: moving T.Email above T.Nombre inside the inner SELECT changes
            // nothing, but moving T1.Proveedor_Email within the outer list of twenty-four shifts
            // every property it passes.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.ProveedorSet", @"
    SELECT VALUE -- Constructing ProveedorSet
        [MileLioModel.Proveedor](T1.Proveedor_IDProveedor, T1.Proveedor_Nombre, T1.Proveedor_Codigo, T1.Proveedor_NumRegImpositivo, T1.Proveedor_IDDatosEmpresa, T1.Proveedor_UsrCreacion, T1.Proveedor_FechaCreacion, T1.Proveedor_UsrModificacion, T1.Proveedor_FechaModificacion, T1.Proveedor_Dato1, T1.Proveedor_Dato2, T1.Proveedor_Dato3, T1.Proveedor_Dato4, T1.Proveedor_Dato5, T1.Proveedor_Dato6, T1.Proveedor_RowVersion, T1.Proveedor_Borrado, T1.Proveedor_Email, T1.Proveedor_Notas, T1.Proveedor_RazonSocial, T1.Proveedor_Telefono1, T1.Proveedor_Telefono2, T1.Proveedor_Fax, T1.Proveedor_NroContabilidad)
    FROM (
        SELECT 
            T.ID_Proveedor AS Proveedor_IDProveedor, 
            T.Nombre AS Proveedor_Nombre, 
            T.Codigo AS Proveedor_Codigo, 
            T.Num_Reg_Impositivo AS Proveedor_NumRegImpositivo, 
            T.ID_Datos_Empresa AS Proveedor_IDDatosEmpresa, 
            T.Usr_Creacion AS Proveedor_UsrCreacion, 
            T.Fecha_Creacion AS Proveedor_FechaCreacion, 
            T.Usr_Modificacion AS Proveedor_UsrModificacion, 
            T.Fecha_Modificacion AS Proveedor_FechaModificacion, 
            T.Dato1 AS Proveedor_Dato1, 
            T.Dato2 AS Proveedor_Dato2, 
            T.Dato3 AS Proveedor_Dato3, 
            T.Dato4 AS Proveedor_Dato4, 
            T.Dato5 AS Proveedor_Dato5, 
            T.Dato6 AS Proveedor_Dato6, 
            T.Row_Version AS Proveedor_RowVersion, 
            T.Borrado AS Proveedor_Borrado, 
            T.Email AS Proveedor_Email, 
            T.Notas AS Proveedor_Notas, 
            T.Razon_Social AS Proveedor_RazonSocial, 
            T.Telefono1 AS Proveedor_Telefono1, 
            T.Telefono2 AS Proveedor_Telefono2, 
            T.Fax AS Proveedor_Fax, 
            T.Nro_Contabilidad AS Proveedor_NroContabilidad, 
            True AS _from0
        FROM MileLioModelStoreContainer.Proveedor AS T
    ) AS T1");
        }
        /// <summary>
        /// Gives the view for ReimpresionDocumentoSet; here store names and property names differ,
        /// as ID_Motivo_Reimp_Doc feeds IDMotivo and the lower-case comentario feeds Comentario, so
        /// the alias, not the column name, ties each column to its property.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView359()
        {
            // Twenty arguments, with ID_POS arriving last as IDPos; if a store column is renamed,
            // only the T. reference in the inner SELECT has to change, while the alias and the
            // outer list can stay as they are.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.ReimpresionDocumentoSet", @"
    SELECT VALUE -- Constructing ReimpresionDocumentoSet
        [MileLioModel.ReimpresionDocumento](T1.ReimpresionDocumento_IDReimpresionDocumento, T1.ReimpresionDocumento_FechaHora, T1.ReimpresionDocumento_SeriePreImpOriginal, T1.ReimpresionDocumento_NumeroPreImpOriginal, T1.ReimpresionDocumento_IDMotivo, T1.ReimpresionDocumento_IDDocumento, T1.ReimpresionDocumento_UsrCreacion, T1.ReimpresionDocumento_FechaCreacion, T1.ReimpresionDocumento_UsrModificacion, T1.ReimpresionDocumento_FechaModificacion, T1.ReimpresionDocumento_Dato1, T1.ReimpresionDocumento_Dato2, T1.ReimpresionDocumento_Dato3, T1.ReimpresionDocumento_Dato4, T1.ReimpresionDocumento_Dato5, T1.ReimpresionDocumento_Dato6, T1.ReimpresionDocumento_RowVersion, T1.ReimpresionDocumento_Comentario, T1.ReimpresionDocumento_Via, T1.ReimpresionDocumento_IDPos)
    FROM (
        SELECT 
            T.ID_Reimpresion_Documento AS ReimpresionDocumento_IDReimpresionDocumento, 
            T.Fecha_Hora AS ReimpresionDocumento_FechaHora, 
            T.Serie_Pre_Imp_Original AS ReimpresionDocumento_SeriePreImpOriginal, 
            T.Numero_Pre_Imp_Original AS ReimpresionDocumento_NumeroPreImpOriginal, 
            T.ID_Motivo_Reimp_Doc AS ReimpresionDocumento_IDMotivo, 
            T.ID_Documento AS ReimpresionDocumento_IDDocumento, 
            T.Usr_Creacion AS ReimpresionDocumento_UsrCreacion, 
            T.Fecha_Creacion AS ReimpresionDocumento_FechaCreacion, 
            T.Usr_Modificacion AS ReimpresionDocumento_UsrModificacion, 
            T.Fecha_Modificacion AS ReimpresionDocumento_FechaModificacion, 
            T.Dato1 AS ReimpresionDocumento_Dato1, 
            T.Dato2 AS ReimpresionDocumento_Dato2, 
            T.Dato3 AS ReimpresionDocumento_Dato3, 
            T.Dato4 AS ReimpresionDocumento_Dato4, 
            T.Dato5 AS ReimpresionDocumento_Dato5, 
            T.Dato6 AS ReimpresionDocumento_Dato6, 
            T.Row_Version AS ReimpresionDocumento_RowVersion, 
            T.comentario AS ReimpresionDocumento_Comentario, 
            T.Via AS ReimpresionDocumento_Via, 
            T.ID_POS AS ReimpresionDocumento_IDPos, 
            True AS _from0
        FROM MileLioModelStoreContainer.Reimpresion_Documento AS T
    ) AS T1");
        }
        /// <summary>
        /// Gives the view for RemitoLineaSet from Remito_Linea; the entity's IDRemito property is
        /// loaded from the store column ID_Documento, so anything matching on IDRemito is matching
        /// ID_Documento values.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView360()
        {
            // Twenty-nine arguments, the most of any view here, all copied as stored with no
            // arithmetic: CantidadEnviar, CantidadRecibida and CantidadNoEncontrada stay three
            // separate values, and PrecioUnitario, Impuestos, Descuento1 and Descuento2 are not
            // combined into any total by this query.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.RemitoLineaSet", @"
    SELECT VALUE -- Constructing RemitoLineaSet
        [MileLioModel.RemitoLinea](T1.RemitoLinea_IDRemitoLinea, T1.RemitoLinea_IDRemito, T1.RemitoLinea_IDSKUEmpresa, T1.RemitoLinea_CantidadEnviar, T1.RemitoLinea_CantidadRecibida, T1.RemitoLinea_CantidadNoEncontrada, T1.RemitoLinea_IDUsuarioConfirmacion, T1.RemitoLinea_IDPedidoSKUAbastece, T1.RemitoLinea_UsrCreacion, T1.RemitoLinea_FechaCreacion, T1.RemitoLinea_UsrModificacion, T1.RemitoLinea_FechaModificacion, T1.RemitoLinea_Dato1, T1.RemitoLinea_Dato2, T1.RemitoLinea_Dato3, T1.RemitoLinea_Dato4, T1.RemitoLinea_Dato5, T1.RemitoLinea_Dato6, T1.RemitoLinea_RowVersion, T1.RemitoLinea_EsSaldo, T1.RemitoLinea_CostoSKU, T1.RemitoLinea_PrecioUnitario, T1.RemitoLinea_Impuestos, T1.RemitoLinea_Comentario, T1.RemitoLinea_PrecioManual, T1.RemitoLinea_PrecioUnitarioLista, T1.RemitoLinea_TextoLote, T1.RemitoLinea_Descuento1, T1.RemitoLinea_Descuento2)
    FROM (
        SELECT 
            T.ID_REMITO_LINEA AS RemitoLinea_IDRemitoLinea, 
            T.ID_Documento AS RemitoLinea_IDRemito, 
            T.ID_SKU_Empresa AS RemitoLinea_IDSKUEmpresa, 
            T.Cantidad_Enviar AS RemitoLinea_CantidadEnviar, 
            T.Cantidad_Recibida AS RemitoLinea_CantidadRecibida, 
            T.Cantidad_No_Encontrada AS RemitoLinea_CantidadNoEncontrada, 
            T.ID_usuario_confirmacion AS RemitoLinea_IDUsuarioConfirmacion, 
            T.ID_Pedido_SKU_Abastece AS RemitoLinea_IDPedidoSKUAbastece, 
            T.Usr_Creacion AS RemitoLinea_UsrCreacion, 
            T.Fecha_Creacion AS RemitoLinea_FechaCreacion, 
            T.Usr_Modificacion AS RemitoLinea_UsrModificacion, 
            T.Fecha_Modificacion AS RemitoLinea_FechaModificacion, 
            T.Dato1 AS RemitoLinea_Dato1, 
            T.Dato2 AS RemitoLinea_Dato2, 
            T.Dato3 AS RemitoLinea_Dato3, 
            T.Dato4 AS RemitoLinea_Dato4, 
            T.Dato5 AS RemitoLinea_Dato5, 
            T.Dato6 AS RemitoLinea_Dato6, 
            T.Row_Version AS RemitoLinea_RowVersion, 
            T.Es_Saldo AS RemitoLinea_EsSaldo, 
            T.Costo_SKU AS RemitoLinea_CostoSKU, 
            T.Precio_Unitario AS RemitoLinea_PrecioUnitario, 
            T.Impuestos AS RemitoLinea_Impuestos, 
            T.Comentario AS RemitoLinea_Comentario, 
            T.Precio_Manual AS RemitoLinea_PrecioManual, 
            T.Precio_Unitario_Lista AS RemitoLinea_PrecioUnitarioLista, 
            T.Texto_Lote AS RemitoLinea_TextoLote, 
            T.Descuento1 AS RemitoLinea_Descuento1, 
            T.Descuento2 AS RemitoLinea_Descuento2, 
            True AS _from0
        FROM MileLioModelStoreContainer.Remito_Linea AS T
    ) AS T1");
        }
        /// <summary>
        /// Gives the view for RemitoLineaUFSet; unlike most views here it carries no Dato1 to Dato6
        /// columns, so the constructor takes nine arguments, ending with RowVersion.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView361()
        {
            // Each row yields one RemitoLineaUF whose IDRemitoLinea and IDUnidadFisica come
            // straight from ID_Remito_Linea and ID_Unidad_Fisica; Enviada and Recibida are read
            // from their own columns, not worked out from the RemitoLinea quantities.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.RemitoLineaUFSet", @"
    SELECT VALUE -- Constructing RemitoLineaUFSet
        [MileLioModel.RemitoLineaUF](T1.RemitoLineaUF_IDRemitoLinea, T1.RemitoLineaUF_IDUnidadFisica, T1.RemitoLineaUF_Enviada, T1.RemitoLineaUF_Recibida, T1.RemitoLineaUF_UsrCreacion, T1.RemitoLineaUF_FechaCreacion, T1.RemitoLineaUF_UsrModificacion, T1.RemitoLineaUF_FechaModificacion, T1.RemitoLineaUF_RowVersion)
    FROM (
        SELECT 
            T.ID_Remito_Linea AS RemitoLineaUF_IDRemitoLinea, 
            T.ID_Unidad_Fisica AS RemitoLineaUF_IDUnidadFisica, 
            T.Enviada AS RemitoLineaUF_Enviada, 
            T.Recibida AS RemitoLineaUF_Recibida, 
            T.Usr_Creacion AS RemitoLineaUF_UsrCreacion, 
            T.Fecha_Creacion AS RemitoLineaUF_FechaCreacion, 
            T.Usr_Modificacion AS RemitoLineaUF_UsrModificacion, 
            T.Fecha_Modificacion AS RemitoLineaUF_FechaModificacion, 
            T.Row_Version AS RemitoLineaUF_RowVersion, 
            True AS _from0
        FROM MileLioModelStoreContainer.Remito_Linea_UF AS T
    ) AS T1");
        }
        /// <summary>
        /// Gives the view for ReporteLayoutSet; the store column Tipo feeds the property spelled
        /// tTipo, the third argument, so that spelling has to match in both the alias and the
        /// constructor list.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView362()
        {
            // Layout is passed through as one column value that the query neither parses nor
            // limits; IDUsuario follows it as the fifth argument, ahead of the audit, Dato and
            // Row_Version columns.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.ReporteLayoutSet", @"
    SELECT VALUE -- Constructing ReporteLayoutSet
        [MileLioModel.ReporteLayout](T1.ReporteLayout_IDReporteLayout, T1.ReporteLayout_Nombre, T1.ReporteLayout_tTipo, T1.ReporteLayout_Layout, T1.ReporteLayout_IDUsuario, T1.ReporteLayout_UsrCreacion, T1.ReporteLayout_FechaCreacion, T1.ReporteLayout_UsrModificacion, T1.ReporteLayout_FechaModificacion, T1.ReporteLayout_Dato1, T1.ReporteLayout_Dato2, T1.ReporteLayout_Dato3, T1.ReporteLayout_Dato4, T1.ReporteLayout_Dato5, T1.ReporteLayout_Dato6, T1.ReporteLayout_RowVersion)
    FROM (
        SELECT 
            T.ID_Reporte_Layout AS ReporteLayout_IDReporteLayout, 
            T.Nombre AS ReporteLayout_Nombre, 
            T.Tipo AS ReporteLayout_tTipo, 
            T.Layout AS ReporteLayout_Layout, 
            T.ID_Usuario AS ReporteLayout_IDUsuario, 
            T.Usr_Creacion AS ReporteLayout_UsrCreacion, 
            T.Fecha_Creacion AS ReporteLayout_FechaCreacion, 
            T.Usr_Modificacion AS ReporteLayout_UsrModificacion, 
            T.Fecha_Modificacion AS ReporteLayout_FechaModificacion, 
            T.Dato1 AS ReporteLayout_Dato1, 
            T.Dato2 AS ReporteLayout_Dato2, 
            T.Dato3 AS ReporteLayout_Dato3, 
            T.Dato4 AS ReporteLayout_Dato4, 
            T.Dato5 AS ReporteLayout_Dato5, 
            T.Dato6 AS ReporteLayout_Dato6, 
            T.Row_Version AS ReporteLayout_RowVersion, 
            True AS _from0
        FROM MileLioModelStoreContainer.Reporte_Layout AS T
    ) AS T1");
        }
        /// <summary>
        /// Gives the view for ReservaMercaderiaSet; Vigente is read as stored and there is no WHERE
        /// clause, so the set holds every Reserva_Mercaderia row whatever that column contains.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView363()
        {
            // IDSucursalDestino and IDSucursalOrigen are the sixth and seventh arguments, in that
            // order, and IDRemito the eighth; swapping the two branch aliases in the outer list
            // would silently exchange destination and origin when their types match.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.ReservaMercaderiaSet", @"
    SELECT VALUE -- Constructing ReservaMercaderiaSet
        [MileLioModel.ReservaMercaderia](T1.ReservaMercaderia_IDReservaMercaderia, T1.ReservaMercaderia_Fecha, T1.ReservaMercaderia_Comentarios, T1.ReservaMercaderia_Vigente, T1.ReservaMercaderia_IDCliente, T1.ReservaMercaderia_IDSucursalDestino, T1.ReservaMercaderia_IDSucursalOrigen, T1.ReservaMercaderia_IDRemito, T1.ReservaMercaderia_UsrCreacion, T1.ReservaMercaderia_FechaCreacion, T1.ReservaMercaderia_UsrModificacion, T1.ReservaMercaderia_FechaModificacion, T1.ReservaMercaderia_Dato1, T1.ReservaMercaderia_Dato2, T1.ReservaMercaderia_Dato3, T1.ReservaMercaderia_Dato4, T1.ReservaMercaderia_Dato5, T1.ReservaMercaderia_Dato6, T1.ReservaMercaderia_RowVersion)
    FROM (
        SELECT 
            T.ID_Reserva_Mercaderia AS ReservaMercaderia_IDReservaMercaderia, 
            T.Fecha AS ReservaMercaderia_Fecha, 
            T.Comentarios AS ReservaMercaderia_Comentarios, 
            T.Vigente AS ReservaMercaderia_Vigente, 
            T.ID_Cliente AS ReservaMercaderia_IDCliente, 
            T.ID_Sucursal_Destino AS ReservaMercaderia_IDSucursalDestino, 
            T.ID_Sucursal_Origen AS ReservaMercaderia_IDSucursalOrigen, 
            T.ID_Remito AS ReservaMercaderia_IDRemito, 
            T.Usr_Creacion AS ReservaMercaderia_UsrCreacion, 
            T.Fecha_Creacion AS ReservaMercaderia_FechaCreacion, 
            T.Usr_Modificacion AS ReservaMercaderia_UsrModificacion, 
            T.Fecha_Modificacion AS ReservaMercaderia_FechaModificacion, 
            T.Dato1 AS ReservaMercaderia_Dato1, 
            T.Dato2 AS ReservaMercaderia_Dato2, 
            T.Dato3 AS ReservaMercaderia_Dato3, 
            T.Dato4 AS ReservaMercaderia_Dato4, 
            T.Dato5 AS ReservaMercaderia_Dato5, 
            T.Dato6 AS ReservaMercaderia_Dato6, 
            T.Row_Version AS ReservaMercaderia_RowVersion, 
            True AS _from0
        FROM MileLioModelStoreContainer.Reserva_Mercaderia AS T
    ) AS T1");
        }
        /// <summary>
        /// Gives the view for ReservaMercaderiaSKUSet; the parent reference ID_Reserva_Mercaderia
        /// is copied as a plain value into the second argument and no join is made, so rows come
        /// back even when that value matches no reservation row.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView364()
        {
            // Cantidad, IDSKUEmpresa, IDUnidadFisica and IDRemitoLinea fill arguments three to
            // six; the query copies whatever those four columns hold and applies no rule about
            // which of them may be filled together.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.ReservaMercaderiaSKUSet", @"
    SELECT VALUE -- Constructing ReservaMercaderiaSKUSet
        [MileLioModel.ReservaMercaderiaSKU](T1.ReservaMercaderiaSKU_IDReservaMercaderiaSKU, T1.ReservaMercaderiaSKU_IDReservaMercaderia, T1.ReservaMercaderiaSKU_Cantidad, T1.ReservaMercaderiaSKU_IDSKUEmpresa, T1.ReservaMercaderiaSKU_IDUnidadFisica, T1.ReservaMercaderiaSKU_IDRemitoLinea, T1.ReservaMercaderiaSKU_UsrCreacion, T1.ReservaMercaderiaSKU_FechaCreacion, T1.ReservaMercaderiaSKU_UsrModificacion, T1.ReservaMercaderiaSKU_FechaModificacion, T1.ReservaMercaderiaSKU_Dato1, T1.ReservaMercaderiaSKU_Dato2, T1.ReservaMercaderiaSKU_Dato3, T1.ReservaMercaderiaSKU_Dato4, T1.ReservaMercaderiaSKU_Dato5, T1.ReservaMercaderiaSKU_Dato6, T1.ReservaMercaderiaSKU_RowVersion)
    FROM (
        SELECT 
            T.ID_Reserva_Mercaderia_SKU AS ReservaMercaderiaSKU_IDReservaMercaderiaSKU, 
            T.ID_Reserva_Mercaderia AS ReservaMercaderiaSKU_IDReservaMercaderia, 
            T.Cantidad AS ReservaMercaderiaSKU_Cantidad, 
            T.ID_SKU_Empresa AS ReservaMercaderiaSKU_IDSKUEmpresa, 
            T.ID_Unidad_Fisica AS ReservaMercaderiaSKU_IDUnidadFisica, 
            T.ID_Remito_Linea AS ReservaMercaderiaSKU_IDRemitoLinea, 
            T.Usr_Creacion AS ReservaMercaderiaSKU_UsrCreacion, 
            T.Fecha_Creacion AS ReservaMercaderiaSKU_FechaCreacion, 
            T.Usr_Modificacion AS ReservaMercaderiaSKU_UsrModificacion, 
            T.Fecha_Modificacion AS ReservaMercaderiaSKU_FechaModificacion, 
            T.Dato1 AS ReservaMercaderiaSKU_Dato1, 
            T.Dato2 AS ReservaMercaderiaSKU_Dato2, 
            T.Dato3 AS ReservaMercaderiaSKU_Dato3, 
            T.Dato4 AS ReservaMercaderiaSKU_Dato4, 
            T.Dato5 AS ReservaMercaderiaSKU_Dato5, 
            T.Dato6 AS ReservaMercaderiaSKU_Dato6, 
            T.Row_Version AS ReservaMercaderiaSKU_RowVersion, 
            True AS _from0
        FROM MileLioModelStoreContainer.Reserva_Mercaderia_SKU AS T
    ) AS T1");
        }
        /// <summary>
        /// Gives the view for RestriccionAccesoUsuarioSet; the store column Dia feeds the property
        /// tDia, and Habilitado, Hora_Entrada and Hora_Salida are copied as stored, with no check
        /// here that the entry hour comes before the exit hour.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView365()
        {
            // IDUsuario is the sixth argument; after it come the audit columns, Dato1 to Dato6 and
            // RowVersion, in the same order used by the other views that carry those columns.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.RestriccionAccesoUsuarioSet", @"
    SELECT VALUE -- Constructing RestriccionAccesoUsuarioSet
        [MileLioModel.RestriccionAccesoUsuario](T1.RestriccionAccesoUsuario_IDRestriccionAccesoUsuario, T1.RestriccionAccesoUsuario_tDia, T1.RestriccionAccesoUsuario_Habilitado, T1.RestriccionAccesoUsuario_HoraEntrada, T1.RestriccionAccesoUsuario_HoraSalida, T1.RestriccionAccesoUsuario_IDUsuario, T1.RestriccionAccesoUsuario_UsrCreacion, T1.RestriccionAccesoUsuario_FechaCreacion, T1.RestriccionAccesoUsuario_UsrModificacion, T1.RestriccionAccesoUsuario_FechaModificacion, T1.RestriccionAccesoUsuario_Dato1, T1.RestriccionAccesoUsuario_Dato2, T1.RestriccionAccesoUsuario_Dato3, T1.RestriccionAccesoUsuario_Dato4, T1.RestriccionAccesoUsuario_Dato5, T1.RestriccionAccesoUsuario_Dato6, T1.RestriccionAccesoUsuario_RowVersion)
    FROM (
        SELECT 
            T.ID_Restriccion_Acceso_Usuario AS RestriccionAccesoUsuario_IDRestriccionAccesoUsuario, 
            T.Dia AS RestriccionAccesoUsuario_tDia, 
            T.Habilitado AS RestriccionAccesoUsuario_Habilitado, 
            T.Hora_Entrada AS RestriccionAccesoUsuario_HoraEntrada, 
            T.Hora_Salida AS RestriccionAccesoUsuario_HoraSalida, 
            T.ID_Usuario AS RestriccionAccesoUsuario_IDUsuario, 
            T.Usr_Creacion AS RestriccionAccesoUsuario_UsrCreacion, 
            T.Fecha_Creacion AS RestriccionAccesoUsuario_FechaCreacion, 
            T.Usr_Modificacion AS RestriccionAccesoUsuario_UsrModificacion, 
            T.Fecha_Modificacion AS RestriccionAccesoUsuario_FechaModificacion, 
            T.Dato1 AS RestriccionAccesoUsuario_Dato1, 
            T.Dato2 AS RestriccionAccesoUsuario_Dato2, 
            T.Dato3 AS RestriccionAccesoUsuario_Dato3, 
            T.Dato4 AS RestriccionAccesoUsuario_Dato4, 
            T.Dato5 AS RestriccionAccesoUsuario_Dato5, 
            T.Dato6 AS RestriccionAccesoUsuario_Dato6, 
            T.Row_Version AS RestriccionAccesoUsuario_RowVersion, 
            True AS _from0
        FROM MileLioModelStoreContainer.Restriccion_Acceso_Usuario AS T
    ) AS T1");
        }
        /// <summary>
        /// Gives the view for ResumenStockActualSet, the narrowest view here: three columns, with
        /// none of the audit, Dato or Row_Version columns the other views read.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView366()
        {
            // Cant_Actual is read, not summed, so a row with ID_SKU_Empresa 7, Cant_Actual 12 and
            // ID_Sucursal 3 becomes one entity built as (7, 12, 3), the constructor order being
            // IDSKUEmpresa, CantActual, IDSucursal.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.ResumenStockActualSet", @"
    SELECT VALUE -- Constructing ResumenStockActualSet
        [MileLioModel.ResumenStockActual](T1.ResumenStockActual_IDSKUEmpresa, T1.ResumenStockActual_CantActual, T1.ResumenStockActual_IDSucursal)
    FROM (
        SELECT 
            T.ID_SKU_Empresa AS ResumenStockActual_IDSKUEmpresa, 
            T.Cant_Actual AS ResumenStockActual_CantActual, 
            T.ID_Sucursal AS ResumenStockActual_IDSucursal, 
            True AS _from0
        FROM MileLioModelStoreContainer.Resumen_Stock_Actual AS T
    ) AS T1");
        }
        /// <summary>
        /// Gives the view for RolSet, reading Rol with the same layout as PropiedadProducto: an ID,
        /// two further columns, then the audit, Dato and Row_Version columns, fourteen in all.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView367()
        {
            // Descripcion is the third argument; as in every view here, the key string
            // MileLioEntities.RolSet must name the entity set exactly, because within the pair it
            // is the only thing that ties this query to the set it defines.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.RolSet", @"
    SELECT VALUE -- Constructing RolSet
        [MileLioModel.Rol](T1.Rol_IDRol, T1.Rol_Nombre, T1.Rol_Descripcion, T1.Rol_UsrCreacion, T1.Rol_FechaCreacion, T1.Rol_UsrModificacion, T1.Rol_FechaModificacion, T1.Rol_Dato1, T1.Rol_Dato2, T1.Rol_Dato3, T1.Rol_Dato4, T1.Rol_Dato5, T1.Rol_Dato6, T1.Rol_RowVersion)
    FROM (
        SELECT 
            T.ID_Rol AS Rol_IDRol, 
            T.Nombre AS Rol_Nombre, 
            T.Descripcion AS Rol_Descripcion, 
            T.Usr_Creacion AS Rol_UsrCreacion, 
            T.Fecha_Creacion AS Rol_FechaCreacion, 
            T.Usr_Modificacion AS Rol_UsrModificacion, 
            T.Fecha_Modificacion AS Rol_FechaModificacion, 
            T.Dato1 AS Rol_Dato1, 
            T.Dato2 AS Rol_Dato2, 
            T.Dato3 AS Rol_Dato3, 
            T.Dato4 AS Rol_Dato4, 
            T.Dato5 AS Rol_Dato5, 
            T.Dato6 AS Rol_Dato6, 
            T.Row_Version AS Rol_RowVersion, 
            True AS _from0
        FROM MileLioModelStoreContainer.Rol AS T
    ) AS T1");
        }
    }
}
