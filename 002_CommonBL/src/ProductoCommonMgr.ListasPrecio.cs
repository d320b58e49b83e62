using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Entities;
using MileLio.Commons.Exceptions;
using System.Linq.Expressions;
using MileLio.Commons.Utils;
using MileLio.Common.BL.ParamObjects;
using System.Data.SqlClient;
using System.Data;
using MileLio.Commons;
using System.Data.Objects;
using System.Transactions;
using System.Media;
using MileLio.ParserReglas;
using MileLio.Commons.Properties;

namespace MileLio.Common.BL
{
    /// <summary>
    /// Maneja todos los aspectos relacionados con las entidades del DLL ProductosMODEL
    /// que aplican a todas las aplicaciones del sistema
    /// 
    /// Tiene todos los métodos partial generados desde la especificacion del MODEL
    /// </summary>
    public partial class ProductoCommonMgr : BLManager
    {
        /// <summary>
        /// Obtiene la lista de precios con sus precios de los sku pedido y en que listas estan estos precios, se hace como le id de la lista
        /// pida mas su id y sus id de listas relacionadas si las hay en el orden de prioridad de estas listas
        /// </summary>
        /// <param name="idListaPrecios"></param>
        /// <param name="recursivo"></param>
        /// <returns></returns>
        public ListaPrecioSelectionData GetListaPrecios(long idListaPrecios, bool recursivo)
        {
            // Id 0 returns null without querying.
            if (idListaPrecios == 0)
            {
                return null;
            }
            //la lista principal, siempre tiene id's relacionados
            Context.EmptyMonedaSet.ToList();
            Context.EmptyTemporadaSet.ToList();
            var listasFull = Context.EmptyListaPrecioSet.Include(x => x.ListaBase).ToList();
            // Throws if the id does not exist.
            var principal = listasFull.Single(x => x.ID == idListaPrecios);
            // The exception at the end assumes this sequence contains the requested list itself,
            // together with its bases in priority order.
            var idsListasRelacionadas = principal.SecuenciaPadres.Select(x => x.ID).ToList();
            var precios = Context.EmptyPrecioSKUSet.Where(x => idsListasRelacionadas.Contains(x.IDListaPrecio))
                   .Select(x => new PrecioSKUSelectionData
                   {
                       ID = x.IDPrecioSKU,
                       IDListaPrecio = x.IDListaPrecio,
                       Precio = x.Precio,
                       OriginalPrecio = x.Precio,
                       Porcentaje = x.Porcentaje,
                       OriginalPorcentaje = x.Porcentaje,
                       IDSKUEmpresa = x.IDSKUEmpresa
                   }).ToList();
            //No se filtran las categorias para no perder skus sin sincronizar (que no tengan relacion con ninguna categoria) y no se vean en la consulta de precios  
            var skusEmpresa = GetSKUsEmpresaByFilterSinCategorias(null, null, new ProductoFilterParam(precios.Select(x => x.IDSKUEmpresa).Distinct().ToList()));
            // The inner join drops prices whose SKU was not returned by the SKU query.
            var preciosCompletos = (from x in precios
                                    join sku in skusEmpresa on x.IDSKUEmpresa equals sku.ID
                                    select new PrecioSKUSelectionData
                                    {
                                        ID = x.ID,
                                        IDListaPrecio = x.IDListaPrecio,
                                        Precio = x.Precio,
                                        OriginalPrecio = x.OriginalPrecio,
                                        Porcentaje = x.Porcentaje,
                                        OriginalPorcentaje = x.OriginalPorcentaje,
                                        IDSKUEmpresa = x.IDSKUEmpresa,
                                        SKUEmpresa = sku
                                    }).ToList();

            // ToDictionary throws if one list has two prices for the same SKU.
            var dataByLista = preciosCompletos.GroupBy(x => x.IDListaPrecio).Select(x =>
                new ListaPrecioSelectionData
                {
                    ID = x.Key,
                    Precios = x.ToDictionary(y => y.IDSKUEmpresa)
                }
                ).ToList();

            // Lists in the chain with no prices get an empty entry. That way base links can be
            // resolved and the requested list is always present.
            idsListasRelacionadas.Where(x => dataByLista.SingleOrDefault(y => y.ID == x) == null).ToList().ForEach(x =>
                    dataByLista.Add(new ListaPrecioSelectionData { ID = x, Precios = new Dictionary<long, PrecioSKUSelectionData>() })
                );

            foreach (var listaSel in dataByLista)
            {
                var lista = listasFull.SingleOrDefault(x => x.ID == listaSel.ID);
                var lBase = lista.ListaBase;
                if (lBase != null)
                {
                    // The base points to the object in dataByLista, not to the entity. A base
                    // outside the chain leaves both ListaPrecioBase and IDListaPrecioBase unset.
                    listaSel.ListaPrecioBase = dataByLista.SingleOrDefault(x => x.ID == lBase.ID);
                    if (listaSel.ListaPrecioBase != null)
                        listaSel.IDListaPrecioBase = listaSel.ListaPrecioBase.ID;
                }
                listaSel.Nombre = lista.Nombre;
                listaSel.Descripcion = lista.Descripcion;
                listaSel.TipoPreciosLista = lista.TipoPreciosLista;
                listaSel.TipoListaPrecios = lista.TipoListaPrecios;
                listaSel.TipoRedondeo = lista.TipoRedondeo;
                // Depends on the preloaded seasons and currencies. A list without Temporada or
                // Moneda throws here.
                listaSel.Temporada = lista.Temporada.Nombre;
                listaSel.Moneda = lista.Moneda.Nombre;
                listaSel.MonedaSimbolo = lista.Moneda.Simbolo;
                listaSel.ColorFuente = lista.ColorFuente;
                listaSel.ColorFondo = lista.ColorFondo;
                listaSel.Activa = lista.Activa;
            }
            var principalWithPrecios = dataByLista.SingleOrDefault(x => x.ID == idListaPrecios);
            //Esto no debería pasar
            if (principalWithPrecios == null)
                throw new ErrorDeProgramacionException("La lista consultada siempre debe estar en dataByLista porque se agrega a mano si no tiene precios");
            return principalWithPrecios;
        }

