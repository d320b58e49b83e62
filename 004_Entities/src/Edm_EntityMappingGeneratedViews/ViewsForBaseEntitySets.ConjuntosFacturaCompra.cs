/*
 * Supplies Entity Framework query mapping views, each a pair of a container-qualified set name and
 * an Entity SQL query that builds that set's values from a store table. Three methods cover entity
 * sets: each renames the columns of one store table to aliases prefixed with the entity name, then
 * passes those aliases in positional order to the entity type constructor. The other methods cover
 * association sets backed by two-column link tables, turning each key column into a typed entity
 * reference with CreateRef and building the association from the two references. The methods share
 * no state, and each builds its pair afresh on every call.
 */
namespace Edm_EntityMappingGeneratedViews
{
    using System.Data.Mapping;
    
    public sealed partial class ViewsForBaseEntitySets4FBBF0CF202E42C60E8930949E8160AB2E5D7F6EC3DA121E17BFA128EC8CC087 : EntityViewContainer
    {
        /// <summary>
        /// Builds the query view for FacturaCompraLineaSet from the store table
        /// C_Factura_Compra_Linea. The inner SELECT aliases each store column, for example
        /// T.ID_Factura_C_Linea as FacturaCompraLinea_IDFacturaCompraLinea. The outer SELECT VALUE
        /// passes 31 of those aliases to [MileLioModel.FacturaCompraLinea]. Entity SQL type
        /// constructors bind arguments by position, so the argument order must follow the property
        /// order of the entity type. There is no WHERE clause, so each store row yields one entity
        /// and an empty table yields an empty set.
        /// </summary>
        private global::System.Collections.Generic.KeyValuePair<string, string> GetView452()
        {
            // 3315 is only the starting buffer size. If the appended text is longer, the builder
            // grows, so this number changes allocations, not the returned query.
            global::System.Text.StringBuilder builder = new global::System.Text.StringBuilder(3315);
            // The embedded \r\n breaks carry meaning. Text after -- is an Entity SQL comment up to
            // the end of its line, so removing the break after "Constructing
            // FacturaCompraLineaSet" would turn the constructor call that follows into comment
            // text.
            builder.Append("\r\n    SELECT VALUE -- Constructing FacturaCompraLineaSet\r\n        [MileLioModel.F" +
                    "acturaCompraLinea](T1.FacturaCompraLinea_IDFacturaCompraLinea, T1.FacturaCompraL" +
                    "inea_IDFacturaCompra, T1.FacturaCompraLinea_IDSKUEmpresa, T1.FacturaCompraLinea_" +
                    "Cantidad, T1.FacturaCompraLinea_Descuento1, T1.FacturaCompraLinea_Descuento2, T1" +
                    ".FacturaCompraLinea_Descuento3, T1.FacturaCompraLinea_PtajeTotalDto, T1.FacturaC" +
                    "ompraLinea_PrecioUnitarioLista, T1.FacturaCompraLinea_PrecioUnitario, T1.Factura" +
                    "CompraLinea_Impuesto, T1.FacturaCompraLinea_Comentario, T1.FacturaCompraLinea_Te" +
                    "xtoLinea, T1.FacturaCompraLinea_CodigoEscaneado, T1.FacturaCompraLinea_TotalLine" +
                    "a, T1.FacturaCompraLinea_IDUnidadVenta, T1.FacturaCompraLinea_PrecioManual, T1.F" +
                    "acturaCompraLinea_TextoLote, T1.FacturaCompraLinea_NroOrdenCompra, T1.FacturaCom" +
                    "praLinea_AlertaPrecioEnviada, T1.FacturaCompraLinea_UsrCreacion, T1.FacturaCompr" +
                    "aLinea_FechaCreacion, T1.FacturaCompraLinea_UsrModificacion, T1.FacturaCompraLin" +
                    "ea_FechaModificacion, T1.FacturaCompraLinea_RowVersion, T1.FacturaCompraLinea_Da" +
                    "to1, T1.FacturaCompraLinea_Dato2, T1.FacturaCompraLinea_Dato3, T1.FacturaCompraL" +
                    "inea_Dato4, T1.FacturaCompraLinea_Dato5, T1.FacturaCompraLinea_Dato6)\r\n    FROM " +
                    "(\r\n        SELECT \r\n            T.ID_Factura_C_Linea AS FacturaCompraLinea_IDFac" +
                    "turaCompraLinea, \r\n            T.ID_Factura_Compra AS FacturaCompraLinea_IDFactu" +
                    "raCompra, \r\n            T.ID_SKU_Empresa AS FacturaCompraLinea_IDSKUEmpresa, \r\n" +
                    "            T.Cantidad AS FacturaCompraLinea_Cantidad, \r\n            T.Descuento1" +
                    " AS FacturaCompraLinea_Descuento1, \r\n            T.Descuento2 AS FacturaCompraLi" +
                    "nea_Descuento2, \r\n            T.Descuento3 AS FacturaCompraLinea_Descuento3, \r\n " +
                    "           T.Ptaje_Total_Dto AS FacturaCompraLinea_PtajeTotalDto, \r\n            " +
                    "T.Precio_Unitario_Lista AS FacturaCompraLinea_PrecioUnitarioLista, \r\n           " +
                    " T.Precio_Unitario AS FacturaCompraLinea_PrecioUnitario, \r\n            T.Impuest" +
                    "o AS FacturaCompraLinea_Impuesto, \r\n            T.Comentario AS FacturaCompraLin" +
                    "ea_Comentario, \r\n            T.Texto_Linea AS FacturaCompraLinea_TextoLinea, \r\n " +
                    "           T.Codigo_Escaneado AS FacturaCompraLinea_CodigoEscaneado, \r\n         " +
                    "   T.Total_Linea AS FacturaCompraLinea_TotalLinea, \r\n            T.ID_Unidad_Ven" +
                    "ta AS FacturaCompraLinea_IDUnidadVenta, \r\n            T.Precio_Manual AS Factura" +
                    "CompraLinea_PrecioManual, \r\n            T.Texto_Lote AS FacturaCompraLinea_Texto" +
                    "Lote, \r\n            T.Nro_Orden_Compra AS FacturaCompraLinea_NroOrdenCompra, \r\n " +
                    "           T.Alerta_Precio_Enviada AS FacturaCompraLinea_AlertaPrecioEnviada, \r\n" +
                    "            T.Usr_Creacion AS FacturaCompraLinea_UsrCreacion, \r\n            T.Fe" +
                    "cha_Creacion AS FacturaCompraLinea_FechaCreacion, \r\n            T.Usr_Modificaci" +
                    "on AS FacturaCompraLinea_UsrModificacion, \r\n            T.Fecha_Modificacion AS " +
                    "FacturaCompraLinea_FechaModificacion, \r\n            T.Row_Version AS FacturaComp" +
                    "raLinea_RowVersion, \r\n            T.Dato1 AS FacturaCompraLinea_Dato1, \r\n       " +
                    "     T.Dato2 AS FacturaCompraLinea_Dato2, \r\n            T.Dato3 AS FacturaCompra" +
                    "Linea_Dato3, \r\n            T.Dato4 AS FacturaCompraLinea_Dato4, \r\n            T.");
            // This Append continues the previous one in the middle of a token: the first piece
            // ends with "T." and this one starts with "Dato5", giving T.Dato5. The two calls must
            // stay adjacent and in this order. The constant True AS _from0 column is projected
            // here, but the outer query never reads it.
            builder.Append("Dato5 AS FacturaCompraLinea_Dato5, \r\n            T.Dato6 AS FacturaCompraLinea_D" +
                    "ato6, \r\n            True AS _from0\r\n        FROM MileLioModelStoreContainer.C_Fac" +
                    "tura_Compra_Linea AS T\r\n    ) AS T1");
            // The key is the set name qualified by the MileLioEntities container, and the value is
            // the finished query text; a new string is built on each call.
            return new global::System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.FacturaCompraLineaSet", builder.ToString());
        }
        
