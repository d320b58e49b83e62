/*
 * Supplies Entity Framework with precomputed mapping views for the storage sets SKU_Empresa
 * through Suc_Costo_Fijo. Each private method returns a pair. The key names a set in the
 * MileLioModelStoreContainer storage container. The value is an Entity SQL query that rebuilds
 * that set's rows from the matching MileLioEntities conceptual set. Every query has one shape: an
 * inner SELECT renames each conceptual property to a bracketed alias qualified by the store type,
 * and an outer SELECT VALUE passes those aliases, in order, to the store type's constructor. The
 * methods share no state and can run in any order.
 */
namespace Edm_EntityMappingGeneratedViews
{
    using System.Collections.Generic;
    using System.Data.Mapping;
    using System.Data.Metadata.Edm;
    
    /// <summary>
    /// Represents mapping between model and storage.
    /// </summary>
    public sealed partial class ViewsForBaseEntitySets4FBBF0CF202E42C60E8930949E8160AB2E5D7F6EC3DA121E17BFA128EC8CC087 : EntityViewContainer {
        
        /// <summary>
        /// Builds the view for the SKU_Empresa store set from MileLioEntities.SKUEmpresaSet. The
        /// constructor takes 26 arguments, one per store column. Entity SQL type constructors bind
        /// arguments by position, so this order must follow the store type's property order;
        /// reordering one side alone would put values in the wrong columns or fail type checking.
        /// </summary>
        private KeyValuePair<string, string> GetView133() {
            // The initial capacity only sizes the buffer for the single Append below; a longer
            // query would still work because StringBuilder grows, and a shorter one just leaves
            // unused space.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(2499);
            // Several conceptual names differ from the store names beyond underscores, such as
            // tEstado feeding Estado, IDUnidadVentas feeding ID_Unidad_Venta and IDCosto feeding
            // ID_Costo_SKU, so renaming either side means editing the alias here. The _from0
            // column is a constant true that the outer projection never reads.
            builder.Append(@"
    SELECT VALUE -- Constructing SKU_Empresa
        [MileLioModel.Store.SKU_Empresa](T1.[SKU_Empresa.ID_SKU_Empresa], T1.[SKU_Empresa.ID_SKU], T1.[SKU_Empresa.Es_Saldo], T1.[SKU_Empresa.ULTIMA_FECHA_PASAJE_SALDO], T1.[SKU_Empresa.Estado], T1.[SKU_Empresa.ID_Producto_Empresa], T1.[SKU_Empresa.ID_Empresa], T1.[SKU_Empresa.ID_Unidad_Stock], T1.[SKU_Empresa.ID_Unidad_Venta], T1.[SKU_Empresa.ID_Costo_SKU], T1.[SKU_Empresa.ID_Calidad], T1.[SKU_Empresa.ID_Lote], T1.[SKU_Empresa.ACTIVE_FOR_REPLICATION], T1.[SKU_Empresa.Usr_Creacion], T1.[SKU_Empresa.Fecha_Creacion], T1.[SKU_Empresa.Usr_Modificacion], T1.[SKU_Empresa.Fecha_Modificacion], T1.[SKU_Empresa.Row_Version], T1.[SKU_Empresa.Dato1], T1.[SKU_Empresa.Dato2], T1.[SKU_Empresa.Dato3], T1.[SKU_Empresa.Dato4], T1.[SKU_Empresa.Dato5], T1.[SKU_Empresa.Dato6], T1.[SKU_Empresa.Borrado], T1.[SKU_Empresa.MOTIVO_CAMBIO_ESTADO])
    FROM (
        SELECT 
            T.IDSKUEmpresa AS [SKU_Empresa.ID_SKU_Empresa], 
            T.IDSKU AS [SKU_Empresa.ID_SKU], 
            T.EsSaldo AS [SKU_Empresa.Es_Saldo], 
            T.UltimaFechaPasajeASaldo AS [SKU_Empresa.ULTIMA_FECHA_PASAJE_SALDO], 
            T.tEstado AS [SKU_Empresa.Estado], 
            T.IDProductoEmpresa AS [SKU_Empresa.ID_Producto_Empresa], 
            T.IDEmpresa AS [SKU_Empresa.ID_Empresa], 
            T.IDUnidadStock AS [SKU_Empresa.ID_Unidad_Stock], 
            T.IDUnidadVentas AS [SKU_Empresa.ID_Unidad_Venta], 
            T.IDCosto AS [SKU_Empresa.ID_Costo_SKU], 
            T.IDCalidad AS [SKU_Empresa.ID_Calidad], 
            T.IDLote AS [SKU_Empresa.ID_Lote], 
            T.ActiveForReplication AS [SKU_Empresa.ACTIVE_FOR_REPLICATION], 
            T.UsrCreacion AS [SKU_Empresa.Usr_Creacion], 
            T.FechaCreacion AS [SKU_Empresa.Fecha_Creacion], 
            T.UsrModificacion AS [SKU_Empresa.Usr_Modificacion], 
            T.FechaModificacion AS [SKU_Empresa.Fecha_Modificacion], 
            T.RowVersion AS [SKU_Empresa.Row_Version], 
            T.Dato1 AS [SKU_Empresa.Dato1], 
            T.Dato2 AS [SKU_Empresa.Dato2], 
            T.Dato3 AS [SKU_Empresa.Dato3], 
            T.Dato4 AS [SKU_Empresa.Dato4], 
            T.Dato5 AS [SKU_Empresa.Dato5], 
            T.Dato6 AS [SKU_Empresa.Dato6], 
            T.Borrado AS [SKU_Empresa.Borrado], 
            T.MotivoCambioEstado AS [SKU_Empresa.MOTIVO_CAMBIO_ESTADO], 
            True AS _from0
        FROM MileLioEntities.SKUEmpresaSet AS T
    ) AS T1");
            // The key must match the store container and set name exactly, since it identifies
            // which storage set this query produces.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.SKU_Empresa", builder.ToString());
        }
        
        /// <summary>
        /// Maps MileLioEntities.SKUEmpresaFallaSet onto the SKU_Empresa_Falla store set, returning
        /// the verbatim string directly instead of going through a StringBuilder; the resulting
        /// pair has the same form as the builder-based methods.
        /// </summary>
        private KeyValuePair<string, string> GetView134() {
            // Unlike the other views, the first constructor argument here is Cantidad rather than
            // an identifier column, and this view carries 14 columns with no Borrado field.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.SKU_Empresa_Falla", @"
    SELECT VALUE -- Constructing SKU_Empresa_Falla
        [MileLioModel.Store.SKU_Empresa_Falla](T1.[SKU_Empresa_Falla.Cantidad], T1.[SKU_Empresa_Falla.ID_Falla_Mercaderia], T1.[SKU_Empresa_Falla.ID_SKU_Empresa], T1.[SKU_Empresa_Falla.Usr_Creacion], T1.[SKU_Empresa_Falla.Fecha_Creacion], T1.[SKU_Empresa_Falla.Usr_Modificacion], T1.[SKU_Empresa_Falla.Fecha_Modificacion], T1.[SKU_Empresa_Falla.Row_Version], T1.[SKU_Empresa_Falla.Dato1], T1.[SKU_Empresa_Falla.Dato2], T1.[SKU_Empresa_Falla.Dato3], T1.[SKU_Empresa_Falla.Dato4], T1.[SKU_Empresa_Falla.Dato5], T1.[SKU_Empresa_Falla.Dato6])
    FROM (
        SELECT 
            T.Cantidad AS [SKU_Empresa_Falla.Cantidad], 
            T.IDFallaMercaderia AS [SKU_Empresa_Falla.ID_Falla_Mercaderia], 
            T.IDSKUEmpresa AS [SKU_Empresa_Falla.ID_SKU_Empresa], 
            T.UsrCreacion AS [SKU_Empresa_Falla.Usr_Creacion], 
            T.FechaCreacion AS [SKU_Empresa_Falla.Fecha_Creacion], 
            T.UsrModificacion AS [SKU_Empresa_Falla.Usr_Modificacion], 
            T.FechaModificacion AS [SKU_Empresa_Falla.Fecha_Modificacion], 
            T.RowVersion AS [SKU_Empresa_Falla.Row_Version], 
            T.Dato1 AS [SKU_Empresa_Falla.Dato1], 
            T.Dato2 AS [SKU_Empresa_Falla.Dato2], 
            T.Dato3 AS [SKU_Empresa_Falla.Dato3], 
            T.Dato4 AS [SKU_Empresa_Falla.Dato4], 
            T.Dato5 AS [SKU_Empresa_Falla.Dato5], 
            T.Dato6 AS [SKU_Empresa_Falla.Dato6], 
            True AS _from0
        FROM MileLioEntities.SKUEmpresaFallaSet AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Produces the SKU_Empresa_Ubicacion store rows from
        /// MileLioEntities.SKUEmpresaUbicacionSet with 15 positional constructor arguments.
        /// </summary>
        private KeyValuePair<string, string> GetView135() {
            // The conceptual property IDUbicacion is aliased to the store column
            // ID_Deposito_Ubicacion, the one name in this view that differs by more than
            // underscores and casing.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.SKU_Empresa_Ubicacion", @"
    SELECT VALUE -- Constructing SKU_Empresa_Ubicacion
        [MileLioModel.Store.SKU_Empresa_Ubicacion](T1.[SKU_Empresa_Ubicacion.ID_SKU_Empresa_Ubicacion], T1.[SKU_Empresa_Ubicacion.ID_Deposito_Ubicacion], T1.[SKU_Empresa_Ubicacion.Cantidad], T1.[SKU_Empresa_Ubicacion.ID_SKU_Empresa], T1.[SKU_Empresa_Ubicacion.Usr_Creacion], T1.[SKU_Empresa_Ubicacion.Fecha_Creacion], T1.[SKU_Empresa_Ubicacion.Usr_Modificacion], T1.[SKU_Empresa_Ubicacion.Fecha_Modificacion], T1.[SKU_Empresa_Ubicacion.Row_Version], T1.[SKU_Empresa_Ubicacion.Dato1], T1.[SKU_Empresa_Ubicacion.Dato2], T1.[SKU_Empresa_Ubicacion.Dato3], T1.[SKU_Empresa_Ubicacion.Dato4], T1.[SKU_Empresa_Ubicacion.Dato5], T1.[SKU_Empresa_Ubicacion.Dato6])
    FROM (
        SELECT 
            T.IDSKUEmpresaUbicacion AS [SKU_Empresa_Ubicacion.ID_SKU_Empresa_Ubicacion], 
            T.IDUbicacion AS [SKU_Empresa_Ubicacion.ID_Deposito_Ubicacion], 
            T.Cantidad AS [SKU_Empresa_Ubicacion.Cantidad], 
            T.IDSKUEmpresa AS [SKU_Empresa_Ubicacion.ID_SKU_Empresa], 
            T.UsrCreacion AS [SKU_Empresa_Ubicacion.Usr_Creacion], 
            T.FechaCreacion AS [SKU_Empresa_Ubicacion.Fecha_Creacion], 
            T.UsrModificacion AS [SKU_Empresa_Ubicacion.Usr_Modificacion], 
            T.FechaModificacion AS [SKU_Empresa_Ubicacion.Fecha_Modificacion], 
            T.RowVersion AS [SKU_Empresa_Ubicacion.Row_Version], 
            T.Dato1 AS [SKU_Empresa_Ubicacion.Dato1], 
            T.Dato2 AS [SKU_Empresa_Ubicacion.Dato2], 
            T.Dato3 AS [SKU_Empresa_Ubicacion.Dato3], 
            T.Dato4 AS [SKU_Empresa_Ubicacion.Dato4], 
            T.Dato5 AS [SKU_Empresa_Ubicacion.Dato5], 
            T.Dato6 AS [SKU_Empresa_Ubicacion.Dato6], 
            True AS _from0
        FROM MileLioEntities.SKUEmpresaUbicacionSet AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Produces SKU_Suc_Lugar_Exhib rows from MileLioEntities.SKUSucLugarExhibSet. The query
        /// only reshapes columns and has no WHERE clause, so each conceptual entity yields exactly
        /// one store row.
        /// </summary>
        private KeyValuePair<string, string> GetView136() {
            // Fecha_Desde and Fecha_Hasta pass straight through; the view does not compare them,
            // so it enforces no ordering between the two dates.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.SKU_Suc_Lugar_Exhib", @"
    SELECT VALUE -- Constructing SKU_Suc_Lugar_Exhib
        [MileLioModel.Store.SKU_Suc_Lugar_Exhib](T1.[SKU_Suc_Lugar_Exhib.ID_SKU_Suc_Lug_Exhi], T1.[SKU_Suc_Lugar_Exhib.Fecha_Desde], T1.[SKU_Suc_Lugar_Exhib.Fecha_Hasta], T1.[SKU_Suc_Lugar_Exhib.ID_Lugar_Exhibicion], T1.[SKU_Suc_Lugar_Exhib.ID_SKU_Sucursal], T1.[SKU_Suc_Lugar_Exhib.Usr_Creacion], T1.[SKU_Suc_Lugar_Exhib.Fecha_Creacion], T1.[SKU_Suc_Lugar_Exhib.Usr_Modificacion], T1.[SKU_Suc_Lugar_Exhib.Fecha_Modificacion], T1.[SKU_Suc_Lugar_Exhib.Row_Version], T1.[SKU_Suc_Lugar_Exhib.Dato1], T1.[SKU_Suc_Lugar_Exhib.Dato2], T1.[SKU_Suc_Lugar_Exhib.Dato3], T1.[SKU_Suc_Lugar_Exhib.Dato4], T1.[SKU_Suc_Lugar_Exhib.Dato5], T1.[SKU_Suc_Lugar_Exhib.Dato6])
    FROM (
        SELECT 
            T.IDSKUSucLugExhi AS [SKU_Suc_Lugar_Exhib.ID_SKU_Suc_Lug_Exhi], 
            T.FechaDesde AS [SKU_Suc_Lugar_Exhib.Fecha_Desde], 
            T.FechaHasta AS [SKU_Suc_Lugar_Exhib.Fecha_Hasta], 
            T.IDLugarExhibicion AS [SKU_Suc_Lugar_Exhib.ID_Lugar_Exhibicion], 
            T.IDSKUSucursal AS [SKU_Suc_Lugar_Exhib.ID_SKU_Sucursal], 
            T.UsrCreacion AS [SKU_Suc_Lugar_Exhib.Usr_Creacion], 
            T.FechaCreacion AS [SKU_Suc_Lugar_Exhib.Fecha_Creacion], 
            T.UsrModificacion AS [SKU_Suc_Lugar_Exhib.Usr_Modificacion], 
            T.FechaModificacion AS [SKU_Suc_Lugar_Exhib.Fecha_Modificacion], 
            T.RowVersion AS [SKU_Suc_Lugar_Exhib.Row_Version], 
            T.Dato1 AS [SKU_Suc_Lugar_Exhib.Dato1], 
            T.Dato2 AS [SKU_Suc_Lugar_Exhib.Dato2], 
            T.Dato3 AS [SKU_Suc_Lugar_Exhib.Dato3], 
            T.Dato4 AS [SKU_Suc_Lugar_Exhib.Dato4], 
            T.Dato5 AS [SKU_Suc_Lugar_Exhib.Dato5], 
            T.Dato6 AS [SKU_Suc_Lugar_Exhib.Dato6], 
            True AS _from0
        FROM MileLioEntities.SKUSucLugarExhibSet AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Builds the SKU_Sucursal view from MileLioEntities.SKUSucursalSet with 23 positional
        /// constructor arguments, including the columns from CantidadPedir through StockMinimo.
        /// </summary>
        private KeyValuePair<string, string> GetView137() {
            // As in the SKU_Empresa view, the capacity is only a starting buffer size and does not
            // limit the query text.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(2279);
            // Borrado is the last constructor argument here, matching its last position in the
            // inner SELECT, so adding a column means updating both lists.
            builder.Append(@"
    SELECT VALUE -- Constructing SKU_Sucursal
        [MileLioModel.Store.SKU_Sucursal](T1.[SKU_Sucursal.ID_SKU_Sucursal], T1.[SKU_Sucursal.Cantidad_Pedir], T1.[SKU_Sucursal.Cuota_Pedir_Unidades], T1.[SKU_Sucursal.Cuota_Pedir_Monto], T1.[SKU_Sucursal.Nota_Cliente], T1.[SKU_Sucursal.Nota_Vendedor], T1.[SKU_Sucursal.Punto_Pedido], T1.[SKU_Sucursal.Stock_Maximo], T1.[SKU_Sucursal.Stock_Minimo], T1.[SKU_Sucursal.ID_SKU_Empresa], T1.[SKU_Sucursal.ID_Sucursal], T1.[SKU_Sucursal.Usr_Creacion], T1.[SKU_Sucursal.Fecha_Creacion], T1.[SKU_Sucursal.Usr_Modificacion], T1.[SKU_Sucursal.Fecha_Modificacion], T1.[SKU_Sucursal.Row_Version], T1.[SKU_Sucursal.Dato1], T1.[SKU_Sucursal.Dato2], T1.[SKU_Sucursal.Dato3], T1.[SKU_Sucursal.Dato4], T1.[SKU_Sucursal.Dato5], T1.[SKU_Sucursal.Dato6], T1.[SKU_Sucursal.Borrado])
    FROM (
        SELECT 
            T.IDSKUSucursal AS [SKU_Sucursal.ID_SKU_Sucursal], 
            T.CantidadPedir AS [SKU_Sucursal.Cantidad_Pedir], 
            T.CuotaPedirUnidades AS [SKU_Sucursal.Cuota_Pedir_Unidades], 
            T.CuotaPedirMonto AS [SKU_Sucursal.Cuota_Pedir_Monto], 
            T.NotaCliente AS [SKU_Sucursal.Nota_Cliente], 
            T.NotaVendedor AS [SKU_Sucursal.Nota_Vendedor], 
            T.PuntoPedido AS [SKU_Sucursal.Punto_Pedido], 
            T.StockMaximo AS [SKU_Sucursal.Stock_Maximo], 
            T.StockMinimo AS [SKU_Sucursal.Stock_Minimo], 
            T.IDSKUEmpresa AS [SKU_Sucursal.ID_SKU_Empresa], 
            T.IDSucursal AS [SKU_Sucursal.ID_Sucursal], 
            T.UsrCreacion AS [SKU_Sucursal.Usr_Creacion], 
            T.FechaCreacion AS [SKU_Sucursal.Fecha_Creacion], 
            T.UsrModificacion AS [SKU_Sucursal.Usr_Modificacion], 
            T.FechaModificacion AS [SKU_Sucursal.Fecha_Modificacion], 
            T.RowVersion AS [SKU_Sucursal.Row_Version], 
            T.Dato1 AS [SKU_Sucursal.Dato1], 
            T.Dato2 AS [SKU_Sucursal.Dato2], 
            T.Dato3 AS [SKU_Sucursal.Dato3], 
            T.Dato4 AS [SKU_Sucursal.Dato4], 
            T.Dato5 AS [SKU_Sucursal.Dato5], 
            T.Dato6 AS [SKU_Sucursal.Dato6], 
            T.Borrado AS [SKU_Sucursal.Borrado], 
            True AS _from0
        FROM MileLioEntities.SKUSucursalSet AS T
    ) AS T1");
            // ToString produces the query once, and the returned pair holds an ordinary string
            // that no longer depends on the builder.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.SKU_Sucursal", builder.ToString());
        }
        
        /// <summary>
        /// Maps MileLioEntities.StockCierreSet onto the Stock_Cierre store set, using the same
        /// rename-and-construct pattern with 15 arguments.
        /// </summary>
        private KeyValuePair<string, string> GetView138() {
            // Comentarios and the six Dato columns are copied unchanged, so a null in the
            // conceptual set reaches the store row as null.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Stock_Cierre", @"
    SELECT VALUE -- Constructing Stock_Cierre
        [MileLioModel.Store.Stock_Cierre](T1.[Stock_Cierre.ID_Stock_Cierre], T1.[Stock_Cierre.Fecha_Cierre], T1.[Stock_Cierre.ID_Deposito], T1.[Stock_Cierre.Comentarios], T1.[Stock_Cierre.Usr_Creacion], T1.[Stock_Cierre.Fecha_Creacion], T1.[Stock_Cierre.Usr_Modificacion], T1.[Stock_Cierre.Fecha_Modificacion], T1.[Stock_Cierre.Row_Version], T1.[Stock_Cierre.Dato1], T1.[Stock_Cierre.Dato2], T1.[Stock_Cierre.Dato3], T1.[Stock_Cierre.Dato4], T1.[Stock_Cierre.Dato5], T1.[Stock_Cierre.Dato6])
    FROM (
        SELECT 
            T.IDStockCierre AS [Stock_Cierre.ID_Stock_Cierre], 
            T.FechaCierre AS [Stock_Cierre.Fecha_Cierre], 
            T.IDDeposito AS [Stock_Cierre.ID_Deposito], 
            T.Comentarios AS [Stock_Cierre.Comentarios], 
            T.UsrCreacion AS [Stock_Cierre.Usr_Creacion], 
            T.FechaCreacion AS [Stock_Cierre.Fecha_Creacion], 
            T.UsrModificacion AS [Stock_Cierre.Usr_Modificacion], 
            T.FechaModificacion AS [Stock_Cierre.Fecha_Modificacion], 
            T.RowVersion AS [Stock_Cierre.Row_Version], 
            T.Dato1 AS [Stock_Cierre.Dato1], 
            T.Dato2 AS [Stock_Cierre.Dato2], 
            T.Dato3 AS [Stock_Cierre.Dato3], 
            T.Dato4 AS [Stock_Cierre.Dato4], 
            T.Dato5 AS [Stock_Cierre.Dato5], 
            T.Dato6 AS [Stock_Cierre.Dato6], 
            True AS _from0
        FROM MileLioEntities.StockCierreSet AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Builds the Stock_Cierre_SKU view. Here the row's own identifier, ID_Stock_Cierre_SKU, is
        /// the last constructor argument, after Dato6, rather than the first as in the other views.
        /// Any change to the store type's property order must be mirrored in this argument list.
        /// </summary>
        private KeyValuePair<string, string> GetView139() {
            // Fecha_Cierre appears both here and in the Stock_Cierre view; each view copies its
            // own set's value, and nothing in this query relates the two.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Stock_Cierre_SKU", @"
    SELECT VALUE -- Constructing Stock_Cierre_SKU
        [MileLioModel.Store.Stock_Cierre_SKU](T1.[Stock_Cierre_SKU.ID_SKU_Empresa], T1.[Stock_Cierre_SKU.Fecha_Cierre], T1.[Stock_Cierre_SKU.Cantidad], T1.[Stock_Cierre_SKU.ID_Stock_Cierre], T1.[Stock_Cierre_SKU.Usr_Creacion], T1.[Stock_Cierre_SKU.Fecha_Creacion], T1.[Stock_Cierre_SKU.Usr_Modificacion], T1.[Stock_Cierre_SKU.Fecha_Modificacion], T1.[Stock_Cierre_SKU.Row_Version], T1.[Stock_Cierre_SKU.Dato1], T1.[Stock_Cierre_SKU.Dato2], T1.[Stock_Cierre_SKU.Dato3], T1.[Stock_Cierre_SKU.Dato4], T1.[Stock_Cierre_SKU.Dato5], T1.[Stock_Cierre_SKU.Dato6], T1.[Stock_Cierre_SKU.ID_Stock_Cierre_SKU])
    FROM (
        SELECT 
            T.IDSKUEmpresa AS [Stock_Cierre_SKU.ID_SKU_Empresa], 
            T.FechaCierre AS [Stock_Cierre_SKU.Fecha_Cierre], 
            T.Cantidad AS [Stock_Cierre_SKU.Cantidad], 
            T.IDStockCierre AS [Stock_Cierre_SKU.ID_Stock_Cierre], 
            T.UsrCreacion AS [Stock_Cierre_SKU.Usr_Creacion], 
            T.FechaCreacion AS [Stock_Cierre_SKU.Fecha_Creacion], 
            T.UsrModificacion AS [Stock_Cierre_SKU.Usr_Modificacion], 
            T.FechaModificacion AS [Stock_Cierre_SKU.Fecha_Modificacion], 
            T.RowVersion AS [Stock_Cierre_SKU.Row_Version], 
            T.Dato1 AS [Stock_Cierre_SKU.Dato1], 
            T.Dato2 AS [Stock_Cierre_SKU.Dato2], 
            T.Dato3 AS [Stock_Cierre_SKU.Dato3], 
            T.Dato4 AS [Stock_Cierre_SKU.Dato4], 
            T.Dato5 AS [Stock_Cierre_SKU.Dato5], 
            T.Dato6 AS [Stock_Cierre_SKU.Dato6], 
            T.IDStockCierreSKU AS [Stock_Cierre_SKU.ID_Stock_Cierre_SKU], 
            True AS _from0
        FROM MileLioEntities.StockCierreSKUSet AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Produces Suc_Costo_Fijo rows from a conceptual set named SucursalCostoFijoSet, which
        /// does not follow the store name, so finding one from the other relies on this mapping
        /// rather than on a naming rule.
        /// </summary>
        private KeyValuePair<string, string> GetView140() {
            // IDSucursalDatos is aliased to ID_Sucursal_Datos, while Nombre and Valor pass through
            // under the same names; as in every view here, the constructor does not use the inner
            // select's _from0 constant.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Suc_Costo_Fijo", @"
    SELECT VALUE -- Constructing Suc_Costo_Fijo
        [MileLioModel.Store.Suc_Costo_Fijo](T1.[Suc_Costo_Fijo.ID_Costo_Fijo], T1.[Suc_Costo_Fijo.Nombre], T1.[Suc_Costo_Fijo.Valor], T1.[Suc_Costo_Fijo.ID_Sucursal_Datos], T1.[Suc_Costo_Fijo.Usr_Creacion], T1.[Suc_Costo_Fijo.Fecha_Creacion], T1.[Suc_Costo_Fijo.Usr_Modificacion], T1.[Suc_Costo_Fijo.Fecha_Modificacion], T1.[Suc_Costo_Fijo.Row_Version], T1.[Suc_Costo_Fijo.Dato1], T1.[Suc_Costo_Fijo.Dato2], T1.[Suc_Costo_Fijo.Dato3], T1.[Suc_Costo_Fijo.Dato4], T1.[Suc_Costo_Fijo.Dato5], T1.[Suc_Costo_Fijo.Dato6])
    FROM (
        SELECT 
            T.IDCostoFijo AS [Suc_Costo_Fijo.ID_Costo_Fijo], 
            T.Nombre AS [Suc_Costo_Fijo.Nombre], 
            T.Valor AS [Suc_Costo_Fijo.Valor], 
            T.IDSucursalDatos AS [Suc_Costo_Fijo.ID_Sucursal_Datos], 
            T.UsrCreacion AS [Suc_Costo_Fijo.Usr_Creacion], 
            T.FechaCreacion AS [Suc_Costo_Fijo.Fecha_Creacion], 
            T.UsrModificacion AS [Suc_Costo_Fijo.Usr_Modificacion], 
            T.FechaModificacion AS [Suc_Costo_Fijo.Fecha_Modificacion], 
            T.RowVersion AS [Suc_Costo_Fijo.Row_Version], 
            T.Dato1 AS [Suc_Costo_Fijo.Dato1], 
            T.Dato2 AS [Suc_Costo_Fijo.Dato2], 
            T.Dato3 AS [Suc_Costo_Fijo.Dato3], 
            T.Dato4 AS [Suc_Costo_Fijo.Dato4], 
            T.Dato5 AS [Suc_Costo_Fijo.Dato5], 
            T.Dato6 AS [Suc_Costo_Fijo.Dato6], 
            True AS _from0
        FROM MileLioEntities.SucursalCostoFijoSet AS T
    ) AS T1");
        }
    }
}
