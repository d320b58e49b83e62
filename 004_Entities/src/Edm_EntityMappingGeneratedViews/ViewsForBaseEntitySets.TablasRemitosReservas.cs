#pragma warning disable 1591

namespace Edm_EntityMappingGeneratedViews
{
    using System.Data.Common;
    using System.Data.Metadata.Edm;
    using System.Data.Mapping;
    using System.Collections.Generic;
    
    public sealed partial class ViewsForBaseEntitySets4FBBF0CF202E42C60E8930949E8160AB2E5D7F6EC3DA121E17BFA128EC8CC087 : EntityViewContainer
    {
        /// <summary>
        /// Builds the view for the Remito_Linea store set from RemitoLineaSet. The inner SELECT
        /// renames each conceptual property to a bracketed alias of the form [Remito_Linea.Column].
        /// The outer SELECT VALUE then passes those aliases to the Remito_Linea type constructor.
        /// Entity SQL matches constructor arguments to the type's properties by position, so the
        /// outer list must follow the store type's property order. It must also name only aliases
        /// that the inner list defines.
        /// </summary>
        private KeyValuePair<string, string> GetView123()
        {
            // The initial capacity only presizes the buffer so the appends below can avoid
            // regrowth when the text fits. If the text is longer, StringBuilder enlarges itself,
            // so this number affects allocation and never the resulting string.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(2900);
            // Fragments are cut at fixed widths rather than at token boundaries, so names run
            // across appends, for example Remi followed by to_Linea. The pieces form valid Entity
            // SQL only when appended in this exact order. Any edit must keep the joined text
            // intact rather than each fragment on its own.
            builder.Append("\r\n    SELECT VALUE -- Constructing Remito_Linea\r\n        [MileLioModel.Store.Remi");
            builder.Append("to_Linea](T1.[Remito_Linea.ID_REMITO_LINEA], T1.[Remito_Linea.ID_Documento], T1.");
            builder.Append("[Remito_Linea.ID_SKU_Empresa], T1.[Remito_Linea.Cantidad_Enviar], T1.[Remito_Lin");
            builder.Append("ea.Cantidad_Recibida], T1.[Remito_Linea.Cantidad_No_Encontrada], T1.[Remito_Line");
            builder.Append("a.ID_usuario_confirmacion], T1.[Remito_Linea.ID_Pedido_SKU_Abastece], T1.[Remito");
            builder.Append("_Linea.Precio_Unitario], T1.[Remito_Linea.Impuestos], T1.[Remito_Linea.Comentari");
            builder.Append("o], T1.[Remito_Linea.Precio_Manual], T1.[Remito_Linea.Precio_Unitario_Lista], T1");
            builder.Append(".[Remito_Linea.Es_Saldo], T1.[Remito_Linea.Costo_SKU], T1.[Remito_Linea.Usr_Crea");
            builder.Append("cion], T1.[Remito_Linea.Fecha_Creacion], T1.[Remito_Linea.Usr_Modificacion], T1.");
            builder.Append("[Remito_Linea.Fecha_Modificacion], T1.[Remito_Linea.Row_Version], T1.[Remito_Lin");
            builder.Append("ea.Dato1], T1.[Remito_Linea.Dato2], T1.[Remito_Linea.Dato3], T1.[Remito_Linea.Da");
            builder.Append("to4], T1.[Remito_Linea.Dato5], T1.[Remito_Linea.Dato6], T1.[Remito_Linea.Texto_L");
            // The closing parenthesis ends the constructor argument list. The FROM subquery that
            // starts here must produce every T1 alias that list reads.
            builder.Append("ote], T1.[Remito_Linea.Descuento1], T1.[Remito_Linea.Descuento2])\r\n    FROM (\r\n ");
            builder.Append("       SELECT \r\n            T.IDRemitoLinea AS [Remito_Linea.ID_REMITO_LINEA], \r");
            // The store column ID_Documento is filled from the conceptual property IDRemito, not
            // from a property with a matching name. For example, an entity with IDRemito = 7
            // yields a Remito_Linea row whose ID_Documento is 7.
            builder.Append("\n            T.IDRemito AS [Remito_Linea.ID_Documento], \r\n            T.IDSKUEmp");
            builder.Append("resa AS [Remito_Linea.ID_SKU_Empresa], \r\n            T.CantidadEnviar AS [Remito");
            builder.Append("_Linea.Cantidad_Enviar], \r\n            T.CantidadRecibida AS [Remito_Linea.Canti");
            builder.Append("dad_Recibida], \r\n            T.CantidadNoEncontrada AS [Remito_Linea.Cantidad_No");
            builder.Append("_Encontrada], \r\n            T.IDUsuarioConfirmacion AS [Remito_Linea.ID_usuario_");
            builder.Append("confirmacion], \r\n            T.IDPedidoSKUAbastece AS [Remito_Linea.ID_Pedido_SK");
            builder.Append("U_Abastece], \r\n            T.PrecioUnitario AS [Remito_Linea.Precio_Unitario], \r");
            builder.Append("\n            T.Impuestos AS [Remito_Linea.Impuestos], \r\n            T.Comentario");
            builder.Append(" AS [Remito_Linea.Comentario], \r\n            T.PrecioManual AS [Remito_Linea.Pre");
            builder.Append("cio_Manual], \r\n            T.PrecioUnitarioLista AS [Remito_Linea.Precio_Unitari");
            builder.Append("o_Lista], \r\n            T.EsSaldo AS [Remito_Linea.Es_Saldo], \r\n            T.Co");
            builder.Append("stoSKU AS [Remito_Linea.Costo_SKU], \r\n            T.UsrCreacion AS [Remito_Linea");
            builder.Append(".Usr_Creacion], \r\n            T.FechaCreacion AS [Remito_Linea.Fecha_Creacion], ");
            builder.Append("\r\n            T.UsrModificacion AS [Remito_Linea.Usr_Modificacion], \r\n          ");
            builder.Append("  T.FechaModificacion AS [Remito_Linea.Fecha_Modificacion], \r\n            T.RowV");
            builder.Append("ersion AS [Remito_Linea.Row_Version], \r\n            T.Dato1 AS [Remito_Linea.Dat");
            builder.Append("o1], \r\n            T.Dato2 AS [Remito_Linea.Dato2], \r\n            T.Dato3 AS [Re");
            builder.Append("mito_Linea.Dato3], \r\n            T.Dato4 AS [Remito_Linea.Dato4], \r\n            ");
            builder.Append("T.Dato5 AS [Remito_Linea.Dato5], \r\n            T.Dato6 AS [Remito_Linea.Dato6], ");
            builder.Append("\r\n            T.TextoLote AS [Remito_Linea.Texto_Lote], \r\n            T.Descuent");
            builder.Append("o1 AS [Remito_Linea.Descuento1], \r\n            T.Descuento2 AS [Remito_Linea.Des");
            // The subquery reads RemitoLineaSet with no WHERE clause, so each entity in that set
            // yields one Remito_Linea row.
            builder.Append("cuento2], \r\n            True AS _from0\r\n        FROM MileLioEntities.RemitoLineaS");
            builder.Append("et AS T\r\n    ) AS T1");
            // The key uses the Container.Set form and names the same Remito_Linea set that the
            // text constructs. Keeping the two aligned is what ties this query to its store set.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Remito_Linea", builder.ToString());
        }

