using System;
using System.Collections.Generic;
using System.Linq;

using MileLio.Commons;
using MileLio.Entities;
using MileLio.Commons.Exceptions;
using MileLio.Common.BL;
using MileLio.Commons.Utils;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Properties;

namespace MileLio.Server.BL
{
    /// <summary>
    /// These methods only stage changes through ApplyChanges or DeleteObject. None of them calls
    /// SaveChanges.
    /// </summary>
    internal class ConfiguracionMgr : ServerBLManager
    {
        #region Constructor
        internal ConfiguracionMgr(MileLioEntities context, Usuario callerUser, Empresa empresa, Sucursal sucursal)
            : base(context, callerUser, empresa, sucursal)
        { }
        #endregion

        #region MovimientosCajaType
        /// <summary>
        /// Usado para guardar los tipos de movimientos caja
        /// </summary>
        /// <param name="e"></param>
        internal void SaveTipoMovimientoCaja(TipoMovimientoCaja e)
        {
            //Si se solicita cambiar un valor readonly se debe validar
            if (e.InternoSistema || !e.IsNewEntity())
            {
                // Fields that may not change on a type owned by the system.
                var cmp = new string[] { "Codigo", "tSigno", "InternoSistema" };
                // The stored copy is read through a new empty context, so the comparison sees the
                // stored values and not the entity tracked in Context.
                var ent = new GenericCommonMgr(Common.BL.CommonFacade.CreateEmptyContext(), CallerUser, Empresa, Sucursal)
                    .GetObjectByID<TipoMovimientoCaja>(e.ID);
                // Rejected when either the incoming or the stored copy is InternoSistema and any
                // of Codigo, tSigno or InternoSistema differs. For example, clearing
                // InternoSistema on a stored system type is refused.
                if ((e.InternoSistema || (ent != null && ent.InternoSistema)) && !STEntityExtensions.CompareTwoEntitiesByGivenReadonlyPrimitiveFields(ent, e, cmp))
                    throw new BusinessException(ResourceHelper.GetExceptionMsg("tipoMovimientoCajaUpdateFail"),
                        ExceptionType.Unattended);
            }
            // A new type that is not InternoSistema is applied without any comparison.
            Context.ApplyChanges(e);
        }
        #endregion

        #region Unidades de Medida

        internal void SaveConversionUnidadList(List<ConversionUnidad> list)
        {

            // The first invalid item throws, and items before it have already been applied to
            // Context. Origin and destination are compared by Codigo here, but by IDUnidad in the
            // reverse check.
            foreach (var e in list)
            {
                //Validamos que la unidad de origen no sea igual a la de destino
                if (e.UnidadOrigen.Codigo == e.UnidadDestino.Codigo)
                {
                    var msg = ResourceHelper.GetExceptionMsg("conversionUnidadOrigenIgualDestino", e.UnidadOrigen.Nombre);
                    throw new BusinessException(msg, ExceptionType.Attended);
                }

                //Validamos si ya existe la conversion inversa, independientemente de si es nueva o está siendo actualizada
                var lstUnidadOrigenDestino = Context.ConversionUnidadSet.Where(
                    c => c.UnidadOrigen.IDUnidad == e.UnidadDestino.IDUnidad &&
                         c.UnidadDestino.IDUnidad == e.UnidadOrigen.IDUnidad);

                // Only the reverse pair (destination to origin) is looked up. The query is
                // deferred, so Any and each First run it again. Unchanged items are still
                // validated.
                if (lstUnidadOrigenDestino.Any())
                {
                    var msg = ResourceHelper.GetExceptionMsg("conversionUnidadDuplicada",
                        lstUnidadOrigenDestino.First().UnidadOrigen.Nombre,
                        lstUnidadOrigenDestino.First().UnidadDestino.Nombre);
                    throw new BusinessException(msg, ExceptionType.Attended);
                }

                // Si la conversión tiene cambios se deben aplicar
                if (e.ChangeTracker.State != ObjectState.Unchanged)
                    Context.ApplyChanges(e);

            }
        }




        #endregion

        #region Cotizaciones
        internal Commons.Interfaces.IGadget GetGadgetCotizaciones()
        {
            // Null when there is no Empresa or it has no ImplGadgetCotizaciones.
            if (Empresa != null && Empresa.ImplGadgetCotizaciones != null)
                return new GadgetCommonMgr(Context, CallerUser, Empresa, Sucursal)
                    .GetGadget(GadgetType.GadgetConfig, Empresa.ImplGadgetCotizaciones.Value, null);
            else
                return null;
        }

        #endregion

        #region GadgetContextMenu

