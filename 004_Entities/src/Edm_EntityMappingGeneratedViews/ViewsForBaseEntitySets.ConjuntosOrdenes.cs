/*
 * Supplies, for each of several entity sets, an Entity SQL query that builds conceptual-model
 * entities from one store table. Each private method returns a pair whose key is the entity set
 * name qualified by the MileLioEntities container and whose value is the query text. Every query
 * has the same shape: an inner SELECT reads one MileLioModelStoreContainer table, renames each
 * column to a Type_Property alias and adds a constant True AS _from0, and an outer SELECT VALUE
 * passes those aliases to the entity type's constructor. The queries have no join or filter, so
 * each table row yields exactly one entity. The methods share no state and each builds its own
 * string, so they can be called in any order and any number of times.
 */
namespace Edm_EntityMappingGeneratedViews
{
    using System;
    using System.Collections.Generic;
    using System.Data.Mapping;
    
    /// <summary>
    /// This class contains all the generated views for the given extent map pairs.
    /// </summary>
    public sealed partial class ViewsForBaseEntitySets4FBBF0CF202E42C60E8930949E8160AB2E5D7F6EC3DA121E17BFA128EC8CC087 : EntityViewContainer
    {
        /// <summary>
        /// Returns the view for OrdenEntregaParcialSKUSet. It builds the text with a StringBuilder
        /// instead of a single literal, but the result is the same kind of pair as in the other
        /// methods: container-qualified set name first, query text second.
        /// </summary>
        private KeyValuePair<string, string> GetView338()
        {
            // The number passed here is only the builder's starting capacity. If the appended text
            // were longer, StringBuilder would grow, so editing the query never needs this value
            // changed for correctness.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(2097);
            // The seventeen constructor arguments are positional, so their order must match the
            // property order of MileLioModel.OrdenEntregaParcialSKU; swapping two aliases would
            // put values into the wrong properties or fail on a type mismatch. Most columns only
            // lose their underscores (Cant_Estimada becomes CantEstimada), but
            // ID_Orden_Entrega_Parcial feeds the property IDEntregaParcial. The "-- Constructing"
            // text is an Entity SQL line comment that ends at the following \r\n; removing that
            // line break would comment out the constructor.
            builder.Append("\r\n    SELECT VALUE -- Constructing OrdenEntregaParcialSKUSet\r\n        [MileLioModel" +
                    ".OrdenEntregaParcialSKU](T1.OrdenEntregaParcialSKU_IDOrdenEntregaParcialSKU, T" +
                    "1.OrdenEntregaParcialSKU_CantEstimada, T1.OrdenEntregaParcialSKU_CantEntregada, " +
                    "T1.OrdenEntregaParcialSKU_IDSKUEmpresa, T1.OrdenEntregaParcialSKU_IDEntregaParci" +
                    "al, T1.OrdenEntregaParcialSKU_IDFacturaTercerosLinea, T1.OrdenEntregaParcialSKU_" +
                    "UsrCreacion, T1.OrdenEntregaParcialSKU_FechaCreacion, T1.OrdenEntregaParcialSKU_" +
                    "UsrModificacion, T1.OrdenEntregaParcialSKU_FechaModificacion, T1.OrdenEntregaPar" +
                    "cialSKU_Dato1, T1.OrdenEntregaParcialSKU_Dato2, T1.OrdenEntregaParcialSKU_Dato3," +
                    " T1.OrdenEntregaParcialSKU_Dato4, T1.OrdenEntregaParcialSKU_Dato5, T1.OrdenEntre" +
                    "gaParcialSKU_Dato6, T1.OrdenEntregaParcialSKU_RowVersion)\r\n    FROM (\r\n        S" +
                    "ELECT \r\n            T.ID_Orden_Entrega_Parcial_SKU AS OrdenEntregaParcialSKU_IDO" +
                    "rdenEntregaParcialSKU, \r\n            T.Cant_Estimada AS OrdenEntregaParcialSKU_C" +
                    "antEstimada, \r\n            T.Cant_Entregada AS OrdenEntregaParcialSKU_CantEntreg" +
                    "ada, \r\n            T.ID_SKU_Empresa AS OrdenEntregaParcialSKU_IDSKUEmpresa, \r\n  " +
                    "          T.ID_Orden_Entrega_Parcial AS OrdenEntregaParcialSKU_IDEntregaParcial," +
                    " \r\n            T.ID_Factura_Terceros_Linea AS OrdenEntregaParcialSKU_IDFacturaTe" +
                    "rcerosLinea, \r\n            T.Usr_Creacion AS OrdenEntregaParcialSKU_UsrCreacion," +
                    " \r\n            T.Fecha_Creacion AS OrdenEntregaParcialSKU_FechaCreacion, \r\n     " +
                    "       T.Usr_Modificacion AS OrdenEntregaParcialSKU_UsrModificacion, \r\n         " +
                    "   T.Fecha_Modificacion AS OrdenEntregaParcialSKU_FechaModificacion, \r\n         " +
                    "   T.Dato1 AS OrdenEntregaParcialSKU_Dato1, \r\n            T.Dato2 AS OrdenEntreg" +
                    "aParcialSKU_Dato2, \r\n            T.Dato3 AS OrdenEntregaParcialSKU_Dato3, \r\n    " +
                    "        T.Dato4 AS OrdenEntregaParcialSKU_Dato4, \r\n            T.Dato5 AS OrdenE" +
                    "ntregaParcialSKU_Dato5, \r\n            T.Dato6 AS OrdenEntregaParcialSKU_Dato6, \r" +
                    "\n            T.Row_Version AS OrdenEntregaParcialSKU_RowVersion, \r\n            T" +
                    "rue AS _from0\r\n        FROM MileLioModelStoreContainer.Orden_Entrega_Parcial_SKU " +
                    "AS T\r\n    ) AS T1");
            // The key has to match the set name exactly, including the MileLioEntities prefix,
            // because it is the only thing that ties this query text to its entity set. The value
            // is the builder's full content.
            return new KeyValuePair<string, string>("MileLioEntities.OrdenEntregaParcialSKUSet", builder.ToString());
        }
        
