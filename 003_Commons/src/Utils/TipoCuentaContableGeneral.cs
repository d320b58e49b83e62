/*
 * Account kinds with ten distinct values from 0 to 9. The PascalCase members after them are
 * aliases that share an upper-case member's value; for example Redondeo and RedondeosVentaPOS both
 * equal REDONDEOS.
 */
namespace MileLio.Commons.Utils
{
    public enum TipoCuentaContableGeneral
    {
        DIF_CAMBIO_GANADA,
        DIF_CAMBIO_PERDIDA,
        DEUDORES_VARIOS_MAYORISTA,
        DEUDORES_VARIOS_RETAIL,
        DEUDORES_VARIOS_EMPLEADOS,
        REDONDEOS,
        RECARGOS,
        CtasCltesRetail,
        CtasCltesMayor,
        CtasCltesEmpleado,
        DifCambioGanada = DIF_CAMBIO_GANADA,
        DifCambioPerdida = DIF_CAMBIO_PERDIDA,
        DeudoresvariosMayorista = DEUDORES_VARIOS_MAYORISTA,
        DeudoresvariosRetail = DEUDORES_VARIOS_RETAIL,
        DeudoresvariosEmpleado = DEUDORES_VARIOS_EMPLEADOS,
        Redondeo = REDONDEOS,
        RedondeosVentaPOS = REDONDEOS,
        Recargo = RECARGOS,
        RecargosVentaPOS = RECARGOS
    }
}