        /// <summary>
        /// Devuelve un Gadget asociado a la configuracion de la empresa
        /// </summary>
        /// <param name="implGadget">Id del Gadget a obtener</param>
        /// <returns>Gadget o null</returns>
        internal IGadget GetGadget(long implGadget)
        {
            // Always looked up as GadgetType.GadgetConfig.
            return new GadgetCommonMgr(Context, CallerUser, Empresa, Sucursal).GetGadget(GadgetType.GadgetConfig, implGadget, null);
        }

        /// <summary>
        /// Retorna una lista de todos los Gadgets disponbiles
        /// </summary>
        /// <returns></returns>
        internal List<IGadget> GetAllAvailableGadgets()
        {
            return new GadgetCommonMgr(Context, CallerUser, Empresa, Sucursal)
                .GetAllAvailableGadgets(GadgetType.GadgetConfig, null);
        }

        #endregion

        #region Conciliacion Cupones
        internal List<IConcileableTC> GetDllsConciliacionTC()
        {
            var ret = new List<IConcileableTC>();
            //Me traigo las dll de conciliacion de cupones de tarjetas que andan dando vuelta por ahí.
            var lst = new ConfiguracionCommonMgr(Context, CallerUser, Empresa, Sucursal).GetExtensionesTypes(typeof(IConcileableTC));
            // Each type found needs a public parameterless constructor. Without one,
            // GetConstructor returns null and the Invoke call throws.
            foreach (var item in lst)
            {
                //por cada unas de las dll encontradas se genera una instancia.
                var obj = (IConcileableTC)item.GetConstructor(new Type[] { }).Invoke(null);
                ret.Add(obj);
            }
            return ret;
        }

        /// <summary>
        /// Se lee el archivo con el formato dado y lee y guarda la tarjeta indicada.
        /// </summary>
        /// <param name="tarjeta">La tarjeta a la que se la asignaran los cupones leidos</param>
        /// <param name="formato">El formato de lectura del archivo</param>
        /// <param name="dir">La direccion del archivo</param>
        /// <returns>La cantidad de registros guardados</returns>
        internal int LeerArchivosConciliacion(TarjetaCredito tarjeta, IConcileableTC formato, string dir)
        {
            int cantProc = 0;
            if (tarjeta == null) throw new ArgumentNullException("tarjeta");
            if (formato == null) throw new ArgumentNullException("formato");
            if (StringUtils.IsNullOrWhiteSpace(dir)) throw new ArgumentNullException("dir");

            // Currencies are keyed by upper-cased Codigo. ToDictionary throws if two codes differ
            // only in case.
            var monedas = Context.EmptyMonedaSet.ToDictionary(x => x.Codigo.ToUpper());
            // One timestamp is shared by every coupon of this import.
            var start = DateTime.Now;
            // Cast is lazy and throws InvalidCastException at the first item that is not a
            // CuponesConciliacion. Items already applied by then stay in Context.
            var cupones = formato.LeerConciliacion(dir).Cast<CuponesConciliacion>();
            Moneda moneda;
            foreach (var item in cupones)
            {
                moneda = null;
                // A null code is looked up as "". An unknown code throws after the earlier coupons
                // were applied.
                monedas.TryGetValue((item.MonedaCodigo ?? "").ToUpper(), out moneda);
                if (moneda == null)
                    throw new BusinessException(StringUtils.FormatString(
                        Messages.MonedaCodeNotFound, item.MonedaCodigo), ExceptionType.Attended);

                item.IDTarjetaCredito = tarjeta.ID;
                item.IDMoneda = moneda.ID;
                // The culture's short time is appended, as in "x.txt 14:05".
                // EliminarArchivoConciliacion matches this exact value, suffix included.
                item.ArchivoImportacion = item.ArchivoImportacion + " " + start.ToShortTimeString();
                Context.ApplyChanges(item);
                cantProc++;
            }
            // The number of coupons applied. It is 0 for an empty file.
            return cantProc;
        }
        #endregion

        #region Codigo de barras
        internal ConfiguracionCodBarras GetConfiguracionCodBarras(EntityID<Empresa> idEmpresa, EntityID<UnidadGestion> idUnidadGestion)
        {
            if (idEmpresa == null) throw new ArgumentNullException("idEmpresa");
            if (idUnidadGestion == null) throw new ArgumentNullException("idUnidadGestion");

            var res = Context.EmptyConfiguracionCodBarrasSet.Include(x => x.Items[0].Categoria)
            .Where(ccb => ccb.IDEmpresa == idEmpresa.ID && ccb.IDUnidadGestion == idUnidadGestion.ID)
            .FirstOrDefault();

            // Null when the company and management unit have no configuration.
            return res;
        }
        #endregion

        #region Banco - Promocion financiera

