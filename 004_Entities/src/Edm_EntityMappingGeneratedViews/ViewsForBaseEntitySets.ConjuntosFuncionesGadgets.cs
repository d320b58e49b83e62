/*
 * Supplies Entity Framework mapping views for eight entity sets, one private method per set, each
 * returning a pair whose key is the container-qualified set name and whose value is an Entity SQL
 * query. Every query has the same two layers: an inner SELECT reads one store table and renames
 * each column to an alias of the form Entity_Property, and an outer SELECT VALUE passes those
 * aliases positionally to the conceptual type's constructor. The methods share no state and may
 * run in any order, since each builds its text from scratch. The class derives from
 * EntityViewContainer in System.Data.Mapping, the base type through which such view text is
 * exposed.
 */
namespace Edm_EntityMappingGeneratedViews {
    
    using System;
    using System.Data.Metadata.Edm;
    using System.Data.Mapping;
    
    public sealed partial class ViewsForBaseEntitySets4FBBF0CF202E42C60E8930949E8160AB2E5D7F6EC3DA121E17BFA128EC8CC087 : EntityViewContainer {
        
        /// <summary>
        /// Builds the read view for FacturaLineaSet, turning each row of the store set
        /// Factura_Linea into a FacturaLinea entity. The query is spread over many Append calls
        /// whose seams fall in the middle of identifiers, so a search for a column or property name
        /// can miss it. Any rename has to be made in both the outer constructor list and the inner
        /// SELECT alias, read across the fragment seams.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView296() {
            // 3219 is only the starting capacity of the builder. If the appended text is longer,
            // the builder grows, so this value affects allocations but never the returned string.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(3219);
            // The leading \r\n and the indentation become part of the query, which Entity SQL
            // reads as whitespace. The -- starts an Entity SQL comment that runs to the next line
            // break, so the set name after it is not parsed. The bracketed name that follows is
            // the conceptual type being constructed.
            builder.Append("\r\n    SELECT VALUE -- Constructing FacturaLineaSet\r\n        [MileLioModel.Factura");
            // Fragments end at arbitrary characters: this one completes the type name begun above
            // as [MileLioModel.FacturaLinea]. Only the joined text has to be valid Entity SQL, not
            // any single Append.
            builder.Append("Linea](T1.FacturaLinea_IDFacturaLinea, T1.FacturaLinea_IDFacura, T1.FacturaLinea");
            builder.Append("_IDFacturaOrigenVenta, T1.FacturaLinea_IDSKUEmpresa, T1.FacturaLinea_Cantidad, T");
            builder.Append("1.FacturaLinea_Descuento, T1.FacturaLinea_PrecioUnitario, T1.FacturaLinea_Impues");
            builder.Append("to, T1.FacturaLinea_Comentario, T1.FacturaLinea_TextoLinea, T1.FacturaLinea_Tota");
            builder.Append("lLinea, T1.FacturaLinea_IDUnidadVenta, T1.FacturaLinea_PrecioManual, T1.FacturaL");
            builder.Append("inea_UsrCreacion, T1.FacturaLinea_FechaCreacion, T1.FacturaLinea_UsrModificacion");
            builder.Append(", T1.FacturaLinea_FechaModificacion, T1.FacturaLinea_Dato1, T1.FacturaLinea_Dato");
            builder.Append("2, T1.FacturaLinea_Dato3, T1.FacturaLinea_Dato4, T1.FacturaLinea_Dato5, T1.Factu");
            builder.Append("raLinea_Dato6, T1.FacturaLinea_RowVersion, T1.FacturaLinea_EsSaldo, T1.FacturaLi");
            builder.Append("nea_CostoSKU, T1.FacturaLinea_PrecioUnitarioLista, T1.FacturaLinea_IDImpuestoIVA");
            builder.Append(", T1.FacturaLinea_DescuentoPromoReglas, T1.FacturaLinea_FactorPuntosGeneradosPro");
            builder.Append("mociones, T1.FacturaLinea_ProductoPropiedades, T1.FacturaLinea_StockActual, T1.F");
            // The constructor list closes here. Its arguments are positional, so their order must
            // follow the declared property order of FacturaLinea. Reordering them would put values
            // into the wrong properties or make the types fail to match.
            builder.Append("acturaLinea_TextoLote, T1.FacturaLinea_CodigoEscaneado)\r\n    FROM (\r\n        SEL");
            // The inner query gives each store column the alias the outer list reads back. For
            // example, T.ID_Factura_Linea becomes FacturaLinea_IDFacturaLinea, which the outer
            // list reads as T1.FacturaLinea_IDFacturaLinea, the first constructor argument. Each
            // alias must be spelled the same way in both places.
            builder.Append("ECT \r\n            T.ID_Factura_Linea AS FacturaLinea_IDFacturaLinea, \r\n         ");
            // Store and property names can differ, as in ID_Factura_Vta_Org becoming
            // FacturaLinea_IDFacturaOrigenVenta. This inner list is the only link between a table
            // column and its property, so renaming a store column means changing only the left
            // side of its AS here.
            builder.Append("   T.ID_Facura AS FacturaLinea_IDFacura, \r\n            T.ID_Factura_Vta_Org AS F");
            builder.Append("acturaLinea_IDFacturaOrigenVenta, \r\n            T.ID_SKU_Empresa AS FacturaLinea");
            builder.Append("_IDSKUEmpresa, \r\n            T.Cantidad AS FacturaLinea_Cantidad, \r\n            ");
            builder.Append("T.Descuento AS FacturaLinea_Descuento, \r\n            T.Precio_Unitario AS Factur");
            builder.Append("aLinea_PrecioUnitario, \r\n            T.Impuesto AS FacturaLinea_Impuesto, \r\n    ");
            builder.Append("        T.Comentario AS FacturaLinea_Comentario, \r\n            T.Texto_Linea AS ");
            builder.Append("FacturaLinea_TextoLinea, \r\n            T.Total_Linea AS FacturaLinea_TotalLinea,");
            builder.Append(" \r\n            T.ID_Unidad_Venta AS FacturaLinea_IDUnidadVenta, \r\n            T.");
            builder.Append("Precio_Manual AS FacturaLinea_PrecioManual, \r\n            T.Usr_Creacion AS Fact");
            builder.Append("uraLinea_UsrCreacion, \r\n            T.Fecha_Creacion AS FacturaLinea_FechaCreaci");
            builder.Append("on, \r\n            T.Usr_Modificacion AS FacturaLinea_UsrModificacion, \r\n        ");
            builder.Append("    T.Fecha_Modificacion AS FacturaLinea_FechaModificacion, \r\n            T.Dato");
            builder.Append("1 AS FacturaLinea_Dato1, \r\n            T.Dato2 AS FacturaLinea_Dato2, \r\n        ");
            builder.Append("    T.Dato3 AS FacturaLinea_Dato3, \r\n            T.Dato4 AS FacturaLinea_Dato4, ");
            builder.Append("\r\n            T.Dato5 AS FacturaLinea_Dato5, \r\n            T.Dato6 AS FacturaLin");
            builder.Append("ea_Dato6, \r\n            T.Row_Version AS FacturaLinea_RowVersion, \r\n            ");
            builder.Append("T.Es_Saldo AS FacturaLinea_EsSaldo, \r\n            T.Costo_SKU AS FacturaLinea_Co");
            builder.Append("stoSKU, \r\n            T.Precio_Unitario_Lista AS FacturaLinea_PrecioUnitarioList");
            builder.Append("a, \r\n            T.ID_IMPUESTO_IVA AS FacturaLinea_IDImpuestoIVA, \r\n            ");
            builder.Append("T.Dto_Promo_Reglas AS FacturaLinea_DescuentoPromoReglas, \r\n            T.Factor_");
            builder.Append("Puntos_Generados AS FacturaLinea_FactorPuntosGeneradosPromociones, \r\n           ");
            builder.Append(" T.Producto_Propiedades AS FacturaLinea_ProductoPropiedades, \r\n            T.Sto");
            builder.Append("ck_Actual AS FacturaLinea_StockActual, \r\n            T.Texto_Lote AS FacturaLine");
            builder.Append("a_TextoLote, \r\n            T.Codigo_Escaneado AS FacturaLinea_CodigoEscaneado, \r");
            // There is no WHERE clause, so every row of MileLioModelStoreContainer.Factura_Linea
            // yields exactly one FacturaLinea entity. The table is referenced through its store
            // container name, which must match the store model's container and set names.
            builder.Append("\n            True AS _from0\r\n        FROM MileLioModelStoreContainer.Factura_Line");
            builder.Append("a AS T\r\n    ) AS T1");
            // The key MileLioEntities.FacturaLineaSet pairs this query with the entity set it
            // defines. ToString runs once, after all fragments have been appended.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.FacturaLineaSet", builder.ToString());
        }
        
