/*
 * Lists fiscal status conditions as explicit integer codes 0 through 12, with SIN_ERROR at 0; each
 * value is fixed, so a raw code casts straight onto one member.
 */
namespace Hasar {
    public enum StatusFiscal {
        SIN_ERROR = 0,
        ERROR_MEMORIA_FISCAL = 1,
        ERROR_MEMORIA_TRABAJO = 2,
        BATERIA_BAJA = 3,
        COMANDO_DESCONOCIDO = 4,
        DATOS_INVALIDOS = 5,
        COMANDO_NO_VALIDO = 6,
        DESBORDE_DEL_TOTAL = 7,
        MEMORIA_FISCAL_LLENA = 8,
        MEMORIA_FISCAL_POR_LLENARSE = 9,
        ERROR_FECHA = 10,
        DOCUMENTO_ABIERTO = 11,
        DOCUMENTO_FISCAL_ABIERTO = 12
    }
}
