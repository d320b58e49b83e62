/*
 * Saves remitos and runs their stock steps on the facade, with each public method working in a
 * fresh MileLioEntities context that is disposed on exit. SaveRemito, GuardarPasoRemito and
 * RecepcionarRemito share one pattern. They open the connection and begin a transaction, then load
 * the stored remito and merge the caller's copy into it with CopyTo. Next they apply the changed
 * objects that CopyTo returns, hand the loaded entity to DocumentoCommonMgr or StockCommonMgr, and
 * call SaveChanges and Commit. The saved entity is then copied back into the caller's object. Any
 * exception is passed to BLExceptionHandler and whatever it returns is thrown.
 */
using System;
using System.Linq;
using MileLio.Commons.Utils;
using MileLio.Entities;
using MileLio.Commons.Properties;
using MileLio.Commons.Exceptions;
using System.Collections.Generic;
using MileLio.Entities.Utils;
using System.Data;
using MileLio.Commons;
using MileLio.Commons.Interfaces;
using MileLio.Common.BL.Utils;
using System.Diagnostics.Contracts;
using System.Data.Objects;
using System.Data.Common;

namespace MileLio.Common.BL
{
    /// <summary>
    /// This class exposes all the facade methods of the BL layer
    /// </summary>
    public partial class CommonFacade
    {
        #region Documento Commons

        /// <summary>
        /// Creates or updates a remito. It can also assign the current cash opening and prepare
        /// printing, all inside one database transaction.
        /// </summary>
        public void SaveRemito(Remito remitoUI)
        {
            try
            {
                if (remitoUI == null)
                    throw new ArgumentNullException("remitoUI");

                using (MileLioEntities ctx = CreateNewContext())
                {
                    // The connection is opened explicitly because BeginTransaction needs an open
                    // connection, and the queries and SaveChanges calls below run on it.
                    if (ctx.Connection.State != System.Data.ConnectionState.Open)
                    {
                        ctx.Connection.Open();
                    }
                    DbTransaction dbTransaction = ctx.Connection.BeginTransaction();
                    using (dbTransaction)
                    {
                        // A new remito starts from an empty entity. An existing one is loaded with
                        // its lines, document type and formularios, so CopyTo and the checks
                        // further down can see them. A null result can only come from an existing
                        // ID with no row.
                        Remito remitoToSave = remitoUI.IsNewEntity() ? new Remito() : ctx.EmptyRemitoSet.Include(x => x.Lineas).Include(x => x.TipoDocumento).Include(x => x.Formularios).SingleOrDefault(x => x.IDDocumento == remitoUI.IDDocumento);

                        if (remitoToSave == null)
                        {
                            throw new EntityNotFoundException(typeof(Remito), remitoUI.ID);
                        }

                        // This snapshot is taken before CopyTo changes the entity. The print block
                        // below uses it to act only when the remito had no formularios before this
                        // save.
                        List<DocumentoFormulario> lstFormularios = remitoToSave.Formularios.ToList();
                        // CopyTo returns two lists and an optional single object. Each of them
                        // must be attached with ApplyChanges, or their changes are not saved with
                        // the remito.
                        var tuple = remitoUI.CopyTo(remitoToSave);

                        tuple.Item1.ForEach(x => ctx.ApplyChanges(x));

                        tuple.Item2.ForEach(x => ctx.ApplyChanges(x));

                        if (tuple.Item3 != null)
                            ctx.ApplyChanges(tuple.Item3);

                        // The manager's save logic runs before SaveChanges, so everything it
                        // changes is written in this first save.
                        new DocumentoCommonMgr(ctx, this.CallerUser, Empresa, Sucursal).SaveRemito(remitoToSave);
                        ctx.SaveChanges();


                        #region Apertura

                        //Si lo estoy guardando en caja apertura, si lo abro aca y cambio la apertura, puede ser que el documento 
                        //no este aperturado por estar desfasado en el pos al haberse abierto caja antes en otro pos

                        if (Pos != null && remitoToSave.IDSucursal == Sucursal.ID && !remitoToSave.IDArqueoApertura.HasValue && !remitoUI.IsNewEntity())
                        {
                            // This step runs only when a POS is set and the remito is an existing
                            // one of the current branch with no arqueo apertura yet. New remitos
                            // never get an apertura here. The POS must exist in the database.
                            POS pos = ctx.EmptyPOSSet.Where(x => x.IDPOS == Pos.ID).FirstOrDefault();
                            if (pos == null)
                                throw new EntityNotFoundException(typeof(POS), Pos.ID);

                            var apertura = new FacturacionCommonMgr(ctx, CallerUser, Empresa, Sucursal).GetAperturaCajaActual(pos);
                            // With no current cash opening the whole save fails with Caja_Cerrada.
                            // Because nothing has been committed yet, the earlier SaveChanges is
                            // rolled back too.
                            if (apertura == null)
                                throw new BusinessException(ExceptionsMsgs.Caja_Cerrada, ExceptionType.Bl);

                            // Tracking is turned on before IDArqueoApertura is set, so the
                            // self-tracking entity records the change and the second SaveChanges
                            // writes it.
                            remitoToSave.StartTracking();
                            remitoToSave.IDArqueoApertura = apertura.Item1.ID;
                            ctx.SaveChanges();
                        }

                        #endregion

                        #region Imprimir

                        // Printing is prepared only in the Sales application, for remitos of the
                        // current branch that had no formularios before this save. So a remito is
                        // prepared for printing at most once through this path.
                        if (ApplicationHelper.GetCurrentApplication() == ApplicationID.Sales && remitoToSave.IDSucursal == Sucursal.IDSucursal && !lstFormularios.Any())
                        {
                            if (Pos == null)
                                throw new ErrorDeProgramacionException("Pos no puede ser NULL en Sales");

                            // The mode comes from the loaded TipoDocumento when it is present.
                            // Otherwise it is queried by IDTipoDocumento, and First throws if that
                            // type does not exist.
                            ModoTipoDocumento? tModo = null;
                            if (remitoToSave.TipoDocumento != null)
                                tModo = remitoToSave.TipoDocumento.Modo;
                            else
                                tModo = ctx.EmptyTipoDocumentoSet.Where(x => x.IDTipoDocumento == remitoToSave.IDTipoDocumento).Select(x => (ModoTipoDocumento)x.tModo).First();

                            // Only Formulario mode prepares printing. It passes the document,
                            // type, POS, line count, date, series and internal number, then saves
                            // again inside the same transaction.
                            if (tModo == ModoTipoDocumento.Formulario)
                            {
                                var fcm = new DocumentoCommonMgr(ctx, this.CallerUser, Empresa, Sucursal);
                                fcm.PreparePrintDocument(new EntityID<Documento>(remitoToSave.ID), remitoToSave.GetReferenceEntityID(x => x.TipoDocumento), new EntityID<POS>(Pos.ID), remitoToSave.CantLineas, remitoToSave.FechaDocumento, remitoToSave.SerieInterna, remitoToSave.NumeroInterno, false);

                                ctx.SaveChanges();
                            }
                        }

                        #endregion

                        // Commit comes after every SaveChanges. If an exception is thrown earlier,
                        // the transaction is disposed without commit, and all three saves are
                        // rolled back together.
                        dbTransaction.Commit();

                        // After commit, the numbering, print date and POS are read back from the
                        // database. This overwrites the values on the tracked entity, so the
                        // caller receives what is actually stored.
                        var found = ctx.EmptyRemitoSet.Where(x => x.IDDocumento == remitoToSave.ID).Select(x => new { x.NumeroInterno, x.SerieInterna, x.FechaImpresion, x.IDPOS }).First();

                        remitoToSave.SerieInterna = found.SerieInterna;
                        remitoToSave.NumeroInterno = found.NumeroInterno;
                        remitoToSave.FechaImpresion = found.FechaImpresion;
                        remitoToSave.IDPOS = found.IDPOS;

                        // The caller's object is refreshed from the saved entity, including its
                        // key and the fields just read back.
                        remitoToSave.CopyTo(remitoUI);
                    }
                }

            }
            catch (Exception ex)
            {
                // The remito is passed to the handler along with the exception.
                throw BLExceptionHandler.HandleException(ex, remitoUI);
            }
        }
        #endregion

