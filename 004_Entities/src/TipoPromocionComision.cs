/*
 * Kinds with implicit values 0 to 4, so Promocion is the default.
 */
using System;
using System.Collections.Generic;

namespace MileLio.Entities
{
    [Serializable]
    public enum TipoPromocionComision
    {
        Promocion,
        Descuento,
        ComisionEspecial,
        GrupoComisiones,
        Articulo
    }
}
