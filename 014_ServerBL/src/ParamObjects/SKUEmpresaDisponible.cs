/*
 * Pairs a SKU with its current stock, a price as text and per-key breakdowns of incoming, outgoing
 * and available quantities. AreAllZero lets callers tell whether every breakdown is empty.
 */
using System.Collections.Generic;
using MileLio.Entities;

namespace MileLio.Server.BL.ParamObjects
{
    public class SKUEmpresaDisponible
    {
        public SKUEmpresaSelectionData SKUEmpresa { get; set; }
        public double StockActual { get; set; }
        public string Precio { get; set; }
        public Dictionary<int, DisponibleCant> Disponible { get; set; }
        public SKUEmpresaDisponible()
        {
            this.Disponible = new Dictionary<int, DisponibleCant>();
        }
        /// <summary>
        /// Returns false at the first entry with any nonzero field, and true for an empty
        /// dictionary. The comparison with 0 is exact, so a tiny leftover such as 1e-12 counts as
        /// nonzero.
        /// </summary>
        public bool AreAllZero()
        {
            foreach (KeyValuePair<int, DisponibleCant> item in this.Disponible)
            {
                if (item.Value.Disponible != 0 || item.Value.Entradas != 0 || item.Value.Salidas != 0)
                    return false;
            }
            return true;
        }
    }
    public class DisponibleCant
    {
        public double Entradas { get; set; }
        public double Salidas { get; set; }
        public double Disponible { get; set; }

        public DisponibleCant(double entradas, double salidas, double disponible)
        {
            this.Entradas = entradas;
            this.Salidas = salidas;
            this.Disponible = disponible;
        }
    }
}
