/*
 * Supplies the query for each of several entity sets, in a class derived from
 * System.Data.Mapping.EntityViewContainer. Each method returns a pair whose key names the set as
 * Container.Set and whose value is Entity SQL text. An inner SELECT reads one store table and
 * renames every column to an Entity_Property alias, and an outer SELECT VALUE passes those
 * aliases, by position, to the entity type's constructor. The methods hold no fields, share no
 * state and can be called in any order. Short queries are one verbatim literal, and long ones are
 * appended piece by piece to a StringBuilder.
 */
namespace Edm_EntityMappingGeneratedViews
{
    #pragma warning disable 1591

    public sealed partial class ViewsForBaseEntitySets4FBBF0CF202E42C60E8930949E8160AB2E5D7F6EC3DA121E17BFA128EC8CC087 : System.Data.Mapping.EntityViewContainer
    {
        /// <summary>
        /// Gets the view at index 409.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView409()
        {
            // Worked example of the mapping: T.ID_Zona is renamed Zona_IDZona in the inner SELECT,
            // and that alias is the first of the 15 constructor arguments, so it fills the first
            // property. Entity SQL type constructors bind arguments by position, so reordering the
            // inner list without the outer one moves values into other properties or fails on a
            // type mismatch. The inner SELECT has 16 columns because True AS _from0 is selected
            // but never passed on. The line break after the -- text ends that Entity SQL comment,
            // which otherwise would swallow the constructor.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.ZonaSet", @"
    SELECT VALUE -- Constructing ZonaSet
        [MileLioModel.Zona](T1.Zona_IDZona, T1.Zona_Nombre, T1.Zona_Codigo, T1.Zona_UsrCreacion, T1.Zona_FechaCreacion, T1.Zona_UsrModificacion, T1.Zona_FechaModificacion, T1.Zona_Dato1, T1.Zona_Dato2, T1.Zona_Dato3, T1.Zona_Dato4, T1.Zona_Dato5, T1.Zona_Dato6, T1.Zona_RowVersion, T1.Zona_Borrado)
    FROM (
        SELECT 
            T.ID_Zona AS Zona_IDZona, 
            T.Nombre AS Zona_Nombre, 
            T.Codigo AS Zona_Codigo, 
            T.Usr_Creacion AS Zona_UsrCreacion, 
            T.Fecha_Creacion AS Zona_FechaCreacion, 
            T.Usr_Modificacion AS Zona_UsrModificacion, 
            T.Fecha_Modificacion AS Zona_FechaModificacion, 
            T.Dato1 AS Zona_Dato1, 
            T.Dato2 AS Zona_Dato2, 
            T.Dato3 AS Zona_Dato3, 
            T.Dato4 AS Zona_Dato4, 
            T.Dato5 AS Zona_Dato5, 
            T.Dato6 AS Zona_Dato6, 
            T.Row_Version AS Zona_RowVersion, 
            T.Borrado AS Zona_Borrado, 
            True AS _from0
        FROM MileLioModelStoreContainer.Zona AS T
    ) AS T1");
        }
    
        /// <summary>
        /// Gets the view at index 410.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView410()
        {
            // Unlike the other sets here, this query has no Usr_/Fecha_ creation and modification
            // columns, no Dato1 to Dato6 and no Row_Version. The constructor gets 12 values, from
            // ID_Autorizacion through ID_Usuario_Auditoria, in the same order the inner SELECT
            // lists them.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.Autorizacion", @"
    SELECT VALUE -- Constructing Autorizacion
        [MileLioModel.Autorizacion](T1.Autorizacion_IDAutorizacion, T1.Autorizacion_Entidad, T1.Autorizacion_IDEntidad, T1.Autorizacion_IDUsuarioAutorizaAccion, T1.Autorizacion_IDUsuarioAutorizaSistema, T1.Autorizacion_TextoAutorizacion, T1.Autorizacion_Fecha, T1.Autorizacion_TextoAutorizacionUsuario, T1.Autorizacion_IDPos, T1.Autorizacion_EstadoAuditoria, T1.Autorizacion_ComentariosAuditoria, T1.Autorizacion_IDUsuarioAuditoria)
    FROM (
        SELECT 
            T.ID_Autorizacion AS Autorizacion_IDAutorizacion, 
            T.Entidad AS Autorizacion_Entidad, 
            T.ID_Entidad AS Autorizacion_IDEntidad, 
            T.ID_Usuario_Autoriza_Accion AS Autorizacion_IDUsuarioAutorizaAccion, 
            T.ID_Usuario_Autoriza_Sistema AS Autorizacion_IDUsuarioAutorizaSistema, 
            T.Texto_Autorizacion AS Autorizacion_TextoAutorizacion, 
            T.Fecha AS Autorizacion_Fecha, 
            T.Texto_Autorizacion_Usuario AS Autorizacion_TextoAutorizacionUsuario, 
            T.ID_POS AS Autorizacion_IDPos, 
            T.Estado_Auditoria AS Autorizacion_EstadoAuditoria, 
            T.Comentarios_Auditoria AS Autorizacion_ComentariosAuditoria, 
            T.ID_Usuario_Auditoria AS Autorizacion_IDUsuarioAuditoria, 
            True AS _from0
        FROM MileLioModelStoreContainer.Autorizacion AS T
    ) AS T1");
        }
    
