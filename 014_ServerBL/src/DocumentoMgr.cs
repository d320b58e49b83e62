/*
 * Business operations on documents over a shared entity context: saving document types, querying
 * vales, building discount-control reports per invoice and per invoice line, and marking an
 * invoice's discount as audited or not. Each query method first turns optional date bounds into a
 * closed range, then adds optional filters to an IQueryable and runs it once with ToList. After
 * that, extra data is attached in memory from second queries: lookups keyed by document ID, or
 * dictionaries of document types and SKUs. Save and audit methods do not commit; they hand the
 * entity to Context.ApplyChanges.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Linq.Expressions;
using MileLio.Common.BL;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;
using MileLio.Entities;
using MileLio.Server.BL.ParamObjects;
using MileLio.Common.BL.ParamObjects;

namespace MileLio.Server.BL
{
	/// <summary>
	/// Manager built per call with the caller user, company and branch; these are passed on to the
	/// helper managers it creates.
	/// </summary>
	internal class DocumentoMgr : ServerBLManager
	{
        /// <summary>
        /// The attribute makes the debugger step over this constructor, which only forwards its
        /// arguments to the base manager.
        /// </summary>
        [DebuggerStepThrough]
        internal DocumentoMgr(MileLioEntities context, Usuario callerUser, Empresa empresa, Sucursal sucursal)
            : base(context, callerUser, empresa, sucursal)
        {
        }

		/// <summary>
		/// Normalizes and checks a document type before handing it to the context; nothing is
		/// written to the database here.
		/// </summary>
		internal void SaveTipoDocumento(TipoDocumento e)
		{
            // The code is cleaned with QuitSpaces_Dots_Dash before any rule runs, so the stored
            // code is always the cleaned form.
            e.Codigo = StringUtils.QuitSpaces_Dots_Dash(e.Codigo);
            #region Campos que no se pueden modificar de los Tipos de docs internos
            // Non-internal types get their dependent flags forced into a consistent state;
            // internal types are instead compared with their stored version.
            if (!e.InternoSistema)
				{
                    // Only Venta and Nota_Venta types may stay cash (EsContado); every other kind
                    // is reset to false.
                    if (e.Tipo != TipoDoc.Venta && e.Tipo != TipoDoc.Nota_Venta)
                        e.EsContado = false;
                    // Compra always moves stock, whatever the caller sent.
                    if (e.Tipo == TipoDoc.Compra)
                        e.MueveStock = true;
                    else if (e.Tipo == TipoDoc.Reserva)
                    {
                        // A Reserva neither moves stock nor counts as a sale, and has no cash
                        // movement type.
                        e.MueveStock = false;
                        e.Ventas = false;
                        e.TipoMovimientoCaja = null;
                    }
                        
                    // Runs after the Compra and Reserva rules, so a Reserva always ends here and
                    // loses both stock movement links.
                    if (!e.MueveStock)
                    {
                        // Both the foreign key IDs and the navigation properties are cleared, so
                        // the entity does not keep a stale related object when its ID is null.
                        e.IDTipoMovimientoStockSalida = e.IDTipoMovimientoStockEntrada = null;
                        e.TipoMovimientoStockSalida = e.TipoMovimientoStockEntrada = null;
                    }
                }
            else
            { //if this type is internal and any field from the list is different, block save and raise exception
                // Field names handed to the comparison helper below; they must match the entity's
                // property names exactly.
                string[] editableFields =
				{
					"Nombre",
					"Prefijo",
					"AdmiteCancelacion",
					"CalculaImpuestos",
					"GeneraAsiento",
					"IDIImprimible",
					"CantViasImprimir",
					"CantLineasFormulario",
					"ImpresionEnRollo",
					"PreImpresoCorrelativo",
				};
                // The stored copy is read through a separate, newly created context with the same
                // caller, company and branch, rather than through this manager's Context.
                TipoDocumento tipoInDb = new GenericCommonMgr(CommonFacade.CreateEmptyContext(null), base.CallerUser, base.Empresa, base.Sucursal).GetObjectByID<TipoDocumento>(e.ID, true);
                // When the comparison of the stored and incoming type over these fields returns
                // false, the save stops with a business exception and ApplyChanges is never
                // reached.
                if (!STEntityExtensions.CompareTwoEntitiesByGivenEditablePrimitiveFields(tipoInDb, e, editableFields))
                    throw new BusinessException(ResourceHelper.GetExceptionMsg("tipoDocumentoUpdateFail"));
            }
			#endregion Campos que no se pueden modificar de los Tipos de docs internos

			// Applies the changes from the entity's tracked state to the context; saving is left
			// to whoever owns the context.
			Context.ApplyChanges(e);
		}

        /// <summary>
        /// All filters are optional: a null argument adds no condition. Serie and number must both
        /// be given to filter by form, and the match ignores case on the serie.
        /// </summary>
        internal List<Vale> GetVales(
            long? id, EntityID<Sucursal> idSucursal,
            bool? utilizado, bool? cancelado, EntityID<Cliente> idCliente,
            DateTime? emisionDesde, DateTime? emisionHasta, DateTime? vencimientoDesde, DateTime? vencimientoHasta,
            string formularioSerie, long? formularioNumero)
        {
            //este método no hace AccessControls porque lo único que necesita es que se pueda usar el vale, que
            // es algo que al cliente le importa, no a los vendedores

            List<long> ids = new List<long>();

            //ids de los vales (núm de factura / serie) vendidos por esta empresa (pues son comunes a todas las facturas)
            if (!formularioSerie.IsNullOrWhiteSpace() && formularioNumero.HasValue)
                ids =
                    (from x in Context.EmptyValeSet
                     where
                     (x.FacturasAutoGenerado.Any(ag => ag.Formularios.Any(f => f.SeriePreImp.ToUpper() == formularioSerie.ToUpper() && f.NumeroPreImp == formularioNumero.Value)))
                     ||
                     (x.FacturasVendido.Any(ag => ag.Formularios.Any(f => f.SeriePreImp.ToUpper() == formularioSerie.ToUpper() && f.NumeroPreImp == formularioNumero.Value)))
                     select x.IDDocumento).ToList();

            // Normalizes the date bounds before they are captured by the query below; the query
            // still checks each bound for null.
            emisionDesde = DateTimeUtil.GetDateFloorOrMinDate(emisionDesde);
            emisionHasta = DateTimeUtil.GetDateCeilingOrMaxDate(emisionHasta);
            vencimientoDesde = DateTimeUtil.GetDateFloorOrMinDate(vencimientoDesde);
            vencimientoHasta = DateTimeUtil.GetDateCeilingOrMaxDate(vencimientoHasta);

            // These values are computed here; the query below filters on idSucursal.ID and
            // idCliente.ID directly.
            long idSuc = EntityIDExtensions.GetIDOrMenos1IfNull<Sucursal>(idSucursal);
            long idCli = EntityIDExtensions.GetIDOrMenos1IfNull<Cliente>(idCliente);
            // An empty list means no ID filter at all. So a serie/number that matches no vale also
            // leaves the query unrestricted by ID.
            bool emptyIds = !ids.Any();

            // Vales with no emission date or no due date pass those date conditions whatever range
            // is asked for.
            IQueryable<Vale> query = Context.EmptyValeSet
                .Include(x => x.Sucursal)
                .Include(x => x.FacturasVendido)
                .Include(x => x.FacturasAutoGenerado)
                .Include(x => x.FacturaMedioPagoUso.Factura.Sucursal)
                .Include(x => x.TipoDocumento)
                .Where(v =>
                    (emptyIds || ids.Contains(v.IDDocumento)) &&
                    (v.FechaDocumento == null ||
                        (emisionDesde != null && v.FechaDocumento >= emisionDesde &&
                         emisionHasta != null && v.FechaDocumento <= emisionHasta)) &&
                    (v.Vencimiento == null ||
                        (vencimientoDesde != null && v.Vencimiento >= vencimientoDesde &&
                         vencimientoHasta != null && v.Vencimiento <= vencimientoHasta)));

            // Each optional filter is added only when its argument is present, and all of them are
            // combined with AND.
            if (id.HasValue)
                query = query.Where(x => x.IDDocumento == id.Value);

            if (idSucursal != null)
                query = query.Where(x => x.IDSucursal == idSucursal.ID);

            // A vale counts as used when it is linked to an invoice payment (IDFacturaMedioPagoUso
            // set). For example, utilizado = false keeps only unlinked vales.
            if (utilizado.HasValue)
                query = query.Where(x => (x.IDFacturaMedioPagoUso != null) == utilizado.Value);

            // A vale counts as cancelled when FechaCancelacion is set.
            if (cancelado.HasValue)
                query = query.Where(x => (x.FechaCancelacion != null) == cancelado.Value);

            if (idCliente != null)
                query = query.Where(x => x.IDCliente == idCliente.ID);

            // The query runs here; everything after works on the materialized list.
            List<Vale> vales = query.ToList();

            foreach (Vale val in vales)
            {
                if (val.FacturasAutoGenerado.Any())
                    val.IsValeAutoGenerado = true;
                if (val.FacturasVendido.Any())
                    val.IsValeVendido = true;
            }
            // Loads Cliente and FacturaMedioPagoUso for the returned vales where they are still
            // null, after the main query.
            this.Context.LoadCollectionPropertiesIfNull(vales, x => x.Cliente);

            this.Context.LoadCollectionPropertiesIfNull(vales, x => x.FacturaMedioPagoUso);

            return vales;		
        }

        /// <summary>
        /// Returns one row per invoice with a non-zero total discount percentage, optionally
        /// narrowed to the kinds of discount asked for.
        /// </summary>
        public List<ControlDescuentosPorDocumento> GetDocumentosForControlDescuentos(EntityID<Sucursal> sucursalID,
            DateTime? fechaDesde, DateTime? fechaHasta,
            bool soloPendientesAuditar, bool withDescuentoUsuario, bool withDescuentoPromos, bool withDescuentosTarjetas)
        {			
            //x si el usuario hizo descuentos o las promos volaron descuentos

            if (soloPendientesAuditar && (withDescuentoPromos || withDescuentosTarjetas))
                throw new ErrorDeProgramacionException(@"No se puede consultar los descuentos con withDescuentoPromos || withDescuentosTarjetas cuando se indica ""soloPendientesAuditar""");

            // Normalizes the range bounds; unlike the vale query, invoices are compared with them
            // directly.
            fechaDesde = DateTimeUtil.GetDateFloorOrMinDate(fechaDesde);
            fechaHasta = DateTimeUtil.GetDateCeilingOrMaxDate(fechaHasta);

            // Base set shared by the main projection and by both lookups below, so all three use
            // the same filters.
            IQueryable<Factura> facturas = this.Context.EmptyFacturaSet
                .Where(x => x.DescuentoTotalPorcentaje != 0d &&
                        x.Suspendida == false &&
                        x.FechaDocumento >= fechaDesde &&
                        x.FechaDocumento <= fechaHasta);

            if (sucursalID != null)
                facturas = facturas.Where(x => x.IDSucursal == sucursalID.ID);

            // Pending means no auditing user has been recorded, which is what
            // AuditarControlDescuento sets or clears.
            if (soloPendientesAuditar)
                facturas = facturas.Where(x => x.IDUsuarioDtoAuditado == null);

            // This condition is combined with AND, but the promo and card conditions below are
            // combined with OR between themselves.
            if (withDescuentoUsuario)
                facturas = facturas.Where(x => withDescuentoUsuario && x.Descuento != 0d);

            if (withDescuentoPromos || withDescuentosTarjetas)
                facturas = facturas.Where(x =>
                    (withDescuentoPromos && x.DescuentoPromoReglas != 0d) ||
                    (withDescuentosTarjetas && x.DescuentoTotalPromoFinancierasIVAInc != 0m));

            // Runs the query. Client name is first plus last name for retail, the company name for
            // wholesale, otherwise Nombre; the category is shown only when it is enabled.
            var result = facturas.Select(x =>
                new ControlDescuentosPorDocumento()
                {
                    IDDocumento = x.IDDocumento,
                    FechaDocumento = x.FechaDocumento,
                    CategoriaCliente = x.Cliente != null &&
								x.Cliente.CategoriaCliente.Habilitado ? 
						x.Cliente.CategoriaCliente.Nombre : null,
                    Cliente = x.Cliente is ClienteRetail ? 
						   ((x.Cliente as ClienteRetail).Nombre + " " +
						(x.Cliente as ClienteRetail).Apellido) : 
						x.Cliente is ClienteMayorista ? 
						   (x.Cliente as ClienteMayorista).EmpresaCliente : 
						   x.Cliente.Nombre,
                    Comentarios = x.Observaciones,
                    DtoPromociones = x.DescuentoPromoReglas,
                    MontoDtoTarjetas = x.DescuentoTotalPromoFinancierasIVAInc,
                    TotalFinalIVAInc = x.TotalFinalIVAIncl,
                    TotalImpuestos = x.TotalImpuestos,
                    TotalDescuentosDocumentoYArticulos = x.TotalDescuentos,
                    EsDevolucion = x.TipoDocumento.EsDevolucion,
                    DtoUsuario = x.Descuento,
                    DtoTotal = Math.Round(x.DescuentoTotalPorcentaje, 2),
                    ListaPrecios = x.ListaPrecio != null ? x.ListaPrecio.Nombre : null,
                    Numero = x.NumeroInterno,
                    Serie = x.SerieInterna,
                    Recargo = x.Recargo,
                    Redondeo = x.Redondeo,
                    Sucursal = x.Sucursal.Nombre,
                    UsuarioAudiatado = x.UsuarioDtoAuditado != null ? x.UsuarioDtoAuditado.NombreUsuario : null,
                    IDUsuarioAuditado = x.IDUsuarioDtoAuditado,
                    TotalArticulos = (double?)x.Lineas.Sum(y => y.Cantidad),
                    ImporteProductosConDtosLineas = (decimal?)x.Lineas.Sum(y => y.TotalLinea),
                    ImporteProductosSinDto = (double?)x.Lineas.Sum(y => (double)(y.PrecioUnitario) * (1 + (double)y.Impuesto / 100) * y.Cantidad)
                }).ToList();

            // Card promotion details are loaded when cards are asked for, or when neither user nor
            // promo discounts are. With all three flags false, both this block and the promo block
            // run.
            if (withDescuentosTarjetas || (!withDescuentoUsuario && !withDescuentoPromos))
            {
                //@@@April 17_2013: ac√° estaba el join entre TODOS los mediospago de la f, cuando lo hago sobre este nuevo IQueryable<MedioPago> anda
                var facturasConTtoTarjetas = facturas.Where(x => (decimal?)x.DescuentoTotalPromoFinancierasIVAInc != (decimal?)0)
                    .SelectMany(f => f.MediosPago, (f, mp) => new { f, mp })
                    .Where(fmp => fmp.mp.TarjetaCreditoPromocionFinanciera != null)
                    .Select(x => new ConsultaMediosPagoData()
                    {
                        IDDocumento = x.f.IDDocumento,
                        PromocionFinanciera = x.mp.TarjetaCreditoPromocionFinanciera.Nombre,
                        MontoDescuentoFacturaSinSigno = x.mp.TarjetaCreditoMontoDtoFactura,
                        MontoDescuentoEstadoCtaSinSigno = x.mp.TarjetaCreditoMontoDtoEstadoCta,
                        PorcentajeAbosrcionPromo = x.mp.TarjetaCreditoPromocionFinanciera.PorcentajeAbosrcionPromo,
                        VentaSinSigno = x.mp.Monto,
                        EsDevolucion = x.f.TipoDocumento.EsDevolucion,
                        Banco = x.mp.TarjetaCreditoBanco.Nombre
                    })
                    .ToLookup(x => x.IDDocumento);

                //tenemos que volver a iterar sobre las facturas ya seleccionadas hasta ahora (ya se les dio toda la info que esta lookup no tiene) para ponerle esta otra información
                result.ForEach(x => { if (x.MontoDtoTarjetas != 0m) { x.MediosPagoPromocion = facturasConTtoTarjetas[x.IDDocumento]; } });
            }

            // Same rule as the card block: runs when promos are asked for, or when neither user
            // nor card discounts are.
            if (withDescuentoPromos || (!withDescuentoUsuario && !withDescuentosTarjetas))
            {
                // las promos reglas las sacamos ac√° en vez de en el primer select,
                // porque el join hace que nos aparezcan [lineas-1] veces el descuento de la f
                // y hay algunos cálculos que nos quedarían mal (ej %dto) en el .Select de arriba.
                var facturasConPromos = facturas.Where(x => x.DescuentoPromoReglas != 0d)
                    .SelectMany(f => f.PromocionesAplicadas.Where(x => x.Promocion.tTipoPromocionComision == (int)TipoPromocionComision.Descuento),
                                    (f, promo) => new { IDDocumento = f.IDDocumento, NombrePromo = promo.Promocion.Nombre })
                    .ToLookup(x => x.IDDocumento, x => x.NombrePromo);

                //tenemos que volver a iterar sobre las facturas ya seleccionadas hasta ahora (ya se les dio toda la info que esta lookup no tiene) para ponerle esta otra información
                result.ForEach(x => { if (x.DtoPromociones != 0d) x.PromocionesReglas = facturasConPromos[x.IDDocumento].Flatten(","); });
            }

            // The rows are returned with the lookup data already attached in memory.
            return result;
        }

        /// <summary>
        /// Returns one row per invoice line with a positive user or promo discount in the date
        /// range; the flags narrow it further.
        /// </summary>
        public List<ControlDescuentosPorArticulos> GetArticulosForControlArticulos(EntityID<Sucursal> sucursalID,
            DateTime? fechaDesde, DateTime? fechaHasta,
            bool withDescuentoUsuario, bool withDescuentoPromos)
        {
            // The same range normalization as in the per-invoice report is applied here.
            fechaDesde = DateTimeUtil.GetDateFloorOrMinDate(fechaDesde);
            fechaHasta = DateTimeUtil.GetDateCeilingOrMaxDate(fechaHasta);

            IQueryable<FacturaLinea> lineasFacturas = this.Context.EmptyFacturaLineaSet
                .Where(x => (x.Descuento > (decimal)0 || x.DescuentoPromoReglas > (double)0) &&
                    (x.Factura.FechaDocumento >= fechaDesde && x.Factura.FechaDocumento <= fechaHasta));

            if (sucursalID != null)
                lineasFacturas = lineasFacturas.Where(x => x.Factura.IDSucursal == sucursalID.ID);

            // With both flags false no extra filter is added, so lines with either kind of
            // discount are returned.
            if (withDescuentoUsuario || withDescuentoPromos)
                lineasFacturas = lineasFacturas.Where(x => (withDescuentoUsuario && (x.Descuento != 0m)) ||
                            (withDescuentoPromos && (x.DescuentoPromoReglas != 0d)));

            // Runs the query. Only the first applied promotion's name is kept per line.
            var result = lineasFacturas.Select(x =>
                new ControlDescuentosPorArticulos()
                {
                    IDDocumento = x.IDFacura,
                    IDSKUEmpresa = x.IDSKUEmpresa,
                    FechaDocumento = x.Factura.FechaDocumento,
                    Comentarios = x.Factura.Observaciones,
                    DtoPromociones = (double)Math.Round(x.DescuentoPromoReglas, 2),
                    DtoUsuario = (double)Math.Round(x.Descuento, 2),
                    Numero = x.Factura.NumeroInterno,
                    Serie = x.Factura.SerieInterna,
                    Sucursal = x.Factura.Sucursal.Nombre,
                    TotalLineaIVAInc = x.TotalLinea,
                    ImpuestoTasa = x.Impuesto,
                    PrecioUnitario = x.PrecioUnitario,
                    _CantArticulosSinSigno = x.Cantidad,
                    IDTipoDocumento = x.Factura.IDTipoDocumento,
                    Promocion = x.PromocionesAplicadas.FirstOrDefault().Promocion.Nombre
                }).ToList();

            // Document type names and the return flag are read in one query for the distinct IDs
            // and keyed by ID.
            List<long> idsTiposDoc = result.Select(x => x.IDTipoDocumento).Distinct().ToList();
            var infoTiposDoc = this.Context._EmptyTipoDocumentoSet.Where(x => idsTiposDoc.Contains(x.IDTipoDocumento))
                .Select(x => new { x.Nombre, x.EsDevolucion, x.IDTipoDocumento })
                .ToDictionary(x => x.IDTipoDocumento);

            // SKUs are fetched through ProductoCommonMgr, which shares this Context, and are keyed
            // by ID for the loop below.
            List<long> idsSKUsEmpresa = result.Select(x => x.IDSKUEmpresa).Distinct().ToList();
            var skusempresa = new ProductoCommonMgr(this.Context, base.CallerUser, base.Empresa, base.Sucursal).GetSKUsEmpresaByFilter(
                                                            null, null,
                                                            true, false,
                                                            new ProductoFilterParam(idsSKUsEmpresa))
                                                            .ToDictionary(x => x.ID);

            //ahora terminamos de llenar esos facturas que tienen lo del TipoDocumento como string, Nombre de SKUEmpresa.
            //Se podr√≠a hacer con el Include en la consulta, pero el SQL que genera el Linq ser√≠a m√°s complejo y tando un poco m√°s lento
            foreach (ControlDescuentosPorArticulos c in result)
            {
                // Every type and SKU ID in the results is expected to be present in the
                // dictionaries; the Dictionary indexer throws KeyNotFoundException for a missing
                // key.
                var infoTipoDoc = infoTiposDoc[c.IDTipoDocumento];
                (c as ControlDescuentosPorArticulos).TipoDocumento = infoTipoDoc.Nombre;
                (c as ControlDescuentosPorArticulos).DocEsDevolucion = infoTipoDoc.EsDevolucion;                

                var skuempresa = skusempresa[c.IDSKUEmpresa];
                (c as ControlDescuentosPorArticulos).SKUEmpresa = skuempresa;
            }

            return result;
        }

        /// <summary>
        /// Records or clears, on an invoice, the user who audited its discount; this is the field
        /// that the pending-audit filter reads.
        /// </summary>
        public void AuditarControlDescuento(EntityID<Documento> documento, bool auditar, string comentariosAuditora = null)
        {
            // A null ID is rejected; an ID with no matching Factura gets EntityNotFoundException.
            if (documento == null)
                throw new ArgumentNullException("documento");
            Factura doc = this.Context.EmptyFacturaSet.Where(x => x.IDDocumento == documento.ID).FirstOrDefault();
            if (doc == null)
                throw new EntityNotFoundException(typeof(Factura), documento.ID);

            // Tracking starts before the changes, so ApplyChanges sees them as modifications.
            doc.StartTracking();
			if (auditar)
			{
				// The auditor is always the caller. Comments, if any, are added to the end of
				// Observaciones wrapped in asterisks; string concatenation treats a null
				// Observaciones as empty.
				doc.IDUsuarioDtoAuditado = this.CallerUser.ID;
                if (!comentariosAuditora.IsNullOrWhiteSpace()) doc.Observaciones +=
                    StringUtils.FormatString("*** {0} ***", comentariosAuditora);
			}
			else
			{
				// Removing the audit clears only the auditor; comments added by an earlier audit
				// stay in Observaciones.
				doc.IDUsuarioDtoAuditado = null;
			}
            // As with SaveTipoDocumento, nothing is saved here; the owner of the context commits.
            this.Context.ApplyChanges(doc);
        }
    }
}
