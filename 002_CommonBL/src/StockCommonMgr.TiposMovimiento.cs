using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Linq;
using System.Linq.Expressions;
using System.Transactions;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Utils;
using MileLio.Common.BL.Model;
using MileLio.Common.BL.ParamObjects;
using MileLio.Entities;
using System.Data;
using System.Data.Objects;

namespace MileLio.Common.BL
{
    public partial class StockCommonMgr : BLManager
    {
        private const int CIFRAS_REDONDEO = 2;

        private const string TipoMovStockRecepcionEntregaParcialCode = "RECP_ORDEN";

        /// <summary>
        /// Constructor para que BLManager pueda crear instancias.
        /// </summary>
        [DebuggerStepThrough]
        public StockCommonMgr(MileLioEntities context, Usuario callerUser, Empresa empresa, Sucursal sucursal)
            : base(context, callerUser, empresa, sucursal)
        {
        }

        /// <summary>
        /// Obtiene el ultimo cierre de stock existente (para el deposito indicado).
        /// </summary>
        /// <param name="idDeposito">Identificador del depósito</param>
        /// <param name="fecha">Fecha antes de la cual se debe encontrar el cierre</param>
        /// <returns>El cierre encontrado a la fecha indicada, para el depósito indicado. Devuelve null si no se encon.</returns>
        private StockCierre GetUltimoCierreStockAnteriorAFecha(long idDeposito, DateTime? fecha, bool includeSKUs)
        {
            // A company context is required. Without one, the call is treated as a programming
            // error.
            if (Empresa == null)
            {
                throw new ErrorDeProgramacionException("Llamado a GetUltimoCierreStock logueado como Grupo Comercial");
            }

            if (!fecha.HasValue)
            {
                // With no date, the cutoff is 20 years ahead, so in practice the latest closing of
                // the deposit is returned.
                fecha = DateTime.Now.AddYears(20);
            }

            ObjectQuery<StockCierre> stockCierreSet = Context.StockCierreSet;

            if (includeSKUs)
            {
                // SKU lines are loaded only on request, to keep the query light when only the
                // header is needed.
                stockCierreSet = stockCierreSet.Include(x => x.SKUs);
            }

            // The comparison is strict: a closing dated exactly at fecha is excluded. Returns null
            // when the deposit has no earlier closing.
            StockCierre cierre = stockCierreSet
                                    .Where(s => s.IDDeposito == idDeposito && s.FechaCierre < fecha.Value)
                                    .OrderByDescending(s => s.FechaCierre)
                                    .FirstOrDefault();

            return cierre;
        }

        /// <summary>
        /// Obtiene el ultimo cierre de stock existente (para el deposito indicado).
        /// </summary>
        /// <param name="idDeposito">Identificador del deposito</param>
        /// <returns>El cierre encontrado a la fecha indicada, para el depósito indicado. Devuelve null si no se encon.</returns>
        public StockCierre GetUltimoCierreStock(long idDeposito, bool includeSKUs)
        {
            return GetUltimoCierreStockAnteriorAFecha(idDeposito, null, includeSKUs);
        }

        #region Tipos de Movimientos de Stock Internos del Sistema

        /// <summary>
        /// Obtiene el tipo de movimiento de ajuste de stock por diferencia en remito.
        /// </summary>
        /// <param name="positivo">Indica si el ajuste es positivo o negativo</param>
        /// <returns>Tipo de movimiento de ajuste de stock por diferencia en remito</returns>
        private TipoMovimientoStock GetTipoMovimientoAjusteDeStockDifRemito(bool positivo)
        {
            // These lookups rely on the internal type codes existing as InternoSistema rows. First
            // throws InvalidOperationException when a code is not seeded.
            if (positivo)
                return Context.TipoMovimientoStockSet.Where(x => x.InternoSistema && x.Codigo.Equals("AJUSTE_DIF_REMITO_POS")).First();
            else
                return Context.TipoMovimientoStockSet.Where(x => x.InternoSistema && x.Codigo.Equals("AJUSTE_DIF_REMITO_NEG")).First();
        }