        /// <summary>
        /// Builds the query view for FacturaCompraMedioPagoSet, with 29 constructor arguments taken
        /// from aliased columns of C_Factura_Compra_Medio_Pago. Store column names do not mirror
        /// property names one to one: ID_Factura_C_Medio_pago feeds IDFacturaCMedioPago, and
        /// ID_CHEQUE_EMITIDO feeds IDChequeEmitido. The alias is the only link between the inner
        /// and outer SELECT, so renaming a property means changing both the alias and the matching
        /// constructor argument.
        /// </summary>
        private global::System.Collections.Generic.KeyValuePair<string, string> GetView453()
        {
            // 3427 sizes the buffer up front so the two appends can usually fit without regrowing;
            // a different value would only affect allocation.
            global::System.Text.StringBuilder builder = new global::System.Text.StringBuilder(3427);
            // The outer projection lists the cheque fields (titular, numero, serie, banco, fecha)
            // and the tarjeta credito fields as separate constructor arguments in a fixed
            // sequence. Inserting a column in the inner SELECT alone has no effect until it is
            // also added at the right position here.
            builder.Append("\r\n    SELECT VALUE -- Constructing FacturaCompraMedioPagoSet\r\n        [MileLioMod" +
                    "el.FacturaCompraMedioPago](T1.FacturaCompraMedioPago_IDFacturaCMedioPago, T1.Fac" +
                    "turaCompraMedioPago_Monto, T1.FacturaCompraMedioPago_IDFacturaCompra, T1.Factura" +
                    "CompraMedioPago_IDMoneda, T1.FacturaCompraMedioPago_ValorCotizacion, T1.FacturaC" +
                    "ompraMedioPago_IDTipoMedioPago, T1.FacturaCompraMedioPago_Descripcion, T1.Factur" +
                    "aCompraMedioPago_IDChequeEmitido, T1.FacturaCompraMedioPago_IDChequeRecibido, T1" +
                    ".FacturaCompraMedioPago_ChequeTitular, T1.FacturaCompraMedioPago_ChequeNumero, T" +
                    "1.FacturaCompraMedioPago_ChequeSerie, T1.FacturaCompraMedioPago_ChequeIDBanco, T" +
                    "1.FacturaCompraMedioPago_ChequeFecha, T1.FacturaCompraMedioPago_Comentarios, T1." +
                    "FacturaCompraMedioPago_IDTarjetaCredito, T1.FacturaCompraMedioPago_TarjetaCredit" +
                    "oNumero, T1.FacturaCompraMedioPago_TarjetaCreditoTitular, T1.FacturaCompraMedioP" +
                    "ago_UsrCreacion, T1.FacturaCompraMedioPago_FechaCreacion, T1.FacturaCompraMedioP" +
                    "ago_UsrModificacion, T1.FacturaCompraMedioPago_FechaModificacion, T1.FacturaComp" +
                    "raMedioPago_RowVersion, T1.FacturaCompraMedioPago_Dato1, T1.FacturaCompraMedioPa" +
                    "go_Dato2, T1.FacturaCompraMedioPago_Dato3, T1.FacturaCompraMedioPago_Dato4, T1.F" +
                    "acturaCompraMedioPago_Dato5, T1.FacturaCompraMedioPago_Dato6)\r\n    FROM (\r\n     " +
                    "   SELECT \r\n            T.ID_Factura_C_Medio_pago AS FacturaCompraMedioPago_IDFa" +
                    "cturaCMedioPago, \r\n            T.Monto AS FacturaCompraMedioPago_Monto, \r\n      " +
                    "      T.ID_Factura_Compra AS FacturaCompraMedioPago_IDFacturaCompra, \r\n         " +
                    "   T.ID_Moneda AS FacturaCompraMedioPago_IDMoneda, \r\n            T.Valor_Cotizac" +
                    "ion AS FacturaCompraMedioPago_ValorCotizacion, \r\n            T.ID_Tipo_Medio_Pag" +
                    "o AS FacturaCompraMedioPago_IDTipoMedioPago, \r\n            T.Descripcion AS Fact" +
                    "uraCompraMedioPago_Descripcion, \r\n            T.ID_CHEQUE_EMITIDO AS FacturaComp" +
                    "raMedioPago_IDChequeEmitido, \r\n            T.ID_CHEQUE_RECIBIDO AS FacturaCompra" +
                    "MedioPago_IDChequeRecibido, \r\n            T.Cheque_Titular AS FacturaCompraMedio" +
                    "Pago_ChequeTitular, \r\n            T.Cheque_Numero AS FacturaCompraMedioPago_Cheq" +
                    "ueNumero, \r\n            T.Cheque_Serie AS FacturaCompraMedioPago_ChequeSerie, \r\n" +
                    "            T.Cheque_ID_Banco AS FacturaCompraMedioPago_ChequeIDBanco, \r\n       " +
                    "     T.Cheque_Fecha AS FacturaCompraMedioPago_ChequeFecha, \r\n            T.Comen" +
                    "tarios AS FacturaCompraMedioPago_Comentarios, \r\n            T.ID_Tarjeta_Credito" +
                    " AS FacturaCompraMedioPago_IDTarjetaCredito, \r\n            T.Tarjeta_Credito_Num" +
                    "ero AS FacturaCompraMedioPago_TarjetaCreditoNumero, \r\n            T.Tarjeta_Cred" +
                    "ito_Titular AS FacturaCompraMedioPago_TarjetaCreditoTitular, \r\n            T.Usr" +
                    "_Creacion AS FacturaCompraMedioPago_UsrCreacion, \r\n            T.Fecha_Creacion " +
                    "AS FacturaCompraMedioPago_FechaCreacion, \r\n            T.Usr_Modificacion AS Fac" +
                    "turaCompraMedioPago_UsrModificacion, \r\n            T.Fecha_Modificacion AS Factu" +
                    "raCompraMedioPago_FechaModificacion, \r\n            T.Row_Version AS FacturaCompr" +
                    "aMedioPago_RowVersion, \r\n            T.Dato1 AS FacturaCompraMedioPago_Dato1, \r\n");
            // Continues the inner projection from Dato2 onward. The previous piece ends right
            // after the Dato1 line's \r\n, so this split cuts no token, unlike the splits in the
            // neighbouring methods.
            builder.Append("            T.Dato2 AS FacturaCompraMedioPago_Dato2, \r\n            T.Dato3 AS Fa" +
                    "cturaCompraMedioPago_Dato3, \r\n            T.Dato4 AS FacturaCompraMedioPago_Dato" +
                    "4, \r\n            T.Dato5 AS FacturaCompraMedioPago_Dato5, \r\n            T.Dato6 " +
                    "AS FacturaCompraMedioPago_Dato6, \r\n            True AS _from0\r\n        FROM IPoi" +
                    "ntModelStoreContainer.C_Factura_Compra_Medio_Pago AS T\r\n    ) AS T1");
            // Pairs the query with MileLioEntities.FacturaCompraMedioPagoSet, the key under which
            // this view is returned.
            return new global::System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.FacturaCompraMedioPagoSet", builder.ToString());
        }
        
