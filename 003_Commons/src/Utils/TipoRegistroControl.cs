/*
 * Control record kinds: five distinct values from 0 to 4.
 */
namespace MileLio.Commons.Utils
{
    public enum TipoRegistroControl
    {
        DOCUMENTO_NORMAL,
        ANULACION_FORMUALRIO,
        REIMPRESION_FORMULARIO,
        DOCUMENTO_OTROS,
        FORMULARIO_FALTANTE
    }
}
