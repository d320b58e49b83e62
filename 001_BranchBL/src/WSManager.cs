/*
 * Builds a SOAP client for the web service URL configured for a branch, and copies invoices
 * between the entity, service DTO and local DTO shapes. GetMilelioWebServiceInstance reads the URL
 * parameter, rejects a blank one and returns a client whose calls each time out after a given
 * number of seconds. The invoice mappers build the header and then call the matching line mapper
 * once per line, so each line's result keeps the source order. The null-checking mappers return
 * null for null input, and every method is static with no shared state.
 */
using System.Collections.Generic;
using MileLio.Branch.BL.MilelioWS;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Interfaces;
using MileLio.Common.BL;
using MileLio.Entities;
using MileLio.Entities.Utils;
using System;
using System.ServiceModel;
using MileLio.Commons.Properties;

namespace MileLio.Branch.BL
{
    public class WSManager
    {
        /// <summary>
        /// timeOut is in seconds, because it becomes the seconds part of a TimeSpan. The default of
        /// 5 allows five seconds per call, and 90 normalizes to 1 minute 30 seconds.
        /// </summary>
        public static PointWSSoapClient GetMilelioWebServiceInstance(MileLio.Entities.MileLioEntities Context, Usuario CallerUser, Empresa Empresa, Sucursal Sucursal, int timeOut = 5)
        {
            PointWSSoapClient result = null;
            string ws_url = new ConfiguracionCommonMgr(Context, CallerUser, Empresa, Sucursal).GetValorParametro(Sucursal, (ParametrosCodes.WS_URL), true).GetString();
            // A missing or whitespace-only URL stops here with a plain Exception, before any
            // endpoint is built.
            if (string.IsNullOrWhiteSpace(ws_url))
                throw new Exception("No se ha configurado el Parámetro de URL del Web Service");

            // A string that passed the blank check but is not a well-formed absolute URI makes
            // this constructor throw.
            var address = new EndpointAddress(ws_url);

            // The binding and address are passed in code, so the client needs no endpoint entry in
            // the configuration file.
            result = new PointWSSoapClient(new BasicHttpBinding(), address);
            // This limit applies to each operation called through this client instance.
            result.InnerChannel.OperationTimeout = new TimeSpan(0, 0, timeOut);
            return result;
        }
        #region MAPPERS

        public static FacturaDTO_V1 GetFacturaDTOFromFactura(Factura factura)
        {
            FacturaDTO_V1 r = new FacturaDTO_V1();
            return r;
        }

        public static FacturaLineaDTO_V1 GetFacturaLineaDTOFromFacturaLinea(FacturaLinea facturaLinea)
        {
            FacturaLineaDTO_V1 r = new FacturaLineaDTO_V1();
            return r;
        }

        /// <summary>
        /// IDMoneda must hold a value, because reading Value on an empty nullable throws
        /// InvalidOperationException. A null entry in Lineas becomes a null entry in FacturaLineas,
        /// since the line mapper returns null for it.
        /// </summary>
        public static MyFacturaDTO_V1 GetMyFacturaDTOFromFactura(Factura factura)
        {
            MyFacturaDTO_V1 r = null;
            if (factura != null)
            {
                r = new MyFacturaDTO_V1();
                r.IDFacturaDTO = factura.ID;
                r.Fecha = factura.FechaDocumento;
                r.IDVendedor = factura.IDVendedor;
                r.IDMoneda = factura.IDMoneda.Value;
                r.IDSucursal = factura.IDSucursal;
                r.SerieNumero = factura.SerieYNroInterno;
                r.FacturaLineas = new List<MyFacturaLineaDTO_V1>();
                foreach (FacturaLinea linea in factura.Lineas)
                {
                    r.FacturaLineas.Add(GetMyFacturaLineaDTOFromFacturaLinea(linea));
                }
            }
            return r;
        }

