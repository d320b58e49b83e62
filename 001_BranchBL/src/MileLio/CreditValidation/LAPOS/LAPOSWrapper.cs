/*
 * Drives a LAPOS card terminal through the vpiCSharpWrapper library behind the CreditValidator
 * contract. The constructor keeps the configuration and builds a map from MileLio card codes to
 * terminal issuer codes. InitComponent opens the serial connection and tests it, and
 * ReleaseComponent disposes it. DoQuery, DoCloseOfTransactions and PrintTransaction all
 * dereference the terminal, so InitComponent must have run first. DoQuery turns a card code into
 * an issuer, runs a purchase, void or refund, and copies the terminal's answer into a
 * CreditValidatorResult. The Ingenico and Verifone subclasses only pass the configuration to this
 * class.
 */
using System;
using System.Collections.Generic;
using MileLio.Commons.CreditValidations;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Exceptions.CreditValidation;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;
using vpiCSharpWrapper;

namespace MileLio.CreditValidation.LAPOS
{
    ///<summary>
    ///Validacion de tarjetas con el terminal LAPOS (VPI), conectado por puerto serie al POS.
    ///El terminal lee la tarjeta, autoriza con su host e imprime el comprobante en cada operacion.
    ///</summary>
    public abstract class LAPOSWrapperGeneric : CreditValidator
    {
        /// <summary>
        /// Null until InitComponent succeeds, and null again after ReleaseComponent.
        /// </summary>
        private VPIDisposableWrapper terminal;
        /// <summary>
        /// Supplies the mapping list, the print flag and the merchant data sent with each
        /// operation.
        /// </summary>
        private CreditValidatorConfig creditConfig;

        /// <summary>
        /// Keys are trimmed, upper-cased MileLio codes and values are trimmed terminal codes, so
        /// lookups must normalize the same way.
        /// </summary>
        public Dictionary<string, string> MapeoTarjetasCreditoKey { get; set; }

        protected LAPOSWrapperGeneric(CreditValidatorConfig config) : base(config)
        {
            creditConfig = config;
            GenerateMapping();
        }

        /// <summary>
        /// Used with 8 data bits, no parity and 1 stop bit in InitComponent.
        /// </summary>
        private const ushort VELOCIDAD_PUERTO = 19200;

        ///<summary>
        ///Mapeo entre los codigos de tarjeta de MileLio y los codigos de emisor del terminal.
        ///</summary>
        protected override void GenerateMapping()
        {
            MapeoTarjetasCreditoKey = new Dictionary<string, string>();
            // With no mapping list the map stays empty, so every later DoQuery fails in
            // ConvertFromCodTarjetaMilelio.
            if (creditConfig.ListaMapeos == null)
                return;
            foreach (IMapeoCodigosSistema mapeo in creditConfig.ListaMapeos)
            {
                // Only card entries with a non-blank code are kept, so " visa " is stored as
                // "VISA". Because the indexer overwrites, a repeated code keeps its last external
                // value.
                string codigoMileLio = StringUtils.TrimOrEmpty(mapeo.CodigoMileLio).ToUpper();
                if (mapeo.Entidad == MapeCodigosSistemaTipoEntidad.TARJETA_CREDITO && !StringUtils.IsNullOrWhiteSpace(codigoMileLio))
                    MapeoTarjetasCreditoKey[codigoMileLio] = StringUtils.TrimOrEmpty(mapeo.CodigoExterno);
            }
        }

        private string ConvertFromCodTarjetaMilelio(string codTarjetaMilelio)
        {
            // Normalizes the same way as GenerateMapping, so "visa " finds the "VISA" entry. An
            // unmapped code throws instead of returning a blank issuer.
            codTarjetaMilelio = StringUtils.TrimOrEmpty(codTarjetaMilelio).ToUpper();
            if (MapeoTarjetasCreditoKey.ContainsKey(codTarjetaMilelio))
                return MapeoTarjetasCreditoKey[codTarjetaMilelio];
            throw new TarjetaCreditoNotFoundException("Código de Tarjeta:" + codTarjetaMilelio + " en MileLio no definido en LAPOS.");
        }

