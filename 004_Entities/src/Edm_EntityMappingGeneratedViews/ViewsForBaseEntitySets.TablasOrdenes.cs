#pragma warning disable 1591

namespace Edm_EntityMappingGeneratedViews
{
	#region Representación de contexto de EDM View Generation
	
    public sealed partial class ViewsForBaseEntitySets4FBBF0CF202E42C60E8930949E8160AB2E5D7F6EC3DA121E17BFA128EC8CC087 : global::System.Data.Mapping.EntityViewContainer
    {
        
        /// <summary>
        /// Returns the view for the store set Orden, read from OrdenSet. The inner SELECT gives
        /// each conceptual property an alias, and the outer SELECT VALUE passes those aliases to
        /// the Orden store type constructor. Entity SQL constructor arguments are positional, so
        /// their order must follow the member order of the store type, whatever the aliases are
        /// called. The conceptual property tTipoOrden feeds the Tipo_Orden column here, so names do
        /// not always match between the two sides.
        /// </summary>
        private global::System.Collections.Generic.KeyValuePair<string, string> GetView99()
        {
// Aliases containing a dot, such as Orden.ID_Orden, must stay inside square brackets to be read as
// a single identifier. Orden_Fecha, Orden_Finalizada and the Orden_Dato aliases contain no dot,
// which is why they appear without brackets. Renaming any alias means changing it both in the
// inner projection and in the constructor argument list, or the outer query will no longer
// resolve.
return new global::System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Orden", @"
    SELECT VALUE -- Constructing Orden
        [MileLioModel.Store.Orden](T1.[Orden.ID_Orden], T1.Orden_Fecha, T1.[Orden.Entrega_completa_est], T1.[Orden.Tipo_Orden], T1.[Orden.ID_Proveedor], T1.Orden_Finalizada, T1.[Orden.Usr_Creacion], T1.[Orden.Fecha_Creacion], T1.[Orden.Usr_Modificacion], T1.[Orden.Fecha_Modificacion], T1.[Orden.Row_Version], T1.Orden_Dato1, T1.Orden_Dato2, T1.Orden_Dato3, T1.Orden_Dato4, T1.Orden_Dato5, T1.Orden_Dato6, T1.[Orden.Nro_Orden_Proveedor], T1.[Orden.ID_Sucursal_Recepcion], T1.[Orden.ID_CLIENTE])
    FROM (
        SELECT 
            T.IDOrden AS [Orden.ID_Orden], 
            T.Fecha AS Orden_Fecha, 
            T.Entregacompletaest AS [Orden.Entrega_completa_est], 
            T.tTipoOrden AS [Orden.Tipo_Orden], 
            T.IDProveedor AS [Orden.ID_Proveedor], 
            T.Finalizada AS Orden_Finalizada, 
            T.UsrCreacion AS [Orden.Usr_Creacion], 
            T.FechaCreacion AS [Orden.Fecha_Creacion], 
            T.UsrModificacion AS [Orden.Usr_Modificacion], 
            T.FechaModificacion AS [Orden.Fecha_Modificacion], 
            T.RowVersion AS [Orden.Row_Version], 
            T.Dato1 AS Orden_Dato1, 
            T.Dato2 AS Orden_Dato2, 
            T.Dato3 AS Orden_Dato3, 
            T.Dato4 AS Orden_Dato4, 
            T.Dato5 AS Orden_Dato5, 
            T.Dato6 AS Orden_Dato6, 
            T.NroOrdenProveedor AS [Orden.Nro_Orden_Proveedor], 
            T.IDSucursalRecepcion AS [Orden.ID_Sucursal_Recepcion], 
            T.IDCliente AS [Orden.ID_CLIENTE], 
            True AS _from0
        FROM MileLioEntities.OrdenSet AS T
    ) AS T1");
}
/// <summary>
/// Returns the view for Orden_Entrega_Parcial, built from OrdenEntregaParcialSet with 22 mapped
/// columns. The text is assembled in a StringBuilder rather than written as one literal, but the
/// finished string reads exactly as if the pieces were contiguous. The outer constructor arguments
/// therefore still have to follow the store type's member order.
/// </summary>
private global::System.Collections.Generic.KeyValuePair<string, string> GetView100()
        {
// The number is only an initial capacity. If the appended text runs longer, StringBuilder grows on
// its own, so editing the query never requires changing this value. The value only affects how
// many reallocations happen while appending.
global::System.Text.StringBuilder builder = new global::System.Text.StringBuilder(2762);
      builder.Append(@"
    SELECT VALUE -- Constructing Orden_Entrega_Parcial
        [MileLioModel.Store.Orden_Entrega_Parcial](T1.[Orden_Entrega_Parcial.ID_Orden_Entrega_Parcial]");
      // The constructor list is cut into fixed-width chunks that split identifiers. This piece
      // ends with T1.[Orden_Entrega_Parcial.ID, and the next piece begins with _Orden]. The
      // appends must therefore keep this order, and nothing may be inserted between them.
      builder.Append(@", T1.[Orden_Entrega_Parcial.Fecha_Estimada_Entrega], T1.[Orden_Entrega_Parcial.ID");
      builder.Append(@"_Orden], T1.[Orden_Entrega_Parcial.ID_Proveedor], T1.[Orden_Entrega_Parcial.ID_F");
      // Here, too, a split falls inside a name: ID_F continues as actura_Terceros in this chunk.
      // Searching the source for a full column name can miss it, so edits should be checked
      // against the joined text.
      builder.Append(@"actura_Terceros], T1.[Orden_Entrega_Parcial.Comentarios], T1.[Orden_Entrega_Parc");
      builder.Append(@"ial.Nro_Despacho_Aduana], T1.[Orden_Entrega_Parcial.Usr_Creacion], T1.[Orden_Ent");
      builder.Append(@"rega_Parcial.Fecha_Creacion], T1.[Orden_Entrega_Parcial.Usr_Modificacion], T1.[O");
      builder.Append(@"rden_Entrega_Parcial.Fecha_Modificacion], T1.[Orden_Entrega_Parcial.Row_Version]");
      builder.Append(@", T1.[Orden_Entrega_Parcial.Dato1], T1.[Orden_Entrega_Parcial.Dato2], T1.[Orden_");
      builder.Append(@"Entrega_Parcial.Dato3], T1.[Orden_Entrega_Parcial.Dato4], T1.[Orden_Entrega_Parc");
      builder.Append(@"ial.Dato5], T1.[Orden_Entrega_Parcial.Dato6], T1.[Orden_Entrega_Parcial.Nro_Doc_");
      builder.Append(@"Proveedor], T1.[Orden_Entrega_Parcial.Fecha_Recepcion_Real], T1.[Orden_Entrega_P");
      builder.Append(@"arcial.ID_Deposito_Ubicacion_Ingreso], T1.[Orden_Entrega_Parcial.Fecha_Doc_Prove");
      // This final chunk closes the constructor list and holds the entire inner projection and the
      // FROM clause verbatim. Each bracketed alias here must match, character for character, a
      // name referenced in the joined chunks above.
      builder.Append(@"edor])
    FROM (
        SELECT 
            T.IDOrdenEntregaParcial AS [Orden_Entrega_Parcial.ID_Orden_Entrega_Parcial], 
            T.FechaEstimadaEntrega AS [Orden_Entrega_Parcial.Fecha_Estimada_Entrega], 
            T.IDOrden AS [Orden_Entrega_Parcial.ID_Orden], 
            T.IDProveedor AS [Orden_Entrega_Parcial.ID_Proveedor], 
            T.IDFacturaTerceros AS [Orden_Entrega_Parcial.ID_Factura_Terceros], 
            T.Comentarios AS [Orden_Entrega_Parcial.Comentarios], 
            T.NroDespachoAduana AS [Orden_Entrega_Parcial.Nro_Despacho_Aduana], 
            T.UsrCreacion AS [Orden_Entrega_Parcial.Usr_Creacion], 
            T.FechaCreacion AS [Orden_Entrega_Parcial.Fecha_Creacion], 
            T.UsrModificacion AS [Orden_Entrega_Parcial.Usr_Modificacion], 
            T.FechaModificacion AS [Orden_Entrega_Parcial.Fecha_Modificacion], 
            T.RowVersion AS [Orden_Entrega_Parcial.Row_Version], 
            T.Dato1 AS [Orden_Entrega_Parcial.Dato1], 
            T.Dato2 AS [Orden_Entrega_Parcial.Dato2], 
            T.Dato3 AS [Orden_Entrega_Parcial.Dato3], 
            T.Dato4 AS [Orden_Entrega_Parcial.Dato4], 
            T.Dato5 AS [Orden_Entrega_Parcial.Dato5], 
            T.Dato6 AS [Orden_Entrega_Parcial.Dato6], 
            T.NroDocProveedor AS [Orden_Entrega_Parcial.Nro_Doc_Proveedor], 
            T.FechaRecepcionReal AS [Orden_Entrega_Parcial.Fecha_Recepcion_Real], 
            T.IDDepositoUbicacionIngreso AS [Orden_Entrega_Parcial.ID_Deposito_Ubicacion_Ingreso], 
            T.FechaDocProveedor AS [Orden_Entrega_Parcial.Fecha_Doc_Proveedor], 
            True AS _from0
        FROM MileLioEntities.OrdenEntregaParcialSet AS T
    ) AS T1");
   // The key is the store set name. It differs from the conceptual set OrdenEntregaParcialSet
   // named in the FROM clause. ToString joins the chunks in the order they were appended.
   return new global::System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Orden_Entrega_Parcial", builder.ToString());
}
/// <summary>
/// Returns the view for Orden_Entrega_Parcial_SKU from OrdenEntregaParcialSKUSet, assembled in
/// chunks the same way as GetView100. The conceptual IDEntregaParcial feeds the store column
/// ID_Orden_Entrega_Parcial, so the parent link has a different name on each side.
/// </summary>
private global::System.Collections.Generic.KeyValuePair<string, string> GetView101()
        {
// As before, this is only a starting capacity, and the builder enlarges itself if the joined query
// exceeds it.
global::System.Text.StringBuilder builder = new global::System.Text.StringBuilder(2289);
      builder.Append(@"
    SELECT VALUE -- Constructing Orden_Entrega_Parcial_SKU
        [MileLioModel.Store.Orden_Entrega_Parcial_SKU](T1.[Orden_Entrega_Parcial_SKU.ID_Orden_Entre");
      // The chunk boundary falls inside a name again: the previous piece ends in ID_Orden_Entre
      // and this one starts with ga_Parcial_SKU]. Only the concatenated result forms a valid
      // bracketed identifier.
      builder.Append(@"ga_Parcial_SKU], T1.[Orden_Entrega_Parcial_SKU.Cant_Estimada], T1.[Orden_Entrega");
      builder.Append(@"_Parcial_SKU.Cant_Entregada], T1.[Orden_Entrega_Parcial_SKU.ID_SKU_Empresa], T1.");
      builder.Append(@"[Orden_Entrega_Parcial_SKU.ID_Orden_Entrega_Parcial], T1.[Orden_Entrega_Parcial_");
      builder.Append(@"SKU.ID_Factura_Terceros_Linea], T1.[Orden_Entrega_Parcial_SKU.Usr_Creacion], T1.");
      builder.Append(@"[Orden_Entrega_Parcial_SKU.Fecha_Creacion], T1.[Orden_Entrega_Parcial_SKU.Usr_Mo");
      builder.Append(@"dificacion], T1.[Orden_Entrega_Parcial_SKU.Fecha_Modificacion], T1.[Orden_Entreg");
      builder.Append(@"a_Parcial_SKU.Row_Version], T1.[Orden_Entrega_Parcial_SKU.Dato1], T1.[Orden_Entr");
      builder.Append(@"ega_Parcial_SKU.Dato2], T1.[Orden_Entrega_Parcial_SKU.Dato3], T1.[Orden_Entrega_");
      builder.Append(@"Parcial_SKU.Dato4], T1.[Orden_Entrega_Parcial_SKU.Dato5], T1.[Orden_Entrega_Parc");
      // The last chunk finishes the constructor list and carries the inner SELECT over
      // OrdenEntregaParcialSKUSet. Its aliases are what the chunked argument list above refers to.
      builder.Append(@"ial_SKU.Dato6])
    FROM (
        SELECT 
            T.IDOrdenEntregaParcialSKU AS [Orden_Entrega_Parcial_SKU.ID_Orden_Entrega_Parcial_SKU], 
            T.CantEstimada AS [Orden_Entrega_Parcial_SKU.Cant_Estimada], 
            T.CantEntregada AS [Orden_Entrega_Parcial_SKU.Cant_Entregada], 
            T.IDSKUEmpresa AS [Orden_Entrega_Parcial_SKU.ID_SKU_Empresa], 
            T.IDEntregaParcial AS [Orden_Entrega_Parcial_SKU.ID_Orden_Entrega_Parcial], 
            T.IDFacturaTercerosLinea AS [Orden_Entrega_Parcial_SKU.ID_Factura_Terceros_Linea], 
            T.UsrCreacion AS [Orden_Entrega_Parcial_SKU.Usr_Creacion], 
            T.FechaCreacion AS [Orden_Entrega_Parcial_SKU.Fecha_Creacion], 
            T.UsrModificacion AS [Orden_Entrega_Parcial_SKU.Usr_Modificacion], 
            T.FechaModificacion AS [Orden_Entrega_Parcial_SKU.Fecha_Modificacion], 
            T.RowVersion AS [Orden_Entrega_Parcial_SKU.Row_Version], 
            T.Dato1 AS [Orden_Entrega_Parcial_SKU.Dato1], 
            T.Dato2 AS [Orden_Entrega_Parcial_SKU.Dato2], 
            T.Dato3 AS [Orden_Entrega_Parcial_SKU.Dato3], 
            T.Dato4 AS [Orden_Entrega_Parcial_SKU.Dato4], 
            T.Dato5 AS [Orden_Entrega_Parcial_SKU.Dato5], 
            T.Dato6 AS [Orden_Entrega_Parcial_SKU.Dato6], 
            True AS _from0
        FROM MileLioEntities.OrdenEntregaParcialSKUSet AS T
    ) AS T1");
   // Pairs the joined query with the store set name Orden_Entrega_Parcial_SKU under
   // MileLioModelStoreContainer.
   return new global::System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Orden_Entrega_Parcial_SKU", builder.ToString());
}
/// <summary>
/// Returns the view for Orden_Insumo from OrdenInsumoSet. It maps nine columns (the identifier,
/// quantity, order and SKU links, audit fields and row version) and carries no Dato columns, unlike
/// most views here.
/// </summary>
private global::System.Collections.Generic.KeyValuePair<string, string> GetView102()
        {
// The query is short enough to be one verbatim literal. Its line breaks and indentation become
// part of the query text, and Entity SQL treats them as whitespace.
return new global::System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Orden_Insumo", @"
    SELECT VALUE -- Constructing Orden_Insumo
        [MileLioModel.Store.Orden_Insumo](T1.[Orden_Insumo.ID_Orden_Insumo], T1.[Orden_Insumo.Cantidad], T1.[Orden_Insumo.ID_Orden], T1.[Orden_Insumo.ID_SKU_Empresa], T1.[Orden_Insumo.Usr_Creacion], T1.[Orden_Insumo.Fecha_Creacion], T1.[Orden_Insumo.Usr_Modificacion], T1.[Orden_Insumo.Fecha_Modificacion], T1.[Orden_Insumo.Row_Version])
    FROM (
        SELECT 
            T.IDOrdenInsumo AS [Orden_Insumo.ID_Orden_Insumo], 
            T.Cantidad AS [Orden_Insumo.Cantidad], 
            T.IDOrden AS [Orden_Insumo.ID_Orden], 
            T.IDSKUEmpresa AS [Orden_Insumo.ID_SKU_Empresa], 
            T.UsrCreacion AS [Orden_Insumo.Usr_Creacion], 
            T.FechaCreacion AS [Orden_Insumo.Fecha_Creacion], 
            T.UsrModificacion AS [Orden_Insumo.Usr_Modificacion], 
            T.FechaModificacion AS [Orden_Insumo.Fecha_Modificacion], 
            T.RowVersion AS [Orden_Insumo.Row_Version], 
            True AS _from0
        FROM MileLioEntities.OrdenInsumoSet AS T
    ) AS T1");
}
/// <summary>
/// Returns the view for Orden_Insumo_Consumido from OrdenInsumoConsumidoSet. The conceptual
/// IDInsumo feeds the store column ID_Orden_Insumo, and the row also links a Remito and a stock
/// movement by their IDs.
/// </summary>
private global::System.Collections.Generic.KeyValuePair<string, string> GetView103()
        {
return new global::System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Orden_Insumo_Consumido", @"
    SELECT VALUE -- Constructing Orden_Insumo_Consumido
        [MileLioModel.Store.Orden_Insumo_Consumido](T1.[Orden_Insumo_Consumido.ID_Orden_Insumo_Consumido], T1.[Orden_Insumo_Consumido.ID_Orden_Insumo], T1.[Orden_Insumo_Consumido.ID_Remito], T1.[Orden_Insumo_Consumido.ID_Movimiento_Stock], T1.[Orden_Insumo_Consumido.Usr_Creacion], T1.[Orden_Insumo_Consumido.Fecha_Creacion], T1.[Orden_Insumo_Consumido.Usr_Modificacion], T1.[Orden_Insumo_Consumido.Fecha_Modificacion], T1.[Orden_Insumo_Consumido.Row_Version])
    FROM (
        SELECT 
            T.IDOrdenInsumoConsumido AS [Orden_Insumo_Consumido.ID_Orden_Insumo_Consumido], 
            T.IDInsumo AS [Orden_Insumo_Consumido.ID_Orden_Insumo], 
            T.IDRemito AS [Orden_Insumo_Consumido.ID_Remito], 
            T.IDMovimientoStock AS [Orden_Insumo_Consumido.ID_Movimiento_Stock], 
            T.UsrCreacion AS [Orden_Insumo_Consumido.Usr_Creacion], 
            T.FechaCreacion AS [Orden_Insumo_Consumido.Fecha_Creacion], 
            T.UsrModificacion AS [Orden_Insumo_Consumido.Usr_Modificacion], 
            T.FechaModificacion AS [Orden_Insumo_Consumido.Fecha_Modificacion], 
            T.RowVersion AS [Orden_Insumo_Consumido.Row_Version], 
            True AS _from0
        FROM MileLioEntities.OrdenInsumoConsumidoSet AS T
    ) AS T1");
}
/// <summary>
/// Returns the view for Orden_SKU from OrdenSKUSet, with fifteen positional constructor arguments.
/// These are the order and SKU links, the quantity, the audit fields, the row version and Dato1
/// through Dato6.
/// </summary>
private global::System.Collections.Generic.KeyValuePair<string, string> GetView104()
        {
return new global::System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Orden_SKU", @"
    SELECT VALUE -- Constructing Orden_SKU
        [MileLioModel.Store.Orden_SKU](T1.[Orden_SKU.ID_Orden_SKU], T1.[Orden_SKU.Cantidad], T1.[Orden_SKU.ID_Orden], T1.[Orden_SKU.ID_SKU_Empresa], T1.[Orden_SKU.Usr_Creacion], T1.[Orden_SKU.Fecha_Creacion], T1.[Orden_SKU.Usr_Modificacion], T1.[Orden_SKU.Fecha_Modificacion], T1.[Orden_SKU.Row_Version], T1.[Orden_SKU.Dato1], T1.[Orden_SKU.Dato2], T1.[Orden_SKU.Dato3], T1.[Orden_SKU.Dato4], T1.[Orden_SKU.Dato5], T1.[Orden_SKU.Dato6])
    FROM (
        SELECT 
            T.IDOrdenSKU AS [Orden_SKU.ID_Orden_SKU], 
            T.Cantidad AS [Orden_SKU.Cantidad], 
            T.IDOrden AS [Orden_SKU.ID_Orden], 
            T.IDSKUEmpresa AS [Orden_SKU.ID_SKU_Empresa], 
            T.UsrCreacion AS [Orden_SKU.Usr_Creacion], 
            T.FechaCreacion AS [Orden_SKU.Fecha_Creacion], 
            T.UsrModificacion AS [Orden_SKU.Usr_Modificacion], 
            T.FechaModificacion AS [Orden_SKU.Fecha_Modificacion], 
            T.RowVersion AS [Orden_SKU.Row_Version], 
            T.Dato1 AS [Orden_SKU.Dato1], 
            T.Dato2 AS [Orden_SKU.Dato2], 
            T.Dato3 AS [Orden_SKU.Dato3], 
            T.Dato4 AS [Orden_SKU.Dato4], 
            T.Dato5 AS [Orden_SKU.Dato5], 
            T.Dato6 AS [Orden_SKU.Dato6], 
            True AS _from0
        FROM MileLioEntities.OrdenSKUSet AS T
    ) AS T1");
}
/// <summary>
/// Returns the view for Packing_List_Linea from PackingListLineaSet. It maps fifteen columns,
/// linking each line to a Surtido, a Carton and a Remito, plus the usual audit, row version and
/// Dato fields.
/// </summary>
private global::System.Collections.Generic.KeyValuePair<string, string> GetView105()
        {
return new global::System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Packing_List_Linea", @"
    SELECT VALUE -- Constructing Packing_List_Linea
        [MileLioModel.Store.Packing_List_Linea](T1.[Packing_List_Linea.ID_Packing_List_Linea], T1.[Packing_List_Linea.ID_Surtido], T1.[Packing_List_Linea.ID_Carton], T1.[Packing_List_Linea.ID_Remito], T1.[Packing_List_Linea.Usr_Creacion], T1.[Packing_List_Linea.Fecha_Creacion], T1.[Packing_List_Linea.Usr_Modificacion], T1.[Packing_List_Linea.Fecha_Modificacion], T1.[Packing_List_Linea.Row_Version], T1.[Packing_List_Linea.Dato1], T1.[Packing_List_Linea.Dato2], T1.[Packing_List_Linea.Dato3], T1.[Packing_List_Linea.Dato4], T1.[Packing_List_Linea.Dato5], T1.[Packing_List_Linea.Dato6])
    FROM (
        SELECT 
            T.IDPackingListLinea AS [Packing_List_Linea.ID_Packing_List_Linea], 
            T.IDSurtido AS [Packing_List_Linea.ID_Surtido], 
            T.IDCarton AS [Packing_List_Linea.ID_Carton], 
            T.IDRemito AS [Packing_List_Linea.ID_Remito], 
            T.UsrCreacion AS [Packing_List_Linea.Usr_Creacion], 
            T.FechaCreacion AS [Packing_List_Linea.Fecha_Creacion], 
            T.UsrModificacion AS [Packing_List_Linea.Usr_Modificacion], 
            T.FechaModificacion AS [Packing_List_Linea.Fecha_Modificacion], 
            T.RowVersion AS [Packing_List_Linea.Row_Version], 
            T.Dato1 AS [Packing_List_Linea.Dato1], 
            T.Dato2 AS [Packing_List_Linea.Dato2], 
            T.Dato3 AS [Packing_List_Linea.Dato3], 
            T.Dato4 AS [Packing_List_Linea.Dato4], 
            T.Dato5 AS [Packing_List_Linea.Dato5], 
            T.Dato6 AS [Packing_List_Linea.Dato6], 
            True AS _from0
        FROM MileLioEntities.PackingListLineaSet AS T
    ) AS T1");
}
/// <summary>
/// Returns the view for Pedido_SKU from PedidoSKUSet, mapping twenty columns. Two names differ
/// between the sides: the conceptual IDPedidoProducto becomes ID_Pedido_Producto, and
/// CantidadReservadaDB becomes Cantidad_Reservada.
/// </summary>
private global::System.Collections.Generic.KeyValuePair<string, string> GetView106()
        {
// All four quantity columns and the Vigente and Es_Saldo flags pass through unchanged. The view
// only renames and reorders them, with no filtering or computation.
return new global::System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Pedido_SKU", @"
    SELECT VALUE -- Constructing Pedido_SKU
        [MileLioModel.Store.Pedido_SKU](T1.[Pedido_SKU.ID_Pedido_Producto], T1.[Pedido_SKU.Cantidad_Pedida], T1.[Pedido_SKU.Cantidad_Reservada], T1.[Pedido_SKU.Cantidad_Abastecida], T1.[Pedido_SKU.Cantidad_No_Abastecer], T1.[Pedido_SKU.ID_SKU_Empresa], T1.[Pedido_SKU.ID_Pedido], T1.[Pedido_SKU.Vigente], T1.[Pedido_SKU.Es_Saldo], T1.[Pedido_SKU.Usr_Creacion], T1.[Pedido_SKU.Fecha_Creacion], T1.[Pedido_SKU.Usr_Modificacion], T1.[Pedido_SKU.Fecha_Modificacion], T1.[Pedido_SKU.Row_Version], T1.[Pedido_SKU.Dato1], T1.[Pedido_SKU.Dato2], T1.[Pedido_SKU.Dato3], T1.[Pedido_SKU.Dato4], T1.[Pedido_SKU.Dato5], T1.[Pedido_SKU.Dato6])
    FROM (
        SELECT 
            T.IDPedidoProducto AS [Pedido_SKU.ID_Pedido_Producto], 
            T.CantidadPedida AS [Pedido_SKU.Cantidad_Pedida], 
            T.CantidadReservadaDB AS [Pedido_SKU.Cantidad_Reservada], 
            T.CantidadAbastecida AS [Pedido_SKU.Cantidad_Abastecida], 
            T.CantidadNoAbastecer AS [Pedido_SKU.Cantidad_No_Abastecer], 
            T.IDSKUEmpresa AS [Pedido_SKU.ID_SKU_Empresa], 
            T.IDPedido AS [Pedido_SKU.ID_Pedido], 
            T.Vigente AS [Pedido_SKU.Vigente], 
            T.EsSaldo AS [Pedido_SKU.Es_Saldo], 
            T.UsrCreacion AS [Pedido_SKU.Usr_Creacion], 
            T.FechaCreacion AS [Pedido_SKU.Fecha_Creacion], 
            T.UsrModificacion AS [Pedido_SKU.Usr_Modificacion], 
            T.FechaModificacion AS [Pedido_SKU.Fecha_Modificacion], 
            T.RowVersion AS [Pedido_SKU.Row_Version], 
            T.Dato1 AS [Pedido_SKU.Dato1], 
            T.Dato2 AS [Pedido_SKU.Dato2], 
            T.Dato3 AS [Pedido_SKU.Dato3], 
            T.Dato4 AS [Pedido_SKU.Dato4], 
            T.Dato5 AS [Pedido_SKU.Dato5], 
            T.Dato6 AS [Pedido_SKU.Dato6], 
            True AS _from0
        FROM MileLioEntities.PedidoSKUSet AS T
    ) AS T1");
}
/// <summary>
/// Returns the view for Permiso_Seguridad from PermisoSeguridadSet. The conceptual IDEntidad feeds
/// ID_Entidad_Sistema, and tEntidad feeds the column Entidad. Changing either conceptual property
/// requires updating this text.
/// </summary>
private global::System.Collections.Generic.KeyValuePair<string, string> GetView107()
        {
return new global::System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Permiso_Seguridad", @"
    SELECT VALUE -- Constructing Permiso_Seguridad
        [MileLioModel.Store.Permiso_Seguridad](T1.[Permiso_Seguridad.ID_Permiso_Seguridad], T1.[Permiso_Seguridad.ID_Unidad_Gestion], T1.[Permiso_Seguridad.ID_Entidad_Sistema], T1.[Permiso_Seguridad.ID_Usuario], T1.[Permiso_Seguridad.ID_Rol], T1.[Permiso_Seguridad.Entidad], T1.[Permiso_Seguridad.Usr_Creacion], T1.[Permiso_Seguridad.Fecha_Creacion], T1.[Permiso_Seguridad.Usr_Modificacion], T1.[Permiso_Seguridad.Fecha_Modificacion], T1.[Permiso_Seguridad.Row_Version])
    FROM (
        SELECT 
            T.IDPermisoSeguridad AS [Permiso_Seguridad.ID_Permiso_Seguridad], 
            T.IDUnidadGestion AS [Permiso_Seguridad.ID_Unidad_Gestion], 
            T.IDEntidad AS [Permiso_Seguridad.ID_Entidad_Sistema], 
            T.IDUsuario AS [Permiso_Seguridad.ID_Usuario], 
            T.IDRol AS [Permiso_Seguridad.ID_Rol], 
            T.tEntidad AS [Permiso_Seguridad.Entidad], 
            T.UsrCreacion AS [Permiso_Seguridad.Usr_Creacion], 
            T.FechaCreacion AS [Permiso_Seguridad.Fecha_Creacion], 
            T.UsrModificacion AS [Permiso_Seguridad.Usr_Modificacion], 
            T.FechaModificacion AS [Permiso_Seguridad.Fecha_Modificacion], 
            T.RowVersion AS [Permiso_Seguridad.Row_Version], 
            True AS _from0
        FROM MileLioEntities.PermisoSeguridadSet AS T
    ) AS T1");
}
/// <summary>
/// Returns the view for Plan_Pagos from PlanPagosSet, with 26 columns assembled in chunks. Borrado
/// and Nombre come after Dato6 in both the constructor list and the inner projection, following the
/// store type's member order.
/// </summary>
private global::System.Collections.Generic.KeyValuePair<string, string> GetView108()
        {
// An initial capacity only; the builder resizes itself if the joined query needs more room.
global::System.Text.StringBuilder builder = new global::System.Text.StringBuilder(2474);
      builder.Append(@"
    SELECT VALUE -- Constructing Plan_Pagos
        [MileLioModel.Store.Plan_Pagos](T1.[Plan_Pagos.ID_Plan_Pagos], T1.[Plan_Pagos.Cuotas], T1.[Plan_Pagos.Impo");
      builder.Append(@"rte_Desde], T1.[Plan_Pagos.Importe_Hasta], T1.[Plan_Pagos.Interes], T1.[Plan_Pag");
      // This chunk ends mid-name with ID_IVA_INTERE, which the next piece completes with S]. That
      // column is fed by the conceptual IDImpuestoIvaInteres.
      builder.Append(@"os.ID_Tarjeta_Credito], T1.[Plan_Pagos.ID_Empresa], T1.[Plan_Pagos.ID_IVA_INTERE");
      // The separating comma after Ptaje_Interes_Abs_Banco ends this chunk, and the next piece
      // starts with a space. Dropping the trailing comma during an edit would run two arguments
      // together.
      builder.Append(@"S], T1.[Plan_Pagos.Mostrar_Como_Promo], T1.[Plan_Pagos.Ptaje_Interes_Abs_Banco],");
      builder.Append(@" T1.[Plan_Pagos.Ptaje_Interes_Abs_Empresa], T1.[Plan_Pagos.Dias_Para_Cobro], T1.");
      builder.Append(@"[Plan_Pagos.Arancel], T1.[Plan_Pagos.Usr_Creacion], T1.[Plan_Pagos.Fecha_Creacio");
      builder.Append(@"n], T1.[Plan_Pagos.Usr_Modificacion], T1.[Plan_Pagos.Fecha_Modificacion], T1.[Pl");
      builder.Append(@"an_Pagos.Row_Version], T1.[Plan_Pagos.Dato1], T1.[Plan_Pagos.Dato2], T1.[Plan_Pa");
      builder.Append(@"gos.Dato3], T1.[Plan_Pagos.Dato4], T1.[Plan_Pagos.Dato5], T1.[Plan_Pagos.Dato6],");
      // This last chunk ends the constructor list with Borrado and Nombre and holds the inner
      // SELECT. In that SELECT, the long conceptual names PorcentajeInteresAbsorcionBanco and
      // PorcentajeInteresAbsorcionEmpresa are shortened to the Ptaje aliases.
      builder.Append(@" T1.[Plan_Pagos.Borrado], T1.[Plan_Pagos.Nombre])
    FROM (
        SELECT 
            T.IDPlanPagos AS [Plan_Pagos.ID_Plan_Pagos], 
            T.Cuotas AS [Plan_Pagos.Cuotas], 
            T.ImporteDesde AS [Plan_Pagos.Importe_Desde], 
            T.ImporteHasta AS [Plan_Pagos.Importe_Hasta], 
            T.Interes AS [Plan_Pagos.Interes], 
            T.IDTarjetaCredito AS [Plan_Pagos.ID_Tarjeta_Credito], 
            T.IDEmpresa AS [Plan_Pagos.ID_Empresa], 
            T.IDImpuestoIvaInteres AS [Plan_Pagos.ID_IVA_INTERES], 
            T.MostrarComoPromo AS [Plan_Pagos.Mostrar_Como_Promo], 
            T.PorcentajeInteresAbsorcionBanco AS [Plan_Pagos.Ptaje_Interes_Abs_Banco], 
            T.PorcentajeInteresAbsorcionEmpresa AS [Plan_Pagos.Ptaje_Interes_Abs_Empresa], 
            T.DiasParaCobro AS [Plan_Pagos.Dias_Para_Cobro], 
            T.Arancel AS [Plan_Pagos.Arancel], 
            T.UsrCreacion AS [Plan_Pagos.Usr_Creacion], 
            T.FechaCreacion AS [Plan_Pagos.Fecha_Creacion], 
            T.UsrModificacion AS [Plan_Pagos.Usr_Modificacion], 
            T.FechaModificacion AS [Plan_Pagos.Fecha_Modificacion], 
            T.RowVersion AS [Plan_Pagos.Row_Version], 
            T.Dato1 AS [Plan_Pagos.Dato1], 
            T.Dato2 AS [Plan_Pagos.Dato2], 
            T.Dato3 AS [Plan_Pagos.Dato3], 
            T.Dato4 AS [Plan_Pagos.Dato4], 
            T.Dato5 AS [Plan_Pagos.Dato5], 
            T.Dato6 AS [Plan_Pagos.Dato6], 
            T.Borrado AS [Plan_Pagos.Borrado], 
            T.Nombre AS [Plan_Pagos.Nombre], 
            True AS _from0
        FROM MileLioEntities.PlanPagosSet AS T
    ) AS T1");
   // Returns the joined query under the store set name Plan_Pagos. As with the other chunked
   // views, the key does not match the conceptual set name PlanPagosSet.
   return new global::System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Plan_Pagos", builder.ToString());
}
    }

	#endregion
	
}

#pragma warning restore 1591
