using DevExpress.XtraReports.UI;

namespace MileLio.Reports.Documentos
{
    /// <summary>
    /// Reporte de factura del ensamblado de reportes; sus layouts en código se buscan en el mismo ensamblado.
    /// </summary>
    public class FacturaReport : XtraReport
    {
    }
}
