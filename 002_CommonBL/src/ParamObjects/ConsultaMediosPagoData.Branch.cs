/*
 * Adds the invoice payment-method ID to the partial payment row.
 */
namespace MileLio.Common.BL.ParamObjects
{
    public partial class ConsultaMediosPagoData
    {
        public long IDFacturaMedioPago { get; set; }
    }
}
