/*
 * Supplies mapping views for several store entity sets, each one returned as a pair of the store
 * entity set name and an Entity SQL query. Each private method builds its pair in the same way. An
 * inner SELECT reads one conceptual set under MileLioEntities and gives every property an alias.
 * An outer SELECT VALUE passes those aliases, in a fixed order, to the constructor of the matching
 * MileLioModel.Store type. The methods share no state and need no call order, and each call builds
 * a new pair. Being private, they can be reached only from inside this partial class, which
 * derives from EntityViewContainer.
 */
namespace Edm_EntityMappingGeneratedViews
{
    using System.Data.Mapping;
    using System.Collections.Generic;
    
    #region EntitySetView Cache
    
    /// <summary>
    /// Implements a cache for EntitySet views used by the Entity Framework.
    /// </summary>
    /// <remarks>
    /// The Entity Framework uses mapping views to allow it to understand
    /// how the client conceptual data models map to the store data model.
    /// </remarks>
    public sealed partial class ViewsForBaseEntitySets4FBBF0CF202E42C60E8930949E8160AB2E5D7F6EC3DA121E17BFA128EC8CC087 : EntityViewContainer
    {
        /// <summary>
        /// Gets a <see cref="KeyValuePair{TKey,TValue}" /> that contains the mapped query for the Factura_Medio_Pago entity set.
        /// </summary>
        /// <returns>A key/value pair where key is "MileLioModelStoreContainer.Factura_Medio_Pago" and value the mapping query used.</returns>
        private KeyValuePair<string, string> GetView60()
        {
            // The builder starts with room for 8516 characters and then gets the whole query in a
            // single Append, so its final content is exactly the literal below. If the query text
            // ever grows past that capacity, StringBuilder enlarges itself. The number therefore
            // affects only allocation and never the returned text. This is the only method that
            // goes through a builder. The others return their verbatim literal directly, which
            // gives the caller an equivalent pair.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(8516);
            // The verbatim literal keeps its line breaks and indentation as part of the query, and
            // the "--" text is an Entity SQL comment. Entity SQL type constructors bind their
            // arguments by position, so the order of the T1 references must follow the store
            // type's property order. For example, the fourth argument,
            // T1.[Factura_Medio_Pago.ID_Moneda_Cotizacion], gets its value from T.IDCotizacion.
            // Some source names differ from the store names: T.tTarjetaCreditoTipoTarjeta feeds
            // Tarjeta_Credito_Tipo_Tarjeta, and T.TarjetaCreditoIDDocDevIVAPromo feeds
            // Tarjeta_Credito_Doc_Dev_IVA. To add a column, you need an inner alias and an outer
            // reference at the matching position.
            builder.Append(@"
    SELECT VALUE -- Constructing Factura_Medio_Pago
        [MileLioModel.Store.Factura_Medio_Pago](T1.[Factura_Medio_Pago.ID_Factura_Medio_pago], T1.[Factura_Medio_Pago.Monto], T1.[Factura_Medio_Pago.ID_Factura], T1.[Factura_Medio_Pago.ID_Moneda_Cotizacion], T1.[Factura_Medio_Pago.ID_Moneda], T1.[Factura_Medio_Pago.Usr_Creacion], T1.[Factura_Medio_Pago.Fecha_Creacion], T1.[Factura_Medio_Pago.Usr_Modificacion], T1.[Factura_Medio_Pago.Fecha_Modificacion], T1.[Factura_Medio_Pago.Row_Version], T1.[Factura_Medio_Pago.Dato1], T1.[Factura_Medio_Pago.Dato2], T1.[Factura_Medio_Pago.Dato3], T1.[Factura_Medio_Pago.Dato4], T1.[Factura_Medio_Pago.Dato5], T1.[Factura_Medio_Pago.Dato6], T1.[Factura_Medio_Pago.Valor_Cotizacion], T1.[Factura_Medio_Pago.ID_Tipo_Medio_Pago], T1.[Factura_Medio_Pago.Descripcion], T1.[Factura_Medio_Pago.Cheque_Titular], T1.[Factura_Medio_Pago.Cheque_Numero], T1.[Factura_Medio_Pago.Cheque_Serie], T1.[Factura_Medio_Pago.Cheque_ID_Banco], T1.[Factura_Medio_Pago.Cheque_Fecha], T1.[Factura_Medio_Pago.Cheque_Codigo_Autorizacion], T1.[Factura_Medio_Pago.Efectivo_Comentarios], T1.[Factura_Medio_Pago.Externo_Numero], T1.[Factura_Medio_Pago.Externo_Vencimiento], T1.[Factura_Medio_Pago.Externo_Comentarios], T1.[Factura_Medio_Pago.Tarjeta_Credito_ID_Plan_Pagos], T1.[Factura_Medio_Pago.Tarjeta_Credito_ID_Banco], T1.[Factura_Medio_Pago.Tarjeta_Credito_Autorizacion], T1.[Factura_Medio_Pago.Tarjeta_Credito_Autorizacion_Externa], T1.[Factura_Medio_Pago.Tarjeta_Credito_Fecha_Cobro], T1.[Factura_Medio_Pago.Tarjeta_Credito_Numero], T1.[Factura_Medio_Pago.Tarjeta_Credito_BIN], T1.[Factura_Medio_Pago.Tarjeta_Credito_ID_Promocion], T1.[Factura_Medio_Pago.Tarjeta_Credito_Monto_Interes], T1.[Factura_Medio_Pago.Tarjeta_Credito_Monto_Abs_Interes_Empresa], T1.[Factura_Medio_Pago.Tarjeta_Credito_Monto_Abs_Interes_Banco], T1.[Factura_Medio_Pago.Tarjeta_Credito_Monto_Dto_Factura], T1.[Factura_Medio_Pago.Tarjeta_Credito_Monto_Arancel], T1.[Factura_Medio_Pago.Tarjeta_Credito_Lote], T1.[Factura_Medio_Pago.Tarjeta_Credito_Titular], T1.[Factura_Medio_Pago.Tarjeta_Credito_Doc_Identidad], T1.[Factura_Medio_Pago.Tarjeta_Credito_Nro_Ticket], T1.[Factura_Medio_Pago.Tarjeta_Credito_Fecha_Devuelto], T1.[Factura_Medio_Pago.Tarjeta_Credito_Tipo_Tarjeta], T1.[Factura_Medio_Pago.Tarjeta_Credito_Autorizacion_Manual], T1.[Factura_Medio_Pago.Tarjeta_Credito_Lectura_Manual], T1.[Factura_Medio_Pago.Tarjeta_Credito_Vencimiento], T1.[Factura_Medio_Pago.Tarjeta_Credito_ID_Terminal], T1.[Factura_Medio_Pago.Tarjeta_Credito_Es_Devolucion], T1.[Factura_Medio_Pago.Tarjeta_Credito_CodComercio], T1.[Factura_Medio_Pago.Tarjeta_Credito_Doc_Transact], T1.[Factura_Medio_Pago.Tarjeta_Credito_Doc_Dev_IVA], T1.[Factura_Medio_Pago.Tarjeta_Fid_ID_Fidelizacion_Cliente], T1.[Factura_Medio_Pago.Vale_ID_Documento], T1.[Factura_Medio_Pago.Tarjeta_Credito_Monto_Dto_Estado_Cta], T1.[Factura_Medio_Pago.Tarjeta_Credito_Monto_Reintegro_Imp], T1.[Factura_Medio_Pago.Tarjeta_Credito_Texto_Reintegro_Imp], T1.[Factura_Medio_Pago.Tarjeta_Credito_Dev_IVA_Texto], T1.[Factura_Medio_Pago.Tarjeta_Credito_Tipo_Cuenta])
    FROM (
        SELECT 
            T.IDFacturaMediopago AS [Factura_Medio_Pago.ID_Factura_Medio_pago], 
            T.Monto AS [Factura_Medio_Pago.Monto], 
            T.IDFactura AS [Factura_Medio_Pago.ID_Factura], 
            T.IDCotizacion AS [Factura_Medio_Pago.ID_Moneda_Cotizacion], 
            T.IDMoneda AS [Factura_Medio_Pago.ID_Moneda], 
            T.UsrCreacion AS [Factura_Medio_Pago.Usr_Creacion], 
            T.FechaCreacion AS [Factura_Medio_Pago.Fecha_Creacion], 
            T.UsrModificacion AS [Factura_Medio_Pago.Usr_Modificacion], 
            T.FechaModificacion AS [Factura_Medio_Pago.Fecha_Modificacion], 
            T.RowVersion AS [Factura_Medio_Pago.Row_Version], 
            T.Dato1 AS [Factura_Medio_Pago.Dato1], 
            T.Dato2 AS [Factura_Medio_Pago.Dato2], 
            T.Dato3 AS [Factura_Medio_Pago.Dato3], 
            T.Dato4 AS [Factura_Medio_Pago.Dato4], 
            T.Dato5 AS [Factura_Medio_Pago.Dato5], 
            T.Dato6 AS [Factura_Medio_Pago.Dato6], 
            T.ValorCotizacion AS [Factura_Medio_Pago.Valor_Cotizacion], 
            T.IDTipoMedioPago AS [Factura_Medio_Pago.ID_Tipo_Medio_Pago], 
            T.Descripcion AS [Factura_Medio_Pago.Descripcion], 
            T.ChequeTitular AS [Factura_Medio_Pago.Cheque_Titular], 
            T.ChequeNumero AS [Factura_Medio_Pago.Cheque_Numero], 
            T.ChequeSerie AS [Factura_Medio_Pago.Cheque_Serie], 
            T.IDChequeBanco AS [Factura_Medio_Pago.Cheque_ID_Banco], 
            T.ChequeFecha AS [Factura_Medio_Pago.Cheque_Fecha], 
            T.ChequeCodigoAutorizacion AS [Factura_Medio_Pago.Cheque_Codigo_Autorizacion], 
            T.EfectivoComentarios AS [Factura_Medio_Pago.Efectivo_Comentarios], 
            T.ExternoNumero AS [Factura_Medio_Pago.Externo_Numero], 
            T.ExternoVencimiento AS [Factura_Medio_Pago.Externo_Vencimiento], 
            T.ExternoComentarios AS [Factura_Medio_Pago.Externo_Comentarios], 
            T.IDTarjetaCreditoPlanPagos AS [Factura_Medio_Pago.Tarjeta_Credito_ID_Plan_Pagos], 
            T.IDTarjetaCreditoBanco AS [Factura_Medio_Pago.Tarjeta_Credito_ID_Banco], 
            T.TarjetaCreditoAutorizacion AS [Factura_Medio_Pago.Tarjeta_Credito_Autorizacion], 
            T.TarjetaCreditoAutorizacionExterna AS [Factura_Medio_Pago.Tarjeta_Credito_Autorizacion_Externa], 
            T.TarjetaCreditoFechaCobro AS [Factura_Medio_Pago.Tarjeta_Credito_Fecha_Cobro], 
            T.TarjetaCreditoNumero AS [Factura_Medio_Pago.Tarjeta_Credito_Numero], 
            T.TarjetaCreditoBIN AS [Factura_Medio_Pago.Tarjeta_Credito_BIN], 
            T.IDTarjetaCreditoPromocion AS [Factura_Medio_Pago.Tarjeta_Credito_ID_Promocion], 
            T.TarjetaCreditoMontoInteres AS [Factura_Medio_Pago.Tarjeta_Credito_Monto_Interes], 
            T.TarjetaCreditoMontoAbsInteresEmpresa AS [Factura_Medio_Pago.Tarjeta_Credito_Monto_Abs_Interes_Empresa], 
            T.TarjetaCreditoMontoAbsInteresBanco AS [Factura_Medio_Pago.Tarjeta_Credito_Monto_Abs_Interes_Banco], 
            T.TarjetaCreditoMontoDtoFactura AS [Factura_Medio_Pago.Tarjeta_Credito_Monto_Dto_Factura], 
            T.TarjetaCreditoMontoArancel AS [Factura_Medio_Pago.Tarjeta_Credito_Monto_Arancel], 
            T.TarjetaCreditoLote AS [Factura_Medio_Pago.Tarjeta_Credito_Lote], 
            T.TarjetaCreditoTitular AS [Factura_Medio_Pago.Tarjeta_Credito_Titular], 
            T.TarjetaCreditoDocIdentidad AS [Factura_Medio_Pago.Tarjeta_Credito_Doc_Identidad], 
            T.TarjetaCreditoNroTicket AS [Factura_Medio_Pago.Tarjeta_Credito_Nro_Ticket], 
            T.TarjetaCreditoFechaDevuelto AS [Factura_Medio_Pago.Tarjeta_Credito_Fecha_Devuelto], 
            T.tTarjetaCreditoTipoTarjeta AS [Factura_Medio_Pago.Tarjeta_Credito_Tipo_Tarjeta], 
            T.TarjetaCreditoAutorizacionManual AS [Factura_Medio_Pago.Tarjeta_Credito_Autorizacion_Manual], 
            T.TarjetaCreditoLecturaManual AS [Factura_Medio_Pago.Tarjeta_Credito_Lectura_Manual], 
            T.TarjetaCreditoVencimiento AS [Factura_Medio_Pago.Tarjeta_Credito_Vencimiento], 
            T.TarjetaCreditoIDTerminal AS [Factura_Medio_Pago.Tarjeta_Credito_ID_Terminal], 
            T.TarjetaCreditoEsDevolucion AS [Factura_Medio_Pago.Tarjeta_Credito_Es_Devolucion], 
            T.TarjetaCreditoCodComercio AS [Factura_Medio_Pago.Tarjeta_Credito_CodComercio], 
            T.TarjetaCreditoDocTransact AS [Factura_Medio_Pago.Tarjeta_Credito_Doc_Transact], 
            T.TarjetaCreditoIDDocDevIVAPromo AS [Factura_Medio_Pago.Tarjeta_Credito_Doc_Dev_IVA], 
            T.TarjetaFidIDFidelizacionCliente AS [Factura_Medio_Pago.Tarjeta_Fid_ID_Fidelizacion_Cliente], 
            T.ValeIDDocumento AS [Factura_Medio_Pago.Vale_ID_Documento], 
            T.TarjetaCreditoMontoDtoEstadoCta AS [Factura_Medio_Pago.Tarjeta_Credito_Monto_Dto_Estado_Cta], 
            T.TarjetaCreditoMontoReintegroImp AS [Factura_Medio_Pago.Tarjeta_Credito_Monto_Reintegro_Imp], 
            T.TarjetaCreditoTextoReintegroImp AS [Factura_Medio_Pago.Tarjeta_Credito_Texto_Reintegro_Imp], 
            T.TarjetaCreditoDevIVATexto AS [Factura_Medio_Pago.Tarjeta_Credito_Dev_IVA_Texto], 
            T.TarjetaCreditoTipoCuenta AS [Factura_Medio_Pago.Tarjeta_Credito_Tipo_Cuenta], 
            True AS _from0
        FROM MileLioEntities.FacturaMedioPagoSet AS T
    ) AS T1");
            // The key names the store entity set under the MileLioModelStoreContainer container.
            // The query constructs the type MileLioModel.Store.Factura_Medio_Pago, and the two
            // share the final name Factura_Medio_Pago. ToString copies the builder's content into
            // the string value of the pair, so later changes to the local builder could not reach
            // the result. The builder goes out of scope when the method returns.
            return new KeyValuePair<string, string>(@"MileLioModelStoreContainer.Factura_Medio_Pago", builder.ToString());
        }
        
        /// <summary>
        /// Gets a <see cref="KeyValuePair{TKey,TValue}" /> that contains the mapped query for the Falla_Mercaderia entity set.
        /// </summary>
        /// <returns>A key/value pair where key is "MileLioModelStoreContainer.Falla_Mercaderia" and value the mapping query used.</returns>
        private KeyValuePair<string, string> GetView61()
        {
            // Builds Falla_Mercaderia rows from FallaMercaderiaSet with 16 constructor arguments
            // and 16 matching inner aliases. The order is: key, Falla, Descripcion, type id, the
            // five audit columns (Usr_Creacion, Fecha_Creacion, Usr_Modificacion,
            // Fecha_Modificacion, Row_Version), Dato1 to Dato6, and Borrado. Only the fourth one
            // changes spelling: T.IDTipoFalla is exposed as ID_TIPO_FALLA in capitals, and the
            // outer reference repeats that alias as written. Because the brackets wrap names that
            // contain a dot, a reference without them would be read as a member access on T1.
            return new KeyValuePair<string, string>(@"MileLioModelStoreContainer.Falla_Mercaderia", @"
    SELECT VALUE -- Constructing Falla_Mercaderia
        [MileLioModel.Store.Falla_Mercaderia](T1.[Falla_Mercaderia.ID_Falla_SKU], T1.[Falla_Mercaderia.Falla], T1.[Falla_Mercaderia.Descripcion], T1.[Falla_Mercaderia.ID_TIPO_FALLA], T1.[Falla_Mercaderia.Usr_Creacion], T1.[Falla_Mercaderia.Fecha_Creacion], T1.[Falla_Mercaderia.Usr_Modificacion], T1.[Falla_Mercaderia.Fecha_Modificacion], T1.[Falla_Mercaderia.Row_Version], T1.[Falla_Mercaderia.Dato1], T1.[Falla_Mercaderia.Dato2], T1.[Falla_Mercaderia.Dato3], T1.[Falla_Mercaderia.Dato4], T1.[Falla_Mercaderia.Dato5], T1.[Falla_Mercaderia.Dato6], T1.[Falla_Mercaderia.Borrado])
    FROM (
        SELECT 
            T.IDFallaSKU AS [Falla_Mercaderia.ID_Falla_SKU], 
            T.Falla AS [Falla_Mercaderia.Falla], 
            T.Descripcion AS [Falla_Mercaderia.Descripcion], 
            T.IDTipoFalla AS [Falla_Mercaderia.ID_TIPO_FALLA], 
            T.UsrCreacion AS [Falla_Mercaderia.Usr_Creacion], 
            T.FechaCreacion AS [Falla_Mercaderia.Fecha_Creacion], 
            T.UsrModificacion AS [Falla_Mercaderia.Usr_Modificacion], 
            T.FechaModificacion AS [Falla_Mercaderia.Fecha_Modificacion], 
            T.RowVersion AS [Falla_Mercaderia.Row_Version], 
            T.Dato1 AS [Falla_Mercaderia.Dato1], 
            T.Dato2 AS [Falla_Mercaderia.Dato2], 
            T.Dato3 AS [Falla_Mercaderia.Dato3], 
            T.Dato4 AS [Falla_Mercaderia.Dato4], 
            T.Dato5 AS [Falla_Mercaderia.Dato5], 
            T.Dato6 AS [Falla_Mercaderia.Dato6], 
            T.Borrado AS [Falla_Mercaderia.Borrado], 
            True AS _from0
        FROM MileLioEntities.FallaMercaderiaSet AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Gets a <see cref="KeyValuePair{TKey,TValue}" /> that contains the mapped query for the Fidelizacion_Cliente entity set.
        /// </summary>
        /// <returns>A key/value pair where key is "MileLioModelStoreContainer.Fidelizacion_Cliente" and value the mapping query used.</returns>
        private KeyValuePair<string, string> GetView62()
        {
            // Builds Fidelizacion_Cliente rows from FidelizacionClienteSet with 17 positional
            // arguments. These are the key, Numero, Puntos, two reference ids, the five audit
            // columns, Dato1 to Dato6 and Borrado. The fourth argument is renamed on the way: the
            // conceptual property T.IDClienteRetail becomes the store column ID_Cliente. If that
            // conceptual property is renamed, only the inner SELECT line has to change. The alias
            // [Fidelizacion_Cliente.ID_Cliente] and its place in the constructor stay as they are.
            // Every other column keeps its name apart from the underscores and the entity prefix.
            return new KeyValuePair<string, string>(@"MileLioModelStoreContainer.Fidelizacion_Cliente", @"
    SELECT VALUE -- Constructing Fidelizacion_Cliente
        [MileLioModel.Store.Fidelizacion_Cliente](T1.[Fidelizacion_Cliente.ID_Fidelizacion_Cliente], T1.[Fidelizacion_Cliente.Numero], T1.[Fidelizacion_Cliente.Puntos], T1.[Fidelizacion_Cliente.ID_Cliente], T1.[Fidelizacion_Cliente.ID_Tarjeta_Fidelizacion], T1.[Fidelizacion_Cliente.Usr_Creacion], T1.[Fidelizacion_Cliente.Fecha_Creacion], T1.[Fidelizacion_Cliente.Usr_Modificacion], T1.[Fidelizacion_Cliente.Fecha_Modificacion], T1.[Fidelizacion_Cliente.Row_Version], T1.[Fidelizacion_Cliente.Dato1], T1.[Fidelizacion_Cliente.Dato2], T1.[Fidelizacion_Cliente.Dato3], T1.[Fidelizacion_Cliente.Dato4], T1.[Fidelizacion_Cliente.Dato5], T1.[Fidelizacion_Cliente.Dato6], T1.[Fidelizacion_Cliente.Borrado])
    FROM (
        SELECT 
            T.IDFidelizacionCliente AS [Fidelizacion_Cliente.ID_Fidelizacion_Cliente], 
            T.Numero AS [Fidelizacion_Cliente.Numero], 
            T.Puntos AS [Fidelizacion_Cliente.Puntos], 
            T.IDClienteRetail AS [Fidelizacion_Cliente.ID_Cliente], 
            T.IDTarjetaFidelizacion AS [Fidelizacion_Cliente.ID_Tarjeta_Fidelizacion], 
            T.UsrCreacion AS [Fidelizacion_Cliente.Usr_Creacion], 
            T.FechaCreacion AS [Fidelizacion_Cliente.Fecha_Creacion], 
            T.UsrModificacion AS [Fidelizacion_Cliente.Usr_Modificacion], 
            T.FechaModificacion AS [Fidelizacion_Cliente.Fecha_Modificacion], 
            T.RowVersion AS [Fidelizacion_Cliente.Row_Version], 
            T.Dato1 AS [Fidelizacion_Cliente.Dato1], 
            T.Dato2 AS [Fidelizacion_Cliente.Dato2], 
            T.Dato3 AS [Fidelizacion_Cliente.Dato3], 
            T.Dato4 AS [Fidelizacion_Cliente.Dato4], 
            T.Dato5 AS [Fidelizacion_Cliente.Dato5], 
            T.Dato6 AS [Fidelizacion_Cliente.Dato6], 
            T.Borrado AS [Fidelizacion_Cliente.Borrado], 
            True AS _from0
        FROM MileLioEntities.FidelizacionClienteSet AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Gets a <see cref="KeyValuePair{TKey,TValue}" /> that contains the mapped query for the Financiera entity set.
        /// </summary>
        /// <returns>A key/value pair where key is "MileLioModelStoreContainer.Financiera" and value the mapping query used.</returns>
        private KeyValuePair<string, string> GetView63()
        {
            // Builds Financiera rows from FinancieraSet with 14 arguments: key, Codigo, Nombre,
            // five audit columns and Dato1 to Dato6, with no Borrado column. This view mixes two
            // alias styles. Dotted names such as [Financiera.ID_Financiera] need brackets.
            // Underscore names such as Financiera_Codigo are plain identifiers and are referenced
            // without brackets. Both styles address columns of the same T1 row. When editing, keep
            // each outer reference in the same style as its inner alias. For example, writing
            // T1.[Financiera.Codigo] would name a column the inner SELECT never defines.
            return new KeyValuePair<string, string>(@"MileLioModelStoreContainer.Financiera", @"
    SELECT VALUE -- Constructing Financiera
        [MileLioModel.Store.Financiera](T1.[Financiera.ID_Financiera], T1.Financiera_Codigo, T1.Financiera_Nombre, T1.[Financiera.Usr_Creacion], T1.[Financiera.Fecha_Creacion], T1.[Financiera.Usr_Modificacion], T1.[Financiera.Fecha_Modificacion], T1.[Financiera.Row_Version], T1.Financiera_Dato1, T1.Financiera_Dato2, T1.Financiera_Dato3, T1.Financiera_Dato4, T1.Financiera_Dato5, T1.Financiera_Dato6)
    FROM (
        SELECT 
            T.IDFinanciera AS [Financiera.ID_Financiera], 
            T.Codigo AS Financiera_Codigo, 
            T.Nombre AS Financiera_Nombre, 
            T.UsrCreacion AS [Financiera.Usr_Creacion], 
            T.FechaCreacion AS [Financiera.Fecha_Creacion], 
            T.UsrModificacion AS [Financiera.Usr_Modificacion], 
            T.FechaModificacion AS [Financiera.Fecha_Modificacion], 
            T.RowVersion AS [Financiera.Row_Version], 
            T.Dato1 AS Financiera_Dato1, 
            T.Dato2 AS Financiera_Dato2, 
            T.Dato3 AS Financiera_Dato3, 
            T.Dato4 AS Financiera_Dato4, 
            T.Dato5 AS Financiera_Dato5, 
            T.Dato6 AS Financiera_Dato6, 
            True AS _from0
        FROM MileLioEntities.FinancieraSet AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Gets a <see cref="KeyValuePair{TKey,TValue}" /> that contains the mapped query for the Funcion entity set.
        /// </summary>
        /// <returns>A key/value pair where key is "MileLioModelStoreContainer.Funcion" and value the mapping query used.</returns>
        private KeyValuePair<string, string> GetView64()
        {
            // Builds Funcion rows from FuncionSet with 16 positional arguments: key, Nombre,
            // Descripcion, Tipo_Funcion, ID_Funcion_Agrupador, five audit columns and Dato1 to
            // Dato6. Like the Financiera view, it mixes bracketed dotted aliases with plain
            // underscore aliases such as Funcion_Nombre and Funcion_Dato1. The fourth argument
            // comes from T.tTipoFuncion, whose leading t is dropped in the store name
            // Tipo_Funcion. Every value is passed through as it is: the query applies no filter,
            // join or conversion. Each conceptual Funcion therefore yields exactly one store row.
            return new KeyValuePair<string, string>(@"MileLioModelStoreContainer.Funcion", @"
    SELECT VALUE -- Constructing Funcion
        [MileLioModel.Store.Funcion](T1.[Funcion.ID_Funcion], T1.Funcion_Nombre, T1.Funcion_Descripcion, T1.[Funcion.Tipo_Funcion], T1.[Funcion.ID_Funcion_Agrupador], T1.[Funcion.Usr_Creacion], T1.[Funcion.Fecha_Creacion], T1.[Funcion.Usr_Modificacion], T1.[Funcion.Fecha_Modificacion], T1.[Funcion.Row_Version], T1.Funcion_Dato1, T1.Funcion_Dato2, T1.Funcion_Dato3, T1.Funcion_Dato4, T1.Funcion_Dato5, T1.Funcion_Dato6)
    FROM (
        SELECT 
            T.IDFuncion AS [Funcion.ID_Funcion], 
            T.Nombre AS Funcion_Nombre, 
            T.Descripcion AS Funcion_Descripcion, 
            T.tTipoFuncion AS [Funcion.Tipo_Funcion], 
            T.IDFuncionAgrupador AS [Funcion.ID_Funcion_Agrupador], 
            T.UsrCreacion AS [Funcion.Usr_Creacion], 
            T.FechaCreacion AS [Funcion.Fecha_Creacion], 
            T.UsrModificacion AS [Funcion.Usr_Modificacion], 
            T.FechaModificacion AS [Funcion.Fecha_Modificacion], 
            T.RowVersion AS [Funcion.Row_Version], 
            T.Dato1 AS Funcion_Dato1, 
            T.Dato2 AS Funcion_Dato2, 
            T.Dato3 AS Funcion_Dato3, 
            T.Dato4 AS Funcion_Dato4, 
            T.Dato5 AS Funcion_Dato5, 
            T.Dato6 AS Funcion_Dato6, 
            True AS _from0
        FROM MileLioEntities.FuncionSet AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Gets a <see cref="KeyValuePair{TKey,TValue}" /> that contains the mapped query for the Funcion_Agrupador entity set.
        /// </summary>
        /// <returns>A key/value pair where key is "MileLioModelStoreContainer.Funcion_Agrupador" and value the mapping query used.</returns>
        private KeyValuePair<string, string> GetView65()
        {
            // Builds Funcion_Agrupador rows from FuncionAgrupadorSet. This is the smallest view
            // here, with three arguments and none of the audit, Dato or Borrado columns the other
            // sets carry. The third argument shows an abbreviated store name:
            // T.IDFuncionAgrupadorPadre is aliased [Funcion_Agrupador.ID_Func_Agrup_Padre] and
            // lands in the constructor's third position. If the store type ever gains audit
            // columns, each one needs an inner alias and an outer reference at the right position.
            // Adding only one of the two would leave the query inconsistent.
            return new KeyValuePair<string, string>(@"MileLioModelStoreContainer.Funcion_Agrupador", @"
    SELECT VALUE -- Constructing Funcion_Agrupador
        [MileLioModel.Store.Funcion_Agrupador](T1.[Funcion_Agrupador.ID_Funcion_Agrupador], T1.[Funcion_Agrupador.Nombre], T1.[Funcion_Agrupador.ID_Func_Agrup_Padre])
    FROM (
        SELECT 
            T.IDFuncionAgrupador AS [Funcion_Agrupador.ID_Funcion_Agrupador], 
            T.Nombre AS [Funcion_Agrupador.Nombre], 
            T.IDFuncionAgrupadorPadre AS [Funcion_Agrupador.ID_Func_Agrup_Padre], 
            True AS _from0
        FROM MileLioEntities.FuncionAgrupadorSet AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Gets a <see cref="KeyValuePair{TKey,TValue}" /> that contains the mapped query for the Gadget_Usuario entity set.
        /// </summary>
        /// <returns>A key/value pair where key is "MileLioModelStoreContainer.Gadget_Usuario" and value the mapping query used.</returns>
        private KeyValuePair<string, string> GetView66()
        {
            // Builds Gadget_Usuario rows from GadgetUsuarioSet with 16 arguments. There are eleven
            // gadget columns, from the key to Pagina, followed by the five audit columns and no
            // Dato fields. PosicionX and PosicionY become Posicion_X and Posicion_Y. Width, Height
            // and Settings keep their names, and T.tGadgetType loses its leading t to become
            // Gadget_Type. Because binding is positional, swapping Posicion_X and Posicion_Y in
            // the outer list would silently exchange the two values whenever their types match.
            // The alias names alone would not prevent that.
            return new KeyValuePair<string, string>(@"MileLioModelStoreContainer.Gadget_Usuario", @"
    SELECT VALUE -- Constructing Gadget_Usuario
        [MileLioModel.Store.Gadget_Usuario](T1.[Gadget_Usuario.ID_Gadget_Usuario], T1.[Gadget_Usuario.ID_Gadget_Window], T1.[Gadget_Usuario.Posicion_X], T1.[Gadget_Usuario.Posicion_Y], T1.[Gadget_Usuario.ID_Usuario], T1.[Gadget_Usuario.Impl_Gadget], T1.[Gadget_Usuario.Width], T1.[Gadget_Usuario.Height], T1.[Gadget_Usuario.Settings], T1.[Gadget_Usuario.Gadget_Type], T1.[Gadget_Usuario.Pagina], T1.[Gadget_Usuario.Usr_Creacion], T1.[Gadget_Usuario.Fecha_Creacion], T1.[Gadget_Usuario.Usr_Modificacion], T1.[Gadget_Usuario.Fecha_Modificacion], T1.[Gadget_Usuario.Row_Version])
    FROM (
        SELECT 
            T.IDGadgetUsuario AS [Gadget_Usuario.ID_Gadget_Usuario], 
            T.IDGadgetWindow AS [Gadget_Usuario.ID_Gadget_Window], 
            T.PosicionX AS [Gadget_Usuario.Posicion_X], 
            T.PosicionY AS [Gadget_Usuario.Posicion_Y], 
            T.IDUsuario AS [Gadget_Usuario.ID_Usuario], 
            T.ImplGadget AS [Gadget_Usuario.Impl_Gadget], 
            T.Width AS [Gadget_Usuario.Width], 
            T.Height AS [Gadget_Usuario.Height], 
            T.Settings AS [Gadget_Usuario.Settings], 
            T.tGadgetType AS [Gadget_Usuario.Gadget_Type], 
            T.Pagina AS [Gadget_Usuario.Pagina], 
            T.UsrCreacion AS [Gadget_Usuario.Usr_Creacion], 
            T.FechaCreacion AS [Gadget_Usuario.Fecha_Creacion], 
            T.UsrModificacion AS [Gadget_Usuario.Usr_Modificacion], 
            T.FechaModificacion AS [Gadget_Usuario.Fecha_Modificacion], 
            T.RowVersion AS [Gadget_Usuario.Row_Version], 
            True AS _from0
        FROM MileLioEntities.GadgetUsuarioSet AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Gets a <see cref="KeyValuePair{TKey,TValue}" /> that contains the mapped query for the Gadget_Window_Usuario entity set.
        /// </summary>
        /// <returns>A key/value pair where key is "MileLioModelStoreContainer.Gadget_Window_Usuario" and value the mapping query used.</returns>
        private KeyValuePair<string, string> GetView67()
        {
            // Builds Gadget_Window_Usuario rows from GadgetWindowUsuarioSet with 11 arguments. The
            // first six are the window columns: key, Nombre, Numero, Layout, ID_Usuario and
            // ID_Imagen_Menu. The other five are the audit columns, with no Dato or Borrado
            // fields. Each source property maps one to one, with only underscores and the entity
            // prefix added. For example, T.IDImagenMenu becomes
            // [Gadget_Window_Usuario.ID_Imagen_Menu] in sixth position. The key string and the
            // constructed type both end in Gadget_Window_Usuario, like every other pair this class
            // returns.
            return new KeyValuePair<string, string>(@"MileLioModelStoreContainer.Gadget_Window_Usuario", @"
    SELECT VALUE -- Constructing Gadget_Window_Usuario
        [MileLioModel.Store.Gadget_Window_Usuario](T1.[Gadget_Window_Usuario.ID_Gadget_Window_Usuario], T1.[Gadget_Window_Usuario.Nombre], T1.[Gadget_Window_Usuario.Numero], T1.[Gadget_Window_Usuario.Layout], T1.[Gadget_Window_Usuario.ID_Usuario], T1.[Gadget_Window_Usuario.ID_Imagen_Menu], T1.[Gadget_Window_Usuario.Usr_Creacion], T1.[Gadget_Window_Usuario.Fecha_Creacion], T1.[Gadget_Window_Usuario.Usr_Modificacion], T1.[Gadget_Window_Usuario.Fecha_Modificacion], T1.[Gadget_Window_Usuario.Row_Version])
    FROM (
        SELECT 
            T.IDGadgetWindowUsuario AS [Gadget_Window_Usuario.ID_Gadget_Window_Usuario], 
            T.Nombre AS [Gadget_Window_Usuario.Nombre], 
            T.Numero AS [Gadget_Window_Usuario.Numero], 
            T.Layout AS [Gadget_Window_Usuario.Layout], 
            T.IDUsuario AS [Gadget_Window_Usuario.ID_Usuario], 
            T.IDImagenMenu AS [Gadget_Window_Usuario.ID_Imagen_Menu], 
            T.UsrCreacion AS [Gadget_Window_Usuario.Usr_Creacion], 
            T.FechaCreacion AS [Gadget_Window_Usuario.Fecha_Creacion], 
            T.UsrModificacion AS [Gadget_Window_Usuario.Usr_Modificacion], 
            T.FechaModificacion AS [Gadget_Window_Usuario.Fecha_Modificacion], 
            T.RowVersion AS [Gadget_Window_Usuario.Row_Version], 
            True AS _from0
        FROM MileLioEntities.GadgetWindowUsuarioSet AS T
    ) AS T1");
        }
    }
    
    #endregion
}
