/*
 * Supplies Entity Framework mapping views as Entity SQL text. Each method returns a pair: the full
 * name of an extent, and the query that defines it from the other side of the mapping. Views keyed
 * by a MileLioEntities set read the MileLioModelStoreContainer side and construct conceptual
 * entities. Views keyed by a store extent read a conceptual set and construct store rows, so
 * Data_Import_Format and VW_Notificaciones each appear in both directions. Every query renames
 * columns in an inner SELECT, then passes those aliases to the target type's constructor in order.
 * The methods share no state.
 */
namespace Edm_EntityMappingGeneratedViews
{
    using System;
    using System.Collections.Generic;
    using System.Data.Metadata.Edm;
    using System.Data.Mapping;


    public sealed partial class ViewsForBaseEntitySets4FBBF0CF202E42C60E8930949E8160AB2E5D7F6EC3DA121E17BFA128EC8CC087 : EntityViewContainer
    {
        /// <summary>
        /// Builds the view for the conceptual set MileLioEntities.VW_Movimientos_Caja. It reads the
        /// store view MileLioModelStoreContainer.VW_Movimientos_Caja and constructs one
        /// MileLioModel.VW_Movimientos_Caja entity per row. The query is assembled from fixed
        /// fragments and returned with the set name as its key. To add, remove or reorder a
        /// property, edit both the constructor argument list and the inner SELECT alias list. The
        /// constructor arguments are positional, and each one refers to an alias by name.
        /// </summary>
        private KeyValuePair<string, string> GetView498()
        {
            
            // The capacity only pre-sizes the buffer. If the appended text is longer,
            // StringBuilder grows it, so editing the query never requires changing this number for
            // correctness.
            System.Text.StringBuilder queryExpression = new System.Text.StringBuilder(4312);

            // Constructing VW_Movimientos_Caja
            queryExpression.Append("\r\n    SELECT VALUE -- Constructing VW_Movimientos_Caja\r\n        [MileLioModel.VW_");
            // Fragments break at arbitrary points, even inside identifiers such as
            // VW_Movimientos_Caja, and only their concatenation has meaning. When editing, work on
            // the joined text and check that the pieces still join into valid Entity SQL.
            queryExpression.Append("Movimientos_Caja](T1.[VW_Movimientos_Caja.ID_Caja], T1.[VW_Movimientos_Caja.ID_T");
            queryExpression.Append("ipo_Movimiento_Caja], T1.[VW_Movimientos_Caja.Descripcion], T1.[VW_Movimientos_C");
            queryExpression.Append("aja.Fecha_Hora], T1.[VW_Movimientos_Caja.Monto], T1.[VW_Movimientos_Caja.ID_Tipo");
            queryExpression.Append("_Medio_Pago], T1.[VW_Movimientos_Caja.ID_Moneda], T1.[VW_Movimientos_Caja.ID_Doc");
            queryExpression.Append("umento], T1.[VW_Movimientos_Caja.Tipo_Mov_Caja_Codigo], T1.[VW_Movimientos_Caja.");
            queryExpression.Append("Tipo_Mov_Caja_Nombre], T1.[VW_Movimientos_Caja.Tipo_Mov_Caja_Signo], T1.[VW_Movi");
            queryExpression.Append("mientos_Caja.Documento_Serie], T1.[VW_Movimientos_Caja.Documento_Numero], T1.[VW");
            queryExpression.Append("_Movimientos_Caja.Manual], T1.[VW_Movimientos_Caja.Tipo_Medio_Pago_Medio_Pago], ");
            queryExpression.Append("T1.[VW_Movimientos_Caja.Tipo_Medio_Pago_Nombre], T1.[VW_Movimientos_Caja.Moneda]");
            queryExpression.Append(", T1.[VW_Movimientos_Caja.Moneda_Simbolo], T1.[VW_Movimientos_Caja.Tipo_Document");
            queryExpression.Append("o_Nombre], T1.[VW_Movimientos_Caja.Tipo_Documento_Prefijo], T1.[VW_Movimientos_C");
            queryExpression.Append("aja.ID_Movimiento_Caja], T1.[VW_Movimientos_Caja.Cotizacion], T1.[VW_Movimientos");
            queryExpression.Append("_Caja.Extornado], T1.[VW_Movimientos_Caja.Serie_Pre_Imp], T1.[VW_Movimientos_Caj");
            queryExpression.Append("a.Numero_Pre_Imp], T1.[VW_Movimientos_Caja.Tipo_Documento_Manual], T1.[VW_Movimi");
            queryExpression.Append("entos_Caja.ID_Arqueo_Apertura], T1.[VW_Movimientos_Caja.ID_Plan_Pagos], T1.[VW_M");
            queryExpression.Append("ovimientos_Caja.ID_Tipo_Documento_Vale], T1.[VW_Movimientos_Caja.Plan_Pagos_Nomb");
            queryExpression.Append("re], T1.[VW_Movimientos_Caja.Batch_ID], T1.[VW_Movimientos_Caja.Nro_Comprobante]");
            queryExpression.Append(", T1.[VW_Movimientos_Caja.ID_Factura_Medio_Pago], T1.[VW_Movimientos_Caja.Tarjet");
            // Here the constructor list closes and the derived table T1 begins. Every T1 column
            // referenced above must come from an alias in this inner SELECT, or the view cannot be
            // compiled when it is loaded.
            queryExpression.Append("a_Credito], T1.[VW_Movimientos_Caja.UsuarioCreacion])\r\n    FROM (\r\n        SELEC");
            queryExpression.Append("T \r\n            T.ID_Caja AS [VW_Movimientos_Caja.ID_Caja], \r\n            T.ID_T");
            queryExpression.Append("ipo_Movimiento_Caja AS [VW_Movimientos_Caja.ID_Tipo_Movimiento_Caja], \r\n        ");
            queryExpression.Append("    T.Descripcion AS [VW_Movimientos_Caja.Descripcion], \r\n            T.Fecha_Ho");
            queryExpression.Append("ra AS [VW_Movimientos_Caja.Fecha_Hora], \r\n            T.Monto AS [VW_Movimientos");
            queryExpression.Append("_Caja.Monto], \r\n            T.ID_Tipo_Medio_Pago AS [VW_Movimientos_Caja.ID_Tipo");
            queryExpression.Append("_Medio_Pago], \r\n            T.ID_Moneda AS [VW_Movimientos_Caja.ID_Moneda], \r\n  ");
            queryExpression.Append("          T.ID_Documento AS [VW_Movimientos_Caja.ID_Documento], \r\n            T.");
            // Store columns Timpo_Mov_Caja_Codigo, Timpo_Mov_Caja_Nombre and Timpo_Mov_Caja_Signo
            // are read under the Tipo_Mov_Caja_ alias names that the entity uses. Each spelling
            // must stay in step with its own model.
            queryExpression.Append("Timpo_Mov_Caja_Codigo AS [VW_Movimientos_Caja.Tipo_Mov_Caja_Codigo], \r\n         ");
            queryExpression.Append("   T.Timpo_Mov_Caja_Nombre AS [VW_Movimientos_Caja.Tipo_Mov_Caja_Nombre], \r\n    ");
            queryExpression.Append("        T.Timpo_Mov_Caja_Signo AS [VW_Movimientos_Caja.Tipo_Mov_Caja_Signo], \r\n ");
            queryExpression.Append("           T.Documento_Serie AS [VW_Movimientos_Caja.Documento_Serie], \r\n       ");
            queryExpression.Append("     T.Documento_Numero AS [VW_Movimientos_Caja.Documento_Numero], \r\n           ");
            queryExpression.Append(" T.Manual AS [VW_Movimientos_Caja.Manual], \r\n            T.Tipo_Medio_Pago_Medio");
            queryExpression.Append("_Pago AS [VW_Movimientos_Caja.Tipo_Medio_Pago_Medio_Pago], \r\n            T.Tipo_");
            queryExpression.Append("Medio_Pago_Nombre AS [VW_Movimientos_Caja.Tipo_Medio_Pago_Nombre], \r\n           ");
            queryExpression.Append(" T.Moneda AS [VW_Movimientos_Caja.Moneda], \r\n            T.Moneda_Simbolo AS [VW");
            queryExpression.Append("_Movimientos_Caja.Moneda_Simbolo], \r\n            T.Tipo_Documento_Nombre AS [VW_");
            queryExpression.Append("Movimientos_Caja.Tipo_Documento_Nombre], \r\n            T.Tipo_Documento_Prefijo ");
            queryExpression.Append("AS [VW_Movimientos_Caja.Tipo_Documento_Prefijo], \r\n            T.ID_Movimiento_C");
            queryExpression.Append("aja AS [VW_Movimientos_Caja.ID_Movimiento_Caja], \r\n            T.Cotizacion AS [");
            queryExpression.Append("VW_Movimientos_Caja.Cotizacion], \r\n            T.Extornado AS [VW_Movimientos_Ca");
            queryExpression.Append("ja.Extornado], \r\n            T.Serie_Pre_Imp AS [VW_Movimientos_Caja.Serie_Pre_I");
            queryExpression.Append("mp], \r\n            T.Numero_Pre_Imp AS [VW_Movimientos_Caja.Numero_Pre_Imp], \r\n ");
            queryExpression.Append("           T.Tipo_Documento_Manual AS [VW_Movimientos_Caja.Tipo_Documento_Manual");
            queryExpression.Append("], \r\n            T.ID_Arqueo_Apertura AS [VW_Movimientos_Caja.ID_Arqueo_Apertura");
            queryExpression.Append("], \r\n            T.ID_Plan_Pagos AS [VW_Movimientos_Caja.ID_Plan_Pagos], \r\n     ");
            queryExpression.Append("       T.ID_Tipo_Documento_Vale AS [VW_Movimientos_Caja.ID_Tipo_Documento_Vale],");
            queryExpression.Append(" \r\n            T.Plan_Pagos_Nombre AS [VW_Movimientos_Caja.Plan_Pagos_Nombre], \r");
            // In the same way, store column Bach_ID feeds the entity property Batch_ID through
            // this alias.
            queryExpression.Append("\n            T.Bach_ID AS [VW_Movimientos_Caja.Batch_ID], \r\n            T.Nro_Co");
            queryExpression.Append("mprobante AS [VW_Movimientos_Caja.Nro_Comprobante], \r\n            T.ID_Factura_M");
            queryExpression.Append("edio_Pago AS [VW_Movimientos_Caja.ID_Factura_Medio_Pago], \r\n            T.Tarjet");
            queryExpression.Append("a_Credito AS [VW_Movimientos_Caja.Tarjeta_Credito], \r\n            T.UsuarioCreac");
            // The constant _from0 column is produced by the inner SELECT but is not passed to the
            // constructor, so it does not affect the entity values.
            queryExpression.Append("ion AS [VW_Movimientos_Caja.UsuarioCreacion], \r\n            True AS _from0\r\n    ");
            queryExpression.Append("    FROM MileLioModelStoreContainer.VW_Movimientos_Caja AS T\r\n    ) AS T1");
            // The key names the extent this view defines. Pairing it with a different query would
            // make that set materialize rows of another shape.
            return new KeyValuePair<string, string>("MileLioEntities.VW_Movimientos_Caja", queryExpression.ToString());
        }

