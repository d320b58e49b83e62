/*
 * Integration tests for electronic invoice signing against a local PostgreSQL database and the
 * external signer executable. xUnit builds a new instance for each test, so the constructor wipes
 * the invoice and CAE rows for company 77 and seeds one CAE range. Tests build tickets with
 * Ticket, configure EFactura with Parametros and read stored states back with GetEstadoFactura.
 * Signing is keyed by the ticket's Referencia. Repeating a signed one returns the stored result,
 * and a failed attempt leaves a state that a later call acts on.
 */
using System;
using System.Collections.Generic;
using System.IO;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Properties;
using MileLio.Commons.Utils;
using MileLio.Entities;
using Npgsql;
using Xunit;
using ZaltaRio;

namespace ZaltaRio.Tests
{
    /// <summary>
    /// Firma de CFE contra la base de Facturación Electrónica (PostgreSQL de este equipo) y el firmador (awingenerarcfe.exe)
    /// </summary>
    public class EFacturaTests
    {
        const int ID_EMPRESA_FE = 77;
        const string CONNECTION_STRING = "Server=localhost;Database=milelio;User ID=milelio;Password=milelio";

        public EFacturaTests()
        {
            // Detail, discount, item-code and reference rows go before the invoice rows, and the
            // CAE ranges go last, so each test starts with no invoices for this company.
            Ejecutar("DELETE FROM FEDetalleDetSubDescuentos WHERE EmpresaId=@e; DELETE FROM FEDetalleDETCodItems WHERE EmpresaId=@e; " +
                     "DELETE FROM FEDetalle WHERE EmpresaId=@e; DELETE FROM FEReferencia WHERE EmpresaId=@e; DELETE FROM FEFactura WHERE EmpresaId=@e; " +
                     "DELETE FROM CAES WHERE EmpresaId=@e");
            // One range: CFE type 101, series A, numbers 1 to 100; a test that needs another type
            // adds its own range.
            AgregarCAE("101", "A", 1, 100);
        }

        [Fact]
        public void FirmarFactura_FirmaElTicketConSerieYNumeroDelCAE()
        {
            var efactura = new EFactura("217788990011", Parametros());

            // A total of 122 at 22% tax gives TotalImpuestos 122 - 122/1.22 = 22.00 in Ticket.
            var retorno = efactura.FirmarFactura(Ticket(5001, 122m));
            var conDescuento = Ticket(5002, 61m);
            conDescuento.Lineas[0].Descuento = 10;
            conDescuento.Lineas[0].PrecioUnitarioImpuestoInc = 67.78m;
            // The second ticket, with a discount on its only line, must take the next number, 2,
            // from the same range.
            var segundo = efactura.FirmarFactura(conDescuento);

            Assert.Equal("A", retorno.Serie);
            Assert.Equal("1", retorno.Numero);
            Assert.Equal("2", segundo.Numero);
            Assert.Equal(101, retorno.TipoCFE);
            Assert.Equal(EstadoCFE.PendienteDeFirma, retorno.Estado);
            Assert.Equal(1, retorno.Inicio_CAE);
            Assert.Equal(100, retorno.Fin_CAE);
            // Built by AgregarCAE as '9011' + '1' (first character of '101') + '000001'.
            Assert.Equal(90111000001L, retorno.NumeroAutorizacionCAE);
            Assert.False(string.IsNullOrWhiteSpace(retorno.CodSeguridad));
            Assert.NotEqual(retorno.CodSeguridad, segundo.CodSeguridad);
            // The checked prefix holds the registration number, CFE type 101, series A, number 1
            // and the total 122.00; whatever follows is not checked.
            Assert.StartsWith("https://www.efactura.dgi.gub.uy/consultaQR/cfe?217788990011,101,A,1,122.00,", retorno.URL_QR);
            Assert.Contains("<NomItem>REMERA ALGODON</NomItem>", retorno.XML_GENERADO);

            // ya firmada: devuelve la misma firma sin volver a grabarla
            var otraVez = efactura.FirmarFactura(Ticket(5001, 122m));
            // The match is by Referencia 5001 and not by object, because Ticket built a new
            // instance.
            Assert.Equal(retorno.CodSeguridad, otraVez.CodSeguridad);
            Assert.Equal("1", otraVez.Numero);
        }

