/*
 * A flat record of one employee's sales figures: a display name, a user name and a number,
 * followed by an amount, a unit count and a second amount, VentaMontoSinIVA. All properties are
 * plain get/set fields with no derived values.
 */
namespace MileLio.Server.BL.Model.ReportsDTO
{
    public class RptVentasEmpleado
    {
        private string nombreEmpleado;
        public string NombreApellidoEmpleado
        {
            get { return nombreEmpleado; }
            set { nombreEmpleado = value; }
        }

        private string nombreUsuarioEmpleado;
        public string NombreUsuarioEmpleado
        {
            get { return nombreUsuarioEmpleado; }
            set { nombreUsuarioEmpleado = value; }
        }

        /// <summary>
        /// The value behind NumeroEmpleado lives in a field named codigoEmpleado, and both names
        /// refer to the same stored value.
        /// </summary>
        private long codigoEmpleado;
        public long NumeroEmpleado
        {
            get { return codigoEmpleado; }
            set { codigoEmpleado = value; }
        }

        private decimal monto;
        public decimal VentaMonto
        {
            get { return monto; }
            set { monto = value; }
        }

        private long unidades;
        public long VentaUnidades
        {
            get { return unidades; }
            set { unidades = value; }
        }

        /// <summary>
        /// This amount is stored apart from VentaMonto and nothing derives one from the other, so
        /// the caller must supply both.
        /// </summary>
        private decimal montoSinIVA;
        public decimal VentaMontoSinIVA
        {
            get { return montoSinIVA; }
            set { montoSinIVA = value; }
        }
    }
}
