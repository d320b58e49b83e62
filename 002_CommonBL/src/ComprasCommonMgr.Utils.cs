/*
 * Lists, imports and stamps issued cheques (ChequeEmitido) through the Context inherited from
 * BLManager. GetChequesEmitidosByFilter narrows one LINQ query with each filter that is supplied
 * and projects the result to ChequeEmitidoSelectionData. SaveChequesEmitidos takes rows of that
 * same type, resolves missing supplier, currency and bank IDs from codes or names, and throws
 * before any cheque is created if one is unknown. SetFechaImpresionCheques loads cheques by ID and
 * sets their print date. Changes here are only handed to Context.ApplyChanges; no call in this
 * code saves the context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Entities;
using MileLio.Commons.Utils;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Properties;
using System.Data.Objects.SqlClient;

namespace MileLio.Common.BL
{
    public class ComprasCommonMgr : BLManager
    {
        /// <summary>
        /// The constructor only forwards its arguments to BLManager, and DebuggerStepThrough makes
        /// the debugger step over it.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        public ComprasCommonMgr(MileLioEntities context, Usuario callerUser, Empresa empresa, Sucursal sucursal)
            : base(context, callerUser, empresa, sucursal)
        {
        }

        /// <summary>
        /// Obtiene la lista de cheques emitidos filtrados
        /// </summary>
        internal List<ChequeEmitidoSelectionData> GetChequesEmitidosByFilter(
            string NroSerie, long? numeroChequeDesde, long? numeroChequeHasta, EntityID<Moneda> idMoneda, EntityID<Proveedor> idProveedor,
            EntityID<Banco> idBanco, DateTime? desde, DateTime? hasta, string PagueseA, decimal? importeDesde, decimal? importeHasta,
            EstadoChequeEmitido? estado)
        {
            // Both bounds are normalized before use because the query compares them with no null
            // check. A cheque matches if its emission date is in range, or if it has a deferred
            // payment date in range, since && binds tighter than ||.
            desde = DateTimeUtil.GetDateFloorOrMinDate(desde);
            hasta = DateTimeUtil.GetDateCeilingOrMaxDate(hasta);

            //Armo la lista aplicando los filtros
            var query = Context.EmptyChequeEmitidoSet.Where(x => x.FechaEmision >= desde && x.FechaEmision <= hasta
                || (x.FechaPagoDiferido != null && x.FechaPagoDiferido >= desde && x.FechaPagoDiferido <= hasta));
            if (!StringUtils.IsNullOrWhiteSpace(NroSerie))
                query = query.Where(x => x.Serie.Equals(NroSerie));
            // Zero counts as no filter, like null, so passing 0 as a cheque number adds no bound.
            if (numeroChequeDesde != null && numeroChequeDesde != 0)
                query = query.Where(x => x.Numero >= numeroChequeDesde);
            if (numeroChequeHasta != null && numeroChequeHasta != 0)
                query = query.Where(x => x.Numero <= numeroChequeHasta);
            // The state is stored as an integer in tEstado, so the enum is cast to int for the
            // comparison.
            if (estado != null)
                query = query.Where(x => x.tEstado == (int)estado.Value);
            // A null EntityID wrapper means the filter is skipped; otherwise its ID is matched
            // against the foreign key.
            if (idMoneda != null)
                query = query.Where(x => x.IDMoneda == idMoneda.ID);

            if (idProveedor != null)
                query = query.Where(x => x.IDProveedor == idProveedor.ID);
            if (idBanco != null)
                query = query.Where(x => x.IDBanco == idBanco.ID);
            // Zero is ignored for amounts as well. For example, importeHasta = 0 removes the upper
            // limit rather than limiting the list to zero-amount cheques.
            if (importeDesde != null && importeDesde != 0)
                query = query.Where(x => x.Importe >= importeDesde);
            if (importeHasta != null && importeHasta != 0)
                query = query.Where(x => x.Importe <= importeHasta);

            // This filter matches any cheque whose PagueseA contains the text as a substring.
            if (!StringUtils.IsNullOrWhiteSpace(PagueseA))
                query = query.Where(x => x.PagueseA.Contains(PagueseA));


            // The projection reads the currency, bank and supplier through navigation properties
            // inside the query, and ToList runs it once.
            var list = query.Select(x => new ChequeEmitidoSelectionData
            {
                ID = x.IDChequeEmitido,
                IngresoManual = x.IngresoManual,
                FechaEmision = x.FechaEmision,
                Importe = x.Importe,
                DiasVencimiento = x.DiasVencimiento,
                IDMoneda = x.IDMoneda,
                MonedaCod = x.Moneda.Codigo,
                MonedaSimbolo = x.Moneda.Simbolo,
                Estado = (EstadoChequeEmitido)x.tEstado,
                Serie = x.Serie,
                Numero = x.Numero,
                IDProveedor = x.IDProveedor,
                PagueseA = x.PagueseA,
                FechaPagoDiferido = x.FechaPagoDiferido,
                FechaImpresion = x.FechaImpresion,
                IDBanco = x.IDBanco,
                BancoNombre = x.Banco.Nombre,
                Proveedor = x.Proveedor.Nombre,
                ProveedorCod = x.Proveedor.Codigo
            }).ToList();

            return list;
        }

        /// <summary>
        /// Graba lista de cheques importada
        /// </summary>
        internal void SaveChequesEmitidos(List<ChequeEmitidoSelectionData> data)
        {
            //obtengo los códigos de los campos que no tienen ID completo, recupero los válidos y busco los inválidos
            var codProveedoresAll = data.Where(x => x.IDProveedor == null && !StringUtils.IsNullOrWhiteSpace(x.ProveedorCod)).Select(x => x.ProveedorCod).Distinct().ToList();
            // Supplier codes are checked with one query. For example, rows with codes A, B and A
            // give the distinct list A, B; if only A exists, B is reported as invalid.
            var proveedoresValidos = Context.EmptyProveedorSet.Where(x => codProveedoresAll.Contains(x.Codigo)).ToList(); 
                var codigoProveedoresValidos = (from x in proveedoresValidos
                select x.Codigo);
            var codProveedoresInvalidos = codProveedoresAll.Where(y => !codigoProveedoresValidos.Contains(y)).ToArray();

            //Throw exception if invalids
            if (codProveedoresInvalidos.Any())
                throw new BusinessException(Messages.ImportCheques_ProveedoresCodesNotFound.FormatString(StringUtils.ParamsToString(codProveedoresInvalidos)), ExceptionType.Messagebox);

            // Only rows without IDMoneda add their MonedaCod, and these codes are checked the same
            // way.
            var codMonedasAll = data.Where(x => x.IDMoneda == null).Select(x => x.MonedaCod).Distinct().ToList();
            var monedasValidas = Context.EmptyMonedaSet.Where(x => codMonedasAll.Contains(x.Codigo)).ToList();
                var codigoMonedasValidos = (from x in monedasValidas
                 select x.Codigo);
            var codMonedasInvalido = codMonedasAll.Where(y => !codigoMonedasValidos.Contains(y)).ToArray();

            if (codMonedasInvalido.Any())
                throw new BusinessException(Messages.ImportCheques_MonedasCodesNotFound.FormatString(StringUtils.ParamsToString(codMonedasInvalido)), ExceptionType.Messagebox);

            // Banks are matched by Nombre, not by code, so the bank name must match exactly.
            var codBancosAll = data.Where(x => x.IDBanco == null).Select(x => x.BancoNombre).Distinct().ToList();
            var bancosValidos = Context.EmptyBancoSet.Where(x => codBancosAll.Contains(x.Nombre)).ToList();
                var codigoBancosValidos = (from x in bancosValidos
                 select x.Nombre);
            var codBancosInvalido = codBancosAll.Where(y => !codigoBancosValidos.Contains(y)).ToArray();

            if (codBancosInvalido.Any())
                throw new BusinessException(Messages.ImportCheques_BancosNotFound.FormatString(StringUtils.ParamsToString(codBancosInvalido)), ExceptionType.Messagebox);

            //recupero diccionarios de ids vs codigos
            var dicProveedores = proveedoresValidos.ToDictionary(x => x.Codigo, x => x.ID);//codigo => id
            var dicMonedas = monedasValidas.ToDictionary(x => x.Codigo, x => x.ID);//codigo => id
            var dicBancos = bancosValidos.ToDictionary(x => x.Nombre, x => x.ID);//nombre => id

            // The dictionary lookups below cannot miss, because every unknown code or name has
            // already caused an exception above.
            foreach (var item in data)
            {
                if (item.IDBanco == null && !StringUtils.IsNullOrWhiteSpace(item.BancoNombre))
                    item.IDBanco = dicBancos[item.BancoNombre];
                if (item.IDMoneda == null && !StringUtils.IsNullOrWhiteSpace(item.MonedaCod))
                    item.IDMoneda = dicMonedas[item.MonedaCod];
                if (item.IDProveedor == null && !StringUtils.IsNullOrWhiteSpace(item.ProveedorCod))
                    item.IDProveedor = dicProveedores[item.ProveedorCod];

                // StartTracking runs before the data is loaded so that the self-tracking entity
                // records its values for ApplyChanges. IngresoManual is then forced to true,
                // whatever the row held.
                var cheque = new ChequeEmitido();
                cheque.StartTracking();
                cheque.LoadDataFromSelectionData(item);
                cheque.IngresoManual = true;
                Context.ApplyChanges(cheque);
            }
        }

        /// <summary>
        /// Establece la fecha de impresión de los cheques de la lista
        /// </summary>
        internal void SetFechaImpresionCheques(List<long> chequesIDs, DateTime? fechaImpresion)
        {
            // IDs with no matching cheque are skipped without error.
            var cheques = Context.EmptyChequeEmitidoSet.Where(x => chequesIDs.Contains(x.IDChequeEmitido)).ToList();
            foreach (var item in cheques)
            {
                // Tracking starts before the assignment so the change is recorded. A null
                // fechaImpresion clears the print date.
                item.StartTracking();
                item.FechaImpresion = fechaImpresion;
                Context.ApplyChanges(item);
            }
        }
    }
}
