using System.Collections.Generic;
using MileLio.Entities;

namespace MileLio.Common.BL.ParamObjects
{
    /// <summary>
    /// Resultado de ejecutar las promociones sobre una factura.
    /// </summary>
    public class EjecucionPromosResult
    {
        /// <summary>
        /// Both lists are null until set, because this type has no constructor.
        /// </summary>
        public List<string> AccionesAMostrar { get; set; }
        public List<PromocionEnGrupo> PromocionesAplicadas { get; set; }
    }

    /// <summary>
    /// Totales de compras y devoluciones de un cliente.
    /// </summary>
    public class EstadisticaCliente
    {
        public long TotalArtVentas { get; set; }
        public long TotalArtDevoluciones { get; set; }
        public decimal TotalImporteNeto { get; set; }
        public int TotalFacutras { get; set; }
    }

    /// <summary>
    /// Un medio de pago de un documento, con su promocion financiera de tarjeta.
    /// </summary>
    public partial class ConsultaMediosPagoData
    {
        public long IDDocumento { get; set; }
        public long IDMoneda { get; set; }
        public long IDTarjetaCredito { get; set; }
        public string TarjetaCredito { get; set; }
        public string Banco { get; set; }
        public string PromocionFinanciera { get; set; }
        public bool EsDevolucion { get; set; }
        public bool TarjetaCreditoIvaPromoDevuelto { get; set; }
        public decimal VentaSinSigno { get; set; }
        /// <summary>
        /// Nullable amounts separate "no discount" (null) from a discount of zero.
        /// </summary>
        public decimal? MontoDescuentoFacturaSinSigno { get; set; }
        public decimal? MontoDescuentoEstadoCtaSinSigno { get; set; }
        public decimal? MontoDescuentoEstadoCta { get; set; }
        public decimal? MontoAbsorcionPromoEmpresa { get; set; }
        public double? PorcentajeAbosrcionPromo { get; set; }
    }

    /// <summary>
    /// Con que base trabaja una consulta: la de la fachada o la del servidor principal.
    /// </summary>
    public enum TipoConexion
    {
        SAME_CONNECTION,
        MAIN_SERVER_CONNECTION
    }

    public enum TipoReporteVentas
    {
        UNIDADES_SKU_SUCURSAL,
        HISTORICO_COSTO_PRECIOS_SALDO
    }

    /// <summary>
    /// Propiedad que puede usar una regla de promocion, con sus propiedades hijas.
    /// </summary>
    public class ReglaPropiedad
    {
        /// <summary>
        /// Hijos always starts empty, so walking the tree needs no null check unless the list is
        /// replaced. EsHoja is set independently of how many children there are.
        /// </summary>
        public ReglaPropiedad(string propiedad, string descripcion, bool esHoja)
        {
            this.Propiedad = propiedad;
            this.Descripcion = descripcion;
            this.EsHoja = esHoja;
            this.Hijos = new List<ReglaPropiedad>();
        }

        public string Propiedad { get; set; }
        public string Descripcion { get; set; }
        public bool EsHoja { get; set; }
        public List<ReglaPropiedad> Hijos { get; set; }
    }
}