        /// <summary>
        /// Builds the view for Remito_Linea_UF as one string literal instead of a builder. The
        /// returned pair has the same shape as the builder-based views, so the choice does not
        /// affect callers.
        /// </summary>
        private KeyValuePair<string, string> GetView124()
        {
            // This view maps the conceptual IDRemitoLinea to ID_Remito_Linea, while the
            // Remito_Linea view uses ID_REMITO_LINEA for its own key. Aliases must be spelled
            // identically in the inner and outer SELECT of the same query, casing included, so
            // copy them from this text rather than from a sibling view.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Remito_Linea_UF", "\r\n    SELECT VALUE -- Constructing Remito_Linea_UF\r\n        [MileLioModel.Store.Remito_Linea_UF](T1.[Remito_Linea_UF.ID_Remito_Linea], T1.[Remito_Linea_UF.ID_Unidad_Fisica], T1.[Remito_Linea_UF.Enviada], T1.[Remito_Linea_UF.Recibida], T1.[Remito_Linea_UF.Usr_Creacion], T1.[Remito_Linea_UF.Fecha_Creacion], T1.[Remito_Linea_UF.Usr_Modificacion], T1.[Remito_Linea_UF.Fecha_Modificacion], T1.[Remito_Linea_UF.Row_Version])\r\n    FROM (\r\n        SELECT \r\n            T.IDRemitoLinea AS [Remito_Linea_UF.ID_Remito_Linea], \r\n            T.IDUnidadFisica AS [Remito_Linea_UF.ID_Unidad_Fisica], \r\n            T.Enviada AS [Remito_Linea_UF.Enviada], \r\n            T.Recibida AS [Remito_Linea_UF.Recibida], \r\n            T.UsrCreacion AS [Remito_Linea_UF.Usr_Creacion], \r\n            T.FechaCreacion AS [Remito_Linea_UF.Fecha_Creacion], \r\n            T.UsrModificacion AS [Remito_Linea_UF.Usr_Modificacion], \r\n            T.FechaModificacion AS [Remito_Linea_UF.Fecha_Modificacion], \r\n            T.RowVersion AS [Remito_Linea_UF.Row_Version], \r\n            True AS _from0\r\n        FROM MileLioEntities.RemitoLineaUFSet AS T\r\n    ) AS T1");
        }

