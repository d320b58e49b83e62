/*
 * Supplies Entity Framework's mapping layer with ready-made Entity SQL views, one per extent, each
 * returned as a key/value pair: the key is the extent's qualified name, and the value is the query
 * that rebuilds that extent from the other side of the mapping. Views keyed by a MileLioEntities
 * name read MileLioModelStoreContainer tables and build conceptual entities or association rows.
 * Views keyed by a MileLioModelStoreContainer name go the other way, projecting conceptual sets
 * onto store rows. The methods share no state, build a fresh string on each call and can run in
 * any order. The Parametro, Parametro_Inst and Parametro_Valor pairs must stay mirror images, so
 * that reads and writes use the same column-to-property correspondence.
 */
namespace Edm_EntityMappingGeneratedViews
{
    public sealed partial class ViewsForBaseEntitySets4FBBF0CF202E42C60E8930949E8160AB2E5D7F6EC3DA121E17BFA128EC8CC087 : System.Data.Mapping.EntityViewContainer
    {
        
        /// <summary>
        /// View for the Promocion_En_Grupo_Plan_Pago_Deshabilita association set, built from the
        /// store link table of the same name. The query nests three levels. T1 renames the two
        /// foreign-key columns. T2 replaces the plan id with a PlanPagosSet reference. T3 replaces
        /// the promotion-group id with a PromocionEnGrupoSet reference. Only then is the
        /// association type constructed from the two references.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView482()
        {
            // The association constructor takes its ends by position, Promocion_En_Grupo first and
            // PlanPagos second. A link row with ID_Promocion_En_Grupo 5 and ID_Plan_Pagos 12
            // becomes a pair of references to group 5 and plan 12. CreateRef builds each reference
            // from the key value alone; the query does no join against the target sets.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.Promocion_En_Grupo_Plan_Pago_Deshabilita", @"
    SELECT VALUE -- Constructing Promocion_En_Grupo_Plan_Pago_Deshabilita
        [MileLioModel.Promocion_En_Grupo_Plan_Pago_Deshabilita](T3.[Promocion_En_Grupo_Plan_Pago_Deshabilita.Promocion_En_Grupo], T3.[Promocion_En_Grupo_Plan_Pago_Deshabilita.PlanPagos])
    FROM (
        SELECT -- Constructing Promocion_En_Grupo
            CreateRef(MileLioEntities.PromocionEnGrupoSet, row(T2.[Promocion_En_Grupo_Plan_Pago_Deshabilita.Promocion_En_Grupo.IDPromocionEnGrupo]), [MileLioModel.PromocionEnGrupo]) AS [Promocion_En_Grupo_Plan_Pago_Deshabilita.Promocion_En_Grupo], 
            T2.[Promocion_En_Grupo_Plan_Pago_Deshabilita.PlanPagos]
        FROM (
            SELECT -- Constructing PlanPagos
                T1.[Promocion_En_Grupo_Plan_Pago_Deshabilita.Promocion_En_Grupo.IDPromocionEnGrupo], 
                CreateRef(MileLioEntities.PlanPagosSet, row(T1.[Promocion_En_Grupo_Plan_Pago_Deshabilita.PlanPagos.IDPlanPagos]), [MileLioModel.PlanPagos]) AS [Promocion_En_Grupo_Plan_Pago_Deshabilita.PlanPagos]
            FROM (
                SELECT 
                    T.ID_Promocion_En_Grupo AS [Promocion_En_Grupo_Plan_Pago_Deshabilita.Promocion_En_Grupo.IDPromocionEnGrupo], 
                    T.ID_Plan_Pagos AS [Promocion_En_Grupo_Plan_Pago_Deshabilita.PlanPagos.IDPlanPagos], 
                    True AS _from0
                FROM MileLioModelStoreContainer.Promocion_En_Grupo_Plan_Pago_Deshabilita AS T
            ) AS T1
        ) AS T2
    ) AS T3");
        }
        
