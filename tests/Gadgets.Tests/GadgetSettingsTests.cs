/*
 * Integration tests for saving gadget settings. The constructor creates one test user per process
 * and, before every test, deletes that user's gadget_usuario rows and inserts two server instances
 * of the same gadget. Each test saves through a GadgetServerFacade from GadgetSessionManager and
 * reads back through a new ServerFacade, checking that only the targeted row changed. Ejecutar
 * runs each SQL statement on its own Npgsql connection and returns the first column of the first
 * row.
 */
using System.Linq;
using MileLio.Commons.Interfaces;
using MileLio.Entities;
using MileLio.Gadgets;
using MileLio.Server.BL;
using Npgsql;
using Xunit;

namespace Gadgets.Tests
{
    /// <summary>
    /// Las settings de un gadget de la casa central se graban por la fachada que le crea el GadgetSessionManager
    /// (la misma llamada que GadgetBase.SaveGadgetSettings) y el tablero las vuelve a leer con los gadgets del usuario.
    /// </summary>
    public class GadgetSettingsTests
    {
        const string CONNECTION_STRING = "Server=localhost;Database=milelio;User ID=milelio;Password=milelio";
        const string NOMBRE_USUARIO = "gadgets.test";
        const long ID_GADGET = 9101;

        /// <summary>
        /// xUnit creates a new instance for each test, so the user and company ids are kept in
        /// static fields; the lock makes sure the one-time insert runs only once.
        /// </summary>
        static readonly object bloqueo = new object();
        static long idUsuario, idEmpresa;
        /// <summary>
        /// Instance fields, so every test gets the ids of the rows its own constructor inserted.
        /// </summary>
        long idGadgetUsuario1, idGadgetUsuario2;

        public GadgetSettingsTests()
        {
            lock (bloqueo)
            {
                // Zero means the user has not been created yet in this process.
                if (idUsuario == 0)
                {
                    // la empresa de los datos iniciales (004_Entities/db/09_datos_iniciales.sql)
                    idEmpresa = (long)Ejecutar("SELECT min(id_empresa) FROM dbo.empresa");
                    idUsuario = (long)Ejecutar("INSERT INTO dbo.usuario (nombre_usuario, tope_descuento_linea_factura, tope_descuento_total_factura, usr_creacion, fecha_creacion, borrado) " +
                                               "VALUES ('" + NOMBRE_USUARIO + "', 0, 0, 1, now(), false) RETURNING id_usuario");
                }
            }
            // Clears rows left by earlier tests, so each test starts with exactly the two
            // instances below.
            Ejecutar("DELETE FROM dbo.gadget_usuario WHERE id_usuario = " + idUsuario);
            // dos instancias del mismo gadget de servidor en el tablero del usuario
            idGadgetUsuario1 = AgregarGadgetUsuario("<Settings><Intervalo>600</Intervalo></Settings>");
            idGadgetUsuario2 = AgregarGadgetUsuario("<Settings><Intervalo>900</Intervalo></Settings>");
        }

        [Fact]
        public void SaveGadgetSettings_GrabaLasSettingsDeLaInstanciaYElTableroLasLee()
        {
            GadgetServerFacade facade = CrearFacade();
            string settings = "<Settings><Intervalo>300</Intervalo><Moneda>ARS</Moneda></Settings>";

            // Targets instance 2, which starts at 900; instance 1 must keep 600, which shows the
            // save is limited to one row.
            facade.SaveGadgetSettings(facade.Empresa, facade.CallerUser, ID_GADGET, idGadgetUsuario2, settings);

            var gadgets = new ServerFacade(idUsuario, idEmpresa, null).GetUserGadgets(GadgetType.SERVER);
            Assert.Equal(settings, gadgets.Single(g => g.IDGadgetUsuario == idGadgetUsuario2).Settings);
            Assert.Equal("<Settings><Intervalo>600</Intervalo></Settings>", gadgets.Single(g => g.IDGadgetUsuario == idGadgetUsuario1).Settings);
        }

        [Fact]
        public void SaveGadgetSettings_SinGadgetUsuario_GrabaElGadgetDelUsuarioPorSuID()
        {
            GadgetServerFacade facade = CrearFacade();
            // Deletes instance 2 so that only one server row of ID_GADGET is left, which makes the
            // Single lookup by gadget id below unambiguous.
            Ejecutar("DELETE FROM dbo.gadget_usuario WHERE id_gadget_usuario = " + idGadgetUsuario2);
            // A branch-type row of the same gadget, which must stay at 900, showing that saving
            // with −1 updates the server row only.
            long idGadgetSucursal = AgregarGadgetUsuario("<Settings><Intervalo>900</Intervalo></Settings>", GadgetType.BRANCH);
            string settings = "<Settings><Intervalo>60</Intervalo></Settings>";

            // GadgetBase pasa -1 cuando el gadget no tiene GadgetUsuario
            facade.SaveGadgetSettings(facade.Empresa, facade.CallerUser, ID_GADGET, -1, settings);

            var gadgets = new ServerFacade(idUsuario, idEmpresa, null).GetUserGadgets(GadgetType.SERVER);
            Assert.Equal(settings, gadgets.Single(g => g.ImplGadget == ID_GADGET).Settings);
            var gadgetsSucursal = new ServerFacade(idUsuario, idEmpresa, null).GetUserGadgets(GadgetType.BRANCH);
            Assert.Equal("<Settings><Intervalo>900</Intervalo></Settings>", gadgetsSucursal.Single(g => g.IDGadgetUsuario == idGadgetSucursal).Settings);
        }

        private static GadgetServerFacade CrearFacade()
        {
            var usuario = new Usuario() { IDUsuario = idUsuario };
            var empresa = new Empresa() { IDEmpresa = idEmpresa };
            // CreateServerFacade is expected to load the user and company from the database; the
            // asserts below confirm this, since only the ids were passed in.
            GadgetServerFacade facade = GadgetSessionManager.GetInstance(usuario, empresa, null, null).CreateServerFacade();
            Assert.Equal(NOMBRE_USUARIO, facade.CallerUser.NombreUsuario);
            Assert.Equal(idEmpresa, facade.Empresa.IDEmpresa);
            return facade;
        }

        private static long AgregarGadgetUsuario(string settings, GadgetType tipo = GadgetType.SERVER)
        {
            // RETURNING gives back the new id through ExecuteScalar; the enum is stored as its
            // integer value.
            return (long)Ejecutar("INSERT INTO dbo.gadget_usuario (posicion_x, posicion_y, id_usuario, impl_gadget, width, height, settings, gadget_type, pagina, usr_creacion, fecha_creacion) " +
                                  "VALUES (0, 0, " + idUsuario + ", " + ID_GADGET + ", 300, 200, '" + settings + "', " + (int)tipo + ", 1, 1, now()) RETURNING id_gadget_usuario");
        }

        /// <summary>
        /// A new connection is opened and disposed for every statement; for DELETE, ExecuteScalar
        /// has no row to return and the caller ignores the result.
        /// </summary>
        private static object Ejecutar(string sql)
        {
            using (var conn = new NpgsqlConnection(CONNECTION_STRING))
            {
                conn.Open();
                using (var cmd = new NpgsqlCommand(sql, conn))
                    return cmd.ExecuteScalar();
            }
        }
    }
}