        /// <summary>
        /// Se encarga de guarda las promocioness financieras. Estas promociones antes deben ser creadas con el metodo <see cref="CreatePromocionesFinancieras"/>
        /// </summary>
        /// <param name="tarjeta">La tarjeta de credito a la que le corresponden las promociones</param>
        /// <param name="promociones">Las promociones financieras a guardar preferentemente creadas con el metodo <see cref="CreatePromocionesFinancieras"/></param>
        internal void SavePromocionesFinancieras(TarjetaCredito tarjeta, List<PromocionFinanciera> promociones)
        {
            //Ahora si se procede a guardar los planes indicados
            foreach (var item in promociones)
            {
                Context.ApplyChanges(item);
            }
        }

        /// <summary>
        /// Se encarga de construir las promociones financieras de acuerdo a los valores detallados.
        /// Se crea una promocion por cada plan de pago indicado.
        /// </summary>
        /// <param name="planes">Los planes de pago a los que se aplicara la promocion.</param>
        /// <param name="nombre">Nombre de la promocion</param>
        /// <param name="banco">El banco en el que se aplicara la promocion o null para que se aplique a todos</param>
        /// <param name="ptjeInteresAbsBanco">El porcentaje de interes absorbido por el banco</param>
        /// <param name="ptjeInteresAbsEmpresa">El porcentaje de interes a ser absorbido por la empresa</param>
        /// <param name="diasCobro">Dias de cobro del plan</param>
        /// <param name="ptjeAbsPromo">Porcentaje de absorcion de la promocion</param>
        /// <param name="descEnFactura">Descuendo aplicado directamente en la factura</param>
        /// <param name="descEstadoCuenta">Descuento aplicado en el estado de cuenta</param>
        /// <param name="diasDisponible">Dias en el que la promocion se halla disponible</param>
        /// <param name="vigenciaDesde">Vigencia de la promocion desde cuando</param>
        /// <param name="vigenciaHasta">Vigencia de la promocion hasta cuando</param>
        /// <param name="importeDesde">Importe desde el cual la promocion es disponible</param>
        /// <param name="importeHasta">Importe hasta el cual la promocion es disponible</param>
        /// <param name="topeReintegro">Tope de reintegro que se le reembolsara al cliente</param>
        /// <returns>Las promociones creadas que pueden ser guardadas luego utilizando <see cref="SavePromocionesFinancieras"/></returns>
        internal List<PromocionFinanciera> CreatePromocionesFinancieras(List<EntityID<PlanPagos>> planes, string nombre, EntityID<Banco> banco, double? ptjeInteresAbsBanco, double? ptjeInteresAbsEmpresa, int? diasCobro, double? ptjeAbsPromo, double? descEnFactura, double? descEstadoCuenta, List<DayOfWeek> diasDisponible, DateTime vigenciaDesde, DateTime? vigenciaHasta, decimal? importeDesde, decimal? importeHasta, decimal? topeReintegro)
        {
            var ret = new List<PromocionFinanciera>();

            #region Obtención de planes de pago indicados
            //OBTENGO LOS PLANES indicados.
            var planesIDs = planes.Select(x => x.ID).ToList();

            var planesContext = Context.EmptyPlanPagosSet.Where(x => planesIDs.Contains(x.IDPlanPagos));
            var planesEnt = planesContext.ToList();

            #endregion Obtención de planes de pago indicados

            //COMIENZO DE LA ACCION DEL MÉTODO

            //Se crea una promocion por cada plan indicado
            foreach (var plan in planes)
            {
                // One promotion is made per entry in planes, so duplicate IDs give duplicate
                // promotions.
                var item = new PromocionFinanciera() { IDPlanPagos = plan.ID };
                // A null banco leaves IDBanco null.
                item.IDBanco = banco != null ? banco.ID : default(long?);
                item.Nombre = nombre;
                item.DescuentoEnFactura = descEnFactura;
                item.DescuentoEstadoCuenta = descEstadoCuenta;
                item.DiasParaCobro = diasCobro;
                // diasDisponible must not be null. An empty list leaves every day false.
                item.DisponibleDomingo = diasDisponible.Contains(DayOfWeek.Sunday);
                item.DisponibleLunes = diasDisponible.Contains(DayOfWeek.Monday);
                item.DisponibleMartes = diasDisponible.Contains(DayOfWeek.Tuesday);
                item.DisponibleMiercoles = diasDisponible.Contains(DayOfWeek.Wednesday);
                item.DisponibleJueves = diasDisponible.Contains(DayOfWeek.Thursday);
                item.DisponibleViernes = diasDisponible.Contains(DayOfWeek.Friday);
                item.DisponibleSabado = diasDisponible.Contains(DayOfWeek.Saturday);
                item.PorcentajeAbosrcionPromo = ptjeAbsPromo;
                item.PorcentajeInteresAbsorcionBanco = ptjeInteresAbsBanco;
                item.PorcentajeInteresAbsorcionEmpresa = ptjeInteresAbsEmpresa;
                item.VigenciaDesde = vigenciaDesde;
                item.VigenciaHasta = vigenciaHasta;
                item.ImporteDesde = importeDesde;
                item.ImporteHasta = importeHasta;
                item.TopeReintegro = topeReintegro;
                Context.ApplyChanges(item);
                ret.Add(item);
            }
            return ret;
        }