        /// <summary>
        /// Same three-level shape as the plan-payment association view. Here the second foreign
        /// key, ID_Promocion_Financiera, becomes a reference into PromocionFinancieraSet whose key
        /// property is IDPromocionFinanciera.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView483()
        {
            // SELECT VALUE has no DISTINCT, so the result holds one association value per store
            // link row. For example, a row with ID_Promocion_En_Grupo 2 and
            // ID_Promocion_Financiera 9 yields the pair of references to group 2 and financial
            // promotion 9.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.Promocion_En_Grupo_Promo_Financiera_Deshabilita", @"
    SELECT VALUE -- Constructing Promocion_En_Grupo_Promo_Financiera_Deshabilita
        [MileLioModel.Promocion_En_Grupo_Promo_Financiera_Deshabilita](T3.[Promocion_En_Grupo_Promo_Financiera_Deshabilita.Promocion_En_Grupo], T3.[Promocion_En_Grupo_Promo_Financiera_Deshabilita.PromocionFinanciera])
    FROM (
        SELECT -- Constructing Promocion_En_Grupo
            CreateRef(MileLioEntities.PromocionEnGrupoSet, row(T2.[Promocion_En_Grupo_Promo_Financiera_Deshabilita.Promocion_En_Grupo.IDPromocionEnGrupo]), [MileLioModel.PromocionEnGrupo]) AS [Promocion_En_Grupo_Promo_Financiera_Deshabilita.Promocion_En_Grupo], 
            T2.[Promocion_En_Grupo_Promo_Financiera_Deshabilita.PromocionFinanciera]
        FROM (
            SELECT -- Constructing PromocionFinanciera
                T1.[Promocion_En_Grupo_Promo_Financiera_Deshabilita.Promocion_En_Grupo.IDPromocionEnGrupo], 
                CreateRef(MileLioEntities.PromocionFinancieraSet, row(T1.[Promocion_En_Grupo_Promo_Financiera_Deshabilita.PromocionFinanciera.IDPromocionFinanciera]), [MileLioModel.PromocionFinanciera]) AS [Promocion_En_Grupo_Promo_Financiera_Deshabilita.PromocionFinanciera]
            FROM (
                SELECT 
                    T.ID_Promocion_En_Grupo AS [Promocion_En_Grupo_Promo_Financiera_Deshabilita.Promocion_En_Grupo.IDPromocionEnGrupo], 
                    T.ID_Promocion_Financiera AS [Promocion_En_Grupo_Promo_Financiera_Deshabilita.PromocionFinanciera.IDPromocionFinanciera], 
                    True AS _from0
                FROM MileLioModelStoreContainer.Promocion_En_Grupo_Promo_Financiera_Deshabilita AS T
            ) AS T1
        ) AS T2
    ) AS T3");
        }
        
        /// <summary>
        /// Self-referencing association: both ends are references into PromocionEnGrupoSet. Only
        /// the column-to-end assignment in the innermost SELECT tells the two roles apart.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView484()
        {
            // ID_Promocion_En_Grupo_Deshabilita feeds the first end, Promocion_En_Grupo, and
            // ID_Promocion_En_Grupo feeds the second end, Promocion_En_Grupo1. A row holding 7 and
            // 3 therefore links group 7 as the first end to group 3 as the second. Swapping the
            // two aliases would silently reverse the direction of every link.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.Promocion_En_Grupo_Promocion_Deshabilita", @"
    SELECT VALUE -- Constructing Promocion_En_Grupo_Promocion_Deshabilita
        [MileLioModel.Promocion_En_Grupo_Promocion_Deshabilita](T3.[Promocion_En_Grupo_Promocion_Deshabilita.Promocion_En_Grupo], T3.[Promocion_En_Grupo_Promocion_Deshabilita.Promocion_En_Grupo1])
    FROM (
        SELECT -- Constructing Promocion_En_Grupo
            CreateRef(MileLioEntities.PromocionEnGrupoSet, row(T2.[Promocion_En_Grupo_Promocion_Deshabilita.Promocion_En_Grupo.IDPromocionEnGrupo]), [MileLioModel.PromocionEnGrupo]) AS [Promocion_En_Grupo_Promocion_Deshabilita.Promocion_En_Grupo], 
            T2.[Promocion_En_Grupo_Promocion_Deshabilita.Promocion_En_Grupo1]
        FROM (
            SELECT -- Constructing Promocion_En_Grupo1
                T1.[Promocion_En_Grupo_Promocion_Deshabilita.Promocion_En_Grupo.IDPromocionEnGrupo], 
                CreateRef(MileLioEntities.PromocionEnGrupoSet, row(T1.[Promocion_En_Grupo_Promocion_Deshabilita.Promocion_En_Grupo1.IDPromocionEnGrupo]), [MileLioModel.PromocionEnGrupo]) AS [Promocion_En_Grupo_Promocion_Deshabilita.Promocion_En_Grupo1]
            FROM (
                SELECT 
                    T.ID_Promocion_En_Grupo_Deshabilita AS [Promocion_En_Grupo_Promocion_Deshabilita.Promocion_En_Grupo.IDPromocionEnGrupo], 
                    T.ID_Promocion_En_Grupo AS [Promocion_En_Grupo_Promocion_Deshabilita.Promocion_En_Grupo1.IDPromocionEnGrupo], 
                    True AS _from0
                FROM MileLioModelStoreContainer.Promocion_En_Grupo_Promocion_Deshabilita AS T
            ) AS T1
        ) AS T2
    ) AS T3");
        }
        