        /// <summary>
        /// Obtiene el tipo de movimiento de apertura/creación en un packing.
        /// </summary>
        /// <param name="apertura">Indica si es apertura (TRUE) o creación (FALSE)</param>
        /// <returns>Tipo de movimiento de apertura/creación en un packing</returns>
        private TipoMovimientoStock GetTipoMovimientoAperturaPack(bool apertura)
        {
            if (apertura)
                return Context.TipoMovimientoStockSet.Where(x => x.InternoSistema && x.Codigo.Equals("PACK_APERTURA")).First();
            else
                return Context.TipoMovimientoStockSet.Where(x => x.InternoSistema && x.Codigo.Equals("PACK_CREAR")).First();
        }

        /// <summary>
        /// Obtiene el tipo de movimiento de hold de stock.
        /// </summary>
        /// <returns>Tipo de movimiento de hold de stock</returns>
        public TipoMovimientoStock GetTipoMovimientoHold()
        {
            // Throws if the internal HOLD type is not seeded.
            return Context.TipoMovimientoStockSet.Where(x => x.InternoSistema && x.Codigo.Equals("HOLD")).First();
        }

        /// <summary>
        /// Obtiene el tipo de movimiento de pasaje de calidad.
        /// </summary>
        /// <param name="positivo">Indica si el pasaje es positivo o negativo</param>
        /// <returns>Tipo de movimiento de pasaje de calidad</returns>
        private TipoMovimientoStock GetTipoMovimientoPasajeDeCalidad(bool positivo)
        {
            if (positivo)
                return Context.TipoMovimientoStockSet.Where(x => x.InternoSistema && x.Codigo.Equals("PASAJE_CALIDAD_POS")).First();
            else
                return Context.TipoMovimientoStockSet.Where(x => x.InternoSistema && x.Codigo.Equals("PASAJE_CALIDAD_NEG")).First();
        }

        #endregion

        /// <summary>
        /// Registrar una operación entra/sale de stock (el tipo de operación debe indicar esto y escribirse en positivo).
        /// </summary>
        /// <param name="idSkuEmpresa">El ID del SKUEmpresa el cual se está trabajando</param>
        /// <param name="idTipoMovimientoStock">Tipo de movimiento de stock por el cual se registra el movimiento</param>
        /// <param name="idUbicacion">ID de la ubicacion</param>
        /// <param name="cantidad">Cantidad discriminada por ubicacion</param>
        /// <param name="idDocumento">Numero de Documento con el cual estan relacionados los movimientos de stock</param>
        /// <param name="fechaMovimiento">Fecha en la cual se realizó el movimiento</param>
        /// <param name="observaciones">Observaciones que se guardaran en el movimiento</param>
        public void CreateMovimientosStock(EntityID<SKUEmpresa> idSkuEmpresa, EntityID<TipoMovimientoStock> idTipoMovimientoStock, EntityID<DepositoUbicacion> idUbicacion, decimal cantidad, EntityID<Documento> idDocumento, DateTime fechaMovimiento, string observaciones)
        {
            // An ID with no matching SKU loads null, which the next overload rejects with
            // ArgumentNullException for skuEmpresa.
            if (idSkuEmpresa == null) throw new ArgumentNullException("idSkuEmpresa");

            SKUEmpresa skuEmpresa = Context.SKUEmpresaSet.SingleOrDefault(x => x.IDSKUEmpresa == idSkuEmpresa.ID);

            CreateMovimientosStock(skuEmpresa, idTipoMovimientoStock, idUbicacion, cantidad, idDocumento, fechaMovimiento, observaciones);
        }