        protected override void InitComponent(CreditValidatorConfig config)
        {
            // A blank port is rejected before anything is opened.
            if (StringUtils.IsNullOrWhiteSpace(config.RutaArchivoConexion))
                throw new BusinessException("No está configurado el puerto del terminal LAPOS. Comuníquese con el administrador del sistema", ExceptionType.Warning);

            terminal = new VPIDisposableWrapper(config.RutaArchivoConexion.Trim(), VELOCIDAD_PUERTO, 8, 'N', 1);
            vpiFunctions.vpiReturn rc = terminal.Instance.TestConnectionWrapper();
            // On a failed test the wrapper is disposed before throwing, so the port is not left
            // open.
            if (rc != vpiFunctions.vpiReturn.VPI_OK)
            {
                terminal.Dispose();
                throw new CreditValidationException("No se pudo conectar con el terminal LAPOS en " + config.RutaArchivoConexion + " (" + rc + ").");
            }
        }

        protected override void ReleaseComponent()
        {
            if (terminal != null)
                terminal.Dispose();
            terminal = null;
        }

        /// <summary>
        /// Cierra el lote del terminal (y lo imprime si se imprimen las transacciones).
        /// </summary>
        public override string DoCloseOfTransactions()
        {
            // A rejected close returns a message instead of throwing, and nothing is printed.
            vpiFunctions.vpiReturn rc = terminal.Instance.BatchCloseWrapper();
            if (rc != vpiFunctions.vpiReturn.VPI_OK)
                return "Cierre de lote rechazado: " + rc;
            if (creditConfig.ImrimirTransaccion)
                terminal.Instance.PrintBatchCloseWrapper();
            return "Cierre de lote realizado";
        }

        /// <summary>
        /// El terminal lee la tarjeta dentro de cada operacion: no hay lectura previa.
        /// </summary>
        public override CreditValidatorResult ReadCard()
        {
            // Always throws; GetCreditValidatorBehaviour reports ImplementsReadCard as false.
            throw new CreditValidationException("El terminal LAPOS lee la tarjeta al realizar la operación.");
        }

