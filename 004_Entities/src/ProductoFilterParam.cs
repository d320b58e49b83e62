/*
 * Holds optional search criteria for SKUs and products: category values, several catalog
 * references, text fields, ID lists and three flags. Both constructors start every list empty, so
 * the emptiness checks can read Count without null checks. IsEmpty and IsEmptyOnlyCalidad differ
 * only in whether Calidad counts as a criterion. IsEmpty builds on IsEmptyOnlyCalidad.
 */
using System;
using System.Collections.Generic;
using MileLio.Commons.Utils;

namespace MileLio.Entities
{
    /// <summary>
    /// Filtros adicionales para la busqueda de productos / SKUs de la empresa
    /// </summary>
    public class ProductoFilterParam
    {
        public ProductoFilterParam()
        {
            // All three lists are created here, so a default filter reports Count 0 instead of
            // holding null lists.
            Filters = new List<ValorCategoria>();
            IdsSKUsEmpresa = new List<long>();
            CodigosBarras = new List<string>();
        }

        public ProductoFilterParam(List<long> idsSKUsEmpresa)
            : this()
        {
            // The caller's list is stored as is, not copied, so later changes the caller makes to
            // it show up in this filter.
            IdsSKUsEmpresa = idsSKUsEmpresa;
        }

        public List<ValorCategoria> Filters { get; set; }
        public UnidadGestion UnidadGestion { get; set; }
        public Talle Talle { get; set; }
        public Calidad Calidad { get; set; }
        public Temporada Temporada { get; set; }
        public TipoProducto TipoProducto { get; set; }
        public TemporalidadProducto? Temporalidad { get; set; }
        public long? IDProducto { get; set; }
        public string Nombre { get; set; }
        public string CodigoBarraSKU { get; set; }
        public string CodigoInternoProducto { get; set; }
        public string BusquedaTodosLosCampos { get; set; }
        public bool IncluirInactivos { get; set; }
        public bool IncluirImagen { get; set; }
        public bool? ALiquidar { get; set; }
        public List<long> IdsSKUsEmpresa { get; set; }
        public List<string> CodigosBarras { get; set; }

        /// <summary>
        /// Indica si el filtro no tiene ningun criterio
        /// </summary>
        public bool IsEmpty()
        {
            // Only Calidad set gives IsEmpty false while IsEmptyOnlyCalidad stays true. Nothing
            // set makes both true.
            return Calidad == null && IsEmptyOnlyCalidad();
        }

        /// <summary>
        /// Indica si el filtro no tiene ningun criterio salvo (eventualmente) la calidad
        /// </summary>
        public bool IsEmptyOnlyCalidad()
        {
            // Blank strings count as unset, and ALiquidar counts as set whenever it is not null,
            // including false. IncluirInactivos and IncluirImagen are not checked, so those two
            // flags alone leave the filter empty.
            return Filters.Count == 0 && UnidadGestion == null && Talle == null && Temporada == null && TipoProducto == null
                && Temporalidad == null && IDProducto == null && ALiquidar == null
                && string.IsNullOrEmpty(Nombre) && string.IsNullOrEmpty(CodigoBarraSKU) && string.IsNullOrEmpty(CodigoInternoProducto)
                && string.IsNullOrEmpty(BusquedaTodosLosCampos) && IdsSKUsEmpresa.Count == 0 && CodigosBarras.Count == 0;
        }
    }
}
