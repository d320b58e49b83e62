/*
 * Exposes one invoice line to printing and tax code: prices, quantity, discounts, totals, product
 * texts and flags for vale lines. Prices, quantity, discount, TotalLinea, origin invoice and index
 * can be set. The tax members and the derived import members are read-only.
 */
namespace MileLio.Commons.Interfaces
{
    public interface IFacturaLinea
    {
        decimal PrecioUnitario { get; set; }
        decimal PrecioUnitarioImpuestoInc { get; set; }
        /// <summary>
        /// Cantidad and DescuentoPromoReglas are double while the prices are decimal. C# has no
        /// implicit conversion between the two, so multiplying PrecioUnitario by Cantidad needs an
        /// explicit cast.
        /// </summary>
        double Cantidad { get; set; }
        decimal Descuento { get; set; }
        double DescuentoPromoReglas { get; set; }
        decimal DescuentoUsuarioYPromoReglas { get; }
        decimal PrecioLineaImpuestoInc { get;  }
        decimal ImporteLinea { get; }
        decimal ImporteLineaDescIncludios { get; }
        decimal TotalLinea { get; set; }

        decimal Impuesto { get;  }
        decimal TotalImpuesto { get;  }

        long? IDFacturaOrigenVenta { get; set; }
        int Index { get; set; }

        string CodigoSKU { get; }
        string CodigoProducto { get; }
        string NombreProducto { get; }
        string TextoLinea { get; }
        string TextoLote { get; }
        string Talle { get; }
       
        bool IsVale { get; }      
        bool IsValeAutoGenerado { get; }
        bool IsValeMedioPago { get; }
        bool CambiarPrecio { get; }
        bool CambiarDescripcion { get; }
                
        string MonedaSimbolo { get; }
        double FactorPuntosGeneradosPromociones { get; }
        string Comentario { get; }
    }
}
