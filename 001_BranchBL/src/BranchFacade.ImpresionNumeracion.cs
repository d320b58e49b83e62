/*
 * Runs invoice printing, form-number and manual-numbering operations for the facade's branch and
 * POS. Most methods build a FacturacionMgr or DocumentoCommonMgr from the facade's CallerUser,
 * Sucursal, Pos and sometimes Empresa, then delegate to it. Methods that write get their own
 * context from CreateNewContext, and most of them call SaveChanges before it is disposed. Read
 * methods may reuse a context carried by a QueryHelper and hand it to DisposeIfNeeded in finally.
 * Every method rethrows failures through BLExceptionHandler.HandleException, and NumerarFactura
 * alone wraps its writes in an explicit connection transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Common.BL;
using MileLio.Entities;
using MileLio.Common.BL.Utils;
using MileLio.Commons.Utils;
using System.Data;
using MileLio.Commons.Properties;
using MileLio.Common.BL.ParamObjects;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Interfaces;
using MileLio.Commons;
using System.IO.Compression;

namespace MileLio.Branch.BL
{
    public partial class BranchFacade : CommonFacade
    {
        /// <summary>
        /// Deletes every form record attached to an invoice. An invoice with no forms is rejected
        /// with a business error, so the call only succeeds when forms already exist.
        /// </summary>
        public void EliminarDocumentosFormulariosFactura(EntityID<Factura> factura)
        {
            try
            {
                // The null check sits inside the try, so even this ArgumentNullException reaches
                // callers after passing through HandleException.
                if (factura == null)
                    throw new ArgumentNullException("factura");
                Factura f = null;                
                using (var ctx = base.CreateNewContext())
                {
                    // Include loads the Formularios collection with the invoice in the same query.
                    // SingleOrDefault throws if more than one row has this ID.
                    f = ctx.EmptyFacturaSet
                    .Include(x => x.Formularios)
                    .SingleOrDefault(x => x.IDDocumento == factura.ID);

                    if (f == null)
                        throw new EntityNotFoundException(typeof(Factura), factura.ID);

                    if (!f.Formularios.Any())
                        throw new BusinessException(ExceptionsMsgs.EliminarFormularios_FacturaNotPrinted);

                    var fList = f.Formularios.ToList(); //toList, para que pueda eliminar los items de la coleccion formularios sin q de error q estan siendo "enumerados"
                    // DeleteObject only marks each form for deletion in the context, and nothing
                    // reaches the database until SaveChanges below.
                    fList.ForEach(form => ctx.DeleteObject(form));                    

                    // One SaveChanges sends all the deletions together, so either every form is
                    // deleted or the call fails.
                    ctx.SaveChanges();
                }   

            }
            catch (Exception ex)
            {
                // Argument, not-found and business exceptions raised above are all passed through
                // this same handler before being rethrown.
                throw MileLio.Common.BL.Utils.BLExceptionHandler.HandleException(ex);
            }
        }    
        /// <summary>
        /// numeroTickets defaults to 1, but an explicit null is passed to the manager unchanged, as
        /// is the per-article flag.
        /// </summary>
        public void ImprimirTicketCambio(EntityID<Factura> factura, bool imprimir1PorArticulo, int? numeroTickets = 1)
        {
            try
            {
                using (var ctx = base.CreateNewContext())
                {
                    var mgr = new FacturacionMgr(ctx, this.CallerUser, this.Sucursal, this.Pos);
                    mgr.ImprimirTicketCambio(factura, imprimir1PorArticulo, numeroTickets);

                    // Persists whatever the manager changed in this context. Without it, those
                    // changes would be lost when the context is disposed.
                    ctx.SaveChanges();
                }                
            }
            catch (Exception ex)
            {
                throw MileLio.Common.BL.Utils.BLExceptionHandler.HandleException(ex);
            }
        }        
        /// <summary>
        /// No SaveChanges is called here, so any entity changes the manager makes in this context
        /// are discarded when it is disposed.
        /// </summary>
        public void ImprimirVoucherTc(IFactura factura, IFacturaMedioPagoTC medioPagoTC)
        {
            try
            {
                using (var ctx = base.CreateNewContext())
                {
                    var mgr = new FacturacionMgr(ctx, this.CallerUser, this.Sucursal, this.Pos);
                    mgr.ImprimirVoucherTC(factura, medioPagoTC);
                }               
               
            }
            catch (Exception ex)
            {
                throw MileLio.Common.BL.Utils.BLExceptionHandler.HandleException(ex);
            }
        }
        /// <summary>
        /// Gets the context from the optional qHelper and hands it back to DisposeIfNeeded with the
        /// same qHelper on both success and failure.
        /// </summary>
        public FacturaMedioPago GetMedioPagoTarjetaCredito(EntityID<FacturaMedioPago> id, QueryHelper qHelper = null)
        {
            var ctx = base.GetContext(qHelper);
            try 
            {
                var mgr = new FacturacionMgr(ctx, this.CallerUser, this.Sucursal, this.Pos);
                return mgr.GetMedioPagoTarjetaCredito(id);                
            }
            catch (Exception ex)
            {
                throw MileLio.Common.BL.Utils.BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                base.DisposeIfNeeded(qHelper, ctx);
            }
        }
        public DocReimprimir GetUltimoDocumentoCreado(TipoDocumento tipoDocumento, QueryHelper qHelper = null)
        {
            var ctx = base.GetContext(qHelper);
            try
            {
                var mgr = new DocumentoCommonMgr(ctx, this.CallerUser, this.Empresa, this.Sucursal);
                // The lookup is narrowed to the facade's own POS by passing its IDPOS.
                return mgr.GetUltimoDocumentoCreado(tipoDocumento, this.Pos.IDPOS);                
            }
            catch (Exception ex)
            {
                throw MileLio.Common.BL.Utils.BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                base.DisposeIfNeeded(qHelper, ctx);
            }
        }       
        public EntityID<Factura> GetUltimaFacturaImpresaEnPos(bool facturaEsDevolucion, QueryHelper qHelper = null)
        {
            var ctx = base.GetContext(qHelper);
            try
            {
                var mgr = new DocumentoCommonMgr(ctx, this.CallerUser, this.Empresa, this.Sucursal);
                // This manager call takes the POS as an EntityID from GetEntityID rather than the
                // raw IDPOS used by the neighbouring methods.
                return mgr.GetUltimaFacturaImpresaEnPos(facturaEsDevolucion, this.Pos.GetEntityID());
            }
            catch (Exception ex)
            {
                throw MileLio.Common.BL.Utils.BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                base.DisposeIfNeeded(qHelper, ctx);
            }
        }
        public List<SerieNumero> GetFormulariosDocumento(EntityID<TipoDocumento> tipoDoc, string serieInterna, long numeroIntenro, QueryHelper qHelper = null)
        {
            var ctx = base.GetContext(qHelper);
            try
            {
                var mgr = new DocumentoCommonMgr(ctx, this.CallerUser, this.Empresa, this.Sucursal);
                // The series, number and document type are passed with the facade's IDPOS, so the
                // forms are looked up for this POS.
                return mgr.GetFormulariosDocumento(tipoDoc, serieInterna, numeroIntenro, this.Pos.IDPOS);
            }
            catch (Exception ex)
            {
                throw MileLio.Common.BL.Utils.BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                base.DisposeIfNeeded(qHelper, ctx);
            }
        }
        
        /// <summary>
        /// Assigns a manual series, number and date to an existing invoice and prepares it for
        /// printing, all inside one database transaction.
        /// </summary>
        public void NumerarFactura(EntityID<Factura> facturaID, string newSerie, long newNumero, DateTime newFecha)
        {
            try
            {
                if (facturaID == null)
                    throw new ArgumentNullException("facturaID");
                if (newSerie.IsNullOrWhiteSpace())
                    throw new ArgumentNullException("newSerie");
                // A number of zero or below is rejected before any database work. For example,
                // newNumero = 0 throws here, and no context is opened.
                if (newNumero <= 0)
                    throw new ArgumentNullException("newNumero");

                using (var ctx = this.CreateNewContext())
                {
                    // BeginTransaction needs an open connection. It is opened only when it is not
                    // already open, so an open connection is left as it is.
                    if (ctx.Connection.State != System.Data.ConnectionState.Open)
                        ctx.Connection.Open();

                    // If any step below throws before Commit, disposing the uncommitted
                    // transaction rolls back both SaveChanges calls.
                    using (var tran = ctx.Connection.BeginTransaction())
                    {
                        var factura = ctx.EmptyFacturaSet
                            .Where(x => x.IDDocumento == facturaID.ID)
                            .FirstOrDefault();

                        if (factura == null)
                            throw new EntityNotFoundException(typeof(Factura), facturaID.ID);

                        var facMgr = new FacturacionMgr(ctx, this.CallerUser, this.Sucursal, this.Pos);

                        // The check runs against the invoice as loaded, before the new series,
                        // number and date are assigned.
                        facMgr.CheckFacturaManualSerieNumeroFecha(factura);

                        // Tracking starts before the assignments so that the property changes
                        // below are recorded and written by SaveChanges.
                        factura.StartTracking();

                        // Marks the invoice with the literal "FACTURA_MANUAL" in Dato4 along with
                        // the new numbering.
                        factura.Dato4 = "FACTURA_MANUAL";
                        factura.SerieInterna = newSerie;
                        factura.NumeroInterno = newNumero;
                        factura.FechaDocumento = newFecha;

                        // The first save writes the new series, number and date before print
                        // preparation runs on the same connection and transaction.
                        ctx.SaveChanges();

                        var docMgr = new DocumentoCommonMgr(ctx, this.CallerUser, this.Empresa, this.Sucursal);

                        // The invoice ID is reused as a Documento ID and passed with its
                        // TipoDocumento reference, the POS, its line count, the new series and
                        // number, and a true flag.
                        docMgr.PreparePrintDocument(new EntityID<Documento>(factura.ID), factura.GetReferenceEntityID(f => f.TipoDocumento), this.Pos.GetEntityID(), factura.CantLineas, null, newSerie, newNumero, true);

                        // The second save persists what PreparePrintDocument added or changed in
                        // the context.
                        ctx.SaveChanges();

                        // Only here do the numbering and print preparation become permanent
                        // together.
                        tran.Commit();
                    }
                }
            }
            catch (Exception ex)
            {
                throw MileLio.Common.BL.Utils.BLExceptionHandler.HandleException(ex);
            }
        }        
        public void UpdateFechaFacturaManual(EntityID<Factura> facturaID, DateTime fechaDocumento)
        {
            try
            {
                using (var ctx = base.CreateNewContext())
                {
                    var facMgr = new FacturacionMgr(ctx, this.CallerUser, this.Sucursal, this.Pos);

                    // The manager applies the date change, and SaveChanges below persists it.
                    facMgr.UpdateFechaFacturaManual(facturaID, fechaDocumento);

                    ctx.SaveChanges();
                }
                
            }
            catch (Exception ex)
            {
                throw MileLio.Common.BL.Utils.BLExceptionHandler.HandleException(ex);
            }
        }
        public bool AreFacturasTemporalesEnCajaDelPos()
        {
            try
            {
                using (var ctx = base.CreateNewContext())
                {   
                    var mgr = new FacturacionMgr(ctx, this.CallerUser, this.Sucursal, this.Pos);

                    // The answer is taken from the manager while the context is still open, and
                    // the context is disposed on return.
                    return mgr.AreFacturasTemporalesEnCajaDelPos();
                }
            }
            catch (Exception ex)
            {
                throw MileLio.Common.BL.Utils.BLExceptionHandler.HandleException(ex);
            }
        }
        public EntityID<Factura> UltimoIDFacturaTempDePosActual()
        {
            try
            {
                using (var ctx = base.CreateNewContext())
                {
                    var mgr = new FacturacionMgr(ctx, this.CallerUser, this.Sucursal, this.Pos);

                    // The flag true is passed to the manager unchanged. The method name says the
                    // result is limited to the current POS.
                    return mgr.UltimoIDFacturaTemp(true);
                }
            }
            catch (Exception ex)
            {
                throw MileLio.Common.BL.Utils.BLExceptionHandler.HandleException(ex);
            }
        }

        public List<FacturaMedioPago> SearchMedioPagoTC(string docTransact, QueryHelper qHelper = null)
        { 
            var ctx = base.GetContext(qHelper);
            try
            {
                var mgr = new FacturacionMgr(ctx, this.CallerUser, this.Sucursal, this.Pos);
                // docTransact is passed to the manager unchanged, and the result list comes
                // straight from it.
                return mgr.SearchMedioPagoTC(docTransact);
            }
            catch (Exception ex)
            {
                throw MileLio.Common.BL.Utils.BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                base.DisposeIfNeeded(qHelper, ctx);
            }
        }
        public bool AreFacturasSuspendidasTransact(QueryHelper qHelper = null)
        {
            var ctx = base.GetContext(qHelper);
            try
            {
                var mgr = new FacturacionMgr(ctx, this.CallerUser, this.Sucursal, this.Pos);

                return mgr.AreFacturasSuspendidasTransact();
            }
            catch (Exception ex)
            {
                throw MileLio.Common.BL.Utils.BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                base.DisposeIfNeeded(qHelper, ctx);
            }
        }

        /// <summary>
        /// Loads a customer with its category price lists and external-system accounts, then loads
        /// extra navigation properties that depend on the customer's runtime subtype.
        /// </summary>
        public Cliente GetClienteForFacturacion(long idCliente, QueryHelper qHelper)
        {
            var ctx = this.GetContext(qHelper);
            try
            {
                // An index [0] in an Include path applies the rest of the path to every element of
                // that collection, for example each branch's ListaPrecio.
                Cliente c = ctx.ClienteSet.Include(x => x.CategoriaCliente.ListaPrecio)
                        .Include(x => x.CategoriaCliente.Sucursales[0].ListaPrecio)
                        .Include(x => x.CuentasSistExterno[0].SistemaExterno)
                        .Where(x => x.IDCliente == idCliente)
                        .FirstOrDefault();

               // If no customer matches, c is null. Every type test then fails, and null is
               // returned without further loading.
               if(c is ClienteRetail)
                {   
                    // LoadPropertiesIfNull is applied here to addresses, identity document type
                    // and loyalty cards for retail customers.
                    ctx.LoadPropertiesIfNull(c as ClienteRetail, x=> x.Direcciones );
                    ctx.LoadPropertiesIfNull(c as ClienteRetail, x => x.TipoDocIdentidad);
                    ctx.LoadPropertiesIfNull(c as ClienteRetail, x => x.Fidelizaciones[0].TarjetaFidelizacion);
                }
                else if(c is ClienteMayorista)
                {   
                    // Wholesale customers get their company addresses and price lists loaded
                    // instead.
                    ctx.LoadPropertiesIfNull(c as ClienteMayorista, x  => x.DatosEmpresa.Direcciones[0].Direccion);
                    ctx.LoadPropertiesIfNull(c as ClienteMayorista, x => x.ListaPrecios);
                }
               else if(c is Empleado)
                {
                    // Employees get only their employee type loaded.
                    ctx.LoadPropertiesIfNull(c as Empleado, x => x.TipoEmpleado);
                }

               return c;
            }
            catch (Exception ex)
            {
                throw MileLio.Common.BL.Utils.BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                base.DisposeIfNeeded(qHelper, ctx);
            }
        }

    }//eoc    
}//eon
