using System;
using System.Configuration;
using System.Data;
using System.Net;
using System.Text.RegularExpressions;
using System.Data.Objects;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Exceptions;
using MileLio.Common.BL.Model;
using MileLio.Entities;
using MileLio.Commons.Utils;
using MileLio.Common.BL.Utils;

namespace MileLio.Common.BL
{
    /// <summary>
    /// Nucleo de la fachada comun: usuario, empresa, sucursal y POS de la sesion,
    /// y la creacion de los contextos sobre la base de datos de la fachada.
    /// </summary>
    public partial class CommonFacade
    {
        #region Propiedades

        /// <summary>
        /// Cadena de conexion (de Entity Framework) de la base con que trabajan las fachadas.
        /// Si es NULL se usa la conexion "MileLioEntities" de la configuracion de la aplicacion.
        /// </summary>
        public static string ConnectionString { get; set; }

        /// <summary>
        /// Session data for this facade. CreateNewContext hands these four to each context it
        /// builds, so a later change only reaches contexts created after it.
        /// </summary>
        public Usuario CallerUser { get; set; }
        public Empresa Empresa { get; set; }
        public Sucursal Sucursal { get; set; }
        public POS Pos { get; set; }
        public GrupoComercial GrupoComercial { get; set; }

        /// <summary>
        /// Virtual so derived facades can report their own type.
        /// </summary>
        public virtual FacadeType FacadeType { get { return FacadeType.CommonFacade; } }

        #endregion

        #region Constructores

        /// <summary>
        /// Inicio del programa: los codigos de las areas de las notificaciones, de la configuracion de la aplicacion.
        /// </summary>
        static CommonFacade()
        {
            // The static constructor runs once, before the first use of CommonFacade. If any
            // property read throws, the type initializer fails and the class stays unusable in
            // that process.
            NotificacionesCommonMgr.AREA_PEDIDOS_CODE = PropertiesManager.GetStaticApplicationProperty("AREA_PEDIDOS_CODE");
            NotificacionesCommonMgr.AREA_DEPOSITO_CODE = PropertiesManager.GetStaticApplicationProperty("AREA_DEPOSITO_CODE");
            NotificacionesCommonMgr.AREA_AUDITORIA_STOCK_CODE = PropertiesManager.GetStaticApplicationProperty("AREA_AUDITORIA_STOCK_CODE");
            NotificacionesCommonMgr.AREA_AUDITORIA_CAJA_CODE = PropertiesManager.GetStaticApplicationProperty("AREA_AUDITORIA_CAJA_CODE");
        }

        /// <summary>
        /// Leaves every session property null, so contexts created from this instance carry no
        /// user, company, branch or POS.
        /// </summary>
        public CommonFacade()
        {
        }

