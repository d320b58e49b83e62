using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Entities;
using MileLio.Commons.Utils;
using MileLio.Common.BL;
using MileLio.Commons.Exceptions;
using MileLio.Common.BL.ParamObjects;

namespace MileLio.Server.BL
{
    internal partial class ProductoMgr : ServerBLManager
    {
        /// <summary>
        /// Builds an unsaved SKUEmpresa that links a SKU to one company's ProductoEmpresa, with the
        /// given quality and default stock and sales units. Nothing here applies it to the context,
        /// so the caller must do that.
        /// </summary>
        private SKUEmpresa CreateSKUEmpresa(SKU sku, EntityID<Calidad> idCalidad, ProductoEmpresa pe, EntityID<Unidad> idUndStockDefecto, EntityID<Unidad> idUndVentasDefecto, bool generateCodigoInterno,
            bool esSaldo = false, decimal? costoSKU = null)
        {
            if (idUndVentasDefecto == null)
                throw new ArgumentNullException("idUndVentasDefecto");
            if (idUndStockDefecto == null)
                throw new ArgumentNullException("idUndStockDefecto");
            if (idCalidad == null)
                throw new ArgumentNullException("idCalidad");
            if (sku == null)
                throw new ErrorDeProgramacionException("El sku no puede ser null");
            if (pe == null)
                throw new ErrorDeProgramacionException("El pe no puede ser null");
            // A zero Empresa reference is rejected, since IDEmpresa is copied to the result and to
            // its Costo.
            if (pe.ReferenceID(x => x.Empresa) == 0)
                throw new ErrorDeProgramacionException("El pe.Empresa no puede ser null");

            var res = new SKUEmpresa();
            res.SKU = sku;
            res.ProductoEmpresa = pe;
            res.Empresa = pe.Empresa;
            res.IDEmpresa = pe.IDEmpresa;
            res.IDCalidad = idCalidad.ID;
            res.IDUnidadStock = idUndStockDefecto.ID;
            res.IDUnidadVentas = idUndVentasDefecto.ID;
            res.EsSaldo = esSaldo;

            // A cost is attached only when it is positive and the ProductoEmpresa does not keep
            // its cost at product level. Null, zero or negative costs leave Costo unset.
            if (costoSKU != null && costoSKU > 0 && pe.CostoNivelProducto == false)
            {
                // The currency is the local currency of the ProductoEmpresa's company, or of this
                // manager's Empresa when that navigation is null. Value throws if the chosen
                // company has no local currency.
                res.Costo = new Costo()
                {
                    IDMoneda = pe.Empresa == null ? this.Empresa.IDMonedaLocal.Value : pe.Empresa.IDMonedaLocal.Value,
                    IDEmpresa = pe.IDEmpresa
                };
                res.Costo.CostoValor = costoSKU.Value;
            }
            // Aca tenemos que usar EmptyProductoSet por que es posible que el sku se infle y tenemos que evitar inflar el producto !!!
            Producto prod = null;
            // The product is taken from the SKU first, then from the ProductoEmpresa, and only
            // then queried. First throws if no product with sku.IDProducto exists.
            if (sku.Producto != null)
                prod = sku.Producto;
            else if (pe.Producto != null)
                prod = pe.Producto;
            else
                prod = Context.EmptyProductoSet.Include(x => x.ValoresCategoria).Where(x => x.IDProducto == sku.IDProducto).First();

            bool usalote = prod.UsaLote;
            if (usalote)
            {
                // A new EmptyLote is attached as a navigation so it is inserted together with the
                // SKUEmpresa. An existing one is referenced by ID only.
                if (EmptyLote.IsNewEntity())
                    res.Lote = EmptyLote;
                else
                    res.IDLote = EmptyLote.ID;
            }

            if (generateCodigoInterno)
            {
                // The SKU's season wins, and the product's season is used only when the SKU has
                // none.
                EntityID<Temporada> idTemporada = res.SKU.GetReferenceEntityID(x => x.Temporada);
                if (idTemporada == null)
                    idTemporada = prod.GetReferenceEntityID(x => x.Temporada);
                TrackableCollection<ValorCategoria> valoresCategoProd = prod.ValoresCategoria;
                // When the loaded product has no category values they are reloaded. The query may
                // return null, which reaches the generator as a null list.
                if (!valoresCategoProd.Any())
                    valoresCategoProd = Context.EmptyProductoSet.Where(x => x.IDProducto == prod.IDProducto).Select(x => x.ValoresCategoria).FirstOrDefault();
                TrackableCollection<ValorCategoria> valoresCategoSKU = res.SKU.Valores;
                if (!valoresCategoSKU.Any())
                    valoresCategoSKU = Context.EmptySKUSet.Where(x => x.IDSKU == res.IDSKU).Select(x => x.Valores).FirstOrDefault();

                var codigoInterno = GenerateCodigoInternoSKU(res.GetReferenceEntityID(x => x.Empresa), res.SKU.GetReferenceEntityID(x => x.Talle),
                res.GetReferenceEntityID(x => x.Calidad), prod.GetReferenceEntityID(x => x.UnidadGestion), idTemporada, prod.CodigoInterno,
                valoresCategoProd != null ? valoresCategoProd.ToList() : null, valoresCategoSKU != null ? valoresCategoSKU.ToList() : null);
                // Each SKUEmpresa created with generateCodigoInterno gets exactly one internal
                // barcode, holding the generated code.
                var cb = new CodigoBarra() { CodigoBarras = codigoInterno, EsInterno = true };
                res.CodigosBarras.Add(cb);
            }
            return res;
        }


