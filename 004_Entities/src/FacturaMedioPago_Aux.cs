/*
 * Builds a new FacturaMedioPago from an existing one by copying its columns and keys, and, on
 * request, its references. It leaves out the entry's own key, the owning Factura and RowVersion,
 * so the copy starts as a separate, unattached entry. Voucher payments get special handling: a
 * voucher that IsNewEntity reports as new is cloned as well, while an existing one is only
 * referenced by key.
 */
using MileLio.Commons.Utils;
using System.Windows;
using System.Data.Objects.DataClasses;
using MileLio.Common.Utils;
using MileLio.Commons.Interfaces;

namespace MileLio.Entities
{
    public partial class FacturaMedioPago
    {
        /// <summary>
        /// With cloneWithNavigations true, each reference assignment runs its fixup, so shared
        /// entities such as the Moneda or the Banco also gain the clone in their inverse
        /// collections.
        /// </summary>
        public FacturaMedioPago Clone(bool cloneWithNavigations = false)
        {
            FacturaMedioPago medioPago = new FacturaMedioPago();
            // The key is taken through ReferenceNulleableID from the Cotizacion reference.
            medioPago.IDCotizacion = this.ReferenceNulleableID(x => x.Cotizacion);
            if (cloneWithNavigations)
                medioPago.Cotizacion = this.Cotizacion;
            medioPago.Dato1 = (Dato1);
            medioPago.Dato2 = (Dato2);
            medioPago.Dato3 = (Dato3);
            medioPago.Dato4 = (Dato4);
            medioPago.Dato5 = (Dato5);
            medioPago.Dato6 = (Dato6);
            medioPago.FechaCreacion = (FechaCreacion);
            medioPago.FechaModificacion = (FechaModificacion);
            medioPago.UsrCreacion = (UsrCreacion);
            medioPago.UsrModificacion = (UsrModificacion);
            medioPago.ChequeCodigoAutorizacion = (ChequeCodigoAutorizacion);
            medioPago.ChequeFecha = ChequeFecha;

            if (cloneWithNavigations)
                medioPago.ChequeBanco = this.ChequeBanco;
            // Assigned after the reference, whose fixup has already set the same key, so the copy
            // holds a consistent pair.
            medioPago.IDChequeBanco = IDChequeBanco;
            medioPago.ChequeNumero = (ChequeNumero);
            medioPago.ChequeSerie = (ChequeSerie);
            medioPago.ChequeTitular = ChequeTitular;
            medioPago.EfectivoComentarios = (EfectivoComentarios);
            medioPago.ExternoComentarios = (ExternoComentarios);
            medioPago.ExternoNumero = (ExternoNumero);
            medioPago.ExternoVencimiento = (ExternoVencimiento);
            medioPago.TarjetaCreditoAutorizacionExterna = TarjetaCreditoAutorizacionExterna;
            medioPago.TarjetaCreditoAutorizacionManual = TarjetaCreditoAutorizacionManual;

            if (cloneWithNavigations)
                medioPago.TarjetaCreditoBanco = TarjetaCreditoBanco;
            medioPago.TarjetaCreditoAutorizacion = (TarjetaCreditoAutorizacion);
            medioPago.TarjetaCreditoDocIdentidad = (TarjetaCreditoDocIdentidad);
            medioPago.TarjetaCreditoDocTransact = (TarjetaCreditoDocTransact);
            medioPago.TarjetaCreditoEsDevolucion = (TarjetaCreditoEsDevolucion);
            medioPago.TarjetaCreditoFechaCobro = (TarjetaCreditoFechaCobro);
            medioPago.TarjetaCreditoFechaDevuelto = (TarjetaCreditoFechaDevuelto);
            medioPago.IDTarjetaCreditoBanco = (IDTarjetaCreditoBanco);
            medioPago.IDTarjetaCreditoPlanPagos = (IDTarjetaCreditoPlanPagos);
            medioPago.IDTarjetaCreditoPromocion = (IDTarjetaCreditoPromocion);
            medioPago.TarjetaCreditoIDTerminal = (TarjetaCreditoIDTerminal);
            medioPago.TarjetaCreditoLecturaManual = (TarjetaCreditoLecturaManual);
            medioPago.TarjetaCreditoLote = (TarjetaCreditoLote);
            medioPago.TarjetaCreditoMontoAbsInteresBanco = (TarjetaCreditoMontoAbsInteresBanco);
            medioPago.TarjetaCreditoMontoAbsInteresEmpresa = (TarjetaCreditoMontoAbsInteresEmpresa);
            medioPago.TarjetaCreditoMontoArancel = (TarjetaCreditoMontoArancel);
            medioPago.TarjetaCreditoMontoInteres = (TarjetaCreditoMontoInteres);
            medioPago.TarjetaCreditoNroTicket = (TarjetaCreditoNroTicket);
            medioPago.TarjetaCreditoNumero = (TarjetaCreditoNumero);
            medioPago.TarjetaCreditoBIN = TarjetaCreditoBIN;
            medioPago.TarjetaCreditoCodComercio = TarjetaCreditoCodComercio;
            medioPago.TarjetaCreditoDevIVATexto = TarjetaCreditoDevIVATexto;
            medioPago.TarjetaCreditoMontoReintegroImp = TarjetaCreditoMontoReintegroImp;
            medioPago.TarjetaCreditoTextoReintegroImp = TarjetaCreditoTextoReintegroImp;
            medioPago.TarjetaCreditoTipoCuenta = TarjetaCreditoTipoCuenta;
            if (cloneWithNavigations)
                medioPago.TarjetaCreditoPlanPagos = TarjetaCreditoPlanPagos;
            medioPago.TarjetaCreditoTipoTarjeta = TarjetaCreditoTipoTarjeta;
            medioPago.TarjetaCreditoTitular = (TarjetaCreditoTitular);
            medioPago.TarjetaCreditoVencimiento = (TarjetaCreditoVencimiento);
            medioPago.TarjetaCreditoMontoDtoFactura = TarjetaCreditoMontoDtoFactura;
            medioPago.TarjetaCreditoMontoDtoEstadoCta = TarjetaCreditoMontoDtoEstadoCta;
            if (cloneWithNavigations)
                medioPago.TarjetaCreditoPromocionFinanciera = TarjetaCreditoPromocionFinanciera;
            // These temporary references point at the source's plan and promotion even when
            // references are not cloned, so card details stay reachable.
            medioPago.PlanPagosTemp = this.TarjetaCreditoPlanPagos;
            medioPago.PromocionFinancieraTemp = this.TarjetaCreditoPromocionFinanciera;

            if (cloneWithNavigations)
                medioPago.TarjetaFidFidelizacionCliente = TarjetaFidFidelizacionCliente;
            medioPago.TarjetaFidIDFidelizacionCliente = TarjetaFidIDFidelizacionCliente;

            if (cloneWithNavigations) medioPago.TarjetaFidFidelizacionCliente = this.TarjetaFidFidelizacionCliente;


            // Reads TipoMPago, so the source must have TipoMedioPago loaded.
            if (this.TipoMPago == TipoMPago.Vale)
            {
                medioPago.IsValeViaConsulta = IsValeViaConsulta;
                medioPago.ValeTemp = ValeTemp;

                Vale vale = this.Vale ?? ValeTemp;
                // A new voucher is cloned and attached, and FixupVale takes the clone's key; an
                // existing voucher is shared only by key, and also by reference when requested.
                if (vale != null && vale.IsNewEntity())
                {

                    Vale clone = vale.Clone(cloneWithNavigations);
                    medioPago.Vale = clone;
                }
                else
                {
                    medioPago.ValeIDDocumento = vale != null ? vale.ID : this.ValeIDDocumento;
                    if (cloneWithNavigations)
                        medioPago.Vale = vale;
                }
            }
            // The payment type key is read through ReferenceID, which unlike ReferenceNulleableID
            // yields a non-nullable value.
            medioPago.IDTipoMedioPago = this.ReferenceID(x => x.TipoMedioPago);
            if (cloneWithNavigations)
                medioPago.TipoMedioPago = this.TipoMedioPago;

            medioPago.Descripcion = (Descripcion);
            medioPago.IDMoneda = this.ReferenceNulleableID(x => x.Moneda);
            if (cloneWithNavigations)
                medioPago.Moneda = this.Moneda;
            medioPago.Monto = (Monto);
            // Replaces the wrapper the constructor made with the source's instance, so both
            // entries share one MontoWrp object.
            medioPago.MontoWrp = MontoWrp;

            medioPago.ValorCotizacion = (ValorCotizacion);
            return medioPago;
        }
    }
}