        #region Stock

        /// <summary>
        /// Here the manager's receipt of the whole remito is saved in a single SaveChanges, with no
        /// explicit transaction and no exception handler.
        /// </summary>
        public void RecepcionarRemitoCompleto(EntityID<Remito> remitoID)
        {
            using (MileLioEntities ctx = CreateNewContext())
            {
                new StockCommonMgr(ctx, this.CallerUser, Empresa, Sucursal).RecepcionarRemitoCompleto(remitoID);
                ctx.SaveChanges();
            }
        }

        /// <summary>
        /// ConfirmarRemito, EntregarRemito, EnviarRemito and ResolverDiferenciasRemito differ only
        /// in the StockCommonMgr call passed to GuardarPasoRemito.
        /// </summary>
        public void ConfirmarRemito(Remito remitoUI)
        {
            GuardarPasoRemito(remitoUI, (mgr, remito) => mgr.ConfirmarRemito(remito));
        }

        public void EntregarRemito(Remito remitoUI, List<Tuple<long, long>> ubicaciones)
        {
            GuardarPasoRemito(remitoUI, (mgr, remito) => mgr.EntregarRemito(remito, ubicaciones));
        }

        public void EnviarRemito(Remito remitoUI)
        {
            GuardarPasoRemito(remitoUI, (mgr, remito) => mgr.EnviarRemito(remito));
        }