        /// <summary>
        /// Builds the query view for FacturaCompraVencimientoSet with 21 constructor arguments.
        /// Here several store columns are upper-case, such as CUOTA, TOTAL_CUOTAS,
        /// FECHA_VENCIMIENTO and ACTIVE_FOR_REPLICATION. The aliases map them to mixed-case names
        /// such as FacturaCompraVencimiento_TotalCuotas, so the column names must match the store
        /// table's spelling while the aliases follow the entity property names.
        /// </summary>
        private global::System.Collections.Generic.KeyValuePair<string, string> GetView454()
        {
            // 2594 is the initial buffer capacity for this shorter query, used only as an
            // allocation hint.
            global::System.Text.StringBuilder builder = new global::System.Text.StringBuilder(2594);
            // Two amount columns, Monto and Monto_Pago, and two dates, FECHA_VENCIMIENTO and
            // FECHA_SALDADO, are passed as separate arguments. Their relative order in the
            // constructor call decides which property receives which column, so swapping two
            // same-typed arguments would silently exchange their values.
            builder.Append("\r\n    SELECT VALUE -- Constructing FacturaCompraVencimientoSet\r\n        [MileLioM" +
                    "odel.FacturaCompraVencimiento](T1.FacturaCompraVencimiento_IDFacturaCompraVencim" +
                    "iento, T1.FacturaCompraVencimiento_IDFacturaCompra, T1.FacturaCompraVencimiento_" +
                    "Cuota, T1.FacturaCompraVencimiento_TotalCuotas, T1.FacturaCompraVencimiento_Mont" +
                    "o, T1.FacturaCompraVencimiento_MontoPago, T1.FacturaCompraVencimiento_FechaVenci" +
                    "miento, T1.FacturaCompraVencimiento_FechaSaldado, T1.FacturaCompraVencimiento_ID" +
                    "SucursalImputacion, T1.FacturaCompraVencimiento_ActiveForReplication, T1.Factura" +
                    "CompraVencimiento_UsrCreacion, T1.FacturaCompraVencimiento_FechaCreacion, T1.Fac" +
                    "turaCompraVencimiento_UsrModificacion, T1.FacturaCompraVencimiento_FechaModifica" +
                    "cion, T1.FacturaCompraVencimiento_RowVersion, T1.FacturaCompraVencimiento_Dato1," +
                    " T1.FacturaCompraVencimiento_Dato2, T1.FacturaCompraVencimiento_Dato3, T1.Factur" +
                    "aCompraVencimiento_Dato4, T1.FacturaCompraVencimiento_Dato5, T1.FacturaCompraVen" +
                    "cimiento_Dato6)\r\n    FROM (\r\n        SELECT \r\n            T.ID_FACTURA_COMPRA_VE" +
                    "NCIMIENTO AS FacturaCompraVencimiento_IDFacturaCompraVencimiento, \r\n            " +
                    "T.ID_Factura_Compra AS FacturaCompraVencimiento_IDFacturaCompra, \r\n            T" +
                    ".CUOTA AS FacturaCompraVencimiento_Cuota, \r\n            T.TOTAL_CUOTAS AS Factur" +
                    "aCompraVencimiento_TotalCuotas, \r\n            T.Monto AS FacturaCompraVencimient" +
                    "o_Monto, \r\n            T.Monto_Pago AS FacturaCompraVencimiento_MontoPago, \r\n   " +
                    "         T.FECHA_VENCIMIENTO AS FacturaCompraVencimiento_FechaVencimiento, \r\n   " +
                    "         T.FECHA_SALDADO AS FacturaCompraVencimiento_FechaSaldado, \r\n           " +
                    " T.ID_Sucursal_Imputacion AS FacturaCompraVencimiento_IDSucursalImputacion, \r\n  " +
                    "          T.ACTIVE_FOR_REPLICATION AS FacturaCompraVencimiento_ActiveForReplicat" +
                    "ion, \r\n            T.Usr_Creacion AS FacturaCompraVencimiento_UsrCreacion, \r\n   " +
                    "         T.Fecha_Creacion AS FacturaCompraVencimiento_FechaCreacion, \r\n         " +
                    "   T.Usr_Modificacion AS FacturaCompraVencimiento_UsrModificacion, \r\n           " +
                    " T.Fecha_Modificacion AS FacturaCompraVencimiento_FechaModificacion, \r\n         " +
                    "   T.Row_Version AS FacturaCompraVencimiento_RowVersion, \r\n            T.Dato1 A" +
                    "S FacturaCompraVencimiento_Dato1, \r\n            T.Dato2 AS FacturaCompraVencimie" +
                    "nto_Dato2, \r\n            T.Dato3 AS FacturaCompraVencimiento_Dato3, \r\n          " +
                    "  T.Dato4 AS FacturaCompraVencimiento_Dato4, \r\n            T.Dato5 AS FacturaCom" +
                    "praVencimiento_Dato5, \r\n            T.Dato6 AS FacturaCompraVencimiento_Dato6, \r");
            // Starts with "\n", which completes the "\r" that ended the previous piece, so
            // together they form a single \r\n line break before the True AS _from0 line.
            builder.Append("\n            True AS _from0\r\n        FROM MileLioModelStoreContainer.C_FACTURA_CO" +
                    "MPRA_VENCIMIENTO AS T\r\n    ) AS T1");
            // Returns the view keyed as MileLioEntities.FacturaCompraVencimientoSet.
            return new global::System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.FacturaCompraVencimientoSet", builder.ToString());
        }
        
