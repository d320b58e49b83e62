using System;
using System.Data;
using System.Data.Common;
using System.Data.Objects;
using System.Linq;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Properties;
using MileLio.Commons.Utils;
using MileLio.Entities;
using MileLio.Common.BL.Model;
using MileLio.Common.BL.Utils;
using MileLio.Commons.Interfaces;

namespace MileLio.Common.BL
{
    /// <summary>
    /// Esta clase proporciona una Fachada para todas las clases del BL con el fin de separar 
    /// la logica de cada tipo en clases separadas agrupando por caso de uso, o por algun otro 
    /// criterio que le convenga a la aplicacion, dejando en esta clase el unico punto de acceso para el bl 
    /// independientemente de las clases separadas
    /// </summary>
    public partial class CommonFacade
    {
        /// <summary>
        /// Imprime un vale que se encuentre actualizado en la base. 
        /// Hay que llamar a Save si se llego a actualizar correctamente.
        /// Sino, el documento no cambia de estado.
        /// Este metodo es independiente de desde donde se lo llame (SIEMPRE ES DESDE UN POS).
        /// Llama al Intercambiador para recabar datos para emision en MW
        /// </summary>        
        ///<param name="idVale">ID del vale, cuya impresion de desea</param>
        public void PrintVale(long idVale, long idPos)
        {
            try
            {
                using (MileLioEntities context = CreateNewContext())
                {
                    // The connection is opened explicitly so the transaction can begin on it and
                    // SaveChanges runs inside that same transaction rather than opening and
                    // closing its own connection.
                    if (context.Connection.State != ConnectionState.Open)
                        context.Connection.Open();

                    // Saving and printing share this transaction. If RealPrintDocument or any
                    // earlier step throws, Commit is skipped and disposing the transaction rolls
                    // back SaveChanges, so the document keeps its previous state.
                    using (DbTransaction transaction = context.Connection.BeginTransaction())
                    {
                        MapeoImpresoraLocal mapImpLocal = null;

                        // An ID of zero is rejected before any query runs.
                        if (idVale == 0) 
                            throw new System.ArgumentNullException("idVale");
                        
                        DocumentoCommonMgr docmgr = new DocumentoCommonMgr(context, this.CallerUser, this.Empresa, this.Sucursal);                        

                        Vale vale = (from x in context.EmptyValeSet where x.IDDocumento == idVale select x).Single();

                        if (vale == null)
                            throw new EntityNotFoundException(typeof(Vale), idVale);

                        this.LoadDocumentoPropertiesForImpresion<Vale>(context, vale);

                        vale.IsValeVendido = vale.FacturasVendido.Any();
                        vale.IsValeAutoGenerado = !vale.IsValeVendido;

                        TipoDocumento tipoFactura = vale.TipoDocumento;

                        // Printing continues only when ModoImpresion equals SinModoImpresion. Any
                        // other value raises a Warning-type BusinessException naming the document
                        // type.
                        if(tipoFactura.ModoImpresion != ModoImpresion.SinModoImpresion)
                            throw new BusinessException(string.Format(Messages.ConfiguracionImpresoras_TipoDocNotConfiguredForPrinting, tipoFactura.Nombre), Commons.Exceptions.ExceptionType.Warning);

                        // Preparation receives the line count and returns the printer mapping used
                        // later for the actual print.
                        mapImpLocal = docmgr.PreparePrintDocument(new EntityID<Documento>(idVale),
                                IDsHelper.GetEntityID<TipoDocumento>(tipoFactura),
                                new EntityID<POS>(idPos), 
                                vale.CantLineas);

                        // Persists whatever PreparePrintDocument changed. The changes remain
                        // uncommitted until transaction.Commit.
                        context.SaveChanges();
                        
                        //En caso que llegare a ocurrir un error de concurrencia, recargo el documento
                        vale.AcceptChanges();
                        // StoreWins overwrites the in-memory vale with the row as stored inside
                        // this transaction, so the printed data matches what SaveChanges wrote.
                        context.Refresh(RefreshMode.StoreWins, vale);

                        // A missing printer mapping aborts before printing, and the pending
                        // changes roll back with the transaction.
                        if (mapImpLocal == null)
                            throw new ErrorDeProgramacionException("Mapeo de Impresora es NULL");

                        docmgr.RealPrintDocument(vale, mapImpLocal);
                        transaction.Commit();
                    }
                }
            }
            catch (Exception e)
            {
                // Every exception, including business ones, goes through the handler, and whatever
                // it returns is thrown to the caller.
                throw BLExceptionHandler.HandleException(e);
            }
        }


