/*
 * Runs managers' direct SQL against PostgreSQL: document numbering per branch and database
 * reindexing. The numbering test creates a document type and a branch numerator starting at 41,
 * then asks for consecutive numbers across two branch IDs. The reindex test compares the index
 * file node and analyze times before and after ReIndex.
 */
using System;
using System.Data;
using System.Linq;
using MileLio.Common.BL;
using MileLio.Commons.Utils;
using MileLio.Entities;
using Xunit;

namespace MileLio.Tests.Database
{
    // SQL directo de los managers sobre PostgreSQL (bash .ci/db): los procedimientos de 004_Entities/db/03_procedimientos.sql
    // y el mantenimiento de la base
    public class DirectSqlTests
    {
        [Fact]
        public void TomarSiguienteNumeroDeDocumentoNumeraConsecutivoPorSucursal()
        {
            // A random even branch ID from 800000 to 999998 keeps runs apart; sucursal + 1 is odd,
            // so it can never hit another run's numerator.
            long sucursal = 800000 + new Random().Next(100000) * 2;
            using (var ctx = new MileLioEntities { CallerUser = new Usuario { IDUsuario = 1 } })
            {
                var tipo = new TipoDocumento { Nombre = "Remito interno " + sucursal, Codigo = "RI" + sucursal, Prefijo = "R" + sucursal, MueveStock = false, CantViasImprimir = 1 };
                // The type is saved first so IDTipoDocumento exists before the numerator refers to
                // it.
                ctx.ApplyChanges(tipo);
                ctx.SaveChanges();
                // With NumeroInt 41 stored, the next number asked for is 42.
                ctx.ApplyChanges(new SucursalNumeradorDoc { IDTipoDocumento = tipo.IDTipoDocumento, IDSucursal = sucursal, SerieInt = "A", NumeroInt = 41 });
                ctx.SaveChanges();

                var mgr = new DocumentoCommonMgr(ctx, ctx.CallerUser, null, null);
                Func<long, string> siguiente = s =>
                {
                    var sn = mgr.GetNextNumeroTipoDocumento(new EntityID<TipoDocumento>(tipo.IDTipoDocumento), new EntityID<Sucursal>(s));
                    return sn.Serie + sn.Numero;
                };

                Assert.Equal("A42", siguiente(sucursal));
                Assert.Equal("A43", siguiente(sucursal));
                // una sucursal sin numerador del tipo empieza en 1, con la serie del prefijo del tipo
                Assert.Equal("R" + sucursal + "1", siguiente(sucursal + 1));
                // Numbering a different branch did not touch this branch's counter, so it goes on
                // at 44.
                Assert.Equal("A44", siguiente(sucursal));
            }
        }

        [Fact]
        public void ReIndexRehaceLosIndicesYActualizaLasEstadisticas()
        {
            using (var ctx = new MileLioEntities { CallerUser = new Usuario { IDUsuario = 1 } })
            {
                // PostgreSQL gives an index a new relfilenode when it is rebuilt, so a change
                // shows talle_pkey was reindexed.
                Func<long> archivoIndice = () => Convert.ToInt64(ctx.ExecuteQuery("SELECT relfilenode FROM pg_class WHERE oid = 'dbo.talle_pkey'::regclass").Rows[0][0]);
                long antes = archivoIndice();
                // The reference time is taken from the database server, the same clock
                // last_analyze uses.
                var inicio = (DateTime)ctx.ExecuteQuery("SELECT now()::timestamp").Rows[0][0];

                new ConfiguracionCommonMgr(ctx, ctx.CallerUser, null, null).ReIndex(true);

                Assert.NotEqual(antes, archivoIndice());
                // Lists any dbo table never analyzed or analyzed before the reindex began; none
                // may remain.
                var sinAnalizar = ctx.ExecuteQuery("SELECT relname FROM pg_stat_user_tables WHERE schemaname = 'dbo' AND (last_analyze IS NULL OR last_analyze < @Inicio)",
                    new Entities.Utils.StoredProcedureParameter("@Inicio", inicio, DbType.DateTime, false));
                Assert.Equal(0, sinAnalizar.Rows.Count);
                // el contexto sigue consultando después del mantenimiento
                Assert.True(ctx.TalleSet.Count() >= 0);
            }
        }
    }
}
