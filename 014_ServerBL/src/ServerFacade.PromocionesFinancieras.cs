/*
 * Business-logic entry points on ServerFacade for financial promotions on credit cards, plus
 * loading a product for SKU editing. Each method gets an entity context and runs its work inside
 * try/catch, and every caught exception is rethrown through BLExceptionHandler.HandleException.
 * Methods taking a QueryHelper get the context from GetContext and hand it to DisposeIfNeeded in
 * finally. The others open a fresh context in a using block. Promotion queries are delegated to
 * FacturacionCommonMgr, which is built with the caller user, company and branch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Entities;
using MileLio.Commons.Exceptions;
using MileLio.Common.BL;
using MileLio.Common.BL.Utils;
using MileLio.Commons.Utils;

namespace MileLio.Server.BL
{
	public partial class ServerFacade : CommonFacade
	{

        /// <summary>
        /// Stores the day number as text under the configuration key RESET_EMPLEADOS_LIMIT, so 15
        /// is saved as "15". No range check is made here.
        /// </summary>
        public void SetDiaReseteoLimitesCompraEmpleados(int nroDia)
        {
            try
            {
                using (MileLioEntities context = CreateNewContext())
                {
                    context.SetConfigurationDBValue("RESET_EMPLEADOS_LIMIT", nroDia.ToString());
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        public List<PromocionFinanciera> GetPromocionesFinancierasTarjeta(EntityID<TarjetaCredito> tarjeta, 
                                                                        bool incluirHistoricas,
                                                                        QueryHelper qHelper)
        {
		    MileLioEntities context = GetContext(qHelper);
		    try
		    {
                // The manager shares this request's context, so everything it loads lives in the
                // context that finally passes to DisposeIfNeeded, on both success and failure.
                var fMgr = new FacturacionCommonMgr(context, CallerUser, Empresa, Sucursal);

                return fMgr.GetPromocionesFinancierasTarjeta(tarjeta, incluirHistoricas);
 		    }
		    catch (Exception ex)
		    {
			    throw BLExceptionHandler.HandleException(ex);
		    }
            finally
            {
                DisposeIfNeeded(qHelper, context);
            }
        }


        public List<PromocionFinanciera> GetPromocionesFinancierasTarjetaByFilter(DateTime? FechaDesde, 
                                                                                DateTime? FechaHasta, 
                                                                                EntityID<Banco> Banco, 
                                                                                EntityID<TarjetaCredito> Tarjeta, 
                                                                                String Nombre,
                                                                                QueryHelper qHelper = null)
        {
            MileLioEntities context = GetContext(qHelper);
            try
            {
                // Each filter argument, including null values, is passed to the manager unchanged.
                var fMgr = new FacturacionCommonMgr(context, CallerUser, Empresa, Sucursal);
                return fMgr.GetPromocionesFinancierasTarjetaByFilter(FechaDesde, FechaHasta, Banco, Tarjeta, Nombre);
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                DisposeIfNeeded(qHelper, context);
            }
        }

        public List<string> GetNombresPromocionesDistinct()
        {
            List<String> result = new List<string>();
            try
            {
                using (MileLioEntities context = CreateNewContext())
                {
                    // Only the Nombre column is projected, and duplicates are removed inside the
                    // query, so each name appears once in the returned list.
                    result = context.EmptyPromocionFinancieraSet.Select(x => x.Nombre).Distinct().ToList<String>();
                }
                return result;
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        public void ActulizarFechasPromocionesFinancieras(List<long> list, DateTime FechaDesde, DateTime FechaHasta)
        {
            try
            {
                using (MileLioEntities context = CreateNewContext())
                {
                    // Only promotions whose ID is in list are loaded. An empty list matches none,
                    // so SaveChanges has nothing to write, and an ID repeated in the list still
                    // loads its promotion once.
                    var promos = context.EmptyPromocionFinancieraSet.Where(x => list.Contains(x.IDPromocionFinanciera)).ToList();
                    promos.ForEach(delegate(PromocionFinanciera item)
                    {
                        item.VigenciaDesde = FechaDesde;
                        item.VigenciaHasta = FechaHasta;
                    });
                    // Both validity dates of every matched promotion are written in a single
                    // SaveChanges call.
                    context.SaveChanges();                 
                }
                
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        public ProductoEmpresa GetProductoForEditSKUs(long idProductoEmpresa, 
                                                    QueryHelper qHelper)
        {
		    MileLioEntities context = GetContext(qHelper);
		    try
		    {
                // These ToList results are discarded. Loading these rows into the context lets the
                // tracked entities be linked to the product's related objects.
                context._EmptyCalidadSet.ToList();
                context._EmptyTalleSet.ToList();
                context.EmptyUnidadSet.ToList();

			    var prod = context.ProductoEmpresaSet
									    .Include(x => x.Producto.UnidadGestion)
									    .Where(x => x.IDProductoEmpresa == idProductoEmpresa)
									    .FirstOrDefault();

			    // A missing product raises EntityNotFoundException, which then passes through
			    // HandleException like any other error.
			    if (prod == null)
				    throw new EntityNotFoundException(typeof(ProductoEmpresa), idProductoEmpresa);

                //cargo los talles de la talleria, si es que tiene
			    if (prod.Producto.IDTalleria != null)
			    {
                    context.TalleriaProductoSet.Include(x => x.Talles)
			    		.Where(x => x.IDTalleria == prod.Producto.IDTalleria)
			    		.ToList();
			    }
				    
			    //cargo los SKUs
			    context.LoadProperty(prod, x => x.SKUsEmpresa);

			    //los skus y el skuempresa
			    var idsSKUs = prod.SKUsEmpresa.Select(x => x.IDSKU).ToList();
			    // If the product has no SKUs, both ID lists are empty and the Contains filters
			    // below load nothing.
			    var idsSKUEmpresa = prod.SKUsEmpresa.Select(x => x.IDSKUEmpresa).ToList();

                // The results are kept only in the context, which links the loaded barcodes, cost
                // and properties to the SKUEmpresa objects reachable from prod.
                context._SKUEmpresaSet.Include(x => x.CodigosBarras)
                                        .Include(x => x.Costo)
                                        .Include(x => x.Propiedades)
                                        .Where(x => idsSKUEmpresa.Contains(x.IDSKUEmpresa))
                                        .ToList();
                context._EmptySKUSet.Include(x => x.Valores).Where(x => idsSKUs.Contains(x.IDSKU)).ToList();

			    //cargo los precios 
			    var precios = context.PrecioProveedorSet.Include(x => x.Proveedor)
			    					.Where(x => x.IDSKUEmpresa != null && idsSKUEmpresa.Contains(x.IDSKUEmpresa.Value))
			    					.ToList();

                // Price rows with a null IDSKUEmpresa are excluded before .Value is read. Supplier
                // and competitor prices are loaded into the context and are not assigned to prod
                // here.
                var preciosComp = context.PrecioCompetenciaSet
                                        .Where(x => (x.IDSKUEmpresa != null && idsSKUEmpresa.Contains(x.IDSKUEmpresa.Value)))
                                        .ToList();

                // Loads the component rows whose composite is one of the product's SKUEmpresa,
                // each with its component's barcodes and product.
                context.EmptySKUComponenteSet.Include(x => x.Componente.CodigosBarras)
                                             .Include(x => x.Componente.SKU.Producto)
                                             .Where(x => idsSKUEmpresa.Contains(x.IDCompuesto))
                                             .ToList();

			    // The finally block runs DisposeIfNeeded before the caller receives prod, so the
			    // related data it needs is loaded before this return.
			    return prod;
		    }
		    catch (Exception ex)
		    {
			    throw BLExceptionHandler.HandleException(ex);
		    }
            finally
            {
                DisposeIfNeeded(qHelper, context);
            }
        }
	}
}
