/*
 * One row of a daily sales plan import: branch, date, sales with tax and profit, plus up to nine
 * category code and value slots reached by number through reflection.
 */
using System;
using System.Collections.Generic;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;

namespace MileLio.Entities
{
    public class ImportPlanDiarioSelectionData : EntitySelectionData<PlanVentaDiaria>
    {
        public string CodigoSucursal { get; set; }

        public string NombreSucursal { get; set; }

        public DateTime Fecha { get; set; }

        public decimal VentaIvaIncl { get; set; }

        public decimal Ganancia { get; set; }

        public string COD_CAT_PLAN_1 { get; set; }

        public string COD_CAT_PLAN_2 { get; set; }

        public string COD_CAT_PLAN_3 { get; set; }

        public string COD_CAT_PLAN_4 { get; set; }

        public string COD_CAT_PLAN_5 { get; set; }

        public string COD_CAT_PLAN_6 { get; set; }

        public string COD_CAT_PLAN_7 { get; set; }

        public string COD_CAT_PLAN_8 { get; set; }

        public string COD_CAT_PLAN_9 { get; set; }

        public string VAL_CAT_PLAN_1 { get; set; }

        public string VAL_CAT_PLAN_2 { get; set; }

        public string VAL_CAT_PLAN_3 { get; set; }

        public string VAL_CAT_PLAN_4 { get; set; }

        public string VAL_CAT_PLAN_5 { get; set; }

        public string VAL_CAT_PLAN_6 { get; set; }

        public string VAL_CAT_PLAN_7 { get; set; }

        public string VAL_CAT_PLAN_8 { get; set; }

        public string VAL_CAT_PLAN_9 { get; set; }

        /// <summary>
        /// Reads COD_CAT_PLAN_ followed by the number; only 1 to 9 match a property, and any other
        /// number makes GetProperty return null, so the call throws NullReferenceException.
        /// </summary>
        public string GetCodCategoria(int orden)
        {
            return (string)GetType().GetProperty("COD_CAT_PLAN_" + orden).GetValue(this, null);
        }

        /// <summary>
        /// Writes the code slot of the given number, with the same 1 to 9 range as GetCodCategoria.
        /// </summary>
        public void SetCodCategoriaPorOrden(int orden, string codigo)
        {
            GetType().GetProperty("COD_CAT_PLAN_" + orden).SetValue(this, codigo, null);
        }

        /// <summary>
        /// Writes VAL_CAT_PLAN_ followed by the number; the same 1 to 9 range applies.
        /// </summary>
        public void SetValCategoriaPorOrden(int orden, string valor)
        {
            GetType().GetProperty("VAL_CAT_PLAN_" + orden).SetValue(this, valor, null);
        }
    }
}
