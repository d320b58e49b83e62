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
        CodigoCalidad,
        Talle,
        CodigoTalle,
        Temporada,
        CodigoTemporada,
        CodigoInterno,
        CodigoArticulo,
        ProductoCodInterno
    }
}
