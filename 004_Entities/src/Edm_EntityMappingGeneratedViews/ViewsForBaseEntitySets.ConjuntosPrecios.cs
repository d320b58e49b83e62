/*
 * Supplies Entity SQL query views that tell the Entity Framework how to build eight conceptual
 * entity sets from their storage tables. Each private method returns a pair. The key is the entity
 * set name, qualified by the MileLioEntities container. The value is a query that reads the
 * columns of one table in the MileLioModelStoreContainer storage container, gives each column a
 * prefixed alias, and passes those aliases in a fixed order to the constructor of the matching
 * MileLioModel entity type. The methods read no fields and hold only constant strings, so they can
 * be called in any order and any number of times. The class derives from
 * System.Data.Mapping.EntityViewContainer, the framework type that holds such views.
 */
namespace Edm_EntityMappingGeneratedViews
{
    public sealed partial class ViewsForBaseEntitySets4FBBF0CF202E42C60E8930949E8160AB2E5D7F6EC3DA121E17BFA128EC8CC087 : System.Data.Mapping.EntityViewContainer
    {
        /// <summary>
        /// Returns the read view for PrecioSKUSet. The query has no WHERE clause, join or grouping,
        /// so every row of Precio_SKU becomes exactly one PrecioSKU entity and no row is dropped.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView349()
        {
            // The inner SELECT gives each storage column an alias made of the type name and a
            // property-like suffix; for example, ID_Lista_Precio becomes PrecioSKU_IDListaPrecio.
            // The outer SELECT VALUE passes 16 of those aliases to the PrecioSKU constructor.
            // Entity SQL type constructors bind arguments by position, so this order must follow
            // the entity's property order. Swapping Porcentaje and Precio would put each value
            // into the other property, or fail if their types differ. The True AS _from0 column is
            // the same constant on every row, because every row comes from the one table.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.PrecioSKUSet", @"
    SELECT VALUE -- Constructing PrecioSKUSet
        [MileLioModel.PrecioSKU](T1.PrecioSKU_IDPrecioSKU, T1.PrecioSKU_Porcentaje, T1.PrecioSKU_Precio, T1.PrecioSKU_IDListaPrecio, T1.PrecioSKU_IDSKUEmpresa, T1.PrecioSKU_UsrCreacion, T1.PrecioSKU_FechaCreacion, T1.PrecioSKU_UsrModificacion, T1.PrecioSKU_FechaModificacion, T1.PrecioSKU_Dato1, T1.PrecioSKU_Dato2, T1.PrecioSKU_Dato3, T1.PrecioSKU_Dato4, T1.PrecioSKU_Dato5, T1.PrecioSKU_Dato6, T1.PrecioSKU_RowVersion)
    FROM (
        SELECT 
            T.ID_Precio_SKU AS PrecioSKU_IDPrecioSKU, 
            T.Porcentaje AS PrecioSKU_Porcentaje, 
            T.Precio AS PrecioSKU_Precio, 
            T.ID_Lista_Precio AS PrecioSKU_IDListaPrecio, 
            T.ID_SKU_Empresa AS PrecioSKU_IDSKUEmpresa, 
            T.Usr_Creacion AS PrecioSKU_UsrCreacion, 
            T.Fecha_Creacion AS PrecioSKU_FechaCreacion, 
            T.Usr_Modificacion AS PrecioSKU_UsrModificacion, 
            T.Fecha_Modificacion AS PrecioSKU_FechaModificacion, 
            T.Dato1 AS PrecioSKU_Dato1, 
            T.Dato2 AS PrecioSKU_Dato2, 
            T.Dato3 AS PrecioSKU_Dato3, 
            T.Dato4 AS PrecioSKU_Dato4, 
            T.Dato5 AS PrecioSKU_Dato5, 
            T.Dato6 AS PrecioSKU_Dato6, 
            T.Row_Version AS PrecioSKU_RowVersion, 
            True AS _from0
        FROM MileLioModelStoreContainer.Precio_SKU AS T
    ) AS T1");
        }
        /// <summary>
        /// Returns the read view for PrestamoMercaderiaSet, again one entity per row of
        /// Prestamo_Mercaderia with nothing filtered out.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView350()
        {
            // Of the 19 constructor arguments, only the Estado column gets an alias,
            // PrestamoMercaderia_tEstado, whose suffix is not the column name with underscores
            // removed. For the constructor, only its eighth position counts, not the alias text. A
            // new table column reaches the entity only after it gets an alias in the inner SELECT
            // and is placed at the right position in the outer list. An argument count that
            // differs from the entity type's property count makes the query invalid.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.PrestamoMercaderiaSet", @"
    SELECT VALUE -- Constructing PrestamoMercaderiaSet
        [MileLioModel.PrestamoMercaderia](T1.PrestamoMercaderia_IDPrestamoMercaderia, T1.PrestamoMercaderia_Comentarios, T1.PrestamoMercaderia_Fecha, T1.PrestamoMercaderia_FechaDevolucion, T1.PrestamoMercaderia_IDCliente, T1.PrestamoMercaderia_IDDepositoOrigen, T1.PrestamoMercaderia_IDUsuarioResponsable, T1.PrestamoMercaderia_tEstado, T1.PrestamoMercaderia_UsrCreacion, T1.PrestamoMercaderia_FechaCreacion, T1.PrestamoMercaderia_UsrModificacion, T1.PrestamoMercaderia_FechaModificacion, T1.PrestamoMercaderia_Dato1, T1.PrestamoMercaderia_Dato2, T1.PrestamoMercaderia_Dato3, T1.PrestamoMercaderia_Dato4, T1.PrestamoMercaderia_Dato5, T1.PrestamoMercaderia_Dato6, T1.PrestamoMercaderia_RowVersion)
    FROM (
        SELECT 
            T.ID_Prestamo_Mercaderia AS PrestamoMercaderia_IDPrestamoMercaderia, 
            T.Comentarios AS PrestamoMercaderia_Comentarios, 
            T.Fecha AS PrestamoMercaderia_Fecha, 
            T.Fecha_Devolucion AS PrestamoMercaderia_FechaDevolucion, 
            T.ID_Cliente AS PrestamoMercaderia_IDCliente, 
            T.ID_Deposito_Origen AS PrestamoMercaderia_IDDepositoOrigen, 
            T.ID_Usuario_Responsable AS PrestamoMercaderia_IDUsuarioResponsable, 
            T.Estado AS PrestamoMercaderia_tEstado, 
            T.Usr_Creacion AS PrestamoMercaderia_UsrCreacion, 
            T.Fecha_Creacion AS PrestamoMercaderia_FechaCreacion, 
            T.Usr_Modificacion AS PrestamoMercaderia_UsrModificacion, 
            T.Fecha_Modificacion AS PrestamoMercaderia_FechaModificacion, 
            T.Dato1 AS PrestamoMercaderia_Dato1, 
            T.Dato2 AS PrestamoMercaderia_Dato2, 
            T.Dato3 AS PrestamoMercaderia_Dato3, 
            T.Dato4 AS PrestamoMercaderia_Dato4, 
            T.Dato5 AS PrestamoMercaderia_Dato5, 
            T.Dato6 AS PrestamoMercaderia_Dato6, 
            T.Row_Version AS PrestamoMercaderia_RowVersion, 
            True AS _from0
        FROM MileLioModelStoreContainer.Prestamo_Mercaderia AS T
    ) AS T1");
        }
        /// <summary>
        /// Returns the read view for PrestamoMercaderiaSKUSet, building one PrestamoMercaderiaSKU
        /// from each Prestamo_Mercaderia_SKU row.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView351()
        {
            // ID_Prestamo_Mercaderia is read here as the third argument; it is the same column
            // name that gives the first argument of the PrestamoMercaderia view. ID_SKU_Empresa is
            // also read by the PrecioSKU view. The columns from Usr_Creacion through
            // Fecha_Modificacion, then Dato1 to Dato6 and Row_Version, keep the same relative
            // order as in the two views above and fill positions 6 to 16 here.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.PrestamoMercaderiaSKUSet", @"
    SELECT VALUE -- Constructing PrestamoMercaderiaSKUSet
        [MileLioModel.PrestamoMercaderiaSKU](T1.PrestamoMercaderiaSKU_IDPrestamoMercaderiaSKU, T1.PrestamoMercaderiaSKU_Cantidad, T1.PrestamoMercaderiaSKU_IDPrestamoMercaderia, T1.PrestamoMercaderiaSKU_IDSKUEmpresa, T1.PrestamoMercaderiaSKU_IDUnidadFisica, T1.PrestamoMercaderiaSKU_UsrCreacion, T1.PrestamoMercaderiaSKU_FechaCreacion, T1.PrestamoMercaderiaSKU_UsrModificacion, T1.PrestamoMercaderiaSKU_FechaModificacion, T1.PrestamoMercaderiaSKU_Dato1, T1.PrestamoMercaderiaSKU_Dato2, T1.PrestamoMercaderiaSKU_Dato3, T1.PrestamoMercaderiaSKU_Dato4, T1.PrestamoMercaderiaSKU_Dato5, T1.PrestamoMercaderiaSKU_Dato6, T1.PrestamoMercaderiaSKU_RowVersion)
    FROM (
        SELECT 
            T.ID_Prestamo_Mercaderia_SKU AS PrestamoMercaderiaSKU_IDPrestamoMercaderiaSKU, 
            T.Cantidad AS PrestamoMercaderiaSKU_Cantidad, 
            T.ID_Prestamo_Mercaderia AS PrestamoMercaderiaSKU_IDPrestamoMercaderia, 
            T.ID_SKU_Empresa AS PrestamoMercaderiaSKU_IDSKUEmpresa, 
            T.ID_Unidad_Fisica AS PrestamoMercaderiaSKU_IDUnidadFisica, 
            T.Usr_Creacion AS PrestamoMercaderiaSKU_UsrCreacion, 
            T.Fecha_Creacion AS PrestamoMercaderiaSKU_FechaCreacion, 
            T.Usr_Modificacion AS PrestamoMercaderiaSKU_UsrModificacion, 
            T.Fecha_Modificacion AS PrestamoMercaderiaSKU_FechaModificacion, 
            T.Dato1 AS PrestamoMercaderiaSKU_Dato1, 
            T.Dato2 AS PrestamoMercaderiaSKU_Dato2, 
            T.Dato3 AS PrestamoMercaderiaSKU_Dato3, 
            T.Dato4 AS PrestamoMercaderiaSKU_Dato4, 
            T.Dato5 AS PrestamoMercaderiaSKU_Dato5, 
            T.Dato6 AS PrestamoMercaderiaSKU_Dato6, 
            T.Row_Version AS PrestamoMercaderiaSKU_RowVersion, 
            True AS _from0
        FROM MileLioModelStoreContainer.Prestamo_Mercaderia_SKU AS T
    ) AS T1");
        }
        /// <summary>
        /// Returns the read view for ProductoSet, the largest in this class, with 40 constructor
        /// arguments taken from the Producto table.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView352()
        {
            // Three aliases differ from their column names and are easy to mistake when editing.
            // ID_Talleria_Producto feeds Producto_IDTalleria (14th argument), Cambiar_Desc feeds
            // Producto_CambiarDescripcion (35th) and Temporalidad feeds Producto_tTemporalidad
            // (37th). Unlike the views above, Row_Version is not last: Borrado and six more
            // columns follow it, so RowVersion sits at position 33. A new column must be added
            // both to the inner SELECT and at its property position in the outer list; if it is
            // added only to the inner SELECT, it is selected but never read.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.ProductoSet", @"
    SELECT VALUE -- Constructing ProductoSet
        [MileLioModel.Producto](T1.Producto_IDProducto, T1.Producto_CodigoOrigen, T1.Producto_CodigoInterno, T1.Producto_DatosTecnicos, T1.Producto_Descripcion, T1.Producto_DescripcionOrigen, T1.Producto_DescripcionCompleta, T1.Producto_Nombre, T1.Producto_Peso, T1.Producto_RequiereTalle, T1.Producto_UsaLote, T1.Producto_StockANivelProducto, T1.Producto_IDProductoSustituto, T1.Producto_IDTalleria, T1.Producto_IDTemporada, T1.Producto_IDTipoProducto, T1.Producto_IDUnidadGestion, T1.Producto_IDUnidadMedida, T1.Producto_IDUnidadVtaDefecto, T1.Producto_IDUnidadStockDefecto, T1.Producto_IDImagenPrincipal, T1.Producto_IDCurvaTalles, T1.Producto_UsrCreacion, T1.Producto_FechaCreacion, T1.Producto_UsrModificacion, T1.Producto_FechaModificacion, T1.Producto_Dato1, T1.Producto_Dato2, T1.Producto_Dato3, T1.Producto_Dato4, T1.Producto_Dato5, T1.Producto_Dato6, T1.Producto_RowVersion, T1.Producto_Borrado, T1.Producto_CambiarDescripcion, T1.Producto_CambiarPrecio, T1.Producto_tTemporalidad, T1.Producto_TemporadaANivelProducto, T1.Producto_DescripcionAbreviada, T1.Producto_ContabilizaStockDefecto)
    FROM (
        SELECT 
            T.ID_Producto AS Producto_IDProducto, 
            T.Codigo_Origen AS Producto_CodigoOrigen, 
            T.Codigo_Interno AS Producto_CodigoInterno, 
            T.Datos_Tecnicos AS Producto_DatosTecnicos, 
            T.Descripcion AS Producto_Descripcion, 
            T.Descripcion_Origen AS Producto_DescripcionOrigen, 
            T.Descripcion_Completa AS Producto_DescripcionCompleta, 
            T.Nombre AS Producto_Nombre, 
            T.Peso AS Producto_Peso, 
            T.Requiere_Talle AS Producto_RequiereTalle, 
            T.Usa_Lote AS Producto_UsaLote, 
            T.Stock_A_Nivel_Producto AS Producto_StockANivelProducto, 
            T.ID_Producto_Sustituto AS Producto_IDProductoSustituto, 
            T.ID_Talleria_Producto AS Producto_IDTalleria, 
            T.ID_Temporada AS Producto_IDTemporada, 
            T.ID_Tipo_Producto AS Producto_IDTipoProducto, 
            T.ID_Unidad_Gestion AS Producto_IDUnidadGestion, 
            T.ID_Unidad_Medida AS Producto_IDUnidadMedida, 
            T.ID_Unidad_Vta_Defecto AS Producto_IDUnidadVtaDefecto, 
            T.ID_Unidad_Stock_Defecto AS Producto_IDUnidadStockDefecto, 
            T.ID_Imagen_Principal AS Producto_IDImagenPrincipal, 
            T.ID_Curva_Talles AS Producto_IDCurvaTalles, 
            T.Usr_Creacion AS Producto_UsrCreacion, 
            T.Fecha_Creacion AS Producto_FechaCreacion, 
            T.Usr_Modificacion AS Producto_UsrModificacion, 
            T.Fecha_Modificacion AS Producto_FechaModificacion, 
            T.Dato1 AS Producto_Dato1, 
            T.Dato2 AS Producto_Dato2, 
            T.Dato3 AS Producto_Dato3, 
            T.Dato4 AS Producto_Dato4, 
            T.Dato5 AS Producto_Dato5, 
            T.Dato6 AS Producto_Dato6, 
            T.Row_Version AS Producto_RowVersion, 
            T.Borrado AS Producto_Borrado, 
            T.Cambiar_Desc AS Producto_CambiarDescripcion, 
            T.Cambiar_Precio AS Producto_CambiarPrecio, 
            T.Temporalidad AS Producto_tTemporalidad, 
            T.Temporada_A_Nivel_Producto AS Producto_TemporadaANivelProducto, 
            T.Descripcion_Abreviada AS Producto_DescripcionAbreviada, 
            T.Contabiliza_Stock_Defecto AS Producto_ContabilizaStockDefecto, 
            True AS _from0
        FROM MileLioModelStoreContainer.Producto AS T
    ) AS T1");
        }
        /// <summary>
        /// Returns the read view for ProductoEmpresaSet, one ProductoEmpresa per row of
        /// Producto_Empresa, with 39 constructor arguments.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView353()
        {
            // Several columns get aliases unlike their names. Costo_A_Nivel_Producto,
            // Precio_Comp_Nivel_Prod and Precio_Prov_Nivel_Prod feed the 9th to 11th arguments.
            // ACTIVE_FOR_REPLICATION, TAG_ON, MARKUP_OBJETIVO and ID_PROVEEDOR feed mixed-case
            // aliases at positions 34, 35, 36 and 38. Aliases only link the two SELECT levels of
            // this string, so renaming one means changing both places. ID_Producto, the 13th
            // argument, is the same column the Producto view passes first.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.ProductoEmpresaSet", @"
    SELECT VALUE -- Constructing ProductoEmpresaSet
        [MileLioModel.ProductoEmpresa](T1.ProductoEmpresa_IDProductoEmpresa, T1.ProductoEmpresa_ALiquidar, T1.ProductoEmpresa_EdadRequeridaVTA, T1.ProductoEmpresa_SaldoNivelProducto, T1.ProductoEmpresa_HabilitadoVenta, T1.ProductoEmpresa_Importado, T1.ProductoEmpresa_NotaVendedor, T1.ProductoEmpresa_NotaCliente, T1.ProductoEmpresa_CostoNivelProducto, T1.ProductoEmpresa_PrecioCompetenciaNivelProducto, T1.ProductoEmpresa_PrecioProveedorNivelProducto, T1.ProductoEmpresa_GarantiaDias, T1.ProductoEmpresa_IDProducto, T1.ProductoEmpresa_IDCuentaContableStock, T1.ProductoEmpresa_IDCuentaContableVentas, T1.ProductoEmpresa_IDEmpresa, T1.ProductoEmpresa_IDImpuesto, T1.ProductoEmpresa_FechaInicialPedidos, T1.ProductoEmpresa_FechaFinalPedidos, T1.ProductoEmpresa_UsrCreacion, T1.ProductoEmpresa_FechaCreacion, T1.ProductoEmpresa_UsrModificacion, T1.ProductoEmpresa_FechaModificacion, T1.ProductoEmpresa_Dato1, T1.ProductoEmpresa_Dato2, T1.ProductoEmpresa_Dato3, T1.ProductoEmpresa_Dato4, T1.ProductoEmpresa_Dato5, T1.ProductoEmpresa_Dato6, T1.ProductoEmpresa_RowVersion, T1.ProductoEmpresa_Borrado, T1.ProductoEmpresa_IDCosto, T1.ProductoEmpresa_Activo, T1.ProductoEmpresa_ActiveForReplication, T1.ProductoEmpresa_TagOn, T1.ProductoEmpresa_MarkupObjetivo, T1.ProductoEmpresa_EsSaldo, T1.ProductoEmpresa_IDProveedor, T1.ProductoEmpresa_FechaInicioVenta)
    FROM (
        SELECT 
            T.ID_Producto_Empresa AS ProductoEmpresa_IDProductoEmpresa, 
            T.A_Liquidar AS ProductoEmpresa_ALiquidar, 
            T.Edad_Requerida_VTA AS ProductoEmpresa_EdadRequeridaVTA, 
            T.Saldo_Nivel_Producto AS ProductoEmpresa_SaldoNivelProducto, 
            T.Habilitado_Venta AS ProductoEmpresa_HabilitadoVenta, 
            T.Importado AS ProductoEmpresa_Importado, 
            T.Nota_Vendedor AS ProductoEmpresa_NotaVendedor, 
            T.Nota_Cliente AS ProductoEmpresa_NotaCliente, 
            T.Costo_A_Nivel_Producto AS ProductoEmpresa_CostoNivelProducto, 
            T.Precio_Comp_Nivel_Prod AS ProductoEmpresa_PrecioCompetenciaNivelProducto, 
            T.Precio_Prov_Nivel_Prod AS ProductoEmpresa_PrecioProveedorNivelProducto, 
            T.Garantia_Dias AS ProductoEmpresa_GarantiaDias, 
            T.ID_Producto AS ProductoEmpresa_IDProducto, 
            T.ID_Cuenta_Contable_Stock AS ProductoEmpresa_IDCuentaContableStock, 
            T.ID_Cuenta_Contable_Ventas AS ProductoEmpresa_IDCuentaContableVentas, 
            T.ID_Empresa AS ProductoEmpresa_IDEmpresa, 
            T.ID_Impuesto AS ProductoEmpresa_IDImpuesto, 
            T.Fecha_Inicial_Pedidos AS ProductoEmpresa_FechaInicialPedidos, 
            T.Fecha_Final_Pedidos AS ProductoEmpresa_FechaFinalPedidos, 
            T.Usr_Creacion AS ProductoEmpresa_UsrCreacion, 
            T.Fecha_Creacion AS ProductoEmpresa_FechaCreacion, 
            T.Usr_Modificacion AS ProductoEmpresa_UsrModificacion, 
            T.Fecha_Modificacion AS ProductoEmpresa_FechaModificacion, 
            T.Dato1 AS ProductoEmpresa_Dato1, 
            T.Dato2 AS ProductoEmpresa_Dato2, 
            T.Dato3 AS ProductoEmpresa_Dato3, 
            T.Dato4 AS ProductoEmpresa_Dato4, 
            T.Dato5 AS ProductoEmpresa_Dato5, 
            T.Dato6 AS ProductoEmpresa_Dato6, 
            T.Row_Version AS ProductoEmpresa_RowVersion, 
            T.Borrado AS ProductoEmpresa_Borrado, 
            T.ID_Costo AS ProductoEmpresa_IDCosto, 
            T.Activo AS ProductoEmpresa_Activo, 
            T.ACTIVE_FOR_REPLICATION AS ProductoEmpresa_ActiveForReplication, 
            T.TAG_ON AS ProductoEmpresa_TagOn, 
            T.MARKUP_OBJETIVO AS ProductoEmpresa_MarkupObjetivo, 
            T.Es_Saldo AS ProductoEmpresa_EsSaldo, 
            T.ID_PROVEEDOR AS ProductoEmpresa_IDProveedor, 
            T.Fecha_Inicio_Venta AS ProductoEmpresa_FechaInicioVenta, 
            True AS _from0
        FROM MileLioModelStoreContainer.Producto_Empresa AS T
    ) AS T1");
        }
        /// <summary>
        /// Returns the read view for ProductoRelacionadoSet, built from the Producto_Relacionado
        /// table with eight arguments per entity.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView354()
        {
            // The first two arguments come from ID_Producto_1 and ID_Producto_2, in that order. A
            // row holding 7 and 12 builds an entity whose IDProductoOrigen is 7 and
            // IDProductoDestino is 12. Swapping the two column names in the inner SELECT would
            // swap those values in every entity. No Dato columns are read, so Descripcion takes
            // position 3 and the four audit columns plus Row_Version fill positions 4 to 8.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.ProductoRelacionadoSet", @"
    SELECT VALUE -- Constructing ProductoRelacionadoSet
        [MileLioModel.ProductoRelacionado](T1.ProductoRelacionado_IDProductoOrigen, T1.ProductoRelacionado_IDProductoDestino, T1.ProductoRelacionado_Descripcion, T1.ProductoRelacionado_UsrCreacion, T1.ProductoRelacionado_FechaCreacion, T1.ProductoRelacionado_UsrModificacion, T1.ProductoRelacionado_FechaModificacion, T1.ProductoRelacionado_RowVersion)
    FROM (
        SELECT 
            T.ID_Producto_1 AS ProductoRelacionado_IDProductoOrigen, 
            T.ID_Producto_2 AS ProductoRelacionado_IDProductoDestino, 
            T.Descripcion AS ProductoRelacionado_Descripcion, 
            T.Usr_Creacion AS ProductoRelacionado_UsrCreacion, 
            T.Fecha_Creacion AS ProductoRelacionado_FechaCreacion, 
            T.Usr_Modificacion AS ProductoRelacionado_UsrModificacion, 
            T.Fecha_Modificacion AS ProductoRelacionado_FechaModificacion, 
            T.Row_Version AS ProductoRelacionado_RowVersion, 
            True AS _from0
        FROM MileLioModelStoreContainer.Producto_Relacionado AS T
    ) AS T1");
        }
        /// <summary>
        /// Returns the read view for ProductoRestriccionSet, one ProductoRestriccion per
        /// Producto_Restriccion row, with nine constructor arguments.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView355()
        {
            // ID_Prod_Restriccion is the first argument, and ID_Producto, ID_Sucursal and
            // ID_Cliente follow as the second to fourth. The audit columns and Row_Version fill
            // positions 5 to 9. Like the ProductoRelacionado view, this one reads no Dato columns.
            // Adding such columns would need new aliases and new constructor arguments at the
            // entity's matching property positions.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.ProductoRestriccionSet", @"
    SELECT VALUE -- Constructing ProductoRestriccionSet
        [MileLioModel.ProductoRestriccion](T1.ProductoRestriccion_IDProdRestriccion, T1.ProductoRestriccion_IDProducto, T1.ProductoRestriccion_IDSucursal, T1.ProductoRestriccion_IDCliente, T1.ProductoRestriccion_UsrCreacion, T1.ProductoRestriccion_FechaCreacion, T1.ProductoRestriccion_UsrModificacion, T1.ProductoRestriccion_FechaModificacion, T1.ProductoRestriccion_RowVersion)
    FROM (
        SELECT 
            T.ID_Prod_Restriccion AS ProductoRestriccion_IDProdRestriccion, 
            T.ID_Producto AS ProductoRestriccion_IDProducto, 
            T.ID_Sucursal AS ProductoRestriccion_IDSucursal, 
            T.ID_Cliente AS ProductoRestriccion_IDCliente, 
            T.Usr_Creacion AS ProductoRestriccion_UsrCreacion, 
            T.Fecha_Creacion AS ProductoRestriccion_FechaCreacion, 
            T.Usr_Modificacion AS ProductoRestriccion_UsrModificacion, 
            T.Fecha_Modificacion AS ProductoRestriccion_FechaModificacion, 
            T.Row_Version AS ProductoRestriccion_RowVersion, 
            True AS _from0
        FROM MileLioModelStoreContainer.Producto_Restriccion AS T
    ) AS T1");
        }
        /// <summary>
        /// Returns the read view for PromocionFinancieraSet, with 34 constructor arguments from the
        /// Promocion_Financiera table.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView356()
        {
            // Columns with the Ptaje and Dcto prefixes get Porcentaje and Descuento in their
            // aliases. For example, Ptaje_Interes_Abs_Banco feeds the 5th argument and
            // Dcto_Estado_Cuenta feeds the 23rd. The seven Disponible columns run from Domingo to
            // Sabado at positions 24 to 30. If those columns share a type, reordering them here
            // would move values between days without any error, so their order must match the
            // entity's properties exactly. Nombre sits at 31, and Importe_Desde and Importe_Hasta
            // at 32 and 33.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.PromocionFinancieraSet", @"
    SELECT VALUE -- Constructing PromocionFinancieraSet
        [MileLioModel.PromocionFinanciera](T1.PromocionFinanciera_IDPromocionFinanciera, T1.PromocionFinanciera_IDPlanPagos, T1.PromocionFinanciera_IDBanco, T1.PromocionFinanciera_DiasParaCobro, T1.PromocionFinanciera_PorcentajeInteresAbsorcionBanco, T1.PromocionFinanciera_PorcentajeInteresAbsorcionEmpresa, T1.PromocionFinanciera_VigenciaDesde, T1.PromocionFinanciera_VigenciaHasta, T1.PromocionFinanciera_DescuentoEnFactura, T1.PromocionFinanciera_PorcentajeAbosrcionPromo, T1.PromocionFinanciera_UsrCreacion, T1.PromocionFinanciera_FechaCreacion, T1.PromocionFinanciera_UsrModificacion, T1.PromocionFinanciera_FechaModificacion, T1.PromocionFinanciera_Dato1, T1.PromocionFinanciera_Dato2, T1.PromocionFinanciera_Dato3, T1.PromocionFinanciera_Dato4, T1.PromocionFinanciera_Dato5, T1.PromocionFinanciera_Dato6, T1.PromocionFinanciera_RowVersion, T1.PromocionFinanciera_Borrado, T1.PromocionFinanciera_DescuentoEstadoCuenta, T1.PromocionFinanciera_DisponibleDomingo, T1.PromocionFinanciera_DisponibleLunes, T1.PromocionFinanciera_DisponibleMartes, T1.PromocionFinanciera_DisponibleMiercoles, T1.PromocionFinanciera_DisponibleJueves, T1.PromocionFinanciera_DisponibleViernes, T1.PromocionFinanciera_DisponibleSabado, T1.PromocionFinanciera_Nombre, T1.PromocionFinanciera_ImporteDesde, T1.PromocionFinanciera_ImporteHasta, T1.PromocionFinanciera_TopeReintegro)
    FROM (
        SELECT 
            T.ID_Promocion_Financiera AS PromocionFinanciera_IDPromocionFinanciera, 
            T.ID_Plan_Pagos AS PromocionFinanciera_IDPlanPagos, 
            T.ID_Banco AS PromocionFinanciera_IDBanco, 
            T.Dias_Para_Cobro AS PromocionFinanciera_DiasParaCobro, 
            T.Ptaje_Interes_Abs_Banco AS PromocionFinanciera_PorcentajeInteresAbsorcionBanco, 
            T.Ptaje_Interes_Abs_Empresa AS PromocionFinanciera_PorcentajeInteresAbsorcionEmpresa, 
            T.Vigencia_Desde AS PromocionFinanciera_VigenciaDesde, 
            T.Vigencia_Hasta AS PromocionFinanciera_VigenciaHasta, 
            T.Dcto_En_Factura AS PromocionFinanciera_DescuentoEnFactura, 
            T.Ptaje_Abosrcion_Promo AS PromocionFinanciera_PorcentajeAbosrcionPromo, 
            T.Usr_Creacion AS PromocionFinanciera_UsrCreacion, 
            T.Fecha_Creacion AS PromocionFinanciera_FechaCreacion, 
            T.Usr_Modificacion AS PromocionFinanciera_UsrModificacion, 
            T.Fecha_Modificacion AS PromocionFinanciera_FechaModificacion, 
            T.Dato1 AS PromocionFinanciera_Dato1, 
            T.Dato2 AS PromocionFinanciera_Dato2, 
            T.Dato3 AS PromocionFinanciera_Dato3, 
            T.Dato4 AS PromocionFinanciera_Dato4, 
            T.Dato5 AS PromocionFinanciera_Dato5, 
            T.Dato6 AS PromocionFinanciera_Dato6, 
            T.Row_Version AS PromocionFinanciera_RowVersion, 
            T.Borrado AS PromocionFinanciera_Borrado, 
            T.Dcto_Estado_Cuenta AS PromocionFinanciera_DescuentoEstadoCuenta, 
            T.Disponible_Domingo AS PromocionFinanciera_DisponibleDomingo, 
            T.Disponible_Lunes AS PromocionFinanciera_DisponibleLunes, 
            T.Disponible_Martes AS PromocionFinanciera_DisponibleMartes, 
            T.Disponible_Miercoles AS PromocionFinanciera_DisponibleMiercoles, 
            T.Disponible_Jueves AS PromocionFinanciera_DisponibleJueves, 
            T.Disponible_Viernes AS PromocionFinanciera_DisponibleViernes, 
            T.Disponible_Sabado AS PromocionFinanciera_DisponibleSabado, 
            T.Nombre AS PromocionFinanciera_Nombre, 
            T.Importe_Desde AS PromocionFinanciera_ImporteDesde, 
            T.Importe_Hasta AS PromocionFinanciera_ImporteHasta, 
            T.Tope_Reintegro AS PromocionFinanciera_TopeReintegro, 
            True AS _from0
        FROM MileLioModelStoreContainer.Promocion_Financiera AS T
    ) AS T1");
        }
    }
}
