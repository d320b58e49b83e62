/*
 * Builds the invoices this branch issues outside a normal sale and prints the exchange tickets and
 * card vouchers tied to an invoice. CreateFacturaForMora turns a client's overdue, unsettled
 * installments into one sale invoice with a late-interest line per installment. It totals that
 * invoice, attaches a single payment term and hands it to CreateFactura.
 * CreateFacturaForDevolucionIVA only fills in the header of a sale document for a card refund and
 * takes its internal number from a caller-held preprinted counter. The two printing methods first
 * resolve the printer mapping for the POS, then either call a custom Imprimible or print a
 * built-in report.
 */
using MileLio.Commons.Exceptions;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;
using MileLio.Common.BL;
using MileLio.Commons.Properties;
using MileLio.Entities;
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Text;
using MileLio.Common.BL.ParamObjects;
using MileLio.Common.BL.Model;
using MileLio.Common.Utils;
using System.Net.Mail;
using MileLio.Common;
using MileLio.Reports;

namespace MileLio.Branch.BL
{
    public partial class FacturacionMgr : BranchBLManager
    {
        /// <summary>
        /// Returns an unsaved Factura header with no lines, dated now and opened against the given
        /// cash-register opening. serieNumeroManual is shared by reference so that consecutive
        /// calls can hand out consecutive preprinted numbers; it is read and changed only when the
        /// document type is manual.
        /// </summary>
        private MileLio.Entities.Factura CreateFacturaForDevolucionIVA(Tuple<EntityID<ArqueoCaja>, DateTime> ultimaApertura, ClienteMayorista clienteContraDoc, string nombreTarjeta, long moneda, TipoDocumento tipoContraDoc, long? idUsuarioVendedor, ref SerieNumero serieNumeroManual, DocumentoCommonMgr docCommonMgr)
        {
            // The address is the first of the client's company addresses, rendered with ToString,
            // or null if there are none. The tax registration number is left null for
            // final-consumer document types. The salesperson falls back to the calling user when
            // no id is passed.
            var fac = new Factura
            {
                IDArqueoApertura = ultimaApertura.Item1.ID,
                IDCliente = clienteContraDoc.ID,
                Direccion = clienteContraDoc.DatosEmpresa.Direcciones.Any() ? clienteContraDoc.DatosEmpresa.Direcciones.First().ToString() : null,
                FechaDocumento = CommonFacade.FechaActual(), //Abarca etapa anterior y posterior a regularizaciÃ³n.
                FechaVencimiento = CommonFacade.FechaActual(),
                IDCajero = CallerUser.ID,
                IDEmpresa = Empresa.IDEmpresa,
                IDImpuestoIVA = Empresa.IDImpuestoIVA,
                SerieFacturaAnulacion = "X",
                NumeroFacturaAnulacion = 1L, //En SYP el dummy seteado en la generación de SP era el valor de la serieNumeroManual. Por eso esta seriefacanulacion es temporal
                IDListaPrecio = null,
                IDMoneda = moneda,
                IDPOS = Pos.ID,
                IDSucursal = Sucursal.ID,
                IDTipoDocumento = tipoContraDoc.ID,
                TipoDocumento = tipoContraDoc,
                IDVendedor = idUsuarioVendedor ?? CallerUser.ID,
                IngresoManual = false,
                Mensaje = null,
                EmpresaCliente = clienteContraDoc.EmpresaCliente,
                NumRegImpositivo = tipoContraDoc.CondicionIVA == Commons.Utils.CondicionIVA.CONSUMIDOR_FINAL ? null : clienteContraDoc.NumeroRegistroImpositivo,
                Observaciones = String.Format(Commons.Properties.Messages.DevTarjetaCreditoPromo_Observaciones, nombreTarjeta),
                Suspendida = false,
                TipoFactura = TipoFactura.VENTA,
            };
            // Non-manual document types get no internal series or number here.
            if (tipoContraDoc.Manual)
            {
                // A null counter is filled from the next preprinted number for this document type
                // and POS, and that value goes back to the caller through the ref parameter.
                if (serieNumeroManual == null) //Si no tenia datos manuales cargados takeo la siguiente nro
                    serieNumeroManual = docCommonMgr.GetSiguienteNumeroPreimpreso(tipoContraDoc.GetEntityID(), Pos.GetEntityID());
                // GetSiguienteNumeroPreimpreso may still yield null, in which case SerieInterna
                // and NumeroInterno stay unset.
                if (serieNumeroManual != null)
                {
                    fac.SerieInterna = serieNumeroManual.Serie;
                    fac.NumeroInterno = serieNumeroManual.Numero;
                }

                // Advancing the shared counter means a later call with the same reference gets the
                // following number. For example, 0001-500 is used here and the caller's counter
                // becomes 0001-501. Roll-printed types skip the increment.
                if (!tipoContraDoc.ImpresionEnRollo && serieNumeroManual != null) //Si es en rollo no incremento el preimpreso en pantalla
                    serieNumeroManual.Numero++;             //Porque se calculará el preimpreso definitivo en el momento de crear la factura. 
            }

            return fac;
        }
        /// <summary>
        /// Builds, totals and registers a late-interest invoice for the given installment ids. It
        /// needs an open cash register, the ART_FACTURAR_POR_MORA parameter and a matching article,
        /// and the rate parameter for the invoice currency. Any missing piece throws before
        /// CreateFactura is reached. Ids that are already settled or not yet overdue are silently
        /// dropped.
        /// </summary>
        internal MileLio.Entities.Factura CreateFacturaForMora(EntityID<Cliente> cliente, EntityID<Moneda> moneda, EntityID<TipoDocumento> tipoDocumento, EntityID<Entities.TerminoPago> terminoPago, EntityID<Usuario> idUsuarioVendedor, List<long> VencimientosIds)
        {
            if (idUsuarioVendedor == null)
                throw new ArgumentNullException("idUsuarioVendedor");

            // An installment qualifies only if its due date is strictly before today and
            // FechaSaldado is null. One falling due today is not charged.
            var vencimientos = Context.EmptyFacturaVencimientoSet
                                   .Where(x => VencimientosIds.Contains(x.IDFacturaVencimiento)
                                            && x.FechaVencimiento < DateTime.Today
                                            && x.FechaSaldado == null)
                                   .ToList();

            if (!vencimientos.Any())
                throw new ErrorDeProgramacionException("No existe ningun Vencimiento para el IDCliente: " + cliente.ID);

            // The invoice is linked to the current opening of this POS's cash register, so a
            // closed register stops the whole operation.
            Tuple<EntityID<ArqueoCaja>, DateTime> apertura = new FacturacionCommonMgr(Context, CallerUser, Empresa, Sucursal).GetAperturaCajaActual(Pos);
            if (apertura == null)
                throw new BusinessException(ExceptionsMsgs.AnulacionFactura_CajaCerrada, ExceptionType.USER_ERROR);


            // Unlike the refund header, no address, tax registration number or document type
            // entity is copied here. Only ids are set.
            var factura = new MileLio.Entities.Factura
            {
                IDArqueoApertura = apertura.Item1.ID,
                IDCliente = cliente.ID,
                FechaDocumento = CommonFacade.FechaActual(), //Abarca etapa anterior y posterior a regularizaciÃ³n.
                FechaVencimiento = CommonFacade.FechaActual(),
                IDCajero = CallerUser.ID,
                IDEmpresa = Empresa.IDEmpresa,
                IDImpuestoIVA = Empresa.IDImpuestoIVA,
                IDListaPrecio = null,
                IDMoneda = moneda.ID,
                IDPOS = Pos.ID,
                IDSucursal = Sucursal.ID,
                IDTipoDocumento = tipoDocumento.ID,
                IDVendedor = idUsuarioVendedor.ID,
                IngresoManual = false,
                Mensaje = null,
                Suspendida = false,
                TipoFactura = TipoFactura.VENTA,
            };

            #region LINEAS
            if (vencimientos.Any())
            {
                //Me traigo el codigo de artículo a facturar por mora
                var CommonMgr = new ConfiguracionCommonMgr(Context, CallerUser, Empresa, Sucursal);
                // The parameter holds the barcode of the article used to bill late interest. It is
                // resolved per branch, and a blank value is treated the same as a missing one.
                var parMora = CommonMgr.GetValorParametro(Sucursal, ParametrosCodes.ART_FACTURAR_POR_MORA, true);
                if (parMora == null || parMora.GetString().IsNullOrWhiteSpace())
                    throw new BusinessException("No se definió el parámetro 'ART_FACTURAR_POR_MORA'", ExceptionType.USER_INFORMATIVE);
                // Ahora me fijo cuál es el articulo con el codigo correspondiente
                var prodMgr = new ProductoCommonMgr(Context, CallerUser, Empresa, Sucursal);
                var codigosBarras = new List<string> { parMora.GetString() };
                // Only the first SKU returned for that barcode is used for every line.
                var skuEmpresa = prodMgr.GetSKUsEmpresaByCodigoBarras(codigosBarras, null, null, null, true).FirstOrDefault();
                if (skuEmpresa == null)
                    throw new BusinessException("No se encontro el artículo con Código de Barras: " + parMora.GetString(), ExceptionType.USER_INFORMATIVE);

                #region Busqueda del importe de la mora
                decimal tasaMora = 0;
                ParametroInst parTasaMora = null;
                // The rate parameter depends on whether the invoice currency is the company's own
                // currency. Local and foreign currency each have their own parameter, and both are
                // required in their case.
                if (Empresa.Moneda.ID == moneda.ID)
                {
                    parTasaMora = CommonMgr.GetValorParametro(Sucursal, ParametrosCodes.TASA_MORA_MONEDA_LOCAL, true);
                    if (parTasaMora == null)
                        throw new BusinessException("No se definió el parámetro 'TASA_MORA_MONEDA_LOCAL'", ExceptionType.USER_INFORMATIVE);
                }
                else
                {
                    parTasaMora = CommonMgr.GetValorParametro(Sucursal, ParametrosCodes.TASA_MORA_MONEDA_EXTRANJERA, true);
                    if (parTasaMora == null)
                        throw new BusinessException("No se definió el parámetro 'TASA_MORA_MONEDA_EXTRANJERA'", ExceptionType.USER_INFORMATIVE);
                }
                // The rate is a yearly percentage written as a plain number: 59.54 means 59.54%
                // per year.
                tasaMora = parTasaMora.GetDecimal();
                #endregion

                foreach (FacturaVencimiento v in vencimientos)
                {
                    #region importe de la mora
                    //La tasa me viene escrita de la siguiente manera: Si me dan por ejemplo 59.54% anual, el String viene así: 59.54
                    decimal importeMora = 0;
                    // Simple daily interest is charged on the pending amount for the days counted
                    // as late. For example, 1000 pending at 36.5 for 10 days gives 1000 × (0.365 /
                    // 365) × 10 = 10. The result is not rounded here.
                    importeMora = v.ImportePendiente * ((tasaMora / 100) / 365) * v.DiasAtrasadoParaGenerarMora;
                    #endregion

                    #region comentario
                    // The line text shows the installment number and the day count, for example
                    // "Mora Vencimiento 2/6 , 10 Días".
                    var comentario = String.Format("Mora Vencimiento {0} , {1} Días",
                                                   v.NroCuotaString, v.DiasAtrasadoParaGenerarMora);
                    #endregion

                    // Each installment becomes one line of quantity 1 whose unit price and total
                    // are both the interest amount, tax included. The article's own tax rate and
                    // tax id are applied. Comentario stores the previous FechaGeneracionDeMora as
                    // text, or an empty string when there was none.
                    var linea = new FacturaLinea
                    {
                        Cantidad = 1,
                        Comentario = v.FechaGeneracionDeMora + "",
                        IDSKUEmpresa = skuEmpresa.ID,
                        IDUnidadVenta = skuEmpresa.UnidadVentas.ID,
                        Impuesto = (decimal)skuEmpresa.ProductoEmpresa.Impuesto.Tasa,
                        IDImpuestoIVA = skuEmpresa.ProductoEmpresa.IDImpuesto,
                        PrecioManual = false,
                        PrecioUnitarioImpuestoInc = importeMora,
                        TextoLinea = comentario,
                        CostoSKU = null,
                        TotalLinea = importeMora,
                        StockActual = 0,
                        SKUEmpresa = skuEmpresa
                    };
                    factura.Lineas.Add(linea);
                    // The interest date is moved to today only after the line has captured the
                    // previous date. The installment change is attached to the same context, so it
                    // is saved with the invoice.
                    v.FechaGeneracionDeMora = DateTime.Today;
                    Context.ApplyChanges(v);
                }
            }
            var CommonFact = new FacturacionCommonMgr(Context, CallerUser, Empresa, Sucursal);
            #endregion
            // Totals must be computed before the payment term is built, because the term's amount
            // is the invoice's final total including tax.
            CommonFact.CalculateFacturaTotals(factura, true);
            //##########################termino de pago

            var terminos = Context.EmptyTerminoPagoSet.Where(item => item.IDTerminoPago == terminoPago.ID).FirstOrDefault();
            // A single payment term covers the whole invoice total in the invoice currency.
            // IDMoneda.Value throws if the currency id is null.
            var tp = new FacturaTerminoPago
            {
                IDMoneda = factura.IDMoneda.Value,
                Monto = factura.TotalFinalIVAIncl,
                IDTerminoPago = terminoPago.ID,
                Descripcion = "",
            };
            Context.ApplyChanges(tp);
            factura.TerminosPago.Add(tp);

            // CreateFactura receives the complete invoice: header, interest lines, totals and
            // payment term.
            CreateFactura(factura);

            Context.ApplyChanges(factura);
            return factura;
        }

