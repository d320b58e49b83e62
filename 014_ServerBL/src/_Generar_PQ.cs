/*
 * Two quality-related operations on company SKUs share one context and the caller's company and
 * branch. A quality pass moves stock from a source SKU to the same SKU under another quality,
 * first creating the target SKU if it does not exist. It then records any detected failures on the
 * source and posts one stock movement with a text list of those failures. Creating a new quality
 * adds the missing SKU for one SKU or for every SKU of a product, and reports whether anything was
 * created.
 */
namespace MileLio.Server.BL
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using MileLio.Commons.Utils;
  using MileLio.Commons.Exceptions;
  using MileLio.Entities;
  using MileLio.Common.BL;

  internal partial class ProductoMgr : ServerBLManager
  {
    #region PUBLIC

    /// <summary>
    /// Genera un Pasaje de Calidad en el stock y registra en el SKU de producto las fallas detectadas.
    /// </summary>
    internal void GenerarPasajeDeCalidad(EntityID<SKUEmpresa> idSKUEmpresaOrigen, EntityID<Calidad> idCalidadDestino, int cantidadAPasar, List<long> fallas, EntityID<DepositoUbicacion> idUbicacionMovimiento, string nuevoCodigoInterno)
    {
      #region Validaciones

      if (idSKUEmpresaOrigen == null) { throw new ArgumentNullException("idSKUEmpresaOrigen"); }
      if (idCalidadDestino == null) { throw new ArgumentNullException("idCalidadDestino"); }
      if (idUbicacionMovimiento == null) { throw new ArgumentNullException("idUbicacionMovimiento"); }

      if (cantidadAPasar < 0) { throw new ArgumentNullException("cantidadAPasar"); }
      // A zero quantity returns before any query, so nothing is created, recorded or moved.
      if (cantidadAPasar == 0) { return; }

      #endregion

      #region Objetos necesarios

      SKUEmpresa skuEmpresaOrigen = Context.EmptySKUEmpresaSet
                                           .Include(x => x.SKU)
                                           .Include(x => x.ProductoEmpresa.Empresa)
                                           .Include(x => x.ProductoEmpresa.Producto)
                                           .Include(x => x.ProductoEmpresa.Costo)
                                           .Include(x => x.CodigosBarras)
                                           .Single(x => x.IDSKUEmpresa == idSKUEmpresaOrigen.ID);
      // A null result means no company SKU exists yet at the target quality, which sends control
      // to the creation block below.
      SKUEmpresa skuEmpresaDestino = new ProductoCommonMgr(Context, CallerUser, Empresa, Sucursal).GetOtherCalidadFromSKU(idSKUEmpresaOrigen, idCalidadDestino);

      #endregion

      #region Verificaciones

      // Si ya existe el SKU destino, no se debería poder poner un código interno nuevo
      if (skuEmpresaDestino != null && !String.IsNullOrEmpty(nuevoCodigoInterno)) { throw new ErrorDeProgramacionException("No se puede indicar un nuevo código interno si el SKU ya existe"); }

      #endregion

      #region Creación del nuevo SKU si no existe

      if (skuEmpresaDestino == null)
      {
        // A whitespace-only code counts as no code here, so the SKU is created with this flag set
        // and no barcode is added.
        bool esDefectuoso = String.IsNullOrWhiteSpace(nuevoCodigoInterno);

        //Crear nuevo SKU Empresa
        skuEmpresaDestino = CreateSKUEmpresa(skuEmpresaOrigen.SKU, idCalidadDestino, skuEmpresaOrigen.ProductoEmpresa,
                            skuEmpresaOrigen.GetReferenceEntityID(x => x.UnidadStock),
                            skuEmpresaOrigen.GetReferenceEntityID(x => x.UnidadVentas),
                            esDefectuoso, false);

        //Si existe el código nuevo se agrega al sku creado
        if (!esDefectuoso)
        {
          // The new code is stored as an internal barcode and applied to the context before the
          // SKU that now holds it.
          var codBarra = new CodigoBarra() { CodigoBarras = nuevoCodigoInterno, EsInterno = true };
          skuEmpresaDestino.CodigosBarras.Add(codBarra);

          Context.ApplyChanges(codBarra);
        }

        Context.ApplyChanges(skuEmpresaDestino);
      }

      #endregion

      #region Actualizar Fallas SKU Empresa Origen

      //Recorrer las fallas detectadas para relacionarlas al sku origen
      string fallasDetectadas = "";

      // With a null or empty list, the failure text stays empty and the movement gets an empty
      // description.
      if (fallas != null && fallas.Any())
      {
        foreach (var f in fallas)
        {
          // Each id must match exactly one failure, or Single throws and the pass stops. A
          // repeated id is registered twice and listed twice.
          FallaMercaderia falla = Context.EmptyFallaMercaderiaSet.Single(x => x.IDFallaSKU == f);
          // Each failure is registered against the source SKU with the full quantity being passed,
          // not a share of it.
          new ProductoCommonMgr(Context, CallerUser, Empresa, Sucursal).RegistrarFallaMercaderia(skuEmpresaOrigen, falla, cantidadAPasar);
          fallasDetectadas += falla.Falla + ", ";
        }

        // Drops the trailing separator. For example, failures "Mancha" and "Rotura" build "Mancha,
        // Rotura, ", which becomes "Mancha, Rotura".
        fallasDetectadas = fallasDetectadas.Substring(0, fallasDetectadas.Length - 2);
      }

      #endregion

      #region Impacto en creación nuevo SKU y baja SKU Origen

      //Buscar Ubicación
      DepositoUbicacion ubicacion = Context.DepositoUbicacionSet.Single(x => x.IDDepositoUbicacion == idUbicacionMovimiento.ID);

      // Runs only after the destination SKU is created or found and after the failures are
      // recorded, so the movement always has a destination SKU.
      new StockCommonMgr(Context, CallerUser, Empresa, Sucursal).GenerarMovimientoDeStockPorPaseCalidad(skuEmpresaOrigen, skuEmpresaDestino, cantidadAPasar, ubicacion, fallasDetectadas);

      #endregion
    }

    /// <summary>
    /// Crea una nueva calidad de un SKU o un producto teniendo en cuenta que las calidades tiene que tener el mismo código externo.
    /// </summary>
    internal bool CrearNuevaCalidad(EntityID<SKUEmpresa> sku, EntityID<ProductoEmpresa> productoEmpresaID, EntityID<Calidad> calidad)
    {
      #region Validaciones

      if (calidad == null) { throw new ArgumentNullException("calidad"); }
      // At least one target is needed. If both are given, both blocks below run.
      if (sku == null && productoEmpresaID == null) { throw new ArgumentNullException("sku/producto"); }

      #endregion

      // Set when either block creates an SKU and returned as the result.
      bool creoAlgo = false;

      #region Por SKU

      if (sku != null)
      {
        SKUEmpresa skuEmpresa = Context.EmptySKUEmpresaSet
                                       .Include(x => x.SKU)
                                       .Include(x => x.ProductoEmpresa.Empresa)
                                       .Include(x => x.ProductoEmpresa.Producto)
                                       .Include(x => x.ProductoEmpresa.Costo)
                                       .Include(x => x.CodigosBarras)
                                       .Single(x => x.IDSKUEmpresa == sku.ID);

        // This lookup uses the SKU and company references plus the quality, not the company SKU id
        // as the quality pass does.
        SKUEmpresa skuEmpresaNuevo = new ProductoCommonMgr(Context, CallerUser, Empresa, Sucursal).GetOtherCalidadFromSKU(skuEmpresa.GetReferenceEntityID(x => x.SKU),
                                                                                                                     skuEmpresa.GetReferenceEntityID(x => x.Empresa),
                                                                                                                     calidad);

        if (skuEmpresaNuevo == null)
        {
          // Creo un nuevo sku en base al mismo código interno
          SKUEmpresa nvoSKUEmp = CreateSKUEmpresa(skuEmpresa.SKU, calidad, skuEmpresa.ProductoEmpresa, skuEmpresa.GetReferenceEntityID(x => x.UnidadStock), skuEmpresa.GetReferenceEntityID(x => x.UnidadVentas), true, false);

          Context.ApplyChanges(nvoSKUEmp);

          creoAlgo = true;
        }
      }

      #endregion

      #region Por Producto

      if (productoEmpresaID != null)
      {
        ProductoEmpresa productoEmpresa = Context._EmptyProductoEmpresaSet
                                                .Include(x => x.SKUsEmpresa[0].SKU)
                                                .Include(x => x.SKUsEmpresa[0].CodigosBarras)
                                                .Include(x => x.Producto)
                                                .Include(x => x.Empresa)
                                                .Include(x => x.Costo)
                                                .Where(x => x.IDProductoEmpresa == productoEmpresaID.ID).FirstOrDefault();

        // FirstOrDefault is followed by an explicit not-found exception that names the entity type
        // and the id.
        if (productoEmpresa == null) { throw new EntityNotFoundException(typeof(ProductoEmpresa), productoEmpresaID.ID); }

        // Traigo los sku que no se repitan.
        List<SKU> skusSinRepetir = productoEmpresa.SKUsEmpresa.Where(x => x.IDCalidad != calidad.ID).Select(x => x.SKU).Distinct().ToList();

        // The list leaves out SKUs already at the target quality and removes repeated SKU entries,
        // so each SKU is checked once.
        foreach (SKU item in skusSinRepetir)
        {
          // A missing id means this SKU has no company SKU at the target quality for the product's
          // company.
          long? calidadNuevoSku = GetOtherIDCalidadFromSKU(item.GetEntityID(), productoEmpresa.GetReferenceEntityID(x => x.Empresa), calidad);

          if (!calidadNuevoSku.HasValue)
          {
            // Creo un nuevo sku en base al mismo código interno
            SKUEmpresa nvoSKUEmp = CreateSKUEmpresa(item, calidad, productoEmpresa, productoEmpresa.Producto.GetReferenceEntityID(x => x.UnidadStockDefecto), productoEmpresa.Producto.GetReferenceEntityID(x => x.UnidadVtaDefecto), true, false);

            Context.ApplyChanges(nvoSKUEmp);

            creoAlgo = true;
          }
        }
      }

      #endregion

      // Returns false when every target quality already existed.
      return creoAlgo;
    }

    #endregion
  }
}
