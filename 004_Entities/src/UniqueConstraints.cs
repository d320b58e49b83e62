namespace MileLio.Entities
{
    /// <summary>
    /// Mensajes de las restricciones de unicidad de las entidades (se formatean con el valor duplicado)
    /// </summary>
    internal static class UniqueConstraints
    {
        /// <summary>
        /// Each message has one {0} placeholder; format it with the duplicated document value
        /// before showing it.
        /// </summary>
        public static string ClienteFinalRetail_DocIdentidad
        {
            get { return "Ya existe un cliente con el documento de identidad {0}"; }
        }

        public static string Empeado_DocIdentidad
        {
            get { return "Ya existe un empleado con el documento de identidad {0}"; }
        }
    }
}
