/*
 * Handles invoice operations for the current branch and POS: suspending, listing, resuming,
 * replicating, rolling back, voiding and deleting suspended invoices, plus loyalty-card lookups
 * and points conversions. Most public methods get a context, either from the QueryHelper through
 * GetContext or from a fresh CreateNewContext, then delegate to a manager built with the caller
 * user and the branch. They translate any exception through BLExceptionHandler and release the
 * context in a finally block or a using block. Resuming and replicating both build on
 * CloneFactura, which returns an unsaved copy with ID 0 and serie "TEMP". ReanudarFactura also
 * deletes the stored suspended invoice in a second context. AnularFactura is the one method that
 * wraps its saves in an explicit transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Linq.Expressions;
using System.Data;
using System.Data.EntityClient;
using System.Data.Common;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using MileLio.Entities;
using MileLio.Entities.Utils;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Utils;
using MileLio.Common.BL.Utils;
using MileLio.Common.BL;

namespace MileLio.Branch.BL
{
    public partial class BranchFacade : CommonFacade
    {
        /// <summary>
        /// Shows the QueryHelper pattern used throughout: the context comes from
        /// GetContext(qHelper), and the finally block passes the same qHelper and context to
        /// DisposeIfNeeded on both the success path and the failure path.
        /// </summary>
        public bool SucursalAutorizadaRecepcionVale(EntityID<Sucursal> idSucursal, QueryHelper qHelper = null)
        {
            MileLioEntities ctx = this.GetContext(qHelper);
            try
            {
                return new FacturacionMgr(ctx, this.CallerUser, Sucursal, Pos).SucursalAutorizadaRecepcionVale(idSucursal);
            }
            catch (Exception ex)
            {
                // The exception thrown is the one returned by HandleException, not the original,
                // so callers see the translated business-layer exception.
                throw BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                DisposeIfNeeded(qHelper, ctx);
            }
        }
        public FidelizacionCliente SearchTarjetaFidelizacion(long numero, QueryHelper qHelper = null)
        {
            MileLioEntities ctx = this.GetContext(qHelper);
            try
            {
                return new FacturacionMgr(ctx, this.CallerUser, Sucursal, Pos).SearchTarjetaFidelizacion(numero);
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                DisposeIfNeeded(qHelper, ctx);
            }
        }
        public FidelizacionCliente GetTarjetaFidelizacion(ClienteRetail cliente, QueryHelper qHelper = null)
        {
            MileLioEntities ctx = this.GetContext(qHelper);
            try
            {
                return new FacturacionMgr(ctx, this.CallerUser, Sucursal, Pos).GetTarjetaFidelizacion(cliente);
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                DisposeIfNeeded(qHelper, ctx);
            }
        }
        /// <summary>
        /// Unlike the QueryHelper-based methods, the conversions always open a fresh context that
        /// the using block disposes, so they cannot share a context supplied by the caller.
        /// </summary>
        public decimal ConvertMonedaToPuntos(decimal precio, EntityID<Moneda> moneda, TarjetaFidelizacion tarjeta, bool esGeneracionPuntos = false)
        {
            try
            {
                using (MileLioEntities ctx = this.CreateNewContext())
                {
                    return new FacturacionMgr(ctx, this.CallerUser, Sucursal, Pos).ConvertMonedaToPuntos(precio, moneda, tarjeta, esGeneracionPuntos);
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }
        public decimal ConvertPuntosToMoneda(decimal puntos, TarjetaFidelizacion tarjeta)
        {
            try
            {
                using (MileLioEntities ctx = this.CreateNewContext())
                {
                    return new FacturacionMgr(ctx, this.CallerUser, Sucursal, Pos).ConvertPuntosToMoneda(puntos, tarjeta);
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }
        public void SuspenderFactura(Factura factura)
        {
            try
            {
                using (MileLioEntities ctx = this.CreateNewContext())
                {
                    // The manager works on a clone, not on the caller's instance, while the
                    // document type is still read from the original invoice.
                    Factura f = factura.Clone(false);
                    new FacturacionMgr(ctx, this.CallerUser, Sucursal, Pos).SuspenderFactura(f, factura.TipoDocumento);
                    // Nothing the manager did is persisted until this save; disposing the context
                    // without it would discard the suspension.
                    ctx.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }
        public List<FacturaSelectionData> GetFacturasForReaundacion(TipoDocumento tipoDocumento, Moneda moneda)
        {
            try
            {
                using (MileLioEntities ctx = this.CreateNewContext())
                {
                    // Listing uses FacturacionCommonMgr, which is built with the company (Empresa)
                    // instead of the POS.
                    return new FacturacionCommonMgr(ctx, this.CallerUser, Empresa, Sucursal).GetFacturasForReaundacion(tipoDocumento, moneda);
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }
        /// <summary>
        /// Returns a working copy of a suspended invoice rebound to the current POS and open cash
        /// session, and deletes the stored suspended record. The returned copy is not saved here,
        /// so the caller must persist it as a new document.
        /// </summary>
        public Factura ReanudarFactura(EntityID<Factura> idFactura, List<CategoriaProducto> allCategorias, QueryHelper qHelper = null)
        {
            MileLioEntities ctx = this.GetContext(qHelper);
            try
            {
                Factura res = this.CloneFactura(idFactura, allCategorias, qHelper);
                res.IDPOS = this.Pos.ID;
                // Item1 of the current cash-opening tuple supplies the arqueo ID; any exception
                // raised while reading it goes to the catch below, before anything is deleted.
                res.IDArqueoApertura = this.GetAperturaCajaActual().Item1.ID;
                res.FechaDocumento = FechaActual();
                // The document date becomes the current date. A due date earlier than today is
                // pulled up to that date: if the invoice was due yesterday, the copy is due on its
                // new document date instead.
                if (res.FechaVencimiento < DateTime.Today)
                {
                    res.FechaVencimiento = res.FechaDocumento;
                }
                // The deletion runs in its own context and its own SaveChanges, independent of
                // ctx, so it is committed even though the returned copy has not been saved.
                using (MileLioEntities ctx2 = CreateNewContext())
                {
                    // Single throws when no row matches the ID, so resuming an invoice that is
                    // already deleted fails here. The sold voucher is included so it can be
                    // deleted together with the invoice.
                    var facturaReanudada = ctx2.EmptyFacturaSet.Include(x => x.ValeVendido).Single(x => x.IDDocumento == idFactura.ID);
                    // Loading the lines' applied promotions and the delivery notes makes these
                    // related entities tracked before the delete.
                    ctx2.LoadPropertiesIfNull(facturaReanudada, x => x.Lineas[0].PromocionesAplicadas);
                    ctx2.LoadPropertiesIfNull(facturaReanudada, x => x.Remitos);
                    if (facturaReanudada.ValeVendido != null)
                        ctx2.DeleteObject(facturaReanudada.ValeVendido);
                    if (facturaReanudada.Remitos.Any())
                    {
                        // The delivery-note IDs are flattened with ';' into Dato5, so the copy
                        // still records which remitos were linked after the association is cleared
                        // below.
                        string remitos = facturaReanudada.Remitos.Select(x => x.ID).Flatten(";");
                        res.Dato5 = remitos;
                    }
                    // Clearing the collection removes only the association, so deleting the
                    // invoice next does not go through the remito entities themselves.
                    facturaReanudada.Remitos.Clear();

                    ctx2.DeleteObject(facturaReanudada);
                    ctx2.SaveChanges();
                }
                return res;
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                DisposeIfNeeded(qHelper, ctx);
            }
        }
        /// <summary>
        /// Builds a new invoice from an existing one without touching the original. The clone gets
        /// a fresh date and loses its payment, forms, linked documents and voiding data. Exceptions
        /// from CloneFactura arrive here already translated.
        /// </summary>
        public Factura ReplicarFactura(EntityID<Factura> idFactura, List<CategoriaProducto> allCategorias, QueryHelper qHelper = null)
        {
            //Forzamos la no carga del medio de pago anterior a la reanudacion.
            Factura res = CloneFactura(idFactura, allCategorias, qHelper);
            res.MediosPago.Clear();
            res.Formularios.Clear();
            res.FacturasContraDocumento.Clear();
            res.Extornada = false;
            res.NumeroFacturaAnulacion = null;
            res.FacturaAnulacion = null;
            res.IDFacturaAnulacion = null;
            // The document date and the due date are both set to the current date, and the print
            // date is cleared, so the copy starts out unprinted.
            res.FechaDocumento = CommonFacade.FechaActual();
            res.FechaVencimiento = res.FechaDocumento;
            res.FechaImpresion = null;
            return res;
        }
        /// <summary>
        /// Loads the invoice with all data needed for billing, deep-clones it (Clone(true)) and
        /// resets its identity so that saving the copy creates a new record.
        /// </summary>
        private Factura CloneFactura(EntityID<Factura> idFactura, List<CategoriaProducto> allCategorias, QueryHelper qHelper = null)
        {
            MileLioEntities ctx = this.GetContext(qHelper);
            try
            {
                // Checks the ID before any lookup, so a null ID raises ArgumentNullException
                // instead of failing inside the loader.
                if (idFactura == null)
                    throw new ArgumentNullException("idFactura");

                // Loads through the public QueryHelper overload, which gets its own context from
                // the same qHelper.
                Factura facturaReanudada = this.GetFacturaForFacturacion(idFactura, qHelper);
                if (facturaReanudada == null)
                    throw new EntityNotFoundException(typeof(Factura), idFactura.ID);
                Factura res = facturaReanudada.Clone(true);
                // Each line receives rule properties for every category in allCategorias and then
                // its product properties; with an empty list, only the product properties are
                // added.
                foreach (var linea in res.Lineas)
                {
                    allCategorias.ForEach(aux =>
                    {
                        linea.SetValorCategoriaPropertiesForRules(aux);
                    });
                    linea.AddPropiedadesProductoPropertiesForRules();
                }
                    
                // ID 0 together with the "TEMP" serie marks the copy as new and not yet numbered;
                // the sold voucher, if any, is reset the same way so it is saved as a new record
                // with the invoice.
                res.Suspendida = false;
                res.SerieInterna = "TEMP";
                res.IDDocumento = 0;
                if (res.ValeVendido != null)
                {
                    res.ValeVendido.IDDocumento = 0;
                    res.ValeVendido.SerieInterna = "TEMP";
                }
                return res;
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                DisposeIfNeeded(qHelper, ctx);
            }
        }
        public Factura SearchFactura(EntityID<Factura> idFactura, bool buscarSoloEnEstaSucursal, QueryHelper qHelper = null)
        {
            MileLioEntities ctx = GetContext(qHelper);
            try
            {
                return new FacturacionMgr(ctx, CallerUser, Sucursal, Pos).SearchFactura(idFactura, buscarSoloEnEstaSucursal);
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                DisposeIfNeeded(qHelper, ctx);
            }
        }
        /// <summary>
        /// Same search as SearchFactura, but the manager returns the MyFacturaDTO_V1 form instead
        /// of the entity.
        /// </summary>
        public MyFacturaDTO_V1 SearchFacturaWS(EntityID<Factura> idFactura, bool buscarSoloEnEstaSucursal, QueryHelper qHelper = null)
        {
            MileLioEntities ctx = GetContext(qHelper);
            try
            {
                return new FacturacionMgr(ctx, CallerUser, Sucursal, Pos).SearchFacturaWS(idFactura, buscarSoloEnEstaSucursal);
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                DisposeIfNeeded(qHelper, ctx);
            }
        }
        /// <summary>
        /// Here qHelper has no default value, so callers must pass one, even if it is null.
        /// </summary>
        public DateTime GetFechaCobroMedioPagoTarjeta(FacturaMedioPago mpt, QueryHelper qHelper)
        {
            MileLioEntities ctx = this.GetContext(qHelper);
            try
            {
                return new FacturacionMgr(ctx, CallerUser, Sucursal, Pos).GetFechaCobroMedioPagoTarjeta(mpt);
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                DisposeIfNeeded(qHelper, ctx);
            }
        }
        public List<TipoDocumento> GetTiposDocumentosForVentaVale(QueryHelper qHelper = null)
        {
            MileLioEntities ctx = GetContext(qHelper);
            try
            {
                return new FacturacionMgr(ctx, CallerUser, Sucursal, Pos).GetTiposDocumentosForVentaVale();
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                DisposeIfNeeded(qHelper, ctx);
            }
        }
        public Factura GetFacturaForFacturacion(EntityID<Factura> idFactura, QueryHelper qHelper = null)
        {
            MileLioEntities ctx = this.GetContext(qHelper);
            try
            {
                return GetFacturaForFacturacion(idFactura, ctx);
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                DisposeIfNeeded(qHelper, ctx);
            }
        }
        /// <summary>
        /// Reuses the batch loader by wrapping the single ID in a one-element list and taking the
        /// first result.
        /// </summary>
        private Factura GetFacturaForFacturacion(EntityID<Factura> idFactura, MileLioEntities ctx)
        {
            List<long> facts = new List<long>();
            facts.Add(idFactura.ID);
            Factura res = new FacturacionCommonMgr(ctx, this.CallerUser, Empresa, Sucursal).
                                GetFacturasForFacturacion(facts).First();
            return res;
        }
        /// <summary>
        /// There is no try/catch here, so exceptions reach the caller without going through
        /// BLExceptionHandler.
        /// </summary>
        public bool AreFacturasSuspendidas()
        {
            using (MileLioEntities ctx = CreateNewContext())
            {
                return new FacturacionMgr(ctx, CallerUser, Sucursal, Pos).AreFacturasSuspendidas();
            }
        }
        /// <summary>
        /// Deletes an invoice through the manager; borrarFacturaOtraCaja is passed through
        /// unchanged and defaults to false.
        /// </summary>
        public void RollBackFactura(EntityID<Factura> factura, bool borrarFacturaOtraCaja = false)
        {
            try
            {
                if (factura == null)
                    throw new ArgumentNullException("factura");

                try
                {
                    this.CheckCanDeleteFacturaCFE(factura);
                }
                catch
                {
                    //da acceso error de que no esta configurado siempre que la factura sea de firmaOffline o firma en CTE y no tenga firma
                }
                // The rollback and its save use a context separate from the one the CFE check
                // opened.
                using (MileLioEntities ctx = this.CreateNewContext())
                {
                    new FacturacionMgr(ctx, this.CallerUser, Sucursal, Pos).RollBackFactura(factura, borrarFacturaOtraCaja);
                    ctx.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }
        /// <summary>
        /// Runs DocumentoCommonMgr's CFE deletion check in its own short-lived context, passing
        /// true as its second argument; a failed check surfaces as a translated exception.
        /// </summary>
        public void CheckCanDeleteFacturaCFE(EntityID<Factura> factura)
        {
            try
            {
                if (factura == null)
                    throw new ArgumentNullException("factura");

                using (MileLioEntities ctx = this.CreateNewContext())
                {
                    new DocumentoCommonMgr(ctx, this.CallerUser, Empresa, Sucursal).CheckCanDeleteFacturaCFE(factura, true);
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }
        public Factura AnularFactura(EntityID<Factura> factura, string obs, string serieDocumentoExtorno, long numeroDocumentomExtorno)
        {
            try
            {
                using (MileLioEntities ctx = this.CreateNewContext())
                {                    
                    // The connection must be open before BeginTransaction can be called. Both
                    // SaveChanges calls below then run inside this transaction, so the voiding and
                    // the print preparation commit together.
                    if (ctx.Connection.State != ConnectionState.Open) ctx.Connection.Open();
                    using (DbTransaction tx = ctx.Connection.BeginTransaction())
                    {
                        Factura res = new FacturacionMgr(ctx, this.CallerUser, Sucursal, Pos).AnularFactura(factura, obs, serieDocumentoExtorno, numeroDocumentomExtorno);
                        ctx.SaveChanges();
                        // After the save, AcceptChanges clears the returned invoice's
                        // pending-change state so it leaves this method with no pending changes.
                        res.AcceptChanges();
                        // Print preparation and the second save happen only for document types
                        // marked Manual.
                        if(res.TipoDocumento.Manual)
                        {
                            var mapeoImpresoraLocal = new DocumentoCommonMgr(ctx, this.CallerUser, Empresa, Sucursal).
                                                        PreparePrintDocument(new EntityID<Documento>(res.ID), IDsHelper.GetEntityID<TipoDocumento>(res.TipoDocumento), IDsHelper.GetEntityID<POS>(Pos), res.CantLineas, res.FechaDocumento, res.SerieInterna, res.NumeroInterno, false);
                            ctx.SaveChanges();
                        }                        
                        // If an exception occurs before this commit, the using block disposes the
                        // transaction without committing it, and the exception is translated
                        // below.
                        tx.Commit();
                        return res;
                    }
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }
        /// <summary>
        /// Returns true when the suspended invoice existed and was deleted, and false when no
        /// invoice has that ID. SingleOrDefault is used here, unlike the Single in ReanudarFactura.
        /// </summary>
        public bool EliminarFacturaSuspendida(EntityID<Factura> factura)
        {
            try
            {
                if (factura == null)
                    throw new ArgumentNullException("factura");
                using (MileLioEntities ctx = this.CreateNewContext())
                {
                    var facturaSuspendida = ctx.EmptyFacturaSet.Include(x => x.ValeVendido).SingleOrDefault(x => x.IDDocumento == factura.ID);
                    ctx.LoadPropertiesIfNull(facturaSuspendida, x => x.Lineas[0].PromocionesAplicadas);
                    ctx.LoadPropertiesIfNull(facturaSuspendida, x => x.Remitos);
                    if (facturaSuspendida != null)
                    {
                        if (facturaSuspendida.ValeVendido != null)
                            ctx.DeleteObject(facturaSuspendida.ValeVendido);
                        // As in ReanudarFactura, the remito association is cleared and the sold
                        // voucher is deleted before the invoice itself is deleted and saved.
                        facturaSuspendida.Remitos.Clear();
                        ctx.DeleteObject(facturaSuspendida);
                        ctx.SaveChanges();

                        return true;
                    }
                    return false;
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }
    }
}