        /// <summary>
        /// Builds the association view for Encuesta_Producto from the link table of the same name.
        /// The query is three nested SELECTs. T1 reads the two key columns, T2 replaces the
        /// Producto key with a reference, and T3 replaces the Encuesta key with a reference. The
        /// outer SELECT VALUE then constructs the association from the two references.
        /// </summary>
        private global::System.Collections.Generic.KeyValuePair<string, string> GetView455()
        {
            // Worked trace: a link row with ID_Encuesta 7 and ID_Producto 12 becomes T1 (7, 12).
            // T2 turns it into (7, CreateRef(ProductoSet, row(12), [Producto])). T3 turns it into
            // (CreateRef(EncuestaSet, row(7), [Encuesta]), ref Producto 12). The outer constructor
            // receives the Encuesta end first and the Producto end second.
            return new global::System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.Encuesta_Producto", "\r\n    SELECT VALUE -- Constructing Encuesta_Producto\r\n        [MileLioModel.Encuesta_Pro" +
                    "ducto](T3.[Encuesta_Producto.Encuesta], T3.[Encuesta_Producto.Producto])\r\n    FRO" +
                    "M (\r\n        SELECT -- Constructing Encuesta\r\n            CreateRef(MileLioEntities." +
                    "EncuestaSet, row(T2.[Encuesta_Producto.Encuesta.IDEncuesta]), [MileLioModel.Encues" +
                    "ta]) AS [Encuesta_Producto.Encuesta], \r\n            T2.[Encuesta_Producto.Product" +
                    "o]\r\n        FROM (\r\n            SELECT -- Constructing Producto\r\n               " +
                    " T1.[Encuesta_Producto.Encuesta.IDEncuesta], \r\n                CreateRef(MileLioEnti" +
                    "ties.ProductoSet, row(T1.[Encuesta_Producto.Producto.IDProducto]), [MileLioModel.P" +
                    "roducto]) AS [Encuesta_Producto.Producto]\r\n            FROM (\r\n                SELE" +
                    "CT \r\n                    T.ID_Encuesta AS [Encuesta_Producto.Encuesta.IDEncuesta]" +
                    ", \r\n                    T.ID_Producto AS [Encuesta_Producto.Producto.IDProducto]" +
                    ", \r\n                    True AS _from0\r\n                FROM MileLioModelStoreConta" +
                    "iner.Encuesta_Producto AS T\r\n            ) AS T1\r\n        ) AS T2\r\n    ) AS T3");
        }
        
