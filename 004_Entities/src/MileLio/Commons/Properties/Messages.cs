/*
 * Supplies the application's message texts as getter-only static string properties, each returning
 * a constant literal. A text with {n} markers is a template completed through string.Format or
 * FormatWith. The caller must pass at least as many arguments as the highest marker index plus
 * one, or string.Format throws FormatException. Surplus arguments are ignored, so passing too many
 * silently drops values instead of failing. Markers here run from {0} to {3}. Most texts have the
 * shape "Area: detail (markers).", but the promotion and internal-code texts are finished Spanish
 * phrases.
 */
namespace MileLio.Commons.Properties
{
    /// <summary>
    /// Mensajes de la aplicación. Los textos con {n} se completan con string.Format/FormatString.
    /// </summary>
    public static class Messages
    {
        /// <summary>
        /// These first three texts have no markers and can be used as they are.
        /// </summary>
        public static string AnulacionFactura_CancelacionValeAutoGenerado_ComentarioConcelacion { get { return "Anulacion factura: cancelacion vale auto generado: comentario concelacion."; } }
        public static string AnulacionFactura_CancelacionValeVendido_ComentarioConcelacion { get { return "Anulacion factura: cancelacion vale vendido: comentario concelacion."; } }
        public static string AnulacionFactura_MedioPago_DescripcionPrefijo { get { return "Anulacion factura: medio pago: descripcion prefijo."; } }
        /// <summary>
        /// Takes two arguments in order. For example, FormatWith("A", "B") yields "Anular factura:
        /// tiene vale autogenerado ya usado (A, B)."
        /// </summary>
        public static string AnularFactura_TieneValeAutogeneradoYaUsado { get { return "Anular factura: tiene vale autogenerado ya usado ({0}, {1})."; } }
        public static string AnularFactura_TieneValeVendidoYaUsado { get { return "Anular factura: tiene vale vendido ya usado ({0}, {1})."; } }
        /// <summary>
        /// Both AnularFormulario texts take one argument.
        /// </summary>
        public static string AnularFormulario_DocumentoImpreso { get { return "Anular formulario: documento impreso ({0})."; } }
        public static string AnularFormulario_DocumentoReimpreso { get { return "Anular formulario: documento reimpreso ({0})."; } }
        /// <summary>
        /// The four ArqueoCaja texts take no arguments.
        /// </summary>
        public static string ArqueoCaja_AnteriorAHoy { get { return "Arqueo caja: anterior a hoy."; } }
        public static string ArqueoCaja_CajaAlreadyAbierta { get { return "Arqueo caja: caja already abierta."; } }
        public static string ArqueoCaja_CajaAlreadyCerrada { get { return "Arqueo caja: caja already cerrada."; } }
        public static string ArqueoCaja_ExisteaperturaOCierreConFechaPosteriorAHoy { get { return "Arqueo caja: existeapertura o cierre con fecha posterior a hoy."; } }
        public static string AsignarProductosAEmpresa_EmptyEmpresa { get { return "Asignar productos a empresa: empty empresa."; } }
        public static string AsignarProductosAEmpresa_EmptyImpuesto { get { return "Asignar productos a empresa: empty impuesto."; } }
        /// <summary>
        /// Each BadPrinterConfiguration text takes exactly one argument for {0}. Passing none
        /// throws FormatException.
        /// </summary>
        public static string BadPrinterConfiguration_Fiscal_NoSeriePuertoModelo { get { return "Bad printer configuration: fiscal: no serie puerto modelo ({0})."; } }
        public static string BadPrinterConfiguration_MapeoNotFound { get { return "Bad printer configuration: mapeo not found ({0})."; } }
        public static string BadPrinterConfiguration_NoFormulario { get { return "Bad printer configuration: no formulario ({0})."; } }
        public static string BadPrinterConfiguration_Normal_NoImpresora { get { return "Bad printer configuration: normal: no impresora ({0})."; } }
        /// <summary>
        /// The CambioClaveUsr texts have no markers. Cambio_NombreUsuario below takes one.
        /// </summary>
        public static string CambioClaveUsr_ClaveNuevaVacia { get { return "Cambio clave usr: clave nueva vacia."; } }
        public static string CambioClaveUsr_ClaveViejaIncorrecta { get { return "Cambio clave usr: clave vieja incorrecta."; } }
        public static string CambioClaveUsr_ClaveViejaVacia { get { return "Cambio clave usr: clave vieja vacia."; } }
        public static string Cambio_NombreUsuario { get { return "Cambio: nombre usuario ({0})."; } }
        /// <summary>
        /// Takes two arguments, while the OpenInventario text that follows takes one. Swapping them
        /// either drops the second value or throws FormatException.
        /// </summary>
        public static string CanNotCreateMovimientoStockBeforeCierreStock { get { return "Can not create movimiento stock before cierre stock ({0}, {1})."; } }
        public static string CanNotCreateMovimientoStockBeforeOpenInventario { get { return "Can not create movimiento stock before open inventario ({0})."; } }
        public static string CierreCaja_MovimientosRemesaDesc { get { return "Cierre caja: movimientos remesa desc."; } }
        public static string CompensacionMedioPago_MontoNoCoincide { get { return "Compensacion medio pago: monto no coincide."; } }
        /// <summary>
        /// In the ConfiguracionImpresoras group, only the two ID lookups, the mapeo and system
        /// impresora texts and the tipo doc printing text take one argument. The rest take none.
        /// </summary>
        public static string ConfiguracionImpresoras_Error { get { return "Configuracion impresoras: error."; } }
        public static string ConfiguracionImpresoras_Formulario_ConYSinImpRollo { get { return "Configuracion impresoras: formulario: con y sin imp rollo."; } }
        public static string ConfiguracionImpresoras_Formulario_FiscalRepetido { get { return "Configuracion impresoras: formulario: fiscal repetido."; } }
        public static string ConfiguracionImpresoras_Formulario_ImpresoraAsignadaMasUnFormulario { get { return "Configuracion impresoras: formulario: impresora asignada mas un formulario."; } }
        public static string ConfiguracionImpresoras_IDImpresoraNotFound { get { return "Configuracion impresoras: ID impresora not found ({0})."; } }
        public static string ConfiguracionImpresoras_IDTipoDocNotFound { get { return "Configuracion impresoras: ID tipo doc not found ({0})."; } }
        public static string ConfiguracionImpresoras_Impresion { get { return "Configuracion impresoras: impresion."; } }
        public static string ConfiguracionImpresoras_Imresora_ConYSinImpRollo { get { return "Configuracion impresoras: imresora: con y sin imp rollo."; } }
        public static string ConfiguracionImpresoras_Imresora_CorrelativoYNoCorrelativo { get { return "Configuracion impresoras: imresora: correlativo y no correlativo."; } }
        public static string ConfiguracionImpresoras_MapeoImpresoraNotFound { get { return "Configuracion impresoras: mapeo impresora not found ({0})."; } }
        public static string ConfiguracionImpresoras_SystemImpresoraNotFound { get { return "Configuracion impresoras: system impresora not found ({0})."; } }
        public static string ConfiguracionImpresoras_TipoDocNotConfiguredForPrinting { get { return "Configuracion impresoras: tipo doc not configured for printing ({0})."; } }
        /// <summary>
        /// Both DevTarjetaCreditoPromo texts take one argument.
        /// </summary>
        public static string DevTarjetaCreditoPromo_Observaciones { get { return "Dev tarjeta credito promo: observaciones ({0})."; } }
        public static string DevTarjetaCreditoPromo_TextoLinea { get { return "Dev tarjeta credito promo: texto linea ({0})."; } }
        /// <summary>
        /// The Dif_Remito texts for devolucion, abono and reenvio take one argument. The two
        /// rechazo texts take none.
        /// </summary>
        public static string Dif_Remito_Devolucion_Mercaderia { get { return "Dif: remito: devolucion: mercaderia ({0})."; } }
        public static string Dif_Remito_Generarcion_Abono { get { return "Dif: remito: generarcion: abono ({0})."; } }
        public static string Dif_Remito_Rechazo_Falta { get { return "Dif: remito: rechazo: falta."; } }
        public static string Dif_Remito_Rechazo_Sobrante { get { return "Dif: remito: rechazo: sobrante."; } }
        public static string Dif_Remito_Reenvio { get { return "Dif: remito: reenvio ({0})."; } }
        /// <summary>
        /// The only four-argument text. FormatWith("a", "b", "c", "d") gives "Documento manual:
        /// existe serie numero (a, b, c, d)." With three arguments, {3} throws FormatException.
        /// </summary>
        public static string DocumentoManual_ExisteSerieNumero { get { return "Documento manual: existe serie numero ({0}, {1}, {2}, {3})."; } }
        /// <summary>
        /// Both EntregaCaja texts take no arguments.
        /// </summary>
        public static string EntregaCaja_ArqueoDebeSerCierre { get { return "Entrega caja: arqueo debe ser cierre."; } }
        public static string EntregaCaja_CierreYaEntregado { get { return "Entrega caja: cierre ya entregado."; } }
        /// <summary>
        /// The three NoPermiso texts take one argument each.
        /// </summary>
        public static string Facade_NoPermiso_EntrarEmpresa { get { return "Facade: no permiso: entrar empresa ({0})."; } }
        public static string Facade_NoPermiso_EntrarGrupoComercial { get { return "Facade: no permiso: entrar grupo comercial ({0})."; } }
        public static string Facade_NoPermiso_EntrarSucursal { get { return "Facade: no permiso: entrar sucursal ({0})."; } }
        /// <summary>
        /// These two POS texts take two arguments each. The three Facade texts after them take
        /// none.
        /// </summary>
        public static string Facade_POSDeOtraSucursal { get { return "Facade: POS de otra sucursal ({0}, {1})."; } }
        public static string Facade_POSFromAnotherSucursal { get { return "Facade: POS from another sucursal ({0}, {1})."; } }
        public static string Facade_POSInvalido { get { return "Facade: POS invalido."; } }
        public static string Facade_SucursalInvalida { get { return "Facade: sucursal invalida."; } }
        public static string Facade_UsuarioInvalido { get { return "Facade: usuario invalido."; } }
        /// <summary>
        /// The FacturaSelecion, FacturacionRemitos and Facturacion limit and suspend texts have no
        /// markers.
        /// </summary>
        public static string FacturaSelecion_TipoContrDoc_TIpoFacturaSuspendida { get { return "Factura selecion: tipo contr doc: t ipo factura suspendida."; } }
        public static string FacturaSelecion_TipoContrDoc_TipoFacturaTemporal { get { return "Factura selecion: tipo contr doc: tipo factura temporal."; } }
        public static string FacturacionRemitos_ClienteOEmpresaSinTerminoPagoDef { get { return "Facturacion remitos: cliente o empresa sin termino pago def."; } }
        public static string Facturacion_LimiteEmpleadoMes_MonedaLocal { get { return "Facturacion: limite empleado mes: moneda local."; } }
        public static string Facturacion_LimiteEmpleadoMes_Unidades { get { return "Facturacion: limite empleado mes: unidades."; } }
        public static string Facturacion_SupenderManual { get { return "Facturacion: supender manual."; } }
        public static string Facturacion_SupenderWithAutorizaciones { get { return "Facturacion: supender with autorizaciones."; } }
        /// <summary>
        /// Takes two arguments. The RemitoYaFacturado and FingerPrint texts that follow take one.
        /// </summary>
        public static string FacturarRemito_ClienteSuspendido { get { return "Facturar remito: cliente suspendido ({0}, {1})."; } }
        public static string FacturarRemito_RemitoYaFacturado { get { return "Facturar remito: remito ya facturado ({0})."; } }
        public static string FingerPrint_YaRegistrada { get { return "Finger print: ya registrada ({0})."; } }
        public static string HomeGadgetWindowName { get { return "Home gadget window name."; } }
        /// <summary>
        /// Each ImportCheques text takes one argument.
        /// </summary>
        public static string ImportCheques_BancosNotFound { get { return "Import cheques: bancos not found ({0})."; } }
        public static string ImportCheques_MonedasCodesNotFound { get { return "Import cheques: monedas codes not found ({0})."; } }
        public static string ImportCheques_ProveedoresCodesNotFound { get { return "Import cheques: proveedores codes not found ({0})."; } }
        /// <summary>
        /// The ImportRemitos texts take one argument each, except DepositoNotInSucursal, which
        /// takes two, and MoreThanOneEmpresa, which takes none.
        /// </summary>
        public static string ImportRemitos_BarCodesNotFound { get { return "Import remitos: bar codes not found ({0})."; } }
        public static string ImportRemitos_DepositoNotInSucursal { get { return "Import remitos: deposito not in sucursal ({0}, {1})."; } }
        public static string ImportRemitos_DepositosCodesNotFound { get { return "Import remitos: depositos codes not found ({0})."; } }
        public static string ImportRemitos_DocumentDateNotDefined { get { return "Import remitos: document date not defined ({0})."; } }
        public static string ImportRemitos_InvalidQty { get { return "Import remitos: invalid qty ({0})."; } }
        public static string ImportRemitos_MoreThanOneEmpresa { get { return "Import remitos: more than one empresa."; } }
        public static string ImportRemitos_SucursalCodesNotFound { get { return "Import remitos: sucursal codes not found ({0})."; } }
        /// <summary>
        /// Takes two arguments. The motivo text takes one, and the reprint and ticket texts after
        /// it take none.
        /// </summary>
        public static string ImpresionDocs_DLLNotFound { get { return "Impresion docs: DLL not found ({0}, {1})."; } }
        public static string ImpresionDocs_MotivoReimpresionNotFound { get { return "Impresion docs: motivo reimpresion not found ({0})."; } }
        public static string ImpresionDocs_ReimprimirOtroPos { get { return "Impresion docs: reimprimir otro pos."; } }
        public static string Impresion_TicketCambio_FacturaSuspendida { get { return "Impresion: ticket cambio: factura suspendida."; } }
        public static string Impresion_TicketCambio_FacturaTemporal { get { return "Impresion: ticket cambio: factura temporal."; } }
        public static string Impresion_TicketCambio_ParamFOOTER_NoDefinido { get { return "Impresion: ticket cambio: param FOOTER: no definido."; } }
        public static string Impresion_TicketCambio_ParamHEADER_NoDefinido { get { return "Impresion: ticket cambio: param HEADER: no definido."; } }
        /// <summary>
        /// Takes one argument, as does the moneda code text. The remaining caja and logistica texts
        /// nearby take none.
        /// </summary>
        public static string Impuestos_ImplementacionNotFound { get { return "Impuestos: implementacion not found ({0})."; } }
        public static string LogisticaInversaUtil_AccionDiferenciaRemito { get { return "Logistica inversa util: accion diferencia remito."; } }
        public static string MonedaCodeNotFound { get { return "Moneda code not found ({0})."; } }
        public static string MovimientoCaja_CajaCerrada { get { return "Movimiento caja: caja cerrada."; } }
        /// <summary>
        /// Among the Notificacion texts, cerrado, reapertura and desasignado take one argument,
        /// UsuarioAsignado takes two, and the empty-field texts take none.
        /// </summary>
        public static string Notificacion_Cerrado { get { return "Notificacion: cerrado ({0})."; } }
        public static string Notificacion_EmptyAreaSucursal { get { return "Notificacion: empty area sucursal."; } }
        public static string Notificacion_EmptySucursal { get { return "Notificacion: empty sucursal."; } }
        public static string Notificacion_EmptyUsuario { get { return "Notificacion: empty usuario."; } }
        public static string Notificacion_Reapertura { get { return "Notificacion: reapertura ({0})."; } }
        public static string Notificacion_UsuarioAsignado { get { return "Notificacion: usuario asignado ({0}, {1})."; } }
        public static string Notificacion_UsuarioDesasignado { get { return "Notificacion: usuario desasignado ({0})."; } }
        /// <summary>
        /// In the Notificaciones pairs, each _Mensaje takes two or three arguments and each _Titulo
        /// takes one, except the PedidoConfirmado title. For example,
        /// AUDITORIA_HOLD_Titulo.FormatWith("X") gives "Notificaciones: AUDITORIA: HOLD: titulo
        /// (X)."
        /// </summary>
        public static string Notificaciones_AUDITORIA_HOLD_Mensaje { get { return "Notificaciones: AUDITORIA: HOLD: mensaje ({0}, {1}, {2})."; } }
        public static string Notificaciones_AUDITORIA_HOLD_Titulo { get { return "Notificaciones: AUDITORIA: HOLD: titulo ({0})."; } }
        public static string Notificaciones_AperturaCierreCajaConDiferencias_Mensaje { get { return "Notificaciones: apertura cierre caja con diferencias: mensaje ({0}, {1}, {2})."; } }
        public static string Notificaciones_AperturaCierreCajaConDiferencias_Titulo { get { return "Notificaciones: apertura cierre caja con diferencias: titulo ({0})."; } }
        public static string Notificaciones_Entregar_Remito_Mensaje { get { return "Notificaciones: entregar: remito: mensaje ({0}, {1}, {2})."; } }
        public static string Notificaciones_Entregar_Remito_Titulo { get { return "Notificaciones: entregar: remito: titulo ({0})."; } }
        public static string Notificaciones_EnviarRemito_Mensaje { get { return "Notificaciones: enviar remito: mensaje ({0}, {1})."; } }
        public static string Notificaciones_EnviarRemito_Titulo { get { return "Notificaciones: enviar remito: titulo ({0})."; } }
        public static string Notificaciones_PedidoCancelado_Mensaje { get { return "Notificaciones: pedido cancelado: mensaje ({0}, {1})."; } }
        public static string Notificaciones_PedidoCancelado_Titulo { get { return "Notificaciones: pedido cancelado: titulo ({0})."; } }
        public static string Notificaciones_PedidoConfirmado_Mensaje { get { return "Notificaciones: pedido confirmado: mensaje ({0}, {1})."; } }
        /// <summary>
        /// Takes two arguments, unlike the other titles in this block.
        /// </summary>
        public static string Notificaciones_PedidoConfirmado_Titulo { get { return "Notificaciones: pedido confirmado: titulo ({0}, {1})."; } }
        public static string Notificaciones_RemitoConfirmado_Destino_Mensaje { get { return "Notificaciones: remito confirmado: destino: mensaje ({0}, {1}, {2})."; } }
        public static string Notificaciones_RemitoConfirmado_Destino_Titulo { get { return "Notificaciones: remito confirmado: destino: titulo ({0})."; } }
        /// <summary>
        /// The RemitoRecepcionado group has two titles, info and resolver, each taking one
        /// argument, around a message that takes three.
        /// </summary>
        public static string Notificaciones_RemitoRecepcionado_ConDifs_Info_Titulo { get { return "Notificaciones: remito recepcionado: con difs: info: titulo ({0})."; } }
        public static string Notificaciones_RemitoRecepcionado_ConDifs_Mensaje { get { return "Notificaciones: remito recepcionado: con difs: mensaje ({0}, {1}, {2})."; } }
        public static string Notificaciones_RemitoRecepcionado_ConDifs_Resolver_Titulo { get { return "Notificaciones: remito recepcionado: con difs: resolver: titulo ({0})."; } }
        public static string Notificaciones_RemitoRecepcionar_Mensaje { get { return "Notificaciones: remito recepcionar: mensaje ({0}, {1}, {2})."; } }
        public static string Notificaciones_RemitoRecepcionar_Titulo { get { return "Notificaciones: remito recepcionar: titulo ({0})."; } }
        /// <summary>
        /// Both Orden texts take two arguments.
        /// </summary>
        public static string Orden_YaExisteNumeroOrden { get { return "Orden: ya existe numero orden ({0}, {1})."; } }
        public static string Orden_YaExisteNumeroRemitoIngreso { get { return "Orden: ya existe numero remito ingreso ({0}, {1})."; } }
        /// <summary>
        /// Each Pedido state text takes one argument, except CrearRemito, which takes two.
        /// </summary>
        public static string Pedido_AbrirPedido_InvalidEstado { get { return "Pedido: abrir pedido: invalid estado ({0})."; } }
        public static string Pedido_AceptarPedido_InvalidEstado { get { return "Pedido: aceptar pedido: invalid estado ({0})."; } }
        public static string Pedido_CerrarPedido_InvalidEstado { get { return "Pedido: cerrar pedido: invalid estado ({0})."; } }
        public static string Pedido_Confirmacion_InvalidEstado { get { return "Pedido: confirmacion: invalid estado ({0})."; } }
        /// <summary>
        /// Takes two arguments. Formatting it with a single argument throws FormatException on {1}.
        /// </summary>
        public static string Pedido_CrearRemito_InvalidEstado { get { return "Pedido: crear remito: invalid estado ({0}, {1})."; } }
        public static string Pedido_DesconfirmarPedido_InvalidEstado { get { return "Pedido: desconfirmar pedido: invalid estado ({0})."; } }
        public static string Pedido_Reactivacion_InvalidEstado { get { return "Pedido: reactivacion: invalid estado ({0})."; } }
        /// <summary>
        /// A finished Spanish phrase with no marker. It does not follow the "Area: detail." shape
        /// of the texts around it.
        /// </summary>
        public static string PromocionFinanciera_NuevaPromocion { get { return "Nueva promoción"; } }
        public static string ReimprecionDocumento_CajaCerrada { get { return "Reimprecion documento: caja cerrada."; } }
        public static string ReimprecionDocumento_FacturaDeOtraApertura { get { return "Reimprecion documento: factura de otra apertura ({0})."; } }
        /// <summary>
        /// Among the Remito texts, the state checks take one argument, the recepcion ubicacion text
        /// takes two, and the confirmation and empty-date texts take none.
        /// </summary>
        public static string Remito_Confirmacion_RemitoAlreadyConfmirado { get { return "Remito: confirmacion: remito already confmirado."; } }
        public static string Remito_DesconfirmarRemito_InvalidEstado { get { return "Remito: desconfirmar remito: invalid estado ({0})."; } }
        public static string Remito_Entrega_InvalidEstado { get { return "Remito: entrega: invalid estado ({0})."; } }
        public static string Remito_Envio_FechaArriboEmpty { get { return "Remito: envio: fecha arribo empty."; } }
        public static string Remito_Envio_FechaEnvioEmpty { get { return "Remito: envio: fecha envio empty."; } }
        public static string Remito_Envio_InvalidEstado { get { return "Remito: envio: invalid estado ({0})."; } }
        public static string Remito_Recepcion_InvalidEstado { get { return "Remito: recepcion: invalid estado ({0})."; } }
        public static string Remito_Recepcion_UbicacionNoPerteneceADeposito { get { return "Remito: recepcion: ubicacion no pertenece a deposito ({0}, {1})."; } }
        public static string Remito_ResolucionDiferencias_InvalidEstado { get { return "Remito: resolucion diferencias: invalid estado ({0})."; } }
        /// <summary>
        /// The rollback texts take no argument, except SucursalOrigenNoCoincide, which takes one.
        /// </summary>
        public static string RollBackFactura_SoloManualesONoImpresas { get { return "Roll back factura: solo manuales o no impresas."; } }
        public static string RollbackFactura_BorrarFacturaDeOtraCaja { get { return "Rollback factura: borrar factura de otra caja."; } }
        public static string RollbackFactura_ValeAutogeneradoUtilizado { get { return "Rollback factura: vale autogenerado utilizado."; } }
        public static string RollbackFactura_ValeVendidoUtilizado { get { return "Rollback factura: vale vendido utilizado."; } }
        public static string RollbackRemito_Impreso_EstadoRecepcionado { get { return "Rollback remito: impreso: estado recepcionado."; } }
        public static string RollbackRemito_Sales_Manual_EstadoRecepcionado { get { return "Rollback remito: sales: manual: estado recepcionado."; } }
        public static string RollbackRemito_SucursalOrigenNoCoincide { get { return "Rollback remito: sucursal origen no coincide ({0})."; } }
        /// <summary>
        /// A finished Spanish sentence with no marker, so it can be shown without formatting.
        /// </summary>
        public static string SKUEmpresa_AlreadyHasCodigoInterno { get { return "El artículo ya tiene un código interno asignado."; } }
        /// <summary>
        /// Takes one argument. The FechaRecepcionReal text after it takes none.
        /// </summary>
        public static string SaveOrdenEntrega_FechaEstimadaEntregaMenorQueFechaDoc { get { return "Save orden entrega: fecha estimada entrega menor que fecha doc ({0})."; } }
        public static string SaveOrdenEntrega_FechaRecepcionRealEmpty { get { return "Save orden entrega: fecha recepcion real empty."; } }
        /// <summary>
        /// Only FuncionNombreNotFound takes an argument. The two logged-context texts take none.
        /// </summary>
        public static string Seguridad_FuncionNombreNotFound { get { return "Seguridad: funcion nombre not found ({0})."; } }
        public static string Seguridad_GetListaPreciosRequiresLoggedEmpresa { get { return "Seguridad: get lista precios requires logged empresa."; } }
        public static string Seguridad_OperationRequiresLoggedSucursal { get { return "Seguridad: operation requires logged sucursal."; } }
        /// <summary>
        /// Takes one argument; it is the last template in this class.
        /// </summary>
        public static string TomaInventario_InventarioNoFinalizadoParaDeposito { get { return "Toma inventario: inventario no finalizado para deposito ({0})."; } }
    }
}
