/*
 * Builds internal SKU codes by joining text segments in the order set by the barcode configuration
 * for a company and management unit. GenerateCodigoInternoSKU walks the configuration items by
 * position and turns each item type (quality, product code, size, category value, season) into a
 * segment through FillCodigo. It then converts the joined text to universal characters and upper
 * case. GenerateCodigosInternosSKUs reloads category values from the context when the in-memory
 * collections are empty, picks each SKU's season or the product's, and calls the single-SKU method
 * for every SKU, collecting the codes in a dictionary keyed by SKU.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Commons.Utils;
using MileLio.Entities;
using System.Linq.Expressions;
using MileLio.Commons.Exceptions;

#endregion Using Directives

namespace MileLio.Server.BL
{
    internal partial class ProductoMgr: ServerBLManager
    {
        #region Private methods

        #region Codigo Interno

        /// <summary>
        /// Only idCalidad and idEmpresa are checked for null; a null idTalle or idTemporada still
        /// yields a segment, built from an empty code and a placeholder label.
        /// </summary>
        internal string GenerateCodigoInternoSKU(EntityID<Empresa> idEmpresa, EntityID<Talle> idTalle, EntityID<Calidad> idCalidad, EntityID<UnidadGestion> idUnidadGestion, EntityID<Temporada> idTemporada, string codigoInternoProducto, List<ValorCategoria> valoresCategoriaProducto, List<ValorCategoria> valoresCategoriaSKU)
        {
            if (idCalidad == null)
                throw new ArgumentNullException("idCalidad");

            if (idEmpresa == null)
                throw new ArgumentNullException("idEmpresa");

            ConfiguracionCodBarras config = new ConfiguracionMgr(this.Context, this.CallerUser, this.Empresa, this.Sucursal).GetConfiguracionCodBarras(idEmpresa, idUnidadGestion);
            
            // The company and unit names are read only to build the error message; First throws if
            // either ID has no matching row.
            if (config == null)
            {
                var empresa = Context.EmpresaSet.Where(x => x.IDEmpresa == idEmpresa.ID).Select(x => x.Nombre).First();
                var unidadGestion = Context.UnidadGestionSet.Where(x => x.IDUnidadGestion == idUnidadGestion.ID).Select(x => x.Nombre).First();
                throw new BusinessException(ResourceHelper.GetExceptionMsg("GenerationCodigoBarras_ConfigurationNotExist", empresa, unidadGestion));
            }

            // Read once before the loop so that every quality item can compare the requested
            // quality against it.
            EntityID<Calidad> idCalidadPrimera = GetCalidadPrimeraID();

            string str = "";

            // Sorting by Posicion fixes the segment order: items at positions 2 and 1 give the
            // position 1 segment first. Item types not handled by the switch add nothing.
            foreach (ConfiguracionCodBarrasItem item in config.Items.OrderBy(x => x.Posicion).ToList())
            {
                switch (item.TipoItemCodigo)
                {
                    case TipoItemCodigo.Calidad:
                        {
                            // With IgnorarCodCalidadInicial set, the first quality adds no segment
                            // at all, so codes for that quality are shorter than codes for other
                            // qualities.
                            if (config.IgnorarCodCalidadInicial && idCalidad.Equals(idCalidadPrimera))
                                break;

                            var calidad = Context.CalidadSet.Where(x => x.IDCalidad == idCalidad.ID).Select(x => new { Codigo = x.Codigo,  Nombre = x.Nombre }).First();

                            str += FillCodigo(calidad.Codigo, calidad.Nombre, item);
                        }
                        break;
                    case TipoItemCodigo.ProductoCodInterno:
                        {
                            // The second argument is a descriptive label passed with the code;
                            // here it is the product code with a "Prod: " prefix.
                            str += FillCodigo(codigoInternoProducto, "Prod: " + codigoInternoProducto, item);                            
                        }
                        break;
                    case TipoItemCodigo.Talle:
                        {
                            if (idTalle != null)
                            {
                                var talle = Context.EmptyTalleSet.Where(x => x.IDTalle == idTalle.ID).Select(x => new { Codigo = x.Codigo, Valor1 = x.Valor1, Valor2 = x.Valor2, Valor3 = x.Valor3 }).First();
                                str += FillCodigo(talle.Codigo, talle.Valor1 + "-" + talle.Valor2 + "-" + talle.Valor3, item);
                            }
                            else
                                str += FillCodigo("", "TALLE", item);
                        }
                        break;
                    case TipoItemCodigo.ValorCategoria:
                        {
                            ValorCategoria valorCategoria = null;

                            // SKU-level values take precedence: if both lists hold a value for the
                            // item's category, the SKU value is used and the product list is not
                            // searched.
                            if (valoresCategoriaSKU != null)
                                valorCategoria = valoresCategoriaSKU.Where(x => x.IDCategoria == item.IDCategoriaProducto).FirstOrDefault();

                            if (valorCategoria == null && valoresCategoriaProducto != null)
                                valorCategoria = valoresCategoriaProducto.Where(x => x.IDCategoria == item.IDCategoriaProducto).FirstOrDefault();

                            // A category missing from both lists stops the whole generation, so no
                            // partial code is returned.
                            if (valorCategoria == null)
                                throw new BusinessException(StringUtils.FormatString("No se encontró el valor de la categorioa {0} en el Producto {1}", item.IDCategoriaProducto, codigoInternoProducto));

                            str += FillCodigo(valorCategoria.Codigo, valorCategoria.Valor, item);

                        }
                        break;
                    case TipoItemCodigo.Temporada:
                        {
                            var valorTemporada = idTemporada == null ? null : Context.EmptyTemporadaSet.Where(x => x.IDTemporada == idTemporada.ID).Select(x => new { Codigo = x.Codigo, Nombre = x.Nombre }).FirstOrDefault();

                            if (valorTemporada != null)
                                str += FillCodigo(valorTemporada.Codigo, valorTemporada.Nombre, item);
                            else
                                str += FillCodigo("", "TEMPORADA", item);
                        }
                        break;
                }
            }            

            // Character conversion and upper casing apply to the full joined string, after every
            // segment has been added.
            string r = StringUtils.ToUniversalCharacters(str).ToUpper();
            
            return r;
        }

        internal Dictionary<SKU, string> GenerateCodigosInternosSKUs(List<SKU> skus, Producto p)
        {
           // Without a current company the method returns null rather than an empty dictionary.
           if(this.Empresa == null)
               return null;                       

           EntityID<Calidad> idCalidadPrimera = GetCalidadPrimeraID();

           Dictionary<SKU, string> dict = new Dictionary<SKU, string>();

           var cats = p.ValoresCategoria;

           // When the product's category values are empty in memory they are queried again; a null
           // result is passed on as a null list.
           if (!cats.Any())
               cats = Context.EmptyProductoSet.Where(x => x.IDProducto == p.IDProducto).Select(x => x.ValoresCategoria).FirstOrDefault();

            foreach (var s in skus)
            {
                EntityID<Temporada> idTemporada = s.GetReferenceEntityID(x => x.Temporada);
                // The SKU's own season wins; the product's season is used only when the SKU has
                // none.
                if(idTemporada == null)
                    idTemporada = p.GetReferenceEntityID(x => x.Temporada);
                
                var catsSKU = s.Valores;

                if (!catsSKU.Any())
                    catsSKU = Context.EmptySKUSet.Where(x => x.IDSKU == s.IDSKU).Select(x => x.Valores).FirstOrDefault();
                
                // Every SKU is coded with the first-quality ID, so with IgnorarCodCalidadInicial
                // set the quality segment is left out for all of them.
                string codigo = GenerateCodigoInternoSKU(this.Empresa.GetEntityID(), s.GetReferenceEntityID(x => x.Talle), idCalidadPrimera, p.GetReferenceEntityID(x => x.UnidadGestion), idTemporada, p.CodigoInterno,
                                cats == null? null: cats.ToList(),  catsSKU == null? null: catsSKU.ToList());
                
                // Add throws if skus contains the same SKU twice.
                dict.Add(s, codigo);
            }

            return dict;
        }

        #endregion

        #endregion
    }
}
