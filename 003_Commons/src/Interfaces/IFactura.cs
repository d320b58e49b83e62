/*
 * Gives printing, tax and reporting code a read-only view of an invoice: header, client, branch,
 * cashier, seller, document type and totals, with lines, payment methods and payment terms as
 * lists. Only IDVendedor has a setter, so the seller is the one value a consumer can change
 * through this view. Money totals are decimal while the discount percentages are double, so
 * combining them needs explicit casts. IImpuesto.CalcluarImpuesto and IShopping.ReportarVenta both
 * receive an invoice through this interface.
 */
using System.Collections.Generic;
using MileLio.Commons.Utils;

namespace MileLio.Commons.Interfaces
{
    public interface IFactura
    {
        long Referencia { get; }

        List<IFacturaLinea> LineasReales { get; }

        List<IFacturaMedioPago> IFacturaMediosPagoSinVales { get; }

        List<IFacturaTerminoPago> IFacturaTerminosPagos { get; }
        
        string Direccion { get; }

        string ClienteString { get; }
        string ClienteDireccion { get; }
        string ClienteNroDocumento { get; }
        string ClienteTipoDocIdentidad { get; }
        /// <summary>
        /// IDCliente is nullable and may be null, while the client text members are plain strings.
        /// </summary>
        long? IDCliente { get;  }

        string NumRegImpositivo { get; }

        string Mensaje { get; }
        string Observaciones { get; }

        string SucursalNombre { get; }
        string EmpresaNombre { get; }
        string NroRegImpositivoSucursal { get; }

        string SucursalDireccion { get; }
        string SucursalTelefonos { get; }
        string SucursalNroRegistroImpositivo { get; }
        string SucursalCodigoValidacionTC { get; }

        System.DateTime FechaDocumento { get; }
        string TipoDocumentoNombre { get; }
        bool TipoDocumentoEsDevolucion { get;  }
        ModoTipoDocumento TipoDocumentoModo { get;  }
        bool TipoDocumentoEsManual { get; }
        
        /// <summary>
        /// Two CondicionIVA values are exposed, one from the document type and one from the client,
        /// and the two may differ.
        /// </summary>
        CondicionIVA TipoDocumentoCondicionIVA { get; }

        CondicionIVA ClienteCondicionIVA { get; }

        string SerieInterna { get; }
        long NumeroInterno { get; }
        string SerieYNroInterno { get; }
        string SerieYNroPreimpreso { get; }

        long CajeroNumero { get; }
        string CajeroNombre { get; }

        long IDVendedor { get; set;  }
        long VendedorNumero { get;  }
        string VendedorNombreUsuario { get; }

        int POSNumero { get; }        
        /// <summary>
        /// Descuento is a double, while TotalDescuentos below is a decimal.
        /// </summary>
        double Descuento { get; }

        double DescuentoTotalPorcentaje { get;  }
        double DescuentoTotalPorcentajeSinConsiderarVales { get;  }

        string MonedaCodigo { get; }
        string MonedaNombre { get; }
        string MonedaSimbolo { get; }
        string FormaPago { get; }
        decimal Monto { get; }

        decimal Redondeo { get; }
        decimal TotalNeto { get; }
        decimal TotalDescuentos { get;  }
        decimal TotalImpuestos { get; }
        decimal TotalFinalIVAIncl { get; }
        decimal Recargo { get; }
        decimal ValorCotizacion { get; }

        bool EsReimpresion { get; }

        /// <summary>
        /// GetTotalIVA and GetTotalMontoGravado take the tax percentage as a decimal argument and
        /// return a decimal total for it. GetTotalInteresesPlanesPago takes no rate.
        /// </summary>
        decimal GetTotalIVA(decimal ptajeImpuesto);
        decimal GetTotalMontoGravado(decimal ptajeImpuesto);
        decimal GetTotalInteresesPlanesPago();
        
        /// <summary>
        /// The vale flags are separate members from the nullable vale IDs beside them. The
        /// interface itself does not tie a flag to its ID, so implementations must keep the two in
        /// step.
        /// </summary>
        bool HasValeAutoGenerado { get; }
        
        long? ValeAutogeneradoID { get; }
        string ValeAutogeneradoSimboloMoneda { get; }
        decimal ValeAutogeneradoMonto { get; }

        bool HasValeVendido { get; }
        
        long? ValeVendidoID { get; }
        string ValeVendidoSimboloMoneda { get; }
        decimal ValeVendidoMonto { get; }
        string ValeVendidoComentarios { get; }
        bool HasMedioPagoVale { get; }

        bool HasTarjetaFidelizacion { get; }
        string TarjetaFidelizacionNombre { get; }
        decimal TarjetaFidelizacionPuntos { get; }

        string NroFacturaAnulacion { get; }

        long ImpuestoEmpresaID { get; }
        double ImpuestoEmpresaTasa { get; }
    }
}
