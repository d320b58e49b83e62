/*
 * Totals the sales for one cash-register opening in the company's currency: it sums the
 * non-suspended invoices per currency and movement sign, then converts each sum and adds it up.
 */
using System.Linq;
using MileLio.Entities;
using System.Data.Entity;
using System.Data;
using MileLio.Common.BL;
using MileLio.Commons.Utils;

namespace MileLio.Branch.BL
{
    public partial class FacturacionMgr : BranchBLManager
    {


        private decimal CalculateTotalVentasML(long idArqueoPertura)
        {
            decimal result = 0m;
            // The grouped sums run as one query, so the conversion below happens once per currency
            // and sign rather than once per invoice.
            var ventas = Context.EmptyFacturaSet.Where(f => f.IDArqueoApertura == idArqueoPertura && f.Suspendida == false)
                .GroupBy(f => new { Moneda = f.Moneda, Signo = (Signo)f.TipoDocumento.TipoMovimientoCaja.tSigno })
                .Select(vtas => new
                {
                    Moneda = vtas.Key.Moneda,
                    Signo = vtas.Key.Signo,
                    Total = vtas.Sum(x => x.TotalFinalIVAIncl)
                });

            var productoMan = new Common.BL.ProductoCommonMgr(Context, CallerUser, Empresa, Sucursal);
            foreach (var venta in ventas)
            {
                // Withdrawal groups subtract, so a group total of 100 adds -100.
                var valor = venta.Total * (venta.Signo == Signo.Retiro ? -1 : 1);
                // Converts from the group's currency to the company's currency for this branch.
                result += productoMan.ConvertPrecio(valor, venta.Moneda.GetEntityID(), Empresa.Moneda.GetEntityID(), false, Sucursal.GetEntityID());

            }

            return result;
        }


    }
}