        /// <summary>
        /// Returns the view for OrdenInsumoSet as one constant string. Every + piece is a literal,
        /// so the pieces form a single constant and nothing is concatenated at run time.
        /// </summary>
        private KeyValuePair<string, string> GetView339()
        {
            // Nine columns of Orden_Insumo map one-to-one onto the nine constructor arguments in
            // the same order. For example, a row whose ID_Orden_Insumo is 7 and Cantidad is 5
            // yields an OrdenInsumo whose IDOrdenInsumo is 7 and Cantidad is 5. Unlike several
            // other sets, this one has no Dato1 to Dato6 columns.
            return new KeyValuePair<string, string>("MileLioEntities.OrdenInsumoSet", "\r\n    SELECT VALUE -- Constructing OrdenInsumoSet\r\n        [MileLioModel.Orde" +
                    "nInsumo](T1.OrdenInsumo_IDOrdenInsumo, T1.OrdenInsumo_Cantidad, T1.OrdenInsumo_I" +
                    "DOrden, T1.OrdenInsumo_IDSKUEmpresa, T1.OrdenInsumo_UsrCreacion, T1.OrdenInsumo_" +
                    "FechaCreacion, T1.OrdenInsumo_UsrModificacion, T1.OrdenInsumo_FechaModificacion," +
                    " T1.OrdenInsumo_RowVersion)\r\n    FROM (\r\n        SELECT \r\n            T.ID_Or" +
                    "den_Insumo AS OrdenInsumo_IDOrdenInsumo, \r\n            T.Cantidad AS OrdenInsumo_" +
                    "Cantidad, \r\n            T.ID_Orden AS OrdenInsumo_IDOrden, \r\n            T.ID_" +
                    "SKU_Empresa AS OrdenInsumo_IDSKUEmpresa, \r\n            T.Usr_Creacion AS OrdenIn" +
                    "sumo_UsrCreacion, \r\n            T.Fecha_Creacion AS OrdenInsumo_FechaCreacion, \r\n" +
                    "            T.Usr_Modificacion AS OrdenInsumo_UsrModificacion, \r\n            T.Fe" +
                    "cha_Modificacion AS OrdenInsumo_FechaModificacion, \r\n            T.Row_Version AS" +
                    " OrdenInsumo_RowVersion, \r\n            True AS _from0\r\n        FROM MileLioModelSto" +
                    "reContainer.Orden_Insumo AS T\r\n    ) AS T1");
        }
        
        /// <summary>
        /// Returns the view for OrdenInsumoConsumidoSet, built from the Orden_Insumo_Consumido
        /// table in the same single-constant style as the previous method.
        /// </summary>
        private KeyValuePair<string, string> GetView340()
        {
            // The store column ID_Orden_Insumo is aliased to the property IDInsumo and not to a
            // name containing Orden, so a search by property name will not find the column. The
            // other links, ID_Remito and ID_Movimiento_Stock, map directly to IDRemito and
            // IDMovimientoStock. The alias list and the constructor list must stay in the same
            // order.
            return new KeyValuePair<string, string>("MileLioEntities.OrdenInsumoConsumidoSet", "\r\n    SELECT VALUE -- Constructing OrdenInsumoConsumidoSet\r\n      " +
                    "  [MileLioModel.OrdenInsumoConsumido](T1.OrdenInsumoConsumido_IDOrdenInsumoConsumi" +
                    "do, T1.OrdenInsumoConsumido_IDInsumo, T1.OrdenInsumoConsumido_IDRemito, T1.Orden" +
                    "InsumoConsumido_IDMovimientoStock, T1.OrdenInsumoConsumido_UsrCreacion, T1.Orden" +
                    "InsumoConsumido_FechaCreacion, T1.OrdenInsumoConsumido_UsrModificacion, T1.OrdenI" +
                    "nsumoConsumido_FechaModificacion, T1.OrdenInsumoConsumido_RowVersion)\r\n    FROM " +
                    "(\r\n        SELECT \r\n            T.ID_Orden_Insumo_Consumido AS OrdenInsumoConsum" +
                    "ido_IDOrdenInsumoConsumido, \r\n            T.ID_Orden_Insumo AS OrdenInsumoConsumido_" +
                    "IDInsumo, \r\n            T.ID_Remito AS OrdenInsumoConsumido_IDRemito, \r\n          " +
                    "  T.ID_Movimiento_Stock AS OrdenInsumoConsumido_IDMovimientoStock, \r\n            T" +
                    ".Usr_Creacion AS OrdenInsumoConsumido_UsrCreacion, \r\n            T.Fecha_Creacion AS " +
                    "OrdenInsumoConsumido_FechaCreacion, \r\n            T.Usr_Modificacion AS OrdenInsumoConsumido_UsrModificacion, " +
                    "\r\n            T.Fecha_Modificacion AS OrdenInsumoConsumido_FechaModificacion, \r\n" +
                    "            T.Row_Version AS OrdenInsumoConsumido_RowVersion, \r\n            True AS" +
                    " _from0\r\n        FROM MileLioModelStoreContainer.Orden_Insumo_Consumido AS T\r\n    ) AS " +
                    "T1");
        }
        
