/*
 * Integration tests that run the MileLioEntities context against a live database. The first two
 * tests use reflection to walk every conceptual entity set and every ObjectQuery property of the
 * context, and they collect all failures into one message instead of stopping at the first. The
 * other tests either save an object graph with ApplyChanges/SaveChanges and read it back in a
 * second context, or call store procedures and raw SQL through ExecuteStoreProcedure and
 * ExecuteQuery. Every context here is created with CallerUser set to user 1. Where rows stay in
 * shared tables, a short Guid-based prefix keeps earlier runs out of the assertions.
 */
using System;
using System.Collections;
using System.Data.Metadata.Edm;
using System.Data;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Linq;
using System.Reflection;
using MileLio.Entities;
using MileLio.Entities.Utils;
using Xunit;

namespace MileLio.Tests.Database
{
    // Base de MileLio en PostgreSQL (bash .ci/db): el contexto MileLioEntities con su modelo (EFModel.csdl|ssdl|msl)
    public class MileLioEntitiesTests
    {
        [Fact]
        public void CadaConjuntoDelModeloSeConsultaEnLaBase()
        {
            using (var ctx = new MileLioEntities { CallerUser = new Usuario { IDUsuario = 1 } })
            {
                // The CSpace container holds the conceptual entity sets, not the store tables, so
                // each set is queried through its CLR type, which exercises the mapping down to
                // the columns.
                var contenedor = ctx.MetadataWorkspace.GetEntityContainer(ctx.DefaultContainerName, DataSpace.CSpace);
                // CreateObjectSet<T> is generic, so it is found by reflection and closed once per
                // set; the one-parameter filter picks the overload that takes the set name.
                var crear = typeof(ObjectContext).GetMethods().Single(m => m.Name == "CreateObjectSet" && m.GetParameters().Length == 1);
                var conjuntos = contenedor.BaseEntitySets.OfType<EntitySet>().ToList();
                var fallas = conjuntos.Select(set =>
                {
                    try
                    {
                        // Assumes the CLR class has the entity type's name in MileLio.Entities; if
                        // none is found, GetType returns null, MakeGenericMethod throws, and the
                        // set is reported through the catch.
                        Type clr = typeof(MileLioEntities).Assembly.GetType("MileLio.Entities." + set.ElementType.Name);
                        // The call is made through reflection because T is known only at run time;
                        // the result is cast to the non-generic ObjectQuery so that Top can be
                        // found next.
                        var consulta = (ObjectQuery)crear.MakeGenericMethod(clr).Invoke(ctx, new object[] { set.Name });
                        // ObjectQuery<T>.Top takes the row count as a string plus an array of
                        // ObjectParameter; one row is enough to prove that the table and its
                        // columns exist.
                        var primera = consulta.GetType().GetMethod("Top").Invoke(consulta, new object[] { "1", new ObjectParameter[0] });
                        // Enumerating is what sends the query; without this loop, nothing reaches
                        // the database and a broken mapping would go unnoticed.
                        foreach (var x in (IEnumerable)primera) { }
                        // Null marks success; the Where below keeps only the failure texts.
                        return null;
                    }
                    catch (Exception ex) { return set.Name + ": " + (ex.InnerException ?? ex).Message; }
                }).Where(f => f != null).ToList();

                // Guards against metadata that did not load: an empty or partial container would
                // otherwise pass with zero failures.
                Assert.True(conjuntos.Count > 200);
                // The message lists every failing set on its own line as "Set: message", using the
                // inner exception when there is one.
                Assert.True(fallas.Count == 0, string.Join("\n", fallas));
            }
        }

