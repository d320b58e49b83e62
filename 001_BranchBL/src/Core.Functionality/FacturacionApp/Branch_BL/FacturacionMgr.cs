using System.Linq;
using MileLio.Common.BL.TaxCalculations;
using MileLio.Entities;
using MileLio.Entities.Enum;
using System.Data.Entity;
using System.Data;
using MileLio.Entities.Tools;
using MileLio.Common.BL;
using MileLio.Entities.Tools.Extensions;
using MileLio.Entities.DTO;
using MileLio.Common.Interfaces;
using MileLio.Entities.Exceptions;
using MileLio.Security.BL;
using MileLio.Entities.Print;
using MileLio.Entities.Tools.Pos;
using MileLio.Commons.Utils;
using MileLio.Entities.GestionTableComun;
using ValidacionFinancieraMOC.BL;
using MileLio.Reports.Services;
using MileLio.Entities.Admin.TubosDeConsumo;
using MileLio.Reports.Commons;
using MileLio.Common.BL.MC_Financieros;

namespace MileLio.Branch.BL
{
    public partial class FacturacionMgr : BranchBLManager
    {


        private decimal CalculateTotalVentasML(long idArqueoPertura)
        {
            decimal result = 0m;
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
                var valor = venta.Total * (venta.Signo == Signo.Retiro ? -1 : 1);
                result += productoMan.ConvertPrecio(valor, venta.Moneda.GetEntityID(), Empresa.Moneda.GetEntityID(), false, Sucursal.GetEntityID());

            }

            return result;
        }


    }
}
