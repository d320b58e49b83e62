/*
 * Wraps a TransAct card-payment component behind the CreditValidator base class. The constructor
 * checks the company, branch and till codes, then builds two-way lookup tables between the
 * system's card and currency codes and the component's numeric IDs. InitComponent creates and
 * configures the one component instance that ReadCard, DoQuery, ConfirmTransaction,
 * PrintTransaction and DoCloseOfTransactions all use, and ReleaseComponent frees it, so those
 * calls need InitComponent to have run first. DoQuery turns system codes into component IDs, runs
 * the sale or cancellation and turns the returned IDs back into a CreditValidatorResult. DoQuery
 * and ConfirmTransaction build a text trace with card data masked and append it to a daily log
 * file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using MileLio.Commons.CreditValidations;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Exceptions.CreditValidation;
using MileLio.Commons.Utils;
using MileLio.Common.Utils;

namespace MileLio.CreditValidation.TransAct
{
    #region documentacion
    ///<summary>
    ///Modulo para administrar la libreria ISOTransAct para manejar las tarjetas
    ///de credito, débitos y medios electrónicos de pago.
    ///</summary>
    #endregion
    public class TransActWrapper : CreditValidator
    {
        #region Locales
        /// <summary>
        /// Component instance shared by every operation; it is created in InitComponent and set to
        /// null in ReleaseComponent, so calls made outside that window fail on a null reference.
        /// </summary>
        private TransActLibVS2010.TransActLIB ISOTransAct;
        /// <summary>
        /// Kept from the constructor so that GenerateMapping can read ListaMapeos.
        /// </summary>
        private CreditValidatorConfig creditConfig;

        /// <summary>
        /// Key maps an upper-cased system currency code to the component's code as text; Value is
        /// the reverse lookup, keyed by the component's code.
        /// </summary>
        public Dictionary<string, string> MapeoMonedasKey { get; set; }
        public Dictionary<string, string> MapeoMonedasValue { get; set; }

        /// <summary>
        /// Same pair for cards; a debit card's component code carries the suffix "(D)", e.g.
        /// "5(D)", which keeps it apart from credit card 5 in the Value lookup.
        /// </summary>
        public Dictionary<string, string> MapeoTarjetasCreditoValue { get; set; }
        public Dictionary<string, string> MapeoTarjetasCreditoKey { get; set; }
        #endregion

        /// <summary>
        /// Each of the three codes must hold text other than whitespace; the first one missing
        /// raises a Warning BusinessException before any mapping is built.
        /// </summary>
        public TransActWrapper(CreditValidatorConfig config) : base(config)
        {
            if (StringUtils.IsNullOrWhiteSpace(config.Empresa))
                throw new BusinessException("No está configurado el código de validación T.C. para la Empresa. Comuníquese con el administrador del sistema", ExceptionType.Warning);
            if (StringUtils.IsNullOrWhiteSpace(config.Sucursal))
                throw new BusinessException("No está configurado el código de validación T.C. para la Sucursal. Comuníquese con el administrador del sistema", ExceptionType.Warning);
            if (StringUtils.IsNullOrWhiteSpace(config.Caja))
                throw new BusinessException("No está configurado el código de validación T.C. para la Caja. Comuníquese con el administrador del sistema", ExceptionType.Warning);
            // Must be assigned before GenerateMapping, which reads the mapping list from this
            // field.
            creditConfig = config;
            GenerateMapping();
        }

        #region metodos privados

        ///<summary>
        ///Genera el Mapeo entre los códigos del Sistema y los códigos de tarjeta y de moneda de la ISOTransAct (ID)
        ///</summary>
        protected override void GenerateMapping()
        {
            // Fresh dictionaries on each call, so running it again rebuilds the tables rather than
            // adding to them.
            MapeoMonedasKey = new Dictionary<string, string>();
            MapeoMonedasValue = new Dictionary<string, string>();
            MapeoTarjetasCreditoKey = new Dictionary<string, string>();
            MapeoTarjetasCreditoValue = new Dictionary<string, string>();
            // Each entry is trimmed and filed by entity type; entries of any other type are
            // ignored.
            foreach (IMapeoCodigosSistema mapeo in creditConfig.ListaMapeos)
            {
                string codigoExterno = StringUtils.TrimOrEmpty(mapeo.CodigoExterno);
                string codigoMileLio = StringUtils.TrimOrEmpty(mapeo.CodigoMileLio);
                // Entries without a system code are skipped, so an empty code never becomes a key
                // and a lookup of an empty code always misses.
                if (StringUtils.IsNullOrWhiteSpace(codigoMileLio))
                    continue;
                if (mapeo.Entidad == MapeCodigosSistemaTipoEntidad.TARJETA_CREDITO)
                {
                    // A system code repeated under one entity type makes Dictionary.Add throw
                    // ArgumentException, because keys are stored upper-cased and compare exactly.
                    MapeoTarjetasCreditoKey.Add(codigoMileLio.ToUpper(), codigoExterno);
                    // A repeated external code is reported as a BusinessException naming both
                    // system codes, e.g. two cards both mapped to "5".
                    if (MapeoTarjetasCreditoValue.ContainsKey(codigoExterno))
                        throw new BusinessException(StringUtils.FormatString("El código {0} de la tarjeta {1} se encuentra repetido con el de {2}.", codigoExterno, codigoMileLio, MapeoTarjetasCreditoValue[codigoExterno]), ExceptionType.Error);
                    MapeoTarjetasCreditoValue.Add(codigoExterno, codigoMileLio.ToUpper());
                }
                if (mapeo.Entidad == MapeCodigosSistemaTipoEntidad.Moneda)
                {
                    MapeoMonedasKey.Add(codigoMileLio.ToUpper(), codigoExterno);
                    if (MapeoMonedasValue.ContainsKey(codigoExterno))
                        throw new BusinessException(StringUtils.FormatString("El codigo {0} de la moneda {1} ya es utilizado para la moneda {2}", codigoExterno, codigoMileLio, MapeoMonedasValue[codigoExterno]), ExceptionType.Error);
                    MapeoMonedasValue.Add(codigoExterno, codigoMileLio.ToUpper());
                }
            }
        }

        /// <summary>
        /// Turns a system currency code into the component's numeric code; the lookup is trimmed
        /// and upper-cased to match how GenerateMapping stored the keys.
        /// </summary>
        private short ConvertFromMonedaMilelio(string MileLioMonedaCode)
        {
            MileLioMonedaCode = StringUtils.TrimOrEmpty(MileLioMonedaCode).ToUpper();
            if (MapeoMonedasKey.ContainsKey(MileLioMonedaCode))
            {
                short res;
                // The mapped text must parse as a short, e.g. "858" gives 858; text that does not
                // parse raises CreditValidationException.
                if (short.TryParse(MapeoMonedasKey[MileLioMonedaCode], out res))
                    return res;
                else
                {
                    throw new CreditValidationException(string.Format("Código de Moneda con errores al definirla en el Mapeo de Códigos de Sistema\n.Se esperaba un número y se obtuvo string ({0}).", MileLioMonedaCode));
                }
            }
            else
            {
                throw new CreditValidationException("Moneda " + MileLioMonedaCode + " no definida.");
            }
        }

        /// <summary>
        /// Reverse currency lookup, keyed by the number's decimal text, e.g. 858 is looked up as
        /// "858"; an unmapped code throws.
        /// </summary>
        private string ConvertToCodMonedaMilelio(short moneda)
        {
            if (MapeoMonedasValue.ContainsKey(moneda.ToString()))
                return MapeoMonedasValue[moneda.ToString()];
            else
                throw new CreditValidationException("Moneda " + moneda + " no definida.");
        }

        /// <summary>
        /// Builds the same key GenerateMapping stored for the card: ID 5 as debit becomes "5(D)",
        /// as credit "5", and an unmapped key throws TarjetaCreditoNotFoundException.
        /// </summary>
        private string ConvertToCodTarjetaMilelio(short idTarjeta, bool esDebito)
        {
            var k = idTarjeta.ToString();
            if (esDebito)
                k = k + "(D)";
            if (MapeoTarjetasCreditoValue.ContainsKey(k))
                return MapeoTarjetasCreditoValue[k];
            else
                throw new TarjetaCreditoNotFoundException("Tarjeta ID:" + idTarjeta + " en TransAct no definida en MileLio. Es débito: " + esDebito);
        }

        /// <summary>
        /// Turns a system card code into the component's card ID by removing the debit suffix from
        /// the mapped value, so "5(D)" and "5" both give 5.
        /// </summary>
        private short ConvertFromCodTarjetaMilelio(string codTarjetaMilelio)
        {
            codTarjetaMilelio = StringUtils.TrimOrEmpty(codTarjetaMilelio).ToUpper();
            if (MapeoTarjetasCreditoKey.ContainsKey(codTarjetaMilelio))
            {
                var val = MapeoTarjetasCreditoKey[codTarjetaMilelio];
                // Replace removes every "(D)" in the value, not only the trailing one, before the
                // value is parsed as a short.
                if (val.EndsWith("(D)"))
                    val = val.Replace("(D)", "");
                short res;
                if (short.TryParse(val, out res))
                    return res;
                else
                    throw new CreditValidationException(string.Format("Codigo de tarjeta con errores al definirlo en el Mapeo de Códigos de Sistema.\nSe esperaba un número y se obtuvo string ({0})", val));
            }
            else
                throw new TarjetaCreditoNotFoundException("Código de Tarjeta:" + codTarjetaMilelio + " en MileLio no definido en TransAct.");
        }

        /// <summary>
        /// Copies the configuration into a new component and starts it; any failure, including a
        /// component that cannot be created, is rethrown as CreditValidationException with the
        /// original message.
        /// </summary>
        protected override void InitComponent(CreditValidatorConfig config)
        {
            try
            {
                ISOTransAct = new TransActLibVS2010.TransActLIB();

                ISOTransAct.DireccionIP = config.DireccionIPServidorCentral;
                ISOTransAct.RutaUDL = config.RutaArchivoConexion;

                ISOTransAct.Imprime = config.ImrimirTransaccion;
                // Printer settings are written only when printing is on; an enum value without a
                // case in either switch leaves the component's own setting unchanged.
                if (config.ImrimirTransaccion)
                {
                    switch (config.TipoImpresora)
                    {
                        case CreditValidatorConfig.TipoConexionImpresora.Paralelo: ISOTransAct.TipoImpresora = 0; break;
                        case CreditValidatorConfig.TipoConexionImpresora.Serie: ISOTransAct.TipoImpresora = 1; break;
                        case CreditValidatorConfig.TipoConexionImpresora.Usb: ISOTransAct.TipoImpresora = 2; break;
                    }
                    switch (config.ModeloImpresora)
                    {
                        case CreditValidatorConfig.ModeloFisicoImpresora.Spirit: ISOTransAct.ModeloImpresora = 1; break;
                        case CreditValidatorConfig.ModeloFisicoImpresora.TPR40: ISOTransAct.ModeloImpresora = 2; break;
                        case CreditValidatorConfig.ModeloFisicoImpresora.HP01: ISOTransAct.ModeloImpresora = 10; break;
                    }
                    ISOTransAct.NombreImpresora = config.NombreImpresora;
                    ISOTransAct.Copias = config.CopiasImpresion;
                    ISOTransAct.RucComercio = config.NroRegistroImpositivo;
                    ISOTransAct.Comercio = config.NombreComercio;
                    ISOTransAct.DirTel = config.DirTelImpresion;
                }

                // These three codes were checked as non-blank in the constructor.
                ISOTransAct.Empresa = config.Empresa;
                ISOTransAct.Deposito = config.Sucursal;
                ISOTransAct.Caja = config.Caja;

                ISOTransAct.HabConfig = false;
                ISOTransAct.SiempreVisible = true;

                // These are defaults only; DoQuery overwrites ModificarMonto on every call and
                // ModificarCuota when cancelling.
                ISOTransAct.ModificarMonto = config.ModificarMonto;
                ISOTransAct.ModificarMoneda = config.ModificarMoneda;
                ISOTransAct.ModificarOperacion = config.ModificarOperacion;
                ISOTransAct.ModificarPlan = config.ModificarPlan;
                ISOTransAct.ModificarCuota = config.ModificarCuota;

                // Must run after every property is assigned, since it is the last step before the
                // component is used.
                ISOTransAct.IniciarComponente();
            }
            catch (Exception e)
            {
                throw new CreditValidationException("Error al Iniciar el Cliente TransAct. Compruebe que esté instalado adecuadamente." + Environment.NewLine + "Información Adicional:" + e.Message);
            }
        }

        /// <summary>
        /// After this the field is null, so every operation except the static behaviour needs
        /// InitComponent again.
        /// </summary>
        protected override void ReleaseComponent()
        {
            ISOTransAct.Liberar();
            ISOTransAct = null;
        }
        #endregion

        /// <summary>
        /// Realiza el cierre de lote.
        /// </summary>
        /// <returns>La respuesta del componente.</returns>
        public override string DoCloseOfTransactions()
        {
            // The batch-close outcome is reported only through the component's response text,
            // which is returned as is.
            ISOTransAct.ProcesarCierre();
            return ISOTransAct.Respuesta;
        }

        #region Leer tarjeta
        ///<summary>
        ///Lee la tarjeta vía componente, permitiendo lectura manual si el componente no pudo leerla.
        ///El componente está representado por el ISOTransAct.
        ///</summary>
        ///<returns>Resultado con el retorno.</returns>
        public override CreditValidatorResult ReadCard()
        {
            try
            {
                var result = new CreditValidatorResult();
                // Aprobado holds whatever LeerTarjeta returns, and the remaining fields are copied
                // from the component whether or not it returned true.
                result.Aprobado = ISOTransAct.LeerTarjeta();
                if (ISOTransAct == null)
                {
                    result.ErrorInterno = true;
                    return result;
                }
                result.LecturaManual = ISOTransAct.LecturaManual;
                result.EsDebito = ISOTransAct.Debito;
                // The card code is translated only for a positive ID; otherwise MileLioTarjetaCode
                // keeps its default.
                if (ISOTransAct.IdTarjeta > 0)
                    result.MileLioTarjetaCode = ConvertToCodTarjetaMilelio(ISOTransAct.IdTarjeta, ISOTransAct.Debito);
                // The currency is always translated, so a currency missing from the mapping makes
                // the whole read fail with CreditValidationException.
                result.MileLioMonedaCode = ConvertToCodMonedaMilelio(ISOTransAct.Moneda);
                result.Tarjeta = ISOTransAct.Tarjeta;
                result.NroTarjeta = ISOTransAct.NroTarjeta;
                result.TitularTarjeta = ISOTransAct.Titular;
                result.VencimientoTarjeta = ISOTransAct.Vencimiento;
                result.Respuesta = ISOTransAct.Respuesta;

                result.IDBanco = 0;
                result.TarjetaBin = "";
                // A bank code that does not parse as an int is ignored and IDBanco stays 0.
                if (!string.IsNullOrEmpty(ISOTransAct.BancoCodigo))
                {
                    try
                    {
                        result.IDBanco = int.Parse(ISOTransAct.BancoCodigo);
                    }
                    catch
                    {
                    }
                }
                return result;
            }
            catch (Exception e)
            {
                // Every failure, including the mapping exceptions above, is rewrapped here with
                // its message only.
                throw new CreditValidationException("Error al LeerTarjeta" + Environment.NewLine + "Información Adicional:" + e.Message);
            }
        }
        #endregion

        #region Consultar
        ///<summary>
        ///Realiza la consulta o anulación del documento.
        ///</summary>
        ///<param name="CreditValidatorParams">Parámetros de la operación; NroDocOriginal permite anular una transacción.</param>
        ///<param name="editable">Indica si se permite o no modificar los valores en el componente.</param>
        ///<returns>Encapsulación de los parámetros de salida de la operación.</returns>
        public override CreditValidatorResult DoQuery(CreditValidatorParams CreditValidatorParams, bool editable = false)
        {
            // Trace text built up through the call and written in the finally block, so it is
            // logged on success, on early return and on exception alike.
            string dbg = "";
            try
            {
                // Rounds to two decimals with Math.Round's default to-even rule, e.g. 10.125
                // becomes 10.12; this rounded value is both logged and sent.
                var dblMonto = Math.Round(CreditValidatorParams.Monto, 2);
                dbg = Environment.NewLine + StringUtils.FormatString("{0:dd/MM/yyyy HH:mm:ss}: DO QUERY:", DateTime.Now) + Environment.NewLine +
                      "\tParámetros:" + Environment.NewLine +
                      "\t\tEditable = " + editable + Environment.NewLine +
                      "\t\tOperación = " + CreditValidatorParams.Operacion + Environment.NewLine +
                      "\t\tMonto = " + dblMonto + Environment.NewLine +
                      "\t\tMoneda = " + CreditValidatorParams.MileLioMonedaCode + Environment.NewLine +
                      "\t\tNro Doc Original = " + CreditValidatorParams.NroDocOriginal + Environment.NewLine +
                      "\t\tNro Fanfold = " + CreditValidatorParams.NroDGI + Environment.NewLine +
                      "\t\tCuotas = " + CreditValidatorParams.Cuotas + Environment.NewLine +
                      "\t\tConsumidorFinal = " + CreditValidatorParams.ConsumidorFinal + Environment.NewLine +
                      "\t\tTarjeta = " + CreditValidatorParams.TarjetaCod;
                // Purchase is operation 0, while reversal and refund both become 1; any other
                // operation leaves the value set by the previous call.
                switch (CreditValidatorParams.Operacion)
                {
                    case CreditValidatorParams.TipoOperacion.Compra: ISOTransAct.Operacion = 0; break;
                    case CreditValidatorParams.TipoOperacion.Reverso:
                    case CreditValidatorParams.TipoOperacion.Devolucion: ISOTransAct.Operacion = 1; break;
                }
                // A cancellation requires the original document number and, when the component's
                // values cannot be edited, a non-zero instalment count.
                if (ISOTransAct.Operacion == 1)
                {//Anulacion de venta
                    if (string.IsNullOrEmpty(CreditValidatorParams.NroDocOriginal))
                        throw new CreditValidationException("No se ha ingresado el Numero de Documento");

                    if (!editable && (CreditValidatorParams.Cuotas == 0))
                        throw new CreditValidationException("No se setearon las cuotas");

                    ISOTransAct.NroDocOriginal = CreditValidatorParams.NroDocOriginal;
                    ISOTransAct.ModificarMonto = editable;
                    ISOTransAct.ModificarCuota = editable;
                }
                ISOTransAct.Monto = dblMonto;
                // Applies to every operation and replaces what InitComponent and the cancellation
                // branch set.
                ISOTransAct.ModificarMonto = editable;
                // When editable, currency and card are sent only if given and the operator can set
                // them in the component; otherwise both are always translated, so blank or
                // unmapped codes throw before the query runs.
                if (editable)
                {
                    if (!string.IsNullOrWhiteSpace(CreditValidatorParams.MileLioMonedaCode))
                        ISOTransAct.Moneda = ConvertFromMonedaMilelio(CreditValidatorParams.MileLioMonedaCode);

                    if (!string.IsNullOrWhiteSpace(CreditValidatorParams.TarjetaCod))
                    {
                        if (ISOTransAct.Debito)
                            ISOTransAct.IdTarjeta = ConvertFromCodTarjetaMilelio(CreditValidatorParams.TarjetaCod + "(D)");
                        ISOTransAct.IdTarjeta = ConvertFromCodTarjetaMilelio(CreditValidatorParams.TarjetaCod);
                    }
                }
                else
                {
                    ISOTransAct.Moneda = ConvertFromMonedaMilelio(CreditValidatorParams.MileLioMonedaCode);
                    ISOTransAct.IdTarjeta = ConvertFromCodTarjetaMilelio(CreditValidatorParams.TarjetaCod);
                }
                // Instalments pass through unchanged, and the plan is always sent as 0.
                ISOTransAct.Cuotas = CreditValidatorParams.Cuotas;
                ISOTransAct.Plan = 0;
                // Final-consumer flag: true is sent as 1 and false as 2; null leaves the
                // component's current value.
                if (CreditValidatorParams.ConsumidorFinal.HasValue)
                    ISOTransAct.ConsumidorFinal = CreditValidatorParams.ConsumidorFinal.Value ? 1 : 2;

                ISOTransAct.TipoImpresion = 1;

                // The invoice reference is reduced to its numeric part by GetNumberOnly before it
                // reaches the component.
                ISOTransAct.NroFanFold = GetNumberOnly(CreditValidatorParams.NroDGI); //referencia con la parte numerica de la factura
                ISOTransAct.RealizarConsulta(); //Desencadena el proceso de registrar la operación (ya sea venta o anulación de venta) con el componente
                dbg = dbg + Environment.NewLine + "\tRetorno:";
                var result = new CreditValidatorResult();
                if (ISOTransAct == null)
                {
                    dbg = dbg + Environment.NewLine + "\t\tError Interno";
                    result.ErrorInterno = true;
                    return result;
                }
                // Only an approved result is filled in; a rejected one returns with Aprobado false
                // and every other field at its default.
                result.Aprobado = ISOTransAct.Aprobado;
                if (result.Aprobado)
                {
                    // Card number, holder, expiry and ID number go through MaskForLog, e.g. a
                    // 16-digit number shows only its last four digits.
                    dbg = dbg + Environment.NewLine +
                          "\t\tAprobado = " + ISOTransAct.Aprobado + Environment.NewLine +
                          "\t\tLecturaManual = " + ISOTransAct.LecturaManual + Environment.NewLine +
                          "\t\tAutorizacion = " + ISOTransAct.Autorizacion + Environment.NewLine +
                          "\t\tAutorizacionManual = " + ISOTransAct.AutorizacionManual + Environment.NewLine +
                          "\t\tTarjeta = " + ISOTransAct.Tarjeta + Environment.NewLine +
                          "\t\tNroTarjeta = " + MaskForLog(ISOTransAct.NroTarjeta, 4) + Environment.NewLine +
                          "\t\tTitular " + MaskForLog(ISOTransAct.Titular, 0) + Environment.NewLine +
                          "\t\tVencimiento = " + MaskForLog(ISOTransAct.Vencimiento, 0) + Environment.NewLine +
                          "\t\tLote = " + ISOTransAct.Lote + Environment.NewLine +
                          "\t\tTicket = " + ISOTransAct.Ticket + Environment.NewLine +
                          "\t\tCodComercio = " + ISOTransAct.CodComercio + Environment.NewLine +
                          "\t\tIDTerminal = " + ISOTransAct.IDTerminal + Environment.NewLine +
                          "\t\tOperacion = " + (ISOTransAct.Operacion == 0 ? "Venta" : (ISOTransAct.Operacion == 1 ? "Anulación" : "-")) + Environment.NewLine +
                          "\t\tDevIVAText = " + ISOTransAct.DevIVATexto + Environment.NewLine +
                          "\t\tDebito = " + ISOTransAct.Debito + Environment.NewLine +
                          "\t\tCuotas = " + ISOTransAct.Cuotas + Environment.NewLine +
                          "\t\tMonto = " + ISOTransAct.Monto + Environment.NewLine +
                          "\t\tCI = " + MaskForLog(ISOTransAct.CI, 0) + Environment.NewLine +
                          "\t\tNroDocOriginal = " + ISOTransAct.NroDocOriginal + Environment.NewLine +
                          "\t\tBancoCodigo = " + ISOTransAct.BancoCodigo + Environment.NewLine +
                          "\t\tRespuesta = " + ISOTransAct.Respuesta + Environment.NewLine;

                    result.LecturaManual = ISOTransAct.LecturaManual;
                    result.NroAutorizacion = ISOTransAct.Autorizacion;
                    result.AutorizacionManual = ISOTransAct.AutorizacionManual;
                    result.MileLioTarjetaCode = ConvertToCodTarjetaMilelio(ISOTransAct.IdTarjeta, ISOTransAct.Debito);
                    result.MileLioMonedaCode = ConvertToCodMonedaMilelio(ISOTransAct.Moneda);
                    result.Tarjeta = ISOTransAct.Tarjeta;
                    result.NroTarjeta = ISOTransAct.NroTarjeta;
                    result.TitularTarjeta = ISOTransAct.Titular;
                    result.VencimientoTarjeta = ISOTransAct.Vencimiento;
                    result.Lote = ISOTransAct.Lote;
                    result.NroTicket = ISOTransAct.Ticket;
                    // An empty ticket is stored as "0", so approved results always carry ticket
                    // text.
                    if (result.NroTicket == "") result.NroTicket = "0";
                    result.CodComercio = ISOTransAct.CodComercio;
                    result.IDTerminal = ISOTransAct.IDTerminal;
                    result.Operacion = ISOTransAct.Operacion;
                    result.DevIVATexto = ISOTransAct.DevIVATexto;
                    result.EsDebito = ISOTransAct.Debito;
                    result.Cuotas = ISOTransAct.Cuotas;
                    result.Monto = ISOTransAct.Monto;
                    result.DocumentoIdentidad = ISOTransAct.CI;
                    result.IDBanco = 0;
                    result.NroDocOriginal = ISOTransAct.NroDocOriginal;
                    result.TarjetaBin = "";
                    // The tax refund amount is stored as a positive number whatever sign the
                    // component reports, e.g. -12.5 becomes 12.5.
                    result.MontoReintegroImp = Math.Abs(ISOTransAct.MontoImp); //siempre queremos un monto positivo
                    result.TextoReintegroImp = ISOTransAct.MontoImpTexto;
                    result.TipoCuenta = ISOTransAct.TipoCuenta;
                    // Same rule as in ReadCard: a non-numeric bank code leaves IDBanco at 0.
                    if (!string.IsNullOrEmpty(ISOTransAct.BancoCodigo))
                    {
                        try
                        {
                            result.IDBanco = int.Parse(ISOTransAct.BancoCodigo);
                        }
                        catch
                        {
                        }
                    }
                    // The component's response is followed by a summary with authorization, card
                    // number, merchant code and terminal ID.
                    result.Respuesta = ISOTransAct.Respuesta;
                    result.Respuesta = result.Respuesta + "Transaccion Aprobada " + ISOTransAct.Autorizacion + " Nro Tarjeta " + ISOTransAct.NroTarjeta;
                    result.Respuesta = result.Respuesta + " Cod. Comercio " + ISOTransAct.CodComercio + " IdTerminal " + ISOTransAct.IDTerminal;
                }
                else
                {
                    // A rejection logs only the flag and the component's response text.
                    dbg = dbg + Environment.NewLine + "\t\tAprobado = " + ISOTransAct.Aprobado + Environment.NewLine + "\t\tRespuesta = " + ISOTransAct.Respuesta + Environment.NewLine;
                }
                return result;
            }
            catch (Exception e)
            {
                // Message and stack trace are added to the trace, and the bare throw passes the
                // original exception to the caller unchanged.
                dbg = dbg + Environment.NewLine + "\tERROR: " + e.Message + Environment.NewLine + "\t\t" + e.StackTrace;
                throw;
            }
            finally
            {
                LogAction(dbg);
            }
        }

        /// <summary>
        /// Returns the numeric part of an invoice number: a fully numeric value comes back whole,
        /// and "A-12345" gives "12345".
        /// </summary>
        private string GetNumberOnly(string nroFactura)
        {
            // Null or blank input is returned as it came, without a mail.
            if (StringUtils.IsNullOrWhiteSpace(nroFactura)) return nroFactura;
            long res;
            if (long.TryParse(nroFactura, out res)) return nroFactura;
            // Only a single dash is handled: "A-B-123" has three parts, so it falls through to the
            // support mail and is returned unchanged.
            var split1 = nroFactura.Split('-');
            if (split1.Length == 2)
            {
                if (long.TryParse(split1[1], out res)) return split1[1];
            }
            // Any value that cannot be reduced triggers a support mail, and the original text is
            // still sent to the component.
            MailUtils.SendMailToSupport(StringUtils.FormatString("No se pudo Obtener la parte numérica de {0}", nroFactura), "INFO: Numero de Factura en Transact: no se pudo obtener", true);
            return nroFactura;
        }
        #endregion

        #region Confirmar Transaccion
        ///<summary>
        ///Confirma la transacción pues se da por acreditada exitosamente.
        ///</summary>
        ///<param name="documentNumber">Número de documento de la transacción.</param>
        ///<param name="queryResult">Para qual se confirman los valores.</param>
        ///<returns></returns>
        public override bool ConfirmTransaction(string documentNumber, CreditValidatorResult queryResult)
        {
            // Same trace-and-log pattern as DoQuery: the trace is written in finally whether the
            // call returns or throws.
            string dbg = "";
            try
            {
                dbg = Environment.NewLine + StringUtils.FormatString("{0:dd/MM/yyyy HH:mm:ss}: CONFIRM TRANSACTION:", DateTime.Now) + Environment.NewLine +
                      "\tParametros:" + Environment.NewLine +
                      "\t\tDocumentNumber = " + documentNumber;
                // On success the component's authorization, batch and response are written into
                // the result object the caller passed in, so that object is updated in place.
                if (ISOTransAct.ConfirmarTransaccion(documentNumber))
                {
                    queryResult.NroAutorizacion = ISOTransAct.Autorizacion;
                    queryResult.Lote = ISOTransAct.Lote;
                    queryResult.Respuesta = ISOTransAct.Respuesta;
                    dbg = dbg + Environment.NewLine + "\tRespuesta:" + Environment.NewLine +
                          "\t\tRetorno = true" + Environment.NewLine +
                          "\t\tAutorizacion = " + ISOTransAct.Autorizacion + Environment.NewLine +
                          "\t\tLote = " + ISOTransAct.Lote + Environment.NewLine +
                          "\t\tRespuesta = " + ISOTransAct.Respuesta;
                    return true;
                }
                else
                {
                    // A failed confirmation updates only the response text and leaves the earlier
                    // authorization and batch in the result.
                    queryResult.Respuesta = ISOTransAct.Respuesta;
                    dbg = dbg + Environment.NewLine + "\tRespuesta:" + Environment.NewLine +
                          "\t\tRetorno = false" + Environment.NewLine +
                          "\t\tRespuesta = " + ISOTransAct.Respuesta;
                    return false;
                }
            }
            catch (Exception e)
            {
                dbg = dbg + Environment.NewLine + "\tERROR: " + e.Message + Environment.NewLine + "\t\t" + e.StackTrace;
                throw;
            }
            finally
            {
                LogAction(dbg);
            }
        }
        #endregion

        ///<summary>
        ///Manda a imprimir la transaccion
        ///</summary>
        ///<returns>Si se mando a imprimir</returns>
        public override bool PrintTransaction()
        {
            // Returns the component's own answer to the print request.
            return ISOTransAct.ImprimirTransaccion();
        }

        /// <summary>
        /// Masks text for the log, keeping the last visibleChars characters, e.g. "ABCDEF" with 4
        /// gives "**CDEF".
        /// </summary>
        private static string MaskForLog(string value, int visibleChars)
        {
            // Null or empty values are returned as they are.
            if (string.IsNullOrEmpty(value)) return value;
            // A count of zero or less, or one that covers the whole value, masks every character,
            // e.g. an expiry logged with 0.
            if (value.Length <= visibleChars || visibleChars <= 0)
                return new string('*', value.Length);
            return new string('*', value.Length - visibleChars) + value.Substring(value.Length - visibleChars);
        }

        /// <summary>
        /// Appends to one file per day under the logs folder's TransAct subfolder, named TC_
        /// followed by the current date as yyyyMMdd, creating the folder when it is missing.
        /// </summary>
        private static void LogAction(string msg)
        {
            var _path = ApplicationHelper.GetLogsFolder() + "\\TransAct";
            if (!Directory.Exists(_path))
                Directory.CreateDirectory(_path);
            string fileName = _path + "\\" + StringUtils.FormatString("TC_{0:yyyyMMdd}.txt", DateTime.Now);
            // AppendAllText creates the file on first use; each trace begins with a newline, which
            // keeps consecutive entries apart.
            File.AppendAllText(fileName, msg);
        }

        /// <summary>
        /// Static, fixed description of this validator's capabilities, independent of any instance
        /// or configuration.
        /// </summary>
        public static CreditValidatorBehaviour GetCreditValidatorBehaviour()
        {
            var result = new CreditValidatorBehaviour();
            result.AllowReprintAnyTransaction = true;
            result.AutomaticSelfPrintTransactions = false;
            result.HasOwnGUI = true;
            result.ImplementsReadCard = true;
            result.RequiresPOSCode = true;
            return result;
        }
    }
}