        [Fact]
        public void CadaConjuntoDelContextoArmaSuConsultaConSusIncludeYFiltros()
        {
            // los conjuntos que expone el contexto (AdelantoSueldoSet, EmpresaSet, _SucursalSet...): sus Include y Where
            // nombran miembros del modelo; las tablas y columnas ya las consulta CadaConjuntoDelModeloSeConsultaEnLaBase
            var getters = typeof(MileLioEntities).GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => typeof(ObjectQuery).IsAssignableFrom(p.PropertyType) && p.GetIndexParameters().Length == 0).ToList();
            // las vistas del modelo se arman una vez; luego cada consulta se arma en su propio contexto, en paralelo
            using (var ctx = new MileLioEntities { CallerUser = new Usuario { IDUsuario = 1 } })
                ctx.EmptyAreaSet.ToTraceString();
            // With loadBalance set to true, the partitioner hands out properties as workers become
            // free, so slow queries do not hold up a fixed chunk.
            var fallas = System.Collections.Concurrent.Partitioner.Create(getters, true).AsParallel().Select(p =>
            {
                // Each property is read on a fresh context inside its worker, so no ObjectContext
                // is shared between threads.
                using (var ctx = new MileLioEntities { CallerUser = new Usuario { IDUsuario = 1 } })
                {
                    try
                    {
                        ((ObjectQuery)p.GetValue(ctx, null)).ToTraceString();
                        return null;
                    }
                    catch (Exception ex) { return p.Name + ": " + (ex.InnerException ?? ex).Message; }
                }
            }).Where(f => f != null).ToList();

            // Guards against a reflection filter that matches nothing, which would pass with no
            // failures.
            Assert.True(getters.Count > 500);
            // The message starts with a count such as "3 de 612", followed by one line per failing
            // property.
            Assert.True(fallas.Count == 0, fallas.Count + " de " + getters.Count + "\n" + string.Join("\n", fallas));
        }

        [Fact]
        public void FacturaConDosLineasSeGuardaYSeLeeConSusLineas()
        {
            // Declared outside both contexts so the second one, which holds nothing from the
            // first, can look the invoice up by its key.
            long id;
            using (var ctx = new MileLioEntities { CallerUser = new Usuario { IDUsuario = 1 } })
            {
                // factura suspendida (sin medios de pago todavía) de la empresa, sucursal, POS, cajero y vendedor 1
                var factura = new Factura { IDEmpresa = 1, IDSucursal = 1, IDSucursalFactura = 1, IDPOS = 1, IDTipoDocumento = 1, IDMoneda = 1, IDCajero = 1, IDVendedor = 1,
                                            Suspendida = true, FechaDocumento = DateTime.Today, SerieInterna = "T", NumeroInterno = 1 };
                factura.Lineas.Add(new FacturaLinea { IDSKUEmpresa = 10, IDUnidadVenta = 1, Cantidad = 2, PrecioUnitario = 50m, TotalLinea = 100m, TextoLinea = "Remera" });
                factura.Lineas.Add(new FacturaLinea { IDSKUEmpresa = 11, IDUnidadVenta = 1, Cantidad = 1, PrecioUnitario = 30m, TotalLinea = 30m, TextoLinea = "Gorra" });
                // ApplyChanges attaches the whole graph, the invoice and its two lines; the test
                // expects SaveChanges to set IDDocumento and copy it into each line's IDFacura.
                ctx.ApplyChanges(factura);
                ctx.SaveChanges();
                id = factura.IDDocumento;
                Assert.True(id > 0);
                Assert.All(factura.Lineas, l => Assert.Equal(id, l.IDFacura));
            }
            // A new context makes the lines come back from the database rather than from the first
            // context's tracked objects.
            using (var ctx = new MileLioEntities { CallerUser = new Usuario { IDUsuario = 1 } })
            {
                // Include("Lineas") loads the lines together with the invoice; without it, Lineas
                // could come back empty here.
                var leida = ctx.EmptyFacturaSet.Include("Lineas").Single(f => f.IDDocumento == id);
                // Sorted before comparing, because the database does not guarantee the order of
                // the rows.
                Assert.Equal(new[] { "Gorra", "Remera" }, leida.Lineas.Select(l => l.TextoLinea).OrderBy(t => t).ToArray());
                // 2 × 50 + 1 × 30 = 130.
                Assert.Equal(130m, leida.Lineas.Sum(l => l.TotalLinea));
            }
        }

