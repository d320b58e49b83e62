/*
 * Tax registration kind: CUIT is 0 and RUT is 1.
 */
namespace MileLio.Commons.Utils
{
    public enum TipoRegistroImpositivo
    {
        CUIT,
        RUT
    }
}
