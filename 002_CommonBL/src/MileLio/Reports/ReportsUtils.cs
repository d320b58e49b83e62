using System.IO;
using System.Text;
using DevExpress.XtraReports.UI;

namespace MileLio.Reports
{
    public static class ReportsUtils
    {
        /// <summary>
        /// Carga en el reporte el layout (REPX) guardado en un ReporteLayout.
        /// </summary>
        public static void LoadLayout(string layout, XtraReport report)
        {
            // A null layout becomes an empty stream. The text is encoded as UTF-8 before loading.
            using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(layout ?? "")))
            {
                report.LoadLayout(stream);
            }
        }
    }
}