        /// <summary>
        /// Builds the view for Reporte_Layout from ReporteLayoutSet. It follows the same pattern:
        /// identifier, descriptive columns, owning user, audit columns, Row_Version, then Dato1
        /// through Dato6.
        /// </summary>
        private KeyValuePair<string, string> GetView125()
        {
            // The store column Tipo is read from the conceptual property tTipo, so renaming either
            // side requires updating this alias pair. The Layout column is copied unchanged, with
            // no transformation in the query.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Reporte_Layout", "\r\n    SELECT VALUE -- Constructing Reporte_Layout\r\n        [MileLioModel.Store.Reporte_Layout](T1.[Reporte_Layout.ID_Reporte_Layout], T1.[Reporte_Layout.Nombre], T1.[Reporte_Layout.Tipo], T1.[Reporte_Layout.Layout], T1.[Reporte_Layout.ID_Usuario], T1.[Reporte_Layout.Usr_Creacion], T1.[Reporte_Layout.Fecha_Creacion], T1.[Reporte_Layout.Usr_Modificacion], T1.[Reporte_Layout.Fecha_Modificacion], T1.[Reporte_Layout.Row_Version], T1.[Reporte_Layout.Dato1], T1.[Reporte_Layout.Dato2], T1.[Reporte_Layout.Dato3], T1.[Reporte_Layout.Dato4], T1.[Reporte_Layout.Dato5], T1.[Reporte_Layout.Dato6])\r\n    FROM (\r\n        SELECT \r\n            T.IDReporteLayout AS [Reporte_Layout.ID_Reporte_Layout], \r\n            T.Nombre AS [Reporte_Layout.Nombre], \r\n            T.tTipo AS [Reporte_Layout.Tipo], \r\n            T.Layout AS [Reporte_Layout.Layout], \r\n            T.IDUsuario AS [Reporte_Layout.ID_Usuario], \r\n            T.UsrCreacion AS [Reporte_Layout.Usr_Creacion], \r\n            T.FechaCreacion AS [Reporte_Layout.Fecha_Creacion], \r\n            T.UsrModificacion AS [Reporte_Layout.Usr_Modificacion], \r\n            T.FechaModificacion AS [Reporte_Layout.Fecha_Modificacion], \r\n            T.RowVersion AS [Reporte_Layout.Row_Version], \r\n            T.Dato1 AS [Reporte_Layout.Dato1], \r\n            T.Dato2 AS [Reporte_Layout.Dato2], \r\n            T.Dato3 AS [Reporte_Layout.Dato3], \r\n            T.Dato4 AS [Reporte_Layout.Dato4], \r\n            T.Dato5 AS [Reporte_Layout.Dato5], \r\n            T.Dato6 AS [Reporte_Layout.Dato6], \r\n            True AS _from0\r\n        FROM MileLioEntities.ReporteLayoutSet AS T\r\n    ) AS T1");
        }

