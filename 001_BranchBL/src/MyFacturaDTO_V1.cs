using System;
using System.Collections.Generic;

namespace MileLio.Branch.BL
{
    /// <summary>
    /// Factura de otra sucursal, tal como la devuelve el web service de Matriz.
    /// </summary>
    [Serializable]
    public class MyFacturaDTO_V1
    {
        public long IDFacturaDTO { get; set; }
        public DateTime Fecha { get; set; }
        public long IDVendedor { get; set; }
        public long IDMoneda { get; set; }
        public long IDSucursal { get; set; }
        public string SerieNumero { get; set; }
        public List<MyFacturaLineaDTO_V1> FacturaLineas { get; set; }
    }

    /// <summary>
    /// Linea de una factura devuelta por el web service de Matriz.
    /// </summary>
    [Serializable]
    public class MyFacturaLineaDTO_V1
    {
        public long IDFacturaLineaDTO { get; set; }
        public long IDSKUEmpresa { get; set; }
        public decimal PrecioUnitario { get; set; }
        public decimal Descuento { get; set; }
        public double DescuentoPromoReglas { get; set; }
        public double Cantidad { get; set; }
        public decimal TotalLinea { get; set; }
        public decimal PrecioUnitarioIVAINC { get; set; }
        public decimal TotalLineaConDtoFactura { get; set; }
        public decimal TotalLineaConDtoFacturaSINIVA { get; set; }
        public decimal PrecioUnitarioPagadoIVAInc { get; set; }
    }
}
