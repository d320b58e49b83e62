/*
 * Holds one branch's target and actual figures, each as an amount or units for the period or the
 * day, and returns one of the four by a pair of flags.
 */
namespace MileLio.Server.BL.Model.ReportsDTO
{
    public class RptObjetivoSucursal
    {
        public long Id { get; set; }
        public string Sucursal { get; set; }
        public string Codigo { get; set; }
        public decimal ObjetivoPeriodoMonto { get; set; }
        public decimal ObjetivoDiaMonto { get; set; }
        public decimal ValorPeriodoMonto { get; set; }
        public decimal ValorDiaMonto { get; set; }
        public decimal ObjetivoPeriodoUnidades { get; set; }
        public decimal ObjetivoDiaUnidades { get; set; }
        public decimal ValorPeriodoUnidades { get; set; }
        public decimal ValorDiaUnidades { get; set; }

        /// <summary>
        /// Picks the target by two flags: monto chooses amount over units, periodo chooses period
        /// over day; for example, (false, true) returns ObjetivoPeriodoUnidades.
        /// </summary>
        public decimal GetObjetivo(bool monto, bool periodo)
        {
            if (monto)
            {
                if (periodo)
                    return ObjetivoPeriodoMonto;
                else
                    return ObjetivoDiaMonto;
            }
            else
            {
                if (periodo)
                    return ObjetivoPeriodoUnidades;
                else
                    return ObjetivoDiaUnidades;
            }
        }

        /// <summary>
        /// Uses the same flag mapping as GetObjetivo, so calling both with equal flags gives a
        /// matching target and actual pair.
        /// </summary>
        public decimal GetValor(bool monto, bool periodo)
        {
            if (monto)
            {
                if (periodo)
                    return ValorPeriodoMonto;
                else
                    return ValorDiaMonto;
            }
            else
            {
                if (periodo)
                    return ValorPeriodoUnidades;
                else
                    return ValorDiaUnidades;
            }
        }
    }
}