        /// <summary>
        /// Builds the view for Reserva_Mercaderia from ReservaMercaderiaSet. It carries the client,
        /// the origin and destination sucursal, and the related remito as plain identifier columns.
        /// </summary>
        private KeyValuePair<string, string> GetView126()
        {
            // As with the other builders, the capacity is only a presize. A longer text still
            // appends correctly, at the cost of the builder growing.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(2127);
            // The constructor list starts here and is split across appends at arbitrary character
            // positions, for example Stor followed by e.Reserva_Mercaderia. Edit the joined text,
            // not individual fragments.
            builder.Append("\r\n    SELECT VALUE -- Constructing Reserva_Mercaderia\r\n        [MileLioModel.Stor");
            builder.Append("e.Reserva_Mercaderia](T1.[Reserva_Mercaderia.ID_Reserva_Mercaderia], T1.[Reserva");
            builder.Append("_Mercaderia.Fecha], T1.[Reserva_Mercaderia.Comentarios], T1.[Reserva_Mercaderia.");
            builder.Append("Vigente], T1.[Reserva_Mercaderia.ID_Cliente], T1.[Reserva_Mercaderia.ID_Sucursal");
            builder.Append("_Destino], T1.[Reserva_Mercaderia.ID_Sucursal_Origen], T1.[Reserva_Mercaderia.ID");
            builder.Append("_Remito], T1.[Reserva_Mercaderia.Usr_Creacion], T1.[Reserva_Mercaderia.Fecha_Cre");
            builder.Append("acion], T1.[Reserva_Mercaderia.Usr_Modificacion], T1.[Reserva_Mercaderia.Fecha_M");
            builder.Append("odificacion], T1.[Reserva_Mercaderia.Row_Version], T1.[Reserva_Mercaderia.Dato1]");
            builder.Append(", T1.[Reserva_Mercaderia.Dato2], T1.[Reserva_Mercaderia.Dato3], T1.[Reserva_Merc");
            builder.Append("aderia.Dato4], T1.[Reserva_Mercaderia.Dato5], T1.[Reserva_Mercaderia.Dato6])\r\n  ");
            builder.Append("  FROM (\r\n        SELECT \r\n            T.IDReservaMercaderia AS [Reserva_Mercade");
            builder.Append("ria.ID_Reserva_Mercaderia], \r\n            T.Fecha AS [Reserva_Mercaderia.Fecha],");
            builder.Append(" \r\n            T.Comentarios AS [Reserva_Mercaderia.Comentarios], \r\n            ");
            builder.Append("T.Vigente AS [Reserva_Mercaderia.Vigente], \r\n            T.IDCliente AS [Reserva");
            // ID_Sucursal_Destino and ID_Sucursal_Origen appear in the same relative order here
            // and in the constructor list. Swapping them in only one list would exchange origin
            // and destination in every row.
            builder.Append("_Mercaderia.ID_Cliente], \r\n            T.IDSucursalDestino AS [Reserva_Mercaderi");
            builder.Append("a.ID_Sucursal_Destino], \r\n            T.IDSucursalOrigen AS [Reserva_Mercaderia.");
            // ID_Remito is filled from T.IDRemito. This is the same conceptual property name that
            // fills ID_Documento in the Remito_Linea view, even though the store column names
            // differ.
            builder.Append("ID_Sucursal_Origen], \r\n            T.IDRemito AS [Reserva_Mercaderia.ID_Remito],");
            builder.Append(" \r\n            T.UsrCreacion AS [Reserva_Mercaderia.Usr_Creacion], \r\n           ");
            builder.Append(" T.FechaCreacion AS [Reserva_Mercaderia.Fecha_Creacion], \r\n            T.UsrModi");
            builder.Append("ficacion AS [Reserva_Mercaderia.Usr_Modificacion], \r\n            T.FechaModifica");
            builder.Append("cion AS [Reserva_Mercaderia.Fecha_Modificacion], \r\n            T.RowVersion AS [");
            builder.Append("Reserva_Mercaderia.Row_Version], \r\n            T.Dato1 AS [Reserva_Mercaderia.Da");
            builder.Append("to1], \r\n            T.Dato2 AS [Reserva_Mercaderia.Dato2], \r\n            T.Dato3");
            builder.Append(" AS [Reserva_Mercaderia.Dato3], \r\n            T.Dato4 AS [Reserva_Mercaderia.Dat");
            builder.Append("o4], \r\n            T.Dato5 AS [Reserva_Mercaderia.Dato5], \r\n            T.Dato6 ");
            builder.Append("AS [Reserva_Mercaderia.Dato6], \r\n            True AS _from0\r\n        FROM MileLio");
            builder.Append("Entities.ReservaMercaderiaSet AS T\r\n    ) AS T1");
            // The key names the Reserva_Mercaderia store set that the text builds.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Reserva_Mercaderia", builder.ToString());
        }

