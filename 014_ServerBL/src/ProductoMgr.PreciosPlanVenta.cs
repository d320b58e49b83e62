/*
 * Converts data between the product, price and daily sales plan entities and the edit and import
 * structures, through the shared Context. DeleteTalleriaProducto and SaveEdicionPrecios register
 * deletions, inserts and updates with Context.ApplyChanges and never call a save, so the caller
 * has to commit. GetPlanesVentaByFilter and SavePlanVentaDiaria are inverses: the first turns
 * category value IDs into codes and values, the second turns codes back into IDs. Both use
 * PlanVentaDiariaConfig, keyed by slot order 1 to 9, to map each slot to a product category, and
 * both preload their lookup tables before looping.
 */
#region + Using Directives

using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;
using System.Runtime.CompilerServices;
using MileLio.Common.BL.Model;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Utils;
using MileLio.Entities;
using MileLio.Server.BL.ParamObjects;
using System.Data;
using System.Data.Common;
using MileLio.Common.BL;
using MileLio.Commons.Interfaces;
using System.Xml.XPath;
using MileLio.Common.BL.ParamObjects;

#endregion

namespace MileLio.Server.BL
{
    //*****************************************************************************************************************
    internal partial class ProductoMgr : ServerBLManager
    {
        //*************************************************************************************************************
        #region + Métodos API

        //..........................................................................
        internal void DeleteTalleriaProducto(TalleriaProducto e) 
        {
            // A sizing still referenced through IDTalleria by any product cannot be deleted; Any
            // stops at the first match instead of counting.
            if (Context.EmptyProductoSet.Where(x => x.IDTalleria == e.ID).Any()) 
                throw new BusinessException(
                    ResourceHelper.GetExceptionMsg("CannotDeleteTalleriaWithProducto"),
                    ExceptionType.BUSINESS);

            // MarkAsDeleted only sets the entity state, and ApplyChanges registers that state in
            // the context; nothing is persisted here.
            e.MarkAsDeleted();
            Context.ApplyChanges(e);
        }

        //..........................................................................
        internal void SaveEdicionPrecios(List<SKUPrecioEdit> changes) 
        {
            // Construyo la lista de ids de los precios editados para traer de una sola vez los que ya están en DB
            var preciosEditedIDs = 
                changes.Where(x => x.IDPrecioSKU > 0 && !x.EsHeredado).Select(x => x.IDPrecioSKU).ToList();
            // A single query loads every existing, non-inherited price being edited, instead of
            // one query per row. New and inherited rows are left out because they never update an
            // existing row.
            var preciosEditedDB = 
                Context.EmptyPrecioSKUSet.Where(x => preciosEditedIDs.Contains(x.IDPrecioSKU)).ToList();

            // Each change falls into one of three cases. IDPrecioSKU <= 0 creates a price. An
            // inherited price with an ID also creates a price, because the user overrode it for
            // this list. Any other row updates the preloaded DB row. For example, {ID 15,
            // EsHeredado true} produces a new PrecioSKU, while {ID 15, EsHeredado false} changes
            // row 15.
            foreach (var precio in changes) 
            {
                // Si es un precio nuevo, es porque estoy agregando un precio nuevo a la lista de precios del SKU.
                if (precio.IDPrecioSKU <= 0) 
                {
                    // Only the list, the SKU and the price are set; the ID is left for the store
                    // to assign.
                    var pSkuEmp = new PrecioSKU 
                    {
                        IDListaPrecio = precio.IDListaPrecio, 
                        IDSKUEmpresa = precio.IDSKUEmpresa, 
                        Precio = precio.Precio
                    };
                    Context.ApplyChanges(pSkuEmp);
                }
                else
                {
                    // Si es un precio heredado, es porque el usuario lo sobreescribió a mano.
                    if (precio.EsHeredado) 
                    {
                        // The inherited row's IDPrecioSKU is not copied, so that row is left as it
                        // is and a separate price is built for this list and SKU.
                        var pSkuEmp = new PrecioSKU 
                        {
                            IDListaPrecio = precio.IDListaPrecio,
                            IDSKUEmpresa = precio.IDSKUEmpresa,
                            Precio = precio.Precio
                        };
                        Context.ApplyChanges(pSkuEmp);
                    }
                    else 
                    {
                        // If the edited ID is no longer in the database, FirstOrDefault returns
                        // null and the change is silently skipped.
                        var precioSkuEmp = 
                            preciosEditedDB.Where(x => x.IDPrecioSKU == precio.IDPrecioSKU).FirstOrDefault();
                        if (precioSkuEmp != null) 
                        {
                            precioSkuEmp.Precio = precio.Precio;
                            Context.ApplyChanges(precioSkuEmp);
                        }
                    }
                }
            }
        }

