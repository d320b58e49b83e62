/*
 * Integration tests that open the server and branch facades through their constructors against the
 * seeded database, checking which users get in and what each facade loads. The server tests use
 * the connection string from the MileLioEntities configuration entry. The login test counts LOGIN
 * rows in dbo.audit_log before and after building the facade, so it relies on the constructor
 * writing an audit row.
 */
using System;
using System.Configuration;
using System.Linq;
using MileLio.Branch.BL;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Properties;
using MileLio.Commons.Utils;
using MileLio.Entities;
using MileLio.Server.BL;
using Xunit;

namespace MileLio.Tests.Start
{
    // Ingreso a las fachadas por sus constructores, sobre la base con los datos iniciales (bash .ci/db:
    // 004_Entities/db/09_datos_iniciales.sql): "admin" es Administrador del grupo comercial, "vendedor" es Vendedor de la sucursal 1.
    // La clave equivocada en ServerFacade ya la prueba tests/ServerBL.Tests (ServerFacadeTests).
    public class IngresoFachadasTests
    {
        /// <summary>
        /// Shared by the server facade and the audit count; if the entry is missing, the indexer
        /// returns null and every test in the class fails with a type initialization error.
        /// </summary>
        private static readonly string Conexion = ConfigurationManager.ConnectionStrings["MileLioEntities"].ConnectionString;

        [Fact]
        public void CasaCentralConClaveCorrectaAbreLaEmpresaYRegistraElIngreso()
        {
            // Taken before the login so the last assertion can require the count to grow; any
            // increase passes, not only an increase of exactly one.
            long ingresos = IngresosRegistrados();

            var server = new ServerFacade("admin", "admin", new Empresa { IDEmpresa = 1 }, null, true, Conexion);

            Assert.Equal("admin", server.CallerUser.NombreUsuario);
            Assert.Equal("MileLio S.A.", server.Empresa.Nombre);
            Assert.Equal(1, server.GrupoComercial.IDGrupoComercial);
            Assert.Contains(server.GetAllEmptyObject<Sucursal>(), s => s.Codigo == "CEN");
            Assert.True(IngresosRegistrados() > ingresos);
        }

        [Fact]
        public void CasaCentralRechazaAlUsuarioSinPermisoDeManager()
        {
            // ThrowsAny also accepts derived exception types, so the exact type is checked on its
            // own below.
            var ex = Assert.ThrowsAny<Exception>(() => new ServerFacade("vendedor", "vendedor", new Empresa { IDEmpresa = 1 }, null, false, Conexion));

            Assert.IsType<BusinessException>(ex);
            Assert.Equal(string.Format(Messages.Facade_NoPermiso_EntrarEmpresa, "MileLio S.A."), ex.Message);
        }

        [Fact]
        public void SucursalConClaveCorrectaAbreElPOS()
        {
            // Unlike ServerFacade, this constructor takes no connection string; the sucursal and
            // the POS are passed as id wrappers, both with value 1.
            var branch = new BranchFacade("vendedor", "vendedor", new EntityID<Sucursal>(1), new EntityID<POS>(1), false);

            Assert.Equal("vendedor", branch.CallerUser.NombreUsuario);
            Assert.Equal("Centro", branch.Sucursal.Nombre);
            Assert.Equal(1, branch.Pos.Numero);
            Assert.Equal("MileLio S.A.", branch.Empresa.Nombre);
        }

        [Fact]
        public void SucursalRechazaLaClaveEquivocada()
        {
            var ex = Assert.ThrowsAny<Exception>(() => new BranchFacade("vendedor", "otra", new EntityID<Sucursal>(1), new EntityID<POS>(1), false));

            Assert.IsType<BusinessException>(ex);
            Assert.Equal(Messages.Facade_UsuarioInvalido, ex.Message);
        }

        /// <summary>
        /// Reads one scalar with a store query on a fresh context, which is disposed as soon as the
        /// value is read.
        /// </summary>
        private static long IngresosRegistrados()
        {
            using (var ctx = new MileLioEntities(Conexion))
                return ctx.ExecuteStoreQuery<long>("SELECT count(*) FROM dbo.audit_log WHERE tipo = 'LOGIN'").Single();
        }
    }
}
