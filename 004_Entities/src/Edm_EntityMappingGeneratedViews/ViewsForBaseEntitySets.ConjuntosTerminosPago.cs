/*
 * Supplies pre-built Entity SQL query views to the Entity Framework mapping layer, one for each
 * entity set. Each private GetViewNNN method returns a pair: the key is the set name qualified by
 * its container, and the value is the view text. Every view reads one store table with no join or
 * filter. An inner SELECT renames each column to an alias, and an outer SELECT VALUE passes those
 * aliases in order to the entity type's constructor. The methods share no state, so they can run
 * in any order, and because they are private only this class can call them.
 */
namespace Edm_EntityMappingGeneratedViews
{
    using System.Data.Metadata.Edm;
    using System.Data.Mapping;
    using System.Data.EntityClient;
    
    /// <summary>
    /// Implements an Entity View Container that is pre-generated.
    /// </summary>
    public sealed partial class ViewsForBaseEntitySets4FBBF0CF202E42C60E8930949E8160AB2E5D7F6EC3DA121E17BFA128EC8CC087 : EntityViewContainer
    {
        /// <summary>
        /// Returns the view that was pre-generated for extent PromocionAplicadaSet
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string,string> GetView428()
        {
            // The capacity only reserves room up front. If the appended text were longer, the
            // builder would grow, so this number affects allocation but never the returned view.
            // It must not be negative, or the StringBuilder constructor throws
            // ArgumentOutOfRangeException.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(2215);
            // The view is nested. The inner query renames each column of Promocion_Aplicada, for
            // example T.ID_Promocion_Aplicada AS PromocionAplicada_IDPromocionAplicada. The outer
            // query then passes 20 of those aliases to the MileLioModel.PromocionAplicada
            // constructor. Entity SQL matches constructor arguments to properties by position, so
            // adding or moving a column means editing both lists and placing the argument where
            // the property sits in the type. The constant _from0 column is selected but never
            // passed to the constructor. There is no WHERE clause, so every row of the table
            // yields one entity.
            builder.Append("\r\n    SELECT VALUE -- Constructing PromocionAplicadaSet\r\n        [MileLioModel.Pr" +
                    "omocionAplicada](T1.PromocionAplicada_IDPromocionAplicada, T1.PromocionAplicada_" +
                    "DescuentoAplicado, T1.PromocionAplicada_IDPromocionesGrupo, T1.PromocionAplicada" +
                    "_IDPromocion, T1.PromocionAplicada_IDFactura, T1.PromocionAplicada_IDFacturaLine" +
                    "a, T1.PromocionAplicada_UsrCreacion, T1.PromocionAplicada_FechaCreacion, T1.Prom" +
                    "ocionAplicada_UsrModificacion, T1.PromocionAplicada_FechaModificacion, T1.Promoc" +
                    "ionAplicada_Dato1, T1.PromocionAplicada_Dato2, T1.PromocionAplicada_Dato3, T1.Pr" +
                    "omocionAplicada_Dato4, T1.PromocionAplicada_Dato5, T1.PromocionAplicada_Dato6, T" +
                    "1.PromocionAplicada_RowVersion, T1.PromocionAplicada_FactorPuntosGenerados, T1.P" +
                    "romocionAplicada_PtajePagaTercero, T1.PromocionAplicada_IDTipoEmpleado)\r\n    FRO" +
                    "M (\r\n        SELECT \r\n            T.ID_Promocion_Aplicada AS PromocionAplicada_I" +
                    "DPromocionAplicada, \r\n            T.Descuento_Aplicado AS PromocionAplicada_Desc" +
                    "uentoAplicado, \r\n            T.ID_Promociones_Grupo AS PromocionAplicada_IDPromo" +
                    "cionesGrupo, \r\n            T.ID_Promocion AS PromocionAplicada_IDPromocion, \r\n  " +
                    "          T.ID_Factura AS PromocionAplicada_IDFactura, \r\n            T.ID_Factur" +
                    "a_Linea AS PromocionAplicada_IDFacturaLinea, \r\n            T.Usr_Creacion AS Pro" +
                    "mocionAplicada_UsrCreacion, \r\n            T.Fecha_Creacion AS PromocionAplicada_" +
                    "FechaCreacion, \r\n            T.Usr_Modificacion AS PromocionAplicada_UsrModifica" +
                    "cion, \r\n            T.Fecha_Modificacion AS PromocionAplicada_FechaModificacion," +
                    " \r\n            T.Dato1 AS PromocionAplicada_Dato1, \r\n            T.Dato2 AS Prom" +
                    "ocionAplicada_Dato2, \r\n            T.Dato3 AS PromocionAplicada_Dato3, \r\n       " +
                    "     T.Dato4 AS PromocionAplicada_Dato4, \r\n            T.Dato5 AS PromocionAplic" +
                    "ada_Dato5, \r\n            T.Dato6 AS PromocionAplicada_Dato6, \r\n            T.Row" +
                    "_Version AS PromocionAplicada_RowVersion, \r\n            T.Factor_Puntos_Generado" +
                    "s AS PromocionAplicada_FactorPuntosGenerados, \r\n            T.Ptaje_Paga_Tercero" +
                    " AS PromocionAplicada_PtajePagaTercero, \r\n            T.ID_Tipo_Empleado AS Prom" +
                    "ocionAplicada_IDTipoEmpleado, \r\n            True AS _from0\r\n        FROM MileLioM" +
                    "odelStoreContainer.Promocion_Aplicada AS T\r\n    ) AS T1");
            // The key ties this view text to its extent as container.set. It has to name the same
            // set the view constructs, because the pair is the only link between the two.
            // Converting the builder to a string here gives the same text as the single-literal
            // form used by other methods in this class.
            return new System.Collections.Generic.KeyValuePair<string,string>("MileLioEntities.PromocionAplicadaSet", builder.ToString());
        }
        /// <summary>
        /// Returns the view that was pre-generated for extent PromocionEnGrupoSet
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string,string> GetView429()
        {
            // This is a sizing hint, like the one in the PromocionAplicada view. It is slightly
            // larger because this view text is slightly longer. A wrong value changes only how
            // often the builder reallocates, never the query it produces.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(2228);
            // Store column names and entity property names can differ, and the AS aliases are the
            // only place where they are matched. For example, T.Deshabilitar_PP_Cuotas_Mayor
            // becomes PromocionEnGrupo_DeshabilitarPlanPagosCuotasMayor, and
            // T.Deshabilitar_PP_Con_Dto_Factura becomes
            // PromocionEnGrupo_DeshabilitarPlanPagosConDtoFactura. The constructor receives 20
            // arguments: the key, Orden, the two flags, two foreign-key ids, four audit columns,
            // Dato1 to Dato6, RowVersion, and then PtajeComision, PtajePagaTercero and
            // IDTipoEmpleado in that order.
            builder.Append("\r\n    SELECT VALUE -- Constructing PromocionEnGrupoSet\r\n        [MileLioModel.Pro" +
                    "mocionEnGrupo](T1.PromocionEnGrupo_IDPromocionEnGrupo, T1.PromocionEnGrupo_Orden" +
                    ", T1.PromocionEnGrupo_DeshabilitarPlanPagosCuotasMayor, T1.PromocionEnGrupo_Desh" +
                    "abilitarPlanPagosConDtoFactura, T1.PromocionEnGrupo_IDPromocion, T1.PromocionEnG" +
                    "rupo_IDPromocionesGrupo, T1.PromocionEnGrupo_UsrCreacion, T1.PromocionEnGrupo_Fe" +
                    "chaCreacion, T1.PromocionEnGrupo_UsrModificacion, T1.PromocionEnGrupo_FechaModif" +
                    "icacion, T1.PromocionEnGrupo_Dato1, T1.PromocionEnGrupo_Dato2, T1.PromocionEnGru" +
                    "po_Dato3, T1.PromocionEnGrupo_Dato4, T1.PromocionEnGrupo_Dato5, T1.PromocionEnGr" +
                    "upo_Dato6, T1.PromocionEnGrupo_RowVersion, T1.PromocionEnGrupo_PtajeComision, T1" +
                    ".PromocionEnGrupo_PtajePagaTercero, T1.PromocionEnGrupo_IDTipoEmpleado)\r\n    FRO" +
                    "M (\r\n        SELECT \r\n            T.ID_Promocion_En_Grupo AS PromocionEnGrupo_ID" +
                    "PromocionEnGrupo, \r\n            T.Orden AS PromocionEnGrupo_Orden, \r\n           " +
                    " T.Deshabilitar_PP_Cuotas_Mayor AS PromocionEnGrupo_DeshabilitarPlanPagosCuotasM" +
                    "ayor, \r\n            T.Deshabilitar_PP_Con_Dto_Factura AS PromocionEnGrupo_Deshab" +
                    "ilitarPlanPagosConDtoFactura, \r\n            T.ID_Promocion AS PromocionEnGrupo_I" +
                    "DPromocion, \r\n            T.ID_Promociones_Grupo AS PromocionEnGrupo_IDPromocion" +
                    "esGrupo, \r\n            T.Usr_Creacion AS PromocionEnGrupo_UsrCreacion, \r\n       " +
                    "     T.Fecha_Creacion AS PromocionEnGrupo_FechaCreacion, \r\n            T.Usr_Mod" +
                    "ificacion AS PromocionEnGrupo_UsrModificacion, \r\n            T.Fecha_Modificacio" +
                    "n AS PromocionEnGrupo_FechaModificacion, \r\n            T.Dato1 AS PromocionEnGru" +
                    "po_Dato1, \r\n            T.Dato2 AS PromocionEnGrupo_Dato2, \r\n            T.Dato3" +
                    " AS PromocionEnGrupo_Dato3, \r\n            T.Dato4 AS PromocionEnGrupo_Dato4, \r\n " +
                    "           T.Dato5 AS PromocionEnGrupo_Dato5, \r\n            T.Dato6 AS Promocion" +
                    "EnGrupo_Dato6, \r\n            T.Row_Version AS PromocionEnGrupo_RowVersion, \r\n   " +
                    "         T.Ptaje_Comision AS PromocionEnGrupo_PtajeComision, \r\n            T.Pta" +
                    "je_Paga_Tercero AS PromocionEnGrupo_PtajePagaTercero, \r\n            T.ID_Tipo_Em" +
                    "pleado AS PromocionEnGrupo_IDTipoEmpleado, \r\n            True AS _from0\r\n       " +
                    " FROM MileLioModelStoreContainer.Promocion_En_Grupo AS T\r\n    ) AS T1");
            // Returns the Promocion_En_Grupo view keyed by MileLioEntities.PromocionEnGrupoSet. If
            // the set is renamed in the model, both this key and the set name in the query's
            // comment line change together.
            return new System.Collections.Generic.KeyValuePair<string,string>("MileLioEntities.PromocionEnGrupoSet", builder.ToString());
        }
        /// <summary>
        /// Returns the view that was pre-generated for extent PromocionesGrupoSet
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string,string> GetView430()
        {
            // Here the view text is passed directly with no StringBuilder. Every piece joined by +
            // is a constant string, so the value is one constant, and the result is the same as
            // the builder form. The constructor takes 18 arguments. The store column ID_EMPRESA
            // maps to PromocionesGrupo_IDEmpresa, and Tipo_Promocion_Comision maps to
            // PromocionesGrupo_tTipoPromocionComision, with its leading t kept exactly as it is.
            return new System.Collections.Generic.KeyValuePair<string,string>("MileLioEntities.PromocionesGrupoSet", "\r\n    SELECT VALUE -- Constructing PromocionesGrupoSet\r\n        [MileLioModel.PromocionesGru" +
                    "po](T1.PromocionesGrupo_IDPromocionesGrupo, T1.PromocionesGrupo_Nombre, T1.Promoc" +
                    "ionesGrupo_Descripcion, T1.PromocionesGrupo_VigenciaDesde, T1.PromocionesGrupo_V" +
                    "igenciaHasta, T1.PromocionesGrupo_UsrCreacion, T1.PromocionesGrupo_FechaCreacion" +
                    ", T1.PromocionesGrupo_UsrModificacion, T1.PromocionesGrupo_FechaModificacion, T1" +
                    ".PromocionesGrupo_Dato1, T1.PromocionesGrupo_Dato2, T1.PromocionesGrupo_Dato3, T" +
                    "1.PromocionesGrupo_Dato4, T1.PromocionesGrupo_Dato5, T1.PromocionesGrupo_Dato6, " +
                    "T1.PromocionesGrupo_RowVersion, T1.PromocionesGrupo_IDEmpresa, T1.PromocionesGru" +
                    "po_tTipoPromocionComision)\r\n    FROM (\r\n        SELECT \r\n            T.ID_Promoc" +
                    "iones_Grupo AS PromocionesGrupo_IDPromocionesGrupo, \r\n            T.Nombre AS Prom" +
                    "ocionesGrupo_Nombre, \r\n            T.Descripcion AS PromocionesGrupo_Descripcion, " +
                    "\r\n            T.Vigencia_Desde AS PromocionesGrupo_VigenciaDesde, \r\n            T.Vi" +
                    "gencia_Hasta AS PromocionesGrupo_VigenciaHasta, \r\n            T.Usr_Creacion AS Pr" +
                    "omocionesGrupo_UsrCreacion, \r\n            T.Fecha_Creacion AS PromocionesGrupo_Fec" +
                    "haCreacion, \r\n            T.Usr_Modificacion AS PromocionesGrupo_UsrModificacion, \r" +
                    "\n            T.Fecha_Modificacion AS PromocionesGrupo_FechaModificacion, \r\n       " +
                    "     T.Dato1 AS PromocionesGrupo_Dato1, \r\n            T.Dato2 AS PromocionesGrupo" +
                    "_Dato2, \r\n            T.Dato3 AS PromocionesGrupo_Dato3, \r\n            T.Dato4 AS" +
                    " PromocionesGrupo_Dato4, \r\n            T.Dato5 AS PromocionesGrupo_Dato5, \r\n       " +
                    "     T.Dato6 AS PromocionesGrupo_Dato6, \r\n            T.Row_Version AS Promocione" +
                    "sGrupo_RowVersion, \r\n            T.ID_EMPRESA AS PromocionesGrupo_IDEmpresa, \r\n   " +
                    "         T.Tipo_Promocion_Comision AS PromocionesGrupo_tTipoPromocionComision, \r\n" +
                    "            True AS _from0\r\n        FROM MileLioModelStoreContainer.Promociones_G" +
                    "rupo AS T\r\n    ) AS T1");
        }
        /// <summary>
        /// Returns the view that was pre-generated for extent FacturaTerminoPagoSet
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string,string> GetView431()
        {
            // Argument order follows the entity type, not the table. Here RowVersion is the last
            // of 18 arguments, while in the PromocionAplicada view further columns come after it.
            // The mapping is otherwise one to one, for example T.Valor_Cotizacion AS
            // FacturaTerminoPago_ValorCotizacion and T.ID_Termino_Pago AS
            // FacturaTerminoPago_IDTerminoPago. No join is made to Termino_Pago, so the
            // foreign-key id is carried only as a plain value.
            return new System.Collections.Generic.KeyValuePair<string,string>("MileLioEntities.FacturaTerminoPagoSet", "\r\n    SELECT VALUE -- Constructing FacturaTerminoPagoSet\r\n        [MileLioModel.Factura" +
                    "TerminoPago](T1.FacturaTerminoPago_IDFacturaTerminoPago, T1.FacturaTerminoPago_I" +
                    "DFactura, T1.FacturaTerminoPago_IDTerminoPago, T1.FacturaTerminoPago_Monto, T1.F" +
                    "acturaTerminoPago_IDMoneda, T1.FacturaTerminoPago_Descripcion, T1.FacturaTerminoP" +
                    "ago_ValorCotizacion, T1.FacturaTerminoPago_UsrCreacion, T1.FacturaTerminoPago_Fec" +
                    "haCreacion, T1.FacturaTerminoPago_UsrModificacion, T1.FacturaTerminoPago_FechaMod" +
                    "ificacion, T1.FacturaTerminoPago_Dato1, T1.FacturaTerminoPago_Dato2, T1.FacturaTe" +
                    "rminoPago_Dato3, T1.FacturaTerminoPago_Dato4, T1.FacturaTerminoPago_Dato5, T1.Fac" +
                    "turaTerminoPago_Dato6, T1.FacturaTerminoPago_RowVersion)\r\n    FROM (\r\n        SEL" +
                    "ECT \r\n            T.ID_Factura_Termino_Pago AS FacturaTerminoPago_IDFacturaTermin" +
                    "oPago, \r\n            T.ID_Factura AS FacturaTerminoPago_IDFactura, \r\n            T" +
                    ".ID_Termino_Pago AS FacturaTerminoPago_IDTerminoPago, \r\n            T.Monto AS Fac" +
                    "turaTerminoPago_Monto, \r\n            T.ID_Moneda AS FacturaTerminoPago_IDMoneda, " +
                    "\r\n            T.Descripcion AS FacturaTerminoPago_Descripcion, \r\n            T.Valo" +
                    "r_Cotizacion AS FacturaTerminoPago_ValorCotizacion, \r\n            T.Usr_Creacion AS" +
                    " FacturaTerminoPago_UsrCreacion, \r\n            T.Fecha_Creacion AS FacturaTerminoPa" +
                    "go_FechaCreacion, \r\n            T.Usr_Modificacion AS FacturaTerminoPago_UsrModifica" +
                    "cion, \r\n            T.Fecha_Modificacion AS FacturaTerminoPago_FechaModificacion," +
                    " \r\n            T.Dato1 AS FacturaTerminoPago_Dato1, \r\n            T.Dato2 AS Factu" +
                    "raTerminoPago_Dato2, \r\n            T.Dato3 AS FacturaTerminoPago_Dato3, \r\n        " +
                    "    T.Dato4 AS FacturaTerminoPago_Dato4, \r\n            T.Dato5 AS FacturaTermino" +
                    "Pago_Dato5, \r\n            T.Dato6 AS FacturaTerminoPago_Dato6, \r\n            T.Row" +
                    "_Version AS FacturaTerminoPago_RowVersion, \r\n            True AS _from0\r\n        " +
                    "FROM MileLioModelStoreContainer.Factura_Termino_Pago AS T\r\n    ) AS T1");
        }
        /// <summary>
        /// Returns the view that was pre-generated for extent TerminoPagoSet
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string,string> GetView432()
        {
            // The TerminoPago view passes 17 arguments: key, Codigo, Nombre, the two due-date
            // counts, four audit columns, Dato1 to Dato6, RowVersion and PtajePagoContado. The
            // alias renames some columns, for example T.Cant_Vencimientos becomes
            // TerminoPago_CantidadVencimientos. PtajePagoContado follows RowVersion in both the
            // inner and outer lists, and the two lists must stay in step.
            return new System.Collections.Generic.KeyValuePair<string,string>("MileLioEntities.TerminoPagoSet", "\r\n    SELECT VALUE -- Constructing TerminoPagoSet\r\n        [MileLioModel.TerminoPago](" +
                    "T1.TerminoPago_IDTerminoPago, T1.TerminoPago_Codigo, T1.TerminoPago_Nombre, T1.Te" +
                    "rminoPago_CantidadVencimientos, T1.TerminoPago_DiasVencimientoFactura, T1.Termino" +
                    "Pago_UsrCreacion, T1.TerminoPago_FechaCreacion, T1.TerminoPago_UsrModificacion, T" +
                    "1.TerminoPago_FechaModificacion, T1.TerminoPago_Dato1, T1.TerminoPago_Dato2, T1.Te" +
                    "rminoPago_Dato3, T1.TerminoPago_Dato4, T1.TerminoPago_Dato5, T1.TerminoPago_Dato6" +
                    ", T1.TerminoPago_RowVersion, T1.TerminoPago_PtajePagoContado)\r\n    FROM (\r\n     " +
                    "   SELECT \r\n            T.ID_Termino_Pago AS TerminoPago_IDTerminoPago, \r\n       " +
                    "     T.Codigo AS TerminoPago_Codigo, \r\n            T.Nombre AS TerminoPago_Nombre, " +
                    "\r\n            T.Cant_Vencimientos AS TerminoPago_CantidadVencimientos, \r\n          " +
                    "  T.Dias_Vencimiento_Factura AS TerminoPago_DiasVencimientoFactura, \r\n            " +
                    "T.Usr_Creacion AS TerminoPago_UsrCreacion, \r\n            T.Fecha_Creacion AS Termin" +
                    "oPago_FechaCreacion, \r\n            T.Usr_Modificacion AS TerminoPago_UsrModificacion, " +
                    "\r\n            T.Fecha_Modificacion AS TerminoPago_FechaModificacion, \r\n           " +
                    " T.Dato1 AS TerminoPago_Dato1, \r\n            T.Dato2 AS TerminoPago_Dato2, \r\n     " +
                    "       T.Dato3 AS TerminoPago_Dato3, \r\n            T.Dato4 AS TerminoPago_Dato4, \r" +
                    "\n            T.Dato5 AS TerminoPago_Dato5, \r\n            T.Dato6 AS TerminoPago_Dato6" +
                    ", \r\n            T.Row_Version AS TerminoPago_RowVersion, \r\n            T.Ptaje_Pag" +
                    "o_Contado AS TerminoPago_PtajePagoContado, \r\n            True AS _from0\r\n        FR" +
                    "OM MileLioModelStoreContainer.Termino_Pago AS T\r\n    ) AS T1");
        }
        /// <summary>
        /// Returns the view that was pre-generated for extent TerminoPagoEmpresaSet
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string,string> GetView433()
        {
            // The first alias is written in square brackets because it contains a dot. The
            // brackets escape the identifier, so the dot is not read as member access on T1. The
            // outer reference T1.[TerminoPagoEmpresa.ID_Termino_Pago_Empresa] needs the same
            // brackets to resolve. This view constructs only three properties and projects no
            // audit, Dato or RowVersion columns.
            return new System.Collections.Generic.KeyValuePair<string,string>("MileLioEntities.TerminoPagoEmpresaSet", "\r\n    SELECT VALUE -- Constructing TerminoPagoEmpresaSet\r\n        [MileLioModel.TerminoPagoEm" +
                    "presa](T1.[TerminoPagoEmpresa.ID_Termino_Pago_Empresa], T1.TerminoPagoEmpresa_IDTerm" +
                    "inoPago, T1.TerminoPagoEmpresa_IDEmpresa)\r\n    FROM (\r\n        SELECT \r\n          " +
                    "  T.ID_Termino_Pago_Empresa AS [TerminoPagoEmpresa.ID_Termino_Pago_Empresa], \r\n    " +
                    "        T.ID_Termino_Pago AS TerminoPagoEmpresa_IDTerminoPago, \r\n            T.ID_" +
                    "Empresa AS TerminoPagoEmpresa_IDEmpresa, \r\n            True AS _from0\r\n        FROM" +
                    " MileLioModelStoreContainer.Termino_Pago_Empresa AS T\r\n    ) AS T1");
        }
        /// <summary>
        /// Returns the view that was pre-generated for extent CuponesConciliacionSet
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string,string> GetView434()
        {
            // This capacity is the largest in this class, matching the longest view text, which
            // has 28 constructor arguments. As with the other builders, it is a hint and does not
            // affect the resulting string.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(3057);
            // The constructor receives 28 arguments. Eleven come before the audit columns,
            // including T.Tipo_Conciliacion AS CuponesConciliacion_tTipoConciliacion. Then come
            // the four audit columns, Dato1 to Dato6, and RowVersion. Six more follow:
            // Comentarios, IDUsuarioConciliacion, tTipoCupon, ArchivoImportacion,
            // TarjetaCreditoBIN and FechaPago. Each one appears at the same relative position in
            // the inner SELECT and in the constructor list. Moving one alias in only one list
            // would pair it with the wrong property.
            builder.Append("\r\n    SELECT VALUE -- Constructing CuponesConciliacionSet\r\n        [MileLioModel." +
                    "CuponesConciliacion](T1.CuponesConciliacion_IDCuponesConciliacion, T1.CuponesCon" +
                    "ciliacion_Fecha, T1.CuponesConciliacion_IDTarjetaCredito, T1.CuponesConciliacion" +
                    "_Cuotas, T1.CuponesConciliacion_NroCupon, T1.CuponesConciliacion_Autorizacion, T" +
                    "1.CuponesConciliacion_NroTarjeta, T1.CuponesConciliacion_Monto, T1.CuponesConcil" +
                    "iacion_IDMoneda, T1.CuponesConciliacion_IDFacturaMedioPago, T1.CuponesConciliaci" +
                    "on_tTipoConciliacion, T1.CuponesConciliacion_UsrCreacion, T1.CuponesConciliacion" +
                    "_FechaCreacion, T1.CuponesConciliacion_UsrModificacion, T1.CuponesConciliacion_F" +
                    "echaModificacion, T1.CuponesConciliacion_Dato1, T1.CuponesConciliacion_Dato2, T1" +
                    ".CuponesConciliacion_Dato3, T1.CuponesConciliacion_Dato4, T1.CuponesConciliacion" +
                    "_Dato5, T1.CuponesConciliacion_Dato6, T1.CuponesConciliacion_RowVersion, T1.Cupo" +
                    "nesConciliacion_Comentarios, T1.CuponesConciliacion_IDUsuarioConciliacion, T1.Cu" +
                    "ponesConciliacion_tTipoCupon, T1.CuponesConciliacion_ArchivoImportacion, T1.Cupo" +
                    "nesConciliacion_TarjetaCreditoBIN, T1.CuponesConciliacion_FechaPago)\r\n    FROM (" +
                    "\r\n        SELECT \r\n            T.ID_Cupones_Conciliacion AS CuponesConciliacion_" +
                    "IDCuponesConciliacion, \r\n            T.Fecha AS CuponesConciliacion_Fecha, \r\n   " +
                    "         T.ID_Tarjeta_Credito AS CuponesConciliacion_IDTarjetaCredito, \r\n       " +
                    "     T.Cuotas AS CuponesConciliacion_Cuotas, \r\n            T.Nro_Cupon AS Cupone" +
                    "sConciliacion_NroCupon, \r\n            T.Autorizacion AS CuponesConciliacion_Auto" +
                    "rizacion, \r\n            T.Nro_Tarjeta AS CuponesConciliacion_NroTarjeta, \r\n     " +
                    "       T.Monto AS CuponesConciliacion_Monto, \r\n            T.ID_Moneda AS Cupone" +
                    "sConciliacion_IDMoneda, \r\n            T.ID_Factura_Medio_Pago AS CuponesConcilia" +
                    "cion_IDFacturaMedioPago, \r\n            T.Tipo_Conciliacion AS CuponesConciliacio" +
                    "n_tTipoConciliacion, \r\n            T.Usr_Creacion AS CuponesConciliacion_UsrCrea" +
                    "cion, \r\n            T.Fecha_Creacion AS CuponesConciliacion_FechaCreacion, \r\n   " +
                    "         T.Usr_Modificacion AS CuponesConciliacion_UsrModificacion, \r\n          " +
                    "  T.Fecha_Modificacion AS CuponesConciliacion_FechaModificacion, \r\n            T" +
                    ".Dato1 AS CuponesConciliacion_Dato1, \r\n            T.Dato2 AS CuponesConciliacio" +
                    "n_Dato2, \r\n            T.Dato3 AS CuponesConciliacion_Dato3, \r\n            T.Dat" +
                    "o4 AS CuponesConciliacion_Dato4, \r\n            T.Dato5 AS CuponesConciliacion_Da" +
                    "to5, \r\n            T.Dato6 AS CuponesConciliacion_Dato6, \r\n            T.Row_Ver" +
                    "sion AS CuponesConciliacion_RowVersion, \r\n            T.Comentarios AS CuponesCo" +
                    "nciliacion_Comentarios, \r\n            T.ID_Usuario_Conciliacion AS CuponesConcil" +
                    "iacion_IDUsuarioConciliacion, \r\n            T.Tipo_Cupon AS CuponesConciliacion_" +
                    "tTipoCupon, \r\n            T.Archivo_Importacion AS CuponesConciliacion_ArchivoIm" +
                    "portacion, \r\n            T.Tarjeta_Credito_BIN AS CuponesConciliacion_TarjetaCre" +
                    "ditoBIN, \r\n            T.Fecha_Pago AS CuponesConciliacion_FechaPago, \r\n        " +
                    "    True AS _from0\r\n        FROM MileLioModelStoreContainer.Cupones_Conciliacion " +
                    "AS T\r\n    ) AS T1");
            // Converts the built text and pairs it with MileLioEntities.CuponesConciliacionSet.
            // Because the builder is local, each call builds a fresh string.
            return new System.Collections.Generic.KeyValuePair<string,string>("MileLioEntities.CuponesConciliacionSet", builder.ToString());
        }
        /// <summary>
        /// Returns the view that was pre-generated for extent CuentaClienteSet
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string,string> GetView435()
        {
            // The CuentaCliente view passes 19 arguments. Eight of them come before the audit
            // block, ending with ConexionDatos. T.Medio_Ingreso is renamed to
            // CuentaCliente_tMedioIngreso. The view selects T.ID_Sistema_Externo as a plain value
            // only; nothing here joins it to the Sistema_Externo table read by the next view.
            return new System.Collections.Generic.KeyValuePair<string,string>("MileLioEntities.CuentaClienteSet", "\r\n    SELECT VALUE -- Constructing CuentaClienteSet\r\n        [MileLioModel.CuentaClient" +
                    "e](T1.CuentaCliente_IDCuentaCliente, T1.CuentaCliente_IDCliente, T1.CuentaClient" +
                    "e_IDSistemaExterno, T1.CuentaCliente_IdentificadorExterno, T1.CuentaCliente_IDIma" +
                    "gen, T1.CuentaCliente_NombreExterno, T1.CuentaCliente_tMedioIngreso, T1.CuentaCli" +
                    "ente_ConexionDatos, T1.CuentaCliente_UsrCreacion, T1.CuentaCliente_FechaCreacion," +
                    " T1.CuentaCliente_UsrModificacion, T1.CuentaCliente_FechaModificacion, T1.CuentaC" +
                    "liente_Dato1, T1.CuentaCliente_Dato2, T1.CuentaCliente_Dato3, T1.CuentaCliente_Da" +
                    "to4, T1.CuentaCliente_Dato5, T1.CuentaCliente_Dato6, T1.CuentaCliente_RowVersion" +
                    ")\r\n    FROM (\r\n        SELECT \r\n            T.ID_Cuenta_Cliente AS CuentaClient" +
                    "e_IDCuentaCliente, \r\n            T.ID_Cliente AS CuentaCliente_IDCliente, \r\n    " +
                    "        T.ID_Sistema_Externo AS CuentaCliente_IDSistemaExterno, \r\n            T.I" +
                    "dentificador_Externo AS CuentaCliente_IdentificadorExterno, \r\n            T.ID_I" +
                    "magen AS CuentaCliente_IDImagen, \r\n            T.Nombre_Externo AS CuentaCliente_N" +
                    "ombreExterno, \r\n            T.Medio_Ingreso AS CuentaCliente_tMedioIngreso, \r\n     " +
                    "       T.Conexion_Datos AS CuentaCliente_ConexionDatos, \r\n            T.Usr_Creacion" +
                    " AS CuentaCliente_UsrCreacion, \r\n            T.Fecha_Creacion AS CuentaCliente_Fecha" +
                    "Creacion, \r\n            T.Usr_Modificacion AS CuentaCliente_UsrModificacion, \r\n    " +
                    "        T.Fecha_Modificacion AS CuentaCliente_FechaModificacion, \r\n            T.Da" +
                    "to1 AS CuentaCliente_Dato1, \r\n            T.Dato2 AS CuentaCliente_Dato2, \r\n         " +
                    "   T.Dato3 AS CuentaCliente_Dato3, \r\n            T.Dato4 AS CuentaCliente_Dato4, \r\n " +
                    "           T.Dato5 AS CuentaCliente_Dato5, \r\n            T.Dato6 AS CuentaCliente_Dat" +
                    "o6, \r\n            T.Row_Version AS CuentaCliente_RowVersion, \r\n            True AS _" +
                    "from0\r\n        FROM MileLioModelStoreContainer.Cuenta_Cliente AS T\r\n    ) AS T1");
        }
        /// <summary>
        /// Returns the view that was pre-generated for extent SistemaExternoSet
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string,string> GetView436()
        {
            // Conexion and Conexion_Datos are separate store columns. They map to the separate
            // properties SistemaExterno_Conexion and SistemaExterno_ConexionDatos, so they must
            // not be merged. The upper-case store column ID_EMPRESA maps to
            // SistemaExterno_IDEmpresa, the same way it does in the PromocionesGrupo view. The
            // constructor receives 19 arguments in total, ending with RowVersion.
            return new System.Collections.Generic.KeyValuePair<string,string>("MileLioEntities.SistemaExternoSet", "\r\n    SELECT VALUE -- Constructing SistemaExternoSet\r\n        [MileLioModel.SistemaExtern" +
                    "o](T1.SistemaExterno_IDSistemaExterno, T1.SistemaExterno_Nombre, T1.SistemaExter" +
                    "no_IDEmpresa, T1.SistemaExterno_IDImagen, T1.SistemaExterno_Conexion, T1.Sistema" +
                    "Externo_ConexionDatos, T1.SistemaExterno_Implementacion, T1.SistemaExterno_IDGrup" +
                    "o, T1.SistemaExterno_UsrCreacion, T1.SistemaExterno_FechaCreacion, T1.SistemaExte" +
                    "rno_UsrModificacion, T1.SistemaExterno_FechaModificacion, T1.SistemaExterno_Dato1" +
                    ", T1.SistemaExterno_Dato2, T1.SistemaExterno_Dato3, T1.SistemaExterno_Dato4, T1.S" +
                    "istemaExterno_Dato5, T1.SistemaExterno_Dato6, T1.SistemaExterno_RowVersion)\r\n    " +
                    "FROM (\r\n        SELECT \r\n            T.ID_Sistema_Externo AS SistemaExterno_IDSist" +
                    "emaExterno, \r\n            T.Nombre AS SistemaExterno_Nombre, \r\n            T.ID_EMP" +
                    "RESA AS SistemaExterno_IDEmpresa, \r\n            T.ID_Imagen AS SistemaExterno_ID" +
                    "Imagen, \r\n            T.Conexion AS SistemaExterno_Conexion, \r\n            T.Conex" +
                    "ion_Datos AS SistemaExterno_ConexionDatos, \r\n            T.Implementacion AS Sist" +
                    "emaExterno_Implementacion, \r\n            T.ID_Grupo AS SistemaExterno_IDGrupo, \r\n " +
                    "           T.Usr_Creacion AS SistemaExterno_UsrCreacion, \r\n            T.Fecha_Crea" +
                    "cion AS SistemaExterno_FechaCreacion, \r\n            T.Usr_Modificacion AS Sistema" +
                    "Externo_UsrModificacion, \r\n            T.Fecha_Modificacion AS SistemaExterno_Fe" +
                    "chaModificacion, \r\n            T.Dato1 AS SistemaExterno_Dato1, \r\n            T.Da" +
                    "to2 AS SistemaExterno_Dato2, \r\n            T.Dato3 AS SistemaExterno_Dato3, \r\n    " +
                    "        T.Dato4 AS SistemaExterno_Dato4, \r\n            T.Dato5 AS SistemaExterno_D" +
                    "ato5, \r\n            T.Dato6 AS SistemaExterno_Dato6, \r\n            T.Row_Version AS " +
                    "SistemaExterno_RowVersion, \r\n            True AS _from0\r\n        FROM MileLioModel" +
                    "StoreContainer.Sistema_Externo AS T\r\n    ) AS T1");
        }
        /// <summary>
        /// Returns the view that was pre-generated for extent MapeoCodigosSistemaSet
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string,string> GetView437()
        {
            // The capacity is a sizing hint for the MapeoCodigosSistema view text. As in the other
            // builder-based views, changing it changes allocation only.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(2110);
            // Store names are written here exactly as they appear in the store container, so their
            // case varies. The table is MAPEO_CODIGOS_SISTEMA, the key column is ID_MAPEO, and
            // CODIGO_Externo and CODIGO_MILELIO map to MapeoCodigosSistema_CodigoExterno and
            // MapeoCodigosSistema_CodigoMileLio. T.Entidad becomes MapeoCodigosSistema_tEntidad.
            // The constructor receives 19 arguments: eight data columns, four audit columns, Dato1
            // to Dato6, and RowVersion.
            builder.Append("\r\n    SELECT VALUE -- Constructing MapeoCodigosSistemaSet\r\n        [MileLioModel." +
                    "MapeoCodigosSistema](T1.MapeoCodigosSistema_IDMapeo, T1.MapeoCodigosSistema_IDSi" +
                    "stemaExterno, T1.MapeoCodigosSistema_CodigoExterno, T1.MapeoCodigosSistema_Descr" +
                    "ipcionExterna, T1.MapeoCodigosSistema_DatosAdicionales, T1.MapeoCodigosSistema_C" +
                    "odigoMileLio, T1.MapeoCodigosSistema_tEntidad, T1.MapeoCodigosSistema_IDSucursal," +
                    " T1.MapeoCodigosSistema_UsrCreacion, T1.MapeoCodigosSistema_FechaCreacion, T1.Ma" +
                    "peoCodigosSistema_UsrModificacion, T1.MapeoCodigosSistema_FechaModificacion, T1." +
                    "MapeoCodigosSistema_Dato1, T1.MapeoCodigosSistema_Dato2, T1.MapeoCodigosSistema_" +
                    "Dato3, T1.MapeoCodigosSistema_Dato4, T1.MapeoCodigosSistema_Dato5, T1.MapeoCodig" +
                    "osSistema_Dato6, T1.MapeoCodigosSistema_RowVersion)\r\n    FROM (\r\n        SELECT " +
                    "\r\n            T.ID_MAPEO AS MapeoCodigosSistema_IDMapeo, \r\n            T.ID_Sist" +
                    "ema_Externo AS MapeoCodigosSistema_IDSistemaExterno, \r\n            T.CODIGO_Exte" +
                    "rno AS MapeoCodigosSistema_CodigoExterno, \r\n            T.Descripcion_Externa AS" +
                    " MapeoCodigosSistema_DescripcionExterna, \r\n            T.Datos_Adicionales AS Ma" +
                    "peoCodigosSistema_DatosAdicionales, \r\n            T.CODIGO_MILELIO AS MapeoCodigo" +
                    "sSistema_CodigoMileLio, \r\n            T.Entidad AS MapeoCodigosSistema_tEntidad, " +
                    "\r\n            T.ID_SUCURSAL AS MapeoCodigosSistema_IDSucursal, \r\n            T.U" +
                    "sr_Creacion AS MapeoCodigosSistema_UsrCreacion, \r\n            T.Fecha_Creacion A" +
                    "S MapeoCodigosSistema_FechaCreacion, \r\n            T.Usr_Modificacion AS MapeoCo" +
                    "digosSistema_UsrModificacion, \r\n            T.Fecha_Modificacion AS MapeoCodigos" +
                    "Sistema_FechaModificacion, \r\n            T.Dato1 AS MapeoCodigosSistema_Dato1, \r" +
                    "\n            T.Dato2 AS MapeoCodigosSistema_Dato2, \r\n            T.Dato3 AS Mape" +
                    "oCodigosSistema_Dato3, \r\n            T.Dato4 AS MapeoCodigosSistema_Dato4, \r\n   " +
                    "         T.Dato5 AS MapeoCodigosSistema_Dato5, \r\n            T.Dato6 AS MapeoCod" +
                    "igosSistema_Dato6, \r\n            T.Row_Version AS MapeoCodigosSistema_RowVersion" +
                    ", \r\n            True AS _from0\r\n        FROM MileLioModelStoreContainer.MAPEO_COD" +
                    "IGOS_SISTEMA AS T\r\n    ) AS T1");
            // Returns the pair for MileLioEntities.MapeoCodigosSistemaSet. Like every method here,
            // it reads no fields and has no side effects beyond building the string.
            return new System.Collections.Generic.KeyValuePair<string,string>("MileLioEntities.MapeoCodigosSistemaSet", builder.ToString());
        }
    }
}
