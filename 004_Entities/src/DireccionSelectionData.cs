/*
 * Adds the parts of an address as plain string auto-properties to EntitySelectionData<Direccion>,
 * with no validation or tracking. Even Numero and CodigoPostal are strings, so any letters or
 * leading zeros are kept.
 */
using System;
using System.Collections.Generic;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;

namespace MileLio.Entities
{
    public class DireccionSelectionData : EntitySelectionData<Direccion>
    {
        public string Calle { get; set; }

        public string Numero { get; set; }

        public string Apartamento { get; set; }

        public string CodigoPostal { get; set; }

        public string Localidad { get; set; }

        public string Ciudad { get; set; }

        public string Estado { get; set; }

        public string Pais { get; set; }
    }
}