        /// <summary>
        /// Builds the association view for Encuesta_Suc_Dest, linking Encuesta to Sucursal. The
        /// query reads only the link table; no join against the Encuesta or Sucursal sets appears,
        /// so the references come purely from the key values stored in the link rows.
        /// </summary>
        private global::System.Collections.Generic.KeyValuePair<string, string> GetView456()
        {
            // Each row() holds a single key value, IDEncuesta or IDSucursal. The key values inside
            // row() must match, in count and order, the key of the entity type named as the third
            // CreateRef argument.
            return new global::System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.Encuesta_Suc_Dest", "\r\n    SELECT VALUE -- Constructing Encuesta_Suc_Dest\r\n        [MileLioModel.Encues" +
                    "ta_Suc_Dest](T3.[Encuesta_Suc_Dest.Encuesta], T3.[Encuesta_Suc_Dest.Sucursal])\r" +
                    "\n    FROM (\r\n        SELECT -- Constructing Encuesta\r\n            CreateRef(IP" +
                    "ointEntities.EncuestaSet, row(T2.[Encuesta_Suc_Dest.Encuesta.IDEncuesta]), [IPoin" +
                    "tModel.Encuesta]) AS [Encuesta_Suc_Dest.Encuesta], \r\n            T2.[Encuesta_Suc" +
                    "_Dest.Sucursal]\r\n        FROM (\r\n            SELECT -- Constructing Sucursal\r\n  " +
                    "              T1.[Encuesta_Suc_Dest.Encuesta.IDEncuesta], \r\n                Creat" +
                    "eRef(MileLioEntities.SucursalSet, row(T1.[Encuesta_Suc_Dest.Sucursal.IDSucursal]), " +
                    "[MileLioModel.Sucursal]) AS [Encuesta_Suc_Dest.Sucursal]\r\n            FROM (\r\n    " +
                    "            SELECT \r\n                    T.ID_Encuesta AS [Encuesta_Suc_Dest.Encu" +
                    "esta.IDEncuesta], \r\n                    T.ID_Sucursal AS [Encuesta_Suc_Dest.Sucursa" +
                    "l.IDSucursal], \r\n                    True AS _from0\r\n                FROM MileLioMo" +
                    "delStoreContainer.Encuesta_Suc_Dest AS T\r\n            ) AS T1\r\n        ) AS T2\r\n  " +
                    "  ) AS T3");
        }
        
