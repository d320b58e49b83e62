/*
 * Supplies Entity SQL text that expresses several store entity sets (Arqueo_Caja,
 * Arqueo_Valor_Caja, Asunto_Cliente, Asunto_Cliente_Evento, Banco, Caja, Calidad,
 * Campana_Publicitaria, Carton) in terms of the matching conceptual sets in MileLioEntities. Each
 * private GetViewN method returns a pair: the key is the store set qualified by
 * MileLioModelStoreContainer, and the value is a SELECT VALUE query. In that query an inner SELECT
 * reads MileLioEntities.XSet and renames each conceptual property to a store-side alias, and the
 * outer part passes those aliases to the MileLioModel.Store type constructor. The methods share no
 * state, so they can be called in any order, and each call builds a new string.
 */
namespace Edm_EntityMappingGeneratedViews
{
    using System;
    using System.Collections.Generic;
    using System.Data.Mapping;
    using System.Text;
    
    public sealed partial class ViewsForBaseEntitySets4FBBF0CF202E42C60E8930949E8160AB2E5D7F6EC3DA121E17BFA128EC8CC087 : EntityViewContainer
    {
        /// <summary>
        /// Returns the view for the Arqueo_Caja store set, built from ArqueoCajaSet. The key is the
        /// container-qualified set name, so the key and the set in the FROM clause must name the
        /// same table. If either is changed without the other, the key would point at a query for
        /// the wrong set.
        /// </summary>
        private KeyValuePair<string, string> GetView2()
        {
            // The capacity argument only sizes the builder's first buffer. A longer query still
            // appends correctly because the builder grows, so this number does not need to match
            // the text length exactly.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(2895);
            // The literal pieces joined with + form one constant string, so Append runs once.
            // Entity SQL type constructor arguments are positional, so the T1 list must follow the
            // declared property order of MileLioModel.Store.Arqueo_Caja. Several renames are not
            // one-to-one by spelling: T.tTipoArqueo feeds Tipo_Arqueo, T.IDUsuarioResponsable
            // feeds ID_USR_RESPONSABLE, and T.FechaPasajeContabilidad feeds Fecha_Pasaje_Cont. The
            // accented property T.[ComentariosAuditoría] keeps the accent in its alias, so an edit
            // must keep that exact spelling on both sides.
            builder.Append("\r\n    SELECT VALUE -- Constructing Arqueo_Caja\r\n        [MileLioModel.Stor" +
                    "e.Arqueo_Caja](T1.[Arqueo_Caja.ID_Arqueo_Caja], T1.[Arqueo_Caja.Fecha], T1.[A" +
                    "rqueo_Caja.Monto_Diferencia], T1.[Arqueo_Caja.Tipo_Arqueo], T1.[Arqueo_Caja.I" +
                    "D_Caja], T1.[Arqueo_Caja.Comentarios], T1.[Arqueo_Caja.ID_USR_RESPONSABLE], T1" +
                    ".[Arqueo_Caja.ID_Apertura_Caja], T1.[Arqueo_Caja.Fecha_Pasaje_Cont], T1.[Arqu" +
                    "eo_Caja.ACTIVE_FOR_REPLICATION], T1.[Arqueo_Caja.Usr_Creacion], T1.[Arqueo_Caja" +
                    ".Fecha_Creacion], T1.[Arqueo_Caja.Usr_Modificacion], T1.[Arqueo_Caja.Fecha_Modif" +
                    "icacion], T1.[Arqueo_Caja.Row_Version], T1.[Arqueo_Caja.Dato1], T1.[Arqueo_Caja" +
                    ".Dato2], T1.[Arqueo_Caja.Dato3], T1.[Arqueo_Caja.Dato4], T1.[Arqueo_Caja.Dato5]" +
                    ", T1.[Arqueo_Caja.Dato6], T1.[Arqueo_Caja.Fecha_Entrega], T1.[Arqueo_Caja.Comen" +
                    "tarios_Entrega], T1.[Arqueo_Caja.Estado_Auditoria], T1.[Arqueo_Caja.Comentarios" +
                    "_Auditoría], T1.[Arqueo_Caja.ID_Usuario_Auditoria], T1.[Arqueo_Caja.Total_Venta" +
                    "s_ML], T1.[Arqueo_Caja.Serie_Interna], T1.[Arqueo_Caja.Numero_Interno])\r\n    FRO" +
                    "M (\r\n        SELECT \r\n            T.IDArqueoCaja AS [Arqueo_Caja.ID_Arqueo_Caj" +
                    "a], \r\n            T.Fecha AS [Arqueo_Caja.Fecha], \r\n            T.MontoD" +
                    "iferencia AS [Arqueo_Caja.Monto_Diferencia], \r\n            T.tTipoArqueo AS" +
                    " [Arqueo_Caja.Tipo_Arqueo], \r\n            T.IDCaja AS [Arqueo_Caja.ID_Caja], " +
                    "\r\n            T.Comentarios AS [Arqueo_Caja.Comentarios], \r\n            T.IDUsu" +
                    "arioResponsable AS [Arqueo_Caja.ID_USR_RESPONSABLE], \r\n            T.IDAperturaCaj" +
                    "a AS [Arqueo_Caja.ID_Apertura_Caja], \r\n            T.FechaPasajeContabilidad AS " +
                    "[Arqueo_Caja.Fecha_Pasaje_Cont], \r\n            T.ActiveForReplication AS [Arqueo" +
                    "_Caja.ACTIVE_FOR_REPLICATION], \r\n            T.UsrCreacion AS [Arqueo_Caja.Usr_C" +
                    "reacion], \r\n            T.FechaCreacion AS [Arqueo_Caja.Fecha_Creacion], \r\n    " +
                    "        T.UsrModificacion AS [Arqueo_Caja.Usr_Modificacion], \r\n            T.Fec" +
                    "haModificacion AS [Arqueo_Caja.Fecha_Modificacion], \r\n            T.RowVersion AS" +
                    " [Arqueo_Caja.Row_Version], \r\n            T.Dato1 AS [Arqueo_Caja.Dato1], \r\n       " +
                    "     T.Dato2 AS [Arqueo_Caja.Dato2], \r\n            T.Dato3 AS [Arqueo_Caja.Dato3" +
                    "], \r\n            T.Dato4 AS [Arqueo_Caja.Dato4], \r\n            T.Dato5 AS [Arqu" +
                    "eo_Caja.Dato5], \r\n            T.Dato6 AS [Arqueo_Caja.Dato6], \r\n            T.Fe" +
                    "chaEntrega AS [Arqueo_Caja.Fecha_Entrega], \r\n            T.ComentariosEntrega AS " +
                    "[Arqueo_Caja.Comentarios_Entrega], \r\n            T.tEstadoAuditoria AS [Arqueo_Caja" +
                    ".Estado_Auditoria], \r\n            T.[ComentariosAuditoría] AS [Arqueo_Caja.Comentarios" +
                    "_Auditoría], \r\n            T.IDUsuarioAuditoria AS [Arqueo_Caja.ID_Usuario_Audit" +
                    "oria], \r\n            T.TotalVentasML AS [Arqueo_Caja.Total_Ventas_ML], \r\n         " +
                    "   T.SerieInterna AS [Arqueo_Caja.Serie_Interna], \r\n            T.NumeroInterno" +
                    " AS [Arqueo_Caja.Numero_Interno], \r\n            True AS _from0\r\n        FROM MileLioEn" +
                    "tities.ArqueoCajaSet AS T\r\n    ) AS T1");
            // END: Constructing Arqueo_Caja
            
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Arqueo_Caja", builder.ToString());
        }
        /// <summary>
        /// Returns the view for the Arqueo_Valor_Caja store set, built from ArqueoValorCajaSet. It
        /// follows the same key and query shape as GetView2. The pair's key must stay identical to
        /// the store set name, because it is the only link between the returned text and its table.
        /// </summary>
        private KeyValuePair<string, string> GetView3()
        {
            // This presizes the builder for the query text and does not limit its length. A longer
            // string would still be appended in full.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(2643);
            // Each inner alias is bracketed, as in [Arqueo_Valor_Caja.Monto_Real], because the
            // alias contains a dot and would otherwise be read as a member access. Renames to
            // watch: T.tTipoValorArqueo feeds TipoValorArqueo, which has no underscore.
            // T.IDPlanPagos feeds ID_PLAN_PAGOS. T.IDTipoMovCajaManual feeds ID_TIP
            // O_MOV_CAJA_MANUAL across the string break. The ML amounts, MontoRealML and
            // MontoTeoricoML, are separate properties from MontoReal and MontoTeorico and must
            // stay in their own positions.
            builder.Append("\r\n    SELECT VALUE -- Constructing Arqueo_Valor_Caja\r\n        [MileLioModel.Stor" +
                    "e.Arqueo_Valor_Caja](T1.[Arqueo_Valor_Caja.ID_Valor_Caja], T1.[Arqueo_Valor_Caj" +
                    "a.Monto_Real], T1.[Arqueo_Valor_Caja.Monto_Teorico], T1.[Arqueo_Valor_Caja.ID_A" +
                    "rqueo_Caja], T1.[Arqueo_Valor_Caja.ID_Moneda], T1.[Arqueo_Valor_Caja.ID_Tipo_Me" +
                    "dio_Pago], T1.[Arqueo_Valor_Caja.TipoValorArqueo], T1.[Arqueo_Valor_Caja.Usr_Cr" +
                    "eacion], T1.[Arqueo_Valor_Caja.Fecha_Creacion], T1.[Arqueo_Valor_Caja.Usr_Modif" +
                    "icacion], T1.[Arqueo_Valor_Caja.Fecha_Modificacion], T1.[Arqueo_Valor_Caja.Row_V" +
                    "ersion], T1.[Arqueo_Valor_Caja.Dato1], T1.[Arqueo_Valor_Caja.Dato2], T1.[Arqueo" +
                    "_Valor_Caja.Dato3], T1.[Arqueo_Valor_Caja.Dato4], T1.[Arqueo_Valor_Caja.Dato5], " +
                    "T1.[Arqueo_Valor_Caja.Dato6], T1.[Arqueo_Valor_Caja.Nombre], T1.[Arqueo_Valor_Ca" +
                    "ja.ID_PLAN_PAGOS], T1.[Arqueo_Valor_Caja.ID_TIPO_MOV_CAJA_MANUAL], T1.[Arqueo_Val" +
                    "or_Caja.Monto_Real_ML], T1.[Arqueo_Valor_Caja.ID_Tipo_Doc_Vale], T1.[Arqueo_Valo" +
                    "r_Caja.Monto_Teorico_ML])\r\n    FROM (\r\n        SELECT \r\n            T.IDValorC" +
                    "aja AS [Arqueo_Valor_Caja.ID_Valor_Caja], \r\n            T.MontoReal AS [Arqueo_" +
                    "Valor_Caja.Monto_Real], \r\n            T.MontoTeorico AS [Arqueo_Valor_Caja.Monto" +
                    "_Teorico], \r\n            T.IDArqueoCaja AS [Arqueo_Valor_Caja.ID_Arqueo_Caja], " +
                    "\r\n            T.IDMoneda AS [Arqueo_Valor_Caja.ID_Moneda], \r\n            T.IDTip" +
                    "oMedioPago AS [Arqueo_Valor_Caja.ID_Tipo_Medio_Pago], \r\n            T.tTipoValorAr" +
                    "queo AS [Arqueo_Valor_Caja.TipoValorArqueo], \r\n            T.UsrCreacion AS [Arqu" +
                    "eo_Valor_Caja.Usr_Creacion], \r\n            T.FechaCreacion AS [Arqueo_Valor_Caja." +
                    "Fecha_Creacion], \r\n            T.UsrModificacion AS [Arqueo_Valor_Caja.Usr_Modificac" +
                    "ion], \r\n            T.FechaModificacion AS [Arqueo_Valor_Caja.Fecha_Modificacion]" +
                    ", \r\n            T.RowVersion AS [Arqueo_Valor_Caja.Row_Version], \r\n            T." +
                    "Dato1 AS [Arqueo_Valor_Caja.Dato1], \r\n            T.Dato2 AS [Arqueo_Valor_Caja." +
                    "Dato2], \r\n            T.Dato3 AS [Arqueo_Valor_Caja.Dato3], \r\n            T.Dato" +
                    "4 AS [Arqueo_Valor_Caja.Dato4], \r\n            T.Dato5 AS [Arqueo_Valor_Caja.Dato5]" +
                    ", \r\n            T.Dato6 AS [Arqueo_Valor_Caja.Dato6], \r\n            T.Nombre A" +
                    "S [Arqueo_Valor_Caja.Nombre], \r\n            T.IDPlanPagos AS [Arqueo_Valor_Caja." +
                    "ID_PLAN_PAGOS], \r\n            T.IDTipoMovCajaManual AS [Arqueo_Valor_Caja.ID_TIP" +
                    "O_MOV_CAJA_MANUAL], \r\n            T.MontoRealML AS [Arqueo_Valor_Caja.Monto_Real" +
                    "_ML], \r\n            T.IDTipoDocVale AS [Arqueo_Valor_Caja.ID_Tipo_Doc_Vale], \r\n " +
                    "           T.MontoTeoricoML AS [Arqueo_Valor_Caja.Monto_Teorico_ML], \r\n         " +
                    "   True AS _from0\r\n        FROM MileLioEntities.ArqueoValorCajaSet AS T\r\n    ) AS" +
                    " T1");
            // END: Constructing Arqueo_Valor_Caja
            
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Arqueo_Valor_Caja", builder.ToString());
        }
        /// <summary>
        /// Returns the view for the Asunto_Cliente store set, built from AsuntoClienteSet. The
        /// result has the same key and query pattern as the other GetViewN methods.
        /// </summary>
        private KeyValuePair<string, string> GetView4()
        {
            // The initial capacity is only a sizing hint for the single Append that follows.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(2461);
            // Store column ID_Documento is fed from the conceptual property T.IDFactura, not from
            // a property named like the column. If that property is renamed, only this inner
            // SELECT line needs to change, and the outer argument list stays the same. T.tEstado
            // feeds Estado. The argument order in the constructor must match the store type's
            // property order, from ID_Asunto_Cliente through Dato6, or values land in the wrong
            // columns.
            builder.Append("\r\n    SELECT VALUE -- Constructing Asunto_Cliente\r\n        [MileLioModel.Stor" +
                    "e.Asunto_Cliente](T1.[Asunto_Cliente.ID_Asunto_Cliente], T1.[Asunto_Cliente.Co" +
                    "mentarios], T1.[Asunto_Cliente.Descripcion], T1.[Asunto_Cliente.Estado], T1.[As" +
                    "unto_Cliente.Vigencia], T1.[Asunto_Cliente.ID_Usuario_Responsable], T1.[Asunto_" +
                    "Cliente.ID_Tipo_Asunto_Cliente], T1.[Asunto_Cliente.ID_Cliente], T1.[Asunto_Cli" +
                    "ente.ID_Area], T1.[Asunto_Cliente.ID_Sucursal], T1.[Asunto_Cliente.ID_Unidad_Fi" +
                    "sica], T1.[Asunto_Cliente.ID_Documento], T1.[Asunto_Cliente.ID_SKU_Empresa], T1" +
                    ".[Asunto_Cliente.Usr_Creacion], T1.[Asunto_Cliente.Fecha_Creacion], T1.[Asunto_C" +
                    "liente.Usr_Modificacion], T1.[Asunto_Cliente.Fecha_Modificacion], T1.[Asunto_Cli" +
                    "ente.Row_Version], T1.[Asunto_Cliente.Dato1], T1.[Asunto_Cliente.Dato2], T1.[Asu" +
                    "nto_Cliente.Dato3], T1.[Asunto_Cliente.Dato4], T1.[Asunto_Cliente.Dato5], T1.[As" +
                    "unto_Cliente.Dato6])\r\n    FROM (\r\n        SELECT \r\n            T.IDAsuntoClient" +
                    "e AS [Asunto_Cliente.ID_Asunto_Cliente], \r\n            T.Comentarios AS [Asunto_" +
                    "Cliente.Comentarios], \r\n            T.Descripcion AS [Asunto_Cliente.Descripcion" +
                    "], \r\n            T.tEstado AS [Asunto_Cliente.Estado], \r\n            T.Vigencia" +
                    " AS [Asunto_Cliente.Vigencia], \r\n            T.IDUsuarioResponsable AS [Asunto_Cl" +
                    "iente.ID_Usuario_Responsable], \r\n            T.IDTipoAsuntoCliente AS [Asunto_Cli" +
                    "ente.ID_Tipo_Asunto_Cliente], \r\n            T.IDCliente AS [Asunto_Cliente.ID_Cli" +
                    "ente], \r\n            T.IDArea AS [Asunto_Cliente.ID_Area], \r\n            T.IDSu" +
                    "cursal AS [Asunto_Cliente.ID_Sucursal], \r\n            T.IDUnidadFisica AS [Asunto" +
                    "_Cliente.ID_Unidad_Fisica], \r\n            T.IDFactura AS [Asunto_Cliente.ID_Docume" +
                    "nto], \r\n            T.IDSKUEmpresa AS [Asunto_Cliente.ID_SKU_Empresa], \r\n        " +
                    "    T.UsrCreacion AS [Asunto_Cliente.Usr_Creacion], \r\n            T.FechaCreacio" +
                    "n AS [Asunto_Cliente.Fecha_Creacion], \r\n            T.UsrModificacion AS [Asunto_C" +
                    "liente.Usr_Modificacion], \r\n            T.FechaModificacion AS [Asunto_Cliente.Fe" +
                    "cha_Modificacion], \r\n            T.RowVersion AS [Asunto_Cliente.Row_Version], \r\n " +
                    "           T.Dato1 AS [Asunto_Cliente.Dato1], \r\n            T.Dato2 AS [Asunto_Cl" +
                    "iente.Dato2], \r\n            T.Dato3 AS [Asunto_Cliente.Dato3], \r\n            T.D" +
                    "ato4 AS [Asunto_Cliente.Dato4], \r\n            T.Dato5 AS [Asunto_Cliente.Dato5], \r\n" +
                    "            T.Dato6 AS [Asunto_Cliente.Dato6], \r\n            True AS _from0\r\n        " +
                    "FROM MileLioEntities.AsuntoClienteSet AS T\r\n    ) AS T1");
            // END: Constructing Asunto_Cliente
            
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Asunto_Cliente", builder.ToString());
        }
        /// <summary>
        /// Returns the view for the Asunto_Cliente_Evento store set, built from
        /// AsuntoClienteEventoSet. It follows the same key and query shape as the other methods.
        /// </summary>
        private KeyValuePair<string, string> GetView5()
        {
            // This sets the starting buffer size only, and the builder grows if the text is
            // longer.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(2136);
            // The key column ID_Resupuesta_Asunto_Cliente is fed from T.IDAsuntoClienteEvento, and
            // that spelling must be kept as it stands for the alias to match the store type.
            // T.tEstado feeds Estado, and T.CerrarAsunto feeds Cerrar_Asunto. The
            // ID_Asunto_Cliente column carries T.IDAsuntoCliente, which is the same property that
            // GetView4 maps as Asunto_Cliente's own key.
            builder.Append("\r\n    SELECT VALUE -- Constructing Asunto_Cliente_Evento\r\n        [MileLioModel.S" +
                    "tore.Asunto_Cliente_Evento](T1.[Asunto_Cliente_Evento.ID_Resupuesta_Asunto_Clien" +
                    "te], T1.[Asunto_Cliente_Evento.Estado], T1.[Asunto_Cliente_Evento.Fecha], T1.[As" +
                    "unto_Cliente_Evento.Respuesta], T1.[Asunto_Cliente_Evento.ID_Usuario], T1.[Asunt" +
                    "o_Cliente_Evento.ID_Asunto_Cliente], T1.[Asunto_Cliente_Evento.Cerrar_Asunto], T" +
                    "1.[Asunto_Cliente_Evento.Usr_Creacion], T1.[Asunto_Cliente_Evento.Fecha_Creacion" +
                    "], T1.[Asunto_Cliente_Evento.Usr_Modificacion], T1.[Asunto_Cliente_Evento.Fecha_" +
                    "Modificacion], T1.[Asunto_Cliente_Evento.Row_Version], T1.[Asunto_Cliente_Evento" +
                    ".Dato1], T1.[Asunto_Cliente_Evento.Dato2], T1.[Asunto_Cliente_Evento.Dato3], T1." +
                    "[Asunto_Cliente_Evento.Dato4], T1.[Asunto_Cliente_Evento.Dato5], T1.[Asunto_Clie" +
                    "nte_Evento.Dato6])\r\n    FROM (\r\n        SELECT \r\n            T.IDAsuntoClienteEv" +
                    "ento AS [Asunto_Cliente_Evento.ID_Resupuesta_Asunto_Cliente], \r\n            T.tE" +
                    "stado AS [Asunto_Cliente_Evento.Estado], \r\n            T.Fecha AS [Asunto_Client" +
                    "e_Evento.Fecha], \r\n            T.Respuesta AS [Asunto_Cliente_Evento.Respuesta]," +
                    " \r\n            T.IDUsuario AS [Asunto_Cliente_Evento.ID_Usuario], \r\n            " +
                    "T.IDAsuntoCliente AS [Asunto_Cliente_Evento.ID_Asunto_Cliente], \r\n            T." +
                    "CerrarAsunto AS [Asunto_Cliente_Evento.Cerrar_Asunto], \r\n            T.UsrCreaci" +
                    "on AS [Asunto_Cliente_Evento.Usr_Creacion], \r\n            T.FechaCreacion AS [As" +
                    "unto_Cliente_Evento.Fecha_Creacion], \r\n            T.UsrModificacion AS [Asunto_" +
                    "Cliente_Evento.Usr_Modificacion], \r\n            T.FechaModificacion AS [Asunto_C" +
                    "liente_Evento.Fecha_Modificacion], \r\n            T.RowVersion AS [Asunto_Cliente" +
                    "_Evento.Row_Version], \r\n            T.Dato1 AS [Asunto_Cliente_Evento.Dato1], \r\n" +
                    "            T.Dato2 AS [Asunto_Cliente_Evento.Dato2], \r\n            T.Dato3 AS [" +
                    "Asunto_Cliente_Evento.Dato3], \r\n            T.Dato4 AS [Asunto_Cliente_Evento.Da" +
                    "to4], \r\n            T.Dato5 AS [Asunto_Cliente_Evento.Dato5], \r\n            T.Da" +
                    "to6 AS [Asunto_Cliente_Evento.Dato6], \r\n            True AS _from0\r\n        FROM" +
                    " MileLioEntities.AsuntoClienteEventoSet AS T\r\n    ) AS T1");
            // END: Constructing Asunto_Cliente_Evento
            
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Asunto_Cliente_Evento", builder.ToString());
        }
        /// <summary>
        /// Returns the view for the Banco store set, built from BancoSet. Unlike GetView2 to
        /// GetView5, it returns the literal directly with no StringBuilder. The resulting pair has
        /// the same form, so callers see no difference.
        /// </summary>
        private KeyValuePair<string, string> GetView6()
        {
            // Two alias styles are mixed here. Dotted aliases such as [Banco.ID_Banco] need
            // brackets, while underscore aliases such as Banco_Nombre are plain identifiers and
            // need none. Each alias must be written the same way in the inner SELECT and in the
            // outer argument list. For example, renaming Banco_Nombre in only one place makes
            // T1.Banco_Nombre unresolvable. T.Borrado feeds the last argument, Banco_Borrado.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Banco", "\r\n    SELECT VALUE -- Constructing Banco\r\n        [MileLioModel.Store.Banco" +
                    "](T1.[Banco.ID_Banco], T1.Banco_Nombre, T1.Banco_Codigo, T1.[Banco.ID_Pais], T1" +
                    ".[Banco.Usr_Creacion], T1.[Banco.Fecha_Creacion], T1.[Banco.Usr_Modificacion], " +
                    "T1.[Banco.Fecha_Modificacion], T1.[Banco.Row_Version], T1.Banco_Dato1, T1.Banco" +
                    "_Dato2, T1.Banco_Dato3, T1.Banco_Dato4, T1.Banco_Dato5, T1.Banco_Dato6, T1.Banc" +
                    "o_Borrado)\r\n    FROM (\r\n        SELECT \r\n            T.IDBanco AS [Banco.ID_Banc" +
                    "o], \r\n            T.Nombre AS Banco_Nombre, \r\n            T.Codigo AS Banco_Codig" +
                    "o, \r\n            T.IDPais AS [Banco.ID_Pais], \r\n            T.UsrCreacion AS [Ban" +
                    "co.Usr_Creacion], \r\n            T.FechaCreacion AS [Banco.Fecha_Creacion], \r\n     " +
                    "       T.UsrModificacion AS [Banco.Usr_Modificacion], \r\n            T.FechaModifica" +
                    "cion AS [Banco.Fecha_Modificacion], \r\n            T.RowVersion AS [Banco.Row_Version], " +
                    "\r\n            T.Dato1 AS Banco_Dato1, \r\n            T.Dato2 AS Banco_Dato2, \r\n      " +
                    "      T.Dato3 AS Banco_Dato3, \r\n            T.Dato4 AS Banco_Dato4, \r\n            T" +
                    ".Dato5 AS Banco_Dato5, \r\n            T.Dato6 AS Banco_Dato6, \r\n            T.Borrado" +
                    " AS Banco_Borrado, \r\n            True AS _from0\r\n        FROM MileLioEntities.BancoSet" +
                    " AS T\r\n    ) AS T1");
        }
        /// <summary>
        /// Returns the view for the Caja store set, built from CajaSet. It returns the constant
        /// query text directly, as GetView6 does.
        /// </summary>
        private KeyValuePair<string, string> GetView7()
        {
            // T.NombreCaja feeds [Caja.Nombre_caja], which has a lowercase c that must be kept.
            // The Dato and Borrado properties use the unbracketed Caja_ prefix style, and the
            // others use the dotted style. The positional argument list ends with Caja_Borrado, so
            // any new column has to be inserted where the store type declares it, not appended
            // blindly.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Caja", "\r\n    SELECT VALUE -- Constructing Caja\r\n        [MileLioModel.Store.Caja](" +
                    "T1.[Caja.ID_Caja], T1.[Caja.Nombre_caja], T1.[Caja.ID_Sucursal], T1.[Caja.Monto_" +
                    "Total], T1.[Caja.Usr_Creacion], T1.[Caja.Fecha_Creacion], T1.[Caja.Usr_Modificac" +
                    "ion], T1.[Caja.Fecha_Modificacion], T1.[Caja.Row_Version], T1.Caja_Dato1, T1.Caj" +
                    "a_Dato2, T1.Caja_Dato3, T1.Caja_Dato4, T1.Caja_Dato5, T1.Caja_Dato6, T1.Caja_Bor" +
                    "rado)\r\n    FROM (\r\n        SELECT \r\n            T.IDCaja AS [Caja.ID_Caja], \r\n " +
                    "           T.NombreCaja AS [Caja.Nombre_caja], \r\n            T.IDSucursal AS [" +
                    "Caja.ID_Sucursal], \r\n            T.MontoTotal AS [Caja.Monto_Total], \r\n        " +
                    "    T.UsrCreacion AS [Caja.Usr_Creacion], \r\n            T.FechaCreacion AS [Caja" +
                    ".Fecha_Creacion], \r\n            T.UsrModificacion AS [Caja.Usr_Modificacion], \r\n  " +
                    "          T.FechaModificacion AS [Caja.Fecha_Modificacion], \r\n            T.RowVe" +
                    "rsion AS [Caja.Row_Version], \r\n            T.Dato1 AS Caja_Dato1, \r\n            T" +
                    ".Dato2 AS Caja_Dato2, \r\n            T.Dato3 AS Caja_Dato3, \r\n            T.Dato4 AS" +
                    " Caja_Dato4, \r\n            T.Dato5 AS Caja_Dato5, \r\n            T.Dato6 AS Caja_Dato6" +
                    ", \r\n            T.Borrado AS Caja_Borrado, \r\n            True AS _from0\r\n        FROM" +
                    " MileLioEntities.CajaSet AS T\r\n    ) AS T1");
        }
        /// <summary>
        /// Returns the view for the Calidad store set, built from CalidadSet. It uses the same
        /// direct-literal form as GetView6.
        /// </summary>
        private KeyValuePair<string, string> GetView8()
        {
            // Codigo, Nombre, Orden, Descuento, Descripcion, the Dato fields and Borrado get plain
            // Calidad_ aliases. ID_Calidad, Es_Vendible and the audit and Row_Version columns get
            // bracketed dotted aliases. T.EsVendible feeds [Calidad.Es_Vendible]. The outer list
            // must keep the store type's order, starting ID_Calidad, Codigo, Nombre, Orden,
            // Descuento.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Calidad", "\r\n    SELECT VALUE -- Constructing Calidad\r\n        [MileLioModel.Store.Calid" +
                    "ad](T1.[Calidad.ID_Calidad], T1.Calidad_Codigo, T1.Calidad_Nombre, T1.Calidad_O" +
                    "rden, T1.Calidad_Descuento, T1.Calidad_Descripcion, T1.[Calidad.Es_Vendible], T1" +
                    ".[Calidad.Usr_Creacion], T1.[Calidad.Fecha_Creacion], T1.[Calidad.Usr_Modificaci" +
                    "on], T1.[Calidad.Fecha_Modificacion], T1.[Calidad.Row_Version], T1.Calidad_Dato1" +
                    ", T1.Calidad_Dato2, T1.Calidad_Dato3, T1.Calidad_Dato4, T1.Calidad_Dato5, T1.Cal" +
                    "idad_Dato6, T1.Calidad_Borrado)\r\n    FROM (\r\n        SELECT \r\n            T.ID" +
                    "Calidad AS [Calidad.ID_Calidad], \r\n            T.Codigo AS Calidad_Codigo, \r\n    " +
                    "        T.Nombre AS Calidad_Nombre, \r\n            T.Orden AS Calidad_Orden, \r\n  " +
                    "          T.Descuento AS Calidad_Descuento, \r\n            T.Descripcion AS Calid" +
                    "ad_Descripcion, \r\n            T.EsVendible AS [Calidad.Es_Vendible], \r\n            " +
                    "T.UsrCreacion AS [Calidad.Usr_Creacion], \r\n            T.FechaCreacion AS [Calid" +
                    "ad.Fecha_Creacion], \r\n            T.UsrModificacion AS [Calidad.Usr_Modificacion], " +
                    "\r\n            T.FechaModificacion AS [Calidad.Fecha_Modificacion], \r\n            T.Row" +
                    "Version AS [Calidad.Row_Version], \r\n            T.Dato1 AS Calidad_Dato1, \r\n         " +
                    "   T.Dato2 AS Calidad_Dato2, \r\n            T.Dato3 AS Calidad_Dato3, \r\n            " +
                    "T.Dato4 AS Calidad_Dato4, \r\n            T.Dato5 AS Calidad_Dato5, \r\n            T.D" +
                    "ato6 AS Calidad_Dato6, \r\n            T.Borrado AS Calidad_Borrado, \r\n            Tru" +
                    "e AS _from0\r\n        FROM MileLioEntities.CalidadSet AS T\r\n    ) AS T1");
        }
        /// <summary>
        /// Returns the view for the Campana_Publicitaria store set, built from
        /// CampanaPublicitariaSet. It uses the direct-literal form.
        /// </summary>
        private KeyValuePair<string, string> GetView9()
        {
            // Every alias in this view uses the bracketed dotted style, for example
            // [Campana_Publicitaria.Nombre]. Each one must be referenced as T1.[...] in the outer
            // list. The columns map by name apart from the ID, where T.IDCampanaPublicitaria feeds
            // ID_Campana_Publicitaria. Borrado is the last positional argument.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Campana_Publicitaria", "\r\n    SELECT VALUE -- Constructing Campana_Publicitaria\r\n        [MileLioModel" +
                    ".Store.Campana_Publicitaria](T1.[Campana_Publicitaria.ID_Campana_Publicitaria], " +
                    "T1.[Campana_Publicitaria.Nombre], T1.[Campana_Publicitaria.Descripcion], T1.[Cam" +
                    "pana_Publicitaria.Fecha], T1.[Campana_Publicitaria.Usr_Creacion], T1.[Campana_P" +
                    "ublicitaria.Fecha_Creacion], T1.[Campana_Publicitaria.Usr_Modificacion], T1.[Cam" +
                    "pana_Publicitaria.Fecha_Modificacion], T1.[Campana_Publicitaria.Row_Version], T1" +
                    ".[Campana_Publicitaria.Dato1], T1.[Campana_Publicitaria.Dato2], T1.[Campana_Publ" +
                    "icitaria.Dato3], T1.[Campana_Publicitaria.Dato4], T1.[Campana_Publicitaria.Dato5" +
                    "], T1.[Campana_Publicitaria.Dato6], T1.[Campana_Publicitaria.Borrado])\r\n    FROM" +
                    " (\r\n        SELECT \r\n            T.IDCampanaPublicitaria AS [Campana_Publicitaria" +
                    ".ID_Campana_Publicitaria], \r\n            T.Nombre AS [Campana_Publicitaria.Nombre], " +
                    "\r\n            T.Descripcion AS [Campana_Publicitaria.Descripcion], \r\n            T." +
                    "Fecha AS [Campana_Publicitaria.Fecha], \r\n            T.UsrCreacion AS [Campana_Pub" +
                    "licitaria.Usr_Creacion], \r\n            T.FechaCreacion AS [Campana_Publicitaria.Fe" +
                    "cha_Creacion], \r\n            T.UsrModificacion AS [Campana_Publicitaria.Usr_Modifica" +
                    "cion], \r\n            T.FechaModificacion AS [Campana_Publicitaria.Fecha_Modificaci" +
                    "on], \r\n            T.RowVersion AS [Campana_Publicitaria.Row_Version], \r\n          " +
                    "  T.Dato1 AS [Campana_Publicitaria.Dato1], \r\n            T.Dato2 AS [Campana_Publi" +
                    "citaria.Dato2], \r\n            T.Dato3 AS [Campana_Publicitaria.Dato3], \r\n         " +
                    "   T.Dato4 AS [Campana_Publicitaria.Dato4], \r\n            T.Dato5 AS [Campana_Publi" +
                    "citaria.Dato5], \r\n            T.Dato6 AS [Campana_Publicitaria.Dato6], \r\n           " +
                    " T.Borrado AS [Campana_Publicitaria.Borrado], \r\n            True AS _from0\r\n        FR" +
                    "OM MileLioEntities.CampanaPublicitariaSet AS T\r\n    ) AS T1");
        }
        /// <summary>
        /// Returns the view for the Carton store set, built from CartonSet. It is the last method
        /// here and uses the direct-literal form.
        /// </summary>
        private KeyValuePair<string, string> GetView10()
        {
            // Store column ID_Documento is fed from T.IDRemito, just as Asunto_Cliente's
            // ID_Documento comes from T.IDFactura. So the same store column name is backed by
            // different conceptual properties in the two views. Numero, Peso, Abierta and the Dato
            // fields use plain Carton_ aliases. This view has no Borrado column, so its argument
            // list ends at Carton_Dato6.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Carton", "\r\n    SELECT VALUE -- Constructing Carton\r\n        [MileLioModel.Store.Cart" +
                    "on](T1.[Carton.ID_Carton], T1.Carton_Numero, T1.[Carton.Codigo_Barras], T1.Carto" +
                    "n_Peso, T1.Carton_Abierta, T1.[Carton.ID_Documento], T1.[Carton.ID_Deposito_Ubic" +
                    "acion], T1.[Carton.ID_Tipo_Carton], T1.[Carton.Usr_Creacion], T1.[Carton.Fecha_C" +
                    "reacion], T1.[Carton.Usr_Modificacion], T1.[Carton.Fecha_Modificacion], T1.[Cart" +
                    "on.Row_Version], T1.Carton_Dato1, T1.Carton_Dato2, T1.Carton_Dato3, T1.Carton_Da" +
                    "to4, T1.Carton_Dato5, T1.Carton_Dato6)\r\n    FROM (\r\n        SELECT \r\n            T." +
                    "IDCarton AS [Carton.ID_Carton], \r\n            T.Numero AS Carton_Numero, \r\n        " +
                    "    T.CodigoBarras AS [Carton.Codigo_Barras], \r\n            T.Peso AS Carton_Peso" +
                    ", \r\n            T.Abierta AS Carton_Abierta, \r\n            T.IDRemito AS [Carton.ID" +
                    "_Documento], \r\n            T.IDDepositoUbicacion AS [Carton.ID_Deposito_Ubicacion" +
                    "], \r\n            T.IDTipoCarton AS [Carton.ID_Tipo_Carton], \r\n            T.UsrCr" +
                    "eacion AS [Carton.Usr_Creacion], \r\n            T.FechaCreacion AS [Carton.Fecha_Cr" +
                    "eacion], \r\n            T.UsrModificacion AS [Carton.Usr_Modificacion], \r\n          " +
                    "  T.FechaModificacion AS [Carton.Fecha_Modificacion], \r\n            T.RowVersion A" +
                    "S [Carton.Row_Version], \r\n            T.Dato1 AS Carton_Dato1, \r\n            T.Dato" +
                    "2 AS Carton_Dato2, \r\n            T.Dato3 AS Carton_Dato3, \r\n            T.Dato4 AS C" +
                    "arton_Dato4, \r\n            T.Dato5 AS Carton_Dato5, \r\n            T.Dato6 AS Carton_" +
                    "Dato6, \r\n            True AS _from0\r\n        FROM MileLioEntities.CartonSet AS T\r\n    )" +
                    " AS T1");
        }
    }
}
