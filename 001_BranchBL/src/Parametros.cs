namespace MileLio.Branch.BL
{
    /// <summary>
    /// Codigos de los parametros propios de la sucursal.
    /// </summary>
    internal static class Parametros
    {
        /// <summary>
        /// Si se pueden emitir facturas de remitos enviados a otras sucursales.
        /// </summary>
        internal const string FORM_FACT_NE_BRANCH_ID = "FORM_FACT_NE_BRANCH";
    }
}
