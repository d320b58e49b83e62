/*
 * Creates stock movements for a company's SKUs and reads them back with their SKU data. The
 * overload taking separate values builds a MovimientoStock and hands it to the overload taking an
 * entity. That overload checks its preconditions and can check the date against the deposit's last
 * stock closing and open inventories. It then either registers the movement in the Context or
 * swaps it for one movement per component. The list overload requires a single deposit, runs the
 * date check once and then calls the entity overload with its own check turned off. The query
 * methods resolve SKUs, load the movements and attach each SKU's data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Objects;
using System.Linq.Expressions;
using MileLio.Commons.Utils;
using MileLio.Entities;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Properties;
using MileLio.Commons;
using System.Data.Common;
using System.Transactions;
using MileLio.Common.BL.ParamObjects;


namespace MileLio.Common.BL
{
    public partial class StockCommonMgr : BLManager
    {
        public void CreateMovimientosStock(SKUEmpresa skuEmpresa,
            EntityID<TipoMovimientoStock> idTipoMovimientoStock,
            EntityID<DepositoUbicacion> idUbicacion,
            decimal cantidad,
            OrdenEntregaParcial ordenEntregaParcial,
            DateTime fechaMovimiento,
            string observaciones,
            bool setEntregaReference = true, bool insertProcessId = false)
        {
            if (idTipoMovimientoStock == null)
                throw new ArgumentNullException("idTipoMovimientoStock");
            if (idUbicacion == null)
                throw new ArgumentNullException("idUbicacion");
            if (skuEmpresa == null)
                throw new ArgumentNullException("skuEmpresa");

            // The sucursal comes from the deposit that owns the given ubicación; First throws if
            // no ubicación has that ID.
            var sucursal = Context
                .EmptyDepositoUbicacionSet
                .Where(x => x.IDDepositoUbicacion == idUbicacion.ID)
                .Select(x => x.Deposito.IDSucursal).First();

            MovimientoStock movimientoStock = new MovimientoStock()
            {
                Cantidad = (double)cantidad,
                Fecha = fechaMovimiento,
                IDUbicacion = idUbicacion.ID,
                IDTipoMovimiento = idTipoMovimientoStock.ID,
                TipoMovimiento = Context.TipoMovimientoStockSet.Where(x => x.IDTipoMovimientoStock == idTipoMovimientoStock.ID).First(),
                SKUEmpresa = skuEmpresa,
                IDSKUEmpresa = skuEmpresa != null ? skuEmpresa.ID : 0,
                IDUsrResponsable = CallerUser.ID,
                Observaciones = observaciones,
                Documento = null,
                IDSucursal = sucursal,
                Dato4 = insertProcessId ? DateTime.Now.ToString("yyyyMMddHHmmss") : ""
            };

            // When setEntregaReference is false, the ordenEntregaParcial argument is ignored.
            if (setEntregaReference)
                movimientoStock.OrdenEntregaParcial = ordenEntregaParcial;


            // This path always runs the closing-date check.
            CreateMovimientosStock(movimientoStock, true);
        }

        /// <summary>
        /// Nothing in this method saves the Context: movements are only applied or marked as
        /// deleted there. The ubicación and tipo references must have positive IDs, and Empresa
        /// must be set.
        /// </summary>
        public void CreateMovimientosStock(MovimientoStock movimiento, bool checkFechaCierreStock = true)
        {
            // Chequeador de pre-condiciones
            if (movimiento.ReferenceID(x => x.Ubicacion) <= 0)
                throw new MileLio.Commons.Exceptions.ErrorDeProgramacionException("Llamada a CreateMovimientosStock con Ubicación en null");
            if (this.Empresa == null)
                throw new MileLio.Commons.Exceptions.ErrorDeProgramacionException("No se puede hacer un movimiento de Stock estando logueado como Grupo Comercial");
            if (movimiento.ReferenceID(x => x.TipoMovimiento) <= 0)
                throw new MileLio.Commons.Exceptions.ErrorDeProgramacionException("Llamada a CreateMovimientosStock con TipoMovimientoStock en null");

            bool requiereDocumento = false;
            // A loaded TipoMovimiento is read directly. Otherwise only its RequiereDocumento flag
            // is queried by IDTipoMovimiento.
            if (movimiento.TipoMovimiento != null)
            {
                requiereDocumento = movimiento.TipoMovimiento.RequiereDocumento;
            }
            else
            {
                requiereDocumento = Context.EmptyTipoMovimientoStockSet
                    .Where(x => x.IDTipoMovimientoStock == movimiento.IDTipoMovimiento)
                    .Select(x => x.RequiereDocumento)
                    .First();
            }

            // Precondicion de asegurarse que un TipoMovimientoStock que requiera documento debe de traer un documento
            if (requiereDocumento && movimiento.Documento == null && (movimiento.IDDocumento ?? 0) <= 0)
            {
                throw new BusinessException(" El Tipo de Movimiento: " + movimiento.TipoMovimiento.Nombre + " requiere un Documento que respalde la transacción");
            }


            // The list overload passes false here because it has already checked the earliest date
            // for the whole batch.
            if (checkFechaCierreStock)
            {
                long idDeposito = 0;
                // The deposit ID is read from a loaded Ubicacion when there is one, and otherwise
                // looked up from IDUbicacion.
                if (movimiento.Ubicacion != null)
                    idDeposito = movimiento.Ubicacion.IDDeposito;
                else
                    idDeposito = Context.EmptyDepositoUbicacionSet
                       .Where(x => x.IDDepositoUbicacion == movimiento.IDUbicacion)
                       .Select(x => x.IDDeposito).First();

                CheckDateForCreateMovimientoStock(idDeposito, movimiento.Fecha);
            }

            // ContabilizaStock decides the branch below: SKUs that count stock get the movement
            // itself, and all others get it spread over their components.
            bool SKUContabilizaStock = false;
            if (movimiento.SKUEmpresa != null && movimiento.SKUEmpresa.SKU != null)
            {
                SKUContabilizaStock = movimiento.SKUEmpresa.SKU.ContabilizaStock;
            }
            else
            {
               // Without a loaded SKU the flag is queried through the SKUEmpresa reference ID.
               var idSKU = movimiento.ReferenceID(s => s.SKUEmpresa);

               SKUContabilizaStock = Context._EmptySKUEmpresaSet.Where(x => x.IDSKUEmpresa == idSKU).Select(x => x.SKU.ContabilizaStock).First();
            }


            // A zero IDSucursal is filled from the ubicación's deposit, just as the value-based
            // overload does before calling this one.
            if (movimiento.IDSucursal == 0)
            {
                var deposito = Context.EmptyDepositoUbicacionSet.Where(x => x.IDDepositoUbicacion == movimiento.IDUbicacion).Select(x => x.Deposito.IDSucursal).First();
                movimiento.IDSucursal = deposito;
            }


            if (SKUContabilizaStock)
            {
                Context.ApplyChanges<MovimientoStock>(movimiento);
            }
            else
            {
                // A SKUEmpresa that is new has no stored components yet, so its in-memory
                // collection is used; otherwise the components are queried by IDSKUEmpresa.
                List<SKUComponente> Componentes = null;
                if ((movimiento.SKUEmpresa != null) && (movimiento.SKUEmpresa.IsNewEntity()))
                    Componentes = movimiento.SKUEmpresa.Componentes.ToList();
                else
                    Componentes = Context.EmptySKUEmpresaSet.Where(x => x.IDSKUEmpresa == movimiento.IDSKUEmpresa)
                        .Select(x => x.Componentes)
                        .First().ToList();

                foreach (var item in Componentes)
                {
                    // Each component movement copies every field of the original except the SKU
                    // and the quantity. The quantity is scaled by the component's Cantidad: moving
                    // 3 units of a kit that holds 2 of a component gives 6.
                    MovimientoStock movimientoStockXComponente = new MovimientoStock()
                    {
                        Cantidad = movimiento.Cantidad * item.Cantidad,
                        SKUEmpresa = item.Componente,
                        IDSKUEmpresa = item.IDComponente,
                        Documento = movimiento.Documento,
                        IDDocumento = movimiento.IDDocumento,
                        Fecha = movimiento.Fecha,
                        Ubicacion = movimiento.Ubicacion,
                        IDUbicacion = movimiento.IDUbicacion,
                        TipoMovimiento = movimiento.TipoMovimiento,
                        IDTipoMovimiento = movimiento.IDTipoMovimiento,
                        Usuario = movimiento.Usuario,
                        IDUsrResponsable = movimiento.IDUsrResponsable,
                        Observaciones = movimiento.Observaciones,
                        RemitoLinea = movimiento.RemitoLinea,
                        IDRemitoLinea = movimiento.IDRemitoLinea,
                        Carton = movimiento.Carton,
                        IDCarton = movimiento.IDCarton,
                        UnidadesFisicas = movimiento.UnidadesFisicas,
                        IDSucursal = movimiento.IDSucursal
                    };

                    Context.ApplyChanges<MovimientoStock>(movimientoStockXComponente);
                }
                // Marking the original as deleted leaves only the component movements. A kit with
                // no components therefore produces no movement at all.
                movimiento.MarkAsDeleted();
            }
        }

        /// <summary>
        /// An empty or null list is a no-op.
        /// </summary>
        public void CreateMovimientosStock(List<MovimientoStock> movimientos)
        {
            if (movimientos == null || movimientos.Count == 0)
                return;
            // Chequeo de que todos estos movimientos pertenezcan al mismo deposito

            List<long> depositos = new List<long>();

            // Deposits come from two sources: a query for the movements that have only
            // IDUbicacion, and the loaded Ubicacion of the rest. Distinct then merges the two.
            var ubicacionesACargarDepositos = movimientos.Where((x) => x.Ubicacion == null).Select(x => x.IDUbicacion).ToList();
            if (ubicacionesACargarDepositos.Any())
            {
                depositos = Context.EmptyDepositoUbicacionSet
                   .Where(x => ubicacionesACargarDepositos.Contains(x.IDDepositoUbicacion))
                   .Select(x => x.IDDeposito)
                   .ToList();
            }

            depositos.AddRange(movimientos.Where((x) => x.Ubicacion != null).Select(x => x.Ubicacion.IDDeposito).ToList());
            depositos = depositos.Distinct().ToList();
            if (depositos.Count > 1)
                throw new MileLio.Commons.Exceptions.ErrorDeProgramacionException("No se pueden crear Movimientos de Stock en forma masiva para depósitos distintos");

            // Because the count is not above one here, this single deposit applies to every
            // movement.
            long idDeposito = depositos.First();

            // Checking only the earliest date covers the whole batch. A closing date at or before
            // the earliest date is also at or before every later one. An open inventory that
            // starts after a later date also starts after the earliest one.
            var fechaMasBaja = movimientos.OrderBy(x => x.Fecha).First().Fecha;
            CheckDateForCreateMovimientoStock(idDeposito, fechaMasBaja);

            // Each movement still gets its own precondition, document and component handling.
            foreach (var item in movimientos)
                CreateMovimientosStock(item, false);
        }

        /// <summary>
        /// El pasaje de calidad implica crear dos movimientos:
        ///     un egreso del SKU origen
        ///     un ingreso del SKU destino
        /// </summary>
        public void GenerarMovimientoDeStockPorPaseCalidad(SKUEmpresa skuOrigen, SKUEmpresa skuDestino, int cantidadAPasar, DepositoUbicacion ubicacionMovimiento, string observaciones)
        {
            //Un movimiento de descuento y otro de ingreso con el codigo del tipo de movimiento de paseCalidad
            TipoMovimientoStock tipoMovDescuento = GetTipoMovimientoPasajeDeCalidad(false);
            // The origin SKU gets the descuento type and the destination SKU the ingreso type.
            // Both calls use the same ubicación, quantity, observaciones and current time, and
            // pass a null document argument.
            TipoMovimientoStock tipoMovIngreso = GetTipoMovimientoPasajeDeCalidad(true);

            CreateMovimientosStock(skuOrigen,
                IDsHelper.GetEntityID(tipoMovDescuento),
                IDsHelper.GetEntityID(ubicacionMovimiento),
                cantidadAPasar, (EntityID<Documento>)null, DateTime.Now, observaciones);

            CreateMovimientosStock(skuDestino,
                IDsHelper.GetEntityID(tipoMovIngreso),
                IDsHelper.GetEntityID(ubicacionMovimiento),
                cantidadAPasar, (EntityID<Documento>)null, DateTime.Now, observaciones);
        }


        /// <summary>
        /// Chequea que la fecha sea correcta con el último cierre de stock hecho para el deposito pasado, y de la
        /// existencia de un Inventario Abierto
        /// </summary>
        private void CheckDateForCreateMovimientoStock(long idDeposito, DateTime fechaMovimiento)
        {
            // A zero deposit ID is rejected before any query runs.
            if (idDeposito == 0)
                throw new ArgumentNullException("idDeposito");

            // An inventory counts as open when it has no FechaFin. It blocks only movements dated
            // before its FechaInicio.
            bool hayInventarioAbierto = Context.EmptyInventarioSet.Any(
                x => x.IDDeposito == idDeposito && x.FechaFin == null && x.FechaInicio > fechaMovimiento);

            var cierreParcial = GetUltimoCierreStock(idDeposito, false);

            // A movement dated exactly at the closing passes, because the comparison allows
            // equality. With a closing at 31 March 18:00, a movement at 18:00 is accepted and one
            // at 17:59 is rejected.
            if ((cierreParcial == null || cierreParcial.FechaCierre.CompareTo(fechaMovimiento) <= 0) && !hayInventarioAbierto)
                return;

            // The deposit name is only needed for the error message, so it is loaded once the
            // check has failed.
            var depositoNombre = Context.EmptyDepositoSet.Where(x => x.IDDeposito == idDeposito).Select(x => x.Nombre).First();

            // When an open inventory and a later closing both apply, the inventory message takes
            // precedence.
            if (hayInventarioAbierto)
                throw new BusinessException(string.Format(Messages.CanNotCreateMovimientoStockBeforeOpenInventario, depositoNombre));
            else
                throw new BusinessException(string.Format(Messages.CanNotCreateMovimientoStockBeforeCierreStock, depositoNombre, cierreParcial.FechaCierre));

        }

        /// <summary>
        /// Esta funcion devuelve todos los movimientos de  stock 
        /// para un producto en particular y que sucedieron dentro de la 
        /// fecha acotada.
        /// </summary>
        public List<MovimientoStockSelectionData> GetAllMovimientosDeStock(
            EntityID<SKUEmpresa> idSKUEmpresa,
            EntityID<Deposito> idDeposito,
            DateTime fechaDesde,
            DateTime fechaHasta,
            List<UnidadGestion> allUnidadesGestionFiltradas,
            bool usarHoras = false)
        {
            // A single SKU is wrapped in a filter with categories included and no sucursal
            // restriction.
            ProductoFilterParam filter = new ProductoFilterParam(new List<long>() { idSKUEmpresa.ID });
            return GetAllMovimientosDeStock(filter, true, null, idDeposito, fechaDesde, fechaHasta, allUnidadesGestionFiltradas, usarHoras);
        }

        /// <summary>
        /// Esta funcion devuelve todos los movimientos de  stock 
        /// para los productos del filtro y que sucedieron dentro de la 
        /// fecha acotada.
        /// </summary>
        public List<MovimientoStockSelectionData> GetAllMovimientosDeStock(
            ProductoFilterParam productoFilter,
            bool incluirCategorias,
            EntityID<Sucursal> idSucursal,
            EntityID<Deposito> idDeposito,
            DateTime fechaDesde,
            DateTime fechaHasta,
            List<UnidadGestion> allUnidadesGestionFiltradas,
            bool usarHoras = false)
        {
            Dictionary<long, SKUEmpresaSelectionData> skusDic = null;

            // With a non-empty filter the matching SKUs are resolved first. If none match, an
            // empty list is returned without querying movements.
            if (productoFilter != null && !productoFilter.IsEmpty())
            {
                ProductoCommonMgr mgrProductos = new ProductoCommonMgr(this.Context, this.CallerUser, this.Empresa, this.Sucursal);
                var skus = mgrProductos.GetSKUsEmpresaByFilter(null, allUnidadesGestionFiltradas, incluirCategorias, false, productoFilter, null, false, null);

                skusDic = skus.ToDictionary(x => x.ID);
                if (!skusDic.Any())
                    return new List<MovimientoStockSelectionData>();
            }

            // The SKU ID list is null when there is no filter. The last argument tells the callee
            // whether a product filter was applied.
            var data = GetAllMovimientosDeStockSinSKUData(skusDic != null ? skusDic.Keys.ToList() : null, idSucursal, idDeposito, fechaDesde, fechaHasta, usarHoras, productoFilter != null && !productoFilter.IsEmpty());
            // Without a filter, SKU data is loaded afterwards, only for the distinct SKUs that
            // appear in the movements. No unidad de gestión list is passed for that lookup.
            if (skusDic == null)
            {
                ProductoCommonMgr mgrProductos = new ProductoCommonMgr(this.Context, this.CallerUser, this.Empresa, this.Sucursal);
                var skus = mgrProductos.GetSKUsEmpresaByFilter(null, null, incluirCategorias, false, new ProductoFilterParam(data.Select(x => x.IDSKUEmpresa).Distinct().ToList()), null, false, null);

                skusDic = skus.ToDictionary(x => x.ID);
            }

            if (skusDic.Any())
            {
                foreach (var movimiento in data)
                {
                    SKUEmpresaSelectionData sku;
                    // A movement whose SKU is missing from the dictionary is returned without
                    // SKUEmpresa or CodigoInternoSKU set.
                    if (!skusDic.TryGetValue(movimiento.IDSKUEmpresa, out sku))
                        continue;
                    movimiento.SKUEmpresa = sku;
                    movimiento.CodigoInternoSKU = sku.CodigoInterno;
                }
            }
            return data;
        }
    }
}
