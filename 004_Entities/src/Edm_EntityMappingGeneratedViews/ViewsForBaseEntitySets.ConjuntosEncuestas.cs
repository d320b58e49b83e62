/*
 * Supplies fixed Entity SQL mapping views for eleven entity sets of the MileLioEntities container.
 * Each method returns a pair of the container-qualified set name and the query text. Every query
 * reads one table of MileLioModelStoreContainer through an inner SELECT aliased T1, which renames
 * each column to an Entity_Property alias. The outer SELECT VALUE then passes those aliases to a
 * MileLioModel type constructor. Some methods build the text in a StringBuilder and others return
 * a joined literal; either way the caller gets the same complete string. The methods share no
 * state and need no call order, so each returns identical text every time it is called.
 */
namespace Edm_EntityMappingGeneratedViews
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.Data.Mapping;
    using System.Data.Metadata.Edm;
    using System.Linq;
    using System.Text;

    
    /// <summary>
    /// Object representation of EntityContainer MileLioEntities.
    /// </summary>
    public sealed partial class ViewsForBaseEntitySets4FBBF0CF202E42C60E8930949E8160AB2E5D7F6EC3DA121E17BFA128EC8CC087 : EntityViewContainer
    {
        
        /// <summary>
        /// Gets the view for the DocumentoFormularioSet entity set.
        /// </summary>
        private KeyValuePair<string, string> GetView285()
        {
            // The capacity argument only presizes the buffer. If the appended query grows past
            // 2182 characters, the builder enlarges itself instead of failing, so editing the
            // query never requires changing this number. Keeping it at least as large as the text
            // avoids one reallocation.
            StringBuilder builder = new StringBuilder(2182);
            // The text after "--" is an Entity SQL line comment, and the \r\n that follows ends
            // it. If that line break were removed, the constructor call and the FROM clause would
            // become part of the comment and the view would no longer parse. The constructor
            // arguments are positional, so their order must follow the property order of
            // MileLioModel.DocumentoFormulario. The inner SELECT is matched by alias name, not
            // position. Property DocumentoFormulario_IDFormulario is filled from column
            // ID_Impresora, so renaming either side must keep that pairing.
            builder.Append("\r\n    SELECT VALUE -- Constructing DocumentoFormularioSet\r\n        [MileLioM" +
            "odel.DocumentoFormulario](T1.DocumentoFormulario_IDDocumentoFormulario, T1.Docume" +
            "ntoFormulario_IDDocumento, T1.DocumentoFormulario_NroVia, T1.DocumentoFormulario_" +
            "NroHoja, T1.DocumentoFormulario_TotalMonto, T1.DocumentoFormulario_SeriePreImp, T" +
            "1.DocumentoFormulario_NumeroPreImp, T1.DocumentoFormulario_UsrCreacion, T1.Docume" +
            "ntoFormulario_FechaCreacion, T1.DocumentoFormulario_UsrModificacion, T1.DocumentoF" +
            "ormulario_FechaModificacion, T1.DocumentoFormulario_Dato1, T1.DocumentoFormulario" +
            "_Dato2, T1.DocumentoFormulario_Dato3, T1.DocumentoFormulario_Dato4, T1.DocumentoFo" +
            "rmulario_Dato5, T1.DocumentoFormulario_Dato6, T1.DocumentoFormulario_RowVersion, T" +
            "1.DocumentoFormulario_IDFormulario, T1.DocumentoFormulario_Renumerando)\r\n    FROM (" +
            "\r\n        SELECT \r\n            T.ID_Documento_Formulario AS DocumentoFormulario_IDDocum" +
            "entoFormulario, \r\n            T.ID_Documento AS DocumentoFormulario_IDDocumento, \r\n    " +
            "        T.Nro_Via AS DocumentoFormulario_NroVia, \r\n            T.Nro_Hoja AS Documento" +
            "Formulario_NroHoja, \r\n            T.Total_Monto AS DocumentoFormulario_TotalMonto, \r\n   " +
            "         T.Serie_Pre_Imp AS DocumentoFormulario_SeriePreImp, \r\n            T.Numero_Pre_I" +
            "mp AS DocumentoFormulario_NumeroPreImp, \r\n            T.Usr_Creacion AS DocumentoFormulari" +
            "o_UsrCreacion, \r\n            T.Fecha_Creacion AS DocumentoFormulario_FechaCreacion, \r\n   " +
            "         T.Usr_Modificacion AS DocumentoFormulario_UsrModificacion, \r\n            T.Fech" +
            "a_Modificacion AS DocumentoFormulario_FechaModificacion, \r\n            T.Dato1 AS Docume" +
            "ntoFormulario_Dato1, \r\n            T.Dato2 AS DocumentoFormulario_Dato2, \r\n            T.D" +
            "ato3 AS DocumentoFormulario_Dato3, \r\n            T.Dato4 AS DocumentoFormulario_Dato4, \r\n   " +
            "         T.Dato5 AS DocumentoFormulario_Dato5, \r\n            T.Dato6 AS DocumentoFormulario" +
            "_Dato6, \r\n            T.Row_Version AS DocumentoFormulario_RowVersion, \r\n            T.ID_" +
            "Impresora AS DocumentoFormulario_IDFormulario, \r\n            T.Renumerando AS DocumentoFor" +
            "mulario_Renumerando, \r\n            True AS _from0\r\n        FROM MileLioModelStoreContainer.Do" +
            "cumento_Formulario AS T\r\n    ) AS T1");
            // The key names the entity set as Container.Set, and the value is the full query.
            // builder.ToString() on a builder with one Append returns exactly the appended
            // literal. The "+" joins inside that literal add no separators, so a split such as
            // "MileLioM" + "odel" still reads MileLioModel.
            return new KeyValuePair<string, string>("MileLioEntities.DocumentoFormularioSet", builder.ToString());
        }
        
        /// <summary>
        /// Gets the view for the EmpresaSet entity set.
        /// </summary>
        private KeyValuePair<string, string> GetView286()
        {
            // Same presizing role as in the DocumentoFormulario view. 3049 is only an initial
            // buffer size here and places no limit on the Empresa query text.
            StringBuilder builder = new StringBuilder(3049);
            // Most aliases follow the rule "drop underscores, prefix Empresa_", for example
            // Razon_Social becomes Empresa_RazonSocial. Several do not: Cod_Valid_TC feeds
            // Empresa_CodigoValidacionTC, ID_Tipo_Documento_Id_Default feeds
            // Empresa_IDTipoDocumentoIdentidadDefault, Tipo_Calculo_Cuota_Vendedores feeds
            // Empresa_tTipoCalculoCuotaVendedores, and the upper-case MARKUP_OBJETIVO feeds
            // Empresa_MarkupObjetivo. Property names therefore cannot be derived from column names
            // mechanically. Each T1 reference in the constructor must match an alias spelled
            // exactly in the inner SELECT.
            builder.Append("\r\n    SELECT VALUE -- Constructing EmpresaSet\r\n        [MileLioModel.Empresa](T1.Empr" +
            "esa_IDEmpresa, T1.Empresa_Codigo, T1.Empresa_Nombre, T1.Empresa_RazonSocial, T1.Em" +
            "presa_Descripcion, T1.Empresa_EsFranquicia, T1.Empresa_UsaPresupuestoLiquidacion, " +
            "T1.Empresa_tTipoCalculoCuotaVendedores, T1.Empresa_IDDireccion, T1.Empresa_IDLista" +
            "PrecioValSaldos, T1.Empresa_IDGrupoComercial, T1.Empresa_IDImagen, T1.Empresa_IDMo" +
            "nedaLocal, T1.Empresa_IDImpuestoIVA, T1.Empresa_ImplGadgetCotizaciones, T1.Empresa" +
            "_UsrCreacion, T1.Empresa_FechaCreacion, T1.Empresa_UsrModificacion, T1.Empresa_Fec" +
            "haModificacion, T1.Empresa_Dato1, T1.Empresa_Dato2, T1.Empresa_Dato3, T1.Empresa_D" +
            "ato4, T1.Empresa_Dato5, T1.Empresa_Dato6, T1.Empresa_RowVersion, T1.Empresa_Borrado" +
            ", T1.Empresa_NroRegImpositivo, T1.Empresa_CodigoValidacionTC, T1.Empresa_IDPais, T" +
            "1.Empresa_tTipoDocumentoRegImpositivoDefault, T1.Empresa_IDTipoDocumentoIdentidadD" +
            "efault, T1.Empresa_IDTerminoPagoDefault, T1.Empresa_MarkupObjetivo)\r\n    FROM (\r\n       " +
            " SELECT \r\n            T.ID_Empresa AS Empresa_IDEmpresa, \r\n            T.Codigo AS Emp" +
            "resa_Codigo, \r\n            T.Nombre AS Empresa_Nombre, \r\n            T.Razon_Social AS " +
            "Empresa_RazonSocial, \r\n            T.Descripcion AS Empresa_Descripcion, \r\n            T.Es" +
            "_Franquicia AS Empresa_EsFranquicia, \r\n            T.Usa_Presupuesto_Liquidacion AS Emp" +
            "resa_UsaPresupuestoLiquidacion, \r\n            T.Tipo_Calculo_Cuota_Vendedores AS Empre" +
            "sa_tTipoCalculoCuotaVendedores, \r\n            T.ID_Direccion AS Empresa_IDDireccion, " +
            "\r\n            T.ID_Lista_Precio_Val_Saldos AS Empresa_IDListaPrecioValSaldos, \r\n          " +
            "  T.ID_Grupo_Comercial AS Empresa_IDGrupoComercial, \r\n            T.ID_Imagen AS Empresa" +
            "_IDImagen, \r\n            T.ID_Moneda_Local AS Empresa_IDMonedaLocal, \r\n            T.ID_Imp" +
            "uestoIVA AS Empresa_IDImpuestoIVA, \r\n            T.Impl_Gadget_Cotizaciones AS Empresa_I" +
            "mplGadgetCotizaciones, \r\n            T.Usr_Creacion AS Empresa_UsrCreacion, \r\n            " +
            "T.Fecha_Creacion AS Empresa_FechaCreacion, \r\n            T.Usr_Modificacion AS Empresa_Usr" +
            "Modificacion, \r\n            T.Fecha_Modificacion AS Empresa_FechaModificacion, \r\n          " +
            "  T.Dato1 AS Empresa_Dato1, \r\n            T.Dato2 AS Empresa_Dato2, \r\n            T.Dato3" +
            " AS Empresa_Dato3, \r\n            T.Dato4 AS Empresa_Dato4, \r\n            T.Dato5 AS Empre" +
            "sa_Dato5, \r\n            T.Dato6 AS Empresa_Dato6, \r\n            T.Row_Version AS Empresa_" +
            "RowVersion, \r\n            T.Borrado AS Empresa_Borrado, \r\n            T.Nro_Reg_Impositivo" +
            " AS Empresa_NroRegImpositivo, \r\n            T.Cod_Valid_TC AS Empresa_CodigoValidacionTC" +
            ", \r\n            T.ID_Pais AS Empresa_IDPais, \r\n            T.Tipo_Documento_Reg_Impositi" +
            "vo_Default AS Empresa_tTipoDocumentoRegImpositivoDefault, \r\n            T.ID_Tipo_Documento" +
            "_Id_Default AS Empresa_IDTipoDocumentoIdentidadDefault, \r\n            T.ID_Termino_Pago_" +
            "Default AS Empresa_IDTerminoPagoDefault, \r\n            T.MARKUP_OBJETIVO AS Empresa_Mark" +
            "upObjetivo, \r\n            True AS _from0\r\n        FROM MileLioModelStoreContainer.Empresa" +
            " AS T\r\n    ) AS T1");
            // The key string must match the entity set name declared in the MileLioEntities
            // container. A lookup by this name would otherwise not find the EmpresaSet view.
            return new KeyValuePair<string, string>("MileLioEntities.EmpresaSet", builder.ToString());
        }
        
        /// <summary>
        /// Gets the view for the EncuestaSet entity set.
        /// </summary>
        private KeyValuePair<string, string> GetView287()
        {
            // No builder is used here. The "+" joins between literals produce one constant string,
            // so the returned text is equivalent to the builder-based views. Unlike
            // DocumentoFormulario or Empresa, Encuesta has no Dato1 to Dato6 fields, and
            // Encuesta_FechaCreacion comes last in the constructor. Because constructor arguments
            // are positional, moving it next to UsrCreacion would misassign values unless the
            // entity type's property order changed to match.
            return new KeyValuePair<string, string>("MileLioEntities.EncuestaSet", "\r\n    SELECT VALUE -- Constructing EncuestaSet\r\n        [MileLioModel.Encuesta](T1.Encu" +
                    "esta_IDEncuesta, T1.Encuesta_PorProducto, T1.Encuesta_Nombre, T1.Encuesta_Descrip" +
                    "cion, T1.Encuesta_Fecha, T1.Encuesta_UsrCreacion, T1.Encuesta_UsrModificacion, T1" +
                    ".Encuesta_FechaModificacion, T1.Encuesta_RowVersion, T1.Encuesta_FechaCreacion)\r\n " +
                    "   FROM (\r\n        SELECT \r\n            T.ID_Encuesta AS Encuesta_IDEncuesta, " +
                    "\r\n            T.Por_Producto AS Encuesta_PorProducto, \r\n            T.Nombre AS Enc" +
                    "uesta_Nombre, \r\n            T.Descripcion AS Encuesta_Descripcion, \r\n            T.Fe" +
                    "cha AS Encuesta_Fecha, \r\n            T.Usr_Creacion AS Encuesta_UsrCreacion, \r\n      " +
                    "      T.Usr_Modificacion AS Encuesta_UsrModificacion, \r\n            T.Fecha_Modific" +
                    "acion AS Encuesta_FechaModificacion, \r\n            T.Row_Version AS Encuesta_RowVer" +
                    "sion, \r\n            T.Fecha_Creacion AS Encuesta_FechaCreacion, \r\n            True AS " +
                    "_from0\r\n        FROM MileLioModelStoreContainer.Encuesta AS T\r\n    ) AS T1");
        }
        
        /// <summary>
        /// Gets the view for the EncuestaPregRespuestaSet entity set.
        /// </summary>
        private KeyValuePair<string, string> GetView288()
        {
            // The type-id property EncuestaPregRespuesta_IDTipoPregunta is read from column
            // ID_Enc_Tipo_Pregunta, so the alias drops the Enc_ part of the column name. This view
            // selects a value, an order and that type id, but no survey or question id column. Any
            // relation to those tables is therefore not expressed as a scalar property here.
            return new KeyValuePair<string, string>("MileLioEntities.EncuestaPregRespuestaSet", "\r\n    SELECT VALUE -- Constructing EncuestaPregRespuestaSet\r\n        [MileLioModel.EncuestaPr" +
                    "egRespuesta](T1.EncuestaPregRespuesta_IDEncPregRespuesta, T1.EncuestaPregRespuest" +
                    "a_Valor, T1.EncuestaPregRespuesta_Orden, T1.EncuestaPregRespuesta_IDTipoPregunta," +
                    " T1.EncuestaPregRespuesta_UsrCreacion, T1.EncuestaPregRespuesta_UsrModificacion, " +
                    "T1.EncuestaPregRespuesta_FechaModificacion, T1.EncuestaPregRespuesta_RowVersion, T" +
                    "1.EncuestaPregRespuesta_FechaCreacion)\r\n    FROM (\r\n        SELECT \r\n            T.I" +
                    "D_Enc_Preg_Respuesta AS EncuestaPregRespuesta_IDEncPregRespuesta, \r\n            T.V" +
                    "alor AS EncuestaPregRespuesta_Valor, \r\n            T.Orden AS EncuestaPregRespuesta" +
                    "_Orden, \r\n            T.ID_Enc_Tipo_Pregunta AS EncuestaPregRespuesta_IDTipoPregunt" +
                    "a, \r\n            T.Usr_Creacion AS EncuestaPregRespuesta_UsrCreacion, \r\n            T" +
                    ".Usr_Modificacion AS EncuestaPregRespuesta_UsrModificacion, \r\n            T.Fecha_Modi" +
                    "ficacion AS EncuestaPregRespuesta_FechaModificacion, \r\n            T.Row_Version AS " +
                    "EncuestaPregRespuesta_RowVersion, \r\n            T.Fecha_Creacion AS EncuestaPregRespu" +
                    "esta_FechaCreacion, \r\n            True AS _from0\r\n        FROM MileLioModelStoreContain" +
                    "er.Encuesta_Preg_Respuesta AS T\r\n    ) AS T1");
        }
        
        /// <summary>
        /// Gets the view for the EncuestaPreguntaSet entity set.
        /// </summary>
        private KeyValuePair<string, string> GetView289()
        {
            // Two foreign-key columns appear as plain scalar properties: ID_Enc_Tipo_Pregunta
            // becomes EncuestaPregunta_IDTipoPregunta and ID_Encuesta becomes
            // EncuestaPregunta_IDEncuesta. Adding or removing a column means editing three places
            // in step: the constructor argument list, the inner SELECT alias, and the entity
            // type's property order.
            return new KeyValuePair<string, string>("MileLioEntities.EncuestaPreguntaSet", "\r\n    SELECT VALUE -- Constructing EncuestaPreguntaSet\r\n        [MileLioModel.EncuestaPregun" +
                    "ta](T1.EncuestaPregunta_IDEncPregunta, T1.EncuestaPregunta_Pregunta, T1.Encuesta" +
                    "Pregunta_IDTipoPregunta, T1.EncuestaPregunta_IDEncuesta, T1.EncuestaPregunta_UsrCreacion, T1.EncuestaPregunta_UsrModificacion, T1.Enc" +
                    "uestaPregunta_FechaModificacion, T1.EncuestaPregunta_RowVersion, T1.EncuestaPregu" +
                    "nta_FechaCreacion)\r\n    FROM (\r\n        SELECT \r\n            T.ID_Enc_Pregunta AS " +
                    "EncuestaPregunta_IDEncPregunta, \r\n            T.Pregunta AS EncuestaPregunta_Pregu" +
                    "nta, \r\n            T.ID_Enc_Tipo_Pregunta AS EncuestaPregunta_IDTipoPregunta, \r\n     " +
                    "       T.ID_Encuesta AS EncuestaPregunta_IDEncuesta, \r\n            T.Usr_Creacion AS" +
                    " EncuestaPregunta_UsrCreacion, \r\n            T.Usr_Modificacion AS EncuestaPregunta_Us" +
                    "rModificacion, \r\n            T.Fecha_Modificacion AS EncuestaPregunta_FechaModifica" +
                    "cion, \r\n            T.Row_Version AS EncuestaPregunta_RowVersion, \r\n            T.Fe" +
                    "cha_Creacion AS EncuestaPregunta_FechaCreacion, \r\n            True AS _from0\r\n        " +
                    "FROM MileLioModelStoreContainer.Encuesta_Pregunta AS T\r\n    ) AS T1");
        }
        
        /// <summary>
        /// Gets the view for the EncuestaResultPregSet entity set.
        /// </summary>
        private KeyValuePair<string, string> GetView290()
        {
            // Aliases shorten the column names, which a maintainer tracing a value must account
            // for. ID_Enc_Resultado maps to EncuestaResultPreg_IDResultado, ID_Enc_Pregunta to
            // _IDPregunta, and ID_Enc_Preg_Respuesta to _IDRespuesta. ID_Producto maps to
            // _IDProducto without change. One result row therefore carries the result, question,
            // answer and product ids side by side, plus free-text Comentarios.
            return new KeyValuePair<string, string>("MileLioEntities.EncuestaResultPregSet", "\r\n    SELECT VALUE -- Constructing EncuestaResultPregSet\r\n        [MileLioModel.EncuestaRes" +
                    "ultPreg](T1.EncuestaResultPreg_IDEncResultPreg, T1.EncuestaResultPreg_IDResultado" +
                    ", T1.EncuestaResultPreg_IDPregunta, T1.EncuestaResultPreg_IDRespuesta, T1.EncuestaResultPreg_IDProducto, T1.EncuestaResultPreg_Comentarios" +
                    ", T1.EncuestaResultPreg_UsrCreacion, T1.EncuestaResultPreg_UsrModificacion, T1.Enc" +
                    "uestaResultPreg_FechaModificacion, T1.EncuestaResultPreg_RowVersion, T1.EncuestaR" +
                    "esultPreg_FechaCreacion)\r\n    FROM (\r\n        SELECT \r\n            T.ID_Enc_Result" +
                    "_Preg AS EncuestaResultPreg_IDEncResultPreg, \r\n            T.ID_Enc_Resultado AS Enc" +
                    "uestaResultPreg_IDResultado, \r\n            T.ID_Enc_Pregunta AS EncuestaResultPreg_" +
                    "IDPregunta, \r\n            T.ID_Enc_Preg_Respuesta AS EncuestaResultPreg_IDRespuesta, " +
                    "\r\n            T.ID_Producto AS EncuestaResultPreg_IDProducto, \r\n            T.Comentari" +
                    "os AS EncuestaResultPreg_Comentarios, \r\n            T.Usr_Creacion AS EncuestaResul" +
                    "tPreg_UsrCreacion, \r\n            T.Usr_Modificacion AS EncuestaResultPreg_UsrModificaci" +
                    "on, \r\n            T.Fecha_Modificacion AS EncuestaResultPreg_FechaModificacion, \r\n     " +
                    "       T.Row_Version AS EncuestaResultPreg_RowVersion, \r\n            T.Fecha_Creacion" +
                    " AS EncuestaResultPreg_FechaCreacion, \r\n            True AS _from0\r\n        FROM MileLio" +
                    "ModelStoreContainer.Encuesta_Result_Preg AS T\r\n    ) AS T1");
        }
        
        /// <summary>
        /// Gets the view for the EncuestaResultadoSet entity set.
        /// </summary>
        private KeyValuePair<string, string> GetView291()
        {
            // Each row ties a survey, a user and a branch together through ID_Encuesta, ID_Usuario
            // and ID_Sucursal, along with a Fecha and a Finalizada value. These are all read
            // straight from Encuesta_Resultado with no filtering. Every table row therefore
            // becomes one EncuestaResultado entity.
            return new KeyValuePair<string, string>("MileLioEntities.EncuestaResultadoSet", "\r\n    SELECT VALUE -- Constructing EncuestaResultadoSet\r\n        [MileLioModel.EncuestaRes" +
                    "ultado](T1.EncuestaResultado_IDEncResultado, T1.EncuestaResultado_IDEncuesta, T1" +
                    ".EncuestaResultado_IDUsuario, T1.EncuestaResultado_IDSucursal, T1.EncuestaResulta" +
                    "do_Fecha, T1.EncuestaResultado_Finalizada, T1.EncuestaResultado_UsrCreacion, T1.E" +
                    "ncuestaResultado_UsrModificacion, T1.EncuestaResultado_FechaModificacion, T1.Encu" +
                    "estaResultado_RowVersion, T1.EncuestaResultado_FechaCreacion)\r\n    FROM (\r\n        SE" +
                    "LECT \r\n            T.ID_Enc_Resultado AS EncuestaResultado_IDEncResultado, \r\n       " +
                    "     T.ID_Encuesta AS EncuestaResultado_IDEncuesta, \r\n            T.ID_Usuario AS " +
                    "EncuestaResultado_IDUsuario, \r\n            T.ID_Sucursal AS EncuestaResultado_IDSucu" +
                    "rsal, \r\n            T.Fecha AS EncuestaResultado_Fecha, \r\n            T.Finalizada A" +
                    "S EncuestaResultado_Finalizada, \r\n            T.Usr_Creacion AS EncuestaResultado_UsrC" +
                    "reacion, \r\n            T.Usr_Modificacion AS EncuestaResultado_UsrModificacion, \r\n      " +
                    "      T.Fecha_Modificacion AS EncuestaResultado_FechaModificacion, \r\n            T.R" +
                    "ow_Version AS EncuestaResultado_RowVersion, \r\n            T.Fecha_Creacion AS Encuest" +
                    "aResultado_FechaCreacion, \r\n            True AS _from0\r\n        FROM MileLioModelStoreC" +
                    "ontainer.Encuesta_Resultado AS T\r\n    ) AS T1");
        }
        
        /// <summary>
        /// Gets the view for the EncuestaTipoPreguntaSet entity set.
        /// </summary>
        private KeyValuePair<string, string> GetView292()
        {
            // This is the smallest of these views. Its only non-audit field is Tipo, read from the
            // Tipo column, next to the id, creation and modification fields and RowVersion. The
            // inner query has no WHERE clause, so the entity set contains every row of
            // Encuesta_Tipo_Pregunta.
            return new KeyValuePair<string, string>("MileLioEntities.EncuestaTipoPreguntaSet", "\r\n    SELECT VALUE -- Constructing EncuestaTipoPreguntaSet\r\n        [MileLioModel.EncuestaTipo" +
                    "Pregunta](T1.EncuestaTipoPregunta_IDEncTipoPregunta, T1.EncuestaTipoPregunta_Tipo" +
                    ", T1.EncuestaTipoPregunta_UsrCreacion, T1.EncuestaTipoPregunta_UsrModificacion, T" +
                    "1.EncuestaTipoPregunta_FechaModificacion, T1.EncuestaTipoPregunta_RowVersion, T1." +
                    "EncuestaTipoPregunta_FechaCreacion)\r\n    FROM (\r\n        SELECT \r\n            T.ID_E" +
                    "nc_Tipo_Pregunta AS EncuestaTipoPregunta_IDEncTipoPregunta, \r\n            T.Tipo AS" +
                    " EncuestaTipoPregunta_Tipo, \r\n            T.Usr_Creacion AS EncuestaTipoPregunta_U" +
                    "srCreacion, \r\n            T.Usr_Modificacion AS EncuestaTipoPregunta_UsrModificacio" +
                    "n, \r\n            T.Fecha_Modificacion AS EncuestaTipoPregunta_FechaModificacion, \r\n  " +
                    "          T.Row_Version AS EncuestaTipoPregunta_RowVersion, \r\n            T.Fecha_Crea" +
                    "cion AS EncuestaTipoPregunta_FechaCreacion, \r\n            True AS _from0\r\n        FRO" +
                    "M MileLioModelStoreContainer.Encuesta_Tipo_Pregunta AS T\r\n    ) AS T1");
        }
        
        /// <summary>
        /// Gets the view for the EntradaSalidaSet entity set.
        /// </summary>
        private KeyValuePair<string, string> GetView293()
        {
            // The initial capacity of 2064 only sizes the buffer before the single Append below.
            // It does not cap or truncate the EntradaSalida query.
            StringBuilder builder = new StringBuilder(2064);
            // The column ACTIVE_FOR_REPLICATION is upper case in the store but becomes
            // EntradaSalida_ActiveForReplication in the model. The Entrada and Salida columns are
            // the last two constructor arguments, after the audit and comment fields. Any
            // reordering has to mirror the property order of MileLioModel.EntradaSalida. The
            // leading \r\n and indentation only format the query text and have no effect on its
            // meaning.
            builder.Append("\r\n    SELECT VALUE -- Constructing EntradaSalidaSet\r\n        [MileLioModel.EntradaSa" +
            "lida](T1.EntradaSalida_IDEntradaSalida, T1.EntradaSalida_FechaHora, T1.EntradaSal" +
            "ida_IDSucursal, T1.EntradaSalida_IDUsuario, T1.EntradaSalida_UsrCreacion, T1.Entra" +
            "daSalida_FechaCreacion, T1.EntradaSalida_UsrModificacion, T1.EntradaSalida_FechaMod" +
            "ificacion, T1.EntradaSalida_Dato1, T1.EntradaSalida_Dato2, T1.EntradaSalida_Dato3, " +
            "T1.EntradaSalida_Dato4, T1.EntradaSalida_Dato5, T1.EntradaSalida_Dato6, T1.EntradaSalida_RowVersion, T1.EntradaSalida_ActiveForReplication, T" +
            "1.EntradaSalida_IDTipoEmpleado, T1.EntradaSalida_ComentariosRegistro, T1.EntradaSal" +
            "ida_ComentariosAuditoria, T1.EntradaSalida_Entrada, T1.EntradaSalida_Salida)\r\n    FRO" +
            "M (\r\n        SELECT \r\n            T.ID_Entrada_Salida AS EntradaSalida_IDEntradaSalida, \r" +
            "\n            T.Fecha_Hora AS EntradaSalida_FechaHora, \r\n            T.ID_Sucursal AS Entra" +
            "daSalida_IDSucursal, \r\n            T.ID_Usuario AS EntradaSalida_IDUsuario, \r\n            T" +
            ".Usr_Creacion AS EntradaSalida_UsrCreacion, \r\n            T.Fecha_Creacion AS EntradaSalida_" +
            "FechaCreacion, \r\n            T.Usr_Modificacion AS EntradaSalida_UsrModificacion, \r\n        " +
            "    T.Fecha_Modificacion AS EntradaSalida_FechaModificacion, \r\n            T.Dato1 AS Entr" +
            "adaSalida_Dato1, \r\n            T.Dato2 AS EntradaSalida_Dato2, \r\n            T.Dato3 AS Ent" +
            "radaSalida_Dato3, \r\n            T.Dato4 AS EntradaSalida_Dato4, \r\n            T.Dato5 AS Ent" +
            "radaSalida_Dato5, \r\n            T.Dato6 AS EntradaSalida_Dato6, \r\n            T.Row_Version " +
            "AS EntradaSalida_RowVersion, \r\n            T.ACTIVE_FOR_REPLICATION AS EntradaSalida_Active" +
            "ForReplication, \r\n            T.ID_Tipo_Empleado AS EntradaSalida_IDTipoEmpleado, \r\n         " +
            "   T.Comentarios_Registro AS EntradaSalida_ComentariosRegistro, \r\n            T.Comentarios" +
            "_Auditoria AS EntradaSalida_ComentariosAuditoria, \r\n            T.Entrada AS EntradaSalida_" +
            "Entrada, \r\n            T.Salida AS EntradaSalida_Salida, \r\n            True AS _from0\r\n   " +
            "     FROM MileLioModelStoreContainer.Entrada_Salida AS T\r\n    ) AS T1");
            // The pair returned here has the same shape as the other views: a container-qualified
            // set name as the key and the finished query text as the value.
            return new KeyValuePair<string, string>("MileLioEntities.EntradaSalidaSet", builder.ToString());
        }
        
        /// <summary>
        /// Gets the view for the EnvioVentaSet entity set.
        /// </summary>
        private KeyValuePair<string, string> GetView294()
        {
            // Estado is aliased EnvioVenta_tEstado, with a leading t that the column name lacks.
            // ID_Envio becomes EnvioVenta_IDEnvio, not IDEnvioVenta. Two address ids,
            // ID_Direccion_Envio and ID_Direccion_Facturacion, are carried as separate scalar
            // properties.
            return new KeyValuePair<string, string>("MileLioEntities.EnvioVentaSet", "\r\n    SELECT VALUE -- Constructing EnvioVentaSet\r\n        [MileLioModel.EnvioVenta](T1" +
                    ".EnvioVenta_IDEnvio, T1.EnvioVenta_tEstado, T1.EnvioVenta_EstimadoEntrega, T1.Env" +
                    "ioVenta_Fecha, T1.EnvioVenta_Notas, T1.EnvioVenta_IDDireccionEnvio, T1.EnvioVenta_IDDireccionFacturacion, T1.EnvioVenta_UsrCreacion, T1." +
                    "EnvioVenta_FechaCreacion, T1.EnvioVenta_UsrModificacion, T1.EnvioVenta_FechaModif" +
                    "icacion, T1.EnvioVenta_Dato1, T1.EnvioVenta_Dato2, T1.EnvioVenta_Dato3, T1.EnvioV" +
                    "enta_Dato4, T1.EnvioVenta_Dato5, T1.EnvioVenta_Dato6, T1.EnvioVenta_RowVersion)\r\n  " +
                    "  FROM (\r\n        SELECT \r\n            T.ID_Envio AS EnvioVenta_IDEnvio, \r\n         " +
                    "   T.Estado AS EnvioVenta_tEstado, \r\n            T.Estimado_Entrega AS EnvioVenta_E" +
                    "stimadoEntrega, \r\n            T.Fecha AS EnvioVenta_Fecha, \r\n            T.Notas AS Envi" +
                    "oVenta_Notas, \r\n            T.ID_Direccion_Envio AS EnvioVenta_IDDireccionEnvio, \r\n    " +
                    "        T.ID_Direccion_Facturacion AS EnvioVenta_IDDireccionFacturacion, \r\n            T" +
                    ".Usr_Creacion AS EnvioVenta_UsrCreacion, \r\n            T.Fecha_Creacion AS EnvioVenta_F" +
                    "echaCreacion, \r\n            T.Usr_Modificacion AS EnvioVenta_UsrModificacion, \r\n        " +
                    "    T.Fecha_Modificacion AS EnvioVenta_FechaModificacion, \r\n            T.Dato1 AS Env" +
                    "ioVenta_Dato1, \r\n            T.Dato2 AS EnvioVenta_Dato2, \r\n            T.Dato3 AS Envio" +
                    "Venta_Dato3, \r\n            T.Dato4 AS EnvioVenta_Dato4, \r\n            T.Dato5 AS EnvioV" +
                    "enta_Dato5, \r\n            T.Dato6 AS EnvioVenta_Dato6, \r\n            T.Row_Version AS En" +
                    "vioVenta_RowVersion, \r\n            True AS _from0\r\n        FROM MileLioModelStoreContain" +
                    "er.Envio_Venta AS T\r\n    ) AS T1");
        }
        
        /// <summary>
        /// Gets the view for the EstructuraUnidadGestionSet entity set.
        /// </summary>
        private KeyValuePair<string, string> GetView295()
        {
            // The capacity value 2225 only presizes the builder for the EstructuraUnidadGestion
            // text. Correctness does not depend on it.
            StringBuilder builder = new StringBuilder(2225);
            // The literal ends with "T" + "1", which joins back into the alias T1 because "+"
            // inserts nothing between pieces. Splits inside identifiers throughout these views are
            // harmless for the same reason. ID_Categoria_Producto is read as
            // EstructuraUnidadGestion_IDCategoria, and ID_Valor_Categoria_Defecto as
            // _IDValorDefecto, so those two column names lose words in their aliases.
            builder.Append("\r\n    SELECT VALUE -- Constructing EstructuraUnidadGestionSet\r\n        [MileLioMod" +
            "el.EstructuraUnidadGestion](T1.EstructuraUnidadGestion_IDEstructuraUnidadGestion, " +
            "T1.EstructuraUnidadGestion_DefineSKU, T1.EstructuraUnidadGestion_TodosValores, T1." +
            "EstructuraUnidadGestion_OrdenDespliegue, T1.EstructuraUnidadGestion_IDCategoria, T" +
            "1.EstructuraUnidadGestion_IDValorDefecto, T1.EstructuraUnidadGestion_IDUnidadGesti" +
            "on, T1.EstructuraUnidadGestion_UsrCreacion, T1.EstructuraUnidadGestion_FechaCreaci" +
            "on, T1.EstructuraUnidadGestion_UsrModificacion, T1.EstructuraUnidadGestion_FechaMod" +
            "ificacion, T1.EstructuraUnidadGestion_Dato1, T1.EstructuraUnidadGestion_Dato2, T1.E" +
            "structuraUnidadGestion_Dato3, T1.EstructuraUnidadGestion_Dato4, T1.EstructuraUnidad" +
            "Gestion_Dato5, T1.EstructuraUnidadGestion_Dato6, T1.EstructuraUnidadGestion_RowVers" +
            "ion)\r\n    FROM (\r\n        SELECT \r\n            T.ID_Estructura_Unidad_Gestion AS Estruct" +
            "uraUnidadGestion_IDEstructuraUnidadGestion, \r\n            T.Define_SKU AS EstructuraUnidadGest" +
            "ion_DefineSKU, \r\n            T.Todos_Valores AS EstructuraUnidadGestion_TodosValores, \r\n      " +
            "      T.Orden_Despliegue AS EstructuraUnidadGestion_OrdenDespliegue, \r\n            T.ID_Cat" +
            "egoria_Producto AS EstructuraUnidadGestion_IDCategoria, \r\n            T.ID_Valor_Categoria_De" +
            "fecto AS EstructuraUnidadGestion_IDValorDefecto, \r\n            T.ID_Unidad_Gestion AS Estructur" +
            "aUnidadGestion_IDUnidadGestion, \r\n            T.Usr_Creacion AS EstructuraUnidadGestion_UsrC" +
            "reacion, \r\n            T.Fecha_Creacion AS EstructuraUnidadGestion_FechaCreacion, \r\n          " +
            "  T.Usr_Modificacion AS EstructuraUnidadGestion_UsrModificacion, \r\n            T.Fecha_Modi" +
            "ficacion AS EstructuraUnidadGestion_FechaModificacion, \r\n            T.Dato1 AS EstructuraUnid" +
            "adGestion_Dato1, \r\n            T.Dato2 AS EstructuraUnidadGestion_Dato2, \r\n            T.Dato3 AS " +
            "EstructuraUnidadGestion_Dato3, \r\n            T.Dato4 AS EstructuraUnidadGestion_Dato4, \r\n        " +
            "    T.Dato5 AS EstructuraUnidadGestion_Dato5, \r\n            T.Dato6 AS EstructuraUnidadGestio" +
            "n_Dato6, \r\n            T.Row_Version AS EstructuraUnidadGestion_RowVersion, \r\n            Tru" +
            "e AS _from0\r\n        FROM MileLioModelStoreContainer.Estructura_Unidad_Gestion AS T\r\n    ) AS T" +
            "1");
            // The builder holds only the one appended literal, so ToString returns it unchanged.
            // It is paired with the name MileLioEntities.EstructuraUnidadGestionSet.
            return new KeyValuePair<string, string>("MileLioEntities.EstructuraUnidadGestionSet", builder.ToString());
        }
    }
}