        /// <summary>
        /// Builds the view for Reserva_Mercaderia_SKU from ReservaMercaderiaSKUSet. Besides its own
        /// key, each row copies four references: the parent Reserva_Mercaderia, the SKU_Empresa,
        /// the Unidad_Fisica and the Remito_Linea. Each goes to the store column of the same
        /// meaning.
        /// </summary>
        private KeyValuePair<string, string> GetView127()
        {
            // This capacity is a presize only and has no effect on the text produced.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(2130);
            builder.Append("\r\n    SELECT VALUE -- Constructing Reserva_Mercaderia_SKU\r\n        [MileLioModel.");
            builder.Append("Store.Reserva_Mercaderia_SKU](T1.[Reserva_Mercaderia_SKU.ID_Reserva_Mercaderia_S");
            builder.Append("KU], T1.[Reserva_Mercaderia_SKU.ID_Reserva_Mercaderia], T1.[Reserva_Mercaderia_S");
            builder.Append("KU.Cantidad], T1.[Reserva_Mercaderia_SKU.ID_SKU_Empresa], T1.[Reserva_Mercaderia");
            // ID_Unidad_Fisica and ID_Remito_Linea are adjacent and come from IDUnidadFisica and
            // IDRemitoLinea. Because the constructor is positional, both lists must keep them in
            // this order.
            builder.Append("_SKU.ID_Unidad_Fisica], T1.[Reserva_Mercaderia_SKU.ID_Remito_Linea], T1.[Reserva");
            builder.Append("_Mercaderia_SKU.Usr_Creacion], T1.[Reserva_Mercaderia_SKU.Fecha_Creacion], T1.[R");
            builder.Append("eserva_Mercaderia_SKU.Usr_Modificacion], T1.[Reserva_Mercaderia_SKU.Fecha_Modifi");
            builder.Append("cacion], T1.[Reserva_Mercaderia_SKU.Row_Version], T1.[Reserva_Mercaderia_SKU.Dat");
            builder.Append("o1], T1.[Reserva_Mercaderia_SKU.Dato2], T1.[Reserva_Mercaderia_SKU.Dato3], T1.[R");
            builder.Append("eserva_Mercaderia_SKU.Dato4], T1.[Reserva_Mercaderia_SKU.Dato5], T1.[Reserva_Mer");
            builder.Append("caderia_SKU.Dato6])\r\n    FROM (\r\n        SELECT \r\n            T.IDReservaMercade");
            builder.Append("riaSKU AS [Reserva_Mercaderia_SKU.ID_Reserva_Mercaderia_SKU], \r\n            T.ID");
            builder.Append("ReservaMercaderia AS [Reserva_Mercaderia_SKU.ID_Reserva_Mercaderia], \r\n         ");
            builder.Append("   T.Cantidad AS [Reserva_Mercaderia_SKU.Cantidad], \r\n            T.IDSKUEmpresa");
            builder.Append(" AS [Reserva_Mercaderia_SKU.ID_SKU_Empresa], \r\n            T.IDUnidadFisica AS [");
            builder.Append("Reserva_Mercaderia_SKU.ID_Unidad_Fisica], \r\n            T.IDRemitoLinea AS [Rese");
            builder.Append("rva_Mercaderia_SKU.ID_Remito_Linea], \r\n            T.UsrCreacion AS [Reserva_Mer");
            builder.Append("caderia_SKU.Usr_Creacion], \r\n            T.FechaCreacion AS [Reserva_Mercaderia_");
            builder.Append("SKU.Fecha_Creacion], \r\n            T.UsrModificacion AS [Reserva_Mercaderia_SKU.");
            builder.Append("Usr_Modificacion], \r\n            T.FechaModificacion AS [Reserva_Mercaderia_SKU.");
            builder.Append("Fecha_Modificacion], \r\n            T.RowVersion AS [Reserva_Mercaderia_SKU.Row_V");
            builder.Append("ersion], \r\n            T.Dato1 AS [Reserva_Mercaderia_SKU.Dato1], \r\n            ");
            builder.Append("T.Dato2 AS [Reserva_Mercaderia_SKU.Dato2], \r\n            T.Dato3 AS [Reserva_Mer");
            builder.Append("caderia_SKU.Dato3], \r\n            T.Dato4 AS [Reserva_Mercaderia_SKU.Dato4], \r\n ");
            builder.Append("           T.Dato5 AS [Reserva_Mercaderia_SKU.Dato5], \r\n            T.Dato6 AS [");
            builder.Append("Reserva_Mercaderia_SKU.Dato6], \r\n            True AS _from0\r\n        FROM MileLio");
            builder.Append("Entities.ReservaMercaderiaSKUSet AS T\r\n    ) AS T1");
            // The key names the Reserva_Mercaderia_SKU store set that the text builds.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Reserva_Mercaderia_SKU", builder.ToString());
        }

