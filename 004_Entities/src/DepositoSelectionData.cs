/*
 * Holds a Deposito summary as plain auto-properties (Codigo, Nombre, Sucursal, EsLogico) added to
 * EntitySelectionData<Deposito>, with no checks.
 */
using System;
using System.Collections.Generic;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;

namespace MileLio.Entities
{
    public class DepositoSelectionData : EntitySelectionData<Deposito>
    {
        public string Codigo { get; set; }

        public string Nombre { get; set; }

        public string Sucursal { get; set; }

        public bool EsLogico { get; set; }
    }
}
