/*
 * Exposes the invoicing operations of BranchFacade. Most public methods open a data context and
 * build a manager bound to the caller user and the current branch. They delegate the work to that
 * manager and route any exception through BLExceptionHandler. Some methods create and dispose
 * their own context; others take an optional QueryHelper, get their context from GetContext and
 * release it through DisposeIfNeeded in a finally block. Write methods let a manager stage
 * changes, then call SaveChanges, and most call AcceptChanges on the entities they return.
 * CreateFactura is the multi-step flow: it runs the invoice save, coupon marking, vale and remito
 * linking, authorization saving and optional print preparation inside one explicit database
 * transaction that commits only at its end.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;

using MileLio.Commons.Exceptions;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;
using MileLio.Entities;
using MileLio.Common.BL;
using MileLio.Common.BL.ParamObjects;
using MileLio.Common.BL.Utils;

namespace MileLio.Branch.BL
{
    /// <summary>
    /// Business Logic del cliente Branch.
    /// </summary>
    public partial class BranchFacade : CommonFacade
    {
        /// <summary>
        /// Reads the default invoice discount configured for this branch and point of sale, and
        /// returns null when nothing usable is configured.
        /// </summary>
        public double? GetDescuentoFacturaDefault()
        {
            try
            {
                using (var modelo = this.CreateNewContext())
                {
                    // The property key is passed exactly as spelled here; any lookup that uses a
                    // different spelling would not match it.
                    string defaultString = modelo.GetPropiedadSucursal("PROPIEDAD_SUCURSAL_DESCUENTO_FACTURA_DEAFULT", this.Sucursal.ID, this.Pos.ID, true);

                    if (StringUtils.IsNullOrWhiteSpace(defaultString))
                    {
                        return null;
                    }
                    else
                    {
                        // Parsing with the en-US culture makes a stored value such as "12.5" read
                        // as 12.5 whatever the server's culture is; non-numeric text makes
                        // double.Parse throw, and the catch below hands that to the handler.
                        return double.Parse(defaultString, System.Globalization.CultureInfo.GetCultureInfo("en-US"));
                    }
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Asks the remote web service for the server's current date and time, passing timeOut
        /// through to the service instance.
        /// </summary>
        public DateTime GetServerTime(int timeOut)
        {
            try
            {
                using (var modelo = this.CreateNewContext())
                {
                    // The service instance is created from the same context and caller data as the
                    // rest of the facade, and the using block disposes it after the single call.
                    using (var ws = WSManager.GetMilelioWebServiceInstance(modelo, this.CallerUser, this.Empresa, this.Sucursal, timeOut))
                    {
                        return ws.GetFechaActualServidor();
                    }
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Looks up one gadget by its implementation id for the current point of sale.
        /// </summary>
        public IGadget GetGadget(long implGadget)
        {
            try
            {
                using (var modelo = this.CreateNewContext())
                {
                    var mgr = new GadgetCommonMgr(modelo, this.CallerUser, this.Empresa, this.Sucursal);
                    // The gadget type is fixed to Facturar, so only invoicing gadgets are
                    // considered here.
                    return mgr.GetGadget(GadgetType.Facturar, implGadget, this.Pos);
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Lists every invoicing gadget the manager reports as available for the current point of
        /// sale.
        /// </summary>
        public List<IGadget> GetAllAvailableGadgets()
        {
            try
            {
                using (var modelo = this.CreateNewContext())
                {
                    var mgr = new GadgetCommonMgr(modelo, this.CallerUser, this.Empresa, this.Sucursal);
                    return mgr.GetAllAvailableGadgets(GadgetType.Facturar, this.Pos);
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Forwards to the base overload with the gadget type fixed to Facturar; any exception from
        /// that overload also passes through the handler here.
        /// </summary>
        public void SaveUserGadget(GadgetUsuario gadget)
        {
            try
            {
                this.SaveUserGadget(gadget, GadgetType.Facturar);
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Forwards to the base overload for Facturar gadgets, passing pagina through unchanged as
        /// the page to read.
        /// </summary>
        public List<GadgetUsuario> GetUserGadgets(int pagina)
        {
            try
            {
                return this.GetUserGadgets(GadgetType.Facturar, pagina);
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Resolves a product by the code the user entered, using a manager scoped to this branch
        /// and point of sale.
        /// </summary>
        public ProductoEmpresa GetProductoByCode(string code)
        {
            try
            {
                using (var modelo = this.CreateNewContext())
                {
                    var prodMgr = new ProductoMgr(modelo, this.CallerUser, this.Sucursal, this.Pos);
                    var prod = prodMgr.GetProductoByCode(code);

                    return prod;
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Moves cantidadAPasar units of a SKU from its current quality to idCalidadDestino,
        /// recording the given fault ids and the location of the movement.
        /// </summary>
        public void GenerarPasajeDeCalidad(EntityID<SKUEmpresa> idSKUEmpresaOrigen, EntityID<Calidad> idCalidadDestino, int cantidadAPasar, List<long> fallas, EntityID<DepositoUbicacion> idUbicacionMovimiento)
        {
            try
            {
                using (var modelo = this.CreateNewContext())
                {
                    var prodMgr = new ProductoMgr(modelo, this.CallerUser, this.Sucursal, this.Pos);
                    prodMgr.GenerarPasajeDeCalidad(idSKUEmpresaOrigen, idCalidadDestino, cantidadAPasar, fallas, idUbicacionMovimiento);

                    // The manager only stages the changes; this single SaveChanges writes them, so
                    // if the manager throws, nothing is saved.
                    modelo.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Returns the point-of-sale menu configuration for a document type; onlyTiposDocManual is
        /// nullable, and the manager receives it as given.
        /// </summary>
        public List<ConfiguracionMenuPOS> GetConfiguracionMenu(TipoDoc tipoDoc, bool includeTipoDocumentoImage, bool? onlyTiposDocManual, QueryHelper qHelper = null)
        {
            // When a QueryHelper is supplied, its context is used, so the caller can chain several
            // queries on one context.
            MileLioEntities modelo = GetContext(qHelper);
            try
            {
                var mgr = new DocumentoMgr(modelo, this.CallerUser, this.Sucursal, this.Pos);
                return mgr.GetConfiguracionMenu(tipoDoc, includeTipoDocumentoImage, onlyTiposDocManual);
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                // Runs on both success and failure, so the context is released or kept according
                // to the rule in DisposeIfNeeded whatever the outcome.
                DisposeIfNeeded(qHelper, modelo);
            }
        }

        /// <summary>
        /// Returns the menu entry that the document manager picks as the default document type for
        /// invoicing.
        /// </summary>
        public ConfiguracionMenuPOS GetTipoDocumentoDefaultForFacturacion()
        {
            try
            {
                using (var modelo = this.CreateNewContext())
                {
                    var mgr = new DocumentoMgr(modelo, this.CallerUser, this.Sucursal, this.Pos);
                    return mgr.GetTipoDocumentoDefaultForFacturacion();
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Returns the next pre-printed series and number for the document type at the current
        /// point of sale.
        /// </summary>
        public SerieNumero GetSiguienteNumeroPreimpreso(EntityID<TipoDocumento> idTipoDocumento)
        {
            try
            {
                using (var modelo = this.CreateNewContext())
                {
                    var mgr = new DocumentoCommonMgr(modelo, this.CallerUser, this.Empresa, this.Sucursal);
                    // This manager is built with the company instead of the point of sale, so the
                    // point of sale id is passed explicitly.
                    return mgr.GetSiguienteNumeroPreimpreso(idTipoDocumento, this.Pos.GetEntityID());
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Returns the document type used to counter the given one, as resolved by the invoicing
        /// manager.
        /// </summary>
        public TipoDocumento GetTipoDocumentoContraDocumento(EntityID<TipoDocumento> tipoDoc, QueryHelper qHelper = null)
        {
            MileLioEntities modelo = GetContext(qHelper);
            try
            {
                return new FacturacionMgr(modelo, this.CallerUser, this.Sucursal, this.Pos).GetTipoDocumentoContraDocumento(tipoDoc);
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                DisposeIfNeeded(qHelper, modelo);
            }
        }

        /// <summary>
        /// Creates a manual cash movement for the given type, payment medium, currency and plan.
        /// </summary>
        public MovimientoCaja CreateMovimientoCajaManual(EntityID<TipoMovimientoCaja> tipoMovCajaID, EntityID<TipoMedioPago> tipoMedioPagoID, EntityID<Moneda> monedaID, EntityID<PlanPagos> planPagos, decimal montoEnMonedaOrigen, string descripcion, string nroComprobante)
        {
            try
            {
                using (var modelo = this.CreateNewContext())
                {
                    var cajaMgr = new FacturacionMgr(modelo, this.CallerUser, this.Sucursal, this.Pos);
                    // The final true argument marks the movement as manual; the other public
                    // callers of this manager pass false for their last flag.
                    var movimiento = cajaMgr.CreateMovimientoCaja(tipoMovCajaID, tipoMedioPagoID, monedaID, planPagos, montoEnMonedaOrigen, descripcion, nroComprobante, true);

                    // The new movement is persisted first; only then is its tracking state
                    // accepted, so the caller gets an entity that no longer reports pending
                    // changes.
                    modelo.SaveChanges();
                    movimiento.AcceptChanges();
                    return movimiento;
                }
            }
            catch (Exception ex)
            {
                // The handler also receives the entity type name, which it can use when reporting
                // the error.
                throw BLExceptionHandler.HandleException(ex, typeof(MovimientoCaja).Name);
            }
        }

        /// <summary>
        /// Reverses an existing cash movement through the invoicing manager.
        /// </summary>
        public void ExtornarMovimientoCaja(EntityID<MovimientoCaja> idMovimientoCaja)
        {
            try
            {
                using (var modelo = this.CreateNewContext())
                {
                    var cajaMgr = new FacturacionMgr(modelo, this.CallerUser, this.Sucursal, this.Pos);
                    // The literal "Extorno" is passed as the description of the reversal and the
                    // flag as false.
                    cajaMgr.ExtornarMovimientoCaja(idMovimientoCaja, "Extorno", false);

                    modelo.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }            
        }

        /// <summary>
        /// Converts montoMonedaOrigen from the source currency into the target currency and returns
        /// the cash movements created for it.
        /// </summary>
        public List<MovimientoCaja> CompensarMoneda(EntityID<TipoMedioPago> tipoMedioPago, EntityID<Moneda> monedaOrigen, EntityID<Moneda> monedaDestino, EntityID<PlanPagos> planPagos,decimal montoMonedaOrigen, string descripcion, string nroComprobante)
        {
            try
            {
                using (var modelo = this.CreateNewContext())
                {
                    var cajaMgr = new FacturacionMgr(modelo, this.CallerUser, this.Sucursal, this.Pos);
                    var movsRetorno = cajaMgr.CompensarMoneda(tipoMedioPago, monedaOrigen, monedaDestino, planPagos, montoMonedaOrigen, descripcion, nroComprobante);

                    modelo.SaveChanges();
                    // Every returned movement has its changes accepted after the save, so none of
                    // them still looks modified to the caller.
                    movsRetorno.ForEach(x => x.AcceptChanges());
                    return movsRetorno;
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }            
        }

        /// <summary>
        /// Lists the cash values available for a remittance; arqueo may be null, and it is passed
        /// through as is.
        /// </summary>
        public List<ArqueoValorCajaDTO> GetValoresParaRemesa(ArqueoCajaDTO arqueo = null)
        {
            try
            {
                using (var modelo = this.CreateNewContext())
                {
                    var cajaMgr = new FacturacionMgr(modelo, this.CallerUser, this.Sucursal, this.Pos);
                    return cajaMgr.GetValoresParaRemesa(arqueo);
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }            
        }

        /// <summary>
        /// Records the remittance of the selected cash values with the given comments.
        /// </summary>
        public void CreateMovimientosCajaRemesa(List<ArqueoValorCajaDTO> valores, string comentarios)
        {
            try
            {
                using (var modelo = this.CreateNewContext())
                {
                    var cajaMgr = new FacturacionMgr(modelo, this.CallerUser, this.Sucursal, this.Pos);
                    // The manager stages the remittance movements; the SaveChanges below writes
                    // them in one call.
                    cajaMgr.CreateMovimientosCajaRemesa(valores, comentarios, false);

                    modelo.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }            
        }

        /// <summary>
        /// Picks, from the candidate document types, the one the document manager reports as most
        /// recently printed.
        /// </summary>
        public TipoDocumento GetLastTipoDocumentoImpreso(List<TipoDocumento> tiposDoc, QueryHelper qHelper = null)
        {
            MileLioEntities modelo = GetContext(qHelper);
            try
            {
                return new DocumentoMgr(modelo, this.CallerUser, this.Sucursal, this.Pos).GetLastTipoDocumentoImpreso(tiposDoc);
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                DisposeIfNeeded(qHelper, modelo);
            }
        }

        /// <summary>
        /// Searches the branch's sellers by user name, full name and employee type, optionally
        /// limited to enabled sellers; null filters are forwarded unchanged.
        /// </summary>
        public List<VendedorSelectionData> GetVendedoresSucursalByFilter(string nombreUsuario, string nombreApellido, long? idTipoEmpleado, bool soloHabilitados)
        {
            try
            {
                using (var modelo = this.CreateNewContext())
                {
                    return new SeguridadCommonMgr(modelo, this.CallerUser, this.Empresa, this.Sucursal).GetVendedoresSucursalByFilter(nombreUsuario, nombreApellido, idTipoEmpleado, soloHabilitados);
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Reports whether a sales warehouse is configured for the current branch.
        /// </summary>
        public bool IsDepositoVentasConfigurado(QueryHelper qHelper = null)
        {
            MileLioEntities modelo = GetContext(qHelper);
            try
            {
                var mgr = new SucursalCommonMgr(modelo, this.CallerUser, this.Empresa, this.Sucursal);
                return mgr.IsDepositoVentasConfigurado(this.Sucursal.GetEntityID());
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                DisposeIfNeeded(qHelper, modelo);
            }
        }

        /// <summary>
        /// Persists edits made to a point of sale entity that the caller supplies.
        /// </summary>
        public void SavePOS(POS pos)
        {
            try
            {
                using (var modelo = this.CreateNewContext())
                {
                    // ApplyChanges attaches the entity graph with its tracked changes, so only
                    // what the caller modified is written by SaveChanges.
                    modelo.ApplyChanges(pos);
                    modelo.SaveChanges();
                    pos.AcceptChanges();
                }
            }
            catch (Exception ex)
            {
                // The handler receives this.Pos, the facade's current point of sale, not the pos
                // argument.
                throw BLExceptionHandler.HandleException(ex, this.Pos);
            }
        }

        /// <summary>
        /// Returns the vale document type that is generated automatically for the given document
        /// type.
        /// </summary>
        public TipoDocumento GetTipoDocumentoVale(TipoDocumento tipoDoc, QueryHelper qHelper = null)
        {
            MileLioEntities modelo = GetContext(qHelper);
            try
            {
                return new FacturacionMgr(modelo, this.CallerUser, this.Sucursal, this.Pos).GetTipoDocumentoValeAutoGenerado(tipoDoc);
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                DisposeIfNeeded(qHelper, modelo);
            }            
        }

        /// <summary>
        /// Saves a complete invoice and its side effects in one transaction and returns the
        /// manager's result together with the saved invoice object.
        /// </summary>
        public Tuple<ReturnFacturacion, Factura> CreateFactura(Factura factura, Vale valeManual, FidelizacionCliente tarjetaFidelizacion, decimal vueltoMonedaLocal,
            decimal vueltoMonedaUSD, EntityID<Deposito> idDepositoFacturacion, decimal? PagoContado)
        {
            try
            {
                // A manual vale is only accepted on invoices whose document type is manual; for
                // any other type the method fails before touching the database.
                if (valeManual != null && !factura.TipoDocumento.Manual)
                {
                    throw new ErrorDeProgramacionException("No se puede asignar un VALE MANUAL a una factura Imrpesa");
                }

                using (var modelo = this.CreateNewContext())
                {
                    // The connection is opened explicitly so that an explicit transaction can be
                    // started on it and every later SaveChanges runs inside that transaction.
                    if (modelo.Connection.State != System.Data.ConnectionState.Open)
                        modelo.Connection.Open();

                    // If any step below throws before Commit, the transaction is disposed without
                    // being committed, and nothing saved inside it is kept.
                    using (var transaction = modelo.Connection.BeginTransaction())
                    {
                        // The manager and all later steps work on the objects returned by Clone,
                        // and it is facturaClone, not the argument, that is saved and returned.
                        var facturaClone = factura.Clone(false);
                        var valeClone = valeManual != null ? valeManual.Clone(false) : null;

                        var facturaMgr = new FacturacionMgr(modelo, this.CallerUser, this.Sucursal, this.Pos);
                        var returnFacturacion = facturaMgr.CreateFactura(facturaClone, valeClone, tarjetaFidelizacion.GetEntityID(),
                                                    vueltoMonedaLocal, vueltoMonedaUSD, false, idDepositoFacturacion, PagoContado);

                        // The invoice is saved here, before the coupon, vale, remito and
                        // authorization steps, all of which use facturaClone's ID.
                        modelo.SaveChanges();

                        facturaClone.AcceptChanges();
                        if (valeClone != null)
                            valeClone.AcceptChanges();

                        var cuponesMgr = new CuponesMgr(modelo, this.CallerUser, this.Empresa, this.Sucursal);
                        // Coupon validity is checked after the invoice is saved but before commit,
                        // so a used coupon makes the whole invoice roll back.
                        var cuponesVigencia = cuponesMgr.CheckVigenciaCuponesReservados();
                        if (cuponesVigencia != null && cuponesVigencia.Any())
                        {
                            // Only the first offending coupon is named in the message, even when
                            // several are reported.
                            throw new BusinessException("Los cupones " + cuponesVigencia.First() + " ya fueron utilizados");
                        }

                        // Marcar los cupones como usados:
                        cuponesMgr.MarcarCuponesUsados(facturaClone.GetEntityID());

                        // Marcar como indicado el vale:
                        var medioPagoVale = facturaClone.GetMedioPagoValeManual();
                        // When the invoice was paid with a manual vale, the vale is linked to the
                        // payment line that used it and saved at once.
                        if (medioPagoVale != null)
                        {
                            medioPagoVale.Vale.FacturaMedioPagoUso = medioPagoVale;
                            modelo.ApplyChanges(medioPagoVale);
                            modelo.SaveChanges();
                            medioPagoVale.AcceptChanges();
                        }

                        // Actualizo los remitos/viajes que se utilizaron en la factura:
                        string tmp = facturaClone.Dato5;
                        // For example Dato5 "12;34" links the remitos with IDDocumento 12 and 34
                        // to this invoice; a blank value skips this block entirely.
                        if (!StringUtils.IsNullOrWhiteSpace(tmp))
                        {
                            //tmp contiene un string con los IDDocumento separados por ;
                            //de todos los remitos/viajes usados en la factura
                            var idsDocs = tmp.Split(new char[] { ';' });
                            // A piece that is not a number, such as the empty piece left by a
                            // trailing ';', makes long.Parse throw and rolls back the whole
                            // invoice.
                            foreach (var sendRefID in idsDocs)
                            {
                                //Busco el Remito con ese IDDocumento:
                                //En realidad viaje es un remito, en la tabla esta todo junto,
                                //por eso digo Remito
                                var refId = long.Parse(sendRefID);
                                // An id with no matching remito is silently skipped.
                                var remito = modelo.EmptyRemitoSet.Where(x => x.IDDocumento == refId).FirstOrDefault();
                                if (remito != null)
                                {
                                    // Tracking is started before IDFactura is set so the change is
                                    // recorded and ApplyChanges can write it.
                                    remito.StartTracking();
                                    remito.IDFactura = facturaClone.ID;
                                    modelo.ApplyChanges(remito);
                                }
                            }

                            // One save covers all remitos updated in the loop.
                            modelo.SaveChanges();
                        }


                        //Guardo las autorizaciones
                        foreach (var autorizacion in facturaClone.AutorizacionesPendientes)
                        {
                            // Null entries in the pending list are skipped rather than failing the
                            // save.
                            if (autorizacion == null)
                                continue;

                            //A los defaultAutorizaciones CANT_MAX_DESCUENTOS_FACTURA, etc, no les llega una Factura como entityParent, 
                            //por lo que en autorizacion.IDEntidad se guarda el historico.IDDocumento (y no el ID de la factura, 
                            //que hubiese sido lo correcto)
                            if (autorizacion.IDEntidad <= 0)
                                autorizacion.IDEntidad = facturaClone.ID;

                            // Authorizations are only staged here; the next SaveChanges writes
                            // them along with whatever else is pending.
                            modelo.ApplyChanges(autorizacion);
                        }

                        // Line-level authorizations follow the same rule, but a missing IDEntidad
                        // is filled with the line's ID instead of the invoice's.
                        foreach (var linea in facturaClone.Lineas)
                        {
                            foreach (var autorizacion in linea.AutorizacionesPendientes)
                            {
                                if (autorizacion == null)
                                    continue;

                                if (autorizacion.IDEntidad <= 0)
                                    autorizacion.IDEntidad = linea.ID;

                                modelo.ApplyChanges(autorizacion);
                            }
                        }

                        // When the manager created a credit note for negative lines, it is tied
                        // back to this invoice and its line authorizations are saved the same way.
                        if (returnFacturacion.NotaDeCreditoAutoGeneradaPorNegativos != null)
                        {
                            returnFacturacion.NotaDeCreditoAutoGeneradaPorNegativos.FacturaAnulacion = facturaClone;

                            foreach (var linea in returnFacturacion.NotaDeCreditoAutoGeneradaPorNegativos.Lineas)
                            {
                                foreach (var autorizacion in linea.AutorizacionesPendientes)
                                {
                                    if (autorizacion == null)
                                        continue;

                                    if (autorizacion.IDEntidad <= 0)
                                        autorizacion.IDEntidad = linea.ID;

                                    modelo.ApplyChanges(autorizacion);
                                }
                            }

                            // This save writes the credit note link and its authorizations, plus
                            // the invoice-level and line-level authorizations staged earlier.
                            modelo.SaveChanges();
                        }

                        // The type is read from the argument, not the clone, and only manual
                        // documents get print preparation here.
                        if (factura.TipoDocumento.Manual)
                        {
                            modelo.SaveChanges();

                            // Imprime el documento si corresponde:
                            var docMgr = new DocumentoCommonMgr(modelo, this.CallerUser, this.Empresa, this.Sucursal);
                            // Series and number come from the caller's factura, while the document
                            // ID, type, line count and date come from the saved clone.
                            docMgr.PreparePrintDocument(new EntityID<Documento>(facturaClone.ID), facturaClone.GetReferenceEntityID(x => x.TipoDocumento),
                                        this.Pos.GetEntityID(), facturaClone.CantLineas, facturaClone.FechaDocumento, factura.SerieInterna, factura.NumeroInterno);
                        }                        

                        // A last save flushes anything still pending, such as authorizations when
                        // no credit note was created, before the transaction is committed.
                        modelo.SaveChanges();
                        // Commit is the only point where the invoice and all its side effects
                        // become permanent.
                        transaction.Commit();

                        // Retorno el return completo:
                        return new Tuple<ReturnFacturacion, Factura>(returnFacturacion, facturaClone);
                    }
                }

            }
            catch (Exception ex)
            {
                // The handler receives the caller's factura, not the clone.
                throw BLExceptionHandler.HandleException(ex, factura);
            }
            
        }
        
        /// <summary>
        /// Computes the invoicing result for an invoice and loyalty card without saving anything.
        /// </summary>
        public ReturnFacturacion GetReturnFactura(Factura factura, TarjetaFidelizacion tarjetaFidelizacion, QueryHelper qHelper = null)
        {
            MileLioEntities modelo = GetContext(qHelper);
            try
            {
                var facturaMgr = new FacturacionMgr(modelo, this.CallerUser, this.Sucursal, this.Pos);
                // The document type's EsDevolucion flag is forwarded so that return documents such
                // as credit notes are treated as returns; the last argument is false.
                var returnFacturacion = facturaMgr.GetReturnFactura(factura, tarjetaFidelizacion, factura.TipoDocumento.EsDevolucion, false); //nc por eso es un EsDevolucion
                return returnFacturacion;
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                DisposeIfNeeded(qHelper, modelo);
            }

        }

        /// <summary>
        /// Reports whether the payment media needed for invoicing are enabled, as judged by the
        /// invoicing manager.
        /// </summary>
        public bool CheckMediosPagoHabilitadosForFacturacion(QueryHelper qHelper = null)
        {
            MileLioEntities modelo = GetContext(qHelper);
            try
            {
                return new FacturacionMgr(modelo, this.CallerUser, this.Sucursal, this.Pos).CheckMediosPagoHabilitadosForFacturacion();
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                DisposeIfNeeded(qHelper, modelo);
            }
        }
        
        /// <summary>
        /// Lists the payment plans of the current branch.
        /// </summary>
        public List<PlanPagos> GetPlanesPagoSucursal(QueryHelper qHelper = null)
        {
            MileLioEntities modelo = GetContext(qHelper);
            try
            {
                return new FacturacionCommonMgr(modelo, this.CallerUser, this.Empresa, 
                    this.Sucursal).GetPlanesPagoSucursal(this.Sucursal.GetEntityID());
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                DisposeIfNeeded(qHelper, modelo);
            }
        }

        /// <summary>
        /// Returns, for each credit card with its bank, the list of plans and promotions enabled
        /// for the current branch; the inner list is typed as object, so callers must check each
        /// item's type.
        /// </summary>
        public List<Tuple<TarjetaCredito, Banco, List<object>>> GetPlanesYPromosHabilitadasSucursal(QueryHelper qHelper = null)
        {
            MileLioEntities modelo = GetContext(qHelper);
            try
            {
                return new FacturacionCommonMgr(modelo, this.CallerUser, this.Empresa, 
                    this.Sucursal).GetPlanesYPromosHabilitadasSucursal(new EntityID<Sucursal>(this.Sucursal.ID));
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                DisposeIfNeeded(qHelper, modelo);
            }
        }

        /// <summary>
        /// Looks up a vale by id and returns the manager's search result object.
        /// </summary>
        public SearchValeParam SearchVale(EntityID<Vale> id, QueryHelper qHelper = null)
        {
            MileLioEntities modelo = GetContext(qHelper);
            try
            {
                var fact = new FacturacionMgr(modelo, this.CallerUser, this.Sucursal, this.Pos);
                return fact.SearchVale(id);
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                DisposeIfNeeded(qHelper, modelo);
            }
        }

        /// <summary>
        /// Lists the branches that the invoicing manager reports as authorized to receive vales.
        /// </summary>
        public List<Sucursal> SucursalesAutorizadasRecepcionVale(QueryHelper qHelper = null)
        {
            MileLioEntities modelo = GetContext(qHelper);
            try
            {
                var fact = new FacturacionMgr(modelo, this.CallerUser, this.Sucursal, this.Pos);
                return fact.SucursalesAutorizadasRecepcionVale();
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                DisposeIfNeeded(qHelper, modelo);
            }
        }
    }
}
