/*
 * Holds the fields of a ListaPrecio for selection: type and rounding enums, currency, and a
 * validity window whose ends are both nullable. It also has colours, an optional base list given
 * both as an ID and as a nested object, and prices keyed by long.
 */
using System;
using System.Collections.Generic;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;

namespace MileLio.Entities
{
    public class ListaPrecioSelectionData : EntitySelectionData<ListaPrecio>
    {
        public string Nombre { get; set; }

        public string Descripcion { get; set; }

        public bool Activa { get; set; }

        public TipoPreciosLista TipoPreciosLista { get; set; }

        public TipoListaPrecios TipoListaPrecios { get; set; }

        public TipoRedondeo TipoRedondeo { get; set; }

        public string Moneda { get; set; }

        public string MonedaSimbolo { get; set; }

        public string Temporada { get; set; }

        public DateTime? VigenciaDesde { get; set; }

        public DateTime? VigenciaHasta { get; set; }

        public string ColorFondo { get; set; }

        public string ColorFuente { get; set; }

        public long? IDListaPrecioBase { get; set; }

        public ListaPrecioSelectionData ListaPrecioBase { get; set; }

        /// <summary>
        /// Starts as an empty dictionary rather than null, so prices can be added without a null
        /// check.
        /// </summary>
        public Dictionary<long, PrecioSKUSelectionData> Precios { get; set; } = new Dictionary<long, PrecioSKUSelectionData>();
    }
}
