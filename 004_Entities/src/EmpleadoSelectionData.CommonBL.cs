namespace MileLio.Entities
{
    public partial class EmpleadoSelectionData
    {
        /// <summary>
        /// Nombre del tipo de documento de identidad del empleado.
        /// </summary>
        public string TipoDocumentoIdentidad { get; set; }

        /// <summary>
        /// Miniatura de la foto del usuario del empleado.
        /// </summary>
        public byte[] Thumbnail { get; set; }
    }
}
