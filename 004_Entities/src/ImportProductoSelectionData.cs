/*
 * Flat product data for import, with its company SKU as nested data and codes referring to
 * supplier, season, unit and tax by text.
 */
using System;
using System.Collections.Generic;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;

namespace MileLio.Entities
{
    public class ImportProductoSelectionData : EntitySelectionData<Producto>
    {
        public SKUEmpresaSelectionData SkuEmpresa { get; set; }

        public string DescripcionProducto { get; set; }

        public string DescripcionAbreviada { get; set; }

        public string CodigoProveedor { get; set; }

        public string CodigoTemporada { get; set; }

        public string CodigoUnidadGestion { get; set; }

        public string CodigoImpuestoIva { get; set; }

        public string Temporalidad { get; set; }

        /// <summary>
        /// Nullable, unlike the plain bool flags below, which default to false.
        /// </summary>
        public bool? EsSaldo { get; set; }

        public bool SaldoANivelProducto { get; set; }

        public bool CostoANivelPorducto { get; set; }

        public bool Bloqueado { get; set; }

        public string RazonBloqueo { get; set; }

        public bool TagOn { get; set; }

        public bool Importado { get; set; }

        /// <summary>
        /// Cost, its currency ID and the six list prices are nullable, so a row can leave any of
        /// them without a value.
        /// </summary>
        public decimal? Costo { get; set; }

        public long? IDMonedaCosto { get; set; }

        public decimal? PrecioLista1 { get; set; }

        public decimal? PrecioLista2 { get; set; }

        public decimal? PrecioLista3 { get; set; }

        public decimal? PrecioLista4 { get; set; }

        public decimal? PrecioLista5 { get; set; }

        public decimal? PrecioLista6 { get; set; }
    }
}