        /// <summary>
        /// Builds the view for Restriccion_Acceso_Usuario from RestriccionAccesoUsuarioSet. Each
        /// row holds a day, an enabled value, entry and exit hours and the user identifier,
        /// followed by the usual audit and Dato columns.
        /// </summary>
        private KeyValuePair<string, string> GetView128()
        {
            // This capacity is a presize only, and the text is correct whether or not it fits.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(2212);
            builder.Append("\r\n    SELECT VALUE -- Constructing Restriccion_Acceso_Usuario\r\n        [MileLioMo");
            builder.Append("del.Store.Restriccion_Acceso_Usuario](T1.[Restriccion_Acceso_Usuario.ID_Restricc");
            builder.Append("ion_Acceso_Usuario], T1.[Restriccion_Acceso_Usuario.Dia], T1.[Restriccion_Acceso");
            builder.Append("_Usuario.Habilitado], T1.[Restriccion_Acceso_Usuario.Hora_Entrada], T1.[Restricc");
            builder.Append("ion_Acceso_Usuario.Hora_Salida], T1.[Restriccion_Acceso_Usuario.ID_Usuario], T1.");
            builder.Append("[Restriccion_Acceso_Usuario.Usr_Creacion], T1.[Restriccion_Acceso_Usuario.Fecha_");
            builder.Append("Creacion], T1.[Restriccion_Acceso_Usuario.Usr_Modificacion], T1.[Restriccion_Acc");
            builder.Append("eso_Usuario.Fecha_Modificacion], T1.[Restriccion_Acceso_Usuario.Row_Version], T1");
            builder.Append(".[Restriccion_Acceso_Usuario.Dato1], T1.[Restriccion_Acceso_Usuario.Dato2], T1.[");
            builder.Append("Restriccion_Acceso_Usuario.Dato3], T1.[Restriccion_Acceso_Usuario.Dato4], T1.[Re");
            builder.Append("striccion_Acceso_Usuario.Dato5], T1.[Restriccion_Acceso_Usuario.Dato6])\r\n    FRO");
            builder.Append("M (\r\n        SELECT \r\n            T.IDRestriccionAccesoUsuario AS [Restriccion_A");
            // The store column Dia is read from the conceptual property tDia. This is a prefixed
            // source name, like tTipo in the Reporte_Layout view, so a rename must update this
            // alias pair.
            builder.Append("cceso_Usuario.ID_Restriccion_Acceso_Usuario], \r\n            T.tDia AS [Restricci");
            builder.Append("on_Acceso_Usuario.Dia], \r\n            T.Habilitado AS [Restriccion_Acceso_Usuari");
            // Hora_Entrada and Hora_Salida keep the same relative order here as in the constructor
            // list. Reordering them in only one place would swap entry and exit times.
            builder.Append("o.Habilitado], \r\n            T.HoraEntrada AS [Restriccion_Acceso_Usuario.Hora_E");
            builder.Append("ntrada], \r\n            T.HoraSalida AS [Restriccion_Acceso_Usuario.Hora_Salida],");
            builder.Append(" \r\n            T.IDUsuario AS [Restriccion_Acceso_Usuario.ID_Usuario], \r\n       ");
            builder.Append("     T.UsrCreacion AS [Restriccion_Acceso_Usuario.Usr_Creacion], \r\n            T");
            builder.Append(".FechaCreacion AS [Restriccion_Acceso_Usuario.Fecha_Creacion], \r\n            T.U");
            builder.Append("srModificacion AS [Restriccion_Acceso_Usuario.Usr_Modificacion], \r\n            T");
            builder.Append(".FechaModificacion AS [Restriccion_Acceso_Usuario.Fecha_Modificacion], \r\n       ");
            builder.Append("     T.RowVersion AS [Restriccion_Acceso_Usuario.Row_Version], \r\n            T.D");
            builder.Append("ato1 AS [Restriccion_Acceso_Usuario.Dato1], \r\n            T.Dato2 AS [Restriccio");
            builder.Append("n_Acceso_Usuario.Dato2], \r\n            T.Dato3 AS [Restriccion_Acceso_Usuario.Da");
            builder.Append("to3], \r\n            T.Dato4 AS [Restriccion_Acceso_Usuario.Dato4], \r\n           ");
            builder.Append(" T.Dato5 AS [Restriccion_Acceso_Usuario.Dato5], \r\n            T.Dato6 AS [Restri");
            builder.Append("ccion_Acceso_Usuario.Dato6], \r\n            True AS _from0\r\n        FROM MileLioEn");
            builder.Append("tities.RestriccionAccesoUsuarioSet AS T\r\n    ) AS T1");
            // The key names the Restriccion_Acceso_Usuario store set that the text builds.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Restriccion_Acceso_Usuario", builder.ToString());
        }

