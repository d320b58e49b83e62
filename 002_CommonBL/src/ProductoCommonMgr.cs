using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Entities;
using System.Data.Objects;
using MileLio.Common.BL.ParamObjects;
using MileLio.Commons.Utils;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Properties;

namespace MileLio.Common.BL
{
    public partial class ProductoCommonMgr:BLManager
    {
        /// <summary>
        /// Permite obtener el precio de VENTA de los SKUEmpresa pasados como parámetro, calculado según los criterios establecidos en el Use Case 74
        /// </summary>
        /// <param name="skusEmpresa">SKUEmpresa de los que se quiere saber el precio de venta </param>
        /// <param name="idCliente">Cliente al que se le está vendiendo para así verificar si tiene alguna ListaPrecio asociada. Si es null o el cliente no tiene ninguna LP asociada,
        /// se selecciona según las reglas del UC 74</param>
        /// <param name="moneda">Moneda en la que se quiere el resultado. Si se pasa null, se considera la moneda de la Empresa logueada</param>
        /// <param name="listaOverride">Si por cualquier motivo se debe obligar a usar alguna lista en particular por encima de la posiblemente asociada al cliente y las reglas del UC 74,
        /// se indica en este parámetro. Si no se desea, pasarle null</param>
        public List<KeyValuePair<long, Decimal>> GetPreciosSKUsEmpresaForSales(List<long> skusEmpresa, long? idCliente, Moneda moneda, ListaPrecio listaOverride, Sucursal sucursalConsultar)
        {
            // The result holds only SKUs for which some list gave a price. A SKU with no price is
            // left out rather than returned as zero, and a repeated ID yields a repeated entry.
            if (skusEmpresa == null) throw new NullReferenceException("skusEmpresa");
            if (sucursalConsultar == null) sucursalConsultar = this.Sucursal;
            if (sucursalConsultar == null) throw new ErrorDeProgramacionException("No se debe llamar a GetPreciosSKUsEmpresaForSales desde el Manager sin Sucursal logueada");

            if (listaOverride != null)
            {
                var plSuc = this.GetListaPrecioSucursal(sucursalConsultar.ID, listaOverride.ID);
                // The override is rejected only when it is linked to the branch and not Vigente.
                // An override with no ListaPrecioSucursal row for this branch passes this check.
                if (plSuc != null && !plSuc.Vigente) throw new BusinessException(String.Format(ExceptionsMsgs.ListaPreciosNoVigente, listaOverride.Nombre), ExceptionType.User);
            }

            var toReturn = new List<KeyValuePair<long, Decimal>>();
            if (moneda == null) moneda = this.Empresa.Moneda;

            // El .Include es para que TP NO lo tenga en cuenta para los 
            //  empty contexts y no me traiga toda la BD
            var listasPrecioSucursalList = this.Context.EmptyListaPrecioSucursalSet.Include(x => x.ListaPrecio).Where(x => x.IDSucursal == sucursalConsultar.ID).ToList();
            // Loaded once per call and reused for every SKU in the loop below.
            var listasPrecioVigentesList = this.GetAllListaPrecioSelectionDataWithFullStructureLoaded();

            // Intento recuperar la(s) ListaPrecio(s) del Cliente
            ListaPrecio listaPrecioCliente = null;
            if (idCliente != null)
            {
                // A wholesale client's own list takes precedence. The category list is used only
                // when that is missing and the category is Habilitado.
                listaPrecioCliente = this.Context.EmptyClienteMayoristaSet.
                                            Where(x => x.IDCliente == idCliente).
                                            Select(x => x.ListaPrecios).
                                            FirstOrDefault();
                if (listaPrecioCliente == null)
                {
                    var categoriaCliente = this.Context.EmptyClienteSet.
                                                    Where(x => x.IDCliente == idCliente).
                                                    Select(x => x.CategoriaCliente).
                                                    FirstOrDefault();
                    if(categoriaCliente!=null && categoriaCliente.Habilitado)                    
                        listaPrecioCliente = new ClienteCommonMgr(this.Context, CallerUser, Empresa, Sucursal).GetListaPreciosCategoriaCliente(categoriaCliente, IDsHelper.GetEntityID(sucursalConsultar));                    
                }
            }
            
            // Lookup order per SKU: override, then the client list, then the branch lists by
            // Ordenbusqueda. The first price found wins and is converted from that list's currency
            // with the default Compra/Venta choice of ConvertPrecio.
            foreach (var skuEmpresaID in skusEmpresa)
            {
                var listaUsada = default(ListaPrecio);                                    
                var precio = default(Decimal?);                

                // Becomes true once any list has been queried through the ID overload. From then
                // on, branch lists go through the selectionData overload. After an override or
                // client list, even the first branch list does.
                var lpExcluyendoHeredadas = false;
                if (listaOverride != null)
                {   
                    listaUsada = listaOverride;
                    precio = this.GetPrecioRealSKUEmpresa(skuEmpresaID, IDsHelper.GetEntityID(listaUsada), listasPrecioVigentesList);
                    lpExcluyendoHeredadas = true;
                }

                // Si no tenía override o no tenía un precio, me fijo si el cliente tiene una lp
                if (!precio.HasValue && listaPrecioCliente!=null)
                {
                    listaUsada = listaPrecioCliente;
                    precio = this.GetPrecioRealSKUEmpresa(skuEmpresaID, IDsHelper.GetEntityID(listaUsada), listasPrecioVigentesList);
                    lpExcluyendoHeredadas = true;
                }

                // Si no tenía override, no había y el cliente no tiene una lista asociada, o igual no tenía precio, voy viendo las de sucursal
                if (!precio.HasValue)
                {
                    // Each pass resumes from the order reached by the previous pass, so a list
                    // that gave no price is not revisited.
                    var ordenLista = 1;
                    listaUsada = null;
                    while (!precio.HasValue)
                    {
                        // Orders are scanned only up to the number of lists linked to the branch,
                        // and gaps are skipped. With three lists at orders 1, 2 and 5, order 5 is
                        // never reached.
                        while (listaUsada == null && ordenLista <= listasPrecioSucursalList.Count)
                        {
                            var listaEnSucursal = listasPrecioSucursalList.FirstOrDefault(x => x.Ordenbusqueda == ordenLista);
                            if (listaEnSucursal != null) listaUsada = listaEnSucursal.ListaPrecio;
                            ordenLista++;
                        }

                        // All branch lists are exhausted without a price, so this SKU is omitted
                        // from the result.
                        if (listaUsada == null)// no había más para revisar, salgo
                        {
                            break;
                        }

                        if (!lpExcluyendoHeredadas)
                        {
                            precio = this.GetPrecioRealSKUEmpresa(skuEmpresaID, new EntityID<ListaPrecio>(listaUsada.IDListaPrecio), listasPrecioVigentesList);
                            lpExcluyendoHeredadas = true;
                        }
                        else
                        {
                            // Aca se que la listaUsada no tiene precio, pero tal vez una de sus bases
                            var selectionData = listasPrecioVigentesList.Where(x => x.ID == listaUsada.IDListaPrecio).First();
                            precio = GetPrecioRealSKUEmpresa(selectionData, skuEmpresaID);
                        }

                        // No se encontro un precio.
                        if (precio == null) listaUsada = null;
                    }// while
                }

                // Ahora guardo el precio configurado para ese SKUEmpresa teniendo en cuenta la moneda en la que esta guardado y la
                // que pidieron
                if (precio != null)
                    toReturn.Add(new KeyValuePair<long, Decimal>(skuEmpresaID, this.ConvertPrecio(precio.Value, IDsHelper.GetReferenceEntityID(listaUsada, x => x.Moneda), IDsHelper.GetEntityID(moneda), false, IDsHelper.GetEntityID(sucursalConsultar))));
            }

            return toReturn;
        }

