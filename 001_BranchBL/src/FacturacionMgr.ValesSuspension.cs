/*
 * Looks up vouchers (Vale) and reports their status, and decides which branches may receive them.
 * It also suspends invoices, works out when a card payment will be collected, and finds invoices
 * either in the local context or through the head office web service. Most methods read from the
 * shared Context and use the current Sucursal, Pos, Empresa and CallerUser. Voucher status is
 * resolved in a fixed order. Suspension stamps the invoice and checks the open cash session before
 * it gives the invoice a number from its own sequence.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Objects;
using System.Data.EntityClient;
using System.Data.Common;
using System.Data.Objects.DataClasses;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Properties;
using MileLio.Common.BL;
using MileLio.Common.BL.ParamObjects;
using MileLio.Commons.Utils;
using MileLio.Entities;
using MileLio.Entities.Utils;
using MileLio.Common.Utils;
using MileLio.Branch.BL.MilelioWS;

namespace MileLio.Branch.BL
{
  public partial class FacturacionMgr: BranchBLManager
  {
    
    /// <summary>
    /// Devuelve información del vale si existe
    /// </summary>
    /// <param name="idVale"></param>
    /// <returns></returns>
    internal SearchValeParam SearchVale(EntityID<Vale> idVale)
    {
      if(idVale==null)throw new ArgumentNullException("idVale");

      List<Moneda> monedas=Context.EmptyMonedaSet.ToList();

      // SingleOrDefault gives null when no voucher has this ID and throws when more than one
      // matches.
      Vale vale=
        Context.EmptyValeSet
        .Include(x => x.Sucursal)
        .Include(x => x.TipoDocumento)
        .Include(x => x.ImpuestoIVA)
        .SingleOrDefault(x => x.IDDocumento == idVale.ID);
      
      Context.LoadPropertiesIfNull(vale, x => x.Cliente.CategoriaCliente.ListaPrecio, x => x.Cliente.CategoriaCliente.Sucursales[0].ListaPrecio);
      // A voucher that does not exist returns null and not a param, so callers must check for null
      // before reading EstadoVale.
      if (vale == null)
        return null;
      // Status is checked in this order: cancelled, used, expired, available. A voucher that is
      // both cancelled and used reports CANCELADO. FechaCancelacion.Value throws if the
      // cancellation date is null.
      if(vale.Cancelado)
        {
        SearchValeParam sc=new SearchValeParam
          {
          MonedaVale=vale.Moneda,
          EstadoVale=EstadoVale.CANCELADO,
          FechaVencimiento=vale.Vencimiento,
          FechaCancelacion=vale.FechaCancelacion.Value,
          ComentariosCancelacion=vale.ComentariosCancelacion
          };
        return sc;
        }
      // The cancelled and used results carry dates only and leave Vale unset.
      if(vale.Utilizado)
        {
        SearchValeParam sc=new SearchValeParam
          {
          MonedaVale=vale.Moneda,
          EstadoVale=EstadoVale.UTILIZADO,
          FechaVencimiento=vale.Vencimiento,
          FechaUtilizacion=vale.FechaUso.Value
          };
        return sc;
        }

      Context.LoadPropertiesIfNull(vale, x => x.Cliente);

      // An expired voucher that DocumentoMgr allows to be used automatically falls through and is
      // reported as DISPONIBLE.
      if(vale.Vencido)
        {
        DocumentoMgr dmgr=new DocumentoMgr(Context,CallerUser,Sucursal,Pos);
        bool puede=dmgr.CanUseValeVencidoAutomaticamente(vale);
        if(!puede)
          {
          SearchValeParam sc=new SearchValeParam
            {
            MonedaVale=vale.Moneda,
            EstadoVale=EstadoVale.VENCIDO,
            Vale=vale,
            FechaVencimiento=vale.Vencimiento
            };
          return sc;
          }
        }
      // Available vouchers carry the Vale entity so the caller can apply it.
      SearchValeParam sc3=new SearchValeParam
        {
        MonedaVale=vale.Moneda,
        EstadoVale=EstadoVale.DISPONIBLE,
        Vale=vale,
        FechaVencimiento=vale.Vencimiento
        };
      return sc3;
    }

    
    /// <summary>
    /// Returns the current branch first, then the branches linked through AutorizaVales2. Single
    /// throws if the current branch is not found.
    /// </summary>
    internal List<Sucursal> SucursalesAutorizadasRecepcionVale ()
    {
      if(Sucursal==null)throw new ErrorDeProgramacionException("No se puede llamar a 'SucursalesAutorizadasRecepcionVale' con Sucursal en null");
      List<Sucursal> res=new List<Sucursal>();
      Sucursal s=Context.EmptySucursalSet.Include(x => x.AutorizaVales2).Single(x => x.IDSucursal==Sucursal.ID);
      res.Add(s);
      res.AddRange(s.AutorizaVales2.ToList());
      return res;
    }

    internal bool SucursalAutorizadaRecepcionVale (EntityID<Sucursal> idSucursal)
    {
      if(idSucursal==null)throw new ArgumentNullException("idSucursal");
      List<Sucursal> autorizadas=SucursalesAutorizadasRecepcionVale();
      // IDs are compared, so the current branch's own ID returns true.
      bool res=autorizadas.Select(x => x.IDSucursal).Contains(idSucursal.ID);
      return res;
    }

    /// <summary>
    /// Suspende una factura
    /// </summary>
    /// <param name="factura"></param>
    /// <param name="tipoDoc"></param>
    internal void SuspenderFactura(Factura factura,TipoDocumento tipoDoc)
    { 
      // Manual document types and invoices with pending authorizations cannot be suspended.
      if(tipoDoc.Manual)throw new BusinessException(Messages.Facturacion_SupenderManual);

      if(factura.AutorizacionesPendientes.Any())
        throw new BusinessException(Messages.Facturacion_SupenderWithAutorizaciones);

      if(tipoDoc.Manual)
        factura.Dato4="FACTURA_MANUAL";
      
      // The invoice is stamped with today's date and the current company, POS, branch and cashier.
      // The invoice type comes from whether the document type is cash (Contado) or credit
      // (Credito).
      factura.IngresoManual=tipoDoc.Manual;
      factura.FechaDocumento=CommonFacade.FechaActual();
      factura.IDEmpresa=Empresa.ID;
      factura.IDPOS=Pos.ID;
      factura.IDSucursal=Sucursal.ID;
      factura.TipoFactura=tipoDoc.EsContado?TipoFactura.Contado:TipoFactura.Credito;
      factura.IDCajero=CallerUser.ID;

      // Suspension needs an open cash session. Its arqueo ID links the invoice to that opening,
      // and with no session an informative Caja_Cerrada error is raised.
      Tuple<EntityID<ArqueoCaja>,DateTime> tupleApertura=new FacturacionMgr(Context,CallerUser,Sucursal,Pos).GetAperturaCajaActual();
      if(tupleApertura==null)
        throw new BusinessException(ExceptionsMsgs.Caja_Cerrada,ExceptionType.Informative);
      factura.IDArqueoApertura=tupleApertura.Item1.ID;

      if (factura.EnvioVenta != null)
        factura.EnvioVenta.Fecha = DateTime.Today;
      factura.NumeroInterno=GetSiguienteNumeroFacturaSuspendida();
      MonedaCotizacion mc=new FacturacionCommonMgr(Context,CallerUser,Empresa,Sucursal).GetCotizacionMoneda(factura.GetReferenceEntityID(x => x.Sucursal),factura.GetReferenceEntityID(x => x.Moneda),factura.FechaDocumento);
      // Uses the purchase rate for the invoice's branch, currency and date. With no quote the rate
      // is 1.
      factura.ValorCotizacion=mc==null?1M:mc.Compra;
      // The suspended flag is set before ApplyChanges registers the invoice on Context.
      factura.Suspendida=true;
      Context.ApplyChanges(factura);
    }

    private long GetSiguienteNumeroFacturaSuspendida()
    {
      // Reads all suspended invoices through a new context and returns the highest NumeroInterno
      // plus one. For example, a maximum of 41 gives 42, and no suspended invoices gives 1.
      IQueryable<Factura> suspendidas=CommonFacade.CreateEmptyContext(null).EmptyFacturaSet.Where(x => x.Suspendida);
      if(suspendidas.Any())
        return suspendidas.Max(x => x.NumeroInterno)+1;
      return 1;
    }
    

    internal DateTime GetFechaCobroMedioPagoTarjeta(FacturaMedioPago fmp)
    {
      // A temporary payment plan takes priority over the card's stored plan.
      var planPagos=fmp.PlanPagosTemp??fmp.TarjetaCreditoPlanPagos;
      int diasParaCobro=0;
      // With no plan, support is mailed the payment and invoice IDs and today's date is returned.
      if(planPagos == null)
      {
          MailUtils.SendMailToSupport("ID MP: " + fmp.ID + "ID Factura: " + fmp.IDFactura, "INFO:Plan pagos es NULL en FacturacionMgr ln: 1657",true);
          return DateTime.Today;
      }
      // A promotion's DiasParaCobro, when set, overrides the plan's value. For example, 30 days
      // gives today plus 30.
      if(fmp.TarjetaCreditoPromocionFinanciera != null && fmp.TarjetaCreditoPromocionFinanciera.DiasParaCobro != null)
          diasParaCobro = (int)fmp.TarjetaCreditoPromocionFinanciera.DiasParaCobro;
      else
      diasParaCobro=planPagos.DiasParaCobro;
      DateTime fechaCobro=DateTime.Today.AddDays(diasParaCobro);
      return fechaCobro;
    }
    /// <summary>
    /// Busca una factura según los parámetros que se envían
    /// </summary>
    /// <param name="idFacturaOrigen"></param>
    /// <returns></returns>
    internal Factura SearchFactura (EntityID<Factura> idFacturaOrigen,bool buscarSoloEnEstaSucursal)
    {
      if(idFacturaOrigen==null)throw new ArgumentNullException("idFacturaOrigen");
      // Matches the first invoice with this ID, with Moneda included. Lines and client are loaded
      // only when an invoice is found.
      Factura factura=
        Context.EmptyFacturaSet
        .Include(x => x.Moneda)
        .Where(x=>x.IDDocumento==idFacturaOrigen.ID)
        .FirstOrDefault();
      if(factura != null)
      {
        Context.LoadPropertiesIfNull(factura, x => x.Lineas,x=>x.Cliente);
        return factura;
      }
      else
      {
        return null;
      }
    }



    /// <summary>
    /// Busca una factura según los parámetros que se envían por medio del web service de Matriz
    /// </summary>
    /// <param name="idFacturaOrigen"></param>
    /// <returns></returns>
    internal MyFacturaDTO_V1 SearchFacturaWS(EntityID<Factura> idFacturaOrigen, bool buscarSoloEnEstaSucursal)
    {
        if (idFacturaOrigen == null) throw new ArgumentNullException("idFacturaOrigen");
          FacturaDTO_V1 fdto = null;
          try{
              // Calls the head office service with the branch's WS_USUARIO parameter. The client
              // is disposed before the DTO is converted.
              using (PointWSSoapClient ws = WSManager.GetMilelioWebServiceInstance(Context, CallerUser, Empresa, Sucursal))
              {
                var usuario = new ConfiguracionCommonMgr(Context, CallerUser, Empresa, Sucursal).GetValorParametro(Sucursal, ParametrosCodes.WS_USUARIO, true).GetString();

                fdto = ws.GetFacturaByID_V1(usuario,"", idFacturaOrigen.ID);
                
              }
              return WSManager.GetMyFacturaDTOFromFacturaDTO_V1(fdto);
          }
          catch (Exception ex)
          {
              Tuple<string, string> tupleExMessages = LogHelper.LogUnhandledException(ex);
              MailUtils.SendMailToSupport(tupleExMessages.Item1, "INFO:" + tupleExMessages.Item2, true);
              throw ex;
          }
      }


    internal List<TipoDocumento> GetTiposDocumentosForVentaVale()
    {
      // Returns the document types that are not deleted and whose tTipo is VALE.
      return Context.TipoDocumentoSet.Where(t => !t.Borrado && t.tTipo==(short)TipoDoc.VALE).ToList();
    }

    internal bool AreFacturasSuspendidas()
    {
      // True if any suspended, non-deleted invoice of the company belongs to a POS that shares the
      // current POS's IDCajaAcumula.
      return Context.EmptyFacturaSet.FilterEmpresaAndBorrados(Empresa).Any(x => x.POS.IDCajaAcumula == this.Pos.IDCajaAcumula && x.Suspendida);
    }
  }
}
