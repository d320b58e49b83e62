/*
 * Names a report layout and tags it with a TipoReporte.
 */
using MileLio.Commons.Utils;

namespace MileLio.Commons.Interfaces
{
    public interface IReporteLayout
    {
        TipoReporte TipoReporte { get; }
        string Nombre {get;}
    }
}
