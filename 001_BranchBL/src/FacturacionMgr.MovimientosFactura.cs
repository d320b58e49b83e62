/*
 * Records the stock and cash side of an invoice and works out the change owed to the customer.
 * Stock movements are built per product line, with their direction taken from the document type.
 * Cash movements are built per payment method and posted to the cash register that accumulates for
 * the current Pos. GetReturnFactura converts every payment into the invoice currency to split the
 * change between cash and a voucher and to compute loyalty points. The last two methods check that
 * the payment types enabled at the branch are also set up for the company.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Common.BL;
using MileLio.Common.BL.ParamObjects;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Utils;
using MileLio.Entities;
using MonedaID = MileLio.Commons.Utils.EntityID<MileLio.Entities.Moneda>;

namespace MileLio.Branch.BL
{
  public partial class FacturacionMgr : BranchBLManager
  {
    /// <summary>
    /// Passes the check straight to the fiscal printing layer, so both use the same rule for
    /// negative VAT.
    /// </summary>
    public static bool HayIvaNegativo(Commons.Interfaces.IFactura factura)
    {
      return MileLio.ImpresionFiscal.ImpresionFiscal.HayIvaNegativo(factura);
    }

    /// <summary>
    /// Does nothing unless the document type moves stock; otherwise it builds one movement per
    /// non-voucher real line and saves them all with a single call.
    /// </summary>
    private void GenerateMovimientosStockFactura(MileLio.Commons.Interfaces.IFactura factura, TipoDocumento tipoDocFactura, Deposito depositoFacturacion)
    {
      if (tipoDocFactura.MueveStock)
      {
        var mgr = new StockCommonMgr(Context, CallerUser, Sucursal.Empresa, Sucursal);
        // The capacity counts all real lines, but voucher lines are skipped, so the list can end
        // up shorter.
        var movs = new List<MovimientoStock>(factura.LineasReales.Count);
        foreach (var line in factura.LineasReales.Where(x => !x.IsVale))
        {

          long mt;
          // Returns and credit notes invert the direction. For example, a sale line with Cantidad
          // 3 is an outgoing movement and a sale line with -2 is incoming, while a credit-note
          // line with 3 is incoming.
          if (tipoDocFactura.EsDevolucion || tipoDocFactura.Tipo == Commons.Utils.TipoDoc.NOTADECREDITO)
            mt = line.Cantidad > 0 ? tipoDocFactura.IDTipoMovimientoStockEntrada.Value : tipoDocFactura.IDTipoMovimientoStockSalida.Value;
          else
            mt = line.Cantidad > 0 ? tipoDocFactura.IDTipoMovimientoStockSalida.Value : tipoDocFactura.IDTipoMovimientoStockEntrada.Value;

          // Quantity is stored unsigned because the sign is already carried by the movement type.
          // The .Value reads require the movement types and the warehouse default location to be
          // configured.
          var mov = new MovimientoStock()
          {
            Cantidad = Math.Abs(line.Cantidad),            
            IDTipoMovimiento = mt,
            Documento = (Documento)factura,
            Fecha = DateTime.Now,
            IDUsrResponsable = CallerUser.ID,
            IDUbicacion = depositoFacturacion.IDUbicacionDefault.Value,
          };
          // SKU and branch are filled only for sales and purchase invoices; for these, the line is
          // cast to the matching line class.
          if (factura is Factura) {
            mov.IDSKUEmpresa = ((FacturaLinea)line).IDSKUEmpresa;
            mov.IDSucursal = ((Factura)factura).IDSucursal;
          } else if (factura is FacturaCompra) {
            mov.IDSKUEmpresa = ((FacturaCompraLinea)line).IDSKUEmpresa;
            mov.IDSucursal = ((FacturaCompra)factura).IDSucursal;
          }
          movs.Add(mov);
        }
        mgr.CreateMovimientosStock(movs);
      }
    }

    /// <summary>
    /// Requires the document type to carry a cash movement type, and reads IDCajaAcumula from the
    /// current Pos.
    /// </summary>
    private void GenerateMovimientosDeCajaFactura(MileLio.Commons.Interfaces.IFactura factura, TipoDocumento tipoDocFactura, decimal vueltoMonedaLocal, decimal vueltoMonedaUSD)
    {
      if (tipoDocFactura == null) throw new ArgumentNullException("tipoDocFactura");
      if (!tipoDocFactura.IDTipoMovimientoCaja.HasValue) {
        throw new ErrorDeProgramacionException(StringUtils.FormatString("TipoDocFactura.IDTipoMovimientoCaja.HasValue!!! en GenerateMovimientosDeCajaFactura. Asegurese que el tipo de documento {0} está configurado con MUEVE CAJA = SI ", tipoDocFactura.Nombre));
      }

      // With no non-voucher payments, one zero-amount cash movement in the invoice currency still
      // links the document to the register; if no cash payment type exists, nothing is written.
      if (factura.IFacturaMediosPagoSinVales.Any() == false)
      {
        var tipoMedioPagoEfectivo = Context.EmptyTipoMedioPagoSet.Where(x => x.tMedioPago == (int)TipoMPago.EFECTIVO).FirstOrDefault();
        if (tipoMedioPagoEfectivo != null)
        {
          var movimiento = new MovimientoCaja() {
            IDTipoMovimientoCaja = tipoDocFactura.IDTipoMovimientoCaja.Value,
            Descripcion = "",
            IDCaja = Pos.IDCajaAcumula.Value,
            IDMoneda = ((Documento)factura).ReferenceID(x => x.Moneda),
            Monto = 0m,
            IDTipoMedioPago = tipoMedioPagoEfectivo.ID,
            IDPlanPagos = null,
            Documento = (Documento)factura,
            FechaHora = DateTime.Now,
            IDTipoDocVale = null,
            FacturaMedioPago = null,
          };
          this.CreateMovimientoCaja(movimiento, false);
        }
        return;
      }

      TipoMedioPago tipoMedioPagoEfectivo2 = Context.EmptyTipoMedioPagoSet.Where(x => x.tMedioPago == (int)TipoMPago.EFECTIVO).FirstOrDefault();

      // Each cash payment gives its own movement, keeping the payment's currency and its unsigned
      // amount.
      factura.IFacturaMediosPagoSinVales.Where(x => x.TipoMPago == TipoMPago.EFECTIVO).ToList().ForEach(fmp =>
      {
        var mcaja = new MileLio.Entities.MovimientoCaja
        {
          IDTipoMovimientoCaja = tipoDocFactura.IDTipoMovimientoCaja.Value,
          Descripcion = "",
          IDCaja = Pos.IDCajaAcumula.Value,
          IDMoneda = fmp.IDMoneda.Value,
          Monto = fmp.Monto,
          IDTipoMedioPago = tipoMedioPagoEfectivo2.ID,
          IDPlanPagos = null,
          Documento = (Documento)factura,
          FechaHora = DateTime.Now,
          FacturaMedioPago = fmp as FacturaMedioPago,
        };
        this.CreateMovimientoCaja(mcaja);
      });

      // Debt-collection payments get no movement here. Other non-cash payments use the signed
      // amount and keep their own payment type.
      var fmps = factura.IFacturaMediosPagoSinVales.Where(x => x.TipoMPago != TipoMPago.EFECTIVO && x.TipoMPago != TipoMPago.COBRODEUDA).ToList();
      if (factura is Factura) {
        // Voucher payments are added only when the document is a sales invoice.
        fmps.AddRange(((Factura)factura).MediosPago.Where(x => x.IsVale));
      }
      fmps.ForEach(fmp =>
      {
        var mcaja = new MovimientoCaja {
          IDTipoMovimientoCaja = tipoDocFactura.IDTipoMovimientoCaja.Value,
          Descripcion = "",
          IDCaja = Pos.IDCajaAcumula.Value,
          IDMoneda = fmp.IDMoneda.Value,
          Monto = fmp.GetMontoSigned(),
          IDTipoMedioPago = fmp.IDTipoMedioPago,
          IDPlanPagos = null,
          Documento = (Documento)factura,
          FechaHora = DateTime.Now,
          FacturaMedioPago = fmp as FacturaMedioPago,
        };
        this.CreateMovimientoCaja(mcaja);
      });
    }

    /// <summary>
    /// Returns null when the total paid falls short of the invoice total by at least the tolerance;
    /// otherwise it returns the change, split between cash and voucher.
    /// </summary>
    internal ReturnFacturacion GetReturnFactura(Factura factura, TarjetaFidelizacion tarjetaFidelizacion, bool esDevolucion, bool esAnulacion)
    {
      ReturnFacturacion retval = null;
      // Tolerance for rounding: a shortfall or change below half a cent counts as zero.
      decimal minimoVuelto = .005M;
      decimal totalEfectivo = 0;
      decimal totalPagado = 0;

      foreach (var fmp in factura.MediosPago)
      {
        MonedaID monedaID = new Commons.Utils.EntityID<Entities.Moneda>(fmp.IDMoneda.Value);
        
        var tMPago = Context.EmptyTipoMedioPagoSet.Single(x => x.IDTipoMedioPago == fmp.IDTipoMedioPago);
        // Debt collection is counted as cash, so it can fund change given back in cash.
        if (tMPago.TipoMPago == TipoMPago.EFECTIVO || tMPago.TipoMPago == TipoMPago.COBRODEUDA)
        {
          totalEfectivo += new ProductoCommonMgr(Context, CallerUser, Empresa, Sucursal).ConvertPrecio(fmp.Monto, monedaID, factura.GetReferenceEntityID(x => x.Moneda));
        }
        totalPagado += new ProductoCommonMgr(Context, CallerUser, Empresa, Sucursal).ConvertPrecio(fmp.Monto, monedaID, factura.GetReferenceEntityID(x => x.Moneda));
      }

      // Payment terms count toward the amount paid but not toward cash.
      foreach (var tp in factura.TerminosPago)
      {
        totalPagado += new ProductoCommonMgr(Context, CallerUser, Empresa, Sucursal).ConvertPrecio(tp.Monto, tp.GetReferenceEntityID(x => x.Moneda), factura.GetReferenceEntityID(x => x.Moneda));
      }

      // For a total of 100 paid with 99.996, the shortfall of .004 is under the tolerance, so the
      // invoice is accepted and the change of -.004 is set to 0.
      if (totalPagado >= factura.TotalFinalIVAIncl ||
        factura.TotalFinalIVAIncl - totalPagado < minimoVuelto)
      {
        var vuelto = totalPagado - factura.TotalFinalIVAIncl;
        vuelto = vuelto < minimoVuelto ? 0 : vuelto;

        // For a total of 100 paid with 120, of which 10 is cash, the change is 20. That is 10 in
        // cash and 10 as a voucher, unless this is a cancellation, which gives all 20 as cash.
        if (esAnulacion || vuelto <= totalEfectivo)
        {
          retval = new ReturnFacturacion
          {
            VueltoEfectivoEnMonedaFactura = vuelto
          };
        }
        else
        {
          retval = new ReturnFacturacion
          {
            VueltoEfectivoEnMonedaFactura = totalEfectivo,
            VueltoValeEnMonedaFactura = vuelto - totalEfectivo
          };
        }
      }

      // Points are computed on the amount paid, capped at the invoice total, so the change never
      // earns points.
      if (retval != null && tarjetaFidelizacion != null) {
        retval.TarjetaFidelizacion = tarjetaFidelizacion.Nombre;
        var tp = totalPagado;
        if (totalPagado > factura.TotalFinalIVAIncl) tp = factura.TotalFinalIVAIncl;
        retval.PuntosGenerados = ConvertMonedaToPuntos(tp, factura.GetReferenceEntityID(x => x.Moneda), tarjetaFidelizacion, true);
      }

      return retval;
    }

    internal TipoDocumento GetTipoDocumentoValeAutoGenerado(TipoDocumento tipoDoc)
    {
      if (tipoDoc == null) throw new ArgumentNullException("tipoDoc");
      // Loads the voucher document type only if it is not already loaded; the result can still be
      // null.
      Context.LoadPropertiesIfNull(tipoDoc, x => x.TipoDocGeneracionVale);
      return tipoDoc.TipoDocGeneracionVale;
    }

    /// <summary>
    /// Returns false as soon as any payment type enabled at the branch has no link to the current
    /// company; an empty list gives true.
    /// </summary>
    internal bool CheckMediosPagoHabilitadosForFacturacion()
    {
      var mediospago = GetTiposMedioPagoSucursalHabilitados();
      foreach (var mpago in mediospago)
      {
        if (!mpago.TiposMediosPagoEmpresa.Any(x => x.IDEmpresa == Empresa.ID))
          return false;
      }
      return true;
    }

    internal List<TipoMedioPago> GetTiposMedioPagoSucursalHabilitados()
    {
      // The Include loads the company links that the check above reads, and First throws if the
      // branch row is not found.
      return Context.EmptySucursalSet
        .Include(x => x.TiposMediosPagoHabilitados[0].TiposMediosPagoEmpresa)
        .Where(x => x.IDSucursal == Sucursal.ID)
        .First()
        .TiposMediosPagoHabilitados.ToList();
    }
  }
}