        public ListaPrecioSucursal GetPrimeraListaPrecioSucursalVigente(EntityID<Sucursal> sucursalConsultar)
        {
            ListaPrecioSucursal toReturn = null;
            // Same bound as the sales lookup: orders above the count of linked lists are never
            // checked.
            var totalListasUsables = this.Context.EmptyListaPrecioSucursalSet.Where(x => x.IDSucursal == sucursalConsultar.ID).Count();
            for (var ordenLista = 1; toReturn == null && ordenLista <= totalListasUsables; ordenLista++)
            {
                toReturn = this.GetListaPrecioSucursalVigente(sucursalConsultar, ordenLista);
            }
            return toReturn;
        }

        public Decimal GetPrecioSKUEmpresaForFacturacion(long idSKUEmpresa, long? idCliente, Moneda moneda, ListaPrecio listaOverride, Sucursal sucursalAConsultar)
        {
            var precios = this.GetPreciosSKUsEmpresaForSales(new List<long>() { idSKUEmpresa }, idCliente, moneda, listaOverride, sucursalAConsultar);

            // The cast to Decimal? separates a missing SKU (null) from a real price of 0.
            Decimal? hay = precios.Where(x => x.Key ==idSKUEmpresa).Select(x => (Decimal?)x.Value).FirstOrDefault() ;

            if (hay.HasValue)
            {
                return hay.Value;
            }
            else //no lo encontramos
            {
                // Bug #14422: Mejorando el mensaje de “Precio no Encontrado”.
                // Data necesaria para la excepción nueva:
                var descripcionSKU = this.Context.EmptySKUEmpresaSet.Where(x => x.IDSKUEmpresa == idSKUEmpresa).Select(x => x.SKU.Producto.Nombre).First();
                // First needs an internal barcode row for the SKU. Without one it throws
                // InvalidOperationException before PrecioNotFoundException is built.
                var codigoBarra = this.Context.EmptyCodigoBarraSet.Where(x => x.IDSKUEmpresa == idSKUEmpresa && x.EsInterno == true).Select(x => x.CodigoBarras).First();
                // Without a client the message shows "GENÉRICO".
                var nombreCliente = idCliente.HasValue ? this.Context.EmptyClienteSet.Where(x => x.IDCliente == idCliente).Select(x => x.Nombre + " " + x.EmpresaCliente).First() : "GENÉRICO";
              
                throw new PrecioNotFoundException( descripcionSKU, codigoBarra, nombreCliente);
                
            }
        }

