using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Common.BL.Model;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Properties;
using MileLio.Commons.Utils;
using MileLio.Entities;

namespace MileLio.Common.BL
{
    /// <summary>
    /// Clase que encapsula todas las operaciones relacionadas con el Stock
    /// </summary>
    public partial class StockCommonMgr : BLManager
    {

        #region Consultas de Stock

        /// <param name="idSkuEmpresa">puede ser null si se especifica un idProductoEmpresa</param>
        /// <param name="idProductoEmpresa">puede ser null si se especifica un idSkuEmpresa</param>
        public List<InventarioSKUSelectionData> GetInventarioSKU(EntityID<SKUEmpresa> idSkuEmpresa, EntityID<ProductoEmpresa> idProductoEmpresa, EntityID<Deposito> idDeposito, DateTime desde)
        {
            // A null ID becomes -1, which disables that filter, so at least one ID is required.
            // idDeposito must not be null. Only inventories started strictly after desde are
            // returned.
            List<InventarioSKUSelectionData> ret;
            long idSKU, idPE;

            if (idSkuEmpresa == null && idProductoEmpresa == null)
                throw new ArgumentNullException("idSkuEmpresa o idProductoEmpresa");

            idSKU = EntityIDExtensions.GetIDOrMenos1IfNull(idSkuEmpresa);
            idPE = EntityIDExtensions.GetIDOrMenos1IfNull(idProductoEmpresa);

            var q = from l in Context.EmptyInventarioSKUSet
                    where
                    (idSKU == -1 || l.IDSKUempresa == idSKU) &&
                    (idPE == -1 || l.SKUEmpresa.IDProductoEmpresa == idPE) &&
                    l.Inventario.IDDeposito == idDeposito.ID &&
                    l.Inventario.FechaInicio > desde
                    select new InventarioSKUSelectionData
                    {
                        ID = l.IDInventarioSKU,
                        CantidadContada = l.CantidadContada,
                        CantidadTeorica = l.CantidadTeorica,
                        IDSKUEmpresa = l.IDSKUempresa,
                        Inventario = new InventarioSelectionData
                        {
                            ID = l.IDInventario,
                            FechaInicio = l.Inventario.FechaInicio,
                            FechaFin = l.Inventario.FechaFin,
                            NombreUsuario = l.Inventario.UsuarioResponsable.NombreUsuario
                        }
                    };

            ret = q.ToList();
            return ret;
        }

        /// <remarks>En este método no se verifica la integridad de las líneas de inventario (los InventarioSKUSelectionData) antes de persistirlas, estas deberían haber sido creadas en la aplicación delegando en InventarioSKUSelectionData.GetSectoresCantidadesForSave</remarks>
        public void SaveInventarioNoFinalizado(Inventario inventario, List<InventarioSKUSelectionData> lineas)
        {
            // Only one open inventory may exist per deposit. This is checked only when creating,
            // so re-saving an open inventory passes.
            string nomDep;

            //Verifico que no exista ningún inventario no-finalizado del depósito al que pertenece este
            if (inventario.IsNewEntity() && ExisteInventarioNoFinalizado(inventario.GetReferenceEntityID(x => x.Deposito)))
            {
                // The deposit name is read from the loaded reference, or queried by ID when the
                // reference is not loaded.
                nomDep = inventario.Deposito != null ? inventario.Deposito.Nombre : (from x in Context.EmptyDepositoSet where x.IDDeposito == inventario.IDDeposito select x.Nombre).FirstOrDefault();
                throw new BusinessException(StringUtils.FormatString(Messages.TomaInventario_InventarioNoFinalizadoParaDeposito, nomDep), Commons.Exceptions.ExceptionType.PreconditionFailed);
            }
            MergeInventarioWithLineasSelection(inventario, lineas);
            Context.ApplyChanges(inventario);
        }


