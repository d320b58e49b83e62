/*
 * Handles the stock side of supplier partial deliveries, order deletion, opening or building
 * packs, and delivery-note lines and prices. Saving a delivery validates it, recomputes whether
 * its order is complete, and records a stock movement only for SKU lines whose delivered quantity
 * changed against the original copy. Deleting an order removes each delivery's existing movements
 * and then adds a reversing negative movement per SKU before deleting SKUs, deliveries and the
 * order from the shared Context.
 */
using System;
using System.Linq;
using System.Data.Objects;
using System.Collections.Generic;
using MileLio.Entities;
using MileLio.Commons.Utils;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Exceptions.Validation;
using System.Diagnostics;
using MileLio.Commons.Properties;
using System.Data;
using System.Data.Objects.SqlClient;

namespace MileLio.Common.BL
{
    public partial class StockCommonMgr : BLManager
    {
        #region Entregas

        /// <summary>
        /// entregaOriginal must hold the SKUs as they were before editing, because stock moves by
        /// the difference: original 10 and current 7 gives a movement of -3.
        /// </summary>
        public void SaveOrdenEntregaParcial(OrdenEntregaParcial entrega, OrdenEntregaParcial entregaOriginal)
        {
            entrega.Orden.StartNulleableTracking();
            // This runs before the validations below, so Finalizada is already set on the order
            // even when a later check throws.
            entrega.Orden.Finalizada = CheckIfOrdenFinalizada(entrega.Orden);

            if (!entrega.FechaRecepcionReal.HasValue)
                throw new BusinessException(Messages.SaveOrdenEntrega_FechaRecepcionRealEmpty, ExceptionType.InvalidBL);

            if (entrega.NroDocProveedor.IsNullOrWhiteSpace())
                throw new ArgumentNullException("NroDocProveedor");

            long idProv = entrega.GetReferenceEntityID<OrdenEntregaParcial, Proveedor>(x => x.Proveedor).ID;

            // The supplier document number must be unique per supplier, compared
            // case-insensitively; a match with the same ID is the record being re-saved and is
            // allowed.
            var entregaConMismoNumero = Context.EmptyOrdenEntregaParcialSet
                                                .Include(x => x.Proveedor)
                                                .Where(x => x.IDProveedor == idProv && x.NroDocProveedor.ToUpper() == entrega.NroDocProveedor.ToUpper())
                                                .FirstOrDefault();
            if(entregaConMismoNumero != null && entregaConMismoNumero.IDOrdenEntregaParcial != entrega.IDOrdenEntregaParcial)
                throw new BusinessException(StringUtils.FormatString(Messages.Orden_YaExisteNumeroOrden, entrega.NroDocProveedor, entregaConMismoNumero.Proveedor.Nombre), ExceptionType.EntityInvalid);

            // First throws if no movement type has this code.
            long idTipoMov =
                (from x in Context.EmptyTipoMovimientoStockSet
                 where x.Codigo == TipoMovStockRecepcionEntregaParcialCode
                 select x.IDTipoMovimientoStock).First();

            foreach (OrdenEntregaParcialSKU sku in entrega.SKUs)
            {
                var cantidadActual = sku.CantEntregada;
                // A line missing from the original yields 0, so a new line of 5 moves the full +5.
                var cantidadOriginal = entregaOriginal.SKUs.Where(s => s.IDOrdenEntregaParcialSKU == sku.IDOrdenEntregaParcialSKU).Select(s => s.CantEntregada).FirstOrDefault();
                var diferencia = cantidadActual - cantidadOriginal;
                if (diferencia != 0)
                {
                    // Stock enters at the delivery's entry location, timestamped now and carrying
                    // the delivery's comments.
                    CreateMovimientosStock(new EntityID<SKUEmpresa>(sku.IDSKUEmpresa), new EntityID<TipoMovimientoStock>(idTipoMov), entrega.GetReferenceEntityID<OrdenEntregaParcial, DepositoUbicacion>(s => s.DepositoUbicacionIngreso), (decimal)diferencia, entrega, DateTime.Now, entrega.Comentarios);
                }
            }

            Context.ApplyChanges<OrdenEntregaParcial>(entrega);
        }

        /// <summary>
        /// For each order SKU, sums the delivered quantity across every partial delivery and
        /// requires an exact match with the ordered quantity. Ordered 10 with deliveries of 4 and 6
        /// passes; 4 and 7 (11) returns false. An order without SKUs counts as finished.
        /// SingleOrDefault throws if one delivery has two lines for the same SKU.
        /// </summary>
        private bool CheckIfOrdenFinalizada(Orden orden)
        {
            foreach (OrdenSKU sku in orden.SKUs)
            {
                double totalEntregado = 0;

                foreach (OrdenEntregaParcial entrega in orden.EntregasParciales)
                {
                    OrdenEntregaParcialSKU skuEntrega = entrega.SKUs.SingleOrDefault(x => x.IDSKUEmpresa == sku.IDSKUEmpresa);

                    if (skuEntrega != null)
                        totalEntregado += skuEntrega.CantEntregada;
                }

                if (totalEntregado != sku.Cantidad)
                    return false;
            }

            return true;
        }