        /// <summary>
        /// Crea la fachada para un usuario ya validado, cargando de la base el usuario,
        /// la empresa, la sucursal y el POS dados (estos tres pueden ser NULL).
        /// </summary>
        public CommonFacade(EntityID<Usuario> usuario, EntityID<Empresa> empresa, EntityID<Sucursal> sucursal, EntityID<POS> pos)
        {
            // Any failure is translated by BLExceptionHandler. This includes First() finding no
            // row, which throws InvalidOperationException.
            try
            {
                // An empty context is needed here because CallerUser is not loaded yet.
                using (MileLioEntities context = CreateEmptyContext())
                {
                    // usuario must not be null, since it is dereferenced. The employee areas are
                    // included because the context is disposed when this constructor ends.
                    this.CallerUser = context.UsuarioSet.Include(x => x.Empleado.Areas).Where(x => x.IDUsuario == usuario.ID).First();

                    // The branch is loaded before the company, so that its IDEmpresa can stand in
                    // when no company was given.
                    if (sucursal != null)
                        this.Sucursal = context.SucursalSet.Include(x => x.Empresa.Moneda).Where(x => x.IDSucursal == sucursal.ID).First();

                    if (empresa == null && this.Sucursal != null)
                        empresa = new EntityID<Empresa>(this.Sucursal.IDEmpresa);

                    // With neither company nor branch, the commercial group is just the first row
                    // the store returns.
                    if (empresa != null)
                    {
                        this.Empresa = context.EmpresaSet.Include(x => x.Sucursales).Where(x => x.IDEmpresa == empresa.ID).First();
                        this.GrupoComercial = this.Empresa.GrupoComercial;
                    }
                    else
                        this.GrupoComercial = context.GrupoComercialSet.First();

                    if (pos != null)
                        this.Pos = context.POSSet.Where(x => x.IDPOS == pos.ID).First();
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        #endregion

        #region Contextos

        /// <summary>
        /// Crea un contexto sin usuario sobre la conexion de las fachadas.
        /// </summary>
        public static MileLioEntities CreateEmptyContext()
        {
            return CreateEmptyContext(null);
        }

        /// <summary>
        /// Crea un contexto sin usuario sobre la conexion dada (o la de las fachadas si es NULL).
        /// </summary>
        public static MileLioEntities CreateEmptyContext(string connectionString)
        {
            // An explicit argument wins over the static ConnectionString. A blank or whitespace
            // value is treated like null, so ConnectionString = "  " falls back to the configured
            // connection.
            string connStr = connectionString ?? ConnectionString;

            if (StringUtils.IsNullOrWhiteSpace(connStr))
                return new MileLioEntities();

            return new MileLioEntities(connStr);
        }

        /// <summary>
        /// Crea un contexto con el usuario, la empresa, la sucursal y el POS de la fachada.
        /// </summary>
        public MileLioEntities CreateNewContext()
        {
            return CreateNewContext(null);
        }

        public MileLioEntities CreateNewContext(string connectionString)
        {
            MileLioEntities context = CreateEmptyContext(connectionString);
            context.CallerUser = this.CallerUser;
            context.Empresa = this.Empresa;
            context.Sucursal = this.Sucursal;
            context.POS = this.Pos;
            return context;
        }

        /// <summary>
        /// Devuelve el contexto del QueryHelper, o uno nuevo si no se dio QueryHelper.
        /// </summary>
        protected MileLioEntities GetContext(QueryHelper qHelper)
        {
            // A QueryHelper's context belongs to the helper. Release it through DisposeIfNeeded,
            // which leaves it open.
            if (qHelper != null)
                return qHelper.GetContext(this.CallerUser);

            return CreateNewContext();
        }

        /// <summary>
        /// Devuelve el contexto dado, o el del QueryHelper, o uno nuevo.
        /// </summary>
        protected MileLioEntities GetContext(QueryHelper qHelper, MileLioEntities context)
        {
            // A context passed in belongs to the caller and is returned as is.
            if (context != null)
                return context;

            return GetContext(qHelper);
        }

        /// <summary>
        /// Libera el contexto si no pertenece a un QueryHelper.
        /// </summary>
        protected void DisposeIfNeeded(QueryHelper qHelper, MileLioEntities context)
        {
            // This disposes any non-null context when qHelper is null, including one the caller
            // supplied. Callers that pass their own context must skip this call themselves.
            if (qHelper == null && context != null)
                context.Dispose();
        }

        /// <summary>
        /// Cadena de conexion del servidor principal. En la casa central es la misma base de la fachada.
        /// </summary>
        protected virtual string GetMainServerConnectionString()
        {
            // The central office uses the facade's own database. Derived facades override this
            // when the main server is elsewhere.
            return ConnectionString;
        }

        #endregion

        #region Genericos

        protected T GetObjectByCodeInternal<T>(string code, QueryHelper qHelper = null, bool propertiesAsIncludes = true, params Expression<Func<T, object>>[] properties)
            where T : class, ISTEntity
        {
            // The context is taken before the try so that finally can release it even when the
            // manager throws.
            MileLioEntities context = GetContext(qHelper);
            try
            {
                return (new GenericCommonMgr(context, CallerUser, Empresa, Sucursal)).GetObjectByCode<T>(code, propertiesAsIncludes, properties);
            }
            catch (Exception ex)
            {
                // Adds the call shape to the error, e.g. "Type: Producto; QueryHelper is NULL:
                // True; Properties as Includes: True; Properties: ...".
                string extraInfo = "Type: " + typeof(T).Name + "; QueryHelper is NULL: " + (qHelper == null) +
                    "; Properties as Includes: " + propertiesAsIncludes + "; Properties: " + StringUtils.ParamsAsString<T>(properties).ParamsToString();
                throw BLExceptionHandler.HandleExceptionInfo(ex, extraInfo);
            }
            finally
            {
                DisposeIfNeeded(qHelper, context);
            }
        }

        #endregion

        #region Impresion de facturas

        /// <summary>
        /// Imprime una factura ya guardada, en el contexto (y la transaccion) dados: le asigna numeracion e
        /// impresora segun el POS, la imprime y, si se pide, la informa a la interfaz de shopping.
        /// Devuelve los datos de la factura impresa.
        /// </summary>
        protected FacturaSelectionData PrintFactura(MileLioEntities context, long idFactura, EntityID<POS> idPos, bool callIShopping)
        {
            // An id of zero is rejected as not given.
            if (idFactura == 0)
                throw new ArgumentNullException("idFactura");
            if (idPos == null)
                throw new ArgumentNullException("idPos");

            Factura factura = context.EmptyFacturaSet.Include(x => x.TipoDocumento).Where(x => x.IDDocumento == idFactura).FirstOrDefault();
            // FirstOrDefault plus this check reports the missing id, instead of the bare error
            // First() would give.
            if (factura == null)
                throw new EntityNotFoundException(typeof(Factura), idFactura);

            this.LoadDocumentoPropertiesForImpresion<Factura>(context, factura);
            // Loads the lines, payments, client, branch, seller and cashier read by
            // CrearFacturaSelectionData and by printing.
            context.LoadPropertiesIfNull(factura, x => x.Lineas[0].SKUEmpresa.SKU, x => x.Lineas[0].SKUEmpresa.CodigosBarras, x => x.Lineas[0].SKUEmpresa.ProductoEmpresa.Producto,
                x => x.MediosPago[0].TipoMedioPago, x => x.MediosPago[0].Moneda, x => x.Cliente,
                x => x.Sucursal.Direccion, x => x.Vendedor.Empleado, x => x.Cajero.Empleado);

            TipoDocumento tipoFactura = factura.TipoDocumento;
            var docMgr = new DocumentoCommonMgr(context, this.CallerUser, this.Empresa, this.Sucursal);

            // Assigns numbering and printer from the POS. The line count is passed along with the
            // document.
            MapeoImpresoraLocal mapImpLocal = docMgr.PreparePrintDocument(new EntityID<Documento>(factura.IDDocumento),
                new EntityID<TipoDocumento>(tipoFactura.IDTipoDocumento), idPos, factura.Lineas.Count);

            // The order matters. Save first, mark it clean, then reload with StoreWins so
            // store-generated values are read back. Refreshing before saving would overwrite the
            // pending numbering with the stored values.
            context.SaveChanges();
            factura.AcceptChanges();
            context.Refresh(RefreshMode.StoreWins, factura);

            // Printing needs a printer mapping. A null one is treated as a programming error, not
            // as bad input.
            if (mapImpLocal == null)
                throw new ErrorDeProgramacionException("Mapeo de Impresora es NULL");

            FacturaSelectionData ret = CrearFacturaSelectionData(factura);
            docMgr.RealPrintDocument(ret, tipoFactura, mapImpLocal);

            if (callIShopping)
            {
                string resultado = new FacturacionCommonMgr(context, this.CallerUser, this.Empresa, this.Sucursal).ExecuteAfterFactura(ret, false);
                // A blank result leaves Mensaje untouched.
                if (!StringUtils.IsNullOrWhiteSpace(resultado))
                    ret.Mensaje = resultado;
            }

            return ret;
        }

        /// <summary>
        /// Copies a loaded invoice into selection data. TipoDocumento must be loaded, since it is
        /// dereferenced. Any other navigation left null gives null or 0 in the copy.
        /// </summary>
        internal static FacturaSelectionData CrearFacturaSelectionData(Factura factura)
        {
            var ret = new FacturaSelectionData()
            {
                ID = factura.IDDocumento,
                Referencia = factura.IDDocumento,
                FechaDocumento = factura.FechaDocumento,
                SerieInterna = factura.SerieInterna,
                NumeroInterno = factura.NumeroInterno,
                IDCliente = factura.IDCliente,
                ClienteString = factura.Cliente != null ? factura.Cliente.Nombre : null,
                ClienteNroDocumento = factura.ClienteNroDocumento,
                EmpresaNombre = factura.Empresa != null ? factura.Empresa.Nombre : null,
                SucursalNombre = factura.Sucursal != null ? factura.Sucursal.Nombre : null,
                SucursalDireccion = factura.SucursalDireccion,
                NroRegImpositivoSucursal = factura.Empresa != null ? factura.Empresa.NroRegImpositivo : null,
                SucursalNroRegistroImpositivo = factura.Empresa != null ? factura.Empresa.NroRegImpositivo : null,
                TipoDocumentoNombre = factura.TipoDocumento.Nombre,
                IDVendedor = factura.IDVendedor,
                VendedorNumero = factura.Vendedor != null && factura.Vendedor.Empleado != null ? factura.VendedorNumero : 0,
                VendedorNombreUsuario = factura.Vendedor != null && factura.Vendedor.Empleado != null ? factura.VendedorNombreUsuario : null,
                CajeroNumero = factura.Cajero != null && factura.Cajero.Empleado != null ? factura.CajeroNumero : 0,
                CajeroNombre = factura.Cajero != null && factura.Cajero.Empleado != null ? factura.CajeroNombre : null,
                POSNumero = factura.POS != null ? factura.POS.Numero : 0,
                TipoDocumentoModo = factura.TipoDocumento.Modo,
                TipoDocumentoCondicionIVA = factura.TipoDocumento.CondicionIVA,
                Observaciones = factura.Observaciones,
                MonedaCodigo = factura.Moneda != null ? factura.Moneda.Codigo : null,
                MonedaNombre = factura.Moneda != null ? factura.Moneda.Nombre : null,
                ValorCotizacion = factura.ValorCotizacion,
                Descuento = factura.Descuento,
                DescuentoTotalPorcentaje = factura.DescuentoTotalPorcentaje,
                Monto = factura.Monto,
                Redondeo = factura.Redondeo,
                Recargo = factura.Recargo,
                TotalNeto = factura.TotalNeto,
                TotalDescuentos = factura.TotalDescuentos,
                TotalImpuestos = factura.TotalImpuestos,
                TotalFinalIVAIncl = factura.TotalFinalIVAIncl,
                Lineas = new List<FacturaSelectionData.FacturaLineaSelectionData>(),
                MediosPago = new List<FacturaSelectionData.FacturaMedioPagoSelectionData>()
            };

            // Index follows the order of factura.Lineas from zero; three lines get 0, 1 and 2.
            int index = 0;
            foreach (FacturaLinea l in factura.Lineas)
            {
                ret.Lineas.Add(new FacturaSelectionData.FacturaLineaSelectionData()
                {
                    ID = l.IDFacturaLinea,
                    Index = index++,
                    PrecioUnitario = l.PrecioUnitario,
                    Cantidad = l.Cantidad,
                    Descuento = l.Descuento,
                    DescuentoPromoReglas = l.DescuentoPromoReglas,
                    TotalLinea = l.TotalLinea,
                    Impuesto = l.Impuesto,
                    IDFacturaOrigenVenta = l.IDFacturaOrigenVenta,
                    CodigoSKU = l.CodigoSKU,
                    CodigoProducto = l.CodigoProducto,
                    NombreProducto = l.NombreProducto,
                    TextoLinea = l.TextoLinea,
                    TextoLote = l.TextoLote,
                    Talle = l.Talle,
                    Comentario = l.Comentario,
                    FactorPuntosGeneradosPromociones = l.FactorPuntosGeneradosPromociones
                });
            }

            foreach (FacturaMedioPago mp in factura.MediosPago)
            {
                // A payment without a loaded type gets the default TipoMPago value and null name
                // and code.
                ret.MediosPago.Add(new FacturaSelectionData.FacturaMedioPagoSelectionData()
                {
                    ID = mp.IDFacturaMediopago,
                    Descripcion = mp.Descripcion,
                    Monto = mp.Monto,
                    ValorCotizacion = mp.ValorCotizacion,
                    TipoMedioPagoDesc = mp.TipoMedioPago != null ? mp.TipoMedioPago.Nombre : null,
                    TipoMedioPagoCodigo = mp.TipoMedioPago != null ? mp.TipoMedioPago.Codigo : null,
                    TipoMPago = mp.TipoMedioPago != null ? mp.TipoMedioPago.TipoMPago : default(TipoMPago),
                    MonedaCodigo = mp.Moneda != null ? mp.Moneda.Codigo : null,
                    MonedaSimbolo = mp.Moneda != null ? mp.Moneda.Simbolo : null
                });
            }

            return ret;
        }

        #endregion

        #region Utilidades

        /// <summary>
        /// Datos del usuario de Facebook del cliente: (id, nombre, si es fan de la pagina de la empresa).
        /// La pagina y el token de acceso salen de la configuracion (FacebookPageID, FacebookAccessToken);
        /// sin ellos no se sabe si es fan (NULL).
        /// </summary>
        protected Tuple<string, string, bool?> GetFacebookUser(string idFacebook)
        {
            // A blank id returns null rather than a tuple.
            if (StringUtils.IsNullOrWhiteSpace(idFacebook))
                return null;

            string token = ConfigurationManager.AppSettings["FacebookAccessToken"];
            string pagina = ConfigurationManager.AppSettings["FacebookPageID"];
            // Without a token, auth stays empty. No auth is added to the user request, and the
            // likes request is skipped.
            string auth = StringUtils.IsNullOrWhiteSpace(token) ? "" : "access_token=" + Uri.EscapeDataString(token);

            using (var web = new WebClient())
            {
                // WebClient throws WebException on an HTTP error, and nothing here catches it.
                string usuario = web.DownloadString("https://graph.facebook.com/" + Uri.EscapeDataString(idFacebook) + "?fields=id,name" + (auth.Length > 0 ? "&" + auth : ""));
                string id = ValorJson(usuario, "id");
                string nombre = ValorJson(usuario, "name");

                bool? esFan = null;
                // Both page and token are needed. Otherwise esFan stays null, meaning unknown
                // rather than not a fan.
                if (!StringUtils.IsNullOrWhiteSpace(pagina) && auth.Length > 0)
                {
                    string likes = web.DownloadString("https://graph.facebook.com/" + Uri.EscapeDataString(idFacebook) + "/likes/" + Uri.EscapeDataString(pagina) + "?" + auth);
                    // Counts as a fan when the "data" array holds at least one object. An empty
                    // array gives false.
                    esFan = Regex.IsMatch(likes, "\"data\"\\s*:\\s*\\[\\s*\\{");
                }
                return new Tuple<string, string, bool?>(id, nombre, esFan);
            }
        }

        /// <summary>
        /// Reads a top-level string field by regex, e.g. {"id":"42"} with campo "id" gives "42". A
        /// missing field or a non-string value gives null. campo goes into the pattern unescaped,
        /// so it must contain no regex characters.
        /// </summary>
        private static string ValorJson(string json, string campo)
        {
            Match m = Regex.Match(json ?? "", "\"" + campo + "\"\\s*:\\s*\"([^\"]*)\"");
            return m.Success ? m.Groups[1].Value : null;
        }

        /// <summary>
        /// Indica si la base de la fachada es la de una sucursal: una base replicada que tiene configurada
        /// la base publicadora (PUBLISHER_DB) de la casa central.
        /// </summary>
        protected bool EsSucursalDB()
        {
            using (MileLioEntities context = CreateEmptyContext())
            {
                // Opens a new context on every call.
                return !StringUtils.IsNullOrWhiteSpace(context.GetConfigurationDBValue("PUBLISHER_DB"));
            }
        }

        public static DateTime FechaActual()
        {
            // Local server time, not UTC.
            return DateTime.Now;
        }

        protected DataTable ExecuteSelectSQL(string sqlQuery)
        {
            using (MileLioEntities context = CreateNewContext())
            {
                // The DataTable is filled before the context is disposed.
                return context.ExecuteQuery(sqlQuery);
            }
        }

        /// <summary>
        /// Carga las propiedades del documento que usa su impresion.
        /// </summary>
        protected void LoadDocumentoPropertiesForImpresion<T>(MileLioEntities context, T documento)
            where T : Documento
        {
            // Each navigation is loaded separately through the given context.
            context.LoadProperty(documento, x => x.TipoDocumento);
            context.LoadProperty(documento, x => x.Empresa);
            context.LoadProperty(documento, x => x.Sucursal);
            context.LoadProperty(documento, x => x.Moneda);
            context.LoadProperty(documento, x => x.POS);
            context.LoadProperty(documento, x => x.Formularios);

            // Vales also need the invoices they were sold in.
            Vale vale = documento as Vale;
            if (vale != null)
                context.LoadProperty(vale, x => x.FacturasVendido);
        }

        #endregion
    }
}
