/*
 * Supplies precomputed Entity SQL mapping views, one per private GetView method, each returned as
 * a pair whose key names an entity set and whose value is the query that produces that set's rows.
 * Keys under MileLioModelStoreContainer are store-side views: they rebuild link-table rows from
 * association sets in MileLioEntities by reading the key of each association end. Keys under
 * MileLioEntities are query views: each reads one store table and builds conceptual entities
 * column by column, renaming underscored column names to entity property names. The methods share
 * no state and depend on no call order. Each query must agree with the conceptual and store
 * models, because the type constructors take their arguments by position.
 */
using System.Data.Objects;
using System.Data.EntityClient;
using System.Xml.Serialization;
namespace Edm_EntityMappingGeneratedViews
{
    using System.Collections.Generic;

    #region Entity Views

    /// <summary>
    /// Entity and Query View Creation is enabled using code generation.
    /// </summary>
    public sealed partial class ViewsForBaseEntitySets4FBBF0CF202E42C60E8930949E8160AB2E5D7F6EC3DA121E17BFA128EC8CC087 : System.Data.Mapping.EntityViewContainer
    {
        /// <summary>
        /// Builds the store-side view for the Promocion_En_Grupo_Promocion_Deshabilita link table,
        /// so each link in the association set of the same name becomes one two-column row.
        /// </summary>
        private KeyValuePair<string,string> GetView245()
        {
            // The ends are crossed against the column names: the key of end Promocion_En_Grupo1
            // fills ID_Promocion_En_Grupo, and the key of end Promocion_En_Grupo fills
            // ID_Promocion_En_Grupo_Deshabilita. For example, a link whose Promocion_En_Grupo1 end
            // has IDPromocionEnGrupo 7 and whose Promocion_En_Grupo end has 9 produces the row (7,
            // 9). Swapping the two Key expressions would swap those columns for every stored link.
            return new KeyValuePair<string,string>("MileLioModelStoreContainer.Promocion_En_Grupo_Promocion_Deshabilita", @"
    SELECT VALUE -- Constructing Promocion_En_Grupo_Promocion_Deshabilita
        [MileLioModel.Store.Promocion_En_Grupo_Promocion_Deshabilita](T1.[Promocion_En_Grupo_Promocion_Deshabilita.ID_Promocion_En_Grupo], T1.[Promocion_En_Grupo_Promocion_Deshabilita.ID_Promocion_En_Grupo_Deshabilita])
    FROM (
        SELECT 
            Key(T.Promocion_En_Grupo1).IDPromocionEnGrupo AS [Promocion_En_Grupo_Promocion_Deshabilita.ID_Promocion_En_Grupo], 
            Key(T.Promocion_En_Grupo).IDPromocionEnGrupo AS [Promocion_En_Grupo_Promocion_Deshabilita.ID_Promocion_En_Grupo_Deshabilita], 
            True AS _from0
        FROM MileLioEntities.Promocion_En_Grupo_Promocion_Deshabilita AS T
    ) AS T1");
        }
        /// <summary>
        /// Builds the store-side view for the Promociones_Grupo_Sucursal link table from the
        /// association set of the same name in MileLioEntities.
        /// </summary>
        private KeyValuePair<string,string> GetView246()
        {
            // Key(T.Promociones_Grupo) and Key(T.Sucursal) read the key of each end reference
            // without loading either entity. The outer constructor then takes the two values in
            // the order the store type declares its columns: the group key first, then the branch
            // key.
            return new KeyValuePair<string,string>("MileLioModelStoreContainer.Promociones_Grupo_Sucursal", @"
    SELECT VALUE -- Constructing Promociones_Grupo_Sucursal
        [MileLioModel.Store.Promociones_Grupo_Sucursal](T1.[Promociones_Grupo_Sucursal.ID_Promociones_Grupo], T1.[Promociones_Grupo_Sucursal.ID_Sucursal])
    FROM (
        SELECT 
            Key(T.Promociones_Grupo).IDPromocionesGrupo AS [Promociones_Grupo_Sucursal.ID_Promociones_Grupo], 
            Key(T.Sucursal).IDSucursal AS [Promociones_Grupo_Sucursal.ID_Sucursal], 
            True AS _from0
        FROM MileLioEntities.Promociones_Grupo_Sucursal AS T
    ) AS T1");
        }
        /// <summary>
        /// Builds the store-side view for the Consulta_SQL_Permiso link table, pairing each
        /// ConsultaSQL end with a Rol end.
        /// </summary>
        private KeyValuePair<string,string> GetView247()
        {
            // The store column is named ID_ROL in upper case while the entity key property is
            // IDRol. The bracketed alias must match the column name exactly as written, so the
            // property name cannot be used in its place.
            return new KeyValuePair<string,string>("MileLioModelStoreContainer.Consulta_SQL_Permiso", @"
    SELECT VALUE -- Constructing Consulta_SQL_Permiso
        [MileLioModel.Store.Consulta_SQL_Permiso](T1.[Consulta_SQL_Permiso.ID_Consulta_SQL], T1.[Consulta_SQL_Permiso.ID_ROL])
    FROM (
        SELECT 
            Key(T.ConsultaSQL).IDConsultaSQL AS [Consulta_SQL_Permiso.ID_Consulta_SQL], 
            Key(T.Rol).IDRol AS [Consulta_SQL_Permiso.ID_ROL], 
            True AS _from0
        FROM MileLioEntities.Consulta_SQL_Permiso AS T
    ) AS T1");
        }
        /// <summary>
        /// Builds the query view that fills AdelantoSueldoSet straight from the Adelanto_Sueldo
        /// store table.
        /// </summary>
        private KeyValuePair<string,string> GetView248()
        {
            // The constructor takes all 18 properties by position, in the order the entity type
            // declares them, so inserting or reordering a column in either SELECT list would
            // assign values to the wrong properties. With no WHERE clause, every table row becomes
            // one entity.
            return new KeyValuePair<string,string>("MileLioEntities.AdelantoSueldoSet", @"
    SELECT VALUE -- Constructing AdelantoSueldoSet
        [MileLioModel.AdelantoSueldo](T1.AdelantoSueldo_IDAdelantoSueldo, T1.AdelantoSueldo_Descripcion, T1.AdelantoSueldo_Fecha, T1.AdelantoSueldo_Monto, T1.AdelantoSueldo_Pago, T1.AdelantoSueldo_IDUsuario, T1.AdelantoSueldo_IDSucursalEmision, T1.AdelantoSueldo_UsrCreacion, T1.AdelantoSueldo_FechaCreacion, T1.AdelantoSueldo_UsrModificacion, T1.AdelantoSueldo_FechaModificacion, T1.AdelantoSueldo_Dato1, T1.AdelantoSueldo_Dato2, T1.AdelantoSueldo_Dato3, T1.AdelantoSueldo_Dato4, T1.AdelantoSueldo_Dato5, T1.AdelantoSueldo_Dato6, T1.AdelantoSueldo_RowVersion)
    FROM (
        SELECT 
            T.ID_Adelanto_Sueldo AS AdelantoSueldo_IDAdelantoSueldo, 
            T.Descripcion AS AdelantoSueldo_Descripcion, 
            T.Fecha AS AdelantoSueldo_Fecha, 
            T.Monto AS AdelantoSueldo_Monto, 
            T.Pago AS AdelantoSueldo_Pago, 
            T.ID_Usuario AS AdelantoSueldo_IDUsuario, 
            T.ID_Sucursal_Emision AS AdelantoSueldo_IDSucursalEmision, 
            T.Usr_Creacion AS AdelantoSueldo_UsrCreacion, 
            T.Fecha_Creacion AS AdelantoSueldo_FechaCreacion, 
            T.Usr_Modificacion AS AdelantoSueldo_UsrModificacion, 
            T.Fecha_Modificacion AS AdelantoSueldo_FechaModificacion, 
            T.Dato1 AS AdelantoSueldo_Dato1, 
            T.Dato2 AS AdelantoSueldo_Dato2, 
            T.Dato3 AS AdelantoSueldo_Dato3, 
            T.Dato4 AS AdelantoSueldo_Dato4, 
            T.Dato5 AS AdelantoSueldo_Dato5, 
            T.Dato6 AS AdelantoSueldo_Dato6, 
            T.Row_Version AS AdelantoSueldo_RowVersion, 
            True AS _from0
        FROM MileLioModelStoreContainer.Adelanto_Sueldo AS T
    ) AS T1");
        }
        /// <summary>
        /// Builds the query view that fills AreaSet from the Area store table.
        /// </summary>
        private KeyValuePair<string,string> GetView249()
        {
            // Borrado is projected as an ordinary property, the 15th and last constructor
            // argument. The query has no WHERE clause, so rows are returned whatever their Borrado
            // value.
            return new KeyValuePair<string,string>("MileLioEntities.AreaSet", @"
    SELECT VALUE -- Constructing AreaSet
        [MileLioModel.Area](T1.Area_IDArea, T1.Area_Nombre, T1.Area_Codigo, T1.Area_UsrCreacion, T1.Area_FechaCreacion, T1.Area_UsrModificacion, T1.Area_FechaModificacion, T1.Area_Dato1, T1.Area_Dato2, T1.Area_Dato3, T1.Area_Dato4, T1.Area_Dato5, T1.Area_Dato6, T1.Area_RowVersion, T1.Area_Borrado)
    FROM (
        SELECT 
            T.ID_Area AS Area_IDArea, 
            T.Nombre AS Area_Nombre, 
            T.Codigo AS Area_Codigo, 
            T.Usr_Creacion AS Area_UsrCreacion, 
            T.Fecha_Creacion AS Area_FechaCreacion, 
            T.Usr_Modificacion AS Area_UsrModificacion, 
            T.Fecha_Modificacion AS Area_FechaModificacion, 
            T.Dato1 AS Area_Dato1, 
            T.Dato2 AS Area_Dato2, 
            T.Dato3 AS Area_Dato3, 
            T.Dato4 AS Area_Dato4, 
            T.Dato5 AS Area_Dato5, 
            T.Dato6 AS Area_Dato6, 
            T.Row_Version AS Area_RowVersion, 
            T.Borrado AS Area_Borrado, 
            True AS _from0
        FROM MileLioModelStoreContainer.Area AS T
    ) AS T1");
        }
        /// <summary>
        /// Builds the query view for ArqueoCajaSet. The query is assembled in a StringBuilder and
        /// then turned into a string, instead of being returned as a literal.
        /// </summary>
        private KeyValuePair<string,string> GetView250()
        {
            // The number only sets the builder's starting capacity. If the appended text is
            // longer, StringBuilder grows the buffer, so the figure does not have to match the
            // query length exactly.
            System.Text.StringBuilder viewQuery = new System.Text.StringBuilder(2715);
            // This view maps 29 columns of Arqueo_Caja to 29 constructor arguments.
            // Comentarios_Auditoría is bracketed both as a column and as an alias, and that name
            // must keep its accented letter to resolve. Several column names differ from their
            // properties beyond underscores, such as Fecha_Pasaje_Cont to FechaPasajeContabilidad,
            // Tipo_Arqueo to tTipoArqueo and ID_USR_RESPONSABLE to IDUsuarioResponsable.
            viewQuery.Append(@"
    SELECT VALUE -- Constructing ArqueoCajaSet
        [MileLioModel.ArqueoCaja](T1.ArqueoCaja_IDArqueoCaja, T1.ArqueoCaja_Fecha, T1.ArqueoCaja_MontoDiferencia, T1.ArqueoCaja_tTipoArqueo, T1.ArqueoCaja_IDCaja, T1.ArqueoCaja_Comentarios, T1.ArqueoCaja_IDUsuarioResponsable, T1.ArqueoCaja_UsrCreacion, T1.ArqueoCaja_FechaCreacion, T1.ArqueoCaja_UsrModificacion, T1.ArqueoCaja_FechaModificacion, T1.ArqueoCaja_Dato1, T1.ArqueoCaja_Dato2, T1.ArqueoCaja_Dato3, T1.ArqueoCaja_Dato4, T1.ArqueoCaja_Dato5, T1.ArqueoCaja_Dato6, T1.ArqueoCaja_RowVersion, T1.ArqueoCaja_FechaPasajeContabilidad, T1.ArqueoCaja_IDAperturaCaja, T1.ArqueoCaja_FechaEntrega, T1.ArqueoCaja_ComentariosEntrega, T1.ArqueoCaja_tEstadoAuditoria, T1.[ArqueoCaja_ComentariosAuditoría], T1.ArqueoCaja_IDUsuarioAuditoria, T1.ArqueoCaja_TotalVentasML, T1.ArqueoCaja_ActiveForReplication, T1.ArqueoCaja_SerieInterna, T1.ArqueoCaja_NumeroInterno)
    FROM (
        SELECT 
            T.ID_Arqueo_Caja AS ArqueoCaja_IDArqueoCaja, 
            T.Fecha AS ArqueoCaja_Fecha, 
            T.Monto_Diferencia AS ArqueoCaja_MontoDiferencia, 
            T.Tipo_Arqueo AS ArqueoCaja_tTipoArqueo, 
            T.ID_Caja AS ArqueoCaja_IDCaja, 
            T.Comentarios AS ArqueoCaja_Comentarios, 
            T.ID_USR_RESPONSABLE AS ArqueoCaja_IDUsuarioResponsable, 
            T.Usr_Creacion AS ArqueoCaja_UsrCreacion, 
            T.Fecha_Creacion AS ArqueoCaja_FechaCreacion, 
            T.Usr_Modificacion AS ArqueoCaja_UsrModificacion, 
            T.Fecha_Modificacion AS ArqueoCaja_FechaModificacion, 
            T.Dato1 AS ArqueoCaja_Dato1, 
            T.Dato2 AS ArqueoCaja_Dato2, 
            T.Dato3 AS ArqueoCaja_Dato3, 
            T.Dato4 AS ArqueoCaja_Dato4, 
            T.Dato5 AS ArqueoCaja_Dato5, 
            T.Dato6 AS ArqueoCaja_Dato6, 
            T.Row_Version AS ArqueoCaja_RowVersion, 
            T.Fecha_Pasaje_Cont AS ArqueoCaja_FechaPasajeContabilidad, 
            T.ID_Apertura_Caja AS ArqueoCaja_IDAperturaCaja, 
            T.Fecha_Entrega AS ArqueoCaja_FechaEntrega, 
            T.Comentarios_Entrega AS ArqueoCaja_ComentariosEntrega, 
            T.Estado_Auditoria AS ArqueoCaja_tEstadoAuditoria, 
            T.[Comentarios_Auditoría] AS [ArqueoCaja_ComentariosAuditoría], 
            T.ID_Usuario_Auditoria AS ArqueoCaja_IDUsuarioAuditoria, 
            T.Total_Ventas_ML AS ArqueoCaja_TotalVentasML, 
            T.ACTIVE_FOR_REPLICATION AS ArqueoCaja_ActiveForReplication, 
            T.Serie_Interna AS ArqueoCaja_SerieInterna, 
            T.Numero_Interno AS ArqueoCaja_NumeroInterno, 
            True AS _from0
        FROM MileLioModelStoreContainer.Arqueo_Caja AS T
    ) AS T1");
            // The key is the conceptual entity set name, and ToString copies the accumulated text
            // into the value of the pair.
            return new KeyValuePair<string,string>("MileLioEntities.ArqueoCajaSet", viewQuery.ToString());
        }
        /// <summary>
        /// Builds the query view that fills ArqueoValorCajaSet from the Arqueo_Valor_Caja store
        /// table, using the same StringBuilder pattern as GetView250.
        /// </summary>
        private KeyValuePair<string,string> GetView251()
        {
            // Starting capacity for the builder. If the query is longer than this, the builder
            // grows, so the value does not affect the resulting text.
            System.Text.StringBuilder viewQuery = new System.Text.StringBuilder(2427);
            // Maps 24 columns by position. TipoValorArqueo has no underscores yet still feeds
            // tTipoValorArqueo. The upper-case columns ID_PLAN_PAGOS and ID_TIPO_MOV_CAJA_MANUAL
            // feed IDPlanPagos and IDTipoMovCajaManual. The ML columns, Monto_Real_ML and
            // Monto_Teorico_ML, sit apart from their plain Monto_Real and Monto_Teorico
            // counterparts in the argument list.
            viewQuery.Append(@"
    SELECT VALUE -- Constructing ArqueoValorCajaSet
        [MileLioModel.ArqueoValorCaja](T1.ArqueoValorCaja_IDValorCaja, T1.ArqueoValorCaja_MontoReal, T1.ArqueoValorCaja_MontoTeorico, T1.ArqueoValorCaja_IDArqueoCaja, T1.ArqueoValorCaja_IDMoneda, T1.ArqueoValorCaja_IDTipoMedioPago, T1.ArqueoValorCaja_tTipoValorArqueo, T1.ArqueoValorCaja_UsrCreacion, T1.ArqueoValorCaja_FechaCreacion, T1.ArqueoValorCaja_UsrModificacion, T1.ArqueoValorCaja_FechaModificacion, T1.ArqueoValorCaja_Dato1, T1.ArqueoValorCaja_Dato2, T1.ArqueoValorCaja_Dato3, T1.ArqueoValorCaja_Dato4, T1.ArqueoValorCaja_Dato5, T1.ArqueoValorCaja_Dato6, T1.ArqueoValorCaja_RowVersion, T1.ArqueoValorCaja_Nombre, T1.ArqueoValorCaja_IDPlanPagos, T1.ArqueoValorCaja_IDTipoMovCajaManual, T1.ArqueoValorCaja_MontoRealML, T1.ArqueoValorCaja_IDTipoDocVale, T1.ArqueoValorCaja_MontoTeoricoML)
    FROM (
        SELECT 
            T.ID_Valor_Caja AS ArqueoValorCaja_IDValorCaja, 
            T.Monto_Real AS ArqueoValorCaja_MontoReal, 
            T.Monto_Teorico AS ArqueoValorCaja_MontoTeorico, 
            T.ID_Arqueo_Caja AS ArqueoValorCaja_IDArqueoCaja, 
            T.ID_Moneda AS ArqueoValorCaja_IDMoneda, 
            T.ID_Tipo_Medio_Pago AS ArqueoValorCaja_IDTipoMedioPago, 
            T.TipoValorArqueo AS ArqueoValorCaja_tTipoValorArqueo, 
            T.Usr_Creacion AS ArqueoValorCaja_UsrCreacion, 
            T.Fecha_Creacion AS ArqueoValorCaja_FechaCreacion, 
            T.Usr_Modificacion AS ArqueoValorCaja_UsrModificacion, 
            T.Fecha_Modificacion AS ArqueoValorCaja_FechaModificacion, 
            T.Dato1 AS ArqueoValorCaja_Dato1, 
            T.Dato2 AS ArqueoValorCaja_Dato2, 
            T.Dato3 AS ArqueoValorCaja_Dato3, 
            T.Dato4 AS ArqueoValorCaja_Dato4, 
            T.Dato5 AS ArqueoValorCaja_Dato5, 
            T.Dato6 AS ArqueoValorCaja_Dato6, 
            T.Row_Version AS ArqueoValorCaja_RowVersion, 
            T.Nombre AS ArqueoValorCaja_Nombre, 
            T.ID_PLAN_PAGOS AS ArqueoValorCaja_IDPlanPagos, 
            T.ID_TIPO_MOV_CAJA_MANUAL AS ArqueoValorCaja_IDTipoMovCajaManual, 
            T.Monto_Real_ML AS ArqueoValorCaja_MontoRealML, 
            T.ID_Tipo_Doc_Vale AS ArqueoValorCaja_IDTipoDocVale, 
            T.Monto_Teorico_ML AS ArqueoValorCaja_MontoTeoricoML, 
            True AS _from0
        FROM MileLioModelStoreContainer.Arqueo_Valor_Caja AS T
    ) AS T1");
            // Pairs the finished query text with the ArqueoValorCajaSet entity set name.
            return new KeyValuePair<string,string>("MileLioEntities.ArqueoValorCajaSet", viewQuery.ToString());
        }
        /// <summary>
        /// Builds the query view that fills AsuntoClienteSet from the Asunto_Cliente store table.
        /// </summary>
        private KeyValuePair<string,string> GetView252()
        {
            // Starting capacity only. StringBuilder expands past it if the appended query needs
            // more room.
            System.Text.StringBuilder viewQuery = new System.Text.StringBuilder(2300);
            // Column ID_Documento feeds the property IDFactura, so a change to either name has to
            // be made on its own side of the alias. Estado becomes tEstado. The 24 constructor
            // arguments follow the entity's declared property order, with the six Dato values and
            // RowVersion last.
            viewQuery.Append(@"
    SELECT VALUE -- Constructing AsuntoClienteSet
        [MileLioModel.AsuntoCliente](T1.AsuntoCliente_IDAsuntoCliente, T1.AsuntoCliente_Comentarios, T1.AsuntoCliente_Descripcion, T1.AsuntoCliente_tEstado, T1.AsuntoCliente_Vigencia, T1.AsuntoCliente_IDUsuarioResponsable, T1.AsuntoCliente_IDTipoAsuntoCliente, T1.AsuntoCliente_IDCliente, T1.AsuntoCliente_IDArea, T1.AsuntoCliente_IDSucursal, T1.AsuntoCliente_IDUnidadFisica, T1.AsuntoCliente_IDFactura, T1.AsuntoCliente_IDSKUEmpresa, T1.AsuntoCliente_UsrCreacion, T1.AsuntoCliente_FechaCreacion, T1.AsuntoCliente_UsrModificacion, T1.AsuntoCliente_FechaModificacion, T1.AsuntoCliente_Dato1, T1.AsuntoCliente_Dato2, T1.AsuntoCliente_Dato3, T1.AsuntoCliente_Dato4, T1.AsuntoCliente_Dato5, T1.AsuntoCliente_Dato6, T1.AsuntoCliente_RowVersion)
    FROM (
        SELECT 
            T.ID_Asunto_Cliente AS AsuntoCliente_IDAsuntoCliente, 
            T.Comentarios AS AsuntoCliente_Comentarios, 
            T.Descripcion AS AsuntoCliente_Descripcion, 
            T.Estado AS AsuntoCliente_tEstado, 
            T.Vigencia AS AsuntoCliente_Vigencia, 
            T.ID_Usuario_Responsable AS AsuntoCliente_IDUsuarioResponsable, 
            T.ID_Tipo_Asunto_Cliente AS AsuntoCliente_IDTipoAsuntoCliente, 
            T.ID_Cliente AS AsuntoCliente_IDCliente, 
            T.ID_Area AS AsuntoCliente_IDArea, 
            T.ID_Sucursal AS AsuntoCliente_IDSucursal, 
            T.ID_Unidad_Fisica AS AsuntoCliente_IDUnidadFisica, 
            T.ID_Documento AS AsuntoCliente_IDFactura, 
            T.ID_SKU_Empresa AS AsuntoCliente_IDSKUEmpresa, 
            T.Usr_Creacion AS AsuntoCliente_UsrCreacion, 
            T.Fecha_Creacion AS AsuntoCliente_FechaCreacion, 
            T.Usr_Modificacion AS AsuntoCliente_UsrModificacion, 
            T.Fecha_Modificacion AS AsuntoCliente_FechaModificacion, 
            T.Dato1 AS AsuntoCliente_Dato1, 
            T.Dato2 AS AsuntoCliente_Dato2, 
            T.Dato3 AS AsuntoCliente_Dato3, 
            T.Dato4 AS AsuntoCliente_Dato4, 
            T.Dato5 AS AsuntoCliente_Dato5, 
            T.Dato6 AS AsuntoCliente_Dato6, 
            T.Row_Version AS AsuntoCliente_RowVersion, 
            True AS _from0
        FROM MileLioModelStoreContainer.Asunto_Cliente AS T
    ) AS T1");
            // Pairs the finished query text with the AsuntoClienteSet entity set name.
            return new KeyValuePair<string,string>("MileLioEntities.AsuntoClienteSet", viewQuery.ToString());
        }
        /// <summary>
        /// Builds the query view that fills AsuntoClienteEventoSet from the Asunto_Cliente_Evento
        /// store table.
        /// </summary>
        private KeyValuePair<string,string> GetView253()
        {
            // The table key column ID_Resupuesta_Asunto_Cliente feeds the entity key
            // IDAsuntoClienteEvento, so the two names do not correspond. ID_Asunto_Cliente links
            // each event row to its AsuntoCliente by value. This view has 18 columns and is
            // returned directly as a verbatim literal; its leading newline and indentation are
            // whitespace that Entity SQL ignores.
            return new KeyValuePair<string,string>("MileLioEntities.AsuntoClienteEventoSet", @"
    SELECT VALUE -- Constructing AsuntoClienteEventoSet
        [MileLioModel.AsuntoClienteEvento](T1.AsuntoClienteEvento_IDAsuntoClienteEvento, T1.AsuntoClienteEvento_tEstado, T1.AsuntoClienteEvento_Fecha, T1.AsuntoClienteEvento_Respuesta, T1.AsuntoClienteEvento_IDUsuario, T1.AsuntoClienteEvento_IDAsuntoCliente, T1.AsuntoClienteEvento_CerrarAsunto, T1.AsuntoClienteEvento_UsrCreacion, T1.AsuntoClienteEvento_FechaCreacion, T1.AsuntoClienteEvento_UsrModificacion, T1.AsuntoClienteEvento_FechaModificacion, T1.AsuntoClienteEvento_Dato1, T1.AsuntoClienteEvento_Dato2, T1.AsuntoClienteEvento_Dato3, T1.AsuntoClienteEvento_Dato4, T1.AsuntoClienteEvento_Dato5, T1.AsuntoClienteEvento_Dato6, T1.AsuntoClienteEvento_RowVersion)
    FROM (
        SELECT 
            T.ID_Resupuesta_Asunto_Cliente AS AsuntoClienteEvento_IDAsuntoClienteEvento, 
            T.Estado AS AsuntoClienteEvento_tEstado, 
            T.Fecha AS AsuntoClienteEvento_Fecha, 
            T.Respuesta AS AsuntoClienteEvento_Respuesta, 
            T.ID_Usuario AS AsuntoClienteEvento_IDUsuario, 
            T.ID_Asunto_Cliente AS AsuntoClienteEvento_IDAsuntoCliente, 
            T.Cerrar_Asunto AS AsuntoClienteEvento_CerrarAsunto, 
            T.Usr_Creacion AS AsuntoClienteEvento_UsrCreacion, 
            T.Fecha_Creacion AS AsuntoClienteEvento_FechaCreacion, 
            T.Usr_Modificacion AS AsuntoClienteEvento_UsrModificacion, 
            T.Fecha_Modificacion AS AsuntoClienteEvento_FechaModificacion, 
            T.Dato1 AS AsuntoClienteEvento_Dato1, 
            T.Dato2 AS AsuntoClienteEvento_Dato2, 
            T.Dato3 AS AsuntoClienteEvento_Dato3, 
            T.Dato4 AS AsuntoClienteEvento_Dato4, 
            T.Dato5 AS AsuntoClienteEvento_Dato5, 
            T.Dato6 AS AsuntoClienteEvento_Dato6, 
            T.Row_Version AS AsuntoClienteEvento_RowVersion, 
            True AS _from0
        FROM MileLioModelStoreContainer.Asunto_Cliente_Evento AS T
    ) AS T1");
        }
        /// <summary>
        /// Builds the query view that fills BancoSet from the Banco store table.
        /// </summary>
        private KeyValuePair<string,string> GetView254()
        {
            // ID_Pais is the 16th and last constructor argument, after Borrado, which matches the
            // order the Banco type declares them. Moving it earlier in the SELECT list alone would
            // not change the order; the outer argument list decides which property each value
            // fills.
            return new KeyValuePair<string,string>("MileLioEntities.BancoSet", @"
    SELECT VALUE -- Constructing BancoSet
        [MileLioModel.Banco](T1.Banco_IDBanco, T1.Banco_Nombre, T1.Banco_Codigo, T1.Banco_UsrCreacion, T1.Banco_FechaCreacion, T1.Banco_UsrModificacion, T1.Banco_FechaModificacion, T1.Banco_Dato1, T1.Banco_Dato2, T1.Banco_Dato3, T1.Banco_Dato4, T1.Banco_Dato5, T1.Banco_Dato6, T1.Banco_RowVersion, T1.Banco_Borrado, T1.Banco_IDPais)
    FROM (
        SELECT 
            T.ID_Banco AS Banco_IDBanco, 
            T.Nombre AS Banco_Nombre, 
            T.Codigo AS Banco_Codigo, 
            T.Usr_Creacion AS Banco_UsrCreacion, 
            T.Fecha_Creacion AS Banco_FechaCreacion, 
            T.Usr_Modificacion AS Banco_UsrModificacion, 
            T.Fecha_Modificacion AS Banco_FechaModificacion, 
            T.Dato1 AS Banco_Dato1, 
            T.Dato2 AS Banco_Dato2, 
            T.Dato3 AS Banco_Dato3, 
            T.Dato4 AS Banco_Dato4, 
            T.Dato5 AS Banco_Dato5, 
            T.Dato6 AS Banco_Dato6, 
            T.Row_Version AS Banco_RowVersion, 
            T.Borrado AS Banco_Borrado, 
            T.ID_Pais AS Banco_IDPais, 
            True AS _from0
        FROM MileLioModelStoreContainer.Banco AS T
    ) AS T1");
        }
        /// <summary>
        /// Builds the query view that fills CajaSet from the Caja store table.
        /// </summary>
        private KeyValuePair<string,string> GetView255()
        {
            // The column Nombre_caja has a lower-case c and feeds the property NombreCaja. The
            // alias must match the column name exactly as spelled. Caja_IDCaja is the key that
            // other rows refer to, as ArqueoCaja does through its own ID_Caja column.
            return new KeyValuePair<string,string>("MileLioEntities.CajaSet", @"
    SELECT VALUE -- Constructing CajaSet
        [MileLioModel.Caja](T1.Caja_IDCaja, T1.Caja_NombreCaja, T1.Caja_IDSucursal, T1.Caja_MontoTotal, T1.Caja_UsrCreacion, T1.Caja_FechaCreacion, T1.Caja_UsrModificacion, T1.Caja_FechaModificacion, T1.Caja_Dato1, T1.Caja_Dato2, T1.Caja_Dato3, T1.Caja_Dato4, T1.Caja_Dato5, T1.Caja_Dato6, T1.Caja_RowVersion, T1.Caja_Borrado)
    FROM (
        SELECT 
            T.ID_Caja AS Caja_IDCaja, 
            T.Nombre_caja AS Caja_NombreCaja, 
            T.ID_Sucursal AS Caja_IDSucursal, 
            T.Monto_Total AS Caja_MontoTotal, 
            T.Usr_Creacion AS Caja_UsrCreacion, 
            T.Fecha_Creacion AS Caja_FechaCreacion, 
            T.Usr_Modificacion AS Caja_UsrModificacion, 
            T.Fecha_Modificacion AS Caja_FechaModificacion, 
            T.Dato1 AS Caja_Dato1, 
            T.Dato2 AS Caja_Dato2, 
            T.Dato3 AS Caja_Dato3, 
            T.Dato4 AS Caja_Dato4, 
            T.Dato5 AS Caja_Dato5, 
            T.Dato6 AS Caja_Dato6, 
            T.Row_Version AS Caja_RowVersion, 
            T.Borrado AS Caja_Borrado, 
            True AS _from0
        FROM MileLioModelStoreContainer.Caja AS T
    ) AS T1");
        }
        /// <summary>
        /// Builds the query view that fills CalidadSet from the Calidad store table.
        /// </summary>
        private KeyValuePair<string,string> GetView256()
        {
            // Maps 19 columns by position, from IDCalidad to Borrado. The "-- Constructing" text
            // on the first query line is an Entity SQL comment and does not affect the result. As
            // in the other query views, there is no filter, so every Calidad row is returned,
            // including those whose Borrado or Es_Vendible values are set.
            return new KeyValuePair<string,string>("MileLioEntities.CalidadSet", @"
    SELECT VALUE -- Constructing CalidadSet
        [MileLioModel.Calidad](T1.Calidad_IDCalidad, T1.Calidad_Codigo, T1.Calidad_Nombre, T1.Calidad_Orden, T1.Calidad_Descuento, T1.Calidad_Descripcion, T1.Calidad_EsVendible, T1.Calidad_UsrCreacion, T1.Calidad_FechaCreacion, T1.Calidad_UsrModificacion, T1.Calidad_FechaModificacion, T1.Calidad_Dato1, T1.Calidad_Dato2, T1.Calidad_Dato3, T1.Calidad_Dato4, T1.Calidad_Dato5, T1.Calidad_Dato6, T1.Calidad_RowVersion, T1.Calidad_Borrado)
    FROM (
        SELECT 
            T.ID_Calidad AS Calidad_IDCalidad, 
            T.Codigo AS Calidad_Codigo, 
            T.Nombre AS Calidad_Nombre, 
            T.Orden AS Calidad_Orden, 
            T.Descuento AS Calidad_Descuento, 
            T.Descripcion AS Calidad_Descripcion, 
            T.Es_Vendible AS Calidad_EsVendible, 
            T.Usr_Creacion AS Calidad_UsrCreacion, 
            T.Fecha_Creacion AS Calidad_FechaCreacion, 
            T.Usr_Modificacion AS Calidad_UsrModificacion, 
            T.Fecha_Modificacion AS Calidad_FechaModificacion, 
            T.Dato1 AS Calidad_Dato1, 
            T.Dato2 AS Calidad_Dato2, 
            T.Dato3 AS Calidad_Dato3, 
            T.Dato4 AS Calidad_Dato4, 
            T.Dato5 AS Calidad_Dato5, 
            T.Dato6 AS Calidad_Dato6, 
            T.Row_Version AS Calidad_RowVersion, 
            T.Borrado AS Calidad_Borrado, 
            True AS _from0
        FROM MileLioModelStoreContainer.Calidad AS T
    ) AS T1");
        }
    }


    #endregion
    #region Contexts
    #endregion
}