        /// <remarks>En este método no se verifica la integridad de las líneas de inventario (los InventarioSKUSelectionData) antes de persistirlas, estas deberían haber sido creadas en la aplicación delegando en InventarioSKUSelectionData.GetSectoresCantidadesForSave</remarks>
        private void MergeInventarioWithLineasSelection(Inventario e, List<InventarioSKUSelectionData> lineas)
        {
            // Lines marked new are inserted. Existing lines are matched by ID, and Single throws
            // if an ID is not a row of this inventory. Stored rows whose ID is absent from lineas
            // are deleted. For a new inventory no rows are loaded, so nothing is deleted.
            List<InventarioSKUSelectionData> nuevos;
            List<InventarioSKUSelectionData> idem;
            List<InventarioSKU> oldSkus;
            List<InventarioSKU> deleted;

            oldSkus = new List<InventarioSKU>();
            if (!e.IsNewEntity())
                oldSkus = (from x in Context.EmptyInventarioSKUSet where x.IDInventario == e.IDInventario select x).ToList();

            nuevos = lineas.Where(x => x.IsNewEntity).ToList();
            idem = lineas.Where(x => !x.IsNewEntity).ToList();

            //Mergear Líneas al Inventario

            //Agregar nuevos
            foreach (InventarioSKUSelectionData item in nuevos)
            {
                InventarioSKU inv;
                inv = new InventarioSKU
                      {
                          CantidadContada = item.CantidadContada,
                          CantidadTeorica = item.CantidadTeorica,
                          CantidadesSectores = item.GetSectoresCantidadesForSave(),
                          IDSKUempresa = item.IDSKUEmpresa,
                          Inventario = e
                      };
                Context.ApplyChanges(inv);
            }

            //Actualizar los que ya estaban
            foreach (InventarioSKUSelectionData item in idem)
            {
                InventarioSKU inv;

                inv = oldSkus.Single(x => x.IDInventarioSKU == item.ID);
                // Tracking starts before the values are set so that they are recorded as
                // modifications.
                inv.StartTracking();
                inv.CantidadTeorica = item.CantidadTeorica;
                inv.CantidadContada = item.CantidadContada;
                inv.CantidadesSectores = item.GetSectoresCantidadesForSave();
                Context.ApplyChanges(inv);
            }

            deleted = oldSkus.Where(x => !lineas.Exists(y => x.IDInventarioSKU == y.ID)).ToList();

            //Sacar los que sobran:
            foreach (InventarioSKU item in deleted)
            {
                item.MarkAsDeleted();
                Context.ApplyChanges(item);
            }
        }

        public bool ExisteInventarioNoFinalizado(EntityID<Deposito> deposito)
        {
            if (deposito == null) throw new ArgumentNullException("deposito");
            // An inventory is open while FechaFin is null.
            return Context.EmptyInventarioSet.Any(x => x.IDDeposito == deposito.ID && x.FechaFin == null);
        }

        /// <summary>
        /// First throws if the system movement type with that code is missing.
        /// </summary>
        private TipoMovimientoStock GetTipoMovimientoAjusteDeStockInventario(bool positivo)
        {
            if (positivo)
                return Context.TipoMovimientoStockSet.Where(x => x.InternoSistema && x.Codigo.Equals("AJUSTE_INV_POS")).First();
            else
                return Context.TipoMovimientoStockSet.Where(x => x.InternoSistema && x.Codigo.Equals("AJUSTE_INV_NEG")).First();
        }

