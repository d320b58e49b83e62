/*
 * An extension that reports sales, cash closings and form cancellations. Each call takes a
 * parameters string, code mappings and a DbConnection, and returns a string.
 * ImprimirResultadoEnFactura is a flag on whether that result is printed on the invoice.
 */
using System.Collections.Generic;
using System.Data.Common;

namespace MileLio.Commons.Interfaces
{
    public interface IShopping : IExtension
    {
        string ReportarVenta(IFactura factura, bool isRollbackFactura, string parameters, List<IMapeoCodigosSistema> listaMapeos, DbConnection sqlConnection);
        string ReportarCierreCaja(IArqueoCaja arqueo, string parameters, List<IMapeoCodigosSistema> listaMapeos, DbConnection sqlConnection);
        string ReportarAnulacionFormulario(string serie, long numero, Utils.CondicionIVA condIVa, bool esDevolucion, System.DateTime fechaAnulacion, string parameters, List<IMapeoCodigosSistema> listaMapeos, DbConnection sqlConnection);
    
        string CodeName { get; }

        bool ImprimirResultadoEnFactura { get; }
    }
}