        /// <summary>
        /// Prints exchange tickets for an already printed invoice. With imprimir1PorArticulo it
        /// prints one ticket per unit of each article. Otherwise it prints numeroTickets copies
        /// that list all articles. Each ticket takes a new internal ticket number. A passed null
        /// for numeroTickets makes the loop condition false, so nothing is printed in that mode.
        /// </summary>
        public void ImprimirTicketCambio(EntityID<Factura> facturaID, bool imprimir1PorArticulo, int? numeroTickets = 1)
        {
            if (facturaID == null)
                throw new ArgumentNullException("factura");

            var docMgr = new DocumentoCommonMgr(Context, CallerUser, Empresa, Sucursal);
            // The ticket document type is looked up by its internal code. Its id is needed both
            // for the printer mapping and for numbering.
            var tDoc = docMgr.GetTipoDocumentoInterno(Enums.TipoDocumento_TicketCambio_Code);

            // An open cash register is required because any form records written below point to
            // its opening.
            var apertura = GetAperturaCajaActual();
            if (apertura == null)
                throw new BusinessException(Messages.MovimientoCaja_CajaCerrada, ExceptionType.USER_ERROR);

            var factCommMgr = new FacturacionCommonMgr(Context, CallerUser, Empresa, Sucursal);
            var factura = factCommMgr.GetFactura(facturaID);
            // Suspended invoices, and invoices that were never printed (no FechaImpresion), cannot
            // get exchange tickets.
            if (factura.Suspendida)
            {
                throw new BusinessException(Messages.Impresion_TicketCambio_FacturaSuspendida, ExceptionType.USER_INFORMATIVE);
            }
            else if (factura.FechaImpresion == null)
            {
                throw new BusinessException(Messages.Impresion_TicketCambio_FacturaTemporal, ExceptionType.USER_INFORMATIVE);
            }

            #region Mapeo de impresora
            var cfgMgr = new ConfiguracionCommonMgr(Context, CallerUser, Empresa, Sucursal);

            MapeoImpresoraLocal mapeo;
            bool usarPadres = true;
            // First the mapping specific to the ticket type on this POS is tried, and only that
            // mapping allows preprinted form numbering. If it is missing, a second lookup uses the
            // fixed id -1000 and turns usarPadres off.
            mapeo = cfgMgr.FindMapeoImpresoraLocal(new EntityID<TipoDocumento>(tDoc.ID), Pos.GetEntityID());
            if (mapeo == null)
            {
                mapeo = cfgMgr.FindMapeoImpresoraLocal(new EntityID<TipoDocumento>(-1000L), Pos.GetEntityID());
                usarPadres = false;
            }
            #endregion

            #region Mapa de configuracion del ticket
            // When neither lookup finds a mapping the method returns without printing and without
            // an error.
            if (mapeo != null)
            {
                #region recupero HEADER Y FOOTER del ticket
                var pHeader = cfgMgr.GetValorParametro(Sucursal, ParametrosCodes.TICKET_CAMBIO_HEADER, true);
                var pFooter = cfgMgr.GetValorParametro(Sucursal, ParametrosCodes.TICKET_CAMBIO_FOOTER, true);
                // Both header and footer parameters must exist once a printer is mapped, even if
                // the custom printer never uses them.
                if (pHeader == null) throw new BusinessException(Messages.Impresion_TicketCambio_ParamHEADER_NoDefinido, ExceptionType.USER_INFORMATIVE);
                if (pFooter == null) throw new BusinessException(Messages.Impresion_TicketCambio_ParamFOOTER_NoDefinido, ExceptionType.USER_INFORMATIVE);
                #endregion

                #region Imprimible
                Imprimible impImprimible = null;
                if (mapeo.IsImpresionCustomizada)
                {
                    // Custom printing loads the Imprimible named by the mapping. A missing
                    // implementation is not checked for here.
                    impImprimible = docMgr.GetImprimible(mapeo.ImplImprimible.Value);
                }
                #endregion

                string pHeaderStr = pHeader.GetString();
                string pFooterStr = pFooter.GetString();

                // Header and footer lines are separated by '#', and empty pieces are discarded:
                // "A##B#" becomes ["A", "B"]. A parameter whose string is null gives a null list.
                var header = pHeaderStr == null ? null : pHeaderStr.Split(new string[] { "#" }, StringSplitOptions.RemoveEmptyEntries).ToList();
                var footer = pFooterStr == null ? null : pFooterStr.Split(new string[] { "#" }, StringSplitOptions.RemoveEmptyEntries).ToList();

                // Vouchers of any kind and lines with zero or negative quantity never get a
                // ticket.
                var articulos = factura.LineasReales.Where(x => !x.IsVale && !x.IsValeAutoGenerado && !x.IsValeMedioPago && x.Cantidad > 0).ToList();
                SerieNumero siguienteNroTdoc = null;

                // The preprinted form number is fetched once, before the loops. Every form record
                // written by this call therefore carries the same FormularioSerie and
                // FormularioNumero, while DocumentoSerie and DocumentoNumero change per ticket.
                if (tDoc != null && usarPadres)
                    siguienteNroTdoc = docMgr.GetSiguienteNumeroPreimpreso(new EntityID<FormularioNumerador>(mapeo.IDImpresoraVirtual.Value), true, true);

                if (imprimir1PorArticulo)
                {
                    foreach (IFacturaLinea art in articulos)
                    {
                        // One ticket per unit is printed. For example, a line with quantity 3
                        // yields three tickets, each with its own document number.
                        for (int i = 0; i < art.Cantidad; i++)
                        {
                            var nuevaLinea = new List<IFacturaLinea>();
                            nuevaLinea.Add(art);
                            // The next document number is drawn for each ticket before printing,
                            // so tickets printed in one call are numbered consecutively for the
                            // branch.
                            var numeroTdoc = docMgr.GetNextNumeroTipoDocumento(new EntityID<TipoDocumento>(tDoc.ID), new EntityID<Entities.Sucursal>(Sucursal.ID));
                            if (mapeo.IsImpresionCustomizada)
                            {
                                impImprimible.PrintTicketCambio(factura, nuevaLinea, header, footer, mapeo.GetParamsImpresora(), numeroTdoc.ToString());
                            }
                            else
                            {
                                var ticket = new TicketDeCambioReport();
                                ticket.DataSource = new List<Entities.FacturaSelectionData> { factura };
                                // For the built-in report the invoice's Lines collection is
                                // replaced by just this article before the document is generated.
                                // The replaced collection is still on the invoice when the method
                                // returns.
                                factura.Lineas = nuevaLinea.Cast<Entities.FacturaSelectionData.FacturaLineaSelectionData>().ToList();
                                ticket.CreateDocument();
                                ticket.Print(mapeo.NombreImpresoraSistema);
                            }
                            // A form record is written only when a type-specific mapping produced
                            // a preprinted number. It links the invoice's internal series and
                            // number, the form number and the ticket number to the current
                            // cash-register opening.
                            if (siguienteNroTdoc != null)
                            {
                                var fOtros = new Entities.DocumentoFormularioOtros
                                {
                                    IDTipoDocumento = tDoc.ID,
                                    IDCliente = factura.IDCliente,
                                    Detalle = factura.SerieYNroInterno,
                                    IDSucursal = Sucursal.ID,
                                    IDPos = Pos.ID,
                                    IDFormularioNumerador = mapeo.IDImpresoraVirtual.Value,
                                    FormularioSerie = siguienteNroTdoc.Serie,
                                    FormularioNumero = siguienteNroTdoc.Numero,
                                    DocumentoSerie = numeroTdoc.Serie,
                                    DocumentoNumero = numeroTdoc.Numero,
                                    IDArqueoApertura = apertura.Item1.ID,
                                };
                                Context.ApplyChanges(fOtros);
                            }
                        }
                    }
                }
                else
                {
                    // Each copy here shows all eligible articles at once. The built-in report uses
                    // the invoice as it is, without narrowing its lines.
                    for (int j = 0; j < numeroTickets; j++)
                    {
                        var numeroTdoc = docMgr.GetNextNumeroTipoDocumento(new EntityID<TipoDocumento>(tDoc.ID), new EntityID<Entities.Sucursal>(Sucursal.ID));
                        if (mapeo.IsImpresionCustomizada)
                        {
                            impImprimible.PrintTicketCambio(factura, articulos, header, footer, mapeo.GetParamsImpresora(), numeroTdoc.ToString());
                        }
                        else
                        {
                            var ticket = new TicketDeCambioReport();
                            ticket.DataSource = new List<Entities.FacturaSelectionData> { factura };
                            ticket.CreateDocument();
                            ticket.Print(mapeo.NombreImpresoraSistema);
                        }
                        if (siguienteNroTdoc != null)
                        {
                            var fOtros = new Entities.DocumentoFormularioOtros
                            {
                                IDTipoDocumento = tDoc.ID,
                                IDCliente = factura.IDCliente,
                                Detalle = factura.SerieYNroInterno,
                                IDSucursal = Sucursal.ID,
                                IDPos = Pos.ID,
                                IDFormularioNumerador = mapeo.IDImpresoraVirtual.Value,
                                FormularioSerie = siguienteNroTdoc.Serie,
                                FormularioNumero = siguienteNroTdoc.Numero,
                                DocumentoSerie = numeroTdoc.Serie,
                                DocumentoNumero = numeroTdoc.Numero,
                                IDArqueoApertura = apertura.Item1.ID,
                            };
                            Context.ApplyChanges(fOtros);
                        }
                    }
                }

            }
            #endregion
        }

