/*
 * Supplies fixed Entity SQL mapping views that tell the Entity Framework mapping layer how to
 * build entity sets in the MileLioEntities container from tables in MileLioModelStoreContainer.
 * Each private GetView method returns a pair: the key is the container-qualified entity set name,
 * and the value is the query text. The methods share no state and can run in any order. Every
 * query has the same shape: an inner SELECT reads one table with no join or filter and renames
 * each column to an entity-prefixed alias, and an outer SELECT VALUE passes those aliases to the
 * entity type constructor. Because the text is fixed, a rename in the model or the database must
 * be carried into the matching string by hand.
 */
namespace Edm_EntityMappingGeneratedViews {
    using System.Collections.Generic;
    using System.Data.Mapping;
    using System.Text;
    
    public sealed partial class ViewsForBaseEntitySets4FBBF0CF202E42C60E8930949E8160AB2E5D7F6EC3DA121E17BFA128EC8CC087 : EntityViewContainer {
        
        /// <summary>
        /// Mapping View for Extent [MileLioEntities].[SucursalSet]
        /// </summary>
        private KeyValuePair<string, string> GetView378() {
            // Only this method builds its text in a StringBuilder; the others return the literal
            // directly, and both forms produce the same kind of string. The 3919 is only the
            // builder's starting capacity. The builder grows when the appended text is longer, so
            // editing the query below does not mean changing that number.
            StringBuilder builder2 = new StringBuilder(3919);
            // Entity SQL type constructors bind their arguments by position, so this argument list
            // must follow the property order of the Sucursal type. Reordering the inner SELECT
            // aliases is harmless, but reordering the constructor arguments sends values into the
            // wrong properties. The aliases [Sucursal.Cont_Nro_Aux] and [Sucursal.Cont_Nro_CC]
            // contain a dot, so they are bracket-escaped both where they are defined and where
            // they are read. Without the brackets, T1.Sucursal.Cont_Nro_Aux would parse as a
            // member path. There is no WHERE clause, so rows are returned whatever their Borrado
            // value.
            builder2.Append(@"
    SELECT VALUE -- Constructing SucursalSet
        [MileLioModel.Sucursal](T1.Sucursal_IDSucursal, T1.Sucursal_Codigo, T1.Sucursal_Nombre, T1.Sucursal_PrefijoNumeracion, T1.Sucursal_OutletUsaPresupuesto, T1.Sucursal_PresupuestoTotalOutlet, T1.Sucursal_PrioridadRepo, T1.Sucursal_EsShopping, T1.Sucursal_tTipoSucursal, T1.Sucursal_TopeStockCentralMostrar, T1.Sucursal_TopeStockMostrar, T1.Sucursal_UsaCuotasInternas, T1.Sucursal_IDSucursalPrespuestoOutlet, T1.Sucursal_IDDireccion, T1.Sucursal_IDEmpresa, T1.Sucursal_IDZona, T1.Sucursal_IDImagen, T1.Sucursal_IDDepositoVentas, T1.Sucursal_MensajePantalla, T1.Sucursal_MensajeImpresion, T1.Sucursal_UsrCreacion, T1.Sucursal_FechaCreacion, T1.Sucursal_UsrModificacion, T1.Sucursal_FechaModificacion, T1.Sucursal_Dato1, T1.Sucursal_Dato2, T1.Sucursal_Dato3, T1.Sucursal_Dato4, T1.Sucursal_Dato5, T1.Sucursal_Dato6, T1.Sucursal_RowVersion, T1.Sucursal_Borrado, T1.Sucursal_CodigoValidacionTC, T1.[Sucursal.Cont_Nro_Aux], T1.[Sucursal.Cont_Nro_CC], T1.Sucursal_PrioridadEntrega, T1.Sucursal_Telefono1, T1.Sucursal_Telefono2, T1.Sucursal_DescripcionAbreviada, T1.Sucursal_IDDepositoTransferencias, T1.Sucursal_EsConsignacion, T1.Sucursal_IDImagenReportes, T1.Sucursal_UbicacionLatitud, T1.Sucursal_UbicacionLongitud)
    FROM (
        SELECT 
            T.ID_Sucursal AS Sucursal_IDSucursal, 
            T.Codigo AS Sucursal_Codigo, 
            T.Nombre AS Sucursal_Nombre, 
            T.Prefijo_Numeracion AS Sucursal_PrefijoNumeracion, 
            T.Outlet_Usa_Presupuesto AS Sucursal_OutletUsaPresupuesto, 
            T.Presupuesto_Total_Outlet AS Sucursal_PresupuestoTotalOutlet, 
            T.Prioridad_Repo AS Sucursal_PrioridadRepo, 
            T.Es_Shopping AS Sucursal_EsShopping, 
            T.Tipo_Sucursal AS Sucursal_tTipoSucursal, 
            T.Tope_Stock_Central_Mostrar AS Sucursal_TopeStockCentralMostrar, 
            T.Tope_Stock_Mostrar AS Sucursal_TopeStockMostrar, 
            T.Usa_Cuotas_Internas AS Sucursal_UsaCuotasInternas, 
            T.ID_Sucursal_Prespuesto_outlet AS Sucursal_IDSucursalPrespuestoOutlet, 
            T.ID_Direccion AS Sucursal_IDDireccion, 
            T.ID_Empresa AS Sucursal_IDEmpresa, 
            T.ID_Zona AS Sucursal_IDZona, 
            T.ID_Imagen AS Sucursal_IDImagen, 
            T.ID_Deposito_Ventas AS Sucursal_IDDepositoVentas, 
            T.Mensaje_Pantalla AS Sucursal_MensajePantalla, 
            T.Mensaje_Impresion AS Sucursal_MensajeImpresion, 
            T.Usr_Creacion AS Sucursal_UsrCreacion, 
            T.Fecha_Creacion AS Sucursal_FechaCreacion, 
            T.Usr_Modificacion AS Sucursal_UsrModificacion, 
            T.Fecha_Modificacion AS Sucursal_FechaModificacion, 
            T.Dato1 AS Sucursal_Dato1, 
            T.Dato2 AS Sucursal_Dato2, 
            T.Dato3 AS Sucursal_Dato3, 
            T.Dato4 AS Sucursal_Dato4, 
            T.Dato5 AS Sucursal_Dato5, 
            T.Dato6 AS Sucursal_Dato6, 
            T.Row_Version AS Sucursal_RowVersion, 
            T.Borrado AS Sucursal_Borrado, 
            T.Cod_Valid_TC AS Sucursal_CodigoValidacionTC, 
            T.Cont_Nro_Aux AS [Sucursal.Cont_Nro_Aux], 
            T.Cont_Nro_CC AS [Sucursal.Cont_Nro_CC], 
            T.Prioridad_Entrega AS Sucursal_PrioridadEntrega, 
            T.Telefono1 AS Sucursal_Telefono1, 
            T.Telefono2 AS Sucursal_Telefono2, 
            T.Descripcion_Abreviada AS Sucursal_DescripcionAbreviada, 
            T.ID_Deposito_Transferencias AS Sucursal_IDDepositoTransferencias, 
            T.Es_Consignacion AS Sucursal_EsConsignacion, 
            T.ID_Imagen_Reportes AS Sucursal_IDImagenReportes, 
            T.Ubicacion_Latitud AS Sucursal_UbicacionLatitud, 
            T.Ubicacion_Longitud AS Sucursal_UbicacionLongitud, 
            True AS _from0
        FROM MileLioModelStoreContainer.Sucursal AS T
    ) AS T1");
            // The key joins the container name and the set name, giving
            // MileLioEntities.SucursalSet. The value is the full query text built above. The key
            // and the constructed type [MileLioModel.Sucursal] together tie this text to one
            // extent, so both must change together if the set is renamed.
            return new KeyValuePair<string, string>("MileLioEntities.SucursalSet", builder2.ToString());
        }
        
        /// <summary>
        /// Mapping View for Extent [MileLioEntities].[SucursalDatosSet]
        /// </summary>
        private KeyValuePair<string, string> GetView379() {
            // Store column names are taken exactly as the table has them, including the lowercase
            // superficie and the uppercase ID_USUARIO_ENCARGADO, while the aliases follow one
            // uniform pattern. The outer constructor reads only the aliases. So a store column
            // rename touches only the left side of its AS, and a property rename touches only the
            // alias and its T1 reference. ID_Sucursal is passed through as a plain value; the view
            // does no join to the Sucursal table.
            return new KeyValuePair<string, string>("MileLioEntities.SucursalDatosSet", @"
    SELECT VALUE -- Constructing SucursalDatosSet
        [MileLioModel.SucursalDatos](T1.SucursalDatos_IDSucursalDatos, T1.SucursalDatos_PromedioCantEncargados, T1.SucursalDatos_PromedioCantVendedores, T1.SucursalDatos_VigenciaHasta, T1.SucursalDatos_Superficie, T1.SucursalDatos_IDSucursal, T1.SucursalDatos_IDUsuarioEncargado, T1.SucursalDatos_UsrCreacion, T1.SucursalDatos_FechaCreacion, T1.SucursalDatos_UsrModificacion, T1.SucursalDatos_FechaModificacion, T1.SucursalDatos_Dato1, T1.SucursalDatos_Dato2, T1.SucursalDatos_Dato3, T1.SucursalDatos_Dato4, T1.SucursalDatos_Dato5, T1.SucursalDatos_Dato6, T1.SucursalDatos_RowVersion)
    FROM (
        SELECT 
            T.ID_Sucursal_Datos AS SucursalDatos_IDSucursalDatos, 
            T.Promedio_Cant_Encargados AS SucursalDatos_PromedioCantEncargados, 
            T.Promedio_Cant_Vendedores AS SucursalDatos_PromedioCantVendedores, 
            T.Vigencia_Hasta AS SucursalDatos_VigenciaHasta, 
            T.superficie AS SucursalDatos_Superficie, 
            T.ID_Sucursal AS SucursalDatos_IDSucursal, 
            T.ID_USUARIO_ENCARGADO AS SucursalDatos_IDUsuarioEncargado, 
            T.Usr_Creacion AS SucursalDatos_UsrCreacion, 
            T.Fecha_Creacion AS SucursalDatos_FechaCreacion, 
            T.Usr_Modificacion AS SucursalDatos_UsrModificacion, 
            T.Fecha_Modificacion AS SucursalDatos_FechaModificacion, 
            T.Dato1 AS SucursalDatos_Dato1, 
            T.Dato2 AS SucursalDatos_Dato2, 
            T.Dato3 AS SucursalDatos_Dato3, 
            T.Dato4 AS SucursalDatos_Dato4, 
            T.Dato5 AS SucursalDatos_Dato5, 
            T.Dato6 AS SucursalDatos_Dato6, 
            T.Row_Version AS SucursalDatos_RowVersion, 
            True AS _from0
        FROM MileLioModelStoreContainer.Sucursal_Datos AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Mapping View for Extent [MileLioEntities].[SucursalEmpleadosFijosSet]
        /// </summary>
        private KeyValuePair<string, string> GetView380() {
            // ID_Sucursal and ID_Empleado come through as plain scalar arguments, so the link to
            // SucursalSet and to employees exists only as foreign key values. IDTipoEmpleado and
            // FechaComienzoCargo sit after RowVersion in both lists. The constructor order is what
            // counts: if a property is added to this type, its argument goes at its declared
            // position, not simply at the end.
            return new KeyValuePair<string, string>("MileLioEntities.SucursalEmpleadosFijosSet", @"
    SELECT VALUE -- Constructing SucursalEmpleadosFijosSet
        [MileLioModel.SucursalEmpleadosFijos](T1.SucursalEmpleadosFijos_IDSucursalEmplFijos, T1.SucursalEmpleadosFijos_IDSucursal, T1.SucursalEmpleadosFijos_IDEmpleado, T1.SucursalEmpleadosFijos_Comentarios, T1.SucursalEmpleadosFijos_UsrCreacion, T1.SucursalEmpleadosFijos_FechaCreacion, T1.SucursalEmpleadosFijos_UsrModificacion, T1.SucursalEmpleadosFijos_FechaModificacion, T1.SucursalEmpleadosFijos_RowVersion, T1.SucursalEmpleadosFijos_IDTipoEmpleado, T1.SucursalEmpleadosFijos_FechaComienzoCargo)
    FROM (
        SELECT 
            T.ID_Sucursal_Empl_Fijos AS SucursalEmpleadosFijos_IDSucursalEmplFijos, 
            T.ID_Sucursal AS SucursalEmpleadosFijos_IDSucursal, 
            T.ID_Empleado AS SucursalEmpleadosFijos_IDEmpleado, 
            T.Comentarios AS SucursalEmpleadosFijos_Comentarios, 
            T.Usr_Creacion AS SucursalEmpleadosFijos_UsrCreacion, 
            T.Fecha_Creacion AS SucursalEmpleadosFijos_FechaCreacion, 
            T.Usr_Modificacion AS SucursalEmpleadosFijos_UsrModificacion, 
            T.Fecha_Modificacion AS SucursalEmpleadosFijos_FechaModificacion, 
            T.Row_Version AS SucursalEmpleadosFijos_RowVersion, 
            T.ID_Tipo_Empleado AS SucursalEmpleadosFijos_IDTipoEmpleado, 
            T.Fecha_Comienzo_Cargo AS SucursalEmpleadosFijos_FechaComienzoCargo, 
            True AS _from0
        FROM MileLioModelStoreContainer.Sucursal_Empleados_Fijos AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Mapping View for Extent [MileLioEntities].[SucursalNumeradorDocSet]
        /// </summary>
        private KeyValuePair<string, string> GetView381() {
            // This view and the employee view above have no Dato1 to Dato6 columns. A neighbouring
            // query copied as a template needs those lines removed here, or the constructor gets
            // more arguments than the type has properties. ES_TEMPORAL is uppercase in the store
            // and maps to SucursalNumeradorDoc_EsTemporal. Serie_Int and Numero_Int are read as
            // stored values; nothing in this view increments or computes them.
            return new KeyValuePair<string, string>("MileLioEntities.SucursalNumeradorDocSet", @"
    SELECT VALUE -- Constructing SucursalNumeradorDocSet
        [MileLioModel.SucursalNumeradorDoc](T1.SucursalNumeradorDoc_IDNumeradorSucursal, T1.SucursalNumeradorDoc_IDTipoDocumento, T1.SucursalNumeradorDoc_IDSucursal, T1.SucursalNumeradorDoc_EsTemporal, T1.SucursalNumeradorDoc_SerieInt, T1.SucursalNumeradorDoc_NumeroInt, T1.SucursalNumeradorDoc_UsrCreacion, T1.SucursalNumeradorDoc_FechaCreacion, T1.SucursalNumeradorDoc_UsrModificacion, T1.SucursalNumeradorDoc_FechaModificacion, T1.SucursalNumeradorDoc_RowVersion)
    FROM (
        SELECT 
            T.ID_Numerador_Sucursal AS SucursalNumeradorDoc_IDNumeradorSucursal, 
            T.ID_Tipo_Documento AS SucursalNumeradorDoc_IDTipoDocumento, 
            T.ID_Sucursal AS SucursalNumeradorDoc_IDSucursal, 
            T.ES_TEMPORAL AS SucursalNumeradorDoc_EsTemporal, 
            T.Serie_Int AS SucursalNumeradorDoc_SerieInt, 
            T.Numero_Int AS SucursalNumeradorDoc_NumeroInt, 
            T.Usr_Creacion AS SucursalNumeradorDoc_UsrCreacion, 
            T.Fecha_Creacion AS SucursalNumeradorDoc_FechaCreacion, 
            T.Usr_Modificacion AS SucursalNumeradorDoc_UsrModificacion, 
            T.Fecha_Modificacion AS SucursalNumeradorDoc_FechaModificacion, 
            T.Row_Version AS SucursalNumeradorDoc_RowVersion, 
            True AS _from0
        FROM MileLioModelStoreContainer.Sucursal_Numerador_Doc AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Mapping View for Extent [MileLioEntities].[SurtidoSet]
        /// </summary>
        private KeyValuePair<string, string> GetView382() {
            // The store spells the checker columns ID_Usuario_Controler1 and
            // ID_Usuario_Controler2, while the aliases use Controlador. The column side must match
            // the table, and the alias side must match the T1 references in the constructor. A
            // rename has to follow that split, or the query names a column or alias that does not
            // exist. These two arguments come last, after RowVersion.
            return new KeyValuePair<string, string>("MileLioEntities.SurtidoSet", @"
    SELECT VALUE -- Constructing SurtidoSet
        [MileLioModel.Surtido](T1.Surtido_IDSurtido, T1.Surtido_Fecha, T1.Surtido_Numero, T1.Surtido_IDUsuarioAsignado, T1.Surtido_UsrCreacion, T1.Surtido_FechaCreacion, T1.Surtido_UsrModificacion, T1.Surtido_FechaModificacion, T1.Surtido_Dato1, T1.Surtido_Dato2, T1.Surtido_Dato3, T1.Surtido_Dato4, T1.Surtido_Dato5, T1.Surtido_Dato6, T1.Surtido_RowVersion, T1.Surtido_IDUsuarioControlador1, T1.Surtido_IDUsuarioControlador2)
    FROM (
        SELECT 
            T.ID_Surtido AS Surtido_IDSurtido, 
            T.Fecha AS Surtido_Fecha, 
            T.Numero AS Surtido_Numero, 
            T.ID_Usuario_Asignado AS Surtido_IDUsuarioAsignado, 
            T.Usr_Creacion AS Surtido_UsrCreacion, 
            T.Fecha_Creacion AS Surtido_FechaCreacion, 
            T.Usr_Modificacion AS Surtido_UsrModificacion, 
            T.Fecha_Modificacion AS Surtido_FechaModificacion, 
            T.Dato1 AS Surtido_Dato1, 
            T.Dato2 AS Surtido_Dato2, 
            T.Dato3 AS Surtido_Dato3, 
            T.Dato4 AS Surtido_Dato4, 
            T.Dato5 AS Surtido_Dato5, 
            T.Dato6 AS Surtido_Dato6, 
            T.Row_Version AS Surtido_RowVersion, 
            T.ID_Usuario_Controler1 AS Surtido_IDUsuarioControlador1, 
            T.ID_Usuario_Controler2 AS Surtido_IDUsuarioControlador2, 
            True AS _from0
        FROM MileLioModelStoreContainer.Surtido AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Mapping View for Extent [MileLioEntities].[SurtidoLineaSet]
        /// </summary>
        private KeyValuePair<string, string> GetView383() {
            // ID_Surtido is the last constructor argument, after RowVersion. It links each line to
            // its Surtido by value only, since the view reads Surtido_Linea alone. Cantidad and
            // Cantidad_Confirmadas are copied unchanged, so any rule relating confirmed to
            // requested quantities is not enforced here. Orden is likewise a stored value, and the
            // query imposes no sort order on the rows.
            return new KeyValuePair<string, string>("MileLioEntities.SurtidoLineaSet", @"
    SELECT VALUE -- Constructing SurtidoLineaSet
        [MileLioModel.SurtidoLinea](T1.SurtidoLinea_IDSurtidoLinea, T1.SurtidoLinea_Orden, T1.SurtidoLinea_Cantidad, T1.SurtidoLinea_CantidadConfirmadas, T1.SurtidoLinea_IDCarton, T1.SurtidoLinea_IDSKUEmpresa, T1.SurtidoLinea_IDDepositoUbicacion, T1.SurtidoLinea_UsrCreacion, T1.SurtidoLinea_FechaCreacion, T1.SurtidoLinea_UsrModificacion, T1.SurtidoLinea_FechaModificacion, T1.SurtidoLinea_Dato1, T1.SurtidoLinea_Dato2, T1.SurtidoLinea_Dato3, T1.SurtidoLinea_Dato4, T1.SurtidoLinea_Dato5, T1.SurtidoLinea_Dato6, T1.SurtidoLinea_RowVersion, T1.SurtidoLinea_IDSurtido)
    FROM (
        SELECT 
            T.ID_Surtido_Linea AS SurtidoLinea_IDSurtidoLinea, 
            T.Orden AS SurtidoLinea_Orden, 
            T.Cantidad AS SurtidoLinea_Cantidad, 
            T.Cantidad_Confirmadas AS SurtidoLinea_CantidadConfirmadas, 
            T.ID_Carton AS SurtidoLinea_IDCarton, 
            T.ID_SKU_Empresa AS SurtidoLinea_IDSKUEmpresa, 
            T.ID_Deposito_Ubicacion AS SurtidoLinea_IDDepositoUbicacion, 
            T.Usr_Creacion AS SurtidoLinea_UsrCreacion, 
            T.Fecha_Creacion AS SurtidoLinea_FechaCreacion, 
            T.Usr_Modificacion AS SurtidoLinea_UsrModificacion, 
            T.Fecha_Modificacion AS SurtidoLinea_FechaModificacion, 
            T.Dato1 AS SurtidoLinea_Dato1, 
            T.Dato2 AS SurtidoLinea_Dato2, 
            T.Dato3 AS SurtidoLinea_Dato3, 
            T.Dato4 AS SurtidoLinea_Dato4, 
            T.Dato5 AS SurtidoLinea_Dato5, 
            T.Dato6 AS SurtidoLinea_Dato6, 
            T.Row_Version AS SurtidoLinea_RowVersion, 
            T.ID_Surtido AS SurtidoLinea_IDSurtido, 
            True AS _from0
        FROM MileLioModelStoreContainer.Surtido_Linea AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Mapping View for Extent [MileLioEntities].[TalleSet]
        /// </summary>
        private KeyValuePair<string, string> GetView384() {
            // Valor_1, Valor_2 and Valor_3 lose their underscores in the aliases, for example
            // Valor_1 becomes Talle_Valor1. A search for the store name therefore will not find
            // the alias. Borrado is mapped as an ordinary property, not used as a filter, so every
            // Talle row reaches the entity set.
            return new KeyValuePair<string, string>("MileLioEntities.TalleSet", @"
    SELECT VALUE -- Constructing TalleSet
        [MileLioModel.Talle](T1.Talle_IDTalle, T1.Talle_Codigo, T1.Talle_Valor1, T1.Talle_Valor2, T1.Talle_Valor3, T1.Talle_Orden, T1.Talle_UsrCreacion, T1.Talle_FechaCreacion, T1.Talle_UsrModificacion, T1.Talle_FechaModificacion, T1.Talle_Dato1, T1.Talle_Dato2, T1.Talle_Dato3, T1.Talle_Dato4, T1.Talle_Dato5, T1.Talle_Dato6, T1.Talle_RowVersion, T1.Talle_Borrado)
    FROM (
        SELECT 
            T.ID_Talle AS Talle_IDTalle, 
            T.Codigo AS Talle_Codigo, 
            T.Valor_1 AS Talle_Valor1, 
            T.Valor_2 AS Talle_Valor2, 
            T.Valor_3 AS Talle_Valor3, 
            T.Orden AS Talle_Orden, 
            T.Usr_Creacion AS Talle_UsrCreacion, 
            T.Fecha_Creacion AS Talle_FechaCreacion, 
            T.Usr_Modificacion AS Talle_UsrModificacion, 
            T.Fecha_Modificacion AS Talle_FechaModificacion, 
            T.Dato1 AS Talle_Dato1, 
            T.Dato2 AS Talle_Dato2, 
            T.Dato3 AS Talle_Dato3, 
            T.Dato4 AS Talle_Dato4, 
            T.Dato5 AS Talle_Dato5, 
            T.Dato6 AS Talle_Dato6, 
            T.Row_Version AS Talle_RowVersion, 
            T.Borrado AS Talle_Borrado, 
            True AS _from0
        FROM MileLioModelStoreContainer.Talle AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Mapping View for Extent [MileLioEntities].[TalleriaProductoSet]
        /// </summary>
        private KeyValuePair<string, string> GetView385() {
            // The table name Talleria_Producto and the entity name TalleriaProducto differ only by
            // the underscore. The key column ID_Talleria keeps its short form in the alias suffix,
            // giving TalleriaProducto_IDTalleria. Nombre and Descripcion are passed through
            // unchanged, and the list ends with RowVersion because this type has no Borrado
            // property.
            return new KeyValuePair<string, string>("MileLioEntities.TalleriaProductoSet", @"
    SELECT VALUE -- Constructing TalleriaProductoSet
        [MileLioModel.TalleriaProducto](T1.TalleriaProducto_IDTalleria, T1.TalleriaProducto_Nombre, T1.TalleriaProducto_Descripcion, T1.TalleriaProducto_UsrCreacion, T1.TalleriaProducto_FechaCreacion, T1.TalleriaProducto_UsrModificacion, T1.TalleriaProducto_FechaModificacion, T1.TalleriaProducto_Dato1, T1.TalleriaProducto_Dato2, T1.TalleriaProducto_Dato3, T1.TalleriaProducto_Dato4, T1.TalleriaProducto_Dato5, T1.TalleriaProducto_Dato6, T1.TalleriaProducto_RowVersion)
    FROM (
        SELECT 
            T.ID_Talleria AS TalleriaProducto_IDTalleria, 
            T.Nombre AS TalleriaProducto_Nombre, 
            T.Descripcion AS TalleriaProducto_Descripcion, 
            T.Usr_Creacion AS TalleriaProducto_UsrCreacion, 
            T.Fecha_Creacion AS TalleriaProducto_FechaCreacion, 
            T.Usr_Modificacion AS TalleriaProducto_UsrModificacion, 
            T.Fecha_Modificacion AS TalleriaProducto_FechaModificacion, 
            T.Dato1 AS TalleriaProducto_Dato1, 
            T.Dato2 AS TalleriaProducto_Dato2, 
            T.Dato3 AS TalleriaProducto_Dato3, 
            T.Dato4 AS TalleriaProducto_Dato4, 
            T.Dato5 AS TalleriaProducto_Dato5, 
            T.Dato6 AS TalleriaProducto_Dato6, 
            T.Row_Version AS TalleriaProducto_RowVersion, 
            True AS _from0
        FROM MileLioModelStoreContainer.Talleria_Producto AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Mapping View for Extent [MileLioEntities].[TarjetaCreditoSet]
        /// </summary>
        private KeyValuePair<string, string> GetView386() {
            // Tipo becomes the alias TarjetaCredito_tTipo, the same t-prefixed form Sucursal uses
            // for Tipo_Sucursal; the name stays as it is. ID_CLIENTE is uppercase in the store and
            // is the final constructor argument, after Borrado. Costo_Transaccion is a stored
            // value passed through with no calculation. Rows with any Borrado value are included.
            return new KeyValuePair<string, string>("MileLioEntities.TarjetaCreditoSet", @"
    SELECT VALUE -- Constructing TarjetaCreditoSet
        [MileLioModel.TarjetaCredito](T1.TarjetaCredito_IDTarjetaCredito, T1.TarjetaCredito_Nombre, T1.TarjetaCredito_Codigo, T1.TarjetaCredito_IDFinanciera, T1.TarjetaCredito_IDImagen, T1.TarjetaCredito_tTipo, T1.TarjetaCredito_CostoTransaccion, T1.TarjetaCredito_UsrCreacion, T1.TarjetaCredito_FechaCreacion, T1.TarjetaCredito_UsrModificacion, T1.TarjetaCredito_FechaModificacion, T1.TarjetaCredito_Dato1, T1.TarjetaCredito_Dato2, T1.TarjetaCredito_Dato3, T1.TarjetaCredito_Dato4, T1.TarjetaCredito_Dato5, T1.TarjetaCredito_Dato6, T1.TarjetaCredito_RowVersion, T1.TarjetaCredito_Borrado, T1.TarjetaCredito_IDCliente)
    FROM (
        SELECT 
            T.ID_Tarjeta_Credito AS TarjetaCredito_IDTarjetaCredito, 
            T.Nombre AS TarjetaCredito_Nombre, 
            T.Codigo AS TarjetaCredito_Codigo, 
            T.ID_Financiera AS TarjetaCredito_IDFinanciera, 
            T.ID_Imagen AS TarjetaCredito_IDImagen, 
            T.Tipo AS TarjetaCredito_tTipo, 
            T.Costo_Transaccion AS TarjetaCredito_CostoTransaccion, 
            T.Usr_Creacion AS TarjetaCredito_UsrCreacion, 
            T.Fecha_Creacion AS TarjetaCredito_FechaCreacion, 
            T.Usr_Modificacion AS TarjetaCredito_UsrModificacion, 
            T.Fecha_Modificacion AS TarjetaCredito_FechaModificacion, 
            T.Dato1 AS TarjetaCredito_Dato1, 
            T.Dato2 AS TarjetaCredito_Dato2, 
            T.Dato3 AS TarjetaCredito_Dato3, 
            T.Dato4 AS TarjetaCredito_Dato4, 
            T.Dato5 AS TarjetaCredito_Dato5, 
            T.Dato6 AS TarjetaCredito_Dato6, 
            T.Row_Version AS TarjetaCredito_RowVersion, 
            T.Borrado AS TarjetaCredito_Borrado, 
            T.ID_CLIENTE AS TarjetaCredito_IDCliente, 
            True AS _from0
        FROM MileLioModelStoreContainer.Tarjeta_Credito AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Mapping View for Extent [MileLioEntities].[TarjetaFidelizacionSet]
        /// </summary>
        private KeyValuePair<string, string> GetView387() {
            // Tasa_Conversion_ML_Puntos and Tasa_Conversion_Puntos_ML are two separate columns,
            // and the view does not derive one from the other. Keeping the pair consistent depends
            // on whatever writes the table. ID_Empresa is passed as a scalar. As in Talle and
            // TarjetaCredito, Borrado is the last constructor argument and is not applied as a
            // filter.
            return new KeyValuePair<string, string>("MileLioEntities.TarjetaFidelizacionSet", @"
    SELECT VALUE -- Constructing TarjetaFidelizacionSet
        [MileLioModel.TarjetaFidelizacion](T1.TarjetaFidelizacion_IDTarjetaFidelizacion, T1.TarjetaFidelizacion_Nombre, T1.TarjetaFidelizacion_IDEmpresa, T1.TarjetaFidelizacion_TasaConversionMLPuntos, T1.TarjetaFidelizacion_TasaConversionPuntosML, T1.TarjetaFidelizacion_UsrCreacion, T1.TarjetaFidelizacion_FechaCreacion, T1.TarjetaFidelizacion_UsrModificacion, T1.TarjetaFidelizacion_FechaModificacion, T1.TarjetaFidelizacion_Dato1, T1.TarjetaFidelizacion_Dato2, T1.TarjetaFidelizacion_Dato3, T1.TarjetaFidelizacion_Dato4, T1.TarjetaFidelizacion_Dato5, T1.TarjetaFidelizacion_Dato6, T1.TarjetaFidelizacion_RowVersion, T1.TarjetaFidelizacion_Borrado)
    FROM (
        SELECT 
            T.ID_Tarjeta_Fidelizacion AS TarjetaFidelizacion_IDTarjetaFidelizacion, 
            T.Nombre AS TarjetaFidelizacion_Nombre, 
            T.ID_Empresa AS TarjetaFidelizacion_IDEmpresa, 
            T.Tasa_Conversion_ML_Puntos AS TarjetaFidelizacion_TasaConversionMLPuntos, 
            T.Tasa_Conversion_Puntos_ML AS TarjetaFidelizacion_TasaConversionPuntosML, 
            T.Usr_Creacion AS TarjetaFidelizacion_UsrCreacion, 
            T.Fecha_Creacion AS TarjetaFidelizacion_FechaCreacion, 
            T.Usr_Modificacion AS TarjetaFidelizacion_UsrModificacion, 
            T.Fecha_Modificacion AS TarjetaFidelizacion_FechaModificacion, 
            T.Dato1 AS TarjetaFidelizacion_Dato1, 
            T.Dato2 AS TarjetaFidelizacion_Dato2, 
            T.Dato3 AS TarjetaFidelizacion_Dato3, 
            T.Dato4 AS TarjetaFidelizacion_Dato4, 
            T.Dato5 AS TarjetaFidelizacion_Dato5, 
            T.Dato6 AS TarjetaFidelizacion_Dato6, 
            T.Row_Version AS TarjetaFidelizacion_RowVersion, 
            T.Borrado AS TarjetaFidelizacion_Borrado, 
            True AS _from0
        FROM MileLioModelStoreContainer.Tarjeta_Fidelizacion AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Mapping View for Extent [MileLioEntities].[TemporadaSet]
        /// </summary>
        private KeyValuePair<string, string> GetView388() {
            // Temporada uses an Activo column rather than Borrado, and it is the final constructor
            // argument, after RowVersion. The query has no WHERE clause, so inactive seasons are
            // returned along with active ones. Excluding them is left to queries run against
            // TemporadaSet.
            return new KeyValuePair<string, string>("MileLioEntities.TemporadaSet", @"
    SELECT VALUE -- Constructing TemporadaSet
        [MileLioModel.Temporada](T1.Temporada_IDTemporada, T1.Temporada_Nombre, T1.Temporada_Codigo, T1.Temporada_UsrCreacion, T1.Temporada_FechaCreacion, T1.Temporada_UsrModificacion, T1.Temporada_FechaModificacion, T1.Temporada_Dato1, T1.Temporada_Dato2, T1.Temporada_Dato3, T1.Temporada_Dato4, T1.Temporada_Dato5, T1.Temporada_Dato6, T1.Temporada_RowVersion, T1.Temporada_Activo)
    FROM (
        SELECT 
            T.ID_Temporada AS Temporada_IDTemporada, 
            T.Nombre AS Temporada_Nombre, 
            T.Codigo AS Temporada_Codigo, 
            T.Usr_Creacion AS Temporada_UsrCreacion, 
            T.Fecha_Creacion AS Temporada_FechaCreacion, 
            T.Usr_Modificacion AS Temporada_UsrModificacion, 
            T.Fecha_Modificacion AS Temporada_FechaModificacion, 
            T.Dato1 AS Temporada_Dato1, 
            T.Dato2 AS Temporada_Dato2, 
            T.Dato3 AS Temporada_Dato3, 
            T.Dato4 AS Temporada_Dato4, 
            T.Dato5 AS Temporada_Dato5, 
            T.Dato6 AS Temporada_Dato6, 
            T.Row_Version AS Temporada_RowVersion, 
            T.Activo AS Temporada_Activo, 
            True AS _from0
        FROM MileLioModelStoreContainer.Temporada AS T
    ) AS T1");
        }
    }
}
