/*
 * Summarizes an order: its type, creation date, optional estimated completion date, finished flag
 * and supplier order number. Branch, supplier and client appear as names. It also carries the
 * total quantity sent, plus nested partial deliveries and lines.
 */
using System;
using System.Collections.Generic;
using MileLio.Commons.Utils;

namespace MileLio.Entities
{
    public class OrdenSelectionData : EntitySelectionData<Orden>
    {
        public TipoOrden TipoOrden { get; set; }
        public DateTime FechaCreacion { get; set; }
        /// <summary>
        /// Nullable, unlike FechaCreacion, so an order may have no estimate.
        /// </summary>
        public DateTime? FechaEntregaComlpetoEstimado { get; set; }
        public bool Finalizado { get; set; }
        public string NroOrdenProveedor { get; set; }
        public string Sucursal { get; set; }
        public string Proveedor { get; set; }
        public string Cliente { get; set; }
        public double CantidadTotalEnviada { get; set; }
        public IEnumerable<OrdenEntregaParcialSelectionData> EntregasParciales { get; set; }
        public IEnumerable<OrdenLineaSelectionData> Lineas { get; set; }
    }
}