        /// <summary>
        /// Consigue la lista de precios hasta su base y crea una nueva con ellos recursivamente
        /// </summary>
        /// <param name="listaPrecio"></param>
        /// <returns></returns>
        public static ListaPrecioSelectionData GetPreciosListaCompleta(ListaPrecioSelectionData listaPrecio)
        {
            var res = new ListaPrecioSelectionData
            {
                ID = listaPrecio.ID,
                Nombre = listaPrecio.Nombre,
                TipoPreciosLista = listaPrecio.TipoPreciosLista,
                Descripcion = listaPrecio.Descripcion,
                TipoListaPrecios = listaPrecio.TipoListaPrecios,
                TipoRedondeo = listaPrecio.TipoRedondeo,
                VigenciaDesde = listaPrecio.VigenciaDesde,
                VigenciaHasta = listaPrecio.VigenciaHasta,
                Temporada = listaPrecio.Temporada,
                Moneda = listaPrecio.Moneda,
                MonedaSimbolo = listaPrecio.MonedaSimbolo,
                ColorFuente = listaPrecio.ColorFuente,
                ColorFondo = listaPrecio.ColorFondo,
                ListaPrecioBase = listaPrecio.ListaPrecioBase,
                IDListaPrecioBase = listaPrecio.IDListaPrecioBase,
                Activa = listaPrecio.Activa,
                Precios = new Dictionary<long, PrecioSKUSelectionData>()
            };
            // Revisar y agregar los que faltan recursivamente si estan en todos los niveles
            for (var lista = listaPrecio; lista != null; lista = lista.ListaPrecioBase)
            {
                // Example: the list prices SKU 5, its base prices 5 and 7. The result holds the
                // list's 5 and the base's 7.
                foreach (var sku in lista.Precios.Values)
                {
                    if (!res.Precios.ContainsKey(sku.IDSKUEmpresa))
                    {
                        if (lista.TipoPreciosLista == MileLio.Commons.Utils.TipoPreciosLista.xPorcentaje)
                        {
                            // Overwrites Precio on the shared object with the resolved price, or 0
                            // when none resolves. The source list sees the change too.
                            sku.Precio = ProductoCommonMgr.GetPrecioRealSKUEmpresa(lista, sku.IDSKUEmpresa) ?? 0;
                        }
                        //Se agrega la linea de listaResul.Precios
                        res.Precios.Add(sku.IDSKUEmpresa, sku);
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Dada una sucursal y un lista de precio, devuelve la entidad que los relaciona con su orden;
        /// y dentro tendra todas las listas precios a la que tiene acceso para la visualizacion o facturacion en esa sucursal
        /// </summary>
        /// <param name="sucursalConsultar">id de la sucursal donde lo consulta, si viene el id como null se toma la Sucursal que esta logeado</param>
        /// <param name="ordenLista">Orden de lista de precio que viene dentro de la sucursal</param>
        /// <returns></returns>
        private ListaPrecioSucursal GetListaPrecioSucursalVigente(EntityID<Sucursal> sucursalConsultar, int ordenLista)
        {
            //Consulto siempre de nuevo la sucursal por la transaccion
            if (sucursalConsultar == null && Sucursal == null)
                throw new BusinessException(Messages.Seguridad_OperationRequiresLoggedSucursal, ExceptionType.NotSupported);
            // A null branch means the branch of the logged session.
            if (sucursalConsultar == null)
                sucursalConsultar = IDsHelper.GetEntityID(Sucursal);
            var sucursal = Context.SucursalSet.Single(x => x.IDSucursal == sucursalConsultar.ID);
            // Loads the branch's price-list entries with their list and currency.
            Context.LoadPropertiesIfNull(sucursal, x => x.ListasPrecios[0].ListaPrecio.Moneda);
            // Null when no entry has that search order.
            return sucursal.ListasPrecios.FirstOrDefault(x => x.Ordenbusqueda == ordenLista);
        }

        public ListaPrecioSucursal GetListaPrecioSucursal(long idSucursal, long idListaPrecio)
        {
            // Null when there is no link; throws if there are two.
            return Context.EmptyListaPrecioSucursalSet.SingleOrDefault(x => x.IDSucursal == idSucursal && x.IDListaPrecio == idListaPrecio);
        }

        internal List<ListaPrecioSucursal> GetListasPreciosSucursal(long idSucursal)
        {
            return Context.EmptyListaPrecioSucursalSet
                .Include(x => x.ListaPrecio.Moneda)
                .Include(x => x.ListaPrecio.ListaBase)
                .Include(x => x.Sucursal)
                .Where(x => x.IDSucursal == idSucursal).ToList();
        }
    }
}