        /// <summary>
        /// Se setea la bandera <see cref="PromocionFinanciera.IsUsed"/> indicando que aquellas promociones que están siendo pasadas 
        /// como parámetro y que estén contenidas en alguna <see cref="FacturaMedioPago"/> seran marcadas como que fueron utilizadas. 
        /// Esta funcionalidad se emplea para no permitir modificar un plan de pago que haya sido utilizado.
        /// </summary>
        /// <param name="promociones"></param>
        internal void SetIsUsedMarkToPromocionesFinancieras(IEnumerable<PromocionFinanciera> promociones)
        {
            // Each promotion must have PlanPagos loaded. promociones is enumerated more than once,
            // so pass a materialized collection, or the flags may land on objects the caller never
            // sees.
            var idsTarjetas = promociones.Select(x => x.PlanPagos.IDTarjetaCredito).Distinct().ToList();
            var promocionesUsadas = Context.EmptyFacturaMedioPagoSet.Where(fmp =>
                fmp.IDTarjetaCreditoPromocion != null &&
                idsTarjetas.Contains(fmp.TarjetaCreditoPlanPagos.IDTarjetaCredito))
                .Select(fmp => fmp.IDTarjetaCreditoPromocion).Distinct().ToList();

            // Promotions with no match keep their current IsUsed and are never reset to false.
            // Value is safe because nulls were filtered out above.
            promocionesUsadas.SelectMany(idPromo => promociones, (idPromo, promo) => new { idPromo, promo })
                .Where(d => d.idPromo.Value == d.promo.IDPromocionFinanciera).Select(d => d.promo)
                .ToList().ForEach(x => x.IsUsed = true);
        }
        #endregion Banco - Promocion financiera

        #region Variables de negocio

        /// <summary>
        /// Retorna los <see cref="VariableNegocio"/> que estan disponibles por empresa y los que estan en general disponibles
        /// </summary> 
        /// <param name="nombre"></param>
        /// <returns></returns>
        internal List<VariableNegocio> GetValoresVariablesNegocio(string nombre)
        {
            //Queremos traernos tanto los generales como los que tengan la empresa actual seteada
            var queryable = Context.EmptyVariableNegocioSet.FilterEmpresa(Empresa).Include(x => x.Empresa);
            // Names are compared upper-cased on both sides.
            var lst =
                queryable.Where(x => x.Nombre.ToUpper() == nombre.ToUpper())
                .ToList();
            return lst;
        }

        #endregion

        #region MetodosPlanPagos

        internal void SetIsUsedMarkToPlanPagos(IEnumerable<PlanPagos> planes)
        {
            var ids = planes.Select(x => x.IDPlanPagos).ToList();

            var lstMarcados = Context.EmptyPlanPagosSet.Where(p => ids.Contains(p.IDPlanPagos))
                        .Select(p => new { p.IDPlanPagos, Usada = p.FacturasMediosPago.Any() }).ToList();

            foreach (var res in lstMarcados)
            {
                // The flag is set to true or false. First always finds a plan, since the IDs come
                // from planes, but among plans sharing an ID only the first one is updated.
                planes.Where(x => x.IDPlanPagos == res.IDPlanPagos).First().IsUsed = res.Usada;
            }
        }
        #endregion

        #region MapeoCodigosSistema

        internal void SaveMapeoCodigosSistemaList(List<MapeoCodigosSistema> list)
        {
            foreach (var e in list)
            {
                // Unchanged rows are not applied.
                if (e.ChangeTracker.State != ObjectState.Unchanged)
                    Context.ApplyChanges(e);
            }
        }

        #endregion

        /// <summary>
        /// Eliminar archivo de conciliación cargado.
        /// </summary>
        /// <param name="path">Path del archivo a eliminar.</param>
        /// <returns>Cantidad de registros eliminados.</returns>
        internal int EliminarArchivoConciliacion(string path)
        {
            // Exact match against the stored ArchivoImportacion, which includes the time suffix
            // added on import.
            var lst = Context.CuponesConciliacionSet.Where(x => x.ArchivoImportacion == path).ToList();
            lst.ForEach(x => Context.DeleteObject(x));
            // The number of rows marked for deletion. Nothing is removed until the context is
            // saved.
            return lst.Count;
        }
    }

}
