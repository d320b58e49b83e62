/*
 * Finds the active promotion group for a branch, runs that group's rules against an invoice, and
 * writes the resulting discounts and special prices onto the invoice and its lines. It also lists,
 * compiles, saves and deletes promotions and groups. EjecutarPromociones first clears earlier
 * promotion results, then runs the enabled promotions in Orden through the ProcesadorReglas
 * singleton, with one shared object container. Each returned action goes to
 * EjecutarAccionPromocionEnFactura, which keeps only the largest discount per invoice and per
 * line. Deletions are refused while a promotion or group is still referenced.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using MileLio.Entities;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Utils;
using System.Data.Objects;
using MileLio.Common.BL.ParamObjects;
using Brilania.PromocionesCommons;
using MileLio.CommisionsEngine;
using Brilania.PromocionesCommons.Interfaces;
using MileLio.ParserReglas;
using RuleFunctions;

namespace MileLio.Common.BL
{
    public class PromocionesCommonMgr : BLManager
    {
        public PromocionesCommonMgr(MileLioEntities context, Usuario callerUser, Empresa empresa, Sucursal sucursal)
            : base(context, callerUser, empresa, sucursal)
        { }

        /// <summary>
        /// Returns a group of promotion type whose validity window contains the current time (an
        /// empty VigenciaHasta means open-ended) and that is linked to the branch, or null. No
        /// ordering is applied, so when several groups match, the one returned is whichever the
        /// query yields first.
        /// </summary>
        public PromocionesGrupo GetGrupoPromocionesSucursal(Sucursal sucursal) 
        {
        
            if (sucursal == null)
                throw new ArgumentNullException("sucursal");

            // Taken once so that both validity bounds are compared against the same instant of the
            // local clock.
            DateTime d = DateTime.Now;


            
            var promoGrupo = this.Context.EmptyPromocionesGrupoSet
                .Include(x => x.PromocionesEnGrupo[0].Promocion)
                .FirstOrDefault(g =>
                    g.tTipoPromocionComision == (int)TipoPromocionComision.Promocion
                    && g.VigenciaDesde <= d && ((g.VigenciaHasta >= d)
                        || g.VigenciaHasta == null)
                        && g.Sucursales.Select(s => s.IDSucursal).Contains(sucursal.ID));

            // Loads the promotions that each group entry disables, because EjecutarPromociones
            // reads PromocionesDeshabilita for every entry it runs.
            this.Context.LoadPropertiesForced(promoGrupo, x => x.PromocionesEnGrupo[0].PromocionesDeshabilita[0].Promocion);

            return promoGrupo;
        }

        /// <summary>
        /// Resets the invoice, evaluates the given promotions in order, and applies their actions.
        /// It returns the screen messages to show and the group entries that changed the invoice.
        /// </summary>
        public EjecucionPromosResult EjecutarPromociones(Factura factura, List<PromocionEnGrupo> promociones, List<MileLio.Entities.VariableNegocio> variablesNegocio)
        {
            List<string> accionesAMostrar = new List<string>();
            List<PromocionEnGrupo> promoAplicadas = new List<PromocionEnGrupo>();

            // Clearing earlier promotion-type results, setting the discount to 0 and the points
            // factor to 1 makes a rerun on the same invoice start from scratch instead of
            // stacking.
            factura.RemoveAllPromociones(TipoPromocionComision.Promocion);
            factura.DescuentoPromoReglas = 0;
            factura.FactorPuntosGeneradosPromociones = 1;

            // ToList is needed because ForEach is defined on List, not on the Lineas collection.
            factura.Lineas.ToList().ForEach(x => { x.RemoveAllPromociones(TipoPromocionComision.Promocion); x.DescuentoPromoReglas = 0; x.FactorPuntosGeneradosPromociones = 1;});

            // With null promotions, only the reset above happens and both result lists come back
            // empty.
            if (promociones != null)
            {

                // Built once and shared by every rule in this run, with DateFunctions exposed to
                // the rules under that name.
                var contenedor = ProcesadorReglas.getInstance().CreateContenedorObjetos<MileLio.Entities.VariableNegocio>(factura, variablesNegocio);
                contenedor.setProperty("DateFunctions", new DateFunctions());

                // Disabled promotions are dropped and the rest run by ascending Orden, so a lower
                // Orden can disable a higher one.
                var ordenPromos = promociones
                    .Where(x => x.Promocion.Habilitada)
                    .OrderBy(x => x.Orden);
                var promoDeshabilitadas = new List<long>();

                foreach (var promoEnGrupo in ordenPromos)
                {
                    // Skips promotions that an earlier promotion in this run has disabled.
                    if (promoDeshabilitadas.Contains(promoEnGrupo.IDPromocion))
                        continue;

                    IList<PromoAction> actions = null;
                    try
                    {
                        actions = ProcesadorReglas.getInstance().ExcecutePromo((IPromoRule)promoEnGrupo.Promocion, factura, contenedor);

                        if (actions == null)
                        {
                            // A null action list means the rule did not fire, so nothing is
                            // applied.
                            continue;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Rule failures abort the whole run. The invoice keeps the reset, plus
                        // whatever earlier promotions already applied.
                        throw new BusinessException(string.Format("Error al ejecutar la regla de promoción {0}\n{1}", promoEnGrupo.Promocion.Nombre, ex.Message), ex, ExceptionType.Error);
                    }
                    // Only a discount without a message disables other promotions; message-only or
                    // zero-discount actions do not. Example: A (Orden 1) gives a silent discount
                    // of 10 and lists B, so B (Orden 2) is skipped.
                    if (actions.Any(x => !x.ShowMessage && x.Discount != 0))
                        promoDeshabilitadas.AddRange(promoEnGrupo.PromocionesDeshabilita.Select(x => x.IDPromocion));

                    foreach (var action in actions)
                    {
                        // Receives the group entry's ID, not IDPromocion.
                        action.PromoID = promoEnGrupo.ID;
                        if (action.ShowMessage)
                            action.Message = promoEnGrupo.Promocion.MensajePantalla;

                        // The same group entry is added once per action that succeeds, so it can
                        // appear more than once.
                        if (EjecutarAccionPromocionEnFactura(action, factura, promoEnGrupo))
                        {
                            promoAplicadas.Add(promoEnGrupo);
                        }

                        // The message is collected whether or not the action changed the invoice.
                        if (action.ShowMessage && !promoEnGrupo.Promocion.MensajePantalla.IsNullOrWhiteSpace())
                        {
                            accionesAMostrar.Add(promoEnGrupo.Promocion.MensajePantalla);
                        }
                    }

                }
            }

            return new EjecucionPromosResult()
            {
                AccionesAMostrar = accionesAMostrar,
                PromocionesAplicadas = promoAplicadas,
            };
         
        }

        /// <summary>
        /// Returns true only when the action changed the invoice or a line. Exceptions thrown here
        /// are outside the rule try block, so they are not wrapped in a BusinessException.
        /// </summary>
        private bool EjecutarAccionPromocionEnFactura(PromoAction action, Factura factura, PromocionEnGrupo promocion)
        {

            switch (action.Action)
            {

                case PromoActionsEnum.DiscountOrder:

                    // Only a larger discount replaces the current one. With 5 already set, a 3
                    // returns false, while an 8 replaces the 5.
                    if (factura.DescuentoPromoReglas >= (double)action.Discount)
                        return false;

                    if (factura.DescuentoPromoReglas != 0)
                    {
                        // The previous record is found by matching its amount to the current
                        // discount, and only the first match is removed.
                        var case1PA = factura.PromocionesAplicadas.Where(x => x.DescuentoAplicado == factura.DescuentoPromoReglas).FirstOrDefault();
                        if (case1PA != null)
                            factura.PromocionesAplicadas.Remove(case1PA);
                    }

                    factura.DescuentoPromoReglas = (double)action.Discount;
                    factura.PromocionesAplicadas.Add(new PromocionAplicada
                    {
                        DescuentoAplicado = (double)action.Discount,
                        FactorPuntosGenerados = 1,
                        IDPromocion = promocion.IDPromocion,
                        IDPromocionesGrupo = promocion.IDPromocionesGrupo
                    });

                    return true;

                case PromoActionsEnum.DiscountLine:
                
                    // Line discounts need an article ID; without one, nothing is applied.
                    if (action.InvoiceArticleID != null)
                    {
                        // Only the first line with that article is affected, even if the invoice
                        // has several.
                        var fl = factura.Lineas.Where(x => x.InvoiceArticleID.Equals(action.InvoiceArticleID)).FirstOrDefault();

                        if (fl == null) // no se encuentra el artículo buscado
                            return false;

                        if (fl.DescuentoPromoReglas >= (double)action.Discount)
                            return false;

                        if (fl.DescuentoPromoReglas != 0)
                        {
                            var case2PA = fl.PromocionesAplicadas.Where(x => x.DescuentoAplicado == fl.DescuentoPromoReglas).FirstOrDefault();
                            if (case2PA != null)
                                fl.PromocionesAplicadas.Remove(case2PA);
                        }

                        fl.DescuentoPromoReglas = (double)action.Discount;
                        fl.PromocionesAplicadas.Add(new PromocionAplicada
                        {
                            DescuentoAplicado = (double)action.Discount,
                            FactorPuntosGenerados = 1,
                            IDPromocion = promocion.IDPromocion,
                            IDPromocionesGrupo = promocion.IDPromocionesGrupo
                        });

                        return true;
                    }
                    else return false;

                 // Sets the tax-inclusive unit price to action.Discount. First it removes every
                 // promotion-type record on the line, including earlier line discounts, so the
                 // last special price wins whatever its amount. DescuentoPromoReglas is left
                 // unchanged.
                 case PromoActionsEnum.SpecialPrice:
                    
                    if (action.InvoiceArticleID != null)
                    {
                        var lineaPromo = factura.Lineas.Where(x => x.InvoiceArticleID.Equals(action.InvoiceArticleID)).FirstOrDefault();

                        if (lineaPromo == null) // no se encuentra el artículo buscado
                            return false;

                        lineaPromo.RemoveAllPromociones(TipoPromocionComision.Promocion);
                        lineaPromo.PrecioUnitarioImpuestoInc = action.Discount;
                         
                        lineaPromo.PromocionesAplicadas.Add(new PromocionAplicada
                        {
                            DescuentoAplicado = (double)action.Discount,
                            FactorPuntosGenerados = 1,
                            IDPromocion = promocion.IDPromocion,
                            IDPromocionesGrupo = promocion.IDPromocionesGrupo
                        });
                        return true;
                    }
                    else return false;

                // These actions fall through to the default, so a rule that returns them aborts
                // the run with a programming-error exception.
                case PromoActionsEnum.ForbiddenPaymentMethod:
                case PromoActionsEnum.ForbiddenZReport:

                default:
                    throw new ErrorDeProgramacionException("No se definió la acción " + action.Action);
            }
        }

        /// <summary>
        /// The name must match exactly, ignoring case, and an empty or whitespace name means no
        /// name filter. The type always filters, and results are projected to lightweight selection
        /// rows.
        /// </summary>
        internal List<PromocionSelectionData> GetPromocionesByFilters(string nombre, TipoPromocionComision tipo)
        {
            var emptyNombre = nombre.IsNullOrWhiteSpace();

            var data = Context.EmptyPromocionSet
               .Where(x => (emptyNombre || x.Nombre.ToUpper() == nombre.ToUpper())
                 && x.tTipoPromocionComision == (int)tipo
                 )
               .Select(x => new PromocionSelectionData
               {
                   ID = x.IDPromocion,
                   Nombre = x.Nombre,
                   Descripcion = x.Descripcion,
                   Habilitada = x.Habilitada,
                   IDEmpresa = x.IDEmpresa,
                   Tipo = (TipoPromocionComision)x.tTipoPromocionComision,
               })
               .ToList();

            return data;
        }

        /// <summary>
        /// Only applies the group graph's changes to the context; nothing is saved here.
        /// </summary>
        public void SaveGrupoPromociones(PromocionesGrupo grupo)
        {
            this.Context.ApplyChanges(grupo);
        }


        /// <summary>
        /// Passes through to the shared rule processor. Callers can turn off the check for valid
        /// functions.
        /// </summary>
        internal ParsedRule CompilarPromocion(Promocion promo, bool chequearFuncionesValidas = true)
        {
            return ProcesadorReglas.getInstance().CompileRegla(promo, chequearFuncionesValidas);

        }

        /// <summary>
        /// Marks a promotion for deletion after guard checks; saving is left to the caller. It
        /// throws if the promotion does not exist, belongs to any group, or has ever been applied.
        /// </summary>
        public void DeletePromocion(EntityID<Promocion> idPromocion)
        {
            if (idPromocion == null)
                throw new ArgumentNullException("idPromocion");

            var promo = Context.PromocionSet.Include(x => x.PromocionesEnGrupo).Where(x=> x.IDPromocion == idPromocion.ID).FirstOrDefault();

            if (promo == null)
                throw new BusinessException(ResourceHelper.GetExceptionMsg("PromocionNotFound",idPromocion.ID), ExceptionType.Error);



            // No se permite borrar una promo que esté siendo usada
            if (promo.PromocionesEnGrupo.Any())
            {
                // Loads the group so that its name can appear in the warning for the first group
                // entry.
                Context.LoadPropertiesIfNull(promo, x => x.PromocionesEnGrupo[0].PromocionesGrupo);
                throw new BusinessException(ResourceHelper.GetExceptionMsg("PromocionUsedInGrupo", promo.PromocionesEnGrupo.First().PromocionesGrupo.Nombre), ExceptionType.Warning);
            }

            // No se permite borrar si existe alguna instancia
            if (Context.EmptyPromocionAplicadaSet.Where(x => x.IDPromocion == idPromocion.ID).Any())
                throw new BusinessException(ResourceHelper.GetExceptionMsg("PromocionAplicada_CanNotDelete"), ExceptionType.Warning);


            this.Context.DeleteObject(promo);

        }

        /// <summary>
        /// Marks a group for deletion once it has no applied-promotion records. Its member entries
        /// are not checked here.
        /// </summary>
        public void DeletePromocionesGrupo(EntityID<PromocionesGrupo> entityID)
        {
            if (entityID == null)
                throw new ArgumentNullException("entityID");

            var grupo = this.Context.EmptyPromocionesGrupoSet.Where(x => x.IDPromocionesGrupo == entityID.ID).FirstOrDefault();

            if (grupo == null)
                throw new EntityNotFoundException(typeof(PromocionesGrupo), entityID.ID);

            // No se permite borrar si existe alguna instancia
            if (Context.EmptyPromocionAplicadaSet.Where(x => x.IDPromocionesGrupo == entityID.ID).Any())
                throw new BusinessException(ResourceHelper.GetExceptionMsg("PromocionAplicada_CanNotDelete"), ExceptionType.Warning);

            this.Context.DeleteObject(grupo);
        }

        /// <summary>
        /// Uses the same applied-record check that DeletePromocion uses as its last guard.
        /// </summary>
        internal bool IsReglaPromocionUtilizada(EntityID<Promocion> regla)
        {
            return Context.EmptyPromocionAplicadaSet.Where(x => x.IDPromocion == regla.ID).Any();
        }
    }
}
