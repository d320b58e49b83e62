/*
 * Several names share one value. Calidad and CodigoCalidad are 2, Talle and CodigoTalle 4,
 * Temporada and CodigoTemporada 6, and CodigoInterno, CodigoArticulo and ProductoCodInterno all
 * 10.
 */
using System;
using System.Collections.Generic;

namespace MileLio.Entities
{
    [Serializable]
    public enum TipoItemCodigo
    {
        Categoria,
        ValorCategoria,
        Calidad,
        CodigoCalidad = Calidad,
        Talle = 4,
        CodigoTalle = Talle,
        Temporada = 6,
        CodigoTemporada = Temporada,
        CodigoInterno = ProductoCodInterno,
        CodigoArticulo = ProductoCodInterno,
        ProductoCodInterno = 10
    }
}