        /// <summary>
        /// Returns the view for OrdenSKUSet, one entity per row of the Orden_SKU table.
        /// </summary>
        private KeyValuePair<string, string> GetView341()
        {
            // There are fifteen constructor arguments: the key, Cantidad, the two ID links, the
            // four audit columns, Dato1 to Dato6 and RowVersion. Each alias is the table column
            // with its underscores removed and an OrdenSKU_ prefix, and the constructor takes them
            // in that same order.
            return new KeyValuePair<string, string>("MileLioEntities.OrdenSKUSet", "\r\n    SELECT VALUE -- Constructing OrdenSKUSet\r\n        [MileLioModel.OrdenSKU]" +
                    "(T1.OrdenSKU_IDOrdenSKU, T1.OrdenSKU_Cantidad, T1.OrdenSKU_IDOrden, T1.OrdenSKU_IDSKUEm" +
                    "presa, T1.OrdenSKU_UsrCreacion, T1.OrdenSKU_FechaCreacion, T1.OrdenSKU_UsrModifi" +
                    "cacion, T1.OrdenSKU_FechaModificacion, T1.OrdenSKU_Dato1, T1.OrdenSKU_Dato2, T1." +
                    "OrdenSKU_Dato3, T1.OrdenSKU_Dato4, T1.OrdenSKU_Dato5, T1.OrdenSKU_Dato6, T1.Orden" +
                    "SKU_RowVersion)\r\n    FROM (\r\n        SELECT \r\n            T.ID_Orden_SKU AS Or" +
                    "denSKU_IDOrdenSKU, \r\n            T.Cantidad AS OrdenSKU_Cantidad, \r\n            T.I" +
                    "D_Orden AS OrdenSKU_IDOrden, \r\n            T.ID_SKU_Empresa AS OrdenSKU_IDSKUEmpre" +
                    "sa, \r\n            T.Usr_Creacion AS OrdenSKU_UsrCreacion, \r\n            T.Fecha_Cre" +
                    "acion AS OrdenSKU_FechaCreacion, \r\n            T.Usr_Modificacion AS OrdenSKU_UsrMo" +
                    "dificacion, \r\n            T.Fecha_Modificacion AS OrdenSKU_FechaModificacion, \r\n    " +
                    "        T.Dato1 AS OrdenSKU_Dato1, \r\n            T.Dato2 AS OrdenSKU_Dato2, \r\n     " +
                    "       T.Dato3 AS OrdenSKU_Dato3, \r\n            T.Dato4 AS OrdenSKU_Dato4, \r\n       " +
                    "     T.Dato5 AS OrdenSKU_Dato5, \r\n            T.Dato6 AS OrdenSKU_Dato6, \r\n            " +
                    "T.Row_Version AS OrdenSKU_RowVersion, \r\n            True AS _from0\r\n        FROM " +
                    "MileLioModelStoreContainer.Orden_SKU AS T\r\n    ) AS T1");
        }
        
