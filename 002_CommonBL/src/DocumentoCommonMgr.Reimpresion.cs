/*
 * Reprints a document at the current branch on the given POS, returning the document together with
 * the local printer mapping. The steps run in a set order: check the reason, the document, the POS
 * and the cash-box state, then load the document's collections. For documents that are not CFE,
 * the printed forms are then snapshotted, marked "ReImp", detached and saved, and an annulment
 * record is attached for each snapshotted form. The printer is prepared only for documents that
 * are neither fiscal nor CFE, and the returned mapping is null otherwise.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using MileLio.Common.BL.ParamObjects;
using MileLio.Commons;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Properties;
using MileLio.Commons.Utils;
using MileLio.Entities;

using MileLio.Common.BL.Model;

namespace MileLio.Common.BL
{
    public partial class DocumentoCommonMgr : BLManager
    {
         public Tuple<Documento,MapeoImpresoraLocal> ReimprimirDocumento(long idDocumento, long idMotivo, long idPos, string comentarios)
        {
            // Sucursal is required because the document lookup below filters on it.
            if (Sucursal == null)
            {
                throw new ErrorDeProgramacionException("No se puede llamar a reimprimir documento desde el Manager");
            }

            // SingleOrDefault throws if more than one reason has this ID, and returns null when
            // there is none.
            var motivo = Context.MotivoReimpresionDocumentoSet.SingleOrDefault(x => x.IDMotivoReimpDoc == idMotivo);
            
            if (motivo == null)
            {
                throw new BusinessException(string.Format(Messages.ImpresionDocs_MotivoReimpresionNotFound, idMotivo), ExceptionType.NotFound);
            }

            var doc = Context.EmptyDocumentoSet.Include(x => x.TipoDocumento).
                                                FirstOrDefault(d => d.IDDocumento == idDocumento
                                                    && d.IDSucursal == Sucursal.IDSucursal);
            if (doc == null)
            {
                throw new EntityNotFoundException(typeof(Documento), idDocumento);
            }

            // Fiscal and roll-printed documents may only be reprinted on the POS that issued them.
            if ((doc.TipoDocumento.Fiscal || doc.TipoDocumento.ImpresionEnRollo) && doc.IDPOS != idPos)
            {
                throw new BusinessException(Messages.ImpresionDocs_ReimprimirOtroPos);
            }

            //Si el documento es fiscal o impresion en rollo puede ser reimpreso solo en la caja en la que fue realizado
            //caja q puede no estar cerrada.

            var pos = Context.EmptyPOSSet.Single(x => x.IDPOS == idPos);
            
            // The POS must accumulate into a cash box, because the latest opening or closing count
            // is read from that box.
            if (pos.IDCajaAcumula == null)
            {                
                throw new ErrorDeProgramacionException("El POS no utiliza CAJA");
            } 
           
            //Obtengo caja. Nota: me tiene que traer la caja exclusivamente
            var arqueCaja = Context.EmptyArqueoCajaSet.Where(x => x.IDCaja == pos.IDCajaAcumula && ((x.tTipoArqueo == (int)TipoArqueo.Apertura) || (x.tTipoArqueo == (int)TipoArqueo.Cierre))).OrderByDescending(x => x.Fecha).FirstOrDefault();
                        
            // For a Factura that is not CFE, the box's latest count must be an opening, and it
            // must be the same opening the invoice was issued under.
            if (!doc.TipoDocumento.EsCFE && arqueCaja != null && doc is Factura)
            {
                if (arqueCaja.TipoArqueo == TipoArqueo.Cierre)
                {
                    throw new BusinessException(Messages.ReimprecionDocumento_CajaCerrada, ExceptionType.Operation);
                }
                if ((doc as Factura).IDArqueoApertura != arqueCaja.ID)
                {
                    throw new BusinessException(StringUtils.FormatString(Messages.ReimprecionDocumento_FacturaDeOtraApertura, doc.ID), ExceptionType.Operation);
                }
            }

            Context.LoadPropertiesIfNull(doc, x => x.Formularios, x => x.TipoDocumento);            
            if (doc is Remito)
                Context.LoadPropertiesIfNull((doc as Remito), x => x.Lineas);
            if (doc is Pedido)
                Context.LoadPropertiesIfNull((doc as Pedido), x => x.SKUs);
            if (doc is Factura)
            {
                // A Factura that is not CFE, has preprinted forms, and is neither roll-printed nor
                // fiscal is rejected.
                if (!doc.TipoDocumento.EsCFE && doc.Formularios.Any() && !doc.TipoDocumento.ImpresionEnRollo && !doc.TipoDocumento.Fiscal)
                    throw new BusinessException(ExceptionsMsgs.ReimprimirDocumento_FiscalConFormularios);
                Context.LoadPropertiesIfNull((doc as Factura), x => x.Lineas);
            }

            //Este bool lo uso para saber si se imprimio el documento
            var paso = doc.Formularios.Any();

            //Recorro los formularios del documento y los guardo en una lista
            //ya que luego no podre utilizarlos porque los borrare las lineas del documento

            if (!doc.TipoDocumento.EsCFE)
            {
                // Serie, number, copy and form ID are copied before the forms are removed from the
                // document, because the annulment records are built from these copies afterwards.
                var nroSeriesNumeros = new List<SerieNumero>();

                foreach (var documentoFormulario in doc.Formularios)
                {
                    nroSeriesNumeros.Add(new SerieNumero { Serie = documentoFormulario.SeriePreImp, Numero = documentoFormulario.NumeroPreImp, NumeroVia = documentoFormulario.NroVia, IDFormulario = documentoFormulario.IDFormulario });
                }

                //Obtengo caja, si la caja no fue cerrada no hay problema. El arqueo de la caja es el mismo
                //y la fecha es la misma sumado a que las anulaciones se registran en la fecha de arqueo
                var fecha = DateTime.Now;
                // An open cash opening on this POS is required. Its ID is stored on every
                // annulment record.
                var cajaApertura = new FacturacionCommonMgr(Context, CallerUser, Empresa, Sucursal).GetAperturaCajaActual(pos);
                if (cajaApertura == null)
                {
                    throw new BusinessException(ExceptionsMsgs.Caja_Cerrada);
                }

                //Quito sus formularios
                //Envio comentario de anulacion a los formularios del doc
                var formAFactura = doc.Formularios.ToList();
                // The forms are marked "ReImp" and detached from the document. SaveChanges
                // persists both before any annulment is created.
                formAFactura.ForEach(x => {x.Estado = "ReImp";});
                
                doc.Formularios.Clear();

                Context.SaveChanges();


        
                //Registro la anulacion de los formularios en alguna tabla
                foreach (var serieNumero in nroSeriesNumeros.ToList())
                {
                    // IDFormulario.Value throws if a form has no ID, and the preprinted number is
                    // narrowed to int.
                    var anulacionFormulario = new AnulacionFormulario
                                                  {
                                                      IDMotivoReimpresionDocumento = idMotivo,
                                                      IDFormulario = serieNumero.IDFormulario.Value,
                                                      IDPOS = idPos,
                                                      FechaHora = fecha,
                                                      Comentario = comentarios + " (" + doc.TipoDocumento.Nombre + " " + doc.SerieYNroInterno + ")",
                                                      SeriePreImpOriginal = serieNumero.Serie,
                                                      NumeroPreImpOriginal = (int)serieNumero.Numero,
                                                      IDArqueoApertura = cajaApertura.Item1.ID,
                                                  };

                    // ApplyChanges only attaches each annulment to the context. No SaveChanges
                    // follows in this method.
                    Context.ApplyChanges(anulacionFormulario);
                }
            }

            // UltimaReimpresion is stamped only when the document had printed forms before this
            // call.
            if(paso)
                doc.UltimaReimpresion = DateTime.Now;
            
            MapeoImpresoraLocal impLocal = null;

            if (!(doc.TipoDocumento.Fiscal || doc.TipoDocumento.EsCFE))
            {
                // Printing is prepared from the document's ID, its document type and the POS, with
                // the line count passed along.
                impLocal = this.PreparePrintDocument(doc.GetEntityID(), 
                                                        doc.GetReferenceEntityID(x => x.TipoDocumento),
                                                        new EntityID<POS>(idPos), doc.CantLineas);

                //Se usa en caso que no se haya imprimido el documento correctamente
                var doc2 = Context.EmptyDocumentoSet.
                                                    Where(x => x.IDDocumento == doc.IDDocumento).
                                                    Select(x => new { x.SerieInterna, x.NumeroInterno, x.FechaDocumento, x.FechaImpresion }).
                                                    FirstOrDefault();
                // Serie, number and dates are read back from the store and copied onto the
                // in-memory entity, so the returned document carries the stored values.
                doc.SerieInterna = doc2.SerieInterna;
                doc.NumeroInterno = doc2.NumeroInterno;
                doc.FechaDocumento = doc2.FechaDocumento;
                doc.FechaImpresion = doc2.FechaImpresion;
            }

            // A document that still has no print date gets the current date from CommonFacade.
            if (!doc.FechaImpresion.HasValue)
                doc.FechaImpresion = CommonFacade.FechaActual();

            return new Tuple<Documento, MapeoImpresoraLocal>(doc, impLocal);
        }
    }
}
