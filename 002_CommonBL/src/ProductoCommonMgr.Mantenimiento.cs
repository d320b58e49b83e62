/*
 * Holds maintenance operations for products: adding up defect counts per SKU, listing sizes,
 * switching price lists on or off, setting a product's main image and reading a season. Each
 * method that changes data finds or builds an entity, changes it and passes it to
 * Context.ApplyChanges.
 */
using MileLio.Commons.Utils;
using MileLio.Entities;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Objects.SqlClient;
using System.Linq;
using MileLio.Common.BL.ParamObjects;
using System.Data.Objects;
using MileLio.Commons.Exceptions;

namespace MileLio.Common.BL
{
    public partial class ProductoCommonMgr : BLManager
    {
        public void RegistrarFallaMercaderia(SKUEmpresa skuOrigen, FallaMercaderia falla, int cantidad)
        {
            // Loads the Fallas collection first so that the search below also finds defect records
            // already stored for this SKU.
            Context.LoadPropertiesIfNull(skuOrigen, x => x.Fallas);
            SKUEmpresaFalla skuFalla = skuOrigen.Fallas.Where(x => x.FallaMercaderia == falla).FirstOrDefault();
            if (skuFalla == null)
            {
                // With no record yet for this defect, a new one starts at the given quantity, e.g.
                // 3.
                skuFalla = new SKUEmpresaFalla()
                {
                    SKUEmpresa = skuOrigen,
                    Cantidad = cantidad,
                    FallaMercaderia = falla
                };
            }
            else
            {
                // Tracking starts before the change so that the increase is recorded, e.g. a
                // stored 5 plus 3 becomes 8.
                skuFalla.StartTracking();
                skuFalla.Cantidad = skuFalla.Cantidad + cantidad;
            }
            Context.ApplyChanges(skuFalla);
        }


        #region Talles

        public List<Talle> GetAllTalles(bool includeInternalTalles)
        {
            // The size with ID -1 is left out unless internal sizes are requested.
            if (includeInternalTalles)
                return Context.TalleSet.ToList();
            else
                return Context.TalleSet.Where(x => x.IDTalle != -1L).ToList();
        }
        #endregion

        #region Listas de Precio
        internal void ActivarListaDePrecios(EntityID<ListaPrecio> idListaPrecio, bool activar)
        {
            if (idListaPrecio == null) throw new ArgumentNullException("idListaPrecio");
            var Lista = Context.ListaPrecioSet.Where(x => x.IDListaPrecio == idListaPrecio.ID).FirstOrDefault();
            // An ID with no matching list raises an error instead of returning quietly.
            if (Lista == null) throw new EntityNotFoundException(typeof(ListaPrecio), idListaPrecio.ID);
            Lista.Activa = activar;
            Context.ApplyChanges(Lista);
        }
        #endregion

        #region Imagenes
        internal void SetImagenProducto(EntityID<Producto> idProducto, EntityID<Imagen> idImagen)
        {
            if (idProducto == null) throw new ArgumentNullException("idProducto");
            if (idImagen == null) throw new ArgumentNullException("idImagen");
            var Producto = Context.EmptyProductoSet.Where(x => x.IDProducto == idProducto.ID).FirstOrDefault();
            if (Producto == null) throw new EntityNotFoundException(typeof(Producto), idProducto.ID);
            // Tracking starts before IDImagenPrincipal is set so that the change reaches
            // ApplyChanges.
            Producto.StartTracking();
            Producto.IDImagenPrincipal = idImagen.ID;
            Context.ApplyChanges(Producto);
        }
        #endregion

        #region Temporadas
        public Temporada GetTemporadaByID(EntityID<Temporada> idTemporada)
        {
            // Needs a logged-in Empresa, even though the query below does not filter by it.
            if (Empresa == null) throw new ErrorDeProgramacionException("No se puede llamar a GetTemporadaByID(Temporada) si no se está logueado a una empresa");
            if (idTemporada == null) throw new ArgumentNullException("idTemporada");
            // Returns null when no season matches, and throws if more than one does.
            return Context.TemporadaSet.SingleOrDefault(x => x.IDTemporada == idTemporada.ID);
        }
        #endregion
    }
}
