namespace MileLio.Commons.Interfaces
{
    public interface IRemitoLinea
    {
        /// <summary>
        /// Cantidad del producto en la linea del remito
        /// </summary>
        double Cantidad { get; }

        /// <summary>
        /// ID del SKU EMPRESA de la linea del remito.
        /// </summary>
        long IDSKUEmpresa { get; }

        /// <summary>
        /// Talle o variante del producto en el remito
        /// </summary>
        string Talle { get; }

        /// <summary>
        /// Codigo del SKU generado por MileLio
        /// </summary>
        string CodigoSKU { get; }

        /// <summary>
        /// Codigo del producto
        /// </summary>
        string CodigoProducto { get; }

        /// <summary>
        /// Nombre del producto
        /// </summary>
        string Producto { get; }

        /// <summary>
        /// Precio unitario del producto
        /// </summary>
        decimal? PrecioUnitario { get; }

        /// <summary>
        /// Precio total de la linea del remito incluidos los impuestos
        /// </summary>
        decimal? TotalLinea { get; }

        /// <summary>
        /// Money fields are nullable decimals while Cantidad is not. Null differs from zero, and
        /// Enumerable.Sum over decimal? skips nulls, so a total can hide missing prices.
        /// </summary>
        decimal? ImporteLinea { get; }

        decimal? TotalImpuestos { get; }

        decimal? PrecioUnitarioImpuestoInc { get; }
    }
}
