/*
 * Describes a partial delivery of an order: supplier document number and date, reception date,
 * supplier name and the parent order. OrdenSelectionData lists these deliveries in turn, so the
 * two shapes can nest inside each other.
 */
using System;
using System.Collections.Generic;

namespace MileLio.Entities
{
    public class OrdenEntregaParcialSelectionData : EntitySelectionData<OrdenEntregaParcial>
    {
        public DateTime? FechaDocProveedor { get; set; }
        public DateTime? FechaRecepcion { get; set; }
        public string NroDocProveedor { get; set; }
        public string Proveedor { get; set; }
        public OrdenSelectionData Orden { get; set; }
    }
}