        /// <summary>
        /// Imprime un remito que se encuentre actualizado en la base. 
        /// Hay que llamar a Save si se llego a actualizar correctamente.
        /// Sino, el documento no cambia de estado.
        /// Este metodo es independiente de desde donde se lo llame (SIEMPRE ES DESDE UN POS).
        /// Llama al Intercambiador para recabar datos para emision en MW
        /// </summary>
        /// <param name="idRemito">ID del remito, cuya impresion de desea</param>
        /// <param name="idPos">ID del POS</param>        
        public void PrintRemito(long idRemito, long idPos)
        {
            try
            {
                using (MileLioEntities context = CreateNewContext())
                {
                    if (context.Connection.State != ConnectionState.Open)
                        context.Connection.Open();

                    using (DbTransaction transaction = context.Connection.BeginTransaction())
                    {
                        MapeoImpresoraLocal mapImpLocal = null;

                        if (idRemito == 0) 
                            throw new System.ArgumentNullException("idRemito");
                        
                        DocumentoCommonMgr docmgr = new DocumentoCommonMgr(context, this.CallerUser, this.Empresa, this.Sucursal);
                        // GetRemitoByID yields a sequence. An absent remito becomes null and is
                        // reported as not found.
                        RemitoSelectionData remitoSel = new DocumentoCommonMgr(context, this.CallerUser, this.Empresa, this.Sucursal).GetRemitoByID(new EntityID<Remito>(idRemito)).FirstOrDefault();
                        TipoDocumento tipoRemito = null;

                        if (remitoSel == null)
                            throw new EntityNotFoundException(typeof(Remito), idRemito);

                        tipoRemito = context.EmptyTipoDocumentoSet.SingleOrDefault(x => x.IDTipoDocumento == remitoSel.IDTipoDocumento);

                        if (tipoRemito.ModoImpresion != ModoImpresion.SinModoImpresion)
                            throw new BusinessException(string.Format(Messages.ConfiguracionImpresoras_TipoDocNotConfiguredForPrinting, tipoRemito.Nombre), Commons.Exceptions.ExceptionType.Warning);

                        ConfiguracionCommonMgr configManager = new ConfiguracionCommonMgr(context, this.CallerUser, this.Empresa, this.Sucursal);
                        // The mapping found here is replaced by the result of PreparePrintDocument
                        // on the next statement.
                        mapImpLocal = configManager.FindMapeoImpresoraLocal(IDsHelper.GetEntityID<TipoDocumento>(tipoRemito), new EntityID<POS>(idPos));

                        mapImpLocal = docmgr.PreparePrintDocument(new EntityID<Documento>(idRemito),
                                                                           IDsHelper.GetEntityID<TipoDocumento>(tipoRemito),
                                                                           new EntityID<POS>(idPos), 
                                                                           remitoSel.CantLineas);

                        //ACTUALIZAR LETRA SERIE ENTEROS
                        context.SaveChanges();

                        // remitoSel is a projection the context does not track. Series, number and
                        // dates are re-read after SaveChanges so the print carries the values just
                        // stored. Only the first Formulario feeds the preprinted series and number
                        // for copy 1.
                        var dataSerie = context.EmptyDocumentoSet.Include(x => x.Formularios).Where(x => x.IDDocumento == idRemito)
                            .Select(x => new
                            {
                                x.SerieInterna,
                                x.NumeroInterno,
                                x.FechaDocumento,
                                x.FechaImpresion,
                                SeriePreImp = x.Formularios.FirstOrDefault().SeriePreImp,
                                NumeroPreImp = x.Formularios.FirstOrDefault().NumeroPreImp
                            }).FirstOrDefault();

                        remitoSel.SerieInterna = dataSerie.SerieInterna;
                        remitoSel.NumeroInterno = dataSerie.NumeroInterno;
                        remitoSel.SeriePreImpresaFormVia1 = dataSerie.SeriePreImp;
                        remitoSel.NumeroPreImpresoFormVia1 = dataSerie.NumeroPreImp;
                        remitoSel.FechaDocumento = dataSerie.FechaDocumento;
                        remitoSel.FechaImpresion = dataSerie.FechaImpresion;

                        // Unlike vale and pedido, the remito prints from the selection data plus
                        // its TipoDocumento rather than from a tracked entity.
                        docmgr.RealPrintDocument(remitoSel, tipoRemito, mapImpLocal);
                        transaction.Commit();
                    }
                }
            }
            catch (Exception e)
            {
                // Every exception, including business ones, goes through the handler, and whatever
                // it returns is thrown to the caller.
                throw BLExceptionHandler.HandleException(e);
            }
        }


