namespace MileLio.Commons.Properties {
    /// <summary>
    ///   Clase de recurso fuertemente tipado, para buscar cadenas traducidas, etc.
    /// </summary>
    // StronglyTypedResourceBuilder generó automáticamente esta clase
    // a través de una herramienta como ResGen o Visual Studio.
    // Para agregar o quitar un miembro, edite el archivo .ResX y, a continuación, vuelva a ejecutar ResGen
    // con la opción /str o recompile su proyecto de Visual Studio.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class ParametrosCodes {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ParametrosCodes() {
        }
        
        /// <summary>
        ///   Devuelve la instancia de ResourceManager almacenada en caché utilizada por esta clase.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("MileLio.Commons.Properties.ParametrosCodes", typeof(ParametrosCodes).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Reemplaza la propiedad CurrentUICulture del subproceso actual para todas las
        ///   búsquedas de recursos mediante esta clase de recurso fuertemente tipado.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string ACPT_DEVOLUCION_SIN_BOLETA {
            get {
                return ResourceManager.GetString("ACPT_DEVOLUCION_SIN_BOLETA", resourceCulture);
            }
        }
        
        public static string AGERGAR_PRODUCTOS_POR_GRILLA_POR_DEFECTO {
            get {
                return ResourceManager.GetString("AGERGAR_PRODUCTOS_POR_GRILLA_POR_DEFECTO", resourceCulture);
            }
        }
        
        public static string ALTA_CLIENTE_MAYORISTA {
            get {
                return ResourceManager.GetString("ALTA_CLIENTE_MAYORISTA", resourceCulture);
            }
        }
        
        public static string ART_FACTURAR_POR_MORA {
            get {
                return ResourceManager.GetString("ART_FACTURAR_POR_MORA", resourceCulture);
            }
        }
        
        public static string AUTORIZACION_CAMIO_PUESTO_CTRL_HORARIO {
            get {
                return ResourceManager.GetString("AUTORIZACION_CAMIO_PUESTO_CTRL_HORARIO", resourceCulture);
            }
        }
        
        public static string BUSQUEDA_PROD_INCL_CATEGORIAS {
            get {
                return ResourceManager.GetString("BUSQUEDA_PROD_INCL_CATEGORIAS", resourceCulture);
            }
        }
        
        public static string BUSQUEDA_PROD_INCL_PRECIOS {
            get {
                return ResourceManager.GetString("BUSQUEDA_PROD_INCL_PRECIOS", resourceCulture);
            }
        }
        
        public static string BUSQUEDA_PROD_INCL_STOCK {
            get {
                return ResourceManager.GetString("BUSQUEDA_PROD_INCL_STOCK", resourceCulture);
            }
        }
        
        public static string CAJERO_ES_COBRADOR_DEFAULT {
            get {
                return ResourceManager.GetString("CAJERO_ES_COBRADOR_DEFAULT", resourceCulture);
            }
        }
        
        public static string CAJERO_ES_VENDEDOR_DEFAULT {
            get {
                return ResourceManager.GetString("CAJERO_ES_VENDEDOR_DEFAULT", resourceCulture);
            }
        }
        
        public static string CAJERO_PUEDE_SER_VENDEDOR_FACTURA {
            get {
                return ResourceManager.GetString("CAJERO_PUEDE_SER_VENDEDOR_FACTURA", resourceCulture);
            }
        }
        
        public static string CANTIDAD_DECIMALES_AL_FACTURAR {
            get {
                return ResourceManager.GetString("CANTIDAD_DECIMALES_AL_FACTURAR", resourceCulture);
            }
        }
        
        public static string CARGA_TARJETAS_FORMA_AUTOMATICA {
            get {
                return ResourceManager.GetString("CARGA_TARJETAS_FORMA_AUTOMATICA", resourceCulture);
            }
        }
        
        public static string CARGAR_HORA_ACTUAL_ENTRADA_SALIDA {
            get {
                return ResourceManager.GetString("CARGAR_HORA_ACTUAL_ENTRADA_SALIDA", resourceCulture);
            }
        }
        
        public static string CHECK_UPDATE_INTERVAL {
            get {
                return ResourceManager.GetString("CHECK_UPDATE_INTERVAL", resourceCulture);
            }
        }
        
        public static string CIERRE_CAJA_CAMBIO_CAJERO {
            get {
                return ResourceManager.GetString("CIERRE_CAJA_CAMBIO_CAJERO", resourceCulture);
            }
        }
        
        public static string CIERRE_CAJA_IMP_CIERRE_Z_ROLLO {
            get {
                return ResourceManager.GetString("CIERRE_CAJA_IMP_CIERRE_Z_ROLLO", resourceCulture);
            }
        }
        
        public static string CIERRE_CAJA_SEND_MAIL {
            get {
                return ResourceManager.GetString("CIERRE_CAJA_SEND_MAIL", resourceCulture);
            }
        }
        
        public static string CODIGO_AUTORIZACION_CHEQUES_NOMBRE {
            get {
                return ResourceManager.GetString("CODIGO_AUTORIZACION_CHEQUES_NOMBRE", resourceCulture);
            }
        }
        
        public static string CODIGO_AUTORIZACION_CHEQUES_REQUERIDO {
            get {
                return ResourceManager.GetString("CODIGO_AUTORIZACION_CHEQUES_REQUERIDO", resourceCulture);
            }
        }
        
        public static string COMPANY_SUPPORT_MAIL {
            get {
                return ResourceManager.GetString("COMPANY_SUPPORT_MAIL", resourceCulture);
            }
        }
        
        public static string CONTROL_FECHA_DOCUMENTO_MANUAL {
            get {
                return ResourceManager.GetString("CONTROL_FECHA_DOCUMENTO_MANUAL", resourceCulture);
            }
        }
        
        public static string CONTROL_HORARIO_MOSTRAR_HORA {
            get {
                return ResourceManager.GetString("CONTROL_HORARIO_MOSTRAR_HORA", resourceCulture);
            }
        }
        
        public static string CONTROL_HORARIO_SOLO_HUELLA {
            get {
                return ResourceManager.GetString("CONTROL_HORARIO_SOLO_HUELLA", resourceCulture);
            }
        }
        
        public static string CONTROL_INGRESO_HORARIO_VENDEDOR {
            get {
                return ResourceManager.GetString("CONTROL_INGRESO_HORARIO_VENDEDOR", resourceCulture);
            }
        }
        
        public static string CONTROLAR_CANTIDAD_ARTICULOS {
            get {
                return ResourceManager.GetString("CONTROLAR_CANTIDAD_ARTICULOS", resourceCulture);
            }
        }
        
        public static string COPIAR_DIRECCION_CLIENTE_A_FACTURA {
            get {
                return ResourceManager.GetString("COPIAR_DIRECCION_CLIENTE_A_FACTURA", resourceCulture);
            }
        }
        
        public static string CUPON_AFTER_FACTURA_TIPO_DOC {
            get {
                return ResourceManager.GetString("CUPON_AFTER_FACTURA_TIPO_DOC", resourceCulture);
            }
        }
        
        public static string CUPON_CAMBIO_MAIL_DTO {
            get {
                return ResourceManager.GetString("CUPON_CAMBIO_MAIL_DTO", resourceCulture);
            }
        }
        
        public static string CUPON_CAMBIO_MAIL_IMPORTE {
            get {
                return ResourceManager.GetString("CUPON_CAMBIO_MAIL_IMPORTE", resourceCulture);
            }
        }
        
        public static string CUPON_CAMBIO_MAIL_REPORTE {
            get {
                return ResourceManager.GetString("CUPON_CAMBIO_MAIL_REPORTE", resourceCulture);
            }
        }
        
        public static string CUPON_CAMBIO_MAIL_TEXTO_CUPON {
            get {
                return ResourceManager.GetString("CUPON_CAMBIO_MAIL_TEXTO_CUPON", resourceCulture);
            }
        }
        
        public static string CUPON_CAMBIO_MAIL_VIGENCIA {
            get {
                return ResourceManager.GetString("CUPON_CAMBIO_MAIL_VIGENCIA", resourceCulture);
            }
        }
        
        public static string DATOS_COBRANZA_Y_ESTADO_CUENTA {
            get {
                return ResourceManager.GetString("DATOS_COBRANZA_Y_ESTADO_CUENTA", resourceCulture);
            }
        }
        
        public static string DEBUG_LOG_ENABLED {
            get {
                return ResourceManager.GetString("DEBUG_LOG_ENABLED", resourceCulture);
            }
        }
        
        public static string DEV_PROMO_TARJETA_CODBARRAS {
            get {
                return ResourceManager.GetString("DEV_PROMO_TARJETA_CODBARRAS", resourceCulture);
            }
        }
        
        public static string DEV_PROMO_TARJETA_FECHA_DESDE {
            get {
                return ResourceManager.GetString("DEV_PROMO_TARJETA_FECHA_DESDE", resourceCulture);
            }
        }
        
        public static string DEV_PROMO_TARJETA_FECHA_DESDE_BLOQUEADA {
            get {
                return ResourceManager.GetString("DEV_PROMO_TARJETA_FECHA_DESDE_BLOQUEADA", resourceCulture);
            }
        }
        
        public static string DEV_PROMO_TARJETA_IMPORTE_MAXIMO_FACTURA {
            get {
                return ResourceManager.GetString("DEV_PROMO_TARJETA_IMPORTE_MAXIMO_FACTURA", resourceCulture);
            }
        }
        
        public static string DEV_PROMO_TARJETA_MEDIO_PAGO {
            get {
                return ResourceManager.GetString("DEV_PROMO_TARJETA_MEDIO_PAGO", resourceCulture);
            }
        }
        
        public static string DEV_PROMO_TARJETA_TIPO_DOC {
            get {
                return ResourceManager.GetString("DEV_PROMO_TARJETA_TIPO_DOC", resourceCulture);
            }
        }
        
        public static string DEV_PROMO_TARJETA_VENDEDOR {
            get {
                return ResourceManager.GetString("DEV_PROMO_TARJETA_VENDEDOR", resourceCulture);
            }
        }
        
        public static string DIAS_ACEPT_VALE_VENC {
            get {
                return ResourceManager.GetString("DIAS_ACEPT_VALE_VENC", resourceCulture);
            }
        }
        
        public static string DIAS_MORA_BLOQUEO_FACTURACION {
            get {
                return ResourceManager.GetString("DIAS_MORA_BLOQUEO_FACTURACION", resourceCulture);
            }
        }
        
        public static string DIF_MAX_ARQUEO_INGNORA_NOTIFICACION {
            get {
                return ResourceManager.GetString("DIF_MAX_ARQUEO_INGNORA_NOTIFICACION", resourceCulture);
            }
        }
        
        public static string DIR_DLLS_EXTENSION {
            get {
                return ResourceManager.GetString("DIR_DLLS_EXTENSION", resourceCulture);
            }
        }
        
        public static string EFECTIVO_CIEGO_ARQUEO {
            get {
                return ResourceManager.GetString("EFECTIVO_CIEGO_ARQUEO", resourceCulture);
            }
        }
        
        public static string ENABLE_BETA_FUNCTIONS {
            get {
                return ResourceManager.GetString("ENABLE_BETA_FUNCTIONS", resourceCulture);
            }
        }
        
        public static string ENVIO_FACTURA_POR_MAIL {
            get {
                return ResourceManager.GetString("ENVIO_FACTURA_POR_MAIL", resourceCulture);
            }
        }
        
        public static string ENVIO_RECIBOS_POR_MAIL {
            get {
                return ResourceManager.GetString("ENVIO_RECIBOS_POR_MAIL", resourceCulture);
            }
        }
        
        public static string EXEC_PROG_AFTER_CIERRE_CAJA {
            get {
                return ResourceManager.GetString("EXEC_PROG_AFTER_CIERRE_CAJA", resourceCulture);
            }
        }
        
        public static string EXEC_PROG_AFTER_CIERRE_CAJA_PARAMS {
            get {
                return ResourceManager.GetString("EXEC_PROG_AFTER_CIERRE_CAJA_PARAMS", resourceCulture);
            }
        }
        
        public static string EXEC_PROG_AFTER_FACTURA {
            get {
                return ResourceManager.GetString("EXEC_PROG_AFTER_FACTURA", resourceCulture);
            }
        }
        
        public static string EXEC_PROG_AFTER_FACTURA_PARAMS {
            get {
                return ResourceManager.GetString("EXEC_PROG_AFTER_FACTURA_PARAMS", resourceCulture);
            }
        }
        
        public static string FACT_LINEAS_AGRUPADAS {
            get {
                return ResourceManager.GetString("FACT_LINEAS_AGRUPADAS", resourceCulture);
            }
        }
        
        public static string FACTURA_FOOTER {
            get {
                return ResourceManager.GetString("FACTURA_FOOTER", resourceCulture);
            }
        }
        
        public static string FACTURAR_ARTICULOS_PRECIO_0 {
            get {
                return ResourceManager.GetString("FACTURAR_ARTICULOS_PRECIO_0", resourceCulture);
            }
        }
        
        public static string FE_COD_SUCURSAL_DGI {
            get {
                return ResourceManager.GetString("FE_COD_SUCURSAL_DGI", resourceCulture);
            }
        }
        
        public static string FE_CONNECTION_STRING {
            get {
                return ResourceManager.GetString("FE_CONNECTION_STRING", resourceCulture);
            }
        }
        
        public static string FE_ENVIAR_DGI_LINEAS_RESUMIDAS {
            get {
                return ResourceManager.GetString("FE_ENVIAR_DGI_LINEAS_RESUMIDAS", resourceCulture);
            }
        }
        
        public static string FE_FIRMAR_CONTINGENCIA_AL_GUARDAR {
            get {
                return ResourceManager.GetString("FE_FIRMAR_CONTINGENCIA_AL_GUARDAR", resourceCulture);
            }
        }
        
        public static string FE_ID_EMPRESA {
            get {
                return ResourceManager.GetString("FE_ID_EMPRESA", resourceCulture);
            }
        }
        
        public static string FE_MAIL_EMISOR {
            get {
                return ResourceManager.GetString("FE_MAIL_EMISOR", resourceCulture);
            }
        }
        
        public static string FE_PATH_FIRMADOR {
            get {
                return ResourceManager.GetString("FE_PATH_FIRMADOR", resourceCulture);
            }
        }
        
        public static string FE_PATH_INS_FIRMADOR {
            get {
                return ResourceManager.GetString("FE_PATH_INS_FIRMADOR", resourceCulture);
            }
        }
        
        public static string FE_SERVIDOR_SINCRONIZACION {
            get {
                return ResourceManager.GetString("FE_SERVIDOR_SINCRONIZACION", resourceCulture);
            }
        }
        
        public static string FE_URL_SRV {
            get {
                return ResourceManager.GetString("FE_URL_SRV", resourceCulture);
            }
        }
        
        public static string FISCAL_DATE_CHECK_DIFFERENCE_H {
            get {
                return ResourceManager.GetString("FISCAL_DATE_CHECK_DIFFERENCE_H", resourceCulture);
            }
        }
        
        public static string GENERAR_NC_ITEMS_NEGATIVOS_CFE {
            get {
                return ResourceManager.GetString("GENERAR_NC_ITEMS_NEGATIVOS_CFE", resourceCulture);
            }
        }
        
        public static string IMPORTE_REQ_CLIENTE_FACT {
            get {
                return ResourceManager.GetString("IMPORTE_REQ_CLIENTE_FACT", resourceCulture);
            }
        }
        
        public static string IMPRESION_TICKET_CAMBIO {
            get {
                return ResourceManager.GetString("IMPRESION_TICKET_CAMBIO", resourceCulture);
            }
        }
        
        public static string INGRESO_NUMERADORES_APERTURA_CAJA {
            get {
                return ResourceManager.GetString("INGRESO_NUMERADORES_APERTURA_CAJA", resourceCulture);
            }
        }
        
        public static string MAIL_CONFIG_ADDRESS {
            get {
                return ResourceManager.GetString("MAIL_CONFIG_ADDRESS", resourceCulture);
            }
        }
        
        public static string MAIL_CONFIG_FROM_DISPLAY_NAME {
            get {
                return ResourceManager.GetString("MAIL_CONFIG_FROM_DISPLAY_NAME", resourceCulture);
            }
        }
        
        public static string MAIL_CONFIG_PASSWORD {
            get {
                return ResourceManager.GetString("MAIL_CONFIG_PASSWORD", resourceCulture);
            }
        }
        
        public static string MAIL_CONFIG_SMTP_PORT {
            get {
                return ResourceManager.GetString("MAIL_CONFIG_SMTP_PORT", resourceCulture);
            }
        }
        
        public static string MAIL_CONFIG_SMTP_SERVER {
            get {
                return ResourceManager.GetString("MAIL_CONFIG_SMTP_SERVER", resourceCulture);
            }
        }
        
        public static string MAIL_CONFIG_SSL {
            get {
                return ResourceManager.GetString("MAIL_CONFIG_SSL", resourceCulture);
            }
        }
        
        public static string MAX_TOTAL_MONTO_FISCAL {
            get {
                return ResourceManager.GetString("MAX_TOTAL_MONTO_FISCAL", resourceCulture);
            }
        }
        
        public static string MOSTRAR_MENU_INTERFAZ_SHOPPING_PERIODO {
            get {
                return ResourceManager.GetString("MOSTRAR_MENU_INTERFAZ_SHOPPING_PERIODO", resourceCulture);
            }
        }
        
        public static string MOSTRAR_MENU_PRUEBA_IMPRESION {
            get {
                return ResourceManager.GetString("MOSTRAR_MENU_PRUEBA_IMPRESION", resourceCulture);
            }
        }
        
        public static string MOSTRAR_PORCENTAJE_COMISION_FACTURACION {
            get {
                return ResourceManager.GetString("MOSTRAR_PORCENTAJE_COMISION_FACTURACION", resourceCulture);
            }
        }
        
        public static string MOSTRAR_PRECIO_SIN_IVA_FACTURACION {
            get {
                return ResourceManager.GetString("MOSTRAR_PRECIO_SIN_IVA_FACTURACION", resourceCulture);
            }
        }
        
        public static string MOSTRAR_PREIMPRESOS_APERTURA_CAJA {
            get {
                return ResourceManager.GetString("MOSTRAR_PREIMPRESOS_APERTURA_CAJA", resourceCulture);
            }
        }
        
        public static string MOSTRAR_TODAS_LISTAS_PRECIOS {
            get {
                return ResourceManager.GetString("MOSTRAR_TODAS_LISTAS_PRECIOS", resourceCulture);
            }
        }
        
        public static string MOV_CAJA_SIN_SALDO {
            get {
                return ResourceManager.GetString("MOV_CAJA_SIN_SALDO", resourceCulture);
            }
        }
        
        public static string NO_ADMITIR_DIF_RECEPCION_REMITO {
            get {
                return ResourceManager.GetString("NO_ADMITIR_DIF_RECEPCION_REMITO", resourceCulture);
            }
        }
        
        public static string NOMBRE_SISTEMA_AUTORIZACION_TC_EXTERNA {
            get {
                return ResourceManager.GetString("NOMBRE_SISTEMA_AUTORIZACION_TC_EXTERNA", resourceCulture);
            }
        }
        
        public static string PASSWORD_SINCRONIZACION {
            get {
                return ResourceManager.GetString("PASSWORD_SINCRONIZACION", resourceCulture);
            }
        }
        
        public static string PEDIR_AUT_EN_NOTA_CREDITO {
            get {
                return ResourceManager.GetString("PEDIR_AUT_EN_NOTA_CREDITO", resourceCulture);
            }
        }
        
        public static string PEDIR_AUTORIZACION_CONTROL_HORARIO {
            get {
                return ResourceManager.GetString("PEDIR_AUTORIZACION_CONTROL_HORARIO", resourceCulture);
            }
        }
        
        public static string PRODUCT_DATA_EXPORT_SQL_QUERY {
            get {
                return ResourceManager.GetString("PRODUCT_DATA_EXPORT_SQL_QUERY", resourceCulture);
            }
        }
        
        public static string PROMOCIONES_ENABLED {
            get {
                return ResourceManager.GetString("PROMOCIONES_ENABLED", resourceCulture);
            }
        }
        
        public static string PROPINAS_EN_TARJ_CREDITO {
            get {
                return ResourceManager.GetString("PROPINAS_EN_TARJ_CREDITO", resourceCulture);
            }
        }
        
        public static string REDONDEO_WHEN_ZERO {
            get {
                return ResourceManager.GetString("REDONDEO_WHEN_ZERO", resourceCulture);
            }
        }
        
        public static string RUTA_ARCH_CONECION_VAL_TC {
            get {
                return ResourceManager.GetString("RUTA_ARCH_CONECION_VAL_TC", resourceCulture);
            }
        }
        
        public static string SELECCION_TIPO_CLIENTE_POR_DEFECTO {
            get {
                return ResourceManager.GetString("SELECCION_TIPO_CLIENTE_POR_DEFECTO", resourceCulture);
            }
        }
        
        public static string SERVER_SWITCH_FINANCIERO {
            get {
                return ResourceManager.GetString("SERVER_SWITCH_FINANCIERO", resourceCulture);
            }
        }
        
        public static string SHOW_PRODUCT_IMAGES_DEFAULT {
            get {
                return ResourceManager.GetString("SHOW_PRODUCT_IMAGES_DEFAULT", resourceCulture);
            }
        }
        
        public static string SINCRONIZAR_AL_CERRAR {
            get {
                return ResourceManager.GetString("SINCRONIZAR_AL_CERRAR", resourceCulture);
            }
        }
        
        public static string SKUFILTER_CALIDADES {
            get {
                return ResourceManager.GetString("SKUFILTER_CALIDADES", resourceCulture);
            }
        }
        
        public static string SKUFILTER_UNIDADES_GESTION {
            get {
                return ResourceManager.GetString("SKUFILTER_UNIDADES_GESTION", resourceCulture);
            }
        }
        
        public static string SOLICITAR_CARGA_CORREO_CLIENTE {
            get {
                return ResourceManager.GetString("SOLICITAR_CARGA_CORREO_CLIENTE", resourceCulture);
            }
        }
        
        public static string SOLICITAR_DEPOSITO_FACTURAR {
            get {
                return ResourceManager.GetString("SOLICITAR_DEPOSITO_FACTURAR", resourceCulture);
            }
        }
        
        public static string SOLICITAR_TARJETA_BIN {
            get {
                return ResourceManager.GetString("SOLICITAR_TARJETA_BIN", resourceCulture);
            }
        }
        
        public static string SOLICITUD_CLIENTE_EN_FACTURAS {
            get {
                return ResourceManager.GetString("SOLICITUD_CLIENTE_EN_FACTURAS", resourceCulture);
            }
        }
        
        public static string SUGERIR_SIG_NUM_FACTURA_MANUAL {
            get {
                return ResourceManager.GetString("SUGERIR_SIG_NUM_FACTURA_MANUAL", resourceCulture);
            }
        }
        
        public static string TASA_MORA_MONEDA_EXTRANJERA {
            get {
                return ResourceManager.GetString("TASA_MORA_MONEDA_EXTRANJERA", resourceCulture);
            }
        }
        
        public static string TASA_MORA_MONEDA_LOCAL {
            get {
                return ResourceManager.GetString("TASA_MORA_MONEDA_LOCAL", resourceCulture);
            }
        }
        
        public static string TERMINO_PAGO_DEFECTO_FACTURA_MORA {
            get {
                return ResourceManager.GetString("TERMINO_PAGO_DEFECTO_FACTURA_MORA", resourceCulture);
            }
        }
        
        public static string TEXTO_ENVIO_FACTURA_POR_MAIL {
            get {
                return ResourceManager.GetString("TEXTO_ENVIO_FACTURA_POR_MAIL", resourceCulture);
            }
        }
        
        public static string TEXTO_ENVIO_RECIBOS_POR_MAIL {
            get {
                return ResourceManager.GetString("TEXTO_ENVIO_RECIBOS_POR_MAIL", resourceCulture);
            }
        }
        
        public static string TICKET_CAMBIO_FOOTER {
            get {
                return ResourceManager.GetString("TICKET_CAMBIO_FOOTER", resourceCulture);
            }
        }
        
        public static string TICKET_CAMBIO_HEADER {
            get {
                return ResourceManager.GetString("TICKET_CAMBIO_HEADER", resourceCulture);
            }
        }
        
        public static string TIPO_DOC_DEFECTO_FACTURA_MORA {
            get {
                return ResourceManager.GetString("TIPO_DOC_DEFECTO_FACTURA_MORA", resourceCulture);
            }
        }
        
        public static string TIPO_MEDIO_PAGO_POR_DEFECTO_COBRANZA_RECIBOS {
            get {
                return ResourceManager.GetString("TIPO_MEDIO_PAGO_POR_DEFECTO_COBRANZA_RECIBOS", resourceCulture);
            }
        }
        
        public static string TIPO_REMITO_DEFECTO_SERVIR_CLIENTES {
            get {
                return ResourceManager.GetString("TIPO_REMITO_DEFECTO_SERVIR_CLIENTES", resourceCulture);
            }
        }
        
        public static string TIPO_REMITO_DEFECTO_SERVIR_SUC_CONS {
            get {
                return ResourceManager.GetString("TIPO_REMITO_DEFECTO_SERVIR_SUC_CONS", resourceCulture);
            }
        }
        
        public static string TIPO_REMITO_DEFECTO_SERVIR_SUCURSALES {
            get {
                return ResourceManager.GetString("TIPO_REMITO_DEFECTO_SERVIR_SUCURSALES", resourceCulture);
            }
        }
        
        public static string TRANSF_SALDO_CIERRE_CAJA {
            get {
                return ResourceManager.GetString("TRANSF_SALDO_CIERRE_CAJA", resourceCulture);
            }
        }
        
        public static string TXT_LIN_FACTURA {
            get {
                return ResourceManager.GetString("TXT_LIN_FACTURA", resourceCulture);
            }
        }
        
        public static string URL_DLLS_EXTENSION {
            get {
                return ResourceManager.GetString("URL_DLLS_EXTENSION", resourceCulture);
            }
        }
        
        public static string USO_CIRCUITO_REMITO {
            get {
                return ResourceManager.GetString("USO_CIRCUITO_REMITO", resourceCulture);
            }
        }
        
        public static string USUARIO_SINCRONIZACION {
            get {
                return ResourceManager.GetString("USUARIO_SINCRONIZACION", resourceCulture);
            }
        }
        
        public static string VALIDADOR_TX_CREDITO {
            get {
                return ResourceManager.GetString("VALIDADOR_TX_CREDITO", resourceCulture);
            }
        }
        
        public static string VENDEDOR_FACTURA_MORA {
            get {
                return ResourceManager.GetString("VENDEDOR_FACTURA_MORA", resourceCulture);
            }
        }
        
        public static string VTA_MAX_UNIDADES_FACTURA_RETAIL {
            get {
                return ResourceManager.GetString("VTA_MAX_UNIDADES_FACTURA_RETAIL", resourceCulture);
            }
        }
        
        public static string WEBSERVICE_DATE_CHECK_DIFFERENCE_H {
            get {
                return ResourceManager.GetString("WEBSERVICE_DATE_CHECK_DIFFERENCE_H", resourceCulture);
            }
        }
        
        public static string WS_URL {
            get {
                return ResourceManager.GetString("WS_URL", resourceCulture);
            }
        }
        
        public static string WS_USUARIO {
            get {
                return ResourceManager.GetString("WS_USUARIO", resourceCulture);
            }
        }
    }
}
