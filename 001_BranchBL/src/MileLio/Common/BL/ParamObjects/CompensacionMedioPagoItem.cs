using MileLio.Entities;

namespace MileLio.Common.BL.ParamObjects
{
    /// <summary>
    /// Medio de pago por el que se compensa un monto de la caja.
    /// </summary>
    public class CompensacionMedioPagoItem
    {
        public TipoMedioPago TipoMedioPago { get; set; }
        public Moneda Moneda { get; set; }
        public PlanPagos PlanPagos { get; set; }
        /// <summary>
        /// Amount compensated through this payment method, plan and currency.
        /// </summary>
        public decimal Monto { get; set; }
    }
}
