using System;

namespace Brilania.PromocionesCommons.Attributes
{
    /// <summary>
    /// Marca una clase, propiedad o valor de retorno para el explorador de clases de las reglas.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public class RulePropertyAttribute : Attribute
    {
        public string Description { get; set; }
        /// <summary>
        /// Can be set on any target, at most once per target.
        /// </summary>
        public bool Ignore { get; set; }
    }

    /// <summary>
    /// Marca un método que las reglas pueden llamar.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    public class RuleFunctionAttribute : RulePropertyAttribute
    {
        /// <summary>
        /// Defaults to an empty array, so readers can loop over it without a null check.
        /// </summary>
        public string[] ParamsDesc { get; set; } = new string[0];
    }
}
