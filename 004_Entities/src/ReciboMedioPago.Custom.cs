/*
 * Adds behaviour to the receipt payment line on top of its tracked data: identity comparison,
 * validation by payment kind, display and card-detail accessors, and a factory that builds a line
 * from an invoice payment line. The payment-kind accessors read the kind through
 * TipoMedioPago.TipoMPago, so TipoMedioPago must be loaded before they are used. The card
 * accessors also need TarjetaCreditoPlanPagos and its TarjetaCredito. Validate checks the required
 * references first and then adds rules for each payment kind. CreateFromFacturaMEdioPago copies
 * fields one by one and, when asked, the navigation objects too, setting each foreign key after
 * its navigation so that the two agree. The class is serialized as a data contract that preserves
 * object references, and its known types list the related entities that can appear in its graph.
 */
using System.Collections.Generic;
using MileLio.Commons.Interfaces;
using System.Runtime.Serialization;
using MileLio.Commons.Exceptions.Validation;
using MileLio.Commons.Utils;
using System.Linq.Expressions;
using Utils = MileLio.Commons.Utils;


namespace MileLio.Entities
{
    [DataContract(IsReference = true), KnownType(typeof(Entities.Recibo)), KnownType(typeof(Entities.TipoMedioPago)), KnownType(typeof(Entities.Banco)), KnownType(typeof(Entities.PromocionFinanciera)), KnownType(typeof(Entities.FidelizacionCliente)), KnownType(typeof(Entities.Vale)), KnownType(typeof(Entities.Moneda)), KnownType(typeof(Entities.PlanPagos)), KnownType(typeof(Entities.Factura))]
    public partial class ReciboMedioPago
    {
        /// <summary>
        /// Equality is delegated to STEntityExtensions.IsEntityEqual. Keep GetHashCode consistent
        /// with it whenever either one changes.
        /// </summary>
        public override bool Equals(object obj)
        {
            return STEntityExtensions.IsEntityEqual(this, obj);
        }

        /// <summary>
        /// Saved lines hash by their key: ID 42 gives 42, and the cast keeps only the low 32 bits
        /// of a key beyond int range. Unsaved lines (ID 0) fall back to the reference-based hash,
        /// so an instance's hash changes once its key is assigned.
        /// </summary>
        public override int GetHashCode()
        {
            if (ID > 0)
                return (int)ID;
            return base.GetHashCode();
        }

        /// <summary>
        /// Null Recibo or Moneda become empty text in the concatenation. With both null, Monto 100
        /// and no TipoMedioPago, the result is two spaces followed by "100 - ".
        /// </summary>
        public override string ToString()
        {
            return Recibo + " " + Moneda + " " + Monto + " - " + (TipoMedioPago != null ? TipoMedioPago.Nombre : "");
        }

