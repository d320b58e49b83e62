using System;
using System.Linq;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Properties;
using MileLio.Commons.Utils;
using MileLio.Entities;

namespace MileLio.Common.BL
{
    /// <summary>
    /// Manager que encapsula parte de la funcionalidad relacionada con los ordenes y sus entregas
    /// </summary>
    public partial class StockCommonMgr : BLManager
    {
        /// <summary>
        /// Guarda los cambios realizados por el usuario en la Orden proveida.
        /// </summary>
        public void SaveOrden(Orden orden, bool esRemitoIngreso, Orden ordenOriginal, OrdenCloneReturn ordenOriginalChanges)
        {
            // Computed before the validations, so it is set even if a later check throws.
            orden.Finalizada = CheckIfOrdenFinalizada(orden);

            //validar que todas las fechas entrega estas seteadas
            if (orden.EntregasParciales.Any(x => !x.FechaRecepcionReal.HasValue))
                throw new BusinessException(Commons.Properties.Messages.SaveOrdenEntrega_FechaRecepcionRealEmpty, Commons.Exceptions.ExceptionType.CommonBL);

            //validar que todas las fechas entregas sean mayores o iguales a la facha del orden.
            if (orden.EntregasParciales.Any(x => x.FechaEstimadaEntrega.Value.Date < orden.Fecha.Date))
                throw new BusinessException(string.Format(Commons.Properties.Messages.SaveOrdenEntrega_FechaEstimadaEntregaMenorQueFechaDoc, orden.Fecha), Commons.Exceptions.ExceptionType.CommonBL);

            //Si se esta cargando remitos de ingreso, carga los movimientos de stock                
            if (esRemitoIngreso)
            {
                //checkea duplicidad de llave proveedor-nro de remito
                if (StringUtils.IsNullOrWhiteSpace(orden.NroOrdenProveedor) && !orden.IDCliente.HasValue)
                    throw new ArgumentNullException("NroOrdenProveedor");

                var idProv = IDsHelper.GetReferenceEntityID<Orden, Proveedor>(orden, x => x.Proveedor);
                if (orden.IDProveedor.HasValue)
                {
                    // The duplicate check ignores case and matches by supplier. The order itself
                    // is excluded by id, so it can be saved again with its own number.
                    var ordenSameNroOrdenProv = Context.EmptyOrdenSet
                        .Include(x => x.Proveedor)
                        .Where(x => x.IDProveedor == idProv.ID
                            && x.NroOrdenProveedor.ToUpper() == orden.NroOrdenProveedor.ToUpper())
                        .FirstOrDefault();

                    if (ordenSameNroOrdenProv != null && ordenSameNroOrdenProv.IDOrden != orden.IDOrden)
                        throw new BusinessException(Messages.Orden_YaExisteNumeroRemitoIngreso.FormatString(orden.NroOrdenProveedor, ordenSameNroOrdenProv.Proveedor.Nombre), ExceptionType.Validations);
                }
            }

			// First throws if the movement type code is not configured.
			var idtipoMovStockRecepcionEntrega = Context.EmptyTipoMovimientoStockSet
				.Where(x => x.Codigo == TipoMovStockRecepcionEntregaParcialCode)
				.Select(x => x.IDTipoMovimientoStock)
				.First();

            //Si se esta cargando remitos de ingreso,
			//  si se ha insertado toda la orden, pone el movimiento de stock asociado
			//  si se ha modificado una orden, ajusta el movimiento de stock segun las cantidades ya ingresadas
            if (esRemitoIngreso)
            {
                // A new order puts every delivered quantity into stock.
                if (orden.IsNewEntity())
                {
                    //si es un ordenIngreso nuevo, ingresa todas las cantidades al stock (cantEntregada), y confirmar fecha entrega real
                    foreach (var entrega in orden.EntregasParciales)
                    {
                        foreach (var entregaSku in entrega.SKUs)
                        {
                            CreateMovimientoStockForOrdenEntregaParcialSKU(idtipoMovStockRecepcionEntrega, entrega, entregaSku, entregaSku.CantEntregada);
                        }
                    }
                }
                else
                {
                    //si se esta editando un ordenIngreso, 
                    //verifica si se cambio la cantidad de un SKU al actualizar el ordenIngreso, y ajusta el stock insertando un nuevo movimiento
                    var entregaActual = orden.EntregasParciales.Single();

                    var entregaOriginal = ordenOriginal.EntregasParciales.Where(x => x.ID == entregaActual.ID).First();

                    foreach (var entregaSku in entregaActual.SKUs)
                    {
                        //Si el SKU es nuevo, carga todos los ingresos al stock (cantEntregada)
                        if (entregaSku.IsNewEntity())
                        {
                            CreateMovimientoStockForOrdenEntregaParcialSKU(idtipoMovStockRecepcionEntrega,
                                entregaActual, entregaSku, entregaSku.CantEntregada);
                        }
                        else
                        {
                            //Caso contrario, carga la diferencia de cantidad original vs nueva, al stock
                            var cantEntregada = entregaSku.CantEntregada;
                            var cantInicial = entregaOriginal.SKUs.First(x => x.ID == entregaSku.ID).CantEntregada;

                            // Only the change is posted. For example, 10 originally and now 7
                            // gives a movement of -3.
                            var diferenciaCantidad = cantEntregada - cantInicial;

                            if (diferenciaCantidad != 0)
                            {
                                CreateMovimientoStockForOrdenEntregaParcialSKU(idtipoMovStockRecepcionEntrega,
                                                                               entregaActual,
                                                                               entregaSku,
                                                                               diferenciaCantidad);
                            }
                        }
                    }

                    //si se ha borrado algun SKU durante el update, ajusta el stock insertando un nuevo movimiento
                    foreach (var item in ordenOriginalChanges.EntregaSKUsBorrados)
                    {
                        // Deleted SKUs reverse everything they had delivered.
                        CreateMovimientoStockForOrdenEntregaParcialSKU(idtipoMovStockRecepcionEntrega, entregaActual, item,
                            -item.CantEntregada);
                    }
                }
            }
            else
            {
                //Si fuera solo una Orden, no tiene Remitos, y lo que se debe hacer es un "mantenimiento" de los movimientos de stock asociados.
                
                //Si se ha editado la Orden:
				if (!orden.IsNewEntity())
                {
                    //si se han borrado entregas, se anulan los movimientos de stocks asociados, poniendo en null la ref a la entrega eliminada
                    foreach (var item in ordenOriginalChanges.EntregasBorradas)
                    {
                        // Movements of deleted deliveries are kept and only unlinked, so the stock
                        // they moved stays in place.
                        var itemsList = Context.EmptyMovimientoStockSet
                            .Where(x => x.IDEntregaParcial == item.ID)
                            .ToList();
                        itemsList.ForEach(x =>
                        {
                            // Tracking must start before the change, or ApplyChanges would not see
                            // it.
                            x.StartTracking();
                            x.IDEntregaParcial = null;
                            Context.ApplyChanges(x);
                        });
                    }


                    //si se han eliminado un SKU, ajusta el stock en base a la cantidad entregada actualizada
                    foreach (var item in ordenOriginalChanges.EntregaSKUsBorrados)
                    {
                        if (item.CantEntregada > 0)
                        {
                            // A deleted SKU may belong to a delivery that was also deleted, so the
                            // lookup falls back to the deleted deliveries. First throws if it is
                            // in neither.
                            var entregaAssociated = orden.EntregasParciales.FirstOrDefault(x => x.IDOrdenEntregaParcial == item.IDEntregaParcial);
                            if (entregaAssociated == null)
                                entregaAssociated =
                                    ordenOriginalChanges.EntregasBorradas.Where(x => x.ID == item.IDEntregaParcial).First();

                            CreateMovimientoStockForOrdenEntregaParcialSKU(idtipoMovStockRecepcionEntrega,
                                entregaAssociated,
                                item,
                                -item.CantEntregada);
                        }
                    }
                }
            }

            // Changes are applied to the context but not saved here.
            Context.ApplyChanges(orden);
        }
        /// <summary>
        /// Crea un nuevo registro en MovimientoStock en base a su OrdenEntregaParcialSKU
        /// </summary>
        /// <param name="setEntregaReference">Flag que indica si el movimiento de stock debe quedar asociado a la entrega</param>        
        private void CreateMovimientoStockForOrdenEntregaParcialSKU(long idtipoMovStockRecepcionEntrega, OrdenEntregaParcial entrega, OrdenEntregaParcialSKU entregaSku, 
            double cantidad, string comentarios = null, bool setEntregaReference = true)
        {
            // Zero quantities create no movement, so unchanged SKUs leave no record.
            if (cantidad == 0)
                return;

            //Concatena comentarios particulares del movimiento de stock, si los hubiera.
            string comments = entrega.Comentarios ?? "";
            if (!StringUtils.IsNullOrWhiteSpace(comentarios))
                comments += " | " + comentarios;

            CreateMovimientosStock(
                IDsHelper.GetReferenceEntityID<OrdenEntregaParcialSKU, SKUEmpresa>(entregaSku, x => x.SKUEmpresa),
                new EntityID<TipoMovimientoStock>(idtipoMovStockRecepcionEntrega),
                IDsHelper.GetReferenceEntityID<OrdenEntregaParcial, DepositoUbicacion>(entrega, x => x.DepositoUbicacionIngreso),
                (decimal)cantidad,
                entrega,
                DateTime.Now,
                comments,
                setEntregaReference);
        }

        
    }
}
