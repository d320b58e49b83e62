using DevExpress.XtraReports.UI;

namespace MileLio.Reports
{
    /// <summary>
    /// Ticket de cambio: la factura con las lineas que se pueden cambiar.
    /// </summary>
    public class TicketDeCambioReport : XtraReport
    {
    }
}