        /// <summary>
        /// Builds the opposite direction for Data_Import_Format: the store table
        /// MileLioModelStoreContainer.Data_Import_Format is expressed as a projection of the
        /// conceptual set DataImportFormatSet. This mirrors the view from GetView500. The query is
        /// short, so it is returned as one literal rather than built with a StringBuilder.
        /// </summary>
        private KeyValuePair<string, string> GetView499()
        {
            // Conceptual properties without underscores map back to underscored store columns. For
            // example, IDDataImportFormat becomes ID_Data_Import_Format and tType becomes Type.
            // This constructor takes Row_Version before Dato1, following the store type's argument
            // positions.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Data_Import_Format", "\r\n    SELECT VALUE -- Constructing Data_Import_Format\r\n        [MileLioModel.Store.Data_Import_Format](T1.[Data_Import_Format.ID_Data_Import_Format], T1.[Data_Import_Format.Type], T1.[Data_Import_Format.Name], T1.[Data_Import_Format.Fields], T1.[Data_Import_Format.Field_Separator], T1.[Data_Import_Format.Usr_Creacion], T1.[Data_Import_Format.Fecha_Creacion], T1.[Data_Import_Format.Usr_Modificacion], T1.[Data_Import_Format.Fecha_Modificacion], T1.[Data_Import_Format.Row_Version], T1.[Data_Import_Format.Dato1], T1.[Data_Import_Format.Dato2], T1.[Data_Import_Format.Dato3], T1.[Data_Import_Format.Dato4], T1.[Data_Import_Format.Dato5], T1.[Data_Import_Format.Dato6])\r\n    FROM (\r\n        SELECT \r\n            T.IDDataImportFormat AS [Data_Import_Format.ID_Data_Import_Format], \r\n            T.tType AS [Data_Import_Format.Type], \r\n            T.Name AS [Data_Import_Format.Name], \r\n            T.Fields AS [Data_Import_Format.Fields], \r\n            T.FieldSeparator AS [Data_Import_Format.Field_Separator], \r\n            T.UsrCreacion AS [Data_Import_Format.Usr_Creacion], \r\n            T.FechaCreacion AS [Data_Import_Format.Fecha_Creacion], \r\n            T.UsrModificacion AS [Data_Import_Format.Usr_Modificacion], \r\n            T.FechaModificacion AS [Data_Import_Format.Fecha_Modificacion], \r\n            T.RowVersion AS [Data_Import_Format.Row_Version], \r\n            T.Dato1 AS [Data_Import_Format.Dato1], \r\n            T.Dato2 AS [Data_Import_Format.Dato2], \r\n            T.Dato3 AS [Data_Import_Format.Dato3], \r\n            T.Dato4 AS [Data_Import_Format.Dato4], \r\n            T.Dato5 AS [Data_Import_Format.Dato5], \r\n            T.Dato6 AS [Data_Import_Format.Dato6], \r\n            True AS _from0\r\n        FROM MileLioEntities.DataImportFormatSet AS T\r\n    ) AS T1");
        }

