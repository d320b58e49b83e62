/*
 * Supplies Entity Framework with precompiled mapping views for five store tables that all hold
 * documents: Vale, Pedido, Factura, Remito and RECIBO. Each GetView method returns a pair. The key
 * is the store entity set name. The value is an Entity SQL query that rebuilds that table's rows
 * from the conceptual DocumentoSet, keeping only entities of exactly one document type and reading
 * that type's properties through TREAT. The methods share no state and can run in any order.
 * Longer queries are assembled in chunks on a StringBuilder; shorter ones are single verbatim
 * literals.
 */
namespace Edm_EntityMappingGeneratedViews
{
    using System.Collections.Generic;
    using System.Data.Common;
    using System.Data.Metadata.Edm;
    using System.Data.Mapping;
    using System.Data.EntityClient;

    public sealed partial class ViewsForBaseEntitySets4FBBF0CF202E42C60E8930949E8160AB2E5D7F6EC3DA121E17BFA128EC8CC087 : EntityViewContainer
    {
        /// <summary>
        /// Returns mapping view for EntitySetBase 'MileLioModelStoreContainer.Vale' implemented in storage engine
        /// </summary>
        /// <returns>Declarative mapping view</returns>
        private KeyValuePair<string, string> GetView42()
        {
            // The inner SELECT projects one aliased column per store column. The outer SELECT
            // VALUE passes those columns to the Vale store type constructor, which takes its
            // arguments by position, so their order matters. IS OF (ONLY ...) admits only entities
            // whose type is exactly Vale and leaves out any subtype. That filter also means every
            // TREAT below matches the entity's type instead of yielding null. Renaming happens in
            // the aliases: for example, the conceptual MontoIVAInc becomes Vale_Monto and FechaUso
            // becomes Vale.Fecha_Uso. The constant _from0 column is projected but never read by
            // the outer query.
            string view42 = @"
    SELECT VALUE -- Constructing Vale
        [MileLioModel.Store.Vale](T1.[Vale.ID_Documento], T1.Vale_Monto, T1.Vale_Vencimiento, T1.Vale_Comentarios, T1.[Vale.Fecha_Uso], T1.[Vale.ID_Cliente], T1.[Vale.ID_Usuario_Cancelacion], T1.[Vale.Fecha_Cancelacion], T1.[Vale.Comentarios_Cancelacion], T1.[Vale.Monto_Sin_IVA], T1.[Vale.ID_Factura_Medio_Pago_Uso])
    FROM (
        SELECT 
            T.IDDocumento AS [Vale.ID_Documento], 
            TREAT(T AS [MileLioModel.Vale]).MontoIVAInc AS Vale_Monto, 
            TREAT(T AS [MileLioModel.Vale]).Vencimiento AS Vale_Vencimiento, 
            TREAT(T AS [MileLioModel.Vale]).Comentarios AS Vale_Comentarios, 
            TREAT(T AS [MileLioModel.Vale]).FechaUso AS [Vale.Fecha_Uso], 
            TREAT(T AS [MileLioModel.Vale]).IDCliente AS [Vale.ID_Cliente], 
            TREAT(T AS [MileLioModel.Vale]).IDUsuarioCancelacion AS [Vale.ID_Usuario_Cancelacion], 
            TREAT(T AS [MileLioModel.Vale]).FechaCancelacion AS [Vale.Fecha_Cancelacion], 
            TREAT(T AS [MileLioModel.Vale]).ComentariosCancelacion AS [Vale.Comentarios_Cancelacion], 
            TREAT(T AS [MileLioModel.Vale]).MontoSinIVA AS [Vale.Monto_Sin_IVA], 
            TREAT(T AS [MileLioModel.Vale]).IDFacturaMedioPagoUso AS [Vale.ID_Factura_Medio_Pago_Uso], 
            True AS _from0
        FROM MileLioEntities.DocumentoSet AS T
        WHERE T IS OF (ONLY [MileLioModel.Vale])
    ) AS T1";
            // Pairs the verbatim query with the container-qualified name of the store entity set
            // it populates, the same name the summary above refers to.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Vale", view42);
        }