        /// <summary>
        /// Gets the view at index 411.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView411()
        {
            // The set name and the store table differ: ConfiguracionContableEmpresaSet reads
            // Conf_Contable_Empresa, whose first column ID_EMPRESA becomes IDEmpresa. The 13
            // arguments end with NombreAuxiliarSucursales, which follows RowVersion in both the
            // constructor list and the inner SELECT.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.ConfiguracionContableEmpresaSet", @"
    SELECT VALUE -- Constructing ConfiguracionContableEmpresaSet
        [MileLioModel.ConfiguracionContableEmpresa](T1.ConfiguracionContableEmpresa_IDEmpresa, T1.ConfiguracionContableEmpresa_UsrCreacion, T1.ConfiguracionContableEmpresa_FechaCreacion, T1.ConfiguracionContableEmpresa_UsrModificacion, T1.ConfiguracionContableEmpresa_FechaModificacion, T1.ConfiguracionContableEmpresa_Dato1, T1.ConfiguracionContableEmpresa_Dato2, T1.ConfiguracionContableEmpresa_Dato3, T1.ConfiguracionContableEmpresa_Dato4, T1.ConfiguracionContableEmpresa_Dato5, T1.ConfiguracionContableEmpresa_Dato6, T1.ConfiguracionContableEmpresa_RowVersion, T1.ConfiguracionContableEmpresa_NombreAuxiliarSucursales)
    FROM (
        SELECT 
            T.ID_EMPRESA AS ConfiguracionContableEmpresa_IDEmpresa, 
            T.Usr_Creacion AS ConfiguracionContableEmpresa_UsrCreacion, 
            T.Fecha_Creacion AS ConfiguracionContableEmpresa_FechaCreacion, 
            T.Usr_Modificacion AS ConfiguracionContableEmpresa_UsrModificacion, 
            T.Fecha_Modificacion AS ConfiguracionContableEmpresa_FechaModificacion, 
            T.Dato1 AS ConfiguracionContableEmpresa_Dato1, 
            T.Dato2 AS ConfiguracionContableEmpresa_Dato2, 
            T.Dato3 AS ConfiguracionContableEmpresa_Dato3, 
            T.Dato4 AS ConfiguracionContableEmpresa_Dato4, 
            T.Dato5 AS ConfiguracionContableEmpresa_Dato5, 
            T.Dato6 AS ConfiguracionContableEmpresa_Dato6, 
            T.Row_Version AS ConfiguracionContableEmpresa_RowVersion, 
            T.Nombre_Auxiliar_Sucursales AS ConfiguracionContableEmpresa_NombreAuxiliarSucursales, 
            True AS _from0
        FROM MileLioModelStoreContainer.Conf_Contable_Empresa AS T
    ) AS T1");
        }
    
