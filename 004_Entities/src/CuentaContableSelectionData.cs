/*
 * Adds Codigo, Nombre, Descripcion and IDEmpresa to an EntitySelectionData of CuentaContable; it
 * only holds values and has no logic.
 */
using System;
using System.Collections.Generic;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;

namespace MileLio.Entities
{
    public class CuentaContableSelectionData : EntitySelectionData<CuentaContable>
    {
        public string Codigo { get; set; }

        public string Nombre { get; set; }

        public string Descripcion { get; set; }

        public long IDEmpresa { get; set; }
    }
}