        /// <summary>
        /// Returns mapping view for EntitySetBase 'MileLioModelStoreContainer.Pedido' implemented in storage engine
        /// </summary>
        /// <returns>Declarative mapping view</returns>
        private KeyValuePair<string, string> GetView43()
        {
            // The builder starts at a fixed capacity, so the appends below can fit without
            // regrowth. If the query text grows past that capacity, StringBuilder simply expands,
            // so the number only affects allocation, not the result.
            var stringBuilder = new System.Text.StringBuilder(2307);
            // Chunks are cut at arbitrary character positions, often inside identifiers, so the
            // query only reads correctly once concatenated. For example, the piece ending in
            // [Pedido.Fecha_P and the next one starting with edido] join into
            // [Pedido.Fecha_Pedido]. Any edit must be checked against the joined text, not against
            // a single Append call.
            stringBuilder.Append(@"
    SELECT VALUE -- Constructing Pedido
        [MileLioModel.Store.Pedido](T1");
            // These are the outer constructor arguments for the Pedido store row. Each one must
            // name an alias produced by the inner SELECT further down. Because the constructor is
            // positional, swapping two entries would put values into the wrong store columns
            // without any naming error.
            stringBuilder.Append(@".[Pedido.ID_Pedido], T1.Pedido_Descripcion, T1.Pedido_Estado, T1.[Pedido.Fecha_P");
            stringBuilder.Append(@"edido], T1.[Pedido.ID_Sucursal_Origen], T1.[Pedido.ID_Sucursal_Destino], T1.[Ped");
            stringBuilder.Append(@"ido.Fecha_limite], T1.Pedido_Prioridad, T1.[Pedido.ID_Cliente], T1.[Pedido.ID_Ve");
            stringBuilder.Append(@"ndedor], T1.[Pedido.ID_Direccion_Envio], T1.[Pedido.ID_Proveedor], T1.[Pedido.Ma");
            stringBuilder.Append(@"il_Notificaciones], T1.[Pedido.Creado_En_Destino], T1.[Pedido.ID_Temporada], T1.");
            stringBuilder.Append(@"[Pedido.Nro_Pedido_Externo], T1.[Pedido.ID_Deposito_Origen], T1.[Pedido.ID_Depos");
            // The outer list closes here. The inner derived table starts next, reading from
            // DocumentoSet under the alias T.
            stringBuilder.Append(@"ito_Destino])
    FROM (
        SELECT 
            T.IDDocumento AS [Pedido");
            // IDDocumento is read straight from T without TREAT because the code uses it as a
            // member of the set's element type itself. It surfaces in the store row as
            // Pedido.ID_Pedido.
            stringBuilder.Append(@".ID_Pedido], 
            TREAT(T AS [MileLioModel.Pedido]).Descripcion AS Pedid");
            // Descripcion is aliased Pedido_Descripcion. Underscore aliases like this one and
            // bracketed dotted aliases like [Pedido.Fecha_Pedido] are both plain column names that
            // the outer SELECT refers to.
            stringBuilder.Append(@"o_Descripcion, 
            TREAT(T AS [MileLioModel.Pedido]).tEstado AS Pedido_");
            // The conceptual tEstado feeds the store column Pedido_Estado, so the two sides do not
            // share a name.
            stringBuilder.Append(@"Estado, 
            TREAT(T AS [MileLioModel.Pedido]).FechaPedido AS [Pedido.Fe");
            stringBuilder.Append(@"cha_Pedido], 
            TREAT(T AS [MileLioModel.Pedido]).IDSucursalOrigen AS ");
            stringBuilder.Append(@"[Pedido.ID_Sucursal_Origen], 
            TREAT(T AS [MileLioModel.Pedido]).IDSu");
            stringBuilder.Append(@"cursalDestino AS [Pedido.ID_Sucursal_Destino], 
            TREAT(T AS [MileLioM");
            stringBuilder.Append(@"odel.Pedido]).Fechalimite AS [Pedido.Fecha_limite], 
            TREAT(T AS [IP");
            stringBuilder.Append(@"ointModel.Pedido]).tPrioridad AS Pedido_Prioridad, 
            TREAT(T AS [IPo");
            stringBuilder.Append(@"intModel.Pedido]).IDCliente AS [Pedido.ID_Cliente], 
            TREAT(T AS [IP");
            // The conceptual IDVendedorMayorista maps to the shorter store column
            // Pedido.ID_Vendedor. Renaming either side means changing this alias and the matching
            // outer reference together.
            stringBuilder.Append(@"ointModel.Pedido]).IDVendedorMayorista AS [Pedido.ID_Vendedor], 
            TR");
            stringBuilder.Append(@"EAT(T AS [MileLioModel.Pedido]).IDDireccion AS [Pedido.ID_Direccion_Envio], 
   ");
            stringBuilder.Append(@"         TREAT(T AS [MileLioModel.Pedido]).IDProveedor AS [Pedido.ID_Proveedor], ");
            stringBuilder.Append(@"
            TREAT(T AS [MileLioModel.Pedido]).MailNotificaciones AS [Pedido.Mai");
            stringBuilder.Append(@"l_Notificaciones], 
            TREAT(T AS [MileLioModel.Pedido]).CreadoEnDestin");
            stringBuilder.Append(@"o AS [Pedido.Creado_En_Destino], 
            TREAT(T AS [MileLioModel.Pedido]).");
            // IDTemporada and NroPedidoExterno map one-to-one onto Pedido.ID_Temporada and
            // Pedido.Nro_Pedido_Externo.
            stringBuilder.Append(@"IDTemporada AS [Pedido.ID_Temporada], 
            TREAT(T AS [MileLioModel.Pedi");
            stringBuilder.Append(@"do]).NroPedidoExterno AS [Pedido.Nro_Pedido_Externo], 
            TREAT(T AS [");
            stringBuilder.Append(@"MileLioModel.Pedido]).IDDepositoOrigen AS [Pedido.ID_Deposito_Origen], 
        ");
            stringBuilder.Append(@"    TREAT(T AS [MileLioModel.Pedido]).IDDepositoDestino AS [Pedido.ID_Deposito_De");
            stringBuilder.Append(@"stino], 
            True AS _from0
        FROM MileLioEntities.DocumentoSet A");
            // The exact-type filter means an entity whose type derives from Pedido would not
            // appear in this table's view. Only instances of Pedido itself produce rows.
            stringBuilder.Append(@"S T
        WHERE T IS OF (ONLY [MileLioModel.Pedido])
    ) AS T1");
            // ToString joins all chunks into the single query text, which is paired with the
            // Pedido store set name.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Pedido", stringBuilder.ToString());
        }

        /// <summary>
        /// Returns mapping view for EntitySetBase 'MileLioModelStoreContainer.Factura' implemented in storage engine
        /// </summary>
        /// <returns>Declarative mapping view</returns>
        private KeyValuePair<string, string> GetView44()
        {
            // Factura has the most columns of the five views and so gets the largest starting
            // capacity. The pattern is otherwise the same: the outer argument list, then one TREAT
            // projection per column, then the exact-type filter.
            var stringBuilder = new System.Text.StringBuilder(7510);
            stringBuilder.Append(@"
    SELECT VALUE -- Constructing Factura
        [MileLioModel.Store.Factura](");
            // Each outer reference must have an identical alias in the inner SELECT. If a
            // bracketed dotted name differs on either side, the outer query refers to a column the
            // derived table does not produce.
            stringBuilder.Append(@"T1.[Factura.ID_Documento], T1.[Factura.ID_Sucursal_Factura], T1.Factura_Monto, T");
            stringBuilder.Append(@"1.[Factura.Total_Impuestos], T1.[Factura.Total_Descuentos], T1.[Factura.Total_De");
            stringBuilder.Append(@"scuentos_Sin_Iva], T1.[Factura.Total_Final_Iva_Incl], T1.Factura_Redondeo, T1.Fa");
            stringBuilder.Append(@"ctura_Recargo, T1.Factura_Descuento, T1.[Factura.Dto_Promo_Reglas], T1.[Factura.");
            stringBuilder.Append(@"Ptaje_Dto_Total], T1.Factura_Extornada, T1.[Factura.Ingreso_Manual], T1.[Factura");
            stringBuilder.Append(@".Num_Reg_Impositivo], T1.[Factura.Empresa_Cliente], T1.Factura_Mensaje, T1.Factu");
            stringBuilder.Append(@"ra_Observaciones, T1.Factura_Suspendida, T1.[Factura.Cometarios_Pendiente], T1.[");
            stringBuilder.Append(@"Factura.Teimpo_Operativo], T1.Factura_Tipo, T1.[Factura.Fecha_Vencimiento], T1.[");
            stringBuilder.Append(@"Factura.ID_Usuario_Cajero], T1.[Factura.ID_Usuario_Vendedor], T1.[Factura.ID_Env");
            stringBuilder.Append(@"io_Venta], T1.[Factura.ID_Cliente], T1.[Factura.ID_Pedido], T1.[Factura.ID_Lista");
            stringBuilder.Append(@"_Precio], T1.[Factura.ID_Vale], T1.[Factura.ID_Vale_AutoGen], T1.[Factura.ID_Fid");
            stringBuilder.Append(@"elizacion_Cliente], T1.[Factura.ID_Factura_Anulacion], T1.[Factura.Valor_Cotizac");
            stringBuilder.Append(@"ion], T1.[Factura.ID_ARQUEO_APERTURA], T1.[Factura.Total_Neto_Sin_IVA], T1.Factu");
            stringBuilder.Append(@"ra_Direccion, T1.[Factura.Serie_Factura_Anulacion], T1.[Factura.Numero_Factura_A");
            stringBuilder.Append(@"nulacion], T1.[Factura.Total_Dto_Usuario_SIN_IVA], T1.[Factura.Total_Dto_Promo_F");
            stringBuilder.Append(@"inancieras_IVA_INC], T1.[Factura.Total_Dto_Promo_Reglas_SIN_IVA], T1.[Factura.To");
            stringBuilder.Append(@"tal_Dto_Promo_Reglas_IVA_inc], T1.[Factura.Factor_Puntos_Generados], T1.[Factura");
            stringBuilder.Append(@".Comision_Vendedor], T1.[Factura.Comision_Vendedor_Color], T1.[Factura.ID_Usr_Dt");
            stringBuilder.Append(@"o_Auditado], T1.[Factura.Codigo_Descuento], T1.[Factura.ACTIVE_FOR_REPLICATION],");
            stringBuilder.Append(@" T1.[Factura.ID_Tipo_Empleado_Vendedor], T1.[Factura.ID_Recalculo_Comision], T1.");
            stringBuilder.Append(@"[Factura.Importe_Pendiente], T1.[Factura.MOTIVO_NO_REGISTRO_CLIENTE], T1.[Factur");
            stringBuilder.Append(@"a.EXPO_MOD_VTA], T1.[Factura.EXPO_VIA_TRANSPORTE], T1.[Factura.EXPO_CLAUSULA_VTA");
            stringBuilder.Append(@"], T1.[Factura.Cotizacion_USD])
    FROM (
        SELECT 
            T.IDDo");
            // The document key again comes from the base IDDocumento without TREAT, named
            // Factura.ID_Documento in the store row.
            stringBuilder.Append(@"cumento AS [Factura.ID_Documento], 
            TREAT(T AS [MileLioModel.Factura");
            stringBuilder.Append(@"]).IDSucursalFactura AS [Factura.ID_Sucursal_Factura], 
            TREAT(T AS ");
            stringBuilder.Append(@"[MileLioModel.Factura]).Monto AS Factura_Monto, 
            TREAT(T AS [MileLioM");
            stringBuilder.Append(@"odel.Factura]).TotalImpuestos AS [Factura.Total_Impuestos], 
            TREAT(");
            stringBuilder.Append(@"T AS [MileLioModel.Factura]).TotalDescuentos AS [Factura.Total_Descuentos], 
   ");
            stringBuilder.Append(@"         TREAT(T AS [MileLioModel.Factura]).TotalDescuentosSinIVA AS [Factura.Tot");
            stringBuilder.Append(@"al_Descuentos_Sin_Iva], 
            TREAT(T AS [MileLioModel.Factura]).TotalFin");
            stringBuilder.Append(@"alIVAIncl AS [Factura.Total_Final_Iva_Incl], 
            TREAT(T AS [MileLioMod");
            stringBuilder.Append(@"el.Factura]).Redondeo AS Factura_Redondeo, 
            TREAT(T AS [MileLioModel");
            stringBuilder.Append(@".Factura]).Recargo AS Factura_Recargo, 
            TREAT(T AS [MileLioModel.Fac");
            stringBuilder.Append(@"tura]).Descuento AS Factura_Descuento, 
            TREAT(T AS [MileLioModel.Fac");
            stringBuilder.Append(@"tura]).DescuentoPromoReglas AS [Factura.Dto_Promo_Reglas], 
            TREAT(T");
            // DescuentoTotalPorcentaje is stored under the abbreviated alias
            // Factura.Ptaje_Dto_Total, not under a name built from the property.
            stringBuilder.Append(@" AS [MileLioModel.Factura]).DescuentoTotalPorcentaje AS [Factura.Ptaje_Dto_Total]");
            stringBuilder.Append(@", 
            TREAT(T AS [MileLioModel.Factura]).Extornada AS Factura_Extornada");
            stringBuilder.Append(@", 
            TREAT(T AS [MileLioModel.Factura]).IngresoManual AS [Factura.Ingr");
            stringBuilder.Append(@"eso_Manual], 
            TREAT(T AS [MileLioModel.Factura]).NumRegImpositivo AS");
            stringBuilder.Append(@" [Factura.Num_Reg_Impositivo], 
            TREAT(T AS [MileLioModel.Factura]).E");
            stringBuilder.Append(@"mpresaCliente AS [Factura.Empresa_Cliente], 
            TREAT(T AS [MileLioMode");
            stringBuilder.Append(@"l.Factura]).Mensaje AS Factura_Mensaje, 
            TREAT(T AS [MileLioModel.Fa");
            stringBuilder.Append(@"ctura]).Observaciones AS Factura_Observaciones, 
            TREAT(T AS [MileLio");
            stringBuilder.Append(@"Model.Factura]).Suspendida AS Factura_Suspendida, 
            TREAT(T AS [IPoi");
            stringBuilder.Append(@"ntModel.Factura]).CometariosPendiente AS [Factura.Cometarios_Pendiente], 
   ");
            stringBuilder.Append(@"         TREAT(T AS [MileLioModel.Factura]).TeimpoOperativo AS [Factura.Teimpo_Oper");
            // tTipo becomes the underscore alias Factura_Tipo, while the neighbouring columns use
            // bracketed dotted aliases. Both forms work as long as the outer list spells them the
            // same way.
            stringBuilder.Append(@"ativo], 
            TREAT(T AS [MileLioModel.Factura]).tTipo AS Factura_Tipo, 
");
            stringBuilder.Append(@"            TREAT(T AS [MileLioModel.Factura]).FechaVencimiento AS [Factura.Fech");
            // IDCajero feeds Factura.ID_Usuario_Cajero. On the next line, IDVendedor feeds
            // Factura.ID_Usuario_Vendedor, so the store adds a Usuario segment that the model
            // omits.
            stringBuilder.Append(@"a_Vencimiento], 
            TREAT(T AS [MileLioModel.Factura]).IDCajero AS [Fac");
            stringBuilder.Append(@"tura.ID_Usuario_Cajero], 
            TREAT(T AS [MileLioModel.Factura]).IDVende");
            stringBuilder.Append(@"dor AS [Factura.ID_Usuario_Vendedor], 
            TREAT(T AS [MileLioModel.Fact");
            stringBuilder.Append(@"ura]).IDEnvioVenta AS [Factura.ID_Envio_Venta], 
            TREAT(T AS [MileLio");
            stringBuilder.Append(@"Model.Factura]).IDCliente AS [Factura.ID_Cliente], 
            TREAT(T AS [IPo");
            stringBuilder.Append(@"intModel.Factura]).IDPedido AS [Factura.ID_Pedido], 
            TREAT(T AS [IP");
            stringBuilder.Append(@"ointModel.Factura]).IDListaPrecio AS [Factura.ID_Lista_Precio], 
            TR");
            // IDValeVendido is stored as Factura.ID_Vale, and IDValeAutoGenerado as
            // Factura.ID_Vale_AutoGen. The two vale references on a Factura stay in separate
            // columns.
            stringBuilder.Append(@"EAT(T AS [MileLioModel.Factura]).IDValeVendido AS [Factura.ID_Vale], 
          ");
            stringBuilder.Append(@"  TREAT(T AS [MileLioModel.Factura]).IDValeAutoGenerado AS [Factura.ID_Vale_AutoG");
            stringBuilder.Append(@"en], 
            TREAT(T AS [MileLioModel.Factura]).IDFidelizacionCliente AS [F");
            stringBuilder.Append(@"actura.ID_Fidelizacion_Cliente], 
            TREAT(T AS [MileLioModel.Factura])");
            stringBuilder.Append(@".IDFacturaAnulacion AS [Factura.ID_Factura_Anulacion], 
            TREAT(T AS ");
            stringBuilder.Append(@"[MileLioModel.Factura]).ValorCotizacion AS [Factura.Valor_Cotizacion], 
        ");
            stringBuilder.Append(@"    TREAT(T AS [MileLioModel.Factura]).IDArqueoApertura AS [Factura.ID_ARQUEO_APE");
            // TotalNeto lands in Factura.Total_Neto_Sin_IVA. The store name carries the
            // without-VAT qualifier that the property name lacks.
            stringBuilder.Append(@"RTURA], 
            TREAT(T AS [MileLioModel.Factura]).TotalNeto AS [Factura.To");
            stringBuilder.Append(@"tal_Neto_Sin_IVA], 
            TREAT(T AS [MileLioModel.Factura]).Direccion AS ");
            stringBuilder.Append(@"Factura_Direccion, 
            TREAT(T AS [MileLioModel.Factura]).SerieFacturaA");
            stringBuilder.Append(@"nulacion AS [Factura.Serie_Factura_Anulacion], 
            TREAT(T AS [MileLioM");
            stringBuilder.Append(@"odel.Factura]).NumeroFacturaAnulacion AS [Factura.Numero_Factura_Anulacion], 
 ");
            stringBuilder.Append(@"           TREAT(T AS [MileLioModel.Factura]).DescuentoTotalUsuarioSinIVA AS [Fac");
            stringBuilder.Append(@"tura.Total_Dto_Usuario_SIN_IVA], 
            TREAT(T AS [MileLioModel.Factura])");
            stringBuilder.Append(@".DescuentoTotalPromoFinancierasIVAInc AS [Factura.Total_Dto_Promo_Financieras_IV");
            stringBuilder.Append(@"A_INC], 
            TREAT(T AS [MileLioModel.Factura]).DescuentoTotalPromoRegla");
            stringBuilder.Append(@"sSinIVA AS [Factura.Total_Dto_Promo_Reglas_SIN_IVA], 
            TREAT(T AS [I");
            stringBuilder.Append(@"PointModel.Factura]).DescuentoTotalPromoReglasIVAInc AS [Factura.Total_Dto_Promo");
            stringBuilder.Append(@"_Reglas_IVA_inc], 
            TREAT(T AS [MileLioModel.Factura]).FactorPuntosGe");
            // FactorPuntosGeneradosPromociones is shortened to Factura.Factor_Puntos_Generados in
            // the store row.
            stringBuilder.Append(@"neradosPromociones AS [Factura.Factor_Puntos_Generados], 
            TREAT(T A");
            stringBuilder.Append(@"S [MileLioModel.Factura]).ComisionVendedor AS [Factura.Comision_Vendedor], 
    ");
            stringBuilder.Append(@"        TREAT(T AS [MileLioModel.Factura]).ComisionVendedorColor AS [Factura.Comi");
            stringBuilder.Append(@"sion_Vendedor_Color], 
            TREAT(T AS [MileLioModel.Factura]).IDUsuarioD");
            stringBuilder.Append(@"toAuditado AS [Factura.ID_Usr_Dto_Auditado], 
            TREAT(T AS [MileLioMod");
            stringBuilder.Append(@"el.Factura]).CodigoDescuento AS [Factura.Codigo_Descuento], 
            TREAT(");
            stringBuilder.Append(@"T AS [MileLioModel.Factura]).ActiveForReplication AS [Factura.ACTIVE_FOR_REPLICAT");
            stringBuilder.Append(@"ION], 
            TREAT(T AS [MileLioModel.Factura]).IDTipoEmpleadoVendedor AS ");
            stringBuilder.Append(@"[Factura.ID_Tipo_Empleado_Vendedor], 
            TREAT(T AS [MileLioModel.Factu");
            stringBuilder.Append(@"ra]).IDRecalculoComision AS [Factura.ID_Recalculo_Comision], 
            TREAT");
            stringBuilder.Append(@"(T AS [MileLioModel.Factura]).ImportePendiente AS [Factura.Importe_Pendiente], 
");
            // tMotivoNoRegistroCliente and the Expo properties that follow map to uppercase store
            // aliases such as Factura.MOTIVO_NO_REGISTRO_CLIENTE and Factura.EXPO_MOD_VTA.
            stringBuilder.Append(@"            TREAT(T AS [MileLioModel.Factura]).tMotivoNoRegistroCliente AS [Factu");
            stringBuilder.Append(@"ra.MOTIVO_NO_REGISTRO_CLIENTE], 
            TREAT(T AS [MileLioModel.Factura]).");
            stringBuilder.Append(@"ExpoModoVenta AS [Factura.EXPO_MOD_VTA], 
            TREAT(T AS [MileLioModel.F");
            stringBuilder.Append(@"actura]).ExpoViaTransporte AS [Factura.EXPO_VIA_TRANSPORTE], 
            TREAT");
            stringBuilder.Append(@"(T AS [MileLioModel.Factura]).ExpoClausulaVenta AS [Factura.EXPO_CLAUSULA_VTA], 
");
            stringBuilder.Append(@"            TREAT(T AS [MileLioModel.Factura]).CotizacionUSD AS [Factura.Cotizac");
            // _from0 is a constant true column. Like in the other views, the outer SELECT never
            // lists it.
            stringBuilder.Append(@"ion_USD], 
            True AS _from0
        FROM MileLioEntities.DocumentoSet");
            // Only entities whose type is exactly Factura contribute rows, so TREAT never yields
            // null because of a type mismatch. Null column values can still come from null
            // properties.
            stringBuilder.Append(@" AS T
        WHERE T IS OF (ONLY [MileLioModel.Factura])
    ) AS T1");
            // The joined Factura query is paired with its store set name.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Factura", stringBuilder.ToString());
        }

        /// <summary>
        /// Returns mapping view for EntitySetBase 'MileLioModelStoreContainer.Remito' implemented in storage engine
        /// </summary>
        /// <returns>Declarative mapping view</returns>
        private KeyValuePair<string, string> GetView45()
        {
            // Remito uses the same chunked construction, with a starting capacity between the
            // Pedido and Factura views.
            var stringBuilder = new System.Text.StringBuilder(4012);
            stringBuilder.Append(@"
    SELECT VALUE -- Constructing Remito
        [MileLioModel.Store.Remito](T1");
            // Outer argument list for the Remito store row, beginning with the document key. Its
            // positional order decides which store column receives each inner alias.
            stringBuilder.Append(@".[Remito.ID_Documento], T1.Remito_Estado, T1.Remito_Descripcion, T1.[Remito.Impo");
            stringBuilder.Append(@"rte_Agencia], T1.[Remito.Importe_Flete], T1.[Remito.ID_Transporte], T1.[Remito.I");
            stringBuilder.Append(@"D_Pedido], T1.[Remito.ID_Deposito_Origen], T1.[Remito.ID_Deposito_Destino], T1.[");
            stringBuilder.Append(@"Remito.ID_Cliente], T1.[Remito.ID_Proveedor], T1.[Remito.Hubo_Diferencias_SKU], ");
            stringBuilder.Append(@"T1.[Remito.Hubo_Diferencias_UF], T1.[Remito.ID_Usuario_Confirmacion], T1.[Remito");
            stringBuilder.Append(@".ID_Usuario_Salida], T1.[Remito.ID_Usuario_Recepcion], T1.[Remito.Costos_Adicion");
            stringBuilder.Append(@"ales], T1.[Remito.Desc_Costos_Adicionales], T1.[Remito.Requiere_Seguro], T1.[Rem");
            stringBuilder.Append(@"ito.Revisado_auditoria], T1.[Remito.Orden_Entrega_Transporte], T1.[Remito.ID_Fac");
            stringBuilder.Append(@"tura], T1.[Remito.Fecha_Enviar], T1.[Remito.Fecha_Confirmado], T1.[Remito.Mail_N");
            stringBuilder.Append(@"otificaciones], T1.[Remito.Fecha_Estimada_Arribo], T1.[Remito.Creado_En_Destino]");
            stringBuilder.Append(@", T1.[Remito.ID_Direccion_Destino], T1.[Remito.ID_ARQUEO_APERTURA], T1.[Remito.F");
            stringBuilder.Append(@"ECHA_ENTREGADO], T1.[Remito.FECHA_RECIBIDO])
    FROM (
        SELECT 
     ");
            // IDDocumento supplies the key again, named Remito.ID_Documento here rather than the
            // Pedido view's Pedido.ID_Pedido.
            stringBuilder.Append(@"       T.IDDocumento AS [Remito.ID_Documento], 
            TREAT(T AS [MileLioM");
            // tEstado feeds Remito_Estado in the same way it feeds Pedido_Estado in the Pedido
            // view.
            stringBuilder.Append(@"odel.Remito]).tEstado AS Remito_Estado, 
            TREAT(T AS [MileLioModel.Re");
            stringBuilder.Append(@"mito]).Descripcion AS Remito_Descripcion, 
            TREAT(T AS [MileLioModel.");
            stringBuilder.Append(@"Remito]).ImporteAgencia AS [Remito.Importe_Agencia], 
            TREAT(T AS [I");
            stringBuilder.Append(@"PointModel.Remito]).ImporteFlete AS [Remito.Importe_Flete], 
            TREAT(");
            stringBuilder.Append(@"T AS [MileLioModel.Remito]).IDTransporte AS [Remito.ID_Transporte], 
        ");
            // IDPedido gives Remito.ID_Pedido, a reference to another document held as a plain
            // column value in this view.
            stringBuilder.Append(@"    TREAT(T AS [MileLioModel.Remito]).IDPedido AS [Remito.ID_Pedido], 
    ");
            stringBuilder.Append(@"        TREAT(T AS [MileLioModel.Remito]).IDDepositoOrigen AS [Remito.ID_Deposito_Origen]");
            stringBuilder.Append(@", 
            TREAT(T AS [MileLioModel.Remito]).IDDepositoDestino AS [Remito.ID");
            stringBuilder.Append(@"_Deposito_Destino], 
            TREAT(T AS [MileLioModel.Remito]).IDCliente AS ");
            stringBuilder.Append(@"[Remito.ID_Cliente], 
            TREAT(T AS [MileLioModel.Remito]).IDProveedor ");
            stringBuilder.Append(@"AS [Remito.ID_Proveedor], 
            TREAT(T AS [MileLioModel.Remito]).HuboDif");
            // HuboDiferenciasSKU and HuboDiferenciasUF each get their own store column,
            // Remito.Hubo_Diferencias_SKU and Remito.Hubo_Diferencias_UF.
            stringBuilder.Append(@"erenciasSKU AS [Remito.Hubo_Diferencias_SKU], 
            TREAT(T AS [MileLioMo");
            stringBuilder.Append(@"del.Remito]).HuboDiferenciasUF AS [Remito.Hubo_Diferencias_UF], 
         ");
            stringBuilder.Append(@"   TREAT(T AS [MileLioModel.Remito]).IDUsuarioConfirmacion AS [Remito.ID_Usuario_Confi");
            stringBuilder.Append(@"rmacion], 
            TREAT(T AS [MileLioModel.Remito]).IDUsuarioSalida AS [Rem");
            stringBuilder.Append(@"ito.ID_Usuario_Salida], 
            TREAT(T AS [MileLioModel.Remito]).IDUsuario");
            stringBuilder.Append(@"Recepcion AS [Remito.ID_Usuario_Recepcion], 
            TREAT(T AS [MileLioMode");
            stringBuilder.Append(@"l.Remito]).CostosAdicionales AS [Remito.Costos_Adicionales], 
            TREAT");
            stringBuilder.Append(@"(T AS [MileLioModel.Remito]).DescCostosAdicionales AS [Remito.Desc_Costos_Adicion");
            stringBuilder.Append(@"ales], 
            TREAT(T AS [MileLioModel.Remito]).RequiereSeguro AS [Remito.");
            stringBuilder.Append(@"Requiere_Seguro], 
            TREAT(T AS [MileLioModel.Remito]).Revisadoauditor");
            stringBuilder.Append(@"ia AS [Remito.Revisado_auditoria], 
            TREAT(T AS [MileLioModel.Remito]");
            stringBuilder.Append(@").OrdenEntregaTransporte AS [Remito.Orden_Entrega_Transporte], 
            TRE");
            // IDFactura becomes Remito.ID_Factura, another cross-document reference kept as a
            // plain column.
            stringBuilder.Append(@"AT(T AS [MileLioModel.Remito]).IDFactura AS [Remito.ID_Factura], 
            TR");
            stringBuilder.Append(@"EAT(T AS [MileLioModel.Remito]).FechaEnviar AS [Remito.Fecha_Enviar], 
         ");
            stringBuilder.Append(@"   TREAT(T AS [MileLioModel.Remito]).FechaConfirmado AS [Remito.Fecha_Confirmado]");
            stringBuilder.Append(@", 
            TREAT(T AS [MileLioModel.Remito]).MailNotificaciones AS [Remito.M");
            stringBuilder.Append(@"ail_Notificaciones], 
            TREAT(T AS [MileLioModel.Remito]).FechaEstimad");
            stringBuilder.Append(@"aArribo AS [Remito.Fecha_Estimada_Arribo], 
            TREAT(T AS [MileLioModel");
            stringBuilder.Append(@".Remito]).CreadoEnDestino AS [Remito.Creado_En_Destino], 
            TREAT(T A");
            stringBuilder.Append(@"S [MileLioModel.Remito]).IDDireccionDestino AS [Remito.ID_Direccion_Destino], 
 ");
            // IDArqueoApertura maps to the uppercase alias Remito.ID_ARQUEO_APERTURA, the same
            // alias pattern the Factura view uses for that property.
            stringBuilder.Append(@"           TREAT(T AS [MileLioModel.Remito]).IDArqueoApertura AS [Remito.ID_ARQUE");
            stringBuilder.Append(@"O_APERTURA], 
            TREAT(T AS [MileLioModel.Remito]).FechaEntregado AS [R");
            stringBuilder.Append(@"emito.FECHA_ENTREGADO], 
            TREAT(T AS [MileLioModel.Remito]).FechaReci");
            stringBuilder.Append(@"bido AS [Remito.FECHA_RECIBIDO], 
            True AS _from0
        FROM IPoi");
            stringBuilder.Append(@"ntEntities.DocumentoSet AS T
        WHERE T IS OF (ONLY [MileLioModel.Remito])
");
            // The final chunk closes the derived table T1 that the outer SELECT reads from.
            // Without it the query text would be incomplete.
            stringBuilder.Append(@"    ) AS T1");
            // The joined Remito query is paired with its store set name.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Remito", stringBuilder.ToString());
        }

        /// <summary>
        /// Returns mapping view for EntitySetBase 'MileLioModelStoreContainer.RECIBO' implemented in storage engine
        /// </summary>
        /// <returns>Declarative mapping view</returns>
        private KeyValuePair<string, string> GetView46()
        {
            // Like the Vale view, this query is a single literal. The store type and its aliases
            // are spelled RECIBO, while the conceptual type in TREAT and IS OF is spelled Recibo.
            // Each spelling belongs to its own side and must be kept as written. IDProveedor ends
            // up in RECIBO.ID_PROVEEDOR, and the base IDDocumento becomes RECIBO.ID_DOCUMENTO.
            string view46 = @"
    SELECT VALUE -- Constructing RECIBO
        [MileLioModel.Store.RECIBO](T1.[RECIBO.ID_DOCUMENTO], T1.[RECIBO.ID_CLIENTE], T1.[RECIBO.ID_ARQUEO_APERTURA], T1.[RECIBO.Monto_Total], T1.[RECIBO.Monto_Pendiente_Asignar], T1.[RECIBO.Importe_Descuento_Total], T1.RECIBO_Observaciones, T1.[RECIBO.ID_Usuario_Cobrador], T1.[RECIBO.ACTIVE_FOR_REPLICATION], T1.[RECIBO.ID_Sucursal_Recibo], T1.[RECIBO.ID_PROVEEDOR])
    FROM (
        SELECT 
            T.IDDocumento AS [RECIBO.ID_DOCUMENTO], 
            TREAT(T AS [MileLioModel.Recibo]).IDCliente AS [RECIBO.ID_CLIENTE], 
            TREAT(T AS [MileLioModel.Recibo]).IDArqueoApertura AS [RECIBO.ID_ARQUEO_APERTURA], 
            TREAT(T AS [MileLioModel.Recibo]).MontoTotal AS [RECIBO.Monto_Total], 
            TREAT(T AS [MileLioModel.Recibo]).MontoPendienteAsignar AS [RECIBO.Monto_Pendiente_Asignar], 
            TREAT(T AS [MileLioModel.Recibo]).ImporteDescuentoTotal AS [RECIBO.Importe_Descuento_Total], 
            TREAT(T AS [MileLioModel.Recibo]).Observaciones AS RECIBO_Observaciones, 
            TREAT(T AS [MileLioModel.Recibo]).IDUsuarioCobrador AS [RECIBO.ID_Usuario_Cobrador], 
            TREAT(T AS [MileLioModel.Recibo]).ActiveForReplication AS [RECIBO.ACTIVE_FOR_REPLICATION], 
            TREAT(T AS [MileLioModel.Recibo]).IDSucursalRecibo AS [RECIBO.ID_Sucursal_Recibo], 
            TREAT(T AS [MileLioModel.Recibo]).IDProveedor AS [RECIBO.ID_PROVEEDOR], 
            True AS _from0
        FROM MileLioEntities.DocumentoSet AS T
        WHERE T IS OF (ONLY [MileLioModel.Recibo])
    ) AS T1";
            // The key uses the store spelling RECIBO, matching the constructor type named in the
            // query text.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.RECIBO", view46);
        }
    }
}
