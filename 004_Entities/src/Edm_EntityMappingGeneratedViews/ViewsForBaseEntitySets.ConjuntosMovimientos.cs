/*
 * Supplies Entity SQL view definitions that map tables of the store container
 * MileLioModelStoreContainer to entity sets of the MileLioEntities container, one entity set per
 * method. Each GetViewNNN method builds its query text in a fresh StringBuilder and returns it
 * paired with the container-qualified entity set name: the key names the set and the value holds
 * the query. Every query works the same way. An inner SELECT reads one table under the alias T and
 * renames each column to an EntityType_Property alias inside the derived table T1, and the outer
 * SELECT VALUE builds the entity type from those aliases. The methods share no state, so they can
 * be called in any order and any number of times.
 */
namespace Edm_EntityMappingGeneratedViews
{
    using System.Data.Mapping;
    
    /// <summary>
    /// Implements an EntityViewContainer in memory. This is generated from the mapping.
    /// </summary>
    public sealed partial class ViewsForBaseEntitySets4FBBF0CF202E42C60E8930949E8160AB2E5D7F6EC3DA121E17BFA128EC8CC087 : EntityViewContainer
    {
		/// <summary>
		/// Builds the view for MileLioEntities.MovimientoCajaSet over the Movimiento_Caja table.
		/// The query has no WHERE clause, so each row of the table yields one MovimientoCaja entity
		/// whose 29 constructor arguments come from the 29 renamed columns.
		/// </summary>
		private System.Collections.Generic.KeyValuePair<string, string> GetView329()
        {
            // The capacity of 2805 only sets the starting buffer size. Longer text makes the
            // builder grow, and shorter text leaves spare space, so a wrong number changes
            // allocation but never the returned query.
            System.Text.StringBuilder containerMappingStringBuilder = new System.Text.StringBuilder(2805);
		
			// The leading \r\n and the "-- Constructing" remark are part of the query text. In
			// Entity SQL, -- starts a comment that runs to the end of the line, so the \r\n after
			// it must stay; without it the constructor on the next line would be commented out.
			containerMappingStringBuilder.Append("\r\n" +
				"    SELECT VALUE -- Constructing MovimientoCajaSet\r\n" +
				"        [MileLioModel.MovimientoCaja](T1.MovimientoCaja_IDMovimientoCaja, T1.MovimientoCaja_Descripci");
			// The pieces split identifiers mid-word (Descripci + on) and Append joins them with no
			// separator. An edit must keep each piece's boundary characters exactly as they are,
			// because a space or newline added between two Append calls would break a property
			// name.
			containerMappingStringBuilder.Append("on, T1.MovimientoCaja_FechaHora, T1.MovimientoCaja_Monto, T1.MovimientoCaja_IDCaja, T1");
			// The type constructor takes its arguments by position, not by name, so this list must
			// follow the declared property order of MileLioModel.MovimientoCaja. Swapping two
			// arguments of the same type would not raise an error; it would put each value into
			// the other property.
			containerMappingStringBuilder.Append(".MovimientoCaja_IDTipoMovimientoCaja, T1.MovimientoCaja_IDTipoMedioPago, T1.Movi");
			containerMappingStringBuilder.Append("mientoCaja_IDMoneda, T1.MovimientoCaja_IDDocumento, T1.MovimientoCaja_UsrCreacio");
			containerMappingStringBuilder.Append("n, T1.MovimientoCaja_FechaCreacion, T1.MovimientoCaja_UsrModificacion, T1.Movimi");
			// Every name read from T1 here must match an alias defined in the inner SELECT below,
			// including case and underscores. Otherwise that name cannot be resolved when the
			// query is parsed.
			containerMappingStringBuilder.Append("entoCaja_FechaModificacion, T1.MovimientoCaja_Dato1, T1.MovimientoCaja_Dato2, T1");
			containerMappingStringBuilder.Append(".MovimientoCaja_Dato3, T1.MovimientoCaja_Dato4, T1.MovimientoCaja_Dato5, T1.Movi");
			containerMappingStringBuilder.Append("mientoCaja_Dato6, T1.MovimientoCaja_RowVersion, T1.MovimientoCaja_Manual, T1.Mov");
			containerMappingStringBuilder.Append("imientoCaja_Extornado, T1.MovimientoCaja_Cotizacion, T1.MovimientoCaja_IDArqueoA");
			containerMappingStringBuilder.Append("pertura, T1.MovimientoCaja_IDPlanPagos, T1.MovimientoCaja_IDTipoDocVale, T1.Movi");
			// MovimientoCaja_BatchID is fed from the store column Bach_ID in the inner SELECT.
			// Renaming either side means changing that alias line, not the constructor argument.
			containerMappingStringBuilder.Append("mientoCaja_BatchID, T1.MovimientoCaja_IDFacturaMedioPago, T1.MovimientoCaja_NroC");
			// Closes the constructor and opens the derived table T1. Each line below maps exactly
			// one store column to exactly one alias used above.
			containerMappingStringBuilder.Append("omprobante)\r\n" +
				"    FROM (\r\n" +
				"        SELECT \r\n" +
				"            T.ID_Movimiento_Caja AS MovimientoCaja_IDMovimientoCaja, \r\n" +
				"            T.Descripcion AS MovimientoCaja_Descripcion, \r\n" +
				"            T.Fecha_Hora AS MovimientoCaja_FechaHora, \r\n" +
				"            T.Monto AS MovimientoCaja_Monto, \r\n" +
				"            T.ID_Caja AS MovimientoCaja_IDCaja, \r\n" +
				"            T.ID_Tipo_Movimiento_Caja AS MovimientoCaja_IDTipoMovimientoCaja, \r\n" +
				"            T.ID_Tipo_Medio_Pago AS MovimientoCaja_IDTipoMedioPago, \r\n" +
				"            T.ID_Moneda AS MovimientoCaja_IDMoneda, \r\n" +
				"            T.ID_Documento AS MovimientoCaja_IDDocumento, \r\n" +
				"            T.Usr_Creacion AS MovimientoCaja_UsrCreacion, \r\n" +
				"            T.Fecha_Creacion AS MovimientoCaja_FechaCreacion, \r\n" +
				"            T.Usr_Modificacion AS MovimientoCaja_UsrModificacion, \r\n" +
				"            T.Fecha_Modificacion AS MovimientoCaja_FechaModificacion, \r\n" +
				"            T.Dato1 AS MovimientoCaja_Dato1, \r\n" +
				"            T.Dato2 AS MovimientoCaja_Dato2, \r\n" +
				"            T.Dato3 AS MovimientoCaja_Dato3, \r\n" +
				"            T.Dato4 AS MovimientoCaja_Dato4, \r\n" +
				"            T.Dato5 AS MovimientoCaja_Dato5, \r\n" +
				"            T.Dato6 AS MovimientoCaja_Dato6, \r\n" +
				"            T.Row_Version AS MovimientoCaja_RowVersion, \r\n" +
				"            T.Manual AS MovimientoCaja_Manual, \r\n" +
				"            T.Extornado AS MovimientoCaja_Extornado, \r\n" +
				"            T.Cotizacion AS MovimientoCaja_Cotizacion, \r\n" +
				"            T.ID_Arqueo_Apertura AS MovimientoCaja_IDArqueoApertura, \r\n" +
				"            T.ID_Plan_Pagos AS MovimientoCaja_IDPlanPagos, \r\n" +
				"            T.ID_Tipo_Doc_Vale AS MovimientoCaja_IDTipoDocVale, \r\n" +
				"            T.Bach_ID AS MovimientoCaja_BatchID, \r\n" +
				"            T.ID_Factura_Medio_Pago AS MovimientoCaja_IDFacturaMedioPago, \r\n" +
				"            T.Nro_Comprobante AS MovimientoCaja_NroComprobante, \r\n" +
				"            True AS _from0\r\n" +
				"        FROM MileLioModelStoreContainer.Movimiento_Caja AS T\r\n" +
				"    ) AS T1");
		
			// The key holds the container name plus the set name,
			// MileLioEntities.MovimientoCajaSet. This matches the set named in the "Constructing"
			// remark at the top of the query text.
			return new System.Collections.Generic.KeyValuePair<string,string>("MileLioEntities.MovimientoCajaSet", containerMappingStringBuilder.ToString());
        }
		/// <summary>
		/// Builds the view for MileLioEntities.MovimientoStockSet over the Movimiento_Stock table.
		/// It maps 25 columns to 25 constructor arguments and applies no filter.
		/// </summary>
		private System.Collections.Generic.KeyValuePair<string, string> GetView330()
        {
            // As in the other views, 2515 is a starting capacity only and has no effect on the
            // text produced.
            System.Text.StringBuilder containerMappingStringBuilder = new System.Text.StringBuilder(2515);
		
			// The third literal ends in "T1." and the next piece begins with the alias name, so
			// the qualifier and the name join across the call boundary.
			containerMappingStringBuilder.Append("\r\n" +
				"    SELECT VALUE -- Constructing MovimientoStockSet\r\n" +
				"        [MileLioModel.MovimientoStock](T1.MovimientoStock_IDMovimientoStock, T1.MovimientoStock_Fecha, T1.");
			// The argument order here must match the declared property order of
			// MileLioModel.MovimientoStock, for the same positional reason as in the cash-movement
			// view.
			containerMappingStringBuilder.Append("MovimientoStock_IDSKUEmpresa, T1.MovimientoStock_Cantidad, T1.MovimientoStock_ID");
			// MovimientoStock_IDUbicacion is read from the column ID_Deposito_Ubicacion, and
			// MovimientoStock_IDTipoMovimiento from ID_Tipo_Movimiento_Stock. Here the property
			// names do not mirror the column names, so a search by one name will not find the
			// other.
			containerMappingStringBuilder.Append("Ubicacion, T1.MovimientoStock_IDTipoMovimiento, T1.MovimientoStock_IDUsrResponsa");
			containerMappingStringBuilder.Append("ble, T1.MovimientoStock_IDRemitoLinea, T1.MovimientoStock_IDDocumento, T1.Movimi");
			containerMappingStringBuilder.Append("entoStock_IDCarton, T1.MovimientoStock_Observaciones, T1.MovimientoStock_Auditad");
			containerMappingStringBuilder.Append("o, T1.MovimientoStock_UsrCreacion, T1.MovimientoStock_FechaCreacion, T1.Movimien");
			containerMappingStringBuilder.Append("toStock_UsrModificacion, T1.MovimientoStock_FechaModificacion, T1.MovimientoStoc");
			// A piece may end right after an underscore ("MovimientoStock_"), so any edit near a
			// boundary has to keep the two halves adjacent.
			containerMappingStringBuilder.Append("k_Dato1, T1.MovimientoStock_Dato2, T1.MovimientoStock_Dato3, T1.MovimientoStock_");
			containerMappingStringBuilder.Append("Dato4, T1.MovimientoStock_Dato5, T1.MovimientoStock_Dato6, T1.MovimientoStock_Ro");
			// The store column ID_SUCURSAL is upper case, unlike its neighbours. Store names are
			// written exactly as the store container declares them, so this spelling is kept as it
			// stands.
			containerMappingStringBuilder.Append("wVersion, T1.MovimientoStock_IDEntregaParcial, T1.MovimientoStock_IDSucursal)\r\n" +
				"    FROM (\r\n" +
				"        SELECT \r\n" +
				"            T.ID_Movimiento_Stock AS MovimientoStock_IDMovimientoStock, \r\n" +
				"            T.Fecha AS MovimientoStock_Fecha, \r\n" +
				"            T.ID_SKU_Empresa AS MovimientoStock_IDSKUEmpresa, \r\n" +
				"            T.Cantidad AS MovimientoStock_Cantidad, \r\n" +
				"            T.ID_Deposito_Ubicacion AS MovimientoStock_IDUbicacion, \r\n" +
				"            T.ID_Tipo_Movimiento_Stock AS MovimientoStock_IDTipoMovimiento, \r\n" +
				"            T.ID_Usr_Responsable AS MovimientoStock_IDUsrResponsable, \r\n" +
				"            T.ID_Remito_Linea AS MovimientoStock_IDRemitoLinea, \r\n" +
				"            T.ID_Documento AS MovimientoStock_IDDocumento, \r\n" +
				"            T.ID_Carton AS MovimientoStock_IDCarton, \r\n" +
				"            T.Observaciones AS MovimientoStock_Observaciones, \r\n" +
				"            T.Auditado AS MovimientoStock_Auditado, \r\n" +
				"            T.Usr_Creacion AS MovimientoStock_UsrCreacion, \r\n" +
				"            T.Fecha_Creacion AS MovimientoStock_FechaCreacion, \r\n" +
				"            T.Usr_Modificacion AS MovimientoStock_UsrModificacion, \r\n" +
				"            T.Fecha_Modificacion AS MovimientoStock_FechaModificacion, \r\n" +
				"            T.Dato1 AS MovimientoStock_Dato1, \r\n" +
				"            T.Dato2 AS MovimientoStock_Dato2, \r\n" +
				"            T.Dato3 AS MovimientoStock_Dato3, \r\n" +
				"            T.Dato4 AS MovimientoStock_Dato4, \r\n" +
				"            T.Dato5 AS MovimientoStock_Dato5, \r\n" +
				"            T.Dato6 AS MovimientoStock_Dato6, \r\n" +
				"            T.Row_Version AS MovimientoStock_RowVersion, \r\n" +
				"            T.ID_Entrega_Parcial AS MovimientoStock_IDEntregaParcial, \r\n" +
				"            T.ID_SUCURSAL AS MovimientoStock_IDSucursal, \r\n" +
				"            True AS _from0\r\n" +
				"        FROM MileLioModelStoreContainer.Movimiento_Stock AS T\r\n" +
				"    ) AS T1");
		
			// Returns the set name MileLioEntities.MovimientoStockSet with the finished query;
			// ToString copies the builder's content into a new string.
			return new System.Collections.Generic.KeyValuePair<string,string>("MileLioEntities.MovimientoStockSet", containerMappingStringBuilder.ToString());
        }
		/// <summary>
		/// Builds the view for MileLioEntities.MoviminetoStockUFSet over the Movimineto_Stock_UF
		/// table. It maps eight columns and, unlike the larger views in this class, carries no
		/// Dato1 to Dato6 columns.
		/// </summary>
		private System.Collections.Generic.KeyValuePair<string, string> GetView331()
        {
            // The starting capacity of 1364 is smaller here because the query has only eight
            // mapped columns.
            System.Text.StringBuilder containerMappingStringBuilder = new System.Text.StringBuilder(1364);
		
			// The query text is a single Append of literals joined with +, which form one constant
			// string, so no identifier is split across calls. The spellings Movimineto and
			// Moviminento must match the model and store names character for character, or
			// resolution fails.
			containerMappingStringBuilder.Append("\r\n" +
				"    SELECT VALUE -- Constructing MoviminetoStockUFSet\r\n" +
				"        [MileLioModel.MoviminetoStockUF](T1.MoviminetoStockUF_IDMovimientoStock, T1.MoviminetoStockUF_IDUnidadFisica, T1.MoviminetoStockUF_CantidadUF, T1.MoviminetoStockUF_UsrCreacion, T1.MoviminetoStockUF_FechaCreacion, T1.MoviminetoStockUF_UsrModificacion, T1.MoviminetoStockUF_FechaModificacion, T1.MoviminetoStockUF_RowVersion)\r\n" +
				"    FROM (\r\n" +
				"        SELECT \r\n" +
				"            T.ID_Movimiento_Stock AS MoviminetoStockUF_IDMovimientoStock, \r\n" +
				"            T.ID_Unidad_Fisica AS MoviminetoStockUF_IDUnidadFisica, \r\n" +
				"            T.Cantidad_UF AS MoviminetoStockUF_CantidadUF, \r\n" +
				"            T.Usr_Creacion AS MoviminetoStockUF_UsrCreacion, \r\n" +
				"            T.Fecha_Creacion AS MoviminetoStockUF_FechaCreacion, \r\n" +
				"            T.Usr_Modificacion AS MoviminetoStockUF_UsrModificacion, \r\n" +
				"            T.Fecha_Modificacion AS MoviminetoStockUF_FechaModificacion, \r\n" +
				"            T.Row_Version AS MoviminetoStockUF_RowVersion, \r\n" +
				"            True AS _from0\r\n" +
				"        FROM MileLioModelStoreContainer.Movimineto_Stock_UF AS T\r\n" +
				"    ) AS T1");
		
			// The key uses the same MoviminetoStockUF spelling as the entity type in the query
			// text.
			return new System.Collections.Generic.KeyValuePair<string,string>("MileLioEntities.MoviminetoStockUFSet", containerMappingStringBuilder.ToString());
        }
		/// <summary>
		/// Builds the view for MileLioEntities.NotificacionSet over the Notificacion table. It maps
		/// 27 columns, with no filter.
		/// </summary>
		private System.Collections.Generic.KeyValuePair<string, string> GetView332()
        {
            // As elsewhere, 2545 only presizes the buffer.
            System.Text.StringBuilder containerMappingStringBuilder = new System.Text.StringBuilder(2545);
		
			containerMappingStringBuilder.Append("\r\n" +
				"    SELECT VALUE -- Constructing NotificacionSet\r\n" +
				"        [MileLioModel.Notificacion](T1.Notificacion_IDNotificacion, T1.Notificacion_Titulo, T1.Notificacion_M");
			// The properties tTipoNotificacion and tEstado carry a t prefix that their columns
			// Tipo_Notificacion and Estado lack. The alias lines below are the only place where
			// the two names are tied together.
			containerMappingStringBuilder.Append("ensaje, T1.Notificacion_tTipoNotificacion, T1.Notificacion_tEstado, T1.Notificac");
			containerMappingStringBuilder.Append("ion_FechaNotificacion, T1.Notificacion_FechaLimite, T1.Notificacion_FechaCerrado");
			containerMappingStringBuilder.Append(", T1.Notificacion_IDUsuarioAsignado, T1.Notificacion_IDEmpresa, T1.Notificacion_");
			containerMappingStringBuilder.Append("IDSucursalOrigen, T1.Notificacion_IDSucursalDestino, T1.Notificacion_IDArea, T1.");
			// The property IDNotificacionRelacionada is split across this piece and the next
			// ("...IDNotificacion" + "Relacionada"), so the two pieces must stay adjacent.
			containerMappingStringBuilder.Append("Notificacion_tEntidad, T1.Notificacion_IDEntidad, T1.Notificacion_IDNotificacion");
			containerMappingStringBuilder.Append("Relacionada, T1.Notificacion_UsrCreacion, T1.Notificacion_FechaCreacion, T1.Noti");
			containerMappingStringBuilder.Append("ficacion_UsrModificacion, T1.Notificacion_FechaModificacion, T1.Notificacion_Dat");
			containerMappingStringBuilder.Append("o1, T1.Notificacion_Dato2, T1.Notificacion_Dato3, T1.Notificacion_Dato4, T1.Noti");
			// The closing parenthesis after RowVersion ends the constructor call. Its argument
			// count must equal the number of properties of MileLioModel.Notificacion.
			containerMappingStringBuilder.Append("ficacion_Dato5, T1.Notificacion_Dato6, T1.Notificacion_RowVersion)\r\n" +
				"    FROM (\r\n" +
				"        SELECT \r\n" +
				"            T.ID_Notificacion AS Notificacion_IDNotificacion, \r\n" +
				"            T.Titulo AS Notificacion_Titulo, \r\n" +
				"            T.Mensaje AS Notificacion_Mensaje, \r\n" +
				"            T.Tipo_Notificacion AS Notificacion_tTipoNotificacion, \r\n" +
				"            T.Estado AS Notificacion_tEstado, \r\n" +
				"            T.Fecha_Notificacion AS Notificacion_FechaNotificacion, \r\n" +
				"            T.Fecha_Limite AS Notificacion_FechaLimite, \r\n" +
				"            T.Fecha_Cerrado AS Notificacion_FechaCerrado, \r\n" +
				"            T.ID_Usuario_Asignado AS Notificacion_IDUsuarioAsignado, \r\n" +
				"            T.ID_Empresa AS Notificacion_IDEmpresa, \r\n" +
				"            T.ID_Sucursal_Origen AS Notificacion_IDSucursalOrigen, \r\n" +
				"            T.ID_Sucursal_Destino AS Notificacion_IDSucursalDestino, \r\n" +
				"            T.ID_Area AS Notificacion_IDArea, \r\n" +
				"            T.Entidad AS Notificacion_tEntidad, \r\n" +
				"            T.ID_Entidad AS Notificacion_IDEntidad, \r\n" +
				"            T.ID_Notificacion_Relacionada AS Notificacion_IDNotificacionRelacionada, \r\n" +
				"            T.Usr_Creacion AS Notificacion_UsrCreacion, \r\n" +
				"            T.Fecha_Creacion AS Notificacion_FechaCreacion, \r\n" +
				"            T.Usr_Modificacion AS Notificacion_UsrModificacion, \r\n" +
				"            T.Fecha_Modificacion AS Notificacion_FechaModificacion, \r\n" +
				"            T.Dato1 AS Notificacion_Dato1, \r\n" +
				"            T.Dato2 AS Notificacion_Dato2, \r\n" +
				"            T.Dato3 AS Notificacion_Dato3, \r\n" +
				"            T.Dato4 AS Notificacion_Dato4, \r\n" +
				"            T.Dato5 AS Notificacion_Dato5, \r\n" +
				"            T.Dato6 AS Notificacion_Dato6, \r\n" +
				"            T.Row_Version AS Notificacion_RowVersion, \r\n" +
				"            True AS _from0\r\n" +
				"        FROM MileLioModelStoreContainer.Notificacion AS T\r\n" +
				"    ) AS T1");
		
			// Returns the pair for MileLioEntities.NotificacionSet.
			return new System.Collections.Generic.KeyValuePair<string,string>("MileLioEntities.NotificacionSet", containerMappingStringBuilder.ToString());
        }
		/// <summary>
		/// Builds the view for MileLioEntities.NotificacionAccionSet over the Notificacion_Accion
		/// table. It maps 17 columns, with no filter.
		/// </summary>
		private System.Collections.Generic.KeyValuePair<string, string> GetView333()
        {
            // The starting capacity is 2068; a mismatch with the real text length is harmless.
            System.Text.StringBuilder containerMappingStringBuilder = new System.Text.StringBuilder(2068);
		
			// The constructor is written in one literal, so no name is split here.
			// NotificacionAccion_tTipoAccion reads from Tipo_Accion, following the same t-prefix
			// pattern used for the notification type.
			containerMappingStringBuilder.Append("\r\n" +
				"    SELECT VALUE -- Constructing NotificacionAccionSet\r\n" +
				"        [MileLioModel.NotificacionAccion](T1.NotificacionAccion_IDNotificacionAccion, T1.NotificacionAccion_tTipoAccion, T1.NotificacionAccion_IDNotificacion, T1.NotificacionAccion_IDUsuario, T1.NotificacionAccion_Comentarios, T1.NotificacionAccion_CerrarNotificacion, T1.NotificacionAccion_UsrCreacion, T1.NotificacionAccion_FechaCreacion, T1.NotificacionAccion_UsrModificacion, T1.NotificacionAccion_FechaModificacion, T1.NotificacionAccion_Dato1, T1.NotificacionAccion_Dato2, T1.NotificacionAccion_Dato3, T1.NotificacionAccion_Dato4, T1.NotificacionAccion_Dato5, T1.NotificacionAccion_Dato6, T1.NotificacionAccion_RowVersion)\r\n" +
				"    FROM (\r\n" +
				"        SELECT \r\n" +
				"            T.ID_Notificacion_Accion AS NotificacionAccion_IDNotificacionAccion, \r\n" +
				"            T.Tipo_Accion AS NotificacionAccion_tTipoAccion, \r\n" +
				"            T.ID_Notificacion AS NotificacionAccion_IDNotificacion, \r\n" +
				"            T.ID_Usuario AS NotificacionAccion_IDUsuario, \r\n" +
				"            T.Comentarios AS NotificacionAccion_Comentarios, \r\n" +
				"            T.Cerrar_Notificacion AS NotificacionAccion_CerrarNotificacion, \r\n" +
				"            T.Usr_Creacion AS NotificacionAccion_UsrCreacion, \r\n" +
				"            T.Fecha_Creacion AS NotificacionAccion_FechaCreacion, \r\n" +
				"            T.Usr_Modificacion AS NotificacionAccion_UsrModificacion, \r\n" +
				"            T.Fecha_Modificacion AS NotificacionAccion_FechaModificacion, \r\n" +
				"            T.Dato1 AS NotificacionAccion_Dato1, \r\n" +
				"            T.Dato2 AS NotificacionAccion_Dato2, \r\n" +
				"            T.Dato3 AS NotificacionAccion_Dato3, \r\n" +
				"            T.Dato4 AS NotificacionAccion_Dato4, \r\n" +
				"            T.Dato5 AS NotificacionAccion_Dato5, \r\n" +
				"            T.Dato6 AS NotificacionAccion_Dato6, \r\n" +
				"            T.Row_Version AS NotificacionAccion_RowVersion, \r\n" +
				"            True AS _from0\r\n" +
				"        FROM MileLioModelStoreContainer.Notificacion_Accion AS T\r\n" +
				"    ) AS T1");
		
			// Returns the pair for MileLioEntities.NotificacionAccionSet.
			return new System.Collections.Generic.KeyValuePair<string,string>("MileLioEntities.NotificacionAccionSet", containerMappingStringBuilder.ToString());
        }
		/// <summary>
		/// Builds the view for MileLioEntities.ObjetivoSucursalSet over the Objetivo_Sucursal
		/// table. It maps 21 columns, with no filter.
		/// </summary>
		private System.Collections.Generic.KeyValuePair<string, string> GetView334()
        {
            // A starting capacity of 2170, used as a hint only.
            System.Text.StringBuilder containerMappingStringBuilder = new System.Text.StringBuilder(2170);
		
			containerMappingStringBuilder.Append("\r\n" +
				"    SELECT VALUE -- Constructing ObjetivoSucursalSet\r\n" +
				"        [MileLioModel.ObjetivoSucursal](T1.ObjetivoSucursal_IDObjetivoSucursal, T1.ObjetivoSucursal_Descr");
			// This piece ends with a comma and the next one begins with a space, so the separator
			// between two arguments falls across the call boundary and both halves are needed.
			containerMappingStringBuilder.Append("ipcion, T1.ObjetivoSucursal_ObjetivoMonto, T1.ObjetivoSucursal_ObjetivoUnidades,");
			containerMappingStringBuilder.Append(" T1.ObjetivoSucursal_VigenciaDesde, T1.ObjetivoSucursal_VigenciaHasta, T1.Objeti");
			containerMappingStringBuilder.Append("voSucursal_IDSucursal, T1.ObjetivoSucursal_Codigo, T1.ObjetivoSucursal_UsrCreaci");
			// Argument order must follow the declared properties of MileLioModel.ObjetivoSucursal.
			// ObjetivoMonto and ObjetivoUnidades sit next to each other, so a swap between them
			// would pass unnoticed if their types matched.
			containerMappingStringBuilder.Append("on, T1.ObjetivoSucursal_FechaCreacion, T1.ObjetivoSucursal_UsrModificacion, T1.O");
			containerMappingStringBuilder.Append("bjetivoSucursal_FechaModificacion, T1.ObjetivoSucursal_Dato1, T1.ObjetivoSucursa");
			containerMappingStringBuilder.Append("l_Dato2, T1.ObjetivoSucursal_Dato3, T1.ObjetivoSucursal_Dato4, T1.ObjetivoSucurs");
			containerMappingStringBuilder.Append("al_Dato5, T1.ObjetivoSucursal_Dato6, T1.ObjetivoSucursal_RowVersion, T1.Objetivo");
			// ObjetivoSucursal_tTipo reads from Tipo, and ObjetivoSucursal_CantidadDiasVenta reads
			// from the abbreviated column Can_Dias_Venta.
			containerMappingStringBuilder.Append("Sucursal_tTipo, T1.ObjetivoSucursal_CantidadDiasVenta)\r\n" +
				"    FROM (\r\n" +
				"        SELECT \r\n" +
				"            T.ID_Objetivo_Sucursal AS ObjetivoSucursal_IDObjetivoSucursal, \r\n" +
				"            T.Descripcion AS ObjetivoSucursal_Descripcion, \r\n" +
				"            T.Objetivo_Monto AS ObjetivoSucursal_ObjetivoMonto, \r\n" +
				"            T.Objetivo_Unidades AS ObjetivoSucursal_ObjetivoUnidades, \r\n" +
				"            T.Vigencia_Desde AS ObjetivoSucursal_VigenciaDesde, \r\n" +
				"            T.Vigencia_Hasta AS ObjetivoSucursal_VigenciaHasta, \r\n" +
				"            T.ID_Sucursal AS ObjetivoSucursal_IDSucursal, \r\n" +
				"            T.Codigo AS ObjetivoSucursal_Codigo, \r\n" +
				"            T.Usr_Creacion AS ObjetivoSucursal_UsrCreacion, \r\n" +
				"            T.Fecha_Creacion AS ObjetivoSucursal_FechaCreacion, \r\n" +
				"            T.Usr_Modificacion AS ObjetivoSucursal_UsrModificacion, \r\n" +
				"            T.Fecha_Modificacion AS ObjetivoSucursal_FechaModificacion, \r\n" +
				"            T.Dato1 AS ObjetivoSucursal_Dato1, \r\n" +
				"            T.Dato2 AS ObjetivoSucursal_Dato2, \r\n" +
				"            T.Dato3 AS ObjetivoSucursal_Dato3, \r\n" +
				"            T.Dato4 AS ObjetivoSucursal_Dato4, \r\n" +
				"            T.Dato5 AS ObjetivoSucursal_Dato5, \r\n" +
				"            T.Dato6 AS ObjetivoSucursal_Dato6, \r\n" +
				"            T.Row_Version AS ObjetivoSucursal_RowVersion, \r\n" +
				"            T.Tipo AS ObjetivoSucursal_tTipo, \r\n" +
				"            T.Can_Dias_Venta AS ObjetivoSucursal_CantidadDiasVenta, \r\n" +
				"            True AS _from0\r\n" +
				"        FROM MileLioModelStoreContainer.Objetivo_Sucursal AS T\r\n" +
				"    ) AS T1");
		
			// Returns the pair for MileLioEntities.ObjetivoSucursalSet.
			return new System.Collections.Generic.KeyValuePair<string,string>("MileLioEntities.ObjetivoSucursalSet", containerMappingStringBuilder.ToString());
        }
		/// <summary>
		/// Builds the view for MileLioEntities.ObjetivoUsuarioSet over the Objetivo_Usuario table.
		/// It maps 17 columns, with no filter.
		/// </summary>
		private System.Collections.Generic.KeyValuePair<string, string> GetView335()
        {
            // The starting capacity of 1374 presizes the single-append text below.
            System.Text.StringBuilder containerMappingStringBuilder = new System.Text.StringBuilder(1374);
		
			// The whole query is one constant string. Its property names mirror the column names
			// with the underscores removed, for example Periodo_Desde to PeriodoDesde.
			containerMappingStringBuilder.Append("\r\n" +
				"    SELECT VALUE -- Constructing ObjetivoUsuarioSet\r\n" +
				"        [MileLioModel.ObjetivoUsuario](T1.ObjetivoUsuario_IDObjetivoUsuario, T1.ObjetivoUsuario_ObjetivoCantidad, T1.ObjetivoUsuario_ObjetivoMonto, T1.ObjetivoUsuario_PeriodoDesde, T1.ObjetivoUsuario_PeriodoHasta, T1.ObjetivoUsuario_IDUsuario, T1.ObjetivoUsuario_UsrCreacion, T1.ObjetivoUsuario_FechaCreacion, T1.ObjetivoUsuario_UsrModificacion, T1.ObjetivoUsuario_FechaModificacion, T1.ObjetivoUsuario_Dato1, T1.ObjetivoUsuario_Dato2, T1.ObjetivoUsuario_Dato3, T1.ObjetivoUsuario_Dato4, T1.ObjetivoUsuario_Dato5, T1.ObjetivoUsuario_Dato6, T1.ObjetivoUsuario_RowVersion)\r\n" +
				"    FROM (\r\n" +
				"        SELECT \r\n" +
				"            T.ID_Objetivo_Usuario AS ObjetivoUsuario_IDObjetivoUsuario, \r\n" +
				"            T.Objetivo_Cantidad AS ObjetivoUsuario_ObjetivoCantidad, \r\n" +
				"            T.Objetivo_Monto AS ObjetivoUsuario_ObjetivoMonto, \r\n" +
				"            T.Periodo_Desde AS ObjetivoUsuario_PeriodoDesde, \r\n" +
				"            T.Periodo_Hasta AS ObjetivoUsuario_PeriodoHasta, \r\n" +
				"            T.ID_Usuario AS ObjetivoUsuario_IDUsuario, \r\n" +
				"            T.Usr_Creacion AS ObjetivoUsuario_UsrCreacion, \r\n" +
				"            T.Fecha_Creacion AS ObjetivoUsuario_FechaCreacion, \r\n" +
				"            T.Usr_Modificacion AS ObjetivoUsuario_UsrModificacion, \r\n" +
				"            T.Fecha_Modificacion AS ObjetivoUsuario_FechaModificacion, \r\n" +
				"            T.Dato1 AS ObjetivoUsuario_Dato1, \r\n" +
				"            T.Dato2 AS ObjetivoUsuario_Dato2, \r\n" +
				"            T.Dato3 AS ObjetivoUsuario_Dato3, \r\n" +
				"            T.Dato4 AS ObjetivoUsuario_Dato4, \r\n" +
				"            T.Dato5 AS ObjetivoUsuario_Dato5, \r\n" +
				"            T.Dato6 AS ObjetivoUsuario_Dato6, \r\n" +
				"            T.Row_Version AS ObjetivoUsuario_RowVersion, \r\n" +
				"            True AS _from0\r\n" +
				"        FROM MileLioModelStoreContainer.Objetivo_Usuario AS T\r\n" +
				"    ) AS T1");
		
			// Returns the pair for MileLioEntities.ObjetivoUsuarioSet.
			return new System.Collections.Generic.KeyValuePair<string,string>("MileLioEntities.ObjetivoUsuarioSet", containerMappingStringBuilder.ToString());
        }
		/// <summary>
		/// Builds the view for MileLioEntities.OrdenSet over the Orden table. It maps 20 columns,
		/// with no filter.
		/// </summary>
		private System.Collections.Generic.KeyValuePair<string, string> GetView336()
        {
            // A starting capacity of 1727, used as a hint only.
            System.Text.StringBuilder containerMappingStringBuilder = new System.Text.StringBuilder(1727);
		
			// Orden_Entregacompletaest reads from Entrega_completa_est, Orden_tTipoOrden from
			// Tipo_Orden, and Orden_IDCliente from the upper-case column ID_CLIENTE. All of these
			// must keep their exact case and spelling to resolve.
			containerMappingStringBuilder.Append("\r\n" +
				"    SELECT VALUE -- Constructing OrdenSet\r\n" +
				"        [MileLioModel.Orden](T1.Orden_IDOrden, T1.Orden_Fecha, T1.Orden_Entregacompletaest, T1.Orden_tTipoOrden, T1.Orden_IDProveedor, T1.Orden_Finalizada, T1.Orden_UsrCreacion, T1.Orden_FechaCreacion, T1.Orden_UsrModificacion, T1.Orden_FechaModificacion, T1.Orden_Dato1, T1.Orden_Dato2, T1.Orden_Dato3, T1.Orden_Dato4, T1.Orden_Dato5, T1.Orden_Dato6, T1.Orden_RowVersion, T1.Orden_NroOrdenProveedor, T1.Orden_IDSucursalRecepcion, T1.Orden_IDCliente)\r\n" +
				"    FROM (\r\n" +
				"        SELECT \r\n" +
				"            T.ID_Orden AS Orden_IDOrden, \r\n" +
				"            T.Fecha AS Orden_Fecha, \r\n" +
				"            T.Entrega_completa_est AS Orden_Entregacompletaest, \r\n" +
				"            T.Tipo_Orden AS Orden_tTipoOrden, \r\n" +
				"            T.ID_Proveedor AS Orden_IDProveedor, \r\n" +
				"            T.Finalizada AS Orden_Finalizada, \r\n" +
				"            T.Usr_Creacion AS Orden_UsrCreacion, \r\n" +
				"            T.Fecha_Creacion AS Orden_FechaCreacion, \r\n" +
				"            T.Usr_Modificacion AS Orden_UsrModificacion, \r\n" +
				"            T.Fecha_Modificacion AS Orden_FechaModificacion, \r\n" +
				"            T.Dato1 AS Orden_Dato1, \r\n" +
				"            T.Dato2 AS Orden_Dato2, \r\n" +
				"            T.Dato3 AS Orden_Dato3, \r\n" +
				"            T.Dato4 AS Orden_Dato4, \r\n" +
				"            T.Dato5 AS Orden_Dato5, \r\n" +
				"            T.Dato6 AS Orden_Dato6, \r\n" +
				"            T.Row_Version AS Orden_RowVersion, \r\n" +
				"            T.Nro_Orden_Proveedor AS Orden_NroOrdenProveedor, \r\n" +
				"            T.ID_Sucursal_Recepcion AS Orden_IDSucursalRecepcion, \r\n" +
				"            T.ID_CLIENTE AS Orden_IDCliente, \r\n" +
				"            True AS _from0\r\n" +
				"        FROM MileLioModelStoreContainer.Orden AS T\r\n" +
				"    ) AS T1");
		
			// Returns the pair for MileLioEntities.OrdenSet.
			return new System.Collections.Generic.KeyValuePair<string,string>("MileLioEntities.OrdenSet", containerMappingStringBuilder.ToString());
        }
		/// <summary>
		/// Builds the view for MileLioEntities.OrdenEntregaParcialSet over the
		/// Orden_Entrega_Parcial table. It maps 22 columns, with no filter.
		/// </summary>
		private System.Collections.Generic.KeyValuePair<string, string> GetView337()
        {
            // A starting capacity of 2564, used as a hint only.
            System.Text.StringBuilder containerMappingStringBuilder = new System.Text.StringBuilder(2564);
		
			// The constructor list begins in this literal and continues across the Append calls
			// below, with names split at arbitrary characters ("OrdenEntre" + "gaParcial").
			containerMappingStringBuilder.Append("\r\n" +
				"    SELECT VALUE -- Constructing OrdenEntregaParcialSet\r\n" +
				"        [MileLioModel.OrdenEntregaParcial](T1.OrdenEntregaParcial_IDOrdenEntregaParcial, T1.OrdenEntre");
			containerMappingStringBuilder.Append("gaParcial_FechaEstimadaEntrega, T1.OrdenEntregaParcial_IDOrden, T1.OrdenEntregaP");
			containerMappingStringBuilder.Append("arcial_IDProveedor, T1.OrdenEntregaParcial_IDFacturaTerceros, T1.OrdenEntregaPar");
			// Argument order must follow the declared properties of
			// MileLioModel.OrdenEntregaParcial, and the four columns added after RowVersion have
			// to stay in that same relative order.
			containerMappingStringBuilder.Append("cial_Comentarios, T1.OrdenEntregaParcial_NroDespachoAduana, T1.OrdenEntregaParci");
			containerMappingStringBuilder.Append("al_UsrCreacion, T1.OrdenEntregaParcial_FechaCreacion, T1.OrdenEntregaParcial_Usr");
			containerMappingStringBuilder.Append("Modificacion, T1.OrdenEntregaParcial_FechaModificacion, T1.OrdenEntregaParcial_D");
			containerMappingStringBuilder.Append("ato1, T1.OrdenEntregaParcial_Dato2, T1.OrdenEntregaParcial_Dato3, T1.OrdenEntreg");
			containerMappingStringBuilder.Append("aParcial_Dato4, T1.OrdenEntregaParcial_Dato5, T1.OrdenEntregaParcial_Dato6, T1.O");
			containerMappingStringBuilder.Append("rdenEntregaParcial_RowVersion, T1.OrdenEntregaParcial_NroDocProveedor, T1.OrdenE");
			// OrdenEntregaParcial_IDDepositoUbicacionIngreso is split as "...Ingr" + "eso" across
			// this piece and the next.
			containerMappingStringBuilder.Append("ntregaParcial_FechaRecepcionReal, T1.OrdenEntregaParcial_IDDepositoUbicacionIngr");
			// The inner SELECT repeats the argument order above. This is not required, since T1 is
			// addressed by alias, but it makes the two lists easy to compare line by line.
			containerMappingStringBuilder.Append("eso, T1.OrdenEntregaParcial_FechaDocProveedor)\r\n" +
				"    FROM (\r\n" +
				"        SELECT \r\n" +
				"            T.ID_Orden_Entrega_Parcial AS OrdenEntregaParcial_IDOrdenEntregaParcial, \r\n" +
				"            T.Fecha_Estimada_Entrega AS OrdenEntregaParcial_FechaEstimadaEntrega, \r\n" +
				"            T.ID_Orden AS OrdenEntregaParcial_IDOrden, \r\n" +
				"            T.ID_Proveedor AS OrdenEntregaParcial_IDProveedor, \r\n" +
				"            T.ID_Factura_Terceros AS OrdenEntregaParcial_IDFacturaTerceros, \r\n" +
				"            T.Comentarios AS OrdenEntregaParcial_Comentarios, \r\n" +
				"            T.Nro_Despacho_Aduana AS OrdenEntregaParcial_NroDespachoAduana, \r\n" +
				"            T.Usr_Creacion AS OrdenEntregaParcial_UsrCreacion, \r\n" +
				"            T.Fecha_Creacion AS OrdenEntregaParcial_FechaCreacion, \r\n" +
				"            T.Usr_Modificacion AS OrdenEntregaParcial_UsrModificacion, \r\n" +
				"            T.Fecha_Modificacion AS OrdenEntregaParcial_FechaModificacion, \r\n" +
				"            T.Dato1 AS OrdenEntregaParcial_Dato1, \r\n" +
				"            T.Dato2 AS OrdenEntregaParcial_Dato2, \r\n" +
				"            T.Dato3 AS OrdenEntregaParcial_Dato3, \r\n" +
				"            T.Dato4 AS OrdenEntregaParcial_Dato4, \r\n" +
				"            T.Dato5 AS OrdenEntregaParcial_Dato5, \r\n" +
				"            T.Dato6 AS OrdenEntregaParcial_Dato6, \r\n" +
				"            T.Row_Version AS OrdenEntregaParcial_RowVersion, \r\n" +
				"            T.Nro_Doc_Proveedor AS OrdenEntregaParcial_NroDocProveedor, \r\n" +
				"            T.Fecha_Recepcion_Real AS OrdenEntregaParcial_FechaRecepcionReal, \r\n" +
				"            T.ID_Deposito_Ubicacion_Ingreso AS OrdenEntregaParcial_IDDepositoUbicacionIngreso, \r\n" +
				"            T.Fecha_Doc_Proveedor AS OrdenEntregaParcial_FechaDocProveedor, \r\n" +
				"            True AS _from0\r\n" +
				"        FROM MileLioModelStoreContainer.Orden_Entrega_Parcial AS T\r\n" +
				"    ) AS T1");
		
			// Returns the pair for MileLioEntities.OrdenEntregaParcialSet, with the key naming the
			// same set as the "Constructing" remark in its query.
			return new System.Collections.Generic.KeyValuePair<string,string>("MileLioEntities.OrdenEntregaParcialSet", containerMappingStringBuilder.ToString());
        }
    }
}