        /// <summary>
        /// Validates the size rule and the code length, and may add a single default SKU. It
        /// creates any missing SKUEmpresa for every SKU and ProductoEmpresa pair, aligns seasons
        /// and drops empty new costs. Prices are saved before the product itself is applied.
        /// </summary>
        internal void SaveProducto(Producto e, List<SKUPrecioEdit> precios = null, bool esSaldo = false, decimal? costoSKUsAdded = null)
        {
            if (e.RequiereTalle)
            {
                // When sizes are required, every SKU must carry a size, either as a navigation or
                // as an ID.
                if (e.SKUs.Any(x => x.Talle == null && x.IDTalle == null))
                    throw new BusinessException(ResourceHelper.GetExceptionMsg("Producto_SKUSinTalle", e.CodigoInterno), ExceptionType.Custom);
            }
            else
            {
                // Se c crea un unico sku si el Producto no es Maestro sino es Hijo o si el Producto no tiene ni un SKU
                if (!e.SKUs.Any())
                {
                    // A management unit with any SKU-defining structure row counts as master, and
                    // no default SKU is added for it.
                    bool esMaestro = Context.EmptyEstructuraUnidadGestionSet.Where(x => x.IDUnidadGestion == e.IDUnidadGestion && x.DefineSKU == true).Any();
                    if (!esMaestro)
                    {
                        // IDTalle -1 is the same no-size value GenerateSKUsFromCombinations uses
                        // when the product does not require a size.
                        var sku = new SKU() { ContabilizaStock = e.ContabilizaStockDefecto, IDTalle = -1L, IDTemporada = e.IDTemporada };
                        e.SKUs.Add(sku);
                    }
                }
            }

            // Requires CodigoInterno and UnidadGestion to be loaded.
            if (e.CodigoInterno.Length > e.UnidadGestion.LargoMaxCodProd)
                throw new BusinessException(ResourceHelper.GetExceptionMsg("productoEmpresa_CodigoTooLong", e.UnidadGestion.LargoMaxCodProd), ExceptionType.Custom);

            var idsSKU = e.SKUs.Select(x => x.IDSKU).ToList();

            // Holds the SKU and company pairs that already exist in the database. Pairs found here
            // are skipped below, so saving again does not duplicate SKUEmpresa rows.
            var idsToCreate = Context._EmptySKUEmpresaSet.Where(x => idsSKU.Contains(x.IDSKU)).Select(x => new { x.IDSKU, x.IDEmpresa }).ToList();

            var idCalidadPrimera = GetCalidadPrimeraID();
            //Creo un SKUEmpresa por cada SKU y Por cada Empresa en la que el Comitente esta dado de alta
            foreach (var sku in e.SKUs)
            {
                foreach (var pe in e.ProductosEmpresa)
                    if (!idsToCreate.Any(x => x.IDSKU == sku.IDSKU && x.IDEmpresa == pe.IDEmpresa))
                    {
                        // sku.Producto must be loaded, because the default units come from the
                        // SKU's product. Every new row gets the first quality and a generated
                        // internal code.
                        var skue = CreateSKUEmpresa(sku, idCalidadPrimera, pe, sku.Producto.GetReferenceEntityID(x => x.UnidadStockDefecto), sku.Producto.GetReferenceEntityID(x => x.UnidadVtaDefecto),
                            true, esSaldo, costoSKUsAdded);
                        //Seria mejor si esto lo hace el codigo, en el metodo CreateSKUEmpesa, ya que si lo hacemos afuera, cuando alguien
                        // crea un sku-empresa apunta al context del comitente y no aparece en la lista de pendientes, y hay bichos si se cae
                        //sin grabar...mejor que todo sobreviva en la misma instancia de BLMgr
                        Context.ApplyChanges(skue);
                    }
                // Aplicamos la temporada del Producto al SKU, solo en caso de que TemporadaANivelProducto sea true y la temporada del SKU difiera.
                // Esto implica que el SKU tiene la misma temporada que el Producto.
                if (e.TemporadaANivelProducto && sku.IDTemporada != e.ReferenceNulleableID(x => x.Temporada))
                {
                    // Tracking starts before the assignment so the new IDTemporada is recorded as
                    // a change.
                    sku.StartTracking();
                    sku.IDTemporada = e.ReferenceNulleableID(x => x.Temporada);
                    Context.ApplyChanges(sku);
                }
            }
            foreach (var pe in e.ProductosEmpresa)
            {
                // A new cost with value 0 is discarded, while existing costs are kept even at 0.
                if (pe.Costo != null && pe.Costo.CostoValor == 0 && pe.Costo.IsNewEntity())
                {
                    pe.Costo = null;
                }
            }

            // When the season is not kept at product level, the product's own season reference is
            // cleared.
            if (e.TemporadaANivelProducto == false)
                e.Temporada = null;

            if (precios != null)
            {
                // Prices go into the same context before the product is applied.
                SaveEdicionPrecios(precios);
            }

            // Applying the product last sends its whole graph, including any SKU added above.
            Context.ApplyChanges(e);

        }
    }
}
