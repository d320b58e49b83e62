/*
 * Holds the user-facing message texts of the branch business code as constants. DocumentoMgr and
 * FacturacionMgr pass several of them unchanged into a BusinessException. The entries containing
 * {0} are format templates, so their placeholder has to be filled before they are shown.
 */
namespace MileLio.Branch.BL
{
    /// <summary>
    /// Textos que la fachada de sucursal muestra al usuario.
    /// </summary>
    internal static class Literales
    {
        internal const string Branch_BranchFacade_LOS_SIGUIENTES_CLIENTES_NO_TIENEN_UN_TCONFIG = "Los siguientes clientes no tienen un término de pago configurado:";
        internal const string Branch_BranchFacade_NO_ESTA_CONFIGURADO_LA_EMISION_FACTURAS_BRANCH = "No está configurada la emisión de facturas de remitos enviados a sucursales. Remitos:";
        /// <summary>
        /// {0} takes the document type that has no report printing set up for this POS.
        /// </summary>
        internal const string Branch_BranchFacade_DOCUMENTO_REPORT_NOT_SET = "El tipo de documento {0} no tiene configurada la impresión por reporte en este POS.";
        internal const string Facturacion_Manual_SinSerieNumero = "La factura manual debe tener serie y número.";
        internal const string Facturacion_DepositoVentasNoConfigurado = "La sucursal no tiene configurado el depósito de ventas.";
        /// <summary>
        /// ExtornarMovimientoCaja raises this when the cash movement is already marked Extornado,
        /// so a second reversal cannot be recorded.
        /// </summary>
        internal const string MovimientoCaja_YaExtornado = "El movimiento de caja ya fue extornado.";
        internal const string PasajeCalidad_SKUDestinoInexistente = "No existe el SKU de la calidad destino; debe crearse en la casa central.";
        /// <summary>
        /// CreateVale raises this for amounts of zero or less, before it reads anything.
        /// </summary>
        internal const string Vale_MontoInvalido = "El monto del vale debe ser mayor que cero.";
        internal const string Vale_SinCliente = "La factura no tiene cliente para el vale.";
        internal const string Replicacion_SinSuscripcion = "La base de la sucursal no tiene suscripciones de replicación con la casa central.";
        internal const string Replicacion_InstaladorCFENoEncontrado = "No se encontró el instalador de CFE: {0}";
        internal const string Replicacion_ErrorCFE = "El instalador de CFE terminó con error ({0}).";
        /// <summary>
        /// ExtornarMovimientoCaja raises this only when the user asks to reverse a non-manual
        /// movement; system reversals skip the check.
        /// </summary>
        internal const string MovimientoCaja_ExtornoSoloManuales = "Solo se pueden extornar movimientos de caja manuales.";
    }
}
