/*
 * Holds one invoice as flat values ready for printing or electronic signing, with its lines and
 * payment methods kept as nested plain objects instead of entity references. The constructor
 * starts the three lists empty. The IFactura members read those lists again on each call, with
 * nothing cached, to derive merged lines, payment methods without vouchers and totals per tax
 * rate. GetTotalIVA and GetTotalMontoGravado follow the same steps: sum the lines at the requested
 * rate, scale by the global discount percentage, fold Recargo and Redondeo into the company's own
 * rate, round, and return the stored header totals instead when every line has that rate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;

namespace MileLio.Entities
{
    /// <summary>
    /// Datos de una factura listos para imprimir / firmar (CFE) sin el grafo de entidades
    /// </summary>
    public class FacturaSelectionData : DocumentoSelectionData<Factura>, IFactura
    {
        /// <summary>
        /// Decimal places passed to Math.Round in GetTotalIVA and GetTotalMontoGravado; Math.Round
        /// on decimal rounds midpoints to even by default, so 2.345 becomes 2.34 and 2.355 becomes
        /// 2.36.
        /// </summary>
        const int CIFRAS_REDONDEO = 2;

        #region Constructors
        /// <summary>
        /// Starting with empty lists lets the list-reading members work on a fresh instance;
        /// CantLineas also tolerates a null Lineas set later, but LineasReales, the grouping and
        /// the tax totals call LINQ on the lists directly and would throw ArgumentNullException.
        /// </summary>
        public FacturaSelectionData()
        {
            Lineas = new List<FacturaLineaSelectionData>();
            MediosPago = new List<FacturaMedioPagoSelectionData>();
            IFacturaTerminosPagos = new List<IFacturaTerminoPago>();
        }
        #endregion

        #region Properties

        public long Referencia { get; set; }

        public bool Suspendida { get; set; }

        public List<FacturaLineaSelectionData> Lineas { get; set; }

        public List<FacturaMedioPagoSelectionData> MediosPago { get; set; }

        public List<IFacturaTerminoPago> IFacturaTerminosPagos { get; set; }

        //Cliente
        public long? IDCliente { get; set; }
        public string ClienteString { get; set; }
        public string ClienteMayCodigo { get; set; }
        public string ClienteDireccion { get; set; }
        public DireccionSelectionData ClienteFullDireccion { get; set; }
        public string ClienteNroDocumento { get; set; }
        public string ClienteTipoDocIdentidad { get; set; }
        public CondicionIVA ClienteCondicionIVA { get; set; }
        public string NumRegImpositivo { get; set; }
        public string Direccion { get; set; }

        /// <summary>
        /// Documento del cliente sin separadores (solo los dígitos)
        /// </summary>
        public string ClienteNroDocumentoAsNumber
        {
            // Keeps only characters for which char.IsDigit is true, so "1.234.567-8" gives
            // "12345678"; a null document stays null, and one with no digits gives an empty
            // string.
            get { return ClienteNroDocumento == null ? null : new string(ClienteNroDocumento.Where(char.IsDigit).ToArray()); }
        }

        //Empresa y Sucursal
        public string EmpresaNombre { get; set; }
        public string NroRegImpositivoSucursal { get; set; }
        public string SucursalDireccion { get; set; }
        public string SucursalTelefonos { get; set; }
        public string SucursalNroRegistroImpositivo { get; set; }
        public string SucursalCodigoValidacionTC { get; set; }
        public long ImpuestoEmpresaID { get; set; }
        public double ImpuestoEmpresaTasa { get; set; }

        //Tipo de documento
        public ModoTipoDocumento TipoDocumentoModo { get; set; }
        public CondicionIVA TipoDocumentoCondicionIVA { get; set; }
        public int TipoDocCFE { get; set; }

        //POS, cajero y vendedor
        public int POSNumero { get; set; }
        public long CajeroNumero { get; set; }
        public string CajeroNombre { get; set; }
        public long IDVendedor { get; set; }
        public long VendedorNumero { get; set; }
        public string VendedorNombreUsuario { get; set; }

        //Textos
        public string Mensaje { get; set; }
        public string Observaciones { get; set; }
        public string FormaPago { get; set; }
        public string OrdenCompraCliente { get; set; }

        //Exportacion
        public string ExpoClausulaVenta { get; set; }
        public byte? ExpoModoVenta { get; set; }
        public byte? ExpoViaTransporte { get; set; }

        //Moneda y totales
        public string MonedaCodigo { get; set; }
        public string MonedaNombre { get; set; }
        public decimal ValorCotizacion { get; set; }
        public double Descuento { get; set; }
        /// <summary>
        /// Read as a percentage by both tax-total methods: a value of 10 scales each rate's line
        /// sum by 0.9.
        /// </summary>
        public double DescuentoTotalPorcentaje { get; set; }
        public double DescuentoTotalPorcentajeSinConsiderarVales { get; set; }
        public decimal Monto { get; set; }
        /// <summary>
        /// Treated as a tax-inclusive amount and assigned wholly to the ImpuestoEmpresaTasa rate by
        /// GetTotalIVA and GetTotalMontoGravado, in the same way as Recargo.
        /// </summary>
        public decimal Redondeo { get; set; }
        public decimal Recargo { get; set; }
        public decimal TotalNeto { get; set; }
        public decimal TotalDescuentos { get; set; }
        /// <summary>
        /// Returned as is by GetTotalIVA, and used as TotalFinalIVAIncl minus this by
        /// GetTotalMontoGravado, whenever every line has the requested rate.
        /// </summary>
        public decimal TotalImpuestos { get; set; }
        public decimal TotalFinalIVAIncl { get; set; }

        public bool EsReimpresion { get; set; }

        //Vales
        public long? ValeAutogeneradoID { get; set; }
        public string ValeAutogeneradoSimboloMoneda { get; set; }
        public decimal ValeAutogeneradoMonto { get; set; }
        public bool HasValeAutoGenerado
        {
            // Only the presence of the ID decides this, so a voucher with a zero amount still
            // counts.
            get { return ValeAutogeneradoID.HasValue; }
        }

        public long? ValeVendidoID { get; set; }
        public string ValeVendidoSimboloMoneda { get; set; }
        public decimal ValeVendidoMonto { get; set; }
        public string ValeVendidoComentarios { get; set; }
        public bool HasValeVendido
        {
            get { return ValeVendidoID.HasValue; }
        }

        public bool HasMedioPagoVale
        {
            // Vale-type payments are the ones IFacturaMediosPagoSinVales leaves out.
            get { return MediosPago.Any(x => x.TipoMPago == TipoMPago.Vale); }
        }

        //Fidelizacion
        public string TarjetaFidelizacionNombre { get; set; }
        public decimal TarjetaFidelizacionPuntos { get; set; }
        public bool HasTarjetaFidelizacion
        {
            get { return !StringUtils.IsNullOrWhiteSpace(TarjetaFidelizacionNombre); }
        }

        //Anulacion
        public FacturaSelectionData FacturaAnulacion { get; set; }
        public string NroFacturaAnulacion
        {
            // Null when no cancelled invoice is linked; otherwise that invoice's SerieYNroInterno.
            get { return FacturaAnulacion == null ? null : FacturaAnulacion.SerieYNroInterno; }
        }

        #endregion

        #region IFactura

        public override int CantLineas
        {
            // Returns 0 when Lineas is null instead of throwing.
            get { return Lineas != null ? Lineas.Count : 0; }
        }

        public List<IFacturaLinea> LineasReales
        {
            // Builds a new list on every call, holding the same line objects seen through
            // IFacturaLinea, so changes to a line show through but adding to the returned list
            // does not touch Lineas.
            get { return Lineas.Cast<IFacturaLinea>().ToList(); }
        }

        /// <summary>
        /// Lineas reales con las lineas del mismo producto, precio, impuesto y descuento sumadas en un renglon
        /// </summary>
        public List<IFacturaLinea> LineasRealesAgrupadasPorProducto
        {
            get
            {
                var lineasReales = new List<IFacturaLinea>();
                // The anonymous-type key compares all six fields by value; GroupBy keeps groups in
                // the order their first line appears, so the merged output follows the original
                // line order.
                var lineasAgrupadas = Lineas.GroupBy(x => new { x.CodigoProducto, x.PrecioUnitario, x.Impuesto, x.Descuento, x.DescuentoPromoReglas, x.IsVale }).ToList();
                foreach (var lineaAgrupada in lineasAgrupadas)
                {
                    // Single lines and voucher lines pass through unchanged, so two identical
                    // vouchers still print as two rows.
                    if (lineaAgrupada.Count() == 1 || lineaAgrupada.Key.IsVale)
                    {
                        lineasReales.AddRange(lineaAgrupada);
                    }
                    else
                    {
                        var lineaExistente = lineaAgrupada.First();
                        // The merged row copies the first line's identity, product and price
                        // fields, sums Cantidad and TotalLinea, and takes TextoLinea from
                        // NombreProducto; fields not listed, such as TextoLote, Talle and
                        // Comentario, stay at their defaults. Example: product A at 100 with 22%
                        // tax, quantities 1 and 2 with totals 122 and 244, becomes one row with
                        // quantity 3 and total 366.
                        var linea = new FacturaLineaSelectionData
                        {
                            ID = lineaExistente.ID,
                            Index = lineaExistente.Index,
                            CodigoSKU = lineaExistente.CodigoSKU,
                            CodigoProducto = lineaExistente.CodigoProducto,
                            NombreProducto = lineaExistente.NombreProducto,
                            TextoLinea = lineaExistente.NombreProducto,
                            Impuesto = lineaExistente.Impuesto,
                            PrecioUnitario = lineaExistente.PrecioUnitario,
                            Descuento = lineaExistente.Descuento,
                            DescuentoPromoReglas = lineaExistente.DescuentoPromoReglas,
                            MonedaSimbolo = lineaExistente.MonedaSimbolo,
                            Cantidad = lineaAgrupada.Sum(x => x.Cantidad),
                            TotalLinea = lineaAgrupada.Sum(x => x.TotalLinea)
                        };
                        lineasReales.Add(linea);
                    }
                }
                return lineasReales;
            }
        }

        public List<IFacturaMedioPago> IFacturaMediosPagoSinVales
        {
            // A new filtered list on each call; the original MediosPago list is left as it is.
            get { return MediosPago.Where(x => x.TipoMPago != TipoMPago.Vale).Cast<IFacturaMedioPago>().ToList(); }
        }

        /// <summary>
        /// Tax amount for one rate. Example: one line at 22% with TotalLinea 122 gives 22; a 10%
        /// global discount makes it 19.8; if 22 is the company rate and Recargo is 12.2, it adds
        /// 0.22 × 12.2 / 1.22 = 2.2, for 22.00.
        /// </summary>
        public decimal GetTotalIVA(decimal ptajeImpuesto)
        {
            decimal total = LineasReales.Where(x => x.Impuesto == ptajeImpuesto).Sum(x => x.TotalImpuesto);
            decimal totalFinal = total * (1 - ((decimal)DescuentoTotalPorcentaje / 100));
            // Recargo and Redondeo are taken as tax-inclusive, so the tax inside an amount X at
            // rate r is r/100 × X / (1 + r/100); they count only toward the company's own rate.
            if (ptajeImpuesto == (decimal)this.ImpuestoEmpresaTasa && Recargo != 0)
                totalFinal += ptajeImpuesto / 100 * Recargo / (1 + (ptajeImpuesto / 100));
            if (ptajeImpuesto == (decimal)this.ImpuestoEmpresaTasa && Redondeo != 0)
                totalFinal += ptajeImpuesto / 100 * Redondeo / (1 + (ptajeImpuesto / 100));
            // Rounding happens once, after the discount and adjustments, not per line.
            totalFinal = Math.Round(totalFinal, CIFRAS_REDONDEO);

            // When every line has this rate, the stored header total replaces the computed one so
            // the result matches the invoice exactly; with no lines the computed value stays,
            // which is 0 plus any Recargo or Redondeo share.
            if (LineasReales.Any() && !LineasReales.Any(x => x.Impuesto != ptajeImpuesto))
                totalFinal = this.TotalImpuestos;
            return totalFinal;
        }

        /// <summary>
        /// Net (tax-excluded) amount for one rate, built the same way as GetTotalIVA: with the
        /// example numbers there, 100 less 10% is 90, plus Recargo 12.2 / 1.22 = 10, giving 100.00.
        /// </summary>
        public decimal GetTotalMontoGravado(decimal ptajeImpuesto)
        {
            decimal total = LineasReales.Where(x => x.Impuesto == ptajeImpuesto).Sum(x => x.TotalLinea - x.TotalImpuesto);
            decimal totalFinal = total * (1 - ((decimal)DescuentoTotalPorcentaje / 100));
            if (ptajeImpuesto == (decimal)this.ImpuestoEmpresaTasa && Recargo != 0)
                totalFinal += Recargo / (1 + (ptajeImpuesto / 100));
            if (ptajeImpuesto == (decimal)this.ImpuestoEmpresaTasa && Redondeo != 0)
                totalFinal += Redondeo / (1 + (ptajeImpuesto / 100));
            totalFinal = Math.Round(totalFinal, CIFRAS_REDONDEO);

            // When every line has this rate, the gross total minus the stored tax replaces the
            // computed net.
            if (LineasReales.Any() && !LineasReales.Any(x => x.Impuesto != ptajeImpuesto))
                totalFinal = this.TotalFinalIVAIncl - this.TotalImpuestos;
            return totalFinal;
        }

        public decimal GetTotalInteresesPlanesPago()
        {
            // Missing interest counts as 0, and an empty list gives 0.
            return MediosPago.Sum(x => x.TarjetaCreditoMontoInteres ?? 0);
        }

        #endregion

        /// <summary>
        /// Linea de la factura
        /// </summary>
        public class FacturaLineaSelectionData : EntitySelectionData<FacturaLinea>, IFacturaLinea
        {
            public decimal PrecioUnitario { get; set; }
            public double Cantidad { get; set; }
            public decimal Descuento { get; set; }
            /// <summary>
            /// A double, while Descuento is a decimal; DescuentoUsuarioYPromoReglas combines the
            /// two through Factura.MultipicarDescuentos.
            /// </summary>
            public double DescuentoPromoReglas { get; set; }
            /// <summary>
            /// Treated as tax-inclusive: TotalImpuesto and the tax-total methods take the tax out
            /// of it.
            /// </summary>
            public decimal TotalLinea { get; set; }
            /// <summary>
            /// A tax rate in percent (22 means 22%), compared for exact equality with the rate
            /// passed to GetTotalIVA and GetTotalMontoGravado.
            /// </summary>
            public decimal Impuesto { get; set; }
            public long? IDFacturaOrigenVenta { get; set; }
            public int Index { get; set; }
            public string CodigoSKU { get; set; }
            public string CodigoProducto { get; set; }
            public string NombreProducto { get; set; }
            public string TextoLinea { get; set; }
            public string TextoLote { get; set; }
            public string Talle { get; set; }
            public bool IsVale { get; set; }
            public bool IsValeAutoGenerado { get; set; }
            public bool IsValeMedioPago { get; set; }
            public bool CambiarPrecio { get; set; }
            public bool CambiarDescripcion { get; set; }
            public string MonedaSimbolo { get; set; }
            public double FactorPuntosGeneradosPromociones { get; set; }
            public string Comentario { get; set; }

            /// <summary>
            /// The getter adds the tax and the setter removes it: 100 at 22 reads as 122, and
            /// setting 122 stores 100. Set Impuesto first, since the setter divides by the current
            /// rate.
            /// </summary>
            public decimal PrecioUnitarioImpuestoInc
            {
                get { return PrecioUnitario * (1 + Impuesto / 100); }
                set { PrecioUnitario = value / (1 + Impuesto / 100); }
            }

            public decimal DescuentoUsuarioYPromoReglas
            {
                // The combined value is read as a percentage by ImporteLineaDescIncludios.
                get { return Factura.MultipicarDescuentos(Descuento, (decimal)DescuentoPromoReglas); }
            }

            public decimal PrecioLineaImpuestoInc
            {
                get { return PrecioUnitarioImpuestoInc * (decimal)Cantidad; }
            }

            public decimal ImporteLinea
            {
                get { return PrecioUnitario * (decimal)Cantidad; }
            }

            public decimal ImporteLineaDescIncludios
            {
                // Applies the combined discount percentage: an ImporteLinea of 200 with a combined
                // 15 gives 170.
                get { return ImporteLinea * (1 - DescuentoUsuarioYPromoReglas / 100); }
            }

            public decimal TotalImpuesto
            {
                // The tax part of the inclusive total: 122 at 22 gives 122 − 100 = 22, and a rate
                // of 0 gives 0.
                get { return TotalLinea - (TotalLinea / (1 + Impuesto / 100)); }
            }
        }

        /// <summary>
        /// Medio de pago de la factura
        /// </summary>
        public class FacturaMedioPagoSelectionData : EntitySelectionData<FacturaMedioPago>, IFacturaMedioPago
        {
            public bool EsTarjetaCredito { get; set; }
            public bool EsTarjetaFidelizacion { get; set; }
            public string TipoMedioPagoDesc { get; set; }
            public string TipoMedioPagoCodigo { get; set; }
            public string Descripcion { get; set; }
            public decimal Monto { get; set; }
            public string MonedaCodigo { get; set; }
            public string MonedaSimbolo { get; set; }
            public string NroTarjetaCredito { get; set; }
            public string TarjetaCreditoCodigo { get; set; }
            public bool? TarjetaCreditoAutorizacionExterna { get; set; }
            /// <summary>
            /// Null means no interest; GetTotalInteresesPlanesPago adds it as 0.
            /// </summary>
            public decimal? TarjetaCreditoMontoInteres { get; set; }
            public string NroAutorizacion { get; set; }
            public string Lote { get; set; }
            public string NroDocumentoIdentidadCliente { get; set; }
            public string TitularTarjeta { get; set; }
            public string NumeroTicket { get; set; }
            public int TarjetaCreditoCuotas { get; set; }
            public bool TarjetaCreditoEsDebito { get; set; }
            /// <summary>
            /// Vale-type entries are left out by IFacturaMediosPagoSinVales and detected by
            /// HasMedioPagoVale.
            /// </summary>
            public TipoMPago TipoMPago { get; set; }
            public decimal ValorCotizacion { get; set; }
            public DateTime FechaCreacion { get; set; }
            public long? IDMoneda { get; set; }
            public long IDTipoMedioPago { get; set; }
            public bool EsDevolucion { get; set; }
            /// <summary>
            /// Refunds come back negative: a Monto of 50 with EsDevolucion set gives −50.
            /// </summary>
            public decimal GetMontoSigned() { return Monto * (EsDevolucion ? -1 : 1); }
        }
    }
}
