/*
 * Extends the selection data for Promocion with IDEmpresa, Nombre, Descripcion, a Habilitada flag
 * and a TipoPromocionComision.
 */
using System;
using System.Collections.Generic;

namespace MileLio.Entities
{
    public class PromocionSelectionData : EntitySelectionData<Promocion>
    {
        public long IDEmpresa { get; set; }
        public string Nombre { get; set; }
        public string Descripcion { get; set; }
        public bool Habilitada { get; set; }
        public TipoPromocionComision Tipo { get; set; }
    }
}
