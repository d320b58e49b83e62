/*
 * Handles billing operations: currency exchange quotes, price lists, a sales summary by management
 * unit, simulated invoices kept in an XML file, reconciliation of card payment coupons, card
 * authorization flags and a commission listing. Every method works on the Context, CallerUser,
 * Empresa and Sucursal inherited from ServerBLManager. Helper managers are built from those same
 * four values, so their reads and writes share one unit of work. Saving methods only queue
 * inserts, updates and deletes through Context.ApplyChanges and Context.DeleteObject, and
 * committing them is left to whoever owns the context. The simulation writer and reader share a
 * file and its attribute names, so they must change together.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Objects;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Xml;

using MileLio.Commons.Exceptions;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Properties;
using MileLio.Commons.Utils;
using MileLio.Entities;
using MileLio.Common.BL;
using MileLio.Server.BL.ParamObjects;
using MileLio.Common.BL.ParamObjects;
using MileLio.Server.BL.Model.ReportsDTO;

namespace MileLio.Server.BL
{
    /// <summary>
    /// Billing manager that depends on the logged company and branch from its base class; several
    /// methods reject or widen their scope when Empresa is null.
    /// </summary>
    internal class FacturacionMgr : ServerBLManager
    {

        #region Constructors

        internal FacturacionMgr(MileLioEntities context, Usuario callerUser, Empresa empresa, Sucursal sucursal)
            : base(context, callerUser, empresa, sucursal)
        {

        }


        #endregion Constructors

        #region Internal

        #region Cotizaciones

        /// <summary>
        /// Returns every quote for the currency, across all branches of the logged company, whose
        /// date is among the maxItemsToTake most recent distinct dates. For example, rows dated 10,
        /// 10, 9 and 8 with maxItemsToTake 2 keep dates 10 and 9 and return three rows, because
        /// each branch stores its own row for a date.
        /// </summary>
        internal List<MonedaCotizacion> GetLastCotizaciones(EntityID<Moneda> idMoneda, int maxItemsToTake)
        {
            if (idMoneda == null)
                throw new ArgumentNullException("idMoneda");

            // The query filters by Empresa.IDEmpresa, so it cannot run without a logged company.
            if (Empresa == null)
                throw new ErrorDeProgramacionException("No se puede llamar a GetLastCotizaciones con Empresa==NULL");


            // The descending date order is what lets the later Take pick the newest dates.
            IOrderedQueryable<MonedaCotizacion> res = from m in Context.MonedaCotizacionSet
                                       where m.IDMoneda == idMoneda.ID
                                       && m.Sucursal.IDEmpresa == Empresa.IDEmpresa
                                       orderby m.Fecha descending
                                       select m;

            // All matching quotes are loaded into memory, and the date selection and filtering
            // below run in LINQ to Objects.
            var all = res.ToList();
            // Duplicate dates collapse here, so maxItemsToTake counts dates, not rows; a value of
            // 0 gives an empty result.
            var lastDates = all.Select(x => x.Fecha).Distinct().Take(maxItemsToTake).ToList ();
            // Rows keep the newest-first order of the query.
            return  all.Where(x =>lastDates.Contains(x.Fecha)).ToList ();
        }
        
        
        /// <summary>
        /// Queues new quote rows for one branch, or for every branch of a group when
        /// idGrupoSucursales is given. The group takes precedence, and idSucursal is then ignored.
        /// </summary>
        internal void SaveMonedaCotizacion(EntityID<Moneda> idMoneda, DateTime fecha, decimal compra, decimal venta
                                        , EntityID<Sucursal> idSucursal, EntityID<GrupoSucursales> idGrupoSucursales)
        {

            if (idMoneda == null)
                throw new BusinessException(ExceptionsMsgs.Cotizaciones_EmptyMoneda, ExceptionType.Warning);
            venta = compra;
            List<MonedaCotizacion> lstMonedaCotizacion = new List<MonedaCotizacion>();

            // Without a group, a single row is created for idSucursal.
            if (idGrupoSucursales == null)
            {
                // A branch is required only in this case; with a group present a null idSucursal
                // is accepted.
                if (idSucursal == null)
                    throw new BusinessException(ExceptionsMsgs.Cotizaciones_EmptySucursal, ExceptionType.Warning);

                
                lstMonedaCotizacion.Add (new MonedaCotizacion()
                                                {
                                                    IDMoneda = idMoneda.ID,
                                                    Fecha = fecha,
                                                    IDSucursal = idSucursal.ID,
                                                    Compra = compra,
                                                    Venta = venta
                                                });

            }
            else
            {
                // Single throws if the group ID does not exist. Include loads the group's
                // Sucursales so the loop below can read them. An empty group queues no rows.
                GrupoSucursales gs = Context.EmptyGrupoSucursalesSet.Include(x => x.Sucursales).Single(x => x.IDGrupoSucursales == idGrupoSucursales.ID);
                foreach (Sucursal mSucursal in gs.Sucursales)
                {
                    lstMonedaCotizacion.Add (new MonedaCotizacion()
                                                        {
                                                            IDMoneda = idMoneda.ID,
                                                            Fecha = fecha,
                                                            IDSucursal = mSucursal.ID,
                                                            Compra = compra,
                                                            Venta = venta
                                                        });
                }
            }
            // Each row is only queued in the context; nothing is written until the context is
            // saved.
            lstMonedaCotizacion.ForEach(x => Context.ApplyChanges (x));
        }

        /// <summary>
        /// Deletes a quote unless invoice payment methods still reference it. The deletion itself
        /// is delegated to GenericCommonMgr on the same context.
        /// </summary>
        internal void DeleteMonedaCotizacion(MonedaCotizacion e)
        {
            // The check counts the FacturasMediosPago collection on the entity that was passed in.
            if (e.FacturasMediosPago.Count > 0)
                throw new BusinessException(ResourceHelper.GetExceptionMsg("CannotDeleteMonedaCotizacionWithMediosPago"), ExceptionType.Warning);

            // The helper manager gets this manager's context and identity so the delete joins the
            // same unit of work.
            GenericCommonMgr mgr = new GenericCommonMgr(this.Context, this.CallerUser, this.Empresa, this.Sucursal);

            mgr.DeleteObject((ISTEntity)e);
        }

        #endregion Cotizaciones

        #region ListaPrecio

        /// <summary>
        /// Finds a price list of the logged company by name, ignoring case, and loads its Moneda
        /// and its base list's ListaPrecio. Returns null when nothing matches, and the first match
        /// if several do.
        /// </summary>
        internal ListaPrecio GetListaPrecioByNombre(string nombre)
        {
            if (Empresa == null)
                throw new BusinessException(Messages.Seguridad_GetListaPreciosRequiresLoggedEmpresa, ExceptionType.Disclaimer);

            var qry = Context.EmptyListaPrecioSet.Include(x => x.Moneda).Include(x => x.ListaBase.ListaPrecio);
            // ToLower on both sides makes "Mayorista" and "MAYORISTA" match; a null nombre makes
            // nombre.ToLower() throw.
            return qry.Where(l => l.Nombre.ToLower() == nombre.ToLower() && l.IDEmpresa == Empresa.IDEmpresa).FirstOrDefault();
        }

        /// <summary>
        /// Validates a price list and its SKU prices, then queues updates for modified prices,
        /// inserts for new ones, deletes for removed IDs, and finally the list itself. A list must
        /// reference a company, and a percentage list must have a base list (ListaBase).
        /// </summary>
        internal void SaveListaPrecios(ListaPrecio e, List<PrecioSKUObject> precios, List<long> preciosDeleted)
        {
            if (!e.ReferenceNulleableID<ListaPrecio, Empresa>(x => x.Empresa).HasValue)
                throw new BusinessException(ResourceHelper.GetExceptionMsg("ListaPrecios_EmptyEmpresa"), ExceptionType.Warning);

            if (e.ListaBase == null && e.TipoPreciosLista == TipoPreciosLista.Porcentaje)
                throw new BusinessException(ResourceHelper.GetExceptionMsg("ListaPrecios_FirstLevel_TipoPorcentaje"), ExceptionType.Warning);

            
            // For percentage lists the fixed price is forced to 0 before validation, so only
            // Porcentaje carries the value. Fixed-price lists reject negative prices but allow 0;
            // percentage lists reject a 0 percentage but allow negative ones. For example, a fixed
            // price of -5 throws, while a percentage of -10 passes.
            foreach (PrecioSKUObject p in precios)
            {
                if (e.TipoPreciosLista == TipoPreciosLista.Porcentaje)
                    p.Precio.Precio = 0;

                if (e.TipoPreciosLista == TipoPreciosLista.PrecioFijo)
                {
                    if (p.Precio.Precio < 0)
                        throw new BusinessException(ResourceHelper.GetExceptionMsg("ListaPrecios_PrecioNegativo"), ExceptionType.Warning);
                }
                else if (e.TipoPreciosLista == TipoPreciosLista.Porcentaje)
                {
                    if (p.Precio.Porcentaje == 0)
                        throw new BusinessException(ResourceHelper.GetExceptionMsg("ListaPrecios_PorcentajeCero"), ExceptionType.Warning);
                }
            }

            // Only prices flagged IsModified need their stored rows, so only their IDs are
            // collected for the query.
            var modifiedPrecios = precios.Where(x => x.IsModified).ToList();
            var modifiedPreciosIDs = modifiedPrecios.Select(x => x.Precio.ID).ToList ();

            var dbPrecios = new List<PrecioSKU> ();
            // A new list has no stored prices yet, so the query is skipped and dbPrecios stays
            // empty.
            if (!e.IsNewEntity ())
                dbPrecios = Context.EmptyPrecioSKUSet
                                   .Where(x => x.IDListaPrecio == e.ID && modifiedPreciosIDs.Contains(x.IDPrecioSKU)).ToList();

            // A price is written when it is modified or has ID 0. A price with ID 0 is inserted
            // even if IsModified is false.
            var newOrModifiedPrecios = precios
                                        .Where(x => x.IsModified || x.Precio.ID == 0).ToList();
            foreach (var precioObj in newOrModifiedPrecios)
            {
                PrecioSKU p = null;
                // Only positive IDs are looked up. A positive ID that is not found among the
                // loaded rows falls through to the insert branch below.
                if (precioObj.Precio.ID > 0)
                    p = dbPrecios.SingleOrDefault(x => x.IDPrecioSKU == precioObj.Precio.ID);

                if (p != null)
                {
                    // Tracking is started before the edits so the loaded entity records them as
                    // modifications, which ApplyChanges then queues as an update.
                    p.StartTracking();
                    p.Precio = precioObj.Precio.Precio;
                    p.Porcentaje = precioObj.Precio.Porcentaje;
                    p.StopTracking();
                }
                else
                {
                    // The new row is tied to the list through e.ID and to the SKU through
                    // IDSKUEmpresa.
                    p = new PrecioSKU();
                    p.IDListaPrecio = e.ID;
                    p.IDSKUEmpresa = precioObj.Precio.IDSKUEmpresa;
                    p.Precio = precioObj.Precio.Precio;
                    p.Porcentaje = precioObj.Precio.Porcentaje;
                }

                // Updated and inserted prices are queued in the same loop.
                Context.ApplyChanges (p);
            }

            // IDs of 0 or below belong to rows never saved, so they have nothing to delete.
            preciosDeleted = preciosDeleted.Where(x => x > 0).ToList();

            // dbPrecios is reused here and now holds the rows to delete. The query does not filter
            // by this list's ID, so the IDs alone pick the rows.
            dbPrecios = Context.EmptyPrecioSKUSet.Where(x => preciosDeleted.Contains(x.IDPrecioSKU)).ToList();
            
            foreach (long deleted in preciosDeleted)
            {
                if (deleted > 0)
                {
                    // Single throws if a deleted ID is no longer stored, which aborts the save.
                    var p = dbPrecios.Single(x => x.IDPrecioSKU == deleted);
                    Context.DeleteObject(p);
                }
            }
            // The list itself is queued last, after its price rows.
            Context.ApplyChanges (e);
        }

        #endregion ListaPrecio
        #endregion Internal

        #region Reports

        /// <summary>
        /// Report entry point that chooses the company scope. With no logged company it covers
        /// every company in EmptyEmpresaSet, otherwise only the logged one. In both cases it
        /// filters by the logged branch, or by no branch when Sucursal is null.
        /// </summary>
        internal List<RptVentasPorAtributo> GetResumenVentasPorUnidadGestion(   DateTime fechaDesde,
                                                                                EntityID<UnidadGestion> idUnidadGestionPadre,
                                                                                Moneda moneda)
        {
            if(Empresa==null)
                return this.GetResumenVentasPorUnidadGestion(   Context.EmptyEmpresaSet.Select(x => x.IDEmpresa).ToList(),
                                                                    Sucursal == null ? null : Sucursal.GetEntityID(),
                                                                    fechaDesde,
                                                                    idUnidadGestionPadre,
                                                                    moneda);
            else
            {
                List<long> idsEmpresa = new List<long>() { Empresa.IDEmpresa};
                return this.GetResumenVentasPorUnidadGestion(   idsEmpresa,
                                                                Sucursal == null ? null : Sucursal.GetEntityID(),
                                                                fechaDesde,
                                                                idUnidadGestionPadre,
                                                                moneda);
            }

        }

        /// <summary>
        /// Builds one report row per direct child of the parent management unit, starting at zero.
        /// It then sums signed, discounted sales grouped by management unit, currency and branch.
        /// Each group is converted into the report currency and added to the first child row whose
        /// unit tree contains the group's unit.
        /// </summary>
        private List<RptVentasPorAtributo> GetResumenVentasPorUnidadGestion(   List<long> idsEmpresa,
                                                                                EntityID<Sucursal> idSucursal,
                                                                                DateTime fechaDesde,
                                                                                EntityID<UnidadGestion> idUnidadGestionPadre,
                                                                                Moneda moneda)
        {
            if (idUnidadGestionPadre == null)
                throw new ArgumentNullException("idUnidadGestionPadre");
            
            // The date is floored to the start of the day. The query below uses a strict
            // greater-than, so only documents after that instant count.
            fechaDesde = DateTimeUtil.GetDateFloor(fechaDesde);


            // All management units are loaded once so lookups and the hierarchy test below run in
            // memory; Single throws when the parent ID is missing.
            var all = Context.EmptyUnidadGestionSet.ToList ();
            var ugFather = all.Single(x => x.ID == idUnidadGestionPadre.ID);
            // -1 stands for "no branch filter" and is tested in the query.
            var idSucursalLong = idSucursal.GetIDOrMenos1IfNull();

            List<RptVentasPorAtributo> retorno = new List<RptVentasPorAtributo>();

            // Pre-creating a row per child means children with no sales still appear, with Importe
            // and Unidades of 0.
            ugFather.SubUnidadesGestion.ToList().ForEach (
                                                            x => retorno.Add (new RptVentasPorAtributo()
                                                                                        {
                                                                                            IdValor = x.IDUnidadGestion,
                                                                                            NombreValor = x.Nombre,
                                                                                            MonedaID = moneda.ID,
                                                                                            MonedaNombre = moneda.Nombre,
                                                                                            MonedaSimbolo = moneda.Simbolo,
                                                                                            Importe = 0,
                                                                                            Unidades = 0
                                                                                        })
                                                            );

            // Suspended invoices are excluded. Each line amount is TotalLinea reduced by the
            // invoice's total discount percentage and signed by the cash movement type. For
            // example, a line of 200 on an invoice with a 10% discount adds 180, or -180 when
            // tSigno is not Positivo; quantities get the same sign.
            var queryUGs =  from fl in Context.EmptyFacturaLineaSet
                            where  fl.Factura.FechaDocumento > fechaDesde && 
                                   idsEmpresa.Contains(fl.Factura.IDEmpresa) &&
                                   (idSucursalLong == -1 || fl.Factura.IDSucursal == idSucursalLong) &&
                                   !fl.Factura.Suspendida
                            group fl by new 
                                        {
                                            // The grouping keeps currency and branch because the
                                            // conversion below needs the source currency and the
                                            // branch of each group.
                                            IDUnidadGestion = fl.SKUEmpresa.SKU.Producto.IDUnidadGestion,
                                            IDMoneda = fl.Factura.Moneda.IDMoneda,
                                            IDSucursal = fl.Factura.IDSucursal
                                        } into vtaUG
                            select new 
                                        {
                                            IDUnidadGestion = vtaUG.Key.IDUnidadGestion, 
                                            idMoneda = vtaUG.Key.IDMoneda, 
                                            IdSucursal = vtaUG.Key.IDSucursal,
                                            Importe = vtaUG.Sum(f => ((f.Factura.TipoDocumento.TipoMovimientoCaja.tSigno == (int)Signo.Positivo ? 1 : - 1) * ((double)f.TotalLinea * (1 - (f.Factura.DescuentoTotalPorcentaje/100))))),
                                            Unidades = vtaUG.Sum(f => ((f.Factura.TipoDocumento.TipoMovimientoCaja.tSigno == (int)Signo.Positivo ? 1 : - 1) * f.Cantidad))
                                        };

            // Running the grouped query here lets the matching below use the in-memory unit list.
            var UGspList = queryUGs.ToList();
            // ProductoCommonMgr supplies the currency conversion and shares this manager's context
            // and identity.
            ProductoCommonMgr productoMgr = new ProductoCommonMgr(Context, CallerUser, Empresa, Sucursal);
            foreach (var UGSucursal in UGspList)
            {
                // Single throws if a sold product's unit is missing from the loaded list.
                UnidadGestion ug = all.Single(x => x.ID == UGSucursal.IDUnidadGestion);
                foreach (var itemRetorno in retorno)
                {
                    var tmp = all.Single(x => x.ID == itemRetorno.IdValor);
                    // Matching uses EsHijaOIgual against each child row in order. The break stops
                    // after the first match, so a group adds to at most one row. A group that
                    // matches no child is left out of the result.
                    if (ug.EsHijaOIgual(tmp))
                    {
                        // Only the amount is converted, from the group's currency to the report
                        // currency for the group's branch; the units are added unchanged.
                        itemRetorno.Importe += Convert.ToDecimal (productoMgr.ConvertPrecio(    Convert.ToDecimal (UGSucursal.Importe), 
                                                                                                        new EntityID<Moneda>(UGSucursal.idMoneda),
                                                                                                        moneda.GetEntityID(),
                                                                                                        false,
                                                                                                        new EntityID<Sucursal>(UGSucursal.IdSucursal)));
                        itemRetorno.Unidades += UGSucursal.Unidades;
                        break;
                    }
                }
               
            }
            return retorno;

            
        }

        private List<RptVentasPorAtributo> GetResumenVentasPorCategoria(List<long> idsEmpresa,
                                                                       DateTime fechaDesde,
                                                                       Int64 idCategoria)
        {
            return new List<RptVentasPorAtributo>();
        }

        #endregion Reports

        #region Simulación Facturación
        
        /// <summary>
        /// A relative file name, so XmlDocument.Load and Save resolve it against the process's
        /// current directory.
        /// </summary>
        private const string SIMULACION_FACTURAS_FILE_NAME = "SimulacionFacturas.xml"; 

        /// <summary>
        /// Completes an invoice in memory and appends it as a Factura element to the simulation XML
        /// file, creating the file with a Facturas root if it is missing. The invoice is only
        /// written to the file; nothing is queued in the context here.
        /// </summary>
        internal void CreateSimulacionFactura(Factura factura)
        {
            // The company is taken from the invoice's branch, so that link must be loaded.
            if (factura.Sucursal.Empresa == null)
                throw new ErrorDeProgramacionException("factura.Sucursal.Empresa es null");

            // The invoice is overwritten as a cash invoice of the branch's company, with the
            // calling user as cashier.
            factura.Empresa = factura.Sucursal.Empresa;
            factura.TipoFactura = TipoFactura.Contado;
            factura.Cajero = CallerUser;


            ConfiguracionCommonMgr mgr2 = new ConfiguracionCommonMgr (Context, CallerUser, Empresa, Sucursal);

            // The line text template is read from the logged branch when there is one, otherwise
            // from the company; a missing parameter stops the simulation.
            var prmTxtLineaFactura = mgr2.GetValorParametro (Sucursal ?? (ISTEntity)Empresa, ParametrosCodes.TXT_LIN_FACTURA, true);
            if (prmTxtLineaFactura == null)
                throw new BusinessException(ExceptionsMsgs.TXT_LIN_FACTURA_NotDefinedException, ExceptionType.Disclaimer);
            string txtLineaFactura = prmTxtLineaFactura.GetString();

            // Each line gets its SKU's sales unit and a text built from the template, before the
            // lines are written out.
            foreach (FacturaLinea l in factura.Lineas)
            {
                FacturaLinea fl = l;

                fl.UnidadVenta = fl.SKUEmpresa.UnidadVentas;
                // A new FacturacionCommonMgr is created for each line, all sharing the same
                // context.
                fl.TextoLinea = new FacturacionCommonMgr (Context, CallerUser, Empresa, Sucursal).CreateTextoLineaFactura (fl, txtLineaFactura);
            }

            XmlDocument doc = new XmlDocument ();
            // With no resolver, loading the file does not fetch any external resource it refers
            // to.
            doc.XmlResolver = null;
            try
            {
                // Only FileNotFoundException starts a new document; any other load error, such as
                // malformed XML, propagates.
                doc.Load (SIMULACION_FACTURAS_FILE_NAME);
            }
            catch (FileNotFoundException)
            {
                doc.AppendChild (doc.CreateElement ("Facturas"));
            }
            
            // These attribute names are the contract with GetFacturasSimulacion, which reads them
            // back by name.
            XmlElement eFactura = doc.CreateElement("Factura");
            doc.DocumentElement.AppendChild (eFactura);
            // Cliente and ListaPrecios are written only when set, and the reader treats both as
            // optional.
            if (factura.Cliente != null)
                eFactura.SetAttribute ("Cliente", factura.Cliente.IDCliente.ToString ());
            eFactura.SetAttribute ("TipoDocumento", factura.IDTipoDocumento.ToString ());
            eFactura.SetAttribute ("Moneda", factura.IDMoneda.ToString ());
            eFactura.SetAttribute ("Vendedor", factura.IDVendedor.ToString ());
            eFactura.SetAttribute ("Cajero", factura.IDCajero.ToString ());
            eFactura.SetAttribute ("SerieInterna", factura.SerieInterna);
            eFactura.SetAttribute ("NumeroInterno", factura.NumeroInterno.ToString ());
            eFactura.SetAttribute ("Empresa", factura.IDEmpresa.ToString ());
            eFactura.SetAttribute ("Sucursal", factura.IDSucursal.ToString ());
            // The enum is stored as its integer value and cast back on read.
            eFactura.SetAttribute ("TipoFactura", ((int) factura.TipoFactura).ToString ());
            // Numbers are written with the current culture's ToString and read back with Convert,
            // which also uses the current culture, so a file round-trips only under the same
            // culture settings.
            eFactura.SetAttribute ("TotalDescuentos", factura.TotalDescuentos.ToString ());
            eFactura.SetAttribute ("TotalImpuestos", factura.TotalImpuestos.ToString ());
            eFactura.SetAttribute ("TotalFinalIVAIncl", factura.TotalFinalIVAIncl.ToString ());
            eFactura.SetAttribute ("TotalDescuentosSinIVA", factura.TotalDescuentosSinIVA.ToString ());
            eFactura.SetAttribute ("Redondeo", factura.Redondeo.ToString ());
            eFactura.SetAttribute ("Descuento", factura.Descuento.ToString ());
            eFactura.SetAttribute ("Monto", factura.Monto.ToString ());
            // The date is stored as Ticks, which round-trips exactly regardless of culture.
            eFactura.SetAttribute ("FechaDocumento", factura.FechaDocumento.Ticks.ToString ());
            if (factura.ListaPrecio != null)
                eFactura.SetAttribute ("ListaPrecios", factura.IDListaPrecio.ToString ());
            foreach (var fl in factura.Lineas)
            {
                XmlElement eLinea = doc.CreateElement("Linea");
                eLinea.SetAttribute ("SKUEmpresa", fl.IDSKUEmpresa.ToString ());
                eLinea.SetAttribute ("Cantidad", fl.Cantidad.ToString());
                eLinea.SetAttribute ("PrecioUnitario", fl.PrecioUnitario.ToString ());
                // A line's Descuento is written only when it is positive; the reader leaves it
                // unset when the attribute is absent.
                if (fl.Descuento > 0)
                    eLinea.SetAttribute ("Descuento", fl.Descuento.ToString ());
                eLinea.SetAttribute ("Impuesto", fl.Impuesto.ToString ());
                // The nullable IVA tax ID is written with ToString, which yields an empty string
                // when it has no value.
                eLinea.SetAttribute ("ImpuestoIVA", fl.ReferenceNulleableID<FacturaLinea, Impuesto>(x => x.ImpuestoIVA).ToString ());
                eLinea.SetAttribute ("TextoLinea", fl.TextoLinea);
                eLinea.SetAttribute ("UnidadVenta", fl.IDUnidadVenta.ToString ());
                eLinea.SetAttribute ("TotalLinea", fl.TotalLinea.ToString ());
                eLinea.SetAttribute ("EsSaldo", fl.EsSaldo.ToString ());
                eFactura.AppendChild (eLinea);
            }
            // The whole document, including all earlier invoices, is written back over the file.
            doc.Save (SIMULACION_FACTURAS_FILE_NAME);
        }

        /// <summary>
        /// Rebuilds the simulated invoices from the XML file, resolving every stored ID through
        /// GenericCommonMgr, and then filters them by date range, series and number. A missing file
        /// returns an empty list.
        /// </summary>
        internal List<FacturaSimulacionSelectionData> GetFacturasSimulacion(DateTime fechaDesde, DateTime fechaHasta, string serie, long? numero)
        {
            // Floor and ceiling make both dates cover whole days, so fechaDesde and fechaHasta on
            // the same day return that day's invoices.
            fechaDesde = DateTimeUtil.GetDateFloor (fechaDesde);
            fechaHasta = DateTimeUtil.GetDateCeiling (fechaHasta);

            // A null or empty serie disables the series filter.
            bool emptySerie = string.IsNullOrEmpty (serie);

            var res = new List<FacturaSimulacionSelectionData> ();
            XmlDocument doc = new XmlDocument ();
            doc.XmlResolver = null;
            try
            {
                // Any load error other than FileNotFoundException propagates to the caller.
                doc.Load (SIMULACION_FACTURAS_FILE_NAME);
                
                XmlElement root = doc.DocumentElement;
                // GetObjectByID resolves each stored ID into an entity, so every referenced row
                // must still exist for its invoice to load.
                MileLio.Common.BL.GenericCommonMgr mgr = new MileLio.Common.BL.GenericCommonMgr (Context, CallerUser, Empresa, Sucursal);
                var uGs = Context.CategoriaProductoSet.ToList ();
                foreach (XmlNode n in root.ChildNodes)
                {
                    // The try is per invoice node, so one invoice with a missing entity or a bad
                    // value is logged and skipped while the rest still load.
                    try
                    {
                        Factura f = new Factura();
                        // The optional attributes are checked for null; the required ones are read
                        // directly, so a missing required attribute raises an exception and the
                        // invoice is skipped.
                        if (n.Attributes["Cliente"] != null)
                            f.Cliente = mgr.GetObjectByID<Cliente> (Convert.ToInt64 (n.Attributes["Cliente"].Value), true);
                        f.TipoDocumento = mgr.GetObjectByID<TipoDocumento>(Convert.ToInt64 (n.Attributes["TipoDocumento"].Value), true);
                        f.Moneda = mgr.GetObjectByID<Moneda> (Convert.ToInt64 (n.Attributes["Moneda"].Value), true);
                        f.Vendedor = mgr.GetObjectByID<Usuario>(Convert.ToInt64 (n.Attributes["Vendedor"].Value), true);
                        f.Cajero = mgr.GetObjectByID<Usuario>(Convert.ToInt64 (n.Attributes["Cajero"].Value), true);
                        f.SerieInterna = n.Attributes["SerieInterna"].Value;
                        f.NumeroInterno = Convert.ToInt64(n.Attributes["NumeroInterno"].Value);
                        f.Empresa = mgr.GetObjectByID<Empresa> (Convert.ToInt64 (n.Attributes["Empresa"].Value), true);
                        f.Sucursal = mgr.GetObjectByID<Sucursal> (Convert.ToInt64 (n.Attributes["Sucursal"].Value), true);
                        f.TipoFactura = (TipoFactura) Convert.ToInt32(n.Attributes["TipoFactura"].Value); 
                        f.TotalImpuestos = Convert.ToDecimal(n.Attributes["TotalImpuestos"].Value);
                        f.TotalDescuentos = Convert.ToDecimal(n.Attributes["TotalDescuentos"].Value);
                        f.TotalFinalIVAIncl = Convert.ToDecimal(n.Attributes["TotalFinalIVAIncl"].Value);
                        f.TotalDescuentosSinIVA = Convert.ToDecimal(n.Attributes["TotalDescuentosSinIVA"].Value);
                        f.Redondeo = Convert.ToDecimal(n.Attributes["Redondeo"].Value);
                        f.Descuento = Convert.ToDouble(n.Attributes["Descuento"].Value);
                        f.Monto = Convert.ToDecimal(n.Attributes["Monto"].Value);
                        f.FechaDocumento = new DateTime(Convert.ToInt64(n.Attributes["FechaDocumento"].Value));
                        if (n.Attributes["ListaPrecios"] != null)
                            f.ListaPrecio = mgr.GetObjectByID<ListaPrecio> (Convert.ToInt64 (n.Attributes["ListaPrecios"].Value), true);

                        // Each child node of an invoice becomes one line, in file order.
                        foreach (XmlNode nL in n.ChildNodes)
                        {
                            FacturaLinea l = new FacturaLinea();
                            // The extra include paths load the SKU's size, values, product
                            // category values and barcodes with the SKU.
                            l.SKUEmpresa = mgr.GetObjectByID<SKUEmpresa> (Convert.ToInt64 (nL.Attributes["SKUEmpresa"].Value), true, 
                                                                                        x => x.SKU.Talle,
                                                                                        x => x.SKU.Valores,
                                                                                        x => x.SKU.Producto.ValoresCategoria,
                                                                                        x => x.CodigosBarras);
                            l.Cantidad = Convert.ToDouble(nL.Attributes["Cantidad"].Value);
                            l.PrecioUnitario = Convert.ToDecimal(nL.Attributes["PrecioUnitario"].Value);
                            if (nL.Attributes["Descuento"] != null)
                                l.Descuento = Convert.ToDecimal(nL.Attributes["Descuento"].Value);
                            l.Impuesto = Convert.ToDecimal(nL.Attributes["Impuesto"].Value);
                            l.IDImpuestoIVA  = Convert.ToInt64(nL.Attributes["ImpuestoIVA"].Value);
                            l.TextoLinea = nL.Attributes["TextoLinea"].Value;
                            l.UnidadVenta = mgr.GetObjectByID<Unidad>(Convert.ToInt64(nL.Attributes["UnidadVenta"].Value), true) ;
                            l.TotalLinea = Convert.ToDecimal(nL.Attributes["TotalLinea"].Value);
                            l.EsSaldo = Convert.ToBoolean(nL.Attributes["EsSaldo"].Value);
                            
                            f.Lineas.Add(l);
                        }
                        // Each wrapper carries the rebuilt invoice as its Factura.
                        res.Add(new FacturaSimulacionSelectionData() { ID = f.IDDocumento, Factura = f });
                    }
                    catch (Exception ex)
                    {
                        LogHelper.LogUnhandledException (ex);
                    }

                }
                // Filtering runs after every node has been rebuilt, so all lookups run even for
                // invoices outside the range. The matches are copied into new wrapper objects.
                return res.Where(d => d.Factura.FechaDocumento >= fechaDesde
                                    && d.Factura.FechaDocumento <= fechaHasta
                                    && (emptySerie || d.Factura.SerieInterna == serie)
                                    && (!numero.HasValue || d.Factura.NumeroInterno == numero.Value))
                                    .Select (d => new FacturaSimulacionSelectionData () { ID = d.Factura.IDDocumento, Factura = d.Factura}).ToList ();
            

            }
            catch (FileNotFoundException)
            {
                // A missing file means no simulations have been saved yet.
                return res;
            }

        }


        #endregion Simulación Facturación

        #region Conciliacion

        /// <summary>
        /// Returns two lists for card reconciliation. Item1 holds the stored reconciliation records
        /// in range, except ManualExterno records tied to a payment. Item2 holds card payments
        /// projected as new coupon objects, each carrying the reconciliation type of its stored
        /// record when one exists.
        /// </summary>
        public Tuple<List<CuponesConciliacion>, List<CuponesConciliacion>> GetCuponesConciliacion(List<TipoConciliacion> tiposConciliacion,
                                                                            DateTime? fechaDesde, DateTime? fechaHasta, 
                                                                            Moneda moneda, List<TarjetaCredito> tarjetas,
                                                                            Sucursal sucursal, POS pos)
        {
            // Null dates become open bounds at the minimum and maximum dates.
            fechaDesde = DateTimeUtil.GetDateFloorOrMinDate(fechaDesde);
            fechaHasta = DateTimeUtil.GetDateCeilingOrMaxDate(fechaHasta);

            // A null list of types becomes an empty list, so no record passes the type filter;
            // only payment-linked ManualExterno records and payments without any coupon remain.
            var tipos = tiposConciliacion == null ? new List<int>() : tiposConciliacion.Select(x => (int)x).ToList();

            // A null card list becomes an empty list. Stored records without a card still pass,
            // but no payment passes, because payments must match a listed card.
            var idsTarjetas = tarjetas == null ? new List<long>() : tarjetas.Select(x => x.ID).ToList();

            // -1 marks an absent currency, branch or POS and disables that filter in the queries
            // below.
            var idMoneda = moneda.IdOrMenos1IfNull ();
            var idSucursal = sucursal.IdOrMenos1IfNull ();
            var idPos = pos.IdOrMenos1IfNull();

            // ManualExterno records tied to a payment are loaded regardless of dates, types,
            // currency and cards, so their type can be copied onto the payments below. All other
            // records must meet every filter. The branch and POS filters apply only to payments.
            var queryConciliacion = Context.EmptyCuponesConciliacionSet
                                             .Include(x => x.UsuarioConciliacion.Empleado)
                                             .Include(x => x.TarjetaCredito)
                                             .Include(x => x.Moneda)
                                             .Where(x => (x.IDFacturaMedioPago != null && x.tTipoConciliacion == (int) TipoConciliacion.ManualExterno) ||  
                                                        (x.Fecha >= fechaDesde && x.Fecha <= fechaHasta
                                                            && tipos.Contains (x.tTipoConciliacion) 
                                                            && (idMoneda == - 1 || x.IDMoneda == (long?)idMoneda) 
                                                            && (x.IDTarjetaCredito == null || idsTarjetas.Contains ( x.IDTarjetaCredito.Value)))                                                
                                             );


            var conciliaciones = queryConciliacion.ToList();
            
            // Card payments whose invoice is in range, filtered by currency, branch, POS and card.
            // A payment qualifies when it has no coupon yet, or when its first coupon's type is
            // one of the requested types.
            var pagosYaConciliados = Context.EmptyFacturaMedioPagoSet
                                     .Where(x =>  x.TipoMedioPago.tMedioPago == (int)TipoMPago.TARJETA                                     
                                            && x.Factura.FechaDocumento >= fechaDesde && x.Factura.FechaDocumento <= fechaHasta
                                            && (idMoneda == -1 || x.IDMoneda == idMoneda)
                                            && ((idSucursal == -1 || x.Factura.IDSucursal == idSucursal) &&
                                                (idPos == -1 || x.Factura.IDPOS == idPos) ) 
                                            && (x.CuponesConciliacion.Any() == false
                                                || tipos.Contains(x.CuponesConciliacion.FirstOrDefault().tTipoConciliacion))
                                            && idsTarjetas.Contains( x.TarjetaCreditoPlanPagos.IDTarjetaCredito)    
                                     );
                                                         
            // Null manual or external flags count as true. The amount is negated for return
            // documents, so a return of 500 appears as -500.
            var pagosTarjetas = pagosYaConciliados.Select(x => new 
                                                                {
                                                                    IDFacturaMedioPago = x.IDFacturaMediopago,
                                                                    IDFactura = x.IDFactura,
                                                                    Fecha = x.Factura.FechaDocumento,
                                                                    Autorizacion = x.TarjetaCreditoAutorizacion,
                                                                    Cuotas = x.TarjetaCreditoPlanPagos.Cuotas,
                                                                    TarjetaCredito = x.TarjetaCreditoPlanPagos.TarjetaCredito,
                                                                    Moneda = x.Moneda,
                                                                    Manual = x.TarjetaCreditoAutorizacionManual ?? true,
                                                                    Externa =  x.TarjetaCreditoAutorizacionExterna ?? true,
                                                                    Monto = x.Monto * (x.Factura.TipoDocumento.EsDevolucion ? -1 : 1),
                                                                    NroTarjeta = x.TarjetaCreditoNumero,
                                                                    TarjetaBin = x.TarjetaCreditoBIN,
                                                                    Sucursal = x.Factura.Sucursal.Nombre
                                                                });


            // Stored records are marked unmodified and given the card and currency codes for
            // display; a record without a card gets a null code.
            conciliaciones.ForEach(x =>
                {
                    x.Modified = false;
                    x.TarjetaCodigo = x.TarjetaCredito == null ? null : x.TarjetaCredito.Codigo;
                    x.MonedaCodigo = x.Moneda.Codigo;
                });

            // ToList runs the payment query before projection. The coupon type comes from two
            // flags: external and manual gives ManualExterno, external only gives MaquinaExterna,
            // manual only gives ManualInterna, and neither gives MaquinaInterna.
            var pagos = pagosTarjetas
                                        .ToList()
                                        .Select( x => new CuponesConciliacion 
                                                        {
                                                            Modified = false,
                                                            IDFacturaMedioPago = x.IDFacturaMedioPago,
                                                            Autorizacion = x.Autorizacion,
                                                            Cuotas = x.Cuotas,
                                                            Fecha = x.Fecha,
                                                            IDMoneda = x.Moneda.ID,
                                                            IDTarjetaCredito = x.TarjetaCredito.ID,
                                                            TipoCupon = x.Externa ? x.Manual ? TipoCuponCredito.ManualExterno : TipoCuponCredito.MaquinaExterna : x.Manual ? TipoCuponCredito.ManualInterna : TipoCuponCredito.MaquinaInterna,
                                                            MonedaCodigo = x.Moneda.Codigo,
                                                            Monto = x.Monto,
                                                            NroTarjeta = x.NroTarjeta.ToStringOrEmpty(),
                                                            TarjetaBin = x.TarjetaBin,
                                                            TarjetaCodigo = x.TarjetaCredito.Codigo,
                                                            Sucursal = x.Sucursal
                                                        })
                                        .ToList();

            // Each payment takes the reconciliation type of the first stored record with the same
            // payment ID; payments without such a record keep the default type.
            pagos.ForEach(ug =>
                                {
                                    var pago = ug;
                                    if (pago.IDFacturaMedioPago != null)
                                    {
                                        var item = conciliaciones.Where( x => x.IDFacturaMedioPago == pago.IDFacturaMedioPago).FirstOrDefault();
                                        if (item != null)
                                            pago.TipoConciliacion = item.TipoConciliacion;
                                    }
                                });

            // Payment-linked ManualExterno records are left out of Item1 because Item2 already
            // shows them as payments.
            var resFacIdDif0 = conciliaciones.Where(x => x.tTipoConciliacion != (int)TipoConciliacion.ManualExterno
                || (x.tTipoConciliacion == (int)TipoConciliacion.ManualExterno && x.IDFacturaMedioPago == null)).ToList();

            

            return new Tuple<List<CuponesConciliacion>, List<CuponesConciliacion>>(resFacIdDif0, pagos);
        }

        /// <summary>
        /// Saves reconciliation edits in three steps. First it copies changes onto existing stored
        /// records. Then, for payment rows (ID 0), it replaces their ManualExterno records. Finally
        /// it deletes the records listed in toDelete.
        /// </summary>
        public void SaveConciliacion(List<CuponesConciliacion> changes, List<CuponesConciliacion> toDelete)
        {
            // Only non-new entries are looked up; their IDs are fetched in one query.
            var ids = changes.Where(x => !x.IsNewEntity ()).Select(x => x.ID).ToList();

            var dbCoup = Context.EmptyCuponesConciliacionSet
                                .Where(x => ids.Contains(x.IDCuponesConciliacion)).ToList();

            foreach (var item in changes)
            {
                // An entry whose ID is not among the loaded records is skipped in this loop.
                var dbConc = dbCoup.FirstOrDefault(x => x.ID == item.ID);
                if (dbConc != null)
                {
                    // Tracking starts before CopyTo so the copied values are recorded as
                    // modifications of the stored record.
                    dbConc.StartTracking();
                    item.CopyTo(dbConc);
                    Context.ApplyChanges(dbConc);
                }

            }
            // Entries with ID 0 are treated as payment rows and keyed by IDFacturaMedioPago.
            var pagos = changes.Where(x => x.ID == 0).ToList();
            var pagosIds = pagos.Select(X => X.IDFacturaMedioPago).ToList();
            
            // Any existing ManualExterno record for these payments is deleted first. A payment
            // switched from ManualExterno to another type therefore loses its record, and one that
            // stays ManualExterno has it recreated below.
            var pagosCuponesIds = Context.EmptyCuponesConciliacionSet
                                        .Where (x => pagosIds.Contains(x.IDFacturaMedioPago) && x.tTipoConciliacion == (int)TipoConciliacion.ManualExterno).ToList ();
            pagosCuponesIds.ForEach(x => Context.DeleteObject (x));

            // A new record is created only for payment rows whose type is ManualExterno; other
            // types leave no stored record for the payment.
            pagos.Where(x => x.TipoConciliacion == TipoConciliacion.ManualExterno).ToList ()
                .ForEach (pago => {
                    CuponesConciliacion nuevo = new CuponesConciliacion();
                    pago.CopyTo(nuevo);
                    Context.ApplyChanges(nuevo);

                });


            // A null toDelete is allowed and skips the deletions. The ID query runs when the loop
            // enumerates it.
            if (toDelete != null)
            {
                var idsToDelete = toDelete.Select(x => x.ID);
                var itemsToDelete = Context.EmptyCuponesConciliacionSet.Where(x => idsToDelete.Contains(x.IDCuponesConciliacion));
                foreach (var item in itemsToDelete)
                {
                    Context.DeleteObject(item);
                }
            }
        }
        #endregion Conciliacion

        #region PagoTarjetas
        /// <summary>
        /// Sets both the manual-authorization flag and the manual-read flag of one card payment to
        /// the same value. The payment is looked up by its own ID and its invoice ID together, so a
        /// payment that belongs to another invoice is reported as not found.
        /// </summary>
        internal void ChangeTipoAutorizacionTCExterna(FacturaSelectionData factura, FacturaSelectionData.FacturaMedioPagoSelectionData medioPago, bool autorizacionManual)
        {
            if (factura == null)
                throw new ArgumentNullException("factura");
            if (medioPago == null)
                throw new ArgumentNullException("medioPago");

            var p = Context.EmptyFacturaMedioPagoSet.Where(x => x.IDFacturaMediopago == medioPago.ID && x.IDFactura == factura.ID).FirstOrDefault();
            if (p == null)
                throw new EntityNotFoundException(typeof(FacturaMedioPago), medioPago.ID);

            // Tracking starts before the assignment so ApplyChanges queues the change as an
            // update.
            p.StartTracking();
            p.TarjetaCreditoAutorizacionManual = p.TarjetaCreditoLecturaManual  = autorizacionManual;
            Context.ApplyChanges(p);

        }
        #endregion PagoTarjetas

        #region Comisiones

        /// <summary>
        /// Lists non-suspended invoices in the date range with their commission data. Optional
        /// filters are branch, seller, seller employee type, and recalculated-only. The names of
        /// the users who recalculated commissions are then resolved with one extra query.
        /// </summary>
        public List<ComisionGeneradas> GetComisionesGeneradas(EntityID<Sucursal> sucursalID,
                                                               DateTime? fechaDesde, DateTime? fechaHasta, EntityID<Usuario> usuarioVendedorID,  
                                                               long? idTipoEmpleado, bool comisionesRecalculadas)
        {
            // Null dates become open bounds, and the given ones are widened to whole days.
            fechaDesde = DateTimeUtil.GetDateFloorOrMinDate(fechaDesde);
            fechaHasta = DateTimeUtil.GetDateCeilingOrMaxDate(fechaHasta);

            var query = Context.EmptyFacturaSet
                               .Where(x => x.Suspendida == false &&
                                           x.FechaDocumento >= fechaDesde && x.FechaDocumento <= fechaHasta);

            // Each optional filter is added only when its argument is present, so passing all
            // nulls and false returns every non-suspended invoice in range.
            if (sucursalID != null)
                query = query.Where(x => x.IDSucursal == sucursalID.ID);

            if (usuarioVendedorID != null)
                query = query.Where(x => x.IDVendedor == usuarioVendedorID.ID);


            if (idTipoEmpleado != null)
                query = query.Where(x => x.IDTipoEmpleadoVendedor == idTipoEmpleado);

            if (comisionesRecalculadas)
                query = query.Where(x => x.IDRecalculoComision != null);

            // The client name is "Nombre Apellido" for retail clients, EmpresaCliente for
            // wholesale ones, and Nombre otherwise. The category is shown only when it is enabled.
            // ImporteProductosSinDto adds unit price plus tax times quantity for each line; a line
            // priced 100 with 22% tax and quantity 2 adds 244. DtoTotal is rounded to two
            // decimals.
            var queryRes = query.Select(x => new ComisionGeneradas
                                                {
                                                    IDDocumento = x.IDDocumento,
                                                    FechaDocumento = x.FechaDocumento,                                                   
                                                    CategoriaCliente = x.Cliente != null && x.Cliente.CategoriaCliente.Habilitado ? x.Cliente.CategoriaCliente.Nombre : null,
                                                    Cliente = x.Cliente is ClienteRetail ?         (x.Cliente as ClienteRetail).Nombre + " " +
                                                                                                   (x.Cliente as ClienteRetail).Apellido :
                                                                (x.Cliente is ClienteMayorista ? (x.Cliente as ClienteMayorista).EmpresaCliente :
                                                                x.Cliente.Nombre),
                                                    Comentarios = x.Observaciones,
                                                    DtoPromociones = x.DescuentoPromoReglas,
                                                    MontoDtoTarjetas = x.DescuentoTotalPromoFinancierasIVAInc,
                                                    TotalFinalIVAInc = x.TotalFinalIVAIncl,
                                                    TotalImpuestos = x.TotalImpuestos,
                                                    TotalDescuentosDocumentoYArticulos = x.TotalDescuentos,
                                                    EsDevolucion = x.TipoDocumento.EsDevolucion,
                                                    DtoUsuario = x.Descuento,
                                                    DtoTotal = Math.Round (x.DescuentoTotalPorcentaje, 2),
                                                    Numero = x.NumeroInterno,
                                                    Serie = x.SerieInterna,
                                                    Recargo = x.Recargo,
                                                    Redondeo = x.Redondeo,
                                                    Sucursal = x.Sucursal.Nombre,
                                                    UsuarioAudiatado = x.UsuarioDtoAuditado != null ? x.UsuarioDtoAuditado.NombreUsuario : null,
                                                    IDUsuarioAuditado = x.IDUsuarioDtoAuditado,
                                                    TotalArticulos = (double?)x.Lineas.Sum(y => y.Cantidad),
                                                    ImporteProductosSinDto = (double?)x.Lineas.Sum(y => (double)y.PrecioUnitario * (1 + (double)y.Impuesto / 100) * y.Cantidad), 
                                                    Vendedor = x.Vendedor.NombreUsuario,
                                                    ComisionVendedor = x.ComisionVendedor,
                                                    ComisionVendedorColor = x.ComisionVendedorColor,
                                                    TipoEmpleado = x.TipoEmpleadoVendedor.Nombre, 
                                                    IDRecalculo = x.IDRecalculoComision,
                                                    IDUsuarioRecalculo = x.RecalculoComision.UsrCreacion,
                                                    PuestoRecalculo = x.RecalculoComision.TipoEmpleado.Nombre
                                                });
            // The query runs here; the user names below are filled in on the in-memory results.
            var comisGene = queryRes.ToList();

            
            // Distinct recalculating user IDs are gathered, null included, so each name is fetched
            // only once.
            var itemsUsersRecalculo = comisGene.Select(x=>x.IDUsuarioRecalculo).Distinct().ToList();
            
            var usersRecalculoQry = Context.EmptyUsuarioSet.Where(x => itemsUsersRecalculo.Contains(x.IDUsuario)) ;

            // Only the ID and user name are read, keyed by ID for the lookup below.
            var usersRecalculs = usersRecalculoQry.Select(x => new {x.IDUsuario, x.NombreUsuario}).ToDictionary(x => x.IDUsuario, x => x.NombreUsuario);

            foreach (var item in comisGene )
            {
                // Only recalculated rows carry a recalculating user, so the others keep a null
                // UsuarioRecalculo.
                if (item.IDUsuarioRecalculo != null)
                    item.UsuarioRecalculo = usersRecalculs[item.IDUsuarioRecalculo.Value];
            }
            return comisGene;

        }
        #endregion Comisiones
    }
}
