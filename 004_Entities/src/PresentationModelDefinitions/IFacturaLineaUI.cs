/*
 * Lists what a line object exposes. Image, product, SKU, line text and list price with tax are
 * read-only, and the pending authorizations list and CambiarPrecio can be read but not assigned
 * through this interface. Quantity, discounts, unit prices, PrecioManual and PrecioOriginalTemp
 * are settable. Cantidad and DescuentoPromoReglas are double, while the other amounts are decimal.
 */
using System.Collections.Generic;

namespace MileLio.Entities.PresentationModelDefinitions
{
    public interface IFacturaLineaUI
    {
        Imagen ImagenPrincipal { get; }
        Producto Producto { get; }
        SKUEmpresa SKUEmpresa { get; }
        double Cantidad { get; set; }
        double DescuentoPromoReglas { get; set; }
        decimal Descuento { get; set; }
        decimal DescuentoAutorizado { get; set; }
        List<Autorizacion> AutorizacionesPendientes { get; }
        decimal PrecioUnitarioImpuestoInc { get; set; }
        decimal PrecioUnitario { get; set; }
        bool CambiarPrecio { get; }
        bool PrecioManual { get; set; }
        string TextoLinea { get; }
        decimal PrecioUnitarioListaImpuestoInc { get; }
        decimal PrecioOriginalTemp { get; set; }
    }
}
