/*
 * Extends the purchase invoice with a factory that builds it from a sales invoice, and with the
 * IFactura members that let it be read through the same interface as a sales invoice. The factory
 * copies the header, lines, due dates and, optionally, payment methods, replacing discounts with
 * ones built from the parameters. Totals and the discount percentage are computed on each read
 * from Lineas. Many IFactura members return fixed null, zero, false or empty values.
 */
namespace MileLio.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using MileLio.Commons.Interfaces;
    using MileLio.Commons.Utils;
    using MileLio.Entities.PresentationModelDefinitions;

    public partial class FacturaCompra
    {
        #region Creacion

        /// <summary>
        /// Crea la factura de compra a partir de una factura cargada con la pantalla de facturación
        /// (cabezal, líneas, término de pago, vencimientos y opcionalmente medios de pago), con el proveedor y los descuentos indicados.
        /// </summary>
        public static FacturaCompra CreateFromFacturaVenta(Factura factura, FacturaCompraParams parametros, bool copiarMediosPago)
        {
            // Both sources are required; copiarMediosPago only controls whether payment methods
            // are copied.
            if (factura == null) throw new ArgumentNullException("factura");
            if (parametros == null) throw new ArgumentNullException("parametros");

            // The supplier comes from parametros, everything else from the sale. Casting to long?
            // makes IDTerminoPago null, not 0, when the sale has no payment terms; only the first
            // term is used.
            var fCompra = new FacturaCompra
            {
                FechaDocumento = factura.FechaDocumento,
                IDTipoDocumento = factura.IDTipoDocumento,
                IDEmpresa = factura.IDEmpresa,
                IDSucursal = factura.IDSucursal,
                IDMoneda = factura.IDMoneda,
                IDImpuestoIVA = factura.IDImpuestoIVA,
                IDPOS = factura.IDPOS,
                SerieInterna = factura.SerieInterna,
                NumeroInterno = factura.NumeroInterno,
                OrdenCompraCliente = factura.OrdenCompraCliente,
                IDProveedor = parametros.IDProveedor,
                IDCliente = factura.IDCliente,
                Observaciones = factura.Observaciones,
                IDTerminoPago = factura.TerminosPago.Select(x => (long?)x.IDTerminoPago).FirstOrDefault()
            };

            // The three purchase discounts are combined once. Each line then combines its own sale
            // discount with that result into PtajeTotalDto, while Descuento1 to Descuento3 store
            // the raw parameter values.
            decimal descuentoCompra = Factura.MultipicarDescuentos(parametros.Descuento1, parametros.Descuento2, parametros.Descuento3);
            foreach (var linea in factura.Lineas)
            {
                // Line values, including TotalLinea, are copied as they are and not recomputed
                // from the new discounts.
                fCompra.Lineas.Add(new FacturaCompraLinea
                {
                    IDSKUEmpresa = linea.IDSKUEmpresa,
                    Cantidad = linea.Cantidad,
                    PrecioUnitarioLista = linea.PrecioUnitarioLista,
                    PrecioUnitario = linea.PrecioUnitario,
                    PrecioManual = linea.PrecioManual,
                    Impuesto = linea.Impuesto,
                    Descuento1 = (double)parametros.Descuento1,
                    Descuento2 = (double)parametros.Descuento2,
                    Descuento3 = (double)parametros.Descuento3,
                    PtajeTotalDto = (double)Factura.MultipicarDescuentos(linea.Descuento, descuentoCompra),
                    TotalLinea = linea.TotalLinea,
                    TextoLinea = linea.TextoLinea,
                    TextoLote = linea.TextoLote,
                    Comentario = linea.Comentario,
                    CodigoEscaneado = linea.CodigoEscaneado,
                    IDUnidadVenta = linea.IDUnidadVenta
                });
            }

            if (copiarMediosPago)
            {
                foreach (var mp in factura.MediosPago)
                {
                    // The payment currency falls back to the invoice currency, then to 0 if both
                    // are null; a missing payment type also becomes 0.
                    fCompra.MediosPago.Add(new FacturaCompraMedioPago
                    {
                        Monto = mp.Monto,
                        IDMoneda = (mp.IDMoneda ?? factura.IDMoneda).GetValueOrDefault(),
                        ValorCotizacion = mp.ValorCotizacion,
                        IDTipoMedioPago = mp.IDTipoMedioPago.GetValueOrDefault(),
                        Descripcion = mp.Descripcion
                    });
                }
            }

            foreach (var v in factura.Vencimientos)
            {
                // The sale's issuing branch becomes the purchase due date's imputation branch.
                fCompra.Vencimientos.Add(new FacturaCompraVencimiento
                {
                    Cuota = v.Cuota,
                    TotalCuotas = v.TotalCuotas,
                    Monto = v.Monto,
                    MontoPago = v.MontoPago,
                    FechaVencimiento = v.FechaVencimiento,
                    FechaSaldado = v.FechaSaldado,
                    IDSucursalImputacion = v.IDSucursalEmision,
                    ActiveForReplication = v.ActiveForReplication
                });
            }
            return fCompra;
        }

        #endregion

        #region IFactura

        public long Referencia { get { return this.ID; } }

        /// <summary>
        /// Each read builds a new list, so adding to it does not change Lineas.
        /// </summary>
        public List<IFacturaLinea> LineasReales
        {
            get { return Lineas.Cast<IFacturaLinea>().ToList(); }
        }

        public List<IFacturaMedioPago> IFacturaMediosPagoSinVales
        {
            // Payment methods of type Vale are excluded; HasMedioPagoVale still reports them.
            get { return MediosPago.Where(x => x.TipoMPago != TipoMPago.Vale).Cast<IFacturaMedioPago>().ToList(); }
        }

        List<IFacturaTerminoPago> IFactura.IFacturaTerminosPagos
        {
            // Payment terms are not exposed; an empty list is returned on each read.
            get { return new List<IFacturaTerminoPago>(); }
        }

        public string ProveedorNombre
        {
            // The supplier name is used when loaded, otherwise the client's full name, otherwise
            // null.
            get { return Proveedor != null ? Proveedor.Nombre : (Cliente != null ? Cliente.FullNombre : null); }
        }

        string IFactura.Direccion { get { return null; } }
        string IFactura.ClienteString { get { return ProveedorNombre; } }
        string IFactura.ClienteDireccion { get { return null; } }
        string IFactura.ClienteNroDocumento { get { return null; } }
        string IFactura.ClienteTipoDocIdentidad { get { return null; } }
        string IFactura.NumRegImpositivo { get { return Cliente != null ? Cliente.NumeroRegistroImpositivo : null; } }
        string IFactura.Mensaje { get { return null; } }

        public string EmpresaNombre { get { return Empresa == null ? null : Empresa.Nombre; } }
        public string NroRegImpositivoSucursal { get { return Empresa == null ? null : Empresa.NroRegImpositivo; } }
        string IFactura.SucursalNombre { get { return Sucursal == null ? null : Sucursal.Nombre; } }
        /// <summary>
        /// Unlike most members, the address and phone fall back to an empty string instead of null.
        /// </summary>
        string IFactura.SucursalDireccion { get { return Sucursal == null ? "" : Sucursal.Direccion.ToStringOrEmpty(); } }
        string IFactura.SucursalTelefonos { get { return Sucursal == null ? "" : Sucursal.Telefonos; } }
        string IFactura.SucursalNroRegistroImpositivo { get { return NroRegImpositivoSucursal; } }
        string IFactura.SucursalCodigoValidacionTC { get { return Sucursal == null ? null : Sucursal.CodigoValidacionTC; } }

        string IFactura.TipoDocumentoNombre { get { return TipoDocumento == null ? null : TipoDocumento.Nombre; } }
        bool IFactura.TipoDocumentoEsDevolucion { get { return TipoDocumento != null && TipoDocumento.EsDevolucion; } }
        /// <summary>
        /// Without a document type, the mode defaults to Original and the IVA condition to RI; the
        /// client's condition is always RI.
        /// </summary>
        ModoTipoDocumento IFactura.TipoDocumentoModo { get { return TipoDocumento == null ? ModoTipoDocumento.Original : TipoDocumento.Modo; } }
        bool IFactura.TipoDocumentoEsManual { get { return TipoDocumento != null && TipoDocumento.Manual; } }
        CondicionIVA IFactura.TipoDocumentoCondicionIVA { get { return TipoDocumento == null ? CondicionIVA.RI : TipoDocumento.CondicionIVA; } }
        CondicionIVA IFactura.ClienteCondicionIVA { get { return CondicionIVA.RI; } }

        string IFactura.SerieYNroPreimpreso
        {
            // Uses the first form's series and preprinted number, or null if there are no forms.
            get { return Formularios.Any() ? Formularios.First().SerieYNroPreimpreso : null; }
        }

        long IFactura.CajeroNumero { get { return 0; } }
        string IFactura.CajeroNombre { get { return null; } }
        /// <summary>
        /// The vendor ID is a stored auto-property, while the vendor number and name are fixed.
        /// </summary>
        long IFactura.IDVendedor { get; set; }
        long IFactura.VendedorNumero { get { return 0; } }
        string IFactura.VendedorNombreUsuario { get { return null; } }
        int IFactura.POSNumero { get { return POS == null ? 0 : POS.Numero; } }

        public double DescuentoTotalPorcentaje
        {
            // This is a plain average that ignores line amounts. For example, lines at 10% and 20%
            // give 15% whatever their sizes; with no lines it is 0.
            get { return Lineas.Any() ? Lineas.Average(x => x.PtajeTotalDto) : 0; }
        }
        double IFactura.Descuento { get { return DescuentoTotalPorcentaje; } }
        double IFactura.DescuentoTotalPorcentajeSinConsiderarVales { get { return DescuentoTotalPorcentaje; } }

        public string MonedaSimbolo
        {
            get { return this.Moneda != null ? this.Moneda.Simbolo : null; }
        }
        string IFactura.MonedaCodigo { get { return Moneda == null ? null : Moneda.Codigo; } }
        string IFactura.MonedaNombre { get { return Moneda == null ? null : Moneda.Nombre; } }
        string IFactura.FormaPago
        {
            get { return string.Join(", ", MediosPago.Select(x => x.TipoMedioPagoDesc).ToArray()); }
        }

        /// <summary>
        /// TotalLinea includes tax, so the net is the total minus tax. For example, a line of 122
        /// with 22 tax contributes 100 net.
        /// </summary>
        public decimal TotalNeto { get { return Lineas.Sum(x => x.TotalLinea - x.TotalImpuesto); } }
        public decimal TotalImpuestos { get { return Lineas.Sum(x => x.TotalImpuesto); } }
        public decimal TotalFinalIVAIncl { get { return Lineas.Sum(x => x.TotalLinea); } }
        decimal IFactura.Monto { get { return TotalFinalIVAIncl; } }
        /// <summary>
        /// Each line contributes its amount times its discount percentage; for example, 200 at 10
        /// gives 20.
        /// </summary>
        decimal IFactura.TotalDescuentos { get { return Lineas.Sum(x => x.ImporteLinea * (x.Descuento / 100)); } }
        decimal IFactura.Redondeo { get { return 0; } }
        decimal IFactura.Recargo { get { return 0; } }
        /// <summary>
        /// Uses the first payment method's exchange rate, or 1 when there are none.
        /// </summary>
        decimal IFactura.ValorCotizacion { get { return MediosPago.Any() ? MediosPago.First().ValorCotizacion : 1; } }

        public decimal GetTotalIVA(decimal ptajeImpuesto)
        {
            // Lines are matched by exact equality with the given tax rate, so only lines with that
            // same stored rate are summed.
            return Lineas.Where(x => x.Impuesto == ptajeImpuesto).Sum(x => x.TotalImpuesto);
        }

        public decimal GetTotalMontoGravado(decimal ptajeImpuesto)
        {
            return Lineas.Where(x => x.Impuesto == ptajeImpuesto).Sum(x => x.TotalLinea - x.TotalImpuesto);
        }

        decimal IFactura.GetTotalInteresesPlanesPago() { return 0; }

        bool IFactura.HasValeAutoGenerado { get { return false; } }
        long? IFactura.ValeAutogeneradoID { get { return null; } }
        string IFactura.ValeAutogeneradoSimboloMoneda { get { return null; } }
        decimal IFactura.ValeAutogeneradoMonto { get { return 0; } }
        bool IFactura.HasValeVendido { get { return false; } }
        long? IFactura.ValeVendidoID { get { return null; } }
        string IFactura.ValeVendidoSimboloMoneda { get { return null; } }
        decimal IFactura.ValeVendidoMonto { get { return 0; } }
        string IFactura.ValeVendidoComentarios { get { return null; } }
        bool IFactura.HasMedioPagoVale { get { return MediosPago.Any(x => x.TipoMPago == TipoMPago.Vale); } }
        bool IFactura.HasTarjetaFidelizacion { get { return false; } }
        string IFactura.TarjetaFidelizacionNombre { get { return null; } }
        decimal IFactura.TarjetaFidelizacionPuntos { get { return 0; } }
        string IFactura.NroFacturaAnulacion { get { return null; } }

        /// <summary>
        /// Both return 0 when the company, or its IVA tax, is not loaded.
        /// </summary>
        long IFactura.ImpuestoEmpresaID { get { return Empresa == null ? 0 : Empresa.IDImpuestoIVA; } }
        double IFactura.ImpuestoEmpresaTasa { get { return Empresa == null || Empresa.ImpuestoIVA == null ? 0 : (double)Empresa.ImpuestoIVA.Tasa; } }

        #endregion
    }
}
