/*
 * Partial facade methods for a branch, each following the same pattern: open a data context, hand
 * the work to a manager class (FacturacionMgr, SeguridadCommonMgr, DocumentoMgr and others) built
 * with the caller, branch and POS, and call SaveChanges when it writes. Some methods create their
 * own context in a using block. Others take it from GetContext with an optional QueryHelper and
 * release it through DisposeIfNeeded in a finally block. Every method catches any exception and
 * throws whatever BLExceptionHandler.HandleException returns, so callers only ever see that
 * handled form. The areas covered are checking and invoicing remitos, staff entry/exit records,
 * report preview, numbering changes, lookups, fiscal memory and client data.
 */
#region Usings
using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Common.BL;
using MileLio.Entities;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Properties;
using MileLio.Commons.Utils;
using MileLio.Common.BL.Utils;
using MileLio.Common.BL.Model;
using System.Transactions;
using DevExpress.XtraReports.UI;
using System.Net.Mail;
using System.Xml.Serialization;
using System.IO.Ports;
using MileLio.Commons;
using System.Data.Entity;
#endregion

namespace MileLio.Branch.BL
{
    public partial class BranchFacade: CommonFacade
    {
        #region Facturacion
        /// <summary>
        /// Collects validation messages for a set of remitos without changing anything; an empty
        /// list means neither check found a problem. Each failing check adds a header literal
        /// followed by the names or numbers it concerns. For example, with the branch parameter
        /// false and two remitos that have a destination deposit, the result is the header plus two
        /// serie-and-number strings.
        /// </summary>
        public List<string> GetErrorsForFacturarRemitos(List<EntityID<Remito>> remitos, bool UtilizarTerminoEsp)
        {
            try
            {
                using (MileLioEntities contextIP = CreateNewContext())
                {
                    var errores = new List<string>();

                    var remitosIds = remitos.Select(x => x.ID).ToList();

                    // The client check runs only when UtilizarTerminoEsp is false; with true,
                    // clients lacking a default payment term are not reported.
                    if(!UtilizarTerminoEsp)
                    {
                        //Obtenemos los clientes mayoristas de los remitos pasados por parametro y se obtienen los que no tienen TE confirigurado
                        var clientesMayoristasQ = contextIP.EmptyRemitoSet.Where(x => remitosIds.Contains(x.IDDocumento) && x.Cliente is ClienteMayorista)
                                                                          .Select(x => x.Cliente as ClienteMayorista).ToList();
                        // Filtering happens in memory after the query. The client is selected once
                        // per remito, so a client appearing on several remitos has its name listed
                        // once for each of them.
                        var clientesSinTerminoPago = clientesMayoristasQ.Where(x => !x.IDTerminoPagoDefault.HasValue).Select(x => x.Nombre).ToList();
                        if (clientesSinTerminoPago.Any())
                        {
                            // The header goes in first so the client names added after it read as
                            // its list.
                            errores.Add(Literales.Branch_BranchFacade_LOS_SIGUIENTES_CLIENTES_NO_TIENEN_UN_TCONFIG);
                            errores.AddRange(clientesSinTerminoPago);
                        }
                    }

                    //configuraciones de poder emitir facturas a remitos que vayan a las sucursales sino se muestra error
                    bool facFactNE = GetValorParametro(Sucursal, Parametros.FORM_FACT_NE_BRANCH_ID, true).GetBoolean();
                    // When the branch parameter read above evaluates to false, any remito that has
                    // IDDepositoDestino set is reported.
                    if (!facFactNE)
                    {
                        var remitosConDepDest = contextIP.EmptyRemitoSet.Where(x => remitosIds.Contains(x.IDDocumento) && x.IDDepositoDestino != null)
                                                                    .Select(x => new { SerieInterna = x.SerieInterna, NumeroInterno = x.NumeroInterno }).ToList();

                        if (remitosConDepDest.Any())
                            errores.Add(Literales.Branch_BranchFacade_NO_ESTA_CONFIGURADO_LA_EMISION_FACTURAS_BRANCH);
                        // With no matching remitos this adds nothing, so the list stays as the
                        // client check left it.
                        errores.AddRange(remitosConDepDest.Select(x => Documento.GetSerieYNumero(x.SerieInterna, x.NumeroInterno)).ToList());
                    }

                    return errores;
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Invoices one remito through FacturacionMgr and persists the result in one SaveChanges on
        /// this method's own context. Printing happens only after the save, using the same context,
        /// so PrintFactura works on an invoice that is already stored.
        /// </summary>
        public void FacturarRemito(EntityID<Remito> remito, EntityID<TipoDocumento> tipoDocFactura,bool dejarFacturaSuspendida, bool imprimir, EntityID<Moneda> moneda, EntityID<ListaPrecio> listaPrecios, List<PromocionEnGrupo> promocionesAAplicar, EntityID<TerminoPago> terminoPago, string descripcionTermiosPagos)
        {
            try
            {
                using (MileLioEntities contextIP = CreateNewContext())
                {
                    FacturacionMgr mgr = new FacturacionMgr(contextIP, CallerUser, Sucursal, Pos);         
                    Factura fac = mgr.FacturarRemito(remito,tipoDocFactura, moneda, listaPrecios, terminoPago, 
                                                      dejarFacturaSuspendida: dejarFacturaSuspendida,
                                                      descripcionTermiosPagos: descripcionTermiosPagos,
                                                      promocionesAAplicar: promocionesAAplicar);

                    contextIP.SaveChanges();

                    // A suspended invoice is never printed, even when imprimir is true.
                    if (imprimir && !fac.Suspendida)
                        PrintFactura(contextIP, fac.ID, Pos.GetEntityID(), false);
                    
                }

            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }
        #endregion

        #region EntradaSalida
        /// <summary>
        /// Read-only lookup limited to the current Sucursal. The context comes from
        /// GetContext(qHelper), and DisposeIfNeeded runs in finally, on both success and failure.
        /// </summary>
        public EntradaSalida GetUltimoRegistroEntradaSalida(EntityID<Usuario> usuario, QueryHelper qHelper = null)
        {
            MileLioEntities contextIP = GetContext(qHelper);
            try
            {
                var seguridadCommonMgr = new SeguridadCommonMgr(contextIP, CallerUser, Empresa, Sucursal);
                return seguridadCommonMgr.GetUltimoRegistroEntradaSalida(usuario, Sucursal.GetEntityID());
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                DisposeIfNeeded(qHelper, contextIP);
            }
        }

        /// <summary>
        /// Same pattern as the single-record lookup; cantidadRegistros is passed through unchanged
        /// to limit how many records come back.
        /// </summary>
        public List<EntradaSalida> GetUltimosRegistrosEntradaSalida(EntityID<Usuario> usuario, int cantidadRegistros, QueryHelper qHelper = null)
        {
            MileLioEntities contextIP = GetContext(qHelper);
            try
            {
                var seguridadCommonMgr = new SeguridadCommonMgr(contextIP, CallerUser, Empresa, Sucursal);
                return seguridadCommonMgr.GetUltimosRegistrosEntradaSalida(usuario, Sucursal.GetEntityID(), cantidadRegistros);
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                DisposeIfNeeded(qHelper, contextIP);
            }
        }

        public List<EntradaSalida> GetEntradasSalidasActivasSucursal(QueryHelper qHelper = null)
        {
            MileLioEntities contextIP = GetContext(qHelper);
            try
            {
                var seguridadCommonMgr = new SeguridadCommonMgr(contextIP, CallerUser, Empresa, Sucursal);
                // The branch ID is wrapped from Sucursal.ID here, where the neighbouring methods
                // call Sucursal.GetEntityID(); both refer to the current branch.
                return seguridadCommonMgr.GetEntradasSalidasActivas(new EntityID<Sucursal>(Sucursal.ID));
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                DisposeIfNeeded(qHelper, contextIP);
            }
        }

        /// <summary>
        /// Records an entry for the user at the current branch. Null is passed as the fourth
        /// argument of SaveEntradaSalida; a leaving time is recorded later by SaveSalida against
        /// the record's ID.
        /// </summary>
        public void SaveEntrada(EntityID<Usuario> usuario, DateTime horaEntrada, EntityID<TipoEmpleado> IDTipoEmpleado, string ComentariosRegistro)
        {
            try
            {
                using (MileLioEntities contextIP = CreateNewContext())
                {
                    var seguridadCommonMgr = new SeguridadCommonMgr(contextIP, CallerUser, Empresa, Sucursal);                        
                    seguridadCommonMgr.SaveEntradaSalida(usuario, Sucursal.GetEntityID(), horaEntrada, null, IDTipoEmpleado, ComentariosRegistro);
                    // The manager only changes the context; this SaveChanges is what persists the
                    // record, and disposing the context without it would discard the change.
                    contextIP.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Adds a leaving time and comments to an existing record, identified by its EntradaSalida
        /// ID, and commits in a single SaveChanges.
        /// </summary>
        public void SaveSalida(EntityID<EntradaSalida> registroEntrada, DateTime horaSalida, string ComentariosRegistro)
        {
            try
            {
                using (MileLioEntities contextIP = CreateNewContext())
                {
                    var seguridadCommonMgr = new SeguridadCommonMgr(contextIP, CallerUser, Empresa, Sucursal);
                    seguridadCommonMgr.SaveSalida(registroEntrada, horaSalida, ComentariosRegistro);
                    contextIP.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Deletion is delegated to the manager and becomes permanent only at the SaveChanges that
        /// follows.
        /// </summary>
        public void EliminarEntradaSalida(EntityID<EntradaSalida> registroEntrada)
        {
            try
            {
                using (MileLioEntities contextIP = CreateNewContext())
                {
                    var seguridadCommonMgr = new SeguridadCommonMgr(contextIP, CallerUser, Empresa, Sucursal);
                    seguridadCommonMgr.EliminarEntradaSalida(registroEntrada);
                    contextIP.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Same delegate-then-commit pattern as EliminarEntradaSalida, but through the manager's
        /// EliminarSalida.
        /// </summary>
        public void EliminarSalida(EntityID<EntradaSalida> registroSalida)
        {
            try
            {
                using (MileLioEntities contextIP = CreateNewContext())
                {
                    var seguridadCommonMgr = new SeguridadCommonMgr(contextIP, CallerUser, Empresa, Sucursal);
                    seguridadCommonMgr.EliminarSalida(registroSalida);
                    contextIP.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }
        #endregion

        #region Documento Print
        /// <summary>
        /// Builds a report for previewing a document using the layout mapped to its document type
        /// on the current POS. It throws a BusinessException naming the document type when no
        /// mapping exists or when the mapping is not set for report printing. Nothing is saved.
        /// </summary>
        public XtraReport DocumentPrintPreview(Documento documento)
        {
            try
            {
                using (MileLioEntities contextIP = CreateNewContext())
                {
                    //Se obtiene la configuración para impresión del Layout
                    var mapeoImpresora = GetMapeoImpresoraLocal(Pos.GetEntityID()).Where(x => x.IDTipoDocumento == documento.IDTipoDocumento).FirstOrDefault();
                    if (mapeoImpresora == null 
                        || mapeoImpresora.IsImpresionReporte == false)
                        throw new BusinessException(string.Format(Literales.Branch_BranchFacade_DOCUMENTO_REPORT_NOT_SET, documento.TipoDocumento.Nombre ));

                    // The layout ID comes from the mapping that passed the check above; the
                    // returned layout goes straight to CreateDocumentReport.
                    ReporteLayout layout = contextIP.EmptyReporteLayoutSet.Where(x => x.IDReporteLayout == mapeoImpresora.IDReporteLayout.Value).FirstOrDefault();
                    DocumentoCommonMgr mgr = new DocumentoCommonMgr(contextIP, CallerUser, Empresa, Sucursal);
                    return mgr.CreateDocumentReport(layout,documento); 
                }

            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }
        #endregion

        #region Numerador
        /// <summary>
        /// Passes the form, serie and number to DocumentoMgr.CambioLibreta and commits whatever it
        /// changed in one SaveChanges.
        /// </summary>
        public void CambioLibreta( EntityID<FormularioNumerador> form, string serie, long numero)
        {
            try
            {
                using (MileLioEntities contextIP = CreateNewContext())
                {
                    DocumentoMgr mgr = new DocumentoMgr(contextIP, CallerUser, Sucursal, Pos);
                    mgr.CambioLibreta(form, serie, numero);
                    contextIP.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }
        #endregion
        
        #region PrintTest
        /// <summary>
        /// No SaveChanges is called, so any entity changes made by the manager's PrintTest are not
        /// persisted by this method.
        /// </summary>
        public void PrintTest()
        {
            try
            {
                using (MileLioEntities contextIP = CreateNewContext())
                {
                    FacturacionMgr mgr = new FacturacionMgr(contextIP, CallerUser, Sucursal, Pos);
                    mgr.PrintTest();
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }
        #endregion
        #region Configuracion

        /// <summary>
        /// The list is read for the current POS and returned after the using block has disposed the
        /// context that loaded it.
        /// </summary>
        public List<MileLio.Entities.FormularioNumerador> GetFormulariosDeDocumentosPOS(string codigoValorParam)
        {
            try
            {
                using (MileLioEntities contextIP = CreateNewContext())
                {
                    return new ConfiguracionCommonMgr(contextIP, CallerUser, Empresa, Sucursal).GetFormulariosDeDocumentosPOS(Pos.GetEntityID(), codigoValorParam);
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }
        #endregion

        #region Sucursal

        /// <summary>
        /// Returns the deposits of the current branch only, read through a short-lived context.
        /// </summary>
        public List<DepositoSelectionData> GetAllDepositosSucursal()
        {
            try
            {
                using (MileLioEntities contextIP = CreateNewContext())
                {
                    return new SucursalCommonMgr(contextIP, CallerUser, Empresa, Sucursal).GetAllDepositos(Sucursal.GetEntityID());
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }
        #endregion

        #region Monedas y Presupuestos
        /// <summary>
        /// Unlike the lookups above, qHelper has no default here, so callers must pass it, even as
        /// null.
        /// </summary>
        public List<Moneda> GetMonedasHabilitadasSucursal(QueryHelper qHelper)
        {
            MileLioEntities contextIP = GetContext(qHelper);
            try
            {
                var mgr = new FacturacionMgr(contextIP, CallerUser, Sucursal, Pos);
                return mgr.GetMonedasHabilitadasSucursal();
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                DisposeIfNeeded(qHelper, contextIP);
            }
        }
        #endregion

        #region Cierre Z

        /// <summary>
        /// Stores the pending Z-close count on the POS row identified by idPos, and throws
        /// EntityNotFoundException if that row is missing. A write happens only when the stored
        /// value is null or different. For example, stored 5 with incoming 5 saves nothing, while
        /// stored 5 with incoming 4 saves 4.
        /// </summary>
        public void ActualizarMemoriaFiscalDisponible(long idPos, int cierresZPendiente)
        {
            try
            {
                using (MileLioEntities contextIP = CreateNewContext())
                {
                    POS posActual = contextIP.EmptyPOSSet.Where(x => x.IDPOS == idPos).FirstOrDefault();
                    if (posActual == null)
                        throw new EntityNotFoundException(typeof(POS), idPos);

                    if (!posActual.MemoriaFiscalDisponible.HasValue || posActual.MemoriaFiscalDisponible != cierresZPendiente) //se actualiza para que no siga actualizando infinitamente
                    {
                        // Tracking is started before the assignment so the change is recorded;
                        // ApplyChanges then brings the modified entity into the context for
                        // SaveChanges.
                        posActual.StartTracking();
                        posActual.MemoriaFiscalDisponible = cierresZPendiente;
                        contextIP.ApplyChanges(posActual);
                        contextIP.SaveChanges();
                    }
                }

            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        #endregion

        #region Cliente
        /// <summary>
        /// Sets the tax registration number and company name on any client type, then fills in the
        /// street only where it is blank, so an existing street is never overwritten. A retail
        /// client with no address gets a new Direccion added; a wholesale client gets its street
        /// filled only if it already has a billing address. A client of neither type gets just the
        /// two fields.
        /// </summary>
        public void SetDatosEmpresaACliente(EntityID<Cliente> idCliente, string numeroRegImpositivo, string nombreEmpresa, string direccion)
        {
            try
            {
                using (MileLioEntities contextIP = CreateNewContext())
                {
                    Cliente cliente = contextIP.EmptyClienteSet.Where(x => x.IDCliente == idCliente.ID).FirstOrDefault();
                    if (cliente == null)
                        throw new EntityNotFoundException(typeof(Cliente), idCliente.ID);

                    cliente.NumeroRegistroImpositivo = numeroRegImpositivo;
                    cliente.EmpresaCliente = nombreEmpresa;

                    if (cliente is ClienteRetail)
                    {
                        var clteRetail = cliente as ClienteRetail;
                        // Direcciones is loaded first so the Direccion read below reflects the
                        // stored addresses rather than an unloaded collection.
                        contextIP.LoadPropertiesIfNull(clteRetail, x => x.Direcciones);
                        var dir = clteRetail.Direccion;
                        if (dir == null)
                        {
                            dir = new Direccion();
                            clteRetail.Direcciones.Add(dir);  
                        }
                        if (dir.Calle.IsNullOrWhiteSpace())
                            dir.Calle = direccion;

                        // The new or updated address is applied explicitly so a newly added
                        // Direccion is included in the save.
                        contextIP.ApplyChanges(dir);
                    }

                    if (cliente is ClienteMayorista)
                    {
                        var clteMayorista = cliente as ClienteMayorista;
                        // The nested DatosEmpresa.Direcciones path is loaded so
                        // FirstDireccionFacturacion can find a billing address.
                        contextIP.LoadPropertiesIfNull(clteMayorista, x => x.DatosEmpresa.Direcciones);
                        var dir = clteMayorista.FirstDireccionFacturacion;
                        if (dir != null)
                        {
                            if (dir.Calle.IsNullOrWhiteSpace())
                                dir.Calle = direccion; 
                        }
                    }
                    contextIP.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }
        #endregion

        /// <summary>
        /// Loads the Factura whose IDDocumento matches the given credit note ID, throwing
        /// EntityNotFoundException if none exists. It then overwrites its annulment serie and
        /// number with the values passed in, committing both in one SaveChanges.
        /// </summary>
        public void UpdateFacturaAnulacionNro(EntityID<Factura> notaDeCredito, string serie, long numero)
        {
            try
            {
                using (MileLioEntities contextIP = CreateNewContext())
                {
                    Factura nc = contextIP.EmptyFacturaSet.Where(x => x.IDDocumento == notaDeCredito.ID).FirstOrDefault();
                    if (nc == null)
                        throw new EntityNotFoundException(typeof(Factura), notaDeCredito.ID);

                    nc.NumeroFacturaAnulacion = numero;
                    nc.SerieFacturaAnulacion = serie;
                    contextIP.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }
    }
}
