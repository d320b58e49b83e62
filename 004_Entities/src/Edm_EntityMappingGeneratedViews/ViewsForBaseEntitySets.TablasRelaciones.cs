/*
 * Supplies Entity Framework with ready-made mapping views for store-side extents, so the runtime
 * can read them from here instead of computing them. Each GetViewNNN method returns a pair: the
 * key names one extent in MileLioModelStoreContainer, and the value is an Entity SQL query over
 * the MileLioEntities container that rebuilds that extent's rows. The methods share no state and
 * can be called in any order. One view reads an entity set column by column. The others read
 * association sets and turn each relationship into one join-table row made of the two end keys.
 */
namespace Edm_EntityMappingGeneratedViews
{
    using System.Data.Mapping;
    using System.Data.Metadata.Edm;
    
    /// <summary>
    /// A class representing mapping views for the Entity Data Model.
    /// </summary>
    public sealed partial class ViewsForBaseEntitySets4FBBF0CF202E42C60E8930949E8160AB2E5D7F6EC3DA121E17BFA128EC8CC087 : EntityViewContainer
    {
        /// <summary>
        /// Maps the FacturaCompraVencimientoSet entity set onto the C_FACTURA_COMPRA_VENCIMIENTO
        /// table. The inner SELECT renames each of the 21 entity properties to a qualified column
        /// alias. The outer SELECT VALUE then passes those aliases, in the same order, to the store
        /// type constructor. Because there is no WHERE clause, every entity in the set becomes
        /// exactly one table row.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView217()
        {
            // The capacity only reserves buffer space before the single Append, so the returned
            // text does not depend on this number. A query longer than 2863 characters still
            // works, and the builder simply grows.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(2863);
            // The constructor arguments in Entity SQL bind by position, so their order must match
            // the store type's column order. For example, swapping the CUOTA and TOTAL_CUOTAS
            // arguments would store each value in the other column. IDFacturaCompra is read as a
            // plain scalar property here, not through Key() on a navigation end. True AS _from0 is
            // projected but never read by the outer query.
            builder.Append("\r\n    SELECT VALUE -- Constructing C_FACTURA_COMPRA_VENCIMIENTO\r\n        [MileLioModel.Store.C_FACTURA_COMPRA_VENCIMIENTO](T1.[C_FACTURA_COMPRA_VENCIMIENTO.ID_FACTURA_COMPRA_VENCIMIENTO], T1.[C_FACTURA_COMPRA_VENCIMIENTO.ID_Factura_Compra], T1.[C_FACTURA_COMPRA_VENCIMIENTO.CUOTA], T1.[C_FACTURA_COMPRA_VENCIMIENTO.TOTAL_CUOTAS], T1.[C_FACTURA_COMPRA_VENCIMIENTO.Monto], T1.[C_FACTURA_COMPRA_VENCIMIENTO.Monto_Pago], T1.[C_FACTURA_COMPRA_VENCIMIENTO.FECHA_VENCIMIENTO], T1.[C_FACTURA_COMPRA_VENCIMIENTO.FECHA_SALDADO], T1.[C_FACTURA_COMPRA_VENCIMIENTO.ID_Sucursal_Imputacion], T1.[C_FACTURA_COMPRA_VENCIMIENTO.ACTIVE_FOR_REPLICATION], T1.[C_FACTURA_COMPRA_VENCIMIENTO.Usr_Creacion], T1.[C_FACTURA_COMPRA_VENCIMIENTO.Fecha_Creacion], T1.[C_FACTURA_COMPRA_VENCIMIENTO.Usr_Modificacion], T1.[C_FACTURA_COMPRA_VENCIMIENTO.Fecha_Modificacion], T1.[C_FACTURA_COMPRA_VENCIMIENTO.Row_Version], T1.[C_FACTURA_COMPRA_VENCIMIENTO.Dato1], T1.[C_FACTURA_COMPRA_VENCIMIENTO.Dato2], T1.[C_FACTURA_COMPRA_VENCIMIENTO.Dato3], T1.[C_FACTURA_COMPRA_VENCIMIENTO.Dato4], T1.[C_FACTURA_COMPRA_VENCIMIENTO.Dato5], T1.[C_FACTURA_COMPRA_VENCIMIENTO.Dato6])\r\n    FROM (\r\n        SELECT \r\n            T.IDFacturaCompraVencimiento AS [C_FACTURA_COMPRA_VENCIMIENTO.ID_FACTURA_COMPRA_VENCIMIENTO], \r\n            T.IDFacturaCompra AS [C_FACTURA_COMPRA_VENCIMIENTO.ID_Factura_Compra], \r\n            T.Cuota AS [C_FACTURA_COMPRA_VENCIMIENTO.CUOTA], \r\n            T.TotalCuotas AS [C_FACTURA_COMPRA_VENCIMIENTO.TOTAL_CUOTAS], \r\n            T.Monto AS [C_FACTURA_COMPRA_VENCIMIENTO.Monto], \r\n            T.MontoPago AS [C_FACTURA_COMPRA_VENCIMIENTO.Monto_Pago], \r\n            T.FechaVencimiento AS [C_FACTURA_COMPRA_VENCIMIENTO.FECHA_VENCIMIENTO], \r\n            T.FechaSaldado AS [C_FACTURA_COMPRA_VENCIMIENTO.FECHA_SALDADO], \r\n            T.IDSucursalImputacion AS [C_FACTURA_COMPRA_VENCIMIENTO.ID_Sucursal_Imputacion], \r\n            T.ActiveForReplication AS [C_FACTURA_COMPRA_VENCIMIENTO.ACTIVE_FOR_REPLICATION], \r\n            T.UsrCreacion AS [C_FACTURA_COMPRA_VENCIMIENTO.Usr_Creacion], \r\n            T.FechaCreacion AS [C_FACTURA_COMPRA_VENCIMIENTO.Fecha_Creacion], \r\n            T.UsrModificacion AS [C_FACTURA_COMPRA_VENCIMIENTO.Usr_Modificacion], \r\n            T.FechaModificacion AS [C_FACTURA_COMPRA_VENCIMIENTO.Fecha_Modificacion], \r\n            T.RowVersion AS [C_FACTURA_COMPRA_VENCIMIENTO.Row_Version], \r\n            T.Dato1 AS [C_FACTURA_COMPRA_VENCIMIENTO.Dato1], \r\n            T.Dato2 AS [C_FACTURA_COMPRA_VENCIMIENTO.Dato2], \r\n            T.Dato3 AS [C_FACTURA_COMPRA_VENCIMIENTO.Dato3], \r\n            T.Dato4 AS [C_FACTURA_COMPRA_VENCIMIENTO.Dato4], \r\n            T.Dato5 AS [C_FACTURA_COMPRA_VENCIMIENTO.Dato5], \r\n            T.Dato6 AS [C_FACTURA_COMPRA_VENCIMIENTO.Dato6], \r\n            True AS _from0\r\n        FROM MileLioEntities.FacturaCompraVencimientoSet AS T\r\n    ) AS T1");
            // The key must name the store extent exactly as the store container declares it,
            // because the view is found by this name. The value is the finished query text.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.C_FACTURA_COMPRA_VENCIMIENTO", builder.ToString());
        }
        