        /// <summary>
        /// Returns the view for PackingListLineaSet, read from the Packing_List_Linea table.
        /// </summary>
        private KeyValuePair<string, string> GetView342()
        {
            // Three foreign-key columns, ID_Surtido, ID_Carton and ID_Remito, pass straight
            // through as IDSurtido, IDCarton and IDRemito. The entity also carries the audit
            // columns, six Dato columns and RowVersion, fifteen arguments in all. Adding a column
            // means adding both an inner alias and a constructor argument at the matching
            // position.
            return new KeyValuePair<string, string>("MileLioEntities.PackingListLineaSet", "\r\n    SELECT VALUE -- Constructing PackingListLineaSet\r\n        [MileLioModel" +
                    ".PackingListLinea](T1.PackingListLinea_IDPackingListLinea, T1.PackingListLinea_" +
                    "IDSurtido, T1.PackingListLinea_IDCarton, T1.PackingListLinea_IDRemito, T1.Packin" +
                    "gListLinea_UsrCreacion, T1.PackingListLinea_FechaCreacion, T1.PackingListLinea_U" +
                    "srModificacion, T1.PackingListLinea_FechaModificacion, T1.PackingListLinea_Dato1" +
                    ", T1.PackingListLinea_Dato2, T1.PackingListLinea_Dato3, T1.PackingListLinea_Dato4" +
                    ", T1.PackingListLinea_Dato5, T1.PackingListLinea_Dato6, T1.PackingListLinea_RowVe" +
                    "rsion)\r\n    FROM (\r\n        SELECT \r\n            T.ID_Packing_List_Linea AS Pa" +
                    "ckingListLinea_IDPackingListLinea, \r\n            T.ID_Surtido AS PackingListLine" +
                    "a_IDSurtido, \r\n            T.ID_Carton AS PackingListLinea_IDCarton, \r\n          " +
                    "  T.ID_Remito AS PackingListLinea_IDRemito, \r\n            T.Usr_Creacion AS Packin" +
                    "gListLinea_UsrCreacion, \r\n            T.Fecha_Creacion AS PackingListLinea_FechaCre" +
                    "acion, \r\n            T.Usr_Modificacion AS PackingListLinea_UsrModificacion, \r\n   " +
                    "         T.Fecha_Modificacion AS PackingListLinea_FechaModificacion, \r\n            T." +
                    "Dato1 AS PackingListLinea_Dato1, \r\n            T.Dato2 AS PackingListLinea_Dato2" +
                    ", \r\n            T.Dato3 AS PackingListLinea_Dato3, \r\n            T.Dato4 AS Packi" +
                    "ngListLinea_Dato4, \r\n            T.Dato5 AS PackingListLinea_Dato5, \r\n            " +
                    "T.Dato6 AS PackingListLinea_Dato6, \r\n            T.Row_Version AS PackingListLinea" +
                    "_RowVersion, \r\n            True AS _from0\r\n        FROM MileLioModelStoreContainer.P" +
                    "acking_List_Linea AS T\r\n    ) AS T1");
        }
        
        /// <summary>
        /// Returns the view for PedidoSKUSet, read from the Pedido_SKU table.
        /// </summary>
        private KeyValuePair<string, string> GetView343()
        {
            // The key column ID_Pedido_Producto becomes IDPedidoProducto, and Cantidad_Reservada
            // becomes CantidadReservadaDB. Es_Saldo comes last, after Row_Version, in both the
            // inner SELECT and the constructor, so this order follows the entity's properties and
            // not the common audit-then-version order. Moving EsSaldo in one list without the
            // other would misalign every argument after it.
            return new KeyValuePair<string, string>("MileLioEntities.PedidoSKUSet", "\r\n    SELECT VALUE -- Constructing PedidoSKUSet\r\n        [MileLioModel.PedidoS" +
                    "KU](T1.PedidoSKU_IDPedidoProducto, T1.PedidoSKU_CantidadPedida, T1.PedidoSKU_Can" +
                    "tidadReservadaDB, T1.PedidoSKU_CantidadAbastecida, T1.PedidoSKU_CantidadNoAbaste" +
                    "cer, T1.PedidoSKU_IDSKUEmpresa, T1.PedidoSKU_IDPedido, T1.PedidoSKU_Vigente, T1.P" +
                    "edidoSKU_UsrCreacion, T1.PedidoSKU_FechaCreacion, T1.PedidoSKU_UsrModificacion, " +
                    "T1.PedidoSKU_FechaModificacion, T1.PedidoSKU_Dato1, T1.PedidoSKU_Dato2, T1.Pedido" +
                    "SKU_Dato3, T1.PedidoSKU_Dato4, T1.PedidoSKU_Dato5, T1.PedidoSKU_Dato6, T1.PedidoS" +
                    "KU_RowVersion, T1.PedidoSKU_EsSaldo)\r\n    FROM (\r\n        SELECT \r\n            T" +
                    ".ID_Pedido_Producto AS PedidoSKU_IDPedidoProducto, \r\n            T.Cantidad_Pedid" +
                    "a AS PedidoSKU_CantidadPedida, \r\n            T.Cantidad_Reservada AS PedidoSKU_Can" +
                    "tidadReservadaDB, \r\n            T.Cantidad_Abastecida AS PedidoSKU_CantidadAbaste" +
                    "cida, \r\n            T.Cantidad_No_Abastecer AS PedidoSKU_CantidadNoAbastecer, \r\n    " +
                    "        T.ID_SKU_Empresa AS PedidoSKU_IDSKUEmpresa, \r\n            T.ID_Pedido AS " +
                    "PedidoSKU_IDPedido, \r\n            T.Vigente AS PedidoSKU_Vigente, \r\n            T" +
                    ".Usr_Creacion AS PedidoSKU_UsrCreacion, \r\n            T.Fecha_Creacion AS Pedido" +
                    "SKU_FechaCreacion, \r\n            T.Usr_Modificacion AS PedidoSKU_UsrModificacion, " +
                    "\r\n            T.Fecha_Modificacion AS PedidoSKU_FechaModificacion, \r\n            T.D" +
                    "ato1 AS PedidoSKU_Dato1, \r\n            T.Dato2 AS PedidoSKU_Dato2, \r\n            T.D" +
                    "ato3 AS PedidoSKU_Dato3, \r\n            T.Dato4 AS PedidoSKU_Dato4, \r\n            T.Da" +
                    "to5 AS PedidoSKU_Dato5, \r\n            T.Dato6 AS PedidoSKU_Dato6, \r\n            T.Ro" +
                    "w_Version AS PedidoSKU_RowVersion, \r\n            T.Es_Saldo AS PedidoSKU_EsSaldo, \r" +
                    "\n            True AS _from0\r\n        FROM MileLioModelStoreContainer.Pedido_SKU AS " +
                    "T\r\n    ) AS T1");
        }
        