        /// <summary>
        /// Throws InvalidPropertyValueException naming the first property that fails, and returns
        /// normally when every check passes. Each reference is satisfied either by its key or by
        /// its loaded navigation, so an unsaved related object that has no key yet still passes.
        /// The common checks run first (receipt, payment kind, currency, exchange rate), and the
        /// switch then adds the checks for each kind.
        /// </summary>
        public void Validate()
        {
            if (IDRecibo == 0 && Recibo == null)
                throw new InvalidPropertyValueException(this, "Recibo");

            if(TipoMedioPago == null && (IDTipoMedioPago == null || IDTipoMedioPago == 0))
                throw new InvalidPropertyValueException(this, "TipoMedioPago");

            // Currency can be omitted only on loyalty-card lines; every other kind needs IDMoneda
            // or Moneda.
            if ((IDMoneda == null || IDMoneda == 0) && Moneda == null && TipoMedioPago.TipoMPago != Commons.Utils.TipoMPago.TarjetaFidelizacion)
                throw new InvalidPropertyValueException(this, "Moneda");


            if (TipoMedioPago != null)
            {
                // Once TipoMedioPago is loaded, the exchange rate must be non-zero for every kind:
                // a rate of 1 passes and 0 throws.
                if (!(ValorCotizacion != 0 && ValorCotizacion!=null)) throw new InvalidPropertyValueException(this, "ValorCotizacion");
                switch (TipoMedioPago.TipoMPago)
                {
                    case Commons.Utils.TipoMPago.Cheque:
                        if (StringUtils.IsNullOrWhiteSpace(ChequeNumero)) throw new InvalidPropertyValueException(this, "ChequeNumero");
                        if (StringUtils.IsNullOrWhiteSpace(ChequeSerie)) throw new InvalidPropertyValueException(this, "ChequeSerie");
                        break;
                    case Commons.Utils.TipoMPago.Efectivo:
                        break;
                    case Commons.Utils.TipoMPago.Externo:
                        break;
                    // A card number, when present, must be zero or positive; null passes. A
                    // payment plan is required, either by key or as an object.
                    case Commons.Utils.TipoMPago.TarjetaCredito:
                        if (TarjetaCreditoNumero != null && TarjetaCreditoNumero < 0)
                            throw new InvalidPropertyValueException(this, "Numero", TarjetaCreditoNumero, "[>=0]");

                        if ((TarjetaCreditoIDPlanPagos == null || TarjetaCreditoIDPlanPagos == 0) && TarjetaCreditoPlanPagos == null)
                            throw new InvalidPropertyValueException(this, "PlanPagos");
                        break;
                    case Commons.Utils.TipoMPago.TarjetaFidelizacion:
                        if ((TarjetaFidIDFidelizacionCliente == null || TarjetaFidIDFidelizacionCliente == 0) && TarjetaFidFidelizacionCliente == null)
                            throw new InvalidPropertyValueException(this, "TarjetaFidFidelizacionCliente");
                        break;
                    case Commons.Utils.TipoMPago.Vale:
                        if ((ValeIDDocumento == 0 || ValeIDDocumento == null) && Vale == null)
                            throw new InvalidPropertyValueException(this, "Vale");
                        break;
                    // Kinds not listed add no further checks, like cash and external lines.
                    default:                        
                        break;
                }
            }
        }

        /// <summary>
        /// Returns null: this entity declares no unique-key constraints to be checked.
        /// </summary>
        public List<UniqueConstraint> GetUniqueKeyProperties()
        {
            return null;
        }

        /// <summary>
        /// Reads TipoMedioPago without a null check, so the payment kind must be loaded; the same
        /// holds for TipoMedioPagoCodigo below.
        /// </summary>
        public string TipoMedioPagoDesc
        {
            get { return TipoMedioPago.Nombre; }
        }
        public string TipoMedioPagoCodigo
        {
            get { return TipoMedioPago.Codigo; }
        }

        public bool EsTarjetaCredito { get { return TipoMPago == Commons.Utils.TipoMPago.TarjetaCredito; } }
        public bool EsTarjetaFidelizacion { get { return TipoMPago == Commons.Utils.TipoMPago.TarjetaFidelizacion; } }
        /// <summary>
        /// Explicit interface member that returns IDTipoMedioPago.Value, which throws
        /// InvalidOperationException when the key is null.
        /// </summary>
        long IFacturaMedioPago.IDTipoMedioPago { get { return IDTipoMedioPago.Value; } }
        /// <summary>
        /// The sign follows the receipt's document type. Monto 150 on a receipt whose
        /// TipoDocumento.EsDevolucion is true gives -150; with no receipt or no document type
        /// loaded it stays 150.
        /// </summary>
        public decimal GetMontoSigned() { return Monto * (Recibo != null && Recibo.TipoDocumento != null && Recibo.TipoDocumento.EsDevolucion ? -1 : 1); }

        /// <summary>
        /// Loyalty-card lines report no currency code, and other kinds read Moneda.Codigo directly.
        /// MonedaSimbolo below also returns empty when Moneda itself is missing.
        /// </summary>
        public string MonedaCodigo
        {
            get { return TipoMPago == Commons.Utils.TipoMPago.TarjetaFidelizacion ? "" : Moneda.Codigo; }
        }

        public string MonedaSimbolo
        {
            get
            {
                if (TipoMPago == Commons.Utils.TipoMPago.TarjetaFidelizacion)
                    return "";
                if (Moneda == null)
                    return "";
                return Moneda.Simbolo;
            }
        }

        /// <summary>
        /// Non-card kinds give null. A card line with no number gives the empty string, because a
        /// null long? formats as empty.
        /// </summary>
        public string NroTarjetaCredito
        {
            get
            {
                if (TipoMPago != Commons.Utils.TipoMPago.TarjetaCredito)
                    return null;
                return TarjetaCreditoNumero.ToString();
            }
        }