        /// <summary>
        /// Converts through the local currency in two legs at today's rate. By default the origin
        /// leg multiplies by Compra and the destination leg divides by Venta; the flag swaps both.
        /// Example: 10 units, origin Compra 40, destination Venta 44, gives 400 local, then 400 /
        /// 44 ≈ 9.09.
        /// </summary>
        public Decimal ConvertPrecio(Decimal precio, EntityID<Moneda> monedaOrigen, EntityID<Moneda> monedaDestino, Boolean invertirValoresCompraVentaAUtilizar = false, EntityID<Sucursal> idSucursal = null)
        {
            if (monedaOrigen == null) throw new System.ArgumentNullException("monedaOrigen");
            if (monedaDestino == null) throw new System.ArgumentNullException("monedaDestino");
            if (idSucursal == null)
            {
                if (this.Sucursal == null) throw new ErrorDeProgramacionException("Error al obtener la cotización: Sucursal = NULL");
                else idSucursal = IDsHelper.GetEntityID(this.Sucursal);
            }

            // Equal currencies return before any Empresa or rate lookup, so this case works
            // without a local currency configured.
            if (monedaOrigen.ID == monedaDestino.ID) return precio;

            // PRIMERO: PASO A MONEDA LOCAL: legibilidad en CALIDAD A pedido de UC 211: Método Auxiliar para Convertir Precios
            var empresa = this.Empresa;
            if (empresa == null && idSucursal == null && this.Sucursal == null) throw new ErrorDeProgramacionException("No se puede llamar a ConvertPrecio sin Empresa logueada, Sucursal logueada o idSucursal");
            if (empresa == null)
            {
                if (this.Sucursal != null) empresa = this.Sucursal.Empresa;
                // When nothing is logged in, the Empresa comes from the branch record.
                if (empresa == null) empresa = this.Context.EmptySucursalSet.Where(x => x.IDSucursal == idSucursal.ID).Select(x => x.Empresa).FirstOrDefault();
            }
            if (!empresa.IDMonedaLocal.HasValue) throw new BusinessException("No se ha configurado la moneda local para la empresa " + empresa.Nombre, ExceptionType.Administrator);
            var idMonedaLocal = empresa.IDMonedaLocal.Value;
            var fechaActual = CommonFacade.FechaActual();

            var coMgr = new FacturacionCommonMgr(this.Context, this.CallerUser, this.Empresa, this.Sucursal);
            Decimal precioEnMonedaLocal;
            if (monedaOrigen.ID == idMonedaLocal)
            {
                precioEnMonedaLocal = precio;
            }
            else
            {
                var cotDelDia = coMgr.GetCotizacionMoneda(idSucursal, monedaOrigen, fechaActual);


                var valorAUtilizar = invertirValoresCompraVentaAUtilizar ? cotDelDia.Venta : cotDelDia.Compra;
                precioEnMonedaLocal = precio * valorAUtilizar;
            }

            if (monedaDestino.ID == idMonedaLocal)
            {
                return precioEnMonedaLocal;
            }
            else
            {
                var cotDelDia = coMgr.GetCotizacionMoneda(idSucursal, monedaDestino, fechaActual);


                var valorAUtilizar = invertirValoresCompraVentaAUtilizar ? cotDelDia.Compra : cotDelDia.Venta;
                return precioEnMonedaLocal / valorAUtilizar;
            }
        }

