/*
 * Signs in, as a console demo, to the head-office facade (ServerFacade) and to the facade for
 * branch 1 and POS 1 (BranchFacade). Each side is tried first with a wrong password and then with
 * the given one, and the run prints who signed in and the branches or POS it finds. The user and
 * password come from the first two arguments, with fixed defaults when they are missing. The
 * connection string is stored in CommonFacade.ConnectionString before either facade is built.
 * Every attempt goes through Ingresar, so a failure on one side does not stop the other.
 */
using System;
using System.Configuration;
using System.Linq;
using MileLio.Branch.BL;
using MileLio.Common.BL;
using MileLio.Commons.Utils;
using MileLio.Entities;
using MileLio.Server.BL;

namespace MileLio.Ejemplo
{
    /// <summary>
    /// Abre las fachadas de MileLio como lo hacen sus programas de escritorio: el Manager de la casa central
    /// (ServerFacade) y el POS de una sucursal (BranchFacade), sobre la base con los datos iniciales
    /// (004_Entities/db/09_datos_iniciales.sql). Uso: MileLio.Ejemplo.exe [usuario] [clave]
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            string usuario = args.Length > 0 ? args[0] : "admin";
            string clave = args.Length > 1 ? args[1] : "admin";
            // A missing MileLioEntities entry makes the indexer return null, so reading
            // ConnectionString throws here before any facade is tried.
            string conexion = ConfigurationManager.ConnectionStrings["MileLioEntities"].ConnectionString;

            // Las fachadas trabajan sobre CommonFacade.ConnectionString (ServerFacade la recibe en su constructor; BranchFacade
            // la toma de ahí o, si no hay, de la conexión MileLioEntities de la configuración).
            CommonFacade.ConnectionString = conexion;
            var sucursal = new EntityID<Sucursal>(1);
            var pos = new EntityID<POS>(1);

            ServerFacade server = null;
            // When the head office cannot start, no sign-in is tried and server stays null, which
            // counts toward exit code 1.
            if (!ServerFacade.CanStartUpApp())
                Console.WriteLine("Casa central: el Manager no está habilitado (PROPIEDAD_SUCURSAL_APP_MANAGER_HABILITADA)");
            else
            {
                Console.WriteLine("Casa central: ingreso de '{0}' con una clave equivocada", usuario);
                // The suffix makes the password differ from the given one. The result is
                // discarded, because this call only shows how a rejection is printed.
                Ingresar(() => new ServerFacade(usuario, clave + "-otra", new Empresa { IDEmpresa = 1 }, null, false, conexion));

                Console.WriteLine("Casa central: ingreso de '{0}' a la empresa 1", usuario);
                server = Ingresar(() => new ServerFacade(usuario, clave, new Empresa { IDEmpresa = 1 }, null, true, conexion));
                if (server != null)
                {
                    Console.WriteLine("  usuario {0} ({1} {2}), empresa {3}, grupo comercial {4}", server.CallerUser.NombreUsuario,
                        server.CallerUser.Empleado.Nombre, server.CallerUser.Empleado.Apellido, server.Empresa.Nombre, server.GrupoComercial.Nombre);
                    Console.WriteLine("  sucursales:");
                    // Sorting by Codigo keeps the printed list in a stable order.
                    foreach (var s in server.GetAllEmptyObject<Sucursal>().OrderBy(s => s.Codigo))
                        Console.WriteLine("    {0} {1} (empresa {2})", s.Codigo, s.Nombre, s.IDEmpresa);
                }
            }

            BranchFacade branch = null;
            if (!BranchFacade.CanStartUpApp(sucursal, pos))
                Console.WriteLine("Sucursal 1, POS 1: el POS no está habilitado (PROPIEDAD_SUCURSAL_APP_SALES_HABILITADA)");
            else
            {
                Console.WriteLine("Sucursal 1, POS 1: ingreso de '{0}' con una clave equivocada", usuario);
                Ingresar(() => new BranchFacade(usuario, clave + "-otra", sucursal, pos));

                Console.WriteLine("Sucursal 1, POS 1: ingreso de '{0}'", usuario);
                branch = Ingresar(() => new BranchFacade(usuario, clave, sucursal, pos));
                if (branch != null)
                {
                    Console.WriteLine("  usuario {0}, empresa {1}, sucursal {2}, POS {3} ({4})", branch.CallerUser.NombreUsuario,
                        branch.Empresa.Nombre, branch.Sucursal.Nombre, branch.Pos.Numero, branch.Pos.Descripcion);
                    Console.WriteLine("  POS de la sucursal:");
                    // Only the POS whose IDSucursal matches the signed-in branch are listed,
                    // ordered by Numero.
                    foreach (var p in branch.GetAllEmptyObject<POS>().Where(p => p.IDSucursal == branch.Sucursal.IDSucursal).OrderBy(p => p.Numero))
                        Console.WriteLine("    {0} {1}", p.Numero, p.Descripcion);
                }
            }

            // Exit code 0 means at least one sign-in with the given password opened a facade. Exit
            // code 1 means both were rejected or not enabled.
            return server != null || branch != null ? 0 : 1;
        }

        /// <summary>
        /// Runs the factory and prints the facade type on success. Any exception thrown while
        /// building is caught, its type and message are printed, and null is returned. The class
        /// constraint is what allows that null result.
        /// </summary>
        private static T Ingresar<T>(Func<T> abrir) where T : class
        {
            try
            {
                T fachada = abrir();
                Console.WriteLine("  ingresó: {0}", typeof(T).Name);
                return fachada;
            }
            catch (Exception ex)
            {
                Console.WriteLine("  rechazado ({0}): {1}", ex.GetType().Name, ex.Message);
                return null;
            }
        }
    }
}