        /// <summary>
        /// Builds the association view for Encuesta_Usr_Dest, linking Encuesta to Usuario through
        /// the link table's ID_Encuesta and ID_Usuario columns.
        /// </summary>
        private global::System.Collections.Generic.KeyValuePair<string, string> GetView457()
        {
            // The nesting builds the second end, the Usuario reference, in T2 before the first
            // end, the Encuesta reference, in T3, but the final constructor still receives
            // Encuesta then Usuario. There is no DISTINCT, so two identical link rows give two
            // identical association values.
            return new global::System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.Encuesta_Usr_Dest", "\r\n    SELECT VALUE -- Constructing Encuesta_Usr_Dest\r\n        [MileLioModel.Encues" +
                    "ta_Usr_Dest](T3.[Encuesta_Usr_Dest.Encuesta], T3.[Encuesta_Usr_Dest.Usuario])\r\n" +
                    "    FROM (\r\n        SELECT -- Constructing Encuesta\r\n            CreateRef(MileLio" +
                    "Entities.EncuestaSet, row(T2.[Encuesta_Usr_Dest.Encuesta.IDEncuesta]), [MileLioMod" +
                    "el.Encuesta]) AS [Encuesta_Usr_Dest.Encuesta], \r\n            T2.[Encuesta_Usr_Des" +
                    "t.Usuario]\r\n        FROM (\r\n            SELECT -- Constructing Usuario\r\n        " +
                    "        T1.[Encuesta_Usr_Dest.Encuesta.IDEncuesta], \r\n                CreateRef(" +
                    "MileLioEntities.UsuarioSet, row(T1.[Encuesta_Usr_Dest.Usuario.IDUsuario]), [MileLioM" +
                    "odel.Usuario]) AS [Encuesta_Usr_Dest.Usuario]\r\n            FROM (\r\n                " +
                    "SELECT \r\n                    T.ID_Encuesta AS [Encuesta_Usr_Dest.Encuesta.IDEncues" +
                    "ta], \r\n                    T.ID_Usuario AS [Encuesta_Usr_Dest.Usuario.IDUsuario], " +
                    "\r\n                    True AS _from0\r\n                FROM MileLioModelStoreContain" +
                    "er.Encuesta_Usr_Dest AS T\r\n            ) AS T1\r\n        ) AS T2\r\n    ) AS T3");
        }
        
        /// <summary>
        /// Builds the association view for Estructura_Gestion_Valor, linking
        /// EstructuraUnidadGestion to ValorCategoria. The link table's key columns are
        /// ID_Estructura_Unidad_Gestion and ID_Valor_Categoria.
        /// </summary>
        private global::System.Collections.Generic.KeyValuePair<string, string> GetView458()
        {
            // Aliases such as [Estructura_Gestion_Valor.Valor_Categoria.IDValorCategoria] are
            // bracketed because they contain dots. Without the escaping, Entity SQL would read
            // each dot as member access instead of part of one column name.
            return new global::System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.Estructura_Gestion_Valor", "\r\n    SELECT VALUE -- Constructing Estructura_Gestion_Valor\r\n        [MileLioModel.Estr" +
                    "uctura_Gestion_Valor](T3.[Estructura_Gestion_Valor.Estructura_Unidad_Gestion], T" +
                    "3.[Estructura_Gestion_Valor.Valor_Categoria])\r\n    FROM (\r\n        SELECT -- Cons" +
                    "tructing Estructura_Unidad_Gestion\r\n            CreateRef(MileLioEntities.Estructu" +
                    "raUnidadGestionSet, row(T2.[Estructura_Gestion_Valor.Estructura_Unidad_Gestion.ID" +
                    "EstructuraUnidadGestion]), [MileLioModel.EstructuraUnidadGestion]) AS [Estructura_" +
                    "Gestion_Valor.Estructura_Unidad_Gestion], \r\n            T2.[Estructura_Gestion_Va" +
                    "lor.Valor_Categoria]\r\n        FROM (\r\n            SELECT -- Constructing Valor_Ca" +
                    "tegoria\r\n                T1.[Estructura_Gestion_Valor.Estructura_Unidad_Gestion." +
                    "IDEstructuraUnidadGestion], \r\n                CreateRef(MileLioEntities.ValorCategor" +
                    "iaSet, row(T1.[Estructura_Gestion_Valor.Valor_Categoria.IDValorCategoria]), [IPoin" +
                    "tModel.ValorCategoria]) AS [Estructura_Gestion_Valor.Valor_Categoria]\r\n            " +
                    "FROM (\r\n                SELECT \r\n                    T.ID_Estructura_Unidad_Gesti" +
                    "on AS [Estructura_Gestion_Valor.Estructura_Unidad_Gestion.IDEstructuraUnidadGestio" +
                    "n], \r\n                    T.ID_Valor_Categoria AS [Estructura_Gestion_Valor.Valor" +
                    "_Categoria.IDValorCategoria], \r\n                    True AS _from0\r\n                " +
                    "FROM MileLioModelStoreContainer.Estructura_Gestion_Valor AS T\r\n            ) AS T1" +
                    "\r\n        ) AS T2\r\n    ) AS T3");
        }
        
