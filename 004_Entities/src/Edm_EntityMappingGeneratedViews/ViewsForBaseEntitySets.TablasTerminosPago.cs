/*
 * Supplies Entity Framework with fixed mapping views, one per store table, each returned as a pair
 * of a store extent name and an Entity SQL query text. In each query the inner SELECT reads a
 * conceptual entity set and renames every property to a table-qualified store column alias, and
 * the outer SELECT VALUE passes those columns, by position, to the store type's constructor.
 * Longer texts are assembled with a StringBuilder and shorter ones are single concatenated
 * literals, but both produce the same kind of string. The methods read and write no fields, so
 * they share no state and can be called in any order.
 */
namespace Edm_EntityMappingGeneratedViews
{
    using System.Collections.Generic;
    using System.Data.Mapping;
    using System.Text;

    public sealed partial class ViewsForBaseEntitySets4FBBF0CF202E42C60E8930949E8160AB2E5D7F6EC3DA121E17BFA128EC8CC087 : EntityViewContainer
    {
        /// <summary>
        /// Returns the view for the Promocion_En_Grupo store table, built from PromocionEnGrupoSet.
        /// Twenty columns are copied across with no filter, join or computed value, so each entity
        /// in the set yields exactly one store row.
        /// </summary>
        private KeyValuePair<string, string> GetView192()
        {
            // The capacity is only an initial size hint. If the appended text is longer the
            // builder grows, and if shorter some buffer is left unused; the returned string is the
            // same either way.
            StringBuilder builder = new StringBuilder(2394);
            // The "-- Constructing ..." text is an Entity SQL line comment that ends at the next
            // \r\n. Dropping that line break would comment out the constructor that follows.
            // Chunks split identifiers mid-word, as in "[MileLioModel" followed by
            // ".Store.Promocion_En_Grupo]", so only the joined text matters when editing.
            builder.Append("\r\n    SELECT VALUE -- Constructing Promocion_En_Grupo\r\n        [MileLioModel");
            // Entity SQL type constructors take their arguments in the order the store type
            // declares its properties. Adding, removing or reordering an entry here shifts every
            // later value into the wrong column.
            builder.Append(".Store.Promocion_En_Grupo](T1.[Promocion_En_Grupo.ID_Promocion_En_Grupo], T1");
            builder.Append(".[Promocion_En_Grupo.Orden], T1.[Promocion_En_Grupo.Deshabilitar_PP_Cuotas_");
            builder.Append("Mayor], T1.[Promocion_En_Grupo.Deshabilitar_PP_Con_Dto_Factura], T1.[Promoc");
            builder.Append("ion_En_Grupo.ID_Promocion], T1.[Promocion_En_Grupo.ID_Promociones_Grupo], T");
            builder.Append("1.[Promocion_En_Grupo.Usr_Creacion], T1.[Promocion_En_Grupo.Fecha_Creacion],");
            builder.Append(" T1.[Promocion_En_Grupo.Usr_Modificacion], T1.[Promocion_En_Grupo.Fecha_Modifi");
            builder.Append("cacion], T1.[Promocion_En_Grupo.Row_Version], T1.[Promocion_En_Grupo.Dato1],");
            builder.Append(" T1.[Promocion_En_Grupo.Dato2], T1.[Promocion_En_Grupo.Dato3], T1.[Promocion_");
            builder.Append("En_Grupo.Dato4], T1.[Promocion_En_Grupo.Dato5], T1.[Promocion_En_Grupo.Dato6");
            builder.Append("], T1.[Promocion_En_Grupo.Ptaje_Comision], T1.[Promocion_En_Grupo.Ptaje_Paga");
            builder.Append("_Tercero], T1.[Promocion_En_Grupo.ID_Tipo_Empleado])\r\n    FROM (\r\n        SELE");
            // Each inner alias renames a conceptual property to a bracketed, table-qualified store
            // name, e.g. T.DeshabilitarPlanPagosCuotasMayor becomes
            // [Promocion_En_Grupo.Deshabilitar_PP_Cuotas_Mayor]. The brackets make the dotted text
            // one identifier, which the outer list then reads as
            // T1.[Promocion_En_Grupo.Deshabilitar_PP_Cuotas_Mayor].
            builder.Append("CT \r\n            T.IDPromocionEnGrupo AS [Promocion_En_Grupo.ID_Promocion_En");
            builder.Append("_Grupo], \r\n            T.Orden AS [Promocion_En_Grupo.Orden], \r\n            T");
            builder.Append(".DeshabilitarPlanPagosCuotasMayor AS [Promocion_En_Grupo.Deshabilitar_PP_Cuot");
            builder.Append("as_Mayor], \r\n            T.DeshabilitarPlanPagosConDtoFactura AS [Promoci");
            builder.Append("on_En_Grupo.Deshabilitar_PP_Con_Dto_Factura], \r\n            T.IDPromocion AS [");
            builder.Append("Promocion_En_Grupo.ID_Promocion], \r\n            T.IDPromocionesGrupo AS [Promo");
            builder.Append("cion_En_Grupo.ID_Promociones_Grupo], \r\n            T.UsrCreacion AS [Promocio");
            builder.Append("n_En_Grupo.Usr_Creacion], \r\n            T.FechaCreacion AS [Promocion_En_Grupo");
            builder.Append(".Fecha_Creacion], \r\n            T.UsrModificacion AS [Promocion_En_Grupo.Usr_M");
            builder.Append("odificacion], \r\n            T.FechaModificacion AS [Promocion_En_Grupo.Fecha_");
            builder.Append("Modificacion], \r\n            T.RowVersion AS [Promocion_En_Grupo.Row_Version],");
            builder.Append(" \r\n            T.Dato1 AS [Promocion_En_Grupo.Dato1], \r\n            T.Dato2 AS [Pr");
            builder.Append("omocion_En_Grupo.Dato2], \r\n            T.Dato3 AS [Promocion_En_Grupo.Dato3],");
            builder.Append(" \r\n            T.Dato4 AS [Promocion_En_Grupo.Dato4], \r\n            T.Dato5 AS [");
            builder.Append("Promocion_En_Grupo.Dato5], \r\n            T.Dato6 AS [Promocion_En_Grupo.Dato6], ");
            builder.Append("\r\n            T.PtajeComision AS [Promocion_En_Grupo.Ptaje_Comision], \r\n      ");
            builder.Append("      T.PtajePagaTercero AS [Promocion_En_Grupo.Ptaje_Paga_Tercero], \r\n      ");
            builder.Append("      T.IDTipoEmpleado AS [Promocion_En_Grupo.ID_Tipo_Empleado], \r\n           ");
            // The constant True AS _from0 column is part of the inner row but is not among the
            // values the outer constructor reads here. The inner set comes straight from
            // PromocionEnGrupoSet, aliased T.
            builder.Append(" True AS _from0\r\n        FROM MileLioEntities.PromocionEnGrupoSet AS T\r\n    )");
            builder.Append(" AS T1");
            // The key is the store container name, a dot, and the extent name. It says which store
            // table this query text describes, so it must match that table's name in the store
            // model exactly.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Promocion_En_Grupo", builder.ToString());
        }
        /// <summary>
        /// Returns the view for the Promociones_Grupo store table, built from PromocionesGrupoSet.
        /// It has eighteen columns, with Tipo_Promocion_Comision last after Dato1 to Dato6. The
        /// text is one concatenated literal rather than a StringBuilder.
        /// </summary>
        private KeyValuePair<string, string> GetView193()
        {
            // Literals joined by + form a single constant string, so this method builds nothing at
            // run time and returns the same text on every call. The key is the first argument and
            // the query text is the second.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Promociones_Grupo", "\r\n    SELECT VALUE -- Constructing Promociones_Grupo" +
                    "\r\n        [MileLioModel.Store.Promociones_Grupo](T1.[Promociones_Grupo.ID_Promocio" +
                    "nes_Grupo], T1.[Promociones_Grupo.Nombre], T1.[Promociones_Grupo.Descripcion], T1" +
                    ".[Promociones_Grupo.ID_EMPRESA], T1.[Promociones_Grupo.Vigencia_Desde], T1.[Promoc" +
                    "iones_Grupo.Vigencia_Hasta], T1.[Promociones_Grupo.Usr_Creacion], T1.[Promociones_" +
                    "Grupo.Fecha_Creacion], T1.[Promociones_Grupo.Usr_Modificacion], T1.[Promociones_Gr" +
                    "upo.Fecha_Modificacion], T1.[Promociones_Grupo.Row_Version], T1.[Promociones_Grupo." +
                    "Dato1], T1.[Promociones_Grupo.Dato2], T1.[Promociones_Grupo.Dato3], T1.[Promociones" +
                    "_Grupo.Dato4], T1.[Promociones_Grupo.Dato5], T1.[Promociones_Grupo.Dato6], T1.[Prom" +
                    "ociones_Grupo.Tipo_Promocion_Comision])\r\n    FROM (\r\n        SELECT \r\n            T.IDP" +
                    "romocionesGrupo AS [Promociones_Grupo.ID_Promociones_Grupo], \r\n            T.Nombre" +
                    " AS [Promociones_Grupo.Nombre], \r\n            T.Descripcion AS [Promociones_Grupo." +
                    "Descripcion], \r\n            T.IDEmpresa AS [Promociones_Grupo.ID_EMPRESA], \r\n         " +
                    "   T.VigenciaDesde AS [Promociones_Grupo.Vigencia_Desde], \r\n            T.Vigenci" +
                    "aHasta AS [Promociones_Grupo.Vigencia_Hasta], \r\n            T.UsrCreacion AS [Promoci" +
                    "ones_Grupo.Usr_Creacion], \r\n            T.FechaCreacion AS [Promociones_Grupo.Fecha_" +
                    "Creacion], \r\n            T.UsrModificacion AS [Promociones_Grupo.Usr_Modificacion], " +
                    "\r\n            T.FechaModificacion AS [Promociones_Grupo.Fecha_Modificacion], \r\n    " +
                    "        T.RowVersion AS [Promociones_Grupo.Row_Version], \r\n            T.Dato1 AS [" +
                    "Promociones_Grupo.Dato1], \r\n            T.Dato2 AS [Promociones_Grupo.Dato2], \r\n      " +
                    "      T.Dato3 AS [Promociones_Grupo.Dato3], \r\n            T.Dato4 AS [Promociones_G" +
                    "rupo.Dato4], \r\n            T.Dato5 AS [Promociones_Grupo.Dato5], \r\n            T.Dat" +
                    "o6 AS [Promociones_Grupo.Dato6], \r\n            T.tTipoPromocionComision AS [Promocio" +
                    "nes_Grupo.Tipo_Promocion_Comision], \r\n            True AS _from0\r\n        FROM IPoi" +
                    "ntEntities.PromocionesGrupoSet AS T\r\n    ) AS T1");
        }
        /// <summary>
        /// Returns the view for the Factura_Termino_Pago store table from FacturaTerminoPagoSet. It
        /// has eighteen columns: seven business fields from ID_Factura_Termino_Pago to
        /// Valor_Cotizacion, four creation and modification fields, Row_Version and Dato1 to Dato6.
        /// </summary>
        private KeyValuePair<string, string> GetView194()
        {
            // This is an initial capacity only; appends beyond it make the builder grow rather
            // than fail.
            StringBuilder builder = new StringBuilder(2102);
            // The opening chunk starts with \r\n and indentation. This whitespace only lays out
            // the text, since Entity SQL ignores it.
            builder.Append("\r\n    SELECT VALUE -- Constructing Factura_Termino_Pago\r\n        [MileLioMo");
            builder.Append("del.Store.Factura_Termino_Pago](T1.[Factura_Termino_Pago.ID_Factura_Termino_");
            builder.Append("Pago], T1.[Factura_Termino_Pago.ID_Factura], T1.[Factura_Termino_Pago.ID_Te");
            builder.Append("rmino_Pago], T1.[Factura_Termino_Pago.Monto], T1.[Factura_Termino_Pago.ID_Mo");
            builder.Append("neda], T1.[Factura_Termino_Pago.Descripcion], T1.[Factura_Termino_Pago.Valor");
            builder.Append("_Cotizacion], T1.[Factura_Termino_Pago.Usr_Creacion], T1.[Factura_Termino_Pag");
            builder.Append("o.Fecha_Creacion], T1.[Factura_Termino_Pago.Usr_Modificacion], T1.[Factura_Te");
            builder.Append("rmino_Pago.Fecha_Modificacion], T1.[Factura_Termino_Pago.Row_Version], T1.[Fa");
            builder.Append("ctura_Termino_Pago.Dato1], T1.[Factura_Termino_Pago.Dato2], T1.[Factura_Termi");
            builder.Append("no_Pago.Dato3], T1.[Factura_Termino_Pago.Dato4], T1.[Factura_Termino_Pago.Dat");
            // This chunk closes the constructor argument list and opens the inner FROM ( SELECT.
            // The parenthesis opened here is closed by ") AS T1" at the very end of the text.
            builder.Append("o5], T1.[Factura_Termino_Pago.Dato6])\r\n    FROM (\r\n        SELECT \r\n            T");
            builder.Append(".IDFacturaTerminoPago AS [Factura_Termino_Pago.ID_Factura_Termino_Pago], \r\n   ");
            builder.Append("         T.IDFactura AS [Factura_Termino_Pago.ID_Factura], \r\n            T.IDTer");
            builder.Append("minoPago AS [Factura_Termino_Pago.ID_Termino_Pago], \r\n            T.Monto AS [F");
            builder.Append("actura_Termino_Pago.Monto], \r\n            T.IDMoneda AS [Factura_Termino_Pago.");
            // This Append receives one argument made of +-joined literals, which form a single
            // constant, so it adds the whole tail of the inner SELECT at once. Only the sequence
            // of the Append calls decides the final text.
            builder.Append("ID_Moneda], \r\n            T.Descripcion AS [Factura_Termino_Pago.Descripcion]," +
                    " \r\n            T.ValorCotizacion AS [Factura_Termino_Pago.Valor_Cotizacion], \r\n      " +
                    "      T.UsrCreacion AS [Factura_Termino_Pago.Usr_Creacion], \r\n            T.FechaCre" +
                    "acion AS [Factura_Termino_Pago.Fecha_Creacion], \r\n            T.UsrModificacion AS [" +
                    "Factura_Termino_Pago.Usr_Modificacion], \r\n            T.FechaModificacion AS [Factur" +
                    "a_Termino_Pago.Fecha_Modificacion], \r\n            T.RowVersion AS [Factura_Termino_Pag" +
                    "o.Row_Version], \r\n            T.Dato1 AS [Factura_Termino_Pago.Dato1], \r\n            T" +
                    ".Dato2 AS [Factura_Termino_Pago.Dato2], \r\n            T.Dato3 AS [Factura_Termino_Pag" +
                    "o.Dato3], \r\n            T.Dato4 AS [Factura_Termino_Pago.Dato4], \r\n            T.Dato5" +
                    " AS [Factura_Termino_Pago.Dato5], \r\n            T.Dato6 AS [Factura_Termino_Pago.Dato6" +
                    "], \r\n            True AS _from0\r\n        FROM MileLioEntities.FacturaTerminoPagoSet AS T" +
                    "\r\n    ) AS T1");
            // The pair pairs Factura_Termino_Pago under the store container name with the
            // assembled query text.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Factura_Termino_Pago", builder.ToString());
        }
        /// <summary>
        /// Returns the view for the Termino_Pago store table from TerminoPagoSet, with seventeen
        /// columns. Renames are not always underscore insertions: CantidadVencimientos becomes
        /// Cant_Vencimientos. Ptaje_Pago_Contado comes last, after Dato6, as the constructor's
        /// final argument.
        /// </summary>
        private KeyValuePair<string, string> GetView195()
        {
            // The column values reach the Termino_Pago constructor by position. For example, the
            // fourth argument is T1.[Termino_Pago.Cant_Vencimientos], which the inner SELECT fills
            // from T.CantidadVencimientos.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Termino_Pago", "\r\n    SELECT VALUE -- Constructing Termino_Pago\r\n        [MileLio" +
                    "Model.Store.Termino_Pago](T1.[Termino_Pago.ID_Termino_Pago], T1.[Termino_Pago.Cod" +
                    "igo], T1.[Termino_Pago.Nombre], T1.[Termino_Pago.Cant_Vencimientos], T1.[Termino_P" +
                    "ago.Dias_Vencimiento_Factura], T1.[Termino_Pago.Usr_Creacion], T1.[Termino_Pago.Fe" +
                    "cha_Creacion], T1.[Termino_Pago.Usr_Modificacion], T1.[Termino_Pago.Fecha_Modifica" +
                    "cion], T1.[Termino_Pago.Row_Version], T1.[Termino_Pago.Dato1], T1.[Termino_Pago.Da" +
                    "to2], T1.[Termino_Pago.Dato3], T1.[Termino_Pago.Dato4], T1.[Termino_Pago.Dato5], T" +
                    "1.[Termino_Pago.Dato6], T1.[Termino_Pago.Ptaje_Pago_Contado])\r\n    FROM (\r\n        SE" +
                    "LECT \r\n            T.IDTerminoPago AS [Termino_Pago.ID_Termino_Pago], \r\n            T" +
                    ".Codigo AS [Termino_Pago.Codigo], \r\n            T.Nombre AS [Termino_Pago.Nombre], " +
                    "\r\n            T.CantidadVencimientos AS [Termino_Pago.Cant_Vencimientos], \r\n         " +
                    "   T.DiasVencimientoFactura AS [Termino_Pago.Dias_Vencimiento_Factura], \r\n          " +
                    "  T.UsrCreacion AS [Termino_Pago.Usr_Creacion], \r\n            T.FechaCreacion AS [" +
                    "Termino_Pago.Fecha_Creacion], \r\n            T.UsrModificacion AS [Termino_Pago.Usr_" +
                    "Modificacion], \r\n            T.FechaModificacion AS [Termino_Pago.Fecha_Modificacio" +
                    "n], \r\n            T.RowVersion AS [Termino_Pago.Row_Version], \r\n            T.Dato1" +
                    " AS [Termino_Pago.Dato1], \r\n            T.Dato2 AS [Termino_Pago.Dato2], \r\n            T" +
                    ".Dato3 AS [Termino_Pago.Dato3], \r\n            T.Dato4 AS [Termino_Pago.Dato4], \r\n       " +
                    "     T.Dato5 AS [Termino_Pago.Dato5], \r\n            T.Dato6 AS [Termino_Pago.Dato6], " +
                    "\r\n            T.PtajePagoContado AS [Termino_Pago.Ptaje_Pago_Contado], \r\n            T" +
                    "rue AS _from0\r\n        FROM MileLioEntities.TerminoPagoSet AS T\r\n    ) AS T1");
        }

        /// <summary>
        /// Returns the smallest view, for Termino_Pago_Empresa from TerminoPagoEmpresaSet, with
        /// three columns and none of the audit or Dato fields. The source property
        /// ID_Termino_Pago_Empresa is spelled with underscores, unlike IDTerminoPago next to it.
        /// Source names must be kept exactly as the conceptual model spells them.
        /// </summary>
        private KeyValuePair<string, string> GetView196()
        {
            // Here too the rows pass through unfiltered: each TerminoPagoEmpresaSet entity gives
            // one row made of its identifier and two foreign key values.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Termino_Pago_Empresa", "\r\n    SELECT VALUE -- Constructing Termino_Pago_Empresa" +
                    "\r\n        [MileLioModel.Store.Termino_Pago_Empresa](T1.[Termino_Pago_Empresa.ID_" +
                    "Termino_Pago_Empresa], T1.[Termino_Pago_Empresa.ID_Termino_Pago], T1.[Termino_Pago" +
                    "_Empresa.ID_Empresa])\r\n    FROM (\r\n        SELECT \r\n            T.ID_Termino_Pago_E" +
                    "mpresa AS [Termino_Pago_Empresa.ID_Termino_Pago_Empresa], \r\n            T.IDTermino" +
                    "Pago AS [Termino_Pago_Empresa.ID_Termino_Pago], \r\n            T.IDEmpresa AS [Termi" +
                    "no_Pago_Empresa.ID_Empresa], \r\n            True AS _from0\r\n        FROM MileLioEnti" +
                    "ties.TerminoPagoEmpresaSet AS T\r\n    ) AS T1");
        }
        /// <summary>
        /// Returns the view for the Cupones_Conciliacion store table from CuponesConciliacionSet.
        /// At twenty-eight columns it is the longest text here. Fecha_Pago comes after Dato6, so
        /// the argument order follows the store type's property order rather than any grouping of
        /// similar fields.
        /// </summary>
        private KeyValuePair<string, string> GetView197()
        {
            // This method has the largest initial capacity of the four StringBuilder methods,
            // matching its longest text. As elsewhere, the size is a hint and not a limit.
            StringBuilder builder = new StringBuilder(3242);
            builder.Append("\r\n    SELECT VALUE -- Constructing Cupones_Conciliacion\r\n        [MileLioModel");
            builder.Append(".Store.Cupones_Conciliacion](T1.[Cupones_Conciliacion.ID_Cupones_Conciliacio");
            builder.Append("n], T1.[Cupones_Conciliacion.Fecha], T1.[Cupones_Conciliacion.ID_Tarjeta_Cre");
            builder.Append("dito], T1.[Cupones_Conciliacion.Cuotas], T1.[Cupones_Conciliacion.Nro_Cupon],");
            builder.Append(" T1.[Cupones_Conciliacion.Autorizacion], T1.[Cupones_Conciliacion.Nro_Tarjeta");
            builder.Append("], T1.[Cupones_Conciliacion.Tarjeta_Credito_BIN], T1.[Cupones_Conciliacion.Mo");
            builder.Append("nto], T1.[Cupones_Conciliacion.ID_Moneda], T1.[Cupones_Conciliacion.ID_Factu");
            builder.Append("ra_Medio_Pago], T1.[Cupones_Conciliacion.Tipo_Conciliacion], T1.[Cupones_Con");
            builder.Append("ciliacion.Comentarios], T1.[Cupones_Conciliacion.ID_Usuario_Conciliacion], T1");
            builder.Append(".[Cupones_Conciliacion.Tipo_Cupon], T1.[Cupones_Conciliacion.Archivo_Importac");
            builder.Append("ion], T1.[Cupones_Conciliacion.Usr_Creacion], T1.[Cupones_Conciliacion.Fecha_");
            builder.Append("Creacion], T1.[Cupones_Conciliacion.Usr_Modificacion], T1.[Cupones_Concilia");
            builder.Append("cion.Fecha_Modificacion], T1.[Cupones_Conciliacion.Row_Version], T1.[Cupones_");
            builder.Append("Conciliacion.Dato1], T1.[Cupones_Conciliacion.Dato2], T1.[Cupones_Conciliacio");
            builder.Append("n.Dato3], T1.[Cupones_Conciliacion.Dato4], T1.[Cupones_Conciliacion.Dato5], T");
            // This chunk ends the constructor list with Fecha_Pago and begins "FR", which the next
            // chunk completes as FROM. A single insertion between the two chunks would break the
            // keyword.
            builder.Append("1.[Cupones_Conciliacion.Dato6], T1.[Cupones_Conciliacion.Fecha_Pago])\r\n    FR");
            // The inner SELECT starts here. Prefixed source names are renamed without the prefix,
            // e.g. T.tTipoConciliacion becomes [Cupones_Conciliacion.Tipo_Conciliacion] and
            // T.tTipoCupon becomes [Cupones_Conciliacion.Tipo_Cupon].
            builder.Append("OM (\r\n        SELECT \r\n            T.IDCuponesConciliacion AS [Cupones_Conci");
            builder.Append("liacion.ID_Cupones_Conciliacion], \r\n            T.Fecha AS [Cupones_Conciliac");
            builder.Append("ion.Fecha], \r\n            T.IDTarjetaCredito AS [Cupones_Conciliacion.ID_Ta");
            builder.Append("rjeta_Credito], \r\n            T.Cuotas AS [Cupones_Conciliacion.Cuotas], \r");
            builder.Append("\n            T.NroCupon AS [Cupones_Conciliacion.Nro_Cupon], \r\n            T.Auto");
            builder.Append("rizacion AS [Cupones_Conciliacion.Autorizacion], \r\n            T.NroTarjeta AS");
            builder.Append(" [Cupones_Conciliacion.Nro_Tarjeta], \r\n            T.TarjetaCreditoBIN AS [Cupo");
            builder.Append("nes_Conciliacion.Tarjeta_Credito_BIN], \r\n            T.Monto AS [Cupones_Conci");
            builder.Append("liacion.Monto], \r\n            T.IDMoneda AS [Cupones_Conciliacion.ID_Moneda],");
            builder.Append(" \r\n            T.IDFacturaMedioPago AS [Cupones_Conciliacion.ID_Factura_Medio");
            builder.Append("_Pago], \r\n            T.tTipoConciliacion AS [Cupones_Conciliacion.Tipo_Conci");
            builder.Append("liacion], \r\n            T.Comentarios AS [Cupones_Conciliacion.Comentarios], ");
            builder.Append("\r\n            T.IDUsuarioConciliacion AS [Cupones_Conciliacion.ID_Usuario_Conci");
            builder.Append("liacion], \r\n            T.tTipoCupon AS [Cupones_Conciliacion.Tipo_Cupon], \r");
            // This last Append carries, as one constant argument, the remaining aliases from
            // Archivo_Importacion to Fecha_Pago, the _from0 flag and the closing ") AS T1".
            builder.Append("\n            T.ArchivoImportacion AS [Cupones_Conciliacion.Archivo_Importacion]," +
                    " \r\n            T.UsrCreacion AS [Cupones_Conciliacion.Usr_Creacion], \r\n            T" +
                    ".FechaCreacion AS [Cupones_Conciliacion.Fecha_Creacion], \r\n            T.UsrModificac" +
                    "ion AS [Cupones_Conciliacion.Usr_Modificacion], \r\n            T.FechaModificacion AS" +
                    " [Cupones_Conciliacion.Fecha_Modificacion], \r\n            T.RowVersion AS [Cupones_C" +
                    "onciliacion.Row_Version], \r\n            T.Dato1 AS [Cupones_Conciliacion.Dato1], \r\n   " +
                    "         T.Dato2 AS [Cupones_Conciliacion.Dato2], \r\n            T.Dato3 AS [Cupones_C" +
                    "onciliacion.Dato3], \r\n            T.Dato4 AS [Cupones_Conciliacion.Dato4], \r\n        " +
                    "    T.Dato5 AS [Cupones_Conciliacion.Dato5], \r\n            T.Dato6 AS [Cupones_Conci" +
                    "liacion.Dato6], \r\n            T.FechaPago AS [Cupones_Conciliacion.Fecha_Pago], \r\n       " +
                    "     True AS _from0\r\n        FROM MileLioEntities.CuponesConciliacionSet AS T\r\n    ) AS " +
                    "T1");
            // The pair pairs the Cupones_Conciliacion extent under the store container name with
            // the built text.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Cupones_Conciliacion", builder.ToString());
        }
        /// <summary>
        /// Returns the view for the Cuenta_Cliente store table from CuentaClienteSet, with nineteen
        /// columns. T.tMedioIngreso is renamed to Medio_Ingreso. ID_Cliente and ID_Sistema_Externo
        /// are copied as plain values, with no join to other sets.
        /// </summary>
        private KeyValuePair<string, string> GetView198()
        {
            // Like every view here, the inner subquery is aliased T1, and the outer constructor
            // reads only T1's bracketed aliases, never the entity properties directly.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Cuenta_Cliente", "\r\n    SELECT VALUE -- Constructing Cuenta_Cliente\r\n        [MileLio" +
                    "Model.Store.Cuenta_Cliente](T1.[Cuenta_Cliente.ID_Cuenta_Cliente], T1.[Cuenta_Clie" +
                    "nte.ID_Cliente], T1.[Cuenta_Cliente.ID_Sistema_Externo], T1.[Cuenta_Cliente.Identi" +
                    "ficador_Externo], T1.[Cuenta_Cliente.ID_Imagen], T1.[Cuenta_Cliente.Nombre_Externo" +
                    "], T1.[Cuenta_Cliente.Medio_Ingreso], T1.[Cuenta_Cliente.Conexion_Datos], T1.[Cuent" +
                    "a_Cliente.Usr_Creacion], T1.[Cuenta_Cliente.Fecha_Creacion], T1.[Cuenta_Cliente.Usr" +
                    "_Modificacion], T1.[Cuenta_Cliente.Fecha_Modificacion], T1.[Cuenta_Cliente.Row_Vers" +
                    "ion], T1.[Cuenta_Cliente.Dato1], T1.[Cuenta_Cliente.Dato2], T1.[Cuenta_Cliente.Dato" +
                    "3], T1.[Cuenta_Cliente.Dato4], T1.[Cuenta_Cliente.Dato5], T1.[Cuenta_Cliente.Dato6])" +
                    "\r\n    FROM (\r\n        SELECT \r\n            T.IDCuentaCliente AS [Cuenta_Cliente.ID" +
                    "_Cuenta_Cliente], \r\n            T.IDCliente AS [Cuenta_Cliente.ID_Cliente], \r\n      " +
                    "      T.IDSistemaExterno AS [Cuenta_Cliente.ID_Sistema_Externo], \r\n            T.Ide" +
                    "ntificadorExterno AS [Cuenta_Cliente.Identificador_Externo], \r\n            T.IDImagen" +
                    " AS [Cuenta_Cliente.ID_Imagen], \r\n            T.NombreExterno AS [Cuenta_Cliente.No" +
                    "mbre_Externo], \r\n            T.tMedioIngreso AS [Cuenta_Cliente.Medio_Ingreso], \r\n  " +
                    "          T.ConexionDatos AS [Cuenta_Cliente.Conexion_Datos], \r\n            T.UsrCre" +
                    "acion AS [Cuenta_Cliente.Usr_Creacion], \r\n            T.FechaCreacion AS [Cuenta_Cl" +
                    "iente.Fecha_Creacion], \r\n            T.UsrModificacion AS [Cuenta_Cliente.Usr_Modific" +
                    "acion], \r\n            T.FechaModificacion AS [Cuenta_Cliente.Fecha_Modificacion], \r\n    " +
                    "        T.RowVersion AS [Cuenta_Cliente.Row_Version], \r\n            T.Dato1 AS [Cuent" +
                    "a_Cliente.Dato1], \r\n            T.Dato2 AS [Cuenta_Cliente.Dato2], \r\n            T.Dat" +
                    "o3 AS [Cuenta_Cliente.Dato3], \r\n            T.Dato4 AS [Cuenta_Cliente.Dato4], \r\n       " +
                    "     T.Dato5 AS [Cuenta_Cliente.Dato5], \r\n            T.Dato6 AS [Cuenta_Cliente.Dato6" +
                    "], \r\n            True AS _from0\r\n        FROM MileLioEntities.CuentaClienteSet AS T\r\n " +
                    "   ) AS T1");
        }
        /// <summary>
        /// Returns the view for the Sistema_Externo store table from SistemaExternoSet, with
        /// nineteen columns. The mapped ID_Sistema_Externo is the same store name that
        /// Cuenta_Cliente in GetView198 carries as a plain column.
        /// </summary>
        private KeyValuePair<string, string> GetView199()
        {
            // The conceptual IDEmpresa is renamed to the upper-case store name ID_EMPRESA. Case in
            // the bracketed alias follows the store column, not the entity property.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Sistema_Externo", "\r\n    SELECT VALUE -- Constructing Sistema_Externo\r\n        " +
                    "[MileLioModel.Store.Sistema_Externo](T1.[Sistema_Externo.ID_Sistema_Externo], T1.[" +
                    "Sistema_Externo.Nombre], T1.[Sistema_Externo.ID_EMPRESA], T1.[Sistema_Externo.ID_I" +
                    "magen], T1.[Sistema_Externo.Conexion], T1.[Sistema_Externo.Conexion_Datos], T1.[Sis" +
                    "tema_Externo.Implementacion], T1.[Sistema_Externo.ID_Grupo], T1.[Sistema_Externo.Us" +
                    "r_Creacion], T1.[Sistema_Externo.Fecha_Creacion], T1.[Sistema_Externo.Usr_Modificac" +
                    "ion], T1.[Sistema_Externo.Fecha_Modificacion], T1.[Sistema_Externo.Row_Version], T1" +
                    ".[Sistema_Externo.Dato1], T1.[Sistema_Externo.Dato2], T1.[Sistema_Externo.Dato3], T" +
                    "1.[Sistema_Externo.Dato4], T1.[Sistema_Externo.Dato5], T1.[Sistema_Externo.Dato6])" +
                    "\r\n    FROM (\r\n        SELECT \r\n            T.IDSistemaExterno AS [Sistema_Externo." +
                    "ID_Sistema_Externo], \r\n            T.Nombre AS [Sistema_Externo.Nombre], \r\n           " +
                    " T.IDEmpresa AS [Sistema_Externo.ID_EMPRESA], \r\n            T.IDImagen AS [Sistema_E" +
                    "xterno.ID_Imagen], \r\n            T.Conexion AS [Sistema_Externo.Conexion], \r\n        " +
                    "    T.ConexionDatos AS [Sistema_Externo.Conexion_Datos], \r\n            T.Implementa" +
                    "cion AS [Sistema_Externo.Implementacion], \r\n            T.IDGrupo AS [Sistema_Extern" +
                    "o.ID_Grupo], \r\n            T.UsrCreacion AS [Sistema_Externo.Usr_Creacion], \r\n        " +
                    "    T.FechaCreacion AS [Sistema_Externo.Fecha_Creacion], \r\n            T.UsrModificac" +
                    "ion AS [Sistema_Externo.Usr_Modificacion], \r\n            T.FechaModificacion AS [Sis" +
                    "tema_Externo.Fecha_Modificacion], \r\n            T.RowVersion AS [Sistema_Externo.Row" +
                    "_Version], \r\n            T.Dato1 AS [Sistema_Externo.Dato1], \r\n            T.Dato2 A" +
                    "S [Sistema_Externo.Dato2], \r\n            T.Dato3 AS [Sistema_Externo.Dato3], \r\n         " +
                    "   T.Dato4 AS [Sistema_Externo.Dato4], \r\n            T.Dato5 AS [Sistema_Externo.Dato5" +
                    "], \r\n            T.Dato6 AS [Sistema_Externo.Dato6], \r\n            True AS _from0\r" +
                    "\n        FROM MileLioEntities.SistemaExternoSet AS T\r\n    ) AS T1");
        }
        /// <summary>
        /// Returns the view for the MAPEO_CODIGOS_SISTEMA store table from MapeoCodigosSistemaSet,
        /// with nineteen columns. Its key and constructor use the upper-case table name throughout,
        /// mixed with mixed-case column parts such as ID_Sistema_Externo.
        /// </summary>
        private KeyValuePair<string, string> GetView200()
        {
            // This is an initial capacity only; the builder grows if the text needs more room.
            StringBuilder builder = new StringBuilder(2271);
            builder.Append("\r\n    SELECT VALUE -- Constructing MAPEO_CODIGOS_SISTEMA\r\n        [MileLioMo");
            builder.Append("del.Store.MAPEO_CODIGOS_SISTEMA](T1.[MAPEO_CODIGOS_SISTEMA.ID_MAPEO], T1.[MA");
            builder.Append("PEO_CODIGOS_SISTEMA.ID_Sistema_Externo], T1.[MAPEO_CODIGOS_SISTEMA.CODIGO_Ext");
            builder.Append("erno], T1.[MAPEO_CODIGOS_SISTEMA.Descripcion_Externa], T1.[MAPEO_CODIGOS_SIST");
            builder.Append("EMA.Datos_Adicionales], T1.[MAPEO_CODIGOS_SISTEMA.CODIGO_MILELIO], T1.[MAPEO_CO");
            builder.Append("DIGOS_SISTEMA.Entidad], T1.[MAPEO_CODIGOS_SISTEMA.ID_SUCURSAL], T1.[MAPEO_COD");
            // This Append joins two literals with +, so it adds one constant holding the audit
            // column references. Mixing this style with single-literal Appends does not change the
            // resulting text.
            builder.Append("IGOS_SISTEMA.Usr_Creacion], T1.[MAPEO_CODIGOS_SISTEMA.Fecha_Creacion], T1.[MAP" +
                    "EO_CODIGOS_SISTEMA.Usr_Modificacion], T1.[MAPEO_CODIGOS_SISTEMA.Fecha_Modificacion],");
            builder.Append(" T1.[MAPEO_CODIGOS_SISTEMA.Row_Version], T1.[MAPEO_CODIGOS_SISTEMA.Dato1], T1.");
            // One Append spans the end of the constructor list, the "FROM ( SELECT" opening and
            // the first inner alias. The ID_MAPEO identifier is split across this call and the
            // next one.
            builder.Append("[MAPEO_CODIGOS_SISTEMA.Dato2], T1.[MAPEO_CODIGOS_SISTEMA.Dato3], T1.[MAPEO_COD" +
                    "IGOS_SISTEMA.Dato4], T1.[MAPEO_CODIGOS_SISTEMA.Dato5], T1.[MAPEO_CODIGOS_SISTEMA.Dato6])" +
                    "\r\n    FROM (\r\n        SELECT \r\n            T.IDMapeo AS [MAPEO_CODIGOS_SISTEMA.ID");
            builder.Append("_MAPEO], \r\n            T.IDSistemaExterno AS [MAPEO_CODIGOS_SISTEMA.ID_Sis");
            builder.Append("tema_Externo], \r\n            T.CodigoExterno AS [MAPEO_CODIGOS_SISTEMA.CODIG");
            builder.Append("O_Externo], \r\n            T.DescripcionExterna AS [MAPEO_CODIGOS_SISTEMA.De" +
                    "scripcion_Externa], \r\n            T.DatosAdicionales AS [MAPEO_CODIGOS_SISTEMA.Dat" +
                    "os_Adicionales], \r\n            T.CodigoMileLio AS [MAPEO_CODIGOS_SISTEMA.CODIGO_IP" +
                    "OINT], \r\n            T.tEntidad AS [MAPEO_CODIGOS_SISTEMA.Entidad], \r\n            " +
                    "T.IDSucursal AS [MAPEO_CODIGOS_SISTEMA.ID_SUCURSAL], \r\n            T.UsrCreacion AS" +
                    " [MAPEO_CODIGOS_SISTEMA.Usr_Creacion], \r\n            T.FechaCreacion AS [MAPEO_CODIG" +
                    "OS_SISTEMA.Fecha_Creacion], \r\n            T.UsrModificacion AS [MAPEO_CODIGOS_SISTEMA" +
                    ".Usr_Modificacion], \r\n            T.FechaModificacion AS [MAPEO_CODIGOS_SISTEMA.Fech" +
                    "a_Modificacion], \r\n            T.RowVersion AS [MAPEO_CODIGOS_SISTEMA.Row_Version], " +
                    "\r\n            T.Dato1 AS [MAPEO_CODIGOS_SISTEMA.Dato1], \r\n            T.Dato2 AS [MAP" +
                    "EO_CODIGOS_SISTEMA.Dato2], \r\n            T.Dato3 AS [MAPEO_CODIGOS_SISTEMA.Dato3], \r\n   " +
                    "         T.Dato4 AS [MAPEO_CODIGOS_SISTEMA.Dato4], \r\n            T.Dato5 AS [MAPEO_CODIG" +
                    "OS_SISTEMA.Dato5], \r\n            T.Dato6 AS [MAPEO_CODIGOS_SISTEMA.Dato6], \r\n            Tr" +
                    "ue AS _from0\r\n        FROM MileLioEntities.MapeoCodigosSistemaSet AS T\r\n    ) AS T1");
            // The key repeats the upper-case extent name from the constructor, prefixed with the
            // store container name.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.MAPEO_CODIGOS_SISTEMA", builder.ToString());
        }
    }
}
