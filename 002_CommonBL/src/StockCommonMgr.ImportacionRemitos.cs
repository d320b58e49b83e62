/*
 * Turns a batch of incoming delivery-note data into new Remito entities, checking first that every
 * branch, warehouse and barcode it names exists in the context. ImportRemitos loads the referenced
 * Sucursal rows (with their Depositos), Deposito rows and CodigoBarra rows, and throws a
 * BusinessException on the first failed check. Only after all checks pass does it build one Remito
 * per input item, with its lines, and return the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Entities;
using MileLio.Commons.Utils;
using MileLio.Commons.Properties;
using System.Data.Objects;

using EntityFramework = System.Data.Entity;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Interfaces;

namespace MileLio.Common.BL
{
    public partial class StockCommonMgr : BLManager
    {
        #region Import Remitos

        /// <summary>
        /// Empty or null input returns an empty list. All validation runs before any Remito is
        /// built, so a failure means nothing is returned.
        /// </summary>
        internal List<Remito> ImportRemitos(List<RemitoSelectionData> remitosToImport, EstadoRemito estadoADejarRemitos, EntityID<TipoDocumento> tipoDocumento)
        {
            if (remitosToImport == null || !remitosToImport.Any())
                return new List<Remito>();

            // Merges origin codes with the non-blank destination codes and removes duplicates. For
            // example, origins A,B and destinations B,C give A,B,C.
            var codSucursalesAll = remitosToImport.Select(x => x.SucursalOrigen).Distinct().ToList();
            List<String> codSucursalesAllAUX = remitosToImport.Where(x => !x.SucursalDestino.IsNullOrWhiteSpace()).Select(x => x.SucursalDestino).Distinct().ToList();
            codSucursalesAll.AddRange(codSucursalesAllAUX);
            codSucursalesAll = codSucursalesAll.Distinct().ToList();

            var sucursalesData = Context.EmptySucursalSet.Include<Sucursal>(x => x.Depositos).Where(x => codSucursalesAll.Contains(x.Codigo)).ToList();

            var codigoSucursalesValidos = sucursalesData.Select(x => x.Codigo);

            var codSucursalesDataNotFound = codSucursalesAll.Where(x => !codigoSucursalesValidos.Contains(x)).ToArray();

            var idEmpresaSucursales = sucursalesData.Select(x => x.IDEmpresa).Distinct();
            // Found branches must all belong to one company. This is checked before unknown branch
            // codes are reported.
            if (idEmpresaSucursales.Count() > 1)
                throw new BusinessException(Messages.ImportRemitos_MoreThanOneEmpresa, ExceptionType.Entity);

            if (codSucursalesDataNotFound.Any())
            {
                throw new BusinessException(Messages.ImportRemitos_SucursalCodesNotFound.FormatString(codSucursalesDataNotFound.ParamsToString()), ExceptionType.Entity);
            }

            
            // The merged deposit list is not deduplicated again, but duplicates only repeat values
            // inside the Contains filter.
            var codDepositos = remitosToImport.Select(x => x.DepositoOrigen).Distinct().ToList();
            codDepositos.AddRange(remitosToImport.Where(x => !x.DepositoDestino.IsNullOrWhiteSpace()).Select(x => x.DepositoDestino).Distinct().ToList());

            var depositosData = Context.EmptyDepositoSet.Where(x => codDepositos.Contains(x.Codigo)).ToList();
                      

            var codigosDepositosValidos = depositosData.Select(x => x.Codigo);

            var codDepositosDataNotFound = codDepositos.Where(x => !codigosDepositosValidos.Contains(x)).ToArray();

            if (codDepositosDataNotFound.Any())
            {
                throw new BusinessException(Messages.ImportRemitos_DepositosCodesNotFound.FormatString(codDepositosDataNotFound.ParamsToString()), ExceptionType.Entity);
            }

            var codBarrasAll = remitosToImport.SelectMany(a => (IEnumerable<IRemitoLinea>)a.Lineas, (a, b) => b.CodigoSKU).Distinct().ToList();

            // Reaching this line means every branch code matched and all found branches share one
            // company, so First takes that company's id.
            long idEmpresa = idEmpresaSucursales.First();

            // Barcodes are limited to that company's SKUs. The query is not materialized with
            // ToList, so each later use, including the per-line lookups below, runs it again.
            var codigoBarrasData = Context.EmptyCodigoBarraSet.Include<CodigoBarra>(x => x.SKUEmpresa).Where(x => codBarrasAll.Contains(x.CodigoBarras) && x.SKUEmpresa.IDEmpresa == idEmpresa);

            var codigosBarraValidos = codigoBarrasData.Select(x => x.CodigoBarras);

            // At most 100 unknown barcodes are listed in the error message.
            var codBarrasDataNotFound = codBarrasAll.Where(x => !codigosBarraValidos.Contains(x)).Take(100).ToArray();

            if (codBarrasDataNotFound.Any())
            {
                throw new BusinessException(Messages.ImportRemitos_BarCodesNotFound.FormatString(codBarrasDataNotFound.ParamsToString()), ExceptionType.Entity);
            }

            foreach (var r in remitosToImport)
            {
                // A control total of zero skips the check. Any other value must equal
                // TotalArticulos.
                if (r.CantidadTotalEnviadaParaValidacionImport != 0 && (r.CantidadTotalEnviadaParaValidacionImport != r.TotalArticulos))
                    throw new BusinessException(Messages.ImportRemitos_InvalidQty.FormatString(r.SerieYNroInterno), ExceptionType.Entity);

                if (r.FechaEnviar == null)
                    throw new BusinessException(Messages.ImportRemitos_DocumentDateNotDefined.FormatString(r.SerieYNroInterno), ExceptionType.Entity);


                // The origin deposit must belong to the origin branch, matched through the
                // deposit's Sucursal navigation property.
                bool depOrigenFound = depositosData.Where(x => x.Sucursal.Codigo == r.SucursalOrigen).Any(x => x.Codigo == r.DepositoOrigen); ;
                if (!depOrigenFound)
                    throw new BusinessException(Messages.ImportRemitos_DepositoNotInSucursal.FormatString(r.DepositoOrigen, r.SucursalOrigen), ExceptionType.Entity);

                // The destination pair is checked only when both the branch and the deposit are
                // given.
                if (!r.SucursalDestino.IsNullOrWhiteSpace() && !r.DepositoDestino.IsNullOrWhiteSpace())
                {
                    bool depDestinoFound = depositosData.Where(x => x.Sucursal.Codigo == r.SucursalDestino).Any(x => x.Codigo == r.DepositoDestino); ;
                    if (!depDestinoFound)
                        throw new BusinessException(Messages.ImportRemitos_DepositoNotInSucursal.FormatString(r.DepositoDestino, r.SucursalDestino), ExceptionType.Entity);
                }
            }


            List<Remito> remitos = new List<Remito>(remitosToImport.Count);
            foreach (var r in remitosToImport)
            {
                var newRemito = new Remito();
                newRemito.NumeroInterno = r.NumeroInterno;
                newRemito.SerieInterna = r.SerieInterna;
                newRemito.FechaDocumento = r.FechaDocumento;
                newRemito.FechaEnviar = r.FechaEnviar;
                newRemito.FechaEstimadaArribo = r.FechaEstimadaArribo;
                newRemito.FechaImpresion = r.FechaDocumento;
                // Emitido leaves both confirmation and delivery dates null. Confirmado sets only
                // FechaConfirmado. Any other state sets both to FechaEnviar. The non-short-circuit
                // | gives the same result as ||.
                newRemito.FechaConfirmado = estadoADejarRemitos == EstadoRemito.Emitido ? null : r.FechaEnviar;
                newRemito.FechaEntregado = estadoADejarRemitos == EstadoRemito.Emitido | estadoADejarRemitos == EstadoRemito.Confirmado ? null : r.FechaEnviar;
                // The description includes today's date in the current culture's short format.
                newRemito.Descripcion = "Interfaz Remitos " + DateTime.Now.ToShortDateString();
                newRemito.EstadoRemito = estadoADejarRemitos;
                newRemito.IDTipoDocumento = tipoDocumento.ID;


                // Single cannot fail here because branch codes were validated. The origin deposit
                // comes from that branch's Depositos collection loaded by Include.
                newRemito.Sucursal = sucursalesData.Single(x => x.Codigo == r.SucursalOrigen);
                newRemito.IDEmpresa = newRemito.Sucursal.IDEmpresa;


                newRemito.DepositoOrigen = newRemito.Sucursal.Depositos.Single(x => x.Codigo == r.DepositoOrigen);
                if (!StringUtils.IsNullOrEmpty(r.SucursalDestino))
                {
                    TrackableCollection<Deposito> depositosDestino = sucursalesData.Single(x => x.Codigo == r.SucursalDestino).Depositos;

                    if (!r.DepositoDestino.IsNullOrWhiteSpace())
                    {
                        newRemito.DepositoDestino = depositosDestino.Where(x => x.Codigo == r.DepositoDestino).First();
                    }
                    else
                    {
                        // With no destination deposit given, the branch's DepositoTransferencias
                        // is used, or else its first deposit. First throws if the branch has
                        // neither.
                        newRemito.DepositoDestino = sucursalesData.Single(x => x.Codigo == r.SucursalDestino).DepositoTransferencias  ?? depositosDestino.First();
                    }

                    // The destination address falls back to the deposit's branch address when the
                    // deposit has none.
                    if (newRemito.DepositoDestino != null)
                        newRemito.IDDireccionDestino = newRemito.DepositoDestino.IDDireccion ?? newRemito.DepositoDestino.Sucursal.IDDireccion;
                }

                foreach (var lineaRemito in r.Lineas)
                {
                    // Lines with zero or negative quantity are dropped, so a Remito can end up
                    // with no lines.
                    if (lineaRemito.Cantidad > 0)
                    {
                        var newLinea = new RemitoLinea()
                        {

                            IDSKUEmpresa = codigoBarrasData.Where(x => x.CodigoBarras.Equals(lineaRemito.CodigoSKU)).First().IDSKUEmpresa,
                            CantidadEnviar = lineaRemito.Cantidad
                        };

                        // EsSaldo is copied from the SKU reached through any barcode row with the
                        // same IDSKUEmpresa.
                        newLinea.EsSaldo = codigoBarrasData.Where(x => x.IDSKUEmpresa == newLinea.IDSKUEmpresa).First().SKUEmpresa.EsSaldo;

                        newRemito.Lineas.Add(newLinea);
                    }
                }

                remitos.Add(newRemito);
            }
            return remitos;
        }


        #endregion
    }
}
