using DevExpress.XtraReports.UI;

namespace MileLio.Reports
{
    /// <summary>
    /// Voucher de un pago con tarjeta; se imprime una copia para el cliente y otra para el comercio.
    /// </summary>
    public class VoucherTCReport : XtraReport
    {
        public VoucherTCReport()
        {
            // Defaults to the customer copy; set it to false for the merchant copy. It must be in
            // Parameters for the report to see it.
            EsCliente = new Parameter { Name = "EsCliente", Value = true };
            Parameters.Add(EsCliente);
        }

        /// <summary>
        /// Si la copia es la del cliente (si no, la del comercio).
        /// </summary>
        public Parameter EsCliente { get; private set; }
    }
}
