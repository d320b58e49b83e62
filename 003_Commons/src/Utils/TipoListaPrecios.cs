/*
 * Price list kinds: four distinct values from 0 to 3, with no aliases.
 */
namespace MileLio.Commons.Utils
{
    public enum TipoListaPrecios
    {
        PUBLICO,
        MAYORISTA,
        COSTO,
        Relativa
    }
}
