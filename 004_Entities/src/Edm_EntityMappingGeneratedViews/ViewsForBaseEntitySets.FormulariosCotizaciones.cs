/*
 * Supplies Entity Framework mapping views as Entity SQL text. Each private method returns a pair:
 * the full name of one extent, and the query that builds that extent's rows. The methods come in
 * pairs over the same data. The first of each pair builds a store extent under
 * MileLioModelStoreContainer by reading a conceptual set under MileLioEntities, and the second
 * builds that conceptual set back from the store extent, so a column rename in one must be
 * mirrored in the other. Every query renames columns in an inner SELECT, then passes those aliases
 * by position into a type constructor in the outer SELECT VALUE. The methods share no state and
 * need no call order.
 */
namespace Edm_EntityMappingGeneratedViews
{
    using System.Data.Mapping;
    public sealed partial class ViewsForBaseEntitySets4FBBF0CF202E42C60E8930949E8160AB2E5D7F6EC3DA121E17BFA128EC8CC087 : EntityViewContainer
    {
        /// <summary>
        /// Builds the store extent VW_CONTROL_FORMULARIOS from the conceptual
        /// VWControlFormulariosSet. It assembles the query text in fragments and returns it keyed
        /// by the store extent's full name.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView505()
        {
            // 2896 is only an initial capacity hint. If edits make the query longer, the builder
            // reallocates instead of failing, so the number need not be exact.
            System.Text.StringBuilder c = new System.Text.StringBuilder(2896);
            // Fragments are cut at fixed widths, often mid-identifier: "MileLioM" plus
            // "odel.Store..." gives MileLioModel.Store. The Append calls must therefore stay in
            // this order, and any edit must keep each split name intact once joined. The SELECT
            // VALUE constructor takes 23 arguments, matched by position to the store type's
            // properties, starting with ID.
            c.Append("\r\n    SELECT VALUE -- Constructing VW_CONTROL_FORMULARIOS\r\n        [MileLioM");
            c.Append("odel.Store.VW_CONTROL_FORMULARIOS](T1.[VW_CONTROL_FORMULARIOS.ID], T1.[VW_CONTR");
            c.Append("OL_FORMULARIOS.ID_Sucursal], T1.[VW_CONTROL_FORMULARIOS.Sucursal_Nombre], T1.[V");
            c.Append("W_CONTROL_FORMULARIOS.ID_POS], T1.[VW_CONTROL_FORMULARIOS.POS_Numero], T1.[VW_C");
            c.Append("ONTROL_FORMULARIOS.POS_Descripcion], T1.[VW_CONTROL_FORMULARIOS.id_Tipo_Documen");
            c.Append("to], T1.[VW_CONTROL_FORMULARIOS.Tipo_Documento_Nombre], T1.[VW_CONTROL_FORMULARI");
            c.Append("OS.Serie_Interna], T1.[VW_CONTROL_FORMULARIOS.Numero_Interno], T1.[VW_CONTROL_FO");
            c.Append("RMULARIOS.Serie_Pre_Imp], T1.[VW_CONTROL_FORMULARIOS.Numero_Pre_Imp], T1.[VW_CONT");
            c.Append("ROL_FORMULARIOS.Nro_Via], T1.[VW_CONTROL_FORMULARIOS.Fecha_Impresion], T1.[VW_CON");
            c.Append("TROL_FORMULARIOS.Fecha_Documento], T1.[VW_CONTROL_FORMULARIOS.ID_motivo_Reimp_Do");
            c.Append("c], T1.[VW_CONTROL_FORMULARIOS.Motivo], T1.[VW_CONTROL_FORMULARIOS.Comentario], T");
            c.Append("1.[VW_CONTROL_FORMULARIOS.Tipo_Registro], T1.[VW_CONTROL_FORMULARIOS.ID_Document");
            c.Append("o], T1.[VW_CONTROL_FORMULARIOS.ID_Apertura_Caja], T1.[VW_CONTROL_FORMULARIOS.ID_I");
            // Here the constructor's argument list closes and the inner query, aliased T1, opens.
            // Every argument above names one of its bracketed, dotted aliases, so renaming an
            // alias below means renaming its reference in the argument list too.
            c.Append("mpresora], T1.[VW_CONTROL_FORMULARIOS.Impresora_Nombre])\r\n    FROM (\r\n        SE");
            // The conceptual property IDDocFormularioOAnulacion feeds the store ID column. That is
            // why ID is the first constructor argument here, while its counterpart in GetView506
            // is the last.
            c.Append("LECT \r\n            T.IDDocFormularioOAnulacion AS [VW_CONTROL_FORMULARIOS.ID], ");
            c.Append("\r\n            T.IDSucursal AS [VW_CONTROL_FORMULARIOS.ID_Sucursal], \r\n         ");
            c.Append("   T.SucursalNombre AS [VW_CONTROL_FORMULARIOS.Sucursal_Nombre], \r\n            T.");
            c.Append("IDPOS AS [VW_CONTROL_FORMULARIOS.ID_POS], \r\n            T.POSNumero AS [VW_CONTROL");
            c.Append("_FORMULARIOS.POS_Numero], \r\n            T.POSDescripcion AS [VW_CONTROL_FORMULAR");
            c.Append("IOS.POS_Descripcion], \r\n            T.IDTipoDocumento AS [VW_CONTROL_FORMULARIOS");
            c.Append(".id_Tipo_Documento], \r\n            T.TipoDocumentoNombre AS [VW_CONTROL_FORMULAR");
            c.Append("IOS.Tipo_Documento_Nombre], \r\n            T.SerieInterna AS [VW_CONTROL_FORMULARIOS");
            c.Append(".Serie_Interna], \r\n            T.NumeroInterno AS [VW_CONTROL_FORMULARIOS.Numero");
            c.Append("_Interno], \r\n            T.SeriePreImpresa AS [VW_CONTROL_FORMULARIOS.Serie_Pre_Im");
            c.Append("p], \r\n            T.NumeroPreImpreso AS [VW_CONTROL_FORMULARIOS.Numero_Pre_Imp], ");
            c.Append("\r\n            T.NumeroVia AS [VW_CONTROL_FORMULARIOS.Nro_Via], \r\n            T.Fecha");
            c.Append("Impresion AS [VW_CONTROL_FORMULARIOS.Fecha_Impresion], \r\n            T.FechaDocume");
            c.Append("nto AS [VW_CONTROL_FORMULARIOS.Fecha_Documento], \r\n            T.IDMotivoReimpDoc AS");
            c.Append(" [VW_CONTROL_FORMULARIOS.ID_motivo_Reimp_Doc], \r\n            T.Motivo AS [VW_CONTROL_");
            c.Append("FORMULARIOS.Motivo], \r\n            T.Comentario AS [VW_CONTROL_FORMULARIOS.Comentar");
            // The conceptual name tTipoRegistro feeds the store column Tipo_Registro. GetView506
            // maps Tipo_Registro back to the same property, so a row keeps its value across both
            // directions.
            c.Append("io], \r\n            T.tTipoRegistro AS [VW_CONTROL_FORMULARIOS.Tipo_Registro], \r\n");
            c.Append("            T.IDDocumento AS [VW_CONTROL_FORMULARIOS.ID_Documento], \r\n            T.");
            // Two names diverge here: IDFormulario feeds ID_Impresora, and FormularioNombre feeds
            // Impresora_Nombre. GetView506 reverses exactly these two renames, so changing either
            // mapping here requires the matching change there. The source rows come from
            // VWControlFormulariosSet in the MileLioEntities container.
            c.Append("ID_Apertura_Caja AS [VW_CONTROL_FORMULARIOS.ID_Apertura_Caja], \r\n            T.IDForm" +
                    "ulario AS [VW_CONTROL_FORMULARIOS.ID_Impresora], \r\n            T.FormularioNombr" +
                    "e AS [VW_CONTROL_FORMULARIOS.Impresora_Nombre], \r\n            True AS _from0\r\n  " +
                    "      FROM MileLioEntities.VWControlFormulariosSet AS T\r\n    ) AS T1");
            // The key names the store extent with its container prefix. It is the same name
            // GetView506 reads FROM, which ties the two methods to one extent.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.VW_CONTROL_FORMULARIOS", c.ToString());
        }
        /// <summary>
        /// Reverse of GetView505: rebuilds the conceptual VWControlFormulariosSet from the store
        /// extent VW_CONTROL_FORMULARIOS.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView506()
        {
            // As in GetView505, 2731 is an initial capacity only. One short Append is followed by
            // a single long concatenated literal holding the rest of the query.
            System.Text.StringBuilder c = new System.Text.StringBuilder(2731);
            // Argument order follows the conceptual type, not the store columns. For one row, the
            // store ID value is aliased VWControlFormularios_IDDocFormularioOAnulacion and lands
            // in the 23rd and last argument, while ID_Sucursal lands first. Reordering this list
            // would put values into the wrong properties.
            c.Append("\r\n    SELECT VALUE -- Constructing VWControlFormulariosSet\r\n        [MileLioModel.VW");
            // ID_Apertura_Caja is the one column that keeps a bracketed, dotted alias,
            // [VWControlFormularios.ID_Apertura_Caja], instead of the underscore form. The inner
            // alias and the outer reference use the same spelling, so they must change together.
            // IDFormulario and FormularioNombre are read from ID_Impresora and Impresora_Nombre,
            // undoing the renames in GetView505.
            c.Append("ControlFormularios](T1.VWControlFormularios_IDSucursal, T1.VWControlFormularios_S" +
                    "ucursalNombre, T1.VWControlFormularios_IDPOS, T1.VWControlFormularios_POSNumero, " +
                    "T1.VWControlFormularios_POSDescripcion, T1.VWControlFormularios_IDTipoDocumento, T" +
                    "1.VWControlFormularios_TipoDocumentoNombre, T1.VWControlFormularios_SerieInterna, " +
                    "T1.VWControlFormularios_NumeroInterno, T1.VWControlFormularios_SeriePreImpresa, T1" +
                    ".VWControlFormularios_NumeroPreImpreso, T1.VWControlFormularios_NumeroVia, T1.VWCon" +
                    "trolFormularios_FechaImpresion, T1.VWControlFormularios_FechaDocumento, T1.VWContro" +
                    "lFormularios_IDMotivoReimpDoc, T1.VWControlFormularios_Motivo, T1.VWControlFormular" +
                    "ios_Comentario, T1.VWControlFormularios_tTipoRegistro, T1.VWControlFormularios_IDDo" +
                    "cumento, T1.[VWControlFormularios.ID_Apertura_Caja], T1.VWControlFormularios_IDForm" +
                    "ulario, T1.VWControlFormularios_FormularioNombre, T1.VWControlFormularios_IDDocForm" +
                    "ularioOAnulacion)\r\n    FROM (\r\n        SELECT \r\n            T.ID_Sucursal AS VWC" +
                    "ontrolFormularios_IDSucursal, \r\n            T.Sucursal_Nombre AS VWControlFormular" +
                    "ios_SucursalNombre, \r\n            T.ID_POS AS VWControlFormularios_IDPOS, \r\n   " +
                    "         T.POS_Numero AS VWControlFormularios_POSNumero, \r\n            T.POS_Des" +
                    "cripcion AS VWControlFormularios_POSDescripcion, \r\n            T.id_Tipo_Document" +
                    "o AS VWControlFormularios_IDTipoDocumento, \r\n            T.Tipo_Documento_Nombre " +
                    "AS VWControlFormularios_TipoDocumentoNombre, \r\n            T.Serie_Interna AS VWC" +
                    "ontrolFormularios_SerieInterna, \r\n            T.Numero_Interno AS VWControlFormul" +
                    "arios_NumeroInterno, \r\n            T.Serie_Pre_Imp AS VWControlFormularios_SeriePr" +
                    "eImpresa, \r\n            T.Numero_Pre_Imp AS VWControlFormularios_NumeroPreImpre" +
                    "so, \r\n            T.Nro_Via AS VWControlFormularios_NumeroVia, \r\n            T." +
                    "Fecha_Impresion AS VWControlFormularios_FechaImpresion, \r\n            T.Fecha_Docu" +
                    "mento AS VWControlFormularios_FechaDocumento, \r\n            T.ID_motivo_Reimp_Doc" +
                    " AS VWControlFormularios_IDMotivoReimpDoc, \r\n            T.Motivo AS VWControlFor" +
                    "mularios_Motivo, \r\n            T.Comentario AS VWControlFormularios_Comentario, \r\n" +
                    "            T.Tipo_Registro AS VWControlFormularios_tTipoRegistro, \r\n            T." +
                    "ID_Documento AS VWControlFormularios_IDDocumento, \r\n            T.ID_Apertura_Caja " +
                    "AS [VWControlFormularios.ID_Apertura_Caja], \r\n            T.ID_Impresora AS VWCon" +
                    "trolFormularios_IDFormulario, \r\n            T.Impresora_Nombre AS VWControlFormu" +
                    "larios_FormularioNombre, \r\n            T.ID AS VWControlFormularios_IDDocFormular" +
                    "ioOAnulacion, \r\n            True AS _from0\r\n        FROM MileLioModelStoreContainer" +
                    ".VW_CONTROL_FORMULARIOS AS T\r\n    ) AS T1");
            // Keyed by the conceptual set name, which is also the FROM source of GetView505.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.VWControlFormulariosSet", c.ToString());
        }
        /// <summary>
        /// Builds the store extent CasoUsoGrid_View from the conceptual CasoUsoGridViewSet. The
        /// whole query is one concatenated string literal, so no StringBuilder is involved.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView507()
        {
            // Each column is a plain rename, such as IDCasoUsoGridView to ID_CasoUsoGrid_View and
            // RowVersion to Row_Version. All 16 constructor arguments keep the same order in the
            // store type and the conceptual type, so GetView508 lists them in matching positions.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.CasoUsoGrid_View", "\r\n    SELECT VALUE -- Constructing CasoUsoGrid_View\r\n        [MileLioModel.Store.CasoUs" +
                    "oGrid_View](T1.[CasoUsoGrid_View.ID_CasoUsoGrid_View], T1.[CasoUsoGrid_View.Nombre" +
                    "_Pantalla_Grilla], T1.[CasoUsoGrid_View.Nombre_Vista], T1.[CasoUsoGrid_View.Public" +
                    "a], T1.[CasoUsoGrid_View.Layout], T1.[CasoUsoGrid_View.Usr_Creacion], T1.[CasoUsoGri" +
                    "d_View.Fecha_Creacion], T1.[CasoUsoGrid_View.Usr_Modificacion], T1.[CasoUsoGrid_View" +
                    ".Fecha_Modificacion], T1.[CasoUsoGrid_View.Row_Version], T1.[CasoUsoGrid_View.Dato1" +
                    "], T1.[CasoUsoGrid_View.Dato2], T1.[CasoUsoGrid_View.Dato3], T1.[CasoUsoGrid_View.Da" +
                    "to4], T1.[CasoUsoGrid_View.Dato5], T1.[CasoUsoGrid_View.Dato6])\r\n    FROM (\r\n       " +
                    " SELECT \r\n            T.IDCasoUsoGridView AS [CasoUsoGrid_View.ID_CasoUsoGrid_View]" +
                    ", \r\n            T.NombrePantallaGrilla AS [CasoUsoGrid_View.Nombre_Pantalla_Grilla]" +
                    ", \r\n            T.NombreVista AS [CasoUsoGrid_View.Nombre_Vista], \r\n            T.P" +
                    "ublica AS [CasoUsoGrid_View.Publica], \r\n            T.Layout AS [CasoUsoGrid_View.L" +
                    "ayout], \r\n            T.UsrCreacion AS [CasoUsoGrid_View.Usr_Creacion], \r\n          " +
                    "  T.FechaCreacion AS [CasoUsoGrid_View.Fecha_Creacion], \r\n            T.UsrModificac" +
                    "ion AS [CasoUsoGrid_View.Usr_Modificacion], \r\n            T.FechaModificacion AS [Ca" +
                    "soUsoGrid_View.Fecha_Modificacion], \r\n            T.RowVersion AS [CasoUsoGrid_Vi" +
                    "ew.Row_Version], \r\n            T.Dato1 AS [CasoUsoGrid_View.Dato1], \r\n            T.Dato" +
                    "2 AS [CasoUsoGrid_View.Dato2], \r\n            T.Dato3 AS [CasoUsoGrid_View.Dato3], " +
                    "\r\n            T.Dato4 AS [CasoUsoGrid_View.Dato4], \r\n            T.Dato5 AS [CasoUso" +
                    "Grid_View.Dato5], \r\n            T.Dato6 AS [CasoUsoGrid_View.Dato6], \r\n            T" +
                    "rue AS _from0\r\n        FROM MileLioEntities.CasoUsoGridViewSet AS T\r\n    ) AS T1");
        }
        /// <summary>
        /// Reverse of GetView507: rebuilds CasoUsoGridViewSet from the store extent
        /// CasoUsoGrid_View, keyed by the conceptual set name.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView508()
        {
            // Aliases follow the pattern CasoUsoGridView_ plus the property name. Because the
            // constructor matches by position, a store row's Row_Version value goes through
            // CasoUsoGridView_RowVersion into the tenth argument.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.CasoUsoGridViewSet", "\r\n    SELECT VALUE -- Constructing CasoUsoGridViewSet\r\n        [MileLioModel.CasoUs" +
                    "oGridView](T1.CasoUsoGridView_IDCasoUsoGridView, T1.CasoUsoGridView_NombrePantalla" +
                    "Grilla, T1.CasoUsoGridView_NombreVista, T1.CasoUsoGridView_Publica, T1.CasoUsoGridV" +
                    "iew_Layout, T1.CasoUsoGridView_UsrCreacion, T1.CasoUsoGridView_FechaCreacion, T1.Cas" +
                    "oUsoGridView_UsrModificacion, T1.CasoUsoGridView_FechaModificacion, T1.CasoUsoGridV" +
                    "iew_RowVersion, T1.CasoUsoGridView_Dato1, T1.CasoUsoGridView_Dato2, T1.CasoUsoGridVi" +
                    "ew_Dato3, T1.CasoUsoGridView_Dato4, T1.CasoUsoGridView_Dato5, T1.CasoUsoGridView_Dat" +
                    "o6)\r\n    FROM (\r\n        SELECT \r\n            T.ID_CasoUsoGrid_View AS CasoUsoGridV" +
                    "iew_IDCasoUsoGridView, \r\n            T.Nombre_Pantalla_Grilla AS CasoUsoGridView_Nom" +
                    "brePantallaGrilla, \r\n            T.Nombre_Vista AS CasoUsoGridView_NombreVista, \r\n   " +
                    "         T.Publica AS CasoUsoGridView_Publica, \r\n            T.Layout AS CasoUsoGridV" +
                    "iew_Layout, \r\n            T.Usr_Creacion AS CasoUsoGridView_UsrCreacion, \r\n          " +
                    "  T.Fecha_Creacion AS CasoUsoGridView_FechaCreacion, \r\n            T.Usr_Modificaci" +
                    "on AS CasoUsoGridView_UsrModificacion, \r\n            T.Fecha_Modificacion AS CasoUso" +
                    "GridView_FechaModificacion, \r\n            T.Row_Version AS CasoUsoGridView_RowVersi" +
                    "on, \r\n            T.Dato1 AS CasoUsoGridView_Dato1, \r\n            T.Dato2 AS CasoUsoGri" +
                    "dView_Dato2, \r\n            T.Dato3 AS CasoUsoGridView_Dato3, \r\n            T.Dato4 AS" +
                    " CasoUsoGridView_Dato4, \r\n            T.Dato5 AS CasoUsoGridView_Dato5, \r\n            T" +
                    ".Dato6 AS CasoUsoGridView_Dato6, \r\n            True AS _from0\r\n        FROM MileLioM" +
                    "odelStoreContainer.CasoUsoGrid_View AS T\r\n    ) AS T1");
        }
        /// <summary>
        /// Builds the store extent CALENDARIO_COMERCIAL from the conceptual set
        /// MileLioEntities.CALENDARIO_COMERCIAL. The two share a short name, so only the container
        /// prefix tells this key apart from GetView510's key.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView509()
        {
            // The store type takes Fecha_Primer_Lunes_Mes as its 15th and last argument, after
            // Dato6. So the conceptual PrimerLunesMes is projected at the end here, while Ano and
            // Mes fill ANO and MES in positions two and three.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.CALENDARIO_COMERCIAL", "\r\n    SELECT VALUE -- Constructing CALENDARIO_COMERCIAL\r\n        [MileLioModel.Store" +
                    ".CALENDARIO_COMERCIAL](T1.[CALENDARIO_COMERCIAL.ID_CALENDARIO_COMERCIAL], T1.[CALE" +
                    "NDARIO_COMERCIAL.ANO], T1.[CALENDARIO_COMERCIAL.MES], T1.[CALENDARIO_COMERCIAL.Usr" +
                    "_Creacion], T1.[CALENDARIO_COMERCIAL.Fecha_Creacion], T1.[CALENDARIO_COMERCIAL.Usr_" +
                    "Modificacion], T1.[CALENDARIO_COMERCIAL.Fecha_Modificacion], T1.[CALENDARIO_COMERCI" +
                    "AL.Row_Version], T1.[CALENDARIO_COMERCIAL.Dato1], T1.[CALENDARIO_COMERCIAL.Dato2], T" +
                    "1.[CALENDARIO_COMERCIAL.Dato3], T1.[CALENDARIO_COMERCIAL.Dato4], T1.[CALENDARIO_COME" +
                    "RCIAL.Dato5], T1.[CALENDARIO_COMERCIAL.Dato6], T1.[CALENDARIO_COMERCIAL.Fecha_Primer" +
                    "_Lunes_Mes])\r\n    FROM (\r\n        SELECT \r\n            T.IDCalendarioComercial" +
                    " AS [CALENDARIO_COMERCIAL.ID_CALENDARIO_COMERCIAL], \r\n            T.Ano AS [CALENDAR" +
                    "IO_COMERCIAL.ANO], \r\n            T.Mes AS [CALENDARIO_COMERCIAL.MES], \r\n            " +
                    "T.UsrCreacion AS [CALENDARIO_COMERCIAL.Usr_Creacion], \r\n            T.FechaCreacion" +
                    " AS [CALENDARIO_COMERCIAL.Fecha_Creacion], \r\n            T.UsrModificacion AS [CALE" +
                    "NDARIO_COMERCIAL.Usr_Modificacion], \r\n            T.FechaModificacion AS [CALENDARI" +
                    "O_COMERCIAL.Fecha_Modificacion], \r\n            T.RowVersion AS [CALENDARIO_COMERCIAL" +
                    ".Row_Version], \r\n            T.Dato1 AS [CALENDARIO_COMERCIAL.Dato1], \r\n            T." +
                    "Dato2 AS [CALENDARIO_COMERCIAL.Dato2], \r\n            T.Dato3 AS [CALENDARIO_COMERCIAL" +
                    ".Dato3], \r\n            T.Dato4 AS [CALENDARIO_COMERCIAL.Dato4], \r\n            T.Dato5 AS" +
                    " [CALENDARIO_COMERCIAL.Dato5], \r\n            T.Dato6 AS [CALENDARIO_COMERCIAL.Dato6], " +
                    "\r\n            T.PrimerLunesMes AS [CALENDARIO_COMERCIAL.Fecha_Primer_Lunes_Mes], \r" +
                    "\n            True AS _from0\r\n        FROM MileLioEntities.CALENDARIO_COMERCIAL AS T\r\n " +
                    "   ) AS T1");
        }
        /// <summary>
        /// Reverse of GetView509: rebuilds the conceptual CALENDARIO_COMERCIAL set from the store
        /// extent of the same short name.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView510()
        {
            // The conceptual type takes PrimerLunesMes as its fourth argument, right after Mes.
            // Tracing one row: the store Fecha_Primer_Lunes_Mes is aliased
            // CalendarioComercial_PrimerLunesMes and lands in position 4 here, but in position 15
            // in GetView509. Moving it to the store order would shift UsrCreacion and every later
            // value into the wrong property.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.CALENDARIO_COMERCIAL", "\r\n    SELECT VALUE -- Constructing CALENDARIO_COMERCIAL\r\n        [MileLioModel.Calen" +
                    "darioComercial](T1.CalendarioComercial_IDCalendarioComercial, T1.CalendarioComerc" +
                    "ial_Ano, T1.CalendarioComercial_Mes, T1.CalendarioComercial_PrimerLunesMes, T1.Cal" +
                    "endarioComercial_UsrCreacion, T1.CalendarioComercial_FechaCreacion, T1.CalendarioCo" +
                    "mercial_UsrModificacion, T1.CalendarioComercial_FechaModificacion, T1.CalendarioCom" +
                    "ercial_RowVersion, T1.CalendarioComercial_Dato1, T1.CalendarioComercial_Dato2, T1.Ca" +
                    "lendarioComercial_Dato3, T1.CalendarioComercial_Dato4, T1.CalendarioComercial_Dato5," +
                    " T1.CalendarioComercial_Dato6)\r\n    FROM (\r\n        SELECT \r\n            T.ID_CA" +
                    "LENDARIO_COMERCIAL AS CalendarioComercial_IDCalendarioComercial, \r\n            T.AN" +
                    "O AS CalendarioComercial_Ano, \r\n            T.MES AS CalendarioComercial_Mes, \r\n   " +
                    "         T.Fecha_Primer_Lunes_Mes AS CalendarioComercial_PrimerLunesMes, \r\n         " +
                    "   T.Usr_Creacion AS CalendarioComercial_UsrCreacion, \r\n            T.Fecha_Creacion" +
                    " AS CalendarioComercial_FechaCreacion, \r\n            T.Usr_Modificacion AS Calendario" +
                    "Comercial_UsrModificacion, \r\n            T.Fecha_Modificacion AS CalendarioComercial_" +
                    "FechaModificacion, \r\n            T.Row_Version AS CalendarioComercial_RowVersion, " +
                    "\r\n            T.Dato1 AS CalendarioComercial_Dato1, \r\n            T.Dato2 AS Calenda" +
                    "rioComercial_Dato2, \r\n            T.Dato3 AS CalendarioComercial_Dato3, \r\n          " +
                    "  T.Dato4 AS CalendarioComercial_Dato4, \r\n            T.Dato5 AS CalendarioComercial_" +
                    "Dato5, \r\n            T.Dato6 AS CalendarioComercial_Dato6, \r\n            True AS" +
                    " _from0\r\n        FROM MileLioModelStoreContainer.CALENDARIO_COMERCIAL AS T\r\n    ) AS " +
                    "T1");
        }
        /// <summary>
        /// Builds the store extent Cotizacion_Interbancaria from the conceptual
        /// CotizacionInterbancariaSet, keyed by the store extent's full name.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView511()
        {
            // ID_Cotizacion_Interbancaria, ID_PAIS, ID_MONEDA, FECHA and VALOR come first. They
            // are followed by the creation and modification columns, Row_Version and Dato1 to
            // Dato6, giving 16 constructor arguments in the same order GetView512 uses. Upper-case
            // store names such as ID_PAIS and VALOR come from the mixed-case properties IDPais and
            // Valor.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Cotizacion_Interbancaria", "\r\n    SELECT VALUE -- Constructing Cotizacion_Interbancaria\r\n        [MileLioModel.Sto" +
                    "re.Cotizacion_Interbancaria](T1.[Cotizacion_Interbancaria.ID_Cotizacion_Interbanca" +
                    "ria], T1.[Cotizacion_Interbancaria.ID_PAIS], T1.[Cotizacion_Interbancaria.ID_MONEDA" +
                    "], T1.[Cotizacion_Interbancaria.FECHA], T1.[Cotizacion_Interbancaria.VALOR], T1.[Co" +
                    "tizacion_Interbancaria.Usr_Creacion], T1.[Cotizacion_Interbancaria.Fecha_Creacion]," +
                    " T1.[Cotizacion_Interbancaria.Usr_Modificacion], T1.[Cotizacion_Interbancaria.Fecha_" +
                    "Modificacion], T1.[Cotizacion_Interbancaria.Row_Version], T1.[Cotizacion_Interbanca" +
                    "ria.Dato1], T1.[Cotizacion_Interbancaria.Dato2], T1.[Cotizacion_Interbancaria.Dato3]" +
                    ", T1.[Cotizacion_Interbancaria.Dato4], T1.[Cotizacion_Interbancaria.Dato5], T1.[Coti" +
                    "zacion_Interbancaria.Dato6])\r\n    FROM (\r\n        SELECT \r\n            T.IDCoti" +
                    "zacionInterbancaria AS [Cotizacion_Interbancaria.ID_Cotizacion_Interbancaria], \r\n " +
                    "           T.IDPais AS [Cotizacion_Interbancaria.ID_PAIS], \r\n            T.IDMone" +
                    "da AS [Cotizacion_Interbancaria.ID_MONEDA], \r\n            T.Fecha AS [Cotizacion_Inte" +
                    "rbancaria.FECHA], \r\n            T.Valor AS [Cotizacion_Interbancaria.VALOR], \r\n      " +
                    "      T.UsrCreacion AS [Cotizacion_Interbancaria.Usr_Creacion], \r\n            T.Fecha" +
                    "Creacion AS [Cotizacion_Interbancaria.Fecha_Creacion], \r\n            T.UsrModificacio" +
                    "n AS [Cotizacion_Interbancaria.Usr_Modificacion], \r\n            T.FechaModificacion " +
                    "AS [Cotizacion_Interbancaria.Fecha_Modificacion], \r\n            T.RowVersion AS [Cot" +
                    "izacion_Interbancaria.Row_Version], \r\n            T.Dato1 AS [Cotizacion_Interbancaria" +
                    ".Dato1], \r\n            T.Dato2 AS [Cotizacion_Interbancaria.Dato2], \r\n            T.Da" +
                    "to3 AS [Cotizacion_Interbancaria.Dato3], \r\n            T.Dato4 AS [Cotizacion_Interban" +
                    "caria.Dato4], \r\n            T.Dato5 AS [Cotizacion_Interbancaria.Dato5], \r\n         " +
                    "   T.Dato6 AS [Cotizacion_Interbancaria.Dato6], \r\n            True AS _from0\r\n      " +
                    "  FROM MileLioEntities.CotizacionInterbancariaSet AS T\r\n    ) AS T1");
        }
        /// <summary>
        /// Reverse of GetView511: rebuilds CotizacionInterbancariaSet from the store extent
        /// Cotizacion_Interbancaria, keyed by the conceptual set name.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView512()
        {
            // Each store column maps back one to one. For example, FECHA becomes
            // CotizacionInterbancaria_Fecha in the fourth position, and VALOR becomes
            // CotizacionInterbancaria_Valor in the fifth. Since both directions share one order, a
            // column added to either type must be inserted at the matching position in this method
            // and in GetView511.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.CotizacionInterbancariaSet", "\r\n    SELECT VALUE -- Constructing CotizacionInterbancariaSet\r\n        [MileLioModel.Coti" +
                    "zacionInterbancaria](T1.CotizacionInterbancaria_IDCotizacionInterbancaria, T1.Cotiz" +
                    "acionInterbancaria_IDPais, T1.CotizacionInterbancaria_IDMoneda, T1.CotizacionInterb" +
                    "ancaria_Fecha, T1.CotizacionInterbancaria_Valor, T1.CotizacionInterbancaria_UsrCrea" +
                    "cion, T1.CotizacionInterbancaria_FechaCreacion, T1.CotizacionInterbancaria_UsrModifi" +
                    "cacion, T1.CotizacionInterbancaria_FechaModificacion, T1.CotizacionInterbancaria_Row" +
                    "Version, T1.CotizacionInterbancaria_Dato1, T1.CotizacionInterbancaria_Dato2, T1.Cotiz" +
                    "acionInterbancaria_Dato3, T1.CotizacionInterbancaria_Dato4, T1.CotizacionInterbancari" +
                    "a_Dato5, T1.CotizacionInterbancaria_Dato6)\r\n    FROM (\r\n        SELECT \r\n         " +
                    "   T.ID_Cotizacion_Interbancaria AS CotizacionInterbancaria_IDCotizacionInterbancaria, " +
                    "\r\n            T.ID_PAIS AS CotizacionInterbancaria_IDPais, \r\n            T.ID_MONED" +
                    "A AS CotizacionInterbancaria_IDMoneda, \r\n            T.FECHA AS CotizacionInterbancaria_" +
                    "Fecha, \r\n            T.VALOR AS CotizacionInterbancaria_Valor, \r\n            T.Usr_Cre" +
                    "acion AS CotizacionInterbancaria_UsrCreacion, \r\n            T.Fecha_Creacion AS Cotiz" +
                    "acionInterbancaria_FechaCreacion, \r\n            T.Usr_Modificacion AS CotizacionInter" +
                    "bancaria_UsrModificacion, \r\n            T.Fecha_Modificacion AS CotizacionInterbanca" +
                    "ria_FechaModificacion, \r\n            T.Row_Version AS CotizacionInterbancaria_RowVers" +
                    "ion, \r\n            T.Dato1 AS CotizacionInterbancaria_Dato1, \r\n            T.Dato2 A" +
                    "S CotizacionInterbancaria_Dato2, \r\n            T.Dato3 AS CotizacionInterbancaria_Dat" +
                    "o3, \r\n            T.Dato4 AS CotizacionInterbancaria_Dato4, \r\n            T.Dato5 AS " +
                    "CotizacionInterbancaria_Dato5, \r\n            T.Dato6 AS CotizacionInterbancaria_Dato6, " +
                    "\r\n            True AS _from0\r\n        FROM MileLioModelStoreContainer.Cotizacion_In" +
                    "terbancaria AS T\r\n    ) AS T1");
        }
    }
}
