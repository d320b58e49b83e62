/*
 * Supplies the text for business exceptions as getter-only static string properties, each
 * returning a constant literal, so callers refer to a name instead of repeating a string. A text
 * holding {n} markers is a template that the caller completes through string.Format or FormatWith.
 * The caller must pass at least as many arguments as the highest marker index plus one, or
 * string.Format throws FormatException. Markers in this class run from {0} to {2}. A literal brace
 * added to a template must be doubled for string.Format.
 */
namespace MileLio.Commons.Properties
{
    /// <summary>
    /// Mensajes de las excepciones de negocio. Los textos con {n} se completan con string.Format/FormatString.
    /// </summary>
    public static class ExceptionsMsgs
    {
        /// <summary>
        /// A text with no marker can be used as is. string.Format also returns it unchanged,
        /// because surplus arguments are ignored.
        /// </summary>
        public static string AnulacionFactura_CajaCerrada { get { return "Anulacion factura: caja cerrada."; } }
        public static string AnulacionFactura_FacturaValeUsado { get { return "Anulacion factura: factura vale usado."; } }
        /// <summary>
        /// Takes one argument for {0}. Formatting it with none throws FormatException, since index
        /// 0 is out of range.
        /// </summary>
        public static string AnulacionFactura_FacturaYaAnulada { get { return "Anulacion factura: factura ya anulada ({0})."; } }
        public static string AnulacionFactura_PosSinCaja { get { return "Anulacion factura: pos sin caja."; } }
        public static string AnulacionFactura_TipoDocNoAdmiteCancelacion { get { return "Anulacion factura: tipo doc no admite cancelacion ({0})."; } }
        public static string AnularDocumento_EstadoInvalido { get { return "Anular documento: estado invalido ({0})."; } }
        public static string ArqueoCaja_ValoresNegativos { get { return "Arqueo caja: valores negativos."; } }
        public static string ArticuloDisabled { get { return "Articulo disabled ({0})."; } }
        public static string Caja_Cerrada { get { return "Caja: cerrada."; } }
        /// <summary>
        /// None of these delete texts, down to the proveedor ones, has a marker.
        /// </summary>
        public static string ClienteCommonMgr_DeleteCliente_Facturas { get { return "Cliente common mgr: delete cliente: facturas."; } }
        public static string ClienteCommonMgr_DeleteCliente_Pedidos { get { return "Cliente common mgr: delete cliente: pedidos."; } }
        public static string ClienteCommonMgr_DeleteCliente_PrestamosMercaderia { get { return "Cliente common mgr: delete cliente: prestamos mercaderia."; } }
        public static string ClienteCommonMgr_DeleteCliente_Remitos { get { return "Cliente common mgr: delete cliente: remitos."; } }
        public static string ClienteCommonMgr_DeleteCliente_ReservasMercaderia { get { return "Cliente common mgr: delete cliente: reservas mercaderia."; } }
        public static string ClienteCommonMgr_DeleteCliente_Vales { get { return "Cliente common mgr: delete cliente: vales."; } }
        public static string ConfiguracionCommonMgr_DeleteProveedor_Ordenes { get { return "Configuracion common mgr: delete proveedor: ordenes."; } }
        public static string ConfiguracionCommonMgr_DeleteProveedor_Pedidos { get { return "Configuracion common mgr: delete proveedor: pedidos."; } }
        /// <summary>
        /// From the stock and cotizaciones texts down to the SKU delete text, none has a marker.
        /// </summary>
        public static string ConsultaStock_StockTeorico_CalculoFecha { get { return "Consulta stock: stock teorico: calculo fecha."; } }
        public static string Cotizaciones_EmptyMoneda { get { return "Cotizaciones: empty moneda."; } }
        public static string Cotizaciones_EmptySucursal { get { return "Cotizaciones: empty sucursal."; } }
        public static string CreateMovimientoCaja_CajaPOSNull { get { return "Create movimiento caja: caja POS null."; } }
        public static string DataBase_Error { get { return "Data base: error."; } }
        public static string DeleteSKU_SKUUsado { get { return "Delete SKU: SKU usado."; } }
        /// <summary>
        /// Each Desasignar text takes two arguments in order. For example, FormatWith("X", "Y")
        /// gives "Desasignar producto empresa: usado en facturas (X, Y)."
        /// </summary>
        public static string DesasignarProductoEmpresa_UsadoEnFacturas { get { return "Desasignar producto empresa: usado en facturas ({0}, {1})."; } }
        public static string DesasignarProductoEmpresa_UsadoEnPedidos { get { return "Desasignar producto empresa: usado en pedidos ({0}, {1})."; } }
        public static string DesasignarProductoEmpresa_UsadoEnRemitos { get { return "Desasignar producto empresa: usado en remitos ({0}, {1})."; } }
        public static string DesasignarProductoEmpresa_WithPrecios { get { return "Desasignar producto empresa: with precios ({0}, {1})."; } }
        /// <summary>
        /// Both DevPromoTarjeta texts take one argument.
        /// </summary>
        public static string DevPromoTarjeta_ClienteTarjetaNotConfigured { get { return "Dev promo tarjeta: cliente tarjeta not configured ({0})."; } }
        public static string DevPromoTarjeta_NotConfigured { get { return "Dev promo tarjeta: not configured ({0})."; } }
        /// <summary>
        /// Of the texts from here to the manual-invoice pair, only RegistroCerrado and
        /// ExistsEmpleadosClasificados take an argument.
        /// </summary>
        public static string EliminarFormularios_FacturaNotPrinted { get { return "Eliminar formularios: factura not printed."; } }
        public static string EntradaSalida_EliminarUltimaSalida { get { return "Entrada salida: eliminar ultima salida."; } }
        public static string EntradaSalida_HoraInvalida { get { return "Entrada salida: hora invalida."; } }
        public static string EntradaSalida_RegistroCerrado { get { return "Entrada salida: registro cerrado ({0})."; } }
        public static string EntradaSalida_RegistroDeFaltaExistente { get { return "Entrada salida: registro de falta existente."; } }
        public static string EntradaSalida_RegistroPendiente { get { return "Entrada salida: registro pendiente."; } }
        public static string ExistsEmpleadosClasificados { get { return "Exists empleados clasificados ({0})."; } }
        /// <summary>
        /// Takes three arguments, the most of any text in this class. With only two, {2} makes
        /// string.Format throw FormatException.
        /// </summary>
        public static string Facturacion_Manual_Existe_NumeroAnteriorYFechaPosterior { get { return "Facturacion: manual: existe: numero anterior y fecha posterior ({0}, {1}, {2})."; } }
        public static string Facturacion_Manual_Existe_NumeroPosteriorYFechaAnterior { get { return "Facturacion: manual: existe: numero posterior y fecha anterior ({0}, {1}, {2})."; } }
        /// <summary>
        /// The vigencia text and both parameter texts take one argument each.
        /// </summary>
        public static string ListaPreciosNoVigente { get { return "Lista precios no vigente ({0})."; } }
        public static string ParameterNotConfigured { get { return "Parameter not configured ({0})."; } }
        public static string ParameterNotFound { get { return "Parameter not found ({0})."; } }
        /// <summary>
        /// Takes one argument, while the ListaPadre text that follows takes none.
        /// </summary>
        public static string ProductoCommonMgr_DeleteListaPrecios_ListaAsociada { get { return "Producto common mgr: delete lista precios: lista asociada ({0})."; } }
        public static string ProductoCommonMgr_DeleteListaPrecios_ListaPadre { get { return "Producto common mgr: delete lista precios: lista padre."; } }
        /// <summary>
        /// The only text here that starts with a marker and reads as a full sentence. For example,
        /// FormatWith("Desde", "Hasta") gives "Desde no puede ser igual a Hasta."
        /// </summary>
        public static string PropertyACanNotBeTheSameAsB { get { return "{0} no puede ser igual a {1}."; } }
        /// <summary>
        /// Neither the date range text nor the fiscal reprint text has a marker.
        /// </summary>
        public static string RangoFechas_Invalido { get { return "Rango fechas: invalido."; } }
        public static string ReimprimirDocumento_FiscalConFormularios { get { return "Reimprimir documento: fiscal con formularios."; } }
        /// <summary>
        /// Takes one argument. Of the texts after it, only the unique-key and tipo movimiento texts
        /// take one; the rest take none.
        /// </summary>
        public static string SKUNotFound_CodBarras { get { return "SKU not found: cod barras ({0})."; } }
        public static string SKUNotPack { get { return "SKU not pack."; } }
        public static string SQLException_UniqueKeyDuplicated { get { return "SQL exception: unique key duplicated ({0})."; } }
        public static string SQLException_ValueTooLong { get { return "SQL exception: value too long."; } }
        public static string SaveSKU_CodigosBarraEmpty { get { return "Save SKU: codigos barra empty."; } }
        public static string SaveSucursal_ErrorOrdenListasPrecios { get { return "Save sucursal: error orden listas precios."; } }
        public static string ServirPedidoPorProducto_FiltrarPorCalidad { get { return "Servir pedido por producto: filtrar por calidad."; } }
        public static string StockTransfer_SameUbicaciones { get { return "Stock transfer: same ubicaciones."; } }
        public static string TXT_LIN_FACTURA_NotDefinedException { get { return "TXT: LIN: FACTURA: not defined exception."; } }
        public static string TipoMovimientoCaja_NotFound { get { return "Tipo movimiento caja: not found ({0})."; } }
    }
}
