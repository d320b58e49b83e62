#pragma warning disable 1591

namespace MileLio.Commons.Properties {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class EntitiesFields {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal EntitiesFields() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("MileLio.Commons.Properties.EntitiesFields", typeof(EntitiesFields).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
    
        public static string AnulacionFormulario_NumeroPreImpOriginal {
            get {
                return ResourceManager.GetString("AnulacionFormulario_NumeroPreImpOriginal", resourceCulture);
            }
        }
        
        public static string AnulacionFormulario_SeriePreImpOriginal {
            get {
                return ResourceManager.GetString("AnulacionFormulario_SeriePreImpOriginal", resourceCulture);
            }
        }
        
        public static string Arqueo_FechaPasajeContabilidad {
            get {
                return ResourceManager.GetString("Arqueo_FechaPasajeContabilidad", resourceCulture);
            }
        }
        
        public static string ArqueoValorCaja_MontoReal {
            get {
                return ResourceManager.GetString("ArqueoValorCaja_MontoReal", resourceCulture);
            }
        }
        
        public static string ArqueoValorCaja_MontoTeorico {
            get {
                return ResourceManager.GetString("ArqueoValorCaja_MontoTeorico", resourceCulture);
            }
        }
        
        public static string CambioTipoEmpleado_DiasCambio {
            get {
                return ResourceManager.GetString("CambioTipoEmpleado_DiasCambio", resourceCulture);
            }
        }
        
        public static string CambioTipoEmpleado_IDSucursal {
            get {
                return ResourceManager.GetString("CambioTipoEmpleado_IDSucursal", resourceCulture);
            }
        }
        
        public static string CasoUsoGridView_NombrePantallaGrilla {
            get {
                return ResourceManager.GetString("CasoUsoGridView_NombrePantallaGrilla", resourceCulture);
            }
        }
        
        public static string CasoUsoGridView_NombreVista {
            get {
                return ResourceManager.GetString("CasoUsoGridView_NombreVista", resourceCulture);
            }
        }
        
        public static string CategoriaProducto_PermiteRepetirCodigos {
            get {
                return ResourceManager.GetString("CategoriaProducto_PermiteRepetirCodigos", resourceCulture);
            }
        }
        
        public static string ChequeEmitido_Emision {
            get {
                return ResourceManager.GetString("ChequeEmitido_Emision", resourceCulture);
            }
        }
        
        public static string ChequeEmitido_FechaImpreso {
            get {
                return ResourceManager.GetString("ChequeEmitido_FechaImpreso", resourceCulture);
            }
        }
        
        public static string ChequeEmitido_FechaPagoDiferido {
            get {
                return ResourceManager.GetString("ChequeEmitido_FechaPagoDiferido", resourceCulture);
            }
        }
        
        public static string ChequeEmitido_IngresoManual {
            get {
                return ResourceManager.GetString("ChequeEmitido_IngresoManual", resourceCulture);
            }
        }
        
        public static string ChequeEmitido_Numero {
            get {
                return ResourceManager.GetString("ChequeEmitido_Numero", resourceCulture);
            }
        }
        
        public static string ChequeEmitido_PagoDiferido {
            get {
                return ResourceManager.GetString("ChequeEmitido_PagoDiferido", resourceCulture);
            }
        }
        
        public static string ChequeEmitido_Paguese {
            get {
                return ResourceManager.GetString("ChequeEmitido_Paguese", resourceCulture);
            }
        }
        
        public static string ChequeEmitido_Tipo {
            get {
                return ResourceManager.GetString("ChequeEmitido_Tipo", resourceCulture);
            }
        }
        
        public static string ChequeEmitido_Vencimiento {
            get {
                return ResourceManager.GetString("ChequeEmitido_Vencimiento", resourceCulture);
            }
        }
        
        public static string Cliente_SucursalCreacion {
            get {
                return ResourceManager.GetString("Cliente_SucursalCreacion", resourceCulture);
            }
        }
        
        public static string ClienteMayorista_Estado {
            get {
                return ResourceManager.GetString("ClienteMayorista_Estado", resourceCulture);
            }
        }
        
        public static string ClienteMayorista_Nombre {
            get {
                return ResourceManager.GetString("ClienteMayorista_Nombre", resourceCulture);
            }
        }
        
        public static string ComsGrupoReglasRegla_ComsRegla {
            get {
                return ResourceManager.GetString("ComsGrupoReglasRegla_ComsRegla", resourceCulture);
            }
        }
        
        public static string ComsRegla_Comision {
            get {
                return ResourceManager.GetString("ComsRegla_Comision", resourceCulture);
            }
        }
        
        public static string ComsRegla_PorcentajePagaEmpresa {
            get {
                return ResourceManager.GetString("ComsRegla_PorcentajePagaEmpresa", resourceCulture);
            }
        }
        
        public static string ComsRegla_PorcentajePagaTercero {
            get {
                return ResourceManager.GetString("ComsRegla_PorcentajePagaTercero", resourceCulture);
            }
        }
        
        public static string ComsRegla_TextoRegla {
            get {
                return ResourceManager.GetString("ComsRegla_TextoRegla", resourceCulture);
            }
        }
        
        public static string ComsRegla_TipoRegla {
            get {
                return ResourceManager.GetString("ComsRegla_TipoRegla", resourceCulture);
            }
        }
        
        public static string ConfiguracionCodBarras_IgnorarCodCalidadInicial {
            get {
                return ResourceManager.GetString("ConfiguracionCodBarras_IgnorarCodCalidadInicial", resourceCulture);
            }
        }
        
        public static string ConfiguracionCodBarrasItem_CaracterRelleno {
            get {
                return ResourceManager.GetString("ConfiguracionCodBarrasItem_CaracterRelleno", resourceCulture);
            }
        }
        
        public static string ConfiguracionCodBarrasItem_DigitosDesde {
            get {
                return ResourceManager.GetString("ConfiguracionCodBarrasItem_DigitosDesde", resourceCulture);
            }
        }
        
        public static string ConfiguracionCodBarrasItem_TipoRelleno {
            get {
                return ResourceManager.GetString("ConfiguracionCodBarrasItem_TipoRelleno", resourceCulture);
            }
        }
        
        public static string ConfiguracionContableUnidadGestion_CuentaDescuentos {
            get {
                return ResourceManager.GetString("ConfiguracionContableUnidadGestion_CuentaDescuentos", resourceCulture);
            }
        }
        
        public static string ConsultaSQL_EsPrincipal {
            get {
                return ResourceManager.GetString("ConsultaSQL_EsPrincipal", resourceCulture);
            }
        }
        
        public static string ConsultaSQL_EsReadonly {
            get {
                return ResourceManager.GetString("ConsultaSQL_EsReadonly", resourceCulture);
            }
        }
        
        public static string ConversionUnidad_Conversion {
            get {
                return ResourceManager.GetString("ConversionUnidad_Conversion", resourceCulture);
            }
        }
        
        public static string CuentaCliente_IdentificadorExterno {
            get {
                return ResourceManager.GetString("CuentaCliente_IdentificadorExterno", resourceCulture);
            }
        }
        
        public static string CuentaContable_Codigo {
            get {
                return ResourceManager.GetString("CuentaContable_Codigo", resourceCulture);
            }
        }
        
        public static string CuentaContable_MuevePorAuxSucursal {
            get {
                return ResourceManager.GetString("CuentaContable_MuevePorAuxSucursal", resourceCulture);
            }
        }
        
        public static string CuentaContable_MuevePorCCSucursal {
            get {
                return ResourceManager.GetString("CuentaContable_MuevePorCCSucursal", resourceCulture);
            }
        }
        
        public static string CuentaContable_NetearCuenta {
            get {
                return ResourceManager.GetString("CuentaContable_NetearCuenta", resourceCulture);
            }
        }
        
        public static string CuentaContable_NombreAuxiliar {
            get {
                return ResourceManager.GetString("CuentaContable_NombreAuxiliar", resourceCulture);
            }
        }
        
        public static string CuentaContable_NumeroAuxiliar {
            get {
                return ResourceManager.GetString("CuentaContable_NumeroAuxiliar", resourceCulture);
            }
        }
        
        public static string CuentaContable_NumeroCentroCostos {
            get {
                return ResourceManager.GetString("CuentaContable_NumeroCentroCostos", resourceCulture);
            }
        }
        
        public static string DatosEmpresa_AgregarDireccion {
            get {
                return ResourceManager.GetString("DatosEmpresa_AgregarDireccion", resourceCulture);
            }
        }
        
        public static string Deposito_DepositoConInterfazStock {
            get {
                return ResourceManager.GetString("Deposito_DepositoConInterfazStock", resourceCulture);
            }
        }
        
        public static string Direccion_Apartamento {
            get {
                return ResourceManager.GetString("Direccion_Apartamento", resourceCulture);
            }
        }
        
        public static string Direccion_Calle {
            get {
                return ResourceManager.GetString("Direccion_Calle", resourceCulture);
            }
        }
        
        public static string Direccion_Ciudad {
            get {
                return ResourceManager.GetString("Direccion_Ciudad", resourceCulture);
            }
        }
        
        public static string Direccion_CodigoPostal {
            get {
                return ResourceManager.GetString("Direccion_CodigoPostal", resourceCulture);
            }
        }
        
        public static string Direccion_Estado {
            get {
                return ResourceManager.GetString("Direccion_Estado", resourceCulture);
            }
        }
        
        public static string Direccion_Localidad {
            get {
                return ResourceManager.GetString("Direccion_Localidad", resourceCulture);
            }
        }
        
        public static string Direccion_Numero {
            get {
                return ResourceManager.GetString("Direccion_Numero", resourceCulture);
            }
        }
        
        public static string Direccion_Pais {
            get {
                return ResourceManager.GetString("Direccion_Pais", resourceCulture);
            }
        }
        
        public static string Empleado_Foto {
            get {
                return ResourceManager.GetString("Empleado_Foto", resourceCulture);
            }
        }
        
        public static string Enity_TipoCliente {
            get {
                return ResourceManager.GetString("Enity_TipoCliente", resourceCulture);
            }
        }
        
        public static string Entity_AnulacionFormulario {
            get {
                return ResourceManager.GetString("Entity_AnulacionFormulario", resourceCulture);
            }
        }
        
        public static string Entity_Area {
            get {
                return ResourceManager.GetString("Entity_Area", resourceCulture);
            }
        }
        
        public static string Entity_ArqueoCaja {
            get {
                return ResourceManager.GetString("Entity_ArqueoCaja", resourceCulture);
            }
        }
        
        public static string Entity_Autorizacion {
            get {
                return ResourceManager.GetString("Entity_Autorizacion", resourceCulture);
            }
        }
        
        public static string Entity_Banco {
            get {
                return ResourceManager.GetString("Entity_Banco", resourceCulture);
            }
        }
        
        public static string Entity_Caja {
            get {
                return ResourceManager.GetString("Entity_Caja", resourceCulture);
            }
        }
        
        public static string Entity_CajaFondoFijo {
            get {
                return ResourceManager.GetString("Entity_CajaFondoFijo", resourceCulture);
            }
        }
        
        public static string Entity_Calidad {
            get {
                return ResourceManager.GetString("Entity_Calidad", resourceCulture);
            }
        }
        
        public static string Entity_CambioTipoEmpleado {
            get {
                return ResourceManager.GetString("Entity_CambioTipoEmpleado", resourceCulture);
            }
        }
        
        public static string Entity_CasoUsoGridView {
            get {
                return ResourceManager.GetString("Entity_CasoUsoGridView", resourceCulture);
            }
        }
        
        public static string Entity_CategoriaClienteRetail {
            get {
                return ResourceManager.GetString("Entity_CategoriaClienteRetail", resourceCulture);
            }
        }
        
        public static string Entity_CategoriaProducto {
            get {
                return ResourceManager.GetString("Entity_CategoriaProducto", resourceCulture);
            }
        }
        
        public static string Entity_ChequeEmitido {
            get {
                return ResourceManager.GetString("Entity_ChequeEmitido", resourceCulture);
            }
        }
        
        public static string Entity_Cliente {
            get {
                return ResourceManager.GetString("Entity_Cliente", resourceCulture);
            }
        }
        
        public static string Entity_ClienteFinalRetail {
            get {
                return ResourceManager.GetString("Entity_ClienteFinalRetail", resourceCulture);
            }
        }
        
        public static string Entity_ClienteMayorista {
            get {
                return ResourceManager.GetString("Entity_ClienteMayorista", resourceCulture);
            }
        }
        
        public static string Entity_ClienteRetail {
            get {
                return ResourceManager.GetString("Entity_ClienteRetail", resourceCulture);
            }
        }
        
        public static string Entity_CodigoBarra {
            get {
                return ResourceManager.GetString("Entity_CodigoBarra", resourceCulture);
            }
        }
        
        public static string Entity_CondiguracionMenuPOS {
            get {
                return ResourceManager.GetString("Entity_CondiguracionMenuPOS", resourceCulture);
            }
        }
        
        public static string Entity_ConfiguracionCodBarras {
            get {
                return ResourceManager.GetString("Entity_ConfiguracionCodBarras", resourceCulture);
            }
        }
        
        public static string Entity_ConfiguracionCodBarrasItem {
            get {
                return ResourceManager.GetString("Entity_ConfiguracionCodBarrasItem", resourceCulture);
            }
        }
        
        public static string Entity_ConsultaSQL {
            get {
                return ResourceManager.GetString("Entity_ConsultaSQL", resourceCulture);
            }
        }
        
        public static string Entity_ConsultaSQLParam {
            get {
                return ResourceManager.GetString("Entity_ConsultaSQLParam", resourceCulture);
            }
        }
        
        public static string Entity_ConversionUnidad {
            get {
                return ResourceManager.GetString("Entity_ConversionUnidad", resourceCulture);
            }
        }
        
        public static string Entity_CuentaCliente {
            get {
                return ResourceManager.GetString("Entity_CuentaCliente", resourceCulture);
            }
        }
        
        public static string Entity_CuentaContable {
            get {
                return ResourceManager.GetString("Entity_CuentaContable", resourceCulture);
            }
        }
        
        public static string Entity_Deposito {
            get {
                return ResourceManager.GetString("Entity_Deposito", resourceCulture);
            }
        }
        
        public static string Entity_DepositoEstante {
            get {
                return ResourceManager.GetString("Entity_DepositoEstante", resourceCulture);
            }
        }
        
        public static string Entity_DepositoEstanteria {
            get {
                return ResourceManager.GetString("Entity_DepositoEstanteria", resourceCulture);
            }
        }
        
        public static string Entity_DepositoPasillo {
            get {
                return ResourceManager.GetString("Entity_DepositoPasillo", resourceCulture);
            }
        }
        
        public static string Entity_DepositoUbicacion {
            get {
                return ResourceManager.GetString("Entity_DepositoUbicacion", resourceCulture);
            }
        }
        
        public static string Entity_Direccion {
            get {
                return ResourceManager.GetString("Entity_Direccion", resourceCulture);
            }
        }
        
        public static string Entity_Documento {
            get {
                return ResourceManager.GetString("Entity_Documento", resourceCulture);
            }
        }
        
        public static string Entity_DocumentoFormulario {
            get {
                return ResourceManager.GetString("Entity_DocumentoFormulario", resourceCulture);
            }
        }
        
        public static string Entity_DocumentoFormularioOtros {
            get {
                return ResourceManager.GetString("Entity_DocumentoFormularioOtros", resourceCulture);
            }
        }
        
        public static string Entity_Empleado {
            get {
                return ResourceManager.GetString("Entity_Empleado", resourceCulture);
            }
        }
        
        public static string Entity_Empresa {
            get {
                return ResourceManager.GetString("Entity_Empresa", resourceCulture);
            }
        }
        
        public static string Entity_EnvioVenta {
            get {
                return ResourceManager.GetString("Entity_EnvioVenta", resourceCulture);
            }
        }
        
        public static string Entity_EstructuraUnidadGestion {
            get {
                return ResourceManager.GetString("Entity_EstructuraUnidadGestion", resourceCulture);
            }
        }
        
        public static string Entity_Factura {
            get {
                return ResourceManager.GetString("Entity_Factura", resourceCulture);
            }
        }
        
        public static string Entity_FacturaLinea {
            get {
                return ResourceManager.GetString("Entity_FacturaLinea", resourceCulture);
            }
        }
        
        public static string Entity_FacturaMedioPago {
            get {
                return ResourceManager.GetString("Entity_FacturaMedioPago", resourceCulture);
            }
        }
        
        public static string Entity_FacturaTerminoPago {
            get {
                return ResourceManager.GetString("Entity_FacturaTerminoPago", resourceCulture);
            }
        }
        
        public static string Entity_FacturaVencimiento {
            get {
                return ResourceManager.GetString("Entity_FacturaVencimiento", resourceCulture);
            }
        }
        
        public static string Entity_FallaMercaderia {
            get {
                return ResourceManager.GetString("Entity_FallaMercaderia", resourceCulture);
            }
        }
        
        public static string Entity_FidelizacionCliente {
            get {
                return ResourceManager.GetString("Entity_FidelizacionCliente", resourceCulture);
            }
        }
        
        public static string Entity_Financiera {
            get {
                return ResourceManager.GetString("Entity_Financiera", resourceCulture);
            }
        }
        
        public static string Entity_FormularioNumerador {
            get {
                return ResourceManager.GetString("Entity_FormularioNumerador", resourceCulture);
            }
        }
        
        public static string Entity_GadgetUsuario {
            get {
                return ResourceManager.GetString("Entity_GadgetUsuario", resourceCulture);
            }
        }
        
        public static string Entity_GrupoSucursales {
            get {
                return ResourceManager.GetString("Entity_GrupoSucursales", resourceCulture);
            }
        }
        
        public static string Entity_IdentificacionTarjetaBanco {
            get {
                return ResourceManager.GetString("Entity_IdentificacionTarjetaBanco", resourceCulture);
            }
        }
        
        public static string Entity_Imagen {
            get {
                return ResourceManager.GetString("Entity_Imagen", resourceCulture);
            }
        }
        
        public static string Entity_Impresora {
            get {
                return ResourceManager.GetString("Entity_Impresora", resourceCulture);
            }
        }
        
        public static string Entity_Impuesto {
            get {
                return ResourceManager.GetString("Entity_Impuesto", resourceCulture);
            }
        }
        
        public static string Entity_Inventario {
            get {
                return ResourceManager.GetString("Entity_Inventario", resourceCulture);
            }
        }
        
        public static string Entity_InventarioSKU {
            get {
                return ResourceManager.GetString("Entity_InventarioSKU", resourceCulture);
            }
        }
        
        public static string Entity_IVA {
            get {
                return ResourceManager.GetString("Entity_IVA", resourceCulture);
            }
        }
        
        public static string Entity_ListaPrecio {
            get {
                return ResourceManager.GetString("Entity_ListaPrecio", resourceCulture);
            }
        }
        
        public static string Entity_ListaPrecioSucursal {
            get {
                return ResourceManager.GetString("Entity_ListaPrecioSucursal", resourceCulture);
            }
        }
        
        public static string Entity_Lote {
            get {
                return ResourceManager.GetString("Entity_Lote", resourceCulture);
            }
        }
        
        public static string Entity_LugarExhibicion {
            get {
                return ResourceManager.GetString("Entity_LugarExhibicion", resourceCulture);
            }
        }
        
        public static string Entity_MedioPagoCheque {
            get {
                return ResourceManager.GetString("Entity_MedioPagoCheque", resourceCulture);
            }
        }
        
        public static string Entity_MedioPagoEfectivo {
            get {
                return ResourceManager.GetString("Entity_MedioPagoEfectivo", resourceCulture);
            }
        }
        
        public static string Entity_MedioPagoExterno {
            get {
                return ResourceManager.GetString("Entity_MedioPagoExterno", resourceCulture);
            }
        }
        
        public static string Entity_MedioPagoTarjetaCredito {
            get {
                return ResourceManager.GetString("Entity_MedioPagoTarjetaCredito", resourceCulture);
            }
        }
        
        public static string Entity_MedioPagoTarjetaFid {
            get {
                return ResourceManager.GetString("Entity_MedioPagoTarjetaFid", resourceCulture);
            }
        }
        
        public static string Entity_MedioPagoVale {
            get {
                return ResourceManager.GetString("Entity_MedioPagoVale", resourceCulture);
            }
        }
        
        public static string Entity_Moneda {
            get {
                return ResourceManager.GetString("Entity_Moneda", resourceCulture);
            }
        }
        
        public static string Entity_MonedaCotizacion {
            get {
                return ResourceManager.GetString("Entity_MonedaCotizacion", resourceCulture);
            }
        }
        
        public static string Entity_MotivoAnulacionForm {
            get {
                return ResourceManager.GetString("Entity_MotivoAnulacionForm", resourceCulture);
            }
        }
        
        public static string Entity_MotivoReimpresionDocumento {
            get {
                return ResourceManager.GetString("Entity_MotivoReimpresionDocumento", resourceCulture);
            }
        }
        
        public static string Entity_MovimientoCaja {
            get {
                return ResourceManager.GetString("Entity_MovimientoCaja", resourceCulture);
            }
        }
        
        public static string Entity_MovimientoStock {
            get {
                return ResourceManager.GetString("Entity_MovimientoStock", resourceCulture);
            }
        }
        
        public static string Entity_Notificacion {
            get {
                return ResourceManager.GetString("Entity_Notificacion", resourceCulture);
            }
        }
        
        public static string Entity_Orden {
            get {
                return ResourceManager.GetString("Entity_Orden", resourceCulture);
            }
        }
        
        public static string Entity_OrdenEntregaParcial {
            get {
                return ResourceManager.GetString("Entity_OrdenEntregaParcial", resourceCulture);
            }
        }
        
        public static string Entity_Pais {
            get {
                return ResourceManager.GetString("Entity_Pais", resourceCulture);
            }
        }
        
        public static string Entity_Parametro {
            get {
                return ResourceManager.GetString("Entity_Parametro", resourceCulture);
            }
        }
        
        public static string Entity_ParametroInst {
            get {
                return ResourceManager.GetString("Entity_ParametroInst", resourceCulture);
            }
        }
        
        public static string Entity_ParametroValor {
            get {
                return ResourceManager.GetString("Entity_ParametroValor", resourceCulture);
            }
        }
        
        public static string Entity_Pedido {
            get {
                return ResourceManager.GetString("Entity_Pedido", resourceCulture);
            }
        }
        
        public static string Entity_PedidoSKU {
            get {
                return ResourceManager.GetString("Entity_PedidoSKU", resourceCulture);
            }
        }
        
        public static string Entity_PermisoSeguridad {
            get {
                return ResourceManager.GetString("Entity_PermisoSeguridad", resourceCulture);
            }
        }
        
        public static string Entity_PlanPagos {
            get {
                return ResourceManager.GetString("Entity_PlanPagos", resourceCulture);
            }
        }
        
        public static string Entity_POS {
            get {
                return ResourceManager.GetString("Entity_POS", resourceCulture);
            }
        }
        
        public static string Entity_PrecioSKU {
            get {
                return ResourceManager.GetString("Entity_PrecioSKU", resourceCulture);
            }
        }
        
        public static string Entity_Producto {
            get {
                return ResourceManager.GetString("Entity_Producto", resourceCulture);
            }
        }
        
        public static string Entity_ProductoEmpresa {
            get {
                return ResourceManager.GetString("Entity_ProductoEmpresa", resourceCulture);
            }
        }
        
        public static string Entity_ProductoRelacionado {
            get {
                return ResourceManager.GetString("Entity_ProductoRelacionado", resourceCulture);
            }
        }
        
        public static string Entity_Promocion {
            get {
                return ResourceManager.GetString("Entity_Promocion", resourceCulture);
            }
        }
        
        public static string Entity_PromocionEnGrupo {
            get {
                return ResourceManager.GetString("Entity_PromocionEnGrupo", resourceCulture);
            }
        }
        
        public static string Entity_PromocionesGrupo {
            get {
                return ResourceManager.GetString("Entity_PromocionesGrupo", resourceCulture);
            }
        }
        
        public static string Entity_PromocionFinanciera {
            get {
                return ResourceManager.GetString("Entity_PromocionFinanciera", resourceCulture);
            }
        }
        
        public static string Entity_Proveedor {
            get {
                return ResourceManager.GetString("Entity_Proveedor", resourceCulture);
            }
        }
        
        public static string Entity_Recibo {
            get {
                return ResourceManager.GetString("Entity_Recibo", resourceCulture);
            }
        }
        
        public static string Entity_ReciboVencimientoPago {
            get {
                return ResourceManager.GetString("Entity_ReciboVencimientoPago", resourceCulture);
            }
        }
        
        public static string Entity_Remito {
            get {
                return ResourceManager.GetString("Entity_Remito", resourceCulture);
            }
        }
        
        public static string Entity_RemitoLinea {
            get {
                return ResourceManager.GetString("Entity_RemitoLinea", resourceCulture);
            }
        }
        
        public static string Entity_ReporteLayout {
            get {
                return ResourceManager.GetString("Entity_ReporteLayout", resourceCulture);
            }
        }
        
        public static string Entity_ReportLayout {
            get {
                return ResourceManager.GetString("Entity_ReportLayout", resourceCulture);
            }
        }
        
        public static string Entity_Rol {
            get {
                return ResourceManager.GetString("Entity_Rol", resourceCulture);
            }
        }
        
        public static string Entity_SistemaExterno {
            get {
                return ResourceManager.GetString("Entity_SistemaExterno", resourceCulture);
            }
        }
        
        public static string Entity_SKU {
            get {
                return ResourceManager.GetString("Entity_SKU", resourceCulture);
            }
        }
        
        public static string Entity_SKUComponente {
            get {
                return ResourceManager.GetString("Entity_SKUComponente", resourceCulture);
            }
        }
        
        public static string Entity_SKUEmpresa {
            get {
                return ResourceManager.GetString("Entity_SKUEmpresa", resourceCulture);
            }
        }
        
        public static string Entity_StockSucursalLimite {
            get {
                return ResourceManager.GetString("Entity_StockSucursalLimite", resourceCulture);
            }
        }
        
        public static string Entity_Sucursal {
            get {
                return ResourceManager.GetString("Entity_Sucursal", resourceCulture);
            }
        }
        
        public static string Entity_SucursalCostoFijo {
            get {
                return ResourceManager.GetString("Entity_SucursalCostoFijo", resourceCulture);
            }
        }
        
        public static string Entity_SucursalDatos {
            get {
                return ResourceManager.GetString("Entity_SucursalDatos", resourceCulture);
            }
        }
        
        public static string Entity_SucursalEmpleadosFijos {
            get {
                return ResourceManager.GetString("Entity_SucursalEmpleadosFijos", resourceCulture);
            }
        }
        
        public static string Entity_SucursalNumeradorDoc {
            get {
                return ResourceManager.GetString("Entity_SucursalNumeradorDoc", resourceCulture);
            }
        }
        
        public static string Entity_Talle {
            get {
                return ResourceManager.GetString("Entity_Talle", resourceCulture);
            }
        }
        
        public static string Entity_Talleria {
            get {
                return ResourceManager.GetString("Entity_Talleria", resourceCulture);
            }
        }
        
        public static string Entity_TalleriaProducto {
            get {
                return ResourceManager.GetString("Entity_TalleriaProducto", resourceCulture);
            }
        }
        
        public static string Entity_TarjetaCredito {
            get {
                return ResourceManager.GetString("Entity_TarjetaCredito", resourceCulture);
            }
        }
        
        public static string Entity_TarjetaFidelizacion {
            get {
                return ResourceManager.GetString("Entity_TarjetaFidelizacion", resourceCulture);
            }
        }
        
        public static string Entity_Temporada {
            get {
                return ResourceManager.GetString("Entity_Temporada", resourceCulture);
            }
        }
        
        public static string Entity_TerminoPago {
            get {
                return ResourceManager.GetString("Entity_TerminoPago", resourceCulture);
            }
        }
        
        public static string Entity_TerminoPagoEmpresa {
            get {
                return ResourceManager.GetString("Entity_TerminoPagoEmpresa", resourceCulture);
            }
        }
        
        public static string Entity_TipoAsuntoCliente {
            get {
                return ResourceManager.GetString("Entity_TipoAsuntoCliente", resourceCulture);
            }
        }
        
        public static string Entity_TipoCliente {
            get {
                return ResourceManager.GetString("Entity_TipoCliente", resourceCulture);
            }
        }
        
        public static string Entity_TipoDocumento {
            get {
                return ResourceManager.GetString("Entity_TipoDocumento", resourceCulture);
            }
        }
        
        public static string Entity_TipoEmpleado {
            get {
                return ResourceManager.GetString("Entity_TipoEmpleado", resourceCulture);
            }
        }
        
        public static string Entity_TipoFalla {
            get {
                return ResourceManager.GetString("Entity_TipoFalla", resourceCulture);
            }
        }
        
        public static string Entity_TipoMedioPago {
            get {
                return ResourceManager.GetString("Entity_TipoMedioPago", resourceCulture);
            }
        }
        
        public static string Entity_TipoMovimientoCaja {
            get {
                return ResourceManager.GetString("Entity_TipoMovimientoCaja", resourceCulture);
            }
        }
        
        public static string Entity_TipoMovimientoStock {
            get {
                return ResourceManager.GetString("Entity_TipoMovimientoStock", resourceCulture);
            }
        }
        
        public static string Entity_TipoProducto {
            get {
                return ResourceManager.GetString("Entity_TipoProducto", resourceCulture);
            }
        }
        
        public static string Entity_Unidad {
            get {
                return ResourceManager.GetString("Entity_Unidad", resourceCulture);
            }
        }
        
        public static string Entity_UnidadGestion {
            get {
                return ResourceManager.GetString("Entity_UnidadGestion", resourceCulture);
            }
        }
        
        public static string Entity_UnidadMedida {
            get {
                return ResourceManager.GetString("Entity_UnidadMedida", resourceCulture);
            }
        }
        
        public static string Entity_UsaPresupuestoLiquidacion {
            get {
                return ResourceManager.GetString("Entity_UsaPresupuestoLiquidacion", resourceCulture);
            }
        }
        
        public static string Entity_Usuario {
            get {
                return ResourceManager.GetString("Entity_Usuario", resourceCulture);
            }
        }
        
        public static string Entity_Vale {
            get {
                return ResourceManager.GetString("Entity_Vale", resourceCulture);
            }
        }
        
        public static string Entity_ValorCategoria {
            get {
                return ResourceManager.GetString("Entity_ValorCategoria", resourceCulture);
            }
        }
        
        public static string Entity_ValorDefaultCategoria {
            get {
                return ResourceManager.GetString("Entity_ValorDefaultCategoria", resourceCulture);
            }
        }
        
        public static string Entity_VariableNegocio {
            get {
                return ResourceManager.GetString("Entity_VariableNegocio", resourceCulture);
            }
        }
        
        public static string Entity_VendedorMayorista {
            get {
                return ResourceManager.GetString("Entity_VendedorMayorista", resourceCulture);
            }
        }
        
        public static string Entity_Zona {
            get {
                return ResourceManager.GetString("Entity_Zona", resourceCulture);
            }
        }
        
        public static string Entiy_Empleado {
            get {
                return ResourceManager.GetString("Entiy_Empleado", resourceCulture);
            }
        }
        
        public static string EntradaSalida_Cerrada {
            get {
                return ResourceManager.GetString("EntradaSalida_Cerrada", resourceCulture);
            }
        }
        
        public static string EntradaSalida_Salida {
            get {
                return ResourceManager.GetString("EntradaSalida_Salida", resourceCulture);
            }
        }
        
        public static string EnumSigno_Negativo {
            get {
                return ResourceManager.GetString("EnumSigno_Negativo", resourceCulture);
            }
        }
        
        public static string EnumSigno_Positivo {
            get {
                return ResourceManager.GetString("EnumSigno_Positivo", resourceCulture);
            }
        }
        
        public static string Envio_DireccionEnvio {
            get {
                return ResourceManager.GetString("Envio_DireccionEnvio", resourceCulture);
            }
        }
        
        public static string Envio_DireccionFacturacion {
            get {
                return ResourceManager.GetString("Envio_DireccionFacturacion", resourceCulture);
            }
        }
        
        public static string Envio_EstimadoEntrega {
            get {
                return ResourceManager.GetString("Envio_EstimadoEntrega", resourceCulture);
            }
        }
        
        public static string Envio_Notas {
            get {
                return ResourceManager.GetString("Envio_Notas", resourceCulture);
            }
        }
        
        public static string EnvioVenta_DireccionEnvio {
            get {
                return ResourceManager.GetString("EnvioVenta_DireccionEnvio", resourceCulture);
            }
        }
        
        public static string EnvioVenta_DireccionFacturacion {
            get {
                return ResourceManager.GetString("EnvioVenta_DireccionFacturacion", resourceCulture);
            }
        }
        
        public static string EnvioVenta_EstimadoEntrega {
            get {
                return ResourceManager.GetString("EnvioVenta_EstimadoEntrega", resourceCulture);
            }
        }
        
        public static string Estante_Nombre {
            get {
                return ResourceManager.GetString("Estante_Nombre", resourceCulture);
            }
        }
        
        public static string Estante_Orden {
            get {
                return ResourceManager.GetString("Estante_Orden", resourceCulture);
            }
        }
        
        public static string Estanteria_Nombre {
            get {
                return ResourceManager.GetString("Estanteria_Nombre", resourceCulture);
            }
        }
        
        public static string Estanteria_Orden {
            get {
                return ResourceManager.GetString("Estanteria_Orden", resourceCulture);
            }
        }
        
        public static string EstructuraUnidadGestion_Categoria {
            get {
                return ResourceManager.GetString("EstructuraUnidadGestion_Categoria", resourceCulture);
            }
        }
        
        public static string EstructuraUnidadGestion_TodosValores {
            get {
                return ResourceManager.GetString("EstructuraUnidadGestion_TodosValores", resourceCulture);
            }
        }
        
        public static string Factura_CodigoDescuento {
            get {
                return ResourceManager.GetString("Factura_CodigoDescuento", resourceCulture);
            }
        }
        
        public static string Factura_Cotizacion {
            get {
                return ResourceManager.GetString("Factura_Cotizacion", resourceCulture);
            }
        }
        
        public static string Factura_Descuento {
            get {
                return ResourceManager.GetString("Factura_Descuento", resourceCulture);
            }
        }
        
        public static string Factura_DescuentoPromoReglas {
            get {
                return ResourceManager.GetString("Factura_DescuentoPromoReglas", resourceCulture);
            }
        }
        
        public static string Factura_DescuentoTarjetas {
            get {
                return ResourceManager.GetString("Factura_DescuentoTarjetas", resourceCulture);
            }
        }
        
        public static string Factura_DescuentoTotal {
            get {
                return ResourceManager.GetString("Factura_DescuentoTotal", resourceCulture);
            }
        }
        
        public static string Factura_DescuentoTotalPorcentaje {
            get {
                return ResourceManager.GetString("Factura_DescuentoTotalPorcentaje", resourceCulture);
            }
        }
        
        public static string Factura_DescuentoTotalPromoFinancierasIVAInc {
            get {
                return ResourceManager.GetString("Factura_DescuentoTotalPromoFinancierasIVAInc", resourceCulture);
            }
        }
        
        public static string Factura_DescuentoTotalPromoReglasIVAInc {
            get {
                return ResourceManager.GetString("Factura_DescuentoTotalPromoReglasIVAInc", resourceCulture);
            }
        }
        
        public static string Factura_DescuentoTotalPromoReglasShort {
            get {
                return ResourceManager.GetString("Factura_DescuentoTotalPromoReglasShort", resourceCulture);
            }
        }
        
        public static string Factura_DescuentoTotalPromoReglasSinIVA {
            get {
                return ResourceManager.GetString("Factura_DescuentoTotalPromoReglasSinIVA", resourceCulture);
            }
        }
        
        public static string Factura_DescuentoTotalUsuarioSinIVA {
            get {
                return ResourceManager.GetString("Factura_DescuentoTotalUsuarioSinIVA", resourceCulture);
            }
        }
        
        public static string Factura_DescuentoUsuario {
            get {
                return ResourceManager.GetString("Factura_DescuentoUsuario", resourceCulture);
            }
        }
        
        public static string Factura_ExpoClausulaVenta {
            get {
                return ResourceManager.GetString("Factura_ExpoClausulaVenta", resourceCulture);
            }
        }
        
        public static string Factura_ExpoModoVenta {
            get {
                return ResourceManager.GetString("Factura_ExpoModoVenta", resourceCulture);
            }
        }
        
        public static string Factura_ExpoViaTransporte {
            get {
                return ResourceManager.GetString("Factura_ExpoViaTransporte", resourceCulture);
            }
        }
        
        public static string Factura_FechaVencimiento {
            get {
                return ResourceManager.GetString("Factura_FechaVencimiento", resourceCulture);
            }
        }
        
        public static string Factura_ListaPrecios {
            get {
                return ResourceManager.GetString("Factura_ListaPrecios", resourceCulture);
            }
        }
        
        public static string Factura_MedioPago {
            get {
                return ResourceManager.GetString("Factura_MedioPago", resourceCulture);
            }
        }
        
        public static string Factura_MedioPagoCombinado {
            get {
                return ResourceManager.GetString("Factura_MedioPagoCombinado", resourceCulture);
            }
        }
        
        public static string Factura_MedioPagoCombinadoVale {
            get {
                return ResourceManager.GetString("Factura_MedioPagoCombinadoVale", resourceCulture);
            }
        }
        
        public static string Factura_Mensaje {
            get {
                return ResourceManager.GetString("Factura_Mensaje", resourceCulture);
            }
        }
        
        public static string Factura_Monto {
            get {
                return ResourceManager.GetString("Factura_Monto", resourceCulture);
            }
        }
        
        public static string Factura_MontoDescuentoFacturaIncluido {
            get {
                return ResourceManager.GetString("Factura_MontoDescuentoFacturaIncluido", resourceCulture);
            }
        }
        
        public static string Factura_Observaciones {
            get {
                return ResourceManager.GetString("Factura_Observaciones", resourceCulture);
            }
        }
        
        public static string Factura_OrdenCompraCliente {
            get {
                return ResourceManager.GetString("Factura_OrdenCompraCliente", resourceCulture);
            }
        }
        
        public static string Factura_Recargo {
            get {
                return ResourceManager.GetString("Factura_Recargo", resourceCulture);
            }
        }
        
        public static string Factura_Redondeo {
            get {
                return ResourceManager.GetString("Factura_Redondeo", resourceCulture);
            }
        }
        
        public static string Factura_SubTotal {
            get {
                return ResourceManager.GetString("Factura_SubTotal", resourceCulture);
            }
        }
        
        public static string Factura_SumaMediosPago {
            get {
                return ResourceManager.GetString("Factura_SumaMediosPago", resourceCulture);
            }
        }
        
        public static string Factura_Total {
            get {
                return ResourceManager.GetString("Factura_Total", resourceCulture);
            }
        }
        
        public static string Factura_TotalDescuentos {
            get {
                return ResourceManager.GetString("Factura_TotalDescuentos", resourceCulture);
            }
        }
        
        public static string Factura_TotalDescuentosSinIVA {
            get {
                return ResourceManager.GetString("Factura_TotalDescuentosSinIVA", resourceCulture);
            }
        }
        
        public static string Factura_TotalFinalIVAIncl {
            get {
                return ResourceManager.GetString("Factura_TotalFinalIVAIncl", resourceCulture);
            }
        }
        
        public static string Factura_TotalImpuestos {
            get {
                return ResourceManager.GetString("Factura_TotalImpuestos", resourceCulture);
            }
        }
        
        public static string Factura_TotalMontoProductos {
            get {
                return ResourceManager.GetString("Factura_TotalMontoProductos", resourceCulture);
            }
        }
        
        public static string Factura_TotalNeto {
            get {
                return ResourceManager.GetString("Factura_TotalNeto", resourceCulture);
            }
        }
        
        public static string Facturacion_FacturaEstadoFinalizada {
            get {
                return ResourceManager.GetString("Facturacion_FacturaEstadoFinalizada", resourceCulture);
            }
        }
        
        public static string Facturacion_FacturaEstadoNoFinalizada {
            get {
                return ResourceManager.GetString("Facturacion_FacturaEstadoNoFinalizada", resourceCulture);
            }
        }
        
        public static string Facturacion_FacturaEstadoNoSuspendida {
            get {
                return ResourceManager.GetString("Facturacion_FacturaEstadoNoSuspendida", resourceCulture);
            }
        }
        
        public static string Facturacion_FacturaEstadoSuspendida {
            get {
                return ResourceManager.GetString("Facturacion_FacturaEstadoSuspendida", resourceCulture);
            }
        }
        
        public static string FacturaCompra_SumaMediosPago {
            get {
                return ResourceManager.GetString("FacturaCompra_SumaMediosPago", resourceCulture);
            }
        }
        
        public static string FacturaDescuentoUsuarioYDescuentoPromo {
            get {
                return ResourceManager.GetString("FacturaDescuentoUsuarioYDescuentoPromo", resourceCulture);
            }
        }
        
        public static string FacturaLinea_FacturaOrigenVenta {
            get {
                return ResourceManager.GetString("FacturaLinea_FacturaOrigenVenta", resourceCulture);
            }
        }
        
        public static string FacturaMedioPago_TarjetaCreditoBIN {
            get {
                return ResourceManager.GetString("FacturaMedioPago_TarjetaCreditoBIN", resourceCulture);
            }
        }
        
        public static string FacturaMedioPago_TarjetaCreditoLote {
            get {
                return ResourceManager.GetString("FacturaMedioPago_TarjetaCreditoLote", resourceCulture);
            }
        }
        
        public static string FacturaVencimiento_DiasAtrasoActual {
            get {
                return ResourceManager.GetString("FacturaVencimiento_DiasAtrasoActual", resourceCulture);
            }
        }
        
        public static string FacturaVencimiento_FechaGeneracionDeMora {
            get {
                return ResourceManager.GetString("FacturaVencimiento_FechaGeneracionDeMora", resourceCulture);
            }
        }
        
        public static string FacturaVencimiento_FechaSaldado {
            get {
                return ResourceManager.GetString("FacturaVencimiento_FechaSaldado", resourceCulture);
            }
        }
        
        public static string FacturaVencimiento_MontoPago {
            get {
                return ResourceManager.GetString("FacturaVencimiento_MontoPago", resourceCulture);
            }
        }
        
        public static string FacturaVencimiento_Vencimiento {
            get {
                return ResourceManager.GetString("FacturaVencimiento_Vencimiento", resourceCulture);
            }
        }
        
        public static string FormularioNumerador_NroUnicoEmpresa {
            get {
                return ResourceManager.GetString("FormularioNumerador_NroUnicoEmpresa", resourceCulture);
            }
        }
        
        public static string IdentificacionTarjetaBanco_LargoNumero {
            get {
                return ResourceManager.GetString("IdentificacionTarjetaBanco_LargoNumero", resourceCulture);
            }
        }
        
        public static string Impuesto_Tipo {
            get {
                return ResourceManager.GetString("Impuesto_Tipo", resourceCulture);
            }
        }
        
        public static string Inventario_ValDeposito {
            get {
                return ResourceManager.GetString("Inventario_ValDeposito", resourceCulture);
            }
        }
        
        public static string Inventario_ValDiferencia {
            get {
                return ResourceManager.GetString("Inventario_ValDiferencia", resourceCulture);
            }
        }
        
        public static string Inventario_ValInventario {
            get {
                return ResourceManager.GetString("Inventario_ValInventario", resourceCulture);
            }
        }
        
        public static string InventarioSKU_CantidadContada {
            get {
                return ResourceManager.GetString("InventarioSKU_CantidadContada", resourceCulture);
            }
        }
        
        public static string InventarioSKU_CantidadTeorica {
            get {
                return ResourceManager.GetString("InventarioSKU_CantidadTeorica", resourceCulture);
            }
        }
        
        public static string ListaPrecio_Activa {
            get {
                return ResourceManager.GetString("ListaPrecio_Activa", resourceCulture);
            }
        }
        
        public static string ListaPrecio_ColorFondo {
            get {
                return ResourceManager.GetString("ListaPrecio_ColorFondo", resourceCulture);
            }
        }
        
        public static string ListaPrecio_ColorFuente {
            get {
                return ResourceManager.GetString("ListaPrecio_ColorFuente", resourceCulture);
            }
        }
        
        public static string ListaPrecio_ListaBase {
            get {
                return ResourceManager.GetString("ListaPrecio_ListaBase", resourceCulture);
            }
        }
        
        public static string ListaPrecio_Precios {
            get {
                return ResourceManager.GetString("ListaPrecio_Precios", resourceCulture);
            }
        }
        
        public static string ListaPrecio_TipoLista {
            get {
                return ResourceManager.GetString("ListaPrecio_TipoLista", resourceCulture);
            }
        }
        
        public static string ListaPrecio_TipoPrecios {
            get {
                return ResourceManager.GetString("ListaPrecio_TipoPrecios", resourceCulture);
            }
        }
        
        public static string ListaPrecio_TipoRedondeo {
            get {
                return ResourceManager.GetString("ListaPrecio_TipoRedondeo", resourceCulture);
            }
        }
        
        public static string MapeoCodigosSistema_CodigoExterno {
            get {
                return ResourceManager.GetString("MapeoCodigosSistema_CodigoExterno", resourceCulture);
            }
        }
        
        public static string MapeoCodigosSistema_CodigoMilelio {
            get {
                return ResourceManager.GetString("MapeoCodigosSistema_CodigoMilelio", resourceCulture);
            }
        }
        
        public static string MapeoCodigosSistema_DescripcionExterna {
            get {
                return ResourceManager.GetString("MapeoCodigosSistema_DescripcionExterna", resourceCulture);
            }
        }
        
        public static string MapeoCodigosSistema_SistemaExterno {
            get {
                return ResourceManager.GetString("MapeoCodigosSistema_SistemaExterno", resourceCulture);
            }
        }
        
        public static string MedioPagoEfectivo_Comentarios {
            get {
                return ResourceManager.GetString("MedioPagoEfectivo_Comentarios", resourceCulture);
            }
        }
        
        public static string MedioPagoTarjetaCredito_Numero {
            get {
                return ResourceManager.GetString("MedioPagoTarjetaCredito_Numero", resourceCulture);
            }
        }
        
        public static string MovimientoCaja_NroComprobante {
            get {
                return ResourceManager.GetString("MovimientoCaja_NroComprobante", resourceCulture);
            }
        }
        
        public static string MovimientoStock_NroOrden {
            get {
                return ResourceManager.GetString("MovimientoStock_NroOrden", resourceCulture);
            }
        }
        
        public static string MtoConsultasSQL_DatosLOV {
            get {
                return ResourceManager.GetString("MtoConsultasSQL_DatosLOV", resourceCulture);
            }
        }
        
        public static string Notificacion_Acciones {
            get {
                return ResourceManager.GetString("Notificacion_Acciones", resourceCulture);
            }
        }
        
        public static string Notificacion_Asignado {
            get {
                return ResourceManager.GetString("Notificacion_Asignado", resourceCulture);
            }
        }
        
        public static string Notificacion_Estado {
            get {
                return ResourceManager.GetString("Notificacion_Estado", resourceCulture);
            }
        }
        
        public static string Notificacion_FechaLimite {
            get {
                return ResourceManager.GetString("Notificacion_FechaLimite", resourceCulture);
            }
        }
        
        public static string Notificacion_FechaNotificacion {
            get {
                return ResourceManager.GetString("Notificacion_FechaNotificacion", resourceCulture);
            }
        }
        
        public static string Notificacion_SucursalDestino {
            get {
                return ResourceManager.GetString("Notificacion_SucursalDestino", resourceCulture);
            }
        }
        
        public static string Notificacion_SucursalOrigen {
            get {
                return ResourceManager.GetString("Notificacion_SucursalOrigen", resourceCulture);
            }
        }
        
        public static string Notificacion_TipoAccion {
            get {
                return ResourceManager.GetString("Notificacion_TipoAccion", resourceCulture);
            }
        }
        
        public static string Notificacion_TipoNotificacion {
            get {
                return ResourceManager.GetString("Notificacion_TipoNotificacion", resourceCulture);
            }
        }
        
        public static string Notificacion_UsuarioAsignado {
            get {
                return ResourceManager.GetString("Notificacion_UsuarioAsignado", resourceCulture);
            }
        }
        
        public static string NumeroPreImp {
            get {
                return ResourceManager.GetString("NumeroPreImp", resourceCulture);
            }
        }
        
        public static string Pasillo_Activo {
            get {
                return ResourceManager.GetString("Pasillo_Activo", resourceCulture);
            }
        }
        
        public static string Pedido_Descripcion {
            get {
                return ResourceManager.GetString("Pedido_Descripcion", resourceCulture);
            }
        }
        
        public static string Pedido_NumeroInterno {
            get {
                return ResourceManager.GetString("Pedido_NumeroInterno", resourceCulture);
            }
        }
        
        public static string PlanPagos_ImporteDesde {
            get {
                return ResourceManager.GetString("PlanPagos_ImporteDesde", resourceCulture);
            }
        }
        
        public static string POS_Caja {
            get {
                return ResourceManager.GetString("POS_Caja", resourceCulture);
            }
        }
        
        public static string POS_Descripcion {
            get {
                return ResourceManager.GetString("POS_Descripcion", resourceCulture);
            }
        }
        
        public static string POS_IntervaloSincronizacion {
            get {
                return ResourceManager.GetString("POS_IntervaloSincronizacion", resourceCulture);
            }
        }
        
        public static string POS_MemoriaFiscalDisponible {
            get {
                return ResourceManager.GetString("POS_MemoriaFiscalDisponible", resourceCulture);
            }
        }
        
        public static string POS_Movil {
            get {
                return ResourceManager.GetString("POS_Movil", resourceCulture);
            }
        }
        
        public static string POS_Numero {
            get {
                return ResourceManager.GetString("POS_Numero", resourceCulture);
            }
        }
        
        public static string POS_NumeroFiscal {
            get {
                return ResourceManager.GetString("POS_NumeroFiscal", resourceCulture);
            }
        }
        
        public static string PrecioSKU_Porcentaje {
            get {
                return ResourceManager.GetString("PrecioSKU_Porcentaje", resourceCulture);
            }
        }
        
        public static string PrecioSKU_SKUFullNombre {
            get {
                return ResourceManager.GetString("PrecioSKU_SKUFullNombre", resourceCulture);
            }
        }
        
        public static string Producto_Basico {
            get {
                return ResourceManager.GetString("Producto_Basico", resourceCulture);
            }
        }
        
        public static string Producto_Categorias {
            get {
                return ResourceManager.GetString("Producto_Categorias", resourceCulture);
            }
        }
        
        public static string Producto_CodigoInterno {
            get {
                return ResourceManager.GetString("Producto_CodigoInterno", resourceCulture);
            }
        }
        
        public static string Producto_CodigoOrigen {
            get {
                return ResourceManager.GetString("Producto_CodigoOrigen", resourceCulture);
            }
        }
        
        public static string Producto_ContabilizaStockDefecto {
            get {
                return ResourceManager.GetString("Producto_ContabilizaStockDefecto", resourceCulture);
            }
        }
        
        public static string Producto_DatosTecnicos {
            get {
                return ResourceManager.GetString("Producto_DatosTecnicos", resourceCulture);
            }
        }
        
        public static string Producto_DesctipcionOrigen {
            get {
                return ResourceManager.GetString("Producto_DesctipcionOrigen", resourceCulture);
            }
        }
        
        public static string Producto_EsSaldo {
            get {
                return ResourceManager.GetString("Producto_EsSaldo", resourceCulture);
            }
        }
        
        public static string Producto_NumeroLote {
            get {
                return ResourceManager.GetString("Producto_NumeroLote", resourceCulture);
            }
        }
        
        public static string Producto_ProductoSustituto {
            get {
                return ResourceManager.GetString("Producto_ProductoSustituto", resourceCulture);
            }
        }
        
        public static string Producto_RequiereTalle {
            get {
                return ResourceManager.GetString("Producto_RequiereTalle", resourceCulture);
            }
        }
        
        public static string Producto_StockNivelProducto {
            get {
                return ResourceManager.GetString("Producto_StockNivelProducto", resourceCulture);
            }
        }
        
        public static string Producto_UnidadMedida {
            get {
                return ResourceManager.GetString("Producto_UnidadMedida", resourceCulture);
            }
        }
        
        public static string Producto_UnidadStockDefecto {
            get {
                return ResourceManager.GetString("Producto_UnidadStockDefecto", resourceCulture);
            }
        }
        
        public static string Producto_UnidadVtaDefecto {
            get {
                return ResourceManager.GetString("Producto_UnidadVtaDefecto", resourceCulture);
            }
        }
        
        public static string Producto_UsaLote {
            get {
                return ResourceManager.GetString("Producto_UsaLote", resourceCulture);
            }
        }
        
        public static string ProductoRelacionado_ProductoDestino {
            get {
                return ResourceManager.GetString("ProductoRelacionado_ProductoDestino", resourceCulture);
            }
        }
        
        public static string ProductoRelacionado_ProductoOrigen {
            get {
                return ResourceManager.GetString("ProductoRelacionado_ProductoOrigen", resourceCulture);
            }
        }
        
        public static string Promocion_Habilitada {
            get {
                return ResourceManager.GetString("Promocion_Habilitada", resourceCulture);
            }
        }
        
        public static string Promocion_MensajePantalla {
            get {
                return ResourceManager.GetString("Promocion_MensajePantalla", resourceCulture);
            }
        }
        
        public static string Promocion_TextoAccion {
            get {
                return ResourceManager.GetString("Promocion_TextoAccion", resourceCulture);
            }
        }
        
        public static string Promocion_TextoCADA {
            get {
                return ResourceManager.GetString("Promocion_TextoCADA", resourceCulture);
            }
        }
        
        public static string Promocion_TextoCondicion {
            get {
                return ResourceManager.GetString("Promocion_TextoCondicion", resourceCulture);
            }
        }
        
        public static string Promocion_Tipo {
            get {
                return ResourceManager.GetString("Promocion_Tipo", resourceCulture);
            }
        }
        
        public static string Promocion_tTipoPromocionComision {
            get {
                return ResourceManager.GetString("Promocion_tTipoPromocionComision", resourceCulture);
            }
        }
        
        public static string PromocionEnGrupo_Color {
            get {
                return ResourceManager.GetString("PromocionEnGrupo_Color", resourceCulture);
            }
        }
        
        public static string PromocionEnGrupo_DeshabilitarPlanPagosConDtoFactura {
            get {
                return ResourceManager.GetString("PromocionEnGrupo_DeshabilitarPlanPagosConDtoFactura", resourceCulture);
            }
        }
        
        public static string PromocionEnGrupo_DeshabilitarPlanPagosCuotasMayor {
            get {
                return ResourceManager.GetString("PromocionEnGrupo_DeshabilitarPlanPagosCuotasMayor", resourceCulture);
            }
        }
        
        public static string PromocionEnGrupo_PlanesPagosDeshabilita {
            get {
                return ResourceManager.GetString("PromocionEnGrupo_PlanesPagosDeshabilita", resourceCulture);
            }
        }
        
        public static string PromocionEnGrupo_Promocion {
            get {
                return ResourceManager.GetString("PromocionEnGrupo_Promocion", resourceCulture);
            }
        }
        
        public static string PromocionEnGrupo_PromocionesDeshabilita {
            get {
                return ResourceManager.GetString("PromocionEnGrupo_PromocionesDeshabilita", resourceCulture);
            }
        }
        
        public static string PromocionEnGrupo_PromocionesFinancieraDeshabilita {
            get {
                return ResourceManager.GetString("PromocionEnGrupo_PromocionesFinancieraDeshabilita", resourceCulture);
            }
        }
        
        public static string PromocionEnGrupo_PtajeComision {
            get {
                return ResourceManager.GetString("PromocionEnGrupo_PtajeComision", resourceCulture);
            }
        }
        
        public static string PromocionEnGrupo_PtajePagaEmpresa {
            get {
                return ResourceManager.GetString("PromocionEnGrupo_PtajePagaEmpresa", resourceCulture);
            }
        }
        
        public static string PromocionEnGrupo_PtajePagaTercero {
            get {
                return ResourceManager.GetString("PromocionEnGrupo_PtajePagaTercero", resourceCulture);
            }
        }
        
        public static string PromocionFinanciera_PorcentajeAbosrcionPromoBanco {
            get {
                return ResourceManager.GetString("PromocionFinanciera_PorcentajeAbosrcionPromoBanco", resourceCulture);
            }
        }
        
        public static string Property_Activo {
            get {
                return ResourceManager.GetString("Property_Activo", resourceCulture);
            }
        }
        
        public static string Property_AdmiteCancelacion {
            get {
                return ResourceManager.GetString("Property_AdmiteCancelacion", resourceCulture);
            }
        }
        
        public static string Property_AdmiteFacturarEmpleados {
            get {
                return ResourceManager.GetString("Property_AdmiteFacturarEmpleados", resourceCulture);
            }
        }
        
        public static string Property_ALiquidar {
            get {
                return ResourceManager.GetString("Property_ALiquidar", resourceCulture);
            }
        }
        
        public static string Property_Apellido {
            get {
                return ResourceManager.GetString("Property_Apellido", resourceCulture);
            }
        }
        
        public static string Property_Arancel {
            get {
                return ResourceManager.GetString("Property_Arancel", resourceCulture);
            }
        }
        
        public static string Property_ArchivoImportacion {
            get {
                return ResourceManager.GetString("Property_ArchivoImportacion", resourceCulture);
            }
        }
        
        public static string Property_Area {
            get {
                return ResourceManager.GetString("Property_Area", resourceCulture);
            }
        }
        
        public static string Property_ARemitir {
            get {
                return ResourceManager.GetString("Property_ARemitir", resourceCulture);
            }
        }
        
        public static string Property_ArqueoApertura {
            get {
                return ResourceManager.GetString("Property_ArqueoApertura", resourceCulture);
            }
        }
        
        public static string Property_ArqueoCierre {
            get {
                return ResourceManager.GetString("Property_ArqueoCierre", resourceCulture);
            }
        }
        
        public static string Property_Asignado {
            get {
                return ResourceManager.GetString("Property_Asignado", resourceCulture);
            }
        }
        
        public static string Property_Banco {
            get {
                return ResourceManager.GetString("Property_Banco", resourceCulture);
            }
        }
        
        public static string Property_BINTarjeta {
            get {
                return ResourceManager.GetString("Property_BINTarjeta", resourceCulture);
            }
        }
        
        public static string Property_Borrado {
            get {
                return ResourceManager.GetString("Property_Borrado", resourceCulture);
            }
        }
        
        public static string Property_Caja {
            get {
                return ResourceManager.GetString("Property_Caja", resourceCulture);
            }
        }
        
        public static string Property_Cajero {
            get {
                return ResourceManager.GetString("Property_Cajero", resourceCulture);
            }
        }
        
        public static string Property_CalculaImpuestos {
            get {
                return ResourceManager.GetString("Property_CalculaImpuestos", resourceCulture);
            }
        }
        
        public static string Property_Calidad {
            get {
                return ResourceManager.GetString("Property_Calidad", resourceCulture);
            }
        }
        
        public static string Property_CambiarDescripcion {
            get {
                return ResourceManager.GetString("Property_CambiarDescripcion", resourceCulture);
            }
        }
        
        public static string Property_CambiarPrecio {
            get {
                return ResourceManager.GetString("Property_CambiarPrecio", resourceCulture);
            }
        }
        
        public static string Property_CantDecimales {
            get {
                return ResourceManager.GetString("Property_CantDecimales", resourceCulture);
            }
        }
        
        public static string Property_Cantidad {
            get {
                return ResourceManager.GetString("Property_Cantidad", resourceCulture);
            }
        }
        
        public static string Property_CantidadAbastecida {
            get {
                return ResourceManager.GetString("Property_CantidadAbastecida", resourceCulture);
            }
        }
        
        public static string Property_CantidadDiasVenta {
            get {
                return ResourceManager.GetString("Property_CantidadDiasVenta", resourceCulture);
            }
        }
        
        public static string Property_CantidadDigitos {
            get {
                return ResourceManager.GetString("Property_CantidadDigitos", resourceCulture);
            }
        }
        
        public static string Property_CantidadEnviada {
            get {
                return ResourceManager.GetString("Property_CantidadEnviada", resourceCulture);
            }
        }
        
        public static string Property_CantidadEnviar {
            get {
                return ResourceManager.GetString("Property_CantidadEnviar", resourceCulture);
            }
        }
        
        public static string Property_CantidadEstimada {
            get {
                return ResourceManager.GetString("Property_CantidadEstimada", resourceCulture);
            }
        }
        
        public static string Property_CantidadNoAbastecer {
            get {
                return ResourceManager.GetString("Property_CantidadNoAbastecer", resourceCulture);
            }
        }
        
        public static string Property_CantidadNoEncontrada {
            get {
                return ResourceManager.GetString("Property_CantidadNoEncontrada", resourceCulture);
            }
        }
        
        public static string Property_CantidadPedida {
            get {
                return ResourceManager.GetString("Property_CantidadPedida", resourceCulture);
            }
        }
        
        public static string Property_CantidadRecibida {
            get {
                return ResourceManager.GetString("Property_CantidadRecibida", resourceCulture);
            }
        }
        
        public static string Property_CantidadReservada {
            get {
                return ResourceManager.GetString("Property_CantidadReservada", resourceCulture);
            }
        }
        
        public static string Property_CantidadVencimientos {
            get {
                return ResourceManager.GetString("Property_CantidadVencimientos", resourceCulture);
            }
        }
        
        public static string Property_CantLineas {
            get {
                return ResourceManager.GetString("Property_CantLineas", resourceCulture);
            }
        }
        
        public static string Property_CantLineasFormulario {
            get {
                return ResourceManager.GetString("Property_CantLineasFormulario", resourceCulture);
            }
        }
        
        public static string Property_CantMaxMostrarStock {
            get {
                return ResourceManager.GetString("Property_CantMaxMostrarStock", resourceCulture);
            }
        }
        
        public static string Property_CantViasImprimir {
            get {
                return ResourceManager.GetString("Property_CantViasImprimir", resourceCulture);
            }
        }
        
        public static string Property_Categoria {
            get {
                return ResourceManager.GetString("Property_Categoria", resourceCulture);
            }
        }
        
        public static string Property_CategoriaCliente {
            get {
                return ResourceManager.GetString("Property_CategoriaCliente", resourceCulture);
            }
        }
        
        public static string Property_CategoriaPadre {
            get {
                return ResourceManager.GetString("Property_CategoriaPadre", resourceCulture);
            }
        }
        
        public static string Property_Celular {
            get {
                return ResourceManager.GetString("Property_Celular", resourceCulture);
            }
        }
        
        public static string Property_ChequeNumero {
            get {
                return ResourceManager.GetString("Property_ChequeNumero", resourceCulture);
            }
        }
        
        public static string Property_ChequeSerie {
            get {
                return ResourceManager.GetString("Property_ChequeSerie", resourceCulture);
            }
        }
        
        public static string Property_CierreTransfiereSaldos {
            get {
                return ResourceManager.GetString("Property_CierreTransfiereSaldos", resourceCulture);
            }
        }
        
        public static string Property_Cliente {
            get {
                return ResourceManager.GetString("Property_Cliente", resourceCulture);
            }
        }
        
        public static string Property_ClienteMayorista {
            get {
                return ResourceManager.GetString("Property_ClienteMayorista", resourceCulture);
            }
        }
        
        public static string Property_ClienteMayoristaDestino {
            get {
                return ResourceManager.GetString("Property_ClienteMayoristaDestino", resourceCulture);
            }
        }
        
        public static string Property_ClienteRetail {
            get {
                return ResourceManager.GetString("Property_ClienteRetail", resourceCulture);
            }
        }
        
        public static string Property_COD_CAT_PLAN_1 {
            get {
                return ResourceManager.GetString("Property_COD_CAT_PLAN_1", resourceCulture);
            }
        }
        
        public static string Property_COD_CAT_PLAN_2 {
            get {
                return ResourceManager.GetString("Property_COD_CAT_PLAN_2", resourceCulture);
            }
        }
        
        public static string Property_COD_CAT_PLAN_3 {
            get {
                return ResourceManager.GetString("Property_COD_CAT_PLAN_3", resourceCulture);
            }
        }
        
        public static string Property_COD_CAT_PLAN_4 {
            get {
                return ResourceManager.GetString("Property_COD_CAT_PLAN_4", resourceCulture);
            }
        }
        
        public static string Property_COD_CAT_PLAN_5 {
            get {
                return ResourceManager.GetString("Property_COD_CAT_PLAN_5", resourceCulture);
            }
        }
        
        public static string Property_COD_CAT_PLAN_6 {
            get {
                return ResourceManager.GetString("Property_COD_CAT_PLAN_6", resourceCulture);
            }
        }
        
        public static string Property_COD_CAT_PLAN_7 {
            get {
                return ResourceManager.GetString("Property_COD_CAT_PLAN_7", resourceCulture);
            }
        }
        
        public static string Property_COD_CAT_PLAN_8 {
            get {
                return ResourceManager.GetString("Property_COD_CAT_PLAN_8", resourceCulture);
            }
        }
        
        public static string Property_COD_CAT_PLAN_9 {
            get {
                return ResourceManager.GetString("Property_COD_CAT_PLAN_9", resourceCulture);
            }
        }
        
        public static string Property_Codigo {
            get {
                return ResourceManager.GetString("Property_Codigo", resourceCulture);
            }
        }
        
        public static string Property_CodigoAutorizacion {
            get {
                return ResourceManager.GetString("Property_CodigoAutorizacion", resourceCulture);
            }
        }
        
        public static string Property_CodigoBarras {
            get {
                return ResourceManager.GetString("Property_CodigoBarras", resourceCulture);
            }
        }
        
        public static string Property_CodigoProducto {
            get {
                return ResourceManager.GetString("Property_CodigoProducto", resourceCulture);
            }
        }
        
        public static string Property_CodigoProveedor {
            get {
                return ResourceManager.GetString("Property_CodigoProveedor", resourceCulture);
            }
        }
        
        public static string Property_CodigoValidacionTC {
            get {
                return ResourceManager.GetString("Property_CodigoValidacionTC", resourceCulture);
            }
        }
        
        public static string Property_CodSeguridad {
            get {
                return ResourceManager.GetString("Property_CodSeguridad", resourceCulture);
            }
        }
        
        public static string Property_Color {
            get {
                return ResourceManager.GetString("Property_Color", resourceCulture);
            }
        }
        
        public static string Property_Comentarios {
            get {
                return ResourceManager.GetString("Property_Comentarios", resourceCulture);
            }
        }
        
        public static string Property_ComentariosAuditoria {
            get {
                return ResourceManager.GetString("Property_ComentariosAuditoria", resourceCulture);
            }
        }
        
        public static string Property_ComentariosCancelacion {
            get {
                return ResourceManager.GetString("Property_ComentariosCancelacion", resourceCulture);
            }
        }
        
        public static string Property_ComentariosEntrega {
            get {
                return ResourceManager.GetString("Property_ComentariosEntrega", resourceCulture);
            }
        }
        
        public static string Property_Comision {
            get {
                return ResourceManager.GetString("Property_Comision", resourceCulture);
            }
        }
        
        public static string Property_ComisionVendedorColor {
            get {
                return ResourceManager.GetString("Property_ComisionVendedorColor", resourceCulture);
            }
        }
        
        public static string Property_Componente {
            get {
                return ResourceManager.GetString("Property_Componente", resourceCulture);
            }
        }
        
        public static string Property_Compra {
            get {
                return ResourceManager.GetString("Property_Compra", resourceCulture);
            }
        }
        
        public static string Property_CondicionesFacturacion {
            get {
                return ResourceManager.GetString("Property_CondicionesFacturacion", resourceCulture);
            }
        }
        
        public static string Property_CondicionIVA {
            get {
                return ResourceManager.GetString("Property_CondicionIVA", resourceCulture);
            }
        }
        
        public static string Property_Cont_Nro_Aux {
            get {
                return ResourceManager.GetString("Property_Cont_Nro_Aux", resourceCulture);
            }
        }
        
        public static string Property_Cont_Nro_CC {
            get {
                return ResourceManager.GetString("Property_Cont_Nro_CC", resourceCulture);
            }
        }
        
        public static string Property_ContabilizaStock {
            get {
                return ResourceManager.GetString("Property_ContabilizaStock", resourceCulture);
            }
        }
        
        public static string Property_Contacto {
            get {
                return ResourceManager.GetString("Property_Contacto", resourceCulture);
            }
        }
        
        public static string Property_Costo {
            get {
                return ResourceManager.GetString("Property_Costo", resourceCulture);
            }
        }
        
        public static string Property_CostoNivelProducto {
            get {
                return ResourceManager.GetString("Property_CostoNivelProducto", resourceCulture);
            }
        }
        
        public static string Property_CostosAdicionales {
            get {
                return ResourceManager.GetString("Property_CostosAdicionales", resourceCulture);
            }
        }
        
        public static string Property_CreditoCliente {
            get {
                return ResourceManager.GetString("Property_CreditoCliente", resourceCulture);
            }
        }
        
        public static string Property_CreditoMaximo {
            get {
                return ResourceManager.GetString("Property_CreditoMaximo", resourceCulture);
            }
        }
        
        public static string Property_CuentaCobro {
            get {
                return ResourceManager.GetString("Property_CuentaCobro", resourceCulture);
            }
        }
        
        public static string Property_CuentaContable {
            get {
                return ResourceManager.GetString("Property_CuentaContable", resourceCulture);
            }
        }
        
        public static string Property_CuentaDescuentos {
            get {
                return ResourceManager.GetString("Property_CuentaDescuentos", resourceCulture);
            }
        }
        
        public static string Property_CuentaDiferenciaCaja {
            get {
                return ResourceManager.GetString("Property_CuentaDiferenciaCaja", resourceCulture);
            }
        }
        
        public static string Property_CuentaEmision {
            get {
                return ResourceManager.GetString("Property_CuentaEmision", resourceCulture);
            }
        }
        
        public static string Property_CuentaRecargos {
            get {
                return ResourceManager.GetString("Property_CuentaRecargos", resourceCulture);
            }
        }
        
        public static string Property_CuentaRedondeo {
            get {
                return ResourceManager.GetString("Property_CuentaRedondeo", resourceCulture);
            }
        }
        
        public static string Property_CuentaSaldoInicialCaja {
            get {
                return ResourceManager.GetString("Property_CuentaSaldoInicialCaja", resourceCulture);
            }
        }
        
        public static string Property_CuentaStock {
            get {
                return ResourceManager.GetString("Property_CuentaStock", resourceCulture);
            }
        }
        
        public static string Property_CuentaVenta {
            get {
                return ResourceManager.GetString("Property_CuentaVenta", resourceCulture);
            }
        }
        
        public static string Property_Cumpleanos {
            get {
                return ResourceManager.GetString("Property_Cumpleanos", resourceCulture);
            }
        }
        
        public static string Property_Cuota {
            get {
                return ResourceManager.GetString("Property_Cuota", resourceCulture);
            }
        }
        
        public static string Property_Cuotas {
            get {
                return ResourceManager.GetString("Property_Cuotas", resourceCulture);
            }
        }
        
        public static string Property_CurvaTalles {
            get {
                return ResourceManager.GetString("Property_CurvaTalles", resourceCulture);
            }
        }
        
        public static string Property_Dato1 {
            get {
                return ResourceManager.GetString("Property_Dato1", resourceCulture);
            }
        }
        
        public static string Property_Dato2 {
            get {
                return ResourceManager.GetString("Property_Dato2", resourceCulture);
            }
        }
        
        public static string Property_Dato3 {
            get {
                return ResourceManager.GetString("Property_Dato3", resourceCulture);
            }
        }
        
        public static string Property_Dato4 {
            get {
                return ResourceManager.GetString("Property_Dato4", resourceCulture);
            }
        }
        
        public static string Property_Dato5 {
            get {
                return ResourceManager.GetString("Property_Dato5", resourceCulture);
            }
        }
        
        public static string Property_Dato6 {
            get {
                return ResourceManager.GetString("Property_Dato6", resourceCulture);
            }
        }
        
        public static string Property_DatosEnvio {
            get {
                return ResourceManager.GetString("Property_DatosEnvio", resourceCulture);
            }
        }
        
        public static string Property_DefineSKU {
            get {
                return ResourceManager.GetString("Property_DefineSKU", resourceCulture);
            }
        }
        
        public static string Property_Deposito {
            get {
                return ResourceManager.GetString("Property_Deposito", resourceCulture);
            }
        }
        
        public static string Property_DepositoDestino {
            get {
                return ResourceManager.GetString("Property_DepositoDestino", resourceCulture);
            }
        }
        
        public static string Property_DepositoOrigen {
            get {
                return ResourceManager.GetString("Property_DepositoOrigen", resourceCulture);
            }
        }
        
        public static string Property_DepositoTransferencias {
            get {
                return ResourceManager.GetString("Property_DepositoTransferencias", resourceCulture);
            }
        }
        
        public static string Property_DepositoUbicacion {
            get {
                return ResourceManager.GetString("Property_DepositoUbicacion", resourceCulture);
            }
        }
        
        public static string Property_DepositoVentas {
            get {
                return ResourceManager.GetString("Property_DepositoVentas", resourceCulture);
            }
        }
        
        public static string Property_Descripcion {
            get {
                return ResourceManager.GetString("Property_Descripcion", resourceCulture);
            }
        }
        
        public static string Property_DescripcionAbreviada {
            get {
                return ResourceManager.GetString("Property_DescripcionAbreviada", resourceCulture);
            }
        }
        
        public static string Property_DescripcionCostosAdicionales {
            get {
                return ResourceManager.GetString("Property_DescripcionCostosAdicionales", resourceCulture);
            }
        }
        
        public static string Property_Descuento {
            get {
                return ResourceManager.GetString("Property_Descuento", resourceCulture);
            }
        }
        
        public static string Property_DescuentoEnFactura {
            get {
                return ResourceManager.GetString("Property_DescuentoEnFactura", resourceCulture);
            }
        }
        
        public static string Property_DescuentoEstadoCuenta {
            get {
                return ResourceManager.GetString("Property_DescuentoEstadoCuenta", resourceCulture);
            }
        }
        
        public static string Property_DescuentoUsuarioYPromoReglas {
            get {
                return ResourceManager.GetString("Property_DescuentoUsuarioYPromoReglas", resourceCulture);
            }
        }
        
        public static string Property_Destino {
            get {
                return ResourceManager.GetString("Property_Destino", resourceCulture);
            }
        }
        
        public static string Property_Detalle {
            get {
                return ResourceManager.GetString("Property_Detalle", resourceCulture);
            }
        }
        
        public static string Property_Detalles {
            get {
                return ResourceManager.GetString("Property_Detalles", resourceCulture);
            }
        }
        
        public static string Property_DiasEntreCuotas {
            get {
                return ResourceManager.GetString("Property_DiasEntreCuotas", resourceCulture);
            }
        }
        
        public static string Property_DiasHabilitados {
            get {
                return ResourceManager.GetString("Property_DiasHabilitados", resourceCulture);
            }
        }
        
        public static string Property_DiasParaCobro {
            get {
                return ResourceManager.GetString("Property_DiasParaCobro", resourceCulture);
            }
        }
        
        public static string Property_DiasParaCumpleanos {
            get {
                return ResourceManager.GetString("Property_DiasParaCumpleanos", resourceCulture);
            }
        }
        
        public static string Property_DiasParaCumpleanos_Format {
            get {
                return ResourceManager.GetString("Property_DiasParaCumpleanos_Format", resourceCulture);
            }
        }
        
        public static string Property_DiasVencimientoFactura {
            get {
                return ResourceManager.GetString("Property_DiasVencimientoFactura", resourceCulture);
            }
        }
        
        public static string Property_Diferencia {
            get {
                return ResourceManager.GetString("Property_Diferencia", resourceCulture);
            }
        }
        
        public static string Property_Digitos {
            get {
                return ResourceManager.GetString("Property_Digitos", resourceCulture);
            }
        }
        
        public static string Property_Direccion {
            get {
                return ResourceManager.GetString("Property_Direccion", resourceCulture);
            }
        }
        
        public static string Property_Direcciones {
            get {
                return ResourceManager.GetString("Property_Direcciones", resourceCulture);
            }
        }
        
        public static string Property_Disponible {
            get {
                return ResourceManager.GetString("Property_Disponible", resourceCulture);
            }
        }
        
        public static string Property_Documento {
            get {
                return ResourceManager.GetString("Property_Documento", resourceCulture);
            }
        }
        
        public static string Property_DocumentoEmision {
            get {
                return ResourceManager.GetString("Property_DocumentoEmision", resourceCulture);
            }
        }
        
        public static string Property_DocumentoFacturacion {
            get {
                return ResourceManager.GetString("Property_DocumentoFacturacion", resourceCulture);
            }
        }
        
        public static string Property_DocumentoIdentidad {
            get {
                return ResourceManager.GetString("Property_DocumentoIdentidad", resourceCulture);
            }
        }
        
        public static string Property_Edad {
            get {
                return ResourceManager.GetString("Property_Edad", resourceCulture);
            }
        }
        
        public static string Property_EdadMinVenta {
            get {
                return ResourceManager.GetString("Property_EdadMinVenta", resourceCulture);
            }
        }
        
        public static string Property_Email {
            get {
                return ResourceManager.GetString("Property_Email", resourceCulture);
            }
        }
        
        public static string Property_Emisor {
            get {
                return ResourceManager.GetString("Property_Emisor", resourceCulture);
            }
        }
        
        public static string Property_Empleado {
            get {
                return ResourceManager.GetString("Property_Empleado", resourceCulture);
            }
        }
        
        public static string Property_Empresa {
            get {
                return ResourceManager.GetString("Property_Empresa", resourceCulture);
            }
        }
        
        public static string Property_EmpresaCliente {
            get {
                return ResourceManager.GetString("Property_EmpresaCliente", resourceCulture);
            }
        }
        
        public static string Property_Empresas {
            get {
                return ResourceManager.GetString("Property_Empresas", resourceCulture);
            }
        }
        
        public static string Property_Entidad {
            get {
                return ResourceManager.GetString("Property_Entidad", resourceCulture);
            }
        }
        
        public static string Property_EsContado {
            get {
                return ResourceManager.GetString("Property_EsContado", resourceCulture);
            }
        }
        
        public static string Property_EsDeposito {
            get {
                return ResourceManager.GetString("Property_EsDeposito", resourceCulture);
            }
        }
        
        public static string Property_EsDevolucion {
            get {
                return ResourceManager.GetString("Property_EsDevolucion", resourceCulture);
            }
        }
        
        public static string Property_EsLogico {
            get {
                return ResourceManager.GetString("Property_EsLogico", resourceCulture);
            }
        }
        
        public static string Property_EsNumerica {
            get {
                return ResourceManager.GetString("Property_EsNumerica", resourceCulture);
            }
        }
        
        public static string Property_EsSaldo {
            get {
                return ResourceManager.GetString("Property_EsSaldo", resourceCulture);
            }
        }
        
        public static string Property_EsShopping {
            get {
                return ResourceManager.GetString("Property_EsShopping", resourceCulture);
            }
        }
        
        public static string Property_Estado {
            get {
                return ResourceManager.GetString("Property_Estado", resourceCulture);
            }
        }
        
        public static string Property_EstadoAuditoria {
            get {
                return ResourceManager.GetString("Property_EstadoAuditoria", resourceCulture);
            }
        }
        
        public static string Property_EstadoCFE {
            get {
                return ResourceManager.GetString("Property_EstadoCFE", resourceCulture);
            }
        }
        
        public static string Property_EstadoCivil {
            get {
                return ResourceManager.GetString("Property_EstadoCivil", resourceCulture);
            }
        }
        
        public static string Property_EstadoPedido {
            get {
                return ResourceManager.GetString("Property_EstadoPedido", resourceCulture);
            }
        }
        
        public static string Property_EstadoRemito {
            get {
                return ResourceManager.GetString("Property_EstadoRemito", resourceCulture);
            }
        }
        
        public static string Property_EsVendible {
            get {
                return ResourceManager.GetString("Property_EsVendible", resourceCulture);
            }
        }
        
        public static string Property_FactorPuntosGeneradosPromociones {
            get {
                return ResourceManager.GetString("Property_FactorPuntosGeneradosPromociones", resourceCulture);
            }
        }
        
        public static string Property_FacturaAnulacion {
            get {
                return ResourceManager.GetString("Property_FacturaAnulacion", resourceCulture);
            }
        }
        
        public static string Property_FacturasAfectadas {
            get {
                return ResourceManager.GetString("Property_FacturasAfectadas", resourceCulture);
            }
        }
        
        public static string Property_Falla {
            get {
                return ResourceManager.GetString("Property_Falla", resourceCulture);
            }
        }
        
        public static string Property_Fax {
            get {
                return ResourceManager.GetString("Property_Fax", resourceCulture);
            }
        }
        
        public static string Property_Fecha {
            get {
                return ResourceManager.GetString("Property_Fecha", resourceCulture);
            }
        }
        
        public static string Property_FechaArribo {
            get {
                return ResourceManager.GetString("Property_FechaArribo", resourceCulture);
            }
        }
        
        public static string Property_FechaConfirmado {
            get {
                return ResourceManager.GetString("Property_FechaConfirmado", resourceCulture);
            }
        }
        
        public static string Property_FechaCreacion {
            get {
                return ResourceManager.GetString("Property_FechaCreacion", resourceCulture);
            }
        }
        
        public static string Property_FechaDesde {
            get {
                return ResourceManager.GetString("Property_FechaDesde", resourceCulture);
            }
        }
        
        public static string Property_FechaDocProveedor {
            get {
                return ResourceManager.GetString("Property_FechaDocProveedor", resourceCulture);
            }
        }
        
        public static string Property_FechaDocumento {
            get {
                return ResourceManager.GetString("Property_FechaDocumento", resourceCulture);
            }
        }
        
        public static string Property_FechaEntrega {
            get {
                return ResourceManager.GetString("Property_FechaEntrega", resourceCulture);
            }
        }
        
        public static string Property_FechaEntregaComlpetoEstimado {
            get {
                return ResourceManager.GetString("Property_FechaEntregaComlpetoEstimado", resourceCulture);
            }
        }
        
        public static string Property_FechaEntregado {
            get {
                return ResourceManager.GetString("Property_FechaEntregado", resourceCulture);
            }
        }
        
        public static string Property_FechaEnviar {
            get {
                return ResourceManager.GetString("Property_FechaEnviar", resourceCulture);
            }
        }
        
        public static string Property_FechaEnvio {
            get {
                return ResourceManager.GetString("Property_FechaEnvio", resourceCulture);
            }
        }
        
        public static string Property_FechaEstimadaArribo {
            get {
                return ResourceManager.GetString("Property_FechaEstimadaArribo", resourceCulture);
            }
        }
        
        public static string Property_FechaEstimadaEntrega {
            get {
                return ResourceManager.GetString("Property_FechaEstimadaEntrega", resourceCulture);
            }
        }
        
        public static string Property_FechaFacturado {
            get {
                return ResourceManager.GetString("Property_FechaFacturado", resourceCulture);
            }
        }
        
        public static string Property_FechaFin {
            get {
                return ResourceManager.GetString("Property_FechaFin", resourceCulture);
            }
        }
        
        public static string Property_FechaFinalPedidos {
            get {
                return ResourceManager.GetString("Property_FechaFinalPedidos", resourceCulture);
            }
        }
        
        public static string Property_FechaHasta {
            get {
                return ResourceManager.GetString("Property_FechaHasta", resourceCulture);
            }
        }
        
        public static string Property_FechaHora {
            get {
                return ResourceManager.GetString("Property_FechaHora", resourceCulture);
            }
        }
        
        public static string Property_FechaImpresion {
            get {
                return ResourceManager.GetString("Property_FechaImpresion", resourceCulture);
            }
        }
        
        public static string Property_FechaImpresionDesde {
            get {
                return ResourceManager.GetString("Property_FechaImpresionDesde", resourceCulture);
            }
        }
        
        public static string Property_FechaImpresionHasta {
            get {
                return ResourceManager.GetString("Property_FechaImpresionHasta", resourceCulture);
            }
        }
        
        public static string Property_FechaInicialPedidos {
            get {
                return ResourceManager.GetString("Property_FechaInicialPedidos", resourceCulture);
            }
        }
        
        public static string Property_FechaInicio {
            get {
                return ResourceManager.GetString("Property_FechaInicio", resourceCulture);
            }
        }
        
        public static string Property_FechaInicioTrabajo {
            get {
                return ResourceManager.GetString("Property_FechaInicioTrabajo", resourceCulture);
            }
        }
        
        public static string Property_FechaInicioVenta {
            get {
                return ResourceManager.GetString("Property_FechaInicioVenta", resourceCulture);
            }
        }
        
        public static string Property_FechaLimite {
            get {
                return ResourceManager.GetString("Property_FechaLimite", resourceCulture);
            }
        }
        
        public static string Property_FechaModificacion {
            get {
                return ResourceManager.GetString("Property_FechaModificacion", resourceCulture);
            }
        }
        
        public static string Property_FechaNacimiento {
            get {
                return ResourceManager.GetString("Property_FechaNacimiento", resourceCulture);
            }
        }
        
        public static string Property_FechaPedido {
            get {
                return ResourceManager.GetString("Property_FechaPedido", resourceCulture);
            }
        }
        
        public static string Property_FechaRecepcionReal {
            get {
                return ResourceManager.GetString("Property_FechaRecepcionReal", resourceCulture);
            }
        }
        
        public static string Property_FechaRecibido {
            get {
                return ResourceManager.GetString("Property_FechaRecibido", resourceCulture);
            }
        }
        
        public static string Property_FechaUltimoCambioPuesto {
            get {
                return ResourceManager.GetString("Property_FechaUltimoCambioPuesto", resourceCulture);
            }
        }
        
        public static string Property_FechaVencimiento {
            get {
                return ResourceManager.GetString("Property_FechaVencimiento", resourceCulture);
            }
        }
        
        public static string Property_Fidelizacion {
            get {
                return ResourceManager.GetString("Property_Fidelizacion", resourceCulture);
            }
        }
        
        public static string Property_Fields {
            get {
                return ResourceManager.GetString("Property_Fields", resourceCulture);
            }
        }
        
        public static string Property_FieldSeparator {
            get {
                return ResourceManager.GetString("Property_FieldSeparator", resourceCulture);
            }
        }
        
        public static string Property_Finalizada {
            get {
                return ResourceManager.GetString("Property_Finalizada", resourceCulture);
            }
        }
        
        public static string Property_Financiera {
            get {
                return ResourceManager.GetString("Property_Financiera", resourceCulture);
            }
        }
        
        public static string Property_Fiscal {
            get {
                return ResourceManager.GetString("Property_Fiscal", resourceCulture);
            }
        }
        
        public static string Property_FondoFijoCaja {
            get {
                return ResourceManager.GetString("Property_FondoFijoCaja", resourceCulture);
            }
        }
        
        public static string Property_Formulario {
            get {
                return ResourceManager.GetString("Property_Formulario", resourceCulture);
            }
        }
        
        public static string Property_FormularioNumero {
            get {
                return ResourceManager.GetString("Property_FormularioNumero", resourceCulture);
            }
        }
        
        public static string Property_FormularioSerie {
            get {
                return ResourceManager.GetString("Property_FormularioSerie", resourceCulture);
            }
        }
        
        public static string Property_FstCodigoBarras {
            get {
                return ResourceManager.GetString("Property_FstCodigoBarras", resourceCulture);
            }
        }
        
        public static string Property_Funciones {
            get {
                return ResourceManager.GetString("Property_Funciones", resourceCulture);
            }
        }
        
        public static string Property_Ganancia {
            get {
                return ResourceManager.GetString("Property_Ganancia", resourceCulture);
            }
        }
        
        public static string Property_GarantiaDias {
            get {
                return ResourceManager.GetString("Property_GarantiaDias", resourceCulture);
            }
        }
        
        public static string Property_GeneraAsiento {
            get {
                return ResourceManager.GetString("Property_GeneraAsiento", resourceCulture);
            }
        }
        
        public static string Property_Grupo {
            get {
                return ResourceManager.GetString("Property_Grupo", resourceCulture);
            }
        }
        
        public static string Property_GrupoSucursal {
            get {
                return ResourceManager.GetString("Property_GrupoSucursal", resourceCulture);
            }
        }
        
        public static string Property_HabilitadaSales {
            get {
                return ResourceManager.GetString("Property_HabilitadaSales", resourceCulture);
            }
        }
        
        public static string Property_Habilitado {
            get {
                return ResourceManager.GetString("Property_Habilitado", resourceCulture);
            }
        }
        
        public static string Property_HabilitadoControlHorario {
            get {
                return ResourceManager.GetString("Property_HabilitadoControlHorario", resourceCulture);
            }
        }
        
        public static string Property_HabilitadoMovimientoManual {
            get {
                return ResourceManager.GetString("Property_HabilitadoMovimientoManual", resourceCulture);
            }
        }
        
        public static string Property_HabilitadoVenta {
            get {
                return ResourceManager.GetString("Property_HabilitadoVenta", resourceCulture);
            }
        }
        
        public static string Property_IDCategoriaProducto {
            get {
                return ResourceManager.GetString("Property_IDCategoriaProducto", resourceCulture);
            }
        }
        
        public static string Property_IDEntidad {
            get {
                return ResourceManager.GetString("Property_IDEntidad", resourceCulture);
            }
        }
        
        public static string Property_IDTipoDocumentoIdentidad {
            get {
                return ResourceManager.GetString("Property_IDTipoDocumentoIdentidad", resourceCulture);
            }
        }
        
        public static string Property_Imagen {
            get {
                return ResourceManager.GetString("Property_Imagen", resourceCulture);
            }
        }
        
        public static string Property_ImagenMenu {
            get {
                return ResourceManager.GetString("Property_ImagenMenu", resourceCulture);
            }
        }
        
        public static string Property_ImagenReportes {
            get {
                return ResourceManager.GetString("Property_ImagenReportes", resourceCulture);
            }
        }
        
        public static string Property_Implementacion {
            get {
                return ResourceManager.GetString("Property_Implementacion", resourceCulture);
            }
        }
        
        public static string Property_Importado {
            get {
                return ResourceManager.GetString("Property_Importado", resourceCulture);
            }
        }
        
        public static string Property_ImporteAgencia {
            get {
                return ResourceManager.GetString("Property_ImporteAgencia", resourceCulture);
            }
        }
        
        public static string Property_ImporteDesde {
            get {
                return ResourceManager.GetString("Property_ImporteDesde", resourceCulture);
            }
        }
        
        public static string Property_ImporteFlete {
            get {
                return ResourceManager.GetString("Property_ImporteFlete", resourceCulture);
            }
        }
        
        public static string Property_ImporteHasta {
            get {
                return ResourceManager.GetString("Property_ImporteHasta", resourceCulture);
            }
        }
        
        public static string Property_ImporteIVAInc {
            get {
                return ResourceManager.GetString("Property_ImporteIVAInc", resourceCulture);
            }
        }
        
        public static string Property_ImporteLinea {
            get {
                return ResourceManager.GetString("Property_ImporteLinea", resourceCulture);
            }
        }
        
        public static string Property_ImportePago {
            get {
                return ResourceManager.GetString("Property_ImportePago", resourceCulture);
            }
        }
        
        public static string Property_ImportePendiente {
            get {
                return ResourceManager.GetString("Property_ImportePendiente", resourceCulture);
            }
        }
        
        public static string Property_Imprimible {
            get {
                return ResourceManager.GetString("Property_Imprimible", resourceCulture);
            }
        }
        
        public static string Property_Impuesto {
            get {
                return ResourceManager.GetString("Property_Impuesto", resourceCulture);
            }
        }
        
        public static string Property_ImpuestoIVA {
            get {
                return ResourceManager.GetString("Property_ImpuestoIVA", resourceCulture);
            }
        }
        
        public static string Property_ImpuestoIvaInteres {
            get {
                return ResourceManager.GetString("Property_ImpuestoIvaInteres", resourceCulture);
            }
        }
        
        public static string Property_Inactivo {
            get {
                return ResourceManager.GetString("Property_Inactivo", resourceCulture);
            }
        }
        
        public static string Property_IncluirInactivos {
            get {
                return ResourceManager.GetString("Property_IncluirInactivos", resourceCulture);
            }
        }
        
        public static string Property_Interes {
            get {
                return ResourceManager.GetString("Property_Interes", resourceCulture);
            }
        }
        
        public static string Property_InteresPagaCliente {
            get {
                return ResourceManager.GetString("Property_InteresPagaCliente", resourceCulture);
            }
        }
        
        public static string Property_InternoSistema {
            get {
                return ResourceManager.GetString("Property_InternoSistema", resourceCulture);
            }
        }
        
        public static string Property_IsNulleable {
            get {
                return ResourceManager.GetString("Property_IsNulleable", resourceCulture);
            }
        }
        
        public static string Property_IsUsed {
            get {
                return ResourceManager.GetString("Property_IsUsed", resourceCulture);
            }
        }
        
        public static string Property_IsVigenteAFuturo {
            get {
                return ResourceManager.GetString("Property_IsVigenteAFuturo", resourceCulture);
            }
        }
        
        public static string Property_Items {
            get {
                return ResourceManager.GetString("Property_Items", resourceCulture);
            }
        }
        
        public static string Property_Lado {
            get {
                return ResourceManager.GetString("Property_Lado", resourceCulture);
            }
        }
        
        public static string Property_LargoMaxCalidad {
            get {
                return ResourceManager.GetString("Property_LargoMaxCalidad", resourceCulture);
            }
        }
        
        public static string Property_LargoMaxCodProd {
            get {
                return ResourceManager.GetString("Property_LargoMaxCodProd", resourceCulture);
            }
        }
        
        public static string Property_LargoMaxCodTemporada {
            get {
                return ResourceManager.GetString("Property_LargoMaxCodTemporada", resourceCulture);
            }
        }
        
        public static string Property_LargoMaxTalle {
            get {
                return ResourceManager.GetString("Property_LargoMaxTalle", resourceCulture);
            }
        }
        
        public static string Property_LimiteCompraMonto {
            get {
                return ResourceManager.GetString("Property_LimiteCompraMonto", resourceCulture);
            }
        }
        
        public static string Property_LimiteCompraUnidades {
            get {
                return ResourceManager.GetString("Property_LimiteCompraUnidades", resourceCulture);
            }
        }
        
        public static string Property_LimiteMesMonto {
            get {
                return ResourceManager.GetString("Property_LimiteMesMonto", resourceCulture);
            }
        }
        
        public static string Property_LimiteMesUnidades {
            get {
                return ResourceManager.GetString("Property_LimiteMesUnidades", resourceCulture);
            }
        }
        
        public static string Property_ListaPrecio {
            get {
                return ResourceManager.GetString("Property_ListaPrecio", resourceCulture);
            }
        }
        
        public static string Property_ListaPrecios {
            get {
                return ResourceManager.GetString("Property_ListaPrecios", resourceCulture);
            }
        }
        
        public static string Property_ListaPreciosBase {
            get {
                return ResourceManager.GetString("Property_ListaPreciosBase", resourceCulture);
            }
        }
        
        public static string Property_ListaPrecioValuacionStock {
            get {
                return ResourceManager.GetString("Property_ListaPrecioValuacionStock", resourceCulture);
            }
        }
        
        public static string Property_MailNotificaciones {
            get {
                return ResourceManager.GetString("Property_MailNotificaciones", resourceCulture);
            }
        }
        
        public static string Property_Manual {
            get {
                return ResourceManager.GetString("Property_Manual", resourceCulture);
            }
        }
        
        public static string Property_MarkupObjetivo {
            get {
                return ResourceManager.GetString("Property_MarkupObjetivo", resourceCulture);
            }
        }
        
        public static string Property_MedioPago {
            get {
                return ResourceManager.GetString("Property_MedioPago", resourceCulture);
            }
        }
        
        public static string Property_Mensaje {
            get {
                return ResourceManager.GetString("Property_Mensaje", resourceCulture);
            }
        }
        
        public static string Property_MensajeCobranza {
            get {
                return ResourceManager.GetString("Property_MensajeCobranza", resourceCulture);
            }
        }
        
        public static string Property_MensajeImpresion {
            get {
                return ResourceManager.GetString("Property_MensajeImpresion", resourceCulture);
            }
        }
        
        public static string Property_MensajePantalla {
            get {
                return ResourceManager.GetString("Property_MensajePantalla", resourceCulture);
            }
        }
        
        public static string Property_Modo {
            get {
                return ResourceManager.GetString("Property_Modo", resourceCulture);
            }
        }
        
        public static string Property_ModoImpresion {
            get {
                return ResourceManager.GetString("Property_ModoImpresion", resourceCulture);
            }
        }
        
        public static string Property_Moneda {
            get {
                return ResourceManager.GetString("Property_Moneda", resourceCulture);
            }
        }
        
        public static string Property_MonedaDestino {
            get {
                return ResourceManager.GetString("Property_MonedaDestino", resourceCulture);
            }
        }
        
        public static string Property_MonedaFacturacionDefault {
            get {
                return ResourceManager.GetString("Property_MonedaFacturacionDefault", resourceCulture);
            }
        }
        
        public static string Property_MonedaOrigen {
            get {
                return ResourceManager.GetString("Property_MonedaOrigen", resourceCulture);
            }
        }
        
        public static string Property_Monedas {
            get {
                return ResourceManager.GetString("Property_Monedas", resourceCulture);
            }
        }
        
        public static string Property_Monto {
            get {
                return ResourceManager.GetString("Property_Monto", resourceCulture);
            }
        }
        
        public static string Property_MontoDiferencia {
            get {
                return ResourceManager.GetString("Property_MontoDiferencia", resourceCulture);
            }
        }
        
        public static string Property_MontoImputacionRecibo {
            get {
                return ResourceManager.GetString("Property_MontoImputacionRecibo", resourceCulture);
            }
        }
        
        public static string Property_MontoMonedaLocal {
            get {
                return ResourceManager.GetString("Property_MontoMonedaLocal", resourceCulture);
            }
        }
        
        public static string Property_MontoMonedaOrigen {
            get {
                return ResourceManager.GetString("Property_MontoMonedaOrigen", resourceCulture);
            }
        }
        
        public static string Property_MontoReal {
            get {
                return ResourceManager.GetString("Property_MontoReal", resourceCulture);
            }
        }
        
        public static string Property_MontoRestanteMes {
            get {
                return ResourceManager.GetString("Property_MontoRestanteMes", resourceCulture);
            }
        }
        
        public static string Property_MontoTeorico {
            get {
                return ResourceManager.GetString("Property_MontoTeorico", resourceCulture);
            }
        }
        
        public static string Property_MostrarComoPromo {
            get {
                return ResourceManager.GetString("Property_MostrarComoPromo", resourceCulture);
            }
        }
        
        public static string Property_Motivo {
            get {
                return ResourceManager.GetString("Property_Motivo", resourceCulture);
            }
        }
        
        public static string Property_MueveCaja {
            get {
                return ResourceManager.GetString("Property_MueveCaja", resourceCulture);
            }
        }
        
        public static string Property_MueveStock {
            get {
                return ResourceManager.GetString("Property_MueveStock", resourceCulture);
            }
        }
        
        public static string Property_Nombre {
            get {
                return ResourceManager.GetString("Property_Nombre", resourceCulture);
            }
        }
        
        public static string Property_NombreCaja {
            get {
                return ResourceManager.GetString("Property_NombreCaja", resourceCulture);
            }
        }
        
        public static string Property_NombreFechaVigenciaDesde {
            get {
                return ResourceManager.GetString("Property_NombreFechaVigenciaDesde", resourceCulture);
            }
        }
        
        public static string Property_NombreImpresoraTicketCambio {
            get {
                return ResourceManager.GetString("Property_NombreImpresoraTicketCambio", resourceCulture);
            }
        }
        
        public static string Property_NombreImprsoraBoucher {
            get {
                return ResourceManager.GetString("Property_NombreImprsoraBoucher", resourceCulture);
            }
        }
        
        public static string Property_NombreProducto {
            get {
                return ResourceManager.GetString("Property_NombreProducto", resourceCulture);
            }
        }
        
        public static string Property_NombreSistema {
            get {
                return ResourceManager.GetString("Property_NombreSistema", resourceCulture);
            }
        }
        
        public static string Property_NombreUsuario {
            get {
                return ResourceManager.GetString("Property_NombreUsuario", resourceCulture);
            }
        }
        
        public static string Property_Notas {
            get {
                return ResourceManager.GetString("Property_Notas", resourceCulture);
            }
        }
        
        public static string Property_NotasCliente {
            get {
                return ResourceManager.GetString("Property_NotasCliente", resourceCulture);
            }
        }
        
        public static string Property_NotasVendedor {
            get {
                return ResourceManager.GetString("Property_NotasVendedor", resourceCulture);
            }
        }
        
        public static string Property_NroClienteContabilidad {
            get {
                return ResourceManager.GetString("Property_NroClienteContabilidad", resourceCulture);
            }
        }
        
        public static string Property_NroDespachoAduana {
            get {
                return ResourceManager.GetString("Property_NroDespachoAduana", resourceCulture);
            }
        }
        
        public static string Property_NroDocProveedor {
            get {
                return ResourceManager.GetString("Property_NroDocProveedor", resourceCulture);
            }
        }
        
        public static string Property_NroOrdenProveedor {
            get {
                return ResourceManager.GetString("Property_NroOrdenProveedor", resourceCulture);
            }
        }
        
        public static string Property_NroPedidoExterno {
            get {
                return ResourceManager.GetString("Property_NroPedidoExterno", resourceCulture);
            }
        }
        
        public static string Property_NroTarjeta {
            get {
                return ResourceManager.GetString("Property_NroTarjeta", resourceCulture);
            }
        }
        
        public static string Property_Numero {
            get {
                return ResourceManager.GetString("Property_Numero", resourceCulture);
            }
        }
        
        public static string Property_NumeroEmpleado {
            get {
                return ResourceManager.GetString("Property_NumeroEmpleado", resourceCulture);
            }
        }
        
        public static string Property_NumeroInt {
            get {
                return ResourceManager.GetString("Property_NumeroInt", resourceCulture);
            }
        }
        
        public static string Property_NumeroInterno {
            get {
                return ResourceManager.GetString("Property_NumeroInterno", resourceCulture);
            }
        }
        
        public static string Property_NumeroOriginal {
            get {
                return ResourceManager.GetString("Property_NumeroOriginal", resourceCulture);
            }
        }
        
        public static string Property_NumeroPreImpOriginal {
            get {
                return ResourceManager.GetString("Property_NumeroPreImpOriginal", resourceCulture);
            }
        }
        
        public static string Property_NumeroPreimpreso {
            get {
                return ResourceManager.GetString("Property_NumeroPreimpreso", resourceCulture);
            }
        }
        
        public static string Property_NumeroRegistroImpositivo {
            get {
                return ResourceManager.GetString("Property_NumeroRegistroImpositivo", resourceCulture);
            }
        }
        
        public static string Property_NumeroVia {
            get {
                return ResourceManager.GetString("Property_NumeroVia", resourceCulture);
            }
        }
        
        public static string Property_ObjetivoMonto {
            get {
                return ResourceManager.GetString("Property_ObjetivoMonto", resourceCulture);
            }
        }
        
        public static string Property_ObjetivoUnidades {
            get {
                return ResourceManager.GetString("Property_ObjetivoUnidades", resourceCulture);
            }
        }
        
        public static string Property_Observaciones {
            get {
                return ResourceManager.GetString("Property_Observaciones", resourceCulture);
            }
        }
        
        public static string Property_Orden {
            get {
                return ResourceManager.GetString("Property_Orden", resourceCulture);
            }
        }
        
        public static string Property_OrdenDespliegue {
            get {
                return ResourceManager.GetString("Property_OrdenDespliegue", resourceCulture);
            }
        }
        
        public static string Property_Paassword {
            get {
                return ResourceManager.GetString("Property_Paassword", resourceCulture);
            }
        }
        
        public static string Property_Padre {
            get {
                return ResourceManager.GetString("Property_Padre", resourceCulture);
            }
        }
        
        public static string Property_Pais {
            get {
                return ResourceManager.GetString("Property_Pais", resourceCulture);
            }
        }
        
        public static string Property_Parametro {
            get {
                return ResourceManager.GetString("Property_Parametro", resourceCulture);
            }
        }
        
        public static string Property_Parametros {
            get {
                return ResourceManager.GetString("Property_Parametros", resourceCulture);
            }
        }
        
        public static string Property_Password {
            get {
                return ResourceManager.GetString("Property_Password", resourceCulture);
            }
        }
        
        public static string Property_Pedido {
            get {
                return ResourceManager.GetString("Property_Pedido", resourceCulture);
            }
        }
        
        public static string Property_Peso {
            get {
                return ResourceManager.GetString("Property_Peso", resourceCulture);
            }
        }
        
        public static string Property_PlanPago {
            get {
                return ResourceManager.GetString("Property_PlanPago", resourceCulture);
            }
        }
        
        public static string Property_PlanPagos {
            get {
                return ResourceManager.GetString("Property_PlanPagos", resourceCulture);
            }
        }
        
        public static string Property_PorcentajeAbosrcionPromo {
            get {
                return ResourceManager.GetString("Property_PorcentajeAbosrcionPromo", resourceCulture);
            }
        }
        
        public static string Property_PorcentajeDescuento {
            get {
                return ResourceManager.GetString("Property_PorcentajeDescuento", resourceCulture);
            }
        }
        
        public static string Property_PorcentajeInteresAbsorcionBanco {
            get {
                return ResourceManager.GetString("Property_PorcentajeInteresAbsorcionBanco", resourceCulture);
            }
        }
        
        public static string Property_PorcentajeInteresAbsorcionCliente {
            get {
                return ResourceManager.GetString("Property_PorcentajeInteresAbsorcionCliente", resourceCulture);
            }
        }
        
        public static string Property_PorcentajeInteresAbsorcionEmpresa {
            get {
                return ResourceManager.GetString("Property_PorcentajeInteresAbsorcionEmpresa", resourceCulture);
            }
        }
        
        public static string Property_POS {
            get {
                return ResourceManager.GetString("Property_POS", resourceCulture);
            }
        }
        
        public static string Property_Posicion {
            get {
                return ResourceManager.GetString("Property_Posicion", resourceCulture);
            }
        }
        
        public static string Property_Precio {
            get {
                return ResourceManager.GetString("Property_Precio", resourceCulture);
            }
        }
        
        public static string Property_PrecioBase {
            get {
                return ResourceManager.GetString("Property_PrecioBase", resourceCulture);
            }
        }
        
        public static string Property_PrecioCompNivelProducto {
            get {
                return ResourceManager.GetString("Property_PrecioCompNivelProducto", resourceCulture);
            }
        }
        
        public static string Property_PrecioMasIVA {
            get {
                return ResourceManager.GetString("Property_PrecioMasIVA", resourceCulture);
            }
        }
        
        public static string Property_PrecioProvNivelProducto {
            get {
                return ResourceManager.GetString("Property_PrecioProvNivelProducto", resourceCulture);
            }
        }
        
        public static string Property_PrecioUnitario {
            get {
                return ResourceManager.GetString("Property_PrecioUnitario", resourceCulture);
            }
        }
        
        public static string Property_PrecioUnitarioImpuestoInc {
            get {
                return ResourceManager.GetString("Property_PrecioUnitarioImpuestoInc", resourceCulture);
            }
        }
        
        public static string Property_Prefijo {
            get {
                return ResourceManager.GetString("Property_Prefijo", resourceCulture);
            }
        }
        
        public static string Property_PreImpresoCorrelativo {
            get {
                return ResourceManager.GetString("Property_PreImpresoCorrelativo", resourceCulture);
            }
        }
        
        public static string Property_Prioridad {
            get {
                return ResourceManager.GetString("Property_Prioridad", resourceCulture);
            }
        }
        
        public static string Property_Producto {
            get {
                return ResourceManager.GetString("Property_Producto", resourceCulture);
            }
        }
        
        public static string Property_ProductosFinancieros {
            get {
                return ResourceManager.GetString("Property_ProductosFinancieros", resourceCulture);
            }
        }
        
        public static string Property_PromedioCantEncargados {
            get {
                return ResourceManager.GetString("Property_PromedioCantEncargados", resourceCulture);
            }
        }
        
        public static string Property_PromedioCantVendedores {
            get {
                return ResourceManager.GetString("Property_PromedioCantVendedores", resourceCulture);
            }
        }
        
        public static string Property_PromocionesEnGrupo {
            get {
                return ResourceManager.GetString("Property_PromocionesEnGrupo", resourceCulture);
            }
        }
        
        public static string Property_PromocionesFinancieras {
            get {
                return ResourceManager.GetString("Property_PromocionesFinancieras", resourceCulture);
            }
        }
        
        public static string Property_Proveedor {
            get {
                return ResourceManager.GetString("Property_Proveedor", resourceCulture);
            }
        }
        
        public static string Property_ProximoVencimiento {
            get {
                return ResourceManager.GetString("Property_ProximoVencimiento", resourceCulture);
            }
        }
        
        public static string Property_PuedeCerrarVta {
            get {
                return ResourceManager.GetString("Property_PuedeCerrarVta", resourceCulture);
            }
        }
        
        public static string Property_Puesto {
            get {
                return ResourceManager.GetString("Property_Puesto", resourceCulture);
            }
        }
        
        public static string Property_PuestoRecalculo {
            get {
                return ResourceManager.GetString("Property_PuestoRecalculo", resourceCulture);
            }
        }
        
        public static string Property_Puntos {
            get {
                return ResourceManager.GetString("Property_Puntos", resourceCulture);
            }
        }
        
        public static string Property_Query {
            get {
                return ResourceManager.GetString("Property_Query", resourceCulture);
            }
        }
        
        public static string Property_QueryView {
            get {
                return ResourceManager.GetString("Property_QueryView", resourceCulture);
            }
        }
        
        public static string Property_RazonSocial {
            get {
                return ResourceManager.GetString("Property_RazonSocial", resourceCulture);
            }
        }
        
        public static string Property_Recalculada {
            get {
                return ResourceManager.GetString("Property_Recalculada", resourceCulture);
            }
        }
        
        public static string Property_Redondeo {
            get {
                return ResourceManager.GetString("Property_Redondeo", resourceCulture);
            }
        }
        
        public static string Property_Referencia {
            get {
                return ResourceManager.GetString("Property_Referencia", resourceCulture);
            }
        }
        
        public static string Property_ReferenciaArq {
            get {
                return ResourceManager.GetString("Property_ReferenciaArq", resourceCulture);
            }
        }
        
        public static string Property_ReferenciaShort {
            get {
                return ResourceManager.GetString("Property_ReferenciaShort", resourceCulture);
            }
        }
        
        public static string Property_RemesaAutomatica {
            get {
                return ResourceManager.GetString("Property_RemesaAutomatica", resourceCulture);
            }
        }
        
        public static string Property_RepetirCodigo {
            get {
                return ResourceManager.GetString("Property_RepetirCodigo", resourceCulture);
            }
        }
        
        public static string Property_ReportLayout {
            get {
                return ResourceManager.GetString("Property_ReportLayout", resourceCulture);
            }
        }
        
        public static string Property_RequiereAutorizacion {
            get {
                return ResourceManager.GetString("Property_RequiereAutorizacion", resourceCulture);
            }
        }
        
        public static string Property_RequiereDescripcion {
            get {
                return ResourceManager.GetString("Property_RequiereDescripcion", resourceCulture);
            }
        }
        
        public static string Property_RequiereDocumento {
            get {
                return ResourceManager.GetString("Property_RequiereDocumento", resourceCulture);
            }
        }
        
        public static string Property_RequiereFactura {
            get {
                return ResourceManager.GetString("Property_RequiereFactura", resourceCulture);
            }
        }
        
        public static string Property_RequiereSeguro {
            get {
                return ResourceManager.GetString("Property_RequiereSeguro", resourceCulture);
            }
        }
        
        public static string Property_Reservado {
            get {
                return ResourceManager.GetString("Property_Reservado", resourceCulture);
            }
        }
        
        public static string Property_Rol {
            get {
                return ResourceManager.GetString("Property_Rol", resourceCulture);
            }
        }
        
        public static string Property_RolAutoriza {
            get {
                return ResourceManager.GetString("Property_RolAutoriza", resourceCulture);
            }
        }
        
        public static string Property_SaldoNivelProducto {
            get {
                return ResourceManager.GetString("Property_SaldoNivelProducto", resourceCulture);
            }
        }
        
        public static string Property_Sector {
            get {
                return ResourceManager.GetString("Property_Sector", resourceCulture);
            }
        }
        
        public static string Property_Select {
            get {
                return ResourceManager.GetString("Property_Select", resourceCulture);
            }
        }
        
        public static string Property_Serie {
            get {
                return ResourceManager.GetString("Property_Serie", resourceCulture);
            }
        }
        
        public static string Property_SerieInt {
            get {
                return ResourceManager.GetString("Property_SerieInt", resourceCulture);
            }
        }
        
        public static string Property_SerieInterna {
            get {
                return ResourceManager.GetString("Property_SerieInterna", resourceCulture);
            }
        }
        
        public static string Property_SeriePreImp {
            get {
                return ResourceManager.GetString("Property_SeriePreImp", resourceCulture);
            }
        }
        
        public static string Property_SeriePreimpresa {
            get {
                return ResourceManager.GetString("Property_SeriePreimpresa", resourceCulture);
            }
        }
        
        public static string Property_SerieYNroInterno {
            get {
                return ResourceManager.GetString("Property_SerieYNroInterno", resourceCulture);
            }
        }
        
        public static string Property_SerieYNroPreImpreso {
            get {
                return ResourceManager.GetString("Property_SerieYNroPreImpreso", resourceCulture);
            }
        }
        
        public static string Property_SerieYNumInterno {
            get {
                return ResourceManager.GetString("Property_SerieYNumInterno", resourceCulture);
            }
        }
        
        public static string Property_Sexo {
            get {
                return ResourceManager.GetString("Property_Sexo", resourceCulture);
            }
        }
        
        public static string Property_Signo {
            get {
                return ResourceManager.GetString("Property_Signo", resourceCulture);
            }
        }
        
        public static string Property_Simbolo {
            get {
                return ResourceManager.GetString("Property_Simbolo", resourceCulture);
            }
        }
        
        public static string Property_SKUEmpresa {
            get {
                return ResourceManager.GetString("Property_SKUEmpresa", resourceCulture);
            }
        }
        
        public static string Property_SKUFullNombre {
            get {
                return ResourceManager.GetString("Property_SKUFullNombre", resourceCulture);
            }
        }
        
        public static string Property_Stock {
            get {
                return ResourceManager.GetString("Property_Stock", resourceCulture);
            }
        }
        
        public static string Property_StockActual {
            get {
                return ResourceManager.GetString("Property_StockActual", resourceCulture);
            }
        }
        
        public static string Property_StockTeorico {
            get {
                return ResourceManager.GetString("Property_StockTeorico", resourceCulture);
            }
        }
        
        public static string Property_SubGrupo {
            get {
                return ResourceManager.GetString("Property_SubGrupo", resourceCulture);
            }
        }
        
        public static string Property_Sucursal {
            get {
                return ResourceManager.GetString("Property_Sucursal", resourceCulture);
            }
        }
        
        public static string Property_SucursalDestino {
            get {
                return ResourceManager.GetString("Property_SucursalDestino", resourceCulture);
            }
        }
        
        public static string Property_SucursalDireccionCliente {
            get {
                return ResourceManager.GetString("Property_SucursalDireccionCliente", resourceCulture);
            }
        }
        
        public static string Property_Sucursales {
            get {
                return ResourceManager.GetString("Property_Sucursales", resourceCulture);
            }
        }
        
        public static string Property_SucursalIngreso {
            get {
                return ResourceManager.GetString("Property_SucursalIngreso", resourceCulture);
            }
        }
        
        public static string Property_SucursalOrigen {
            get {
                return ResourceManager.GetString("Property_SucursalOrigen", resourceCulture);
            }
        }
        
        public static string Property_SucursalRecepcion {
            get {
                return ResourceManager.GetString("Property_SucursalRecepcion", resourceCulture);
            }
        }
        
        public static string Property_Superficie {
            get {
                return ResourceManager.GetString("Property_Superficie", resourceCulture);
            }
        }
        
        public static string Property_Suspendido {
            get {
                return ResourceManager.GetString("Property_Suspendido", resourceCulture);
            }
        }
        
        public static string Property_TagOn {
            get {
                return ResourceManager.GetString("Property_TagOn", resourceCulture);
            }
        }
        
        public static string Property_Talle {
            get {
                return ResourceManager.GetString("Property_Talle", resourceCulture);
            }
        }
        
        public static string Property_Talles {
            get {
                return ResourceManager.GetString("Property_Talles", resourceCulture);
            }
        }
        
        public static string Property_Tarjeta {
            get {
                return ResourceManager.GetString("Property_Tarjeta", resourceCulture);
            }
        }
        
        public static string Property_TarjetaCredito {
            get {
                return ResourceManager.GetString("Property_TarjetaCredito", resourceCulture);
            }
        }
        
        public static string Property_TarjetaCreditoNroTicket {
            get {
                return ResourceManager.GetString("Property_TarjetaCreditoNroTicket", resourceCulture);
            }
        }
        
        public static string Property_TarjetaFidelizacion {
            get {
                return ResourceManager.GetString("Property_TarjetaFidelizacion", resourceCulture);
            }
        }
        
        public static string Property_TarjetaFidFidelizacionCliente {
            get {
                return ResourceManager.GetString("Property_TarjetaFidFidelizacionCliente", resourceCulture);
            }
        }
        
        public static string Property_Tasa {
            get {
                return ResourceManager.GetString("Property_Tasa", resourceCulture);
            }
        }
        
        public static string Property_TasaConversionMLPuntos {
            get {
                return ResourceManager.GetString("Property_TasaConversionMLPuntos", resourceCulture);
            }
        }
        
        public static string Property_TasaConversionPuntosML {
            get {
                return ResourceManager.GetString("Property_TasaConversionPuntosML", resourceCulture);
            }
        }
        
        public static string Property_Telefono {
            get {
                return ResourceManager.GetString("Property_Telefono", resourceCulture);
            }
        }
        
        public static string Property_Telefono1 {
            get {
                return ResourceManager.GetString("Property_Telefono1", resourceCulture);
            }
        }
        
        public static string Property_Telefono2 {
            get {
                return ResourceManager.GetString("Property_Telefono2", resourceCulture);
            }
        }
        
        public static string Property_TemporadaANivelProducto {
            get {
                return ResourceManager.GetString("Property_TemporadaANivelProducto", resourceCulture);
            }
        }
        
        public static string Property_Temporalidad {
            get {
                return ResourceManager.GetString("Property_Temporalidad", resourceCulture);
            }
        }
        
        public static string Property_tEntidad {
            get {
                return ResourceManager.GetString("Property_tEntidad", resourceCulture);
            }
        }
        
        public static string Property_TerminoPago {
            get {
                return ResourceManager.GetString("Property_TerminoPago", resourceCulture);
            }
        }
        
        public static string Property_TerminoPagoDefault {
            get {
                return ResourceManager.GetString("Property_TerminoPagoDefault", resourceCulture);
            }
        }
        
        public static string Property_TextoAutorizacion {
            get {
                return ResourceManager.GetString("Property_TextoAutorizacion", resourceCulture);
            }
        }
        
        public static string Property_TextoAutorizacionUsuario {
            get {
                return ResourceManager.GetString("Property_TextoAutorizacionUsuario", resourceCulture);
            }
        }
        
        public static string Property_TextoLinea {
            get {
                return ResourceManager.GetString("Property_TextoLinea", resourceCulture);
            }
        }
        
        public static string Property_TextoVias {
            get {
                return ResourceManager.GetString("Property_TextoVias", resourceCulture);
            }
        }
        
        public static string Property_Tipo {
            get {
                return ResourceManager.GetString("Property_Tipo", resourceCulture);
            }
        }
        
        public static string Property_TipoArqueo {
            get {
                return ResourceManager.GetString("Property_TipoArqueo", resourceCulture);
            }
        }
        
        public static string Property_TipoAutorizacion {
            get {
                return ResourceManager.GetString("Property_TipoAutorizacion", resourceCulture);
            }
        }
        
        public static string Property_TipoCalculoCuotaVendedores {
            get {
                return ResourceManager.GetString("Property_TipoCalculoCuotaVendedores", resourceCulture);
            }
        }
        
        public static string Property_TipoCFEDescripcion {
            get {
                return ResourceManager.GetString("Property_TipoCFEDescripcion", resourceCulture);
            }
        }
        
        public static string Property_TipoDireccion {
            get {
                return ResourceManager.GetString("Property_TipoDireccion", resourceCulture);
            }
        }
        
        public static string Property_TipoDocContraDoc {
            get {
                return ResourceManager.GetString("Property_TipoDocContraDoc", resourceCulture);
            }
        }
        
        public static string Property_TipoDocGeneracionVale {
            get {
                return ResourceManager.GetString("Property_TipoDocGeneracionVale", resourceCulture);
            }
        }
        
        public static string Property_TipoDocIdentidad {
            get {
                return ResourceManager.GetString("Property_TipoDocIdentidad", resourceCulture);
            }
        }
        
        public static string Property_TipoDocumento {
            get {
                return ResourceManager.GetString("Property_TipoDocumento", resourceCulture);
            }
        }
        
        public static string Property_TipoDocumentoFacturacionDefault {
            get {
                return ResourceManager.GetString("Property_TipoDocumentoFacturacionDefault", resourceCulture);
            }
        }
        
        public static string Property_TipoDocumentoIdentidad {
            get {
                return ResourceManager.GetString("Property_TipoDocumentoIdentidad", resourceCulture);
            }
        }
        
        public static string Property_TipoDocumentoIdentidadDefault {
            get {
                return ResourceManager.GetString("Property_TipoDocumentoIdentidadDefault", resourceCulture);
            }
        }
        
        public static string Property_TipoDocumentoRegImpositivoDefault {
            get {
                return ResourceManager.GetString("Property_TipoDocumentoRegImpositivoDefault", resourceCulture);
            }
        }
        
        public static string Property_TipoEmpleado {
            get {
                return ResourceManager.GetString("Property_TipoEmpleado", resourceCulture);
            }
        }
        
        public static string Property_TipoEmpleadoDesde {
            get {
                return ResourceManager.GetString("Property_TipoEmpleadoDesde", resourceCulture);
            }
        }
        
        public static string Property_TipoEmpleadoHasta {
            get {
                return ResourceManager.GetString("Property_TipoEmpleadoHasta", resourceCulture);
            }
        }
        
        public static string Property_TipoFactura {
            get {
                return ResourceManager.GetString("Property_TipoFactura", resourceCulture);
            }
        }
        
        public static string Property_TipoFalla {
            get {
                return ResourceManager.GetString("Property_TipoFalla", resourceCulture);
            }
        }
        
        public static string Property_TipoMedioPago {
            get {
                return ResourceManager.GetString("Property_TipoMedioPago", resourceCulture);
            }
        }
        
        public static string Property_TipoMovimiento {
            get {
                return ResourceManager.GetString("Property_TipoMovimiento", resourceCulture);
            }
        }
        
        public static string Property_TipoMovimientoCaja {
            get {
                return ResourceManager.GetString("Property_TipoMovimientoCaja", resourceCulture);
            }
        }
        
        public static string Property_TipoMPago {
            get {
                return ResourceManager.GetString("Property_TipoMPago", resourceCulture);
            }
        }
        
        public static string Property_TipoOrden {
            get {
                return ResourceManager.GetString("Property_TipoOrden", resourceCulture);
            }
        }
        
        public static string Property_TipoProductoDefault {
            get {
                return ResourceManager.GetString("Property_TipoProductoDefault", resourceCulture);
            }
        }
        
        public static string Property_TipoRedondeo {
            get {
                return ResourceManager.GetString("Property_TipoRedondeo", resourceCulture);
            }
        }
        
        public static string Property_TipoRegistro {
            get {
                return ResourceManager.GetString("Property_TipoRegistro", resourceCulture);
            }
        }
        
        public static string Property_TipoReporte {
            get {
                return ResourceManager.GetString("Property_TipoReporte", resourceCulture);
            }
        }
        
        public static string Property_TipoSucursal {
            get {
                return ResourceManager.GetString("Property_TipoSucursal", resourceCulture);
            }
        }
        
        public static string Property_TipoTarjeta {
            get {
                return ResourceManager.GetString("Property_TipoTarjeta", resourceCulture);
            }
        }
        
        public static string Property_Titular {
            get {
                return ResourceManager.GetString("Property_Titular", resourceCulture);
            }
        }
        
        public static string Property_Titulo {
            get {
                return ResourceManager.GetString("Property_Titulo", resourceCulture);
            }
        }
        
        public static string Property_TopeDescuentoLineaFactura {
            get {
                return ResourceManager.GetString("Property_TopeDescuentoLineaFactura", resourceCulture);
            }
        }
        
        public static string Property_TopeDescuentoTotalFactura {
            get {
                return ResourceManager.GetString("Property_TopeDescuentoTotalFactura", resourceCulture);
            }
        }
        
        public static string Property_TopeReintegro {
            get {
                return ResourceManager.GetString("Property_TopeReintegro", resourceCulture);
            }
        }
        
        public static string Property_Total {
            get {
                return ResourceManager.GetString("Property_Total", resourceCulture);
            }
        }
        
        public static string Property_TotalArticulos {
            get {
                return ResourceManager.GetString("Property_TotalArticulos", resourceCulture);
            }
        }
        
        public static string Property_TotalLinea {
            get {
                return ResourceManager.GetString("Property_TotalLinea", resourceCulture);
            }
        }
        
        public static string Property_TotalVentas {
            get {
                return ResourceManager.GetString("Property_TotalVentas", resourceCulture);
            }
        }
        
        public static string Property_TotalVentasML {
            get {
                return ResourceManager.GetString("Property_TotalVentasML", resourceCulture);
            }
        }
        
        public static string Property_Transferencia {
            get {
                return ResourceManager.GetString("Property_Transferencia", resourceCulture);
            }
        }
        
        public static string Property_TransitoEnviada {
            get {
                return ResourceManager.GetString("Property_TransitoEnviada", resourceCulture);
            }
        }
        
        public static string Property_TransitoRecibir {
            get {
                return ResourceManager.GetString("Property_TransitoRecibir", resourceCulture);
            }
        }
        
        public static string Property_UbicacionDefault {
            get {
                return ResourceManager.GetString("Property_UbicacionDefault", resourceCulture);
            }
        }
        
        public static string Property_UltimaReimpresion {
            get {
                return ResourceManager.GetString("Property_UltimaReimpresion", resourceCulture);
            }
        }
        
        public static string Property_UltimaSerieImpresa {
            get {
                return ResourceManager.GetString("Property_UltimaSerieImpresa", resourceCulture);
            }
        }
        
        public static string Property_UltimoNumeroImpreso {
            get {
                return ResourceManager.GetString("Property_UltimoNumeroImpreso", resourceCulture);
            }
        }
        
        public static string Property_Unidad {
            get {
                return ResourceManager.GetString("Property_Unidad", resourceCulture);
            }
        }
        
        public static string Property_UnidadDestino {
            get {
                return ResourceManager.GetString("Property_UnidadDestino", resourceCulture);
            }
        }
        
        public static string Property_UnidadesRestantesMes {
            get {
                return ResourceManager.GetString("Property_UnidadesRestantesMes", resourceCulture);
            }
        }
        
        public static string Property_UnidadGestion {
            get {
                return ResourceManager.GetString("Property_UnidadGestion", resourceCulture);
            }
        }
        
        public static string Property_UnidadGestionPadre {
            get {
                return ResourceManager.GetString("Property_UnidadGestionPadre", resourceCulture);
            }
        }
        
        public static string Property_UnidadMedidaDefault {
            get {
                return ResourceManager.GetString("Property_UnidadMedidaDefault", resourceCulture);
            }
        }
        
        public static string Property_UnidadOrigen {
            get {
                return ResourceManager.GetString("Property_UnidadOrigen", resourceCulture);
            }
        }
        
        public static string Property_UnidadStock {
            get {
                return ResourceManager.GetString("Property_UnidadStock", resourceCulture);
            }
        }
        
        public static string Property_UnidadVenta {
            get {
                return ResourceManager.GetString("Property_UnidadVenta", resourceCulture);
            }
        }
        
        public static string Property_UsrCreacion {
            get {
                return ResourceManager.GetString("Property_UsrCreacion", resourceCulture);
            }
        }
        
        public static string Property_Usuario {
            get {
                return ResourceManager.GetString("Property_Usuario", resourceCulture);
            }
        }
        
        public static string Property_UsuarioAsignado {
            get {
                return ResourceManager.GetString("Property_UsuarioAsignado", resourceCulture);
            }
        }
        
        public static string Property_UsuarioAutoriza {
            get {
                return ResourceManager.GetString("Property_UsuarioAutoriza", resourceCulture);
            }
        }
        
        public static string Property_UsuarioAutorizaAccion {
            get {
                return ResourceManager.GetString("Property_UsuarioAutorizaAccion", resourceCulture);
            }
        }
        
        public static string Property_UsuarioAutorizaSistema {
            get {
                return ResourceManager.GetString("Property_UsuarioAutorizaSistema", resourceCulture);
            }
        }
        
        public static string Property_UsuarioConciliacion {
            get {
                return ResourceManager.GetString("Property_UsuarioConciliacion", resourceCulture);
            }
        }
        
        public static string Property_UsuarioProceso {
            get {
                return ResourceManager.GetString("Property_UsuarioProceso", resourceCulture);
            }
        }
        
        public static string Property_UsuarioRecalculo {
            get {
                return ResourceManager.GetString("Property_UsuarioRecalculo", resourceCulture);
            }
        }
        
        public static string Property_UsuarioResponsable {
            get {
                return ResourceManager.GetString("Property_UsuarioResponsable", resourceCulture);
            }
        }
        
        public static string Property_Vale {
            get {
                return ResourceManager.GetString("Property_Vale", resourceCulture);
            }
        }
        
        public static string Property_ValidoDesde {
            get {
                return ResourceManager.GetString("Property_ValidoDesde", resourceCulture);
            }
        }
        
        public static string Property_Valor {
            get {
                return ResourceManager.GetString("Property_Valor", resourceCulture);
            }
        }
        
        public static string Property_Valor1 {
            get {
                return ResourceManager.GetString("Property_Valor1", resourceCulture);
            }
        }
        
        public static string Property_Valor2 {
            get {
                return ResourceManager.GetString("Property_Valor2", resourceCulture);
            }
        }
        
        public static string Property_Valor3 {
            get {
                return ResourceManager.GetString("Property_Valor3", resourceCulture);
            }
        }
        
        public static string Property_ValorCotizacion {
            get {
                return ResourceManager.GetString("Property_ValorCotizacion", resourceCulture);
            }
        }
        
        public static string Property_ValorCuota {
            get {
                return ResourceManager.GetString("Property_ValorCuota", resourceCulture);
            }
        }
        
        public static string Property_ValorDefecto {
            get {
                return ResourceManager.GetString("Property_ValorDefecto", resourceCulture);
            }
        }
        
        public static string Property_Valores {
            get {
                return ResourceManager.GetString("Property_Valores", resourceCulture);
            }
        }
        
        public static string Property_Vencimiento {
            get {
                return ResourceManager.GetString("Property_Vencimiento", resourceCulture);
            }
        }
        
        public static string Property_Vendedor {
            get {
                return ResourceManager.GetString("Property_Vendedor", resourceCulture);
            }
        }
        
        public static string Property_VendedorEnFacturas {
            get {
                return ResourceManager.GetString("Property_VendedorEnFacturas", resourceCulture);
            }
        }
        
        public static string Property_VendedorMayorista {
            get {
                return ResourceManager.GetString("Property_VendedorMayorista", resourceCulture);
            }
        }
        
        public static string Property_Venta {
            get {
                return ResourceManager.GetString("Property_Venta", resourceCulture);
            }
        }
        
        public static string Property_Ventas {
            get {
                return ResourceManager.GetString("Property_Ventas", resourceCulture);
            }
        }
        
        public static string Property_VersionApp {
            get {
                return ResourceManager.GetString("Property_VersionApp", resourceCulture);
            }
        }
        
        public static string Property_Vigencia {
            get {
                return ResourceManager.GetString("Property_Vigencia", resourceCulture);
            }
        }
        
        public static string Property_VigenciaDesde {
            get {
                return ResourceManager.GetString("Property_VigenciaDesde", resourceCulture);
            }
        }
        
        public static string Property_VigenciaHasta {
            get {
                return ResourceManager.GetString("Property_VigenciaHasta", resourceCulture);
            }
        }
        
        public static string Property_Vigente {
            get {
                return ResourceManager.GetString("Property_Vigente", resourceCulture);
            }
        }
        
        public static string Property_Zona {
            get {
                return ResourceManager.GetString("Property_Zona", resourceCulture);
            }
        }
        
        public static string Propety_DescripcionCompleta {
            get {
                return ResourceManager.GetString("Propety_DescripcionCompleta", resourceCulture);
            }
        }
        
        public static string RecalculoComision_FechaCreacion {
            get {
                return ResourceManager.GetString("RecalculoComision_FechaCreacion", resourceCulture);
            }
        }
        
        public static string Recibo_IDSucursalRecibo {
            get {
                return ResourceManager.GetString("Recibo_IDSucursalRecibo", resourceCulture);
            }
        }
        
        public static string Recibo_MontoPendienteAsignar {
            get {
                return ResourceManager.GetString("Recibo_MontoPendienteAsignar", resourceCulture);
            }
        }
        
        public static string Recibo_Numero {
            get {
                return ResourceManager.GetString("Recibo_Numero", resourceCulture);
            }
        }
        
        public static string Recibo_UsuarioCobrador {
            get {
                return ResourceManager.GetString("Recibo_UsuarioCobrador", resourceCulture);
            }
        }
        
        public static string ReciboDocumentoPago_DocumentoPago {
            get {
                return ResourceManager.GetString("ReciboDocumentoPago_DocumentoPago", resourceCulture);
            }
        }
        
        public static string ReciboDocumentoPago_MontoPago {
            get {
                return ResourceManager.GetString("ReciboDocumentoPago_MontoPago", resourceCulture);
            }
        }
        
        public static string RegistroPago_Asignado {
            get {
                return ResourceManager.GetString("RegistroPago_Asignado", resourceCulture);
            }
        }
        
        public static string RegistroPago_PendienteAsignar {
            get {
                return ResourceManager.GetString("RegistroPago_PendienteAsignar", resourceCulture);
            }
        }
        
        public static string Remito_CreadoEnDestino {
            get {
                return ResourceManager.GetString("Remito_CreadoEnDestino", resourceCulture);
            }
        }
        
        public static string Remito_CreadoEnOrigen {
            get {
                return ResourceManager.GetString("Remito_CreadoEnOrigen", resourceCulture);
            }
        }
        
        public static string Remito_NumeroInterno {
            get {
                return ResourceManager.GetString("Remito_NumeroInterno", resourceCulture);
            }
        }
        
        public static string Remito_Sucursal {
            get {
                return ResourceManager.GetString("Remito_Sucursal", resourceCulture);
            }
        }
        
        public static string RemitoLinea_Control {
            get {
                return ResourceManager.GetString("RemitoLinea_Control", resourceCulture);
            }
        }
        
        public static string RemitoLinea_TotalLinea {
            get {
                return ResourceManager.GetString("RemitoLinea_TotalLinea", resourceCulture);
            }
        }
        
        public static string SistemasExternos_Conexion {
            get {
                return ResourceManager.GetString("SistemasExternos_Conexion", resourceCulture);
            }
        }
        
        public static string SistemasExternos_ConexionDatos {
            get {
                return ResourceManager.GetString("SistemasExternos_ConexionDatos", resourceCulture);
            }
        }
        
        public static string SistemasExternos_Implementacion {
            get {
                return ResourceManager.GetString("SistemasExternos_Implementacion", resourceCulture);
            }
        }
        
        public static string SKU_Bloqueado {
            get {
                return ResourceManager.GetString("SKU_Bloqueado", resourceCulture);
            }
        }
        
        public static string SKU_Empresa_Componentes {
            get {
                return ResourceManager.GetString("SKU_Empresa_Componentes", resourceCulture);
            }
        }
        
        public static string SKUEmpresa_CodigoInterno {
            get {
                return ResourceManager.GetString("SKUEmpresa_CodigoInterno", resourceCulture);
            }
        }
        
        public static string SKUEmpresa_Costo {
            get {
                return ResourceManager.GetString("SKUEmpresa_Costo", resourceCulture);
            }
        }
        
        public static string SKUEmpresa_CostoFinanciero {
            get {
                return ResourceManager.GetString("SKUEmpresa_CostoFinanciero", resourceCulture);
            }
        }
        
        public static string SKUEmpresa_Estado {
            get {
                return ResourceManager.GetString("SKUEmpresa_Estado", resourceCulture);
            }
        }
        
        public static string SKUEmpresa_FechaRelevado {
            get {
                return ResourceManager.GetString("SKUEmpresa_FechaRelevado", resourceCulture);
            }
        }
        
        public static string SKUEmpresa_FullSKU {
            get {
                return ResourceManager.GetString("SKUEmpresa_FullSKU", resourceCulture);
            }
        }
        
        public static string SKUEmpresa_MotivoCambioEstado {
            get {
                return ResourceManager.GetString("SKUEmpresa_MotivoCambioEstado", resourceCulture);
            }
        }
        
        public static string SKUEmpresa_PorcentajePrevisionObs {
            get {
                return ResourceManager.GetString("SKUEmpresa_PorcentajePrevisionObs", resourceCulture);
            }
        }
        
        public static string SKUEmpresa_PorcetajeCostoSegunda {
            get {
                return ResourceManager.GetString("SKUEmpresa_PorcetajeCostoSegunda", resourceCulture);
            }
        }
        
        public static string SKUEmpresa_PrecioCompetenciaPrecio {
            get {
                return ResourceManager.GetString("SKUEmpresa_PrecioCompetenciaPrecio", resourceCulture);
            }
        }
        
        public static string SKUEmpresa_PrecioProveedorCosto {
            get {
                return ResourceManager.GetString("SKUEmpresa_PrecioProveedorCosto", resourceCulture);
            }
        }
        
        public static string SKUEmpresa_PrecioProveedorFecha {
            get {
                return ResourceManager.GetString("SKUEmpresa_PrecioProveedorFecha", resourceCulture);
            }
        }
        
        public static string SKUEmpresa_SKU {
            get {
                return ResourceManager.GetString("SKUEmpresa_SKU", resourceCulture);
            }
        }
        
        public static string SKUEmpresa_Vigencia {
            get {
                return ResourceManager.GetString("SKUEmpresa_Vigencia", resourceCulture);
            }
        }
        
        public static string StockSucursalLimite_LimiteCantidad {
            get {
                return ResourceManager.GetString("StockSucursalLimite_LimiteCantidad", resourceCulture);
            }
        }
        
        public static string StockSucursalLimite_LimitePtaje {
            get {
                return ResourceManager.GetString("StockSucursalLimite_LimitePtaje", resourceCulture);
            }
        }
        
        public static string Sucursal_Borrado {
            get {
                return ResourceManager.GetString("Sucursal_Borrado", resourceCulture);
            }
        }
        
        public static string Sucursal_EsConsignacion {
            get {
                return ResourceManager.GetString("Sucursal_EsConsignacion", resourceCulture);
            }
        }
        
        public static string Sucursal_PrefijoNumeracion {
            get {
                return ResourceManager.GetString("Sucursal_PrefijoNumeracion", resourceCulture);
            }
        }
        
        public static string SucursalCostoFijo_Nombre {
            get {
                return ResourceManager.GetString("SucursalCostoFijo_Nombre", resourceCulture);
            }
        }
        
        public static string SucursalCostoFijo_Valor {
            get {
                return ResourceManager.GetString("SucursalCostoFijo_Valor", resourceCulture);
            }
        }
        
        public static string SucursalDatos_Usuario {
            get {
                return ResourceManager.GetString("SucursalDatos_Usuario", resourceCulture);
            }
        }
        
        public static string Temporada_Activa {
            get {
                return ResourceManager.GetString("Temporada_Activa", resourceCulture);
            }
        }
        
        public static string Temporada_Activo {
            get {
                return ResourceManager.GetString("Temporada_Activo", resourceCulture);
            }
        }
        
        public static string Temporada_Inactiva {
            get {
                return ResourceManager.GetString("Temporada_Inactiva", resourceCulture);
            }
        }
        
        public static string TerminoPago_PtajePagoContado {
            get {
                return ResourceManager.GetString("TerminoPago_PtajePagoContado", resourceCulture);
            }
        }
        
        public static string TipoDocumento_DiasVencimiento {
            get {
                return ResourceManager.GetString("TipoDocumento_DiasVencimiento", resourceCulture);
            }
        }
        
        public static string TipoDocumento_Nombre {
            get {
                return ResourceManager.GetString("TipoDocumento_Nombre", resourceCulture);
            }
        }
        
        public static string TipoDocumento_Signo {
            get {
                return ResourceManager.GetString("TipoDocumento_Signo", resourceCulture);
            }
        }
        
        public static string TipoDocumento_TipoDocRemitoDestino {
            get {
                return ResourceManager.GetString("TipoDocumento_TipoDocRemitoDestino", resourceCulture);
            }
        }
        
        public static string TipoDocumento_TipoMovimientoStockEntrada {
            get {
                return ResourceManager.GetString("TipoDocumento_TipoMovimientoStockEntrada", resourceCulture);
            }
        }
        
        public static string TipoDocumento_TipoMovimientoStockSalida {
            get {
                return ResourceManager.GetString("TipoDocumento_TipoMovimientoStockSalida", resourceCulture);
            }
        }
        
        public static string TipoMedioPago_CierreCajaNegativo {
            get {
                return ResourceManager.GetString("TipoMedioPago_CierreCajaNegativo", resourceCulture);
            }
        }
        
        public static string TipoMedioPago_HabilitadoCobranza {
            get {
                return ResourceManager.GetString("TipoMedioPago_HabilitadoCobranza", resourceCulture);
            }
        }
        
        public static string TipoMedioPago_SolicitarEnArqueo {
            get {
                return ResourceManager.GetString("TipoMedioPago_SolicitarEnArqueo", resourceCulture);
            }
        }
        
        public static string TomaInventario_FechaInicio {
            get {
                return ResourceManager.GetString("TomaInventario_FechaInicio", resourceCulture);
            }
        }
        
        public static string UnidadGestion_EsAbstracta {
            get {
                return ResourceManager.GetString("UnidadGestion_EsAbstracta", resourceCulture);
            }
        }
        
        public static string UnidadGestion_UsaTalles {
            get {
                return ResourceManager.GetString("UnidadGestion_UsaTalles", resourceCulture);
            }
        }
        
        public static string UsuarioMinutiae_NroDedo {
            get {
                return ResourceManager.GetString("UsuarioMinutiae_NroDedo", resourceCulture);
            }
        }
        
        public static string Vale_AutoGenerado_Nombre {
            get {
                return ResourceManager.GetString("Vale_AutoGenerado_Nombre", resourceCulture);
            }
        }
        
        public static string Vale_Cancelado {
            get {
                return ResourceManager.GetString("Vale_Cancelado", resourceCulture);
            }
        }
        
        public static string Vale_FechaCancelacion {
            get {
                return ResourceManager.GetString("Vale_FechaCancelacion", resourceCulture);
            }
        }
        
        public static string Vale_FechaImpresion {
            get {
                return ResourceManager.GetString("Vale_FechaImpresion", resourceCulture);
            }
        }
        
        public static string Vale_FechaUtilizacion {
            get {
                return ResourceManager.GetString("Vale_FechaUtilizacion", resourceCulture);
            }
        }
        
        public static string Vale_MedioPago_Cancelacion {
            get {
                return ResourceManager.GetString("Vale_MedioPago_Cancelacion", resourceCulture);
            }
        }
        
        public static string Vale_TipoDocumento {
            get {
                return ResourceManager.GetString("Vale_TipoDocumento", resourceCulture);
            }
        }
        
        public static string Vale_TipoVale {
            get {
                return ResourceManager.GetString("Vale_TipoVale", resourceCulture);
            }
        }
        
        public static string Vale_Utilizado {
            get {
                return ResourceManager.GetString("Vale_Utilizado", resourceCulture);
            }
        }
        
        public static string ValorCotización {
            get {
                return ResourceManager.GetString("ValorCotización", resourceCulture);
            }
        }
        
        public static string VariableNegocio_ActualValue {
            get {
                return ResourceManager.GetString("VariableNegocio_ActualValue", resourceCulture);
            }
        }
        
        public static string VariableNegocio_LastValue {
            get {
                return ResourceManager.GetString("VariableNegocio_LastValue", resourceCulture);
            }
        }
    }
}

#pragma warning restore 1591
