/*
 * Computes, recomputes and queries sales-rep commissions on invoices using date-bounded,
 * branch-bound rule groups. ReGenerateComisiones selects non-suspended invoices in a date range
 * and creates one RecalculoComision record for the run. For each invoice it looks up the effective
 * rule group and the business variables, and deletes the existing vendor commissions.
 * GenerateComisionVendedor then filters the group's rules and asks the ProcesadorReglas singleton
 * for the one that applies. The result is written back onto the invoice. Every change goes through
 * the shared Context with ApplyChanges or DeleteObject, and none of these methods saves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Brilania.PromocionesCommons;
using Brilania.PromocionesCommons.Interfaces;
using MileLio.CommisionsEngine;
using MileLio.Commons.Utils;
using MileLio.Entities;
using System.Data.Objects;
using MileLio.Commons.ClassExplorerUtils;
using System.IO;
using MileLio.ParserReglas;

namespace MileLio.Common.BL
{
    /// <summary>
    /// Business manager for commission rules; context, user, company and branch come from the base
    /// class.
    /// </summary>
    public class ComisionesCommonMgr : BLManager
    {
        public ComisionesCommonMgr(MileLioEntities context, Usuario callerUser, Empresa empresa, Sucursal sucursal) : base(context, callerUser, empresa, sucursal) { }

        #region Reglas Compiladas

        internal void CompileComsRegla(Promocion regla, Boolean chequearFuncionesValidas = true)
        {
            ParsedRule parsedRule = parser.GenerarArbol(regla.TextoCondicion);
            List<string> funcionesInexistentes = new List<string>();
            List<string> metodosNoHabilitados = new List<string>();
        }

        /// <summary>
        /// Returns null when there is no rule group or no rule applies. With forTesting, it returns
        /// an unattached PromocionAplicada holding only the commission and the matched rule.
        /// Otherwise it returns a full record tied to the invoice, which the caller must apply to
        /// the context.
        /// </summary>
        internal PromocionAplicada GenerateComisionVendedor(Factura factura, EntityID<TipoEmpleado> tipoEmpleado, PromocionesGrupo grupoReglas, List<VariableNegocio> variablesNegocio, Boolean forTesting)
        {
            if (grupoReglas == null)
                return null;

            // Candidate rules for the given employee type come first, then rules with no employee
            // type, each group ordered by descending PtajeComision.
            List<PromocionEnGrupo> comsReglas = this.GetAllEffectiveComsReglas(TipoReglaComision.Vendedor, tipoEmpleado, grupoReglas);

            PromocionEnGrupo peg = ProcesadorReglas.getInstance().GetComsReglaThatApplies(factura, comsReglas, variablesNegocio) as PromocionEnGrupo;
            if (peg != null)
            {
                if (forTesting)
                {
                    var toRet = new PromocionAplicada
                    {
                        DescuentoAplicado = (double)peg.Comision,
                        PromocionEnGrupoAux = peg
                    };
                    return toRet;
                }
                else
                {
                    // An explicit employee type wins; otherwise the matched rule's own type,
                    // possibly null, is recorded.
                    long? tipoEmpleadoID = tipoEmpleado != null ? tipoEmpleado.ID : peg.IDTipoEmpleado;
                    PromocionAplicada p = new PromocionAplicada
                    {
                        DescuentoAplicado = (double)peg.Comision,
                        FactorPuntosGenerados = 1,
                        IDPromocionesGrupo = peg.IDPromocionesGrupo,
                        PromocionesGrupo = peg.PromocionesGrupo,
                        IDPromocion = peg.IDPromocion,
                        Promocion = peg.Promocion,
                        IDTipoEmpleado = tipoEmpleadoID,
                        PtajePagaTercero = peg.PtajePagaTercero,
                        Factura = factura
                    };
                    return p;
                }
            }
            return null;
        }

        /// <summary>
        /// The percentage is applied to the VAT-inclusive total, e.g. total 1210 and
        /// comisionAAplicar 5 give 1210 * 5 / 100 = 60.5.
        /// </summary>
        internal Decimal CalculateComision(Factura factura, Decimal comisionAAplicar)
        {
            Decimal val = factura.TotalFinalIVAIncl * comisionAAplicar / new Decimal(100);
            return val;
        }

        /// <summary>
        /// Null vendor or branch means no filter on it. Returns only the newly created commission
        /// records; invoices where no rule applies get their commission reset instead.
        /// </summary>
        internal List<PromocionAplicada> ReGenerateComisiones(DateTime fechaDesde, DateTime fechaHasta, EntityID<Usuario> idUsuarioVendedor, EntityID<Sucursal> sucursal, EntityID<TipoEmpleado> nuevoTipoEmpleadoVendedor)
        {
            List<PromocionAplicada> toReturn = new List<PromocionAplicada>();

            IQueryable<Factura> query = Context.EmptyFacturaSet
                .Where(x => (x.Suspendida == false &&
                             x.FechaDocumento >= fechaDesde &&
                             x.FechaDocumento <= fechaHasta
                            ));

            if (idUsuarioVendedor != null)
                query = query.Where(x => x.IDVendedor == idUsuarioVendedor.ID);
            if (sucursal != null)
                query = query.Where(x => x.IDSucursal == sucursal.ID);

            // Only ids are fetched here so the full invoices can be loaded through
            // FacturacionCommonMgr's loading logic.
            List<long> idsFacturas = query
                .Select(x => x.IDDocumento)
                .ToList();
            // With no matching invoices, no RecalculoComision record is created.
            if (!idsFacturas.Any())
                return new List<PromocionAplicada>();

            List<Factura> facturas = new FacturacionCommonMgr(this.Context, this.CallerUser, this.Empresa, this.Sucursal).GetFacturasForFacturacion(idsFacturas);

            var newRecalculoComision = new RecalculoComision()
                {
                    IDSucursal = (sucursal != null ? sucursal.ID : (long?)null),
                    IDUsuarioVendedor = idUsuarioVendedor != null ? idUsuarioVendedor.ID : (long?)null,
                    FechaDesde = fechaDesde,
                    FechaHasta = fechaHasta,
                    IDTipoEmpleado = nuevoTipoEmpleadoVendedor != null ? (long?)nuevoTipoEmpleadoVendedor.ID : null
                };

            // One recalculation record per run; every processed invoice is linked to it below,
            // which is what CantFacturasAfectadas later counts.
            Context.ApplyChanges(newRecalculoComision);

            foreach (Factura f in facturas)
            {
                // The rule group and business variables depend on each invoice's own date and
                // branch, so they are looked up per invoice rather than once per run.
                PromocionesGrupo grupoReglas = this.GetEffectiveComsGrupoReglas(f.FechaDocumento, new EntityID<Sucursal>((long)f.IDSucursal));
                List<VariableNegocio> variablesNegocio = this.GetAllEffectiveVariablesNegocioForDate(f.FechaDocumento);

                Context.LoadPropertiesIfNull(f, x => x.PromocionesAplicadas);

                // ToList takes a snapshot before deleting, since deleting while enumerating the
                // live collection would modify it mid-iteration; only vendor-type commissions are
                // removed.
                foreach (PromocionAplicada c in f.PromocionesAplicadas.Where(x => x.Promocion.tTipoPromocionComision == (int)TipoReglaComision.Vendedor).ToList())
                {
                    Context.DeleteObject(c);
                }

                EntityID<TipoEmpleado> tipoEmpleado = nuevoTipoEmpleadoVendedor != null ? nuevoTipoEmpleadoVendedor : f.TipoEmpleadoVendedor.GetEntityID();

                PromocionAplicada promo = this.GenerateComisionVendedor(f, tipoEmpleado, grupoReglas, variablesNegocio, false);
                // No applicable rule clears the color and sets the stored commission to 0, so
                // stale values from before the recalculation are not kept.
                if (promo == null)
                {
                    f.ComisionVendedorColor = null;
                    f.ComisionVendedor = 0;
                }
                else
                {
                    toReturn.Add(promo);
                    Context.ApplyChanges(promo);

                    f.ComisionVendedorColor = promo.Promocion.Color;
                    f.ComisionVendedor = promo.DescuentoAplicado;
                }
                
                f.RecalculoComision = newRecalculoComision;
                Context.ApplyChanges(f);
            }

            return toReturn;
        }

        /// <summary>
        /// Fills the child-method structure of topNode in place, down to cantNiveles levels, and
        /// returns the same node.
        /// </summary>
        internal CallabeRuleMethod GetArbolFuncionesHijos(CallabeRuleMethod topNode, int cantNiveles)
        {
            ProcesadorReglas.getInstance().CreateChildMethodsStructure(topNode, cantNiveles);
            return topNode;
        }

        #endregion Reglas Compiladas

        #region Queries

        /// <summary>
        /// Validity is inclusive on both ends, compared on the date part only, and a null
        /// VigenciaHasta means open-ended. A null branch skips the branch filter. With several
        /// matching groups, FirstOrDefault takes one without any explicit order; it returns null
        /// when none match.
        /// </summary>
        internal PromocionesGrupo GetEffectiveComsGrupoReglas(DateTime d, EntityID<Sucursal> sucursal)
        {
            var queryGruposFiltrados = Context.EmptyPromocionesGrupoSet
               .Include(g => g.PromocionesEnGrupo.ElementAt(0).Promocion)
               .Where(g => d.Date >= g.VigenciaDesde && (d.Date <= g.VigenciaHasta || g.VigenciaHasta == null))
               .Where(g => g.tTipoPromocionComision == (int)TipoReglaComision.Vendedor);

            if (sucursal != null)
                queryGruposFiltrados = queryGruposFiltrados
                   .Where(g => g.Sucursales.Select(s => s.IDSucursal).Contains(sucursal.ID));


            PromocionesGrupo grupoReglasToProcess = queryGruposFiltrados.FirstOrDefault();
            return grupoReglasToProcess;
        }

        /// <summary>
        /// Returns an empty list when no group is effective. The sucursal argument is dereferenced,
        /// so it must not be null.
        /// </summary>
        internal List<PromocionEnGrupo> GetAllEffectiveComsReglas(DateTime d, Sucursal sucursal, TipoReglaComision tipoReglaComision, TipoEmpleado tipoEmpleado)
        {
            List<PromocionEnGrupo> reglas = new List<PromocionEnGrupo>(15);

            PromocionesGrupo grupoReglasToProcess = GetEffectiveComsGrupoReglas(d, sucursal.GetEntityID());
            if (grupoReglasToProcess == null)
                return reglas;

            foreach (PromocionEnGrupo reg in grupoReglasToProcess.PromocionesEnGrupo)
            {
                if (reg.Promocion.TipoComision == tipoReglaComision)
                {
                    // Contains guards against adding the same rule twice.
                    if (!reglas.Contains(reg))
                    {
                        reglas.Add(reg);
                    }
                }
            }
            // The conditional binds after &&, so a rule is kept when it has no employee type, when
            // no tipoEmpleado is given, or when its type matches.
            reglas = reglas.Where(can => can.IDTipoEmpleado.HasValue && tipoEmpleado != null ? can.IDTipoEmpleado == tipoEmpleado.ID : true)
                      .OrderByDescending(x => x.PtajeComision).ToList();
            return reglas;
        }

        /// <summary>
        /// grupoReglas must not be null. A null tipoEmpleado yields only the rules without an
        /// employee type.
        /// </summary>
        internal List<PromocionEnGrupo> GetAllEffectiveComsReglas(TipoReglaComision tipoReglaComision, EntityID<TipoEmpleado> tipoEmpleado, PromocionesGrupo grupoReglas)
        {
            List<PromocionEnGrupo> reglas = new List<PromocionEnGrupo>(15);

            if (tipoEmpleado != null)
                reglas.AddRange(grupoReglas.PromocionesEnGrupo.Where(can => can.Promocion.TipoComision == tipoReglaComision && can.IDTipoEmpleado == tipoEmpleado.ID));

            // Rules without an employee type are appended so they serve as fallbacks alongside
            // type-specific ones.
            IEnumerable<PromocionEnGrupo> listaASumar = grupoReglas.PromocionesEnGrupo.Where(can => can.Promocion.TipoComision == tipoReglaComision && can.IDTipoEmpleado == null && !reglas.Contains(can));
            reglas.AddRange(listaASumar);

            return reglas.OrderByDescending(x => x.PtajeComision).ToList();
        }

        /// <summary>
        /// Unlike the rule-group query, this compares the full timestamp d, not just its date. A
        /// null ValidoHasta means open-ended, and deleted variables are excluded.
        /// </summary>
        public List<VariableNegocio> GetAllEffectiveVariablesNegocioForDate(DateTime d)
        {
            var query = from v in Context.EmptyVariableNegocioSet
                        where (v.Borrado == false &&
                               (d >= v.ValidoDesde) &&
                               (d <= v.ValidoHasta || v.ValidoHasta == null)
                              )
                        select v;

            return query.ToList();
        }

        /// <summary>
        /// Names of all non-deleted business variables, regardless of validity dates.
        /// </summary>
        internal List<String> GetAllNombreVariablesDeNegocioHabilitadas()
        {
            return Context.VariableNegocioSet.Where(v => v.Borrado == false)
                .Select(v => v.Nombre)
                .ToList();
        }

        /// <summary>
        /// A null id returns every recalculation; otherwise at most the one with that id.
        /// </summary>
        internal List<RecalculoComisionSelectionData> GetRecalculoComisiones(long? idRecalculoComision)
        {
            var query = Context.EmptyRecalculoComisionSet.Select(rc => rc);

            if (idRecalculoComision != null)
                query = query.Where(x => x.IDRecalculoComision == idRecalculoComision);

            var recalculoComisionQuery = query.Select
                (rc => new RecalculoComisionSelectionData
                {
                    NombreSucursal = rc.Sucursal.Nombre,
                    NombreVendedor = rc.Usuario.NombreUsuario,
                    FechaDesde = rc.FechaDesde,
                    FechaHasta = rc.FechaHasta,
                    Puesto = rc.TipoEmpleado.Nombre,
                    IDUsuarioProceso = rc.UsrCreacion,
                    FechaCreacion = rc.FechaCreacion,
                    CantFacturasAfectadas = rc.Facturas.Count
                });

            // The projection carries only the creator's id, so names are resolved below in one
            // extra query over the distinct ids.
            var recalculos = recalculoComisionQuery.ToList();

            var idsUsuarioCreacion = recalculos.Select(x => x.IDUsuarioProceso).Distinct();
            var nombresUsuario = Context.EmptyUsuarioSet.Where(x => idsUsuarioCreacion.Contains(x.IDUsuario)).Select(x => new
            {
                IDUsuario = x.IDUsuario,
                NombreUsuario = x.NombreUsuario
            }).ToDictionary(x => x.IDUsuario);

            // The dictionary indexer requires every creator id to exist in the user set; a missing
            // id throws KeyNotFoundException.
            recalculos.ForEach(x => x.NombreUsuarioProceso = nombresUsuario[x.IDUsuarioProceso].NombreUsuario);

            return recalculos;
        }
        #endregion Queries
    }
}
