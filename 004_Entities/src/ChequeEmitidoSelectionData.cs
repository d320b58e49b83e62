/*
 * Holds one cheque as flat values for the generic EntitySelectionData of ChequeEmitido: issue,
 * deferred-payment and print dates, amount, currency code and symbol, state, series and number,
 * and supplier and bank shown by name.
 */
using System;
using System.Collections.Generic;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;

namespace MileLio.Entities
{
    public class ChequeEmitidoSelectionData : EntitySelectionData<ChequeEmitido>
    {
        public bool IngresoManual { get; set; }

        public DateTime FechaEmision { get; set; }

        /// <summary>
        /// Nullable members may be absent, but FechaEmision, Importe and Numero are value types, so
        /// an unset one reads as DateTime.MinValue or zero.
        /// </summary>
        public DateTime? FechaPagoDiferido { get; set; }

        public DateTime? FechaImpresion { get; set; }

        public int? DiasVencimiento { get; set; }

        public decimal Importe { get; set; }

        public long? IDMoneda { get; set; }

        public string MonedaCod { get; set; }

        public string MonedaSimbolo { get; set; }

        public EstadoChequeEmitido Estado { get; set; }

        public string Serie { get; set; }

        public long Numero { get; set; }

        public long? IDProveedor { get; set; }

        public string Proveedor { get; set; }

        public string ProveedorCod { get; set; }

        public long? IDBanco { get; set; }

        public string BancoNombre { get; set; }

        public string PagueseA { get; set; }
    }
}
