/*
 * Supplies Entity Framework query mapping views for nine entity sets. Each view is a pair of the
 * set's container-qualified name and an Entity SQL text that builds the conceptual entity from one
 * store table. Each GetViewNNN method stands alone and keeps no state: it either returns one
 * constant string or joins fixed fragments in a StringBuilder, and there are no fields or required
 * call order. Every view has the same two-level shape. An inner SELECT renames each column of one
 * store table to an alias prefixed with the entity type name, and an outer SELECT VALUE passes
 * those aliases, in order, to the entity type's constructor.
 */
namespace Edm_EntityMappingGeneratedViews
{
    public sealed partial class ViewsForBaseEntitySets4FBBF0CF202E42C60E8930949E8160AB2E5D7F6EC3DA121E17BFA128EC8CC087 : System.Data.Mapping.EntityViewContainer
    {
        /// <summary>
        /// Builds the view for AnulacionFormularioSet. The text is assembled from fixed fragments
        /// instead of one literal, but the result is the same kind of string the constant-returning
        /// methods produce. It reads the Anulacion_Formulario table and constructs
        /// MileLioModel.AnulacionFormulario from twenty columns. Nothing is parameterised, so every
        /// call returns an equal pair.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView419()
        {
            // The initial capacity is sized for the finished text, so the appends below fill one
            // buffer without regrowing. If fragments are added and the total passes this figure,
            // the builder simply grows; the output does not change.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(2292);
            // Fragments are cut at a fixed width with no regard for token boundaries. They only
            // form valid Entity SQL when appended in exactly this order. For example, "T1.Anu"
            // ending one fragment and "lacionFormulario_FechaCreacion" starting the next together
            // give T1.AnulacionFormulario_FechaCreacion. The leading CRLF and indentation are only
            // layout, and the "-- Constructing" text is an Entity SQL line comment that ends at
            // the following CRLF.
            builder.Append("\r\n    SELECT VALUE -- Constructing AnulacionFormularioSet\r\n        [MileLioModel.");
            builder.Append("AnulacionFormulario](T1.AnulacionFormulario_IDAnulacionFormulario, T1.AnulacionF");
            builder.Append("ormulario_FechaHora, T1.AnulacionFormulario_SeriePreImpOriginal, T1.AnulacionFor");
            builder.Append("mulario_NumeroPreImpOriginal, T1.AnulacionFormulario_IDMotivoReimpresionDocument");
            builder.Append("o, T1.AnulacionFormulario_Comentario, T1.AnulacionFormulario_UsrCreacion, T1.Anu");
            builder.Append("lacionFormulario_FechaCreacion, T1.AnulacionFormulario_UsrModificacion, T1.Anula");
            builder.Append("cionFormulario_FechaModificacion, T1.AnulacionFormulario_Dato1, T1.AnulacionForm");
            builder.Append("ulario_Dato2, T1.AnulacionFormulario_Dato3, T1.AnulacionFormulario_Dato4, T1.Anu");
            builder.Append("lacionFormulario_Dato5, T1.AnulacionFormulario_Dato6, T1.AnulacionFormulario_Row");
            builder.Append("Version, T1.AnulacionFormulario_IDPOS, T1.AnulacionFormulario_IDArqueoApertura, ");
            // The closing parenthesis ends the constructor's argument list. Entity SQL type
            // constructors take arguments by position, so this list must follow the property order
            // of the AnulacionFormulario type, not the order of the table's columns.
            builder.Append("T1.AnulacionFormulario_IDFormulario)\r\n    FROM (\r\n        SELECT \r\n            T");
            // The inner query is what renames store columns to the aliases the outer constructor
            // reads. For example, T.Fecha_Hora becomes AnulacionFormulario_FechaHora, which the
            // outer list passes as the second argument. Renaming an alias on one side only leaves
            // the outer reference unresolved.
            builder.Append(".ID_Anulacion_Formulario AS AnulacionFormulario_IDAnulacionFormulario, \r\n       ");
            builder.Append("     T.Fecha_Hora AS AnulacionFormulario_FechaHora, \r\n            T.Serie_Pre_Im");
            builder.Append("p_Original AS AnulacionFormulario_SeriePreImpOriginal, \r\n            T.Numero_Pr");
            builder.Append("e_Imp_Original AS AnulacionFormulario_NumeroPreImpOriginal, \r\n            T.ID_M");
            builder.Append("otivo_Reimp_Doc AS AnulacionFormulario_IDMotivoReimpresionDocumento, \r\n         ");
            builder.Append("   T.comentario AS AnulacionFormulario_Comentario, \r\n            T.Usr_Creacion ");
            builder.Append("AS AnulacionFormulario_UsrCreacion, \r\n            T.Fecha_Creacion AS AnulacionF");
            builder.Append("ormulario_FechaCreacion, \r\n            T.Usr_Modificacion AS AnulacionFormulario");
            builder.Append("_UsrModificacion, \r\n            T.Fecha_Modificacion AS AnulacionFormulario_Fech");
            builder.Append("aModificacion, \r\n            T.Dato1 AS AnulacionFormulario_Dato1, \r\n           ");
            builder.Append(" T.Dato2 AS AnulacionFormulario_Dato2, \r\n            T.Dato3 AS AnulacionFormula");
            builder.Append("rio_Dato3, \r\n            T.Dato4 AS AnulacionFormulario_Dato4, \r\n            T.D");
            builder.Append("ato5 AS AnulacionFormulario_Dato5, \r\n            T.Dato6 AS AnulacionFormulario_");
            builder.Append("Dato6, \r\n            T.Row_Version AS AnulacionFormulario_RowVersion, \r\n        ");
            builder.Append("    T.ID_POS AS AnulacionFormulario_IDPOS, \r\n            T.ID_ARQUEO_APERTURA AS");
            // The store column ID_Impresora is read here under the alias
            // AnulacionFormulario_IDFormulario. That alias is what supplies the last constructor
            // argument, so the entity value comes from this column.
            builder.Append(" AnulacionFormulario_IDArqueoApertura, \r\n            T.ID_Impresora AS Anulacion");
            // The constant column _from0 is projected in the inner query, but the outer
            // constructor never reads it. The FROM clause names the store table through the store
            // container, so the view is tied to that container's name.
            builder.Append("Formulario_IDFormulario, \r\n            True AS _from0\r\n        FROM MileLioModelS");
            builder.Append("toreContainer.Anulacion_Formulario AS T\r\n    ) AS T1");
            // The key joins the entity container name and the entity set name with a dot. The
            // value is the assembled Entity SQL. ToString is called once, after every fragment has
            // been appended.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.AnulacionFormularioSet", builder.ToString());
        }
        /// <summary>
        /// Returns the CajaFondoFijoSet view as one compile-time constant, so no builder is used.
        /// It maps sixteen columns of Caja_Fondo_Fijo, ending with Borrado, into
        /// MileLioModel.CajaFondoFijo.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView420()
        {
            // As in the other views, argument order in the outer list is positional. Here T.Monto
            // becomes CajaFondoFijo_Monto and is the second constructor argument, and T.Borrado
            // becomes the sixteenth. The line breaks inside the literal only shape the text.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.CajaFondoFijoSet", "\r\n    SELECT VALUE -- Constructing CajaFondoFijoSet\r\n        [MileLioModel.CajaFondoFijo](T1.CajaFondoFijo_IDCajaFondoFijo, T1.CajaFondoFijo_Monto, T1.CajaFondoFijo_IDCaja, T1.CajaFondoFijo_IDMoneda, T1.CajaFondoFijo_UsrCreacion, T1.CajaFondoFijo_FechaCreacion, T1.CajaFondoFijo_UsrModificacion, T1.CajaFondoFijo_FechaModificacion, T1.CajaFondoFijo_Dato1, T1.CajaFondoFijo_Dato2, T1.CajaFondoFijo_Dato3, T1.CajaFondoFijo_Dato4, T1.CajaFondoFijo_Dato5, T1.CajaFondoFijo_Dato6, T1.CajaFondoFijo_RowVersion, T1.CajaFondoFijo_Borrado)\r\n    FROM (\r\n        SELECT \r\n            T.ID_Caja_Fondo_Fijo AS CajaFondoFijo_IDCajaFondoFijo, \r\n            T.Monto AS CajaFondoFijo_Monto, \r\n            T.ID_Caja AS CajaFondoFijo_IDCaja, \r\n            T.ID_Moneda AS CajaFondoFijo_IDMoneda, \r\n            T.Usr_Creacion AS CajaFondoFijo_UsrCreacion, \r\n            T.Fecha_Creacion AS CajaFondoFijo_FechaCreacion, \r\n            T.Usr_Modificacion AS CajaFondoFijo_UsrModificacion, \r\n            T.Fecha_Modificacion AS CajaFondoFijo_FechaModificacion, \r\n            T.Dato1 AS CajaFondoFijo_Dato1, \r\n            T.Dato2 AS CajaFondoFijo_Dato2, \r\n            T.Dato3 AS CajaFondoFijo_Dato3, \r\n            T.Dato4 AS CajaFondoFijo_Dato4, \r\n            T.Dato5 AS CajaFondoFijo_Dato5, \r\n            T.Dato6 AS CajaFondoFijo_Dato6, \r\n            T.Row_Version AS CajaFondoFijo_RowVersion, \r\n            T.Borrado AS CajaFondoFijo_Borrado, \r\n            True AS _from0\r\n        FROM MileLioModelStoreContainer.Caja_Fondo_Fijo AS T\r\n    ) AS T1");
        }
        /// <summary>
        /// Builds the ConfiguracionContableValeSet view in fragments. It maps eighteen columns of
        /// Conf_Contable_Vale into MileLioModel.ConfiguracionContableVale, with
        /// ID_CUENTA_DESCUENTOS as the final argument.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView421()
        {
            // The capacity matches the size of the finished text, as in GetView419. Changing
            // fragments only affects how often the buffer grows, not the result.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(2280);
            // Fragment boundaries fall mid-identifier here as well. "[MileLio" continues as
            // "Model.ConfiguracionContableVale]" on the next append, so the pieces can't be
            // reordered or edited independently.
            builder.Append("\r\n    SELECT VALUE -- Constructing ConfiguracionContableValeSet\r\n        [MileLio");
            builder.Append("Model.ConfiguracionContableVale](T1.ConfiguracionContableVale_IDConfiguracionCon");
            builder.Append("tableVale, T1.ConfiguracionContableVale_IDTipoDocumento, T1.ConfiguracionContabl");
            builder.Append("eVale_IDCuentaEmision, T1.ConfiguracionContableVale_IDCuentaCobro, T1.Configurac");
            builder.Append("ionContableVale_IDEmpresa, T1.ConfiguracionContableVale_IDMoneda, T1.Configuraci");
            builder.Append("onContableVale_UsrCreacion, T1.ConfiguracionContableVale_FechaCreacion, T1.Confi");
            builder.Append("guracionContableVale_UsrModificacion, T1.ConfiguracionContableVale_FechaModifica");
            builder.Append("cion, T1.ConfiguracionContableVale_Dato1, T1.ConfiguracionContableVale_Dato2, T1");
            builder.Append(".ConfiguracionContableVale_Dato3, T1.ConfiguracionContableVale_Dato4, T1.Configu");
            builder.Append("racionContableVale_Dato5, T1.ConfiguracionContableVale_Dato6, T1.ConfiguracionCo");
            // The outer argument list closes with IDCuentaDescuentos, and "FRO" / "M (" split the
            // FROM keyword across two appends. The inner select that follows must define every
            // alias the list above uses.
            builder.Append("ntableVale_RowVersion, T1.ConfiguracionContableVale_IDCuentaDescuentos)\r\n    FRO");
            // The store key ID_Conf_Contable_Vale is renamed to
            // ConfiguracionContableVale_IDConfiguracionContableVale, which the outer constructor
            // takes as its first argument.
            builder.Append("M (\r\n        SELECT \r\n            T.ID_Conf_Contable_Vale AS ConfiguracionContab");
            builder.Append("leVale_IDConfiguracionContableVale, \r\n            T.ID_Tipo_Documento AS Configu");
            builder.Append("racionContableVale_IDTipoDocumento, \r\n            T.ID_Cuenta_Emision AS Configu");
            builder.Append("racionContableVale_IDCuentaEmision, \r\n            T.ID_Cuenta_Cobro AS Configura");
            builder.Append("cionContableVale_IDCuentaCobro, \r\n            T.ID_Empresa AS ConfiguracionConta");
            builder.Append("bleVale_IDEmpresa, \r\n            T.ID_Moneda AS ConfiguracionContableVale_IDMone");
            builder.Append("da, \r\n            T.Usr_Creacion AS ConfiguracionContableVale_UsrCreacion, \r\n   ");
            builder.Append("         T.Fecha_Creacion AS ConfiguracionContableVale_FechaCreacion, \r\n        ");
            builder.Append("    T.Usr_Modificacion AS ConfiguracionContableVale_UsrModificacion, \r\n         ");
            builder.Append("   T.Fecha_Modificacion AS ConfiguracionContableVale_FechaModificacion, \r\n      ");
            builder.Append("      T.Dato1 AS ConfiguracionContableVale_Dato1, \r\n            T.Dato2 AS Confi");
            builder.Append("guracionContableVale_Dato2, \r\n            T.Dato3 AS ConfiguracionContableVale_D");
            builder.Append("ato3, \r\n            T.Dato4 AS ConfiguracionContableVale_Dato4, \r\n            T.");
            builder.Append("Dato5 AS ConfiguracionContableVale_Dato5, \r\n            T.Dato6 AS Configuracion");
            builder.Append("ContableVale_Dato6, \r\n            T.Row_Version AS ConfiguracionContableVale_Row");
            // The upper-case store column ID_CUENTA_DESCUENTOS maps to the final alias. Store
            // column names in the view must match the store table's column names as they stand.
            builder.Append("Version, \r\n            T.ID_CUENTA_DESCUENTOS AS ConfiguracionContableVale_IDCue");
            builder.Append("ntaDescuentos, \r\n            True AS _from0\r\n        FROM MileLioModelStoreContai");
            builder.Append("ner.Conf_Contable_Vale AS T\r\n    ) AS T1");
            // The key pairs the MileLioEntities container with ConfiguracionContableValeSet, and
            // the value is the text assembled above.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.ConfiguracionContableValeSet", builder.ToString());
        }
        /// <summary>
        /// Returns the SucursalEmpleadosVarSet view as a constant. It maps twelve columns of
        /// Sucursal_Empleados_Var and carries none of the Dato1 to Dato6 columns seen in most other
        /// views.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView422()
        {
            // VigenciaDesde and VigenciaHasta sit between UsrCreacion and FechaCreacion in the
            // outer list. Because arguments are positional, that order must stay aligned with the
            // entity type's property order, whatever the order of the inner select.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.SucursalEmpleadosVarSet", "\r\n    SELECT VALUE -- Constructing SucursalEmpleadosVarSet\r\n        [MileLioModel.SucursalEmpleadosVar](T1.SucursalEmpleadosVar_IDSucursalEmpleadosVar, T1.SucursalEmpleadosVar_IDEmpleado, T1.SucursalEmpleadosVar_IDSucursal, T1.SucursalEmpleadosVar_IDTipoEmpleado, T1.SucursalEmpleadosVar_Comentarios, T1.SucursalEmpleadosVar_UsrCreacion, T1.SucursalEmpleadosVar_VigenciaDesde, T1.SucursalEmpleadosVar_VigenciaHasta, T1.SucursalEmpleadosVar_FechaCreacion, T1.SucursalEmpleadosVar_UsrModificacion, T1.SucursalEmpleadosVar_FechaModificacion, T1.SucursalEmpleadosVar_RowVersion)\r\n    FROM (\r\n        SELECT \r\n            T.ID_Sucursal_Empleados_Var AS SucursalEmpleadosVar_IDSucursalEmpleadosVar, \r\n            T.ID_Empleado AS SucursalEmpleadosVar_IDEmpleado, \r\n            T.ID_Sucursal AS SucursalEmpleadosVar_IDSucursal, \r\n            T.ID_Tipo_Empleado AS SucursalEmpleadosVar_IDTipoEmpleado, \r\n            T.Comentarios AS SucursalEmpleadosVar_Comentarios, \r\n            T.Usr_Creacion AS SucursalEmpleadosVar_UsrCreacion, \r\n            T.Vigencia_Desde AS SucursalEmpleadosVar_VigenciaDesde, \r\n            T.Vigencia_Hasta AS SucursalEmpleadosVar_VigenciaHasta, \r\n            T.Fecha_Creacion AS SucursalEmpleadosVar_FechaCreacion, \r\n            T.Usr_Modificacion AS SucursalEmpleadosVar_UsrModificacion, \r\n            T.Fecha_Modificacion AS SucursalEmpleadosVar_FechaModificacion, \r\n            T.Row_Version AS SucursalEmpleadosVar_RowVersion, \r\n            True AS _from0\r\n        FROM MileLioModelStoreContainer.Sucursal_Empleados_Var AS T\r\n    ) AS T1");
        }
        /// <summary>
        /// Returns the ConsultaSQLSet view as a constant. It maps twenty columns of Consulta_SQL
        /// into MileLioModel.ConsultaSQL, from the key ID_Consulta_SQL through Es_Readonly.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView423()
        {
            // T.Query is only a column read from the table here, renamed to ConsultaSQL_Query. The
            // view itself does not run it. Habilitada_Sales, Grupo, Sub_Grupo, Es_Principal and
            // Es_Readonly follow RowVersion as the last five arguments.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.ConsultaSQLSet", "\r\n    SELECT VALUE -- Constructing ConsultaSQLSet\r\n        [MileLioModel.ConsultaSQL](T1.ConsultaSQL_IDConsultaSQL, T1.ConsultaSQL_Nombre, T1.ConsultaSQL_Descripcion, T1.ConsultaSQL_Query, T1.ConsultaSQL_UsrCreacion, T1.ConsultaSQL_FechaCreacion, T1.ConsultaSQL_UsrModificacion, T1.ConsultaSQL_FechaModificacion, T1.ConsultaSQL_Dato1, T1.ConsultaSQL_Dato2, T1.ConsultaSQL_Dato3, T1.ConsultaSQL_Dato4, T1.ConsultaSQL_Dato5, T1.ConsultaSQL_Dato6, T1.ConsultaSQL_RowVersion, T1.ConsultaSQL_HabilitadaSales, T1.ConsultaSQL_Grupo, T1.ConsultaSQL_SubGrupo, T1.ConsultaSQL_EsPrincipal, T1.ConsultaSQL_EsReadonly)\r\n    FROM (\r\n        SELECT \r\n            T.ID_Consulta_SQL AS ConsultaSQL_IDConsultaSQL, \r\n            T.Nombre AS ConsultaSQL_Nombre, \r\n            T.Descripcion AS ConsultaSQL_Descripcion, \r\n            T.Query AS ConsultaSQL_Query, \r\n            T.Usr_Creacion AS ConsultaSQL_UsrCreacion, \r\n            T.Fecha_Creacion AS ConsultaSQL_FechaCreacion, \r\n            T.Usr_Modificacion AS ConsultaSQL_UsrModificacion, \r\n            T.Fecha_Modificacion AS ConsultaSQL_FechaModificacion, \r\n            T.Dato1 AS ConsultaSQL_Dato1, \r\n            T.Dato2 AS ConsultaSQL_Dato2, \r\n            T.Dato3 AS ConsultaSQL_Dato3, \r\n            T.Dato4 AS ConsultaSQL_Dato4, \r\n            T.Dato5 AS ConsultaSQL_Dato5, \r\n            T.Dato6 AS ConsultaSQL_Dato6, \r\n            T.Row_Version AS ConsultaSQL_RowVersion, \r\n            T.Habilitada_Sales AS ConsultaSQL_HabilitadaSales, \r\n            T.Grupo AS ConsultaSQL_Grupo, \r\n            T.Sub_Grupo AS ConsultaSQL_SubGrupo, \r\n            T.Es_Principal AS ConsultaSQL_EsPrincipal, \r\n            T.Es_Readonly AS ConsultaSQL_EsReadonly, \r\n            True AS _from0\r\n        FROM MileLioModelStoreContainer.Consulta_SQL AS T\r\n    ) AS T1");
        }
        /// <summary>
        /// Returns the ConsultaSQLParamSet view as a constant. It maps nineteen columns of
        /// Consulta_SQL_Param, including the ID_Consulta_SQL column that also appears as the key
        /// column in the ConsultaSQLSet view.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView424()
        {
            // The store column Tipo is exposed under the alias ConsultaSQLParam_tTipo. The inner
            // alias and the outer reference must carry the same name for the constructor argument
            // to resolve. Is_Nulleable and Orden are the last two arguments.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.ConsultaSQLParamSet", "\r\n    SELECT VALUE -- Constructing ConsultaSQLParamSet\r\n        [MileLioModel.ConsultaSQLParam](T1.ConsultaSQLParam_IDConsultaSQLParam, T1.ConsultaSQLParam_Nombre, T1.ConsultaSQLParam_tTipo, T1.ConsultaSQLParam_ValorDefecto, T1.ConsultaSQLParam_Entidad, T1.ConsultaSQLParam_IDConsultaSQL, T1.ConsultaSQLParam_UsrCreacion, T1.ConsultaSQLParam_FechaCreacion, T1.ConsultaSQLParam_UsrModificacion, T1.ConsultaSQLParam_FechaModificacion, T1.ConsultaSQLParam_Dato1, T1.ConsultaSQLParam_Dato2, T1.ConsultaSQLParam_Dato3, T1.ConsultaSQLParam_Dato4, T1.ConsultaSQLParam_Dato5, T1.ConsultaSQLParam_Dato6, T1.ConsultaSQLParam_RowVersion, T1.ConsultaSQLParam_IsNulleable, T1.ConsultaSQLParam_Orden)\r\n    FROM (\r\n        SELECT \r\n            T.ID_Consulta_SQL_Param AS ConsultaSQLParam_IDConsultaSQLParam, \r\n            T.Nombre AS ConsultaSQLParam_Nombre, \r\n            T.Tipo AS ConsultaSQLParam_tTipo, \r\n            T.Valor_Defecto AS ConsultaSQLParam_ValorDefecto, \r\n            T.Entidad AS ConsultaSQLParam_Entidad, \r\n            T.ID_Consulta_SQL AS ConsultaSQLParam_IDConsultaSQL, \r\n            T.Usr_Creacion AS ConsultaSQLParam_UsrCreacion, \r\n            T.Fecha_Creacion AS ConsultaSQLParam_FechaCreacion, \r\n            T.Usr_Modificacion AS ConsultaSQLParam_UsrModificacion, \r\n            T.Fecha_Modificacion AS ConsultaSQLParam_FechaModificacion, \r\n            T.Dato1 AS ConsultaSQLParam_Dato1, \r\n            T.Dato2 AS ConsultaSQLParam_Dato2, \r\n            T.Dato3 AS ConsultaSQLParam_Dato3, \r\n            T.Dato4 AS ConsultaSQLParam_Dato4, \r\n            T.Dato5 AS ConsultaSQLParam_Dato5, \r\n            T.Dato6 AS ConsultaSQLParam_Dato6, \r\n            T.Row_Version AS ConsultaSQLParam_RowVersion, \r\n            T.Is_Nulleable AS ConsultaSQLParam_IsNulleable, \r\n            T.Orden AS ConsultaSQLParam_Orden, \r\n            True AS _from0\r\n        FROM MileLioModelStoreContainer.Consulta_SQL_Param AS T\r\n    ) AS T1");
        }
        /// <summary>
        /// Returns the ConsultaSQLViewSet view as a constant. It maps sixteen columns of
        /// Consulta_SQL_View into MileLioModel.ConsultaSQLView, and ID_Consulta_SQL is again
        /// carried through as a plain column.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView425()
        {
            // Tipo_Vista is renamed to ConsultaSQLView_tTipoVista, and Layout is passed through
            // unchanged as the fourth argument. As elsewhere, the only transformation the view
            // applies is column renaming; there are no filters or joins.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.ConsultaSQLViewSet", "\r\n    SELECT VALUE -- Constructing ConsultaSQLViewSet\r\n        [MileLioModel.ConsultaSQLView](T1.ConsultaSQLView_IDConsultaSQLView, T1.ConsultaSQLView_Nombre, T1.ConsultaSQLView_tTipoVista, T1.ConsultaSQLView_Layout, T1.ConsultaSQLView_IDConsultaSQL, T1.ConsultaSQLView_UsrCreacion, T1.ConsultaSQLView_FechaCreacion, T1.ConsultaSQLView_UsrModificacion, T1.ConsultaSQLView_FechaModificacion, T1.ConsultaSQLView_Dato1, T1.ConsultaSQLView_Dato2, T1.ConsultaSQLView_Dato3, T1.ConsultaSQLView_Dato4, T1.ConsultaSQLView_Dato5, T1.ConsultaSQLView_Dato6, T1.ConsultaSQLView_RowVersion)\r\n    FROM (\r\n        SELECT \r\n            T.ID_Consulta_SQL_View AS ConsultaSQLView_IDConsultaSQLView, \r\n            T.Nombre AS ConsultaSQLView_Nombre, \r\n            T.Tipo_Vista AS ConsultaSQLView_tTipoVista, \r\n            T.Layout AS ConsultaSQLView_Layout, \r\n            T.ID_Consulta_SQL AS ConsultaSQLView_IDConsultaSQL, \r\n            T.Usr_Creacion AS ConsultaSQLView_UsrCreacion, \r\n            T.Fecha_Creacion AS ConsultaSQLView_FechaCreacion, \r\n            T.Usr_Modificacion AS ConsultaSQLView_UsrModificacion, \r\n            T.Fecha_Modificacion AS ConsultaSQLView_FechaModificacion, \r\n            T.Dato1 AS ConsultaSQLView_Dato1, \r\n            T.Dato2 AS ConsultaSQLView_Dato2, \r\n            T.Dato3 AS ConsultaSQLView_Dato3, \r\n            T.Dato4 AS ConsultaSQLView_Dato4, \r\n            T.Dato5 AS ConsultaSQLView_Dato5, \r\n            T.Dato6 AS ConsultaSQLView_Dato6, \r\n            T.Row_Version AS ConsultaSQLView_RowVersion, \r\n            True AS _from0\r\n        FROM MileLioModelStoreContainer.Consulta_SQL_View AS T\r\n    ) AS T1");
        }
        /// <summary>
        /// Builds the CategoriaClienteRetailSucursalSet view in fragments, under a MileLioEntities
        /// key like the rest. The Entity SQL text names the IPointModel type and the
        /// IPointModelStoreContainer store container rather than the MileLioModel names used by the
        /// other views.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView426()
        {
            // The capacity is the largest in this group because the long type prefix repeats on
            // every alias. The buffer is still filled in one pass.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(2794);
            // "[I" ending this fragment joins "PointModel.CategoriaClienteRetailSucursal]" in the
            // next one to form the full type name. As in the other builders, fragments are only
            // meaningful when concatenated in this order.
            builder.Append("\r\n    SELECT VALUE -- Constructing CategoriaClienteRetailSucursalSet\r\n        [I");
            builder.Append("PointModel.CategoriaClienteRetailSucursal](T1.CategoriaClienteRetailSucursal_IDC");
            builder.Append("ategoriaClienteRetailSucursal, T1.CategoriaClienteRetailSucursal_IDCategoriaClie");
            builder.Append("nteRetail, T1.CategoriaClienteRetailSucursal_IDSucursal, T1.CategoriaClienteReta");
            builder.Append("ilSucursal_CreditoMaximo, T1.CategoriaClienteRetailSucursal_Descuento, T1.Catego");
            builder.Append("riaClienteRetailSucursal_LimiteCompraMonto, T1.CategoriaClienteRetailSucursal_Li");
            builder.Append("miteCompraUnidades, T1.CategoriaClienteRetailSucursal_IDListaPrecio, T1.Categori");
            builder.Append("aClienteRetailSucursal_UsrCreacion, T1.CategoriaClienteRetailSucursal_FechaCreac");
            builder.Append("ion, T1.CategoriaClienteRetailSucursal_UsrModificacion, T1.CategoriaClienteRetai");
            builder.Append("lSucursal_FechaModificacion, T1.CategoriaClienteRetailSucursal_Dato1, T1.Categor");
            builder.Append("iaClienteRetailSucursal_Dato2, T1.CategoriaClienteRetailSucursal_Dato3, T1.Categ");
            builder.Append("oriaClienteRetailSucursal_Dato4, T1.CategoriaClienteRetailSucursal_Dato5, T1.Cat");
            builder.Append("egoriaClienteRetailSucursal_Dato6, T1.CategoriaClienteRetailSucursal_RowVersion,");
            // Borrado closes the outer argument list as the nineteenth argument, after RowVersion.
            // The inner SELECT that starts here must produce that alias under the same name.
            builder.Append(" T1.CategoriaClienteRetailSucursal_Borrado)\r\n    FROM (\r\n        SELECT \r\n      ");
            // ID_Categoria_Cliente_Retail_Sucursal is the first renamed column and the first
            // constructor argument. Credito_Maximo, Descuento, Limite_Compra_Monto,
            // Limite_Compra_Unidades and ID_Lista_Precio follow in the same positions in both
            // lists.
            builder.Append("      T.ID_Categoria_Cliente_Retail_Sucursal AS CategoriaClienteRetailSucursal_I");
            builder.Append("DCategoriaClienteRetailSucursal, \r\n            T.ID_Categoria_Cliente_Retail AS ");
            builder.Append("CategoriaClienteRetailSucursal_IDCategoriaClienteRetail, \r\n            T.ID_Sucu");
            builder.Append("rsal AS CategoriaClienteRetailSucursal_IDSucursal, \r\n            T.Credito_Maxim");
            builder.Append("o AS CategoriaClienteRetailSucursal_CreditoMaximo, \r\n            T.Descuento AS ");
            builder.Append("CategoriaClienteRetailSucursal_Descuento, \r\n            T.Limite_Compra_Monto AS");
            builder.Append(" CategoriaClienteRetailSucursal_LimiteCompraMonto, \r\n            T.Limite_Compra");
            builder.Append("_Unidades AS CategoriaClienteRetailSucursal_LimiteCompraUnidades, \r\n            ");
            builder.Append("T.ID_Lista_Precio AS CategoriaClienteRetailSucursal_IDListaPrecio, \r\n           ");
            builder.Append(" T.Usr_Creacion AS CategoriaClienteRetailSucursal_UsrCreacion, \r\n            T.F");
            builder.Append("echa_Creacion AS CategoriaClienteRetailSucursal_FechaCreacion, \r\n            T.U");
            builder.Append("sr_Modificacion AS CategoriaClienteRetailSucursal_UsrModificacion, \r\n           ");
            builder.Append(" T.Fecha_Modificacion AS CategoriaClienteRetailSucursal_FechaModificacion, \r\n   ");
            builder.Append("         T.Dato1 AS CategoriaClienteRetailSucursal_Dato1, \r\n            T.Dato2 ");
            builder.Append("AS CategoriaClienteRetailSucursal_Dato2, \r\n            T.Dato3 AS CategoriaClien");
            builder.Append("teRetailSucursal_Dato3, \r\n            T.Dato4 AS CategoriaClienteRetailSucursal_");
            builder.Append("Dato4, \r\n            T.Dato5 AS CategoriaClienteRetailSucursal_Dato5, \r\n        ");
            builder.Append("    T.Dato6 AS CategoriaClienteRetailSucursal_Dato6, \r\n            T.Row_Version");
            builder.Append(" AS CategoriaClienteRetailSucursal_RowVersion, \r\n            T.Borrado AS Catego");
            // The constant _from0 is again projected but not read outside. The FROM clause splits
            // "IPo" / "intModelStoreContainer" across appends, naming the store table
            // Categoria_Cliente_Retail_Sucursal.
            builder.Append("riaClienteRetailSucursal_Borrado, \r\n            True AS _from0\r\n        FROM IPo");
            builder.Append("intModelStoreContainer.Categoria_Cliente_Retail_Sucursal AS T\r\n    ) AS T1");
            // The key names MileLioEntities.CategoriaClienteRetailSucursalSet, and the value is
            // the builder's text produced in a single ToString call.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.CategoriaClienteRetailSucursalSet", builder.ToString());
        }
        /// <summary>
        /// Returns the PromocionSet view as a constant. It maps twenty-three columns of the
        /// Promocion table into MileLioModel.Promocion, the widest argument list among the
        /// constant-string methods here.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView427()
        {
            // Tipo and Tipo_Promocion_Comision become the aliases Promocion_tTipo and
            // Promocion_tTipoPromocionComision. ID_EMPRESA and Color sit between RowVersion and
            // the final commission type argument, and that positional order must match the entity
            // type.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.PromocionSet", "\r\n    SELECT VALUE -- Constructing PromocionSet\r\n        [MileLioModel.Promocion](T1.Promocion_IDPromocion, T1.Promocion_Nombre, T1.Promocion_Descripcion, T1.Promocion_Habilitada, T1.Promocion_MensajePantalla, T1.Promocion_TextoAccion, T1.Promocion_TextoCADA, T1.Promocion_TextoCondicion, T1.Promocion_tTipo, T1.Promocion_UsrCreacion, T1.Promocion_FechaCreacion, T1.Promocion_UsrModificacion, T1.Promocion_FechaModificacion, T1.Promocion_Dato1, T1.Promocion_Dato2, T1.Promocion_Dato3, T1.Promocion_Dato4, T1.Promocion_Dato5, T1.Promocion_Dato6, T1.Promocion_RowVersion, T1.Promocion_IDEmpresa, T1.Promocion_Color, T1.Promocion_tTipoPromocionComision)\r\n    FROM (\r\n        SELECT \r\n            T.ID_Promocion AS Promocion_IDPromocion, \r\n            T.Nombre AS Promocion_Nombre, \r\n            T.Descripcion AS Promocion_Descripcion, \r\n            T.Habilitada AS Promocion_Habilitada, \r\n            T.Mensaje_Pantalla AS Promocion_MensajePantalla, \r\n            T.Texto_Accion AS Promocion_TextoAccion, \r\n            T.Texto_CADA AS Promocion_TextoCADA, \r\n            T.Texto_Condicion AS Promocion_TextoCondicion, \r\n            T.Tipo AS Promocion_tTipo, \r\n            T.Usr_Creacion AS Promocion_UsrCreacion, \r\n            T.Fecha_Creacion AS Promocion_FechaCreacion, \r\n            T.Usr_Modificacion AS Promocion_UsrModificacion, \r\n            T.Fecha_Modificacion AS Promocion_FechaModificacion, \r\n            T.Dato1 AS Promocion_Dato1, \r\n            T.Dato2 AS Promocion_Dato2, \r\n            T.Dato3 AS Promocion_Dato3, \r\n            T.Dato4 AS Promocion_Dato4, \r\n            T.Dato5 AS Promocion_Dato5, \r\n            T.Dato6 AS Promocion_Dato6, \r\n            T.Row_Version AS Promocion_RowVersion, \r\n            T.ID_EMPRESA AS Promocion_IDEmpresa, \r\n            T.Color AS Promocion_Color, \r\n            T.Tipo_Promocion_Comision AS Promocion_tTipoPromocionComision, \r\n            True AS _from0\r\n        FROM MileLioModelStoreContainer.Promocion AS T\r\n    ) AS T1");
        }
    }
}
