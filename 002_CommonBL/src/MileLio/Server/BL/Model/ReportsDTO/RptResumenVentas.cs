/*
 * A flat record for one report row that pairs an amount and a unit count with a company, a branch
 * and a currency, each given by name and ID. Every property is a plain get/set over its own
 * private field. Nothing validates a value or keeps a name in step with its ID, so whoever fills
 * the object must set both.
 */
namespace MileLio.Server.BL.Model.ReportsDTO
{
    public class RptResumenVentas
    {
        private string etiEmpresa;
        public string EmpresaNombre
        {
            get { return etiEmpresa; }
            set { etiEmpresa = value; }
        }

        private long idEmpresa;
        public long EmpresaID
        {
            get { return idEmpresa; }
            set { idEmpresa = value; }
        }

        private string etiSucursal;
        public string SucursalNombre
        {
            get { return etiSucursal; }
            set { etiSucursal = value; }
        }

        /// <summary>
        /// The branch has both a text code and a numeric SucursalID, stored separately, so nothing
        /// checks that they refer to the same branch.
        /// </summary>
        private string codSucursal;
        public string SucursalCodigo
        {
            get { return codSucursal; }
            set { codSucursal = value; }
        }

        private long idSucursal;
        public long SucursalID
        {
            get { return idSucursal; }
            set { idSucursal = value; }
        }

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
        /// Units are whole numbers (long) here, while the per-article and per-attribute rows store
        /// Unidades as double.
        /// </summary>
        private long unidades;
        public long Unidades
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
