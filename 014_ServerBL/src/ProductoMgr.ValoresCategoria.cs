/*
 * Validates, creates and updates category values (ValorCategoria) and looks up quality and
 * SKU-company IDs through the shared Context. DeleteValorCategoria runs usage checks in order:
 * child values, estructuras that use the value as default, products, then SKUs. It throws a
 * BusinessException at the first hit and deletes only when all pass. Add and Update hand their
 * entity to Context.ApplyChanges. GetCalidadPrimeraID stores its result in the CalidadPrimeraID
 * member, so later calls on the same manager reuse it.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using MileLio.Entities;
using MileLio.Commons;
using MileLio.Commons.Utils;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Properties;

namespace MileLio.Server.BL
{
    #region - ProductoMgr -
    internal partial class ProductoMgr : ServerBLManager
    {
        #region - DeleteValorCategoria -

        internal void DeleteValorCategoria(EntityID<ValorCategoria> valorID)
        {
            if (valorID == null)
                throw new ArgumentNullException("valorID");

            // ValoresHijos is included so that the child count below is read from the loaded
            // entity.
            ValorCategoria ValorCategoria =
                Context._EmptyValorCategoriaSet
                .Include(x => x.ValoresHijos)
                .Where(x => x.IDValorCategoria == valorID.ID)
                .FirstOrDefault();
            if (ValorCategoria == null)
            {
                throw new EntityNotFoundException(typeof(ValorCategoria), valorID.ID);

            }

            // A value that still has child values cannot be removed, because the children would
            // lose their parent.
            if (ValorCategoria.ValoresHijos.Count() > 0)
            {
                string msgError = ResourceHelper.GetExceptionMsg("valorWithChildren");
                throw new BusinessException(msgError, ExceptionType.ValidationEntity);
            }

            // Finds the estructuras whose default value (ValorDefecto) is the value being deleted.
            var estructuras =
                from e in Context.EstructuraUnidadGestionSet
                where e.ValorDefecto.IDValorCategoria == valorID.ID
                select e;

            if (estructuras.Count() > 0)
            {
                string msgError = string.Format(ResourceHelper.GetExceptionMsg("couldNotDelete"),
                                     ResourceHelper.GetEntytyDisplayName(typeof(CategoriaProducto).Name),
                                     ValorCategoria);

                throw new BusinessException(msgError, ExceptionType.ValidationEntity);
            }
            // Projects at most 10 product CodigoInterno codes per matching value, so the message
            // below stays short. For example, a value used by 25 products reports only 10 codes.
            var ValoresCategoria =
                from e in Context._EmptyValorCategoriaSet
                where e.IDValorCategoria == valorID.ID
                select e.Productos.Take(10).Select(x => x.CodigoInterno);

            var codigosProductos = ValoresCategoria.ToList();

            #region -Productos-
            // Both checks are needed. The outer list is empty when no row matched, and its first
            // sequence is empty when the value has no products.
            if (codigosProductos.Any() && codigosProductos[0].Any())
            {                
                var msgError = string.Format(ResourceHelper.GetExceptionMsg("couldNotDelete_UsedBy"),
                                ResourceHelper.GetEntytyDisplayName(typeof(CategoriaProducto).Name),
                                ValorCategoria, ResourceHelper.GetEntytyDisplayName(typeof(Producto).Name),
                                StringUtils.Flatten(codigosProductos[0], ","));
                throw new BusinessException(msgError, ExceptionType.ValidationEntity);

            }
            #endregion

            // Same pattern for SKUs: up to 10 IDSKU values from the value's SKUs.
            var valoresID =
                from e in Context._EmptyValorCategoriaSet
                where e.IDValorCategoria == valorID.ID
                select e.SKUs.Take(10).Select(x => x.IDSKU);
            List<IEnumerable<long>> skus = valoresID.ToList();

            if (skus.Any() && skus[0].Any())
            {

                // Collects the barcodes whose SKUEmpresa points at one of those SKU IDs and lists
                // them in the message, which still names Producto as the using entity.
                var combinacion = Context.EmptyCodigoBarraSet
                    .Where(c => skus[0].Contains(c.SKUEmpresa.IDSKU))
                    .Distinct()
                    .ToList();

                string msgError = string.Format(ResourceHelper.GetExceptionMsg("couldNotDelete_UsedBy"),
                                ResourceHelper.GetEntytyDisplayName(typeof(CategoriaProducto).Name), ValorCategoria,
                                ResourceHelper.GetEntytyDisplayName(typeof(Producto).Name), StringUtils.Flatten(combinacion, ","));
                throw new BusinessException(msgError, ExceptionType.ValidationEntity);

            }

            // Any failure from DeleteObject is rethrown as a BusinessException, with the original
            // exception kept as the inner exception.
            try
            {
                this.Context.DeleteObject(ValorCategoria);
            }
            catch (Exception e)
            {
                string msgError = string.Format(ResourceHelper.GetExceptionMsg("couldNotDelete"),
                                      ResourceHelper.GetEntytyDisplayName(typeof(CategoriaProducto).Name),
                                      ValorCategoria);
                throw new BusinessException(msgError, e, ExceptionType.ValidationEntity);
            }

        }
        #endregion

        #region - AddValorToCategoria -
        /// <summary>
        /// A null valorPadre becomes a null IDValorPadre through IDsHelper.GetIDOrNull, which
        /// creates a top-level value.
        /// </summary>
        internal ValorCategoria AddValorToCategoria(EntityID<CategoriaProducto> categoria, string codigoValor, string valorValor, EntityID<ValorCategoria> valorPadre, string ColorRGB)
        {
            var result = new ValorCategoria
            {
                IDCategoria = categoria.ID, 
                Codigo = codigoValor,
                Valor = valorValor,
                IDValorPadre = IDsHelper.GetIDOrNull(valorPadre),
                ColorRGB = ColorRGB
            };

            CategoriaProducto cat = Context.CategoriaProductoSet.Where(x => x.IDCategoriaProducto == categoria.ID).FirstOrDefault();

            // The new entity reaches the data store only through ApplyChanges; the value is
            // returned so the caller can read it.
            this.Context.ApplyChanges(result);

            return result;
        }
        #endregion

        #region - UpdateValorCategoria -
        internal void UpdateValorCategoria(EntityID<ValorCategoria> idValorCategoria, string codigo, string valor, string ColorRGB, bool borrado)
        {
            if (idValorCategoria == null)
                throw new ArgumentNullException("idValorCategoria");

            var DBvalorCategoria = Context._EmptyValorCategoriaSet.Where(x => x.IDValorCategoria == idValorCategoria.ID).FirstOrDefault();
            if (DBvalorCategoria == null)
                throw new EntityNotFoundException(typeof(ValorCategoria), idValorCategoria.ID);

            // Tracking starts before the assignments so that the changes to Codigo, Valor,
            // ColorRGB and Borrado are recorded for ApplyChanges.
            DBvalorCategoria.StartTracking();

            DBvalorCategoria.Codigo = codigo;
            DBvalorCategoria.Valor = valor;
            DBvalorCategoria.ColorRGB= ColorRGB;
            DBvalorCategoria.Borrado = borrado;

            this.Context.ApplyChanges(DBvalorCategoria);
        }
        #endregion




        #region - GetCalidadPrimeraID -
        /// <summary>
        /// Finds the quality with the lowest Orden and caches it. If the lookup finds no ID, the
        /// member stays null and the next call queries again.
        /// </summary>
        public EntityID<Calidad> GetCalidadPrimeraID()
        {
            if (CalidadPrimeraID == null)
            {
                var minOrden = Context.CalidadSet.Min(x => x.Orden);

                // When several qualities share the minimum Orden, FirstOrDefault picks whichever
                // row comes first.
                long? id = Context.EmptyCalidadSet.Where(x => x.Orden == minOrden)
                               .Select(x => x.IDCalidad)
                               .FirstOrDefault();
                if (id.HasValue)
                {
                    CalidadPrimeraID = new EntityID<Calidad>(id.Value);
                }

            }
            return CalidadPrimeraID;
        }
        #endregion

        #region - GetOtherIDCalidadFromSKU -
        /// <summary>
        /// Returns the IDSKUEmpresa of the row matching the SKU, company and quality, or null if
        /// there is none. The cast to long? makes FirstOrDefault yield null rather than 0.
        /// </summary>
        internal long? GetOtherIDCalidadFromSKU(EntityID<SKU> idSKU, EntityID<Empresa> idEmpresa, EntityID<Calidad> idCalidad)
        {
            #region - Param check -
            if (idSKU == null)
                throw new ArgumentNullException("idSKU");
            if (idEmpresa == null)
                throw new ArgumentNullException("idEmpresa");
            if (idCalidad == null)
                throw new ArgumentNullException("idCalidad");
            #endregion

            return Context.EmptySKUEmpresaSet
                    .Where(s => s.IDSKU == idSKU.ID && s.IDEmpresa == idEmpresa.ID && s.IDCalidad == idCalidad.ID)
                    .Select(s => (long?)s.IDSKUEmpresa)
                    .FirstOrDefault();
        }
        #endregion

    }
    #endregion
}
