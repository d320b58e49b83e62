/*
 * Supplies Entity Framework with a stored Entity SQL view for the VWFacturasCompra entity set, so
 * the mapping layer can use this text when it needs that set's view. GetView514 builds the query
 * in two layers. The inner SELECT reads every column of the store set VW_Facturas_Compra under a
 * VWFacturasCompra_ alias. The outer SELECT VALUE passes those aliases, in order, to the
 * constructor of MileLioModel.VWFacturasCompra. The method returns the query text paired with the
 * entity set name the container uses to look it up.
 */
namespace Edm_EntityMappingGeneratedViews
{
    using System.Data.Mapping;

    public sealed partial class ViewsForBaseEntitySets4FBBF0CF202E42C60E8930949E8160AB2E5D7F6EC3DA121E17BFA128EC8CC087 : EntityViewContainer
    {
        /// <summary>
        /// Gets the pre-generated view for the VWFacturasCompra entity set.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView514()
        {
            // The capacity only sizes the first buffer; if the query text grows past it,
            // StringBuilder reallocates, so editing the query needs no change here.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(9480);
            // The leading line break and the indentation are only whitespace inside the Entity SQL
            // text; they do not change how it parses.
            builder.Append("\r\n");
            builder.Append("    SELECT VALUE -- Constructing VWFacturasCompra\r\n");
            // Entity SQL type constructors take arguments by position, so this list must follow
            // the declared property order of MileLioModel.VWFacturasCompra, and each name must
            // match an alias from the inner SELECT. Adding a column means adding both the alias
            // below and an argument here in the right place. The string is split into concatenated
            // pieces only for line length, and some pieces break in the middle of a name, so
            // search for whole names with care.
            builder.Append("        [MileLioModel.VWFacturasCompra](T1.VWFacturasCompra_IDDocumento, T1" +
                    ".VWFacturasCompra_VersionApp, T1.VWFacturasCompra_IDCliente, T1.VWFacturasCompra_" +
                    "EmisorDireccion, T1.VWFacturasCompra_EmisorEmpresa, T1.VWFacturasCompra_EmisorNum" +
                    "RegImpositivo, T1.VWFacturasCompra_ProveedorCodigo, T1.VWFacturasCompra_FechaImpr" +
                    "esion, T1.VWFacturasCompra_FechaDocumento, T1.VWFacturasCompra_IDMoneda, T1.VWFac" +
                    "turasCompra_SerieInterna, T1.VWFacturasCompra_NumeroInterno, T1.VWFacturasCompra_" +
                    "IDSucursal, T1.VWFacturasCompra_SucursalNombre, T1.VWFacturasCompra_IDPOS, T1.VWFa" +
                    "cturasCompra_CajaAcumulaNombre, T1.VWFacturasCompra_IDTipoDocumento, T1.VWFacturas" +
                    "Compra_Descuento1, T1.VWFacturasCompra_Descuento2, T1.VWFacturasCompra_Descuento3," +
                    " T1.VWFacturasCompra_DescuentoTotalPorcentaje, T1.VWFacturasCompra_Monto, T1.VWFac" +
                    "turasCompra_TotalImpuestos, T1.VWFacturasCompra_TotalDescuentosIVAInc, T1.VWFactur" +
                    "asCompra_TotalFinalIVAInc, T1.VWFacturasCompra_ImportePendiente, T1.VWFacturasComp" +
                    "ra_Redondeo, T1.VWFacturasCompra_Recargo, T1.VWFacturasCompra_UltimaReimpresion, T" +
                    "1.VWFacturasCompra_Observaciones, T1.VWFacturasCompra_OrdenCompraCliente, T1.VWFac" +
                    "turasCompra_EmpresaNombre, T1.VWFacturasCompra_NroRegImpositivoSucursal, T1.[VWFac" +
                    "turasCompra.ID_EMPRESA], T1.VWFacturasCompra_EmpresaNroRegistroImpositivo, T1.VWFac" +
                    "turasCompra_SucursalTelefono1, T1.VWFacturasCompra_SucursalTelefono2, T1.VWFacturas" +
                    "Compra_SucursalCodigoValidacionTC, T1.VWFacturasCompra_CajeroNombre, T1.VWFacturasC" +
                    "ompra_CajeroNumero, T1.VWFacturasCompra_CajeroApellido, T1.VWFacturasCompra_POSNume" +
                    "ro, T1.VWFacturasCompra_FacturaAnulacionSerieInterna, T1.VWFacturasCompra_FacturaAn" +
                    "ulacionNumeroInterno, T1.VWFacturasCompra_ValorCotizacion, T1.VWFacturasCompra_IDAr" +
                    "queoApertura, T1.VWFacturasCompra_IDFacturaLinea, T1.VWFacturasCompra_LineaCantidad" +
                    ", T1.VWFacturasCompra_LineaSKUEmpresaCalidadNombre, T1.VWFacturasCompra_LineaSKUEmpe" +
                    "rsaCodigoBarras, T1.VWFacturasCompra_LineaProductoCodigoInterno, T1.VWFacturasCompr" +
                    "a_LineaProductoNombre, T1.VWFacturasCompra_LienaTalleValor1, T1.VWFacturasCompra_Li" +
                    "enaTalleValor2, T1.VWFacturasCompra_LienaTalleValor3, T1.VWFacturasCompra_TotalLine" +
                    "a, T1.VWFacturasCompra_TextoLinea, T1.VWFacturasCompra_LineaTextoLote, T1.VWFactura" +
                    "sCompra_LineaComentario, T1.VWFacturasCompra_LineaPrecioUnitario, T1.VWFacturasComp" +
                    "ra_LineaDescuento1, T1.VWFacturasCompra_LineaDescuento2, T1.VWFacturasCompra_Linea" +
                    "Descuento3, T1.VWFacturasCompra_LineaCambiarPrecio, T1.VWFacturasCompra_LineaCambia" +
                    "rDescripcion, T1.VWFacturasCompra_LineaImpuesto, T1.VWFacturasCompra_MedioPagoID, T" +
                    "1.VWFacturasCompra_tMedioPagoTipo, T1.VWFacturasCompra_MedioPagoTipoNombre, T1.VWFa" +
                    "cturasCompra_MedioPagoIDMoneda, T1.VWFacturasCompra_MedioPagoMonto, T1.VWFacturasCo" +
                    "mpra_MedioPagoDescripcion, T1.VWFacturasCompra_MedioPagoTCNroTarjetaCredito, T1.VWF" +
                    "acturasCompra_MedioPagoTCTitularTarjeta, T1.VWFacturasCompra_MedioPagoTCCodigoTarje" +
                    "ta, T1.VWFacturasCompra_MedioPagoTCNombreTarjeta, T1.VWFacturasCompra_MedioPagoValo" +
                    "rCotizacion, T1.VWFacturasCompra_MedioPagoTCEsDebito, T1.VWFacturasCompra_TerminoPa" +
                    "goIDTerminoPago, T1.VWFacturasCompra_TerminoPagoTerminoPagoCodigo, T1.VWFacturasCom" +
                    "pra_TerminoPagoTerminoPagoNombre, T1.VWFacturasCompra_IDProveedor, T1.VWFacturasCom" +
                    "pra_ProveedorNombre, T1.VWFacturasCompra_IDCajaAcumula)\r\n");
            // The derived table is named T1 at the end of the query, which is why each constructor
            // argument above is qualified with T1.
            builder.Append("    FROM (\r\n");
            builder.Append("        SELECT \r\n");
            // Each store column is renamed with the VWFacturasCompra_ prefix, and the outer
            // constructor reads only these aliases, never the raw column names.
            builder.Append("            T.IDDocumento AS VWFacturasCompra_IDDocumento, \r\n");
            builder.Append("            T.VersionApp AS VWFacturasCompra_VersionApp, \r\n");
            builder.Append("            T.IDCliente AS VWFacturasCompra_IDCliente, \r\n");
            builder.Append("            T.EmisorDireccion AS VWFacturasCompra_EmisorDireccion, \r\n");
            builder.Append("            T.EmisorEmpresa AS VWFacturasCompra_EmisorEmpresa, \r\n");
            builder.Append("            T.EmisorNumRegImpositivo AS VWFacturasCompra_EmisorNumRegImpositivo, \r\n");
            builder.Append("            T.ProveedorCodigo AS VWFacturasCompra_ProveedorCodigo, \r\n");
            builder.Append("            T.FechaImpresion AS VWFacturasCompra_FechaImpresion, \r\n");
            builder.Append("            T.FechaDocumento AS VWFacturasCompra_FechaDocumento, \r\n");
            builder.Append("            T.IDMoneda AS VWFacturasCompra_IDMoneda, \r\n");
            builder.Append("            T.SerieInterna AS VWFacturasCompra_SerieInterna, \r\n");
            builder.Append("            T.NumeroInterno AS VWFacturasCompra_NumeroInterno, \r\n");
            builder.Append("            T.IDSucursal AS VWFacturasCompra_IDSucursal, \r\n");
            builder.Append("            T.SucursalNombre AS VWFacturasCompra_SucursalNombre, \r\n");
            builder.Append("            T.IDPOS AS VWFacturasCompra_IDPOS, \r\n");
            builder.Append("            T.CajaAcumulaNombre AS VWFacturasCompra_CajaAcumulaNombre, \r\n");
            builder.Append("            T.IDTipoDocumento AS VWFacturasCompra_IDTipoDocumento, \r\n");
            builder.Append("            T.Descuento1 AS VWFacturasCompra_Descuento1, \r\n");
            builder.Append("            T.Descuento2 AS VWFacturasCompra_Descuento2, \r\n");
            builder.Append("            T.Descuento3 AS VWFacturasCompra_Descuento3, \r\n");
            builder.Append("            T.DescuentoTotalPorcentaje AS VWFacturasCompra_DescuentoTotalPorcentaje, \r\n");
            builder.Append("            T.Monto AS VWFacturasCompra_Monto, \r\n");
            builder.Append("            T.TotalImpuestos AS VWFacturasCompra_TotalImpuestos, \r\n");
            builder.Append("            T.TotalDescuentosIVAInc AS VWFacturasCompra_TotalDescuentosIVAInc, \r\n");
            builder.Append("            T.TotalFinalIVAInc AS VWFacturasCompra_TotalFinalIVAInc, \r\n");
            builder.Append("            T.ImportePendiente AS VWFacturasCompra_ImportePendiente, \r\n");
            builder.Append("            T.Redondeo AS VWFacturasCompra_Redondeo, \r\n");
            builder.Append("            T.Recargo AS VWFacturasCompra_Recargo, \r\n");
            builder.Append("            T.UltimaReimpresion AS VWFacturasCompra_UltimaReimpresion, \r\n");
            builder.Append("            T.Observaciones AS VWFacturasCompra_Observaciones, \r\n");
            builder.Append("            T.OrdenCompraCliente AS VWFacturasCompra_OrdenCompraCliente, \r\n");
            builder.Append("            T.EmpresaNombre AS VWFacturasCompra_EmpresaNombre, \r\n");
            builder.Append("            T.NroRegImpositivoSucursal AS VWFacturasCompra_NroRegImpositivoSucursal, \r\n");
            // This alias contains a dot, so it must be bracketed here and again in the constructor
            // argument list; without brackets the dot would be read as member access.
            builder.Append("            T.ID_EMPRESA AS [VWFacturasCompra.ID_EMPRESA], \r\n");
            builder.Append("            T.EmpresaNroRegistroImpositivo AS VWFacturasCompra_EmpresaNroRegistroImpositivo, \r\n");
            builder.Append("            T.SucursalTelefono1 AS VWFacturasCompra_SucursalTelefono1, \r\n");
            builder.Append("            T.SucursalTelefono2 AS VWFacturasCompra_SucursalTelefono2, \r\n");
            builder.Append("            T.SucursalCodigoValidacionTC AS VWFacturasCompra_SucursalCodigoValidacionTC, \r\n");
            builder.Append("            T.CajeroNombre AS VWFacturasCompra_CajeroNombre, \r\n");
            builder.Append("            T.CajeroNumero AS VWFacturasCompra_CajeroNumero, \r\n");
            builder.Append("            T.CajeroApellido AS VWFacturasCompra_CajeroApellido, \r\n");
            builder.Append("            T.POSNumero AS VWFacturasCompra_POSNumero, \r\n");
            builder.Append("            T.FacturaAnulacionSerieInterna AS VWFacturasCompra_FacturaAnulacionSerieInterna, \r\n");
            builder.Append("            T.FacturaAnulacionNumeroInterno AS VWFacturasCompra_FacturaAnulacionNumeroInterno, \r\n");
            builder.Append("            T.ValorCotizacion AS VWFacturasCompra_ValorCotizacion, \r\n");
            builder.Append("            T.IDArqueoApertura AS VWFacturasCompra_IDArqueoApertura, \r\n");
            builder.Append("            T.IDFacturaLinea AS VWFacturasCompra_IDFacturaLinea, \r\n");
            builder.Append("            T.LineaCantidad AS VWFacturasCompra_LineaCantidad, \r\n");
            builder.Append("            T.LineaSKUEmpresaCalidadNombre AS VWFacturasCompra_LineaSKUEmpresaCalidadNombre, \r\n");
            // The alias keeps the store column's spelling, LineaSKUEmpersaCodigoBarras, and the
            // constructor list above uses the same spelling; changing it on only one side leaves
            // the outer query pointing at a name that does not exist.
            builder.Append("            T.LineaSKUEmpersaCodigoBarras AS VWFacturasCompra_LineaSKUEmpersaCodigoBarras, \r\n");
            builder.Append("            T.LineaProductoCodigoInterno AS VWFacturasCompra_LineaProductoCodigoInterno, \r\n");
            builder.Append("            T.LineaProductoNombre AS VWFacturasCompra_LineaProductoNombre, \r\n");
            // The Liena spelling appears in the store column, the alias and the constructor
            // argument for all three of these values, so the three places must stay identical.
            builder.Append("            T.LienaTalleValor1 AS VWFacturasCompra_LienaTalleValor1, \r\n");
            builder.Append("            T.LienaTalleValor2 AS VWFacturasCompra_LienaTalleValor2, \r\n");
            builder.Append("            T.LienaTalleValor3 AS VWFacturasCompra_LienaTalleValor3, \r\n");
            builder.Append("            T.TotalLinea AS VWFacturasCompra_TotalLinea, \r\n");
            builder.Append("            T.TextoLinea AS VWFacturasCompra_TextoLinea, \r\n");
            builder.Append("            T.LineaTextoLote AS VWFacturasCompra_LineaTextoLote, \r\n");
            builder.Append("            T.LineaComentario AS VWFacturasCompra_LineaComentario, \r\n");
            builder.Append("            T.LineaPrecioUnitario AS VWFacturasCompra_LineaPrecioUnitario, \r\n");
            builder.Append("            T.LineaDescuento1 AS VWFacturasCompra_LineaDescuento1, \r\n");
            builder.Append("            T.LineaDescuento2 AS VWFacturasCompra_LineaDescuento2, \r\n");
            builder.Append("            T.LineaDescuento3 AS VWFacturasCompra_LineaDescuento3, \r\n");
            builder.Append("            T.LineaCambiarPrecio AS VWFacturasCompra_LineaCambiarPrecio, \r\n");
            builder.Append("            T.LineaCambiarDescripcion AS VWFacturasCompra_LineaCambiarDescripcion, \r\n");
            builder.Append("            T.LineaImpuesto AS VWFacturasCompra_LineaImpuesto, \r\n");
            builder.Append("            T.MedioPagoID AS VWFacturasCompra_MedioPagoID, \r\n");
            // Unlike its neighbours, this alias does not match its source column: MedioPagoTipo is
            // exposed as VWFacturasCompra_tMedioPagoTipo, and the constructor above uses that
            // alias.
            builder.Append("            T.MedioPagoTipo AS VWFacturasCompra_tMedioPagoTipo, \r\n");
            builder.Append("            T.MedioPagoTipoNombre AS VWFacturasCompra_MedioPagoTipoNombre, \r\n");
            builder.Append("            T.MedioPagoIDMoneda AS VWFacturasCompra_MedioPagoIDMoneda, \r\n");
            builder.Append("            T.MedioPagoMonto AS VWFacturasCompra_MedioPagoMonto, \r\n");
            builder.Append("            T.MedioPagoDescripcion AS VWFacturasCompra_MedioPagoDescripcion, \r\n");
            builder.Append("            T.MedioPagoTCNroTarjetaCredito AS VWFacturasCompra_MedioPagoTCNroTarjetaCredito, \r\n");
            builder.Append("            T.MedioPagoTCTitularTarjeta AS VWFacturasCompra_MedioPagoTCTitularTarjeta, \r\n");
            builder.Append("            T.MedioPagoTCCodigoTarjeta AS VWFacturasCompra_MedioPagoTCCodigoTarjeta, \r\n");
            builder.Append("            T.MedioPagoTCNombreTarjeta AS VWFacturasCompra_MedioPagoTCNombreTarjeta, \r\n");
            builder.Append("            T.MedioPagoValorCotizacion AS VWFacturasCompra_MedioPagoValorCotizacion, \r\n");
            builder.Append("            T.MedioPagoTCEsDebito AS VWFacturasCompra_MedioPagoTCEsDebito, \r\n");
            builder.Append("            T.TerminoPagoIDTerminoPago AS VWFacturasCompra_TerminoPagoIDTerminoPago, \r\n");
            builder.Append("            T.TerminoPagoTerminoPagoCodigo AS VWFacturasCompra_TerminoPagoTerminoPagoCodigo, \r\n");
            builder.Append("            T.TerminoPagoTerminoPagoNombre AS VWFacturasCompra_TerminoPagoTerminoPagoNombre, \r\n");
            builder.Append("            T.IDProveedor AS VWFacturasCompra_IDProveedor, \r\n");
            builder.Append("            T.ProveedorNombre AS VWFacturasCompra_ProveedorNombre, \r\n");
            builder.Append("            T.IDCajaAcumula AS VWFacturasCompra_IDCajaAcumula, \r\n");
            // The last projected item has no trailing comma, so any column added after it must add
            // a comma to this line.
            builder.Append("            True AS _from0\r\n");
            // MileLioModelStoreContainer.VW_Facturas_Compra names the store-side set that this
            // view reads, aliased as T for the column list above.
            builder.Append("        FROM MileLioModelStoreContainer.VW_Facturas_Compra AS T\r\n");
            // The text ends without a line break after the T1 alias.
            builder.Append("    ) AS T1");
            // The key is the entity container name and the set name joined by a dot. The value is
            // the complete query text, and the two together form the pair the container returns
            // for this set.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.VWFacturasCompra", builder.ToString());
        }
    }
}
