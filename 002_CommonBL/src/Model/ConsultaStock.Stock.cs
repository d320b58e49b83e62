namespace MileLio.Common.BL.Model
{
    public partial class ConsultaStock
    {
        private double cantUbicacion;
        /// <summary>
        /// Cantidad del SKU en la ubicación consultada
        /// </summary>
        public double CantUbicacion
        {
            get { return cantUbicacion; }
            set { cantUbicacion = value; }
        }

        private double cantAjustar;
        /// <summary>
        /// Cantidad a ajustar en el depósito
        /// </summary>
        public double CantAjustar
        {
            get { return cantAjustar; }
            set { cantAjustar = value; }
        }

        private double cantStockHabilitadoVenta;
        /// <summary>
        /// Stock habilitado para la venta. Antes de consolidar acumula (en negativo) lo entregado en la sucursal y aún no recibido.
        /// </summary>
        public double CantStockHabilitadoVenta
        {
            get { return cantStockHabilitadoVenta; }
            set { cantStockHabilitadoVenta = value; }
        }

        /// <summary>
        /// Completa el stock habilitado para la venta: stock en depósito menos lo reservado y lo entregado aún no recibido.
        /// </summary>
        public void Consolidar()
        {
            // Adds to the current value instead of replacing it, so any negative amount
            // accumulated beforehand is kept. Call it only once, because each call adds deposit
            // minus reserved again. Example: -3 accumulated, deposit 10, reserved 2 gives 5.
            CantStockHabilitadoVenta += CantDeposito - CantReservada;
        }
    }
}