        [Fact]
        public void ConsultaConFiltroOrdenYPaginado()
        {
            // Six hex characters from a new Guid keep this run's talles apart from any others in
            // the table.
            string prefijo = "P" + Guid.NewGuid().ToString("N").Substring(0, 6);
            using (var ctx = new MileLioEntities { CallerUser = new Usuario { IDUsuario = 1 } })
            {
                foreach (var codigo in new[] { "D", "B", "A", "C", "E" })
                    ctx.ApplyChanges(new Talle { Codigo = prefijo + codigo, Valor1 = codigo, Orden = 1 });
                // This talle is marked Borrado; since "X" sorts after "E", it would head a
                // descending list if the set returned it.
                ctx.ApplyChanges(new Talle { Codigo = prefijo + "X", Valor1 = "X", Orden = 1, Borrado = true });
                ctx.SaveChanges();
            }
            using (var ctx = new MileLioEntities { CallerUser = new Usuario { IDUsuario = 1 } })
            {
                // Without X, the descending order is E, D, C, B, A; Skip(1).Take(3) gives D, C, B.
                // With X included, the page would be E, D, C, so the expected value also shows
                // that TalleSet leaves out deleted rows.
                var pagina = ctx.TalleSet.Where(t => t.Codigo.StartsWith(prefijo)).OrderByDescending(t => t.Codigo).Skip(1).Take(3)
                    .Select(t => t.Codigo).ToList();
                Assert.Equal(new[] { prefijo + "D", prefijo + "C", prefijo + "B" }, pagina);
            }
        }

        [Fact]
        public void SiguienteNumeroPreimpresoDaNumerosConsecutivos()
        {
            using (var ctx = new MileLioEntities { CallerUser = new Usuario { IDUsuario = 1 } })
            {
                // The last printed number is A41, inside the range 1..1000, so the next number
                // should be A42.
                var impresora = new FormularioNumerador { Nombre = "Impresora " + Guid.NewGuid().ToString("N").Substring(0, 6), NumeroInicial = 1, NumeroFinal = 1000, UltimaSerieImpresa = "A", UltimoNumeroImpreso = 41 };
                ctx.ApplyChanges(impresora);
                ctx.SaveChanges();

                Func<Tuple<string, long>> siguiente = () =>
                {
                    // Do_Update set to true makes the procedure store the number it hands out,
                    // which is why a second call returns the following one.
                    EntityCommand cmd = ctx.ExecuteStoreProcedure("GetSiguienteNumeroPreimpreso", 30,
                        new StoredProcedureParameter("ID_Impresora", impresora.IDImpresora, DbType.Int64, false, ParameterDirection.Input),
                        new StoredProcedureParameter("Impresion_Rollo", false, DbType.Boolean, false, ParameterDirection.Input),
                        new StoredProcedureParameter("Do_Update", true, DbType.Boolean, false, ParameterDirection.Input),
                        new StoredProcedureParameter("Serie", "", DbType.String, false, ParameterDirection.Output),
                        new StoredProcedureParameter("Numero", 0L, DbType.Int64, false, ParameterDirection.Output));
                    // The output parameters are read from the returned command after it has run;
                    // Serie comes back as a string and Numero as a long.
                    return Tuple.Create((string)cmd.Parameters["Serie"].Value, (long)cmd.Parameters["Numero"].Value);
                };

                Assert.Equal(Tuple.Create("A", 42L), siguiente());
                // 43 only comes back if the first call's update was saved.
                Assert.Equal(Tuple.Create("A", 43L), siguiente());
            }
        }

        [Fact]
        public void PropiedadesDeSucursalPorSqlDirecto()
        {
            using (var ctx = new MileLioEntities { CallerUser = new Usuario { IDUsuario = 1 } })
            {
                // The same property is saved for sucursal 77 twice, with null and with 2 as the
                // last argument; reading with null still gives COM3, so the two are kept as
                // separate rows.
                ctx.SavePropiedadSucursal("ImpresoraTickets", "COM3", 77, null);
                ctx.SavePropiedadSucursal("ImpresoraTickets", "COM4", 77, 2);
                Assert.Equal("COM3", ctx.GetPropiedadSucursal("ImpresoraTickets", 77, null, false));

                // Both values are stored under the same ID_SUCURSAL, so the query returns both
                // rows, ordered by Valor.
                var tabla = ctx.ExecuteQuery("SELECT Valor FROM Propiedades_Sucursal WHERE ID_SUCURSAL = @Sucursal ORDER BY Valor",
                    new StoredProcedureParameter("@Sucursal", 77L, DbType.Int64, false));
                Assert.Equal(new object[] { "COM3", "COM4" }, tabla.Rows.Cast<DataRow>().Select(r => r[0]).ToArray());

                // Removes every property of sucursal 77, including both rows saved above.
                ctx.DeleteAllPropiedadesSucursal(77);
                Assert.Null(ctx.GetPropiedadSucursal("ImpresoraTickets", 77, null, false));
                // Checks the table directly, in addition to GetPropiedadSucursal, so a row that is
                // left behind would be caught even if the getter filtered it out.
                Assert.Equal(0, ctx.ExecuteQuery("SELECT Valor FROM Propiedades_Sucursal WHERE ID_SUCURSAL = 77").Rows.Count);
            }
        }