        public void DeleteOrden(EntityID<Orden> ordenID)
        {
            if (ordenID == null)
                throw new ArgumentNullException("ordenID");

            // Deliveries and their SKUs are loaded eagerly because the loop below needs each SKU's
            // delivered quantity to reverse it.
            Orden orden = Context
                .EmptyOrdenSet
                .Include(x => x.EntregasParciales[0].SKUs)
                .Where(x => x.IDOrden == ordenID.ID)
                .FirstOrDefault();

            if (orden == null)
                throw new EntityNotFoundException(typeof(Orden), ordenID.ID);

            long idTipoMov =
                (from x in Context.EmptyTipoMovimientoStockSet
                 where x.Codigo == TipoMovStockRecepcionEntregaParcialCode
                 select x.IDTipoMovimientoStock).First();

            // ToList takes a copy because deleting deliveries and SKUs while iterating would
            // change the collections being enumerated.
            foreach (OrdenEntregaParcial entrega in orden.EntregasParciales.ToList())
            {
                // Movements already linked to this delivery are deleted; stock is then offset by a
                // new negative movement per SKU whose comment holds the supplier order number.
                List<MovimientoStock> movimientoStocks =
                    (from x in Context.EmptyMovimientoStockSet
                     where x.OrdenEntregaParcial != null
                        && x.OrdenEntregaParcial.IDOrdenEntregaParcial == entrega.IDOrdenEntregaParcial
                     select x).ToList();

                movimientoStocks.ForEach(x => ((ObjectContext)Context).DeleteObject(x));


                foreach (OrdenEntregaParcialSKU sku in entrega.SKUs.ToList())
                {
                    CreateMovimientoStockForOrdenEntregaParcialSKU(idTipoMov, entrega, sku, -sku.CantEntregada, StringUtils.FormatString("Eliminación de Orden (*{0})", orden.NroOrdenProveedor), false);

                    ((ObjectContext)Context).DeleteObject(sku);
                }

                ((ObjectContext)Context).DeleteObject(entrega);
            }

            ((ObjectContext)Context).DeleteObject(orden);
        }

        #endregion

        #region Movimientos De Stock

        /// <summary>
        /// Moves stock for a pack and its components at the deposit's default location: the pack
        /// SKU by -CantidadAMover and each component by CantidadAMover times its component
        /// quantity. Moving 2 packs with a component quantity of 6 gives -2 on the pack and +12 on
        /// that component. abrirPack only selects the movement type.
        /// </summary>
        internal void Abrir_CrearPack(EntityID<SKUEmpresa> skuEmpresa, decimal CantidadAMover, bool abrirPack, EntityID<Deposito> deposito, string observaciones)
        {
            if (CantidadAMover <= 0)
                throw new InvalidPropertyValueException(null, "Cantidad", CantidadAMover, ">0");

            if (deposito == null)
                throw new ArgumentNullException("deposito");

            // A missing deposit and a deposit without a default location both give null here and
            // are reported as the deposit not being found.
            Int64? idDefaultUbicacion = Context.EmptyDepositoSet.Where(x => x.IDDeposito == deposito.ID).Select(x => x.IDUbicacionDefault).FirstOrDefault();
            
            if (!idDefaultUbicacion.HasValue)
                throw new EntityNotFoundException(typeof(Deposito), deposito.ID);

            List<SKUComponente> skusComponentes = Context
                                                    .EmptySKUComponenteSet
                                                    .Where(x => x.IDCompuesto == skuEmpresa.ID)
                                                    .ToList();

            // An SKU without component rows is not a pack, so nothing is moved.
            if (StringUtils.IsEmpty(skusComponentes))
            {
                throw new BusinessException(string.Format(ExceptionsMsgs.SKUNotPack), ExceptionType.InvalidBL);
            }

            var tipoMov = GetTipoMovimientoAperturaPack(abrirPack);

            // One timestamp is shared so the pack and component movements carry the same date.
            DateTime fechaMovimiento = DateTime.Now;

            CreateMovimientosStock(skuEmpresa, IDsHelper.GetEntityID(tipoMov), new EntityID<DepositoUbicacion>(idDefaultUbicacion.Value), CantidadAMover * -1, (EntityID<Documento>)null, fechaMovimiento, observaciones);

            foreach (SKUComponente skuComponente in skusComponentes)
            {
                CreateMovimientosStock(new EntityID<SKUEmpresa>(skuComponente.IDComponente), IDsHelper.GetEntityID(tipoMov), new EntityID<DepositoUbicacion>(idDefaultUbicacion.Value), CantidadAMover * (decimal)skuComponente.Cantidad, (EntityID<Documento>)null, fechaMovimiento, observaciones);
            }
        }

