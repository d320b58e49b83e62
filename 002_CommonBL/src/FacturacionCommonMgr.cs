/*
 * Billing queries and updates shared by head office and branches, all run against the manager's
 * Context: register openings and counts, currency rates, payment-method reports, receipts,
 * customer balances and sales per article. GetAperturaCajaActual treats a POS's register as open
 * when its latest opening-or-closing count is an opening, and DeleteRecibo uses it to refuse
 * deleting a receipt while the given POS's register is closed. ExecuteAfterFactura and
 * ExecuteAfterCierreCaja report to an external shopping interface that GetInterfazShopping
 * resolves from branch or company parameters, together with that system's code mappings from
 * GetMapeosSistema. Updates are recorded through Context.ApplyChanges. Reports filter in the
 * query, materialize the rows, and then compute signs and local-currency amounts in memory.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Entities;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;
using MileLio.Commons.Properties;
using MileLio.Common.BL.ParamObjects;
using MileLio.Server.BL.Model.ReportsDTO;

namespace MileLio.Common.BL
{
    /// <summary>
    /// Reglas de facturacion comunes a la casa central y a las sucursales:
    /// cajas, cotizaciones, medios de pago, recibos y saldos de clientes.
    /// </summary>
    public partial class FacturacionCommonMgr : BLManager
    {
        /// <summary>
        /// The context, caller, company and branch are kept by BLManager, and the members below
        /// read them as Context, CallerUser, Empresa and Sucursal.
        /// </summary>
        public FacturacionCommonMgr(MileLioEntities context, Usuario callerUser, Empresa empresa, Sucursal sucursal)
            : base(context, callerUser, empresa, sucursal)
        {
        }

        #region Cajas

        /// <summary>
        /// Devuelve la apertura de la caja del POS si la caja esta abierta (su ultimo arqueo es una apertura), o NULL.
        /// </summary>
        public Tuple<EntityID<ArqueoCaja>, DateTime> GetAperturaCajaActual(POS pos)
        {
            if (pos == null)
                throw new ArgumentNullException("pos");

            // Uses the register ID already on the POS entity when it is filled; otherwise it reads
            // that ID from the stored POS row.
            long? idCaja = pos.IDCajaAcumula;
            if (!idCaja.HasValue)
                idCaja = Context.EmptyPOSSet.Where(x => x.IDPOS == pos.IDPOS).Select(x => x.IDCajaAcumula).FirstOrDefault();
            // A POS with no accumulating register counts as closed.
            if (!idCaja.HasValue)
                return null;

            // The enum values are turned into ints to compare them against the integer column
            // tTipoArqueo.
            int apertura = (int)TipoArqueo.APERTURA_CAJA;
            int cierre = (int)TipoArqueo.CIERRE_CAJA;

            // Only openings and closings are considered, and other count types are ignored.
            // Ordering by date and then by ID picks the most recent one, and the higher ID wins a
            // tie on the same timestamp. Example: an opening at 09:00 followed by a closing at
            // 18:00 yields the closing, so the method returns null.
            var ultimo = Context.EmptyArqueoCajaSet
                .Where(x => x.IDCaja == idCaja.Value && (x.tTipoArqueo == apertura || x.tTipoArqueo == cierre))
                .OrderByDescending(x => x.Fecha).ThenByDescending(x => x.IDArqueoCaja)
                .Select(x => new { x.IDArqueoCaja, x.Fecha, x.tTipoArqueo })
                .FirstOrDefault();

            // The register is open only when the latest of these counts is an opening. Having no
            // counts at all also means closed.
            if (ultimo == null || ultimo.tTipoArqueo != apertura)
                return null;

            // Returns the opening count's ID together with its date.
            return new Tuple<EntityID<ArqueoCaja>, DateTime>(new EntityID<ArqueoCaja>(ultimo.IDArqueoCaja), ultimo.Fecha);
        }

        public List<ArqueoCajaSelectionData> GetArqueosCaja(EntityID<ArqueoCaja> id, Sucursal sucursal, Caja caja, DateTime fechaDesde, DateTime fechaHasta,
            Usuario usuario, TipoArqueo? tipo, bool isForEntregaCaja)
        {
            // The date range is inclusive at both ends. Each optional argument that is non-null
            // adds one more condition, and null arguments filter nothing.
            var query = Context.EmptyArqueoCajaSet.Where(x => x.Fecha >= fechaDesde && x.Fecha <= fechaHasta);

            if (id != null)
                query = query.Where(x => x.IDArqueoCaja == id.ID);
            if (sucursal != null)
                query = query.Where(x => x.Caja.IDSucursal == sucursal.IDSucursal);
            if (caja != null)
                query = query.Where(x => x.IDCaja == caja.IDCaja);
            if (usuario != null)
                query = query.Where(x => x.IDUsuarioResponsable == usuario.IDUsuario);
            if (tipo.HasValue)
            {
                int t = (int)tipo.Value;
                query = query.Where(x => x.tTipoArqueo == t);
            }
            // This adds a condition on top of any tipo filter: only closings that have no
            // FechaEntrega yet.
            if (isForEntregaCaja)
            {
                // Solo los cierres que todavia no se entregaron
                int cierre = (int)TipoArqueo.CIERRE_CAJA;
                query = query.Where(x => x.tTipoArqueo == cierre && x.FechaEntrega == null);
            }

            // Only IDs are read from the database, newest first. The selection objects are built
            // in memory after the first ToList.
            return query.OrderByDescending(x => x.Fecha)
                .Select(x => x.IDArqueoCaja).ToList()
                .Select(x => new ArqueoCajaSelectionData() { ID = x }).ToList();
        }

        /// <summary>
        /// Registra el resultado de la auditoria de un arqueo.
        /// </summary>
        public void AuditarArqueoCaja(EntityID<ArqueoCaja> arqueoID, EstadoAuditoria nuevoEstado, string comentarios)
        {
            if (arqueoID == null)
                throw new ArgumentNullException("arqueoID");

            ArqueoCaja arqueo = Context.EmptyArqueoCajaSet.Where(x => x.IDArqueoCaja == arqueoID.ID).FirstOrDefault();
            if (arqueo == null)
                throw new EntityNotFoundException(typeof(ArqueoCaja), arqueoID.ID);

            // Records the new state and the calling user as the auditor.
            arqueo.EstadoAuditoria = nuevoEstado;
            arqueo.IDUsuarioAuditoria = CallerUser.IDUsuario;
            // Blank comments leave the existing text untouched. Otherwise the new text becomes the
            // whole comment when the old one is blank, or is appended on a new line. Example:
            // "Faltante" plus "Revisado" gives "Faltante", a newline, then "Revisado".
            if (!StringUtils.IsNullOrWhiteSpace(comentarios))
                arqueo.Comentarios = StringUtils.IsNullOrWhiteSpace(arqueo.Comentarios) ? comentarios : arqueo.Comentarios + Environment.NewLine + comentarios;

            // The modified count is handed to Context.ApplyChanges, the way every update in this
            // class is recorded.
            Context.ApplyChanges<ArqueoCaja>(arqueo);
        }

        /// <summary>
        /// Informa el cierre de caja a la interfaz de shopping configurada (si la hay).
        /// </summary>
        public void ExecuteAfterCierreCaja(EntityID<ArqueoCaja> cierre)
        {
            if (cierre == null)
                throw new ArgumentNullException("cierre");

            IShopping interfaz;
            string parametros;
            // With no shopping interface configured, the method returns before loading the count.
            // A missing count is therefore reported only when an interface exists.
            if (!GetInterfazShopping(out interfaz, out parametros))
                return;

            ArqueoCaja arqueo = Context.EmptyArqueoCajaSet.Where(x => x.IDArqueoCaja == cierre.ID).FirstOrDefault();
            if (arqueo == null)
                throw new EntityNotFoundException(typeof(ArqueoCaja), cierre.ID);

            // The interface receives the full count, the configured parameter string, the code
            // mappings for its own system, and the connection.
            interfaz.ReportarCierreCaja(arqueo, parametros, GetMapeosSistema(interfaz), Context.Connection);
        }

        #endregion

        #region Facturas

        /// <summary>
        /// Informa la venta (o su anulacion) a la interfaz de shopping configurada. Devuelve lo que la interfaz responde.
        /// </summary>
        public string ExecuteAfterFactura(FacturaSelectionData factura, bool isRollbackFactura)
        {
            if (factura == null)
                throw new ArgumentNullException("factura");

            IShopping interfaz;
            string parametros;
            // Returns null, not an empty string, when no interface is configured.
            if (!GetInterfazShopping(out interfaz, out parametros))
                return null;

            // isRollbackFactura is passed through so that the interface can report an annulment
            // instead of a sale.
            return interfaz.ReportarVenta(factura, isRollbackFactura, parametros, GetMapeosSistema(interfaz), Context.Connection);
        }

        /// <summary>
        /// Las facturas con sus lineas, medios de pago y promociones aplicadas.
        /// </summary>
        public List<Factura> GetFacturasForFacturacion(List<long> idsFacturas)
        {
            // A null or empty ID list returns an empty list without querying.
            if (idsFacturas == null || idsFacturas.Count == 0)
                return new List<Factura>();

            // Lines, payment methods and applied promotions are loaded with each invoice. IDs that
            // match no invoice are simply absent from the result.
            return Context.EmptyFacturaSet
                .Include(x => x.Lineas)
                .Include(x => x.MediosPago)
                .Include(x => x.PromocionesAplicadas)
                .Where(x => idsFacturas.Contains(x.IDDocumento))
                .ToList();
        }

        private bool GetInterfazShopping(out IShopping interfaz, out string parametros)
        {
            // Both outputs are set first so that they hold null and empty on every false return.
            interfaz = null;
            parametros = "";

            var configMgr = new ConfiguracionCommonMgr(Context, CallerUser, Empresa, Sucursal);
            // The parameter is read from the branch, or from the company when no branch is set.
            ParametroInst param = configMgr.GetValorParametro(Sucursal ?? (ISTEntity)Empresa, ParametrosCodes.EXEC_PROG_AFTER_FACTURA, true);
            // A missing parameter, a missing list value, or the NONE code each disable reporting.
            if (param == null || param.GetLOV() == null || param.GetLOV().Codigo == ParametrosValues.EXEC_PROG_AFTER_FACTURA_NONE)
                return false;

            // Even a configured code returns false when the configuration manager resolves no
            // interface for it.
            interfaz = configMgr.GetInterfazShopping(param.GetLOV().Codigo);
            if (interfaz == null)
                return false;

            // The parameter string is optional, and a missing value becomes an empty string.
            var param2 = configMgr.GetValorParametro(Sucursal ?? (ISTEntity)Empresa, ParametrosCodes.EXEC_PROG_AFTER_FACTURA_PARAMS, true);
            parametros = param2 != null ? param2.GetString() : "";
            return true;
        }

        private List<IMapeoCodigosSistema> GetMapeosSistema(IShopping interfaz)
        {
            // Mappings are those of the external system whose name equals the interface's
            // CodeName. The list is materialized before being cast to IMapeoCodigosSistema.
            return Context.EmptyMapeoCodigosSistemaSet.Where(x => x.SistemaExterno.Nombre == interfaz.CodeName).ToList()
                .Cast<IMapeoCodigosSistema>().ToList();
        }

        #endregion

        #region Cotizaciones

        /// <summary>
        /// La ultima cotizacion de cada moneda en la sucursal.
        /// </summary>
        public List<MonedaCotizacion> GetCotizacionesActuales(long idSucursal)
        {
            // Rates dated after the current local time are excluded.
            DateTime ahora = DateTime.Now;
            var cotizaciones = Context.EmptyMonedaCotizacionSet.Include(x => x.Moneda)
                .Where(x => x.IDSucursal == idSucursal && x.Fecha <= ahora)
                .ToList();

            // Grouping runs in memory over all of the branch's rates up to now. Within each
            // currency the latest date wins, and the higher ID breaks ties. Example: for one
            // currency with a rate on day 1 and two rates on day 5, the day-5 rate with the larger
            // ID is returned.
            return cotizaciones.GroupBy(x => x.IDMoneda)
                .Select(g => g.OrderByDescending(x => x.Fecha).ThenByDescending(x => x.IDMonedaCotizacion).First())
                .ToList();
        }

        /// <summary>
        /// La cotizacion vigente de la moneda en la sucursal a la fecha dada (la ultima no posterior a ella).
        /// </summary>
        public MonedaCotizacion GetCotizacionMoneda(EntityID<Sucursal> sucursal, EntityID<Moneda> moneda, DateTime fechaConversion)
        {
            if (sucursal == null)
                throw new ArgumentNullException("sucursal");
            if (moneda == null)
                throw new ArgumentNullException("moneda");

            // Returns null when the branch has no rate for the currency on or before
            // fechaConversion, unlike GetCotizacionInterbancaria, which throws.
            return Context.EmptyMonedaCotizacionSet
                .Where(x => x.IDSucursal == sucursal.ID && x.IDMoneda == moneda.ID && x.Fecha <= fechaConversion)
                .OrderByDescending(x => x.Fecha).ThenByDescending(x => x.IDMonedaCotizacion)
                .FirstOrDefault();
        }

        /// <summary>
        /// La cotizacion interbancaria vigente de la moneda a la fecha (la ultima no posterior a ella), en el pais de la empresa.
        /// </summary>
        public CotizacionInterbancaria GetCotizacionInterbancaria(EntityID<Moneda> moneda, DateTime fecha)
        {
            if (moneda == null)
                throw new ArgumentNullException("moneda");

            var query = Context.EmptyCotizacionInterbancariaSet.Where(x => x.IDMoneda == moneda.ID && x.Fecha <= fecha);
            // The country condition applies only when a company with a non-zero country is set.
            // Otherwise rates from every country compete and the latest wins.
            if (Empresa != null && Empresa.IDPais != 0)
            {
                long idPais = Empresa.IDPais;
                query = query.Where(x => x.IDPais == idPais);
            }

            CotizacionInterbancaria cotizacion = query.OrderByDescending(x => x.Fecha).ThenByDescending(x => x.IDCotizacionInterbancaria).FirstOrDefault();
            // No matching rate is a warning-type business error that names the currency ID and the
            // date in short format.
            if (cotizacion == null)
                throw new BusinessException(StringUtils.FormatString("No hay cotización interbancaria de la moneda {0} al {1:d}.", moneda.ID, fecha), ExceptionType.Warning);

            return cotizacion;
        }

        #endregion

        #region Medios de pago

        /// <summary>
        /// Los medios de pago de las facturas del periodo, con sus datos de tarjeta y promocion financiera.
        /// </summary>
        public List<ConsultaMediosPagoData> ConsultaMediosPago(DateTime fechaDesde, DateTime fechaHasta, EntityID<Sucursal> sucursal, EntityID<Caja> caja,
            EntityID<Cliente> cliente, EntityID<ArqueoCaja> aperturaID, bool incluirVales, EntityID<TarjetaCredito> tarjeta,
            List<string> promocionesFinancieras, bool soloPendientesDevolverIVA, bool soloConPromocionFinanciera, EntityID<TipoMedioPago> tipoMedioPago)
        {
            // Starts from payment rows of invoices in the inclusive date range, leaving out
            // deleted and suspended invoices. Each non-null or true optional argument adds one
            // condition.
            var query = Context.EmptyFacturaMedioPagoSet
                .Where(x => x.Factura.FechaDocumento >= fechaDesde && x.Factura.FechaDocumento <= fechaHasta
                         && !x.Factura.Borrado && !x.Factura.Suspendida);

            if (sucursal != null)
                query = query.Where(x => x.Factura.IDSucursal == sucursal.ID);
            if (caja != null)
                query = query.Where(x => x.Factura.ArqueoApertura.IDCaja == caja.ID);
            if (cliente != null)
                query = query.Where(x => x.Factura.IDCliente == cliente.ID);
            if (aperturaID != null)
                query = query.Where(x => x.Factura.IDArqueoApertura == aperturaID.ID);
            // Voucher payments are rows with a ValeIDDocumento, and they are dropped unless
            // incluirVales is set.
            if (!incluirVales)
                query = query.Where(x => x.ValeIDDocumento == null);
            if (tarjeta != null)
                query = query.Where(x => x.TarjetaCreditoPlanPagos.IDTarjetaCredito == tarjeta.ID);
            // Financial promotions are matched by name. A null or empty list filters nothing.
            if (promocionesFinancieras != null && promocionesFinancieras.Count > 0)
                query = query.Where(x => promocionesFinancieras.Contains(x.TarjetaCreditoPromocionFinanciera.Nombre));
            // Pending VAT refund means that no refund document is recorded on the payment row yet.
            if (soloPendientesDevolverIVA)
                query = query.Where(x => x.TarjetaCreditoIDDocDevIVAPromo == null);
            if (soloConPromocionFinanciera)
                query = query.Where(x => x.IDTarjetaCreditoPromocion != null);
            if (tipoMedioPago != null)
                query = query.Where(x => x.IDTipoMedioPago == tipoMedioPago.ID);

            // Only the needed columns are read. The cast to long? lets rows without a card plan
            // give null for the card ID.
            var medios = query.Select(x => new
            {
                x.IDFacturaMediopago,
                x.IDFactura,
                x.IDMoneda,
                x.Monto,
                IDTarjetaCredito = (long?)x.TarjetaCreditoPlanPagos.IDTarjetaCredito,
                TarjetaCredito = x.TarjetaCreditoPlanPagos.TarjetaCredito.Nombre,
                Banco = x.TarjetaCreditoBanco.Nombre,
                PromocionFinanciera = x.TarjetaCreditoPromocionFinanciera.Nombre,
                PorcentajeAbosrcionPromo = x.TarjetaCreditoPromocionFinanciera.PorcentajeAbosrcionPromo,
                x.TarjetaCreditoMontoDtoFactura,
                x.TarjetaCreditoMontoDtoEstadoCta,
                x.TarjetaCreditoIDDocDevIVAPromo,
                EsDevolucion = x.Factura.TipoDocumento.EsDevolucion
            }).ToList();

            // Amounts come back unsigned, and EsDevolucion carries the sign. Missing currency or
            // card IDs become 0. The company's absorbed share is the statement discount times the
            // promotion percentage over 100, rounded to CIFRAS_REDONDEO places. For example, a
            // discount of 200 at 25 percent gives 50. The share stays null unless both values
            // exist.
            return medios.Select(x => new ConsultaMediosPagoData()
            {
                IDFacturaMedioPago = x.IDFacturaMediopago,
                IDDocumento = x.IDFactura,
                IDMoneda = x.IDMoneda ?? 0,
                IDTarjetaCredito = x.IDTarjetaCredito ?? 0,
                TarjetaCredito = x.TarjetaCredito,
                Banco = x.Banco,
                PromocionFinanciera = x.PromocionFinanciera,
                EsDevolucion = x.EsDevolucion,
                TarjetaCreditoIvaPromoDevuelto = x.TarjetaCreditoIDDocDevIVAPromo != null,
                VentaSinSigno = Math.Abs(x.Monto),
                MontoDescuentoFacturaSinSigno = x.TarjetaCreditoMontoDtoFactura.HasValue ? Math.Abs(x.TarjetaCreditoMontoDtoFactura.Value) : (decimal?)null,
                MontoDescuentoEstadoCtaSinSigno = x.TarjetaCreditoMontoDtoEstadoCta.HasValue ? Math.Abs(x.TarjetaCreditoMontoDtoEstadoCta.Value) : (decimal?)null,
                MontoDescuentoEstadoCta = x.TarjetaCreditoMontoDtoEstadoCta,
                PorcentajeAbosrcionPromo = x.PorcentajeAbosrcionPromo,
                MontoAbsorcionPromoEmpresa = x.TarjetaCreditoMontoDtoEstadoCta.HasValue && x.PorcentajeAbosrcionPromo.HasValue
                    ? Math.Round(x.TarjetaCreditoMontoDtoEstadoCta.Value * (decimal)x.PorcentajeAbosrcionPromo.Value / 100m, CIFRAS_REDONDEO)
                    : (decimal?)null
            }).ToList();
        }

        /// <summary>
        /// Los cheques recibidos en pago de facturas en el periodo.
        /// </summary>
        public List<ConsultaMediosPagoData> GetChequesRecibidos(DateTime fechaDesde, DateTime fechaHasta, EntityID<Sucursal> idSucursal, EntityID<Cliente> idCliente)
        {
            // Cheques are payment rows with a ChequeNumero, under the same inclusive dates and the
            // same deleted/suspended exclusion as ConsultaMediosPago.
            var query = Context.EmptyFacturaMedioPagoSet
                .Where(x => x.ChequeNumero != null && x.Factura.FechaDocumento >= fechaDesde && x.Factura.FechaDocumento <= fechaHasta
                         && !x.Factura.Borrado && !x.Factura.Suspendida);

            if (idSucursal != null)
                query = query.Where(x => x.Factura.IDSucursal == idSucursal.ID);
            if (idCliente != null)
                query = query.Where(x => x.Factura.IDCliente == idCliente.ID);

            // Only the document, currency, unsigned amount, cheque bank and return flag are
            // filled. Other fields keep their defaults.
            return query.Select(x => new { x.IDFactura, x.IDMoneda, x.Monto, Banco = x.ChequeBanco.Nombre, EsDevolucion = x.Factura.TipoDocumento.EsDevolucion })
                .ToList()
                .Select(x => new ConsultaMediosPagoData()
                {
                    IDDocumento = x.IDFactura,
                    IDMoneda = x.IDMoneda ?? 0,
                    Banco = x.Banco,
                    EsDevolucion = x.EsDevolucion,
                    VentaSinSigno = Math.Abs(x.Monto)
                }).ToList();
        }

        #endregion

        #region Recibos

        public List<ReciboSelectionData> GetRecibosByFilter(EntityID<Recibo> reciboID, EntityID<Cliente> idCliente, EntityID<Proveedor> idProveedor,
            DateTime? desde, DateTime? hasta, EntityID<Moneda> idMoneda, EntityID<ArqueoCaja> idArqueo, bool soloConImportesPendientes,
            EntityID<Sucursal> idSucursal, string serieInterno, int? nroInterno, bool esReciboCompra)
        {
            // Deleted receipts are always excluded. esReciboCompra then keeps only supplier
            // receipts (those with a supplier) or only customer receipts (those without one).
            var query = Context.EmptyReciboSet.Where(x => !x.Borrado);

            if (esReciboCompra)
                query = query.Where(x => x.IDProveedor != null);
            else
                query = query.Where(x => x.IDProveedor == null);

            if (reciboID != null)
                query = query.Where(x => x.IDDocumento == reciboID.ID);
            if (idCliente != null)
                query = query.Where(x => x.IDCliente == idCliente.ID);
            if (idProveedor != null)
                query = query.Where(x => x.IDProveedor == idProveedor.ID);
            if (desde.HasValue)
                query = query.Where(x => x.FechaDocumento >= desde.Value);
            if (hasta.HasValue)
                query = query.Where(x => x.FechaDocumento <= hasta.Value);
            if (idMoneda != null)
                query = query.Where(x => x.IDMoneda == idMoneda.ID);
            if (idArqueo != null)
                query = query.Where(x => x.IDArqueoApertura == idArqueo.ID);
            // Any non-zero unassigned amount matches, negative ones included.
            if (soloConImportesPendientes)
                query = query.Where(x => x.MontoPendienteAsignar != 0);
            if (idSucursal != null)
                query = query.Where(x => x.IDSucursal == idSucursal.ID);
            if (!StringUtils.IsNullOrWhiteSpace(serieInterno))
                query = query.Where(x => x.SerieInterna == serieInterno);
            if (nroInterno.HasValue)
            {
                long nro = nroInterno.Value;
                query = query.Where(x => x.NumeroInterno == nro);
            }

            // Newest first, and only IDs are loaded before the selection objects are built.
            return query.OrderByDescending(x => x.FechaDocumento).Select(x => x.IDDocumento).ToList()
                .Select(x => new ReciboSelectionData() { ID = x }).ToList();
        }

        /// <summary>
        /// Borra un recibo: devuelve a los vencimientos lo que el recibo les habia pagado. La caja del POS debe estar abierta.
        /// </summary>
        public void DeleteRecibo(EntityID<Recibo> idRecibo, EntityID<POS> posID)
        {
            if (idRecibo == null)
                throw new ArgumentNullException("idRecibo");

            // The open-register check runs only when a POS is given. Without one, the receipt is
            // deleted whatever the register state.
            if (posID != null)
            {
                POS pos = Context.EmptyPOSSet.Where(x => x.IDPOS == posID.ID).FirstOrDefault();
                if (pos == null)
                    throw new EntityNotFoundException(typeof(POS), posID.ID);
                // Closed means GetAperturaCajaActual finds no current opening for this POS.
                if (GetAperturaCajaActual(pos) == null)
                    throw new BusinessException(ExceptionsMsgs.Caja_Cerrada, ExceptionType.Warning);
            }

            // The receipt's due-date payments are loaded with it because each one is reversed
            // below.
            Recibo recibo = Context.EmptyReciboSet.Include(x => x.VencimientosPagos).Where(x => x.IDDocumento == idRecibo.ID).FirstOrDefault();
            if (recibo == null)
                throw new EntityNotFoundException(typeof(Recibo), idRecibo.ID);

            // Iterates over a copied list. Payments that are not linked to a due date are skipped.
            foreach (ReciboVencimientoPago pago in recibo.VencimientosPagos.ToList())
            {
                if (!pago.IDVencimiento.HasValue)
                    continue;

                long idVencimiento = pago.IDVencimiento.Value;
                // First throws if the referenced due-date row does not exist.
                FacturaVencimiento vencimiento = Context.FacturaVencimientoSet.Where(x => x.IDFacturaVencimiento == idVencimiento).First();
                // Subtracts this receipt's payment and clears the settled date unconditionally.
                // Example: a due date with 1000 paid, 400 of it by this receipt, goes back to 600
                // paid and unsettled.
                vencimiento.MontoPago -= pago.MontoPago;
                vencimiento.FechaSaldado = null;
                Context.ApplyChanges<FacturaVencimiento>(vencimiento);
            }

            // The receipt is only flagged Borrado, which GetRecibosByFilter then excludes.
            recibo.Borrado = true;
            Context.ApplyChanges<Recibo>(recibo);
        }

        #endregion

        #region Saldos de clientes

        /// <summary>
        /// La mayor cantidad de dias de atraso entre los vencimientos impagos del cliente (0 si no tiene).
        /// </summary>
        public int GetDiasAtrasoMaximoCliente(EntityID<Cliente> idCliente)
        {
            if (idCliente == null)
                throw new ArgumentNullException("idCliente");

            DateTime hoy = DateTime.Today;
            // Finds the oldest due date that is unsettled, not fully paid, before today, and on a
            // non-deleted invoice.
            DateTime? masViejo = Context.EmptyFacturaVencimientoSet
                .Where(x => x.Factura.IDCliente == idCliente.ID && !x.Factura.Borrado && x.FechaSaldado == null
                         && x.MontoPago < x.Monto && x.FechaVencimiento < hoy)
                .OrderBy(x => x.FechaVencimiento)
                .Select(x => (DateTime?)x.FechaVencimiento)
                .FirstOrDefault();

            // Counts days from the due date's calendar day to today. A due date three days ago
            // gives 3, and nothing overdue gives 0.
            return masViejo.HasValue ? (hoy - masViejo.Value.Date).Days : 0;
        }

        /// <summary>
        /// Saldo del cliente en moneda local: (total pendiente, parte vencida).
        /// </summary>
        public Tuple<decimal, decimal> GetSaldoClienteML(EntityID<Cliente> idCliente)
        {
            if (idCliente == null)
                throw new ArgumentNullException("idCliente");

            DateTime hoy = DateTime.Today;
            // Takes unsettled due dates whose paid amount differs from the total. The pending
            // amount is the total minus the paid amount.
            var pendientes = Context.EmptyFacturaVencimientoSet
                .Where(x => x.Factura.IDCliente == idCliente.ID && !x.Factura.Borrado && x.FechaSaldado == null && x.MontoPago != x.Monto)
                .Select(x => new { Pendiente = x.Monto - x.MontoPago, x.Factura.ValorCotizacion, x.FechaVencimiento, x.Factura.TipoDocumento.EsDevolucion })
                .ToList();

            decimal total = 0, vencido = 0;
            foreach (var p in pendientes)
            {
                // Return documents subtract. Amounts convert at the invoice's rate, with a rate of
                // 0 treated as 1. Example: 100 pending at rate 40 on a return gives -4000.
                decimal importeML = (p.EsDevolucion ? -1 : 1) * p.Pendiente * (p.ValorCotizacion == 0 ? 1 : p.ValorCotizacion);
                total += importeML;
                // Overdue means strictly before today, so a due date of today counts in the total
                // but not in the overdue part.
                if (p.FechaVencimiento < hoy)
                    vencido += importeML;
            }
            return new Tuple<decimal, decimal>(total, vencido);
        }

        #endregion

        #region Ventas por articulo

        /// <summary>
        /// Unidades e importes vendidos por articulo y sucursal (o solo por articulo) en el periodo.
        /// </summary>
        public List<RptVentasPorArticulo> GetVentasPorArticulo(List<SKUEmpresaSelectionData> skusEmpresa, List<long> idsSucursales,
            DateTime? fechaDesde, DateTime? fechaHasta, bool porSucursal)
        {
            // Delegates to GetVentasPorArticuloPrivate and lets the caller choose per-branch
            // grouping.
            return GetVentasPorArticuloPrivate(skusEmpresa, idsSucursales, fechaDesde, fechaHasta, porSucursal);
        }

        /// <summary>
        /// Unidades vendidas por articulo en el periodo, todas las sucursales juntas.
        /// </summary>
        public List<RptVentasPorArticulo> GetVentasPortArticutloHistorialEnUnidades(List<SKUEmpresaSelectionData> skusEmpresa, List<long> idsSucursales,
            DateTime? fechaDesde, DateTime? fechaHasta)
        {
            // Always combines branches, but rows are still split by article and currency.
            return GetVentasPorArticuloPrivate(skusEmpresa, idsSucursales, fechaDesde, fechaHasta, false);
        }

        private List<RptVentasPorArticulo> GetVentasPorArticuloPrivate(List<SKUEmpresaSelectionData> skusEmpresa, List<long> idsSucursales,
            DateTime? fechaDesde, DateTime? fechaHasta, bool porSucursal)
        {
            // Lines of deleted or suspended invoices never count. Null or empty filters add no
            // condition.
            var query = Context.EmptyFacturaLineaSet.Where(x => !x.Factura.Borrado && !x.Factura.Suspendida);

            // An empty SKU selection filters nothing, so every article is included.
            List<long> idsSkus = skusEmpresa != null ? skusEmpresa.Select(x => x.ID).ToList() : null;
            if (idsSkus != null && idsSkus.Count > 0)
                query = query.Where(x => idsSkus.Contains(x.IDSKUEmpresa));
            if (idsSucursales != null && idsSucursales.Count > 0)
                query = query.Where(x => idsSucursales.Contains(x.Factura.IDSucursal));
            if (fechaDesde.HasValue)
                query = query.Where(x => x.Factura.FechaDocumento >= fechaDesde.Value);
            if (fechaHasta.HasValue)
                query = query.Where(x => x.Factura.FechaDocumento <= fechaHasta.Value);

            // Only the needed columns are read. Grouping and sums run in memory.
            var lineas = query.Select(x => new
            {
                x.IDSKUEmpresa,
                x.Factura.IDSucursal,
                x.Factura.IDMoneda,
                x.Cantidad,
                x.TotalLinea,
                x.Factura.ValorCotizacion,
                x.Factura.TipoDocumento.EsDevolucion
            }).ToList();

            // Branches are loaded only for per-branch grouping, limited to the requested ones when
            // any are given. Otherwise the dictionary is empty and Sucursal stays null.
            var sucursales = porSucursal
                ? (idsSucursales != null && idsSucursales.Count > 0 ? Context.EmptySucursalSet.Where(x => idsSucursales.Contains(x.IDSucursal)) : Context.EmptySucursalSet).ToList().ToDictionary(x => x.IDSucursal)
                : new Dictionary<long, Sucursal>();
            // Every currency is loaded once to look up names and symbols.
            var monedas = Context.EmptyMonedaSet.ToList().ToDictionary(x => x.IDMoneda);

            // The key is article, branch (0 when combined) and currency (0 when the invoice has
            // none). An article sold in two currencies therefore yields two rows.
            return lineas.GroupBy(x => new { x.IDSKUEmpresa, IDSucursal = porSucursal ? x.IDSucursal : 0, IDMoneda = x.IDMoneda ?? 0 })
                .Select(g =>
                {
                    Moneda moneda;
                    // A failed lookup leaves moneda or sucursal null, and the related name fields
                    // stay null.
                    monedas.TryGetValue(g.Key.IDMoneda, out moneda);
                    Sucursal sucursal;
                    sucursales.TryGetValue(g.Key.IDSucursal, out sucursal);
                    // Quantities and totals are taken as absolute values and signed by document
                    // type: selling 5 and returning 2 gives 3 units. ImporteML multiplies each
                    // line total by its invoice's rate, treating 0 as 1, so mixed rates are summed
                    // correctly.
                    return new RptVentasPorArticulo()
                    {
                        IDSkuEmpresa = g.Key.IDSKUEmpresa,
                        SKUEmpresaData = skusEmpresa != null ? skusEmpresa.FirstOrDefault(s => s.ID == g.Key.IDSKUEmpresa) : null,
                        Sucursal = sucursal,
                        MonedaID = g.Key.IDMoneda,
                        MonedaNombre = moneda != null ? moneda.Nombre : null,
                        MonedaSimbolo = moneda != null ? moneda.Simbolo : null,
                        Unidades = g.Sum(x => (x.EsDevolucion ? -1 : 1) * Math.Abs(x.Cantidad)),
                        Importe = g.Sum(x => (x.EsDevolucion ? -1 : 1) * Math.Abs(x.TotalLinea)),
                        ImporteML = g.Sum(x => (x.EsDevolucion ? -1 : 1) * Math.Abs(x.TotalLinea) * (x.ValorCotizacion == 0 ? 1 : x.ValorCotizacion))
                    };
                }).ToList();
        }

        #endregion
    }
}
