/*
 * A report row that totals units and an amount for one value, identified by IdValor and
 * NombreValor, in one currency. All properties are plain get/set fields. Unidades is a double, so
 * fractional quantities are kept.
 */
namespace MileLio.Server.BL.Model.ReportsDTO
{
    public class RptVentasPorAtributo
    {
        private string monNombre;
        public string MonedaNombre
        {
            get { return monNombre; }
            set { monNombre = value; }
        }

        private string monSimbolo;
        public string MonedaSimbolo
        {
            get { return monSimbolo; }
            set { monSimbolo = value; }
        }

        private long idMoneda;
        public long MonedaID
        {
            get { return idMoneda; }
            set { idMoneda = value; }
        }

        /// <summary>
        /// IdValor and NombreValor are stored separately, and nothing keeps the name matching the
        /// ID.
        /// </summary>
        private long idValor;
        public long IdValor
        {
            get { return idValor; }
            set { idValor = value; }
        }

        private string nombreValor;
        public string NombreValor
        {
            get { return nombreValor; }
            set { nombreValor = value; }
        }


        private double unidades;
        public double Unidades
        {
            get { return unidades; }
            set { unidades = value; }
        }

        private decimal importe;
        public decimal Importe
        {
            get { return importe; }
            set { importe = value; }
        }
    }
}
