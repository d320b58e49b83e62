/*
 * Stock reception of dispatch notes (remitos) and the follow-up notes generated for quantity
 * differences. RecepcionarRemito checks that the note is confirmed by the depot in both memory and
 * the database, and that the target location belongs to the destination depot. It then records one
 * inbound stock movement per line and closes the pending informative notification. It leaves the
 * note as received, or as received with differences. RecepcionarRemitoCompleto receives every line
 * in full at the depot's default location. The two private helpers build extra notes for a
 * shortfall (returned to origin and delivered) or a surplus (resent from origin and only
 * confirmed), and they require an open transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using MileLio.Entities;
using MileLio.Commons.Utils;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Properties;
using System.Data.Objects;
using MileLio.Common.BL;
namespace MileLio.Common.BL
{
    public partial class StockCommonMgr
    {
                /// <summary>
        /// Recepciona un remito confirmado por deposito en la ubicacion indicada,
        /// generando los movimientos de stock de entrada.
        /// </summary>
        /// <param name="remito"></param>
        /// <param name="idDepositoUbicacion"></param>
        public void RecepcionarRemito(Remito remito, EntityID<DepositoUbicacion> idDepositoUbicacion)
        {
            // The remito itself is not null-checked; a null here fails at the first member access
            // below.
            if (idDepositoUbicacion == null) throw new ArgumentNullException("idDepositoUbicacion");
            if (remito.IsNewEntity()) throw new ErrorDeProgramacionException("No se puede llamar a RecepcionarRemito con un remito nuevo.");
            // FirstOrDefault yields null for an unknown location id, and the depot comparison
            // further down dereferences it.
            DepositoUbicacion ubicacion = Context.DepositoUbicacionSet
                                .Where(x => x.IDDepositoUbicacion == idDepositoUbicacion.ID)
                                .FirstOrDefault();

            
            // Lines, order, both depots and document type are used by the checks and movement
            // building below, so they are loaded up front when not already present.
            Context.LoadPropertiesIfNull(remito, x => x.Lineas);
            Context.LoadPropertiesIfNull(remito, x => x.Pedido);
            Context.LoadPropertiesIfNull(remito, x => x.DepositoOrigen);
            Context.LoadPropertiesIfNull(remito, x => x.DepositoDestino);
            Context.LoadPropertiesIfNull(remito, x => x.TipoDocumento);


            // The stored state is read straight from the database, separately from the in-memory
            // EstadoRemito. Both must be ConfirmadoPorDeposito. For example, an in-memory
            // confirmed note whose row already says Recibido is rejected, and the message shows
            // the stored state.
            int estado = Context.EmptyRemitoSet.Where(x => x.IDDocumento == remito.IDDocumento).Select(x => x.tEstado).First();

            if ((remito.EstadoRemito != EstadoRemito.ConfirmadoPorDeposito) || (estado != (int)EstadoRemito.ConfirmadoPorDeposito))
                throw new BusinessException(string.Format(Messages.Remito_Recepcion_InvalidEstado, (EstadoRemito)estado));

            // This uses Equals on the location's depot, so a location from another depot of the
            // same company fails here before any change is made.
            if (!ubicacion.Deposito.Equals(remito.DepositoDestino))
                throw new BusinessException(string.Format(Messages.Remito_Recepcion_UbicacionNoPerteneceADeposito, ubicacion, remito.DepositoDestino));

            #region Definicion de fechas y diferencias con movimientos

            // One timestamp is shared by the note's received date and every movement, so they all
            // carry the same instant.
            DateTime fechaActual = CommonFacade.FechaActual();

            remito.FechaRecibido = fechaActual;
            remito.IDUsuarioRecepcion = CallerUser.ID;

            //Si este remito se recepciona en un deposito con interfaz de stock, no se tiene que generar ninguna notificacion por diferencias
            
            List<RemitoLinea> lineasConDiferencias = new List<RemitoLinea>();
            
            // The list is sized to the line count because the loop adds at most one movement per
            // line.
            List<MovimientoStock> mvtosStockARealizar = new List<MovimientoStock>(remito.Lineas.Count);

            
            // For a depot with a stock interface, no movements are built and no differences are
            // collected. CreateMovimientosStock then gets an empty list and the note always ends
            // as Recibido.
            if (!remito.DepositoDestino.DepositoConInterfazStock)
            {

              
                foreach (RemitoLinea remitoLinea in remito.Lineas)
                {

                    // Each movement books the received quantity, not the sent one. Taking Value of
                    // the document type's inbound movement type throws InvalidOperationException
                    // when that type has none configured.
                    MovimientoStock mvtoStk = new MovimientoStock()
                    {
                        Cantidad = remitoLinea.CantidadRecibida,
                        IDSKUEmpresa = remitoLinea.IDSKUEmpresa,
                        IDTipoMovimiento = remito.TipoDocumento.IDTipoMovimientoStockEntrada.Value,
                        IDDocumento = remito.ID,
                        Fecha = fechaActual,
                        IDRemitoLinea = remitoLinea.ID,
                        IDUbicacion = ubicacion.ID,
                        IDUsrResponsable = CallerUser.ID,
                        IDSucursal = remito.DepositoDestino.IDSucursal
                    };

                    //Esto evita queries adicionales si se relacionan

                    if (mvtoStk.IDRemitoLinea == null || mvtoStk.IDRemitoLinea == 0)
                        mvtoStk.RemitoLinea = remitoLinea;
            #endregion

                    // This repeats the earlier depot check with reference comparison, inside the
                    // loop.
                    if (ubicacion.Deposito != remito.DepositoDestino) //No tiene que pasar nunca
                        throw new ErrorDeProgramacionException("Las ubicaciones de las líneas deben pertenecer al deposito de destino");

                    mvtosStockARealizar.Add(mvtoStk);

                    // The sent quantity is compared with the received one. Sent 10 and received 8
                    // marks the line, which later switches the note to RecibidoConDiferencias.
                    if (remitoLinea.CantidadRecibida != remitoLinea.CantidadEnviada)
                    {
                        lineasConDiferencias.Add(remitoLinea);
                    }
                }
            }

            //Creo todos los movimientos de una
            CreateMovimientosStock(mvtosStockARealizar);
			
			// The notification manager shares this manager's context, user, company and branch, so
			// its changes are saved together with the stock changes.
			NotificacionesCommonMgr notificacionesMgr = new NotificacionesCommonMgr(Context, CallerUser, Empresa, Sucursal);
            //Cierro la notificacion de desconfirmar.
            var oldNotificacion = notificacionesMgr.FindNotificaciones(TipoNotificacion.Informativa, EntidadNotificacion.Comprobante, remito.ID).FirstOrDefault();

            // Only the first informative notification on this document is closed; any others stay
            // open.
            if (oldNotificacion != null)
                notificacionesMgr.CerrarNotificacion(oldNotificacion.ID, null);
            //PASO 2
            //Si hubo diferencias entre la cantidad a enviar (cantidad confirmada) y la cantidad a recibir, le asigno el RecibidoConDiferencias,
            //si no queda en estado recibido

            if (lineasConDiferencias.Count > 0)
            {
                // A single notification covers the whole note, however many lines differ.
                notificacionesMgr.CreateNotificacionRemitoRecepcionadoConDiferencias(remito);
                remito.EstadoRemito = EstadoRemito.RecibidoConDiferencias;
            }
            else
            {
                // The state is changed only in memory and is not saved here; the caller must
                // persist the note.
                remito.EstadoRemito = EstadoRemito.Recibido;
            }

        }

        /// <summary>
        /// Recepciona el remito completo en la ubicacion default del deposito destino,
        /// recibiendo en cada linea la cantidad enviada.
        /// </summary>
        /// <param name="remitoID"></param>
        internal void RecepcionarRemitoCompleto(EntityID<Remito> remitoID)
        {
            if (remitoID == null) throw new ArgumentNullException("remitoID");

            // The lines are eagerly loaded because every one is rewritten below; the other
            // navigation properties are loaded later by RecepcionarRemito.
            Remito remito = Context.EmptyRemitoSet.Include(x => x.Lineas).Where(x => x.IDDocumento == remitoID.ID).FirstOrDefault();

            if (remito == null)
                throw new EntityNotFoundException(typeof(Remito), remitoID.ID);

            foreach (RemitoLinea remitoLinea in remito.Lineas)
            {
                // Setting received equal to sent means no line can differ, so the note ends as
                // Recibido and no difference notification is created.
                remitoLinea.CantidadRecibida = remitoLinea.CantidadEnviada;
            }




            //Cargar la ubicacion default del deposito
            long? IDUbicacion = Context.EmptyDepositoSet
                                       .Where(x => x.IDDeposito == remito.IDDepositoDestino)
                                       .Select(x => x.IDUbicacionDefault)
                                       .FirstOrDefault();
            // A depot without a default location cannot take a full reception, and the error names
            // the destination depot id.
            if (IDUbicacion == null)
                throw new BusinessException(StringUtils.FormatString("No se definió la ubicación DEFAULT para el Depósito {0}", remito.IDDepositoDestino));


            // All of RecepcionarRemito's state checks still apply, so a note not confirmed by the
            // depot throws here after its lines were already changed in memory.
            this.RecepcionarRemito(remito, new EntityID<DepositoUbicacion>(IDUbicacion.Value));




            //Dejo aplicados los cambios en el remito para que el llamador pueda avanzar con el chori remito
            Context.ApplyChanges(remito);
        }

        /// <summary>
        /// Handles a shortfall. It books a positive adjustment for the missing quantity at the
        /// destination's default location, then delivers it back to the origin depot on a new note.
        /// For example, sent 10 and received 7 adjusts 3 and returns 3.
        /// </summary>
        private void GenerarAbonoFaltaRemito(DateTime fechaActual,Remito remito, TipoMovimientoStock movAjustePositivo, RemitoLinea linea)
        {
            // The quantity is sent minus received, so it is positive only when the receipt fell
            // short. The default location's Value throws when the depot has none.
            this.CreateMovimientosStock(
                new MovimientoStock()
                {
                    Cantidad = (linea.CantidadEnviada - linea.CantidadRecibida),
                    IDSKUEmpresa = linea.IDSKUEmpresa,
                    IDTipoMovimiento = movAjustePositivo.ID,
                    IDDocumento = remito.ID,
                    Fecha = fechaActual,
                    IDRemitoLinea = linea.ID,
                    IDUbicacion = remito.DepositoDestino.IDUbicacionDefault.Value,
                    IDSucursal = remito.DepositoDestino.IDSucursal,
                    IDUsrResponsable = CallerUser.ID,
                    Observaciones = string.Format(Messages.Dif_Remito_Generarcion_Abono, linea.Remito.SerieYNroInterno),
                }, true);

            //Para hacer el movimiento se genera un nuevo remito (Wow)
            Remito remitoMovimiento = new Remito()
            {
                Cliente = remito.Cliente,
                DepositoDestino = remito.DepositoOrigen,
                DepositoOrigen = remito.DepositoDestino,

                Descripcion = string.Format(Messages.Dif_Remito_Generarcion_Abono, linea.Remito.SerieYNroInterno),

                IDEmpresa = remito.DepositoDestino.Sucursal.IDEmpresa,
                Sucursal = remito.DepositoDestino.Sucursal,
                TipoDocumento = remito.TipoDocumento
            };

            // The new note has exactly this one line, which is why First() is used below to find
            // its id.
            remitoMovimiento.Lineas.Add(new RemitoLinea()
            {
                CantidadEnviar = Math.Abs(linea.CantidadEnviada - linea.CantidadRecibida),
                SKUEmpresa = linea.SKUEmpresa,
                RemitoLineaUnidadFisica = linea.RemitoLineaUnidadFisica,
                EsSaldo = linea.EsSaldo
            });

            // This precondition is checked after SaveRemito, so that call has already run even
            // when this throws.
            if (!Context.IsTransactionStarted())
                throw new ErrorDeProgramacionException("Se debió iniciar una transacción antes de llamar a GenerarAbonoFaltaRemito");

            DocumentoCommonMgr mgr = new DocumentoCommonMgr(Context, CallerUser, Empresa, Sucursal);
            mgr.SaveRemito(remitoMovimiento);
            // Saving before confirming assigns the ids that ConfirmarRemito and the delivery tuple
            // rely on.
            Context.SaveChanges();//Guardo para generar los ids

            ConfirmarRemito(remitoMovimiento);

            Context.SaveChanges();//Almaceno en la bd el remito.
            // The tuple pairs the default location id with the new line's id, so the whole
            // returned quantity leaves from that location.
            EntregarRemito(remitoMovimiento, new List<Tuple<long, long>> { new Tuple<long, long>(remito.DepositoDestino.IDUbicacionDefault.Value, remitoMovimiento.Lineas.First().ID) });
        }

        /// <summary>
        /// Handles a surplus by issuing a new note in the same origin-to-destination direction for
        /// the excess. Sent 5 and received 8 yields a note for 3. The note is only saved and
        /// confirmed here, not delivered.
        /// </summary>
        private void GenerarRemitoDeSobra(Remito remito,RemitoLinea linea)
        {
            Remito remitoMovimiento = new Remito()
            {
                Cliente = remito.Cliente,
                DepositoDestino = remito.DepositoDestino,
                DepositoOrigen = remito.DepositoOrigen,
                Descripcion = string.Format(Messages.Dif_Remito_Reenvio, linea.Remito.SerieYNroInterno),

                IDEmpresa = remito.DepositoOrigen.Sucursal.IDEmpresa,
                Sucursal = remito.DepositoOrigen.Sucursal,
                TipoDocumento = remito.TipoDocumento
            };

            remitoMovimiento.Lineas.Add(new RemitoLinea()
            {
                CantidadEnviar = Math.Abs(linea.CantidadRecibida - linea.CantidadEnviada),
                SKUEmpresa = linea.SKUEmpresa,
                RemitoLineaUnidadFisica = linea.RemitoLineaUnidadFisica,
                EsSaldo = linea.EsSaldo
            });

            // The note is saved through DocumentoCommonMgr before the transaction check.
            DocumentoCommonMgr mgr = new DocumentoCommonMgr(Context, CallerUser, Empresa, Sucursal);
            mgr.SaveRemito(remitoMovimiento);

            if (!Context.IsTransactionStarted())
                throw new ErrorDeProgramacionException("Se debió iniciar una transacción antes de llamar a GenerarRemitoDeSobra");

            // Ids must exist before ConfirmarRemito runs, so this save comes first.
            Context.SaveChanges();//Guardo y genero los ids


            ConfirmarRemito(remitoMovimiento);


            Context.SaveChanges();//Almaceno cambios en el remito
        }



    }
}
