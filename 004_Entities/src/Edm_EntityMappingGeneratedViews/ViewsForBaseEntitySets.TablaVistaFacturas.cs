/*
 * Supplies the query view that maps the store-side VW_Facturas set to the conceptual model. The
 * class is a sealed partial type deriving from the Entity Framework EntityViewContainer.
 * GetView503 assembles one Entity SQL statement and returns it with the name of the store extent
 * it defines. Reading follows a fixed path. Each row of the conceptual set
 * MileLioEntities.VWFacturas is projected into aliased columns. Those columns are then passed to
 * the constructor of the store entity type MileLioModel.Store.VW_Facturas. The method is private
 * and takes no input, so it yields the same pair on every call.
 */
namespace Edm_EntityMappingGeneratedViews
{
    using System.Data.Mapping;
    using System.Data.Metadata.Edm;
    
    
    /// <summary>
    /// Represents mapping between model and database.
    /// </summary>
    public sealed partial class ViewsForBaseEntitySets4FBBF0CF202E42C60E8930949E8160AB2E5D7F6EC3DA121E17BFA128EC8CC087 : EntityViewContainer
    {
        /// <summary>
        /// Returns mapping between logical and conceptual schema definitions.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string,string> GetView503()
        {
            // The capacity only pre-sizes the buffer so the single Append below can fill it
            // without reallocating. A longer text would still be stored, because StringBuilder
            // grows as needed, so this number never changes the returned query.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(16850);
            // The adjacent string literals joined with + form one constant, so breaks inside
            // identifiers (such as "VW_F" + "acturas") have no effect on the query text. The inner
            // SELECT reads every row of MileLioEntities.VWFacturas as T; with no WHERE clause, all
            // rows are mapped. Each property is renamed to an alias of the form
            // [VW_Facturas.Name]. Most names match, but some do not: tTipoFactura becomes
            // TipoFactura, IDCajaAcumula becomes CajaAcumula, IDEmpresa becomes ID_EMPRESA, and
            // MedioPagoTCCodigoAutorizacionExterna becomes MedioPagoTCCodigoAutorizacionManual.
            // The outer SELECT VALUE passes the aliases to the store type constructor by position,
            // so their order must match that type's properties.
            builder.Append("\r\n    SELECT VALUE -- Constructing VW_Facturas\r\n        [MileLioModel.Store.VW_F" +
                           "acturas](T1.[VW_Facturas.IDDocumento], T1.[VW_Facturas.VersionApp], T1.[VW_Factu" +
                           "ras.TipoFactura], T1.[VW_Facturas.Manual], T1.[VW_Facturas.IDCliente], T1.[VW_Fa" +
                           "cturas.Direccion], T1.[VW_Facturas.ClienteNombre], T1.[VW_Facturas.ClienteCondic" +
                           "ionIVA], T1.[VW_Facturas.ClienteIDTipoDocIdentidad], T1.[VW_Facturas.ClienteRetai" +
                           "lApellido], T1.[VW_Facturas.ClienteNroDocumento], T1.[VW_Facturas.ClienteMayCodi" +
                           "go], T1.[VW_Facturas.ClienteEmpresa], T1.[VW_Facturas.Suspendida], T1.[VW_Factur" +
                           "as.FechaImpresion], T1.[VW_Facturas.FechaDocumento], T1.[VW_Facturas.IDMoneda], " +
                           "T1.[VW_Facturas.SerieInterna], T1.[VW_Facturas.NumeroInterno], T1.[VW_Facturas.S" +
                           "eriePreImpresaVia1], T1.[VW_Facturas.NumeroPreImpresoVia1], T1.[VW_Facturas.IDSu" +
                           "cursal], T1.[VW_Facturas.SucursalNombre], T1.[VW_Facturas.IDPOS], T1.[VW_Factura" +
                           "s.CajaAcumula], T1.[VW_Facturas.CajaAcumulaNombre], T1.[VW_Facturas.IDTipoDocume" +
                           "nto], T1.[VW_Facturas.Descuento], T1.[VW_Facturas.DescuentoTotalUsuarioSinIVA], " +
                           "T1.[VW_Facturas.DescuentoTotalPromoFinancierasIVAInc], T1.[VW_Facturas.Descuento" +
                           "TotalPromoReglasSinIVA], T1.[VW_Facturas.DescuentoTotalPromoReglasIVAInc], T1.[V" +
                           "W_Facturas.DescuentoPromoReglas], T1.[VW_Facturas.DescuentoTotalPorcentaje], T1." +
                           "[VW_Facturas.Monto], T1.[VW_Facturas.TotalImpuestos], T1.[VW_Facturas.TotalDescu" +
                           "entos], T1.[VW_Facturas.TotalDescuentosSinIVA], T1.[VW_Facturas.TotalFinalIVAInc" +
                           "], T1.[VW_Facturas.ImportePendiente], T1.[VW_Facturas.TotalNetoSinIVA], T1.[VW_F" +
                           "acturas.Redondeo], T1.[VW_Facturas.Recargo], T1.[VW_Facturas.IDVendedor], T1.[VW" +
                           "_Facturas.UltimaReimpresion], T1.[VW_Facturas.Observaciones], T1.[VW_Facturas.Or" +
                           "denCompraCliente], T1.[VW_Facturas.NumRegImpositivo], T1.[VW_Facturas.Mensaje], " +
                           "T1.[VW_Facturas.EmpresaNombre], T1.[VW_Facturas.NroRegImpositivoSucursal], T1.[V" +
                           "W_Facturas.ID_EMPRESA], T1.[VW_Facturas.EmpresaNroRegistroImpositivo], T1.[VW_Fa" +
                           "cturas.SucursalDireccionCalle], T1.[VW_Facturas.SucursalDireccionNumero], T1.[VW" +
                           "_Facturas.SucursalDireccionApto], T1.[VW_Facturas.SucursalTelefono1], T1.[VW_Fac" +
                           "turas.SucursalTelefono2], T1.[VW_Facturas.SucursalCodigoValidacionTC], T1.[VW_Fa" +
                           "cturas.CajeroNombre], T1.[VW_Facturas.CajeroNumero], T1.[VW_Facturas.CajeroApell" +
                           "ido], T1.[VW_Facturas.VendedorNumero], T1.[VW_Facturas.VendedorNombreUsuario], T" +
                           "1.[VW_Facturas.VendedorApellido], T1.[VW_Facturas.POSNumero], T1.[VW_Facturas.Ta" +
                           "rjetaFidelizacionNombre], T1.[VW_Facturas.TarjetaFidelizacionPuntos], T1.[VW_Fac" +
                           "turas.FacturaAnulacionID], T1.[VW_Facturas.FacturaAnulacionSerieInterna], T1.[VW" +
                           "_Facturas.FacturaAnulacionNumeroInterno], T1.[VW_Facturas.ValorCotizacion], T1.[" +
                           "VW_Facturas.IDArqueoApertura], T1.[VW_Facturas.FactorPuntosGeneradosPromociones]" +
                           ", T1.[VW_Facturas.IDFacturaLinea], T1.[VW_Facturas.LineaCantidad], T1.[VW_Factur" +
                           "as.LineaSKUEmpresaCalidadNombre], T1.[VW_Facturas.LineaSKUEmpersaCodigoBarras], " +
                           "T1.[VW_Facturas.LineaProductoCodigoInterno], T1.[VW_Facturas.LineaProductoNombre" +
                           "], T1.[VW_Facturas.LienaTalleValor1], T1.[VW_Facturas.LienaTalleValor2], T1.[VW_" +
                           "Facturas.LienaTalleValor3], T1.[VW_Facturas.TotalLinea], T1.[VW_Facturas.TextoLi" +
                           "nea], T1.[VW_Facturas.LineaTextoLote], T1.[VW_Facturas.LineaComentario], T1.[VW_" +
                           "Facturas.LineaSKUEmpresaEsSaldo], T1.[VW_Facturas.LineaPrecioUnitario], T1.[VW_F" +
                           "acturas.LineaDescuento], T1.[VW_Facturas.LineaDescuentoPromoReglas], T1.[VW_Fact" +
                           "uras.LineaIDFacturaOrigenVenta], T1.[VW_Facturas.LineaCambiarPrecio], T1.[VW_Fac" +
                           "turas.LineaCambiarDescripcion], T1.[VW_Facturas.LineaImpuesto], T1.[VW_Facturas." +
                           "LineaFactorPuntosGeneradosPromociones], T1.[VW_Facturas.MedioPagoID], T1.[VW_Fac" +
                           "turas.MedioPagoTipo], T1.[VW_Facturas.MedioPagoTipoNombre], T1.[VW_Facturas.Medi" +
                           "oPagoIDMoneda], T1.[VW_Facturas.MedioPagoMonto], T1.[VW_Facturas.MedioPagoDescri" +
                           "pcion], T1.[VW_Facturas.MedioPagoValeMontoIVAInc], T1.[VW_Facturas.MedioPagoVale" +
                           "MontoSinIVA], T1.[VW_Facturas.MedioPagoValeID], T1.[VW_Facturas.MedioPagoValeTas" +
                           "aImpuestoIVA], T1.[VW_Facturas.MedioPagoTCNroTarjetaCredito], T1.[VW_Facturas.Me" +
                           "dioPagoTCAutorizacion], T1.[VW_Facturas.MedioPagoTCLote], T1.[VW_Facturas.MedioP" +
                           "agoTCNroDocIdentidad], T1.[VW_Facturas.MedioPagoTCTitularTarjeta], T1.[VW_Factur" +
                           "as.MedioPagoTCNumeroTicket], T1.[VW_Facturas.MedioPagoTCCodigoAutorizacionManual" +
                           "], T1.[VW_Facturas.MedioPagoTCCodComercio], T1.[VW_Facturas.MedioPagoTCAutorizac" +
                           "ionManual], T1.[VW_Facturas.MedioPagoTCMontoInteres], T1.[VW_Facturas.MedioPagoT" +
                           "CCodigoTarjeta], T1.[VW_Facturas.MedioPagoTCNombreTarjeta], T1.[VW_Facturas.Medi" +
                           "oPagoTCCuotasPlan], T1.[VW_Facturas.MedioPagoValorCotizacion], T1.[VW_Facturas.M" +
                           "edioPagoTCEsDebito], T1.[VW_Facturas.IDValeAutogenerado], T1.[VW_Facturas.ValeAu" +
                           "togeneradoMontoIVAInc], T1.[VW_Facturas.ValeAutogeneradoVencimiento], T1.[VW_Fac" +
                           "turas.ValeAutogeneradoSerieInterna], T1.[VW_Facturas.ValeAutogeneradoNumeroInter" +
                           "no], T1.[VW_Facturas.ValeAutogeneradoIDTipoDocumento], T1.[VW_Facturas.ValeAutog" +
                           "eneradoIDMoneda], T1.[VW_Facturas.ValeAutogeneradoMontoSinIVA], T1.[VW_Facturas." +
                           "IDValeVendido], T1.[VW_Facturas.ValeVendidoMontoIVAInc], T1.[VW_Facturas.ValeVen" +
                           "didoVencimiento], T1.[VW_Facturas.ValeVendidoSerieInterna], T1.[VW_Facturas.Vale" +
                           "VendidoNumeroInterno], T1.[VW_Facturas.ValeVendidoIDTipoDocumento], T1.[VW_Factu" +
                           "ras.ValeVendidoIDMoneda], T1.[VW_Facturas.ValeVendidoMontoSinIVA], T1.[VW_Factur" +
                           "as.ValeVendidoComentarios], T1.[VW_Facturas.TerminoPagoID], T1.[VW_Facturas.Term" +
                           "inoPagoDescripcion], T1.[VW_Facturas.TerminoPagoMonto], T1.[VW_Facturas.TerminoP" +
                           "agoValorCotizacion], T1.[VW_Facturas.TerminoPagoIDTerminoPago], T1.[VW_Facturas." +
                           "TerminoPagoTerminoPagoCodigo], T1.[VW_Facturas.TerminoPagoTerminoPagoNombre], T1" +
                           ".[VW_Facturas.TerminoPagoIDMoneda], T1.[VW_Facturas.ExpoModVta], T1.[VW_Facturas" +
                           ".ExpoViaTransporte], T1.[VW_Facturas.ExpoClausulaVta])\r\n    FROM (\r\n        SELE" +
                           "CT \r\n            T.IDDocumento AS [VW_Facturas.IDDocumento], \r\n            T.Ver" +
                           "sionApp AS [VW_Facturas.VersionApp], \r\n            T.tTipoFactura AS [VW_Factura" +
                           "s.TipoFactura], \r\n            T.Manual AS [VW_Facturas.Manual], \r\n            T." +
                           "IDCliente AS [VW_Facturas.IDCliente], \r\n            T.Direccion AS [VW_Facturas." +
                           "Direccion], \r\n            T.ClienteNombre AS [VW_Facturas.ClienteNombre], \r\n    " +
                           "        T.tClienteCondicionIVA AS [VW_Facturas.ClienteCondicionIVA], \r\n         " +
                           "   T.ClienteIDTipoDocIdentidad AS [VW_Facturas.ClienteIDTipoDocIdentidad], \r\n   " +
                           "         T.ClienteRetailApellido AS [VW_Facturas.ClienteRetailApellido], \r\n     " +
                           "       T.ClienteNroDocumento AS [VW_Facturas.ClienteNroDocumento], \r\n           " +
                           " T.ClienteMayCodigo AS [VW_Facturas.ClienteMayCodigo], \r\n            T.ClienteEm" +
                           "presa AS [VW_Facturas.ClienteEmpresa], \r\n            T.Suspendida AS [VW_Factura" +
                           "s.Suspendida], \r\n            T.FechaImpresion AS [VW_Facturas.FechaImpresion], \r" +
                           "\n            T.FechaDocumento AS [VW_Facturas.FechaDocumento], \r\n            T.I" +
                           "DMoneda AS [VW_Facturas.IDMoneda], \r\n            T.SerieInterna AS [VW_Facturas." +
                           "SerieInterna], \r\n            T.NumeroInterno AS [VW_Facturas.NumeroInterno], \r\n " +
                           "           T.SeriePreImpresaVia1 AS [VW_Facturas.SeriePreImpresaVia1], \r\n       " +
                           "     T.NumeroPreImpresoVia1 AS [VW_Facturas.NumeroPreImpresoVia1], \r\n           " +
                           " T.IDSucursal AS [VW_Facturas.IDSucursal], \r\n            T.SucursalNombre AS [VW" +
                           "_Facturas.SucursalNombre], \r\n            T.IDPOS AS [VW_Facturas.IDPOS], \r\n     " +
                           "       T.IDCajaAcumula AS [VW_Facturas.CajaAcumula], \r\n            T.CajaAcumula" +
                           "Nombre AS [VW_Facturas.CajaAcumulaNombre], \r\n            T.IDTipoDocumento AS [V" +
                           "W_Facturas.IDTipoDocumento], \r\n            T.Descuento AS [VW_Facturas.Descuento" +
                           "], \r\n            T.DescuentoTotalUsuarioSinIVA AS [VW_Facturas.DescuentoTotalUsu" +
                           "arioSinIVA], \r\n            T.DescuentoTotalPromoFinancierasIVAInc AS [VW_Factura" +
                           "s.DescuentoTotalPromoFinancierasIVAInc], \r\n            T.DescuentoTotalPromoRegl" +
                           "asSinIVA AS [VW_Facturas.DescuentoTotalPromoReglasSinIVA], \r\n            T.Descu" +
                           "entoTotalPromoReglasIVAInc AS [VW_Facturas.DescuentoTotalPromoReglasIVAInc], \r\n " +
                           "           T.DescuentoPromoReglas AS [VW_Facturas.DescuentoPromoReglas], \r\n     " +
                           "       T.DescuentoTotalPorcentaje AS [VW_Facturas.DescuentoTotalPorcentaje], \r\n " +
                           "           T.Monto AS [VW_Facturas.Monto], \r\n            T.TotalImpuestos AS [VW" +
                           "_Facturas.TotalImpuestos], \r\n            T.TotalDescuentos AS [VW_Facturas.Total" +
                           "Descuentos], \r\n            T.TotalDescuentosSinIVA AS [VW_Facturas.TotalDescuent" +
                           "osSinIVA], \r\n            T.TotalFinalIVAInc AS [VW_Facturas.TotalFinalIVAInc], \r" +
                           "\n            T.ImportePendiente AS [VW_Facturas.ImportePendiente], \r\n           " +
                           " T.TotalNetoSinIVA AS [VW_Facturas.TotalNetoSinIVA], \r\n            T.Redondeo AS" +
                           " [VW_Facturas.Redondeo], \r\n            T.Recargo AS [VW_Facturas.Recargo], \r\n   " +
                           "         T.IDVendedor AS [VW_Facturas.IDVendedor], \r\n            T.UltimaReimpre" +
                           "sion AS [VW_Facturas.UltimaReimpresion], \r\n            T.Observaciones AS [VW_Fa" +
                           "cturas.Observaciones], \r\n            T.OrdenCompraCliente AS [VW_Facturas.OrdenC" +
                           "ompraCliente], \r\n            T.NumRegImpositivo AS [VW_Facturas.NumRegImpositivo" +
                           "], \r\n            T.Mensaje AS [VW_Facturas.Mensaje], \r\n            T.EmpresaNomb" +
                           "re AS [VW_Facturas.EmpresaNombre], \r\n            T.NroRegImpositivoSucursal AS [" +
                           "VW_Facturas.NroRegImpositivoSucursal], \r\n            T.IDEmpresa AS [VW_Facturas" +
                           ".ID_EMPRESA], \r\n            T.EmpresaNroRegistroImpositivo AS [VW_Facturas.Empre" +
                           "saNroRegistroImpositivo], \r\n            T.SucursalDireccionCalle AS [VW_Facturas" +
                           ".SucursalDireccionCalle], \r\n            T.SucursalDireccionNumero AS [VW_Factura" +
                           "s.SucursalDireccionNumero], \r\n            T.SucursalDireccionApto AS [VW_Factura" +
                           "s.SucursalDireccionApto], \r\n            T.SucursalTelefono1 AS [VW_Facturas.Sucu" +
                           "rsalTelefono1], \r\n            T.SucursalTelefono2 AS [VW_Facturas.SucursalTelefo" +
                           "no2], \r\n            T.SucursalCodigoValidacionTC AS [VW_Facturas.SucursalCodigoV" +
                           "alidacionTC], \r\n            T.CajeroNombre AS [VW_Facturas.CajeroNombre], \r\n    " +
                           "        T.CajeroNumero AS [VW_Facturas.CajeroNumero], \r\n            T.CajeroApel" +
                           "lido AS [VW_Facturas.CajeroApellido], \r\n            T.VendedorNumero AS [VW_Fact" +
                           "uras.VendedorNumero], \r\n            T.VendedorNombreUsuario AS [VW_Facturas.Vend" +
                           "edorNombreUsuario], \r\n            T.VendedorApellido AS [VW_Facturas.VendedorApe" +
                           "llido], \r\n            T.POSNumero AS [VW_Facturas.POSNumero], \r\n            T.Ta" +
                           "rjetaFidelizacionNombre AS [VW_Facturas.TarjetaFidelizacionNombre], \r\n          " +
                           "  T.TarjetaFidelizacionPuntos AS [VW_Facturas.TarjetaFidelizacionPuntos], \r\n    " +
                           "        T.FacturaAnulacionID AS [VW_Facturas.FacturaAnulacionID], \r\n            " +
                           "T.FacturaAnulacionSerieInterna AS [VW_Facturas.FacturaAnulacionSerieInterna], \r\n" +
                           "            T.FacturaAnulacionNumeroInterno AS [VW_Facturas.FacturaAnulacionNume" +
                           "roInterno], \r\n            T.ValorCotizacion AS [VW_Facturas.ValorCotizacion], \r\n" +
                           "            T.IDArqueoApertura AS [VW_Facturas.IDArqueoApertura], \r\n            " +
                           "T.FactorPuntosGeneradosPromociones AS [VW_Facturas.FactorPuntosGeneradosPromocio" +
                           "nes], \r\n            T.IDFacturaLinea AS [VW_Facturas.IDFacturaLinea], \r\n        " +
                           "    T.LineaCantidad AS [VW_Facturas.LineaCantidad], \r\n            T.LineaSKUEmpr" +
                           "esaCalidadNombre AS [VW_Facturas.LineaSKUEmpresaCalidadNombre], \r\n            T." +
                           "LineaSKUEmpersaCodigoBarras AS [VW_Facturas.LineaSKUEmpersaCodigoBarras], \r\n    " +
                           "        T.LineaProductoCodigoInterno AS [VW_Facturas.LineaProductoCodigoInterno]" +
                           ", \r\n            T.LineaProductoNombre AS [VW_Facturas.LineaProductoNombre], \r\n  " +
                           "          T.LienaTalleValor1 AS [VW_Facturas.LienaTalleValor1], \r\n            T." +
                           "LienaTalleValor2 AS [VW_Facturas.LienaTalleValor2], \r\n            T.LienaTalleVa" +
                           "lor3 AS [VW_Facturas.LienaTalleValor3], \r\n            T.TotalLinea AS [VW_Factur" +
                           "as.TotalLinea], \r\n            T.TextoLinea AS [VW_Facturas.TextoLinea], \r\n      " +
                           "      T.LineaTextoLote AS [VW_Facturas.LineaTextoLote], \r\n            T.LineaCom" +
                           "entario AS [VW_Facturas.LineaComentario], \r\n            T.LineaSKUEmpresaEsSaldo" +
                           " AS [VW_Facturas.LineaSKUEmpresaEsSaldo], \r\n            T.LineaPrecioUnitario AS" +
                           " [VW_Facturas.LineaPrecioUnitario], \r\n            T.LineaDescuento AS [VW_Factur" +
                           "as.LineaDescuento], \r\n            T.LineaDescuentoPromoReglas AS [VW_Facturas.Li" +
                           "neaDescuentoPromoReglas], \r\n            T.LineaIDFacturaOrigenVenta AS [VW_Factu" +
                           "ras.LineaIDFacturaOrigenVenta], \r\n            T.LineaCambiarPrecio AS [VW_Factur" +
                           "as.LineaCambiarPrecio], \r\n            T.LineaCambiarDescripcion AS [VW_Facturas." +
                           "LineaCambiarDescripcion], \r\n            T.LineaImpuesto AS [VW_Facturas.LineaImp" +
                           "uesto], \r\n            T.LineaFactorPuntosGeneradosPromociones AS [VW_Facturas.Li" +
                           "neaFactorPuntosGeneradosPromociones], \r\n            T.MedioPagoID AS [VW_Factura" +
                           "s.MedioPagoID], \r\n            T.tMedioPagoTipo AS [VW_Facturas.MedioPagoTipo], \r" +
                           "\n            T.MedioPagoTipoNombre AS [VW_Facturas.MedioPagoTipoNombre], \r\n     " +
                           "       T.MedioPagoIDMoneda AS [VW_Facturas.MedioPagoIDMoneda], \r\n            T.M" +
                           "edioPagoMonto AS [VW_Facturas.MedioPagoMonto], \r\n            T.MedioPagoDescripc" +
                           "ion AS [VW_Facturas.MedioPagoDescripcion], \r\n            T.MedioPagoValeMontoIVA" +
                           "Inc AS [VW_Facturas.MedioPagoValeMontoIVAInc], \r\n            T.MedioPagoValeMont" +
                           "oSinIVA AS [VW_Facturas.MedioPagoValeMontoSinIVA], \r\n            T.MedioPagoVale" +
                           "ID AS [VW_Facturas.MedioPagoValeID], \r\n            T.MedioPagoValeTasaImpuestoIV" +
                           "A AS [VW_Facturas.MedioPagoValeTasaImpuestoIVA], \r\n            T.MedioPagoTCNroT" +
                           "arjetaCredito AS [VW_Facturas.MedioPagoTCNroTarjetaCredito], \r\n            T.Med" +
                           "ioPagoTCAutorizacion AS [VW_Facturas.MedioPagoTCAutorizacion], \r\n            T.M" +
                           "edioPagoTCLote AS [VW_Facturas.MedioPagoTCLote], \r\n            T.MedioPagoTCNroD" +
                           "ocIdentidad AS [VW_Facturas.MedioPagoTCNroDocIdentidad], \r\n            T.MedioPa" +
                           "goTCTitularTarjeta AS [VW_Facturas.MedioPagoTCTitularTarjeta], \r\n            T.M" +
                           "edioPagoTCNumeroTicket AS [VW_Facturas.MedioPagoTCNumeroTicket], \r\n            T" +
                           ".MedioPagoTCCodigoAutorizacionExterna AS [VW_Facturas.MedioPagoTCCodigoAutorizac" +
                           "ionManual], \r\n            T.MedioPagoTCCodComercio AS [VW_Facturas.MedioPagoTCCo" +
                           "dComercio], \r\n            T.MedioPagoTCAutorizacionManual AS [VW_Facturas.MedioP" +
                           "agoTCAutorizacionManual], \r\n            T.MedioPagoTCMontoInteres AS [VW_Factura" +
                           "s.MedioPagoTCMontoInteres], \r\n            T.MedioPagoTCCodigoTarjeta AS [VW_Fact" +
                           "uras.MedioPagoTCCodigoTarjeta], \r\n            T.MedioPagoTCNombreTarjeta AS [VW_" +
                           "Facturas.MedioPagoTCNombreTarjeta], \r\n            T.MedioPagoTCCuotasPlan AS [VW" +
                           "_Facturas.MedioPagoTCCuotasPlan], \r\n            T.MedioPagoValorCotizacion AS [V" +
                           "W_Facturas.MedioPagoValorCotizacion], \r\n            T.MedioPagoTCEsDebito AS [VW" +
                           "_Facturas.MedioPagoTCEsDebito], \r\n            T.IDValeAutogenerado AS [VW_Factur" +
                           "as.IDValeAutogenerado], \r\n            T.ValeAutogeneradoMontoIVAInc AS [VW_Factu" +
                           "ras.ValeAutogeneradoMontoIVAInc], \r\n            T.ValeAutogeneradoVencimiento AS" +
                           " [VW_Facturas.ValeAutogeneradoVencimiento], \r\n            T.ValeAutogeneradoSeri" +
                           "eInterna AS [VW_Facturas.ValeAutogeneradoSerieInterna], \r\n            T.ValeAuto" +
                           "generadoNumeroInterno AS [VW_Facturas.ValeAutogeneradoNumeroInterno], \r\n        " +
                           "    T.ValeAutogeneradoIDTipoDocumento AS [VW_Facturas.ValeAutogeneradoIDTipoDocu" +
                           "mento], \r\n            T.ValeAutogeneradoIDMoneda AS [VW_Facturas.ValeAutogenerad" +
                           "oIDMoneda], \r\n            T.ValeAutogeneradoMontoSinIVA AS [VW_Facturas.ValeAuto" +
                           "generadoMontoSinIVA], \r\n            T.IDValeVendido AS [VW_Facturas.IDValeVendid" +
                           "o], \r\n            T.ValeVendidoMontoIVAInc AS [VW_Facturas.ValeVendidoMontoIVAIn" +
                           "c], \r\n            T.ValeVendidoVencimiento AS [VW_Facturas.ValeVendidoVencimient" +
                           "o], \r\n            T.ValeVendidoSerieInterna AS [VW_Facturas.ValeVendidoSerieInte" +
                           "rna], \r\n            T.ValeVendidoNumeroInterno AS [VW_Facturas.ValeVendidoNumero" +
                           "Interno], \r\n            T.ValeVendidoIDTipoDocumento AS [VW_Facturas.ValeVendido" +
                           "IDTipoDocumento], \r\n            T.ValeVendidoIDMoneda AS [VW_Facturas.ValeVendid" +
                           "oIDMoneda], \r\n            T.ValeVendidoMontoSinIVA AS [VW_Facturas.ValeVendidoMo" +
                           "ntoSinIVA], \r\n            T.ValeVendidoComentarios AS [VW_Facturas.ValeVendidoCo" +
                           "mentarios], \r\n            T.TerminoPagoID AS [VW_Facturas.TerminoPagoID], \r\n    " +
                           "        T.TerminoPagoDescripcion AS [VW_Facturas.TerminoPagoDescripcion], \r\n    " +
                           "        T.TerminoPagoMonto AS [VW_Facturas.TerminoPagoMonto], \r\n            T.Te" +
                           "rminoPagoValorCotizacion AS [VW_Facturas.TerminoPagoValorCotizacion], \r\n        " +
                           "    T.TerminoPagoIDTerminoPago AS [VW_Facturas.TerminoPagoIDTerminoPago], \r\n    " +
                           "        T.TerminoPagoTerminoPagoCodigo AS [VW_Facturas.TerminoPagoTerminoPagoCod" +
                           "igo], \r\n            T.TerminoPagoTerminoPagoNombre AS [VW_Facturas.TerminoPagoTe" +
                           "rminoPagoNombre], \r\n            T.TerminoPagoIDMoneda AS [VW_Facturas.TerminoPag" +
                           "oIDMoneda], \r\n            T.ExpoModVta AS [VW_Facturas.ExpoModVta], \r\n          " +
                           "  T.ExpoViaTransporte AS [VW_Facturas.ExpoViaTransporte], \r\n            T.ExpoCl" +
                           "ausulaVta AS [VW_Facturas.ExpoClausulaVta], \r\n            True AS _from0\r\n      " +
                           "  FROM MileLioEntities.VWFacturas AS T\r\n    ) AS T1");
            // The key names the store extent this query defines, in the form Container.EntitySet,
            // and the value is the finished Entity SQL text. A column added or renamed in either
            // model needs matching edits to both the inner alias list and the outer constructor
            // arguments, or the view and its extent no longer agree.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.VW_Facturas", builder.ToString());
        }
    }
}