        #region IPOINTV21-6139
        /// <summary>
        /// Prints the card-payment voucher for one payment of an invoice, using the POS's voucher
        /// printer mapping.
        /// </summary>
        internal void ImprimirVoucherTC(IFactura factura, IFacturaMedioPagoTC medioPagoTC)
        {
            var cfgMgr = new ConfiguracionCommonMgr(Context, CallerUser, Empresa, Sucursal);
            MapeoImpresoraLocal mapeo = cfgMgr.GetMapeoImpresoraVouchersTC(Pos.ID);

            // The mapping from GetMapeoImpresoraVouchersTC is used without a null check.
            if (mapeo.IsImpresionCustomizada)
            {
                var docMgr = new DocumentoCommonMgr(Context, CallerUser, Empresa, Sucursal);
                Imprimible impImprimible = docMgr.GetImprimible(mapeo.ImplImprimible.Value);
                // When the custom implementation cannot be loaded, support is notified by mail
                // before the user gets an error, and the voucher is not printed.
                if (impImprimible == null)
                {
                    Common.Utils.MailUtils.SendMailToSupport("No se encontró el IMPRIMIBLE para el " + mapeo.ImplImprimible.Value, Commons.Utils.StringUtils.FormatString("Imprimible not found {0}", Sucursal.Nombre), true);
                    throw new BusinessException("Error al cargar la impresión customizada: " + mapeo.ImplImprimible.Value + ". Actualice las extensiones y reinicie la aplicación.\nSi el error persiste comuníquese con soporte", ExceptionType.USER_INFORMATIVE);
                }
                impImprimible.PrintVoucherTC(factura, medioPagoTC, mapeo.GetParamsImpresora());
            }
            else
            {
                // The built-in path wraps the invoice and card payment into one data row for
                // VoucherTCReport.
                var dataSource = new MileLio.Reports.ListadosOperativos.Adapters.VoucherData(factura, medioPagoTC);
                /* IMPRIMO 2 VECES EL MISMO VOUCHER, UNA PARA EL CLIENTE Y OTRA PARA LA EMPRESA*/
                var reporte = new VoucherTCReport();
                reporte.DataSource = new List<MileLio.Reports.ListadosOperativos.Adapters.VoucherData> { dataSource };
                // The EsCliente flag selects the client copy first and the company copy second.
                // CreateDocument is run again after the flag changes so the second print reflects
                // the new value.
                reporte.EsCliente.Value = true;
                reporte.CreateDocument();
                reporte.Print(mapeo.NombreImpresoraSistema);

                reporte.EsCliente.Value = false;
                reporte.CreateDocument();
                reporte.Print(mapeo.NombreImpresoraSistema);
            }
        }
        #endregion
    }
}
