/*
 * Searches the current company's non-deleted remitos, either by a single document ID or by an
 * optional set of filters, and returns them as flat RemitoSelectionData objects with their lines.
 * The main query projects scalar fields and foreign IDs only; the related deposits, document
 * types, invoices, customers, addresses and SKUs are then each fetched in one batched query keyed
 * by the IDs collected from the results. A final loop fills the display fields of every remito and
 * line from those dictionaries, so the batch lookups must finish before the loop runs. Lines whose
 * SKU has no barcode at all stop the whole search with a BusinessException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Commons.Utils;
using MileLio.Entities;
using MileLio.Commons.Exceptions;
using MileLio.Common.Utils;

namespace MileLio.Common.BL
{
    public partial class DocumentoCommonMgr : BLManager
    {
        /// <summary>
        /// Obtiene una lista de Remitos de acuerdo a los filtros determinados.
        /// </summary>
        public System.Collections.Generic.List<RemitoSelectionData> GetRemitosByFilter(EntityID<Remito> remitoID,
            EntityID<Sucursal> idSucursalOrigen = null, EntityID<Deposito> idDepositoOrigen = null,
            EntityID<Sucursal> idsucursalDestino = null, EstadoRemito? estado = null,
            DateTime? desde = null, DateTime? hasta = null, EntityID<Cliente> idCliente = null,
            EntityID<TipoDocumento> tipoDocID = null, string numeroSerie_Lote = null,
            EntityID<Deposito> idDepositoDestino = null, bool pendientesDeFacturar = false)
        {
            // Both bounds are normalized through DateTimeUtil before the query lambdas capture
            // them, so the values used in the filter below are these adjusted ones, not the
            // caller's raw arguments.
            desde = DateTimeUtil.GetDateFloorOrMinDate(desde);
            hasta = DateTimeUtil.GetDateCeilingOrMaxDate(hasta);

            // Starts from the remito set already restricted to the current Empresa and to
            // non-deleted rows; every filter below narrows this IQueryable, and nothing runs
            // against the store until ToList in the projection.
            IQueryable<Remito> queryRemitos = Context.EmptyRemitoSet.FilterEmpresaAndBorrados(Empresa).Select(ctx => ctx);

            // A positive remito ID takes priority: it becomes the only filter and every other
            // argument, including the dates, is ignored. An ID of 0 or less falls through to the
            // filter branch.
            if (remitoID != null && remitoID.ID > 0)
            {
                queryRemitos = queryRemitos.Where(x => x.IDDocumento == remitoID.ID);
            }
            else
            {
                // Remitos without a FechaDocumento always pass the date range, as does any bound
                // that is null; otherwise the document date must lie within both bounds inclusive.
                queryRemitos = queryRemitos.Where(x => (x.FechaDocumento == null || desde == null || x.FechaDocumento >= desde)
                                                    && (x.FechaDocumento == null || hasta == null || x.FechaDocumento <= hasta));

                // Each optional filter is added only when its argument is supplied, so passing
                // nothing returns every remito in the date range for the company.
                if (tipoDocID != null)
                {
                    queryRemitos = queryRemitos.Where(x => x.IDTipoDocumento == tipoDocID.ID);
                }

                // The enum is compared through its integer value because the entity stores the
                // state in the numeric tEstado column.
                if (estado.HasValue)
                    queryRemitos = queryRemitos.Where(x => x.tEstado == (int)estado);

                if (idSucursalOrigen != null)
                    queryRemitos = queryRemitos.Where(x => x.IDSucursal == idSucursalOrigen.ID);
                // Origin deposit is matched on the remito's own IDDepositoOrigen, while the
                // destination branch filter on the next condition goes through the destination
                // deposit's IDSucursal.
                if (idDepositoOrigen != null)
                    queryRemitos = queryRemitos.Where(x => x.DepositoOrigen != null && x.IDDepositoOrigen == idDepositoOrigen.ID);
                if (idsucursalDestino != null)
                    queryRemitos = queryRemitos.Where(x => x.DepositoDestino != null && x.DepositoDestino.IDSucursal == idsucursalDestino.ID);
                if (idCliente != null)
                    queryRemitos = queryRemitos.Where(x => x.IDCliente == idCliente.ID);

                // Blank or whitespace-only text is treated as no filter; otherwise a remito
                // matches when any of its lines has lot text containing the given string as a
                // substring.
                if (!StringUtils.IsNullOrWhiteSpace(numeroSerie_Lote))
                {
                    queryRemitos = queryRemitos.Where(x => x.Lineas.Any(y => y.TextoLote.Contains(numeroSerie_Lote)));
                }

                // Pending to invoice means the remito has no linked invoice yet, whatever its
                // state.
                if (pendientesDeFacturar)
                {
                    queryRemitos = queryRemitos.Where(x => x.IDFactura == null);
                }

                if (idDepositoDestino != null)
                    queryRemitos = queryRemitos.Where(x => x.DepositoDestino != null && x.IDDepositoDestino == idDepositoDestino.ID);
            }

            // Executes the query and projects only scalar columns and IDs. Only the first form in
            // the Formularios collection is read for the preprinted number and series, and a
            // missing currency ID becomes 0. Names for deposits, customers and invoices are not
            // read here but filled in by the loop below.
            List<RemitoSelectionData> remitos = queryRemitos.Select(x => new RemitoSelectionData
                                                   {
                                                       ID = x.IDDocumento,
                                                       VersionApp = x.VersionApp,
                                                       SerieInterna = x.SerieInterna,
                                                       NumeroInterno = x.NumeroInterno,
                                                       FechaDocumento = x.FechaDocumento,
                                                       IDMoneda = x.IDMoneda ?? 0,
                                                       IDTipoDocumento = x.IDTipoDocumento,
                                                       Moneda = x.Moneda.Nombre,
                                                       MonedaSimbolo = x.Moneda.Simbolo,
                                                       NumeroPreImpresoFormVia1 = x.Formularios.Any()
                                                                                    ? (long?)x.Formularios.FirstOrDefault().NumeroPreImp
                                                                                    : null,
                                                       SeriePreImpresaFormVia1 = x.Formularios.Any()
                                                                                    ? x.Formularios.FirstOrDefault().SeriePreImp
                                                                                    : null,
                                                       //Datos de Remito
                                                       IDDepositoOrigen = x.IDDepositoOrigen,
                                                       IDDepositoDestino = x.IDDepositoDestino,
                                                       IDCliente = x.IDCliente,
                                                       IDDireccion = x.IDDireccionDestino,
                                                       Descripcion = x.Descripcion,
                                                       FechaEnviar = x.FechaEnviar,
                                                       EstadoRemito = (EstadoRemito)x.tEstado,
                                                       PedidoSerie = x.Pedido.SerieInterna,
                                                       PedidoNumero = (long?)(x.Pedido.NumeroInterno),
                                                       CreadoEnDestino = x.CreadoEnDestino,
                                                       IDFactura = x.IDFactura,
                                                       FechaConfirmado = x.FechaConfirmado,
                                                       FechaEntregado = x.FechaEntregado,
                                                       FechaRecibido = x.FechaRecibido,
                                                       FechaImpresion = x.FechaImpresion,
                                                       FechaEstimadaArribo = x.FechaEstimadaArribo,
                                                       Lineas = x.Lineas.Select(l => new RemitoSelectionData.RemitoLineaSelectionData
                                                       {
                                                           ID = l.IDRemitoLinea,
                                                           Cantidad = l.CantidadEnviar,
                                                           IDSKUEmpresa = l.IDSKUEmpresa,
                                                           PrecioUnitario = (decimal?)l.PrecioUnitario,
                                                           PrecioUnitarioLista = (decimal?)l.PrecioUnitarioLista,
                                                           PrecioManual = l.PrecioManual,
                                                           Descuento1 = l.Descuento1,
                                                           Descuento2 = l.Descuento2,
                                                           TextoLote = l.TextoLote,
                                                       })
                                                   }).ToList();

            //Depósitos
            List<long> idsDepositos = remitos.Select(x => x.IDDepositoOrigen).Union(remitos.Where(x => x.IDDepositoDestino.HasValue).Select(x => x.IDDepositoDestino.Value)).Distinct().ToList();
            // Collects origin deposits plus non-null destination deposits and loads them in one
            // query, keyed by deposit ID. For origins 3, 3 and destinations 5, null the ID list is
            // [3, 5]. A deposit without a branch yields null branch name and tax number.
            var queryDepositos = this.Context._EmptyDepositoSet
                                        .Where(x => idsDepositos.Contains(x.IDDeposito))
                                        .Select(x => new
                                        {
                                            IDDeposito = x.IDDeposito,
                                            DepositoNombre = x.Nombre,
                                            SucursalNombre = (x.Sucursal == null) ? (null) : (x.Sucursal.Nombre),
                                            IDSucursal = x.IDSucursal,
                                            SucursalEmpresaNroRegImpositivo = (x.Sucursal == null) ? (null) : (x.Sucursal.Empresa.NroRegImpositivo)
                                        })
                                        .ToDictionary(x => x.IDDeposito);

            //Tipos documento
            List<long> idsTiposDocumento = remitos.Select(x => x.IDTipoDocumento).Distinct().ToList();
            // One query for all distinct document types in the result; the loop reads EsDevolucion
            // and Nombre from this dictionary for every remito.
            var queryTiposDocumento = this.Context._EmptyTipoDocumentoSet
                .Where(x => idsTiposDocumento.Contains(x.IDTipoDocumento))
                .Select(x => new
                {
                    IDTipoDocumento = x.IDTipoDocumento,
                    EsDevolucion = x.EsDevolucion,
                    Nombre = x.Nombre,
                    TipoMovimientoCajatSigno = x.TipoMovimientoCaja != null ? (int?)x.TipoMovimientoCaja.tSigno : (int?)null,
                }).ToDictionary(x => x.IDTipoDocumento);

            //Facturas
            List<long> idsFacturas = remitos.Where(x => x.IDFactura.HasValue).Select(x => x.IDFactura.Value).Distinct().ToList();
            // Invoices are loaded only for remitos that have an IDFactura, and only their series,
            // number and date are kept.
            var queryFacturas = this.Context._EmptyDocumentoSet
                .Where(x => idsFacturas.Contains(x.IDDocumento))
                .Select(x => new
                {
                    IDDocumento = x.IDDocumento,
                    SerieInterna = x.SerieInterna,
                    NumeroInterno = x.NumeroInterno,
                    FechaDocumento = x.FechaDocumento,
                })
                .ToDictionary(x => x.IDDocumento);

            //Clientes
            List<long> idsClientes = remitos.Where(x => x.IDCliente.HasValue).Select(x => x.IDCliente.Value).Distinct().ToList();
            // Loads the base customer data; CategoriaClienteHabilitado is false when the customer
            // has no category, which later decides whether the category ID is exposed.
            var queryClientes = this.Context._EmptyClienteSet
                .Where(x => idsClientes.Contains(x.IDCliente))
                .Select(x => new
                {
                    IDCliente = x.IDCliente,
                    Nombre = x.Nombre,
                    EmpresaCliente = x.EmpresaCliente,
                    NumeroRegistroImpositivo = x.NumeroRegistroImpositivo,
                    CategoriaClienteHabilitado = (x.CategoriaCliente == null) ? false : x.CategoriaCliente.Habilitado,
                    IDCategoriaCliente = x.IDCategoriaCliente,
                })
                .ToDictionary(x => x.IDCliente);

            //ClientesRetail
            var queryClientesRetail = this.Context.EmptyClienteRetailSet.Where(x => idsClientes.Contains(x.IDCliente))
                .Select(x => new
                {
                    IDCliente = x.IDCliente,
                    Nombre = x.Nombre,
                    Apellido = x.Apellido,
                    DocumentoIdentidad = x.DocumentoIdentidad,
                })
                .ToDictionary(x => x.IDCliente);

            //ClientesMayoristas
            var queryClientesMayoristas = this.Context.EmptyClienteMayoristaSet.Where(x => idsClientes.Contains(x.IDCliente))
                .Select(x => new
                {
                    IDCliente = x.IDCliente,
                    ListaPrecios = x.ListaPrecios.Nombre,
                    TerminoPago = x.TerminoPagoDefault.Nombre
                })
                .ToDictionary(x => x.IDCliente);

            //Algunos datos los sacamos de acá
            List<CategoriaClienteRetail> listaCategoriasClienteRetail = null;
            // The client manager and the full retail category list, with their price lists and
            // branch price lists included, are created only when at least one loaded customer has
            // an enabled category; otherwise both stay null.
            ClienteCommonMgr cMgr = null;
            if (queryClientes.Values.Any(x => x.CategoriaClienteHabilitado))
            {
                cMgr = new ClienteCommonMgr(Context, CallerUser, Empresa, Sucursal);
                listaCategoriasClienteRetail = this.Context.EmptyCategoriaClienteRetailSet.Include(x => x.ListaPrecio)
                                                .Include(x => x.Sucursales[0].ListaPrecio).ToList();
            }

            //Direcciones
            List<long> idsDirecciones = remitos.Where(x => x.IDDireccion.HasValue).Select(x => x.IDDireccion.Value).Distinct().ToList();
            // Addresses are loaded as full Direccion entities, since the loop copies several of
            // their fields.
            var queryDirecciones = this.Context._EmptyDireccionSet
                .Where(x => idsDirecciones.Contains(x.IDDireccion))
                .ToDictionary(x => x.IDDireccion);

            //Productos
            var listaSKUs = remitos.SelectMany(r => r.Lineas, (r, l) => l.IDSKUEmpresa).Distinct().Select(x => new EntityID<SKUEmpresa>(x)).ToList();
            // Stays null when no remito has lines; the line loop then never runs, so the null
            // dictionary is never indexed.
            Dictionary<long, SKUEmpresa> dccSKUs = null;
            ProductoCommonMgr pMgr = new ProductoCommonMgr(Context, CallerUser, Empresa, Sucursal);
            if (listaSKUs.Any())
                dccSKUs = pMgr.GetSKUsEmpresaByIDs(listaSKUs).ToDictionary(x => x.IDSKUEmpresa);

            // Fills each result object in place; the list returned at the end holds these same
            // updated objects.
            foreach (RemitoSelectionData r in remitos)
            {
                #region Seteamos propiedades del Remito

                CategoriaClienteRetail cc = null; // CategoriaClienteRetail del Remito a obtener
                ListaPrecio listaPrecio = null; // ListaPrecio del Remito a obtener

                //Datos del CLIENTE
                var cliente = (r.IDCliente.HasValue && queryClientes.ContainsKey(r.IDCliente.Value)) ?
                    queryClientes[r.IDCliente.Value] :
                    null;

                var clienteRetail = (r.IDCliente.HasValue && queryClientesRetail.ContainsKey(r.IDCliente.Value)) ?
                    queryClientesRetail[r.IDCliente.Value] :
                    null;
                if (clienteRetail != null)
                    r.ClienteApellido = clienteRetail.Apellido;

                var clienteMayorista = (r.IDCliente.HasValue && queryClientesMayoristas.ContainsKey(r.IDCliente.Value)) ?
                    queryClientesMayoristas[r.IDCliente.Value] :
                    null;
                // Only wholesale customers get a price list and payment term name; for other
                // customers these fields keep their default values.
                if (clienteMayorista != null)
                {
                    r.ListaPrecioCliente = clienteMayorista.ListaPrecios;
                    r.TerminoPagoCliente = clienteMayorista.TerminoPago;
                }

                if (r.IDCategoriaCliente.HasValue)
                {
                    // Looks up the retail category by ID with First, which throws if no category
                    // in the loaded list has that ID.
                    cc = listaCategoriasClienteRetail.First(x => x.IDCategoriaClienteRetail == r.IDCategoriaCliente);
                    r.CatogiraCliente = cc.Nombre;

                    // Agregamos las nuevas listas posibles
                    listaPrecio = cMgr.GetListaPreciosCategoriaCliente(cc, new EntityID<Sucursal>(r.IDSucursalOrigen));
                    // When the client manager returns no price list for the category and branch,
                    // the category price list ID and name are left unset.
                    if (listaPrecio != null)
                    {
                        r.IDListaPreciosCategoriaCliente = listaPrecio.ID;
                        r.ListaPreciosCategoriaClienteNombre = listaPrecio.Nombre;
                    }
                }

                //Datos de DEPOSITOS y SUCURSALES de origen y destino
                var depOrigen = queryDepositos[r.IDDepositoOrigen];
                var depDestino = (!r.IDDepositoDestino.HasValue || queryDepositos.ContainsKey(r.IDDepositoDestino.Value) == false) ?
                    (null) :
                    queryDepositos[r.IDDepositoDestino.Value];

                //Datos de la FACTURA ORIGEN
                var facturaOrigen = (r.IDFactura.HasValue && queryFacturas.ContainsKey(r.IDFactura.Value)) ?
                    queryFacturas[r.IDFactura.Value] :
                    null;

                //Datos de la DIRECCION DESTINO
                Direccion direccionDestino = null;
                // An address ID that is absent or not loaded leaves direccionDestino null, and
                // every address field below becomes null.
                if (r.IDDireccion.HasValue && queryDirecciones.ContainsKey(r.IDDireccion.Value))
                    direccionDestino = queryDirecciones[r.IDDireccion.Value];

                //Datos del TIPO DOCUMENTO
                var tipoDoc = queryTiposDocumento[r.IDTipoDocumento];

                //Datos del Remito = QUERIES SELECTS

                r.SucursalOrigen = depOrigen.SucursalNombre;
                // The origin branch comes from the origin deposit, not from the remito's own
                // IDSucursal column.
                r.IDSucursalOrigen = depOrigen.IDSucursal;
                r.SucursalDestino = (depDestino == null) ? (null) : (depDestino.SucursalNombre);
                // The destination branch ID, name and tax number all come from the destination
                // deposit and are null together when that deposit is missing.
                r.IDSucursalDestino = (depDestino == null) ? (long?)null : (long?)(depDestino.IDSucursal);
                r.SucursalDestinoRUT = (depDestino == null) ? (null) : (depDestino.SucursalEmpresaNroRegImpositivo);
                r.DepositoOrigen = depOrigen.DepositoNombre;
                r.DepositoDestino = (depDestino == null) ? (null) : (depDestino.DepositoNombre);

                r.FacturaSerieInterna = (facturaOrigen == null) ? (null) : (facturaOrigen.SerieInterna);
                r.FacturaNumeroInterno = (facturaOrigen == null) ? (long?)null : (long?)(facturaOrigen.NumeroInterno);
                // The billing date is the invoice's document date, not a date stored on the
                // remito.
                r.FechaFacturado = (facturaOrigen == null) ? (DateTime?)null : (DateTime?)(facturaOrigen.FechaDocumento);

                r.ClienteNombre = (cliente == null) ? (null) : (cliente.Nombre);
                r.ClienteEmpresa = (cliente == null) ? (null) : (cliente.EmpresaCliente);
                r.ClienteRUT = (cliente == null) ? (null) : cliente.NumeroRegistroImpositivo;
                // Yields the customer's category ID only when the customer exists and its category
                // is enabled; a customer without a category also gives null, since its enabled
                // flag was loaded as false.
                r.IDCategoriaCliente = (cliente == null) ? (long?)null : cliente.CategoriaClienteHabilitado ? cliente.IDCategoriaCliente : (long?)null;
                //Si la categoria de cliente está deshabilitada, no estoy seleccionando la categoría de cliente!
                r.DireccionApto = (direccionDestino == null) ? (null) : (direccionDestino.Apartamento);
                r.DireccionCalle = (direccionDestino == null) ? (null) : (direccionDestino.Calle);
                r.DireccionCiudad = (direccionDestino == null) ? (null) : (direccionDestino.Ciudad);
                r.DireccionCP = (direccionDestino == null) ? (null) : (direccionDestino.CodigoPostal);
                r.DireccionEstado = (direccionDestino == null) ? (null) : (direccionDestino.Estado);
                r.DireccionLocalidad = (direccionDestino == null) ? (null) : (direccionDestino.Localidad);
                r.DireccionNumero = (direccionDestino == null) ? (null) : (direccionDestino.Numero);
                r.DireccionPais = (direccionDestino == null) ? (null) : (direccionDestino.Pais);
                r.TipoDocumentoEsDevolucion = tipoDoc.EsDevolucion;
                r.TipoDocumentoNombre = tipoDoc.Nombre;
                #endregion

                // Each line takes its codes, product name, tax rate and size values from the SKU
                // loaded in the batch dictionary.
                foreach (RemitoSelectionData.RemitoLineaSelectionData l in r.Lineas)
                {
                    SKUEmpresa sku = null;
                    // Any failure looking up the SKU, such as a missing key, is turned into
                    // ErrorDeProgramacionException naming the SKU ID, so callers see that one
                    // exception type instead of the dictionary's own.
                    try
                    {
                        sku = dccSKUs[l.IDSKUEmpresa];
                    }
                    catch (Exception)
                    {
                        throw new ErrorDeProgramacionException(string.Format("No se encontró el SKUEmpresa ID {0}.", l.IDSKUEmpresa));
                    }

                    // The barcode marked as internal is preferred. For barcodes [A, B] where only
                    // B is internal, the code is B; if neither is internal, A is used and a mail
                    // goes to support; with no barcodes at all a BusinessException stops the whole
                    // search.
                    CodigoBarra codigoBarra = sku.CodigosBarras.Where(c => c.EsInterno).FirstOrDefault();
                    if (codigoBarra != null)
                        l.CodigoSKU = codigoBarra.CodigoBarras;
                    else
                    {
                        if (sku.CodigosBarras.Any())
                        {
                            l.CodigoSKU = sku.CodigosBarras.First().CodigoBarras;
                            // The search continues after this mail, so the line is still returned
                            // with the non-internal code.
                            MailUtils.SendMailToSupport(string.Format("Error en Base de datos de {0}. No hay código interno del SKU: {1}", Empresa, l.CodigoSKU), "Error de SKU sin Codigo Interno");
                        }
                        else
                            throw new BusinessException(string.Format("El SKU ID {0} del Producto {1} no tiene ningún codigo de barras asignado", sku.IDSKUEmpresa, sku.SKU.Producto.Nombre), ExceptionType.BusinessException);
                    }

                    l.CodigoProducto = sku.SKU.Producto.CodigoInterno;
                    // The tax rate comes from the company-level product record, while the product
                    // code and name come from the shared product through the SKU.
                    l.ImpuestoTasa = sku.ProductoEmpresa.Impuesto.Tasa;
                    l.Producto = sku.SKU.Producto.Nombre;
                    // A SKU without a size leaves all three size values null.
                    l.TalleValor1 = (sku.SKU.Talle == null) ? null : sku.SKU.Talle.Valor1;
                    l.TalleValor2 = (sku.SKU.Talle == null) ? null : sku.SKU.Talle.Valor2;
                    l.TalleValor3 = (sku.SKU.Talle == null) ? null : sku.SKU.Talle.Valor3;
                }
            }

            // Every remito is returned with its lines and display fields filled; an empty query
            // result gives an empty list.
            return remitos;
        }
    }
}