        /// <summary>
        /// Same two legs as ConvertPrecio, but one interbank Valor serves both directions and the
        /// logged Empresa is required. Example: 10 units at origin Valor 40 gives 400 local, and at
        /// destination Valor 50 that is 8.
        /// </summary>
        public Decimal ConvertPrecioCotizInterbancaria(Decimal precio, EntityID<Moneda> monedaOrigen, EntityID<Moneda> monedaDestino)
        {
            if (monedaOrigen == null) throw new System.ArgumentNullException("monedaOrigen");
            if (monedaDestino == null) throw new System.ArgumentNullException("monedaDestino");

            if (monedaOrigen.ID == monedaDestino.ID) return precio;

            // PRIMERO: PASO A MONEDA LOCAL: legibilidad en CALIDAD A pedido de UC 211: Método Auxiliar para Convertir Precios
            if (!this.Empresa.IDMonedaLocal.HasValue) throw new BusinessException("No se ha configurado la moneda local para la empresa " + this.Empresa.Nombre, ExceptionType.Administrator);
            var idMonedaLocal = this.Empresa.IDMonedaLocal.Value;
            var fechaActual = CommonFacade.FechaActual();

            var coMgr = new FacturacionCommonMgr(this.Context, this.CallerUser, this.Empresa, this.Sucursal);
            Decimal precioEnMonedaLocal;
            if (monedaOrigen.ID == idMonedaLocal)
            {
                precioEnMonedaLocal = precio;
            }
            else
            {
                var cotInterb = coMgr.GetCotizacionInterbancaria(monedaOrigen, fechaActual);
                precioEnMonedaLocal = precio * cotInterb.Valor;
            }

            if (monedaDestino.ID == idMonedaLocal)
            {
                return precioEnMonedaLocal;
            }
            else
            {
                var cotInterb = coMgr.GetCotizacionInterbancaria(monedaDestino, fechaActual);
                return precioEnMonedaLocal / cotInterb.Valor;
            }
        }

