/*
 * Reconciliation kinds: SIN_CONCILIAR, five numbered variants, two manual ones and ManualExterno,
 * valued 0 to 8.
 */
namespace MileLio.Commons.Utils
{
    public enum TipoConciliacion
    {
        SIN_CONCILIAR,
        CONCILIACION_1,
        CONCILIACION_2,
        CONCILIACION_3,
        CONCILIACION_4,
        CONCILIACION_5,
        CONCILIACION_MANUAL,
        CONCILIACION_MANUAL_SIN_CONTRAPARTIDA,
        ManualExterno
    }
}