        /// <summary>
        /// Returns the view for PermisoSeguridadSet, read from the Permiso_Seguridad table.
        /// </summary>
        private KeyValuePair<string, string> GetView344()
        {
            // Two columns are renamed beyond underscore removal: ID_Entidad_Sistema feeds the
            // property IDEntidad, and Entidad feeds the property tEntidad. The remaining links
            // (ID_Unidad_Gestion, ID_Usuario, ID_Rol) keep their names without underscores. The
            // entity has no Dato columns, which gives eleven constructor arguments.
            return new KeyValuePair<string, string>("MileLioEntities.PermisoSeguridadSet", "\r\n    SELECT VALUE -- Constructing PermisoSeguridadSet\r\n        [MileLioModel.Pe" +
                    "rmisoSeguridad](T1.PermisoSeguridad_IDPermisoSeguridad, T1.PermisoSeguridad_IDU" +
                    "nidadGestion, T1.PermisoSeguridad_IDEntidad, T1.PermisoSeguridad_IDUsuario, T1.P" +
                    "ermisoSeguridad_IDRol, T1.PermisoSeguridad_tEntidad, T1.PermisoSeguridad_UsrCrea" +
                    "cion, T1.PermisoSeguridad_FechaCreacion, T1.PermisoSeguridad_UsrModificacion, T1." +
                    "PermisoSeguridad_FechaModificacion, T1.PermisoSeguridad_RowVersion)\r\n    FROM (\r" +
                    "\n        SELECT \r\n            T.ID_Permiso_Seguridad AS PermisoSeguridad_IDPermi" +
                    "soSeguridad, \r\n            T.ID_Unidad_Gestion AS PermisoSeguridad_IDUnidadGestion, " +
                    "\r\n            T.ID_Entidad_Sistema AS PermisoSeguridad_IDEntidad, \r\n            T." +
                    "ID_Usuario AS PermisoSeguridad_IDUsuario, \r\n            T.ID_Rol AS PermisoSegurid" +
                    "ad_IDRol, \r\n            T.Entidad AS PermisoSeguridad_tEntidad, \r\n            T.U" +
                    "sr_Creacion AS PermisoSeguridad_UsrCreacion, \r\n            T.Fecha_Creacion AS Perm" +
                    "isoSeguridad_FechaCreacion, \r\n            T.Usr_Modificacion AS PermisoSeguridad_UsrModificac" +
                    "ion, \r\n            T.Fecha_Modificacion AS PermisoSeguridad_FechaModificacion, \r\n   " +
                    "         T.Row_Version AS PermisoSeguridad_RowVersion, \r\n            True AS _from0" +
                    "\r\n        FROM MileLioModelStoreContainer.Permiso_Seguridad AS T\r\n    ) AS T1");
        }
        
