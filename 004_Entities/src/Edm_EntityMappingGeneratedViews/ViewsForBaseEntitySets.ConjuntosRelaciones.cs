/*
 * Supplies Entity SQL query views for association sets of the MileLioEntities container. Each
 * method returns a pair whose key is the association set name and whose value is a query that
 * rebuilds that set's association instances from one table of MileLioModelStoreContainer. Every
 * query has the same layers: the innermost select renames two key columns, the next two layers
 * each wrap one key in CreateRef to point at the related entity set, and the outer SELECT VALUE
 * passes both references to the association type's constructor. The methods share no state and can
 * run in any order, since each only builds a new pair from literal strings.
 */
namespace Edm_EntityMappingGeneratedViews
{
    using System.Data.Metadata.Edm;
    using System.Data.Mapping;
    using System.Collections.Generic;
    
    /// <summary>
    /// Represents a container for pre-generated mapping views (mapping closures).
    /// </summary>
    public sealed partial class ViewsForBaseEntitySets4FBBF0CF202E42C60E8930949E8160AB2E5D7F6EC3DA121E17BFA128EC8CC087 : EntityViewContainer
    {
        /// <summary>
        /// Builds the view for Orden_Entrega_Parcial_UF, where each store row links one
        /// OrdenEntregaParcialSKU entity to one UnidadFisica entity.
        /// </summary>
        private KeyValuePair<string, string> GetView464()
        {
            // T1 adds the Unidad_Fisica reference and T2 passes it through unchanged while adding
            // the SKU reference, so both references reach T3. The constructor arguments are
            // positional, so their order must match the association's ends. The _from0 column is
            // projected in the innermost select, but no outer layer reads it.
            return new KeyValuePair<string, string>("MileLioEntities.Orden_Entrega_Parcial_UF", @"
    SELECT VALUE -- Constructing Orden_Entrega_Parcial_UF
        [MileLioModel.Orden_Entrega_Parcial_UF](T3.[Orden_Entrega_Parcial_UF.Orden_Entrega_Parcial_SKU], T3.[Orden_Entrega_Parcial_UF.Unidad_Fisica])
    FROM (
        SELECT -- Constructing Orden_Entrega_Parcial_SKU
            CreateRef(MileLioEntities.OrdenEntregaParcialSKUSet, row(T2.[Orden_Entrega_Parcial_UF.Orden_Entrega_Parcial_SKU.IDOrdenEntregaParcialSKU]), [MileLioModel.OrdenEntregaParcialSKU]) AS [Orden_Entrega_Parcial_UF.Orden_Entrega_Parcial_SKU], 
            T2.[Orden_Entrega_Parcial_UF.Unidad_Fisica]
        FROM (
            SELECT -- Constructing Unidad_Fisica
                T1.[Orden_Entrega_Parcial_UF.Orden_Entrega_Parcial_SKU.IDOrdenEntregaParcialSKU], 
                CreateRef(MileLioEntities.UnidadFisicaSet, row(T1.[Orden_Entrega_Parcial_UF.Unidad_Fisica.IDUnidadFisica]), [MileLioModel.UnidadFisica]) AS [Orden_Entrega_Parcial_UF.Unidad_Fisica]
            FROM (
                SELECT 
                    T.ID_Orden_Entrega_Parcial_SKU AS [Orden_Entrega_Parcial_UF.Orden_Entrega_Parcial_SKU.IDOrdenEntregaParcialSKU], 
                    T.ID_Unidad_Fisica AS [Orden_Entrega_Parcial_UF.Unidad_Fisica.IDUnidadFisica], 
                    True AS _from0
                FROM MileLioModelStoreContainer.Orden_Entrega_Parcial_UF AS T
            ) AS T1
        ) AS T2
    ) AS T3");
        }
        /// <summary>
        /// Builds the view for Plan_Pagos_Sucursal from a store table that pairs a payment plan key
        /// with a branch key.
        /// </summary>
        private KeyValuePair<string, string> GetView465()
        {
            // A store row with ID_Plan_Pagos 4 and ID_Sucursal 9 becomes
            // Plan_Pagos_Sucursal(reference to PlanPagosSet key 4, reference to SucursalSet key
            // 9). If a store column is renamed, only the innermost select needs to change, because
            // the outer layers use the aliases.
            return new KeyValuePair<string, string>("MileLioEntities.Plan_Pagos_Sucursal", @"
    SELECT VALUE -- Constructing Plan_Pagos_Sucursal
        [MileLioModel.Plan_Pagos_Sucursal](T3.[Plan_Pagos_Sucursal.Plan_Pagos], T3.[Plan_Pagos_Sucursal.Sucursal])
    FROM (
        SELECT -- Constructing Plan_Pagos
            CreateRef(MileLioEntities.PlanPagosSet, row(T2.[Plan_Pagos_Sucursal.Plan_Pagos.IDPlanPagos]), [MileLioModel.PlanPagos]) AS [Plan_Pagos_Sucursal.Plan_Pagos], 
            T2.[Plan_Pagos_Sucursal.Sucursal]
        FROM (
            SELECT -- Constructing Sucursal
                T1.[Plan_Pagos_Sucursal.Plan_Pagos.IDPlanPagos], 
                CreateRef(MileLioEntities.SucursalSet, row(T1.[Plan_Pagos_Sucursal.Sucursal.IDSucursal]), [MileLioModel.Sucursal]) AS [Plan_Pagos_Sucursal.Sucursal]
            FROM (
                SELECT 
                    T.ID_Plan_Pagos AS [Plan_Pagos_Sucursal.Plan_Pagos.IDPlanPagos], 
                    T.ID_Sucursal AS [Plan_Pagos_Sucursal.Sucursal.IDSucursal], 
                    True AS _from0
                FROM MileLioModelStoreContainer.Plan_Pagos_Sucursal AS T
            ) AS T1
        ) AS T2
    ) AS T3");
        }
        /// <summary>
        /// Builds the view for Producto_Empresa_Propiedades, which links ProductoEmpresa entities
        /// to PropiedadProducto entities.
        /// </summary>
        private KeyValuePair<string, string> GetView466()
        {
            // CreateRef takes the key as a row, so each single-column key is wrapped in row(...).
            // A composite key would need every key column in that row, in key order.
            return new KeyValuePair<string, string>("MileLioEntities.Producto_Empresa_Propiedades", @"
    SELECT VALUE -- Constructing Producto_Empresa_Propiedades
        [MileLioModel.Producto_Empresa_Propiedades](T3.[Producto_Empresa_Propiedades.Producto_Empresa], T3.[Producto_Empresa_Propiedades.Propiedad_Producto])
    FROM (
        SELECT -- Constructing Producto_Empresa
            CreateRef(MileLioEntities.ProductoEmpresaSet, row(T2.[Producto_Empresa_Propiedades.Producto_Empresa.IDProductoEmpresa]), [MileLioModel.ProductoEmpresa]) AS [Producto_Empresa_Propiedades.Producto_Empresa], 
            T2.[Producto_Empresa_Propiedades.Propiedad_Producto]
        FROM (
            SELECT -- Constructing Propiedad_Producto
                T1.[Producto_Empresa_Propiedades.Producto_Empresa.IDProductoEmpresa], 
                CreateRef(MileLioEntities.PropiedadProductoSet, row(T1.[Producto_Empresa_Propiedades.Propiedad_Producto.IDPropiedadProducto]), [MileLioModel.PropiedadProducto]) AS [Producto_Empresa_Propiedades.Propiedad_Producto]
            FROM (
                SELECT 
                    T.ID_Producto_Empresa AS [Producto_Empresa_Propiedades.Producto_Empresa.IDProductoEmpresa], 
                    T.ID_Propiedad_Producto AS [Producto_Empresa_Propiedades.Propiedad_Producto.IDPropiedadProducto], 
                    True AS _from0
                FROM MileLioModelStoreContainer.Producto_Empresa_Propiedades AS T
            ) AS T1
        ) AS T2
    ) AS T3");
        }
        /// <summary>
        /// Builds the view for Producto_Imagen, which links Imagen entities to Producto entities.
        /// </summary>
        private KeyValuePair<string, string> GetView467()
        {
            // The layers build the references in the opposite order from the constructor
            // arguments. T1 creates the Producto reference, which is the second argument, and T2
            // creates the Imagen reference, which is the first. The final SELECT VALUE restores
            // the argument order.
            return new KeyValuePair<string, string>("MileLioEntities.Producto_Imagen", @"
    SELECT VALUE -- Constructing Producto_Imagen
        [MileLioModel.Producto_Imagen](T3.[Producto_Imagen.Imagen], T3.[Producto_Imagen.Producto])
    FROM (
        SELECT -- Constructing Imagen
            CreateRef(MileLioEntities.ImagenSet, row(T2.[Producto_Imagen.Imagen.IDImagen]), [MileLioModel.Imagen]) AS [Producto_Imagen.Imagen], 
            T2.[Producto_Imagen.Producto]
        FROM (
            SELECT -- Constructing Producto
                T1.[Producto_Imagen.Imagen.IDImagen], 
                CreateRef(MileLioEntities.ProductoSet, row(T1.[Producto_Imagen.Producto.IDProducto]), [MileLioModel.Producto]) AS [Producto_Imagen.Producto]
            FROM (
                SELECT 
                    T.ID_Imagen AS [Producto_Imagen.Imagen.IDImagen], 
                    T.ID_Producto AS [Producto_Imagen.Producto.IDProducto], 
                    True AS _from0
                FROM MileLioModelStoreContainer.Producto_Imagen AS T
            ) AS T1
        ) AS T2
    ) AS T3");
        }
        /// <summary>
        /// Builds the view for Producto_Valores_Asignados, which links products to category values.
        /// </summary>
        private KeyValuePair<string, string> GetView468()
        {
            // ProductoSet is also the target in the Producto_Imagen view, so one entity set can be
            // referenced from several association views. Each view takes its key only from its own
            // store table.
            return new KeyValuePair<string, string>("MileLioEntities.Producto_Valores_Asignados", @"
    SELECT VALUE -- Constructing Producto_Valores_Asignados
        [MileLioModel.Producto_Valores_Asignados](T3.[Producto_Valores_Asignados.Producto], T3.[Producto_Valores_Asignados.Valor_Categoria])
    FROM (
        SELECT -- Constructing Producto
            CreateRef(MileLioEntities.ProductoSet, row(T2.[Producto_Valores_Asignados.Producto.IDProducto]), [MileLioModel.Producto]) AS [Producto_Valores_Asignados.Producto], 
            T2.[Producto_Valores_Asignados.Valor_Categoria]
        FROM (
            SELECT -- Constructing Valor_Categoria
                T1.[Producto_Valores_Asignados.Producto.IDProducto], 
                CreateRef(MileLioEntities.ValorCategoriaSet, row(T1.[Producto_Valores_Asignados.Valor_Categoria.IDValorCategoria]), [MileLioModel.ValorCategoria]) AS [Producto_Valores_Asignados.Valor_Categoria]
            FROM (
                SELECT 
                    T.ID_Producto AS [Producto_Valores_Asignados.Producto.IDProducto], 
                    T.ID_Valor_Categoria AS [Producto_Valores_Asignados.Valor_Categoria.IDValorCategoria], 
                    True AS _from0
                FROM MileLioModelStoreContainer.Producto_Valores_Asignados AS T
            ) AS T1
        ) AS T2
    ) AS T3");
        }
        /// <summary>
        /// Builds the view for Rol_Funcion, which links roles to functions.
        /// </summary>
        private KeyValuePair<string, string> GetView469()
        {
            // A row with ID_Funcion 3 and ID_Rol 7 becomes Rol_Funcion(reference to FuncionSet key
            // 3, reference to RolSet key 7). Because the function reference is the first argument,
            // swapping the aliases would attach each function key to the wrong end.
            return new KeyValuePair<string, string>("MileLioEntities.Rol_Funcion", @"
    SELECT VALUE -- Constructing Rol_Funcion
        [MileLioModel.Rol_Funcion](T3.[Rol_Funcion.Funcion], T3.[Rol_Funcion.Rol])
    FROM (
        SELECT -- Constructing Funcion
            CreateRef(MileLioEntities.FuncionSet, row(T2.[Rol_Funcion.Funcion.IDFuncion]), [MileLioModel.Funcion]) AS [Rol_Funcion.Funcion], 
            T2.[Rol_Funcion.Rol]
        FROM (
            SELECT -- Constructing Rol
                T1.[Rol_Funcion.Funcion.IDFuncion], 
                CreateRef(MileLioEntities.RolSet, row(T1.[Rol_Funcion.Rol.IDRol]), [MileLioModel.Rol]) AS [Rol_Funcion.Rol]
            FROM (
                SELECT 
                    T.ID_Funcion AS [Rol_Funcion.Funcion.IDFuncion], 
                    T.ID_Rol AS [Rol_Funcion.Rol.IDRol], 
                    True AS _from0
                FROM MileLioModelStoreContainer.Rol_Funcion AS T
            ) AS T1
        ) AS T2
    ) AS T3");
        }
        /// <summary>
        /// Builds the view for SKU_Empresa_Propiedades, which links PropiedadProducto entities to
        /// SKUEmpresa entities.
        /// </summary>
        private KeyValuePair<string, string> GetView470()
        {
            // Here Propiedad_Producto is the first constructor argument. In the
            // Producto_Empresa_Propiedades view the property end comes second, so the argument
            // order is specific to each association and cannot be copied between views.
            return new KeyValuePair<string, string>("MileLioEntities.SKU_Empresa_Propiedades", @"
    SELECT VALUE -- Constructing SKU_Empresa_Propiedades
        [MileLioModel.SKU_Empresa_Propiedades](T3.[SKU_Empresa_Propiedades.Propiedad_Producto], T3.[SKU_Empresa_Propiedades.SKU_Empresa])
    FROM (
        SELECT -- Constructing Propiedad_Producto
            CreateRef(MileLioEntities.PropiedadProductoSet, row(T2.[SKU_Empresa_Propiedades.Propiedad_Producto.IDPropiedadProducto]), [MileLioModel.PropiedadProducto]) AS [SKU_Empresa_Propiedades.Propiedad_Producto], 
            T2.[SKU_Empresa_Propiedades.SKU_Empresa]
        FROM (
            SELECT -- Constructing SKU_Empresa
                T1.[SKU_Empresa_Propiedades.Propiedad_Producto.IDPropiedadProducto], 
                CreateRef(MileLioEntities.SKUEmpresaSet, row(T1.[SKU_Empresa_Propiedades.SKU_Empresa.IDSKUEmpresa]), [MileLioModel.SKUEmpresa]) AS [SKU_Empresa_Propiedades.SKU_Empresa]
            FROM (
                SELECT 
                    T.ID_Propiedad_Producto AS [SKU_Empresa_Propiedades.Propiedad_Producto.IDPropiedadProducto], 
                    T.ID_SKU_Empresa AS [SKU_Empresa_Propiedades.SKU_Empresa.IDSKUEmpresa], 
                    True AS _from0
                FROM MileLioModelStoreContainer.SKU_Empresa_Propiedades AS T
            ) AS T1
        ) AS T2
    ) AS T3");
        }
        /// <summary>
        /// Builds the view for SKU_Imagen, which links images to SKUs.
        /// </summary>
        private KeyValuePair<string, string> GetView471()
        {
            // ImagenSet is also referenced by the Producto_Imagen view. The store column ID_SKU
            // becomes the SKU key IDSKU, and ID_Imagen becomes IDImagen.
            return new KeyValuePair<string, string>("MileLioEntities.SKU_Imagen", @"
    SELECT VALUE -- Constructing SKU_Imagen
        [MileLioModel.SKU_Imagen](T3.[SKU_Imagen.Imagen], T3.[SKU_Imagen.SKU])
    FROM (
        SELECT -- Constructing Imagen
            CreateRef(MileLioEntities.ImagenSet, row(T2.[SKU_Imagen.Imagen.IDImagen]), [MileLioModel.Imagen]) AS [SKU_Imagen.Imagen], 
            T2.[SKU_Imagen.SKU]
        FROM (
            SELECT -- Constructing SKU
                T1.[SKU_Imagen.Imagen.IDImagen], 
                CreateRef(MileLioEntities.SKUSet, row(T1.[SKU_Imagen.SKU.IDSKU]), [MileLioModel.SKU]) AS [SKU_Imagen.SKU]
            FROM (
                SELECT 
                    T.ID_Imagen AS [SKU_Imagen.Imagen.IDImagen], 
                    T.ID_SKU AS [SKU_Imagen.SKU.IDSKU], 
                    True AS _from0
                FROM MileLioModelStoreContainer.SKU_Imagen AS T
            ) AS T1
        ) AS T2
    ) AS T3");
        }
        /// <summary>
        /// Builds the view for SKU_Valores_Asignados, which links category values to SKUs.
        /// </summary>
        private KeyValuePair<string, string> GetView472()
        {
            // Valor_Categoria is the first argument and SKU the second. T1 builds the SKU
            // reference, and T2 wraps the category value key carried through from T1.
            return new KeyValuePair<string, string>("MileLioEntities.SKU_Valores_Asignados", @"
    SELECT VALUE -- Constructing SKU_Valores_Asignados
        [MileLioModel.SKU_Valores_Asignados](T3.[SKU_Valores_Asignados.Valor_Categoria], T3.[SKU_Valores_Asignados.SKU])
    FROM (
        SELECT -- Constructing Valor_Categoria
            CreateRef(MileLioEntities.ValorCategoriaSet, row(T2.[SKU_Valores_Asignados.Valor_Categoria.IDValorCategoria]), [MileLioModel.ValorCategoria]) AS [SKU_Valores_Asignados.Valor_Categoria], 
            T2.[SKU_Valores_Asignados.SKU]
        FROM (
            SELECT -- Constructing SKU
                T1.[SKU_Valores_Asignados.Valor_Categoria.IDValorCategoria], 
                CreateRef(MileLioEntities.SKUSet, row(T1.[SKU_Valores_Asignados.SKU.IDSKU]), [MileLioModel.SKU]) AS [SKU_Valores_Asignados.SKU]
            FROM (
                SELECT 
                    T.ID_Valor_Categoria AS [SKU_Valores_Asignados.Valor_Categoria.IDValorCategoria], 
                    T.ID_SKU AS [SKU_Valores_Asignados.SKU.IDSKU], 
                    True AS _from0
                FROM MileLioModelStoreContainer.SKU_Valores_Asignados AS T
            ) AS T1
        ) AS T2
    ) AS T3");
        }
        /// <summary>
        /// Builds the view for Talleria_Producto_Talle, which links TalleriaProducto entities to
        /// Talle entities.
        /// </summary>
        private KeyValuePair<string, string> GetView473()
        {
            // The store column ID_Talleria supplies the key IDTalleria of the TalleriaProducto
            // type. The reference targets TalleriaProductoSet, so the key name and the set name do
            // not follow the same pattern.
            return new KeyValuePair<string, string>("MileLioEntities.Talleria_Producto_Talle", @"
    SELECT VALUE -- Constructing Talleria_Producto_Talle
        [MileLioModel.Talleria_Producto_Talle](T3.[Talleria_Producto_Talle.Talleria_Producto], T3.[Talleria_Producto_Talle.Talle])
    FROM (
        SELECT -- Constructing Talleria_Producto
            CreateRef(MileLioEntities.TalleriaProductoSet, row(T2.[Talleria_Producto_Talle.Talleria_Producto.IDTalleria]), [MileLioModel.TalleriaProducto]) AS [Talleria_Producto_Talle.Talleria_Producto], 
            T2.[Talleria_Producto_Talle.Talle]
        FROM (
            SELECT -- Constructing Talle
                T1.[Talleria_Producto_Talle.Talleria_Producto.IDTalleria], 
                CreateRef(MileLioEntities.TalleSet, row(T1.[Talleria_Producto_Talle.Talle.IDTalle]), [MileLioModel.Talle]) AS [Talleria_Producto_Talle.Talle]
            FROM (
                SELECT 
                    T.ID_Talleria AS [Talleria_Producto_Talle.Talleria_Producto.IDTalleria], 
                    T.ID_Talle AS [Talleria_Producto_Talle.Talle.IDTalle], 
                    True AS _from0
                FROM MileLioModelStoreContainer.Talleria_Producto_Talle AS T
            ) AS T1
        ) AS T2
    ) AS T3");
        }
        /// <summary>
        /// Builds the view for Tipo_Medio_Pago_Sucursal, which links branches to payment method
        /// types.
        /// </summary>
        private KeyValuePair<string, string> GetView474()
        {
            // A row with ID_Sucursal 1 and ID_Tipo_Medio_Pago 6 becomes the association (reference
            // to SucursalSet key 1, reference to TipoMedioPagoSet key 6), with the branch end
            // first.
            return new KeyValuePair<string, string>("MileLioEntities.Tipo_Medio_Pago_Sucursal", @"
    SELECT VALUE -- Constructing Tipo_Medio_Pago_Sucursal
        [MileLioModel.Tipo_Medio_Pago_Sucursal](T3.[Tipo_Medio_Pago_Sucursal.Sucursal], T3.[Tipo_Medio_Pago_Sucursal.Tipo_Medio_Pago])
    FROM (
        SELECT -- Constructing Sucursal
            CreateRef(MileLioEntities.SucursalSet, row(T2.[Tipo_Medio_Pago_Sucursal.Sucursal.IDSucursal]), [MileLioModel.Sucursal]) AS [Tipo_Medio_Pago_Sucursal.Sucursal], 
            T2.[Tipo_Medio_Pago_Sucursal.Tipo_Medio_Pago]
        FROM (
            SELECT -- Constructing Tipo_Medio_Pago
                T1.[Tipo_Medio_Pago_Sucursal.Sucursal.IDSucursal], 
                CreateRef(MileLioEntities.TipoMedioPagoSet, row(T1.[Tipo_Medio_Pago_Sucursal.Tipo_Medio_Pago.IDTipoMedioPago]), [MileLioModel.TipoMedioPago]) AS [Tipo_Medio_Pago_Sucursal.Tipo_Medio_Pago]
            FROM (
                SELECT 
                    T.ID_Sucursal AS [Tipo_Medio_Pago_Sucursal.Sucursal.IDSucursal], 
                    T.ID_Tipo_Medio_Pago AS [Tipo_Medio_Pago_Sucursal.Tipo_Medio_Pago.IDTipoMedioPago], 
                    True AS _from0
                FROM MileLioModelStoreContainer.Tipo_Medio_Pago_Sucursal AS T
            ) AS T1
        ) AS T2
    ) AS T3");
        }
        /// <summary>
        /// Builds the view for Vale_Sucursal_Autorizada, whose two ends both point at Sucursal
        /// entities.
        /// </summary>
        private KeyValuePair<string, string> GetView475()
        {
            // Both ends use SucursalSet, so the column order alone decides direction.
            // ID_Sucursal_Origen feeds end Sucursal and ID_Sucursal_Autorizada feeds end
            // Sucursal1. A row with 2 and 5 gives Sucursal key 2 and Sucursal1 key 5. The end
            // prefixes in the aliases keep the two IDSucursal columns from colliding.
            return new KeyValuePair<string, string>("MileLioEntities.Vale_Sucursal_Autorizada", @"
    SELECT VALUE -- Constructing Vale_Sucursal_Autorizada
        [MileLioModel.Vale_Sucursal_Autorizada](T3.[Vale_Sucursal_Autorizada.Sucursal], T3.[Vale_Sucursal_Autorizada.Sucursal1])
    FROM (
        SELECT -- Constructing Sucursal
            CreateRef(MileLioEntities.SucursalSet, row(T2.[Vale_Sucursal_Autorizada.Sucursal.IDSucursal]), [MileLioModel.Sucursal]) AS [Vale_Sucursal_Autorizada.Sucursal], 
            T2.[Vale_Sucursal_Autorizada.Sucursal1]
        FROM (
            SELECT -- Constructing Sucursal1
                T1.[Vale_Sucursal_Autorizada.Sucursal.IDSucursal], 
                CreateRef(MileLioEntities.SucursalSet, row(T1.[Vale_Sucursal_Autorizada.Sucursal1.IDSucursal]), [MileLioModel.Sucursal]) AS [Vale_Sucursal_Autorizada.Sucursal1]
            FROM (
                SELECT 
                    T.ID_Sucursal_Origen AS [Vale_Sucursal_Autorizada.Sucursal.IDSucursal], 
                    T.ID_Sucursal_Autorizada AS [Vale_Sucursal_Autorizada.Sucursal1.IDSucursal], 
                    True AS _from0
                FROM MileLioModelStoreContainer.Vale_Sucursal_Autorizada AS T
            ) AS T1
        ) AS T2
    ) AS T3");
        }
        /// <summary>
        /// Builds the view for Cliente_Retail_Direccion, which links retail clients to addresses.
        /// </summary>
        private KeyValuePair<string, string> GetView476()
        {
            // The client reference points into ClienteSet but is typed as ClienteRetail. The same
            // set is referenced as Empleado in other views here, so the type argument fixes the
            // kind of entity each end refers to.
            return new KeyValuePair<string, string>("MileLioEntities.Cliente_Retail_Direccion", @"
    SELECT VALUE -- Constructing Cliente_Retail_Direccion
        [MileLioModel.Cliente_Retail_Direccion](T3.[Cliente_Retail_Direccion.Cliente_Retail], T3.[Cliente_Retail_Direccion.Direccion])
    FROM (
        SELECT -- Constructing Cliente_Retail
            CreateRef(MileLioEntities.ClienteSet, row(T2.[Cliente_Retail_Direccion.Cliente_Retail.IDCliente]), [MileLioModel.ClienteRetail]) AS [Cliente_Retail_Direccion.Cliente_Retail], 
            T2.[Cliente_Retail_Direccion.Direccion]
        FROM (
            SELECT -- Constructing Direccion
                T1.[Cliente_Retail_Direccion.Cliente_Retail.IDCliente], 
                CreateRef(MileLioEntities.DireccionSet, row(T1.[Cliente_Retail_Direccion.Direccion.IDDireccion]), [MileLioModel.Direccion]) AS [Cliente_Retail_Direccion.Direccion]
            FROM (
                SELECT 
                    T.ID_Cliente AS [Cliente_Retail_Direccion.Cliente_Retail.IDCliente], 
                    T.ID_Direccion AS [Cliente_Retail_Direccion.Direccion.IDDireccion], 
                    True AS _from0
                FROM MileLioModelStoreContainer.Cliente_Retail_Direccion AS T
            ) AS T1
        ) AS T2
    ) AS T3");
        }
        /// <summary>
        /// Builds the view for Empleado_Area, which links areas to employees.
        /// </summary>
        private KeyValuePair<string, string> GetView477()
        {
            // The employee end takes its key from ID_Cliente, renamed IDCliente, and references
            // ClienteSet typed as Empleado. The key name follows the set, not the Empleado type.
            return new KeyValuePair<string, string>("MileLioEntities.Empleado_Area", @"
    SELECT VALUE -- Constructing Empleado_Area
        [MileLioModel.Empleado_Area](T3.[Empleado_Area.Area], T3.[Empleado_Area.Empleado])
    FROM (
        SELECT -- Constructing Area
            CreateRef(MileLioEntities.AreaSet, row(T2.[Empleado_Area.Area.IDArea]), [MileLioModel.Area]) AS [Empleado_Area.Area], 
            T2.[Empleado_Area.Empleado]
        FROM (
            SELECT -- Constructing Empleado
                T1.[Empleado_Area.Area.IDArea], 
                CreateRef(MileLioEntities.ClienteSet, row(T1.[Empleado_Area.Empleado.IDCliente]), [MileLioModel.Empleado]) AS [Empleado_Area.Empleado]
            FROM (
                SELECT 
                    T.ID_Area AS [Empleado_Area.Area.IDArea], 
                    T.ID_Cliente AS [Empleado_Area.Empleado.IDCliente], 
                    True AS _from0
                FROM MileLioModelStoreContainer.Empleado_Area AS T
            ) AS T1
        ) AS T2
    ) AS T3");
        }
        /// <summary>
        /// Builds the view for Surtido_Pedido, which links orders to Surtido entities.
        /// </summary>
        private KeyValuePair<string, string> GetView478()
        {
            // The order reference points into DocumentoSet typed as Pedido, using ID_Pedido as
            // IDDocumento. The Surtido key IDSurtido is read from the store column ID_Ship_Code,
            // so this key's source column has a different name from the key itself.
            return new KeyValuePair<string, string>("MileLioEntities.Surtido_Pedido", @"
    SELECT VALUE -- Constructing Surtido_Pedido
        [MileLioModel.Surtido_Pedido](T3.[Surtido_Pedido.Pedido], T3.[Surtido_Pedido.Surtido])
    FROM (
        SELECT -- Constructing Pedido
            CreateRef(MileLioEntities.DocumentoSet, row(T2.[Surtido_Pedido.Pedido.IDDocumento]), [MileLioModel.Pedido]) AS [Surtido_Pedido.Pedido], 
            T2.[Surtido_Pedido.Surtido]
        FROM (
            SELECT -- Constructing Surtido
                T1.[Surtido_Pedido.Pedido.IDDocumento], 
                CreateRef(MileLioEntities.SurtidoSet, row(T1.[Surtido_Pedido.Surtido.IDSurtido]), [MileLioModel.Surtido]) AS [Surtido_Pedido.Surtido]
            FROM (
                SELECT 
                    T.ID_Pedido AS [Surtido_Pedido.Pedido.IDDocumento], 
                    T.ID_Ship_Code AS [Surtido_Pedido.Surtido.IDSurtido], 
                    True AS _from0
                FROM MileLioModelStoreContainer.Surtido_Pedido AS T
            ) AS T1
        ) AS T2
    ) AS T3");
        }
        /// <summary>
        /// Builds the view for Usuario_Empledado_FK from the Usuario table itself rather than a
        /// separate link table.
        /// </summary>
        private KeyValuePair<string, string> GetView479()
        {
            // Each Usuario row yields one association instance that pairs its own ID_Usuario with
            // its ID_Cliente. A row with ID_Usuario 12 and ID_Cliente 40 gives the association
            // (reference to ClienteSet key 40 as Empleado, reference to UsuarioSet key 12).
            return new KeyValuePair<string, string>("MileLioEntities.Usuario_Empledado_FK", @"
    SELECT VALUE -- Constructing Usuario_Empledado_FK
        [MileLioModel.Usuario_Empledado_FK](T3.[Usuario_Empledado_FK.Empleado], T3.[Usuario_Empledado_FK.Usuario])
    FROM (
        SELECT -- Constructing Empleado
            CreateRef(MileLioEntities.ClienteSet, row(T2.[Usuario_Empledado_FK.Empleado.IDCliente]), [MileLioModel.Empleado]) AS [Usuario_Empledado_FK.Empleado], 
            T2.[Usuario_Empledado_FK.Usuario]
        FROM (
            SELECT -- Constructing Usuario
                T1.[Usuario_Empledado_FK.Empleado.IDCliente], 
                CreateRef(MileLioEntities.UsuarioSet, row(T1.[Usuario_Empledado_FK.Usuario.IDUsuario]), [MileLioModel.Usuario]) AS [Usuario_Empledado_FK.Usuario]
            FROM (
                SELECT 
                    T.ID_Cliente AS [Usuario_Empledado_FK.Empleado.IDCliente], 
                    T.ID_Usuario AS [Usuario_Empledado_FK.Usuario.IDUsuario], 
                    True AS _from0
                FROM MileLioModelStoreContainer.Usuario AS T
            ) AS T1
        ) AS T2
    ) AS T3");
        }
        /// <summary>
        /// Builds the view for Vendedor_May_Emp_FK from the Vendedor_Mayorista table, with no
        /// separate link table.
        /// </summary>
        private KeyValuePair<string, string> GetView480()
        {
            // Each Vendedor_Mayorista row contributes its ID_Vendedor_Mayorista and ID_Cliente.
            // The employee reference, typed Empleado in ClienteSet, is the first argument, and the
            // VendedorMayoristaSet reference is the second.
            return new KeyValuePair<string, string>("MileLioEntities.Vendedor_May_Emp_FK", @"
    SELECT VALUE -- Constructing Vendedor_May_Emp_FK
        [MileLioModel.Vendedor_May_Emp_FK](T3.[Vendedor_May_Emp_FK.Empleado], T3.[Vendedor_May_Emp_FK.Vendedor_Mayorista])
    FROM (
        SELECT -- Constructing Empleado
            CreateRef(MileLioEntities.ClienteSet, row(T2.[Vendedor_May_Emp_FK.Empleado.IDCliente]), [MileLioModel.Empleado]) AS [Vendedor_May_Emp_FK.Empleado], 
            T2.[Vendedor_May_Emp_FK.Vendedor_Mayorista]
        FROM (
            SELECT -- Constructing Vendedor_Mayorista
                T1.[Vendedor_May_Emp_FK.Empleado.IDCliente], 
                CreateRef(MileLioEntities.VendedorMayoristaSet, row(T1.[Vendedor_May_Emp_FK.Vendedor_Mayorista.IDVendedorMayorista]), [MileLioModel.VendedorMayorista]) AS [Vendedor_May_Emp_FK.Vendedor_Mayorista]
            FROM (
                SELECT 
                    T.ID_Cliente AS [Vendedor_May_Emp_FK.Empleado.IDCliente], 
                    T.ID_Vendedor_Mayorista AS [Vendedor_May_Emp_FK.Vendedor_Mayorista.IDVendedorMayorista], 
                    True AS _from0
                FROM MileLioModelStoreContainer.Vendedor_Mayorista AS T
            ) AS T1
        ) AS T2
    ) AS T3");
        }
        /// <summary>
        /// Builds the view for Promocion_Financiera_Sucursal, which links financial promotions to
        /// branches.
        /// </summary>
        private KeyValuePair<string, string> GetView481()
        {
            // The promotion reference is the first argument and the branch reference the second.
            // The store columns ID_Promocion_Financiera and ID_Sucursal become the keys
            // IDPromocionFinanciera and IDSucursal before being wrapped.
            return new KeyValuePair<string, string>("MileLioEntities.Promocion_Financiera_Sucursal", @"
    SELECT VALUE -- Constructing Promocion_Financiera_Sucursal
        [MileLioModel.Promocion_Financiera_Sucursal](T3.[Promocion_Financiera_Sucursal.PromocionFinanciera], T3.[Promocion_Financiera_Sucursal.Sucursal])
    FROM (
        SELECT -- Constructing PromocionFinanciera
            CreateRef(MileLioEntities.PromocionFinancieraSet, row(T2.[Promocion_Financiera_Sucursal.PromocionFinanciera.IDPromocionFinanciera]), [MileLioModel.PromocionFinanciera]) AS [Promocion_Financiera_Sucursal.PromocionFinanciera], 
            T2.[Promocion_Financiera_Sucursal.Sucursal]
        FROM (
            SELECT -- Constructing Sucursal
                T1.[Promocion_Financiera_Sucursal.PromocionFinanciera.IDPromocionFinanciera], 
                CreateRef(MileLioEntities.SucursalSet, row(T1.[Promocion_Financiera_Sucursal.Sucursal.IDSucursal]), [MileLioModel.Sucursal]) AS [Promocion_Financiera_Sucursal.Sucursal]
            FROM (
                SELECT 
                    T.ID_Promocion_Financiera AS [Promocion_Financiera_Sucursal.PromocionFinanciera.IDPromocionFinanciera], 
                    T.ID_Sucursal AS [Promocion_Financiera_Sucursal.Sucursal.IDSucursal], 
                    True AS _from0
                FROM MileLioModelStoreContainer.Promocion_Financiera_Sucursal AS T
            ) AS T1
        ) AS T2
    ) AS T3");
        }
    }
}
