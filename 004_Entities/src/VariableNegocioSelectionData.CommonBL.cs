namespace MileLio.Entities
{
    public partial class VariableNegocioSelectionData
    {
        /// <summary>
        /// Valor vigente hoy de la variable de negocio.
        /// </summary>
        public object ActualValue { get; set; }
    }
}
