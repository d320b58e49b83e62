using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Utils;
using MileLio.Common.BL;
using MileLio.Entities;

namespace MileLio.Branch.BL
{
    /// <summary>
    /// Productos en la sucursal: busqueda por codigo y pasaje de calidad del stock de la sucursal.
    /// </summary>
    internal class ProductoMgr : BranchBLManager
    {
        internal ProductoMgr(MileLioEntities context, Usuario callerUser, Sucursal sucursal, POS pos)
            : base(context, callerUser, sucursal, pos)
        {
        }

        /// <summary>
        /// El producto de la empresa cuyo codigo interno es el dado (NULL si no hay).
        /// </summary>
        internal ProductoEmpresa GetProductoByCode(string code)
        {
            if (StringUtils.IsNullOrWhiteSpace(code)) throw new ArgumentNullException("code");

            return Context.EmptyProductoEmpresaSet
                          .Include(x => x.Producto)
                          .Where(x => x.IDEmpresa == Empresa.ID && !x.Borrado && x.Producto.CodigoInterno == code.Trim())
                          .FirstOrDefault();
        }

        /// <summary>
        /// Pasa unidades de un SKU a otra calidad (el SKU de esa calidad debe existir: la sucursal no crea SKUs)
        /// y registra en el SKU de origen las fallas detectadas.
        /// </summary>
        internal void GenerarPasajeDeCalidad(EntityID<SKUEmpresa> idSKUEmpresaOrigen, EntityID<Calidad> idCalidadDestino, int cantidadAPasar, List<long> fallas, EntityID<DepositoUbicacion> idUbicacionMovimiento)
        {
            if (idSKUEmpresaOrigen == null) throw new ArgumentNullException("idSKUEmpresaOrigen");
            if (idCalidadDestino == null) throw new ArgumentNullException("idCalidadDestino");
            if (idUbicacionMovimiento == null) throw new ArgumentNullException("idUbicacionMovimiento");
            if (cantidadAPasar < 0) throw new ArgumentNullException("cantidadAPasar");
            if (cantidadAPasar == 0) return;

            SKUEmpresa skuEmpresaOrigen = Context.EmptySKUEmpresaSet
                                                 .Include(x => x.SKU)
                                                 .Include(x => x.ProductoEmpresa.Producto)
                                                 .Single(x => x.IDSKUEmpresa == idSKUEmpresaOrigen.ID);
            SKUEmpresa skuEmpresaDestino = new ProductoCommonMgr(Context, CallerUser, Empresa, Sucursal).GetOtherCalidadFromSKU(idSKUEmpresaOrigen, idCalidadDestino);
            if (skuEmpresaDestino == null)
                throw new BusinessException(Literales.PasajeCalidad_SKUDestinoInexistente, ExceptionType.Validation);

            string fallasDetectadas = "";
            if (fallas != null && fallas.Any())
            {
                var prodMgr = new ProductoCommonMgr(Context, CallerUser, Empresa, Sucursal);
                foreach (var f in fallas)
                {
                    FallaMercaderia falla = Context.EmptyFallaMercaderiaSet.Single(x => x.IDFallaSKU == f);
                    prodMgr.RegistrarFallaMercaderia(skuEmpresaOrigen, falla, cantidadAPasar);
                    fallasDetectadas += falla.Falla + ", ";
                }
                fallasDetectadas = fallasDetectadas.Substring(0, fallasDetectadas.Length - 2);
            }

            DepositoUbicacion ubicacion = Context.DepositoUbicacionSet.Single(x => x.IDDepositoUbicacion == idUbicacionMovimiento.ID);
            new StockCommonMgr(Context, CallerUser, Empresa, Sucursal).GenerarMovimientoDeStockPorPaseCalidad(skuEmpresaOrigen, skuEmpresaDestino, cantidadAPasar, ubicacion, fallasDetectadas);
        }
    }
}