        /// <summary>
        /// Rebuilds the Encuesta_Producto join table from the matching association set.
        /// Key(T.Encuesta) and Key(T.Producto) take the key of the entity at each end, so one
        /// relationship yields one row of (ID_Encuesta, ID_Producto).
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView218()
        {
            // The constructor lists ID_Encuesta first and ID_Producto second. Because binding is
            // positional, the first inner alias must be the survey key, or the two IDs would land
            // in each other's columns.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Encuesta_Producto", "\r\n    SELECT VALUE -- Constructing Encuesta_Producto\r\n        [MileLioModel.Store.Encuesta_Producto](T1.[Encuesta_Producto.ID_Encuesta], T1.[Encuesta_Producto.ID_Producto])\r\n    FROM (\r\n        SELECT \r\n            Key(T.Encuesta).IDEncuesta AS [Encuesta_Producto.ID_Encuesta], \r\n            Key(T.Producto).IDProducto AS [Encuesta_Producto.ID_Producto], \r\n            True AS _from0\r\n        FROM MileLioEntities.Encuesta_Producto AS T\r\n    ) AS T1");
        }
        
        /// <summary>
        /// Rebuilds Encuesta_Suc_Dest. Each relationship between a Sucursal and an Encuesta becomes
        /// a row, with IDSucursal written to ID_Sucursal and IDEncuesta written to ID_Encuesta.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView219()
        {
            // Here the constructor takes the branch key first, which is the reverse of the
            // survey-first order in the Encuesta_Producto view. Each view follows its own table's
            // column order, not a shared one.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Encuesta_Suc_Dest", "\r\n    SELECT VALUE -- Constructing Encuesta_Suc_Dest\r\n        [MileLioModel.Store.Encuesta_Suc_Dest](T1.[Encuesta_Suc_Dest.ID_Sucursal], T1.[Encuesta_Suc_Dest.ID_Encuesta])\r\n    FROM (\r\n        SELECT \r\n            Key(T.Sucursal).IDSucursal AS [Encuesta_Suc_Dest.ID_Sucursal], \r\n            Key(T.Encuesta).IDEncuesta AS [Encuesta_Suc_Dest.ID_Encuesta], \r\n            True AS _from0\r\n        FROM MileLioEntities.Encuesta_Suc_Dest AS T\r\n    ) AS T1");
        }
        
