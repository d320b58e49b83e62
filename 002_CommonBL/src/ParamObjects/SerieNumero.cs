namespace MileLio.Common.BL.ParamObjects
{
    /// <summary>
    /// Serie y número de un documento o de un formulario preimpreso.
    /// </summary>
    public class SerieNumero
    {
        public string Serie { get; set; }
        public long Numero { get; set; }
        public int NumeroVia { get; set; }
        public long? IDFormulario { get; set; }

        /// <summary>
        /// Uses the same formatting as documents, so form and document numbers print alike.
        /// NumeroVia and IDFormulario are left out of the text.
        /// </summary>
        public override string ToString()
        {
            return MileLio.Entities.Documento.GetSerieYNumero(Serie, Numero);
        }
    }
}