        [Fact]
        public void FirmarFactura_TipoDocumentoEnModoCFE_QuedaFirmada()
        {
            var efactura = new EFactura("217788990011", Parametros());
            var factura = Ticket(5401, 122m);
            // In CFE mode the stored state after signing is Firmado, while the VentaInterna ticket
            // in the first test comes back PendienteDeFirma.
            factura.TipoDocumentoModo = ModoTipoDocumento.CFE;

            var retorno = efactura.FirmarFactura(factura);

            Assert.Equal(101, retorno.TipoCFE);
            Assert.Equal(EstadoCFE.Firmado, efactura.GetEstadoFactura(5401));
        }

        [Fact]
        public void FirmarFactura_SinLineas_DevuelveElRechazoDelFirmador()
        {
            var efactura = new EFactura("217788990011", Parametros());
            var factura = Ticket(5101, 0m);
            // Totals and the cash payment stay in place; the rejection message checked below names
            // the missing detail lines.
            factura.Lineas.Clear();

            var ex = Assert.Throws<BusinessException>(() => efactura.FirmarFactura(factura));

            Assert.Equal(ExceptionType.ERROR_FACTURACION_ELECTRONICA, ex.ExceptionType);
            Assert.Contains("El CFE no tiene líneas de detalle", ex.Message);
            // The failed attempt is still recorded, with state ErrorComunicacion.
            Assert.Equal(EstadoCFE.ErrorComunicacion, efactura.GetEstadoFactura(5101));
        }

        [Fact]
        public void FirmarFactura_ContingenciaRechazada_SeBorraYSeFirmaDeNuevo()
        {
            var efactura = new EFactura("217788990011", Parametros());
            var factura = Ticket(5201, 122m);
            // This mode is signed as CFE type 201, for which the constructor seeded no range, so
            // the first call fails.
            factura.TipoDocumentoModo = ModoTipoDocumento.ContingenciaInterna;

            var ex = Assert.Throws<BusinessException>(() => efactura.FirmarFactura(factura));
            Assert.Contains("No hay un CAE vigente", ex.Message);
            Assert.Equal(EstadoCFE.ErrorComunicacion, efactura.GetEstadoFactura(5201));

            // el CFE de contingencia con error se borra de la base de Facturación Electrónica al reintentar
            Assert.Throws<BusinessException>(() => efactura.FirmarFactura(factura));
            // The retry still throws, since no type 201 range exists yet, and the errored record
            // is no longer found.
            Assert.Null(efactura.GetEstadoFactura(5201));

            // Series B, numbers 1 to 50, authorization number 90112000001; the next call then
            // signs with number 1.
            AgregarCAE("201", "B", 1, 50);
            var retorno = efactura.FirmarFactura(factura);
            Assert.Equal(201, retorno.TipoCFE);
            Assert.Equal("B", retorno.Serie);
            Assert.Equal("1", retorno.Numero);
        }

        [Fact]
        public void FirmarFactura_SinFirmador_QuedaPendienteYSeFirmaAlReintentar()
        {
            var parametros = Parametros();
            // Parametros builds a new dictionary on each call, so only this test's copy gets the
            // signer path under the temp directory.
            parametros[ParametrosCodes.FE_PATH_FIRMADOR] = Path.Combine(Path.GetTempPath(), "sin_firmador", "awingenerarcfe.exe");

            // The exception type for a failed signer run is left open; only the message carrying
            // the document id is checked.
            var ex = Assert.ThrowsAny<Exception>(() => new EFactura("217788990011", parametros).FirmarFactura(Ticket(5301, 122m)));
            Assert.Contains("Error al Firmar el documento ID:5301", ex.Message);

            var efactura = new EFactura("217788990011", Parametros());
            // A new EFactura with the normal signer path finds the earlier attempt in state
            // BorradoR, and signing it again still yields number 1.
            Assert.Equal(EstadoCFE.BorradoR, efactura.GetEstadoFactura(5301));
            var retorno = efactura.FirmarFactura(Ticket(5301, 122m));
            Assert.Equal("1", retorno.Numero);
            Assert.False(string.IsNullOrWhiteSpace(retorno.CodSeguridad));
        }

