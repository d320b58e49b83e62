/*
 * Converts an existing delivery note (Remito) into a sales invoice (Factura) and links the two.
 * FacturarRemito checks the inputs and loads the note with its client, order, lines and SKU data.
 * It then resolves the payment term and the seller, fills the invoice header, and builds one
 * invoice line per note line, priced from a pre-fetched price map and costed in the billing
 * currency. Totals are calculated, promotions are applied and totals are recalculated. A payment
 * term for the full total is added, and the invoice is either confirmed through CreateFactura or
 * suspended through SuspenderFactura before both entities are registered with the context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.Objects;

using System.Transactions;

using MileLio.Common.BL;
using MileLio.Common.BL.ParamObjects;

using MileLio.Entities;

using MileLio.Commons.Utils;
using MileLio.Common.BL.Utils;
using MileLio.Commons.Exceptions;

using MileLio.Commons.Properties;


using MileLio.Commons.Interfaces;

namespace MileLio.Branch.BL
{
    public partial class FacturacionMgr : BranchBLManager
    {
        /// <summary>
        /// The note, document type and currency are required and are checked first. The price list
        /// and payment term may be null: a null term is resolved from defaults, and a null price
        /// list is passed on as null to the price lookup.
        /// </summary>
        internal Factura FacturarRemito(EntityID<Remito> remitoID, EntityID<TipoDocumento> tipoDocFacturaID,
            EntityID<Moneda> monedaID, EntityID<ListaPrecio> listaPreciosID, EntityID<TerminoPago> terminoPago,
            bool dejarFacturaSuspendida, string descripcionTermiosPagos, List<PromocionEnGrupo> promocionesAAplicar)
        {
            if (remitoID == null)
                throw new System.ArgumentNullException("remito");
            if (tipoDocFacturaID == null)
                throw new System.ArgumentNullException("tipoDocFactura");
            if (monedaID == null)
                throw new System.ArgumentNullException("moneda");

            //Parámetros de Impresión
            ParametroInst parametrosImpresion = new ConfiguracionCommonMgr(this.Context, this.CallerUser, this.Empresa, this.Sucursal)
                .GetValorParametro(this.Sucursal, ParametrosCodes.TXT_LIN_FACTURA, true);

            // This product manager is used twice later on: to fetch prices for every SKU in one
            // call, and to convert each line's cost into the billing currency.
            ProductoCommonMgr productoCmgr = new ProductoCommonMgr(this.Context, this.CallerUser, this.Empresa, this.Sucursal);

            //Parámetros de Impresión
            if (parametrosImpresion == null)
                throw new BusinessException(ExceptionsMsgs.TXT_LIN_FACTURA_NotDefinedException);

            // This text template is passed to CreateTextoLineaFactura for every line, so a missing
            // TXT_LIN_FACTURA parameter stops invoicing before any entity is touched.
            string parametrosTexto = parametrosImpresion.GetString();

            //- Se recupera lad datos del tipo de documento
            TipoDocumento tipoDoc = this.Context.EmptyTipoDocumentoSet.SingleOrDefault(x => x.IDTipoDocumento == tipoDocFacturaID.ID);
            // The document type is needed later, because its CalculaImpuestos flag decides whether
            // lines carry a tax ID and rate.
            if (tipoDoc == null)
                throw new EntityNotFoundException(typeof(TipoDocumento), tipoDocFacturaID.ID);

            //- Se recupera el remito y datos asociados
            Remito remito = this.Context.EmptyRemitoSet
                .Include(x => x.Cliente.CategoriaCliente)
                .Include(x => x.Pedido.VendedorMayorista.Empleado.User)
                .Include(x => x.Lineas)
                .Include(x => x.Empresa)
                .Include(x => x.DireccionDestino)
                .SingleOrDefault(x => x.IDDocumento == remitoID.ID);
            if (remito == null)
                throw new EntityNotFoundException(typeof(Remito), remitoID.ID);

            // A note that already has an IDFactura is rejected, so the same note cannot be
            // invoiced twice.
            if (remito.IDFactura != null)
                throw new BusinessException(StringUtils.FormatString(Messages.FacturarRemito_RemitoYaFacturado, remito.SerieYNroInterno));

            //Se chequea que el cliente este habilitado
            if (remito.Cliente != null && remito.Cliente.Suspendido)
                throw new BusinessException(StringUtils.FormatString(Messages.FacturarRemito_ClienteSuspendido, remito.SerieYNroInterno, remito.Cliente.FullNombre));

            // The wholesale client's defaults are loaded here because the payment-term fallback
            // below reads TerminoPagoDefault through GetReferenceEntityID.
            if (remito.ClienteMayorista != null)
                this.Context.LoadPropertiesIfNull(remito.ClienteMayorista, x => x.ListaPrecios, x => x.TerminoPagoDefault);

            // The payment term is resolved in this order: the argument if given, then the
            // wholesale client's default, then the company's default.
            if (terminoPago == null)
            {
                if (remito.ClienteMayorista != null)
                    terminoPago = remito.ClienteMayorista.GetReferenceEntityID(x => x.TerminoPagoDefault);
                if (terminoPago == null)
                    terminoPago = remito.Empresa.GetReferenceEntityID(x => x.TerminoPagoDefault);
            }

            // If none of the three sources gives a term, the error message names the client.
            if (terminoPago == null)
            {
                throw new BusinessException(Messages.FacturacionRemitos_ClienteOEmpresaSinTerminoPagoDef
                        + StringUtils.FormatString(" Cliente {0}", remito.Cliente));
            }
            // Every SKU navigation read in the line loop is loaded here: tax, costs at product and
            // SKU level, product, quality, size and values.
            this.Context.LoadCollectionPropertiesIfNull(remito.Lineas
                , x => x.SKUEmpresa.CodigosBarras
                , x => x.SKUEmpresa.ProductoEmpresa.Impuesto
                , x => x.SKUEmpresa.ProductoEmpresa.Costo
                , x => x.SKUEmpresa.Costo
                , x => x.SKUEmpresa.SKU.Producto
                , x => x.SKUEmpresa.Calidad
                , x => x.SKUEmpresa.SKU.Talle
                , x => x.SKUEmpresa.SKU.Valores
            );


            // Change tracking starts only after loading, so later edits such as assigning
            // remito.Factura are recorded for the ApplyChanges call at the end.
            remito.StartTracking();

            // The seller's User is loaded so its ID can be read when picking the invoice seller.
            if (remito.ClienteMayorista != null)
                this.Context.LoadPropertiesIfNull(remito.ClienteMayorista, x => x.Vendedor.User);


            //Determinamos el Vendedor de la Factura en base a quien estuviera asociado al Pedido o al cliente, o el User conectado.
            long vendedorID = 0;
            // The seller is chosen in this order: the order's wholesale seller, then the wholesale
            // client's seller, then the calling user. For example, a note with no order whose
            // client has a seller gets that seller's user ID.
            if (remito.Pedido != null && remito.Pedido.VendedorMayorista != null)
                vendedorID = remito.Pedido.VendedorMayorista.Empleado.User.ID;
            else if (remito.ClienteMayorista != null && remito.ClienteMayorista.Vendedor != null)
                vendedorID = remito.ClienteMayorista.Vendedor.User.ID;
            else
                vendedorID = this.CallerUser.ID;


            // The exchange rate is looked up for this branch, currency and current date. The
            // header stores its Compra value, or 1 when no rate exists.
            MonedaCotizacion monedaCotiz = new FacturacionCommonMgr(Context, CallerUser, Empresa, Sucursal)
                .GetCotizacionMoneda(IDsHelper.GetEntityID<Sucursal>(Sucursal), monedaID, CommonFacade.FechaActual());

            // The current cash opening is read through a manager built with the POS. Item1 of its
            // result gives the IDArqueoApertura stored on the invoice.
            var aperturaCajaActual = new FacturacionMgr(this.Context, this.CallerUser, this.Sucursal, this.Pos).GetAperturaCajaActual();

            //- 1. Se crea la nueva factura
            var factura = new Factura()
            {
                IDArqueoApertura = aperturaCajaActual.Item1.ID,
                TipoFactura = TipoFactura.Ventas,
                IDEmpresa = this.Empresa.ID,
                IDSucursal = this.Sucursal.ID,
                IDPOS = this.Pos.ID,
                IDTipoDocumento = tipoDocFacturaID.ID,
                IDListaPrecio = listaPreciosID != null ? (long?)listaPreciosID.ID : null,
                IDMoneda = monedaID.ID,
                IDImpuestoIVA = this.Empresa.IDImpuestoIVA,

                //IDs internos
                IDCliente = remito.IDCliente,
                IDFidelizacionCliente = null,

                //Datos para mostrar o imprimir
                EmpresaCliente = remito.Cliente != null ? remito.Cliente.EmpresaCliente : null,
                NumRegImpositivo = remito.Cliente != null ? remito.Cliente.NumeroRegistroImpositivo : null,
                Direccion = remito.DireccionDestino + "",

                IDPedido = remito.IDPedido,
                IDCajero = this.CallerUser.ID,
                IDVendedor = vendedorID,
                EnvioVenta = null,

                FechaDocumento = CommonFacade.FechaActual(),

                Mensaje= Sucursal.MensajeImpresion,
                Observaciones = "Remito " + remito.SerieYNroInterno
                                + (!StringUtils.IsNullOrWhiteSpace(remito.Descripcion) ? ": " + remito.Descripcion : ""),

                ValorCotizacion = monedaCotiz != null ? monedaCotiz.Compra : 1,
                Descuento = remito.Cliente != null
                    ? new ClienteCommonMgr(this.Context, this.CallerUser, this.Empresa, this.Sucursal)
                        .GetDescuentoCategoriaCliente(remito.Cliente.CategoriaClienteReal)
                    : 0,
                Suspendida = dejarFacturaSuspendida,
            };


            //- 2. Se generan las lineas de la factura a partir de las del remito
            Moneda monedaFacturacion = Context.EmptyMonedaSet.Single(x => x.IDMoneda == monedaID.ID);
            // lp stays null when no price list is given, and it is passed to the price lookup in
            // that state.
            ListaPrecio lp = null;
            if (listaPreciosID != null)
                lp = Context.EmptyListaPrecioSet.Single(x => x.IDListaPrecio == listaPreciosID.ID); 
            //- pre-cacheamos los precios de los skusEmpresa
            var precios = productoCmgr.GetPreciosSKUsEmpresaForSales(
                remito.Lineas.Select(x => x.IDSKUEmpresa).Distinct().ToList(),
                remito.IDCliente, monedaFacturacion, lp, Sucursal);

            FacturacionCommonMgr facturacionCMgr = new FacturacionCommonMgr(Context, CallerUser, Empresa, Sucursal);
            // Each note line becomes exactly one invoice line. The quantity comes from
            // CantidadEnviar, and the note's two discounts map to the line discount and the
            // promotion-rule discount.
            foreach (var item in remito.Lineas)
            {
                // The price defaults to zero and is replaced only when the pre-fetched map has an
                // entry for this SKU.
                var precio = new decimal(0); //item.PrecioLista - Por ahora no existe precio de lista en el remito
                // For example, a SKU with no entry in precios gets 0 as both PrecioUnitario and
                // PrecioUnitarioLista.
                if (precios.Where(x => x.Key == item.IDSKUEmpresa).Any())
                {
                    precio = precios.Where(x => x.Key == item.IDSKUEmpresa).FirstOrDefault().Value;
                }

                // When the document type does not calculate taxes, the line gets a null tax ID and
                // a zero rate. Otherwise it takes the product's tax and rate.
                var fl = new FacturaLinea()
                {
                    Cantidad = item.CantidadEnviar,
                    Comentario = item.Comentario,
                    Descuento = item.Descuento1,
                    DescuentoPromoReglas = (double)item.Descuento2,
                    EsSaldo = item.SKUEmpresa.EsSaldo,
                    IDImpuestoIVA = tipoDoc.CalculaImpuestos ? item.SKUEmpresa.ProductoEmpresa.IDImpuesto : (long?)null,
                    Impuesto = tipoDoc.CalculaImpuestos ? (decimal)item.SKUEmpresa.ProductoEmpresa.Impuesto.Tasa : 0,
                    IDSKUEmpresa = item.IDSKUEmpresa,
                    SKUEmpresa = item.SKUEmpresa,
                    IDUnidadVenta = item.SKUEmpresa.IDUnidadVentas,
                    PrecioUnitario = precio,
                    PrecioUnitarioLista = precio,
                    ProductoPropiedades = StringUtils.Flatten(item.SKUEmpresa.Propiedades, "-"),
                    TextoLote = item.TextoLote
                };

                // The cost comes from the product when CostoNivelProducto is set and from the SKU
                // otherwise. When there is no cost, CostoSKU is left unset.
                Costo costo = null;
                if (item.SKUEmpresa.ProductoEmpresa.CostoNivelProducto)
                    costo = item.SKUEmpresa.ProductoEmpresa.Costo;
                else
                    costo = item.SKUEmpresa.Costo;
                if (costo != null)
                    fl.CostoSKU = productoCmgr.ConvertPrecio(costo.CostoValor,
                        costo.GetReferenceEntityID(x => x.Moneda), monedaFacturacion.GetEntityID(), false);
                // The line text is built only after every field of fl is set, because it is
                // generated from the line itself.
                fl.TextoLinea = facturacionCMgr.CreateTextoLineaFactura(fl, parametrosTexto);

                // Each line is registered with the context before it is added to the invoice's
                // collection.
                Context.ApplyChanges(fl);
                factura.Lineas.Add(fl);
            }

            //- Calculo de totales de la factura
            facturacionCMgr.CalculateFacturaTotals(factura, true);

            //- se aplican las variables de negocio
            var variablesNegocio = new ComisionesCommonMgr(this.Context, this.CallerUser, this.Empresa, this.Sucursal)
                .GetAllEffectiveVariablesNegocioForDate(factura.FechaDocumento);

            //- Aplicación de promociones
            EjecucionPromosResult ejecucionPromosResult =
                new PromocionesCommonMgr(this.Context, this.CallerUser, this.Empresa, this.Sucursal)
                .EjecutarPromociones(factura, promocionesAAplicar, variablesNegocio);
            // Promotions can add applied-promotion records at invoice level and at line level, and
            // both kinds are registered with the context. The first totals calculation gives the
            // promotions current amounts to work from. The second one, below, folds the promotion
            // discounts into the totals.
            foreach (var pa in factura.PromocionesAplicadas)
            {
                this.Context.ApplyChanges(pa);
            }
            foreach (var fl in factura.Lineas)
            {
                foreach (var pa in fl.PromocionesAplicadas)
                {
                    this.Context.ApplyChanges(pa);
                }
            }
            //- Calculo de totales de la factura con los descuentos de promociones
            facturacionCMgr.CalculateFacturaTotals(factura, true);

            //- Creación del objeto MileLio.Entities.FacturaTerminoPago
            var tp = this.Context.EmptyTerminoPagoSet.Where(x => x.IDTerminoPago == terminoPago.ID).FirstOrDefault();
            // A single payment term covers the whole total including IVA in the invoice currency.
            // It is created only after the final totals calculation, so Monto includes the
            // promotion discounts.
            var ftp = new FacturaTerminoPago()
            {
                IDMoneda = (long)factura.IDMoneda,
                Monto = factura.TotalFinalIVAIncl,
                IDTerminoPago = terminoPago.ID,
                Descripcion = descripcionTermiosPagos ?? ""
            };
            this.Context.ApplyChanges(ftp);
            factura.TerminosPago.Add(ftp);

            // The due date is today plus the term's DiasVencimientoFactura. For example, 30 days
            // from today for a 30-day term.
            factura.FechaVencimiento = DateTime.Today.AddDays(tp.DiasVencimientoFactura);

            // Linking the note to the invoice marks the note as invoiced, which is what the
            // IDFactura check above tests on a later call.
            remito.Factura = factura;

            //Se pasan las facturas como confirmadas y se las manda a imprimir o se las deja en estado suspendidas o se mandan al POS.
            if (!dejarFacturaSuspendida)
                CreateFactura(factura, null, null, 0, 0, false, null, null);
            else
                SuspenderFactura(factura, tipoDoc);

            // The invoice is registered after CreateFactura or SuspenderFactura has run, so
            // whichever state those calls set is what gets recorded.
            this.Context.ApplyChanges(factura);
            // The note is registered too, so its new link to the invoice is recorded along with
            // the invoice.
            this.Context.ApplyChanges(remito);
            return factura;
        }

    }
}
