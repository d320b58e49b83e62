/*
 * Plain holder for a category ID, an optional value ID, Codigo and Valor text, and IdEntidad. No
 * validation is done.
 */
using System;
using System.Collections.Generic;

namespace MileLio.Entities
{
    public class TuplaCategoriaValor
    {
        public long IDCategoria { get; set; }
        public long? IDValor { get; set; }
        public string Codigo { get; set; }
        public string Valor { get; set; }
        public long IdEntidad { get; set; }
    }
}