        /// <summary>
        /// Association view linking PromocionesGrupoSet to SucursalSet through the
        /// Promociones_Grupo_Sucursal store table. PromocionesGrupoSet is keyed by
        /// IDPromocionesGrupo, which is a different set from the PromocionEnGrupoSet used by the
        /// three views above.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView485()
        {
            // ID_Promociones_Grupo becomes the first end and ID_Sucursal the second. A row with
            // values 4 and 11 yields references to promotion group 4 and branch 11, in that
            // constructor order.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.Promociones_Grupo_Sucursal", @"
    SELECT VALUE -- Constructing Promociones_Grupo_Sucursal
        [MileLioModel.Promociones_Grupo_Sucursal](T3.[Promociones_Grupo_Sucursal.Promociones_Grupo], T3.[Promociones_Grupo_Sucursal.Sucursal])
    FROM (
        SELECT -- Constructing Promociones_Grupo
            CreateRef(MileLioEntities.PromocionesGrupoSet, row(T2.[Promociones_Grupo_Sucursal.Promociones_Grupo.IDPromocionesGrupo]), [MileLioModel.PromocionesGrupo]) AS [Promociones_Grupo_Sucursal.Promociones_Grupo], 
            T2.[Promociones_Grupo_Sucursal.Sucursal]
        FROM (
            SELECT -- Constructing Sucursal
                T1.[Promociones_Grupo_Sucursal.Promociones_Grupo.IDPromocionesGrupo], 
                CreateRef(MileLioEntities.SucursalSet, row(T1.[Promociones_Grupo_Sucursal.Sucursal.IDSucursal]), [MileLioModel.Sucursal]) AS [Promociones_Grupo_Sucursal.Sucursal]
            FROM (
                SELECT 
                    T.ID_Promociones_Grupo AS [Promociones_Grupo_Sucursal.Promociones_Grupo.IDPromocionesGrupo], 
                    T.ID_Sucursal AS [Promociones_Grupo_Sucursal.Sucursal.IDSucursal], 
                    True AS _from0
                FROM MileLioModelStoreContainer.Promociones_Grupo_Sucursal AS T
            ) AS T1
        ) AS T2
    ) AS T3");
        }
        
        /// <summary>
        /// Association view linking ConsultaSQLSet and RolSet through the Consulta_SQL_Permiso
        /// store table. Each store row is one pairing of a query with a role.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView486()
        {
            // The upper-case store column ID_ROL is mapped onto the key property IDRol of RolSet.
            // A row with ID_Consulta_SQL 1 and ID_ROL 6 becomes references to query 1 and role 6.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.Consulta_SQL_Permiso", @"
    SELECT VALUE -- Constructing Consulta_SQL_Permiso
        [MileLioModel.Consulta_SQL_Permiso](T3.[Consulta_SQL_Permiso.ConsultaSQL], T3.[Consulta_SQL_Permiso.Rol])
    FROM (
        SELECT -- Constructing ConsultaSQL
            CreateRef(MileLioEntities.ConsultaSQLSet, row(T2.[Consulta_SQL_Permiso.ConsultaSQL.IDConsultaSQL]), [MileLioModel.ConsultaSQL]) AS [Consulta_SQL_Permiso.ConsultaSQL], 
            T2.[Consulta_SQL_Permiso.Rol]
        FROM (
            SELECT -- Constructing Rol
                T1.[Consulta_SQL_Permiso.ConsultaSQL.IDConsultaSQL], 
                CreateRef(MileLioEntities.RolSet, row(T1.[Consulta_SQL_Permiso.Rol.IDRol]), [MileLioModel.Rol]) AS [Consulta_SQL_Permiso.Rol]
            FROM (
                SELECT 
                    T.ID_Consulta_SQL AS [Consulta_SQL_Permiso.ConsultaSQL.IDConsultaSQL], 
                    T.ID_ROL AS [Consulta_SQL_Permiso.Rol.IDRol], 
                    True AS _from0
                FROM MileLioModelStoreContainer.Consulta_SQL_Permiso AS T
            ) AS T1
        ) AS T2
    ) AS T3");
        }
        