        [Fact]
        public void PrepararParaImprimirNumeraUnFormularioPorHojaYVia()
        {
            using (var ctx = new MileLioEntities { CallerUser = new Usuario { IDUsuario = 1 } })
            {
                // 25 líneas en formularios de 10 líneas = 3 hojas, en 2 vías
                string prefijo = "R" + Guid.NewGuid().ToString("N").Substring(0, 6);
                // CantLineasFormulario 10 and CantViasImprimir 2 set how many sheets and how many
                // copies PrepareForPrint creates.
                var tipo = new TipoDocumento { Nombre = "Remito preimpreso " + prefijo, Codigo = prefijo, Prefijo = prefijo, MueveStock = false, CantLineasFormulario = 10, CantViasImprimir = 2 };
                // The last printed number is B499 and NumeroFinal is 500, so only one number is
                // left in serie B.
                var impresora = new FormularioNumerador { Nombre = "Matricial " + prefijo, NumeroInicial = 1, NumeroFinal = 500, UltimaSerieImpresa = "B", UltimoNumeroImpreso = 499 };
                ctx.ApplyChanges(tipo);
                ctx.ApplyChanges(impresora);
                // Saved first so that tipo.IDTipoDocumento has a value before the document refers
                // to it.
                ctx.SaveChanges();
                var documento = new Documento { IDEmpresa = 1, IDSucursal = 1, IDTipoDocumento = tipo.IDTipoDocumento, FechaDocumento = DateTime.Today, SerieInterna = "R", NumeroInterno = 7 };
                ctx.ApplyChanges(documento);
                ctx.SaveChanges();

                // Cant_Lineas_Doc 25 with 10 lines per form gives ceil(25/10) = 3 sheets; each
                // sheet takes one number, shared by its 2 copies.
                ctx.ExecuteStoreProcedure("PrepareForPrint", 30,
                    new StoredProcedureParameter("ID_Documento", documento.IDDocumento, DbType.Int64, false),
                    new StoredProcedureParameter("ID_POS", 3L, DbType.Int64, false),
                    new StoredProcedureParameter("Fecha_Impresion", DateTime.Now, DbType.DateTime, false),
                    new StoredProcedureParameter("Fecha_Documento", DateTime.Today, DbType.DateTime, false),
                    new StoredProcedureParameter("ID_Impresora", impresora.IDImpresora, DbType.Int64, false),
                    new StoredProcedureParameter("ID_Usuario_Creacion", 1L, DbType.Int64, false),
                    new StoredProcedureParameter("Fecha_Creacion", DateTime.Now, DbType.DateTime, false),
                    new StoredProcedureParameter("Cant_Lineas_Doc", 25, DbType.Int32, false));

                // Each row is formatted as "sheet/copy:serie+number", for example 1/2:B500.
                var formularios = ctx.ExecuteQuery("SELECT nro_hoja, nro_via, serie_pre_imp, numero_pre_imp FROM documento_formulario WHERE id_documento = " + documento.IDDocumento + " ORDER BY nro_hoja, nro_via")
                    .Rows.Cast<DataRow>().Select(r => r[0] + "/" + r[1] + ":" + r[2] + r[3]).ToArray();
                // la hoja 1 cierra el rango de la serie B; las siguientes pasan a la serie C
                Assert.Equal(new[] { "1/1:B500", "1/2:B500", "2/1:C1", "2/2:C1", "3/1:C2", "3/2:C2" }, formularios);
            }
        }
    }
}