        /// <summary>
        /// Rebuilds Encuesta_Usr_Dest. Each relationship becomes one row, taking IDUsuario from the
        /// Usuario end and IDEncuesta from the Encuesta end, with the user key in the first
        /// constructor position.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView220()
        {
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Encuesta_Usr_Dest", "\r\n    SELECT VALUE -- Constructing Encuesta_Usr_Dest\r\n        [MileLioModel.Store.Encuesta_Usr_Dest](T1.[Encuesta_Usr_Dest.ID_Usuario], T1.[Encuesta_Usr_Dest.ID_Encuesta])\r\n    FROM (\r\n        SELECT \r\n            Key(T.Usuario).IDUsuario AS [Encuesta_Usr_Dest.ID_Usuario], \r\n            Key(T.Encuesta).IDEncuesta AS [Encuesta_Usr_Dest.ID_Encuesta], \r\n            True AS _from0\r\n        FROM MileLioEntities.Encuesta_Usr_Dest AS T\r\n    ) AS T1");
        }
        
        /// <summary>
        /// Rebuilds Estructura_Gestion_Valor by pairing the IDEstructuraUnidadGestion key of one
        /// end with the IDValorCategoria key of the other. There is no filter, so every
        /// relationship in the set appears.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView221()
        {
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Estructura_Gestion_Valor", "\r\n    SELECT VALUE -- Constructing Estructura_Gestion_Valor\r\n        [MileLioModel.Store.Estructura_Gestion_Valor](T1.[Estructura_Gestion_Valor.ID_Estructura_Unidad_Gestion], T1.[Estructura_Gestion_Valor.ID_Valor_Categoria])\r\n    FROM (\r\n        SELECT \r\n            Key(T.Estructura_Unidad_Gestion).IDEstructuraUnidadGestion AS [Estructura_Gestion_Valor.ID_Estructura_Unidad_Gestion], \r\n            Key(T.Valor_Categoria).IDValorCategoria AS [Estructura_Gestion_Valor.ID_Valor_Categoria], \r\n            True AS _from0\r\n        FROM MileLioEntities.Estructura_Gestion_Valor AS T\r\n    ) AS T1");
        }
        
        /// <summary>
        /// Rebuilds Factura_Linea_UF. The Unidad_Fisica end supplies ID_Unidad_Fisica and the
        /// Factura_Linea end supplies ID_Factura_Linea, one row per relationship.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView222()
        {
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Factura_Linea_UF", "\r\n    SELECT VALUE -- Constructing Factura_Linea_UF\r\n        [MileLioModel.Store.Factura_Linea_UF](T1.[Factura_Linea_UF.ID_Unidad_Fisica], T1.[Factura_Linea_UF.ID_Factura_Linea])\r\n    FROM (\r\n        SELECT \r\n            Key(T.Unidad_Fisica).IDUnidadFisica AS [Factura_Linea_UF.ID_Unidad_Fisica], \r\n            Key(T.Factura_Linea).IDFacturaLinea AS [Factura_Linea_UF.ID_Factura_Linea], \r\n            True AS _from0\r\n        FROM MileLioEntities.Factura_Linea_UF AS T\r\n    ) AS T1");
        }
        
        /// <summary>
        /// Rebuilds Grupo_Sucursales_Sucursal. The branch key comes first and the group key second,
        /// each read with Key() from its own association end.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView223()
        {
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Grupo_Sucursales_Sucursal", "\r\n    SELECT VALUE -- Constructing Grupo_Sucursales_Sucursal\r\n        [MileLioModel.Store.Grupo_Sucursales_Sucursal](T1.[Grupo_Sucursales_Sucursal.ID_Sucursal], T1.[Grupo_Sucursales_Sucursal.ID_Grupo_Sucursales])\r\n    FROM (\r\n        SELECT \r\n            Key(T.Sucursal).IDSucursal AS [Grupo_Sucursales_Sucursal.ID_Sucursal], \r\n            Key(T.Grupo_Sucursales).IDGrupoSucursales AS [Grupo_Sucursales_Sucursal.ID_Grupo_Sucursales], \r\n            True AS _from0\r\n        FROM MileLioEntities.Grupo_Sucursales_Sucursal AS T\r\n    ) AS T1");
        }
        