        /// <summary>
        /// Store-side view for the Parametro table. It reads conceptual ParametroSet entities and
        /// shapes them as store rows, which is the direction Entity Framework uses when writing
        /// changes back. It must stay the inverse of the ParametroSet view further down.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView487()
        {
            // The store type's constructor is positional, so argument order must match its column
            // order, not the aliases. An entity with IDParametro 4 becomes a row with ID_Parametro
            // 4, and its tTipoParametro value fills Tipo_Parametro. Some aliases are bracketed
            // dotted names and others are plain underscore names; either works, as long as the
            // inner alias and the outer reference are spelled alike.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Parametro", @"
    SELECT VALUE -- Constructing Parametro
        [MileLioModel.Store.Parametro](T1.[Parametro.ID_Parametro], T1.Parametro_Codigo, T1.Parametro_Nombre, T1.Parametro_Descripcion, T1.[Parametro.Tipo_Parametro], T1.Parametro_Query, T1.[Parametro.Usr_Creacion], T1.[Parametro.Fecha_Creacion], T1.[Parametro.Usr_Modificacion], T1.[Parametro.Fecha_Modificacion], T1.[Parametro.Row_Version], T1.Parametro_Categoria)
    FROM (
        SELECT 
            T.IDParametro AS [Parametro.ID_Parametro], 
            T.Codigo AS Parametro_Codigo, 
            T.Nombre AS Parametro_Nombre, 
            T.Descripcion AS Parametro_Descripcion, 
            T.tTipoParametro AS [Parametro.Tipo_Parametro], 
            T.Query AS Parametro_Query, 
            T.UsrCreacion AS [Parametro.Usr_Creacion], 
            T.FechaCreacion AS [Parametro.Fecha_Creacion], 
            T.UsrModificacion AS [Parametro.Usr_Modificacion], 
            T.FechaModificacion AS [Parametro.Fecha_Modificacion], 
            T.RowVersion AS [Parametro.Row_Version], 
            T.Categoria AS Parametro_Categoria, 
            True AS _from0
        FROM MileLioEntities.ParametroSet AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Store-side view for Parametro_Inst, fed from ParametroInstSet. Several property names
        /// differ from their columns: tEntidad becomes Entidad, and IDValor becomes
        /// ID_Parametro_Valor.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView488()
        {
            // Positional mapping example: an instance entity with IDParametroInst 20, IDParametro
            // 4 and IDValor 8 becomes a store row with ID_Parametro_Inst 20, ID_Parametro 4 and
            // ID_Parametro_Valor 8. The audit and RowVersion columns pass through under their
            // underscored store names.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Parametro_Inst", @"
    SELECT VALUE -- Constructing Parametro_Inst
        [MileLioModel.Store.Parametro_Inst](T1.[Parametro_Inst.ID_Parametro_Inst], T1.[Parametro_Inst.ID_Parametro], T1.[Parametro_Inst.Entidad], T1.[Parametro_Inst.ID_Entidad_Sistema], T1.[Parametro_Inst.ID_Parametro_Valor], T1.[Parametro_Inst.Valor_Primitivo], T1.[Parametro_Inst.Usr_Creacion], T1.[Parametro_Inst.Fecha_Creacion], T1.[Parametro_Inst.Usr_Modificacion], T1.[Parametro_Inst.Fecha_Modificacion], T1.[Parametro_Inst.Row_Version])
    FROM (
        SELECT 
            T.IDParametroInst AS [Parametro_Inst.ID_Parametro_Inst], 
            T.IDParametro AS [Parametro_Inst.ID_Parametro], 
            T.tEntidad AS [Parametro_Inst.Entidad], 
            T.IDEntidadSistema AS [Parametro_Inst.ID_Entidad_Sistema], 
            T.IDValor AS [Parametro_Inst.ID_Parametro_Valor], 
            T.ValorPrimitivo AS [Parametro_Inst.Valor_Primitivo], 
            T.UsrCreacion AS [Parametro_Inst.Usr_Creacion], 
            T.FechaCreacion AS [Parametro_Inst.Fecha_Creacion], 
            T.UsrModificacion AS [Parametro_Inst.Usr_Modificacion], 
            T.FechaModificacion AS [Parametro_Inst.Fecha_Modificacion], 
            T.RowVersion AS [Parametro_Inst.Row_Version], 
            True AS _from0
        FROM MileLioEntities.ParametroInstSet AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Store-side view for Parametro_Valor, fed from ParametroValorSet and inverse to the
        /// ParametroValorSet view below.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView489()
        {
            // Codigo comes last in the constructor, after Row_Version, because it follows the
            // store type's column order. Moving it next to Valor would shift every later argument
            // into the wrong column.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Parametro_Valor", @"
    SELECT VALUE -- Constructing Parametro_Valor
        [MileLioModel.Store.Parametro_Valor](T1.[Parametro_Valor.ID_Parametro_Valor], T1.[Parametro_Valor.Valor], T1.[Parametro_Valor.ID_Parametro], T1.[Parametro_Valor.Usr_Creacion], T1.[Parametro_Valor.Fecha_Creacion], T1.[Parametro_Valor.Usr_Modificacion], T1.[Parametro_Valor.Fecha_Modificacion], T1.[Parametro_Valor.Row_Version], T1.[Parametro_Valor.Codigo])
    FROM (
        SELECT 
            T.IDParametroValor AS [Parametro_Valor.ID_Parametro_Valor], 
            T.Valor AS [Parametro_Valor.Valor], 
            T.IDParametro AS [Parametro_Valor.ID_Parametro], 
            T.UsrCreacion AS [Parametro_Valor.Usr_Creacion], 
            T.FechaCreacion AS [Parametro_Valor.Fecha_Creacion], 
            T.UsrModificacion AS [Parametro_Valor.Usr_Modificacion], 
            T.FechaModificacion AS [Parametro_Valor.Fecha_Modificacion], 
            T.RowVersion AS [Parametro_Valor.Row_Version], 
            T.Codigo AS [Parametro_Valor.Codigo], 
            True AS _from0
        FROM MileLioEntities.ParametroValorSet AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Read-side view that builds MileLioModel.Parametro entities from the store Parametro
        /// table, reversing the column-to-property renames of the Parametro store view above. For
        /// example, Tipo_Parametro comes back as tTipoParametro and ID_Parametro as IDParametro.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView490()
        {
            // A change to a column name or position here needs the matching change in the
            // Parametro store view. Otherwise the two directions would disagree on where a
            // property is stored.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.ParametroSet", @"
    SELECT VALUE -- Constructing ParametroSet
        [MileLioModel.Parametro](T1.Parametro_IDParametro, T1.Parametro_Codigo, T1.Parametro_Nombre, T1.Parametro_Descripcion, T1.Parametro_tTipoParametro, T1.Parametro_Query, T1.Parametro_UsrCreacion, T1.Parametro_FechaCreacion, T1.Parametro_UsrModificacion, T1.Parametro_FechaModificacion, T1.Parametro_RowVersion, T1.Parametro_Categoria)
    FROM (
        SELECT 
            T.ID_Parametro AS Parametro_IDParametro, 
            T.Codigo AS Parametro_Codigo, 
            T.Nombre AS Parametro_Nombre, 
            T.Descripcion AS Parametro_Descripcion, 
            T.Tipo_Parametro AS Parametro_tTipoParametro, 
            T.Query AS Parametro_Query, 
            T.Usr_Creacion AS Parametro_UsrCreacion, 
            T.Fecha_Creacion AS Parametro_FechaCreacion, 
            T.Usr_Modificacion AS Parametro_UsrModificacion, 
            T.Fecha_Modificacion AS Parametro_FechaModificacion, 
            T.Row_Version AS Parametro_RowVersion, 
            T.Categoria AS Parametro_Categoria, 
            True AS _from0
        FROM MileLioModelStoreContainer.Parametro AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Read-side view that builds ParametroInst entities from the Parametro_Inst table, inverse
        /// to the Parametro_Inst store view.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView491()
        {
            // ID_Parametro_Valor is read into the property IDValor, and Entidad into tEntidad. A
            // row with ID_Parametro_Valor 8 therefore gives an entity whose IDValor is 8.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.ParametroInstSet", @"
    SELECT VALUE -- Constructing ParametroInstSet
        [MileLioModel.ParametroInst](T1.ParametroInst_IDParametroInst, T1.ParametroInst_IDParametro, T1.ParametroInst_tEntidad, T1.ParametroInst_IDEntidadSistema, T1.ParametroInst_IDValor, T1.ParametroInst_ValorPrimitivo, T1.ParametroInst_UsrCreacion, T1.ParametroInst_FechaCreacion, T1.ParametroInst_UsrModificacion, T1.ParametroInst_FechaModificacion, T1.ParametroInst_RowVersion)
    FROM (
        SELECT 
            T.ID_Parametro_Inst AS ParametroInst_IDParametroInst, 
            T.ID_Parametro AS ParametroInst_IDParametro, 
            T.Entidad AS ParametroInst_tEntidad, 
            T.ID_Entidad_Sistema AS ParametroInst_IDEntidadSistema, 
            T.ID_Parametro_Valor AS ParametroInst_IDValor, 
            T.Valor_Primitivo AS ParametroInst_ValorPrimitivo, 
            T.Usr_Creacion AS ParametroInst_UsrCreacion, 
            T.Fecha_Creacion AS ParametroInst_FechaCreacion, 
            T.Usr_Modificacion AS ParametroInst_UsrModificacion, 
            T.Fecha_Modificacion AS ParametroInst_FechaModificacion, 
            T.Row_Version AS ParametroInst_RowVersion, 
            True AS _from0
        FROM MileLioModelStoreContainer.Parametro_Inst AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Read-side view that builds ParametroValor entities from the Parametro_Valor table,
        /// inverse to the Parametro_Valor store view.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView492()
        {
            // Here the property names equal the column names without underscores, and Codigo again
            // sits last to match the entity type's constructor order.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.ParametroValorSet", @"
    SELECT VALUE -- Constructing ParametroValorSet
        [MileLioModel.ParametroValor](T1.ParametroValor_IDParametroValor, T1.ParametroValor_Valor, T1.ParametroValor_IDParametro, T1.ParametroValor_UsrCreacion, T1.ParametroValor_FechaCreacion, T1.ParametroValor_UsrModificacion, T1.ParametroValor_FechaModificacion, T1.ParametroValor_RowVersion, T1.ParametroValor_Codigo)
    FROM (
        SELECT 
            T.ID_Parametro_Valor AS ParametroValor_IDParametroValor, 
            T.Valor AS ParametroValor_Valor, 
            T.ID_Parametro AS ParametroValor_IDParametro, 
            T.Usr_Creacion AS ParametroValor_UsrCreacion, 
            T.Fecha_Creacion AS ParametroValor_FechaCreacion, 
            T.Usr_Modificacion AS ParametroValor_UsrModificacion, 
            T.Fecha_Modificacion AS ParametroValor_FechaModificacion, 
            T.Row_Version AS ParametroValor_RowVersion, 
            T.Codigo AS ParametroValor_Codigo, 
            True AS _from0
        FROM MileLioModelStoreContainer.Parametro_Valor AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Store-side view for ALL_SKU_INFO, fed from the conceptual MileLioEntities.ALL_SKU_INFO
        /// set. Its text is assembled piece by piece in a StringBuilder instead of a single
        /// literal, but the joined result has the same layout as the other views.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView493()
        {
            // The builder starts empty, and each Append adds to its end. The sequence of calls is
            // therefore the exact order of the query text.
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            // Fragments break mid-identifier: "MileLioMo" and "del.Store.ALL_" and "SKU_INFO]"
            // only form the type name once joined. Any search or edit must work on the joined
            // text, and \r\n plus the leading spaces reproduce the line layout of the other views.
            builder.Append("\r\n    SELECT VALUE -- Constructing ALL_SKU_INFO\r\n        [MileLioMo" +
                    "del.Store.ALL_");
            builder.Append("SKU_INFO](T1.[ALL_SKU_INFO.ID_SKU_Empresa], T1.[ALL_SKU_INFO.ID_SKU], T1" +
                    ".[ALL_SK");
            builder.Append("U_INFO.Es_Saldo], T1.[ALL_SKU_INFO.Estado], T1.[ALL_SKU_INFO.ID_Producto" +
                    "_Empresa");
            builder.Append("], T1.[ALL_SKU_INFO.ID_Empresa], T1.[ALL_SKU_INFO.ID_Unidad_Stock], T1.[A" +
                    "LL_SKU_");
            builder.Append("INFO.ID_Unidad_Venta], T1.[ALL_SKU_INFO.ID_Calidad], T1.[ALL_SKU_INFO.ID" +
                    "_Lote], ");
            builder.Append("T1.[ALL_SKU_INFO.Borrado_SKU_EMPRESA], T1.[ALL_SKU_INFO.ID_Producto], T1" +
                    ".[ALL_SK");
            builder.Append("U_INFO.Codigo_Interno], T1.[ALL_SKU_INFO.Codigo_Origen], T1.[ALL_SKU_INFO" +
                    ".Descri");
            builder.Append("pcion], T1.[ALL_SKU_INFO.Descripcion_Abreviada], T1.[ALL_SKU_INFO.Descrip" +
                    "cion_Or");
            builder.Append("igen], T1.[ALL_SKU_INFO.Descripcion_Completa], T1.[ALL_SKU_INFO.Nombre_Pr" +
                    "oducto]");
            builder.Append(", T1.[ALL_SKU_INFO.Requiere_Talle], T1.[ALL_SKU_INFO.ID_Talleria_Producto" +
                    "], T1.[");
            builder.Append("ALL_SKU_INFO.ID_Temporada], T1.[ALL_SKU_INFO.Temporalidad], T1.[ALL_SKU_I" +
                    "NFO.ID_");
            builder.Append("Tipo_Producto], T1.[ALL_SKU_INFO.ID_Unidad_Gestion], T1.[ALL_SKU_INFO.Uni" +
                    "dad_Ges");
            builder.Append("tion_Codigo], T1.[ALL_SKU_INFO.Unidad_Gestion_Nombre], T1.[ALL_SKU_INFO.I" +
                    "D_Image");
            builder.Append("n_Principal], T1.[ALL_SKU_INFO.Borrado_Producto], T1.[ALL_SKU_INFO.CALIDA" +
                    "D_COD],");
            builder.Append(" T1.[ALL_SKU_INFO.Calidad_Nombre], T1.[ALL_SKU_INFO.TALLE_COD], T1.[ALL_S" +
                    "KU_INFO");
            builder.Append(".TALLE_VAL1], T1.[ALL_SKU_INFO.TALLE_VAL2], T1.[ALL_SKU_INFO.TALLE_VAL3]," +
                    " T1.[AL");
            builder.Append("L_SKU_INFO.TALLE_Orden], T1.[ALL_SKU_INFO.ID_Talle], T1.[ALL_SKU_INFO.Cod" +
                    "igo_Bar");
            builder.Append("ras], T1.[ALL_SKU_INFO.ID_Codigo_Barra], T1.[ALL_SKU_INFO.COD_BARRA_ES_IN" +
                    "TERNO],");
            builder.Append(" T1.[ALL_SKU_INFO.TEMPORADA_COD], T1.[ALL_SKU_INFO.TEMPORADA_NOMBRE], T1." +
                    "[ALL_SK");
            builder.Append("U_INFO.ID_Impuesto], T1.[ALL_SKU_INFO.Impuesto_Tasa], T1.[ALL_SKU_INFO.Im" +
                    "puesto_");
            builder.Append("Nombre], T1.[ALL_SKU_INFO.Activo], T1.[ALL_SKU_INFO.A_Liquidar], T1.[ALL_" +
                    "SKU_INF");
            builder.Append("O.TAG_ON], T1.[ALL_SKU_INFO.Importado], T1.[ALL_SKU_INFO.Saldo_Nivel_Prod" +
                    "ucto], ");
            // ID_COSTO_SKU closes the positional argument list of the store type's constructor,
            // and the FROM clause opens the inner projection that defines every alias used above.
            builder.Append("T1.[ALL_SKU_INFO.ID_PROVEEDOR], T1.[ALL_SKU_INFO.ID_COSTO_SKU])\r\n    FROM" +
                    " (\r\n   ");
            // Each alias in this inner SELECT must be spelled exactly as referenced in the
            // constructor argument list. A mismatch leaves that argument unresolved.
            builder.Append("     SELECT \r\n            T.ID_SKU_Empresa AS [ALL_SKU_INFO.ID_SKU_Empresa], \r\n ");
            builder.Append("           T.ID_SKU AS [ALL_SKU_INFO.ID_SKU], \r\n            T.Es_Saldo AS [ALL_S");
            builder.Append("KU_INFO.Es_Saldo], \r\n            T.Estado AS [ALL_SKU_INFO.Estado], \r\n          ");
            builder.Append("  T.ID_Producto_Empresa AS [ALL_SKU_INFO.ID_Producto_Empresa], \r\n            T.I");
            builder.Append("D_Empresa AS [ALL_SKU_INFO.ID_Empresa], \r\n            T.ID_Unidad_Stock " +
                    "AS [ALL_");
            builder.Append("SKU_INFO.ID_Unidad_Stock], \r\n            T.ID_Unidad_Venta AS [ALL_SKU_INF" +
                    "O.ID_U");
            builder.Append("nidad_Venta], \r\n            T.ID_Calidad AS [ALL_SKU_INFO.ID_Calidad]," +
                    " \r\n       ");
            builder.Append("     T.ID_Lote AS [ALL_SKU_INFO.ID_Lote], \r\n            T.Borrado_SKU_EMPR" +
                    "ESA AS");
            builder.Append(" [ALL_SKU_INFO.Borrado_SKU_EMPRESA], \r\n            T.ID_Producto AS [ALL_S" +
                    "KU_INF");
            builder.Append("O.ID_Producto], \r\n            T.Codigo_Interno AS [ALL_SKU_INFO.Codigo_" +
                    "Interno],");
            builder.Append(" \r\n            T.Codigo_Origen AS [ALL_SKU_INFO.Codigo_Origen], \r\n       " +
                    "     T.");
            builder.Append("Descripcion AS [ALL_SKU_INFO.Descripcion], \r\n            T.Descripcion_Ab" +
                    "reviada");
            builder.Append(" AS [ALL_SKU_INFO.Descripcion_Abreviada], \r\n            T.Descripcion_Orig" +
                    "en AS ");
            builder.Append("[ALL_SKU_INFO.Descripcion_Origen], \r\n            T.Descripcion_Completa " +
                    "AS [ALL_");
            builder.Append("SKU_INFO.Descripcion_Completa], \r\n            T.Nombre_Producto AS [ALL_SK" +
                    "U_INFO");
            builder.Append(".Nombre_Producto], \r\n            T.Requiere_Talle AS [ALL_SKU_INFO.Requ" +
                    "iere_Tall");
            builder.Append("e], \r\n            T.ID_Talleria_Producto AS [ALL_SKU_INFO.ID_Talleria_Pro" +
                    "ducto],");
            // The source property tTemporalidad is split across this fragment and the next one. It
            // is written to the store column Temporalidad, while the neighbouring columns keep the
            // same name on both sides.
            builder.Append(" \r\n            T.ID_Temporada AS [ALL_SKU_INFO.ID_Temporada], \r\n          " +
                    "  T.tT");
            builder.Append("emporalidad AS [ALL_SKU_INFO.Temporalidad], \r\n            T.ID_Tipo_Produ" +
                    "cto AS ");
            builder.Append("[ALL_SKU_INFO.ID_Tipo_Producto], \r\n            T.ID_Unidad_Gestion AS [AL" +
                    "L_SKU_I");
            builder.Append("NFO.ID_Unidad_Gestion], \r\n            T.Unidad_Gestion_Codigo AS [ALL_SKU" +
                    "_INFO.U");
            builder.Append("nidad_Gestion_Codigo], \r\n            T.Unidad_Gestion_Nombre AS [ALL_SKU_I" +
                    "NFO.Un");
            builder.Append("idad_Gestion_Nombre], \r\n            T.ID_Imagen_Principal AS [ALL_SKU_INFO" +
                    ".ID_Im");
            builder.Append("agen_Principal], \r\n            T.Borrado_Producto AS [ALL_SKU_INFO.Borra" +
                    "do_Produ");
            builder.Append("cto], \r\n            T.CALIDAD_COD AS [ALL_SKU_INFO.CALIDAD_COD], \r\n    " +
                    "        T");
            builder.Append(".Calidad_Nombre AS [ALL_SKU_INFO.Calidad_Nombre], \r\n            T.TALLE_C" +
                    "OD AS [");
            builder.Append("ALL_SKU_INFO.TALLE_COD], \r\n            T.TALLE_VAL1 AS [ALL_SKU_INFO.TALL" +
                    "E_VAL1]");
            builder.Append(", \r\n            T.TALLE_VAL2 AS [ALL_SKU_INFO.TALLE_VAL2], \r\n           " +
                    " T.TALLE");
            builder.Append("_VAL3 AS [ALL_SKU_INFO.TALLE_VAL3], \r\n            T.TALLE_Orden AS [ALL_S" +
                    "KU_INFO");
            builder.Append(".TALLE_Orden], \r\n            T.ID_Talle AS [ALL_SKU_INFO.ID_Talle], \r\n          ");
            builder.Append("  T.Codigo_Barras AS [ALL_SKU_INFO.Codigo_Barras], \r\n            T.ID_Codigo_Bar");
            builder.Append("ra AS [ALL_SKU_INFO.ID_Codigo_Barra], \r\n            T.COD_BARRA_ES_INTERN" +
                    "O AS [A");
            builder.Append("LL_SKU_INFO.COD_BARRA_ES_INTERNO], \r\n            T.TEMPORADA_COD AS [ALL_S" +
                    "KU_INF");
            builder.Append("O.TEMPORADA_COD], \r\n            T.TEMPORADA_NOMBRE AS [ALL_SKU_INFO.TEMP" +
                    "ORADA_NO");
            builder.Append("MBRE], \r\n            T.ID_Impuesto AS [ALL_SKU_INFO.ID_Impuesto], \r\n      " +
                    "      ");
            builder.Append("T.Impuesto_Tasa AS [ALL_SKU_INFO.Impuesto_Tasa], \r\n            T.Impuesto_No" +
                    "mbre");
            builder.Append(" AS [ALL_SKU_INFO.Impuesto_Nombre], \r\n            T.Activo AS [ALL_SKU_INF" +
                    "O.Acti");
            builder.Append("vo], \r\n            T.A_Liquidar AS [ALL_SKU_INFO.A_Liquidar], \r\n         " +
                    "   T.TA");
            builder.Append("G_ON AS [ALL_SKU_INFO.TAG_ON], \r\n            T.Importado AS [ALL_SKU_INFO.I" +
                    "mport");
            builder.Append("ado], \r\n            T.Saldo_Nivel_Producto AS [ALL_SKU_INFO.Saldo_Nivel_Pro" +
                    "ducto");
            builder.Append("], \r\n            T.ID_PROVEEDOR AS [ALL_SKU_INFO.ID_PROVEEDOR], \r\n          " +
                    "  T.");
            // The constant _from0 column closes the inner projection, matching the pattern of the
            // other views in this class.
            builder.Append("ID_COSTO_SKU AS [ALL_SKU_INFO.ID_COSTO_SKU], \r\n            True AS _from0\r\n " +
                    "    ");
            // The source is the conceptual ALL_SKU_INFO set, not a store table, which makes this
            // the store-facing direction of the mapping.
            builder.Append("   FROM MileLioEntities.ALL_SKU_INFO AS T\r\n    ) AS T1");
            // The key names the store extent. The value is the joined builder text, rebuilt on
            // every call.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.ALL_SKU_INFO", builder.ToString());
        }
    }
}
