/*
 * Authorizes card payments by exchanging small XML messages with a financial switch over HTTP. The
 * constructor requires the Empresa, Sucursal and Caja codes and builds two lookup tables, one for
 * currency codes and one for card codes, from the configured mappings. InitComponent turns the
 * configured address into the switch URL. Every request goes through Enviar, which stamps the
 * three codes on the message, posts it and parses the reply. DoQuery asks for authorization,
 * ConfirmTransaction confirms using the ticket from an approved query, and DoCloseOfTransactions
 * sends the closing message; replies are read attribute by attribute through Attr.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Text;
using System.Xml.Linq;
using MileLio.Commons.CreditValidations;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Exceptions.CreditValidation;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;

namespace MileLio.CreditValidation.MOC
{
    ///<summary>
    ///Validacion financiera MOC: las transacciones con tarjeta se autorizan en el switch financiero
    ///(parametro SERVER_SWITCH_FINANCIERO), que recibe y responde mensajes XML por HTTP.
    ///</summary>
    public class MOCCreditValidator : CreditValidator
    {
        public const string Code = "VALIDADOR_TX_CREDITO_MOC";

        private CreditValidatorConfig creditConfig;
        private string urlSwitch;

        public Dictionary<string, string> MapeoMonedasKey { get; set; }
        public Dictionary<string, string> MapeoTarjetasCreditoKey { get; set; }

        public MOCCreditValidator(CreditValidatorConfig config) : base(config)
        {
            // All three codes are mandatory because Enviar writes them into every message; a value
            // made only of whitespace counts as missing.
            if (StringUtils.IsNullOrWhiteSpace(config.Empresa))
                throw new BusinessException("No está configurado el código de validación T.C. para la Empresa. Comuníquese con el administrador del sistema", ExceptionType.Warning);
            if (StringUtils.IsNullOrWhiteSpace(config.Sucursal))
                throw new BusinessException("No está configurado el código de validación T.C. para la Sucursal. Comuníquese con el administrador del sistema", ExceptionType.Warning);
            if (StringUtils.IsNullOrWhiteSpace(config.Caja))
                throw new BusinessException("No está configurado el código de validación T.C. para la Caja. Comuníquese con el administrador del sistema", ExceptionType.Warning);
            // This assignment must come before GenerateMapping, which reads ListaMapeos from
            // creditConfig.
            creditConfig = config;
            GenerateMapping();
        }

        protected override void GenerateMapping()
        {
            // The tables are rebuilt from scratch, so a repeated call drops old entries. When
            // there are no mappings both tables stay empty, and every later Convert call then
            // throws.
            MapeoMonedasKey = new Dictionary<string, string>();
            MapeoTarjetasCreditoKey = new Dictionary<string, string>();
            if (creditConfig.ListaMapeos == null)
                return;
            foreach (IMapeoCodigosSistema mapeo in creditConfig.ListaMapeos)
            {
                // Keys are trimmed and upper-cased, matching how Convert normalizes its lookup, so
                // " visa " is stored under "VISA" and found for "Visa". If two mappings share a
                // code, the later one wins.
                string codigoMileLio = StringUtils.TrimOrEmpty(mapeo.CodigoMileLio).ToUpper();
                if (StringUtils.IsNullOrWhiteSpace(codigoMileLio))
                    continue;
                // Mappings for any other entity type are ignored.
                if (mapeo.Entidad == MapeCodigosSistemaTipoEntidad.TARJETA_CREDITO)
                    MapeoTarjetasCreditoKey[codigoMileLio] = StringUtils.TrimOrEmpty(mapeo.CodigoExterno);
                if (mapeo.Entidad == MapeCodigosSistemaTipoEntidad.Moneda)
                    MapeoMonedasKey[codigoMileLio] = StringUtils.TrimOrEmpty(mapeo.CodigoExterno);
            }
        }

        /// <summary>
        /// que names the kind of code for the error message, and the value "Tarjeta" also selects
        /// the card-specific exception type.
        /// </summary>
        private static string Convert(Dictionary<string, string> mapeo, string codigo, string que)
        {
            codigo = StringUtils.TrimOrEmpty(codigo).ToUpper();
            if (mapeo.ContainsKey(codigo))
                return mapeo[codigo];
            if (que == "Tarjeta")
                throw new TarjetaCreditoNotFoundException("Código de Tarjeta:" + codigo + " en MileLio no definido en MOC.");
            throw new CreditValidationException(que + " " + codigo + " no definida en MOC.");
        }

        protected override void InitComponent(CreditValidatorConfig config)
        {
            if (StringUtils.IsNullOrWhiteSpace(config.DireccionIPServidorCentral))
                throw new BusinessException("No está configurada la dirección del switch financiero. Comuníquese con el administrador del sistema", ExceptionType.Warning);
            string dir = config.DireccionIPServidorCentral.Trim();
            urlSwitch = dir.StartsWith("http", StringComparison.OrdinalIgnoreCase) ? dir : "http://" + dir + "/";
        }

        protected override void ReleaseComponent()
        {
        }

        /// <summary>
        /// Envia el mensaje al switch y devuelve su respuesta.
        /// </summary>
        private XElement Enviar(XElement mensaje)
        {
            // SetAttributeValue overwrites any existing attribute of the same name, so the
            // caller's element is changed in place.
            mensaje.SetAttributeValue("Empresa", creditConfig.Empresa);
            mensaje.SetAttributeValue("Sucursal", creditConfig.Sucursal);
            mensaje.SetAttributeValue("Caja", creditConfig.Caja);
            try
            {
                using (var client = new WebClient())
                {
                    client.Encoding = Encoding.UTF8;
                    client.Headers[HttpRequestHeader.ContentType] = "text/xml; charset=utf-8";
                    // The reply body must be a single XML element. Only WebException is translated
                    // below, so a reply that fails to parse propagates its own exception.
                    return XElement.Parse(client.UploadString(urlSwitch, mensaje.ToString()));
                }
            }
            catch (WebException e)
            {
                throw new CreditValidationException("No se pudo comunicar con el switch financiero " + urlSwitch + Environment.NewLine + "Información Adicional:" + e.Message);
            }
        }

        private static string Attr(XElement e, string nombre)
        {
            XAttribute a = e.Attribute(nombre);
            // A missing attribute yields null, so checks such as == "true" treat its absence as a
            // negative answer.
            return a == null ? null : a.Value;
        }

        public override string DoCloseOfTransactions()
        {
            // The result is the switch's Mensaje text, or null if the reply has none.
            return Attr(Enviar(new XElement("Cierre")), "Mensaje");
        }

        public override CreditValidatorResult ReadCard()
        {
            throw new CreditValidationException("La validación MOC no lee tarjetas fuera de una transacción.");
        }

        ///<summary>
        ///Pide al switch la autorizacion de la compra, su anulacion o la devolucion (estas dos sobre la transaccion NroDocOriginal).
        ///</summary>
        public override CreditValidatorResult DoQuery(CreditValidatorParams CreditValidatorParams, bool editable = false)
        {
            // Any operation other than Compra refers to an earlier transaction, so it needs
            // NroDocOriginal.
            if (CreditValidatorParams.Operacion != CreditValidatorParams.TipoOperacion.Compra && string.IsNullOrEmpty(CreditValidatorParams.NroDocOriginal))
                throw new CreditValidationException("No se ha ingresado el Numero de Documento");

            // Math.Round on a decimal uses round-half-to-even, so 10.125 becomes 10.12 and 10.135
            // becomes 10.14. The invariant culture always writes "." as the decimal separator. The
            // same rounded value is returned in result.Monto.
            decimal monto = Math.Round(CreditValidatorParams.Monto, 2);
            // The codes are converted while the message is built, so an unmapped currency or card
            // throws before anything is sent.
            XElement respuesta = Enviar(new XElement("Transaccion",
                new XAttribute("Operacion", CreditValidatorParams.Operacion.ToString()),
                new XAttribute("Monto", monto.ToString(CultureInfo.InvariantCulture)),
                new XAttribute("Moneda", Convert(MapeoMonedasKey, CreditValidatorParams.MileLioMonedaCode, "Moneda")),
                new XAttribute("Tarjeta", Convert(MapeoTarjetasCreditoKey, CreditValidatorParams.TarjetaCod, "Tarjeta")),
                new XAttribute("Cuotas", CreditValidatorParams.Cuotas),
                new XAttribute("Documento", CreditValidatorParams.NroDGI ?? ""),
                new XAttribute("DocumentoOriginal", CreditValidatorParams.NroDocOriginal ?? "")));

            var result = new CreditValidatorResult();
            // The match is exact and case-sensitive, so "True" or a missing attribute means
            // declined. A declined result carries only Aprobado and Respuesta.
            result.Aprobado = Attr(respuesta, "Aprobado") == "true";
            result.Respuesta = Attr(respuesta, "Mensaje");
            if (!result.Aprobado)
                return result;

            int lote;
            // TryParse leaves lote at 0 when Lote is missing or not numeric.
            int.TryParse(Attr(respuesta, "Lote"), out lote);
            result.NroAutorizacion = Attr(respuesta, "Autorizacion");
            result.NroTicket = Attr(respuesta, "Ticket");
            result.Lote = lote;
            result.IDTerminal = Attr(respuesta, "Terminal");
            result.CodComercio = Attr(respuesta, "Comercio");
            // The card code is normalized the same way as the mapping keys, while the currency
            // code is kept exactly as received.
            result.MileLioTarjetaCode = StringUtils.TrimOrEmpty(CreditValidatorParams.TarjetaCod).ToUpper();
            result.MileLioMonedaCode = CreditValidatorParams.MileLioMonedaCode;
            result.Operacion = (int)CreditValidatorParams.Operacion;
            result.Cuotas = CreditValidatorParams.Cuotas;
            result.Monto = monto;
            result.NroDocOriginal = CreditValidatorParams.NroDocOriginal;
            return result;
        }

        ///<summary>
        ///Confirma en el switch la transaccion aprobada, con el numero del documento que la paga.
        ///</summary>
        public override bool ConfirmTransaction(string documentNumber, CreditValidatorResult queryResult)
        {
            // The ticket comes from the result of an approved DoQuery. A null ticket or document
            // number is sent as an empty string.
            XElement respuesta = Enviar(new XElement("Confirmacion",
                new XAttribute("Ticket", queryResult.NroTicket ?? ""),
                new XAttribute("Documento", documentNumber ?? "")));
            // The switch's message is written into the caller's result object.
            queryResult.Respuesta = Attr(respuesta, "Mensaje");
            return Attr(respuesta, "Aprobado") == "true";
        }

        /// <summary>
        /// El comprobante de la transaccion lo imprime MileLio (voucher de tarjeta), no el switch.
        /// </summary>
        public override bool PrintTransaction()
        {
            return false;
        }

        public static CreditValidatorBehaviour GetCreditValidatorBehaviour()
        {
            // ImplementsReadCard being false matches ReadCard always throwing, and
            // AutomaticSelfPrintTransactions being false matches PrintTransaction returning false.
            var result = new CreditValidatorBehaviour();
            result.AllowReprintAnyTransaction = true;
            result.AutomaticSelfPrintTransactions = false;
            result.HasOwnGUI = false;
            result.ImplementsReadCard = false;
            result.RequiresPOSCode = true;
            return result;
        }
    }
}