        /// <summary>
        /// Builds the conceptual set MileLioEntities.DataImportFormatSet from the store table
        /// Data_Import_Format, producing one MileLioModel.DataImportFormat per row. It is the
        /// inverse of GetView499, so any column rename must be made in both.
        /// </summary>
        private KeyValuePair<string, string> GetView500()
        {
            // Here RowVersion is the last constructor argument, after Dato6, whereas GetView499
            // passes Row_Version before Dato1. Each list matches its own target type's positions,
            // so the two orders must not be aligned. Trace: store column Type is aliased
            // DataImportFormat_tType and fills the second constructor slot.
            return new KeyValuePair<string, string>("MileLioEntities.DataImportFormatSet", "\r\n    SELECT VALUE -- Constructing DataImportFormatSet\r\n        [MileLioModel.DataImportFormat](T1.DataImportFormat_IDDataImportFormat, T1.DataImportFormat_tType, T1.DataImportFormat_Name, T1.DataImportFormat_Fields, T1.DataImportFormat_FieldSeparator, T1.DataImportFormat_UsrCreacion, T1.DataImportFormat_FechaCreacion, T1.DataImportFormat_UsrModificacion, T1.DataImportFormat_FechaModificacion, T1.DataImportFormat_Dato1, T1.DataImportFormat_Dato2, T1.DataImportFormat_Dato3, T1.DataImportFormat_Dato4, T1.DataImportFormat_Dato5, T1.DataImportFormat_Dato6, T1.DataImportFormat_RowVersion)\r\n    FROM (\r\n        SELECT \r\n            T.ID_Data_Import_Format AS DataImportFormat_IDDataImportFormat, \r\n            T.Type AS DataImportFormat_tType, \r\n            T.Name AS DataImportFormat_Name, \r\n            T.Fields AS DataImportFormat_Fields, \r\n            T.Field_Separator AS DataImportFormat_FieldSeparator, \r\n            T.Usr_Creacion AS DataImportFormat_UsrCreacion, \r\n            T.Fecha_Creacion AS DataImportFormat_FechaCreacion, \r\n            T.Usr_Modificacion AS DataImportFormat_UsrModificacion, \r\n            T.Fecha_Modificacion AS DataImportFormat_FechaModificacion, \r\n            T.Dato1 AS DataImportFormat_Dato1, \r\n            T.Dato2 AS DataImportFormat_Dato2, \r\n            T.Dato3 AS DataImportFormat_Dato3, \r\n            T.Dato4 AS DataImportFormat_Dato4, \r\n            T.Dato5 AS DataImportFormat_Dato5, \r\n            T.Dato6 AS DataImportFormat_Dato6, \r\n            T.Row_Version AS DataImportFormat_RowVersion, \r\n            True AS _from0\r\n        FROM MileLioModelStoreContainer.Data_Import_Format AS T\r\n    ) AS T1");
        }