        public void ResolverDiferenciasRemito(Remito remitoUI, List<Model.ArticuloRemito> acciones)
        {
            GuardarPasoRemito(remitoUI, (mgr, remito) => mgr.ResolverDiferenciasRemito(remito, acciones));
        }

        /// <summary>
        /// Un paso del remito (StockCommonMgr) sobre el remito guardado, en su contexto y su transacción.
        /// </summary>
        private void GuardarPasoRemito(Remito remitoUI, Action<StockCommonMgr, Remito> paso)
        {
            try
            {
                if (remitoUI == null)
                    throw new ArgumentNullException("remitoUI");

                using (MileLioEntities ctx = CreateNewContext())
                {
                    if (ctx.Connection.State != System.Data.ConnectionState.Open)
                    {
                        ctx.Connection.Open();
                    }
                    DbTransaction dbTransaction = ctx.Connection.BeginTransaction();
                    using (dbTransaction)
                    {
                        // Only the lines are included here, and there is no new-entity path. A
                        // remito without a stored row raises EntityNotFoundException.
                        var remitoToSave = ctx.EmptyRemitoSet.Include(x => x.Lineas).SingleOrDefault(x => x.IDDocumento == remitoUI.IDDocumento);

                        if (remitoToSave == null)
                            throw new EntityNotFoundException(typeof(Remito), remitoUI.ID);

                        var tuple = remitoUI.CopyTo(remitoToSave);

                        tuple.Item1.ForEach(x => ctx.ApplyChanges(x));

                        tuple.Item2.ForEach(x => ctx.ApplyChanges(x));

                        if (tuple.Item3 != null)
                            ctx.ApplyChanges(tuple.Item3);

                        // The step runs after the merge and before SaveChanges, so the user's
                        // edits and the step's changes are written and committed together.
                        paso(new StockCommonMgr(ctx, CallerUser, Empresa, Sucursal), remitoToSave);

                        ctx.SaveChanges();

                        dbTransaction.Commit();

                        // Unlike SaveRemito, the numbering fields are not read back before this
                        // copy.
                        remitoToSave.CopyTo(remitoUI);
                    }
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex, remitoUI);
            }
        }

        /// <summary>
        /// Receives an existing remito into the given warehouse location and saves it as a
        /// document, all in one transaction. New remitos are rejected before any context is
        /// created.
        /// </summary>
        public void RecepcionarRemito(Remito remitoUI, EntityID<DepositoUbicacion> idDepositoUbicacion)
        {
            try
            {
                if (remitoUI == null)
                    throw new ArgumentNullException("remitoUI");
                if (remitoUI.IsNewEntity())
                    throw new ErrorDeProgramacionException("No se puede recepcionar un remito nuevo.");

                using (MileLioEntities ctx = CreateNewContext())
                {
                    if (ctx.Connection.State != System.Data.ConnectionState.Open)
                    {
                        ctx.Connection.Open();
                    }
                    DbTransaction dbTransaction = ctx.Connection.BeginTransaction();
                    using (dbTransaction)
                    {
                        var remitoToSave = ctx.EmptyRemitoSet.Include(x => x.Lineas).SingleOrDefault(x => x.IDDocumento == remitoUI.IDDocumento);

                        if (remitoToSave == null)
                            throw new EntityNotFoundException(typeof(Remito), remitoUI.ID);


                        var tuple = remitoUI.CopyTo(remitoToSave);

                        tuple.Item1.ForEach(x => ctx.ApplyChanges(x));

                        tuple.Item2.ForEach(x => ctx.ApplyChanges(x));

                        if (tuple.Item3 != null)
                            ctx.ApplyChanges(tuple.Item3);

                        // Stock reception runs before the document manager's save, so that save
                        // works on the remito after reception has changed it.
                        new StockCommonMgr(ctx, CallerUser, Empresa, Sucursal).RecepcionarRemito(remitoToSave, idDepositoUbicacion);

                        new DocumentoCommonMgr(ctx, this.CallerUser, Empresa, Sucursal).SaveRemito(remitoToSave);

                        ctx.SaveChanges();

                        dbTransaction.Commit();

                        // As in SaveRemito, the numbering, print date and POS are reread after
                        // commit and copied back to the caller.
                        var found = ctx.EmptyRemitoSet.Where(x => x.IDDocumento == remitoToSave.ID).Select(x => new { x.NumeroInterno, x.SerieInterna, x.FechaImpresion, x.IDPOS }).First();

                        remitoToSave.SerieInterna = found.SerieInterna;
                        remitoToSave.NumeroInterno = found.NumeroInterno;
                        remitoToSave.FechaImpresion = found.FechaImpresion;
                        remitoToSave.IDPOS = found.IDPOS;

                        remitoToSave.CopyTo(remitoUI);
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the exception is passed to the handler here; the remito is not.
                throw BLExceptionHandler.HandleException(ex);
            }

        }

        #endregion
    }
}