        //..........................................................................
        internal List<ListaPrecio> GetListasPreciosForProductoEdit() 
        {
            // When Empresa is set, only that company's lists are returned, otherwise lists from
            // every company. In both cases the lists must be of the COMUN type and belong to an
            // active season.
            return 
                Empresa != null 
                    ? Context.ListaPrecioSet.Where(
                        x => x.IDEmpresa == Empresa.ID 
                            && x.tTipoPrecios == (int)TipoPreciosLista.COMUN 
                            && x.Temporada.Activo)
                        .ToList()
                    : Context.ListaPrecioSet.Where(
                        x => x.tTipoPrecios == (int)TipoPreciosLista.COMUN 
                            && x.Temporada.Activo)
                        .ToList();
        }

        //..........................................................................

        /// <summary>
        /// Retorna la lista de ImportPlanDiarioSelectionData para el rango de fechas y la sucursal indicados
        /// </summary>
        internal List<ImportPlanDiarioSelectionData> GetPlanesVentaByFilter(DateTime fechaDesde,
                                                                            DateTime fechaHasta,
                                                                            EntityID<Sucursal> idSucursal) 
        {
            // Both ends of the range are inclusive, and the full DateTime is compared, so the time
            // part of fechaHasta can exclude plans later on that same day.
            var qPlanes = Context.EmptyPlanVentaDiariaSet.Where(x => x.FECHA >= fechaDesde && x.FECHA <= fechaHasta);
            // A null idSucursal means every branch.
            if (idSucursal != null) 
            {
                qPlanes = qPlanes.Where(x => x.IDSucursal == idSucursal.ID);
            }
            var planes = qPlanes.ToList();
            // Sized to the plan count because exactly one line is produced per plan.
            var result = new List<ImportPlanDiarioSelectionData>(planes.Count);

            // Obtengo las configuraciones para poder procesar el Plan Diario
            var config = Context.PlanVentaDiariaConfigSet.ToDictionary(x => x.Orden);

            // Diccionario para acceder rápidamente a los códigos
            var sucursales = Context.EmptySucursalSet.ToDictionary(x => x.ID);

            // Lista de todas las categorías de producto
            var categorias = Context.EmptyCategoriaProductoSet.ToList();

            // Carga un diccionario con los valores de cada categoría de producto
            Dictionary<long, IGrouping<long, ValorCategoria>> cache = 
                Context.EmptyValorCategoriaSet.GroupBy(x => x.IDCategoria).ToDictionary(x => x.Key);

            // Any exception thrown inside the loop propagates, and the partially filled result is
            // discarded with it.
            foreach (var p in planes) 
            {
                // Linea de importación
                var impPlanLine = new ImportPlanDiarioSelectionData();
                result.Add(impPlanLine);

                // Fecha del Plan
                impPlanLine.Fecha = p.FECHA;

                // Ganancia Total y Venta
                impPlanLine.Ganancia = p.GANANCIA;
                impPlanLine.VentaIvaIncl = p.VentaIVAInc;

                // Sucursal
                try {
                    // The dictionary indexer throws when the branch is missing. The catch turns
                    // that, or any other failure, into EntityNotFoundException for Sucursal with
                    // the plan's IDSucursal.
                    impPlanLine.CodigoSucursal = sucursales[p.IDSucursal].Codigo;
                    impPlanLine.NombreSucursal = sucursales[p.IDSucursal].Nombre;
                }
                catch {
                    throw new EntityNotFoundException(typeof(Sucursal), p.IDSucursal);
                }

                // Itero por cada categoría para setear los nombres y códigos
                for (int orden = 1; orden <= 9; ++orden) {
                    // Slots 1 to 9 each hold an optional category value; a null ID means the slot
                    // is unused and is skipped.
                    var idValCategoria = p.GetIDValorCategoriaPorOrden(orden);
                    if (idValCategoria != null) 
                    {
                        // Verifico que la configuración del orden exista
                        PlanVentaDiariaConfig cfg = null;
                        // A used slot with no configuration for its order is a technical error,
                        // not a business one.
                        if (!config.TryGetValue(orden, out cfg)) {
                            throw new BusinessException(
                                StringUtils.FormatString("No se encontró la Configuración del Plan Diario para el orden {0}", orden),
                                ExceptionType.TECHNICAL);
                        }

                        // Busco el valor (está en el cache)
                        var lValCategorias = cache[cfg.IDCategoriaProducto];
                        // The cache indexer throws KeyNotFoundException if the configured category
                        // has no values at all. Otherwise, the value is searched only among that
                        // category's values.
                        var valCat = lValCategorias.Where(x => x.ID == idValCategoria).FirstOrDefault();
                        if (valCat == null) {
                            throw new BusinessException(
                                StringUtils.FormatString("No se encontró el IDValorCategoria {0} en la categoría {1}", idValCategoria, cache[cfg.IDCategoriaProducto].First().Categoria),
                                ExceptionType.TECHNICAL);
                        }

                        // Seteo las propiedades de la linea
                        impPlanLine.SetCodCategoriaPorOrden(orden, valCat.Codigo);
                        // Both code and value are copied; SavePlanVentaDiaria reads back only the
                        // code.
                        impPlanLine.SetValCategoriaPorOrden(orden, valCat.Valor);
                    }
                }
            }
            // Lines follow the order in which the query returned the plans.
            return result;
        }