        /// <summary>
        /// Rebuilds Lista_Precio_Empresa. The first column is IDEmpresa from the Empresa end and
        /// the second is IDListaPrecio from the Lista_Precio end.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView224()
        {
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Lista_Precio_Empresa", "\r\n    SELECT VALUE -- Constructing Lista_Precio_Empresa\r\n        [MileLioModel.Store.Lista_Precio_Empresa](T1.[Lista_Precio_Empresa.ID_Empresa], T1.[Lista_Precio_Empresa.ID_Lista_Precio])\r\n    FROM (\r\n        SELECT \r\n            Key(T.Empresa).IDEmpresa AS [Lista_Precio_Empresa.ID_Empresa], \r\n            Key(T.Lista_Precio).IDListaPrecio AS [Lista_Precio_Empresa.ID_Lista_Precio], \r\n            True AS _from0\r\n        FROM MileLioEntities.Lista_Precio_Empresa AS T\r\n    ) AS T1");
        }
        
        /// <summary>
        /// Rebuilds Mailing_Destinatarios, pairing IDMailing from the Mailing end with IDCliente
        /// from the Cliente end, so each recipient link is one row.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView225()
        {
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Mailing_Destinatarios", "\r\n    SELECT VALUE -- Constructing Mailing_Destinatarios\r\n        [MileLioModel.Store.Mailing_Destinatarios](T1.[Mailing_Destinatarios.ID_Mailing], T1.[Mailing_Destinatarios.ID_Cliente])\r\n    FROM (\r\n        SELECT \r\n            Key(T.Mailing).IDMailing AS [Mailing_Destinatarios.ID_Mailing], \r\n            Key(T.Cliente).IDCliente AS [Mailing_Destinatarios.ID_Cliente], \r\n            True AS _from0\r\n        FROM MileLioEntities.Mailing_Destinatarios AS T\r\n    ) AS T1");
        }
        
        /// <summary>
        /// Rebuilds Mailing_Productos. The product key comes first and the mailing key second,
        /// which is the reverse of the Mailing_Destinatarios view. Keep each view's argument order
        /// unless the table's columns change.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView226()
        {
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Mailing_Productos", "\r\n    SELECT VALUE -- Constructing Mailing_Productos\r\n        [MileLioModel.Store.Mailing_Productos](T1.[Mailing_Productos.ID_Producto], T1.[Mailing_Productos.ID_Mailing])\r\n    FROM (\r\n        SELECT \r\n            Key(T.Producto).IDProducto AS [Mailing_Productos.ID_Producto], \r\n            Key(T.Mailing).IDMailing AS [Mailing_Productos.ID_Mailing], \r\n            True AS _from0\r\n        FROM MileLioEntities.Mailing_Productos AS T\r\n    ) AS T1");
        }
        
        /// <summary>
        /// Rebuilds Orden_Entrega_Parcial_UF. IDOrdenEntregaParcialSKU from the
        /// Orden_Entrega_Parcial_SKU end is written to ID_Orden_Entrega_Parcial_SKU, and
        /// IDUnidadFisica from the Unidad_Fisica end is written to ID_Unidad_Fisica.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView227()
        {
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Orden_Entrega_Parcial_UF", "\r\n    SELECT VALUE -- Constructing Orden_Entrega_Parcial_UF\r\n        [MileLioModel.Store.Orden_Entrega_Parcial_UF](T1.[Orden_Entrega_Parcial_UF.ID_Orden_Entrega_Parcial_SKU], T1.[Orden_Entrega_Parcial_UF.ID_Unidad_Fisica])\r\n    FROM (\r\n        SELECT \r\n            Key(T.Orden_Entrega_Parcial_SKU).IDOrdenEntregaParcialSKU AS [Orden_Entrega_Parcial_UF.ID_Orden_Entrega_Parcial_SKU], \r\n            Key(T.Unidad_Fisica).IDUnidadFisica AS [Orden_Entrega_Parcial_UF.ID_Unidad_Fisica], \r\n            True AS _from0\r\n        FROM MileLioEntities.Orden_Entrega_Parcial_UF AS T\r\n    ) AS T1");
        }
        