        /// <summary>
        /// Builds the association view for Factura_Linea_UF, linking FacturaLinea to UnidadFisica
        /// through the link table's ID_Factura_Linea and ID_Unidad_Fisica columns.
        /// </summary>
        private global::System.Collections.Generic.KeyValuePair<string, string> GetView459()
        {
            // The _from0 flag produced in T1 is not selected into T2, so it drops out after the
            // innermost level. Only the two key-derived columns travel outward to the association
            // constructor.
            return new global::System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.Factura_Linea_UF", "\r\n    SELECT VALUE -- Constructing Factura_Linea_UF\r\n        [MileLioModel.Factur" +
                    "a_Linea_UF](T3.[Factura_Linea_UF.Factura_Linea], T3.[Factura_Linea_UF.Unidad_Fisi" +
                    "ca])\r\n    FROM (\r\n        SELECT -- Constructing Factura_Linea\r\n            Creat" +
                    "eRef(MileLioEntities.FacturaLineaSet, row(T2.[Factura_Linea_UF.Factura_Linea.IDFact" +
                    "uraLinea]), [MileLioModel.FacturaLinea]) AS [Factura_Linea_UF.Factura_Linea], \r\n  " +
                    "          T2.[Factura_Linea_UF.Unidad_Fisica]\r\n        FROM (\r\n            SELEC" +
                    "T -- Constructing Unidad_Fisica\r\n                T1.[Factura_Linea_UF.Factura_Line" +
                    "a.IDFacturaLinea], \r\n                CreateRef(MileLioEntities.UnidadFisicaSet, row" +
                    "(T1.[Factura_Linea_UF.Unidad_Fisica.IDUnidadFisica]), [MileLioModel.UnidadFisica])" +
                    " AS [Factura_Linea_UF.Unidad_Fisica]\r\n            FROM (\r\n                SELECT"+
                    " \r\n                    T.ID_Factura_Linea AS [Factura_Linea_UF.Factura_Linea.IDF" +
                    "acturaLinea], \r\n                    T.ID_Unidad_Fisica AS [Factura_Linea_UF.Unidad_" +
                    "Fisica.IDUnidadFisica], \r\n                    True AS _from0\r\n                FR" +
                    "OM MileLioModelStoreContainer.Factura_Linea_UF AS T\r\n            ) AS T1\r\n        ) A" +
                    "S T2\r\n    ) AS T3");
        }
        
        /// <summary>
        /// Builds the association view for Grupo_Sucursales_Sucursal, linking GrupoSucursales to
        /// Sucursal from the link table's ID_Grupo_Sucursales and ID_Sucursal columns.
        /// </summary>
        private global::System.Collections.Generic.KeyValuePair<string, string> GetView460()
        {
            // The third CreateRef argument, for example [MileLioModel.GrupoSucursales], fixes the
            // entity type of the reference. The set named as the first argument must hold entities
            // of that type, or the reference will not type-check against the association end.
            return new global::System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.Grupo_Sucursales_Sucursal", "\r\n    SELECT VALUE -- Constructing Grupo_Sucursales_Sucursal\r\n        [MileLioMod" +
                    "el.Grupo_Sucursales_Sucursal](T3.[Grupo_Sucursales_Sucursal.Grupo_Sucursales], T3" +
                    ".[Grupo_Sucursales_Sucursal.Sucursal])\r\n    FROM (\r\n        SELECT -- Constructi" +
                    "ng Grupo_Sucursales\r\n            CreateRef(MileLioEntities.GrupoSucursalesSet, row(" +
                    "T2.[Grupo_Sucursales_Sucursal.Grupo_Sucursales.IDGrupoSucursales]), [MileLioModel." +
                    "GrupoSucursales]) AS [Grupo_Sucursales_Sucursal.Grupo_Sucursales], \r\n            " +
                    "T2.[Grupo_Sucursales_Sucursal.Sucursal]\r\n        FROM (\r\n            SELECT -- C" +
                    "onstructing Sucursal\r\n                T1.[Grupo_Sucursales_Sucursal.Grupo_Sucursal" +
                    "es.IDGrupoSucursales], \r\n                CreateRef(MileLioEntities.SucursalSet, row" +
                    "(T1.[Grupo_Sucursales_Sucursal.Sucursal.IDSucursal]), [MileLioModel.Sucursal]) AS " +
                    "[Grupo_Sucursales_Sucursal.Sucursal]\r\n            FROM (\r\n                SELECT" +
                    " \r\n                    T.ID_Grupo_Sucursales AS [Grupo_Sucursales_Sucursal.Grupo_" +
                    "Sucursales.IDGrupoSucursales], \r\n                    T.ID_Sucursal AS [Grupo_Suc" +
                    "ursales_Sucursal.Sucursal.IDSucursal], \r\n                    True AS _from0\r\n  " +
                    "              FROM MileLioModelStoreContainer.Grupo_Sucursales_Sucursal AS T\r\n     " +
                    "       ) AS T1\r\n        ) AS T2\r\n    ) AS T3");
        }
        
        /// <summary>
        /// Builds the association view for Lista_Precio_Empresa. The Empresa end comes first and
        /// the Lista_Precio end second, matching the order of the arguments passed to the
        /// association constructor.
        /// </summary>
        private global::System.Collections.Generic.KeyValuePair<string, string> GetView461()
        {
            // As in the other association views, T1 reads ID_Empresa and ID_Lista_Precio. T2 wraps
            // the Lista_Precio key into a reference to ListaPrecioSet, and T3 wraps the Empresa
            // key into a reference to EmpresaSet.
            return new global::System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.Lista_Precio_Empresa", "\r\n    SELECT VALUE -- Constructing Lista_Precio_Empresa\r\n        [MileLioModel.Li" +
                    "sta_Precio_Empresa](T3.[Lista_Precio_Empresa.Empresa], T3.[Lista_Precio_Empresa." +
                    "Lista_Precio])\r\n    FROM (\r\n        SELECT -- Constructing Empresa\r\n            Cr" +
                    "eateRef(MileLioEntities.EmpresaSet, row(T2.[Lista_Precio_Empresa.Empresa.IDEmpresa]" +
                    "), [MileLioModel.Empresa]) AS [Lista_Precio_Empresa.Empresa], \r\n            T2.[Li" +
                    "sta_Precio_Empresa.Lista_Precio]\r\n        FROM (\r\n            SELECT -- Constructi" +
                    "ng Lista_Precio\r\n                T1.[Lista_Precio_Empresa.Empresa.IDEmpresa], \r\n  " +
                    "              CreateRef(MileLioEntities.ListaPrecioSet, row(T1.[Lista_Precio_Empresa" +
                    ".Lista_Precio.IDListaPrecio]), [MileLioModel.ListaPrecio]) AS [Lista_Precio_Empresa" +
                    ".Lista_Precio]\r\n            FROM (\r\n                SELECT \r\n                    " +
                    "T.ID_Empresa AS [Lista_Precio_Empresa.Empresa.IDEmpresa], \r\n                    T.I" +
                    "D_Lista_Precio AS [Lista_Precio_Empresa.Lista_Precio.IDListaPrecio], \r\n              " +
                    "      True AS _from0\r\n                FROM MileLioModelStoreContainer.Lista_Precio" +
                    "_Empresa AS T\r\n            ) AS T1\r\n        ) AS T2\r\n    ) AS T3");
        }
        
