/*
 * Carries one counted SKU of an inventory for selection, with theoretical and counted quantities.
 * It also sums quantities per sector in a private dictionary, which AddSector fills and
 * GetSectoresCantidadesForSave turns into one string.
 */
using System;
using System.Collections.Generic;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;

namespace MileLio.Entities
{
    public class InventarioSKUSelectionData : EntitySelectionData<InventarioSKU>
    {
        public InventarioSelectionData Inventario { get; set; }

        public long IDSKUEmpresa { get; set; }

        public SKUEmpresaSelectionData SKUEmpresa { get; set; }

        public string CodigoBarras { get; set; }

        public string Sector { get; set; }

        public double CantidadTeorica { get; set; }

        public double CantidadContada { get; set; }

        private Dictionary<string, int> _sectores = new Dictionary<string, int>();

        public bool IsNewEntity
        {
            get { return ID <= 0; }
        }

        public void AddSector(string codigo, int cantidad)
        {
            // A repeated code adds to its total: AddSector("A", 3) then AddSector("A", 2) leaves
            // A=5.
            if (_sectores.ContainsKey(codigo))
                _sectores[codigo] += cantidad;
            else
                _sectores.Add(codigo, cantidad);
        }

        public string GetSectoresCantidadesForSave()
        {
            var res = new System.Text.StringBuilder();
            // Each pair gets a trailing ";", e.g. "A=5;B=2;". With no sectors the result is empty.
            foreach (var sector in _sectores)
                res.Append(sector.Key).Append("=").Append(sector.Value).Append(";");
            return res.ToString();
        }
    }
}
