using MileLio.Commons.Utils;

namespace MileLio.Commons.Interfaces
{
    /// <summary>
    /// Maps one external system code to a mileLio code for one entity type. Lists of these are
    /// passed to every IShopping report method so codes can be translated. A null IDSucursal
    /// applies beyond a single branch.
    /// </summary>
    public interface IMapeoCodigosSistema
    {
        /// <summary>
        /// Nombre del sistema externo al que se mapea el codigo.
        /// </summary>
        string NombreSistemaExterno { get; }
        
        /// <summary>
        /// Codigo del sistema externo.
        /// </summary>
        string CodigoExterno { get; }

        /// <summary>
        /// Descripcion del codigo del sistema externo.
        /// </summary>
        string DescripcionExterna { get; }
        
        /// <summary>
        /// Datos adicionales segun el sistema externo. En general utilizado para informar si un medio de pago
        /// es en cheques o efectivo.
        /// </summary>
        string DatosAdicionales { get; }
        
        /// <summary>
        /// Codigo interno de mileLio al que se mapea el codigo externo.
        /// </summary>
        string CodigoMileLio { get; }
        
        /// <summary>
        /// Entidad de mileLio a la que se mapea el codigo.
        /// </summary>
        MapeCodigosSistemaTipoEntidad Entidad { get; }

        /// <summary>
        /// Si el mapeo es solo para una sucursal es el ID de la misma
        /// </summary>
        long? IDSucursal { get; }
    }
}
