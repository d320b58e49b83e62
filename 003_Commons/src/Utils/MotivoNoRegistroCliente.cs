/*
 * Reason a client was not registered, CLIENTE_EXTRANJERO (0) to OTRO (3).
 */
namespace MileLio.Commons.Utils
{
    public enum MotivoNoRegistroCliente
    {
        CLIENTE_EXTRANJERO,
        NO_DESEA_SER_REGISTRADO,
        NO_HAY_TIEMPO_PARA_REGISTRO,
        OTRO
    }
}
