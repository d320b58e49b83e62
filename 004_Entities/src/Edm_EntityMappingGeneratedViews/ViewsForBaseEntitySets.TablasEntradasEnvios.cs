#pragma warning disable 1591

namespace Edm_EntityMappingGeneratedViews
{
    using System.Collections.Generic;
    using System.Data.Mapping;
    
    public sealed partial class ViewsForBaseEntitySets4FBBF0CF202E42C60E8930949E8160AB2E5D7F6EC3DA121E17BFA128EC8CC087 : EntityViewContainer
    {
        /// <summary>
        /// Produces the view for the Entrada_Salida store extent from EntradaSalidaSet. The inner
        /// SELECT yields 21 mapped columns plus _from0, and the outer constructor takes those 21 in
        /// the store type's order, so adding a column means editing both the alias list and the
        /// constructor argument list at matching positions.
        /// </summary>
        private KeyValuePair<string, string> GetView56()
        {
            // The 2202 is only an initial capacity. If the appended text is longer, StringBuilder
            // grows on its own, so the number never limits the view.
            System.Text.StringBuilder viewBuilder = new System.Text.StringBuilder(2202);
            // The query has no WHERE clause, so every entity in the set becomes exactly one store
            // row. _from0 is a constant True that the outer constructor does not read.
            viewBuilder.Append(@"
    SELECT VALUE -- Constructing Entrada_Salida
        [MileLioModel.Store.Entrada_Salida](T1.[Entrada_Salida.ID_Entrada_Salida], T1.[Entrada_Salida.Fecha_Hora], T1.[Entrada_Salida.Entrada], T1.[Entrada_Salida.Salida], T1.[Entrada_Salida.ID_Sucursal], T1.[Entrada_Salida.ID_Usuario], T1.[Entrada_Salida.ID_Tipo_Empleado], T1.[Entrada_Salida.Comentarios_Registro], T1.[Entrada_Salida.Comentarios_Auditoria], T1.[Entrada_Salida.ACTIVE_FOR_REPLICATION], T1.[Entrada_Salida.Usr_Creacion], T1.[Entrada_Salida.Fecha_Creacion], T1.[Entrada_Salida.Usr_Modificacion], T1.[Entrada_Salida.Fecha_Modificacion], T1.[Entrada_Salida.Row_Version], T1.[Entrada_Salida.Dato1], T1.[Entrada_Salida.Dato2], T1.[Entrada_Salida.Dato3], T1.[Entrada_Salida.Dato4], T1.[Entrada_Salida.Dato5], T1.[Entrada_Salida.Dato6])
    FROM (
        SELECT 
            T.IDEntradaSalida AS [Entrada_Salida.ID_Entrada_Salida], 
            T.FechaHora AS [Entrada_Salida.Fecha_Hora], 
            T.Entrada AS [Entrada_Salida.Entrada], 
            T.Salida AS [Entrada_Salida.Salida], 
            T.IDSucursal AS [Entrada_Salida.ID_Sucursal], 
            T.IDUsuario AS [Entrada_Salida.ID_Usuario], 
            T.IDTipoEmpleado AS [Entrada_Salida.ID_Tipo_Empleado], 
            T.ComentariosRegistro AS [Entrada_Salida.Comentarios_Registro], 
            T.ComentariosAuditoria AS [Entrada_Salida.Comentarios_Auditoria], 
            T.ActiveForReplication AS [Entrada_Salida.ACTIVE_FOR_REPLICATION], 
            T.UsrCreacion AS [Entrada_Salida.Usr_Creacion], 
            T.FechaCreacion AS [Entrada_Salida.Fecha_Creacion], 
            T.UsrModificacion AS [Entrada_Salida.Usr_Modificacion], 
            T.FechaModificacion AS [Entrada_Salida.Fecha_Modificacion], 
            T.RowVersion AS [Entrada_Salida.Row_Version], 
            T.Dato1 AS [Entrada_Salida.Dato1], 
            T.Dato2 AS [Entrada_Salida.Dato2], 
            T.Dato3 AS [Entrada_Salida.Dato3], 
            T.Dato4 AS [Entrada_Salida.Dato4], 
            T.Dato5 AS [Entrada_Salida.Dato5], 
            T.Dato6 AS [Entrada_Salida.Dato6], 
            True AS _from0
        FROM MileLioEntities.EntradaSalidaSet AS T
    ) AS T1");
            // The key pairs the view with its store extent in Container.EntitySet form, and the
            // part after the dot matches the Entrada_Salida type built in the query.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Entrada_Salida", viewBuilder.ToString());
        }
        /// <summary>
        /// Produces the Envio_Venta view from EnvioVentaSet with 18 mapped columns. This method
        /// returns the verbatim literal directly instead of going through a StringBuilder, and the
        /// resulting string is the same either way.
        /// </summary>
        private KeyValuePair<string, string> GetView57()
        {
            // The conceptual property tEstado supplies the store column Estado. The two names
            // differ by the leading t, so renaming either side means changing this alias.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Envio_Venta", @"
    SELECT VALUE -- Constructing Envio_Venta
        [MileLioModel.Store.Envio_Venta](T1.[Envio_Venta.ID_Envio], T1.[Envio_Venta.Estado], T1.[Envio_Venta.Estimado_Entrega], T1.[Envio_Venta.Fecha], T1.[Envio_Venta.Notas], T1.[Envio_Venta.ID_Direccion_Envio], T1.[Envio_Venta.ID_Direccion_Facturacion], T1.[Envio_Venta.Usr_Creacion], T1.[Envio_Venta.Fecha_Creacion], T1.[Envio_Venta.Usr_Modificacion], T1.[Envio_Venta.Fecha_Modificacion], T1.[Envio_Venta.Row_Version], T1.[Envio_Venta.Dato1], T1.[Envio_Venta.Dato2], T1.[Envio_Venta.Dato3], T1.[Envio_Venta.Dato4], T1.[Envio_Venta.Dato5], T1.[Envio_Venta.Dato6])
    FROM (
        SELECT 
            T.IDEnvio AS [Envio_Venta.ID_Envio], 
            T.tEstado AS [Envio_Venta.Estado], 
            T.EstimadoEntrega AS [Envio_Venta.Estimado_Entrega], 
            T.Fecha AS [Envio_Venta.Fecha], 
            T.Notas AS [Envio_Venta.Notas], 
            T.IDDireccionEnvio AS [Envio_Venta.ID_Direccion_Envio], 
            T.IDDireccionFacturacion AS [Envio_Venta.ID_Direccion_Facturacion], 
            T.UsrCreacion AS [Envio_Venta.Usr_Creacion], 
            T.FechaCreacion AS [Envio_Venta.Fecha_Creacion], 
            T.UsrModificacion AS [Envio_Venta.Usr_Modificacion], 
            T.FechaModificacion AS [Envio_Venta.Fecha_Modificacion], 
            T.RowVersion AS [Envio_Venta.Row_Version], 
            T.Dato1 AS [Envio_Venta.Dato1], 
            T.Dato2 AS [Envio_Venta.Dato2], 
            T.Dato3 AS [Envio_Venta.Dato3], 
            T.Dato4 AS [Envio_Venta.Dato4], 
            T.Dato5 AS [Envio_Venta.Dato5], 
            T.Dato6 AS [Envio_Venta.Dato6], 
            True AS _from0
        FROM MileLioEntities.EnvioVentaSet AS T
    ) AS T1");
        }
        /// <summary>
        /// Produces the Estructura_Unidad_Gestion view from EstructuraUnidadGestionSet with 18
        /// mapped columns. It follows the same pattern as the other methods: alias in the inner
        /// SELECT, then construct in the outer one.
        /// </summary>
        private KeyValuePair<string, string> GetView58()
        {
            // Capacity 2401 is again only a starting size for the builder, not an upper bound.
            System.Text.StringBuilder viewBuilder = new System.Text.StringBuilder(2401);
            // Some aliases are not simple underscore insertions. IDCategoria feeds
            // ID_Categoria_Producto and IDValorDefecto feeds ID_Valor_Categoria_Defecto, so these
            // pairs cannot be derived mechanically from one another.
            viewBuilder.Append(@"
    SELECT VALUE -- Constructing Estructura_Unidad_Gestion
        [MileLioModel.Store.Estructura_Unidad_Gestion](T1.[Estructura_Unidad_Gestion.ID_Estructura_Unidad_Gestion], T1.[Estructura_Unidad_Gestion.Define_SKU], T1.[Estructura_Unidad_Gestion.Todos_Valores], T1.[Estructura_Unidad_Gestion.Orden_Despliegue], T1.[Estructura_Unidad_Gestion.ID_Categoria_Producto], T1.[Estructura_Unidad_Gestion.ID_Valor_Categoria_Defecto], T1.[Estructura_Unidad_Gestion.ID_Unidad_Gestion], T1.[Estructura_Unidad_Gestion.Usr_Creacion], T1.[Estructura_Unidad_Gestion.Fecha_Creacion], T1.[Estructura_Unidad_Gestion.Usr_Modificacion], T1.[Estructura_Unidad_Gestion.Fecha_Modificacion], T1.[Estructura_Unidad_Gestion.Row_Version], T1.[Estructura_Unidad_Gestion.Dato1], T1.[Estructura_Unidad_Gestion.Dato2], T1.[Estructura_Unidad_Gestion.Dato3], T1.[Estructura_Unidad_Gestion.Dato4], T1.[Estructura_Unidad_Gestion.Dato5], T1.[Estructura_Unidad_Gestion.Dato6])
    FROM (
        SELECT 
            T.IDEstructuraUnidadGestion AS [Estructura_Unidad_Gestion.ID_Estructura_Unidad_Gestion], 
            T.DefineSKU AS [Estructura_Unidad_Gestion.Define_SKU], 
            T.TodosValores AS [Estructura_Unidad_Gestion.Todos_Valores], 
            T.OrdenDespliegue AS [Estructura_Unidad_Gestion.Orden_Despliegue], 
            T.IDCategoria AS [Estructura_Unidad_Gestion.ID_Categoria_Producto], 
            T.IDValorDefecto AS [Estructura_Unidad_Gestion.ID_Valor_Categoria_Defecto], 
            T.IDUnidadGestion AS [Estructura_Unidad_Gestion.ID_Unidad_Gestion], 
            T.UsrCreacion AS [Estructura_Unidad_Gestion.Usr_Creacion], 
            T.FechaCreacion AS [Estructura_Unidad_Gestion.Fecha_Creacion], 
            T.UsrModificacion AS [Estructura_Unidad_Gestion.Usr_Modificacion], 
            T.FechaModificacion AS [Estructura_Unidad_Gestion.Fecha_Modificacion], 
            T.RowVersion AS [Estructura_Unidad_Gestion.Row_Version], 
            T.Dato1 AS [Estructura_Unidad_Gestion.Dato1], 
            T.Dato2 AS [Estructura_Unidad_Gestion.Dato2], 
            T.Dato3 AS [Estructura_Unidad_Gestion.Dato3], 
            T.Dato4 AS [Estructura_Unidad_Gestion.Dato4], 
            T.Dato5 AS [Estructura_Unidad_Gestion.Dato5], 
            T.Dato6 AS [Estructura_Unidad_Gestion.Dato6], 
            True AS _from0
        FROM MileLioEntities.EstructuraUnidadGestionSet AS T
    ) AS T1");
            // Key for the Estructura_Unidad_Gestion extent, in the same Container.EntitySet form
            // as the other views.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Estructura_Unidad_Gestion", viewBuilder.ToString());
        }
        /// <summary>
        /// Produces the largest view here, Factura_Linea from FacturaLineaSet, with 34 mapped
        /// columns. That count is 21 columns through Row_Version, six Dato columns for 27, and
        /// seven more from Costo_SKU to Codigo_Escaneado. Adding _from0 gives 35 columns in the
        /// inner SELECT.
        /// </summary>
        private KeyValuePair<string, string> GetView59()
        {
            // Capacity 3430 is a starting size only, and the builder grows if the text exceeds it.
            System.Text.StringBuilder viewBuilder = new System.Text.StringBuilder(3430);
            // Renamed pairs include IDFacturaOrigenVenta to ID_Factura_Vta_Org,
            // DescuentoPromoReglas to Dto_Promo_Reglas and FactorPuntosGeneradosPromociones to
            // Factor_Puntos_Generados. The alias names link each inner column to an outer T1
            // reference, but the position in the constructor argument list decides which store
            // property receives the value, so both lists must stay aligned.
            viewBuilder.Append(@"
    SELECT VALUE -- Constructing Factura_Linea
        [MileLioModel.Store.Factura_Linea](T1.[Factura_Linea.ID_Factura_Linea], T1.[Factura_Linea.ID_Facura], T1.[Factura_Linea.ID_Factura_Vta_Org], T1.[Factura_Linea.ID_SKU_Empresa], T1.[Factura_Linea.Cantidad], T1.[Factura_Linea.Descuento], T1.[Factura_Linea.Precio_Unitario], T1.[Factura_Linea.Impuesto], T1.[Factura_Linea.Comentario], T1.[Factura_Linea.Texto_Linea], T1.[Factura_Linea.Total_Linea], T1.[Factura_Linea.ID_Unidad_Venta], T1.[Factura_Linea.Precio_Manual], T1.[Factura_Linea.Es_Saldo], T1.[Factura_Linea.Producto_Propiedades], T1.[Factura_Linea.Stock_Actual], T1.[Factura_Linea.Usr_Creacion], T1.[Factura_Linea.Fecha_Creacion], T1.[Factura_Linea.Usr_Modificacion], T1.[Factura_Linea.Fecha_Modificacion], T1.[Factura_Linea.Row_Version], T1.[Factura_Linea.Dato1], T1.[Factura_Linea.Dato2], T1.[Factura_Linea.Dato3], T1.[Factura_Linea.Dato4], T1.[Factura_Linea.Dato5], T1.[Factura_Linea.Dato6], T1.[Factura_Linea.Costo_SKU], T1.[Factura_Linea.Precio_Unitario_Lista], T1.[Factura_Linea.ID_IMPUESTO_IVA], T1.[Factura_Linea.Dto_Promo_Reglas], T1.[Factura_Linea.Factor_Puntos_Generados], T1.[Factura_Linea.Texto_Lote], T1.[Factura_Linea.Codigo_Escaneado])
    FROM (
        SELECT 
            T.IDFacturaLinea AS [Factura_Linea.ID_Factura_Linea], 
            T.IDFacura AS [Factura_Linea.ID_Facura], 
            T.IDFacturaOrigenVenta AS [Factura_Linea.ID_Factura_Vta_Org], 
            T.IDSKUEmpresa AS [Factura_Linea.ID_SKU_Empresa], 
            T.Cantidad AS [Factura_Linea.Cantidad], 
            T.Descuento AS [Factura_Linea.Descuento], 
            T.PrecioUnitario AS [Factura_Linea.Precio_Unitario], 
            T.Impuesto AS [Factura_Linea.Impuesto], 
            T.Comentario AS [Factura_Linea.Comentario], 
            T.TextoLinea AS [Factura_Linea.Texto_Linea], 
            T.TotalLinea AS [Factura_Linea.Total_Linea], 
            T.IDUnidadVenta AS [Factura_Linea.ID_Unidad_Venta], 
            T.PrecioManual AS [Factura_Linea.Precio_Manual], 
            T.EsSaldo AS [Factura_Linea.Es_Saldo], 
            T.ProductoPropiedades AS [Factura_Linea.Producto_Propiedades], 
            T.StockActual AS [Factura_Linea.Stock_Actual], 
            T.UsrCreacion AS [Factura_Linea.Usr_Creacion], 
            T.FechaCreacion AS [Factura_Linea.Fecha_Creacion], 
            T.UsrModificacion AS [Factura_Linea.Usr_Modificacion], 
            T.FechaModificacion AS [Factura_Linea.Fecha_Modificacion], 
            T.RowVersion AS [Factura_Linea.Row_Version], 
            T.Dato1 AS [Factura_Linea.Dato1], 
            T.Dato2 AS [Factura_Linea.Dato2], 
            T.Dato3 AS [Factura_Linea.Dato3], 
            T.Dato4 AS [Factura_Linea.Dato4], 
            T.Dato5 AS [Factura_Linea.Dato5], 
            T.Dato6 AS [Factura_Linea.Dato6], 
            T.CostoSKU AS [Factura_Linea.Costo_SKU], 
            T.PrecioUnitarioLista AS [Factura_Linea.Precio_Unitario_Lista], 
            T.IDImpuestoIVA AS [Factura_Linea.ID_IMPUESTO_IVA], 
            T.DescuentoPromoReglas AS [Factura_Linea.Dto_Promo_Reglas], 
            T.FactorPuntosGeneradosPromociones AS [Factura_Linea.Factor_Puntos_Generados], 
            T.TextoLote AS [Factura_Linea.Texto_Lote], 
            T.CodigoEscaneado AS [Factura_Linea.Codigo_Escaneado], 
            True AS _from0
        FROM MileLioEntities.FacturaLineaSet AS T
    ) AS T1");
            // Key for the Factura_Linea extent. ToString turns the builder's contents into the
            // returned view text.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Factura_Linea", viewBuilder.ToString());
        }
    }
}

#pragma warning restore 1591
