/*
 * Reads one of the nine plan category slots by its order number, the counterpart of
 * SetIDValorCategoriaPorOrden.
 */
using System;

namespace MileLio.Entities
{
    public partial class PlanVentaDiaria
    {
        /// <summary>Devuelve el valor de categoria del plan para el orden (1 a 9) dado</summary>
        public long? GetIDValorCategoriaPorOrden(int orden)
        {
            switch (orden)
            {
                // Example: orden 3 returns ID_CAT_PLAN_3, which is null when that slot holds no
                // value.
                case 1: return ID_CAT_PLAN_1;
                case 2: return ID_CAT_PLAN_2;
                case 3: return ID_CAT_PLAN_3;
                case 4: return ID_CAT_PLAN_4;
                case 5: return ID_CAT_PLAN_5;
                case 6: return ID_CAT_PLAN_6;
                case 7: return ID_CAT_PLAN_7;
                case 8: return ID_CAT_PLAN_8;
                case 9: return ID_CAT_PLAN_9;
                // Any order outside 1 to 9, including 0, throws instead of returning null.
                default: throw new ArgumentOutOfRangeException("orden");
            }
        }
    }
}