        /// <summary>
        /// Builds the view for Resumen_Stock_Actual from ResumenStockActualSet.
        /// </summary>
        private KeyValuePair<string, string> GetView129()
        {
            // Only three columns are projected: ID_SKU_Empresa, Cant_Actual and ID_Sucursal. There
            // are no audit, Row_Version or Dato columns, so the constructor list has just those
            // three positions.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Resumen_Stock_Actual", "\r\n    SELECT VALUE -- Constructing Resumen_Stock_Actual\r\n        [MileLioModel.Store.Resumen_Stock_Actual](T1.[Resumen_Stock_Actual.ID_SKU_Empresa], T1.[Resumen_Stock_Actual.Cant_Actual], T1.[Resumen_Stock_Actual.ID_Sucursal])\r\n    FROM (\r\n        SELECT \r\n            T.IDSKUEmpresa AS [Resumen_Stock_Actual.ID_SKU_Empresa], \r\n            T.CantActual AS [Resumen_Stock_Actual.Cant_Actual], \r\n            T.IDSucursal AS [Resumen_Stock_Actual.ID_Sucursal], \r\n            True AS _from0\r\n        FROM MileLioEntities.ResumenStockActualSet AS T\r\n    ) AS T1");
        }

        /// <summary>
        /// Builds the view for Rol from RolSet.
        /// </summary>
        private KeyValuePair<string, string> GetView130()
        {
            // Nombre, Descripcion and Dato1 through Dato6 use plain aliases such as Rol_Nombre,
            // while the other columns use bracketed dotted aliases such as [Rol.ID_Rol]. Both are
            // ordinary column names inside the subquery. The outer list must use exactly the form
            // the inner list assigns, brackets included where the alias contains a dot.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Rol", "\r\n    SELECT VALUE -- Constructing Rol\r\n        [MileLioModel.Store.Rol](T1.[Rol.ID_Rol], T1.Rol_Nombre, T1.Rol_Descripcion, T1.[Rol.Usr_Creacion], T1.[Rol.Fecha_Creacion], T1.[Rol.Usr_Modificacion], T1.[Rol.Fecha_Modificacion], T1.[Rol.Row_Version], T1.Rol_Dato1, T1.Rol_Dato2, T1.Rol_Dato3, T1.Rol_Dato4, T1.Rol_Dato5, T1.Rol_Dato6)\r\n    FROM (\r\n        SELECT \r\n            T.IDRol AS [Rol.ID_Rol], \r\n            T.Nombre AS Rol_Nombre, \r\n            T.Descripcion AS Rol_Descripcion, \r\n            T.UsrCreacion AS [Rol.Usr_Creacion], \r\n            T.FechaCreacion AS [Rol.Fecha_Creacion], \r\n            T.UsrModificacion AS [Rol.Usr_Modificacion], \r\n            T.FechaModificacion AS [Rol.Fecha_Modificacion], \r\n            T.RowVersion AS [Rol.Row_Version], \r\n            T.Dato1 AS Rol_Dato1, \r\n            T.Dato2 AS Rol_Dato2, \r\n            T.Dato3 AS Rol_Dato3, \r\n            T.Dato4 AS Rol_Dato4, \r\n            T.Dato5 AS Rol_Dato5, \r\n            T.Dato6 AS Rol_Dato6, \r\n            True AS _from0\r\n        FROM MileLioEntities.RolSet AS T\r\n    ) AS T1");
        }