        /// <summary>
        /// Rebuilds Plan_Pagos_Sucursal, writing IDSucursal first and IDPlanPagos second, one row
        /// per relationship between a branch and a payment plan.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView228()
        {
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Plan_Pagos_Sucursal", "\r\n    SELECT VALUE -- Constructing Plan_Pagos_Sucursal\r\n        [MileLioModel.Store.Plan_Pagos_Sucursal](T1.[Plan_Pagos_Sucursal.ID_Sucursal], T1.[Plan_Pagos_Sucursal.ID_Plan_Pagos])\r\n    FROM (\r\n        SELECT \r\n            Key(T.Sucursal).IDSucursal AS [Plan_Pagos_Sucursal.ID_Sucursal], \r\n            Key(T.Plan_Pagos).IDPlanPagos AS [Plan_Pagos_Sucursal.ID_Plan_Pagos], \r\n            True AS _from0\r\n        FROM MileLioEntities.Plan_Pagos_Sucursal AS T\r\n    ) AS T1");
        }
        
        /// <summary>
        /// Rebuilds Producto_Empresa_Propiedades. IDProductoEmpresa comes from the Producto_Empresa
        /// end and IDPropiedadProducto comes from the Propiedad_Producto end.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView229()
        {
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Producto_Empresa_Propiedades", "\r\n    SELECT VALUE -- Constructing Producto_Empresa_Propiedades\r\n        [MileLioModel.Store.Producto_Empresa_Propiedades](T1.[Producto_Empresa_Propiedades.ID_Producto_Empresa], T1.[Producto_Empresa_Propiedades.ID_Propiedad_Producto])\r\n    FROM (\r\n        SELECT \r\n            Key(T.Producto_Empresa).IDProductoEmpresa AS [Producto_Empresa_Propiedades.ID_Producto_Empresa], \r\n            Key(T.Propiedad_Producto).IDPropiedadProducto AS [Producto_Empresa_Propiedades.ID_Propiedad_Producto], \r\n            True AS _from0\r\n        FROM MileLioEntities.Producto_Empresa_Propiedades AS T\r\n    ) AS T1");
        }
        
        /// <summary>
        /// Rebuilds Producto_Imagen by pairing the IDProducto key of the Producto end with the
        /// IDImagen key of the Imagen end.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView230()
        {
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Producto_Imagen", "\r\n    SELECT VALUE -- Constructing Producto_Imagen\r\n        [MileLioModel.Store.Producto_Imagen](T1.[Producto_Imagen.ID_Producto], T1.[Producto_Imagen.ID_Imagen])\r\n    FROM (\r\n        SELECT \r\n            Key(T.Producto).IDProducto AS [Producto_Imagen.ID_Producto], \r\n            Key(T.Imagen).IDImagen AS [Producto_Imagen.ID_Imagen], \r\n            True AS _from0\r\n        FROM MileLioEntities.Producto_Imagen AS T\r\n    ) AS T1");
        }
        
        /// <summary>
        /// Rebuilds Producto_Valores_Asignados. IDProducto goes into ID_Producto and
        /// IDValorCategoria goes into ID_Valor_Categoria, in that positional order.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView231()
        {
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Producto_Valores_Asignados", "\r\n    SELECT VALUE -- Constructing Producto_Valores_Asignados\r\n        [MileLioModel.Store.Producto_Valores_Asignados](T1.[Producto_Valores_Asignados.ID_Producto], T1.[Producto_Valores_Asignados.ID_Valor_Categoria])\r\n    FROM (\r\n        SELECT \r\n            Key(T.Producto).IDProducto AS [Producto_Valores_Asignados.ID_Producto], \r\n            Key(T.Valor_Categoria).IDValorCategoria AS [Producto_Valores_Asignados.ID_Valor_Categoria], \r\n            True AS _from0\r\n        FROM MileLioEntities.Producto_Valores_Asignados AS T\r\n    ) AS T1");
        }
        
        /// <summary>
        /// Rebuilds Rol_Funcion, pairing IDRol from the Rol end with IDFuncion from the Funcion
        /// end, so each role-to-function link is one row.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView232()
        {
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Rol_Funcion", "\r\n    SELECT VALUE -- Constructing Rol_Funcion\r\n        [MileLioModel.Store.Rol_Funcion](T1.[Rol_Funcion.ID_Rol], T1.[Rol_Funcion.ID_Funcion])\r\n    FROM (\r\n        SELECT \r\n            Key(T.Rol).IDRol AS [Rol_Funcion.ID_Rol], \r\n            Key(T.Funcion).IDFuncion AS [Rol_Funcion.ID_Funcion], \r\n            True AS _from0\r\n        FROM MileLioEntities.Rol_Funcion AS T\r\n    ) AS T1");
        }
        
