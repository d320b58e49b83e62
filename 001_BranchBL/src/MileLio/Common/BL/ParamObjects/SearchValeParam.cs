using System;
using MileLio.Entities;

namespace MileLio.Common.BL.ParamObjects
{
    /// <summary>
    /// Resultado de la busqueda de un vale: su estado y, si se puede usar, el vale.
    /// </summary>
    public class SearchValeParam
    {
        /// <summary>
        /// Set only when the voucher can be used; read EstadoVale first.
        /// </summary>
        public Vale Vale { get; set; }
        public Moneda MonedaVale { get; set; }
        public EstadoVale EstadoVale { get; set; }
        public DateTime? FechaVencimiento { get; set; }
        public DateTime? FechaCancelacion { get; set; }
        public string ComentariosCancelacion { get; set; }
        public DateTime? FechaUtilizacion { get; set; }
    }
}