        /// <summary>
        /// Builds the view for SKU from SKUSet. It mixes bracketed aliases for identifiers and
        /// audit columns with plain SKU_ aliases for the Dato columns and Borrado.
        /// </summary>
        private KeyValuePair<string, string> GetView131()
        {
            // Borrado and ID_Temporada come after Dato6, as the next-to-last and last constructor
            // arguments. The position, not the alias, decides which store property receives each
            // value, so new columns must be placed where the store type declares them.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.SKU", "\r\n    SELECT VALUE -- Constructing SKU\r\n        [MileLioModel.Store.SKU](T1.[SKU.ID_SKU], T1.[SKU.Contabiliza_Stock], T1.[SKU.ID_Talle], T1.[SKU.ID_Producto], T1.[SKU.Usr_Creacion], T1.[SKU.Fecha_Creacion], T1.[SKU.Usr_Modificacion], T1.[SKU.Fecha_Modificacion], T1.[SKU.Row_Version], T1.SKU_Dato1, T1.SKU_Dato2, T1.SKU_Dato3, T1.SKU_Dato4, T1.SKU_Dato5, T1.SKU_Dato6, T1.SKU_Borrado, T1.[SKU.ID_Temporada])\r\n    FROM (\r\n        SELECT \r\n            T.IDSKU AS [SKU.ID_SKU], \r\n            T.ContabilizaStock AS [SKU.Contabiliza_Stock], \r\n            T.IDTalle AS [SKU.ID_Talle], \r\n            T.IDProducto AS [SKU.ID_Producto], \r\n            T.UsrCreacion AS [SKU.Usr_Creacion], \r\n            T.FechaCreacion AS [SKU.Fecha_Creacion], \r\n            T.UsrModificacion AS [SKU.Usr_Modificacion], \r\n            T.FechaModificacion AS [SKU.Fecha_Modificacion], \r\n            T.RowVersion AS [SKU.Row_Version], \r\n            T.Dato1 AS SKU_Dato1, \r\n            T.Dato2 AS SKU_Dato2, \r\n            T.Dato3 AS SKU_Dato3, \r\n            T.Dato4 AS SKU_Dato4, \r\n            T.Dato5 AS SKU_Dato5, \r\n            T.Dato6 AS SKU_Dato6, \r\n            T.Borrado AS SKU_Borrado, \r\n            T.IDTemporada AS [SKU.ID_Temporada], \r\n            True AS _from0\r\n        FROM MileLioEntities.SKUSet AS T\r\n    ) AS T1");
        }

        /// <summary>
        /// Builds the view for SKU_Componente from SKUComponenteSet. Each row links a composite
        /// item to one of its components, with a quantity.
        /// </summary>
        private KeyValuePair<string, string> GetView132()
        {
            // ID_Compuesto and ID_Componente come from IDCompuesto and IDComponente and are next
            // to each other in both lists. Swapping them in either list alone would reverse which
            // item is the composite and which is the component. ID_SKU_Empresa_Componente is
            // filled from IDSKUEmpresaComponente and is the first constructor argument.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.SKU_Componente", "\r\n    SELECT VALUE -- Constructing SKU_Componente\r\n        [MileLioModel.Store.SKU_Componente](T1.[SKU_Componente.ID_SKU_Empresa_Componente], T1.[SKU_Componente.ID_Compuesto], T1.[SKU_Componente.ID_Componente], T1.[SKU_Componente.Cantidad], T1.[SKU_Componente.Usr_Creacion], T1.[SKU_Componente.Fecha_Creacion], T1.[SKU_Componente.Usr_Modificacion], T1.[SKU_Componente.Fecha_Modificacion], T1.[SKU_Componente.Row_Version], T1.[SKU_Componente.Dato1], T1.[SKU_Componente.Dato2], T1.[SKU_Componente.Dato3], T1.[SKU_Componente.Dato4], T1.[SKU_Componente.Dato5], T1.[SKU_Componente.Dato6])\r\n    FROM (\r\n        SELECT \r\n            T.IDSKUEmpresaComponente AS [SKU_Componente.ID_SKU_Empresa_Componente], \r\n            T.IDCompuesto AS [SKU_Componente.ID_Compuesto], \r\n            T.IDComponente AS [SKU_Componente.ID_Componente], \r\n            T.Cantidad AS [SKU_Componente.Cantidad], \r\n            T.UsrCreacion AS [SKU_Componente.Usr_Creacion], \r\n            T.FechaCreacion AS [SKU_Componente.Fecha_Creacion], \r\n            T.UsrModificacion AS [SKU_Componente.Usr_Modificacion], \r\n            T.FechaModificacion AS [SKU_Componente.Fecha_Modificacion], \r\n            T.RowVersion AS [SKU_Componente.Row_Version], \r\n            T.Dato1 AS [SKU_Componente.Dato1], \r\n            T.Dato2 AS [SKU_Componente.Dato2], \r\n            T.Dato3 AS [SKU_Componente.Dato3], \r\n            T.Dato4 AS [SKU_Componente.Dato4], \r\n            T.Dato5 AS [SKU_Componente.Dato5], \r\n            T.Dato6 AS [SKU_Componente.Dato6], \r\n            True AS _from0\r\n        FROM MileLioEntities.SKUComponenteSet AS T\r\n    ) AS T1");
        }
    }
}

#pragma warning restore 1591
