/*
 * Queries for financial promotions and payment plans, a reflection-based template for invoice line
 * text, and a per-branch sales summary report. The promotion queries differ in how they treat
 * validity dates. The card listing keeps anything not yet ended. The filter version keeps
 * promotions whose validity overlaps a period. The branch grouping keeps only promotions active
 * now unless future ones are requested. The sales summary is aggregated by company, branch and
 * currency in the database, then merged per branch in memory after converting each currency.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using MileLio.Entities;
using MileLio.Commons.Utils;
using MileLio.Server.BL.Model.ReportsDTO;

namespace MileLio.Common.BL
{
    public partial class FacturacionCommonMgr
    {
        #region Promociones financieras y planes de pago

        /// <summary>
        /// Las promociones financieras de los planes de pago de la tarjeta. Sin las historicas, solo las vigentes hoy o a futuro.
        /// </summary>
        public List<PromocionFinanciera> GetPromocionesFinancierasTarjeta(EntityID<TarjetaCredito> tarjeta, bool incluirHistoricas)
        {
            if (tarjeta == null)
                throw new ArgumentNullException("tarjeta");

            // Only non-deleted promotions whose plan belongs to the card are included.
            var query = Context.EmptyPromocionFinancieraSet.Include(x => x.PlanPagos).Include(x => x.Banco)
                .Where(x => !x.Borrado && x.PlanPagos.IDTarjetaCredito == tarjeta.ID);

            if (!incluirHistoricas)
            {
                DateTime ahora = DateTime.Now;
                // An open-ended promotion (VigenciaHasta null) always passes. A promotion that
                // starts in the future also passes, because only the end date is checked.
                query = query.Where(x => x.VigenciaHasta == null || x.VigenciaHasta > ahora);
            }

            return query.OrderBy(x => x.Nombre).ThenBy(x => x.VigenciaDesde).ToList();
        }

        /// <summary>
        /// Las promociones financieras vigentes en algun momento del periodo dado, del banco, la tarjeta y con el nombre dados (cada filtro si no es NULL).
        /// </summary>
        public List<PromocionFinanciera> GetPromocionesFinancierasTarjetaByFilter(DateTime? fechaDesde, DateTime? fechaHasta, EntityID<Banco> banco,
            EntityID<TarjetaCredito> tarjeta, string nombre)
        {
            var query = Context.EmptyPromocionFinancieraSet.Include(x => x.PlanPagos.TarjetaCredito).Include(x => x.Banco)
                .Where(x => !x.Borrado);

            if (fechaDesde.HasValue)
            {
                DateTime desde = DateTimeUtil.GetDateFloor(fechaDesde.Value);
                // Together with the upper-bound filter, this keeps promotions whose validity
                // overlaps the period. For example, a period from the 1st to the 10th matches a
                // promotion running from the 8th to the 20th.
                query = query.Where(x => x.VigenciaHasta == null || x.VigenciaHasta >= desde);
            }
            if (fechaHasta.HasValue)
            {
                // This runs only inside HasValue, so the date passed here is never null.
                DateTime hasta = DateTimeUtil.GetDateCeilingOrMaxDate(fechaHasta);
                query = query.Where(x => x.VigenciaDesde <= hasta);
            }
            if (banco != null)
                query = query.Where(x => x.IDBanco == banco.ID);
            if (tarjeta != null)
                query = query.Where(x => x.PlanPagos.IDTarjetaCredito == tarjeta.ID);
            if (!StringUtils.IsNullOrWhiteSpace(nombre))
            {
                // The search is case-insensitive because both sides are upper-cased; the search
                // text is trimmed first.
                string n = nombre.Trim().ToUpper();
                query = query.Where(x => x.Nombre.ToUpper().Contains(n));
            }

            return query.OrderBy(x => x.Nombre).ThenBy(x => x.VigenciaDesde).ToList();
        }

        /// <summary>
        /// Los planes de pago y las promociones financieras habilitados en la sucursal, agrupados por tarjeta y banco:
        /// los planes (y las promociones sin banco) van con banco NULL. De las promociones, solo las vigentes hoy
        /// (y las que empiezan a futuro si se piden).
        /// </summary>
        public List<Tuple<TarjetaCredito, Banco, List<Object>>> GetPlanesYPromosHabilitadasSucursal(EntityID<Sucursal> idSucursal, bool incluirVigentesAFuturo = false)
        {
            if (idSucursal == null)
                throw new ArgumentNullException("idSucursal");

            long id = idSucursal.ID;
            DateTime ahora = DateTime.Now;

            var planes = Context.EmptyPlanPagosSet.Include(x => x.TarjetaCredito)
                .Where(x => !x.Borrado && x.Sucursales.Any(s => s.IDSucursal == id))
                .ToList()
                .OrderBy(x => x.Cuotas).ToList();

            // A promotion must not have ended yet, with VigenciaHasta >= now. It must also have
            // started already unless future promotions are requested.
            var promos = Context.EmptyPromocionFinancieraSet.Include(x => x.PlanPagos.TarjetaCredito).Include(x => x.Banco)
                .Where(x => !x.Borrado && x.Sucursales.Any(s => s.IDSucursal == id)
                         && (x.VigenciaHasta == null || x.VigenciaHasta >= ahora)
                         && (incluirVigentesAFuturo || x.VigenciaDesde <= ahora))
                .ToList()
                .OrderBy(x => x.Nombre).ToList();

            var result = new List<Tuple<TarjetaCredito, Banco, List<Object>>>();
            // Finds or creates the group for a card and bank, with a null bank forming its own
            // group per card. Groups are compared by ID, not by reference.
            Func<TarjetaCredito, Banco, List<Object>> grupo = (tarjeta, banco) =>
            {
                var t = result.FirstOrDefault(x => x.Item1.ID == tarjeta.ID && (banco == null ? x.Item2 == null : x.Item2 != null && x.Item2.ID == banco.ID));
                if (t == null)
                {
                    t = new Tuple<TarjetaCredito, Banco, List<Object>>(tarjeta, banco, new List<Object>());
                    result.Add(t);
                }
                return t.Item3;
            };

            // Plans always go to the card's null-bank group, which they share with that card's
            // promotions that have no bank.
            foreach (var plan in planes)
                grupo(plan.TarjetaCredito, null).Add(plan);

            foreach (var promo in promos)
                grupo(promo.PlanPagos.TarjetaCredito, promo.Banco).Add(promo);

            // Within a card, the null-bank group sorts by empty string, so it comes before groups
            // of named banks.
            return result.OrderBy(x => x.Item1.Nombre).ThenBy(x => x.Item2 == null ? "" : x.Item2.Nombre).ToList();
        }

        #endregion

        #region Medios de pago

        public List<TipoMedioPago> GetAllTiposMedioPago()
        {
            return Context.TipoMedioPagoSet.OrderBy(x => x.Nombre).ToList();
        }

        #endregion

        #region Lineas de factura

        /// <summary>
        /// Matches placeholders such as [Nombre]: a bracketed run of word characters, with group 1
        /// holding the field name.
        /// </summary>
        private static readonly Regex CampoTextoLinea = new Regex(@"\[(\w+)\]");

        /// <summary>
        /// El texto de la linea de la factura, segun el formato del parametro TXT_LIN_FACTURA: cada [Campo] se reemplaza
        /// por ese dato de la linea, de su articulo (SKU) o de su producto. Sin formato, el nombre del articulo.
        /// </summary>
        public string CreateTextoLineaFactura(FacturaLinea fl, string txtLineaFactura)
        {
            if (fl == null)
                throw new ArgumentNullException("fl");

            // When only the SKU ID is set, the SKU is loaded along with its company product.
            if (fl.SKUEmpresa == null && fl.IDSKUEmpresa != 0)
                fl.SKUEmpresa = Context.EmptySKUEmpresaSet.Include(x => x.ProductoEmpresa).Where(x => x.IDSKUEmpresa == fl.IDSKUEmpresa).FirstOrDefault();

            SKUEmpresa sku = fl.SKUEmpresa;
            // With no template, the line text is the SKU name, or ProductoPropiedades when there
            // is no SKU.
            if (StringUtils.IsNullOrWhiteSpace(txtLineaFactura))
                return sku != null ? sku.Nombre : fl.ProductoPropiedades;

            if (sku != null && sku.ProductoEmpresa == null)
                Context.LoadPropertiesIfNull(sku, x => x.ProductoEmpresa);

            // Each placeholder is resolved on the line first, then the SKU, then its product. The
            // first object with a matching property wins, even if the value is null, which gives
            // an empty string. An unknown name such as [Xyz] is left in the text as is.
            string texto = CampoTextoLinea.Replace(txtLineaFactura, m =>
            {
                string campo = m.Groups[1].Value;
                object valor;
                if (TryGetValorCampo(fl, campo, out valor)
                    || (sku != null && TryGetValorCampo(sku, campo, out valor))
                    || (sku != null && sku.ProductoEmpresa != null && TryGetValorCampo(sku.ProductoEmpresa, campo, out valor)))
                    return valor != null ? valor.ToString() : "";
                return m.Value;
            });

            return texto.Trim();
        }

        /// <summary>
        /// Looks up a public instance property by name, ignoring case, and skips indexers. It
        /// returns true even when the property's value is null.
        /// </summary>
        private static bool TryGetValorCampo(object entidad, string campo, out object valor)
        {
            valor = null;
            PropertyInfo prop = entidad.GetType().GetProperty(campo, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            if (prop == null || prop.GetIndexParameters().Length > 0)
                return false;

            valor = prop.GetValue(entidad, null);
            return true;
        }

        #endregion

        #region Reportes

        /// <summary>
        /// Resumen de ventas por empresa y sucursal en la moneda dada: unidades e importes netos de devoluciones
        /// (las devoluciones y cambios restan), de las facturas no suspendidas ni borradas del periodo.
        /// </summary>
        public List<RptResumenVentas> GetResumenVentas(DateTime fechaDesde, DateTime? fechaHasta, Moneda moneda)
        {
            if (moneda == null)
                throw new ArgumentNullException("moneda");

            DateTime desde = DateTimeUtil.GetDateFloor(fechaDesde);
            DateTime hasta = DateTimeUtil.GetDateCeilingOrMaxDate(fechaHasta);
            // Without a company, -1 disables the company filter, so all companies are summed.
            long idEmpresa = Empresa != null ? Empresa.IDEmpresa : -1;
            int positivo = (int)Signo.Positivo;

            // Lines are grouped by the invoice's company, branch and currency. Each line's sign
            // comes from its document type's cash movement type. For example, a line of 100 on an
            // invoice with a 10% discount adds 90, and if the type is not positive it subtracts
            // 90.
            var ventas = (from fl in Context.EmptyFacturaLineaSet
                          where fl.Factura.FechaDocumento >= desde && fl.Factura.FechaDocumento <= hasta
                             && (idEmpresa == -1 || fl.Factura.IDEmpresa == idEmpresa)
                             && !fl.Factura.Suspendida && !fl.Factura.Borrado
                          group fl by new
                          {
                              IDEmpresa = fl.Factura.IDEmpresa,
                              IDSucursal = fl.Factura.IDSucursal,
                              IDMoneda = fl.Factura.Moneda.IDMoneda
                          } into vta
                          select new
                          {
                              vta.Key.IDEmpresa,
                              vta.Key.IDSucursal,
                              vta.Key.IDMoneda,
                              Importe = vta.Sum(f => ((f.Factura.TipoDocumento.TipoMovimientoCaja.tSigno == positivo ? 1 : -1) * ((double)f.TotalLinea * (1 - (f.Factura.DescuentoTotalPorcentaje / 100))))),
                              Unidades = vta.Sum(f => ((f.Factura.TipoDocumento.TipoMovimientoCaja.tSigno == positivo ? 1 : -1) * f.Cantidad))
                          }).ToList();

            // All branches that appear in the results are loaded once and indexed by ID.
            var idsSucursales = ventas.Select(x => x.IDSucursal).Distinct().ToList();
            var sucursales = Context.EmptySucursalSet.Include(x => x.Empresa).Where(x => idsSucursales.Contains(x.IDSucursal)).ToList()
                .ToDictionary(x => x.IDSucursal);

            var productoMgr = new ProductoCommonMgr(Context, CallerUser, Empresa, Sucursal);
            var result = new Dictionary<long, RptResumenVentas>();
            // Rows are merged per branch. A branch that sold in several currencies has each
            // currency's amount converted into the requested one before it is added. The company
            // shown is taken from the first row for that branch.
            foreach (var v in ventas)
            {
                RptResumenVentas r;
                if (!result.TryGetValue(v.IDSucursal, out r))
                {
                    Sucursal s = sucursales[v.IDSucursal];
                    r = new RptResumenVentas
                    {
                        EmpresaID = v.IDEmpresa,
                        EmpresaNombre = s.Empresa != null ? s.Empresa.Nombre : null,
                        SucursalID = s.IDSucursal,
                        SucursalNombre = s.Nombre,
                        SucursalCodigo = s.Codigo,
                        MonedaID = moneda.ID,
                        MonedaNombre = moneda.Nombre,
                        MonedaSimbolo = moneda.Simbolo
                    };
                    result.Add(v.IDSucursal, r);
                }

                r.Importe += productoMgr.ConvertPrecio(Convert.ToDecimal(v.Importe), new EntityID<Moneda>(v.IDMoneda), moneda.GetEntityID(),
                    false, new EntityID<Sucursal>(v.IDSucursal));
                // Convert.ToInt64 rounds a fractional unit sum instead of truncating it.
                r.Unidades += Convert.ToInt64(v.Unidades);
            }

            // Results are ordered by company name, then branch name.
            return result.Values.OrderBy(x => x.EmpresaNombre).ThenBy(x => x.SucursalNombre).ToList();
        }

        #endregion
    }
}