        /// <summary>
        /// Returns the view for PlanPagosSet. Like GetView338, it assembles the text in a
        /// StringBuilder and then pairs it with the set name.
        /// </summary>
        private KeyValuePair<string, string> GetView345()
        {
            // As with the other builders, this is a starting capacity only, and the result does
            // not depend on it.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(2328);
            // Several aliases are longer than their columns: ID_IVA_INTERES feeds
            // IDImpuestoIvaInteres, and Ptaje_Interes_Abs_Banco and Ptaje_Interes_Abs_Empresa feed
            // PorcentajeInteresAbsorcionBanco and PorcentajeInteresAbsorcionEmpresa. Borrado,
            // Mostrar_Como_Promo, Dias_Para_Cobro, Arancel and Nombre follow RowVersion, so the
            // twenty-six constructor arguments end with Nombre. Both lists must keep that order.
            builder.Append("\r\n    SELECT VALUE -- Constructing PlanPagosSet\r\n        [MileLioModel.PlanPagos]" +
                    "(T1.PlanPagos_IDPlanPagos, T1.PlanPagos_Cuotas, T1.PlanPagos_ImporteDesde, T1.Pl" +
                    "anPagos_ImporteHasta, T1.PlanPagos_Interes, T1.PlanPagos_IDTarjetaCredito, T1.Pl" +
                    "anPagos_IDEmpresa, T1.PlanPagos_IDImpuestoIvaInteres, T1.PlanPagos_UsrCreacion, " +
                    "T1.PlanPagos_FechaCreacion, T1.PlanPagos_UsrModificacion, T1.PlanPagos_FechaModi" +
                    "ficacion, T1.PlanPagos_Dato1, T1.PlanPagos_Dato2, T1.PlanPagos_Dato3, T1.PlanPag" +
                    "os_Dato4, T1.PlanPagos_Dato5, T1.PlanPagos_Dato6, T1.PlanPagos_RowVersion, T1.Pl" +
                    "anPagos_Borrado, T1.PlanPagos_MostrarComoPromo, T1.PlanPagos_PorcentajeInteresAb" +
                    "sorcionBanco, T1.PlanPagos_PorcentajeInteresAbsorcionEmpresa, T1.PlanPagos_DiasP" +
                    "araCobro, T1.PlanPagos_Arancel, T1.PlanPagos_Nombre)\r\n    FROM (\r\n        SELECT" +
                    " \r\n            T.ID_Plan_Pagos AS PlanPagos_IDPlanPagos, \r\n            T.Cuotas " +
                    "AS PlanPagos_Cuotas, \r\n            T.Importe_Desde AS PlanPagos_ImporteDesde, \r\n" +
                    "            T.Importe_Hasta AS PlanPagos_ImporteHasta, \r\n            T.Interes A" +
                    "S PlanPagos_Interes, \r\n            T.ID_Tarjeta_Credito AS PlanPagos_IDTarjetaCr" +
                    "edito, \r\n            T.ID_Empresa AS PlanPagos_IDEmpresa, \r\n            T.ID_IVA" +
                    "_INTERES AS PlanPagos_IDImpuestoIvaInteres, \r\n            T.Usr_Creacion AS Plan" +
                    "Pagos_UsrCreacion, \r\n            T.Fecha_Creacion AS PlanPagos_FechaCreacion, \r\n" +
                    "            T.Usr_Modificacion AS PlanPagos_UsrModificacion, \r\n            T.Fec" +
                    "ha_Modificacion AS PlanPagos_FechaModificacion, \r\n            T.Dato1 AS PlanPag" +
                    "os_Dato1, \r\n            T.Dato2 AS PlanPagos_Dato2, \r\n            T.Dato3 AS Pla" +
                    "nPagos_Dato3, \r\n            T.Dato4 AS PlanPagos_Dato4, \r\n            T.Dato5 AS" +
                    " PlanPagos_Dato5, \r\n            T.Dato6 AS PlanPagos_Dato6, \r\n            T.Row_" +
                    "Version AS PlanPagos_RowVersion, \r\n            T.Borrado AS PlanPagos_Borrado, \r" +
                    "\n            T.Mostrar_Como_Promo AS PlanPagos_MostrarComoPromo, \r\n            T" +
                    ".Ptaje_Interes_Abs_Banco AS PlanPagos_PorcentajeInteresAbsorcionBanco, \r\n       " +
                    "     T.Ptaje_Interes_Abs_Empresa AS PlanPagos_PorcentajeInteresAbsorcionEmpresa," +
                    " \r\n            T.Dias_Para_Cobro AS PlanPagos_DiasParaCobro, \r\n            T.Ara" +
                    "ncel AS PlanPagos_Arancel, \r\n            T.Nombre AS PlanPagos_Nombre, \r\n       " +
                    "     True AS _from0\r\n        FROM MileLioModelStoreContainer.Plan_Pagos AS T\r\n   " +
                    " ) AS T1");
            // Pairs the completed text with MileLioEntities.PlanPagosSet, and the key must match
            // the set name exactly.
            return new KeyValuePair<string, string>("MileLioEntities.PlanPagosSet", builder.ToString());
        }
        
