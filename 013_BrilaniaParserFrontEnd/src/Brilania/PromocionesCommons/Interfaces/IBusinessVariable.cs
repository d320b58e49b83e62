namespace Brilania.PromocionesCommons.Interfaces
{
    /// <summary>
    /// Una variable de negocio que las reglas leen por su nombre.
    /// </summary>
    public interface IBusinessVariable
    {
        string Name { get; }
        /// <summary>
        /// Value is untyped, so rules must check its type before they use it.
        /// </summary>
        object Value { get; }
    }
}
