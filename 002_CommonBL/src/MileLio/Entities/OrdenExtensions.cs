using System.Linq;

namespace MileLio.Entities
{
    /// <summary>
    /// Al guardar una orden, los SKUs y entregas nuevos o borrados toman de la orden (o de la entrega)
    /// las claves que los unen a ella.
    /// </summary>
    public static class OrdenExtensions
    {
        /// <summary>
        /// Copies the saved order ID onto the SKU line. A zero ID is skipped, so a line that
        /// already has a key is never overwritten with zero.
        /// </summary>
        public static void CopyEssentialsTo(this OrdenSKU ordenSKU, Orden orden)
        {
            if (orden.IDOrden != 0)
                ordenSKU.IDOrden = orden.IDOrden;
        }

        public static void CopyEssentialsTo(this OrdenEntregaParcial entrega, Orden orden)
        {
            if (orden.IDOrden != 0)
                entrega.IDOrden = orden.IDOrden;
        }

        public static void CopyEssentialsTo(this OrdenEntregaParcialSKU entregaSKU, Orden orden)
        {
            // Finds the delivery whose SKU list holds this line. If no delivery contains it,
            // nothing is copied.
            OrdenEntregaParcial entrega = orden.EntregasParciales.FirstOrDefault(x => x.SKUs.Contains(entregaSKU));
            if (entrega != null)
                entregaSKU.CopyEssentialsTo(entrega);
        }

        public static void CopyEssentialsTo(this OrdenEntregaParcialSKU entregaSKU, OrdenEntregaParcial entrega)
        {
            // A zero delivery ID is skipped, so the line keeps its current key.
            if (entrega.IDOrdenEntregaParcial != 0)
                entregaSKU.IDEntregaParcial = entrega.IDOrdenEntregaParcial;
        }
    }
}