        /// <summary>
        /// Builds the read view for FacturaMedioPagoSet from the store set Factura_Medio_Pago. It
        /// has the longest column list of the eight views, covering cheque, cash, external,
        /// credit-card and voucher fields in one flat entity.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView297() {
            // 7882 is the initial capacity, sized for this longer query. A smaller value would
            // only cause the builder to reallocate while appending.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(7882);
            builder.Append("\r\n    SELECT VALUE -- Constructing FacturaMedioPagoSet\r\n        [MileLioModel.Fac");
            builder.Append("turaMedioPago](T1.FacturaMedioPago_IDFacturaMediopago, T1.FacturaMedioPago_Monto");
            builder.Append(", T1.FacturaMedioPago_IDFactura, T1.FacturaMedioPago_IDCotizacion, T1.FacturaMed");
            builder.Append("ioPago_IDMoneda, T1.FacturaMedioPago_UsrCreacion, T1.FacturaMedioPago_FechaCreac");
            builder.Append("ion, T1.FacturaMedioPago_UsrModificacion, T1.FacturaMedioPago_FechaModificacion,");
            builder.Append(" T1.FacturaMedioPago_Dato1, T1.FacturaMedioPago_Dato2, T1.FacturaMedioPago_Dato3");
            builder.Append(", T1.FacturaMedioPago_Dato4, T1.FacturaMedioPago_Dato5, T1.FacturaMedioPago_Dato");
            builder.Append("6, T1.FacturaMedioPago_RowVersion, T1.FacturaMedioPago_ValorCotizacion, T1.Factu");
            builder.Append("raMedioPago_IDTipoMedioPago, T1.FacturaMedioPago_Descripcion, T1.FacturaMedioPag");
            builder.Append("o_ChequeNumero, T1.FacturaMedioPago_ChequeSerie, T1.FacturaMedioPago_IDChequeBan");
            builder.Append("co, T1.FacturaMedioPago_ChequeFecha, T1.FacturaMedioPago_ChequeCodigoAutorizacio");
            builder.Append("n, T1.FacturaMedioPago_EfectivoComentarios, T1.FacturaMedioPago_ExternoNumero, T");
            builder.Append("1.FacturaMedioPago_ExternoVencimiento, T1.FacturaMedioPago_ExternoComentarios, T");
            builder.Append("1.FacturaMedioPago_IDTarjetaCreditoPlanPagos, T1.FacturaMedioPago_IDTarjetaCredi");
            builder.Append("toBanco, T1.FacturaMedioPago_TarjetaCreditoFechaCobro, T1.FacturaMedioPago_Tarje");
            builder.Append("taCreditoNumero, T1.FacturaMedioPago_IDTarjetaCreditoPromocion, T1.FacturaMedioP");
            builder.Append("ago_TarjetaCreditoMontoInteres, T1.FacturaMedioPago_TarjetaCreditoLote, T1.Factu");
            builder.Append("raMedioPago_TarjetaCreditoTitular, T1.FacturaMedioPago_TarjetaCreditoDocIdentida");
            builder.Append("d, T1.FacturaMedioPago_TarjetaCreditoNroTicket, T1.FacturaMedioPago_TarjetaCredi");
            // The property alias FacturaMedioPago_tTarjetaCreditoTipoTarjeta must match the inner
            // alias character for character, leading t included, or the outer reference resolves
            // to no column.
            builder.Append("toFechaDevuelto, T1.FacturaMedioPago_tTarjetaCreditoTipoTarjeta, T1.FacturaMedio");
            builder.Append("Pago_TarjetaCreditoAutorizacionManual, T1.FacturaMedioPago_TarjetaCreditoLectura");
            builder.Append("Manual, T1.FacturaMedioPago_TarjetaCreditoVencimiento, T1.FacturaMedioPago_Tarje");
            builder.Append("taCreditoIDTerminal, T1.FacturaMedioPago_TarjetaCreditoEsDevolucion, T1.FacturaM");
            builder.Append("edioPago_TarjetaFidIDFidelizacionCliente, T1.FacturaMedioPago_ValeIDDocumento, T");
            builder.Append("1.FacturaMedioPago_TarjetaCreditoAutorizacionExterna, T1.FacturaMedioPago_Tarjet");
            builder.Append("aCreditoMontoAbsInteresEmpresa, T1.FacturaMedioPago_TarjetaCreditoMontoAbsIntere");
            builder.Append("sBanco, T1.FacturaMedioPago_ChequeTitular, T1.FacturaMedioPago_TarjetaCreditoAut");
            builder.Append("orizacion, T1.FacturaMedioPago_TarjetaCreditoCodComercio, T1.FacturaMedioPago_Ta");
            builder.Append("rjetaCreditoDocTransact, T1.FacturaMedioPago_TarjetaCreditoMontoArancel, T1.Fact");
            builder.Append("uraMedioPago_TarjetaCreditoMontoDtoFactura, T1.FacturaMedioPago_TarjetaCreditoBI");
            builder.Append("N, T1.FacturaMedioPago_TarjetaCreditoIDDocDevIVAPromo, T1.FacturaMedioPago_Tarje");
            builder.Append("taCreditoMontoDtoEstadoCta, T1.FacturaMedioPago_TarjetaCreditoMontoReintegroImp,");
            builder.Append(" T1.FacturaMedioPago_TarjetaCreditoTextoReintegroImp, T1.FacturaMedioPago_Tarjet");
            // The constructor list ends here. Its argument order must track the declared property
            // order of FacturaMedioPago, as with the other views.
            builder.Append("aCreditoDevIVATexto, T1.FacturaMedioPago_TarjetaCreditoTipoCuenta)\r\n    FROM (\r\n");
            builder.Append("        SELECT \r\n            T.ID_Factura_Medio_pago AS FacturaMedioPago_IDFactu");
            builder.Append("raMediopago, \r\n            T.Monto AS FacturaMedioPago_Monto, \r\n            T.ID");
            // Here the names diverge. T.ID_Moneda_Cotizacion is aliased
            // FacturaMedioPago_IDCotizacion, the fourth constructor argument, while the next
            // column, T.ID_Moneda, feeds FacturaMedioPago_IDMoneda, the fifth.
            builder.Append("_Factura AS FacturaMedioPago_IDFactura, \r\n            T.ID_Moneda_Cotizacion AS ");
            builder.Append("FacturaMedioPago_IDCotizacion, \r\n            T.ID_Moneda AS FacturaMedioPago_IDM");
            builder.Append("oneda, \r\n            T.Usr_Creacion AS FacturaMedioPago_UsrCreacion, \r\n         ");
            builder.Append("   T.Fecha_Creacion AS FacturaMedioPago_FechaCreacion, \r\n            T.Usr_Modif");
            builder.Append("icacion AS FacturaMedioPago_UsrModificacion, \r\n            T.Fecha_Modificacion ");
            builder.Append("AS FacturaMedioPago_FechaModificacion, \r\n            T.Dato1 AS FacturaMedioPago");
            builder.Append("_Dato1, \r\n            T.Dato2 AS FacturaMedioPago_Dato2, \r\n            T.Dato3 A");
            builder.Append("S FacturaMedioPago_Dato3, \r\n            T.Dato4 AS FacturaMedioPago_Dato4, \r\n   ");
            builder.Append("         T.Dato5 AS FacturaMedioPago_Dato5, \r\n            T.Dato6 AS FacturaMedi");
            builder.Append("oPago_Dato6, \r\n            T.Row_Version AS FacturaMedioPago_RowVersion, \r\n     ");
            builder.Append("       T.Valor_Cotizacion AS FacturaMedioPago_ValorCotizacion, \r\n            T.I");
            builder.Append("D_Tipo_Medio_Pago AS FacturaMedioPago_IDTipoMedioPago, \r\n            T.Descripci");
            builder.Append("on AS FacturaMedioPago_Descripcion, \r\n            T.Cheque_Numero AS FacturaMedi");
            builder.Append("oPago_ChequeNumero, \r\n            T.Cheque_Serie AS FacturaMedioPago_ChequeSerie");
            builder.Append(", \r\n            T.Cheque_ID_Banco AS FacturaMedioPago_IDChequeBanco, \r\n         ");
            builder.Append("   T.Cheque_Fecha AS FacturaMedioPago_ChequeFecha, \r\n            T.Cheque_Codigo");
            builder.Append("_Autorizacion AS FacturaMedioPago_ChequeCodigoAutorizacion, \r\n            T.Efec");
            builder.Append("tivo_Comentarios AS FacturaMedioPago_EfectivoComentarios, \r\n            T.Extern");
            builder.Append("o_Numero AS FacturaMedioPago_ExternoNumero, \r\n            T.Externo_Vencimiento ");
            builder.Append("AS FacturaMedioPago_ExternoVencimiento, \r\n            T.Externo_Comentarios AS F");
            builder.Append("acturaMedioPago_ExternoComentarios, \r\n            T.Tarjeta_Credito_ID_Plan_Pago");
            builder.Append("s AS FacturaMedioPago_IDTarjetaCreditoPlanPagos, \r\n            T.Tarjeta_Credito");
            builder.Append("_ID_Banco AS FacturaMedioPago_IDTarjetaCreditoBanco, \r\n            T.Tarjeta_Cre");
            builder.Append("dito_Fecha_Cobro AS FacturaMedioPago_TarjetaCreditoFechaCobro, \r\n            T.T");
            builder.Append("arjeta_Credito_Numero AS FacturaMedioPago_TarjetaCreditoNumero, \r\n            T.");
            builder.Append("Tarjeta_Credito_ID_Promocion AS FacturaMedioPago_IDTarjetaCreditoPromocion, \r\n  ");
            builder.Append("          T.Tarjeta_Credito_Monto_Interes AS FacturaMedioPago_TarjetaCreditoMont");
            builder.Append("oInteres, \r\n            T.Tarjeta_Credito_Lote AS FacturaMedioPago_TarjetaCredit");
            builder.Append("oLote, \r\n            T.Tarjeta_Credito_Titular AS FacturaMedioPago_TarjetaCredit");
            builder.Append("oTitular, \r\n            T.Tarjeta_Credito_Doc_Identidad AS FacturaMedioPago_Tarj");
            builder.Append("etaCreditoDocIdentidad, \r\n            T.Tarjeta_Credito_Nro_Ticket AS FacturaMed");
            builder.Append("ioPago_TarjetaCreditoNroTicket, \r\n            T.Tarjeta_Credito_Fecha_Devuelto A");
            builder.Append("S FacturaMedioPago_TarjetaCreditoFechaDevuelto, \r\n            T.Tarjeta_Credito_");
            builder.Append("Tipo_Tarjeta AS FacturaMedioPago_tTarjetaCreditoTipoTarjeta, \r\n            T.Tar");
            builder.Append("jeta_Credito_Autorizacion_Manual AS FacturaMedioPago_TarjetaCreditoAutorizacionM");
            builder.Append("anual, \r\n            T.Tarjeta_Credito_Lectura_Manual AS FacturaMedioPago_Tarjet");
            builder.Append("aCreditoLecturaManual, \r\n            T.Tarjeta_Credito_Vencimiento AS FacturaMed");
            builder.Append("ioPago_TarjetaCreditoVencimiento, \r\n            T.Tarjeta_Credito_ID_Terminal AS");
            builder.Append(" FacturaMedioPago_TarjetaCreditoIDTerminal, \r\n            T.Tarjeta_Credito_Es_D");
            builder.Append("evolucion AS FacturaMedioPago_TarjetaCreditoEsDevolucion, \r\n            T.Tarjet");
            builder.Append("a_Fid_ID_Fidelizacion_Cliente AS FacturaMedioPago_TarjetaFidIDFidelizacionClient");
            builder.Append("e, \r\n            T.Vale_ID_Documento AS FacturaMedioPago_ValeIDDocumento, \r\n    ");
            builder.Append("        T.Tarjeta_Credito_Autorizacion_Externa AS FacturaMedioPago_TarjetaCredit");
            builder.Append("oAutorizacionExterna, \r\n            T.Tarjeta_Credito_Monto_Abs_Interes_Empresa ");
            builder.Append("AS FacturaMedioPago_TarjetaCreditoMontoAbsInteresEmpresa, \r\n            T.Tarjet");
            builder.Append("a_Credito_Monto_Abs_Interes_Banco AS FacturaMedioPago_TarjetaCreditoMontoAbsInte");
            builder.Append("resBanco, \r\n            T.Cheque_Titular AS FacturaMedioPago_ChequeTitular, \r\n  ");
            builder.Append("          T.Tarjeta_Credito_Autorizacion AS FacturaMedioPago_TarjetaCreditoAutor");
            builder.Append("izacion, \r\n            T.Tarjeta_Credito_CodComercio AS FacturaMedioPago_Tarjeta");
            builder.Append("CreditoCodComercio, \r\n            T.Tarjeta_Credito_Doc_Transact AS FacturaMedio");
            builder.Append("Pago_TarjetaCreditoDocTransact, \r\n            T.Tarjeta_Credito_Monto_Arancel AS");
            builder.Append(" FacturaMedioPago_TarjetaCreditoMontoArancel, \r\n            T.Tarjeta_Credito_Mo");
            builder.Append("nto_Dto_Factura AS FacturaMedioPago_TarjetaCreditoMontoDtoFactura, \r\n           ");
            builder.Append(" T.Tarjeta_Credito_BIN AS FacturaMedioPago_TarjetaCreditoBIN, \r\n            T.Ta");
            // T.Tarjeta_Credito_Doc_Dev_IVA feeds the property
            // FacturaMedioPago_TarjetaCreditoIDDocDevIVAPromo. The inner list is the only place
            // that records this pairing.
            builder.Append("rjeta_Credito_Doc_Dev_IVA AS FacturaMedioPago_TarjetaCreditoIDDocDevIVAPromo, \r\n");
            builder.Append("            T.Tarjeta_Credito_Monto_Dto_Estado_Cta AS FacturaMedioPago_TarjetaCr");
            builder.Append("editoMontoDtoEstadoCta, \r\n            T.Tarjeta_Credito_Monto_Reintegro_Imp AS F");
            builder.Append("acturaMedioPago_TarjetaCreditoMontoReintegroImp, \r\n            T.Tarjeta_Credito");
            builder.Append("_Texto_Reintegro_Imp AS FacturaMedioPago_TarjetaCreditoTextoReintegroImp, \r\n    ");
            builder.Append("        T.Tarjeta_Credito_Dev_IVA_Texto AS FacturaMedioPago_TarjetaCreditoDevIVA");
            builder.Append("Texto, \r\n            T.Tarjeta_Credito_Tipo_Cuenta AS FacturaMedioPago_TarjetaCr");
            // As in the other views, the unfiltered read of Factura_Medio_Pago gives one entity
            // per table row.
            builder.Append("editoTipoCuenta, \r\n            True AS _from0\r\n        FROM MileLioModelStoreCont");
            builder.Append("ainer.Factura_Medio_Pago AS T\r\n    ) AS T1");
            // The key binds the finished query to MileLioEntities.FacturaMedioPagoSet.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.FacturaMedioPagoSet", builder.ToString());
        }
        
        /// <summary>
        /// Unlike the two views above, this one returns a single expression. The + operators join
        /// string literals, which the language treats as one constant expression, so no text is
        /// assembled at run time. Edits must still keep the joined result intact across the split
        /// points.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView298() {
            // FallaMercaderia takes 16 positional arguments: IDFallaSKU, Falla, Descripcion,
            // IDTipoFalla, four creation and modification fields, Dato1 through Dato6, RowVersion
            // and Borrado. The inner SELECT supplies the same 16 aliases. For example,
            // T.ID_Falla_SKU is aliased FallaMercaderia_IDFallaSKU and read back as the first
            // argument, and T.ID_TIPO_FALLA becomes the fourth.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.FallaMercaderiaSet", "\r\n    SELECT VALUE -- Constructing FallaMercaderiaSet\r\n        [MileLioModel.Fa" +
                    "llaMercaderia](T1.FallaMercaderia_IDFallaSKU, T1.FallaMercaderia_Falla, T1.FallaM" +
                    "ercaderia_Descripcion, T1.FallaMercaderia_IDTipoFalla, T1.FallaMercaderia_UsrCre" +
                    "acion, T1.FallaMercaderia_FechaCreacion, T1.FallaMercaderia_UsrModificacion, T1.F" +
                    "allaMercaderia_FechaModificacion, T1.FallaMercaderia_Dato1, T1.FallaMercaderia_D" +
                    "ato2, T1.FallaMercaderia_Dato3, T1.FallaMercaderia_Dato4, T1.FallaMercaderia_Dato" +
                    "5, T1.FallaMercaderia_Dato6, T1.FallaMercaderia_RowVersion, T1.FallaMercaderia_Bo" +
                    "rrado)\r\n    FROM (\r\n        SELECT \r\n            T.ID_Falla_SKU AS FallaMercaderi" +
                    "a_IDFallaSKU, \r\n            T.Falla AS FallaMercaderia_Falla, \r\n            T.Des" +
                    "cripcion AS FallaMercaderia_Descripcion, \r\n            T.ID_TIPO_FALLA AS FallaMer" +
                    "caderia_IDTipoFalla, \r\n            T.Usr_Creacion AS FallaMercaderia_UsrCreacion, \r" +
                    "\n            T.Fecha_Creacion AS FallaMercaderia_FechaCreacion, \r\n            T.Usr" +
                    "_Modificacion AS FallaMercaderia_UsrModificacion, \r\n            T.Fecha_Modificacio" +
                    "n AS FallaMercaderia_FechaModificacion, \r\n            T.Dato1 AS FallaMercaderia_D" +
                    "ato1, \r\n            T.Dato2 AS FallaMercaderia_Dato2, \r\n            T.Dato3 AS Fa" +
                    "llaMercaderia_Dato3, \r\n            T.Dato4 AS FallaMercaderia_Dato4, \r\n            " +
                    "T.Dato5 AS FallaMercaderia_Dato5, \r\n            T.Dato6 AS FallaMercaderia_Dato6, " +
                    "\r\n            T.Row_Version AS FallaMercaderia_RowVersion, \r\n            T.Borrado " +
                    "AS FallaMercaderia_Borrado, \r\n            True AS _from0\r\n        FROM MileLioModelS" +
                    "toreContainer.Falla_Mercaderia AS T\r\n    ) AS T1");
        }
        
        /// <summary>
        /// Maps the store set Fidelizacion_Cliente to FidelizacionClienteSet using the same
        /// inner-alias and outer-constructor layout.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView299() {
            // The constructor takes 17 arguments, one more than FallaMercaderia because of Numero
            // and Puntos. One name diverges: the store column T.ID_Cliente feeds
            // FidelizacionCliente_IDClienteRetail, the fourth argument. Renaming that store column
            // means changing only its inner SELECT entry.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.FidelizacionClienteSet", "\r\n    SELECT VALUE -- Constructing FidelizacionClienteSet\r\n        [MileLioModel.Fi" +
                    "delizacionCliente](T1.FidelizacionCliente_IDFidelizacionCliente, T1.FidelizacionC" +
                    "liente_Numero, T1.FidelizacionCliente_Puntos, T1.FidelizacionCliente_IDClienteRet" +
                    "ail, T1.FidelizacionCliente_IDTarjetaFidelizacion, T1.FidelizacionCliente_UsrCrea" +
                    "cion, T1.FidelizacionCliente_FechaCreacion, T1.FidelizacionCliente_UsrModificacio" +
                    "n, T1.FidelizacionCliente_FechaModificacion, T1.FidelizacionCliente_Dato1, T1.Fid" +
                    "elizacionCliente_Dato2, T1.FidelizacionCliente_Dato3, T1.FidelizacionCliente_Dato" +
                    "4, T1.FidelizacionCliente_Dato5, T1.FidelizacionCliente_Dato6, T1.FidelizacionCli" +
                    "ente_RowVersion, T1.FidelizacionCliente_Borrado)\r\n    FROM (\r\n        SELECT \r\n   " +
                    "         T.ID_Fidelizacion_Cliente AS FidelizacionCliente_IDFidelizacionCliente, \r\n " +
                    "           T.Numero AS FidelizacionCliente_Numero, \r\n            T.Puntos AS Fideli" +
                    "zacionCliente_Puntos, \r\n            T.ID_Cliente AS FidelizacionCliente_IDClienteR" +
                    "etail, \r\n            T.ID_Tarjeta_Fidelizacion AS FidelizacionCliente_IDTarjetaFide" +
                    "lizacion, \r\n            T.Usr_Creacion AS FidelizacionCliente_UsrCreacion, \r\n      " +
                    "      T.Fecha_Creacion AS FidelizacionCliente_FechaCreacion, \r\n            T.Usr_Modi" +
                    "ficacion AS FidelizacionCliente_UsrModificacion, \r\n            T.Fecha_Modificacion " +
                    "AS FidelizacionCliente_FechaModificacion, \r\n            T.Dato1 AS FidelizacionClie" +
                    "nte_Dato1, \r\n            T.Dato2 AS FidelizacionCliente_Dato2, \r\n            T.Dato" +
                    "3 AS FidelizacionCliente_Dato3, \r\n            T.Dato4 AS FidelizacionCliente_Dato4, " +
                    "\r\n            T.Dato5 AS FidelizacionCliente_Dato5, \r\n            T.Dato6 AS Fidel" +
                    "izacionCliente_Dato6, \r\n            T.Row_Version AS FidelizacionCliente_RowVersion" +
                    ", \r\n            T.Borrado AS FidelizacionCliente_Borrado, \r\n            True AS _" +
                    "from0\r\n        FROM MileLioModelStoreContainer.Fidelizacion_Cliente AS T\r\n    ) AS T1");
        }
        
        /// <summary>
        /// Maps the store set Financiera to FinancieraSet with one entity per table row.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView300() {
            // Financiera takes 14 arguments: IDFinanciera, Codigo, Nombre, four audit fields,
            // Dato1 through Dato6 and RowVersion. Unlike FallaMercaderia and FidelizacionCliente,
            // neither its constructor list nor its SELECT includes a Borrado column.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.FinancieraSet", "\r\n    SELECT VALUE -- Constructing FinancieraSet\r\n        [MileLioModel.Fina" +
                    "nciera](T1.Financiera_IDFinanciera, T1.Financiera_Codigo, T1.Financiera_Nombre, " +
                    "T1.Financiera_UsrCreacion, T1.Financiera_FechaCreacion, T1.Financiera_UsrModifica" +
                    "cion, T1.Financiera_FechaModificacion, T1.Financiera_Dato1, T1.Financiera_Dato2, " +
                    "T1.Financiera_Dato3, T1.Financiera_Dato4, T1.Financiera_Dato5, T1.Financiera_Dato" +
                    "6, T1.Financiera_RowVersion)\r\n    FROM (\r\n        SELECT \r\n            T.ID_Finan" +
                    "ciera AS Financiera_IDFinanciera, \r\n            T.Codigo AS Financiera_Codigo, \r" +
                    "\n            T.Nombre AS Financiera_Nombre, \r\n            T.Usr_Creacion AS Financ" +
                    "iera_UsrCreacion, \r\n            T.Fecha_Creacion AS Financiera_FechaCreacion, \r\n   " +
                    "         T.Usr_Modificacion AS Financiera_UsrModificacion, \r\n            T.Fecha_Modi" +
                    "ficacion AS Financiera_FechaModificacion, \r\n            T.Dato1 AS Financiera_Dato1" +
                    ", \r\n            T.Dato2 AS Financiera_Dato2, \r\n            T.Dato3 AS Financiera_Dat" +
                    "o3, \r\n            T.Dato4 AS Financiera_Dato4, \r\n            T.Dato5 AS Financiera_D" +
                    "ato5, \r\n            T.Dato6 AS Financiera_Dato6, \r\n            T.Row_Version AS Finan" +
                    "ciera_RowVersion, \r\n            True AS _from0\r\n        FROM MileLioModelStoreContain" +
                    "er.Financiera AS T\r\n    ) AS T1");
        }
        
        /// <summary>
        /// Maps the store set Funcion to FuncionSet.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView301() {
            // T.Tipo_Funcion is aliased Funcion_tTipoFuncion, keeping the leading t of the
            // property name. T.ID_Funcion_Agrupador is carried as a plain value,
            // Funcion_IDFuncionAgrupador, the fifth of 16 constructor arguments.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.FuncionSet", "\r\n    SELECT VALUE -- Constructing FuncionSet\r\n        [MileLioModel.Funcion](T1.Funcion_" +
                    "IDFuncion, T1.Funcion_Nombre, T1.Funcion_Descripcion, T1.Funcion_tTipoFuncion, T1" +
                    ".Funcion_IDFuncionAgrupador, T1.Funcion_UsrCreacion, T1.Funcion_FechaCreacion, T1." +
                    "Funcion_UsrModificacion, T1.Funcion_FechaModificacion, T1.Funcion_Dato1, T1.Funcion_" +
                    "Dato2, T1.Funcion_Dato3, T1.Funcion_Dato4, T1.Funcion_Dato5, T1.Funcion_Dato6, T1.Funcion_" +
                    "RowVersion)\r\n    FROM (\r\n        SELECT \r\n            T.ID_Funcion AS Funcion_I" +
                    "DFuncion, \r\n            T.Nombre AS Funcion_Nombre, \r\n            T.Descripcion AS F" +
                    "uncion_Descripcion, \r\n            T.Tipo_Funcion AS Funcion_tTipoFuncion, \r\n        " +
                    "    T.ID_Funcion_Agrupador AS Funcion_IDFuncionAgrupador, \r\n            T.Usr_Creac" +
                    "ion AS Funcion_UsrCreacion, \r\n            T.Fecha_Creacion AS Funcion_FechaCreacion, " +
                    "\r\n            T.Usr_Modificacion AS Funcion_UsrModificacion, \r\n            T.Fecha_" +
                    "Modificacion AS Funcion_FechaModificacion, \r\n            T.Dato1 AS Funcion_Dato1, " +
                    "\r\n            T.Dato2 AS Funcion_Dato2, \r\n            T.Dato3 AS Funcion_Dato3, " +
                    "\r\n            T.Dato4 AS Funcion_Dato4, \r\n            T.Dato5 AS Funcion_Dato5, " +
                    "\r\n            T.Dato6 AS Funcion_Dato6, \r\n            T.Row_Version AS Funcion_Ro" +
                    "wVersion, \r\n            True AS _from0\r\n        FROM MileLioModelStoreContainer.Func" +
                    "ion AS T\r\n    ) AS T1");
        }
        
        /// <summary>
        /// Maps the store set Funcion_Agrupador to FuncionAgrupadorSet. This is the shortest view
        /// in the class.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView302() {
            // Only three arguments are passed: IDFuncionAgrupador, Nombre and
            // IDFuncionAgrupadorPadre, with no audit, Dato or RowVersion columns. The shortened
            // store column T.ID_Func_Agrup_Padre feeds FuncionAgrupador_IDFuncionAgrupadorPadre,
            // the third argument.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.FuncionAgrupadorSet", "\r\n    SELECT VALUE -- Constructing FuncionAgrupadorSet\r\n        [MileLioModel.F" +
                    "uncionAgrupador](T1.FuncionAgrupador_IDFuncionAgrupador, T1.FuncionAgrupador_Nombr" +
                    "e, T1.FuncionAgrupador_IDFuncionAgrupadorPadre)\r\n    FROM (\r\n        SELECT \r\n   " +
                    "         T.ID_Funcion_Agrupador AS FuncionAgrupador_IDFuncionAgrupador, \r\n        " +
                    "    T.Nombre AS FuncionAgrupador_Nombre, \r\n            T.ID_Func_Agrup_Padre AS Fu" +
                    "ncionAgrupador_IDFuncionAgrupadorPadre, \r\n            True AS _from0\r\n        FROM " +
                    "MileLioModelStoreContainer.Funcion_Agrupador AS T\r\n    ) AS T1");
        }
        
        /// <summary>
        /// Maps the store set Gadget_Usuario to GadgetUsuarioSet with one entity per table row.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView303() {
            // GadgetUsuario takes 16 arguments: the layout fields PosicionX, PosicionY, Width and
            // Height, plus IDGadgetWindow, IDUsuario, ImplGadget, Settings, tGadgetType, Pagina,
            // the four audit fields and RowVersion. It has no Dato columns. T.Gadget_Type is
            // aliased GadgetUsuario_tGadgetType, and that name must match the alias in the outer
            // list exactly.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.GadgetUsuarioSet", "\r\n    SELECT VALUE -- Constructing GadgetUsuarioSet\r\n        [MileLioModel.Ga" +
                    "dgetUsuario](T1.GadgetUsuario_IDGadgetUsuario, T1.GadgetUsuario_IDGadgetWindow, " +
                    "T1.GadgetUsuario_PosicionX, T1.GadgetUsuario_PosicionY, T1.GadgetUsuario_IDUsuari" +
                    "o, T1.GadgetUsuario_ImplGadget, T1.GadgetUsuario_Width, T1.GadgetUsuario_Height, " +
                    "T1.GadgetUsuario_Settings, T1.GadgetUsuario_tGadgetType, T1.GadgetUsuario_Pagina," +
                    " T1.GadgetUsuario_UsrCreacion, T1.GadgetUsuario_FechaCreacion, T1.GadgetUsuario_Us" +
                    "rModificacion, T1.GadgetUsuario_FechaModificacion, T1.GadgetUsuario_RowVersion)" +
                    "\r\n    FROM (\r\n        SELECT \r\n            T.ID_Gadget_Usuario AS GadgetUsuario" +
                    "_IDGadgetUsuario, \r\n            T.ID_Gadget_Window AS GadgetUsuario_IDGadgetWindow" +
                    ", \r\n            T.Posicion_X AS GadgetUsuario_PosicionX, \r\n            T.Posicion_" +
                    "Y AS GadgetUsuario_PosicionY, \r\n            T.ID_Usuario AS GadgetUsuario_IDUsuario" +
                    ", \r\n            T.Impl_Gadget AS GadgetUsuario_ImplGadget, \r\n            T.Width AS" +
                    " GadgetUsuario_Width, \r\n            T.Height AS GadgetUsuario_Height, \r\n            T." +
                    "Settings AS GadgetUsuario_Settings, \r\n            T.Gadget_Type AS GadgetUsuario_tG" +
                    "adgetType, \r\n            T.Pagina AS GadgetUsuario_Pagina, \r\n            T.Usr_Cre" +
                    "acion AS GadgetUsuario_UsrCreacion, \r\n            T.Fecha_Creacion AS GadgetUsuario_F" +
                    "echaCreacion, \r\n            T.Usr_Modificacion AS GadgetUsuario_UsrModificacion, \r\n " +
                    "           T.Fecha_Modificacion AS GadgetUsuario_FechaModificacion, \r\n            T." +
                    "Row_Version AS GadgetUsuario_RowVersion, \r\n            True AS _from0\r\n        FROM " +
                    "MileLioModelStoreContainer.Gadget_Usuario AS T\r\n    ) AS T1");
        }
    }
}