        /// <summary>
        /// Rebuilds SKU_Empresa_Propiedades. The property key IDPropiedadProducto comes first and
        /// IDSKUEmpresa second, which matches the order of the constructor's arguments.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView233()
        {
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.SKU_Empresa_Propiedades", "\r\n    SELECT VALUE -- Constructing SKU_Empresa_Propiedades\r\n        [MileLioModel.Store.SKU_Empresa_Propiedades](T1.[SKU_Empresa_Propiedades.ID_Propiedad_Producto], T1.[SKU_Empresa_Propiedades.ID_SKU_Empresa])\r\n    FROM (\r\n        SELECT \r\n            Key(T.Propiedad_Producto).IDPropiedadProducto AS [SKU_Empresa_Propiedades.ID_Propiedad_Producto], \r\n            Key(T.SKU_Empresa).IDSKUEmpresa AS [SKU_Empresa_Propiedades.ID_SKU_Empresa], \r\n            True AS _from0\r\n        FROM MileLioEntities.SKU_Empresa_Propiedades AS T\r\n    ) AS T1");
        }
        
        /// <summary>
        /// Rebuilds SKU_Imagen. IDSKU from the SKU end is written to ID_SKU and IDImagen from the
        /// Imagen end is written to ID_Imagen.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView234()
        {
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.SKU_Imagen", "\r\n    SELECT VALUE -- Constructing SKU_Imagen\r\n        [MileLioModel.Store.SKU_Imagen](T1.[SKU_Imagen.ID_SKU], T1.[SKU_Imagen.ID_Imagen])\r\n    FROM (\r\n        SELECT \r\n            Key(T.SKU).IDSKU AS [SKU_Imagen.ID_SKU], \r\n            Key(T.Imagen).IDImagen AS [SKU_Imagen.ID_Imagen], \r\n            True AS _from0\r\n        FROM MileLioEntities.SKU_Imagen AS T\r\n    ) AS T1");
        }
        
        /// <summary>
        /// Rebuilds SKU_Valores_Asignados. Here IDValorCategoria comes first and IDSKU second,
        /// which is the reverse of the product-first order in Producto_Valores_Asignados.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView235()
        {
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.SKU_Valores_Asignados", "\r\n    SELECT VALUE -- Constructing SKU_Valores_Asignados\r\n        [MileLioModel.Store.SKU_Valores_Asignados](T1.[SKU_Valores_Asignados.ID_Valor_Categoria], T1.[SKU_Valores_Asignados.ID_SKU])\r\n    FROM (\r\n        SELECT \r\n            Key(T.Valor_Categoria).IDValorCategoria AS [SKU_Valores_Asignados.ID_Valor_Categoria], \r\n            Key(T.SKU).IDSKU AS [SKU_Valores_Asignados.ID_SKU], \r\n            True AS _from0\r\n        FROM MileLioEntities.SKU_Valores_Asignados AS T\r\n    ) AS T1");
        }
        
        /// <summary>
        /// Rebuilds Talleria_Producto_Talle. The Talleria_Producto end's key property is
        /// IDTalleria, and it fills ID_Talleria. The Talle end's IDTalle fills ID_Talle, which is
        /// the first column.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView236()
        {
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Talleria_Producto_Talle", "\r\n    SELECT VALUE -- Constructing Talleria_Producto_Talle\r\n        [MileLioModel.Store.Talleria_Producto_Talle](T1.[Talleria_Producto_Talle.ID_Talle], T1.[Talleria_Producto_Talle.ID_Talleria])\r\n    FROM (\r\n        SELECT \r\n            Key(T.Talle).IDTalle AS [Talleria_Producto_Talle.ID_Talle], \r\n            Key(T.Talleria_Producto).IDTalleria AS [Talleria_Producto_Talle.ID_Talleria], \r\n            True AS _from0\r\n        FROM MileLioEntities.Talleria_Producto_Talle AS T\r\n    ) AS T1");
        }
        