        /// <summary>
        /// Builds a one-line, cash-paid ticket in UYU at exchange rate 1 and 22% tax, with line
        /// price, line total and payment all equal to total; total 122 gives TotalImpuestos 22.00
        /// and total 0 gives 0.
        /// </summary>
        private static FacturaSelectionData Ticket(long referencia, decimal total)
        {
            var factura = new FacturaSelectionData
            {
                Referencia = referencia,
                FechaDocumento = DateTime.Today,
                TipoDocumentoModo = ModoTipoDocumento.VentaInterna,
                NroRegImpositivoSucursal = "217788990011",
                EmpresaNombre = "MILELIO URUGUAY S.A.",
                SucursalNombre = "Tres Cruces",
                SucursalDireccion = "Bv. Artigas 1825",
                ClienteString = "Consumidor Final",
                MonedaCodigo = "UYU",
                ValorCotizacion = 1,
                ImpuestoEmpresaTasa = 22,
                POSNumero = 3,
                TotalImpuestos = Math.Round(total - total / 1.22m, 2),
                TotalFinalIVAIncl = total
            };
            factura.Lineas.Add(new FacturaSelectionData.FacturaLineaSelectionData
            {
                CodigoSKU = "REM-001",
                TextoLinea = "REMERA ALGODON",
                Cantidad = 1,
                Impuesto = 22,
                PrecioUnitarioImpuestoInc = total,
                TotalLinea = total
            });
            factura.MediosPago.Add(new FacturaSelectionData.FacturaMedioPagoSelectionData { TipoMPago = TipoMPago.EFECTIVO, Monto = total });
            return factura;
        }

        /// <summary>
        /// The signer is expected next to the test assembly; the company id is stored as a string
        /// and the install path as null.
        /// </summary>
        private static Dictionary<string, object> Parametros()
        {
            return new Dictionary<string, object>
            {
                { ParametrosCodes.FE_ID_EMPRESA, ID_EMPRESA_FE + "" },
                { ParametrosCodes.FE_MAIL_EMISOR, "efactura@milelio.com.uy" },
                { ParametrosCodes.FE_COD_SUCURSAL_DGI, "2" },
                { ParametrosCodes.FE_CONNECTION_STRING, CONNECTION_STRING },
                { ParametrosCodes.FE_ENVIAR_DGI_LINEAS_RESUMIDAS, false },
                { ParametrosCodes.FE_PATH_FIRMADOR, Path.Combine(Path.GetDirectoryName(typeof(EFacturaTests).Assembly.Location), "awingenerarcfe.exe") },
                { ParametrosCodes.FE_PATH_INS_FIRMADOR, null }
            };
        }

        /// <summary>
        /// Inserts one range valid from 30 days ago to 365 days ahead; the authorization number
        /// uses the first character of the type, so '101' gives 90111000001 and '201' gives
        /// 90112000001.
        /// </summary>
        private static void AgregarCAE(string tipoCFE, string serie, int desde, int hasta)
        {
            Ejecutar("INSERT INTO CAES (EmpresaId, CAERucE, CAETCFE, CAESerie, CAEDNro, CAEHNro, CAENA, CAEFA, CAEFVD) " +
                     "VALUES (@e, '217788990011', '" + tipoCFE + "', '" + serie + "', '" + desde + "', '" + hasta + "', '9011" + tipoCFE.Substring(0, 1) + "000001', " +
                     "current_date - 30, current_date + 365)");
        }

        private static void Ejecutar(string sql)
        {
            using (var connection = new NpgsqlConnection(CONNECTION_STRING))
            {
                connection.Open();
                var command = connection.CreateCommand();
                command.CommandText = sql;
                command.Parameters.AddWithValue("e", ID_EMPRESA_FE);
                command.ExecuteNonQuery();
            }
        }
    }
}