        ///<summary>
        ///Realiza la compra, su anulacion (reverso del ticket NroDocOriginal) o la devolucion en el terminal.
        ///</summary>
        public override CreditValidatorResult DoQuery(CreditValidatorParams CreditValidatorParams, bool editable = false)
        {
            string emisor = ConvertFromCodTarjetaMilelio(CreditValidatorParams.TarjetaCod);
            // At least one installment is sent, so 0 becomes 1 with plan "0", and 3 gives plan
            // "1".
            short cuotas = (short)Math.Max(CreditValidatorParams.Cuotas, 1);
            string plan = cuotas > 1 ? "1" : "0";
            // Math.Round on a decimal rounds half to even: 10.005 becomes 10.00 and 10.015 becomes
            // 10.02.
            decimal monto = Math.Round(CreditValidatorParams.Monto, 2);

            // A void or refund needs the original ticket; only a purchase can go without it.
            if (CreditValidatorParams.Operacion != CreditValidatorParams.TipoOperacion.Compra && string.IsNullOrEmpty(CreditValidatorParams.NroDocOriginal))
                throw new CreditValidationException("No se ha ingresado el Numero de Documento");

            Tuple<vpiFunctions.vpiReturn, vpiFunctions.vpiTrxOut_t> trx;
            switch (CreditValidatorParams.Operacion)
            {
                // A void sends only the original ticket, the issuer and the merchant data, with no
                // amount.
                case CreditValidatorParams.TipoOperacion.Reverso:
                    trx = terminal.Instance.VoidWrapper(CreditValidatorParams.NroDocOriginal, emisor, creditConfig.NombreComercio, creditConfig.NroRegistroImpositivo);
                    break;
                case CreditValidatorParams.TipoOperacion.Devolucion:
                    trx = terminal.Instance.RefundWrapper(monto, CreditValidatorParams.NroDGI, cuotas, emisor, plan, creditConfig.Sucursal,
                        creditConfig.NombreComercio, creditConfig.NroRegistroImpositivo, true, CreditValidatorParams.NroDocOriginal, DateTime.Today);
                    break;
                // Compra and any other operation value both end up as a purchase.
                default:
                    trx = terminal.Instance.PurchaseWrapper(monto, CreditValidatorParams.NroDGI, cuotas, emisor, plan, 0m, creditConfig.Sucursal,
                        creditConfig.NombreComercio, creditConfig.NroRegistroImpositivo, true);
                    break;
            }

            vpiFunctions.vpiTrxOut_t salida = trx.Item2;
            var result = new CreditValidatorResult();
            // Approval needs both a VPI_OK call and host response code "00". An OK call with
            // another host code counts as rejected.
            result.Aprobado = trx.Item1 == vpiFunctions.vpiReturn.VPI_OK && StringUtils.TrimOrEmpty(salida.hostRespCode) == "00";
            if (!result.Aprobado)
            {
                // The host message is shown when the terminal answered; otherwise the terminal's
                // return code is shown.
                result.Respuesta = trx.Item1 == vpiFunctions.vpiReturn.VPI_OK ? StringUtils.TrimOrEmpty(salida.hostMessage) : "Transacción rechazada por el terminal: " + trx.Item1;
                return result;
            }

            int lote;
            // An unparseable batch number leaves the batch number at 0.
            int.TryParse(StringUtils.TrimOrEmpty(salida.batchNumber), out lote);
            result.NroAutorizacion = StringUtils.TrimOrEmpty(salida.authCode);
            result.NroTicket = StringUtils.TrimOrEmpty(salida.ticketNumber);
            result.Lote = lote;
            result.IDTerminal = StringUtils.TrimOrEmpty(salida.terminalID);
            result.CodComercio = creditConfig.Sucursal;
            result.TitularTarjeta = StringUtils.TrimOrEmpty(salida.customerName);
            result.TarjetaBin = StringUtils.TrimOrEmpty(salida.panFirst6);
            // Masks the middle digits, for example "450799******1234".
            result.NroTarjeta = result.TarjetaBin + "******" + StringUtils.TrimOrEmpty(salida.panLast4);
            result.MileLioTarjetaCode = StringUtils.TrimOrEmpty(CreditValidatorParams.TarjetaCod).ToUpper();
            result.MileLioMonedaCode = CreditValidatorParams.MileLioMonedaCode;
            result.Operacion = (int)CreditValidatorParams.Operacion;
            result.Cuotas = cuotas;
            result.Monto = monto;
            result.NroDocOriginal = CreditValidatorParams.NroDocOriginal;
            result.Respuesta = StringUtils.TrimOrEmpty(salida.hostMessage) + " Autorización " + result.NroAutorizacion + " Ticket " + result.NroTicket;
            return result;
        }

        /// <summary>
        /// En el terminal la operacion aprobada ya es definitiva: se confirma si fue aprobada.
        /// </summary>
        public override bool ConfirmTransaction(string documentNumber, CreditValidatorResult queryResult)
        {
            // Nothing is sent to the terminal here; a null result counts as not confirmed.
            return queryResult != null && queryResult.Aprobado;
        }

        public override bool PrintTransaction()
        {
            return terminal.Instance.PrintTicketWrapper() == vpiFunctions.vpiReturn.VPI_OK;
        }

        /// <summary>
        /// These flags tell callers that the terminal has its own screen and prints its own
        /// receipts, and that it cannot reprint an arbitrary transaction.
        /// </summary>
        public static CreditValidatorBehaviour GetCreditValidatorBehaviour()
        {
            var result = new CreditValidatorBehaviour();
            result.AllowReprintAnyTransaction = false;
            result.AutomaticSelfPrintTransactions = true;
            result.HasOwnGUI = true;
            result.ImplementsReadCard = false;
            result.RequiresPOSCode = false;
            return result;
        }
    }

    ///<summary>
    ///Terminal LAPOS Ingenico.
    ///</summary>
    public class LAPOSWrapperIngenico : LAPOSWrapperGeneric
    {
        /// <summary>
        /// Uses the generic code unchanged.
        /// </summary>
        public LAPOSWrapperIngenico(CreditValidatorConfig config) : base(config)
        {
        }
    }

    ///<summary>
    ///Terminal LAPOS Verifone.
    ///</summary>
    public class LAPOSWrapperVerifone : LAPOSWrapperGeneric
    {
        /// <summary>
        /// Uses the generic code unchanged.
        /// </summary>
        public LAPOSWrapperVerifone(CreditValidatorConfig config) : base(config)
        {
        }
    }
}