        /// <summary>
        /// Returns the view for POSSet, read from the POS table, using two Append calls on one
        /// builder.
        /// </summary>
        private KeyValuePair<string, string> GetView346()
        {
            // As with the other builders, this is a starting capacity only. Two appends larger
            // than it would still produce the full text.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(2305);
            // The twenty-nine constructor arguments mix configuration links (ID_Sucursal,
            // ID_Caja_Acumula, the two printer IDs, ID_Moneda_Fact_Default,
            // ID_Tipo_Documento_Fact_Default) with flags and fiscal fields. ID_Moneda_Fact_Default
            // becomes IDMonedaFacturacionDefault, and Cod_Valid_TC becomes CodigoValidacionTC.
            // This first append ends in the middle of the alias expression, with "T.".
            builder.Append("\r\n    SELECT VALUE -- Constructing POSSet\r\n        [MileLioModel.POS](T1.POS_IDPO" +
                    "S, T1.POS_Numero, T1.POS_Descripcion, T1.POS_EsFijo, T1.POS_IDSucursal, T1.POS_I" +
                    "DCajaAcumula, T1.POS_IDImpresoraFacturas, T1.POS_IDImpresoraRemitos, T1.POS_Pued" +
                    "eCerrarVta, T1.POS_IDMonedaFacturacionDefault, T1.POS_IDTipoDocumentoFacturacion" +
                    "Default, T1.POS_UsrCreacion, T1.POS_FechaCreacion, T1.POS_UsrModificacion, T1.PO" +
                    "S_FechaModificacion, T1.POS_Dato1, T1.POS_Dato2, T1.POS_Dato3, T1.POS_Dato4, T1." +
                    "POS_Dato5, T1.POS_Dato6, T1.POS_RowVersion, T1.POS_Borrado, T1.POS_CodigoValidac" +
                    "ionTC, T1.POS_IDImagenFondo, T1.POS_IntervaloSync, T1.POS_AdmiteFacturarEmpleado" +
                    "s, T1.POS_NumeroFiscal, T1.POS_MemoriaFiscalDisponible)\r\n    FROM (\r\n        SEL" +
                    "ECT \r\n            T.ID_POS AS POS_IDPOS, \r\n            T.Numero AS POS_Numero, \r" +
                    "\n            T.Descripcion AS POS_Descripcion, \r\n            T.Es_Fijo AS POS_Es" +
                    "Fijo, \r\n            T.ID_Sucursal AS POS_IDSucursal, \r\n            T.ID_Caja_Acu" +
                    "mula AS POS_IDCajaAcumula, \r\n            T.ID_Impresora_facturas AS POS_IDImpres" +
                    "oraFacturas, \r\n            T.ID_Impresora_remitos AS POS_IDImpresoraRemitos, \r\n " +
                    "           T.Puede_Cerrar_Vta AS POS_PuedeCerrarVta, \r\n            T.ID_Moneda_F" +
                    "act_Default AS POS_IDMonedaFacturacionDefault, \r\n            T.ID_Tipo_Documento" +
                    "_Fact_Default AS POS_IDTipoDocumentoFacturacionDefault, \r\n            T.Usr_Crea" +
                    "cion AS POS_UsrCreacion, \r\n            T.Fecha_Creacion AS POS_FechaCreacion, \r\n" +
                    "            T.Usr_Modificacion AS POS_UsrModificacion, \r\n            T.Fecha_Mod" +
                    "ificacion AS POS_FechaModificacion, \r\n            T.Dato1 AS POS_Dato1, \r\n      " +
                    "      T.Dato2 AS POS_Dato2, \r\n            T.Dato3 AS POS_Dato3, \r\n            T.");
            // This piece continues directly from the previous one, so "T." and "Dato4" join into
            // T.Dato4. Any whitespace or text inserted at the seam would break that column
            // reference. MEMORIA_FISCAL_DISP maps to MemoriaFiscalDisponible, the last constructor
            // argument.
            builder.Append("Dato4 AS POS_Dato4, \r\n            T.Dato5 AS POS_Dato5, \r\n            T.Dato6 AS" +
                    " POS_Dato6, \r\n            T.Row_Version AS POS_RowVersion, \r\n            T.Borra" +
                    "do AS POS_Borrado, \r\n            T.Cod_Valid_TC AS POS_CodigoValidacionTC, \r\n   " +
                    "         T.ID_Imagen_Fondo AS POS_IDImagenFondo, \r\n            T.Intervalo_Sync " +
                    "AS POS_IntervaloSync, \r\n            T.Admite_Facturar_Empleados AS POS_AdmiteFac" +
                    "turarEmpleados, \r\n            T.Numero_Fiscal AS POS_NumeroFiscal, \r\n           " +
                    " T.MEMORIA_FISCAL_DISP AS POS_MemoriaFiscalDisponible, \r\n            True AS _fr" +
                    "om0\r\n        FROM MileLioModelStoreContainer.POS AS T\r\n    ) AS T1");
            // The builder now holds both appended pieces, and they are returned under the key
            // MileLioEntities.POSSet.
            return new KeyValuePair<string, string>("MileLioEntities.POSSet", builder.ToString());
        }
        
        /// <summary>
        /// Returns the view for PrecioCompetenciaSet, read from the Precio_Competencia_SKU table.
        /// </summary>
        private KeyValuePair<string, string> GetView347()
        {
            // The table's key column, ID_Precio_Competencia_SKU, feeds the property
            // IDPrecioCompetencia, so the SKU suffix is dropped. The entity references both
            // ID_SKU_Empresa and ID_Producto_Empresa, with the product link placed last after
            // RowVersion. Empresa here is a plain column passed to the property Empresa and is not
            // an ID link. There are eighteen constructor arguments in order.
            return new KeyValuePair<string, string>("MileLioEntities.PrecioCompetenciaSet", "\r\n    SELECT VALUE -- Constructing PrecioCompetenciaSet\r\n        [MileLioMode" +
                    "l.PrecioCompetencia](T1.PrecioCompetencia_IDPrecioCompetencia, T1.PrecioCompeten" +
                    "cia_Empresa, T1.PrecioCompetencia_Precio, T1.PrecioCompetencia_IDSKUEmpresa, T1." +
                    "PrecioCompetencia_FechaRelevado, T1.PrecioCompetencia_IDMoneda, T1.PrecioCompeten" +
                    "cia_UsrCreacion, T1.PrecioCompetencia_FechaCreacion, T1.PrecioCompetencia_UsrModi" +
                    "ficacion, T1.PrecioCompetencia_FechaModificacion, T1.PrecioCompetencia_Dato1, T1." +
                    "PrecioCompetencia_Dato2, T1.PrecioCompetencia_Dato3, T1.PrecioCompetencia_Dato4," +
                    " T1.PrecioCompetencia_Dato5, T1.PrecioCompetencia_Dato6, T1.PrecioCompetencia_Row" +
                    "Version, T1.PrecioCompetencia_IDProductoEmpresa)\r\n    FROM (\r\n        SELECT \r\n " +
                    "           T.ID_Precio_Competencia_SKU AS PrecioCompetencia_IDPrecioCompetencia, \r" +
                    "\n            T.Empresa AS PrecioCompetencia_Empresa, \r\n            T.Precio AS" +
                    " PrecioCompetencia_Precio, \r\n            T.ID_SKU_Empresa AS PrecioCompetencia_I" +
                    "DSKUEmpresa, \r\n            T.Fecha_Relevado AS PrecioCompetencia_FechaRelevado, \r" +
                    "\n            T.ID_Moneda AS PrecioCompetencia_IDMoneda, \r\n            T.Usr_Crea" +
                    "cion AS PrecioCompetencia_UsrCreacion, \r\n            T.Fecha_Creacion AS PrecioC" +
                    "ompetencia_FechaCreacion, \r\n            T.Usr_Modificacion AS PrecioCompetencia_U" +
                    "srModificacion, \r\n            T.Fecha_Modificacion AS PrecioCompetencia_FechaModifi" +
                    "cacion, \r\n            T.Dato1 AS PrecioCompetencia_Dato1, \r\n            T.Dato2" +
                    " AS PrecioCompetencia_Dato2, \r\n            T.Dato3 AS PrecioCompetencia_Dato3, " +
                    "\r\n            T.Dato4 AS PrecioCompetencia_Dato4, \r\n            T.Dato5 AS Prec" +
                    "ioCompetencia_Dato5, \r\n            T.Dato6 AS PrecioCompetencia_Dato6, \r\n        " +
                    "    T.Row_Version AS PrecioCompetencia_RowVersion, \r\n            T.ID_Producto_E" +
                    "mpresa AS PrecioCompetencia_IDProductoEmpresa, \r\n            True AS _from0\r\n     " +
                    "   FROM MileLioModelStoreContainer.Precio_Competencia_SKU AS T\r\n    ) AS T1");
        }
        
