using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Properties;
using MileLio.Commons.Utils;
using MileLio.Common.BL;
using MileLio.Common.BL.Utils;
using MileLio.Entities;
using MileLio.Server.BL.Model.ReportsDTO;
using MileLio.Common.BL.ParamObjects;
using MileLio.Server.BL.ParamObjects;

namespace MileLio.Server.BL
{
    public partial class ServerFacade : CommonFacade
    {
        #region Seguridad

        public override void SaveEmpleado(Empleado e, EntityID<Sucursal> idSucursal = null)
        {
            try
            {
                using (var dao = this.CreateNewContext())
                {
                    new SeguridadMgr(dao, this.CallerUser, this.Empresa, this.Sucursal)
                        .SaveEmpleado(e, idSucursal);

                    // AcceptChanges runs only after SaveChanges succeeds. On failure the entity
                    // keeps its pending changes.
                    dao.SaveChanges();
                    e.AcceptChanges();
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex, e);
            }
        }     

        /// <summary>
        /// Solo se agregan / modifican los empleados. No hay baja en ninguna forma aca, por el historial
        /// </summary>
        /// <param name="l"></param>
        public void SaveEmpleadoList(List<Empleado> l)
        {
            try
            {
                using (MileLioEntities ctx = this.CreateNewContext())
                {
                    // Every employee goes through a manager bound to the same context. The single
                    // SaveChanges below commits all of them together or none.
                    l.ForEach(e => new SeguridadMgr(ctx, this.CallerUser, this.Empresa, this.Sucursal)
                                        .SaveEmpleado(e, null)
                    );
                    ctx.SaveChanges();

                    // Tracking state is reset for the whole list only after the shared save
                    // succeeded.
                    l.ForEach(x => x.AcceptChanges());
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Guarda o modifica lista de cambios de tipo de Empleado
        /// </summary>
        /// <param name="cte"></param>
        public void SaveCambioTipoEmpleado(List<CambioTipoEmpleado> cte)
        {
            try
            {
                using (MileLioEntities ctx = this.CreateNewContext())
                {
                    // All changes share one context and are committed by one SaveChanges.
                    cte.ForEach(x => new SeguridadMgr(ctx, this.CallerUser, this.Empresa, this.Sucursal)
                        .SaveCambioTipoEmpleado(x, true)
                    );

                    ctx.SaveChanges();
                    // AcceptChanges runs only after the shared save succeeded.
                    cte.ForEach(x => x.AcceptChanges());
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        public List<CambioTipoEmpleadoSelectionData> GetCambiosTipoEmpleado()
        {
            try
            {
                using (MileLioEntities ctx = this.CreateNewContext())
                {
                    return new SeguridadMgr(ctx, this.CallerUser, this.Empresa, this.Sucursal)
                                .GetCambiosTipoEmpleado();
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        public void DeleteCambioTipoEmpleado(long id)
        {
            try
            {
                using (MileLioEntities dao = this.CreateNewContext())
                {
                    new SeguridadMgr(dao, this.CallerUser, this.Empresa, this.Sucursal)
                        .DeleteCambioTipoEmpleado(id);
                    // The deletion is applied to the database only by this SaveChanges.
                    dao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex, typeof(Producto).Name);
            }
        }

        #endregion

        #region Administración

        public void SaveProducto(Producto producto, List<SKUPrecioEdit> precios = null,
            bool esSaldo = false, decimal? costoSKUsAdded = null)
        {
            try
            {
                using (MileLioEntities dao = this.CreateNewContext())
                {
                    new ProductoMgr(dao, this.CallerUser, this.Empresa, this.Sucursal)
                        .SaveProducto(producto, precios, esSaldo, costoSKUsAdded);

                    dao.SaveChanges();
                    // Skipped when SaveChanges throws, including the swallowed case below. In that
                    // case producto keeps its pending tracking state.
                    producto.AcceptChanges();
                }
            }
            catch (Exception ex)
            {
                //msg especial si fue commit para wcf por tema del problema con el vidrio para det 2423, sino se desmadra todo.
                string WCF823TxtEN = "The changes to the database were committed successfully, but an error occurred while updating the object context";
                string WCF823TxtES = "Se realizaron los cambios en la base de datos correctamente, pero se produjo un error al actualizar el contexto del objeto";
                string WCF823TxtES_2 = "Se confirmaron correctamente los cambios en la base de datos, pero se produjo un error al actualizar el contexto del objeto";
                // Swallows the error only when the exception or its direct inner exception carries
                // the "committed, but the object context failed to update" text. Three wordings
                // are checked: English and two Spanish. Deeper nested exceptions are not
                // inspected. Because this is a plain text match, a message in any other language
                // is rethrown. When swallowed, the method returns normally because the data is
                // already in the database.
                if ((!ex.Message.Contains(WCF823TxtEN)) && (!ex.Message.Contains(WCF823TxtES)) && (!ex.Message.Contains(WCF823TxtES_2))
                    && ((ex.InnerException == null) || (!ex.InnerException.Message.Contains(WCF823TxtEN)))
                    && ((ex.InnerException == null) || (!ex.InnerException.Message.Contains(WCF823TxtES)))
                    && ((ex.InnerException == null) || (!ex.InnerException.Message.Contains(WCF823TxtES_2))))
                {
                    // Every other failure is translated and rethrown with the product attached.
                    throw BLExceptionHandler.HandleException(ex, producto);
                }
            }
        }

        /// <summary> Hay que saber de antemano que no se produce un SolapamientoPeriodoException </summary>
        public void DeleteSKU(EntityID<SKU> sku)
        {
            try
            {
                using (MileLioEntities dao = this.CreateNewContext())
                {
                    new ProductoMgr(dao, this.CallerUser, this.Empresa, this.Sucursal).DeleteSKU(sku);                   
                    // The SKU deletion is applied to the database only by this SaveChanges.
                    dao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }
       
        /// <summary>
        /// UC020 - Modificar código SKU. Upsert. Hay que saber de antemano que no se produce un SolapamientoPeriodoException
        /// </summary>
        public void CambiarCodigoInternoProducto(EntityID<Producto> productoID, string nuevoCodigo)
        {
            try
            {
                using (MileLioEntities dao = this.CreateNewContext())
                {
                    new ProductoMgr(dao, this.CallerUser, this.Empresa, this.Sucursal)
                        .CambiarCodigoInternoProducto(productoID, nuevoCodigo);
                    
                    dao.SaveChanges();
                    //ACA no puede ser AcceptChanges porque salta un error de que hay registros que no se pueden cambiar. Al menos cuando el prod se crea con un código autogenerado.
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// UC020 - Modificar UG SKU. Upsert. Hay que saber de antemano que no se produce un SolapamientoPeriodoException
        /// </summary>
        public void CambiarUGProducto(EntityID<Producto> productoID, EntityID<UnidadGestion> nuevaUG)
        {
            try
            {
                using (MileLioEntities dao = this.CreateNewContext())
                {
                    new ProductoMgr(dao, this.CallerUser, this.Empresa, this.Sucursal)
                        .CambiarUGProducto(productoID, nuevaUG);

                    // The change is applied to the database only by this SaveChanges.
                    dao.SaveChanges();                   
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        public Tuple<int, int> AsignarProductosAEmpresa(
            List<ProductoSelectionData> productosAsignados, List<ProductoSelectionData> productosDesAsignados,
            EntityID<Empresa> emp, EntityID<Impuesto> imp, bool agregarCodigosEmpresas)
        {
            try
            {
                using (MileLioEntities dao = this.CreateNewContext())
                {
                    Tuple<int, int> res = new ProductoMgr(dao, this.CallerUser, this.Empresa, this.Sucursal)
                        .AsignarProductosAEmpresa(productosAsignados, productosDesAsignados, emp, imp, agregarCodigosEmpresas);

                    // The result tuple is returned only after the assignments have been saved.
                    dao.SaveChanges();

                    return res;
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary> Hay que saber de antemano que no se produce un SolapamientoPeriodoException </summary>
        public void DeleteProducto(EntityID<Producto> id)
        {
            try
            {
                using (MileLioEntities dao = this.CreateNewContext())
                {
                    new ProductoMgr(dao, this.CallerUser, this.Empresa, this.Sucursal).DeleteProducto(id);
                    // The product deletion is applied to the database only by this SaveChanges.
                    dao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex, typeof(Producto).Name);
            }
        }

        /// <summary>
        /// Obtiene los SKUs de una empresa de un producto. Opcionalmente devuelve solo aquellos de la empresa loggeada
        /// </summary>
        public List<SKUEmpresa> GetSKUsEmpresaProducto(Producto producto, bool onlyFromLoggedEmpresa)
        {
            try
            {
                using (MileLioEntities dao = this.CreateNewContext())
                {
                    return new ProductoMgr(dao, this.CallerUser, this.Empresa, this.Sucursal)
                        .GetSKUsEmpresaProducto(producto, onlyFromLoggedEmpresa);
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// UC019 - Generar Código. Versión local. Hay que saber de antemano que no se produce un SolapamientoPeriodoException.
        /// Hago todos los includes para que no haya problemas si hay nuevos SKUs y están nulos los cargados en el contexto
        /// </summary>
        public new string GenerateCodigoInternoSKU(SKU sku, EntityID<Calidad> idCalidad, QueryHelper qHelper = null)
        {
            // Uses the caller's context when a QueryHelper is given. The finally block disposes it
            // only when it was created here.
            MileLioEntities dao = this.GetContext(qHelper);
            try
            {
                Producto prod = sku.Producto;

                // When the SKU arrives without its product, the product is loaded with its
                // category values. First throws if no product has sku.IDProducto.
                if (prod == null)
                {
                    prod = dao.EmptyProductoSet
                        .Include(x => x.ValoresCategoria)
                        .Where(x => x.IDProducto == sku.IDProducto).First();
                }

                EntityID<Temporada> idTemporada =
                    IDsHelper.GetReferenceEntityID<SKU, Temporada>(sku, x => x.Temporada);

                //Como puede venir null, o el ID solo cuando son valores por defecto, hay que traer siempre el producto
                if (idTemporada == null)
                {
                    idTemporada =
                    IDsHelper.GetReferenceEntityID<Producto, Temporada>(prod, x => x.Temporada);
                }

                //Tomo, de ser posible, los valores de categorias del producto y SKU de la variable para evitar los problemas
                //que genera el uso del context cuando no "engancha" los datos de una entidad como debiera
                TrackableCollection<ValorCategoria> valoresCatProd = prod.ValoresCategoria;
                // An empty collection on a loaded product can't be told apart from an unloaded
                // one, so it is always re-queried. A product with no values in the database costs
                // one extra query.
                if (!valoresCatProd.Any())
                {
                    // FirstOrDefault yields null when the product row is not found. Null is passed
                    // on as a null list.
                    valoresCatProd = (from p in dao.EmptyProductoSet
                                      where p.IDProducto == prod.IDProducto
                                      select p.ValoresCategoria).FirstOrDefault();
                }

                TrackableCollection<ValorCategoria> valoresCatSKU = sku.Valores;
                // For a SKU with no row yet, this query finds nothing, so null is passed as the
                // SKU values.
                if (!valoresCatSKU.Any())
                {
                    valoresCatSKU = (from p in dao.EmptySKUSet
                                     where p.IDSKU == sku.IDSKU
                                     select p.Valores).FirstOrDefault();
                }


                //Uso el context porque puedo haber cambiado + en el talle, + las categorias del prod./sku que vienen en los parametros
                string toRes = new ProductoMgr(dao, this.CallerUser, this.Empresa, this.Sucursal)
                    .GenerateCodigoInternoSKU(IDsHelper.GetEntityID<Empresa>(this.Empresa), 
                                            IDsHelper.GetReferenceEntityID<SKU, Talle>(sku, x => x.Talle), 
                                            idCalidad,
                                            IDsHelper.GetReferenceEntityID<Producto, UnidadGestion>(prod, x => x.UnidadGestion),
                                            idTemporada,
                                            prod.CodigoInterno,
                                            valoresCatProd != null ? valoresCatProd.ToList() : null,
                                            valoresCatSKU != null ? valoresCatSKU.ToList() : null);
                // Nothing is saved here. The code is only computed.
                return toRes;
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                this.DisposeIfNeeded(qHelper, dao);
            }
        }

        
        /// <summary>
        /// UC019 - Generar Códigos para los SKUs seleccionados. Los datos se toman de su padre Producto. Hay que saber de antemano que no se produce un SolapamientoPeriodoException
        /// </summary>
        public Dictionary<SKU, string> GenerateCodigosInternosSKUs(List<SKU> skus, EntityID<Producto> p)
        {
            try
            {
                using (MileLioEntities dao = this.CreateNewContext())
                {
                    //Tomo los datos desde el context nuevo
                    Producto prod = dao.EmptyProductoSet
                        .Include(x => x.ValoresCategoria)
                        .Where(x => x.IDProducto == p.ID).FirstOrDefault();

                    // A missing product is reported as an exception rather than generating codes
                    // against null.
                    if (prod == null)
                        throw new ObjectNotFoundException();

                    return new ProductoMgr(dao, this.CallerUser, this.Empresa, this.Sucursal)
                        .GenerateCodigosInternosSKUs(skus, prod);
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary> Hay que saber de antemano que no se produce un SolapamientoPeriodoException </summary>
        public long GetProductoID(EntityID<ProductoEmpresa> idProductoEmpresa, QueryHelper qHelper = null)
        {
            MileLioEntities dao = this.GetContext(qHelper);
            try
            {
                // Uses the caller's context when given; it is disposed in finally only if created
                // here.
                return new ProductoMgr(dao, this.CallerUser, this.Empresa, this.Sucursal).GetProductoID(idProductoEmpresa);
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                this.DisposeIfNeeded(qHelper, dao);
            }
        }


        /// <summary> 
        /// Actualiza la entidad ProductoEmpresa en lo referido al manejo de saldo a nivel producto ó sku.
        /// </summary>
        public ProductoEmpresa UpdateProductoEmpresaSaldoNivelProducto(EntityID<ProductoEmpresa> producto, bool saldoNiveProducto)
        {
            try
            {
                using (MileLioEntities dao = this.CreateNewContext())
                {
                    ProductoEmpresa prod = new ProductoMgr(dao, this.CallerUser, this.Empresa, this.Sucursal)
                        .UpdateProductoEmpresaSaldoNivelProducto(producto, saldoNiveProducto);

                    // The entity is returned after the save, so the caller gets the persisted
                    // state.
                    dao.SaveChanges();
                    return prod;
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Creación del movimiento que representa un pasaje de manejo de nivel de stock, de producto a sku. Se asume viene con las UGs de la empresa setteadas.
        /// </summary>
        public void PasajeLiquidacionSaldo(List<ProductoEmpresaSelectionData> productos)
        {
            try
            {
                using (MileLioEntities dao = this.CreateNewContext())
                {
                    new ProductoMgr(dao, this.CallerUser, this.Empresa, this.Sucursal)
                        .PasajeLiquidacionSaldo(productos);

                    // All movements produced for the list are committed in this one SaveChanges.
                    dao.SaveChanges();                   
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Creación del movimiento que representa un pasaje de manejo de nivel de stock, de producto a sku. Se asume viene con las UGs de la empresa setteadas.
        /// </summary>
        public void PasajeLiquidacionSaldo(List<SKUEmpresaSelectionData> skus)
        {
            try
            {
                using (MileLioEntities dao = this.CreateNewContext())
                {
                    new ProductoMgr(dao, this.CallerUser, this.Empresa, this.Sucursal)
                        .PasajeLiquidacionSaldo(skus);

                    dao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        #endregion

        #region Temporadas

        /// <summary>
        /// Implementación del UC008 - AbmTemporadas, en su alta/modif
        /// </summary>        
        public void SaveTemporada(Temporada e)
        {
            try
            {
                using (MileLioEntities dao = this.CreateNewContext())
                {
                    // ApplyChanges covers both insert and update, depending on the entity's
                    // tracking state.
                    dao.ApplyChanges<Temporada>(e);

                    dao.SaveChanges();
                    // Tracking state is reset only after the save succeeds.
                    e.AcceptChanges();
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex, e);
            }
        }

        /// <summary>
        /// Hay que saber de antemano que no se produce un SolapamientoPeriodoException
        /// </summary>        
        public List<Temporada> GetAllTemporadasActivas(QueryHelper qHelper = null)
        {
            // Uses the caller's context when given; it is disposed in finally only if created
            // here.
            MileLioEntities dao = this.GetContext(qHelper);
            try
            {
                return
                    new ProductoMgr(dao, this.CallerUser, this.Empresa, this.Sucursal).GetAllTemporadasActivas();
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                this.DisposeIfNeeded(qHelper, dao);
            }
        }

        #endregion

        #region Stock

        /// <summary>
        /// Implementa UC012, pensado para movimientos hold, otro tipo de faltantes y sobrantes manuales.
        /// Dependiendo del signo, se toma del tipo de movimiento que llega por param. Se asume ya vienen todos los validos segun Permisos
        /// </summary>
        public void CreateMovimientosStock(Dictionary<long, double> movimientosARealizar, EntityID<TipoMovimientoStock> idTipoMovimientoStock,
            EntityID<DepositoUbicacion> idUubicacion, EntityID<Documento> idDocumento,
            DateTime fechaMovimiento, string observaciones)
        {
            try
            {
                // A null dictionary is a no-op. An empty one still opens a context and saves
                // nothing.
                if (movimientosARealizar == null)
                    return;               
                
                using (MileLioEntities dao = this.CreateNewContext())
                {
                    StockCommonMgr m = new StockCommonMgr(dao, this.CallerUser, this.Empresa, this.Sucursal);

                    // Each key is an IDSKUEmpresa and each value the quantity for it. The explicit
                    // double-to-decimal cast throws OverflowException for NaN, infinity or values
                    // outside the decimal range.
                    foreach (var skuEmpID in movimientosARealizar.Keys)
                    {
                        m.CreateMovimientosStock(new EntityID<SKUEmpresa>(skuEmpID),
                                idTipoMovimientoStock, 
                                idUubicacion, 
                                (decimal)movimientosARealizar[skuEmpID], 
                                idDocumento, 
                                fechaMovimiento, 
                                observaciones);
                    }

                    // All movements are committed together. Any failure inside the loop leaves
                    // nothing saved.
                    dao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }    
       
        /// <summary>
        /// Implementa UC07 - TransferenciaStockEntreUbicaciones. Cada movimiento es generado generando 2 movimientos en cada ubicación, partiendo de
        /// un tipo de movimiento Salida, y utilizando el mismo documento. Se asume ya vienen todos los validos segun epcs y permisos
        /// </summary>
        public void TransferirStockEntreUbicaciones(Dictionary<long, double> movimientosARealizar,
            EntityID<TipoMovimientoStock> idTipoMovimientoStock, EntityID<DepositoUbicacion> idUubicacionOrigen,
            EntityID<DepositoUbicacion> idUbicacionDestino, EntityID<Documento> idDocumento,
            DateTime fechaMovimiento, string observaciones)
        {
            try
            {
                // Returns before the argument checks, so null IDs go unreported when there is
                // nothing to move.
                if (movimientosARealizar == null)
                    return;

                if (idTipoMovimientoStock == null)
                    throw new ArgumentNullException("idTipoMovimientoStock");

                if (idUbicacionDestino == null)
                    throw new ArgumentNullException("idUbicacionDestino");

                if (idUubicacionOrigen == null)
                    throw new ArgumentNullException("idUbicacionOrigen");

                // Compares IDs only. Moving stock onto the same location is rejected before any
                // query runs.
                if (idUbicacionDestino.ID == idUubicacionOrigen.ID)
                    throw new BusinessException(ExceptionsMsgs.StockTransfer_SameUbicaciones, ExceptionType.Argument);

                using (MileLioEntities dao = this.CreateNewContext())
                {
                    StockCommonMgr m = new StockCommonMgr(dao, this.CallerUser, this.Empresa, this.Sucursal);

                    //Me aseguro que sea movimiento de Salida
                    var tmov =
                        dao.EmptyTipoMovimientoStockSet.Where(x => x.IDTipoMovimientoStock == idTipoMovimientoStock.ID).FirstOrDefault();

                    if (tmov == null)
                        throw new EntityNotFoundException(typeof(TipoMovimientoStock), idTipoMovimientoStock.ID);

                    // Only a movement type with Signo.Resta is accepted. The same outgoing type is
                    // reused for both sides of the transfer.
                    if (tmov.Signo != Signo.Resta)
                        throw new BusinessException(ExceptionsMsgs.StockTransfer_SameUbicaciones, ExceptionType.Argument);

                    foreach (var skuEmpID in movimientosARealizar.Keys)
                    {
                        // The origin gets the amount as given under the subtracting type.
                        m.CreateMovimientosStock(new EntityID<SKUEmpresa>(skuEmpID),
                                idTipoMovimientoStock,
                                idUubicacionOrigen,
                                (decimal)movimientosARealizar[skuEmpID],
                                idDocumento,
                                fechaMovimiento,
                                observaciones);

                        // The destination gets the negated amount under the same type and
                        // document. Example: 5 units produce a movement of 5 at the origin and -5
                        // at the destination, so the two cancel out in total.
                        m.CreateMovimientosStock(new EntityID<SKUEmpresa>(skuEmpID),
                                idTipoMovimientoStock,
                                idUbicacionDestino,
                                -(decimal)movimientosARealizar[skuEmpID],
                                idDocumento,
                                fechaMovimiento,
                                observaciones);
                    }

                    // Both sides of every transfer are committed in one SaveChanges, so a transfer
                    // never saves only its origin half.
                    dao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Confirmación de faltante o sobrante encontrado en postajuste. 
        /// movimientoConfirmado != null => la operación se concretó.
        /// </summary>
        public void ConfirmarFaltanteHold(EntityID<MovimientoStock> idMovimientoHold,
            EntityID<TipoMovimientoStock> idTipoMovimientoFalta, string observaciones)
        {
            try
            {
                using (MileLioEntities dao = this.CreateNewContext())
                {
                    new StockMgr(dao, this.CallerUser, this.Empresa, this.Sucursal).ConfirmarFaltanteHold(idMovimientoHold,
                        idTipoMovimientoFalta, observaciones);

                    // The confirmation built by StockMgr is applied to the database only by this
                    // SaveChanges.
                    dao.SaveChanges();       
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }        

        /// <summary>
        /// Confirmación de faltante o sobrante encontrado en postajuste. 
        /// movimientoRechazo == null => la negativa se concretó y el faltante se cancela.
        /// </summary>        
        public void RechazarFaltanteHold(EntityID<MovimientoStock> idMovimientoHold, string observaciones)
        {
            try
            {
                using (MileLioEntities dao = this.CreateNewContext())
                {
                    new StockMgr(dao, this.CallerUser, this.Empresa, this.Sucursal).RechazarFaltanteHold(idMovimientoHold, observaciones);

                    // The rejection is applied to the database only by this SaveChanges.
                    dao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        #endregion

        #region Reportes

        /// <summary>
        /// UC027: Reporte de Comisiones. Obtiene resumen de ventas. Entendiendo por "Anuladas" a aquellas ventas que que se anulan 
        /// total o parcialmente (unico caso tiene que ver con bajas en ARCA), y "Devoluciones" las devs y cambios.
        /// Las anuladas solo se toman en los últimos 90 días, ya que dado el caso la AFIP las da de baja en ese lapso tenido por referencia la fecha de hoy.
        /// </summary>  
        public List<RptResumenVentas> GetResumenVentas(DateTime fechaDesde, DateTime? fechaHasta, Moneda moneda) 
        {
            try
            {
                using (MileLioEntities dao = this.CreateNewContext())
                {
                    // The report is built and returned while the context is still open.
                    return new FacturacionCommonMgr(dao, this.CallerUser, this.Empresa, this.Sucursal)
                        .GetResumenVentas(fechaDesde, fechaHasta, moneda);
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Reporte de todas las interacciones sin auditar (se buscan movs de tipo hold sin desconfirmar)
        /// </summary>
        public List<MovimientoStockSelectionData> GetAllMovimientosHoldSinAuditar(DateTime? fechaDesde, DateTime? fechaHasta, 
                                                                                  EntityID<Deposito> idDeposito, EntityID<ProductoEmpresa> idProducto)
        {
            try
            {
                using (MileLioEntities dao = this.CreateNewContext())
                {
                    return new StockMgr(dao, this.CallerUser, this.Empresa, this.Sucursal)
                        .GetAllMovimientosHoldSinAuditar(fechaDesde, fechaHasta, idDeposito, idProducto);
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// UC035 - Reporte Ventas por Línea.
        /// </summary>
        public List<RptVentasPorAtributo> GetResumenVentasPorUnidadGestion(DateTime fechaDesde, EntityID<UnidadGestion> idUnidadGestionPadre, Moneda moneda)
        {
            try
            {
                using (MileLioEntities dao = this.CreateNewContext())
                {
                    return new FacturacionMgr(dao, this.CallerUser, this.Empresa, this.Sucursal)
                        .GetResumenVentasPorUnidadGestion(fechaDesde, idUnidadGestionPadre, moneda);
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        #endregion

        #region ConsolidadoStock

        /// <summary>
        /// UC022: Obtiene los SKUs de una empresa para la pantalla de consolidado.
        /// </summary>  
        public List<SKUEmpresaDisponible> GetSKUsEmpresaDisponible(ProductoFilterParam filter, EntityID<Sucursal> sucursal, 
                    DateTime? fechaDesde, DateTime fechaHasta, List<UnidadGestion> allUnidadesGestionFiltradas,
                    bool incluirCategoriasProductos, QueryHelper qHelper = null)
        {
            // Both managers below share this context. It is disposed in finally only if created
            // here.
            MileLioEntities dao = this.GetContext(qHelper);
            try
            {
                // The filtered SKU list is built first and then passed as the base for the
                // availability calculation on the same context.
                List<SKUEmpresaSelectionData> resBase = new ProductoCommonMgr(dao, this.CallerUser, this.Empresa, this.Sucursal)
                                                    .GetSKUsEmpresaByFilter(null, allUnidadesGestionFiltradas, 
                                                        incluirCategoriasProductos, 
                                                        false, filter, null);
                
                return new StockMgr(dao, this.CallerUser, this.Empresa, this.Sucursal).
                    GetSKUsEmpresaDisponible(resBase, sucursal, fechaDesde, fechaHasta);
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                this.DisposeIfNeeded(qHelper, dao);
            }
        }

        #endregion
    }
}
