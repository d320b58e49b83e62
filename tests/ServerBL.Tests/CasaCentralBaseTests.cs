/*
 * Integration tests of the head-office ServerFacade against the MileLioEntities connection string
 * from configuration. They cover a case-insensitive price-list search by name, recovering a
 * deleted branch, finding a branch's promotion group, and removing a group's parts when the group
 * is deleted. Rows are seeded with raw INSERT … RETURNING through Insertar, and each test builds
 * its facade for company 1 through Ingresar.
 */
using System;
using System.Configuration;
using System.Linq;
using MileLio.Commons.Utils;
using MileLio.Entities;
using MileLio.Server.BL;
using Xunit;

namespace MileLio.Tests.ServerBL
{
    // Lo que la base hacía por el código de casa central: texto sin distinguir mayúsculas, sucursal borrada que se
    // recupera, y las partes de un grupo de promociones que se borran con él.
    public class CasaCentralBaseTests
    {
        private static readonly string Conexion = ConfigurationManager.ConnectionStrings["MileLioEntities"].ConnectionString;

        /// <summary>
        /// The first column of the first row is read as a long; this works both for RETURNING ids
        /// and for the sum of count(*) values in the last test.
        /// </summary>
        private static long Insertar(string sql)
        {
            using (var ctx = new MileLioEntities(Conexion))
                return ctx.ExecuteStoreQuery<long>(sql).First();
        }

        private static ServerFacade Ingresar()
        {
            return new ServerFacade("admin", "admin", new Empresa { IDEmpresa = 1 }, null, true, Conexion);
        }

        [Fact]
        public void ListaDePreciosSeEncuentraPorSuNombreEnOtraCaja()
        {
            // Ticks modulo 10^8 gives a suffix of at most eight digits, so a repeat from an
            // earlier run is unlikely.
            string nombre = "Socios" + (DateTime.Now.Ticks % 100000000);
            long temporada = Insertar("INSERT INTO dbo.temporada (nombre, codigo, usr_creacion, fecha_creacion, activo) VALUES ('Permanente', 'PER', 1, now(), true) RETURNING id_temporada");
            long lista = Insertar("INSERT INTO dbo.lista_precio (nombre, id_empresa, estado, tipo_lista, tipo_precios, tipo_redondeo, id_moneda, id_temporada, usr_creacion, fecha_creacion, borrado, active_for_replication, activa) VALUES ('"
                + nombre + "', 1, 0, 0, 0, 0, 1, " + temporada + ", 1, now(), false, false, true) RETURNING id_lista_precio");

            // Searched in lower case, so a match shows that the name comparison ignores case.
            Assert.Equal(lista, Ingresar().GetListaPrecioByNombre(nombre.ToLowerInvariant(), null).IDListaPrecio);
        }

        [Fact]
        public void SucursalBorradaSeRecupera()
        {
            long sucursal = Insertar("INSERT INTO dbo.sucursal (codigo, nombre, id_empresa, comprueba_series_y_numeraciones, borrado, usr_creacion, fecha_creacion, es_consignacion) VALUES ('9925', 'Sucursal 9925', 1, false, false, 1, now(), false) RETURNING id_sucursal");
            var facade = Ingresar();

            facade.DeleteSucursal(new EntityID<Sucursal>(sucursal));
            // The deleted branch no longer appears in GetAllEmptyObject; after recovery it appears
            // exactly once, with Borrado set to false.
            Assert.DoesNotContain(facade.GetAllEmptyObject<Sucursal>(), x => x.IDSucursal == sucursal);
            facade.RecoverSucursal(sucursal);

            Assert.False(Assert.Single(facade.GetAllEmptyObject<Sucursal>(), x => x.IDSucursal == sucursal).Borrado);
        }

        [Fact]
        public void CasaCentralLeeElGrupoDePromocionesDeLaSucursalQuePide()
        {
            long sucursal = Insertar("INSERT INTO dbo.sucursal (codigo, nombre, id_empresa, comprueba_series_y_numeraciones, borrado, usr_creacion, fecha_creacion, es_consignacion) VALUES ('9926', 'Sucursal 9926', 1, false, false, 1, now(), false) RETURNING id_sucursal");
            var facade = Ingresar();
            var laSucursal = facade.GetAllEmptyObject<Sucursal>().Single(x => x.IDSucursal == sucursal);
            var grupo = new PromocionesGrupo { Nombre = "Grupo " + sucursal, Descripcion = "Grupo 9926", VigenciaDesde = DateTime.Today, IDEmpresa = 1, UsrCreacion = 1, FechaCreacion = DateTime.Now };
            // The branch comes from the facade's listing rather than being a new object, so the
            // save links the existing row instead of inserting a new one.
            grupo.Sucursales.Add(laSucursal);
            facade.SaveGrupoPromociones(grupo);

            // The comparison relies on SaveGrupoPromociones having set grupo.IDPromocionesGrupo.
            Assert.Equal(grupo.IDPromocionesGrupo, facade.GetGrupoPromocionesSucursal(laSucursal).IDPromocionesGrupo);
        }

        [Fact]
        public void GrupoDePromocionesBorradoYLuegoSuRegla()
        {
            long promocion = Insertar("INSERT INTO dbo.promocion (nombre, habilitada, tipo, usr_creacion, fecha_creacion, id_empresa, tipo_promocion_comision) VALUES ('Regla 9925', true, 0, 1, now(), 1, 0) RETURNING id_promocion");
            var facade = Ingresar();
            var grupo = new PromocionesGrupo { Nombre = "Grupo 9925", Descripcion = "Grupo 9925", VigenciaDesde = DateTime.Today, IDEmpresa = 1, UsrCreacion = 1, FechaCreacion = DateTime.Now };
            grupo.PromocionesEnGrupo.Add(new PromocionEnGrupo { IDPromocion = promocion, Orden = 1, UsrCreacion = 1, FechaCreacion = DateTime.Now });
            grupo.Sucursales.Add(facade.GetAllEmptyObject<Sucursal>().Single(x => x.IDSucursal == 1));
            facade.SaveGrupoPromociones(grupo);

            // The group is deleted before its promotion, as the test name describes.
            facade.DeletePromocionesGrupo(new EntityID<PromocionesGrupo>(grupo.IDPromocionesGrupo));
            facade.DeletePromocion(new EntityID<Promocion>(promocion));

            // The three counts must add up to 0: no promocion_en_grupo row, no
            // promociones_grupo_sucursal row and no promocion row left.
            Assert.Equal(0, Insertar("SELECT (SELECT count(*) FROM dbo.promocion_en_grupo WHERE id_promociones_grupo = " + grupo.IDPromocionesGrupo
                + ") + (SELECT count(*) FROM dbo.promociones_grupo_sucursal WHERE id_promociones_grupo = " + grupo.IDPromocionesGrupo
                + ") + (SELECT count(*) FROM dbo.promocion WHERE id_promocion = " + promocion + ")"));
        }
    }
}