        /// <summary>
        /// Masked number: the BIN left-padded with zeros to six characters, then six X characters,
        /// then the stored number padded to four digits. BIN "123" and number 45 give
        /// "000123XXXXXX0045"; a null BIN becomes "000000" and a null number "0000". PadLeft never
        /// truncates, so longer values keep all their characters.
        /// </summary>
        public string NroTarjetaCreditoCompleto
        {
            get
            {
                if (TipoMPago != Commons.Utils.TipoMPago.TarjetaCredito)
                    return null;
                return (TarjetaCreditoBIN ?? "").PadLeft(6, '0') + "X".PadLeft(6, 'X') + TarjetaCreditoNumero.ToString().PadLeft(4, '0');
            }
        }

        /// <summary>
        /// The setter writes TarjetaCreditoAutorizacion only on card lines and ignores the value on
        /// any other kind.
        /// </summary>
        public string NroAutorizacion
        {
            get { return TipoMPago == Commons.Utils.TipoMPago.TarjetaCredito ? TarjetaCreditoAutorizacion : null; }
            set { if(TipoMPago == Commons.Utils.TipoMPago.TarjetaCredito)TarjetaCreditoAutorizacion=value; }
        }

        public string Lote
        {
            get
            {
                if (TipoMPago != Commons.Utils.TipoMPago.TarjetaCredito)
                    return null;
                return TarjetaCreditoLote.ToString();
            }
        }

        public string NroDocumentoIdentidadCliente
        {
            get { return TipoMPago == Commons.Utils.TipoMPago.TarjetaCredito ? TarjetaCreditoDocIdentidad : null; }
        }

        public string TitularTarjeta
        {
            get { return TipoMPago == Commons.Utils.TipoMPago.TarjetaCredito ? TarjetaCreditoTitular : null; }
        }

        public string NumeroTicket
        {
            get { return TipoMPago == Commons.Utils.TipoMPago.TarjetaCredito ? TarjetaCreditoNroTicket : null; }
        }

        /// <summary>
        /// On card lines this and the accessors below read through
        /// TarjetaCreditoPlanPagos.TarjetaCredito, so the plan and its card must be loaded; other
        /// kinds get false, null or 0 without touching the plan.
        /// </summary>
        public bool TarjetaCreditoEsDebito
        {
            get
            {
                if (!EsTarjetaCredito)
                    return false;
                return TarjetaCreditoPlanPagos.TarjetaCredito.TipoTarjeta == TipoTarjeta.Debito;
            }
        }

        public string TarjetaCreditoNombre
        {
            get
            {
                if (!EsTarjetaCredito)
                    return null;
                return TarjetaCreditoPlanPagos.TarjetaCredito.Nombre;
            }
        }

        public string TarjetaCreditoCodigo
        {
            get
            {
                if (!EsTarjetaCredito)
                    return null;
                return TarjetaCreditoPlanPagos.TarjetaCredito.Codigo;
            }
        }

        public int TarjetaCreditoCuotas
        {
            get
            {
                if (!EsTarjetaCredito)
                    return 0;
                return TarjetaCreditoPlanPagos.Cuotas;
            }
        }

        /// <summary>
        /// Typed view over the stored int tTarjetaCreditoTipoTarjeta. A null stored value reads as
        /// the enum member with value 0, and the setter always stores a non-null int, so the change
        /// is tracked by that property.
        /// </summary>
        public TipoTarjeta TarjetaCreditoTipoTarjeta
        {
            get { return (TipoTarjeta)(tTarjetaCreditoTipoTarjeta ?? 0); }
            set { tTarjetaCreditoTipoTarjeta = (int)value; }
        }

        /// <summary>
        /// Single source of the payment kind for the accessors in this class; it needs
        /// TipoMedioPago loaded.
        /// </summary>
        public TipoMPago TipoMPago { get { return TipoMedioPago.TipoMPago; } }

        /// <summary>
        /// True only when both authorization flags are true; a null flag counts as false.
        /// </summary>
        public bool EsVoucherManual
        {
            get { return ((TarjetaCreditoAutorizacionExterna ?? false) && (TarjetaCreditoAutorizacionManual ?? false)); }
        }

        /// <summary>
        /// The label comes from FacturaMedioPago.GetTipoVoucherTC, given this line's two
        /// authorization flags.
        /// </summary>
        public string TipoAutorizacion
        {
            get 
            {
                return FacturaMedioPago.GetTipoVoucherTC(TarjetaCreditoAutorizacionExterna, TarjetaCreditoAutorizacionManual);
            }
        }