        public static MyFacturaLineaDTO_V1 GetMyFacturaLineaDTOFromFacturaLinea(FacturaLinea facturaLinea)
        {
            MyFacturaLineaDTO_V1 r = null;
            if (facturaLinea != null)
            {
                r = new MyFacturaLineaDTO_V1();
                r.IDFacturaLineaDTO = facturaLinea.IDFacturaLinea;
                r.IDSKUEmpresa = facturaLinea.IDSKUEmpresa;
                r.PrecioUnitario = facturaLinea.PrecioUnitario;
                r.Descuento = facturaLinea.Descuento;
                r.DescuentoPromoReglas = facturaLinea.DescuentoPromoReglas;
                r.Cantidad = facturaLinea.Cantidad;
                r.TotalLinea = facturaLinea.TotalLinea;
                r.PrecioUnitarioIVAINC = facturaLinea.PrecioUnitarioListaImpuestoInc;
                r.TotalLineaConDtoFactura = facturaLinea.ImporteLineaDescIncludios;
                r.TotalLineaConDtoFacturaSINIVA = facturaLinea.ImporteLineaDescIncludios;
                r.PrecioUnitarioPagadoIVAInc = facturaLinea.PrecioUnitarioMasDescuentos;
            }
            return r;
        }

        public static MyFacturaDTO_V1 GetMyFacturaDTOFromFacturaDTO_V1(FacturaDTO_V1 facturaDTO_V1)
        {
            MyFacturaDTO_V1 r = null;
            if (facturaDTO_V1 != null)
            {
                r = new MyFacturaDTO_V1();
                r.IDFacturaDTO = facturaDTO_V1.IDFacturaDTO;
                r.Fecha = facturaDTO_V1.Fecha;
                r.IDVendedor = facturaDTO_V1.IDVendedor;
                r.IDMoneda = facturaDTO_V1.IDMoneda;
                r.IDSucursal = facturaDTO_V1.IDSucursal;
                r.SerieNumero = facturaDTO_V1.SerieNumero;
                r.FacturaLineas = new List<MyFacturaLineaDTO_V1>();
                // FacturaLineas is optional in the contract and may arrive unset. Iterating it
                // when it is null throws NullReferenceException.
                foreach (FacturaLineaDTO_V1 linea in facturaDTO_V1.FacturaLineas)
                {
                    r.FacturaLineas.Add(GetMyFacturaDTOFromFacturaLineaDTO_V1(linea));
                }
            }
            return r;
        }
        public static MyFacturaLineaDTO_V1 GetMyFacturaDTOFromFacturaLineaDTO_V1(FacturaLineaDTO_V1 facturaLineaDTO_V1)
        {
            MyFacturaLineaDTO_V1 r = null;
            if (facturaLineaDTO_V1 != null)
            {
                r = new MyFacturaLineaDTO_V1();
                r.IDFacturaLineaDTO = facturaLineaDTO_V1.IDFacturaLineaDTO;

                // The service sends the SKU id as text, which is converted to long. A blank value
                // leaves the default, and "1234" gives 1234. Non-numeric text throws
                // FormatException, and a value beyond the range of long throws OverflowException.
                if (!string.IsNullOrWhiteSpace(facturaLineaDTO_V1.IDSKUEmpresa))
                    r.IDSKUEmpresa = long.Parse(facturaLineaDTO_V1.IDSKUEmpresa);

                r.PrecioUnitario = facturaLineaDTO_V1.PrecioUnitario;
                r.Descuento = facturaLineaDTO_V1.Descuento;

                r.DescuentoPromoReglas = facturaLineaDTO_V1.DescuentoPromoReglas;

                r.Cantidad = facturaLineaDTO_V1.Cantidad;
                r.TotalLinea = facturaLineaDTO_V1.TotalLinea;

                r.PrecioUnitarioIVAINC = facturaLineaDTO_V1.PrecioUnitarioPagadoIVAInc;
                r.TotalLineaConDtoFactura = facturaLineaDTO_V1.TotalLineaConDtoFactura;
                r.TotalLineaConDtoFacturaSINIVA = facturaLineaDTO_V1.TotalLineaConDtoFacturaSINIVA;
                r.PrecioUnitarioPagadoIVAInc = facturaLineaDTO_V1.PrecioUnitarioPagadoIVAInc;
            }
            return r;
        }

        #endregion
    }
}
