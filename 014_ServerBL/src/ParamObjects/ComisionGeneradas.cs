namespace MileLio.Server.BL.ParamObjects
{
    /// <summary>
    /// Documento de venta con la comisión generada para su vendedor.
    /// </summary>
    public class ComisionGeneradas : ControlDescuentosPorDocumento
    {
        /// <summary>
        /// Adds the seller's commission and its display color to the discount-control document row.
        /// </summary>
        public string Vendedor { get; set; }
        public string TipoEmpleado { get; set; }
        public double ComisionVendedor { get; set; }
        public string ComisionVendedorColor { get; set; }

        /// <summary>
        /// Recalculation fields are nullable, so a row can carry no recalculation data at all.
        /// </summary>
        public long? IDRecalculo { get; set; }
        public long? IDUsuarioRecalculo { get; set; }
        public string UsuarioRecalculo { get; set; }
        public string PuestoRecalculo { get; set; }
    }
}