        /// <summary>
        /// Registrar una operación entra/sale de stock (el tipo de operación debe indicar esto y escribirse en positivo).
        /// </summary>
        /// <param name="skuEmpresa">El SKUEmpresa el cual se está trabajando</param>
        /// <param name="idTipoMovimientoStock">Tipo de movimiento de stock por el cual se registra el movimiento</param>
        /// <param name="idUbicacion">ID de la ubicacion</param>
        /// <param name="cantidad">Cantidad discriminada por ubicacion</param>
        /// <param name="idDocumento">Numero de Documento con el cual estan relacionados los movimientos de stock</param>
        /// <param name="fechaMovimiento">Fecha en la cual se realizó el movimiento</param>
        /// <param name="observaciones">Observaciones que se guardaran en el movimiento</param>
        public void CreateMovimientosStock(SKUEmpresa skuEmpresa, EntityID<TipoMovimientoStock> idTipoMovimientoStock, EntityID<DepositoUbicacion> idUbicacion, decimal cantidad, EntityID<Documento> idDocumento, DateTime fechaMovimiento, string observaciones)
        {
            // Arguments are validated before any query runs.
            if (idTipoMovimientoStock == null) throw new ArgumentNullException("idTipoMovimientoStock");
            if (idUbicacion == null) throw new ArgumentNullException("idUbicacion");
            if (skuEmpresa == null) throw new ArgumentNullException("skuEmpresa");

            // The movement's branch comes from the deposit of the location, not from the caller's
            // context. First throws if the location does not exist.
            long idSucursal = Context.EmptyDepositoUbicacionSet.Where(x => x.IDDepositoUbicacion == idUbicacion.ID).Select(x => x.Deposito.IDSucursal).First();

            // Cantidad is stored as double, so decimal digits beyond double precision are lost.
            // Whether stock enters or leaves is decided by the movement type, not by the sign of
            // the quantity.
            MovimientoStock mov = new MovimientoStock
            {
                Cantidad = (double)cantidad,
                IDDocumento = IDsHelper.GetIDOrNull(idDocumento),
                Fecha = fechaMovimiento,
                IDUbicacion = idUbicacion.ID,
                IDTipoMovimiento = idTipoMovimientoStock.ID,
                TipoMovimiento = Context.TipoMovimientoStockSet.Where(x => x.IDTipoMovimientoStock == idTipoMovimientoStock.ID).First(),
                SKUEmpresa = skuEmpresa,
                IDSKUEmpresa = skuEmpresa != null ? skuEmpresa.ID : 0,
                IDUsrResponsable = CallerUser.ID,
                Observaciones = observaciones,
                IDSucursal = idSucursal
            };

            CreateMovimientosStock(mov, true);
        }

        /// <summary>
        /// Registrar una operación entra/sale de stock (el tipo de operación debe indicar esto y escribirse en positivo).
        /// </summary>
        /// <param name="idSkuEmpresa">El SKUEmpresa el cual se está trabajando</param>
        /// <param name="idTipoMovimientoStock">Tipo de movimiento de stock por el cual se registra el movimiento</param>
        /// <param name="idUbicacion">ID de la ubicacion</param>
        /// <param name="cantidad">Cantidad discriminada por ubicacion</param>
        /// <param name="ordenEntregaParcial">OrdenEntregaParcial</param>
        /// <param name="fechaMovimiento">Fecha en la cual se realizó el movimiento</param>
        /// <param name="observaciones">Observaciones que se guardaran en el movimiento</param>
        public void CreateMovimientosStock(EntityID<SKUEmpresa> idSkuEmpresa, EntityID<TipoMovimientoStock> idTipoMovimientoStock, EntityID<DepositoUbicacion> idUbicacion, decimal cantidad, OrdenEntregaParcial ordenEntregaParcial, DateTime fechaMovimiento, string observaciones, bool setEntregaReference = true)
        {
            if (idSkuEmpresa == null) throw new ArgumentNullException("idSkuEmpresa");

            // Like the Documento overload, a missing SKU loads as null and is passed on as such.
            SKUEmpresa skuEmpresa = Context.SKUEmpresaSet.SingleOrDefault(x => x.IDSKUEmpresa == idSkuEmpresa.ID);

            CreateMovimientosStock(skuEmpresa, idTipoMovimientoStock, idUbicacion, cantidad, ordenEntregaParcial, fechaMovimiento, observaciones, setEntregaReference, false);
        }
    }
}
