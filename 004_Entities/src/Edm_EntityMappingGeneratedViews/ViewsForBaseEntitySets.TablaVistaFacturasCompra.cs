/*
 * Supplies the Entity Framework mapping view for the store-side extent VW_Facturas_Compra, which
 * it fills from the conceptual entity set MileLioEntities.VWFacturasCompra. The one method here
 * builds an Entity SQL query as text and pairs it with the fully qualified extent name, so that
 * the EntityViewContainer base type the class derives from can supply a pregenerated view. No
 * state is kept between calls. Each call builds a fresh string from the same constant literal, so
 * the result never changes and calls may come in any order.
 */
namespace Edm_EntityMappingGeneratedViews
{
    using System.Data.Mapping;
    using System.Collections.Generic;
    
    /// <summary>
    /// Implements a mapping view container for element type 'Edm_EntityMappingGeneratedViews.ViewsForBaseEntitySets4FBBF0CF202E42C60E8930949E8160AB2E5D7F6EC3DA121E17BFA128EC8CC087'.
    /// Mapping target element name: 'MileLioModelStoreContainer'.
    /// </summary>
    public sealed partial class ViewsForBaseEntitySets4FBBF0CF202E42C60E8930949E8160AB2E5D7F6EC3DA121E17BFA128EC8CC087 : EntityViewContainer {
        /// <summary>
        /// Creates a view for extent 'MileLioModelStoreContainer.VW_Facturas_Compra'.
        /// </summary>
        private KeyValuePair<string, string> GetView513()
        {
            // The capacity passed here only presizes the buffer for the query text and caps
            // nothing. If the literal below grows past it, the builder simply reallocates, and if
            // the literal shrinks, the extra space goes unused. Any capacity, zero included,
            // yields the same final string, so the number needs no update when the query changes.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(10144);
            // The inner SELECT reads each property of the conceptual entity T and gives it an
            // alias prefixed with VW_Facturas_Compra. The outer SELECT VALUE then passes those
            // aliases to the constructor of MileLioModel.Store.VW_Facturas_Compra. Entity SQL
            // constructor arguments are positional, so the argument order must match that store
            // type's property order. A column added to the store type therefore needs both an
            // alias in the inner list and an argument in the matching position of the outer call.
            builder.Append(@"
    SELECT VALUE -- Constructing VW_Facturas_Compra
        [MileLioModel.Store.VW_Facturas_Compra](T1.[VW_Facturas_Compra.IDDocumento], T1.[VW_Facturas_Compra.VersionApp], T1.[VW_Facturas_Compra.IDCliente], T1.[VW_Facturas_Compra.EmisorDireccion], T1.[VW_Facturas_Compra.EmisorEmpresa], T1.[VW_Facturas_Compra.EmisorNumRegImpositivo], T1.[VW_Facturas_Compra.IDProveedor], T1.[VW_Facturas_Compra.ProveedorNombre], T1.[VW_Facturas_Compra.ProveedorCodigo], T1.[VW_Facturas_Compra.FechaImpresion], T1.[VW_Facturas_Compra.FechaDocumento], T1.[VW_Facturas_Compra.IDMoneda], T1.[VW_Facturas_Compra.SerieInterna], T1.[VW_Facturas_Compra.NumeroInterno], T1.[VW_Facturas_Compra.IDSucursal], T1.[VW_Facturas_Compra.SucursalNombre], T1.[VW_Facturas_Compra.IDPOS], T1.[VW_Facturas_Compra.IDCajaAcumula], T1.[VW_Facturas_Compra.CajaAcumulaNombre], T1.[VW_Facturas_Compra.IDTipoDocumento], T1.[VW_Facturas_Compra.Descuento1], T1.[VW_Facturas_Compra.Descuento2], T1.[VW_Facturas_Compra.Descuento3], T1.[VW_Facturas_Compra.DescuentoTotalPorcentaje], T1.[VW_Facturas_Compra.Monto], T1.[VW_Facturas_Compra.TotalImpuestos], T1.[VW_Facturas_Compra.TotalDescuentosIVAInc], T1.[VW_Facturas_Compra.TotalFinalIVAInc], T1.[VW_Facturas_Compra.ImportePendiente], T1.[VW_Facturas_Compra.Redondeo], T1.[VW_Facturas_Compra.Recargo], T1.[VW_Facturas_Compra.UltimaReimpresion], T1.[VW_Facturas_Compra.Observaciones], T1.[VW_Facturas_Compra.OrdenCompraCliente], T1.[VW_Facturas_Compra.EmpresaNombre], T1.[VW_Facturas_Compra.NroRegImpositivoSucursal], T1.[VW_Facturas_Compra.ID_EMPRESA], T1.[VW_Facturas_Compra.EmpresaNroRegistroImpositivo], T1.[VW_Facturas_Compra.SucursalTelefono1], T1.[VW_Facturas_Compra.SucursalTelefono2], T1.[VW_Facturas_Compra.SucursalCodigoValidacionTC], T1.[VW_Facturas_Compra.CajeroNombre], T1.[VW_Facturas_Compra.CajeroNumero], T1.[VW_Facturas_Compra.CajeroApellido], T1.[VW_Facturas_Compra.POSNumero], T1.[VW_Facturas_Compra.FacturaAnulacionSerieInterna], T1.[VW_Facturas_Compra.FacturaAnulacionNumeroInterno], T1.[VW_Facturas_Compra.ValorCotizacion], T1.[VW_Facturas_Compra.IDArqueoApertura], T1.[VW_Facturas_Compra.IDFacturaLinea], T1.[VW_Facturas_Compra.LineaCantidad], T1.[VW_Facturas_Compra.LineaSKUEmpresaCalidadNombre], T1.[VW_Facturas_Compra.LineaSKUEmpersaCodigoBarras], T1.[VW_Facturas_Compra.LineaProductoCodigoInterno], T1.[VW_Facturas_Compra.LineaProductoNombre], T1.[VW_Facturas_Compra.LienaTalleValor1], T1.[VW_Facturas_Compra.LienaTalleValor2], T1.[VW_Facturas_Compra.LienaTalleValor3], T1.[VW_Facturas_Compra.TotalLinea], T1.[VW_Facturas_Compra.TextoLinea], T1.[VW_Facturas_Compra.LineaTextoLote], T1.[VW_Facturas_Compra.LineaComentario], T1.[VW_Facturas_Compra.LineaPrecioUnitario], T1.[VW_Facturas_Compra.LineaDescuento1], T1.[VW_Facturas_Compra.LineaDescuento2], T1.[VW_Facturas_Compra.LineaDescuento3], T1.[VW_Facturas_Compra.LineaCambiarPrecio], T1.[VW_Facturas_Compra.LineaCambiarDescripcion], T1.[VW_Facturas_Compra.LineaImpuesto], T1.[VW_Facturas_Compra.MedioPagoID], T1.[VW_Facturas_Compra.MedioPagoTipo], T1.[VW_Facturas_Compra.MedioPagoTipoNombre], T1.[VW_Facturas_Compra.MedioPagoIDMoneda], T1.[VW_Facturas_Compra.MedioPagoMonto], T1.[VW_Facturas_Compra.MedioPagoDescripcion], T1.[VW_Facturas_Compra.MedioPagoTCNroTarjetaCredito], T1.[VW_Facturas_Compra.MedioPagoTCTitularTarjeta], T1.[VW_Facturas_Compra.MedioPagoTCCodigoTarjeta], T1.[VW_Facturas_Compra.MedioPagoTCNombreTarjeta], T1.[VW_Facturas_Compra.MedioPagoValorCotizacion], T1.[VW_Facturas_Compra.MedioPagoTCEsDebito], T1.[VW_Facturas_Compra.TerminoPagoIDTerminoPago], T1.[VW_Facturas_Compra.TerminoPagoTerminoPagoCodigo], T1.[VW_Facturas_Compra.TerminoPagoTerminoPagoNombre])
    FROM (
        SELECT 
            T.IDDocumento AS [VW_Facturas_Compra.IDDocumento], 
            T.VersionApp AS [VW_Facturas_Compra.VersionApp], 
            T.IDCliente AS [VW_Facturas_Compra.IDCliente], 
            T.EmisorDireccion AS [VW_Facturas_Compra.EmisorDireccion], 
            T.EmisorEmpresa AS [VW_Facturas_Compra.EmisorEmpresa], 
            T.EmisorNumRegImpositivo AS [VW_Facturas_Compra.EmisorNumRegImpositivo], 
            T.IDProveedor AS [VW_Facturas_Compra.IDProveedor], 
            T.ProveedorNombre AS [VW_Facturas_Compra.ProveedorNombre], 
            T.ProveedorCodigo AS [VW_Facturas_Compra.ProveedorCodigo], 
            T.FechaImpresion AS [VW_Facturas_Compra.FechaImpresion], 
            T.FechaDocumento AS [VW_Facturas_Compra.FechaDocumento], 
            T.IDMoneda AS [VW_Facturas_Compra.IDMoneda], 
            T.SerieInterna AS [VW_Facturas_Compra.SerieInterna], 
            T.NumeroInterno AS [VW_Facturas_Compra.NumeroInterno], 
            T.IDSucursal AS [VW_Facturas_Compra.IDSucursal], 
            T.SucursalNombre AS [VW_Facturas_Compra.SucursalNombre], 
            T.IDPOS AS [VW_Facturas_Compra.IDPOS], 
            T.IDCajaAcumula AS [VW_Facturas_Compra.IDCajaAcumula], 
            T.CajaAcumulaNombre AS [VW_Facturas_Compra.CajaAcumulaNombre], 
            T.IDTipoDocumento AS [VW_Facturas_Compra.IDTipoDocumento], 
            T.Descuento1 AS [VW_Facturas_Compra.Descuento1], 
            T.Descuento2 AS [VW_Facturas_Compra.Descuento2], 
            T.Descuento3 AS [VW_Facturas_Compra.Descuento3], 
            T.DescuentoTotalPorcentaje AS [VW_Facturas_Compra.DescuentoTotalPorcentaje], 
            T.Monto AS [VW_Facturas_Compra.Monto], 
            T.TotalImpuestos AS [VW_Facturas_Compra.TotalImpuestos], 
            T.TotalDescuentosIVAInc AS [VW_Facturas_Compra.TotalDescuentosIVAInc], 
            T.TotalFinalIVAInc AS [VW_Facturas_Compra.TotalFinalIVAInc], 
            T.ImportePendiente AS [VW_Facturas_Compra.ImportePendiente], 
            T.Redondeo AS [VW_Facturas_Compra.Redondeo], 
            T.Recargo AS [VW_Facturas_Compra.Recargo], 
            T.UltimaReimpresion AS [VW_Facturas_Compra.UltimaReimpresion], 
            T.Observaciones AS [VW_Facturas_Compra.Observaciones], 
            T.OrdenCompraCliente AS [VW_Facturas_Compra.OrdenCompraCliente], 
            T.EmpresaNombre AS [VW_Facturas_Compra.EmpresaNombre], 
            T.NroRegImpositivoSucursal AS [VW_Facturas_Compra.NroRegImpositivoSucursal], 
            T.ID_EMPRESA AS [VW_Facturas_Compra.ID_EMPRESA], 
            T.EmpresaNroRegistroImpositivo AS [VW_Facturas_Compra.EmpresaNroRegistroImpositivo], 
            T.SucursalTelefono1 AS [VW_Facturas_Compra.SucursalTelefono1], 
            T.SucursalTelefono2 AS [VW_Facturas_Compra.SucursalTelefono2], 
            T.SucursalCodigoValidacionTC AS [VW_Facturas_Compra.SucursalCodigoValidacionTC], 
            T.CajeroNombre AS [VW_Facturas_Compra.CajeroNombre], 
            T.CajeroNumero AS [VW_Facturas_Compra.CajeroNumero], 
            T.CajeroApellido AS [VW_Facturas_Compra.CajeroApellido], 
            T.POSNumero AS [VW_Facturas_Compra.POSNumero], 
            T.FacturaAnulacionSerieInterna AS [VW_Facturas_Compra.FacturaAnulacionSerieInterna], 
            T.FacturaAnulacionNumeroInterno AS [VW_Facturas_Compra.FacturaAnulacionNumeroInterno], 
            T.ValorCotizacion AS [VW_Facturas_Compra.ValorCotizacion], 
            T.IDArqueoApertura AS [VW_Facturas_Compra.IDArqueoApertura], 
            T.IDFacturaLinea AS [VW_Facturas_Compra.IDFacturaLinea], 
            T.LineaCantidad AS [VW_Facturas_Compra.LineaCantidad], 
            T.LineaSKUEmpresaCalidadNombre AS [VW_Facturas_Compra.LineaSKUEmpresaCalidadNombre], 
            T.LineaSKUEmpersaCodigoBarras AS [VW_Facturas_Compra.LineaSKUEmpersaCodigoBarras], 
            T.LineaProductoCodigoInterno AS [VW_Facturas_Compra.LineaProductoCodigoInterno], 
            T.LineaProductoNombre AS [VW_Facturas_Compra.LineaProductoNombre], 
            T.LienaTalleValor1 AS [VW_Facturas_Compra.LienaTalleValor1], 
            T.LienaTalleValor2 AS [VW_Facturas_Compra.LienaTalleValor2], 
            T.LienaTalleValor3 AS [VW_Facturas_Compra.LienaTalleValor3], 
            T.TotalLinea AS [VW_Facturas_Compra.TotalLinea], 
            T.TextoLinea AS [VW_Facturas_Compra.TextoLinea], 
            T.LineaTextoLote AS [VW_Facturas_Compra.LineaTextoLote], 
            T.LineaComentario AS [VW_Facturas_Compra.LineaComentario], 
            T.LineaPrecioUnitario AS [VW_Facturas_Compra.LineaPrecioUnitario], 
            T.LineaDescuento1 AS [VW_Facturas_Compra.LineaDescuento1], 
            T.LineaDescuento2 AS [VW_Facturas_Compra.LineaDescuento2], 
            T.LineaDescuento3 AS [VW_Facturas_Compra.LineaDescuento3], 
            T.LineaCambiarPrecio AS [VW_Facturas_Compra.LineaCambiarPrecio], 
            T.LineaCambiarDescripcion AS [VW_Facturas_Compra.LineaCambiarDescripcion], 
            T.LineaImpuesto AS [VW_Facturas_Compra.LineaImpuesto], 
            T.MedioPagoID AS [VW_Facturas_Compra.MedioPagoID], 
            T.tMedioPagoTipo AS [VW_Facturas_Compra.MedioPagoTipo], 
            T.MedioPagoTipoNombre AS [VW_Facturas_Compra.MedioPagoTipoNombre], 
            T.MedioPagoIDMoneda AS [VW_Facturas_Compra.MedioPagoIDMoneda], 
            T.MedioPagoMonto AS [VW_Facturas_Compra.MedioPagoMonto], 
            T.MedioPagoDescripcion AS [VW_Facturas_Compra.MedioPagoDescripcion], 
            T.MedioPagoTCNroTarjetaCredito AS [VW_Facturas_Compra.MedioPagoTCNroTarjetaCredito], 
            T.MedioPagoTCTitularTarjeta AS [VW_Facturas_Compra.MedioPagoTCTitularTarjeta], 
            T.MedioPagoTCCodigoTarjeta AS [VW_Facturas_Compra.MedioPagoTCCodigoTarjeta], 
            T.MedioPagoTCNombreTarjeta AS [VW_Facturas_Compra.MedioPagoTCNombreTarjeta], 
            T.MedioPagoValorCotizacion AS [VW_Facturas_Compra.MedioPagoValorCotizacion], 
            T.MedioPagoTCEsDebito AS [VW_Facturas_Compra.MedioPagoTCEsDebito], 
            T.TerminoPagoIDTerminoPago AS [VW_Facturas_Compra.TerminoPagoIDTerminoPago], 
            T.TerminoPagoTerminoPagoCodigo AS [VW_Facturas_Compra.TerminoPagoTerminoPagoCodigo], 
            T.TerminoPagoTerminoPagoNombre AS [VW_Facturas_Compra.TerminoPagoTerminoPagoNombre], 
            True AS _from0
        FROM MileLioEntities.VWFacturasCompra AS T
    ) AS T1");
            // The key is the extent's container-qualified name, which is how this view is matched
            // to the store extent it describes. A key that differs from the extent's real name
            // would leave the view unmatched, so renaming the store container or view means
            // changing this string as well. The value is the query produced above. ToString runs
            // only after the whole literal has been appended, so the returned text always holds
            // the complete view.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.VW_Facturas_Compra", builder.ToString());
        }
    }
}
