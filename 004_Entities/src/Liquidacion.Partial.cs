using MileLio.Commons.Interfaces;

namespace MileLio.Entities
{
    /// <summary>
    /// Clase parcial (entity) Liquidacion
    /// </summary>
    public partial class Liquidacion : ISTAuditableEntity
    {
        #region Funciones Públicas

        ///<summary>
        ///Permite sobrescribir el método GetHashCode
        ///</summary>
        ///<returns></returns>
        public override int GetHashCode()
        {
            // Instances with a positive ID hash by that ID, so the hash changes once an ID is
            // assigned.
            if(ID > 0)
                return (int)ID;

            // Zero or negative IDs fall back to the default object hash.
            return base.GetHashCode();
        }

        #endregion

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public Liquidacion()
        {
        }
        #endregion
    }
}