        /// <summary>
        /// Imprime un pedido que se encuentre actualizado en la base. 
        /// Hay que llamar a Save si se llego a actualizar correctamente.
        /// Sino, el documento no cambia de estado.
        /// Este metodo es independiente de desde donde se lo llame (SIEMPRE ES DESDE UN POS).
        /// Llama al Intercambiador para recabar datos para emision en MW
        /// </summary>
        /// <param name="idPedido">ID del pedido, cuya impresion de desea</param>
        /// <param name="idPos">ID del POS</param>        
        public void PrintPedido(EntityID<Documento> idPedido, EntityID<POS> idPos)
        {
            try
            {
                using (MileLioEntities context = CreateNewContext())
                {
                    if (context.Connection.State != ConnectionState.Open)
                        context.Connection.Open();

                    using (DbTransaction transaction = context.Connection.BeginTransaction())
                    {
                        MapeoImpresoraLocal mapImpLocal = null;

                        // An ID of zero is rejected before any query runs.
                        if (idPedido.ID == 0)
                            throw new System.ArgumentNullException("idPedido");

                        DocumentoCommonMgr docmgr = new DocumentoCommonMgr(context, this.CallerUser, this.Empresa, this.Sucursal);

                        Pedido pedido = (from x in context.EmptyPedidoSet
                                         where x.IDDocumento == idPedido.ID
                                         select x).Single();

                        if (pedido == null)
                            throw new EntityNotFoundException(typeof(Pedido), idPos.ID);

                        this.LoadDocumentoPropertiesForImpresion<Pedido>(context, pedido);

                        TipoDocumento tipoPedido = pedido.TipoDocumento;

                        if (tipoPedido.ModoImpresion != ModoImpresion.SinModoImpresion)
                            throw new BusinessException(string.Format(Messages.ConfiguracionImpresoras_TipoDocNotConfiguredForPrinting, tipoPedido.Nombre), Commons.Exceptions.ExceptionType.Warning);

                        mapImpLocal = docmgr.PreparePrintDocument(idPedido,
                                IDsHelper.GetEntityID<TipoDocumento>(tipoPedido),
                                idPos, pedido.CantLineas);

                        context.SaveChanges();
                        
                        // The same save-then-reload order as the vale applies, so the pedido
                        // prints with the values read back from the store.
                        pedido.AcceptChanges();
                        context.Refresh(RefreshMode.StoreWins, pedido);

                        if (mapImpLocal == null)
                            throw new ErrorDeProgramacionException("Mapeo de Impresora es NULL");

                        docmgr.RealPrintDocument(pedido, mapImpLocal);
                        transaction.Commit();
                    }
                }
            }
            catch (Exception e)
            {
                // Every exception, including business ones, goes through the handler, and whatever
                // it returns is thrown to the caller.
                throw BLExceptionHandler.HandleException(e);
            }
        }        
    }
}