        //..........................................................................
        internal void SavePlanVentaDiaria(List<ImportPlanDiarioSelectionData> importLines) 
        {
            // The same preloading as the read side, except that branches are keyed by Codigo
            // because import lines carry codes. Two branches with the same code would make
            // ToDictionary throw.
            var config = Context.PlanVentaDiariaConfigSet.ToDictionary(x => x.Orden);
            var sucursales = Context.EmptySucursalSet.ToDictionary(x => x.Codigo);
            var categorias = Context.EmptyCategoriaProductoSet.ToList();
            var cache = 
                Context.EmptyValorCategoriaSet.GroupBy(x => x.IDCategoria)
                    .ToDictionary(x => x.Key);
            // Every import line builds a new PlanVentaDiaria; no existing plan for the same date
            // and branch is searched for.
            foreach (var line in importLines)
            {
                var plan = new PlanVentaDiaria{ 
                    VentaIVAInc = line.VentaIvaIncl,
                    GANANCIA = line.Ganancia,
                    FECHA = line.Fecha
                };

                // Datos de Sucursal
                Sucursal suc = null;
                // The default dictionary comparer is used, so the branch code must match exactly,
                // including case.
                if (!sucursales.TryGetValue(line.CodigoSucursal, out suc)) {
                    throw new BusinessException(
                        StringUtils.FormatString("No se encontró la Sucursal con código {0}", line.CodigoSucursal), 
                        ExceptionType.TECHNICAL);
                }
                plan.IDSucursal = suc.ID;

                // Categorias
                for (int orden = 1; orden <= 9; ++orden) {
                    // A null, empty or whitespace code leaves the slot empty.
                    var codCat = line.GetCodCategoria(orden);
                    if (!StringUtils.IsNullOrWhiteSpace(codCat)) {
                        // Verifico que la configuración del orden exista
                        PlanVentaDiariaConfig cfg = null;
                        if (!config.TryGetValue(orden, out cfg)) {
                            throw new BusinessException(
                                StringUtils.FormatString(
                                    "No se encontró la Configuración del Plan Diario para el orden {0}", orden), 
                                ExceptionType.TECHNICAL);
                        }
                        // Busco el valor (está en el cache)
                        var lValCategorias = cache[cfg.IDCategoriaProducto];
                        // The slot's order gives the category and the code gives the value. For
                        // example, code "A1" in slot 3 uses the config for order 3, finds the
                        // value with Codigo "A1" in that category, and stores its IDValorCategoria
                        // in slot 3.
                        var valCat = lValCategorias.Where(x => x.Codigo == codCat).FirstOrDefault();
                        if (valCat == null) {
                            throw new BusinessException(
                                StringUtils.FormatString(
                                    "No se encontró el código {0} en la categoría {1}", codCat, cache[cfg.IDCategoriaProducto].First().Categoria), 
                                ExceptionType.TECHNICAL);
                        }
                        // Seteo las propiedades de la entidad
                        plan.SetIDValorCategoriaPorOrden(orden, valCat.IDValorCategoria);
                    }

                    // Aplico los cambios
                    Context.ApplyChanges(plan);
                }
            }
        }
        #endregion
        //*************************************************************************************************************
    }
}
