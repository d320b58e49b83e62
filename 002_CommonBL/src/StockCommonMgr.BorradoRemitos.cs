/*
 * Deletes a remito and undoes its side effects. It loads the document with its related data and
 * rejects the deletion depending on the running application, the branch, reception state, client
 * and printed forms. Printed forms are removed and logged as annulled, stock movements are offset
 * by negated copies, and notifications are dropped. An employee client gets their monthly
 * allowance back. Every change is only staged on Context; the method itself never saves.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;
using System.Linq.Expressions;
using MileLio.Common.BL.ParamObjects;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Properties;
using MileLio.Commons.Utils;
using MileLio.Entities;

namespace MileLio.Common.BL
{
    public partial class StockCommonMgr : BLManager
    {
        /// <summary>
        /// Throws EntityNotFoundException or BusinessException before anything is staged, so a
        /// rejected call leaves Context untouched.
        /// </summary>
        public void BorrarRemito(EntityID<Remito> remitoID, EntityID<Usuario> idUsuarioAutorizacion)
        {
            // A null authorizing user falls back to the calling user.
            if (idUsuarioAutorizacion == null) idUsuarioAutorizacion = CallerUser.GetEntityID();
            
            // Eager-loads the navigation properties that the checks, the form loop and the
            // employee branch read later.
            Remito remito =
                (from x in Context.EmptyRemitoSet.Include(x => x.TipoDocumento)
                                                 .Include(x => x.Sucursal)
                                                 .Include(x => x.Cliente)
                                                 .Include(x => x.Lineas)
                                                 .Include(x => x.Formularios)
                    where (x.IDDocumento == remitoID.ID)
                    select x).FirstOrDefault();

            if (remito == null) throw new EntityNotFoundException(typeof(Remito), remitoID.ID);

            // In the Sales application only the current branch may delete, and the message names
            // the remito's own branch.
            if (ApplicationHelper.GetCurrentApplication() == ApplicationID.Sales &&
                remito.IDSucursal != Sucursal.ID)
                throw new BusinessException(StringUtils.FormatString(Messages.RollbackRemito_SucursalOrigenNoCoincide,
                                                                     remito.Sucursal.Nombre),
                                            ExceptionType.Security);

            // In Sales, a received remito with no client cannot be deleted, whether or not its
            // document type is manual.
            if (ApplicationHelper.GetCurrentApplication() == ApplicationID.Sales &&
                remito.Recepcionado && (!remito.IDCliente.HasValue))
                throw new BusinessException(Messages.RollbackRemito_Sales_Manual_EstadoRecepcionado,
                                            ExceptionType.Security);

            // For non-manual (printed) types the received-without-client rule holds in every
            // application.
            if (!remito.TipoDocumento.Manual && remito.Recepcionado && (!remito.IDCliente.HasValue))
                throw new BusinessException(Messages.RollbackRemito_Impreso_EstadoRecepcionado,
                                            ExceptionType.Security);
            
            // A printed remito that has forms needs a client even when it has not been received.
            // Without an IDPOS or with zero form lines, the forms are left in place.
            if ((!remito.TipoDocumento.Manual) && remito.Formularios.Any())
            {
                if (!remito.IDCliente.HasValue)
                    throw new BusinessException(Messages.RollbackRemito_Impreso_EstadoRecepcionado,
                                                ExceptionType.Security);
                // registro de eliminacion formulario
                if (remito.IDPOS.HasValue && remito.TipoDocumento.CantLineasFormulario != 0)
                {
                    // Copies serie and number data before the forms are deleted, because Clear
                    // below empties the collection that the annulment loop would otherwise read.
                    var serieNumeros = new List<SerieNumero>();
                    foreach (var formularioImpreso in remito.Formularios)
                        serieNumeros.Add(new SerieNumero
                                         {
                                             Serie = formularioImpreso.SeriePreImp,
                                             Numero = formularioImpreso.NumeroPreImp,
                                             NumeroVia = formularioImpreso.NroVia,
                                             IDFormulario = formularioImpreso.IDFormulario
                                         });

                    // ToList takes a snapshot, since deleting through the Entity Framework context
                    // detaches each entity from the collection being enumerated.
                    remito.Formularios.ToList().ForEach(x => Context.DeleteObject(x));
                    remito.Formularios.Clear();

                    var currentDate = DateTime.Now;
                    // Takes whichever reprint reason the query returns first, and First throws if
                    // that set is empty.
                    var reimprMotivo = Context.EmptyMotivoReimpresionDocumentoSet.Select(x => x.IDMotivoReimpDoc).First();
                    foreach (var serieNumero in serieNumeros.ToList())
                    {
                        // Creates one annulment per removed form, all with the same timestamp. A
                        // null IDFormulario throws here, and Numero is narrowed to int.
                        var af = new AnulacionFormulario
                                 {
                                     IDMotivoReimpresionDocumento = reimprMotivo,
                                     IDFormulario = serieNumero.IDFormulario.Value,
                                     IDPOS = remito.IDPOS.Value,
                                     FechaHora = currentDate,
                                     Comentario =
                                         "Eliminación de Remito (" + remito.TipoDocumento.Nombre +
                                         " " + remito.SerieYNroInterno + ")",
                                     SeriePreImpOriginal = serieNumero.Serie,
                                     NumeroPreImpOriginal = (int)serieNumero.Numero
                                 };

                        Context.ApplyChanges(af);
                    }
                }
            }
            
            //Borro todo mov stock del remito
            List<MovimientoStock> movimientosStock =
                (from x in Context.EmptyMovimientoStockSet
                    where (x.IDDocumento == remito.ID)
                    select x).ToList();
            
            // Stock is reversed rather than deleted. Each original movement stays and gets a
            // mirror with the same keys and cost but negated quantity, so +5 gains a -5 and the
            // document's net stock effect becomes zero.
            var movimientosStockAGuardar = new List<MovimientoStock>(movimientosStock.Count());

            movimientosStock.ForEach(mov =>
            {
                movimientosStockAGuardar.Add(new MovimientoStock
                                             {
                                                 IDTipoEstadoStock = mov.IDTipoEstadoStock,
                                                 IDArticulo = mov.IDArticulo,
                                                 Cantidad = -mov.Cantidad,
                                                 IDDocumento = mov.IDDocumento,
                                                 IDLineaDocumento = mov.IDLineaDocumento,
                                                 IDSucursal = mov.IDSucursal,
                                                 Costo = mov.Costo,
                                                 IDEstadoItem = mov.IDEstadoItem
                                             });
            });

            // Hands the offsetting movements to the shared stock-creation routine.
            CreateMovimientosStock(movimientosStockAGuardar);

            //Borro la notificacion
            List<Notificacion> notificaciones = (from x in Context.EmptyNotificacionSet
                                                 where (x.IDEntidad == remito.ID &&
                                                        x.tEntidad == (int) EntidadNotificacion.Remito)
                                                 select x).ToList();

            // Only notifications whose entity ID is this remito and whose entity type is Remito
            // are deleted.
            notificaciones.ForEach((notif) => { Context.DeleteObject(notif); });

            // For an employee client, the remito's units and its VAT-inclusive total, converted
            // from the remito's currency to the company currency at the remito's branch, are added
            // back to this month's remaining allowance.
            if (remito.Cliente is Empleado) {
                var empleado = remito.Cliente as Empleado;
                empleado.UnidadesRestantesMes += remito.TotalArticulosEnviar;
                empleado.MontoRestanteMes +=
                    new ProductoCommonMgr(Context, CallerUser, Empresa, Sucursal)
                        .ConvertPrecio(
                            remito.TotalIvaInc,
                            remito.GetReferenceEntityID(x => x.Moneda),
                            Empresa.Moneda.GetEntityID(),
                            false,
                            new EntityID<Sucursal>(remito.IDSucursal)
                        );
                Context.ApplyChanges(empleado);
            }

            // The remito is deleted last, after every step that reads its ID, lines or client.
            Context.DeleteObject(remito);
        }
    }
}