        public List<SKUPrecioEdit> GetPreciosSKU(List<SKUEmpresaSelectionData> skus, List<EntityID<ListaPrecio>> listasDePrecioIDs)
        {
            List<SKUPrecioEdit> toReturn;

            if (listasDePrecioIDs != null && listasDePrecioIDs.Any())
            {
                // Para dar velocidad, primero voy a traerme todos los ListaPrecio que necesito junto con su Moneda
                var listasConHerenciaIDs = listasDePrecioIDs.Select(x => x.ID).ToList();
                var skusIDs = skus.Select(x => x.ID).ToList();

                // Unused here; each list's Moneda is read through lpObj.Moneda below.
                var monedas = this.Context.EmptyMonedaSet.ToList();

                // All lists are loaded with their base chain and then filtered in memory. Passed
                // IDs with no matching list are silently dropped.
                var listasDeIdPasadas = this.Context.EmptyListaPrecioSet.Include(x => x.ListaBase.ListaPrecio).ToList();
                var todasListasPrecio = listasDeIdPasadas.Where(x => listasConHerenciaIDs.Contains(x.IDListaPrecio)).ToList();
                // Ahora voy armando la lista de IDs de todas abuelas de todas las listas que necesito
                foreach (ListaPrecio lp in todasListasPrecio)
                {
                    var currOne = lp;
                    while (currOne.ListaBase != null)
                    {
                        // Ancestors are added so the single price query below also fetches
                        // inherited prices.
                        if (!listasConHerenciaIDs.Contains(currOne.ListaBase.IDListaPrecio)) listasConHerenciaIDs.Add(currOne.ListaBase.IDListaPrecio);
                        currOne = currOne.ListaBase.ListaPrecio;
                    }
                }

                // Keyed as "SKU|list", for example "15|3". A second price for the same pair makes
                // ToDictionary throw ArgumentException.
                var allPrecios = this.Context.EmptyPrecioSKUSet.
                                            Where(x => listasConHerenciaIDs.Contains(x.IDListaPrecio) && skusIDs.Contains(x.IDSKUEmpresa)).
                                            Select(x => new SKUPrecioEdit
                                            {
                                                IDPrecioSKU       = x.IDPrecioSKU,
                                                IDListaPrecio     = x.IDListaPrecio,
                                                IDSKUEmpresa      = x.IDSKUEmpresa,
                                                Precio            = x.Precio
                                            }).ToDictionary(x => x.IDSKUEmpresa + "|" + x.IDListaPrecio);
                
                var oneSKUListaPre = new SKUPrecioEdit();
                var listaPreciosJoinedWithSKUsList = new List<SKUPrecioEdit>();
                // Rows come grouped by list, then SKU: one row per pair, whether it has its own
                // price, an inherited one or none.
                foreach (ListaPrecio lpObj in todasListasPrecio)
                {
                    foreach (SKUEmpresaSelectionData skue in skus)
                    {
                        
                        // TryGetValue sets the out value to null on a miss, so nothing carries
                        // over from the previous SKU.
                        allPrecios.TryGetValue(skue.ID + "|" + lpObj.ID, out oneSKUListaPre);
                        
                        // The dictionary entry itself is filled in and returned.
                        if (oneSKUListaPre != null)
                        {
                            oneSKUListaPre.TipoListaPrecio = lpObj.TipoListaPrecios;
                            oneSKUListaPre.SimboloMoneda = lpObj.Moneda.Simbolo;
                        }
                        else
                        {
                            var currLpPorHerencia = lpObj.ListaBase;
                            while (currLpPorHerencia != null)
                            {
                                
                                allPrecios.TryGetValue(skue.ID + "|" + currLpPorHerencia.IDListaPrecio, out oneSKUListaPre);
                                if (oneSKUListaPre != null)
                                {
                                    // A copy is made so the row carries the requested list's ID
                                    // and currency symbol instead of the base list's. The break
                                    // keeps the nearest ancestor's price.
                                    oneSKUListaPre = new SKUPrecioEdit
                                    {
                                        IDPrecioSKU = oneSKUListaPre.IDPrecioSKU,
                                        EsHeredado = true,
                                        IDListaPrecio = lpObj.ID,
                                        IDSKUEmpresa = oneSKUListaPre.IDSKUEmpresa,
                                        Precio = oneSKUListaPre.Precio,
                                        TipoListaPrecio = lpObj.TipoListaPrecios,
                                        SimboloMoneda = lpObj.Moneda.Simbolo
                                    };
                                    break;

                                }
                                currLpPorHerencia = currLpPorHerencia.ListaPrecio.ListaBase;
                            }

                            // No price anywhere in the chain yields a 0 placeholder with no
                            // IDPrecioSKU.
                            if (oneSKUListaPre == null)
                                oneSKUListaPre = new SKUPrecioEdit
                                {
                                    IDListaPrecio = lpObj.ID,
                                    IDSKUEmpresa = skue.ID,
                                    Precio = 0,
                                    TipoListaPrecio = lpObj.TipoListaPrecios,
                                    SimboloMoneda = lpObj.Moneda.Simbolo
                                };
                        }
                        // Datos que no dependen de si es Heredado o no 
                        oneSKUListaPre.ListaPrecio = lpObj.Nombre;
                        oneSKUListaPre.SKU = skue;
                        listaPreciosJoinedWithSKUsList.Add(oneSKUListaPre);
                    } // foreach skus aqui traigo los datos que voy necesitando
                    

                } //foreach listaObj agrego los precios para cada SKUEmpresa visualizando herencias

                toReturn = listaPreciosJoinedWithSKUsList;
            } // if (listasDePrecioIDs != null && listasDePrecioIDs.Any()) === existen LPs seleccionados
            else
            {
                // Without lists, each SKU gets one row with only its SKU fields set.
                toReturn = skus.Select(x => new SKUPrecioEdit { IDSKUEmpresa=x.ID, SKU = x }).ToList();                                             
            }

            return toReturn;
        }

        public ListaPrecio GetListaPreciosByID(long id)
        {
            if (this.Empresa == null) throw new BusinessException(Messages.Seguridad_GetListaPreciosRequiresLoggedEmpresa, ExceptionType.Administrator);
            // Every list is loaded and filtered in memory; an unknown ID returns null.
            var lps = this.Context._ListaPrecioSet.Include(x => x.ListaBase).ToList();
            return lps.Where(x => x.IDListaPrecio == id).FirstOrDefault();
        }
    }
}