        /// <summary>
        /// Builds the association view for Mailing_Destinatarios, linking Cliente to Mailing. The
        /// Cliente end is the first constructor argument and the Mailing end the second.
        /// </summary>
        private global::System.Collections.Generic.KeyValuePair<string, string> GetView462()
        {
            // Each link row produces exactly one association value, because the query has no
            // filter or grouping, and an empty link table produces an empty association set.
            return new global::System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.Mailing_Destinatarios", "\r\n    SELECT VALUE -- Constructing Mailing_Destinatarios\r\n        [MileLioModel.Mai" +
                    "ling_Destinatarios](T3.[Mailing_Destinatarios.Cliente], T3.[Mailing_Destinatarios" +
                    ".Mailing])\r\n    FROM (\r\n        SELECT -- Constructing Cliente\r\n            Create" +
                    "Ref(MileLioEntities.ClienteSet, row(T2.[Mailing_Destinatarios.Cliente.IDCliente]), " +
                    "[MileLioModel.Cliente]) AS [Mailing_Destinatarios.Cliente], \r\n            T2.[Mail" +
                    "ing_Destinatarios.Mailing]\r\n        FROM (\r\n            SELECT -- Constructing Ma" +
                    "iling\r\n                T1.[Mailing_Destinatarios.Cliente.IDCliente], \r\n          " +
                    "      CreateRef(MileLioEntities.MailingSet, row(T1.[Mailing_Destinatarios.Mailing.IDM" +
                    "ailing]), [MileLioModel.Mailing]) AS [Mailing_Destinatarios.Mailing]\r\n            FRO" +
                    "M (\r\n                SELECT \r\n                    T.ID_Cliente AS [Mailing_Dest" +
                    "inatarios.Cliente.IDCliente], \r\n                    T.ID_Mailing AS [Mailing_Desti" +
                    "natarios.Mailing.IDMailing], \r\n                    True AS _from0\r\n               " +
                    " FROM MileLioModelStoreContainer.Mailing_Destinatarios AS T\r\n            ) AS T1\r\n  " +
                    "      ) AS T2\r\n    ) AS T3");
        }
        
        /// <summary>
        /// Builds the association view for Mailing_Productos, linking Mailing to Producto through
        /// the link table's ID_Mailing and ID_Producto columns.
        /// </summary>
        private global::System.Collections.Generic.KeyValuePair<string, string> GetView463()
        {
            // Same three-level shape as the other association views: T1 reads the key pair, T2
            // builds the Producto reference, T3 builds the Mailing reference, and the outer
            // constructor takes Mailing then Producto.
            return new global::System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.Mailing_Productos", "\r\n    SELECT VALUE -- Constructing Mailing_Productos\r\n        [MileLioModel.Mail" +
                    "ing_Productos](T3.[Mailing_Productos.Mailing], T3.[Mailing_Productos.Producto])\r" +
                    "\n    FROM (\r\n        SELECT -- Constructing Mailing\r\n            CreateRef(IPoi" +
                    "ntEntities.MailingSet, row(T2.[Mailing_Productos.Mailing.IDMailing]), [MileLioModel" +
                    ".Mailing]) AS [Mailing_Productos.Mailing], \r\n            T2.[Mailing_Productos.Pro" +
                    "ducto]\r\n        FROM (\r\n            SELECT -- Constructing Producto\r\n            " +
                    "    T1.[Mailing_Productos.Mailing.IDMailing], \r\n                CreateRef(MileLioEnt" +
                    "ities.ProductoSet, row(T1.[Mailing_Productos.Producto.IDProducto]), [MileLioModel.P" +
                    "roducto]) AS [Mailing_Productos.Producto]\r\n            FROM (\r\n                SELE" +
                    "CT \r\n                    T.ID_Mailing AS [Mailing_Productos.Mailing.IDMailing], \r" +
                    "\n                    T.ID_Producto AS [Mailing_Productos.Producto.IDProducto], \r\n  " +
                    "                  True AS _from0\r\n                FROM MileLioModelStoreContainer" +
                    ".Mailing_Productos AS T\r\n            ) AS T1\r\n        ) AS T2\r\n    ) AS T3");
        }
    }
}
