/*
 * Supplies query views that map rows of single store tables onto entity types, for a group of
 * stock, SKU and branch entity sets. Each private method returns a pair whose key is the
 * container-qualified entity set name and whose value is an Entity SQL query. The inner SELECT of
 * each query renames store columns to prefixed aliases, and the outer SELECT VALUE passes those
 * aliases to the entity type's constructor. The methods share no state, and none depends on
 * another having run, so they can be called in any order.
 */
namespace Edm_EntityMappingGeneratedViews
{
    using System.Collections.Generic;
    using System.Data.Mapping;
    using System.Text;
    
    public sealed partial class ViewsForBaseEntitySets4FBBF0CF202E42C60E8930949E8160AB2E5D7F6EC3DA121E17BFA128EC8CC087 : EntityViewContainer
    {
        /// <summary>
        /// Maps every row of the SKU store table to one SKU entity, with no WHERE clause, so rows
        /// whose Borrado column is set come back like any other. The constant _from0 column is
        /// selected in the inner query but never read by the constructor, so the result has 17
        /// properties, not 18.
        /// </summary>
        private KeyValuePair<string, string> GetView368()
        {
            // The key must name the same set that the query builds. Entity SQL type constructors
            // bind their arguments by position, not by alias, so the order of the 17 T1 columns
            // must follow the SKU type's member order. Swapping two arguments of the same type
            // would load values into the wrong properties without any error.
            return new KeyValuePair<string, string>("MileLioEntities.SKUSet", @"
    SELECT VALUE -- Constructing SKUSet
        [MileLioModel.SKU](T1.SKU_IDSKU, T1.SKU_ContabilizaStock, T1.SKU_IDTalle, T1.SKU_IDProducto, T1.SKU_UsrCreacion, T1.SKU_FechaCreacion, T1.SKU_UsrModificacion, T1.SKU_FechaModificacion, T1.SKU_Dato1, T1.SKU_Dato2, T1.SKU_Dato3, T1.SKU_Dato4, T1.SKU_Dato5, T1.SKU_Dato6, T1.SKU_RowVersion, T1.SKU_Borrado, T1.SKU_IDTemporada)
    FROM (
        SELECT 
            T.ID_SKU AS SKU_IDSKU, 
            T.Contabiliza_Stock AS SKU_ContabilizaStock, 
            T.ID_Talle AS SKU_IDTalle, 
            T.ID_Producto AS SKU_IDProducto, 
            T.Usr_Creacion AS SKU_UsrCreacion, 
            T.Fecha_Creacion AS SKU_FechaCreacion, 
            T.Usr_Modificacion AS SKU_UsrModificacion, 
            T.Fecha_Modificacion AS SKU_FechaModificacion, 
            T.Dato1 AS SKU_Dato1, 
            T.Dato2 AS SKU_Dato2, 
            T.Dato3 AS SKU_Dato3, 
            T.Dato4 AS SKU_Dato4, 
            T.Dato5 AS SKU_Dato5, 
            T.Dato6 AS SKU_Dato6, 
            T.Row_Version AS SKU_RowVersion, 
            T.Borrado AS SKU_Borrado, 
            T.ID_Temporada AS SKU_IDTemporada, 
            True AS _from0
        FROM MileLioModelStoreContainer.SKU AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Projects each SKU_Componente row into an SKUComponente entity. The row carries two SKU
        /// references, ID_Compuesto and ID_Componente, plus a Cantidad. This table has no Borrado
        /// column, so the entity has no deleted flag to carry.
        /// </summary>
        private KeyValuePair<string, string> GetView369()
        {
            // The store key column ID_SKU_Empresa_Componente becomes
            // SKUComponente_IDSKUEmpresaComponente. The store names differ from the entity names,
            // so this alias list is the only place the two are tied together, and a renamed store
            // column must be changed here.
            return new KeyValuePair<string, string>("MileLioEntities.SKUComponenteSet", @"
    SELECT VALUE -- Constructing SKUComponenteSet
        [MileLioModel.SKUComponente](T1.SKUComponente_IDSKUEmpresaComponente, T1.SKUComponente_IDCompuesto, T1.SKUComponente_IDComponente, T1.SKUComponente_Cantidad, T1.SKUComponente_UsrCreacion, T1.SKUComponente_FechaCreacion, T1.SKUComponente_UsrModificacion, T1.SKUComponente_FechaModificacion, T1.SKUComponente_Dato1, T1.SKUComponente_Dato2, T1.SKUComponente_Dato3, T1.SKUComponente_Dato4, T1.SKUComponente_Dato5, T1.SKUComponente_Dato6, T1.SKUComponente_RowVersion)
    FROM (
        SELECT 
            T.ID_SKU_Empresa_Componente AS SKUComponente_IDSKUEmpresaComponente, 
            T.ID_Compuesto AS SKUComponente_IDCompuesto, 
            T.ID_Componente AS SKUComponente_IDComponente, 
            T.Cantidad AS SKUComponente_Cantidad, 
            T.Usr_Creacion AS SKUComponente_UsrCreacion, 
            T.Fecha_Creacion AS SKUComponente_FechaCreacion, 
            T.Usr_Modificacion AS SKUComponente_UsrModificacion, 
            T.Fecha_Modificacion AS SKUComponente_FechaModificacion, 
            T.Dato1 AS SKUComponente_Dato1, 
            T.Dato2 AS SKUComponente_Dato2, 
            T.Dato3 AS SKUComponente_Dato3, 
            T.Dato4 AS SKUComponente_Dato4, 
            T.Dato5 AS SKUComponente_Dato5, 
            T.Dato6 AS SKUComponente_Dato6, 
            T.Row_Version AS SKUComponente_RowVersion, 
            True AS _from0
        FROM MileLioModelStoreContainer.SKU_Componente AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Builds the SKUEmpresaSet view, which has 26 constructor arguments, the most in this
        /// group. The text goes through a StringBuilder rather than being returned as a literal,
        /// but the result is the same single string.
        /// </summary>
        private KeyValuePair<string, string> GetView370()
        {
            // The 2320 capacity only presizes the buffer. If the query text grows past it, the
            // StringBuilder expands on its own, so editing the query does not require changing
            // this number.
            StringBuilder builder = new StringBuilder(2320);
            // Several properties are renamed rather than copied: Estado becomes tEstado,
            // ID_Costo_SKU becomes IDCosto, and ID_Unidad_Venta becomes IDUnidadVentas. The
            // upper-case store columns ACTIVE_FOR_REPLICATION, ULTIMA_FECHA_PASAJE_SALDO and
            // MOTIVO_CAMBIO_ESTADO also map to mixed-case properties.
            builder.Append(@"
    SELECT VALUE -- Constructing SKUEmpresaSet
        [MileLioModel.SKUEmpresa](T1.SKUEmpresa_IDSKUEmpresa, T1.SKUEmpresa_IDSKU, T1.SKUEmpresa_EsSaldo, T1.SKUEmpresa_tEstado, T1.SKUEmpresa_IDEmpresa, T1.SKUEmpresa_IDUnidadStock, T1.SKUEmpresa_IDUnidadVentas, T1.SKUEmpresa_IDCosto, T1.SKUEmpresa_IDCalidad, T1.SKUEmpresa_IDLote, T1.SKUEmpresa_UsrCreacion, T1.SKUEmpresa_FechaCreacion, T1.SKUEmpresa_UsrModificacion, T1.SKUEmpresa_FechaModificacion, T1.SKUEmpresa_Dato1, T1.SKUEmpresa_Dato2, T1.SKUEmpresa_Dato3, T1.SKUEmpresa_Dato4, T1.SKUEmpresa_Dato5, T1.SKUEmpresa_Dato6, T1.SKUEmpresa_RowVersion, T1.SKUEmpresa_Borrado, T1.SKUEmpresa_IDProductoEmpresa, T1.SKUEmpresa_ActiveForReplication, T1.SKUEmpresa_UltimaFechaPasajeASaldo, T1.SKUEmpresa_MotivoCambioEstado)
    FROM (
        SELECT 
            T.ID_SKU_Empresa AS SKUEmpresa_IDSKUEmpresa, 
            T.ID_SKU AS SKUEmpresa_IDSKU, 
            T.Es_Saldo AS SKUEmpresa_EsSaldo, 
            T.Estado AS SKUEmpresa_tEstado, 
            T.ID_Empresa AS SKUEmpresa_IDEmpresa, 
            T.ID_Unidad_Stock AS SKUEmpresa_IDUnidadStock, 
            T.ID_Unidad_Venta AS SKUEmpresa_IDUnidadVentas, 
            T.ID_Costo_SKU AS SKUEmpresa_IDCosto, 
            T.ID_Calidad AS SKUEmpresa_IDCalidad, 
            T.ID_Lote AS SKUEmpresa_IDLote, 
            T.Usr_Creacion AS SKUEmpresa_UsrCreacion, 
            T.Fecha_Creacion AS SKUEmpresa_FechaCreacion, 
            T.Usr_Modificacion AS SKUEmpresa_UsrModificacion, 
            T.Fecha_Modificacion AS SKUEmpresa_FechaModificacion, 
            T.Dato1 AS SKUEmpresa_Dato1, 
            T.Dato2 AS SKUEmpresa_Dato2, 
            T.Dato3 AS SKUEmpresa_Dato3, 
            T.Dato4 AS SKUEmpresa_Dato4, 
            T.Dato5 AS SKUEmpresa_Dato5, 
            T.Dato6 AS SKUEmpresa_Dato6, 
            T.Row_Version AS SKUEmpresa_RowVersion, 
            T.Borrado AS SKUEmpresa_Borrado, 
            T.ID_Producto_Empresa AS SKUEmpresa_IDProductoEmpresa, 
            T.ACTIVE_FOR_REPLICATION AS SKUEmpresa_ActiveForReplication, 
            T.ULTIMA_FECHA_PASAJE_SALDO AS SKUEmpresa_UltimaFechaPasajeASaldo, 
            T.MOTIVO_CAMBIO_ESTADO AS SKUEmpresa_MotivoCambioEstado, 
            True AS _from0
        FROM MileLioModelStoreContainer.SKU_Empresa AS T
    ) AS T1");
            // The key is paired with the built text only after the single Append, so the string
            // returned is the complete query.
            return new KeyValuePair<string, string>("MileLioEntities.SKUEmpresaSet", builder.ToString());
        }
        
        /// <summary>
        /// Maps SKU_Empresa_Falla rows to SKUEmpresaFalla entities. Unlike most sets here, the
        /// table has no single ID column of its own. Its first two constructor arguments are
        /// Cantidad and ID_Falla_Mercaderia, followed by the ID_SKU_Empresa reference.
        /// </summary>
        private KeyValuePair<string, string> GetView371()
        {
            // With no surrogate ID in the projection, which columns form the entity's identity is
            // not set in this query. The positional order still has to match the type's 14
            // members.
            return new KeyValuePair<string, string>("MileLioEntities.SKUEmpresaFallaSet", @"
    SELECT VALUE -- Constructing SKUEmpresaFallaSet
        [MileLioModel.SKUEmpresaFalla](T1.SKUEmpresaFalla_Cantidad, T1.SKUEmpresaFalla_IDFallaMercaderia, T1.SKUEmpresaFalla_IDSKUEmpresa, T1.SKUEmpresaFalla_UsrCreacion, T1.SKUEmpresaFalla_FechaCreacion, T1.SKUEmpresaFalla_UsrModificacion, T1.SKUEmpresaFalla_FechaModificacion, T1.SKUEmpresaFalla_Dato1, T1.SKUEmpresaFalla_Dato2, T1.SKUEmpresaFalla_Dato3, T1.SKUEmpresaFalla_Dato4, T1.SKUEmpresaFalla_Dato5, T1.SKUEmpresaFalla_Dato6, T1.SKUEmpresaFalla_RowVersion)
    FROM (
        SELECT 
            T.Cantidad AS SKUEmpresaFalla_Cantidad, 
            T.ID_Falla_Mercaderia AS SKUEmpresaFalla_IDFallaMercaderia, 
            T.ID_SKU_Empresa AS SKUEmpresaFalla_IDSKUEmpresa, 
            T.Usr_Creacion AS SKUEmpresaFalla_UsrCreacion, 
            T.Fecha_Creacion AS SKUEmpresaFalla_FechaCreacion, 
            T.Usr_Modificacion AS SKUEmpresaFalla_UsrModificacion, 
            T.Fecha_Modificacion AS SKUEmpresaFalla_FechaModificacion, 
            T.Dato1 AS SKUEmpresaFalla_Dato1, 
            T.Dato2 AS SKUEmpresaFalla_Dato2, 
            T.Dato3 AS SKUEmpresaFalla_Dato3, 
            T.Dato4 AS SKUEmpresaFalla_Dato4, 
            T.Dato5 AS SKUEmpresaFalla_Dato5, 
            T.Dato6 AS SKUEmpresaFalla_Dato6, 
            T.Row_Version AS SKUEmpresaFalla_RowVersion, 
            True AS _from0
        FROM MileLioModelStoreContainer.SKU_Empresa_Falla AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Maps SKU_Empresa_Ubicacion rows, each pairing a quantity with one SKU_Empresa record and
        /// one location.
        /// </summary>
        private KeyValuePair<string, string> GetView372()
        {
            // The store column ID_Deposito_Ubicacion surfaces as the property IDUbicacion. Code
            // that searches by either name alone will not find the other.
            return new KeyValuePair<string, string>("MileLioEntities.SKUEmpresaUbicacionSet", @"
    SELECT VALUE -- Constructing SKUEmpresaUbicacionSet
        [MileLioModel.SKUEmpresaUbicacion](T1.SKUEmpresaUbicacion_IDSKUEmpresaUbicacion, T1.SKUEmpresaUbicacion_IDUbicacion, T1.SKUEmpresaUbicacion_Cantidad, T1.SKUEmpresaUbicacion_IDSKUEmpresa, T1.SKUEmpresaUbicacion_UsrCreacion, T1.SKUEmpresaUbicacion_FechaCreacion, T1.SKUEmpresaUbicacion_UsrModificacion, T1.SKUEmpresaUbicacion_FechaModificacion, T1.SKUEmpresaUbicacion_Dato1, T1.SKUEmpresaUbicacion_Dato2, T1.SKUEmpresaUbicacion_Dato3, T1.SKUEmpresaUbicacion_Dato4, T1.SKUEmpresaUbicacion_Dato5, T1.SKUEmpresaUbicacion_Dato6, T1.SKUEmpresaUbicacion_RowVersion)
    FROM (
        SELECT 
            T.ID_SKU_Empresa_Ubicacion AS SKUEmpresaUbicacion_IDSKUEmpresaUbicacion, 
            T.ID_Deposito_Ubicacion AS SKUEmpresaUbicacion_IDUbicacion, 
            T.Cantidad AS SKUEmpresaUbicacion_Cantidad, 
            T.ID_SKU_Empresa AS SKUEmpresaUbicacion_IDSKUEmpresa, 
            T.Usr_Creacion AS SKUEmpresaUbicacion_UsrCreacion, 
            T.Fecha_Creacion AS SKUEmpresaUbicacion_FechaCreacion, 
            T.Usr_Modificacion AS SKUEmpresaUbicacion_UsrModificacion, 
            T.Fecha_Modificacion AS SKUEmpresaUbicacion_FechaModificacion, 
            T.Dato1 AS SKUEmpresaUbicacion_Dato1, 
            T.Dato2 AS SKUEmpresaUbicacion_Dato2, 
            T.Dato3 AS SKUEmpresaUbicacion_Dato3, 
            T.Dato4 AS SKUEmpresaUbicacion_Dato4, 
            T.Dato5 AS SKUEmpresaUbicacion_Dato5, 
            T.Dato6 AS SKUEmpresaUbicacion_Dato6, 
            T.Row_Version AS SKUEmpresaUbicacion_RowVersion, 
            True AS _from0
        FROM MileLioModelStoreContainer.SKU_Empresa_Ubicacion AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Maps SKU_Suc_Lugar_Exhib rows, linking an SKU_Sucursal record to a display place over
        /// the span from Fecha_Desde to Fecha_Hasta.
        /// </summary>
        private KeyValuePair<string, string> GetView373()
        {
            // Both dates are copied unchanged. The query does not check that Fecha_Desde comes
            // before Fecha_Hasta and does not filter by the current date, so every period, past or
            // future, is returned.
            return new KeyValuePair<string, string>("MileLioEntities.SKUSucLugarExhibSet", @"
    SELECT VALUE -- Constructing SKUSucLugarExhibSet
        [MileLioModel.SKUSucLugarExhib](T1.SKUSucLugarExhib_IDSKUSucLugExhi, T1.SKUSucLugarExhib_FechaDesde, T1.SKUSucLugarExhib_FechaHasta, T1.SKUSucLugarExhib_IDLugarExhibicion, T1.SKUSucLugarExhib_IDSKUSucursal, T1.SKUSucLugarExhib_UsrCreacion, T1.SKUSucLugarExhib_FechaCreacion, T1.SKUSucLugarExhib_UsrModificacion, T1.SKUSucLugarExhib_FechaModificacion, T1.SKUSucLugarExhib_Dato1, T1.SKUSucLugarExhib_Dato2, T1.SKUSucLugarExhib_Dato3, T1.SKUSucLugarExhib_Dato4, T1.SKUSucLugarExhib_Dato5, T1.SKUSucLugarExhib_Dato6, T1.SKUSucLugarExhib_RowVersion)
    FROM (
        SELECT 
            T.ID_SKU_Suc_Lug_Exhi AS SKUSucLugarExhib_IDSKUSucLugExhi, 
            T.Fecha_Desde AS SKUSucLugarExhib_FechaDesde, 
            T.Fecha_Hasta AS SKUSucLugarExhib_FechaHasta, 
            T.ID_Lugar_Exhibicion AS SKUSucLugarExhib_IDLugarExhibicion, 
            T.ID_SKU_Sucursal AS SKUSucLugarExhib_IDSKUSucursal, 
            T.Usr_Creacion AS SKUSucLugarExhib_UsrCreacion, 
            T.Fecha_Creacion AS SKUSucLugarExhib_FechaCreacion, 
            T.Usr_Modificacion AS SKUSucLugarExhib_UsrModificacion, 
            T.Fecha_Modificacion AS SKUSucLugarExhib_FechaModificacion, 
            T.Dato1 AS SKUSucLugarExhib_Dato1, 
            T.Dato2 AS SKUSucLugarExhib_Dato2, 
            T.Dato3 AS SKUSucLugarExhib_Dato3, 
            T.Dato4 AS SKUSucLugarExhib_Dato4, 
            T.Dato5 AS SKUSucLugarExhib_Dato5, 
            T.Dato6 AS SKUSucLugarExhib_Dato6, 
            T.Row_Version AS SKUSucLugarExhib_RowVersion, 
            True AS _from0
        FROM MileLioModelStoreContainer.SKU_Suc_Lugar_Exhib AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Builds the SKUSucursalSet view, which holds the per-branch ordering and stock-level
        /// values for an SKU_Empresa record. Like the SKUEmpresaSet view, it is assembled through a
        /// StringBuilder.
        /// </summary>
        private KeyValuePair<string, string> GetView374()
        {
            // The 2125 capacity is a sizing hint for the 23-argument query. A longer text still
            // works, because the builder grows as needed.
            StringBuilder builder = new StringBuilder(2125);
            // Punto_Pedido, Stock_Minimo and Stock_Maximo pass straight through. The view does not
            // check that the minimum is below the maximum, so any such rule has to be enforced
            // elsewhere.
            builder.Append(@"
    SELECT VALUE -- Constructing SKUSucursalSet
        [MileLioModel.SKUSucursal](T1.SKUSucursal_IDSKUSucursal, T1.SKUSucursal_CantidadPedir, T1.SKUSucursal_CuotaPedirUnidades, T1.SKUSucursal_CuotaPedirMonto, T1.SKUSucursal_NotaCliente, T1.SKUSucursal_NotaVendedor, T1.SKUSucursal_PuntoPedido, T1.SKUSucursal_StockMaximo, T1.SKUSucursal_StockMinimo, T1.SKUSucursal_IDSKUEmpresa, T1.SKUSucursal_IDSucursal, T1.SKUSucursal_UsrCreacion, T1.SKUSucursal_FechaCreacion, T1.SKUSucursal_UsrModificacion, T1.SKUSucursal_FechaModificacion, T1.SKUSucursal_Dato1, T1.SKUSucursal_Dato2, T1.SKUSucursal_Dato3, T1.SKUSucursal_Dato4, T1.SKUSucursal_Dato5, T1.SKUSucursal_Dato6, T1.SKUSucursal_RowVersion, T1.SKUSucursal_Borrado)
    FROM (
        SELECT 
            T.ID_SKU_Sucursal AS SKUSucursal_IDSKUSucursal, 
            T.Cantidad_Pedir AS SKUSucursal_CantidadPedir, 
            T.Cuota_Pedir_Unidades AS SKUSucursal_CuotaPedirUnidades, 
            T.Cuota_Pedir_Monto AS SKUSucursal_CuotaPedirMonto, 
            T.Nota_Cliente AS SKUSucursal_NotaCliente, 
            T.Nota_Vendedor AS SKUSucursal_NotaVendedor, 
            T.Punto_Pedido AS SKUSucursal_PuntoPedido, 
            T.Stock_Maximo AS SKUSucursal_StockMaximo, 
            T.Stock_Minimo AS SKUSucursal_StockMinimo, 
            T.ID_SKU_Empresa AS SKUSucursal_IDSKUEmpresa, 
            T.ID_Sucursal AS SKUSucursal_IDSucursal, 
            T.Usr_Creacion AS SKUSucursal_UsrCreacion, 
            T.Fecha_Creacion AS SKUSucursal_FechaCreacion, 
            T.Usr_Modificacion AS SKUSucursal_UsrModificacion, 
            T.Fecha_Modificacion AS SKUSucursal_FechaModificacion, 
            T.Dato1 AS SKUSucursal_Dato1, 
            T.Dato2 AS SKUSucursal_Dato2, 
            T.Dato3 AS SKUSucursal_Dato3, 
            T.Dato4 AS SKUSucursal_Dato4, 
            T.Dato5 AS SKUSucursal_Dato5, 
            T.Dato6 AS SKUSucursal_Dato6, 
            T.Row_Version AS SKUSucursal_RowVersion, 
            T.Borrado AS SKUSucursal_Borrado, 
            True AS _from0
        FROM MileLioModelStoreContainer.SKU_Sucursal AS T
    ) AS T1");
            // Pairs the built text with SKUSucursalSet. This key must stay in step with the set
            // named in the query's opening comment and the type it constructs.
            return new KeyValuePair<string, string>("MileLioEntities.SKUSucursalSet", builder.ToString());
        }
        
        /// <summary>
        /// Maps Stock_Cierre rows, each a stock close for one depot on a Fecha_Cierre, along with
        /// free-text Comentarios.
        /// </summary>
        private KeyValuePair<string, string> GetView375()
        {
            // Of the 15 members, the first four carry the closing data. The rest are the audit
            // columns, the six DatoN columns and Row_Version, which repeat across every set in
            // this group with the same aliasing pattern.
            return new KeyValuePair<string, string>("MileLioEntities.StockCierreSet", @"
    SELECT VALUE -- Constructing StockCierreSet
        [MileLioModel.StockCierre](T1.StockCierre_IDStockCierre, T1.StockCierre_FechaCierre, T1.StockCierre_IDDeposito, T1.StockCierre_Comentarios, T1.StockCierre_UsrCreacion, T1.StockCierre_FechaCreacion, T1.StockCierre_UsrModificacion, T1.StockCierre_FechaModificacion, T1.StockCierre_Dato1, T1.StockCierre_Dato2, T1.StockCierre_Dato3, T1.StockCierre_Dato4, T1.StockCierre_Dato5, T1.StockCierre_Dato6, T1.StockCierre_RowVersion)
    FROM (
        SELECT 
            T.ID_Stock_Cierre AS StockCierre_IDStockCierre, 
            T.Fecha_Cierre AS StockCierre_FechaCierre, 
            T.ID_Deposito AS StockCierre_IDDeposito, 
            T.Comentarios AS StockCierre_Comentarios, 
            T.Usr_Creacion AS StockCierre_UsrCreacion, 
            T.Fecha_Creacion AS StockCierre_FechaCreacion, 
            T.Usr_Modificacion AS StockCierre_UsrModificacion, 
            T.Fecha_Modificacion AS StockCierre_FechaModificacion, 
            T.Dato1 AS StockCierre_Dato1, 
            T.Dato2 AS StockCierre_Dato2, 
            T.Dato3 AS StockCierre_Dato3, 
            T.Dato4 AS StockCierre_Dato4, 
            T.Dato5 AS StockCierre_Dato5, 
            T.Dato6 AS StockCierre_Dato6, 
            T.Row_Version AS StockCierre_RowVersion, 
            True AS _from0
        FROM MileLioModelStoreContainer.Stock_Cierre AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Maps Stock_Cierre_SKU rows, one quantity per SKU_Empresa within a Stock_Cierre.
        /// Fecha_Cierre is stored on these rows as well as on the parent close.
        /// </summary>
        private KeyValuePair<string, string> GetView376()
        {
            // The entity's own ID, ID_Stock_Cierre_SKU, is the last constructor argument rather
            // than the first. Because binding is positional, it must stay at the end to match the
            // type's member order.
            return new KeyValuePair<string, string>("MileLioEntities.StockCierreSKUSet", @"
    SELECT VALUE -- Constructing StockCierreSKUSet
        [MileLioModel.StockCierreSKU](T1.StockCierreSKU_IDSKUEmpresa, T1.StockCierreSKU_FechaCierre, T1.StockCierreSKU_Cantidad, T1.StockCierreSKU_IDStockCierre, T1.StockCierreSKU_UsrCreacion, T1.StockCierreSKU_FechaCreacion, T1.StockCierreSKU_UsrModificacion, T1.StockCierreSKU_FechaModificacion, T1.StockCierreSKU_Dato1, T1.StockCierreSKU_Dato2, T1.StockCierreSKU_Dato3, T1.StockCierreSKU_Dato4, T1.StockCierreSKU_Dato5, T1.StockCierreSKU_Dato6, T1.StockCierreSKU_RowVersion, T1.StockCierreSKU_IDStockCierreSKU)
    FROM (
        SELECT 
            T.ID_SKU_Empresa AS StockCierreSKU_IDSKUEmpresa, 
            T.Fecha_Cierre AS StockCierreSKU_FechaCierre, 
            T.Cantidad AS StockCierreSKU_Cantidad, 
            T.ID_Stock_Cierre AS StockCierreSKU_IDStockCierre, 
            T.Usr_Creacion AS StockCierreSKU_UsrCreacion, 
            T.Fecha_Creacion AS StockCierreSKU_FechaCreacion, 
            T.Usr_Modificacion AS StockCierreSKU_UsrModificacion, 
            T.Fecha_Modificacion AS StockCierreSKU_FechaModificacion, 
            T.Dato1 AS StockCierreSKU_Dato1, 
            T.Dato2 AS StockCierreSKU_Dato2, 
            T.Dato3 AS StockCierreSKU_Dato3, 
            T.Dato4 AS StockCierreSKU_Dato4, 
            T.Dato5 AS StockCierreSKU_Dato5, 
            T.Dato6 AS StockCierreSKU_Dato6, 
            T.Row_Version AS StockCierreSKU_RowVersion, 
            T.ID_Stock_Cierre_SKU AS StockCierreSKU_IDStockCierreSKU, 
            True AS _from0
        FROM MileLioModelStoreContainer.Stock_Cierre_SKU AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Maps Suc_Costo_Fijo rows to SucursalCostoFijo entities: a named fixed cost with a Valor,
        /// attached to an ID_Sucursal_Datos record.
        /// </summary>
        private KeyValuePair<string, string> GetView377()
        {
            // The store table name Suc_Costo_Fijo differs from the set name SucursalCostoFijoSet,
            // so the key and the FROM clause have to be read together. Valor is passed through as
            // stored, without rounding or any other conversion.
            return new KeyValuePair<string, string>("MileLioEntities.SucursalCostoFijoSet", @"
    SELECT VALUE -- Constructing SucursalCostoFijoSet
        [MileLioModel.SucursalCostoFijo](T1.SucursalCostoFijo_IDCostoFijo, T1.SucursalCostoFijo_Nombre, T1.SucursalCostoFijo_Valor, T1.SucursalCostoFijo_IDSucursalDatos, T1.SucursalCostoFijo_UsrCreacion, T1.SucursalCostoFijo_FechaCreacion, T1.SucursalCostoFijo_UsrModificacion, T1.SucursalCostoFijo_FechaModificacion, T1.SucursalCostoFijo_Dato1, T1.SucursalCostoFijo_Dato2, T1.SucursalCostoFijo_Dato3, T1.SucursalCostoFijo_Dato4, T1.SucursalCostoFijo_Dato5, T1.SucursalCostoFijo_Dato6, T1.SucursalCostoFijo_RowVersion)
    FROM (
        SELECT 
            T.ID_Costo_Fijo AS SucursalCostoFijo_IDCostoFijo, 
            T.Nombre AS SucursalCostoFijo_Nombre, 
            T.Valor AS SucursalCostoFijo_Valor, 
            T.ID_Sucursal_Datos AS SucursalCostoFijo_IDSucursalDatos, 
            T.Usr_Creacion AS SucursalCostoFijo_UsrCreacion, 
            T.Fecha_Creacion AS SucursalCostoFijo_FechaCreacion, 
            T.Usr_Modificacion AS SucursalCostoFijo_UsrModificacion, 
            T.Fecha_Modificacion AS SucursalCostoFijo_FechaModificacion, 
            T.Dato1 AS SucursalCostoFijo_Dato1, 
            T.Dato2 AS SucursalCostoFijo_Dato2, 
            T.Dato3 AS SucursalCostoFijo_Dato3, 
            T.Dato4 AS SucursalCostoFijo_Dato4, 
            T.Dato5 AS SucursalCostoFijo_Dato5, 
            T.Dato6 AS SucursalCostoFijo_Dato6, 
            T.Row_Version AS SucursalCostoFijo_RowVersion, 
            True AS _from0
        FROM MileLioModelStoreContainer.Suc_Costo_Fijo AS T
    ) AS T1");
        }
        
    }
    
}