        /// <summary>
        /// Only an explicit false for autorizacionExterna selects the first pair: (false, true)
        /// gives "Offline" and (false, false or null) gives "Online". A null or true
        /// autorizacionExterna gives "Voucher Manual" when the manual flag is true and "Externo"
        /// otherwise, so (null, null) is "Externo".
        /// </summary>
        public static string GetTipoVoucherTC(bool? autorizacionExterna, bool? autorizacionManual)
        {
            if (autorizacionExterna == false)
                return autorizacionManual == true ? "Offline" : "Online";
            else
                return autorizacionManual == true ? "Voucher Manual" : "Externo";
        }




        /// <summary>
        /// Has no DataMember attribute, so it is left out of the serialized data contract, and its
        /// setter records nothing in the change tracker.
        /// </summary>
        public string TarjetaCreditoNroDGI { get; set; }

        /// <summary>
        /// Builds a new line from the invoice payment line x. Scalar fields are always copied.
        /// Navigation objects are attached only when copyNavigations is true, while the foreign
        /// keys are always set, so a caller that skips navigations still gets a line that points at
        /// the same rows.
        /// </summary>
        static public ReciboMedioPago CreateFromFacturaMEdioPago(FacturaMedioPago x, bool copyNavigations)
        {
            ReciboMedioPago n = new ReciboMedioPago();
            
            n.Dato1 = x.Dato1;
            n.Dato2 = x.Dato2;
            n.Dato3 = x.Dato3;
            n.Dato4 = x.Dato4;
            n.Dato5 = x.Dato5;
            n.Dato6 = x.Dato6;
            
            n.FechaCreacion = x.FechaCreacion;
            n.FechaModificacion = x.FechaModificacion;
            n.UsrCreacion = x.UsrCreacion;
            n.UsrModificacion = x.UsrModificacion;
            
            n.ChequeCodigoAutorizacion = x.ChequeCodigoAutorizacion;
            n.ChequeFecha = x.ChequeFecha;
            // The navigation is assigned before its key. Setting the navigation runs its fixup,
            // and the key written next keeps the navigation only if the navigation's ID equals
            // that key, because a differing key clears it.
            if (copyNavigations)
                n.ChequeBanco = x.ChequeBanco;
            n.IDChequeBanco = IDsHelper.ReferenceNulleableID<FacturaMedioPago, Banco>(x, y => y.ChequeBanco);
            n.ChequeNumero = x.ChequeNumero;
            n.ChequeSerie = x.ChequeSerie;
            n.ChequeTitular = x.ChequeTitular;
            n.EfectivoComentarios = x.EfectivoComentarios;
            n.ExternoComentarios = x.ExternoComentarios;
            n.ExternoNumero = x.ExternoNumero;
            n.ExternoVencimiento = x.ExternoVencimiento;
            n.TarjetaCreditoAutorizacionExterna = x.TarjetaCreditoAutorizacionExterna;
            n.TarjetaCreditoAutorizacionManual = x.TarjetaCreditoAutorizacionManual;
            if (copyNavigations)
                n.TarjetaCreditoBanco = x.TarjetaCreditoBanco;
            n.TarjetaCreditoIDBanco = IDsHelper.ReferenceNulleableID<FacturaMedioPago, Banco>(x, y => y.TarjetaCreditoBanco);
            n.TarjetaCreditoAutorizacion = x.TarjetaCreditoAutorizacion;
            n.TarjetaCreditoDocIdentidad = x.TarjetaCreditoDocIdentidad;
            n.TarjetaCreditoDocTransact = x.TarjetaCreditoDocTransact;
            n.TarjetaCreditoEsDevolucion = x.TarjetaCreditoEsDevolucion;
            n.TarjetaCreditoFechaCobro = x.TarjetaCreditoFechaCobro;
            n.TarjetaCreditoFechaDevuelto = x.TarjetaCreditoFechaDevuelto;
            if (copyNavigations)
                n.TarjetaCreditoPlanPagos = x.TarjetaCreditoPlanPagos;
            n.TarjetaCreditoIDPlanPagos = IDsHelper.ReferenceNulleableID<FacturaMedioPago, PlanPagos>(x, y => y.TarjetaCreditoPlanPagos);
            n.TarjetaCreditoIDTerminal = x.TarjetaCreditoIDTerminal;
            n.TarjetaCreditoLecturaManual = x.TarjetaCreditoLecturaManual;
            n.TarjetaCreditoLote = x.TarjetaCreditoLote;
            n.TarjetaCreditoMontoAbsInteresBanco = x.TarjetaCreditoMontoAbsInteresBanco;
            n.TarjetaCreditoMontoAbsInteresEmpresa = x.TarjetaCreditoMontoAbsInteresEmpresa;
            n.TarjetaCreditoMontoArancel = x.TarjetaCreditoMontoArancel;
            n.TarjetaCreditoMontoInteres = x.TarjetaCreditoMontoInteres;
            n.TarjetaCreditoNroTicket = x.TarjetaCreditoNroTicket;
            n.TarjetaCreditoNumero = x.TarjetaCreditoNumero;
            n.TarjetaCreditoBIN = x.TarjetaCreditoBIN;
            n.TarjetaCreditoCodComercio = x.TarjetaCreditoCodComercio;
            n.TarjetaCreditoDevIVATexto = x.TarjetaCreditoDevIVATexto;
            n.TarjetaCreditoMontoReintegroImp = x.TarjetaCreditoMontoReintegroImp;
            n.TarjetaCreditoTextoReintegroImp = x.TarjetaCreditoTextoReintegroImp;
            n.TarjetaCreditoTipoCuenta = x.TarjetaCreditoTipoCuenta;
            n.TarjetaCreditoTipoTarjeta = x.TarjetaCreditoTipoTarjeta;
            n.TarjetaCreditoTitular = x.TarjetaCreditoTitular;
            n.TarjetaCreditoVencimiento = x.TarjetaCreditoVencimiento;
            n.TarjetaCreditoMontoDtoFactura = x.TarjetaCreditoMontoDtoFactura;
            n.TarjetaCreditoMontoDtoEstadoCta = x.TarjetaCreditoMontoDtoEstadoCta;
            
            if (copyNavigations)
                n.TarjetaCreditoPromocionFinanciera = x.TarjetaCreditoPromocionFinanciera;

            // The key comes from the loaded promotion when x has one, and otherwise from x's
            // stored key; the loyalty record below follows the same rule.
            if (x.TarjetaCreditoPromocionFinanciera != null)
                n.TarjetaCreditoIDPromocion = x.TarjetaCreditoPromocionFinanciera.ID;
            else
                n.TarjetaCreditoIDPromocion = x.IDTarjetaCreditoPromocion;

            if (copyNavigations)
                n.TarjetaFidFidelizacionCliente = x.TarjetaFidFidelizacionCliente;

            if (x.TarjetaFidFidelizacionCliente != null)
                n.TarjetaFidIDFidelizacionCliente = x.TarjetaFidFidelizacionCliente.ID;
            else
                n.TarjetaFidIDFidelizacionCliente = x.TarjetaFidIDFidelizacionCliente;

            // The payment kind object is attached whatever copyNavigations says.
            n.TipoMedioPago = x.TipoMedioPago;

            // Voucher lines take x.Vale or, failing that, x.ValeTemp. An unsaved voucher is cloned
            // and attached even when copyNavigations is false, so it travels with the new line. A
            // saved voucher contributes its ID, plus the object itself when navigations are
            // copied. With no voucher at all, x's stored ValeIDDocumento is kept.
            if (x.TipoMPago == TipoMPago.Vale)
            {
                Vale v = x.Vale ?? x.ValeTemp;
                if (v != null && v.IsNewEntity())
                {
                    Vale valeNew = v.Clone(copyNavigations) as Vale;
                    n.Vale = valeNew;
                }
                else
                {
                    n.ValeIDDocumento = v != null ? (long?)v.ID : x.ValeIDDocumento;
                    if (copyNavigations)
                        n.Vale = v;
                }
            }

            n.Descripcion = x.Descripcion;

            n.IDTipoMedioPago = IDsHelper.ReferenceID<FacturaMedioPago, TipoMedioPago>(x, y => y.TipoMedioPago);
            if (copyNavigations)
                n.TipoMedioPago = x.TipoMedioPago;

            n.IDMoneda = IDsHelper.ReferenceNulleableID<FacturaMedioPago, Moneda>(x, y => y.Moneda);
            if (copyNavigations)
                n.Moneda = x.Moneda;

            // The amount and the exchange rate are copied unchanged; no sign change or currency
            // conversion happens here.
            n.Monto = x.Monto;
            n.ValorCotizacion = x.ValorCotizacion;
            return n;
        }
	}
}