        /// <summary>
        /// Rebuilds Tipo_Medio_Pago_Sucursal, writing IDTipoMedioPago first and IDSucursal second
        /// for each relationship between a payment type and a branch.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView237()
        {
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Tipo_Medio_Pago_Sucursal", "\r\n    SELECT VALUE -- Constructing Tipo_Medio_Pago_Sucursal\r\n        [MileLioModel.Store.Tipo_Medio_Pago_Sucursal](T1.[Tipo_Medio_Pago_Sucursal.ID_Tipo_Medio_Pago], T1.[Tipo_Medio_Pago_Sucursal.ID_Sucursal])\r\n    FROM (\r\n        SELECT \r\n            Key(T.Tipo_Medio_Pago).IDTipoMedioPago AS [Tipo_Medio_Pago_Sucursal.ID_Tipo_Medio_Pago], \r\n            Key(T.Sucursal).IDSucursal AS [Tipo_Medio_Pago_Sucursal.ID_Sucursal], \r\n            True AS _from0\r\n        FROM MileLioEntities.Tipo_Medio_Pago_Sucursal AS T\r\n    ) AS T1");
        }
        
        /// <summary>
        /// Both ends of this association are Sucursal entities, named Sucursal and Sucursal1, so
        /// the ends are told apart only by their role. The Sucursal end fills ID_Sucursal_Origen
        /// and the Sucursal1 end fills ID_Sucursal_Autorizada. Swapping the two Key() expressions
        /// would reverse every authorization without causing any error.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView238()
        {
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Vale_Sucursal_Autorizada", "\r\n    SELECT VALUE -- Constructing Vale_Sucursal_Autorizada\r\n        [MileLioModel.Store.Vale_Sucursal_Autorizada](T1.[Vale_Sucursal_Autorizada.ID_Sucursal_Origen], T1.[Vale_Sucursal_Autorizada.ID_Sucursal_Autorizada])\r\n    FROM (\r\n        SELECT \r\n            Key(T.Sucursal).IDSucursal AS [Vale_Sucursal_Autorizada.ID_Sucursal_Origen], \r\n            Key(T.Sucursal1).IDSucursal AS [Vale_Sucursal_Autorizada.ID_Sucursal_Autorizada], \r\n            True AS _from0\r\n        FROM MileLioEntities.Vale_Sucursal_Autorizada AS T\r\n    ) AS T1");
        }
        
        /// <summary>
        /// Rebuilds Cliente_Retail_Direccion. The Cliente_Retail end's key property is IDCliente,
        /// and it fills ID_Cliente. The Direccion end's IDDireccion fills ID_Direccion.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView239()
        {
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Cliente_Retail_Direccion", "\r\n    SELECT VALUE -- Constructing Cliente_Retail_Direccion\r\n        [MileLioModel.Store.Cliente_Retail_Direccion](T1.[Cliente_Retail_Direccion.ID_Cliente], T1.[Cliente_Retail_Direccion.ID_Direccion])\r\n    FROM (\r\n        SELECT \r\n            Key(T.Cliente_Retail).IDCliente AS [Cliente_Retail_Direccion.ID_Cliente], \r\n            Key(T.Direccion).IDDireccion AS [Cliente_Retail_Direccion.ID_Direccion], \r\n            True AS _from0\r\n        FROM MileLioEntities.Cliente_Retail_Direccion AS T\r\n    ) AS T1");
        }
        
        /// <summary>
        /// Rebuilds Empleado_Area. The area key IDArea is the first column, and the Empleado end's
        /// key property IDCliente fills ID_Cliente.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView240()
        {
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Empleado_Area", "\r\n    SELECT VALUE -- Constructing Empleado_Area\r\n        [MileLioModel.Store.Empleado_Area](T1.[Empleado_Area.ID_Area], T1.[Empleado_Area.ID_Cliente])\r\n    FROM (\r\n        SELECT \r\n            Key(T.Area).IDArea AS [Empleado_Area.ID_Area], \r\n            Key(T.Empleado).IDCliente AS [Empleado_Area.ID_Cliente], \r\n            True AS _from0\r\n        FROM MileLioEntities.Empleado_Area AS T\r\n    ) AS T1");
        }
        