        /// <summary>
        /// Regulariza un inventario, generando los movimientos de stock necesarios para llevar las existencias del depósito a su valor correcto.
        /// Marca el inventario como finalizado y genera un Cierre de Stock para el depósito y la fecha de cierre a la fecha de inicio del inventario
        /// pasado como parámetro
        /// </summary>
        /// <remarks>El stock cierre sólo se realiza si el inventario no tenía filtros aplicados, sólo si se tomó inventario de todo el depósito</remarks>
        public void RegularizarInventario(EntityID<Inventario> inventarioID, List<InventarioSKUSelectionData> diferencias, string comentarios)
        {
            // Closes the inventory and creates one adjustment movement per differing line at the
            // deposit's default location. A stock closure is written only when the inventory had
            // no filters.
            Inventario e;
            StockCommonMgr stockMgr;
            TipoMovimientoStock tipoMovAumento, tipoMovDisminucion;
            List<MovimientoStock> stockMovs;

            if (inventarioID == null) throw new ArgumentNullException("inventarioID");


            e = Context.EmptyInventarioSet
                .Include(x => x.Deposito).Include(x => x.SKUs)
                .Where(x => x.IDInventario == inventarioID.ID).FirstOrDefault();

            if (e == null)
                throw new Commons.Exceptions.EntityNotFoundException(typeof(Inventario), inventarioID.ID);

            e.StartTracking();
            // The inventory is closed even when diferencias is null and no movements are created.
            e.FechaFin = DateTime.Now;
            Context.ApplyChanges(e);

            //Tengo que generar un movimiento de stock por cada diferencia
            stockMgr = new StockCommonMgr(Context, CallerUser, Empresa, Sucursal);

            if (diferencias != null)
            {
                tipoMovAumento = GetTipoMovimientoAjusteDeStockInventario(true);
                tipoMovDisminucion = GetTipoMovimientoAjusteDeStockInventario(false);

                stockMovs = new List<MovimientoStock>(diferencias.Count);
                foreach (InventarioSKUSelectionData inv in diferencias)
                {
                    TipoMovimientoStock tmov;
                    MovimientoStock ms;
                    //Soporto el caso en que cantidadContada==cantidadTeorica, pero sé que nunca va a pasar ya que la aplicación
                    //siempre termina llamando a este método si el usuario ignoró las advertencias de que no todos los campos están completos, aún cuando
                    //ninguna línea tenga diferencia entre la cantidad contada y teorica ya que todas habían estado completas al tomar el inventario.
                    if (inv.CantidadContada == inv.CantidadTeorica)
                        continue;

                    // For example, theoretical 10 and counted 13 gives 10 - 13 < 0, so an increase
                    // of 3. Theoretical 10 and counted 7 gives a decrease of 3.
                    tmov = inv.CantidadTeorica - inv.CantidadContada < 0 ? tipoMovAumento : tipoMovDisminucion;
                    ms = new MovimientoStock
                         {
                             //Si el stock cantidad cantada - cantidad teorica es positivo el movimiento será de aumento, si fuera negativo el movimiento será de disminución
                             Cantidad = Math.Abs(inv.CantidadTeorica - inv.CantidadContada),
                             Fecha = e.FechaInicio,
                             IDSKUEmpresa = inv.IDSKUEmpresa,
                             SKUEmpresa = null,
                             IDTipoMovimiento = tmov.ID,
                             TipoMovimiento = tmov,
                             IDUbicacion = e.Deposito.IDUbicacionDefault.Value,
                             Ubicacion = e.Deposito.UbicacionDefault,
                             IDSucursal = e.Deposito.IDSucursal,
                             Observaciones = comentarios,
                             IDUsrResponsable = CallerUser.ID
                         };
                    stockMovs.Add(ms);
                }

                // All adjustments are created in a single call.
                stockMgr.CreateMovimientosStock(stockMovs);
            }


            //Filtros vacíos = todos, sino, al cantidad faltante puede no aparecer en el inventario, y estaría mal meterle 0 en StockCierre
            if (e.Filtros.IsNullOrWhiteSpace())
            {
                StockCierre sc;
                StockCierreSKU sckStockCierreSKU;

                //Comentarios, Deposito, FechaCierre
                sc = new StockCierre
                     {
                         Comentarios = comentarios,
                         FechaCierre = e.FechaInicio,
                         IDDeposito = e.IDDeposito.Value
                     };
                Context.ApplyChanges(sc);

                // Closure quantities come from the stored counted amounts of every inventory line,
                // not from diferencias.
                foreach (InventarioSKU item in e.SKUs)
                {
                    sckStockCierreSKU = new StockCierreSKU
                                        {
                                            Cantidad = item.CantidadContada,
                                            FechaCierre = sc.FechaCierre,
                                            IDSKUEmpresa = item.IDSKUempresa,
                                            StockCierre = sc
                                        };

                    Context.ApplyChanges(sckStockCierreSKU);
                }
            }
        }

        public List<ConsultaStock> GetPendientesEntregaProductos(List<long> idsProductos)
        {
            // Pending deliveries are looked up only for the current branch.
            if (Sucursal == null)
                throw new ErrorDeProgramacionException("No se puede llamar al método GetPendientesEntregaProductos sin estar loguado a una Sucursal");
            return GetConsultaStockSKUsEmpresa(idsProductos, new List<long> { Sucursal.IDSucursal }, true);
        }

        #endregion
    }
}
