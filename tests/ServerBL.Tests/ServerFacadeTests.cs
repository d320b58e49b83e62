/*
 * Two tests of login and invoice-text logic. One stores a user with an employee and checks that
 * building a ServerFacade with the wrong password fails with the invalid-user business error,
 * while the right password still validates. The other fills an invoice line text template from
 * line, SKU and product fields without touching the database.
 */
using System;
using System.Configuration;
using MileLio.Common.BL;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Properties;
using MileLio.Entities;
using MileLio.Server.BL;
using Xunit;

namespace MileLio.Tests.ServerBL
{
    public class ServerFacadeTests
    {
        // Login de casa central sobre la base de MileLio (bash .ci/db): la clave equivocada no entra.
        [Fact]
        public void LoginConClaveEquivocadaSeRechaza()
        {
            string conexion = ConfigurationManager.ConnectionStrings["MileLioEntities"].ConnectionString;
            // A random 12-hex-character suffix keeps the user name and employee document unique
            // per run.
            string nombre = "login-" + Guid.NewGuid().ToString("N").Substring(0, 12);
            var usuario = new Usuario
            {
                NombreUsuario = nombre, Password = "secreta", FechaCreacion = DateTime.Now, UsrCreacion = 1,
                Empleado = new Empleado
                {
                    Nombre = "Prueba", Apellido = "Login", DocumentoIdentidad = nombre, IDTipoDocIdentidad = 1, IDEmpresa = 1,
                    NumeroEmpleado = DateTime.Now.Ticks % 1000000000, EmpleadoHabilitado = true, IDTipoEmpleado = 1, FechaCreacion = DateTime.Now, UsrCreacion = 1
                }
            };
            using (var ctx = new MileLioEntities(conexion))
            {
                // The context gets a caller user before ApplyChanges and SaveChanges persist the
                // new user together with its employee.
                ctx.CallerUser = new Usuario { IDUsuario = 1 };
                ctx.ApplyChanges(usuario);
                ctx.SaveChanges();
            }
            try
            {
                // ThrowsAny accepts any exception type, so the exact type and message are checked
                // separately below.
                var ex = Assert.ThrowsAny<Exception>(() => new ServerFacade(nombre, "otra", null, null, false, conexion));

                Assert.IsType<BusinessException>(ex);
                Assert.Equal(Messages.Facade_UsuarioInvalido, ex.Message);
                using (var ctx = new MileLioEntities(conexion))
                    Assert.Equal(usuario.ID, new LoginCommonMgr().ValidateUser(nombre, "secreta", ctx).ID);
            }
            finally
            {
                using (var ctx = new MileLioEntities(conexion))
                {
                    ctx.ExecuteStoreCommand("DELETE FROM dbo.usuario WHERE id_usuario = {0}", usuario.ID);
                    // Removes rows keyed by the employee's id, in order: empleado, then
                    // cliente_retail, then cliente.
                    foreach (string tabla in new[] { "empleado", "cliente_retail", "cliente" })
                        ctx.ExecuteStoreCommand("DELETE FROM dbo." + tabla + " WHERE id_cliente = {0}", usuario.Empleado.ID);
                }
            }
        }

        // Texto de la linea de factura segun el parametro TXT_LIN_FACTURA: [Campo] de la linea, del SKU o del producto.
        [Fact]
        public void TextoLineaFacturaReemplazaLosCamposDelFormato()
        {
            var sku = new SKUEmpresa { ProductoEmpresa = new ProductoEmpresa { NotaCliente = "Lavar en frio" } };
            var linea = new FacturaLinea { ProductoPropiedades = "ROJO-M", Cantidad = 2, SKUEmpresa = sku };
            var mgr = new FacturacionCommonMgr(null, new Usuario(), null, null);

            // [ProductoPropiedades] and [Cantidad] come from the line, and [notacliente] in lower
            // case resolves to the product's NotaCliente. The unknown [NoExiste] is left as
            // written, and Cantidad 2 prints as "2".
            string texto = mgr.CreateTextoLineaFactura(linea, "[ProductoPropiedades] x[Cantidad] [notacliente] [NoExiste]");

            Assert.Equal("ROJO-M x2 Lavar en frio [NoExiste]", texto);
        }
    }
}