        /// <summary>
        /// Builds the store-side view MileLioModelStoreContainer.VW_Notificaciones from the
        /// conceptual set VWNotificacionesSet, constructing MileLioModel.Store.VW_Notificaciones
        /// rows. GetView502 holds the reverse mapping.
        /// </summary>
        private KeyValuePair<string, string> GetView501()
        {
            
            // As in GetView498, the capacity is only an initial buffer size and does not limit the
            // query length.
            System.Text.StringBuilder queryExpression = new System.Text.StringBuilder(2766);

            // Constructing VW_Notificaciones
            queryExpression.Append("\r\n    SELECT VALUE -- Constructing VW_Notificaciones\r\n        [MileLioModel.Store");
            // The target type is in the MileLioModel.Store namespace, so this constructs a
            // store-model row even though the FROM clause reads a conceptual set.
            queryExpression.Append(".VW_Notificaciones](T1.[VW_Notificaciones.ID_Notificacion], T1.[VW_Notificacione");
            queryExpression.Append("s.Titulo], T1.[VW_Notificaciones.Mensaje], T1.[VW_Notificaciones.Tipo_Notificaci");
            queryExpression.Append("on], T1.[VW_Notificaciones.Fecha_Limite], T1.[VW_Notificaciones.Fecha_Cerrado], ");
            queryExpression.Append("T1.[VW_Notificaciones.ID_Empresa], T1.[VW_Notificaciones.ID_Sucursal_Destino], T");
            queryExpression.Append("1.[VW_Notificaciones.ID_Sucursal_Origen], T1.[VW_Notificaciones.Entidad], T1.[VW");
            queryExpression.Append("_Notificaciones.ID_Entidad], T1.[VW_Notificaciones.ID_Usuario_Asignado], T1.[VW_");
            queryExpression.Append("Notificaciones.ID_Area], T1.[VW_Notificaciones.Estado], T1.[VW_Notificaciones.Fe");
            queryExpression.Append("cha_Notificacion], T1.[VW_Notificaciones.ID_Notificacion_Relacionada], T1.[VW_No");
            queryExpression.Append("tificaciones.Usr_Creacion], T1.[VW_Notificaciones.Usr_Modificacion], T1.[VW_Noti");
            queryExpression.Append("ficaciones.Row_Version], T1.[VW_Notificaciones.SucursalDestinoNombre], T1.[VW_No");
            queryExpression.Append("tificaciones.SucursalOrigenNombre], T1.[VW_Notificaciones.Empresa], T1.[VW_Notif");
            queryExpression.Append("icaciones.Area], T1.[VW_Notificaciones.UsuarioAsignado])\r\n    FROM (\r\n        SE");
            queryExpression.Append("LECT \r\n            T.IDNotificacion AS [VW_Notificaciones.ID_Notificacion], \r\n  ");
            queryExpression.Append("          T.Titulo AS [VW_Notificaciones.Titulo], \r\n            T.Mensaje AS [VW");
            // Conceptual properties prefixed with t (tTipoNotificacion, tEntidad, tEstado) are
            // read here into the unprefixed store names Tipo_Notificacion, Entidad and Estado.
            // GetView502 applies the same renames in reverse.
            queryExpression.Append("_Notificaciones.Mensaje], \r\n            T.tTipoNotificacion AS [VW_Notificacione");
            queryExpression.Append("s.Tipo_Notificacion], \r\n            T.FechaLimite AS [VW_Notificaciones.Fecha_Li");
            queryExpression.Append("mite], \r\n            T.FechaCerrado AS [VW_Notificaciones.Fecha_Cerrado], \r\n    ");
            queryExpression.Append("        T.IDEmpresa AS [VW_Notificaciones.ID_Empresa], \r\n            T.IDSucursa");
            queryExpression.Append("lDestino AS [VW_Notificaciones.ID_Sucursal_Destino], \r\n            T.IDSucursalO");
            queryExpression.Append("rigen AS [VW_Notificaciones.ID_Sucursal_Origen], \r\n            T.tEntidad AS [VW");
            queryExpression.Append("_Notificaciones.Entidad], \r\n            T.IDEntidad AS [VW_Notificaciones.ID_Ent");
            queryExpression.Append("idad], \r\n            T.IDUsuarioAsignado AS [VW_Notificaciones.ID_Usuario_Asigna");
            queryExpression.Append("do], \r\n            T.IDArea AS [VW_Notificaciones.ID_Area], \r\n            T.tEst");
            queryExpression.Append("ado AS [VW_Notificaciones.Estado], \r\n            T.FechaNotificacion AS [VW_Noti");
            queryExpression.Append("ficaciones.Fecha_Notificacion], \r\n            T.IDNotificacionRelacionada AS [VW");
            queryExpression.Append("_Notificaciones.ID_Notificacion_Relacionada], \r\n            T.UsrCreacion AS [VW");
            queryExpression.Append("_Notificaciones.Usr_Creacion], \r\n            T.UsrModificacion AS [VW_Notificaci");
            queryExpression.Append("ones.Usr_Modificacion], \r\n            T.RowVersion AS [VW_Notificaciones.Row_Ver");
            queryExpression.Append("sion], \r\n            T.SucursalDestinoNombre AS [VW_Notificaciones.SucursalDesti");
            queryExpression.Append("noNombre], \r\n            T.SucursalOrigenNombre AS [VW_Notificaciones.SucursalOr");
            queryExpression.Append("igenNombre], \r\n            T.Empresa AS [VW_Notificaciones.Empresa], \r\n         ");
            queryExpression.Append("   T.Area AS [VW_Notificaciones.Area], \r\n            T.UsuarioAsignado AS [VW_No");
            // The source is the conceptual entity set rather than a database object. That makes
            // this a view from entities to the store extent.
            queryExpression.Append("tificaciones.UsuarioAsignado], \r\n            True AS _from0\r\n        FROM MileLio");
            queryExpression.Append("Entities.VWNotificacionesSet AS T\r\n    ) AS T1");
            // The key is the store extent name, so this is the view for the store side of
            // VW_Notificaciones, not for VWNotificacionesSet.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.VW_Notificaciones", queryExpression.ToString());
        }