        #endregion
                
        #region Remitos

        /// <summary>
        /// Builds a line that is not yet added to any set. The quantity goes to CantidadRecibida
        /// when the note is already received, otherwise to CantidadEnviar.
        /// </summary>
        internal RemitoLinea CreateRemitoLinea(EntityID<Sucursal> iDSucursal, SKUEmpresa skuEmp, Remito remitoActual, double cantidad, decimal precioUnitario, decimal precioUnitarioLista)
        {
            RemitoLinea ret = new RemitoLinea();
            ret.SKUEmpresa = skuEmp;
            ret.Remito = remitoActual;
            if (remitoActual.EstadoRemito == EstadoRemito.Recibido)
                ret.CantidadRecibida = cantidad;
            else
                ret.CantidadEnviar = cantidad;
            ret.EsSaldo = skuEmp.EsSaldo;
            ret.PrecioUnitario = precioUnitario;
            ret.PrecioUnitarioLista = precioUnitarioLista;
            // The product's tax rate is copied onto the line as a decimal.
            ret.Impuestos = (decimal)skuEmp.ProductoEmpresa.Impuesto.Tasa;

            // Cost comes from the product when CostoNivelProducto is set, otherwise from the SKU,
            // and is converted into the company currency; with no cost, CostoSKU is left unset.
            Costo costo = null;
            if (skuEmp.ProductoEmpresa.CostoNivelProducto)
                costo = skuEmp.ProductoEmpresa.Costo;
            else
                costo = skuEmp.Costo;
            
            if(costo != null)
                ret.CostoSKU = new ProductoCommonMgr(Context, CallerUser, Empresa, Sucursal)
                                            .ConvertPrecio(costo.CostoValor, 
                                            costo.GetReferenceEntityID(x => x.Moneda), 
                                            IDsHelper.GetEntityID(Empresa.Moneda), 
                                            false, iDSucursal);

            return ret;
        }

        /// <summary>
        /// Recomputes list prices for lines not marked as manually priced. With a null sucursal no
        /// line changes.
        /// </summary>
        internal void ActualizarPreciosRemitoLinea(TrackableCollection<RemitoLinea> remitoLineas, Sucursal sucursal)
        {
           var mgr = new ProductoCommonMgr(Context, CallerUser, Empresa, sucursal);

           foreach (var linea in (remitoLineas))
           {
               if (!linea.PrecioManual)
               {
                   var precioSKUEmpresa = 0m;

                   if (sucursal != null)
                   {
                       Moneda monedaEmpresa;

                       // When the branch has no company or currency, the manager's own company
                       // currency is used instead, breaking into an attached debugger first.
                       if (sucursal.Empresa == null || sucursal.Empresa.Moneda == null)
                       {
                           if (Debugger.IsAttached)
                               Debugger.Break();
                           monedaEmpresa = Empresa.Moneda;
                       }
                       else
                           monedaEmpresa = sucursal.Empresa.Moneda;

                       // Without any currency the price stays 0, and both prices are overwritten
                       // with 0.
                       if (monedaEmpresa != null)
                           precioSKUEmpresa = mgr.GetPrecioSKUEmpresaForFacturacion(linea.SKUEmpresa.ID, null, monedaEmpresa, null, sucursal);

                       // Both unit price and list price are set to the same rounded value, to
                       // CIFRAS_REDONDEO decimals.
                       linea.PrecioUnitario = Math.Round(precioSKUEmpresa, CIFRAS_REDONDEO);
                       linea.PrecioUnitarioLista = Math.Round(precioSKUEmpresa, CIFRAS_REDONDEO);
                   }
               }
           }
        }

        #endregion

        /// <summary>
        /// Returns the SKU's quantity summed over all its location rows.
        /// </summary>
        public double GetStockTotalSKUEmpresa(EntityID<SKUEmpresa> idSKUEmpresa)
        {
            if (idSKUEmpresa == null)
                throw new ArgumentNullException("idSKUEmpresa");

            // The ID is copied into a local so the query expression refers to a plain value rather
            // than the EntityID object.
            Int64 id = idSKUEmpresa.ID;
            return Context.SKUEmpresaUbicacionSet.Where(x => x.IDSKUEmpresa == id).SumIfAny(x => x.Cantidad);
        }
    }
}