        /// <summary>
        /// Gets the view at index 412.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView412()
        {
            // The capacity argument only presizes the builder's buffer. If the final text is
            // longer, the builder grows, so this number affects allocation and never the returned
            // query.
            global::System.Text.StringBuilder builder = new global::System.Text.StringBuilder(2387);
            // The pieces are joined exactly as written, with no separators, so a piece may end in
            // the middle of a word and the next one completes it; an edit must keep the characters
            // on both sides of every boundary intact. Spaces and line breaks inside these verbatim
            // strings become part of the query, and the break after the -- text closes that
            // comment.
            builder.Append(@"
    SELECT VALUE -- Constructing ConfiguracionContableTarjetaCreditoSet
        ");
            // Worked example of a split: this piece ends with ConfiguracionContableTar and the
            // next starts with jetaCredito_IDConfiguracionContableTarjetaCredito. Joined, they
            // form the first constructor argument, which is the alias given to
            // ID_Conf_Contable_TC.
            builder.Append(@"[MileLioModel.ConfiguracionContableTarjetaCredito](T1.ConfiguracionContableTar");
            builder.Append(@"jetaCredito_IDConfiguracionContableTarjetaCredito, T1.ConfiguracionContableTarje");
            builder.Append(@"taCredito_IDTarjetaCredito, T1.ConfiguracionContableTarjetaCredito_IDCuentaConta");
            builder.Append(@"ble, T1.ConfiguracionContableTarjetaCredito_IDEmpresa, T1.ConfiguracionContableT");
            builder.Append(@"arjetaCredito_IDMoneda, T1.ConfiguracionContableTarjetaCredito_UsrCreacion, T1.C");
            builder.Append(@"onfiguracionContableTarjetaCredito_FechaCreacion, T1.ConfiguracionContableTarjet");
            builder.Append(@"aCredito_UsrModificacion, T1.ConfiguracionContableTarjetaCredito_FechaModificaci");
            builder.Append(@"on, T1.ConfiguracionContableTarjetaCredito_Dato1, T1.ConfiguracionContableTarjet");
            builder.Append(@"aCredito_Dato2, T1.ConfiguracionContableTarjetaCredito_Dato3, T1.ConfiguracionCo");
            builder.Append(@"ntableTarjetaCredito_Dato4, T1.ConfiguracionContableTarjetaCredito_Dato5, T1.Con");
            builder.Append(@"figuracionContableTarjetaCredito_Dato6, T1.ConfiguracionContableTarjetaCredito_R");
            // This piece closes the 16-argument constructor and opens the subquery: owVersion)
            // completes the RowVersion argument, and the FROM ( that follows starts the inner
            // SELECT that defines every T1 alias.
            builder.Append(@"owVersion)
    FROM (
        SELECT 
            T.ID_Conf_Contable_TC AS Co");
            // The aliases below follow the constructor order one for one: ID_Conf_Contable_TC,
            // ID_Tarjeta_Credito, ID_Cuenta_Contable, ID_Empresa, ID_Moneda, then the creation and
            // modification fields, Dato1 to Dato6 and Row_Version. In this set IDCuentaContable
            // comes before IDEmpresa, so the order differs from the other company-level sets.
            builder.Append(@"nfiguracionContableTarjetaCredito_IDConfiguracionContableTarjetaCredito, 
    ");
            builder.Append(@"        T.ID_Tarjeta_Credito AS ConfiguracionContableTarjetaCredito_IDTarjetaCred");
            builder.Append(@"ito, 
            T.ID_Cuenta_Contable AS ConfiguracionContableTarjetaCredito_I");
            builder.Append(@"DCuentaContable, 
            T.ID_Empresa AS ConfiguracionContableTarjetaCredi");
            builder.Append(@"to_IDEmpresa, 
            T.ID_Moneda AS ConfiguracionContableTarjetaCredito_I");
            builder.Append(@"DMoneda, 
            T.Usr_Creacion AS ConfiguracionContableTarjetaCredito_Usr");
            builder.Append(@"Creacion, 
            T.Fecha_Creacion AS ConfiguracionContableTarjetaCredito_");
            builder.Append(@"FechaCreacion, 
            T.Usr_Modificacion AS ConfiguracionContableTarjetaC");
            builder.Append(@"redito_UsrModificacion, 
            T.Fecha_Modificacion AS ConfiguracionConta");
            builder.Append(@"bleTarjetaCredito_FechaModificacion, 
            T.Dato1 AS ConfiguracionConta");
            builder.Append(@"bleTarjetaCredito_Dato1, 
            T.Dato2 AS ConfiguracionContableTarjetaCr");
            builder.Append(@"edito_Dato2, 
            T.Dato3 AS ConfiguracionContableTarjetaCredito_Dato3,");
            builder.Append(@" 
            T.Dato4 AS ConfiguracionContableTarjetaCredito_Dato4, 
    ");
            builder.Append(@"        T.Dato5 AS ConfiguracionContableTarjetaCredito_Dato5, 
            T.Dato6 A");
            builder.Append(@"S ConfiguracionContableTarjetaCredito_Dato6, 
            T.Row_Version AS Conf");
            builder.Append(@"iguracionContableTarjetaCredito_RowVersion, 
            True AS _from0
      ");
            // The table is read under alias T, and the subquery is named T1, which is the prefix
            // of every constructor argument. Renaming either alias means changing every reference
            // to it in this text.
            builder.Append(@"  FROM MileLioModelStoreContainer.Conf_Contable_TC AS T
    ) AS T1");
            // The key has the same Container.Set form as in the literal-based methods, so the pair
            // has the same kind of content whichever way the text was built.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.ConfiguracionContableTarjetaCreditoSet", builder.ToString());
        }
    
        /// <summary>
        /// Gets the view at index 413.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView413()
        {
            // As in the other builder-based methods, the capacity only sizes the first buffer and
            // does not limit the text.
            global::System.Text.StringBuilder builder = new global::System.Text.StringBuilder(3019);
            builder.Append(@"
    SELECT VALUE -- Constructing ConfiguracionContableUnidadGestionSet
      ");
            // This constructor takes 21 arguments, more than any other in this class. They are six
            // identifiers (IDConfiguracionContableUnidadGestion, IDEmpresa, IDUnidadGestion,
            // IDCalidad, IDMoneda, IDCuentaContable), the four creation and modification fields,
            // Dato1 to Dato6, RowVersion, and then EsSaldo, MarkupObjetivo, IDImpuestoIVA and
            // IDCuentaDescuentos, in that order.
            builder.Append(@"  [MileLioModel.ConfiguracionContableUnidadGestion](T1.ConfiguracionContableUnida");
            builder.Append(@"dGestion_IDConfiguracionContableUnidadGestion, T1.ConfiguracionContableUnidadGes");
            builder.Append(@"tion_IDEmpresa, T1.ConfiguracionContableUnidadGestion_IDUnidadGestion, T1.Config");
            builder.Append(@"uracionContableUnidadGestion_IDCalidad, T1.ConfiguracionContableUnidadGestion_ID");
            builder.Append(@"Moneda, T1.ConfiguracionContableUnidadGestion_IDCuentaContable, T1.Configuracion");
            builder.Append(@"ContableUnidadGestion_UsrCreacion, T1.ConfiguracionContableUnidadGestion_FechaCr");
            builder.Append(@"eacion, T1.ConfiguracionContableUnidadGestion_UsrModificacion, T1.ConfiguracionC");
            builder.Append(@"ontableUnidadGestion_FechaModificacion, T1.ConfiguracionContableUnidadGestion_Da");
            builder.Append(@"to1, T1.ConfiguracionContableUnidadGestion_Dato2, T1.ConfiguracionContableUnidad");
            builder.Append(@"Gestion_Dato3, T1.ConfiguracionContableUnidadGestion_Dato4, T1.ConfiguracionCont");
            builder.Append(@"ableUnidadGestion_Dato5, T1.ConfiguracionContableUnidadGestion_Dato6, T1.Configu");
            builder.Append(@"racionContableUnidadGestion_RowVersion, T1.ConfiguracionContableUnidadGestion_Es");
            builder.Append(@"Saldo, T1.ConfiguracionContableUnidadGestion_MarkupObjetivo, T1.ConfiguracionCon");
            builder.Append(@"tableUnidadGestion_IDImpuestoIVA, T1.ConfiguracionContableUnidadGestion_IDCuenta");
            builder.Append(@"Descuentos)
    FROM (
        SELECT 
            T.ID_Conf_Contable_UG AS C");
            builder.Append(@"onfiguracionContableUnidadGestion_IDConfiguracionContableUnidadGestion, 
    ");
            // The identifier columns of this table are written in upper case (ID_EMPRESA,
            // ID_UNIDAD_GESTION, ID_CALIDAD), while the creation, modification and Dato columns
            // are mixed case. Only the alias on the right of AS has to follow the Entity_Property
            // form.
            builder.Append(@"        T.ID_EMPRESA AS ConfiguracionContableUnidadGestion_IDEmpresa, 
    ");
            builder.Append(@"        T.ID_UNIDAD_GESTION AS ConfiguracionContableUnidadGestion_IDUnidadGestion, 
    ");
            builder.Append(@"        T.ID_CALIDAD AS ConfiguracionContableUnidadGestion_IDCalidad, 
    ");
            builder.Append(@"        T.ID_MONEDA AS ConfiguracionContableUnidadGestion_IDMoneda, 
    ");
            // One piece may carry several alias lines. Here it holds ID_CUENTA_CONTABLE,
            // Usr_Creacion and Fecha_Creacion, the sixth to eighth columns, which match the sixth
            // to eighth constructor arguments.
            builder.Append(@"        T.ID_CUENTA_CONTABLE AS ConfiguracionContableUnidadGestion_IDCuentaContable, 
            T.Usr_Creacion AS ConfiguracionContableUnidadGestion_UsrCreacion, 
            T.Fecha_Creacion AS ConfiguracionContableUnidadGestion_FechaCreacion");
            builder.Append(@", 
            T.Usr_Modificacion AS ConfiguracionContableUnidadGestion_UsrModi");
            builder.Append(@"ficacion, 
            T.Fecha_Modificacion AS ConfiguracionContableUnidadGesti");
            builder.Append(@"on_FechaModificacion, 
            T.Dato1 AS ConfiguracionContableUnidadGestio");
            builder.Append(@"n_Dato1, 
            T.Dato2 AS ConfiguracionContableUnidadGestion_Dato2, 
    ");
            builder.Append(@"        T.Dato3 AS ConfiguracionContableUnidadGestion_Dato3, 
            T.D");
            builder.Append(@"ato4 AS ConfiguracionContableUnidadGestion_Dato4, 
            T.Dato5 AS Confi");
            builder.Append(@"guracionContableUnidadGestion_Dato5, 
            T.Dato6 AS ConfiguracionConta");
            builder.Append(@"bleUnidadGestion_Dato6, 
            T.Row_Version AS ConfiguracionContableUnid");
            builder.Append(@"adGestion_RowVersion, 
            T.Es_Saldo AS ConfiguracionContableUnidadGes");
            builder.Append(@"tion_EsSaldo, 
            T.MARKUP_OBJETIVO AS ConfiguracionContableUnidadGest");
            // The store column and the property have different names: T.ID_IMPUESTO is exposed as
            // IDImpuestoIVA, so searching for the property name will not find the column. Its
            // position, 20th of 21, is what ties it to the constructor.
            builder.Append(@"ion_MarkupObjetivo, 
            T.ID_IMPUESTO AS ConfiguracionContableUnidadGe");
            builder.Append(@"stion_IDImpuestoIVA, 
            T.ID_CUENTA_DESCUENTOS AS ConfiguracionContab");
            // The FROM clause starts at the end of this piece, and the store container name
            // continues in the next one, so the two halves form a name only once they are joined.
            builder.Append(@"leUnidadGestion_IDCuentaDescuentos, 
            True AS _from0
        FROM I");
            builder.Append(@"PointModelStoreContainer.Conf_Contable_UG AS T
    ) AS T1");
            // The key names the set whose query was just assembled. It must agree with the set
            // named after SELECT VALUE -- Constructing at the top of the text.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.ConfiguracionContableUnidadGestionSet", builder.ToString());
        }
    
        /// <summary>
        /// Gets the view at index 414.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView414()
        {
            // The constructor takes 16 arguments: IDImpuestoEmpresa, IDImpuesto, IDEmpresa,
            // IDMoneda and IDCuentaContable, then the four creation and modification fields, Dato1
            // to Dato6 and RowVersion. The inner SELECT of Impuesto_Empresa lists its columns in
            // that same order.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.ImpuestoEmpresaSet", @"
    SELECT VALUE -- Constructing ImpuestoEmpresaSet
        [MileLioModel.ImpuestoEmpresa](T1.ImpuestoEmpresa_IDImpuestoEmpresa, T1.ImpuestoEmpresa_IDImpuesto, T1.ImpuestoEmpresa_IDEmpresa, T1.ImpuestoEmpresa_IDMoneda, T1.ImpuestoEmpresa_IDCuentaContable, T1.ImpuestoEmpresa_UsrCreacion, T1.ImpuestoEmpresa_FechaCreacion, T1.ImpuestoEmpresa_UsrModificacion, T1.ImpuestoEmpresa_FechaModificacion, T1.ImpuestoEmpresa_Dato1, T1.ImpuestoEmpresa_Dato2, T1.ImpuestoEmpresa_Dato3, T1.ImpuestoEmpresa_Dato4, T1.ImpuestoEmpresa_Dato5, T1.ImpuestoEmpresa_Dato6, T1.ImpuestoEmpresa_RowVersion)
    FROM (
        SELECT 
            T.ID_Impuesto_Empresa AS ImpuestoEmpresa_IDImpuestoEmpresa, 
            T.ID_Impuesto AS ImpuestoEmpresa_IDImpuesto, 
            T.ID_Empresa AS ImpuestoEmpresa_IDEmpresa, 
            T.ID_Moneda AS ImpuestoEmpresa_IDMoneda, 
            T.ID_Cuenta_Contable AS ImpuestoEmpresa_IDCuentaContable, 
            T.Usr_Creacion AS ImpuestoEmpresa_UsrCreacion, 
            T.Fecha_Creacion AS ImpuestoEmpresa_FechaCreacion, 
            T.Usr_Modificacion AS ImpuestoEmpresa_UsrModificacion, 
            T.Fecha_Modificacion AS ImpuestoEmpresa_FechaModificacion, 
            T.Dato1 AS ImpuestoEmpresa_Dato1, 
            T.Dato2 AS ImpuestoEmpresa_Dato2, 
            T.Dato3 AS ImpuestoEmpresa_Dato3, 
            T.Dato4 AS ImpuestoEmpresa_Dato4, 
            T.Dato5 AS ImpuestoEmpresa_Dato5, 
            T.Dato6 AS ImpuestoEmpresa_Dato6, 
            T.Row_Version AS ImpuestoEmpresa_RowVersion, 
            True AS _from0
        FROM MileLioModelStoreContainer.Impuesto_Empresa AS T
    ) AS T1");
        }
    
        /// <summary>
        /// Gets the view at index 415.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView415()
        {
            global::System.Text.StringBuilder builder = new global::System.Text.StringBuilder(2092);
            builder.Append(@"
    SELECT VALUE -- Constructing TipoMedioPagoEmpresaSet
        [MileLioModel");
            // The extra fields sit in two places: MensajeCobranza comes right after
            // IDCuentaContable as the sixth argument, while RemesaAutomatica follows RowVersion as
            // the 18th and last. The inner SELECT puts Mensaje_Cobranza and Remesa_Automatica at
            // the same positions, so each alias lines up with its argument.
            builder.Append(@".TipoMedioPagoEmpresa](T1.TipoMedioPagoEmpresa_IDTipoMedioPagoEmpresa, T1.TipoMe");
            builder.Append(@"dioPagoEmpresa_IDTipoMedioPago, T1.TipoMedioPagoEmpresa_IDEmpresa, T1.TipoMedioP");
            builder.Append(@"agoEmpresa_IDMoneda, T1.TipoMedioPagoEmpresa_IDCuentaContable, T1.TipoMedioPagoE");
            builder.Append(@"mpresa_MensajeCobranza, T1.TipoMedioPagoEmpresa_UsrCreacion, T1.TipoMedioPagoEmp");
            builder.Append(@"resa_FechaCreacion, T1.TipoMedioPagoEmpresa_UsrModificacion, T1.TipoMedioPagoEmp");
            builder.Append(@"resa_FechaModificacion, T1.TipoMedioPagoEmpresa_Dato1, T1.TipoMedioPagoEmpresa_D");
            builder.Append(@"ato2, T1.TipoMedioPagoEmpresa_Dato3, T1.TipoMedioPagoEmpresa_Dato4, T1.TipoMedio");
            builder.Append(@"PagoEmpresa_Dato5, T1.TipoMedioPagoEmpresa_Dato6, T1.TipoMedioPagoEmpresa_RowVer");
            builder.Append(@"sion, T1.TipoMedioPagoEmpresa_RemesaAutomatica)
    FROM (
        SELECT 
  ");
            builder.Append(@"          T.ID_Tipo_Medio_Pago_Empresa AS TipoMedioPagoEmpresa_IDTipoMedioPagoEm");
            builder.Append(@"presa, 
            T.ID_Tipo_Medio_Pago AS TipoMedioPagoEmpresa_IDTipoMedioPag");
            builder.Append(@"o, 
            T.ID_Empresa AS TipoMedioPagoEmpresa_IDEmpresa, 
            T");
            builder.Append(@".ID_Moneda AS TipoMedioPagoEmpresa_IDMoneda, 
            T.ID_Cuenta_Contable ");
            builder.Append(@"AS TipoMedioPagoEmpresa_IDCuentaContable, 
            T.Mensaje_Cobranza AS Ti");
            builder.Append(@"poMedioPagoEmpresa_MensajeCobranza, 
            T.Usr_Creacion AS TipoMedioPag");
            builder.Append(@"oEmpresa_UsrCreacion, 
            T.Fecha_Creacion AS TipoMedioPagoEmpresa_Fec");
            builder.Append(@"haCreacion, 
            T.Usr_Modificacion AS TipoMedioPagoEmpresa_UsrModifica");
            builder.Append(@"cion, 
            T.Fecha_Modificacion AS TipoMedioPagoEmpresa_FechaModificaci");
            builder.Append(@"on, 
            T.Dato1 AS TipoMedioPagoEmpresa_Dato1, 
            T.Dato2 A");
            builder.Append(@"S TipoMedioPagoEmpresa_Dato2, 
            T.Dato3 AS TipoMedioPagoEmpresa_Dato");
            builder.Append(@"3, 
            T.Dato4 AS TipoMedioPagoEmpresa_Dato4, 
            T.Dato5 AS");
            builder.Append(@" TipoMedioPagoEmpresa_Dato5, 
            T.Dato6 AS TipoMedioPagoEmpresa_Dato6");
            builder.Append(@", 
            T.Row_Version AS TipoMedioPagoEmpresa_RowVersion, 
            ");
            // Remesa_Automatica is the last mapped column before _from0. A column added after it
            // also needs a new trailing constructor argument at the matching position.
            builder.Append(@"T.Remesa_Automatica AS TipoMedioPagoEmpresa_RemesaAutomatica, 
            True");
            builder.Append(@" AS _from0
        FROM MileLioModelStoreContainer.Tipo_Medio_Pago_Empresa AS T
");
            // The closing ) AS T1 gets a piece of its own. The leading spaces are only layout
            // inside the query.
            builder.Append(@"    ) AS T1");
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.TipoMedioPagoEmpresaSet", builder.ToString());
        }
    
        /// <summary>
        /// Gets the view at index 416.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView416()
        {
            global::System.Text.StringBuilder builder = new global::System.Text.StringBuilder(2064);
            builder.Append(@"
    SELECT VALUE -- Constructing TipoMovimientoCajaEmpresaSet
        [MileLio");
            // The constructor takes 16 arguments from Tipo_Movimiento_Caja_Empresa: five
            // identifiers ending with IDMoneda and IDCuentaContable, the four creation and
            // modification fields, Dato1 to Dato6 and RowVersion. This is the same shape and order
            // as the ImpuestoEmpresa query.
            builder.Append(@"Model.TipoMovimientoCajaEmpresa](T1.TipoMovimientoCajaEmpresa_IDTipoMovimientoCa");
            builder.Append(@"jaEmpresa, T1.TipoMovimientoCajaEmpresa_IDTipoMovimientoCaja, T1.TipoMovimientoC");
            builder.Append(@"ajaEmpresa_IDEmpresa, T1.TipoMovimientoCajaEmpresa_IDMoneda, T1.TipoMovimientoCa");
            builder.Append(@"jaEmpresa_IDCuentaContable, T1.TipoMovimientoCajaEmpresa_UsrCreacion, T1.TipoMov");
            builder.Append(@"imientoCajaEmpresa_FechaCreacion, T1.TipoMovimientoCajaEmpresa_UsrModificacion, ");
            builder.Append(@"T1.TipoMovimientoCajaEmpresa_FechaModificacion, T1.TipoMovimientoCajaEmpresa_Dat");
            builder.Append(@"o1, T1.TipoMovimientoCajaEmpresa_Dato2, T1.TipoMovimientoCajaEmpresa_Dato3, T1.T");
            builder.Append(@"ipoMovimientoCajaEmpresa_Dato4, T1.TipoMovimientoCajaEmpresa_Dato5, T1.TipoMovim");
            builder.Append(@"ientoCajaEmpresa_Dato6, T1.TipoMovimientoCajaEmpresa_RowVersion)
    FROM (
        ");
            builder.Append(@"SELECT 
            T.ID_Tipo_Movimiento_Caja_Empresa AS TipoMovimientoCa");
            builder.Append(@"jaEmpresa_IDTipoMovimientoCajaEmpresa, 
            T.ID_Tipo_Movimiento_Caja A");
            builder.Append(@"S TipoMovimientoCajaEmpresa_IDTipoMovimientoCaja, 
            T.ID_Empresa AS ");
            builder.Append(@"TipoMovimientoCajaEmpresa_IDEmpresa, 
            T.ID_Moneda AS TipoMovimiento");
            builder.Append(@"CajaEmpresa_IDMoneda, 
            T.ID_Cuenta_Contable AS TipoMovimientoCajaEm");
            builder.Append(@"presa_IDCuentaContable, 
            T.Usr_Creacion AS TipoMovimientoCajaEmpres");
            builder.Append(@"a_UsrCreacion, 
            T.Fecha_Creacion AS TipoMovimientoCajaEmpresa_Fecha");
            builder.Append(@"Creacion, 
            T.Usr_Modificacion AS TipoMovimientoCajaEmpresa_UsrModif");
            builder.Append(@"icacion, 
            T.Fecha_Modificacion AS TipoMovimientoCajaEmpresa_FechaMo");
            builder.Append(@"dificacion, 
            T.Dato1 AS TipoMovimientoCajaEmpresa_Dato1, 
        ");
            builder.Append(@"    T.Dato2 AS TipoMovimientoCajaEmpresa_Dato2, 
            T.Dato3 AS TipoMov");
            builder.Append(@"imientoCajaEmpresa_Dato3, 
            T.Dato4 AS TipoMovimientoCajaEmpresa_Dat");
            builder.Append(@"o4, 
            T.Dato5 AS TipoMovimientoCajaEmpresa_Dato5, 
            T.Da");
            builder.Append(@"to6 AS TipoMovimientoCajaEmpresa_Dato6, 
            T.Row_Version AS TipoMovim");
            builder.Append(@"ientoCajaEmpresa_RowVersion, 
            True AS _from0
        FROM MileLioMo");
            // This piece completes the store container name begun in the piece before, followed by
            // the table name Tipo_Movimiento_Caja_Empresa. A break inside a name is harmless only
            // because the pieces are joined with nothing between them.
            builder.Append(@"delStoreContainer.Tipo_Movimiento_Caja_Empresa AS T
    ) AS T1");
            // The set name here is TipoMovimientoCajaEmpresaSet, and the store table is
            // Tipo_Movimiento_Caja_Empresa; only the alias list connects the two.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.TipoMovimientoCajaEmpresaSet", builder.ToString());
        }
    
        /// <summary>
        /// Gets the view at index 417.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView417()
        {
            // The constructor takes 13 arguments: IDPais and Nombre, then the four creation and
            // modification fields, Dato1 to Dato6 and RowVersion. Compared with the Zona query,
            // there is no Codigo and no trailing Borrado column.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.PaisSet", @"
    SELECT VALUE -- Constructing PaisSet
        [MileLioModel.Pais](T1.Pais_IDPais, T1.Pais_Nombre, T1.Pais_UsrCreacion, T1.Pais_FechaCreacion, T1.Pais_UsrModificacion, T1.Pais_FechaModificacion, T1.Pais_Dato1, T1.Pais_Dato2, T1.Pais_Dato3, T1.Pais_Dato4, T1.Pais_Dato5, T1.Pais_Dato6, T1.Pais_RowVersion)
    FROM (
        SELECT 
            T.ID_Pais AS Pais_IDPais, 
            T.Nombre AS Pais_Nombre, 
            T.Usr_Creacion AS Pais_UsrCreacion, 
            T.Fecha_Creacion AS Pais_FechaCreacion, 
            T.Usr_Modificacion AS Pais_UsrModificacion, 
            T.Fecha_Modificacion AS Pais_FechaModificacion, 
            T.Dato1 AS Pais_Dato1, 
            T.Dato2 AS Pais_Dato2, 
            T.Dato3 AS Pais_Dato3, 
            T.Dato4 AS Pais_Dato4, 
            T.Dato5 AS Pais_Dato5, 
            T.Dato6 AS Pais_Dato6, 
            T.Row_Version AS Pais_RowVersion, 
            True AS _from0
        FROM MileLioModelStoreContainer.Pais AS T
    ) AS T1");
        }
    
        /// <summary>
        /// Gets the view at index 418.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView418()
        {
            global::System.Text.StringBuilder builder = new global::System.Text.StringBuilder(2149);
            builder.Append(@"
    SELECT VALUE -- Constructing IdentificacionTarjetaBancoSet
        [IPoin");
            // The constructor takes 17 arguments: IDIdentificacionTarjetaBanco, BINTarjeta,
            // LargoNumero, IDTarjeta, IDBanco and IDPais, then the four creation and modification
            // fields, Dato1 to Dato6 and RowVersion. As elsewhere, the first piece of the type
            // name was cut mid-word in the piece before.
            builder.Append(@"tModel.IdentificacionTarjetaBanco](T1.IdentificacionTarjetaBanco_IDIdentificacio");
            builder.Append(@"nTarjetaBanco, T1.IdentificacionTarjetaBanco_BINTarjeta, T1.IdentificacionTarjet");
            builder.Append(@"aBanco_LargoNumero, T1.IdentificacionTarjetaBanco_IDTarjeta, T1.IdentificacionTa");
            builder.Append(@"rjetaBanco_IDBanco, T1.IdentificacionTarjetaBanco_IDPais, T1.IdentificacionTarje");
            builder.Append(@"taBanco_UsrCreacion, T1.IdentificacionTarjetaBanco_FechaCreacion, T1.Identificac");
            builder.Append(@"ionTarjetaBanco_UsrModificacion, T1.IdentificacionTarjetaBanco_FechaModificacion");
            builder.Append(@", T1.IdentificacionTarjetaBanco_Dato1, T1.IdentificacionTarjetaBanco_Dato2, T1.I");
            builder.Append(@"dentificacionTarjetaBanco_Dato3, T1.IdentificacionTarjetaBanco_Dato4, T1.Identif");
            builder.Append(@"icacionTarjetaBanco_Dato5, T1.IdentificacionTarjetaBanco_Dato6, T1.Identificacio");
            builder.Append(@"nTarjetaBanco_RowVersion)
    FROM (
        SELECT 
            T.ID_Identif");
            builder.Append(@"icacion_Tarjeta_Banco AS IdentificacionTarjetaBanco_IDIdentificacionTarjetaBanco");
            // The inner columns keep the constructor order: ID_Identificacion_Tarjeta_Banco,
            // BIN_Tarjeta, Largo_Numero, ID_Tarjeta, ID_Banco, ID_Pais, then the shared fields. A
            // column inserted here needs an argument at the same position above.
            builder.Append(@", 
            T.BIN_Tarjeta AS IdentificacionTarjetaBanco_BINTarjeta, 
");
            builder.Append(@"            T.Largo_Numero AS IdentificacionTarjetaBanco_LargoNumero, 
            T.");
            builder.Append(@"ID_Tarjeta AS IdentificacionTarjetaBanco_IDTarjeta, 
            T.ID_Banco AS ");
            builder.Append(@"IdentificacionTarjetaBanco_IDBanco, 
            T.ID_Pais AS IdentificacionTar");
            builder.Append(@"jetaBanco_IDPais, 
            T.Usr_Creacion AS IdentificacionTarjetaBanco_Usr");
            builder.Append(@"Creacion, 
            T.Fecha_Creacion AS IdentificacionTarjetaBanco_FechaCrea");
            builder.Append(@"cion, 
            T.Usr_Modificacion AS IdentificacionTarjetaBanco_UsrModifica");
            builder.Append(@"cion, 
            T.Fecha_Modificacion AS IdentificacionTarjetaBanco_FechaModi");
            builder.Append(@"ficacion, 
            T.Dato1 AS IdentificacionTarjetaBanco_Dato1, 
");
            builder.Append(@"            T.Dato2 AS IdentificacionTarjetaBanco_Dato2, 
            T.Dato3 AS Identif");
            builder.Append(@"icacionTarjetaBanco_Dato3, 
            T.Dato4 AS IdentificacionTarjetaBanco_D");
            builder.Append(@"ato4, 
            T.Dato5 AS IdentificacionTarjetaBanco_Dato5, 
            T");
            builder.Append(@".Dato6 AS IdentificacionTarjetaBanco_Dato6, 
            T.Row_Version AS Ident");
            builder.Append(@"ificacionTarjetaBanco_RowVersion, 
            True AS _from0
        FROM IPo");
            // The FROM clause reads Identificacion_Tarjeta_Banco under alias T. The subquery is
            // closed and named T1 so that the outer constructor can refer to its aliases.
            builder.Append(@"intModelStoreContainer.Identificacion_Tarjeta_Banco AS T
    ) AS T1");
            // The pair's key, IdentificacionTarjetaBancoSet, names the set whose query this method
            // returns; the key and the text are returned together.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.IdentificacionTarjetaBancoSet", builder.ToString());
        }
    }
    #pragma warning restore 1591
}