        /// <summary>
        /// Returns the view for PrecioProveedorSet, read from the Precio_Proveedor_SKU table.
        /// </summary>
        private KeyValuePair<string, string> GetView348()
        {
            // As in the previous method, the key column ID_Precio_Proveedor_SKU feeds
            // IDPrecioProveedor. Here the product, supplier, SKU and currency links all come
            // before the audit columns, and RowVersion is the last of the eighteen arguments.
            // Costo and Fecha map to properties of the same names, so a row with Costo 12.5 yields
            // an entity whose Costo is 12.5.
            return new KeyValuePair<string, string>("MileLioEntities.PrecioProveedorSet", "\r\n    SELECT VALUE -- Constructing PrecioProveedorSet\r\n        [MileLioModel.Prec" +
                    "ioProveedor](T1.PrecioProveedor_IDPrecioProveedor, T1.PrecioProveedor_Costo, T1" +
                    ".PrecioProveedor_Fecha, T1.PrecioProveedor_IDProductoEmpresa, T1.PrecioProveedor" +
                    "_IDProveedor, T1.PrecioProveedor_IDSKUEmpresa, T1.PrecioProveedor_IDMoneda, T1.Pr" +
                    "ecioProveedor_UsrCreacion, T1.PrecioProveedor_FechaCreacion, T1.PrecioProveedor_U" +
                    "srModificacion, T1.PrecioProveedor_FechaModificacion, T1.PrecioProveedor_Dato1, T" +
                    "1.PrecioProveedor_Dato2, T1.PrecioProveedor_Dato3, T1.PrecioProveedor_Dato4, T1.P" +
                    "recioProveedor_Dato5, T1.PrecioProveedor_Dato6, T1.PrecioProveedor_RowVersion)\r\n" +
                    "    FROM (\r\n        SELECT \r\n            T.ID_Precio_Proveedor_SKU AS PrecioPr" +
                    "oveedor_IDPrecioProveedor, \r\n            T.Costo AS PrecioProveedor_Costo, \r\n    " +
                    "        T.Fecha AS PrecioProveedor_Fecha, \r\n            T.ID_Producto_Empresa AS" +
                    " PrecioProveedor_IDProductoEmpresa, \r\n            T.ID_Proveedor AS PrecioProveed" +
                    "or_IDProveedor, \r\n            T.ID_SKU_Empresa AS PrecioProveedor_IDSKUEmpresa, " +
                    "\r\n            T.ID_Moneda AS PrecioProveedor_IDMoneda, \r\n            T.Usr_Crea" +
                    "cion AS PrecioProveedor_UsrCreacion, \r\n            T.Fecha_Creacion AS PrecioPro" +
                    "veedor_FechaCreacion, \r\n            T.Usr_Modificacion AS PrecioProveedor_UsrModifi" +
                    "cacion, \r\n            T.Fecha_Modificacion AS PrecioProveedor_FechaModificacion, " +
                    "\r\n            T.Dato1 AS PrecioProveedor_Dato1, \r\n            T.Dato2 AS Precio" +
                    "Proveedor_Dato2, \r\n            T.Dato3 AS PrecioProveedor_Dato3, \r\n            T." +
                    "Dato4 AS PrecioProveedor_Dato4, \r\n            T.Dato5 AS PrecioProveedor_Dato5, " +
                    "\r\n            T.Dato6 AS PrecioProveedor_Dato6, \r\n            T.Row_Version AS " +
                    "PrecioProveedor_RowVersion, \r\n            True AS _from0\r\n        FROM MileLioMod" +
                    "elStoreContainer.Precio_Proveedor_SKU AS T\r\n    ) AS T1");
        }
    }
}
