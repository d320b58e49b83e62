/*
 * Replaces an invoice's payments and records purchase invoices. ModificarCobranza loads an invoice
 * with its payments and cash movements, rejects mixed currencies, and clones the supplied payments
 * into the existing currency and rate. It then reverses the payment-linked cash movements, deletes
 * the old payments, attaches the new ones and regenerates cash movements. GuardarFacturaCompra
 * ties a purchase invoice to the current cash opening, then generates its cash and stock
 * movements.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Entities;
using MileLio.Commons.Utils;
using MileLio.Commons.Exceptions;
using MileLio.Common.BL.ParamObjects;

namespace MileLio.Branch.BL
{
    public partial class FacturacionMgr : BranchBLManager
    {
        internal void ModificarCobranza(EntityID<Factura> facturaID,
            List<FacturaMedioPago> LstFmp)
        {
            var factura = Context.EmptyFacturaSet
                .Include(x=>x.MediosPago)
                .Include(x=>x.TipoDocumento)
                .Include(x=>x.MovimientosCaja)
                .Include(x=>x.MediosPago[0].TipoMedioPago)
                .Where(x=>x.IDDocumento == facturaID.ID).First();

            // With no payments the count is 0 and this passes, but First below then throws.
            if (factura.MediosPago.Select(x=>x.IDMoneda).Distinct().Count() > 1)
                throw new BusinessException("!!! Solo es posible modificar cobranzas donde los pagos sean en la misma moneda", ExceptionType.Warning);
            var mpFirst = factura.MediosPago.First();
            var listFmpNew = new List<FacturaMedioPago>();
            foreach (var fmp in LstFmp)
            {
                var newFMP = fmp.Clone(false);
                newFMP.TipoMedioPago = Context.TipoMedioPagoSet.Where(x => x.IDTipoMedioPago == newFMP.IDTipoMedioPago).First();
                // Check above guarantees one currency, so the first payment's currency, rate and
                // rate value apply to every replacement.
                newFMP.IDMoneda = mpFirst.IDMoneda;
                newFMP.Cotizacion = mpFirst.Cotizacion;
                newFMP.ValorCotizacion = mpFirst.ValorCotizacion;
                Context.ApplyChanges(newFMP);
                listFmpNew.Add(newFMP);
            }

            
            // Only movements tied to a payment are reversed; they are unlinked so deleting the
            // payments leaves no dangling references.
            var movsCaja = factura.MovimientosCaja.Where(x => x.IDFacturaMedioPago.HasValue).ToList();
            foreach (var mov in movsCaja)
            {
                ExtornarMovimientoCaja(mov.GetEntityID(), "Modificación de Cobranza", true);
                mov.IDFacturaMedioPago = null;
                mov.FacturaMedioPago = null;
            }
            // Copied to a list so MediosPago can be modified inside the loop.
            var movsFmp = factura.MediosPago.ToList();
            foreach (var fMov in movsFmp)
            {
                fMov.Factura = null;
                fMov.MovimientoCaja.Clear();
                factura.MediosPago.Remove(fMov);
                Context.DeleteObject(fMov);
            }
            foreach (var itemFmp in listFmpNew)
            {
                factura.MediosPago.Add(itemFmp);
            }
            // Runs after the new payments are attached, so the regenerated movements reflect them.
            GenerateMovimientosDeCajaFactura(factura, factura.TipoDocumento,0,0);
        }
        internal void GuardarFacturaCompra(FacturaCompra fCompra, Entities.TipoDocumento tipoDoc)
        {

            // Tracking starts before the fields change so ApplyChanges records them.
            fCompra.StartTracking();
            fCompra.IDArqueoApertura = GetAperturaCajaActual().Item1.ID;
            fCompra.Dato4 = "FACTURA_MANUAL";

            var depositoSuc = base.Sucursal.DepositoVentas;

            GenerateMovimientosDeCajaFactura(fCompra, tipoDoc,0,0);
            GenerateMovimientosStockFactura(fCompra, tipoDoc, depositoSuc);
            Context.ApplyChanges(fCompra);
        }
    }
}
