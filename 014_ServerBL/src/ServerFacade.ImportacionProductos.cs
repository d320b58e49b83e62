/*
 * Exposes server operations for promotions, stock limits, external-system code mappings, bulk
 * product and price imports, daily sales plans and several catalog lookups, each wrapping its work
 * in a try block that rethrows whatever BLExceptionHandler.HandleException returns. Methods taking
 * a QueryHelper get their context from GetContext and release it through DisposeIfNeeded in
 * finally, while the rest open a private context with CreateNewContext inside a using block. Most
 * work is handed to managers built from the same context plus the facade's CallerUser, Empresa and
 * Sucursal; the rest runs raw SQL or stored procedures. In the import flow, the copy methods stamp
 * every staged row with a process id, and the executor and log methods take that same id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Common.BL;
using MileLio.Entities;
using MileLio.Commons;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Exceptions;
using System.Data;
using System.Data.Objects.SqlClient;
using System.Data.Objects;
using MileLio.Commons.Utils;
using MileLio.Common.BL.Utils;
using MileLio.Entities.Utils;

namespace MileLio.Server.BL
{
    public partial class ServerFacade : CommonFacade
    {
        /// <summary>
        /// Keeps a promotion when its VigenciaHasta is null or not earlier than now, or when its
        /// PromocionesDesahbilita collection has any element, whatever its dates; VigenciaDesde is
        /// never checked, so promotions that have not started yet also pass. Example: a promotion
        /// that ended yesterday is dropped if its PromocionesDesahbilita is empty, but kept if it
        /// has one entry. Results are sorted by Nombre.
        /// </summary>
        public List<PromocionFinanciera> GetPromocionesFinancierasVigentesFuturoODeshabilitanAlgunaPromocionGrupo(QueryHelper qHelper)
        {
            // The context comes from the caller's QueryHelper, and the finally block gives it back
            // to DisposeIfNeeded whether the query succeeds or throws, so the helper decides the
            // context's lifetime.
            MileLioEntities ipEntities = GetContext(qHelper, null);
            try
            {
                // Read once so the whole filter compares against a single instant in local server
                // time.
                DateTime now = DateTime.Now;
                //Solo las VIGENTES O QUE ARRANCAN EN EL FUTURO O QUE DESACTIVAN ALGUNA PROMO EN GRUPO
                //Debería terminar en el futuro o hasta->null (estar siempre vigente)
                List<PromocionFinanciera> promosFinancieras = ipEntities.EmptyPromocionFinancieraSet.Where(
                         p=> (p.PromocionesDesahbilita.Any())||( p.VigenciaHasta == null ||  p.VigenciaHasta >= now))
                        .OrderBy(x => x.Nombre).ToList();
                
                return  promosFinancieras;
            }
            catch (Exception e)
            {
                // HandleException returns an exception object and this line throws it, so callers
                // never see the raw provider exception unless the handler hands it back.
                throw BLExceptionHandler.HandleException (e);
            }
            finally 
            {
                DisposeIfNeeded(qHelper, ipEntities);
            }
        }
        /// <summary>
        /// Obtiene la lista de límites de stock de la sucursal.
        /// </summary>
        /// <param name="sucursal">Sucursal de donde se quieren obtener los límites.</param>
        public List<StockSucursalLimite> GetAllLimitesStockSucursal(EntityID<Sucursal> sucursal, QueryHelper qHelper = null)
        {
            // Same QueryHelper-based lifetime as above; a null qHelper is accepted by the default
            // parameter value.
            MileLioEntities ipEntities = GetContext(qHelper, null);

            try
            {
                // The manager shares ipEntities, so its queries run in the context that
                // DisposeIfNeeded later handles.
                SucursalMgr sucursalMgr = new SucursalMgr(ipEntities, this.CallerUser, this.Empresa, this.Sucursal);

                return sucursalMgr.GetAllLimitesStockSucursal(sucursal);
            }
            catch (Exception e)
            {
                throw BLExceptionHandler.HandleException(e);
            }
            finally
            {
                DisposeIfNeeded(qHelper, ipEntities);
            }
        }

        #region SistemaExterno
        /// <summary>
        /// ApplyChanges pushes the self-tracking entity's recorded state into a fresh context, and
        /// SaveChanges persists it. AcceptChanges then resets the client-side tracking so the
        /// object reads as unchanged. It runs only after a successful save, so on failure the
        /// entity keeps its pending changes and can be sent again.
        /// </summary>
        public void SaveSistemaExterno(SistemaExterno sistemaExterno)
        {
            try
            {
                using (MileLioEntities ipEntities = CreateNewContext())
                {
                    ipEntities.ApplyChanges(sistemaExterno);
                    ipEntities.SaveChanges();

                    sistemaExterno.AcceptChanges();
                }
            }
            catch (Exception ex)
            {
                // The entity is passed along so the handler can relate the error to it.
                throw BLExceptionHandler.HandleException(ex, sistemaExterno);
            }
        }

        /// <summary>
        /// Deletions are attached first, then ConfiguracionMgr handles the inserts on the same
        /// context, and one SaveChanges commits both. A failure in either step leaves nothing
        /// half-written from this call. Empty lists are fine, but a null list throws in the foreach
        /// or the ForEach and goes through the handler.
        /// </summary>
        public void SaveMapeoCodigosSistemaList(List<MapeoCodigosSistema> insert, List<MapeoCodigosSistema> deleted)
        {
            try
            {
                using (MileLioEntities ipEntities = CreateNewContext())
                {
                    foreach (MapeoCodigosSistema mapeo in deleted)
                    {
                        // Marking before ApplyChanges makes the context see these entities as
                        // deletions rather than updates.
                        mapeo.MarkAsDeleted();
                        ipEntities.ApplyChanges(mapeo);
                    }

                    ConfiguracionMgr configMgr = new ConfiguracionMgr(ipEntities, this.CallerUser, this.Empresa, this.Sucursal);
                    configMgr.SaveMapeoCodigosSistemaList(insert);

                    ipEntities.SaveChanges();
                    // Only inserted items are reset to unchanged; the deleted list keeps its
                    // Deleted tracking state on the caller's side.
                    insert.ForEach(x => x.AcceptChanges());
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }
        #endregion

        #region  Load_Importar_Productos
        /// <summary>
        /// Returns the largest Process_ID found in either __Load_Productos_Entry or
        /// __Load_Productos_Log, or 0 when both tables are empty. Example: entry max 12 and log max
        /// 15 give 15. The __Update_precios_Productos_Entry table is not part of this query.
        /// </summary>
        public long GetImportProductosLastProcessID()
        {
            try
            {
                using (MileLioEntities ipEntities = CreateNewContext())
                {
                    // Each inner SELECT yields one MAX row; the outer MAX ignores NULLs, so it is
                    // NULL only when both tables have no rows.
                    string sql = @"SELECT MAX(PROCESS_ID) Process_ID  FROM 
                        (Select MAX(PROCESS_ID) Process_ID FROM __Load_Productos_Entry 
                        UNION 
                        Select MAX(Process_ID) Process_ID  FROM __Load_Productos_Log ) tab_a ";
                    
                    // The query yields exactly one row, so FirstOrDefault reads that value, which
                    // is null in the empty case handled next.
                    long? processID = ipEntities.ExecuteStoreQuery<long?>(sql).FirstOrDefault();
                    if (processID == null)
                      return 0;
                    else
                      return processID.Value;
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Builds an in-memory DataTable shaped like __Load_Productos_Entry, fills one row per
        /// ImportLines item, and writes them all with a single BulkCopy. Every row shares the same
        /// processID and rowDate. An empty list copies a table with no rows.
        /// </summary>
        public void ImportProductos_CopyToEntryTable(List<ImportProductoSelectionData> ImportLines, long processID)
        {
            try
            {
                // Taken once before the loop so all rows of one batch carry an identical ROW_DATE.
                DateTime rowDate = DateTime.Now;

                using (MileLioEntities ipEntities = CreateNewContext())
                {
                    // The always-false WHERE 1=2 returns no data but the full column schema, so
                    // NewRow produces rows with every column of the target table.
                    var table = ipEntities.ExecuteQuery("select * from __Load_Productos_Entry where 1=2");

                    foreach (ImportProductoSelectionData item in ImportLines)
                    {
                        DataRow irow = table.NewRow();

                        // Trim removes the trailing tabs and spaces, so the key used is the bare
                        // column name, e.g. "Process_ID". These assignments store values as they
                        // are, with no DBNull conversion.
                        irow["Process_ID\t\t\t\t".Trim()] = processID;
                        irow["ROW_DATE\t\t\t\t".Trim()] = rowDate;

                        irow["Codigo_Producto\t\t".Trim()] = item.SkuEmpresa.ProductoCodigo;
                        irow["Nombre\t\t\t\t\t".Trim()] = item.SkuEmpresa.Producto;
                        irow["Descripcion\t\t\t".Trim()] = item.DescripcionProducto;
                        irow["Descripcion_Abreviada\t".Trim()] = item.DescripcionAbreviada;

                        irow["Codigo_UNIDAD_GESTION\t".Trim()] = item.CodigoUnidadGestion;
                        irow["Codigo_TALLE\t\t\t".Trim()] = item.SkuEmpresa.TalleCodeAux;
                        irow["Codigo_CALIDAD\t\t\t".Trim()] = item.SkuEmpresa.CalidadCod;
                        irow["Codigo_TEMPORADA\t\t".Trim()] = item.CodigoTemporada;
                        irow["Codigo_PROVEEDOR\t\t".Trim()] = item.CodigoProveedor;
                        irow["Codigo_Interno_SKU\t\t".Trim()] = item.SkuEmpresa.CodigoInterno;
                        irow["CodigoBarras_Adic_SKU\t".Trim()] = item.SkuEmpresa.FirstCodigoBarrasAdicional;

                        irow["BLOQUEADO\t\t\t\t".Trim()] = item.Bloqueado;
                        irow["MOTIVO_BLOQUEO\t\t\t".Trim()] = item.RazonBloqueo;
                        irow["ES_SALDO\t\t\t\t".Trim()] = item.EsSaldo;
                        irow["ES_IMPORTADO\t\t\t".Trim()] = item.Importado;
                        irow["ES_TAG_ON\t\t\t\t".Trim()] = item.TagOn;
                        irow["COSTO_NIVEL_PRODUCTO\t".Trim()] = item.CostoANivelPorducto;
                        irow["SALDO_NIVEL_PRODUCTO   ".Trim()] = item.SaldoANivelProducto;

                        // A null nullable value boxes to a null reference, which ?? turns into
                        // DBNull.Value, the marker a DataRow uses for missing values. Example:
                        // PrecioLista1 null is stored as DBNull, while 120.5 is stored as 120.5.
                        irow["Precio_Lista_1\t\t\t".Trim()] = ((object)item.PrecioLista1) ?? DBNull.Value;
                        irow["Precio_Lista_2\t\t\t".Trim()] = ((object)item.PrecioLista2) ?? DBNull.Value;
                        irow["Precio_Lista_3\t\t\t".Trim()] = ((object)item.PrecioLista3) ?? DBNull.Value;
                        irow["Precio_Lista_4\t\t\t".Trim()] = ((object)item.PrecioLista4) ?? DBNull.Value;
                        irow["Precio_Lista_5\t\t\t".Trim()] = ((object)item.PrecioLista5) ?? DBNull.Value;
                        irow["Precio_Lista_6\t\t\t".Trim()] = ((object)item.PrecioLista6) ?? DBNull.Value;
                        irow["Precio_Costo\t\t\t".Trim()] = ((object)item.Costo) ?? DBNull.Value;
                        irow["CODIGO_IMPUESTO_IVA\t".Trim()] = item.CodigoImpuestoIva;
                        irow["TEMPORALIDAD\t\t\t".Trim()] = item.Temporalidad;
                        irow["Fecha_Inicio_Venta\t\t".Trim()] = ((object)item.SkuEmpresa.FechaInicioVenta) ?? DBNull.Value;

                        // Union merges product-level and SKU-level tuples and drops duplicates
                        // under the default equality comparer. Each category then fills three
                        // columns named after its IDCategoria: category 7 writes ID_CAT_7,
                        // COD_CAT_7 and NOM_CAT_7. A category with no such column in the table
                        // schema makes the DataRow indexer throw. If both sources have the same
                        // category with different tuples, the later one overwrites the earlier.
                        foreach (TuplaCategoriaValor tupla in item.SkuEmpresa.ValoresProdcutoTupla.Union(item.SkuEmpresa.ValoresSKUTupla))
                        {
                            irow["ID_CAT_" + tupla.IDCategoria] = (object)tupla.IDValor ?? DBNull.Value;
                            irow["COD_CAT_" + tupla.IDCategoria] = (object)tupla.Codigo ?? DBNull.Value;
                            irow["NOM_CAT_" + tupla.IDCategoria] = (object)tupla.Valor ?? DBNull.Value;
                        }

                        table.Rows.Add(irow);
                    }

                    // One bulk operation for the whole batch instead of per-row inserts through
                    // the entity context.
                    ipEntities.BulkCopy(table, "__Load_Productos_Entry");
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Same staging pattern as ImportProductos_CopyToEntryTable, but against
        /// __Update_precios_Productos_Entry. It fills only the product code, the quality code and
        /// the seven price columns, all rows sharing one processID and rowDate.
        /// </summary>
        public void UpdatePrecios_CopyToEntryTable(List<ImportProductoSelectionData> ImportLines, long processID)
        {
            try
            {
                DateTime rowDate = DateTime.Now;

                using (MileLioEntities ipEntities = CreateNewContext())
                {
                    // The schema-only query again gives an empty table with the target's columns.
                    var table = ipEntities.ExecuteQuery("select * from __Update_precios_Productos_Entry where 1=2");

                    foreach (ImportProductoSelectionData item in ImportLines)
                    {
                        DataRow irow = table.NewRow();

                        irow["Process_ID\t\t\t\t".Trim()] = processID;
                        irow["ROW_DATE\t\t\t\t".Trim()] = rowDate;

                        irow["Codigo_Producto\t\t".Trim()] = item.SkuEmpresa.ProductoCodigo;
                        irow["Codigo_CALIDAD\t\t\t".Trim()] = item.SkuEmpresa.CalidadCod;

                        // Missing prices go in as DBNull.Value, not as zero.
                        irow["Precio_Lista_1\t\t\t".Trim()] = ((object)item.PrecioLista1) ?? DBNull.Value;
                        irow["Precio_Lista_2\t\t\t".Trim()] = ((object)item.PrecioLista2) ?? DBNull.Value;
                        irow["Precio_Lista_3\t\t\t".Trim()] = ((object)item.PrecioLista3) ?? DBNull.Value;
                        irow["Precio_Lista_4\t\t\t".Trim()] = ((object)item.PrecioLista4) ?? DBNull.Value;
                        irow["Precio_Lista_5\t\t\t".Trim()] = ((object)item.PrecioLista5) ?? DBNull.Value;
                        irow["Precio_Lista_6\t\t\t".Trim()] = ((object)item.PrecioLista6) ?? DBNull.Value;
                        irow["Precio_Costo\t\t\t".Trim()] = ((object)item.Costo) ?? DBNull.Value;

                        table.Rows.Add(irow);
                    }

                    ipEntities.BulkCopy(table, "__Update_precios_Productos_Entry");
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Runs the LOAD_PRODUCTOS stored procedure once in a fresh context, with the process id,
        /// company, option flags, the code passed as COD_VAL_CAT_NO_ENCONTRADO and six optional
        /// price-list ids. Nothing is returned here. GetImportProductosLog reads
        /// __Load_Productos_Log rows for a process id afterwards.
        /// </summary>
        public void ImporProductosExcecute(
            long ProcessID,
            long idEmpresa,
            bool preciosIVAInc,
            bool bloquearSKUsInexistentes,
            bool aplicarActualizacion,
            string codCategoriaNoEncontrada,
            long? idListaPrecios1,
            long? idListaPrecios2,
            long? idListaPrecios3,
            long? idListaPrecios4,
            long? idListaPrecios5,
            long? idListaPrecios6)
        {
            try
            {
                using (MileLioEntities ipEntities = CreateNewContext())
                {
                    // The four arguments of each StoredProcedureParameter are name, value, DbType
                    // and a flag. The flag is true for BLOQUEAR_SKUS_INEXISTENTES and the six list
                    // ids, and false for the rest.
                    ipEntities.ExecuteStoreProcedure("LOAD_PRODUCTOS", 108000,

                        new StoredProcedureParameter("Process_ID", ProcessID, DbType.Int64, false),
                        new StoredProcedureParameter("ID_EMPRESA", idEmpresa, DbType.Int64, false),
                        new StoredProcedureParameter("PRECIOS_IVA_INC", preciosIVAInc, DbType.Boolean, false),
                        new StoredProcedureParameter("BLOQUEAR_SKUS_INEXISTENTES", bloquearSKUsInexistentes, DbType.Boolean, true),
                        new StoredProcedureParameter("APLICAR_ACTUALIZACION", aplicarActualizacion, DbType.Boolean, false),
                        new StoredProcedureParameter("COD_VAL_CAT_NO_ENCONTRADO", codCategoriaNoEncontrada, DbType.String, false),
                        new StoredProcedureParameter("ID_LISTA_PRECIOS_1", idListaPrecios1, DbType.Int64, true),
                        new StoredProcedureParameter("ID_LISTA_PRECIOS_2", idListaPrecios2, DbType.Int64, true),
                        new StoredProcedureParameter("ID_LISTA_PRECIOS_3", idListaPrecios3, DbType.Int64, true),
                        new StoredProcedureParameter("ID_LISTA_PRECIOS_4", idListaPrecios4, DbType.Int64, true),
                        new StoredProcedureParameter("ID_LISTA_PRECIOS_5", idListaPrecios5, DbType.Int64, true),
                        new StoredProcedureParameter("ID_LISTA_PRECIOS_6", idListaPrecios6, DbType.Int64, true));
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Same shape as ImporProductosExcecute, but calls UPDATE_PRECIOS. It has no SKU-blocking
        /// flag and no category code, and passes the same 108000 argument and the same six optional
        /// list ids.
        /// </summary>
        public void UpdatePreciosExcecute(
            long ProcessID,
            long idEmpresa,
            bool preciosIVAInc,
            bool aplicarActualizacion,
            long? idListaPrecios1,
            long? idListaPrecios2,
            long? idListaPrecios3,
            long? idListaPrecios4,
            long? idListaPrecios5,
            long? idListaPrecios6)
        {
            try
            {
                using (MileLioEntities ipEntities = CreateNewContext())
                {
                    ipEntities.ExecuteStoreProcedure("UPDATE_PRECIOS", 108000,

                        new StoredProcedureParameter("Process_ID", ProcessID, DbType.Int64, false),
                        new StoredProcedureParameter("ID_EMPRESA", idEmpresa, DbType.Int64, false),
                        new StoredProcedureParameter("PRECIOS_IVA_INC", preciosIVAInc, DbType.Boolean, false),
                        new StoredProcedureParameter("APLICAR_ACTUALIZACION", aplicarActualizacion, DbType.Boolean, false),
                        new StoredProcedureParameter("ID_LISTA_PRECIOS_1", idListaPrecios1, DbType.Int64, true),
                        new StoredProcedureParameter("ID_LISTA_PRECIOS_2", idListaPrecios2, DbType.Int64, true),
                        new StoredProcedureParameter("ID_LISTA_PRECIOS_3", idListaPrecios3, DbType.Int64, true),
                        new StoredProcedureParameter("ID_LISTA_PRECIOS_4", idListaPrecios4, DbType.Int64, true),
                        new StoredProcedureParameter("ID_LISTA_PRECIOS_5", idListaPrecios5, DbType.Int64, true),
                        new StoredProcedureParameter("ID_LISTA_PRECIOS_6", idListaPrecios6, DbType.Int64, true));
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Returns every __Load_Productos_Log row for the given process id, oldest Log_Date first.
        /// The id is formatted into the SQL text; as a long it can only produce digits and a sign.
        /// The DataTable is filled before the using block disposes the context, so it stays usable
        /// afterwards.
        /// </summary>
        public DataTable GetImportProductosLog(long ProcessID)
        {
            try
            {
                using (MileLioEntities ipEntities = CreateNewContext())
                {
                    return ipEntities.ExecuteQuery(String.Format("SELECT * FROM __Load_Productos_Log WHERE Process_ID = {0} order by Log_Date", ProcessID));
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }
        #endregion

        #region PlanVentaDiaria

        /// <summary>
        /// Returns all PlanVentaDiariaConfig rows ordered by Orden, under the QueryHelper-based
        /// context lifetime.
        /// </summary>
        public List<PlanVentaDiariaConfig> GetPlanVentaDiarioConfig(MileLio.Common.BL.Utils.QueryHelper qHelper = null)
        {
            MileLioEntities ipEntities = GetContext(qHelper, null);
            // Assigned only inside try; the catch always throws, so the method never returns an
            // unassigned value.
            List<PlanVentaDiariaConfig> ret;
            try
            {
                ret = ipEntities.PlanVentaDiariaConfigSet.OrderBy(x => x.Orden).ToList();
                return ret;
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
            finally 
            {
                 DisposeIfNeeded(qHelper, ipEntities);
            }
        }

        /// <summary>
        /// Opens its own context, so the manager's result must not depend on lazy loading after the
        /// using block ends.
        /// </summary>
        public List<ImportPlanDiarioSelectionData> GetPlanesVentaByFilter(DateTime fechaDesde, DateTime fechaHasta, EntityID<Sucursal> idSucursal)
        {
            try
            {
                using (MileLioEntities ipEntities = CreateNewContext())
                {
                    ProductoMgr mgr = new ProductoMgr(ipEntities, this.CallerUser, this.Empresa, this.Sucursal);

                    return mgr.GetPlanesVentaByFilter(fechaDesde, fechaHasta, idSucursal);
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }
        /// <summary>
        /// The manager only stages changes in the context; the single SaveChanges afterwards
        /// persists them. If the manager throws, nothing from this call is saved.
        /// </summary>
        public void SavePlanVentaDiaria(List<ImportPlanDiarioSelectionData> importLines)
        {
            try
            {

                using (MileLioEntities ipEntities = CreateNewContext())
                {
                    ProductoMgr mgr = new ProductoMgr(ipEntities, this.CallerUser, this.Empresa, this.Sucursal);

                    mgr.SavePlanVentaDiaria(importLines);

                    ipEntities.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Deletes PLAN_VENTA_DIARIA rows with FECHA between the two dates, both ends included
        /// because BETWEEN is inclusive. It returns the affected row count reported by
        /// ExecuteStoreCommand. With a null idSucursal the branch filter is left out, so rows of
        /// every branch in the range are deleted.
        /// </summary>
        public int DeletePlanDiario(DateTime fechaDesde, DateTime fechaHasta, EntityID<Sucursal> idSucursal = null)
        {
            int ret = 0;
            try
            {

                using (MileLioEntities ipEntities = CreateNewContext())
                {
                    // The to_date mask 'DD-MM-YYYY' must match the dd-MM-yyyy strings produced
                    // below. Only the day part of each DateTime is sent, so any time of day is
                    // dropped.
                    string sql = "DELETE FROM PLAN_VENTA_DIARIA WHERE FECHA BETWEEN to_date('{0}','DD-MM-YYYY') AND to_date('{1}','DD-MM-YYYY') ";
                    // Appended before formatting, so the formatter still sees only the {0} and {1}
                    // placeholders. Example: branch ID 5 adds " AND ID_SUCURSAL = 5".
                    sql += idSucursal != null ? " AND ID_SUCURSAL = " + idSucursal.ID : "";
                    sql = StringUtils.FormatString(sql, fechaDesde.ToString("dd-MM-yyyy"), fechaHasta.ToString("dd-MM-yyyy"));

                    ret = ipEntities.ExecuteStoreCommand(sql);

                    // The delete already ran as a store command, so this SaveChanges has no
                    // tracked entity changes from it to write.
                    ipEntities.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
 
            return ret;

        }

        /// <summary>
        /// True when at least one price list has this list as its ListaBase. Any lets the query
        /// stop at the first match instead of loading the lists.
        /// </summary>
        public bool ExistsListasPreciosHeredanDe(EntityID<ListaPrecio> listaPrecio)
        {
            try
            {
                using (MileLioEntities ipEntities = CreateNewContext())
                {

                    return ipEntities.EmptyListaPrecioSet.Where(x => x.ListaBase.IDListaPrecio == listaPrecio.ID).Any();
 
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }
        #endregion


        /// <summary>
        /// The manager stages the deletion and SaveChanges commits it in the same fresh context. On
        /// error the entity goes to the handler along with the exception.
        /// </summary>
        public void DeleteTalleriaProducto(TalleriaProducto e)
        {
            try
            {
                using (MileLioEntities entities = CreateNewContext())
                {
                    ProductoMgr mgr = new ProductoMgr(entities, this.CallerUser, this.Empresa, this.Sucursal);

                    mgr.DeleteTalleriaProducto(e);

                    entities.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex, e);
            }
        }
        /// <summary>
        /// Delegates to the inherited RealDeleteEntity with no checks of its own.
        /// </summary>
        public void DeleteCuentaContable(CuentaContable e)
        {
            this.RealDeleteEntity(e);
        }

        public List<TipoMedioPago> GetAllTiposMedioPago(QueryHelper qHelper)
        {
            // Same GetContext and DisposeIfNeeded pairing as the other QueryHelper methods.
            MileLioEntities ipEntities = GetContext(qHelper, null);
            try
            {
                FacturacionCommonMgr facturacionCommonMgr = new FacturacionCommonMgr(ipEntities, this.CallerUser, this.Empresa, this.Sucursal);
                return facturacionCommonMgr.GetAllTiposMedioPago();
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                DisposeIfNeeded(qHelper, ipEntities);
            }
        }

        public List<Talle> GetAllTalles(bool includeInternalTalles, QueryHelper qHelper = null)
        {
            MileLioEntities ipEntities = GetContext(qHelper, null);

            try
            {
                // includeInternalTalles is passed through unchanged; the manager decides which
                // sizes it filters.
                ProductoCommonMgr productoCommonMgr = new ProductoCommonMgr(ipEntities, this.CallerUser, this.Empresa, this.Sucursal);

                return productoCommonMgr.GetAllTalles(includeInternalTalles);
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                DisposeIfNeeded(qHelper, ipEntities);
            }
        }

        /// <summary>
        /// Returns the manager's total as a double; the context is released through DisposeIfNeeded
        /// even when the lookup throws.
        /// </summary>
        public double GetStockTotalSKUEmpresa(EntityID<SKUEmpresa> idSKUEmpresa, QueryHelper qHelper)
        {
            MileLioEntities ipEntities = this.GetContext(qHelper, null);

            try
            {
                StockCommonMgr stockCommonMgr = new StockCommonMgr(ipEntities, this.CallerUser, this.Empresa, this.Sucursal);

                return stockCommonMgr.GetStockTotalSKUEmpresa(idSKUEmpresa);
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                this.DisposeIfNeeded(qHelper, ipEntities);
            }
        }

        /// <summary>
        /// Reads the RESET_EMPLEADOS_LIMIT configuration value. A null value gives null; otherwise
        /// the text is parsed as a short and widened to int?, so "15" gives 15. Text that is not a
        /// number, or lies outside the short range, makes short.Parse throw, and that error goes
        /// through the handler like any other.
        /// </summary>
        public int? GetDiaReseteoLimitesCompraEmpleados()
        {
            try
            {
                using (MileLioEntities ipEntities = CreateNewContext())
                {
                    string resetDay = ipEntities.GetConfigurationDBValue("RESET_EMPLEADOS_LIMIT");

                    if (resetDay == null) return null;

                    return short.Parse(resetDay);

                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }        
    }
}
