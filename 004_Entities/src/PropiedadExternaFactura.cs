/*
 * Plain data holder that pairs a string Key and IDSistema with a Propiedad value, an Autorizado
 * flag and a Resultado text.
 */
using System;
using System.Collections.Generic;

namespace MileLio.Entities
{
    public class PropiedadExternaFactura
    {
        public string Key { get; set; }
        public long IDSistema { get; set; }
        public string Propiedad { get; set; }
        public bool Autorizado { get; set; }
        public string Resultado { get; set; }
    }
}