        /// <summary>
        /// Rebuilds Surtido_Pedido. The Surtido end's IDSurtido is written to the column
        /// ID_Ship_Code, and the Pedido end's key property IDDocumento is written to ID_Pedido.
        /// Column and property names differ here, so only the aliases and the argument positions
        /// tie them together.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView241()
        {
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Surtido_Pedido", "\r\n    SELECT VALUE -- Constructing Surtido_Pedido\r\n        [MileLioModel.Store.Surtido_Pedido](T1.[Surtido_Pedido.ID_Ship_Code], T1.[Surtido_Pedido.ID_Pedido])\r\n    FROM (\r\n        SELECT \r\n            Key(T.Surtido).IDSurtido AS [Surtido_Pedido.ID_Ship_Code], \r\n            Key(T.Pedido).IDDocumento AS [Surtido_Pedido.ID_Pedido], \r\n            True AS _from0\r\n        FROM MileLioEntities.Surtido_Pedido AS T\r\n    ) AS T1");
        }
        
        /// <summary>
        /// Rebuilds Promocion_Financiera_Sucursal. IDPromocionFinanciera comes from the end named
        /// PromocionFinanciera and goes first, and IDSucursal comes from the Sucursal end and goes
        /// second.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView242()
        {
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Promocion_Financiera_Sucursal", "\r\n    SELECT VALUE -- Constructing Promocion_Financiera_Sucursal\r\n        [MileLioModel.Store.Promocion_Financiera_Sucursal](T1.[Promocion_Financiera_Sucursal.ID_Promocion_Financiera], T1.[Promocion_Financiera_Sucursal.ID_Sucursal])\r\n    FROM (\r\n        SELECT \r\n            Key(T.PromocionFinanciera).IDPromocionFinanciera AS [Promocion_Financiera_Sucursal.ID_Promocion_Financiera], \r\n            Key(T.Sucursal).IDSucursal AS [Promocion_Financiera_Sucursal.ID_Sucursal], \r\n            True AS _from0\r\n        FROM MileLioEntities.Promocion_Financiera_Sucursal AS T\r\n    ) AS T1");
        }
        
        /// <summary>
        /// Rebuilds Promocion_En_Grupo_Plan_Pago_Deshabilita. IDPromocionEnGrupo from the
        /// Promocion_En_Grupo end fills the first column, and IDPlanPagos from the end named
        /// PlanPagos fills the second.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView243()
        {
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Promocion_En_Grupo_Plan_Pago_Deshabilita", "\r\n    SELECT VALUE -- Constructing Promocion_En_Grupo_Plan_Pago_Deshabilita\r\n        [MileLioModel.Store.Promocion_En_Grupo_Plan_Pago_Deshabilita](T1.[Promocion_En_Grupo_Plan_Pago_Deshabilita.ID_Promocion_En_Grupo], T1.[Promocion_En_Grupo_Plan_Pago_Deshabilita.ID_Plan_Pagos])\r\n    FROM (\r\n        SELECT \r\n            Key(T.Promocion_En_Grupo).IDPromocionEnGrupo AS [Promocion_En_Grupo_Plan_Pago_Deshabilita.ID_Promocion_En_Grupo], \r\n            Key(T.PlanPagos).IDPlanPagos AS [Promocion_En_Grupo_Plan_Pago_Deshabilita.ID_Plan_Pagos], \r\n            True AS _from0\r\n        FROM MileLioEntities.Promocion_En_Grupo_Plan_Pago_Deshabilita AS T\r\n    ) AS T1");
        }
        
        /// <summary>
        /// Rebuilds Promocion_En_Grupo_Promo_Financiera_Deshabilita. IDPromocionEnGrupo fills the
        /// first column and IDPromocionFinanciera fills the second, one row per relationship in the
        /// association set, since there is no filter.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView244()
        {
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Promocion_En_Grupo_Promo_Financiera_Deshabilita", "\r\n    SELECT VALUE -- Constructing Promocion_En_Grupo_Promo_Financiera_Deshabilita\r\n        [MileLioModel.Store.Promocion_En_Grupo_Promo_Financiera_Deshabilita](T1.[Promocion_En_Grupo_Promo_Financiera_Deshabilita.ID_Promocion_En_Grupo], T1.[Promocion_En_Grupo_Promo_Financiera_Deshabilita.ID_Promocion_Financiera])\r\n    FROM (\r\n        SELECT \r\n            Key(T.Promocion_En_Grupo).IDPromocionEnGrupo AS [Promocion_En_Grupo_Promo_Financiera_Deshabilita.ID_Promocion_En_Grupo], \r\n            Key(T.PromocionFinanciera).IDPromocionFinanciera AS [Promocion_En_Grupo_Promo_Financiera_Deshabilita.ID_Promocion_Financiera], \r\n            True AS _from0\r\n        FROM MileLioEntities.Promocion_En_Grupo_Promo_Financiera_Deshabilita AS T\r\n    ) AS T1");
        }
    }
}
