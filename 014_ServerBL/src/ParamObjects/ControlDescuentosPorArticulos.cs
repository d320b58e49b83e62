/*
 * Carries one document line with its discounts for the per-article discount control. It holds the
 * identifying data of the document, the SKU, the quantity, price, tax rate and line total, and the
 * user and promotion discounts. It is a plain data holder with no behaviour.
 */
using System;
using MileLio.Entities;

namespace MileLio.Server.BL.ParamObjects
{
    /// <summary>
    /// Línea de documento con descuentos, para el control de descuentos por artículo.
    /// </summary>
    public class ControlDescuentosPorArticulos
    {
        public long IDDocumento { get; set; }
        public long IDTipoDocumento { get; set; }
        public string TipoDocumento { get; set; }
        public bool DocEsDevolucion { get; set; }
        public DateTime FechaDocumento { get; set; }
        public string Sucursal { get; set; }
        public string Serie { get; set; }
        public long Numero { get; set; }
        public string Comentarios { get; set; }

        /// <summary>
        /// IDSKUEmpresa and SKUEmpresa are set independently, and nothing in this class keeps them
        /// in step.
        /// </summary>
        public long IDSKUEmpresa { get; set; }
        public SKUEmpresaSelectionData SKUEmpresa { get; set; }

        public double _CantArticulosSinSigno { get; set; }
        public decimal PrecioUnitario { get; set; }
        public decimal ImpuestoTasa { get; set; }
        public decimal TotalLineaIVAInc { get; set; }

        public double DtoUsuario { get; set; }
        public double DtoPromociones { get; set; }
        public string Promocion { get; set; }
    }
}