        /// <summary>
        /// Builds the conceptual set MileLioEntities.VWNotificacionesSet by reading the store view
        /// VW_Notificaciones and constructing MileLioModel.VWNotificaciones entities. It is the
        /// inverse of GetView501. Both methods list the same 24 properties in the same order, so
        /// any change to the entity's properties must update both strings.
        /// </summary>
        private KeyValuePair<string, string> GetView502()
        {
            
            // Initial capacity only; StringBuilder expands the buffer if the text is longer.
            System.Text.StringBuilder queryExpression = new System.Text.StringBuilder(2610);

            // Constructing VWNotificacionesSet
            queryExpression.Append("\r\n    SELECT VALUE -- Constructing VWNotificacionesSet\r\n        [MileLioModel.VWN");
            // These aliases are plain identifiers prefixed VWNotificaciones_, with no dot, so they
            // need no brackets. The aliases in GetView501, such as VW_Notificaciones.Titulo,
            // contain a dot, which Entity SQL only accepts inside brackets.
            queryExpression.Append("otificaciones](T1.VWNotificaciones_IDNotificacion, T1.VWNotificaciones_Titulo, T");
            queryExpression.Append("1.VWNotificaciones_Mensaje, T1.VWNotificaciones_tTipoNotificacion, T1.VWNotifica");
            queryExpression.Append("ciones_FechaLimite, T1.VWNotificaciones_FechaCerrado, T1.VWNotificaciones_IDEmpr");
            queryExpression.Append("esa, T1.VWNotificaciones_IDSucursalDestino, T1.VWNotificaciones_IDSucursalOrigen");
            queryExpression.Append(", T1.VWNotificaciones_tEntidad, T1.VWNotificaciones_IDEntidad, T1.VWNotificacion");
            queryExpression.Append("es_IDUsuarioAsignado, T1.VWNotificaciones_IDArea, T1.VWNotificaciones_tEstado, T");
            queryExpression.Append("1.VWNotificaciones_FechaNotificacion, T1.VWNotificaciones_IDNotificacionRelacion");
            queryExpression.Append("ada, T1.VWNotificaciones_UsrCreacion, T1.VWNotificaciones_UsrModificacion, T1.VW");
            queryExpression.Append("Notificaciones_RowVersion, T1.VWNotificaciones_SucursalDestinoNombre, T1.VWNotif");
            queryExpression.Append("icaciones_SucursalOrigenNombre, T1.VWNotificaciones_Empresa, T1.VWNotificaciones");
            queryExpression.Append("_Area, T1.VWNotificaciones_UsuarioAsignado)\r\n    FROM (\r\n        SELECT \r\n      ");
            queryExpression.Append("      T.ID_Notificacion AS VWNotificaciones_IDNotificacion, \r\n            T.Titu");
            queryExpression.Append("lo AS VWNotificaciones_Titulo, \r\n            T.Mensaje AS VWNotificaciones_Mensa");
            // Trace: store column Tipo_Notificacion becomes alias
            // VWNotificaciones_tTipoNotificacion and fills the fourth constructor slot, the
            // entity's tTipoNotificacion.
            queryExpression.Append("je, \r\n            T.Tipo_Notificacion AS VWNotificaciones_tTipoNotificacion, \r\n ");
            queryExpression.Append("           T.Fecha_Limite AS VWNotificaciones_FechaLimite, \r\n            T.Fecha");
            queryExpression.Append("_Cerrado AS VWNotificaciones_FechaCerrado, \r\n            T.ID_Empresa AS VWNotif");
            queryExpression.Append("icaciones_IDEmpresa, \r\n            T.ID_Sucursal_Destino AS VWNotificaciones_IDS");
            queryExpression.Append("ucursalDestino, \r\n            T.ID_Sucursal_Origen AS VWNotificaciones_IDSucursa");
            queryExpression.Append("lOrigen, \r\n            T.Entidad AS VWNotificaciones_tEntidad, \r\n            T.I");
            queryExpression.Append("D_Entidad AS VWNotificaciones_IDEntidad, \r\n            T.ID_Usuario_Asignado AS ");
            queryExpression.Append("VWNotificaciones_IDUsuarioAsignado, \r\n            T.ID_Area AS VWNotificaciones_");
            queryExpression.Append("IDArea, \r\n            T.Estado AS VWNotificaciones_tEstado, \r\n            T.Fech");
            queryExpression.Append("a_Notificacion AS VWNotificaciones_FechaNotificacion, \r\n            T.ID_Notific");
            queryExpression.Append("acion_Relacionada AS VWNotificaciones_IDNotificacionRelacionada, \r\n            T");
            queryExpression.Append(".Usr_Creacion AS VWNotificaciones_UsrCreacion, \r\n            T.Usr_Modificacion ");
            queryExpression.Append("AS VWNotificaciones_UsrModificacion, \r\n            T.Row_Version AS VWNotificaci");
            queryExpression.Append("ones_RowVersion, \r\n            T.SucursalDestinoNombre AS VWNotificaciones_Sucur");
            queryExpression.Append("salDestinoNombre, \r\n            T.SucursalOrigenNombre AS VWNotificaciones_Sucur");
            queryExpression.Append("salOrigenNombre, \r\n            T.Empresa AS VWNotificaciones_Empresa, \r\n        ");
            queryExpression.Append("    T.Area AS VWNotificaciones_Area, \r\n            T.UsuarioAsignado AS VWNotifi");
            // The inner query reads the store view directly, so this is the direction used when
            // VWNotificacionesSet is queried.
            queryExpression.Append("caciones_UsuarioAsignado, \r\n            True AS _from0\r\n        FROM MileLioModel");
            queryExpression.Append("StoreContainer.VW_Notificaciones AS T\r\n    ) AS T1");
            // The key is the conceptual set name, which distinguishes this view from GetView501,
            // whose key is the store extent.
            return new KeyValuePair<string, string>("MileLioEntities.VWNotificacionesSet", queryExpression.ToString());
        }
    }
}
