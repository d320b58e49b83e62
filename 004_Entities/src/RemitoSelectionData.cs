/*
 * Holds a flattened, display-ready copy of a Remito entity and its lines.
 * CreateSelectionDataFromEntity fills the settable fields from the entity's navigation properties.
 * It turns each entity line into a nested RemitoLineaSelectionData. Computed properties then build
 * display strings from those fields and add up totals over Lineas. Most computed values read
 * Lineas, which the constructor sets to an empty list, so totals on a fresh instance are zero
 * rather than failing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;

namespace MileLio.Entities
{
    /// <summary>
    /// Implements IRemito mostly through plain settable fields plus read-only properties computed
    /// on every access; nothing is cached, so changing a field or Lineas is reflected immediately.
    /// </summary>
    public class RemitoSelectionData : DocumentoSelectionData<Remito>, IRemito
    {
        #region Constructors
        public RemitoSelectionData()
        {
            // Starting with a concrete List<RemitoLineaSelectionData> lets LineasList hand back
            // this same list instead of building a copy, and keeps Monto and the other totals,
            // which do not null-check Lineas, from throwing.
            Lineas = new List<RemitoLineaSelectionData>();
        }
        #endregion
        #region Properties

        //Sucursal de Origen
        public long IDSucursalOrigen { get; set; }

        //Sucursal de Destino
        /* Esta propiedad se carga cuando el remito es de tipo interno*/
        public long? IDSucursalDestino { get; set; }

        public string SucursalOrigen { get; set; }

        public string SucursalDestino { get; set; }

        public string SucursalDestinoRUT { get; set; }

        public string DepositoOrigen { get; set; }

        public string DepositoDestino { get; set; }

        public long? IDDepositoDestino { get; set; }

        public long IDDepositoOrigen { get; set; }

        public string SucursalYDepositoOrigen
        {
            get
            {
                // No null handling: a null part concatenates as empty, so a missing deposit name
                // yields a trailing "Central - ".
                return SucursalOrigen + " - " + DepositoOrigen;
            }
        }

        public string SucursalYDepositoDestino
        {
            get
            {
                // Builds on Destino, so the text is the destination branch if present, otherwise
                // the client; the deposit suffix is added only when DepositoDestino is non-empty,
                // e.g. "Norte" and "D1" give "Norte - D1".
                string deposito = string.IsNullOrEmpty(DepositoDestino) ? "" : " - " + DepositoDestino;
                return (Destino + deposito);
            }
        }

        public EstadoRemito EstadoRemito { get; set; }

        public string EstadoRemitoLabel
        {
            get
            {
                // A new converter is created on every read, and only the state value is passed;
                // the other converter arguments are null.
                var estLab = new EstadoRemitoLabelConverter();
                return estLab.Convert(EstadoRemito, null, null, null).ToString();
            }
        }

        /*Serie de Pedido asociado al Remito */
        public string PedidoSerie { get; set; }

        /*Numero Interno de Pedido asociado al Remito */
        public long? PedidoNumero { get; set; }

        public string PedidoSerieYNroInterno
        {
            get
            {
                // Empty when there is no series even if a number exists; a series with a null
                // number formats as "A-" because string.Format renders null as empty.
                return string.IsNullOrEmpty(PedidoSerie) ? "" : string.Format("{0}-{1}", PedidoSerie, PedidoNumero);
            }
        }

        //Cliente
        public string ClienteNombre { get; set; }

        public string ClienteApellido { get; set; }

        public string ClienteEmpresa { get; set; }

        public string Cliente
        {
            get
            {
                // Names are joined with a space and the company is appended only if it has
                // non-blank text, e.g. "Ana", "Perez", "ACME" gives "Ana Perez | ACME"; with all
                // parts null the result is a single space, never null.
                return ClienteNombre + " " + ClienteApellido + (!StringUtils.IsNullOrWhiteSpace(ClienteEmpresa) ? " | " + ClienteEmpresa : "");
            }
        }

        public string ClienteRUT { get; set; }

        public double CantidadTotalEnviadaParaValidacionImport { get; set; }

        //Direccion de el Cliente. No confundir con la direccion del negocio Retail (SucursalDestino)

        public long? IDDireccion { get; set; }

        public string DireccionCalle { get; set; }

        public string DireccionNumero { get; set; }

        public string DireccionApto { get; set; }

        public string DireccionCP { get; set; }

        public string DireccionLocalidad { get; set; }

        public string DireccionCiudad { get; set; }

        public string DireccionEstado { get; set; }

        public string DireccionPais { get; set; }

        public string Direccion
        {
            get
            {
                //Busco si hay data de la direccion
                if (StringUtils.IsNullOrWhiteSpace(DireccionCalle) &&
                    StringUtils.IsNullOrWhiteSpace(DireccionNumero) &&
                    StringUtils.IsNullOrWhiteSpace(DireccionApto) &&
                    StringUtils.IsNullOrWhiteSpace(DireccionCiudad) &&
                    StringUtils.IsNullOrWhiteSpace(DireccionPais))
                    return "";

                // The emptiness check looks only at street, number, apartment, city and country;
                // CP, Localidad and Estado never appear in the text. Example: "Rivera", "123",
                // "4", "Montevideo", "Uruguay" gives "Rivera 123 / 4 - Montevideo, Uruguay".
                return DireccionCalle + " " + DireccionNumero + (string.IsNullOrEmpty(DireccionApto) ? "" : " / " + DireccionApto) + " - " + DireccionCiudad + ", " + DireccionPais;
            }
        }

        public string ClienteYSucursal
        {
            get
            {
                // Pairs the company field (not the full client name) with the formatted address,
                // e.g. "ACME | Rivera 123 - Montevideo, Uruguay".
                return this.Cliente != null ? string.Format("{0} | {1}", ClienteEmpresa, this.Direccion) : "";
            }
        }

        public string Descripcion { get; set; }

        public long? IDCategoriaCliente { get; set; }

        //Lista de Precios

        public long? IDListaPreciosCategoriaCliente { get; set; }

        public string ListaPreciosCategoriaClienteNombre { get; set; }

        public long IDListaPreciosSucursal { get; set; }

        public string ListaPreciosSucursalNombre { get; set; }

        //SucursalORetailStore
        public string Destino
        {
            get
            {
                // Falls back to the client text whenever SucursalDestino is null or empty;
                // CreateSelectionDataFromEntity sets it to "" when there is no destination
                // deposit, so those rows show the client.
                return string.IsNullOrEmpty(SucursalDestino) ? this.Cliente : SucursalDestino;
            }
        }

        //Factura
        public long? IDFactura { get; set; }

        public string FacturaSerieInterna { get; set; }

        public long? FacturaNumeroInterno { get; set; }

        public string Factura
        {
            get
            {
                // Null unless both series and number are present; the combined formatting is
                // delegated to Documento.GetSerieYNumero.
                return FacturaSerieInterna != null && FacturaNumeroInterno != null ? Documento.GetSerieYNumero(FacturaSerieInterna, FacturaNumeroInterno) : null;
            }
        }

        #region IRemito

        public override int CantLineas
        {
            get
            {
                // Counts lines by enumerating Lineas, which re-runs the projection when Lineas is
                // a deferred query; a null Lineas counts as 0.
                return Lineas != null ? Lineas.Count() : 0;
            }
        }

        public double TotalArticulos
        {
            get
            {
                // Sums Cantidad over all lines, e.g. quantities 2 and 3.5 give 5.5; empty or null
                // Lineas gives 0.
                return Lineas != null && Lineas.Any() ? Lineas.Sum(y => y.Cantidad) : 0;
            }
        }

        public double CantidadTotalEnviada
        {
            get
            {
                // Same figure as TotalArticulos; there is no separate sent quantity.
                return TotalArticulos;
            }
        }

        /// <summary>
        /// May hold a lazy Select from CreateSelectionDataFromEntity, in which case each
        /// enumeration builds fresh line objects and edits to one enumerated line are not kept.
        /// </summary>
        public IEnumerable<IRemitoLinea> Lineas { get; set; }

        public List<RemitoLineaSelectionData> LineasList
        {
            get
            {
                // Returns the same list instance when Lineas already is one. Otherwise it casts
                // every element, which throws InvalidCastException for an IRemitoLinea of another
                // type, and builds a new list whose edits do not reach Lineas.
                if (Lineas is List<RemitoLineaSelectionData>)
                    return (List<RemitoLineaSelectionData>)Lineas;
                else
                    return Lineas.Cast<RemitoLineaSelectionData>().ToList();
            }
        }

        public List<IRemitoLinea> LineasRealesAgrupadasPorProducto
        {
            get
            {
                var lineasReales = new List<IRemitoLinea>();
                // Groups on the pair of product code and unit price, so the same product at two
                // prices stays on two rows. Comparison is exact (case-sensitive code), and a null
                // price forms its own key.
                var lineasAgrupadas = LineasList.GroupBy(x => new { x.CodigoProducto, x.PrecioUnitario }).ToList();
                foreach (var lineaAgrupada in lineasAgrupadas)
                {
                    //Variante
                    if (lineaAgrupada.Count() == 1)
                        lineasReales.Add(lineaAgrupada.First());
                    //Textos arma un producto por cada uno
                    else if (lineaAgrupada.Key.CodigoProducto.EqualsIgnoreCaseTrimmed("TXT"))
                    {
                        // Groups whose code is "TXT", ignoring case and surrounding spaces, keep
                        // every line separately; any group of one line is passed through unchanged
                        // as the original object.
                        lineasReales.AddRange(lineaAgrupada.ToList());
                    }
                    else //Variantes o productos pocionados agrupa todo en un renglon sumando cantidad
                    {
                        // A merged row copies every field from the group's first line and only
                        // sums Cantidad. For example, three "P1" lines at 10.00 with quantities 1,
                        // 2 and 3 become one row of 6 carrying the first line's ID, SKU and size.
                        // Control is not copied, so it stays 0.
                        var lineaExistente = lineaAgrupada.First();

                        var linea = new RemitoLineaSelectionData
                        {
                            ID = lineaExistente.ID,
                            Cantidad = lineaAgrupada.Sum(x => x.Cantidad),
                            IDSKUEmpresa = lineaExistente.IDSKUEmpresa,
                            CodigoSKU = lineaExistente.CodigoSKU,
                            CodigoProducto = lineaExistente.CodigoProducto,
                            ImpuestoTasa = lineaExistente.ImpuestoTasa,
                            Producto = lineaExistente.Producto,
                            TalleValor1 = lineaExistente.TalleValor1,
                            TalleValor2 = lineaExistente.TalleValor2,
                            TalleValor3 = lineaExistente.TalleValor3,
                            PrecioUnitario = lineaExistente.PrecioUnitario,
                            PrecioUnitarioLista = lineaExistente.PrecioUnitarioLista,
                            PrecioManual = lineaExistente.PrecioManual,
                            Descuento1 = lineaExistente.Descuento1,
                            Descuento2 = lineaExistente.Descuento2,
                            TextoLote = lineaExistente.TextoLote
                        };

                        lineasReales.Add(linea);
                    }
                }
                // Row order follows the first appearance of each key, since GroupBy keeps source
                // order.
                return lineasReales;
            }
        }

        public long? IDCliente { get; set; }

        public decimal Monto
        {
            get
            {
                // Adds each line's net amount; a line without a unit price contributes 0. Lineas
                // is enumerated without a null check.
                decimal lSubtotal = 0;
                foreach (var l in Lineas)
                    lSubtotal = lSubtotal + (l.ImporteLinea ?? 0);
                return lSubtotal;
            }
        }

        public decimal TotalNeto
        {
            get
            {
                // Same computation as Monto: sum of ImporteLinea with unpriced lines counted as 0.
                decimal lSubtotal = 0;
                foreach (var l in Lineas)
                    lSubtotal = lSubtotal + (l.ImporteLinea ?? 0);
                return lSubtotal;
            }
        }

        public decimal TotalImpuestos
        {
            get
            {
                // Sums per-line tax amounts; unpriced lines contribute 0.
                decimal subtotal = 0;
                foreach (var l in Lineas)
                    subtotal = subtotal + (l.TotalImpuestos ?? 0);
                return subtotal;
            }
        }

        public decimal TotalFinalIVAIncl
        {
            get
            {
                // Sums tax-inclusive line totals, e.g. lines of 61.00 and 12.20 give 73.20.
                decimal subtotal = 0;
                foreach (var l in Lineas)
                    subtotal = subtotal + (l.TotalLinea ?? 0);
                return subtotal;
            }
        }

        public DateTime? FechaEnviar { get; set; }

        public DateTime? FechaFacturado { get; set; }

        public DateTime? FechaConfirmado { get; set; }

        public DateTime? FechaEntregado { get; set; }

        public DateTime? FechaRecibido { get; set; }

        public DateTime? FechaEstimadaArribo { get; set; }

        public bool? CreadoEnDestino { get; set; }

        public bool? CreadoEnOrigen
        {
            get
            {
                // Lifted bool negation: true becomes false, false becomes true, and null stays
                // null.
                return !CreadoEnDestino;
            }
        }

        public bool Recepcionado
        {
            get
            {
                // True only for Finalizado, Facturado or Entregado; every other state counts as
                // not received.
                return EstadoRemito == EstadoRemito.Finalizado ||
                    EstadoRemito == EstadoRemito.Facturado ||
                    EstadoRemito == EstadoRemito.Entregado;
            }
        }

        /// <summary>
        /// Codigo de lista de precios definido para un cliente
        /// </summary>
        public string ListaPrecioCliente { get; set; }

        /// <summary>
        /// Lista de precios que se utilizara para facturar el remito.
        /// </summary>
        public string ListaPreciosAUtilizar
        {
            get
            {
                // Priority is the client's own list, then the client category's list name, then
                // the branch list name. Blank or whitespace-only values are skipped, so the branch
                // name is returned even when it is null.
                if (!StringUtils.IsNullOrWhiteSpace(ListaPrecioCliente))
                    return ListaPrecioCliente;
                else if (!StringUtils.IsNullOrWhiteSpace(ListaPreciosCategoriaClienteNombre))
                    return ListaPreciosCategoriaClienteNombre;
                else
                    return ListaPreciosSucursalNombre;
            }
        }

        public string CatogiraCliente { get; set; }

        public string TerminoPagoCliente { get; set; }

        #endregion

        /// <summary>
        /// One line of the projection. Its monetary properties derive from PrecioUnitario, Cantidad
        /// and ImpuestoTasa, and all of them return null when PrecioUnitario is null.
        /// </summary>
        public class RemitoLineaSelectionData : EntitySelectionData<RemitoLinea>, IRemitoLinea
        {
            public double Cantidad { get; set; }

            public long IDSKUEmpresa { get; set; }

            public double ImpuestoTasa { get; set; }

            public string TalleValor1 { get; set; }

            public string TalleValor2 { get; set; }

            public string TalleValor3 { get; set; }

            public string Talle
            {
                get
                {
                    // Joins non-blank second and third values with "-", e.g. "M", "Largo", ""
                    // gives "M-Largo". TalleValor1 is not checked, so a null first value with "X"
                    // second gives "-X".
                    string talleAMostrar = TalleValor1;

                    if (!StringUtils.IsNullOrWhiteSpace(TalleValor2))
                        talleAMostrar += "-" + TalleValor2;
                    if (!StringUtils.IsNullOrWhiteSpace(TalleValor3))
                        talleAMostrar += "-" + TalleValor3;
                    return talleAMostrar;
                }
            }

            public string CodigoSKU { get; set; }

            public string CodigoProducto { get; set; }

            public string Producto { get; set; }

            public decimal? PrecioUnitario { get; set; }

            public decimal? PrecioUnitarioLista { get; set; }

            public bool PrecioManual { get; set; }

            public decimal? PrecioUnitarioImpuestoInc
            {
                get
                {
                    // ImpuestoTasa is read as a percentage, e.g. 100.00 at 22 gives 122.00; null
                    // when there is no unit price.
                    decimal? precioUnitarioImpuestoInc;

                    if (PrecioUnitario == null)
                        precioUnitarioImpuestoInc = null;
                    else
                        precioUnitarioImpuestoInc = PrecioUnitario * (1 + (decimal)ImpuestoTasa / 100);

                    return precioUnitarioImpuestoInc;
                }
            }

            /// <summary>
            /// Precio Neto * Cantidad
            /// </summary>
            public decimal? ImporteLinea
            {
                get
                {
                    decimal? totalLinea;

                    if (PrecioUnitario == null)
                    {
                        totalLinea = null;
                    }
                    else
                    {
                        // Net amount is unit price times quantity, with the double quantity
                        // converted to decimal, e.g. 12.50 × 4 = 50.00. Descuento1 and Descuento2
                        // are not applied.
                        totalLinea = PrecioUnitario * (decimal)Cantidad;
                    }
                    return totalLinea;
                }
            }

            public decimal? TotalLinea
            {
                get
                {
                    decimal? totalLinea;

                    if (PrecioUnitario == null)
                    {
                        totalLinea = null;
                    }
                    else
                    {
                        // Adds tax to the net amount, e.g. 50.00 at 22 percent gives 61.00.
                        totalLinea = ImporteLinea * (1 + (decimal)ImpuestoTasa / 100);
                    }

                    return totalLinea;
                }
            }

            public decimal? TotalImpuestos
            {
                get
                {
                    decimal? totalImpuestos;

                    if (PrecioUnitario == null)
                    {
                        totalImpuestos = null;
                    }
                    else
                    {
                        // Tax is the difference between the two totals, e.g. 61.00 − 50.00 =
                        // 11.00.
                        totalImpuestos = TotalLinea - ImporteLinea;
                    }

                    return totalImpuestos;
                }
            }

            public decimal Descuento1 { get; set; }

            public string TextoLote { get; set; }

            public decimal Descuento2 { get; set; }

            public int Control { get; set; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Builds and returns a new instance rather than filling this one, so it can be called on
        /// any instance. Header navigation properties are null-guarded with null, 0 or "" defaults.
        /// x.Formularios must be non-null, and only its first form supplies the pre-printed series
        /// and number. The client's surname comes from ClienteRetail while the other client fields
        /// come from Cliente.
        /// </summary>
        public virtual EntitySelectionData<Remito> CreateSelectionDataFromEntity(Remito x)
        {
            // IDCategoriaCliente is set only when the category exists and is enabled. The line
            // projection dereferences SKUEmpresa, SKU, Producto, ProductoEmpresa and Impuesto
            // without checks, so those must all be loaded. Lineas is left as a deferred Select
            // over x.Lineas, evaluated each time it is enumerated. CodigoSKU takes the first
            // internal barcode, or null if none.
            var documentoSelectionData = new RemitoSelectionData
            {
                ID = x.ID,
                VersionApp = x.VersionApp,
                FechaDocumento = x.FechaDocumento,
                IDMoneda = x.IDMoneda ?? 0,
                IDTipoDocumento = x.IDTipoDocumento,
                Moneda = x.Moneda != null ? x.Moneda.Nombre : null,
                MonedaSimbolo = x.Moneda != null ? x.Moneda.Simbolo : null,
                NumeroPreImpresoFormVia1 = x.Formularios.FirstOrDefault() == null ? null : (long?)x.Formularios.FirstOrDefault().NumeroPreImp,
                SeriePreImpresaFormVia1 = x.Formularios.FirstOrDefault() != null ? x.Formularios.FirstOrDefault().SeriePreImp : null,
                TipoDocumentoEsDevolucion = x.TipoDocumento != null ? x.TipoDocumento.EsDevolucion : false,
                TipoDocumentoNombre = x.TipoDocumento != null ? x.TipoDocumento.Nombre : null,
                SerieInterna = x.SerieInterna,
                NumeroInterno = x.NumeroInterno,
                SucursalOrigen = x.DepositoOrigen != null && x.DepositoOrigen.Sucursal != null ? x.DepositoOrigen.Sucursal.Nombre : null,
                IDSucursalOrigen = x.DepositoOrigen != null ? x.DepositoOrigen.IDSucursal : 0,
                DepositoOrigen = x.DepositoOrigen != null ? x.DepositoOrigen.Nombre : null,
                SucursalDestino = x.DepositoDestino != null && x.DepositoDestino.Sucursal != null ? x.DepositoDestino.Sucursal.Nombre : "",
                SucursalDestinoRUT = x.DepositoDestino != null && x.DepositoDestino.Sucursal != null && x.DepositoDestino.Sucursal.Empresa != null ? x.DepositoDestino.Sucursal.Empresa.NroRegImpositivo : null,
                IDSucursalDestino = x.DepositoDestino != null ? (long?)x.DepositoDestino.IDSucursal : null,
                DepositoDestino = x.DepositoDestino != null ? x.DepositoDestino.Nombre : "",
                FechaEnviar = x.FechaEnviar,
                EstadoRemito = (EstadoRemito)x.tEstado,
                FacturaSerieInterna = x.Factura != null ? x.Factura.SerieInterna : null,
                FacturaNumeroInterno = x.Factura != null ? (long?)x.Factura.NumeroInterno : null,
                FechaFacturado = x.Factura != null ? (DateTime?)x.Factura.FechaDocumento : null,
                IDCliente = x.IDCliente,
                ClienteNombre = x.Cliente != null ? x.Cliente.Nombre : null,
                ClienteApellido = x.ClienteRetail != null ? x.ClienteRetail.Apellido : null,
                ClienteEmpresa = x.Cliente != null ? x.Cliente.EmpresaCliente : null,
                ClienteRUT = x.Cliente != null ? x.Cliente.NumeroRegistroImpositivo : null,
                Descripcion = x.Descripcion,
                IDCategoriaCliente = x.Cliente != null && x.Cliente.CategoriaCliente != null && x.Cliente.CategoriaCliente.Habilitado ? x.Cliente.IDCategoriaCliente : null,
                CreadoEnDestino = x.CreadoEnDestino,
                FechaEntregado = x.FechaEntregado,
                FechaConfirmado = x.FechaConfirmado,
                FechaRecibido = x.FechaRecibido,
                FechaImpresion = x.FechaImpresion,
                FechaEstimadaArribo = x.FechaEstimadaArribo,
                Lineas = x.Lineas.Select(
                            l => new RemitoLineaSelectionData
                            {
                                ID = l.IDRemitoLinea,
                                Cantidad = l.CantidadEnviar,
                                IDSKUEmpresa = l.IDSKUEmpresa,
                                CodigoSKU = l.SKUEmpresa.CodigosBarras.Where(c => c.EsInterno).Select(c => c.CodigoBarras).FirstOrDefault(),
                                CodigoProducto = l.SKUEmpresa.SKU.Producto.CodigoInterno,
                                ImpuestoTasa = l.SKUEmpresa.ProductoEmpresa.Impuesto.Tasa,
                                Producto = l.SKUEmpresa.SKU.Producto.Nombre,
                                TalleValor1 = l.SKUEmpresa.SKU.Talle != null ? l.SKUEmpresa.SKU.Talle.Valor1 : null,
                                TalleValor2 = l.SKUEmpresa.SKU.Talle != null ? l.SKUEmpresa.SKU.Talle.Valor2 : null,
                                TalleValor3 = l.SKUEmpresa.SKU.Talle != null ? l.SKUEmpresa.SKU.Talle.Valor3 : null,
                                PrecioUnitario = l.PrecioUnitario,
                                PrecioUnitarioLista = l.PrecioUnitarioLista,
                                PrecioManual = l.PrecioManual,
                                Descuento1 = l.Descuento1,
                                Descuento2 = l.Descuento2,
                                TextoLote = l.TextoLote
                            }
                           )
            };
            // The result is typed as the base EntitySelectionData<Remito>; callers needing the
            // remito fields must cast it back.
            return documentoSelectionData;
        }

        public override string ToString()
        {
            // Uses the inherited series-and-number text plus the summed quantity, e.g. "Remito:
            // A-15 Articulos: 5.5".
            return "Remito: " + SerieYNroInterno + " Articulos: " + TotalArticulos;
        }
        #endregion
    }
}
